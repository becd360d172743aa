using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Npgsql;
using Xunit;
using static BradeLix.Tests.PosTests;

namespace BradeLix.Tests
{
    public class PosCardDatabase : PosDatabase
    {
        public PosCardDatabase() : base("bradelix_poscard_tests") { }
    }

    /// <summary>
    /// Card payments, the card issuers and card types tab, and the cash drawer of the sale screen.
    /// </summary>
    [Collection("bradelix database")]
    public class PosCardTests : IClassFixture<PosCardDatabase>
    {
        private readonly PosCardDatabase db;

        public PosCardTests(PosCardDatabase db)
        {
            this.db = db;
        }

        private static long Count(string sql, params NpgsqlParameter[] parameters)
        {
            return Convert.ToInt64(PosDatabase.Scalar(sql, parameters));
        }

        // A bill of 2 tablets at 5 paid by a KBANK VISA card: the invoice is sold on card terms,
        // the stock is taken, the card is kept for the customer and the receipt holds its number.
        [Fact]
        public void CreditCardSale_PostsTheInvoiceAndKeepsTheCard()
        {
            var pos = OpenPos();
            decimal before = Onhand();
            Field<RadioButton>(pos, "SAL_radCreditCard").Checked = true;
            Assert.Empty(AddRow(pos, "A001", "2"));
            string invoiceNo = Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;

            Assert.Empty(Answering<frmSale_RecordCreditCard>(f =>
            {
                Field<ComboBox>(f, "cboCardOwner").SelectedValue = "KBANK";
                Field<ComboBox>(f, "cboCardType").SelectedValue = "VISA";
                Field<MaskedTextBox>(f, "mtbCreditCardNo").Text = "4111222233334444";
                Field<Button>(f, "btRecord").PerformClick();
            }, () => Click(pos, "SAL_btSaleRecord_Click")));

            Assert.Equal("S", Invoice("invoice_status", invoiceNo));
            Assert.Equal("D", Invoice("receipt_term", invoiceNo));
            Assert.Equal(before - 2, Onhand());
            Assert.Equal("4111-2222-3333-4444|10.0000", PosDatabase.Scalar(
                "SELECT card_cheque_no || '|' || receipt FROM sal_receipt WHERE receipt_type='D' AND invoice_no=@n", new NpgsqlParameter("n", invoiceNo)));
            Assert.Equal(1, Count("SELECT count(*) FROM fin_card WHERE card_no='4111-2222-3333-4444' AND customer_id='C1' AND card_owner_code='KBANK' AND card_type_id='VISA'"));
            pos.Close();
        }

        // A new issuer and a new card type are saved from the card tab; the type is then removed
        // (its confirmation answered Yes).
        [Fact]
        public void CardTab_SavesIssuerAndType_AndRemovesTheType()
        {
            bool listed = false;
            var boxes = ItemsCrmTests.OnScreen(() => { var f = new FormPOS(); f.SetupForm(); f.UserInterfaceStarter(); return f; }, pos =>
            {
                Click(pos, "CRC_btNewOwner_Click");
                Field<TextBox>(pos, "CRC_tbxCardOwnerCode").Text = "GSB";
                Field<TextBox>(pos, "CRC_tbxCardOwnerName").Text = "ธนาคารออมสิน";
                Field<TextBox>(pos, "CRC_tbxCardName").Text = "ออมสิน";
                Click(pos, "CRC_btSaveOwner_Click");

                Click(pos, "CRC_btNewType_Click");
                Field<TextBox>(pos, "CRC_tbxCardTypeId").Text = "JCB";
                Field<TextBox>(pos, "CRC_tbxCardTypeDesc").Text = "JCB Card";
                Click(pos, "CRC_btSaveType_Click");
                Assert.Equal("JCB Card", PosDatabase.Scalar("SELECT card_type_desc FROM fin_card_type WHERE card_type_id='JCB'"));
                listed = Field<DataGridView>(pos, "CRC_dgvCardType").Rows.Cast<DataGridViewRow>().Any(r => "JCB".Equals(r.Cells["cardTypeId"].Value));

                Click(pos, "CRC_btRemoveType_Click");
            });

            Assert.True(listed);
            Assert.Equal("ออมสิน", PosDatabase.Scalar("SELECT card_name FROM fin_card_owner WHERE card_owner_code='GSB'"));
            Assert.Single(boxes);
            Assert.Equal(0, Count("SELECT count(*) FROM fin_card_type WHERE card_type_id='JCB'"));
        }

        // A new card type under an id already in use is refused with a box and changes nothing.
        [Fact]
        public void CardTab_RefusesADuplicateCardTypeId()
        {
            var pos = OpenPos();
            Click(pos, "CRC_btNewType_Click");
            Field<TextBox>(pos, "CRC_tbxCardTypeId").Text = "VISA";
            Field<TextBox>(pos, "CRC_tbxCardTypeDesc").Text = "Another";

            var boxes = Boxes(() => Click(pos, "CRC_btSaveType_Click"));

            Assert.Contains(boxes, b => b.Contains("ถูกนำไปใช้แล้ว"));
            Assert.Equal("VISA", PosDatabase.Scalar("SELECT card_type_desc FROM fin_card_type WHERE card_type_id='VISA'"));
            pos.Close();
        }

        // With the drawer on the receipt printer's port (setting 3), the drawer button sends the
        // drawer's kick codes to that printer and records the opening.
        [Fact]
        public void OpenCashDrawer_SendsTheDrawerCodeToTheReceiptPrinter()
        {
            var setting = new DTO_Sys_ComSetting();
            setting.Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
            setting.dbOpen();
            setting.SetComSetting(APP_Config.ClientId, ComSetting.PosDrawerSetting, 3);
            setting.SetComSetting(APP_Config.ClientId, ComSetting.PosAbbReceiptPrinterName, "Slip");
            setting.SetComSetting(APP_Config.ClientId, ComSetting.PosReceiptPrinterDrawerCode, "27,112,48,55,121");
            setting.dbClose();
            var pos = OpenPos();
            var before = Directory.Exists(db.PrintDir) ? Directory.GetFiles(db.PrintDir) : new string[0];
            long draws = Count("SELECT count(*) FROM fin_cash_draw_history");

            Assert.Empty(Boxes(() => Click(pos, "SAL_pbxOpenCashDrawer_Click")));

            byte[] sent = File.ReadAllBytes(Directory.GetFiles(db.PrintDir).Except(before).Single());
            Assert.Equal(Encoding.UTF8.GetBytes("Printer: Slip\n").Concat(new byte[] { 27, 112, 48, 55, 121 }), sent);
            Assert.Equal(draws + 1, Count("SELECT count(*) FROM fin_cash_draw_history"));
            pos.Close();
        }
    }
}
