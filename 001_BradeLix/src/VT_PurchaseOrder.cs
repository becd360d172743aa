/*
 * Holds one purchase order header: order number, vendor, order type, the order, due and
 * payment-due dates, money totals with VAT, and a status. Each property reads and writes its
 * backing field directly, with no checks or calculations. As a result vat_amount and net_amount
 * keep whatever the caller sets and are not derived from total_amount or vat_rate. Unset dates
 * stay DateTime.MinValue, unset amounts 0 and unset strings null.
 */
using System;

namespace BradeLix
{
    /// <summary>
    /// Declared without an access modifier, so it is internal and visible only inside this
    /// assembly.
    /// </summary>
    class VT_PurchaseOrder
    {
        private string _po_no;
        private string _vendor_id;
        private string _vendor_name;
        private string _order_type;
        /// <summary>
        /// DateTime is a value type, so these dates can never be null. A date that was never
        /// assigned reads as DateTime.MinValue.
        /// </summary>
        private DateTime _order_date;
        private DateTime _due_date;
        private DateTime _pay_due_date;
        /// <summary>
        /// total_amount, vat_rate, vat_amount and net_amount are independent fields. A caller that
        /// changes one must update the others itself to keep them consistent.
        /// </summary>
        private decimal _total_amount;

        private decimal _vat_rate;
        private decimal _vat_amount;
        private decimal _net_amount;

        /// <summary>
        /// order_status is free text, and no set of allowed values is enforced.
        /// </summary>
        private string _order_status;


        public string po_no
        {
            get
            {
                return this._po_no;
            }
            set
            {
                this._po_no = value;
            }
        } 

        public string vendor_id
        {
            get
            {
                return this._vendor_id;
            }
            set
            {
                this._vendor_id = value;
            }
        } 

        public string vendor_name
        {
            get
            {
                return this._vendor_name;
            }
            set
            {
                this._vendor_name = value;
            }
        } 

        public string order_type
        {
            get
            {
                return this._order_type;
            }
            set
            {
                this._order_type = value;
            }
        } 

        public DateTime order_date
        {
            get
            {
                return this._order_date;
            }
            set
            {
                this._order_date = value;
            }
        } 

        public DateTime due_date
        {
            get
            {
                return this._due_date;
            }
            set
            {
                this._due_date = value;
            }
        } 

        public DateTime pay_due_date
        {
            get
            {
                return this._pay_due_date;
            }
            set
            {
                this._pay_due_date = value;
            }
        } 

        public decimal total_amount
        {
            get
            {
                return this._total_amount;
            }
            set
            {
                this._total_amount = value;
            }
        }

        public decimal vat_rate
        {
            get
            {
                return this._vat_rate;
            }
            set
            {
                this._vat_rate = value;
            }
        }

        public decimal vat_amount
        {
            get
            {
                return this._vat_amount;
            }
            set
            {
                this._vat_amount = value;
            }
        }

        public decimal net_amount
        {
            get
            {
                return this._net_amount;
            }
            set
            {
                this._net_amount = value;
            }
        }

        public string order_status
        {
            get
            {
                return this._order_status;
            }
            set
            {
                this._order_status = value;
            }
        }
    }
}
