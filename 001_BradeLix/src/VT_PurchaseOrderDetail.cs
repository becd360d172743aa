/*
 * Represents one purchase order line together with what was actually received for it. It holds the
 * quoted order (unit, quantity, price, amount), the receipt, lot and location identifiers, and the
 * received quantity in its own unit. It also holds a premium quantity in a separate unit, the
 * actual price, discounts, VAT and net amounts, the received and expiry dates, a row status and
 * the owning po_no. The class is a plain holder: each property just reads or writes its field.
 * Quoted and actual figures can therefore differ freely, and no total is recalculated when a
 * quantity or price changes.
 */
using System;

namespace BradeLix
{
    /// <summary>
    /// Internal, because no access modifier is given.
    /// </summary>
    class VT_PurchaseOrderDetail
    {
        /// <summary>
        /// po_detail_id is an int, so a row whose id was never assigned reads as 0.
        /// </summary>
        private int _po_detail_id;
        private string _item_code;
        private string _trade_name;

        private string _order_unit_id;
        private string _order_unit_desc;
        /// <summary>
        /// The order_* and quote_* fields keep the ordered figures and the actual_* fields below
        /// keep the received ones. Nothing in this class copies one set into the other.
        /// </summary>
        private decimal _order_qty;
        private decimal _quote_unit_price;
        private decimal _quote_amount;
        /// <summary>
        /// receipt_no, receive_lot_no, mfg_lot_no and receive_loc_id are plain strings, null until
        /// assigned, and no format is checked.
        /// </summary>
        private string _receipt_no;
        private string _receive_lot_no;
        private string _mfg_lot_no;
        private string _receive_loc_id;
        /// <summary>
        /// actual_qty has its own unit id and description, separate from order_qty's. Comparing the
        /// ordered and received quantities therefore needs a unit conversion outside this class.
        /// </summary>
        private decimal _actual_qty;

        private string _actual_unit_id;
        private string _actual_unit_desc;
        /// <summary>
        /// The premium quantity has its own unit fields, apart from both the ordered unit and the
        /// received unit.
        /// </summary>
        private decimal _actual_premium_qty;
        private string _actual_premium_unit_id;
        private string _actual_premium_unit_desc;
        private decimal _actual_unit_price;
        private decimal _actual_amount;

        /// <summary>
        /// The line discount is held both as a rate and as an amount, and the bill-level discount
        /// is held separately. None of these is derived from another here, so a caller that changes
        /// the rate must also set the amount.
        /// </summary>
        private decimal _actual_discount_rate;
        private decimal _actual_discount_amount;
        private decimal _actual_bill_discount_amount;
        private decimal _actual_net_amount_exc_vat;
        private decimal _actual_vat_rate;
        private decimal _actual_vat_amount;
        /// <summary>
        /// The before-VAT, VAT and after-VAT actual amounts are independent fields. Keeping the
        /// after-VAT value equal to the other two added together is up to the caller.
        /// </summary>
        private decimal _actual_net_amount_inc_vat;


        /// <summary>
        /// Both dates are non-nullable DateTime, so an unset date reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime _actual_received_date;
        private DateTime _expire_date;
        /// <summary>
        /// row_status is free text, and no set of allowed values is enforced.
        /// </summary>
        private string _row_status;
        /// <summary>
        /// po_no is declared last but exposed second, right after po_detail_id. Field order has no
        /// effect on behaviour.
        /// </summary>
        private string _po_no;

        /// <summary>
        /// Every property below is a pass-through with no validation. Null, zero or negative values
        /// are accepted as they are.
        /// </summary>
        public int po_detail_id
        {
            get
            {
                return this._po_detail_id;
            }
            set
            {
                this._po_detail_id = value;
            }
        }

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

        public string item_code
        {
            get
            {
                return this._item_code;
            }
            set
            {
                this._item_code = value;
            }
        } 

        public string trade_name
        {
            get
            {
                return this._trade_name;
            }
            set
            {
                this._trade_name = value;
            }
        } 

        public string order_unit_id
        {
            get
            {
                return this._order_unit_id;
            }
            set
            {
                this._order_unit_id = value;
            }
        } 

