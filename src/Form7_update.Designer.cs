using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace zip_test
{
	public partial class Form7_update : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_vers;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label label_info;
		private System.Windows.Forms.Button download;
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
			this.label_vers = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.label_info = new System.Windows.Forms.Label();
			this.download = new System.Windows.Forms.Button();
			this.close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Eine neue Version ist verfügbar:";
			// 
			// label_vers
			// 
			this.label_vers.AutoSize = true;
			this.label_vers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_vers.Location = new System.Drawing.Point(190, 15);
			this.label_vers.Name = "label_vers";
			this.label_vers.Size = new System.Drawing.Size(45, 13);
			this.label_vers.TabIndex = 1;
			this.label_vers.Text = "v.0.0.0";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(15, 45);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(354, 23);
			this.progressBar1.TabIndex = 2;
			// 
			// label_info
			// 
			this.label_info.Location = new System.Drawing.Point(12, 76);
			this.label_info.Name = "label_info";
			this.label_info.Size = new System.Drawing.Size(357, 32);
			this.label_info.TabIndex = 3;
			// 
			// download
			// 
			this.download.Location = new System.Drawing.Point(15, 114);
			this.download.Name = "download";
			this.download.Size = new System.Drawing.Size(130, 34);
			this.download.TabIndex = 4;
			this.download.Text = "Update herunterladen";
			this.download.UseVisualStyleBackColor = true;
			this.download.Click += new System.EventHandler(this.download_Click);
			// 
			// close
			// 
			this.close.Location = new System.Drawing.Point(275, 114);
			this.close.Name = "close";
			this.close.Size = new System.Drawing.Size(94, 34);
			this.close.TabIndex = 5;
			this.close.Text = "Schließen";
			this.close.UseVisualStyleBackColor = true;
			this.close.Click += new System.EventHandler(this.close_Click);
			// 
			// $this
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 160);
			this.Controls.Add(this.close);
			this.Controls.Add(this.download);
			this.Controls.Add(this.label_info);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.label_vers);
			this.Controls.Add(this.label1);
			this.Name = "Form7_update";
			this.ShowInTaskbar = false;
			this.Text = "Form7_update";
			this.Load += new System.EventHandler(this.Form7_update_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
