/*
 * Checks the text export. Clicking toolStrip_txt opens a save dialog; after a name is chosen, the
 * program writes the list to that file and reports the result in Form3_export. Export answers both
 * modal dialogs in turn and returns the report text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace zip_test.Tests
{
    public class ExportTests
    {
        // Answers Mono's SaveFileDialog (a form holding the file-name box and the Save/Cancel buttons), then reads Form3_export's text.
        static string Export(Form1 f, string path)
        {
            // The second OnDialog is registered before the save dialog is answered, so it is
            // already watching when Form3_export opens after Save or Cancel.
            string shown = null;
            Ui.OnDialog(save =>
            {
                Ui.OnDialog(d => { shown = d.Controls["lbl_info"].Text; ((Button)d.Controls["btn_close"]).PerformClick(); });
                // A null path cancels, which must produce the "nothing saved" message and no file.
                if (path == null) { save.CancelButton.PerformClick(); return; }
                // The editable combo box is the file-name field. Setting it to the full path
                // replaces any folder navigation.
                foreach (Control c in save.Controls)
                    if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = path;
                save.AcceptButton.PerformClick();
            });
            Ui.Click(f, "toolStrip_txt");
            return shown;
        }

        [Fact]
        public void ExportWritesTheSortedListAndNamesTheFile()
        {
            Ui.Reset();
            Ui.WriteList("belmevio",
                new[] { "The Wire", "1-5", "1-5", "", "Ja", "Ja", "", "id-wire" },
                new[] { "Alf", "", "", "", "Ja", "Ja", "", "id-alf" },
                new[] { "Dr. House", "", "1-8", "", "Nein", "Ja", "", "id-house" });
            string path = Path.Combine(Ui.Dir, "Liste.txt");
            File.Delete(path);
            Form1 f = Ui.Start();
            try
            {
                Assert.Equal("Es wurde keine Liste gespeichert.", Export(f, null));
                Assert.False(File.Exists(path));

                // Rows are written sorted by name, so Alf comes first. A series with no seasons
                // yields its name alone. An empty German entry leaves out the Dt. part, and only
                // The Wire, which has both, carries a tab before the German seasons.
                Assert.Equal("Die Liste wurde gespeichert unter:" + Environment.NewLine + path, Export(f, path));
                string[] lines = File.ReadAllLines(path);
                Assert.Equal(3, lines.Length);
                Assert.Equal("Alf", lines[0]);
                Assert.Matches(@"^Dr\. House +Eng\. Staffel\(n\): 1-8$", lines[1]);
                Assert.Matches(@"^The Wire +\tDt\. Staffel\(n\): 1-5 +Eng\. Staffel\(n\): 1-5$", lines[2]);
            }
            finally { Ui.Close(f); }
        }
    }
}
