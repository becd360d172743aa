namespace BradeLix
{
    partial class form_ChangeDbHost
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbInfo = new System.Windows.Forms.Label();
            this.lbDbHost = new System.Windows.Forms.Label();
            this.tbxDbHost = new System.Windows.Forms.TextBox();
            this.btSave = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.ForeColor = System.Drawing.Color.Maroon;
            this.lbInfo.Location = new System.Drawing.Point(14, 14);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(400, 40);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "ไม่สามารถติดต่อฐานข้อมูลได้ ! กรุณาตรวจสอบหมายเลขไอพีของเครื่องแม่ข่ายที่เก็บฐานข้อมูล";
            // 
            // lbDbHost
            // 
            this.lbDbHost.AutoSize = true;
            this.lbDbHost.Location = new System.Drawing.Point(14, 66);
            this.lbDbHost.Name = "lbDbHost";
            this.lbDbHost.Size = new System.Drawing.Size(130, 16);
            this.lbDbHost.TabIndex = 1;
            this.lbDbHost.Text = "หมายเลขไอพีฐานข้อมูล";
            // 
            // tbxDbHost
            // 
            this.tbxDbHost.Location = new System.Drawing.Point(170, 63);
            this.tbxDbHost.MaxLength = 255;
            this.tbxDbHost.Name = "tbxDbHost";
            this.tbxDbHost.Size = new System.Drawing.Size(244, 23);
            this.tbxDbHost.TabIndex = 2;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(208, 102);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(100, 30);
            this.btSave.TabIndex = 3;
            this.btSave.Text = "บันทึก";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(314, 102);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(100, 30);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "ปิดโปรแกรม";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // form_ChangeDbHost
            // 
            this.AcceptButton = this.btSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(430, 148);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tbxDbHost);
            this.Controls.Add(this.lbDbHost);
            this.Controls.Add(this.lbInfo);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_ChangeDbHost";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ฐานข้อมูล";
            this.Load += new System.EventHandler(this.form_ChangeDbHost_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.form_ChangeDbHost_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Label lbDbHost;
        private System.Windows.Forms.TextBox tbxDbHost;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Button btClose;
    }
}
