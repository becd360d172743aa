using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using Xunit;
using static BradeLix.Tests.PosTests;

namespace BradeLix.Tests
{
    /// <summary>
    /// The sale database of a shop registered for VAT, so its bills can back tax invoices.
    /// </summary>
    public class TaxInvoiceDatabase : PosDatabase
    {
        public TaxInvoiceDatabase() : base("bradelix_postax_tests")
        {
            Execute("UPDATE sys_shop SET is_vat_registrant=true, vat_rate=7");
        }
    }

    /// <summary>
    /// The tax invoice and customer history tabs of the sale screen, as the main menu opens it.
    /// </summary>
    [Collection("bradelix database")]
    public class PosTaxInvoiceTests : IClassFixture<TaxInvoiceDatabase>
    {
        private readonly TaxInvoiceDatabase db;

        public PosTaxInvoiceTests(TaxInvoiceDatabase db)
        {
            this.db = db;
        }

        /// <summary>
        /// Sells one tablet to the default customer C1 for cash; returns the invoice number.
        /// </summary>
        private static string Sell(FormPOS pos)
        {
            Assert.Empty(AddRow(pos, "A001", "1"));
            string invoiceNo = Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;
            Assert.Empty(PayCash(pos, "5"));
            return invoiceNo;
        }

        /// <summary>
        /// Starts a new tax invoice on the tax invoice tab for the sale invoice.
        /// </summary>
        private static void NewTaxInvoice(FormPOS pos, string invoiceNo)
        {
            var tabs = Field<TabControl>(pos, "tabControl1");
            tabs.SelectedTab = Field<TabPage>(pos, "tabPageTIV");
            Click(pos, "TIV_btNewTaxInvoice_Click");
            Type(pos, "TIV_mccInvoiceNo", "TIV_mcc_listInvoiceNo", invoiceNo);
        }

        private static object TaxInvoice(string column, string invoiceNo)
        {
            return PosDatabase.Scalar("SELECT " + column + " FROM vat_tax_invoice WHERE ref_invoice_no=@n", new NpgsqlParameter("n", invoiceNo));
        }

        // A new tax invoice for a paid bill is saved under the number the screen shows, and its
        // print holds that number and the item sold.
        [Fact]
        public void NewTaxInvoice_IsSavedAndPrinted()
        {
            var pos = OpenPos();
            string invoiceNo = Sell(pos);

            NewTaxInvoice(pos, invoiceNo);
            Assert.Equal(1, Field<DataGridView>(pos, "TIV_dgvInvoiceDetail").Rows.Count);
            Assert.Empty(Boxes(() => Click(pos, "TIV_btSave_Click")));
            string taxInvoiceNo = Field<TextBox>(pos, "TIV_mccTaxInvoiceNo").Text;
            Assert.Equal(taxInvoiceNo, TaxInvoice("tax_invoice_no", invoiceNo));

            string printed = PrintOriginal(pos);
            Assert.Contains("CR_FORM_TaxInvoice_A4", printed);
            Assert.Contains(taxInvoiceNo, printed);
            Assert.Contains("Aspirin", printed);
            pos.Close();
        }

        // A shop address with an apostrophe, as in a building name, is printed on the tax invoice
        // as one formula string, the apostrophe doubled inside it.
        [Fact]
        public void TaxInvoice_ShopAddressWithApostrophe_StaysOneFormulaString()
        {
            object address = PosDatabase.Scalar("SELECT address FROM sys_shop WHERE shop_id=@s", new NpgsqlParameter("s", APP_Config.ShopId));
            object province = PosDatabase.Scalar("SELECT province_id FROM sys_shop WHERE shop_id=@s", new NpgsqlParameter("s", APP_Config.ShopId));
            PosDatabase.Execute("UPDATE sys_shop SET address='King''s Court', province_id=(SELECT min(province_id) FROM sys_province) WHERE shop_id=@s", new NpgsqlParameter("s", APP_Config.ShopId));
            try
            {
                var pos = OpenPos();
                string invoiceNo = Sell(pos);
                NewTaxInvoice(pos, invoiceNo);
                Assert.Empty(Boxes(() => Click(pos, "TIV_btSave_Click")));

                Assert.Contains("Formula fAddress: 'King''s Court", PrintOriginal(pos));
                pos.Close();
            }
            finally
            {
                PosDatabase.Execute("UPDATE sys_shop SET address=@a, province_id=@p WHERE shop_id=@s", new NpgsqlParameter("a", address), new NpgsqlParameter("p", province), new NpgsqlParameter("s", APP_Config.ShopId));
            }
        }

