using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
namespace zip_test
{
	public partial class Form9_profile : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox name1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox web1;
		private System.Windows.Forms.CheckBox cb1;
		private System.Windows.Forms.TextBox img1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ListBox listBox_profile;
		private System.Windows.Forms.Button neu;
		private System.Windows.Forms.Button del;
		private System.Windows.Forms.Button close;
		private System.Windows.Forms.Button add;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox ftp1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox login;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button edit_save;
		private System.Windows.Forms.Button edit;
		private System.Windows.Forms.Label label4;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form9_profile));
			this.label1 = new System.Windows.Forms.Label();
			this.name1 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.web1 = new System.Windows.Forms.TextBox();
			this.cb1 = new System.Windows.Forms.CheckBox();
			this.img1 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.listBox_profile = new System.Windows.Forms.ListBox();
			this.neu = new System.Windows.Forms.Button();
			this.del = new System.Windows.Forms.Button();
			this.close = new System.Windows.Forms.Button();
			this.add = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.ftp1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.login = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.edit_save = new System.Windows.Forms.Button();
			this.edit = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(156, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Profil-Name:";
			// 
			// name1
			// 
			this.name1.Location = new System.Drawing.Point(159, 64);
			this.name1.Name = "name1";
			this.name1.ReadOnly = true;
			this.name1.Size = new System.Drawing.Size(200, 20);
			this.name1.TabIndex = 1;
			this.name1.TextChanged += new System.EventHandler(this.name1_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(156, 206);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(250, 13);
			this.label5.TabIndex = 5;
			this.label5.Text = "Adresse zur XML:   (http://.../Serien/TV-Serien.xml)";
			// 
			// web1
			// 
			this.web1.Location = new System.Drawing.Point(159, 222);
			this.web1.Name = "web1";
			this.web1.ReadOnly = true;
			this.web1.Size = new System.Drawing.Size(391, 20);
			this.web1.TabIndex = 6;
			this.web1.TextChanged += new System.EventHandler(this.web1_TextChanged);
			// 
			// cb1
			// 
			this.cb1.AutoSize = true;
			this.cb1.Location = new System.Drawing.Point(375, 67);
			this.cb1.Name = "cb1";
			this.cb1.Size = new System.Drawing.Size(94, 17);
			this.cb1.TabIndex = 7;
			this.cb1.Text = "Default-User ?";
			this.cb1.UseVisualStyleBackColor = true;
			this.cb1.CheckedChanged += new System.EventHandler(this.cb1_CheckedChanged);
			// 
			// img1
			// 
			this.img1.Location = new System.Drawing.Point(156, 261);
			this.img1.Name = "img1";
			this.img1.ReadOnly = true;
			this.img1.Size = new System.Drawing.Size(394, 20);
			this.img1.TabIndex = 9;
			this.img1.TextChanged += new System.EventHandler(this.img1_TextChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(156, 245);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(212, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "Adresse der Bilder:   (http://.../Serien/Img/)";
			// 
			// listBox_profile
			// 
			this.listBox_profile.FormattingEnabled = true;
			this.listBox_profile.Location = new System.Drawing.Point(12, 12);
			this.listBox_profile.Name = "listBox_profile";
			this.listBox_profile.Size = new System.Drawing.Size(118, 238);
			this.listBox_profile.TabIndex = 10;
			this.listBox_profile.SelectedIndexChanged += new System.EventHandler(this.listBox_profile_SelectedIndexChanged);
			// 
			// neu
			// 
			this.neu.Location = new System.Drawing.Point(156, 13);
			this.neu.Name = "neu";
			this.neu.Size = new System.Drawing.Size(75, 23);
			this.neu.TabIndex = 11;
			this.neu.Text = "Neues Profil";
			this.neu.UseVisualStyleBackColor = true;
			this.neu.Click += new System.EventHandler(this.neu_Click);
			// 
			// del
			// 
			this.del.Location = new System.Drawing.Point(237, 13);
			this.del.Name = "del";
			this.del.Size = new System.Drawing.Size(85, 23);
			this.del.TabIndex = 12;
			this.del.Text = "Profil löschen";
			this.del.UseVisualStyleBackColor = true;
			this.del.Click += new System.EventHandler(this.del_Click);
			// 
			// close
			// 
			this.close.Location = new System.Drawing.Point(465, 312);
			this.close.Name = "close";
			this.close.Size = new System.Drawing.Size(94, 41);
			this.close.TabIndex = 13;
			this.close.Text = "close";
			this.close.UseVisualStyleBackColor = true;
			this.close.Click += new System.EventHandler(this.close_Click);
			// 
			// add
			// 
			this.add.Enabled = false;
			this.add.Location = new System.Drawing.Point(156, 312);
			this.add.Name = "add";
			this.add.Size = new System.Drawing.Size(96, 34);
			this.add.TabIndex = 14;
			this.add.Text = "Profil Hinzufügen";
			this.add.UseVisualStyleBackColor = true;
			this.add.Click += new System.EventHandler(this.add_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
			this.pictureBox1.Location = new System.Drawing.Point(481, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(68, 67);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 30;
			this.pictureBox1.TabStop = false;
			// 
			// ftp1
			// 
			this.ftp1.Location = new System.Drawing.Point(159, 114);
			this.ftp1.Name = "ftp1";
			this.ftp1.ReadOnly = true;
			this.ftp1.Size = new System.Drawing.Size(391, 20);
			this.ftp1.TabIndex = 32;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(156, 98);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 13);
			this.label2.TabIndex = 31;
			this.label2.Text = "FTP-Root:";
			// 
			// login
			// 
			this.login.Location = new System.Drawing.Point(159, 164);
			this.login.Name = "login";
			this.login.ReadOnly = true;
			this.login.Size = new System.Drawing.Size(120, 20);
			this.login.TabIndex = 34;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(156, 148);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(114, 13);
			this.label3.TabIndex = 33;
			this.label3.Text = "login: (falls gewünscht)";
			// 
			// edit_save
			// 
			this.edit_save.Enabled = false;
			this.edit_save.Location = new System.Drawing.Point(263, 312);
			this.edit_save.Name = "edit_save";
			this.edit_save.Size = new System.Drawing.Size(96, 34);
			this.edit_save.TabIndex = 35;
			this.edit_save.Text = "Änderungen Speichern";
			this.edit_save.UseVisualStyleBackColor = true;
			this.edit_save.Click += new System.EventHandler(this.edit_save_Click);
			// 
			// edit
			// 
			this.edit.Location = new System.Drawing.Point(328, 13);
			this.edit.Name = "edit";
			this.edit.Size = new System.Drawing.Size(85, 23);
			this.edit.TabIndex = 36;
			this.edit.Text = "Profil beareiten";
			this.edit.UseVisualStyleBackColor = true;
			this.edit.Click += new System.EventHandler(this.edit_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.DarkRed;
			this.label4.Location = new System.Drawing.Point(224, 284);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(296, 13);
			this.label4.TabIndex = 37;
			this.label4.Text = "[\"Img\"-Ordner muss im selben verzeichnins wie die xml liegen]";
			// 
			// $this
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(561, 358);
			this.ControlBox = false;
			this.Controls.Add(this.label4);
			this.Controls.Add(this.edit);
			this.Controls.Add(this.edit_save);
			this.Controls.Add(this.login);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.ftp1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.add);
			this.Controls.Add(this.close);
			this.Controls.Add(this.del);
			this.Controls.Add(this.neu);
			this.Controls.Add(this.listBox_profile);
			this.Controls.Add(this.img1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.cb1);
			this.Controls.Add(this.web1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.name1);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form10_profile";
			this.ShowInTaskbar = false;
			this.Text = "Form12_profile";
			this.Load += new System.EventHandler(this.Form9_profile_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form9_profile_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
