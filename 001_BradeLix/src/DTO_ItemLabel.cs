/*
 * Reads one item's label texts (instruction, when to use, use for and warning) from the
 * inv_item_label table, keyed by item code. It can read either the base columns or their English
 * counterparts ending in "_en". Each language-aware method picks the column suffix from the
 * Language value, so every language other than English reads the unsuffixed columns. Where the
 * class builds SQL text itself, it first passes the item code through EscapeSqlValue. The
 * single-field getters hand the raw code to base-class helpers instead.
 */
using System;
using System.Data;

using System.Data.SqlClient;

namespace BradeLix
{
    class DTO_ItemLabel : DTO_BASE
    {
        public DTO_ItemLabel()
        {
            TableName = "inv_item_label";
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal; for example,
        /// O'Brien becomes O''Brien. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public bool ItemExists(string itemCode)
        {
            return IsDataExists("item_code", itemCode, false, string.Empty);
        }

        public string GetInstruction(string itemCode, Language language)
        {
            string translation = (language == Language.English) ? "_en" : "";
            // The column name is built from the suffix: English reads instruction_en, and any
            // other language reads instruction.
            return get_field_value_string("instruction" + translation, "item_code", itemCode);
        }

        public string GetWhenToUse(string itemCode, Language language)
        {
            string translation = (language == Language.English) ? "_en" : "";
            return get_field_value_string("when_to_use" + translation, "item_code", itemCode);
        }

        public string GetUseFor(string itemCode, Language language)
        {
            string translation = (language == Language.English) ? "_en" : "";
            return get_field_value_string("use_for" + translation, "item_code", itemCode);
        }

        public string GetWarning(string itemCode, Language language)
        {
            string translation = (language == Language.English) ? "_en" : "";
            return get_field_value_string("warning" + translation, "item_code", itemCode);
        }
        public DrugLabelInfo GetDrugLabelInfo(string itemCode, Language language)
        {
            DrugLabelInfo drugLabelInfo = default(DrugLabelInfo);
            drugLabelInfo.IsAvailable = false;

            string translation = (language == Language.English) ? "_en" : "";
            // Each column is aliased back to its unsuffixed name, so the row-reading code below
            // works unchanged for either language.
            string sql = "SELECT instruction" + translation + " AS instruction, when_to_use" + translation + " AS when_to_use, use_for" + translation + " AS use_for, warning" + translation + " AS warning FROM inv_item_label WHERE item_code='" + EscapeSqlValue(itemCode) + "'";

            DataTable dataTable = GetDataTable(sql);
            // Only the first row is read. When no row comes back, the result keeps IsAvailable
            // false and its text fields are left unset.
            if (dataTable.Rows.Count > 0)
            {
                drugLabelInfo.Instruction = dataTable.Rows[0]["instruction"].ToString();
                drugLabelInfo.WhenToUse = dataTable.Rows[0]["when_to_use"].ToString();
                drugLabelInfo.UseFor = dataTable.Rows[0]["use_for"].ToString();
                drugLabelInfo.Warning = dataTable.Rows[0]["warning"].ToString();

                // DBNull converts to an empty string through ToString, so a NULL column counts as
                // empty. One non-empty text is enough to mark the label available.
                if (drugLabelInfo.Instruction != string.Empty ||
                    drugLabelInfo.WhenToUse != string.Empty ||
                    drugLabelInfo.UseFor != string.Empty ||
                    drugLabelInfo.Warning != string.Empty
                    )
                {
                    drugLabelInfo.IsAvailable = true;
                }
            }
            return drugLabelInfo;
        }

        public bool IsItemLabelExists(string itemCode)
        {
            return IsRowExists("item_code='" + EscapeSqlValue(itemCode) + "'");
        }

        public bool IsItemLabelExists(string itemCode, Language language)
        {
            string translation = (language == Language.English) ? "_en" : "";
            string where_condition = "item_code='" + EscapeSqlValue(itemCode) + "'";
            // The OR tests are wrapped in parentheses so they apply only to this item code.
            // Without them, AND binds first, and any row with a non-empty when_to_use, use_for or
            // warning would match. A NULL column does not count as non-empty, since NULL<>'' is
            // never true in SQL.
            where_condition = where_condition + " AND (";
            where_condition = where_condition + "instruction" + translation + "<>''";
            where_condition = where_condition + " OR when_to_use" + translation + "<>''";
            where_condition = where_condition + " OR use_for" + translation + "<>''";
            where_condition = where_condition + " OR warning" + translation + "<>''";
            where_condition = where_condition + ")";
            return IsRowExists(where_condition);
        }
    }
}
