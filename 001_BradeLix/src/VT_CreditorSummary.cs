/*
 * Holds one summary row (id, name and a decimal amount) as plain get/set properties.
 */
namespace BradeLix 
{
    /// <summary>
    /// Internal and logic-free; tt_pending starts at 0 and the strings at null until set.
    /// </summary>
    class VT_CreditorSummary
    {
        private string _vendor_id;
        public string vendor_id
        {
            get { return _vendor_id; }
            set { _vendor_id = value; }
        }
        private string _vendor_name;
        public string vendor_name
        {
            get { return _vendor_name; }
            set { _vendor_name = value; }
        }
        private decimal _tt_pending;
        public decimal tt_pending
        {
            get { return _tt_pending; }
            set { _tt_pending = value; }
        }
    }
}
