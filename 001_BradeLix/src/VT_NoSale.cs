/*
 * Plain holder for an item and two dates; unset dates read as DateTime.MinValue.
 */
using System;

namespace BradeLix {
    class VT_NoSale{
        private string _item_code, _trade_name;
        private DateTime _last_pur_date, _last_sell_date;

        #region Accessor Functions
        public string item_code {
            get { return _item_code; }
            set { _item_code = value; }
        }
        public string trade_name {
            get { return _trade_name; }
            set { _trade_name = value; }
        }
        public DateTime last_pur_date {
            get { return _last_pur_date; }
            set { _last_pur_date = value; }
        }
        public DateTime last_sell_date {
            get { return _last_sell_date; }
            set { _last_sell_date = value; }
        }
        #endregion
    }
}
