/*
 * Handles manufacturer/importer rows in table inv_manufac_importer. AlreadyUsed checks whether any
 * item row still refers to an id and adds a message when one does. DeleteManufacImporterCompletely
 * clears that reference on items and then deletes the row itself. Both methods reuse this object's
 * connection and, when it is enabled, its transaction.
 */
using System.Data;
using System.Data.SqlClient;

namespace BradeLix
{
    public class VO_ManufacImporter : VO_BASE
    {
        public VO_ManufacImporter()
        {
            TableName = "inv_manufac_importer";
        }

        public bool AlreadyUsed(int manufacImporterId)
        {
            bool result = false;

            DTO_ManufacImporter dtoMfg = new DTO_ManufacImporter();
            dtoMfg.Connection = this.Connection;
            if (this.useTransaction)
                dtoMfg.SetTransaction(this.Transaction);
            string manufacName = dtoMfg.GetManufacImporterName(manufacImporterId);

            DTO_Item dto = new DTO_Item();
            dto.Connection = this.Connection;
            if (this.useTransaction)
                dto.SetTransaction(this.Transaction);
            // Only whether a referencing item exists matters here, so one row is enough.
            dto.SetLimit(1);

            // Check "inv_item" table
            DataTable dtb = dto.GetDataTable(new string[] { "item_code" },
                "mi_id=" + manufacImporterId.ToString());
            if (dtb.Rows.Count > 0)
            {
                result = true;
                add_already_used_message("พบว่ามีการใช้ชื่อผู้ผลิต/ผู้นำเข้า "
                    + manufacName.ToString()
                    + " ในตารางข้อมูลรายการสินค้าหลักแล้วจำนวน "
                    + dtb.Rows.Count.ToString()
                    + " รายการ");
            }

            dto = null;

            return result;
        }

        /// <summary>
        /// It returns false if the delete reports failure or if any step throws; the exception
        /// itself is not passed on.
        /// </summary>
        public bool DeleteManufacImporterCompletely(int manufacImporterId)
        {
            bool result = true;

            try
            {
                DTO_Item dtoItem = new DTO_Item();
                dtoItem.Connection = this.Connection;
                if (this.useTransaction)
                    dtoItem.SetTransaction(this.Transaction);

                DTO_ManufacImporter dtoMfg = new DTO_ManufacImporter();
                dtoMfg.Connection = this.Connection;
                if (this.useTransaction)
                    dtoMfg.SetTransaction(this.Transaction);

                if (result == true)
                {
                    // Item references are set to null before the delete, so items never point to a
                    // removed id. Inside a transaction, both changes belong to the same
                    // transaction.
                    dtoItem.SetNullValue("mi_id");
                    dtoItem.Update("mi_id=" + manufacImporterId.ToString());
                }

                if (result == true)
                    if (!dtoMfg.Delete(manufacImporterId))
                        result = false;
            }
            catch
            {
                result = false;
            }

            return result;
        }
    }
}
