/*
 * Reads, totals, updates and reports on purchase-order detail rows in pur_order_detail, on top of
 * the query helpers inherited from DTO_BASE. The constructor fixes the table and serial key those
 * helpers work on, so each single-column getter reads one row by po_detail_id, and each setter
 * writes by po_detail_id or, in some overloads, by receive_lot_no. Report methods build joins
 * either through GetJoinDataTable's parallel arrays or as raw SQL strings, quoting text through
 * the private SqlText and SqlEscapeText helpers. The date-range overloads all end in one
 * four-argument GetDataFromTable or GetReceivedDataFromTable, which blank the actual_* columns of
 * rows whose row_status is not 'R'.
 */
using System;
using System.Data;

namespace BradeLix
{
	/// <summary>
	/// Description : Data Transfer object for database table "pur_order_detail"
	/// </summary>
	/// <remarks>
	/// Version 0.2.5
	/// Remarks : "actual" field series add to support order item qty will be received in difference from order once it's actual handled.
	/// </remarks>
	public class DTO_Pur_OrderDetail:DTO_BASE
	{
		/// <summary>
		/// Sets the table and serial key before any query runs, because the inherited helpers
		/// called below (GetRowsCount, get_total, Delete and the rest) take no table argument of
		/// their own.
		/// </summary>
		public DTO_Pur_OrderDetail()
		{
			TableName = "pur_order_detail";
			SerialFieldName = "po_detail_id";
		}
		
		//* standard methods
		#region standard methods
		public int RowsCount(string poNo)
		{
			// Starts at zero so that, if the COUNT(*) query returns no row at all, the method
			// still returns 0.
			int ret = 0;
			// The aggregate is aliased as rows_count, so the value can be read back from the first
			// row by that column name.
			string[] fields = new string[] {"COUNT(*) AS rows_count"};
			DataTable dt = this.GetDataTable(fields,"po_no='"+SqlText(poNo)+"'");
			if (dt.Rows.Count > 0) ret = Convert.ToInt32(dt.Rows[0]["rows_count"]);
			return ret;
		}
		public int GetOpenOrderRowsCount(string poNo)
		{
			int ret = 0;
			// Passes a full WHERE clause rather than a field and value pair, because two
			// conditions are needed: the order number and row_status 'O'.
			ret = GetRowsCount("po_no='"+SqlText(poNo)+"' AND row_status='O'");
			return ret;
		}
		public decimal GetTotalQuoteAmount(string poNo)
		{
			// Each total below passes get_total a column name, a key column and a key value; the
			// six po_no variants differ only in which amount column they sum for the order.
			return get_total("quote_amount","po_no",poNo);
		}
		public decimal GetTotalQuoteVatAmount(string poNo)
		{
			return get_total("quote_vat_amount","po_no",poNo);
		}
		public decimal GetTotalQuoteNetAmountInvVat(string poNo)
		{
			return get_total("quote_net_amount_inc_vat","po_no",poNo);
		}
		public decimal GetTotalActualAmount(string poNo)
		{
			return get_total("actual_amount","po_no",poNo);
		}
		public decimal GetTotalActualVatAmount(string poNo)
		{
			return get_total("actual_vat_amount","po_no",poNo);
		}
		public decimal GetTotalActualNetAmountIncVat(string poNo)
		{
			return get_total("actual_net_amount_inc_vat","po_no",poNo);
		}
		public decimal GetTotalActualAmountByReceiptNo(string receiptNo)
		{
			// These three variants sum the same actual_* amount columns, but over the rows that
			// share a receipt_no instead of a po_no.
			return get_total("actual_amount","receipt_no",receiptNo);
		}
		public decimal GetTotalActualVatAmountByReceiptNo(string receiptNo)
		{
			return get_total("actual_vat_amount","receipt_no",receiptNo);
		}
		public decimal GetTotalActualNetAmountIncVatByReceiptNo(string receiptNo)
		{
			return get_total("actual_net_amount_inc_vat","receipt_no",receiptNo);
		}
		public int GetReceiptRowsCount(string receiptNo)
		{
			// Uses the field and value overload of GetRowsCount, unlike GetOpenOrderRowsCount,
			// which builds its own WHERE text.
			return GetRowsCount("receipt_no",receiptNo);
		}
		public int DeletePoDetail(int poDetailId)
		{
			// poDetailId is an int, so it goes straight into the condition without quoting; the
			// return value is whatever Delete returns for that condition.
			int ret = Delete("po_detail_id="+poDetailId.ToString());
			return ret;
		}
		public bool ItemExists(string itemCode)
		{
			// Looks for the item code in this detail table only, not in the item master.
			return IsDataExists("item_code",itemCode,false,string.Empty);
		}

