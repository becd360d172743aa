using System;
using System.Windows.Forms;

namespace Database_Upgrade_to_4_1
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void form_New_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the form fields into the upgrade object and runs it; the port is fixed at the
        /// PostgreSQL default 5432.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            Upgrade4_0_to_4_1 instance = new Upgrade4_0_to_4_1();
            instance.DatabaseName = tbDBName.Text;
            instance.Connection.Host = tbDBAddress.Text;
            instance.Connection.Port = 5432;
            instance.Connection.User = tbUser.Text;
            instance.Connection.Password = tbPassword.Text;
            // The database name is set twice: DatabaseName is used for the existence check,
            // Connection.Database for the actual connection.
            instance.Connection.Database = tbDBName.Text;

            // Do shows its own success or error message, so the result is not used here.
            bool r = instance.Do();
        }

        private void form_New_Shown(object sender, EventArgs e)
        {
            // Fills in defaults each time the form is first shown; the user can overwrite them
            // before clicking the button.
            tbDBAddress.Text = "127.0.0.1";
            tbDBName.Text = "pharmacy_db";

            tbUser.Text = "postgres";
            tbPassword.Text = "YOUR_PASSWORD";
        }
    }
}
