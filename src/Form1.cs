/*
 * Keeps a per-profile catalogue of TV series in an XML file, shows it in a sortable, searchable
 * ListView and stores one cover JPEG per series. On load the form reads Options.xml and
 * Profile.xml, selects the default profile, and user_changed points path_xml and path_last_new at
 * it before read() fills the flat ArrayList current (eight strings per series) and rebuilds the
 * rows. Edits, adds and deletes change current and the list together, then XML_write saves
 * current. Covers come from disk, from a download that DecryptFile turns into a JPEG, or from a
 * dropped image; a timer checks a remote version file in the background.
 */
namespace zip_test
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Security.Cryptography;
    using System.Runtime.Remoting;
    /// <summary>
    /// Main window of the catalogue. Its many public fields are open to the dialog forms that
    /// receive this instance in their constructors, so they serve as shared state between the
    /// windows.
    /// </summary>
    public class Form1 : Form {
        #region Member-Variablen

        /// <summary>
        /// Path of the file in the drag that is currently entering; LoadImage reads it on its
        /// worker thread, so it has to be set before that thread starts.
        /// </summary>
        protected String       lastFilename = String.Empty;         
        protected Int32        lastX;
        protected Int32        lastY;
        protected PictureBox   thumbnail;
        protected DragDropEffects effect;
        /// <summary>
        /// Result of GetFilename for the most recent DragEnter; OnDragDrop decodes and scales an
        /// image only when it is true.
        /// </summary>
        protected Boolean      validData;
        protected Image        image;
        /// <summary>
        /// Image decoded by LoadImage on the worker thread; it is null after a failed decode, and
        /// OnDragDrop then returns without touching the cover.
        /// </summary>
        protected Image        nextImage;
        /// <summary>
        /// Worker started by OnDragEnter; OnDragDrop pumps messages until it has finished before it
        /// reads nextImage.
        /// </summary>
        protected System.Threading.Thread getImageThread;

        /// <summary>
        /// While true, both drag handlers do nothing: OnDragEnter returns before setting an effect
        /// and OnDragDrop skips all of its work.
        /// </summary>
        Boolean dd_mov = false;

        private FolderBrowserDialog folderBrowserDialog1;

        /// <summary>Benötigte Designervariable.</summary>
        private System.ComponentModel.IContainer components = null;
        private FolderBrowserDialog folderBrowserDialog2;
        private ImageList imageList1;
        private PictureBox pictureBox1;
        private Timer timer1;
        private PictureBox pictureBox3;
        private Button btn_edit;
        private PictureBox pictureBox2;
        private Button btn_coversearch;
        private Label label1;
        private Button btn_del;
        private Label label2;
        private TextBox tb_search;
        private SaveFileDialog saveFileDialog1;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private Timer timer_1 = new Timer();
        private PictureBox pictureBox6;
        public ListView listView1;
        private Timer timer_main;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripMenuItem toolStrip_ftp;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStrip_txt;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStrip_Update;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStrip_Edit;
        private ToolStripMenuItem toolStrip_web;
        private ToolStripMenuItem toolStrip_del;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStrip_opt;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStrip2_Add;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStrip2_scan;
        private CheckBox cb_prefix;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private ToolTip toolTip1;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private Timer timer2;
        private ToolStripMenuItem beschreibungToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        public wyDay.Controls.Windows7ProgressBar windows7ProgressBar1;
        private Button btn_add;
        public ComboBox combo_user;
        private PictureBox pictureBox7;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Button btn_search;
        /// <summary>
        /// IPC channel and the object it publishes; both are created in Form1_Load and are kept for
        /// the lifetime of the form.
        /// </summary>
        private System.Runtime.Remoting.Channels.Ipc.IpcChannel ipc;
        private ArgContainer ac;
        /// <summary>
        /// File picked in act_add, stored before the add dialog opens.
        /// </summary>
        public string path_new;
        /// <summary>
        /// True while the list shows only search hits; Escape restores the full list only when this
        /// is set.
        /// </summary>
        public Boolean searching = false;
        public string login;
        public string inet;
        public string pw;
        /// <summary>
        /// Series count, kept equal to current.Count / 8 after loads, adds and deletes; XML_write
        /// stores it as the Count attribute of the List element.
        /// </summary>
        public int num_series = 0;
        /// <summary>
        /// ListView index of the row being edited. The edit handlers set it before opening the edit
        /// dialog, and Edit writes the new values into the cells of that row.
        /// </summary>
        public int sel_ind;
        /// <summary>
        /// Number of auto_update_check runs so far; the third run stops timer_main.
        /// </summary>
        public int up_count = 0;
        /// <summary>
        /// Program version written as digits, each digit shown as one part of the dotted version,
        /// so 307 is displayed as 3.0.7.
        /// </summary>
        public int vers_prog;
        /// <summary>
        /// Column of the last header-click sort; a second click on the same column flips its
        /// direction.
        /// </summary>
        public int sort_col;
        public int vers_net;
        public int sel = 0;
        public int sel_rate = 0;
        /// <summary>
        /// Series count recorded just before a list update dialog opens.
        /// </summary>
        public int ind_old;
        /// <summary>
        /// Row of the last F3 hit, or -1 so that the next F3 starts at the top; every change to the
        /// search box resets it.
        /// </summary>
        public int index_search = -1;
        public Boolean up_found = false;
        public Boolean create_backup = false;
        public Boolean up_on_exit = false;
        public Color clr_old = new Color();
        /// <summary>
        /// True until Form1_Load is done, so cb_prefix_CheckedChanged ignores the checkbox change
        /// that XML_options_read makes while the options are loading.
        /// </summary>
        public Boolean first_run = true;
        public Boolean save_pos = false;
        public Boolean window = false;
        public Boolean upd_fin = false;
        public Boolean win_max = false;
        public Boolean use_mi;
        public Boolean rating;
        /// <summary>
        /// When set, read() paints series that are new after a list update with clr.
        /// </summary>
        public Boolean mark_new = true;
        /// <summary>
        /// Turns on alternating row colours: even rows get clr_zwei unless they already carry the
        /// new-series colour clr.
        /// </summary>
        public Boolean zweifarb = true;
        /// <summary>
        /// True only while the list update dialog is open; together with mark_new it decides
        /// whether read() colours new rows.
        /// </summary>
        public Boolean up_list = false;
        public Boolean show_img = true;
        /// <summary>
        /// Set by the constructor when the program was started with at least one argument;
        /// Form1_Shown passes those arguments on.
        /// </summary>
        public Boolean app_open_file = false;
        public Boolean show_tool = true;
        public Boolean krypt = false;
        public Boolean encrypted = false;
        /// <summary>
        /// When set, read() compares each series with its counterpart in current_old and paints
        /// changed name or season cells red.
        /// </summary>
        public Boolean c_update = false;
        /// <summary>
        /// True until Form1_Load ends; while set, selecting a row never starts a cover download.
        /// </summary>
        public Boolean f_run = true;
        /// <summary>
        /// Index of the last profile row in users, not a count: three profiles give 2, which is why
        /// loops run with i &lt;= num_users.
        /// </summary>
        public int num_users = 0;
        /// <summary>
        /// Rows in users of the default profile and of the active profile.
        /// </summary>
        public int def_u = 0;
        public int a_u = 0;
        /// <summary>
        /// Target width for landscape covers and target height for portrait covers, in pixels, used
        /// to scale dropped images.
        /// </summary>
        public int res_x = 145;
        public int res_y = 190;
        /// <summary>
        /// JPEG quality, 0 to 100, used when a dropped cover is saved.
        /// </summary>
        public int compression = 80;
        public int theme = 1000;
        public double db_size;
        public double size_old = 0;
        public double zaehler = 0;
        /// <summary>
        /// Upper bound read() uses when it appends ids to last_new.
        /// </summary>
        public int num_lastnew = 20;
        /// <summary>
        /// Series database file. The initial values are replaced by user_changed with
        /// Data\Users\&lt;profile&gt;\TV-Serien.xml and Last_new.xml.
        /// </summary>
        public string path_xml = AppDomain.CurrentDomain.BaseDirectory + @"belmevio\HD-Movies.xml";
        public string path_last_new = AppDomain.CurrentDomain.BaseDirectory + @"belmevio\Last_new.xml";
        ToolStripStatusLabel toolStrip_phalter;
        public string exclude = "";
        public string start_args = "";
        public string sel_user = "";
        public string path_save = "";
        public string def_user = "";
        public string search_host = "google";
        public string search_host_pat = "";
        public string search_img_pat = "cover";
        public string MediaInfo = "";
        public string strg_bg = "";
        public string rate_curr = "";
        public string length_curr = "";
        public string str_leng = "";
        /// <summary>
        /// Scaled cover produced by ResizeImage; OnDragDrop saves it as the series JPEG and then
        /// displays it.
        /// </summary>
        public Bitmap cover;
        /// <summary>
        /// Full-size copy of the dropped image that ResizeImage scales into cover.
        /// </summary>
        public Bitmap dropped;
        /// <summary>
        /// Background colour for series added by a list update; the row tinting code leaves a row
        /// that has this colour untouched.
        /// </summary>
        public Color clr = Color.LightBlue;
        public Color clr_zwei = Color.AliceBlue;
        /// <summary>
        /// Column titles copied here before the options dialog opens.
        /// </summary>
        public string[] cols = new String[10];
        /// <summary>
        /// Search parameter strings; indexes 0 to 2 are saved and read as Parameters_Google,
        /// Parameters_IMDB_EN and Parameters_IMDB_DE.
        /// </summary>
        public string[] _search = new String[4];
        /// <summary>
        /// Command-line arguments handed in by the constructor.
        /// </summary>
        public string[] _args = new String[100];
        ToolStripSplitButton toolStripSplitButton2;
        /// <summary>
        /// One row per profile with columns Name, web, img, default, ftp and login, in that order,
        /// as read from Profile.xml; there is room for ten profiles.
        /// </summary>
        public string[,] users = new String[10, 6] ;
        ToolStripMenuItem toolStripMenuItem1;
        ToolStripSeparator toolStripSeparator6;
        ToolStripMenuItem toolStripMenuItem2;
        ToolStripSeparator toolStripSeparator8;
        ToolStripMenuItem toolStripMenuItem3;
        ToolStripMenuItem toolStripMenuItem4;
     
        /// <summary>
        /// Alternating file name and size strings that XML_size_read fills and XML_size_write
        /// writes out.
        /// </summary>
        public ArrayList arr_size = new ArrayList();
        /// <summary>
        /// Flat series store. Each series takes eight consecutive strings: name, German seasons,
        /// English seasons, web address, complete, finished, comments and id. Series i therefore
        /// starts at i * 8 and its id sits at i * 8 + 7.
        /// </summary>
        public ArrayList current = new ArrayList();
        /// <summary>
        /// Same eight-field layout, filled by XML_read_compare and used by read() to detect changed
        /// values.
        /// </summary>
        public ArrayList current_old = new ArrayList();
        /// <summary>
        /// Ids of recently added series, oldest first, persisted in the profile's Last_new.xml.
        /// </summary>
        public ArrayList last_new = new ArrayList();
        public ArrayList last_new_old = new ArrayList();
        /// <summary>
        /// Snapshot of current taken when a list update dialog opens and reset to null when it
        /// closes; read() treats ids that are absent from it as new series.
        /// </summary>
        public ArrayList before_update = new ArrayList();
        /// <summary>
        /// Display positions of the saved columns, filled by XML_options_read and applied to the
        /// columns in Form1_Load.
        /// </summary>
        public int[] disp_index = new int[12];
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel4;
        public ToolStripStatusLabel stat_count;
        public ToolStripStatusLabel status_update;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripStatusLabel stat_vers;
        /// <summary>
        /// Flags written by compare for name, German seasons and English seasons; 1 means the value
        /// differs from current_old.
        /// </summary>
        private int[] changed = new int[3];

        /// <summary>
        /// Alternating .jpg names and byte sizes collected by GetFileList_hdd; that method never
        /// clears it, so repeated calls keep appending.
        /// </summary>
        public List<string> FileArray_hdd = new List<string>();
        public List<string> FileArray_ftp = new List<string>();

        #endregion Member-Variablen

        #region Konstruktoren
             
        /// <summary>
        /// InitializeComponent has to run first so the controls exist; the arguments are kept for
        /// Form1_Shown, which passes them to AddFilesOrFolders.
        /// </summary>
        public Form1( String[] args )
        {
            InitializeComponent();
            _args = args;
            if (args.Length >=1)
            {
                app_open_file = true;
            }
        }

        #endregion

        #region Ereignis-Implementierung

		    private void Form1_Load(object sender, EventArgs e)
		    {
                // The IPC channel only accepts callers from the account running the program,
                // because authorizedGroup is set to the current Windows identity name. Both
                // directions use binary formatters, and the server side uses the Low type filter
                // level.
                System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider binaryServerProv = new System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider();
                binaryServerProv.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;
                System.Runtime.Remoting.Channels.BinaryClientFormatterSinkProvider binaryClientProv = new System.Runtime.Remoting.Channels.BinaryClientFormatterSinkProvider();
                IDictionary dict = new Dictionary<string, string>();
                dict["portName"] = "TVSERIEN";
                dict["authorizedGroup"] = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

                ipc = new System.Runtime.Remoting.Channels.Ipc.IpcChannel(dict, binaryClientProv, binaryServerProv);
                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(ipc, false);
                ac = new ArgContainer();
                // Publishes ac under the URI ArgContainer. When its OnAddArgs event fires on a
                // remoting thread, InvokeAddFilesOrFolders moves the call onto the UI thread.
                System.Runtime.Remoting.RemotingServices.Marshal(ac, "ArgContainer");
                ac.OnAddArgs += new ArgContainer.AddArgs(InvokeAddFilesOrFolders);

                // before_update stays null outside list updates, so ordinary loads never mark a
                // series as new.
                before_update     = null;
                _search[0]        = "";
                _search[1]        = "";
                _search[2]        = "";
                _search[3]        = "";
                this.AllowDrop    = true;
                listView1.View    = System.Windows.Forms.View.Details;
                stat_count.Text   = "";

                // Each of the first three digits becomes one version part, so the number needs at
                // least three digits for the Substring calls to succeed.
                vers_prog = 307;
                String vers = System.Convert.ToString(vers_prog);
                stat_vers.Text    = "Version: " + vers.Substring(0, 1) + "." + vers.Substring(1, 1) + "." + vers.Substring(2, 1);
                
            
                try
                {
                    XML_options_read();
                    // When save_pos is true, XML_options_read has already added the saved columns,
                    // so only their display order is applied here; otherwise the six default
                    // columns are created.
                    if(!save_pos)
                    {
                        listView1.Columns.Add(new ColHeader("Serie", 250, HorizontalAlignment.Left, true));
                        listView1.Columns.Add(new ColHeader("Staffeln (dt.)", 80, HorizontalAlignment.Left, true));
                        listView1.Columns.Add(new ColHeader("Staffeln (en.)", 80, HorizontalAlignment.Left, true));
                        listView1.Columns.Add(new ColHeader("Komplett", 50, HorizontalAlignment.Left, true));
                        listView1.Columns.Add(new ColHeader("Abgeschlossen", 90, HorizontalAlignment.Left, true));
                        listView1.Columns.Add(new ColHeader("Kommentare", 150, HorizontalAlignment.Left, true));
                    }
                    else
                    {
                        listView1.Columns[0].DisplayIndex = disp_index[0];
                        listView1.Columns[1].DisplayIndex = disp_index[1];
                        listView1.Columns[2].DisplayIndex = disp_index[2];
                        listView1.Columns[3].DisplayIndex = disp_index[3];
                        listView1.Columns[4].DisplayIndex = disp_index[4];
                        listView1.Columns[5].DisplayIndex = disp_index[5];
                    }
                }
                catch
                {
                    // Any failure while reading options, such as a missing Options.xml, removes
                    // the partly added columns and starts again with the six defaults.
                    listView1.Clear();
                    listView1.Columns.Add(new ColHeader("Serie", 250, HorizontalAlignment.Left, true));
                    listView1.Columns.Add(new ColHeader("Staffeln (dt.)", 80, HorizontalAlignment.Left, true));
                    listView1.Columns.Add(new ColHeader("Staffeln (en.)", 80, HorizontalAlignment.Left, true));
                    listView1.Columns.Add(new ColHeader("Komplett", 50, HorizontalAlignment.Left, true));
                    listView1.Columns.Add(new ColHeader("Abgeschlossen", 90, HorizontalAlignment.Left, true));
                    listView1.Columns.Add(new ColHeader("Kommentare", 150, HorizontalAlignment.Left, true));
                }
                

                // search_host chooses the prefix a search term is appended to; any value other
                // than google or imdb_de falls back to the English IMDb search.
                if (search_host == "google")
                {
                    search_host_pat = "http://www.google.de/search?q=";
                }
                else if (search_host == "imdb_de")
                {
                    search_host_pat = "http://www.imdb.de/find?s=all&q=";
                }
                else
                {
                    search_host_pat = "http://www.imdb.com/find?s=all&q=";
                }
                
                // XML_read_profile can overwrite def_user with the profile marked as default. The
                // loop then finds that profile's row and selects it, which raises
                // SelectedIndexChanged and may already load the profile. If Profile.xml cannot be
                // read, the profile editor opens modally instead.
                try
                {
                    XML_read_profile();
                    for (int i = 0; i <= num_users; i++)
                    {
                        combo_user.Items.Add(users[i,0]);

                        if(def_user == users[i,0])
                        {
                            def_u   = a_u = i;
                        }
                    }
                    combo_user.SelectedIndex = def_u;
                }
                catch
                {
                    Form9_profile f2 = new Form9_profile(this);
                    f2.ControlBox      = false;
                    f2.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                    f2.Text            = "Profileditor";

                    f2.StartPosition   = FormStartPosition.Manual;
                    f2.Location        = new System.Drawing.Point(Location.X + 10, Location.Y + 10);
                    f2.ShowInTaskbar   = false;

                    f2.ShowDialog();
                }

                // Makes sure some profile is selected and its series are loaded, including after
                // the profile editor was shown.
                if (combo_user.Items.Count > 0)
                {
                    if (combo_user.SelectedIndex < 0) combo_user.SelectedIndex = 0;
                    user_changed();
                }
                
                num_series = listView1.Items.Count;
                first_run = false;
                if (show_tool)
                {
                    listView1.ShowItemToolTips = true;
                }
                else
                {
                    listView1.ShowItemToolTips = false;
                }

                // Selecting the first row shows its cover; f_run is still true at this point, so
                // no download is started.
                if (listView1.Items.Count > 0)
                {
                    listView1.Items[0].Selected = true;
                }

                // Checks for a newer version every five seconds, each time on a new background
                // thread; auto_update_check stops the timer on its third run.
                timer_main = new Timer();
                timer_main.Interval = 5000;
                timer_main.Tick += new EventHandler(timer_main_Tick);
                timer_main.Start();

                f_run = false;
                stat_count.Text = num_series.ToString() + " Serien in der Datenbank";
		    }

        /// <summary>
        /// A new background thread per tick keeps the network read off the UI thread, and
        /// IsBackground lets the process exit while a check is still running.
        /// </summary>
        private void timer_main_Tick(object sender, EventArgs e)
        {
            System.Threading.Thread update = new System.Threading.Thread(new System.Threading.ThreadStart(auto_update_check));
            update.IsBackground = true;
            update.Start();
        }

        /// <summary>
        /// Brings the window to the front by toggling TopMost around Activate, and repeats this for
        /// each argument that names an existing file; the paths are not used in any other way.
        /// </summary>
        public void AddFilesOrFolders(String[] filesOrFolders)
        {
            TopMost = true;
            Activate();
            TopMost = false;

            foreach (String path in filesOrFolders)
            {
                if (System.IO.File.Exists(path) )
                {
                    TopMost = true;
                    Activate();
                    TopMost = false;
                }
            }
        }
        /// <summary>
        /// Runs on the remoting thread. Invoke runs AddFilesOrFolders synchronously on the UI
        /// thread, because Windows Forms controls may only be changed there.
        /// </summary>
        public void InvokeAddFilesOrFolders(string[] filesOrFolders)
        {
            ArgContainer.AddArgs aa = new ArgContainer.AddArgs(AddFilesOrFolders);
            this.Invoke(aa, new object[] { filesOrFolders });
        }
        private void Form1_Shown(object sender, EventArgs e)
        {
            // app_open_file is set only when the program was started with arguments.
            if(app_open_file)
            {
                AddFilesOrFolders(_args);
            }
        }

        /// <summary>
        /// Reads the remote version file and compares it with vers_prog; the status label is
        /// changed through Invoke because this runs on a worker thread. Any failure, including a
        /// missing network, is swallowed and leaves the label as it was.
        /// </summary>
        private void auto_update_check()
        {
            // up_count becomes 1, 2 and 3 over the first three runs; the third run stops the
            // timer, so later ticks start no further checks.
            up_count++;
            if(up_count > 2)
            {
                timer_main.Stop();
            }
            string url = "http://homepage.example/user1/TV-Serien/version.xml";
          
            try
            {
                System.Xml.XmlTextReader reader = null;

                reader = new System.Xml.XmlTextReader(url);
                // With no resolver the reader does not fetch external resources that the file
                // refers to.
                reader.XmlResolver = null;

                reader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;

                // t starts at 1 and reaches 3 on the third node read, so the value of the third
                // node becomes vers_net. After that t cycles every third node, but only the first
                // hit, when count is 0, is converted.
                int count = 0;
                int t = 1;
                while (reader.Read())
                {
                    if (t == 3)
                    {
                        t = 0;
                        if (count == 0) 
                        { 
                            vers_net = Convert.ToInt32(reader.Value); 
                        }
                        count++;
                    }

                    t++;
                }
                reader.Close();
                String vers = System.Convert.ToString(vers_net);
                this.Invoke((MethodInvoker)delegate
                {
                    // Versions compare as plain integers: 308 against 307 shows Update gefunden:
                    // v.3.0.8 as a link whose click opens the update dialog; an equal or lower
                    // number clears the label.
                    if(vers_net > vers_prog)
                    {
                        up_found = true;
                        status_update.IsLink = true;
                        status_update.Text = "Update gefunden: v." + vers.Substring(0, 1) + "." + vers.Substring(1, 1) + "." + vers.Substring(2, 1);
                    }
                    else
                    {
                        status_update.IsLink = false;
                        status_update.Text = "";
                    }
                });

            }
            catch
            {

            }
        }

		    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		    {
                try
                {
                    // Returning to Normal first makes XML_options_write record the position and
                    // size of the normal window instead of the maximized or minimized bounds.
                    if (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Minimized)
                    {
                        this.WindowState = FormWindowState.Normal;
                    }
                    // Saving the series is best-effort; a failure is swallowed so that the options
                    // are still written.
                    XML_write();
                }
                catch
                {
                }
                
                XML_options_write();
                // The installer in Data\Update is started only when update-on-exit is enabled and
                // upd_fin has been set; a failed start only shows a message.
                if(up_on_exit && upd_fin)
                {
                    try
                    {
                        System.Diagnostics.Process.Start(AppDomain.CurrentDomain.BaseDirectory + @"Data\Update\TV-Serien_setup.exe");
                    }
                    catch
                    {
                        MessageBox.Show("Fehler bei starten des Updates!");
                    }
                }
		    }
        
        #region sortieren

        /// <summary>
        /// Re-sorts the list by the first column in that column's current direction and repaints
        /// the row colours; the add, edit, search and load paths call it after changing rows.
        /// </summary>
        public void sort_start()
        {
            ColHeader header = (ColHeader)listView1.Columns[0];
            
            int num = listView1.Items.Count;
            listView1.BeginUpdate();

            //make an array list of wrapped items
            ArrayList sortArray = new ArrayList();
            for (int i = 0; i < num; i++)
            {
                // Each item is wrapped together with column 0 as its sort key; SortComparer
                // receives the header's ascending flag.
                sortArray.Add(new SortWrapper(listView1.Items[i], 0));
            }

            sortArray.Sort(0, sortArray.Count, new SortWrapper.SortComparer(header.ascending));

            // The list is emptied and refilled in sorted order while BeginUpdate holds back
            // repainting until EndUpdate.
            listView1.Items.Clear();

            //add the items back in
            for (int i = 0; i < num; i++)
            {
                listView1.Items.Add(((SortWrapper)sortArray[i]).sortItem);
                // Colour rule for row i: a row already painted clr keeps it; otherwise even rows
                // get clr_zwei when zweifarb is set, and every other row becomes white. With
                // zweifarb, rows 0, 2 and 4 are tinted and rows 1 and 3 are white.
                if (i % 2 == 0)
                {
                    if (zweifarb && listView1.Items[i].BackColor != clr)
                    {
                        listView1.Items[i].BackColor = clr_zwei;
                    }
                    else
                    { 
                      if(listView1.Items[i].BackColor != clr)
                      {
                        listView1.Items[i].BackColor = Color.White;
                      }
                    }
                }
                else
                {
                    if(listView1.Items[i].BackColor != clr)
                    {
                        listView1.Items[i].BackColor = Color.White;
                    }
                }
                // UseItemStyleForSubItems false lets each cell keep its own colours, which the red
                // change marks from read() need; the row colour is then copied to cells 1 to 6,
                // and the item BackColor itself covers cell 0.
                int j = 1;
                listView1.Items[i].UseItemStyleForSubItems = false;
                for (; j <= 6; j++)
                {
                    listView1.Items[i].SubItems[j].BackColor = listView1.Items[i].BackColor;
                }
            }

            listView1.EndUpdate();
        }

        /// <summary>
        /// Sorts by the clicked column with the same reinsert and recolour steps as sort_start.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ColHeader header = (ColHeader)listView1.Columns[e.Column];

            // The direction flips only when the same column is clicked twice in a row; a newly
            // clicked column sorts in the direction its header last held.
            if (sort_col == e.Column)
            {
                header.ascending = !header.ascending;
            }
            

            int num = listView1.Items.Count;
            listView1.BeginUpdate();

            //make an array list of wrapped items
            ArrayList sortArray = new ArrayList();
            for (int i = 0; i < num; i++)
            {
                sortArray.Add(new SortWrapper(listView1.Items[i], e.Column));
            }

            sortArray.Sort(0, sortArray.Count, new SortWrapper.SortComparer(header.ascending));

            listView1.Items.Clear();

            //add the items back in
            for (int i = 0; i < num; i++)
            {
                listView1.Items.Add(((SortWrapper)sortArray[i]).sortItem);
                if (i % 2 == 0)
                {
                    if (zweifarb && listView1.Items[i].BackColor != clr)
                    {
                        listView1.Items[i].BackColor = clr_zwei;
                    }
                    else
                    {
                        if (listView1.Items[i].BackColor != clr)
                        {
                            listView1.Items[i].BackColor = Color.White;
                        }
                    }
                }
                else
                {
                    if (listView1.Items[i].BackColor != clr)
                    {
                        listView1.Items[i].BackColor = Color.White;
                    }
                }
                int j = 1;
                listView1.Items[i].UseItemStyleForSubItems = false;
                for (; j <= 6; j++)
                {
                    listView1.Items[i].SubItems[j].BackColor = listView1.Items[i].BackColor;
                }

            }

            listView1.EndUpdate();

                // Recorded after sorting so that the next click on the same column flips its
                // direction.
                sort_col = e.Column;
            }

            #endregion

            #region einlesen/anzeigen
        /// <summary>
        /// Reloads current and last_new from the active profile's files and appends one row per
        /// series; callers clear the list first. When before_update holds a snapshot, ids missing
        /// from it count as new: they are painted clr if marking is on and pushed into last_new.
        /// Afterwards the list is sorted, last_new saved and the count shown.
        /// </summary>
        public void read()
        {
            XML_read();
            XML_read_last();
            db_size = 0;
            for(int i = 0; i < num_series; i++)
            { 
                // With cb_prefix checked, a name longer than four characters that starts with the,
                // der, die or das plus a space, in any case, loses those four characters; The Wire
                // is shown as Wire while current keeps the full name.
                String name      = current[i * 8].ToString();
                if(cb_prefix.Checked && name.Length > 4)
                {
                    if(name.Substring(0,4).ToLower() == "the " || name.Substring(0,4).ToLower() == "der " || name.Substring(0,4).ToLower() == "die " || name.Substring(0,4).ToLower() == "das ")
                    {
                        try
                        {
                            name = name.Substring(4, name.Length - 4);
                        }
                        catch
                        {
                        }
                    }
                }
                // Cells are ordered differently from current: name, German, English, complete,
                // finished, comments, then web address in cell 6 and id in cell 7. Other handlers
                // read cell 6 to open the website and cell 7 to find the record.
                ListViewItem item = new ListViewItem(
                    new string[]
                    {
                        name, 
                        current[i * 8 + 1].ToString(), 
                        current[i * 8 + 2].ToString(),
                        current[i * 8 + 4].ToString(),
                        current[i * 8 + 5].ToString(),
                        current[i * 8 + 6].ToString(),
                        current[i * 8 + 3].ToString(),
                        current[i * 8 + 7].ToString()
                     }
                , 0);

                listView1.Items.Add(item);

                // IndexOf on the id returns the id slot, offset 7, of the same series in
                // current_old; compare then checks fields 0 to 2 relative to both slots, and
                // differing cells get red text.
                if (c_update && current_old.IndexOf(current[i * 8 + 7]) != -1)
                {
                    compare(i * 8 + 7, current_old.IndexOf(current[i * 8 + 7]));
                    listView1.Items[i].UseItemStyleForSubItems = false;
                    for (int j = 0; j <= 2; j++)
                    {
                        if(changed[j] == 1)
                        {
                            listView1.Items[i].SubItems[j].ForeColor = Color.Red;
                        }

                    }
                }

                // A non-null before_update means a list update is running; outside of that,
                // nothing is marked or queued as new.
                if(before_update != null)
                {
                    if (!before_update.Contains(current[i * 8 + 7].ToString()))
                    {
                        if (up_list && mark_new)
                        {
                            listView1.Items[i].BackColor = clr;
                        }
                        // last_new works as a queue capped at num_lastnew: with the default 20 and
                        // 20 ids stored, a new id first drops the oldest at index 0 and is then
                        // appended.
                        if (last_new.Count < num_lastnew)
                        {
                            last_new.Add(current[i * 8 + 7]);
                        }
                        else
                        {
                            last_new.RemoveAt(0);
                            last_new.Add(current[i * 8 + 7]);
                        }
                    }
                }
            }
            // Sorting and saving last_new are best-effort; failures are swallowed so that the
            // count below is still shown.
            try
            {
                sort_start();
            }
            catch
            {
            }
               
            try
            {
                XML_write_last();
            }
            catch
            {
            }
            stat_count.Text = num_series.ToString() + " Serien in der Datenbank";
        }

        /// <summary>
        /// Opens the selected series' web address from cell 6 with the shell; with no selection or
        /// an unusable address nothing happens.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(listView1.Items[listView1.Items.IndexOf(listView1.SelectedItems[0])].SubItems[6].Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends a new series as eight entries to current in storage order and adds a row with
        /// the same cell order as read(). It neither saves, sorts nor updates num_series.
        /// </summary>
        public void Add(string name, string epi_dt, string epi_en, string web, string komplete, string abgesch, string comments, string id)
        {
            current.Add(name);
            current.Add(epi_dt);
            current.Add(epi_en);
            current.Add(web);
            current.Add(komplete);
            current.Add(abgesch);
            current.Add(comments);
            current.Add(id);

            // The prefix rule from read() applies to the shown name only; current keeps the full
            // name.
            String shown = name;
            if (cb_prefix.Checked && shown.Length > 4)
            {
                if (shown.Substring(0, 4).ToLower() == "the " || shown.Substring(0, 4).ToLower() == "der " || shown.Substring(0, 4).ToLower() == "die " || shown.Substring(0, 4).ToLower() == "das ")
                {
                    try
                    {
                        shown = shown.Substring(4, shown.Length - 4);
                    }
                    catch
                    {
                    }
                }
            }
            listView1.Items.Add(new ListViewItem(
                new string[]
                {
                    shown,
                    epi_dt,
                    epi_en,
                    komplete,
                    abgesch,
                    comments,
                    web,
                    id
                }
            , 0));
        }

        /// <summary>
        /// Replaces the selected series. The id in cell 7 is found in current, and its index minus
        /// 7 is the start of the old record: a series at 16 to 23 has its id at 23, so
        /// RemoveRange(16, 8) drops it. The new values are appended at the end of current, and the
        /// row at sel_ind, which has to be the selected row, is overwritten in place.
        /// </summary>
        public void Edit(string name, string epi_dt, string epi_en, string web, string komplete, string abgesch, string comments, string id)
        {
            int s = current.IndexOf(listView1.SelectedItems[0].SubItems[7].Text);
            current.RemoveRange(s - 7, 8);
            current.Add(name);
            current.Add(epi_dt);
            current.Add(epi_en);
            current.Add(web);
            current.Add(komplete);
            current.Add(abgesch);
            current.Add(comments);
            current.Add(id);

            String shown = name;
            if (cb_prefix.Checked && shown.Length > 4)
            {
                if (shown.Substring(0, 4).ToLower() == "the " || shown.Substring(0, 4).ToLower() == "der " || shown.Substring(0, 4).ToLower() == "die " || shown.Substring(0, 4).ToLower() == "das ")
                {
                    try
                    {
                        shown = shown.Substring(4, shown.Length - 4);
                    }
                    catch
                    {
                    }
                }
            }
            listView1.Items[sel_ind].SubItems[0].Text = shown;
            listView1.Items[sel_ind].SubItems[1].Text = epi_dt;
            listView1.Items[sel_ind].SubItems[2].Text = epi_en;
            listView1.Items[sel_ind].SubItems[3].Text = komplete;
            listView1.Items[sel_ind].SubItems[4].Text = abgesch;
            listView1.Items[sel_ind].SubItems[5].Text = comments;
            listView1.Items[sel_ind].SubItems[6].Text = web;
            listView1.Items[sel_ind].SubItems[7].Text = id;

            // Re-tints even rows that are not painted clr with clr_zwei; odd rows are not changed,
            // and the condition kk + 1 < Count leaves the last row as it is.
            if (zweifarb)
            {
                for (int kk = 0; kk + 1 < listView1.Items.Count; kk++)
                {
                    if (kk % 2 == 0)
                    {
                        if (listView1.Items[kk].BackColor != clr)
                        {
                            listView1.Items[kk].BackColor = clr_zwei;
                        }
                        else
                        {
                            if (listView1.Items[kk].BackColor != clr)
                            {
                                listView1.Items[kk].BackColor = Color.White;
                            }
                        }
                    }
                }
            }
        }
        #endregion
         

        #endregion Ereignis-Implementierung
            

        #region Designercode

        /// <summary>Benötigte Methode für die Designerunterstützung - Ändern Sie nicht den Inhalt der Methode mit dem Code-Editor.</summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.listView1 = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btn_coversearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer_main = new System.Windows.Forms.Timer(this.components);
            this.tb_search = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.cb_prefix = new System.Windows.Forms.CheckBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.combo_user = new System.Windows.Forms.ComboBox();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.stat_count = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_update = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip_phalter = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.stat_vers = new System.Windows.Forms.ToolStripStatusLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_del = new System.Windows.Forms.Button();
            this.btn_edit = new System.Windows.Forms.Button();
            this.windows7ProgressBar1 = new wyDay.Controls.Windows7ProgressBar();
            this.toolStrip_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_web = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_del = new System.Windows.Forms.ToolStripMenuItem();
            this.beschreibungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.toolStrip2_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2_scan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStrip_opt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip_txt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_ftp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView1.AllowColumnReorder = true;
            this.listView1.BackgroundImageTiled = true;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.LabelWrap = false;
            this.listView1.Location = new System.Drawing.Point(0, 117);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowGroups = false;
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(623, 535);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 1;
            this.listView1.TileSize = new System.Drawing.Size(200, 20);
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_Edit,
            this.toolStripSeparator3,
            this.toolStrip_web,
            this.toolStripSeparator4,
            this.toolStrip_del,
            this.toolStripSeparator7,
            this.beschreibungToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(147, 110);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(143, 6);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(143, 6);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(143, 6);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "tv.png");
            // 
            // btn_coversearch
            // 
            this.btn_coversearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btn_coversearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_coversearch.Location = new System.Drawing.Point(12, 219);
            this.btn_coversearch.Name = "btn_coversearch";
            this.btn_coversearch.Size = new System.Drawing.Size(145, 23);
            this.btn_coversearch.TabIndex = 48;
            this.btn_coversearch.Text = "Suche Cover";
            this.btn_coversearch.UseVisualStyleBackColor = false;
            this.btn_coversearch.Click += new System.EventHandler(this.btn_coversearch_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(15, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "Liste von:";
            // 
            // tb_search
            // 
            this.tb_search.BackColor = System.Drawing.Color.White;
            this.tb_search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_search.Location = new System.Drawing.Point(30, 118);
            this.tb_search.Name = "tb_search";
            this.tb_search.Size = new System.Drawing.Size(108, 20);
            this.tb_search.TabIndex = 2;
            this.tb_search.TextChanged += new System.EventHandler(this.tb_search_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Location = new System.Drawing.Point(15, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 63;
            this.label2.Text = "Suche:";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip2_Add,
            this.toolStripSeparator5,
            this.toolStrip2_scan});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(133, 54);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(129, 6);
            // 
            // cb_prefix
            // 
            this.cb_prefix.AutoSize = true;
            this.cb_prefix.BackColor = System.Drawing.Color.White;
            this.cb_prefix.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cb_prefix.Location = new System.Drawing.Point(18, 70);
            this.cb_prefix.Name = "cb_prefix";
            this.cb_prefix.Size = new System.Drawing.Size(103, 17);
            this.cb_prefix.TabIndex = 66;
            this.cb_prefix.Text = "Hide Prefix in list";
            this.cb_prefix.UseVisualStyleBackColor = false;
            this.cb_prefix.CheckedChanged += new System.EventHandler(this.cb_prefix_CheckedChanged);
            // 
            // combo_user
            // 
            this.combo_user.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_user.FormattingEnabled = true;
            this.combo_user.Location = new System.Drawing.Point(30, 43);
            this.combo_user.Name = "combo_user";
            this.combo_user.Size = new System.Drawing.Size(108, 21);
            this.combo_user.TabIndex = 74;
            this.combo_user.SelectedIndexChanged += new System.EventHandler(this.combo_user_SelectedIndexChanged);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(10, 17);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.AutoSize = false;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(30, 17);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(50, 17);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_add);
            this.panel1.Controls.Add(this.btn_del);
            this.panel1.Controls.Add(this.btn_edit);
            this.panel1.Location = new System.Drawing.Point(622, 117);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(171, 52);
            this.panel1.TabIndex = 76;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.combo_user);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btn_search);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cb_prefix);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.tb_search);
            this.panel2.Location = new System.Drawing.Point(622, 185);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(171, 150);
            this.panel2.TabIndex = 77;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.btn_coversearch);
            this.panel3.Location = new System.Drawing.Point(622, 351);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(171, 301);
            this.panel3.TabIndex = 78;
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(142, 6);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(142, 6);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(142, 6);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem9.Text = "Statistiken";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackgroundImage = global::zip_test.Properties.Resources.status_background;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel4,
            this.stat_count,
            this.status_update,
            this.toolStrip_phalter,
            this.toolStripSplitButton2,
            this.toolStripStatusLabel7,
            this.stat_vers});
            this.statusStrip1.Location = new System.Drawing.Point(0, 652);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(792, 22);
            this.statusStrip1.TabIndex = 79;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.AutoSize = false;
            this.toolStripStatusLabel4.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(10, 17);
            // 
            // stat_count
            // 
            this.stat_count.AutoSize = false;
            this.stat_count.BackColor = System.Drawing.SystemColors.Control;
            this.stat_count.Name = "stat_count";
            this.stat_count.Size = new System.Drawing.Size(210, 17);
            this.stat_count.Text = "xx Serien in der Datenbank";
            this.stat_count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // status_update
            // 
            this.status_update.AutoSize = false;
            this.status_update.BackColor = System.Drawing.SystemColors.Control;
            this.status_update.Name = "status_update";
            this.status_update.Size = new System.Drawing.Size(250, 17);
            this.status_update.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.status_update.Click += new System.EventHandler(this.status_update_Click);
            // 
            // toolStrip_phalter
            // 
            this.toolStrip_phalter.AutoSize = false;
            this.toolStrip_phalter.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip_phalter.Name = "toolStrip_phalter";
            this.toolStrip_phalter.Size = new System.Drawing.Size(60, 17);
            // 
            // toolStripSplitButton2
            // 
            this.toolStripSplitButton2.AutoSize = false;
            this.toolStripSplitButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator6,
            this.toolStripMenuItem2,
            this.toolStripSeparator8,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.toolStripSplitButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton2.Image")));
            this.toolStripSplitButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton2.Name = "toolStripSplitButton2";
            this.toolStripSplitButton2.Size = new System.Drawing.Size(112, 20);
            this.toolStripSplitButton2.Text = "  Optionen";
            this.toolStripSplitButton2.ButtonClick += new System.EventHandler(this.toolStripSplitButton1_ButtonClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.DarkGreen;
            this.toolStripMenuItem1.Image = global::zip_test.Properties.Resources.exter;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem1.Text = "Einstellungen";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStrip_opt_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(142, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.ForeColor = System.Drawing.Color.DarkRed;
            this.toolStripMenuItem2.Image = global::zip_test.Properties.Resources.export;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem2.Text = "Export to *.txt";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStrip_txt_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(142, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.ForeColor = System.Drawing.Color.DarkBlue;
            this.toolStripMenuItem3.Image = global::zip_test.Properties.Resources.list_up_new;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem3.Text = "Update Liste";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStrip_Update_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.ForeColor = System.Drawing.Color.DarkBlue;
            this.toolStripMenuItem4.Image = global::zip_test.Properties.Resources.globe_new;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem4.Text = "FTP-Upload";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStrip_ftp_Click);
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.AutoSize = false;
            this.toolStripStatusLabel7.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Size = new System.Drawing.Size(50, 17);
            // 
            // stat_vers
            // 
            this.stat_vers.AutoSize = false;
            this.stat_vers.BackColor = System.Drawing.SystemColors.Control;
            this.stat_vers.Name = "stat_vers";
            this.stat_vers.Size = new System.Drawing.Size(80, 17);
            this.stat_vers.Text = "version";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.Image = global::zip_test.Properties.Resources.TVgrey;
            this.pictureBox2.InitialImage = global::zip_test.Properties.Resources.TVgrey;
            this.pictureBox2.Location = new System.Drawing.Point(5, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(160, 210);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 47;
            this.pictureBox2.TabStop = false;
            // 
            // btn_search
            // 
            this.btn_search.Image = global::zip_test.Properties.Resources.close1;
            this.btn_search.Location = new System.Drawing.Point(127, 82);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(30, 30);
            this.btn_search.TabIndex = 80;
            this.toolTip1.SetToolTip(this.btn_search, "Clear Search");
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Visible = false;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::zip_test.Properties.Resources.xP_Logo4_1;
            this.pictureBox1.Location = new System.Drawing.Point(109, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(61, 49);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.Image = global::zip_test.Properties.Resources.m2;
            this.pictureBox3.ImageLocation = "";
            this.pictureBox3.Location = new System.Drawing.Point(54, -3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(680, 120);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 41;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.White;
            this.pictureBox7.Image = global::zip_test.Properties.Resources.m214;
            this.pictureBox7.ImageLocation = "";
            this.pictureBox7.Location = new System.Drawing.Point(0, -3);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(798, 120);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabIndex = 75;
            this.pictureBox7.TabStop = false;
            // 
            // btn_add
            // 
            this.btn_add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btn_add.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_add.Image = global::zip_test.Properties.Resources.doc1;
            this.btn_add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_add.Location = new System.Drawing.Point(3, 7);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(50, 34);
            this.btn_add.TabIndex = 73;
            this.btn_add.Text = "Add";
            this.btn_add.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_add.UseVisualStyleBackColor = false;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_del
            // 
            this.btn_del.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btn_del.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_del.Image = global::zip_test.Properties.Resources.del;
            this.btn_del.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_del.Location = new System.Drawing.Point(116, 7);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new System.Drawing.Size(51, 34);
            this.btn_del.TabIndex = 50;
            this.btn_del.Text = " Delete";
            this.btn_del.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_del.UseVisualStyleBackColor = false;
            this.btn_del.Click += new System.EventHandler(this.btn_del_Click);
            // 
            // btn_edit
            // 
            this.btn_edit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btn_edit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_edit.Image = global::zip_test.Properties.Resources.doc1;
            this.btn_edit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_edit.Location = new System.Drawing.Point(59, 7);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(51, 34);
            this.btn_edit.TabIndex = 43;
            this.btn_edit.Text = " Edit ";
            this.btn_edit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_edit.UseVisualStyleBackColor = false;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // windows7ProgressBar1
            // 
            this.windows7ProgressBar1.ContainerControl = this;
            this.windows7ProgressBar1.Location = new System.Drawing.Point(720, -3);
            this.windows7ProgressBar1.Name = "windows7ProgressBar1";
            this.windows7ProgressBar1.Size = new System.Drawing.Size(100, 23);
            this.windows7ProgressBar1.TabIndex = 72;
            this.windows7ProgressBar1.Visible = false;
            // 
            // toolStrip_Edit
            // 
            this.toolStrip_Edit.Image = global::zip_test.Properties.Resources.list_up_new;
            this.toolStrip_Edit.Name = "toolStrip_Edit";
            this.toolStrip_Edit.Size = new System.Drawing.Size(146, 22);
            this.toolStrip_Edit.Text = "Edit";
            this.toolStrip_Edit.Click += new System.EventHandler(this.toolStrip_Edit_Click);
            // 
            // toolStrip_web
            // 
            this.toolStrip_web.Image = global::zip_test.Properties.Resources.web;
            this.toolStrip_web.Name = "toolStrip_web";
            this.toolStrip_web.Size = new System.Drawing.Size(146, 22);
            this.toolStrip_web.Text = "Visit Website";
            this.toolStrip_web.Click += new System.EventHandler(this.toolStrip_web_Click);
            // 
            // toolStrip_del
            // 
            this.toolStrip_del.Image = global::zip_test.Properties.Resources.del;
            this.toolStrip_del.Name = "toolStrip_del";
            this.toolStrip_del.Size = new System.Drawing.Size(146, 22);
            this.toolStrip_del.Text = "Delete";
            this.toolStrip_del.Click += new System.EventHandler(this.toolStrip_del_Click);
            // 
            // beschreibungToolStripMenuItem
            // 
            this.beschreibungToolStripMenuItem.Image = global::zip_test.Properties.Resources.dat;
            this.beschreibungToolStripMenuItem.Name = "beschreibungToolStripMenuItem";
            this.beschreibungToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.beschreibungToolStripMenuItem.Text = "Beschreibung";
            this.beschreibungToolStripMenuItem.Click += new System.EventHandler(this.beschreibungToolStripMenuItem_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::zip_test.Properties.Resources.hdiggtunes1_white;
            this.pictureBox6.Location = new System.Drawing.Point(599, 316);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(221, 263);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 56;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::zip_test.Properties.Resources.hdiggtunes1_white;
            this.pictureBox5.Location = new System.Drawing.Point(599, 149);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(221, 274);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 55;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::zip_test.Properties.Resources.hdiggtunes1_white;
            this.pictureBox4.Location = new System.Drawing.Point(599, 72);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(212, 274);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 54;
            this.pictureBox4.TabStop = false;
            // 
            // toolStrip2_Add
            // 
            this.toolStrip2_Add.Image = global::zip_test.Properties.Resources.add;
            this.toolStrip2_Add.Name = "toolStrip2_Add";
            this.toolStrip2_Add.Size = new System.Drawing.Size(132, 22);
            this.toolStrip2_Add.Text = "Add";
            // 
            // toolStrip2_scan
            // 
            this.toolStrip2_scan.Image = global::zip_test.Properties.Resources.exter;
            this.toolStrip2_scan.Name = "toolStrip2_scan";
            this.toolStrip2_scan.Size = new System.Drawing.Size(132, 22);
            this.toolStrip2_scan.Text = "Add (Scan)";
            this.toolStrip2_scan.Click += new System.EventHandler(this.toolStrip2_scan_Click);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.AutoSize = false;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_opt,
            this.toolStripSeparator1,
            this.toolStrip_txt,
            this.toolStripSeparator2,
            this.toolStrip_Update,
            this.toolStrip_ftp});
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(112, 20);
            this.toolStripSplitButton1.Text = "  Optionen";
            this.toolStripSplitButton1.ButtonClick += new System.EventHandler(this.toolStripSplitButton1_ButtonClick);
            // 
            // toolStrip_opt
            // 
            this.toolStrip_opt.ForeColor = System.Drawing.Color.DarkGreen;
            this.toolStrip_opt.Image = global::zip_test.Properties.Resources.exter;
            this.toolStrip_opt.Name = "toolStrip_opt";
            this.toolStrip_opt.Size = new System.Drawing.Size(145, 22);
            this.toolStrip_opt.Text = "Einstellungen";
            this.toolStrip_opt.Click += new System.EventHandler(this.toolStrip_opt_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(142, 6);
            // 
            // toolStrip_txt
            // 
            this.toolStrip_txt.ForeColor = System.Drawing.Color.DarkRed;
            this.toolStrip_txt.Image = global::zip_test.Properties.Resources.export;
            this.toolStrip_txt.Name = "toolStrip_txt";
            this.toolStrip_txt.Size = new System.Drawing.Size(145, 22);
            this.toolStrip_txt.Text = "Export to *.txt";
            this.toolStrip_txt.Click += new System.EventHandler(this.toolStrip_txt_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(142, 6);
            // 
            // toolStrip_Update
            // 
            this.toolStrip_Update.ForeColor = System.Drawing.Color.DarkBlue;
            this.toolStrip_Update.Image = global::zip_test.Properties.Resources.list_up_new;
            this.toolStrip_Update.Name = "toolStrip_Update";
            this.toolStrip_Update.Size = new System.Drawing.Size(145, 22);
            this.toolStrip_Update.Text = "Update Liste";
            this.toolStrip_Update.Click += new System.EventHandler(this.toolStrip_Update_Click);
            // 
            // toolStrip_ftp
            // 
            this.toolStrip_ftp.ForeColor = System.Drawing.Color.DarkBlue;
            this.toolStrip_ftp.Image = global::zip_test.Properties.Resources.globe_new;
            this.toolStrip_ftp.Name = "toolStrip_ftp";
            this.toolStrip_ftp.Size = new System.Drawing.Size(145, 22);
            this.toolStrip_ftp.Text = "FTP-Upload";
            this.toolStrip_ftp.Click += new System.EventHandler(this.toolStrip_ftp_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.ForeColor = System.Drawing.Color.DarkGreen;
            this.toolStripMenuItem5.Image = global::zip_test.Properties.Resources.exter;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem5.Text = "Einstellungen";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.ForeColor = System.Drawing.Color.DarkRed;
            this.toolStripMenuItem6.Image = global::zip_test.Properties.Resources.export;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem6.Text = "Export to *.txt";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.ForeColor = System.Drawing.Color.DarkBlue;
            this.toolStripMenuItem7.Image = global::zip_test.Properties.Resources.list_up_new;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem7.Text = "Update Liste";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.ForeColor = System.Drawing.Color.DarkBlue;
            this.toolStripMenuItem8.Image = global::zip_test.Properties.Resources.globe_new;
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem8.Text = "FTP-Upload";
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 674);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.windows7ProgressBar1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(680, 660);
            this.Name = "Form1";
            this.Text = "TV-Serien";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.f_keydown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Accepts a drag only when copying is allowed and it carries exactly one path whose
		/// extension, compared case-insensitively, is .jpg, .png, .bmp, .mkv, .vob or .avi.
		/// filename is filled whenever a single path is present, even when the result is false.
		/// </summary>
		protected Boolean GetFilename(out String filename, DragEventArgs e)
		{
			Boolean ret = false;
			filename = String.Empty;

			if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
			{
				Array data = e.Data.GetData("FileDrop") as Array;
				if (data != null)
				{
					if ((data.Length == 1) && (data.GetValue(0) is String))
					{
						filename = ((string[])data)[0];
						string ext = Path.GetExtension(filename).ToLower();
						if ((ext == ".jpg") || (ext == ".png") || (ext == ".bmp") || (ext == ".mkv") || (ext == ".vob") || (ext == ".avi"))
						{
							ret = true;
						}
					}
				}
			}
			return ret;
		}

        /// <summary>
        /// Runs when a drag enters the form. A file name not seen before starts LoadImage on a
        /// worker thread so decoding can run while the user is still dragging; the same file again
        /// reuses the earlier result.
        /// </summary>
        private void OnDragEnter(object sender, DragEventArgs e)
        {
            String filename;
            // validData is stored before the dd_mov check, so it reflects this drag even when the
            // handler returns early.
            validData = GetFilename(out filename, e);
            if (dd_mov)
            {
                return;
            }
            if (validData)
            {
                // lastFilename must be updated before the thread starts, since LoadImage reads the
                // field rather than a parameter.
                if (lastFilename != filename)
                {
                    lastFilename = filename;
                    getImageThread = new System.Threading.Thread(new System.Threading.ThreadStart(LoadImage));
                    getImageThread.Start();
                }
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Handles a drop: waits for the decoded image, scales it to the configured size, saves it
        /// as the selected series' JPEG cover and shows it.
        /// </summary>
        private void OnDragDrop(object sender, DragEventArgs e)
        {

            // Toggling TopMost with a short pause and Activate brings the window to the front
            // after the drop.
            TopMost = true;
            System.Threading.Thread.Sleep(100);
            Activate();
            TopMost = false;
            int res;
            if (!dd_mov)
            { 
              if (validData)
              {
                  // Waits for the decode thread while pumping messages so the window stays
                  // responsive. nextImage is null when the file could not be decoded, as with the
                  // accepted video extensions, and the drop is then ignored.
                  while (getImageThread.IsAlive)
                  {
                      Application.DoEvents();
                  }
                  if (nextImage == null)
                  {
                      return;
                  }

                  // The old picture is disposed unless it is the decoded image itself or the
                  // shared InitialImage, which later fallbacks still need.
                  if (pictureBox2.Image != null && pictureBox2.Image != nextImage && pictureBox2.Image != pictureBox2.InitialImage)
                  {
                      pictureBox2.Image.Dispose();
                  }
                  dropped = new Bitmap(nextImage);
                  pictureBox2.Image = dropped;
                  // Scale factor in thousandths, based on the longer side: portrait uses res_y,
                  // landscape or square uses res_x. A 600 by 900 drop with res_y 190 gives 190000
                  // / 900 = 211, so ResizeImage makes it 126 by 189; an 800 by 600 drop with res_x
                  // 145 gives 181, which makes it 144 by 108.
                  if (pictureBox2.Image.Height > pictureBox2.Image.Width)
                  {

                      res = res_y * 1000 / dropped.Height;
                  }
                  else
                  {
                      res = res_x * 1000 / dropped.Width;
                  }
                  ResizeImage(dropped, res);
              }

              // Covers live in the active profile's Img folder, which is created here on first
              // use.
              if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img"))
              {
                  Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img");
              }

              pictureBox2.Image.Dispose();

              try
              {
                  // Get an ImageCodecInfo object that represents the JPEG codec.
                  System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo = GetEncoder(System.Drawing.Imaging.ImageFormat.Jpeg);

                  // Create an Encoder object based on the GUID for the Quality parameter category.
                  System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;

                  // Create an EncoderParameters object with a single EncoderParameter.
                  System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);

                  System.Drawing.Imaging.EncoderParameter myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, Convert.ToInt64(compression));
                  myEncoderParameters.Param[0] = myEncoderParameter;
                  // Saves cover as a JPEG with quality compression under the selected series' id
                  // from cell 7, replacing any earlier file. With no selected row, or on any write
                  // error, the catch shows the default picture instead.
                  using (FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\" + listView1.SelectedItems[0].SubItems[7].Text + ".jpg", FileMode.Create)) cover.Save(fs, myImageCodecInfo, myEncoderParameters);

                  pictureBox2.Image = cover;
              }
              catch
              {
                  pictureBox2.Image = pictureBox2.InitialImage;
              }
            }
        }

        /// <summary>
        /// Returns the first installed GDI+ codec from GetImageDecoders whose FormatID equals the
        /// format's Guid, or null when none matches.
        /// </summary>
        private System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// Scales img by permille / 1000 in both directions into a new Bitmap stored in cover,
        /// using high-quality bicubic interpolation. Integer division truncates: 1000 keeps the
        /// size, and 500 turns 601 by 899 into 300 by 449. Callers read the result from cover.
        /// </summary>
        public void ResizeImage(Image img, int permille)
        {
            int originalW = img.Width;
            int originalH = img.Height;
            int resizedW  = originalW * permille / 1000;
            int resizedH  = originalH * permille / 1000;
            cover = new Bitmap(resizedW, resizedH);
            Graphics g = Graphics.FromImage(cover);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(img, 0, 0, resizedW, resizedH);
            g.Dispose();
        }

        /// <summary>
        /// Runs on getImageThread and decodes lastFilename into nextImage. The clone is taken so
        /// the result no longer depends on the stream, which is closed and disposed here.
        /// FileShare.Delete lets other processes delete the file while it is open; any failure,
        /// including files that are not images, leaves nextImage null.
        /// </summary>
        protected void LoadImage()
        {
            try
            {
                using (FileStream stream = new FileStream(lastFilename, FileMode.Open, FileAccess.Read, FileShare.Delete))
                {
                  Image img = Image.FromStream(stream);
                  stream.Close();
                  nextImage = img.Clone() as Image;
                  img.Dispose();
                }
            }
            catch
            {
                nextImage = null;
            }
        }
         
        /// <summary>
        /// Releases the designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion
        #region Neue Methoden

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form before the focused control sees
        /// them. Each test is independent, so one key event is checked against all of them.
        /// </summary>
        void f_keydown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F) // Ctrl+F
            {
                tb_search.Focus();
            }
            
            // Escape during a search refills the list from current in memory, undoing the filter
            // without reading the file again.
            if (searching && e.KeyCode == Keys.Escape)
            {
                listView1.Items.Clear();
                for (int tt = 0; tt < current.Count / 8; tt++)
                {
                    add2(tt * 8);
                }
                sort_start();
                btn_search.Visible = false;
                searching          = false;
                listView1.Focus();
                cb_prefix.Enabled  = true;
                
            }

            // Delete works only while the list has focus, so Delete in the search box still edits
            // text.
            if (e.KeyCode == Keys.Delete && listView1.Focused)
            {
                do_delete();
            }
            if (e.Control && e.KeyCode == Keys.E)
            {
                try
                {
                    sel_ind = listView1.SelectedIndices[0];
                    Form6_Edit f6 = new Form6_Edit(this);
                    f6.ControlBox = false;
                    f6.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                    f6.Text = "Edit";

                    f6.StartPosition = FormStartPosition.Manual;
                    f6.Location = new System.Drawing.Point(Location.X + 10, Location.Y + 10);

                    f6.ShowDialog();
                    // Same steps as btn_edit_Click; any failure, such as having no selected row,
                    // is swallowed.
                    int top = listView1.TopItem.Index;
                    sort_start();
                    listView1.TopItem = listView1.Items[top];
                    if (top != listView1.TopItem.Index)
                    {
                        listView1.TopItem = listView1.Items[top];
                    }
                    listView1.Focus();
                    XML_write();
                }
                catch
                {
                }
            }
            if (e.Control && e.KeyCode == Keys.A)
            {
                act_add();
            }
            if (e.KeyCode == Keys.F3)
            {  
                search();
            }
            
            // Column titles are copied into cols before the options dialog opens.
            if (e.Control && e.KeyCode == Keys.O)
            {
                cols[0] = listView1.Columns[0].Text;
                cols[1] = listView1.Columns[1].Text;
                cols[2] = listView1.Columns[2].Text;
                cols[3] = listView1.Columns[3].Text;
                cols[4] = listView1.Columns[4].Text;
                cols[5] = listView1.Columns[5].Text;
                Form8_opt fo8 = new Form8_opt(this);
                fo8.ControlBox = false;
                fo8.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                fo8.Text            = "Optionen";

                fo8.StartPosition   = FormStartPosition.Manual;
                fo8.Location        = new System.Drawing.Point(Location.X + 10, Location.Y + 10);
                fo8.ShowInTaskbar   = false;
                
                fo8.ShowDialog();
            }
            // Same list update sequence as toolStrip_Update_Click.
            if (e.Control && e.KeyCode == Keys.R)
            {
                before_update = new System.Collections.ArrayList();
                before_update.Clear();
                before_update.AddRange(current);

                ind_old = num_series;

                up_list = true;
                Form4_inet fo4 = new Form4_inet(this);
                fo4.ControlBox = false;
                fo4.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                fo4.Text            = "Update";

                fo4.StartPosition   = FormStartPosition.Manual;
                fo4.Location        = new System.Drawing.Point(Location.X + 10, Location.Y + 10);
                fo4.ShowInTaskbar   = false;

                fo4.ShowDialog();
                listView1.Focus();
                try
                {
                    listView1.Items[0].Selected = true;
                }
                catch
                {
                }
                up_list = false;
                before_update = null;

            }
        }


        /// <summary>
        /// Opens the edit dialog for the selected row; without a selection the SelectedIndices
        /// access throws and the catch ignores the click.
        /// </summary>
        void btn_edit_Click(object sender, EventArgs e)
        {
            try
            {
                sel_ind            = listView1.SelectedIndices[0];
                Form6_Edit f6      = new Form6_Edit(this);
                f6.ControlBox      = false;
                f6.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                f6.Text            = "Edit";
                
                f6.StartPosition   = FormStartPosition.Manual;
                f6.Location        = new System.Drawing.Point(Location.X + 10, Location.Y + 10);
                
                f6.ShowDialog();
                // The top visible row is remembered before sorting and restored afterwards so the
                // view does not jump; the assignment is repeated when the first one did not leave
                // TopItem at that index.
                int top = listView1.TopItem.Index;
                sort_start();
                listView1.TopItem = listView1.Items[top];
                if (top != listView1.TopItem.Index)
                {
                    listView1.TopItem = listView1.Items[top];
                }

                listView1.Focus();
                XML_write();
            }
            catch
            {

            }
        }

        void btn_del_Click(object sender, EventArgs e)
        {
            do_delete();
        }
        /// <summary>
        /// Deletes the selected series after a confirmation whose default answer is No. Its cover
        /// file is removed, its eight entries leave current, the row is removed, the count is
        /// updated and the file saved. The selection then moves to the row now at the same
        /// position, or to the new last row.
        /// </summary>
        private void do_delete()
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            DialogResult result = MessageBox.Show('"' + listView1.SelectedItems[0].SubItems[0].Text + '"' + " Wirklich Löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                int s = 0;

                try
                {
                    File.Delete(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\" + listView1.SelectedItems[0].SubItems[7].Text + ".jpg");
                }
                catch
                {
                }

                // The id's index minus 7 is the start of the series' record in current.
                s = current.IndexOf(listView1.SelectedItems[0].SubItems[7].Text);
                current.RemoveRange(s - 7, 8);
                int pos = listView1.SelectedIndices[0];
                listView1.SelectedItems[0].Remove();
                num_series = current.Count / 8;
                stat_count.Text = num_series.ToString() + " Serien in der Datenbank";
                try
                {
                    XML_write();
                }
                catch
                {
                }
                // When the last row was deleted, pos lies past the end, the first attempt throws,
                // and the previous row is selected instead.
                try
                {
                    listView1.SelectedIndices.Clear();
                    listView1.SelectedIndices.Add(pos);
                    listView1.Items[pos].EnsureVisible();

                }
                catch
                {
                    try
                    {
                        listView1.SelectedIndices.Clear();
                        listView1.SelectedIndices.Add(pos - 1);
                        listView1.Items[pos - 1].EnsureVisible();

                    }
                    catch
                    {
                    }
                }

                if (zweifarb)
                {
                    for (int kk = 0; kk + 1 < listView1.Items.Count; kk++)
                    {
                        if (kk % 2 == 0)
                        {
                            if (listView1.Items[kk].BackColor != clr)
                            {
                                listView1.Items[kk].BackColor = clr_zwei;
                            }
                            else
                            {
                                if (listView1.Items[kk].BackColor != clr)
                                {
                                    listView1.Items[kk].BackColor = Color.White;
                                }
                            }
                        }
                    }
                }
            }
            listView1.Focus();
        }

        /// <summary>
        /// Opens an image search in the browser for the displayed name plus search_img_pat, with
        /// spaces turned into plus signs; the displayed name lacks the prefix when cb_prefix is
        /// checked.
        /// </summary>
        private void btn_coversearch_Click(object sender, EventArgs e)
        {
            try
            {
                String str_end = "http://images.google.de/images?hl=de&q=" + listView1.SelectedItems[0].SubItems[0].Text.Replace(" ", "+") + "+" + search_img_pat.Replace(" ", "+");
                System.Diagnostics.Process.Start(str_end);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces only lower-case ü, ö and ä with ue, oe and ae, so Mörder becomes Moerder while
        /// capitals and ß stay unchanged. The selection handler uses it to find cover files named
        /// after a series.
        /// </summary>
        public string Purge(string text)
        {
            text = text.Replace("ü", "ue");
            text = text.Replace("ö", "oe");
            text = text.Replace("ä", "ae");
            return text;
        } 
        
        

        /// <summary>
        /// Shows the selected series' cover, trying in this order: Img\&lt;id&gt;.jpg; a file named
        /// after the purged displayed name, which is renamed to the id name first; and, once
        /// start-up is over, a downloaded &lt;id&gt;.cry that DecryptFile turns into
        /// Img\&lt;id&gt;.jpg. With covers turned off, no selection or a failed download, a fresh
        /// copy of InitialImage is shown.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            zaehler = 0;
            if (show_img == true && listView1.SelectedIndices.Count >= 1)
            {
                // Every load follows the same pattern: decode from a stream, close it, show a
                // clone and dispose the decoded original, so no stream stays open on the cover
                // file.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\" + listView1.SelectedItems[0].SubItems[7].Text + ".jpg"))
                {
                    FileStream stream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\" + listView1.SelectedItems[0].SubItems[7].Text + ".jpg", FileMode.Open, FileAccess.Read, FileShare.Delete);
                    try
                    {
                        Image img = Image.FromStream(stream);
                        stream.Close();
                        if (pictureBox2.Image != null && pictureBox2.Image != pictureBox2.InitialImage) pictureBox2.Image.Dispose();
                        pictureBox2.Image = img.Clone() as Image;
                        img.Dispose();
                    }
                    finally
                    {
                        if (stream != null) stream.Dispose();
                    }
                }
                else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\" + Purge(listView1.SelectedItems[0].SubItems[0].Text) + ".jpg"))
                {
                    // The file is renamed to the id name, so later selections find it under the
                    // first check.
                    string merk = AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\" + Purge(listView1.SelectedItems[0].SubItems[0].Text) + ".jpg";
                    File.Move(merk, AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\" + listView1.SelectedItems[0].SubItems[7].Text + ".jpg");
                    FileStream stream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\" + listView1.SelectedItems[0].SubItems[7].Text + ".jpg", FileMode.Open, FileAccess.Read, FileShare.Delete);
                    try
                    {
                        Image img = Image.FromStream(stream);
                        stream.Close();
                        pictureBox2.Image = img.Clone() as Image;
                        img.Dispose();
                    }
                    finally
                    {
                        if (stream != null) stream.Dispose();
                    }

                }
                else
                {
                  try
                  {
                      // While start-up is still running no download is attempted, so the picture
                      // stays as it was.
                      if (!f_run)
                      {
                          System.Net.WebClient Client = new System.Net.WebClient();
                          // One particular profile name is served from its own web folder, all
                          // others from a second one. Both write a temporary img.cry next to the
                          // covers and delete it once the JPEG has loaded.
                          if (sel_user == "belmevio")
                          {
                              if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\"))
                              {
                                  Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\");
                              }
                              Client.DownloadFile("http://homepage.example/user1/TV-Serien/Img/" + listView1.SelectedItems[0].SubItems[7].Text + ".cry", AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\img.cry");
                              DecryptFile(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\img.cry", AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\" + listView1.SelectedItems[0].SubItems[7].Text + ".jpg");
                          }
                          else
                          {
                              if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\"))
                              {
                                  Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\");
                              }
                              Client.DownloadFile("http://homepage.example/user2/TV-Serien/Img/" + listView1.SelectedItems[0].SubItems[7].Text + ".cry", AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\img.cry");
                              DecryptFile(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\img.cry", AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\" + listView1.SelectedItems[0].SubItems[7].Text + ".jpg");
                          }
                          try
                          {
                              FileStream stream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\" + listView1.SelectedItems[0].SubItems[7].Text + ".jpg", FileMode.Open, FileAccess.Read, FileShare.Delete);
                              try
                              {
                                  Image img = Image.FromStream(stream);
                                  stream.Close();
                                  pictureBox2.Image = img.Clone() as Image;
                                  img.Dispose();
                              }
                              finally
                              {
                                  if (stream != null) stream.Dispose();
                              }

                              if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\img.cry"))
                              {
                                  File.Delete(AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Img\img.cry");
                              }
                          }
                          catch
                          { 
                          }
                      }
                   }
                   catch
                   {
                      pictureBox2.Image = new Bitmap(pictureBox2.InitialImage);
                   }
                }
            }
            else
            {
                  pictureBox2.Image = new Bitmap(pictureBox2.InitialImage);
            }


        }

		/// <summary>
		/// Lays the controls out at fixed offsets from the window size. For an 800 by 700 window
		/// the list is 615 wide and 523 high, the right-hand panels sit at x 614, panel3 is 289
		/// high and the status placeholder is 42 wide.
		/// </summary>
		private void Form1_SizeChanged(object sender, EventArgs e)
		{
            panel1.Height            = listView1.Height = this.Height - 177;

            pictureBox4.Left         = this.Width - 210;
            pictureBox5.Left         = this.Width - 210;
            pictureBox6.Left         = this.Width - 210;

            pictureBox7.Width        = this.Width;
            pictureBox3.Left      = (this.Width - pictureBox3.Width) / 2;
            listView1.Width          = this.Width - 185;
            toolStrip_phalter.Width  = this.Width - 758;
            panel1.Left = panel2.Left = panel3.Left = this.Width - 186;
            panel3.Height            = this.Height - 411 ;
		}

        /// <summary>
        /// The update dialog opens only after auto_update_check has found a newer version.
        /// </summary>
        private void status_update_Click(object sender, EventArgs e)
        {
            if (up_found)
            {
                Form7_update f7    = new Form7_update(this);
                f7.ControlBox      = false;
                f7.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                f7.Text            = "Software-Update";

                f7.StartPosition   = FormStartPosition.Manual;
                f7.Location        = new System.Drawing.Point(Location.X + 320 , Location.Y + 225);
                f7.ShowInTaskbar   = false;

                f7.ShowDialog();
            }
        }

        /// <summary>
        /// Every keystroke refills the list with the series whose stored full name contains the
        /// text, ignoring case, then sorts it and selects the first hit; index_search is reset so
        /// that F3 starts from the top.
        /// </summary>
        private void tb_search_TextChanged(object sender, EventArgs e)
        {
            index_search = -1;
            searching = true;
            btn_search.Visible = true;
            cb_prefix.Enabled  = false;

            listView1.Items.Clear();
            search2(tb_search.Text);
            sort_start();
            if (listView1.Items.Count >= 1)
            {
                listView1.Items[0].Selected = true;
            }
          
            // An emptied search box ends search mode and enables the prefix checkbox again.
            if (tb_search.Text.Length < 1)
            {
                searching = false;
                btn_search.Visible = false;
                cb_prefix.Enabled  = true;
                if (listView1.Items.Count >= 1)
                {
                    listView1.Items[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// F3 moves the selection to the next displayed row after index_search whose first cell
        /// contains the search text, ignoring case, and turns the box red when no further row
        /// matches. It matches the displayed name, while the search box filter matches the stored
        /// one.
        /// </summary>
        private void search()
        {
            int ii = index_search + 1;
            bool found = false;
            while (ii < listView1.Items.Count)
            {
                string res = listView1.Items[ii].SubItems[0].Text;
                if (res.ToLower().IndexOf(tb_search.Text.ToLower()) != -1)
                {
                    listView1.SelectedIndices.Clear();
                    listView1.SelectedIndices.Add(ii);
                    listView1.Items[ii].EnsureVisible();
                    tb_search.BackColor = Color.White;
                    found = true;
                    index_search = ii;
                    break;
                }
                else
                {
                    ii++;
                    // Once the scan reaches the last row, index_search returns to -1, so the next
                    // F3 starts again from the top.
                    if (ii >= listView1.Items.Count - 1)
                    {
                        index_search = -1;
                    }
                }
            }
            if (!found)
            {
                tb_search.BackColor = Color.Red;
            }
        }

        private void toolStrip_txt_Click(object sender, EventArgs e)
        {
            list_as_txt();
        }

        /// <summary>
        /// Snapshots current into before_update and sets up_list before the update dialog opens
        /// modally; a read() during that time treats ids missing from the snapshot as new. Both are
        /// reset when the dialog closes, so later reads mark nothing.
        /// </summary>
        private void toolStrip_Update_Click(object sender, EventArgs e)
        {
            before_update = new System.Collections.ArrayList();
            before_update.Clear();
            before_update.AddRange(current);
            ind_old = num_series;

            up_list = true;
            Form4_inet f4 = new Form4_inet(this);
            f4.ControlBox = false;
            f4.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            f4.Text = "Update";

            f4.StartPosition = FormStartPosition.Manual;
            f4.Location = new System.Drawing.Point(Location.X + 10, Location.Y + 10);
            f4.ShowInTaskbar = false;
            
            f4.ShowDialog();
            listView1.Focus();
            try
            {
                listView1.Items[0].Selected = true;
            }
            catch
            {
            }
            up_list = false;
            before_update = null;

        }
        
		/// <summary>
		/// Opens the FTP dialog modally with the same placement as the other dialogs.
		/// </summary>
		private void toolStrip_ftp_Click(object sender, EventArgs e)
		{
            Form5_ftp f5       = new Form5_ftp(this);
            f5.ControlBox      = false;
            f5.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            f5.Text            = "FTP";

            f5.StartPosition   = FormStartPosition.Manual;
            f5.Location        = new System.Drawing.Point(Location.X + 10, Location.Y + 10);
            f5.ShowInTaskbar   = false;

            f5.ShowDialog();
            // Hides the taskbar progress display after the FTP dialog closes.
            windows7ProgressBar1.ShowInTaskbar = false;
		}

        /// <summary>
        /// Same steps as btn_edit_Click, but it returns early when nothing is selected and has no
        /// catch around the dialog and the save.
        /// </summary>
        private void toolStrip_Edit_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0)
            {
                return;
            }
            sel_ind            = listView1.SelectedIndices[0];
            Form6_Edit f6      = new Form6_Edit(this);
            f6.ControlBox      = false;
            f6.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            f6.Text            = "Edit";

            f6.StartPosition   = FormStartPosition.Manual;
            f6.Location        = new System.Drawing.Point(Location.X + 10, Location.Y + 10);

            f6.ShowDialog();
            int top = listView1.TopItem.Index;
            sort_start();
            listView1.TopItem = listView1.Items[top];
            if (top != listView1.TopItem.Index)
            {
                listView1.TopItem = listView1.Items[top];
            }

            listView1.Focus();
            XML_write();
        }

        private void toolStrip_web_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(listView1.Items[listView1.Items.IndexOf(listView1.SelectedItems[0])].SubItems[6].Text);
            }
            catch
            {
            }
        }

		private void toolStrip_del_Click(object sender, EventArgs e)
        {
            do_delete();
		}

        /// <summary>
        /// Column titles are copied into cols, where the options dialog that gets this form can
        /// read them.
        /// </summary>
        private void toolStrip_opt_Click(object sender, EventArgs e)
        {
            cols[0]          = listView1.Columns[0].Text;
            cols[1]          = listView1.Columns[1].Text;
            cols[2]          = listView1.Columns[2].Text;
            cols[3]          = listView1.Columns[3].Text;
            cols[4]          = listView1.Columns[4].Text;
            cols[5]          = listView1.Columns[5].Text;
            Form8_opt fo8    = new Form8_opt(this);
            fo8.ControlBox   = false;
            fo8.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            fo8.Text         = "Optionen";

            fo8.StartPosition = FormStartPosition.Manual;
            fo8.Location      = new System.Drawing.Point(Location.X + 10, Location.Y + 10);
            fo8.ShowInTaskbar = false;
            fo8.ShowDialog();
           
        }

		/// <summary>
		/// Asks for a base folder starting in the user's documents folder; on OK the series list is
		/// saved.
		/// </summary>
		private void toolStrip2_scan_Click(object sender, EventArgs e)
		{
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.Description = "Select Base-Dir";
            fd.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DialogResult result = fd.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                try
                {
                    XML_write();
                }
                catch
                {
                }
            }
		}

        /// <summary>
        /// Adds an entry for a picked file after a duplicate check by file size, then recounts,
        /// re-sorts with the view kept in place and saves.
        /// </summary>
        private void act_add()
        { 
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "mkv-Dateien|*.mkv|Alle Dateien|*.*";
            ofd.Title = "Datei Öffnen (Movie)";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                StreamReader strm;

                try
                {
                    
                    // Opening a StreamReader tests that the file can be opened; any failure in
                    // this block shows the message that the file is in use.
                    strm = new StreamReader(ofd.FileName);

                    path_new = ofd.FileName;
                    FileInfo ff = new FileInfo(ofd.FileName);
                    String ff_l = ff.Length.ToString();
                    strm.Close();
                    bool frei = true ;

                    // The file length as decimal text is compared with every string in current: a
                    // file of 734003200 bytes clashes with any field equal to 734003200, and the
                    // user is then asked whether to add it anyway.
                    foreach (string s in current)
                    {
                        if (ff_l == s)
                        {
                            frei = false;
                        }
                    }



                    if (frei)
                    {
                        Form2_Add f2 = new Form2_Add(this);
                        f2.ControlBox = false;
                        f2.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                        f2.Text = "Add";

                        f2.StartPosition =FormStartPosition.Manual;
                        f2.Location = new System.Drawing.Point(Location.X + 10, Location.Y + 10);

                        f2.ShowDialog();
                    }
                    else
                    {
                        DialogResult frag = MessageBox.Show("Ein Film mit identischer Dateigröße existiert bereits!" + Environment.NewLine + "Film bereits vorhanden?" + Environment.NewLine + "Film trotzdem Hinzufügen?", "Hinzugfügen?", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (frag == DialogResult.Yes)
                        {
                            Form2_Add f2 = new Form2_Add(this);
                            f2.ControlBox = false;
                            f2.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                            f2.Text = "Add";

                            f2.StartPosition = FormStartPosition.Manual;
                            f2.Location = new System.Drawing.Point(Location.X + 10, Location.Y + 10);

                            f2.ShowDialog();
                        }
                    }

                    // Runs whether or not a dialog was shown, so the count, order and file match
                    // current afterwards.
                    num_series = current.Count / 8;
                    stat_count.Text = num_series.ToString() + " Serien in der Datenbank";
                    int top = listView1.TopItem.Index;
                    sort_start();
                    listView1.TopItem = listView1.Items[top];
                    if (top != listView1.TopItem.Index)
                    {
                        listView1.TopItem = listView1.Items[top];
                    }

                    listView1.Focus();
                    XML_write();
                }
                catch
                {
                    MessageBox.Show("Die Datei kann nicht geöffent werden, da sie grade verwende wird...");
                }
            }
        }

        /// <summary>
        /// Shows toolStripSplitButton2's menu in screen coordinates at the form's bottom edge, 305
        /// pixels left of its right edge.
        /// </summary>
        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            toolStripSplitButton2.DropDown.Show(new Point(Location.X + this.Width - 305, Location.Y + this.Height));
        }

        /// <summary>
        /// Reloads the profile from disk so names appear with or without their prefix. While
        /// first_run is set, the change made by XML_options_read is ignored because no profile is
        /// loaded yet.
        /// </summary>
        private void cb_prefix_CheckedChanged(object sender, EventArgs e)
        {
            if(!first_run)
            {
                listView1.Items.Clear();
                read();
                listView1.Focus();
            }
        }

        

        private void beschreibungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            // The comments field sits just before the id in current, at the id index minus 1;
            // texts of two characters or fewer count as no description.
            if (current[current.IndexOf(listView1.SelectedItems[0].SubItems[7].Text) - 1].ToString().Length > 2)
            {
                MessageBox.Show(current[current.IndexOf(listView1.SelectedItems[0].SubItems[7].Text) - 1].ToString());
            }
            else
            {
                MessageBox.Show("KEINE BESCHREIBUNG VORHANDEN!!!");
            }
        }

        /// <summary>
        /// Adds the name and byte length, as text, of every .jpg file directly in Root, not in
        /// subfolders, to FileArray_hdd and returns that list. The extension is taken from the last
        /// four characters in lower case, and any error is rethrown.
        /// </summary>
        public List<string> GetFileList_hdd(string Root)
        { 
           System.IO.FileInfo fil;
           try 
           { 
             string[] FilePath = System.IO.Directory.GetFiles(Root);

             for (int i = 0; i < FilePath.Length; i++)
             {
                 if(FilePath[i].ToLower().Substring(FilePath[i].Length - 4, 4) == ".jpg")
                 {
                 fil = new System.IO.FileInfo(FilePath[i]);
                 FileArray_hdd.Add(System.IO.Path.GetFileName(FilePath[i]));
                 FileArray_hdd.Add(fil.Length.ToString());
                 }
             } 
           }
           catch (Exception ex) 
           { 
            throw ex; 
           } 
           return FileArray_hdd; 
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the add dialog, then sorts and recounts; this handler does not save the list.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            Form2_Add f2 = new Form2_Add(this);
            f2.ControlBox = false;
            f2.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            f2.Text = "Neue Serie";

            f2.StartPosition = FormStartPosition.Manual;
            f2.Location = new System.Drawing.Point(Location.X + 10, Location.Y + 10);
            f2.ShowInTaskbar = false;

            f2.ShowDialog();
            sort_start();

            listView1.Refresh();
            num_series = current.Count / 8;
            stat_count.Text = num_series.ToString() + " Serien in der Datenbank";
        }

        /// <summary>
        /// Both indexes point at id slots; offsets -7, -6 and -5 reach the name, German and English
        /// seasons, and changed[i] becomes 1 where the two strings differ and 0 where they match.
        /// </summary>
        public void compare(int index_curre,int index_curre_old)
        {
            for (int i = 0; i <= 2; i++ )
            {
                if (current[index_curre - 7 + i].ToString() != current_old[index_curre_old - 7 + i].ToString())
                {
                    changed[i] = 1;
                }
                else
                {
                    changed[i] = 0;
                }
            }
        }

       

        /// <summary>
        /// Ignores selection events for the profile that is already active.
        /// </summary>
        private void combo_user_SelectedIndexChanged(object sender, EventArgs e)
        { 
            if (sel_user != combo_user.Text)
            {
                user_changed();
            }

        }

        /// <summary>
        /// Loads the profile chosen in combo_user. The first read uses whatever paths are still
        /// set; then a_u, sel_user, both file paths and the web and login values are taken from
        /// users, the list is cleared and read again with last_new emptied. Errors from missing
        /// files are swallowed, and an empty profile ends with a repaint.
        /// </summary>
        public void user_changed()
        { 
            try
            {
                // Fills last_new from the path still set, before the paths below are switched.
                XML_read_last();
            }
            catch
            {  
            }

            try
            {
                read();
                listView1.Items[0].Selected = true;
            }
            catch
            {
            }

            // Has to run before the path assignments, which build the folder name from sel_user.
            a_u      = combo_user.SelectedIndex;
            sel_user = combo_user.Text;

            path_xml     = AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\TV-Serien.xml";
            path_last_new = AppDomain.CurrentDomain.BaseDirectory + @"Data\Users\" + sel_user + @"\Last_new.xml";
            inet         = users[a_u, 1];
            
            login        = users[a_u, 5];

            listView1.Items.Clear();
            try
            {
                last_new.Clear();
                read();
                listView1.Focus();
                listView1.Items[0].Selected = true;
            }
            catch
            {
                this.Update();
            }
        }

        /// <summary>
        /// Clears the search filter by refilling the list from current, like Escape, and selects
        /// the first row.
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            for (int tt = 0; tt < current.Count / 8; tt++)
            {
                add2(tt * 8);
            }
            sort_start();
            btn_search.Visible = false;
            searching          = false;
            listView1.Focus();
            cb_prefix.Enabled  = true;
            if (listView1.Items.Count >= 1)
            {
                listView1.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Matches the stored full name, so the finds The Wire even when the list shows it as Wire.
        /// With no hit the box turns red and the default picture is shown.
        /// </summary>
        private void search2(String text)
        {
            for (int tt = 0; tt < current.Count / 8; tt++)
            {
                string name = current[tt * 8].ToString();    
                if (name.ToLower().IndexOf(text.ToLower()) != -1)
                {
                    add2(tt * 8);
                }
            }
            if (listView1.Items.Count == 0)
            {
                tb_search.BackColor = Color.Red;
                pictureBox2.Image = pictureBox2.InitialImage;
            }
            else
            {
                tb_search.BackColor = Color.White;
            }
        }

        /// <summary>
        /// start must be the index of a series' first entry, a multiple of 8. It uses the same cell
        /// order and prefix rule as read(), without colouring or new-series handling.
        /// </summary>
        private void add2(int start)
        {
               String name = current[start].ToString();
               if (cb_prefix.Checked && name.Length > 4 && (name.Substring(0, 4).ToLower() == "the " || name.Substring(0, 4).ToLower() == "der " || name.Substring(0, 4).ToLower() == "die " || name.Substring(0, 4).ToLower() == "das "))
               {
                   name = name.Substring(4, name.Length - 4);
               }
                    
                    ListViewItem item = new ListViewItem(
                    new string[]
                    {
                        name, 
                        current[start + 1].ToString(), 
                        current[start + 2].ToString(),
                        current[start + 4].ToString(),
                        current[start + 5].ToString(),
                        current[start + 6].ToString(),
                        current[start + 3].ToString(),
                        current[start + 7].ToString()
                    }
                    , 0);

                    listView1.Items.Add(item);
        }

        /// <summary>
        /// Encrypts inputFile byte by byte into outputFile with RijndaelManaged at its defaults,
        /// CBC mode and PKCS7 padding. encrypted becomes true only after a complete run.
        /// </summary>
        public void EncryptFile(String inputFile, String outputFile)
        {
            encrypted = false;

            System.IO.FileStream fsCrypt          = null;
            System.IO.FileStream fsIn             = null;
            System.Security.Cryptography.RijndaelManaged RMCrypto     = null;
            System.Security.Cryptography.CryptoStream cs              = null;


            try
            { 
                String password = @"CHANGEME";
                UnicodeEncoding    UE  = new UnicodeEncoding();
                // The UTF-16 bytes of the password string, two per character, serve as both key
                // and IV, so their length has to be one Rijndael accepts for both.
                byte[]             key = UE.GetBytes(password);

                String cryptFile    =  outputFile;
                fsCrypt             = new FileStream(cryptFile, FileMode.Create);

                RMCrypto            = new RijndaelManaged();
                cs                  = new CryptoStream(fsCrypt, RMCrypto.CreateEncryptor(key, key),CryptoStreamMode.Write);
                fsIn = new FileStream(inputFile, FileMode.Open);	    
                int data;


                while ((data = fsIn.ReadByte()) != -1)
                cs.WriteByte((byte)data);
                fsIn.Dispose();
                // Disposing cs writes the final padded block to fsCrypt; the Close calls that
                // follow act on streams that are already disposed.
                cs.Dispose();
                fsCrypt.Dispose();
                fsIn.Close();
                cs.Close();
                fsCrypt.Close();
                encrypted = true;



            }
            catch
            {
                // On failure the opened streams are released, the partial output is deleted and
                // the error shown; the inner try absorbs errors from streams that were never
                // created.
                try
                {
                   
                    fsIn.Dispose();
                    cs.Dispose();
                    fsCrypt.Dispose();
                    fsIn.Close();
                    cs.Close();
                    fsCrypt.Close();
                    File.Delete(outputFile);
                }
                catch
                {
                }
                MessageBox.Show("Encryption failed!  " + Path.GetFileName(outputFile), "Error");
             
            }

        } 

        /// <summary>
        /// Reverses EncryptFile with the same key and IV, reading through a decrypting CryptoStream
        /// and writing the plain bytes to outputFile. The cover loader uses it to turn a downloaded
        /// .cry file into a JPEG.
        /// </summary>
        public void DecryptFile(String inputFile, String outputFile)
        {
           
            System.IO.FileStream fsCrypt          = null;
            System.IO.FileStream fsIn             = null;
            System.Security.Cryptography.RijndaelManaged RMCrypto     = null;
            System.Security.Cryptography.CryptoStream cs              = null;
            try
            { 
            String password     = @"CHANGEME";
            UnicodeEncoding UE  = new UnicodeEncoding();
            byte[] key          = UE.GetBytes(password);
            
            fsCrypt             = new FileStream(inputFile,  FileMode.Open);
	        
            RMCrypto            = new RijndaelManaged();
            // CreateDecryptor must get the same key and IV arrays as EncryptFile used, otherwise
            // the padding check fails or the output is garbage.
            cs                  = new CryptoStream(fsCrypt, RMCrypto.CreateDecryptor(key, key),CryptoStreamMode.Read);
            fsIn                = new FileStream(outputFile, FileMode.Create);	
	    
		    int data;
		    while((data = cs.ReadByte()) != -1)
		    fsIn.WriteByte((byte)data);
            fsIn.Dispose();
            cs.Dispose();
            fsCrypt.Dispose();
		    fsIn.Close();
		    cs.Close();
		    fsCrypt.Close();
            }
            catch
            {
                // On failure the partly written output is deleted before the remaining streams are
                // released.
                fsIn.Dispose();
                File.Delete(outputFile);
                cs.Dispose();
                fsCrypt.Dispose();
                fsIn.Close();
                cs.Close();
                fsCrypt.Close();
            }
        }
        
        #endregion Neue Methoden


        #region XML read/write/edit

		
        /// <summary>
        /// Writes current to path_xml, replacing the file: a TV_Serien root, one List element whose
        /// Count is num_series, and one child per series named Nr.1, Nr.2 and so on with the eight
        /// fields as attributes. The folder is created if needed, and an empty current leaves the
        /// List without children.
        /// </summary>
        public void XML_write()
        {
            if (!Directory.Exists(Path.GetDirectoryName(path_xml)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path_xml));
            }
            int jj = 0;
            int kk = 1;
            System.Xml.XmlDocument doc     = new System.Xml.XmlDocument();
            System.Xml.XmlNode root        = doc.CreateElement("TV_Serien");
            doc.AppendChild(root);
            System.Xml.XmlNode nodenr;
            System.Xml.XmlAttribute attnr;
            System.Xml.XmlNode node;
            System.Xml.XmlAttribute att;
            // The loop runs only if current holds at least one record.
            Boolean loop = current.Count > 0;
            node           = doc.CreateElement("List");
            root.AppendChild(node);
            att            = doc.CreateAttribute("Count");
            att.InnerText  = Convert.ToString(num_series);
            node.Attributes.Append(att);

            while (loop == true)
            { 
                nodenr           = doc.CreateElement("Nr." + kk.ToString());
                node.AppendChild(nodenr);
                attnr          = doc.CreateAttribute("Serien_Name");
                attnr.InnerText = current[jj].ToString();
                nodenr.Attributes.Append(attnr);
                attnr          = doc.CreateAttribute("Episoden_Dt");
                attnr.InnerText = current[jj + 1].ToString();
                nodenr.Attributes.Append(attnr);
                attnr          = doc.CreateAttribute("Episoden_Eng");
                attnr.InnerText = current[jj + 2].ToString();
                nodenr.Attributes.Append(attnr);
                attnr          = doc.CreateAttribute("Internet_Adresse");
                attnr.InnerText = current[jj + 3].ToString();
                nodenr.Attributes.Append(attnr);
                attnr          = doc.CreateAttribute("Komplett");
                attnr.InnerText = current[jj + 4].ToString();
                nodenr.Attributes.Append(attnr);
                attnr          = doc.CreateAttribute("Abgeschlossen");
                attnr.InnerText = current[jj + 5].ToString();
                nodenr.Attributes.Append(attnr);
                attnr          = doc.CreateAttribute("Comments");
                attnr.InnerText = current[jj + 6].ToString();
                nodenr.Attributes.Append(attnr);
                attnr          = doc.CreateAttribute("ID");
                attnr.InnerText = current[jj + 7].ToString();
                nodenr.Attributes.Append(attnr);
                // jj advances by 8 only while another record follows: with 16 entries the loop
                // writes the records at 0 and 8 and then stops.
                if (current.Count > jj + 8) 
                { 
                  jj = jj + 8; 
                }
                else 
                { 
                    loop = false; 
                }
                kk++;

            }
            doc.Save(path_xml);
        }

        /// <summary>
        /// Rebuilds current from path_xml. The first two elements, root and List, are skipped by t
        /// &gt; 1, and every later element adds exactly eight entries, so num_series = Count / 8. A
        /// missing file throws to the caller.
        /// </summary>
        public void XML_read()
        {
            num_series = 0;
            current.Clear();

            System.Xml.XmlTextReader reader = null;

            reader = new System.Xml.XmlTextReader(path_xml);

            reader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;

            int t = 0;
            while (reader.Read())
            {
                System.Xml.XmlNodeType nType = reader.NodeType;
                if (nType == System.Xml.XmlNodeType.Element)
                {
                    if (t > 1)
                    {
                        reader.MoveToAttribute("Serien_Name");
                        current.Add(reader.Value);
                        reader.MoveToAttribute("Episoden_Dt");
                        current.Add(reader.Value);
                        reader.MoveToAttribute("Episoden_Eng");
                        current.Add(reader.Value);
                        reader.MoveToAttribute("Internet_Adresse");
                        current.Add(reader.Value);
                        reader.MoveToAttribute("Komplett");
                        current.Add(reader.Value);
                        reader.MoveToAttribute("Abgeschlossen");
                        current.Add(reader.Value);
                        // Elements with fewer than seven attributes get an empty comment.
                        if (reader.AttributeCount >= 7)
                        {
                            reader.MoveToAttribute("Comments");
                            current.Add(reader.Value);
                        }
                        else
                        {
                            current.Add("");
                        }
                        // An element without exactly eight attributes gets a fresh GUID id, which
                        // changes on every read until XML_write stores it.
                        if (reader.AttributeCount == 8)
                        {
                            reader.MoveToAttribute("ID");
                            current.Add(reader.Value);
                        }
                        else
                        {
                            current.Add(Guid.NewGuid().ToString());
                        }
                    }
                    t++;
                }
            }
            reader.Close();
            num_series = current.Count / 8;
        }

        /// <summary>
        /// Same parsing as XML_read but into current_old and without touching num_series; read()
        /// uses the result through compare when c_update is set.
        /// </summary>
        public void XML_read_compare()
        {

            current_old.Clear();

            System.Xml.XmlTextReader reader = null;

            reader = new System.Xml.XmlTextReader(path_xml);

            reader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;

            int t = 0;
            while (reader.Read())
            {
                System.Xml.XmlNodeType nType = reader.NodeType;
                if (nType == System.Xml.XmlNodeType.Element)
                {
                    if (t > 1)
                    {
                        reader.MoveToAttribute("Serien_Name");
                        current_old.Add(reader.Value);
                        reader.MoveToAttribute("Episoden_Dt");
                        current_old.Add(reader.Value);
                        reader.MoveToAttribute("Episoden_Eng");
                        current_old.Add(reader.Value);
                        reader.MoveToAttribute("Internet_Adresse");
                        current_old.Add(reader.Value);
                        reader.MoveToAttribute("Komplett");
                        current_old.Add(reader.Value);
                        reader.MoveToAttribute("Abgeschlossen");
                        current_old.Add(reader.Value);
                        if (reader.AttributeCount >= 7)
                        {
                            reader.MoveToAttribute("Comments");
                            current_old.Add(reader.Value);
                        }
                        else
                        {
                            current_old.Add("");
                        }
                        if (reader.AttributeCount == 8)
                        {
                            reader.MoveToAttribute("ID");
                            current_old.Add(reader.Value);
                        }
                        else
                        {
                            current_old.Add(Guid.NewGuid().ToString());
                        }
                    }
                    t++;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Writes the arr_size pairs as File and Size attributes on elements named Nr. under
        /// TV_Serien/List, whose Count holds num_series.
        /// </summary>
        public void XML_size_write(string path)
        {
            int jj = 0;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlNode root = doc.CreateElement("TV_Serien");
            doc.AppendChild(root);
            System.Xml.XmlNode node = doc.CreateElement("List");
            root.AppendChild(node);
            System.Xml.XmlNode nodenr;
            System.Xml.XmlAttribute att;
            att = doc.CreateAttribute("Count");
            att.InnerText = Convert.ToString(num_series);
            node.Attributes.Append(att);

            // The loop length comes from FileArray_hdd while the values come from arr_size, so
            // both lists have to hold the same number of entries.
            while (jj < FileArray_hdd.Count)
            {
                nodenr = doc.CreateElement("Nr.");
                node.AppendChild(nodenr);
                att = doc.CreateAttribute("File");
                att.InnerText = arr_size[jj].ToString();
                nodenr.Attributes.Append(att);
                att = doc.CreateAttribute("Size");
                att.InnerText = arr_size[1+jj].ToString();
                nodenr.Attributes.Append(att);
                jj = jj + 2;
            }
            doc.Save(path);
        }

        /// <summary>
        /// Fills arr_size with File and Size pairs from every element after the root and its first
        /// child.
        /// </summary>
        public void XML_size_read(string path)
        {
            arr_size.Clear();
            System.Xml.XmlTextReader reader = null;

            reader = new System.Xml.XmlTextReader(path);

            reader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;

            int t = 0;
            while (reader.Read())
            {
                System.Xml.XmlNodeType nType = reader.NodeType;
                if (nType == System.Xml.XmlNodeType.Element)
                {
                    if (t > 1)
                    {
                        reader.MoveToAttribute("File");
                        arr_size.Add(reader.Value);
                        reader.MoveToAttribute("Size");
                        arr_size.Add(reader.Value);
                    }
                    t++;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Fills last_new with the id attribute of every element after the root and the LastNew
        /// element.
        /// </summary>
        public void XML_read_last()
        {
            last_new.Clear();

            System.Xml.XmlTextReader reader = null;

            reader = new System.Xml.XmlTextReader(path_last_new);
            reader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;

            int t = 0;
            // Without the file last_new stays empty; the reader is closed either way.
            if(System.IO.File.Exists(path_last_new))
            {
            while (reader.Read())
            {
                System.Xml.XmlNodeType nType = reader.NodeType;
                 
                if (nType == System.Xml.XmlNodeType.Element)
                {
                    if (t > 1)
                    {
                        reader.MoveToAttribute("id");
                        last_new.Add(reader.Value);
                    }
                    t++;
                }
            }
            }
            reader.Close();
        }

        /// <summary>
        /// Writes last_new to path_last_new, oldest first: a Count attribute plus one Nr.k element
        /// per id with k starting at 1.
        /// </summary>
        public void XML_write_last()
        {
            if (!Directory.Exists(Path.GetDirectoryName(path_last_new)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path_last_new));
            }
            int kk = 1;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlNode root = doc.CreateElement("TV_Serien");
            doc.AppendChild(root);
            System.Xml.XmlNode node;
            System.Xml.XmlNode nodenr;
            System.Xml.XmlAttribute att;
            node = doc.CreateElement("LastNew");
            root.AppendChild(node);
            att = doc.CreateAttribute("Count");
            att.InnerText = last_new.Count.ToString();
            node.Attributes.Append(att);

            if (last_new.Count >= 1)
            {

                while (kk <= last_new.Count)
                {
                    nodenr = doc.CreateElement("Nr." + kk.ToString());
                    node.AppendChild(nodenr);
                    att = doc.CreateAttribute("id");
                    att.InnerText = last_new[kk - 1].ToString();
                    nodenr.Attributes.Append(att);
                    kk++;

                }
            }
            doc.Save(path_last_new);
        }
        
        /// <summary>
        /// Saves all settings to Options.xml in the program folder. Most settings are one-attribute
        /// elements that XML_options_read tells apart by attribute name; the column and window
        /// elements carry three or more attributes and are recognised by element name instead.
        /// </summary>
        public void XML_options_write()
        {
            System.Xml.XmlDocument doc    = new System.Xml.XmlDocument();
            System.Xml.XmlNode root       = doc.CreateElement("HD_Movies_Options");
            doc.AppendChild(root);
            System.Xml.XmlNode node;
            System.Xml.XmlAttribute att;
            System.Xml.XmlNode nodenr;
            node              = doc.CreateElement("Columns");
            root.AppendChild(node);
            nodenr            = doc.CreateElement("Save_col");
            node.AppendChild(nodenr);
            att               = doc.CreateAttribute("Column_POSITION");
            att.InnerText     = save_pos.ToString();
            nodenr.Attributes.Append(att);
            // One Column_n element per column, n from 0, with its title, width and display
            // position; Save_col is written before these because the reader needs save_pos when it
            // meets them.
            for (int o = 1; o <= listView1.Columns.Count; o++)
            {
                nodenr        = doc.CreateElement("Column_" + (o - 1).ToString());
                node.AppendChild(nodenr);

                att           = doc.CreateAttribute("Title");
                att.InnerText = listView1.Columns[o - 1].Text;
                nodenr.Attributes.Append(att);

                att           = doc.CreateAttribute("Width");
                att.InnerText = listView1.Columns[o - 1].Width.ToString();
                nodenr.Attributes.Append(att);

                att           = doc.CreateAttribute("Position");
                att.InnerText = listView1.Columns[o -1].DisplayIndex.ToString();
                nodenr.Attributes.Append(att);
            }
            
            node              = doc.CreateElement("Search");
            root.AppendChild(node);
            nodenr            = doc.CreateElement("Search");
            node.AppendChild(nodenr);
            att               = doc.CreateAttribute("Host");
            att.InnerText     = search_host;
            nodenr.Attributes.Append(att);

            nodenr            = doc.CreateElement("Search");
            node.AppendChild(nodenr);
            att               = doc.CreateAttribute("Parameters_Google");
            att.InnerText     = _search[0];
            nodenr.Attributes.Append(att);

            nodenr            = doc.CreateElement("Search");
            node.AppendChild(nodenr);
            att               = doc.CreateAttribute("Parameters_IMDB_EN");
            att.InnerText     = _search[1];
            nodenr.Attributes.Append(att);

            nodenr            = doc.CreateElement("Search");
            node.AppendChild(nodenr);
            att               = doc.CreateAttribute("Parameters_IMDB_DE");
            att.InnerText     = _search[2];
            nodenr.Attributes.Append(att);

            nodenr            = doc.CreateElement("Search");
            node.AppendChild(nodenr);
            att               = doc.CreateAttribute("Parameters_Images");
            att.InnerText     = search_img_pat;
            nodenr.Attributes.Append(att);

            node             = doc.CreateElement("Sonst");
            root.AppendChild(node);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);
            att              = doc.CreateAttribute("Default_User");
            att.InnerText    = def_user;
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);
            att              = doc.CreateAttribute("Show_Prefix");
            att.InnerText    = cb_prefix.Checked.ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);
            att              = doc.CreateAttribute("Backup_Listupdate");
            att.InnerText    = create_backup.ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);
            att              = doc.CreateAttribute("Show_Cover");
            att.InnerText    = show_img.ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);
            att              = doc.CreateAttribute("Update_on_Exit");
            att.InnerText    = up_on_exit.ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);
            att              = doc.CreateAttribute("Show_Rating");
            att.InnerText    = rating.ToString();
            nodenr.Attributes.Append(att);

            // Position, size and state are always written; the save flag decides on reading
            // whether they are applied.
            nodenr           = doc.CreateElement("Save_Position");
            node.AppendChild(nodenr);
            att              = doc.CreateAttribute("save");
            att.InnerText    = window.ToString();
            nodenr.Attributes.Append(att);
            
            att              = doc.CreateAttribute("pos_x");
            att.InnerText    = this.Location.X.ToString();
            nodenr.Attributes.Append(att);

            att              = doc.CreateAttribute("pos_y");
            att.InnerText    = this.Location.Y.ToString();
            nodenr.Attributes.Append(att);

            att              = doc.CreateAttribute("size_x");
            att.InnerText    = this.Width.ToString();
            nodenr.Attributes.Append(att);

            att              = doc.CreateAttribute("size_y");
            att.InnerText    = this.Height.ToString();
            nodenr.Attributes.Append(att);

            att              = doc.CreateAttribute("state");
            att.InnerText    = this.WindowState.ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);

            att              = doc.CreateAttribute("Mediainfo_Path");
            att.InnerText    = MediaInfo;
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);

            att              = doc.CreateAttribute("Img_Res_X");
            att.InnerText    = res_x.ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);

            att              = doc.CreateAttribute("Img_Res_Y");
            att.InnerText    = res_y.ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);

            att              = doc.CreateAttribute("Img_Compression");
            att.InnerText    = compression.ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);

            att              = doc.CreateAttribute("Mark_New_Movies");
            att.InnerText    = mark_new.ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);

            att              = doc.CreateAttribute("Color_New_Movie");
            att.InnerText    = clr.ToArgb().ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);

            att              = doc.CreateAttribute("Use2Colors");
            att.InnerText    = zweifarb.ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);

            att              = doc.CreateAttribute("Color_Use2Colors");
            att.InnerText    = clr_zwei.ToArgb().ToString();
            nodenr.Attributes.Append(att);

            
            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);

            att              = doc.CreateAttribute("Show_Tooltip");
            att.InnerText    = show_tool.ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);

            att              = doc.CreateAttribute("Theme");
            att.InnerText    = theme.ToString();
            nodenr.Attributes.Append(att);

            nodenr           = doc.CreateElement("Sonst");
            node.AppendChild(nodenr);

            att              = doc.CreateAttribute("Num_LastNew");
            att.InnerText    = num_lastnew.ToString();
            nodenr.Attributes.Append(att);

            // The file is replaced on every save; an error here reaches FormClosing, which does
            // not catch it.
            doc.Save(AppDomain.CurrentDomain.BaseDirectory + @"Options.xml");
        }

        /// <summary>
        /// Reads Options.xml node by node. Elements with three or more attributes are handled by
        /// element name, Save_Position and Column_n, and all others by the name of their first
        /// attribute, matching what XML_options_write produces. A missing file or a bad number
        /// throws to Form1_Load, which falls back to default columns.
        /// </summary>
        public void XML_options_read()
        {
            int l = 0;
            int t = 0;
            int o = 0;
            System.Xml.XmlTextReader textReader = new System.Xml.XmlTextReader(AppDomain.CurrentDomain.BaseDirectory + @"Options.xml");
            while (textReader.Read())
            {
                String Name = "";
                String xy_val = "";
                Name = textReader.Name;
                System.Xml.XmlNodeType nType = textReader.NodeType;

                switch (nType)
                {
                    case System.Xml.XmlNodeType.Element:
                        if (textReader.HasAttributes)
                        {
                            if (textReader.AttributeCount >= 3)
                            {
                                if (textReader.Name == "Save_Position")
                                {
                                    for (int i = 0; i < textReader.AttributeCount; i++)
                                    {
                                        textReader.MoveToAttribute(i);
                                        Name = textReader.Name;

                                        if (Name == "save")
                                        {
                                            if(textReader.Value.ToLower() == "true")
                                            { 
                                              window   = true;
                                            }
                                            else
                                            { 
                                              window   = false;
                                            }
                                        }

                                        // Location is reassigned on every attribute once save is
                                        // true, so it ends at the saved pos_x and pos_y when both
                                        // exceed -100; a lower value leaves what an earlier pass
                                        // set.
                                        if (window)
                                        {
                                            if (Name == "pos_x")
                                            {
                                                l   = Convert.ToInt32(textReader.Value);
                                            }
                                            if (Name == "pos_y")
                                            {
                                                t   = Convert.ToInt32(textReader.Value);
                                            }
                                            if (l > -100 && t > -100)
                                            {
                                                Location = new System.Drawing.Point(l, t);
                                            }
                                            if (Name == "size_x")
                                            {
                                                this.Width   = Convert.ToInt32(textReader.Value);
                                            }
                                            if (Name == "size_y")
                                            {
                                                this.Height   = Convert.ToInt32(textReader.Value);
                                            }
                                            // Before maximizing, a normal size of 1000 by 750 at
                                            // 20, 20 is set, so restoring the window from
                                            // maximized gives that size.
                                            if (Name == "state" && textReader.Value == "Maximized")
                                            {
                                                this.Height       = 750;
                                                this.Width        = 1000;
                                                Location          = new System.Drawing.Point(20, 20);
                                                this.WindowState = FormWindowState.Maximized;
                                            }
                                        }
                                    }
                                }

                                // Columns are added only when save_pos is already true. o counts
                                // every Column_ element either way, so disp_index[o] follows the
                                // column order in the file.
                                if (textReader.Name.Length >= 7 && textReader.Name.Substring(0,7) == "Column_")
                                {
                                    String[] col_values = new string[10];
                                    for (int i = 0; i < textReader.AttributeCount; i++)
                                    {
                                        textReader.MoveToAttribute(i);
                                        col_values[i] = textReader.Value;
                                    }
                                    if (save_pos)
                                    {
                                    listView1.Columns.Add(new ColHeader(col_values[0], Convert.ToInt32(col_values[1]), HorizontalAlignment.Left, true));
                                    disp_index[o]     = Convert.ToInt32(col_values[2]);
                                    }
                                    o++;
                                }

                                Name = textReader.Name;
                            }
                            else
                            {
                                // For one-attribute elements the reader is moved onto that
                                // attribute, so Name now holds the attribute's name rather than
                                // the element's.
                                textReader.MoveToAttribute(0);
                                xy_val = textReader.Value;
                                Name = textReader.Name;
                                if (Name == "Column_POSITION")
                                {
                                    if (xy_val.ToLower() == "true")
                                    {
                                        save_pos   = true;
                                    }
                                    else
                                    {
                                        save_pos   = false;
                                    }
                                }
                                if (Name == "Default_User")
                                {
                                    def_user   = xy_val;
                                }
                                if(Name == "Host")
                                {
                                    search_host = xy_val;
                                }
                                if (Name == "Parameters_Google")
                                {
                                    _search[0] = xy_val;
                                }
                                if (Name == "Parameters_IMDB_EN")
                                {
                                    _search[1] = xy_val;
                                }
                                if (Name == "Parameters_IMDB_DE")
                                {
                                    _search[2] = xy_val;
                                }
                                if (Name == "Parameters_Images")
                                {
                                    search_img_pat = xy_val;
                                }
                                if (Name == "Show_Prefix")
                                {
                                    if (xy_val.ToLower() == "true")
                                    {
                                        cb_prefix.Checked = true;
                                    }
                                    else
                                    {
                                        cb_prefix.Checked = false;
                                    }
                                }

                                if (Name == "Backup_Listupdate")
                                {
                                    if (xy_val.ToLower() == "true")
                                    {
                                        create_backup = true;
                                    }
                                    else
                                    {
                                        create_backup = false;
                                    }
                                }


                                if (Name == "Show_Cover")
                                {
                                    if (xy_val.ToLower() == "true")
                                    {
                                        show_img = true;
                                    }
                                    else
                                    {
                                        show_img = false;
                                    }
                                }


                                if (Name == "Update_on_Exit")
                                {
                                    if (xy_val.ToLower() == "true")
                                    {
                                        up_on_exit = true;
                                    }
                                    else
                                    {
                                        up_on_exit = false;
                                    }
                                }


                                if (Name == "Show_Rating")
                                {
                                    if (xy_val.ToLower() == "true")
                                    {
                                        rating = true;
                                    }
                                    else
                                    {
                                        rating = false;
                                    }
                                }
                                if (Name == "Mediainfo_Path")
                                {
                                    MediaInfo = xy_val;
                                }
                                        
                                if (Name == "Img_Res_X")
                                {
                                    res_x = Convert.ToInt32(xy_val);
                                }
                                        
                                if (Name == "Img_Res_Y")
                                {
                                    res_y = Convert.ToInt32(xy_val);
                                }
                                        
                                if (Name == "Img_Compression")
                                {
                                    compression = Convert.ToInt32(xy_val);
                                }

                                if (Name == "Mark_New_Movies")
                                {
                                    if (xy_val.ToLower() == "true")
                                    {
                                        mark_new = true;
                                    }
                                    else
                                    {
                                        mark_new = false;
                                    }
                                }
                                        
                                // Colours are stored as ARGB integers and turned back into colours
                                // with Color.FromArgb.
                                if (Name == "Color_New_Movie")
                                {
                                    clr = Color.FromArgb(Convert.ToInt32(xy_val));
                                }
                                        
                                if (Name == "Use2Colors")
                                {
                                    if (xy_val.ToLower() == "true")
                                    {
                                        zweifarb = true;
                                    }
                                    else
                                    {
                                        zweifarb = false;
                                    }
                                }
                                        
                                if (Name == "Color_Use2Colors")
                                {
                                    clr_zwei = Color.FromArgb(Convert.ToInt32(xy_val));
                                }
                                        
                                if (Name == "Show_Tooltip")
                                {
                                    if (xy_val.ToLower() == "true")
                                    {
                                        show_tool = true;
                                    }
                                    else
                                    {
                                        show_tool = false;
                                    }
                                }

                                // A Num_LastNew value that is not a number falls back to 20
                                // instead of aborting the read.
                                if (Name == "Num_LastNew")
                                {
                                    try
                                    {
                                        num_lastnew = Convert.ToInt32(xy_val);
                                    }
                                    catch
                                    {
                                        num_lastnew = 20;
                                    }
                                }

                                if (Name == "Theme")
                                {
                                }
                            }
                        }
                        break;

                }
            
            }
            textReader.Close();
        }

        /// <summary>
        /// Exports the series to a chosen text file, one line per series, sorted alphabetically,
        /// with aligned German and English season columns, and then opens the export dialog.
        /// </summary>
        public void list_as_txt()
        {
            int num = 0;
            int len = 0;
            String merk = "";
            String zeile = "";
            // len becomes the longest stored name and is used to align the German column.
            for (; num < current.Count / 8; num++)
            {
                merk = current[num * 8].ToString();
                if (merk.Length > len)
                {
                    len = merk.Length;
                }
            }
            ArrayList t = new ArrayList();
            num                          = 0;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Text-Dateien|*.txt";
            saveFileDialog1.Title = "Liste Speichern";
            saveFileDialog1.ShowDialog();
            path_save = saveFileDialog1.FileName;
            // An empty file name means the dialog was cancelled, and nothing is written.
            if (saveFileDialog1.FileName != "")
            {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(path_save);
                String[] merge = new String[current.Count / 8];
                for (; num < current.Count / 8; num++)
                {
                    merge[num] = current[num * 8].ToString();
                    if (current[num * 8 + 1].ToString().Length > 0)
                    {
                        // Spaces are added until the padding is longer than len minus the name
                        // length, then a tab follows: with len 10, Lost gets 7 spaces, so every
                        // name plus padding is len + 1 characters.
                        for (; zeile.Length <= len - current[num * 8].ToString().Length; zeile += " ") ;
                        zeile += "\t";
                        merge[num] = merge[num] + zeile + "Dt. Staffel(n): " + current[num * 8 + 1].ToString();
                        zeile = "";
                    }

                }

                num = 0;
                zeile = "";
                len = 0;
                for (; num < current.Count / 8; num++)
                {
                    if (merge[num].Length > len)
                    {
                        len = merge[num].Length;
                    }

                }
                num = 0;
                for (; num < current.Count / 8; num++)
                {
                    if (current[num * 8 + 2].ToString().Length > 0)
                    {

                        // The English column is aligned on the longest line built so far: with a
                        // longest line of 30, a 25-character line gets 6 spaces plus three more.
                        for (; zeile.Length <= len - merge[num].Length; zeile += " ") ;
                        zeile += "   ";
                        merge[num] = merge[num] + zeile + "Eng. Staffel(n): " + current[num * 8 + 2].ToString();
                        zeile = "";
                    }
                    t.Add(merge[num]);
                }
                // Lines are sorted as whole strings, so the name at the start decides the order.
                t.Sort();
                foreach (String s in t)
                {
                    sw.WriteLine(s);
                }
                sw.Close();
            }
            {
                
                // The braces around this block form a plain block, not an else, so the export
                // dialog opens whether or not a file was written.
                Form3_export f3    = new Form3_export(this);
                f3.ControlBox      = false;
                f3.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                f3.Text            = "Exportieren";

                f3.StartPosition   = FormStartPosition.Manual;
                f3.Location        = new System.Drawing.Point(Location.X + 10, Location.Y + 10);

                f3.ShowDialog();
            }
        }

        /// <summary>
        /// Fills users from Profile.xml, one row per element after the root, reading each attribute
        /// by name.
        /// </summary>
        public void XML_read_profile()
        {
            System.Xml.XmlTextReader reader = null;

            reader = new System.Xml.XmlTextReader(AppDomain.CurrentDomain.BaseDirectory + @"Data\users\Profile.xml");

            reader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;

            int u  = 0;
            int t2 = 0;
            while (reader.Read())
            {
                System.Xml.XmlNodeType nType = reader.NodeType;
                if (nType == System.Xml.XmlNodeType.Element)
                {
                    // Every element after the root becomes a profile; more than ten overrun users
                    // and throw.
                    if (t2 > 0)
                    {
                        reader.MoveToAttribute("Name");
                        users[u, 0] = reader.Value;
                        reader.MoveToAttribute("web");
                        users[u, 1] = reader.Value;
                        reader.MoveToAttribute("img");
                        users[u, 2] = reader.Value;
                        reader.MoveToAttribute("default");
                        users[u, 3] = reader.Value;
                        // The last profile marked Ja becomes def_user, overriding the value from
                        // Options.xml.
                        if (users[u, 3] == "Ja") def_user = users[u, 0];
                        reader.MoveToAttribute("ftp");
                        users[u, 4] = reader.Value;
                        reader.MoveToAttribute("login");
                        users[u, 5]  = reader.Value;
                        u++;
                    }
                    t2++;
                }
            }
            // num_users ends as the index of the last row, so a file without profiles gives -1.
            num_users = u - 1;
            reader.Close();
        }

        /// <summary>
        /// Writes rows 0 to num_users back to Profile.xml, numbering the elements Nr.1 onward from
        /// the row index.
        /// </summary>
        public void XML_write_profile()
        {
            int jj = 0;
            System.Xml.XmlDocument doc     = new System.Xml.XmlDocument();
            System.Xml.XmlNode root        = doc.CreateElement("Profile");
            doc.AppendChild(root);

            while (jj <= num_users)
            {
                // Rows whose name is %%%% are left out of the file, so their element numbers are
                // skipped.
                if (users[jj, 0] != "%%%%")
                {
                    System.Xml.XmlNode nodenr = doc.CreateElement("Nr."+(jj + 1).ToString());
                    root.AppendChild(nodenr);
                    System.Xml.XmlAttribute attnr = doc.CreateAttribute("Name");
                    attnr.InnerText = users[jj, 0];
                    nodenr.Attributes.Append(attnr);
                    attnr = doc.CreateAttribute("web");
                    attnr.InnerText = users[jj, 1];
                    nodenr.Attributes.Append(attnr);
                    attnr = doc.CreateAttribute("img");
                    attnr.InnerText = users[jj, 2];
                    nodenr.Attributes.Append(attnr);
                    attnr = doc.CreateAttribute("default");
                    attnr.InnerText = users[jj, 3];
                    nodenr.Attributes.Append(attnr);
                    attnr = doc.CreateAttribute("ftp");
                    attnr.InnerText = users[jj, 4];
                    nodenr.Attributes.Append(attnr);
                    attnr = doc.CreateAttribute("login");
                    attnr.InnerText = users[jj, 5];
                    nodenr.Attributes.Append(attnr);
                }

                jj++;
            }
            doc.Save(AppDomain.CurrentDomain.BaseDirectory + @"Data\users\Profile.xml");
        }

		#endregion XML read/write/edit

        #region Delegates

        public delegate void AssignImageDlgt();

        #endregion Delegates
	}
}
