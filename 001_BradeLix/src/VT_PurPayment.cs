/*
 * Holds one payment record as plain get/set properties, with no validation.
 */
using System;

namespace BradeLix 
{
    /// <summary>
    /// Internal, so only code in this assembly can use it.
    /// </summary>
    class VT_PurPayment
    {
        private int _payment_id;
        public int payment_id
        {
            get { return _payment_id; }
            set { _payment_id = value; }
        }
        private string _receipt_no;
        public string receipt_no
        {
            get { return _receipt_no; }
            set { _receipt_no = value; }
        }
        private string _vendor_id;
        public string vendor_id
        {
            get { return _vendor_id; }
            set { _vendor_id = value; }
        }
        /// <summary>
        /// pay_date is DateTime.MinValue until set, since DateTime cannot be null.
        /// </summary>
        private DateTime _pay_date;
        public DateTime pay_date
        {
            get { return _pay_date; }
            set { _pay_date = value; }
        }
        /// <summary>
        /// Any string is accepted here; nothing ties cheque_no to a particular payment_type value.
        /// </summary>
        private string _payment_type;
        public string payment_type
        {
            get { return _payment_type; }
            set { _payment_type = value; }
        }
        private string _cheque_no;
        public string cheque_no
        {
            get { return _cheque_no; }
            set { _cheque_no = value; }
        }
        /// <summary>
        /// Stored exactly as given as a decimal, with no check for sign or zero.
        /// </summary>
        private decimal _pay_amount;
        public decimal pay_amount
        {
            get { return _pay_amount; }
            set { _pay_amount = value; }
        }
    }
}
