/*
 * Reads and deletes bill-of-materials parent rows in mfg_bom_parent, keyed by parent item code
 * and, in some queries, by parent unit id. Each lookup builds a WHERE clause, quoting caller
 * values through EscapeLiteral, and runs it with the base class query helpers. Several lookups
 * reset query parameters first, and IsParentItem sets and then clears a row limit around its
 * query. Validation and unit-description lookups use DTO_Item and DTO_Unit objects on this
 * object's connection. Validation also passes on the transaction when one is in use.
 */
namespace BradeLix
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;
    internal class DTO_Mfg_Bom_Parent : DTO_BASE
    {
        /// <summary>
        /// The table name and serial field are set first, because every query helper on the base
        /// class works against them.
        /// </summary>
        public DTO_Mfg_Bom_Parent()
        {
            base.TableName = "mfg_bom_parent";
            this.SerialFieldName = "bom_parent_id";
        }

        /// <summary>
        /// Doubles single quotes so that a value stays inside its quoted SQL literal: O'Neil
        /// becomes O''Neil. A null input gives null, which string concatenation turns into an empty
        /// literal, ''.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public BomParentInfo GetBomParentInfo(string parentItemCode)
        {
            BomParentInfo info = new BomParentInfo();
            base.ClearQueryParameters();
            // Joins inv_item (alias b) on parent_code = item_code and inv_unit (alias c) on
            // parent_unit_id = unit_id. The two JoinType entries keep the enum's default value.
            // The unit's local description is returned as unit_desc.
            DataTable table = this.GetJoinDataTable(new string[] { "inv_item", "inv_unit" }, new string[] { "a.parent_code", "b.item_code", "a.parent_unit_id", "c.unit_id" }, new JoinType[2], new string[] { "a.*", "b.trade_name", "c.unit_desc_local AS unit_desc" }, "parent_code='" + EscapeLiteral(parentItemCode) + "'");
            // Only the first matching row is read. When nothing matches, the newly constructed
            // info is returned unchanged.
            if (table.Rows.Count > 0)
            {
                info.BomParentId = UTIL_Data.ToInt32(table.Rows[0]["bom_parent_id"]);
                info.ItemCode = table.Rows[0]["parent_code"].ToString();
                info.TradeName = table.Rows[0]["trade_name"].ToString();
                info.BatchSize = UTIL_Data.ToDecimal(table.Rows[0]["batch_size"]);
                info.UnitId = table.Rows[0]["parent_unit_id"].ToString();
                info.UnitDesc = table.Rows[0]["unit_desc"].ToString();
            }
            return info;
        }

        /// <summary>
        /// Checks run in order: id above zero, item exists, batch size above zero, unit exists. A
        /// failed check skips the later database lookups.
        /// </summary>
        public bool ParentInfoValidate(BomParentInfo bomParentInfo)
        {
            bool isValid = true;
            if (bomParentInfo.BomParentId <= 0)
            {
                isValid = false;
            }
            if (isValid)
            {
                DTO_Item item = new DTO_Item();
                // The helper DTOs share this connection and, when one is in use, this transaction,
                // so their checks run inside the same unit of work.
                item.Connection = base.Connection;
                if (this.useTransaction)
                {
                    item.SetTransaction(base.Transaction);
                }
                if (!item.ItemExists(bomParentInfo.ItemCode))
                {
                    isValid = false;
                }
            }
            if (isValid && (bomParentInfo.BatchSize <= 0M))
            {
                isValid = false;
            }
            if (isValid)
            {
                DTO_Unit unit = new DTO_Unit();
                unit.Connection = base.Connection;
                if (this.useTransaction)
                {
                    unit.SetTransaction(base.Transaction);
                }
                if (!unit.UnitExists(bomParentInfo.UnitId))
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        public int GetBomParentId(string parentItemCode, string parentUnitId)
        {
            // Stays 0 when no row matches both the item code and the unit.
            int bomParentId = 0;
            DataTable table = this.GetDataTable(new string[] { "bom_parent_id" }, "parent_code='" + EscapeLiteral(parentItemCode) + "' AND parent_unit_id='" + EscapeLiteral(parentUnitId) + "'");
            if (table.Rows.Count > 0)
            {
                bomParentId = UTIL_Data.ToInt32(table.Rows[0]["bom_parent_id"]);
            }
            return bomParentId;
        }

        public int GetBomParentId(string parentItemCode)
        {
            int bomParentId = 0;
            base.ClearQueryParameters();
            DataTable table = this.GetDataTable(new string[] { "bom_parent_id" }, "parent_code='" + EscapeLiteral(parentItemCode) + "'");
            if (table.Rows.Count > 0)
            {
                bomParentId = UTIL_Data.ToInt32(table.Rows[0]["bom_parent_id"]);
            }
            return bomParentId;
        }

        public string GetBomParentUnitId(string parentItemCode)
        {
            // An empty string is returned when the item has no parent row.
            string parentUnitId = string.Empty;
            base.ClearQueryParameters();
            DataTable table = this.GetDataTable(new string[] { "parent_unit_id" }, "parent_code='" + EscapeLiteral(parentItemCode) + "'");
            if (table.Rows.Count > 0)
            {
                parentUnitId = table.Rows[0]["parent_unit_id"].ToString();
            }
            return parentUnitId;
        }

        public string GetBomParentUnitDesc(string parentItemCode)
        {
            DTO_Unit unit = new DTO_Unit();
            unit.Connection = base.Connection;
            // When the item has no parent row, an empty unit id is passed to the description
            // lookup.
            return unit.GetUnitDescriptionLocal(this.GetBomParentUnitId(parentItemCode));
        }

        public decimal GetBatchSize(int bomParentId)
        {
            return base.get_field_value_decimal("batch_size", "bom_parent_id", bomParentId);
        }

        public int GetRowCount(string parentItemCode)
        {
            int rowCount = 0;
            // The COUNT aggregate returns one row with the alias row_count, which holds 0 when the
            // item has no parent rows.
            DataTable table = this.GetDataTable(new string[] { "COUNT(bom_parent_id) AS row_count" }, "parent_code='" + EscapeLiteral(parentItemCode) + "'");
            if (table.Rows.Count > 0)
            {
                rowCount = UTIL_Data.ToInt32(table.Rows[0]["row_count"]);
            }
            return rowCount;
        }

        public bool RowExists(string parentItemCode, string parentUnitId)
        {
            bool rowExists = false;
            base.ClearQueryParameters();
            if (this.GetDataTable(new string[] { "bom_parent_id" }, "parent_code='" + EscapeLiteral(parentItemCode) + "' AND parent_unit_id='" + EscapeLiteral(parentUnitId) + "'").Rows.Count > 0)
            {
                rowExists = true;
            }
            return rowExists;
        }

        public bool IsParentItem(string parentItemCode)
        {
            bool isParentItem = false;
            base.ClearQueryParameters();
            // One row is enough to prove existence. The limit is cleared after the query so that
            // later queries on this object return all rows.
            base.SetLimit(1);
            if (this.GetDataTable(new string[] { "bom_parent_id" }, "parent_code='" + EscapeLiteral(parentItemCode) + "'").Rows.Count > 0)
            {
                isParentItem = true;
            }
            base.ClearLimit();
            return isParentItem;
        }

        public bool Delete(string parentItemCode, string parentUnitId)
        {
            // True when the base Delete reports at least one row removed for that item and unit
            // pair.
            return (this.Delete("parent_code='" + EscapeLiteral(parentItemCode) + "' AND parent_unit_id='" + EscapeLiteral(parentUnitId) + "'") > 0);
        }
    }
}