        public string order_unit_desc
        {
            get
            {
                return this._order_unit_desc;
            }
            set
            {
                this._order_unit_desc = value;
            }
        } 

        public decimal order_qty
        {
            get
            {
                return this._order_qty;
            }
            set
            {
                this._order_qty = value;
            }
        } 

        public decimal quote_unit_price
        {
            get
            {
                return this._quote_unit_price;
            }
            set
            {
                this._quote_unit_price = value;
            }
        } 

        public decimal quote_amount
        {
            get
            {
                return this._quote_amount;
            }
            set
            {
                this._quote_amount = value;
            }
        } 

        public string receipt_no
        {
            get
            {
                return this._receipt_no;
            }
            set
            {
                this._receipt_no = value;
            }
        } 

        public string receive_lot_no
        {
            get
            {
                return this._receive_lot_no;
            }
            set
            {
                this._receive_lot_no = value;
            }
        } 

        public string mfg_lot_no
        {
            get
            {
                return this._mfg_lot_no;
            }
            set
            {
                this._mfg_lot_no = value;
            }
        } 

        public string receive_loc_id
        {
            get
            {
                return this._receive_loc_id;
            }
            set
            {
                this._receive_loc_id = value;
            }
        } 

        public decimal actual_qty
        {
            get
            {
                return this._actual_qty;
            }
            set
            {
                this._actual_qty = value;
            }
        } 

        public string actual_unit_id
        {
            get
            {
                return this._actual_unit_id;
            }
            set
            {
                this._actual_unit_id = value;
            }
        } 

        public string actual_unit_desc
        {
            get
            {
                return this._actual_unit_desc;
            }
            set
            {
                this._actual_unit_desc = value;
            }
        } 

        public decimal actual_premium_qty
        {
            get
            {
                return this._actual_premium_qty;
            }
            set
            {
                this._actual_premium_qty = value;
            }
        } 

        public string actual_premium_unit_id
        {
            get
            {
                return this._actual_premium_unit_id;
            }
            set
            {
                this._actual_premium_unit_id = value;
            }
        } 

        public string actual_premium_unit_desc
        {
            get
            {
                return this._actual_premium_unit_desc;
            }
            set
            {
                this._actual_premium_unit_desc = value;
            }
        } 

        public decimal actual_unit_price
        {
            get
            {
                return this._actual_unit_price;
            }
            set
            {
                this._actual_unit_price = value;
            }
        } 

        public decimal actual_amount
        {
            get
            {
                return this._actual_amount;
            }
            set
            {
                this._actual_amount = value;
            }
        }

        public decimal actual_discount_rate
        {
            get
            {
                return this._actual_discount_rate;
            }
            set
            {
                this._actual_discount_rate = value;
            }
        }

        public decimal actual_discount_amount
        {
            get
            {
                return this._actual_discount_amount;
            }
            set
            {
                this._actual_discount_amount = value;
            }
        }

        public decimal actual_bill_discount_amount
        {
            get
            {
                return this._actual_bill_discount_amount;
            }
            set
            {
                this._actual_bill_discount_amount = value;
            }
        }

        public decimal actual_net_amount_exc_vat
        {
            get
            {
                return this._actual_net_amount_exc_vat;
            }
            set
            {
                this._actual_net_amount_exc_vat = value;
            }
        }

        public decimal actual_vat_rate
        {
            get
            {
                return this._actual_vat_rate;
            }
            set
            {
                this._actual_vat_rate = value;
            }
        }

        public decimal actual_vat_amount
        {
            get
            {
                return this._actual_vat_amount;
            }
            set
            {
                this._actual_vat_amount = value;
            }
        }

        public decimal actual_net_amount_inc_vat
        {
            get
            {
                return this._actual_net_amount_inc_vat;
            }
            set
            {
                this._actual_net_amount_inc_vat = value;
            }
        }

        public DateTime actual_received_date
        {
            get
            {
                return this._actual_received_date;
            }
            set
            {
                this._actual_received_date = value;
            }
        } 

        public DateTime expire_date
        {
            get
            {
                return this._expire_date;
            }
            set
            {
                this._expire_date = value;
            }
        } 

        public string row_status
        {
            get
            {
                return this._row_status;
            }
            set
            {
                this._row_status = value;
            }
        }

    }
}
