/*
 * Shows the newer version number found by Form1 and downloads the setup program asynchronously
 * into Data\Update below the program folder, showing progress in the bar. When the download ends,
 * it sets Form1.upd_fin. With up_on_exit set, the setup waits for the program to close; otherwise
 * it is started at once and the program ends. On a download error, the button is enabled again, so
 * the download can be tried once more.
 */
using System;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Windows.Forms;

namespace zip_test {
// #####################     Update-Dialog     #####################
    public partial class Form7_update : System.Windows.Forms.Form {


        private Form1 Form1;
        private string setup = AppDomain.CurrentDomain.BaseDirectory + @"Data\Update\TV-Serien_setup.exe";
        
        
        public Form7_update(Form1 f) {
            InitializeComponent();
            Form1 = f;
        }
        
        
// ######################### LOAD  UPDATE #########################
        private void Form7_update_Load(object sender, EventArgs e) {
            // Written as the status link writes it: 308 becomes v.3.0.8.
            string vers = Convert.ToString(Form1.vers_net);
            // Each of the first three digits becomes one part, so vers_net needs at least three
            // digits here.
            label_vers.Text = "v." + vers.Substring(0, 1) + "." + vers.Substring(1, 1) + "." + vers.Substring(2, 1);
        }
        
        
// ######################### DOWNLOAD #########################
        private void download_Click(object sender, EventArgs e) {
            download.Enabled = false;
            label_info.Text  = "Update wird heruntergeladen ...";
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"Data\Update");
            
            WebClient client = new WebClient();
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
            client.DownloadFileCompleted   += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
            // DownloadFileAsync returns at once; the progress and completion handlers run later,
            // as the download advances and ends.
            client.DownloadFileAsync(new Uri("http://homepage.example/user1/TV-Serien/TV-Serien_setup.exe"), setup);
        }
        
        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
            progressBar1.Value = e.ProgressPercentage;
        }
        
        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e) {
            ((WebClient)sender).Dispose();
            
            if (e.Error != null) {
                label_info.Text  = "Fehler beim Herunterladen: " + e.Error.Message;
                download.Enabled = true;
                return;
            }
            
            progressBar1.Value = 100;
            // Set before either branch, so Form1 sees a finished download whether the setup starts
            // now or at exit.
            Form1.upd_fin      = true;
            
            if (Form1.up_on_exit) {
                // Form1_FormClosing starts the setup when the program closes.
                label_info.Text = "Update geladen. Es wird beim Beenden des Programms installiert.";
            } else {
                // If the setup cannot be started, a message is shown and the program still closes
                // below.
                try {
                    System.Diagnostics.Process.Start(setup);
                } catch {
                    MessageBox.Show("Fehler bei starten des Updates!");
                }
                // Under Mono, Application.Exit called inside ShowDialog leaves the main loop running with no
                // window, so the dialog closes first and a timer tick in the main loop ends the program.
                this.Close();
                // An interval of 1 lets the tick come as soon as the main loop runs again, and
                // Stop keeps Exit from being called a second time.
                Timer exit = new Timer();
                exit.Interval = 1;
                exit.Tick += delegate { exit.Stop(); Application.Exit(); };
                exit.Start();
            }
        }
        
        
// ######################### CLOSE  UPDATE #########################
        private void close_Click(object sender, EventArgs e) {
            this.Close();
        }
        
    }
}
