/*
 * A dialog that backs up the database to a chosen folder and file name. btStartBackup_Click
 * validates the inputs, adds the backup extension if needed, and runs the backup synchronously
 * while both buttons are disabled. BackupCompleted is raised only when the backup succeeds. The
 * folder box is read-only, so btFolderBrowse_Click is the only way to change the folder.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Manual backup: the folder and the suggested file name can be changed before the backup
    /// starts. BackupCompleted is raised once the file is written.
    /// </summary>
    public class form_Backup : UI_FORM_BASE
    {
        /// <summary>
        /// Has no arguments and is checked for subscribers before raising. It fires only after
        /// UTIL_Database.DatabaseBackup returns true.
        /// </summary>
        public event BackupCompletedHandler BackupCompleted;

        public form_Backup(string folderName, string backupFileName)
        {
            InitializeComponent();
            Text = APP_Config.GetShortTitleBarText() + " - สำรองข้อมูล";
            tbxFolderName.Text = folderName;
            tbxFileName.Text = backupFileName;
        }

        /// <summary>
        /// Escape closes the form only while btClose is enabled, which is false while a backup is
        /// running.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    if (btClose.Enabled) this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// Rejects a missing folder or a blank file name with a warning and leaves both buttons
        /// unchanged. A name that already ends in "." plus the extension, in any letter case, is
        /// kept as typed; any other name gets the extension appended. The full path is the folder,
        /// a backslash, then the file name.
        /// </summary>
        private void btStartBackup_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(tbxFolderName.Text))
            {
                MessageBox.Show("ไม่พบโฟลเดอร์ " + tbxFolderName.Text + " !" + Environment.NewLine + "กรุณาระบุโฟลเดอร์เก็บไฟล์สำรองใหม่", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string fileName = tbxFileName.Text.Trim();
            if (fileName == string.Empty)
            {
                MessageBox.Show("กรุณาระบุชื่อไฟล์สำรองข้อมูล !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!fileName.EndsWith("." + APP_Config.BackupFileExtension, StringComparison.OrdinalIgnoreCase))
                fileName = fileName + "." + APP_Config.BackupFileExtension;

            btStartBackup.Enabled = false;
            btClose.Enabled = false;
            lbMessage.ForeColor = System.Drawing.Color.Black;
            lbMessage.Text = "กำลังทำการสำรองข้อมูล .....";
            // Repaints the form so the progress message is visible before the backup call blocks
            // the UI thread.
            this.Refresh();
            Cursor = Cursors.WaitCursor;
            bool result = UTIL_Database.DatabaseBackup(tbxFolderName.Text + "\\" + fileName);
            Cursor = Cursors.Default;
            btClose.Enabled = true;
            // On success, the start button stays disabled, so another backup requires reopening
            // the form. On failure, it is re-enabled for a retry, and UTIL_Database's error text
            // is shown only when it is non-empty.
            if (result)
            {
                lbMessage.ForeColor = System.Drawing.Color.MediumBlue;
                lbMessage.Text = "การสำรองข้อมูลเสร็จสมบูรณ์." + Environment.NewLine + fileName;
                if (BackupCompleted != null) BackupCompleted();
            }
            else
            {
                btStartBackup.Enabled = true;
                lbMessage.ForeColor = System.Drawing.Color.Red;
                lbMessage.Text = "การสำรองข้อมูลล้มเหลว !!";
                if (UTIL_Database.DatabaseProcessErrorMessage != string.Empty)
                    MessageBox.Show(UTIL_Database.DatabaseProcessErrorMessage, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The dialog opens at the current folder. Cancelling leaves the folder text unchanged, and
        /// the dialog is disposed in both cases.
        /// </summary>
        private void btFolderBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = tbxFolderName.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                tbxFolderName.Text = folderBrowserDialog.SelectedPath;
            }
            folderBrowserDialog.Dispose();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxFolderName;
        private System.Windows.Forms.TextBox tbxFileName;
        private System.Windows.Forms.Button btFolderBrowse;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Button btStartBackup;
        private System.Windows.Forms.Button btClose;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxFolderName = new System.Windows.Forms.TextBox();
            this.tbxFileName = new System.Windows.Forms.TextBox();
            this.btFolderBrowse = new System.Windows.Forms.Button();
            this.lbMessage = new System.Windows.Forms.Label();
            this.btStartBackup = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 25);
            this.label1.Name = "label1";
            this.label1.Text = "โฟลเดอร์เก็บไฟล์สำรอง";
            // 
            // tbxFolderName
            // 
            this.tbxFolderName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbxFolderName.Location = new System.Drawing.Point(170, 22);
            this.tbxFolderName.Name = "tbxFolderName";
            this.tbxFolderName.ReadOnly = true;
            this.tbxFolderName.Size = new System.Drawing.Size(361, 23);
            this.tbxFolderName.TabIndex = 0;
            // 
            // btFolderBrowse
            // 
            this.btFolderBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFolderBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btFolderBrowse.Image = global::BradeLix.Properties.Resources.ico_folder_find;
            this.btFolderBrowse.Location = new System.Drawing.Point(537, 20);
            this.btFolderBrowse.Name = "btFolderBrowse";
            this.btFolderBrowse.Size = new System.Drawing.Size(32, 26);
            this.btFolderBrowse.TabIndex = 1;
            this.btFolderBrowse.Click += new System.EventHandler(this.btFolderBrowse_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 62);
            this.label2.Name = "label2";
            this.label2.Text = "ชื่อไฟล์สำรองข้อมูล";
            // 
            // tbxFileName
            // 
            this.tbxFileName.Location = new System.Drawing.Point(170, 59);
            this.tbxFileName.Name = "tbxFileName";
            this.tbxFileName.Size = new System.Drawing.Size(361, 23);
            this.tbxFileName.TabIndex = 2;
            // 
            // lbMessage
            // 
            this.lbMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMessage.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbMessage.Location = new System.Drawing.Point(20, 96);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(549, 44);
            this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete_small;
            this.btClose.Location = new System.Drawing.Point(329, 152);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(79, 31);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "ปิด";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btStartBackup
            // 
            this.btStartBackup.Image = global::BradeLix.Properties.Resources.ico_play;
            this.btStartBackup.Location = new System.Drawing.Point(417, 152);
            this.btStartBackup.Name = "btStartBackup";
            this.btStartBackup.Size = new System.Drawing.Size(152, 31);
            this.btStartBackup.TabIndex = 3;
            this.btStartBackup.Text = "เริ่มต้นสำรองข้อมูล";
            this.btStartBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btStartBackup.UseVisualStyleBackColor = true;
            this.btStartBackup.Click += new System.EventHandler(this.btStartBackup_Click);
            // 
            // form_Backup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 198);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxFolderName);
            this.Controls.Add(this.btFolderBrowse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxFileName);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.btStartBackup);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_Backup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
