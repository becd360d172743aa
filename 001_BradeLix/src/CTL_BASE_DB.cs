/*
 * Adds a database connection factory to the base control, for controls that query data.
 */
namespace BradeLix
{
    using Npgsql;
    using NpgsqlTypes;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;

    public class CTL_BASE_DB : CTL_BASE
    {
        public CTL_BASE_DB()
        {
        }

        /// <summary>
        /// Builds a new, unopened connection on each call; callers open and close it through the
        /// object they attach it to.
        /// </summary>
        protected NpgsqlConnection NewDbConnection()
        {
            return new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.BackColor = System.Drawing.SystemColors.Control;
            base.ResumeLayout(false);
        }
    }
}
