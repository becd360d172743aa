/*
 * Reads per-document settings (two part types and a running-number length) from the sys_doc table,
 * each as a 32-bit integer looked up by document code through the base class's field lookup.
 */
using System.Windows.Forms;
using System.Data.Common;

namespace Database_Upgrade_to_4_1
{
    public class DTO_Doc : DTO_BASE
    {
        public DTO_Doc()
            : base()
        {
            this.TableName = "sys_doc";
        }

        public int GetPartType1(string docCode)
        {
            return get_field_value_int32("part_type1", "doc_code", docCode);
        }

        public int GetPartType2(string docCode)
        {
            return get_field_value_int32("part_type2", "doc_code", docCode);
        }

        public int GetRunningNumberLength(string docCode)
        {
            return get_field_value_int32("number_length", "doc_code", docCode);
        }
    }
}
