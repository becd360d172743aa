/*
 * Drives the receipt-payment part of the CRM form: it sets up the receipt grid columns, fills that
 * grid with the receipts of the invoice selected in the invoice grid, and recomputes an invoice's
 * receipt status. The grid loader opens and closes a connection of its own. The status helpers all
 * run on a connection and transaction passed in by the caller. RCP_receipt_status_reset ties them
 * together: it derives the status from net amount and total receipts, writes it to the invoice and
 * reformats the invoice grid row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace BradeLix
{
    public partial class FormCRM : UI_Screen
    {
        #region "CUSTOMER RECEIPT PAYMENT CONTROL"

        #region "dgvReceiptList"
        /// <summary>
        /// Rebuilds the receipt grid columns from scratch. The column names set here (receiptId,
        /// receiptDate, receiptType, cardChequeNo, netReceipt, btDel) are the keys
        /// RCP_reload_dgv_receiptlist uses to write cells, so renaming one breaks the loader.
        /// </summary>
        private void RCP_set_dgv_receiptlist()
        {
            UTIL_DataGridViewHelper dgv = new UTIL_DataGridViewHelper();

            dgv.RemoveAllColumns(ref RCP_dgvReceiptList);

            dgv.SetDefaultPropertiesAddRecord(ref RCP_dgvReceiptList);

            #region "Add Columns"
            // The receipt id column is hidden but kept, so each grid row still carries the
            // database key of its receipt.
            DataGridViewTextBoxColumn col_rcpRcptId = dgv.CreateDgvTextBoxColumn("receiptId", "receipt_id", "");
            col_rcpRcptId.Visible = false;

            CalendarColumn col_rcpDate = new CalendarColumn();
            col_rcpDate.Name = "receiptDate";
            col_rcpDate.DataPropertyName = "receipt_date";
            col_rcpDate.HeaderText = "วันที่รับชำระเงิน";
            col_rcpDate.ReadOnly = false;
            col_rcpDate.FillWeight = 80;
            col_rcpDate.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // These three items must match the labels the loader writes for receipt codes Q, D and
            // anything else, because a combo cell value outside its item list raises a grid data
            // error.
            DataGridViewComboBoxColumn col_rcpPayType = dgv.CreateDgvComboBoxColumn("receiptType", "receipt_type", "วิธีการชำระ");
            col_rcpPayType.FillWeight = 80;
            col_rcpPayType.Items.Add("เงินสด");
            col_rcpPayType.Items.Add("บัตรเครดิต");
            col_rcpPayType.Items.Add("เช็ค");

            DataGridViewTextBoxColumn col_rcpCardChequeNo = dgv.CreateDgvTextBoxColumn("cardChequeNo", "card_cheque_no", "เลขที่บัตรเครดิต/เช็ค");
            col_rcpCardChequeNo.FillWeight = 160;

            DataGridViewTextBoxColumn col_rcpPayAmt = dgv.CreateDgvTextBoxColumn("netReceipt", "net_receipt", "จำนวนเงิน");
            col_rcpPayAmt.FillWeight = 80;
            col_rcpPayAmt.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewButtonColumn col_rcpPayDel = dgv.CreateDgvButtonColumn("btDel", "", "ลบ");
            col_rcpPayDel.FlatStyle = FlatStyle.Popup;
            col_rcpPayDel.CellTemplate.Style.Font = new Font("MS Sans Serif", 9, FontStyle.Bold);
            col_rcpPayDel.CellTemplate.Style.BackColor = SystemColors.ButtonFace;
            col_rcpPayDel.CellTemplate.Style.ForeColor = Color.Red;
            col_rcpPayDel.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_rcpPayDel.CellTemplate.Value = string.Empty;

            RCP_dgvReceiptList.Columns.Add(col_rcpRcptId);
            RCP_dgvReceiptList.Columns.Add(col_rcpDate);
            RCP_dgvReceiptList.Columns.Add(col_rcpPayType);
            RCP_dgvReceiptList.Columns.Add(col_rcpCardChequeNo);
            RCP_dgvReceiptList.Columns.Add(col_rcpPayAmt);
            RCP_dgvReceiptList.Columns.Add(col_rcpPayDel);
            // Set once the column is in: Mono sizes an auto-size column over the grid's new-record
            // row as it is added, before that row has a cell for it.
            col_rcpPayDel.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;

            #endregion
        }

        /// <summary>
        /// Clears the receipt grid. Only when the invoice grid has a selected row with an invoice
        /// number does it load that invoice's receipts, ordered by receipt id.
        /// </summary>
        private void RCP_reload_dgv_receiptlist()
        {

            // The validation switch stays off for the whole refill and is turned back on at the
            // end, including when no invoice is selected.
            RCP_SwitchOn_dgvReceiptList_CellValidating = false;

            UTIL_DataGridViewHelper dgv = new UTIL_DataGridViewHelper();

            dgv.RemoveRows(ref RCP_dgvReceiptList);

            if (RCP_dgvInvoiceList.Rows.Count > 0)
            {
                if (RCP_dgvInvoiceList.SelectedRows.Count > 0)
                {
                    if (RCP_dgvInvoiceList.SelectedRows[0].Cells["invoiceNo"].Value != null)
                    {
                        string invNo = RCP_dgvInvoiceList.SelectedRows[0].Cells["invoiceNo"].Value.ToString();

                        #region "get data and set dgv_rcpList"
                        DTO_Sal_Receipt receiptData = new DTO_Sal_Receipt();
                        receiptData.Connection = NewDbConnection();
                        receiptData.dbOpen();

                        string[] selFields = {"receipt_id","receipt_date","receipt_type","card_cheque_no","net_receipt"}; 
                        string selFilter = "invoice_no='" + invNo.Replace("'", "''") + "'";
                        string[] selOrderBy = {"receipt_id"};

                        DataTable dt = receiptData.GetDataTable(selFields,selFilter,selOrderBy);
                        if(dt.Rows.Count > 0)
                        {
                            int new_row = -1;
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                new_row = RCP_dgvReceiptList.Rows.Add();
                                RCP_dgvReceiptList.Rows[new_row].Cells["receiptId"].Value = dt.Rows[j]["receipt_id"].ToString();
                                RCP_dgvReceiptList.Rows[new_row].Cells["receiptDate"].Value = UTIL_Data.ToDateTime(dt.Rows[j]["receipt_date"]).Date;
                                // Stored code Q shows as the cheque label and D as the credit card
                                // label; any other code, including an empty one, shows as cash.
                                RCP_dgvReceiptList.Rows[new_row].Cells["receiptType"].Value = (dt.Rows[j]["receipt_type"].ToString() == "Q") ? "เช็ค" : (dt.Rows[j]["receipt_type"].ToString() == "D") ? "บัตรเครดิต" : "เงินสด";
                                RCP_dgvReceiptList.Rows[new_row].Cells["cardChequeNo"].Value = dt.Rows[j]["card_cheque_no"].ToString();
                                RCP_dgvReceiptList.Rows[new_row].Cells["netReceipt"].Value = UTIL_Data.ToProperText(dt.Rows[j]["net_receipt"]);

                                // Every loaded row gets X on its delete button. The column
                                // template value is empty, so rows not filled here show a blank
                                // button.
                                DataGridViewButtonCell btCell = (DataGridViewButtonCell)RCP_dgvReceiptList.Rows[new_row].Cells["btDel"];
                                btCell.Value = "X";

                            }
                        }
                        receiptData.dbClose();
                        #endregion
                    }
                }
            }
            RCP_SwitchOn_dgvReceiptList_CellValidating = true;
        }
        #endregion

        #region "Receipt Record Function"

        /// <summary>
        /// Reads the invoice's net amount including VAT inside the caller's transaction and closes
        /// the invoice helper through that same transaction.
        /// </summary>
        private decimal RCP_get_net_amount_inc_vat(Npgsql.NpgsqlConnection conn,Npgsql.NpgsqlTransaction transaction,string invoiceNumber)
        {
            decimal netAmountIncVat = 0.0m;

            DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
            invoice.SetConnection(conn,transaction);
            netAmountIncVat = invoice.GetNetAmountIncVat(invoiceNumber);
            invoice.CloseConnection(transaction);

            return netAmountIncVat;

        }

        /// <summary>
        /// The outstanding amount is net amount minus total receipts. For example, 1,070.00
        /// invoiced and 500.00 received leaves 570.00, and an overpayment gives a negative result.
        /// </summary>
        private decimal RCP_get_pending_amount(Npgsql.NpgsqlConnection conn,Npgsql.NpgsqlTransaction transaction,string invoiceNumber)
        {
            decimal pending = 0.0m;

            DTO_Sal_Receipt receipt = new DTO_Sal_Receipt();
            receipt.SetConnection(conn,transaction);

            decimal netAmountIncVat = RCP_get_net_amount_inc_vat(conn,transaction,invoiceNumber);

            decimal receipttAmountIncVat = receipt.GetTotalReceiptAmount(invoiceNumber);
            pending = netAmountIncVat - receipttAmountIncVat;
            
            receipt.CloseConnection(transaction);
            return pending;
        }

        /// <summary>
        /// Derives the status code from the same subtraction. With 1,070.00 invoiced, nothing
        /// received gives P, 500.00 received gives S, and 1,070.00 or more gives Y. An invoice
        /// whose net amount is zero or less is Y even with no receipts.
        /// </summary>
        private string RCP_get_receipt_status(Npgsql.NpgsqlConnection conn,Npgsql.NpgsqlTransaction transaction,string invoiceNumber)
        {
            string receiptStatus = string.Empty;

            DTO_Sal_Receipt receipt = new DTO_Sal_Receipt();
            receipt.SetConnection(conn,transaction);

            decimal netAmountIncVat = RCP_get_net_amount_inc_vat(conn,transaction,invoiceNumber);

            decimal receipttAmountIncVat = receipt.GetTotalReceiptAmount(invoiceNumber);
            decimal pending = netAmountIncVat - receipttAmountIncVat;

            if (pending > 0)
            {
                receiptStatus = (receipttAmountIncVat > 0) ? "S" : "P";
            }
            else
            {
                receiptStatus = "Y";
            }
            receipt.CloseConnection(transaction);
            return receiptStatus;
        }

        /// <summary>
        /// Stores the recomputed status on the invoice shown in the given invoice-grid row, then
        /// reformats that row even when the update changes nothing. Returns true when the invoice
        /// update changed at least one row and false otherwise.
        /// </summary>
        private bool RCP_receipt_status_reset(Npgsql.NpgsqlConnection conn,Npgsql.NpgsqlTransaction transaction,int rowIndex)
        {
			bool hasError =  false;
            
            // The invoice number comes from the row's invoiceNo cell, so rowIndex must point at a
            // row whose cell holds a value.
            string invoiceNoStr = RCP_dgvInvoiceList["invoiceNo",rowIndex].Value.ToString();
            string receiptStatus = RCP_get_receipt_status(conn,transaction,invoiceNoStr);
            if(receiptStatus != string.Empty)
            {
                DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
                invoice.SetConnection(conn,transaction);
                invoice.SetValue("receipt_status",receiptStatus);
                if(invoice.Update("invoice_no='"+invoiceNoStr.Replace("'", "''")+"'") > 0)
                    hasError = true;
                invoice.CloseConnection(transaction);
            }
            RCP_row_format_dgvInvoicelist(conn,transaction,rowIndex);
            return hasError;
        }
        #endregion

        #endregion
    }
}
