/*
 * Checks the main window. The tests cover starting on the default profile's list and handing a
 * second start's arguments to the running window. They also cover deleting series, searching,
 * sorting by column, hiding name prefixes, switching profiles and opening a series' web address.
 * Each test rebuilds the program folder with Ui.Reset, starts one Form1 and closes it in finally.
 * Answer, which chooses a message box's button, is also used by ProfileTests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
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
                // Dr. House is written last but shown first, because rows are sorted by name.
                Assert.Equal(3, f.listView1.Items.Count);
                Assert.Equal("3 Serien in der Datenbank", f.stat_count.Text);
                Assert.Equal("belmevio", f.combo_user.Text);
                Assert.Equal("Dr. House", f.listView1.Items[0].Text);
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void SecondStartHandsItsArgumentsToTheRunningWindow()
        {
            Ui.Reset();
            Form1 f = Ui.Start();
            try
            {
                List<string> got = new List<string>();
                // ac is the object the running window exposes to later starts. Subscribing here
                // records the arguments a second start hands over.
                Ui.Field<ArgContainer>(f, "ac").OnAddArgs += delegate(string[] a) { got.AddRange(a); };
                // Runs the program's entry point on another thread with one argument. It must pass
                // the argument to the running window and return without opening a second form.
                // Meanwhile the loop keeps this thread pumping, so the handover can be delivered.
                Thread second = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "serie.mkv" } }));
                second.Start();
                while (second.IsAlive) Ui.Pump(50);
                Assert.Equal(new[] { "serie.mkv" }, got);
                Assert.Single(Application.OpenForms.Cast<Form>());
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void DeleteAsksThenRemovesRowRecordAndCover()
        {
            Ui.Reset();
            string list = Ui.WriteList("belmevio", Ui.Three());
            string cover = Path.Combine(Ui.Dir, "Data/Users/belmevio/Img/id-lost.jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(cover));
            // A cover file for Lost, so the test can see it removed together with the series.
            new Bitmap(4, 4).Save(cover);
            Form1 f = Ui.Start();
            try
            {
                f.listView1.Items[1].Selected = true;
                string asked = null;
                // The question text is read from the message box's msgbox_text field. Answering No
                // must keep all three rows.
                Ui.OnDialog(box => { asked = Ui.Field<string>(box, "msgbox_text"); Answer(box, DialogResult.No); });
                Ui.Click(f, "btn_del");
                Assert.Equal("\"Lost\" Wirklich Löschen?", asked);
                Assert.Equal(3, f.listView1.Items.Count);

                f.listView1.Items[1].Selected = true;
                Ui.OnDialog(box => Answer(box, DialogResult.Yes));
                Ui.Click(f, "btn_del");
                // Deleting Lost (row 1) removes its row and its record from the list file, deletes
                // its cover and updates the count.
                Assert.Equal(new[] { "Dr. House", "The Wire" }, f.listView1.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("2 Serien in der Datenbank", f.stat_count.Text);
                Assert.DoesNotContain("id-lost", File.ReadAllText(list));
                Assert.False(File.Exists(cover));
                f.listView1.SelectedIndices.Clear();
                Ui.Click(f, "btn_del");                                // nothing selected: nothing asked or deleted
                Assert.Equal(2, f.listView1.Items.Count);

                // Deleting the two remaining series, the last one included, and restarting must
                // load a list with no rows.
                for (int n = 0; n < 2; n++)   // the last series too
                {
                    f.listView1.Items[0].Selected = true;
                    Ui.OnDialog(box => Answer(box, DialogResult.Yes));
                    Ui.Click(f, "btn_del");
                }
                Ui.Close(f);
                f = Ui.Start();
                Assert.Empty(f.listView1.Items);
            }
            finally { Ui.Close(f); }
        }

        /// <summary>
        /// Clicks the box's button whose DialogResult matches r. Without such a button, setting the
        /// form's DialogResult closes the modal form with that result.
        /// </summary>
        internal static void Answer(Form box, DialogResult r)
        {
            foreach (Control c in box.Controls)
            {
                if (c is Button && ((Button)c).DialogResult == r) { ((Button)c).PerformClick(); return; }
            }
            box.DialogResult = r;
        }

        [Fact]
        public void SearchFiltersJumpsAndRestores()
        {
            Ui.Reset();
            Ui.WriteList("belmevio", Ui.Three());
            Form1 f = Ui.Start();
            try
            {
                TextBox tb = Ui.Field<TextBox>(f, "tb_search");
                // Typing filters at once. With no match the list is empty and the box turns red.
                tb.Text = "zzz";
                Assert.Empty(f.listView1.Items);
                Assert.Equal(Color.Red, tb.BackColor);

                // "e" matches Dr. House and The Wire but not Lost. F3 selects matches from the
                // top: first row 0, then row 1.
                tb.Text = "e";
                Assert.Equal(new[] { "Dr. House", "The Wire" }, f.listView1.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(Color.White, tb.BackColor);
                Ui.Call(f, "f_keydown", f, new KeyEventArgs(Keys.F3));
                Assert.Equal(0, f.listView1.SelectedIndices[0]);
                Ui.Call(f, "f_keydown", f, new KeyEventArgs(Keys.F3));
                Assert.Equal(1, f.listView1.SelectedIndices[0]);
                tb.Text = "wire";                                      // a new term starts from the top
                Ui.Call(f, "f_keydown", f, new KeyEventArgs(Keys.F3));
                // Changing the term resets the F3 search. "wire" is still found, so the box stays
                // white.
                Assert.Equal(Color.White, tb.BackColor);

                // Escape brings back all three rows, and so does btn_search after filtering to
                // "Lost".
                Ui.Call(f, "f_keydown", f, new KeyEventArgs(Keys.Escape));
                Assert.Equal(3, f.listView1.Items.Count);
                tb.Text = "Lost";
                Assert.Single(f.listView1.Items.Cast<ListViewItem>());
                Ui.Click(f, "btn_search");
                Assert.Equal(3, f.listView1.Items.Count);
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void ColumnClickSortsAndSecondClickReverses()
        {
            Ui.Reset();
            Ui.WriteList("belmevio", Ui.Three());
            Form1 f = Ui.Start();
            try
            {
                // Column 1 holds the German seasons. Ascending, Dr. House ("") comes before The
                // Wire ("1-5") and Lost ("1-6"). The second click reverses that order.
                Ui.Call(f, "listView1_ColumnClick", f.listView1, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "Dr. House", "The Wire", "Lost" }, f.listView1.Items.Cast<ListViewItem>().Select(i => i.Text));
                Ui.Call(f, "listView1_ColumnClick", f.listView1, new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "Lost", "The Wire", "Dr. House" }, f.listView1.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void HidePrefixShortensTheNames()
        {
            Ui.Reset();
            Ui.WriteList("belmevio", Ui.Three());
            Form1 f = Ui.Start();
            try
            {
                // With the prefix hidden, "The Wire" shows as "Wire". It keeps its place after Dr.
                // House and Lost, and the shortened names survive a search followed by Escape.
                Ui.Field<CheckBox>(f, "cb_prefix").Checked = true;
                Assert.Equal(new[] { "Dr. House", "Lost", "Wire" }, f.listView1.Items.Cast<ListViewItem>().Select(i => i.Text));
                Ui.Field<TextBox>(f, "tb_search").Text = "e";
                Ui.Call(f, "f_keydown", f, new KeyEventArgs(Keys.Escape));
                Assert.Equal(new[] { "Dr. House", "Lost", "Wire" }, f.listView1.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void SwitchingTheProfileShowsItsList()
        {
            Ui.Reset(new[] { "belmevio", Ui.Web, "", "Ja", "", "" }, new[] { "anna", Ui.Web, "", "Nein", "", "" });
            Ui.WriteList("belmevio", Ui.Three());
            Ui.WriteList("anna", new[] { "Heroes", "1", "1-4", "", "Nein", "Ja", "", "id-heroes" });
            Form1 f = Ui.Start();
            try
            {
                // Choosing the second profile loads that profile's one-series list and updates the
                // count.
                f.combo_user.SelectedIndex = 1;
                Assert.Equal("Heroes", f.listView1.Items.Cast<ListViewItem>().Single().Text);
                Assert.Equal("1 Serien in der Datenbank", f.stat_count.Text);
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void VisitWebsiteStartsTheSeriesAddress()
        {
            // Debian's Mono never reaches xdg-open for a URL, so this address is a program that notes its start.
            string site = Path.Combine(Path.GetTempPath(), "tvs-site.sh");
            File.Delete(site + ".log");
            // The script leaves a log file when run. series[0] is The Wire, shown as row 2 after
            // sorting, so that row's web address is this script.
            File.WriteAllText(site, "#!/bin/sh\necho started > " + site + ".log\n");
            System.Diagnostics.Process.Start("chmod", "+x " + site).WaitForExit();
            Ui.Reset();
            string[][] series = Ui.Three();
            series[0][3] = site;
            Ui.WriteList("belmevio", series);
            Form1 f = Ui.Start();
            try
            {
                f.listView1.Items[2].Selected = true;
                Ui.Click(f, "toolStrip_web");
                // Waits up to 30 x 100 ms for the started program to leave its log.
                for (int i = 0; i < 30 && !File.Exists(site + ".log"); i++) Ui.Pump(100);
                Assert.True(File.Exists(site + ".log"));
            }
            finally { Ui.Close(f); }
        }
    }
}
