/*
 * Holds one customer's id, name, type, contact title and payment terms as plain get/set properties
 * with no checks. The strings stay null and the day count stays 0 until set.
 */
namespace BradeLix
{
    class VT_CustomerData
    {
        private string _customer_id;
        private string _customer_name;
        private string _customer_type;
        private string _contact_title;
        /// <summary>
        /// The term is stored as whole days with no range check, so zero and negative values pass
        /// through unchanged.
        /// </summary>
        private int _payment_terms_days;

        public string customer_id
        {
            get { return _customer_id; }
            set { _customer_id = value; }
        }

        public string customer_name
        {
            get { return _customer_name; }
            set { _customer_name = value; }
        }

        public string customer_type
        {
            get { return _customer_type; }
            set { _customer_type = value; }
        }

        public string contact_title
        {
            get { return _contact_title; }
            set { _contact_title = value; }
        }

        public int payment_terms_days
        {
            get { return _payment_terms_days; }
            set { _payment_terms_days = value; }
        }
    }
}
