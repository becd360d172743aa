/*
 * Plain data holder for one line of a return order. It carries identifiers, item and lot details,
 * unit, quantity, unit cost and amount. Each value is a read-write property over a private field,
 * with no checks.
 */
using System;

namespace BradeLix {
    class VT_RtrnOrderDetail {

        #region Private Properties
        private int _rtrn_order_detail_id;
        private string _rtrn_order_no;
        private string _item_code;
        private string _trade_name;
        private string _lot_no;
        private string _mfg_lot_no;
        /// <summary>
        /// DateTime is a value type, so an unset expiry date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _lot_expire_date;
        private string _unit_id;
        private string _unit_desc;
        /// <summary>
        /// The decimal fields start at zero until set.
        /// </summary>
        private decimal _qty;
        private decimal _unit_cost;
        private decimal _amount;
        #endregion

        #region Public Properties

        public int rtrn_order_detail_id {
            get { return _rtrn_order_detail_id; }
            set { _rtrn_order_detail_id = value; }
        }
        public string rtrn_order_no {
            get { return _rtrn_order_no; }
            set { _rtrn_order_no = value; }
        }
        public string item_code {
            get { return _item_code; }
            set { _item_code = value; }
        }
        public string trade_name {
            get { return _trade_name; }
            set { _trade_name = value; }
        }
        public string lot_no {
            get { return _lot_no; }
            set { _lot_no = value; }
        }
        public string mfg_lot_no {
            get { return _mfg_lot_no; }
            set { _mfg_lot_no = value; }
        }
        public DateTime lot_expire_date {
            get { return _lot_expire_date; }
            set { _lot_expire_date = value; }
        }
        public string unit_id {
            get { return _unit_id; }
            set { _unit_id = value; }
        }
        public string unit_desc {
            get { return _unit_desc; }
            set { _unit_desc = value; }
        }
        public decimal qty {
            get { return _qty; }
            set { _qty = value; }
        }
        public decimal unit_cost {
            get { return _unit_cost; }
            set { _unit_cost = value; }
        }
        /// <summary>
        /// Stored as given. Nothing in this class derives amount from qty and unit_cost, so callers
        /// must keep the three consistent themselves.
        /// </summary>
        public decimal amount {
            get { return _amount; }
            set { _amount = value; }
        }
        #endregion


    }
}
