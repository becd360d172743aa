/*
 * Holds one row of values (shop id, date, document number, name and two decimal amounts) as plain
 * get/set properties.
 */
using System;

namespace BradeLix 
{
    /// <summary>
    /// Internal and logic-free; strings start at null, decimals at 0 and the date at
    /// DateTime.MinValue.
    /// </summary>
    class VT_VatReportData
    {
        private string _shop_id;
        public string shop_id
        {
            get { return _shop_id; }
            set { _shop_id = value; }
        }
        private DateTime _date;
        public DateTime date
        {
            get { return _date; }
            set { _date = value; }
        }
        private string _doc_no;
        public string doc_no
        {
            get { return _doc_no; }
            set { _doc_no = value; }
        }
        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private decimal _amount;
        public decimal amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        /// <summary>
        /// Stored on its own; nothing works it out from amount or checks it against amount.
        /// </summary>
        private decimal _vat_amount;
        public decimal vat_amount
        {
            get { return _vat_amount; }
            set { _vat_amount = value; }
        }
    }
}
