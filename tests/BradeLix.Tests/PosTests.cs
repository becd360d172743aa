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


        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        private static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);
        }

        private static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs an action; while it runs, a timer answers the first dialog of type TDialog with
        /// answer and closes every message box, whose texts are returned.
        /// </summary>
        private static List<string> Answering<TDialog>(Action<TDialog> answer, Action action) where TDialog : Form
        {
            var texts = new List<string>();
            bool answered = false;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox"))
                    {
                        var text = new List<string> { f.Text };
                        foreach (var fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                            if (fi.FieldType == typeof(string)) text.Add((string)fi.GetValue(f));
                        texts.Add(string.Join(" ", text));
                        f.DialogResult = DialogResult.OK;
                        f.Close();
                    }
                    else if (!answered && f is TDialog && f.Visible)
                    {
                        answered = true;
                        answer((TDialog)f);
                        if (f.Visible) f.Close();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// Picks an item by its code as the item code list does, sets the quantity and adds the row.
        /// </summary>
        private static List<string> AddRow(FormPOS pos, string itemCode, string qty)
        {
            Field<CheckBox>(pos, "SAL_cbxAutoAddRow").Checked = false;
            Field<TextBox>(pos, "SAL_atcItemCode").Text = itemCode;
            return Answering<Form>(f => { }, () =>
            {
                Call(pos, "SAL_atc_listItemCode_AutoCompleteSelected");
                Field<TextBox>(pos, "SAL_tbxQty").Text = qty;
                Click(pos, "SAL_btRecordRow_Click");
            });
        }

        private static object Invoice(string column, string invoiceNo)
        {
            return PosDatabase.Scalar("SELECT " + column + " FROM sal_invoice WHERE invoice_no=@n", new NpgsqlParameter("n", invoiceNo));
        }

        private static decimal Onhand()
        {
            return Convert.ToDecimal(PosDatabase.Scalar("SELECT loc_onhand FROM inv_loc_onhand WHERE lot_no='LA1' AND loc_id='L1'"));
        }

        /// <summary>
        /// Records the open bill as paid in cash through the cash dialog.
        /// </summary>
        private static List<string> PayCash(FormPOS pos, string received)
        {
            Field<RadioButton>(pos, "SAL_radCash").Checked = true;
            return Answering<frmSale_RecordCash>(f =>
            {
                Field<TextBox>(f, "tbxReceipt").Text = received;
                Click(f, "btRecord_Click");
            }, () => Click(pos, "SAL_btSaleRecord_Click"));
        }

        // A bill of 2 tablets at the customer type's price of 5, paid with 20 in cash: recording
        // the sale posts the invoice, takes the stock and keeps the change given.
        [Fact]
        public void CashSale_TakesTheStockAndPostsTheInvoice()
        {
            var pos = OpenPos();
            decimal before = Onhand();

            Assert.Empty(AddRow(pos, "A001", "2"));
            string invoiceNo = Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;
            Assert.Equal("O", Invoice("invoice_status", invoiceNo));
            Assert.Equal(10m, Convert.ToDecimal(Invoice("net_amount_inc_vat", invoiceNo)));
            Assert.Equal(before, Onhand());

            Assert.Empty(PayCash(pos, "20"));
            Assert.Equal("S", Invoice("invoice_status", invoiceNo));
            Assert.Equal(before - 2, Onhand());
            Assert.Equal(10m, Convert.ToDecimal(PosDatabase.Scalar("SELECT change FROM sal_receipt WHERE invoice_no=@n", new NpgsqlParameter("n", invoiceNo))));
            pos.Close();
        }
    }
}
