/*
 * Drives the program's report screens end to end against a real PostgreSQL database.
 * ReportDatabase is a shared fixture: it rebuilds a test database, seeds one day of stock,
 * purchases and sales, and points the static APP_Config at it. Each test opens a parameter screen
 * through Open, fills it, and clicks its show button while Boxes closes any message box. It then
 * reads either the ReportDocument layout or the DataTables the viewer shows on its tab pages.
 * APP_Config.UserId is shared static state, and the one test that changes it restores it in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Npgsql;
using Xunit;

namespace BradeLix.Tests
{
    /// <summary>
    /// A database made from the shipped schema and seed (001_BradeLix/dbsetup), made again for
    /// each run, holding one day of sales, purchases and stock; the program's settings point at it
    /// and the admin user is signed in.
    /// </summary>
    public class ReportDatabase : IDisposable
    {
        /// <summary>
        /// Dropped before it is created, so a database left behind by an aborted run is replaced
        /// rather than reused.
        /// </summary>
        internal const string DbName = "bradelix_report_tests";
        /// <summary>
        /// The one fully seeded day; invoice INV3 on the following morning is there to test where a
        /// range ends.
        /// </summary>
        internal static readonly DateTime Day = new DateTime(2024, 3, 5);
        private readonly string savedDbName = APP_Config.bradeLix_dbName;

        public ReportDatabase()
        {
            // Server preparation comes first, then drop and create, so every run starts from the
            // shipped schema and seed.
            UpgradeToolsSupport.PrepareServer(APP_Config.ApplicationRegistrySubKey, APP_Config.PgSuperPassword, UTIL_Database.SetDbAccessPassword);
            UpgradeToolsSupport.DropDatabase(DbName);
            UpgradeToolsSupport.CreateShippedDatabase(DbName);
            // From here on the program's settings name the test database, and the signed-in user
            // is admin, the user the profit test treats as holding ALLOW_SHOW_PROFIT.
            APP_Config.bradeLix_dbName = DbName;
            APP_Config.UserId = "admin";

            // Seed figures the tests check: lot LA1 of A001 holds 190 tablets, split 90 in L1 and
            // 100 in L2, while B001 has 50 in L2. On the day, INV1 sells 10 tablets at 5 (50) and
            // INV2 sells 6 at 5 (30), giving 16 tablets and 80 in all. INV1 is paid with 100 and
            // 50 change, so its net receipt is 50. B001 was last sold in 2023, A001 on the seeded
            // day. The @shop and @owner parameters take the shop and owner codes from the
            // settings.
            Execute(
                "INSERT INTO inv_unit (unit_id, unit_desc_local) VALUES ('BOX', 'กล่อง'), ('TAB', 'เม็ด');" +
                "INSERT INTO inv_location (loc_id, loc_name, shop_id) VALUES ('L1', 'หน้าร้าน', @shop), ('L2', 'คลัง', @shop);" +
                "INSERT INTO inv_item (item_code, trade_name, item_type, pur_unit_id, sal_unit_id, last_sell_date) VALUES" +
                " ('A001', 'Aspirin', '', 'BOX', 'TAB', '2024-03-05'), ('B001', 'Brufen', '', 'BOX', 'TAB', '2023-01-10');" +
                "INSERT INTO inv_lot (lot_no, item_code, owner_id, mfg_lot_no, lot_receive_date, lot_expire_date) VALUES" +
                " ('LA1', 'A001', @owner, 'M-A1', '2024-03-01', '2026-01-31'), ('LB1', 'B001', @owner, 'M-B1', '2024-03-01', '2026-06-30');" +
                "INSERT INTO inv_lot_unit_data (lot_no, unit_id, lot_onhand, lot_unit_cost) VALUES ('LA1', 'TAB', 190, 2.5), ('LB1', 'TAB', 50, 4);" +
                "INSERT INTO inv_loc_onhand (item_code, owner_id, loc_id, lot_no, unit_id, loc_onhand) VALUES" +
                " ('A001', @owner, 'L1', 'LA1', 'TAB', 90), ('A001', @owner, 'L2', 'LA1', 'TAB', 100), ('B001', @owner, 'L2', 'LB1', 'TAB', 50);" +
                "INSERT INTO pur_vendor (vendor_id, company_name) VALUES ('V1', 'Pharma Supply');" +
                "INSERT INTO pur_order (po_no, vendor_id, order_date, order_status, total_amount, total_net_amount_exc_vat, total_net_amount_inc_vat) VALUES" +
                " ('PO1', 'V1', '2024-03-05 09:00', 'R', 500, 500, 500);" +
                "INSERT INTO pur_order_detail (po_no, item_code, row_status, order_qty, order_unit_id, actual_qty, actual_unit_id, receipt_no, receive_lot_no, receive_loc_id, actual_received_date, actual_amount, actual_net_amount_exc_vat, actual_net_amount_inc_vat) VALUES" +
                " ('PO1', 'A001', 'R', 200, 'TAB', 200, 'TAB', 'RC1', 'LA1', 'L2', '2024-03-05 10:00', 500, 500, 500);" +
                "INSERT INTO sal_customer (customer_id, company_name) VALUES ('C1', 'Walk-in');" +
                "INSERT INTO sal_invoice (invoice_no, selling_date, customer_id, user_id, invoice_status, receipt_status, receipt_term, total_amount, net_amount_inc_vat, net_amount_exc_vat) VALUES" +
                " ('INV1', '2024-03-05 10:30', 'C1', 'admin', 'S', 'Y', '1', 50, 50, 50)," +
                " ('INV2', '2024-03-05 15:00', 'C1', 'admin', 'S', 'Y', '1', 30, 30, 30)," +
                " ('INV3', '2024-03-06 09:00', 'C1', 'admin', 'S', 'Y', '1', 99, 99, 99);" +
                "INSERT INTO sal_invoice_detail (invoice_no, seq_no, item_code, lot_no, owner_id, loc_id, unit_id, qty, lot_unit_cost, cost, gross_unit_price, gross_amount, net_amount_inc_vat, net_unit_price_inc_vat, net_amount_exc_vat, net_unit_price_exc_vat) VALUES" +
                " ('INV1', 1, 'A001', 'LA1', @owner, 'L1', 'TAB', 10, 2.5, 25, 5, 50, 50, 5, 50, 5)," +
                " ('INV2', 1, 'A001', 'LA1', @owner, 'L1', 'TAB', 6, 2.5, 15, 5, 30, 30, 5, 30, 5)," +
                " ('INV3', 1, 'A001', 'LA1', @owner, 'L1', 'TAB', 9, 2.5, 22.5, 11, 99, 99, 11, 99, 11);" +
                "INSERT INTO sal_receipt (invoice_no, receipt_date, receipt_type, receipt, change, net_receipt) VALUES" +
                " ('INV1', '2024-03-05 10:31', '1', 100, 50, 50), ('INV2', '2024-03-05 15:01', '1', 30, 0, 30), ('INV3', '2024-03-06 09:01', '1', 99, 0, 99);",
                new NpgsqlParameter("shop", APP_Config.ShopId), new NpgsqlParameter("owner", APP_Config.ShopOwnerCode));
        }

        /// <summary>
        /// Opens a fresh connection for each call and runs the whole string as one command, so
        /// several semicolon-separated statements share the same parameters. No result is read, and
        /// the using blocks close the connection even if a statement fails.
        /// </summary>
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

        /// <summary>
        /// Order matters here. Open forms are disposed first, then the database name is restored,
        /// then the connection pools are cleared so no idle pooled connection still holds the test
        /// database. PostgreSQL will not drop a database that has open sessions.
        /// </summary>
        public void Dispose()
        {
            // The list is copied because disposing a form removes it from Application.OpenForms
            // while the loop would still be walking it.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            APP_Config.bradeLix_dbName = savedDbName;
            NpgsqlConnection.ClearAllPools();
            UpgradeToolsSupport.DropDatabase(DbName);
        }

        /// <summary>
        /// Runs an action and closes any message box it shows, returning the boxes' texts.
        /// </summary>
        internal static List<string> Boxes(Action action)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread and only while messages are pumped. A
            // modal message box runs its own message loop, so the tick fires while the action is
            // still blocked inside the box.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Forms are picked out by the full name of their type, so only message-box
                    // windows are closed and every other form stays open.
                    if (!f.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox")) continue;
                    var text = new List<string> { f.Text };
                    // The caption is joined with every private string field read by reflection, so
                    // the message text ends up in the collected string, separated by spaces.
                    foreach (var fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                        if (fi.FieldType == typeof(string)) text.Add((string)fi.GetValue(f));
                    texts.Add(string.Join(" ", text));
                    // Setting a dialog result and closing ends the modal loop, so the action
                    // resumes as if OK had been pressed.
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                }
            };
            timer.Start();
            // The timer is stopped even when the action throws, so later ticks cannot close boxes
            // belonging to another test.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }
    }

    /// <summary>
    /// The reports as the user opens them: a report item's parameter screen, its show button, the
    /// ReportView it opens and what the report engine gave the report.
    /// </summary>
    [Collection("bradelix database")]
    public class ReportTests : IClassFixture<ReportDatabase>
    {
        /// <summary>
        /// Searches all nested children. Single throws when there is no control of that name or
        /// more than one, and the cast throws on the wrong type, so a changed screen layout fails
        /// the test at once.
        /// </summary>
        private static T Control<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Opens the parameter screen of a report item, lets the test fill it, clicks its show
        /// button and returns the ReportView it opened.
        /// </summary>
        private static ReportView Open<TScreen>(string reportItemId, Action<TScreen> fill) where TScreen : RUI_BASE, new()
        {
            // The report item id is set before Show, so it is in place when the screen loads.
            var screen = new TScreen();
            screen.ProgramItemId = reportItemId;
            screen.Show();
            // Lets the load handlers run before the test's fill touches the controls.
            Application.DoEvents();
            fill(screen);
            // Snapshot of the viewers already open; the view this click opens is then found by
            // difference, and Single demands exactly one.
            var before = Application.OpenForms.OfType<ReportView>().ToList();
            // Any message box raised by the click, for example a validation warning, makes this
            // list non-empty and fails the test with the box's text.
            Assert.Empty(ReportDatabase.Boxes(() => Control<Button>(screen, "btShowReport").PerformClick()));
            // Only the parameter screen is closed; the ReportView it opened stays open for the
            // assertions.
            screen.Close();
            return Application.OpenForms.OfType<ReportView>().Except(before).Single();
        }

        private static ReportDocument Report(ReportView view)
        {
            // The viewer's source is cast to ReportDocument so tests can inspect section objects
            // of the report layout.
            return (ReportDocument)Control<CrystalReportViewer>(view, "crViewer1").ReportSource;
        }

        /// <summary>
        /// The rows the engine gave one of the report's tables, as the viewer shows them.
        /// </summary>
        private static DataTable Rows(ReportView view, string tableName)
        {
            var viewer = Control<CrystalReportViewer>(view, "crViewer1");
            // Each table the engine filled appears as one tab page titled with the table name;
            // Single fails when the table is missing or appears twice.
            var page = viewer.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Single(p => p.Text == tableName);
            return (DataTable)page.Controls.OfType<DataGridView>().Single().DataSource;
        }

        private static void SetDates(Control screen, DateTime from, DateTime to)
        {
            // Giving both pickers the same day asks for a one-day range.
            Control<DateTimePicker>(screen, "dtpFromDate").Value = from;
            Control<DateTimePicker>(screen, "dtpToDate").Value = to;
        }

        // Sales: the daily sales by invoice, from its date-time range screen, holds the day's sold
        // invoices (not the next day's) and their rows.
        [Fact]
        public void SaleDetailByInvoice_ListsTheInvoicesOfTheDayAndTheirTotals()
        {
            // Both pickers get midnight of March 5. Expecting INV1 (10:30) and INV2 (15:00) means
            // the range must reach past midnight of the to-date, while INV3 at 09:00 on March 6
            // must stay out.
            var view = Open<RUI_DateTimeRange>("REPORT-SAL-DET-DAILY_BY_INV", s => SetDates(s, ReportDatabase.Day, ReportDatabase.Day));

            Assert.Equal("รายงานการขายรายวันแยกตามใบเสร็จ", view.Text);
            var invoices = Rows(view, "PharmaSys_VT_Invoice");
            // Sorted, so the assertion does not depend on the order in which the engine returns
            // invoices.
            Assert.Equal(new[] { "INV1", "INV2" }, invoices.Rows.Cast<DataRow>().Select(r => (string)r["invoice_no"]).OrderBy(n => n));
            var rows = Rows(view, "PharmaSys_VT_InvoiceDetail");
            // 10 + 6 tablets and 50 + 30 in amount, from INV1 and INV2 only.
            Assert.Equal(16m, rows.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["qty"])));
            Assert.Equal(80m, rows.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["net_amount_exc_vat"])));
            view.Close();
        }

        // The profit column is offered only to users holding ALLOW_SHOW_PROFIT; without it the
        // report is laid out without its profit column.
        [Fact]
        public void SaleDetail_HidesProfitWithoutTheRight()
        {
            // The finally block restores admin even when an assertion fails, because the user id
            // is static and later tests rely on it.
            try
            {
                APP_Config.UserId = "clerk";
                bool offered = true;
                // The fill only records whether the checkbox is enabled for the clerk; it does not
                // tick it.
                var view = Open<RUI_DateTimeRange>("REPORT-SAL-DET-DAILY", s => offered = Control<CheckBox>(s, "cbxShowProfit").Enabled);
                Assert.False(offered);
                // A profit field of zero width in Section3 is how the layout shows the column as
                // removed.
                Assert.Equal(0, ((FieldObject)Report(view).ReportDefinition.Sections["Section3"].ReportObjects["profit1"]).Width);
                view.Close();

                APP_Config.UserId = "admin";
                view = Open<RUI_DateTimeRange>("REPORT-SAL-DET-DAILY", s => Control<CheckBox>(s, "cbxShowProfit").Checked = true);
                Assert.NotEqual(0, ((FieldObject)Report(view).ReportDefinition.Sections["Section3"].ReportObjects["profit1"]).Width);
                view.Close();
            }
            finally { APP_Config.UserId = "admin"; }
        }

        // Sales returns, from the date-only range screen: a one-day range takes in the whole day,
        // so a return made at 11:00 is listed with its amount.
        [Fact]
        public void SaleReturns_OneDayRangeListsTheReturnOfThatDay()
        {
            // A return stored as a negative invoice: -2 tablets at 5 gives -10. It is dated March
            // 7, so ranges ending on March 5 never see it.
            ReportDatabase.Execute(
                "INSERT INTO sal_invoice (invoice_no, selling_date, customer_id, user_id, invoice_status, receipt_status, receipt_term, total_amount, net_amount_inc_vat, net_amount_exc_vat) VALUES" +
                " ('INV4', '2024-03-07 11:00', 'C1', 'admin', 'S', 'Y', '1', -10, -10, -10);" +
                "INSERT INTO sal_invoice_detail (invoice_no, seq_no, item_code, lot_no, owner_id, loc_id, unit_id, qty, lot_unit_cost, cost, gross_unit_price, gross_amount, net_amount_inc_vat, net_unit_price_inc_vat, net_amount_exc_vat, net_unit_price_exc_vat) VALUES" +
                " ('INV4', 1, 'A001', 'LA1', @owner, 'L1', 'TAB', -2, 2.5, -5, 5, -10, -10, 5, -10, 5);",
                new NpgsqlParameter("owner", APP_Config.ShopOwnerCode));
            DateTime day = new DateTime(2024, 3, 7);

            // The date-only screen is given the same day twice, and the 11:00 return must still
            // fall inside it.
            var view = Open<RUI_DateRange>("REPORT-SAL-DET-REJECT", s => SetDates(s, day, day));

            Assert.Equal("INV4", Rows(view, "PharmaSys_VT_Invoice").Rows.Cast<DataRow>().Single()["invoice_no"]);
            Assert.Equal(-10m, Convert.ToDecimal(Rows(view, "PharmaSys_VT_InvoiceDetail").Rows.Cast<DataRow>().Single()["net_amount_inc_vat"]));
            view.Close();
        }

        // Purchases: the purchase orders of the range with their rows.
        [Fact]
        public void PurchaseDetailByOrder_ListsTheOrdersOfTheRange()
        {
            // PO1 was ordered at 09:00 and received at 10:00 on the seeded day, with 200 tablets
            // of A001 into L2.
            var view = Open<RUI_DateRange>("REPORT-PUR-DET-DAILY_BY_ORD", s => SetDates(s, ReportDatabase.Day, ReportDatabase.Day));

            Assert.Equal("PO1", Rows(view, "PharmaSys_VT_PurchaseOrder").Rows.Cast<DataRow>().Single()["po_no"]);
            DataRow row = Rows(view, "PharmaSys_VT_PurchaseOrderDetail").Rows.Cast<DataRow>().Single();
            Assert.Equal("A001", row["item_code"]);
            Assert.Equal(200m, Convert.ToDecimal(row["actual_qty"]));
            view.Close();
        }

        // Inventory: stock on hand now, in the locations picked on the location list.
        [Fact]
        public void OnhandByLocation_GivesTheStockOfThePickedLocations()
        {
            var view = Open<RUI_EndOfDate_LocationList>("REPORT-INV-DET-ONHAND_BY_LOC", s =>
            {
                var list = Control<DataGridView>(s, "dgvCheckList");
                // Only L2 is ticked, so the 90 tablets of A001 in L1 must not be counted.
                foreach (DataGridViewRow r in list.Rows) r.Cells["selected"].Value = (string)r.Cells["id"].Value == "L2";
            });

            // ToDictionary throws on a repeated item code, so each item must come back as a single
            // row for the chosen location.
            var stock = Rows(view, "PharmaSys_VT_LocOnhand").Rows.Cast<DataRow>()
                .ToDictionary(r => (string)r["item_code"], r => Convert.ToDecimal(r["loc_onhand"]));
            Assert.Equal(new Dictionary<string, decimal> { { "A001", 100m }, { "B001", 50m } }, stock);
            view.Close();
        }

        // Products: the items not sold since the chosen day.
        [Fact]
        public void NoSale_ListsTheItemsNotSoldSinceTheDay()
        {
            // With January 1, 2024 as the start, A001 (last sold March 5, 2024) is excluded and
            // B001 (last sold 2023) is the only item expected.
            var view = Open<RUI_PastPeriod_CheckList>("REPORT-PRD_NO_SALE", s => Control<DateTimePicker>(s, "dtpFromDate").Value = new DateTime(2024, 1, 1));

            Assert.Equal("B001", Rows(view, "PharmaSys_VT_NoSale").Rows.Cast<DataRow>().Single()["item_code"]);
            view.Close();
        }

        // Finance: the money received in the range, receipt by receipt.
        [Fact]
        public void ReceiptDetail_ListsTheReceiptsOfTheRange()
        {
            var view = Open<RUI_DateRange>("REPORT-FIN-DET_RECEIPT", s => SetDates(s, ReportDatabase.Day, ReportDatabase.Day));

            var receipts = Rows(view, "PharmaSys_VT_SaleReceipt").Rows.Cast<DataRow>().ToList();
            // Not sorted, so the report must list INV1 (paid 10:31) before INV2 (paid 15:01);
            // INV3's receipt on March 6 falls outside the range.
            Assert.Equal(new[] { "INV1", "INV2" }, receipts.Select(r => (string)r["invoice_no"]));
            // Net receipts 50 + 30: INV1's payment of 100 counts only after its 50 change.
            Assert.Equal(80m, receipts.Sum(r => Convert.ToDecimal(r["net_receipt"])));
            view.Close();
        }

        // A printable form prints the document picked: the second of this month's purchase orders
        // picked on the list (under Mono its RowEnter comes before the selection moves).
        [Fact]
        public void DocNo_PrintsTheDocumentPicked()
        {
            // Both orders are stamped now(), so they fall in the current month the list offers,
            // and vendor V2 gets a person record as well.
            ReportDatabase.Execute("INSERT INTO pur_vendor (vendor_id, company_name) VALUES ('V2', 'Med Supply');" +
                "INSERT INTO sys_person (person_id, person_type_id, first_name) VALUES ('V2', 'V', 'Somchai');" +
                "INSERT INTO pur_order (po_no, vendor_id, order_date, order_status) VALUES ('PO8', 'V2', now(), 'O'), ('PO9', 'V2', now(), 'O')");
            string picked = null;
            var view = Open<RUI_DocNo>("FORM-PUR-ORDER", s =>
            {
                var list = Control<DataGridView>(s, "dgvDocNoList");
                // Index 1 is the second row; its number is read before the selection changes so it
                // can be compared with the printed form.
                picked = (string)list["docNo", 1].Value;
                list.CurrentCell = list["docNo", 1];
                list.Rows[1].Selected = true;
            });

            // The form's order-number text object in Section2 must carry the number read from the
            // picked row.
            Assert.Equal(picked, ((TextObject)Report(view).ReportDefinition.Sections["Section2"].ReportObjects["tojPoNo"]).Text);
            view.Close();
        }

        // The controlled-drug sales register (Ky7) adds up the day's sales of a lot: two bills
        // each selling 2 tablets of it give 4.
        [Fact]
        public void SaleKy7_AddsUpTwoEqualSalesOfTheDay()
        {
            // A separate lot sold twice on March 10, 2 tablets per bill; the item has its own
            // medicine type code and the rows are removed in the finally block.
            ReportDatabase.Execute(
                "INSERT INTO inv_item (item_code, trade_name, item_type, med_type_id, pur_unit_id, sal_unit_id, last_sell_date) VALUES ('K001', 'Codeine', '', '02', 'BOX', 'TAB', '2024-03-10');" +
                "INSERT INTO inv_lot (lot_no, item_code, owner_id, mfg_lot_no) VALUES ('LK1', 'K001', @owner, 'M-K1');" +
                "INSERT INTO sal_invoice (invoice_no, selling_date, customer_id, user_id, invoice_status) VALUES ('INV7', '2024-03-10 10:00', 'C1', 'admin', 'S'), ('INV8', '2024-03-10 11:00', 'C1', 'admin', 'S');" +
                "INSERT INTO sal_invoice_detail (invoice_no, seq_no, item_code, lot_no, owner_id, loc_id, unit_id, qty) VALUES" +
                " ('INV7', 1, 'K001', 'LK1', @owner, 'L1', 'TAB', 2), ('INV8', 1, 'K001', 'LK1', @owner, 'L1', 'TAB', 2);",
                new NpgsqlParameter("owner", APP_Config.ShopOwnerCode));
            try
            {
                // Calls the data object directly, on its own connection, opening it before the
                // query and closing it after.
                var dto = new DTO_Sal_InvoiceDetail { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
                dto.dbOpen();
                DataTable rows = dto.GetSaleKy7ReportDataTable(new DateTime(2024, 3, 10), new DateTime(2024, 3, 10));
                dto.dbClose();

                // Two detail rows of the same lot and day must be combined into one row whose sum
                // is 2 + 2 = 4.
                Assert.Equal(4m, Convert.ToDecimal(rows.Rows.Cast<DataRow>().Single()["sum_of_qty"]));
            }
            finally
            {
                // Detail rows are deleted before their invoices and the lot before its item, so
                // later tests see only the shared seed.
                ReportDatabase.Execute("DELETE FROM sal_invoice_detail WHERE invoice_no IN ('INV7', 'INV8'); DELETE FROM sal_invoice WHERE invoice_no IN ('INV7', 'INV8');" +
                    "DELETE FROM inv_lot WHERE lot_no='LK1'; DELETE FROM inv_item WHERE item_code='K001';");
            }
        }

        // A check list left with nothing ticked gives no report to show.
        [Fact]
        public void CheckList_WithNothingTickedCannotShowTheReport()
        {
            // Built by hand rather than through Open, because no report view is expected to open.
            var screen = new RUI_DateTimeRange_CheckList();
            screen.ProgramItemId = "REPORT-SAL-DET-DAILY_BY_USER";
            screen.Show();
            Application.DoEvents();
            Assert.True(Control<Button>(screen, "btShowReport").Enabled);
            Control<Button>(screen, "btSelectNone").PerformClick();
            // The show button starts enabled; after Select None clears every tick it must be
            // disabled.
            Assert.False(Control<Button>(screen, "btShowReport").Enabled);
            screen.Close();
        }
    }
}
