using System;
using System.Windows.Forms;

namespace zip_test {
// #####################     Serie hinzufügen     #####################
    public partial class Form2_Add : System.Windows.Forms.Form {


        private Form1 Form1;
        
        
        public Form2_Add(Form1 f) {
            InitializeComponent();
            Form1 = f;
        }
        
        
        private void tb_name_TextChanged(object sender, EventArgs e) {
            // Without a name there is nothing to add.
            btn_ok.Enabled = tb_name.Text.Length > 0;
        }
        
        
        private void btn_ok_Click(object sender, EventArgs e) {
            Save(tb_name.Text, tb_dt.Text, tb_en.Text, tb_web.Text,
                 cb_komplett.Checked ? "Ja" : "Nein", cb_abgesch.Checked ? "Ja" : "Nein", tb_comments.Text);
            this.Close();
        }
        
        
        // A new series gets a new ID and the list file is written at once; Form6_Edit saves an edit instead.
        protected virtual void Save(string name, string epi_dt, string epi_en, string web, string komplete, string abgesch, string comments) {
            Form1.Add(name, epi_dt, epi_en, web, komplete, abgesch, comments, Guid.NewGuid().ToString());
            // num_series is written as the list's Count.
            Form1.num_series = Form1.current.Count / 8;
            Form1.XML_write();
        }
        
        
        private void btn_cancel_Click(object sender, EventArgs e) {
            this.Close();
        }
        
    }
}
