namespace BradeLix
{
    partial class AboutBox1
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
            this.pbxLogo = new System.Windows.Forms.PictureBox();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbLicenseId = new System.Windows.Forms.Label();
            this.lbContact = new System.Windows.Forms.Label();
            this.linkWeb = new System.Windows.Forms.LinkLabel();
            this.btOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxLogo
            // 
            this.pbxLogo.Image = global::BradeLix.Properties.Resources.ico_pharmasys_48x48;
            this.pbxLogo.Location = new System.Drawing.Point(14, 14);
            this.pbxLogo.Name = "pbxLogo";
            this.pbxLogo.Size = new System.Drawing.Size(48, 48);
            this.pbxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxLogo.TabIndex = 0;
            this.pbxLogo.TabStop = false;
            // 
            // lbProductName
            // 
            this.lbProductName.AutoSize = true;
            this.lbProductName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Navy;
            this.lbProductName.Location = new System.Drawing.Point(76, 14);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(90, 19);
            this.lbProductName.TabIndex = 1;
            this.lbProductName.Text = "PharmaSys";
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(77, 42);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(55, 16);
            this.lbVersion.TabIndex = 2;
            this.lbVersion.Text = "Version";
            // 
            // lbLicenseId
            // 
            this.lbLicenseId.AutoSize = true;
            this.lbLicenseId.Location = new System.Drawing.Point(77, 70);
            this.lbLicenseId.Name = "lbLicenseId";
            this.lbLicenseId.Size = new System.Drawing.Size(75, 16);
            this.lbLicenseId.TabIndex = 3;
            this.lbLicenseId.Text = "License id.";
            // 
            // lbContact
            // 
            this.lbContact.Location = new System.Drawing.Point(77, 98);
            this.lbContact.Name = "lbContact";
            this.lbContact.Size = new System.Drawing.Size(360, 38);
            this.lbContact.TabIndex = 4;
            // 
            // linkWeb
            // 
            this.linkWeb.AutoSize = true;
            this.linkWeb.Location = new System.Drawing.Point(77, 140);
            this.linkWeb.Name = "linkWeb";
            this.linkWeb.Size = new System.Drawing.Size(60, 16);
            this.linkWeb.TabIndex = 5;
            this.linkWeb.TabStop = true;
            this.linkWeb.Text = "linkWeb";
            this.linkWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWeb_LinkClicked);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(337, 170);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(100, 30);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "ตกลง";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btOK;
            this.ClientSize = new System.Drawing.Size(454, 216);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.linkWeb);
            this.Controls.Add(this.lbContact);
            this.Controls.Add(this.lbLicenseId);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.pbxLogo);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "เกี่ยวกับโปรแกรม";
            this.Load += new System.EventHandler(this.AboutBox1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbxLogo;
        private System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbLicenseId;
        private System.Windows.Forms.Label lbContact;
        private System.Windows.Forms.LinkLabel linkWeb;
        private System.Windows.Forms.Button btOK;
    }
}
