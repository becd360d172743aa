/*
 * Holds one row of a purchase summary over a date range for a single vendor. The row carries the
 * vendor id and name, the range as display text, and the quoted, actual, VAT and net totals.
 * Properties only store and return their fields, so the totals are whatever the code filling the
 * row computed.
 */
namespace BradeLix
{
    /// <summary>
    /// Public, unlike the other VT_ purchase classes, so code outside this assembly can use it.
    /// </summary>
    public class VT_PurchaseSummaryDateRange
    {
        private string _vendor_id; 
        private string _vendor_name;
        /// <summary>
        /// The range is kept as one preformatted string rather than two dates, so it cannot be
        /// filtered or compared as dates.
        /// </summary>
        private string _pur_date_range; 
        private decimal _tt_quote_amount; 
        private decimal _tt_actual_amount; 
        private decimal _tt_vat_amount; 
        private decimal _tt_net_amount;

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

        public string pur_date_range
        {
            get
            {
                return this._pur_date_range;
            }
            set
            {
                this._pur_date_range = value;
            }
        }

        public decimal tt_quote_amount
        {
            get
            {
                return this._tt_quote_amount;
            }
            set
            {
                this._tt_quote_amount = value;
            }
        }

        public decimal tt_actual_amount
        {
            get
            {
                return this._tt_actual_amount;
            }
            set
            {
                this._tt_actual_amount = value;
            }
        }

        public decimal tt_vat_amount
        {
            get
            {
                return this._tt_vat_amount;
            }
            set
            {
                this._tt_vat_amount = value;
            }
        }

        public decimal tt_net_amount
        {
            get
            {
                return this._tt_net_amount;
            }
            set
            {
                this._tt_net_amount = value;
            }
        }

    }
}
