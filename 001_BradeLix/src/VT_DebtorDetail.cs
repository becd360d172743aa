/*
 * Holds one detail row of values as plain get/set properties, with no validation or derived
 * fields.
 */
using System;

namespace BradeLix 
{
    /// <summary>
    /// Internal, so only code in this assembly can use it.
    /// </summary>
    class VT_DebtorDetail
    {
        private string _customer_id;
        public string customer_id
        {
            get { return _customer_id; }
            set { _customer_id = value; }
        }
        private string _customer_name;
        public string customer_name
        {
            get { return _customer_name; }
            set { _customer_name = value; }
        }
        private string _invoice_no;
        public string invoice_no
        {
            get { return _invoice_no; }
            set { _invoice_no = value; }
        }
        /// <summary>
        /// Both dates default to DateTime.MinValue until set; nothing makes receipt_due_date later
        /// than selling_date.
        /// </summary>
        private DateTime _selling_date;
        public DateTime selling_date
        {
            get { return _selling_date; }
            set { _selling_date = value; }
        }
        private DateTime _receipt_due_date;
        public DateTime receipt_due_date
        {
            get { return _receipt_due_date; }
            set { _receipt_due_date = value; }
        }
        /// <summary>
        /// The three amount fields are stored on their own; setting one does not update the others.
        /// </summary>
        private decimal _tt_net_amount_exc_vat;
        public decimal tt_net_amount_exc_vat
        {
            get { return _tt_net_amount_exc_vat; }
            set { _tt_net_amount_exc_vat = value; }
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
        private decimal _tt_tt_net_receipt;
        public decimal tt_tt_net_receipt
        {
            get { return _tt_tt_net_receipt; }
            set { _tt_tt_net_receipt = value; }
        }
        /// <summary>
        /// This holds only the value the caller sets, not a figure worked out from tt_net_amount
        /// and tt_tt_net_receipt.
        /// </summary>
        private decimal _tt_pending;
        public decimal tt_pending
        {
            get { return _tt_pending; }
            set { _tt_pending = value; }
        }
    }
}
