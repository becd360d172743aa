/*
 * Reads and maintains inventory item rows in inv_item on top of the inherited DTO_BASE query
 * helpers, and generates new item codes. Most lookups build a WHERE string from quote-escaped
 * input and use the first returned row, falling back to an empty string, false, zero or a default
 * value when nothing matches. New codes come from two steps: a private search finds the highest
 * existing code that matches a prefix plus a fixed run of digits and adds one, and make_item_code
 * pads that number behind the prefix. The prefix follows the trade name's first character or an
 * item type, and the digit length comes from the document register. Helper objects such as
 * DTO_Doc, DTO_ItemUnitData and VO_Unit are given this object's Connection, and its Transaction
 * when useTransaction is set, so their queries share this object's session.
 */
using System;
using System.Data;

using Npgsql;
using NpgsqlTypes;

namespace BradeLix 
{
    public class DTO_Item : DTO_BASE
    {
        public enum dbField { ItemCode, TradeName }

        /// <summary>
        /// Holds the formatted grand total from the last GetReorderDataTableAdvance call, so read
        /// it only after that call; it is empty before the first call and whenever that call found
        /// no flagged items.
        /// </summary>
        public string ReorderDataTableAdvance_TotalEstimatedAmountText
        {
            get { return reorderDataTableAdvance_totalEstimatedAmountText; }
        }

        /// <summary>
        /// Written only by GetReorderDataTableAdvance, which clears it at the start of every call
        /// so a total from an earlier run never stays behind.
        /// </summary>
        private string reorderDataTableAdvance_totalEstimatedAmountText = string.Empty;

        /// <summary>
        /// Sets the base table that the inherited helpers such as GetDataTable, Update and Delete
        /// run against; GetNewItemCode also uses TableName to find this table's row in the document
        /// register.
        /// </summary>
        public DTO_Item()
        {
            TableName = "inv_item"; //ระบบจะใช้ item_code เป็น PK
        }

