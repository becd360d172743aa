using System;
using System.Data;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Checks and deletes medicine types (inv_med_type) against the items that carry them.
    /// </summary>
    public class VO_MedType : VO_BASE
    {
        public VO_MedType()
        {
            TableName = "inv_med_type";
        }

        private DTO_MedType new_dto()
        {
            DTO_MedType dto = new DTO_MedType();
            dto.Connection = Connection;
            if (useTransaction) dto.SetTransaction(Transaction);
            return dto;
        }

        /// <summary>
        /// False for an unknown type, with a warning when asked for.
        /// </summary>
        public bool CheckMedTypeExists(string medTypeId, bool showAlertMessage)
        {
            bool exists = new_dto().MedTypeExists(medTypeId);
            if (!exists && showAlertMessage)
            {
                MessageBox.Show("ไม่พบประเภทยา '" + medTypeId + "' ในฐานข้อมูล.", "คำเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return exists;
        }

        /// <summary>
        /// True when an item is of this type.
        /// </summary>
        public bool AlreadyUsed(string medTypeId)
        {
            clear_already_used_message();
            bool used = UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT 1 FROM inv_item WHERE med_type_id=@med_type_id LIMIT 1",
                UTIL_DbCommand.Param("med_type_id", medTypeId ?? string.Empty)) != null;
            if (used) add_already_used_message("พบว่ามีการใช้ประเภทยา '" + medTypeId + "' ในตารางข้อมูลสินค้าแล้ว");
            return used;
        }

        /// <summary>
        /// Deletes a type no item carries; false when it is in use or nothing was deleted.
        /// </summary>
        public bool SafeDeleteMedType(string medTypeId)
        {
            if (AlreadyUsed(medTypeId)) return false;
            return new_dto().DeleteMedType(medTypeId);
        }
    }
}
