/*
 * Holds one client's row of a daily sale summary. Cash, credit and credit-card sales each have a
 * sale amount, two refund parts, a refund and a net amount, followed by overall totals and two
 * profit values. Every member is a plain get/set pair, so this class does no arithmetic, and any
 * link between the fields must be set by whoever fills it.
 */
namespace BradeLix {
    /// <summary>
    /// No access modifier is given, so the class is internal. A new instance starts with zero
    /// amounts, client_id 0 and a null client_desc.
    /// </summary>
    class VT_DailySaleSummaryDetail {
        private int _client_id;
        private string _client_desc;
        private decimal _sale_cash;
        /// <summary>
        /// refund_cash1 and refund_cash2 are stored separately, and nothing here makes refund_cash
        /// their sum.
        /// </summary>
        private decimal _refund_cash1;
        private decimal _refund_cash2;
        private decimal _refund_cash;
        /// <summary>
        /// net_cash is kept exactly as assigned, with no subtraction of refunds from sale_cash.
        /// </summary>
        private decimal _net_cash;
        private decimal _sale_credit;
        private decimal _refund_credit1;
        private decimal _refund_credit2;
        private decimal _refund_credit;
        private decimal _net_credit;
        /// <summary>
        /// The credit-card group repeats the same five-field pattern as cash and credit.
        /// </summary>
        private decimal _sale_ccard;
        private decimal _refund_ccard1;
        private decimal _refund_ccard2;
        private decimal _refund_ccard;
        private decimal _net_ccard;
        /// <summary>
        /// tt_sale, tt_refund and tt_net are independent fields, not sums over the three payment
        /// groups.
        /// </summary>
        private decimal _tt_sale;
        private decimal _tt_refund;
        private decimal _tt_net;
        /// <summary>
        /// profit1 and profit2 are two separate values with no formula between them in this class.
        /// </summary>
        private decimal _profit1;
        private decimal _profit2;

        /// <summary>
        /// The properties pass straight through to the fields above with no checks, so negative or
        /// inconsistent amounts are accepted.
        /// </summary>
        public int client_id {
            get { return _client_id; }
            set { _client_id = value; }
        }

        public string client_desc {
            get { return _client_desc; }
            set { _client_desc = value; }
        }

        public decimal sale_cash {
            get { return _sale_cash; }
            set { _sale_cash = value; }
        }

        public decimal refund_cash1 {
            get { return _refund_cash1; }
            set { _refund_cash1 = value; }
        }

        public decimal refund_cash2 {
            get { return _refund_cash2; }
            set { _refund_cash2 = value; }
        }

        public decimal refund_cash {
            get { return _refund_cash; }
            set { _refund_cash = value; }
        }

        public decimal net_cash {
            get { return _net_cash; }
            set { _net_cash = value; }
        }

        public decimal sale_credit {
            get { return _sale_credit; }
            set { _sale_credit = value; }
        }

        public decimal refund_credit1 {
            get { return _refund_credit1; }
            set { _refund_credit1 = value; }
        }

        public decimal refund_credit2 {
            get { return _refund_credit2; }
            set { _refund_credit2 = value; }
        }

        public decimal refund_credit {
            get { return _refund_credit; }
            set { _refund_credit = value; }
        }

        public decimal net_credit {
            get { return _net_credit; }
            set { _net_credit = value; }
        }

        public decimal sale_ccard {
            get { return _sale_ccard; }
            set { _sale_ccard = value; }
        }

        public decimal refund_ccard1 {
            get { return _refund_ccard1; }
            set { _refund_ccard1 = value; }
        }

        public decimal refund_ccard2 {
            get { return _refund_ccard2; }
            set { _refund_ccard2 = value; }
        }

        public decimal refund_ccard {
            get { return _refund_ccard; }
            set { _refund_ccard = value; }
        }

        public decimal net_ccard {
            get { return _net_ccard; }
            set { _net_ccard = value; }
        }

        public decimal tt_sale {
            get { return _tt_sale; }
            set { _tt_sale = value; }
        }

        public decimal tt_refund {
            get { return _tt_refund; }
            set { _tt_refund = value; }
        }

        public decimal tt_net {
            get { return _tt_net; }
            set { _tt_net = value; }
        }

        public decimal profit1 {
            get { return _profit1; }
            set { _profit1 = value; }
        }

        public decimal profit2 {
            get { return _profit2; }
            set { _profit2 = value; }
        }
    }
}
