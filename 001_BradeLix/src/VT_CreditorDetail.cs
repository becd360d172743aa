/*
 * Holds one detail row of values as plain get/set properties, with no validation and no link
 * between the fields.
 */
using System;

namespace BradeLix 
{
    /// <summary>
    /// An internal class, so code outside this assembly cannot use it.
    /// </summary>
    class VT_CreditorDetail
    {
        private string _vendor_id;
        public string vendor_id
        {
            get { return _vendor_id; }
            set { _vendor_id = value; }
        }
        private string _vendor_name;
        public string vendor_name
        {
            get { return _vendor_name; }
            set { _vendor_name = value; }
        }
        private string _receipt_no;
        public string receipt_no
        {
            get { return _receipt_no; }
            set { _receipt_no = value; }
        }
        /// <summary>
        /// Unset dates stay DateTime.MinValue, since DateTime cannot be null.
        /// </summary>
        private DateTime _receipt_date;
        public DateTime receipt_date
        {
            get { return _receipt_date; }
            set { _receipt_date = value; }
        }
        /// <summary>
        /// This date is stored as given; nothing checks it against receipt_date.
        /// </summary>
        private DateTime _pay_due_date;
        public DateTime pay_due_date
        {
            get { return _pay_due_date; }
            set { _pay_due_date = value; }
        }
        /// <summary>
        /// Every decimal here starts at 0 and keeps whatever it is given; no amount is worked out
        /// from another.
        /// </summary>
        private decimal _tt_total_amount;
        public decimal tt_total_amount
        {
            get { return _tt_total_amount; }
            set { _tt_total_amount = value; }
        }
        private decimal _tt_vat_amount;
        public decimal tt_vat_amount
        {
            get { return _tt_vat_amount; }
            set { _tt_vat_amount = value; }
        }
        private decimal _tt_net_amount;
        public decimal tt_net_amount
        {
            get { return _tt_net_amount; }
            set { _tt_net_amount = value; }
        }
        /// <summary>
        /// This setter does not change the net or pending amounts; the caller keeps them in line.
        /// </summary>
        private decimal _tt_reject_amount;
        public decimal tt_reject_amount
        {
            get { return _tt_reject_amount; }
            set { _tt_reject_amount = value; }
        }
        private decimal _tt_tt_pay_amount;
        public decimal tt_tt_pay_amount
        {
            get { return _tt_tt_pay_amount; }
            set { _tt_tt_pay_amount = value; }
        }
        /// <summary>
        /// This holds only the value set by the caller, not a total worked out from the amounts
        /// above.
        /// </summary>
        private decimal _tt_pending;
        public decimal tt_pending
        {
            get { return _tt_pending; }
            set { _tt_pending = value; }
        }
    }
}
