/*
 * Internal record of six string properties for item, lot, date and quantity, with no customer
 * data; each property just reads or writes its backing field.
 */
namespace BradeLix
{
  class VT_SaleData_KY7
  {

    private string _item_code;
    private string _name1;
    private string _name2;
    private string _mfg_lot_no;
    /// <summary>
    /// Date and quantity are stored as text, so formatting happens before assignment, and both stay
    /// null until set.
    /// </summary>
    private string _selling_date_text;
    private string _qty_text;

    public string item_code
    {
      get { return _item_code; }
      set { _item_code = value; }
    }

    public string name1
    {
      get { return _name1; }
      set { _name1 = value; }
    }

    public string name2
    {
      get { return _name2; }
      set { _name2 = value; }
    }

    public string mfg_lot_no
    {
      get { return _mfg_lot_no; }
      set { _mfg_lot_no = value; }
    }

    public string selling_date_text
    {
      get { return _selling_date_text; }
      set { _selling_date_text = value; }
    }

    public string qty_text
    {
      get { return _qty_text; }
      set { _qty_text = value; }
    }

  }
}
