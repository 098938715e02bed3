/*
 * Checks the profile editor (Form9_profile), reached through the options dialog. The tests follow
 * how Profile.xml, the profile folders and Form1's profile combo box track its changes. P builds a
 * profile row whose addresses are derived from its name. Editor opens the editor, runs an action
 * on it and closes both dialogs. Saved reads Profile.xml back as "Name web default;" text, and the
 * cb1 check box sets the selected profile's default flag.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace zip_test.Tests
{
    public class ProfileTests
    {
        /// <summary>
        /// Fields in Reset's order: name, web, img, default, ftp, login. The web address contains
        /// the name, so Saved shows which profile's address survived a rename or edit.
        /// </summary>
        static string[] P(string name, string isDefault) { return new[] { name, "http://" + name + ".example/l.xml", "http://" + name + ".example/Img/", isDefault, "", "" }; }

        // Opens the profile editor from the options as the user does, runs act on it, then closes it and the options.
        static void Editor(Form1 f, Action<Form> act)
        {
            Ui.OnDialog(o =>
            {
                // The inner handler is registered before the profile button is clicked, so it
                // catches the editor. After the editor closes, Cancel closes the options. Profile
                // changes are asserted afterwards, so the editor must store them itself.
                Ui.OnDialog(p => { act(p); Ui.Click(p, "close"); });
                Ui.Click(o, "profile");
                Ui.Click(o, "cancel");
            });
            Ui.Click(f, "toolStrip_opt");
        }

        static void Select(Form p, int i) { Ui.Field<ListBox>(p, "listBox_profile").SelectedIndex = i; }
        static TextBox Box(Form p, string name) { return Ui.Field<TextBox>(p, name); }

        // Profile.xml as "Name web default" rows.
        static string Saved()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Ui.Dir, "Data/users/Profile.xml"));
            string s = "";
            // Each child of the root counts as one profile, whatever its element name. Each
            // profile adds a trailing ";", and an empty table gives an empty string.
            foreach (XmlElement e in doc.DocumentElement.ChildNodes) s += e.GetAttribute("Name") + " " + e.GetAttribute("web") + " " + e.GetAttribute("default") + ";";
            return s;
        }

        [Fact]
        public void AddEditDeleteRenameInOneSession()
        {
            Ui.Reset(P("A", "Ja"), P("B", "Nein"), P("C", "Nein"));
            Ui.WriteList("A", Ui.Three());
            Form1 f = Ui.Start();
            string shown = null;
            bool added = true;
            try
            {
                // Form1 shows C so the test can see whether deleting other profiles, and later C
                // itself, moves Form1.
                f.combo_user.SelectedIndex = 2;                        // Form1 shows C
                Editor(f, p =>
                {
                    Select(p, 1); Ui.Click(p, "del");                  // A C, A selected
                    // Deleting B, which Form1 does not show, must leave Form1 on C.
                    shown = f.sel_user;
                    Ui.Field<CheckBox>(p, "cb1").Checked = false;      // A Nein
                    Select(p, 0); Ui.Click(p, "neu");                  // new profile while A is selected
                    Box(p, "name1").Text = "Neu"; Box(p, "web1").Text = "http://d/l.xml"; Box(p, "img1").Text = "http://d/Img/";
                    // Toggling cb1 on and then off before adding leaves Neu without the default
                    // flag when it is added.
                    Ui.Field<CheckBox>(p, "cb1").Checked = true;
                    Ui.Field<CheckBox>(p, "cb1").Checked = false;
                    Ui.Click(p, "add");                                // A C Neu, Neu selected
                    // Records whether add stays enabled once the profile is added; the test
                    // expects it disabled.
                    added = Ui.Field<Button>(p, "add").Enabled;
                    Ui.Field<CheckBox>(p, "cb1").Checked = true;       // Neu Ja
                    // Deleting C, the profile Form1 shows, moves Form1 to A.
                    Select(p, 1); Ui.Click(p, "del");                  // A Neu, A selected, Form1 now shows A
                    Ui.Field<CheckBox>(p, "cb1").Checked = true;       // A Ja
                    // Renaming A to Z while Form1 shows A must switch Form1 to Z with its three
                    // series. The assertions below check that A's folder is gone and the list now
                    // sits under Z.
                    Select(p, 0); Ui.Click(p, "edit"); Box(p, "name1").Text = "Z"; Ui.Click(p, "edit_save");
                    shown += " " + f.sel_user + " " + f.listView1.Items.Count;   // Form1 shows the renamed profile's list
                    Ui.Field<CheckBox>(p, "cb1").Checked = false;      // Z Nein
                    Select(p, 1); Ui.Click(p, "edit"); Box(p, "web1").Text = "http://x/l.xml"; Ui.Click(p, "edit_save");
                });
                // "C" was captured after deleting B. "Z 3" was captured after the rename.
                Assert.Equal("C Z 3", shown);
                Assert.False(added);
                // Only Z and Neu remain. Z keeps A's original web address and ends with Nein; Neu
                // carries the address edited last and ends with Ja.
                Assert.Equal("Z http://A.example/l.xml Nein;Neu http://x/l.xml Ja;", Saved());
                Assert.Equal(new object[] { "Z", "Neu" }, new System.Collections.ArrayList(f.combo_user.Items).ToArray());
                Assert.True(File.Exists(Path.Combine(Ui.Dir, "Data/Users/Z/TV-Serien.xml")));
                Assert.False(Directory.Exists(Path.Combine(Ui.Dir, "Data/Users/A")));
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void FlaggedProfileIsSelectedAtNextStart()
        {
            Ui.Reset(P("A", "Ja"), P("B", "Nein"));
            Form1 f = Ui.Start();
            try
            {
                Editor(f, p =>
                {
                    // Moves the default flag from A to B. The next start must then select B.
                    Select(p, 1); Ui.Field<CheckBox>(p, "cb1").Checked = true;
                    Select(p, 0); Ui.Field<CheckBox>(p, "cb1").Checked = false;
                });
            }
            finally { Ui.Close(f); }
            f = Ui.Start();
            try { Assert.Equal("B", f.combo_user.Text); }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void OneProfileTableKeepsTheDefaultFlag()
        {
            Ui.Reset(P("A", "Nein"));
            Form1 f = Ui.Start();
            string asked = null;
            Timer guard = null;
            try
            {
                Editor(f, p =>
                {
                    Ui.Field<CheckBox>(p, "cb1").Checked = true;
                    // Set up while the editor is still open to catch any message box it raises.
                    // With a single profile the flag is stored without a question, so asked stays
                    // null. The returned timer is disposed because no form is expected.
                    guard = Ui.OnDialog(m => { asked = Ui.Field<string>(m, "msgbox_text"); StartTests.Answer(m, DialogResult.Yes); });
                });
                guard.Dispose();
                Assert.Null(asked);
                Assert.Equal("A http://A.example/l.xml Ja;", Saved());
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void EmptyTableOpensTheEditor()
        {
            Ui.Reset();
            // A root with no children means an empty profile table, which makes Form1's Load open
            // the editor.
            File.WriteAllText(Path.Combine(Ui.Dir, "Data/users/Profile.xml"), "<Profile />");
            int items = -1;
            Action<Form> act = null;
            // act is assigned after its declaration so the lambda can register itself again until
            // the editor is among the open forms.
            act = p =>
            {
                // Form1 itself is shown while its Load opens the editor.
                foreach (Form g in Application.OpenForms) if (g is Form9_profile) p = g;
                if (!(p is Form9_profile)) { Ui.OnDialog(act); return; }
                items = Ui.Field<ListBox>(p, "listBox_profile").Items.Count;
                Ui.OnDialog(m => m.DialogResult = DialogResult.Yes);   // "Keine Profile vorhanden, trotzen schließen ?"
                Ui.Click(p, "close");
            };
            Ui.OnDialog(act);
            Form1 f = Ui.Start();   // throws what Mono reports from a Load
            try { Assert.Equal(0, items); }
            finally { Ui.Close(f); }
        }
    }
}
