/*
 * Internal data holder for one lot's details: lot numbers, item code, trade name, owner, three
 * dates, on-hand text and two day counts. Every property is a plain get/set over a private backing
 * field, with no checks and no computed values.
 */
using System;

namespace BradeLix
{
    class VT_LotData
    {
        private string _lot_no;
        private string _mfg_lot_no;
        private string _item_code;
        private string _trade_name;
        private string _owner_id;
        /// <summary>
        /// Unset DateTime fields hold DateTime.MinValue, so a missing date reads as that value
        /// rather than as null.
        /// </summary>
        private DateTime _lot_receive_date;
        private DateTime _lot_create_date;
        private DateTime _lot_expire_date;
        /// <summary>
        /// The on-hand value is kept as a string, so no arithmetic is done with it here.
        /// </summary>
        private string _onhand_text;
        /// <summary>
        /// Both day counts start at 0 and are stored as given; nothing here derives them from
        /// lot_expire_date, so callers must keep them consistent.
        /// </summary>
        private int _expired_days;
        private int _expired_remain_days;

        public string lot_no
        {
            get { return _lot_no; }
            set { _lot_no = value; }
        }
        public string mfg_lot_no
        {
            get { return _mfg_lot_no; }
            set { _mfg_lot_no = value; }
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
        public string owner_id
        {
            get { return _owner_id; }
            set { _owner_id = value; }
        }
        public DateTime lot_receive_date
        {
            get { return _lot_receive_date; }
            set { _lot_receive_date = value; }
        }
        public DateTime lot_create_date
        {
            get { return _lot_create_date; }
            set { _lot_create_date = value; }
        }
        public DateTime lot_expire_date
        {
            get { return _lot_expire_date; }
            set { _lot_expire_date = value; }
        }
        public string onhand_text
        {
            get { return _onhand_text; }
            set { _onhand_text = value; }
        }
        public int expired_days
        {
            get { return _expired_days; }
            set { _expired_days = value; }
        }
        public int expired_remain_days
        {
            get { return _expired_remain_days; }
            set { _expired_remain_days = value; }
        }
    }
}
