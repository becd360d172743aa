/*
 * Reads and updates stock quantities in inv_loc_onhand, where each row holds a quantity for one
 * combination of item, lot, owner, location and unit. Lookups build WHERE clauses from string
 * literals escaped by escape_sql_value and take the first matching row, or return 0 or an empty
 * value when nothing matches. The report methods pick one of two queries from the requested date.
 * For today they call GetDataFromTable, which reads current stock. For an earlier day they call
 * get_back_onhand, which rebuilds that day's closing stock by subtracting the inv_history
 * quantities recorded after it. Helper objects created along the way share this instance's
 * Connection, and also its Transaction when useTransaction is set.
 */
namespace BradeLix
{
  using System;
  using System.Data;
  
  public class DTO_LocOnhand : DTO_BASE
  {
    #region PROPERTIES
    
    #endregion
    
    #region CONSTRUCTOR
    
    /// <summary>
    /// The table name and serial key set here are what the inherited DTO_BASE calls in this class
    /// work from, including GetDataTable, get_field_value_*, IsDataExists and Update. Neither value
    /// is passed to those calls anywhere else.
    /// </summary>
    public DTO_LocOnhand()
    {
      TableName = "inv_loc_onhand";
      SerialFieldName = "lo_id";
    }
    
    #endregion
    
    #region PUBLIC FUNCTIONS
    
    /// <summary>
    /// Returns a row count, not an id, unlike the other RowExists overloads. For example, lot L1
    /// stored at location A in two different units gives 2. The result is 0 when no row matches.
    /// </summary>
    public int RowExists(string lotNo, string locId)
    {
      int result = 0;
      
      DTO_Item dtoItem = new DTO_Item();
      dtoItem.Connection = this.Connection;
      if(this.useTransaction) dtoItem.SetTransaction(this.Transaction);
      
      string [] strField = {"count(*) AS row_count"};
      DataTable resultDT = GetDataTable(strField, "lot_no='" + escape_sql_value(lotNo) + "' AND loc_id='" + escape_sql_value(locId) + "'");
      if(resultDT.Rows.Count > 0)
      {
        result = UTIL_Data.ToInt32(resultDT.Rows[0]["row_count"]);
      }
      
      return result;
    }
		
    
    /// <summary>
    /// Returns the lo_id of the first matching row, so 0 means that no row matched. When several
    /// rows match, the one taken depends on the order the query returns them in.
    /// </summary>
    public int RowExists(string lotNo, string locId, string unitId)
    {
      int result = 0;
      
      DTO_Item dtoItem = new DTO_Item();
      dtoItem.Connection = this.Connection;
      if(this.useTransaction) dtoItem.SetTransaction(this.Transaction);
      
      string [] strField = {"lo_id"};
      DataTable resultDT = GetDataTable(strField, "lot_no='" + escape_sql_value(lotNo) + "' AND loc_id='" + escape_sql_value(locId) + "' AND unit_id='" + escape_sql_value(unitId) + "'");
      if(resultDT.Rows.Count > 0)
      {
        result = Convert.ToInt32(resultDT.Rows[0]["lo_id"]);
      }
      
      return result;
    }
    
    /// <summary>
    /// Matches on all five keys. Each value is quoted and has its quotes escaped, so an empty
    /// string matches only rows whose column holds the empty string.
    /// </summary>
    public int RowExists(string itemCode, string lotNo, string ownerId, string locId, string unitId)
    {
      int result = 0;
      
      DTO_Item dtoItem = new DTO_Item();
      dtoItem.Connection = this.Connection;
      if(this.useTransaction) dtoItem.SetTransaction(this.Transaction);
      
      string [] strField = {"lo_id"};
      DataTable resultDT = GetDataTable(strField, 
                                        "item_code='" + escape_sql_value(itemCode) + "' AND " +
                                        "lot_no='"    + escape_sql_value(lotNo)    + "' AND " +
                                        "owner_id='"  + escape_sql_value(ownerId)  + "' AND " +
                                        "loc_id='"    + escape_sql_value(locId)    + "' AND " +
                                        "unit_id='"   + escape_sql_value(unitId)   + "'");
      if(resultDT.Rows.Count > 0)
      {
        result = Convert.ToInt32(resultDT.Rows[0]["lo_id"]);
      }
      
      return result;
    }
    
