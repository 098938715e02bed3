using System;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace zip_test {
// #####################     Profile-Dialog     #####################
    public partial class Form9_profile : System.Windows.Forms.Form {


        private string [,] name = new string[4,10];
        private Form1 Form1;
        private int new_profile;
       
    
        
        public Form9_profile(Form1 f) {
            InitializeComponent();
            Form1 = f;
        }
        
        
// ######################### LOAD  PROFILE #########################        
        private void Form9_profile_Load(object sender, EventArgs e) {
            // Form1.users is read as a table whose rows are profiles: column 0 is the name, 1 the
            // XML address, 2 the image folder, 3 the "Ja"/"Nein" default flag, 4 the FTP root and
            // 5 the login. num_users is the highest row index in use, not the row count, so the
            // loop runs while i <= num_users.
            for (int i = 0; i <= Form1.num_users; i++) {
                listBox_profile.Items.Add(Form1.users[i, 0]);
            }
            
            // This raises SelectedIndexChanged, which fills the fields from the first profile. An
            // empty list gets no selection.
            if (listBox_profile.Items.Count > 0) listBox_profile.SelectedIndex = 0;
        }
        
      
// ######################### CLOSE  PROFILE #########################
        void Form9_profile_FormClosing(object sender, FormClosingEventArgs e) {
            
            // Exactly one row must carry "Ja", otherwise closing is cancelled.
            if (Form1.num_users >= 0) {
                int num = 0;
                    for (int i = 0; i <= Form1.num_users; i++) {
                        if (Form1.users[i, 0] != "%%%%") {
                            if (Form1.users[i, 3] == "Ja") {
                                num ++;
                            }
                        }
                    }
                
                    if (num != 1) {
                        MessageBox.Show("Es darf/muss nur ein 'Default-User' ausgewählt sein");
                        e.Cancel = true;
                    }
            
            } else {
            
                // With an empty table (num_users is -1) the default check is not made and the user
                // is only asked to confirm.
                DialogResult result = MessageBox.Show("Keine Profile vorhanden, trotzen schließen ?", "???", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    
                    if (result == DialogResult.Yes)     { }
                    else                                { e.Cancel = true; }
                    
            }
            
            // The profiles are written out only when the close goes ahead.
            if (!e.Cancel) Form1.XML_write_profile();
        }
  


// ######################### LOAD  PROFILE #########################

        private void listBox_profile_SelectedIndexChanged(object sender, EventArgs e) {
            for (int i = 0; i <= 9; i++) {
                // Rows are matched by name rather than by list position, and the search stops at
                // the first hit. Two profiles with the same name therefore always show the first
                // one.
                if (Convert.ToString(listBox_profile.SelectedItem) == Form1.users[i,0]) {
                    name1.Text = Form1.users[i, 0];
                    web1.Text  = Form1.users[i, 1];
                    img1.Text  = Form1.users[i, 2];
                    ftp1.Text  = Form1.users[i, 4];
                    login.Text = Form1.users[i, 5];
                    
                    if (Form1.users[i,3] == "Ja")   {
                        cb1.Checked = true;
                    } else {
                        cb1.Checked = false;
                    }
                    break;
                }
            }
        }
        
  
// ######################### CLOSE  PROFILE #########################

        private void close_Click(object sender, EventArgs e) {
            this.Close();
        }

        
// #####################     Profile  NEU     #####################
        
        private void neu_Click(object sender, EventArgs e) {
            name1.ReadOnly = false;
            web1.ReadOnly  = false;
            img1.ReadOnly  = false;
            ftp1.ReadOnly  = false;
            login.ReadOnly = false;
        
            name1.Text = "";
            web1.Text  = "";
            img1.Text  = "";
            ftp1.Text  = "";
            login.Text = "";
            
            // new_profile is 1 while a new profile is entered. The TextChanged handlers enable Add only
            // while it is set, and cb1_CheckedChanged leaves the rows alone.
            new_profile = 1;
            cb1.Checked = false;
        }
        
        private void del_Click(object sender, EventArgs e) {
            int d = listBox_profile.SelectedIndex;
            if (d < 0) {
                return;
            }
            // If Form1 shows this profile, it first shows another one (or none, if it is the last).
            if (Form1.combo_user.SelectedIndex == d) {
                if (Form1.combo_user.Items.Count > 1) Form1.combo_user.SelectedIndex = (d == 0) ? 1 : 0; else Form1.sel_user = "";
            }
            // The later rows move up one, so list positions, combo_user positions and row numbers
            // stay equal.
            for (int i = d; i < Form1.num_users; i++) {
                for (int j = 0; j <= 5; j++) Form1.users[i, j] = Form1.users[i + 1, j];
            }
            Form1.num_users = Form1.num_users - 1;
            Form1.combo_user.Items.RemoveAt(d);
            // Mono raises SelectedIndexChanged with the removed name when an earlier item goes; Form1
            // then reads its profile again.
            if (Form1.combo_user.SelectedIndex >= 0 && Form1.sel_user != Form1.combo_user.Text) Form1.user_changed();
            listBox_profile.Items.RemoveAt(d);
            if (listBox_profile.Items.Count > 0) listBox_profile.SelectedIndex = 0;
        }


        private void cb1_CheckedChanged(object sender, EventArgs e) {
            if (Form1.num_users >= 0 && new_profile != 1) {
                if (cb1.Checked) {
                    // This also runs when SelectedIndexChanged or neu_Click set cb1 from code. The
                    // editor keeps a profile selected while the table holds any.
                    Form1.users[listBox_profile.SelectedIndex, 3] = "Ja";
                } else {
                    Form1.users[listBox_profile.SelectedIndex, 3] = "Nein";
                }
            }
        }
        
        private void add_Click(object sender, EventArgs e) {
            // The new row is placed at the current item count, which is num_users + 1.
            int i = listBox_profile.Items.Count;
            
                name1.ReadOnly = true;
                web1.ReadOnly  = true;
                img1.ReadOnly  = true;
                ftp1.ReadOnly  = true;
                login.ReadOnly = true;
        
                Form1.users[i,0] = name1.Text;
                Form1.users[i,1] = web1.Text;
                Form1.users[i,2] = img1.Text;
                Form1.users[i,4] = ftp1.Text;
                Form1.users[i,5] = login.Text;
                
                
                    if (cb1.Checked) {
                        Form1.users[i,3] = "Ja";
                    } else {
                        Form1.users[i,3] = "Nein";
                    }
                
            listBox_profile.Items.Add(Form1.users[i,0]);
            Form1.combo_user.Items.Add(Form1.users[i,0]);
            Form1.num_users = Form1.num_users + 1;
            
            new_profile = 0;
            add.Enabled = false;
            listBox_profile.SelectedIndex = i;
        }
        
        
        
        private void name1_TextChanged(object sender, EventArgs e) {
            // Name, XML address and image folder each need at least 2 characters. The FTP root and
            // login are optional.
            if (name1.Text.Length > 1 && web1.Text.Length > 1 && img1.Text.Length > 1 && new_profile == 1) {
                add.Enabled = true;
            } else {
                add.Enabled = false;
            }
        }
        
        private void web1_TextChanged(object sender, EventArgs e) {
            if (name1.Text.Length > 1 && web1.Text.Length > 1 && img1.Text.Length > 1 && new_profile == 1) {
                add.Enabled = true;
            } else {
                add.Enabled = false;
            }
        }
        
        private void img1_TextChanged(object sender, EventArgs e) {
            if (name1.Text.Length > 1 && web1.Text.Length > 1 && img1.Text.Length > 1 && new_profile == 1) {
                add.Enabled = true;
            } else {
                add.Enabled = false;
            }
        }
        

        
        

// #####################     Profile  EDIT     #####################
        private void edit_Click(object sender, EventArgs e) {
            edit_save.Enabled = true;
            
            name1.ReadOnly = false;
            web1.ReadOnly  = false;
            ftp1.ReadOnly  = false;
            img1.ReadOnly  = false;
            login.ReadOnly = false;
        }


         private void edit_save_Click(object sender, EventArgs e) {
    if (listBox_profile.SelectedItem != null) {
        string Profile_Old_Name = listBox_profile.SelectedItem.ToString();
        int    Index            = listBox_profile.SelectedIndex;

        name1.ReadOnly             = true;
        // The list index is the row number.
        Form1.users[Index, 0]      = name1.Text;
        Form1.users[Index, 1]      = web1.Text;
        Form1.users[Index, 2]      = img1.Text;
        Form1.users[Index, 4]      = ftp1.Text;
        Form1.users[Index, 5]      = login.Text;

        Form1.users[Index, 3] = cb1.Checked ? "Ja" : "Nein";

        listBox_profile.Items.RemoveAt(listBox_profile.SelectedIndex);
        // The item is re-inserted at the same position so the list keeps its order.
        listBox_profile.Items.Insert(Index, Form1.users[Index, 0]);
        listBox_profile.SelectedIndex = Index;

        new_profile = 0;

        // Any failure here is ignored, including Form1.dropped being null or already disposed.
        try {Form1.dropped.Dispose(); } catch { }

        // Rename user directory if name changed
        string baseDir = Thread.GetDomain().BaseDirectory;
        // The old name comes from the list item captured before the overwrite. It is needed to
        // find the profile's existing data folder.
        string oldDir = baseDir + "Data\\Users\\" + Profile_Old_Name + "\\";
        string newDir = baseDir + "Data\\Users\\" + Form1.users[Index, 0] + "\\";

        // The folder is only moved when the name actually changed. If newDir already exists or the
        // name is no valid folder name, the move fails and the user is told so.
        if (Directory.Exists(oldDir) && Profile_Old_Name != Form1.users[Index, 0]) {
            try { Directory.Move(oldDir, newDir); } catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        // Update combo box
        // combo_user holds the profiles at the same positions as the list box. Replacing the item
        // keeps it selected; Form1 then reads the renamed profile from its new folder.
        Form1.combo_user.Items[Index] = Form1.users[Index, 0];
        Form1.combo_user.SelectedIndex = Index;
        if (Form1.sel_user != Form1.combo_user.Text) Form1.user_changed();

        // Lock fields again
        name1.ReadOnly = true;
        web1.ReadOnly = true;
        img1.ReadOnly = true;
        ftp1.ReadOnly = true;
        login.ReadOnly = true;
        edit_save.Enabled = false;
    } else {
        MessageBox.Show("auswählen");
    }
}
        
    }
}
