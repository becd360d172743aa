/*
 * Produces purchasing reports and moves received stock onto invoice lines that were sold before
 * their lot arrived. Each report method builds a SQL string from optional vendor, item-range,
 * date-range and ordering filters. It runs that string over one derived table, m, which joins
 * direct receipts from pur_item_receipt with received order lines (pur_order_detail rows whose
 * row_status is 'R'), and can then add text columns filled by a lookup for each row.
 * GetLastPurchaseInfo returns the newest positive-quantity receipt from either source.
 * AutoPresaleLotReplacement posts a lot transfer, a sale and an adjustment for each presale
 * invoice line, then rewrites or splits that line. Every helper object is given the inherited
 * Connection, and most are also given Transaction when useTransaction is set.
 */
using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Gets Connection, Transaction and useTransaction from VO_BASE. Every method creates new DTO
    /// and VO helpers inside the call and holds no helper in a field, as the constructor note
    /// requires.
    /// </summary>
    public class VO_Purchasing : VO_BASE
    {
        /// <summary>
        /// Do not keep any VO_BASE object instance as class-level member variable due follows:
        /// VO_BASE object property Connection will be attached as reference type, once the Connection closed, 
        /// the VO_BASE may not open the connection again when it is required to do so.
        /// 
        /// Do not use ClearInfo() as it will attach the connection again
        /// </summary>
        public VO_Purchasing()
        {
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a plain '...' SQL literal with its
        /// quotes kept as data. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // A null value is returned as null. String concatenation then turns it into an empty
            // literal, so a null id becomes ''.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Prepares text for a PostgreSQL E'...' literal, where a backslash starts an escape.
        /// Backslashes are doubled as well as quotes, so A\B'C becomes A\\B''C and the backslash
        /// compares as a normal character.
        /// </summary>
        private static string EscapeSqlEText(string value)
        {
            // Null passes through unchanged, as in EscapeSqlText.
            return value == null ? value : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Returns one row per receipt line, with trade name, unit description, manufacturer lot
        /// number and lot expiry joined on. Every filter that is present is joined with AND.
        /// selectedVendorsId, orderColumns, orderDescending and itemFilterBy must not be null,
        /// because the code reads .Length and calls .ToUpper on them directly.
        /// </summary>
        public DataTable GetPurchaseDataTable(
            string[] selectedVendorsId, 
            string fromItem, string toItem,
            DateTime fromDate, DateTime toDate, 
            string[] orderColumns, bool[] orderDescending,
            string itemFilterBy, bool getOnhand, bool getVendorName)
        {
            #region Declare variables
            // table
            DataTable dt_data = null;

            // objects
            DTO_Pur_ItemReceipt dtoItemReceipt = new DTO_Pur_ItemReceipt();
            // The receipt DTO runs the query on the shared connection. The transaction is attached
            // only when useTransaction is set, so the report can read rows written earlier in the
            // same unit of work.
            dtoItemReceipt.Connection = Connection;
            if (useTransaction)
                dtoItemReceipt.SetTransaction(Transaction);
            #endregion

            #region Build sql parameters

            // Fragments are collected here without the WHERE keyword. Each later step adds " AND "
            // only if something is already present, and WHERE is put in front once at the end, so
            // no empty or dangling WHERE is produced.
            string sql_parm_where_filter = string.Empty;

            // WHERE - SupplierCode
            if (selectedVendorsId.Length > 0)
            {
                // Builds a quoted, comma-separated list, for example {"V1","V2"} becomes
                // 'V1','V2'.
                string t_vendors = string.Empty;
                foreach (string s_vendor_id in selectedVendorsId)
                {
                    // A separator goes in only when the list already holds an entry and the
                    // current id is not empty.
                    if (t_vendors != string.Empty && s_vendor_id != string.Empty)
                        t_vendors += ",";
                    t_vendors += "'" + EscapeSqlText(s_vendor_id) + "'";
                }
                // An empty vendor array adds no vendor condition, so every vendor is included.
                sql_parm_where_filter = "m.vendor_id IN (" + t_vendors + ")";
            }

            // WHERE - Items
            string s_itemFilter = itemFilterBy.ToUpper();
            // The item range applies only when both bounds and the filter mode are non-empty.
            // Leaving any of the three empty returns every item.
            if (fromItem != string.Empty && toItem != string.Empty && s_itemFilter != string.Empty)
            {
                if (sql_parm_where_filter != string.Empty)
                    sql_parm_where_filter += " AND ";

                // The mode has already been upper-cased, so "itemcode" also selects the item_code
                // comparison. Any other non-empty mode compares on i.trade_name. BETWEEN is
                // inclusive and compares text, so A to C also matches "B123" but not "C1".
                if (s_itemFilter == "ITEMCODE")
                {
                    sql_parm_where_filter +=
                        "(m.item_code BETWEEN E'" + EscapeSqlEText(fromItem) + "' AND E'" + EscapeSqlEText(toItem) + "')";
                }
                else
                {
                    // Trade-name filtering uses the inv_item alias i. This works only because the
                    // query below always inner-joins inv_item.
                    sql_parm_where_filter +=
                        "(i.trade_name BETWEEN E'" + EscapeSqlEText(fromItem) + "' AND E'" + EscapeSqlEText(toItem) + "')";
                }
            }

            // WHERE - Date
            if (toDate >= fromDate)
            {
                // The bounds are padded to 00:00:00 and 23:59:59, so the range covers whole days,
                // time of day is ignored and fromDate equal to toDate returns that one day.
                // Formatting uses APP_Config.ChristianCultureInfo, not the thread culture.
                string pg_fromDate = fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo);
                // If toDate is earlier than fromDate, the whole date block is skipped and no date
                // condition is applied.
                string pg_toDate = toDate.ToString("yyyy-MM-dd 23:59:59", APP_Config.ChristianCultureInfo);
                if (sql_parm_where_filter != string.Empty)
                    sql_parm_where_filter += " AND ";
                sql_parm_where_filter +=
                    "(m.received_date BETWEEN '" + pg_fromDate + "' AND '" + pg_toDate + "')";
            }

            // WHERE is added only when at least one condition was built.
            if (sql_parm_where_filter != string.Empty)
                sql_parm_where_filter = " WHERE " + sql_parm_where_filter;

            // ORDER BY
            string sql_parm_orderBy = string.Empty;
            // Ordering is used only when both arrays are non-empty and the same length. Any
            // mismatch leaves the result without ORDER BY and raises no error.
            if (orderColumns.Length > 0 && orderDescending.Length > 0)
            {
                if (orderDescending.Length == orderColumns.Length)
                {
                    // Builds the clause column by column, for example
                    // {"received_date","item_code"} with {true,false} gives " ORDER BY
                    // received_date DESC, item_code".
                    for (int t_counter = 0; t_counter < orderColumns.Length; t_counter++)
                    {
                        if (sql_parm_orderBy != string.Empty)
                            sql_parm_orderBy += ", ";
                        // Column text is inserted as given. It must name something visible in the
                        // final SELECT, such as m.qty or i.trade_name.
                        sql_parm_orderBy += orderColumns[t_counter];
                        if (orderDescending[t_counter])
                            sql_parm_orderBy += " DESC";
                    }
                }
            }

            // ORDER BY is added only when the loop produced at least one column.
            if (sql_parm_orderBy != string.Empty)
                sql_parm_orderBy = " ORDER BY " + sql_parm_orderBy;
            #endregion

            #region Build sql
            // Both branches of the union return the same columns in the same order, because UNION
            // ALL pairs columns by position. Direct receipts have an empty rc_no, zero discounts,
            // discount mode 'N', and amount used as net_amount_exc_vat. Order lines use rc_id 0
            // and take ref_no through a LEFT JOIN, so a line with no pur_receipt row is kept with
            // a null ref_no. The outer INNER JOINs drop any row whose unit, lot or item is missing
            // from inv_unit, inv_lot or inv_item. UNION ALL keeps identical rows from the two
            // sources.
            string sql =
                "SELECT m.*, " +
                "i.trade_name, n.unit_desc_local AS unit_desc, " +
                "l.mfg_lot_no, l.lot_expire_date " +
                "FROM " +
                "(" +
                    "(" +
                        "SELECT " +
                        "rc_id, ref_no, vendor_id, order_type, '' AS rc_no, " +
                        "received_date, item_code, lot_no, loc_id, unit_id, qty, unit_price, amount, " +
                        "0 AS discount_rate, 0 AS discount_amount, 'N' AS discount_mode, " +
                        "0 AS bill_discount_amount, amount AS net_amount_exc_vat, " +
                        "vat_rate, vat_amount, net_amount AS net_amount_inc_vat, " +
                        "is_presale_lot_replaced, user_id " +
                        "FROM pur_item_receipt" +
                    ")" +
                    " UNION ALL " +
                    "(" +
                        "SELECT " +
                        "0 AS rc_id, c.ref_no, b.vendor_id, b.order_type, a.receipt_no AS rc_no, " +
                        "a.actual_received_date AS received_date, a.item_code, a.receive_lot_no AS lot_no, a.receive_loc_id AS loc_id, a.actual_unit_id AS unit_id, " +
                        "a.actual_qty AS qty, a.actual_unit_price AS unit_price, a.actual_amount AS amount, " +
                        "a.actual_discount_rate AS discount_rate, a.actual_discount_amount AS discount_amount, a.actual_discount_mode AS discount_mode, " +
                        "a.actual_bill_discount_amount AS bill_discount_amount, a.actual_net_amount_exc_vat AS net_amount_exc_vat, " +
                        "a.actual_vat_rate AS vat_rate, a.actual_vat_amount AS vat_amount, a.actual_net_amount_inc_vat AS net_amount_inc_vat, " +
                        "a.is_presale_lot_replaced, a.receive_user_id AS user_id " +
                        "FROM pur_order_detail AS a " +
                        "INNER JOIN pur_order AS b ON a.po_no = b.po_no " +
                        "LEFT JOIN pur_receipt AS c ON a.receipt_no=c.receipt_no " +
                        "WHERE a.row_status='R'" +
                    ")" +
                ") AS m " +
                "INNER JOIN inv_unit AS n ON m.unit_id = n.unit_id " +
                "INNER JOIN inv_lot AS l ON m.lot_no = l.lot_no " +
                "INNER JOIN inv_item AS i ON m.item_code = i.item_code" +
                sql_parm_where_filter + sql_parm_orderBy;
            #endregion

            #region Get data
            // get data
            dt_data = dtoItemReceipt.GetDataTable(sql);

            // dto
            DTO_LotUnitData dto_lotUnit = new DTO_LotUnitData();
            // This lot helper and the vendor helper below are used only when getOnhand or
            // getVendorName asks for their column.
            dto_lotUnit.Connection = Connection;

            // The column is added after the query, so it is a string column and takes whatever
            // text the lookup returns.
            if (getOnhand)
            {
                dt_data.Columns.Add("onhand_text");
            }

            DTO_Vendor dto_vendor = new DTO_Vendor();
            dto_vendor.Connection = Connection;

            if (getVendorName)
            {
                dt_data.Columns.Add("vendor_name");
            }

            // When either flag is set, the loop makes one lookup per row for each requested
            // column, so N rows cost up to 2N extra calls.
            if (getOnhand || getVendorName)
            {
                // Rows are indexed in place. Values are written into the same table that is
                // returned, and the row count does not change.
                for (int t_counter = 0; t_counter < dt_data.Rows.Count; t_counter++)
                {
                    if (getOnhand)
                        dt_data.Rows[t_counter]["onhand_text"] = dto_lotUnit.GetLotOnhandText(dt_data.Rows[t_counter]["lot_no"].ToString());
                    if (getVendorName)
                        dt_data.Rows[t_counter]["vendor_name"] = dto_vendor.GetProperName(dt_data.Rows[t_counter]["vendor_id"].ToString());
                }
            }
            #endregion

            // Returns the table even when it has no rows. Any requested extra columns are still
            // present then.
            return dt_data;
        }

        /// <summary>
        /// ให้ข้อมูลสรุปรายว่าในช่วงเวลาที่กำหนด รับสินค้าอะไรมาบ้าง จำนวนเท่าไร ราคาเท่าไร
        /// </summary>
        public DataTable GetPurchaseDataTable_SumByItem(
            string fromItem, string toItem,
            DateTime fromDate, DateTime toDate,
            string[] orderColumns, bool[] orderDescending,
            string itemFilterBy)
        {
            #region Declare variables
            // table
            DataTable dt_data = null;

            // objects
            DTO_Pur_ItemReceipt dtoItemReceipt = new DTO_Pur_ItemReceipt();
            // Uses the same connection and optional transaction pattern as GetPurchaseDataTable.
            dtoItemReceipt.Connection = Connection;
            if (useTransaction)
                dtoItemReceipt.SetTransaction(Transaction);
            #endregion

            #region Build sql parameters

            // This summary has no vendor filter, so the fragment is still empty when the item step
            // checks it.
            string sql_parm_where_filter = string.Empty;

            // WHERE - Items
            string s_itemFilter = itemFilterBy.ToUpper();
            // Same item-range rule: both bounds and a mode are needed, and any mode other than
            // ITEMCODE compares trade names.
            if (fromItem != string.Empty && toItem != string.Empty && s_itemFilter != string.Empty)
            {
                // Always false here, because nothing has been added before this point. The check
                // keeps this block the same as its copies in the other report methods.
                if (sql_parm_where_filter != string.Empty)
                    sql_parm_where_filter += " AND ";

                // Case-insensitive match on the upper-cased mode.
                if (s_itemFilter == "ITEMCODE")
                {
                    sql_parm_where_filter +=
                        "(m.item_code BETWEEN E'" + EscapeSqlEText(fromItem) + "' AND E'" + EscapeSqlEText(toItem) + "')";
                }
                else
                {
                    sql_parm_where_filter +=
                        "(i.trade_name BETWEEN E'" + EscapeSqlEText(fromItem) + "' AND E'" + EscapeSqlEText(toItem) + "')";
                }
            }

            // WHERE - Date
            if (toDate >= fromDate)
            {
                // Whole-day bounds formatted with APP_Config.ChristianCultureInfo. A reversed
                // range skips the date filter entirely.
                string pg_fromDate = fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo);
                string pg_toDate = toDate.ToString("yyyy-MM-dd 23:59:59", APP_Config.ChristianCultureInfo);
                if (sql_parm_where_filter != string.Empty)
                    sql_parm_where_filter += " AND ";
                sql_parm_where_filter +=
                    "(m.received_date BETWEEN '" + pg_fromDate + "' AND '" + pg_toDate + "')";
            }

            // WHERE is added only if the item or date step produced a condition.
            if (sql_parm_where_filter != string.Empty)
                sql_parm_where_filter = " WHERE " + sql_parm_where_filter;

            // ORDER BY
            string sql_parm_orderBy = string.Empty;
            // Same pairing rule as before: the arrays must be non-empty and equal in length,
            // otherwise no ORDER BY is added.
            if (orderColumns.Length > 0 && orderDescending.Length > 0)
            {
                if (orderDescending.Length == orderColumns.Length)
                {
                    for (int t_counter = 0; t_counter < orderColumns.Length; t_counter++)
                    {
                        if (sql_parm_orderBy != string.Empty)
                            sql_parm_orderBy += ", ";
                        // After GROUP BY, SQL allows only grouped columns, aggregates or their
                        // output aliases in ORDER BY. Examples are m.item_code, i.trade_name or
                        // sum_qty.
                        sql_parm_orderBy += orderColumns[t_counter];
                        if (orderDescending[t_counter])
                            sql_parm_orderBy += " DESC";
                    }
                }
            }

            // ORDER BY is added only when at least one column was supplied.
            if (sql_parm_orderBy != string.Empty)
                sql_parm_orderBy = " ORDER BY " + sql_parm_orderBy;

            // GROUP
            string sql_parm_groupBy = " GROUP BY m.item_code, i.trade_name, m.unit_id, n.unit_desc_local";
            #endregion

            #region Build sql
            // Groups by item and unit, so the same item received in two units gives two rows. For
            // example, 10 and 5 received as BOX give sum_qty 15 on one row, and 3 received as PCS
            // gives a separate row. sum_net_amount adds net_amount from direct receipts to
            // actual_net_amount_inc_vat from order lines. Because inv_lot is not joined, rows are
            // kept even when their lot has no inv_lot record. The WHERE clause filters rows before
            // grouping, so the sums cover only matching receipts.
            string sql =
                "SELECT m.item_code, i.trade_name, m.unit_id, n.unit_desc_local AS unit_desc, " +
                "SUM(m.qty) AS sum_qty, SUM(m.amount) AS sum_amount, SUM(m.vat_amount) AS sum_vat_amount, " +
                "SUM(m.net_amount) AS sum_net_amount " +
                "FROM " +
                "(" +
                    "(" +
                        "SELECT " +
                        "rc_id, vendor_id, order_type, received_date, item_code, " +
                        "lot_no, loc_id, unit_id, qty, unit_price, amount, " +
                        "vat_rate, vat_amount, net_amount, is_presale_lot_replaced " +
                        "FROM pur_item_receipt" +
                    ")" +
                    " UNION ALL " +
                    "(" +
                        "SELECT " +
                        "0 AS rc_id, b.vendor_id, b.order_type, " +
                        "a.actual_received_date AS received_date, a.item_code, a.receive_lot_no AS lot_no, a.receive_loc_id AS loc_id, a.actual_unit_id AS unit_id, " +
                        "a.actual_qty AS qty, a.actual_unit_price AS unit_price, a.actual_amount AS amount, " +
                        "a.actual_vat_rate AS vat_rate, a.actual_vat_amount AS vat_amount, a.actual_net_amount_inc_vat AS net_amount, " +
                        "a.is_presale_lot_replaced " +
                        "FROM pur_order_detail AS a " +
                        "INNER JOIN pur_order AS b ON a.po_no = b.po_no " +
                        "WHERE a.row_status='R'" +
                    ")" +
                ") AS m " +
                "INNER JOIN inv_unit AS n ON m.unit_id = n.unit_id " +
                "INNER JOIN inv_item AS i ON m.item_code = i.item_code" +
                sql_parm_where_filter + sql_parm_groupBy + sql_parm_orderBy;
            #endregion

            // get data
            dt_data = dtoItemReceipt.GetDataTable(sql);

            // No extra columns are added. The table holds only the grouped columns and the sums.
            return dt_data;
        }

        /// <summary>
        /// ให้ข้อมูลสรุปรายชื่อผู้ขาย ซื้อสินค้าภายในช่วงเวลาที่กำหนดเท่าไร
        /// </summary>
        public DataTable GetPurchaseDataTable_SumByVendor(
            string[] selectedVendorsId,
            DateTime fromDate, DateTime toDate)
        {
            #region Declare variables
            // table
            DataTable dt_data = null;

            // objects
            DTO_Pur_ItemReceipt dtoItemReceipt = new DTO_Pur_ItemReceipt();
            // Same connection and optional transaction setup as the other reports.
            dtoItemReceipt.Connection = Connection;
            if (useTransaction)
                dtoItemReceipt.SetTransaction(Transaction);
            #endregion

            #region Build sql parameters

            // Only the vendor and date conditions exist in this summary. The clause is built the
            // same way as in the detailed report.
            string sql_parm_where_filter = string.Empty;

            // WHERE - SupplierCode
            if (selectedVendorsId.Length > 0)
            {
                // Quoted, comma-joined vendor ids, for example {"V1","V2"} gives 'V1','V2'.
                string t_vendors = string.Empty;
                foreach (string s_vendor_id in selectedVendorsId)
                {
                    if (t_vendors != string.Empty && s_vendor_id != string.Empty)
                        t_vendors += ",";
                    t_vendors += "'" + EscapeSqlText(s_vendor_id) + "'";
                }
                // An empty vendor array leaves the result unfiltered by vendor.
                sql_parm_where_filter = "m.vendor_id IN (" + t_vendors + ")";
            }

            // WHERE - Date
            if (toDate >= fromDate)
            {
                // Whole-day bounds. The date filter is skipped when toDate is before fromDate.
                string pg_fromDate = fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo);
                string pg_toDate = toDate.ToString("yyyy-MM-dd 23:59:59", APP_Config.ChristianCultureInfo);
                if (sql_parm_where_filter != string.Empty)
                    sql_parm_where_filter += " AND ";
                sql_parm_where_filter +=
                    "(m.received_date BETWEEN '" + pg_fromDate + "' AND '" + pg_toDate + "')";
            }

            // WHERE is added only if a vendor or date condition exists.
            if (sql_parm_where_filter != string.Empty)
                sql_parm_where_filter = " WHERE " + sql_parm_where_filter;

            // ORDER BY
            string sql_parm_orderBy = " ORDER BY m.vendor_id";

            // GROUP
            string sql_parm_groupBy = " GROUP BY m.vendor_id";
            #endregion

            #region Build sql
            // Sums amounts per vendor over both receipt sources. Nothing is joined to unit, lot or
            // item tables, so every receipt row counts even without matching master data. Grouping
            // and ordering are fixed on m.vendor_id, and callers cannot change the sort.
            string sql =
                "SELECT m.vendor_id, " +
                "SUM(m.amount) AS sum_amount, SUM(m.vat_amount) AS sum_vat_amount, SUM(m.net_amount) AS sum_net_amount " +
                "FROM " +
                "(" +
                    "(" +
                        "SELECT " +
                        "rc_id, vendor_id, order_type, received_date, item_code, " +
                        "lot_no, loc_id, unit_id, qty, unit_price, amount, " +
                        "vat_rate, vat_amount, net_amount, is_presale_lot_replaced " +
                        "FROM pur_item_receipt" +
                    ")" +
                    " UNION ALL " +
                    "(" +
                        "SELECT " +
                        "0 AS rc_id, b.vendor_id, b.order_type, " +
                        "a.actual_received_date AS received_date, a.item_code, a.receive_lot_no AS lot_no, a.receive_loc_id AS loc_id, a.actual_unit_id AS unit_id, " +
                        "a.actual_qty AS qty, a.actual_unit_price AS unit_price, a.actual_amount AS amount, " +
                        "a.actual_vat_rate AS vat_rate, a.actual_vat_amount AS vat_amount, a.actual_net_amount_inc_vat AS net_amount, " +
                        "a.is_presale_lot_replaced " +
                        "FROM pur_order_detail AS a " +
                        "INNER JOIN pur_order AS b ON a.po_no = b.po_no " +
                        "WHERE a.row_status='R'" +
                    ")" +
                ") AS m" +
                sql_parm_where_filter + sql_parm_groupBy + sql_parm_orderBy;
            #endregion

            // get data
            dt_data = dtoItemReceipt.GetDataTable(sql);

            // Vendor names come from a separate lookup for each row, not from a join. This helper
            // gets only the connection.
            DTO_Vendor dto_vendor = new DTO_Vendor();
            dto_vendor.Connection = Connection;

            // vendor_name is always added here, unlike the optional column in
            // GetPurchaseDataTable.
            dt_data.Columns.Add("vendor_name");
            // One GetProperName call per vendor row. Each row is already a unique vendor because
            // of the GROUP BY.
            for (int t_counter = 0; t_counter < dt_data.Rows.Count; t_counter++)
            {
                dt_data.Rows[t_counter]["vendor_name"] = dto_vendor.GetProperName(dt_data.Rows[t_counter]["vendor_id"].ToString());
            }

            // Returns the per-vendor sums with vendor_name filled in.
            return dt_data;
        }

        /// <summary>
        /// แสดงรายละเอียดการซื้อชื่อผู้ขายต่อช่วงเวลา ระบุว่ารับต่อผู้ขาย ตามสินค้าแต่ละรายการเป็นจำนวนเท่าไร
        /// </summary>
        public DataTable GetPurchaseDataTable_SumByVendorItem(
            string[] selectedVendorsId,
            string fromItem, string toItem,
            DateTime fromDate, DateTime toDate,
            string[] orderColumns, bool[] orderDescending,
            string itemFilterBy)
        {
            #region Declare variables
            // table
            DataTable dt_data = null;

            // objects
            DTO_Pur_ItemReceipt dtoItemReceipt = new DTO_Pur_ItemReceipt();
            // Same connection and optional transaction setup as the other reports.
            dtoItemReceipt.Connection = Connection;
            if (useTransaction)
                dtoItemReceipt.SetTransaction(Transaction);
            #endregion

            #region Build sql parameters

            // Combines the vendor, item-range and date conditions with AND, in that order.
            string sql_parm_where_filter = string.Empty;

            // WHERE - SupplierCode
            if (selectedVendorsId.Length > 0)
            {
                // Quoted, comma-joined vendor ids for the IN list.
                string t_vendors = string.Empty;
                foreach (string s_vendor_id in selectedVendorsId)
                {
                    if (t_vendors != string.Empty && s_vendor_id != string.Empty)
                        t_vendors += ",";
                    t_vendors += "'" + EscapeSqlText(s_vendor_id) + "'";
                }
                // An empty array means all vendors.
                sql_parm_where_filter = "m.vendor_id IN (" + t_vendors + ")";
            }

            // WHERE - Items
            string s_itemFilter = itemFilterBy.ToUpper();
            // The item range needs both bounds and a mode. Otherwise every item is included.
            if (fromItem != string.Empty && toItem != string.Empty && s_itemFilter != string.Empty)
            {
                // True when a vendor condition was built, so the item condition joins it with AND.
                if (sql_parm_where_filter != string.Empty)
                    sql_parm_where_filter += " AND ";

                // An upper-cased ITEMCODE compares item codes. Any other mode compares trade names
                // from inv_item.
                if (s_itemFilter == "ITEMCODE")
                {
                    sql_parm_where_filter +=
                        "(m.item_code BETWEEN E'" + EscapeSqlEText(fromItem) + "' AND E'" + EscapeSqlEText(toItem) + "')";
                }
                else
                {
                    sql_parm_where_filter +=
                        "(i.trade_name BETWEEN E'" + EscapeSqlEText(fromItem) + "' AND E'" + EscapeSqlEText(toItem) + "')";
                }
            }

            // WHERE - Date
            if (toDate >= fromDate)
            {
                // Whole-day bounds formatted with APP_Config.ChristianCultureInfo.
                string pg_fromDate = fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo);
                string pg_toDate = toDate.ToString("yyyy-MM-dd 23:59:59", APP_Config.ChristianCultureInfo);
                // The date condition is joined with AND to whatever vendor or item conditions came
                // before.
                if (sql_parm_where_filter != string.Empty)
                    sql_parm_where_filter += " AND ";
                sql_parm_where_filter +=
                    "(m.received_date BETWEEN '" + pg_fromDate + "' AND '" + pg_toDate + "')";
            }

            // WHERE is added only when some condition exists.
            if (sql_parm_where_filter != string.Empty)
                sql_parm_where_filter = " WHERE " + sql_parm_where_filter;

            // ORDER BY
            string sql_parm_orderBy = string.Empty;
            // Caller ordering is used only for non-empty arrays of equal length.
            if (orderColumns.Length > 0 && orderDescending.Length > 0)
            {
                if (orderDescending.Length == orderColumns.Length)
                {
                    for (int t_counter = 0; t_counter < orderColumns.Length; t_counter++)
                    {
                        if (sql_parm_orderBy != string.Empty)
                            sql_parm_orderBy += ", ";
                        // Must name a grouped column or an aggregate alias, because the query is
                        // grouped.
                        sql_parm_orderBy += orderColumns[t_counter];
                        if (orderDescending[t_counter])
                            sql_parm_orderBy += " DESC";
                    }
                }
            }

            // ORDER BY is added only if columns were given.
            if (sql_parm_orderBy != string.Empty)
                sql_parm_orderBy = " ORDER BY " + sql_parm_orderBy;

            // GROUP
            string sql_parm_groupBy = 
                " GROUP BY m.vendor_id, m.item_code, i.trade_name, m.unit_id, n.unit_desc_local";
            #endregion

            #region Build sql
            // Produces one row per vendor, item and unit, with summed quantity and amounts. For
            // example, two receipts of 4 BOX of the same item from one vendor give sum_qty 8. The
            // inner joins to inv_unit and inv_item drop rows without those records. inv_lot is not
            // joined.
            string sql =
                "SELECT m.vendor_id, m.item_code, i.trade_name, m.unit_id, n.unit_desc_local AS unit_desc, " +
                "SUM(m.qty) AS sum_qty, SUM(m.amount) AS sum_amount, SUM(m.vat_amount) AS sum_vat_amount, " +
                "SUM(m.net_amount) AS sum_net_amount " +
                "FROM " +
                "(" +
                    "(" +
                        "SELECT " +
                        "rc_id, vendor_id, order_type, received_date, item_code, " +
                        "lot_no, loc_id, unit_id, qty, unit_price, amount, " +
                        "vat_rate, vat_amount, net_amount, is_presale_lot_replaced " +
                        "FROM pur_item_receipt" +
                    ")" +
                    " UNION ALL " +
                    "(" +
                        "SELECT " +
                        "0 AS rc_id, b.vendor_id, b.order_type, " +
                        "a.actual_received_date AS received_date, a.item_code, a.receive_lot_no AS lot_no, a.receive_loc_id AS loc_id, a.actual_unit_id AS unit_id, " +
                        "a.actual_qty AS qty, a.actual_unit_price AS unit_price, a.actual_amount AS amount, " +
                        "a.actual_vat_rate AS vat_rate, a.actual_vat_amount AS vat_amount, a.actual_net_amount_inc_vat AS net_amount, " +
                        "a.is_presale_lot_replaced " +
                        "FROM pur_order_detail AS a " +
                        "INNER JOIN pur_order AS b ON a.po_no = b.po_no " +
                        "WHERE a.row_status='R'" +
                    ")" +
                ") AS m " +
                "INNER JOIN inv_unit AS n ON m.unit_id = n.unit_id " +
                "INNER JOIN inv_item AS i ON m.item_code = i.item_code" +
                sql_parm_where_filter + sql_parm_groupBy + sql_parm_orderBy;
            #endregion

            // get data
            dt_data = dtoItemReceipt.GetDataTable(sql);

            // Name lookup for each grouped row, as in GetPurchaseDataTable_SumByVendor.
            DTO_Vendor dto_vendor = new DTO_Vendor();
            dto_vendor.Connection = Connection;

            // vendor_name is always added.
            dt_data.Columns.Add("vendor_name");
            for (int t_counter = 0; t_counter < dt_data.Rows.Count; t_counter++)
            {
                // A vendor that appears with several items is looked up once for each of its rows.
                dt_data.Rows[t_counter]["vendor_name"] = dto_vendor.GetProperName(dt_data.Rows[t_counter]["vendor_id"].ToString());
            }

            // Returns the grouped rows with names filled in.
            return dt_data;
        }


        /// <summary>
        /// ดูราคารับล่าสุดของ item
        /// </summary>
        public ProductPurchaseInfo GetLastPurchaseInfo(string itemCode)
        {
            // If no receipt is found, the object is returned with its default values unchanged.
            ProductPurchaseInfo purchSummary = new ProductPurchaseInfo();

            // Each branch is wrapped in parentheses so its own ORDER BY and LIMIT 1 pick that
            // source's newest receipt with quantity above zero. The outer query then keeps the
            // newer of the two candidates. Order-line candidates carry rc_id 0 and direct receipts
            // carry po_detail_id 0, so the non-zero id shows which source won. For example, if an
            // order line was received after the last direct receipt, PoDetailId is set and RcId is
            // 0.
            string sql =
                "SELECT * "+
                "FROM " +
                "("+
                    "("+
                    "SELECT a.po_detail_id, 0 AS rc_id, a.item_code, a.receive_lot_no AS lot_no, b.vendor_id, a.actual_qty AS qty, " +
                    "a.actual_unit_id AS unit_id, c.unit_desc_local AS unit_desc, a.actual_unit_price AS unit_price, a.actual_amount AS amount, a.actual_received_date AS date " +
                    "FROM pur_order_detail AS a " +
                    "INNER JOIN pur_order AS b ON a.po_no=b.po_no " +
                    "INNER JOIN inv_unit AS c ON a.actual_unit_id=c.unit_id " +
                    "WHERE a.item_code='" + EscapeSqlText(itemCode) + "' AND a.actual_qty>0 AND a.row_status='R' ORDER BY a.actual_received_date DESC LIMIT 1" +
                    ")"+
                    " UNION " +
                    "("+
                    "SELECT 0 AS po_detail_id, a.rc_id, a.item_code, a.lot_no, a.vendor_id, a.qty, a.unit_id, c.unit_desc_local AS unit_desc, " +
                    "a.unit_price, a.amount, a.received_date AS date " +
                    "FROM pur_item_receipt AS a " +
                    "INNER JOIN inv_unit AS c ON a.unit_id=c.unit_id "+
                    "WHERE a.item_code='" + EscapeSqlText(itemCode) + "' AND a.qty>0 ORDER BY a.received_date DESC LIMIT 1"+
                    ")"+
                ") AS m " +
                "ORDER BY date DESC LIMIT 1";

            // A plain DTO_BASE is enough to run this raw SQL. It shares the connection and, when
            // useTransaction is set, the transaction.
            DTO_BASE dtoBase = new DTO_BASE();
            dtoBase.Connection = Connection;
            // The transaction is attached so receipts written earlier in the same transaction are
            // visible to this read.
            if (useTransaction)
                dtoBase.SetTransaction(Transaction);

            // The vendor lookup is also bound to the transaction, so a vendor created in the same
            // unit of work can be resolved.
            DTO_Vendor dtoVendor = new DTO_Vendor();
            dtoVendor.Connection = Connection;
            if (useTransaction)
                dtoVendor.SetTransaction(Transaction);

            // The query returns at most one row because of the outer LIMIT 1.
            DataTable dtResult = dtoBase.GetDataTable(sql);
            if (dtResult.Rows.Count > 0)
            {
                // Numeric and date fields go through the UTIL_Data converters. Text fields use
                // ToString on the row values.
                purchSummary.PoDetailId = UTIL_Data.ToInt32(dtResult.Rows[0]["po_detail_id"]);
                purchSummary.RcId = UTIL_Data.ToInt32(dtResult.Rows[0]["rc_id"]);
                purchSummary.ItemCode = dtResult.Rows[0]["item_code"].ToString();
                purchSummary.LotNo = dtResult.Rows[0]["lot_no"].ToString();
                purchSummary.VendorId = dtResult.Rows[0]["vendor_id"].ToString();
                // The name is looked up separately, because the query carries only vendor_id.
                purchSummary.VendorName = dtoVendor.GetProperName(purchSummary.VendorId);
                purchSummary.Qty = UTIL_Data.ToDecimal(dtResult.Rows[0]["qty"]);
                purchSummary.UnitId = dtResult.Rows[0]["unit_id"].ToString();
                purchSummary.UnitDesc = dtResult.Rows[0]["unit_desc"].ToString();
                purchSummary.UnitPrice = UTIL_Data.ToDecimal(dtResult.Rows[0]["unit_price"]);
                purchSummary.Amount = UTIL_Data.ToDecimal(dtResult.Rows[0]["amount"]);
                // The union's output column is named date, so it is read here by that alias.
                purchSummary.Date = UTIL_Data.ToDateTime(dtResult.Rows[0]["date"]);
            }

            // Either the filled summary or an empty default object.
            return purchSummary;
        }

        /// <summary>
        /// 用本批次item(lot replacement item)来取代之前卖出去的presale item，
        /// 将 invoice_detail的 presale_replace_qty 用本批次item(lot replacement item)记录和取代
        /// 如果本次item数量没有将买出去的presale item取代完，就保留原先的pending qty,当作之后通知找回继续来取代
        /// 如果本次item数量(lot replacement item)可以刚好将买出去的presale item(必须一致所以要跟PO里的item code和数量一致才算，否则要手动处理)
        /// 取代完的话，就把本受取Item(含数量)的invoice_detail的pending qty清除
        /// 以上都转账处理完之后，把PO里的is_presale_lot_replaced项目设为true
        /// </summary>
        /// <returns>有转账、扣料或调整错误就false</returns>
        public bool AutoPresaleLotReplacement
            (int poDetailId, string itemCode, string receivedOwnerId, string receivedLotNo, string receivedLocId, DateTime receivedDateTime, string refNo,
            int[] presaleInvoiceDetailIds, decimal[] presaleReplaceQtys)
        {
            // ok starts true and only ever becomes false. After a step fails, ok stays false for
            // the following rows, and only the lot transfer, which does not check ok, is still
            // tried for them.
            bool ok = true;
            // An empty id array does nothing and returns true.
            if (presaleInvoiceDetailIds.Length > 0)
            {
                // Each helper is bound to the shared connection and, when useTransaction is set,
                // to the transaction, so all postings and updates belong to the caller's unit of
                // work.
                DTO_Sal_InvoiceDetail dtoInvoicetail = new DTO_Sal_InvoiceDetail();
                dtoInvoicetail.Connection = Connection;
                if (useTransaction) dtoInvoicetail.SetTransaction(Transaction);
                DTO_Sal_Invoice dtoInvoice = new DTO_Sal_Invoice();
                dtoInvoice.Connection = Connection;
                if (useTransaction) dtoInvoice.SetTransaction(Transaction);

                VO_Item vo = new VO_Item();
                vo.Connection = Connection;
                if (useTransaction) vo.SetTransaction(Transaction);

                // The ids are integers, so they are joined without quotes, for example {12, 15}
                // gives "12, 15".
                string sIds = string.Empty;
                for (int i = 0; i < presaleInvoiceDetailIds.Length; i++)
                {
                    if (sIds != string.Empty) sIds += ", ";
                    sIds += presaleInvoiceDetailIds[i].ToString();
                }

                string[] selectFields = new string[] { "*" };
                string whereClause = "invoice_detail_id IN (" + sIds + ")";
                // Rows come back in database order, not array order. A duplicated id in the array
                // still returns one row, so quantities are matched by id further down.
                DataTable dtData = dtoInvoicetail.GetDataTable(selectFields, whereClause);
                // If none of the ids exist, nothing is posted and the method returns true.
                if (dtData.Rows.Count > 0)
                {
                    // One lot helper is reused for every row. Its requirement, date and reference
                    // are cleared at the end of each pass.
                    VO_Lot voLot = new VO_Lot();
                    voLot.Connection = Connection;
                    if (useTransaction) voLot.SetTransaction(Transaction);

                    // Each invoice detail row goes through a transfer, a sale, an adjustment and
                    // an invoice rewrite, one after another.
                    for (int i = 0; i < dtData.Rows.Count; i++)
                    {
                        int invoDtId = UTIL_Data.ToInt32(dtData.Rows[i]["invoice_detail_id"]);
                        string invoNo = dtData.Rows[i]["invoice_no"].ToString();
                        string lotNo = dtData.Rows[i]["lot_no"].ToString();
                        string ownerId = dtData.Rows[i]["owner_id"].ToString();
                        decimal qty = UTIL_Data.ToDecimal(dtData.Rows[i]["qty"]);
                        decimal pendingQty = UTIL_Data.ToDecimal(dtData.Rows[i]["pending_qty"]);
                        string unitId = dtData.Rows[i]["unit_id"].ToString();
                        string locId = dtData.Rows[i]["loc_id"].ToString();
                        // The customer comes from the invoice, looked up by detail id, and is
                        // passed to the sale posting.
                        string customerId = dtoInvoicetail.GetCustomerId(invoDtId);
                        decimal netAmtExVat = UTIL_Data.ToDecimal(dtData.Rows[i]["net_amount_exc_vat"]);
                        // Net unit price excluding VAT, for example net_amount_exc_vat 300 over
                        // qty 3 gives 100. A qty of 0 gives 0 instead of dividing.
                        decimal netUnitPrcExVat = qty != 0 ? netAmtExVat / qty : 0;
                        decimal replaceRunQty = 0;
                        // Finds the replace quantity at the same array position as this row's id.
                        // The first match wins, and an id with no match leaves 0.
                        for (int j = 0; j < presaleInvoiceDetailIds.Length; j++)
                        {
                            if (presaleInvoiceDetailIds[j] == invoDtId)
                            {
                                replaceRunQty = presaleReplaceQtys[j];
                                break;
                            }
                        }
                        // The sale value is quantity times the derived unit price, for example 2 ×
                        // 100 = 200.
                        decimal replaceAmt = replaceRunQty * netUnitPrcExVat;

                        //++ 转账
                        voLot.LotNo = receivedLotNo;
                        // Asks for replaceRunQty of the received lot at the invoice line's
                        // location and unit. receivedLocId goes to AutoConvertTransfer, which
                        // reports failure through its return value.
                        voLot.AddRequirement(locId, unitId, replaceRunQty);
                        // The receipt time is used for the movement date, so the transfer, sale
                        // and adjustment all share it.
                        voLot.SetTransactionDateTime(receivedDateTime);
                        // The reference is refNo with a PRESALE: prefix.
                        voLot.AutoConvertTransfer_SetReferenceNo("PRESALE:" + refNo);
                        // A failed transfer sets ok to false, and the remaining steps for this row
                        // are skipped.
                        if (!voLot.AutoConvertTransfer(receivedLocId, false))
                            ok = false;
                        //-- 转账

                        //++ 扣
                        if (ok)
                        {
                            // vo is reused for both the sale and the adjustment and across rows,
                            // so its transaction info is cleared before each new item setup.
                            vo.ClearTransactionInfo();
                            // The sale is posted against the received lot and its owner, in the
                            // invoice line's unit.
                            if (!vo.SetTransactionItemInfo(itemCode, receivedOwnerId, receivedLotNo, unitId))
                                ok = false;
                        }
                        if (ok)
                        {
                            vo.SetTransactionDateTime(receivedDateTime);
                            // Reference format is PRESALE:refNo<-invoiceNo. The sale uses <- and
                            // the adjustment uses <=.
                            vo.SetReferenceNumber("PRESALE:" + refNo + "<-" + invoNo);
                            // Removes replaceRunQty of the received lot at the invoice line's
                            // location, valued at replaceAmt, for the invoice's customer.
                            if (!vo.TrSale(locId, replaceRunQty, replaceAmt, customerId)) ok = false;
                        }
                        //-- 扣

                        //++ 调整
                        if (ok)
                        {
                            // The adjustment targets the original presale lot and owner stored on
                            // the invoice line, not the received lot.
                            vo.ClearTransactionInfo();
                            if (!vo.SetTransactionItemInfo(itemCode, ownerId, lotNo, unitId))
                                ok = false;
                        }
                        if (ok)
                        {
                            vo.SetTransactionDateTime(receivedDateTime);
                            vo.SetReferenceNumber("PRESALE:" + refNo + "<=" + invoNo);
                            vo.SetReasonId("A06"); // ConverseTo
                            // Adjusts replaceRunQty on the presale lot at the same location, with
                            // 0 passed as the last argument.
                            if (!vo.TrAdjust(locId, replaceRunQty, 0)) ok = false;
                        }
                        //-- 调整

                        //++ Update invoice detail
                        if (ok)
                        {
                            // The stored prices, amounts and discounts are read again so they can
                            // be split between replaced and still-pending quantity.
                            decimal grossUnitPrc = UTIL_Data.ToDecimal(dtData.Rows[i]["gross_unit_price"]);
                            decimal grossAmt = UTIL_Data.ToDecimal(dtData.Rows[i]["gross_amount"]);
                            decimal netUnitPrcIncVat = UTIL_Data.ToDecimal(dtData.Rows[i]["net_unit_price_inc_vat"]);
                            decimal netAmtIncVat = UTIL_Data.ToDecimal(dtData.Rows[i]["net_amount_inc_vat"]);
                            decimal rowNetUnitPrcExVat = UTIL_Data.ToDecimal(dtData.Rows[i]["net_unit_price_exc_vat"]);
                            decimal discRate = UTIL_Data.ToDecimal(dtData.Rows[i]["row_discount_rate"]);
                            decimal discAmt = UTIL_Data.ToDecimal(dtData.Rows[i]["row_discount"]);
                            string discMode = dtData.Rows[i]["row_discount_mode"].ToString();
                            decimal billDiscAmt = UTIL_Data.ToDecimal(dtData.Rows[i]["bill_discount"]);

                            DTO_LotUnitData dtoLotUnit = new DTO_LotUnitData();
                            dtoLotUnit.Connection = Connection;
                            if (useTransaction) dtoLotUnit.SetTransaction(Transaction);
                            // Cost per unit of the received lot in the invoice unit, for example 2
                            // units at 40 give cost 80.
                            decimal lotUnitCost = dtoLotUnit.GetLotUnitCost(receivedLotNo, unitId);
                            decimal cost = replaceRunQty * lotUnitCost;
                            // presale_replace_qty is cumulative. A row already replaced 1 earlier
                            // and replacing 2 now records 3.
                            decimal ReplaceQtyCumulative = UTIL_Data.ToDecimal(dtData.Rows[i]["presale_replace_qty"]) + replaceRunQty;
                            // Remaining pending quantity after this run, and the share of the line
                            // it represents. For example, qty 5, pending 5 and replace 2 give
                            // newPendingQty 3 and tRatio 0.6.
                            decimal newPendingQty = pendingQty - replaceRunQty;
                            decimal tRatio = newPendingQty / qty;

                            // Each t value is the pending share and each tg value is the replaced
                            // share. For example, gross 500 with ratio 0.6 gives 300 pending and
                            // 200 replaced.
                            decimal tGrossAmt = grossAmt * tRatio;
                            decimal tgGrossAmt = grossAmt - tGrossAmt;

                            decimal tNetAmtIncVat = netAmtIncVat * tRatio;
                            decimal tgNetAmtIncVat = netAmtIncVat - tNetAmtIncVat;

                            decimal tNetAmtExVat = netAmtExVat * tRatio;
                            decimal tgNetAmtExVat = netAmtExVat - tNetAmtExVat;

                            decimal tDiscAmt = discAmt * tRatio;
                            decimal tgDiscAmt = discAmt - tDiscAmt;

                            decimal tBillDiscAmt = billDiscAmt * tRatio;
                            decimal tgBillDiscAmt = billDiscAmt - tBillDiscAmt;

                            // A positive remainder splits the line. A new row keeps the presale
                            // lot with the pending share, and the original row becomes the
                            // replaced part on the received lot.
                            if (newPendingQty > 0)
                            {
                                // Replaced quantity on the original row, counted against the full
                                // line quantity. For example, qty 5 with 3 still pending gives 2.
                                decimal newReplaceQty = qty - newPendingQty;
                                //invoicgDetail ++
                                dtoInvoicetail.SetValue("invoice_no", invoNo);
                                // The new row gets the next sequence number of the same invoice.
                                // Unit prices and discount rate are copied, and only the amounts
                                // are scaled.
                                dtoInvoicetail.SetValue("seq_no", dtoInvoicetail.GetNewSequenceNo(invoNo));
                                dtoInvoicetail.SetValue("item_code", itemCode);
                                dtoInvoicetail.SetValue("lot_no", lotNo);
                                dtoInvoicetail.SetValue("owner_id", receivedOwnerId);
                                dtoInvoicetail.SetValue("loc_id", locId);
                                dtoInvoicetail.SetValue("unit_id", unitId);
                                dtoInvoicetail.SetValue("qty", newPendingQty);
                                dtoInvoicetail.SetValue("gross_unit_price", grossUnitPrc);
                                dtoInvoicetail.SetValue("gross_amount", tGrossAmt);
                                dtoInvoicetail.SetValue("net_unit_price_inc_vat", netUnitPrcIncVat);
                                dtoInvoicetail.SetValue("net_amount_inc_vat", tNetAmtIncVat);
                                dtoInvoicetail.SetValue("net_unit_price_exc_vat", rowNetUnitPrcExVat);
                                dtoInvoicetail.SetValue("net_amount_exc_vat", tNetAmtExVat);
                                dtoInvoicetail.SetValue("row_discount_rate", discRate);
                                dtoInvoicetail.SetValue("row_discount", tDiscAmt);
                                dtoInvoicetail.SetValue("row_discount_mode", dtData.Rows[i]["row_discount_mode"].ToString());
                                dtoInvoicetail.SetValue("bill_discount", tBillDiscAmt);
                                // Pending quantity is written as text formatted with
                                // APP_Config.QtyDecimal.
                                dtoInvoicetail.SetValue("pending_qty", UTIL_Data.ToProperText(newPendingQty, APP_Config.QtyDecimal));
                                // An insert result of zero or less counts as failure.
                                if (dtoInvoicetail.Insert() <= 0) ok = false;
                                // Values are cleared after the insert so the update below starts
                                // from an empty set and does not write the inserted row's fields
                                // into the original row.
                                dtoInvoicetail.ClearValues();

                                if (ok)
                                {
                                    dtoInvoicetail.SetValue("lot_no", receivedLotNo);
                                    dtoInvoicetail.SetValue("presale_lot_no", lotNo);// important record
                                    dtoInvoicetail.SetValue("owner_id", receivedOwnerId);
                                    // The original row keeps only the replaced quantity and the
                                    // replaced shares of the amounts.
                                    dtoInvoicetail.SetValue("qty", newReplaceQty);
                                    dtoInvoicetail.SetValue("lot_unit_cost", lotUnitCost);
                                    dtoInvoicetail.SetValue("cost", cost);
                                    dtoInvoicetail.SetValue("gross_amount", tgGrossAmt);
                                    dtoInvoicetail.SetValue("net_amount_inc_vat", tgNetAmtIncVat);
                                    dtoInvoicetail.SetValue("net_amount_exc_vat", tgNetAmtExVat);
                                    dtoInvoicetail.SetValue("row_discount", tgDiscAmt);
                                    dtoInvoicetail.SetValue("bill_discount", tgBillDiscAmt);
                                    // The cumulative replaced quantity is stored as text through
                                    // UTIL_Data.ToProperText.
                                    dtoInvoicetail.SetValue("presale_replace_qty", UTIL_Data.ToProperText(ReplaceQtyCumulative, APP_Config.CurrencyDecimal));
                                    dtoInvoicetail.SetValue("pending_qty", "0");
                                    // Only a negative result counts as failure, so an update that
                                    // touches zero rows still leaves ok true.
                                    if (dtoInvoicetail.Update("invoice_detail_id=" + invoDtId.ToString()) < 0)
                                    {
                                        ok = false;
                                    }
                                }
                            }
                            else
                            {
                                // Nothing is left pending, so the row is re-pointed in place.
                                // Quantity and amounts stay as they are, while lot, owner, cost
                                // and cumulative replaced quantity are updated and pending is
                                // cleared.
                                dtoInvoicetail.SetValue("lot_no", receivedLotNo);
                                // The original lot is kept in presale_lot_no, so the row can still
                                // be traced to the lot it was sold from after lot_no changes.
                                dtoInvoicetail.SetValue("presale_lot_no", lotNo);// important record
                                dtoInvoicetail.SetValue("owner_id", receivedOwnerId);
                                dtoInvoicetail.SetValue("lot_unit_cost", lotUnitCost);
                                dtoInvoicetail.SetValue("cost", cost);
                                dtoInvoicetail.SetValue("presale_replace_qty", UTIL_Data.ToProperText(ReplaceQtyCumulative, APP_Config.CurrencyDecimal));
                                dtoInvoicetail.SetValue("pending_qty", "0");
                                // As above, only a negative result marks the update as failed.
                                if (dtoInvoicetail.Update("invoice_detail_id=" + invoDtId.ToString()) < 0)
                                {
                                    ok = false;
                                }
                            }

                            // Called for the invoice once its detail row has been written, in
                            // either branch.
                            dtoInvoice.ResetTotalCost(invoNo);
                        }
                        //-- Update invoice detail

                        //++ update purchase order detail для tick is_presale_lot_replaced
                        if (ok)
                        {
                            // The order detail flag is set for poDetailId on every row that
                            // reaches this step, so the same order line may be marked several
                            // times. The call's result is not checked.
                            DTO_Pur_OrderDetail dto = new DTO_Pur_OrderDetail();
                            dto.Connection = Connection;
                            if (useTransaction) dto.SetTransaction(Transaction);
                            dto.SetIsPresaleLotReplaced(poDetailId, true);
                        }
                        //-- update purchase order detail для tick is_presale_lot_replaced

                        voLot.ClearRequirement();
                        // This cleanup runs after every row, even when ok is false, so the next
                        // row's transfer does not inherit this row's requirement, date, reference
                        // or messages.
                        voLot.ResetTransactionDateTime();
                        voLot.AutoConvertTransfer_ClearReferenceNo();
                        voLot.ClearAutoConvertMessage();
                    }
                }
            }
            // True only if every checked step succeeded for every row processed.
            return ok;
        }
    }
}