    /// <summary>
    /// Passes string.Empty as the lot number, so only rows stored with an empty lot_no match. The
    /// empty value is not a wildcard over lots.
    /// </summary>
    public int RowExists(string itemCode, string ownerId, string locId, string unitId)
    {
      return this.RowExists(itemCode, string.Empty, ownerId, locId, unitId);
    }
    
    /// <summary>
    /// True when at least one row in this table carries the item code.
    /// </summary>
    public bool ItemExists(string itemCode)
    {
      return IsDataExists("item_code", itemCode, false, string.Empty);
    }
    
    /// <summary>
    /// These getters each read one column from the row with the given lo_id through the base
    /// get_field_value_string helper.
    /// </summary>
    public string GetItemCode(int locationOnhandId)
    {
      return get_field_value_string("item_code", "lo_id", locationOnhandId);
    }
    
    public string GetLotNo(int locationOnhandId)
    {
      return get_field_value_string("lot_no", "lo_id", locationOnhandId);
    }
    
    public string GetOwnerId(int locationOnhandId)
    {
      return get_field_value_string("owner_id", "lo_id", locationOnhandId);
    }
    
    public string GetLocId(int locationOnhandId)
    {
      return get_field_value_string("loc_id", "lo_id", locationOnhandId);
    }
    
    public string GetUnitId(int locationOnhandId)
    {
      return get_field_value_string("unit_id", "lo_id", locationOnhandId);
    }
    
    /// <summary>
    /// Clears any query parameters held on this instance before building a literal filter. Owner is
    /// not part of the filter, so when several owners hold the same item, lot, location and unit,
    /// only the first row's quantity is returned. The quantities are not summed, and the result is
    /// 0 when no row matches.
    /// </summary>
    public decimal GetLocationOnhand(string itemCode, string lotNo, string locId, string unitId)
    {
      decimal result = 0;
      
      this.ClearQueryParameters();
      string [] strField = {"loc_onhand"};
      DataTable resultDT = GetDataTable(strField, "item_code='" + escape_sql_value(itemCode) + "' AND lot_no='" + escape_sql_value(lotNo) + "' AND loc_id='" + escape_sql_value(locId) + "' AND unit_id='" + escape_sql_value(unitId) + "'");
      if(resultDT.Rows.Count > 0)
      {
        result = Convert.ToDecimal(resultDT.Rows[0]["loc_onhand"]);
      }
      
      return result;
    }
    
    /// <summary>
    /// Same lookup as the four-key overload, but without the item code. It also returns the first
    /// match only, or 0.
    /// </summary>
    public decimal GetLocationOnhand(string lotNo, string locId, string unitId)
    {
      decimal result = 0;
      
      this.ClearQueryParameters();
      string [] strField = {"loc_onhand"};
      DataTable resultDT = GetDataTable(strField, "lot_no='" + escape_sql_value(lotNo) + "' AND loc_id='" + escape_sql_value(locId) + "' AND unit_id='" + escape_sql_value(unitId) + "'");
      if(resultDT.Rows.Count > 0)
      {
        result = Convert.ToDecimal(resultDT.Rows[0]["loc_onhand"]);
      }
      
      return result;
    }

    public decimal GetLocationOnhand(int locationOnhandId)
    {
      return get_field_value_decimal("loc_onhand", "lo_id", locationOnhandId);
    }
    
