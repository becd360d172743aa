/*
 * Backs the location, transaction and item-return tabs of the inventory form. The location code
 * reads, saves and reorders storage locations through DTO_Location, and each action opens
 * connections from NewDbConnection and closes them when done. Saving a suppressed location in edit
 * mode also removes it from the sale-location list if it is on it. The transaction tab hooks a
 * posted-transaction event so the adjustment and conversion controls reload for the posted item.
 * The return tab builds an order-number dropdown and four item lookups (code, trade name, generic
 * name, barcode) that are linked to one another through SetTarget, and loads the chosen return
 * order's lines into a grid with lot, expiry, quantity and cost.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace BradeLix
{
    public partial class FormIM : UI_Screen
    {

    //-------------------------------------------------------

        #region Location Functions


        private void LOC_saleLoc_dn(int selectedRowIndex)
        {
            // Moves the selected sale location one place down. The two locations trade sale
            // sequence numbers in the database, then the grid swaps their ids and names. A
            // negative index, such as -1 when nothing is selected, does nothing.
            if (selectedRowIndex > -1)
            {
                string locId;
                string locName;
                int saleLocSeq;
                
                locId = LOC_dgvSaleLoc["locId", selectedRowIndex].Value.ToString();
                locName = LOC_dgvSaleLoc["locName", selectedRowIndex].Value.ToString();
                saleLocSeq = UTIL_Data.ToInt32(LOC_dgvSaleLoc["saleLocSeq", selectedRowIndex].Value);

                // The move happens only when the row's sequence number is below the row count;
                // with 5 rows, a row holding sequence 5 stays where it is.
                if (saleLocSeq < LOC_dgvSaleLoc.Rows.Count)
                {
                    //--- next saleLocationId

                    string locId_next;
                    string locName_next;
                    int saleLocSeq_next;

                    // Values of the row below are read before any cell is overwritten, so the swap
                    // does not lose them.
                    locId_next = LOC_dgvSaleLoc["locId", selectedRowIndex + 1].Value.ToString();
                    locName_next = LOC_dgvSaleLoc["locName", selectedRowIndex + 1].Value.ToString();
                    saleLocSeq_next = UTIL_Data.ToInt32(LOC_dgvSaleLoc["saleLocSeq", selectedRowIndex + 1].Value);

                    //--- update data
                    DTO_Location dbLocation = new DTO_Location();
                    dbLocation.Connection = NewDbConnection();
                    dbLocation.dbOpen();
                    // Each location takes the other's sequence: with the selected row at 2 and the
                    // next at 3, locId gets 3 and locId_next gets 2. Both updates share one open
                    // connection.
                    dbLocation.SetSaleLocSeq(locId, saleLocSeq_next);
                    dbLocation.SetSaleLocSeq(locId_next, saleLocSeq);
                    dbLocation.dbClose();

                    //--- update view
                    LOC_dgvSaleLoc["locId", selectedRowIndex].Value = locId_next;
                    LOC_dgvSaleLoc["locName", selectedRowIndex].Value = locName_next;

                    LOC_dgvSaleLoc["locId", selectedRowIndex + 1].Value = locId;
                    LOC_dgvSaleLoc["locName", selectedRowIndex + 1].Value = locName;

                    //--- set focus on next row
                    LOC_dgvSaleLoc.Rows[selectedRowIndex + 1].Selected = true;
                }
            }

        }


        /// <summary>
        /// Greys the name box when the location is suppressed and turns it white otherwise; only
        /// the back colour changes, and nothing here makes the box read-only.
        /// </summary>
        private void LOC_set_suppress_controls_on_form(bool isSuppress)
        {
            Color normalBackColor;
            Color suppressBackColor;

            normalBackColor = Color.White;
            // ControlLight resolves to the system colour of that name.
            suppressBackColor = Color.FromName("ControlLight");

            if (isSuppress == true)
            {
                LOC_tbxLocName.BackColor = suppressBackColor;
            }
            else
            {
                LOC_tbxLocName.BackColor = normalBackColor;
            }
        }


        /// <summary>
        /// Clears the name and the suppress flag; LOC_tbxLocId is not touched.
        /// </summary>
        private void LOC_reset_form()
        {
            this.LOC_tbxLocName.Text = string.Empty;
            this.LOC_cbxSuppress.Checked = false;
        }


        /// <summary>
        /// Loads one location by id into the name box and the suppress check box. The form is reset
        /// first, so an id with no matching row leaves both fields blank; only the first returned
        /// row is used.
        /// </summary>
        private void LOC_retrieve_data(string locationId)
        {
            string[] loc_field;
            DTO_Location dboLocation;
            DataTable locList; 
            bool isSupress;

            loc_field = new string[] { "*" };
            LOC_reset_form();

            //--- retrieve data
            dboLocation = new DTO_Location();
            dboLocation.Connection = NewDbConnection();
            dboLocation.dbOpen();
            // Single quotes in the id are doubled to keep it inside the quoted SQL literal, and a
            // null id becomes an empty string; O'Neil becomes loc_id='O''Neil'.
            locList = dboLocation.GetDataTable(loc_field, "loc_id='" + (locationId ?? string.Empty).Replace("'", "''") + "'");
            if (locList.Rows.Count > 0)
            {
                LOC_tbxLocName.Text = locList.Rows[0]["loc_name"].ToString();

                // is_suppress is converted straight to bool and drives both the check box and the
                // grey-out of the name box.
                isSupress = System.Convert.ToBoolean(locList.Rows[0]["is_suppress"]);
                if (isSupress == true)
                {
                    LOC_cbxSuppress.Checked = true;
                }
                else
                {
                    LOC_cbxSuppress.Checked = false;
                }
                LOC_set_suppress_controls_on_form(isSupress);
            }
            dboLocation.dbClose();
        }


        /// <summary>
        /// Saves the location in LOC_tbxLocId, updating when the record-mode control is in edit
        /// mode and inserting otherwise. An empty id shows a warning and focuses the id box. An id
        /// that UTIL_Validate.IsValidCode rejects shows its message, marks the box invalid through
        /// IdValidView and selects its text. Neither case reaches the database.
        /// </summary>
        private void LOC_save()
        {
            if (this.LOC_tbxLocId.Text != string.Empty)
            {
                CodeValidation cv = UTIL_Validate.IsValidCode(this.LOC_tbxLocId.Text);
                if (cv.IsValid == true)
                {
                    tabPageLOC.Cursor = Cursors.WaitCursor;

                    // The shop id comes from its own connection, which stays open through the
                    // location save and is closed last.
                    DTO_Shop dboShop = new DTO_Shop();
            	    dboShop.Connection = NewDbConnection();
	                dboShop.dbOpen();
                    string shop_id = dboShop.GetShopId();

                    string loc_id = LOC_tbxLocId.Text;
                    bool is_save_ok = true;
                    bool isSuppress = LOC_cbxSuppress.Checked;

                    //--- save data
                    DTO_Location dboLocation = new DTO_Location();
                    dboLocation.Connection = NewDbConnection();
                    dboLocation.dbOpen();
                    try
                    {
                        // These fields are shared by insert and update. loc_id is added only for
                        // inserts, because on update it is the row key in the where clause.
                        dboLocation.SetValue("shop_id", shop_id);
                        dboLocation.SetValue("loc_name", LOC_tbxLocName.Text);
                        dboLocation.SetValue("is_suppress", isSuppress);

                        if (LOC_ctlRecordMode.IsModeEdit() == true)
                        {
                            # region Update Mode
                            // An update that touches no row counts as a failure, for example when
                            // the id no longer exists.
                            if (dboLocation.Update("loc_id='" + (loc_id ?? string.Empty).Replace("'", "''") + "'") < 1) is_save_ok = false;
                            if (is_save_ok == true)
                            {
                                // Suppressing an existing location also takes it off the
                                // sale-location list, clearing both the database flag and the grid
                                // row. A location already off the list is left alone, and
                                // inserting a suppressed location skips this step.
                                if (isSuppress == true)
                                {
                                    //--- also delete from sales location list
                                    if (dboLocation.IsSaleLocation(loc_id) == true)
                                    {
                                        dboLocation.SetIsSaleLocation(loc_id, false);
                                        LOC_dgvSaleLoc_removeRow(loc_id);
                                    }
                                }
                            }
                            # endregion
                        }
                        else
                        {
                            # region Insert Mode
                            dboLocation.SetValue("loc_id", loc_id);
                            // Insert reports failure the same way as update, by affecting fewer
                            // than one row.
                            if (dboLocation.Insert() < 1) is_save_ok = false;
                            # endregion
                        }

                        // After a successful save the list is reloaded at this id and the form
                        // switches to edit mode, so a second save of the same id updates rather
                        // than inserts. Delete and change-id become available.
                        if (is_save_ok == true)
                        {
                            LOC_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                            LOC_reload_dgvLocationList(loc_id);
                            LOC_ctlRecordMode.SetModeEdit();
                            LOC_imbDelete.Enabled = true;
                            LOC_imbChangeId.Enabled = true;
                        }
                        else
                        {
                            LOC_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the database calls shows its full text to the user
                        // and sets the error status. Execution then continues and closes both
                        // connections.
                        MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        LOC_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                    }
                    dboLocation.dbClose();
                    dboShop.dbClose();

                    // The status box is shown once here for every outcome that reached the
                    // database step.
                    LOC_ctlStatusBox.ShowText(); 

                    tabPageLOC.Cursor = Cursors.Default;
                }
                else
                {
                    if (MessageBox.Show(cv.InvalidMessage, APP_Config.CaptionWarning
                        , MessageBoxButtons.OK, MessageBoxIcon.Exclamation)
                        == DialogResult.OK)
                    {
                        IdValidView(ref LOC_tbxLocId, false);
                        LOC_tbxLocId.Focus();
                        LOC_tbxLocId.SelectAll();
                    }
                }
            }
            else
            {
                if (MessageBox.Show("กรุณาป้อนรหัสที่เก็บ !", APP_Config.CaptionWarning
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    LOC_tbxLocId.Focus();
                }
            }
        }


        #endregion

    //-------------------------------------------------------

        #region Transaction Functions


        private void TRN_startup_view()
        {
            // Hooks the posted-transaction event, then places the transaction control on its tab
            // page.
            ctl_transactionTRN.TransactionPosted += 
                new TransactionPostedHandler(ctl_transactionTRN_TransactionPosted);

            tabPageTRN.Controls.Add(ctl_transactionTRN);
        }


        private void ctl_transactionTRN_TransactionPosted(TransactionPostedArgs e)
        {
            // After a transaction posts, the adjustment and conversion controls reload their lists
            // for the posted item code.
            ctl_transactionADJ.AutoReloadList(e.ItemCode);
            ctl_transactionCNV.AutoReloadList(e.ItemCode);
        }



        /// <summary>
        /// Pass-throughs that start and stop the timer inside the transaction control; being
        /// public, they are reachable from outside the form.
        /// </summary>
        public void TRN_TimerOn()
        {
            ctl_transactionTRN.TimerOn();
        }


        public void TRN_TimerOff()
        {
            ctl_transactionTRN.TimerOff();
        }


        #endregion

    //-------------------------------------------------------

        #region Top Management - Item Return


        protected bool RTN_ImageValid
        {
            // Setting the flag also updates the image box: a valid image gets a hand cursor and a
            // click-hint tooltip, an invalid one the default cursor and an empty tooltip. The
            // getter returns the stored field.
            set
            {
                RTN_imageValid = value;
                if (RTN_imageValid == true)
                {
                    RTN_pbxItemImage.Cursor = Cursors.Hand;
                    toolTip1.SetToolTip(RTN_pbxItemImage, "คลิ๊ก ! เพื่อแสดงรูปขนาดใหญ่");
                }
                else
                {
                    RTN_pbxItemImage.Cursor = Cursors.Default;
                    toolTip1.SetToolTip(RTN_pbxItemImage, "");
                }
            }
            get { return this.RTN_imageValid; }
        }


        /// <summary>
        /// Lays out the return tab. It places the status and record-mode controls, builds the
        /// lookups, fills the filter combo boxes, sets up both grids and starts a new order.
        /// </summary>
        private void RTN_startup_view()
        {
            #region Place StatusBox

            // Puts the order status box 5 pixels above the bottom of the top split panel at x = 2;
            // with Panel1.Bottom at 200 and a box height of 30 it lands at y = 165.
            RTN_ctlOrderStatusBox.Location = new System.Drawing.Point(
                2, RTN_splc1.Panel1.Bottom - RTN_ctlOrderStatusBox.Height - 5);
            RTN_splc1.Panel1.Controls.Add(RTN_ctlOrderStatusBox);
            RTN_ctlOrderStatusBox.BringToFront();

            RTN_splc1.Panel2.Controls.Add(RTN_ctlDetailStatusBox);
            RTN_ctlDetailStatusBox.BringToFront();

            // BringToFront after each Add keeps these controls above anything already in the
            // panel.
            RTN_ctlOrderRecordMode.Dock = DockStyle.Right;
            RTN_splc1.Panel1.Controls.Add(RTN_ctlOrderRecordMode);
            RTN_ctlOrderRecordMode.BringToFront();

            #endregion

            #region Set CTL_MultiColumnComboBox and CTL_AutoComplete

            // Every build call must come before every finalset call. Each finalset passes the
            // other lookup objects to SetTarget, and a lookup not yet built would not be assigned
            // at that point.
            RTN_build_mccOrderNo();
            RTN_build_mccItemCode();
            RTN_build_atcTradeName();
            RTN_build_atcGenericName();
            RTN_build_atcBarcode();

            RTN_finalset_mccOrderNo();
            RTN_finalset_mccItemCode();
            RTN_finalset_atcTradeName();
            RTN_finalset_atcGenericName();
            RTN_finalset_atcBarcode();

            #endregion

            #region Set ComboBoxList

            RTN_rebuild_cboFilterItemType();
            RTN_rebuild_cboFilterMedType();

            #endregion

            RTN_set_dgvOrderItems();
            RTN_set_dgvStockList();
            // Switching to new-order mode comes last, after both grids have their columns.
            RTN_switch_order_to_mode_new();
        }


        /// <summary>
        /// Rebuilds the order-line grid's columns from scratch. The first argument of each
        /// CreateDgvTextBoxColumn call is the column name that RTN_reload_dgvOrderItems writes to,
        /// so renaming one here breaks that loader.
        /// </summary>
        private void RTN_set_dgvOrderItems()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.SetDefaultPropertiesType3(ref RTN_dgvOrderItems);

            RTN_dgvOrderItems.Columns.Clear();

            // Hidden column holding the detail row id for each line.
            DataGridViewTextBoxColumn colId = dgvHelper.CreateDgvTextBoxColumn("rtrnOrderDetailId", "rtrn_order_detail_id", "ID");
            colId.Visible = false;

            DataGridViewTextBoxColumn colItemCode = dgvHelper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            // Fill weights are relative to one another; the trade name, at 160, gets the widest
            // share.
            colItemCode.FillWeight = 90;
            colItemCode.ReadOnly = true;

            DataGridViewTextBoxColumn colTradeName = dgvHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            colTradeName.FillWeight = 160;
            colTradeName.ReadOnly = true;

            DataGridViewTextBoxColumn colLotNo = dgvHelper.CreateDgvTextBoxColumn("lotNo", "lot_no", "หมายเลขล็อต");
            colLotNo.FillWeight = 100;
            colLotNo.ReadOnly = true;

            DataGridViewTextBoxColumn colMfgLotNo = dgvHelper.CreateDgvTextBoxColumn("mfgLotNo", "mfg_lot_no", "ล็อตการผลิต");
            colMfgLotNo.FillWeight = 90;
            colMfgLotNo.ReadOnly = true;

            DataGridViewTextBoxColumn colExpireDate = dgvHelper.CreateDgvTextBoxColumn("expireDate", "expire_date", "วันหมดอายุ");
            colExpireDate.FillWeight = 90;
            // Dates are centred and amounts right-aligned. Every text column is read-only, so no
            // line can be edited in the grid.
            colExpireDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colExpireDate.ReadOnly = true;

            DataGridViewTextBoxColumn colQty = dgvHelper.CreateDgvTextBoxColumn("qty", "qty", "จำนวน");
            colQty.FillWeight = 90;
            colQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colQty.ReadOnly = true;

            DataGridViewTextBoxColumn colUnitCost = dgvHelper.CreateDgvTextBoxColumn("unitCost", "unit_cost", "ต้นทุน/หน่วย");
            colUnitCost.FillWeight = 90;
            colUnitCost.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colUnitCost.ReadOnly = true;

            DataGridViewTextBoxColumn colAmount = dgvHelper.CreateDgvTextBoxColumn("amount", "amount", "จำนวนเงินรวม");
            colAmount.FillWeight = 90;
            colAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colAmount.ReadOnly = true;

            // The delete column holds one image per row, filled by
            // RTN_create_image_buttons_on_dgvOrderItems.
            DataGridViewImageColumn colDelete = dgvHelper.CreateDgvImageColumn("delete", "ลบ");
            colDelete.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // The add order sets the on-screen column order, with the hidden id first and delete
            // last.
            RTN_dgvOrderItems.Columns.Add(colId);
            RTN_dgvOrderItems.Columns.Add(colItemCode);
            RTN_dgvOrderItems.Columns.Add(colTradeName);
            RTN_dgvOrderItems.Columns.Add(colLotNo);
            RTN_dgvOrderItems.Columns.Add(colMfgLotNo);
            RTN_dgvOrderItems.Columns.Add(colExpireDate);
            RTN_dgvOrderItems.Columns.Add(colQty);
            RTN_dgvOrderItems.Columns.Add(colUnitCost);
            RTN_dgvOrderItems.Columns.Add(colAmount);
            RTN_dgvOrderItems.Columns.Add(colDelete);
        }


        /// <summary>
        /// Puts the delete icon into every row's delete cell. The cast requires the delete column
        /// to be the image column made in RTN_set_dgvOrderItems, and rows added afterwards get no
        /// icon until this runs again.
        /// </summary>
        private void RTN_create_image_buttons_on_dgvOrderItems()
        {
            for (int row = 0; row < RTN_dgvOrderItems.Rows.Count; row++)
            {
                DataGridViewImageCell cell = (DataGridViewImageCell)RTN_dgvOrderItems["delete", row];
                cell.Value = Properties.Resources.grid_bt_delete01;
            }
        }


        /// <summary>
        /// Reloads the grid with the lines of the return order named in RTN_mccOrderNo. Four
        /// connections stay open during the loop, for units, lots, lot unit costs and order
        /// details. They are closed in reverse order before the icons are added.
        /// </summary>
        private void RTN_reload_dgvOrderItems()
        {
            RTN_dgvOrderItems.Rows.Clear();

            DTO_Unit dboUnit = new DTO_Unit();
            dboUnit.Connection = NewDbConnection();
	        dboUnit.dbOpen();

            DTO_Lot dboLot = new DTO_Lot();
            dboLot.Connection = NewDbConnection();
            dboLot.dbOpen();

            DTO_LotUnitData dboLotUnitData = new DTO_LotUnitData();
            dboLotUnitData.Connection = NewDbConnection();
            dboLotUnitData.dbOpen();

            DTO_RtrnOrderDetail dboOrderDetail = new DTO_RtrnOrderDetail();
            dboOrderDetail.Connection = NewDbConnection();
            dboOrderDetail.dbOpen();

            // The order-detail table is alias a, joined to inv_item (b) on item_code and to
            // inv_lot (c) on lot_no; onFields come in pairs, one pair per join. Inner joins drop
            // any line whose item or lot has no row. Lines come sorted by item code, then lot.
            string[] morder_tableNames = { "inv_item", "inv_lot" };
            string[] morder_onFields = { "a.item_code", "b.item_code", "a.lot_no", "c.lot_no" };
            JoinType[] morder_joinTypes = { JoinType.Inner, JoinType.Inner };
            string[] morder_fields = { "a.*", "b.trade_name", "c.mfg_lot_no", "c.lot_expire_date" };
            string[] morder_orderByFields = { "a.item_code", "a.lot_no" };

            DataTable morder_dtb = dboOrderDetail.GetJoinDataTable(
                morder_tableNames, morder_onFields, morder_joinTypes,
                morder_fields,
                "a.rtrn_order_no='" + (RTN_mccOrderNo.Text ?? string.Empty).Replace("'", "''") + "'",
                morder_orderByFields
            );
            if (morder_dtb.Rows.Count > 0)
            {
                int row;
                string lotNo;
                string mfgLotNo;
                string strExpireDate;
                decimal qty;
                decimal unitCost;
                decimal amount;
                int rowId;
                for (row = 0; row < morder_dtb.Rows.Count; row++)
                {
                    lotNo = morder_dtb.Rows[row]["lot_no"].ToString();
                    // The manufacturer lot is looked up per row through DTO_Lot, and the unit cost
                    // through the lot number and that line's unit id.
                    mfgLotNo = dboLot.GetMfgLotNo(lotNo);
                    strExpireDate = morder_dtb.Rows[row]["lot_expire_date"].ToString();
                    qty = UTIL_Data.ToDecimal(morder_dtb.Rows[row]["qty"]);
                    unitCost = dboLotUnitData.GetLotUnitCost(lotNo, morder_dtb.Rows[row]["unit_id"].ToString());
                    // Amount is rounded to four decimals: qty 3 at a unit cost of 12.34567 gives
                    // 37.03701, kept as 37.0370.
                    amount = Math.Round(qty * unitCost, 4);

                    rowId = RTN_dgvOrderItems.Rows.Add();
                    RTN_dgvOrderItems["rtrnOrderDetailId", rowId].Value = morder_dtb.Rows[row]["rtrn_order_detail_id"].ToString();
                    RTN_dgvOrderItems["itemCode", rowId].Value = morder_dtb.Rows[row]["item_code"].ToString();
                    RTN_dgvOrderItems["tradeName", rowId].Value = morder_dtb.Rows[row]["trade_name"].ToString();
                    RTN_dgvOrderItems["lotNo", rowId].Value = morder_dtb.Rows[row]["lot_no"].ToString();
                    RTN_dgvOrderItems["mfgLotNo", rowId].Value = mfgLotNo;
                    // An empty expiry leaves the cell blank. Otherwise the date is shown
                    // day/month/year in the Buddhist calendar culture, without leading zeros.
                    if (strExpireDate != string.Empty)
                    {
                        DateTime expireDate = UTIL_Data.ToDateTime(morder_dtb.Rows[row]["lot_expire_date"]);
                        RTN_dgvOrderItems["expireDate", rowId].Value = expireDate.ToString("d/M/yyyy", APP_Config.BuddhistCultureInfo);
                    }
                    // The quantity cell holds the number followed by the unit's local description,
                    // so it is text rather than a number.
                    RTN_dgvOrderItems["qty", rowId].Value = UTIL_Data.ToProperText(qty) + " " + dboUnit.GetUnitDescriptionLocal(morder_dtb.Rows[row]["unit_id"].ToString());
                    RTN_dgvOrderItems["unitCost", rowId].Value = UTIL_Data.ToProperText(unitCost);
                    RTN_dgvOrderItems["amount", rowId].Value = UTIL_Data.ToProperText(amount);
                    RTN_dgvOrderItems["delete", rowId].ToolTipText = "ลบรายการ";
                }
            }
            dboOrderDetail.dbClose();
            dboLotUnitData.dbClose();
            dboLot.dbClose();
            dboUnit.dbClose();

            // Icons are added after the loop because Rows.Clear above removed the previous ones
            // along with the rows.
            RTN_create_image_buttons_on_dgvOrderItems();
        }


        /// <summary>
        /// Builds the where clause for the order-number list. It returns an empty string, so that
        /// list is not filtered.
        /// </summary>
        private string RTN_get_order_filter_sql_where()
        {
            string sqlWhere;
            sqlWhere = string.Empty;

            sqlWhere = "";

            return sqlWhere;
        }


        private void RTN_build_mccOrderNo()
        {
            // Fill weights for the three columns: order number, destination branch and status.
            float[] cmbColumnsWidth = { 100, 140, 60 };

            string[] tableNames = { "rtrn_order" };

            // status_text is computed in SQL. An order_status of C in either case maps to the
            // cancelled label, L to the closed label, and anything else, null included, to the
            // open label.
            string[] fieldNames =
            { 	
                "rtrn_order_no",
                "target_branch_name",
                "CASE WHEN UPPER(order_status)='C' THEN 'ยกเลิก' "
                + "ELSE (CASE WHEN UPPER(order_status)='L' THEN 'ปิด' ELSE 'เปิด' END) END AS status_text"
            };

            string filterSql;
            filterSql = RTN_get_order_filter_sql_where();

            string[] searchFields = { "rtrn_order_no" };
            string[] orderByFields = { "rtrn_order_no" };

            RTN_mcc_listOrderNo = new CTL_MultiColumnsComboBox(
                ref this.RTN_mccOrderNo, tableNames, fieldNames, filterSql, searchFields, orderByFields);
            RTN_mcc_listOrderNo.ColumnsFillWeight = cmbColumnsWidth;
            RTN_mcc_listOrderNo.AutoCompleteSelected += new AutoCompleteSelectedHandler(RTN_mcc_listOrderNo_AutoCompleteSelected);
            // Column 0, the order number, is what the text box shows after a pick; ManageDelay and
            // AllowEdit are off for this list.
            RTN_mcc_listOrderNo.DisplayedColumnIndex = 0;
            RTN_mcc_listOrderNo.ManageDelay = false;
            RTN_mcc_listOrderNo.Size = new Size(400, 170);
            RTN_mcc_listOrderNo.ColumnHeaders = new string[]
            {
                "ใบโอน", "สาขาปลายทาง", "สถานะ"
            };
            RTN_mcc_listOrderNo.FocusTextBoxAfterSelection = false;
            RTN_mcc_listOrderNo.AllowEdit = false;
            RTN_mcc_listOrderNo.BackColor = Color.Lavender;
            RTN_mcc_listOrderNo.ForeColor = Color.DarkBlue;
        }


        /// <summary>
        /// Picking an order in the dropdown loads it through RTN_SelectTransferOrder.
        /// </summary>
        private void RTN_mcc_listOrderNo_AutoCompleteSelected()
        {
            RTN_SelectTransferOrder();
        }


        /// <summary>
        /// Adds the dropdown to the form's own controls rather than to a tab page.
        /// </summary>
        private void RTN_finalset_mccOrderNo()
        {
            this.Controls.Add(RTN_mcc_listOrderNo);
        }


        /// <summary>
        /// Item-code lookup: inv_item (a) is left-joined to inv_gen_name (b) on generic_name_id, so
        /// items without a generic name still appear. The filter excludes suppressed items, and the
        /// search runs on the upper-cased item code.
        /// </summary>
        private void RTN_build_mccItemCode()
        {
            float[] cmbColumnsWidth;
            string[] tableNames;
            string[] onFields;
            JoinType[] joinTypes;
            string[] fieldNames;
            string[] searchFields;
            string[] orderByFields;

            // A zero weight keeps the generic-name column in the data but out of sight; the linked
            // boxes still refer to it as index 0.
            cmbColumnsWidth = new float[3] { 0, 35, 65 };

            tableNames = new string[2] { "inv_item", "inv_gen_name" };
            onFields = new string[2] { "generic_name_id", "generic_name_id" };
            joinTypes = new JoinType[1] { JoinType.Left };
            fieldNames = new string[3] { "b.generic_name", "a.item_code", "a.trade_name" };
            searchFields = new string[1] { "UPPER(a.item_code)" };
            orderByFields = new string[1] { "a.item_code" };


            RTN_mcc_listItemCode = new CTL_MultiColumnsComboBox(
                ref this.RTN_mccItemCode, tableNames, onFields, joinTypes,
                fieldNames, "(NOT a.is_suppress)", searchFields, orderByFields);
            RTN_mcc_listItemCode.ColumnsFillWeight = cmbColumnsWidth;
            RTN_mcc_listItemCode.AutoCompleteSelected += new AutoCompleteSelectedHandler(RTN_mcc_listItemCode_AutoCompleteSelected);
            // Column 1, a.item_code, is what the box shows. SearchFromFirstChar is set true here
            // and false for the two name lookups.
            RTN_mcc_listItemCode.DisplayedColumnIndex = 1;
            RTN_mcc_listItemCode.ManageDelay = true;
            RTN_mcc_listItemCode.Size = new Size(420, 160);
            RTN_mcc_listItemCode.ColumnHeaders = new string[]
                {
                    "", "รหัสสินค้า", "ชื่อทางการค้า"
                };
            RTN_mcc_listItemCode.SearchFromFirstChar = true;
            RTN_mcc_listItemCode.FocusTextBoxAfterSelection = false;
        }


        /// <summary>
        /// Links the item-code list to the trade-name and generic-name boxes. The three arrays are
        /// parallel: entry i pairs a text box, an index into this list's fieldNames and that box's
        /// own lookup. Here 2 is a.trade_name and 0 is b.generic_name, so the arrays must keep the
        /// same length and order.
        /// </summary>
        private void RTN_finalset_mccItemCode()
        {
            TextBox[] textBoxTarget =
            {
                this.RTN_atcTradeName,
                this.RTN_atcGenericName, 
            };

            int[] validFlagIndexes =
            {
                2,
                0,
            };

            CTL_AutoComplete[] autoComboTarget =
            {
                RTN_atc_listTradeName,
                RTN_atc_listGenericName,
            };
            
            RTN_mcc_listItemCode.SetTarget(textBoxTarget, validFlagIndexes, autoComboTarget);

            this.Controls.Add(RTN_mcc_listItemCode);
        }

        /// <summary>
        /// A pick in the code lookup selects the item and then fills the barcode box; the two name
        /// handlers below do the same.
        /// </summary>
        private void RTN_mcc_listItemCode_AutoCompleteSelected()
        {
            RTN_select_item();
            RTN_fill_barcode();
        }


        /// <summary>
        /// Trade-name lookup over the same join and columns as the item-code list. It searches on
        /// the upper-cased trade name, orders by it and shows column 2.
        /// </summary>
        private void RTN_build_atcTradeName()
        {
            float[] cmbColumnsWidth;
            string[] tableNames;
            string[] onFields;
            JoinType[] joinTypes;
            string[] fieldNames;
            string[] searchFields;
            string[] orderByFields;

            cmbColumnsWidth = new float[3] { 0, 35, 65 };

            tableNames = new string[2] { "inv_item", "inv_gen_name" };
            onFields = new string[2] { "generic_name_id", "generic_name_id" };
            joinTypes = new JoinType[1] { JoinType.Left };
            fieldNames = new string[3] { "b.generic_name", "a.item_code", "a.trade_name" };
            searchFields = new string[1] { "UPPER(a.trade_name)" };
            orderByFields = new string[1] { "a.trade_name" };

            RTN_atc_listTradeName = new CTL_AutoComplete(
                ref this.RTN_atcTradeName, tableNames, onFields, joinTypes,
                fieldNames, "(NOT a.is_suppress)", searchFields, orderByFields);
            RTN_atc_listTradeName.ColumnsFillWeight = cmbColumnsWidth;
            RTN_atc_listTradeName.AutoCompleteSelected += new AutoCompleteSelectedHandler(RTN_atc_listTradeName_AutoCompleteSelected);
            RTN_atc_listTradeName.DisplayedColumnIndex = 2;
            RTN_atc_listTradeName.ManageDelay = true;
            RTN_atc_listTradeName.Size = new Size(420, 160);
            RTN_atc_listTradeName.ColumnHeaders = new string[]
                {
                    "", "รหัสสินค้า", "ชื่อทางการค้า"
                };
            RTN_atc_listTradeName.SearchFromFirstChar = false;
            RTN_atc_listTradeName.FocusTextBoxAfterSelection = false;
        }


        /// <summary>
        /// Targets for the trade-name list: index 1 is a.item_code for the code box, and 0 is
        /// b.generic_name for the generic-name box.
        /// </summary>
        private void RTN_finalset_atcTradeName()
        {
            TextBox[] textBoxTarget =
            {
                this.RTN_mccItemCode,
                this.RTN_atcGenericName,
            };

            int[] validFlagIndexes =
            {
                1,
                0,
            };

            CTL_AutoComplete[] autoComboTarget =
            {
                this.RTN_mcc_listItemCode,
                this.RTN_atc_listGenericName,
            };
            RTN_atc_listTradeName.SetTarget(textBoxTarget, validFlagIndexes, autoComboTarget);

            this.Controls.Add(RTN_atc_listTradeName);
        }

        private void RTN_atc_listTradeName_AutoCompleteSelected()
        {
            RTN_select_item();
            RTN_fill_barcode();
        }


        /// <summary>
        /// Generic-name lookup. The inner join leaves out items with no generic name, and the
        /// column order differs from the other two lists: item code, generic name, trade name.
        /// Typing matches either the generic or the trade name.
        /// </summary>
        private void RTN_build_atcGenericName()
        {
            float[] cmbColumnsWidth;
            string[] tableNames;
            string[] onFields;
            JoinType[] joinTypes;
            string[] fieldNames;
            string[] searchFields;
            string[] orderByFields;

            cmbColumnsWidth = new float[3] { 0, 110, 90 };

            tableNames = new string[2] { "inv_item", "inv_gen_name" };
            onFields = new string[2] { "generic_name_id", "generic_name_id" };
            joinTypes = new JoinType[1] { JoinType.Inner };
            fieldNames = new string[3] { "a.item_code", "b.generic_name", "a.trade_name" };
            searchFields = new string[2] { "UPPER(b.generic_name)", "UPPER(a.trade_name)" };
            orderByFields = new string[1] { "b.generic_name" };

            RTN_atc_listGenericName = new CTL_AutoComplete(
                ref this.RTN_atcGenericName, tableNames, onFields, joinTypes,
                fieldNames, "(NOT a.is_suppress)", searchFields, orderByFields);
            RTN_atc_listGenericName.ColumnsFillWeight = cmbColumnsWidth;
            RTN_atc_listGenericName.AutoCompleteSelected += new AutoCompleteSelectedHandler(RTN_atc_listGenericName_AutoCompleteSelected);
            RTN_atc_listGenericName.DisplayedColumnIndex = 1;
            RTN_atc_listGenericName.ManageDelay = true;
            RTN_atc_listGenericName.Size = new Size(460, 160);
            RTN_atc_listGenericName.ColumnHeaders = new string[]
                {
                    "", "ชื่อสามัญ", "ชื่อทางการค้า"
                };
            RTN_atc_listGenericName.SearchFromFirstChar = false;
            RTN_atc_listGenericName.FocusTextBoxAfterSelection = false;
        }


        /// <summary>
        /// Indexes follow this list's own column order: 0 is a.item_code for the code box, and 2 is
        /// a.trade_name for the trade-name box.
        /// </summary>
        private void RTN_finalset_atcGenericName()
        {
            TextBox[] textBoxTarget =
            {
                this.RTN_mccItemCode,
                this.RTN_atcTradeName,
            };

            int[] validFlagIndexes =
            {
                0,
                2,
            };

            CTL_AutoComplete[] autoComboTarget =
            {
                this.RTN_mcc_listItemCode,
                this.RTN_atc_listTradeName,
            };
            RTN_atc_listGenericName.SetTarget(textBoxTarget, validFlagIndexes, autoComboTarget);

            this.Controls.Add(RTN_atc_listGenericName);
        }

        private void RTN_atc_listGenericName_AutoCompleteSelected()
        {
            RTN_select_item();
            RTN_fill_barcode();
        }
  

        /// <summary>
        /// Barcode lookup over item unit data (a), joined inner to inv_item (b) on item_code and
        /// left to inv_gen_name (c). The suppress filter is on b because a is the unit table. The
        /// search covers item code and barcode without upper-casing.
        /// </summary>
        private void RTN_build_atcBarcode()
        {
            float[] cmbColumnsWidth = { 0, 27, 27, 46 };

            string[] tableNames = { "inv_item_unit_data", "inv_item", "inv_gen_name" };
            string[] onFields = { "a.item_code", "b.item_code", "b.generic_name_id", "c.generic_name_id" };
            JoinType[] joinTypes = { JoinType.Inner, JoinType.Left };
            string[] fieldNames = { "c.generic_name", "a.barcode", "a.item_code", "b.trade_name" };
            string[] searchFields = { "a.item_code", "a.barcode" };
            string[] orderByFields = { "a.barcode" };

            RTN_atc_listBarcode = new CTL_AutoComplete(
                ref this.RTN_atcBarcode, tableNames, onFields, joinTypes,
                fieldNames, "(NOT b.is_suppress)", searchFields, orderByFields);
            RTN_atc_listBarcode.ColumnsFillWeight = cmbColumnsWidth;
            RTN_atc_listBarcode.AutoCompleteSelected += new AutoCompleteSelectedHandler(RTN_atc_listBarcode_AutoCompleteSelected);
            RTN_atc_listBarcode.DisplayedColumnIndex = 1;
            RTN_atc_listBarcode.ManageDelay = true;
            RTN_atc_listBarcode.Size = new Size(420, 180);
            RTN_atc_listBarcode.ColumnHeaders = new string[]
                {
                    "", "บาร์โค้ด", "รหัสสินค้า", "ชื่อทางการค้า"
                };
            RTN_atc_listBarcode.FocusTextBoxAfterSelection = false;
            // SuppressAutoComplete is set on this lookup alone among the four.
            RTN_atc_listBarcode.SuppressAutoComplete = true;
            RTN_atc_listBarcode.FocusTextBoxAfterSelection = false;
        }


        /// <summary>
        /// Barcode targets: column 2 is a.item_code, 3 is b.trade_name and 0 is c.generic_name,
        /// each feeding the box at the same position in textBoxTarget.
        /// </summary>
        private void RTN_finalset_atcBarcode()
        {
            TextBox[] textBoxTarget =
            {
                this.RTN_mccItemCode,
                this.RTN_atcTradeName,
                this.RTN_atcGenericName,
            };

            int[] validFlagIndexes =
            {
                2,
                3,
                0,
            };

            CTL_AutoComplete[] autoComboTarget =
            {
                this.RTN_mcc_listItemCode, 
                this.RTN_atc_listTradeName,
                this.RTN_atc_listGenericName,
            };
            RTN_atc_listBarcode.SetTarget(textBoxTarget, validFlagIndexes, autoComboTarget);

            this.Controls.Add(RTN_atc_listBarcode);
        }

        /// <summary>
        /// A barcode pick only selects the item; unlike the other three handlers it does not call
        /// RTN_fill_barcode.
        /// </summary>
        private void RTN_atc_listBarcode_AutoCompleteSelected()
        {
            RTN_select_item();
        }


        #endregion


    }
}
