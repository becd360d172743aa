using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using Xunit;
using static BradeLix.Tests.PosTests;

namespace BradeLix.Tests
{
    /// <summary>
    /// The sale database of PosDatabase, with the shop registered for VAT at 7 percent on
    /// VAT-inclusive prices, a cashier who may neither change prices nor give discounts, and a
    /// second item (B001) with a lot of only 3 tablets.
    /// </summary>
    public class PosBillsDatabase : PosDatabase
    {
        public PosBillsDatabase() : base("bradelix_posbills_tests")
        {
            Execute("UPDATE sys_shop SET is_vat_registrant=true, vat_rate=7, price_inc_vat=true;" +
                "INSERT INTO sys_user (user_id, password, first_name) VALUES ('cashier', 'cashier', 'Cashier');" +
                "INSERT INTO sys_page_auth (user_id, auth_page_id) VALUES ('cashier', 'POS-SAL');" +
                "INSERT INTO inv_item (item_code, trade_name, pur_unit_id, sal_unit_id, default_loc_id) VALUES ('B001', 'Brufen', 'TAB', 'TAB', 'L1');" +
                "INSERT INTO inv_item_unit_data (item_code, unit_id, item_onhand, item_unit_cost) VALUES ('B001', 'TAB', 3, 2.5);" +
                "INSERT INTO inv_item_unit_price (item_code, unit_id, customer_type, item_unit_price) VALUES ('B001', 'TAB', '01', 5);" +
                "INSERT INTO inv_lot (lot_no, item_code, owner_id, lot_receive_date) VALUES ('LB1', 'B001', @owner, '2024-03-01');" +
                "INSERT INTO inv_lot_unit_data (lot_no, unit_id, lot_onhand, lot_unit_cost) VALUES ('LB1', 'TAB', 3, 2.5);" +
                "INSERT INTO inv_loc_onhand (item_code, owner_id, loc_id, lot_no, unit_id, loc_onhand) VALUES ('B001', @owner, 'L1', 'LB1', 'TAB', 3);",
                new NpgsqlParameter("owner", APP_Config.ShopOwnerCode));
            var comSetting = new DTO_Sys_ComSetting { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            comSetting.dbOpen();
            comSetting.SetComSetting(APP_Config.ClientId, ComSetting.DevDrugLabelPrinterName, UpgradeToolsSupport.PrinterName);
            comSetting.dbClose();
        }
    }

    /// <summary>
    /// Bills on the sale screen beyond a plain sale: drug labels, the three bill slots, supervisor
    /// price changes, bill discounts and the short receipt.
    /// </summary>
    [Collection("bradelix database")]
    public class PosBillsTests : IClassFixture<PosBillsDatabase>
    {
        private readonly PosBillsDatabase db;

        public PosBillsTests(PosBillsDatabase db)
        {
            this.db = db;
        }

        private static string InvoiceNo(FormPOS pos)
        {
            return Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;
        }

        /// <summary>
        /// Types a bill discount rate as the box's enter, text and leave events see it.
        /// </summary>
        private static List<string> SetBillDiscountRate(FormPOS pos, string rate)
        {
            Click(pos, "SAL_tbxBillDiscountRate_Enter");
            Field<TextBox>(pos, "SAL_tbxBillDiscountRate").Text = rate;
            return Boxes(() => Click(pos, "SAL_tbxBillDiscountRate_Leave"));
        }

        private static decimal Amount(string column, string invoiceNo)
        {
            return Convert.ToDecimal(Invoice(column, invoiceNo));
        }

