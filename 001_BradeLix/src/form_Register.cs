using System;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Registration window shown while License.TestLicense fails. A key code is stored only when
    /// it passes the same check TestLicense runs on the stored value; the try choice stores the
    /// trial code, which TestLicense accepts only in the Trial edition.
    /// </summary>
    public partial class form_Register : UI_FORM_BASE_DB
    {
        private bool disalbledTry = false;
        // Set before the window closes on a valid registration, so closing it then is not taken
        // as a request to leave the program.
        private bool isRegisterValid = false;

        public event RegisterValidHandler RegisterValid;
        public event RegisterCloseHandler RegisterClose;

        public form_Register()
        {
            InitializeComponent();
        }

        public bool DisalbledTry
        {
            get { return disalbledTry; }
            set { disalbledTry = value; }
        }

        /// <summary>
        /// The try choice is offered only in the Trial edition, before any trial has started, and
        /// not when the window is opened from a running trial copy.
        /// </summary>
        public void ResetTrialButton()
        {
            btTry.Enabled = !disalbledTry &&
                APP_Config.Edition == ApplicationEdition.Trial &&
                !License.IsRegistryFromTrial();
        }

        private void form_Register_Load(object sender, EventArgs e)
        {
            this.Text = "การลงทะเบียนโปรแกรม : " + APP_Config.GetShortTitleBarText();
            lbProductName.Text = APP_Config.ProductName + " " + APP_Config.ProductVersion;
            tbxLicenseId.Text = License.GetFormatProgramRegistryNumber();
            btTry.Text = "ทดลองใช้งาน " + APP_Config.TrialDaysAllow.ToString() + " วัน";
            lbContact.Text = "โทร. " + APP_Config.PhoneNumber + Environment.NewLine +
                             "E-mail : " + APP_Config.Email_Support + Environment.NewLine +
                             APP_Config.WebSite;
            ResetTrialButton();
            tbxKeyCode.Focus();
        }

        /// <summary>
        /// The two steps License.TestLicense runs: the key code is unlocked with this machine's
        /// contact code, and the result must turn the contact code back into the disk serial.
        /// </summary>
        private bool is_key_code_of_this_machine(string keyCode)
        {
            string systemSerialNumber = SET_Encryption.TrimCodeText(SET_Encryption.GetHDDSerialNumber());
            if (systemSerialNumber == string.Empty) return false;

            string contactCode = License.GetProgramRegistryNumber();
            string decryptedKeyCode = SET_Encryption.DecryptionB(keyCode, contactCode);
            string systemSerialDecrypt = SET_Encryption.DecryptionA(contactCode, decryptedKeyCode);

            return systemSerialDecrypt == systemSerialNumber;
        }

        private void btRegister_Click(object sender, EventArgs e)
        {
            string keyCode = SET_Encryption.TrimCodeText(tbxKeyCode.Text);

            if (keyCode != string.Empty && is_key_code_of_this_machine(keyCode))
            {
                if (UTIL_Registry.SetApplicationRegistry(APP_Config.RegValueName_KeyCode, keyCode))
                {
                    isRegisterValid = true;
                    this.Close();
                    if (RegisterValid != null) RegisterValid();
                }
                else
                {
                    MessageBox.Show("ไม่สามารถบันทึก Key code ได้ !", APP_Config.CaptionError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Key code ไม่ถูกต้อง !" + Environment.NewLine +
                    "กรุณาตรวจสอบ Key code ที่ได้รับสำหรับ License id. นี้อีกครั้ง",
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbxKeyCode.Focus();
                tbxKeyCode.SelectAll();
            }
        }

        private void btTry_Click(object sender, EventArgs e)
        {
            // The start time is written once; License keeps an earlier one when it exists.
            License.TrialVersionRecordStartTime();
            if (UTIL_Registry.SetApplicationRegistry(APP_Config.RegValueName_KeyCode, APP_Config.TrialRegistryCode))
            {
                isRegisterValid = true;
                this.Close();
                if (RegisterValid != null) RegisterValid();
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void form_Register_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!isRegisterValid)
            {
                if (RegisterClose != null) RegisterClose();
            }
        }
    }
}
