/*
 * Checks "Update Liste", which fetches the profile's list from its web address and merges it into
 * the local list. Local writes a two-series local list and starts Form1. Update answers the dialog
 * and returns its status label. Row finds a row by the id in sub-item 7. Web requests reach the
 * HTTP stub only in the test that starts it.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace zip_test.Tests
{
    public class ListUpdateTests
    {
        /// <summary>
        /// The profile's web list. Only the first test serves a file here; the second starts no
        /// stub, so the request fails.
        /// </summary>
        const string Web = "http://lists.example/u/TV-Serien.xml";

        // Local list of two series: The Wire with season 1-4 (the web list has 1-5) and Lost; Dr. House is new on the web.
        static string Local(bool backup, out Form1 f)
        {
            Ui.Reset(new[] { "belmevio", Web, "http://lists.example/u/Img/", "Ja", "", "" });
            string[][] s = Ui.Three();
            // Only The Wire's German seasons differ from the web copy (1-4 against 1-5), so
            // exactly one cell should be marked as changed.
            s[0][1] = "1-4";
            string path = Ui.WriteList("belmevio", s[0], s[1]);
            f = Ui.Start();
            // Set after Start, so it overrides the loaded option. It decides whether the old list
            // is kept as a .bak file.
            f.create_backup = backup;
            return path;
        }

        // "Update Liste" as the user does it; returns what the dialog says.
        static string Update(Form1 f)
        {
            string said = null;
            Ui.OnDialog(d =>
            {
                Ui.Click(d, "btn_update");
                said = Ui.Field<Label>(d, "label_status").Text;
                Ui.Click(d, "close");
            });
            Ui.Click(f, "toolStrip_Update");
            return said;
        }

        static ListViewItem Row(Form1 f, string id)
        {
            // Sub-item 7 holds the id, the eighth field of each series row. The result is null
            // when no row has that id.
            foreach (ListViewItem i in f.listView1.Items) if (i.SubItems[7].Text == id) return i;
            return null;
        }

        [Fact]
        public void UpdateMarksNewAndChangedSeriesAndKeepsBackup()
        {
            string www = Path.Combine(Path.GetTempPath(), "www-inet");
            Directory.CreateDirectory(Path.Combine(www, "lists.example/u"));
            string remote = Ui.ListXml(Ui.Three());
            File.WriteAllText(Path.Combine(www, "lists.example/u/TV-Serien.xml"), remote);
            Form1 f;
            string path = Local(true, out f);
            string old = File.ReadAllText(path);
            var web = Ui.Homepage(www);
            try
            {
                Assert.Equal("3 Serien in der Liste", Update(f));
                Assert.Equal(3, f.listView1.Items.Count);
                // Dr. House exists only on the web and gets the highlight colour f.clr. Lost is
                // unchanged. For The Wire, only the changed German seasons cell turns red and the
                // name keeps its colour.
                Assert.Equal(f.clr, Row(f, "id-house").BackColor);
                Assert.NotEqual(f.clr, Row(f, "id-lost").BackColor);
                Assert.Equal(Color.Red, Row(f, "id-wire").SubItems[1].ForeColor);
                Assert.NotEqual(Color.Red, Row(f, "id-wire").SubItems[0].ForeColor);
                Assert.Equal(remote, File.ReadAllText(path));
                Assert.Equal(old, File.ReadAllText(path + ".bak"));
            }
            finally { web.Kill(); Ui.Close(f); Directory.Delete(www, true); }
        }

        [Fact]
        public void UnreachableAddressLeavesTheList()
        {
            Form1 f;
            string path = Local(false, out f);
            string old = File.ReadAllText(path);
            try
            {
                // Nothing listens on the proxy port here. The rows, their count and the local file
                // must all stay as they were.
                Assert.StartsWith("Adresse nicht erreichbar", Update(f));
                Assert.Equal(2, f.listView1.Items.Count);
                Assert.Equal(old, File.ReadAllText(path));
            }
            finally { Ui.Close(f); }
        }
    }
}
