using System;
using System.Collections.Generic;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the inv_item_unit_conv table: the chain of an item's units from the
    /// smallest up. Each row says that one from_unit_id holds factor to_unit_id, and scale_order
    /// numbers the rows from 1, so the to_unit_id of row 1 is the smallest unit and the
    /// from_unit_id of the last row the biggest.
    /// </summary>
    public class DTO_ItemUnitConv : DTO_BASE
    {
        private string itemCode = string.Empty;
        /// <summary>
        /// The item GenerateConversion() and the ...ByDesc methods work on.
        /// </summary>
        public string ItemCode { get { return itemCode; } set { itemCode = value; } }

        public DTO_ItemUnitConv()
        {
            TableName = "inv_item_unit_conv";
        }

        public void ClearAll()
        {
            itemCode = string.Empty;
            ClearValues();
            ClearQueryParameters();
        }

        public bool ItemExists(string itemCode)
        {
            return IsDataExists("item_code", itemCode, false, string.Empty);
        }

        private DataTable get_chain(string itemCode)
        {
            return UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT from_unit_id, to_unit_id, factor, scale_order FROM inv_item_unit_conv WHERE item_code=@item_code ORDER BY scale_order",
                UTIL_DbCommand.Param("item_code", itemCode ?? string.Empty));
        }

        private bool insert_row(string itemCode, string fromUnitId, string toUnitId, decimal factor, int scaleOrder)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "INSERT INTO inv_item_unit_conv (item_code, from_unit_id, to_unit_id, factor, scale_order)"
                + " VALUES (@item_code, @from_unit_id, @to_unit_id, @factor, @scale_order)",
                UTIL_DbCommand.Param("item_code", itemCode), UTIL_DbCommand.Param("from_unit_id", fromUnitId),
                UTIL_DbCommand.Param("to_unit_id", toUnitId), UTIL_DbCommand.Param("factor", factor),
                UTIL_DbCommand.Param("scale_order", scaleOrder)) > 0;
        }

        private bool delete_chain(string itemCode)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM inv_item_unit_conv WHERE item_code=@item_code",
                UTIL_DbCommand.Param("item_code", itemCode ?? string.Empty)) >= 0;
        }

        /// <summary>
        /// Writes the chain again as given (from smallest up), numbering scale_order from 1.
        /// </summary>
        private bool write_chain(string itemCode, List<string> units, List<decimal> factors)
        {
            bool ok = delete_chain(itemCode);
            for (int i = 0; ok && i + 1 < units.Count; i++)
            {
                ok = insert_row(itemCode, units[i + 1], units[i], factors[i], i + 1);
            }
            return ok;
        }

        public bool Delete(string itemCode, string fromUnitId, string toUnitId)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM inv_item_unit_conv WHERE item_code=@item_code AND from_unit_id=@from_unit_id AND to_unit_id=@to_unit_id",
                UTIL_DbCommand.Param("item_code", itemCode), UTIL_DbCommand.Param("from_unit_id", fromUnitId),
                UTIL_DbCommand.Param("to_unit_id", toUnitId)) >= 0;
        }

        /// <summary>
        /// Takes a unit out of the item's chain. A unit in the middle is bridged: the unit above
        /// it then holds the product of both factors of the unit below.
        /// </summary>
        public bool DeleteItemUnit(string itemCode, string unitId)
        {
            DataTable dt = get_chain(itemCode);
            if (dt.Rows.Count == 0) return true;
            List<string> units = new List<string>();
            List<decimal> factors = new List<decimal>();
            units.Add(dt.Rows[0]["to_unit_id"].ToString());
            foreach (DataRow r in dt.Rows)
            {
                units.Add(r["from_unit_id"].ToString());
                factors.Add(UTIL_Data.ToDecimal(r["factor"]));
            }
            int i = units.IndexOf(unitId);
            if (i < 0) return true;
            if (i == 0)
            {
                factors.RemoveAt(0);
            }
            else if (i == units.Count - 1)
            {
                factors.RemoveAt(i - 1);
            }
            else
            {
                factors[i - 1] = factors[i - 1] * factors[i];
                factors.RemoveAt(i);
            }
            units.RemoveAt(i);
            return write_chain(itemCode, units, factors);
        }

        /// <summary>
        /// The from unit of the top row of the chain; empty without a chain.
        /// </summary>
        public string GetBiggestUnitId(string itemCode)
        {
            DataTable dt = get_chain(itemCode);
            return dt.Rows.Count > 0 ? dt.Rows[dt.Rows.Count - 1]["from_unit_id"].ToString() : string.Empty;
        }

        /// <summary>
        /// True for a unit with a smaller and a bigger unit in the chain.
        /// </summary>
        public bool IsInterUnit(string itemCode, string unitId)
        {
            bool isTo = false, isFrom = false;
            foreach (DataRow r in get_chain(itemCode).Rows)
            {
                if (r["to_unit_id"].ToString() == unitId) isTo = true;
                if (r["from_unit_id"].ToString() == unitId) isFrom = true;
            }
            return isTo && isFrom;
        }

        /// <summary>
        /// Builds the chain of ItemCode again from its units (inv_item_unit_data): units already
        /// in the chain keep their order and factors, other units go on top with factor 1.
        /// </summary>
        public bool GenerateConversion()
        {
            DataTable chain = get_chain(itemCode);
            DataTable itemUnits = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT unit_id FROM inv_item_unit_data WHERE item_code=@item_code ORDER BY unit_id",
                UTIL_DbCommand.Param("item_code", itemCode));
            List<string> present = new List<string>();
            foreach (DataRow r in itemUnits.Rows) present.Add(r["unit_id"].ToString());

            List<string> units = new List<string>();
            Dictionary<string, decimal> factorBelow = new Dictionary<string, decimal>();
            if (chain.Rows.Count > 0) units.Add(chain.Rows[0]["to_unit_id"].ToString());
            foreach (DataRow r in chain.Rows)
            {
                units.Add(r["from_unit_id"].ToString());
                factorBelow[r["from_unit_id"] + "\n" + r["to_unit_id"]] = UTIL_Data.ToDecimal(r["factor"]);
            }
            units.RemoveAll(u => !present.Contains(u));
            foreach (string u in present) if (!units.Contains(u)) units.Add(u);

            List<decimal> factors = new List<decimal>();
            for (int i = 0; i + 1 < units.Count; i++)
            {
                decimal f;
                factors.Add(factorBelow.TryGetValue(units[i + 1] + "\n" + units[i], out f) ? f : 1);
            }
            return write_chain(itemCode, units, factors);
        }

        /// <summary>
        /// Puts a unit just added to the item on top of its chain, with factor 1.
        /// </summary>
        public bool GenerateConversion(string itemCode, string unitId)
        {
            DataTable chain = get_chain(itemCode);
            if (chain.Rows.Count == 0)
            {
                this.itemCode = itemCode;
                return GenerateConversion();
            }
            string biggest = chain.Rows[chain.Rows.Count - 1]["from_unit_id"].ToString();
            if (biggest == unitId || IsInterUnit(itemCode, unitId) || chain.Rows[0]["to_unit_id"].ToString() == unitId) return true;
            return insert_row(itemCode, unitId, biggest, 1, UTIL_Data.ToInt32(chain.Rows[chain.Rows.Count - 1]["scale_order"]) + 1);
        }

        private string get_unit_id(string unitDesc)
        {
            DTO_Unit unit = new DTO_Unit();
            unit.Connection = Connection;
            if (useTransaction) unit.SetTransaction(Transaction);
            return unit.GetUnitId(unitDesc);
        }

        /// <summary>
        /// Puts the unit named newUnitDesc where the unit named oldUnitDesc is in ItemCode's
        /// chain; when the new unit is in the chain already, the two change places.
        /// </summary>
        public bool UpdateUnitIdByDesc(string oldUnitDesc, string newUnitDesc)
        {
            string oldId = get_unit_id(oldUnitDesc);
            string newId = get_unit_id(newUnitDesc);
            if (oldId == string.Empty || newId == string.Empty || oldId == newId) return false;
            bool ok = true;
            foreach (string column in new string[] { "from_unit_id", "to_unit_id" })
            {
                if (UTIL_DbCommand.Execute(Connection, Transaction,
                    "UPDATE inv_item_unit_conv SET " + column + "=(CASE WHEN " + column + "=@old_id THEN @new_id ELSE @old_id END)"
                    + " WHERE item_code=@item_code AND " + column + " IN (@old_id, @new_id)",
                    UTIL_DbCommand.Param("item_code", itemCode), UTIL_DbCommand.Param("old_id", oldId),
                    UTIL_DbCommand.Param("new_id", newId)) < 0) ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Sets how many of the unit named toUnitDesc one of the unit named fromUnitDesc holds,
        /// in ItemCode's chain.
        /// </summary>
        public bool UpdateFactorByDesc(string fromUnitDesc, string toUnitDesc, decimal factor)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "UPDATE inv_item_unit_conv SET factor=@factor WHERE item_code=@item_code AND from_unit_id=@from_unit_id AND to_unit_id=@to_unit_id",
                UTIL_DbCommand.Param("factor", factor), UTIL_DbCommand.Param("item_code", itemCode),
                UTIL_DbCommand.Param("from_unit_id", get_unit_id(fromUnitDesc)), UTIL_DbCommand.Param("to_unit_id", get_unit_id(toUnitDesc))) > 0;
        }
    }
}
