/*
 * Runs the lot-information part of FormIM. Function keys and Ctrl shortcuts move focus between the
 * search box, the grids and the date fields, or re-sort the item grid. The filter combo boxes are
 * filled from the item-type and med-type tables, and the expire-date era is read from and written
 * to system config. The data flows in a chain: LIF_reload_dgv_itemlist builds a SQL query from the
 * filters and search text, LIF_reload_dgv_lotlist lists the selected item's lots with summed
 * on-hand, and LIF_reload_dgv_lotpricelist shows stock, cost and price per unit for the lot in
 * LIF_tbxLotNo. LIF_SwitchOn_* flags are cleared around programmatic changes so the matching event
 * handlers skip them, and every DTO here gets its own new connection that is opened and then
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;

namespace BradeLix
{
    public partial class FormIM : UI_Screen
    {

        // PROCEDURE & FUNCTION : KEY BOARD EVENT ==========================================

        private void LIF_ShortCutKey_Excecute(KeyEventArgs e)
        {
            // ACTIVE WHEN KEY "CTRL" PRESSED ----------------------------------------------

            if (e.Control == false)
            {

                // Event  ALL KEY ----------------------------------------------------------

                switch (e.KeyCode)
                {
                    // This switch runs only when Ctrl is not held, so F3 to F12 act as plain keys.
                    // F3 hands the era toggle to LIF_switchUsingEra.
                    case Keys.F3: // สลับวันเดือนปี พ.ศ/ค.ศ ------------------
                        LIF_switchUsingEra();
                        break;

                    case Keys.F4: // ไปที่ Item List -----------------------

                        // Focus moves to the grid first, so the CurrentCell change below happens
                        // inside the focused grid.
                        LIF_dgvItemList.Focus();
                        // HasRowSelected guards the SelectedRows[0] access. With no selected row,
                        // the grid only receives focus.
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref LIF_dgvItemList, "itemCode"))
                        {
                            // Moving CurrentCell onto the selected row's code column puts keyboard
                            // navigation on that row rather than on a stale current cell.
                            LIF_dgvItemList.CurrentCell = LIF_dgvItemList.SelectedRows[0].Cells["itemCode"];
                        }
                        break;

                    case Keys.F5: // ไปที่ Lot List -------------------------

                        LIF_dgvLotList.Focus();
                        // Same pattern as F4, applied to the lot grid and its lotNo column.
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref LIF_dgvLotList, "lotNo"))
                        {
                            LIF_dgvLotList.CurrentCell = LIF_dgvLotList.SelectedRows[0].Cells["lotNo"];
                        }
                        break;

                    case Keys.F6: // ค้นหาด้วย "รหัสยา" ------------------
                        // Checking the radio sets the search field that LIF_reload_dgv_itemlist
                        // reads. SelectAll lets new typing replace the previous search text.
                        LIF_radSearchItemCode.Checked = true;
                        LIF_tbxTextSearch.Focus();
                        LIF_tbxTextSearch.SelectAll();
                        break;

                    case Keys.F7: // ค้นหาด้วย "ชื่อการค้า" -----------------
                        // Trade-name mode also changes the item query's ORDER BY to trade_name.
                        LIF_radSearchTradeName.Checked = true;
                        LIF_tbxTextSearch.Focus();
                        LIF_tbxTextSearch.SelectAll();
                        break;

                    case Keys.F8: // ค้นหาด้วย "บาร์โค้ด" ------------------
                        // Barcode mode switches the item query to a join with inv_item_unit_data
                        // once search text is present.
                        LIF_radSearchBarcode.Checked = true;
                        LIF_tbxTextSearch.Focus();
                        LIF_tbxTextSearch.SelectAll();
                        break;

                    case Keys.F9: // ไปที่ "เลข Lot ของผู้ผลิต" ==========
                        // SelectAll lets the user overwrite the manufacturer lot number directly.
                        LIF_tbxMfgLotNo.Focus();
                        LIF_tbxMfgLotNo.SelectAll();
                        break;

                    case Keys.F10: // ไปที่ "วันหมดอายุ" ==================
                        LIF_mtbExpireDate.Focus();
                        // Select(0, 0) puts the caret at the first position of the masked box, so
                        // typing fills the mask from the start.
                        LIF_mtbExpireDate.Select(0, 0);
                        break;

                    case Keys.F11: // ไปที่ Lot Unit Price List ========
                        LIF_dgvLotPriceList.Focus();
                        if (LIF_dgvLotPriceList.Rows.Count > 0)
                        {
                            // Keeps the row of the current cell, or row 0 when there is none, and
                            // only changes the column. The Rows.Count check prevents indexing an
                            // empty grid.
                            int rowIndex = (LIF_dgvLotPriceList.CurrentCell != null) ? LIF_dgvLotPriceList.CurrentCell.RowIndex : 0;
                            // Targets the btLotUnitPrice button column built in
                            // LIF_set_dgv_lotpricelist.
                            LIF_dgvLotPriceList.CurrentCell = LIF_dgvLotPriceList["btLotUnitPrice", rowIndex];
                        }
                        break;

                    case Keys.F12: // ไปที่ Item Unit Price List =======
                        LIF_dgvItemPriceList.Focus();
                        if (LIF_dgvItemPriceList.Rows.Count > 0)
                        {
                            // Same row-keeping logic as F11, applied to the item price grid and
                            // its btItemUnitPrice column.
                            int rowIndex = (LIF_dgvItemPriceList.CurrentCell != null) ? LIF_dgvItemPriceList.CurrentCell.RowIndex : 0;
                            LIF_dgvItemPriceList.CurrentCell = LIF_dgvItemPriceList["btItemUnitPrice", rowIndex];
                        }
                        break;

                }
            }
            else
            {

                // Command KEY --------------------------------------------------------------

                switch (e.KeyCode)
                {
                    // Only Ctrl+H, J, N and M are handled in the Ctrl branch. Any other Ctrl
                    // combination falls through and does nothing.
                    case Keys.H: // sort ASC item code -------------------------------------

                        LIF_dgvItemListSortItemAsc();
                        break;

                    case Keys.J: // sort DESC item code -------------------------------------

                        LIF_dgvItemListSortItemDesc();
                        break;

                    case Keys.N: // sort ASC trade name -------------------------------------

                        LIF_dgvItemListSortNameAsc();
                        break;

                    case Keys.M: // sort DESC trade name -------------------------------------

                        LIF_dgvItemListSortNameDesc();
                        break;
                }
            }
        }

        // PROCEDURE & FUNCTION : FILTER COMBO BOX =========================================

        private void LIF_rebuild_cboFilterItemType()
        {
            // Builds the item-type filter from the item type table. The extra label array and the
            // extra value array are paired by position: the show-all entry maps to "*" and the
            // unspecified entry maps to string.Empty.
            DTO_ItemType dtoItemType = new DTO_ItemType();
            dtoItemType.Connection = NewDbConnection();
            dtoItemType.dbOpen();

            // LIF_cboFilterItemTypeValues is the parallel value array that
            // LIF_get_selected_filterItemType indexes by SelectedIndex.
            dtoItemType.CustomComboBox(ref LIF_cboFilterItemType, ref LIF_cboFilterItemTypeValues
                , "item_type_desc"
                , "item_type", ""
                , new string[] { "item_type" }
                , new string[] { "*** แสดงทุกหมวด ***", "--- ไม่ระบุ ---" }
                , new string[] { "*", string.Empty });

            dtoItemType.dbClose();

            // The switch is cleared so that setting index 0 here is ignored by the
            // SelectedIndexChanged handler. It is switched back on right after.
            LIF_SwitchOn_cboFilterItemType_SelectedIndexChanged = false;
            LIF_cboFilterItemType.SelectedIndex = 0;
            LIF_SwitchOn_cboFilterItemType_SelectedIndexChanged = true;
        }

        private void LIF_rebuild_cboFilterMedType()
        {
            DTO_MedType dtoMedType = new DTO_MedType();
            dtoMedType.Connection = NewDbConnection();
            dtoMedType.dbOpen();

            // Only med types whose is_suppress is false are listed. The single extra leading entry
            // maps to "*", meaning no med-type filter.
            dtoMedType.CustomComboBox(ref LIF_cboFilterMedType, ref LIF_cboFilterMedTypeValues
                , "med_type_desc", "med_type_id"
                , "NOT is_suppress"
                , new string[] { "med_type_id" }
                , new string[] { "*** แสดงทุกประเภทยา ***" }
                , new string[] { "*" });

            dtoMedType.dbClose();

            // Same switch pattern as the item-type combo, so resetting to the show-all entry does
            // not trigger a reload.
            LIF_SwitchOn_cboFilterMedType_SelectedIndexChanged = false;
            LIF_cboFilterMedType.SelectedIndex = 0;
            LIF_SwitchOn_cboFilterMedType_SelectedIndexChanged = true;
        }

        // EXPIRE DATE -----------------------------------------------------------------

        public void LIF_ResetExpireDateEraButton()
        {
            // Both radio switches are cleared, so checking a radio from the stored config does not
            // run the handlers that would save the era back.
            LIF_SwitchOn_radAD_CheckedChanged = false;
            LIF_SwitchOn_radBE_CheckedChanged = false;

            DTO_Sys_Config dtoConfig = new DTO_Sys_Config();
            dtoConfig.Connection = NewDbConnection();
            dtoConfig.dbOpen();
            // Any value other than exactly "BE" falls to the else branch, so the Christian era is
            // the default.
            string configValue = dtoConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_expireDateEra);

            if (configValue == "BE")
            {
                LIF_radBE.Checked = true;
                LIF_expireDateEra = Era.BuddhistEra;
            }
            else // "AD"
            {
                LIF_radAD.Checked = true;
                LIF_expireDateEra = Era.ChristianEra;
            }
            dtoConfig.dbClose();

            LIF_SwitchOn_radAD_CheckedChanged = true;
            LIF_SwitchOn_radBE_CheckedChanged = true;
        }

        /// <summary>
        /// The field is set before the database write. The in-memory era therefore changes even
        /// when SetSystemConfig reports failure, and the return value only reflects the write.
        /// </summary>
        public bool LIF_SaveExpireDateEra(Era era)
        {
            bool isSuccess = false;
            LIF_expireDateEra = era;

            DTO_Sys_Config dtoConfig = new DTO_Sys_Config();
            dtoConfig.Connection = NewDbConnection();
            dtoConfig.dbOpen();

            // The era is stored as the same two codes that LIF_ResetExpireDateEraButton compares
            // against.
            string configValue = (era == Era.BuddhistEra) ? "BE" : "AD";
            isSuccess = dtoConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_expireDateEra, configValue);
            dtoConfig.dbClose();

            return isSuccess;
        }

        private void LIF_set_expiredate_color()
        {
            // The text colour shows which era the expire date is written in: green for Buddhist,
            // medium blue for Christian.
            if (LIF_expireDateEra == Era.BuddhistEra) // Buddhist Era
                LIF_mtbExpireDate.ForeColor = Color.Green;
            else // Christian Era
                LIF_mtbExpireDate.ForeColor = Color.MediumBlue;
        }

        private void LIF_clear_expiredate_color()
        {
            // Black marks a box with no lot loaded, set by LIF_ReloadEraReferDate when
            // LIF_tbxLotNo is empty.
            LIF_mtbExpireDate.ForeColor = Color.Black;
        }

        public void LIF_ReloadEraReferDate()
        {
            // With no lot number, only the colour is reset. The date texts keep whatever they
            // showed before.
            if (LIF_tbxLotNo.Text != string.Empty)
            {
                DTO_Lot dtoLot = new DTO_Lot();
                dtoLot.Connection = NewDbConnection();
                dtoLot.dbOpen();
                // Both dates are read by lot number through one DTO connection, which is closed
                // before any formatting.
                DateTime? receiveDate = dtoLot.GetReceiveDate(LIF_tbxLotNo.Text);
                DateTime? expireDate = dtoLot.GetExpireDate(LIF_tbxLotNo.Text);
                dtoLot.dbClose();

                // The th-TH culture uses the Thai Buddhist calendar by default, so "yyyy" prints
                // the BE year. For example, 15 March 2024 formats as 15/03/2567. en-GB prints the
                // Gregorian year.
                string era = (LIF_expireDateEra == Era.BuddhistEra) ? "th-TH" : "en-GB";
                System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(era);

                if (receiveDate != null)
                {
                    // "dd MMMM yyyy" spells out the month name in the chosen culture's language.
                    LIF_tbxLotReceiveDate.Text = ((DateTime)receiveDate).ToString("dd MMMM yyyy", cultureInfo);
                }
                else
                {
                    LIF_tbxLotReceiveDate.Text = "-";
                }

                // Validation switches are off while the text is written, so the date's own
                // handlers do not treat the programmatic change as user input.
                LIF_SwitchOn_mtbExpireDate_Validating = false;
                LIF_SwitchOn_mtbExpireDate_Validated = false;
                if (expireDate != null)
                {
                    LIF_mtbExpireDate.Text = ((DateTime)expireDate).ToString("dd/MM/yyyy", cultureInfo);
                }
                else
                {
                    // A lot without an expire date shows LIF_ExpireDateBlankText in the masked
                    // box.
                    LIF_mtbExpireDate.Text = LIF_ExpireDateBlankText;
                }
                // The displayed text is remembered in LIF_mem_mtbExpireDate as the baseline for
                // later comparison.
                LIF_mem_mtbExpireDate = LIF_mtbExpireDate.Text;

                LIF_SwitchOn_mtbExpireDate_Validating = true;
                LIF_SwitchOn_mtbExpireDate_Validated = true;

                // The colour is set only after the text, so it always matches the era used to
                // format the date.
                LIF_set_expiredate_color();
            }
            else
            {
                LIF_clear_expiredate_color();
            }
        }

        // PROCEDURE & FUNCTION : DATAGRIDVIEW ITEM LIST =================================

        private string LIF_get_selected_item_code()
        {
            // Returns string.Empty when no row is selected. Callers check this value before using
            // it in queries.
            string itemCode = string.Empty;

            if (UTIL_DataGridViewHelper.HasRowSelected(ref LIF_dgvItemList, "itemCode"))
            {
                itemCode = LIF_dgvItemList.SelectedRows[0].Cells["itemCode"].Value.ToString();
            }

            return itemCode;
        }

        private string LIF_get_selected_lot_no()
        {
            // The lot number comes from the lot text box, not from the lot grid's selection, so
            // the price list follows whatever that box holds.
            return LIF_tbxLotNo.Text;
        }

        private void LIF_set_dgv_itemlist()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            // REMOVE COLUMNS
            dgvHelper.RemoveAllColumns(ref LIF_dgvItemList);

            // SET DefaultProperties
            dgvHelper.SetDefaultPropertiesType1(ref LIF_dgvItemList);

            // Create DataGridViewColumn

            DataGridViewTextBoxColumn colSeq = dgvHelper.CreateDgvTextBoxColumn("seq", "seq", "ลำดับ");
            // The seq column displays the 1-based row numbers written by LIF_reload_dgv_itemlist.
            // The query itself returns 0 for seq.
            colSeq.ReadOnly = true;
            colSeq.FillWeight = 23;
            colSeq.DefaultCellStyle.Font = new Font(LIF_dgvItemList.Font, FontStyle.Italic);
            colSeq.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn colItemCode = dgvHelper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสยา");
            colItemCode.ReadOnly = true;
            colItemCode.FillWeight = 50;
            // The tooltip points to column-header click sorting. Ctrl+H and Ctrl+J do the same
            // sort from the keyboard.
            colItemCode.ToolTipText = "คลิ๊ก ! เพื่อจัดเรียงตามรหัสสินค้า";

            DataGridViewTextBoxColumn colTradeName = dgvHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            colTradeName.ReadOnly = true;
            colTradeName.ToolTipText = "คลิ๊ก ! เพื่อจัดเรียงตามชื่อการค้า";

            // This hidden column binds is_suppress so the row formatter can read it after each
            // reload.
            DataGridViewCheckBoxColumn colIsSuppress = dgvHelper.CreateDgvCheckBoxColumn("isSuppress", "is_suppress", "ระงับ");
            colIsSuppress.Visible = false;

            // ADD COLUMNS
            LIF_dgvItemList.Columns.Add(colSeq);
            // The columns are added in display order: seq, code, trade name, hidden suppress flag.
            LIF_dgvItemList.Columns.Add(colItemCode);
            LIF_dgvItemList.Columns.Add(colTradeName);
            LIF_dgvItemList.Columns.Add(colIsSuppress);

        }

        private string LIF_get_selected_filterItemType()
        {
            // Falls back to "*" (no filter) when nothing is selected (SelectedIndex -1) or the
            // index is past the values array, for example before the combo is built.
            string filterItemType = "*";

            if (LIF_cboFilterItemTypeValues.Length > LIF_cboFilterItemType.SelectedIndex)
            {
                if (LIF_cboFilterItemType.SelectedIndex > -1)
                {
                    // Example: the second entry gives values[1], which is string.Empty, and the
                    // query then filters on item_type=''.
                    filterItemType = LIF_cboFilterItemTypeValues[LIF_cboFilterItemType.SelectedIndex];
                }
            }

            return filterItemType;
        }

        private string LIF_get_selected_filterMedType()
        {
            // Same index guards as the item-type getter, with "*" again meaning no filter.
            string LIF_filterMedType = "*";

            if (LIF_cboFilterMedTypeValues.Length > LIF_cboFilterMedType.SelectedIndex)
            {
                if (LIF_cboFilterMedType.SelectedIndex > -1)
                {
                    LIF_filterMedType = LIF_cboFilterMedTypeValues[LIF_cboFilterMedType.SelectedIndex];
                }
            }

            return LIF_filterMedType;
        }

        public void LIF_reload_dgv_itemlist()
        {

            // [ COMBO BOX FILTER ]--------------------------------------------------------

            // CHECK FOR DRUG CONDITION
            bool isDrugMode = false;
            // The item-type filter decides whether the med-type filter applies at all.
            string filterItemType = LIF_get_selected_filterItemType();

            // CHECK DATA
            DTO_ItemType dtoItemType = new DTO_ItemType();
            dtoItemType.Connection = NewDbConnection();
            dtoItemType.dbOpen();

            // Drug mode applies in two cases: all types are shown and at least one item type is
            // flagged as a drug type, or the selected type itself is a drug type. The unspecified
            // entry (empty string) never enables it.
            bool hasRowDrugType = dtoItemType.HasIsDrugTypeRow();
            if (filterItemType == "*" && hasRowDrugType)
            {
                isDrugMode = true;
            }
            else if (filterItemType != string.Empty)
            {
                if (dtoItemType.GetIsDrugType(filterItemType))
                {
                    isDrugMode = true;
                }
            }

            dtoItemType.dbClose();

            // PREPARE FILTER TEXT
            string qryStr = "";
            string whereStr = "";
            string whereStrA = "";
            string whereStrB = "";
            string osKeySearch = "";
            // In barcode search the query joins inv_item_unit_data a with inv_item b, so filter
            // columns need the "b." prefix. The prefix is set under the same condition that
            // selects the join query below.
            if (LIF_radSearchBarcode.Checked && LIF_tbxTextSearch.Text.Trim() != string.Empty) osKeySearch = "b."; // On SearchByBarcode

            // FILTER ITEM TYPE
            if (filterItemType != "*")
            {
                // whereStrA is a scratch copy of whereStr used while appending. Doubling single
                // quotes keeps a quote inside the value from ending the SQL literal.
                whereStrA = whereStr;
                whereStr = whereStrA + osKeySearch + @"item_type='" + filterItemType.Replace("'", "''") + "'";
            }

            // FILTER MED TYPE
            if (isDrugMode)
            {
                // The med-type filter is read only in drug mode. Otherwise the med-type combo is
                // ignored even when an entry is chosen.
                string filterMedType = LIF_get_selected_filterMedType();
                if (filterMedType != "*")
                {
                    // " AND " is added only when an earlier condition exists. Example: item type
                    // 01 and med type A give item_type='01' AND med_type_id='A'.
                    if (whereStr != string.Empty)
                        whereStr = whereStr + " AND ";

                    whereStrA = whereStr;
                    whereStr = whereStrA + osKeySearch + @"med_type_id='" + filterMedType.Replace("'", "''") + @"'";
                }
            }

            // FILTER TEXT KEY SEARCH ------------------------------------------
            if (LIF_tbxTextSearch.Text.Trim() != string.Empty)
            {
                // The search text is upper-cased. Code and trade-name searches compare against
                // UPPER(column); the barcode column is compared without UPPER.
                string FormatedtbxTextSearch = LIF_tbxTextSearch.Text.ToUpper();

                // REPLACE METHOD
                FormatedtbxTextSearch = FormatedtbxTextSearch.Replace(@"'", @"''");
                // Backslashes are doubled because the pattern goes into a PostgreSQL E'...'
                // string, where a backslash starts an escape sequence.
                FormatedtbxTextSearch = FormatedtbxTextSearch.Replace(@"\", @"\\");

                // SEARCH   BY     BARCODE -------------------
                if (LIF_radSearchBarcode.Checked)
                {
                    // NEW QUERY <- (1) SEARCH BY "NORMAL UNIT" ==========================================
                    qryStr = @"SELECT 0 AS seq, a.item_code, b.trade_name, b.is_suppress " +
                             @"FROM inv_item_unit_data AS a INNER JOIN inv_item AS b ON a.item_code=b.item_code " +
                             @"WHERE" + (whereStr != string.Empty ? " " + whereStr + " AND" : "") +
                             (LIF_cbxHideSuppressItem.Checked ? @" NOT b.is_suppress AND" : "") +
                             @" a.barcode LIKE E'" +
                             ((LIF_cbxSearchCond.Checked) ? "%" : "") +
                             FormatedtbxTextSearch + @"%'" + @" ORDER BY b.trade_name";
                }
                // SEARCH   BY     ITEM_CODE  &   TRADENAME  -------------------
                else
                {
                    // Code and trade-name searches query inv_item alone, so filter columns stay
                    // unqualified.
                    qryStr = "SELECT 0 AS seq, item_code, trade_name, is_suppress FROM inv_item";

                    whereStrA = whereStr;
                    // The search column follows the radio: trade_name when trade name is checked,
                    // otherwise item_code, including when barcode is checked but the text is
                    // empty.
                    whereStr = whereStrA + ((whereStrA != string.Empty) ? " AND " : "")
                            + "UPPER(" + ((LIF_radSearchTradeName.Checked) ? "trade_name" : "item_code") + ")" + @" LIKE E'"
                            + ((LIF_cbxSearchCond.Checked) ? "%" : "") + FormatedtbxTextSearch + @"%'";

                    // Hiding suppressed items is appended as the last condition.
                    if (LIF_cbxHideSuppressItem.Checked)
                    {
                        if (whereStr != string.Empty)
                            whereStr = whereStr + " AND ";
                        whereStr = whereStr + @"NOT is_suppress";
                    }

                    // WHERE is added only when at least one condition exists. The sort column
                    // matches the search column.
                    whereStrA = ((whereStr != string.Empty) ? " WHERE " : "");
                    string orderByStr = " ORDER BY " + ((LIF_radSearchTradeName.Checked) ? "trade_name" : "item_code");
                    qryStr = qryStr + whereStrA + whereStr + orderByStr;
                }

            }
            else // NO KEY SEARCH --------------------------------------------------
            {
                // QUERY =====================================================
                qryStr = "SELECT 0 AS seq, item_code, trade_name, is_suppress FROM inv_item";

                // Without search text, only the type filters and the suppress option restrict the
                // list.
                if (LIF_cbxHideSuppressItem.Checked)
                {
                    if (whereStr != string.Empty)
                        whereStr = whereStr + " AND ";
                    whereStr = whereStr + @"NOT is_suppress";
                }

                whereStrA = ((whereStr != string.Empty) ? " WHERE " : "");
                string orderByStr = " ORDER BY " + ((LIF_radSearchTradeName.Checked) ? "trade_name" : "item_code");
                qryStr = qryStr + whereStrA + whereStr + orderByStr;
            }

            // SEARCH PROCESSING --------------------------------------------------------

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();
            // The DataTable comes from the fully built SQL text, so every filter above must
            // already be part of qryStr.
            DataTable dataItem = dtoItem.GetDataTable(qryStr);

            // Overwrites the constant 0 seq with 1..n in query order, before binding.
            for (int i = 0; i < dataItem.Rows.Count; i++)
                dataItem.Rows[i]["seq"] = i + 1;

            // Binding replaces the grid's rows. The DTO is closed only after the table is already
            // held in memory.
            LIF_dgvItemList.DataSource = dataItem;
            dtoItem.dbClose();

            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            // The hidden isSuppress column and the seq column name are handed to the helper that
            // formats the bound rows.
            dgvHelper.SetFormatRows(ref LIF_dgvItemList, "isSuppress", false, "seq");

        }
        /// <summary>
        /// Reloads the list, then reselects the given item, or the first row when the code is
        /// empty. An empty grid leaves nothing selected.
        /// </summary>
        private void LIF_reload_dgv_itemlist(string selectItemCode)
        {
            LIF_reload_dgv_itemlist();

            if (LIF_dgvItemList.Rows.Count > 0)
            {
                if (selectItemCode != string.Empty)
                {
                    LIF_SelectItem(selectItemCode);
                }
                else
                {
                    UTIL_DataGridViewHelper.SelectFirstRow(ref LIF_dgvItemList);
                }
            }
        }

        private void LIF_dgvItemListSortItemAsc()
        {
            // Sorts the displayed rows by column. The query is not re-run.
            LIF_dgvItemList.Sort(LIF_dgvItemList.Columns["itemCode"], ListSortDirection.Ascending);
        }

        private void LIF_dgvItemListSortItemDesc()
        {
            LIF_dgvItemList.Sort(LIF_dgvItemList.Columns["itemCode"], ListSortDirection.Descending);
        }

        private void LIF_dgvItemListSortNameAsc()
        {
            LIF_dgvItemList.Sort(LIF_dgvItemList.Columns["tradeName"], ListSortDirection.Ascending);
        }

        private void LIF_dgvItemListSortNameDesc()
        {
            LIF_dgvItemList.Sort(LIF_dgvItemList.Columns["tradeName"], ListSortDirection.Descending);
        }


        // PROCEDURE & FUNCTION : DATAGRIDVIEW LOT LIST =================================

        private void LIF_set_dgv_lotlist()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            // REMOVE COLUMNS
            dgvHelper.RemoveAllColumns(ref LIF_dgvLotList);

            // SET DefaultProperties
            dgvHelper.SetDefaultPropertiesType1(ref LIF_dgvLotList);

            // CREATE DataGridViewColumn

            DataGridViewTextBoxColumn colLotNo = dgvHelper.CreateDgvTextBoxColumn("lotNo", "lot_no", "หมายเลขล็อต");
            // Lot rows are filled by code in LIF_reload_dgv_lotlist, not bound, so the data
            // property names here are not used for filling.
            colLotNo.ReadOnly = true;
            colLotNo.FillWeight = 140;

            DataGridViewTextBoxColumn colVendorId = dgvHelper.CreateDgvTextBoxColumn("vendorId", "vendor_id", "ผู้ขาย");
            colVendorId.ReadOnly = true;
            colVendorId.FillWeight = 80;
            // Vendor and owner cells show codes, and the names go into tooltips.
            colVendorId.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn colOwnerId = dgvHelper.CreateDgvTextBoxColumn("ownerId", "owner_id", "ฝากขายโดย");
            colOwnerId.ReadOnly = true;
            colOwnerId.FillWeight = 80;
            colOwnerId.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn colLotOnhand = dgvHelper.CreateDgvTextBoxColumn("lotOnhand", "lot_onhand", "คงเหลือ");
            // The hidden lotOnhand column carries the summed stock that LIF_set_format_row_lotlist
            // uses for row colours.
            colLotOnhand.Visible = false;

            // ADD COLUMNS
            LIF_dgvLotList.Columns.Add(colLotNo);
            LIF_dgvLotList.Columns.Add(colVendorId);
            LIF_dgvLotList.Columns.Add(colOwnerId);
            LIF_dgvLotList.Columns.Add(colLotOnhand);

        }

        private void LIF_reload_dgv_lotlist()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            // The selection switch is off while rows are removed, so clearing does not trigger the
            // lot-selection handler.
            LIF_SwitchOn_dgvLotList_SelectionChanged = false;
            dgvHelper.RemoveRows(ref LIF_dgvLotList);
            LIF_SwitchOn_dgvLotList_SelectionChanged = true;

            // With no item selected, the lot grid stays empty and this method does not refresh the
            // price list.
            if (LIF_dgvItemList.SelectedRows.Count > 0)
            {
                string itemCode = LIF_get_selected_item_code();

                // PROCESSING
                DTO_LotUnitData dtoLotUnitData = new DTO_LotUnitData();
                dtoLotUnitData.Connection = NewDbConnection();
                dtoLotUnitData.dbOpen();

                // LINK TABLE
                string[] linkTables = new string[] { "inv_lot" };
                // The link fields pair a.lot_no with b.lot_no, where a is inv_lot_unit_data and b
                // is inv_lot.
                string[] linkFields = new string[] { "lot_no", "lot_no" };
                JoinType[] joinTypes = new JoinType[] { JoinType.InnerJoin };

                // JOIN SELECT FIELD
                string[] joinMainSelectFields;
                // On-hand is summed across the lot's unit rows, one result row per lot, owner and
                // vendor.
                joinMainSelectFields = new string[] { "a.lot_no", "b.owner_id"
                , "SUM(a.lot_onhand) AS sum_of_onhand", "b.vendor_id" };
                string joinMainWhereStr = string.Empty;
                string groupByStr;
                string orderByStr;
                string[] joinMainOrderByFields;
                if (LIF_cbxHideZero.Checked)
                {
                    // With hide-zero checked, unit rows with lot_onhand 0 are dropped before
                    // summing, so a lot whose every unit row is zero disappears from the list.
                    joinMainWhereStr = @"b.item_code=" + @"'" + itemCode.Replace("'", "''") + @"'" + " AND a.lot_onhand<>0";
                }
                else
                {
                    joinMainWhereStr = @"b.item_code=" + @"'" + itemCode.Replace("'", "''") + @"'";
                }
                // The GROUP BY clause is appended to the where text rather than passed separately,
                // and the rows are ordered by lot number.
                groupByStr = " GROUP BY a.lot_no, b.owner_id, b.vendor_id";
                joinMainOrderByFields = new string[] { "a.lot_no" };
                // DATABASE QUERY
                DataTable dataJoinTable = dtoLotUnitData.GetJoinDataTable(linkTables, linkFields, joinTypes, joinMainSelectFields
                    , joinMainWhereStr + groupByStr, joinMainOrderByFields);

                if (dataJoinTable.Rows.Count > 0)
                {
                    DTO_Pur_OrderDetail dtoOrderDetail = new DTO_Pur_OrderDetail();
                    dtoOrderDetail.Connection = NewDbConnection();
                    dtoOrderDetail.dbOpen();

                    DTO_Vendor dtoVendor = new DTO_Vendor();
                    dtoVendor.Connection = NewDbConnection();
                    dtoVendor.dbOpen();

                    for (int i = 0; i < dataJoinTable.Rows.Count; i++)
                    {
                        // Vendor and owner ids come from the joined inv_lot side.
                        string lotNo = dataJoinTable.Rows[i]["lot_no"].ToString();
                        string vendorId = dataJoinTable.Rows[i]["vendor_id"].ToString();
                        string vendorName = string.Empty;
                        // The vendor name is looked up only for a non-empty vendor id. The owner
                        // name is always looked up.
                        if (vendorId != string.Empty) vendorName = dtoVendor.GetProperName(vendorId);

                        string ownerId = dataJoinTable.Rows[i]["owner_id"].ToString();
                        string ownerName = dtoVendor.GetProperName(ownerId);

                        // Add row of lot no about item code
                        int rowIndex = LIF_dgvLotList.Rows.Add();
                        // Preset value for row cell in dgvLotList "Lot no"
                        LIF_dgvLotList.Rows[rowIndex].Cells["lotNo"].Value = lotNo;
                        LIF_dgvLotList.Rows[rowIndex].Cells["lotOnhand"].Value = dataJoinTable.Rows[i]["sum_of_onhand"].ToString();
                        LIF_dgvLotList.Rows[rowIndex].Cells["vendorId"].Value = vendorId;
                        LIF_dgvLotList.Rows[rowIndex].Cells["vendorId"].ToolTipText = vendorName;
                        // The owner cell is blank when the owner is the shop itself
                        // (APP_Config.ShopOwnerCode), so only other owners show a code. The
                        // tooltip still gets the name.
                        LIF_dgvLotList.Rows[rowIndex].Cells["ownerId"].Value = (ownerId != APP_Config.ShopOwnerCode) ? ownerId : string.Empty;
                        LIF_dgvLotList.Rows[rowIndex].Cells["ownerId"].ToolTipText = ownerName;

                    }
                    dtoVendor.dbClose();
                    dtoOrderDetail.dbClose();
                }

                dtoLotUnitData.dbClose();

                // Colouring runs after every row is in, because it reads each row's lotOnhand.
                LIF_set_format_row_lotlist();

                if (LIF_dgvLotList.Rows.Count > 0)
                {
                    // If row 0 is already selected after filling, no selection change will fire,
                    // so the lot data is retrieved directly.
                    if (LIF_dgvLotList.Rows[0].Selected)
                    {
                        if (LIF_dgvLotList.Rows[0].Cells["lotNo"].Value != null)
                        {
                            string lotNo = LIF_dgvLotList.Rows[0].Cells["lotNo"].Value.ToString();
                            LIF_retrieve_lot_data(lotNo);
                        }
                    }
                    else
                    {
                        // Otherwise selecting row 0 raises SelectionChanged, and the switch is
                        // back on at this point.
                        LIF_dgvLotList.Rows[0].Selected = true;
                    }
                }
                else
                {
                    // When the item has no lots, the price list is refreshed. It clears, then
                    // refills only if LIF_tbxLotNo still holds a lot number.
                    LIF_reload_dgv_lotpricelist();
                }
            }
        }

        private void LIF_set_format_row_lotlist()
        {
            for (int i = 0; i < LIF_dgvLotList.Rows.Count; i++)
            {
                LIF_set_format_row_lotlist(i);
            }

        }

        private void LIF_set_format_row_lotlist(int rowIndex)
        {
            string colName = "";
            Color backColor, foreColor;
            // Any summed on-hand of 0 or below greys the row. For example, "0" or "-2" both give
            // silver and gray.
            bool hasOnhand = UTIL_Data.ToDecimal(LIF_dgvLotList.Rows[rowIndex].Cells["lotOnhand"].Value) > 0;

            if (hasOnhand)
            {; // สีขาว ตัวอักษรดำ
                backColor = Color.White;
                foreColor = Color.Black;
            }
            else
            {; // สี Gray ออกขาว ตัวอักษร Gray
                backColor = Color.Silver;
                foreColor = Color.Gray;
            }

            // Style is set on every column, hidden ones included, so the whole row shares one
            // colour.
            for (int c = 0; c < LIF_dgvLotList.Columns.Count; c++)
            {
                colName = LIF_dgvLotList.Columns[c].Name;
                LIF_dgvLotList.Rows[rowIndex].Cells[colName].Style.BackColor = backColor;
                LIF_dgvLotList.Rows[rowIndex].Cells[colName].Style.ForeColor = foreColor;
            }

        }

        // PROCEDURE & FUNCTION : GRIDVIEW LOT PRICE LIST ====================================

        private void LIF_set_dgv_lotpricelist()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            // REMOVE COLUMNS
            dgvHelper.RemoveAllColumns(ref LIF_dgvLotPriceList);

            // SET DefaultProperties
            dgvHelper.SetDefaultPropertiesType3(ref LIF_dgvLotPriceList);

            // DEFAULT FORMAT FOR LotPriceList --------------

            LIF_dgvLotPriceList.BackgroundColor = Color.Gray;

            // CREATE DataGridViewColumn

            // COLUMN 1
            DataGridViewTextBoxColumn colUnitId = dgvHelper.CreateDgvTextBoxColumn("unitId", "unit_id", "รหัสหน่วยนับ");
            // The hidden unitId carries the unit key compared with the item's sale unit during
            // reload.
            colUnitId.ReadOnly = true;
            colUnitId.Visible = false;

            // COLUMN 2
            DataGridViewTextBoxColumn colUnitDesc = dgvHelper.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
            colUnitDesc.ReadOnly = true;
            colUnitDesc.FillWeight = 85;
            // Info columns get gray on gainsboro so they stand apart from the editable-looking
            // price button.
            colUnitDesc.CellTemplate.Style.ForeColor = Color.Gray;
            colUnitDesc.CellTemplate.Style.BackColor = Color.Gainsboro;

            // COLUMN 3
            DataGridViewTextBoxColumn colLotOnhand = dgvHelper.CreateDgvTextBoxColumn("lotOnhand", "lot_onhand", "คงเหลือ");
            colLotOnhand.ReadOnly = true;
            colLotOnhand.FillWeight = 80;
            colLotOnhand.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            colLotOnhand.CellTemplate.Style.ForeColor = Color.Gray;
            colLotOnhand.CellTemplate.Style.BackColor = Color.Gainsboro;

            // COLUMN 4
            DataGridViewTextBoxColumn colLotUnitCost = dgvHelper.CreateDgvTextBoxColumn("lotUnitCost", "lot_unit_cost", "ต้นทุน/หน่วย");
            colLotUnitCost.ReadOnly = true;
            colLotUnitCost.FillWeight = 90;
            colLotUnitCost.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            colLotUnitCost.CellTemplate.Style.ForeColor = Color.Gray;
            colLotUnitCost.CellTemplate.Style.BackColor = Color.Gainsboro;

            // COLUMN 5
            DataGridViewButtonColumn colLotUnitPrice = dgvHelper.CreateDgvButtonColumn("btLotUnitPrice", "", "ราคาขาย");
            colLotUnitPrice.FillWeight = 145;

            // ADD COLUMNS
            LIF_dgvLotPriceList.Columns.Add(colUnitId);
            LIF_dgvLotPriceList.Columns.Add(colUnitDesc);
            LIF_dgvLotPriceList.Columns.Add(colLotOnhand);
            LIF_dgvLotPriceList.Columns.Add(colLotUnitCost);
            LIF_dgvLotPriceList.Columns.Add(colLotUnitPrice);

        }

        private void LIF_reload_dgv_lotpricelist()
        {
            // Rows are cleared first, so the grid ends empty when no lot number is present.
            LIF_dgvLotPriceList.Rows.Clear();
            // PROCESSING
            if (LIF_get_selected_lot_no() != string.Empty)
            {
                // TABLE ==========================
                // "inv_item" ---------------------
                DTO_Item dtoItem = new DTO_Item();
                // Four DTOs are opened, each on its own connection, and all of them stay open for
                // the whole row loop.
                dtoItem.Connection = NewDbConnection();
                dtoItem.dbOpen();
                // "inv_item_unit_data" -----------
                DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
                dtoItemUnitData.Connection = NewDbConnection();
                dtoItemUnitData.dbOpen();
                // "inv_lot_unit_data" ------------
                DTO_LotUnitData dtoLotUnitData = new DTO_LotUnitData();
                dtoLotUnitData.Connection = NewDbConnection();
                dtoLotUnitData.dbOpen();
                // "inv_lot_unit_price" -----------
                DTO_LotUnitPrice dtoLotUnitPrice = new DTO_LotUnitPrice();
                dtoLotUnitPrice.Connection = NewDbConnection();
                dtoLotUnitPrice.dbOpen();
                // END TABLE ==========================

                // JOIN_TABLE QUERY

                // LINK TABLE
                string[] linkTables = new string[] { "inv_unit" };
                string[] linkFields = new string[] { "unit_id", "unit_id" };
                JoinType[] joinTypes = new JoinType[] { JoinType.InnerJoin };

                // JOIN SELECT FIELD
                string[] joinMainSelectFields = new string[] { "a.unit_id", "b.unit_desc_local AS unit_desc" };
                // The item code comes from the item grid while the lot number comes from
                // LIF_tbxLotNo. The rows are correct only when both refer to the same item.
                string joinMainWhereStr = "a.item_code='" + LIF_get_selected_item_code().Replace("'", "''") + "'";
                string[] joinMainOrderByFields = new string[] { "b.unit_desc_local" };

                // DATABASE QUERY - table a[ inv_item_unit_data ] b[ inv_unit ]
                DataTable dataJoinTable = dtoItemUnitData.GetJoinDataTable(linkTables, linkFields, joinTypes, joinMainSelectFields
                    , joinMainWhereStr, joinMainOrderByFields);

                // BACKGROUND PROCESSING ---------------------------------
                if (dataJoinTable.Rows.Count > 0)
                {
                    // Each unit row of the item becomes one grid row, ordered by the local unit
                    // description.
                    int rowIndex = -1;
                    for (int i = 0; i < dataJoinTable.Rows.Count; i++)
                    {
                        string unitId = dataJoinTable.Rows[i]["unit_id"].ToString();
                        // The sale unit id is looked up once per loop pass and gives the same
                        // value for every row.
                        string itemSaleUnitId = dtoItem.GetSaleUnitId(LIF_get_selected_item_code());
                        decimal lotUnitCost = dtoLotUnitData.GetLotUnitCostAdaptive(LIF_get_selected_lot_no(), unitId, false);

                        rowIndex = LIF_dgvLotPriceList.Rows.Add();
                        LIF_dgvLotPriceList["unitId", rowIndex].Value = unitId;
                        LIF_dgvLotPriceList["unitDesc", rowIndex].Value = dataJoinTable.Rows[i]["unit_desc"].ToString();
                        // On-hand and cost are looked up per lot and unit, and formatted with the
                        // configured quantity and currency decimals.
                        LIF_dgvLotPriceList["lotOnhand", rowIndex].Value = UTIL_Data.ToProperText(dtoLotUnitData.GetLotOnhand(LIF_get_selected_lot_no(), unitId), APP_Config.QtyDecimal);
                        LIF_dgvLotPriceList["lotUnitCost", rowIndex].Value = UTIL_Data.ToProperText(lotUnitCost, APP_Config.CurrencyDecimal);

                        // The item's normal sale unit is shown in blue with a tooltip. Other units
                        // keep the column defaults.
                        if (unitId == itemSaleUnitId)
                        {
                            string itemSaleUnitInfo = "หน่วยขายปกติ";
                            LIF_dgvLotPriceList["unitId", rowIndex].Style.ForeColor = Color.Blue;
                            LIF_dgvLotPriceList["unitDesc", rowIndex].Style.ForeColor = Color.Blue;
                            LIF_dgvLotPriceList["lotOnhand", rowIndex].Style.ForeColor = Color.Blue;
                            LIF_dgvLotPriceList["lotUnitCost", rowIndex].Style.ForeColor = Color.Blue;
                            LIF_dgvLotPriceList["unitId", rowIndex].ToolTipText = itemSaleUnitInfo;
                        }

                        // The button text is the lot's price text for this unit.
                        LIF_dgvLotPriceList["btLotUnitPrice", rowIndex].Value = dtoLotUnitPrice.GetLotUnitPriceText(LIF_get_selected_lot_no(), unitId);
                    }
                }

                // DataBase Close ------------------
                dtoLotUnitPrice.dbClose();
                // The DTOs are closed in reverse order of opening.
                dtoLotUnitData.dbClose();
                dtoItemUnitData.dbClose();
                dtoItem.dbClose();
                // ---------------------------------
            }
        }

    }
}
