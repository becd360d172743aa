using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace BradeLix.Tests
{
    /// <summary>
    /// A database made from the shipped schema and seed, holding one item (A001) with a lot of 100
    /// tablets in the sale location, a customer price, and the walk-in customer; the program's
    /// settings point at it and the admin user is signed in. Bills are printed into a folder of
    /// their own.
    /// </summary>
    public class PosDatabase : IDisposable
    {
        internal const string DbName = "bradelix_pos_tests";
        internal readonly string PrintDir = Path.Combine(Path.GetTempPath(), "bradelix-pos-tests-print");
        private readonly string savedDbName = APP_Config.bradeLix_dbName;

        public PosDatabase()
        {
            string dbsetup = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dbsetup, "001_BradeLix", "dbsetup"))) dbsetup = Path.GetDirectoryName(dbsetup);
            dbsetup = Path.Combine(dbsetup, "001_BradeLix", "dbsetup");

            Psql("-d postgres -c \"DROP DATABASE IF EXISTS " + DbName + " WITH (FORCE)\"");
            Psql("-d postgres -c \"CREATE DATABASE " + DbName + " ENCODING 'UTF8' TEMPLATE template0\"");
            Psql("-d " + DbName + " -f \"" + Path.Combine(dbsetup, "schema.sql") + "\"");
            Psql("-d " + DbName + " -f \"" + Path.Combine(dbsetup, "seed.sql") + "\"");

            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(APP_Config.ApplicationRegistrySubKey).Close();
            Assert.True(UTIL_Database.SetDbAccessPassword(APP_Config.PgSuperPassword));
            Psql("-d postgres -c \"ALTER USER postgres PASSWORD '" + UTIL_Database.GetDbAccessPassword() + "'\"");
            APP_Config.bradeLix_dbName = DbName;
            APP_Config.UserId = "admin";
            Environment.SetEnvironmentVariable("BRADELIX_PRINT_DIR", PrintDir);
            if (Directory.Exists(PrintDir)) Directory.Delete(PrintDir, true);

            Execute(
                "INSERT INTO inv_unit (unit_id, unit_desc_local) VALUES ('TAB', 'เม็ด');" +
                "INSERT INTO inv_location (loc_id, loc_name, shop_id, is_sale_loc, sale_loc_seq) VALUES ('L1', 'หน้าร้าน', @shop, true, 1);" +
                "INSERT INTO inv_item (item_code, trade_name, pur_unit_id, sal_unit_id, default_loc_id) VALUES ('A001', 'Aspirin', 'TAB', 'TAB', 'L1');" +
                "INSERT INTO inv_item_unit_data (item_code, unit_id, item_onhand, item_unit_cost) VALUES ('A001', 'TAB', 100, 2.5);" +
                "INSERT INTO inv_item_unit_price (item_code, unit_id, customer_type, item_unit_price) VALUES ('A001', 'TAB', '01', 5), ('A001', 'TAB', '02', 4);" +
                "INSERT INTO inv_lot (lot_no, item_code, owner_id, lot_receive_date) VALUES ('LA1', 'A001', @owner, '2024-03-01');" +
                "INSERT INTO inv_lot_unit_data (lot_no, unit_id, lot_onhand, lot_unit_cost) VALUES ('LA1', 'TAB', 100, 2.5);" +
                "INSERT INTO inv_loc_onhand (item_code, owner_id, loc_id, lot_no, unit_id, loc_onhand) VALUES ('A001', @owner, 'L1', 'LA1', 'TAB', 100);" +
                "INSERT INTO sal_customer (customer_id, customer_type, company_name) VALUES ('C1', '01', 'Walk-in');" +
                "INSERT INTO sys_person (person_id, person_type_id, first_name) VALUES ('C1', 'C', 'Walk-in');",
                new NpgsqlParameter("shop", APP_Config.ShopId), new NpgsqlParameter("owner", APP_Config.ShopOwnerCode));

            // As the main menu does on start.
            DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
            comSetting.Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
            comSetting.dbOpen();
            Assert.True(comSetting.TestAndReBuildDefaultComSetting(APP_Config.ClientId));
            comSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosDefaultCustomerId, "C1");
            comSetting.dbClose();
        }

        internal static void Execute(string sql, params NpgsqlParameter[] parameters)
        {
            using (var conn = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn))
                {
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        internal static object Scalar(string sql, params NpgsqlParameter[] parameters)
        {
            using (var conn = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn))
                {
                    cmd.Parameters.AddRange(parameters);
                    return cmd.ExecuteScalar();
                }
            }
        }

        private static void Psql(string arguments)
        {
            var psi = new ProcessStartInfo("runuser", "-u postgres -- psql -X -q -v ON_ERROR_STOP=1 " + arguments)
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                p.StandardOutput.ReadToEnd();
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, err);
            }
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            APP_Config.bradeLix_dbName = savedDbName;
            NpgsqlConnection.ClearAllPools();
            Psql("-d postgres -c \"DROP DATABASE IF EXISTS " + DbName + " WITH (FORCE)\"");
        }
    }

    /// <summary>
    /// The sale screen as the main menu opens it, driven through its own handlers.
    /// </summary>
    [Collection("bradelix database")]
    public class PosTests : IClassFixture<PosDatabase>
    {
        private readonly PosDatabase db;

        public PosTests(PosDatabase db)
        {
            this.db = db;
        }

        private static FormPOS OpenPos()
        {
            var pos = new FormPOS();
            pos.SetupForm();
            pos.UserInterfaceStarter();
            pos.Show();
            Application.DoEvents();
            return pos;
        }

        [Fact]
        public void Opens()
        {
            var pos = OpenPos();
            pos.Close();
        }
    }
}
