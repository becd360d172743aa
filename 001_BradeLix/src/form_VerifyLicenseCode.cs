/*
 * Load shows this machine's formatted licence id and, when a code is already stored, the current
 * code in display form. OK removes that display formatting with TrimCodeText.
 * is_code_of_this_license then decodes the code and compares the licence id carried inside it with
 * License.GetLicenseId. Only a matching code is written to the registry, after which the form
 * closes and VerificationCodeChanged is raised. A mismatch leaves the stored code untouched and
 * reselects the entered text.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Manual entry of a verification code. A code is stored only when it was issued for this
    /// machine's licence id; whether it is still in date is judged by the caller after
    /// VerificationCodeChanged.
    /// </summary>
    public partial class form_VerifyLicenseCode : UI_FORM_BASE_DB
    {
        public event VerificationCodeChangedHandler VerificationCodeChanged;

        public form_VerifyLicenseCode()
        {
            InitializeComponent();
        }

        private void form_VerifyLicenseCode_Load(object sender, EventArgs e)
        {
            this.Text = "Verification code : " + APP_Config.GetShortTitleBarText();
            tbxLicenseId.Text = License.GetFormattedLicenseId();

            string currentCode = UTIL_Registry.GetVerificationCode();
            if (currentCode != string.Empty)
                tbxVerificationCode.Text = SET_Encryption.FormatCodeText(currentCode, 4);
        }

        /// <summary>
        /// Returns false for an empty code, when this machine has no licence id, or when decoding
        /// throws. A malformed code is therefore reported as a mismatch rather than raised as an
        /// error.
        /// </summary>
        private bool is_code_of_this_license(string verificationCode)
        {
            bool result = false;
            string licenseId = License.GetLicenseId();
            if (verificationCode != string.Empty && licenseId != string.Empty)
            {
                try
                {
                    LicenseDecodeResult decoder = UTIL_VerifyLicense.ExtractVerificationCode(verificationCode);
                    result = decoder.LicenseId == licenseId;
                }
                catch { }
            }
            return result;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string verificationCode = SET_Encryption.TrimCodeText(tbxVerificationCode.Text);

            if (is_code_of_this_license(verificationCode))
            {
                // The code is stored before the event is raised, so handlers that read it back
                // from the registry get the new value.
                UTIL_Registry.SetVerificationCode(verificationCode);
                this.Close();
                if (VerificationCodeChanged != null) VerificationCodeChanged();
            }
            else
            {
                MessageBox.Show("Verification code ไม่ถูกต้อง หรือไม่ใช่ของ License id. นี้ !",
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbxVerificationCode.Focus();
                tbxVerificationCode.SelectAll();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
