/*
 * Lists every goods receipt whose payment_status is not 'Y', one row per receipt, ordered by
 * vendor, receipt date and number. Payments, and credit notes from rejects with status 'L', are
 * summed per receipt in subqueries. Both sums are subtracted from the receipt's net amount with
 * VAT to give what is still owed. Vendor names start empty in the query and are filled in
 * afterwards, row by row, on the same connection.
 */
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// What the shop owes its vendors, receipt by receipt: each goods receipt not fully paid, with
    /// its payments and closed credit notes and what remains.
    /// </summary>
    public class RPE_FinDetailCreditor : RPE_BASE
    {
        public RPE_FinDetailCreditor()
        {
        }

        public CR_FinDetailCreditor GetReportSource()
        {
            CR_FinDetailCreditor report = new CR_FinDetailCreditor();

            DTO_Pur_Receipt dtoReceipt = new DTO_Pur_Receipt();
            dtoReceipt.Connection = NewDbConnection();
            dtoReceipt.dbOpen();
            // Each subquery groups by receipt_no, so a join adds at most one row per receipt and
            // the totals are not multiplied. COALESCE turns a missing sum into 0. Example: net
            // 1,070, paid 500 and credit notes 70 give a tt_pending of 500.
            DataTable dt = UTIL_DbCommand.GetDataTable(dtoReceipt.Connection, null,
                "SELECT a.vendor_id, '' AS vendor_name, a.receipt_no, a.receipt_date, a.pay_due_date,"
                + " a.total_net_amount_exc_vat AS tt_total_amount, a.total_vat_amount AS tt_vat_amount, a.total_net_amount_inc_vat AS tt_net_amount,"
                + " COALESCE(c.sum_of_creditnote_amount, 0) AS tt_reject_amount, COALESCE(b.sum_of_pay_amount, 0) AS tt_tt_pay_amount,"
                + " a.total_net_amount_inc_vat - COALESCE(b.sum_of_pay_amount, 0) - COALESCE(c.sum_of_creditnote_amount, 0) AS tt_pending"
                + " FROM pur_receipt AS a"
                + " LEFT JOIN (SELECT receipt_no, SUM(pay_amount) AS sum_of_pay_amount FROM pur_payment GROUP BY receipt_no) AS b ON a.receipt_no=b.receipt_no"
                + " LEFT JOIN (SELECT p.receipt_no, SUM(p.creditnote_amount) AS sum_of_creditnote_amount FROM pur_reject_detail AS p"
                + " INNER JOIN pur_reject AS q ON p.rj_no=q.rj_no WHERE q.reject_status='L' GROUP BY p.receipt_no) AS c ON a.receipt_no=c.receipt_no"
                + " WHERE a.payment_status<>'Y' ORDER BY a.vendor_id, a.receipt_date, a.receipt_no");

            DTO_Vendor dtoVendor = new DTO_Vendor();
            // The name lookups run on the receipt object's connection, so the loop comes before
            // dtoReceipt.dbClose.
            dtoVendor.Connection = dtoReceipt.Connection;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["vendor_name"] = dtoVendor.GetProperName(dt.Rows[i]["vendor_id"].ToString());
            }
            dtoReceipt.dbClose();

            report.Database.Tables["PharmaSys_VT_CreditorDetail"].SetDataSource(dt);
            GetTextObject(report, "Section2", "tojTitle").Text = GetReportTitle();
            return report;
        }
    }
}
