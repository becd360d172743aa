/*
 * Fills the about dialog at load time from APP_Config and License, so every text it shows comes
 * from configuration and the machine's licence id rather than from the design-time placeholders;
 * the web link and the OK button are its only actions.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// About window: product, version, edition, this machine's licence id and the contact details.
    /// </summary>
    public partial class AboutBox1 : UI_FORM_BASE_DB
    {
        public AboutBox1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Load, after InitializeComponent has created the labels, so each assignment here
        /// replaces the placeholder text set in the designer.
        /// </summary>
        private void AboutBox1_Load(object sender, EventArgs e)
        {
            this.Text = "เกี่ยวกับโปรแกรม " + APP_Config.ProductTradeName;
            lbProductName.Text = APP_Config.ProductName;
            lbVersion.Text = "Version " + APP_Config.ProductVersion + "  " + APP_Config.GetEditionDescription();
            lbLicenseId.Text = "License id. : " + License.GetFormattedLicenseId();
            lbContact.Text = "โทร. " + APP_Config.PhoneNumber + Environment.NewLine +
                             "E-mail : " + APP_Config.Email_Support;
            linkWeb.Text = APP_Config.WebSite;
        }

        private void linkWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(APP_Config.WebSite);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
