/*
 * Code for several tabs of one inventory form. RTN_add_order_row reads one return-order detail
 * joined with its item and lot, prices it against the lot selected in the return view, and appends
 * a display row to the return grid. The CNV methods attach the conversion transaction control and
 * pass its posted item codes on to the ADJ and TRN controls. The UNT methods keep a unit grid,
 * ordered by scale, in step with the unit table: loading, reloading, swapping scale between
 * neighbouring rows, and saving new or edited units. The PSM methods build and drive the
 * presale-pending grid. Each database access makes its own DTO with a fresh connection, opens it,
 * and closes it after use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace BradeLix
{
    public partial class FormIM : UI_Screen
    {
        #region RTN Methods

        private void RTN_add_order_row(int rtrnOrderDetailId)
        { 
            // Four separate DTOs are opened, each on its own connection, and closed together in
            // reverse order after the row is built.
            DTO_Unit dm = new DTO_Unit();
            dm.Connection = NewDbConnection();
            dm.dbOpen();

            DTO_Lot lot = new DTO_Lot();
            lot.Connection = NewDbConnection();
            lot.dbOpen();
            
            DTO_LotUnitData unitData = new DTO_LotUnitData();
            unitData.Connection = NewDbConnection();
            unitData.dbOpen();
            
            DTO_RtrnOrderDetail ord = new DTO_RtrnOrderDetail();
            ord.Connection = NewDbConnection();
            ord.dbOpen();
            // Joins the detail row (a) to inv_item (b) on item_code and to inv_lot (c) on lot_no,
            // with default join types, filtered by the detail id. Only the first returned row is
            // used below.
            System.Data.DataTable dtOrd = ord.GetJoinDataTable(new string[] { "inv_item", "inv_lot" }, 
                new string[] { "a.item_code", "b.item_code", "a.lot_no", "c.lot_no" }, new JoinType[2], 
                new string[] { "a.*", "b.trade_name", "c.mfg_lot_no", "c.lot_expire_date" }, "a.rtrn_order_detail_id='" + rtrnOrderDetailId.ToString() + "'", 
                new string[] { "a.item_code", "a.lot_no" });

            // When no detail matches, no row is added, but the image buttons are still recreated
            // below.
            if (dtOrd.Rows.Count > 0)
            {
                // The lot number comes from the lot selected in the return view, not from the
                // detail row. So the manufacturer lot and unit cost follow the selected lot, while
                // the lotNo cell shows the detail's own lot_no.
                string lotNo = RTN_get_selected_lotNo();
                string mfgLotNo = lot.GetMfgLotNo(lotNo);
                string expireDate = dtOrd.Rows[0]["lot_expire_date"].ToString();
                decimal qty = UTIL_Data.ToDecimal(dtOrd.Rows[0]["qty"]);
                decimal unitCost = unitData.GetLotUnitCost(lotNo, dtOrd.Rows[0]["unit_id"].ToString());
                // Amount is qty times unit cost rounded to 4 decimals, e.g. qty 3 and cost 1.23456
                // give 3.70368, shown as 3.7037.
                decimal amount = Math.Round(qty * unitCost, 4);

                // Add New Order Row
                int row = RTN_dgvOrderItems.Rows.Add();
                RTN_dgvOrderItems["rtrnOrderDetailId", row].Value = dtOrd.Rows[0]["rtrn_order_detail_id"].ToString();
                RTN_dgvOrderItems["itemCode", row].Value = dtOrd.Rows[0]["item_code"].ToString();
                RTN_dgvOrderItems["tradeName", row].Value = dtOrd.Rows[0]["trade_name"].ToString();
                RTN_dgvOrderItems["lotNo", row].Value = dtOrd.Rows[0]["lot_no"].ToString();
                RTN_dgvOrderItems["mfgLotNo", row].Value = mfgLotNo;
                // A null expiry date converts to an empty string here, which leaves the expireDate
                // cell blank.
                if (expireDate != string.Empty)
                {
                    DateTime dt = UTIL_Data.ToDateTime(dtOrd.Rows[0]["lot_expire_date"]);
                    // Formatted as day/month/year without leading zeros, using
                    // APP_Config.BuddhistCultureInfo.
                    RTN_dgvOrderItems["expireDate", row].Value = dt.ToString("d/M/yyyy", APP_Config.BuddhistCultureInfo);
                }
                // The quantity text is followed by the local description of the detail's unit,
                // e.g. "3" plus that unit's description.
                RTN_dgvOrderItems["qty", row].Value = UTIL_Data.ToProperText(qty) + " " + dm.GetUnitDescriptionLocal(dtOrd.Rows[0]["unit_id"].ToString());
                RTN_dgvOrderItems["unitCost", row].Value = UTIL_Data.ToProperText(unitCost);
                RTN_dgvOrderItems["amount", row].Value = UTIL_Data.ToProperText(amount);
                RTN_dgvOrderItems["delete", row].ToolTipText = "ลบรายการ";
            }
            ord.dbClose();
            unitData.dbClose();
            lot.dbClose();
            dm.dbClose();

            // Called after the row step whether or not a row was added, so the grid's image
            // buttons are rebuilt for its current rows.
            RTN_create_image_buttons_on_dgvOrderItems();
        }
        #endregion

        #region CNV Self Defined Methods

        private void CNV_startup_view()
        {
            // The conversion control is only placed on its tab and subscribed to when the user is
            // authorized for "IM-CNV". Otherwise the tab stays empty and no posting events arrive.
            if (IsPageAuthorized("IM-CNV"))            
            {
                ctl_transactionCNV.TransactionPosted += new TransactionPostedHandler(ctl_transactionCNV_TransactionPosted);
                tabPageCNV.Controls.Add(ctl_transactionCNV);
            }
        }

        /// <summary>
        /// A posted conversion changes stock for one item, so the adjustment and transfer controls
        /// reload their lists for that item code.
        /// </summary>
        private void ctl_transactionCNV_TransactionPosted(TransactionPostedArgs e)
        {
            ctl_transactionADJ.AutoReloadList(e.ItemCode);
            ctl_transactionTRN.AutoReloadList(e.ItemCode);
        }

        /// <summary>
        /// ReLoad Unit List จากการเพิ่มรายการหน่วยนับใหม่ใน UNIT Page
        /// </summary>
        public void CNV_ChangeItemUnits(string itemCode)
        {
            // Passes the item code straight to the conversion control so that it reloads the units
            // offered for that item.
            ctl_transactionCNV.ChangeItemUnits(itemCode);
        }

        public void CNV_TimerOn()
        {
            // Delegates to the conversion control. CNV_TimerOff is its counterpart.
            ctl_transactionCNV.TimerOn();
        }

        public void CNV_TimerOff()
        {
            ctl_transactionCNV.TimerOff();
        }
        #endregion

        #region UNT Self Defined Methods

        private void UNT_startup_view()
        {
            // The record-mode control is docked right inside group box 1 and brought to front so
            // it is drawn over the other controls in that box.
            UNT_ctlRecordMode.Dock = DockStyle.Right;
            UNT_gbx1.Controls.Add(UNT_ctlRecordMode);
            UNT_ctlRecordMode.BringToFront();

            // The status box sits 2 pixels right of the unit grid's left edge and 12 pixels below
            // group box 2.
            UNT_ctlStatusBox.Location = new Point(UNT_dgvUnitList.Left + 2, UNT_gbx2.Bottom + 12);
            UNT_gbx1.Controls.Add(UNT_ctlStatusBox);

            // Columns are created once here. UNT_reload_dgvUnitList only fills rows and relies on
            // these column names.
            UNT_set_dgvUnitList();

            // Tool Tip
            toolTip1.SetToolTip(UNT_imbSave.pbx1, "[F9] - บันทึก");
            toolTip1.SetToolTip(UNT_imbDelete.pbx1, "ลบหน่วยนับ");
            toolTip1.SetToolTip(UNT_imbChangeId.pbx1, "แก้ไขรหัสหน่วยนับ");
            toolTip1.SetToolTip(UNT_imbReload.pbx1, "Reload");
        }

        private void UNT_first_view()
        {
            // Fills the grid that UNT_startup_view has already given columns.
            UNT_reload_dgvUnitList();
        }

        private void UNT_ShortCutKey_Excecute(KeyEventArgs e)
        {
            // Keys pressed together with Ctrl are ignored, leaving Ctrl shortcuts to other
            // handlers.
            if (!e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F3:
                        // F3 clears the grid selection and the id box and puts focus in the id
                        // box, ready for a new unit id.
                        UNT_dgvUnitList.ClearSelection();
                        UNT_tbxUnitId.Text = string.Empty;
                        UNT_tbxUnitId.Focus();
                        break;
                    case Keys.F4:
                        UNT_dgvUnitList.Focus();
                        // F4 moves the current cell to the selected row's unitId cell only when a
                        // row is selected.
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref UNT_dgvUnitList, "unitId"))
                        {
                            UNT_dgvUnitList.CurrentCell = UNT_dgvUnitList.SelectedRows[0].Cells["unitId"];
                        }
                        break;
                    case Keys.F5:
                        UNT_tbxUnitId.Focus();
                        // F5 focuses the id box with the caret after its last character and
                        // nothing selected.
                        UNT_tbxUnitId.Select(UNT_tbxUnitId.Text.Length, 0);
                        break;
                    case Keys.F9:
                        UNT_save();
                        break;
                }
            }
        }

        private void UNT_set_dgvUnitList()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            // Default grid properties are applied before the columns are added.
            dgvHelper.SetDefaultPropertiesType1(ref UNT_dgvUnitList);
            
            UNT_dgvUnitList.BackgroundColor = Color.White;

            // The first argument is the name that cell lookups such as UNT_dgvUnitList["scale",
            // row] use. The scale column is a button column with an empty header.
            DataGridViewButtonColumn btnScale = dgvHelper.CreateDgvButtonColumn("scale", "scale", "");
            btnScale.ReadOnly = true;
            btnScale.FillWeight = 50;
            
            DataGridViewTextBoxColumn unitId = dgvHelper.CreateDgvTextBoxColumn("unitId", "unit_id", "รหัสหน่วยนับ");
            unitId.ReadOnly = true;
            unitId.FillWeight = 100;
            
            DataGridViewTextBoxColumn unitDescLocal = dgvHelper.CreateDgvTextBoxColumn("unitDescLocal", "unit_desc_local", "หน่วยนับ(Th)");
            unitDescLocal.ReadOnly = true;
            unitDescLocal.FillWeight = 125;
            
            DataGridViewTextBoxColumn unitDescEn = dgvHelper.CreateDgvTextBoxColumn("unitDescEn", "unit_desc_en", "หน่วยนับ(En)");
            unitDescEn.ReadOnly = true;
            unitDescEn.FillWeight = 125;

            // The hidden isSuppress column keeps each unit's suppress flag, which the row
            // formatting helpers and the scale swaps read.
            DataGridViewTextBoxColumn isSuppress = dgvHelper.CreateDgvTextBoxColumn("isSuppress", "is_suppress", string.Empty);
            isSuppress.Visible = false;

            // Columns are added in this order, which is their display order.
            UNT_dgvUnitList.Columns.Add(btnScale);
            UNT_dgvUnitList.Columns.Add(unitId);
            UNT_dgvUnitList.Columns.Add(unitDescLocal);
            UNT_dgvUnitList.Columns.Add(unitDescEn);
            UNT_dgvUnitList.Columns.Add(isSuppress);
        }

        private void UNT_reload_dgvUnitList()
        {
            // The flag is cleared while rows are removed and refilled, and set again at the end.
            // Code that reads it can then ignore selection changes raised during the rebuild.
            UNT_SwitchOn_dgvUnitList_SelectionChanged = false;
            UNT_dgvUnitList.Rows.Clear();

            DTO_Unit dm = new DTO_Unit();
            dm.Connection = NewDbConnection();
            dm.dbOpen();
            string[] sel = new string[] { "scale", "unit_id", "unit_desc_local", "unit_desc_en", "is_suppress" };
            // Rows are ordered by scale, so the grid order is the scale order that UNT_scale_up
            // and UNT_scale_dn depend on.
            string[] ordBy = new string[] { "scale" };
            System.Data.DataTable dt = dm.GetDataTable(sel, string.Empty, ordBy);
            if (dt.Rows.Count > 0)
            {
                int row = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    row = UNT_dgvUnitList.Rows.Add();
                    // Scale is stored as an Int32 in the grid. The swap methods read it back as
                    // Int16.
                    UNT_dgvUnitList["scale", row].Value = UTIL_Data.ToInt32(dt.Rows[i]["scale"]);
                    UNT_dgvUnitList["unitId", row].Value = dt.Rows[i]["unit_id"].ToString();
                    UNT_dgvUnitList["unitDescLocal", row].Value = dt.Rows[i]["unit_desc_local"].ToString();
                    UNT_dgvUnitList["unitDescEn", row].Value = dt.Rows[i]["unit_desc_en"].ToString();
                    UNT_dgvUnitList["isSuppress", row].Value = UTIL_Data.ToBoolean(dt.Rows[i]["is_suppress"]);
                }
            }
            dm.dbClose();

            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            // Applies row formatting after all rows exist, driven by the isSuppress column.
            dgvHelper.SetFormatRows(ref UNT_dgvUnitList, "isSuppress");

            UNT_SwitchOn_dgvUnitList_SelectionChanged = true;

        }

        /// <summary>
        /// The reload clears and refills every row, so the wanted unit is found again by seeking
        /// its unitId.
        /// </summary>
        private void UNT_reload_dgvUnitList(string defaultUnitId)
        {
            UNT_reload_dgvUnitList();
            UTIL_DataGridViewHelper.SeekRow(ref UNT_dgvUnitList, "unitId", defaultUnitId, "unitId");
        }

        /// <summary>
        /// เลือก unitId ใน Selected Row.
        /// </summary>
        private string UNT_get_dgvUnitList_selected_unitId()
        {
            // Returns an empty string when no row is selected, otherwise the first selected row's
            // unitId.
            string unitId = string.Empty;
            if (UNT_dgvUnitList.SelectedRows.Count > 0)
            {
                unitId = UNT_dgvUnitList.SelectedRows[0].Cells["unitId"].Value.ToString();
            }
            return unitId;
        }

        /// <summary>
        /// Only the back colours of the two description boxes change: ControlLight when suppressed,
        /// white otherwise. Their Enabled and ReadOnly states are untouched.
        /// </summary>
        private void UNT_set_suppress_controls_on_form(bool isSuppress)
        {
            Color enableBackColor = Color.White;
            Color disableBackColor = Color.FromName("ControlLight");
            
            if (isSuppress)
            {
                UNT_tbxUnitDescLocal.BackColor = disableBackColor;
                UNT_tbxUnitDescEn.BackColor = disableBackColor;
            }
            else
            {
                UNT_tbxUnitDescLocal.BackColor = enableBackColor;
                UNT_tbxUnitDescEn.BackColor = enableBackColor;
            }
        }

        private void UNT_reset_form()
        {
            // The unit id box is not cleared here. Only the descriptions and the suppress check
            // are reset.
            UNT_tbxUnitDescLocal.Text= string.Empty;
            UNT_tbxUnitDescEn.Text= string.Empty;
            UNT_cbxSuppress.Checked = false;
        }

        private void UNT_retrieve_data(string unitId)
        {
            string[] col = { "*" };

            // The form is reset first, so an id with no matching record leaves the description
            // boxes and checkbox empty.
            this.UNT_reset_form();

            DTO_Unit dm = new DTO_Unit();
            dm.Connection = NewDbConnection();
            dm.dbOpen();
            // A null id is treated as empty, and single quotes are doubled before the id is placed
            // in the filter.
            System.Data.DataTable dt = dm.GetDataTable(col, "unit_id='" + (unitId ?? string.Empty).Replace("'", "''") + "'");
            if (dt.Rows.Count > 0)
            {
                UNT_tbxUnitDescLocal.Text= dt.Rows[0]["unit_desc_local"].ToString();
                UNT_tbxUnitDescEn.Text= dt.Rows[0]["unit_desc_en"].ToString();
                bool isSuppress = System.Convert.ToBoolean(dt.Rows[0]["is_suppress"]);
                UNT_cbxSuppress.Checked = isSuppress;
            }
            dm.dbClose();
        }

        private void UNT_scale_up(int selectedRowIndex)
        {
            // An index of -1 (nothing selected) does nothing.
            if (selectedRowIndex > -1)
            {
                short scaleX = UTIL_Data.ToInt16(UNT_dgvUnitList["scale", selectedRowIndex].Value);
                string unitIdX = UNT_dgvUnitList["unitId", selectedRowIndex].Value.ToString();
                string unitDescLocalX = UNT_dgvUnitList["unitDescLocal", selectedRowIndex].Value.ToString();
                string unitDescEnX = UNT_dgvUnitList["unitDescEn", selectedRowIndex].Value.ToString();
                bool isSuppressX = UTIL_Data.ToBoolean(UNT_dgvUnitList["isSuppress", selectedRowIndex].Value);
                // Scale 1 belongs to the top row, so a scale above 1 means a row above exists to
                // swap with. In the database the two units exchange scales, e.g. X 3 and Y 2
                // become X 2 and Y 3.
                if (scaleX > 1)
                {
                    short scaleY = UTIL_Data.ToInt16(UNT_dgvUnitList["scale", selectedRowIndex - 1].Value);
                    string unitIdY = UNT_dgvUnitList["unitId", selectedRowIndex - 1].Value.ToString();
                    string unitDescLocalY = UNT_dgvUnitList["unitDescLocal", selectedRowIndex - 1].Value.ToString();
                    string unitDescEnY = UNT_dgvUnitList["unitDescEn", selectedRowIndex - 1].Value.ToString();
                    bool isSuppressY = UTIL_Data.ToBoolean(UNT_dgvUnitList["isSuppress", selectedRowIndex - 1].Value);

                    DTO_Unit dm = new DTO_Unit();
                    dm.Connection = NewDbConnection();
                    dm.dbOpen();
                    dm.SetScale(unitIdX, scaleY);
                    dm.SetScale(unitIdY, scaleX);
                    dm.dbClose();

                    // Every cell except scale is swapped between the two grid rows. The scale
                    // column keeps its ascending values while the unit contents move, matching the
                    // new database order.
                    UNT_dgvUnitList["unitId", selectedRowIndex].Value = unitIdY;
                    UNT_dgvUnitList["unitDescLocal", selectedRowIndex].Value = unitDescLocalY;
                    UNT_dgvUnitList["unitDescEn", selectedRowIndex].Value = unitDescEnY;
                    UNT_dgvUnitList["isSuppress", selectedRowIndex].Value = isSuppressY;
                    
                    UNT_dgvUnitList["unitId", selectedRowIndex - 1].Value = unitIdX;
                    UNT_dgvUnitList["unitDescLocal", selectedRowIndex - 1].Value = unitDescLocalX;
                    UNT_dgvUnitList["unitDescEn", selectedRowIndex - 1].Value = unitDescEnX;
                    UNT_dgvUnitList["isSuppress", selectedRowIndex - 1].Value = isSuppressX;
                    
                    // Selects the row the unit moved into, so the selection follows the unit just
                    // moved up.
                    UNT_dgvUnitList.Rows[selectedRowIndex - 1].Selected = true;

                    UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
                    // Each row is reformatted with the suppress flag of the unit now in it.
                    dgvHelper.SetFormatRow(ref UNT_dgvUnitList, selectedRowIndex, isSuppressY, false);
                    dgvHelper.SetFormatRow(ref UNT_dgvUnitList, selectedRowIndex - 1, isSuppressX, false);
                }
            }
        }

        private void UNT_scale_dn(int selectedRowIndex)
        {
            string unitIdX = UNT_dgvUnitList["unitId", selectedRowIndex].Value.ToString();
            short scaleX = UTIL_Data.ToInt16(UNT_dgvUnitList["scale", selectedRowIndex].Value);
            string unitDescLocalX = UNT_dgvUnitList["unitDescLocal", selectedRowIndex].Value.ToString();
            string unitDescEnX = UNT_dgvUnitList["unitDescEn", selectedRowIndex].Value.ToString();
            bool isSuppressX = UTIL_Data.ToBoolean(UNT_dgvUnitList["isSuppress", selectedRowIndex].Value);

            // Moving down is possible only when the unit's scale is below the row count. E.g. with
            // 4 rows, the unit at scale 4 stays put.
            if (scaleX < UNT_dgvUnitList.Rows.Count)
            {
                string unitIdY = UNT_dgvUnitList["unitId", selectedRowIndex + 1].Value.ToString();
                short scaleY = UTIL_Data.ToInt16(UNT_dgvUnitList["scale", selectedRowIndex + 1].Value);
                string unitDescLocalY = UNT_dgvUnitList["unitDescLocal", selectedRowIndex + 1].Value.ToString();
                string unitDescEnY = UNT_dgvUnitList["unitDescEn", selectedRowIndex + 1].Value.ToString();
                bool isSuppressY = UTIL_Data.ToBoolean(UNT_dgvUnitList["isSuppress", selectedRowIndex + 1].Value);

                DTO_Unit dm = new DTO_Unit();
                dm.Connection = NewDbConnection();
                dm.dbOpen();
                dm.SetScale(unitIdX, scaleY);
                dm.SetScale(unitIdY, scaleX);
                dm.dbClose();

                // Mirrors UNT_scale_up: database scales are exchanged first, then every cell
                // except scale is swapped with the row below.
                UNT_dgvUnitList["unitId", selectedRowIndex].Value = unitIdY;
                UNT_dgvUnitList["unitDescLocal", selectedRowIndex].Value = unitDescLocalY;
                UNT_dgvUnitList["unitDescEn", selectedRowIndex].Value = unitDescEnY;
                UNT_dgvUnitList["isSuppress", selectedRowIndex].Value = isSuppressY;

                UNT_dgvUnitList["unitId", selectedRowIndex + 1].Value = unitIdX;
                UNT_dgvUnitList["unitDescLocal", selectedRowIndex + 1].Value = unitDescLocalX;
                UNT_dgvUnitList["unitDescEn", selectedRowIndex + 1].Value = unitDescEnX;
                UNT_dgvUnitList["isSuppress", selectedRowIndex + 1].Value = isSuppressX;

                // Selects the row below, where the moved unit now sits.
                UNT_dgvUnitList.Rows[selectedRowIndex + 1].Selected = true;

                UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
                dgvHelper.SetFormatRow(ref UNT_dgvUnitList, selectedRowIndex, isSuppressY, false);
                dgvHelper.SetFormatRow(ref UNT_dgvUnitList, selectedRowIndex + 1, isSuppressX, false);
            }
        }

        /// <summary>
        /// Refreshes one grid row from the database after a save. With addNewRow true it appends a
        /// row, otherwise it overwrites the row already holding that unitId.
        /// </summary>
        private void UNT_dgvUnitList_row_load(string unitId, bool addNewRow)
        {
            DTO_Unit dm = new DTO_Unit();
            dm.Connection = NewDbConnection();
            dm.dbOpen();
            System.Data.DataTable dt = dm.GetDataTable(new string[] { "*" }, "unit_id='" + (unitId ?? string.Empty).Replace("'", "''") + "'");
            if (dt.Rows.Count > 0)
            {
                bool isSuppress = UTIL_Data.ToBoolean(dt.Rows[0]["is_suppress"]);

                int row = -1;
                if (addNewRow)
                {
                    // The first row of an empty list is selected as it is added, before its
                    // cells are filled.
                    UNT_SwitchOn_dgvUnitList_SelectionChanged = false;
                    row = UNT_dgvUnitList.Rows.Add();
                    UNT_SwitchOn_dgvUnitList_SelectionChanged = true;
                }
                else
                {
                    // Finds the existing row by its unitId cell value.
                    row = UTIL_DataGridViewHelper.GetRowIndex(ref UNT_dgvUnitList,"unitId",unitId);
                }

                UNT_dgvUnitList["scale", row].Value = UTIL_Data.ToInt32(dt.Rows[0]["scale"]);
                UNT_dgvUnitList["unitId", row].Value = dt.Rows[0]["unit_id"].ToString();
                UNT_dgvUnitList["unitDescLocal", row].Value = dt.Rows[0]["unit_desc_local"].ToString();
                UNT_dgvUnitList["unitDescEn", row].Value = dt.Rows[0]["unit_desc_en"].ToString();
                UNT_dgvUnitList["isSuppress", row].Value = isSuppress;

                UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
                // Applies suppressed or normal styling to this one row only.
                dgvHelper.SetFormatRow(ref UNT_dgvUnitList, row, isSuppress, false);
            }
            dm.dbClose();
        }

        private void UNT_save()
        {
            // Checks run in order: id present, local description present, id passing
            // UTIL_Validate.IsValidCode, and in New mode a unique local description. A failure
            // shows a warning and moves focus to the field at fault.
            if (UNT_tbxUnitId.Text != string.Empty)
            {
                if (UNT_tbxUnitDescLocal.Text != string.Empty)
                {
                    CodeValidation valid = UTIL_Validate.IsValidCode(UNT_tbxUnitId.Text);
                    if (valid.IsValid)
                    {
                        bool normal = true;

                        DTO_Unit dm = new DTO_Unit();
                        dm.Connection = NewDbConnection();
                        dm.dbOpen();

                        if (UNT_ctlRecordMode.IsModeNew())
                        {
                            // The duplicate check applies only to new units, on the local
                            // description. Editing a unit skips it.
                            if (dm.FindDescLocal(UNT_tbxUnitDescLocal.Text))
                            {
                                normal = false;
                                if (MessageBox.Show("พบว่ามีการสร้างหน่วยนับ '" + UNT_tbxUnitDescLocal.Text + "' ไว้แล้ว ไม่สามารถสร้างซ้ำได้ !", APP_Config.CaptionWarning,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                                {
                                    UNT_tbxUnitDescLocal.Focus();
                                    UNT_tbxUnitDescLocal.SelectAll();
                                }
                            }
                        }

                        if (normal)
                        {
                            // The tab shows a wait cursor during the save and is set back to the
                            // default at the end.
                            tabPageUNT.Cursor = Cursors.WaitCursor;

                            // Rearrange Unit Scale
                            VO_Unit vo = new VO_Unit();
                            vo.Connection = NewDbConnection();
                            vo.dbOpen();
                            // The scale rearrangement runs on its own VO_Unit connection before
                            // GetMaxScale is read, so the maximum comes from the rearranged
                            // scales.
                            vo.RearrangeScale();
                            vo.dbClose();

                            // Save Process
                            string unitId = UNT_tbxUnitId.Text;
                            bool saveProcess = true;
                            // Computed in both modes, but only used when inserting. A new unit
                            // gets one more than the current highest scale, e.g. 5 becomes 6,
                            // which places it at the bottom of the grid.
                            int maxScale = dm.GetMaxScale() + 1;
                            try
                            {
                                // Values are staged on the DTO first, then written in one Update
                                // or Insert below.
                                dm.SetValue("unit_desc_local", UNT_tbxUnitDescLocal.Text);
                                dm.SetValue("unit_desc_en", UNT_tbxUnitDescEn.Text);
                                dm.SetValue("is_suppress", UNT_cbxSuppress.Checked);

                                if (UNT_ctlRecordMode.IsModeEdit())
                                {
                                    // In Edit mode the staged values update the row with this unit
                                    // id, quotes doubled. Zero affected rows counts as a failed
                                    // save.
                                    if (dm.Update("unit_id='" + unitId.Replace("'", "''") + "'") < 1) saveProcess = false;
                                }
                                else
                                {
                                    dm.SetValue("scale", maxScale);
                                    dm.SetValue("unit_id", unitId);
                                    if (dm.Insert() < 1) saveProcess = false;
                                }

                                if (saveProcess)
                                {
                                    UNT_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                                    // The mode is read before SetModeEdit below. A new unit's row
                                    // is therefore appended, while an edited unit's existing row
                                    // is refreshed in place.
                                    UNT_dgvUnitList_row_load(unitId, UNT_ctlRecordMode.IsModeNew());
                                    UTIL_DataGridViewHelper.SeekRow(ref UNT_dgvUnitList, "unitId", unitId, "unitId");
                                    // After a successful save the form stays in Edit mode, so the
                                    // next save of the same id updates rather than inserts. Delete
                                    // and change-id become available.
                                    UNT_ctlRecordMode.SetModeEdit();
                                    UNT_imbDelete.Enabled = true;
                                    UNT_imbChangeId.Enabled = true;
                                }
                                else
                                {
                                    UNT_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception raised while staging or writing is shown in full
                                // and reported as unsaved. The DTO is still closed afterwards.
                                MessageBox.Show(ex.ToString(), APP_Config.CaptionError,
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                UNT_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                            }
                            dm.dbClose();
                            // Shows whichever status text was set, success or failure.
                            UNT_ctlStatusBox.ShowText();

                            tabPageUNT.Cursor = Cursors.Default;
                        }

                    }
                    else
                    {
                        if (MessageBox.Show(valid.InvalidMessage, 
                            APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            // After an invalid code warning, the id box gets the invalid view
                            // (false) and its text is selected for correction.
                            this.IdValidView(ref UNT_tbxUnitId, false);
                            UNT_tbxUnitId.Focus();
                            UNT_tbxUnitId.SelectAll();
                        }
                    }
                }
                else
                {
                    if (MessageBox.Show("กรุณาระบุชื่อเรียกหน่วยนับภาษาไทย !",
                        APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        UNT_tbxUnitDescLocal.Focus();
                    }
                }
            }
            else
            {
                if (MessageBox.Show("กรุณาป้อนรหัสหน่วยนับ !",
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    UNT_tbxUnitId.Focus();
                }
            }
        }
        #endregion

        #region PSM Self Defined Methods

        private void PSM_startup_view()
        {
            // Both PSM grids receive their columns here. PSM_first_view fills the pending grid.
            PSM_set_dgvPresalePending();
            PSM_set_dgvLotInfo();

            // Tool Tip
            toolTip1.SetToolTip(PSM_imbReload.pbx1, "Reload");

        }

        private void PSM_first_view()
        {
            PSM_reload_dgvPresalePending();
            // normalNoteText is shown as the note when the tab is first viewed.
            this.PSM_show_note_normalText(normalNoteText);
        }

        private void PSM_ShortCutKey_Excecute(KeyEventArgs e)
        {
            // As on the unit tab, shortcuts apply only without Ctrl: F4 and F5 focus the two
            // grids, F6 reloads the pending list, F9 saves.
            if (!e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F4:
                        PSM_dgvPresalePending.Focus();
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref PSM_dgvPresalePending, "invoiceDetailId"))
                        {
                            // Selection is tested on the hidden invoiceDetailId column, but the
                            // visible itemCode cell becomes current, because WinForms does not
                            // allow an invisible cell as the current cell.
                            PSM_dgvPresalePending.CurrentCell = PSM_dgvPresalePending.SelectedRows[0].Cells["itemCode"];
                        }
                        break;
                    case Keys.F5:
                        PSM_dgvLotInfo.Focus();
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref PSM_dgvLotInfo, "lotNo"))
                        {
                            PSM_dgvLotInfo.CurrentCell = PSM_dgvLotInfo.SelectedRows[0].Cells["lotNo"];
                        }
                        break;
                    case Keys.F6:
                        PSM_reload_dgvPresalePending();
                        break;
                    case Keys.F9:
                        PSM_save();
                        break;
                }
            }
        }

        private void PSM_set_dgvPresalePending()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            // Existing columns are removed first, so calling this again rebuilds the grid instead
            // of adding duplicate columns.
            dgvHelper.RemoveAllColumns(ref PSM_dgvPresalePending);
            dgvHelper.SetDefaultPropertiesType1(ref PSM_dgvPresalePending);
            PSM_dgvPresalePending.BackgroundColor = Color.LightSteelBlue;

            // invoiceDetailId and unitId are hidden key columns that travel with each row.
            DataGridViewTextBoxColumn invoiceDetailId = dgvHelper.CreateDgvTextBoxColumn("invoiceDetailId", "invoice_detail_id", "");
            invoiceDetailId.Visible = false;
            
            DataGridViewTextBoxColumn unitId = dgvHelper.CreateDgvTextBoxColumn("unitId", "unit_id", "");
            unitId.Visible = false;
            
            DataGridViewTextBoxColumn itemCode = dgvHelper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            itemCode.ReadOnly = true;
            itemCode.FillWeight = 90;
            
            DataGridViewTextBoxColumn tradeName = dgvHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            tradeName.ReadOnly = true;
            tradeName.FillWeight = 190;

            DataGridViewTextBoxColumn invoiceNo = dgvHelper.CreateDgvTextBoxColumn("invoiceNo", "invoice_no", "เลขที่ใบเสร็จ");
            invoiceNo.ReadOnly = true;
            invoiceNo.FillWeight = 90;

            DataGridViewTextBoxColumn presaleLotNo = dgvHelper.CreateDgvTextBoxColumn("presaleLotNo", "presale_lot_no", "ล็อตชั่วคราว");
            presaleLotNo.ReadOnly = true;
            presaleLotNo.FillWeight = 100;

            DataGridViewTextBoxColumn sellingDate = dgvHelper.CreateDgvTextBoxColumn("sellingDate", "selling_date", "วันที่ขาย");
            sellingDate.ReadOnly = true;
            sellingDate.FillWeight = 120;
            // Center alignment is set on the column's cell template style, so cells created from
            // the template are centered.
            sellingDate.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn locId = dgvHelper.CreateDgvTextBoxColumn("locId", "loc_id", "ที่เก็บ");
            locId.ReadOnly = true;
            locId.FillWeight = 70;
            locId.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn pendingQty = dgvHelper.CreateDgvTextBoxColumn("pendingQty", "pending_qty", "จำนวนค้างรับ");
            pendingQty.ReadOnly = true;
            pendingQty.FillWeight = 90;
            pendingQty.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The checkbox column has no data name and is the one visible column not made
            // read-only, so the user can only toggle it.
            DataGridViewCheckBoxColumn checkReceived = dgvHelper.CreateDgvCheckBoxColumn("checkReceived", "", "ยกเลิก");
            checkReceived.FillWeight = 50;
            
            // Columns are added in this order, which is their display order, the two hidden keys
            // first.
            PSM_dgvPresalePending.Columns.Add(invoiceDetailId);
            PSM_dgvPresalePending.Columns.Add(unitId);
            PSM_dgvPresalePending.Columns.Add(itemCode);
            PSM_dgvPresalePending.Columns.Add(tradeName);
            PSM_dgvPresalePending.Columns.Add(invoiceNo);
            PSM_dgvPresalePending.Columns.Add(presaleLotNo);
            PSM_dgvPresalePending.Columns.Add(sellingDate);
            PSM_dgvPresalePending.Columns.Add(locId);
            PSM_dgvPresalePending.Columns.Add(pendingQty);
            PSM_dgvPresalePending.Columns.Add(checkReceived);
        }

        #endregion

    }
}
