/*
 * Two xUnit tests drive Form1's update flow through the Ui helpers. The first serves a local
 * homepage from stubs/www, waits for the status link to report a newer version, then downloads the
 * setup file. The second sets the found-update fields by hand with no homepage running, so the
 * download fails. Both tests go through Download, which opens the dialog by clicking the status
 * link.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace zip_test.Tests
{
    public class UpdateTests
    {
        // Clicks the status link and the dialog's download button; returns the dialog's version and message.
        static string[] Download(Form1 f)
        {
            string[] seen = null;
            // The handler is registered before PerformClick because the click is what opens the
            // dialog.
            Ui.OnDialog(d =>
            {
                Ui.Click(d, "download");
                // Waits at most 100 × 50 ms = 5 s, stopping early once the button is re-enabled or
                // upd_fin is set.
                for (int i = 0; i < 100 && Ui.Field<Button>(d, "download").Enabled == false && !f.upd_fin; i++) Ui.Pump(50);
                Ui.Pump(100);
                seen = new[] { Ui.Field<Label>(d, "label_vers").Text, Ui.Field<Label>(d, "label_info").Text };
                Ui.Click(d, "close");
            });
            f.status_update.PerformClick();
            return seen;
        }

        [Fact]
        public void StatusLinkOpensTheUpdateWhichDownloadsTheSetup()
        {
            Ui.Reset();
            Process web = Ui.Homepage(Path.Combine(Ui.Repo, "stubs/www"));
            Form1 f = Ui.Start();
            try
            {
                f.up_on_exit = true;
                // Polls at most 120 × 100 ms = 12 s for the background check to fill the status
                // text.
                for (int i = 0; i < 120 && f.status_update.Text == ""; i++) Ui.Pump(100);
                Assert.Equal("Update gefunden: v.3.0.8", f.status_update.Text);

                string[] seen = Download(f);
                Assert.Equal("v.3.0.8", seen[0]);
                Assert.Contains("beim Beenden", seen[1]);
                Assert.True(f.upd_fin);
                Assert.StartsWith("Stand-in for the TV-Serien setup", File.ReadAllText(Path.Combine(Ui.Dir, "Data/Update/TV-Serien_setup.exe")));
            }
            finally { f.upd_fin = false; Ui.Close(f); web.Kill(); }
        }

        [Fact]
        public void DownloadWithoutHomepageShowsTheError()
        {
            Ui.Reset();
            Form1 f = Ui.Start();
            try
            {
                f.up_on_exit = true;
                // The found-update state is set directly, since no homepage is started in this
                // test.
                f.up_found = true;
                f.vers_net = 308;
                string[] seen = Download(f);
                Assert.StartsWith("Fehler beim Herunterladen", seen[1]);
                Assert.False(f.upd_fin);
            }
            finally { Ui.Close(f); }
        }
    }
}
