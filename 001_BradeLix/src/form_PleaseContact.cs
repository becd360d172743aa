/*
 * Sets the title bar and the contact block from APP_Config when the form loads, while Info can be
 * set by the caller at any time. The optional verify button only forwards its click to subscribers
 * and never closes the form itself.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Shows a message (Info) followed by the contact details. Opened with true, it also offers
    /// the manual entry of a verification code through VerifyLicenseButtonClick.
    /// </summary>
    public partial class form_PleaseContact : UI_FORM_BASE_DB
    {
        public event VerifyLicenseButtonClickHandler VerifyLicenseButtonClick;

        public form_PleaseContact()
            : this(false)
        {
        }

        public form_PleaseContact(bool showVerifyLicenseButton)
        {
            InitializeComponent();
            // Visibility is fixed at construction, and the parameterless constructor passes false,
            // so that path always hides the button.
            btVerifyLicense.Visible = showVerifyLicenseButton;
        }

        public string Info
        {
            get { return lbInfo.Text; }
            set { lbInfo.Text = value; }
        }

        private void form_PleaseContact_Load(object sender, EventArgs e)
        {
            this.Text = APP_Config.GetShortTitleBarText();
            lbContact.Text = APP_Config.ProductName + Environment.NewLine +
                             "โทร. " + APP_Config.PhoneNumber + Environment.NewLine +
                             "E-mail : " + APP_Config.Email_Support + Environment.NewLine +
                             APP_Config.WebSite;
        }

        private void btVerifyLicense_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing, and the form stays open in either case,
            // so any closing is left to the handler.
            if (VerifyLicenseButtonClick != null) VerifyLicenseButtonClick();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
