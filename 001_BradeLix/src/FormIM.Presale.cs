/*
 * Lets a user settle presale invoice lines, meaning items sold from a lot flagged as presale, by
 * replacing them with stock from ordinary lots, and also holds the start-up code for the
 * lot-information tab. Control runs from PSM_reload_dgvPresalePending, which fills the pending
 * grid, selects its first row and cascades into PSM_item_selection, PSM_reload_dgvLotInfo,
 * PSM_lot_selection and PSM_test_btReplace_enable. PSM_save confirms with the user, then calls
 * PSM_replacement, which runs a stock transfer, a sale, an adjustment and an invoice-detail update
 * on one shared transaction. The selection getters read the current grid rows, and
 * PSM_lot_selection sets the shared fields PSM_maxPresalePendingQty and PSM_prevReplaceQtyText.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    public partial class FormIM : UI_Screen
    {
        /// <summary>
        /// Rebuilds the pending grid from invoice detail rows that are still owed. A row is kept
        /// only when its lot is flagged presale, its pending_qty is not '0' and its invoice status
        /// is 'S'. Rows are ordered by item, then selling date, then detail id, so each item's
        /// oldest sales come first.
        /// </summary>
        private void PSM_reload_dgvPresalePending()
        {
            // The grid is emptied before the query, so a reload never duplicates rows and an empty
            // result leaves the grid empty.
            PSM_dgvPresalePending.Rows.Clear();
            
            var obj = new DTO_Sal_InvoiceDetail();
            obj.Connection = NewDbConnection();
            obj.dbOpen();
            string[] sourceJoinTables = { "inv_item", "inv_lot", "sal_invoice", "inv_unit" };
            // Join columns pair up by position with the joined tables. a.item_code/b.item_code
            // goes with inv_item, a.lot_no/c.lot_no with inv_lot, a.invoice_no/d.invoice_no with
            // sal_invoice, and a.unit_id/e.unit_id with inv_unit, so alias a is the invoice detail
            // table itself.
            string[] sourceJoinColumns = { "a.item_code", "b.item_code", "a.lot_no", "c.lot_no", "a.invoice_no", "d.invoice_no", "a.unit_id", "e.unit_id" };
            // Every entry keeps the enum's default value, so all four joins use the same join
            // type.
            JoinType[] joinTypes = new JoinType[4];
            string[] getColumns = { "a.*", "b.trade_name", "d.selling_date", "e.unit_desc_local AS unit_desc" };
            string whereClause = "c.is_presale_lot AND a.pending_qty<>'0' AND d.invoice_status='S'";
            string[] orderByColumns = { "a.item_code", "d.selling_date", "a.invoice_detail_id" };
            DataTable dt = obj.GetJoinDataTable(sourceJoinTables, sourceJoinColumns, joinTypes, getColumns, whereClause, orderByColumns);
            if (dt.Rows.Count > 0)
            {
                int r = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    r = PSM_dgvPresalePending.Rows.Add();
                    // The id is stored as an int. PSM_dgvPresalePending_isSelected treats a null
                    // id as no selection, and the database reads later in this code are keyed by
                    // this id.
                    PSM_dgvPresalePending["invoiceDetailId", r].Value = UTIL_Data.ToInt32(dt.Rows[i]["invoice_detail_id"]);
                    PSM_dgvPresalePending["unitId", r].Value = dt.Rows[i]["unit_id"].ToString();
                    PSM_dgvPresalePending["itemCode", r].Value = dt.Rows[i]["item_code"].ToString();
                    PSM_dgvPresalePending["tradeName", r].Value = dt.Rows[i]["trade_name"].ToString();
                    PSM_dgvPresalePending["invoiceNo", r].Value = dt.Rows[i]["invoice_no"].ToString();
                    PSM_dgvPresalePending["presaleLotNo", r].Value = dt.Rows[i]["lot_no"].ToString();
                    PSM_dgvPresalePending["sellingDate", r].Value = UTIL_Data.ToDateTime(dt.Rows[i]["selling_date"]);
                    PSM_dgvPresalePending["locId", r].Value = dt.Rows[i]["loc_id"].ToString();
                    // Shown for display only, as the quantity joined to the unit text.
                    // PSM_item_selection, PSM_lot_selection and PSM_replacement read the pending
                    // quantity from the database by detail id, not from this cell.
                    PSM_dgvPresalePending["pendingQty", r].Value = dt.Rows[i]["pending_qty"].ToString() + " " + dt.Rows[i]["unit_desc"].ToString();
                    // Every reloaded row starts unticked. PSM_test_llbNotReplace_enable and
                    // PSM_dgvPresalePending_isSelectAll read this column.
                    PSM_dgvPresalePending["checkReceived", r].Value = false;
                }
            }
            obj.dbClose();

            // Selecting the first row here gives PSM_item_selection and the selection getters a
            // row to read.
            UTIL_DataGridViewHelper.SelectFirstRow(ref PSM_dgvPresalePending);

            // this will automatically reload to lot info
            if (this.PSM_item_selection())
            {
                // This runs only when a pending row is selected, because the lot grid is built
                // from the selected row's item code.
                this.PSM_reload_dgvLotInfo();
            }

            // This is called on every reload, so the save button and note are also refreshed when
            // the pending grid comes back empty.
            this.PSM_test_btReplace_enable();
        }
        /// <summary>
        /// Builds the column set of the lot grid. Existing columns are removed first, so a repeated
        /// call does not stack duplicates. The column names loId, lotNo, locId, onhandText and
        /// remark are the keys that the reload and getter methods use. The FillWeight values 140,
        /// 90, 160 and 130 share the width among the visible columns.
        /// </summary>
        private void PSM_set_dgvLotInfo()
        {
            var gridHelper = new UTIL_DataGridViewHelper();
            gridHelper.RemoveAllColumns(ref PSM_dgvLotInfo);
            gridHelper.SetDefaultPropertiesType1(ref PSM_dgvLotInfo);
            PSM_dgvLotInfo.BackgroundColor = System.Drawing.Color.LightSteelBlue;

            // Hidden, but PSM_get_selected_loId reads it to find the location on-hand record for
            // the selected row.
            DataGridViewTextBoxColumn colLoId = gridHelper.CreateDgvTextBoxColumn("loId", "lo_id", "");
            colLoId.ReadOnly = true;
            colLoId.Visible = false;

            DataGridViewTextBoxColumn colLotNo = gridHelper.CreateDgvTextBoxColumn("lotNo", "lot_no", "หมายเลขล็อต");
            colLotNo.ReadOnly = true;
            colLotNo.FillWeight = 140;

            DataGridViewTextBoxColumn colLocId = gridHelper.CreateDgvTextBoxColumn("locId", "loc_id", "ที่เก็บ");
            colLocId.ReadOnly = true;
            colLocId.FillWeight = 90;
            colLocId.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // No data property name is given, so this cell is filled only by the text built in
            // PSM_reload_dgvLotInfo.
            DataGridViewTextBoxColumn colOnhand = gridHelper.CreateDgvTextBoxColumn("onhandText", string.Empty, "คงเหลือ");
            colOnhand.ReadOnly = true;
            colOnhand.FillWeight = 160;
            colOnhand.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn colRemark = gridHelper.CreateDgvTextBoxColumn("remark", string.Empty, "หมายเหตุ");
            colRemark.ReadOnly = true;
            colRemark.FillWeight = 130;

            PSM_dgvLotInfo.Columns.Add(colLoId);
            PSM_dgvLotInfo.Columns.Add(colLotNo);
            PSM_dgvLotInfo.Columns.Add(colLocId);
            PSM_dgvLotInfo.Columns.Add(colOnhand);
            PSM_dgvLotInfo.Columns.Add(colRemark);
        }
        /// <summary>
        /// Lists the ordinary stock available for the item of the selected pending row. When no
        /// pending row is selected, the item code is empty, the grid stays cleared and only the
        /// button state is refreshed.
        /// </summary>
        private void PSM_reload_dgvLotInfo()
        {
            PSM_dgvLotInfo.Rows.Clear();
            string itemCode = this.PSM_get_selected_itemCode();
            if (itemCode != string.Empty)
            {
                var obj = new DTO_LocOnhand();
                obj.Connection = NewDbConnection();
                obj.dbOpen();
                string[] sourceJoinTables = { "inv_lot", "inv_unit" };
                // Alias a is the location on-hand table, b is inv_lot, joined by lot number, and c
                // is inv_unit, joined by unit id.
                string[] sourceJoinColumns = { "a.lot_no", "b.lot_no", "a.unit_id", "c.unit_id" };
                JoinType[] joinTypes = new JoinType[2];
                string[] getColumns = { "a.lo_id", "a.lot_no", "a.owner_id", "a.loc_id", "a.loc_onhand", "c.unit_desc_local AS unit_desc" };
                // Single quotes in the item code are doubled so the code sits inside the SQL
                // string literal. Lots flagged presale and locations with zero on-hand are
                // excluded, so a pending line is offered only ordinary stock that exists.
                string whereClause = "a.item_code='" + itemCode.Replace("'", "''") + "' AND NOT b.is_presale_lot AND a.loc_onhand<>0";
                // Ordering by lot and then location puts rows with the same lot and location next
                // to each other, which the merge test below depends on.
                string[] orderByColumns = { "a.lot_no", "a.loc_id" };
                DataTable dt = obj.GetJoinDataTable(sourceJoinTables, sourceJoinColumns, joinTypes, getColumns, whereClause, orderByColumns);
                if (dt.Rows.Count > 0)
                {
                    string prevLotNo = string.Empty;
                    string prevLocId = string.Empty;
                    int r = -1;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string lotNo = dt.Rows[i]["lot_no"].ToString();
                        string locId = dt.Rows[i]["loc_id"].ToString();
                        decimal locOnhand = UTIL_Data.ToDecimal(dt.Rows[i]["loc_onhand"]);
                        // Builds the display text, formatting the quantity to
                        // APP_Config.QtyDecimal places and adding the unit description.
                        string remOnhand = UTIL_Data.ToProperText(locOnhand, APP_Config.QtyDecimal) + " " + dt.Rows[i]["unit_desc"].ToString();
                        string ownerId = dt.Rows[i]["owner_id"].ToString();
                        // A row with the same lot and location as the previous row is merged into
                        // the previous grid row instead of adding a new one. For example, lot L1
                        // at location A with 2 box and then 5 piece shows once as "2 box + 5
                        // piece". Only neighbouring rows merge, which is why the query orders by
                        // lot and location.
                        if (lotNo != prevLotNo || locId != prevLocId)
                        {
                            r = PSM_dgvLotInfo.Rows.Add();
                            PSM_dgvLotInfo["loId", r].Value = dt.Rows[i]["lo_id"].ToString();
                            PSM_dgvLotInfo["lotNo", r].Value = lotNo;
                            PSM_dgvLotInfo["locId", r].Value = locId;
                            PSM_dgvLotInfo["onhandText", r].Value = remOnhand;
                            // When the lot's owner is not the shop's own owner code, the remark
                            // shows the owner id. The tooltip adds the vendor name returned by
                            // GetProperName.
                            if (ownerId != APP_Config.ShopOwnerCode)
                            {
                                // A separate connection is opened and closed for each such row,
                                // while the outer query's connection stays open.
                                var vendorObj = new DTO_Vendor();
                                vendorObj.Connection = NewDbConnection();
                                vendorObj.dbOpen();
                                PSM_dgvLotInfo["remark", r].Value = "ฝากขาย (" + ownerId + ")";
                                PSM_dgvLotInfo["remark", r].ToolTipText = "สินค้าฝากขาย โดย..." + Environment.NewLine + "(" + ownerId + ")" + vendorObj.GetProperName(ownerId);
                                vendorObj.dbClose();
                            }
                            prevLotNo = lotNo;
                            prevLocId = locId;
                        }
                        else
                        {
                            // A merged row keeps the loId of the first on-hand record seen for
                            // that lot and location.
                            PSM_dgvLotInfo["onhandText", r].Value = PSM_dgvLotInfo["onhandText", r].Value + " + " + remOnhand;
                        }
                    }
                }
                obj.dbClose();

                UTIL_DataGridViewHelper.SelectFirstRow(ref PSM_dgvLotInfo);

                // Selecting the first lot row and running PSM_lot_selection fills the lot and
                // location boxes and the suggested replace quantity right away.
                this.PSM_lot_selection();

                this.PSM_test_btReplace_enable();
            }
            else
            {
                this.PSM_test_btReplace_enable();
            }
        }
        /// <summary>
        /// Enables the link label as soon as any pending row has checkReceived ticked, and stops
        /// scanning at the first tick. An empty grid leaves it disabled.
        /// </summary>
        private void PSM_test_llbNotReplace_enable()
        {
            PSM_llbNotReplace.Enabled = false;
            if (PSM_dgvPresalePending.Rows.Count > 0)
            {
                for (int r = 0; r < PSM_dgvPresalePending.Rows.Count; r++)
                {
                    bool isCheck = UTIL_Data.ToBoolean(PSM_dgvPresalePending["checkReceived", r].Value);
                    if (isCheck)
                    {
                        PSM_llbNotReplace.Enabled = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns false at the first unticked row. With no rows the loop never runs, so an empty
        /// grid reports true.
        /// </summary>
        private bool PSM_dgvPresalePending_isSelectAll()
        {
            bool isSelectAll = true;
            if (PSM_dgvPresalePending.Rows.Count > 0)
            {
                for (int r = 0; r < PSM_dgvPresalePending.Rows.Count; r++)
                {
                    bool isSelected = UTIL_Data.ToBoolean(PSM_dgvPresalePending["checkReceived", r].Value);
                    if (!isSelected)
                    {
                        isSelectAll = false;
                        break;
                    }
                }
            }
            return isSelectAll;
        }
        /// <summary>
        /// A pending row counts as selected only when a selected row exists and its invoiceDetailId
        /// cell is not null. The PSM_get_selected_* getters for the pending grid rely on this
        /// check.
        /// </summary>
        private bool PSM_dgvPresalePending_isSelected()
        {
            bool isSelected = false;
            if (PSM_dgvPresalePending.Rows.Count > 0)
            {
                if (PSM_dgvPresalePending.SelectedRows.Count > 0)
                {
                    if (PSM_dgvPresalePending.SelectedRows[0].Cells["invoiceDetailId"].Value != null)
                    {
                        isSelected = true;
                    }
                }
            }
            return isSelected;
        }
        /// <summary>
        /// A lot row counts as selected only when both lotNo and locId are non-null, because the
        /// replacement needs both values.
        /// </summary>
        private bool PSM_dgvLotInfo_isSelected()
        {
            bool isSelected = false;
            if (PSM_dgvLotInfo.Rows.Count > 0)
            {
                if (PSM_dgvLotInfo.SelectedRows.Count > 0)
                {
                    if (PSM_dgvLotInfo.SelectedRows[0].Cells["lotNo"].Value != null && PSM_dgvLotInfo.SelectedRows[0].Cells["locId"].Value != null)
                    {
                        isSelected = true;
                    }
                }
            }
            return isSelected;
        }
        /// <summary>
        /// Returns 0 when nothing is selected. PSM_replacement does no database work unless the id
        /// is greater than 0.
        /// </summary>
        private int PSM_get_selected_invoiceDetailId()
        {
            int retVal = 0;
            if (this.PSM_dgvPresalePending_isSelected())
            {
                if (PSM_dgvPresalePending.SelectedRows[0].Cells["invoiceDetailId"].Value != null)
                {
                    retVal = UTIL_Data.ToInt32(PSM_dgvPresalePending.SelectedRows[0].Cells["invoiceDetailId"].Value);
                }
            }
            return retVal;
        }
        private string PSM_get_selected_invoiceNo()
        {
            string retVal = string.Empty;
            if (this.PSM_dgvPresalePending_isSelected())
            {
                if (PSM_dgvPresalePending.SelectedRows[0].Cells["invoiceNo"].Value != null)
                {
                    retVal = PSM_dgvPresalePending.SelectedRows[0].Cells["invoiceNo"].Value.ToString();
                }
            }
            return retVal;
        }
        /// <summary>
        /// Returns an empty string when nothing is selected. PSM_reload_dgvLotInfo treats the empty
        /// string as "no item" and skips the stock query.
        /// </summary>
        private string PSM_get_selected_itemCode()
        {
            string retVal = string.Empty;
            if (this.PSM_dgvPresalePending_isSelected())
            {
                if (PSM_dgvPresalePending.SelectedRows[0].Cells["itemCode"].Value != null)
                {
                    retVal = PSM_dgvPresalePending.SelectedRows[0].Cells["itemCode"].Value.ToString();
                }
            }
            return retVal;
        }
        /// <summary>
        /// loId is stored in the grid as text and converted here. Returns 0 when no lot row is
        /// selected.
        /// </summary>
        private int PSM_get_selected_loId()
        {
            int retVal = 0;
            if (this.PSM_dgvLotInfo_isSelected())
            {
                if (PSM_dgvLotInfo.SelectedRows[0].Cells["loId"].Value != null)
                {
                    retVal = UTIL_Data.ToInt32(PSM_dgvLotInfo.SelectedRows[0].Cells["loId"].Value);
                }
            }
            return retVal;
        }
        private string PSM_get_selected_lotNo()
        {
            string retVal = string.Empty;
            if (this.PSM_dgvLotInfo_isSelected())
            {
                if (PSM_dgvLotInfo.SelectedRows[0].Cells["lotNo"].Value != null)
                {
                    retVal = PSM_dgvLotInfo.SelectedRows[0].Cells["lotNo"].Value.ToString();
                }
            }
            return retVal;
        }
        private string PSM_get_selected_locId()
        {
            string retVal = string.Empty;
            if (this.PSM_dgvLotInfo_isSelected())
            {
                if (PSM_dgvLotInfo.SelectedRows[0].Cells["locId"].Value != null)
                {
                    retVal = PSM_dgvLotInfo.SelectedRows[0].Cells["locId"].Value.ToString();
                }
            }
            return retVal;
        }
        private void PSM_set_btReplace_disable()
        {
            this.PSM_btSave.Enabled = false;
        }
        /// <summary>
        /// Normal note style: smaller font, top-left alignment, yellow text.
        /// </summary>
        private void PSM_show_note_normalText(string showText)
        {
            PSM_lbNote2.Font = new Font("Tahoma", 9.75F);
            PSM_lbNote2.TextAlign = ContentAlignment.TopLeft;
            PSM_lbNote2.ForeColor = Color.Yellow;
            PSM_lbNote2.Text = showText;
        }
        /// <summary>
        /// Error note style: larger font, centred, tomato-coloured text, so the message stands out
        /// from the normal note.
        /// </summary>
        private void PSM_show_note_errorText(string showText)
        {
            PSM_lbNote2.Font = new Font("Tahoma", 11.25F);
            PSM_lbNote2.TextAlign = ContentAlignment.MiddleCenter;
            PSM_lbNote2.ForeColor = Color.Tomato;
            PSM_lbNote2.Text = showText;
        }
        /// <summary>
        /// Decides whether saving is possible and returns the same flag it applies to PSM_btSave.
        /// There are three outcomes. With no pending row, the normal note is shown and saving is
        /// off. With a pending row but no lot row, an error note names the item code and saving is
        /// off. With both rows selected, saving is enabled after the detail's quantity and unit and
        /// the lot's absolute on-hand in that unit are read.
        /// </summary>
        private bool PSM_test_btReplace_enable()
        {
            bool r = false;
            if (this.PSM_dgvPresalePending_isSelected())
            {
                if (this.PSM_dgvLotInfo_isSelected())
                {
                    var invDetOnj = new DTO_Sal_InvoiceDetail();
                    invDetOnj.Connection = NewDbConnection();
                    invDetOnj.dbOpen();
                    var unitObj = new VO_Unit();
                    unitObj.Connection = NewDbConnection();
                    unitObj.dbOpen();
                    // The selected row's index is used to read the id cell from the pending grid.
                    int pendingRow = PSM_dgvPresalePending.SelectedRows[0].Index;
                    int invDetId = UTIL_Data.ToInt32(PSM_dgvPresalePending["invoiceDetailId", pendingRow].Value);
                    decimal pendingQty = invDetOnj.GetQty(invDetId);
                    string unitId = invDetOnj.GetUnitId(invDetId);

                    // PSM_dgvLotInfo_isSelected has already confirmed that both cells are
                    // non-null, so ToString is called on real values.
                    string lotNo = PSM_dgvLotInfo.SelectedRows[0].Cells["lotNo"].Value.ToString();
                    string locId = PSM_dgvLotInfo.SelectedRows[0].Cells["locId"].Value.ToString();
                    decimal locOnhand = unitObj.GetAbsoluteLotOnhand_from_locOnhand(lotNo, unitId, locId, true, true);

                    r = true;
                    PSM_show_note_normalText(normalNoteText);

                    unitObj.dbClose();
                    invDetOnj.dbClose();
                }
                else
                {
                    String errorMsg = "ไม่มีสินค้า " + PSM_get_selected_itemCode() + " อยู่ในคลัง ไม่สามารถดำเนินการแทนที่ได้ !";
                    PSM_show_note_errorText(errorMsg);
                }
            }
            else
            {
                PSM_show_note_normalText(normalNoteText);
            }
            // The button state is set on every path, so it always matches the returned result.
            PSM_btSave.Enabled = r;
            return r;
        }
        /// <summary>
        /// Fills the detail text boxes for the selected pending row with values read from the
        /// database by detail id, not from the grid text. It resets the replace quantity to "0" and
        /// clears the lot and location boxes, which PSM_lot_selection fills later. When nothing is
        /// selected, the boxes are left as they were and false is returned.
        /// </summary>
        private bool PSM_item_selection()
        {
            bool r = false;
            if (this.PSM_dgvPresalePending_isSelected())
            {
                int pendingRow = PSM_dgvPresalePending.SelectedRows[0].Index;
                int invDetId = UTIL_Data.ToInt32(PSM_dgvPresalePending["invoiceDetailId", pendingRow].Value);

                var invDetOnj = new DTO_Sal_InvoiceDetail();
                invDetOnj.Connection = NewDbConnection();
                invDetOnj.dbOpen();
                string itemCode = invDetOnj.GetItemCode(invDetId);
                string tradeName = invDetOnj.GetTradeName(invDetId);
                string presaleLotNo = invDetOnj.GetLotNo(invDetId);
                string presaleLocId = invDetOnj.GetLocId(invDetId);
                decimal pendingQty = invDetOnj.GetPendingQty(invDetId);
                string unitDesc = invDetOnj.GetUnitDesc(invDetId);
                invDetOnj.dbClose();

                PSM_tbxItemCode.Text = itemCode;
                PSM_tbxTradeName.Text = tradeName;
                PSM_tbxPresaleLotNo.Text = presaleLotNo;
                PSM_tbxPresaleLocId.Text = presaleLocId;
                PSM_tbxReplaceQty.Text = "0";
                PSM_lbUnitDesc.Text = unitDesc;
                PSM_tbxLotNo.Text = string.Empty;
                PSM_tbxLocId.Text = string.Empty;
                r = true;
            }
            return r;
        }
        /// <summary>
        /// Suggests the largest quantity that can be replaced: the smaller of the pending quantity
        /// and the selected location's on-hand, converted with the location's unit and the invoice
        /// line's unit. With pending 10 and a converted on-hand of 4, the result is 4. With a
        /// converted on-hand of 25, the result is 10. The item code is taken from PSM_tbxItemCode,
        /// so PSM_item_selection must have filled it first.
        /// </summary>
        private bool PSM_lot_selection()
        {
            bool r = false;
            if (this.PSM_dgvLotInfo_isSelected())
            {
                int invDetId = this.PSM_get_selected_invoiceDetailId();
                int loId = this.PSM_get_selected_loId();

                var invDetOnj = new DTO_Sal_InvoiceDetail();
                invDetOnj.Connection = NewDbConnection();
                invDetOnj.dbOpen();
                var locOnhandObj = new DTO_LocOnhand();
                locOnhandObj.Connection = NewDbConnection();
                locOnhandObj.dbOpen();
                var unitObj = new VO_Unit();
                unitObj.Connection = NewDbConnection();
                unitObj.dbOpen();
                decimal pendingQty = invDetOnj.GetPendingQty(invDetId);
                string invDetUnitId = invDetOnj.GetUnitId(invDetId);
                decimal locOnhandQty = locOnhandObj.GetLocationOnhand(loId);
                string locOnhandUnitId = locOnhandObj.GetUnitId(loId);
                decimal convQty = unitObj.GetConversionQty(PSM_tbxItemCode.Text, locOnhandQty, locOnhandUnitId, invDetUnitId);
                PSM_maxPresalePendingQty = Math.Min(pendingQty, convQty);

                // get selected lotNo and locId
                PSM_tbxLotNo.Text = PSM_dgvLotInfo.SelectedRows[0].Cells["lotNo"].Value.ToString();
                PSM_tbxLocId.Text = PSM_dgvLotInfo.SelectedRows[0].Cells["locId"].Value.ToString();

                // The switch is turned off around the programmatic write to the quantity box and
                // back on afterward. PSM_prevReplaceQtyText is set to the same text, so both stay
                // in step with the box.
                PSM_SwitchOn_tbxReplaceQty_TextChanged = false;
                PSM_tbxReplaceQty.Text = UTIL_Data.ToProperText(PSM_maxPresalePendingQty, APP_Config.QtyDecimal);
                PSM_prevReplaceQtyText = PSM_tbxReplaceQty.Text;
                PSM_SwitchOn_tbxReplaceQty_TextChanged = true;

                r = true;

                unitObj.dbClose();
                locOnhandObj.dbClose();
                invDetOnj.dbClose();

                // Focus moves to the save button so the user can confirm the suggested quantity
                // straight away.
                PSM_btSave.Focus();
            }
            return r;
        }
        /// <summary>
        /// Replaces replaceQty of the selected pending line with stock from the selected lot and
        /// location. One connection and one transaction are shared by every data object, so the
        /// transfer, sale, adjustment and invoice rewrite are committed or rolled back together.
        /// Each step runs only while r is still true, so the first failing step skips the rest and
        /// leads to a rollback. The result tells PSM_save whether to report success.
        /// </summary>
        private bool PSM_replacement(decimal replaceQty)
        {
            bool r = true;
            if (this.PSM_dgvLotInfo_isSelected() && this.PSM_dgvLotInfo_isSelected())
            {
                int invDetId = this.PSM_get_selected_invoiceDetailId();
                if (invDetId > 0)
                {
                    var connectObj = NewDbConnection();
                    connectObj.Open();
                    var transObj = connectObj.BeginTransaction();
                    var detObj = new DTO_Sal_InvoiceDetail();
                    detObj.Connection = connectObj;
                    detObj.SetTransaction(transObj);
                    var lotObj = new DTO_Lot();
                    lotObj.Connection = connectObj;
                    lotObj.SetTransaction(transObj);
                    var unitObj = new VO_Unit();
                    unitObj.Connection = connectObj;
                    unitObj.SetTransaction(transObj);
                    var itemObj = new VO_Item();
                    itemObj.Connection = connectObj;
                    itemObj.SetTransaction(transObj);
                    var movObj = new VO_Lot();
                    movObj.Connection = connectObj;
                    movObj.SetTransaction(transObj);

                    string invoiceNo = detObj.GetInvoiceNo(invDetId);
                    string itemCode = detObj.GetItemCode(invDetId);
                    string presaleLotNo = detObj.GetLotNo(invDetId);
                    string presaleOwnerId = lotObj.GetOwnerId(presaleLotNo);
                    decimal presaleActualQty = detObj.GetQty(invDetId);
                    decimal presalePendingQty = detObj.GetPendingQty(invDetId);
                    string presaleUnitId = detObj.GetUnitId(invDetId);
                    string presaleLocId = detObj.GetLocId(invDetId);
                    string customerId = detObj.GetCustomerId(invDetId);
                    decimal presaleExVatNetBaseAmount = detObj.GetNetAmountExcVat(invDetId);
                    // Ex-VAT net amount per unit of the original line. For example, 500 over a
                    // quantity of 10 gives 50. A quantity of 0 gives a rate of 0 instead of
                    // dividing.
                    decimal presaleExVatNetRateAmount = (presaleActualQty != 0) ?
                        (presaleExVatNetBaseAmount / presaleActualQty) :
                        0;

                    // get selected lot and loc from the grid
                    string lotNo = PSM_get_selected_lotNo();
                    string locId = PSM_get_selected_locId();
                    string lotOwnerId = lotObj.GetOwnerId(lotNo);
                    decimal lotOnhand = unitObj.GetAbsoluteLotOnhand_from_locOnhand(lotNo, presaleUnitId, locId, true, true);
                    // Despite its name, this holds an amount for the replaced quantity: with a
                    // rate of 50 and replaceQty 4, it is 200. It is passed to TrSale as the sale
                    // value.
                    decimal lotExVatNetRateAmount = replaceQty * presaleExVatNetRateAmount;

                    movObj.LotNo = lotNo;
                    // The movement asks for replaceQty, in the presale line's unit, at the presale
                    // location, and AutoConvertTransfer supplies it from the selected location
                    // locId. The "PRESALE:" reference links the movement to the invoice.
                    movObj.AddRequirement(presaleLocId, presaleUnitId, replaceQty);
                    movObj.SetTransactionDateTime(DateTime.Now);
                    movObj.AutoConvertTransfer_SetReferenceNo("PRESALE:" + invoiceNo);
                    if (!movObj.AutoConvertTransfer(locId, false)) r = false;

                    if (r)
                    {
                        // transfer cost
                        itemObj.ClearTransactionInfo();
                        // The sale is recorded against the replacement lot and its owner at the
                        // presale location, using the same reference and the customer from the
                        // invoice.
                        if (!itemObj.SetTransactionItemInfo(itemCode, lotOwnerId, lotNo, presaleUnitId)) r = false;
                        if (r)
                        {
                            itemObj.SetTransactionDateTime(DateTime.Now);
                            itemObj.SetReferenceNumber("PRESALE:" + invoiceNo);
                            if (!itemObj.TrSale(presaleLocId, replaceQty, lotExVatNetRateAmount, customerId)) r = false;
                        }
                    }

                    if (r)
                    {
                        itemObj.ClearTransactionInfo();
                        // The transaction info is cleared and set again, this time for the presale
                        // lot and its owner, so the following adjustment applies to the presale
                        // lot.
                        if (!itemObj.SetTransactionItemInfo(itemCode, presaleOwnerId, presaleLotNo, presaleUnitId)) r = false;
                    }
                    if (r)
                    {
                        itemObj.SetTransactionDateTime(DateTime.Now);
                        itemObj.SetReferenceNumber("PRESALE:" + invoiceNo);
                        itemObj.SetReasonId("A06");
                        // Adjusts the presale lot at the presale location by replaceQty under
                        // reason id A06, inside the same transaction.
                        if (!itemObj.TrAdjust(presaleLocId, replaceQty, 0)) r = false;
                    }

                    if (r)
                    {
                        // presale invoice update
                        string[] detailColumns = { "*" };
                        string detailWhereClause = "invoice_detail_id=" + invDetId.ToString();
                        // The detail row is read again through the transaction, so the split below
                        // uses current stored values.
                        DataTable detailTable = detObj.GetDataTable(detailColumns, detailWhereClause);
                        if (detailTable.Rows.Count > 0)
                        {
                            decimal detailQty = UTIL_Data.ToDecimal(detailTable.Rows[0]["qty"]);
                            decimal detailGrossUnitPrice = UTIL_Data.ToDecimal(detailTable.Rows[0]["gross_unit_price"]);
                            decimal detailGrossAmount = UTIL_Data.ToDecimal(detailTable.Rows[0]["gross_amount"]);
                            decimal detailIncVatNetUnitPrice = UTIL_Data.ToDecimal(detailTable.Rows[0]["net_unit_price_inc_vat"]);
                            decimal detailIncVatNetAmount = UTIL_Data.ToDecimal(detailTable.Rows[0]["net_amount_inc_vat"]);
                            decimal detailExVatNetUnitPrice = UTIL_Data.ToDecimal(detailTable.Rows[0]["net_unit_price_exc_vat"]);
                            decimal detailRowDiscRate = UTIL_Data.ToDecimal(detailTable.Rows[0]["row_discount_rate"]);
                            decimal detailRowDiscAmount = UTIL_Data.ToDecimal(detailTable.Rows[0]["row_discount"]);
                            string detailRowDiscountMode = detailTable.Rows[0]["row_discount_mode"].ToString();
                            decimal detailBillDiscAmount = UTIL_Data.ToDecimal(detailTable.Rows[0]["bill_discount"]);

                            // for lot cost
                            var lotUnitObj = new DTO_LotUnitData();
                            lotUnitObj.Connection = connectObj;
                            lotUnitObj.SetTransaction(transObj);
                            decimal lotUnitCost = lotUnitObj.GetLotUnitCost(lotNo, presaleUnitId);
                            // Cost of the replaced quantity from the replacement lot's unit cost
                            // in the presale unit. For example, 4 × 30 gives 120.
                            decimal lotCost = replaceQty * lotUnitCost;

                            // for presale replace qty
                            decimal replacedQty = UTIL_Data.ToDecimal(detailTable.Rows[0]["presale_replace_qty"]) + replaceQty;

                            // for presale pending qty
                            decimal presaleNewPendingQty = presalePendingQty - replaceQty;

                            // The share of the line that stays pending. With pending 10,
                            // replaceQty 4 and quantity 10, the new pending is 6 and the ratio is
                            // 0.6. Each amount is split the same way. A gross amount of 1000
                            // becomes 600, which stays on the still-pending part, and a residual
                            // of 400, which goes to the replaced part.
                            decimal statementRatio = presaleNewPendingQty / presaleActualQty;
                            decimal detailNewGrossAmount = detailGrossAmount * statementRatio;
                            decimal detailResidualGrossAmount = detailGrossAmount - detailNewGrossAmount;
                            decimal detailNewIncVatNetAmount = detailIncVatNetAmount * statementRatio;
                            decimal detailResidualIncVatNetAmount = detailIncVatNetAmount - detailNewIncVatNetAmount;
                            decimal detailNewExVatNetBaseAmount = presaleExVatNetBaseAmount * statementRatio;
                            decimal detailResidualExVatNetAmount = presaleExVatNetBaseAmount - detailNewExVatNetBaseAmount;
                            decimal detailNewRowDiscAmount = detailRowDiscAmount * statementRatio;
                            decimal detailResidualRowDiscAmount = detailRowDiscAmount - detailNewRowDiscAmount;
                            decimal detailNewBillDiscAmount = detailBillDiscAmount * statementRatio;
                            decimal detailResidualBillDiscAmount = detailBillDiscAmount - detailNewBillDiscAmount;

                            // A partial replacement splits the line. A new detail row with a new
                            // sequence number keeps the remaining pending quantity and the scaled
                            // amounts on the presale lot. The original row is then rewritten as
                            // the replaced portion.
                            if (presaleNewPendingQty > 0)
                            {
                                detObj.SetValue("invoice_no", invoiceNo);
                                detObj.SetValue("seq_no", detObj.GetNewSequenceNo(invoiceNo));
                                detObj.SetValue("item_code", itemCode);
                                detObj.SetValue("lot_no", presaleLotNo);
                                detObj.SetValue("owner_id", presaleOwnerId);
                                detObj.SetValue("loc_id", presaleLocId);
                                detObj.SetValue("unit_id", presaleUnitId);
                                detObj.SetValue("qty", presaleNewPendingQty);
                                detObj.SetValue("gross_unit_price", detailGrossUnitPrice);
                                detObj.SetValue("gross_amount", detailNewGrossAmount);
                                detObj.SetValue("net_unit_price_inc_vat", detailIncVatNetUnitPrice);
                                detObj.SetValue("net_amount_inc_vat", detailNewIncVatNetAmount);
                                detObj.SetValue("net_unit_price_exc_vat", detailExVatNetUnitPrice);
                                detObj.SetValue("net_amount_exc_vat", detailNewExVatNetBaseAmount);
                                detObj.SetValue("row_discount_rate", detailRowDiscRate);
                                detObj.SetValue("row_discount", detailNewRowDiscAmount);
                                detObj.SetValue("row_discount_mode", detailTable.Rows[0]["row_discount_mode"].ToString());
                                detObj.SetValue("bill_discount", detailNewBillDiscAmount);
                                detObj.SetValue("pending_qty", UTIL_Data.ToProperText(presaleNewPendingQty));
                                if (!(detObj.Insert() > 0)) r = false;
                                // Values are cleared after the insert, so the following update
                                // sends only the columns it sets.
                                detObj.ClearValues();
                                if (r)
                                {
                                    // Pointing lot_no at the replacement lot, and keeping the old
                                    // lot in presale_lot_no, takes this row out of the pending
                                    // grid's is_presale_lot filter.
                                    detObj.SetValue("lot_no", lotNo);
                                    detObj.SetValue("presale_lot_no", presaleLotNo);
                                    detObj.SetValue("owner_id", lotOwnerId);
                                    // The replaced portion's quantity: with a line quantity of 10
                                    // and a new pending of 6, it is 4. It receives the residual
                                    // amounts.
                                    detObj.SetValue("qty", detailQty - presaleNewPendingQty);
                                    detObj.SetValue("lot_unit_cost", lotUnitCost);
                                    detObj.SetValue("cost", lotCost);
                                    detObj.SetValue("gross_amount", detailResidualGrossAmount);
                                    detObj.SetValue("net_amount_inc_vat", detailResidualIncVatNetAmount);
                                    detObj.SetValue("net_amount_exc_vat", detailResidualExVatNetAmount);
                                    detObj.SetValue("row_discount", detailResidualRowDiscAmount);
                                    detObj.SetValue("bill_discount", detailResidualBillDiscAmount);
                                    detObj.SetValue("presale_replace_qty", UTIL_Data.ToProperText(replacedQty, APP_Config.CurrencyDecimal));
                                    detObj.SetValue("pending_qty", UTIL_Data.ToProperText(replaceQty));
                                    if (!(detObj.Update("invoice_detail_id=" + invDetId.ToString()) > 0))
                                    {
                                        r = false;
                                    }
                                }
                            }
                            else
                            {
                                detObj.SetValue("lot_no", lotNo);
                                detObj.SetValue("presale_lot_no", presaleLotNo);
                                detObj.SetValue("owner_id", lotOwnerId);
                                detObj.SetValue("lot_unit_cost", lotUnitCost);
                                detObj.SetValue("cost", lotCost);
                                detObj.SetValue("presale_replace_qty", UTIL_Data.ToProperText(replacedQty, APP_Config.CurrencyDecimal));
                                detObj.SetValue("pending_qty", "0");
                                if (detObj.Update("invoice_detail_id=" + invDetId.ToString()) < 0)
                                {
                                    r = false;
                                }
                            }

                            var invObj = new DTO_Sal_Invoice();
                            invObj.Connection = connectObj;
                            invObj.SetTransaction(transObj);
                            // The invoice's total cost is reset inside the same transaction, so it
                            // reflects the new lot cost and is undone on rollback.
                            invObj.ResetTotalCost(invoiceNo);
                        }
                    }

                    // must to do when everthing goes right
                    if (r)
                    {
                        // Committing only here means the stock movements and invoice changes are
                        // all kept or all dropped together.
                        transObj.Commit();
                    }
                    else
                    {
                        transObj.Rollback();
                    }
                    // The connection is closed on both the commit and the rollback path.
                    connectObj.Close();
                }
            }
            return r;
        }
        /// <summary>
        /// Asks for confirmation, runs the replacement with the quantity typed in the box, and
        /// reports the result. The default button is Button2, so pressing Enter on the question
        /// does not confirm it.
        /// </summary>
        private void PSM_save()
        {
            string confirmMsg =
                "ต้องการให้ดำเนินการแทนที่รายการสินค้าที่ถูกขายไปก่อนที่จะมีการรรับเข้า" + Environment.NewLine +
                "ด้วยสินค้าที่มีอยู่ในคลัง ใช่หรือไม่ ?";
            if (MessageBox.Show(confirmMsg, APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                decimal replaceQty = UTIL_Data.ToDecimal(PSM_tbxReplaceQty.Text);
                if (this.PSM_replacement(replaceQty))
                {
                    // The success message is built before the reloads below, while the text boxes
                    // and the pending-grid selection still describe the line that was replaced.
                    MessageBox.Show(
                        "การแทนที่รายการสินค้ารหัส " + PSM_tbxItemCode.Text + " ที่ถูกขายไปตามบิลเลขที่ " + PSM_get_selected_invoiceNo() + " ก่อนที่จะมีการรับเข้า" + Environment.NewLine +
                        "ด้วยสินค้าล็อต " + PSM_tbxLotNo.Text + " ในที่เก็บ " + PSM_tbxLocId.Text + " เสร็จสมบูรณ์."
                        , APP_Config.ProductName
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Information
                    );
                    // The grids and the detail boxes are refreshed so that the replaced line and
                    // the changed stock show their new state.
                    this.PSM_reload_dgvPresalePending();
                    this.PSM_reload_dgvLotInfo();
                    this.PSM_item_selection();
                }
                else
                {
                    MessageBox.Show("ไม่สามารถดำเนินการแทนที่ได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Entry point for the presale screen. Reloading the pending grid cascades into item
        /// selection, the lot grid and the save-button state.
        /// </summary>
        public void ExecutePresale()
        {
            PSM_reload_dgvPresalePending();
        }
        /// <summary>
        /// Subscriptions are added to and removed from the priceChangedHandler delegate field.
        /// </summary>
        public event IM_PriceChangedHandler IM_PriceChanged
        {
            add { priceChangedHandler += value; }
            remove { priceChangedHandler -= value; }
        }
        /// <summary>
        /// Prepares the lot-information tab. The status box is placed 10 pixels to the right of the
        /// lot list's right edge and 20 pixels above its bottom edge, then added to the tab page.
        /// The shop's VAT registration and rate are read once into fields, and they decide whether
        /// the two price-list labels use the with-VAT or no-VAT text. The filter boxes are rebuilt
        /// and the four grids' columns are set up.
        /// </summary>
        private void LIF_startup_view()
        {
            LIF_ctlStatusBox.Location = new System.Drawing.Point((LIF_dgvLotList.Location.X + LIF_dgvLotList.Width) + 10, (LIF_dgvLotList.Location.Y + LIF_dgvLotList.Height) - 20);
            tabPageLIF.Controls.Add(LIF_ctlStatusBox);

            var shop = new DTO_Shop();
            shop.Connection = NewDbConnection();
            shop.dbOpen();
            LIF_isVatRegistrant = shop.IsVatRegistrant();
            LIF_VatRate = shop.GetVatRate();
            shop.dbClose();
            if (LIF_isVatRegistrant)
            {
                LIF_lbItemPriceList.Text = this.LIF_itemPriceList_labelText_withVat;
                LIF_lbPriceList.Text = this.LIF_lotPriceList_labelText_withVat;
            }
            else
            {
                LIF_lbItemPriceList.Text = this.LIF_itemPriceList_labelText_noVat;
                LIF_lbPriceList.Text = this.LIF_lotPriceList_labelText_noVat;
            }
            
            this.LIF_ResetExpireDateEraButton();
            this.LIF_rebuild_cboFilterItemType();
            this.LIF_rebuild_cboFilterMedType();

            this.LIF_set_dgv_itemlist();
            this.LIF_set_dgv_lotlist();
            this.LIF_set_dgv_lotpricelist();
            this.LIF_set_dgv_itempricelist();

            this.toolTip1.SetToolTip(this.LIF_imbReload.pbx1, "Reload");
        }
        /// <summary>
        /// Loads the item list with an empty string as the argument.
        /// </summary>
        private void LIF_first_view()
        {
            this.LIF_reload_dgv_itemlist(string.Empty);
        }
    }
}
