/*
 * Offers static helpers for data access: a linear search of a DataTable column by string value,
 * and a builder for a SQL expression that joins address columns from two caller-named table
 * aliases into one space-separated text.
 */
using System.Data;

namespace BradeLix
{
    public class UTIL_DataTable : UTIL_BASE
    {
        public UTIL_DataTable()
        {
            
        }

        /// <summary>
        /// Returns the index of the first row whose cell, converted with ToString, equals value
        /// exactly, or -1 when nothing matches or the table is empty.
        /// </summary>
        public static int FindRowIndex(ref DataTable dt, int columnIndex, string value)
        {
            int index = -1;
            

            // LET'S LOOP TO FIND THE ROW
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][columnIndex].ToString() == value)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        public static string SQL_FIELD_PersonAddress_Local(string _table_sys_person_alias, string _table_sys_province_alias)
        {
            string _text = string.Empty;

            string _p = _table_sys_person_alias;
            string _pv = _table_sys_province_alias;

            _text += _p + ".address";
            // _text is never empty here, so every separator is added. With aliases p and pv, the
            // result starts p.address || CASE WHEN p.road<>'' THEN ' ' ELSE '' END || p.road.
            if (_text != string.Empty)
                _text += " || CASE WHEN " + _p + ".road<>'' THEN ' ' ELSE '' END || ";
            _text += _p + ".road";

            if (_text != string.Empty)
                _text += " || CASE WHEN " + _p + ".tambol<>'' THEN ' ' ELSE '' END || ";
            _text += _p + ".tambol";

            if (_text != string.Empty)
                _text += " || CASE WHEN " + _p + ".amphur<>'' THEN ' ' ELSE '' END || ";
            _text += _p + ".amphur";

            if (_text != string.Empty)
                _text += " || CASE WHEN " + _pv + ".province_name<>'' THEN ' ' ELSE '' END || ";
            _text += _pv + ".province_name";

            if (_text != string.Empty)
                _text += " || CASE WHEN " + _p + ".postal_code<>'' THEN ' ' ELSE '' END || ";
            _text += _p + ".postal_code";

            return _text;
        }


        
    }
}