        // The label button of a sold row opens the drug label dialog; its save keeps the label
        // text for that row and marks the row as labelled, its page handler draws the sticker
        // from it, and its print button sends the sticker to the drug label printer.
        [Fact]
        public void DrugLabel_IsSavedForTheRow()
        {
            var pos = OpenPos();
            Assert.Empty(AddRow(pos, "A001", "2"));
            var grid = Field<DataGridView>(pos, "SAL_dgvSaleDetail");
            int detailId = Convert.ToInt32(grid["invoiceDetailId", 0].Value);
            Bitmap sticker = null;
            string printed = null;

            var boxes = Answering<printPanel_DrugLabel>(p =>
            {
                Field<TextBox>(p, "tbxInstruction").Text = "Take 1 tablet";
                Click(p, "btSave_Click");
                // The page the label printer would get, drawn by the dialog's own page handler.
                int w = Field<int>(p, "labelWidth"), h = Field<int>(p, "labelHeight");
                sticker = new Bitmap(w, h);
                using (var g = Graphics.FromImage(sticker))
                {
                    g.Clear(Color.White);
                    p.GetType().GetMethod("printDocument1_PrintPage", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(p, new object[] { null, new PrintPageEventArgs(g, new Rectangle(0, 0, w, h), new Rectangle(0, 0, w, h), null) });
                }
                printed = UpgradeToolsSupport.PrintedJob(() => Click(p, "btPrint_Click"));
            }, () => Click(pos, "SAL_dgvSaleDetail_CellContentClick", new DataGridViewCellEventArgs(grid.Columns["printLabel"].Index, 0)));

            Assert.Contains(boxes, b => b.Contains("บันทึกข้อมูลฉลากยาเสร็จสมบูรณ์"));
            Assert.Equal("Take 1 tablet", PosDatabase.Scalar("SELECT instruction FROM sal_invoice_label WHERE invoice_detail_id=@d", new NpgsqlParameter("d", detailId)));
            Assert.Equal(true, PosDatabase.Scalar("SELECT is_set_label FROM sal_invoice_detail WHERE invoice_detail_id=@d", new NpgsqlParameter("d", detailId)));
            // The date is drawn on the right; on the left, the label text and the item name make
            // two separate lines of ink.
            var inked = Enumerable.Range(0, sticker.Height).Where(y => Enumerable.Range(0, sticker.Width / 2).Any(x => sticker.GetPixel(x, y).GetBrightness() < 0.5f)).ToList();
            Assert.Equal(2, inked.Count(y => !inked.Contains(y - 1)));
            Assert.Contains("%%Pages: 1", printed);
            pos.Close();
        }

        // Each of the three bill slots keeps its own invoice and rows: a bill started in the
        // second slot leaves the first one's rows as they were, and the third stays empty.
        [Fact]
        public void ThreeBills_KeepTheirRowsApart()
        {
            var pos = OpenPos();
            var grid = Field<DataGridView>(pos, "SAL_dgvSaleDetail");
            Assert.Empty(AddRow(pos, "A001", "2"));
            string first = InvoiceNo(pos);

            Click(pos, "SAL_pbxPage2_Click");
            Assert.NotEqual(first, InvoiceNo(pos));
            Assert.Equal(0, grid.Rows.Count);
            Assert.Empty(AddRow(pos, "A001", "3"));
            string second = InvoiceNo(pos);
            Assert.NotEqual(first, second);

            Click(pos, "SAL_pbxPage3_Click");
            Assert.Equal(0, grid.Rows.Count);
            Click(pos, "SAL_pbxPage1_Click");
            Assert.Equal(first, InvoiceNo(pos));
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(2m, Convert.ToDecimal(grid["qty", 0].Value));
            Click(pos, "SAL_pbxPage2_Click");
            Assert.Equal(second, InvoiceNo(pos));
            Assert.Equal(3m, Convert.ToDecimal(grid["qty", 0].Value));
            Assert.Equal(10m, Amount("net_amount_inc_vat", first));
            Assert.Equal(15m, Amount("net_amount_inc_vat", second));
            pos.Close();
        }

        // A cashier may not change the price; once a supervisor (admin) approves, the price typed
        // goes on the row.
        [Fact]
        public void SupervisorApprovedPriceChange_SellsAtTheTypedPrice()
        {
            APP_Config.UserId = "cashier";
            try
            {
                var pos = OpenPos();
                Field<CheckBox>(pos, "SAL_cbxAutoAddRow").Checked = false;
                Type(pos, "SAL_atcItemCode", "SAL_atc_listItemCode", "A001");
                Assert.Empty(Boxes(() => Call(pos, "SAL_atc_listItemCode_AutoCompleteSelected")));
                var price = Field<TextBox>(pos, "SAL_tbxUnitPrice");
                Assert.True(price.ReadOnly);

                Assert.Empty(Answering<form_SupervisorValidation>(f =>
                {
                    Field<TextBox>(f, "tbxPassword").Text = "admin";
                    Click(f, "btOK_Click");
                }, () => Call(pos, "SAL_imbChangePrice_ImageButtonMouseClick")));
                Assert.False(price.ReadOnly);

                var boxes = Boxes(() =>
                {
                    Field<TextBox>(pos, "SAL_tbxQty").Text = "2";
                    price.Text = "4.50";
                    Click(pos, "SAL_btRecordRow_Click");
                });
                Assert.Empty(boxes);
                Assert.Equal(9m, Amount("net_amount_inc_vat", InvoiceNo(pos)));
                pos.Close();
            }
            finally
            {
                APP_Config.UserId = "admin";
            }
        }

        // The password of a user without the right is refused, and the price stays locked.
        [Fact]
        public void SupervisorValidation_RefusesAWrongPassword()
        {
            APP_Config.UserId = "cashier";
            try
            {
                var pos = OpenPos();
                var boxes = Answering<form_SupervisorValidation>(f =>
                {
                    Field<TextBox>(f, "tbxPassword").Text = "cashier";
                    Click(f, "btOK_Click");
                }, () => Call(pos, "SAL_imbChangePrice_ImageButtonMouseClick"));
                Assert.Contains(boxes, b => b.Contains("รหัสผ่านไม่ถูกต้อง"));
                Assert.True(Field<TextBox>(pos, "SAL_tbxUnitPrice").ReadOnly);
                pos.Close();
            }
            finally
            {
                APP_Config.UserId = "admin";
            }
        }

        // A bill discount of 10 percent on 4 tablets at 5 (VAT included at 7 percent) leaves 18,
        // of which the VAT is 18 - round(18 / 1.07) = 1.18.
        [Fact]
        public void BillDiscountRate_LowersTheNetAmountAndItsVat()
        {
            var pos = OpenPos();
            Assert.Empty(AddRow(pos, "A001", "4"));
            string invoiceNo = InvoiceNo(pos);

            Assert.Empty(SetBillDiscountRate(pos, "10"));

            Assert.Equal(2m, Amount("discount", invoiceNo));
            Assert.Equal(18m, Amount("net_amount_inc_vat", invoiceNo));
            Assert.Equal(16.82m, Amount("net_amount_exc_vat", invoiceNo));
            Assert.Equal(1.18m, Amount("vat_amount", invoiceNo));
            pos.Close();
        }

        // A cashier's bill discount is not taken until a supervisor (admin) approves it.
        [Fact]
        public void BillDiscount_ByACashier_WaitsForASupervisor()
        {
            APP_Config.UserId = "cashier";
            try
            {
                var pos = OpenPos();
                Assert.Empty(AddRow(pos, "A001", "2"));
                string invoiceNo = InvoiceNo(pos);
                Assert.Empty(SetBillDiscountRate(pos, "5"));
                Assert.Equal(0m, Amount("discount", invoiceNo));

                Assert.Empty(Answering<form_SupervisorValidation>(f =>
                {
                    Field<TextBox>(f, "tbxPassword").Text = "admin";
                    Click(f, "btOK_Click");
                }, () => Call(pos, "SAL_imbDiscount_ImageButtonMouseClick")));
                Assert.Empty(SetBillDiscountRate(pos, "10"));
                Assert.Equal(1m, Amount("discount", invoiceNo));
                Assert.Equal(9m, Amount("net_amount_inc_vat", invoiceNo));
                pos.Close();
            }
            finally
            {
                APP_Config.UserId = "admin";
            }
        }

        // The bill discount is shared by the rows in proportion to what each comes to after its
        // own discount: 10 percent off a row of 20 less 50 percent and a row of 10 is 1 each.
        [Fact]
        public void BillDiscount_IsSharedByTheRowsAfterTheirRowDiscounts()
        {
            var pos = OpenPos();
            Assert.Empty(AddRow(pos, "A001", "4", "50"));
            Assert.Empty(AddRow(pos, "A001", "2"));
            string invoiceNo = InvoiceNo(pos);
            Assert.Equal(20m, Amount("total_amount", invoiceNo));

            Assert.Empty(SetBillDiscountRate(pos, "10"));

            var shares = new List<decimal>();
            using (var conn = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()))
            {
                conn.Open();
                var cmd = new NpgsqlCommand("SELECT bill_discount FROM sal_invoice_detail WHERE invoice_no=@n ORDER BY seq_no", conn);
                cmd.Parameters.AddWithValue("n", invoiceNo);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read()) shares.Add(reader.GetDecimal(0));
            }
            Assert.Equal(new[] { 1m, 1m }, shares);
            Assert.Equal(18m, Amount("net_amount_inc_vat", invoiceNo));
            pos.Close();
        }

