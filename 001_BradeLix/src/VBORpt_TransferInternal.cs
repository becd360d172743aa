/*
 * Plain data holders with no behaviour beyond get and set. VT_ShopData carries shop details and
 * two logo images. VT_RtrnOrder describes an order with its dates, count, total and statuses.
 * VT_PurchaseReject and VT_PurchaseRejectDetail both carry rj_no next to their other fields. Every
 * property reads and writes its backing field directly, with no validation or conversion, so a
 * reader gets exactly what the filler stored. None of the classes has an access modifier, so all
 * are internal to the assembly.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;

namespace BradeLix
{
  /// <summary>
  /// Every field starts as null until it is set, so readers must allow for missing text or images.
  /// </summary>
  class VT_ShopData
  {

    string _shop_id;
    string _shop_name;
    string _crn;
    string _shop_address;
    string _branch_text;
    string _phone_number;
    /// <summary>
    /// The logo getters return the stored array itself. Changing its bytes after reading changes
    /// what later readers of this object see.
    /// </summary>
    byte[] _logo;
    byte[] _logo2;
    string _tin;
    public string shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }
    public string shop_name
    {
      get { return _shop_name; }
      set { _shop_name = value; }
    }
    public string crn
    {
      get { return _crn; }
      set { _crn = value; }
    }
    public string shop_address
    {
      get { return _shop_address; }
      set { _shop_address = value; }
    }
    public string branch_text
    {
      get { return _branch_text; }
      set { _branch_text = value; }
    }
    public string phone_number
    {
      get { return _phone_number; }
      set { _phone_number = value; }
    }
    public byte[] logo
    {
      get { return _logo; }
      set { _logo = value; }
    }
    public byte[] logo2
    {
      get { return _logo2; }
      set { _logo2 = value; }
    }
    public string tin
    {
      get { return _tin; }
      set { _tin = value; }
    }
  }

  /// <summary>
  /// The two DateTime fields start at DateTime.MinValue, and the numbers start at zero. An unset
  /// received_date therefore cannot be told apart from MinValue.
  /// </summary>
  class VT_RtrnOrder
  {
    string _rtrn_order_no;
    string _target_license_id;
    string _target_branch_name;
    
    DateTime _order_date;
    DateTime _received_date;
    /// <summary>
    /// count and total_amount are set separately. Nothing here ties one to the other.
    /// </summary>
    int _count;
    decimal _total_amount;
    string _order_user_id;
    string _recieve_user_id;
    /// <summary>
    /// order_status and remote_status are free strings. This class checks no allowed values.
    /// </summary>
    string _order_status;
    string _remote_status;
    public string rtrn_order_no
    {
      get { return _rtrn_order_no; }
      set { _rtrn_order_no  = value; }
    }
    /// <summary>
    /// The property name carries a leading r that its field lacks, so code must use
    /// rtarget_license_id to reach the target license id.
    /// </summary>
    public string rtarget_license_id
    {
      get { return _target_license_id; }
      set { _target_license_id  = value; }
    }
    public string target_branch_name
    {
      get { return _target_branch_name; }
      set { _target_branch_name = value; }
    }
    public DateTime order_date
    {
      get { return _order_date; }
      set { _order_date = value; }
    }
    public DateTime received_date
    {
      get { return _received_date; }
      set { _received_date = value; }
    }
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    public decimal total_amount
    {
      get { return _total_amount; }
      set { _total_amount = value; }
    }
    public string order_user_id
    {
      get { return _order_user_id; }
      set { _order_user_id = value; }
    }
    public string recieve_user_id
    {
      get { return _recieve_user_id; }
      set { _recieve_user_id = value; }
    }
    public string order_status
    {
      get { return _order_status; }
      set { _order_status = value; }
    }
    public string remote_status
    {
      get { return _remote_status; }
      set { _remote_status = value; }
    }
  }

  /// <summary>
  /// Header of a reject document. Its total is stored as given and is not summed from any detail
  /// objects.
  /// </summary>
  class VT_PurchaseReject
  {
    string _shop_id;
    string _rj_no;
    string _vendor_id;
    string _vendor_name;
    /// <summary>
    /// Starts at DateTime.MinValue when never set.
    /// </summary>
    DateTime _reject_date;
    decimal _total_creditnote_amount;
    string _reject_status;

    public string shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }
    public string rj_no
    {
      get { return _rj_no; }
      set { _rj_no = value; }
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
    public DateTime reject_date
    {
      get { return _reject_date; }
      set { _reject_date = value; }
    }
    public decimal total_creditnote_amount
    {
      get { return _total_creditnote_amount; }
      set { _total_creditnote_amount = value; }
    }
    public string reject_status
    {
      get { return _reject_status; }
      set { _reject_status = value; }
    }
  }

  /// <summary>
  /// One line of a reject. Every amount field is stored independently, so the code that fills it
  /// must keep them consistent with one another.
  /// </summary>
  class VT_PurchaseRejectDetail
  {
    /// <summary>
    /// Starts at zero until set.
    /// </summary>
    int _rj_detail_id;
    string _rj_no;
    string _po_no;
    string _item_code;
    string _trade_name;
    string _lot_no;
    string _owner_id;
    string _order_type;
    string _unit_id;
    string _unit_desc;
    string _loc_id;
    decimal _qty;
    decimal _unit_price;
    decimal _amount;
    /// <summary>
    /// Kept as given. No property here applies the rate to amount to produce vat_amount or
    /// net_amount.
    /// </summary>
    decimal _vat_rate;
    decimal _vat_amount;
    decimal _net_amount;
    decimal _creditnote_amount;
    public int rj_detail_id
    {
      get { return _rj_detail_id; }
      set { _rj_detail_id = value; }
    }
    public string rj_no
    {
      get { return _rj_no; }
      set { _rj_no = value; }
    }
    public string po_no
    {
      get { return _po_no; }
      set { _po_no = value; }
    }
    public string item_code
    {
      get { return _item_code; }
      set { _item_code = value; }
    }
    public string trade_name
    {
      get { return _trade_name; }
      set { _trade_name = value; }
    }
    public string lot_no
    {
      get { return _lot_no; }
      set { _lot_no = value; }
    }
    public string owner_id
    {
      get { return _owner_id; }
      set { _owner_id = value; }
    }
    public string order_type
    {
      get { return _order_type; }
      set { _order_type = value; }
    }
    public string unit_id
    {
      get { return _unit_id; }
      set { _unit_id = value; }
    }
    public string unit_desc
    {
      get { return _unit_desc; }
      set { _unit_desc = value; }
    }
    public string loc_id
    {
      get { return _loc_id; }
      set { _loc_id = value; }
    }
    public decimal qty
    {
      get { return _qty; }
      set { _qty = value; }
    }
    public decimal unit_price
    {
      get { return _unit_price; }
      set { _unit_price = value; }
    }
    public decimal amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    public decimal vat_rate
    {
      get { return _vat_rate; }
      set { _vat_rate = value; }
    }
    public decimal vat_amount
    {
      get { return _vat_amount; }
      set { _vat_amount = value; }
    }
    public decimal net_amount
    {
      get { return _net_amount; }
      set { _net_amount = value; }
    }
    public decimal creditnote_amount
    {
      get { return _creditnote_amount; }
      set { _creditnote_amount = value; }
    }
  }
}
