using System.IO;
using System.Windows.Forms;
using Xunit;

namespace zip_test.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheDefaultProfilesList()
        {
            Ui.Reset();
            Ui.WriteList("belmevio", Ui.Three());
            Form1 f = Ui.Start();
            try
            {
                Assert.Equal(3, f.listView1.Items.Count);
                Assert.Equal("3 Serien in der Datenbank", f.stat_count.Text);
                Assert.Equal("belmevio", f.combo_user.Text);
                Assert.Equal("Dr. House", f.listView1.Items[0].Text);
            }
            finally { Ui.Close(f); }
        }
    }
}
