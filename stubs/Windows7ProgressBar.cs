// Stand-in for wyDay.Controls.Windows7ProgressBar (no registry serves it): a plain ProgressBar with the two members that Form1 uses.
using System.Windows.Forms;

namespace wyDay.Controls
{
    public class Windows7ProgressBar : ProgressBar
    {
        public ContainerControl ContainerControl { get; set; }
        public bool ShowInTaskbar { get; set; }
    }
}
