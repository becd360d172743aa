/*
 * Looks up and removes rows of the inv_manufac_importer table through query helpers inherited from
 * DTO_BASE, keyed by the mi_id column. Name lookups build the SQL text by hand and pass the name
 * through EscapeSqlLiteral first. They compare after trimming and upper-casing both sides, so "abc
 * " and "ABC" match the same row. Each method issues its own query and nothing is kept between
 * calls.
 */
using System;
using System.Data;

namespace BradeLix
{
    public class DTO_ManufacImporter: DTO_BASE
    {
        public DTO_ManufacImporter()
        {
            // TableName and SerialFieldName are set here, before any query, so the inherited
            // methods work against this table and key column.
            TableName = "inv_manufac_importer";
            SerialFieldName = "mi_id";

        }

        /// <summary>
        /// Doubles each single quote so the value stays one SQL string literal, turning it's into
        /// it''s. A null input stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public bool ManufacImporterIdExists(int manufacImporterId)
        {
            return IsRowExists("mi_id=" + manufacImporterId.ToString());
        }

        public bool ManufacImporterNameExists(string manufacImporterName)
        {
            // A null name throws NullReferenceException at ToUpper before any query runs.
            return IsRowExists("trim(upper(mi_name))='" + EscapeSqlLiteral(manufacImporterName.ToUpper().Trim()) + "'");
        }

        public int GetManufacImporterId(string manufacImporterName)
        {
            int manufacImporterId = 0;
            // Returns 0 when no row matches. If several rows share the name, the first row the
            // query returns wins.
            DataTable dt = GetDataTable(new string[] { "mi_id" }, "upper(trim(mi_name))='" + EscapeSqlLiteral(manufacImporterName.Trim().ToUpper()) + "'");
            if (dt.Rows.Count > 0)
            {
                manufacImporterId = UTIL_Data.ToInt32(dt.Rows[0]["mi_id"]);
            }
            return manufacImporterId;
        }

        public bool IsActive(int manufacImporterId)
        {
            bool status = false;
            DataTable dt = GetDataTable(new string[] { "is_suppress" }, "mi_id=" + manufacImporterId.ToString());
            if (dt.Rows.Count > 0)
            {
                // The method returns false both for an id that does not exist and for a row whose
                // is_suppress is true.
                status = !Convert.ToBoolean(dt.Rows[0]["is_suppress"]);
            }
            return status;
        }

        public string GetManufacImporterName(int manufacImporterId)
        {
            return get_field_value_string("mi_name", "mi_id", manufacImporterId);
        }

        public string GetManufacImporterType(int manufacImporterId)
        {
            string type = get_field_value_string("mi_type", "mi_id", manufacImporterId);
            return type.ToUpper();
        }

        public bool Delete(int manufacImporterId)
        {
            bool result = true;
            try
            {
                // Any exception from the delete is swallowed and reported only as a false result.
                Delete("mi_id=" + manufacImporterId.ToString());
            }
            catch
            {
                result = false;
            }
            return result;
        }

    }
}
