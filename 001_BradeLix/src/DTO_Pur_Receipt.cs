using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the pur_receipt table: the goods receipt headers (receipt_no, ref_no,
    /// order_type, vendor_id, receipt_date, pay_due_date, is_vat_registrant, the totals and bill
    /// discount, payment_status). Its lines are the received rows of pur_order_detail.
    /// </summary>
    public class DTO_Pur_Receipt : DTO_BASE
    {
        public DTO_Pur_Receipt()
        {
            TableName = "pur_receipt";
        }

        public bool PurchaseReceiptExists(string receiptNo)
        {
            return IsDataExists("receipt_no", receiptNo);
        }

        /// <summary>
        /// The whole header row of one receipt.
        /// </summary>
        public DataTable GetDataFromTable(string receiptNo)
        {
            return UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT * FROM pur_receipt WHERE receipt_no=@receipt_no",
                UTIL_DbCommand.Param("receipt_no", receiptNo ?? string.Empty));
        }

        public bool IsVatRegistrant(string receiptNo)
        {
            return get_field_value_boolean("is_vat_registrant", "receipt_no", receiptNo);
        }

        public decimal GetTotalNetAmountIncVat(string receiptNo)
        {
            return get_field_value_decimal("total_net_amount_inc_vat", "receipt_no", receiptNo);
        }

        public decimal GetTotalVatAmount(string receiptNo)
        {
            return get_field_value_decimal("total_vat_amount", "receipt_no", receiptNo);
        }

        public decimal GetBillDiscountAmount(string receiptNo)
        {
            return get_field_value_decimal("bill_discount_amount", "receipt_no", receiptNo);
        }

        public bool SetBillDiscountAmount(string receiptNo, decimal billDiscountAmount)
        {
            return set_field_value_decimal("bill_discount_amount", billDiscountAmount, "receipt_no", receiptNo);
        }

        public bool SetBillDiscountRate(string receiptNo, decimal billDiscountRate)
        {
            return set_field_value_decimal("bill_discount_rate", billDiscountRate, "receipt_no", receiptNo);
        }

        /// <summary>
        /// "P" a purchase, "C" a consignment.
        /// </summary>
        public bool SetOrderType(string receiptNo, string orderType)
        {
            return set_field_value_string("order_type", orderType, "receipt_no", receiptNo);
        }

        public bool SetRefNo(string receiptNo, string refNo)
        {
            return set_field_value_string("ref_no", refNo, "receipt_no", receiptNo);
        }

        public bool SetVendorId(string receiptNo, string vendorId)
        {
            return set_field_value_string("vendor_id", vendorId, "receipt_no", receiptNo);
        }

        public bool SetReceiptDate(string receiptNo, DateTime receiptDate)
        {
            return set_field_value_datetime("receipt_date", receiptDate, "receipt_no", receiptNo);
        }

        public bool SetPayDueDate(string receiptNo, DateTime payDueDate)
        {
            return set_field_value_datetime("pay_due_date", payDueDate, "receipt_no", receiptNo);
        }

        /// <summary>
        /// One row per vendor owed money: vendor_id, vendor_name and tt_pending, what the
        /// receipts not fully paid come to less their payments and closed credit notes (the
        /// pending amount of the payment page).
        /// </summary>
        public DataTable GetCreditorSummaryDataTable()
        {
            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT a.vendor_id, '' AS vendor_name,"
                + " SUM(a.total_net_amount_inc_vat - COALESCE(b.sum_of_pay_amount, 0) - COALESCE(c.sum_of_creditnote_amount, 0)) AS tt_pending"
                + " FROM pur_receipt AS a"
                + " LEFT JOIN (SELECT receipt_no, SUM(pay_amount) AS sum_of_pay_amount FROM pur_payment GROUP BY receipt_no) AS b ON a.receipt_no=b.receipt_no"
                + " LEFT JOIN (SELECT p.receipt_no, SUM(p.creditnote_amount) AS sum_of_creditnote_amount FROM pur_reject_detail AS p"
                + " INNER JOIN pur_reject AS q ON p.rj_no=q.rj_no WHERE q.reject_status='L' GROUP BY p.receipt_no) AS c ON a.receipt_no=c.receipt_no"
                + " WHERE a.payment_status<>'Y' GROUP BY a.vendor_id ORDER BY a.vendor_id");

            DTO_Vendor vendor = new DTO_Vendor();
            vendor.Connection = Connection;
            if (useTransaction) vendor.SetTransaction(Transaction);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["vendor_name"] = vendor.GetProperName(dt.Rows[i]["vendor_id"].ToString());
            }
            return dt;
        }

        /// <summary>
        /// Rows for the monthly purchase VAT report (shop_id, date, doc_no, name, amount,
        /// vat_amount): the receipts of the month that carry VAT, by date; doc_no is the vendor's
        /// document number (ref_no) where there is one.
        /// </summary>
        public DataTable GetVatPurDataTable(int month, int year)
        {
            DateTime from = new DateTime(year, month, 1);
            return UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT @shop_id AS shop_id, a.receipt_date AS date,"
                + " (CASE WHEN a.ref_no<>'' THEN a.ref_no ELSE a.receipt_no END) AS doc_no,"
                + " (CASE WHEN b.company_name<>'' THEN b.company_name ELSE (c.first_name || ' ' || c.last_name) END) AS name,"
                + " a.total_net_amount_exc_vat AS amount, a.total_vat_amount AS vat_amount"
                + " FROM pur_receipt AS a INNER JOIN pur_vendor AS b ON a.vendor_id=b.vendor_id"
                + " LEFT JOIN sys_person AS c ON a.vendor_id=c.person_id"
                + " WHERE a.receipt_date>=@from_date AND a.receipt_date<@to_date AND a.total_vat_amount>0"
                + " ORDER BY a.receipt_date, a.receipt_no",
                UTIL_DbCommand.Param("shop_id", APP_Config.ShopId), UTIL_DbCommand.Param("from_date", from),
                UTIL_DbCommand.Param("to_date", from.AddMonths(1)));
        }

        /// <summary>
        /// Removes the receipts dated up to the end of the given day.
        /// </summary>
        public bool RemoveHistory(DateTime removeToDate)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM pur_receipt WHERE receipt_date < @to_date",
                UTIL_DbCommand.Param("to_date", removeToDate.Date.AddDays(1))) >= 0;
        }
    }
}
