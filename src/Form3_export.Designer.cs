using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace zip_test
{
	public partial class Form3_export : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbl_info;
		private System.Windows.Forms.Button btn_close;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			this.lbl_info = new System.Windows.Forms.Label();
			this.btn_close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_info
			// 
			this.lbl_info.Location = new System.Drawing.Point(12, 12);
			this.lbl_info.Name = "lbl_info";
			this.lbl_info.Size = new System.Drawing.Size(366, 52);
			this.lbl_info.TabIndex = 0;
			this.lbl_info.Text = "Die Liste wurde gespeichert unter:";
			// 
			// btn_close
			// 
			this.btn_close.Location = new System.Drawing.Point(303, 72);
			this.btn_close.Name = "btn_close";
			this.btn_close.Size = new System.Drawing.Size(75, 23);
			this.btn_close.TabIndex = 1;
			this.btn_close.Text = "Schließen";
			this.btn_close.UseVisualStyleBackColor = true;
			this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
			// 
			// $this
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(390, 107);
			this.Controls.Add(this.btn_close);
			this.Controls.Add(this.lbl_info);
			this.Name = "Form3_export";
			this.ShowInTaskbar = false;
			this.Text = "Exportieren";
			this.ResumeLayout(false);
		}
	}
}
