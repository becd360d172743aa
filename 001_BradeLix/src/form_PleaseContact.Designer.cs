namespace BradeLix
{
    partial class form_PleaseContact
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
            this.pbxIcon = new System.Windows.Forms.PictureBox();
            this.lbInfo = new System.Windows.Forms.Label();
            this.lbContact = new System.Windows.Forms.Label();
            this.btVerifyLicense = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxIcon
            // 
            this.pbxIcon.Image = global::BradeLix.Properties.Resources.ico_verify;
            this.pbxIcon.Location = new System.Drawing.Point(14, 14);
            this.pbxIcon.Name = "pbxIcon";
            this.pbxIcon.Size = new System.Drawing.Size(48, 48);
            this.pbxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxIcon.TabIndex = 0;
            this.pbxIcon.TabStop = false;
            // 
            // lbInfo
            // 
            this.lbInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbInfo.ForeColor = System.Drawing.Color.Maroon;
            this.lbInfo.Location = new System.Drawing.Point(74, 14);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(420, 110);
            this.lbInfo.TabIndex = 1;
            // 
            // lbContact
            // 
            this.lbContact.ForeColor = System.Drawing.Color.Navy;
            this.lbContact.Location = new System.Drawing.Point(74, 130);
            this.lbContact.Name = "lbContact";
            this.lbContact.Size = new System.Drawing.Size(420, 74);
            this.lbContact.TabIndex = 2;
            // 
            // btVerifyLicense
            // 
            this.btVerifyLicense.Location = new System.Drawing.Point(74, 214);
            this.btVerifyLicense.Name = "btVerifyLicense";
            this.btVerifyLicense.Size = new System.Drawing.Size(200, 30);
            this.btVerifyLicense.TabIndex = 3;
            this.btVerifyLicense.Text = "ป้อน Verification code";
            this.btVerifyLicense.UseVisualStyleBackColor = true;
            this.btVerifyLicense.Click += new System.EventHandler(this.btVerifyLicense_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(394, 214);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(100, 30);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "ตกลง";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // form_PleaseContact
            // 
            this.AcceptButton = this.btClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(510, 258);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btVerifyLicense);
            this.Controls.Add(this.lbContact);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.pbxIcon);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_PleaseContact";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "กรุณาติดต่อ";
            this.Load += new System.EventHandler(this.form_PleaseContact_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbxIcon;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Label lbContact;
        private System.Windows.Forms.Button btVerifyLicense;
        private System.Windows.Forms.Button btClose;
    }
}