    /// <summary>
    /// Joins inv_loc_onhand as alias a to inv_item as alias b and inv_unit as alias c. The fields
    /// array pairs the join keys two at a time: a.item_code=b.item_code and a.unit_id=c.unit_id.
    /// Both joinTypes keep the enum's default value. Rows with zero stock are skipped and the rest
    /// are ordered by lot.
    /// </summary>
    public LocOnhandInfo [] GetLocationOnhandByItem(string itemCode)
    {
    	LocOnhandInfo [] result = new LocOnhandInfo[0];
    	
      this.ClearQueryParameters();
    	string [] tables = {"inv_item", "inv_unit"};
    	string [] fields = {"a.item_code", "b.item_code", "a.unit_id", "c.unit_id"};
    	JoinType [] joinTypes = new JoinType[2];
    	string [] selectedFields = {"a.*", "b.trade_name", "c.unit_desc_local AS unit_desc"};
    	string whereString = "a.item_code='" + escape_sql_value(itemCode) + "' AND a.loc_onhand<>0";
    	string [] orderBy = {"a.lot_no"};
      DataTable resultDT = GetJoinDataTable(tables, fields, joinTypes, selectedFields, whereString, orderBy);
      
      // The array grows by one slot per row through Array.Resize, and each new slot is filled in
      // place. With no rows the method returns a zero-length array, not null.
      if(resultDT.Rows.Count > 0)
      {
        for(int i = 0; i < resultDT.Rows.Count; ++i)
        {
        	int iLen = result.Length;
        	Array.Resize(ref result, iLen + 1);
        	result[iLen].LocationOnhandId = UTIL_Data.ToInt32(resultDT.Rows[i]["lo_id"]);
        	result[iLen].ItemCode = resultDT.Rows[i]["item_code"].ToString();
        	result[iLen].TradeName = resultDT.Rows[i]["trade_name"].ToString();
        	result[iLen].LotNo = resultDT.Rows[i]["lot_no"].ToString();
        	result[iLen].OwnerId = resultDT.Rows[i]["owner_id"].ToString();
        	result[iLen].LocationId = resultDT.Rows[i]["loc_id"].ToString();
        	result[iLen].UnitId = resultDT.Rows[i]["unit_id"].ToString();
        	result[iLen].UnitDesc = resultDT.Rows[i]["unit_desc"].ToString();
        	result[iLen].LocationOnhand = UTIL_Data.ToDecimal(resultDT.Rows[i]["loc_onhand"]);
        	result[iLen].LastDateTime = UTIL_Data.ToDateTime(resultDT.Rows[i]["last_datetime"]);
        	result[iLen].LastUpdateBy = resultDT.Rows[i]["last_update_by"].ToString();
        }
      }
      
    	return result;
    	
    }
    
    /// <summary>
    /// A date equal to today reads current stock. Any other date, past or future, goes through
    /// get_back_onhand. The item-type list becomes a quoted IN list; for example, RM and FG give
    /// 'RM','FG'. An empty array adds no filter, so every type is returned. The history filter uses
    /// alias y, the inv_item join inside the history subquery, and the current-stock filter uses
    /// alias b. Both clauses start with " AND " because each query already has a WHERE condition.
    /// </summary>
    public DataTable GetOnhandDataTableByItemType(DateTime date, OrderBy orderBy, string [] selectedItemTypes)
    {
      DataTable result = new DataTable();
      string sqlQueryDataIn = string.Empty;
      
      if(date.Date == DateTime.Today.Date)
      {
        string whereString = string.Empty;
        if(selectedItemTypes.Length > 0)
        {
          foreach(string itemTypeValue in selectedItemTypes)
          {
            if(sqlQueryDataIn != string.Empty && itemTypeValue != string.Empty) sqlQueryDataIn += ",";
            sqlQueryDataIn += "'" + escape_sql_value(itemTypeValue) + "'";
          }
          whereString += " AND b.item_type IN (" + sqlQueryDataIn + ")";
        }
        result = GetDataFromTable(whereString, orderBy);
      }
      else
      {
        string sqlAddedLoc = string.Empty;
        string sqlAddedHist = string.Empty;
        if(selectedItemTypes.Length > 0)
        {
          foreach(string itemTypeValue in selectedItemTypes)
          {
            if(sqlQueryDataIn != string.Empty && itemTypeValue != string.Empty) sqlQueryDataIn += ",";
            sqlQueryDataIn += "'" + escape_sql_value(itemTypeValue) + "'";
          }
          sqlAddedHist += " AND y.item_type IN (" + sqlQueryDataIn + ")";
          sqlAddedLoc += " AND b.item_type IN (" + sqlQueryDataIn + ")";
        }
        result = get_back_onhand(date, sqlAddedHist, sqlAddedLoc, orderBy);
      }
      
      return result;
    }
    
