/*
 * Runs two tabs of a multi-tab item form: one for manufacturer/importer records, one listing stock
 * items from the database. It also routes each key release to the open tab's shortcut handler. The
 * item grid is rebuilt from a SQL query assembled from the filter combos, the search box and its
 * radio buttons and checkboxes. Each filter combo has a parallel values array; the getters map the
 * combo's index into that array, with "*" meaning no filter. Searchable lookup pop-ups are built
 * for generic names and manufacturers/importers and store the chosen id in fields when an entry is
 * picked. Each database call opens its own connection and closes it when done.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using NpgsqlTypes;
using Npgsql;
using Microsoft.Win32;
using System.Reflection;

namespace BradeLix
{
    public partial class FormItem : UI_Screen
    {
        #region MAI +++++ Vars & Functions +++++

        /// <summary>
        /// Clears the editor for a new manufacturer/importer record and puts the cursor in its name
        /// box so typing can start at once.
        /// </summary>
        private void MAI_btNew_Click(object sender, EventArgs e)
        {
            MAI_ctlRecordMode.SetModeNew();
            MAI_reset_form();
            MAI_rtxManufacImporterName.Focus();
        }



        /// <summary>
        /// Only hands the click to MAI_Save; any validation happens there.
        /// </summary>
        private void MAI_imbSave_ImageButtonMouseClick()
        {
            MAI_Save();
        }


        /// <summary>
        /// Deletes the manufacturer/importer selected in the list, after one or two Yes/No prompts,
        /// using one connection opened here and closed at the end.
        /// </summary>
        private void MAI_imbDelete_ImageButtonMouseClick()
        {
            VO_ManufacImporter manufacImporter = new VO_ManufacImporter();
            manufacImporter.Connection = this.NewDbConnection();
            manufacImporter.dbOpen();

            bool goDelete = true;

            // Id and name come from the list's selected row, so the action always targets that row
            // and not the values in the edit fields.
            int itemId = MAI_get_dgvManufacImporterList_selected_manufacImporterId();
            string itemName = MAI_get_dgvManufacImporterList_selected_manufacImporterName();

            // A record that other data still uses gets an extra warning first. It lists the usages
            // reported by AlreadyUsed and suggests suppressing the record instead of deleting it.
            bool alreadyUsed = manufacImporter.AlreadyUsed(itemId);
            if (alreadyUsed)
            {
                if (MessageBox.Show(
                    manufacImporter.GetAlreadyUsedMessagesString() + System.Environment.NewLine +
                    "หากต้องการงดใช้เป็นการชั่วคราว ควรใช้วิธี 'ระงับการใช้'" + System.Environment.NewLine +
                    System.Environment.NewLine + "ต้องการยืนยันที่จะลบ '" + itemName + "' หรือไม่",
                    APP_Config.CaptionWarning,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning)
                    ==
                    DialogResult.No)
                {
                    // Answering No to the usage warning skips the final confirmation, so nothing
                    // is deleted.
                    goDelete = false;
                }
            }

            if (goDelete)
            {
                // Button2 (No) is the default, so pressing Enter on this prompt does not delete.
                if (
                    MessageBox.Show(
                    "แน่ใจว่าต้องการลบชื่อผู้ผลิต/ผู้นำเข้า '" + itemName + "' หรือไม่ ?",
                    "คำเตือน",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2)
                    ==
                    DialogResult.Yes)
                {
                    bool result = manufacImporter.DeleteManufacImporterCompletely(itemId);

                    if (result)
                    {
                        // After a successful delete the list is reloaded and the editor goes back
                        // to new-record mode. This leaves no stale selection that points at the
                        // removed id.
                        MAI_reload_dgvManufacImporterList();
                        MAI_ctlRecordMode.SetModeNew();
                        MAI_reset_form();
                        MAI_rtxManufacImporterName.Focus();
                    }
                    else
                    {
                        MessageBox.Show(
                            "ไม่สามารถลบชื่อผู้ผลิต/ผู้นำเข้า '" + itemName + "' ได้ !",
                            APP_Config.CaptionError,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // Reached on every path through the method, whether the user confirmed, cancelled, or
            // the delete failed.
            manufacImporter.dbClose();
        }
        #endregion


        /// <summary>
        /// Sends the released key to the shortcut handler of the open tab, chosen by the tab page's
        /// Name. A tab whose name is not listed ignores the key.
        /// </summary>
        private void tabControl1_KeyUp(object sender, KeyEventArgs e)
        {
            string selectedTab = this.tabControl1.SelectedTab.Name;

            switch (selectedTab)
            {
                case "tabPageMED":
                    this.MED_ShortCutKey_Excecute(e);
                    break;

                case "tabPageITT":
                    this.ITT_ShortCutKey_Excecute(e);
                    break;

                case "tabPageGEN":
                    this.GEN_ShortCutKey_Excecute(e);
                    break;

                case "tabPageMAI":
                    this.MAI_ShortCutKey_Excecute(e);
                    break;

                case "tabPageMTM":
                    this.MTM_ShortCutKey_Excecute(e);
                    break;
            }
        }




        #region public event ++++ Vars & Functions ++++

        public event IM_ReloadItemListHandler IM_ReloadItemList;

        public event ItemUnitsChangedHandler ItemUnitsChanged;

        public event BarcodeOfItemMayChangedHandler BarcodeOfItemMayChanged;
        #endregion




        #region MED +++++ Vars & Functions +++++
        /// <summary>
        /// Setting this also changes how the item picture behaves. When true, it shows a hand
        /// cursor and a click hint; when false, the cursor is the default and the tooltip is
        /// cleared.
        /// </summary>
        protected bool MED_ImageValid
        {
            get
            {
                return this.MED_imageValid;
            }
            set
            {
                this.MED_imageValid = value;
                if (this.MED_imageValid)
                {
                    MED_picItem.Cursor = Cursors.Hand;
                    this.toolTip1.SetToolTip(MED_picItem, "คลิ๊ก ! เพื่อแสดงรูปขนาดใหญ่");
                }
                else
                {
                    MED_picItem.Cursor = Cursors.Default;
                    this.toolTip1.SetToolTip(MED_picItem, "");
                }
            }
        }

        /// <summary>
        /// Locks or unlocks the item code box. The lock icon shows the action a click would take:
        /// the edit icon while locked, the lock icon while unlocked.
        /// </summary>
        public bool MED_ItemCodeLockMode
        {
            get
            {
                return this.MED_itemCodeLockMode;
            }
            set
            {
                this.MED_itemCodeLockMode = value;
                // ReadOnly follows the lock state, so with the lock on the code can only be
                // changed through other controls.
                this.MED_tbxItemCode.ReadOnly = this.MED_itemCodeLockMode;
                if (this.MED_itemCodeLockMode)
                {
                    this.MED_tbxItemCode.BackColor = Color.Lavender;
                    this.MED_pbxItemCodeLock.Image = BradeLix.Properties.Resources.bt_edit;
                    this.toolTip1.SetToolTip(this.MED_pbxItemCodeLock, "คลิ๊ก ! เพื่อแก้ไขรหัสสินค้า");
                }
                else
                {
                    this.MED_tbxItemCode.BackColor = Color.White;
                    this.MED_pbxItemCodeLock.Image = BradeLix.Properties.Resources.bt_lock;
                    this.toolTip1.SetToolTip(this.MED_pbxItemCodeLock, "คลิ๊ก ! เพื่อป้องกันการแก้ไขรหัสสินค้า");

                    // Unlocking moves focus to the code box and selects all of its text, so it can
                    // be typed over at once.
                    this.MED_tbxItemCode.Focus();
                    this.MED_tbxItemCode.SelectAll();
                }
            }
        }

        private void MED_startup_view()
        {
            // Keeps the startup Top position of each of these labels and controls in the MED_Mem_
            // fields.
            this.MED_Mem_lbTradeName_Top = this.MED_lbTradeName.Top;
            this.MED_Mem_lbF5_Top = this.MED_lbF5.Top;
            this.MED_Mem_tbxTradeName_Top = this.MED_tbxTradeName.Top;
            this.MED_Mem_lbGenericName_Top = this.MED_lbGenericName.Top;
            this.MED_Mem_mccGenericName_Top = this.MED_mccGenericName.Top;
            this.MED_Mem_cbxGenericNameTitleCase_Top = this.MED_cbxGenericNameTitleCase.Top;

            // The status box sits at the grid's left edge, 8 pixels above the bottom of the tab
            // page. Example: page height 500 and box height 30 give a Top of 462.
            this.MED_ctlStatusBox.Location =
                new Point(this.MED_dgvItemList.Left, this.tabPageMED.Height - this.MED_ctlStatusBox.Height - 8);
            this.tabPageMED.Controls.Add(this.MED_ctlStatusBox);
            // The box is added to the tab page last and brought to the front so that other
            // controls on the page do not cover it.
            this.MED_ctlStatusBox.BringToFront();

            this.MED_ctlRecordMode.Dock = DockStyle.Right;
            this.tabPageMED.Controls.Add(this.MED_ctlRecordMode);

            this.MED_set_dgvItemList();
            // The registry value is upper-cased before the compare, so "on", "On" and "ON" all
            // show the sync icon.
            string ilinkStatus = UTIL_Registry.GetIServiceStringValue("iLink Status").ToUpper();
            MED_pbxILinkSyncItem.Visible = ilinkStatus == "ON";

            this.MED_rebuild_cboFilterItemType();
            this.MED_rebuild_cboFilterMedType();
            this.MED_rebuild_cboItemType();
            this.MED_rebuild_cboMedType();

            this.toolTip1.SetToolTip(this.MED_imbDeleteItems.pbx1, "ลบรายการสินค้า");
            this.toolTip1.SetToolTip(this.MED_imbSave.pbx1, "[F9] - บันทึก");
            this.toolTip1.SetToolTip(this.MED_imbChangeId.pbx1, "เปลี่ยนแปลง/แก้ไข รหัสสินค้า");
            this.toolTip1.SetToolTip(this.MED_imbCreateNewGenericNameId.pbx1, "สร้างเป็นชื่อสามัญทางยาใหม่");
            this.toolTip1.SetToolTip(this.MED_imbReload.pbx1, "Reload");
            this.toolTip1.SetToolTip(this.MED_imbClearTextSearch.pbx1, "ลบช่องค้นหา");
            this.toolTip1.SetToolTip(this.MED_imbLoadPicItem.pbx1, "เลือกรูปภาพสินค้าเพื่อโหลด");
            this.toolTip1.SetToolTip(this.MED_imbRemovePicItem.pbx1, "ลบรูปภาพสินค้า");
        }

        private void MED_first_view()
        {
            // Each lookup pop-up is first built and then added to the form. The grid is loaded
            // last, after every list is ready.
            this.MED_build_mccGenericName();
            this.MED_finalset_mccGenericName();

            this.MED_build_mccManufacImporter();
            this.MED_finalset_mccManufacImporter();

            this.MED_build_mccRegGroupNo();
            this.MED_finalset_mccRegGroupNo();

            this.MED_build_mccLocation();
            this.MED_finalset_mccLocation();

            this.MED_reload_dgvItemList();
        }


        /// <summary>
        /// Without Ctrl, the function keys move focus, pick a search mode, save, or load and remove
        /// the picture. With Ctrl, letters sort the grid and digits open sub-forms. Each action
        /// that has a button runs only while that button is enabled, so the shortcut obeys the same
        /// rules as a click.
        /// </summary>
        private void MED_ShortCutKey_Excecute(KeyEventArgs e)
        {
            if (!e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F3:
                        // New item
                        this.MED_newItem();
                        break;

                    case Keys.F4:
                        // Focus dgv
                        this.MED_dgvItemList.Focus();
                        // After F4 focuses the grid, the current cell moves to the item code cell
                        // of the first selected row, if there is one. Keyboard moves then start
                        // from that row.
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref this.MED_dgvItemList, "itemCode"))
                        {
                            this.MED_dgvItemList.CurrentCell = this.MED_dgvItemList.SelectedRows[0].Cells["itemCode"];
                        }
                        break;

                    case Keys.F5:
                        // Focus ตรง ชื่อการค้า
                        this.MED_tbxTradeName.Focus();
                        this.MED_tbxTradeName.Select(this.MED_tbxTradeName.Text.Length, 0);
                        break;

                    case Keys.F6:
                        //Focus Textsearch
                        this.MED_radSearchItemCode.Checked = true;
                        this.MED_tbxTextSearch.Focus();
                        this.MED_tbxTextSearch.SelectAll();
                        break;

                    case Keys.F7:
                        // Focus Textsearch
                        this.MED_radSearchTradeName.Checked = true;
                        this.MED_tbxTextSearch.Focus();
                        this.MED_tbxTextSearch.SelectAll();
                        break;

                    case Keys.F8:
                        // Focus Textsearch
                        this.MED_radSearchBarcode.Checked = true;
                        this.MED_tbxTextSearch.Focus();
                        this.MED_tbxTextSearch.SelectAll();
                        break;

                    case Keys.F9:
                        // Save
                        if (MED_imbSave.Enabled) this.MED_save();
                        break;

                    case Keys.F11:
                        // อัพโหลด รูปภาพสินค้า
                        if (MED_imbLoadPicItem.Enabled) this.MED_uploadItemPic();
                        break;

                    case Keys.F12:
                        // ลบ รูปภาพสินค้า
                        if (MED_imbRemovePicItem.Enabled) this.MED_removeItemPic();
                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.H:
                        // The Ctrl sort keys come in pairs. H and J sort by item code, ascending
                        // and descending. N and M sort by trade name, ascending and descending.
                        this.MED_dgvItemListSortItemAsc();
                        break;

                    case Keys.J:
                        this.MED_dgvItemListSortItemDesc();
                        break;

                    case Keys.N:
                        this.MED_dgvItemListSortNameAsc();
                        break;

                    case Keys.M:
                        this.MED_dgvItemListSortNameDesc();
                        break;

                    case Keys.NumPad1:
                    case Keys.D1:
                        //หน่วยสินค้า
                        if (MED_btUnitData.Enabled) this.MED_call_itemUnitData_form();
                        break;

                    case Keys.NumPad2:
                    case Keys.D2:
                        // BOM / Assembly
                        if (MED_btSetBOM.Enabled) this.MED_call_setBOM_form();
                        break;

                    case Keys.NumPad3:
                    case Keys.D3:
                        // Label
                        if (MED_btSetLabel.Enabled) this.MED_call_setLabel_form();
                        break;

                    // Ctrl+I, Ctrl+K and Ctrl+L are caught here but do nothing.
                    case Keys.I:
                        break;

                    case Keys.K:
                        break;

                    case Keys.L:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the item grid's columns once, before any data is bound. The second argument of
        /// each column matches a name selected by the reload query, so rows bind to it by name.
        /// </summary>
        private void MED_set_dgvItemList()
        {
            UTIL_DataGridViewHelper dgvh = new UTIL_DataGridViewHelper();

            dgvh.SetDefaultPropertiesType1(ref this.MED_dgvItemList);

            // Multiple rows can be selected in this grid.
            MED_dgvItemList.MultiSelect = true;

            DataGridViewTextBoxColumn dgvItemNo = dgvh.CreateDgvTextBoxColumn("seq", "seq", "ลำดับ");
            dgvItemNo.ReadOnly = true;
            // FillWeight values are relative. With seq 23, code 50, trade name at the default 100,
            // suppress 20 and delete 15, the trade name gets about 48% of the width when columns
            // fill the grid.
            dgvItemNo.FillWeight = 23;
            dgvItemNo.DefaultCellStyle.Font = new Font(MED_dgvItemList.Font, FontStyle.Italic);
            dgvItemNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn dgvItemCode = dgvh.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสยา");
            dgvItemCode.ReadOnly = true;
            dgvItemCode.FillWeight = 50;
            dgvItemCode.ToolTipText = "คลิ๊ก ! เพื่อจัดเรียงตามรหัสสินค้า";

            DataGridViewTextBoxColumn dgvTradeName = dgvh.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            dgvTradeName.ReadOnly = true;
            dgvTradeName.ToolTipText = "คลิ๊ก ! เพื่อจัดเรียงตามชื่อการค้า";

            DataGridViewCheckBoxColumn dgvIsSuppress = dgvh.CreateDgvCheckBoxColumn("isSuppress", "is_suppress", "ระงับ");
            dgvIsSuppress.FillWeight = 20;

            DataGridViewCheckBoxColumn dgvIsDelete = dgvh.CreateDgvCheckBoxColumn("isDelete", "is_delete", "ลบ");
            dgvIsDelete.FillWeight = 15;


            // The med type column is bound but hidden, so each row carries its med_type_id without
            // showing it.
            DataGridViewTextBoxColumn dgvMedTypeId = dgvh.CreateDgvTextBoxColumn("medTypeId", "med_type_id", "");
            dgvMedTypeId.Visible = false;


            this.MED_dgvItemList.Columns.Add(dgvItemNo);
            this.MED_dgvItemList.Columns.Add(dgvItemCode);
            this.MED_dgvItemList.Columns.Add(dgvTradeName);
            this.MED_dgvItemList.Columns.Add(dgvIsSuppress);
            this.MED_dgvItemList.Columns.Add(dgvIsDelete);
            this.MED_dgvItemList.Columns.Add(dgvMedTypeId);
        }

        /// <summary>
        /// Maps the filter combo's selected index into its parallel values array. Example: index 2
        /// returns MED_cboFilterItemTypeValues[2]. With no selection (-1) or an index past the
        /// array's end, it returns "*", which the reload treats as no item-type filter.
        /// </summary>
        private string MED_get_selected_filterItemType()
        {
            string result = "*";
            if (MED_cboFilterItemTypeValues.Length > this.MED_cboFilterItemType.SelectedIndex)
            {
                if (this.MED_cboFilterItemType.SelectedIndex > -1)
                {
                    result = MED_cboFilterItemTypeValues[this.MED_cboFilterItemType.SelectedIndex];
                }
            }
            return result;
        }

        /// <summary>
        /// Works the same way as the item-type getter, for the med-type filter combo and its values
        /// array.
        /// </summary>
        private string MED_get_selected_filterMedType()
        {
            string result = "*";
            if (MED_cboFilterMedTypeValues.Length > this.MED_cboFilterMedType.SelectedIndex)
            {
                if (this.MED_cboFilterMedType.SelectedIndex > -1)
                {
                    result = MED_cboFilterMedTypeValues[this.MED_cboFilterMedType.SelectedIndex];
                }
            }
            return result;
        }



        public void MED_reload_dgvItemList()
        {
            // The page's lists, which a selected row's item is loaded into, are built on its first
            // view, and that view loads this grid.
            if (!isOpenedPageMED) return;

            //*******************************************************************
            //  หาว่า Filter Item Type นี้ เป็นประเภทยาหรือไม่
            //*******************************************************************
            bool isFilterItemTypeIsDrug = false;

            // Decides whether the med-type filter applies. With "*" it applies when any item type
            // is a drug type. Otherwise it applies when the selected type is a drug type, checked
            // only for a non-empty value. Example: if the selected type is not a drug type, the
            // med-type combo is ignored.
            string selectedFilterItemType = MED_get_selected_filterItemType();

            DTO_ItemType itemType = new DTO_ItemType();
            itemType.Connection = NewDbConnection();
            itemType.dbOpen();

            bool hasIsDrugTypeRow = itemType.HasIsDrugTypeRow();

            if (selectedFilterItemType == "*" && hasIsDrugTypeRow)
            {
                isFilterItemTypeIsDrug = true;
            }
            else
            {
                if (selectedFilterItemType != string.Empty)
                {
                    if (itemType.GetIsDrugType(selectedFilterItemType))
                    {
                        isFilterItemTypeIsDrug = true;
                    }
                }
            }

            itemType.dbClose();


            //*******************************************************************


            string sql = "";
            string where = "";
            string whereMED = "";
            string orderBy = "";
            // For a barcode search the query joins two tables, so the filter columns get the "b."
            // prefix of the item table. Otherwise the prefix is empty.
            string ib = "";
            if (MED_radSearchBarcode.Checked && MED_tbxTextSearch.Text.Trim() != "")
                ib = "b.";




            if (selectedFilterItemType != "*")
            {
                if (whereMED != string.Empty) whereMED += " AND ";
                // Single quotes are doubled so the value can sit inside a quoted SQL literal.
                whereMED += ib + "item_type='" + selectedFilterItemType.Replace("'", "''") + "'";
            }

            if (isFilterItemTypeIsDrug)
            {
                string selectedFilterMedType = MED_get_selected_filterMedType();
                if (selectedFilterMedType != "*")
                {
                    if (whereMED != string.Empty) whereMED += " AND ";
                    whereMED += ib + "med_type_id='" + selectedFilterMedType.Replace("'", "''") + "'";
                }
            }


            if (MED_tbxTextSearch.Text.Trim() != string.Empty)
            {
                // The text is upper-cased but not trimmed. Trimming only decides whether a search
                // is done at all, so spaces inside or around the text stay in the pattern.
                string t = MED_tbxTextSearch.Text.ToUpper();
                string s = t.Replace("'", "''");
                // Backslashes are doubled because the pattern is written as a PostgreSQL E''
                // string, where a backslash starts an escape.
                s = s.Replace("\\", "\\\\");

                if (MED_radSearchBarcode.Checked)
                {
                    // The barcode search joins unit data to items and matches the barcode. It
                    // returns one row for each matching unit barcode, ordered by trade name.
                    sql = "SELECT a.item_code, 0 AS seq, b.trade_name, b.is_suppress, b.is_delete, b.med_type_id FROM inv_item_unit_data AS a INNER JOIN inv_item AS b ON a.item_code=b.item_code WHERE" +
                        (whereMED != string.Empty ? " " + whereMED + " AND" : "") +
                        (MED_cbxHideSuppressItem.Checked ? " NOT b.is_suppress AND" : "") +
                        " a.barcode LIKE E'" + (MED_cbxSearchCond.Checked ? "%" : "") + s + "%' ORDER BY b.trade_name";
                }
                else
                {

                    sql = "SELECT 0 AS seq, item_code, trade_name, is_suppress, is_delete, med_type_id FROM inv_item";
                    if (whereMED != string.Empty) whereMED += " AND ";
                    where = whereMED + "UPPER(" + (MED_radSearchTradeName.Checked ? "trade_name" : "item_code") + ") LIKE E'" + (MED_cbxSearchCond.Checked ? "%" : "") + s + "%'";
                    if (MED_cbxHideSuppressItem.Checked)
                    {
                        if (where != string.Empty) where += " AND ";
                        where += "NOT is_suppress";
                    }
                    if (where != string.Empty) where = " WHERE " + where;
                    orderBy = " ORDER BY " + (MED_radSearchTradeName.Checked ? "trade_name" : "item_code");

                    sql = sql + where;
                    sql = sql + orderBy;
                }
            }
            else
            {
                // With no search text, the query lists every item that passes the type filters and
                // the hide-suppressed option, sorted by trade name when that radio button is
                // checked and by item code otherwise.
                sql = "SELECT 0 AS seq, item_code, trade_name, is_suppress, is_delete, med_type_id FROM inv_item";
                if (MED_cbxHideSuppressItem.Checked)
                {
                    if (whereMED != string.Empty) whereMED += " AND ";
                    whereMED += "NOT is_suppress";
                }
                if (whereMED != string.Empty) where = " WHERE " + whereMED;
                orderBy = " ORDER BY " + (MED_radSearchTradeName.Checked ? "trade_name" : "item_code");

                sql = sql + where;
                sql = sql + orderBy;
            }

            DTO_Item item = new DTO_Item();

            item.Connection = this.NewDbConnection();

            item.dbOpen();
            System.Data.DataTable dataTable = item.GetDataTable(sql);


            // The query returns 0 for seq, so the rows are numbered here from 1, in query order.
            // Example: three rows get 1, 2 and 3.
            for (int index = 0; index < dataTable.Rows.Count; index++)
                dataTable.Rows[index]["seq"] = index + 1;

            MED_dgvItemList.DataSource = dataTable;

            item.dbClose();

            UTIL_DataGridViewHelper dgvh = new UTIL_DataGridViewHelper();
            // Row formatting is applied after binding, using the suppress and delete flags,
            // because the rows only exist once the data source is set.
            dgvh.SetFormatRows(ref MED_dgvItemList, "isSuppress", "isDelete", false, "seq");
        }

        /// <summary>
        /// Reloads the grid, then moves the selection to the row whose item code matches the given
        /// code.
        /// </summary>
        private void MED_reload_dgvItemList(string DefaultItemCode)
        {
            this.MED_reload_dgvItemList();
            UTIL_DataGridViewHelper.SeekRow(ref this.MED_dgvItemList, "itemCode", DefaultItemCode, "itemCode");
        }

        /// <summary>
        /// Each sort method reapplies row formatting after sorting.
        /// </summary>
        private void MED_dgvItemListSortItemAsc()
        {
            this.MED_dgvItemList.Sort(this.MED_dgvItemList.Columns["itemCode"], ListSortDirection.Ascending);

            UTIL_DataGridViewHelper dgvh = new UTIL_DataGridViewHelper();
            dgvh.SetFormatRows(ref this.MED_dgvItemList, "isSuppress", "isDelete", false, "seq");
        }

        private void MED_dgvItemListSortItemDesc()
        {
            this.MED_dgvItemList.Sort(this.MED_dgvItemList.Columns["itemCode"], ListSortDirection.Descending);

            UTIL_DataGridViewHelper dgvh = new UTIL_DataGridViewHelper();
            dgvh.SetFormatRows(ref this.MED_dgvItemList, "isSuppress", "isDelete", false, "seq");
        }

        private void MED_dgvItemListSortNameAsc()
        {
            this.MED_dgvItemList.Sort(this.MED_dgvItemList.Columns["tradeName"], ListSortDirection.Ascending);

            UTIL_DataGridViewHelper dgvh = new UTIL_DataGridViewHelper();
            dgvh.SetFormatRows(ref this.MED_dgvItemList, "isSuppress", "isDelete", false, "seq");
        }

        private void MED_dgvItemListSortNameDesc()
        {
            this.MED_dgvItemList.Sort(this.MED_dgvItemList.Columns["tradeName"], ListSortDirection.Descending);

            UTIL_DataGridViewHelper dgvh = new UTIL_DataGridViewHelper();
            dgvh.SetFormatRows(ref this.MED_dgvItemList, "isSuppress", "isDelete", false, "seq");
        }



        /// <summary>
        /// Fills the item-type filter combo with two leading entries: one meaning all item types,
        /// whose value is "*", and one meaning none specified, whose value is empty.
        /// </summary>
        private void MED_rebuild_cboFilterItemType()
        {
            DTO_ItemType itemType = new DTO_ItemType();

            itemType.Connection = this.NewDbConnection();

            itemType.dbOpen();
            itemType.CustomComboBox(ref this.MED_cboFilterItemType, ref this.MED_cboFilterItemTypeValues,
                "item_type_desc", "item_type", "", new string[] { "item_type" },
                new string[] { "*** แสดงทุกหมวด ***", "--- ไม่ระบุ ---" }, new string[] { "*", string.Empty });
            itemType.dbClose();

            // The switch is off while index 0 is set and back on afterwards, so code that checks
            // it can tell this selection was made here.
            this.MED_SwitchOn_cboFilterItemType_SelectedIndexChanged = false;
            this.MED_cboFilterItemType.SelectedIndex = 0;
            this.MED_SwitchOn_cboFilterItemType_SelectedIndexChanged = true;
        }

        /// <summary>
        /// The med-type filter lists only types that are not suppressed, with a leading all-types
        /// entry whose value is "*".
        /// </summary>
        private void MED_rebuild_cboFilterMedType()
        {
            DTO_MedType medType = new DTO_MedType();

            medType.Connection = this.NewDbConnection();

            medType.dbOpen();
            medType.CustomComboBox(ref this.MED_cboFilterMedType, ref this.MED_cboFilterMedTypeValues,
                "med_type_desc", "med_type_id", "NOT is_suppress", new string[] { "med_type_id" },
                new string[] { "*** แสดงทุกประเภทยา ***" }, new string[] { "*" });
            medType.dbClose();

            this.MED_SwitchOn_cboFilterMedType_SelectedIndexChanged = false;
            this.MED_cboFilterMedType.SelectedIndex = 0;
            this.MED_SwitchOn_cboFilterMedType_SelectedIndexChanged = true;
        }

        /// <summary>
        /// The editor's item-type combo has one leading entry for none specified, whose value is
        /// empty, in place of the filter's all-types entry.
        /// </summary>
        private void MED_rebuild_cboItemType()
        {
            DTO_ItemType itemType = new DTO_ItemType();

            itemType.Connection = this.NewDbConnection();

            itemType.dbOpen();
            itemType.CustomComboBox(ref this.MED_cboItemType, ref this.MED_cboItemTypeValues,
                "item_type_desc", "item_type", "", new string[] { "item_type" },
                "--- ไม่ระบุ ---", string.Empty);
            itemType.dbClose();

            this.MED_SwitchOn_cboItemType_SelectedIndexChanged = false;
            this.MED_cboItemType.SelectedIndex = 0;
            this.MED_SwitchOn_cboItemType_SelectedIndexChanged = true;
        }

        private void MED_rebuild_cboFilterItemType(int itemIndex)
        {
            // Remembers the selected item code before the rebuild so the same row can be selected
            // again once the grid has reloaded.
            string dc = UTIL_DataGridViewHelper.GetSelectedValue(ref this.MED_dgvItemList, "itemCode", "itemCode");

            this.MED_rebuild_cboFilterItemType();
            // The rebuild leaves index 0 selected. If itemIndex is also 0, assigning it raises no
            // SelectedIndexChanged, so the grid is reloaded here directly.
            bool x = (this.MED_cboFilterItemType.SelectedIndex == itemIndex);

            this.MED_cboFilterItemType.SelectedIndex = itemIndex;
            if (x)
            {
                this.MED_reload_dgvItemList();
            }

            UTIL_DataGridViewHelper.SelectDataGridRow(ref this.MED_dgvItemList, dc, 0);
        }

        /// <summary>
        /// Rebuilds the filter combo and then selects the entry that matches the given item type.
        /// </summary>
        private void MED_rebuild_cboFilterItemType(string itemType)
        {
            this.MED_rebuild_cboFilterItemType();
            UTIL_ControlHelper.ComboBoxSelect(ref this.MED_cboFilterItemType, itemType);
        }

        private void MED_rebuild_cboItemType(int itemIndex)
        {
            this.MED_rebuild_cboItemType();
            this.MED_cboItemType.SelectedIndex = itemIndex;
        }

        private void MED_rebuild_cboItemType(string itemType)
        {
            this.MED_rebuild_cboItemType();
            UTIL_ControlHelper.ComboBoxSelect(ref this.MED_cboItemType, itemType);
        }



        /// <summary>
        /// Unlike the filter rebuilds, this one selects no index and leaves its switch flag alone.
        /// </summary>
        private void MED_rebuild_cboMedType()
        {
            DTO_MedType medType = new DTO_MedType();

            medType.Connection = this.NewDbConnection();

            medType.dbOpen();
            medType.CustomComboBox(ref this.MED_cboMedType, ref this.MED_cboMedTypeValues,
                "med_type_desc", "med_type_id", "NOT is_suppress", new string[] { "med_type_id" },
                "--- ไม่ระบุ ---", string.Empty);
            medType.dbClose();
        }

        private void MED_rebuild_cboMedType(string medType)
        {
            this.MED_rebuild_cboMedType();
            UTIL_ControlHelper.ComboBoxSelect(ref this.MED_cboMedType, medType);
        }


        /// <summary>
        /// Column widths {0, 100} hide the id column, so only names are shown. The selected value
        /// is still read from column 0 (the id), while column 1 is displayed. Only generic names
        /// that are not suppressed are listed.
        /// </summary>
        private void MED_build_mccGenericName()
        {
            float[] mccColumnWidth = new float[2] { 0f, 100f };
            string[] mccBackendFields = new string[1] { "inv_gen_name" };
            string[] mccFrontendFields = new string[] { "generic_name_id", "generic_name" };
            string mccFilterFields = "NOT is_suppress";
            string[] mccFilterInteractControls = new string[] { "generic_name" };
            string[] mccDecryptFields = new string[] { "generic_name" };

            this.MED_mcc_listGenericName = new CTL_MultiColumnsComboBox(ref this.MED_mccGenericName,
                mccBackendFields, mccFrontendFields, mccFilterFields, mccFilterInteractControls, mccDecryptFields);
            this.MED_mcc_listGenericName.ColumnsFillWeight = mccColumnWidth;
            this.MED_mcc_listGenericName.AutoCompleteSelected +=
                new AutoCompleteSelectedHandler(this.MED_mcc_listGenericName_AutoCompleteSelected);
            MED_mcc_listGenericName.SelectedValueColumnIndex = 0;
            MED_mcc_listGenericName.DisplayedColumnIndex = 1;
            MED_mcc_listGenericName.ManageDelay = true;

            // The pop-up is as wide as the box it serves and 124 pixels tall.
            MED_mcc_listGenericName.Size = new Size(MED_mccGenericName.Width, 124);

            // A leading row for none specified, with an empty value, lets the user clear the
            // choice.
            MED_mcc_listGenericName.FirstRowText = "--- ไม่ระบุ ---";
            MED_mcc_listGenericName.FirstRowValue = string.Empty;
            MED_mcc_listGenericName.FirstRowDisplayedColumnIndex = 1;
            MED_mcc_listGenericName.FirstRowForeColor = Color.Black;

            MED_mcc_listGenericName.ForeColor = Color.Blue;
            MED_mcc_listGenericName.SearchFromFirstChar = false;
        }

        /// <summary>
        /// Stores the picked generic name id as an integer and sets a flag that marks a pick
        /// waiting for Enter.
        /// </summary>
        private void MED_mcc_listGenericName_AutoCompleteSelected()
        {
            MED_genericNameIdSelectedValue = UTIL_Data.ToInt32(MED_mcc_listGenericName.SelectedValue);
            MED_isWaitForEnterGenName = true;
        }

        /// <summary>
        /// The pop-up is added to the form itself, not to the tab page.
        /// </summary>
        private void MED_finalset_mccGenericName()
        {
            this.Controls.Add(MED_mcc_listGenericName);
        }



        /// <summary>
        /// Built the same way as the generic-name pop-up. It lists manufacturer/importer ids and
        /// names that are not suppressed, with the id column hidden.
        /// </summary>
        private void MED_build_mccManufacImporter()
        {
            float[] mccColumnWidth = new float[2] { 0f, 100f };
            string[] mccBackendFields = new string[1] { "inv_manufac_importer" };
            string[] mccFrontendFields = new string[] { "mi_id", "mi_name" };
            string mccFilterFields = "NOT is_suppress";
            string[] mccFilterInteractControls = new string[] { "mi_name" };
            string[] mccDecryptFields = new string[] { "mi_name" };

            this.MED_mcc_listManufacImporter = new CTL_MultiColumnsComboBox(ref this.MED_mccManufacImporter,
                mccBackendFields, mccFrontendFields, mccFilterFields,
                mccFilterInteractControls, mccDecryptFields);
            this.MED_mcc_listManufacImporter.ColumnsFillWeight = mccColumnWidth;
            this.MED_mcc_listManufacImporter.AutoCompleteSelected +=
                new AutoCompleteSelectedHandler(this.MED_mcc_listManufacImporter_AutoCompleteSelected);
            this.MED_mcc_listManufacImporter.SelectedValueColumnIndex = 0;
            this.MED_mcc_listManufacImporter.DisplayedColumnIndex = 1;
            this.MED_mcc_listManufacImporter.ManageDelay = true;

            MED_mcc_listManufacImporter.Size = new Size(MED_mccManufacImporter.Width, 124);

            MED_mcc_listManufacImporter.FirstRowText = "--- ไม่ระบุ ---";
            MED_mcc_listManufacImporter.FirstRowValue = string.Empty;
            MED_mcc_listManufacImporter.FirstRowDisplayedColumnIndex = 1;
            MED_mcc_listManufacImporter.FirstRowForeColor = Color.Black;

            MED_mcc_listManufacImporter.ForeColor = Color.Blue;
            MED_mcc_listManufacImporter.SearchFromFirstChar = false;
        }

        /// <summary>
        /// Stores the picked manufacturer/importer id and sets its own waiting-for-Enter flag.
        /// </summary>
        private void MED_mcc_listManufacImporter_AutoCompleteSelected()
        {
            MED_manufacImporterIdSelectedValue = UTIL_Data.ToInt32(MED_mcc_listManufacImporter.SelectedValue);
            MED_isWaitForEnterManufacImporter = true;
        }

        private void MED_finalset_mccManufacImporter()
        {
            this.Controls.Add(MED_mcc_listManufacImporter);
        }
        #endregion
    }
}
