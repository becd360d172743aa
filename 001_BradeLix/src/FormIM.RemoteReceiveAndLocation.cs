/*
 * Runs two tabs of the inventory form: one receives transfer orders sent from other branches, the
 * other keeps the list of storage locations and the ordered subset used for sales. On the receive
 * tab, the order grid is filled from the remote link service. Selecting an order creates a new
 * receive document number and loads that order's lines, with item and unit names filled in from
 * the local database. On the location tab, a full location grid and a sale-location grid are kept
 * in step by hand: adding, removing or moving a sale location updates the second grid, the sale
 * flag and icon in the first, and the stored sale sequence. SwitchOn flags are cleared while grids
 * or radio buttons are filled in code, so event code gated on them can ignore changes the form
 * makes itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormIM : UI_Screen
    {
        #region remote transfer order receive event
        /// <summary>
        /// Only builds the two receive grids' columns; no data is loaded until RRC_RecheckOrder
        /// binds the order list.
        /// </summary>
        private void RRC_startup_view()
        {
            RRC_set_dgvRemoteTransferOrder();
            RRC_set_dgvReceiveDetail();
        }
        /// <summary>
        /// Columns are bound by data property name (the second argument), so the service table must
        /// return rtrn_order_id, source_license_id, from_branch_name and the other names used here;
        /// the hidden ID, license and IP columns carry values for the RRC_get_selected_* readers
        /// without being shown.
        /// </summary>
        private void RRC_set_dgvRemoteTransferOrder()
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.SetDefaultPropertiesType1(ref RRC_dgvRtrnOrder);

            // Clearing first makes the method safe to call again without duplicating columns.
            RRC_dgvRtrnOrder.Columns.Clear();

            DataGridViewTextBoxColumn col1 = helper.CreateDgvTextBoxColumn("rtrnOrderId", "rtrn_order_id", "ID");
            col1.Visible = false;

            DataGridViewTextBoxColumn col2 = helper.CreateDgvTextBoxColumn("sourceLicenseId", "source_license_id", "");
            col2.Visible = false;

            DataGridViewTextBoxColumn col3 = helper.CreateDgvTextBoxColumn("fromBranchName", "from_branch_name", "จากสาขา");
            // FillWeight values are relative shares of the grid width; the visible weights here
            // total 500, so the branch column takes 155/500 of the fill space.
            col3.FillWeight = 155;
            col3.ReadOnly = true;

            DataGridViewTextBoxColumn col4 = helper.CreateDgvTextBoxColumn("rtrnOrderNo", "rtrn_order_no", "เลขที่ใบโอน");
            col4.FillWeight = 95;
            col4.ReadOnly = true;

            DataGridViewTextBoxColumn col5 = helper.CreateDgvTextBoxColumn("orderUserId", "order_user_id", "ผู้โอน");
            col5.FillWeight = 70;
            col5.ReadOnly = true;

            DataGridViewTextBoxColumn col6 = helper.CreateDgvTextBoxColumn("postedDate", "posted_date", "วันที่แจ้งโอน");
            col6.FillWeight = 105;
            col6.ReadOnly = true;
            col6.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn col7 = helper.CreateDgvTextBoxColumn("count", "count", "จำนวนรายการ");
            col7.FillWeight = 75;
            col7.ReadOnly = true;
            col7.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn col8 = helper.CreateDgvTextBoxColumn("currentIP", "current_ip", "");
            col8.Visible = false;
            col8.ReadOnly = true;

            RRC_dgvRtrnOrder.Columns.Add(col1);
            RRC_dgvRtrnOrder.Columns.Add(col2);
            RRC_dgvRtrnOrder.Columns.Add(col3);
            RRC_dgvRtrnOrder.Columns.Add(col4);
            RRC_dgvRtrnOrder.Columns.Add(col5);
            RRC_dgvRtrnOrder.Columns.Add(col6);
            RRC_dgvRtrnOrder.Columns.Add(col7);
            RRC_dgvRtrnOrder.Columns.Add(col8);
        }
        /// <summary>
        /// Rebinds the order grid from the remote service and loads the first order's details.
        /// </summary>
        private void RRC_RecheckOrder()
        {
            // The flag is off while the DataSource is replaced, so code gated on it does not react
            // to the selection changes raised by the rebind; the first row is then selected and
            // loaded explicitly below.
            RRC_SwitchOn_dgvRtrnOrder_SelectionChanged = false;
            RRC_dgvRtrnOrder.DataSource = UTIL_iService.iLinkGetRemoteTransferOrder();
            RRC_SwitchOn_dgvRtrnOrder_SelectionChanged = true;
            // With no pending orders nothing is selected, so the receive number and the detail
            // grid keep whatever they held before.
            if (RRC_dgvRtrnOrder.Rows.Count > 0)
            {
                RRC_dgvRtrnOrder.Rows[0].Selected = true;
                RRC_dgvRtrnOrder_Select();
            }
        }
        /// <summary>
        /// Detail columns are all read-only; unit_id stays hidden and is only used to look up the
        /// unit description when the table is filled.
        /// </summary>
        private void RRC_set_dgvReceiveDetail()
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.SetDefaultPropertiesType1(ref RRC_dgvReceiveDetail);

            RRC_dgvReceiveDetail.Columns.Clear();

            DataGridViewTextBoxColumn col1 = helper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            col1.FillWeight = 90;
            col1.ReadOnly = true;

            DataGridViewTextBoxColumn col2 = helper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อสินค้า");
            col2.FillWeight = 160;
            col2.ReadOnly = true;

            DataGridViewTextBoxColumn col3 = helper.CreateDgvTextBoxColumn("mfgLotNo", "mfg_lot_no", "ล็อตการผลิต");
            col3.FillWeight = 90;
            col3.ReadOnly = true;

            DataGridViewTextBoxColumn col4 = helper.CreateDgvTextBoxColumn("expireDate", "expire_date", "วันหมดอายุ");
            col4.FillWeight = 90;
            col4.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            col4.ReadOnly = true;

            DataGridViewTextBoxColumn col5 = helper.CreateDgvTextBoxColumn("qty", "qty", "จำนวน");
            col5.FillWeight = 90;
            // Quantity and money columns are right-aligned so digits line up; the dates are
            // centred like the posted date in the order grid.
            col5.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col5.ReadOnly = true;

            DataGridViewTextBoxColumn col6 = helper.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วย");
            col6.FillWeight = 100;
            col6.ReadOnly = true;

            DataGridViewTextBoxColumn col7 = helper.CreateDgvTextBoxColumn("unitCost", "unit_cost", "ต้นทุน/หน่วย");
            col7.FillWeight = 90;
            col7.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col7.ReadOnly = true;

            DataGridViewTextBoxColumn col8 = helper.CreateDgvTextBoxColumn("amount", "amount", "จำนวนเงินรวม");
            col8.FillWeight = 90;
            col8.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col8.ReadOnly = true;

            DataGridViewTextBoxColumn col9 = helper.CreateDgvTextBoxColumn("unitId", "unit_id", "");
            col9.Visible = false;
           
            RRC_dgvReceiveDetail.Columns.Add(col1);
            RRC_dgvReceiveDetail.Columns.Add(col2);
            RRC_dgvReceiveDetail.Columns.Add(col3);
            RRC_dgvReceiveDetail.Columns.Add(col4);
            RRC_dgvReceiveDetail.Columns.Add(col5);
            RRC_dgvReceiveDetail.Columns.Add(col6);
            RRC_dgvReceiveDetail.Columns.Add(col7);
            RRC_dgvReceiveDetail.Columns.Add(col8);
            RRC_dgvReceiveDetail.Columns.Add(col9);
        }
        /// <summary>
        /// Fetches the selected order's lines from the remote service and fills in names locally
        /// before binding.
        /// </summary>
        private void RRC_reload_dgvReceiveDetail()
        {
            DTO_Item itemDto = new DTO_Item();
            // Each DTO gets its own new connection, opened once before the loop and closed after
            // it, so a long order costs two connections rather than one per line.
            itemDto.Connection = this.NewDbConnection();
            itemDto.dbOpen();

            DTO_Unit unitDto = new DTO_Unit();
            unitDto.Connection = this.NewDbConnection();
            unitDto.dbOpen();

            // When no order is selected the id getter returns 0, and that 0 is passed to the
            // service as is.
            DataTable receiveDetailTable = UTIL_iService.iLinkGetRemoteTransferOrderDetail(RRC_get_selected_rtrnOrderId());
            for (int i = 0; i < receiveDetailTable.Rows.Count; i++)
            {
                // trade_name and unit_desc are overwritten in the returned table from local
                // lookups on item_code and unit_id, so the table must already contain those four
                // columns for the assignments to work.
                receiveDetailTable.Rows[i]["trade_name"] = itemDto.GetTradeName(receiveDetailTable.Rows[i]["item_code"].ToString());
                receiveDetailTable.Rows[i]["unit_desc"] = unitDto.GetUnitDescriptionLocal(receiveDetailTable.Rows[i]["unit_id"].ToString());
            }
            
            itemDto.dbClose();
            unitDto.dbClose();
            // Binding happens after the names are filled, so the grid never shows a line without
            // its names.
            RRC_dgvReceiveDetail.DataSource = receiveDetailTable;
        }
        /// <summary>
        /// Each RRC_get_selected_* reader checks for a selected row through the rtrnOrderNo column
        /// and returns 0 or an empty string when there is none, so callers receive a default value
        /// instead of an index error.
        /// </summary>
        private int RRC_get_selected_rtrnOrderId()
        {
            int result = 0;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RRC_dgvRtrnOrder, "rtrnOrderNo"))
            {
                // The id is read through UTIL_Data.ToInt32 rather than a cast, as with the count
                // below; the text readers use ToString on the cell value.
                result = UTIL_Data.ToInt32(RRC_dgvRtrnOrder.SelectedRows[0].Cells["rtrnOrderId"].Value);
            }
            return result;
        }
        private string RRC_get_selected_sourceLicenseId()
        {
            string result = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RRC_dgvRtrnOrder, "rtrnOrderNo"))
            {
                result = RRC_dgvRtrnOrder.SelectedRows[0].Cells["sourceLicenseId"].Value.ToString();
            }
            return result;
        }
        private string RRC_get_selected_fromBranchName()
        {
            string result = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RRC_dgvRtrnOrder, "rtrnOrderNo"))
            {
                result = RRC_dgvRtrnOrder.SelectedRows[0].Cells["fromBranchName"].Value.ToString();
            }
            return result;
        }
        private string RRC_get_selected_rtrnOrderNo()
        {
            string result = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RRC_dgvRtrnOrder, "rtrnOrderNo"))
            {
                result = RRC_dgvRtrnOrder.SelectedRows[0].Cells["rtrnOrderNo"].Value.ToString();
            }
            return result;
        }
        private string RRC_get_selected_orderUserId()
        {
            string result = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RRC_dgvRtrnOrder, "rtrnOrderNo"))
            {
                result = RRC_dgvRtrnOrder.SelectedRows[0].Cells["orderUserId"].Value.ToString();
            }
            return result;
        }
        private string RRC_get_selected_postedDate()
        {
            string result = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RRC_dgvRtrnOrder, "rtrnOrderNo"))
            {
                result = RRC_dgvRtrnOrder.SelectedRows[0].Cells["postedDate"].Value.ToString();
            }
            return result;
        }
        /// <summary>
        /// count is the line total shown in the order grid as reported by the service, not a count
        /// of the loaded detail rows.
        /// </summary>
        private int RRC_get_selected_count()
        {
            int result = 0;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RRC_dgvRtrnOrder, "rtrnOrderNo"))
            {
                result = UTIL_Data.ToInt32(RRC_dgvRtrnOrder.SelectedRows[0].Cells["count"].Value);
            }
            return result;
        }
        /// <summary>
        /// Loads the selected order into the receive panel: a fresh document number first, then the
        /// line list.
        /// </summary>
        private void RRC_dgvRtrnOrder_Select()
        {
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RRC_dgvRtrnOrder, "rtrnOrderNo"))
            {
                DTO_RtrnReceive rtrnReceiveDto = new DTO_RtrnReceive();
                rtrnReceiveDto.Connection = this.NewDbConnection();
                rtrnReceiveDto.dbOpen();
                // A new receive number is requested on every selection, so switching between
                // orders shows a new number each time, and nothing is shown until a document is
                // actually saved.
                RRC_tbxReceiveNo.Text = rtrnReceiveDto.NewDocNumber();
                rtrnReceiveDto.dbClose();

                RRC_reload_dgvReceiveDetail();
            }
        }
        #endregion
        #region Events for inventort management
        /// <summary>
        /// Public events declared by the form for inventory-management listeners; they are only
        /// declared here.
        /// </summary>
        public event IM_SelectSaleLocationMethodChangedHandler IM_SelectSaleLocationMethodChanged;
        public event LocationIdChangedHandler LocationIdChanged;
        public event LocationIdDeletedHandler LocationIdDeleted;
        #endregion
        /// <summary>
        /// One-time setup of the location tab: places the record-mode and status controls, builds
        /// both grids, sets the sale-location method radio buttons from system config, and sets
        /// tooltips.
        /// </summary>
        private void LOC_startup_view()
        {
            // The record-mode control is docked right inside the group box and brought to the
            // front so it sits above the other controls there; the status box is placed 12 pixels
            // below the location grid and aligned 2 pixels in from its left edge.
            LOC_ctlRecordMode.Dock = DockStyle.Right;
            LOC_gbx1.Controls.Add(LOC_ctlRecordMode);
            LOC_ctlRecordMode.BringToFront();
            LOC_ctlStatusBox.Location = new System.Drawing.Point(LOC_dgvLocationList.Left + 2, LOC_dgvLocationList.Bottom + 12);
            LOC_gbx1.Controls.Add(LOC_ctlStatusBox);

            LOC_set_dgvLocationList();
            LOC_set_dgvSaleLoc();

            DTO_Sys_Config sysConfigDto = new DTO_Sys_Config();
            sysConfigDto.Connection = this.NewDbConnection();
            sysConfigDto.dbOpen();

            
            // Both radio flags are cleared while the config value is applied so that setting
            // Checked here is not treated as a user change of the sale-location method.
            LOC_SwitchOn_radSaleLoc_CheckedChanged = false;
            LOC_SwitchOn_radAutoSelect_CheckedChanged = false;
            // The config string is uppercased before comparing, so "UseDefaultSaleLoc" in any case
            // selects the default-sale-location button; any other value, including an empty one,
            // selects auto-select.
            string SELECT_SALE_LOCATION_METHOD = sysConfigDto.GetSystemConfigString(DTO_Sys_Config.sysConfigId_selectSaleLocationMethod).ToUpper();
            if (SELECT_SALE_LOCATION_METHOD == "USEDEFAULTSALELOC") LOC_radSaleLoc.Checked = true; else LOC_radAutoSelect.Checked = true;
            LOC_SwitchOn_radSaleLoc_CheckedChanged = true;
            LOC_SwitchOn_radAutoSelect_CheckedChanged = true;

            sysConfigDto.dbClose();

            // Tooltips are attached to each image button's inner pbx1 picture box, since that
            // control receives the mouse.
            toolTip1.SetToolTip(LOC_imbSave.pbx1, "[F9] - บันทึก");
            toolTip1.SetToolTip(LOC_imbDelete.pbx1, "ลบที่เก็บ");
            toolTip1.SetToolTip(LOC_imbChangeId.pbx1, "แก้ไขรหัสที่เก็บ");
            toolTip1.SetToolTip(LOC_imbAddSaleLoc.pbx1, "เพิ่มที่เก็บสำหรับการขาย");
            toolTip1.SetToolTip(LOC_imbRemoveSaleLoc.pbx1, "ยกเลิกที่เก็บสำหรับขาย");
            toolTip1.SetToolTip(LOC_imbReload.pbx1, "Reload");
        }
        /// <summary>
        /// Loads both location grids; the columns must already exist from LOC_startup_view because
        /// rows are added by column name.
        /// </summary>
        private void LOC_first_view()
        {
            LOC_reload_dgvLocationList();
            LOC_reload_dgvSaleLoc();
        }
        /// <summary>
        /// Keyboard shortcuts for the location tab; Ctrl combinations are ignored here.
        /// </summary>
        private void LOC_ShortCutKey_Excecute(KeyEventArgs e)
        {
            if (e.Control == true)
            {
            }
            else
            {
                switch (e.KeyCode)
                {
                    // F3 starts a new entry: clearing the grid selection and the id box so a new
                    // location id can be typed.
                    case Keys.F3:
                        this.LOC_dgvLocationList.ClearSelection();
                        this.LOC_tbxLocId.Text = string.Empty;
                        this.LOC_tbxLocId.Focus();
                        break;
                    // F4 moves focus to the list and, if a row is selected, makes its locId cell
                    // current so arrow keys start from that row.
                    case Keys.F4:
                        this.LOC_dgvLocationList.Focus();
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref LOC_dgvLocationList, "locId"))
                        {
                            this.LOC_dgvLocationList.CurrentCell = LOC_dgvLocationList.SelectedRows[0].Cells["locId"];
                        }
                        break;
                    // F5 focuses the id box with the caret placed after its existing text rather
                    // than selecting it.
                    case Keys.F5:
                        this.LOC_tbxLocId.Focus();
                        this.LOC_tbxLocId.Select(this.LOC_tbxLocId.Text.Length, 0);
                        break;
                    case Keys.F9:
                        LOC_save();
                        break;

                }
            }
            
        }
        /// <summary>
        /// Location list columns: the two flag columns are hidden and hold booleans that drive the
        /// row formatting and the sale icon in the image column.
        /// </summary>
        private void LOC_set_dgvLocationList()
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.SetDefaultPropertiesType1(ref LOC_dgvLocationList);

            DataGridViewTextBoxColumn col1 = helper.CreateDgvTextBoxColumn("locId", "loc_id", "รหัสที่เก็บ");
            col1.ReadOnly = true;
            col1.FillWeight = 60;

            DataGridViewTextBoxColumn col2 = helper.CreateDgvTextBoxColumn("locName", "loc_name", "ชื่อที่เก็บ");
            col2.ReadOnly = true;
            col2.FillWeight = 140;

            DataGridViewTextBoxColumn col3 = helper.CreateDgvTextBoxColumn("isSaleLoc", "is_sale_loc", string.Empty);
            col3.Visible = false;

            DataGridViewTextBoxColumn col4 = helper.CreateDgvTextBoxColumn("isSuppress", "is_suppress", string.Empty);
            col4.Visible = false;

            // The image column sizes to its icons only, ignoring the header, so it stays narrow.
            DataGridViewImageColumn col5 = helper.CreateDgvImageColumn("imgIsSaleLoc", "");
            col5.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;

            LOC_dgvLocationList.Columns.Add(col1);
            LOC_dgvLocationList.Columns.Add(col2);
            LOC_dgvLocationList.Columns.Add(col3);
            LOC_dgvLocationList.Columns.Add(col4);
            LOC_dgvLocationList.Columns.Add(col5);
        }
        /// <summary>
        /// Sets the row's icon from its isSaleLoc value; this must run again whenever that value
        /// changes, since the image is not bound to it.
        /// </summary>
        private void LOC_dgvLocationList_show_isSaleLoc_status(int rowIndex)
        {
            bool isSaleLocation = UTIL_Data.ToBoolean(LOC_dgvLocationList["isSaleLoc", rowIndex].Value);
            DataGridViewImageCell imageCell = (DataGridViewImageCell)LOC_dgvLocationList["imgIsSaleLoc", rowIndex];
            if (isSaleLocation == true) imageCell.Value = BradeLix.Properties.Resources.ico_sign_right01;
            else imageCell.Value = BradeLix.Properties.Resources.ico_sign_empty01;
        }
        private void LOC_dgvLocationList_isSaleLoc_images()
        {
            for (int i = 0; i < LOC_dgvLocationList.Rows.Count; i++)
            {
                LOC_dgvLocationList_show_isSaleLoc_status(i);
            }
        }
        /// <summary>
        /// Rebuilds the location list row by row from the database rather than by binding, so the
        /// flag cells hold converted booleans and the image column can be set per row.
        /// </summary>
        private void LOC_reload_dgvLocationList()
        {
            // Selection events are muted for the whole rebuild, including clearing the rows, and
            // switched back on only after the icons are set.
            LOC_SwitchOn_dgvLocationList_SelectionChanged = false;
            this.LOC_dgvLocationList.Rows.Clear();

            DTO_Location locationDto = new DTO_Location();
            locationDto.Connection = this.NewDbConnection();
            locationDto.dbOpen();

            // An empty condition string is passed, and rows come back ordered by loc_id.
            string[] colList = { "loc_id", "loc_name", "is_sale_loc", "is_suppress" };
            string[] orderbyColList = { "loc_id" };
            DataTable locationTable = locationDto.GetDataTable(colList, "", orderbyColList);
            if (locationTable.Rows.Count > 0)
            {
                int plusRow = -1;
                for (int rowIndex = 0; rowIndex < locationTable.Rows.Count; rowIndex++)
                {
                    plusRow = LOC_dgvLocationList.Rows.Add();
                    LOC_dgvLocationList["locId", plusRow].Value = locationTable.Rows[rowIndex]["loc_id"].ToString();
                    LOC_dgvLocationList["locName", plusRow].Value = locationTable.Rows[rowIndex]["loc_name"].ToString();
                    LOC_dgvLocationList["isSaleLoc", plusRow].Value = UTIL_Data.ToBoolean(locationTable.Rows[rowIndex]["is_sale_loc"]);
                    LOC_dgvLocationList["isSuppress", plusRow].Value =  UTIL_Data.ToBoolean(locationTable.Rows[rowIndex]["is_suppress"]);
                }
            }

            locationDto.dbClose();

            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            // Row formatting keyed on isSuppress is applied after all rows are in, so it sees the
            // final row set.
            helper.SetFormatRows(ref this.LOC_dgvLocationList, "isSuppress");

            LOC_dgvLocationList_isSaleLoc_images();
            LOC_SwitchOn_dgvLocationList_SelectionChanged = true;
        }
        /// <summary>
        /// Reloads the list and then seeks the given location id so the caller's location stays
        /// selected after a save or rename.
        /// </summary>
        private void LOC_reload_dgvLocationList(string defaultLocationId)
        {
            LOC_reload_dgvLocationList();
            UTIL_DataGridViewHelper.SeekRow(ref LOC_dgvLocationList, "locId", defaultLocationId, "locId");
        }
        /// <summary>
        /// The sequence column is a button column, so each sale location's number appears as a
        /// clickable cell.
        /// </summary>
        private void LOC_set_dgvSaleLoc()
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.SetDefaultPropertiesType1(ref LOC_dgvSaleLoc);

            DataGridViewButtonColumn col1 = helper.CreateDgvButtonColumn("saleLocSeq", "sale_loc_seq", "ลำดับ");
            col1.ReadOnly = true;
            col1.FillWeight = 30;

            DataGridViewTextBoxColumn col2 = helper.CreateDgvTextBoxColumn("locId", "loc_id", "รหัสที่เก็บ");
            col2.ReadOnly = true;
            col2.FillWeight = 80;

            DataGridViewTextBoxColumn col3 = helper.CreateDgvTextBoxColumn("locName", "loc_name", "ชื่อที่เก็บ");
            col3.ReadOnly = true;
            col3.FillWeight = 190;

            LOC_dgvSaleLoc.Columns.Add(col1);
            LOC_dgvSaleLoc.Columns.Add(col2);
            LOC_dgvSaleLoc.Columns.Add(col3);
        }
        /// <summary>
        /// Loads only locations matching the is_sale_loc condition, in sale_loc_seq order, so the
        /// top row is sale sequence 1 when the stored sequences are contiguous.
        /// </summary>
        private void LOC_reload_dgvSaleLoc()
        {
            // This rebuild does not touch the SwitchOn flag, unlike the location list reload.
            this.LOC_dgvSaleLoc.Rows.Clear();

            DTO_Location locationDto = new DTO_Location();
            locationDto.Connection = this.NewDbConnection();
            locationDto.dbOpen();

            string[] colList = { "sale_loc_seq", "loc_id", "loc_name" };
            string condition = "is_sale_loc";
            string[] orderbyColList = { "sale_loc_seq" };
            DataTable saleLocationTable = locationDto.GetDataTable(colList, condition, orderbyColList);
            if (saleLocationTable.Rows.Count > 0)
            {
                int plusRow = -1;
                for (int rowIndex = 0; rowIndex < saleLocationTable.Rows.Count; rowIndex++)
                {
                    plusRow = LOC_dgvSaleLoc.Rows.Add();
                    LOC_dgvSaleLoc["saleLocSeq", plusRow].Value = UTIL_Data.ToInt32(saleLocationTable.Rows[rowIndex]["sale_loc_seq"]);
                    LOC_dgvSaleLoc["locId", plusRow].Value =      saleLocationTable.Rows[rowIndex]["loc_id"].ToString();
                    LOC_dgvSaleLoc["locName", plusRow].Value =    saleLocationTable.Rows[rowIndex]["loc_name"].ToString();

                }
            }

            locationDto.dbClose();
        }
        /// <summary>
        /// The selection readers return -1, an empty string or false when no row is selected.
        /// </summary>
        private int LOC_get_dgvLocationList_selected_rowIndex()
        {
            int result = -1;
            if (LOC_dgvLocationList.SelectedRows.Count > 0)
            {
                result = LOC_dgvLocationList.SelectedRows[0].Index;
            }
            return result;
        }
        private string LOC_get_dgvLocationList_selected_locId()
        {
            string result = string.Empty;
            if (LOC_dgvLocationList.SelectedRows.Count > 0)
            {
                result = LOC_dgvLocationList.SelectedRows[0].Cells["locId"].Value.ToString();
            }
            return result;
        }
        private bool LOC_get_dgvLocationList_selected_isSaleLocation()
        {
            bool result = false;
            if (LOC_dgvLocationList.SelectedRows.Count > 0)
            {
                result = UTIL_Data.ToBoolean(LOC_dgvLocationList.SelectedRows[0].Cells["isSaleLoc"].Value);
            }
            return result;
        }
        private bool LOC_get_dgvLocationList_selected_isSuppress()
        {
            bool result = false;
            if (LOC_dgvLocationList.SelectedRows.Count > 0)
            {
                result = UTIL_Data.ToBoolean(LOC_dgvLocationList.SelectedRows[0].Cells["isSuppress"].Value);
            }
            return result;
        }
        /// <summary>
        /// The index readers only check the upper bound against the row count; an index past the
        /// end yields the empty or false default.
        /// </summary>
        private string LOC_get_dgvLocationList_locId(int rowIndex)
        {
            string result = string.Empty;
            if (LOC_dgvLocationList.Rows.Count > rowIndex)
            {
                result = LOC_dgvLocationList["locId", rowIndex].Value.ToString();
            }
            return result;
        }
        private bool LOC_get_dgvLocationList_isSaleLocation(int rowIndex)
        {
            bool result = false;
            if (LOC_dgvLocationList.Rows.Count > rowIndex)
            {
                result = UTIL_Data.ToBoolean(LOC_dgvLocationList["isSaleLoc", rowIndex].Value);
            }
            return result;
        }
        /// <summary>
        /// Linear search for the first row whose locId text equals the given id exactly; -1 when
        /// not found.
        /// </summary>
        private int LOC_get_dgvLocationList_rowIndex(string locId)
        {
            int result = -1;
            for (int rowIndex = 0; rowIndex < LOC_dgvLocationList.Rows.Count; rowIndex++)
            {
                if (LOC_dgvLocationList["locId", rowIndex].Value.ToString() == locId)
                {
                    result = rowIndex;
                    break;
                }
            }
            return result;
        }
        private int LOC_get_dgvSaleLoc_selected_rowIndex()
        {
            int result = -1;
            if (LOC_dgvSaleLoc.SelectedRows.Count > 0)
            {
                result = LOC_dgvSaleLoc.SelectedRows[0].Index;
            }
            return result;
        }
        private string LOC_get_dgvSaleLoc_selected_locId()
        {
            string result = string.Empty;
            if (LOC_dgvSaleLoc.SelectedRows.Count > 0)
            {
                result = LOC_dgvSaleLoc.SelectedRows[0].Cells["locId"].Value.ToString();
            }
            return result;
        }
        private string LOC_get_dgvSaleLoc_locId(int rowIndex)
        {
            string result = string.Empty;
            if (LOC_dgvSaleLoc.Rows.Count > rowIndex)
            {
                result = LOC_dgvSaleLoc["locId", rowIndex].Value.ToString();
            }
            return result;
        }
        private void LOC_set_dgvLocationList_isSaleLocation(int rowIndex, bool isSaleLoc)
        {
            this.LOC_dgvLocationList["isSaleLoc", rowIndex].Value = isSaleLoc;
        }
        /// <summary>
        /// Writes the flag and redraws the icon only when the value actually changes.
        /// </summary>
        private void LOC_dgvLocationList_setSaleLoc(int rowIndex, bool isSaleLoc)
        {
            if (LOC_get_dgvLocationList_isSaleLocation(rowIndex) != isSaleLoc)
            {
                LOC_set_dgvLocationList_isSaleLocation(rowIndex, isSaleLoc);
                LOC_dgvLocationList_show_isSaleLoc_status(rowIndex);
            }
            
        }
        /// <summary>
        /// Appends a sale location to the bottom of the sale grid and marks it in the location
        /// list.
        /// </summary>
        private void LOC_dgvSaleLoc_addRow(string locationId)
        {
            DTO_Location locationDto = new DTO_Location();
            locationDto.Connection = this.NewDbConnection();
            locationDto.dbOpen();

            int rowIndex = LOC_dgvSaleLoc.Rows.Add();
            // Sequence and name are read from the database at call time, so the grid shows
            // whatever the location's stored record holds at that moment.
            LOC_dgvSaleLoc["saleLocSeq", rowIndex].Value = locationDto.GetSaleLocationSequence(locationId);
            LOC_dgvSaleLoc["locId", rowIndex].Value = locationId;
            LOC_dgvSaleLoc["locName", rowIndex].Value = locationDto.GetLocationName(locationId);

            // The matching location list row is found by id and its flag set to true directly,
            // then its icon redrawn.
            int locRowIndex = LOC_get_dgvLocationList_rowIndex(locationId);
            LOC_set_dgvLocationList_isSaleLocation(locRowIndex, true);
            LOC_dgvLocationList_show_isSaleLoc_status(locRowIndex);

            locationDto.dbClose();
        }
        /// <summary>
        /// Re-reads every sale row's sequence from the database, one query per row on a single
        /// connection, so the grid numbers match the stored ones after a removal.
        /// </summary>
        private void LOC_dgvSaleLoc_reload_saleLocSeq()
        {
            DTO_Location locationDto = new DTO_Location();
            locationDto.Connection = this.NewDbConnection();
            locationDto.dbOpen();

            for (int rowIndex = 0; rowIndex < LOC_dgvSaleLoc.Rows.Count; rowIndex++)
            {
                string locationId = LOC_get_dgvSaleLoc_locId(rowIndex);
                int saleSeq = locationDto.GetSaleLocationSequence(locationId);
                LOC_dgvSaleLoc["saleLocSeq", rowIndex].Value = saleSeq;
            }

            locationDto.dbClose();
        }
        /// <summary>
        /// Removes a sale location from the grid, renumbers the rest from the database, and clears
        /// its sale flag in the location list.
        /// </summary>
        private void LOC_dgvSaleLoc_removeRow(string locationId)
        {
            int rowIndex = UTIL_DataGridViewHelper.GetRowIndex(ref LOC_dgvSaleLoc, "locId", locationId);

            // If the row being removed is selected, the selection moves first to the row above,
            // else the row below, else is cleared, so a row that remains is left selected. For
            // example, removing row 0 of three selects row 1.
            if (LOC_dgvSaleLoc.Rows[rowIndex].Selected == true)
            {
                if ((rowIndex - 1) >= 0)
                {
                    LOC_dgvSaleLoc.Rows[rowIndex - 1].Selected = true;
                }
                else
                {
                    if ((rowIndex + 1) < LOC_dgvSaleLoc.Rows.Count)
                    {
                        LOC_dgvSaleLoc.Rows[rowIndex + 1].Selected = true;
                    }
                    else
                    {
                        LOC_dgvSaleLoc.Rows[rowIndex].Selected = false;
                    }
                }
            }
            LOC_dgvSaleLoc.Rows.Remove(LOC_dgvSaleLoc.Rows[rowIndex]);
            // The sequence reload reads stored values, so the renumbered sequences must already be
            // in the database for the grid to show them.
            LOC_dgvSaleLoc_reload_saleLocSeq();

            int locRowIndex = LOC_get_dgvLocationList_rowIndex(locationId);
            LOC_dgvLocationList_setSaleLoc(locRowIndex, false);
            LOC_dgvLocationList_show_isSaleLoc_status(locRowIndex);
        }
        /// <summary>
        /// Moves the selected sale location up one place by swapping its stored sequence with the
        /// row above, then swapping the two rows' id and name cells.
        /// </summary>
        private void LOC_saleLoc_up(int selectedRowIndex)
        {
            if (selectedRowIndex > -1)
            {
                string bh2 = LOC_dgvSaleLoc["locId", selectedRowIndex].Value.ToString();
                string bh2locName = LOC_dgvSaleLoc["locName", selectedRowIndex].Value.ToString();
                int seq2 = UTIL_Data.ToInt32(LOC_dgvSaleLoc["saleLocSeq", selectedRowIndex].Value);
                // A sequence above 1 is taken to mean there is a row above; the row at
                // selectedRowIndex - 1 is treated as holding the previous sequence.
                if (seq2 > 1)
                {
                    string bh1 = LOC_dgvSaleLoc["locId", selectedRowIndex - 1].Value.ToString();
                    string bh1locName = LOC_dgvSaleLoc["locName", selectedRowIndex - 1].Value.ToString();
                    int seq1 = UTIL_Data.ToInt32(LOC_dgvSaleLoc["saleLocSeq", selectedRowIndex - 1].Value);

                    DTO_Location locationDto = new DTO_Location();
                    locationDto.Connection = this.NewDbConnection();
                    locationDto.dbOpen();

                    // Example: row 2 holds B with sequence 3 and row 1 holds A with sequence 2; B
                    // is stored as 2 and A as 3.
                    locationDto.SetSaleLocSeq(bh2, seq1);
                    locationDto.SetSaleLocSeq(bh1, seq2);

                    locationDto.dbClose();

                    // Only locId and locName are swapped; the sequence cells stay where they are
                    // because each sequence number belongs to its grid position, so after the swap
                    // row 1 shows B with 2 and row 2 shows A with 3.
                    LOC_dgvSaleLoc["locId", selectedRowIndex].Value = bh1;
                    LOC_dgvSaleLoc["locName", selectedRowIndex].Value = bh1locName;
                    LOC_dgvSaleLoc["locId", selectedRowIndex - 1].Value = bh2;
                    LOC_dgvSaleLoc["locName", selectedRowIndex - 1].Value = bh2locName;

                    // Selecting the row above keeps the selection on the moved location, so
                    // repeated moves keep shifting it up.
                    LOC_dgvSaleLoc.Rows[selectedRowIndex - 1].Selected = true;
                }
            }
        }
    }
}
