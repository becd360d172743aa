/*
 * Holds four customer-type values in a mutable object whose public properties only read and write
 * private backing fields, with no validation or database access of their own.
 */
using System.Data.SqlClient;

namespace BradeLix
{
    public class VT_CustomerType
    {
        private string _customer_type;
        private string _customer_type_name;
        private string _customer_type_desc;
        /// <summary>
        /// Starts as false, and the three strings start as null, until a caller assigns them.
        /// </summary>
        private bool _is_suppress;

        public string customer_type
        {
            get { return _customer_type; }
            set { _customer_type = value; }
        }
        public string customer_type_name
        {
            get { return _customer_type_name; }
            set { _customer_type_name = value; }
        }
        public string customer_type_desc
        {
            get { return _customer_type_desc; }
            set { _customer_type_desc = value; }
        }
        public bool is_suppress
        {
            get { return _is_suppress; }
            set { _is_suppress = value; }
        }
    }
}
