namespace BradeLix
{
    partial class UI_Screen
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UI_Screen));
            this.pbxMinimize = new System.Windows.Forms.PictureBox();
            this.llbChangeUser = new System.Windows.Forms.LinkLabel();
            this.lbTrialInfo = new System.Windows.Forms.Label();
            this.lbUserIdLabel = new System.Windows.Forms.Label();
            this.pbxIcon = new System.Windows.Forms.PictureBox();
            this.lbUserId = new System.Windows.Forms.Label();
            this.lbTitleText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxMinimize
            // 
            this.pbxMinimize.BackColor = System.Drawing.Color.Transparent;
            this.pbxMinimize.Image = global::BradeLix.Properties.Resources.minimize;
            this.pbxMinimize.Location = new System.Drawing.Point(990, 4);
            this.pbxMinimize.Name = "pbxMinimize";
            this.pbxMinimize.Size = new System.Drawing.Size(25, 25);
            this.pbxMinimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxMinimize.TabIndex = 43;
            this.pbxMinimize.TabStop = false;
            this.pbxMinimize.MouseLeave += new System.EventHandler(this.pbxMinimize_MouseLeave);
            this.pbxMinimize.Click += new System.EventHandler(this.pbxMinimize_Click);
            this.pbxMinimize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxMinimize_MouseDown);
            this.pbxMinimize.MouseHover += new System.EventHandler(this.pbxMinimize_MouseHover);
            this.pbxMinimize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxMinimize_MouseUp);
            // 
            // llbChangeUser
            // 
            this.llbChangeUser.AutoSize = true;
            this.llbChangeUser.BackColor = System.Drawing.Color.Transparent;
            this.llbChangeUser.LinkColor = System.Drawing.Color.Cyan;
            this.llbChangeUser.Location = new System.Drawing.Point(769, 9);
            this.llbChangeUser.Name = "llbChangeUser";
            this.llbChangeUser.Size = new System.Drawing.Size(66, 16);
            this.llbChangeUser.TabIndex = 2;
            this.llbChangeUser.TabStop = true;
            this.llbChangeUser.Text = "เปลี่ยนผู้ใช้";
            this.llbChangeUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbChangeUser_LinkClicked);
            // 
            // lbTrialInfo
            // 
            this.lbTrialInfo.AutoSize = true;
            this.lbTrialInfo.BackColor = System.Drawing.Color.LemonChiffon;
            this.lbTrialInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTrialInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTrialInfo.ForeColor = System.Drawing.Color.Chocolate;
            this.lbTrialInfo.Location = new System.Drawing.Point(723, 9);
            this.lbTrialInfo.Name = "lbTrialInfo";
            this.lbTrialInfo.Size = new System.Drawing.Size(35, 16);
            this.lbTrialInfo.TabIndex = 1;
            this.lbTrialInfo.Text = "Title";
            this.lbTrialInfo.Visible = false;
            // 
            // lbUserIdLabel
            // 
            this.lbUserIdLabel.AutoSize = true;
            this.lbUserIdLabel.BackColor = System.Drawing.Color.Transparent;
            this.lbUserIdLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbUserIdLabel.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbUserIdLabel.Location = new System.Drawing.Point(835, 9);
            this.lbUserIdLabel.Name = "lbUserIdLabel";
            this.lbUserIdLabel.Size = new System.Drawing.Size(63, 14);
            this.lbUserIdLabel.TabIndex = 3;
            this.lbUserIdLabel.Text = "User ID. :";
            // 
            // pbxIcon
            // 
            this.pbxIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbxIcon.Image = global::BradeLix.Properties.Resources.ico_pharmasys_48x48;
            this.pbxIcon.Location = new System.Drawing.Point(8, 5);
            this.pbxIcon.Name = "pbxIcon";
            this.pbxIcon.Size = new System.Drawing.Size(24, 24);
            this.pbxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxIcon.TabIndex = 37;
            this.pbxIcon.TabStop = false;
            // 
            // lbUserId
            // 
            this.lbUserId.AutoSize = true;
            this.lbUserId.BackColor = System.Drawing.Color.Transparent;
            this.lbUserId.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbUserId.ForeColor = System.Drawing.Color.White;
            this.lbUserId.Location = new System.Drawing.Point(896, 9);
            this.lbUserId.Name = "lbUserId";
            this.lbUserId.Size = new System.Drawing.Size(28, 14);
            this.lbUserId.TabIndex = 4;
            this.lbUserId.Text = "xxx";
            // 
            // lbTitleText
            // 
            this.lbTitleText.AutoSize = true;
            this.lbTitleText.BackColor = System.Drawing.Color.Transparent;
            this.lbTitleText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTitleText.ForeColor = System.Drawing.Color.White;
            this.lbTitleText.Location = new System.Drawing.Point(36, 9);
            this.lbTitleText.Name = "lbTitleText";
            this.lbTitleText.Size = new System.Drawing.Size(33, 14);
            this.lbTitleText.TabIndex = 0;
            this.lbTitleText.Text = "Title";
            this.lbTitleText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbTitleText_MouseDown);
            // 
            // UI_Screen
            // 
            this.BackgroundImage = global::BradeLix.Properties.Resources.BG_UserInterface01;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.lbTrialInfo);
            this.Controls.Add(this.lbTitleText);
            this.Controls.Add(this.pbxMinimize);
            this.Controls.Add(this.llbChangeUser);
            this.Controls.Add(this.lbUserIdLabel);
            this.Controls.Add(this.pbxIcon);
            this.Controls.Add(this.lbUserId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UI_Screen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.UI_Screen_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_FORM_Screen_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.PictureBox pbxMinimize;
        protected System.Windows.Forms.LinkLabel llbChangeUser;
        protected System.Windows.Forms.Label lbTrialInfo;
        protected System.Windows.Forms.Label lbUserIdLabel;
        protected System.Windows.Forms.PictureBox pbxIcon;
        protected System.Windows.Forms.Label lbUserId;
        protected System.Windows.Forms.Label lbTitleText;
    }
}