    /// <summary>
    /// Same date switch as the item-type version. Here the history side filters on the history
    /// column t_loc_id and the current-stock side filters on a.loc_id.
    /// </summary>
    public DataTable GetOnhandDataTableByLocation(DateTime date, OrderBy orderBy, string [] selectedLocationsId)
    {
      DataTable result = new DataTable();
      string sqlQueryDataIn = string.Empty;
      
      if(date.Date == DateTime.Today.Date)
      {
        string whereString = string.Empty;
        if(selectedLocationsId.Length > 0)
        {
          foreach(string locationValue in selectedLocationsId)
          {
            if(sqlQueryDataIn != string.Empty && locationValue != string.Empty) sqlQueryDataIn += ",";
            sqlQueryDataIn += "'" + escape_sql_value(locationValue) + "'";
          }
          whereString += " AND a.loc_id IN (" + sqlQueryDataIn + ")";
        }
        result = GetDataFromTable(whereString, orderBy);
      }
      else
      {
        string sqlAddedLoc = string.Empty;
        string sqlAddedHist = string.Empty;
        if(selectedLocationsId.Length > 0)
        {
          foreach(string locationValue in selectedLocationsId)
          {
            if(sqlQueryDataIn != string.Empty && locationValue != string.Empty) sqlQueryDataIn += ",";
            sqlQueryDataIn += "'" + escape_sql_value(locationValue) + "'";
          }
          sqlAddedHist += " AND t_loc_id IN (" + sqlQueryDataIn + ")";
          sqlAddedLoc += " AND a.loc_id IN (" + sqlQueryDataIn + ")";
        }
        result = get_back_onhand(date, sqlAddedHist, sqlAddedLoc, orderBy);
      }
      
      return result;
    }
    
    /// <summary>
    /// Same date switch. The owner list is applied to a.owner_id on the current-stock side and to
    /// owner_id inside the history subquery.
    /// </summary>
    public DataTable GetOnhandDataTableByOwner(DateTime date, OrderBy orderBy, string [] selectedOwnersId)
    {
      DataTable result = new DataTable();
      string sqlQueryDataIn = string.Empty;
      
      if(date.Date == DateTime.Today.Date)
      {
        string whereString = string.Empty;
        if(selectedOwnersId.Length > 0)
        {
          foreach(string ownerValue in selectedOwnersId)
          {
            if(sqlQueryDataIn != string.Empty && ownerValue != string.Empty) sqlQueryDataIn += ",";
            sqlQueryDataIn += "'" + escape_sql_value(ownerValue) + "'";
          }
          whereString += " AND a.owner_id IN (" + sqlQueryDataIn + ")";
        }
        result = GetDataFromTable(whereString, orderBy);
      }
      else
      {
        sqlQueryDataIn = string.Empty;
        string sqlAddedLoc = string.Empty;
        string sqlAddedHist = string.Empty;
        if(selectedOwnersId.Length > 0)
        {
          foreach(string ownerValue in selectedOwnersId)
          {
            if(sqlQueryDataIn != string.Empty && ownerValue != string.Empty) sqlQueryDataIn += ",";
            sqlQueryDataIn += "'" + escape_sql_value(ownerValue) + "'";
          }
          sqlAddedLoc += " AND a.owner_id IN (" + sqlQueryDataIn + ")";
          sqlAddedHist += " AND owner_id IN (" + sqlQueryDataIn + ")";
        }
        result = get_back_onhand(date, sqlAddedHist, sqlAddedLoc, orderBy);
      }
      
      return result;
    }
    
    /// <summary>
    /// Passes empty range bounds and an empty filter mode, so every item is included.
    /// </summary>
    public DataTable GetOnhandDataTableAllOwner(DateTime date, OrderBy orderBy)
    {
      return GetOnhandDataTableAllOwner(string.Empty, string.Empty, date, orderBy, string.Empty );
    }
    
