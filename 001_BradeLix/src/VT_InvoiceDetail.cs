/*
 * Holds one invoice line as plain settable properties. The line carries its own id and sequence
 * number, item and lot data, location and unit, quantity, cost, gross, discount, VAT, net and
 * profit figures, plus string variants of several amounts. No property derives, validates or
 * checks another, so the caller that builds a line must set every related figure itself and keep
 * them consistent.
 */
using System;

namespace BradeLix
{
	public class VT_InvoiceDetail
	{
		// properties 

		// -- Invoice
		private int _invoice_detail_id;
		/// <summary>
		/// Row id of this line, kept apart from invoice_no and seq_no; no uniqueness is enforced by
		/// this class.
		/// </summary>
		public int invoice_detail_id
		{
			get
			{
				return _invoice_detail_id;
			}
			set
			{
				_invoice_detail_id = value;
			}
		}

		/// <summary>
		/// Invoice number as a plain string; the line keeps no reference to a VT_Invoice object, so
		/// this value alone ties it to a header.
		/// </summary>
		private string _invoice_no;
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
		/// <summary>
		/// Position of the line as an int; the class does not check ordering or gaps between lines.
		/// </summary>
		private int _seq_no;
		public int seq_no
		{
			get
			{
				return _seq_no;
			}
			set
			{
				_seq_no = value;
			}
		}
		
