using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the mfg_product_set table: a product set made up in the shop (set_id
    /// serial, parent_code the set's item, lot_no the lot it was made into, set_qty and
    /// set_unit_id how many were made, set_loc_id, set_date). Its components are in
    /// mfg_product_set_child.
    /// </summary>
    public class DTO_Mfg_productSet : DTO_BASE
    {
        public DTO_Mfg_productSet()
        {
            TableName = "mfg_product_set";
            SerialFieldName = "set_id";
        }

        /// <summary>
        /// The set made into this lot; 0 when there is none.
        /// </summary>
        public int GetSetId(string lotNo)
        {
            return get_field_value_int32("set_id", "lot_no", lotNo);
        }

        public decimal GetSetQty(int setId)
        {
            return get_field_value_decimal("set_qty", "set_id", setId);
        }

        public string GetSetUnitId(int setId)
        {
            return get_field_value_string("set_unit_id", "set_id", setId);
        }

        public bool IsParentItem(string itemCode)
        {
            return IsDataExists("parent_code", itemCode);
        }

        /// <summary>
        /// True when the lot was made as a product set.
        /// </summary>
        public bool IsParentLot(string lotNo)
        {
            return IsDataExists("lot_no", lotNo);
        }

        /// <summary>
        /// True when the lot was made as a set that has components.
        /// </summary>
        public bool HasChild(string lotNo)
        {
            return UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT b.set_list_id FROM mfg_product_set AS a INNER JOIN mfg_product_set_child AS b ON a.set_id=b.set_id"
                + " WHERE a.lot_no=@lot_no LIMIT 1",
                UTIL_DbCommand.Param("lot_no", lotNo ?? string.Empty)) != null;
        }
    }
}
