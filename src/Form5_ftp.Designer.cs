using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace zip_test
{
	public partial class Form5_ftp : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox ftp1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox login;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox pw1;
		private System.Windows.Forms.Button upload;
		private System.Windows.Forms.Label status;
		private System.Windows.Forms.Button close;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.ftp1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.login = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.pw1 = new System.Windows.Forms.TextBox();
			this.upload = new System.Windows.Forms.Button();
			this.status = new System.Windows.Forms.Label();
			this.close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "FTP-Root:";
			// 
			// ftp1
			// 
			this.ftp1.Location = new System.Drawing.Point(15, 31);
			this.ftp1.Name = "ftp1";
			this.ftp1.ReadOnly = true;
			this.ftp1.Size = new System.Drawing.Size(391, 20);
			this.ftp1.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "login:";
			// 
			// login
			// 
			this.login.Location = new System.Drawing.Point(15, 79);
			this.login.Name = "login";
			this.login.ReadOnly = true;
			this.login.Size = new System.Drawing.Size(150, 20);
			this.login.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(185, 63);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Passwort:";
			// 
			// pw1
			// 
			this.pw1.Location = new System.Drawing.Point(188, 79);
			this.pw1.Name = "pw1";
			this.pw1.PasswordChar = '*';
			this.pw1.Size = new System.Drawing.Size(150, 20);
			this.pw1.TabIndex = 5;
			// 
			// upload
			// 
			this.upload.Location = new System.Drawing.Point(15, 150);
			this.upload.Name = "upload";
			this.upload.Size = new System.Drawing.Size(94, 41);
			this.upload.TabIndex = 6;
			this.upload.Text = "Upload";
			this.upload.UseVisualStyleBackColor = true;
			this.upload.Click += new System.EventHandler(this.upload_Click);
			// 
			// status
			// 
			this.status.ForeColor = System.Drawing.Color.DarkRed;
			this.status.Location = new System.Drawing.Point(12, 110);
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(394, 32);
			this.status.TabIndex = 7;
			// 
			// close
			// 
			this.close.Location = new System.Drawing.Point(312, 150);
			this.close.Name = "close";
			this.close.Size = new System.Drawing.Size(94, 41);
			this.close.TabIndex = 8;
			this.close.Text = "close";
			this.close.UseVisualStyleBackColor = true;
			this.close.Click += new System.EventHandler(this.close_Click);
			// 
			// $this
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(420, 203);
			this.ControlBox = false;
			this.Controls.Add(this.close);
			this.Controls.Add(this.status);
			this.Controls.Add(this.upload);
			this.Controls.Add(this.pw1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.login);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ftp1);
			this.Controls.Add(this.label1);
			this.Name = "Form5_ftp";
			this.ShowInTaskbar = false;
			this.Text = "Form5_ftp";
			this.Load += new System.EventHandler(this.Form5_ftp_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
