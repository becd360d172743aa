using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the inv_location table (storage locations): loc_id, loc_name, shop_id,
    /// is_suppress, and the sale locations' flag is_sale_loc and order sale_loc_seq.
    /// </summary>
    public class DTO_Location : DTO_BASE
    {
        public DTO_Location()
        {
            TableName = "inv_location";
        }

        private string[] get_location_ids(string sql)
        {
            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction, sql);
            string[] ids = new string[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++) ids[i] = dt.Rows[i]["loc_id"].ToString();
            return ids;
        }

        public bool LocationExists(string locationId)
        {
            return IsDataExists("loc_id", locationId);
        }

        public bool IsActive(string locationId)
        {
            return LocationExists(locationId) && !get_field_value_boolean("is_suppress", "loc_id", locationId);
        }

        public string GetLocationName(string locationId)
        {
            return get_field_value_string("loc_name", "loc_id", locationId);
        }

        public string[] GetLocationIds(SortDirection sortDirection)
        {
            return get_location_ids("SELECT loc_id FROM inv_location ORDER BY loc_id" + (sortDirection == SortDirection.Descending ? " DESC" : ""));
        }

        /// <summary>
        /// The first location in use by id, or empty when there is none.
        /// </summary>
        public string GetFirstActiveLocationId()
        {
            string[] ids = get_location_ids("SELECT loc_id FROM inv_location WHERE NOT is_suppress ORDER BY loc_id LIMIT 1");
            return ids.Length > 0 ? ids[0] : string.Empty;
        }

        /// <summary>
        /// The sale locations in use, in their sale order.
        /// </summary>
        public string[] GetSaleLocationIds()
        {
            return get_location_ids("SELECT loc_id FROM inv_location WHERE is_sale_loc AND NOT is_suppress ORDER BY sale_loc_seq, loc_id");
        }

        public string GetFirstSaleLocationId()
        {
            string[] ids = GetSaleLocationIds();
            return ids.Length > 0 ? ids[0] : string.Empty;
        }

        /// <summary>
        /// The sale locations as text for a message, e.g. "A01, B02".
        /// </summary>
        public string GetSaleLocationIdList()
        {
            return string.Join(", ", GetSaleLocationIds());
        }

        public bool IsSaleLocation(string locationId)
        {
            return get_field_value_boolean("is_sale_loc", "loc_id", locationId);
        }

        public int GetSaleLocationSequence(string locationId)
        {
            return get_field_value_int32("sale_loc_seq", "loc_id", locationId);
        }

        public bool SetSaleLocSeq(string locationId, int saleLocationSequence)
        {
            return set_field_value_int32("sale_loc_seq", saleLocationSequence, "loc_id", locationId);
        }

        /// <summary>
        /// A location made a sale location goes last in the sale order; one taken off keeps
        /// sequence 0.
        /// </summary>
        public bool SetIsSaleLocation(string locationId, bool isSaleLocation)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "UPDATE inv_location SET is_sale_loc=@is_sale_loc, sale_loc_seq="
                + (isSaleLocation ? "(SELECT COALESCE(MAX(sale_loc_seq), 0) + 1 FROM inv_location WHERE is_sale_loc)" : "0")
                + " WHERE loc_id=@loc_id",
                UTIL_DbCommand.Param("is_sale_loc", isSaleLocation), UTIL_DbCommand.Param("loc_id", locationId)) > 0;
        }
    }
}
