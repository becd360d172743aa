/*
 * Plain holder for one item's per-unit row. Quantities and prices are held as decimal, while the
 * on-hand figure is kept as text.
 */
namespace BradeLix
{
    class VT_ItemUnitData
    {
        private string _item_code, _trade_name, _unit_id, _unit_desc;
        /// <summary>
        /// Held as text, unlike the decimal fields below, so it cannot be used in arithmetic
        /// without parsing.
        /// </summary>
        private string _onhand_text;
        private decimal _lot_size, _reorder_point;
        /// <summary>
        /// Decimal keeps money values exact in base ten, which binary floating-point types cannot.
        /// </summary>
        private decimal _item_unit_cost, _item_unit_pricer, _item_unit_pricew;
        private bool _is_suppress;

        #region Accessor Functions
        /// <summary>
        /// Accessors store values as given, null strings included.
        /// </summary>
        public string item_code {
            get { return _item_code; }
            set { _item_code = value; }
        }
        public string trade_name {
            get { return _trade_name; }
            set { _trade_name = value; }
        }
        public string unit_id {
            get { return _unit_id; }
            set { _unit_id = value; }
        }
        public string unit_desc {
            get { return _unit_desc; }
            set { _unit_desc = value; }
        }
        public string onhand_text {
            get { return _onhand_text; }
            set { _onhand_text = value; }
        }
        public decimal lot_size {
            get { return _lot_size; }
            set { _lot_size = value; }
        }
        public decimal reorder_point {
            get { return _reorder_point; }
            set { _reorder_point = value; }
        }
        public decimal item_unit_cost {
            get { return _item_unit_cost; }
            set { _item_unit_cost = value; }
        }
        public decimal item_unit_pricer {
            get { return _item_unit_pricer; }
            set { _item_unit_pricer = value; }
        }
        public decimal item_unit_pricew {
            get { return _item_unit_pricew; }
            set { _item_unit_pricew = value; }
        }
        public bool is_suppress {
            get { return _is_suppress; }
            set { _is_suppress = value; }
        }
        #endregion
    }
}
