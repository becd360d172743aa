/*
 * Reads and writes rows of inv_item_unit_data, where each row holds one item in one unit with its
 * barcode, stock on hand, lot size, reorder point and unit cost. Callers assign properties, and
 * each write-path setter records a flag while ValueSettingSwitchOn is set. InsertById and
 * UpdateByDesc then copy only the flagged values into the base value list before writing. The
 * lookups reset the base query state, build filter text with quotes doubled by SqlText, run a base
 * query and read either the first row or every row. The cost and unit-change methods create
 * DTO_Unit, DTO_ItemUnitConv, DTO_LotUnitData and VO_Unit helpers on this object's connection and
 * transaction.
 */
using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Adds per-column "was assigned" flags on top of DTO_BASE, so that inserts and updates write
    /// only the columns a caller actually set.
    /// </summary>
    public class DTO_ItemUnitData : DTO_BASE
    {
        /// <summary>
        /// Backing fields are also assigned directly by ClearAll, UpdateByDesc and UpdateIdByDesc.
        /// Those direct writes bypass the setters, so they never raise the matching isset flag.
        /// </summary>
        private string itemCode;

        public string ItemCode
        {
            get { return itemCode; }
            set 
            {
                itemCode = value;
                // The flag is raised only while the base switch is on. Assignments made with the
                // switch off, such as loading values for display, are not written by InsertById or
                // UpdateByDesc.
                if (this.ValueSettingSwitchOn) isset_itemCode = true;
            }
        }

        private string unitId;
        public string UnitId
        {
            get { return unitId; }
            set 
            {
                unitId = value;
                if (this.ValueSettingSwitchOn) isset_unitId = true;
            }
        }

        private string barcode;

        public string Barcode
        {
            get { return barcode; }
            set 
            {
                barcode = value;
                if (this.ValueSettingSwitchOn) isset_barcode = true;
            }
        }

        private decimal itemOnhand;
        
        public decimal ItemOnhand
        {
            get { return itemOnhand; }
            set 
            {
                itemOnhand = value;
                if (this.ValueSettingSwitchOn) isset_itemOnhand = true;
            }
        }

        private decimal lotSize;

        public decimal LotSize
        {
            get { return lotSize; }
            set
            {
                lotSize = value;
                if (this.ValueSettingSwitchOn) isset_lotSize = true;
            }
        }

        private decimal reorderPoint;

        public decimal ReorderPoint
        {
            get { return reorderPoint; }
            set 
            {
                reorderPoint = value;
                if (this.ValueSettingSwitchOn) isset_reorderPoint = true;
            }
        }

        private decimal itemUnitCost;

        public decimal ItemUnitCost
        {
            get { return itemUnitCost; }
            set 
            {
                itemUnitCost = value;
                if (this.ValueSettingSwitchOn) isset_itemUnitCost = true;
            }
        }

        /// <summary>
        /// UnitDesc has no isset flag and is never sent to the table by this class. UpdateByDesc
        /// and UpdateIdByDesc use it only as a holder for the description they were given.
        /// </summary>
        private string unitDesc;

        public string UnitDesc
        {
            get { return unitDesc; }
            set { unitDesc = value; }
        }

        /// <summary>
        /// A flag stays true until ClearAll resets it. A later insert or update on the same
        /// instance therefore writes any column that was set earlier.
        /// </summary>
        private bool isset_itemCode = false;
        private bool isset_unitId = false;
        private bool isset_barcode = false;
        private bool isset_itemOnhand = false;
        private bool isset_lotSize = false;
        private bool isset_reorderPoint = false;
        private bool isset_itemUnitCost = false;

        public DTO_ItemUnitData()
        {
            // The base query, insert, update and delete helpers act on this table name.
            // GetItemTotalCost names the table literally, and GetList2 reads this property.
            this.TableName = "inv_item_unit_data";
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so a value can sit inside a '...' SQL literal; for
            // example, O'Neil becomes O''Neil. A null input stays null, and concatenating null
            // into the filter yields an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Item Unit DATA INFO Generic Method (PRIVATE)
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="unitId"></param>
        /// <param name="fieldName">inv_item_unit_data.column value</param>
        /// <returns></returns>
        private decimal get_item_unit_data(string itemCode, string unitId, string fieldName)
        {
            // Returns 0 when no row matches item and unit. If the matching column holds NULL,
            // Convert.ToDecimal receives DBNull and throws instead of returning 0.
            decimal result = 0;

            string[] fields;
            DataTable dt;

            // Query parameters such as a limit persist on the base object between calls, so they
            // are reset before this lookup is built.
            this.ClearQueryParameters();

            fields = new string[1] { fieldName };
            dt = this.GetDataTable(fields,
                "item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "'");

            if (dt.Rows.Count > 0)
            {
                result = Convert.ToDecimal(dt.Rows[0][fieldName]);
            }
            return result;
        }

        /// <summary>
        /// Item Unit data 2 Generic Method (PRIVATE)
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="fieldName">Field data</param>
        /// <returns></returns>
        private decimal get_item_unit_data(string itemCode, string fieldName)
        {
            decimal result = 0;
            string[] fields;
            DataTable dt;

            this.ClearQueryParameters();

            fields = new string[1] { fieldName };
            // Matches on item code alone, so with several unit rows the value comes from whichever
            // row the query returns first. No unit preference is applied.
            dt = this.GetDataTable(fields, "item_code='" + SqlText(itemCode) + "'");
            this.SetLimit(1);
            if (dt.Rows.Count > 0)
            {
                result = Convert.ToDecimal(dt.Rows[0][fieldName]);
            }
            // Clears the parameters again so the limit set above does not carry into the next
            // query on this instance.
            this.ClearQueryParameters();
            return result;
        }

        public bool ItemExists(string itemCode)
        {
            // Passes the column and value to the base existence check. The last two arguments are
            // forwarded exactly as written.
            return IsDataExists("item_code", itemCode, false, string.Empty);
        }

        /// <summary>
        /// Checks the whole table with no item filter. The result is true when no row anywhere has
        /// item_onhand above zero, and false as soon as one such row is found.
        /// </summary>
        public bool IsEmptyStock()
        {
            bool result = true;

            string[] fields;
            string filter;
            DataTable dt;

            this.ClearQueryParameters();

            fields = new string[] { "item_code" };
            filter = "item_onhand>0";
            this.SetLimit(1);
            dt = this.GetDataTable(fields, filter);

            if (dt.Rows.Count > 0)
            {
                result = false;
            }

            this.ClearQueryParameters();
            return result;
        }

        public bool BarcodeExists(string barcode)
        {
            bool result = false;

            string[] fields;
            DataTable dt;

            this.ClearQueryParameters();

            fields = new string[] { "item_code" };
            // Searches every item and unit for the barcode, so this tells whether the code is
            // taken at all, not whether a particular item uses it.
            dt = this.GetDataTable(fields, "barcode='" + SqlText(barcode) + "'");

            if (dt.Rows.Count > 0) result = true;
            return result;
        }

        public bool BarcodeNotEmpty(string itemCode)
        {
            bool result = false;
            
            string[] fields;
            DataTable dt;

            this.ClearQueryParameters();

            fields = new string[] { "barcode" };
            // Rows with a NULL barcode fail the SQL <> comparison, so only a non-empty stored
            // barcode makes this return true.
            dt = this.GetDataTable(fields, "item_code='" + SqlText(itemCode) + "' AND barcode<>''");

            if (dt.Rows.Count > 0) result = true;
            return result;
        }

        public string GetBarcode(string itemCode, string unitId)
        {
            string result = string.Empty;

            string[] fields;
            DataTable dt;

            this.ClearQueryParameters();

            fields = new string[] { "barcode" };
            dt = this.GetDataTable(fields, "item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "'");

            // Returns the first matching row's barcode. A DBNull value prints as an empty string,
            // and so does no match.
            if (dt.Rows.Count > 0) result = dt.Rows[0]["barcode"].ToString();
            return result;
        }

        public string GetUnitIdFromBarcode(string barcode)
        {
            string result = string.Empty;

            string[] fields;
            DataTable dt;

            this.ClearQueryParameters();

            fields = new string[] { "unit_id" };
            // If the same barcode appears on several rows, only the first returned row's unit_id
            // is used.
            dt = this.GetDataTable(fields, "barcode='" + SqlText(barcode) + "'");

            if (dt.Rows.Count > 0) result = dt.Rows[0]["unit_id"].ToString();
            return result;
        }

        /// <summary>
        /// These getters pass a fixed column name to one of the get_item_unit_data overloads. The
        /// two-argument forms read any one unit row of the item, and the three-argument forms read
        /// the exact item and unit row.
        /// </summary>
        public decimal GetItemOnhand(string itemCode, string unitId)
        {
            return get_item_unit_data(itemCode, unitId, "item_onhand");
        }

        public decimal GetItemOnhand(string itemCode)
        {
            return get_item_unit_data(itemCode, "item_onhand");
        }

        public decimal GetLotSize(string itemCode, string unitId)
        {
            return get_item_unit_data(itemCode, unitId, "lot_size");
        }

        public decimal GetReorderPoint(string itemCode, string unitId)
        {
            return get_item_unit_data(itemCode, unitId, "reorder_point");
        }

        public decimal GetReorderPoint(string itemCode)
        {
            return get_item_unit_data(itemCode, "reorder_point");
        }

        public decimal GetItemUnitCost(string itemCode, string unitId)
        {
            return get_item_unit_data(itemCode, unitId, "item_unit_cost");
        }

        public string[] GetUnitIds(string itemCode)
        {
            // Starts as an empty array rather than null, so callers get a zero-length result when
            // the item has no unit rows.
            string[] result = new string[0];

            string[] fields;
            string filter;
            string[] orderBy;
            DataTable dt;
            int idxCount, i;

            this.ClearQueryParameters();

            fields = new string[1] { "unit_id" };
            filter = "item_code='" + SqlText(itemCode) + "'";
            orderBy = new string[] { "unit_id" };
            dt = this.GetDataTable(fields, filter, orderBy);

            if (dt.Rows.Count > 0)
            {
                idxCount = -1;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    idxCount = result.Length;
                    // Grows the array by one slot for each row. For three rows the sizes go 1, 2,
                    // 3, and the unit ids stay in unit_id order.
                    Array.Resize(ref result, idxCount + 1);
                    result[idxCount] = dt.Rows[i]["unit_id"].ToString();
                }
            }

            return result;
        }

        public string[] GetUnitDescriptions(string itemCode)
        {
            string[] result = new string[0];

            string[] tablename, joinRel;
            JoinType[] joinType;
            string[] fields, orderBy;
            string filter;
            DataTable dt;
            int idxCount, i; 

            this.ClearQueryParameters();

            tablename = new string[] { "inv_unit" };
            // The pair joins this table's unit_id to inv_unit's unit_id. In the filter and fields,
            // this table is aliased "a" and inv_unit "b".
            joinRel = new string[] { "unit_id", "unit_id" };
            joinType = new JoinType[1];

            fields = new string[] { "b.unit_desc_local AS unit_desc" };   //always use local
            filter = "a.item_code='" + SqlText(itemCode) + "'";
            orderBy = new string[]{"b.unit_desc_local"};
            // Descriptions come back sorted by the local description text rather than by unit id,
            // so positions need not line up with GetUnitIds.
            dt = this.GetJoinDataTable(tablename, joinRel, joinType, fields, filter, orderBy);

            if (dt.Rows.Count > 0)
            {
                idxCount = -1;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    idxCount = result.Length;
                    Array.Resize(ref result, idxCount + 1);
                    result[idxCount] = dt.Rows[i]["unit_desc"].ToString();
                }
            }

            return result;
        }

        public DataTable GetDataFromTable(
            string fromItem, string toItem, OrderBy orderBy,
            bool isShowSuppressItems, string itemFilterBy)
        {
            // itemFilterBy must not be null, because ToUpper is called on it. Any value other than
            // "ITEMCODE", ignoring case, switches the range filter to trade_name.
            string itemFilterUpped = itemFilterBy.ToUpper();
            string[] tableName, joinRel;
            JoinType[] joinType;
            string[] fields, orderBy1;
            string filter, orderBy2;

            tableName = new string[] { "inv_item", "inv_unit" };
            // Lists join columns in pairs. This table "a" joins inv_item "b" on item_code, then
            // inv_unit "c" on unit_id, with the inv_unit join marked Left.
            joinRel = new string[] { "a.item_code", "b.item_code", "a.unit_id", "c.unit_id" };
            joinType = new JoinType[2];
            joinType[1] = JoinType.Left;

            fields = new string[] { "a.*", "b.trade_name", "b.is_suppress", "c.unit_desc_local AS unit_desc" };

            filter = string.Empty;
            if (fromItem != string.Empty)
            {
                // The trade-name bounds use PostgreSQL E'' escape strings, where a backslash is
                // itself an escape, so backslashes are doubled before quotes are. For example,
                // A\B'C becomes E'A\\B''C'.
                filter += (itemFilterUpped=="ITEMCODE"
                    ? "a.item_code>='" + fromItem.Replace("'", "''")
                    : "b.trade_name>=E'" + fromItem.Replace("\\", "\\\\").Replace("'", "''")) + "'";
            }
            if (toItem != string.Empty)
            {
                if (filter != string.Empty) filter += " AND ";
                filter += (itemFilterUpped == "ITEMCODE"
                    ? "a.item_code<='" + toItem.Replace("'", "''")
                    : "b.trade_name<=E'" + toItem.Replace("\\", "\\\\").Replace("'", "''")) + "'";
            }
            // Appends the suppression test with AND only if a range filter already exists. With
            // both bounds empty and suppressed items hidden, the filter is just NOT b.is_suppress.
            if (!isShowSuppressItems)
            {
                filter += (filter != string.Empty ? " AND " : "");
                filter += "NOT b.is_suppress";
            }

            orderBy2 = string.Empty;
            // Any OrderBy value other than TradeName falls back to item_code order.
            if (orderBy == BradeLix.OrderBy.TradeName) orderBy2 = "b.trade_name";
            else orderBy2 = "a.item_code";

            orderBy1 = new string[] { orderBy2 };
            return GetJoinDataTable(tableName, joinRel, joinType, fields, filter, orderBy1);
        }

        /// <summary>
        /// Get Total Cost. SELECT SUM(itemUnitCost * itemOnhand)
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public decimal GetItemTotalCost(string ItemCode)
        {
            decimal TotalCost = 0.00M;
            bool SQLOK = true;
            string SQL;

            // An empty table name or item code skips the query and returns 0.00.
            if (this.TableName == "") SQLOK = false;
            if (ItemCode == "") SQLOK = false;

            if (SQLOK)
            {
                SQL = "SELECT SUM(item_unit_cost * item_onhand) AS TotalCost";
                SQL += " FROM inv_item_unit_data";
                SQL += " WHERE item_code='" + SqlText(ItemCode) + "'";
                // Grouping by the single filtered item gives at most one row. For two units with
                // cost 10 by on hand 3 and cost 2 by on hand 5, the sum is 30 + 10 = 40, then
                // rounded to CurrencyDecimal places.
                SQL += " GROUP BY item_code";
                DataTable dt = this.GetDataTable(SQL);
                if (dt.Rows.Count > 0)
                {
                    TotalCost = Math.Round(Convert.ToDecimal(dt.Rows[0]["TotalCost"]), APP_Config.CurrencyDecimal);
                }
            }
            return TotalCost;
        }

        public int Update(string itemCode, string unitId)
        {
            // Writes whatever values were staged through SetValue beforehand to the one row for
            // this item and unit.
            return Update("item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "'");
        }

        public bool IsUsedUnit(string itemCode, string unitId)
        {
            bool result = false;

            string[] fields;
            string filter;
            DataTable dt;

            this.ClearQueryParameters();

            fields = new string[1] { "item_code" };
            filter = "item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "'";
            this.SetLimit(1);

            dt = this.GetDataTable(fields, filter);
            if (dt.Rows.Count > 0) result = true;

            this.ClearQueryParameters();
            return result;
        }

        /// <summary>
        /// Returns the unit ids recorded for the item for which DTO_Unit.UnitExists, called with
        /// true, returns false. The result is an empty array when every unit passes.
        /// </summary>
        public string[] UnavailabledUsedUnit(string itemCode)
        {
            string[] result = new string[0];

            DTO_Unit dtoUnit = new DTO_Unit();
            // The unit helper reuses this object's connection so its lookups reach the same
            // database.
            dtoUnit.Connection = this.Connection;

            string[] fields;
            string filter;
            DataTable dt;
            int i, cnt;

            fields = new string[] { "unit_id" };
            filter = "item_code='" + SqlText(itemCode) + "'";
            dt = this.GetDataTable(fields, filter);
            if (dt.Rows.Count > 0)
            {
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    if (!dtoUnit.UnitExists(dt.Rows[i]["unit_id"].ToString(), true))
                    {
                        cnt = result.Length;
                        Array.Resize(ref result, cnt + 1);
                        result[cnt] = dt.Rows[i]["unit_id"].ToString();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// SET ALL TO EMPTY
        /// </summary>
        public void ClearAll()
        {
            itemCode = string.Empty;
            unitId = string.Empty;
            barcode = string.Empty;
            itemOnhand = 0;
            lotSize = 0;
            reorderPoint = 0;
            itemUnitCost = 0;
            unitDesc = string.Empty;

            isset_itemCode =
            isset_unitId =
            isset_barcode =
            isset_itemOnhand =
            isset_lotSize =
            isset_reorderPoint =
            isset_itemUnitCost =
                false;
        }

        public void DeleteByUnitId(string unitId)
        {
            // Uses the ItemCode property of this instance, so ItemCode must be assigned before
            // calling; only the unit comes from the argument.
            this.Delete("item_code='" + SqlText(this.ItemCode) + "' AND unit_id='" + SqlText(unitId) + "'");
        }

        /// <summary>
        /// Writes item_code, unit_id and the four numeric columns, each only if its flag is set.
        /// Any exception from staging or Insert is caught and reported as false, with no further
        /// detail.
        /// </summary>
        public bool InsertById()
        {
            bool result = true;
            try
            {
                // Empties the staged value list so values left from an earlier insert or update
                // are not written again.
                this.ClearValues();
                if (isset_itemCode) SetValue("item_code", this.ItemCode);
                if (isset_unitId) SetValue("unit_id", this.UnitId);
                if (isset_itemOnhand) SetValue("item_onhand", this.ItemOnhand);
                if (isset_lotSize) SetValue("lot_size", this.LotSize);
                if (isset_reorderPoint) SetValue("reorder_point", this.ReorderPoint);
                if (isset_itemUnitCost) SetValue("item_unit_cost", this.ItemUnitCost);
                Insert();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        public bool UpdateIdByDesc(string FromUnitDesc, string ToUnitDesc)
        {
            // Assigns the private fields directly, so UnitDesc and UnitId change without raising
            // their isset flags.
            this.unitDesc = ToUnitDesc;
            string FromUnitId = "";
            string ToUnitId = "";

            DTO_Unit dtoUnit = new DTO_Unit();
            dtoUnit.Connection = this.Connection;
            // Helpers join this object's transaction when one is active, so their reads and writes
            // belong to the same unit of work.
            if (this.useTransaction) dtoUnit.SetTransaction(Transaction);
            
            FromUnitId = dtoUnit.GetUnitId(FromUnitDesc);
            ToUnitId = dtoUnit.GetUnitId(ToUnitDesc);

            this.unitId = ToUnitId;
            VO_Unit vo_unit = new VO_Unit();
            vo_unit.Connection = this.Connection;
            if (this.useTransaction) vo_unit.SetTransaction(Transaction);
            // Leaves the actual change to VO_Unit.ChangeUsedUnits, passing the item and both
            // resolved unit ids, and returns its result. If a description is not found, the id
            // GetUnitId returns for it is passed on unchanged.
            return vo_unit.ChangeUsedUnits(this.Connection, this.Transaction, this.ItemCode, FromUnitId, ToUnitId);
        }

        public void UpdateByDesc(string UnitDesc)
        {
            this.unitDesc = UnitDesc;
            DTO_Unit dtoUnit = new DTO_Unit();
            dtoUnit.Connection = this.Connection;
            if (this.useTransaction) dtoUnit.SetTransaction(Transaction);
            // The row to update is chosen by the unit id resolved from the description, together
            // with the current ItemCode; unit_id itself is not among the written columns.
            this.unitId = dtoUnit.GetUnitId(UnitDesc);

            this.ClearValues();
            // Only flagged columns are staged. A field changed with the switch off keeps its
            // stored value in the table.
            if (isset_barcode) SetValue("barcode", this.Barcode);
            if (isset_itemOnhand) SetValue("item_onhand", this.ItemOnhand);
            if (isset_lotSize) SetValue("lot_size", this.LotSize);
            if (isset_reorderPoint) SetValue("reorder_point", this.ReorderPoint);
            if (isset_itemUnitCost) SetValue("item_unit_cost", this.ItemUnitCost);
            this.Update("item_code='" + SqlText(this.ItemCode) + "' AND unit_id='" + SqlText(this.UnitId) + "'");
        }

        /// <summary>
        /// Get Row Counts from detail with same Item
        /// </summary>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public int GetItemDataRowCount(string itemCode)
        {
            int result = 0;

            string[] fields;
            string filter;
            DataTable dt;

            // COUNT(unit_id) skips rows whose unit_id is NULL. One row always comes back, holding
            // 0 when the item has no unit rows.
            fields = new string[1] { "COUNT(unit_id) AS row_count" };
            filter = "item_code='" + SqlText(itemCode) + "'";
            dt = this.GetDataTable(fields, filter);
            if (dt.Rows.Count > 0)
            {
                result = UTIL_Data.ToInt32(dt.Rows[0]["row_count"]);
            }

            return result;
        }

        public bool ItemDataExists(string ItemCode)
        {
            string[] fields = {"unit_id"};
            // Only existence matters here, so one row is enough.
            this.SetLimit(1);
            DataTable dt = GetDataTable(fields, "item_code='" + SqlText(ItemCode) + "'");
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool ItemUnitDataExists(string ItemCode, string UnitId)
        {
            string[] fields = { "unit_id" };
            // Checks the exact item and unit pair. ItemDataExists above ignores the unit.
            this.SetLimit(1);
            DataTable dt = GetDataTable(fields,
                "item_code='" + SqlText(ItemCode) + "' AND " +
                "unit_id='" + SqlText(UnitId) + "'");
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public DataTable GetList2(string ItemCode)
        {
            // When the table name or item code is empty, the query is skipped and a new DataTable
            // with no columns and no rows is returned.
            DataTable dt = new DataTable();
            bool SQLOK = true;
            string SQL = "";
            if (this.TableName == "") SQLOK = false;
            if (ItemCode == "") SQLOK = false;

            if (SQLOK)
            {
                SQL = "SELECT d.unit_id, u.unit_desc_local AS unit_desc";
                // The inner join drops unit rows whose unit_id has no match in inv_unit, so this
                // list can be shorter than GetUnitIds for the same item.
                SQL += " FROM " + this.TableName + " AS d INNER JOIN inv_unit AS u ON d.unit_id=u.unit_id";
                SQL += " WHERE d.item_code='" + SqlText(ItemCode) + "'";
                dt = this.GetDataTable(SQL);
            }
            return dt;
		}

        /// <summary>
        /// Rebuild Item On Hand
        /// </summary>
        /// <param name="itemCode"></param>
        public void RebuildItemOnhand(string itemCode)
        {
            GetItemOnhand(itemCode);
        }

        /// <summary>
        /// Rebuild itemUnitCost --> harus didahului RebuildItemOnhand (stock = average)
        /// </summary>
        /// <param name="itemCode"></param>
        public void RebuildItemUnitCost(string itemCode)
        {
            // Works in two passes: a weighted average cost per biggest unit is built from the
            // item's lots, then written to every unit row of the item, scaled by that unit's
            // conversion factor.
            decimal currentUnitcost = 0.00M;
            decimal stock = 0.00M;
            decimal subtotalcost = 0.00M;

            DTO_ItemUnitConv dtoItemUnitConv;
            dtoItemUnitConv = new DTO_ItemUnitConv();
            dtoItemUnitConv.Connection = this.Connection;
            if (useTransaction)
                dtoItemUnitConv.SetTransaction(Transaction);

            DTO_LotUnitData dtolotd;
            dtolotd = new DTO_LotUnitData();
            dtolotd.Connection = this.Connection;
            if (useTransaction)
                dtolotd.SetTransaction(Transaction);

            VO_Unit v_unit = new VO_Unit();
            v_unit.Connection = this.Connection;
            if (useTransaction)
                v_unit.SetTransaction(Transaction);

            // Every lot quantity is converted into this unit, so the average cost below is a cost
            // per one biggest unit.
            string dtoItemUnitConv_BiggestUnitId = dtoItemUnitConv.GetBiggestUnitId(itemCode);


            string[] tablename =
            {
                "inv_lot"
            };

            JoinType[] join_type = new JoinType[1];

            string[] joinrel =
            {
                "lot_no", "lot_no"
            };

            string[] fields =
            {
                "a.lot_no",
                "a.unit_id",
                "a.lot_onhand",
                "a.lot_unit_cost"
            };

            // Lots with zero on hand are left out so they do not affect the average. Negative
            // on-hand lots stay in and lower both sums.
            string filter = "b.item_code='" + SqlText(itemCode) + "' AND a.lot_onhand<>0";

            DataTable _dt_inv_lot_unit_data = dtolotd.GetJoinDataTable(tablename, joinrel, join_type, fields, filter);
            
            decimal lotOnhand;
            decimal lotUnitCost;
            
            if (_dt_inv_lot_unit_data.Rows.Count > 0)
            {
                for (int i = 0; i < _dt_inv_lot_unit_data.Rows.Count; i++)
                {
                    lotOnhand = UTIL_Data.ToDecimal(_dt_inv_lot_unit_data.Rows[i]["lot_onhand"]);
                    lotUnitCost = UTIL_Data.ToDecimal(_dt_inv_lot_unit_data.Rows[i]["lot_unit_cost"]);

                    // Stock adds the quantity converted to the biggest unit, while cost adds
                    // onhand times cost in the lot's own unit. Example: lot A has 2 at 30 with
                    // factor 1, and lot B has 12 at 2 with factor 0.25. Stock becomes 2 + 3 = 5
                    // and cost becomes 60 + 24 = 84.
                    stock += v_unit.GetConversionFactor(itemCode, _dt_inv_lot_unit_data.Rows[i]["unit_id"].ToString(), dtoItemUnitConv_BiggestUnitId) * lotOnhand;
                    subtotalcost += (lotOnhand * lotUnitCost);
                }
            }

            // Continuing the example, 84 / 5 = 16.8 per biggest unit, rounded to CurrencyDecimal
            // places. With zero total stock, the cost stays 0 and every unit row is written as 0.
            if (stock != 0) currentUnitcost = Math.Round((subtotalcost / stock), APP_Config.CurrencyDecimal);

            fields = new string[] { "unit_id" };
            filter = "item_code='" + SqlText(itemCode) + "'";
            DataTable dt = this.GetDataTable(fields, filter);

            decimal conversionFactor = 0.00M;

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Values are cleared on each pass so the cost staged for one unit is never
                    // carried into the next unit's update.
                    this.ClearValues();
                    if (dt.Rows[i]["unit_id"].ToString() == dtoItemUnitConv_BiggestUnitId)
                    {
                        SetValue("item_unit_cost", currentUnitcost);
                    }
                    else
                    {
                        conversionFactor = v_unit.GetConversionFactor(
                            itemCode, dtoItemUnitConv_BiggestUnitId, dt.Rows[i]["unit_id"].ToString());
                        decimal current_cost = 0.00M;
                        // A factor of 12 from the biggest unit to this unit gives 16.8 / 12 = 1.4.
                        // A factor of 0 writes a cost of 0 instead of dividing by zero.
                        if (conversionFactor != 0) current_cost = Math.Round((currentUnitcost / conversionFactor), APP_Config.CurrencyDecimal);
                        SetValue("item_unit_cost", current_cost);
                    }

                    // Each unit row is updated on its own, filtered by item and that row's unit
                    // id.
                    this.Update(
                        "item_code='" + SqlText(itemCode) + "'" +
                        " AND unit_id='" + SqlText(dt.Rows[i]["unit_id"].ToString()) + "'" 
                        );
                }
            }
        }

        public string GetItemOnhandText(string itemCode)
        {
            string result = string.Empty;

            string[] tableNames = new string[] { "inv_unit" };
            string[] joinRel = new string[] { "unit_id", "unit_id" };
            JoinType[] joinType = new JoinType[1];

            string[] fields = new string[] { "a.item_onhand", "b.unit_desc_local AS unit_desc" };   //always use local
            string filter = "a.item_code='" + SqlText(itemCode) + "' AND a.item_onhand<>0";
            string[] orderBy = new string[] { "b.scale" };
            // Units are ordered by the scale column of inv_unit, and rows with zero on hand are
            // skipped, so an item with no stock yields an empty string.
            DataTable dt = this.GetJoinDataTable(tableNames, joinRel, joinType, fields, filter, orderBy, true);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Joins quantities with " + ". For example, 2 Box and then 5 Pcs become "2 Box
                    // + 5 Pcs", each number formatted to QtyDecimal places.
                    result = result + (result != string.Empty ? " + " : "")
                        + UTIL_Data.ToProperText(dt.Rows[i]["item_onhand"], APP_Config.QtyDecimal)
                        + " " + dt.Rows[i]["unit_desc"];
                }
            }

            return result;
        }

        public string GetLotSizeText(string itemCode)
        {
            string result = string.Empty;

            string[] tableNames = new string[] { "inv_unit" };
            string[] joinRel = new string[] { "unit_id", "unit_id" };
            JoinType[] joinType = new JoinType[1];

            string[] fields = new string[] { "a.lot_size", "b.unit_desc_local AS unit_desc" };    //always use local
            // Works like GetItemOnhandText but reads lot_size and skips rows whose lot size is
            // zero.
            string filter = "a.item_code='" + SqlText(itemCode) + "' AND a.lot_size<>0";
            string[] orderBy = new string[] { "b.scale" };
            DataTable dt = this.GetJoinDataTable(tableNames, joinRel, joinType, fields, filter, orderBy, true);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    result = result + (result != string.Empty ? " + " : "")
                        + UTIL_Data.ToProperText(dt.Rows[i]["lot_size"], APP_Config.QtyDecimal)
                        + " " + dt.Rows[i]["unit_desc"];
                }
            }

            return result;
        }

        public string GetReorderPointText(string itemCode)
        {
            string result = string.Empty;
            string[] tableNames = new string[] { "inv_unit" };
            string[] joinRel = new string[] { "unit_id", "unit_id" };
            JoinType[] joinType = new JoinType[1];

            string[] fields = new string[] { "a.reorder_point", "b.unit_desc_local AS unit_desc" }; //always use local
            // Works like the two methods above, reading reorder_point and skipping rows where it
            // is zero.
            string filter = "a.item_code='" + SqlText(itemCode) + "' AND a.reorder_point<>0";
            string[] orderBy = new string[] { "b.scale" };
            DataTable dt = this.GetJoinDataTable(tableNames, joinRel, joinType, fields, filter, orderBy, true);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    result = result + (result != string.Empty ? " + " : "")
                        + UTIL_Data.ToProperText(dt.Rows[i]["reorder_point"], APP_Config.QtyDecimal)
                        + " " + dt.Rows[i]["unit_desc"];
                }
            }

            return result;
        }
    }
}
