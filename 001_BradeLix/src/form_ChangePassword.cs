/*
 * Checks the new password's length and its confirmation on the form first, and only then touches
 * the database. It opens one DTO_User connection, verifies the old password with UserValidate and,
 * only if that passes, calls ChangePassword on the same object. Each failure shows a warning, puts
 * focus on the field at fault and leaves the dialog open; only a successful change closes it.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Changes the signed-in user's password: the current one must match sys_user, and the new one
    /// follows the 4 to 16 characters the user accounts page allows.
    /// </summary>
    public partial class form_ChangePassword : UI_FORM_BASE_DB
    {
        public form_ChangePassword()
        {
            InitializeComponent();
        }

        private void form_ChangePassword_Load(object sender, EventArgs e)
        {
            this.Text = "เปลี่ยนรหัสผ่าน : " + APP_Config.GetShortTitleBarText();
            // The id comes from APP_Config and the box is read-only, so only the signed-in account
            // can be changed here.
            tbxUserId.Text = APP_Config.UserId;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string newPassword = tbxNewPassword.Text;

            // The bounds are inclusive: a 3-character entry is rejected, while 4 and 16 characters
            // pass.
            if (newPassword.Length < 4 || newPassword.Length > 16)
            {
                MessageBox.Show("รหัสผ่านใหม่ต้องมีความยาว 4 - 16 ตัวอักษร", APP_Config.CaptionWarning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbxNewPassword.Focus();
                return;
            }
            // This runs only after the length check, so a too-short entry warns about length even
            // when the two entries also differ.
            if (newPassword != tbxConfirmPassword.Text)
            {
                MessageBox.Show("การยืนยันรหัสผ่านใหม่ไม่ตรงกัน", APP_Config.CaptionWarning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbxConfirmPassword.Focus();
                tbxConfirmPassword.SelectAll();
                return;
            }

            // The connection is opened before validation so that the old-password check and the
            // update share it; every return after dbOpen calls dbClose first.
            DTO_User dtoUser = new DTO_User();
            dtoUser.Connection = NewDbConnection();
            dtoUser.dbOpen();
            if (!dtoUser.UserValidate(APP_Config.UserId, tbxOldPassword.Text))
            {
                dtoUser.dbClose();
                MessageBox.Show("รหัสผ่านเดิมไม่ถูกต้อง", APP_Config.CaptionWarning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbxOldPassword.Focus();
                tbxOldPassword.SelectAll();
                return;
            }
            bool isChanged = dtoUser.ChangePassword(APP_Config.UserId, newPassword);
            // dbClose comes before either message box, so the connection is released whatever the
            // outcome.
            dtoUser.dbClose();

            if (isChanged)
            {
                MessageBox.Show("เปลี่ยนรหัสผ่านเรียบร้อยแล้ว", APP_Config.GetShortTitleBarText(),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                // On failure the dialog stays open with all entries kept, so the user can try
                // again.
                MessageBox.Show("ไม่สามารถเปลี่ยนรหัสผ่านได้", APP_Config.CaptionError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