		//get field values
		public string GetPoNo(int poDetailId)
		{
			// Every getter from here to GetIsPresaleLotReplaced reads one column of the single row
			// whose po_detail_id equals the given id, and differs only in the column name and in
			// the typed helper used to convert the value.
			return get_field_value_string("po_no","po_detail_id",poDetailId.ToString());
		}
		public string GetReceiptNo(int poDetailId)
		{
			return get_field_value_string("receipt_no","po_detail_id",poDetailId.ToString());
		}
		public string GetItemCode(int poDetailId)
		{
			return get_field_value_string("item_code","po_detail_id",poDetailId.ToString());
		}
		public decimal GetOrderQty(int poDetailId)
		{
			return get_field_value_decimal("order_qty","po_detail_id",poDetailId.ToString());
		}
		public string GetReceiveLotNo(int poDetailId)
		{
			return get_field_value_string("receive_lot_no","po_detail_id",poDetailId.ToString());
		}
		public string GetReceiveLocId(int poDetailId)
		{
			return get_field_value_string("receive_loc_id","po_detail_id",poDetailId.ToString());
		}
		public string GetActualUnitId(int poDetailId)
		{
			return get_field_value_string("actual_unit_id","po_detail_id",poDetailId.ToString());
		}
		public decimal GetActualQty(int poDetailId)
		{
			return get_field_value_decimal("actual_qty","po_detail_id",poDetailId.ToString());
		}
		public decimal GetActualPremiumQty(int poDetailId)
		{
			return get_field_value_decimal("actual_premium_qty","po_detail_id",poDetailId.ToString());
		}
		public string GetActualPremiumUnitId(int poDetailId)
		{
			return get_field_value_string("actual_premium_unit_id","po_detail_id",poDetailId.ToString());
		}
		public decimal GetActualUnitPrice(int poDetailId)
		{
			return get_field_value_decimal("actual_unit_price","po_detail_id",poDetailId.ToString());
		}
		public decimal GetActualAmount(int poDetailId)
		{
			return get_field_value_decimal("actual_amount","po_detail_id",poDetailId.ToString());
		}
		public decimal GetActualDicsountRate(int poDetailId)
		{
			return get_field_value_decimal("actual_discount_rate","po_detail_id",poDetailId.ToString());
		}
		public decimal GetActualDicsountAmount(int poDetailId)
		{
			return get_field_value_decimal("actual_discount_amount","po_detail_id",poDetailId.ToString());
		}
		public DiscountMode GetDiscountMode(int poDetailId)
		{ 
			DiscountMode ret = DiscountMode.NotSet;
			// The stored code is upper-cased first, so both "a" and "A" map to ByAmount; any other
			// value, including an empty one, leaves the result at NotSet.
			string fieldValue = get_field_value_string("actual_discount_mode","po_detail_id",poDetailId.ToString()).ToUpper();
			switch (fieldValue)
			{
                case "A":
					ret = DiscountMode.ByAmount;
					break;
                case "R":
					ret = DiscountMode.ByRate;
					break;
			}
			return ret;
		}
		public decimal GetActualNetAmountExcVat(int poDetailId)
		{
			return get_field_value_decimal("actual_net_amount_exc_vat","po_detail_id",poDetailId.ToString());
		}
		public decimal GetActualVatRate(int poDetailId)
		{
			return get_field_value_decimal("actual_vat_rate","po_detail_id",poDetailId.ToString());
		}
		public decimal GetActualVatAmount(int poDetailId)
		{
			return get_field_value_decimal("actual_vat_amount","po_detail_id",poDetailId.ToString());
		}
		public decimal GetActualNetAmountIncVat(int poDetailId)
		{
			return get_field_value_decimal("actual_net_amount_inc_vat","po_detail_id",poDetailId.ToString());
		}
		public DateTime? GetActualReceivedDate(int poDetailId)
		{
			return get_field_value_datetime("actual_received_date","po_detail_id",poDetailId.ToString());
		}
		public string GetMfgLotNo(int poDetailId)
		{
			return get_field_value_string("mfg_lot_no","po_detail_id",poDetailId.ToString());
		}
		public DateTime? GetExpireDate(int poDetailId)
		{
			return get_field_value_datetime("expire_date","po_detail_id",poDetailId.ToString());
		}
		public string GetRowStatus(int poDetailId)
		{
			return get_field_value_string("row_status","po_detail_id",poDetailId.ToString());
		}
		public bool GetIsPresaleLotReplaced(int poDetailId)
		{
			return get_field_value_boolean("is_presale_lot_replaced","po_detail_id",poDetailId.ToString());
		}
		public string GetVendorId(string receiveLotNo)
		{	//## retreive vendor_id from POmaster
			// Returns an empty string when no detail row carries the lot number.
			string ret = string.Empty;
			// The joined table pur_order is matched through po_no on both sides, and vendor_id is
			// read from that joined table (alias b), because the detail table does not hold the
			// vendor.
			string[] fields1 = new string[] {"pur_order"};
			string[] fields2 = new string[] {"po_no","po_no"};
			JoinType[] joinTypes = new JoinType[] {JoinType.Inner};
			string[] showFields = new string[] {"b.vendor_id"};
			string sqlWhere = "a.receive_lot_no='"+SqlText(receiveLotNo)+"'";
			// The limit keeps the join to one row; the first match decides the vendor when several
			// detail rows share the lot number.
			SetLimit(1);
			DataTable dt = this.GetJoinDataTable(fields1,fields2,joinTypes,showFields,sqlWhere);
			if (dt.Rows.Count > 0)
			{
				ret = dt.Rows[0]["vendor_id"].ToString();
			}
			// Clears the limit before returning so that later queries made through this same
			// object are not cut to one row.
			ClearLimit();
			return ret;
		}
		public bool hasNoOpennedOrder()
		{	// return true when there is no open order_detail row (row_status not equals 'O')
			// Assumes no open row until the query finds one.
			bool ret = true;
			this.ClearQueryParameters();
            string[] fields = new string[] { "po_detail_id" };
			// No po_no condition is added, so this checks the whole detail table for any row with
			// row_status 'O', not one order.
			string sqlWhere = "row_status='O'";

            SetLimit(1);
			// One row with status 'O' is enough to answer false, which is why the limit is set to
			// 1.
			DataTable dt = this.GetDataTable(fields, sqlWhere);
			if (dt.Rows.Count > 0)
				ret = false;
			this.ClearQueryParameters();
			return ret;
		}

