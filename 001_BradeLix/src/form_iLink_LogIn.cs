/*
 * Load pre-fills the company and user ids from the stored registry values; the password box is
 * always left empty. OK sends the trimmed ids and the untrimmed password to iServiceAuthenticate,
 * with a wait cursor. Allow stores all three values, closes the form and raises iServiceLogin with
 * true. Invalid and NotAllow show a warning, keep the form open and raise the event with false.
 * Any other result raises no event.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BradeLix
{
    /// <summary>
    /// Sign-in to the iLink service. The company id, user id and password are checked by the
    /// service; an accepted sign-in is kept under the iService registry key, where the licence
    /// list requests read it.
    /// </summary>
    public partial class form_iLink_LogIn : UI_FORM_BASE_DB
    {
        public event iServiceLoginHandler iServiceLogin;

        public form_iLink_LogIn()
        {
            InitializeComponent();
        }

        private void form_iLink_LogIn_Load(object sender, EventArgs e)
        {
            this.Text = APP_Config.iLinkServiceName;
            tbxCompanyId.Text = UTIL_Registry.GetIServiceStringValue("CompanyId");
            tbxUserId.Text = UTIL_Registry.GetIServiceStringValue("UserId");
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string companyId = tbxCompanyId.Text.Trim();
            string userId = tbxUserId.Text.Trim();
            // The password is not trimmed, so leading or trailing spaces count as part of it.
            string password = tbxPassword.Text;

            this.Cursor = Cursors.WaitCursor;
            IServiceAuthentication auth = UTIL_iService.iServiceAuthenticate(IService.iLink, companyId, userId, password, true);
            this.Cursor = Cursors.Default;

            switch (auth.iServiceAuthenticationResult)
            {
                case IServiceAuthenticationResult.Allow:
                    // SetIServiceStringValue writes only into an existing key.
                    Registry.LocalMachine.CreateSubKey(APP_Config.iServiceRegistrySubKey);
                    UTIL_Registry.SetIServiceStringValue("CompanyId", companyId);
                    UTIL_Registry.SetIServiceStringValue("UserId", userId);
                    UTIL_Registry.SetIServiceStringValue("Password", password);
                    this.Close();
                    // Subscribers hear of success only after all three values are in the registry,
                    // so they can read them at once.
                    if (iServiceLogin != null) iServiceLogin(new iServiceLoginArgs(true));
                    break;

                case IServiceAuthenticationResult.Invalid:
                    MessageBox.Show("รหัสบริษัท รหัสผู้ใช้ หรือรหัสผ่านไม่ถูกต้อง", APP_Config.CaptionWarning,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // A rejected sign-in keeps the dialog open for another try while still telling
                    // subscribers it failed.
                    if (iServiceLogin != null) iServiceLogin(new iServiceLoginArgs(false));
                    break;

                case IServiceAuthenticationResult.NotAllow:
                    MessageBox.Show("ผู้ใช้นี้ไม่ได้รับอนุญาตให้ใช้บริการ " + APP_Config.iLinkServiceName, APP_Config.CaptionWarning,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (iServiceLogin != null) iServiceLogin(new iServiceLoginArgs(false));
                    break;

                // NotConnected: iServiceAuthenticate has already shown its message.
                default:
                    break;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
