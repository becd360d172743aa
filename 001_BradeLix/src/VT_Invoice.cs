/*
 * Holds one invoice header as plain settable properties: invoice number, customer identity,
 * selling date and receipt terms, cost and amount totals with their VAT split, display text
 * variants, statuses, and the user, client and POS ids that go with it. No property computes,
 * validates or checks another, so keeping the figures consistent is up to whoever fills the
 * object.
 */
using System;

namespace BradeLix
{
	/// <summary>
	/// Summary description for VT_Invoice.
	/// </summary>
	public class VT_Invoice
	{
		// properties 

		// -- Invoice number
		private string _invoice_no;
		/// <summary>
		/// Each property reads and writes only its own backing field, with no null or format
		/// checks.
		/// </summary>
		public string invoice_no
		{
			get
			{
				return _invoice_no;
			}
			set
			{
				_invoice_no = value;
			}
		}

		// -- Customer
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
		private string _customer_type;
		public string customer_type
		{
			get
			{
				return _customer_type;
			}
			set
			{
				_customer_type = value;
			}
		}
		/// <summary>
		/// Customer tax id stored as free text; no length or digit check is applied.
		/// </summary>
		private string _customer_tin;
		public string customer_tin
		{
			get
			{
				return _customer_tin;
			}
			set
			{
				_customer_tin = value;
			}
		}
		
		// -- Header Info.
		private DateTime _selling_date;
		/// <summary>
		/// An unset DateTime property reads as DateTime.MinValue, since that is the default value
		/// of its backing field.
		/// </summary>
		public DateTime selling_date
		{
			get
			{
				return _selling_date;
			}
			set
			{
				_selling_date = value;
			}
		}
		private string _receipt_term;
		public string receipt_term
		{
			get
			{
				return _receipt_term;
			}
			set
			{
				_receipt_term = value;
			}
		}
		private decimal _total_cost;
		public decimal total_cost
		{
			get
			{
				return _total_cost;
			}
			set
			{
				_total_cost = value;
			}
		}
		private decimal _total_amount;
		public decimal total_amount
		{
			get
			{
				return _total_amount;
			}
			set
			{
				_total_amount = value;
			}
		}
		
		private decimal _discount;
		public decimal discount
		{
			get
			{
				return _discount;
			}
			set
			{
				_discount = value;
			}
		}
		/// <summary>
		/// Text fields such as discount_text sit next to their decimal counterparts but are set
		/// separately; changing discount does not update discount_text.
		/// </summary>
		private string _discount_text;
		public string discount_text
		{
			get
			{
				return _discount_text;
			}
			set
			{
				_discount_text = value;
			}
		}
		/// <summary>
		/// Net amounts including and excluding VAT and vat_amount are stored independently. For
		/// example, 107 inclusive with 7 VAT implies 100 exclusive, but nothing here enforces that.
		/// </summary>
		private decimal _net_amount_inc_vat;
		public decimal net_amount_inc_vat
		{
			get
			{
				return _net_amount_inc_vat;
			}
			set
			{
				_net_amount_inc_vat = value;
			}
		}
		private decimal _vat_rate;
		public decimal vat_rate
		{
			get
			{
				return _vat_rate;
			}
			set
			{
				_vat_rate = value;
			}
		}
		private string _vat_rate_text;
		public string vat_rate_text
		{
			get
			{
				return _vat_rate_text;
			}
			set
			{
				_vat_rate_text = value;
			}
		}
		private decimal _net_amount_exc_vat;
		public decimal net_amount_exc_vat
		{
			get
			{
				return _net_amount_exc_vat;
			}
			set
			{
				_net_amount_exc_vat = value;
			}
		}
		private decimal _vat_amount;
		public decimal vat_amount
		{
			get
			{
				return _vat_amount;
			}
			set
			{
				_vat_amount = value;
			}
		}
		private string _vat_amount_text;
		public string vat_amount_text
		{
			get
			{
				return _vat_amount_text;
			}
			set
			{
				_vat_amount_text = value;
			}
		}
		/// <summary>
		/// Flag telling whether prices are VAT-inclusive; it is stored only and changes no other
		/// amount here.
		/// </summary>
		private bool _price_inc_vat;
		public bool price_inc_vat
		{
			get
			{
				return _price_inc_vat;
			}
			set
			{
				_price_inc_vat = value;
			}
		}
		private DateTime _receipt_due_date;
		public DateTime receipt_due_date
		{
			get
			{
				return _receipt_due_date;
			}
			set
			{
				_receipt_due_date = value;
			}
		}
		private string _invoice_status;
		public string invoice_status
		{
			get
			{
				return _invoice_status;
			}
			set
			{
				_invoice_status = value;
			}
		}
		private string _receipt_status;
		public string receipt_status
		{
			get
			{
				return _receipt_status;
			}
			set
			{
				_receipt_status = value;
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
		/// client_id is a short, so it can hold values only from -32768 to 32767.
		/// </summary>
		private short _client_id;
		public short client_id
		{
			get
			{
				return _client_id;
			}
			set
			{
				_client_id = value;
			}
		}
		private string _pos_id;
		public string pos_id
		{
			get
			{
				return _pos_id;
			}
			set
			{
				_pos_id = value;
			}
		}

		/// <summary>
		/// A new instance has null strings, zero decimals, false flags and DateTime.MinValue dates
		/// until the caller assigns them.
		/// </summary>
		public VT_Invoice()
		{
		}
		
	}
}
