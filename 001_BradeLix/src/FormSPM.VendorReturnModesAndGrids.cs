/*
 * Drives the vendor-return (reject) screen: it links the vendor id combo and vendor name
 * autocomplete, switches the form between new and edit modes according to whether the typed reject
 * number exists, and builds and fills the stock and reject grids. Switching mode sets
 * RJC_rcmReject first, then rebuilds the controls, then rechecks printing, because the print check
 * reads that mode and the grid rows. Edit mode reads the reject header from the database and
 * reloads both grids. The stock grid is filled from a query limited to lots with stock on hand
 * that were received on purchase orders of the vendor in RJC_mccVendorId, narrowed by the item
 * type, medicine type, text search and hide-suppressed filters. Each database read opens its own
 * connection and closes it once done.
 */
using Npgsql;
using BradeLix.Properties;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
        //--Instance methods
        private void RJC_finalset_mccVendorId()
        {
            // The vendor id list writes into the vendor name textbox, while
            // RJC_finalset_atcVendorName points the name list back at the id textbox, so picking
            // from either control fills the other.
            TextBox[] mcc_tbTarget = new TextBox[] { RJC_atcVendorName };
            int[] mcc_codeMatchPosition = new int[] { 1 };
            CTL_AutoComplete[] atc_listName = new CTL_AutoComplete[] { RJC_atc_listVendorName };
            // Passes the id list, its target textbox, match position 1 and the name autocomplete
            // list.
            RJC_mcc_listVendorId.SetTarget(mcc_tbTarget, mcc_codeMatchPosition, atc_listName);
            Controls.Add(RJC_mcc_listVendorId);
        }

        private void RJC_build_atcVendorName()
        {
            // Relative widths of the two dropdown columns, so the second column gets three times
            // the width of the first.
            float[] colsFillWeight = { 25, 75 };
            string[] join_table = { "pur_vendor", "sys_person" };
            string[] on_cond = { "vendor_id", "person_id" };
            // A single join type for the one join between the two tables; the element keeps the
            // enum's default value.
            JoinType[] join_type = new JoinType[1];
            string[] col_sel = get_vendor_id_filter_select_fields();
            string addWhere = "NOT b.is_suppress";
            string[] pk = { "vendor_name" };
            string[] fk = { get_vendor_name_field() };
            // The textbox is passed by ref along with the join and filter settings that define the
            // lookup query.
            RJC_atc_listVendorName = new CTL_AutoComplete(
                    ref RJC_atcVendorName,
                    join_table, on_cond, join_type,
                    col_sel, addWhere, pk, fk
                );
            RJC_atc_listVendorName.ColumnsFillWeight = colsFillWeight;
            RJC_atc_listVendorName.AutoCompleteSelected +=
                    RJC_atc_listVendorName_AutoCompleteSelected;
            // The dropdown shows the second selected column as its displayed value.
            RJC_atc_listVendorName.DisplayedColumnIndex = 1;
            RJC_atc_listVendorName.ManageDelay = true;
            RJC_atc_listVendorName.Size = new Size(420, 130);
            RJC_atc_listVendorName.SearchFromFirstChar = false;
            RJC_atc_listVendorName.FocusTextBoxAfterSelection = false;
        }

        private void RJC_atc_listVendorName_AutoCompleteSelected()
        {
            // In edit mode a vendor picked from the list is saved at once; in new mode nothing is
            // written, and only the stock grid is refreshed for the new vendor.
            if (RJC_rcmReject.IsModeEdit())
            {
                RJC_save_vendor();
            }

            RJC_reload_dgvStockList();
        }

        private void RJC_finalset_atcVendorName()
        {
            // The name list writes into the vendor id textbox using match position 0, mirroring
            // the link set in RJC_finalset_mccVendorId.
            TextBox[] atc_tbTarget = new TextBox[] { RJC_mccVendorId };
            int[] atc_codeMatchPosition = new int[] { 0 };
            CTL_MultiColumnsComboBox[] mcc_listName = new CTL_MultiColumnsComboBox[] {
                RJC_mcc_listVendorId
            };
            RJC_atc_listVendorName.SetTarget(
                    atc_tbTarget, 
                    atc_codeMatchPosition, 
                    mcc_listName);
            Controls.Add(RJC_atc_listVendorName);
        }

        //--
        private void RJC_set_rj_enable()
        {
            // Unlocks the header fields and both panels; the lavender header colour marks the
            // reject grid as active, and RJC_set_rj_disable restores the system colour.
            RJC_mccVendorId.Enabled = true;
            RJC_mcc_listVendorId.Enabled = true;
            RJC_dtpRejectDate.Enabled = true;
            RJC_panel_detail.Enabled = true;
            RJC_dgvRejectList.Enabled = true;
            RJC_dgvRejectList.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
        }

        private void RJC_set_rj_disable()
        {
            RJC_mccVendorId.Enabled = false;
            RJC_mcc_listVendorId.Enabled = false;
            RJC_dtpRejectDate.Enabled = false;
            RJC_panel_detail.Enabled = false;
            RJC_dgvRejectList.Enabled = false;
            RJC_dgvRejectList.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Counts the saved detail rows of the current reject number on a fresh connection, so the
        /// result reflects the database rather than what the grid shows.
        /// </summary>
        private int RJC_get_reject_rows_count()
        {
            int count = 0;

            DTO_Pur_RejectDetail dto = new DTO_Pur_RejectDetail();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            count = dto.RowsCount(RJC_get_rj_no());
            dto.dbClose();

            return count;
        }

        private void RJC_test_vendor_enable()
        {
            bool enable = true;
            // Once the reject has any saved detail row, the vendor id, vendor list and vendor name
            // are locked, so lines already saved stay tied to one vendor.
            if (RJC_get_reject_rows_count() > 0) enable = false;
            RJC_mccVendorId.Enabled = enable;
            RJC_mcc_listVendorId.Enabled = enable;
            RJC_atcVendorName.Enabled = enable;
        }

        private void RJC_test_rejectNumber_and_format()
        {
            DTO_Pur_Reject dto = new DTO_Pur_Reject();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            // Whether the typed reject number exists decides the mode: blue text and edit mode if
            // it exists, red text and new mode if it does not.
            if (dto.RejectOrderExists(RJC_get_rj_no()))
            {
                RJC_mccRJNo.ForeColor = Color.DarkBlue;
                RJC_switch_to_edit_mode();
            }
            else
            {
                RJC_mccRJNo.ForeColor = Color.Red;
                RJC_switch_to_new_mode();
            }
            dto.dbClose();
        }

        private void RJC_test_print_enable()
        {
            bool enable = true;
            // Printing needs at least one row in the reject grid and a document that is not in new
            // mode; either condition alone disables the button.
            if (RJC_dgvRejectList.Rows.Count == 0) enable = false;
            if (RJC_rcmReject.IsModeNew()) enable = false;

            RJC_btPrint.Enabled = enable;
        }

        private void RJC_set_new_form()
        {
            //--- mccRJNo
            DTO_Pur_Reject rjProcess = new DTO_Pur_Reject();
            rjProcess.Connection = NewDbConnection();
            rjProcess.dbOpen();
            // The new reject number comes from the database, replacing whatever number was typed.
            RJC_mccRJNo.Text = rjProcess.NewDocNumber();
            RJC_mcc_listRJNo.Off();
            rjProcess.dbClose();
            //--- cboVendor
            RJC_mccVendorId.Enabled = true;
            RJC_mcc_listVendorId.Enabled = true;
            RJC_mccVendorId.Text = string.Empty;
            RJC_atcVendorName.Enabled = true;
            RJC_atcVendorName.Text = string.Empty;
            RJC_dtpRejectDate.Enabled = true;
            // The switch is off only while the date is set by code and is turned back on right
            // after, so anything keyed to it sees this reset with the switch off.
            RJC_SwitchOn_dtpRejectDate_ValueChanged = false;
            RJC_dtpRejectDate.Value = DateTime.Today;
            RJC_SwitchOn_dtpRejectDate_ValueChanged = true;
            //--- buttons
            RJC_btDelete.Visible = false;
            RJC_btSaveNewReject.Visible = true;
            RJC_btSaveNewReject.Enabled = true;
            //--- dgvStockList
            RJC_dgvStockList.Rows.Clear();
            //--- panel_detail
            RJC_panel_detail.Enabled = false;
            //-- dgvRejectList
            RJC_dgvRejectList.Enabled = true;
            RJC_dgvRejectList.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            //--- approve_status
            RJC_pbxRejectAlready.Visible = false;
            RJC_btReject.Visible = true;
            // The reject button is shown but stays disabled until an edit-mode load finds detail
            // rows.
            RJC_btReject.Enabled = false;
            RJC_tbxTotalCreditNoteAmount.Text = "-";
        }

        private void RJC_switch_to_new_mode()
        {
            // The mode is set before the form is rebuilt, and the print check runs last because it
            // reads both the mode and the grid rows.
            RJC_rcmReject.SetModeNew();
            RJC_set_new_form();
            RJC_test_print_enable();
        }

        private void RJC_set_edit_form()
        {
            //--- buttons
            RJC_btDelete.Visible = true;
            RJC_btDelete.Enabled = true;
            RJC_btSaveNewReject.Visible = false;
            //--- panel_detail
            RJC_panel_detail.Enabled = true;
            //--- dgvRejectList
            RJC_dgvRejectList.Enabled = true;
            RJC_dgvRejectList.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            //--- re-load data
            DTO_Pur_Reject rjProcess = new DTO_Pur_Reject();
            rjProcess.Connection = NewDbConnection();
            rjProcess.dbOpen();
            string[] sel_cols = { "*" };
            // Single quotes in the reject number are doubled so the value stays inside the SQL
            // string literal, and a null number becomes an empty string.
            string where_condition = "rj_no='" + (RJC_get_rj_no() ?? string.Empty).Replace("'", "''") + "'";
            DataTable rjTable = rjProcess.GetDataTable(sel_cols, where_condition);
            if (rjTable.Rows.Count > 0)
            {
                // The vendor id is set before the name lookup and before RJC_reload_dgvStockList,
                // since both read the id from this textbox.
                RJC_mccVendorId.Text = rjTable.Rows[0]["vendor_id"].ToString();
                RJC_mcc_listVendorId.Off();
                RJC_atcVendorName.Text = get_vendor_name(RJC_get_vendor_id());
                RJC_atc_listVendorName.Off();
                RJC_SwitchOn_dtpRejectDate_ValueChanged = false;
                // A null reject_date falls back to today's date.
                RJC_dtpRejectDate.Value = (rjTable.Rows[0]["reject_date"] != DBNull.Value) ? Convert.ToDateTime(rjTable.Rows[0]["reject_date"]) : DateTime.Today;
                RJC_SwitchOn_dtpRejectDate_ValueChanged = true;

                // A status of L, in any case, locks the document: the date, delete, detail panel
                // and reject grid are disabled, and the picture replaces the reject button.
                if (rjTable.Rows[0]["reject_status"].ToString().ToUpper() == "L")
                {
                    RJC_dtpRejectDate.Enabled = false;
                    RJC_btDelete.Enabled = false;
                    RJC_panel_detail.Enabled = false;
                    RJC_dgvRejectList.Enabled = false;
                    RJC_btReject.Visible = false;
                    RJC_pbxRejectAlready.Visible = true;
                }
                else
                {
                    RJC_dtpRejectDate.Enabled = true;
                    RJC_btDelete.Enabled = true;
                    RJC_panel_detail.Enabled = true;
                    RJC_dgvRejectList.Enabled = true;
                    RJC_pbxRejectAlready.Visible = false;
                    RJC_btReject.Visible = true;
                    // For an open document the reject button is enabled only when saved detail
                    // rows exist; with zero rows it stays disabled.
                    if (RJC_get_reject_rows_count() > 0) RJC_btReject.Enabled = true;
                    else RJC_btReject.Enabled = false;
                }
                //-----
                RJC_test_vendor_enable();
                //-----
                RJC_reload_dgvStockList();
                RJC_reload_dgvRejectList();
            }
            else
            {
                RCP_switch_to_new_mode();
            }
            rjProcess.dbClose();
        }

        private void RJC_switch_to_edit_mode()
        {
            // Same order as new mode: set the mode, reload the form, then test printing against
            // the freshly reloaded reject grid.
            RJC_rcmReject.SetModeEdit();
            RJC_set_edit_form();
            RJC_test_print_enable();
        }

        private void RJC_set_dgvStockList()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            // Existing columns are removed first, so calling this again rebuilds the grid rather
            // than adding the columns twice.
            dgvHelper.RemoveAllColumns(ref RJC_dgvStockList);
            dgvHelper.SetDefaultPropertiesType1(ref RJC_dgvStockList);
            RJC_dgvStockList.BackgroundColor = RJC_default_dgv_properties.BackgroundColor;
            RJC_dgvStockList.DefaultCellStyle.Font = RJC_dgvStockListFont;

            // The first argument is the column name that RJC_reload_dgvStockList uses to index
            // cells, for example RJC_dgvStockList["seq", row].
            DataGridViewTextBoxColumn kseq = dgvHelper.CreateDgvTextBoxColumn("seq", "seq", "ลำดับ");
            kseq.ReadOnly = true;
            kseq.FillWeight = 60;
            kseq.DefaultCellStyle.Font = new Font(RJC_dgvStockList.Font, FontStyle.Italic);
            kseq.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Hidden columns still receive values on reload, so each row carries its lo_id, PO
            // number, receipt number, unit and order type without showing them.
            DataGridViewTextBoxColumn kloId = dgvHelper.CreateDgvTextBoxColumn("loId", "lo_id", "");
            kloId.Visible = false;

            DataGridViewTextBoxColumn kpoNo = dgvHelper.CreateDgvTextBoxColumn("poNo", "po_no", "");
            kpoNo.Visible = false;

            DataGridViewTextBoxColumn kreceiptNo = dgvHelper.CreateDgvTextBoxColumn("receiptNo", "receipt_no", "");
            kreceiptNo.Visible = false;

            DataGridViewTextBoxColumn kunitId = dgvHelper.CreateDgvTextBoxColumn("unitId", "unit_id", "");
            kunitId.Visible = false;

            DataGridViewTextBoxColumn korderType = dgvHelper.CreateDgvTextBoxColumn("orderType", "order_type", "");
            korderType.Visible = false;

            DataGridViewTextBoxColumn kitemCode = dgvHelper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัส");
            kitemCode.ReadOnly = true;
            kitemCode.FillWeight = 90;

            DataGridViewTextBoxColumn ktradeName = dgvHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            ktradeName.ReadOnly = true;
            ktradeName.FillWeight = 130;

            DataGridViewTextBoxColumn klotNo = dgvHelper.CreateDgvTextBoxColumn("lotNo", "lot_no", "ล็อต");
            klotNo.ReadOnly = true;
            klotNo.FillWeight = 115;

            DataGridViewTextBoxColumn klocId = dgvHelper.CreateDgvTextBoxColumn("locId", "loc_id", "ที่เก็บ");
            klocId.ReadOnly = true;
            klocId.FillWeight = 75;
            klocId.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // locOnhand keeps the formatted quantity alone, while the visible locOnhandText adds
            // the unit description.
            DataGridViewTextBoxColumn klocOnhand = dgvHelper.CreateDgvTextBoxColumn("locOnhand", "loc_onhand", "");
            klocOnhand.Visible = false;

            DataGridViewTextBoxColumn klocOnhandText = dgvHelper.CreateDgvTextBoxColumn("locOnhandText", "loc_onhand_text", "คงเหลือ");
            klocOnhandText.ReadOnly = true;
            klocOnhandText.FillWeight = 110;
            klocOnhandText.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn kexpireDate = dgvHelper.CreateDgvTextBoxColumn("expireDate", "lot_expire_date", "วันหมดอายุ");
            kexpireDate.ReadOnly = true;
            kexpireDate.FillWeight = 115;
            kexpireDate.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The second argument is empty; the reload fills this label from order_type instead.
            DataGridViewTextBoxColumn korderTypeText = dgvHelper.CreateDgvTextBoxColumn("orderTypeText", "", "");
            korderTypeText.ReadOnly = true;
            korderTypeText.FillWeight = 75;
            korderTypeText.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            korderTypeText.CellTemplate.Style.ForeColor = Color.Chocolate;

            DataGridViewCheckBoxColumn kisSuppress = dgvHelper.CreateDgvCheckBoxColumn("isSuppress", "is_suppress", "ระงับ");
            kisSuppress.Visible = false;

            //--
            RJC_dgvStockList.Columns.Add(kseq);
            RJC_dgvStockList.Columns.Add(kloId);
            RJC_dgvStockList.Columns.Add(kpoNo);
            RJC_dgvStockList.Columns.Add(kreceiptNo);
            RJC_dgvStockList.Columns.Add(kunitId);
            RJC_dgvStockList.Columns.Add(korderType);
            RJC_dgvStockList.Columns.Add(kitemCode);
            RJC_dgvStockList.Columns.Add(ktradeName);
            RJC_dgvStockList.Columns.Add(klotNo);
            RJC_dgvStockList.Columns.Add(klocId);
            RJC_dgvStockList.Columns.Add(klocOnhand);
            RJC_dgvStockList.Columns.Add(klocOnhandText);
            RJC_dgvStockList.Columns.Add(kexpireDate);
            RJC_dgvStockList.Columns.Add(korderTypeText);
            RJC_dgvStockList.Columns.Add(kisSuppress);
        }

        private string RJC_get_selected_filterItemType()
        {
            string selValue = "*";
            // The value is looked up only when the selected index is inside both the array and the
            // combo's range; otherwise "*" (no filter) is returned. For example, with 3 values,
            // index 2 returns the third value, while -1 or 3 returns "*".
            if (RJC_cboFilterItemTypeValues.Length > RJC_cboFilterItemType.SelectedIndex)
            {
                if (RJC_cboFilterItemType.SelectedIndex > -1)
                {
                    selValue = RJC_cboFilterItemTypeValues[RJC_cboFilterItemType.SelectedIndex];
                }
            }
            return selValue;
        }

        private string RJC_get_selected_filterMedType()
        {
            string selValue = "*";
            if (RJC_cboFilterMedTypeValues.Length > RJC_cboFilterMedType.SelectedIndex)
            {
                if (RJC_cboFilterMedType.SelectedIndex > -1)
                {
                    selValue = RJC_cboFilterMedTypeValues[RJC_cboFilterMedType.SelectedIndex];
                }
            }
            return selValue;
        }

        private void RJC_reload_dgvStockList()
        {
            RJC_dgvStockList.Rows.Clear();
            bool display_medType = false;

            string selectFilterItemType = RJC_get_selected_filterItemType();
            DTO_ItemType dtoItemType = new DTO_ItemType();
            dtoItemType.Connection = NewDbConnection();
            dtoItemType.dbOpen();
            // With no item-type filter, the medicine-type filter applies if any item type is
            // flagged as a drug type; with a chosen type, it applies only if that type is a drug
            // type, and never when the chosen value is empty.
            bool isDrugTypeRowExist = dtoItemType.HasIsDrugTypeRow();
            if (selectFilterItemType == "*" && isDrugTypeRowExist)
            {
                display_medType = true;
            }
            else
            {
                if (selectFilterItemType != string.Empty)
                {
                    if (dtoItemType.GetIsDrugType(selectFilterItemType))
                    {
                        display_medType = true;
                    }
                }
            }
            dtoItemType.dbClose();

            string sqlCmd = "";
            string sqlCmd_select = "";
            string sqlCmd_from = "";
            string sqlCmd_where = "";
            string sqlCmd_orderby = "";

            // Chooses the alias of inv_item, which is c in the barcode query and b in the other
            // two queries, so the item-type and med-type conditions always target the item table.
            string prefix_a = (RJC_radSearchBarcode.Checked && (RJC_tbxTextSearch.Text.Trim() != string.Empty)) ? "c." : "b.";
            if (selectFilterItemType != "*")
            {
                if (sqlCmd_where != string.Empty) sqlCmd_where += " AND ";
                // The filter conditions gathered here are appended to whichever of the three
                // queries is built below.
                sqlCmd_where += prefix_a + "item_type='" + selectFilterItemType + "'";
            }
            if (display_medType)
            {
                string selectFilterMedType = RJC_get_selected_filterMedType();
                if (selectFilterMedType != "*")
                {
                    if (sqlCmd_where != string.Empty) sqlCmd_where += " AND ";
                    sqlCmd_where += prefix_a + "med_type_id='" + selectFilterMedType + "'";
                }
            }
            if (RJC_tbxTextSearch.Text.Trim() != string.Empty)
            {
                // Upper-cased so it matches the UPPER(...) comparisons in the name and code
                // search; the barcode query compares this upper-cased text directly against
                // a.barcode.
                string str_search = RJC_tbxTextSearch.Text.ToUpper();
                string str_search_find = str_search.Replace("'", "''");
                // Backslashes are doubled because the pattern sits inside a PostgreSQL E''
                // escape-string literal, where a single backslash starts an escape sequence.
                str_search_find = str_search_find.Replace("\\", "\\\\");
                if (RJC_radSearchBarcode.Checked)
                {
                    // Barcode search starts from inv_item_unit_data to match a.barcode, keeps only
                    // lots with positive on-hand received on this vendor's purchase orders, and
                    // always sorts by trade name. With the condition box checked, a leading %
                    // makes it a contains match ('%AB%'); unchecked, it is a prefix match ('AB%').
                    sqlCmd = "SELECT 0 AS seq, b.lo_id, e.po_no, e.receipt_no, b.owner_id, a.item_code, c.trade_name, b.lot_no, b.loc_id, b.loc_onhand, b.unit_id, d.lot_expire_date, f.order_type, c.is_suppress, g.unit_desc_local AS unit_desc " +
                        "FROM inv_item_unit_data AS a " +
                        "INNER JOIN inv_loc_onhand AS b ON a.item_code=b.item_code " +
                        "INNER JOIN inv_item AS c ON a.item_code=c.item_code " +
                        "INNER JOIN inv_lot AS d ON b.lot_no=d.lot_no " +
                        "INNER JOIN pur_order_detail AS e ON b.lot_no=e.receive_lot_no " +
                        "INNER JOIN pur_order AS f ON e.po_no=f.po_no " +
                        "LEFT JOIN inv_unit AS g ON b.unit_id=g.unit_id " +
                        "WHERE b.loc_onhand>0 AND f.vendor_id='" + RJC_mccVendorId.Text.Replace("'", "''") + "'" +
                        ((RJC_cbxHideSuppressItem.Checked) ? " AND NOT c.is_suppress" : "") +
                        " AND a.barcode LIKE E'" + ((RJC_cbxSearchCond.Checked) ? "%" : "") + str_search_find + "%'" +
                        ((sqlCmd_where != string.Empty) ? " AND " + sqlCmd_where : "") +
                        " ORDER BY c.trade_name";
                }
                else
                {
                    // Trade name and item code search share one query shape; the radio button
                    // picks which column is upper-cased and matched and which column sorts the
                    // result.
                    sqlCmd = "SELECT 0 AS seq, a.lo_id, d.po_no, d.receipt_no, a.owner_id, a.item_code, b.trade_name, a.lot_no, a.loc_id, a.loc_onhand, a.unit_id, c.lot_expire_date, e.order_type, b.is_suppress, f.unit_desc_local AS unit_desc " +
                        "FROM inv_loc_onhand AS a " +
                        "INNER JOIN inv_item AS b ON a.item_code=b.item_code " +
                        "INNER JOIN inv_lot AS c ON a.lot_no=c.lot_no " +
                        "INNER JOIN pur_order_detail AS d ON a.lot_no=d.receive_lot_no " +
                        "INNER JOIN pur_order AS e ON d.po_no=e.po_no " +
                        "LEFT JOIN inv_unit AS f ON a.unit_id=f.unit_id";
                    if (sqlCmd_where != string.Empty) sqlCmd_where += " AND ";
                    sqlCmd_where += "UPPER(" + ((RJC_radSearchTradeName.Checked) ? "b.trade_name" : "a.item_code") + ") LIKE E'" + ((RJC_cbxSearchCond.Checked) ? "%" : "") + str_search_find + "%'";
                    if (RJC_cbxHideSuppressItem.Checked)
                    {
                        if (sqlCmd_where != string.Empty) sqlCmd_where += " AND ";
                        sqlCmd_where += "NOT b.is_suppress";
                    }
                    // Despite its name, sqlCmd_from holds the WHERE clause: positive on-hand, the
                    // vendor from RJC_mccVendorId, then any gathered filters joined with AND.
                    sqlCmd_from = " WHERE a.loc_onhand>0 AND e.vendor_id='" + RJC_mccVendorId.Text.Replace("'", "''") + "'";
                    if (sqlCmd_where != string.Empty) sqlCmd_from += " AND " + sqlCmd_where;
                    sqlCmd_orderby = " ORDER BY " + ((RJC_radSearchTradeName.Checked) ? "b.trade_name" : "a.item_code");
                    sqlCmd += sqlCmd_from;
                    sqlCmd += sqlCmd_orderby;
                }
            }
            else
            {
                // With no search text, the query lists every lot in stock for the vendor, filtered
                // only by the item type, med type and hide-suppressed conditions.
                sqlCmd = "SELECT 0 AS seq, a.lo_id, d.po_no, d.receipt_no, a.owner_id, a.item_code, b.trade_name, a.lot_no, a.loc_id, a.loc_onhand, a.unit_id, c.lot_expire_date, e.order_type, b.is_suppress, f.unit_desc_local AS unit_desc " +
                    "FROM inv_loc_onhand AS a " +
                    "INNER JOIN inv_item AS b ON a.item_code=b.item_code " +
                    "INNER JOIN inv_lot AS c ON a.lot_no=c.lot_no " +
                    "INNER JOIN pur_order_detail AS d ON a.lot_no=d.receive_lot_no " +
                    "INNER JOIN pur_order AS e ON d.po_no=e.po_no " +
                    "LEFT JOIN inv_unit AS f ON a.unit_id=f.unit_id";
                if (RJC_cbxHideSuppressItem.Checked)
                {
                    if (sqlCmd_where != string.Empty) sqlCmd_where += " AND ";
                    sqlCmd_where += "NOT b.is_suppress";
                }
                sqlCmd_from = " WHERE a.loc_onhand>0 AND e.vendor_id='" + RJC_mccVendorId.Text.Replace("'", "''") + "'";
                if (sqlCmd_where != string.Empty) sqlCmd_from += " AND " + sqlCmd_where;
                sqlCmd_orderby = " ORDER BY " + ((RJC_radSearchTradeName.Checked) ? "b.trade_name" : "a.item_code");
                sqlCmd += sqlCmd_from;
                sqlCmd += sqlCmd_orderby;
            }
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();
            DataTable returnedTable = dtoItem.GetDataTable(sqlCmd);
            // The query returns 0 for every seq, so the numbers 1..n are written here in the order
            // the query returned the rows.
            for (int i = 0; i < returnedTable.Rows.Count; i++) returnedTable.Rows[i]["seq"] = (i + 1);
            if (returnedTable.Rows.Count > 0)
            {
                int gridRowIndex = -1;
                for (int i = 0; i < returnedTable.Rows.Count; i++)
                {
                    gridRowIndex = RJC_dgvStockList.Rows.Add();
                    Color expireDate_color = Color.Green;
                    string expireDate_str = string.Empty;
                    // Consignment rows (order_type C) get a fixed Thai label in orderTypeText; all
                    // other rows leave it blank.
                    string ord_type_text = (returnedTable.Rows[i]["order_type"].ToString() == "C") ? "ฝากขาย" : "";

                    if (returnedTable.Rows[i]["lot_expire_date"] != null)
                    {
                        // A database null converts to an empty string, so a missing expiry date
                        // leaves the cell blank and green.
                        if (returnedTable.Rows[i]["lot_expire_date"].ToString() != string.Empty)
                        {
                            DateTime expireDate = UTIL_Data.ToDateTime(returnedTable.Rows[i]["lot_expire_date"]);
                            expireDate_str = expireDate.ToShortDateString();
                            // An expiry date on or before today turns the cell red; for example, a
                            // lot expiring today is shown red, and one expiring tomorrow stays
                            // green.
                            if (expireDate.Date <= DateTime.Today.Date)
                            {
                                expireDate_color = Color.Red;
                            }
                        }
                    }
                    RJC_dgvStockList["seq", gridRowIndex].Value = returnedTable.Rows[i]["seq"].ToString();
                    RJC_dgvStockList["loId", gridRowIndex].Value = returnedTable.Rows[i]["lo_id"].ToString();
                    RJC_dgvStockList["poNo", gridRowIndex].Value = returnedTable.Rows[i]["po_no"].ToString();
                    RJC_dgvStockList["receiptNo", gridRowIndex].Value = returnedTable.Rows[i]["receipt_no"].ToString();
                    RJC_dgvStockList["unitId", gridRowIndex].Value = returnedTable.Rows[i]["unit_id"].ToString();
                    RJC_dgvStockList["orderType", gridRowIndex].Value = returnedTable.Rows[i]["order_type"].ToString();
                    RJC_dgvStockList["itemCode", gridRowIndex].Value = returnedTable.Rows[i]["item_code"].ToString();
                    RJC_dgvStockList["tradeName", gridRowIndex].Value = returnedTable.Rows[i]["trade_name"].ToString();
                    RJC_dgvStockList["lotNo", gridRowIndex].Value = returnedTable.Rows[i]["lot_no"].ToString();
                    RJC_dgvStockList["locId", gridRowIndex].Value = returnedTable.Rows[i]["loc_id"].ToString();
                    RJC_dgvStockList["locOnhand", gridRowIndex].Value = UTIL_Data.ToProperText(returnedTable.Rows[i]["loc_onhand"], APP_Config.QtyDecimal);
                    // Example: loc_onhand 12 with unit description Box shows as 12 Box, with the
                    // number formatted by APP_Config.QtyDecimal.
                    RJC_dgvStockList["locOnhandText", gridRowIndex].Value = UTIL_Data.ToProperText(returnedTable.Rows[i]["loc_onhand"], APP_Config.QtyDecimal) + " " + returnedTable.Rows[i]["unit_desc"].ToString();
                    RJC_dgvStockList["expireDate", gridRowIndex].Value = expireDate_str;
                    RJC_dgvStockList["expireDate", gridRowIndex].Style.ForeColor = expireDate_color;
                    RJC_dgvStockList["orderTypeText", gridRowIndex].Value = ord_type_text;
                    RJC_dgvStockList["isSuppress", gridRowIndex].Value = UTIL_Data.ToBoolean(returnedTable.Rows[i]["is_suppress"]);
                }
            }
            dtoItem.dbClose();

            //--
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            // Runs after all rows are filled, passing the isSuppress and seq columns to the row
            // formatter.
            dgvHelper.SetFormatRows(ref RJC_dgvStockList, "isSuppress", false, "seq");

            //--set first row selected
            RJC_do_dgvStockList_Selected();
        }

        private void RJC_set_dgvRejectList()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            // The grid is rebuilt from scratch, as with the stock grid, and uses the Type3
            // defaults instead of Type1.
            dgvHelper.RemoveAllColumns(ref RJC_dgvRejectList);
            dgvHelper.SetDefaultPropertiesType3(ref RJC_dgvRejectList);
            RJC_dgvRejectList.DefaultCellStyle.Font = RJC_dgvRejectListFont;

            DataGridViewTextBoxColumn krejectDetailId = dgvHelper.CreateDgvTextBoxColumn("rjDetailId", "rj_detail_id", "");
            krejectDetailId.ReadOnly = true;
            krejectDetailId.Visible = false;

            DataGridViewTextBoxColumn kitemCode = dgvHelper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัส");
            kitemCode.ReadOnly = true;
            kitemCode.FillWeight = 105;

            DataGridViewTextBoxColumn ktradeName = dgvHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            ktradeName.ReadOnly = true;
            ktradeName.FillWeight = 150;

            DataGridViewTextBoxColumn klotNo = dgvHelper.CreateDgvTextBoxColumn("lotNo", "lot_no", "ล็อต");
            klotNo.ReadOnly = true;
            klotNo.FillWeight = 135;

            DataGridViewTextBoxColumn klocId = dgvHelper.CreateDgvTextBoxColumn("locId", "loc_id", "ที่เก็บ");
            klocId.ReadOnly = true;
            klocId.FillWeight = 85;
            klocId.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The quantity column has no data property, so its cells are filled by code elsewhere.
            DataGridViewTextBoxColumn kqty = dgvHelper.CreateDgvTextBoxColumn("qty", "", "ส่งคืน");
            kqty.ReadOnly = true;
            kqty.FillWeight = 100;
            kqty.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn kcreditNoteAmount = dgvHelper.CreateDgvTextBoxColumn("creditNoteAmount", "creditnote_amount", "รวมเงิน");
            kcreditNoteAmount.ReadOnly = true;
            kcreditNoteAmount.FillWeight = 100;
            kcreditNoteAmount.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn korderTypeText = dgvHelper.CreateDgvTextBoxColumn("orderTypeText", "", "");
            korderTypeText.ReadOnly = true;
            korderTypeText.FillWeight = 85;
            korderTypeText.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            korderTypeText.CellTemplate.Style.ForeColor = Color.Chocolate;

            // This image column only gets its icons when
            // RJC_create_image_buttons_on_dgv_rejectItems runs after rows are added.
            DataGridViewImageColumn kdelete = dgvHelper.CreateDgvImageColumn("delete", "ลบ");
            kdelete.FillWeight = 40;

            //--
            RJC_dgvRejectList.Columns.Add(krejectDetailId);
            RJC_dgvRejectList.Columns.Add(kitemCode);
            RJC_dgvRejectList.Columns.Add(ktradeName);
            RJC_dgvRejectList.Columns.Add(klotNo);
            RJC_dgvRejectList.Columns.Add(klocId);
            RJC_dgvRejectList.Columns.Add(kqty);
            RJC_dgvRejectList.Columns.Add(kcreditNoteAmount);
            RJC_dgvRejectList.Columns.Add(korderTypeText);
            RJC_dgvRejectList.Columns.Add(kdelete);
        }

        private void RJC_create_image_buttons_on_dgv_rejectItems()
        {
            //--- ปุ่มลบรายการ
            for (int i = 0; i < RJC_dgvRejectList.Rows.Count; i++)
            {
                // The cast relies on "delete" being the image column created in
                // RJC_set_dgvRejectList; each existing row gets the delete icon, so this must run
                // again after any reload adds rows.
                DataGridViewImageCell buttonCell = (DataGridViewImageCell)RJC_dgvRejectList["delete", i];
                buttonCell.Value = Resources.grid_bt_delete01;
            }
        }
     }
}
