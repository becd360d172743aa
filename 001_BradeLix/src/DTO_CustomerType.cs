/*
 * Reads and deletes rows of the sal_customer_type table through the query helpers inherited from
 * DTO_BASE, building each WHERE clause as text. Every caller-supplied code passes through
 * EscapeSqlText before it is quoted into a condition. The list and first-item lookups skip
 * suppressed rows and sort by customer_type.
 */
using System;
using System.Data;

namespace BradeLix
{
    public class DTO_CustomerType : DTO_BASE
    {
        public DTO_CustomerType()
        { 
            TableName = "sal_customer_type";
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one quoted SQL literal, e.g. O'K
        /// becomes O''K; null yields an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        public bool CustomerTypeExists(string customerType)
        {
            bool ret = false;
            string[] field = { "customer_type" };
            string condition = "customer_type='" + EscapeSqlText(customerType) + "'";
            DataTable dt = GetDataTable(field, condition);
            if (dt.Rows.Count > 0) ret = true;
            return ret;
        }

        public string GetCustomerTypeName(string customerType)
        {
            return get_field_value_string("customer_type_name", "customer_type", customerType);
        }

        public string[] GetCustomerTypes()
        {
            string[] result = new string[] { };
            ClearQueryParameters();
            string[] field = { "customer_type" };
            string condition = "NOT is_suppress";
            string[] orderByField = { "customer_type" };
            DataTable dt = GetDataTable(field, condition, orderByField);
            if (dt.Rows.Count > 0)
            {
                // The array grows by one slot per row and keeps the database order; with no
                // matching rows the empty array is returned, never null.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int resultLength = result.Length;
                    Array.Resize(ref result, resultLength + 1);
                    result[resultLength] = dt.Rows[i]["customer_type"].ToString();
                }
            }
            return result;
        }

        public string GetFirstCustomerType()
        {
            string result = string.Empty;

            ClearQueryParameters();
            // Limiting the sorted, non-suppressed query to one row makes the result the lowest
            // code in customer_type order, or an empty string when there is none.
            SetLimit(1);

            string[] field = { "customer_type" };
            string condition = "NOT is_suppress";
            string[] orderByField = { "customer_type" };
            DataTable dtSpec = GetDataTable(field, condition, orderByField);
            if (dtSpec.Rows.Count > 0)
            {
                result = dtSpec.Rows[0]["customer_type"].ToString();
            }

            return result;
        }

        public int GetCustomerTypeNumber()
        {
            return GetRowsCount("");
        }

        public bool DeleteCustomerType(string customerType)
        {
            int resultNumber = Delete("customer_type='" + EscapeSqlText(customerType) + "'");
            // True only when Delete returns a count above zero.
            return (resultNumber > 0 ? true : false);
        }
    }
}
