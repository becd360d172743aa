/*
 * Internal record of ten string properties, the set of VT_Sale_MfgLot_2556KY10 without
 * item_code_mfg_lot_no. Each property reads or writes its backing field with no checks.
 */
namespace BradeLix
{
  class VT_Sale_MfgLot_2556KY11
  {

    /// <summary>
    /// item_code_lot_no is not computed from item_code and lot_no, so updating either of them does
    /// not change it.
    /// </summary>
    private string _item_code_lot_no;
    private string _item_code;
    private string _lot_no;
    private string _trade_name;
    private string _mi_name;
    private string _packaging;
    private string _mfg_lot_no;
    private string _vendor_name;
    /// <summary>
    /// Quantity and date are kept as text and stay null until assigned.
    /// </summary>
    private string _pur_qty_text;
    private string _received_date_text;

    public string item_code_lot_no
    {
      get { return _item_code_lot_no; }
      set { _item_code_lot_no = value; }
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

    public string trade_name
    {
      get { return _trade_name; }
      set { _trade_name = value; }
    }

    public string mi_name
    {
      get { return _mi_name; }
      set { _mi_name = value; }
    }

    public string packaging
    {
      get { return _packaging; }
      set { _packaging = value; }
    }

    public string mfg_lot_no
    {
      get { return _mfg_lot_no; }
      set { _mfg_lot_no = value; }
    }

    public string vendor_name
    {
      get { return _vendor_name; }
      set { _vendor_name = value; }
    }

    public string pur_qty_text
    {
      get { return _pur_qty_text; }
      set { _pur_qty_text = value; }
    }

    public string received_date_text
    {
      get { return _received_date_text; }
      set { _received_date_text = value; }
    }

  }
}
