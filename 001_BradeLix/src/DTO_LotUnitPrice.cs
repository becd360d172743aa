using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the inv_lot_unit_price table: sale prices set for one lot, by unit and
    /// customer type (lot_no, unit_id, customer_type, lot_unit_price). Like DTO_ItemUnitPrice,
    /// which holds the prices set for the item.
    /// </summary>
    public class DTO_LotUnitPrice : DTO_BASE
    {
        public DTO_LotUnitPrice()
        {
            TableName = "inv_lot_unit_price";
        }

        private const string KEY = "lot_no=@lot_no AND unit_id=@unit_id AND customer_type=@customer_type";

        /// <summary>
        /// The number of prices with this lot, unit and customer type.
        /// </summary>
        public int PriceExists(string lotNo, string unitId, string customerType)
        {
            return UTIL_Data.ToInt32(UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT COUNT(*) FROM inv_lot_unit_price WHERE " + KEY,
                UTIL_DbCommand.Param("lot_no", lotNo), UTIL_DbCommand.Param("unit_id", unitId), UTIL_DbCommand.Param("customer_type", customerType)));
        }

        /// <summary>
        /// The price; -1 when none is set, so a missing price can be told from a zero one.
        /// </summary>
        public decimal GetPrice(string lotNo, string unitId, string customerType)
        {
            object value = UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT lot_unit_price FROM inv_lot_unit_price WHERE " + KEY,
                UTIL_DbCommand.Param("lot_no", lotNo), UTIL_DbCommand.Param("unit_id", unitId), UTIL_DbCommand.Param("customer_type", customerType));
            return value == null ? -1 : UTIL_Data.ToDecimal(value);
        }

        /// <summary>
        /// The price; 0 when none is set.
        /// </summary>
        public decimal GetLotUnitPrice(string lotNo, string unitId, string customerType)
        {
            decimal price = GetPrice(lotNo, unitId, customerType);
            return price < 0 ? 0 : price;
        }

        /// <summary>
        /// The lot's prices of a unit as text, e.g. "[A]100.00 ; [B]95.00".
        /// </summary>
        public string GetLotUnitPriceText(string lotNo, string unitId)
        {
            string text = string.Empty;
            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT customer_type, lot_unit_price FROM inv_lot_unit_price WHERE lot_no=@lot_no AND unit_id=@unit_id ORDER BY customer_type",
                UTIL_DbCommand.Param("lot_no", lotNo), UTIL_DbCommand.Param("unit_id", unitId));
            foreach (DataRow r in dt.Rows)
            {
                text += (text != string.Empty ? " ; " : "") + "[" + r["customer_type"] + "]"
                    + UTIL_Data.ToProperText(r["lot_unit_price"], APP_Config.CurrencyDecimal);
            }
            return text;
        }

        /// <summary>
        /// Updates the price or adds it; true when a row was written.
        /// </summary>
        public bool SaveLotUnitPrice(string lotNo, string unitId, string customerType, decimal lotUnitPrice)
        {
            string sql = PriceExists(lotNo, unitId, customerType) > 0
                ? "UPDATE inv_lot_unit_price SET lot_unit_price=@lot_unit_price WHERE " + KEY
                : "INSERT INTO inv_lot_unit_price (lot_no, unit_id, customer_type, lot_unit_price) VALUES (@lot_no, @unit_id, @customer_type, @lot_unit_price)";
            return UTIL_DbCommand.Execute(Connection, Transaction, sql,
                UTIL_DbCommand.Param("lot_no", lotNo), UTIL_DbCommand.Param("unit_id", unitId),
                UTIL_DbCommand.Param("customer_type", customerType), UTIL_DbCommand.Param("lot_unit_price", lotUnitPrice)) > 0;
        }

        public bool Delete(string lotNo, string unitId, string customerType)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction, "DELETE FROM inv_lot_unit_price WHERE " + KEY,
                UTIL_DbCommand.Param("lot_no", lotNo), UTIL_DbCommand.Param("unit_id", unitId), UTIL_DbCommand.Param("customer_type", customerType)) > 0;
        }

        /// <summary>
        /// Removes the prices in this unit of every lot of the item.
        /// </summary>
        public bool DeleteItemUnit(string itemCode, string unitId)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM inv_lot_unit_price WHERE unit_id=@unit_id AND lot_no IN (SELECT lot_no FROM inv_lot WHERE item_code=@item_code)",
                UTIL_DbCommand.Param("unit_id", unitId), UTIL_DbCommand.Param("item_code", itemCode)) >= 0;
        }

        /// <summary>
        /// True when some price is not a multiple of 0.25.
        /// </summary>
        public bool NeedToRoundPrices()
        {
            return UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT lot_no FROM inv_lot_unit_price WHERE (lot_unit_price % 0.25) > 0 LIMIT 1") != null;
        }

        private bool change_vat_all_price(decimal vatRate, bool addVat)
        {
            decimal factor = 1.0m + (vatRate * .01m);
            if (!addVat) factor = 1.0m / factor;
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "UPDATE inv_lot_unit_price SET lot_unit_price=round(lot_unit_price * @factor, @decimals)",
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
