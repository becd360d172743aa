/*
 * Loading fills the user combo with every user_id, ordered by UPPER(user_id) so case does not
 * split the list, and selects the first entry; Shown then puts focus in the password box, so the
 * usual path is typing a password and pressing OK. OK checks the selected id and typed password
 * with DTO_User.UserValidate on a fresh connection that is opened just for that call and closed
 * again. On failure nothing changes: the user is warned and the password is selected for retyping.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Signs another user in without leaving the program: the user id and password are checked
    /// against sys_user, and on success APP_Config.UserId changes and SwitchUserValid is raised.
    /// </summary>
    public partial class form_SwitchUser : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Raised only after a successful check. By then APP_Config.UserId already holds the new
        /// id, so handlers see the new user.
        /// </summary>
        public event SwitchUserValidHandler SwitchUserValid;

        public form_SwitchUser()
        {
            InitializeComponent();
        }

        private void form_SwitchUser_Load(object sender, EventArgs e)
        {
            this.Text = "เปลี่ยนผู้ใช้งาน : " + APP_Config.GetShortTitleBarText();

            DTO_User dtoUser = new DTO_User();
            dtoUser.Connection = NewDbConnection();
            dtoUser.dbOpen();
            string[] fields = { "user_id" };
            string[] orderByFields = { "UPPER(user_id)" };
            DataTable dt = dtoUser.GetDataTable(fields, string.Empty, orderByFields);
            dtoUser.dbClose();

            cboUserId.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cboUserId.Items.Add(dt.Rows[i]["user_id"].ToString());
            }
            // With no users the combo has no selection, and btOK_Click then returns at once
            // without checking anything.
            if (cboUserId.Items.Count > 0) cboUserId.SelectedIndex = 0;
        }

        private void form_SwitchUser_Shown(object sender, EventArgs e)
        {
            tbxPassword.Focus();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (cboUserId.SelectedIndex < 0) return;
            string userId = cboUserId.SelectedItem.ToString();

            DTO_User dtoUser = new DTO_User();
            dtoUser.Connection = NewDbConnection();
            dtoUser.dbOpen();
            bool isValid = dtoUser.UserValidate(userId, tbxPassword.Text);
            dtoUser.dbClose();

            if (isValid)
            {
                APP_Config.UserId = userId;
                this.Close();
                // The form is closed before the event fires, so handlers run with this dialog
                // already gone.
                if (SwitchUserValid != null) SwitchUserValid();
            }
            else
            {
                MessageBox.Show("รหัสผ่านไม่ถูกต้อง กรุณาลองใหม่อีกครั้ง", APP_Config.CaptionWarning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbxPassword.Focus();
                // SelectAll lets the next attempt overwrite the wrong password instead of
                // appending to it.
                tbxPassword.SelectAll();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
