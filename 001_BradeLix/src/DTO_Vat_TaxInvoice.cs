/*
 * Answers questions about the vat_tax_invoice table, which pairs each tax_invoice_no with the sale
 * invoice it was issued for in ref_invoice_no. Lookups run in both directions, from a sale invoice
 * to its tax invoice and back. GetFirstDate and the month check cap their query with SetLimit and
 * then call ClearQueryParameters. Those two calls must stay paired around the query so the limit
 * is not left on this instance for later queries. Strings are spliced into the SQL after their
 * quotes are doubled.
 */
using System;
using System.Data;

using System.Windows.Forms;
namespace BradeLix
{
    public class DTO_Vat_TaxInvoice : DTO_BASE
    {
        public DTO_Vat_TaxInvoice()
        {
            TableName = "vat_tax_invoice";
        }

        /// <summary>
        /// Doubles single quotes so an invoice number stays inside one SQL literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public bool IsInvoiceUsed(string invoiceNumber)
        {
            return IsRowExists("ref_invoice_no='" + EscapeSqlLiteral(invoiceNumber) + "'");
        }

        public string InvoiceUsed(string invoiceNumber)
        {
            string str = string.Empty;
            // Returns the linked tax invoice number, or an empty string when the sale invoice has
            // none.
            DataTable dt = GetDataTable(new string[] { "tax_invoice_no" }, "ref_invoice_no='" + EscapeSqlLiteral(invoiceNumber) + "'");
            if (dt.Rows.Count > 0)
            {
                str = dt.Rows[0]["tax_invoice_no"].ToString();
            }
            return str;
        }

        public string GetRefInvoiceNo(string taxInvoiceNumber)
        {
            return get_field_value_string("ref_invoice_no", "tax_invoice_no", taxInvoiceNumber);
        }


        public DateTime? GetTaxInvoiceDateTime(string taxInvoiceNumber)
        {
            return get_field_value_datetime("tax_inv_datetime", "tax_invoice_no", taxInvoiceNumber);
        }

        public DateTime GetFirstDate()
        {
            // new DateTime() is DateTime.MinValue, which is what comes back when the query yields
            // no row.
            DateTime firstDate = new DateTime();
            SetLimit(1);
            // MIN without GROUP BY yields one row even when no dated invoice exists, with
            // first_date NULL. In that case the result depends on how UTIL_Data.ToDateTime
            // converts NULL.
            DataTable dt = GetDataTable(new string[] { "MIN(tax_inv_datetime) AS first_date" }, "tax_inv_datetime IS NOT NULL");
            if (dt.Rows.Count > 0)
            {
                firstDate = UTIL_Data.ToDateTime(dt.Rows[0]["first_date"]);
            }
            this.ClearQueryParameters();
            return firstDate;
        }

        public bool thereAreTaxInvoiceInTheMonthOf(int year, int month)
        {
            bool thereIs = false;

            string[] fieldNameArray = new string[] { "tax_inv_datetime" };
            string criteria = "tax_inv_datetime IS NOT NULL";
            // date_part with a quoted field name is PostgreSQL syntax. For month 3 the criteria
            // ends in "date_part('month', tax_inv_datetime)=3", and the year check above uses the
            // same form.
            criteria += " AND date_part('year', tax_inv_datetime)=" + year.ToString();
            criteria += " AND date_part('month', tax_inv_datetime)=" + month.ToString();

            // One matching row is enough to answer yes, so the query is capped at a single row.
            SetLimit(1);

            DataTable dt = GetDataTable(fieldNameArray, criteria);
            if (dt.Rows.Count > 0)
            {
                thereIs = true;
            }
            this.ClearQueryParameters();
            return thereIs;
        }




        public bool DeleteTaxInvoice(string taxInvoiceNo)
        {
            bool result = true;
            try
            {
                this.Delete("tax_invoice_no='" + EscapeSqlLiteral(taxInvoiceNo) + "'");
            }
            catch
            {
                // Any exception from the delete is swallowed and reported only as a false result.
                result = false;
            }
            return result;
        }
    }
}
