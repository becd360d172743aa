/*
 * Reads and updates rows of inv_lot_unit_data, which hold one lot's on-hand quantity and unit cost
 * for each unit of measure. Reads run parameterized queries through UTIL_DbCommand on the
 * inherited Connection and Transaction. Writes use the base class's ClearValues, SetValue and
 * Update sequence, with a where-clause built from quote-escaped literals. A cost in a unit other
 * than the lot's original row is derived by dividing the original cost by a factor from VO_Unit
 * for the lot's item, found through DTO_Lot. GetLotUnitCostAdaptive derives such costs on read,
 * and the RebuildLotUnitCost methods write them back. Helper objects get this instance's
 * connection, and also its transaction when useTransaction is set, so their queries run in the
 * same unit of work.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BradeLix
{
    public class DTO_LotUnitData : DTO_BASE
    {

        public DTO_LotUnitData()
            : base()
        {
            //*** Use to connect to table
            this.TableName = "inv_lot_unit_data";


        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal in the
        /// where-clauses given to Update, e.g. A'1 becomes A''1; a null input returns null, which
        /// concatenates as empty text.
        /// </summary>
        private static string escape_sql_value(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns one numeric column of the row for this lot and unit, or 0 when no row matches.
        /// fieldName is pasted into the SQL text as-is, so callers here pass only fixed column
        /// names.
        /// </summary>
        private decimal get_lot_unit_data(string lotNo, string unitId, string fieldName)
        {
            decimal outcome = 0;
            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT " + fieldName + " FROM inv_lot_unit_data WHERE lot_no=@lot_no AND unit_id=@unit_id",
                UTIL_DbCommand.Param("lot_no", lotNo), UTIL_DbCommand.Param("unit_id", unitId));
            if (dt.Rows.Count > 0)
            {
                // If several rows match, the first one returned is used. Convert.ToDecimal throws
                // on a DBNull, unlike the UTIL_Data.ToDecimal used elsewhere in this class.
                outcome = Convert.ToDecimal(dt.Rows[0][fieldName]);
            }
            return outcome;
        }

        /// <summary>
        /// True when at least one row has this lot and unit. It resets the base query parameters
        /// first, and SetIsOriginalLotRow uses it as a guard before writing.
        /// </summary>
        public bool ExistsRow(string lotNo, string unitId)
        {
            ClearQueryParameters();
            DataTable _dt;
            _dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT lot_no, unit_id FROM inv_lot_unit_data WHERE lot_no=@lot_no AND unit_id=@unit_id",
                UTIL_DbCommand.Param("lot_no", lotNo), UTIL_DbCommand.Param("unit_id", unitId));
            if (_dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get Lot Available qty
        /// </summary>
        public decimal GetLotOnhand(string lotNo, string unitId)
        {
            return this.get_lot_unit_data(lotNo, unitId, "lot_onhand");
        }

        /// <summary>
        /// Get Unit Cost
        /// </summary>
        public decimal GetLotUnitCost(string lotNo, string unitId)
        {
            return this.get_lot_unit_data(lotNo, unitId, "lot_unit_cost");
        }

        /// <summary>
        /// Set 'Is Original Lot Row'
        /// </summary>
        /// <param name="lotNo">Lot Number</param>
        /// <param name="unitId">Unit Id</param>
        /// <param name="isOriginalLotRow">Is Original Lot Row</param>
        public bool SetIsOriginalLotRow(string lotNo, string unitId, bool isOriginalLotRow)
        {
            bool result = false;
            // When no row exists, nothing is written and false comes back, so the flag is never
            // added as a new row.
            if (this.ExistsRow(lotNo, unitId))
            {
                // Clearing first stops values queued by an earlier call on this instance from
                // being written along with the flag. The clear after Update leaves the instance
                // empty for the next write.
                this.ClearValues();
                this.SetValue("is_original_lot_row", isOriginalLotRow);
                // Update returns the count of affected rows, and any positive count is success.
                if (this.Update("lot_no='" + escape_sql_value(lotNo) + "' AND unit_id='" + escape_sql_value(unitId) + "'") > 0)
                {
                    result = true;
                }
                this.ClearValues();
            }

            return result;
        }

        /// <summary>
        /// Adds up lot_onhand over every lot of the item in one unit, finding the item through the
        /// inv_lot join. GROUP BY gives at most one row, and no match gives 0.
        /// </summary>
        public decimal GetItemOnhand(string itemCode, string unitId)
        {
            decimal _result = 0;
            
            //*****
            ClearQueryParameters();
            DataTable _dt;

            _dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT sum(a.lot_onhand) as item_unit_onhand FROM inv_lot_unit_data AS a INNER JOIN inv_lot AS b ON a.lot_no = b.lot_no" +
                " WHERE b.item_code=@item_code AND a.unit_id=@unit_id AND a.lot_onhand<>0 GROUP BY b.item_code, a.unit_id",
                UTIL_DbCommand.Param("item_code", itemCode), UTIL_DbCommand.Param("unit_id", unitId));
            if (_dt.Rows.Count > 0)
            {

                // Rounds to APP_Config.QtyDecimal places; for example 2.3456 with 2 places becomes
                // 2.35. Math.Round on a decimal rounds exact midpoints to even, so 2.345 becomes
                // 2.34.
                _result = System.Math.Round(UTIL_Data.ToDecimal(_dt.Rows[0]["item_unit_onhand"]), APP_Config.QtyDecimal);
            }
            //**************
            this.ClearQueryParameters();
            //**************
            return _result;
        }

        /// <summary>
        /// Get Total Lot Amount (lot_onhand*unit_cost)
        /// </summary>
        /// <param name="lotNo">Lot Number</param>
        public decimal GetTotalLotAmount(string lotNo)
        {
            decimal _result = 0;
            DataTable _dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT (lot_onhand * lot_unit_cost) as row_amount FROM inv_lot_unit_data WHERE lot_no=@lot_no AND lot_onhand<>0",
                UTIL_DbCommand.Param("lot_no", lotNo));

            if (_dt.Rows.Count > 0)
            {
                for (int row = 0; row < _dt.Rows.Count; row++)
                {
                    _result = _result + UTIL_Data.ToDecimal(_dt.Rows[row]["row_amount"]);
                }
            }

            return _result;
        }

        /// <summary>
        /// Same sum as GetTotalLotAmount, but over every lot of the item, found through the inv_lot
        /// join. Rows in all units count, unlike GetItemOnhand, and the total is not rounded.
        /// </summary>
        public decimal GetTotalItemAmount(string itemCode)
        {
            decimal _result = 0;

            //*****
            ClearQueryParameters();
            DataTable _dt;

            _dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT (a.lot_onhand * a.lot_unit_cost) as row_amount FROM inv_lot_unit_data AS a INNER JOIN inv_lot AS b ON a.lot_no = b.lot_no" +
                " WHERE b.item_code=@item_code AND a.lot_onhand<>0",
                UTIL_DbCommand.Param("item_code", itemCode));

            if (_dt.Rows.Count > 0)
            {
                for (int row = 0; row < _dt.Rows.Count; row++)
                {
                    _result = _result + UTIL_Data.ToDecimal(_dt.Rows[row]["row_amount"]);
                }
            }
            return _result;
        }

        #region getLotUnitCostAdaptive
        /// <summary>
        /// Get specified Lot Unit Cost (Adaptive if requested Unit Ratio is not defined)
        /// </summary>
        /// <param name="lotNo">Lot Number</param>
        /// <param name="unitId">Unit Id</param>
        /// <param name="alwayRecalculate">&quot;True&quot; - has no defined value, always recalculated</param>
        public decimal GetLotUnitCostAdaptive(string lotNo, string unitId, bool alwayRecalculate)
        {
            decimal _result = 0.0M;
            bool resultIsFound = false;
            DTO_Lot tableLot = new DTO_Lot();
            tableLot.Connection = Connection;
            if (this.useTransaction)
            {
                tableLot.SetTransaction(this.Transaction);
            }
            VO_Unit objUnitConversion = new VO_Unit();
            objUnitConversion.Connection = Connection;
            if (this.useTransaction)
            {
                objUnitConversion.SetTransaction(this.Transaction);
            }

            // The item code is needed because conversion factors are looked up per item.
            string itemCode = tableLot.GetItemCode(lotNo);

            string _sql = string.Empty;
            DataTable _dtLotUnitData = null;
            // With alwayRecalculate true, a stored cost for the requested unit is ignored even if
            // present, and the value is always derived.
            if (alwayRecalculate == false)
            {
                //* try to get unit price in LotUnitData first *
                _sql = "SELECT lot_unit_cost, unit_id FROM inv_lot_unit_data WHERE lot_no=@lot_no AND unit_id=@unit_id";
                _dtLotUnitData = UTIL_DbCommand.GetDataTable(Connection, Transaction, _sql, UTIL_DbCommand.Param("lot_no", lotNo), UTIL_DbCommand.Param("unit_id", unitId));
                // Any stored row is accepted here, even one whose cost is 0; the derived paths
                // below are skipped.
                if (_dtLotUnitData.Rows.Count > 0)
                {
                    //find unit_cost is ready
                    _result = UTIL_Data.ToDecimal(_dtLotUnitData.Rows[0]["lot_unit_cost"]);
                    resultIsFound = true;
                }
            }

            if (resultIsFound == false)
            {
                //* try to get Original Lot Unit Price *
                _sql = "SELECT lot_unit_cost, unit_id FROM inv_lot_unit_data WHERE lot_no=@lot_no AND is_original_lot_row";
                _dtLotUnitData = UTIL_DbCommand.GetDataTable(Connection, Transaction, _sql, UTIL_DbCommand.Param("lot_no", lotNo));
                if (_dtLotUnitData.Rows.Count > 0)
                {
                    decimal lotUnitCost = UTIL_Data.ToDecimal(_dtLotUnitData.Rows[0]["lot_unit_cost"]);
                    // An original cost of 0 or less is not converted, and the lookup falls through
                    // to the next source.
                    if (lotUnitCost > 0)
                    {
                        string originalLotUnitId = _dtLotUnitData.Rows[0]["unit_id"].ToString();
                        decimal conversionRateFactor = objUnitConversion.GetConversionFactor(itemCode, originalLotUnitId, unitId);
                        // A factor of 0 counts as no known conversion, which also avoids dividing
                        // by zero, and the next source is tried.
                        if (conversionRateFactor != 0)
                        {
                            _result = System.Math.Round(lotUnitCost / conversionRateFactor, APP_Config.CurrencyDecimal);
                            resultIsFound = true;
                        }
                    }
                }
            }

            if (resultIsFound == false)
            {
                //* The Original Lot isn't found, back dated version to be used (The First Original Lot Unit Price) *
                _sql = "SELECT lot_unit_cost, unit_id FROM inv_lot_unit_data WHERE lot_no=@lot_no AND lot_unit_cost > 0 LIMIT 1";
                _dtLotUnitData = UTIL_DbCommand.GetDataTable(Connection, Transaction, _sql, UTIL_DbCommand.Param("lot_no", lotNo));
                if (_dtLotUnitData.Rows.Count > 0)
                {
                    decimal lotUnitCost = UTIL_Data.ToDecimal(_dtLotUnitData.Rows[0]["lot_unit_cost"]);
                    string anyLotUnitId = _dtLotUnitData.Rows[0]["unit_id"].ToString();
                    decimal conversionRateFactor = objUnitConversion.GetConversionFactor(itemCode, anyLotUnitId, unitId);
                    if (conversionRateFactor != 0)
                    {
                        _result = System.Math.Round(lotUnitCost / conversionRateFactor, APP_Config.CurrencyDecimal);
                        resultIsFound = true;
                    }
                }
            }

            return _result;
        }
        #endregion

        /// <summary>
        /// Get Original LotUnit-Cost
        /// </summary>
        /// <param name="lotNo">Lot Number</param>
        public LotUnitData GetOriginalLotUnitCost(string lotNo)
        {
            LotUnitData result = new LotUnitData();

            ClearQueryParameters();

            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT unit_id, lot_unit_cost FROM inv_lot_unit_data WHERE lot_no=@lot_no AND is_original_lot_row",
                UTIL_DbCommand.Param("lot_no", lotNo));
            if (dt.Rows.Count > 0)
            {
                result.UnitId = dt.Rows[0]["unit_id"].ToString();
                result.LotUnitCost = UTIL_Data.ToDecimal(dt.Rows[0]["lot_unit_cost"]);
            }
            else
            {
                result.UnitId = string.Empty;
                result.LotUnitCost = 0;
            }

            return result;
        }

        /// <summary>
        /// Rewrites lot_unit_cost of other unit rows from the original row's cost divided by the
        /// conversion factor. An empty unitId means every non-original row. Nothing is written when
        /// the original row is missing, its cost is not positive, or unitId is the original unit.
        /// For example, an original Box at 120 and a factor of 12 for Unit writes 10 to the Unit
        /// row.
        /// </summary>
        public void RebuildLotUnitCost(string lotNo, string unitId)
        {
            LotUnitData originalLotUnitCost = this.GetOriginalLotUnitCost(lotNo);
            // Also covers "no original row with unitId empty": both are empty strings, so the
            // method returns without changes.
            if (originalLotUnitCost.UnitId !=  unitId)
            {
                if (originalLotUnitCost.UnitId != string.Empty && originalLotUnitCost.LotUnitCost > 0)
                {
                    DTO_Lot tableLot = new DTO_Lot();
                    tableLot.Connection = Connection;
                    if (this.useTransaction)
                    {
                        tableLot.SetTransaction(this.Transaction);
                    }
                    string itemCode = tableLot.GetItemCode(lotNo);
                    VO_Unit objUnitConversion = new VO_Unit();
                    objUnitConversion.Connection = Connection;
                    if (this.useTransaction)
                    {
                        objUnitConversion.SetTransaction(this.Transaction);
                    }

                    DataTable dt;

                    if (unitId == string.Empty)
                    {
                        //rebuild for all units
                        dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                            "SELECT unit_id FROM inv_lot_unit_data WHERE lot_no=@lot_no AND (NOT is_original_lot_row)",
                            UTIL_DbCommand.Param("lot_no", lotNo));
                        if (dt.Rows.Count > 0)
                        {
                            for (int row = 0; row < dt.Rows.Count; row++)
                            {
                                decimal conversionRateFactor = objUnitConversion.GetConversionFactor(itemCode, originalLotUnitCost.UnitId, dt.Rows[row]["unit_id"].ToString());
                                // Unlike GetLotUnitCostAdaptive, a factor of 0 does not skip the
                                // row; a cost of 0 is written to it.
                                decimal lotUnitCost = (conversionRateFactor != 0) ? System.Math.Round(originalLotUnitCost.LotUnitCost / conversionRateFactor, APP_Config.CurrencyDecimal) : 0;

                                this.ClearValues();
                                this.SetValue("lot_unit_cost", lotUnitCost);
                                // Each non-original row is updated on its own, keyed by lot and
                                // that row's unit. Update's return value is not checked.
                                this.Update("lot_no='" + escape_sql_value(lotNo) + "' AND unit_id='" + escape_sql_value(dt.Rows[row]["unit_id"].ToString()) + "'");
                            }
                        }
                    }
                    else
                    {
                        //rebuild for specified unit
                        decimal conversionRateFactor = objUnitConversion.GetConversionFactor(itemCode, originalLotUnitCost.UnitId, unitId);
                        decimal lotUnitCost = (conversionRateFactor != 0) ? System.Math.Round(originalLotUnitCost.LotUnitCost / conversionRateFactor, APP_Config.CurrencyDecimal) : 0;
                        this.ClearValues();
                        this.SetValue("lot_unit_cost", lotUnitCost);
                        // If no row exists for unitId, Update matches nothing and no row is
                        // inserted.
                        this.Update("lot_no='" + escape_sql_value(lotNo) + "' AND unit_id='" + escape_sql_value(unitId) + "'");
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds every non-original unit row of the lot, by passing an empty unit id.
        /// </summary>
        public void RebuildLotUnitCost(string lotNo)
        {
            this.RebuildLotUnitCost(lotNo, string.Empty);
        }

        /// <summary>
        /// Runs the all-units rebuild for each lot of the item that has at least one unit-data row;
        /// GROUP BY lists each lot once.
        /// </summary>
        public void RebuildLotUnitCost_by_Item(string itemCode)
        {
            DataTable _dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT a.lot_no FROM inv_lot_unit_data AS a INNER JOIN inv_lot AS b ON a.lot_no = b.lot_no" +
                " WHERE b.item_code=@item_code GROUP BY a.lot_no",
                UTIL_DbCommand.Param("item_code", itemCode));
            if (_dt.Rows.Count > 0)
            {
                for (int row = 0; row < _dt.Rows.Count; row++)
                {
                    this.RebuildLotUnitCost(_dt.Rows[row]["lot_no"].ToString());
                }
            }

            this.ClearQueryParameters();
        }

        /// <summary>
        /// Update Row
        /// </summary>
        /// <param name="lotNo">Lot Number</param>
        /// <param name="unitId">Unit Id</param>
        public int Update(string lotNo, string unitId)
        {
            return Update("lot_no='" + escape_sql_value(lotNo) + "' AND unit_id='" + escape_sql_value(unitId) + "'");
        }

        /// <summary>
        /// Does lot have LotUnitData or not?
        /// </summary>
        public bool LotDataExists(string lotNo)
        {
            DataTable dt;

            dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT unit_id FROM inv_lot_unit_data WHERE lot_no=@lot_no LIMIT 1",
                UTIL_DbCommand.Param("lot_no", lotNo));
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Do lot have Non-zero onhand qty or not?
        /// </summary>
        public bool LotOnhandExists(string lotNo)
        {
            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT lot_onhand FROM inv_lot_unit_data WHERE lot_no=@lot_no AND lot_onhand<>0",
                UTIL_DbCommand.Param("lot_no", lotNo));
            if (dt.Rows.Count > 0) return true;
            else return false;
        }

        /// <summary>
        /// Same test as ExistsRow, but with LIMIT 1 and without resetting the base query
        /// parameters.
        /// </summary>
        public bool LotUnitDataExists(string lotNo, string unitId)
        {
            DataTable dt;

            dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT lot_no FROM inv_lot_unit_data WHERE lot_no=@lot_no AND unit_id=@unit_id LIMIT 1",
                UTIL_DbCommand.Param("lot_no", lotNo), UTIL_DbCommand.Param("unit_id", unitId));
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Get Lot Available Quantity String (Multi-Unit); i.e. "2 Box" or "2 Box + 3 Unit"
        /// </summary>
        /// <param name="lotNo">Lot Number</param>
        public string GetLotOnhandText(string lotNo)
        {
            string result = string.Empty;
            this.ClearQueryParameters();

            DataTable dt;

            dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT a.lot_onhand, b.unit_desc_local AS unit_desc FROM inv_lot_unit_data AS a INNER JOIN inv_unit AS b ON a.unit_id = b.unit_id" +
                " WHERE a.lot_no=@lot_no AND a.lot_onhand<>0 ORDER BY b.scale DESC",
                UTIL_DbCommand.Param("lot_no", lotNo));
            if (dt.Rows.Count > 0)
            {
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    // The " + " separator is added only once the text is non-empty, so it never
                    // leads the result. Quantities are formatted to APP_Config.QtyDecimal places
                    // by UTIL_Data.ToProperText.
                    result = result + ((result != string.Empty) ? " + " : "") + UTIL_Data.ToProperText(dt.Rows[row]["lot_onhand"], APP_Config.QtyDecimal) + " " + dt.Rows[row]["unit_desc"].ToString();
                }
            }

            return result;
        }
    }
}
