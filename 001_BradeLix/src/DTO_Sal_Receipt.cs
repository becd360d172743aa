using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the sal_receipt table: the money taken for a sale invoice, one row per
    /// payment (receipt_id serial, invoice_no, receipt_date, receipt_type, card_cheque_no,
    /// receipt, change, net_receipt).
    /// </summary>
    public class DTO_Sal_Receipt : DTO_BASE
    {
        public DTO_Sal_Receipt()
        {
            TableName = "sal_receipt";
            SerialFieldName = "receipt_id";
        }

        private decimal get_invoice_total(string columnName, string invoiceNo)
        {
            return UTIL_Data.ToDecimal(UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT SUM(" + columnName + ") FROM sal_receipt WHERE invoice_no=@invoice_no",
                UTIL_DbCommand.Param("invoice_no", invoiceNo ?? string.Empty)));
        }

        /// <summary>
        /// The amount handed over for the invoice, before change.
        /// </summary>
        public decimal GetReceipt(string invoiceNo)
        {
            return get_invoice_total("receipt", invoiceNo);
        }

        public decimal GetChange(string invoiceNo)
        {
            return get_invoice_total("change", invoiceNo);
        }

        /// <summary>
        /// What the invoice has been paid so far (the sum of net_receipt).
        /// </summary>
        public decimal GetTotalReceiptAmount(string invoiceNo)
        {
            return get_invoice_total("net_receipt", invoiceNo);
        }

        /// <summary>
        /// The card or cheque number the invoice was paid with, from its first receipt that has
        /// one; empty when none has.
        /// </summary>
        public string GetCardAndChequeNo(string invoiceNo)
        {
            object value = UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT card_cheque_no FROM sal_receipt WHERE invoice_no=@invoice_no AND COALESCE(card_cheque_no, '')<>''"
                + " ORDER BY receipt_id LIMIT 1",
                UTIL_DbCommand.Param("invoice_no", invoiceNo ?? string.Empty));
            return value == null ? string.Empty : value.ToString();
        }

        public bool Delete(int receiptId)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM sal_receipt WHERE receipt_id=@receipt_id",
                UTIL_DbCommand.Param("receipt_id", receiptId)) > 0;
        }

        /// <summary>
        /// Removes the receipts of the invoices sold up to the end of the given day.
        /// </summary>
        public bool RemoveHistory(DateTime removeToDate)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM sal_receipt WHERE invoice_no IN (SELECT invoice_no FROM sal_invoice WHERE selling_date < @to_date)",
                UTIL_DbCommand.Param("to_date", removeToDate.Date.AddDays(1))) >= 0;
        }
    }
}
