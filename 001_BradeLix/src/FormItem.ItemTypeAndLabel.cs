/*
 * Builds and drives three tab pages of the item form: moving drug items from one med type to
 * another, maintaining item types (หมวดสินค้า), and preparing product-label printing. Each
 * database step creates its own DTO object on a fresh NewDbConnection(), opens it, queries or
 * writes, and closes it again, so no connection is shared between methods. Grids are bound to
 * DataTables and then restyled through UTIL_DataGridViewHelper. Several reloads lower a SwitchOn
 * flag while they rebind a grid or combo box and raise it afterwards. The label page turns the
 * selected format and item group into PageSettings, printer settings and page and label counters
 * that later print passes read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using System.Drawing.Printing;

namespace BradeLix
{
    public partial class FormItem : UI_Screen
    {
        // ### Medtype Transfer : Startup view
        private void DMT_startup_view()
        {
            // The order matters: the combo boxes and their value arrays must be filled before
            // CustomComboBox_Find can select an entry, and the grids need their columns before the
            // reloads bind data to them.
            DMT_rebuild_cboMedTypes();
            DMT_set_dgv_itemlist(ref DMT_dgvSourceItem);
            DMT_set_dgv_itemlist(ref DMT_dgvTargetItem);

            // This connection serves only the two CustomComboBox_Find calls below and is closed
            // once both grids have been loaded.
            DTO_MedType medType = new DTO_MedType();
            medType.Connection = NewDbConnection();
            medType.dbOpen();

            // Source
            medType.CustomComboBox_Find(ref DMT_cboSourceMedType, DMT_cboSourceMedTypeValues, string.Empty);

            // DMT_reload_dgvSource reads the source combo's current index, so it must run after
            // the Find call above has picked the entry with an empty id.
            DMT_reload_dgvSource();

            // Target
            medType.CustomComboBox_Find(ref DMT_cboTargetMedType, DMT_cboTargetMedTypeValues, "02");
            // The target side starts on the entry whose id is "02", and the target grid is then
            // loaded for that id.
            DMT_reload_dgvTarget();

            medType.dbClose();
        }

        // ### Medtype Transfer : First view
        private void DMT_first_view()
        {
        }

        // ### Medtype Transfer : Re-Build cboMedType
        private void DMT_rebuild_cboMedTypes()
        {
            // Both combo boxes list only med types that are not suppressed, show med_type_desc and
            // fill a parallel array of med_type_id values. Each also gets a leading "not
            // specified" entry whose value is string.Empty.
            DTO_MedType medType = new DTO_MedType();
            medType.Connection = NewDbConnection();
            medType.dbOpen();

            string[] selectFlds = { "med_type_id" };

            // The values array is filled by reference, and DMT_get_sourceMedType later relies on
            // it being aligned index for index with the combo's items.
            medType.CustomComboBox(ref DMT_cboSourceMedType,
                ref DMT_cboSourceMedTypeValues, "med_type_desc", "med_type_id",
                "NOT is_suppress", selectFlds, "--- ไม่ระบุ ---", string.Empty);
            medType.CustomComboBox(ref DMT_cboTargetMedType,
                ref DMT_cboTargetMedTypeValues, "med_type_desc", "med_type_id",
                "NOT is_suppress", selectFlds, "--- ไม่ระบุ ---", string.Empty);

            medType.dbClose();
        }

        // ### Medtype Transfer : Re-Build dgvSourceItem & dgvTargetItem
        private void DMT_set_dgv_itemlist(ref DataGridView dgv)
        {
            // Gives a move grid its shared look and three columns. The column names, itemCode
            // above all, are the keys that DMT_change_med_type and SetFormatRows look up.
            UTIL_DataGridViewHelper utilDgv = new UTIL_DataGridViewHelper();

            utilDgv.SetDefaultPropertiesType1(ref dgv);
            // Several rows can be selected, so one move can change the med type of many items at
            // once.
            dgv.MultiSelect = true;

            DataGridViewTextBoxColumn itemCode = utilDgv.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสยา");
            itemCode.ReadOnly = true;
            itemCode.FillWeight = 50;

            DataGridViewTextBoxColumn tradeName = utilDgv.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            tradeName.ReadOnly = true;

            // The hidden is_suppress value stays in the grid so that SetFormatRows can restyle
            // suppressed items after each reload.
            DataGridViewTextBoxColumn isSuppress = utilDgv.CreateDgvTextBoxColumn("isSuppress", "is_suppress", "ระงับ");
            isSuppress.Visible = false;

            dgv.Columns.Add(itemCode);
            dgv.Columns.Add(tradeName);
            dgv.Columns.Add(isSuppress);
        }

        // ### Get source medType id
        private string DMT_get_sourceMedType()
        {
            // Maps the selected combo index to its med_type_id. For the placeholder entry this
            // gives string.Empty, which matches no item and leaves the grid empty.
            return DMT_cboSourceMedTypeValues[DMT_cboSourceMedType.SelectedIndex];
        }

        // ### Get target medType id
        private string DMT_get_targetMedType()
        {
            return DMT_cboTargetMedTypeValues[DMT_cboTargetMedType.SelectedIndex];
        }

        // ### Reload data to dgv_itemlist
        private void DMT_reload_dgv_itemlist(ref DataGridView dgv, string medTypeId)
        {
            // Replaces the grid's data with item_code, trade_name and is_suppress for every item
            // of the given med type, sorted by trade name regardless of letter case.
            DTO_Item item = new DTO_Item();
            item.Connection = NewDbConnection();
            item.dbOpen();

            string[] flds = { "item_code", "trade_name", "is_suppress" };
            string[] orders = { "UPPER(trade_name)" };

            // A null id becomes empty, and single quotes are doubled so that the id stays one SQL
            // string literal inside the WHERE text.
            dgv.DataSource = item.GetDataTable(flds,
                "med_type_id='" + (medTypeId ?? string.Empty).Replace("'", "''") + "'", orders);

            item.dbClose();

            // Row formatting is applied after the new DataSource is set, because rebinding
            // rebuilds the rows and their styles.
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.SetFormatRows(ref dgv, "isSuppress");
        }

        // ### Reload data to dgvSourceItem
        public void DMT_reload_dgvSource()
        {
            DMT_reload_dgv_itemlist(ref DMT_dgvSourceItem, DMT_get_sourceMedType());
        }

        // ### Reload data to dgvTargetItem
        public void DMT_reload_dgvTarget()
        {
            DMT_reload_dgv_itemlist(ref DMT_dgvTargetItem, DMT_get_targetMedType());
        }

        // ### Set label text
        private void DMT_set_itemlist_label_text(ref Label label, string medTypeId)
        {
            // Retrieve
            DTO_MedType medType = new DTO_MedType();
            medType.Connection = NewDbConnection();
            medType.dbOpen();

            // Looks up the description of a single med type. When no row matches, for example for
            // the empty placeholder id, the label is cleared instead of keeping its old text.
            DataTable dt = medType.GetDataTable(new string[] { "med_type_desc" },
                "med_type_id='" + (medTypeId ?? string.Empty).Replace("'", "''") + "'");

            if (dt.Rows.Count > 0)
                label.Text = dt.Rows[0]["med_type_desc"].ToString();
            else
                label.Text = string.Empty;

            medType.dbClose();
        }

        // ### Change item to other medType
        private void DMT_change_med_type(ref DataGridView dgvSource, string sourceMedTypeId,
            ref DataGridView dgvTarget, string targetMedTypeId)
        {
            // Rewrites med_type_id for every row selected in the source grid. With nothing
            // selected no update runs, but both grids are still reloaded.
            if (dgvSource.SelectedRows.Count > 0)
            {
                string itemCode = null;
                DTO_Item item = new DTO_Item();
                item.Connection = NewDbConnection();
                item.dbOpen();
                // The value set is cleared and filled once with the target id, and that same set
                // is reused by each Update call in the loop.
                item.ClearValues();
                item.SetValue("med_type_id", targetMedTypeId);

                for (int i = 0; i < dgvSource.SelectedRows.Count; i++)
                {
                    // The item code comes from the itemCode column set up in DMT_set_dgv_itemlist,
                    // with quotes doubled before it goes into the WHERE text.
                    itemCode = dgvSource.SelectedRows[i].Cells["itemCode"].Value.ToString();
                    item.Update("item_code='" + itemCode.Replace("'", "''") + "'");

                    // If the moved item is the one open in the MED editor, that editor is reloaded
                    // so it shows the new med type.
                    if (itemCode == MED_tbxItemCode.Text)
                    {
                        MED_retrieve_data(itemCode);
                    }
                }

                item.dbClose();
            }

            // Both sides are reloaded so that the moved items leave the source list and appear in
            // the target list.
            DMT_reload_dgv_itemlist(ref dgvSource, sourceMedTypeId);
            DMT_reload_dgv_itemlist(ref dgvTarget, targetMedTypeId);
        }

        // ### ItemType : Startup view
        private void ITT_startup_view()
        {
            // Set StatusBox location
            ITT_ctlStatusBox.Location = new Point(ITT_dgvItemType.Left,
                tabPageITT.Height - ITT_ctlStatusBox.Height - 10);
            // The status box is aligned with the grid's left edge and placed 10 pixels above the
            // bottom of the tab page.
            tabPageITT.Controls.Add(ITT_ctlStatusBox);

            // Set RecordMode
            ITT_ctlRecordMode.Dock = DockStyle.Right;
            // The record-mode control is docked to the right edge and brought to the front so that
            // no other control in the tab covers it.
            tabPageITT.Controls.Add(ITT_ctlRecordMode);
            ITT_ctlRecordMode.BringToFront();

            // Set dgvItemType
            ITT_set_dgvItemType();

            // ToolTips
            toolTip1.SetToolTip(ITT_imbSave.pbx1, "[F9] - บันทึก");
            toolTip1.SetToolTip(ITT_imbDelete.pbx1, "ลบหมวดสินค้า");
            toolTip1.SetToolTip(ITT_imbChangeType.pbx1, "แก้ไขรหัสหมวดสินค้า");
            toolTip1.SetToolTip(ITT_imbReload.pbx1, "Reload");
        }

        // ### ItemType : First view
        private void ITT_first_view()
        {
            // Loads the grid, which also selects the first row and copies its code into the code
            // box.
            ITT_reload_dgvItemType();
        }

        // ### ItemType : ShortCut key excecute
        private void ITT_ShortCutKey_Excecute(KeyEventArgs e)
        {
            // Shortcuts act only when Ctrl is not held down.
            if (!e.Control)
            {
                switch (e.KeyCode)
                {
                    // F3 starts a new record: it clears the grid selection and the code box and
                    // puts the cursor in that box.
                    case Keys.F3:	// New record
                        ITT_dgvItemType.ClearSelection();
                        ITT_tbxItemType.Text = string.Empty;
                        ITT_tbxItemType.Focus();
                        break;
                    // F4 moves keyboard focus into the grid and, when a row is selected, makes
                    // that row's code cell the current cell.
                    case Keys.F4:	// Select record
                        ITT_dgvItemType.Focus();
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref ITT_dgvItemType, "itemType"))
                        {
                            ITT_dgvItemType.CurrentCell = ITT_dgvItemType.SelectedRows[0].Cells["itemType"];
                        }
                        break;
                    // F5 focuses the code box and places the caret after its last character
                    // instead of selecting the text.
                    case Keys.F5:	// Focus to itemType field
                        ITT_tbxItemType.Focus();
                        ITT_tbxItemType.Select(ITT_tbxItemType.Text.Length, 0);
                        break;
                    // F9 saves only while the save button is enabled, so the shortcut follows the
                    // same rule as the button.
                    case Keys.F9:	// Save
                        if (ITT_imbSave.Enabled)
                            ITT_Save();
                        break;
                }
            }
        }

        // ### ItemType : Set default property of dgvItemType
        private void ITT_set_dgvItemType()
        {
            // Existing columns are removed first, so calling this again rebuilds the grid instead
            // of adding the columns twice.
            UTIL_DataGridViewHelper utilDgv = new UTIL_DataGridViewHelper();

            // Remove old columns
            utilDgv.RemoveAllColumns(ref ITT_dgvItemType);
            // Normal properties
            utilDgv.SetDefaultPropertiesType1(ref ITT_dgvItemType);

            // Create new columns
            DataGridViewTextBoxColumn itemType = utilDgv.CreateDgvTextBoxColumn("itemType", "item_type", "รหัส");
            // With fill weights 55 and 145, the code column gets about 27.5% of the width and the
            // description about 72.5%.
            itemType.ReadOnly = true;
            itemType.FillWeight = 55;

            DataGridViewTextBoxColumn itemTypeDesc = utilDgv.CreateDgvTextBoxColumn("itemTypeDesc", "item_type_desc", "ชื่อหมวดสินค้า");
            itemTypeDesc.ReadOnly = true;
            itemTypeDesc.FillWeight = 145;

            // Add columns to dgv
            ITT_dgvItemType.Columns.Add(itemType);
            ITT_dgvItemType.Columns.Add(itemTypeDesc);
        }

        // ### ItemType : Reload data to dgvItemType
        private void ITT_reload_dgvItemType()
        {
            // The flag is lowered while the data source is replaced and the first row selected.
            // Code that reads the flag can then tell these selection changes apart from the
            // user's.
            ITT_SwitchOn_dgvItemType_SelectionChanged = false;

            DTO_ItemType itemType = new DTO_ItemType();
            itemType.Connection = NewDbConnection();
            itemType.dbOpen();

            ITT_dgvItemType.DataSource =
                itemType.GetDataTable(new string[] { "item_type", "item_type_desc" }, "", new string[] { "item_type" });

            // After a reload the first row, in item_type order, is selected and its code is copied
            // into the code box. On an empty table the box keeps its previous text.
            if (ITT_dgvItemType.Rows.Count > 0)
            {
                ITT_dgvItemType.Rows[0].Selected = true;
                ITT_tbxItemType.Text = ITT_dgvItemType.SelectedRows[0].Cells["itemType"].Value.ToString();
            }

            itemType.dbClose();

            ITT_SwitchOn_dgvItemType_SelectionChanged = true;
        }

        // ### ItemType : Reload data to dgvItemType by setting the item type to be "selected"
        private void ITT_reload_dgvItemType(string defaultItemType)
        {
            // The full reload first selects row 0. SetSelectItem then moves the selection to the
            // row whose code matches defaultItemType.
            ITT_reload_dgvItemType();
            UTIL_DataGridViewHelper.SetSelectItem(ref ITT_dgvItemType, defaultItemType);
        }

        // ### ItemType : Get itemType which selected in dgv
        private string ITT_get_dgvItemType_selected_itemType()
        {
            // Returns an empty string when no row is selected.
            string itemType = string.Empty;

            if (ITT_dgvItemType.SelectedRows.Count > 0)
            {
                itemType = ITT_dgvItemType.SelectedRows[0].Cells["itemType"].Value.ToString();
            }

            return itemType;
        }

        // ### ItemType : Reset controls
        private void ITT_reset_form()
        {
            // The code box is not cleared here, so the user's key stays in place while the other
            // fields are reset.
            ITT_tbxItemTypeDesc.Text = string.Empty;
            ITT_tbxItemPrefix.Text = string.Empty;
            ITT_cbxIsDrugType.Checked = false;
        }

        // ### ItemType : Retrieve data
        private void ITT_retrieve_data(string itemType)
        {
            // Reset From
            ITT_reset_form();

            // Execute
            DTO_ItemType it = new DTO_ItemType();
            it.Connection = NewDbConnection();
            it.dbOpen();

            // Retrieve
            DataTable dt = it.GetDataTable(new string[] { "*" },
                "item_type='" + (itemType ?? string.Empty).Replace("'", "''") + "'");

            // The fields were reset first, so a code with no matching row leaves them blank
            // instead of showing the previous record.
            if (dt.Rows.Count > 0)
            {
                ITT_tbxItemTypeDesc.Text = dt.Rows[0]["item_type_desc"].ToString();
                ITT_tbxItemPrefix.Text = dt.Rows[0]["item_prefix"].ToString();
                // is_drug_type goes through UTIL_Data.ToBoolean before it sets the check box.
                bool isDrugType = UTIL_Data.ToBoolean(dt.Rows[0]["is_drug_type"]);
                ITT_cbxIsDrugType.Checked = isDrugType;
            }

            it.dbClose();
        }

        // ### ItemType : Save data
        private void ITT_Save()
        {
            // Nothing is written while the code box is empty. The else branch warns the user and
            // returns focus to that box.
            if (ITT_tbxItemType.Text != string.Empty)
            {
                // The wait cursor is set only on this tab page and is reset at the end of the save
                // path.
                tabPageITT.Cursor = Cursors.WaitCursor;

                DTO_ItemType ItemType = new DTO_ItemType();
                ItemType.Connection = NewDbConnection();
                ItemType.dbOpen();

                bool result = true;
                try
                {
                    ItemType.SetValue("item_type_desc", ITT_tbxItemTypeDesc.Text);
                    ItemType.SetValue("item_prefix", ITT_tbxItemPrefix.Text);
                    ItemType.SetValue("is_drug_type", ITT_cbxIsDrugType.Checked);

                    // In edit mode the existing row is updated by its code. Otherwise a new row is
                    // inserted with the code as its key.
                    if (ITT_ctlRecordMode.IsModeEdit())
                    {
                        // The update counts as successful when at least one row was changed. An
                        // edit whose code matches no row therefore reports an error.
                        result = (ItemType.Update("item_type='" + ITT_tbxItemType.Text.Replace("'", "''") + "'") >= 1);
                    }
                    else
                    {
                        ItemType.SetValue("item_type", ITT_tbxItemType.Text);
                        result = (ItemType.Insert() >= 1);
                    }

                    if (result)
                    {
                        ITT_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                        // After a successful save the grid is reloaded with the saved code
                        // selected, and the form switches to edit mode. Delete and change-code are
                        // enabled because the record now exists.
                        ITT_reload_dgvItemType(ITT_tbxItemType.Text);
                        ITT_ctlRecordMode.SetModeEdit();
                        ITT_imbDelete.Enabled = true;
                        ITT_imbChangeType.Enabled = true;
                        // Refresh item type combo boxes
                        MED_rebuild_cboFilterItemType(MED_cboFilterItemType.SelectedIndex);
                        // The MED page's item-type combo boxes are rebuilt and given their current
                        // indexes, so that they list the new or renamed type.
                        MED_rebuild_cboItemType(MED_cboItemType.SelectedIndex);
                    }
                    else
                    {
                        ITT_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during the save is shown in full and reported in the status
                    // box instead of being passed on to the caller.
                    MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ITT_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                }

                // The catch handles every exception, so the connection is closed and the status
                // text shown on both the success path and the failure path.
                ItemType.dbClose();
                ITT_ctlStatusBox.ShowText();

                tabPageITT.Cursor = Cursors.Default;
            }
            else
            {
                // Focus returns to the code box only after the user confirms the warning with OK.
                if (MessageBox.Show("กรุณาป้อนหมวดสินค้า !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    ITT_tbxItemType.Focus();
                }
            }
        }

        public event Cmd_OpenPageProductLabelFormatSettingHandler Cmd_OpenPageProductLabelFormatSetting;

        // ### ProductLabel : Startup view
        private void PBL_startup_view()
        {
            // The format and group combos are filled before the item list is loaded, because the
            // load filters on the selected group id and the page setup reads the selected format
            // id.
            PBL_set_dgvItemList();

            PBL_Rebuild_cboProductLabelFormat();
            PBL_Rebuild_cboItemGroup();

            // The first group is selected when any exist, and -1 clears the selection on an empty
            // list, which also disables preview and print through PBL_button_enableTest.
            if (PBL_cboItemGroup.Items.Count > 0)
            {
                PBL_cboItemGroup.SelectedIndex = 0;
            }
            else
            {
                PBL_cboItemGroup.SelectedIndex = -1;
            }
            PBL_reload_dgvItemList();

            // Setting this flag makes PBL_printer_setting_test actually check the printer instead
            // of returning true at once.
            APP_Config._FFS_FormItem_PBL = true;
            PBL_page_setting_test();
            PBL_printer_setting_test();

            // The preview control is attached to the print document only after the page and
            // printer settings have been applied.
            PBL_printPreviewControl.Document = PBL_printDocument;
        }

        // ### ProductLabel : Get format id
        private int PBL_get_formatId()
        {
            // Returns the format_id bound as ValueMember, converted with UTIL_Data.ToInt32.
            return UTIL_Data.ToInt32(PBL_cboProductLabelFormat.SelectedValue);
        }

        // ### ProductLabel : Set format id
        private void PBL_set_formatId(int setFormatId)
        {
            try
            {
                // Any exception from assigning the value is swallowed, and the combo then keeps
                // its current selection.
                PBL_cboProductLabelFormat.SelectedValue = setFormatId;
            }
            catch { }
        }

        // ### ProductLabel : Get itemgroup id
        private int PBL_get_itemGroupId()
        {
            return UTIL_Data.ToInt32(PBL_cboItemGroup.SelectedValue);
        }

        // ### ProductLabel : Get product label format
        private int PBL_get_productLabelFormatId()
        {
            // Reads the same combo value as PBL_get_formatId.
            return UTIL_Data.ToInt32(PBL_cboProductLabelFormat.SelectedValue);
        }

        // ### ProductLabel : Rebuild cboProductLabelFormat
        public void PBL_Rebuild_cboProductLabelFormat()
        {
            // Rebinds the format list ordered by name while the change flag is lowered.
            // DisplayMember and ValueMember are set before DataSource, so the binding uses the
            // right columns from the start.
            PBL_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = false;

            DTO_Sys_ProductLabelFormat productLabelFormat = new DTO_Sys_ProductLabelFormat();
            productLabelFormat.Connection = NewDbConnection();
            productLabelFormat.dbOpen();

            DataTable dt = productLabelFormat.GetDataTable(new string[] { "format_id", "format_name" },
                string.Empty, new string[] { "format_name" });

            PBL_cboProductLabelFormat.DisplayMember = "format_name";
            PBL_cboProductLabelFormat.ValueMember = "format_id";
            PBL_cboProductLabelFormat.DataSource = dt;

            productLabelFormat.dbClose();

            PBL_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = true;
        }

        // ### ProductLabel : Rebuild cboProductLabelFormat
        public void PBL_Rebuild_cboProductLabelFormat(int refFormatId)
        {
            // The selected id is saved before rebinding, because the rebuild can change which
            // entry is selected.
            int oldFormatId = PBL_get_formatId();

            PBL_Rebuild_cboProductLabelFormat();

            DTO_Sys_ProductLabelFormat productLabelFormat = new DTO_Sys_ProductLabelFormat();
            productLabelFormat.Connection = NewDbConnection();
            productLabelFormat.dbOpen();

            // When the changed format, refFormatId, is the one that was selected, it is selected
            // again if it still exists, and page setup and preview are rebuilt because its sizes
            // may have changed.
            if (refFormatId == oldFormatId)
            {
                if (productLabelFormat.FormatIdExists(oldFormatId))
                {
                    PBL_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = false;
                    PBL_set_formatId(oldFormatId);
                    PBL_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = true;
                    if (PBL_page_setting_test())
                    {
                        PBL_printPreviewControl.InvalidatePreview();
                    }
                }
                else
                {
                    // If the selected format no longer exists, the first item is selected. When
                    // that item was already selected the selection did not move, so page setup and
                    // preview are refreshed here.
                    if (UTIL_ControlHelper.ComboBoxSelectFirstItem(ref PBL_cboProductLabelFormat) == ComboBoxSelectFirstItemResult.FirstItemAlreadySelected)
                    {
                        if (PBL_page_setting_test())
                        {
                            PBL_printPreviewControl.InvalidatePreview();
                        }
                    }
                }
            }
            else
            {
                // A different format was changed: the earlier selection is restored quietly if it
                // still exists, and the preview is redrawn.
                if (productLabelFormat.FormatIdExists(oldFormatId))
                {
                    PBL_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = false;
                    PBL_set_formatId(oldFormatId);
                    PBL_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = true;
                    if (PBL_page_setting_test())
                    {
                        PBL_printPreviewControl.InvalidatePreview();
                    }
                }
            }

            productLabelFormat.dbClose();
        }

        // ### ProductLabel : Rebuild cboItemGroup
        public void PBL_Rebuild_cboItemGroup()
        {
            // Rebinds the item-group list ordered by itemgroup_name while the change flag is
            // lowered.
            PBL_SwitchOn_cboItemGroup_SelectedIndexChanged = false;

            DTO_Sys_ProductLabelItemGroup ProductLabelItemGroup = new DTO_Sys_ProductLabelItemGroup();
            ProductLabelItemGroup.Connection = NewDbConnection();
            ProductLabelItemGroup.dbOpen();

            DataTable dt = ProductLabelItemGroup.GetDataTable(new string[] { "*" },
                string.Empty, new string[] { "itemgroup_name" });
            PBL_cboItemGroup.DisplayMember = "itemgroup_name";
            PBL_cboItemGroup.ValueMember = "itemgroup_id";
            PBL_cboItemGroup.DataSource = dt;

            ProductLabelItemGroup.dbClose();

            PBL_SwitchOn_cboItemGroup_SelectedIndexChanged = true;

            // Editing and removing a group are possible only while at least one group exists.
            if (PBL_cboItemGroup.Items.Count > 0)
            {
                PBL_pbxEditItemGroup.Enabled = true;
                PBL_pbxRemoveItemGroup.Enabled = true;
            }
            else
            {
                PBL_pbxEditItemGroup.Enabled = false;
                PBL_pbxRemoveItemGroup.Enabled = false;
            }
        }

        // ### ProductLabel : Set pattern qty cell value
        private void PBL_set_dgvItemList_Qty_Pattern(ref DataGridView dgv, int rowIndex)
        {
            // Colours the editable label-quantity cell navy so it stands apart from the read-only
            // columns.
            dgv["labelQty", rowIndex].Style.ForeColor = Color.Navy;
        }

        // ### ProductLabel : Set patterns dgvItemList
        private void PBL_reset_dgvItemListPattern()
        {
            // The colour is applied again to every row after each reload, because rebinding
            // creates new rows with default styles.
            for (int i = 0; i < PBL_dgvItemList.Rows.Count; i++)
            {
                PBL_set_dgvItemList_Qty_Pattern(ref PBL_dgvItemList, i);
            }
        }

        // ### ProductLabel : Set dgvItemList
        private void PBL_set_dgvItemList()
        {
            // Builds the item-list grid. Only labelQty, bound to the qty field, can be edited, and
            // itemGroupListId is kept as a hidden row key.
            UTIL_DataGridViewHelper utilDgv = new UTIL_DataGridViewHelper();

            // Normal properties
            utilDgv.SetDefaultPropertiesType2(ref PBL_dgvItemList);

            // -Set dgvItemList properties
            PBL_dgvItemList.BackgroundColor = Color.LightGray;

            // Create new columns
            DataGridViewTextBoxColumn itemGroupListId = utilDgv.CreateDgvTextBoxColumn("itemGroupListId", "itemgroup_list_id", string.Empty);
            itemGroupListId.Visible = false;

            DataGridViewTextBoxColumn seq = utilDgv.CreateDgvTextBoxColumn("seq", "seq", "ลำดับ");
            seq.ReadOnly = true;
            seq.FillWeight = 45;
            seq.DefaultCellStyle.Font = new Font(PBL_dgvItemList.Font, FontStyle.Italic);
            seq.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn itemCode = utilDgv.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสยา");
            itemCode.ReadOnly = true;
            itemCode.FillWeight = 80;
            itemCode.ToolTipText = @"คลิ๊ก ! เพื่อจัดเรียงตามรหัสสินค้า";

            DataGridViewTextBoxColumn tradeName = utilDgv.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            tradeName.ReadOnly = true;
            tradeName.FillWeight = 200;
            tradeName.ToolTipText = @"คลิ๊ก ! เพื่อจัดเรียงตามชื่อการค้า";

            DataGridViewTextBoxColumn unitDesc = utilDgv.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
            unitDesc.ReadOnly = true;
            unitDesc.FillWeight = 75;
            unitDesc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn labelQty = utilDgv.CreateDgvTextBoxColumn("labelQty", "qty", "จำนวนฉลาก");
            labelQty.ReadOnly = false;
            labelQty.FillWeight = 100;
            labelQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            labelQty.DefaultCellStyle.Font = new Font(PBL_dgvItemList.DefaultCellStyle.Font, FontStyle.Bold);

            // Add columns to dgv
            PBL_dgvItemList.Columns.Add(itemGroupListId);
            PBL_dgvItemList.Columns.Add(seq);
            PBL_dgvItemList.Columns.Add(itemCode);
            PBL_dgvItemList.Columns.Add(tradeName);
            PBL_dgvItemList.Columns.Add(unitDesc);
            PBL_dgvItemList.Columns.Add(labelQty);
        }

        // ### ProductLabel : Reload dgvItemList
        private void PBL_reload_dgvItemList()
        {
            // Loads the items of the selected group with their trade names and local unit names,
            // then refreshes the counters, cell colours, preview and button states.
            DTO_Sys_ProductLabelItemGroupList ItemGroupList = new DTO_Sys_ProductLabelItemGroupList();
            ItemGroupList.Connection = NewDbConnection();
            ItemGroupList.dbOpen();

            // The ON arrays pair up as a.item_code with b.item_code for inv_item, and a.unit_id
            // with c.unit_id for inv_unit. Because both joins are inner joins, list rows without a
            // matching item or unit are dropped.
            DataTable dt = ItemGroupList.GetJoinDataTable(
                new string[] { "inv_item", "inv_unit" },
                new string[] { "a.item_code", 
                        "b.item_code", 
                        "a.unit_id", 
                        "c.unit_id" },
                new JoinType[] { JoinType.InnerJoin, JoinType.InnerJoin },
                new string[] {
                    "a.itemgroup_list_id",
                    "0 AS seq",
                    "a.item_code",
                    "b.trade_name",
                    "c.unit_desc_local AS unit_desc",
                    "a.qty"
                    },
                "a.itemgroup_id=" + PBL_get_itemGroupId(), new string[] { "UPPER(b.trade_name)" });

            // seq comes back as 0 from the query and is renumbered from 1 in the order sorted by
            // upper-case trade name. For example, three rows get 1, 2 and 3.
            for (int i = 0; i < dt.Rows.Count; i++)
                dt.Rows[i]["seq"] = i + 1;

            PBL_dgvItemList.DataSource = dt;

            PBL_tbxRowCount.Text = PBL_dgvItemList.Rows.Count.ToString();
            // The label total comes from the database through TotalLabelsCount, not from summing
            // the grid, so the row count and the total can be read separately.
            PBL_tbxTotal.Text = ItemGroupList.TotalLabelsCount(PBL_get_itemGroupId()).ToString();

            ItemGroupList.dbClose();

            PBL_reset_dgvItemListPattern();

            // The preview is redrawn only when the page settings could be applied.
            if (PBL_page_setting_test())
            {
                PBL_printPreviewControl.InvalidatePreview();
            }

            // This runs last, so it decides the final enabled state of the preview and print
            // buttons.
            PBL_button_enableTest();
        }

        // ### ProductLabel : ButtonEnable
        private void PBL_button_enableTest()
        {
            // Preview and print are enabled only when both combos have items and a selected entry.
            // An empty list or index -1 disables them.
            bool result = true;

            if (PBL_cboProductLabelFormat.Items.Count > 0)
            {
                if (PBL_cboProductLabelFormat.SelectedIndex < 0)
                    result = false;
            }
            else
            {
                result = false;
            }

            if (PBL_cboItemGroup.Items.Count > 0)
            {
                if (PBL_cboItemGroup.SelectedIndex < 0)
                    result = false;
            }
            else
            {
                result = false;
            }

            PBL_btPreview.Enabled = result;
            PBL_btPrint.Enabled = result;
        }

        // ### ProductLabel : Page setting
        private bool PBL_page_setting()
        {
            // Builds the paper size and margins from the selected format and its paper size. It
            // returns false, after showing the error message, if PageSettings rejects the values.
            bool result_ = true;

            DTO_Sys_ProductLabelFormat productLabelFormat = new DTO_Sys_ProductLabelFormat();
            productLabelFormat.Connection = NewDbConnection();
            productLabelFormat.dbOpen();

            DTO_Sys_PaperSize paperSize = new DTO_Sys_PaperSize();
            paperSize.Connection = NewDbConnection();
            paperSize.dbOpen();

            int formatId = PBL_get_formatId();
            int sizeId = productLabelFormat.GetSizeId(formatId);
            // 3.937008 is the number of hundredths of an inch in one millimetre, and PaperSize and
            // Margins both take hundredths of an inch.
            float cmToInch = (float)3.937008;

            // Paper size
            float x_inch = 0;
            float y_inch = 0;
            // --
            string unit = paperSize.GetUnit(sizeId);
            // An "in" unit is multiplied by 100 to give hundredths of an inch. Any other unit uses
            // the factor: a width of 50 becomes 196.85.
            if (unit.ToLower() == "in")
            {
                x_inch = (float)paperSize.GetWidth(sizeId) * 100;
                y_inch = (float)paperSize.GetHeight(sizeId) * 100;
            }
            else
            {
                x_inch = (float)paperSize.GetWidth(sizeId) * cmToInch;
                y_inch = (float)paperSize.GetHeight(sizeId) * cmToInch;
            }

            // The rounded results are the final sizes. For example, 196.85 becomes 197 hundredths
            // of an inch.
            int paperWidth = Convert.ToInt32(Math.Round(x_inch));
            int paperHeight = Convert.ToInt32(Math.Round(y_inch));

            // Page margin
            int marginLeft = productLabelFormat.GetPageMarginLeft(formatId);
            int marginRight = productLabelFormat.GetPageMarginRight(formatId);
            int marginTop = productLabelFormat.GetPageMarginTop(formatId);
            int marginBottom = productLabelFormat.GetPageMarginBottom(formatId);
            // --
            int margin_l = (int)Math.Round((double)(marginLeft * cmToInch));
            // The integer margins are scaled by the same factor and rounded. For example, 5
            // becomes 19.685, which rounds to 20.
            int margin_r = (int)Math.Round((double)(marginRight * cmToInch));
            int margin_t = (int)Math.Round((double)(marginTop * cmToInch));
            int margin_b = (int)Math.Round((double)(marginBottom * cmToInch));

            // Both connections are closed before the values are applied, so a failure in the try
            // block cannot leave them open.
            paperSize.dbClose();
            productLabelFormat.dbClose();

            try
            {
                // A custom paper size named "Product label" replaces the dialog's paper size with
                // the values computed above.
                PBL_pageSetupDialog.PageSettings.PaperSize = new PaperSize("Product label", paperWidth, paperHeight);
                PBL_pageSetupDialog.PageSettings.Margins = new System.Drawing.Printing.Margins(margin_l, margin_r, margin_t, margin_b);

                // Set PageSetup ResolutionKind to High
                PBL_pageSetupDialog.PageSettings.PrinterResolution.Kind = PrinterResolutionKind.High;
            }
            catch (Exception ex)
            {
                // Any error while applying the settings makes the method return false after the
                // message is shown.
                result_ = false;
                MessageBox.Show(ex.Message);
            }

            return result_;
        }

        // ### ProductLabel : Printer setting
        private bool PBL_printer_setting()
        {
            // Selects the label printer that the settings store keeps for this client. It returns
            // false when no name is stored or when assigning the name throws.
            bool result_ = true;

            // Printer
            DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
            comSetting.Connection = NewDbConnection();
            comSetting.dbOpen();
            string printerName = comSetting.GetComSettingString(APP_Config.ClientId, ComSetting.DevProductLabelPrinterName);
            comSetting.dbClose();

            // An empty stored name counts as a failure.
            if (printerName != string.Empty)
            {
                try
                {
                    PBL_printDialog.PrinterSettings.PrinterName = printerName;
                }
                catch
                {
                    result_ = false;
                }
            }
            else
            {
                result_ = false;
            }

            return result_;
        }

        // ### ProductLabel : Page setting test
        private bool PBL_page_setting_test()
        {
            // Wraps PBL_page_setting. On failure it disables preview and print and asks the user
            // to check the paper size and margins. On success it enables both buttons.
            bool result_ = true;

            if (!PBL_page_setting())
            {
                result_ = false;

                PBL_btPreview.Enabled = false;
                PBL_btPrint.Enabled = false;

                MessageBox.Show(
                    "กรุณาตรวจสอบการกำหนดขนาดกระดาษ(สติกเกอร์)ที่ใช้พิมพ์ฉลากสินค้า และ/หรือ" + Environment.NewLine +
                    "การตั้งกั้นหน้า(Page margin) ในหน้าจอ 'ตั้งค่าการพิมพ์ฉลากสินค้า/บาร์โค้ด' ว่าถูกต้องหรือไม่.",
                    "Page setting", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                PBL_btPreview.Enabled = true;
                PBL_btPrint.Enabled = true;
            }

            return result_;
        }

        // ### ProductLabel : Printer setting test
        public bool PBL_printer_setting_test()
        {
            bool result_ = true;

            // Until PBL_startup_view sets the flag, this check does nothing and returns true. On
            // failure it disables the buttons and points the user to the device connection screen.
            if (APP_Config._FFS_FormItem_PBL)
            {
                if (!PBL_printer_setting())
                {
                    result_ = false;

                    PBL_btPreview.Enabled = false;
                    PBL_btPrint.Enabled = false;

                    MessageBox.Show(
                        @"กรุณาตรวจสอบการกำหนดเครื่องพิมพ์ในหน้าจอ 'การเชื่อมต่ออุปกรณ์' ว่าถูกต้องหรือไม่.",
                        "Printer setting", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            return result_;
        }

        // ### ProductLabel : Report preset
        public void PBL_ReportPreset()
        {
            // Fills the counters that a print pass reads: paper size, grid layout, the item rows
            // sorted by trade name, and the total label and page counts.
            DTO_Sys_ProductLabelFormat productLabelFormat = new DTO_Sys_ProductLabelFormat();
            productLabelFormat.Connection = NewDbConnection();
            productLabelFormat.dbOpen();
            DTO_Sys_ProductLabelItemGroupList ItemGroupList = new DTO_Sys_ProductLabelItemGroupList();
            ItemGroupList.Connection = NewDbConnection();
            ItemGroupList.dbOpen();

            int formatId = PBL_get_formatId();
            int itemGroupId = PBL_get_itemGroupId();

            // columnNo times rowNo gives the number of labels on one page.
            paperSizeId = productLabelFormat.GetSizeId(formatId);
            columnNo = productLabelFormat.GetColumnNo(formatId);
            rowNo = productLabelFormat.GetRowNo(formatId);

            dtItemGroupList = ItemGroupList.GetJoinDataTable(
                new string[] { "inv_item" },
                new string[] { "a.item_code", 
                        "b.item_code" },
                new JoinType[] { JoinType.InnerJoin },
                new string[] {
                    "a.item_code",
                    "b.trade_name",
                    "a.unit_id",
                    "a.qty"
                    },
                "a.itemgroup_id=" + itemGroupId,
                new string[] { "b.trade_name" });

            dataRowsCount = dtItemGroupList.Rows.Count;
            // -1 means no data row has been used yet, so a print pass starts before the first row.
            dataRowIndex = -1;

            totalLabels = 0;

            // Each row's qty is converted with UTIL_Data.ToInt32 and added to the label total.
            for (int i = 0; i < dtItemGroupList.Rows.Count; i++)
            {
                int qty = UTIL_Data.ToInt32(dtItemGroupList.Rows[i]["qty"]);
                totalLabels += qty;
            }

            ItemGroupList.dbClose();
            productLabelFormat.dbClose();

            // The page count is rounded up. For example, 3 columns by 8 rows gives 24 labels per
            // page, and 50 labels give 50/24 = 2.08, which becomes 3 pages.
            labelsNoPerPage = columnNo * rowNo;
            double pagesCountD = totalLabels / (double)labelsNoPerPage;
            pagesCount = UTIL_Data.ToInt32(Math.Ceiling(pagesCountD));
            // The printed count starts again at zero, so every preset starts a new print run.
            totalLabelsPrinted = 0;
        }
    }
}
