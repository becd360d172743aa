/*
 * Reads single fields of sys_drug_label_size rows by size_id through DTO_BASE getters, builds a
 * display name from a full row read, and deletes by id.
 */
using System.Data;


namespace BradeLix
{
    public class DTO_Sys_DrugLabelSize : DTO_BASE
    {
        public DTO_Sys_DrugLabelSize()
        {
            this.TableName = "sys_drug_label_size";
            this.SerialFieldName = "size_id";
        }

        public string GetSizeName(int sizeId)
        {
            return get_field_value_string("size_name", "size_id", sizeId);
        }

        public int GetWidth(int sizeId)
        {
            return get_field_value_int32("width", "size_id", sizeId);
        }

        public int GetHeight(int sizeId)
        {
            return get_field_value_int32("height", "size_id", sizeId);
        }

        public bool IsSystemSize(int sizeId)
        {
            return get_field_value_boolean("is_system_size", "size_id", sizeId);
        }

        public string GetFullSizeName(int sizeId)
        {
            string st = string.Empty;

            ClearQueryParameters();
            // GetFullSizeName returns an empty string when no row has this id.
            DataTable tb = GetDataTable(new string[] { "*" }, "size_id=" + sizeId.ToString());
            if (tb.Rows.Count > 0)
            {
                string sizeName = tb.Rows[0]["size_name"].ToString();
                st = tb.Rows[0]["width"].ToString() + " mm x " + tb.Rows[0]["height"].ToString() + " mm";
                // The name is put in front only when it is not empty; e.g. name "Small", width 50,
                // height 30 gives "Small (50 mm x 30 mm)", while an empty name gives just "50 mm x
                // 30 mm".
                if (sizeName != string.Empty)
                {
                    st = sizeName + " (" + st + ")";
                }
            }
            return st;
        }

        public bool Delete(int sizeId)
        {
            // The result is true only when at least one row was removed.
            return (Delete("size_id=" + sizeId.ToString()) > 0);
        }
    }
}
