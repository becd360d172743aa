using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using Xunit;
using static BradeLix.Tests.PosTests;

namespace BradeLix.Tests
{
    public class CustomerDatabase : PosDatabase
    {
        public CustomerDatabase() : base("bradelix_crm_tests")
        {
        }
    }

    /// <summary>
    /// The customers screen (FormCRM) as the main menu opens it: customer types, customers and the
    /// collecting of payments on credit invoices, driven through its own handlers.
    /// </summary>
    [Collection("bradelix database")]
    public class CustomerTests : IClassFixture<CustomerDatabase>
    {
        public CustomerTests(CustomerDatabase db)
        {
        }

        private static FormCRM OpenCrm()
        {
            var crm = new FormCRM();
            crm.SetupForm();
            crm.UserInterfaceStarter();
            crm.Show();
            Application.DoEvents();
            return crm;
        }

        private static object Value(string sql, params object[] values)
        {
            return PosDatabase.Scalar(sql, values.Select((v, i) => new NpgsqlParameter("p" + i, v)).ToArray());
        }

        // A new customer type typed into the blank form and saved is stored, and the customers
        // tab then offers it.
        [Fact]
        public void NewCustomerType_IsSavedAndOfferedForCustomers()
        {
            var crm = OpenCrm();
            Click(crm, "CTP_btNew_Click");
            Field<TextBox>(crm, "CTP_tbxCustomerType").Text = "03";
            Field<TextBox>(crm, "CTP_tbxCustomerTypeName").Text = "Hospital";

            Assert.Empty(Boxes(() => Call(crm, "CTP_save")));

            Assert.Equal("Hospital", Value("SELECT customer_type_name FROM sal_customer_type WHERE customer_type='03'"));
            var types = Field<ListBox>(crm, "CUS_lbxCustomerType");
            Assert.Contains(types.Items.Cast<System.Data.DataRowView>(), r => r["customer_type"].ToString() == "03");
            crm.Close();
        }

        // Saving an existing type suppressed keeps it, but the customers tab no longer offers it.
        [Fact]
        public void SuppressedCustomerType_IsNoLongerOfferedForCustomers()
        {
            PosDatabase.Execute("INSERT INTO sal_customer_type (customer_type, customer_type_name) VALUES ('S1', 'Staff')");
            var crm = OpenCrm();
            Pick(crm, "CTP_dgvCustomerTypeList", "customerType", "S1");
            Field<CheckBox>(crm, "CTP_cbxSuppress").Checked = true;

            Assert.Empty(Boxes(() => Call(crm, "CTP_save")));

            Assert.Equal(true, Value("SELECT is_suppress FROM sal_customer_type WHERE customer_type='S1'"));
            var types = Field<ListBox>(crm, "CUS_lbxCustomerType");
            Assert.DoesNotContain(types.Items.Cast<System.Data.DataRowView>(), r => r["customer_type"].ToString() == "S1");
            crm.Close();
        }

        /// <summary>
        /// Picks the row of the grid whose column holds the value, as a click on it does.
        /// </summary>
        private static void Pick(FormCRM crm, string grid, string column, string value)
        {
            var dgv = Field<DataGridView>(crm, grid);
            var row = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value?.ToString() == value);
            dgv.CurrentCell = row.Cells[column];
            Application.DoEvents();
        }

