/*
 * Collects the server address, user, password and database name, then runs the 4.0 to 4.1 upgrade
 * when the button is clicked. The click handler builds a connection string from the fields, opens
 * the connection, runs Do (which reports its own outcome in a message box) and closes the
 * connection.
 */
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

        private void btnProcess_Click(object sender, EventArgs e)
        {
            Upgrade4_0_to_4_1 instance = new Upgrade4_0_to_4_1();
            instance.DatabaseName = tbDBName.Text;
            // The database name is set twice: DatabaseName is used for the existence check,
            // the connection for the upgrade itself.
            instance.Connection = new Npgsql.NpgsqlConnection(UTIL_Database.GetDataConnectionString(tbDBAddress.Text, tbUser.Text, tbPassword.Text, tbDBName.Text));
            // Do works over an already open Connection, so dbOpen must come before it, and dbClose
            // follows once Do returns.
            instance.dbOpen();

            bool r = instance.Do();
            instance.dbClose();
        }

        private void form_New_Shown(object sender, EventArgs e)
        {
            tbDBAddress.Text = "127.0.0.1";
            tbDBName.Text = "pharmacy_db";

            tbUser.Text = "postgres";
            tbPassword.Text = "YOUR_PASSWORD";
        }
    }
}
