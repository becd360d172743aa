/*
 * Plain holder for one item record; each property reads and writes its backing field with no
 * checks or conversion.
 */
using System;

namespace BradeLix {
    class VT_ItemData {
        /// <summary>
        /// Strings start as null until assigned, so consumers must handle null as well as empty
        /// text.
        /// </summary>
        private string _item_code, _item_type, _trade_name, _generic_name_id;
        private string _generic_name, _sub_acc;
        /// <summary>
        /// Bools start false and the int starts at 0 when the properties are never set.
        /// </summary>
        private bool _gen_name_suppress;
        private string _barcode, _med_type_id, _reg_group_no, _reg_no;
        private bool _is_lot_control;
        private string _pur_unit_id, _pur_unit_desc, _sal_unit_id, _sal_unit_desc;
        private int _days_lead_time;
        private string _photo_filename;
        private bool _is_suppress;
        private string _create_by;
        /// <summary>
        /// DateTimes start at DateTime.MinValue, so an unset date cannot be told apart from a
        /// stored MinValue.
        /// </summary>
        private DateTime _create_date, _last_date;

        #region Accessor Functions
        /// <summary>
        /// Property names match the field names without the underscore, so code that maps columns
        /// or fields by name can line them up directly.
        /// </summary>
        public string item_code {
            get { return _item_code; }
            set { _item_code = value; }
        }
        public string item_type {
            get { return _item_type; }
            set { _item_type = value; }
        }
        public string trade_name {
            get { return _trade_name; }
            set { _trade_name = value; }
        }
        public string generic_name_id {
            get { return _generic_name_id; }
            set { _generic_name_id = value; }
        }
        public string generic_name {
            get { return _generic_name; }
            set { _generic_name = value; }
        }
        public string sub_acc {
            get { return _sub_acc; }
            set { _sub_acc = value; }
        }
        public bool gen_name_suppress {
            get { return _gen_name_suppress; }
            set { _gen_name_suppress = value; }
        }
        public string barcode {
            get { return _barcode; }
            set { _barcode = value; }
        }
        public string med_type_id {
            get { return _med_type_id; }
            set { _med_type_id = value; }
        }
        public string reg_group_no {
            get { return _reg_group_no; }
            set { _reg_group_no = value; }
        }
        public string reg_no {
            get { return _reg_no; }
            set { _reg_no = value; }
        }
        public bool is_lot_control {
            get { return _is_lot_control; }
            set { _is_lot_control = value; }
        }
        public string pur_unit_id {
            get { return _pur_unit_id; }
            set { _pur_unit_id = value; }
        }
        public string pur_unit_desc {
            get { return _pur_unit_desc; }
            set { _pur_unit_desc = value; }
        }
        public string sal_unit_id {
            get { return _sal_unit_id; }
            set { _sal_unit_id = value; }
        }
        public string sal_unit_desc {
            get { return _sal_unit_desc; }
            set { _sal_unit_desc = value; }
        }
        public int days_lead_time {
            get { return _days_lead_time; }
            set { _days_lead_time = value; }
        }
        public string photo_filename {
            get { return _photo_filename; }
            set { _photo_filename = value; }
        }
        public bool is_suppress {
            get { return _is_suppress; }
            set { _is_suppress = value; }
        }
        public string create_by {
            get { return _create_by; }
            set { _create_by = value; }
        }
        public DateTime create_date {
            get { return _create_date; }
            set { _create_date = value; }
        }
        public DateTime last_date {
            get { return _last_date; }
            set { _last_date = value; }
        }
        #endregion
    }
}