		//others
        public ProductReceiptInformation GetLastReceiptInfo(string itemCode) {
            // Both short overloads pass empty strings down, and empty means "no filter" for unitId
            // and vendorId in the full overload.
            return GetLastReceiptInfo(itemCode, string.Empty);
        }
        public ProductReceiptInformation GetLastReceiptInfo(string itemCode, string unitId)
        {
            return GetLastReceiptInfo(itemCode, unitId, string.Empty);
        }
        public ProductReceiptInformation GetLastReceiptInfo(string itemCode, string unitId, string vendorId)
        {
            // If no receipt matches, this default object is returned with its fields left at their
            // default values.
            ProductReceiptInformation ret = new ProductReceiptInformation();

            string sql = "SELECT a.*, b.unit_desc_local AS unit_desc, c.unit_desc_local AS premium_unit_desc FROM (";
            // The first branch of the union takes detail rows with row_status 'R' and renames
            // their actual_* columns to the common names, tagging them with source 'O'.
            sql += "select cast('O' as character(1)) as source, j.po_detail_id as id, j.receipt_no as ref_no, j.receive_lot_no as lot_no, j.receive_loc_id as loc_id, j.actual_qty as qty, j.actual_unit_id as unit_id, j.actual_unit_price as unit_price, j.actual_amount as amount, j.actual_discount_amount as discount_amount, j.actual_net_amount_exc_vat as net_amount_exc_vat, j.actual_vat_amount as vat_amount, j.actual_net_amount_inc_vat as net_amount_inc_vat, j.actual_premium_qty as premium_qty, j.actual_premium_unit_id as premium_unit_id, j.actual_received_date as received_date, k.vendor_id ";
            // The vendor condition is added to both branches only when vendorId is not empty.
            sql += "from pur_order_detail as j inner join pur_order as k on j.po_no=k.po_no where j.item_code='" + SqlText(itemCode) + "' and j.row_status='R'" + ((vendorId != string.Empty) ? " and k.vendor_id='" + SqlText(vendorId) + "'" : "");
            sql += " union all ";
            // The second branch takes rows from pur_item_receipt, tagged 'I'; that table has no
            // discount or premium columns, so it supplies zero discount, zero premium quantity, an
            // empty premium unit, and uses amount as net_amount_exc_vat.
            sql += "select cast('I' as character(1)) as source, rc_id as id, ref_no, lot_no, loc_id, qty, unit_id, unit_price, amount, cast(0.0000 as numeric(12,4)) as discount_amount, amount as net_amount_exc_vat, vat_amount, net_amount as net_amount_inc_vat, cast(0.00 as numeric(8,2)) as premium_qty, cast('' as character varying(10)) as premium_unit_id, received_date, vendor_id from pur_item_receipt where item_code='" + SqlText(itemCode) + "'" + ((vendorId != string.Empty) ? " and vendor_id='" + SqlText(vendorId) + "'" : "");
		    // The inner join on inv_unit drops rows whose unit is not in the unit table, while the
		    // left join keeps rows with no premium unit; DESC with LIMIT 1 keeps only the latest
		    // received_date from either source.
		    sql += ") AS a INNER JOIN inv_unit AS b ON a.unit_id=b.unit_id LEFT JOIN inv_unit AS c ON a.premium_unit_id=c.unit_id ORDER BY received_date DESC LIMIT 1";

            DataTable dt = GetDataTable(sql);
            if (dt.Rows.Count > 0) {
                // The vendor and unit helpers share this object's connection and, when a
                // transaction is in use, its transaction, so their lookups run in the same session
                // as the main query.
                DTO_Vendor dtoVd = new DTO_Vendor();
                dtoVd.Connection = Connection;
                if (this.useTransaction) dtoVd.SetTransaction(Transaction);

                VO_Unit VO = new VO_Unit();
                VO.Connection = Connection;
                if (this.useTransaction) VO.SetTransaction(Transaction);

                // Numeric and date columns go through UTIL_Data converters, while text columns use
                // ToString, which gives an empty string for a database null.
                ret.Id = UTIL_Data.ToInt32(dt.Rows[0]["id"]);
                ret.Source = dt.Rows[0]["source"].ToString();
                ret.ItemCode = itemCode;
                ret.RefNo = dt.Rows[0]["ref_no"].ToString();
                ret.LotNo = dt.Rows[0]["lot_no"].ToString();
                ret.LocId = dt.Rows[0]["loc_id"].ToString();
                ret.VendorId = dt.Rows[0]["vendor_id"].ToString();
                ret.VendorName = dtoVd.GetProperName(ret.VendorId);
                ret.PremiumQty = UTIL_Data.ToDecimal(dt.Rows[0]["premium_qty"]);
                ret.PremiumUnitId = dt.Rows[0]["premium_unit_id"].ToString();
                ret.PremiumUnitDesc = dt.Rows[0]["premium_unit_desc"].ToString();
                ret.Amount = UTIL_Data.ToDecimal(dt.Rows[0]["amount"]);
                ret.DiscountAmount = UTIL_Data.ToDecimal(dt.Rows[0]["discount_amount"]);
                ret.NetAmountExcVat = UTIL_Data.ToDecimal(dt.Rows[0]["net_amount_exc_vat"]);
                ret.VatAmount = UTIL_Data.ToDecimal(dt.Rows[0]["vat_amount"]);
                ret.NetAmountIncVat = UTIL_Data.ToDecimal(dt.Rows[0]["net_amount_inc_vat"]);
                ret.ReceiptDate = UTIL_Data.ToDateTime(dt.Rows[0]["received_date"]);
                // When no unit is requested, or the requested one is the unit the row was received
                // in, quantity and price are copied as stored.
                if (unitId == string.Empty || unitId == dt.Rows[0]["unit_id"].ToString()) {
                    ret.UnitId = dt.Rows[0]["unit_id"].ToString();
                    ret.UnitDesc = dt.Rows[0]["unit_desc"].ToString();
                    ret.Qty = UTIL_Data.ToDecimal(dt.Rows[0]["qty"]);
                    ret.UnitPrice = UTIL_Data.ToDecimal(dt.Rows[0]["unit_price"]);
                } else {
                    // Otherwise only quantity, unit price and unit description are converted to
                    // the requested unit; amount, discount, VAT and net totals stay as stored,
                    // since a total does not depend on the unit.
                    DTO_Unit DTO_1 = new DTO_Unit();
                    DTO_1.Connection = Connection;
                    if (useTransaction) DTO_1.SetTransaction(Transaction);

                    decimal temp_qty = UTIL_Data.ToDecimal(dt.Rows[0]["qty"]);
                    decimal temp_unit_price = UTIL_Data.ToDecimal(dt.Rows[0]["unit_price"]);
                    ret.UnitId = unitId;
                    ret.UnitDesc = DTO_1.GetUnitDescriptionLocal(unitId);
                    // Both conversions use the item code, because the factor between two units is
                    // looked up per item.
                    ret.Qty = VO.GetConversionQty(itemCode, temp_qty, dt.Rows[0]["unit_id"].ToString(), unitId);
                    ret.UnitPrice = VO.GetConversionUnitCost(itemCode, temp_unit_price, dt.Rows[0]["unit_id"].ToString(), unitId);
                }

                // Guards the division; a zero or negative quantity gives unit prices of 0 instead
                // of a divide-by-zero error.
                if (ret.Qty > 0)
                {
                    // Example: NetAmountExcVat 240 and Qty 24 give 10 per unit; these two prices
                    // are not rounded.
                    ret.NetUnitPriceExcVat = ret.NetAmountExcVat / ret.Qty;
                    ret.NetUnitPriceIncVat = ret.NetAmountIncVat / ret.Qty;
                }
                else {
                    ret.NetUnitPriceExcVat = 0;
                    ret.NetUnitPriceIncVat = 0;
                }
                // Stays 0 unless a premium quantity and a known premium unit are both present.
                decimal converted_premium_qty = 0;
                // PremiumUnitDesc is empty when the left join found no unit row, so premium stock
                // in an unknown unit is left out of the price below.
                if (ret.PremiumQty > 0 && ret.PremiumUnitId != string.Empty && ret.PremiumUnitDesc != string.Empty)
                {
                    // Compared with ret.UnitId, which is already the requested unit when a
                    // conversion took place, so the premium is counted in the same unit as Qty.
                    if (ret.PremiumUnitId == ret.UnitId)
                    {
                        converted_premium_qty = ret.PremiumQty;
                    }
                    else
                    {
                        converted_premium_qty = VO.GetConversionQty(itemCode, ret.PremiumQty, ret.PremiumUnitId, ret.UnitId);
                    }
                }

                // Spreads the net amount over paid plus premium units. Example: net 1000, Qty 10
                // and a premium of 2 in the same unit give 1000 / 12 = 83.333…, rounded to
                // APP_Config.CurrencyDecimal places (83.33 at two places).
                if ((ret.Qty + converted_premium_qty) > 0) {
                    ret.NetUnitPriceExcVatWithPremium = Math.Round(ret.NetAmountExcVat / (ret.Qty + converted_premium_qty), APP_Config.CurrencyDecimal);
                    ret.NetUnitPriceIncVatWithPremium = Math.Round(ret.NetAmountIncVat / (ret.Qty + converted_premium_qty), APP_Config.CurrencyDecimal);
                }
                else {
                    ret.NetUnitPriceExcVatWithPremium = 0;
                    ret.NetUnitPriceIncVatWithPremium = 0;
                }
            }

			return ret;
		}
		public System.Data.DataTable GetDataFromTable(string purchaseOrderNumber)
		{
			// The parallel arrays describe the joins: one entry per joined table in fromTables and
			// joinTypes, and two column names per table in whereConditions; the detail table is
			// alias a, and the joined tables take b, c, d and onward in the order listed, which
			// the aliases in showFields rely on.
			string[] fromTables = new string[] {"inv_item","inv_unit","inv_unit","inv_unit","inv_unit"};
			// inv_unit is joined four times so that the order, actual, order-premium and
			// actual-premium units each get their own description column.
			string[] whereConditions = new string[] {"a.item_code","b.item_code","a.order_unit_id","c.unit_id","a.actual_unit_id","d.unit_id","a.order_premium_unit_id","e.unit_id","a.actual_premium_unit_id","f.unit_id"};
			// Only the item join is inner; the unit joins are left joins, so a detail row with an
			// empty or unknown unit still appears, with a null description.
			JoinType[] joinTypes = new JoinType[] {JoinType.Inner,JoinType.Left,JoinType.Left,JoinType.Left,JoinType.Left};
			string[] showFields = new string[] 
				{"a.*",
				"b.trade_name",
				"c.unit_desc_local AS order_unit_desc",
				"d.unit_desc_local AS actual_unit_desc",
				"e.unit_desc_local AS order_premium_unit_desc",
				"f.unit_desc_local AS actual_premium_unit_desc"
				};
			// Returns every detail row of the order, whatever its row_status, with no zeroing of
			// the actual_* columns.
			string sqlWhere = "a.po_no='"+SqlText(purchaseOrderNumber)+"'";
			return GetJoinDataTable(fromTables,whereConditions,joinTypes,showFields,sqlWhere);
		}
		public System.Data.DataTable GetDataFromTable(DateTime fromOrderDate, DateTime toOrderDate, string sqlWhereAddition, OrderBy orderBy)
		{
			string[] fromTables = new string[] {"pur_order","inv_item","inv_unit","inv_unit","inv_unit","inv_unit"};
			string[] whereConditions = new string[] {"a.po_no","b.po_no","a.item_code","c.item_code","a.order_unit_id","d.unit_id","a.actual_unit_id","e.unit_id","a.order_premium_unit_id","f.unit_id","a.actual_premium_unit_id","g.unit_id"};
			JoinType[] joinTypes = new JoinType[] {JoinType.Inner,JoinType.Inner,JoinType.Left,JoinType.Left,JoinType.Left,JoinType.Left};
			string[] showFields = new string[] 
				{"a.*",
				"c.trade_name",
				"d.unit_desc_local AS order_unit_desc",
				"e.unit_desc_local AS actual_unit_desc",
				"f.unit_desc_local AS order_premium_unit_desc",
				"g.unit_desc_local AS actual_premium_unit_desc"
				};
			// Both bounds are truncated to the day and written with a 00:00:00 time, so each range
			// includes whole days at both ends; here the range is on the order date of the header
			// (alias b).
			string sqlWhere = "date_trunc('day', b.order_date)>='" + fromOrderDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
			sqlWhere += " AND date_trunc('day', b.order_date)<='" + toOrderDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
			// The extra condition is appended as-is, so callers must pass text that is already
			// valid SQL and already quoted.
			if (sqlWhereAddition!=string.Empty)
			{	sqlWhere += " AND " + sqlWhereAddition;	}
			// Any OrderBy value other than TradeName sorts by item code.
			string[] orderFields = new string[] { orderBy==OrderBy.TradeName ? "c.trade_name" : "a.item_code" };

			// Here pur_order is alias b, inv_item c, and the four unit joins d to g, which is why
			// the trade name and descriptions come from those aliases.
			DataTable tempTable = GetJoinDataTable(fromTables,whereConditions,joinTypes,showFields,sqlWhere,orderFields);
			//set qty to zero for not received rows
			for (int i = 0; i < tempTable.Rows.Count; i++)
			{
				// The comparison ignores case; rows not marked 'R' keep their order data, but
				// every actual_* quantity, unit, price, discount, VAT and amount column is reset
				// in the returned table only, not in the database.
				if (tempTable.Rows[i]["row_status"].ToString().ToUpper()!="R")
				{
					tempTable.Rows[i]["actual_qty"] = 0d;
					tempTable.Rows[i]["actual_unit_id"] = string.Empty;
					tempTable.Rows[i]["actual_unit_desc"] = string.Empty;
					tempTable.Rows[i]["actual_premium_qty"] = 0d;
					tempTable.Rows[i]["actual_premium_unit_id"] = string.Empty;
					tempTable.Rows[i]["actual_premium_unit_desc"] = string.Empty;
					tempTable.Rows[i]["actual_unit_price"] = 0d;
					tempTable.Rows[i]["actual_amount"] = 0d;
					tempTable.Rows[i]["actual_discount_rate"] = 0d;
					tempTable.Rows[i]["actual_discount_amount"] = 0d;
					tempTable.Rows[i]["actual_net_amount_exc_vat"] = 0d;
					tempTable.Rows[i]["actual_vat_rate"] = 0d;
					tempTable.Rows[i]["actual_vat_amount"] = 0d;
					tempTable.Rows[i]["actual_net_amount_inc_vat"] = 0d;
				}
			}

			return tempTable;
		}
        public System.Data.DataTable GetDataFromTable(DateTime fromOrderDate, DateTime toOrderDate, OrderBy orderBy)
        {
            // Both short overloads pass an empty condition, and the two-date one also fixes the
            // sort to item code.
            return GetDataFromTable(fromOrderDate, toOrderDate, string.Empty, orderBy);
        }				
        public System.Data.DataTable GetDataFromTable(DateTime fromOrderDate, DateTime toOrderDate)
		{
			return GetDataFromTable(fromOrderDate,toOrderDate,string.Empty,OrderBy.ItemCode);
		}
        public System.Data.DataTable GetDataFromTableByItemCode(DateTime fromOrderDate, DateTime toOrderDate,
            string fromItemCode, string toItemCode, OrderBy orderBy) {
            // The last argument must be "ItemCode" to filter on a.item_code; any other text, as
            // with "TradeName" here, filters on the trade name.
            return GetDataFromTable(fromOrderDate, toOrderDate, fromItemCode, toItemCode, orderBy, "ItemCode");
        }
        public System.Data.DataTable GetDataFromTableByTradeName(DateTime fromOrderDate, DateTime toOrderDate,
            string fromTradeName, string toTradeName, OrderBy orderBy) {
            return GetDataFromTable(fromOrderDate, toOrderDate, fromTradeName, toTradeName, orderBy, "TradeName");
        }
        public System.Data.DataTable GetDataFromTable(DateTime fromOrderDate, DateTime toOrderDate,
			string fromItem, string toItem, OrderBy orderBy, string itemFilterBy) {
            return GetDataFromTable(fromOrderDate, toOrderDate, fromItem, toItem, orderBy, itemFilterBy, false);
		}

