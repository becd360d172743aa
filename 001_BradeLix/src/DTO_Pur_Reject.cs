/*
 * Reads and changes reject orders in pur_reject, keyed by rj_no, through DTO_BASE helpers.
 * Single-order lookups, setters and deletes filter on one reject number with its quotes escaped.
 * The list methods filter by a range of reject dates, optionally narrowed by a vendor list. They
 * then fill a vendor_name column row by row through DTO_Vendor. RemoveHistory deletes every order
 * up to the end of a given day.
 */
namespace BradeLix
{
  using System;
  using System.Data;
  
  public class DTO_Pur_Reject : DTO_BASE
  {
    #region PROPERTIES
    
    #endregion
    
    #region CONSTRUCTOR
    
    public DTO_Pur_Reject()
    {
      TableName = "pur_reject";
    }
    
    #endregion
    
    #region PUBLIC FUNCTIONS
    
    /// <summary>
    /// True when at least one row has this reject number.
    /// </summary>
    public bool RejectOrderExists(string rjNo)
    {
      bool result = false;
      
      string [] strField = {"rj_no"};
      DataTable resultDT = GetDataTable(strField, "rj_no='" + escape_sql_value(rjNo) + "'");
      if(resultDT.Rows.Count > 0)
      {
        result = true;
      }
      
      return result;
    }
    
    /// <summary>
    /// Deletes every row with this reject number and returns whatever the base Delete reports.
    /// </summary>
    public int DeleteRejectOrder(string rjNo)
    {
      int result = Delete("rj_no='" + escape_sql_value(rjNo) + "'");
      
      return result;
    }
    
    public string GetVendorId(string rjNo)
    {
      return get_field_value_string("vendor_id", "rj_no", rjNo);
    }
    
    public decimal GetTotalCreditNoteAmount(string rjNo)
    {
      return get_field_value_decimal("total_creditnote_amount", "rj_no", rjNo);
    }
    
    public DataTable GetDataFromTable(string rejectNo)
    {
      DataTable result = new DataTable();
      
      DTO_Vendor dtoVendor = new DTO_Vendor();
      dtoVendor.Connection = this.Connection;
      
      // APP_Config.ShopId is placed unquoted into the select list, so its text is read as an SQL
      // expression and repeated on every row as shop_id. vendor_name starts as an empty
      // placeholder and is filled per row below, which costs one DTO_Vendor lookup per row.
      string [] strFields = { APP_Config.ShopId + " AS shop_id", "*", "'' AS vendor_name" };
      string strWhere = "rj_no='" + escape_sql_value(rejectNo) + "'";
      result = GetDataTable(strFields, strWhere);
      if(result.Rows.Count > 0)
      {
        for(int i = 0; i < result.Rows.Count; ++i)
        {
          result.Rows[i]["vendor_name"] = dtoVendor.GetProperName(result.Rows[i]["vendor_id"].ToString());
        }
      }
      
      return result;
    }
    
    public DataTable GetDataFromTable(DateTime fromRejectDate, DateTime toRejectDate)
    {
      return GetDataFromTable(fromRejectDate, toRejectDate, string.Empty);
    }
    
    public DataTable GetDataFromTable(DateTime fromRejectDate, DateTime toRejectDate, string sqlWhereAddition)
    {
      DataTable result = new DataTable();
      
      string [] strFields = { "*", "'' AS vendor_name" };
      // date_trunc cuts reject_date to midnight, so both ends compare whole days and are
      // inclusive. A reject made late on the last day still matches.
      string strWhere = "date_trunc('day', reject_date)>='" + fromRejectDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
      strWhere += " AND date_trunc('day', reject_date)<='" + toRejectDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
      // sqlWhereAddition is appended as raw SQL after " AND ", so it must be a complete condition
      // with its values already escaped. An empty value adds nothing.
      if(sqlWhereAddition != string.Empty)
      {
        strWhere += " AND " + sqlWhereAddition;
      }
      result = GetDataTable(strFields, strWhere);
      
      DTO_Vendor dtoVendor = new DTO_Vendor();
      dtoVendor.Connection = this.Connection;
      
      for(int i = 0; i < result.Rows.Count; ++i)
      {
        result.Rows[i]["vendor_name"] = dtoVendor.GetProperName(result.Rows[i]["vendor_id"].ToString());
      }
      
      return result;
    }
    
    /// <summary>
    /// An empty vendor array leaves the addition empty, so orders from all vendors in the date
    /// range are returned.
    /// </summary>
    public DataTable GetDataFromTableByVendors(DateTime fromRejectDate, DateTime toRejectDate, string[] selectedVendorsId)
    {
      string sqlQueryDataIn = string.Empty;
      
      if(selectedVendorsId.Length > 0)
      {
        foreach(string vendorValue in selectedVendorsId)
        {
          if(sqlQueryDataIn != string.Empty && vendorValue != string.Empty) sqlQueryDataIn += ",";
          sqlQueryDataIn += "'" + escape_sql_value(vendorValue) + "'";
        }
        sqlQueryDataIn = "vendor_id IN (" + sqlQueryDataIn + ")";
      }
      
      return GetDataFromTable(fromRejectDate, toRejectDate, sqlQueryDataIn);
    }
    
    public bool SetVendorId(string rjNo, string value)
    {
      bool result = set_field_value_string("vendor_id", value, "rj_no", rjNo);
      
      return result;
    }
    
    public bool SetRejectDate(string rjNo, DateTime value)
    {
      bool result = set_field_value_datetime("reject_date", value, "rj_no", rjNo);
      
      return result;
    }
    
    public bool SetRejectStatus(string rjNo, string value)
    {
      bool result = set_field_value_string("reject_status", value, "rj_no", rjNo);
      
      return result;
    }
    
    /// <summary>
    /// Deletes every reject order dated up to 23:59:59 of removeToDate, so the whole of that day is
    /// included. Returns the result of Execute.
    /// </summary>
    public bool RemoveHistory(DateTime removeToDate)
    {
      string d = removeToDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo);
      string query = "DELETE FROM pur_reject WHERE reject_date <= '" + d + " 23:59:59';";
      bool result = this.Execute(query);
      return result;
    }
    
    #endregion
    
    #region PRIVATE FUNCTIONS
    
    /// <summary>
    /// Doubles single quotes for use inside a '...' literal and turns null into the empty string.
    /// </summary>
    private static string escape_sql_value(string value)
    {
      return value == null ? string.Empty : value.Replace("'", "''");
    }
    
    #endregion
    
    #region COMMON FUNCTIONS
    
    #endregion
  }
}