    /// <summary>
    /// itemFilterBy must not be null, because ToUpper is called on it. Only "ITEMCODE", in any
    /// letter case, filters on item_code; any other value, including empty, filters on trade_name.
    /// Both bounds are inclusive and each is optional. For example, A100 and A199 with ITEMCODE
    /// give " AND a.item_code&gt;='A100' AND a.item_code&lt;='A199'". Trade-name bounds are written
    /// as PostgreSQL E'' literals, so escape_sql_e_value doubles backslashes as well as quotes.
    /// </summary>
    public DataTable GetOnhandDataTableAllOwner(string fromItem, string toItem, DateTime date, OrderBy orderBy, string itemFilterBy)
    {
      DataTable result = new DataTable();
      string filterCriteria = itemFilterBy.ToUpper();
      
      if(date.Date == DateTime.Today.Date)
      {
        string wherestr = string.Empty;
        if(fromItem != string.Empty) wherestr = wherestr + " AND " + (filterCriteria == "ITEMCODE" ? "a.item_code>='" + escape_sql_value(fromItem) : "b.trade_name>=E'" + escape_sql_e_value(fromItem)) + "'";
        if(toItem != string.Empty) wherestr = wherestr + " AND " + (filterCriteria == "ITEMCODE" ? "a.item_code<='" + escape_sql_value(toItem) : "b.trade_name<=E'" + escape_sql_e_value(toItem)) + "'";
        result = GetDataFromTable(wherestr, orderBy);
      }
      else
      {
        string sqlHistFilter = string.Empty;
        string sqlLocFilter = string.Empty;
        
        if(fromItem != string.Empty)
        {
          sqlLocFilter = sqlLocFilter + " AND " + (filterCriteria == "ITEMCODE" ? "a.item_code>='" + escape_sql_value(fromItem) : "b.trade_name>=E'" + escape_sql_e_value(fromItem)) + "'";
        }
        if(toItem != string.Empty)
        {
          sqlLocFilter = sqlLocFilter + " AND " + (filterCriteria == "ITEMCODE" ? "a.item_code<='" + escape_sql_value(toItem) : "b.trade_name<=E'" + escape_sql_e_value(toItem)) + "'";
        }
        
        // The same bounds are rebuilt for the history subquery, using x.item_code for item codes
        // or y.trade_name for trade names, so that only history rows in the range are subtracted.
        if(fromItem != string.Empty)
        {
          sqlHistFilter += " AND " + (filterCriteria == "ITEMCODE" ? "x.item_code>='" + escape_sql_value(fromItem) : "y.trade_name>=E'" + escape_sql_e_value(fromItem)) + "'";
        }
        if(toItem != string.Empty)
        {
          sqlHistFilter += " AND " + (filterCriteria == "ITEMCODE" ? "x.item_code<='" + escape_sql_value(toItem) : "y.trade_name<=E'" + escape_sql_e_value(toItem)) + "'";
        }
        result = get_back_onhand(date, sqlHistFilter, sqlLocFilter, orderBy);
      }
      
      return result;
    }
    
    /// <summary>
    /// Multiplies the current stock for the lot, location and unit by the lot's unit cost from
    /// DTO_LotUnitData. For example, 12 × 2.50 gives 30.00. Unlike the amount column in the report
    /// queries, this result is not rounded.
    /// </summary>
    public decimal GetRowCost(string lotNo, string locId, string unitId)
    {
      decimal result = 0;
      
      decimal locOnhand = this.GetLocationOnhand(lotNo, locId, unitId);
      DTO_LotUnitData dtoLotUnit = new DTO_LotUnitData();
      dtoLotUnit.Connection = this.Connection;
      decimal lotUnitCost = dtoLotUnit.GetLotUnitCost(lotNo, unitId);
      
      result = locOnhand * lotUnitCost;
      return result;
    }
    
    #endregion
    
    #region PRIVATE FUNCTIONS
    
    /// <summary>
    /// Doubles single quotes so the value can sit inside a '...' literal; for example, O'Neil
    /// becomes O''Neil. null becomes the empty string.
    /// </summary>
    private static string escape_sql_value(string value)
    {
      return value == null ? string.Empty : value.Replace("'", "''");
    }
    