        // The short receipt of the bill panel goes through its own report, whose printout holds
        // the invoice and the item sold (in capitals, as the panel sets by default).
        [Fact]
        public void SaleBills_PrintsTheShortReceipt()
        {
            var pos = OpenPos();
            Assert.Empty(AddRow(pos, "A001", "1"));
            string invoiceNo = InvoiceNo(pos);
            Assert.Empty(PayCash(pos, "5"));
            var before = Directory.Exists(db.PrintDir) ? Directory.GetFiles(db.PrintDir) : new string[0];

            Assert.Empty(Answering<printPanel_SaleBills>(p => Click(p, "btAbbReceiptPrint_Click"), () => Click(pos, "SAL_btPrint_Click")));

            string printed = File.ReadAllText(Directory.GetFiles(db.PrintDir).Except(before).Single());
            Assert.Contains("CR_FORM_Sale_Abb", printed);
            Assert.Contains("TAX INVOICE (ABB)", printed);
            Assert.Contains(invoiceNo, printed);
            Assert.Contains("ASPIRIN", printed);
            Assert.Contains("\t0.3300\t", printed); // the VAT in 5 at 7 percent
            pos.Close();
        }

        // Selling more than the lot holds warns first. Answered no, nothing is added; answered
        // yes, the lot is taken down to zero and the rest is sold from a lot to be received later.
        [Fact]
        public void ShortStock_WarnsAndNeverTakesTheLotBelowZero()
        {
            var pos = OpenPos();
            const string shortOf = "มีจำนวนคงเหลือไม่เพียงพอสำหรับการขาย";
            Field<CheckBox>(pos, "SAL_cbxAutoAddRow").Checked = false;
            Type(pos, "SAL_atcItemCode", "SAL_atc_listItemCode", "B001");
            var boxes = Boxes(() =>
            {
                Call(pos, "SAL_atc_listItemCode_AutoCompleteSelected");
                Field<TextBox>(pos, "SAL_tbxQty").Text = "4";
                Click(pos, "SAL_btRecordRow_Click");
            }, DialogResult.No);
            Assert.Contains(boxes, b => b.Contains(shortOf));
            Assert.Equal(0, Field<DataGridView>(pos, "SAL_dgvSaleDetail").Rows.Count);

            Assert.Contains(AddRow(pos, "B001", "4"), b => b.Contains(shortOf));
            string invoiceNo = InvoiceNo(pos);
            Assert.Empty(PayCash(pos, "20"));

            Assert.Equal(0m, Convert.ToDecimal(PosDatabase.Scalar("SELECT loc_onhand FROM inv_loc_onhand WHERE lot_no='LB1'")));
            Assert.Equal(1m, Convert.ToDecimal(PosDatabase.Scalar("SELECT sum(qty) FROM sal_invoice_detail WHERE invoice_no=@n AND lot_no<>'LB1'", new NpgsqlParameter("n", invoiceNo))));
            pos.Close();
        }

