using System;
using System.Collections.Generic;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the inv_item_level_price table: prices by quantity bought. Each row
    /// (lp_id serial, item_code, unit_id, min_qty, item_level_amount) says what min_qty of the
    /// unit cost together.
    /// </summary>
    public class DTO_ItemLevelPrice : DTO_BASE
    {
        public DTO_ItemLevelPrice()
        {
            TableName = "inv_item_level_price";
            SerialFieldName = "lp_id";
        }

        public bool ItemExists(string itemCode)
        {
            return IsDataExists("item_code", itemCode, false, string.Empty);
        }

        /// <summary>
        /// The number of rows of the item and unit at this quantity.
        /// </summary>
        public int RowExists(string itemCode, string unitId, decimal minQty)
        {
            return UTIL_Data.ToInt32(UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT COUNT(*) FROM inv_item_level_price WHERE item_code=@item_code AND unit_id=@unit_id AND min_qty=@min_qty",
                UTIL_DbCommand.Param("item_code", itemCode), UTIL_DbCommand.Param("unit_id", unitId), UTIL_DbCommand.Param("min_qty", minQty)));
        }

        /// <summary>
        /// Adds a row and returns its lp_id; 0 when the insert fails.
        /// </summary>
        public int SetRowData(string itemCode, string unitId, decimal minQty, decimal itemLevelAmount)
        {
            return UTIL_Data.ToInt32(UTIL_DbCommand.GetScalar(Connection, Transaction,
                "INSERT INTO inv_item_level_price (item_code, unit_id, min_qty, item_level_amount)"
                + " VALUES (@item_code, @unit_id, @min_qty, @item_level_amount) RETURNING lp_id",
                UTIL_DbCommand.Param("item_code", itemCode), UTIL_DbCommand.Param("unit_id", unitId),
                UTIL_DbCommand.Param("min_qty", minQty), UTIL_DbCommand.Param("item_level_amount", itemLevelAmount)));
        }

        public bool SetMinimunQuantity(int lpId, decimal minQty)
        {
            return set_field_value_decimal("min_qty", minQty, "lp_id", lpId.ToString());
        }

        public bool SetItemLevelAmount(int lpId, decimal itemLevelAmount)
        {
            return set_field_value_decimal("item_level_amount", itemLevelAmount, "lp_id", lpId.ToString());
        }

        public bool Delete(int lpId)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM inv_item_level_price WHERE lp_id=@lp_id", UTIL_DbCommand.Param("lp_id", lpId)) > 0;
        }

        /// <summary>
        /// The smallest quantity priced for the item and unit; 0 when none is.
        /// </summary>
        public decimal GetLowestMinQty(string itemCode, string unitId)
        {
            return UTIL_Data.ToDecimal(UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT MIN(min_qty) FROM inv_item_level_price WHERE item_code=@item_code AND unit_id=@unit_id",
                UTIL_DbCommand.Param("item_code", itemCode), UTIL_DbCommand.Param("unit_id", unitId)));
        }

        /// <summary>
        /// The amount of the row at this quantity; -1 when there is no such row.
        /// </summary>
        public decimal GetPrice(string itemCode, string unitId, decimal minQty)
        {
            object value = UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT item_level_amount FROM inv_item_level_price WHERE item_code=@item_code AND unit_id=@unit_id AND min_qty=@min_qty",
                UTIL_DbCommand.Param("item_code", itemCode), UTIL_DbCommand.Param("unit_id", unitId), UTIL_DbCommand.Param("min_qty", minQty));
            return value == null ? -1 : UTIL_Data.ToDecimal(value);
        }

        /// <summary>
        /// The price of a quantity by the rows of its item and unit: the biggest row that fits
        /// gives MinQty and ItemLevelAmount; what is left over is priced the same way again and
        /// again (ExceedAmount), and a rest below every row at the smallest row's unit price.
        /// AmountText lists the parts, e.g. "100.00 + 20.00". All zero when no row fits.
        /// </summary>
        public ItemLevelPriceInfo GetPriceInfo(string itemCode, string unitId, decimal saleQty)
        {
            ItemLevelPriceInfo info = new ItemLevelPriceInfo();
            info.AmountText = string.Empty;
            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT min_qty, item_level_amount FROM inv_item_level_price WHERE item_code=@item_code AND unit_id=@unit_id AND min_qty>0"
                + " ORDER BY min_qty DESC",
                UTIL_DbCommand.Param("item_code", itemCode), UTIL_DbCommand.Param("unit_id", unitId));
            if (dt.Rows.Count == 0) return info;

            List<string> parts = new List<string>();
            decimal rest = Math.Abs(saleQty);
            bool first = true;
            foreach (DataRow r in dt.Rows)
            {
                decimal minQty = UTIL_Data.ToDecimal(r["min_qty"]);
                decimal amount = UTIL_Data.ToDecimal(r["item_level_amount"]);
                while (rest >= minQty)
                {
                    if (first)
                    {
                        info.MinQty = minQty;
                        info.ItemLevelAmount = amount;
                        first = false;
                    }
                    else
                    {
                        info.ExceedAmount += amount;
                    }
                    parts.Add(UTIL_Data.ToProperText(amount, APP_Config.CurrencyDecimal));
                    rest -= minQty;
                }
            }
            if (first) return info;
            if (rest > 0)
            {
                DataRow smallest = dt.Rows[dt.Rows.Count - 1];
                decimal restAmount = Math.Round(rest * UTIL_Data.ToDecimal(smallest["item_level_amount"]) / UTIL_Data.ToDecimal(smallest["min_qty"]), APP_Config.CurrencyDecimal);
                info.ExceedAmount += restAmount;
                parts.Add(UTIL_Data.ToProperText(restAmount, APP_Config.CurrencyDecimal));
            }
            info.AmountText = string.Join(" + ", parts.ToArray());
            return info;
        }

        /// <summary>
        /// True when some amount is not a multiple of 0.25.
        /// </summary>
        public bool NeedToRoundPrices()
        {
            return UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT lp_id FROM inv_item_level_price WHERE (item_level_amount % 0.25) > 0 LIMIT 1") != null;
        }

        private bool change_vat_all_price(decimal vatRate, bool addVat)
        {
            decimal factor = 1.0m + (vatRate * .01m);
            if (!addVat) factor = 1.0m / factor;
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "UPDATE inv_item_level_price SET item_level_amount=round(item_level_amount * @factor, @decimals)",
                UTIL_DbCommand.Param("factor", factor), UTIL_DbCommand.Param("decimals", APP_Config.CurrencyDecimal)) >= 0;
        }

        public bool AddVatToAllPrice(decimal vatRate)
        {
            return change_vat_all_price(vatRate, true);
        }

        public bool ExtractVatFromAllPrice(decimal vatRate)
        {
            return change_vat_all_price(vatRate, false);
        }
    }
}
