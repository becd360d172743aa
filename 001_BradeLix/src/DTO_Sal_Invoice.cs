/*
 * Reads, writes and reports on rows of the sal_invoice table by building SQL text and handing it
 * to the query helpers inherited from DTO_BASE. Single-field getters and setters key every row by
 * invoice_no. The aggregate and report methods set shared query state on the instance
 * (GroupByFields, the limit), run one query and then call ClearQueryParameters, so the next query
 * on the same object starts clean. Report methods that need a customer name, and the cost reset,
 * create a second DTO on the same Connection and, when useTransaction is set, the same
 * Transaction. Their reads and writes therefore happen inside the caller's transaction.
 */
using System;
using System.Linq;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access object for sal_invoice, built on DTO_BASE's table helpers and query-state
    /// members.
    /// </summary>
    public class DTO_Sal_Invoice : DTO_BASE
    {
        /// <summary>
        /// Column and table names as constants so callers can build filters or read result columns
        /// without repeating literals.
        /// </summary>
        public const string TABLE_NAME = "sal_invoice", INVOICE_NO = "invoice_no", CUSTOMER_ID = "customer_id", SELLING_DATE = "selling_date", NET_AMOUNT_INC_VAT = "net_amount_inc_vat";

        /// <summary>
        /// Setting TableName points the inherited GetDataTable, Update and get_field_value_*
        /// helpers at sal_invoice.
        /// </summary>
        public DTO_Sal_Invoice()
        {
            this.TableName = "sal_invoice";
        }

        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal by doubling each quote, so
        /// O'Neil becomes O''Neil. Null becomes an empty string instead of throwing, which turns a
        /// null key into the literal ''.
        /// </summary>
        private static String EscapeSqlText(String value)
        {
            return value == null ? String.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Selects only the invoice_no column for the given number and reports true as soon as any
        /// row comes back. Duplicate numbers also count as existing.
        /// </summary>
        public Boolean InvoiceExists(String invoiceNumber)
        {
            Boolean result = false;
            String[] fields = { "invoice_no" };
            // The number is escaped before it is spliced between quotes, because the filter is
            // plain SQL text.
            DataTable resultDataTable = this.GetDataTable(fields, "invoice_no='" + EscapeSqlText(invoiceNumber) + "'");
            if (resultDataTable.Rows.Count > 0)
            {
                result = true;
            }
            return result;
        }

        public String GetCustomerId(String invoiceNumber)
        {
            // Each single-field getter below asks the base helper for one column of the row whose
            // invoice_no equals the argument. The helper's type suffix decides how the value is
            // converted.
            return this.get_field_value_string("customer_id", "invoice_no", invoiceNumber);
        }

        public DateTime? GetSellingDate(String invoiceNumber)
        {
            return this.get_field_value_datetime("selling_date", "invoice_no", invoiceNumber);
        }

        public String GetReceiptTerm(String invoiceNumber)
        {
            // The result is upper-cased, so callers compare against upper-case codes whatever case
            // was stored.
            return this.get_field_value_string("receipt_term", "invoice_no", invoiceNumber).ToUpper();
        }

        public Decimal GetTotalAmount(String invoiceNumber)
        {
            return this.get_field_value_decimal("total_amount", "invoice_no", invoiceNumber);
        }

        public Decimal GetNetAmountIncVat(String invoiceNumber)
        {
            return this.get_field_value_decimal("net_amount_inc_vat", "invoice_no", invoiceNumber);
        }

        public Decimal GetVatRate(String invoiceNumber)
        {
            return this.get_field_value_decimal("vat_rate", "invoice_no", invoiceNumber);
        }

        public Decimal GetNetAmountExcVat(String invoiceNumber)
        {
            return this.get_field_value_decimal("net_amount_exc_vat", "invoice_no", invoiceNumber);
        }

        public Decimal GetVatAmount(String invoiceNumber)
        {
            return this.get_field_value_decimal("vat_amount", "invoice_no", invoiceNumber);
        }

        public Decimal GetDiscountAmount(String invoiceNumber)
        {
            return this.get_field_value_decimal("discount", "invoice_no", invoiceNumber);
        }

        public Decimal GetDiscountRate(String invoiceNumber)
        {
            return this.get_field_value_decimal("discount_rate", "invoice_no", invoiceNumber);
        }

        public String GetDiscountModeText(String invoiceNumber)
        {
            return this.get_field_value_string("discount_mode", "invoice_no", invoiceNumber);
        }

        /// <summary>
        /// Reads the same discount_mode text as GetDiscountModeText and converts it through
        /// Enum.TextToDiscountMode, not through this class's CharToDiscountMode.
        /// </summary>
        public DiscountMode GetDiscountMode(String invoiceNumber)
        {
            String discountModeText = this.get_field_value_string("discount_mode", "invoice_no", invoiceNumber);
            return Enum.TextToDiscountMode(discountModeText);
        }

        public String GetInvoiceStatus(String invoiceNumber)
        {
            return this.get_field_value_string("invoice_status", "invoice_no", invoiceNumber);
        }

        public String GetReceiptStatus(String invoiceNumber)
        {
            // Upper-cased like the receipt term, so stored values such as y and Y read the same.
            return this.get_field_value_string("receipt_status", "invoice_no", invoiceNumber).ToUpper();
        }

        /// <summary>
        /// Finds the terminal code by joining the invoice (alias a) to sys_client (alias b) on
        /// client_id. Join field names are given in pairs, one pair per join table.
        /// </summary>
        public String GetPosId(String invoiceNumber)
        {
            DataTable resultTable;
            String[] joinTableNames = { "sys_client" };
            String[] joinFieldNames = { "a.client_id", "b.client_id" };
            JoinType[] joinTypes = { JoinType.InnerJoin };
            String[] returnFields = { "b.pos_id" };
            String[] wheres = { "a.invoice_no='" + EscapeSqlText(invoiceNumber) + "'" };

            // Because this is an inner join, an invoice whose client_id has no sys_client row
            // gives no rows, and the method returns an empty string.
            resultTable = this.GetJoinDataTable(joinTableNames, joinFieldNames, joinTypes, returnFields, wheres[0]);
            if (resultTable.Rows.Count > 0)
            {
                // Only the first row is read; if several rows matched, the rest are ignored.
                return resultTable.Rows[0]["pos_id"].ToString();
            }
            else
            {
                return String.Empty;
            }
        }

        public Boolean IsPriceIncVat(String invoiceNumber)
        {
            return this.get_field_value_boolean("price_inc_vat", "invoice_no", invoiceNumber);
        }

        /// <summary>
        /// Newest selling date over every customer and every status.
        /// </summary>
        public DateTime GetLastSellingDate()
        {
            return this.GetLastSellingDate(String.Empty, false);
        }

        /// <summary>
        /// Newest selling date for one customer, counting sold ('S') invoices only.
        /// </summary>
        public DateTime GetLastSellingDate(String customerId)
        {
            return this.GetLastSellingDate(customerId, true);
        }

        /// <summary>
        /// Builds a MAX(selling_date) query and reads the single aggregate row. An empty customerId
        /// means no customer filter. The DateTime default (year 1) is returned when no row comes
        /// back.
        /// </summary>
        public DateTime GetLastSellingDate(String customerId, Boolean soldItemsOnly)
        {
            DateTime lastSellingDate = new DateTime();
            String[] returnFields = { "MAX(selling_date) AS last_selling_date" };
            String wheres = "selling_date IS NOT NULL";

            // soldItemsOnly narrows the rows to invoice_status 'S'; otherwise open and cancelled
            // invoices also count.
            if (soldItemsOnly) wheres += " AND invoice_status='S'";

            // Only when filtering by customer is the query grouped by customer_id. Without a
            // group, MAX runs over the whole filtered table.
            if (customerId != String.Empty)
            {
                wheres = wheres + " AND customer_id='" + EscapeSqlText(customerId) + "'";
                String[] groupByFields = { "customer_id" };
                this.GroupByFields = groupByFields;
            }

            // Limit and group settings are instance state read by GetDataTable, so they must be
            // set before the query runs.
            this.SetLimit(1);
            DataTable dataTable = this.GetDataTable(returnFields, wheres);

            if (dataTable.Rows.Count > 0)
            {
                lastSellingDate = UTIL_Data.ToDateTime(dataTable.Rows[0]["last_selling_date"]);
            }

            // Resets the group and limit state so the next query on this object is not silently
            // grouped or limited.
            ClearQueryParameters();
            return lastSellingDate;
        }

        /// <summary>
        /// Oldest selling date over every customer and every status.
        /// </summary>
        public DateTime GetFirstSellingDate()
        {
            return this.GetFirstSellingDate(String.Empty, false);
        }

        /// <summary>
        /// Oldest selling date for one customer, counting sold invoices only.
        /// </summary>
        public DateTime GetFirstSellingDate(String customerId)
        {
            return this.GetFirstSellingDate(customerId, true);
        }

        /// <summary>
        /// Mirror of GetLastSellingDate using MIN. It has the same filter rules, the same default
        /// result when nothing is found, and the same state cleanup.
        /// </summary>
        public DateTime GetFirstSellingDate(String customerId, Boolean soldItemsOnly)
        {
            DateTime firstSellingDate = new DateTime();
            String[] returnFields = { "MIN(selling_date) AS first_selling_date" };
            String wheres = "selling_date IS NOT NULL";

            if (soldItemsOnly) wheres += " AND invoice_status='S'";

            if (customerId != String.Empty)
            {
                wheres = wheres + " AND customer_id='" + EscapeSqlText(customerId) + "'";
                String[] groupByFields = { "customer_id" };
                this.GroupByFields = groupByFields;
            }

            this.SetLimit(1);
            DataTable dataTable = this.GetDataTable(returnFields, wheres);

            if (dataTable.Rows.Count > 0)
            {
                firstSellingDate = UTIL_Data.ToDateTime(dataTable.Rows[0]["first_selling_date"]);
            }

            ClearQueryParameters();
            return firstSellingDate;
        }

        /// <summary>
        /// Any invoice in the given month and year, for any customer and any status.
        /// </summary>
        public Boolean thereAreInvoiceInTheMonthOf(Int32 year, Int32 month)
        {
            return this.thereAreInvoiceInTheMonthOf(year, month, String.Empty, false);
        }

        /// <summary>
        /// Any sold invoice in the given month and year for one customer.
        /// </summary>
        public Boolean thereAreInvoiceInTheMonthOf(Int32 year, Int32 month, String customerId)
        {
            return this.thereAreInvoiceInTheMonthOf(year, month, customerId, true);
        }

        /// <summary>
        /// Filters on date_part year and month, so month 7 adds date_part('month', selling_date)=7.
        /// Month runs 1 to 12; other numbers simply match nothing. Only the existence of a row
        /// matters, so one row (SetLimit(1)) is enough.
        /// </summary>
        public Boolean thereAreInvoiceInTheMonthOf(Int32 year, Int32 month, String customerId, Boolean soldItemsOnly)
        {
            Boolean found = false;

            String[] returnFields = { "selling_date" };
            String wheres = "selling_date IS NOT NULL";
            wheres = wheres + " AND date_part('year', selling_date)=" + year.ToString();
            wheres = wheres + " AND date_part('month', selling_date)=" + month.ToString();
            if (soldItemsOnly) wheres += " AND invoice_status='S'";

            if (customerId != String.Empty)
            {
                wheres = wheres + " AND customer_id='" + EscapeSqlText(customerId) + "'";
                // With a customer filter, the group includes selling_date as well as customer_id,
                // because selling_date is the selected column and must appear in the group.
                String[] groupByFields = { "customer_id", "selling_date" };
                this.GroupByFields = groupByFields;
            }

            this.SetLimit(1);
            DataTable dataTable = this.GetDataTable(returnFields, wheres);

            if (dataTable.Rows.Count > 0)
            {
                found = true;
            }

            // Clears the limit and grouping before returning, as in the date methods.
            ClearQueryParameters();
            return found;
        }

        /// <summary>
        /// Core summing routine: every other overload builds a WHERE clause and group list and then
        /// lands here. sqlWhere must be a non-empty condition, because a status filter is appended
        /// with a leading AND.
        /// </summary>
        public Decimal GetSumOfNetAmountIncVat(
            String sqlWhere, String[] groupByFields,
            InvoiceStatus selectedInvoiceStatus)
        {
            Decimal sum = 0;
            // Clearing first stops limit or group settings left by an earlier query on this
            // instance from changing the sum.
            ClearQueryParameters();

            String invoiceStatusAlias = String.Empty;

            // Maps the status to its one-letter code. AllStatus, or any unmapped value, leaves the
            // alias empty, and then no status filter is added.
            switch (selectedInvoiceStatus)
            {
                case InvoiceStatus.Sold: invoiceStatusAlias = "S"; break;
                case InvoiceStatus.Opened: invoiceStatusAlias = "O"; break;
                case InvoiceStatus.Cancelled: invoiceStatusAlias = "C"; break;
            }

            String[] returnFields = { "SUM(net_amount_inc_vat) AS sum_of_net_amount" };
            if (invoiceStatusAlias != String.Empty) sqlWhere = sqlWhere + " AND invoice_status='" + invoiceStatusAlias + "'";

            // The caller's group list is applied as is; the overloads pass customer_id to match
            // their customer filter.
            this.GroupByFields = groupByFields;

            DataTable dataTable = this.GetDataTable(returnFields, sqlWhere);

            // With no matching rows the query returns no group row, and the sum stays 0.
            if (dataTable.Rows.Count > 0)
            {
                sum = UTIL_Data.ToDecimal(dataTable.Rows[0]["sum_of_net_amount"]);
            }

            ClearQueryParameters();

            return sum;
        }

        /// <summary>
        /// Total for one customer across all dates, restricted to the given status.
        /// </summary>
        public Decimal GetSumOfNetAmountIncVat(String customerId,
            InvoiceStatus selectedInvoiceStatus)
        {
            String sqlWhere = "customer_id='" + EscapeSqlText(customerId) + "'";
            String[] groupByFields = { "customer_id" };

            return this.GetSumOfNetAmountIncVat(sqlWhere, groupByFields, selectedInvoiceStatus);
        }

        /// <summary>
        /// Total for one customer between two dates. Both dates are written as yyyy-MM-dd in
        /// ChristianCultureInfo, so the SQL always gets Gregorian dates whatever the UI culture is.
        /// </summary>
        public Decimal GetSumOfNetAmountIncVat(String customerId,
            DateTime fromDate, DateTime toDate,
            InvoiceStatus selectedInvoiceStatus)
        {
            String sqlWhere = "customer_id='" + EscapeSqlText(customerId) + "'";
            // BETWEEN is inclusive at both ends. A bare date is compared as that day at midnight.
            sqlWhere = sqlWhere + " AND selling_date BETWEEN '" +
                 fromDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "' AND '" +
                 toDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "'";
            String[] groupByFields = { "customer_id" };

            return this.GetSumOfNetAmountIncVat(sqlWhere, groupByFields, selectedInvoiceStatus);
        }

        /// <summary>
        /// Total for one customer in one calendar month, using the same date_part filter as
        /// thereAreInvoiceInTheMonthOf.
        /// </summary>
        public Decimal GetSumOfNetAmountIncVat(String customerId,
            Int32 year, Int32 month,
            InvoiceStatus selectedInvoiceStatus)
        {
            String sqlWhere = "customer_id='" + EscapeSqlText(customerId) + "'";
            sqlWhere = sqlWhere + " AND date_part('year', selling_date)=" + year.ToString();
            sqlWhere = sqlWhere + " AND date_part('month', selling_date)=" + month.ToString();
            String[] groupByFields = { "customer_id" };

            return this.GetSumOfNetAmountIncVat(sqlWhere, groupByFields, selectedInvoiceStatus);
        }

        /// <summary>
        /// Convenience form: every status for the customer.
        /// </summary>
        public Decimal GetSumOfNetAmountIncVat(String customerId)
        {
            return this.GetSumOfNetAmountIncVat(customerId, InvoiceStatus.AllStatus);
        }

        /// <summary>
        /// Convenience form: every status for the customer in one month.
        /// </summary>
        public Decimal GetSumOfNetAmountIncVat(String customerId, Int32 year, Int32 month)
        {
            return this.GetSumOfNetAmountIncVat(customerId, year, month, InvoiceStatus.AllStatus);
        }

        /// <summary>
        /// Builds the one-invoice print data: every invoice column, the terminal pos_id and the
        /// customer's TIN, plus three preformatted text columns.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTable(String invoiceNumber, Boolean showDate)
        {
            // Cleared first, because the join query would otherwise pick up leftover grouping or
            // limit state.
            this.ClearQueryParameters();

            String[] joinTableNames = { "sys_client", "sys_person" };
            // Join pairs: a.client_id=b.client_id for sys_client and a.customer_id=c.person_id for
            // sys_person. The left join keeps the invoice when no person row exists; customer_tin
            // is then null.
            String[] joinFieldNames = { "a.client_id", "b.client_id", "a.customer_id", "c.person_id" };
            JoinType[] joinTypes = { JoinType.InnerJoin, JoinType.LeftJoin };
            String[] returnFields = { "a.*", "b.pos_id", "c.tin AS customer_tin" };
            String wheres = "a.invoice_no='" + EscapeSqlText(invoiceNumber) + "'";

            DataTable dataTable = this.GetJoinDataTable(joinTableNames, joinFieldNames, joinTypes, returnFields, wheres);
            // Extra columns are added only when the invoice was found, so an unknown number
            // returns an empty table without them.
            if (dataTable.Rows.Count > 0)
            {
                dataTable.Columns.Add("discount_text");
                dataTable.Columns.Add("vat_rate_text");
                dataTable.Columns.Add("vat_amount_text");

                Decimal discount = UTIL_Data.ToDecimal(dataTable.Rows[0]["discount"]);
                Decimal vatRate = UTIL_Data.ToDecimal(dataTable.Rows[0]["vat_rate"]);
                Decimal vatAmount = UTIL_Data.ToDecimal(dataTable.Rows[0]["vat_amount"]);

                // A zero discount prints as "-" instead of a formatted zero. Non-zero values are
                // formatted with CurrencyDecimalShow decimals.
                dataTable.Rows[0]["discount_text"] = discount != 0 ? UTIL_Data.ToProperText(discount,
                    APP_Config.CurrencyDecimalShow, true, true) : "-";

                // VAT rate uses its own decimal count (VatRateDecimal) and a different last flag
                // from the currency fields; zero also prints "-".
                dataTable.Rows[0]["vat_rate_text"] = vatRate != 0 ? UTIL_Data.ToProperText(vatRate,
                    APP_Config.VatRateDecimal, true, false) : "-";

                // Here no zero test is made before the call; "-" is handed to ToProperText as an
                // extra argument instead.
                dataTable.Rows[0]["vat_amount_text"] = UTIL_Data.ToProperText(vatAmount,
                    APP_Config.CurrencyDecimalShow, true, true, "-");

                // When the date is not wanted on the printout, selling_date is blanked to DBNull
                // in the returned table only. The database row is untouched.
                if (!showDate)
                {
                    dataTable.Rows[0]["selling_date"] = DBNull.Value;
                }
            }

            this.ClearQueryParameters();
            return dataTable;
        }

        /// <summary>
        /// Range report with no extra filter.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTable(DateTime fromSellingDateTime, DateTime toSellingDateTime,
            Boolean dateTrunc)
        {
            return this.GetReportDataFromTable(fromSellingDateTime, toSellingDateTime, String.Empty, dateTrunc);
        }

        /// <summary>
        /// Lists sold invoices in a selling-date range, joined to sal_customer for customer_type,
        /// with customer_name filled in afterwards. sqlWhereAddition is any extra condition, ANDed
        /// on when it is not empty.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTable(DateTime fromSellingDateTime, DateTime toSellingDateTime,
            String sqlWhereAddition, Boolean dateTrunc)
        {
            DataTable dataTable = new DataTable();
            this.ClearQueryParameters();

            // Inner join: invoices whose customer_id has no sal_customer row are left out of the
            // report.
            String[] joinTableNames = { "sal_customer" };
            String[] joinFieldNames = { "a.customer_id", "b.customer_id" };
            JoinType[] joinTypes = { JoinType.InnerJoin };
            // customer_name starts as an empty literal column so there is a slot to fill row by
            // row below.
            String[] returnFields = { "a.*", "'' AS customer_name", "b.customer_type" };
            String wheres;

            // With dateTrunc, both the row's date and the bounds are taken at day level, so every
            // invoice on the end day is included whatever its time. Without it, the full
            // timestamps, time of day included, are compared.
            if (dateTrunc)
            {
                wheres = "date_trunc('day', a.selling_date) BETWEEN '" +
                    fromSellingDateTime.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
                wheres = wheres + " AND '" +
                    toSellingDateTime.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            }
            else
            {
                wheres = "a.selling_date BETWEEN '" +
                    fromSellingDateTime.ToString("yyyy-MM-dd HH:mm:ss", APP_Config.ChristianCultureInfo) + "'";
                wheres = wheres + " AND '" +
                    toSellingDateTime.ToString("yyyy-MM-dd HH:mm:ss", APP_Config.ChristianCultureInfo) + "'";
            }

            // Only sold invoices appear in range reports; open and cancelled ones are always
            // excluded.
            wheres += " AND a.invoice_status='S'";

            if (sqlWhereAddition != String.Empty)
            {
                wheres = wheres + " AND " + sqlWhereAddition;
            }

            dataTable = this.GetJoinDataTable(joinTableNames, joinFieldNames, joinTypes, returnFields, wheres);

            // A separate customer DTO looks up names. It shares this object's connection and, when
            // one is active, its transaction, so it sees the same uncommitted data.
            DTO_Customer customer = new DTO_Customer();
            customer.Connection = this.Connection;
            if (this.useTransaction) customer.SetTransaction(this.Transaction);

            for (Int32 index = 0; index < dataTable.Rows.Count; index++)
            {
                // One name lookup runs for each result row, so a report with N rows makes N extra
                // calls.
                dataTable.Rows[index]["customer_name"] = customer.GetProperName(dataTable.Rows[index]["customer_id"].ToString());
            }

            this.ClearQueryParameters();
            return dataTable;
        }

        /// <summary>
        /// Restricts the range report to the given customer ids. An empty array adds no filter and
        /// returns every customer; a null array throws on Length.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTableByCustomers(DateTime fromSellingDateTime, DateTime toSellingDateTime,
            String[] selectedCustomersId, Boolean dateTrunc)
        {
            String whereCustomers = String.Empty;
            if (selectedCustomersId.Length > 0)
            {
                foreach (String customerId in selectedCustomersId)
                {
                    // A comma is written only between entries, so ids A and B give a.customer_id
                    // IN ('A','B').
                    if (whereCustomers != String.Empty && customerId != String.Empty)
                        whereCustomers = whereCustomers + ",";
                    whereCustomers = whereCustomers + "'" + EscapeSqlText(customerId) + "'";
                }
                whereCustomers = "a.customer_id IN (" + whereCustomers + ")";
            }

            return this.GetReportDataFromTable(fromSellingDateTime, toSellingDateTime,
                whereCustomers, dateTrunc);
        }

        /// <summary>
        /// Same IN-list construction as the customer filter, applied to b.customer_type from the
        /// joined sal_customer table.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTableByCustomerTypes(DateTime fromSellingDateTime, DateTime toSellingDateTime,
            String[] selectedCustomerTypes, Boolean dateTrunc)
        {
            String whereCustomerTypes = String.Empty;
            if (selectedCustomerTypes.Length > 0)
            {
                foreach (String customerType in selectedCustomerTypes)
                {
                    if (whereCustomerTypes != String.Empty && customerType != String.Empty)
                        whereCustomerTypes = whereCustomerTypes + ",";
                    whereCustomerTypes = whereCustomerTypes + "'" + EscapeSqlText(customerType) + "'";
                }
                whereCustomerTypes = "b.customer_type IN (" + whereCustomerTypes + ")";
            }

            return this.GetReportDataFromTable(fromSellingDateTime, toSellingDateTime,
                whereCustomerTypes, dateTrunc);
        }

        /// <summary>
        /// Same IN-list construction on a.user_id. An empty array again means every user.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTableByUsers(DateTime fromSellingDateTime, DateTime toSellingDateTime,
            String[] selectedUsersId, Boolean dateTrunc)
        {
            String whereUsersCondition = String.Empty;
            if (selectedUsersId.Length > 0)
            {
                foreach (String userId in selectedUsersId)
                {
                    if (whereUsersCondition != String.Empty && userId != String.Empty)
                        whereUsersCondition = whereUsersCondition + ",";
                    whereUsersCondition = whereUsersCondition + "'" + EscapeSqlText(userId) + "'";
                }
                whereUsersCondition = "a.user_id IN (" + whereUsersCondition + ")";
            }

            return this.GetReportDataFromTable(fromSellingDateTime, toSellingDateTime,
                whereUsersCondition, dateTrunc);
        }

        /// <summary>
        /// Totals sold invoices per day, week or month between two dates. Each bucket gets a
        /// display label and a separate sort key. The label formats (DD/MM/YYYY, Mon-YYYY) do not
        /// sort chronologically as text, so ordering uses the ISO-style sort key.
        /// </summary>
        public System.Data.DataTable GetReportDataSummary(DateTime fromSellingDate,
            DateTime toSellingDate, DateRangeType dateRangeType)
        {
            DataTable dataTable = new DataTable();

            String fieldDataRange = String.Empty;
            String fieldDataSortRange = String.Empty;

            switch (dateRangeType)
            {
                // Daily: one bucket per calendar day of selling_date.
                case DateRangeType.Daily:
                    fieldDataRange = "to_char(selling_date, 'DD/MM/YYYY') AS sell_date_range";
                    fieldDataSortRange = "to_char(selling_date, 'YYYY-MM-DD') AS sort_date_range";
                    break;
                // Weekly: date_trunc('week') gives the start of the week, and adding 6 days gives
                // its last day, so the label reads start - end, for example 03/06 - 09/06.
                case DateRangeType.Weekly:
                    fieldDataRange = "(to_char(date_trunc('week', selling_date), 'DD/MM') || ' - ' || to_char(date (date_trunc('week', selling_date)) + integer '6', 'DD/MM')) AS sell_date_range";
                    fieldDataSortRange = "(to_char(date_trunc('week', selling_date), 'YYYY-MM-DD') || ' - ' || to_char(date (date_trunc('week', selling_date)) + integer '6', 'YYYY-MM-DD')) AS sort_date_range";
                    break;
                // Monthly: buckets by the first day of the month. The label uses the abbreviated
                // month name and the sort key uses YYYY-MM.
                case DateRangeType.Monthly:
                    fieldDataRange = "(to_char(date_trunc('month', selling_date), 'Mon-YYYY')) AS sell_date_range";
                    fieldDataSortRange = "(to_char(date_trunc('month', selling_date), 'YYYY-MM')) AS sort_date_range";
                    break;
            }

            // tt_profit is the summed net amount excluding VAT minus the summed cost. For 900 net
            // and 600 cost the bucket shows 300.
            String[] returnFields = {
                                  fieldDataRange, fieldDataSortRange,
                                  "SUM(total_cost) AS tt_cost", 
                                  "SUM(total_amount) AS tt_gross_amount_inc_vat", 
                                  "SUM(discount) AS tt_discount", 
                                  "SUM(net_amount_inc_vat) AS tt_net_amount_inc_vat",
                                  "SUM(vat_amount) AS tt_vat_amount",
                                  "SUM(net_amount_exc_vat) AS tt_net_amount_exc_vat",
                                  "(SUM(net_amount_exc_vat) - SUM(total_cost)) AS tt_profit"};

            // Both bounds are compared at day level, so the whole end day is counted.
            String wheres = "date_trunc('day', selling_date)>='" + fromSellingDate.ToString("yyyy-MM-dd 00:00:00",
                APP_Config.ChristianCultureInfo) + "'";
            wheres = wheres + " AND date_trunc('day', selling_date)<='" + toSellingDate.ToString("yyyy-MM-dd 00:00:00",
                APP_Config.ChristianCultureInfo) + "'";

            wheres += " AND invoice_status='S'";
            String[] orderByFields = { "sort_date_range" };

            this.ClearQueryParameters();
            // Grouping by both aliases keeps one row per bucket; the pair is the same for every
            // row of a bucket.
            String[] groupByFields = { "sell_date_range", "sort_date_range" };
            this.GroupByFields = groupByFields;
            dataTable = this.GetDataTable(returnFields, wheres, orderByFields);
            this.ClearQueryParameters();

            return dataTable;
        }

        /// <summary>
        /// Same bucketed totals split by customer, with names filled in after the query. Rows are
        /// ordered by customer and then by bucket.
        /// </summary>
        public System.Data.DataTable GetReportDataSummaryByCustomers(DateTime fromSellingDate,
            DateTime toSellingDate, DateRangeType dateRangeType, String[] selectedCustomersId)
        {
            DataTable dataTable = new DataTable();

            String fieldDataRange = String.Empty;
            String fieldDataSortRange = String.Empty;

            switch (dateRangeType)
            {
                case DateRangeType.Daily:
                    fieldDataRange = "to_char(selling_date, 'DD/MM/YYYY') AS sell_date_range";
                    fieldDataSortRange = "to_char(selling_date, 'YYYY-MM-DD') AS sort_date_range";
                    break;
                case DateRangeType.Weekly:
                    fieldDataRange = "(to_char(date_trunc('week', selling_date), 'DD/MM') || ' - ' || to_char(date (date_trunc('week', selling_date)) + integer '6', 'DD/MM')) AS sell_date_range";
                    fieldDataSortRange = "(to_char(date_trunc('week', selling_date), 'YYYY-MM-DD') || ' - ' || to_char(date (date_trunc('week', selling_date)) + integer '6', 'YYYY-MM-DD')) AS sort_date_range";
                    break;
                case DateRangeType.Monthly:
                    fieldDataRange = "(to_char(date_trunc('month', selling_date), 'Mon-YYYY')) AS sell_date_range";
                    fieldDataSortRange = "(to_char(date_trunc('month', selling_date), 'YYYY-MM')) AS sort_date_range";
                    break;
            }

            String[] returnFields = { 
                                  "customer_id", "'' AS customer_name", fieldDataRange, fieldDataSortRange,
                                  "SUM(total_cost) AS tt_cost", 
                                  "SUM(total_amount) AS tt_gross_amount_inc_vat", 
                                  "SUM(discount) AS tt_discount", 
                                  "SUM(net_amount_inc_vat) AS tt_net_amount_inc_vat",
                                  "SUM(vat_amount) AS tt_vat_amount",
                                  "SUM(net_amount_exc_vat) AS tt_net_amount_exc_vat",
                                  "(SUM(net_amount_exc_vat) - SUM(total_cost)) AS tt_profit"};

            String wheres = "date_trunc('day', selling_date)>='" + fromSellingDate.ToString("yyyy-MM-dd 00:00:00",
                APP_Config.ChristianCultureInfo) + "'";
            wheres = wheres + " AND date_trunc('day', selling_date)<='" + toSellingDate.ToString("yyyy-MM-dd 00:00:00",
                APP_Config.ChristianCultureInfo) + "'";

            wheres += " AND invoice_status='S'";

            // The customer IN filter is appended only when ids are given. An empty array covers
            // every customer.
            String whereCustomers = String.Empty;
            if (selectedCustomersId.Length > 0)
            {
                foreach (String customerId in selectedCustomersId)
                {
                    if (whereCustomers != String.Empty && customerId != String.Empty)
                        whereCustomers = whereCustomers + ",";
                    whereCustomers = whereCustomers + "'" + EscapeSqlText(customerId) + "'";
                }
                whereCustomers = "customer_id IN (" + whereCustomers + ")";
                wheres = wheres + " AND " + whereCustomers;
            }

            String[] orderByFields = { "customer_id", "sort_date_range" };

            this.ClearQueryParameters();
            // customer_id joins the group, so each customer gets its own row per bucket.
            String[] groupByFields = { "customer_id", "sell_date_range", "sort_date_range" };
            this.GroupByFields = groupByFields;
            dataTable = this.GetDataTable(returnFields, wheres, orderByFields);

            // Name lookups use a customer DTO on the same connection and transaction, one call per
            // result row.
            DTO_Customer instanceOfCustomer = new DTO_Customer();
            instanceOfCustomer.Connection = this.Connection;
            if (this.useTransaction) instanceOfCustomer.SetTransaction(this.Transaction);

            for (Int32 index = 0; index < dataTable.Rows.Count; index++)
            {
                dataTable.Rows[index]["customer_name"] = instanceOfCustomer.GetProperName(dataTable.Rows[index]["customer_id"].ToString());
            }

            this.ClearQueryParameters();
            return dataTable;
        }

        /// <summary>
        /// Same bucketed totals split by user_id. No name lookup is done; the raw user_id is
        /// returned.
        /// </summary>
        public System.Data.DataTable GetReportDataSummaryByUsers(DateTime fromSellingDate,
            DateTime toSellingDate, DateRangeType dateRangeType, String[] selectedUsersId)
        {
            DataTable dataTable = new DataTable();

            String fieldDataRange = String.Empty;
            String fieldDataSortRange = String.Empty;

            switch (dateRangeType)
            {
                case DateRangeType.Daily:
                    fieldDataRange = "to_char(selling_date, 'DD/MM/YYYY') AS sell_date_range";
                    fieldDataSortRange = "to_char(selling_date, 'YYYY-MM-DD') AS sort_date_range";
                    break;
                case DateRangeType.Weekly:
                    fieldDataRange = "(to_char(date_trunc('week', selling_date), 'DD/MM') || ' - ' || to_char(date (date_trunc('week', selling_date)) + integer '6', 'DD/MM')) AS sell_date_range";
                    fieldDataSortRange = "(to_char(date_trunc('week', selling_date), 'YYYY-MM-DD') || ' - ' || to_char(date (date_trunc('week', selling_date)) + integer '6', 'YYYY-MM-DD')) AS sort_date_range";
                    break;
                case DateRangeType.Monthly:
                    fieldDataRange = "(to_char(date_trunc('month', selling_date), 'Mon-YYYY')) AS sell_date_range";
                    fieldDataSortRange = "(to_char(date_trunc('month', selling_date), 'YYYY-MM')) AS sort_date_range";
                    break;
            }

            String[] returnFields = { 
                                  "user_id", fieldDataRange, fieldDataSortRange,
                                  "SUM(total_cost) AS tt_cost", 
                                  "SUM(total_amount) AS tt_gross_amount_inc_vat", 
                                  "SUM(discount) AS tt_discount", 
                                  "SUM(net_amount_inc_vat) AS tt_net_amount_inc_vat",
                                  "SUM(vat_amount) AS tt_vat_amount",
                                  "SUM(net_amount_exc_vat) AS tt_net_amount_exc_vat",
                                  "(SUM(net_amount_exc_vat) - SUM(total_cost)) AS tt_profit"};

            String wheres = "date_trunc('day', selling_date)>='" + fromSellingDate.ToString("yyyy-MM-dd 00:00:00",
                APP_Config.ChristianCultureInfo) + "'";
            wheres = wheres + " AND date_trunc('day', selling_date)<='" + toSellingDate.ToString("yyyy-MM-dd 00:00:00",
                APP_Config.ChristianCultureInfo) + "'";

            wheres += " AND invoice_status='S'";

            // The user IN filter is built the same way as in GetReportDataFromTableByUsers, but
            // without the table alias, because this query has no join.
            String whereUsersCondition = String.Empty;
            if (selectedUsersId.Length > 0)
            {
                foreach (String userId in selectedUsersId)
                {
                    if (whereUsersCondition != String.Empty && userId != String.Empty)
                        whereUsersCondition = whereUsersCondition + ",";
                    whereUsersCondition = whereUsersCondition + "'" + EscapeSqlText(userId) + "'";
                }
                whereUsersCondition = "user_id IN (" + whereUsersCondition + ")";
                wheres = wheres + " AND " + whereUsersCondition;
            }

            String[] orderByFields = { "user_id", "sort_date_range" };

            this.ClearQueryParameters();
            String[] groupByFields = { "user_id", "sell_date_range", "sort_date_range" };
            this.GroupByFields = groupByFields;
            dataTable = this.GetDataTable(returnFields, wheres, orderByFields);
            this.ClearQueryParameters();

            return dataTable;
        }

        /// <summary>
        /// Lists each sold invoice that is not fully paid, with what was billed, what was received
        /// and what is still owed. Customer names are filled in afterwards.
        /// </summary>
        public DataTable GetDebtorDetailReportDataTable()
        {
            DataTable resultDataTable;

            // Receipts are first summed per invoice in a subquery and left-joined, so an invoice
            // with no receipts still appears. The CASE turns its null receipt sum into 0, giving
            // billed 1000 and received 400 as pending 600. The status test receipt_status<>'Y'
            // also drops rows whose receipt_status is NULL, because a NULL comparison is not true
            // in SQL.
            String sql = "SELECT a.customer_id, '' AS customer_name, a.invoice_no, a.selling_date, a.receipt_due_date, sum(a.net_amount_exc_vat) AS tt_net_amount_exc_vat, sum(a.vat_amount) AS tt_vat_amount, sum(a.net_amount_inc_vat) AS tt_net_amount, (CASE WHEN sum(b.tt_net_receipt) IS NULL THEN 0 ELSE sum(b.tt_net_receipt) END) AS tt_tt_net_receipt, sum(a.net_amount_inc_vat) - (CASE WHEN sum(b.tt_net_receipt) IS NULL THEN  0 ELSE sum(b.tt_net_receipt) END) AS tt_pending FROM sal_invoice AS a LEFT JOIN (select invoice_no, sum(net_receipt) AS tt_net_receipt from sal_receipt group by invoice_no) AS b ON (a.invoice_no=b.invoice_no) WHERE a.invoice_status='S' AND a.receipt_status<>'Y' GROUP BY a.customer_id, a.invoice_no, a.selling_date, a.receipt_due_date ORDER BY a.customer_id, a.invoice_no";

            // Runs the full SQL text directly, so no group or limit state from this instance is
            // involved.
            resultDataTable = this.GetDataTable(sql);

            // A customer DTO on the shared connection and transaction supplies a display name for
            // each row.
            DTO_Customer instanceOfCustomer = new DTO_Customer();
            instanceOfCustomer.Connection = this.Connection;
            if (this.useTransaction) instanceOfCustomer.SetTransaction(this.Transaction);

            for (Int32 index = 0; index < resultDataTable.Rows.Count; index++)
            {
                resultDataTable.Rows[index]["customer_name"] = instanceOfCustomer.GetProperName(resultDataTable.Rows[index]["customer_id"].ToString());
            }

            return resultDataTable;
        }

        /// <summary>
        /// Per-customer outstanding balance: the same unpaid-invoice rule and receipt subquery as
        /// the detail report, but summed to one row per customer.
        /// </summary>
        public DataTable GetDebtorSummaryReportDataTable()
        {
            DataTable resultDataTable;

            String sql = "SELECT a.customer_id, '' AS customer_name, sum(a.net_amount_inc_vat) - (CASE WHEN sum(b.tt_net_receipt) IS NULL THEN  0 ELSE sum(b.tt_net_receipt) END) AS tt_pending FROM sal_invoice AS a LEFT JOIN (select invoice_no, sum(net_receipt) AS tt_net_receipt from sal_receipt group by invoice_no) AS b ON (a.invoice_no=b.invoice_no) WHERE a.invoice_status='S' AND a.receipt_status<>'Y' GROUP BY a.customer_id ORDER BY a.customer_id";
            resultDataTable = this.GetDataTable(sql);

            DTO_Customer instanceOfCustomer = new DTO_Customer();
            instanceOfCustomer.Connection = this.Connection;
            if (this.useTransaction) instanceOfCustomer.SetTransaction(this.Transaction);

            for (Int32 index = 0; index < resultDataTable.Rows.Count; index++)
            {
                resultDataTable.Rows[index]["customer_name"] = instanceOfCustomer.GetProperName(resultDataTable.Rows[index]["customer_id"].ToString());
            }

            return resultDataTable;
        }

        /// <summary>
        /// Lists the month's sold invoices that carry VAT, for a sales VAT report. The argument
        /// order is month, then year.
        /// </summary>
        public DataTable GetVatSaleReportDataTable(Int32 month, Int32 year)
        {
            DataTable resultDataTable = new DataTable();

            // sal_customer is an inner join and sys_person a left join on customer_id=person_id,
            // so a customer with no person row still appears, with the fallback name built from
            // nulls.
            String[] joinTableNames = { "sal_customer", "sys_person" };
            String[] joinFieldNames = { "a.customer_id", "b.customer_id", "a.customer_id", "c.person_id" };
            JoinType[] joinTypes = { JoinType.InnerJoin, JoinType.LeftJoin };
            // The configured shop id is written into the SELECT as a quoted literal, so it repeats
            // unchanged on every row.
            String[] returnFields = { 
                "'" + APP_Config.ShopId + "' AS shop_id",
                "a.selling_date AS date", 
                "a.invoice_no AS doc_no",
                "(CASE WHEN (b.company_name<>'') THEN b.company_name ELSE (c.first_name || ' ' || c.last_name) END) AS name",
                "a.net_amount_exc_vat AS amount",
                "a.vat_amount"
            };
            String wheres = "date_part('month', a.selling_date)=" + month.ToString();
            wheres = wheres + " AND date_part('year', a.selling_date)=" + year.ToString();
            wheres += " AND a.invoice_status='S'";
            // Invoices with zero or negative VAT are left out.
            wheres += " AND a.vat_amount>0";
            String[] orderByFields = { "a.selling_date", "a.invoice_no" };

            resultDataTable = this.GetJoinDataTable(joinTableNames, joinFieldNames, joinTypes, returnFields, wheres,
                orderByFields);

            return resultDataTable;
        }

        /// <summary>
        /// Maps the enum to its stored one-letter code: NotSet to N, ByRate to R, ByAmount to A.
        /// Any other value gives an empty string.
        /// </summary>
        public String DiscountModeToChar(DiscountMode discountMode)
        {
            String result = String.Empty;
            switch (discountMode)
            {
                case DiscountMode.NotSet: result = "N"; break;
                case DiscountMode.ByRate: result = "R"; break;
                case DiscountMode.ByAmount: result = "A"; break;
            }
            return result;
        }

        /// <summary>
        /// Reverse of DiscountModeToChar, case-insensitive. Any text other than R or A, N included,
        /// yields NotSet, and a null argument throws on ToUpper.
        /// </summary>
        public DiscountMode CharToDiscountMode(String discountModeText)
        {
            DiscountMode result = DiscountMode.NotSet;
            if (discountModeText.ToUpper() == "R") result = DiscountMode.ByRate;
            if (discountModeText.ToUpper() == "A") result = DiscountMode.ByAmount;
            return result;
        }

        /// <summary>
        /// Returns a WHERE fragment with only a lower bound on selling_date, counted from the start
        /// of today's month or year. ShowAll returns an empty string, which callers must treat as
        /// no condition.
        /// </summary>
        public String GetInvoiceFilterCondition(DocumentFilterModeByPeriod documentFilterModeByPeriod)
        {
            String result = String.Empty;
            DateTime date = new DateTime();

            switch (documentFilterModeByPeriod)
            {
                case DocumentFilterModeByPeriod.CurrentMonth:
                    // The first day of the current month at midnight is the lower bound, so every
                    // invoice of the month so far, and any future-dated one, matches.
                    date = new DateTime(DateTime.Today.Date.Year, DateTime.Today.Date.Month, 1);
                    result = "selling_date>='" + date.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
                    break;
                case DocumentFilterModeByPeriod.CurrentYear:
                    date = new DateTime(DateTime.Today.Date.Year, 1, 1);
                    result = "selling_date>='" + date.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
                    break;
                case DocumentFilterModeByPeriod.ShowAll:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns a closed range covering the named month of the current year, from its first day
        /// at 00:00:00 to its last day at 23:59:59.
        /// </summary>
        public String GetInvoiceFilterCondition(Month month)
        {
            String result = String.Empty;
            int currentYear = DateTime.Today.Date.Year;

            DateTime beginDate = new DateTime(), endDate = new DateTime();

            switch (month)
            {
                case Month.January:
                    beginDate = new DateTime(currentYear, 1, 1);
                    endDate = new DateTime(currentYear, 1, 31);
                    break;
                case Month.February:
                    // February's end depends on DateTime.IsLeapYear, giving day 29 in leap years
                    // and 28 otherwise.
                    int lastDayOfFebruary = DateTime.IsLeapYear(currentYear) ? 29 : 28;
                    beginDate = new DateTime(currentYear, 2, 1);
                    endDate = new DateTime(currentYear, 2, lastDayOfFebruary);
                    break;
                case Month.March:
                    beginDate = new DateTime(currentYear, 3, 1);
                    endDate = new DateTime(currentYear, 3, 31);
                    break;
                case Month.April:
                    beginDate = new DateTime(currentYear, 4, 1);
                    endDate = new DateTime(currentYear, 4, 30);
                    break;
                case Month.May:
                    beginDate = new DateTime(currentYear, 5, 1);
                    endDate = new DateTime(currentYear, 5, 31);
                    break;
                case Month.June:
                    beginDate = new DateTime(currentYear, 6, 1);
                    endDate = new DateTime(currentYear, 6, 30);
                    break;
                case Month.July:
                    beginDate = new DateTime(currentYear, 7, 1);
                    endDate = new DateTime(currentYear, 7, 31);
                    break;
                case Month.August:
                    beginDate = new DateTime(currentYear, 8, 1);
                    endDate = new DateTime(currentYear, 8, 31);
                    break;
                case Month.September:
                    beginDate = new DateTime(currentYear, 9, 1);
                    endDate = new DateTime(currentYear, 9, 30);
                    break;
                case Month.October:
                    beginDate = new DateTime(currentYear, 10, 1);
                    endDate = new DateTime(currentYear, 10, 31);
                    break;
                case Month.November:
                    beginDate = new DateTime(currentYear, 11, 1);
                    endDate = new DateTime(currentYear, 11, 30);
                    break;
                case Month.December:
                    beginDate = new DateTime(currentYear, 12, 1);
                    endDate = new DateTime(currentYear, 12, 31);
                    break;
            }

            // An unmatched enum value leaves both dates at the DateTime default, so the range
            // collapses to that single day in year 1.
            result = "selling_date>='" + beginDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo);
            result = result + "' AND selling_date<='" + endDate.ToString("yyyy-MM-dd 23:59:59", APP_Config.ChristianCultureInfo) + "'";

            return result;
        }

        /// <summary>
        /// Returns the same closed-range form covering the whole given year. A year outside 1 to
        /// 9999 throws from the DateTime constructor.
        /// </summary>
        public String GetInvoiceFilterCondition(Int32 year)
        {
            String result = String.Empty;

            DateTime beginDate = new DateTime(year, 1, 1);
            DateTime endDate = new DateTime(year, 12, 31);

            result = "selling_date>='" + beginDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo);
            result = result + "' AND selling_date<='" + endDate.ToString("yyyy-MM-dd 23:59:59", APP_Config.ChristianCultureInfo) + "'";

            return result;
        }

        /// <summary>
        /// Writes a full date and time into selling_date of the matching invoice and returns the
        /// base helper's success flag.
        /// </summary>
        public Boolean SetSellingDateTime(String invoiceNumber, DateTime sellingDateTime)
        {
            return this.set_field_value_datetime("selling_date", sellingDateTime, "invoice_no", invoiceNumber);
        }

        /// <summary>
        /// Writes the one-letter status code for an invoice. It reports true only when Update says
        /// at least one row changed, so an unknown number gives false.
        /// </summary>
        public Boolean SetInvoiceStatus(String invoiceNumber, InvoiceStatus invoiceStatus)
        {
            Boolean result = false;

            // Pending values on this instance are cleared first, so columns set by an earlier call
            // are not written by this Update.
            this.ClearValues();
            String invoiceStatusValue = String.Empty;

            // Uses the same S/O/C codes as GetSumOfNetAmountIncVat. AllStatus, or any unmapped
            // value, writes an empty string.
            switch (invoiceStatus)
            {
                case InvoiceStatus.Opened: invoiceStatusValue = "O"; break;
                case InvoiceStatus.Sold: invoiceStatusValue = "S"; break;
                case InvoiceStatus.Cancelled: invoiceStatusValue = "C"; break;
            }

            this.SetValue("invoice_status", invoiceStatusValue);
            if (this.Update("invoice_no='" + EscapeSqlText(invoiceNumber) + "'") > 0) result = true;

            return result;
        }

        /// <summary>
        /// Stores the receipt status upper-cased, matching GetReceiptStatus and the
        /// receipt_status&lt;&gt;'Y' test in the debtor reports.
        /// </summary>
        public Boolean SetReceiptStatus(String invoiceNumber, String receiptStatus)
        {
            Boolean result = false;

            this.ClearValues();

            this.SetValue("receipt_status", receiptStatus.ToUpper());
            if (this.Update("invoice_no='" + EscapeSqlText(invoiceNumber) + "'") > 0) result = true;

            return result;
        }

        public Boolean SetReceiptDueDate(String invoiceNumber, DateTime value)
        {
            return this.set_field_value_datetime("receipt_due_date", value, "invoice_no", invoiceNumber);
        }

        public Boolean SetClientId(String invoiceNumber, Int32 clientId)
        {
            return this.set_field_value_int32("client_id", clientId, "invoice_no", invoiceNumber);
        }

        public Boolean SetTotalAmount(String invoiceNumber, Decimal totalAmount)
        {
            return this.set_field_value_decimal("total_amount", totalAmount, "invoice_no", invoiceNumber);
        }

        public Boolean SetDiscountRate(String invoiceNumber, Decimal value)
        {
            return this.set_field_value_decimal("discount_rate", value, "invoice_no", invoiceNumber);
        }

        public Boolean SetDiscountAmount(String invoiceNumber, Decimal value)
        {
            return this.set_field_value_decimal("discount", value, "invoice_no", invoiceNumber);
        }

        /// <summary>
        /// Stores the text produced by Enum.DiscountModeToText, the counterpart of the conversion
        /// used in GetDiscountMode.
        /// </summary>
        public Boolean SetDiscountMode(String invoiceNumber, DiscountMode value)
        {
            return this.set_field_value_string("discount_mode", Enum.DiscountModeToText(value),
                "invoice_no", invoiceNumber);
        }

        public Boolean SetNetAmountIncVat(String invoiceNumber, Decimal value)
        {
            return this.set_field_value_decimal("net_amount_inc_vat", value,
                "invoice_no", invoiceNumber);
        }

        public Boolean SetNetAmountExcVat(String invoiceNumber, Decimal value)
        {
            return this.set_field_value_decimal("net_amount_exc_vat", value,
                "invoice_no", invoiceNumber);
        }

        public Boolean SetVatAmount(String invoiceNumber, Decimal value)
        {
            return this.set_field_value_decimal("vat_amount", value,
                "invoice_no", invoiceNumber);
        }

        /// <summary>
        /// Recomputes the invoice's total_cost as the sum of cost over its sal_invoice_detail rows
        /// and writes it back.
        /// </summary>
        public Boolean ResetTotalCost(String invoiceNumber)
        {
            Boolean result = true;

            // The detail DTO shares this object's connection and transaction, so the sum sees
            // detail rows written earlier in the same transaction.
            DTO_Sal_InvoiceDetail instanceOfSalInvoiceDetail = new DTO_Sal_InvoiceDetail();
            instanceOfSalInvoiceDetail.Connection = this.Connection;
            if (this.useTransaction) instanceOfSalInvoiceDetail.SetTransaction(this.Transaction);

            String[] returnFields;
            String wheres;
            DataTable resultDataTable;
            Decimal totalCost;

            returnFields = new String[] { "SUM(cost) AS sum_of_cost" };
            wheres = "invoice_no='" + EscapeSqlText(invoiceNumber) + "'";
            // Grouping by invoice_no gives no row at all when the invoice has no details. In that
            // case nothing is written and the method still returns true.
            instanceOfSalInvoiceDetail.GroupByFields = new String[] { "invoice_no" };
            resultDataTable = instanceOfSalInvoiceDetail.GetDataTable(returnFields, wheres);
            if (resultDataTable.Rows.Count > 0)
            {
                try
                {
                    totalCost = UTIL_Data.ToDecimal(resultDataTable.Rows[0]["sum_of_cost"]);

                    // Values are cleared before SetValue so only total_cost is written.
                    this.ClearValues();
                    this.SetValue("total_cost", totalCost);
                    // The row count from Update is not checked. false is returned only when
                    // reading the sum or updating throws.
                    this.Update("invoice_no='" + EscapeSqlText(invoiceNumber) + "'");
                }
                catch
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes every invoice whose selling_date falls on or before the given day, up to
        /// 23:59:59 of that day. This statement touches only sal_invoice, and the result is
        /// whatever Execute reports.
        /// </summary>
        public Boolean RemoveHistory(DateTime removeToDate)
        {
            String removeToDateText = removeToDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo);

            String sql = 
                "DELETE FROM sal_invoice WHERE " +
                "selling_date <= '" + removeToDateText + " 23:59:59';";

            return this.Execute(sql);
        }
    }
}
