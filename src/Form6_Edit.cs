using System;
using System.Windows.Forms;

namespace zip_test {
// #####################     Serie bearbeiten     #####################
    // The layout and OK/Cancel are Form2_Add's; only filling the fields and saving differ.
    public class Form6_Edit : Form2_Add {


        private Form1 Form1;
        private string id;
        
        
        public Form6_Edit(Form1 f) : base(f) {
            Form1 = f;
            
            // Form1 has set sel_ind. The record is found in current by its ID (sub-item 7, the last of its
            // 8 entries), so the name is the full one even while "Hide Prefix" shortens it in the list.
            id = Form1.listView1.Items[Form1.sel_ind].SubItems[7].Text;
            int s = Form1.current.IndexOf(id) - 7;
            
            tb_name.Text        = Form1.current[s].ToString();
            tb_dt.Text          = Form1.current[s + 1].ToString();
            tb_en.Text          = Form1.current[s + 2].ToString();
            tb_web.Text         = Form1.current[s + 3].ToString();
            cb_komplett.Checked = Form1.current[s + 4].ToString() == "Ja";
            cb_abgesch.Checked  = Form1.current[s + 5].ToString() == "Ja";
            tb_comments.Text    = Form1.current[s + 6].ToString();
        }
        
        
        // Form1 sorts and writes the list after the dialog.
        protected override void Save(string name, string epi_dt, string epi_en, string web, string komplete, string abgesch, string comments) {
            Form1.Edit(name, epi_dt, epi_en, web, komplete, abgesch, comments, id);
        }
        
    }
}
