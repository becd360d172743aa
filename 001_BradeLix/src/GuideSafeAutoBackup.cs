/*
 * Backup-location warning form. The constructor builds the message around the given drive name and
 * uses its flag to decide whether the settings button appears at all. When the button appears, the
 * Shown handler checks the right and either enables the button or shows the red notice; when it
 * does not, no check runs and the notice stays hidden. A click closes the form before raising
 * AutoBackupOpenConfigPage, and the message label doubles as a drag handle.
 */
namespace BradeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Guide shown when the automatic backup folder is on the system drive. Opened with true it
    /// offers a button to the auto-backup settings page (right "BACKUP-CFG"); the data manager
    /// opens it with false from that page itself.
    /// </summary>
    public class GuideSafeAutoBackup : GuideInitBASE
    {
        private Button btGoAutoBackupConfig;
        private IContainer components = null;
        public event AutoBackupOpenConfigPageHandler AutoBackupOpenConfigPage;
        private Label lbInfo;
        private Label lbLimitInfo1;
        /// <summary>
        /// Kept from the constructor because the rights check happens later, on Shown.
        /// </summary>
        private bool showOpenConfigPage;

        public GuideSafeAutoBackup(bool showOpenConfigPage, string systemDrive)
        {
            this.InitializeComponent();
            this.showOpenConfigPage = showOpenConfigPage;
            // systemDrive is inserted exactly as given, so the caller decides its format.
            this.lbInfo.Text = "โฟลเดอร์ที่เก็บไฟล์สำรองข้อมูลอัตโนมัติ อยู่ในไดรฟ์ " + systemDrive +
                " ซึ่งเป็นไดรฟ์เดียวกับระบบปฏิบัติการ Windows" + Environment.NewLine + Environment.NewLine +
                "หากระบบปฏิบัติการเสียหายหรือต้องติดตั้งใหม่ ไฟล์สำรองข้อมูลอาจสูญหายไปพร้อมกัน" + Environment.NewLine + Environment.NewLine +
                "ควรกำหนดโฟลเดอร์สำรองข้อมูลไว้ในไดรฟ์อื่น หรือในอุปกรณ์เก็บข้อมูลภายนอก";
            this.btGoAutoBackupConfig.Visible = showOpenConfigPage;
            // Hidden from the start so the notice never appears while the button is hidden; Shown
            // can reveal it only when the flag is true.
            this.lbLimitInfo1.Visible = false;
        }

        private void btGoAutoBackupConfig_Click(object sender, EventArgs e)
        {
            // Closes first so the page opened by the handler is not covered by this guide.
            base.Close();
            if (this.AutoBackupOpenConfigPage != null)
            {
                this.AutoBackupOpenConfigPage();
            }
        }

        private void GuideSafeAutoBackup_Shown(object sender, EventArgs e)
        {
            if (this.showOpenConfigPage)
            {
                bool isAuthorized = base.IsPageAuthorized("BACKUP-CFG");
                this.btGoAutoBackupConfig.Enabled = isAuthorized;
                this.lbLimitInfo1.Visible = !isAuthorized;
            }
        }

        private void InitializeComponent()
        {
            this.btGoAutoBackupConfig = new Button();
            this.lbInfo = new Label();
            this.lbLimitInfo1 = new Label();
            base.SuspendLayout();
            this.btGoAutoBackupConfig.Location = new Point(0xf9, 0xf7);
            this.btGoAutoBackupConfig.Name = "btGoAutoBackupConfig";
            this.btGoAutoBackupConfig.Size = new Size(0x9d, 0x1a);
            this.btGoAutoBackupConfig.TabIndex = 2;
            this.btGoAutoBackupConfig.Text = "ตั้งค่าการสำรองข้อมูล";
            this.btGoAutoBackupConfig.UseVisualStyleBackColor = true;
            this.btGoAutoBackupConfig.Click += new EventHandler(this.btGoAutoBackupConfig_Click);
            this.lbInfo.BackColor = Color.Transparent;
            this.lbInfo.Location = new Point(0x18, 50);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(0x17d, 0x9d);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.MouseDown += new MouseEventHandler(this.lbInfo_MouseDown);
            this.lbLimitInfo1.AutoSize = true;
            this.lbLimitInfo1.ForeColor = Color.Red;
            this.lbLimitInfo1.Location = new Point(0x18, 0xdb);
            this.lbLimitInfo1.Name = "lbLimitInfo1";
            this.lbLimitInfo1.Size = new Size(0x11d, 0x10);
            this.lbLimitInfo1.TabIndex = 1;
            this.lbLimitInfo1.Text = "(คุณไม่ได้รับสิทธิ์ในการตั้งค่าการสำรองข้อมูลอัตโนมัติ !)";
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1aa, 0x120);
            base.Controls.Add(this.lbLimitInfo1);
            base.Controls.Add(this.btGoAutoBackupConfig);
            base.Controls.Add(this.lbInfo);
            base.Name = "GuideSafeAutoBackup";
            this.Text = "แนะนำ : ความปลอดภัยของไฟล์สำรองข้อมูล";
            base.Shown += new EventHandler(this.GuideSafeAutoBackup_Shown);
            base.Controls.SetChildIndex(this.lbInfo, 0);
            base.Controls.SetChildIndex(this.btGoAutoBackupConfig, 0);
            base.Controls.SetChildIndex(this.lbLimitInfo1, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void lbInfo_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UI_FORM_BASE.ReleaseCapture();
                UI_FORM_BASE.SendMessage(base.Handle, 0xa1, 2, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
