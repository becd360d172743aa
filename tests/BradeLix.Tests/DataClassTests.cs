using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace BradeLix.Tests
{
    /// <summary>
    /// A database made from the shipped schema (001_BradeLix/dbsetup) for the data class tests,
    /// made again for each run; the program's connection settings point at it.
    /// </summary>
    public class DataClassDatabase : IDisposable
    {
        internal const string DbName = "bradelix_data_tests";
        private readonly string savedDbName = APP_Config.bradeLix_dbName;

        public DataClassDatabase()
        {
            string dbsetup = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dbsetup, "001_BradeLix", "dbsetup"))) dbsetup = Path.GetDirectoryName(dbsetup);
            dbsetup = Path.Combine(dbsetup, "001_BradeLix", "dbsetup");


            Psql("-d postgres -c \"DROP DATABASE IF EXISTS " + DbName + " WITH (FORCE)\"");
            Psql("-d postgres -c \"CREATE DATABASE " + DbName + " ENCODING 'UTF8' TEMPLATE template0\"");
            Psql("-d " + DbName + " -f \"" + Path.Combine(dbsetup, "schema.sql") + "\"");
            Psql("-d " + DbName + " -f \"" + Path.Combine(dbsetup, "seed.sql") + "\"");

            // The server gets the password the program reads back from its registry "Access Code".
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(APP_Config.ApplicationRegistrySubKey).Close();
            Assert.True(UTIL_Database.SetDbAccessPassword(APP_Config.PgSuperPassword));
            Psql("-d postgres -c \"ALTER USER postgres PASSWORD '" + UTIL_Database.GetDbAccessPassword() + "'\"");
            APP_Config.bradeLix_dbName = DbName;
            APP_Config.UserId = "admin";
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
            APP_Config.bradeLix_dbName = savedDbName;
            NpgsqlConnection.ClearAllPools();
            Psql("-d postgres -c \"DROP DATABASE IF EXISTS " + DbName + " WITH (FORCE)\"");
        }

        /// <summary>
        /// Opens a data class on its own new connection, as the screens do.
        /// </summary>
        internal static T Open<T>() where T : DTO_BASE, new()
        {
            var dto = new T();
            dto.Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
            Assert.True(dto.dbOpen());
            return dto;
        }

        /// <summary>
        /// Runs an action and closes any message box it shows (the data classes show their SQL
        /// errors in one), returning the boxes' texts.
        /// </summary>
        internal static List<string> Boxes(Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    var text = new List<string> { f.Text };
                    foreach (var fi in f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
                        if (fi.FieldType == typeof(string)) text.Add((string)fi.GetValue(f));
                    texts.Add(string.Join(" ", text));
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }
    }

    [Collection("bradelix database")]
    public class DataClassTests : IClassFixture<DataClassDatabase>
    {
        // The menus and screens show a page only to the users holding its right (sys_page_auth).
        [Fact]
        public void PageRightSetForAUserIsWhatIsPageAuthorizedAnswers()
        {
            var pageAuth = DataClassDatabase.Open<DTO_Sys_PageAuth>();
            Assert.Empty(DataClassDatabase.Boxes(() =>
            {
                Assert.False(pageAuth.IsPageAuthorized("clerk", "SPM-ORD"));
                Assert.True(pageAuth.SetPageAuthorized("clerk", "SPM-ORD"));
                Assert.True(pageAuth.IsPageAuthorized("clerk", "SPM-ORD"));
                Assert.False(pageAuth.IsPageAuthorized("clerk", "SPM-RCP"));
                Assert.True(pageAuth.ClearPageAuthorized("clerk", "SPM-ORD"));
                Assert.False(pageAuth.IsPageAuthorized("clerk", "SPM-ORD"));

                // The signed-in user (admin) holds the purchasing pages of the seed, so the menu is open.
                Assert.True(pageAuth.IsMenuAuthorized(MenuItems.SPM));
                Assert.Equal(PageItems.SPM_ItemReceive, pageAuth.GetPageItem("SPM-IRC"));
            }));
            pageAuth.dbClose();
        }

        // New documents take the next number of their sys_doc row (here SALE-02, goods returns).
        [Fact]
        public void NextDocumentNumberOfSysDocAdvances()
        {
            var goodsReturn = DataClassDatabase.Open<DTO_GoodsReturn>();
            Assert.Empty(DataClassDatabase.Boxes(() =>
            {
                string first = goodsReturn.NewDocNumber();
                Assert.StartsWith("GR", first);
                goodsReturn.SetValue("gr_no", first);
                Assert.Equal(1, goodsReturn.Insert());
                string second = goodsReturn.NewDocNumber();
                Assert.Equal(first.Substring(0, first.Length - 2) + "02", second);
            }));
            goodsReturn.dbClose();
        }

        // A row taken back on an open slip counts against what is still returnable on the sale row
        // (the goods-return page sums it as FormPOS does); once the slip is posted it no longer does.
        [Fact]
        public void GoodsReturnLowersWhatIsStillReturnable()
        {
            var slip = DataClassDatabase.Open<DTO_GoodsReturn>();
            var row = DataClassDatabase.Open<DTO_GoodsReturnRow>();
            Func<decimal> openReturnQty = () =>
            {
                row.GroupByFields = new string[] { "a." + DTO_GoodsReturnRow.REF_INVOICE_DETAIL_ID };
                var dt = row.GetJoinDataTable(new[] { DTO_GoodsReturn.TABLE_NAME }, new[] { DTO_GoodsReturnRow.GR_NO, DTO_GoodsReturn.GR_NO },
                    new[] { JoinType.InnerJoin }, new[] { "SUM(a." + DTO_GoodsReturnRow.RETURN_QTY + ") AS sum_of_return_qty" },
                    "a." + DTO_GoodsReturnRow.REF_INVOICE_DETAIL_ID + "=77 AND b." + DTO_GoodsReturn.GR_STATUS + "='O'");
                row.ClearQueryParameters();
                return dt.Rows.Count > 0 ? UTIL_Data.ToDecimal(dt.Rows[0]["sum_of_return_qty"]) : 0;
            };
            Assert.Empty(DataClassDatabase.Boxes(() =>
            {
                Assert.Equal(0m, openReturnQty());
                slip.SetValue("gr_no", "GR-T1");
                slip.SetValue("ref_invoice_no", "IV-T1");
                Assert.Equal(1, slip.Insert());
                row.SetValue("gr_no", "GR-T1");
                row.SetValue("ref_invoice_detail_id", 77);
                row.SetValue("item_code", "I1");
                row.SetValue("unit_id", "U1");
                row.SetValue("return_qty", 2m);
                Assert.Equal(1, row.Insert());
                int grRowId = row.InsertId;
                Assert.Equal(2m, openReturnQty());
                Assert.Equal(2m, row.GetReturnQty(grRowId));
                Assert.True(slip.RefInvoiceExists("IV-T1"));

                Assert.True(slip.SetGoodsReturnStatus("GR-T1", "P"));
                Assert.Equal("P", row.GetGoodsReturnStatus(grRowId));
                Assert.Equal(0m, openReturnQty());
            }));
            row.dbClose();
            slip.dbClose();
        }

        // The bills print what was handed over, the change and the card number from sal_receipt.
        [Fact]
        public void ReceiptChangeAndCardNumberReadBackForABill()
        {
            var receipt = DataClassDatabase.Open<DTO_Sal_Receipt>();
            Assert.Empty(DataClassDatabase.Boxes(() =>
            {
                receipt.SetValue("invoice_no", "IV-R1");
                receipt.SetValue("receipt_type", "D");
                receipt.SetValue("card_cheque_no", "4111111111111111");
                receipt.SetValue("receipt", 500m);
                receipt.SetValue("change", 0m);
                receipt.SetValue("net_receipt", 500m);
                Assert.Equal(1, receipt.Insert());
                receipt.ClearValues();
                receipt.SetValue("invoice_no", "IV-R1");
                receipt.SetValue("receipt_type", "C");
                receipt.SetValue("receipt", 100m);
                receipt.SetValue("change", 20m);
                receipt.SetValue("net_receipt", 80m);
                Assert.Equal(1, receipt.Insert());
                Assert.True(receipt.InsertId > 0);

                Assert.Equal(600m, receipt.GetReceipt("IV-R1"));
                Assert.Equal(20m, receipt.GetChange("IV-R1"));
                Assert.Equal(580m, receipt.GetTotalReceiptAmount("IV-R1"));
                Assert.Equal("4111111111111111", receipt.GetCardAndChequeNo("IV-R1"));
                Assert.Equal(string.Empty, receipt.GetCardAndChequeNo("IV-NONE"));
            }));
            receipt.dbClose();
        }

        // The POS lets a user edit a sold bill by the one EDIT_INVOICE option allowed; switching
        // options keeps the days stored for the other.
        [Fact]
        public void OneFeatureOptionOfAGroupIsAllowedAndKeepsItsValue()
        {
            var feature = DataClassDatabase.Open<DTO_Sys_FeatureAuth>();
            Assert.Empty(DataClassDatabase.Boxes(() =>
            {
                Assert.Equal(string.Empty, feature.GetAllowedFeatureId("clerk", "EDIT_INVOICE"));
                Assert.True(feature.SetFeatureAllow("clerk", "EDIT_INVOICE@_DURING_DAYS", "3"));
                Assert.True(feature.SetFeatureAllow("clerk", "EDIT_INVOICE@_UNLIMITED"));
                Assert.Equal("EDIT_INVOICE@_UNLIMITED", feature.GetAllowedFeatureId("clerk", "EDIT_INVOICE"));
                Assert.True(feature.hasFeature("clerk", "EDIT_INVOICE@_DURING_DAYS"));
                Assert.True(feature.SetFeatureAllow("clerk", "EDIT_INVOICE@_DURING_DAYS"));
                Assert.Equal("EDIT_INVOICE@_DURING_DAYS", feature.GetAllowedFeatureId("clerk", "EDIT_INVOICE"));
                Assert.Equal("3", feature.GetFeatureValue("clerk", "EDIT_INVOICE@_DURING_DAYS"));
            }));
            feature.dbClose();
        }

        // A price by quantity: the biggest level that fits, then the rest priced the same way.
        [Fact]
        public void PriceByQuantityTakesTheBiggestLevelThenPricesTheRest()
        {
            var levels = DataClassDatabase.Open<DTO_ItemLevelPrice>();
            Assert.Empty(DataClassDatabase.Boxes(() =>
            {
                Assert.True(levels.SetRowData("LP1", "U1", 1, 10m) > 0);
                Assert.True(levels.SetRowData("LP1", "U1", 12, 100m) > 0);
                ItemLevelPriceInfo info = levels.GetPriceInfo("LP1", "U1", 14);
                Assert.Equal(12m, info.MinQty);
                Assert.Equal(100m, info.ItemLevelAmount);
                Assert.Equal(20m, info.ExceedAmount);
                Assert.Equal(0m, levels.GetPriceInfo("LP1", "U2", 14).ItemLevelAmount);
            }));
            levels.dbClose();
        }

        // Taking a middle unit out of an item's unit chain bridges it: box = 10 strips of 10 tablets
        // becomes box = 100 tablets.
        [Fact]
        public void RemovingAMiddleUnitBridgesTheUnitChain()
        {
            var conv = DataClassDatabase.Open<DTO_ItemUnitConv>();
            Assert.Empty(DataClassDatabase.Boxes(() =>
            {
                new NpgsqlCommand("INSERT INTO inv_item_unit_conv (item_code, from_unit_id, to_unit_id, factor, scale_order)"
                    + " VALUES ('UC1', 'STRIP', 'TAB', 10, 1), ('UC1', 'BOX', 'STRIP', 10, 2)", conv.Connection).ExecuteNonQuery();
                Assert.True(conv.IsInterUnit("UC1", "STRIP"));
                Assert.Equal("BOX", conv.GetBiggestUnitId("UC1"));
                Assert.True(conv.DeleteItemUnit("UC1", "STRIP"));
                var dt = conv.GetDataTable(new[] { "from_unit_id", "to_unit_id", "factor", "scale_order" }, "item_code='UC1'");
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("BOX", dt.Rows[0]["from_unit_id"]);
                Assert.Equal("TAB", dt.Rows[0]["to_unit_id"]);
                Assert.Equal(100m, UTIL_Data.ToDecimal(dt.Rows[0]["factor"]));
                Assert.Equal(1, UTIL_Data.ToInt32(dt.Rows[0]["scale_order"]));
            }));
            conv.dbClose();
        }
    }
}
