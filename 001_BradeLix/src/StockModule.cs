/*
 * Provides data access for an inventory's unit table and its transaction history, with both
 * classes built on DTO_BASE and each constructor pointing it at one table. Queries are assembled
 * as SQL text, with caller values placed inside quoted literals whose single quotes are doubled,
 * and results come back as DataTable objects. DTO_Unit can keep the row loaded by Find, and its
 * two properties read from that row afterwards. DTO_History builds item-range and day-range
 * filters for detail and summary reports, and sets grouping or a limit on the shared object before
 * clearing them again.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Looks up, updates and deletes rows of inv_unit, and after a successful Find exposes the
    /// loaded row through UnitId and UnitDescLocal.
    /// </summary>
    public class DTO_Unit : DTO_BASE
    {
        private string unitId;
        private string unitDescLocal;

        public string UnitId
        {
            get
            {
                // Once Find has succeeded, the getter always reads the first loaded row and
                // overrides any value set through the setter.
                if (IsDataFound)
                    unitId = tb.Rows[0]["unit_id"].ToString();
                return unitId;
            }
            set { unitId = value; }
        }

        public string UnitDescLocal
        {
            get
            {
                if (IsDataFound)
                    unitDescLocal = tb.Rows[0]["unit_desc_local"].ToString();
                return unitDescLocal;
            }
            set { unitDescLocal = value; }
        }

        /// <summary>
        /// If the query in Find throws, this keeps the previous table, but IsDataFound becomes
        /// false, so both properties fall back to their backing fields.
        /// </summary>
        private DataTable tb = new DataTable(); // record set for read
        private bool IsDataFound = false;

        public DTO_Unit()
        {
            TableName = "inv_unit";
        }

        /// <summary>
        /// Passes is_suppress along with the flag, the same column GetScale negates when only
        /// active units are wanted; the overload below passes false.
        /// </summary>
        public bool UnitExists(string unitId, bool activeUnitOnly)
        {
            return IsDataExists("unit_id", unitId, activeUnitOnly, "is_suppress");
        }

        public bool UnitExists(string unitId)
        {
            return UnitExists(unitId, false);
        }

        public bool Find(string UnitId)
        {
            // Storing the requested id first means UnitId still returns it when no row matches,
            // because IsDataFound is then false.
            this.UnitId = UnitId;
            string[] fields = { "*" };

            try
            {
                // Null is treated as an empty id, and quotes are doubled, so A'B becomes
                // unit_id='A''B'.
                tb = GetDataTable(fields, "unit_id='" + (UnitId ?? string.Empty).Replace("'", "''") + "'");
                // This is set to true only when a matching row was loaded.
                IsDataFound = tb.Rows.Count > 0;
            }
            catch
            {
                IsDataFound = false;
            }
            return IsDataFound;
        }

        public bool FindDescLocal(string unitDescLocal)
        {
            bool isDataFound = false;
            // This local table shadows the field, so this lookup leaves the row cached by Find and
            // IsDataFound untouched; any exception gives false.
            DataTable tb;
            string[] fields = { "unit_id" };

            try
            {
                tb = GetDataTable(fields, "unit_desc_local='" + (unitDescLocal ?? string.Empty).Replace("'", "''") + "'");
                if (tb.Rows.Count > 0)
                    isDataFound = true;
            }
            catch (Exception ex) { }

            return isDataFound;
        }

        public string GetUnitId(string unitDescLocal)
        {
            string thisUnitId = string.Empty;
            // An empty description skips the query and returns an empty string; otherwise the
            // first matching row's unit_id is returned, or empty if none match.
            if (unitDescLocal != string.Empty)
            {
                string[] fields = { "unit_id" };
                DataTable tb = GetDataTable(fields, "unit_desc_local='" + unitDescLocal.Replace("'", "''") + "'");
                if (tb.Rows.Count > 0)
                {
                    thisUnitId = tb.Rows[0]["unit_id"].ToString();
                }
            }
            return thisUnitId;
        }

        public string GetUnitDescriptionLocal(string unitId)
        {
            string unitDescLocal = string.Empty;
            // Mirrors GetUnitId in the other direction: an empty id or no matching row yields an
            // empty string.
            if (unitId != string.Empty)
            {
                string[] fields = { "unit_desc_local" };
                DataTable tb = GetDataTable(fields, "unit_id='" + (unitId ?? string.Empty).Replace("'", "''") + "'");
                if (tb.Rows.Count > 0)
                {
                    unitDescLocal = tb.Rows[0]["unit_desc_local"].ToString();
                }
            }
            return unitDescLocal;
        }

        public int GetScale(string unitId, bool onlyActiveUnit)
        {
            int scale = 0;
            DataTable tb;
            string[] fields = { "scale" };

            // For GetScale("KG", true) the filter is unit_id='KG' AND NOT is_suppress; when no row
            // matches, the scale stays 0.
            tb = GetDataTable(fields, "unit_id='" + (unitId ?? string.Empty).Replace("'", "''") + "'" + (onlyActiveUnit ? " AND NOT is_suppress" : ""));
            if (tb.Rows.Count > 0)
            {
                scale = Convert.ToInt32(tb.Rows[0]["scale"]);
            }
            return scale;
        }

        public int GetMaxScale()
        {
            int maxScale = 0;
            string[] orderByFields = { "scale" };
            string[] fields = { "scale" };
            DataTable tb;

            // The limit applies to the next query only until ClearLimit runs below, so later
            // queries on this object are not cut to one row; an empty table gives 0.
            SetLimit(1);
            tb = GetDataTable(fields, "", orderByFields, true);
            if (tb.Rows.Count > 0)
            {
                maxScale = Convert.ToInt32(tb.Rows[0]["scale"]);
            }
            ClearLimit();

            return maxScale;
        }

        public bool SetScale(string unitId, short scale)
        {
            // Writes the scale as a 16-bit value into rows whose unit_id equals the given id and
            // returns the base class's success result.
            return set_field_value_int16("scale", scale, "unit_id", unitId);
        }

        public bool DeleteUnit(string unitId)
        {
            // Returns true when the count returned by Delete is above zero, that is, at least one
            // row matched the id.
            return (Delete("unit_id='" + (unitId ?? string.Empty).Replace("'", "''") + "'") > 0 ? true : false);
        }
    }

    /// <summary>
    /// Reads and deletes rows of inv_history, whose serial key is history_id, and builds the detail
    /// and summary report queries.
    /// </summary>
    public class DTO_History : DTO_BASE
    {
        public DTO_History()
        {
            TableName = "inv_history";
            SerialFieldName = "history_id";
        }

        public bool ItemExists(string itemCode)
        {
            return IsDataExists("item_code", itemCode, false, string.Empty);
        }

        /// <summary>
        /// Returns the earliest non-null t_datetime over the whole table, or the default DateTime
        /// value when the result has no rows.
        /// </summary>
        public DateTime GetFirstTransactionDateTime()
        {
            DateTime firstTransactionDateTime = new DateTime();
            string[] fields = { "MIN(t_datetime) AS first_t_datetime" };
            string where = "t_datetime IS NOT NULL";

            DataTable tb = GetDataTable(fields, where);
            SetLimit(1);
            if (tb.Rows.Count > 0)
            {
                firstTransactionDateTime = UTIL_Data.ToDateTime(tb.Rows[0]["first_t_datetime"]);
            }
            ClearQueryParameters();

            return firstTransactionDateTime;
        }

        /// <summary>
        /// Same pattern as the first-transaction query, using MAX to get the latest non-null
        /// t_datetime.
        /// </summary>
        public DateTime GetLastTransactionDateTime()
        {
            DateTime lastTransactionDateTime = new DateTime();
            string[] fields = { "MAX(t_datetime) AS last_t_datetime" };
            string where = "t_datetime IS NOT NULL";

            DataTable tb = GetDataTable(fields, where);
            SetLimit(1);
            if (tb.Rows.Count > 0)
            {
                lastTransactionDateTime = UTIL_Data.ToDateTime(tb.Rows[0]["last_t_datetime"]);
            }
            ClearQueryParameters();

            return lastTransactionDateTime;
        }

        public string GetMostFrequentlyTransactionTypeAdj()
        {
            string mostTransactionTypeAdj =  string.Empty;

            // Clearing first keeps grouping or limits left over from earlier calls on this object
            // out of this query.
            ClearQueryParameters();

            DataTable tb;
            string[] groupByFields = { "t_loc_id" };
            GroupByFields = groupByFields;
            SetLimit(1);
            string[] dtFromItems = { "inv_location" };
            // Join fields are read as pairs: inv_history is alias a and inv_location is alias b,
            // joined on location id.
            string[] joinHistoryLocationTableFields = { "a.t_loc_id", "b.loc_id" };
            JoinType[] joinTypes = { JoinType.None };
            string[] orderByFields = { "a.t_loc_id" };
            // Counts only ADJ transactions at locations that are not suppressed, grouped per
            // location and limited to one row, whose t_loc_id is returned or an empty string if
            // none.
            string historyTableFilter = "a.t_type='ADJ' AND NOT b.is_suppress";
            string[] fields = { "count(a.t_loc_id)" };

            tb = GetJoinDataTable(dtFromItems, joinHistoryLocationTableFields, joinTypes, orderByFields, historyTableFilter, fields, true);
            if (tb.Rows.Count > 0)
            {
                mostTransactionTypeAdj = tb.Rows[0]["t_loc_id"].ToString();
            }
            ClearQueryParameters();

            return mostTransactionTypeAdj;
        }

        public DataTable GetDataFromTable(string fromItem, string toItem, DateTime fromDate, DateTime toDate, string itemFilterBy)
        {
            DataTable tb = new DataTable();

            // ITEMCODE, in any letter case, filters on a.item_code; any other value filters on
            // b.trade_name, using E'' literals whose backslashes ItemFilterValue doubles.
            string FILTER = itemFilterBy.ToUpper();
            string[] dataTables = { "inv_item", "inv_unit" };
            string[] joinFields = { "a.item_code", "b.item_code", "a.t_unit_id", "c.unit_id" };
            // One join type per added table: inv_item is b with the default join, inv_unit is c
            // with a left join, so history rows with no matching unit are kept and t_unit_desc is
            // null for them.
            JoinType[] joinTypes = { JoinType.None, JoinType.Left };
            string[] fields = { "a.*", "b.trade_name", "c.unit_desc_local AS t_unit_desc" };

            #region Create filter text

            string foundFilter = string.Empty;
            if (fromItem != string.Empty)
            {
                // With ITEMCODE and fromItem A01 this adds a.item_code>='A01'; with trade names,
                // Tom's becomes b.trade_name>=E'Tom''s'.
                foundFilter = foundFilter + (FILTER == "ITEMCODE" ? "a.item_code>='" : "b.trade_name>=E'") + ItemFilterValue(fromItem, FILTER != "ITEMCODE") + "'";
            }
            if (toItem != string.Empty)
            {
                if (foundFilter != string.Empty)
                    foundFilter = foundFilter + " AND ";
                foundFilter = foundFilter + (FILTER == "ITEMCODE" ? "a.item_code<='" : "b.trade_name<=E'") + ItemFilterValue(toItem, FILTER != "ITEMCODE") + "'";
            }
            // The day conditions are always appended, so the filter is never empty; AND is added
            // only after an item bound.
            foundFilter = foundFilter + (foundFilter != string.Empty ? " AND " : "");
            // Both sides are cut to midnight of their day, so every time of day on toDate is still
            // included.
            foundFilter = foundFilter + "date_trunc('day', a.t_datetime)>='" + fromDate.ToString("yyyy-MM-dd 00:00:00", new CultureInfo("en-GB")) + "'";
            foundFilter = foundFilter + " AND date_trunc('day', a.t_datetime)<='" + toDate.ToString("yyyy-MM-dd 00:00:00", new CultureInfo("en-GB")) + "'";

            // history_id breaks ties between rows with the same timestamp, giving a repeatable
            // order.
            string[] orderByFields = { "a.t_datetime", "a.history_id" };
            #endregion
            
            tb = GetJoinDataTable(dataTables, joinFields, joinTypes, fields, foundFilter, orderByFields);
            
            return tb;
        }

        /// <summary>
        /// Applies the same filter as GetDataFromTable but returns one row per item, owner,
        /// location and unit, with summed quantity and amount.
        /// </summary>
        public DataTable GetDataSummary(string fromItem, string toItem, DateTime fromDate, DateTime toDate, OrderBy orderBy, string itemFilterBy)
        {
            DataTable tb = new DataTable();

            string FILTER = itemFilterBy.ToUpper();
            string[] dataTables = { "inv_item", "inv_unit" };
            string[] joinFields = { "a.item_code", "b.item_code", "a.t_unit_id", "c.unit_id" };
            JoinType[] joinTypes = { JoinType.None, JoinType.Left };
            string[] fields = { "a.item_code", "b.trade_name", "a.owner_id", "a.t_loc_id", "a.t_unit_id", "c.unit_desc_local AS t_unit_desc", "SUM(a.t_qty) AS tt_qty", "SUM(a.t_amount) AS tt_amount" };

            #region Create filter text

            string foundFilter = string.Empty;
            if (fromItem != string.Empty)
            {
                foundFilter = foundFilter + (FILTER == "ITEMCODE" ? "a.item_code>='" : "b.trade_name>=E'") + ItemFilterValue(fromItem, FILTER != "ITEMCODE") + "'";
            }
            if (toItem != string.Empty)
            {
                if (foundFilter != string.Empty)
                    foundFilter = foundFilter + " AND ";
                foundFilter = foundFilter + (FILTER == "ITEMCODE" ? "a.item_code<='" : "b.trade_name<=E'") + ItemFilterValue(toItem, FILTER != "ITEMCODE") + "'";
            }
            foundFilter = foundFilter + (foundFilter != string.Empty ? " AND " : "");
            foundFilter = foundFilter + "date_trunc('day', a.t_datetime)>='" + fromDate.ToString("yyyy-MM-dd 00:00:00", new CultureInfo("en-GB")) + "'";
            foundFilter = foundFilter + " AND date_trunc('day', a.t_datetime)<='" + toDate.ToString("yyyy-MM-dd 00:00:00", new CultureInfo("en-GB")) + "'";

            // Orders by trade name only for OrderBy.TradeName; every other value orders by item
            // code.
            string[] orderByFields = { (orderBy == OrderBy.TradeName ? "b.trade_name" : "a.item_code") };
            // Every selected column that is not summed appears here; t_unit_desc refers to the
            // alias of c.unit_desc_local.
            string[] groupByFields = { "a.item_code", "b.trade_name", "a.owner_id", "a.t_loc_id", "a.t_unit_id", "t_unit_desc" };
            // GroupByFields is cleared after the query returns, so later queries on the same
            // object do not inherit it.
            GroupByFields = groupByFields;
            #endregion

            tb = GetJoinDataTable(dataTables, joinFields, joinTypes, fields, foundFilter, orderByFields);
            ClearQueryParameters();

            return tb;
        }

        /// <summary>
        /// Deletes all history up to the end of the given day: the date is formatted with
        /// APP_Config.ChristianCultureInfo and 23:59:59 is appended, and the result of Execute is
        /// returned.
        /// </summary>
        public bool RemoveHistory(DateTime removeToDate)
        {
            string removeToDateStr = removeToDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo);
            string sql = "DELETE FROM inv_history WHERE t_datetime <= '" + removeToDateStr + " 23:59:59';";

            return Execute(sql);
        }

        /// <summary>
        /// Backslashes are doubled only for E'' literals, where they act as escapes, and quotes are
        /// doubled after that, so a\b's becomes a\\b''s.
        /// </summary>
        private static string ItemFilterValue(string value, bool escapeStringLiteral)
        {
            string text = escapeStringLiteral ? value.Replace("\\", "\\\\") : value;
            return text.Replace("'", "''");
        }
    }
}
