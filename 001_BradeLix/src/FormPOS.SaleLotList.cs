/*
 * Fills the point-of-sale lot grid for the current item and page, and supplies helpers for the
 * sale-detail grid. SAL_reload_dgvLotList picks one of two builders by the sale-location method.
 * The auto-select builder lists one row per lot, with stock summed across units. The
 * default-sale-location builder lists rows per lot and sales location, then adds grayed, disabled
 * rows for locations that are not sales locations. Both builders give each DTO its own database
 * connection, build SQL filter text by concatenation escaped through SAL_sqlText, and share
 * per-page state indexed by SAL_pageNumber: the show-lot condition, the recorded lot number and
 * the switch that holds off selection handling while rows are rebuilt.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix {
    public partial class FormPOS : UI_Screen {

        /// <summary>
        /// Doubles each single quote so a value placed between quotes in SQL text stays one
        /// literal; for example AB'1 becomes AB''1. A null input returns null, which concatenates
        /// into the callers' strings as nothing.
        /// </summary>
        private static string SAL_sqlText(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        #region "User LotList"

        /// <summary>
        /// Rebuilds the lot grid with one row per lot, whose onhand cell lists the quantity of each
        /// unit of that lot. showLotNo and showUnitId, when both are non-empty, pull that lot and
        /// unit into the result even if the stock filter would drop it. It ends by selecting the
        /// first row when selection handling is on and no lot number is recorded for the page.
        /// </summary>
        private void SAL_reload_dgvLotList_AutoSelectLoc(string showLotNo, string showUnitId) {
            //record lot_onhand is little

            SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber] = false;
            SAL_dgvLotList.Rows.Clear();
            SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber] = true;

            #region "var"

            // The item DTO is needed only for the existence test, so its connection is closed
            // straight after; the other three stay open until the end of the method.
            DTO_Item _dtoItem = new DTO_Item();
            _dtoItem.Connection = this.NewDbConnection();
            _dtoItem.dbOpen();

            bool itemExists = _dtoItem.ItemExists(this.SAL_get_item_code(),true);

            _dtoItem.dbClose();

            DTO_Lot _dtoLot = new DTO_Lot();
            _dtoLot.Connection = this.NewDbConnection();
            _dtoLot.dbOpen();

            DTO_Unit _dtoUnit = new DTO_Unit();
            _dtoUnit.Connection = this.NewDbConnection();
            _dtoUnit.dbOpen();

            DTO_LotUnitData _dtoLotUnitData = new DTO_LotUnitData();
            _dtoLotUnitData.Connection = this.NewDbConnection();
            _dtoLotUnitData.dbOpen();

            #endregion

            // An empty item code or an unknown item leaves the grid empty and goes straight to the
            // selection step.
            if (SAL_get_item_code() != string.Empty) {

                if (itemExists) {
                    #region "showCondition"
                    string[] fieldJoinTables ={
                    "inv_lot"                
                    };
                    string[] joinTablesRule ={
                    "a.lot_no","b.lot_no"                    
                    };
                    JoinType[] joinTables ={
                    JoinType.Left_Join
                     };
                    string[] getFields ={
                    "b.owner_id","a.lot_no","b.mfg_lot_no","a.unit_id","a.lot_onhand"
                    };
                    string showConditionText = string.Empty;
                    // The per-page show-lot condition picks the stock filter: 1 keeps lots with
                    // lot_onhand above zero, 0 keeps zero or negative stock, -1 keeps every
                    // non-presale lot of the item; any other value leaves the text empty.
                    switch (SAL_fvmShowLotCondition[SAL_pageNumber]) {
                    case 1:
                        showConditionText = "(NOT b.is_presale_lot AND b.item_code='" + SAL_sqlText(this.SAL_get_item_code()) + "' AND a.lot_onhand>0)";
                        break;
                    case 0:
                        showConditionText = "(NOT b.is_presale_lot AND b.item_code='" + SAL_sqlText(this.SAL_get_item_code()) + "' AND a.lot_onhand<=0)";
                        break;
                    case -1:
                        showConditionText = "(NOT b.is_presale_lot AND b.item_code='" + SAL_sqlText(this.SAL_get_item_code()) + "')";
                        break;
                    default:
                        break;
                    }
                    // Both values must be non-empty; the OR clause lets one specific lot and unit
                    // appear whatever the stock filter, so a lot with lot_onhand 0 still shows
                    // under condition 1.
                    if (showLotNo != string.Empty && showUnitId != string.Empty) {
                        showConditionText += " OR (a.lot_no='" + SAL_sqlText(showLotNo) + "' AND a.unit_id='" + SAL_sqlText(showUnitId) + "')";
                    }


                    #endregion

                    string[] getFieldsOrderBy;

                    // When the item's expiry dates are all defined, lots sort by expiry and then
                    // receive date, otherwise by receive date only; this order decides which lot
                    // becomes the first grid row.
                    ExpireDateDefinedMethod exdefmethod = _dtoLot.GetExpireDateDefinedMethod(this.SAL_get_item_code());
                    if (exdefmethod == ExpireDateDefinedMethod.AllDefined) {
                        getFieldsOrderBy = new string[] { "b.lot_expire_date", "b.lot_receive_date" };
                    }
                    else {
                        getFieldsOrderBy = new string[] { "b.lot_receive_date" };
                    }

                    DataTable dt;
                    dt = _dtoLotUnitData.GetJoinDataTable(fieldJoinTables, joinTablesRule, joinTables, getFields, showConditionText, getFieldsOrderBy);

                    string firstLotNo;
                    firstLotNo = string.Empty;
                    int dgvrowindex;
                    dgvrowindex = -1;

                    // Selection handling stays off while rows are added and is set back to this
                    // saved value at the end of the block.
                    bool oldSwitchValue = SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber];
                    SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber] = false;

                    if (dt.Rows.Count > 0) {
                        for (int i = 0; i < dt.Rows.Count; i++) {

                            // Only consecutive result rows with the same lot_no merge into one
                            // grid row; a new lot_no starts a new row, and dgvrowindex then points
                            // at it for the onhand step below.
                            if (dt.Rows[i]["lot_no"].ToString() != firstLotNo) {
                                firstLotNo = dt.Rows[i]["lot_no"].ToString();
                                dgvrowindex = this.SAL_dgvLotList.Rows.Add();

                                #region "set dgv row common value"

                                // The shown expiry comes from a per-lot lookup rather than from
                                // the query; a lot with no expiry date gets an empty cell and no
                                // strike style.
                                DateTime? nExpireDate = _dtoLot.GetExpireDate(dt.Rows[i]["lot_no"].ToString());
                                string showExpire = string.Empty;
                                if (nExpireDate.HasValue)
                                    showExpire = nExpireDate.Value.ToShortDateString();

                                // Every lot row from this query starts enabled; only the
                                // default-sale-location builder adds disabled rows.
                                SAL_dgvLotList["isEnable", dgvrowindex].Value = true;
                                SAL_dgvLotList["ownerId", dgvrowindex].Value = dt.Rows[i]["owner_id"].ToString();
                                SAL_dgvLotList["mfgLotNo", dgvrowindex].Value = dt.Rows[i]["mfg_lot_no"].ToString();
                                SAL_dgvLotList["lotNo", dgvrowindex].Value = firstLotNo;
                                SAL_dgvLotList["expire", dgvrowindex].Value = showExpire;

                                // Lots whose owner differs from the shop owner code get an italic,
                                // violet lot number and a tooltip that includes the owner id.
                                if (dt.Rows[i]["owner_id"].ToString() != APP_Config.ShopOwnerCode) {
                                    //สินค้าฝากขาย
                                    SAL_dgvLotList["lotNo", dgvrowindex].Style.Font = new System.Drawing.Font(SAL_dgvLotList.DefaultCellStyle.Font, System.Drawing.FontStyle.Italic);
                                    SAL_dgvLotList["lotNo", dgvrowindex].Style.ForeColor = System.Drawing.Color.DarkViolet;
                                    SAL_dgvLotList["lotNo", dgvrowindex].ToolTipText = "สินค้าฝากขาย (ผู้ขาย : '" + dt.Rows[i]["owner_id"].ToString() + "')";
                                }

                                if (nExpireDate.HasValue) {
                                    // Flags lots expiring on or before tomorrow: with today the
                                    // 10th, an expiry on the 11th is struck through in red, one on
                                    // the 12th is not.
                                    if (nExpireDate.Value.Date <= DateTime.Today.Date.AddDays(1d)) {
                                        SAL_dgvLotList["expire", dgvrowindex].Style.Font = new System.Drawing.Font(SAL_dgvLotList.DefaultCellStyle.Font, System.Drawing.FontStyle.Strikeout);
                                        SAL_dgvLotList["expire", dgvrowindex].Style.ForeColor = System.Drawing.Color.Red;
                                    }
                                }
                                #endregion
                            }

                            #region "set dgv row onhand"

                            // The separator is added only when the cell already holds text; the
                            // first unit finds a null value, and adding a string to null gives
                            // just the string. Two units of one lot, 5 of one and 2 of another,
                            // read "5 <unit> + 2 <unit>".
                            if (SAL_dgvLotList["onhand", dgvrowindex].Value != null) {
                                if (SAL_dgvLotList["onhand", dgvrowindex].Value.ToString() != string.Empty) {
                                    SAL_dgvLotList["onhand", dgvrowindex].Value += " + ";
                                }
                            }

                            // Each quantity is formatted by UTIL_Data.ToProperText with
                            // APP_Config.QtyDecimal and then followed by the unit's local
                            // description.
                            SAL_dgvLotList["onhand", dgvrowindex].Value += UTIL_Data.ToProperText(dt.Rows[i]["lot_onhand"], APP_Config.QtyDecimal);
                            //unitCode
                            SAL_dgvLotList["onhand", dgvrowindex].Value += " " + _dtoUnit.GetUnitDescriptionLocal(dt.Rows[i]["unit_id"].ToString());
                            #endregion

                        }
                    }

                    // For items that IsParentItem reports false for, a closing marker row is
                    // appended. It is enabled and owned by the shop owner code.
                    DTO_Mfg_Bom_Parent _dtoMfgBomParent = new DTO_Mfg_Bom_Parent();
                    _dtoMfgBomParent.Connection = this.NewDbConnection();
                    _dtoMfgBomParent.dbOpen();
                    bool isParent = _dtoMfgBomParent.IsParentItem(this.SAL_get_item_code());
                    _dtoMfgBomParent.dbClose();
                    if (!isParent) {
                        dgvrowindex = this.SAL_dgvLotList.Rows.Add();
                        // Zero padding, with right alignment in mfgLotNo and left alignment in
                        // onhand, makes the two bold texts meet at the column border and read as
                        // one line.
                        this.SAL_dgvLotList["mfgLotNo", dgvrowindex].Style.Padding = new System.Windows.Forms.Padding(0);
                        this.SAL_dgvLotList["onhand", dgvrowindex].Style.Padding = new System.Windows.Forms.Padding(0);
                        this.SAL_dgvLotList["mfgLotNo", dgvrowindex].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.SAL_dgvLotList["onhand", dgvrowindex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.SAL_dgvLotList["mfgLotNo", dgvrowindex].Style.Font = new System.Drawing.Font(SAL_dgvLotList.DefaultCellStyle.Font, System.Drawing.FontStyle.Bold);
                        this.SAL_dgvLotList["onhand", dgvrowindex].Style.Font = new System.Drawing.Font(SAL_dgvLotList.DefaultCellStyle.Font, System.Drawing.FontStyle.Bold);
                        // isParent is false inside this branch, so both cells take Red.
                        this.SAL_dgvLotList["mfgLotNo", dgvrowindex].Style.ForeColor = isParent ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                        this.SAL_dgvLotList["onhand", dgvrowindex].Style.ForeColor = isParent ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                        this.SAL_dgvLotList["isEnable", dgvrowindex].Value = true;
                        this.SAL_dgvLotList["ownerId", dgvrowindex].Value = APP_Config.ShopOwnerCode;
                        this.SAL_dgvLotList["mfgLotNo", dgvrowindex].Value = "--- ขายล็อตที่";
                        this.SAL_dgvLotList["onhand", dgvrowindex].Value = "ยังไม่รับเข้า ---";
                    }

                    // Restores the saved switch value; when the item is empty or unknown, the true
                    // set during clearing is what the final block sees.
                    SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber] = oldSwitchValue;
                }
            }

            // Auto-selection runs only when the switch is on and no lot number is recorded for
            // this page. If the helper reports the first row already selected, that lot number is
            // recorded and the selection handler is called directly; on ForceSelectFirstRow
            // nothing more is done here.
            if (SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber]) {
                if (this.SAL_fvmLotNo[this.SAL_pageNumber] == string.Empty) {
                    switch (UTIL_DataGridViewHelper.SelectFirstRow(ref this.SAL_dgvLotList)) {
                        case DataGridViewSelectFirstRowResult.FirstRowAlreadySelected:
                            this.SAL_fvmLotNo[this.SAL_pageNumber] = this.SAL_get_selected_lot_no();
                            SAL_dgvLotList_SelectionChanged();
                            break;
                        case DataGridViewSelectFirstRowResult.ForceSelectFirstRow:
                            break;
                    }
                }
            }

            // These connections close after the selection step, so they are still open while the
            // selection handler runs.
            _dtoLotUnitData.dbClose();
            _dtoUnit.dbClose();
            _dtoLot.dbClose();

        }

        /// <summary>
        /// Rebuilds the lot grid per location. It first adds enabled rows for each sales location
        /// in sale_loc_seq order, then grayed rows with isEnable false for non-suppressed locations
        /// that are not sales locations. Each row is keyed by lot and location, and its onhand cell
        /// lists the units as in the auto-select builder.
        /// </summary>
        private void SAL_reload_dgvLotList_UsedDefaultSaleLoc(string showLotNo, string showUnitId) {

            //record loc_onhand is little

            SAL_dgvLotList.Rows.Clear();

            #region "var"

            DTO_Item _dtoItem = new DTO_Item();
            _dtoItem.Connection = this.NewDbConnection();
            _dtoItem.dbOpen();

            DTO_Lot _dtoLot = new DTO_Lot();
            _dtoLot.Connection = this.NewDbConnection();
            _dtoLot.dbOpen();

            DTO_Unit _dtoUnit = new DTO_Unit();
            _dtoUnit.Connection = this.NewDbConnection();
            _dtoUnit.dbOpen();

            DTO_Location _dtoLocation = new DTO_Location();
            _dtoLocation.Connection = this.NewDbConnection();
            _dtoLocation.dbOpen();

            DTO_LocOnhand _dtoLocOnhand = new DTO_LocOnhand();
            _dtoLocOnhand.Connection = this.NewDbConnection();
            _dtoLocOnhand.dbOpen();

            #endregion

            if (SAL_get_item_code() != string.Empty) {

                // Unlike the auto-select builder, the item DTO stays open and is closed with the
                // others at the end.
                bool itemExists = _dtoItem.ItemExists(this.SAL_get_item_code(),true);

                if (itemExists) {
                    int dgvrowindex = -1;
                    // Selection handling is held off for every row added below, including the
                    // grayed ones, and restored before the final selection step.
                    bool oldSwitchValue = SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber];
                    SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber] = false;

                    ExpireDateDefinedMethod exdefmethod = _dtoLot.GetExpireDateDefinedMethod(this.SAL_get_item_code());

                    #region "Used Sale Location"

                    // Only non-suppressed sales locations are listed, and each gets its own query,
                    // so the lots of one location appear together in sequence order.
                    DataTable dtSaleLoc = _dtoLocation.GetDataTable(new string[] { "loc_id", "loc_name" }, "(NOT is_suppress) AND is_sale_loc", new string[] { "sale_loc_seq" });

                    for (int sc = 0; sc < dtSaleLoc.Rows.Count; sc++) {

                        #region "sale_var"

                        // The opening bracket groups the stock filter and the optional OR clause
                        // before the location is ANDed on; without it the AND would bind only to
                        // the lot-and-unit clause. For location L1 the text reads ((stock filter)
                        // OR (lot and unit)) AND (a.loc_id='L1').
                        string showConditionText = "(";
                        switch (SAL_fvmShowLotCondition[SAL_pageNumber]) {
                            case 1:
                                showConditionText += "(NOT b.is_presale_lot AND b.item_code='" + SAL_sqlText(this.SAL_get_item_code()) + "' AND a.loc_onhand>0)";
                                break;
                            case 0:
                                showConditionText += "(NOT b.is_presale_lot AND b.item_code='" + SAL_sqlText(this.SAL_get_item_code()) + "' AND a.loc_onhand<=0)";
                                break;
                            case -1:
                                showConditionText += "(NOT b.is_presale_lot AND b.item_code='" + SAL_sqlText(this.SAL_get_item_code()) + "')";
                                break;
                            default:
                                break;
                        }
                        if (showLotNo != string.Empty && showUnitId != string.Empty) {
                            showConditionText += " OR (a.lot_no='" + SAL_sqlText(showLotNo) + "' AND a.unit_id='" + SAL_sqlText(showUnitId) + "')";
                        }
                        showConditionText += ") AND (a.loc_id='" + SAL_sqlText(dtSaleLoc.Rows[sc]["loc_id"].ToString()) + "')";


                        #endregion

                        string[] getFieldsOrderBy;

                        // The same expiry-or-receive-date ordering as in the auto-select builder,
                        // applied within each location.
                        if (exdefmethod == ExpireDateDefinedMethod.AllDefined) {
                            getFieldsOrderBy = new string[] { "b.lot_expire_date", "b.lot_receive_date" };
                        }
                        else {
                            getFieldsOrderBy = new string[] { "b.lot_receive_date" };
                        }

                        DataTable dt = _dtoLocOnhand.GetJoinDataTable(new string[] { "inv_lot" },
                          new string[] { "a.lot_no", "b.lot_no" },
                          new JoinType[] { JoinType.Left_Join },
                          new string[] { "a.owner_id", "a.lot_no", "b.mfg_lot_no", "a.unit_id", "a.loc_onhand, a.loc_id" },
                          showConditionText,
                          getFieldsOrderBy);

                        // Both keys reset for each location, so a new grid row starts whenever
                        // lot_no or loc_id changes between consecutive result rows.
                        string firstLotNo = string.Empty;
                        string firstLocId = string.Empty;
                        if (dt.Rows.Count > 0) {
                            for (int i = 0; i < dt.Rows.Count; i++) {
                                if (dt.Rows[i]["lot_no"].ToString() != firstLotNo ||
                                    dt.Rows[i]["loc_id"].ToString() != firstLocId) {
                                    firstLotNo = dt.Rows[i]["lot_no"].ToString();
                                    firstLocId = dt.Rows[i]["loc_id"].ToString();
                                    dgvrowindex = this.SAL_dgvLotList.Rows.Add();

                                    #region "set dgv row common value"

                                    DateTime? nExpireDate = _dtoLot.GetExpireDate(dt.Rows[i]["lot_no"].ToString());
                                    string showExpire = string.Empty;
                                    if (nExpireDate.HasValue)
                                        showExpire = nExpireDate.Value.ToShortDateString();

                                    SAL_dgvLotList["isEnable", dgvrowindex].Value = true;
                                    SAL_dgvLotList["ownerId", dgvrowindex].Value = dt.Rows[i]["owner_id"].ToString();
                                    SAL_dgvLotList["mfgLotNo", dgvrowindex].Value = dt.Rows[i]["mfg_lot_no"].ToString();
                                    SAL_dgvLotList["lotNo", dgvrowindex].Value = firstLotNo;
                                    // locId is filled so that a grid row identifies both the lot
                                    // and the location it was read from.
                                    SAL_dgvLotList["locId", dgvrowindex].Value = firstLocId;
                                    SAL_dgvLotList["expire", dgvrowindex].Value = showExpire;

                                    if (dt.Rows[i]["owner_id"].ToString() != APP_Config.ShopOwnerCode) {
                                        //สินค้าฝากขาย
                                        SAL_dgvLotList["lotNo", dgvrowindex].Style.Font = new System.Drawing.Font(SAL_dgvLotList.DefaultCellStyle.Font, System.Drawing.FontStyle.Italic);
                                        SAL_dgvLotList["lotNo", dgvrowindex].Style.ForeColor = System.Drawing.Color.DarkViolet;
                                        SAL_dgvLotList["lotNo", dgvrowindex].ToolTipText = "สินค้าฝากขาย (ผู้ขาย : '" + dt.Rows[i]["owner_id"].ToString() + "')";
                                    }

                                    if (nExpireDate.HasValue) {
                                        if (nExpireDate.Value.Date <= DateTime.Today.Date.AddDays(1d)) {
                                            SAL_dgvLotList["expire", dgvrowindex].Style.Font = new System.Drawing.Font(SAL_dgvLotList.DefaultCellStyle.Font, System.Drawing.FontStyle.Strikeout);
                                            SAL_dgvLotList["expire", dgvrowindex].Style.ForeColor = System.Drawing.Color.Red;
                                        }
                                    }
                                    #endregion
                                }

                                #region "set dgv row onhand"

                                if (SAL_dgvLotList["onhand", dgvrowindex].Value != null) {
                                    if (SAL_dgvLotList["onhand", dgvrowindex].Value.ToString() != string.Empty) {
                                        SAL_dgvLotList["onhand", dgvrowindex].Value += " + ";
                                    }
                                }

                                // The quantity here is loc_onhand, the stock at this one location,
                                // rather than the lot total.
                                SAL_dgvLotList["onhand", dgvrowindex].Value += UTIL_Data.ToProperText(dt.Rows[i]["loc_onhand"], APP_Config.QtyDecimal);
                                //unitCode
                                SAL_dgvLotList["onhand", dgvrowindex].Value += " " + _dtoUnit.GetUnitDescriptionLocal(dt.Rows[i]["unit_id"].ToString());
                                #endregion

                            }
                        }
                    }

                    #endregion
                    #region "refer Sale Location for grayout"

                    // Builds a quoted, comma-separated list of non-sales location ids, such as
                    // 'W1','W2', for one IN clause instead of one query per location.
                    string conditionLocIds = string.Empty;
                    DataTable dtNotSaleLoc = _dtoLocation.GetDataTable(new string[] { "loc_id", "loc_name" }, 
                        "(NOT is_suppress) AND (NOT is_sale_loc)", new string[] { "loc_id" });
                    for (int i = 0; i < dtNotSaleLoc.Rows.Count; i++) {
                        if (conditionLocIds != string.Empty)
                            conditionLocIds += ",";
                        conditionLocIds += "'" + SAL_sqlText(dtNotSaleLoc.Rows[i]["loc_id"].ToString()) + "'";
                    }

                    #region "not Sale_var"

                    // The same stock filter and optional lot-and-unit clause as above, bracketed
                    // and then limited to the non-sales locations.
                    string ungetshowConditionText = "(";
                    switch (SAL_fvmShowLotCondition[SAL_pageNumber]) {
                        case 1:
                            ungetshowConditionText += "(NOT b.is_presale_lot AND b.item_code='" + SAL_sqlText(this.SAL_get_item_code()) + "' AND a.loc_onhand>0)";
                            break;
                        case 0:
                            ungetshowConditionText += "(NOT b.is_presale_lot AND b.item_code='" + SAL_sqlText(this.SAL_get_item_code()) + "' AND a.loc_onhand<=0)";
                            break;
                        case -1:
                            ungetshowConditionText += "(NOT b.is_presale_lot AND b.item_code='" + SAL_sqlText(this.SAL_get_item_code()) + "')";
                            break;
                        default:
                            break;
                    }
                    if (showLotNo != string.Empty && showUnitId != string.Empty) {
                        ungetshowConditionText += " OR (a.lot_no='" + SAL_sqlText(showLotNo) + "' AND a.unit_id='" + SAL_sqlText(showUnitId) + "')";
                    }
                    // When no non-sales location exists, conditionLocIds is empty and the clause
                    // becomes "IN (NULL)", which matches no row.
                    ungetshowConditionText += ") AND (a.loc_id IN (" + (conditionLocIds != string.Empty ? conditionLocIds : "NULL") + "))";


                    #endregion

                    string[] ungetFieldsOrderBy;

                    if (exdefmethod == ExpireDateDefinedMethod.AllDefined) {
                        ungetFieldsOrderBy = new string[] { "b.lot_expire_date", "b.lot_receive_date" };
                    }
                    else {
                        ungetFieldsOrderBy = new string[] { "b.lot_receive_date" };
                    }


                    DataTable ungetdt = _dtoLocOnhand.GetJoinDataTable(new string[] { "inv_lot" },
                     new string[] { "a.lot_no", "b.lot_no" },
                     new JoinType[] { JoinType.Left_Join },
                     new string[] { "a.owner_id", "a.lot_no", "b.mfg_lot_no", "a.unit_id", "a.loc_onhand, a.loc_id" },
                     ungetshowConditionText,
                     ungetFieldsOrderBy);

                    string ungetfirstLotNo = string.Empty;
                    string ungetfirstLocId = string.Empty;
                    if (ungetdt.Rows.Count > 0) {
                        for (int i = 0; i < ungetdt.Rows.Count; i++) {
                            // Rows merge by lot and location just as in the sales-location loop,
                            // but all non-sales locations share one result set, so the keys are
                            // not reset between locations.
                            if (ungetdt.Rows[i]["lot_no"].ToString() != ungetfirstLotNo ||
                                ungetdt.Rows[i]["loc_id"].ToString() != ungetfirstLocId) {
                                ungetfirstLotNo = ungetdt.Rows[i]["lot_no"].ToString();
                                ungetfirstLocId = ungetdt.Rows[i]["loc_id"].ToString();
                                dgvrowindex = this.SAL_dgvLotList.Rows.Add();

                                #region "set dgv row common value"

                                DateTime? nExpireDate = _dtoLot.GetExpireDate(ungetdt.Rows[i]["lot_no"].ToString());
                                string showExpire = string.Empty;
                                if (nExpireDate.HasValue)
                                    showExpire = nExpireDate.Value.ToShortDateString();

                                // Rows from non-sales locations are marked isEnable false, which
                                // the final selection step checks before it runs the selection
                                // handler.
                                SAL_dgvLotList["isEnable", dgvrowindex].Value = false;
                                SAL_dgvLotList["ownerId", dgvrowindex].Value = ungetdt.Rows[i]["owner_id"].ToString();
                                SAL_dgvLotList["mfgLotNo", dgvrowindex].Value = ungetdt.Rows[i]["mfg_lot_no"].ToString();
                                SAL_dgvLotList["lotNo", dgvrowindex].Value = ungetfirstLotNo;
                                SAL_dgvLotList["locId", dgvrowindex].Value = ungetfirstLocId;
                                SAL_dgvLotList["expire", dgvrowindex].Value = showExpire;

                                if (ungetdt.Rows[i]["owner_id"].ToString() != APP_Config.ShopOwnerCode) {
                                    //สินค้าฝากขาย
                                    SAL_dgvLotList["lotNo", dgvrowindex].Style.Font = new System.Drawing.Font(SAL_dgvLotList.DefaultCellStyle.Font, System.Drawing.FontStyle.Italic);
                                    SAL_dgvLotList["lotNo", dgvrowindex].Style.ForeColor = System.Drawing.Color.DarkViolet;
                                    SAL_dgvLotList["lotNo", dgvrowindex].ToolTipText = "สินค้าฝากขาย (ผู้ขาย : '" + ungetdt.Rows[i]["owner_id"].ToString() + "')";
                                }

                                if (nExpireDate.HasValue) {
                                    if (nExpireDate.Value.Date <= DateTime.Today.Date.AddDays(1d)) {
                                        SAL_dgvLotList["expire", dgvrowindex].Style.Font = new System.Drawing.Font(SAL_dgvLotList.DefaultCellStyle.Font, System.Drawing.FontStyle.Strikeout);
                                        SAL_dgvLotList["expire", dgvrowindex].Style.ForeColor = System.Drawing.Color.Red;
                                    }
                                }
                                #endregion
                            }

                            #region "set dgv row onhand"

                            if (SAL_dgvLotList["onhand", dgvrowindex].Value != null) {
                                if (SAL_dgvLotList["onhand", dgvrowindex].Value.ToString() != string.Empty) {
                                    SAL_dgvLotList["onhand", dgvrowindex].Value += " + ";
                                }
                            }

                            SAL_dgvLotList["onhand", dgvrowindex].Value += UTIL_Data.ToProperText(ungetdt.Rows[i]["loc_onhand"], APP_Config.QtyDecimal);
                            //unitCode
                            SAL_dgvLotList["onhand", dgvrowindex].Value += " " + _dtoUnit.GetUnitDescriptionLocal(ungetdt.Rows[i]["unit_id"].ToString());
                            #endregion
                            // After the onhand text is set, every visible cell of the row is
                            // grayed; this replaces the red expiry and violet lot colors set
                            // above, while the italic and strikeout fonts remain.
                            for (int j = 0; j < SAL_dgvLotList.Columns.Count; j++) {
                                if (this.SAL_dgvLotList[j, dgvrowindex].Visible) {
                                    this.SAL_dgvLotList[j, dgvrowindex].Style.ForeColor = System.Drawing.Color.DarkGray;
                                }
                            }

                        }
                    }

                    #endregion

                    // The same closing marker row as in the auto-select builder follows the grayed
                    // rows, enabled, for items that IsParentItem reports false for.
                    DTO_Mfg_Bom_Parent _dtoMfgBomParent = new DTO_Mfg_Bom_Parent();
                    _dtoMfgBomParent.Connection = this.NewDbConnection();
                    _dtoMfgBomParent.dbOpen();
                    bool isParent = _dtoMfgBomParent.IsParentItem(this.SAL_get_item_code());
                    _dtoMfgBomParent.dbClose();
                    if (!isParent) {
                        dgvrowindex = this.SAL_dgvLotList.Rows.Add();
                        this.SAL_dgvLotList["mfgLotNo", dgvrowindex].Style.Padding = new System.Windows.Forms.Padding(0);
                        this.SAL_dgvLotList["onhand", dgvrowindex].Style.Padding = new System.Windows.Forms.Padding(0);
                        this.SAL_dgvLotList["mfgLotNo", dgvrowindex].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        this.SAL_dgvLotList["onhand", dgvrowindex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        this.SAL_dgvLotList["mfgLotNo", dgvrowindex].Style.Font = new System.Drawing.Font(SAL_dgvLotList.DefaultCellStyle.Font, System.Drawing.FontStyle.Bold);
                        this.SAL_dgvLotList["onhand", dgvrowindex].Style.Font = new System.Drawing.Font(SAL_dgvLotList.DefaultCellStyle.Font, System.Drawing.FontStyle.Bold);
                        // isParent is false inside this branch, so both cells take Red.
                        this.SAL_dgvLotList["mfgLotNo", dgvrowindex].Style.ForeColor = isParent ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                        this.SAL_dgvLotList["onhand", dgvrowindex].Style.ForeColor = isParent ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
                        this.SAL_dgvLotList["isEnable", dgvrowindex].Value = true;
                        this.SAL_dgvLotList["ownerId", dgvrowindex].Value = APP_Config.ShopOwnerCode;
                        this.SAL_dgvLotList["mfgLotNo", dgvrowindex].Value = "--- ขายล็อตที่";
                        this.SAL_dgvLotList["onhand", dgvrowindex].Value = "ยังไม่ถูกรับเข้า ---";
                    }

                    SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber] = oldSwitchValue;
                }
            }

            _dtoLocOnhand.dbClose();
            _dtoLocation.dbClose();
            _dtoUnit.dbClose();
            _dtoLot.dbClose();
            _dtoItem.dbClose();

            // When the first row is already selected, its lot number is recorded. An enabled row
            // then runs the selection handler, while a disabled, grayed row instead clears the
            // location filter and the detail form.
            if (SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber]) {
                if (this.SAL_fvmLotNo[this.SAL_pageNumber] == string.Empty) {
                    switch (UTIL_DataGridViewHelper.SelectFirstRow(ref this.SAL_dgvLotList)) {
                        case DataGridViewSelectFirstRowResult.FirstRowAlreadySelected:
                            this.SAL_fvmLotNo[this.SAL_pageNumber] = this.SAL_get_selected_lot_no();
                            if (SAL_get_selected_dgvLotList_isEnable()) {
                                SAL_dgvLotList_SelectionChanged();
                            } else {
                                SAL_set_mccLoc_Filter(POS_LocationFilterMethod.None);
                                SAL_clear_detail_form();
                            }
                            break;
                        case DataGridViewSelectFirstRowResult.ForceSelectFirstRow:
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// Dispatches on the sale-location method: AutoSelect uses the per-lot builder, and any
        /// other method uses the per-sales-location builder.
        /// </summary>
        private void SAL_reload_dgvLotList(string showLotNo, string showUnitId) {
            if (this.SAL_GetSelectSaleLocationMethod() == SelectSaleLocationMethod.AutoSelect)
                this.SAL_reload_dgvLotList_AutoSelectLoc(showLotNo, showUnitId);
            else
                this.SAL_reload_dgvLotList_UsedDefaultSaleLoc(showLotNo, showUnitId);
        }

        /// <summary>
        /// Empty strings skip the lot-and-unit OR clause, so only the stock filter decides which
        /// lots appear.
        /// </summary>
        public void SAL_reload_dgvLotList() {
            this.SAL_reload_dgvLotList(string.Empty, string.Empty);
        }

        /// <summary>
        /// Clears the rows directly and leaves the per-page selection switch as it is.
        /// </summary>
        public void SAL_dgvLotList_RowsClear() {
            this.SAL_dgvLotList.Rows.Clear();
        }

        /// <summary>
        /// The location menu picture box is visible only in AutoSelect mode, the same test
        /// SAL_reload_dgvLotList uses to pick its builder.
        /// </summary>
        public void SAL_ShowHideLocationOption() {
            if (this.SAL_GetSelectSaleLocationMethod() == SelectSaleLocationMethod.AutoSelect)
                SAL_pbxMnu_Location.Visible = true;
            else
                SAL_pbxMnu_Location.Visible = false;
        }

        #endregion

        #region "User SaleDetail"

        /// <summary>
        /// Opens its own connection for one lookup by invoice number and sequence number and closes
        /// it before returning the DTO's result.
        /// </summary>
        private int SAL_getInvoiceDetailId(string invoiceNo, int seqNo) {
            //Return 0 if error
            //        1 InvoiceDetailId
            int invoiceDetailId = 0;

            DTO_Sal_InvoiceDetail _dtoSal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
            _dtoSal_InvoiceDetail.Connection = this.NewDbConnection();
            _dtoSal_InvoiceDetail.dbOpen();

            invoiceDetailId = _dtoSal_InvoiceDetail.GetInvoiceDetailId(invoiceNo, seqNo);

            _dtoSal_InvoiceDetail.dbClose();

            return invoiceDetailId;
        }

        /// <summary>
        /// A row is the first of its item and unit when no detail row of the same invoice, with the
        /// same item code and unit id, has a smaller seq_no. With rows at seq 1 and 3 for one item
        /// and unit, seq 1 gives true and seq 3 gives false.
        /// </summary>
        private bool SAL_isFirstRowOfItemUnit(string invoiceNo, int rowIndex) {
            //Return true  IsFirstRow
            //       false Not First Row

            bool rslt = true;

            DTO_Sal_InvoiceDetail _dtoSal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
            _dtoSal_InvoiceDetail.Connection = this.NewDbConnection();
            _dtoSal_InvoiceDetail.dbOpen();

            // The itemCode and unitId cells of the row must hold values, because ToString is
            // called on them.
            string itemcode = this.SAL_dgvSaleDetail["itemCode", rowIndex].Value.ToString();
            string unitid = this.SAL_dgvSaleDetail["unitId", rowIndex].Value.ToString();
            // The sequence number is compared numerically, so it goes into the SQL without quotes.
            int seqno = UTIL_Data.ToInt32(this.SAL_dgvSaleDetail["seqNo", rowIndex].Value);

            DataTable dt = _dtoSal_InvoiceDetail.GetDataTable(new string[] { "invoice_detail_id" },
                "invoice_no='" + SAL_sqlText(invoiceNo) + "' AND item_code='" + SAL_sqlText(itemcode) + "' AND unit_id='" + SAL_sqlText(unitid) + "' AND seq_no<" + seqno.ToString());


            if (dt.Rows.Count > 0)
                rslt = false;

            _dtoSal_InvoiceDetail.dbClose();

            return rslt;
        }

        /// <summary>
        /// Returns the column list for one detail line per row; aliases a to d must match the
        /// tables joined by the query that uses the list, and the gross price and amount are
        /// exposed as unit_price and amount.
        /// </summary>
        private string[] SAL_getInvoiceDetailSelectFields_ungroupRow() {
            string[] rslt = { "a.invoice_detail_id", "a.owner_id", "a.seq_no", "a.item_code", "b.trade_name",
                    "a.lot_no", "a.loc_id",
                    "a.qty", "a.unit_id", "c.unit_desc_local AS unit_desc", "a.gross_unit_price AS unit_price",
                    "a.gross_amount AS amount", "a.row_discount", "a.bill_discount", "a.net_amount_inc_vat", "a.net_amount_exc_vat", "a.vat_amount",
                    "d.is_presale_lot", "a.is_first_row_of_item_unit", "a.is_set_label"};
            return rslt;
        }
        /// <summary>
        /// Returns aggregate columns for one line per item and unit, so the query using it must
        /// group by the non-aggregated columns. min(seq_no) keeps the group's first sequence, and
        /// the unit price is the quantity-weighted average: 2 for 20.00 and 3 for 36.00 give 56.00
        /// / 5 = 11.20. bool_or, a PostgreSQL aggregate, is true when any row in the group has
        /// is_set_label set.
        /// </summary>
        private string[] SAL_getInvoiceDetailSelectFields_groupRow() {
            string[] rslt = { "min(a.seq_no) AS min_of_seq_no", "a.item_code", "b.trade_name",
                    "SUM(a.qty) AS sum_of_qty", "a.unit_id", "c.unit_desc_local AS unit_desc",
                    "SUM(a.gross_amount)/SUM(a.qty) AS gross_unit_price", "SUM(a.gross_amount) AS sum_of_gross_amount",
                    "SUM(a.row_discount) AS sum_of_row_discount", "SUM(a.bill_discount) AS sum_of_bill_discount",
                    "SUM(a.net_amount_inc_vat) AS sum_of_net_amount_inc_vat", "sum(a.vat_amount) AS sum_of_vat_amount",
                    "bool_or(is_set_label) AS is_set_label"};
            return rslt;
        }

        /// <summary>
        /// Applies the single-row formatter to each row of the sale-detail grid in index order; an
        /// empty grid does nothing.
        /// </summary>
        private void SAL_set_dgv_saledetail_row_format() {
            //เชคว่ารูปแบบที่ใช้ในการแสดงรายการที่จะขายตาม Factor ที่ได้มาตราฐาน
            for (int i = 0; i < SAL_dgvSaleDetail.Rows.Count; i++) {
                SAL_set_dgvSaleDetail_row_format(i);
            }
        }

        #endregion
    }
}
