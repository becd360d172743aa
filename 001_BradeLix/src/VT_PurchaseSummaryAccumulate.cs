/*
 * Holds one summary row of counts and decimal amounts as plain get/set properties, with no logic.
 */
namespace BradeLix 
{
    /// <summary>
    /// Unlike the other value holders, this class is public and can be used outside the assembly.
    /// </summary>
    public class VT_PurchaseSummaryAccumulate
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
        /// <summary>
        /// Both counts are ints that start at 0; nothing checks that they are not negative.
        /// </summary>
        private int _number_of_order;
        public int number_of_order
        {
            get { return _number_of_order; }
            set { _number_of_order = value; }
        }
        private int _number_of_item;
        public int number_of_item
        {
            get { return _number_of_item; }
            set { _number_of_item = value; }
        }
        /// <summary>
        /// The three amounts are stored independently; tt_net_amount is not worked out from
        /// tt_amount and tt_vat_amount.
        /// </summary>
        private decimal _tt_amount;
        public decimal tt_amount
        {
            get { return _tt_amount; }
            set { _tt_amount = value; }
        }
        private decimal _tt_vat_amount;
        public decimal tt_vat_amount
        {
            get { return _tt_vat_amount; }
            set { _tt_vat_amount = value; }
        }
        private decimal _tt_net_amount;
        public decimal tt_net_amount
        {
            get { return _tt_net_amount; }
            set { _tt_net_amount = value; }
        }
    }
}