        // A customer type's code changed through its dialog is changed in the prices and the
        // customers that use it too; the type list and the customers tab show the new code on the
        // type typed into the code box, though the list's current row is another type.
        [Fact]
        public void CustomerTypeChangeId_MovesItsPricesAndCustomers()
        {
            PosDatabase.Execute("INSERT INTO sal_customer_type (customer_type, customer_type_name) VALUES ('T5', 'Clinic');" +
                "INSERT INTO inv_item_unit_price (item_code, unit_id, customer_type, item_unit_price) VALUES ('A001', 'TAB', 'T5', 4.5);" +
                "INSERT INTO sal_customer (customer_id, customer_type) VALUES ('K5', 'T5')");
            var crm = OpenCrm();
            Field<TextBox>(crm, "CTP_tbxCustomerType").Text = "T5";

            var boxes = Answering<frmSale_ChangeCustomerType>(f =>
            {
                Field<TextBox>(f, "tbxToCustomerType").Text = "T6";
                Click(f, "btOk_Click");
            }, () => Call(crm, "CTP_imbChangeId_ImageButtonMouseClick"));

            Assert.Contains(boxes, b => b.Contains("'T6'"));
            Assert.Equal("Clinic", Value("SELECT customer_type_name FROM sal_customer_type WHERE customer_type='T6'"));
            Assert.Equal(0L, Value("SELECT count(*) FROM sal_customer_type WHERE customer_type='T5'"));
            Assert.Equal(4.5m, Value("SELECT item_unit_price FROM inv_item_unit_price WHERE customer_type='T6'"));
            Assert.Equal("T6", Value("SELECT customer_type FROM sal_customer WHERE customer_id='K5'"));
            Assert.Equal("T6", Field<TextBox>(crm, "CTP_tbxCustomerType").Text);
            var codes = Field<DataGridView>(crm, "CTP_dgvCustomerTypeList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["customerType"].Value.ToString()).ToList();
            Assert.Contains("01", codes);
            Assert.Contains("T6", codes);
            Assert.Contains(Field<ListBox>(crm, "CUS_lbxCustomerType").Items.Cast<System.Data.DataRowView>(), r => r["customer_type"].ToString() == "T6");
            crm.Close();
        }

        // A customer type nothing uses is deleted once the question is answered OK.
        [Fact]
        public void UnusedCustomerType_IsDeleted()
        {
            PosDatabase.Execute("INSERT INTO sal_customer_type (customer_type, customer_type_name) VALUES ('D9', 'Old')");
            var crm = OpenCrm();
            Pick(crm, "CTP_dgvCustomerTypeList", "customerType", "D9");

            var boxes = Boxes(() => Call(crm, "CTP_imbDelete_ImageButtonMouseClick"));

            Assert.Contains(boxes, b => b.Contains("'D9'"));
            Assert.Equal(0L, Value("SELECT count(*) FROM sal_customer_type WHERE customer_type='D9'"));
            crm.Close();
        }

        // The type of the walk-in customer and of the item's prices is refused for deleting.
        [Fact]
        public void CustomerTypeInUse_IsNotDeleted()
        {
            var crm = OpenCrm();
            Pick(crm, "CTP_dgvCustomerTypeList", "customerType", "01");

            var boxes = Boxes(() => Call(crm, "CTP_imbDelete_ImageButtonMouseClick"));

            Assert.Contains(boxes, b => b.Contains("ไม่สามารถทำการลบได้"));
            Assert.Equal(1L, Value("SELECT count(*) FROM sal_customer_type WHERE customer_type='01'"));
            crm.Close();
        }

        // A customer type cannot be saved without its code.
        [Fact]
        public void CustomerTypeWithoutCode_IsNotSaved()
        {
            var crm = OpenCrm();
            long before = (long)Value("SELECT count(*) FROM sal_customer_type");
            Click(crm, "CTP_btNew_Click");
            Field<TextBox>(crm, "CTP_tbxCustomerTypeName").Text = "Nameless";

            var boxes = Boxes(() => Call(crm, "CTP_save"));

            Assert.Contains(boxes, b => b.Contains("กรุณาป้อนรหัสประเภทลูกค้า"));
            Assert.Equal(before, (long)Value("SELECT count(*) FROM sal_customer_type"));
            crm.Close();
        }

        /// <summary>
        /// A customer of the walk-in's type, with an invoice and a goods return when sold is set.
        /// </summary>
        private static void NewCustomer(string id, bool sold)
        {
            PosDatabase.Execute("INSERT INTO sal_customer (customer_id, customer_type) VALUES (@id, '01');" +
                "INSERT INTO sys_person (person_id, person_type_id, first_name) VALUES (@id, 'C', 'Somsri');" +
                (sold ? "INSERT INTO sal_invoice (invoice_no, customer_id, invoice_status) VALUES ('INV-' || @id, @id, 'S');" +
                        "INSERT INTO sal_goodsreturn (gr_no, ref_invoice_no, customer_id) VALUES ('GR-' || @id, 'INV-' || @id, @id);" : ""),
                new NpgsqlParameter("id", id));
        }

        private static FormCRM OpenCustomer(string id)
        {
            var crm = OpenCrm();
            Field<ListBox>(crm, "CUS_lbxCustomerType").SelectedValue = "01";
            Pick(crm, "CUS_dgvCustomerList", "customerId", id);
            Assert.Equal(id, Field<TextBox>(crm, "CUS_tbxCustomerId").Text);
            return crm;
        }

        private static List<string> ChangeCustomerId(FormCRM crm, string toId)
        {
            return Answering<frmSale_ChangeCustomerId>(f =>
            {
                Field<TextBox>(f, "tbxToCustomerId").Text = toId;
                Click(f, "btOk_Click");
            }, () => Call(crm, "CUS_imbChangeId_ImageButtonMouseClick"));
        }

        // A customer's id changed through its dialog takes the customer's invoices, goods returns
        // and person record with it, once the question about the history is answered Yes; the
        // list renames the customer typed into the id box, not the list's current row.
        [Fact]
        public void CustomerChangeId_MovesItsHistory()
        {
            NewCustomer("K7", true);
            var crm = OpenCustomer("C1");
            Field<TextBox>(crm, "CUS_tbxCustomerId").Text = "K7";

            var boxes = ChangeCustomerId(crm, "K8");

            Assert.Contains(boxes, b => b.Contains("'K8'"));
            Assert.Equal(0L, Value("SELECT count(*) FROM sal_customer WHERE customer_id='K7'"));
            Assert.Equal("K8", Value("SELECT customer_id FROM sal_invoice WHERE invoice_no='INV-K7'"));
            Assert.Equal("K8", Value("SELECT customer_id FROM sal_goodsreturn WHERE gr_no='GR-K7'"));
            Assert.Equal("Somsri", Value("SELECT first_name FROM sys_person WHERE person_id='K8'"));
            Assert.Equal("K8", Field<TextBox>(crm, "CUS_tbxCustomerId").Text);
            var ids = Field<DataGridView>(crm, "CUS_dgvCustomerList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["customerId"].Value.ToString()).ToList();
            Assert.Contains("C1", ids);
            Assert.Contains("K8", ids);
            crm.Close();
        }

        // An id already held by another customer is refused and nothing changes.
        [Fact]
        public void CustomerChangeId_RefusesAnIdInUse()
        {
            NewCustomer("K3", false);
            var crm = OpenCustomer("K3");

            var boxes = ChangeCustomerId(crm, "C1");

            Assert.Contains(boxes, b => b.Contains("'C1'"));
            Assert.Equal(1L, Value("SELECT count(*) FROM sal_customer WHERE customer_id='K3'"));
            Assert.Equal("Walk-in", Value("SELECT company_name FROM sal_customer WHERE customer_id='C1'"));
            crm.Close();
        }

        // A customer with no history is deleted with its person record once the question is
        // answered OK.
        [Fact]
        public void CustomerWithoutHistory_IsDeleted()
        {
            NewCustomer("K9", false);
            var crm = OpenCustomer("K9");

            var boxes = Boxes(() => Call(crm, "CUS_imbDelete_ImageButtonMouseClick"));

            Assert.Contains(boxes, b => b.Contains("'K9'"));
            Assert.Equal(0L, Value("SELECT count(*) FROM sal_customer WHERE customer_id='K9'"));
            Assert.Equal(0L, Value("SELECT count(*) FROM sys_person WHERE person_id='K9'"));
            crm.Close();
        }

        // A customer who has bought is refused for deleting.
        [Fact]
        public void CustomerWithSales_IsNotDeleted()
        {
            NewCustomer("K4", true);
            var crm = OpenCustomer("K4");

            var boxes = Boxes(() => Call(crm, "CUS_imbDelete_ImageButtonMouseClick"));

            Assert.Contains(boxes, b => b.Contains("ไม่สามารถทำการลบได้"));
            Assert.Equal(1L, Value("SELECT count(*) FROM sal_customer WHERE customer_id='K4'"));
            crm.Close();
        }

        // A customer's picture is shown on the screen; removing it deletes the file and the
        // customer's file name.
        [Fact]
        public void CustomerPicture_IsShownAndRemoved()
        {
            string file = APP_Config.Directory_ImageCustomer + "K6.png";
            System.IO.Directory.CreateDirectory(APP_Config.Directory_ImageCustomer);
            using (var picture = new System.Drawing.Bitmap(4, 4))
            using (var stream = System.IO.File.Create(file))
                picture.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            NewCustomer("K6", false);
            PosDatabase.Execute("UPDATE sal_customer SET photo_filename='K6.png' WHERE customer_id='K6'");
            var crm = OpenCustomer("K6");
            Assert.Equal(System.Windows.Forms.Cursors.Hand, Field<PictureBox>(crm, "CUS_pbxCustomer").Cursor);

            var boxes = Boxes(() => Click(crm, "CUS_btRemovePic_Click"));

            Assert.Single(boxes);
            Assert.False(System.IO.File.Exists(file));
            Assert.Equal("", Value("SELECT photo_filename FROM sal_customer WHERE customer_id='K6'"));
            crm.Close();
        }

        /// <summary>
        /// A bill of one tablet (5) to the walk-in customer C1 recorded on credit at the POS.
        /// </summary>
        private static string CreditSale()
        {
            var pos = OpenPos();
            Field<RadioButton>(pos, "SAL_radCredit").Checked = true;
            Assert.Empty(AddRow(pos, "A001", "1"));
            string invoiceNo = Field<TextBox>(pos, "SAL_mccInvoiceNo").Text;
            Assert.Empty(Answering<frmSale_RecordCredit>(f => Click(f, "btRecord_Click"), () => Click(pos, "SAL_btSaleRecord_Click")));
            pos.Close();
            return invoiceNo;
        }

        private static FormCRM OpenReceipts(string invoiceNo)
        {
            var crm = OpenCrm();
            Pick(crm, "RCP_dgvCustomerList", "customerId", "C1");
            Pick(crm, "RCP_dgvInvoiceList", "invoiceNo", invoiceNo);
            return crm;
        }

        /// <summary>
        /// Types an amount into the paid column of the receipt grid's blank row and leaves the
        /// cell, as the cashier does.
        /// </summary>
        private static List<string> Pay(FormCRM crm, string amount)
        {
            var grid = Field<DataGridView>(crm, "RCP_dgvReceiptList");
            int row = grid.NewRowIndex;
            return Boxes(() =>
            {
                grid.CurrentCell = grid["netReceipt", row];
                grid.BeginEdit(true);
                grid.EditingControl.Text = amount;
                grid.CurrentCell = grid["cardChequeNo", row];
                Application.DoEvents();
            });
        }

        // Payments taken on a credit invoice lower what is pending on it; once it is all paid the
        // invoice is marked paid.
        [Fact]
        public void PaymentsOnACreditInvoice_LowerItsBalanceUntilPaid()
        {
            string invoiceNo = CreditSale();
            var crm = OpenReceipts(invoiceNo);
            var invoices = Field<DataGridView>(crm, "RCP_dgvInvoiceList");

            Assert.Empty(Pay(crm, "3"));
            Assert.Equal(3m, Value("SELECT sum(net_receipt) FROM sal_receipt WHERE invoice_no=@p0", invoiceNo));
            Assert.Equal("S", Invoice("receipt_status", invoiceNo));
            Assert.Equal(2m, decimal.Parse(invoices.SelectedRows[0].Cells["pendingAmount"].Value.ToString()));

            Assert.Empty(Pay(crm, "2"));
            Assert.Equal("Y", Invoice("receipt_status", invoiceNo));
            Assert.Equal(0m, decimal.Parse(invoices.SelectedRows[0].Cells["pendingAmount"].Value.ToString()));
            crm.Close();
        }

        // A payment deleted from its row's delete button is no longer counted: the invoice is
        // pending in full again.
        [Fact]
        public void DeletedPayment_PutsTheBalanceBack()
        {
            string invoiceNo = CreditSale();
            var crm = OpenReceipts(invoiceNo);
            Assert.Empty(Pay(crm, "3"));
            var grid = Field<DataGridView>(crm, "RCP_dgvReceiptList");

            var boxes = Boxes(() => Click(crm, "RCP_dgvReceiptList_CellClick", new DataGridViewCellEventArgs(grid.Columns["btDel"].Index, 0)));

            Assert.Single(boxes);
            Assert.Equal(0L, Value("SELECT count(*) FROM sal_receipt WHERE invoice_no=@p0", invoiceNo));
            Assert.Equal("P", Invoice("receipt_status", invoiceNo));
            Assert.Equal(5m, decimal.Parse(Field<DataGridView>(crm, "RCP_dgvInvoiceList").SelectedRows[0].Cells["pendingAmount"].Value.ToString()));
            crm.Close();
        }

        // An amount that is not a number is refused and takes no payment.
        [Fact]
        public void PaymentThatIsNotANumber_IsRefused()
        {
            string invoiceNo = CreditSale();
            var crm = OpenReceipts(invoiceNo);

            var boxes = Pay(crm, "abc");

            Assert.Contains(boxes, b => b.Contains("จำนวนที่ป้อนจะต้องเป็นจำนวนเต็ม"));
            Assert.Equal(0L, Value("SELECT count(*) FROM sal_receipt WHERE invoice_no=@p0", invoiceNo));
            Assert.Equal("N", Invoice("receipt_status", invoiceNo));
            crm.Close();
        }

        // On the customer's notes, opened from the sale screen, the done button closes the note
        // picked in the list, and only that one.
        [Fact]
        public void AppointmentPickedAndDone_IsClosed()
        {
            PosDatabase.Execute("INSERT INTO crm_customer_appoint (customer_id, note, note_datetime, is_appoint, is_active) VALUES ('C1', 'Refill', now(), false, true), ('C1', 'Call back', now(), true, true)");
            var notes = new form_CustomerAppointment("C1");
            notes.Show();
            Application.DoEvents();
            var grid = Field<DataGridView>(notes, "dgvNotes");
            grid.CurrentCell = grid["note", 1];

            Click(notes, "btDone_Click");

            Assert.Equal(false, Value("SELECT is_active FROM crm_customer_appoint WHERE note='Call back'"));
            Assert.Equal(true, Value("SELECT is_active FROM crm_customer_appoint WHERE note='Refill'"));
            notes.Close();
        }
    }
}