        // Prints one original of the tax invoice on screen; the text the print stand-in wrote.
        string PrintOriginal(FormPOS pos)
        {
            var before = Directory.Exists(db.PrintDir) ? Directory.GetFiles(db.PrintDir) : new string[0];
            Assert.Empty(Answering<printPanel_TaxInvoice>(p =>
            {
                Field<CheckBox>(p, "cbxOriginal").Checked = true;
                Field<NumericUpDown>(p, "nudOriginal").Value = 1;
                Field<CheckBox>(p, "cbxCopy").Checked = false;
                Click(p, "btPrint_Click");
            }, () => Click(pos, "TIV_btPrint_Click")));
            return File.ReadAllText(Directory.GetFiles(db.PrintDir).Except(before).Single());
        }

        // Edit unlocks a saved tax invoice: a new date saved updates its row; delete, confirmed,
        // removes it.
        [Fact]
        public void SavedTaxInvoice_IsEditedThenDeleted()
        {
            string invoiceNo = null;
            var boxes = ItemsCrmTests.OnScreen(() => { var f = new FormPOS(); f.SetupForm(); f.UserInterfaceStarter(); return f; }, form =>
            {
                var pos = (FormPOS)form;
                invoiceNo = Sell(pos);
                NewTaxInvoice(pos, invoiceNo);
                Click(pos, "TIV_btSave_Click");

                Click(pos, "TIV_btEdit_Click");
                Assert.True(Field<Button>(pos, "TIV_btSave").Enabled);
                Field<DateTimePicker>(pos, "TIV_dtpTaxInvoiceDate").Value = new DateTime(2024, 3, 5);
                Click(pos, "TIV_btSave_Click");
                Assert.Equal(new DateTime(2024, 3, 5), Convert.ToDateTime(TaxInvoice("tax_inv_datetime", invoiceNo)).Date);

                Click(pos, "TIV_btDelete_Click");
            });

            Assert.Contains(boxes, b => b.Contains("คุณต้องการลบใบกำกับภาษีเลขที่"));
            Assert.Null(TaxInvoice("tax_invoice_no", invoiceNo));
        }

        // A sale invoice that already backs a tax invoice cannot back a second one: the screen
        // warns and leaves Save off.
        [Fact]
        public void InvoiceAlreadyTaxInvoiced_IsRefused()
        {
            var pos = OpenPos();
            string invoiceNo = Sell(pos);
            NewTaxInvoice(pos, invoiceNo);
            Click(pos, "TIV_btSave_Click");

            Click(pos, "TIV_btNewTaxInvoice_Click");
            var boxes = Boxes(() => Type(pos, "TIV_mccInvoiceNo", "TIV_mcc_listInvoiceNo", invoiceNo));

            Assert.Contains(boxes, b => b.Contains("ถูกนำไปออกใบกำกับภาษีแล้ว"));
            Assert.False(Field<Button>(pos, "TIV_btSave").Enabled);
            Assert.Equal(1L, PosDatabase.Scalar("SELECT count(*) FROM vat_tax_invoice WHERE ref_invoice_no=@n", new NpgsqlParameter("n", invoiceNo)));
            pos.Close();
        }

        // After a sale to C1, the customer history tab, showing all items, lists that invoice.
        [Fact]
        public void CustomerHistory_ShowsTheSale()
        {
            var pos = OpenPos();
            string invoiceNo = Sell(pos);

            Field<TabControl>(pos, "tabControl1").SelectedTab = Field<TabPage>(pos, "tabPageCIF");
            Field<RadioButton>(pos, "CIF_btShowAllItems").Checked = true;

            Assert.Equal("C1", Field<Label>(pos, "CIF_lbCustomerId").Text);
            var history = Field<DataGridView>(pos, "CIF_dgvSaleHistory");
            Assert.Contains(history.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["invoiceNo"].Value == invoiceNo);
            pos.Close();
        }
    }
}
