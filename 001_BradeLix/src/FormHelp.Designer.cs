namespace BradeLix
{
    partial class FormHelp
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
            this.panelHelp = new System.Windows.Forms.Panel();
            this.pbxLogo = new System.Windows.Forms.PictureBox();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbLicenseId = new System.Windows.Forms.Label();
            this.lbSupport = new System.Windows.Forms.Label();
            this.linkWeb = new System.Windows.Forms.LinkLabel();
            this.btAbout = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
            this.panelHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHelp
            // 
            this.panelHelp.BackColor = System.Drawing.Color.White;
            this.panelHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHelp.Controls.Add(this.btAbout);
            this.panelHelp.Controls.Add(this.linkWeb);
            this.panelHelp.Controls.Add(this.lbSupport);
            this.panelHelp.Controls.Add(this.lbLicenseId);
            this.panelHelp.Controls.Add(this.lbVersion);
            this.panelHelp.Controls.Add(this.lbProductName);
            this.panelHelp.Controls.Add(this.pbxLogo);
            this.panelHelp.Location = new System.Drawing.Point(112, 150);
            this.panelHelp.Name = "panelHelp";
            this.panelHelp.Size = new System.Drawing.Size(800, 420);
            this.panelHelp.TabIndex = 0;
            // 
            // pbxLogo
            // 
            this.pbxLogo.Image = global::BradeLix.Properties.Resources.ico_pharmasys_48x48;
            this.pbxLogo.Location = new System.Drawing.Point(30, 30);
            this.pbxLogo.Name = "pbxLogo";
            this.pbxLogo.Size = new System.Drawing.Size(48, 48);
            this.pbxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxLogo.TabIndex = 0;
            this.pbxLogo.TabStop = false;
            // 
            // lbProductName
            // 
            this.lbProductName.AutoSize = true;
            this.lbProductName.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(96, 30);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(110, 23);
            this.lbProductName.TabIndex = 1;
            this.lbProductName.Text = "PharmaSys";
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(98, 62);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(55, 16);
            this.lbVersion.TabIndex = 2;
            this.lbVersion.Text = "Version";
            // 
            // lbLicenseId
            // 
            this.lbLicenseId.AutoSize = true;
            this.lbLicenseId.Location = new System.Drawing.Point(98, 90);
            this.lbLicenseId.Name = "lbLicenseId";
            this.lbLicenseId.Size = new System.Drawing.Size(75, 16);
            this.lbLicenseId.TabIndex = 3;
            this.lbLicenseId.Text = "License id.";
            // 
            // lbSupport
            // 
            this.lbSupport.Location = new System.Drawing.Point(98, 140);
            this.lbSupport.Name = "lbSupport";
            this.lbSupport.Size = new System.Drawing.Size(660, 100);
            this.lbSupport.TabIndex = 4;
            // 
            // linkWeb
            // 
            this.linkWeb.AutoSize = true;
            this.linkWeb.Location = new System.Drawing.Point(98, 250);
            this.linkWeb.Name = "linkWeb";
            this.linkWeb.Size = new System.Drawing.Size(60, 16);
            this.linkWeb.TabIndex = 5;
            this.linkWeb.TabStop = true;
            this.linkWeb.Text = "linkWeb";
            this.linkWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWeb_LinkClicked);
            // 
            // btAbout
            // 
            this.btAbout.Location = new System.Drawing.Point(98, 300);
            this.btAbout.Name = "btAbout";
            this.btAbout.Size = new System.Drawing.Size(160, 30);
            this.btAbout.TabIndex = 6;
            this.btAbout.Text = "เกี่ยวกับโปรแกรม";
            this.btAbout.UseVisualStyleBackColor = true;
            this.btAbout.Click += new System.EventHandler(this.btAbout_Click);
            // 
            // FormHelp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panelHelp);
            this.ForeColor = System.Drawing.Color.Navy;
            this.Name = "FormHelp";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Controls.SetChildIndex(this.lbTitleText, 0);
            this.Controls.SetChildIndex(this.panelHelp, 0);
            this.Controls.SetChildIndex(this.lbUserId, 0);
            this.Controls.SetChildIndex(this.pbxIcon, 0);
            this.Controls.SetChildIndex(this.lbUserIdLabel, 0);
            this.Controls.SetChildIndex(this.lbTrialInfo, 0);
            this.Controls.SetChildIndex(this.llbChangeUser, 0);
            this.Controls.SetChildIndex(this.pbxMinimize, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
            this.panelHelp.ResumeLayout(false);
            this.panelHelp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelHelp;
        private System.Windows.Forms.PictureBox pbxLogo;
        private System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbLicenseId;
        private System.Windows.Forms.Label lbSupport;
        private System.Windows.Forms.LinkLabel linkWeb;
        private System.Windows.Forms.Button btAbout;
    }
}
