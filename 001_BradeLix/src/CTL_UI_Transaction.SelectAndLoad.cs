/*
 * Partial form logic for a stock transaction screen whose behaviour branches on tType (Adjust,
 * Convert, Purchase, Receive, Transfer). Picking an item rebuilds the unit list, reloads the stock
 * grid and focuses the right input. Picking a grid row loads its location-onhand record into the
 * lot, unit, vendor and onhand fields. Most lookups use a DTO or VO helper that is opened, queried
 * and closed within the method, on its own connection or on a caller's connection and transaction.
 * Programmatic text and selection changes are wrapped in SwitchOn_* flags set to false then true,
 * so the matching event handlers skip the updates the code makes itself.
 */
using System;

using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Npgsql;

namespace BradeLix
{
    public partial class CTL_UI_Transaction : CTL_BASE_DB
    {
        #region For Others
        /// <summary>
        /// Overload for callers with no extra unit argument; it forwards an empty string as the
        /// third argument of the three-argument rebuild_cboUnit.
        /// </summary>
        private void rebuild_cboUnit(ref ComboBox comboBox, string itemCode)
        {
            rebuild_cboUnit(ref comboBox, itemCode, string.Empty);
        }

        /// <summary>
        /// เช็คว่ามีเลือกที่แถวใดแถวหนึ่งใน dgvStockList อยู่หรือไม่
        /// </summary>
        /// <returns></returns>
        private bool dgvStockList_isSelected()
        {
            // The result stays false unless the grid has rows and at least one whole row is
            // selected; a selected cell alone does not count.
            bool isSelected = false;

            if (dgvStockList.Rows.Count > 0)
            {
                if (dgvStockList.SelectedRows.Count > 0)
                {
                    isSelected = true;
                }
            }

            return isSelected;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal built by string
        /// concatenation, e.g. O'Neil becomes O''Neil. A null input is returned as null; the
        /// callers in this file concatenate the result into WHERE clauses.
        /// </summary>
        private static string sql_quote(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion

        #region Goto Default Enter Field
        public void GotoDefaultEnterField()
        {
            // Opens its own connection only to read the per-client entry field setting, and closes
            // it at the end of the method.
            DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
            dtoComSetting.Connection = NewDbConnection();
            dtoComSetting.dbOpen();

            // ToUpper makes the match against the case labels case-insensitive. A value that
            // matches no case leaves focus where it was.
            string enterBy = dtoComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.SaleProductEnterBy).ToUpper();

            switch (enterBy)
            {
                case "ITEMCODE":
                    atcItemCode.Focus();
                    atcItemCode.SelectAll();
                    break;
                // A register-number setting focuses the item code box, the same as ITEMCODE.
                case "REGISTERNUMBER":
                    atcItemCode.Focus();
                    atcItemCode.SelectAll();
                    break;
                case "TRADENAME":
                    atcTradeName.Focus();
                    atcTradeName.SelectAll();
                    break;
                case "GENERICNAME":
                    atcGenericName.Focus();
                    atcGenericName.SelectAll();
                    break;
                case "BARCODE":
                    atcBarcode.Focus();
                    atcBarcode.SelectAll();
                    break;
            }

            dtoComSetting.dbClose();
        }
        #endregion

        /// <summary>
        /// Only the Purchase type touches the button: it is enabled when the code from
        /// get_item_code exists in the item table. For other types the button's Enabled state is
        /// left unchanged.
        /// </summary>
        private void test_btPurHistory()
        {
            if (tType == TransactionType.Purchase)
            {
                DTO_Item dtoItem = new DTO_Item();
                dtoItem.Connection = NewDbConnection();
                dtoItem.dbOpen();
                btPurHistory.Enabled = dtoItem.ItemExists(get_item_code());
                dtoItem.dbClose();
            }
        }

        #region Select Item
        /// <summary>
        /// Convenience overload that selects the item with no preferred lot, which
        /// reload_dgvStockList receives as an empty string.
        /// </summary>
        private void select_item()
        {
            select_item(string.Empty);
        }

        /// <summary>
        /// Runs after an item is chosen, in this order: reset the location filter, rebuild the unit
        /// list, colour the code, reload the grid, recheck Save, then set focus. The grid and unit
        /// combo must be rebuilt before the Purchase branch sets a SelectedValue on them. A lotNo
        /// lets the caller ask for a given lot when the grid is reloaded.
        /// </summary>
        private void select_item(string lotNo)
        {
            reset_mccFilterLoc(get_item_code());

            switch (tType)
            {
                // Adjust, Purchase and Receive fill cboUnitId. Convert fills the target-unit combo
                // and also passes the current unit id. Transfer rebuilds no combo here.
                case TransactionType.Adjust:
                    rebuild_cboUnit(ref cboUnitId, get_item_code());
                    break;
                case TransactionType.Convert:
                    rebuild_cboUnit(ref Cnv_cboTargetUnitId, get_item_code(), get_unit_id());
                    break;
                case TransactionType.Purchase:
                    rebuild_cboUnit(ref cboUnitId, get_item_code());
                    break;
                case TransactionType.Receive:
                    rebuild_cboUnit(ref cboUnitId, get_item_code());
                    break;
            }

            string defaultLocationId = string.Empty;

            // dtoItem stays open until the end of the method because the Purchase branch below
            // still reads the purchase unit through it.
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();

            // Blue marks a code found in the item table and red one that is not. Only a known item
            // supplies a default location; an unknown one leaves it empty.
            if (dtoItem.ItemExists(atcItemCode.Text))
            {
                atcItemCode.ForeColor = Color.Blue;
                defaultLocationId = dtoItem.GetDefaultLocationId(atcItemCode.Text);
            }
            else
            {
                atcItemCode.ForeColor = Color.Red;
            }

            reload_dgvStockList(lotNo, string.Empty, string.Empty);

            test_btSave();

            switch (tType)
            {
                case TransactionType.Adjust:
                    {
                        Adj_tbxQty.Focus();
                        break;
                    }
                case TransactionType.Purchase:
                    {
                        // An item with a configured purchase unit gets that unit preselected. The
                        // combo's change handler is switched off so it does not react to this
                        // assignment.
                        string purchaseUnitId = dtoItem.GetPurchaseUnitId(atcItemCode.Text);

                        if (purchaseUnitId != string.Empty)
                        {
                            SwitchOn_cboUnitId_SelectedIndexChanged = false;
                            cboUnitId.SelectedValue = purchaseUnitId;
                            SwitchOn_cboUnitId_SelectedIndexChanged = true;
                        }

                        DTO_Location dtoLocation = new DTO_Location();
                        dtoLocation.Connection = NewDbConnection();
                        dtoLocation.dbOpen();

                        // An empty default location skips this block and leaves Pur_mccTargetLoc
                        // as it was. A location that exists and is active is filled in. An
                        // inactive or missing location shows a warning and blanks the target
                        // location instead.
                        if (defaultLocationId != string.Empty)
                        {
                            if (dtoLocation.LocationExists(defaultLocationId))
                            {
                                if (dtoLocation.IsActive(defaultLocationId))
                                {
                                    Pur_mccTargetLoc.Text = defaultLocationId;
                                    // Off is called after each programmatic text set, as elsewhere
                                    // in this file, so the picker control does not act on text it
                                    // did not get from the user.
                                    Pur_ctl_mccTargetLoc.Off();
                                }
                                else
                                {
                                    MessageBox.Show("ที่เก็บหลักของสินค้า " + atcItemCode.Text +
                                        " คือ '" + defaultLocationId + "' ซึ่งโปรแกรมตรวจพบว่าถูกระงับการใช้" +
                                        Environment.NewLine +
                                        "กรุณาเปลี่ยนที่เก็บหลัก หรือเปิดการใช้งานที่เก็บ '"
                                        + defaultLocationId + "' อีกครั้งหนึ่ง !",
                                        APP_Config.CaptionWarning,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);

                                    Pur_mccTargetLoc.Text = string.Empty;
                                    Pur_ctl_mccTargetLoc.Off();
                                }
                            }
                            else
                            {
                                MessageBox.Show("ไม่พบที่เก็บ'" + defaultLocationId +
                                    "' ซึ่งถูกใช้เป็นที่เก็บหลักของสินค้า " + atcItemCode.Text +
                                    Environment.NewLine + "กรุณาเปลี่ยนที่เก็บหลักของสินค้า " + atcItemCode.Text +
                                    " ให้ถูกต้อง !",
                                    APP_Config.CaptionWarning,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);

                                Pur_mccTargetLoc.Text = string.Empty;
                                Pur_ctl_mccTargetLoc.Off();
                            }
                        }

                        dtoLocation.dbClose();
                        Pur_tbxQty.Focus();
                        break;
                    }
                // Convert, Receive and Transfer have no quantity box to jump to, so focus goes to
                // the stock grid for choosing a lot row.
                default:
                    dgvStockList.Focus();
                    break;
            }

            dtoItem.dbClose();
        }
        #endregion

        /// <summary>
        /// Maps the scanned barcode to its unit id and selects that unit.
        /// SwitchOn_cboUnitId_SelectedIndexChanged is not changed here, so the combo's handler is
        /// not suppressed.
        /// </summary>
        private void select_unit_by_barcode()
        {
            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = NewDbConnection();
            dtoItemUnitData.dbOpen();

            cboUnitId.SelectedValue = dtoItemUnitData.GetUnitIdFromBarcode(atcBarcode.Text);
            dtoItemUnitData.dbClose();
        }

        /// <summary>
        /// The reverse of select_unit_by_barcode: it shows the barcode stored for the current item
        /// code and unit, then calls Off on the barcode control after the programmatic set.
        /// </summary>
        private void fill_barcode()
        {
            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = NewDbConnection();
            dtoItemUnitData.dbOpen();

            atcBarcode.Text = dtoItemUnitData.GetBarcode(atcItemCode.Text, get_unit_id());
            ctl_atcBarcode.Off();
            dtoItemUnitData.dbClose();
        }

        /// <summary>
        /// Linear search of the array, returning true on the first equal entry. An empty array
        /// always gives false. The array is passed by ref but is never reassigned.
        /// </summary>
        private bool isFieldExists(ref ItemField[] fields, ItemField checkField)
        {
            bool result = false;

            for (int i = 0; i < fields.Length; i++)
            {
                if (fields[i] == checkField)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Blanks each of the four item lookup boxes unless its field is listed in exceptFields. An
        /// empty array clears all four, and listing a field twice has no extra effect.
        /// </summary>
        private void clear_item_data(ItemField[] exceptFields)
        {
            if (!isFieldExists(ref exceptFields, ItemField.ItemCode)) atcItemCode.Text = string.Empty;
            if (!isFieldExists(ref exceptFields, ItemField.TradeName)) atcTradeName.Text = string.Empty;
            if (!isFieldExists(ref exceptFields, ItemField.GenericName)) atcGenericName.Text = string.Empty;
            if (!isFieldExists(ref exceptFields, ItemField.Barcode)) atcBarcode.Text = string.Empty;
        }

        private void clear_lotInfo()
        {
            tbxMfgLotNo.Text = string.Empty;
            // The expiry box is reset to expireDateBlankText rather than an empty string, matching
            // the value the load code writes when a lot has no expiry date.
            mtbExpireDate.Text = expireDateBlankText;
        }

        /// <summary>
        /// Resets the cached onhand figures and all onhand and entry fields for the current type.
        /// Each group of text sets is wrapped in its SwitchOn_* flags so the recalculating
        /// TextChanged handlers do not fire on the cleared values.
        /// </summary>
        private void clear_locOnhand_data()
        {
            SwitchOn_cboUnitId_SelectedIndexChanged = false;


            // oh* hold the selected location row's quantity, amount and unit cost. aoh* hold the
            // lot-wide values computed in load_data_by_locOnhandId; both sets go to zero so
            // nothing from the previous row carries over.
            ohQty = 0;
            ohAmount = 0;
            ohUnitCost = 0;
            aohQty = 0;
            aohAmount = 0;
            aohUnitCost = 0;

            tbxRefNo.Text = string.Empty;
            // Both the date and time pickers are reset to the current moment.
            dtpTDate.Value = DateTime.Now;
            dtpTTime.Value = DateTime.Now;

            Oh_tbxQty.Text = string.Empty;
            Oh_tbxAmount.Text = string.Empty;
            Oh_tbxLotUnitCost.Text = string.Empty;
            Oh_tbxItemUnitCost.Text = string.Empty;
            // Shows the Adjust target location when one is set, otherwise a dash placeholder.
            Oh_lbLocId.Text = Adj_mccTargetLoc.Text != string.Empty ? Adj_mccTargetLoc.Text : "-";

            switch (tType)
            {
                case TransactionType.Adjust:
                    {
                        #region Clear value of Balance text box

                        SwitchOn_Adj_tbxQty_TextChanged = false;
                        SwitchOn_Adj_tbxAmount_TextChanged = false;
                        SwitchOn_Adj_tbxUnitCost_TextChanged = false;

                        SwitchOn_Adj_tbxQtyBalance_TextChanged = false;
                        SwitchOn_Adj_tbxAmountBalance_TextChanged = false;
                        SwitchOn_Adj_tbxUnitCostBalance_TextChanged = false;

                        Adj_tbxQty.Text = string.Empty;
                        Adj_tbxAmount.Text = string.Empty;
                        Adj_tbxUnitCost.Text = string.Empty;

                        Adj_tbxQtyBalance.Text = string.Empty;
                        Adj_tbxAmountBalance.Text = string.Empty;
                        Adj_tbxUnitCostBalance.Text = string.Empty;

                        SwitchOn_Adj_tbxQty_TextChanged = true;
                        SwitchOn_Adj_tbxAmount_TextChanged = true;
                        SwitchOn_Adj_tbxUnitCost_TextChanged = true;

                        SwitchOn_Adj_tbxQtyBalance_TextChanged = true;
                        SwitchOn_Adj_tbxAmountBalance_TextChanged = true;
                        SwitchOn_Adj_tbxUnitCostBalance_TextChanged = true;
                        #endregion

                        break;
                    }
                // Convert and Transfer clear their boxes without switching off any handlers.
                case TransactionType.Convert:
                    {
                        Cnv_tbxSourceQty.Text = string.Empty;
                        Cnv_tbxSourceQtyBalance.Text = string.Empty; ;
                        Cnv_tbxTargetQtyBalance.Text = string.Empty;
                        break;
                    }
                case TransactionType.Purchase:
                    {
                        #region Clear value of Balance text box

                        SwitchOn_Pur_tbxQty_TextChanged = false;
                        SwitchOn_Pur_tbxUnitCost_TextChanged = false;
                        SwitchOn_Pur_tbxAmount_TextChanged = false;
                        SwitchOn_Pur_tbxVatRate_TextChanged = false;
                        SwitchOn_Pur_tbxNetAmount_TextChanged = false;

                        Pur_tbxQty.Text = string.Empty;
                        Pur_tbxUnitCost.Text = string.Empty;
                        Pur_tbxAmount.Text = string.Empty;
                        Pur_tbxVatRate.Text = string.Empty;
                        Pur_tbxVatAmount.Text = string.Empty;
                        Pur_tbxNetAmount.Text = string.Empty;

                        SwitchOn_Pur_tbxQty_TextChanged = true;
                        SwitchOn_Pur_tbxUnitCost_TextChanged = true;
                        SwitchOn_Pur_tbxAmount_TextChanged = true;
                        SwitchOn_Pur_tbxVatRate_TextChanged = true;
                        SwitchOn_Pur_tbxNetAmount_TextChanged = true;
                        #endregion

                        break;
                    }
                case TransactionType.Transfer:
                    {
                        Trn_tbxQty.Text = string.Empty;
                        Trn_tbxQtyBalanceSource.Text = string.Empty;
                        Trn_tbxQtyBalanceTarget.Text = string.Empty;
                        break;
                    }
            }

            // Re-enabled only at the end, so no cboUnitId change handler runs while any of the
            // fields above are being cleared.
            SwitchOn_cboUnitId_SelectedIndexChanged = true;
        }

        /// <summary>
        /// Starts a new lot for the current item. The lot number comes from the VO call for the
        /// transaction type, and the form then switches to new-record mode with the lot details
        /// editable. SwitchOn_tbxLotNo_TextChanged stays false for the whole method, so writing the
        /// new number does not trigger the lot-number handler.
        /// </summary>
        private void set_new_lot_no()
        {
            SwitchOn_tbxLotNo_TextChanged = false;

            VO_Item voItem = new VO_Item();
            voItem.Connection = NewDbConnection();
            voItem.dbOpen();

            switch (tType)
            {
                // Adjust and Purchase show the vendor entry group and hide the panel that shows a
                // loaded lot's vendor, because a new lot has no vendor yet.
                case TransactionType.Adjust:
                    tbxLotNo.Text = voItem.GetNewLotNo_AdjustType(atcItemCode.Text);
                    Adj_tbxQty.Focus();

                    AdjPur_gbxDefineVendor.Visible = true;
                    AdjPur_panelShowVendor.Visible = false;
                    break;
                case TransactionType.Purchase:
                    // Purchase opens two more helpers on separate connections to preselect the
                    // item's purchase unit and show its local description. Both are closed before
                    // the branch ends.
                    DTO_Item dtoItem = new DTO_Item();
                    dtoItem.Connection = NewDbConnection();
                    dtoItem.dbOpen();
                    DTO_Unit dtoUnit = new DTO_Unit();
                    dtoUnit.Connection = NewDbConnection();
                    dtoUnit.dbOpen();

                    tbxLotNo.Text = voItem.GetNewLotNo_PurchaseType(atcItemCode.Text);
                    string purchaseUnitId = dtoItem.GetPurchaseUnitId(atcItemCode.Text);

                    if (purchaseUnitId != string.Empty)
                    {
                        SwitchOn_cboUnitId_SelectedIndexChanged = false;
                        cboUnitId.SelectedValue = purchaseUnitId;
                        SwitchOn_cboUnitId_SelectedIndexChanged = true;
                        Pur_lbUnitDesc.Text = dtoUnit.GetUnitDescriptionLocal(purchaseUnitId);
                    }

                    dtoUnit.dbClose();
                    dtoItem.dbClose();

                    Pur_tbxQty.Focus();

                    AdjPur_gbxDefineVendor.Visible = true;
                    AdjPur_panelShowVendor.Visible = false;
                    break;
                // Receive only gets a new number. Convert and Transfer fall through with the lot
                // number unchanged but still reach the clearing and mode change below.
                case TransactionType.Receive:
                    tbxLotNo.Text = voItem.GetNewLotNo_ReceiveType(atcItemCode.Text);
                    break;
            }

            voItem.dbClose();

            // clear_lotInfo runs before the fields are made editable, so a new lot starts with a
            // blank manufacturer lot number and expiry date.
            clear_lotInfo();
            tbxMfgLotNo.ReadOnly = false;
            mtbExpireDate.ReadOnly = false;
            pbxClearExpireDate.Visible = true;

            // Cached onhand values from any earlier selection are dropped, since a new lot has no
            // stock yet.
            clear_locOnhand_data();

            SwitchOn_tbxLotNo_TextChanged = true;
            ctlRecordMode.SetModeNew();
        }

        /// <summary>
        /// Shows one unit description on every label for the current type. An empty description
        /// shows as "-" on the onhand and Convert or Transfer labels, and as empty text on the
        /// Adjust and Purchase labels. tbxUnitDesc is updated only when isUnitListMode is false.
        /// </summary>
        private void change_unitDesc(string unitDescription)
        {
            if (!isUnitListMode) tbxUnitDesc.Text = unitDescription;
            if (Oh_lbUnitDesc.Visible) Oh_lbUnitDesc.Text = unitDescription != string.Empty ? unitDescription : "-";

            switch (tType)
            {
                case TransactionType.Adjust:
                    Adj_lbUnitDesc.Text = unitDescription != string.Empty ? "(" + unitDescription + ")" : string.Empty;
                    break;
                case TransactionType.Convert:
                    Cnv_lbSourceUnitDesc.Text = unitDescription != string.Empty ? unitDescription : "-";
                    Cnv_lbSourceUnitDesc2.Text = unitDescription != string.Empty ? "(" + unitDescription + ")" : "-";
                    Cnv_lbSourceUnitDesc3.Text = unitDescription != string.Empty ? unitDescription : "-";
                    break;
                case TransactionType.Purchase:
                    Pur_lbUnitDesc.Text = unitDescription != string.Empty ? unitDescription : string.Empty;
                    break;
                case TransactionType.Transfer:
                    Trn_lbUnitDesc.Text = unitDescription != string.Empty ? unitDescription : "-";
                    break;
            }
        }

        #region Load Data
        /// <summary>
        /// Looks for the grid row whose lot, unit description and location equal the current lot
        /// number, the unit combo's display text and the Adjust target location. Null cells are
        /// skipped before ToString, and the first match wins.
        /// </summary>
        private void load_data()
        {

            int locationRowIndex = -1;

            for (int rowIndex = 0; rowIndex < dgvStockList.Rows.Count; rowIndex++)
            {
                if (dgvStockList["lotNo", rowIndex].Value != null &&
                    dgvStockList["unitDesc", rowIndex].Value != null &&
                    dgvStockList["locId", rowIndex].Value != null)
                {
                    if (dgvStockList["lotNo", rowIndex].Value.ToString() == get_lot_no() &&
                        dgvStockList["unitDesc", rowIndex].Value.ToString() == cboUnitId.Text &&
                        dgvStockList["locId", rowIndex].Value.ToString() == Adj_mccTargetLoc.Text)
                    {
                        locationRowIndex = rowIndex;
                        break;
                    }
                }
            }


            if (locationRowIndex > -1)
            {
                // The row is selected with the grid's selection handler switched off, and then
                // loaded directly through the lo_id of the selected row. Null connection and
                // transaction are passed through to the helpers' SetConnection.
                SwitchOn_dgvStockList_SelectionChanged = false;
                dgvStockList.Rows[locationRowIndex].Selected = true;
                SwitchOn_dgvStockList_SelectionChanged = true;
                load_data_by_locOnhandId(null, null, get_selected_lo_id());
            }
            else
            {
                // No stock exists for this lot, unit and location, so the onhand figures are zero.
                // The resulting balance equals the entered adjustment, e.g. an Adj qty of 5 gives
                // a balance of 5.
                Oh_tbxQty.Text = string.Empty;
                Oh_tbxAmount.Text = string.Empty;
                Oh_lbLocId.Text = Adj_mccTargetLoc.Text;
                ohQty = 0;
                ohAmount = 0;

                SwitchOn_Adj_tbxQtyBalance_TextChanged = false;
                SwitchOn_Adj_tbxAmountBalance_TextChanged = false;

                Adj_tbxQtyBalance.Text = Adj_tbxQty.Text;
                Adj_tbxAmountBalance.Text = Adj_tbxAmount.Text;

                SwitchOn_Adj_tbxQtyBalance_TextChanged = true;
                SwitchOn_Adj_tbxAmountBalance_TextChanged = true;
            }
        }
        #endregion

        #region Get Calc Unit Cost

        /// <summary>
        /// Gives amount divided by qty, rounded to APP_Config.CurrencyDecimal places. A qty of 0
        /// returns 0 instead of dividing. For example qty 4 and amount 10 give 2.5, shown as 2.50
        /// when CurrencyDecimal is 2.
        /// </summary>
        private decimal get_calc_unitCost(decimal qty, decimal amount)
        {
            return qty != 0 ? Math.Round(amount / qty, APP_Config.CurrencyDecimal) : 0;
        }
        #endregion

        /// <summary>
        /// Creates the missing lot-unit row for a location-onhand record and rolls the new figures
        /// up to the item. It does this only when the record's lot and unit have no
        /// inv_lot_unit_data row. All helpers share the caller's connection and transaction, so the
        /// insert and update belong to the caller's unit of work.
        /// </summary>
        private void EditInvalidStock(NpgsqlConnection conn, NpgsqlTransaction transaction, int locationOnhandId)
        {
            DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
            dtoLocOnhand.SetConnection(conn, transaction);

            DTO_LotUnitData dtoLotUnitdata = new DTO_LotUnitData();
            dtoLotUnitdata.SetConnection(conn, transaction);
            DTO_ItemUnitData dtoItemUnitdata = new DTO_ItemUnitData();
            dtoItemUnitdata.SetConnection(conn, transaction);

            // A lo_id that matches nothing makes the method do nothing apart from closing its
            // helpers.
            DataTable dtLocOnhand = dtoLocOnhand.GetDataTable(new string[] { "*" }, "lo_id=" + locationOnhandId.ToString());

            if (dtLocOnhand.Rows.Count > 0)
            {
                string itemCode = dtLocOnhand.Rows[0]["item_code"].ToString();
                string lotNo = dtLocOnhand.Rows[0]["lot_no"].ToString();
                string unitId = dtLocOnhand.Rows[0]["unit_id"].ToString();

                DataTable dt = dtoLotUnitdata.GetDataTable(new string[] { "lot_onhand" },
                    "lot_no='" + sql_quote(lotNo) + "' AND unit_id='" + sql_quote(unitId) + "'");

                // Repair is needed only when no lot_onhand row exists for this lot and unit; an
                // existing row is left untouched.
                if (dt.Rows.Count == 0)
                {
                    VO_Unit voUnit = new VO_Unit();
                    voUnit.SetConnection(conn, transaction);

                    decimal lotonhand = 0;
                    decimal Lotunitcost = 0;

                    // GroupByFields is set only after the first query, which read the onhand row,
                    // so that query was not grouped. The sum therefore covers the lot's stock in
                    // this unit across all locations. For example 3 at one location and 7 at
                    // another give a lot_onhand of 10.
                    dtoLocOnhand.GroupByFields = new string[] { "lot_no", "unit_id" };
                    DataTable dt_lotonhnad = dtoLocOnhand.GetDataTable(new string[] { "sum(loc_onhand) as sum_of_loc_onhand" },
                          "lot_no='" + sql_quote(lotNo) + "' AND unit_id='" + sql_quote(unitId) + "'");

                    if (dt_lotonhnad.Rows.Count > 0)
                    {
                        lotonhand = UTIL_Data.ToDecimal(dt_lotonhnad.Rows[0]["sum_of_loc_onhand"]);
                    }

                    // The cost source is the lot's original row when there is one, otherwise the
                    // first non-original row. Either cost is converted from that row's unit into
                    // this record's unit. If the lot has no lot-unit rows at all, the cost stays
                    // 0.
                    DataTable dtOriginal =
                        dtoLotUnitdata.GetDataTable(new string[] { "unit_id", "lot_unit_cost" }, "lot_no='" + sql_quote(lotNo) + "' AND is_original_lot_row");
                    if (dtOriginal.Rows.Count > 0)
                    {
                        Lotunitcost = voUnit.GetConversionUnitCost(itemCode, UTIL_Data.ToDecimal(dtOriginal.Rows[0]["lot_unit_cost"]),
                            dtOriginal.Rows[0]["unit_id"].ToString(), unitId);
                    }
                    else
                    {
                        DataTable dtUnJustified = dtoLotUnitdata.GetDataTable(new string[] { "unit_id", "lot_unit_cost" },
                            "lot_no='" + sql_quote(lotNo) + "' AND NOT is_original_lot_row");
                        if (dtUnJustified.Rows.Count > 0)
                        {
                            Lotunitcost = voUnit.GetConversionUnitCost(itemCode, UTIL_Data.ToDecimal(dtUnJustified.Rows[0]["lot_unit_cost"]),
                                 dtUnJustified.Rows[0]["unit_id"].ToString(), unitId);
                        }
                    }

                    // The inserted row is marked not original, because it is a derived unit view
                    // of the lot rather than the row the lot was created with.
                    dtoLotUnitdata.SetValue("lot_no", dtLocOnhand.Rows[0]["lot_no"].ToString());
                    dtoLotUnitdata.SetValue("unit_id", dtLocOnhand.Rows[0]["unit_id"].ToString());
                    dtoLotUnitdata.SetValue("is_original_lot_row", false);
                    dtoLotUnitdata.SetValue("lot_onhand", lotonhand);
                    dtoLotUnitdata.SetValue("lot_unit_cost", Lotunitcost);

                    // Any exception from Insert is caught and discarded. Execution continues to
                    // the item onhand update either way.
                    try
                    {
                        dtoLotUnitdata.Insert();
                    }
                    catch
                    {
                    }

                    // Item onhand for this item and unit is recomputed from the lot-unit data and
                    // written back. RebuildItemUnitCost then refreshes the item's unit costs for
                    // its units.
                    dtoItemUnitdata.SetValue("item_onhand", dtoLotUnitdata.GetItemOnhand(itemCode, unitId));

                    dtoItemUnitdata.Update("item_code='" + sql_quote(itemCode) + "' AND unit_id='" + sql_quote(unitId) + "'");
                    dtoItemUnitdata.RebuildItemUnitCost(itemCode);
                    voUnit.CloseConnection(transaction);
                }
            }
            // Closing goes through CloseConnection with the transaction. When the connection
            // belongs to the caller, it is up to that helper whether it actually closes.
            dtoItemUnitdata.CloseConnection(transaction);
            dtoLotUnitdata.CloseConnection(transaction);
            dtoLocOnhand.CloseConnection(transaction);
        }

        #region Load Data By LocOnhandId (Main)
        /// <summary>
        /// Fills the form from one location-onhand record. Fields are cleared first and the lot
        /// fields locked. The record is joined with its lot-unit cost and its lot's presale flag
        /// and vendor. Then the unit, vendor display, onhand figures and type-specific entry fields
        /// are set, and the form goes into edit mode. If no row comes back, only the oh* fields are
        /// zeroed.
        /// </summary>
        private void load_data_by_locOnhandId(NpgsqlConnection conn, NpgsqlTransaction transaction, int locationOnhandId)
        {
            // Clearing first means a record that turns out missing leaves empty fields behind, not
            // the previous selection's values.
            clear_locOnhand_data();
            tbxMfgLotNo.ReadOnly = true;
            mtbExpireDate.ReadOnly = true;
            pbxClearExpireDate.Visible = false;

            if (tType == TransactionType.Adjust)
            {
                AdjPur_gbxDefineVendor.Visible = false;
            }

            DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
            dtoLocOnhand.SetConnection(conn, transaction);
            DTO_ItemUnitData dtoItemUnitdata = new DTO_ItemUnitData();
            dtoItemUnitdata.SetConnection(conn, transaction);
            DTO_LotUnitData dtoLotUnitdata = new DTO_LotUnitData();
            dtoLotUnitdata.SetConnection(conn, transaction);
            DTO_Unit dtoUnit = new DTO_Unit();
            dtoUnit.SetConnection(conn, transaction);
            DTO_Lot dtoLot = new DTO_Lot();
            dtoLot.SetConnection(conn, transaction);
            DTO_Vendor dtoVendor = new DTO_Vendor();
            dtoVendor.SetConnection(conn, transaction);
            VO_Unit voUnit = new VO_Unit();
            voUnit.SetConnection(conn, transaction);

            // Both joins are INNER, so the query returns nothing when the lot-unit row or the lot
            // row is absent. lo_id comes from an int, so it is concatenated without quoting.
            string command = @"SELECT a.lot_no, a.loc_id, a.unit_id, a.loc_onhand, a.owner_id, b.lot_unit_cost, " +
                "c.is_presale_lot, c.vendor_id " +
                "FROM inv_loc_onhand AS a " +
                " INNER JOIN inv_lot_unit_data AS b ON (a.lot_no = b.lot_no AND a.unit_id = b.unit_id)" +
                " INNER JOIN inv_lot AS c ON a.lot_no=c.lot_no " +
                "WHERE a.lo_id=" + locationOnhandId.ToString();


            // Must run before the query: it inserts a missing inv_lot_unit_data row for this lot
            // and unit. Without it the inner join would drop the record and the form would show no
            // stock.
            EditInvalidStock(conn, transaction, locationOnhandId);

            DataTable dt = dtoLocOnhand.GetDataTable(command);

            if (dt.Rows.Count > 0)
            {
                // Decides the vendor caption below: for a lot owned by the shop owner the vendor
                // is labelled as the seller, otherwise as a consignor.
                bool ownerIsShopOwner = dt.Rows[0]["owner_id"].ToString() == APP_Config.ShopOwnerCode;

                SwitchOn_tbxLotNo_TextChanged = false;
                tbxLotNo.Text = dt.Rows[0]["lot_no"].ToString();
                SwitchOn_tbxLotNo_TextChanged = true;

                tbxMfgLotNo.Text = dtoLot.GetMfgLotNo(tbxLotNo.Text);

                // The era setting picks the culture used to format the expiry date, so the same
                // date prints with a Buddhist-era year or a Christian-era year.
                string expireLanguage = expireDateEra == Era.BuddhistEra ? "th-TH" : "en-GB";
                System.Globalization.CultureInfo expireCulture = expireDateEra == Era.BuddhistEra ? APP_Config.BuddhistCultureInfo : APP_Config.ChristianCultureInfo;

                // Validation is switched off while the expiry box is filled, so the stored date is
                // not re-checked. A null date shows the blank placeholder.
                SwitchOn_mtbExpireDate_Validating = false;

                DateTime? expireDate = dtoLot.GetExpireDate(tbxLotNo.Text);
                if (expireDate != null)
                {
                    DateTime convertedExpireDate = Convert.ToDateTime(expireDate);
                    if (convertedExpireDate.ToString() != string.Empty)
                    {
                        mtbExpireDate.Text = convertedExpireDate.ToString("dd/MM/yyyy", expireCulture);
                    }
                    else
                    {
                        mtbExpireDate.Text = expireDateBlankText;
                    }
                }
                else
                {
                    mtbExpireDate.Text = expireDateBlankText;
                }
                SwitchOn_mtbExpireDate_Validating = true;

                switch (tType)
                {
                    // Adjust and Purchase both switch from vendor entry to the vendor display
                    // panel. The panel shows one of three notices: a presale-lot notice, the
                    // vendor id and name, or a notice that the lot has no vendor data.
                    case TransactionType.Adjust:
                        SwitchOn_cboUnitId_SelectedIndexChanged = false;
                        cboUnitId.SelectedValue = dt.Rows[0]["unit_id"].ToString();
                        SwitchOn_cboUnitId_SelectedIndexChanged = true;
                        Pur_lbUnitDesc.Text = dtoUnit.GetUnitDescriptionLocal(dt.Rows[0]["unit_id"].ToString());

                        AdjPur_gbxDefineVendor.Visible = false;
                        AdjPur_panelShowVendor.Visible = true;

                        // A presale lot hides every vendor label, even if vendor_id is filled in.
                        bool isPresaleLot = UTIL_Data.ToBoolean(dt.Rows[0]["is_presale_lot"]);
                        if (isPresaleLot)
                        {
                            AdjPur_lbShowPresaleLot.Visible = true;
                            AdjPur_lbShowPresaleLot.Text = "เป็นล็อตพิเศษ !" + Environment.NewLine +
                                "ที่เกิดจากการขายไปก่อนที่จะมีการรับสินค้าเข้า";
                            AdjPur_lbShowVendor.Visible = false;
                            AdjPur_lbShowVendorId.Visible = false;
                            AdjPur_lbShowVendorName.Visible = false;
                        }
                        else
                        {
                            // An empty vendor_id, including a database null read through ToString,
                            // means the lot has no vendor data.
                            if (dt.Rows[0]["vendor_id"].ToString() != string.Empty)
                            {
                                AdjPur_mccVendorId.Text = dt.Rows[0]["vendor_id"].ToString();
                                AdjPur_mcc_listVendorId.Off();
                                AdjPur_atcVendorName.Text = dtoVendor.GetProperName(dt.Rows[0]["vendor_id"].ToString());
                                AdjPur_atc_listVendorName.Off();

                                AdjPur_lbShowPresaleLot.Visible = false;
                                AdjPur_lbShowVendor.Visible = true;
                                AdjPur_lbShowVendorId.Visible = true;
                                AdjPur_lbShowVendorName.Visible = true;
                                AdjPur_lbShowVendor.Text = ownerIsShopOwner ? "ซื้อจาก..." : "ฝากขายโดย...";
                                AdjPur_lbShowVendorId.Text = dt.Rows[0]["vendor_id"].ToString();
                                AdjPur_lbShowVendorName.Text = AdjPur_atcVendorName.Text;
                            }
                            else
                            {
                                AdjPur_lbShowPresaleLot.Visible = true;
                                AdjPur_lbShowPresaleLot.Text = "ไม่มีข้อมูลผู้ขาย !" + Environment.NewLine +
                                    "อาจถูกรับเข้าโดยไม่ใช่การซื้อสินค้า";
                                AdjPur_lbShowVendor.Visible = false;
                                AdjPur_lbShowVendorId.Visible = false;
                                AdjPur_lbShowVendorName.Visible = false;
                            }
                        }
                        break;
                    // Same display logic as the Adjust case, applied to a Purchase transaction.
                    case TransactionType.Purchase:
                        SwitchOn_cboUnitId_SelectedIndexChanged = false;
                        cboUnitId.SelectedValue = dt.Rows[0]["unit_id"].ToString();
                        SwitchOn_cboUnitId_SelectedIndexChanged = true;
                        Pur_lbUnitDesc.Text = dtoUnit.GetUnitDescriptionLocal(dt.Rows[0]["unit_id"].ToString());

                        AdjPur_gbxDefineVendor.Visible = false;
                        AdjPur_panelShowVendor.Visible = true;

                        bool isPresaleLot2 = UTIL_Data.ToBoolean(dt.Rows[0]["is_presale_lot"]);
                        if (isPresaleLot2)
                        {
                            AdjPur_lbShowPresaleLot.Visible = true;
                            AdjPur_lbShowPresaleLot.Text = "เป็นล็อตพิเศษ !" + Environment.NewLine +
                                "ที่เกิดจากการขายไปก่อนที่จะมีการรับสินค้าเข้า";
                            AdjPur_lbShowVendor.Visible = false;
                            AdjPur_lbShowVendorId.Visible = false;
                            AdjPur_lbShowVendorName.Visible = false;
                        }
                        else
                        {
                            if (dt.Rows[0]["vendor_id"].ToString() != string.Empty)
                            {
                                AdjPur_mccVendorId.Text = dt.Rows[0]["vendor_id"].ToString();
                                AdjPur_mcc_listVendorId.Off();
                                AdjPur_atcVendorName.Text = dtoVendor.GetProperName(dt.Rows[0]["vendor_id"].ToString());
                                AdjPur_atc_listVendorName.Off();

                                AdjPur_lbShowPresaleLot.Visible = false;
                                AdjPur_lbShowVendor.Visible = true;
                                AdjPur_lbShowVendorId.Visible = true;
                                AdjPur_lbShowVendorName.Visible = true;
                                AdjPur_lbShowVendor.Text = ownerIsShopOwner ? "ซื้อจาก..." : "ฝากขายโดย...";
                                AdjPur_lbShowVendorId.Text = dt.Rows[0]["vendor_id"].ToString();
                                AdjPur_lbShowVendorName.Text = AdjPur_atcVendorName.Text;
                            }
                            else
                            {
                                AdjPur_lbShowPresaleLot.Visible = true;
                                AdjPur_lbShowPresaleLot.Text = "ไม่มีข้อมูลผู้ขาย !" + Environment.NewLine +
                                    "อาจถูกรับเข้าโดยไม่ใช่การซื้อสินค้า";
                                AdjPur_lbShowVendor.Visible = false;
                                AdjPur_lbShowVendorId.Visible = false;
                                AdjPur_lbShowVendorName.Visible = false;
                            }
                        }
                        break;
                }

                change_unitDesc(dtoUnit.GetUnitDescriptionLocal(dt.Rows[0]["unit_id"].ToString()));
                // Stores the record's unit in the form-level unitId field that other parts of the
                // class read.
                unitId = dt.Rows[0]["unit_id"].ToString();
                ohQty = UTIL_Data.ToDecimal(dt.Rows[0]["loc_onhand"]);
                ohUnitCost = UTIL_Data.ToDecimal(dt.Rows[0]["lot_unit_cost"]);

                // Location amount is quantity times lot unit cost, rounded to currency places. For
                // example 3 × 12.50 = 37.50.
                ohAmount = Math.Round(ohQty * ohUnitCost,
                   APP_Config.CurrencyDecimal);

                // The item unit cost is looked up with the code and unit returned by get_item_code
                // and get_unit_id, which by now reflect the unit just selected.
                decimal itemUnitCost = dtoItemUnitdata.GetItemUnitCost(get_item_code(), get_unit_id());

                // The aoh* values describe the whole lot rather than this one location: absolute
                // onhand in this unit and total lot amount. Their quotient, through
                // get_calc_unitCost, is the average lot unit cost, or 0 when the onhand is 0.
                aohQty = voUnit.GetAbsoluteLotOnhand(dt.Rows[0]["lot_no"].ToString(), dt.Rows[0]["unit_id"].ToString(), false);
                aohAmount = dtoLotUnitdata.GetTotalLotAmount(dt.Rows[0]["lot_no"].ToString());
                aohUnitCost = get_calc_unitCost(aohQty, aohAmount);

                Oh_tbxQty.Text = UTIL_Data.ToProperText(ohQty, APP_Config.QtyDecimal);
                Oh_tbxAmount.Text = UTIL_Data.ToProperText(ohAmount, APP_Config.CurrencyDecimal);
                Oh_tbxLotUnitCost.Text = UTIL_Data.ToProperText(ohUnitCost, APP_Config.CurrencyDecimal);
                Oh_tbxItemUnitCost.Text = UTIL_Data.ToProperText(itemUnitCost, APP_Config.CurrencyDecimal);
                Oh_lbLocId.Text = dt.Rows[0]["loc_id"].ToString();

                switch (tType)
                {
                    case TransactionType.Adjust:
                        {
                            #region Adj_tbxQty, Adj_tbxAmount
                            // All six Adjust handlers are switched off before the seeding below.
                            // The adjustment starts at 0 at the current unit cost, and each
                            // balance starts equal to the current onhand.
                            SwitchOn_Adj_tbxQty_TextChanged = false;
                            SwitchOn_Adj_tbxAmount_TextChanged = false;
                            SwitchOn_Adj_tbxUnitCost_TextChanged = false;

                            SwitchOn_Adj_tbxQtyBalance_TextChanged = false;
                            SwitchOn_Adj_tbxAmountBalance_TextChanged = false;
                            SwitchOn_Adj_tbxUnitCostBalance_TextChanged = false;

                            Adj_tbxQty.Text = "0";
                            Adj_tbxAmount.Text = "0";
                            Adj_tbxUnitCost.Text = UTIL_Data.ToProperText(ohUnitCost, APP_Config.CurrencyDecimal);

                            Adj_tbxQtyBalance.Text = UTIL_Data.ToProperText(ohQty, APP_Config.QtyDecimal);
                            Adj_tbxAmountBalance.Text = UTIL_Data.ToProperText(ohAmount, APP_Config.CurrencyDecimal);
                            Adj_tbxUnitCostBalance.Text = UTIL_Data.ToProperText(ohUnitCost, APP_Config.CurrencyDecimal);

                            // The Adjust target location is forced to the record's location, so
                            // the adjustment applies to the location that was loaded.
                            Adj_mccTargetLoc.Text = dt.Rows[0]["loc_id"].ToString();
                            Adj_ctl_mccTargetLoc.Off();

                            SwitchOn_Adj_tbxQty_TextChanged = true;
                            SwitchOn_Adj_tbxAmount_TextChanged = true;
                            SwitchOn_Adj_tbxUnitCost_TextChanged = true;

                            SwitchOn_Adj_tbxQtyBalance_TextChanged = true;
                            SwitchOn_Adj_tbxAmountBalance_TextChanged = true;
                            SwitchOn_Adj_tbxUnitCostBalance_TextChanged = true;
                            #endregion

                            Adj_tbxQty.Focus();
                            break;
                        }
                    case TransactionType.Convert:
                        // Uses the overload that takes the caller's connection and transaction to
                        // rebuild the target units for the loaded unit.
                        rebuild_cboUnit(conn, transaction, ref Cnv_cboTargetUnitId, get_item_code(), get_unit_id());
                        break;
                    case TransactionType.Purchase:
                        {
                            Pur_mccTargetLoc.Text = dt.Rows[0]["loc_id"].ToString();
                            Pur_ctl_mccTargetLoc.Off();
                            Pur_tbxQty.Focus();
                            break;
                        }
                    case TransactionType.Transfer:
                        {
                            // The source location is passed to reset_mccTargetLoc before the
                            // target box is blanked, so nothing is preselected as the destination.
                            reset_mccTargetLoc(ref Trn_mccTargetLoc, ref Trn_ctl_mccTargetLoc, dt.Rows[0]["loc_id"].ToString());
                            Trn_mccTargetLoc.Text = string.Empty;
                            Trn_ctl_mccTargetLoc.Off();
                            break;
                        }
                }
                // Edit mode is entered only when a record was found; on a miss the form keeps
                // whatever mode it had.
                ctlRecordMode.SetModeEdit();
            }
            else
            {
                // Only the oh* fields are zeroed here. The text boxes were already emptied by
                // clear_locOnhand_data at the start.
                ohQty = 0;
                ohAmount = 0;
                ohUnitCost = 0;
            }

            voUnit.CloseConnection(transaction);
            dtoVendor.CloseConnection(transaction);
            dtoLot.CloseConnection(transaction);
            dtoUnit.CloseConnection(transaction);
            dtoLotUnitdata.CloseConnection(transaction);
            dtoItemUnitdata.CloseConnection(transaction);
            dtoLocOnhand.CloseConnection(transaction);
        }
        #endregion

        #region Check Existing Data
        /// <summary>
        /// ตรวจสอบการมีอยู่ของข้อมูลสินค้า
        /// </summary>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        private bool isExistsItem(NpgsqlConnection conn, NpgsqlTransaction transaction, string itemCode)
        {
            // The true initial value is always replaced by the ItemExists result.
            bool result = true;
            DTO_Item dtoItem = new DTO_Item();
            // Reuses the caller's connection and transaction, so the check sees rows written
            // earlier in the same transaction.
            dtoItem.SetConnection(conn, transaction);

            result = dtoItem.ItemExists(itemCode);

            dtoItem.CloseConnection(transaction);

            return result;
        }

        /// <summary>
        /// ตรวจสอบการมีอยู่ของ LotNo
        /// </summary>
        /// <param name="lotNo"></param>
        /// <returns></returns>
        private bool isExistsLotNo(NpgsqlConnection conn, NpgsqlTransaction transaction, string lotNo)
        {
            // The initial true is always overwritten by LotExists, whose answer is read inside the
            // caller's transaction.
            bool result = true;
            DTO_Lot dtoLot = new DTO_Lot();
            dtoLot.SetConnection(conn, transaction);

            result = dtoLot.LotExists(lotNo);

            dtoLot.CloseConnection(transaction);

            return result;
        }
        #endregion
    }
}