    /// <summary>
    /// For PostgreSQL E'' literals, where a backslash starts an escape sequence. It doubles
    /// backslashes first and then quotes, so a\b'c becomes a\\b''c.
    /// </summary>
    private static string escape_sql_e_value(string value)
    {
      return value == null ? string.Empty : value.Replace("\\", "\\\\").Replace("'", "''");
    }
    
    /// <summary>
    /// Current-stock report query. Rows with zero stock are excluded. The inner joins also drop
    /// stock rows that have no matching item, lot-unit cost or lot, while the unit description
    /// comes from a left join and may be null. onhand repeats loc_onhand so that the result has the
    /// same columns as get_back_onhand. sqlWhereAddition is appended as raw SQL and must begin with
    /// " AND ". Rows are ordered by trade name or item code, then by owner, location, unit and lot.
    /// </summary>
    public DataTable GetDataFromTable(string sqlWhereAddition, OrderBy orderBy)
    {
      DataTable result = new DataTable();
      string sqlQuery = "SELECT a.lo_id, " +
																"a.item_code, " +
																"b.item_type, " +
																"b.trade_name, " +
																"a.owner_id, " +
																"a.loc_id, " +
																"a.unit_id, " +
																"e.unit_desc_local AS unit_desc, " +
																"a.lot_no, " +
																"d.mfg_lot_no, " +
																"a.loc_onhand, " +
																"a.loc_onhand AS onhand, " +
																"c.lot_unit_cost, " +
																"0.0 AS amount, " +
																"a.last_datetime, " +
																"a.last_update_by " +
										"FROM " +
												"inv_loc_onhand AS a " +
										"INNER JOIN inv_item AS b ON (a.item_code=b.item_code) " +
										"INNER JOIN inv_lot_unit_data AS c ON (a.lot_no=c.lot_no AND a.unit_id=c.unit_id) " +
										"INNER JOIN inv_lot AS d ON (a.lot_no=d.lot_no) " +
										"LEFT JOIN inv_unit AS e ON (a.unit_id=e.unit_id) " +
										"WHERE " +
												"a.loc_onhand<>0" + sqlWhereAddition + " " +
										"ORDER BY " + (orderBy == OrderBy.TradeName ? "b.trade_name" : "a.item_code") + ", a.owner_id, a.loc_id, a.unit_id, a.lot_no";
      result = GetDataTable(sqlQuery);
      // amount is returned by the query as a 0.0 placeholder and filled here with cost × onhand,
      // rounded to APP_Config.CurrencyDecimal places. Math.Round rounds halves to the even digit;
      // for example, 3 × 0.335 = 1.005 becomes 1.00 at two places.
      for(int i = 0; i < result.Rows.Count; ++i)
      {
      	result.Rows[i]["amount"] = Math.Round(UTIL_Data.ToDecimal(result.Rows[i]["lot_unit_cost"]) * UTIL_Data.ToDecimal(result.Rows[i]["onhand"]), APP_Config.CurrencyDecimal);
      }
      return result;
    }
    
