/*
 * Data access for the inv_med_type table, built on DTO_BASE. The constructor sets TableName, and
 * each method turns a med type id into a med_type_id filter for the inherited GetDataTable or
 * Delete calls.
 */
using System;
using System.Data;
using BradeLix;

namespace BradeLix
{
    public class DTO_MedType:DTO_BASE
    {
        public DTO_MedType()
        {
            TableName = "inv_med_type";
        }
        private static string SqlEscape(string Value)
        {
            // Doubles each single quote so the id stays inside the quoted literal, e.g. a'b
            // becomes a''b. Null stays null, and concatenating null yields the filter
            // med_type_id=''.
            return Value == null ? null : Value.Replace("'", "''");
        }
        public bool MedTypeExists(string MedTypeId)
        {
            bool Ret = false;
            string[] Col = {"med_type_id"};
            DataTable DT = GetDataTable(Col, "med_type_id='" + SqlEscape(MedTypeId) + "'");
            if (DT.Rows.Count > 0)
            {
                Ret = true;
            }
            return Ret;
        }
        public string MedTypeAttr(string MedTypeId)
        {
            string Ret = "";
            string[] Col = { "med_type_attr"};
            DataTable DT = GetDataTable(Col, "med_type_id='" + SqlEscape(MedTypeId) + "'");
            if (DT.Rows.Count > 0)
            {
                // Only the first row is read if several rows share the id; with no rows the result
                // stays an empty string.
                Ret = DT.Rows[0]["med_type_attr"].ToString();
                
            }
            return Ret;
        }
        public bool DeleteMedType(string MedTypeId)
        {
            return Delete("med_type_id='" + SqlEscape(MedTypeId) + "'") > 0;
        }
    }
}
