/*
 * Holds one receipt record as plain get/set properties, with no validation or derived values.
 */
using System;

namespace BradeLix 
{
    /// <summary>
    /// Internal, so only code in this assembly can use it.
    /// </summary>
    class VT_SaleReceipt
    {
        private int _receipt_id;
        public int receipt_id
        {
            get { return _receipt_id; }
            set { _receipt_id = value; }
        }
        private string _invoice_no;
        public string invoice_no
        {
            get { return _invoice_no; }
            set { _invoice_no = value; }
        }
        private string _customer_id;
        public string customer_id
        {
            get { return _customer_id; }
            set { _customer_id = value; }
        }
        /// <summary>
        /// Unset, receipt_date is DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _receipt_date;
        public DateTime receipt_date
        {
            get { return _receipt_date; }
            set { _receipt_date = value; }
        }
        /// <summary>
        /// Any string is accepted; card_cheque_no is stored whatever receipt_type holds.
        /// </summary>
        private string _receipt_type;
        public string receipt_type
        {
            get { return _receipt_type; }
            set { _receipt_type = value; }
        }
        private string _card_cheque_no;
        public string card_cheque_no
        {
            get { return _card_cheque_no; }
            set { _card_cheque_no = value; }
        }
        /// <summary>
        /// receipt, change and net_receipt are all kept as given; no setter works one out from the
        /// others.
        /// </summary>
        private decimal _receipt;
        public decimal receipt
        {
            get { return _receipt; }
            set { _receipt = value; }
        }
        private decimal _change;
        public decimal change
        {
            get { return _change; }
            set { _change = value; }
        }
        /// <summary>
        /// Stays 0 until set, even when receipt and change are filled in.
        /// </summary>
        private decimal _net_receipt;
        public decimal net_receipt
        {
            get { return _net_receipt; }
            set { _net_receipt = value; }
        }
    }
}