        public System.Data.DataTable GetDataFromTable(DateTime fromOrderDate, DateTime toOrderDate,
			string fromItem, string toItem, OrderBy orderBy, string itemFilterBy, bool receivedRowsOnly)
		{
			// Upper-casing makes the filter name case-insensitive, so "itemcode" also selects item
			// codes.
			string filterBy = itemFilterBy.ToUpper();
			string rangeWhere = string.Empty;
			// Each bound is optional. Example: fromItem "A", toItem empty, filter ItemCode gives
			// only "a.item_code>='A'".
			if (fromItem != string.Empty)
			{
				// Trade-name bounds are written as E'' escape strings, so backslashes are doubled
				// by SqlEscapeText as well as quotes; item codes only have their quotes doubled.
				rangeWhere += (filterBy == "ITEMCODE" ? "a.item_code>='" + fromItem.Replace("'", "''") : "c.trade_name>=E'" + SqlEscapeText(fromItem)) + "'";
			}
			if (toItem != string.Empty)
			{
				if (rangeWhere != string.Empty) rangeWhere += " AND ";
				rangeWhere += (filterBy == "ITEMCODE" ? "a.item_code<='" + toItem.Replace("'", "''") : "c.trade_name<=E'" + SqlEscapeText(toItem)) + "'";
			}
			// row_status is written without a table alias; the joins used by the four-argument
			// overload leave it to the detail table.
			if (receivedRowsOnly)
			{
				if (rangeWhere != string.Empty) rangeWhere += " AND ";
				rangeWhere += "row_status='R'";
			}
			// The range text becomes the extra condition of the order-date overload, so the date
			// filter and the row zeroing still apply.
			return GetDataFromTable(fromOrderDate, toOrderDate, rangeWhere, orderBy);
		}
		public System.Data.DataTable GetDataFromTableByVendors(DateTime fromOrderDate, DateTime toOrderDate, string[] selectedVendorsId)
		{
			// An empty vendor array leaves this empty, and the order-date overload then adds no
			// vendor condition.
			string whereAddition="";
			// Example: vendors {"V1","V2"} give "b.vendor_id IN ('V1','V2')".
			if (selectedVendorsId.Length>0)
			{
				foreach (string vendorId in selectedVendorsId)
				{
					if (whereAddition!=string.Empty && vendorId!=string.Empty) whereAddition+=",";
					whereAddition += "'"+SqlText(vendorId)+"'";
				}
				whereAddition="b.vendor_id IN ("+whereAddition+")";
			}
			// The sort is fixed to item code for this overload.
			return GetDataFromTable(fromOrderDate,toOrderDate,whereAddition,OrderBy.ItemCode);
		}
		public System.Data.DataTable GetDataFromTableByReceiptNo(string receiptNo)
		{
			//from tables have to declare first
			string[] fromTables = new string[] {"inv_item","inv_unit","inv_unit"};
			//add conditions
			string[] whereConditions = new string[] {"a.item_code","b.item_code","a.actual_unit_id","c.unit_id","a.actual_premium_unit_id","d.unit_id"};
			//shoud properly tag the join type 
			JoinType[] joinTypes = new JoinType[] {JoinType.Inner,JoinType.Left,JoinType.Left};
			//select fields do not need to match the variables names declared at local.
			string[] showFields = new string[] 
				{"a.*",
				"b.trade_name",
				"c.unit_desc_local AS actual_unit_desc",
				"d.unit_desc_local AS actual_premium_unit_desc"
				};
			// Unlike the date-range queries, these rows keep their actual_* values as stored, and
			// the result is sorted by trade name.
			string sqlWhere = "a.receipt_no='"+SqlText(receiptNo)+"'";
			string[] order = new string[] {"b.trade_name"};
			DataTable tempTable = new DataTable();
			tempTable = GetJoinDataTable(fromTables,whereConditions,joinTypes,showFields,sqlWhere,order);
			return tempTable;
		}
        public System.Data.DataTable GetReceivedDataFromTable(DateTime fromReceivedDate, DateTime toReceivedDate,
            string fromItem, string toItem, OrderBy orderBy, string itemFilterBy, bool receivedRowsOnly) {
            // Builds the same item-range and status text as the order-date version, but hands it
            // to the received-date overload below.
            string filterBy = itemFilterBy.ToUpper();
            string rangeWhere = string.Empty;
            if (fromItem != string.Empty) {
                rangeWhere += (filterBy == "ITEMCODE" ? "a.item_code>='" + fromItem.Replace("'", "''") : "c.trade_name>=E'" + SqlEscapeText(fromItem)) + "'";
            }
            if (toItem != string.Empty) {
                if (rangeWhere != string.Empty) rangeWhere += " AND ";
                rangeWhere += (filterBy == "ITEMCODE" ? "a.item_code<='" + toItem.Replace("'", "''") : "c.trade_name<=E'" + SqlEscapeText(toItem)) + "'";
            }
            if (receivedRowsOnly) {
                if (rangeWhere != string.Empty) rangeWhere += " AND ";
                rangeWhere += "row_status='R'";
            }
            return GetReceivedDataFromTable(fromReceivedDate, toReceivedDate, rangeWhere, orderBy);
        }
        public System.Data.DataTable GetReceivedDataFromTable(DateTime fromReceivedDate, DateTime toReceivedDate,
			string sqlWhereAddition, OrderBy orderBy)
		{
			// Same joins and aliases as the order-date query; only the date column in the WHERE
			// clause differs.
			string[] fromTables = new string[] {"pur_order","inv_item","inv_unit","inv_unit","inv_unit","inv_unit"};
			string[] whereConditions = new string[] {"a.po_no","b.po_no","a.item_code","c.item_code","a.order_unit_id","d.unit_id","a.actual_unit_id","e.unit_id","a.order_premium_unit_id","f.unit_id","a.actual_premium_unit_id","g.unit_id"};
			JoinType[] joinTypes = new JoinType[] {JoinType.Inner,JoinType.Inner,JoinType.Left,JoinType.Left,JoinType.Left,JoinType.Left};
			string[] showFields = new string[] 
				{"a.*",
				"c.trade_name",
				"d.unit_desc_local AS order_unit_desc",
				"e.unit_desc_local AS actual_unit_desc",
				"f.unit_desc_local AS order_premium_unit_desc",
				"g.unit_desc_local AS actual_premium_unit_desc"
				};
			// Filters on the detail row's actual_received_date, truncated to the day, so rows with
			// a null received date are left out of the result.
			string sqlWhere = "date_trunc('day', a.actual_received_date)>='" + fromReceivedDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
			sqlWhere += " AND date_trunc('day', a.actual_received_date)<='" + toReceivedDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
			if (sqlWhereAddition!=string.Empty)
			{	sqlWhere += " AND " + sqlWhereAddition;	}
			string[] orderFields = new string[] { orderBy==OrderBy.TradeName ? "c.trade_name" : "a.item_code" };

			DataTable tempTable = GetJoinDataTable(fromTables,whereConditions,joinTypes,showFields,sqlWhere,orderFields);
			//set qty to zero for not received rows
			for (int i = 0; i < tempTable.Rows.Count; i++)
			{
				// The zeroing repeats the order-date version; with receivedRowsOnly it has nothing
				// to clear.
				if (tempTable.Rows[i]["row_status"].ToString().ToUpper()!="R")
				{
					tempTable.Rows[i]["actual_qty"] = 0d;
					tempTable.Rows[i]["actual_unit_id"] = string.Empty;
					tempTable.Rows[i]["actual_unit_desc"] = string.Empty;
					tempTable.Rows[i]["actual_premium_qty"] = 0d;
					tempTable.Rows[i]["actual_premium_unit_id"] = string.Empty;
					tempTable.Rows[i]["actual_premium_unit_desc"] = string.Empty;
					tempTable.Rows[i]["actual_unit_price"] = 0d;
					tempTable.Rows[i]["actual_amount"] = 0d;
					tempTable.Rows[i]["actual_discount_rate"] = 0d;
					tempTable.Rows[i]["actual_discount_amount"] = 0d;
					tempTable.Rows[i]["actual_net_amount_exc_vat"] = 0d;
					tempTable.Rows[i]["actual_vat_rate"] = 0d;
					tempTable.Rows[i]["actual_vat_amount"] = 0d;
					tempTable.Rows[i]["actual_net_amount_inc_vat"] = 0d;
				}
			}

			return tempTable;
		}
		/// <summary>
		/// To create order/received data table sum qty by vendor and item
		/// </summary>
		/// <param name="selectedVendorsId">selected vendors id</param>
		/// <param name="fromItem">the "from" item in range</param>
		/// <param name="toItem">the "to" item in range</param>
		/// <param name="fromDate">begin date</param>
		/// <param name="toDate">end date</param>
		/// <param name="orderColumns">ORDER BY</param>
		/// <param name="orderDescending">ORDER DESC</param>
		public DataTable GetOrderReceivedDataTable_SumByVendorItem(string[] selectedVendorsId, string fromItem, string toItem, DateTime fromDate, DateTime toDate, string[] orderColumns, bool[] orderDescending, string itemFilterBy)
		{
			// Builds one raw query that sums received detail rows (row_status 'R') per vendor,
			// item, trade name and unit; the WHERE text is put together from up to three optional
			// parts joined by AND.
			DataTable ret = null;
			//prepare conditions
			string whereStr = string.Empty;
			//selected vendors 
			if (selectedVendorsId.Length>0)
			{
				foreach (string vendorId in selectedVendorsId)
				{
					if (whereStr != string.Empty && vendorId != string.Empty) whereStr += ",";
					whereStr += "'" + SqlText(vendorId) + "'";
				}
				whereStr = "m.vendor_id IN (" + whereStr + ")";
			}
			//item range i.item_code
			string filterBy = itemFilterBy.ToUpper();
			// The item range is applied only when both bounds and the filter name are given; a
			// single bound is ignored here, unlike in GetDataFromTable.
			if ((fromItem != string.Empty && toItem != string.Empty) && filterBy!=string.Empty)
			{
				if (whereStr != string.Empty) whereStr += " AND ";

				// Quotes are doubled and backslashes escaped because both bounds go into E''
				// literals.
				string fromItemText = SqlText(fromItem).Replace("\\", "\\\\");
				string toItemText = SqlText(toItem).Replace("\\", "\\\\");
				// BETWEEN includes both bounds; any filter other than ITEMCODE uses the trade name
				// from inv_item (alias i).
				if (filterBy == "ITEMCODE")
				{	whereStr += "(m.item_code BETWEEN E'" + fromItemText + "' AND E'" + toItemText + "')"; }
				else
				{	whereStr += "(i.trade_name BETWEEN E'" + fromItemText + "' AND E'" + toItemText + "')"; }
			}
			//date range
			if (toDate >= fromDate)
			{
				// The date range is used only when toDate is not before fromDate; it runs from the
				// start of fromDate to 23:59:59 of toDate.
				string cvtFromAt = fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo);
				string cvtToAt = toDate.ToString("yyyy-MM-dd 23:59:59", APP_Config.ChristianCultureInfo);
				if (whereStr != string.Empty) whereStr += " AND ";
				whereStr += "(m.received_date BETWEEN '" + cvtFromAt + "' AND '" + cvtToAt + "')";
			}
			// The WHERE keyword is added only once something has been collected, so calls with no
			// filters sum every received row.
			if (whereStr != string.Empty) whereStr = " WHERE " + whereStr;
			//prepare order
			string orderStr = string.Empty;
			// Column names are appended as raw SQL; the sort is used only when both arrays are
			// non-empty and of equal length, with each flag adding DESC to the column at the same
			// index.
			if (orderColumns.Length>0 && orderDescending.Length>0 && orderDescending.Length == orderColumns.Length)
			{
				for (int i = 0; i < orderColumns.Length; i++)
				{
					if (orderStr!=string.Empty) orderStr+=", ";

					orderStr += orderColumns[i];

					if (orderDescending[i]) orderStr += " DESC";
				}
			}
			if (orderStr!=string.Empty) orderStr=" ORDER BY "+orderStr;
			//special prepared
			string groupByStr = " GROUP BY m.vendor_id, m.item_code, i.trade_name, m.unit_id, n.unit_desc_local";

