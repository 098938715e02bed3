using System;
using System.Drawing;
using System.Windows.Forms;
namespace zip_test
{
	public partial class Form4_inet : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tb_inet;
		private System.Windows.Forms.Button btn_update;
		private System.Windows.Forms.Label label_status;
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
			this.tb_inet = new System.Windows.Forms.TextBox();
			this.btn_update = new System.Windows.Forms.Button();
			this.label_status = new System.Windows.Forms.Label();
			this.close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Adresse zur XML:";
			// 
			// tb_inet
			// 
			this.tb_inet.Location = new System.Drawing.Point(15, 28);
			this.tb_inet.Name = "tb_inet";
			this.tb_inet.ReadOnly = true;
			this.tb_inet.Size = new System.Drawing.Size(391, 20);
			this.tb_inet.TabIndex = 1;
			// 
			// btn_update
			// 
			this.btn_update.Location = new System.Drawing.Point(15, 62);
			this.btn_update.Name = "btn_update";
			this.btn_update.Size = new System.Drawing.Size(120, 34);
			this.btn_update.TabIndex = 2;
			this.btn_update.Text = "Liste aktualisieren";
			this.btn_update.UseVisualStyleBackColor = true;
			this.btn_update.Click += new System.EventHandler(this.btn_update_Click);
			// 
			// label_status
			// 
			this.label_status.Location = new System.Drawing.Point(12, 106);
			this.label_status.Name = "label_status";
			this.label_status.Size = new System.Drawing.Size(394, 30);
			this.label_status.TabIndex = 3;
			// 
			// close
			// 
			this.close.Location = new System.Drawing.Point(312, 145);
			this.close.Name = "close";
			this.close.Size = new System.Drawing.Size(94, 34);
			this.close.TabIndex = 4;
			this.close.Text = "Schließen";
			this.close.UseVisualStyleBackColor = true;
			this.close.Click += new System.EventHandler(this.close_Click);
			// 
			// $this
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(418, 191);
			this.ControlBox = false;
			this.Controls.Add(this.close);
			this.Controls.Add(this.label_status);
			this.Controls.Add(this.btn_update);
			this.Controls.Add(this.tb_inet);
			this.Controls.Add(this.label1);
			this.Name = "Form4_inet";
			this.ShowInTaskbar = false;
			this.Text = "Update";
			this.Load += new System.EventHandler(this.Form4_inet_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
