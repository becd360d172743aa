using System;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Asks for the database host when it cannot be reached. A new host is stored in the registry
    /// ("Host") only after a connection to it succeeds; closing the window asks the program to
    /// end.
    /// </summary>
    public partial class form_ChangeDbHost : UI_FORM_BASE_DB
    {
        // Set before the window closes on a stored host, so closing it then does not end the
        // program through ApplicationClose.
        private bool isChangeSuccess = false;

        public event DbConnectionInfo_ChangeSuccessHandler DbConnectionInfo_ChangeSuccess;
        public event ApplicationCloseHandler ApplicationClose;

        public form_ChangeDbHost()
        {
            InitializeComponent();
        }

        private void form_ChangeDbHost_Load(object sender, EventArgs e)
        {
            this.Text = APP_Config.GetShortTitleBarText();
            tbxDbHost.Text = UTIL_Registry.GetHost();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            string dbHost = tbxDbHost.Text.Trim();
            if (dbHost == string.Empty)
            {
                tbxDbHost.Focus();
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            // TestSystemDbAccess shows the connection error itself when it fails.
            DatabaseAccessResult access = UTIL_Database.TestSystemDbAccess(dbHost, APP_Config.PgSuperUser, UTIL_Database.GetDbAccessPassword());
            this.Cursor = Cursors.Default;

            if (access == DatabaseAccessResult.Success)
            {
                if (UTIL_Registry.SetHost(dbHost))
                {
                    isChangeSuccess = true;
                    this.Close();
                    if (DbConnectionInfo_ChangeSuccess != null) DbConnectionInfo_ChangeSuccess();
                }
            }
            else
            {
                tbxDbHost.Focus();
                tbxDbHost.SelectAll();
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void form_ChangeDbHost_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!isChangeSuccess)
            {
                ApplicationCloseArgs args = new ApplicationCloseArgs(MenuItems.NONE);
                if (ApplicationClose != null) ApplicationClose(args);
            }
        }
    }
}