        // A quantity of zero is refused on leaving the box, and the add-row key then adds no row.
        [Fact]
        public void ZeroQuantity_AddsNoRow()
        {
            var pos = OpenPos();
            long invoices = Convert.ToInt64(PosDatabase.Scalar("SELECT count(*) FROM sal_invoice"));
            Field<CheckBox>(pos, "SAL_cbxAutoAddRow").Checked = false;
            Type(pos, "SAL_atcItemCode", "SAL_atc_listItemCode", "A001");
            Assert.Empty(Boxes(() => Call(pos, "SAL_atc_listItemCode_AutoCompleteSelected")));
            Field<TextBox>(pos, "SAL_tbxQty").Text = "0";

            var boxes = Boxes(() =>
            {
                Click(pos, "SAL_tbxQty_Leave");
                Click(pos, "tabControl1_KeyUp", new KeyEventArgs(Keys.F8));
            });
            Assert.Contains(boxes, b => b.Contains("ไม่สามารถทำรายการขายจำนวนเป็นศูนย์ได้"));
            Assert.Equal(invoices, Convert.ToInt64(PosDatabase.Scalar("SELECT count(*) FROM sal_invoice")));
            Assert.Equal(0, Field<DataGridView>(pos, "SAL_dgvSaleDetail").Rows.Count);
            pos.Close();
        }
    }
}