    /// <summary>
    /// Works out a lot's stock as of specificDateTime in targetUnitId. For each item and unit, it
    /// sums loc_onhand over all locations and subtracts the history quantities recorded strictly
    /// after that moment. When includeConsignment is false, both the stock rows and the history
    /// rows are limited to APP_Config.ShopOwnerCode. For example, stock of 50 and 30 boxes with
    /// later movements summing to +20 gives 60 boxes.
    /// </summary>
    public decimal GetProjectOnhandByLotNo(DateTime specificDateTime, string lotNo, string targetUnitId, bool includeConsignment)
		{
			decimal result = 0;
			
			// The subquery's sum is joined onto every location row of the group, so MAX takes it
			// once where SUM would count it once per location. When no history exists, the sum is
			// NULL, the <>0 test is not true, and the ELSE branch returns the plain stock total.
			string sqlQuery = "SELECT a.item_code, "+
													    "a.unit_id, "+
													    "CASE WHEN MAX(f.sum_of_qty)<>0 THEN (SUM(a.loc_onhand)-MAX(f.sum_of_qty)) ELSE SUM(a.loc_onhand) END AS project_onhand "+
													"FROM "+
													    "inv_loc_onhand AS a "+
													    "LEFT JOIN (select "+
													        "x.item_code, "+
													        "x.t_unit_id, "+
													        "SUM(x.t_qty) AS sum_of_qty "+
													        "from inv_history as x "+
													        "where x.lot_no='" + escape_sql_value(lotNo) + "' and x.t_datetime>'" + specificDateTime.ToString("yyyy-MM-dd HH:mm:ss", APP_Config.ChristianCultureInfo) + "' "+
													        (!includeConsignment ? "and x.owner_id='" + APP_Config.ShopOwnerCode + "' " : string.Empty) +
													        "group by x.item_code, x.t_unit_id"+
													") AS f ON (a.item_code=f.item_code AND a.unit_id=f.t_unit_id) "+
											 "WHERE a.lot_no='" + escape_sql_value(lotNo) + "'" +
											 (!includeConsignment ? " AND a.owner_id='" + APP_Config.ShopOwnerCode + "'" : string.Empty) +
											 " GROUP BY a.item_code, a.unit_id";
												
			DataTable resultDT = GetDataTable(sqlQuery);
			if(resultDT.Rows.Count > 0)
			{
				VO_Unit dtoUnit = new VO_Unit();
				dtoUnit.Connection = this.Connection;
				if(this.useTransaction) dtoUnit.SetTransaction(this.Transaction);
				
				// Each item and unit subtotal is converted to the target unit before being added,
				// so rows held in different units can be summed. The result is 0 when the lot has
				// no stock rows.
				for(int i = 0; i < resultDT.Rows.Count; ++i)
				{
					decimal qty = UTIL_Data.ToDecimal(resultDT.Rows[i]["project_onhand"]);
					string unitId = resultDT.Rows[i]["unit_id"].ToString();
					result += dtoUnit.GetConversionQty(resultDT.Rows[i]["item_code"].ToString(), qty, unitId, targetUnitId);
				}
			}
			
			return result;
		}
    
    
    
    /// <summary>
    /// Rebuilds each row's stock at the end of the given day. It takes the current loc_onhand and
    /// subtracts the net history quantity recorded after 23:59:59 of that day, matched on item,
    /// owner, location, unit and lot. For example, current stock of 100 with later movements
    /// summing to +30 gives 70. loc_onhand still holds the current value, while onhand holds the
    /// rebuilt one. Rows whose rebuilt stock is 0 are dropped. Only combinations that still have a
    /// row in inv_loc_onhand can appear. sqlWhereAdditionHist applies inside the subquery to
    /// aliases x and y, and sqlWhereAdditionLo applies to the outer aliases a and b.
    /// </summary>
    private DataTable get_back_onhand(DateTime date, string sqlWhereAdditionHist, string sqlWhereAdditionLo, OrderBy orderBy)
    {
      DataTable result = new DataTable();
      string sqlQuery = "SELECT a.lo_id, " +
																"a.item_code, " +
																"b.item_type, " +
																"b.trade_name, " +
																"a.owner_id, " +
																"a.loc_id, " +
																"a.unit_id, " +
																"e.unit_desc_local AS unit_desc, " +
																"a.lot_no, " +
																"d.mfg_lot_no, " +
																"a.loc_onhand, " +
																"CASE WHEN f.sum_of_qty IS NULL THEN a.loc_onhand ELSE (a.loc_onhand-f.sum_of_qty) END AS onhand, " +
																"c.lot_unit_cost, " +
																"0.0 AS amount, " +
																"a.last_datetime, " +
																"a.last_update_by " +
										"FROM " +
												"inv_loc_onhand AS a " +
										"INNER JOIN inv_item AS b ON (a.item_code=b.item_code) " +
										"INNER JOIN inv_lot_unit_data AS c ON (a.lot_no=c.lot_no AND a.unit_id=c.unit_id) " +
										"INNER JOIN inv_lot AS d ON (a.lot_no=d.lot_no) " +
										"LEFT JOIN inv_unit AS e ON (a.unit_id=e.unit_id) " +
										"LEFT JOIN (SELECT x.item_code, x.owner_id, x.t_loc_id, x.t_unit_id, x.lot_no, SUM(x.t_qty) AS sum_of_qty " +
											"FROM inv_history as x INNER JOIN inv_item AS y ON (x.item_code=y.item_code) " +
											"WHERE x.t_datetime>'" + date.ToString("yyyy-MM-dd 23:59:59", APP_Config.ChristianCultureInfo) + "'" + sqlWhereAdditionHist + " " +
											"GROUP BY x.item_code, x.owner_id, x.t_loc_id, x.t_unit_id, x.lot_no " +
											"ORDER BY x.item_code, x.owner_id, x.t_loc_id, x.t_unit_id, x.lot_no" +
										") AS f ON (a.item_code=f.item_code AND a.owner_id=f.owner_id AND a.loc_id=f.t_loc_id AND a.unit_id=f.t_unit_id AND a.lot_no=f.lot_no) " +
										"WHERE CASE WHEN f.sum_of_qty IS NULL THEN a.loc_onhand ELSE (a.loc_onhand-f.sum_of_qty) END <> 0" + sqlWhereAdditionLo + " " +
										"ORDER BY " + (orderBy == OrderBy.TradeName ? "b.trade_name" : "a.item_code") + ", a.owner_id, a.loc_id, a.unit_id, a.lot_no";
      result = GetDataTable(sqlQuery);
      // Fills amount the same way as GetDataFromTable, but from the rebuilt onhand value rather
      // than the current one.
      for(int i = 0; i < result.Rows.Count; ++i)
      {
      	result.Rows[i]["amount"] = Math.Round(UTIL_Data.ToDecimal(result.Rows[i]["lot_unit_cost"]) * UTIL_Data.ToDecimal(result.Rows[i]["onhand"]), APP_Config.CurrencyDecimal);
      }
      return result;
    }

