/*
 * Holds one summary row (id, name and a decimal amount) as plain get/set properties.
 */
namespace BradeLix 
{
    /// <summary>
    /// Internal and logic-free; tt_pending starts at 0 and both strings at null until set.
    /// </summary>
    class VT_DebtorSummary
    {
        private string _customer_id;
        public string customer_id
        {
            get { return _customer_id; }
            set { _customer_id = value; }
        }
        private string _customer_name;
        public string customer_name
        {
            get { return _customer_name; }
            set { _customer_name = value; }
        }
        private decimal _tt_pending;
        public decimal tt_pending
        {
            get { return _tt_pending; }
            set { _tt_pending = value; }
        }
    }
}