		//------- ITEM --------
		private string _item_code;
		public string item_code
		{
			get
			{
				return _item_code;
			}
			set
			{
				_item_code = value;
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
		private string _trade_name;
		public string trade_name
		{
			get
			{
				return _trade_name;
			}
			set
			{
				_trade_name = value;
			}
		}

		// -- Lot
		private string _lot_no;
		public string lot_no
		{
			get
			{
				return _lot_no;
			}
			set
			{
				_lot_no = value;
			}
		}
		/// <summary>
		/// Lot numbers and owner are stored as given strings; no lookup or check against stock data
		/// happens here.
		/// </summary>
		private string _mfg_lot_no;
		public string mfg_lot_no
		{
			get
			{
				return _mfg_lot_no;
			}
			set
			{
				_mfg_lot_no = value;
			}
		}
		/// <summary>
		/// Reads as DateTime.MinValue until assigned, since that is the default value of the field.
		/// </summary>
		private DateTime _lot_expire_date;
		public DateTime lot_expire_date
		{
			get
			{
				return _lot_expire_date;
			}
			set
			{
				_lot_expire_date = value;
			}
		}
		private string _owner_id;
		public string owner_id
		{
			get
			{
				return _owner_id;
			}
			set
			{
				_owner_id = value;
			}
		}

		// -- Location
		private string _loc_id;
		public string loc_id
		{
			get
			{
				return _loc_id;
			}
			set
			{
				_loc_id = value;
			}
		}
		
		//-- Balance ---
		private string _unit_id;
		public string unit_id
		{
			get
			{
				return _unit_id;
			}
			set
			{
				_unit_id = value;
			}
		}
		private string _unit_desc;
		public string unit_desc
		{
			get
			{
				return _unit_desc;
			}
			set
			{
				_unit_desc = value;
			}
		}
		private string _unit_of_measure;
		public string unit_of_measure
		{
			get
			{
				return _unit_of_measure;
			}
			set
			{
				_unit_of_measure = value;
			}
		}
		/// <summary>
		/// Quantity is a decimal, so fractional amounts are accepted; qty_text is a separate string
		/// and is not regenerated when qty changes.
		/// </summary>
		private decimal _qty;
		public decimal qty
		{
			get
			{
				return _qty;
			}
			set
			{
				_qty = value;
			}
		}
		private string _qty_text;
		public string qty_text
		{
			get
			{
				return _qty_text;
			}
			set
			{
				_qty_text = value;
			}
		}

		/// <summary>
		/// Lot unit cost and line cost are both stored; cost is not computed from lot_unit_cost
		/// times qty.
		/// </summary>
		private decimal _lot_unit_cost;
		public decimal lot_unit_cost
		{
			get
			{
				return _lot_unit_cost;
			}
			set
			{
				_lot_unit_cost = value;
			}
		}

		private decimal _cost;
		public decimal cost
		{
			get
			{
				return _cost;
			}
			set
			{
				_cost = value;
			}
		}
		
		/// <summary>
		/// Gross unit price and gross amount are independent fields, as are their VAT-exclusive
		/// forms and text copies.
		/// </summary>
		private decimal _gross_unit_price;
		public decimal gross_unit_price
		{
			get
			{
				return _gross_unit_price;
			}
			set
			{
				_gross_unit_price = value;
			}
		}
		private string _gross_unit_price_text;
		public string gross_unit_price_text
		{
			get
			{
				return _gross_unit_price_text;
			}
			set
			{
				_gross_unit_price_text = value;
			}
		}
		private decimal _gross_amount;
		public decimal gross_amount
		{
			get
			{
				return _gross_amount;
			}
			set
			{
				_gross_amount = value;
			}
		}

		private decimal _gross_unit_price_exc_vat;
		public decimal gross_unit_price_exc_vat
		{
			get
			{
				return _gross_unit_price_exc_vat;
			}
			set
			{
				_gross_unit_price_exc_vat = value;
			}
		}
		private string _gross_unit_price_exc_vat_text;
		public string gross_unit_price_exc_vat_text
		{
			get
			{
				return _gross_unit_price_exc_vat_text;
			}
			set
			{
				_gross_unit_price_exc_vat_text = value;
			}
		}

		/// <summary>
		/// The row discount exists in several forms: per-unit exclusive, gross, exclusive and
		/// inclusive amounts, and a percentage-like row_discount. Each is set separately with
		/// nothing linking them.
		/// </summary>
		private decimal _row_discount_unit_price_exc_vat;
		public decimal row_discount_unit_price_exc_vat
		{
			get
			{
				return _row_discount_unit_price_exc_vat;
			}
			set
			{
				_row_discount_unit_price_exc_vat = value;
			}
		}

		private decimal _row_discount_gross_amount;
		public decimal row_discount_gross_amount
		{
			get
			{
				return _row_discount_gross_amount;
			}
			set
			{
				_row_discount_gross_amount = value;
			}
		}
		private string _row_discount_gross_amount_text;
		public string row_discount_gross_amount_text
		{
			get
			{
				return _row_discount_gross_amount_text;
			}
			set
			{
				_row_discount_gross_amount_text = value;
			}
		}

		private decimal _row_discount_amount_exc_vat;
		public decimal row_discount_amount_exc_vat
		{
			get
			{
				return _row_discount_amount_exc_vat;
			}
			set
			{
				_row_discount_amount_exc_vat = value;
			}
		}
		private string _row_discount_amount_exc_vat_text;
		public string row_discount_amount_exc_vat_text
		{
			get
			{
				return _row_discount_amount_exc_vat_text;
			}
			set
			{
				_row_discount_amount_exc_vat_text = value;
			}
		}
		
		private decimal _row_discount;
		public decimal row_discount
		{
			get
			{
				return _row_discount;
			}
			set
			{
				_row_discount = value;
			}
		}
		private string _row_discount_text;
		public string row_discount_text
		{
			get
			{
				return _row_discount_text;
			}
			set
			{
				_row_discount_text = value;
			}
		}
		private decimal _row_discount_amount_inc_vat;
		public decimal row_discount_amount_inc_vat
		{
			get
			{
				return _row_discount_amount_inc_vat;
			}
			set
			{
				_row_discount_amount_inc_vat = value;
			}
		}

		/// <summary>
		/// Line-level discount value, separate from all the row_discount_* fields above.
		/// </summary>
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
		/// <summary>
		/// VAT amount and the inclusive and exclusive net figures are stored as given, in both line
		/// and unit forms; e.g. 10 × 10.70 = 107 inclusive is not checked here.
		/// </summary>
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
		private decimal _net_unit_price_inc_vat;
		public decimal net_unit_price_inc_vat
		{
			get
			{
				return _net_unit_price_inc_vat;
			}
			set
			{
				_net_unit_price_inc_vat = value;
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
		private decimal _net_unit_price_exc_vat;
		public decimal net_unit_price_exc_vat
		{
			get
			{
				return _net_unit_price_exc_vat;
			}
			set
			{
				_net_unit_price_exc_vat = value;
			}
		}
		
		/// <summary>
		/// Profit is stored, not computed from net amount minus cost.
		/// </summary>
		private decimal _profit;
		public decimal profit
		{
			get
			{
				return _profit;
			}
			set
			{
				_profit = value;
			}
		}
		/// <summary>
		/// Extra free-text line; this class does not use its content anywhere.
		/// </summary>
		private string _line2_text1;
		public string line2_text1
		{
			get
			{
				return _line2_text1;
			}
			set
			{
				_line2_text1 = value;
			}
		}
	
		/// <summary>
		/// A new line starts with null strings, zero numbers and DateTime.MinValue for
		/// lot_expire_date.
		/// </summary>
		public VT_InvoiceDetail()
		{
		}
		
	}
}
