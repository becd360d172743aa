/*
 * Carries the header of one purchase receipt: receipt and reference numbers, order type, vendor,
 * dates, gross, discount, VAT and net totals, a VAT-registrant flag and a payment status. Every
 * property is a plain get/set over its own field, so nothing is computed or checked. Setting one
 * amount never updates another, and the totals agree only if whoever fills them keeps them in
 * step. The using for System supplies DateTime.
 */
using System;

namespace BradeLix
{
    class VT_PurchaseReceipt
    {
        private string _receipt_no;
        private string _ref_no;
        private string _order_type;
        private string _vendor_id;
        private string _vendor_name;
        /// <summary>
        /// The DateTime fields hold DateTime.MinValue until set, so an unset receipt or due date
        /// reads as that value and not as null.
        /// </summary>
        private DateTime _receipt_date;
        private DateTime _pay_due_date;
        private decimal _total_amount;
        private decimal _total_discount_amount;
        /// <summary>
        /// The discount rate, the discount amount and bill_discount_mode sit side by side. Nothing
        /// here derives the amount from the rate or ties either of them to the mode.
        /// </summary>
        private decimal _bill_discount_rate;
        private decimal _bill_discount_amount;
        private string _bill_discount_mode;
        /// <summary>
        /// The three net and VAT totals are independent decimals, and no setter makes the inc-VAT
        /// total equal the exc-VAT total plus VAT.
        /// </summary>
        private decimal _total_net_amount_exc_vat;
        private decimal _total_vat_amount;
        private decimal _total_net_amount_inc_vat;
        /// <summary>
        /// Reads false until it is set.
        /// </summary>
        private bool _is_vat_registrant;
        /// <summary>
        /// A free-form string, with no set of allowed values enforced here.
        /// </summary>
        private string _payment_status;

        public string receipt_no
        {
            get { return _receipt_no; }
            set { _receipt_no = value; }
        }

        public string ref_no
        {
            get { return _ref_no; }
            set { _ref_no = value; }
        }

        public string order_type
        {
            get { return _order_type; }
            set { _order_type = value; }
        }

        public string vendor_id
        {
            get { return _vendor_id; }
            set { _vendor_id = value; }
        }

        public string vendor_name
        {
            get { return _vendor_name; }
            set { _vendor_name = value; }
        }

        public DateTime receipt_date
        {
            get { return _receipt_date; }
            set { _receipt_date = value; }
        }

        public DateTime pay_due_date
        {
            get { return _pay_due_date; }
            set { _pay_due_date = value; }
        }

        public decimal total_amount
        {
            get { return _total_amount; }
            set { _total_amount = value; }
        }

        public decimal total_discount_amount
        {
            get { return _total_discount_amount; }
            set { _total_discount_amount = value; }
        }

        public decimal bill_discount_rate
        {
            get { return _bill_discount_rate; }
            set { _bill_discount_rate = value; }
        }

        public decimal bill_discount_amount
        {
            get { return _bill_discount_amount; }
            set { _bill_discount_amount = value; }
        }

        public string bill_discount_mode
        {
            get { return _bill_discount_mode; }
            set { _bill_discount_mode = value; }
        }

        public decimal total_net_amount_exc_vat
        {
            get { return _total_net_amount_exc_vat; }
            set { _total_net_amount_exc_vat = value; }
        }

        public decimal total_vat_amount
        {
            get { return _total_vat_amount; }
            set { _total_vat_amount = value; }
        }

        public decimal total_net_amount_inc_vat
        {
            get { return _total_net_amount_inc_vat; }
            set { _total_net_amount_inc_vat = value; }
        }

        public bool is_vat_registrant
        {
            get { return _is_vat_registrant; }
            set { _is_vat_registrant = value; }
        }

        public string payment_status
        {
            get { return _payment_status; }
            set { _payment_status = value; }
        }
    }
}
