/*
 * Options dialog that copies Form1's settings into its controls when it loads and writes them back
 * only when OK is pressed. Cancel just closes, so nothing changes. Between picking and OK, the two
 * chosen colours live only in the colour buttons' BackColor. The profile button opens a separate
 * profile editor modally, bound to Form1 and not to this dialog.
 */
using System;
using System.Windows.Forms;

namespace zip_test {
// #####################     Options-Dialog     #####################
    public partial class Form8_opt : System.Windows.Forms.Form {


        /// <summary>
        /// Owning main form. Every setting is read from and written to it directly.
        /// </summary>
        private Form1 Form1;



        /// <summary>
        /// Load fires on first show, after this constructor has stored Form1, so the Load handler
        /// can rely on it.
        /// </summary>
        public Form8_opt(Form1 f) {
            InitializeComponent();
            Form1 = f;
        }


// ######################### LOAD  OPTIONS #########################
        private void Form8_opt_Load(object sender, EventArgs e) {
            // Column titles are read from Form1.cols, indexes 0 to 5, which must hold at least six
            // entries. ok_Click writes them to the list view headers instead.
            TextBox[] col = { col0, col1, col2, col3, col4, col5 };
            for (int i = 0; i <= 5; i++) {
                col[i].Text = Form1.cols[i];
            }

            cb_save_pos.Checked     = Form1.save_pos;
            cb_window.Checked       = Form1.window;
            cb_show_img.Checked     = Form1.show_img;
            cb_show_tool.Checked    = Form1.show_tool;
            search_img_pat.Text     = Form1.search_img_pat;
            cb_zweifarb.Checked     = Form1.zweifarb;
            clr_zwei.BackColor      = Form1.clr_zwei;
            cb_mark_new.Checked     = Form1.mark_new;
            clr.BackColor           = Form1.clr;
            cb_backup.Checked       = Form1.create_backup;
            cb_up_on_exit.Checked   = Form1.up_on_exit;
            // Assigning a Value outside the control's Minimum and Maximum (1 to 2000 for size, 1
            // to 100 for quality) throws ArgumentOutOfRangeException.
            res_x.Value             = Form1.res_x;
            res_y.Value             = Form1.res_y;
            compression.Value       = Form1.compression;
        }


// #########################   COLOURS   #########################
        // The chosen colour is kept in the button's BackColor until OK.
        private void clr_Click(object sender, EventArgs e) {
            // Both colour buttons share this handler, so the sender decides which colour is
            // edited.
            Button b = (Button)sender;
            ColorDialog cd = new ColorDialog();
            // Starts the picker at the current colour. If the picker is cancelled, the button
            // keeps its old colour.
            cd.Color = b.BackColor;
            if (cd.ShowDialog() == DialogResult.OK) {
                b.BackColor = cd.Color;
            }
        }


// #########################   PROFILES   #########################
        private void profile_Click(object sender, EventArgs e) {
            // The editor gets Form1 itself and is placed 10 pixels right of and below Form1's
            // top-left corner.
            Form9_profile f2 = new Form9_profile(Form1);
            f2.ControlBox      = false;
            f2.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            f2.Text            = "Profileditor";

            f2.StartPosition   = FormStartPosition.Manual;
            f2.Location        = new System.Drawing.Point(Form1.Location.X + 10, Form1.Location.Y + 10);
            f2.ShowInTaskbar   = false;

            f2.ShowDialog();
        }


// #########################   OK / CANCEL   #########################
        private void ok_Click(object sender, EventArgs e) {
            // The six headers are renamed straight away and not saved anywhere else here.
            TextBox[] col = { col0, col1, col2, col3, col4, col5 };
            for (int i = 0; i <= 5; i++) {
                Form1.listView1.Columns[i].Text = col[i].Text;
            }

            Form1.save_pos       = cb_save_pos.Checked;
            Form1.window         = cb_window.Checked;
            Form1.show_img       = cb_show_img.Checked;
            Form1.show_tool      = cb_show_tool.Checked;
            Form1.search_img_pat = search_img_pat.Text;
            Form1.zweifarb       = cb_zweifarb.Checked;
            Form1.clr_zwei       = clr_zwei.BackColor;
            Form1.mark_new       = cb_mark_new.Checked;
            Form1.clr            = clr.BackColor;
            Form1.create_backup  = cb_backup.Checked;
            Form1.up_on_exit     = cb_up_on_exit.Checked;
            // The decimal values are cast to int. The controls' ranges keep them within 1 to 2000
            // and 1 to 100.
            Form1.res_x          = (int)res_x.Value;
            Form1.res_y          = (int)res_y.Value;
            Form1.compression    = (int)compression.Value;
            this.Close();
        }

        private void cancel_Click(object sender, EventArgs e) {
            this.Close();
        }

    }
}
