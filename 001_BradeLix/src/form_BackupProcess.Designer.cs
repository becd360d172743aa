namespace BradeLix {
  partial class form_BackupProcess {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_BackupProcess));
      this.lbMessage = new System.Windows.Forms.Label();
      this.btClose = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lbMessage
      // 
      this.lbMessage.BackColor = System.Drawing.Color.Transparent;
      this.lbMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbMessage.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lbMessage.ForeColor = System.Drawing.Color.MediumBlue;
      this.lbMessage.Location = new System.Drawing.Point(29, 22);
      this.lbMessage.Name = "lbMessage";
      this.lbMessage.Size = new System.Drawing.Size(393, 52);
      this.lbMessage.TabIndex = 1;
      this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btClose
      // 
      this.btClose.BackColor = System.Drawing.Color.Transparent;
      this.btClose.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red1;
      this.btClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.btClose.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btClose.FlatAppearance.BorderSize = 0;
      this.btClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.btClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btClose.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.btClose.ForeColor = System.Drawing.Color.Yellow;
      this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete_small;
      this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btClose.Location = new System.Drawing.Point(337, 79);
      this.btClose.Name = "btClose";
      this.btClose.Size = new System.Drawing.Size(85, 33);
      this.btClose.TabIndex = 2;
      this.btClose.TabStop = false;
      this.btClose.Text = "ปิด";
      this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btClose.UseVisualStyleBackColor = false;
      this.btClose.MouseLeave += new System.EventHandler(this.btClose_MouseLeave);
      this.btClose.Click += new System.EventHandler(this.btClose_Click);
      this.btClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btClose_MouseDown);
      this.btClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btClose_MouseUp);
      // 
      // form_BackupProcess
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.ClientSize = new System.Drawing.Size(452, 120);
      this.Controls.Add(this.btClose);
      this.Controls.Add(this.lbMessage);
      this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "form_BackupProcess";
      this.Text = "frmDbBackupRestore";
      this.Shown += new System.EventHandler(this.frmDbBackupRestore_Shown);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label lbMessage;
    private System.Windows.Forms.Button btClose;
  }
}
