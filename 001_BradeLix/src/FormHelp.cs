using System;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// The help screen of the main menu: product, version and edition, this machine's licence id
    /// and how to reach support. Menu bar, alerts, auto backup and user switch come from UI_Screen.
    /// </summary>
    public partial class FormHelp : UI_Screen
    {
        public FormHelp()
        {
            InitializeComponent();
            _MENU_ID = MenuItems.HELP;
        }

        /// <summary>
        /// UserInterfaceStarter : รวบรวมฟังก์ชั่นเพื่อกำหนดค่าพื้นฐานให้แบบฟอร์ม
        /// </summary>
        public void UserInterfaceStarter()
        {
            lbProductName.Text = APP_Config.ProductName;
            lbVersion.Text = "Version " + APP_Config.ProductVersion + "  " + APP_Config.GetEditionDescription();
            lbLicenseId.Text = "License id. : " + License.GetFormattedLicenseId();
            lbSupport.Text = "สอบถามการใช้งานและแจ้งปัญหาการใช้งานโปรแกรม" + Environment.NewLine + Environment.NewLine +
                             "โทร. " + APP_Config.PhoneNumber + Environment.NewLine +
                             "E-mail : " + APP_Config.Email_Support;
            linkWeb.Text = APP_Config.WebSite;
        }

        private void linkWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(APP_Config.WebSite);
        }

        private void btAbout_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutBox = new AboutBox1();
            aboutBox.ShowDialog();
            aboutBox.Dispose();
        }
    }
}
