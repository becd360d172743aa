using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Checks and deletes generic drug names (inv_gen_name) against the items that name them.
    /// An item without a generic name has generic_name_id 0.
    /// </summary>
    public class VO_GenName : VO_BASE
    {
        public VO_GenName()
        {
            TableName = "inv_gen_name";
        }

        /// <summary>
        /// True when some item names some generic name.
        /// </summary>
        public bool AlreadyUsed()
        {
            clear_already_used_message();
            bool used = UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT 1 FROM inv_item AS a INNER JOIN inv_gen_name AS b ON a.generic_name_id=b.generic_name_id LIMIT 1") != null;
            if (used) add_already_used_message("พบว่ามีการใช้ชื่อสามัญทางยาในตารางข้อมูลสินค้าแล้ว");
            return used;
        }

        /// <summary>
        /// True when an item names this generic name; the message lists how many do.
        /// </summary>
        public bool AlreadyUsed(int genericNameId)
        {
            clear_already_used_message();
            int count = UTIL_Data.ToInt32(UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT COUNT(*) FROM inv_item WHERE generic_name_id=@generic_name_id",
                UTIL_DbCommand.Param("generic_name_id", genericNameId)));
            if (count > 0) add_already_used_message("พบว่ามีการใช้ชื่อสามัญทางยานี้ในข้อมูลสินค้า " + count.ToString() + " รายการ");
            return count > 0;
        }

        /// <summary>
        /// Deletes the generic name with its label texts, and takes it off the items that name it.
        /// </summary>
        public bool DeleteGenericNameCompletely(int genericNameId)
        {
            bool ok = UTIL_DbCommand.Execute(Connection, Transaction,
                "UPDATE inv_item SET generic_name_id=0 WHERE generic_name_id=@generic_name_id",
                UTIL_DbCommand.Param("generic_name_id", genericNameId)) >= 0;
            if (ok) ok = UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM inv_gen_name_label WHERE generic_name_id=@generic_name_id",
                UTIL_DbCommand.Param("generic_name_id", genericNameId)) >= 0;
            if (ok) ok = UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM inv_gen_name WHERE generic_name_id=@generic_name_id",
                UTIL_DbCommand.Param("generic_name_id", genericNameId)) > 0;
            return ok;
        }
    }
}
