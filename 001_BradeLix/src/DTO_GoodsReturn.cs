using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the sal_goodsreturn table: the header of a goods return slip (gr_no,
    /// ref_invoice_no, customer_id, client_id, return_date, the return totals, gr_status "O"
    /// open or "P" posted, user_id). Its rows are in sal_goodsreturn_row.
    /// </summary>
    public class DTO_GoodsReturn : DTO_BASE
    {
        public const string TABLE_NAME = "sal_goodsreturn";
        public const string GR_NO = "gr_no";
        public const string CUSTOMER_ID = "customer_id";
        public const string GR_STATUS = "gr_status";

        public DTO_GoodsReturn()
        {
            TableName = TABLE_NAME;
        }

        /// <summary>
        /// True when a slip with this number is saved.
        /// </summary>
        public new bool IsRowExists(string grNo)
        {
            return IsDataExists(GR_NO, grNo);
        }

        /// <summary>
        /// True when some slip returns goods of this sale invoice.
        /// </summary>
        public bool RefInvoiceExists(string invoiceNo)
        {
            return IsDataExists("ref_invoice_no", invoiceNo);
        }

        public string GetGoodsReturnStatus(string grNo)
        {
            return get_field_value_string(GR_STATUS, GR_NO, grNo);
        }

        public decimal GetReturnNetAmount(string grNo)
        {
            return get_field_value_decimal("return_net_amount", GR_NO, grNo);
        }

        public bool SetGoodsReturnStatus(string grNo, string grStatus)
        {
            return set_field_value_string(GR_STATUS, grStatus, GR_NO, grNo);
        }

        public bool SetClientId(string grNo, int clientId)
        {
            return set_field_value_int32("client_id", clientId, GR_NO, grNo);
        }

        public bool SetCustomerId(string grNo, string customerId)
        {
            return set_field_value_string(CUSTOMER_ID, customerId, GR_NO, grNo);
        }

        public bool SetReferenceInvoiceNo(string grNo, string invoiceNo)
        {
            return set_field_value_string("ref_invoice_no", invoiceNo, GR_NO, grNo);
        }

        public bool SetReturnDate(string grNo, DateTime returnDate)
        {
            return set_field_value_datetime("return_date", returnDate, GR_NO, grNo);
        }
    }
}