        /// <summary>
        /// Makes text usable inside a standard single-quoted SQL literal by doubling each quote,
        /// for example O'Neil becomes O''Neil; null becomes an empty string, so a null key matches
        /// only rows whose value is an empty string.
        /// </summary>
        private string escape_sql_string(string value)
        {
            if (value == null) return string.Empty;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Used for PostgreSQL E'' literals, where a backslash starts an escape sequence, so
        /// backslashes are doubled as well as quotes; for example a\b'c becomes a\\b''c. Null
        /// becomes an empty string.
        /// </summary>
        private string escape_sql_escape_string(string value)
        {
            if (value == null) return string.Empty;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Left-pads the number with zeros to numLength digits, then puts the prefix in front; for
        /// example prefix "A", number 42 and length 5 give "00042" and then "A00042". When the
        /// number already has more digits than numLength, numZero is zero or negative, the loop
        /// does not run and the number is kept whole, so 123456 at length 4 stays "123456".
        /// </summary>
        private string make_item_code(string prefix, int number, int numLength)
        {
            string result = number.ToString().Trim();
            int numZero;

            numZero = numLength - result.Length;

            for (int i = 1; i <= numZero; i++)
            {
                result = "0" + result;
            }

            result = prefix + result;
            return result;
        }

        /// <summary>
        /// Returns the next running number for codes made of the given prefix followed by exactly
        /// numLength digits, or 1 when no such code exists yet. The result is only a number;
        /// callers pass it to make_item_code to build the code text.
        /// </summary>
        private int find_next_item_method_prefix(string prefix)
        {
            int result;
            DTO_Doc work_doc = new DTO_Doc();
            work_doc.Connection = Connection;
            if (useTransaction == true) work_doc.SetTransaction(Transaction);

            // The digit count is read from the INV-01 register entry on each call, so the search
            // pattern always follows the current register setting.
            int numLength = work_doc.GetRunningNumberLength("INV-01"); //ใช้ค่า number_length ในทะเบียนเอกสาร INV-01
            string max_str;
            int max_int = 0;

            // With numLength 5 this is meant to give five [0-9] classes in a row, so only codes
            // whose tail has exactly that many digits take part in the search.
            string numString = UTIL_Data.RepeatString("[0-9]", numLength);

            // SIMILAR TO has to match the whole value, so with prefix "A" and length 5 the pattern
            // accepts A00041 but not A0041 or AB00041. Because every matching code has the same
            // length, the text MAX is also the numeric maximum.
            DataTable dt = GetDataTable("SELECT MAX(item_code) AS max_item FROM inv_item WHERE item_code SIMILAR TO '" + escape_sql_string(prefix) + numString + "'");
            if (dt.Rows.Count > 0)
            {
                // MAX over no matching rows still returns one row holding NULL, and
                // DBNull.ToString() gives an empty string, which takes the else branch and starts
                // numbering at 1.
                max_str = dt.Rows[0]["max_item"].ToString();
                if (max_str != string.Empty)
                {
                    // Removes the prefix and parses the digits; for example A00041 gives "00041",
                    // then 41, and the result is 42. Convert.ToInt32 throws if the digits go
                    // beyond the int range.
                    max_int = Convert.ToInt32(max_str.Substring(prefix.Length, max_str.Length - prefix.Length));
                    max_int++;
                }
                else
                {
                    max_int = 1;
                }
            }
            else
            {
                max_int = 1;
            }

            result = max_int;
            return result;
        }

        /// <summary>
        /// Same search as find_next_item_method_prefix but for codes made only of numLength digits,
        /// with no prefix, so lettered codes never affect the numeric sequence.
        /// </summary>
        private int find_next_item_method_number()
        {
            int result;
            DTO_Doc work_doc = new DTO_Doc();
            work_doc.Connection = Connection;
            if (useTransaction == true) work_doc.SetTransaction(Transaction);

            int numLength = work_doc.GetRunningNumberLength("INV-01");
            string max_str;
            int max_int = 0;

            string numString = UTIL_Data.RepeatString("[0-9]", numLength);

            // The pattern has no prefix part, so with length 5 only values like 00041 match; codes
            // such as A00041 or TH-00041 are ignored.
            DataTable dt = GetDataTable("SELECT MAX(item_code) AS max_item FROM inv_item WHERE item_code SIMILAR TO '" + numString + "'");
            if (dt.Rows.Count > 0)
            {
                max_str = dt.Rows[0]["max_item"].ToString();
                if (max_str != string.Empty)
                {
                    // The whole code is the number, so 00041 gives 41 and the next number is 42.
                    max_int = Convert.ToInt32(max_str);
                    max_int++;
                }
                else
                {
                    max_int = 1;
                }
            }
            else
            {
                max_int = 1;
            }

            result = max_int;
            return result;
        }

        /// <summary>
        /// หา itemCode ในระบบ คืนค่า true ถ้าเจอ
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="activeItemOnly"></param>
        /// <returns></returns>
        public bool ItemExists(string itemCode, bool activeItemOnly)
        {
            // Passes "is_suppress" as the flag column, so with activeItemOnly set the base check
            // can leave out suppressed items.
            return IsDataExists("item_code", itemCode, activeItemOnly, "is_suppress");
        }

        public bool ItemExists(string itemCode)
        {
            // Counts an item as existing whether or not it is suppressed.
            return ItemExists(itemCode, false);
        }

        /// <summary>
        /// Tells three cases apart in a single query: no row, a row with is_suppress true
        /// (FoundNonActive) and any other row (FoundActive).
        /// </summary>
        public FindItemResult FindItem(string itemCode)
        {
            FindItemResult result = FindItemResult.NotFound;

            string[] fields = { "item_code", "is_suppress" };
            DataTable dt = GetDataTable(fields, "item_code='" + escape_sql_string(itemCode) + "'");
            if (dt.Rows.Count > 0)
            {
                // UTIL_Data.ToBoolean is applied to the raw column value, so the outcome for a
                // NULL is_suppress depends on that helper.
                if (UTIL_Data.ToBoolean(dt.Rows[0]["is_suppress"]) == true)
                    result = FindItemResult.FoundNonActive;
                else
                    result = FindItemResult.FoundActive;
            }
            
            return result;
        }

        /// <summary>
        /// Returns false both for a missing item and for a suppressed one, so a false result alone
        /// does not show that the item exists.
        /// </summary>
        public bool IsActive(string itemCode)
        {
            bool result = false;
            string[] fields = { "is_suppress" };
            DataTable dt = GetDataTable(fields, "item_code='" + escape_sql_string(itemCode) + "'");
            if (dt.Rows.Count > 0)
            {
                // The active state is the opposite of is_suppress; Convert.ToBoolean is used
                // directly on the column value here.
                result = !Convert.ToBoolean(dt.Rows[0]["is_suppress"]);
            }
            return result;
        }

        /// <summary>
        /// When no row matches, the result is left as default(ItemInfoEssential), so callers can
        /// check whether ItemCode was set to tell a miss from a hit.
        /// </summary>
        public ItemInfoEssential GetItemInfoEssential(string itemCode)
        {
            ItemInfoEssential result;
            result = default(ItemInfoEssential);

            // A LEFT JOIN keeps items that have no generic name; for them generic_name comes back
            // NULL and becomes an empty string below.
            string sqlStr = "SELECT a.trade_name, a.generic_name_id, b.generic_name, a.reg_group_no, a.reg_no "
                            + "FROM inv_item AS a LEFT JOIN inv_gen_name AS b ON a.generic_name_id=b.generic_name_id "
                            + "WHERE a.item_code='" + escape_sql_string(itemCode) + "'";

            DataTable dt = GetDataTable(sqlStr);

            if (dt.Rows.Count > 0)
            {
                result.ItemCode = itemCode;
                result.TradeName = dt.Rows[0]["trade_name"].ToString();
                result.GenericNameId = UTIL_Data.ToInt32(dt.Rows[0]["generic_name_id"]);
                result.GenericName = dt.Rows[0]["generic_name"].ToString();
                // Joined with one space in the same form as the SQL expression used by
                // GetRegisterNumber and RegisterNumberExists; if both parts are NULL the result is
                // a single space.
                result.RegisterNumber = dt.Rows[0]["reg_group_no"].ToString() + " " + dt.Rows[0]["reg_no"].ToString();
            }
        
            return result;
        }

        public bool IsVatExcempt(string itemCode)
        {
            return get_field_value_boolean("vat_excempt", "item_code", itemCode);
        }

        public string GetItemType(string itemCode)
        {
            return get_field_value_string("item_type", "item_code", itemCode);
        }

        public string GetTradeName(string itemCode)
        {
            return get_field_value_string("trade_name", "item_code", itemCode);
        }

        public int GetGenericNameId(string itemCode)
        {
            return get_field_value_int32("generic_name_id", "item_code", itemCode);
        }

        public string GetBarcode(string itemCode)
        {
            return get_field_value_string("barcode", "item_code", itemCode);
        }

        /// <summary>
        /// Looks up in the opposite direction, by trade name; if several items share a name, the
        /// result depends on which row the base helper reads.
        /// </summary>
        public string GetItemCode(string tradeName)
        {
            return get_field_value_string("item_code", "trade_name", tradeName);
        }

        /// <summary>
        /// The register number is joined in SQL. In PostgreSQL, || with a NULL part gives NULL,
        /// which becomes an empty string here.
        /// </summary>
        public string GetRegisterNumber(string itemCode)
        {
            string result = string.Empty;

            string[] fields ={ "(reg_group_no || ' ' || reg_no) AS full_reg_no" };
            string condition = "item_code='" + escape_sql_string(itemCode) + "'";

            DataTable dt = GetDataTable(fields, condition);
            if (dt.Rows.Count > 0)
            {
                result = dt.Rows[0]["full_reg_no"].ToString();
            }

            return result;
        }

        public string GetGenericName(string itemCode)
        {
            string result = string.Empty;

            // The join fields come in pairs for each joined table; here inv_item.generic_name_id
            // is matched with inv_gen_name.generic_name_id. The field and condition strings refer
            // to inv_item as a and the joined table as b.
            String[] join_tables = { "inv_gen_name" };
            String[] join_fields = { "generic_name_id", "generic_name_id" };
            JoinType[] join_types = { JoinType.Inner };
            string[] fields = { "b.generic_name" };


            // With an inner join, an item whose generic_name_id has no inv_gen_name row returns no
            // row, so the result is empty just as it is for an unknown item code.
            DataTable dt = GetJoinDataTable(join_tables, join_fields, join_types, fields, "a.item_code='" + escape_sql_string(itemCode) + "'");
            if (dt.Rows.Count > 0)
            {
                result = dt.Rows[0]["generic_name"].ToString();
            }
            return result;
        }

        public string GetPurchaseUnitId(string itemCode)
        {
            return get_field_value_string("pur_unit_id", "item_code", itemCode);
        }

        public string GetSaleUnitId(string itemCode)
        {
            return get_field_value_string("sal_unit_id", "item_code", itemCode);
        }

        public bool GetIsLotControl(string itemCode)
        {
            return get_field_value_boolean("is_lot_control", "item_code", itemCode);
        }

        public string GetDefaultLocationId(string itemCode)
        {
            return get_field_value_string("default_loc_id", "item_code", itemCode);
        }


        public string GetPhotoFileName(string itemCode)
        {
            return get_field_value_string("photo_filename", "item_code", itemCode);
        }

        public bool GetReachReorderPoint(string itemCode)
        {
            return get_field_value_boolean("reach_reorder_point", "item_code", itemCode);
        }

        /// <summary>
        /// Turns the enum into a boolean filter on is_suppress or is_delete; any other IncludeRow
        /// value leaves the condition empty, and that empty string goes to GetRowsCount as it is.
        /// </summary>
        public int GetItemCount(IncludeRow includeRow)
        {
            int result = 0;

            string condition = string.Empty;
            switch (includeRow)
            {
                case IncludeRow.NotSuppressedItem:
                    condition = "NOT is_suppress";
                    break;
                case IncludeRow.SuppressedItem:
                    condition = "is_suppress";
                    break;
                case IncludeRow.NotMarkToDeleteItem:
                    condition = "NOT is_delete";
                    break;
                case IncludeRow.MarkToDeleteItem:
                    condition = "is_delete";
                    break;
            }

            result = GetRowsCount(condition);

            return result;
        }

        public bool SetReachReorderPoint(string itemCode, bool isReachReorderPoint)
        {
            // Updates the flag for one item and returns the base helper's boolean result.
            return set_field_value_boolean("reach_reorder_point", isReachReorderPoint, "item_code", itemCode);
            
        }

        /// <summary>
        /// Sets reach_reorder_point to false using an empty Update condition, so no WHERE filter is
        /// given; the result is true when Update reports at least one affected row.
        /// </summary>
        public bool ClearReachReorderPoint()
        {
            bool result = false;

            // Clears values staged by earlier calls so that only reach_reorder_point goes into
            // this update.
            ClearValues();

            SetValue("reach_reorder_point", false);
            if (this.Update(string.Empty) > 0) result = true;

            // Clears again after the update so the staged false does not carry over into a later
            // Update or Insert on this same object.
            ClearValues();
            return result;
        }

        /// <summary>
        /// fromItem, toItem ใส่ค่าได้ทั้งรหัสสินค้า หรือทั้งชื่อสินค้า
        /// แล้วแต่ itemFilterBy
        /// ถ้า withGenericName=true จะส่ง generic_name กลับมาด้วย
        /// </summary>
        /// <param name="fromItem"></param>
        /// <param name="toItem"></param>
        /// <param name="withGenericName"></param>
        /// <param name="orderBy"></param>
        /// <param name="isShowSuppressItems"></param>
        /// <param name="itemFilterBy">"ITEMCODE" / "TRADENAME"</param>
        /// <returns></returns>
        public DataTable GetItemDataTable(string fromItem, string toItem, bool withGenericName, OrderBy orderBy, bool isShowSuppressItems, string itemFilterBy)
        {
            // Upper-casing lets callers pass any case of "ItemCode"; any value other than ITEMCODE
            // is treated as a trade-name filter.
            string filterBy = itemFilterBy.ToUpper();


            string[] joinTables, joinFields, fields;
            JoinType[] joinTypes;
            string condition;
            string orderByStr;
            string[] order;

            // The field and join strings refer to inv_item as a and to the joined tables as b, c
            // and d in the order listed; the unit table is joined twice, once for the purchase
            // unit and once for the sale unit.
            if (withGenericName)
            {
                joinTables = new string[] { "inv_unit", "inv_unit", "inv_gen_name" };
                joinFields = new string[] { "a.pur_unit_id", "b.unit_id", "a.sal_unit_id", "c.unit_id", "a.generic_name_id", "d.generic_name_id" };
                // The unit joins are LEFT so items missing a unit still appear, but the
                // generic-name join is INNER, so with withGenericName set, items without a
                // matching generic name are left out.
                joinTypes = new JoinType[] { JoinType.Left, JoinType.Left, JoinType.Inner };
                fields = new string[] { "a.*", "b.unit_desc_local AS pur_unit_desc", "c.unit_desc_local AS sal_unit_desc", 
                        "d.generic_name", "d.sub_acc", "d.is_suppress AS gen_name_suppress" };
            }
            else
            {
                joinTables = new string[] { "inv_unit", "inv_unit" };
                joinFields = new string[] { "a.pur_unit_id", "b.unit_id", "a.sal_unit_id", "c.unit_id" };
                joinTypes = new JoinType[] { JoinType.Left, JoinType.Left };
                fields = new string[] { "a.*", "b.unit_desc_local AS pur_unit_desc", "c.unit_desc_local AS sal_unit_desc" };
            }

            condition = "";

            // Both bounds are inclusive and are compared as text; for example fromItem "A", toItem
            // "B" with ITEMCODE gives a.item_code>='A' AND a.item_code<='B', and B00001 is left
            // out because it sorts after "B".
            if (fromItem != string.Empty)
            {
                if (filterBy == "ITEMCODE")
                {
                    condition = "a.item_code>='"+fromItem.Replace("'", "''")+"'";
                }
                else
                {
                    // Trade names go into an E'' literal, so backslashes as well as quotes are
                    // escaped through escape_sql_escape_string.
                    condition = "a.trade_name>=E'" + escape_sql_escape_string(fromItem) + "'";
                }
            }
            if (toItem != string.Empty)
            {
                if (condition != string.Empty)
                {
                    condition += " AND ";
                }

                if (filterBy == "ITEMCODE")
                {
                    condition += "a.item_code<='" + toItem.Replace("'", "''") + "'";
                }
                else
                {
                    condition += "a.trade_name<=E'" + escape_sql_escape_string(toItem) + "'";
                }
            }

            //isShowSuppressItems
            if (isShowSuppressItems == false)
            {
                // Each part is joined with AND only when a condition already exists, so any mix of
                // empty bounds and the suppress filter gives valid SQL; with no bounds and
                // suppressed items shown, the condition stays empty.
                if (condition != string.Empty)
                {
                    condition += " AND ";
                }

                condition += "NOT a.is_suppress";
            }

            orderByStr = string.Empty;
            switch (orderBy)
            {
                case OrderBy.ItemCode:
                    orderByStr = "a.item_code";
                    break;
                case OrderBy.TradeName:
                    orderByStr = "a.trade_name";
                    break;
                // The d alias exists only when inv_gen_name is joined, so without it the sort
                // falls back to trade name instead of pointing at a missing table.
                case OrderBy.GenericName:
                    if (withGenericName == true) orderByStr = "d.generic_name";
                    else orderByStr = "a.trade_name";
                    break;
            }

            order = new string[] { orderByStr };

            return GetJoinDataTable(joinTables, joinFields, joinTypes, fields, condition, order);
        }

        /// <summary>
        /// Always joins generic names (inner), so items without a matching generic name never
        /// appear, even when no ids are given.
        /// </summary>
        public DataTable GetItemDataTableByGenericNames(string[] genericNameIds, bool withSuppressItems)
        {
            string[] joinTables, joinFields, fields;
            JoinType[] joinTypes;
            string condition;
            string[] order;

            joinTables = new string[] { "inv_unit", "inv_unit", "inv_gen_name" };
            joinFields = new string[] { "a.pur_unit_id", "b.unit_id", "a.sal_unit_id", "c.unit_id", "a.generic_name_id", "d.generic_name_id" };
            joinTypes = new JoinType[] { JoinType.Left, JoinType.Left, JoinType.Inner };
            fields = new string[] { "a.*", "b.unit_desc_local AS pur_unit_desc", "c.unit_desc_local AS sal_unit_desc", 
                        "d.generic_name", "d.sub_acc", "d.is_suppress AS gen_name_suppress" };

            condition = string.Empty;

            // An empty id array adds no IN filter, so every item that has a generic name is
            // returned, subject only to the suppress filter.
            if (genericNameIds.Length > 0)
            {
                string genIds = string.Empty;
                foreach (string genId in genericNameIds)
                {
                    // Builds a quoted, comma-separated list; for example ids {"3","7"} give
                    // d.generic_name_id IN ('3','7').
                    genIds += (genIds != string.Empty ? "," : "");
                    genIds += "'" + escape_sql_string(genId) + "'";
                }
                condition = "d.generic_name_id IN (" + genIds + ")";
            }

            if (withSuppressItems == false)
            {
                condition += (condition != string.Empty ? " AND " : "");
                condition += "NOT a.is_suppress";
            }
            

            // Sorting by generic name and then item code keeps all items of one generic name
            // together.
            order = new string[] { "d.generic_name", "a.item_code" };

            return GetJoinDataTable(joinTables, joinFields, joinTypes, fields, condition, order);

        }


        /// <summary>
        /// Lists unsuppressed items flagged reach_reorder_point and adds display text per item. As
        /// a side effect it sets the total text read through
        /// ReorderDataTableAdvance_TotalEstimatedAmountText.
        /// </summary>
        public DataTable GetReorderDataTableAdvance()
        {
            reorderDataTableAdvance_totalEstimatedAmountText = string.Empty;

            decimal totalEstimatedAmount = 0;


            string[] fields = { "item_code", "trade_name" };
            string condition = "reach_reorder_point AND NOT is_suppress";
            string[] order = { "item_code" };

            DataTable dt = GetDataTable(fields, condition, order);

            if (dt.Rows.Count > 0)
            {
                //เพิ่ม column ไว้ก่อน แต่งให้เด็ก ๆ หน่อย จะได้ไม่ งง
                DataColumn dtc = new DataColumn("onhand_text");
                DataColumn dtc1 = new DataColumn("lot_size_text");
                DataColumn dtc2 = new DataColumn("reorder_point_text");
                DataColumn dtc3 = new DataColumn("last_order_price_text");
                DataColumn dtc4 = new DataColumn("estimated_amount_text");
                DataColumn dtc5 = new DataColumn("last_vendor_name");

                dt.Columns.Add(dtc);
                dt.Columns.Add(dtc1);
                dt.Columns.Add(dtc2);
                dt.Columns.Add(dtc3);
                dt.Columns.Add(dtc4);
                dt.Columns.Add(dtc5);

                // The helper objects are created once, outside the row loop, and share this
                // object's connection and transaction.
                DTO_ItemUnitData itemUnitData = new DTO_ItemUnitData();
                itemUnitData.Connection = Connection;
                if (useTransaction == true) itemUnitData.SetTransaction(Transaction);

                DTO_Pur_OrderDetail itemlastpurchase = new DTO_Pur_OrderDetail();
                itemlastpurchase.Connection = Connection;
                if (useTransaction == true) itemlastpurchase.SetTransaction(Transaction);

                VO_Unit vo_unit = new VO_Unit();
                vo_unit.Connection = Connection;
                if (useTransaction == true) vo_unit.SetTransaction(Transaction);

                VO_Purchasing vo_purchasing = new VO_Purchasing();
                vo_purchasing.Connection = Connection;
                if (useTransaction == true) vo_purchasing.SetTransaction(Transaction);

                
                for(int rowIndex=0; rowIndex<dt.Rows.Count; rowIndex++)
                {
                    //item_code
                    ProductPurchaseInfo productPurchaseInfo = vo_purchasing.GetLastPurchaseInfo(dt.Rows[rowIndex]["item_code"].ToString());

                    dt.Rows[rowIndex]["onhand_text"] = itemUnitData.GetItemOnhandText(dt.Rows[rowIndex]["item_code"].ToString());
                    dt.Rows[rowIndex]["lot_size_text"] = itemUnitData.GetLotSizeText(dt.Rows[rowIndex]["item_code"].ToString());
                    dt.Rows[rowIndex]["reorder_point_text"] = itemUnitData.GetReorderPointText(dt.Rows[rowIndex]["item_code"].ToString());

                    string prcStr = string.Empty;
                    // The price text stays empty when there is no positive last price; otherwise
                    // it reads as the formatted price, " / ", and then the unit description.
                    if (productPurchaseInfo.UnitPrice > 0) prcStr = UTIL_Data.ToProperText(productPurchaseInfo.UnitPrice, APP_Config.CurrencyDecimal) + " / " + productPurchaseInfo.UnitDesc;
                    dt.Rows[rowIndex]["last_order_price_text"] = prcStr;
                    dt.Rows[rowIndex]["last_vendor_name"] = productPurchaseInfo.VendorName;

                    decimal estimatedAmount;
                    estimatedAmount = 0;


                    // Reuses the fields variable for a per-item query on the item's unit data; the
                    // outer query has already run, so changing it here does not affect the outer
                    // query.
                    fields = new string[] { "unit_id", "lot_size" };
                    // Only units with a positive lot size count toward the estimate.
                    string condString = "item_code='" + escape_sql_string(dt.Rows[rowIndex]["item_code"].ToString()) + "' AND lot_size>0";
                    DataTable lotSizeTable = itemUnitData.GetDataTable(fields, condString);
                    if (lotSizeTable.Rows.Count > 0)
                    {
                        decimal conversionFactor;
                        for (int lotSizeIndex = 0; lotSizeIndex < lotSizeTable.Rows.Count; lotSizeIndex++)
                        {
                            // conversionFactor here already includes the price: the factor from
                            // GetConversionFactor for the purchase unit and this lot unit,
                            // multiplied by the last unit price. For example a factor of 12 and a
                            // price of 3.50 give 42, and a lot size of 2 adds 84 to the estimate.
                            conversionFactor = vo_unit.GetConversionFactor(dt.Rows[rowIndex]["item_code"].ToString(), productPurchaseInfo.UnitId, lotSizeTable.Rows[lotSizeIndex]["unit_id"].ToString()) * productPurchaseInfo.UnitPrice;
                            estimatedAmount += UTIL_Data.ToDecimal(lotSizeTable.Rows[lotSizeIndex]["lot_size"]) * conversionFactor;
                        }
                    }

                    // An estimate of zero, for example with no last price or no positive lot
                    // sizes, shows as blank and adds nothing to the total.
                    if (estimatedAmount > 0)
                    {
                        totalEstimatedAmount += estimatedAmount;
                        dt.Rows[rowIndex]["estimated_amount_text"] = UTIL_Data.ToProperText(estimatedAmount, APP_Config.CurrencyDecimal);
                    }
                    else dt.Rows[rowIndex]["estimated_amount_text"] = string.Empty;
                }

                // Set only when at least one flagged item was found; otherwise the total text
                // stays empty from the reset at the top.
                reorderDataTableAdvance_totalEstimatedAmountText = UTIL_Data.ToProperText(totalEstimatedAmount, APP_Config.CurrencyDecimal);
            }
            return dt;
        }

        /// <summary>
        /// Builds its own typed table instead of returning the query table, so lot_size,
        /// reorder_point and item_unit_cost come out as decimals while the display fields are
        /// strings.
        /// </summary>
        public DataTable GetReorderDataTable()
        {
            DataTable dt = new DataTable();

            //add columns
            DataColumn dc = new DataColumn();

            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "item_code";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "trade_name";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "unit_id";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "unit_desc";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Decimal");
            dc.ColumnName = "item_onhand";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "onhand_text";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Decimal");
            dc.ColumnName = "lot_size";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Decimal");
            dc.ColumnName = "reorder_point";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Decimal");
            dc.ColumnName = "item_unit_cost";
            dt.Columns.Add(dc);


            DataRow dr;
            DTO_ItemUnitData itemUnit = new DTO_ItemUnitData();
            itemUnit.Connection = Connection;
            if (useTransaction == true) itemUnit.SetTransaction(Transaction);

            VO_Unit vo_unit = new VO_Unit();
            vo_unit.Connection = Connection;
            if (useTransaction == true) vo_unit.SetTransaction(Transaction);

            // Both inner joins use the item's purchase unit, so an item appears only when it has
            // unit data and a unit row for that purchase unit, and only when its reorder_point
            // there is positive.
            string sqlStr = "SELECT a.item_code, a.trade_name, a.pur_unit_id, c.unit_desc_local AS unit_desc, b.lot_size, b.reorder_point, b.item_unit_cost FROM inv_item AS a INNER JOIN inv_item_unit_data AS b ON (a.item_code=b.item_code AND a.pur_unit_id=b.unit_id) INNER JOIN inv_unit AS c ON (a.pur_unit_id=c.unit_id) WHERE a.reach_reorder_point AND NOT a.is_suppress AND b.reorder_point>0 ORDER BY a.item_code";

            DataTable dtItem = GetDataTable(sqlStr);
            if (dtItem.Rows.Count > 0)
            {
                for (int rowIndex = 0; rowIndex < dtItem.Rows.Count; rowIndex++)
                {
                    dr = dt.NewRow();
                    dr["item_code"] = dtItem.Rows[rowIndex]["item_code"].ToString();
                    dr["trade_name"] = dtItem.Rows[rowIndex]["trade_name"].ToString();
                    dr["unit_id"] = dtItem.Rows[rowIndex]["pur_unit_id"].ToString();
                    dr["unit_desc"] = dtItem.Rows[rowIndex]["unit_desc"].ToString();
                    dr["onhand_text"] = itemUnit.GetItemOnhandText(dtItem.Rows[rowIndex]["item_code"].ToString());
                    // UTIL_Data.ToDecimal is applied to each numeric column before it goes into
                    // the decimal columns of the typed table.
                    dr["lot_size"] = UTIL_Data.ToDecimal(dtItem.Rows[rowIndex]["lot_size"]);
                    dr["reorder_point"] = UTIL_Data.ToDecimal(dtItem.Rows[rowIndex]["reorder_point"]);
                    dr["item_unit_cost"] = UTIL_Data.ToDecimal(dtItem.Rows[rowIndex]["item_unit_cost"]);
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns unsuppressed items whose last sale was on or before midnight at the start of
        /// fromDate. Items with a NULL last_sell_date do not satisfy the SQL comparison and are
        /// left out.
        /// </summary>
        public DataTable GetNoSaleDataTable(DateTime fromDate)
        {
            string[] fields = { "item_code", "trade_name", "last_pur_date", "last_sell_date" };
            // The date is formatted with APP_Config.ChristianCultureInfo, so the literal uses that
            // culture's calendar whatever the current thread culture is.
            string condition = "NOT is_suppress AND last_sell_date<='" + fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            string[] order = { "trade_name" };

            return GetDataTable(fields, condition, order);
        }

        /// <summary>
        /// Ranks items by profit over invoices with status 'S' sold from fromDate through today,
        /// both whole days, with profit taken as net amount excluding VAT minus cost. Only items
        /// with sales in that range appear, at most numberOfItems of them.
        /// </summary>
        public DataTable GetTopProfitDataTable(DateTime fromDate, int numberOfItems)
        {
            string sqlStr;
            sqlStr = "SELECT x.item_code, x.trade_name, x.last_sell_date, y.sell_amount, y.profit "
                    + "FROM inv_item AS x INNER JOIN ( "
                    + "select a.item_code, sum(a.net_amount_exc_vat) as sell_amount, sum(a.net_amount_exc_vat-a.cost) as profit "
                    + "from sal_invoice_detail as a inner join sal_invoice as b on a.invoice_no=b.invoice_no where b.invoice_status='S' "
                    + "and date_trunc('day', b.selling_date)>='" + fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "' "
                    + "and date_trunc('day', b.selling_date)<='" + System.DateTime.Today.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "' group by a.item_code"
                    + ") AS y ON x.item_code=y.item_code ORDER BY profit DESC LIMIT " + numberOfItems.ToString();

            return GetDataTable(sqlStr);
        }


        /// <summary>
        /// หาทะเบียนยาในฐานระเบียนรายการ
        /// return true = พบ
        /// </summary>
        /// <param name="registerNumber"></param>
        /// <returns></returns>
        public bool RegisterNumberExists(string registerNumber)
        {
            bool result = false;

            // An empty register number returns false without a query. Otherwise the input is
            // trimmed and compared with the same reg_group_no, space, reg_no form that
            // GetRegisterNumber returns.
            if (registerNumber != string.Empty)
            {
                string[] fields = { "item_code" };
                string condition = "(reg_group_no || ' ' || reg_no)='" + escape_sql_string(registerNumber.Trim()) + "'";

                DataTable dt = GetDataTable(fields, condition);

                if (dt.Rows.Count > 0) result = true;
            }

            return result;
        }

        /// <summary>
        /// แปลงทะเบียนยา เป็น รหัสสินค้า
        /// expect: มีทะเบียนยา RegisterNumberExists(registerNumber) == true
        /// 
        /// </summary>
        /// <param name="registerNumber"></param>
        /// <returns></returns>
        public string RegisterNumberToItemCode(string registerNumber)
        {
            string result = string.Empty;

            string[] fields = { "item_code" };
            // This lookup does not trim its input, unlike RegisterNumberExists, so the text must
            // match the stored form exactly; no match gives an empty string.
            string condition = "(reg_group_no || ' ' || reg_no)='" + escape_sql_string(registerNumber) + "'";

            DataTable dt = GetDataTable(fields, condition);
            if (dt.Rows.Count > 0) result = dt.Rows[0]["item_code"].ToString();

            return result;
        }

        /// <summary>
        /// แปลง barcode เป็น item_code
        /// expect: มี barcode นี้อยู่ในระบบ
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public string BarcodeToItemCode(string barcode)
        {
            string result = string.Empty;

            string[] fields = { "item_code" };
            // If several items share a barcode, the first row the query returns decides the
            // result; no match gives an empty string.
            string condition = "barcode='" + escape_sql_string(barcode) + "'";

            DataTable dt = GetDataTable(fields, condition);
            if (dt.Rows.Count > 0) result = dt.Rows[0]["item_code"].ToString();

            return result;
        }

        public bool DeleteItem(string ItemCode)
        {
            bool result = false;

            // Returns true when at least one row matching the code was deleted, and false when
            // nothing matched.
            if (Delete("item_code='" + escape_sql_string(ItemCode) + "'") > 0) result = true;

            return result;
        }
        /// <summary>
        /// รหัสสินค้า หรือ โปรแกรมจะทำแทน
        /// re: Item_Type1x
        /// </summary>
        /// <param name="tradeName"></param>
        /// <returns></returns>
        public int GetNextItemNumberByTradeName(string tradeName)
        {
            int nextNum = 0;


            // All three patterns test a single character: a Latin letter, a Thai character in the
            // ranges given by the second pattern, or a digit. A first character matching none of
            // them leaves the result at 0.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^([A-Z]|[a-z])$");
            System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex("^([ก-ฮ]|[เ-ไ])$");
            System.Text.RegularExpressions.Regex regex3 = new System.Text.RegularExpressions.Regex("^[0-9]$");


            // Substring(0, 1) throws on an empty trade name, so callers must pass at least one
            // character.
            string firstChar = tradeName.Substring(0, 1);
            if (regex.IsMatch(firstChar) == true)
            {
                // Latin letters are upper-cased so a trade name starting with a or A draws from
                // the same A sequence; for example "aspirin" searches A codes.
                firstChar = firstChar.ToUpper();
                nextNum = find_next_item_method_prefix(firstChar);
            }
            else if (regex2.IsMatch(firstChar) == true)
            {
                // All names starting with a Thai character share the single "TH-" sequence.
                nextNum = find_next_item_method_prefix("TH-");
            }
            else if (regex3.IsMatch(firstChar) == true)
            {
                nextNum = find_next_item_method_number();
            }

            return nextNum;
        }

        /// <summary>
        /// getting the next item_code number ไม่เกี่ยวกับการขึ้นต้นด้วย char เลย
        /// ถ้าใช้ตัว number อาจจะเจอปัญหา numLength ใน tableName ไม่ใช่ "INV-01" (เอกสารรหัสสินค้า) ยังไม่มีโอกาสเจอปัญหานี้ แต่อาจจะเจอได้ในอนาคต
        /// </summary>
        /// <returns></returns>
        public int GetNextItemNumberOnlyNumber()
        {
            // Uses find_next_item_method_number, so only codes made purely of digits at the INV-01
            // length take part in the search.
            return find_next_item_method_number();
        }

        /// <summary>
        /// รหัสสินค้า จะแปรผันตาม อาทิ PT-0001, LP-00015
        /// re: Item_Type2x
        /// </summary>
        /// <param name="itemType"></param>
        /// <returns></returns>
        public int GetNextItemNumberByItemType(string itemType)
        {
            int nextNum = 0;
            DTO_ItemType itemTypeData = new DTO_ItemType();
            itemTypeData.Connection = Connection;
            if (useTransaction == true) itemTypeData.SetTransaction(Transaction);


            // The prefix comes from the item type record, and "-" is added to it, so a prefix of
            // PT makes the search look at codes like PT-0001.
            string prefix = itemTypeData.GetItemPrefix(itemType);
            // An item type with no prefix gives 0, which callers can treat as no number.
            if (prefix != string.Empty)
            {
                nextNum = find_next_item_method_prefix(prefix+"-");
            }

            return nextNum;
        }


        /// <summary>
        /// รหัสสินสินค้า = 1ตัวอักษร+เลขรันนิ่ง (ยาวคงที่)
        /// re: Item_Type1x
        /// </summary>
        /// <param name="tradeName"></param>
        /// <param name="nextNumber"></param>
        /// <returns></returns>
        public string GetNewItemCodeType1x(string tradeName, int nextNumber)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^([A-Z]|[a-z])$");
            System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex("^([ก-ฮ]|[เ-ไ])$");
            System.Text.RegularExpressions.Regex regex3 = new System.Text.RegularExpressions.Regex("^[0-9]$");

            //ใช้เฉพาะตอน keyin (ถ้าเป็น ai ในระบบต้องเอา lock_doc มาใช้)
            DTO_Doc doc = new DTO_Doc();
            doc.Connection = Connection;
            if (useTransaction == true) doc.SetTransaction(Transaction);

            // Length comes from the INV-01 register entry, the same one the number search uses, so
            // padding lines up with the search pattern.
            int numLength = doc.GetRunningNumberLength("INV-01");

            //GenType1 = 1ตัวอักษร+เลขรันนิ่ง (ยาวคงที่)

            string result = "";
            string firstChar = tradeName.Substring(0,1);
            if (regex.IsMatch(firstChar) == true)
            {
                firstChar = firstChar.ToUpper();
                result = make_item_code(firstChar, nextNumber, numLength);
            }
            else if (regex2.IsMatch(firstChar) == true)
            {
                result = make_item_code("TH-", nextNumber, numLength);
            }
            else if (regex3.IsMatch(firstChar) == true)
            {
                result = make_item_code("", nextNumber, numLength);
            }

            return result;
        }

        /// <summary>
        /// รหัสสินค้า = ตัวอักษร.? (1ถึง3ตัว)+เลขรันนิ่ง (ยาวคงที่)
        /// re: Item_Type1
        /// </summary>
        /// <param name="tradeName"></param>
        /// <returns></returns>
        public string GetNewItemCodeType1(string tradeName, int numLength)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^([A-Z]|[a-z])$");
            System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex("^([ก-ฮ]|[เ-ไ])$");
            System.Text.RegularExpressions.Regex regex3 = new System.Text.RegularExpressions.Regex("^[0-9]$");

            string result = "";
            int nextNum = 0;
            string firstChar = tradeName.Substring(0, 1);
            if (regex.IsMatch(firstChar) == true)
            {
                firstChar = firstChar.ToUpper();
                nextNum = find_next_item_method_prefix(firstChar);
                result = make_item_code(firstChar, nextNum, numLength);
            }
            else if (regex2.IsMatch(firstChar) == true)
            {
                nextNum = find_next_item_method_prefix("TH-");
                result = make_item_code("TH-", nextNum, numLength);
            }
            else if (regex3.IsMatch(firstChar) == true)
            {
                nextNum = find_next_item_method_number();
                result = make_item_code("", nextNum, numLength);
            }


            return result;
        }

        /// <summary>
        /// รหัสสินค้า = เลขรันนิ่ง (ยาวคงที่) (ใช้เลขเป็น Key ทั้งหมด)
        /// re: ItemType2
        /// </summary>
        /// <returns></returns>
        public string GetNewItemCodeType2x(int nextNumber)
        {
            string result = "";

            //ใช้เฉพาะตอน keyin (ถ้าเป็น ai ในระบบต้องเอา lock_doc มาใช้)
            DTO_Doc doc = new DTO_Doc();
            doc.Connection = Connection;
            if (useTransaction == true) doc.SetTransaction(Transaction);

            int numLength = doc.GetRunningNumberLength("INV-01");

            result = make_item_code("",nextNumber, numLength);
            
            return result;
        }

        /// <summary>
        /// รหัสสินค้า = เลขรันนิ่ง (ยาวคงที่) (ใช้เลขเป็น Key ทั้งหมด)
        /// re: ItemType2
        /// </summary>
        /// <returns></returns>
        public string GetNewItemCodeType2(int numLength)
        {
            string result = "";

            // The next number comes from the purely numeric sequence only, ignoring any lettered
            // codes.
            int nextNum = find_next_item_method_number();

            result = make_item_code("", nextNum, numLength);

            return result;
        }



        /// <summary>
        /// รหัสสินค้า จะแปรผันตาม อาทิ PT-0001, LP-00015
        /// re: Item_Type3x
        /// </summary>
        /// <param name="itemType"></param>
        /// <returns></returns>
        public string GetNewItemCodeType3x(string itemType, int nextNumber)
        {
            //ใช้เฉพาะตอน keyin (ถ้าเป็น ai ในระบบต้องเอา lock_doc มาใช้)
            DTO_Doc doc = new DTO_Doc();
            doc.Connection = Connection;
            if (useTransaction == true) doc.SetTransaction(Transaction);

            int numLength = doc.GetRunningNumberLength("INV-01");
            
            string result = string.Empty;
            DTO_ItemType itemTypeData = new DTO_ItemType();
            itemTypeData.Connection = Connection;
            if (useTransaction == true) itemTypeData.SetTransaction(Transaction);


            string prefix = itemTypeData.GetItemPrefix(itemType);
            if (prefix != string.Empty)
            {
                result = make_item_code(prefix+ "-", nextNumber, numLength);
            }

            return result;
        }

        /// <summary>
        /// รหัสสินค้า จะแปรผันตาม อาทิ PT-0001, LP-00015
        /// re: ItemType3
        /// </summary>
        /// <param name="itemType"></param>
        /// <returns></returns>
        public string GetNewItemCodeType3(string itemType)
        {
            string result = string.Empty;


            DTO_ItemType itemTypeData = new DTO_ItemType();
            itemTypeData.Connection = Connection;
            if (useTransaction == true) itemTypeData.SetTransaction(Transaction);

            string prefix = itemTypeData.GetItemPrefix(itemType);
            if (prefix != string.Empty)
            {

                int nextNum = find_next_item_method_prefix(prefix + "-");

                DTO_Doc doc = new DTO_Doc();
                doc.Connection = Connection;
                if (useTransaction == true) doc.SetTransaction(Transaction);

                int numLength = doc.GetRunningNumberLength("INV-01");

                result = make_item_code(prefix + "-", nextNum, numLength);
            }

            return result;
        }

        /// <summary>
        /// part_type1=5 : ตัวเลขเต็ม
        /// </summary>
        /// <param name="tradeName"></param>
        /// <returns></returns>
        public string GetNewItemCode(string tradeName)
        {
            string result = string.Empty;


            DTO_Doc doc = new DTO_Doc();
            doc.Connection = Connection;
            if (useTransaction == true) doc.SetTransaction(Transaction);

            string[] fields = { "part_type1", "number_length" };
            // TableName is set to inv_item in the constructor, so this reads that table's entry in
            // the register.
            DataTable dt = doc.GetDataTable(fields, "table_name='" + TableName + "'");
            if (dt.Rows.Count > 0)
            {
                if (Convert.ToInt32(dt.Rows[0]["part_type1"]) == 5)
                {
                    result = GetNewItemCodeType2(Convert.ToInt32(dt.Rows[0]["number_length"]));
                }
                else
                {
                    result = GetNewItemCodeType1(tradeName, Convert.ToInt32(dt.Rows[0]["number_length"]));
                }
            }
            return result;
        }


        #region Reorder functions

        /// <summary>
        /// นับสินค้าที่ถึงจุดสั่งซื้อ
        /// </summary>
        /// <returns></returns>
        public int FoundReachReorderPoint()
        {
            int result = 0;

            string[] fields = { "COUNT(item_code) AS count_of_item_code" };
            string condition = "reach_reorder_point";

            DataTable dt = GetDataTable(fields, condition);
            if (dt.Rows.Count > 0)
            {
                result = UTIL_Data.ToInt32(dt.Rows[0]["count_of_item_code"]);
            }

            return result;
        }

        /// <summary>
        /// Works out whether on-hand stock is at or below the reorder point. Both values are
        /// measured in the same unit, either through the conversion path or from the unit data
        /// directly.
        /// </summary>
        public bool IsReachReorderPoint(string itemCode)
        {
            bool result = false;

            VO_Unit vo_Unit = new VO_Unit();
            vo_Unit.Connection = Connection;
            if (useTransaction == true) vo_Unit.SetTransaction(Transaction);

            DTO_ItemUnitConv dto_IUC = new DTO_ItemUnitConv();
            dto_IUC.Connection = Connection;
            if (useTransaction == true) dto_IUC.SetTransaction(Transaction);

            DTO_Sys_Config dto_SC = new DTO_Sys_Config();
            dto_SC.Connection = Connection;
            if (useTransaction == true) dto_SC.SetTransaction(Transaction);

            decimal absoluteItemOnhand = 0;
            decimal absoluteReorderPoint = 0;

            string[] fields1 = { "to_unit_id" };
            // The conversion row with scale_order 1 gives the unit into which on-hand stock and
            // reorder point are both converted before they are compared.
            string condition1 = "item_code='" + escape_sql_string(itemCode) + "' AND scale_order=1";
            DataTable dt1 = dto_IUC.GetDataTable(fields1, condition1);

            if (dt1.Rows.Count > 0)
            {
                // Both values use the same target unit, so the comparison below compares like with
                // like.
                absoluteItemOnhand = vo_Unit.GetAbsoluteItemOnhand(itemCode, dt1.Rows[0]["to_unit_id"].ToString(), false);
                absoluteReorderPoint = vo_Unit.GetAbsoluteReorderPoint(itemCode, dt1.Rows[0]["to_unit_id"].ToString());
            }
            else
            {
                // Without such a conversion row, on-hand stock and reorder point are read straight
                // from the item's unit data.
                DTO_ItemUnitData itemUnitData = new DTO_ItemUnitData();
                itemUnitData.Connection = Connection;
                if (useTransaction == true) itemUnitData.SetTransaction(Transaction);

                absoluteItemOnhand = itemUnitData.GetItemOnhand(itemCode);
                absoluteReorderPoint = itemUnitData.GetReorderPoint(itemCode);
            }


            // A reorder point of zero or below counts only when the system setting for detecting a
            // zero reorder point is on. For example with on-hand 0 and reorder point 0, the result
            // is false when the setting is off and true when it is on, since 0 <= 0. On-hand 5
            // with reorder point 10 gives true.
            if (dto_SC.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_detectZeroReorderpoint) == true || absoluteReorderPoint > 0)
            {
                //ตัดทิ้งถ้า detect เป็น 0 หรือ null และต้อง > 0
                if (absoluteItemOnhand <= absoluteReorderPoint) result = true; else result = false;
            }
            else
            {
                result = false;
            }

            return result;
        }

        #endregion

        /// <summary>
        /// re: inv_item.reg_group_no
        /// 
        /// toe: gmep, hmep, kmep, lmep, mmep, nmep
        /// </summary>
        /// <param name="regNo"></param>
        /// <returns></returns>
        public bool IsHerbalMedicineRegNo(string regNo)
        {
            bool result = false;
            string s = string.Empty;
            if (regNo != string.Empty)
            {
                s = regNo.Substring(0,1).ToUpper();
                if (s == "G" || s == "H" || s == "K" || s == "L" || s == "M" || s == "N")
                {
                    result = true;
                }
            }

            return result;
        }

    }
}
