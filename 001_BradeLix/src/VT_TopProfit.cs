/*
 * Plain holder for an item with its last sell date and two decimal amounts; setters store values
 * unchecked.
 */
using System;

namespace BradeLix
{
    class VT_TopProfit
    {
        private string _item_code, _trade_name;
        private DateTime _last_sell_date;
        /// <summary>
        /// Decimal amounts start at 0 until assigned.
        /// </summary>
        private decimal _sell_amount, _profit;

        #region Accessor Functions
        public string item_code {
            get { return _item_code; }
            set { _item_code = value; }
        }
        public string trade_name {
            get { return _trade_name; }
            set { _trade_name = value; }
        }
        public DateTime last_sell_date {
            get { return _last_sell_date; }
            set { _last_sell_date = value; }
        }
        public decimal sell_amount {
            get { return _sell_amount; }
            set { _sell_amount = value; }
        }
        public decimal profit {
            get { return _profit; }
            set { _profit = value; }
        }
        #endregion
    }
}