			//SQL string
			string sql = "SELECT m.vendor_id, m.item_code, i.trade_name, m.unit_id, n.unit_desc_local AS unit_desc, SUM(m.qty) AS sum_qty, SUM(m.premium_qty) AS sum_premium_qty, SUM(m.amount) AS sum_amount, SUM(m.discount_amount) AS sum_discount_amount, SUM(m.net_amount_exc_vat) AS sum_net_amount_exc_vat, SUM(m.vat_amount) AS sum_vat_amount, SUM(m.net_amount_inc_vat) AS sum_net_amount_inc_vat";
			// The inner query renames the actual_* columns to plain names and takes vendor_id from
			// the order header, so the outer filters and groups use m.vendor_id and m.item_code.
			sql += " FROM (";
			sql += "SELECT 0 AS rc_id, b.vendor_id, b.order_type, a.actual_received_date AS received_date, a.item_code, a.receive_lot_no AS lot_no, a.receive_loc_id AS loc_id, a.actual_qty AS qty, a.actual_unit_id AS unit_id, a.actual_premium_qty AS premium_qty, a.actual_premium_unit_id AS premium_unit_id, a.actual_amount AS amount, a.actual_discount_amount AS discount_amount, a.actual_net_amount_exc_vat AS net_amount_exc_vat, a.actual_vat_amount AS vat_amount, a.actual_net_amount_inc_vat AS net_amount_inc_vat, a.is_presale_lot_replaced ";
			// Only received rows are summed; orders with other statuses do not add to any total.
			sql += "FROM pur_order_detail AS a INNER JOIN pur_order AS b ON a.po_no = b.po_no WHERE a.row_status='R'";
			// Both joins are inner, so rows whose unit or item is missing from the master tables
			// are not summed.
			sql += ") AS m INNER JOIN inv_unit AS n ON m.unit_id = n.unit_id INNER JOIN inv_item AS i ON m.item_code = i.item_code";
			sql += whereStr;
			sql += groupByStr;
			sql += orderStr;
			// Grouping includes the unit, so one item received in two units gives two rows;
			// premium quantities are summed as stored next to the main unit.
			ret = GetDataTable(sql);
			return ret;
		}
		public System.Data.DataTable GetPurKy10DataTable(DateTime fromDate, DateTime toDate, bool[] selectedOptions)
		{
			DataTable ret = new DataTable();
			// Clears parameters left from an earlier query on this object before running raw SQL.
			this.ClearQueryParameters();
			//prepare conditions
			string whereStr = "a.trunc_buy_date BETWEEN '"+fromDate.ToString("yyyy-MM-dd",APP_Config.ChristianCultureInfo)+"' AND '"+toDate.ToString("yyyy-MM-dd",APP_Config.ChristianCultureInfo)+"'";
			// selectedOptions must have at least four entries; when entry 3 is true no type filter
			// is added at all.
			if (selectedOptions[3]==false)
			{
				// When entry 3 is false but entries 0 to 2 are all false, no type filter is added
				// either.
				if (selectedOptions[0] || selectedOptions[1] || selectedOptions[2])
				{
					whereStr += " AND b.med_type_id IN (";
					string ids = string.Empty;
					// Entries 0, 1 and 2 each add one fixed id. Example: {true,false,true,false}
					// gives "b.med_type_id IN ('02','34')".
					for (int i = 0; i < 3; i++)
					{
						if (selectedOptions[i]==true)
						{
							if (ids != string.Empty) ids += ",";
							switch (i)
							{
								case 0:
									ids+="'02'";
									break;
								case 1:
									ids+="'03'";
									break;
								case 2:
									ids+="'34'";
									break;
							}	
						}
					}
					whereStr+=ids+")";
				}
			}
			// Sums one quantity column over four unioned sources, each renamed to the same
			// columns, then groups by item, manufacturer lot, day, unit and vendor.
			string qryGetPurKy10 = "SELECT a.item_code, b.trade_name, a.mfg_lot_no, a.trunc_buy_date, sum(a.pur_qty) AS sum_of_qty, c.unit_desc_local AS unit_desc, a.vendor_id ";
			//part of retrieve qty from received pur_order_detail
			qryGetPurKy10 += "FROM (SELECT j.item_code, j.mfg_lot_no, date_trunc('day', j.actual_received_date) AS trunc_buy_date, j.actual_qty AS pur_qty, j.actual_unit_id AS unit_id, k.vendor_id FROM pur_order_detail AS j INNER JOIN pur_order AS k ON j.po_no=k.po_no WHERE j.row_status='R' AND k.order_type='P'";
			// Second source: the premium quantity of the same rows, listed in its own premium unit
			// and only when above zero, so it lands in a separate group whenever that unit
			// differs.
			qryGetPurKy10 += " UNION ALL ";
			//part of retrieve premium qty from received pur_order_detail
			qryGetPurKy10 += "SELECT t.item_code, t.mfg_lot_no, date_trunc('day', t.actual_received_date) AS trunc_buy_date, t.actual_premium_qty AS pur_qty, t.actual_premium_unit_id AS unit_id, u.vendor_id FROM pur_order_detail AS t INNER JOIN pur_order AS u ON t.po_no=u.po_no WHERE t.row_status='R' AND u.order_type='P' AND t.actual_premium_qty>0";
			// Third and fourth sources: receipts from pur_item_receipt, and reject lines with
			// reject_status 'L' taken as negative quantities. Example: 10 received and 3 rejected
			// on the same day, lot, unit and vendor give sum_of_qty 7.
			qryGetPurKy10 += " UNION ALL ";
			//part of retrieve qty from direct purchases
			qryGetPurKy10 += "SELECT r.item_code, s.mfg_lot_no, date_trunc('day', r.received_date) AS trunc_buy_date, r.qty AS pur_qty, r.unit_id, r.vendor_id FROM pur_item_receipt AS r INNER JOIN inv_lot AS s ON r.lot_no=s.lot_no WHERE r.order_type='P'";
			qryGetPurKy10 += " UNION ALL ";
			//get lot that rejected by finalized reject
			qryGetPurKy10 += "SELECT m.item_code, p.mfg_lot_no, date_trunc('day', n.reject_date) AS trunc_buy_date, m.qty*(-1) AS pur_qty, m.unit_id, n.vendor_id FROM pur_reject_detail AS m INNER JOIN pur_reject AS n ON m.rj_no=n.rj_no INNER JOIN inv_lot AS p ON m.lot_no=p.lot_no WHERE n.reject_status='L' AND m.order_type='P'";
			// The date filter is applied after the union, on the day-truncated date, so it covers
			// all four sources alike.
			qryGetPurKy10 += ") AS a INNER JOIN inv_item AS b ON a.item_code=b.item_code INNER JOIN inv_unit AS c ON a.unit_id=c.unit_id WHERE " + whereStr;
			// The inner joins to inv_item and inv_unit drop rows whose item or unit is missing
			// from those tables.
			qryGetPurKy10 += " GROUP BY a.item_code, b.trade_name, a.mfg_lot_no, a.trunc_buy_date, c.unit_desc_local, a.vendor_id ORDER BY a.trunc_buy_date, b.trade_name";
			ret = GetDataTable(qryGetPurKy10);
			//add colunms for PurKy10 purpose and prepare some fields
			DataColumn dcVendor = new DataColumn("vendor_name");
			// Three text columns are added after the query, because the vendor name and the
			// formatted text are not produced in SQL.
			DataColumn dcPurchasedDate = new DataColumn("purchased_date_text");
			DataColumn dcQty = new DataColumn("qty_text");
			ret.Columns.Add(dcVendor); ret.Columns.Add(dcPurchasedDate); ret.Columns.Add(dcQty);
			if (ret.Rows.Count>0)
			{
				// The vendor helper shares this object's connection and is reused for every row.
				DTO_Vendor vd = new DTO_Vendor();
				vd.Connection = Connection;
				for (int i = 0; i < ret.Rows.Count; i++)
				{
					string vendorId = ret.Rows[i]["vendor_id"].ToString();
					ret.Rows[i]["vendor_name"] = vd.GetProperName( vendorId );
					// The "/" in the format is replaced by the current culture's date separator.
					ret.Rows[i]["purchased_date_text"] = UTIL_Data.ToDateTime(ret.Rows[i]["trunc_buy_date"]).ToString("dd/MM/yyyy",System.Globalization.DateTimeFormatInfo.CurrentInfo);
					// Quantity is formatted to APP_Config.QtyDecimal places and followed by the
					// unit description.
					ret.Rows[i]["qty_text"] = UTIL_Data.ToProperText(ret.Rows[i]["sum_of_qty"], APP_Config.QtyDecimal) + " " + ret.Rows[i]["unit_desc"].ToString();
				}
			}
			return ret;
		}
		
