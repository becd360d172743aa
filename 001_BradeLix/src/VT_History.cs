/*
 * Defines two mutable record types: one for a single entry with identifiers, locations, units,
 * timestamps, quantity and money values, and a narrower one carrying two totals. Each property
 * only reads or writes its private backing field. Neither class checks values, derives one field
 * from another or touches a database, so the code that fills them decides whether the values are
 * consistent. Neither class has an access modifier, so both are internal to their assembly.
 */
using System;
using System.Data.SqlClient;


namespace BradeLix
{
    /// <summary>
    /// A new instance holds null strings, zero numbers and DateTime.MinValue dates, so reading an
    /// unset property returns those defaults rather than failing.
    /// </summary>
    class VT_History
    {
        private int _history_id;
        private string _ref_no;
        private string _item_code;
        private string _trade_name;
        private string _lot_no;
        private string _owner_id;
        /// <summary>
        /// Kept apart from _t_date_enter; setting either date never changes the other.
        /// </summary>
        private DateTime _t_datetime;
        private string _t_type;
        private string _t_loc_id;
        /// <summary>
        /// Independent of _t_loc_id: nothing here requires a destination to be present or to differ
        /// from the source.
        /// </summary>
        private string _t_to_loc_id;
        private string _t_unit_id;
        private string _t_unit_desc;
        /// <summary>
        /// Independent of _t_unit_id, with the same lack of pairing rules as the location fields.
        /// </summary>
        private string _t_to_unit_id;
        /// <summary>
        /// Decimal keeps quantities and money in base-ten arithmetic, so values such as 0.1 are
        /// stored exactly, unlike double.
        /// </summary>
        private decimal _t_qty;
        private decimal _t_unit_value;
        /// <summary>
        /// Not computed from t_qty and t_unit_value: with t_qty 3 and t_unit_value 2.50 this stays
        /// 0 until 7.50 is assigned.
        /// </summary>
        private decimal _t_amount;
        private string _reason_id;
        private DateTime _t_date_enter;
        private string _t_enter_by;

        public int history_id
        {
            get { return _history_id; }
            set { _history_id = value; }
        }
        public string ref_no
        {
            get { return _ref_no; }
            set { _ref_no = value; }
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
        public string lot_no
        {
            get { return _lot_no; }
            set { _lot_no = value; }
        }
        public string owner_id
        {
            get { return _owner_id; }
            set { _owner_id = value; }
        }
        public DateTime t_datetime
        {
            get { return _t_datetime; }
            set { _t_datetime = value; }
        }
        public string t_type
        {
            get { return _t_type; }
            set { _t_type = value; }
        }
        public string t_loc_id
        {
            get { return _t_loc_id; }
            set { _t_loc_id = value; }
        }
        public string t_to_loc_id
        {
            get { return _t_to_loc_id; }
            set { _t_to_loc_id = value; }
        }
        public string t_unit_id
        {
            get { return _t_unit_id; }
            set { _t_unit_id = value; }
        }
        public string t_unit_desc
        {
            get { return _t_unit_desc; }
            set { _t_unit_desc = value; }
        }
        public string t_to_unit_id
        {
            get { return _t_to_unit_id; }
            set { _t_to_unit_id = value; }
        }
        public decimal t_qty
        {
            get { return _t_qty; }
            set { _t_qty = value; }
        }
        public decimal t_unit_value
        {
            get { return _t_unit_value; }
            set { _t_unit_value = value; }
        }
        public decimal t_amount
        {
            get { return _t_amount; }
            set { _t_amount = value; }
        }
        public string reason_id
        {
            get { return _reason_id; }
            set { _reason_id = value; }
        }
        public DateTime t_date_enter
        {
            get { return _t_date_enter; }
            set { _t_date_enter = value; }
        }
        public string t_enter_by
        {
            get { return _t_enter_by; }
            set { _t_enter_by = value; }
        }
    }

    /// <summary>
    /// Carries a subset of VT_History's descriptive fields plus two totals, but has no ref_no,
    /// lot_no, t_datetime or history_id, so an instance does not record which entries or dates its
    /// totals came from.
    /// </summary>
    class VT_HistorySummaryDateRange
    {
        private string _item_code;
        private string _trade_name;
        private string _owner_id;
        private string _t_loc_id;
        private string _t_unit_id;
        private string _t_unit_desc;
        /// <summary>
        /// These totals are plain setters, not accumulators: assigning 5 and then 3 leaves 3, so
        /// any summing must be done before assignment.
        /// </summary>
        private decimal _tt_qty;
        private decimal _tt_amount;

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
        public string t_loc_id
        {
            get { return _t_loc_id; }
            set { _t_loc_id = value; }
        }
        public string t_unit_id
        {
            get { return _t_unit_id; }
            set { _t_unit_id = value; }
        }
        public string t_unit_desc
        {
            get { return _t_unit_desc; }
            set { _t_unit_desc = value; }
        }
        public decimal tt_qty
        {
            get { return _tt_qty; }
            set { _tt_qty = value; }
        }
        public decimal tt_amount
        {
            get { return _tt_amount; }
            set { _tt_amount = value; }
        }
    }
}
