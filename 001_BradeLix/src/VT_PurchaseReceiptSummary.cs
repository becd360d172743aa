/*
 * Holds one summary line of purchased items for a vendor: item code and trade name, quantity with
 * its unit description, and the amount, unit price, VAT and net figures. Every property is a plain
 * get/set over its field, with no checks and no derived values.
 */
namespace BradeLix
{
    class VT_PurchaseReceiptSummary
    {
        private string _vendor_id;
        private string _item_code;
        private string _trade_name;
        /// <summary>
        /// The quantity is a decimal, so fractional quantities fit. The amount, unit price, VAT and
        /// net values are stored as given, and no calculation links them to qty.
        /// </summary>
        private decimal _qty;
        private string _unit_desc;
        private decimal _amount;
        private decimal _unit_price;
        private decimal _vat_amount;
        private decimal _net_amount;

        public string vendor_id
        {
            get { return _vendor_id; }
            set { _vendor_id = value; }
        }

        public string item_code
        {
            get { return _item_code; }
            set { _item_code = value; }
        }

        public string trade_name
        {
            get { return _trade_name; }
            set { _trade_name = value; }
        }

        public decimal qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

        public string unit_desc
        {
            get { return _unit_desc; }
            set { _unit_desc = value; }
        }

        public decimal amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        public decimal unit_price
        {
            get { return _unit_price; }
            set { _unit_price = value; }
        }

        public decimal vat_amount
        {
            get { return _vat_amount; }
            set { _vat_amount = value; }
        }

        public decimal net_amount
        {
            get { return _net_amount; }
            set { _net_amount = value; }
        }
    }
}
