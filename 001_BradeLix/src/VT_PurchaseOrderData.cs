/*
 * Carries one order line of a purchase order as typed values. These are the item, the ordered unit
 * and quantity, and the quoted price with its discount, VAT and net amounts before and after VAT.
 * It has no behaviour of its own: each property passes straight through to its private field. All
 * totals are stored exactly as assigned and none is recomputed from unit price, quantity or rate.
 * Unlike VT_PurchaseOrderDetail, it holds no receiving data and identifies its line by the string
 * po_shop_id rather than an int id.
 */
namespace BradeLix
{
    /// <summary>
    /// Internal by default, because no access modifier is given.
    /// </summary>
    class VT_PurchaseOrderData
    {
        /// <summary>
        /// po_shop_id is a plain string key, and nothing in this class ties it to a purchase order
        /// number.
        /// </summary>
        private string _po_shop_id; 
        private string _item_code; 
        private string _trade_name; 
        private string _order_unit_id; 
        private string _order_unit_desc; 
        /// <summary>
        /// Quantities and money are decimal, so fractional quantities and exact cent amounts are
        /// stored without binary rounding.
        /// </summary>
        private decimal _order_qty; 
        private decimal _quote_unit_price; 
        /// <summary>
        /// quote_amount is not computed from order_qty times quote_unit_price. A caller that
        /// changes either of those must set quote_amount again.
        /// </summary>
        private decimal _quote_amount;

        private decimal _quote_vat_rate;
        private decimal _quote_discount_amount;
        private decimal _quote_net_amount_exc_vat;
        private decimal _quote_vat_amount;
        /// <summary>
        /// The exc-VAT, VAT and inc-VAT amounts are separate fields. Nothing checks that the
        /// inc-VAT value equals the other two added together.
        /// </summary>
        private decimal _quote_net_amount_inc_vat;


        public string po_shop_id
        {
            get
            {
                return this._po_shop_id;
            }
            set
            {
                this._po_shop_id = value;
            }
        } 

        public string item_code
        {
            get
            {
                return this._item_code;
            }
            set
            {
                this._item_code = value;
            }
        } 

        public string trade_name
        {
            get
            {
                return this._trade_name;
            }
            set
            {
                this._trade_name = value;
            }
        } 

        public string order_unit_id
        {
            get
            {
                return this._order_unit_id;
            }
            set
            {
                this._order_unit_id = value;
            }
        } 

        public string order_unit_desc
        {
            get
            {
                return this._order_unit_desc;
            }
            set
            {
                this._order_unit_desc = value;
            }
        } 

        public decimal order_qty
        {
            get
            {
                return this._order_qty;
            }
            set
            {
                this._order_qty = value;
            }
        } 

        public decimal quote_unit_price
        {
            get
            {
                return this._quote_unit_price;
            }
            set
            {
                this._quote_unit_price = value;
            }
        } 

        public decimal quote_amount
        {
            get
            {
                return this._quote_amount;
            }
            set
            {
                this._quote_amount = value;
            }
        }

        public decimal quote_vat_rate
        {
            get
            {
                return this._quote_vat_rate;
            }
            set
            {
                this._quote_vat_rate = value;
            }
        }

        public decimal quote_discount_amount
        {
            get
            {
                return this._quote_discount_amount;
            }
            set
            {
                this._quote_discount_amount = value;
            }
        }

        public decimal quote_net_amount_exc_vat
        {
            get
            {
                return this._quote_net_amount_exc_vat;
            }
            set
            {
                this._quote_net_amount_exc_vat = value;
            }
        }

        public decimal quote_vat_amount
        {
            get
            {
                return this._quote_vat_amount;
            }
            set
            {
                this._quote_vat_amount = value;
            }
        }

        public decimal quote_net_amount_inc_vat
        {
            get
            {
                return this._quote_net_amount_inc_vat;
            }
            set
            {
                this._quote_net_amount_inc_vat = value;
            }
        }
    }
}
