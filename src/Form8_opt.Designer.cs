using System;
using System.Drawing;
using System.Windows.Forms;
namespace zip_test
{
	public partial class Form8_opt : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_col0;
		private System.Windows.Forms.TextBox col0;
		private System.Windows.Forms.Label label_col1;
		private System.Windows.Forms.TextBox col1;
		private System.Windows.Forms.Label label_col2;
		private System.Windows.Forms.TextBox col2;
		private System.Windows.Forms.Label label_col3;
		private System.Windows.Forms.TextBox col3;
		private System.Windows.Forms.Label label_col4;
		private System.Windows.Forms.TextBox col4;
		private System.Windows.Forms.Label label_col5;
		private System.Windows.Forms.TextBox col5;
		private System.Windows.Forms.CheckBox cb_save_pos;
		private System.Windows.Forms.CheckBox cb_window;
		private System.Windows.Forms.Button profile;
		private System.Windows.Forms.CheckBox cb_show_img;
		private System.Windows.Forms.CheckBox cb_show_tool;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox search_img_pat;
		private System.Windows.Forms.CheckBox cb_zweifarb;
		private System.Windows.Forms.Button clr_zwei;
		private System.Windows.Forms.CheckBox cb_mark_new;
		private System.Windows.Forms.Button clr;
		private System.Windows.Forms.CheckBox cb_backup;
		private System.Windows.Forms.CheckBox cb_up_on_exit;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown res_x;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown res_y;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown compression;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.Button cancel;
		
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
			this.label_col0 = new System.Windows.Forms.Label();
			this.col0 = new System.Windows.Forms.TextBox();
			this.label_col1 = new System.Windows.Forms.Label();
			this.col1 = new System.Windows.Forms.TextBox();
			this.label_col2 = new System.Windows.Forms.Label();
			this.col2 = new System.Windows.Forms.TextBox();
			this.label_col3 = new System.Windows.Forms.Label();
			this.col3 = new System.Windows.Forms.TextBox();
			this.label_col4 = new System.Windows.Forms.Label();
			this.col4 = new System.Windows.Forms.TextBox();
			this.label_col5 = new System.Windows.Forms.Label();
			this.col5 = new System.Windows.Forms.TextBox();
			this.cb_save_pos = new System.Windows.Forms.CheckBox();
			this.cb_window = new System.Windows.Forms.CheckBox();
			this.profile = new System.Windows.Forms.Button();
			this.cb_show_img = new System.Windows.Forms.CheckBox();
			this.cb_show_tool = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.search_img_pat = new System.Windows.Forms.TextBox();
			this.cb_zweifarb = new System.Windows.Forms.CheckBox();
			this.clr_zwei = new System.Windows.Forms.Button();
			this.cb_mark_new = new System.Windows.Forms.CheckBox();
			this.clr = new System.Windows.Forms.Button();
			this.cb_backup = new System.Windows.Forms.CheckBox();
			this.cb_up_on_exit = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.res_x = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.res_y = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.compression = new System.Windows.Forms.NumericUpDown();
			this.ok = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.res_x)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.res_y)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.compression)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Spaltentitel:";
			// 
			// label_col0
			// 
			this.label_col0.AutoSize = true;
			this.label_col0.Location = new System.Drawing.Point(12, 35);
			this.label_col0.Name = "label_col0";
			this.label_col0.Size = new System.Drawing.Size(52, 13);
			this.label_col0.TabIndex = 1;
			this.label_col0.Text = "Spalte 1:";
			// 
			// col0
			// 
			this.col0.Location = new System.Drawing.Point(75, 32);
			this.col0.Name = "col0";
			this.col0.Size = new System.Drawing.Size(190, 20);
			this.col0.TabIndex = 2;
			// 
			// label_col1
			// 
			this.label_col1.AutoSize = true;
			this.label_col1.Location = new System.Drawing.Point(12, 61);
			this.label_col1.Name = "label_col1";
			this.label_col1.Size = new System.Drawing.Size(52, 13);
			this.label_col1.TabIndex = 3;
			this.label_col1.Text = "Spalte 2:";
			// 
			// col1
			// 
			this.col1.Location = new System.Drawing.Point(75, 58);
			this.col1.Name = "col1";
			this.col1.Size = new System.Drawing.Size(190, 20);
			this.col1.TabIndex = 4;
			// 
			// label_col2
			// 
			this.label_col2.AutoSize = true;
			this.label_col2.Location = new System.Drawing.Point(12, 87);
			this.label_col2.Name = "label_col2";
			this.label_col2.Size = new System.Drawing.Size(52, 13);
			this.label_col2.TabIndex = 5;
			this.label_col2.Text = "Spalte 3:";
			// 
			// col2
			// 
			this.col2.Location = new System.Drawing.Point(75, 84);
			this.col2.Name = "col2";
			this.col2.Size = new System.Drawing.Size(190, 20);
			this.col2.TabIndex = 6;
			// 
			// label_col3
			// 
			this.label_col3.AutoSize = true;
			this.label_col3.Location = new System.Drawing.Point(12, 113);
			this.label_col3.Name = "label_col3";
			this.label_col3.Size = new System.Drawing.Size(52, 13);
			this.label_col3.TabIndex = 7;
			this.label_col3.Text = "Spalte 4:";
			// 
			// col3
			// 
			this.col3.Location = new System.Drawing.Point(75, 110);
			this.col3.Name = "col3";
			this.col3.Size = new System.Drawing.Size(190, 20);
			this.col3.TabIndex = 8;
			// 
			// label_col4
			// 
			this.label_col4.AutoSize = true;
			this.label_col4.Location = new System.Drawing.Point(12, 139);
			this.label_col4.Name = "label_col4";
			this.label_col4.Size = new System.Drawing.Size(52, 13);
			this.label_col4.TabIndex = 9;
			this.label_col4.Text = "Spalte 5:";
			// 
			// col4
			// 
			this.col4.Location = new System.Drawing.Point(75, 136);
			this.col4.Name = "col4";
			this.col4.Size = new System.Drawing.Size(190, 20);
			this.col4.TabIndex = 10;
			// 
			// label_col5
			// 
			this.label_col5.AutoSize = true;
			this.label_col5.Location = new System.Drawing.Point(12, 165);
			this.label_col5.Name = "label_col5";
			this.label_col5.Size = new System.Drawing.Size(52, 13);
			this.label_col5.TabIndex = 11;
			this.label_col5.Text = "Spalte 6:";
			// 
			// col5
			// 
			this.col5.Location = new System.Drawing.Point(75, 162);
			this.col5.Name = "col5";
			this.col5.Size = new System.Drawing.Size(190, 20);
			this.col5.TabIndex = 12;
			// 
			// cb_save_pos
			// 
			this.cb_save_pos.AutoSize = true;
			this.cb_save_pos.Location = new System.Drawing.Point(12, 192);
			this.cb_save_pos.Name = "cb_save_pos";
			this.cb_save_pos.Size = new System.Drawing.Size(255, 17);
			this.cb_save_pos.TabIndex = 13;
			this.cb_save_pos.Text = "Spalten speichern (Titel, Breite und Reihenfolge)";
			this.cb_save_pos.UseVisualStyleBackColor = true;
			// 
			// cb_window
			// 
			this.cb_window.AutoSize = true;
			this.cb_window.Location = new System.Drawing.Point(12, 217);
			this.cb_window.Name = "cb_window";
			this.cb_window.Size = new System.Drawing.Size(205, 17);
			this.cb_window.TabIndex = 14;
			this.cb_window.Text = "Fensterposition und -größe speichern";
			this.cb_window.UseVisualStyleBackColor = true;
			// 
			// profile
			// 
			this.profile.Location = new System.Drawing.Point(12, 262);
			this.profile.Name = "profile";
			this.profile.Size = new System.Drawing.Size(150, 30);
			this.profile.TabIndex = 15;
			this.profile.Text = "Profile bearbeiten ...";
			this.profile.UseVisualStyleBackColor = true;
			this.profile.Click += new System.EventHandler(this.profile_Click);
			// 
			// cb_show_img
			// 
			this.cb_show_img.AutoSize = true;
			this.cb_show_img.Location = new System.Drawing.Point(300, 12);
			this.cb_show_img.Name = "cb_show_img";
			this.cb_show_img.Size = new System.Drawing.Size(100, 17);
			this.cb_show_img.TabIndex = 16;
			this.cb_show_img.Text = "Cover anzeigen";
			this.cb_show_img.UseVisualStyleBackColor = true;
			// 
			// cb_show_tool
			// 
			this.cb_show_tool.AutoSize = true;
			this.cb_show_tool.Location = new System.Drawing.Point(300, 37);
			this.cb_show_tool.Name = "cb_show_tool";
			this.cb_show_tool.Size = new System.Drawing.Size(130, 17);
			this.cb_show_tool.TabIndex = 17;
			this.cb_show_tool.Text = "Tooltips in der Liste";
			this.cb_show_tool.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(297, 65);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(180, 13);
			this.label2.TabIndex = 18;
			this.label2.Text = "Zusatz zur Cover-Suche (Suchwörter):";
			// 
			// search_img_pat
			// 
			this.search_img_pat.Location = new System.Drawing.Point(300, 81);
			this.search_img_pat.Name = "search_img_pat";
			this.search_img_pat.Size = new System.Drawing.Size(240, 20);
			this.search_img_pat.TabIndex = 19;
			// 
			// cb_zweifarb
			// 
			this.cb_zweifarb.AutoSize = true;
			this.cb_zweifarb.Location = new System.Drawing.Point(300, 113);
			this.cb_zweifarb.Name = "cb_zweifarb";
			this.cb_zweifarb.Size = new System.Drawing.Size(110, 17);
			this.cb_zweifarb.TabIndex = 20;
			this.cb_zweifarb.Text = "Liste zweifarbig";
			this.cb_zweifarb.UseVisualStyleBackColor = true;
			// 
			// clr_zwei
			// 
			this.clr_zwei.Location = new System.Drawing.Point(465, 109);
			this.clr_zwei.Name = "clr_zwei";
			this.clr_zwei.Size = new System.Drawing.Size(75, 23);
			this.clr_zwei.TabIndex = 21;
			this.clr_zwei.Text = "Farbe ...";
			this.clr_zwei.Click += new System.EventHandler(this.clr_Click);
			// 
			// cb_mark_new
			// 
			this.cb_mark_new.AutoSize = true;
			this.cb_mark_new.Location = new System.Drawing.Point(300, 142);
			this.cb_mark_new.Name = "cb_mark_new";
			this.cb_mark_new.Size = new System.Drawing.Size(135, 17);
			this.cb_mark_new.TabIndex = 22;
			this.cb_mark_new.Text = "Neue Serien markieren";
			this.cb_mark_new.UseVisualStyleBackColor = true;
			// 
			// clr
			// 
			this.clr.Location = new System.Drawing.Point(465, 138);
			this.clr.Name = "clr";
			this.clr.Size = new System.Drawing.Size(75, 23);
			this.clr.TabIndex = 23;
			this.clr.Text = "Farbe ...";
			this.clr.Click += new System.EventHandler(this.clr_Click);
			// 
			// cb_backup
			// 
			this.cb_backup.AutoSize = true;
			this.cb_backup.Location = new System.Drawing.Point(300, 171);
			this.cb_backup.Name = "cb_backup";
			this.cb_backup.Size = new System.Drawing.Size(200, 17);
			this.cb_backup.TabIndex = 24;
			this.cb_backup.Text = "Backup vor dem Listen-Update anlegen";
			this.cb_backup.UseVisualStyleBackColor = true;
			// 
			// cb_up_on_exit
			// 
			this.cb_up_on_exit.AutoSize = true;
			this.cb_up_on_exit.Location = new System.Drawing.Point(300, 196);
			this.cb_up_on_exit.Name = "cb_up_on_exit";
			this.cb_up_on_exit.Size = new System.Drawing.Size(225, 17);
			this.cb_up_on_exit.TabIndex = 25;
			this.cb_up_on_exit.Text = "Geladenes Update beim Beenden installieren";
			this.cb_up_on_exit.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(297, 226);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(200, 13);
			this.label3.TabIndex = 26;
			this.label3.Text = "Größe neuer Cover (Breite x Höhe in Pixel):";
			// 
			// res_x
			// 
			this.res_x.Location = new System.Drawing.Point(300, 242);
			this.res_x.Maximum = new decimal(new int[] {
			2000,
			0,
			0,
			0});
			this.res_x.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.res_x.Name = "res_x";
			this.res_x.Size = new System.Drawing.Size(60, 20);
			this.res_x.TabIndex = 27;
			this.res_x.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(366, 244);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(12, 13);
			this.label4.TabIndex = 28;
			this.label4.Text = "x";
			// 
			// res_y
			// 
			this.res_y.Location = new System.Drawing.Point(384, 242);
			this.res_y.Maximum = new decimal(new int[] {
			2000,
			0,
			0,
			0});
			this.res_y.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.res_y.Name = "res_y";
			this.res_y.Size = new System.Drawing.Size(60, 20);
			this.res_y.TabIndex = 29;
			this.res_y.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(297, 274);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 13);
			this.label5.TabIndex = 30;
			this.label5.Text = "JPEG-Qualität:";
			// 
			// compression
			// 
			this.compression.Location = new System.Drawing.Point(384, 272);
			this.compression.Maximum = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.compression.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.compression.Name = "compression";
			this.compression.Size = new System.Drawing.Size(60, 20);
			this.compression.TabIndex = 31;
			this.compression.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// ok
			// 
			this.ok.Location = new System.Drawing.Point(370, 312);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(80, 30);
			this.ok.TabIndex = 32;
			this.ok.Text = "OK";
			this.ok.UseVisualStyleBackColor = true;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(460, 312);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(80, 30);
			this.cancel.TabIndex = 33;
			this.cancel.Text = "Abbrechen";
			this.cancel.UseVisualStyleBackColor = true;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// $this
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(552, 354);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.compression);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.res_y);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.res_x);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cb_up_on_exit);
			this.Controls.Add(this.cb_backup);
			this.Controls.Add(this.clr);
			this.Controls.Add(this.cb_mark_new);
			this.Controls.Add(this.clr_zwei);
			this.Controls.Add(this.cb_zweifarb);
			this.Controls.Add(this.search_img_pat);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cb_show_tool);
			this.Controls.Add(this.cb_show_img);
			this.Controls.Add(this.profile);
			this.Controls.Add(this.cb_window);
			this.Controls.Add(this.cb_save_pos);
			this.Controls.Add(this.col5);
			this.Controls.Add(this.label_col5);
			this.Controls.Add(this.col4);
			this.Controls.Add(this.label_col4);
			this.Controls.Add(this.col3);
			this.Controls.Add(this.label_col3);
			this.Controls.Add(this.col2);
			this.Controls.Add(this.label_col2);
			this.Controls.Add(this.col1);
			this.Controls.Add(this.label_col1);
			this.Controls.Add(this.col0);
			this.Controls.Add(this.label_col0);
			this.Controls.Add(this.label1);
			this.Name = "Form8_opt";
			this.ShowInTaskbar = false;
			this.Text = "Optionen";
			this.Load += new System.EventHandler(this.Form8_opt_Load);
			((System.ComponentModel.ISupportInitialize)(this.res_x)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.res_y)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.compression)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
