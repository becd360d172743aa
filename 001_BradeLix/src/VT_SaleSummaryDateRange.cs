
/*
 * Holds one row of a sales summary over a date range as plain settable properties. Each row
 * carries customer, item type and user keys, a text description of the range, and total (tt_)
 * figures for cost, gross, discount, VAT, net and profit. Nothing here aggregates, filters or
 * validates; the totals are whatever the caller stores.
 */
namespace BradeLix
{
	public class VT_SaleSummaryDateRange
	{
		// properties	
		private string _customer_id;
		public string customer_id
		{
			get
			{
				return _customer_id;
			}
			set
			{
				_customer_id = value;
			}
		}
		private string _customer_name;
		public string customer_name
		{
			get
			{
				return _customer_name;
			}
			set
			{
				_customer_name = value;
			}
		}
		private string _item_type;
		public string item_type
		{
			get
			{
				return _item_type;
			}
			set
			{
				_item_type = value;
			}
		}
		private string _user_id;
		public string user_id
		{
			get
			{
				return _user_id;
			}
			set
			{
				_user_id = value;
			}
		}

		/// <summary>
		/// The date range is a single string rather than two DateTime values, so it is neither
		/// parsed nor checked here.
		/// </summary>
		private string _sell_date_range;
		public string sell_date_range
		{
			get
			{
				return _sell_date_range;
			}
			set
			{
				_sell_date_range = value;
			}
		}

		/// <summary>
		/// Each tt_ total is a stored decimal; none is summed or derived from the others, e.g.
		/// tt_profit is not computed as net minus cost.
		/// </summary>
		private decimal _tt_cost;
		public decimal tt_cost
		{
			get
			{
				return _tt_cost;
			}
			set
			{
				_tt_cost = value;
			}
		}
		private decimal _tt_gross_amount;
		public decimal tt_gross_amount
		{
			get
			{
				return _tt_gross_amount;
			}
			set
			{
				_tt_gross_amount = value;
			}
		}
		private decimal _tt_gross_amount_inc_vat;
		public decimal tt_gross_amount_inc_vat
		{
			get
			{
				return _tt_gross_amount_inc_vat;
			}
			set
			{
				_tt_gross_amount_inc_vat = value;
			}
		}

		private decimal _tt_discount;
		public decimal tt_discount
		{
			get
			{
				return _tt_discount;
			}
			set
			{
				_tt_discount = value;
			}
		}
		private decimal _tt_net_amount_inc_vat;
		public decimal tt_net_amount_inc_vat
		{
			get
			{
				return _tt_net_amount_inc_vat;
			}
			set
			{
				_tt_net_amount_inc_vat = value;
			}
		}

		private decimal _tt_vat_amount;
		public decimal tt_vat_amount
		{
			get
			{
				return _tt_vat_amount;
			}
			set
			{
				_tt_vat_amount = value;
			}
		}
		private decimal _tt_net_amount_exc_vat;
		public decimal tt_net_amount_exc_vat
		{
			get
			{
				return _tt_net_amount_exc_vat;
			}
			set
			{
				_tt_net_amount_exc_vat = value;
			}
		}

		private decimal _tt_profit;
		public decimal tt_profit
		{
			get
			{
				return _tt_profit;
			}
			set
			{
				_tt_profit = value;
			}
		}
	
		/// <summary>
		/// A new row has null strings and zero totals until filled.
		/// </summary>
		public VT_SaleSummaryDateRange()
		{
		}
		
	}
}
