using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the pur_item_receipt table: goods received item by item, without an
    /// order (rc_id serial, vendor_id, order_type, received_date, item_code, lot_no, loc_id,
    /// unit_id, qty, unit_price, amount, vat_rate, vat_amount, net_amount, user_id).
    /// </summary>
    public class DTO_Pur_ItemReceipt : DTO_BASE
    {
        public DTO_Pur_ItemReceipt()
        {
            TableName = "pur_item_receipt";
            SerialFieldName = "rc_id";
        }

        public bool ItemExists(string itemCode)
        {
            return IsDataExists("item_code", itemCode, false, string.Empty);
        }
    }
}
