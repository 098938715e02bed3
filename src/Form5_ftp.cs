/*
 * Uploads the series list file and the user's covers over FTP to the root kept in users[a_u, 4],
 * with the login and password held on Form1. The cover folder is listed into Form1.FileArray_hdd
 * as name and size pairs and compared with the pairs stored in size.xml by the last upload, so
 * only new or resized covers are encrypted to a temporary file and sent. Afterwards size.xml is
 * rewritten from the current listing, and Form1's progress bar counts one step for the list plus
 * one per cover.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace zip_test {
// #####################     FTP-Upload     #####################
    public partial class Form5_ftp : System.Windows.Forms.Form {


        private Form1 Form1;
        
        
        public Form5_ftp(Form1 f) {
            InitializeComponent();
            Form1 = f;
        }
        
        
        private void Form5_ftp_Load(object sender, EventArgs e) {
            ftp1.Text  = Form1.users[Form1.a_u, 4];
            login.Text = Form1.login;
            pw1.Text   = Form1.pw;
        }
        
        
// #####################     UPLOAD     #####################
        private void upload_Click(object sender, EventArgs e) {
            // The typed password replaces Form1.pw before the credentials are built, so the next
            // opening of this dialog shows it again.
            Form1.pw      = pw1.Text;
            string root   = Form1.users[Form1.a_u, 4];
            string img    = AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + Form1.sel_user + @"\Img\";
            string cry    = Path.Combine(Path.GetTempPath(), "img.cry");
            int    num    = 0;
            
            WebClient client   = new WebClient();
            client.Credentials = new NetworkCredential(Form1.login, Form1.pw);
            
            upload.Enabled = false;
            status.Text    = "Upload läuft ...";
            status.Refresh();
            
            Form1.FileArray_hdd.Clear();
            // With no cover folder the listing stays empty, so the loop sends nothing and size.xml
            // is not written.
            if (Directory.Exists(img)) {
                Form1.GetFileList_hdd(img);
            }
            
            // One step for the list plus one per pair: three covers give six entries, so Maximum
            // is 4; Value is 1 after the list and i / 2 + 2 reaches 4 at the last cover, where i
            // is 4.
            Form1.windows7ProgressBar1.Maximum = Form1.FileArray_hdd.Count / 2 + 1;
            Form1.windows7ProgressBar1.Value   = 0;
            Form1.windows7ProgressBar1.Visible = true;
            
            try {
                client.UploadFile(root + "TV-Serien.xml", Form1.path_xml);
                Form1.windows7ProgressBar1.Value = 1;
                Form1.windows7ProgressBar1.Refresh();
                
                // Sizes of the last upload; only covers that are new or changed in size are sent.
                if (File.Exists(img + "size.xml")) {
                    Form1.XML_size_read(img + "size.xml");
                } else {
                    Form1.arr_size.Clear();
                }
                
                for (int i = 0; i < Form1.FileArray_hdd.Count; i += 2) {
                    // arr_size is a flat list like FileArray_hdd, so k + 1 holds the size stored
                    // for that name, and k < 0 means the cover was not part of the last upload.
                    int k = Form1.arr_size.IndexOf(Form1.FileArray_hdd[i]);
                    
                    if (k < 0 || Form1.arr_size[k + 1].ToString() != Form1.FileArray_hdd[i + 1]) {
                        // The Img folder is requested only once per run, before the first cover
                        // that has to be sent.
                        if (num == 0) {
                            FtpWebRequest req = (FtpWebRequest)WebRequest.Create(root + "Img");
                            req.Method        = WebRequestMethods.Ftp.MakeDirectory;
                            req.Credentials   = client.Credentials;
                            // "Img" may exist already; a real failure shows in the upload below.
                            try { req.GetResponse().Close(); } catch (WebException) { }
                        }
                        
                        Form1.EncryptFile(img + Form1.FileArray_hdd[i], cry);
                        
                        if (Form1.encrypted) {
                            // The remote name keeps the cover's base name with a .cry extension,
                            // so a cover a.jpg is stored as Img/a.cry.
                            client.UploadFile(root + "Img/" + Path.GetFileNameWithoutExtension(Form1.FileArray_hdd[i]) + ".cry", cry);
                            num++;
                        } else {
                            // Not sent: an unknown size makes the next upload try it again.
                            Form1.FileArray_hdd[i + 1] = "-1";
                        }
                    }
                    Form1.windows7ProgressBar1.Value = i / 2 + 2;
                    Form1.windows7ProgressBar1.Refresh();
                }
                
                // XML_size_write walks FileArray_hdd but writes arr_size.
                if (Directory.Exists(img)) {
                    Form1.arr_size.Clear();
                    Form1.arr_size.AddRange(Form1.FileArray_hdd);
                    Form1.XML_size_write(img + "size.xml");
                }
                
                status.Text = "Upload fertig: Liste und " + num + " Cover übertragen.";
            
            } catch (Exception ex) {
                status.Text = "Fehler beim Upload: " + ex.Message;
            } finally {
                // Runs on success and on failure alike, so the temporary file is removed and the
                // bar and button are reset either way.
                File.Delete(cry);
                Form1.windows7ProgressBar1.Visible = false;
                upload.Enabled = true;
            }
        }
        
        
        private void close_Click(object sender, EventArgs e) {
            this.Close();
        }
        
    }
}
