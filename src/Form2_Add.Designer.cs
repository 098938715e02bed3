using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace zip_test
{
	public partial class Form2_Add : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		protected System.Windows.Forms.TextBox tb_name;
		private System.Windows.Forms.Label label2;
		protected System.Windows.Forms.TextBox tb_dt;
		private System.Windows.Forms.Label label3;
		protected System.Windows.Forms.TextBox tb_en;
		private System.Windows.Forms.Label label4;
		protected System.Windows.Forms.TextBox tb_web;
		protected System.Windows.Forms.CheckBox cb_komplett;
		protected System.Windows.Forms.CheckBox cb_abgesch;
		private System.Windows.Forms.Label label5;
		protected System.Windows.Forms.TextBox tb_comments;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
		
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
			this.tb_name = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tb_dt = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tb_en = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tb_web = new System.Windows.Forms.TextBox();
			this.cb_komplett = new System.Windows.Forms.CheckBox();
			this.cb_abgesch = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tb_comments = new System.Windows.Forms.TextBox();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Serien-Name:";
			// 
			// tb_name
			// 
			this.tb_name.Location = new System.Drawing.Point(15, 25);
			this.tb_name.Name = "tb_name";
			this.tb_name.Size = new System.Drawing.Size(360, 20);
			this.tb_name.TabIndex = 1;
			this.tb_name.TextChanged += new System.EventHandler(this.tb_name_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Staffeln (dt.):";
			// 
			// tb_dt
			// 
			this.tb_dt.Location = new System.Drawing.Point(15, 72);
			this.tb_dt.Name = "tb_dt";
			this.tb_dt.Size = new System.Drawing.Size(170, 20);
			this.tb_dt.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(202, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Staffeln (en.):";
			// 
			// tb_en
			// 
			this.tb_en.Location = new System.Drawing.Point(205, 72);
			this.tb_en.Name = "tb_en";
			this.tb_en.Size = new System.Drawing.Size(170, 20);
			this.tb_en.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 103);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(92, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Internet-Adresse:";
			// 
			// tb_web
			// 
			this.tb_web.Location = new System.Drawing.Point(15, 119);
			this.tb_web.Name = "tb_web";
			this.tb_web.Size = new System.Drawing.Size(360, 20);
			this.tb_web.TabIndex = 7;
			// 
			// cb_komplett
			// 
			this.cb_komplett.AutoSize = true;
			this.cb_komplett.Location = new System.Drawing.Point(15, 150);
			this.cb_komplett.Name = "cb_komplett";
			this.cb_komplett.Size = new System.Drawing.Size(67, 17);
			this.cb_komplett.TabIndex = 8;
			this.cb_komplett.Text = "Komplett";
			this.cb_komplett.UseVisualStyleBackColor = true;
			// 
			// cb_abgesch
			// 
			this.cb_abgesch.AutoSize = true;
			this.cb_abgesch.Location = new System.Drawing.Point(205, 150);
			this.cb_abgesch.Name = "cb_abgesch";
			this.cb_abgesch.Size = new System.Drawing.Size(95, 17);
			this.cb_abgesch.TabIndex = 9;
			this.cb_abgesch.Text = "Abgeschlossen";
			this.cb_abgesch.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 178);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(69, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Kommentare:";
			// 
			// tb_comments
			// 
			this.tb_comments.Location = new System.Drawing.Point(15, 194);
			this.tb_comments.Multiline = true;
			this.tb_comments.Name = "tb_comments";
			this.tb_comments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tb_comments.Size = new System.Drawing.Size(360, 60);
			this.tb_comments.TabIndex = 11;
			// 
			// btn_ok
			// 
			this.btn_ok.Enabled = false;
			this.btn_ok.Location = new System.Drawing.Point(219, 266);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 12;
			this.btn_ok.Text = "OK";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Location = new System.Drawing.Point(300, 266);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 13;
			this.btn_cancel.Text = "Abbrechen";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			// 
			// $this
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(390, 301);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.tb_comments);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cb_abgesch);
			this.Controls.Add(this.cb_komplett);
			this.Controls.Add(this.tb_web);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.tb_en);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tb_dt);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tb_name);
			this.Controls.Add(this.label1);
			this.Name = "Form2_Add";
			this.ShowInTaskbar = false;
			this.Text = "Neue Serie";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
