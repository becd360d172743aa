/*
 * Holds one row of the inv_loc_onhand table as a plain data object with a field and property for
 * each column. The class has no logic; values are only stored and returned as they are set. It is
 * internal, so only code in the same assembly can use it.
 */
using System;

namespace BradeLix
{
    /// <summary>
    /// Filed list of table "inv_loc_onhand" (Data server).
    /// </summary>
    internal class VT_LocOnhand
    {
        private int _lo_id;
        private string _item_code;
        private string _item_type;
        private string _trade_name;
        private string _lot_no;
        private string _mfg_lot_no;
        private string _owner_id;
        private string _loc_id;
        private string _unit_id;
        private string _unit_desc;
        /// <summary>
        /// Both the location quantity and the overall on-hand quantity are kept as separate decimal
        /// values.
        /// </summary>
        private decimal _loc_onhand;
        private decimal _onhand;
        private decimal _lot_unit_cost;
        private decimal _amount;
        /// <summary>
        /// DateTime cannot be null, so a row without a set time reads as DateTime.MinValue.
        /// </summary>
        private DateTime _last_datetime;
        private string _last_update_by;

        /// <summary>
        /// Property names keep the table's lower-case, underscore column names instead of usual
        /// .NET casing.
        /// </summary>
        public int lo_id { get { return _lo_id; } set { _lo_id = value; } }
        public string item_code { get { return _item_code; } set { _item_code = value; } }
        public string item_type { get { return _item_type; } set { _item_type = value; } }
        public string trade_name { get { return _trade_name; } set { _trade_name = value; } }
        public string lot_no { get { return _lot_no; } set { _lot_no = value; } }
        public string mfg_lot_no { get { return _mfg_lot_no; } set { _mfg_lot_no = value; } }
        public string owner_id { get { return _owner_id; } set { _owner_id = value; } }
        public string loc_id { get { return _loc_id; } set { _loc_id = value; } }
        public string unit_id { get { return _unit_id; } set { _unit_id = value; } }
        public string unit_desc { get { return _unit_desc; } set { _unit_desc = value; } }
        public decimal loc_onhand { get { return _loc_onhand; } set { _loc_onhand = value; } }
        public decimal onhand { get { return _onhand; } set { _onhand = value; } }
        public decimal lot_unit_cost { get { return _lot_unit_cost; } set { _lot_unit_cost = value; } }
        public decimal amount { get { return _amount; } set { _amount = value; } }
        public DateTime last_datetime { get { return _last_datetime; } set { _last_datetime = value; } }
        public string last_update_by { get { return _last_update_by; } set { _last_update_by = value; } }
    }
}
