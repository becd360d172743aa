/*
 * Reads and writes prices in the inv_item_unit_price table through the query and value helpers of
 * DTO_BASE, where each price row is keyed by item code, unit and customer type. Every keyed
 * lookup, save, delete and update builds the same three-part filter from text passed through
 * SqlText. Write paths load column values with SetValue first and then call Update or Insert.
 * ChangeVatAllPrice and RoundItemUnitPrice load the matching rows and rewrite each price one row
 * at a time, and the VAT pass shows a progress form while it runs.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using Npgsql;

namespace BradeLix
{
    public class DTO_ItemUnitPrice : DTO_BASE
    {
        public DTO_ItemUnitPrice()
        {
            this.TableName = "inv_item_unit_price";
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside the single-quoted literals of the
        /// filters below, e.g. ab'c becomes ab''c; null stays null, and concatenating it adds no
        /// text.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value == null) ? null : value.Replace("'", "''");
        }

        public bool ItemExists(string itemCode)
        {
            return this.IsDataExists("item_code",itemCode,false,string.Empty);
        }	

        /// <summary>
        /// Counts rows for one item/unit/customer-type key with a count query grouped by the three
        /// key columns. A key with no rows yields no result row, so the method returns 0.
        /// SaveItemUnitPrice treats any count above 0 as an existing price.
        /// </summary>
        public int PriceExists(string itemCode,string unitId,string customerType)
        {
            int priceEntryExists = 0;

            string[] selFields = {"count(item_code) as rows_count"}; 
            string selFilter = "item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "' AND customer_type='" + SqlText(customerType) + "'";
            GroupByFields = new string[] {"item_code","unit_id","customer_type"};
            DataTable dt =  this.GetDataTable(selFields,selFilter);
            if(dt.Rows.Count > 0)
            {
                priceEntryExists = Convert.ToInt32(dt.Rows[0]["rows_count"]);
            }

            return priceEntryExists;
        }

        /// <summary>
        /// Asks, with a one-row limit, whether any stored price is not a whole multiple of 0.25.
        /// For example, 10.30 leaves 0.05 and makes this true, while 10.75 leaves 0. The limit is
        /// cleared again before returning.
        /// </summary>
        public bool NeedToRoundPrices()
        {
            bool hasPriceNeedToRound = false;
            this.SetLimit(1);
            DataTable dt = this.GetDataTable(new string[] {"item_code"},"(item_unit_price % 0.25) > 0");
            
            
            if(dt.Rows.Count > 0)
            {
                hasPriceNeedToRound = true;	
            }
            this.ClearLimit();
            return hasPriceNeedToRound;
        }

        /// <summary>
        /// Returns the first matching price, or -1 when the key has no row, so callers can tell a
        /// missing price from a stored zero. GetItemUnitPrice runs the same query but falls back to
        /// 0.
        /// </summary>
        public decimal GetPrice(string itemCode,string unitId,string customerType)
        {
            decimal itemPrice = -1;
            string[] selFields = {"item_unit_price"}; 
            string selFilter = "item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "' AND customer_type='" + SqlText(customerType) + "'";
            
            DataTable dt =  this.GetDataTable(selFields,selFilter);
            if(dt.Rows.Count > 0)
            {
                itemPrice = Convert.ToDecimal(dt.Rows[0]["item_unit_price"]);
            }

            return itemPrice;
        }

        /// <summary>
        /// Saves one price as an upsert. The price value is set first because both branches write
        /// it. An existing key is updated in place; otherwise the three key columns are added and a
        /// new row is inserted. Returns true only when the write reports at least one affected row.
        /// </summary>
        public bool SaveItemUnitPrice(string itemCode,string unitId,string customerType,decimal itemUnitPrice)
        {
            bool hasDataChanged = false;
            this.SetValue("item_unit_price",itemUnitPrice);
            if(this.PriceExists(itemCode,unitId,customerType)   > 0)
            {
                string condStr = "item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "' AND customer_type='" + SqlText(customerType) + "'";
                if(this.Update(condStr)> 0)
                    hasDataChanged = true;
            }
            else
            {
                this.SetValue("item_code",itemCode);
                this.SetValue("unit_id",unitId);
                this.SetValue("customer_type",customerType);
                if(this.Insert()> 0)
                    hasDataChanged = true;
            }
            return hasDataChanged;
        }

        /// <summary>
        /// Removes the price row for one key and returns true when at least one row was deleted; a
        /// key with no row gives false.
        /// </summary>
        public bool Delete(string itemCode,string unitId,string customerType)
        {
            bool hasDataChanged = false;

            if(this.Delete("item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "' AND customer_type='" + SqlText(customerType) + "'") > 0)
            {
                hasDataChanged = true;
            }	
            return hasDataChanged;
        }

        public decimal GetItemUnitPrice(string itemCode,string unitId,string customerType)
        {
            decimal itemUnitPrice = new decimal(0);
            string[] selFields = {"item_unit_price"}; 
            string selFilter = "item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "' AND customer_type='" + SqlText(customerType) + "'";
            
            DataTable dt =  this.GetDataTable(selFields,selFilter);
            if(dt.Rows.Count > 0)
            {
                itemUnitPrice = Convert.ToDecimal(dt.Rows[0]["item_unit_price"]);
            }

            return itemUnitPrice;
        }

        /// <summary>
        /// Builds a one-line price summary for an item and unit. Customer-type prices come first,
        /// sorted by type, then quantity-tier prices sorted by minimum quantity, e.g. "[A]100.00 ;
        /// [B]95.00 / [10+]90.00 ; [20+]85.00" with two currency decimals.
        /// </summary>
        public string GetItemPriceText(string itemCode,string unitId)
        {
            string priceTxt = string.Empty;
            string[] selFields = {"customer_type","item_unit_price"};
            string selFilter = "item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "'";
            string[] selOrderBy = {"customer_type"};
            DataTable dt = this.GetDataTable(selFields,selFilter,selOrderBy);
            if(dt.Rows.Count > 0)
            {
                for(int i=0;i<dt.Rows.Count;i++)
                {
                    priceTxt += (priceTxt != string.Empty) ? " ; " : "";
                    priceTxt += "[" + dt.Rows[i]["customer_type"].ToString() + "]"
                        + UTIL_Data.ToProperText(dt.Rows[i]["item_unit_price"],APP_Config.CurrencyDecimal);
                }
            }


            #region "Item Level Price"
            // The tier lookup shares this instance's connection and reuses the item/unit filter,
            // so both tables are matched on the same two columns.
            DTO_ItemLevelPrice itemLevelPriceData = new DTO_ItemLevelPrice();
            itemLevelPriceData.Connection = this.Connection;
            selFields = new string[]{"min_qty","item_level_amount"};
            selOrderBy = new string[]{"min_qty"};
            DataTable dtLevel = itemLevelPriceData.GetDataTable(selFields,selFilter,selOrderBy);
            if(dtLevel.Rows.Count > 0)
            {
                for(int i=0;i<dtLevel.Rows.Count;i++)
                {
                    // The first tier is joined with " / " to mark the switch from customer-type
                    // prices, and later tiers use " ; ". When there are no customer-type prices,
                    // the first tier gets no separator at all.
                    if(priceTxt != string.Empty)
                    {
                        priceTxt += (i > 0) ? " ; " : " / ";
                    }
                    priceTxt += "[" + UTIL_Data.ToProperText(dtLevel.Rows[i]["min_qty"],APP_Config.QtyDecimal) + "+]"
                        + UTIL_Data.ToProperText(dtLevel.Rows[i]["item_level_amount"],APP_Config.CurrencyDecimal);
                }
            }
            #endregion
            return priceTxt;
        }

        /// <summary>
        /// Rewrites every stored price to add VAT (addVat true) or to remove it, rounding to
        /// CurrencyDecimal. Returns true on success. Returns false when an update touches no row,
        /// which also stops the pass, or when anything throws.
        /// </summary>
        public bool ChangeVatAllPrice(decimal vatRate,bool addVat)
        {
            bool hasError = true;
            this.ClearQueryParameters();
            try
            {
                string vatFrom = string.Empty,vatTo = string.Empty;
                if(addVat)
                {
                    vatFrom = "ไม่รวม VAT";
                    vatTo = "รวม VAT";		
                }
                else
                {
                    vatFrom = "รวม VAT";
                    vatTo = "ไม่รวม VAT";		
                }

                form_Progress f1 = new form_Progress();
                f1.Text = "คำนวณและเปลี่ยนแปลงราคาขาย";
                f1.ProgressMessage = "เปลี่ยนแปลงราคาขายตามประเภทลูกค้าจากราคา" + vatFrom +" เป็นราคา" + vatTo + "...";
                f1.Minimum = 0;
                f1.Maximum = 20;
                f1.Step = 1;
                f1.Value = 0;
                f1.Show();
                f1.Refresh();

                // With vatRate 7 the factor is 1.07. Adding turns 100.00 into 107.00, and removing
                // turns 107.00 × (1/1.07) back into 100.00, with CurrencyDecimal of 2.
                decimal vatToAdd = 1.0m + (vatRate * .01m);
                decimal vatToExtract = 1.0m / vatToAdd;

                DataTable dt = this.GetDataTable(new string[]{"*"},string.Empty);
                for(int i=0;i<dt.Rows.Count;i++)
                {
                    string itemCode = dt.Rows[i]["item_code"].ToString();
                    string unitId = dt.Rows[i]["unit_id"].ToString();
                    string customerType = dt.Rows[i]["customer_type"].ToString();
                    decimal itemPrice = UTIL_Data.ToDecimal(dt.Rows[i]["item_unit_price"]);
                    decimal newItemPrice = 0.0m;
                    if(addVat)
                        newItemPrice = System.Math.Round(itemPrice * vatToAdd, APP_Config.CurrencyDecimal);
                    else
                        newItemPrice = System.Math.Round(itemPrice * vatToExtract, APP_Config.CurrencyDecimal);
    
                    this.SetValue("item_unit_price",newItemPrice);
                    if(this.Update("item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "' AND customer_type='" + SqlText(customerType) + "'")  < 1)
                    {
                        hasError = false;
                        break;
                    }
                    // Spreads the 20 progress steps over the rows. A step fires when the row index
                    // equals the rounded value of (Value+1) × rows/20; with 100 rows that is at
                    // indexes 5, 10, 15 and so on. When the numbers do not line up, the last row
                    // forces the bar to full.
                    double rw = (f1.Value +1) * (dt.Rows.Count / (double) f1.Maximum);
                    int newval = UTIL_Data.ToInt32(System.Math.Round(rw));
                    if (i == newval)
                    {
                        f1.PerformStep();
                    }
                    else
                    {
                        if (i+1 == dt.Rows.Count) f1.Value = f1.Maximum ; 
                    }
                }

                f1.RefreshProgressBar();
                f1.Close();
                f1.Dispose();

            }
            catch
            {
                hasError = false;
            }

            return hasError;
        }

        public bool AddVatToAllPrice(decimal vatRate)
        {
            return this.ChangeVatAllPrice(vatRate,true);
        }

        public bool ExtractVatFromAllPrice(decimal vatRate)
        {
            return this.ChangeVatAllPrice(vatRate,false);
        }

        /// <summary>
        /// Rounds every price that is not already a multiple of roundNumber, which is parsed with
        /// the invariant culture (e.g. "0.25"). The rounding helper is picked by the original text:
        /// only "1.00" and "0.50" select RoundPriceToBaht and RoundPriceSatang50, and any other
        /// text, including "1", uses RoundPriceSatang25. Returns false only when an exception is
        /// thrown, such as on unparsable text.
        /// </summary>
        public bool RoundItemUnitPrice(string roundNumber)
        {
            bool hasError = true;
            // Query parameters and values are cleared both before and after the pass. Leftovers
            // from earlier calls therefore do not enter this filter or these updates, and this
            // pass leaves none of its own behind.
            this.ClearQueryParameters();
            this.ClearValues();
            try
            {
                decimal roundValue = decimal.Parse(roundNumber, NumberStyles.Number, CultureInfo.InvariantCulture);
                DataTable dt = this.GetDataTable(new string[]{"*"},"(item_unit_price % " + roundValue.ToString(CultureInfo.InvariantCulture) + ") > 0"); 
                if(dt.Rows.Count > 0)
                {
                    for(int i=0;i<dt.Rows.Count;i++)
                    {
                        decimal itemUnitPrice = UTIL_Data.ToDecimal(dt.Rows[i]["item_unit_price"]);

                        switch(roundNumber)
                        {
                            case "1.00":
                                this.SetValue("item_unit_price",UTIL_Data.RoundPriceToBaht(itemUnitPrice));
                                break;
                            case "0.50":
                                this.SetValue("item_unit_price",UTIL_Data.RoundPriceSatang50(itemUnitPrice));
                                break;
                            default:
                                this.SetValue("item_unit_price",UTIL_Data.RoundPriceSatang25(itemUnitPrice));
                                break;
                        }

                        this.Update("item_code='" + SqlText(dt.Rows[i]["item_code"].ToString()) + "' AND unit_id='" + SqlText(dt.Rows[i]["unit_id"].ToString()) + "' AND customer_type='" + SqlText(dt.Rows[i]["customer_type"].ToString()) + "'");
                    }
                }

            }
            catch
            {
                hasError = false;
            }
            this.ClearQueryParameters();
            this.ClearValues();
            return hasError;
        }

    }
}