		//set field values
		public bool SetReceiptNo(int poDetailId, string value)
		{
			// Each setter writes one column of the row whose po_detail_id matches, and returns the
			// helper's bool result.
			return set_field_value_string("receipt_no",value,"po_detail_id",poDetailId.ToString());
		}
		public bool SetReceiveLotNo(int poDetailId, string lotNo)
		{
			return set_field_value_string("receive_lot_no",lotNo,"po_detail_id",poDetailId.ToString());
		}
		public bool SetReceiveLocId(int poDetailId, string locationId)
		{
			return set_field_value_string("receive_loc_id",locationId,"po_detail_id",poDetailId.ToString());
		}
		public bool SetActualReceivedDate(int poDetailId, DateTime actualReceivedDate)
		{
			return set_field_value_datetime("actual_received_date",actualReceivedDate,"po_detail_id",poDetailId.ToString());
		}
		public bool SetMfgLotNo(int poDetailId, string mfgLotNo)
		{
			return set_field_value_string("mfg_lot_no",mfgLotNo,"po_detail_id",poDetailId.ToString());
		}
		public bool SetMfgLotNo(string lotNo, string mfgLotNo)
		{
			// This overload matches rows by receive_lot_no instead of po_detail_id.
			return set_field_value_string("mfg_lot_no",mfgLotNo,"receive_lot_no",lotNo);
		}
		public bool SetExpireDate(int poDetailId, DateTime expireDate)
		{
			return set_field_value_datetime("expire_date",expireDate,"po_detail_id",poDetailId.ToString());
		}
		public bool SetExpireDate(string lotNo, DateTime expireDate)
		{
			// Matches by receive_lot_no, like the lot-number SetMfgLotNo overload.
			return set_field_value_datetime("expire_date",expireDate,"receive_lot_no",lotNo);
		}
		public bool SetExpireDateNull(int poDetailId)
		{
			// Writes a null expiry date through a separate helper rather than a DateTime value.
			return set_field_value_datetime_null("expire_date","po_detail_id",poDetailId.ToString());
		}
		public bool SetExpireDateNull(string lotNo)
		{	return set_field_value_datetime_null("expire_date","receive_lot_no",lotNo);	}
		public bool SetIsPresaleLotReplaced(int poDetailId, bool isPresaleLotReplaced)
		{
			return set_field_value_boolean("is_presale_lot_replaced",isPresaleLotReplaced,"po_detail_id",poDetailId.ToString());
		}
		public bool SetReceiveUserId(int poDetailId, string receiveUserId)
		{
			return set_field_value_string("receive_user_id",receiveUserId,"po_detail_id",poDetailId.ToString());
		}
		public bool RemoveHistory(DateTime removeToDate)
		{
			string removeDateStr = removeToDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo);
			// Deletes only detail rows, and only for orders dated on or before the end of the
			// given day whose order_status is 'L' or 'C'; the pur_order header rows are not
			// deleted here.
			string sql = "DELETE FROM pur_order_detail WHERE po_no IN (SELECT po_no FROM pur_order WHERE order_date <= '"+removeDateStr+" 23:59:59' AND (order_status = 'L' OR order_status = 'C'));";
			return Execute(sql);
		}
		#endregion

		private static string SqlText(string value)
		{
			// Turns null into an empty string and doubles each single quote, so the value can sit
			// inside a '...' literal.
			return value == null ? string.Empty : value.Replace("'", "''");
		}

		private static string SqlEscapeText(string value)
		{
			// Also doubles backslashes, because these values are placed in E'' literals, where a
			// backslash starts an escape sequence.
			return SqlText(value).Replace("\\", "\\\\");
		}
	}
}