    /// <summary>
    /// Finds the location holding the most stock of a lot. Each row with positive stock is
    /// converted to the item's lowest unit before the comparison. For example, 2 boxes of 12 at A
    /// count as 24, against 30 pieces at B, so B wins. Rows are compared one by one, so two unit
    /// rows at the same location are not added together. Ties keep the first row found because the
    /// test is strict. When no row has positive stock, the result is the empty string.
    /// </summary>
    public string GetMaxStockLocationId(string lotNo)
    {
      string result = string.Empty;
      
      this.ClearQueryParameters();
      DTO_Lot dtoLot = new DTO_Lot();
      dtoLot.Connection = this.Connection;
      if(this.useTransaction) dtoLot.SetTransaction(this.Transaction);
      VO_Unit voUnit = new VO_Unit();
      voUnit.Connection = this.Connection;
      if(this.useTransaction) voUnit.SetTransaction(this.Transaction);
      
      string itemCode = dtoLot.GetItemCode(lotNo);
      string lowestUnitId = voUnit.GetLowestUnitId(itemCode);
      
      decimal targetQty = 0;
      string [] strField = {"loc_id", "unit_id", "loc_onhand"};
      DataTable resultDT = GetDataTable(strField, "lot_no='" + escape_sql_value(lotNo) + "' AND loc_onhand>0");
      for(int i = 0; i < resultDT.Rows.Count; ++i)
      {
        decimal tempQty = UTIL_Data.ToDecimal(resultDT.Rows[i]["loc_onhand"]);
        decimal resultQty = voUnit.GetConversionQty(itemCode, tempQty, resultDT.Rows[i]["unit_id"].ToString(), lowestUnitId);
        if(resultQty > targetQty)
        {
          targetQty = resultQty;
          result = resultDT.Rows[i]["loc_id"].ToString();
        }
      }
      
      return result;
    }
    
    #endregion
    
    #region COMMON FUNCTIONS
    
    /// <summary>
    /// Update data in the table
    /// </summary>
    /// <param name="locationOnhandId">Location_onhand ID which is serial number. It is a UNIQUE key</param>
    /// <returns>Affected record count. If affected record count = 0, there is no record to update.</returns>
    public int Update(int locationOnhandId)
    {
      // The id is an int, so it goes into the condition unquoted and needs no escaping.
      return Update("lo_id=" + locationOnhandId.ToString());
    }
    
    #endregion
  }
}
