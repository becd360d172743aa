/*
 * Looks up, reads and deletes rows of sys_product_label_itemgroup through DTO_BASE query helpers:
 * it finds an id by exact name, reads a name by id, and deletes by id.
 */
using System.Data;


namespace BradeLix
{
    public class DTO_Sys_ProductLabelItemGroup : DTO_BASE
    {
        public DTO_Sys_ProductLabelItemGroup()
        {
            this.TableName = "sys_product_label_itemgroup";
            this.SerialFieldName = "itemgroup_id";
        }

        public int ItemGroupNameExists(string itemGroupName)
        {
            int result = 0;

            // The limit of one is set for this lookup and cleared after it. The method returns 0
            // when no group has the name and the first matching id otherwise.
            SetLimit(1);
            // Each single quote is doubled to fit inside the quoted literal, e.g. O'Neil becomes
            // O''Neil. A null name is searched as an empty one.
            string safeName = itemGroupName == null ? string.Empty : itemGroupName.Replace("'", "''");
            DataTable tb = GetDataTable(new string[] { "itemgroup_id" }, "itemgroup_name='" + safeName + "'");
            if (tb.Rows.Count > 0)
            {
                result = UTIL_Data.ToInt32(tb.Rows[0]["itemgroup_id"]);
            }
            ClearLimit();

            return result;
        }

        public string GetItemGroupName(int itemGroupId)
        {
            return get_field_value_string("itemgroup_name", "itemgroup_id", itemGroupId);
        }

        public bool Delete(int itemGroupId)
        {
            bool result = true;
            // Any exception from the delete gives false. The affected-row count is ignored, so an
            // id with no row still returns true.
            try
            {
                Delete("itemgroup_id=" + itemGroupId.ToString());
            }
            catch
            { 
                result = false; 
            }

            return result;
        }
    }
}
