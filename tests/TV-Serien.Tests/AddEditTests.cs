/*
 * UI tests for adding, editing and showing the description of a series in Form1. Each test resets
 * state, writes a three-series list file and starts the form. It then registers an Ui.OnDialog
 * callback that reads, fills or confirms the dialog, and clicks the control that opens it.
 * Assertions check the list view rows, the status text and the list file's XML, and the form is
 * closed in finally even if an assertion fails.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace zip_test.Tests
{
    public class AddEditTests
    {
        /// <summary>
        /// Controls are looked up by name in the dialog's top-level Controls. Checking cb_komplett
        /// is why the tests expect "Ja" in column 3.
        /// </summary>
        static void Fill(Form d, string name, string dt, string comments)
        {
            d.Controls["tb_name"].Text = name;
            d.Controls["tb_dt"].Text = dt;
            d.Controls["tb_comments"].Text = comments;
            ((CheckBox)d.Controls["cb_komplett"]).Checked = true;
        }

        /// <summary>
        /// Returns subitems 1, 3 and 7 of the first row whose text equals name, for example
        /// "1-4|Ja|id-wire", or null if no row matches.
        /// </summary>
        static string Row(Form1 f, string name)
        {
            foreach (ListViewItem i in f.listView1.Items) if (i.Text == name) return i.SubItems[1].Text + "|" + i.SubItems[3].Text + "|" + i.SubItems[7].Text;
            return null;
        }

        [Fact]
        public void AddWritesTheNewSeriesAtOnce()
        {
            Ui.Reset();
            string list = Ui.WriteList("belmevio", Ui.Three());
            Form1 f = Ui.Start();
            try
            {
                bool emptyOk = true;
                // The Enabled state is read before Fill, so it reflects the dialog as it opened,
                // still empty.
                Ui.OnDialog(d => { emptyOk = d.Controls["btn_ok"].Enabled; Fill(d, "Alf", "1-4", "Melmac"); ((Button)d.Controls["btn_ok"]).PerformClick(); });
                Ui.Click(f, "btn_add");
                Assert.False(emptyOk);
                // Only the prefix is fixed, because the ID in the third part is generated.
                Assert.StartsWith("1-4|Ja|", Row(f, "Alf"));
                Assert.Equal(new[] { "Komplett", "Abgeschlossen" }, new[] { f.listView1.Columns[3].Text, f.listView1.Columns[4].Text });
                Assert.Equal("4 Serien in der Datenbank", f.stat_count.Text);
                // The generated ID is taken from the row, so the XML check below can match the
                // exact line.
                string id = Row(f, "Alf").Split('|')[2];
                Assert.Contains("Serien_Name=\"Alf\" Episoden_Dt=\"1-4\" Episoden_Eng=\"\" Internet_Adresse=\"\" Komplett=\"Ja\" Abgeschlossen=\"Nein\" Comments=\"Melmac\" ID=\"" + id + "\"", File.ReadAllText(list));
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void AddWithoutNameAddsNothing()
        {
            Ui.Reset();
            string list = Ui.WriteList("belmevio", Ui.Three());
            Form1 f = Ui.Start();
            try
            {
                // Cancel follows OK, so the dialog still gets closed if OK with an empty name
                // leaves it open.
                Ui.OnDialog(d => { Fill(d, "", "1-4", "Melmac"); ((Button)d.Controls["btn_ok"]).PerformClick(); ((Button)d.Controls["btn_cancel"]).PerformClick(); });
                Ui.Click(f, "btn_add");
                Assert.Equal(3, f.listView1.Items.Count);
                // The file must equal the original three-series XML exactly, so nothing was
                // written.
                Assert.Equal(Ui.ListXml(Ui.Three()), File.ReadAllText(list));
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void EditKeepsTheIdAndTheFullName()
        {
            Ui.Reset();
            string list = Ui.WriteList("belmevio", Ui.Three());
            Form1 f = Ui.Start();
            try
            {
                Ui.Field<CheckBox>(f, "cb_prefix").Checked = true;   // "Hide Prefix": the list shows "Wire"
                // Pumps messages so the prefix setting reaches the list before a row is selected.
                Ui.Pump(100);
                f.listView1.Items[2].Selected = true;
                string shown = null;
                Ui.OnDialog(d => { shown = d.Controls["tb_name"].Text; d.Controls["tb_dt"].Text = "1-6"; ((Button)d.Controls["btn_ok"]).PerformClick(); });
                Ui.Click(f, "btn_edit");
                // The dialog shows the full stored name, even though the list shows it without the
                // prefix.
                Assert.Equal("The Wire", shown);
                Assert.Equal("1-6|Ja|id-wire", Row(f, "Wire"));
                Assert.Contains("Serien_Name=\"The Wire\" Episoden_Dt=\"1-6\" Episoden_Eng=\"1-5\"", File.ReadAllText(list));
                f.listView1.SelectedIndices.Clear();
                Ui.Click(f, "toolStrip_Edit");                         // the context menu over no series opens nothing
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void BeschreibungShowsTheComment()
        {
            Ui.Reset();
            Ui.WriteList("belmevio", Ui.Three());
            Form1 f = Ui.Start();
            try
            {
                f.listView1.Items[2].Selected = true;   // The Wire
                string text = null;
                // Reads the dialog's msgbox_text field by name, then closes the dialog so the
                // click returns.
                Ui.OnDialog(d => { text = Ui.Field<string>(d, "msgbox_text"); d.Close(); });
                Ui.Click(f, "beschreibungToolStripMenuItem");
                Assert.Equal("Baltimore", text);
                f.listView1.SelectedIndices.Clear();
                Ui.Click(f, "beschreibungToolStripMenuItem");          // the context menu over no series shows nothing
            }
            finally { Ui.Close(f); }
        }
    }
}
