/*
 * Internal record of one sale detail line with eight properties; it keeps both an
 * item_code_mfg_lot_no key and an item_code_lot_no key next to the separate item_code and lot_no.
 */
namespace BradeLix
{
  class VT_Sale_Detail_2556KY10
  {

    /// <summary>
    /// No property builds the combined keys from item_code and lot_no, so whoever fills the object
    /// must keep them consistent.
    /// </summary>
    private string _item_code_mfg_lot_no;
    private string _item_code_lot_no;
    /// <summary>
    /// seq stays 0 when never assigned.
    /// </summary>
    private int _seq;
    private string _item_code;
    private string _lot_no;
    private string _selling_date_text;
    private string _sale_qty_text;
    private string _customer_name;

    public string item_code_mfg_lot_no
    {
      get { return _item_code_mfg_lot_no; }
      set { _item_code_mfg_lot_no = value; }
    }

    public string item_code_lot_no
    {
      get { return _item_code_lot_no; }
      set { _item_code_lot_no = value; }
    }

    public int seq
    {
      get { return _seq; }
      set { _seq = value; }
    }

    public string item_code
    {
      get { return _item_code; }
      set { _item_code = value; }
    }

    public string lot_no
    {
      get { return _lot_no; }
      set { _lot_no = value; }
    }

    public string selling_date_text
    {
      get { return _selling_date_text; }
      set { _selling_date_text = value; }
    }

    public string sale_qty_text
    {
      get { return _sale_qty_text; }
      set { _sale_qty_text = value; }
    }

    public string customer_name
    {
      get { return _customer_name; }
      set { _customer_name = value; }
    }

  }
}
