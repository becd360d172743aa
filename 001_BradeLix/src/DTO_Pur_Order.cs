/*
 * Reads and writes purchase order headers in pur_order, keyed by po_no, mostly through the base
 * class's get_field_value and set_field_value helpers. RebuildAlllAmount copies header totals from
 * the sums of the order's pur_order_detail lines. The report methods build SQL with dates
 * formatted through APP_Config.ChristianCultureInfo. They return a vendor_name column that the
 * query leaves empty and then fill row by row from DTO_Vendor.GetProperName. Secondary DTO objects
 * get this instance's connection, and its transaction when useTransaction is set, so their reads
 * run in the same unit of work.
 */
using System;
using System.Data;

namespace BradeLix
{
	public class DTO_Pur_Order : DTO_BASE
	{
		
		public DTO_Pur_Order() : base()
		{
			this.TableName = "pur_order";
		}
		
		
		/// <summary>
		/// Selects only po_no, and any returned row means the order exists. A null poNo throws at
		/// Replace before any query runs.
		/// </summary>
		public bool PurchaseOrderExists(string poNo)
		{
			bool _result = false;
            string[] fields = new string[] 
        { 
            "po_no"
        };
            DataTable _dt = this.GetDataTable(fields, "po_no='" + poNo.Replace("'", "''") + "'");
            if (_dt.Rows.Count > 0)
            {

                _result = true;
            }
			return _result;
		}
		
		
		/// <summary>
		/// Adds up the five quote amount columns over all detail lines in one grouped query and
		/// writes them to the five header totals. For example, lines with quote_amount 100 and 50
		/// set total_amount to 150. An order with no lines gets 0 in every total. Returns true when
		/// the header row was updated.
		/// </summary>
		public bool RebuildAlllAmount(string poNo)
		{
			bool _result = false;
            decimal quoteAmount = 0;
            decimal quoteDiscountAmount = 0;
            decimal quoteNetAmountExcVat = 0;
            decimal quoteVatAmount = 0;
            decimal quoteNetAmountIncVat = 0;
            DTO_Pur_OrderDetail tableDetail = new DTO_Pur_OrderDetail();
            tableDetail.Connection = this.Connection;
            if (this.useTransaction)
            {
                tableDetail.SetTransaction(this.Transaction);
            }

            // GROUP BY po_no with a single po_no filter yields at most one row.
            string _sql = "SELECT SUM(quote_amount) AS sum_quote_amount, SUM(quote_discount_amount) AS sum_quote_discount_amount, SUM(quote_net_amount_exc_vat) AS sum_quote_net_amount_exc_vat, SUM(quote_vat_amount) AS sum_quote_vat_amount, SUM(quote_net_amount_inc_vat) AS sum_quote_net_amount_inc_vat FROM pur_order_detail WHERE po_no='" + poNo.Replace("'", "''") + "' GROUP BY po_no";
            DataTable _dt = this.GetDataTable(_sql);
            if (_dt.Rows.Count > 0)
            {
                quoteAmount = UTIL_Data.ToDecimal(_dt.Rows[0]["sum_quote_amount"]);
                quoteDiscountAmount = UTIL_Data.ToDecimal(_dt.Rows[0]["sum_quote_discount_amount"]);
                quoteNetAmountExcVat = UTIL_Data.ToDecimal(_dt.Rows[0]["sum_quote_net_amount_exc_vat"]);
                quoteVatAmount = UTIL_Data.ToDecimal(_dt.Rows[0]["sum_quote_vat_amount"]);
                quoteNetAmountIncVat = UTIL_Data.ToDecimal(_dt.Rows[0]["sum_quote_net_amount_inc_vat"]);
            }

            // Clearing first makes the Update write only these five columns, not values left from
            // an earlier call.
            ClearValues();
            SetValue("total_amount", quoteAmount);
            SetValue("total_discount_amount", quoteDiscountAmount);
            SetValue("total_net_amount_exc_vat", quoteNetAmountExcVat);
            SetValue("total_vat_amount", quoteVatAmount);
            SetValue("total_net_amount_inc_vat", quoteNetAmountIncVat);
            if (Update("po_no='" + poNo.Replace("'", "''") + "'") > 0)
            {
                _result = true;
            }

			return _result;
		}
		
		
        /// <summary>
        /// Deletes only the header rows in pur_order and returns the count that Delete reports.
        /// </summary>
        public int DeletePurchaseOrder(string poNo)
        {
            int _result = Delete("po_no='" + poNo.Replace("'", "''") + "'");
            return _result;
        }
		
		
		public string GetVendorId(string poNo)
		{
			return this.get_field_value_string("vendor_id", "po_no", poNo);
		}
		
		
		public string GetOrderType(string poNo)
		{
			return this.get_field_value_string("order_type", "po_no", poNo);
		}
		
		
		/// <summary>
		/// "C" in any letter case maps to Consignment; every other code, including an empty one,
		/// maps to Purchase.
		/// </summary>
		public OrderType GetEnumOrderType(string poNo)
		{
			return ((this.get_field_value_string("order_type", "po_no", poNo).ToUpper() == "C") ? (OrderType.Consignment) : (OrderType.Purchase));
		}
		
		
		public decimal GetTotalAmount(string poNo)
		{
			return this.get_field_value_decimal("total_amount", "po_no", poNo);
		}
		
		
		public decimal GetTotalVatAmount(string poNo)
		{
			return this.get_field_value_decimal("total_vat_amount", "po_no", poNo);
		}
		
		
		public decimal GetTotalNetAmountIncVat(string poNo)
		{
			return this.get_field_value_decimal("total_net_amount_inc_vat", "po_no", poNo);
		}
		
		
		public string GetOrderStatus(string poNo)
		{
			return this.get_field_value_string("order_status", "po_no", poNo);
		}
		
		
        /// <summary>
        /// Consignment orders ("C" in any case) belong to the vendor, and all others to
        /// APP_Config.ShopOwnerCode. This reads the order type and then the vendor in two separate
        /// queries.
        /// </summary>
        public string GetOwnerId(string poNo)
        {
            return (this.GetOrderType(poNo).ToUpper() == "C") ? this.GetVendorId(poNo) : APP_Config.ShopOwnerCode;
        }
		
		
		public bool IsVatRegistrant(string poNo)
		{
			return this.get_field_value_boolean("is_vat_registrant", "po_no", poNo);
		}
		
		
		/// <summary>
		/// MIN over all orders that have an order_date. The default DateTime stays the result only
		/// when the query returns no row. ClearQueryParameters resets the base query state for the
		/// next caller.
		/// </summary>
		public DateTime GetFirstOrderDate()
		{
            DateTime _result = new DateTime();
            string[] fields = new string[] 
        { 
            "MIN(order_date) AS first_order_date"
        };
            string sqlWhere = "order_date IS NOT NULL";
            DataTable _dt = this.GetDataTable(fields, sqlWhere);
            SetLimit(1);
            if (_dt.Rows.Count > 0)
            {
                _result = UTIL_Data.ToDateTime(_dt.Rows[0]["first_order_date"]);
            }
            ClearQueryParameters();

			return _result;
		}
		
		
		/// <summary>
		/// Mirror of GetFirstOrderDate, using MAX over all orders that have an order_date.
		/// </summary>
		public DateTime GetLastOrderDate()
		{
            DateTime _result = new DateTime();
            string[] fields = new string[] 
        { 
            "MAX(order_date) AS last_order_date"
        };
            string sqlWhere = "order_date IS NOT NULL";
            DataTable _dt = this.GetDataTable(fields, sqlWhere);
            SetLimit(1);
            if (_dt.Rows.Count > 0)
            {
                _result = UTIL_Data.ToDateTime(_dt.Rows[0]["last_order_date"]);
            }
            ClearQueryParameters();

            return _result;
		}
		
		
		/// <summary>
		/// Returns every column of the header row for this order number, or an empty table.
		/// </summary>
		public DataTable GetDataFromTable(string purchaseOrderNumber)
		{
            string[] fields = new string[] 
        { 
            "*"
        };
            string sqlWhere = "po_no='" + purchaseOrderNumber + "'";
            DataTable _dt = this.GetDataTable(fields, sqlWhere);
			return _dt;
		}
		
		
		/// <summary>
		/// Same date-range query as the three-argument overload, with no extra filter.
		/// </summary>
		public DataTable GetDataFromTable(DateTime fromOrderDate, DateTime toOrderDate)
		{
			return this.GetDataFromTable(fromOrderDate, toOrderDate, string.Empty);
		}
		
		
		/// <summary>
		/// Includes both end days. date_trunc moves order_date to midnight, and each bound is
		/// written as that day at midnight, so an order at 18:30 on toOrderDate is kept. Any
		/// sqlWhereAddition is appended after AND as raw SQL.
		/// </summary>
		public DataTable GetDataFromTable(DateTime fromOrderDate, DateTime toOrderDate, string sqlWhereAddition)
		{
            DataTable _dt = new DataTable();
            string[] fields = new string[] 
        { 
            "*",
            "'' AS vendor_name"
        };
            // Each bound is formatted with APP_Config.ChristianCultureInfo, the culture used for
            // every date literal in this class.
            string sqlWhere = "date_trunc('day', order_date)>='" + fromOrderDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            sqlWhere += " AND date_trunc('day', order_date)<='" + toOrderDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            if (sqlWhereAddition != string.Empty)
            {
                sqlWhere += (" AND " + sqlWhereAddition);
            }

            _dt = this.GetDataTable(fields, sqlWhere);

            //*** Bind Vendor Name ***
            DTO_Vendor tableVendor = new DTO_Vendor();
            tableVendor.Connection = Connection;
            if (this.useTransaction)
            {
                tableVendor.SetTransaction(this.Transaction);
            }

            // One GetProperName lookup per row replaces the empty placeholder column with the
            // vendor's name.
            for (int row = 0; row < _dt.Rows.Count; row++)
            {
                _dt.Rows[row]["vendor_name"] = tableVendor.GetProperName(_dt.Rows[row]["vendor_id"].ToString());
            }

            return _dt;
		}
		
		
        /// <summary>
        /// Turns the vendor ids into an IN filter; for example {"V1","V2"} gives vendor_id IN
        /// ('V1','V2'). An empty array adds no filter, so every vendor is returned.
        /// </summary>
        public DataTable GetDataFromTableByVendors(DateTime fromOrderDate, DateTime toOrderDate, string[] selectedVendorsId)
        {
            string sqlWhereAddition = string.Empty;
            if (selectedVendorsId.Length > 0)
            {
                string vendorsIdListText = string.Empty;
                string[] arrayData = selectedVendorsId;
                for (int index = 0; index < arrayData.Length; index++)
                {
                    string itemData = arrayData[index];
                    if (vendorsIdListText != string.Empty && itemData != string.Empty)
                    {
                        vendorsIdListText += ",";
                    }
                    vendorsIdListText += ("'" + itemData + "'");
                }
                sqlWhereAddition = "vendor_id IN (" + vendorsIdListText + ")";
            }
            return this.GetDataFromTable(fromOrderDate, toOrderDate, sqlWhereAddition);
        }
		
		
        /// <summary>
        /// Totals orders per vendor and period over the inclusive day range. Quote totals use all
        /// detail lines, while actual, VAT and net totals use only lines with row_status 'R'.
        /// pur_date_range is the display label and sort_date_range the sort key. A primarySort of
        /// "VENDOR" in any case sorts by vendor and then period; any other value sorts by period
        /// and then vendor.
        /// </summary>
        public DataTable GetDataSummaryByVendors(DateTime fromOrderDate, DateTime toOrderDate, DateRangeType dateRangeType, string[] selectedVendorsId, string primarySort)
        {
            DataTable _dt = new DataTable();
            string sqlWhereVendors_Line1Select = string.Empty;
            string sqlWhereVendors_Line2Select = string.Empty;
            switch (dateRangeType)
            {
                case DateRangeType.Daily:
                    sqlWhereVendors_Line1Select = "to_char(a.order_date, 'DD/MM/YYYY') AS pur_date_range";
                    sqlWhereVendors_Line2Select = "to_char(a.order_date, 'YYYY-MM-DD') AS sort_date_range";
                    break;

                case DateRangeType.Weekly:
                    // A week runs from the start date_trunc gives it through six days later. The
                    // label shows day/month for both ends, and the sort key uses year-month-day
                    // text so weeks sort in time order.
                    sqlWhereVendors_Line1Select = "(to_char(date_trunc('week', a.order_date), 'DD/MM') || ' - ' || to_char(date (date_trunc('week', a.order_date)) + integer '6', 'DD/MM')) AS pur_date_range";
                    sqlWhereVendors_Line2Select = "(to_char(date_trunc('week', a.order_date), 'YYYY-MM-DD') || ' - ' || to_char(date (date_trunc('week', a.order_date)) + integer '6', 'YYYY-MM-DD')) AS sort_date_range";
                    break;

                case DateRangeType.Monthly:
                    // The label shows month name and year, but the sort key is year-month, so
                    // months order by time rather than alphabetically.
                    sqlWhereVendors_Line1Select = "(to_char(date_trunc('month', a.order_date), 'Mon-YYYY')) AS pur_date_range";
                    sqlWhereVendors_Line2Select = "(to_char(date_trunc('month', a.order_date), 'YYYY-MM')) AS sort_date_range";
                    break;
            }

            string sqlWhereVendors = string.Empty;
            string vendorsIdListText = string.Empty;
            if (selectedVendorsId.Length > 0)
            {
                string[] arrayData = selectedVendorsId;
                for (int index = 0; index < arrayData.Length; index++)
                {
                    string itemData = arrayData[index];
                    if (vendorsIdListText != string.Empty && itemData != string.Empty)
                    {
                        vendorsIdListText += ",";
                    }
                    vendorsIdListText += ("'" + itemData + "'");
                }
                sqlWhereVendors = sqlWhereVendors + " AND a.vendor_id IN (" + vendorsIdListText + ")";
            }

            // Subqueries b and c add up detail lines per po_no before joining, so joining both
            // does not repeat each order's sums once per line. LEFT JOIN keeps orders without
            // lines, and each CASE turns their missing sums into 0.
            string _sql = "SELECT pur_date_range, vendor_id, '' AS vendor_name, SUM(t_quote_amount) AS tt_quote_amount, SUM(t_actual_amount) AS tt_actual_amount, SUM(t_vat_amount) AS tt_vat_amount, SUM(t_net_amount) AS tt_net_amount " +
                           "FROM (" +
                           "    SELECT" +
                           "        a.vendor_id," +
                           "        a.order_date," +
                           "        b.po_no," + sqlWhereVendors_Line1Select + "," + sqlWhereVendors_Line2Select +
                           ",        CASE WHEN (b.t_quote_amount IS NOT NULL) THEN b.t_quote_amount ELSE 0 END AS t_quote_amount," +
                           "        CASE WHEN (c.t_actual_amount IS NOT NULL) THEN c.t_actual_amount ELSE 0 END AS t_actual_amount," +
                           "        CASE WHEN (c.t_vat_amount IS NOT NULL) THEN c.t_vat_amount ELSE 0 END AS t_vat_amount," +
                           "        CASE WHEN (c.t_net_amount IS NOT NULL) THEN c.t_net_amount ELSE 0 END AS t_net_amount" +
                           "    FROM pur_order AS a" +
                           "    LEFT JOIN" +
                           "    (" +
                           "        select" +
                           "            po_no," +
                           "            sum(quote_amount) as t_quote_amount" +
                           "        from pur_order_detail" +
                           "        group by po_no" +
                           "    ) AS b ON a.po_no=b.po_no" +
                           "    LEFT JOIN" +
                           "    (" +
                           "        select" +
                           "            po_no," +
                           "            sum(actual_amount) as t_actual_amount," +
                           "            sum(actual_vat_amount) as t_vat_amount," +
                           "            sum(actual_net_amount_inc_vat) as t_net_amount" +
                           "        from pur_order_detail" +
                           "        where row_status='R'" +
                           "        group by po_no" +
                           "    ) AS c ON a.po_no=c.po_no" +
                           "    WHERE date_trunc('day', a.order_date) BETWEEN '" + fromOrderDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "' AND '" + toOrderDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'" + sqlWhereVendors + " ) AS x" +
                           " GROUP BY pur_date_range, sort_date_range, vendor_id ORDER BY " + ((primarySort.ToUpper() == "VENDOR") ? "vendor_id, sort_date_range" : "sort_date_range, vendor_id");
            _dt = this.GetDataTable(_sql);

            DTO_Vendor tableVendor = new DTO_Vendor();
            tableVendor.Connection = Connection;
            if (this.useTransaction)
            {
                tableVendor.SetTransaction(this.Transaction);
            }

            for (int row = 0; row < _dt.Rows.Count; row++)
            {
                _dt.Rows[row]["vendor_name"] = tableVendor.GetProperName(_dt.Rows[row]["vendor_id"].ToString());
            }

            return _dt;
        }
		
		
		/// <summary>
		/// For each vendor with orders from fromDate on, returns three things: the count of
		/// distinct items ordered, the amount sums over detail lines with row_status 'R', and the
		/// count of orders. A vendor appears only if it has at least one 'R' line in the period.
		/// </summary>
		public DataTable GetDataSummaryAccumulate(DateTime fromDate)
		{
            DataTable _dt = new DataTable();

            // The inner query groups by vendor and item first, so the outer count gives distinct
            // items. It counts lines of every status.
            string subSql = "SELECT vendor_id, count(item_code) AS number_of_item";
            subSql += " FROM (SELECT b.vendor_id, a.item_code";
            subSql += " FROM pur_order_detail AS a INNER JOIN pur_order AS b ON a.po_no=b.po_no";
            subSql += " WHERE date_trunc('day', b.order_date)>='" + fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            subSql += " GROUP BY b.vendor_id, a.item_code) AS a";
            subSql += " GROUP BY vendor_id";

            string _sql = "SELECT ";
            // number_of_order comes back as 0 and is filled in after the query; vendor_name is
            // likewise an empty placeholder.
            _sql += "b.vendor_id,'' AS vendor_name,c.number_of_item,0 AS number_of_order,SUM(a.actual_amount) AS tt_amount,SUM(a.actual_vat_amount) AS tt_vat_amount,SUM(a.actual_net_amount_inc_vat) AS tt_net_amount";
            _sql += " FROM pur_order_detail AS a INNER JOIN pur_order AS b ON a.po_no=b.po_no";
            _sql += " INNER JOIN (" + subSql + ") AS c ON (b.vendor_id=c.vendor_id)";
            _sql += " WHERE date_trunc('day', b.order_date)>='" + fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            _sql += " AND a.row_status='R'";
            _sql += " GROUP BY b.vendor_id, vendor_name, c.number_of_item";
            _sql += " ORDER BY b.vendor_id";
            _dt = this.GetDataTable(_sql);

            DTO_Vendor tableVendor = new DTO_Vendor();
            tableVendor.Connection = Connection;
            if (this.useTransaction)
            {
                tableVendor.SetTransaction(this.Transaction);
            }

            DTO_Pur_Order tableOrder = new DTO_Pur_Order();
            tableOrder.Connection = Connection;
            if (this.useTransaction)
            {
                tableOrder.SetTransaction(this.Transaction);
            }

            // Per row, the vendor name is looked up, and the order count comes from GetRowsCount
            // on the second DTO_Pur_Order. That count covers all of the vendor's headers from
            // fromDate on, whatever their status.
            for (int row = 0; row < _dt.Rows.Count; row++)
            {
                _dt.Rows[row]["vendor_name"] = tableVendor.GetProperName(_dt.Rows[row]["vendor_id"].ToString());
                string tmpStr = "vendor_id='" + _dt.Rows[row]["vendor_id"].ToString() + "'";
                tmpStr += " AND date_trunc('day', order_date)>='" + fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
                _dt.Rows[row]["number_of_order"] = tableOrder.GetRowsCount(tmpStr);
            }

            return _dt;
		}
		
		
		/// <summary>
		/// Each setter writes one column of the header keyed by po_no through the base
		/// set_field_value helpers, and returns their result.
		/// </summary>
		public bool SetVendorId(string poNo, string value)
		{
			return this.set_field_value_string("vendor_id", value, "po_no", poNo);
		}
		
		
		public bool SetOrderType(string poNo, string value)
		{
			return this.set_field_value_string("order_type", value, "po_no", poNo);
		}
		
		
		public bool SetOrderDate(string poNo, DateTime value)
		{
			return this.set_field_value_datetime("order_date", value, "po_no", poNo);
		}
		
		
		public bool SetDueDate(string poNo, DateTime value)
		{
			return this.set_field_value_datetime("due_date", value, "po_no", poNo);
		}
		
		
		public bool SetPayDueDate(string poNo, DateTime value)
		{
			return this.set_field_value_datetime("pay_due_date", value, "po_no", poNo);
		}
		
		
		/// <summary>
		/// Changes only total_vat_amount; the other totals are not recomputed, and
		/// RebuildAlllAmount later overwrites it from the detail lines.
		/// </summary>
		public bool SetVatAmount(string poNo, decimal value)
		{
			return this.set_field_value_decimal("total_vat_amount", value, "po_no", poNo);
		}
		
		
		public bool SetNetAmount(string poNo, decimal value)
		{
			return this.set_field_value_decimal("total_net_amount_inc_vat", value, "po_no", poNo);
		}
		
		
		public bool SetOrderStatus(string poNo, string value)
		{
			return this.set_field_value_string("order_status", value, "po_no", poNo);
		}
        /// <summary>
        /// Deletes headers with order_date up to 23:59:59 on removeToDate whose status is 'L' or
        /// 'C'. This statement touches only pur_order, not pur_order_detail. Returns whatever
        /// Execute reports.
        /// </summary>
        public bool RemoveHistory(DateTime removeToDate)
        {
            string strDate = removeToDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo);
            string sql = "DELETE FROM pur_order WHERE order_date <= '" + strDate + " 23:59:59' AND (order_status = 'L' OR order_status = 'C');";
            return this.Execute(sql);
        }
    }
	
}
