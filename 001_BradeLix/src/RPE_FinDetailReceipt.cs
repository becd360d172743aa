/*
 * Lists customer receipts dated within the chosen days, joined to their invoices so they can be
 * filtered by customer. The customer list is turned into numbered SQL parameters before the query
 * runs. The result is bound to the report and titled with its date range.
 */
using System;
using System.Data;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// The money received from customers from fromDateTime to toDateTime (cash, card, cheque and
    /// debt payments, one row per receipt), for the customers in selectedIds (all when empty).
    /// </summary>
    public class RPE_FinDetailReceipt : RPE_BASE
    {
        public RPE_FinDetailReceipt()
        {
        }

        public CR_FinDetailReceipt GetReportSource()
        {
            CR_FinDetailReceipt report = new CR_FinDetailReceipt();

            string[] customers = selectedIds ?? new string[0];
            NpgsqlParameter[] parameters = new NpgsqlParameter[customers.Length + 2];
            parameters[0] = UTIL_DbCommand.Param("from_date", fromDateTime.Date);
            // The upper bound is midnight after toDateTime, so the whole last day counts. For
            // example, 1 to 10 March covers everything through 23:59 on the 10th.
            parameters[1] = UTIL_DbCommand.Param("to_date", toDateTime.Date.AddDays(1));
            string customerFilter = string.Empty;
            for (int i = 0; i < customers.Length; i++)
            {
                // Two customers give "@customer0,@customer1" and a four-slot array. With no
                // customers, the IN clause is left out and every customer is listed.
                customerFilter += (i > 0 ? "," : "") + "@customer" + i;
                parameters[i + 2] = UTIL_DbCommand.Param("customer" + i, customers[i]);
            }

            DTO_Sal_Receipt dtoReceipt = new DTO_Sal_Receipt();
            dtoReceipt.Connection = NewDbConnection();
            dtoReceipt.dbOpen();
            DataTable dt = UTIL_DbCommand.GetDataTable(dtoReceipt.Connection, null,
                "SELECT a.receipt_id, a.invoice_no, b.customer_id, a.receipt_date, a.receipt_type, a.card_cheque_no, a.receipt, a.change, a.net_receipt"
                + " FROM sal_receipt AS a INNER JOIN sal_invoice AS b ON a.invoice_no=b.invoice_no"
                + " WHERE a.receipt_date>=@from_date AND a.receipt_date<@to_date"
                + (customers.Length > 0 ? " AND b.customer_id IN (" + customerFilter + ")" : "")
                + " ORDER BY a.receipt_date, a.receipt_id", parameters);
            dtoReceipt.dbClose();

            report.Database.Tables["PharmaSys_VT_SaleReceipt"].SetDataSource(dt);
            SetTitleAndDateRange(report, false);
            return report;
        }
    }
}
