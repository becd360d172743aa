using System;
using System.Collections.Generic;
using System.Data;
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
        internal readonly string DbName;
        internal readonly string PrintDir;
        private readonly string savedDbName = APP_Config.bradeLix_dbName;

        public PosDatabase() : this("bradelix_pos_tests")
        {
        }

        /// <summary>
        /// The same database under another name, for a test class of its own.
        /// </summary>
        protected PosDatabase(string dbName)
        {
            DbName = dbName;
            PrintDir = Path.Combine(Path.GetTempPath(), dbName + "-print");
            UpgradeToolsSupport.PrepareServer(APP_Config.ApplicationRegistrySubKey, APP_Config.PgSuperPassword, UTIL_Database.SetDbAccessPassword);
            UpgradeToolsSupport.DropDatabase(DbName);
            UpgradeToolsSupport.CreateShippedDatabase(DbName);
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

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            APP_Config.bradeLix_dbName = savedDbName;
            NpgsqlConnection.ClearAllPools();
            UpgradeToolsSupport.DropDatabase(DbName);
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

        internal static FormPOS OpenPos()
        {
            var pos = new FormPOS();
            pos.SetupForm();
            pos.UserInterfaceStarter();
            pos.Show();
            Application.DoEvents();
            return pos;
        }


        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        internal static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);
        }

        internal static void Click(object form, string handler, EventArgs e = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Runs an action; while it runs, a timer closes every message box, answered with
        /// boxAnswer or, without one, as a user going ahead would (Yes to a question, OK
        /// otherwise), and on a tick with no box open has the first shown TDialog answered, then
        /// closed. The answer runs outside the tick, so boxes it shows are answered too. Returns
        /// the boxes as "caption|text".
        /// </summary>
        internal static List<string> Answering<TDialog>(Action<TDialog> answer, Action action, DialogResult? boxAnswer = null) where TDialog : Form
        {
            var texts = new List<string>();
            bool answered = false;
            Exception failed = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var boxes = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList();
                foreach (Form box in boxes)
                {
                    texts.Add(box.Text + "|" + Field<string>(box, "msgbox_text"));
                    var buttons = Field<MessageBoxButtons>(box, "msgbox_buttons");
                    box.DialogResult = boxAnswer ?? (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK);
                    box.Close();
                }
                TDialog dialog = Application.OpenForms.OfType<TDialog>().FirstOrDefault(f => f.Visible);
                if (boxes.Count == 0 && !answered && dialog != null)
                {
                    answered = true;
                    dialog.BeginInvoke((Action)(() =>
                    {
                        try { answer(dialog); }
                        catch (Exception ex) { failed = ex; }
                        if (dialog.Visible) dialog.Close();
                    }));
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failed != null) throw new Exception("answering " + typeof(TDialog).Name, failed);
            return texts;
        }

        /// <summary>
        /// Types into a box that has a pick list; the list's delayed drop-down is stopped, as
        /// picking from it does.
        /// </summary>
        internal static void Type(FormPOS pos, string box, string list, string text)
        {
            Field<TextBox>(pos, box).Text = text;
            Call(Field<object>(pos, list), "Off");
        }

        private sealed class NoDialog : Form { }

        /// <summary>
        /// Runs an action, closing every message box it shows as Answering does; returns the boxes.
        /// </summary>
        internal static List<string> Boxes(Action action, DialogResult? boxAnswer = null)
        {
            return Answering<NoDialog>(f => { }, action, boxAnswer);
        }

        /// <summary>
        /// Picks an item by its code as the item code list does, sets the quantity (and the row
        /// discount rate, when given) and adds the row.
        /// </summary>
        internal static List<string> AddRow(FormPOS pos, string itemCode, string qty, string rowDiscountRate = null)
        {
            Field<CheckBox>(pos, "SAL_cbxAutoAddRow").Checked = false;
            Type(pos, "SAL_atcItemCode", "SAL_atc_listItemCode", itemCode);
            return Boxes(() =>
            {
                Call(pos, "SAL_atc_listItemCode_AutoCompleteSelected");
                Field<TextBox>(pos, "SAL_tbxQty").Text = qty;
                if (rowDiscountRate != null)
                {
                    Field<TextBox>(pos, "SAL_tbxRowDiscountRate").Text = rowDiscountRate;
                    Click(pos, "SAL_tbxRowDiscountRate_Leave");
                }
                Click(pos, "SAL_btRecordRow_Click");
            });
        }

        internal static object Invoice(string column, string invoiceNo)
        {
            return PosDatabase.Scalar("SELECT " + column + " FROM sal_invoice WHERE invoice_no=@n", new NpgsqlParameter("n", invoiceNo));
        }

        internal static decimal Onhand()
        {
            return Convert.ToDecimal(PosDatabase.Scalar("SELECT loc_onhand FROM inv_loc_onhand WHERE lot_no='LA1' AND loc_id='L1'"));
        }

        /// <summary>
        /// Records the open bill as paid in cash through the cash dialog.
        /// </summary>
        internal static List<string> PayCash(FormPOS pos, string received)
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

        [Fact]
        public void CreditSale_PostsTheInvoiceOnCreditTerms()
        {
            var pos = OpenPos();
            decimal before = Onhand();
            Field<RadioButton>(pos, "SAL_radCredit").Checked = true;

            Assert.Empty(AddRow(pos, "A001", "1"));
            string invoiceNo = Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;
            Assert.Empty(Answering<frmSale_RecordCredit>(f => Click(f, "btRecord_Click"), () => Click(pos, "SAL_btSaleRecord_Click")));

            Assert.Equal("S", Invoice("invoice_status", invoiceNo));
            Assert.Equal("T", Invoice("receipt_term", invoiceNo));
            Assert.Equal(before - 1, Onhand());
            pos.Close();
        }

        /// <summary>
        /// Starts a goods return against the invoice and picks its first sold row.
        /// </summary>
        private static void StartReturn(FormPOS pos, string invoiceNo)
        {
            Click(pos, "GRT_btNewGr_Click");
            Type(pos, "GRT_mccInvoiceRef", "GRT_mcc_listInvoiceRef", invoiceNo);
            Call(pos, "GRT_mcc_listInvoiceRef_AutoCompleteSelected");
            Field<DataGridView>(pos, "GRT_dgvItemList").Rows[0].Selected = true;
            Call(pos, "GRT_dgvItemList_row_selected");
        }

        private static List<string> EnterReturnQty(FormPOS pos, string qty)
        {
            Field<TextBox>(pos, "GRT_tbx_row_returnQty").Text = qty;
            return Boxes(() =>
            {
                Click(pos, "GRT_tbx_row_returnQty_Validating", new System.ComponentModel.CancelEventArgs());
                Click(pos, "GRT_tbx_row_returnQty_Validated");
            });
        }

        // The print button of the sale screen opens the bill panel; its full receipt print hands the
        // bill to the report engine, whose printout holds the invoice and the item sold.
        [Fact]
        public void SaleBills_PrintsTheFullReceipt()
        {
            var pos = OpenPos();
            Assert.Empty(AddRow(pos, "A001", "1"));
            string invoiceNo = Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;
            Assert.Empty(PayCash(pos, "5"));
            var before = Directory.Exists(db.PrintDir) ? Directory.GetFiles(db.PrintDir) : new string[0];

            Assert.Empty(Answering<printPanel_SaleBills>(p => Click(p, "btFullReceiptPrint_Click"), () => Click(pos, "SAL_btPrint_Click")));

            string printed = File.ReadAllText(Directory.GetFiles(db.PrintDir).Except(before).Single());
            Assert.Contains("CR_FORM_Sale_A4", printed);
            Assert.Contains(invoiceNo, printed);
            Assert.Contains("Aspirin", printed);
            pos.Close();
        }

        // A return of 1 of the 3 tablets sold puts it back into the lot it was sold from.
        [Fact]
        public void GoodsReturn_PutsTheReturnedQuantityBackInStock()
        {
            var pos = OpenPos();
            Assert.Empty(AddRow(pos, "A001", "3"));
            string invoiceNo = Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;
            Assert.Empty(PayCash(pos, "15"));
            decimal before = Onhand();

            StartReturn(pos, invoiceNo);
            Assert.Empty(EnterReturnQty(pos, "1"));
            var boxes = Boxes(() =>
            {
                Click(pos, "GRT_btRecordRow_Click");
                Click(pos, "GRT_btReturn_Click");
            });

            Assert.Contains(boxes, b => b.Contains("บันทึกรายการรับคืนเสร็จสมบูรณ์"));
            Assert.Equal(before + 1, Onhand());
            Assert.Equal(1m, Convert.ToDecimal(PosDatabase.Scalar(
                "SELECT sum(return_qty) FROM sal_goodsreturn_row r JOIN sal_goodsreturn g ON g.gr_no=r.gr_no WHERE g.ref_invoice_no=@n", new NpgsqlParameter("n", invoiceNo))));
            pos.Close();
        }

        // More than was sold cannot be returned: the box is put back to the last quantity taken.
        [Fact]
        public void GoodsReturn_RefusesMoreThanWasSold()
        {
            var pos = OpenPos();
            Assert.Empty(AddRow(pos, "A001", "2"));
            string invoiceNo = Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;
            Assert.Empty(PayCash(pos, "10"));

            StartReturn(pos, invoiceNo);
            var boxes = EnterReturnQty(pos, "5");

            Assert.Contains(boxes, b => b.Contains("จำนวนรับคืนจะต้องไม่เกินจำนวนที่ขายไป"));
            Assert.NotEqual("5", Field<TextBox>(pos, "GRT_tbx_row_returnQty").Text);
            pos.Close();
        }

        // A second sold row picked (under Mono its RowEnter comes before the selection moves) fills
        // the return from that row: of rows of 3 and 1 tablets, the second offers 1.
        [Fact]
        public void GoodsReturn_FillsTheReturnFromTheRowPicked()
        {
            var pos = OpenPos();
            Assert.Empty(AddRow(pos, "A001", "3"));
            Assert.Empty(AddRow(pos, "A001", "1"));
            string invoiceNo = Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;
            Assert.Empty(PayCash(pos, "20"));

            StartReturn(pos, invoiceNo);
            var items = Field<DataGridView>(pos, "GRT_dgvItemList");
            items.CurrentCell = items["itemCode", 1];
            items.Rows[1].Selected = true;

            Assert.Equal("1", Field<TextBox>(pos, "GRT_tbx_row_returnQty").Text);
            pos.Close();
        }

        // Of 3 tablets at 5 with 10 percent off (1.50), one is returned first; the 2 left then take
        // two thirds of the discount (1.00), so their return is worth 9.
        [Fact]
        public void GoodsReturn_RestOfAPartlyReturnedRowTakesItsShareOfTheDiscount()
        {
            var pos = OpenPos();
            Assert.Empty(AddRow(pos, "A001", "3", "10"));
            string invoiceNo = Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;
            Assert.Empty(PayCash(pos, "20"));

            StartReturn(pos, invoiceNo);
            Assert.Empty(EnterReturnQty(pos, "1"));
            Boxes(() =>
            {
                Click(pos, "GRT_btRecordRow_Click");
                Click(pos, "GRT_btReturn_Click");
            });

            StartReturn(pos, invoiceNo);
            Assert.Empty(EnterReturnQty(pos, "2"));
            Assert.Equal(9m, UTIL_Data.ToDecimal(Field<TextBox>(pos, "GRT_tbx_row_netAmountIncVat").Text));
            pos.Close();
        }

        // With sales taken from the default sale location and no non-sales location, picking the
        // item lists its lot without an error.
        [Fact]
        public void DefaultSaleLocation_ListsTheLotWithoutNonSalesLocations()
        {
            var conf = new DTO_Sys_Config();
            conf.Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
            conf.dbOpen();
            conf.SetSystemConfig(DTO_Sys_Config.sysConfigId_selectSaleLocationMethod, "UseDefaultSaleLoc");
            try
            {
                var pos = OpenPos();
                Type(pos, "SAL_atcItemCode", "SAL_atc_listItemCode", "A001");
                Assert.Empty(Boxes(() => Call(pos, "SAL_atc_listItemCode_AutoCompleteSelected")));
                Assert.Equal("LA1", Field<DataGridView>(pos, "SAL_dgvLotList")["lotNo", 0].Value);
                pos.Close();
            }
            finally
            {
                conf.SetSystemConfig(DTO_Sys_Config.sysConfigId_selectSaleLocationMethod, "AutoSelect");
                conf.dbClose();
            }
        }

        // A row discount of 10 percent on 2 tablets at 5 leaves a bill of 9.
        [Fact]
        public void RowDiscountRate_TakesThePercentOffTheRow()
        {
            var pos = OpenPos();
            Field<CheckBox>(pos, "SAL_cbxAutoAddRow").Checked = false;
            Type(pos, "SAL_atcItemCode", "SAL_atc_listItemCode", "A001");
            var boxes = Boxes(() =>
            {
                Call(pos, "SAL_atc_listItemCode_AutoCompleteSelected");
                Field<TextBox>(pos, "SAL_tbxQty").Text = "2";
                Field<TextBox>(pos, "SAL_tbxRowDiscountRate").Text = "10";
                Click(pos, "SAL_tbxRowDiscountRate_Leave");
                Click(pos, "SAL_btRecordRow_Click");
            });

            Assert.Empty(boxes);
            string invoiceNo = Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;
            Assert.Equal(9m, Convert.ToDecimal(Invoice("net_amount_inc_vat", invoiceNo)));
            pos.Close();
        }

        // A fixed row discount of 2 on 2 tablets at 5, sold from two lots of 1 tablet each: the two
        // rows share the 2 off, so the bill is 8.
        [Fact]
        public void RowDiscountAmount_IsSharedByTheLotsTheRowIsSoldFrom()
        {
            PosDatabase.Execute(
                "INSERT INTO inv_item (item_code, trade_name, pur_unit_id, sal_unit_id, default_loc_id) VALUES ('B001', 'Bufferin', 'TAB', 'TAB', 'L1');" +
                "INSERT INTO inv_item_unit_data (item_code, unit_id, item_onhand, item_unit_cost) VALUES ('B001', 'TAB', 2, 2.5);" +
                "INSERT INTO inv_item_unit_price (item_code, unit_id, customer_type, item_unit_price) VALUES ('B001', 'TAB', '01', 5);" +
                "INSERT INTO inv_lot (lot_no, item_code, owner_id, lot_receive_date) VALUES ('LB1', 'B001', @owner, '2024-03-01'), ('LB2', 'B001', @owner, '2024-03-02');" +
                "INSERT INTO inv_lot_unit_data (lot_no, unit_id, lot_onhand, lot_unit_cost) VALUES ('LB1', 'TAB', 1, 2.5), ('LB2', 'TAB', 1, 2.5);" +
                "INSERT INTO inv_loc_onhand (item_code, owner_id, loc_id, lot_no, unit_id, loc_onhand) VALUES ('B001', @owner, 'L1', 'LB1', 'TAB', 1), ('B001', @owner, 'L1', 'LB2', 'TAB', 1);",
                new NpgsqlParameter("owner", APP_Config.ShopOwnerCode));
            var pos = OpenPos();
            Field<CheckBox>(pos, "SAL_cbxAutoAddRow").Checked = false;
            Type(pos, "SAL_atcItemCode", "SAL_atc_listItemCode", "B001");
            var boxes = Boxes(() =>
            {
                Call(pos, "SAL_atc_listItemCode_AutoCompleteSelected");
                Field<TextBox>(pos, "SAL_tbxQty").Text = "2";
                Field<TextBox>(pos, "SAL_tbxRowDiscountAmount").Text = "2";
                Click(pos, "SAL_tbxRowDiscountAmount_Leave");
                Click(pos, "SAL_btRecordRow_Click");
            });

            Assert.Empty(boxes);
            string invoiceNo = Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;
            Assert.Equal(2L, Convert.ToInt64(PosDatabase.Scalar("SELECT count(*) FROM sal_invoice_detail WHERE invoice_no=@n", new NpgsqlParameter("n", invoiceNo))));
            Assert.Equal(8m, Convert.ToDecimal(Invoice("net_amount_inc_vat", invoiceNo)));
            pos.Close();
        }

        // A scanned barcode picks the item and the unit it stands for.
        [Fact]
        public void ScannedBarcode_AddsItsItemToTheBill()
        {
            PosDatabase.Execute("UPDATE inv_item_unit_data SET barcode='8850000000035' WHERE item_code='A001' AND unit_id='TAB'");
            var pos = OpenPos();
            Field<CheckBox>(pos, "SAL_cbxAutoAddRow").Checked = false;
            var scanner = Field<TextBox>(pos, "SAL_atcBarcode");
            scanner.Text = "8850000000035";
            var boxes = Boxes(() =>
            {
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scanner, new object[] { new KeyEventArgs(Keys.Return) });
                Field<TextBox>(pos, "SAL_tbxQty").Text = "1";
                Click(pos, "SAL_btRecordRow_Click");
            });

            Assert.Empty(boxes);
            Assert.Equal("A001", Field<DataGridView>(pos, "SAL_dgvSaleDetail")["itemCode", 0].Value);
            Assert.Equal(5m, Convert.ToDecimal(Invoice("net_amount_inc_vat", Field<TextBox>(pos, "SAL_mccInvoiceNo").Text)));
            pos.Close();
        }

        // A row of the item list pressed as a real click is (WM_LBUTTONDOWN, 0x201) picks that
        // item: Mono leaves the box before the list has the focus and reports the click before it
        // selects the row.
        [Fact]
        public void ItemList_ClickedRowPicksTheItem()
        {
            var pos = OpenPos();
            var box = Field<TextBox>(pos, "SAL_atcItemCode");
            var list = Field<CTL_AutoComplete>(pos, "SAL_atc_listItemCode");
            box.Focus();
            box.Text = "A0";
            list.IsShowList = true;
            var cell = list.GridView.GetCellDisplayRectangle(1, 0, false);
            var press = Message.Create(list.GridView.Handle, 0x201, (IntPtr)1, (IntPtr)(((cell.Y + 5) << 16) | (cell.X + 5)));
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list.GridView, new object[] { press });
            Application.DoEvents();

            Assert.Equal("Aspirin", Field<TextBox>(pos, "SAL_atcTradeName").Text);
            pos.Close();
        }

        // An item code that does not exist leaves the add-row button off, and its shortcut key
        // (F8) then creates no bill.
        [Fact]
        public void UnknownItemCode_AddsNoRow()
        {
            var pos = OpenPos();
            long invoices = Convert.ToInt64(PosDatabase.Scalar("SELECT count(*) FROM sal_invoice"));
            Type(pos, "SAL_atcItemCode", "SAL_atc_listItemCode", "ZZZ");
            Field<TextBox>(pos, "SAL_tbxQty").Text = "1";

            Assert.False(Field<Button>(pos, "SAL_btRecordRow").Enabled);
            Click(pos, "tabControl1_KeyUp", new KeyEventArgs(Keys.F8));
            Assert.Equal(invoices, Convert.ToInt64(PosDatabase.Scalar("SELECT count(*) FROM sal_invoice")));
            Assert.Equal(0, Field<DataGridView>(pos, "SAL_dgvSaleDetail").Rows.Count);
            pos.Close();
        }
    }
}
