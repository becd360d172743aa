using System;
using System.Data;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Checks and deletes storage locations (inv_location) against the tables that refer to them.
    /// </summary>
    public class VO_Location : VO_BASE
    {
        public VO_Location()
        {
            TableName = "inv_location";
        }

        /// <summary>
        /// False for an unknown location, with a warning when asked for.
        /// </summary>
        public bool TestLocationExists(string locationId, bool showAlertMessage)
        {
            DTO_Location dtoLocation = new DTO_Location();
            dtoLocation.Connection = Connection;
            if (useTransaction) dtoLocation.SetTransaction(Transaction);
            bool exists = dtoLocation.LocationExists(locationId);
            if (!exists && showAlertMessage)
            {
                MessageBox.Show("ไม่พบที่เก็บ '" + locationId + "' ในฐานข้อมูล.", "คำเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return exists;
        }

        /// <summary>
        /// True when stock, stock history, an item's default location, a sale, a receipt or a
        /// goods return names the location; each use found adds a message.
        /// </summary>
        public bool AlreadyUsed(string locationId)
        {
            clear_already_used_message();
            string[,] uses = {
                { "inv_loc_onhand", "loc_id", "ข้อมูลสินค้าคงเหลือตามที่เก็บ" },
                { "inv_history", "t_loc_id", "ประวัติการเคลื่อนไหวของสินค้า" },
                { "inv_history", "t_to_loc_id", "ประวัติการโอนย้ายสินค้า" },
                { "inv_item", "default_loc_id", "ข้อมูลที่เก็บหลักของสินค้า" },
                { "sal_invoice_detail", "loc_id", "ข้อมูลการขาย" },
                { "pur_order_detail", "receive_loc_id", "ข้อมูลการรับสินค้า" },
                { "pur_item_receipt", "loc_id", "ข้อมูลการรับสินค้าทีละรายการ" },
                { "sal_goodsreturn_row", "loc_id", "ข้อมูลการรับคืนสินค้า" } };
            bool used = false;
            for (int i = 0; i < uses.GetLength(0); i++)
            {
                if (UTIL_DbCommand.GetScalar(Connection, Transaction,
                    "SELECT 1 FROM " + uses[i, 0] + " WHERE " + uses[i, 1] + "=@loc_id LIMIT 1",
                    UTIL_DbCommand.Param("loc_id", locationId ?? string.Empty)) != null)
                {
                    used = true;
                    add_already_used_message("พบว่ามีการใช้ที่เก็บ '" + locationId + "' ในตาราง" + uses[i, 2] + "แล้ว");
                }
            }
            return used;
        }

        /// <summary>
        /// Deletes a location no table refers to; false when it is in use or nothing was deleted.
        /// </summary>
        public bool SafeDeleteLocation(string locationId)
        {
            if (AlreadyUsed(locationId)) return false;
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM inv_location WHERE loc_id=@loc_id", UTIL_DbCommand.Param("loc_id", locationId ?? string.Empty)) > 0;
        }
    }
}
