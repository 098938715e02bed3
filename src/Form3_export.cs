/*
 * Shows after an export where the list was saved, or that nothing was saved, reading
 * Form1.path_save once in the constructor; the button only closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace zip_test {
// #####################     Export-Dialog     #####################
    public partial class Form3_export : System.Windows.Forms.Form {


        private Form1 Form1;
        
        
        public Form3_export(Form1 f) {
            InitializeComponent();
            Form1 = f;
            
            // path_save is empty when the save dialog was cancelled; then list_as_txt wrote nothing.
            if (Form1.path_save != "") {
                // Environment.NewLine puts the saved path on its own line below the heading text.
                lbl_info.Text = "Die Liste wurde gespeichert unter:" + Environment.NewLine + Form1.path_save;
            } else {
                lbl_info.Text = "Es wurde keine Liste gespeichert.";
            }
        }
        
        
        private void btn_close_Click(object sender, EventArgs e) {
            this.Close();
        }
        
    }
}
