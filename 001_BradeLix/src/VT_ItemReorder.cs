/*
 * Plain holder for one reorder row. All values, counts included, are stored as already formatted
 * strings, so nothing here does arithmetic or sorts them by number.
 */
namespace BradeLix {
    class VT_ItemReorder {
        private string _item_code, _trade_name;
        /// <summary>
        /// These hold display text, not numbers; parse them before comparing or summing.
        /// </summary>
        private string _onhand_text, _lot_size_text, _reorder_point_text, _last_order_price_text, _estimated_amount_text;
        private string _last_vendor_name;

        #region Accessor Functions
        /// <summary>
        /// Setters store whatever they are given, null included.
        /// </summary>
        public string item_code {
            get { return _item_code; }
            set { _item_code = value; }
        }
        public string trade_name {
            get { return _trade_name; }
            set { _trade_name = value; }
        }
        public string onhand_text {
            get { return _onhand_text; }
            set { _onhand_text = value; }
        }
        public string lot_size_text {
            get { return _lot_size_text; }
            set { _lot_size_text = value; }
        }
        public string reorder_point_text {
            get { return _reorder_point_text; }
            set { _reorder_point_text = value; }
        }
        public string last_order_price_text {
            get { return _last_order_price_text; }
            set { _last_order_price_text = value; }
        }
        public string estimated_amount_text {
            get { return _estimated_amount_text; }
            set { _estimated_amount_text = value; }
        }
        public string last_vendor_name {
            get { return _last_vendor_name; }
            set { _last_vendor_name = value; }
        }
        #endregion
    }
}
