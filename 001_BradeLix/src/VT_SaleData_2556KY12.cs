/*
 * Holds one sale data record as eight settable properties, with the same names and types as
 * VT_SaleData_KY9. The class is internal to the assembly and does no checks or conversions.
 */
namespace BradeLix
{
  class VT_SaleData_2556KY12
  {

    /// <summary>
    /// Strings start as null and customer_ages starts as 0 until set, so an unset age cannot be
    /// told apart from an age of zero.
    /// </summary>
    private string _trade_name;
    /// <summary>
    /// Date and quantity are stored as text, so any formatting is done before they are assigned.
    /// </summary>
    private string _selling_date_text;
    private string _qty_text;
    private string _customer_name;
    private int _customer_ages;
    private string _customer_address;
    private string _prescriber_name;
    private string _prescriber_address;

    public string trade_name
    {
      get { return _trade_name; }
      set { _trade_name = value; }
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

    public string customer_name
    {
      get { return _customer_name; }
      set { _customer_name = value; }
    }

    public int customer_ages
    {
      get { return _customer_ages; }
      set { _customer_ages = value; }
    }

    public string customer_address
    {
      get { return _customer_address; }
      set { _customer_address = value; }
    }

    public string prescriber_name
    {
      get { return _prescriber_name; }
      set { _prescriber_name = value; }
    }

    public string prescriber_address
    {
      get { return _prescriber_address; }
      set { _prescriber_address = value; }
    }

  }
}
