/*
 * Queries and deletes rows of the pur_vendor table, and builds SQL text that turns a vendor and
 * its sys_person row into a display name or a search string. The static builders expect the vendor
 * table aliased a and the person table b, the same aliases GetProperName uses in its join.
 * GetDataFromTable fills each row's name by calling GetProperName, so it issues one extra query
 * per vendor.
 */
using System;
using System.Security.Cryptography;
using Npgsql;
using NpgsqlTypes;
using System.Data;

namespace BradeLix
{
    public class DTO_Vendor : DTO_BASE
    {
        public enum dbField { vendor_id }

        public DTO_Vendor()
        {
            TableName = "pur_vendor";
        }

        /// <summary>
        /// Doubles single quotes so a vendor id stays one SQL literal; null becomes an empty
        /// string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true when a one-row probe of vendor_id finds nothing; ClearQueryParameters runs
        /// both before and after the probe that uses SetLimit(1).
        /// </summary>
        public bool IsEmptyVendor()
        {
            bool result = true;
        
            ClearQueryParameters();

            string[] field = { "vendor_id" };
            string condition = "";
            SetLimit(1);
            DataTable dt = GetDataTable(field, condition);

            if (dt.Rows.Count > 0)
            {
                result = false;
            }

            ClearQueryParameters();
            return result;
        }

        /// <summary>
        /// Builds a SQL expression of the company name followed by the person part in square
        /// brackets when both exist. The person part joins first, last and parenthesised nick
        /// names, adding spaces only between non-empty pieces. With company Co, first A, last B and
        /// nick C it yields Co [A B (C)]; with no company it yields A B (C); with only a company it
        /// yields Co.
        /// </summary>
        public static string GetProperVendorNameField()
        {
            string result = string.Empty;

            string fieldPerson = "(b.first_name || (CASE WHEN (b.first_name<>'' AND b.last_name<>'') THEN ' ' ELSE '' END) || b.last_name || (CASE WHEN ((b.first_name<>'' OR b.last_name<>'') AND b.nick_name<>'') THEN ' ' ELSE '' END) || (CASE WHEN b.nick_name<>'' THEN '(' ELSE '' END) || b.nick_name || (CASE WHEN b.nick_name<>'' THEN ')' ELSE '' END))";
            
            result = "a.company_name";
            result += " || CASE WHEN (a.company_name<>'' AND (b.first_name<>'' OR b.last_name<>'' OR b.nick_name<>'')) THEN ' [' ELSE '' END ";
            result += " || " + fieldPerson;
            result += " || CASE WHEN (a.company_name<>'' AND (b.first_name<>'' OR b.last_name<>'' OR b.nick_name<>'')) THEN ']' ELSE '' END";
            
            return result;
        }

        /// <summary>
        /// Concatenates all name fields and, for each phone and mobile number, five copies that
        /// each drop one kind of separator: comma, dash, either parenthesis, or space.
        /// </summary>
        public static string GetFullSearchField()
        {
            return "(a.company_name || b.first_name || b.last_name || b.nick_name || replace(b.phone_number,',','') || replace(b.phone_number,'-','') || replace(b.phone_number,'(','')  || replace(b.phone_number,')','')|| replace(b.phone_number,' ','') || replace(b.mobile_number,',','') || replace(b.mobile_number,'-','') || replace(b.mobile_number,'(','')  || replace(b.mobile_number,')','')|| replace(b.mobile_number,' ',''))";
        }

        public bool VendorExists(string vendorId)
        {
            bool ret = false;
            string[] field = { "vendor_id" };                        
            DataTable dt = GetDataTable(field, "vendor_id='" + EscapeSqlText(vendorId) + "'");

            if (dt.Rows.Count > 0)
            {
                ret = true;
            }

            return ret;
        }

        public string GetCompanyName(string vendorId)
        {
            string companyName = string.Empty;
            string[] field = { "company_name" };
            DataTable dt = GetDataTable(field, "vendor_id='" + EscapeSqlText(vendorId) + "'");
            if (dt.Rows.Count > 0)
            {
                companyName = dt.Rows[0]["company_name"].ToString();
            }
            return companyName;
        }

        public string GetProperName(string vendorId)
        {
            string name = string.Empty;
            
            // An empty id skips the query and returns an empty name.
            if (vendorId != string.Empty)
            {
                string vendorTitle = string.Empty;
                string fieldName = "(b.first_name || ' ' || b.last_name || (CASE WHEN b.nick_name<>'' THEN ' (' ELSE '' END) || b.nick_name || (CASE WHEN b.nick_name<>'' THEN ')' ELSE '' END))";
                // The company name wins when non-empty; otherwise first and last names are joined
                // by a space and the nick name is put in parentheses, e.g. A B (C).
                vendorTitle = "(CASE WHEN a.company_name<>'' THEN a.company_name ELSE " + fieldName + " END)";
                
                string[] table = { "sys_person" };
                string[] joinField = { "vendor_id", "person_id" };
                JoinType[] joinType = { JoinType.Inner };
                string[] field = { vendorTitle + " AS name" };
                string condition = "a.vendor_id='" + EscapeSqlText(vendorId) + "'";
                
                DataTable dt = GetJoinDataTable(table, joinField, joinType, field, condition);
                if (dt.Rows.Count > 0)
                {
                    name = dt.Rows[0]["name"].ToString();
                }
            }

            return name;
        }

        public DataTable GetDataFromTable()
        {
            DataTable dt = new DataTable();
            
            // vendor_name starts as an empty literal column so the loop below has a slot to
            // overwrite with GetProperName's result.
            string[] field = { "vendor_id", "'' AS vendor_name", "contact_title", "payment_terms_days" };
            string condition = "";
            string[] fieldOrderBy = { "vendor_id" };
            
            dt = GetDataTable(field, condition, fieldOrderBy);
            
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["vendor_name"] = GetProperName(dt.Rows[i]["vendor_id"].ToString());
            }
            
            return dt;
        }

        public bool DeleteVendor(string vendorId)
        {
            int resultNumber = Delete("vendor_id='" + EscapeSqlText(vendorId) + "'");
            return (resultNumber > 0 ? true : false);
        }
    }
}
