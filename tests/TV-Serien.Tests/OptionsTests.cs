/*
 * Checks the options dialog opened by toolStrip_opt. OK applies the settings at once and stores
 * them, so a fresh Form1 reads them back. Cancel drops edits, and the profile button opens the
 * profile editor as a nested dialog. Each modal form is answered from a Ui.OnDialog timer while
 * the menu click waits in ShowDialog.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace zip_test.Tests
{
    public class OptionsTests
    {
        [Fact]
        public void OkStoresOptionsAndTheNextStartReadsThem()
        {
            Ui.Reset();
            Ui.WriteList("belmevio", Ui.Three());
            Form1 f = Ui.Start();
            try
            {
                Ui.OnDialog(d =>
                {
                    Ui.Field<TextBox>(d, "col0").Text = "Titel";
                    Ui.Field<CheckBox>(d, "cb_save_pos").Checked = true;
                    // clr_Click keeps the ColorDialog's choice in the button's BackColor.
                    Ui.Field<Button>(d, "clr").BackColor = Color.Red;
                    Ui.Field<Button>(d, "clr_zwei").BackColor = Color.Yellow;
                    // res_x is checked on Form1 right after OK and again after a restart. This
                    // shows the value is applied immediately and also stored.
                    Ui.Field<NumericUpDown>(d, "res_x").Value = 300;
                    Ui.Click(d, "ok");
                });
                Ui.Click(f, "toolStrip_opt");
                Assert.Equal(300, f.res_x);
            }
            finally { Ui.Close(f); }

            // Nothing is reset between the two starts, so this Form1 loads the options file
            // written by OK.
            f = Ui.Start();
            try
            {
                Assert.Equal("Titel", f.listView1.Columns[0].Text);
                Assert.True(f.save_pos);
                // Colours are compared by ToArgb because a colour read back from storage is not
                // the named Color.Red, and Color equality also compares the name.
                Color[] c = { f.clr, f.clr_zwei };
                Assert.Equal(Color.Red.ToArgb(), c[0].ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), c[1].ToArgb());
                Assert.Equal(300, f.res_x);
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void CancelKeepsOptionsAndProfileButtonOpensEditor()
        {
            // Two profiles, only the first marked as default, so Form1 starts on it.
            Ui.Reset(new[] { "belmevio", Ui.Web, "", "Ja", "", "" }, new[] { "zwei", Ui.Web, "", "Nein", "", "" });
            Ui.WriteList("belmevio", Ui.Three());
            Form1 f = Ui.Start();
            string editor = null;
            try
            {
                Ui.OnDialog(d =>
                {
                    Ui.Field<TextBox>(d, "col0").Text = "Titel";
                    Ui.Field<CheckBox>(d, "cb_show_img").Checked = false;
                    // Registered before the profile click, so it catches the editor, records its
                    // title and closes it. Cancel then closes the options.
                    Ui.OnDialog(p => { editor = p.Text; Ui.Click(p, "close"); });
                    Ui.Click(d, "profile");
                    Ui.Click(d, "cancel");
                });
                Ui.Click(f, "toolStrip_opt");
                Assert.Equal("Profileditor", editor);
                // "Serie" is the column title Form1 uses when no edited title is stored. The edits
                // made before Cancel must leave it and show_img unchanged.
                Assert.Equal("Serie", f.listView1.Columns[0].Text);
                Assert.True(f.show_img);
            }
            finally { Ui.Close(f); }
        }
    }
}
