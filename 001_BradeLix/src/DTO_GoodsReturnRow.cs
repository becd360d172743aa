using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the sal_goodsreturn_row table: the goods taken back on a return slip, one
    /// row per sale invoice row returned (gr_row_id serial, gr_no, ref_invoice_detail_id,
    /// item_code, lot_no, loc_id, unit_id, return_qty, and the amounts as on the sale row).
    /// </summary>
    public class DTO_GoodsReturnRow : DTO_BASE
    {
        public const string GR_NO = "gr_no";
        public const string REF_INVOICE_DETAIL_ID = "ref_invoice_detail_id";
        public const string RETURN_QTY = "return_qty";

        public DTO_GoodsReturnRow()
        {
            TableName = "sal_goodsreturn_row";
            SerialFieldName = "gr_row_id";
        }

        public bool ItemExists(string itemCode)
        {
            return IsDataExists("item_code", itemCode, false, string.Empty);
        }

        public decimal GetReturnQty(int grRowId)
        {
            return get_field_value_decimal(RETURN_QTY, "gr_row_id", grRowId);
        }

        /// <summary>
        /// The status of the slip the row is on ("O" open, "P" posted).
        /// </summary>
        public string GetGoodsReturnStatus(int grRowId)
        {
            object value = UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT b.gr_status FROM sal_goodsreturn_row AS a INNER JOIN sal_goodsreturn AS b ON a.gr_no=b.gr_no WHERE a.gr_row_id=@gr_row_id",
                UTIL_DbCommand.Param("gr_row_id", grRowId));
            return value == null ? string.Empty : value.ToString();
        }

        public string GetUnitDesc(int grRowId)
        {
            DTO_Unit unit = new DTO_Unit();
            unit.Connection = Connection;
            if (useTransaction) unit.SetTransaction(Transaction);
            return unit.GetUnitDescriptionLocal(get_field_value_string("unit_id", "gr_row_id", grRowId));
        }

        private static string get_status_code(RefundStatus refundStatus)
        {
            return refundStatus == RefundStatus.Posted ? "P" : "O";
        }

        /// <summary>
        /// What was refunded (net including VAT) on the slips of one day and status whose sale
        /// invoice was paid by the given term; a client id of 0 or less means all clients.
        /// </summary>
        public decimal GetSumOfNetAmountIncVat(int clientId, DateTime returnDate, RefundStatus refundStatus, ReceiptTerm receiptTerm)
        {
            string term = receiptTerm == ReceiptTerm.Cash ? "C" : receiptTerm == ReceiptTerm.CreditCard ? "D" : receiptTerm == ReceiptTerm.Credit ? "T" : string.Empty;
            return UTIL_Data.ToDecimal(UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT SUM(a.net_amount_inc_vat) FROM sal_goodsreturn_row AS a"
                + " INNER JOIN sal_goodsreturn AS b ON a.gr_no=b.gr_no"
                + " INNER JOIN sal_invoice AS c ON b.ref_invoice_no=c.invoice_no"
                + " WHERE b.return_date>=@from_date AND b.return_date<@to_date AND b.gr_status=@gr_status"
                + (term != string.Empty ? " AND c.receipt_term=@receipt_term" : string.Empty)
                + (clientId > 0 ? " AND b.client_id=@client_id" : string.Empty),
                UTIL_DbCommand.Param("from_date", returnDate.Date), UTIL_DbCommand.Param("to_date", returnDate.Date.AddDays(1)),
                UTIL_DbCommand.Param("gr_status", get_status_code(refundStatus)), UTIL_DbCommand.Param("receipt_term", term),
                UTIL_DbCommand.Param("client_id", clientId)));
        }

        /// <summary>
        /// The profit given back by the posted returns of a date range: the returned net amount
        /// before VAT less the cost of the returned share of each sale row.
        /// </summary>
        public decimal GetSumLostProfit(int clientId, DateTime fromReturnDate, DateTime toReturnDate)
        {
            return UTIL_Data.ToDecimal(UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT SUM(a.net_amount_exc_vat - COALESCE(c.cost * a.return_qty / NULLIF(c.qty, 0), 0)) FROM sal_goodsreturn_row AS a"
                + " INNER JOIN sal_goodsreturn AS b ON a.gr_no=b.gr_no"
                + " LEFT JOIN sal_invoice_detail AS c ON a.ref_invoice_detail_id=c.invoice_detail_id"
                + " WHERE b.return_date>=@from_date AND b.return_date<@to_date AND b.gr_status='P'"
                + (clientId > 0 ? " AND b.client_id=@client_id" : string.Empty),
                UTIL_DbCommand.Param("from_date", fromReturnDate.Date), UTIL_DbCommand.Param("to_date", toReturnDate.Date.AddDays(1)),
                UTIL_DbCommand.Param("client_id", clientId)));
        }
    }
}
