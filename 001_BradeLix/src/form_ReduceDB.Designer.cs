using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace BradeLix
{
  partial class form_ReduceDB
  {
    private IContainer components = null;

    private Label label1;
    private System.Windows.Forms.DateTimePicker dtpMaxRemovedDate;
    private System.Windows.Forms.Button btClose;
    private System.Windows.Forms.Button btStartRemove;
    private System.Windows.Forms.Button btFolderBrowse;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox tbxFolderName;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_ReduceDB));
      this.label1 = new System.Windows.Forms.Label();
      this.dtpMaxRemovedDate = new System.Windows.Forms.DateTimePicker();
      this.btClose = new System.Windows.Forms.Button();
      this.btStartRemove = new System.Windows.Forms.Button();
      this.btFolderBrowse = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.tbxFolderName = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(28, 85);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(172, 16);
      this.label1.TabIndex = 0;
      this.label1.Text = "ลบข้อมูลตั้งแต่เริ่มต้นจนถึงวันที่";
      // 
      // dtpMaxRemovedDate
      // 
      this.dtpMaxRemovedDate.Location = new System.Drawing.Point(216, 80);
      this.dtpMaxRemovedDate.Name = "dtpMaxRemovedDate";
      this.dtpMaxRemovedDate.Size = new System.Drawing.Size(200, 23);
      this.dtpMaxRemovedDate.TabIndex = 1;
      // 
      // btClose
      // 
      this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete_small;
      this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btClose.Location = new System.Drawing.Point(375, 129);
      this.btClose.Name = "btClose";
      this.btClose.Size = new System.Drawing.Size(79, 31);
      this.btClose.TabIndex = 7;
      this.btClose.Text = "ปิด";
      this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btClose.UseVisualStyleBackColor = true;
      this.btClose.Click += new System.EventHandler(this.btClose_Click);
      // 
      // btStartRemove
      // 
      this.btStartRemove.Image = global::BradeLix.Properties.Resources.ico_play;
      this.btStartRemove.Location = new System.Drawing.Point(473, 129);
      this.btStartRemove.Name = "btStartRemove";
      this.btStartRemove.Size = new System.Drawing.Size(142, 31);
      this.btStartRemove.TabIndex = 8;
      this.btStartRemove.Text = "เริ่มต้นลบข้อมูล";
      this.btStartRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.btStartRemove.UseVisualStyleBackColor = true;
      this.btStartRemove.Click += new System.EventHandler(this.btStartRemove_Click);
      // 
      // btFolderBrowse
      // 
      this.btFolderBrowse.AutoSize = true;
      this.btFolderBrowse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btFolderBrowse.BackColor = System.Drawing.Color.Transparent;
      this.btFolderBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btFolderBrowse.FlatAppearance.BorderSize = 0;
      this.btFolderBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btFolderBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btFolderBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btFolderBrowse.Image")));
      this.btFolderBrowse.Location = new System.Drawing.Point(583, 29);
      this.btFolderBrowse.Name = "btFolderBrowse";
      this.btFolderBrowse.Size = new System.Drawing.Size(32, 26);
      this.btFolderBrowse.TabIndex = 11;
      this.btFolderBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btFolderBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btFolderBrowse.UseVisualStyleBackColor = false;
      this.btFolderBrowse.Click += new System.EventHandler(this.btFolderBrowse_Click);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(28, 34);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(155, 16);
      this.label2.TabIndex = 9;
      this.label2.Text = "ระบุโฟลเดอร์เก็บไฟล์สำรอง";
      // 
      // tbxFolderName
      // 
      this.tbxFolderName.BackColor = System.Drawing.Color.WhiteSmoke;
      this.tbxFolderName.Location = new System.Drawing.Point(216, 31);
      this.tbxFolderName.Name = "tbxFolderName";
      this.tbxFolderName.ReadOnly = true;
      this.tbxFolderName.Size = new System.Drawing.Size(361, 23);
      this.tbxFolderName.TabIndex = 10;
      // 
      // form_ReduceDB
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(643, 182);
      this.Controls.Add(this.btFolderBrowse);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.tbxFolderName);
      this.Controls.Add(this.btClose);
      this.Controls.Add(this.btStartRemove);
      this.Controls.Add(this.dtpMaxRemovedDate);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "form_ReduceDB";
      this.Text = "ลดขนาดฐานข้อมูล";
      this.Shown += new System.EventHandler(this.form_ReduceDB_Shown);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
