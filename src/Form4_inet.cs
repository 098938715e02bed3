using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Windows.Forms;

namespace zip_test {
// #####################     Update-Dialog     #####################
    public partial class Form4_inet : System.Windows.Forms.Form {


        private Form1 Form1;
        
        
        public Form4_inet(Form1 f) {
            InitializeComponent();
            Form1 = f;
        }
        
        
        private void Form4_inet_Load(object sender, EventArgs e) {
            tb_inet.Text = Form1.inet;
        }
        
        
// ######################### UPDATE  LISTE #########################
        private void btn_update_Click(object sender, EventArgs e) {
            // The list is fetched into a temporary file first; the list file is only replaced
            // when that worked and the file is a list, so on an error the old list stays.
            string tmp = Path.GetTempFileName();
            try {
                try {
                    new WebClient().DownloadFile(Form1.inet, tmp);
                } catch (Exception ex) {
                    label_status.Text = "Adresse nicht erreichbar: " + ex.Message;
                    return;
                }
                
                XmlDocument doc = new XmlDocument();
                try { doc.Load(tmp); } catch { }
                if (doc.DocumentElement == null || doc.DocumentElement.Name != "TV_Serien") {
                    label_status.Text = "Die Datei ist keine Serien-Liste";
                    return;
                }
                
                if (File.Exists(Form1.path_xml)) {
                    if (Form1.create_backup) {
                        File.Copy(Form1.path_xml, Form1.path_xml + ".bak", true);
                    }
                    Form1.XML_read_compare();
                } else {
                    Form1.current_old.Clear();
                }
                
                Directory.CreateDirectory(Path.GetDirectoryName(Form1.path_xml));
                File.Copy(tmp, Form1.path_xml, true);
                
                // With c_update set, read() marks changed fields red; new series get the
                // new-series colour because Form1 has put the old records into before_update.
                Form1.c_update = true;
                Form1.listView1.Items.Clear();
                Form1.read();
                Form1.c_update = false;
                
                label_status.Text = Form1.num_series.ToString() + " Serien in der Liste";
            } finally {
                File.Delete(tmp);
            }
        }
        
        
// ######################### CLOSE #########################
        private void close_Click(object sender, EventArgs e) {
            this.Close();
        }
        
    }
}
