/*
 * Loads one product row into the item form's edit controls or clears them, and sets the unit, BOM
 * and label buttons to show whether related records exist. Each database helper here opens its own
 * connection from NewDbConnection, does one job and closes it, so no connection is shared between
 * methods. Programmatic writes to combos and text boxes are wrapped in MED_SwitchOn_* flags, which
 * are set false before the write and true after it. Toggling suppress or delete in the item grid
 * flips the grid cell, writes the new flag to the item table and reformats the row. The suppress
 * toggle also refreshes the DMT grids and raises IM_ReloadItemList. The unit, BOM and label child
 * forms are modal, and each one re-runs its button check when it closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    public partial class FormItem: UI_Screen
    {
        /// <summary>
        /// Builds the lookup attached to MED_mccRegGroupNo over every row of inv_reg_group, because
        /// the condition is empty. The lookup is keyed and de-duplicated on reg_group_no and shows
        /// two columns weighted 35 to 165. DisplayedColumnIndex 0 puts the group number, not the
        /// description, into the text box.
        /// </summary>
        private void MED_build_mccRegGroupNo()
        {
            float[] columnsFillWeight = new float[] { 35, 165 };
            string[] tables = new string[] { "inv_reg_group" };
            string[] columnNames = new string[] { "reg_group_no", "reg_group_desc" };
            string conditionStatement = "";
            string[] keyColumns = new string[] { "reg_group_no" };
            string[] duplicateCriteriaColumns = new string[] { "reg_group_no" };

            // The combo text box is passed by ref, so the lookup can bind to the form's own field
            // rather than a copy of the reference.
            this.MED_mcc_listRegGroup = new CTL_MultiColumnsComboBox(ref this.MED_mccRegGroupNo, tables, columnNames, conditionStatement, keyColumns, duplicateCriteriaColumns);
            this.MED_mcc_listRegGroup.ColumnsFillWeight = columnsFillWeight;
            this.MED_mcc_listRegGroup.AutoCompleteSelected += new AutoCompleteSelectedHandler(this.MED_mcc_listRegGroup_AutoCompleteSelected);
            this.MED_mcc_listRegGroup.DisplayedColumnIndex = 0;
            this.MED_mcc_listRegGroup.ManageDelay = false;
            this.MED_mcc_listRegGroup.Size = new Size(330, 100);
            // SearchFromFirstChar makes matching start from the first typed character instead of
            // waiting for more input.
            this.MED_mcc_listRegGroup.SearchFromFirstChar = true;
            this.MED_mcc_listRegGroup.FocusTextBoxAfterSelection = false;
        }
        /// <summary>
        /// When a group is picked, focus moves straight to the registration number box. The lookup
        /// itself is set not to refocus its text box after selection.
        /// </summary>
        private void MED_mcc_listRegGroup_AutoCompleteSelected()
        {
            MED_tbxRegNo.Focus();
        }
        /// <summary>
        /// Puts the lookup list on the form. Call this only after MED_build_mccRegGroupNo, which is
        /// what assigns MED_mcc_listRegGroup.
        /// </summary>
        private void MED_finalset_mccRegGroupNo()
        {
            this.Controls.Add(this.MED_mcc_listRegGroup);
        }
        /// <summary>
        /// Fills or selects the item-type combo through DTO_ItemType and picks the entry whose
        /// value equals itemType. The combo and its parallel value array are passed by ref, so the
        /// helper may replace either one.
        /// </summary>
        private void MED_set_cboItemType_current_value(string itemType)
        {
            DTO_ItemType dtoItemType = new DTO_ItemType();
            dtoItemType.Connection = NewDbConnection();
            dtoItemType.dbOpen();

            dtoItemType.SetCustomComboBoxValue(ref this.MED_cboItemType, ref this.MED_cboItemTypeValues, itemType);

            dtoItemType.dbClose();
        }
        /// <summary>
        /// Does the same job as MED_set_cboItemType_current_value, but for the filter combo and its
        /// own value array.
        /// </summary>
        private void MED_set_cboFilterItemType_current_value(string itemType)
        {
            DTO_ItemType dtoItemType = new DTO_ItemType();
            dtoItemType.Connection = NewDbConnection();
            dtoItemType.dbOpen();

            dtoItemType.SetCustomComboBoxValue(ref this.MED_cboFilterItemType, ref this.MED_cboFilterItemTypeValues, itemType);

            dtoItemType.dbClose();
        }
        /// <summary>
        /// Selects the med type for an item by reading med_type_id from the item table with the
        /// filter item_code='&lt;code&gt;'. The code is escaped with MED_sql_text before it is
        /// placed inside the quotes.
        /// </summary>
        private void MED_set_cboMedType_current_value(string itemCode)
        {
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();

            dtoItem.SetCustomComboBoxCurrentValue(ref this.MED_cboMedType, ref this.MED_cboMedTypeValues, "med_type_id", "item_code='" + MED_sql_text(itemCode) + "'");

            dtoItem.dbClose();
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. For
        /// example, O'Brien becomes O''Brien. A null value becomes an empty string, so the filter
        /// turns into item_code=''.
        /// </summary>
        private static string MED_sql_text(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        /// <summary>
        /// Builds the default-location lookup over inv_location, listing only rows where
        /// is_suppress is false. It is keyed on loc_id, and its columns are weighted 25 to 75.
        /// </summary>
        private void MED_build_mccLocation()
        {
            float[] columnsFillWeight = new float[] { 25, 75 };
            string[] tables = new string[] { "inv_location" };
            string[] columnNames = new string[] { "loc_id", "loc_name" };
            string conditionStatement = "NOT is_suppress";
            string[] keyColumns = new string[] { "loc_id" };
            string[] duplicateCriteriaColumns = new string[] { "loc_id" };

            this.MED_mcc_listLocation = new CTL_MultiColumnsComboBox(ref this.MED_mccLocation, tables, columnNames, conditionStatement, keyColumns, duplicateCriteriaColumns);
            this.MED_mcc_listLocation.ColumnsFillWeight = columnsFillWeight;
            this.MED_mcc_listLocation.AutoCompleteSelected += new AutoCompleteSelectedHandler(this.MED_mcc_listLocation_AutoCompleteSelected);
            this.MED_mcc_listLocation.DisplayedColumnIndex = 0;
            this.MED_mcc_listLocation.ManageDelay = false;
            this.MED_mcc_listLocation.Size = new Size(360, 120);
            // The list opens aligned to the bottom right of the text box, which matches the wider
            // 360 by 120 size.
            this.MED_mcc_listLocation.ListAlignment = Alignment.BottomRight;
            // An extra first row whose value is the empty string stands for "no location".
            // MED_retrieve_data and the reset path write this row's text back when an item has no
            // default_loc_id.
            this.MED_mcc_listLocation.FirstRowText = "-- ไม่กำหนด --";
            this.MED_mcc_listLocation.FirstRowValue = string.Empty;
            this.MED_mcc_listLocation.FirstRowDisplayedColumnIndex = 1;
            this.MED_mcc_listLocation.FirstRowForeColor = Color.Black;
            // AllowEdit is false, so the location can only be chosen from the list, not typed
            // freely.
            this.MED_mcc_listLocation.AllowEdit = false;
            this.MED_mcc_listLocation.FocusTextBoxAfterSelection = false;
        }
        private void MED_finalset_mccLocation()
        {
            this.Controls.Add(MED_mcc_listLocation);
        }
        /// <summary>
        /// This handler is subscribed in MED_build_mccLocation but does nothing when a location is
        /// selected.
        /// </summary>
        private void MED_mcc_listLocation_AutoCompleteSelected()
        {
        }
        /// <summary>
        /// Reads the system-wide item-defining method through UTIL_Document on a connection of its
        /// own. MED_test_lbItemPatternWarning calls it on every check, so each check opens one
        /// extra connection.
        /// </summary>
        private ItemDefiningMethod MED_get_item_defining_method()
        {
            ItemDefiningMethod itemDefiningMethod;

            UTIL_Document UTILDocument = new UTIL_Document();
            UTILDocument.Connection = NewDbConnection();
            UTILDocument.dbOpen();

            itemDefiningMethod = UTILDocument.GetItemDefiningMethod();

            UTILDocument.dbClose();

            return itemDefiningMethod;
        }
        /// <summary>
        /// Precondition: at least one grid row is selected. With no selection, SelectedRows[0]
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private string MED_get_selected_itemCode()
        {
            return MED_dgvItemList.SelectedRows[0].Cells["itemCode"].Value.ToString();
        }
        /// <summary>
        /// Maps the combo's SelectedIndex into the parallel values array. An index of -1, meaning
        /// nothing is selected, throws IndexOutOfRangeException, so the combo must have a
        /// selection.
        /// </summary>
        private string MED_get_itemType()
        {
            return MED_cboItemTypeValues[MED_cboItemType.SelectedIndex];
        }
        /// <summary>
        /// Uses the same parallel-array lookup as MED_get_itemType, so the same precondition
        /// applies to the filter combo.
        /// </summary>
        private string MED_get_filterItemType()
        {
            return MED_cboFilterItemTypeValues[MED_cboFilterItemType.SelectedIndex];
        }
        /// <summary>
        /// Reads the global expiry-alert day count from system config. MED_retrieve_data shows it
        /// next to the item's own value.
        /// </summary>
        private int MED_get_global_expired_alert_days()
        {
            int expiredAlertDays = 0;

            DTO_Sys_Config DTOSysConfig = new DTO_Sys_Config();
            DTOSysConfig.Connection = NewDbConnection();
            DTOSysConfig.dbOpen();

            expiredAlertDays = DTOSysConfig.GetSystemConfigInt32(DTO_Sys_Config.sysConfigId_expiredAlertDays);

            DTOSysConfig.dbClose();

            return expiredAlertDays;
        }
        /// <summary>
        /// Stores a new global expiry-alert day count and returns exactly what SetSystemConfig
        /// reports.
        /// </summary>
        private bool MED_save_global_expired_alert_days(int expiredAlertDays)
        {
            bool isSaveSuccess = false;

            DTO_Sys_Config DTOSysConfig = new DTO_Sys_Config();
            DTOSysConfig.Connection = NewDbConnection();
            DTOSysConfig.dbOpen();

            isSaveSuccess = DTOSysConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_expiredAlertDays, expiredAlertDays);

            DTOSysConfig.dbClose();

            return isSaveSuccess;
        }
        /// <summary>
        /// Fetches the item row for itemCode with the listed columns and copies each field into its
        /// control. If no row matches, the form is reset instead. Either way the connection is
        /// closed and the pattern warning is re-evaluated. Any exception skips the remaining steps
        /// and is shown with its full text in an error box.
        /// </summary>
        private void MED_retrieve_data(string itemCode)
        {
            try
            {
                DTO_Item DTOitem = new DTO_Item();
                DTOitem.Connection = NewDbConnection();
                DTOitem.dbOpen();

                string[] columnsName = new string[] { "item_code", "trade_name", "generic_name_id", "mi_id", "item_type", "reg_group_no", "reg_no", "packaging",
					"is_ky11", "is_ky13", "is_item_expired_alert", "expired_alert_days", "days_lead_time", "item_note", "create_by", "create_date", "last_date",
					"photo_filename", "vat_excempt", "default_loc_id", "is_suppress" };
                // The code is escaped with MED_sql_text before it is embedded in the filter. Only
                // Rows[0] is read below, so if several rows matched, the rest would be ignored.
                DataTable itemTable = DTOitem.GetDataTable(columnsName, "item_code='" + MED_sql_text(itemCode) + "'");

                if (itemTable.Rows.Count > 0)
                {
                    // The item-type change handler's switch is off while the stored type is
                    // selected, and it is turned back on straight afterwards.
                    MED_SwitchOn_cboItemType_SelectedIndexChanged = false;

                    MED_set_cboItemType_current_value(itemTable.Rows[0]["item_type"].ToString());

                    MED_SwitchOn_cboItemType_SelectedIndexChanged = true;

                    MED_tbxTradeName.Text = itemTable.Rows[0]["trade_name"].ToString();

                    // A generic_name_id of 0 or less counts as "no generic name". In that case the
                    // combo shows its first-row text in black rather than looking the name up.
                    MED_genericNameIdSelectedValue = UTIL_Data.ToInt32(itemTable.Rows[0]["generic_name_id"]);
                    if (MED_genericNameIdSelectedValue > 0)
                    {
                        DTO_GenName DTOgenName = new DTO_GenName();
                        DTOgenName.Connection = NewDbConnection();
                        DTOgenName.dbOpen();

                        // Select(0, 0) puts the caret at the start with no highlighted text after
                        // the name is filled in.
                        MED_mccGenericName.Text = DTOgenName.GetGenericName(MED_genericNameIdSelectedValue);

                        MED_mccGenericName.Select(0, 0);

                        DTOgenName.dbClose();
                    }
                    else
                    {
                        MED_mccGenericName.Text = MED_mcc_listGenericName.FirstRowText;
                        MED_mccGenericName.ForeColor = System.Drawing.Color.Black;
                    }
                    MED_mcc_listGenericName.Off();
                    // SelectedValue is set in both branches, so an item without a generic name
                    // stores "0".
                    MED_mcc_listGenericName.SelectedValue = MED_genericNameIdSelectedValue.ToString();

                    // The manufacturer/importer id follows the same rule as the generic name: 0 or
                    // less means none. Otherwise, type "I" checks the importer radio and any other
                    // type checks the manufacturer radio.
                    MED_manufacImporterIdSelectedValue = UTIL_Data.ToInt32(itemTable.Rows[0]["mi_id"]);
                    if (MED_manufacImporterIdSelectedValue > 0)
                    {
                        DTO_ManufacImporter DTOManufacImporter = new DTO_ManufacImporter();
                        DTOManufacImporter.Connection = NewDbConnection();
                        DTOManufacImporter.dbOpen();

                        if (DTOManufacImporter.GetManufacImporterType(MED_manufacImporterIdSelectedValue) == "I")
                            MED_radIsImporter.Checked = true;
                        else
                            MED_radIsManufac.Checked = true;

                        MED_mccManufacImporter.Text = DTOManufacImporter.GetManufacImporterName(MED_manufacImporterIdSelectedValue);

                        MED_mccManufacImporter.Select(0, 0);

                        DTOManufacImporter.dbClose();
                    }
                    else
                    {
                        MED_mccManufacImporter.Text = MED_mcc_listManufacImporter.FirstRowText;
                        MED_mccManufacImporter.ForeColor = System.Drawing.Color.Black;
                    }
                    MED_mcc_listManufacImporter.Off();
                    MED_mcc_listManufacImporter.SelectedValue = MED_manufacImporterIdSelectedValue.ToString();

                    // The med type is read again by item code through its own query, with its
                    // change switch off during the write.
                    MED_SwitchOn_cboMedType_SelectedIndexChanged = false;
                    MED_set_cboMedType_current_value(itemCode);
                    MED_SwitchOn_cboMedType_SelectedIndexChanged = true;

                    MED_tbxPackaging.Text = itemTable.Rows[0]["packaging"].ToString();

                    // Only the KY11 checkbox has a switch that is turned off around the load.
                    MED_SwitchOn_cbxDrug_in_KY11_CheckedChanged = false;
                    MED_cbxDrug_in_KY11.Checked = UTIL_Data.ToBoolean(itemTable.Rows[0]["is_ky11"]);
                    MED_SwitchOn_cbxDrug_in_KY11_CheckedChanged = true;
                    MED_cbxDrug_in_KY13.Checked = UTIL_Data.ToBoolean(itemTable.Rows[0]["is_ky13"]);

                    // The registration group text is written, and Off() is called, before its
                    // TextChanged switch is turned back on.
                    MED_SwitchOn_mccRegGroupNo_TextChanged = false;
                    MED_mccRegGroupNo.Text = itemTable.Rows[0]["reg_group_no"].ToString();
                    MED_mcc_listRegGroup.Off();
                    MED_SwitchOn_mccRegGroupNo_TextChanged = true;
                    MED_tbxRegNo.Text = itemTable.Rows[0]["reg_no"].ToString();

                    // A stored default_loc_id is shown as the raw id, matching the lookup's
                    // displayed column 0. An empty id falls back to the first-row text.
                    if (itemTable.Rows[0]["default_loc_id"].ToString() != string.Empty)
                        MED_mccLocation.Text = itemTable.Rows[0]["default_loc_id"].ToString();
                    else
                        MED_mccLocation.Text = MED_mcc_listLocation.FirstRowText;
                    MED_mcc_listLocation.Off();

                    //Expired Alert Setting
                    if (System.Convert.ToBoolean(itemTable.Rows[0]["is_item_expired_alert"])) MED_radExpiredAlert1.Checked = true; else MED_radExpiredAlert2.Checked = true;
                    // The item-specific day count goes in the first box and the global count from
                    // system config goes in the second, so both values are filled whichever radio
                    // ends up checked. A value outside a NumericUpDown's Minimum..Maximum range
                    // throws ArgumentOutOfRangeException.
                    MED_nudExpiredAlertDays1.Value = UTIL_Data.ToDecimal(itemTable.Rows[0]["expired_alert_days"]);
                    MED_nudExpiredAlertDays2.Value = MED_get_global_expired_alert_days();
                    //Misc.
                    MED_tbxItemNote.Text = itemTable.Rows[0]["item_note"].ToString();
                    MED_tbxCreateBy.Text = itemTable.Rows[0]["create_by"].ToString();
                    MED_tbxCreateDate.Text = itemTable.Rows[0]["create_date"].ToString();
                    MED_tbxLastUpdate.Text = itemTable.Rows[0]["last_date"].ToString();
                    //Photo
                    MED_ImageValid = UTIL_Image.ImageRender(ref MED_picItem, "products", itemTable.Rows[0]["photo_filename"].ToString(), BradeLix.Properties.Resources.pic_no_image);

                    // vat_excempt and is_suppress are converted with Convert.ToBoolean rather than
                    // UTIL_Data, so each must hold a value that converts to bool.
                    bool isVatExcempt = System.Convert.ToBoolean(itemTable.Rows[0]["vat_excempt"]);
                    MED_cbxVatExcempt.Checked = isVatExcempt;

                    bool isSuppress = System.Convert.ToBoolean(itemTable.Rows[0]["is_suppress"]);
                    MED_cbxSuppress.Checked = isSuppress;
                }
                else
                {
                    // An unknown code clears the form instead of leaving the previous item's
                    // values in place.
                    MED_reset_form();
                }

                DTOitem.dbClose();

                // This runs after both the load and the reset, so the warning reflects the item
                // code, trade name and item type now on screen.
                MED_test_lbItemPatternWarning();
            }
            catch (Exception error)
            {
                MessageBox.Show(error.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Returns the detail controls to a blank state. Both combos are set to index 0, so each
        /// must hold at least one entry. The four MED_isExist* flags are cleared, so the
        /// MED_set_*_button methods must run again to restore them.
        /// </summary>
        private void MED_reset_form()
        {
            //Main Detail
            MED_SwitchOn_cboItemType_SelectedIndexChanged = false;
            MED_cboItemType.SelectedIndex = 0;
            MED_SwitchOn_cboItemType_SelectedIndexChanged = true;

            // The trade name is cleared with its own TextChanged switch off.
            MED_SwitchOn_tbxTradeName_TextChanged = false;
            MED_tbxTradeName.Text = string.Empty;
            MED_SwitchOn_tbxTradeName_TextChanged = true;

            //Generic Name
            MED_mccGenericName.Text = MED_mcc_listGenericName.FirstRowText;
            MED_mcc_listGenericName.Off();

            //Manufacturer / Importer
            MED_panelManufacImporter.Visible = false;
            MED_mccManufacImporter.Text = MED_mcc_listManufacImporter.FirstRowText;
            MED_mcc_listManufacImporter.Off();

            //MED Detail
            MED_SwitchOn_cboMedType_SelectedIndexChanged = false;
            MED_cboMedType.SelectedIndex = 0;
            MED_SwitchOn_cboMedType_SelectedIndexChanged = true;

            MED_tbxPackaging.Text = string.Empty;
            MED_cbxDrug_in_KY11.Checked = false;
            MED_cbxDrug_in_KY13.Checked = false;
            MED_tbxItemNote.Text = string.Empty;

            MED_mccRegGroupNo.Text = string.Empty;
            MED_mcc_listRegGroup.Off();
            MED_tbxRegNo.Text = string.Empty;
            MED_cbxVatExcempt.Checked = false;
            MED_cbxSuppress.Checked = false;

            //Misc.
            MED_tbxCreateBy.Text = string.Empty;
            MED_tbxCreateDate.Text = string.Empty;
            MED_tbxLastUpdate.Text = string.Empty;

            //Set Buttons
            MED_btUnitData.Image = BradeLix.Properties.Resources.bt_unit01;
            MED_btSetBOM.Image = BradeLix.Properties.Resources.bt_set_bom01;

            //Set Unit Data Label
            MED_lbUnitCount.Text = string.Empty;

            // These flags mirror the button images. Resetting the images without clearing the
            // flags would leave them out of step.
            MED_isExistUnits = false;
            MED_isExistBarcode = false;
            MED_isExistBOM = false;
            MED_isExistLabel = false;

            //Photo
            UTIL_Image.ImageRender(ref MED_picItem);
        }
        /// <summary>
        /// Enables the unit-data button only when the item exists. It picks the 02 image when unit
        /// rows exist and at least one has a barcode, and the 01 image otherwise. It also sets
        /// MED_isExistUnits and MED_isExistBarcode to match, using a separate connection for each
        /// query.
        /// </summary>
        private void MED_set_unitdata_button(string itemCode)
        {
            DTO_Item DTOItem = new DTO_Item();
            DTOItem.Connection = NewDbConnection();
            DTOItem.dbOpen();

            if (DTOItem.ItemExists(itemCode))
            {
                MED_btUnitData.Enabled = true;
            }
            else
            {
                MED_btUnitData.Enabled = false;
            }

            DTOItem.dbClose();

            DTO_ItemUnitData DTOItemUnitData = new DTO_ItemUnitData();
            DTOItemUnitData.Connection = NewDbConnection();
            DTOItemUnitData.dbOpen();

            int itemDataRowCount = DTOItemUnitData.GetItemDataRowCount(itemCode);
            if (itemDataRowCount > 0)
            {
                if (DTOItemUnitData.BarcodeNotEmpty(itemCode))
                {
                    MED_btUnitData.Image = BradeLix.Properties.Resources.bt_unit02;
                    MED_isExistBarcode = true;
                }
                else
                {
                    MED_btUnitData.Image = BradeLix.Properties.Resources.bt_unit01;
                    MED_isExistBarcode = false;
                }

                // The label shows the unit-row count followed by a fixed suffix. With 3 rows, for
                // example, the label starts with "3".
                MED_lbUnitCount.Text = itemDataRowCount.ToString() + " หน่วย";
                // Right-aligns the label to the button. For example, a button Right of 400 and a
                // label Width of 70 give Left = 330.
                MED_lbUnitCount.Left = MED_btUnitData.Right - MED_lbUnitCount.Width;

                MED_isExistUnits = true;
            }
            else
            {
                MED_btUnitData.Image = BradeLix.Properties.Resources.bt_unit01;
                MED_lbUnitCount.Text = string.Empty;
                MED_isExistUnits = false;
                MED_isExistBarcode = false;
            }
            DTOItemUnitData.dbClose();
        }
        /// <summary>
        /// Enables the BOM button only for an existing item. It shows the 02 image and sets
        /// MED_isExistBOM when DTO_Mfg_Bom_Parent counts at least one row for the code.
        /// </summary>
        private void MED_set_setBom_button(string itemCode)
        {
            DTO_Item DTOItem = new DTO_Item();
            DTOItem.Connection = NewDbConnection();
            DTOItem.dbOpen();

            if (DTOItem.ItemExists(itemCode))
            {
                MED_btSetBOM.Enabled = true;
            }
            else
            {
                MED_btSetBOM.Enabled = false;
            }

            DTOItem.dbClose();

            DTO_Mfg_Bom_Parent DTOBomParent = new DTO_Mfg_Bom_Parent();
            DTOBomParent.Connection = NewDbConnection();
            DTOBomParent.dbOpen();

            int bomRowCount = DTOBomParent.GetRowCount(itemCode);
            if (bomRowCount > 0)
            {
                MED_btSetBOM.Image = BradeLix.Properties.Resources.bt_set_bom02;
                MED_isExistBOM = true;
            }
            else
            {
                MED_btSetBOM.Image = BradeLix.Properties.Resources.bt_set_bom01;
                MED_isExistBOM = false;
            }

            DTOBomParent.dbClose();
        }
        /// <summary>
        /// Enables the label button only for an existing item. It switches to the 02 image and sets
        /// MED_isExistLabel when IsItemLabelExists returns true. No count is shown for labels.
        /// </summary>
        private void MED_set_setLabel_button(string itemCode)
        {
            DTO_Item DTOItem = new DTO_Item();
            DTOItem.Connection = NewDbConnection();
            DTOItem.dbOpen();

            if (DTOItem.ItemExists(itemCode))
            {
                MED_btSetLabel.Enabled = true;
            }
            else
            {
                MED_btSetLabel.Enabled = false;
            }

            DTOItem.dbClose();

            DTO_ItemLabel ItemLabel = new DTO_ItemLabel();
            ItemLabel.Connection = NewDbConnection();
            ItemLabel.dbOpen();

            if (ItemLabel.IsItemLabelExists(itemCode))
            {
                MED_btSetLabel.Image = BradeLix.Properties.Resources.bt_set_label02;
                MED_isExistLabel = true;
            }
            else
            {
                MED_btSetLabel.Image = BradeLix.Properties.Resources.bt_set_label01;
                MED_isExistLabel = false;
            }

            ItemLabel.dbClose();
        }
        /// <summary>
        /// Switches the generic-name area between add-new mode (14.25 pt font, sub-account group
        /// and create button shown) and normal mode (9.75 pt). Every Top is set from a remembered
        /// MED_Mem_* value, so repeated calls never accumulate. For example, a remembered top of 50
        /// becomes 54 in add-new mode and goes back to exactly 50.
        /// </summary>
        private void MED_set_format_mccGenericName(bool addNewGenericName)
        {
            if (addNewGenericName)
            {
                Font effectiveFont = this.MED_mccGenericName.Font;
                // A new Font is built from the current font's family name only, so the size
                // changes and any style such as bold falls back to regular.
                this.MED_mccGenericName.Font = new Font(effectiveFont.Name, 14.25F);
                this.MED_mccGenericName.Top = this.MED_Mem_mccGenericName_Top + 4;
                this.MED_lbGenericName.Top = this.MED_Mem_lbGenericName_Top + 4;
                this.MED_cbxGenericNameTitleCase.Top = this.MED_Mem_cbxGenericNameTitleCase_Top + 4;

                // The trade-name row moves up 10 pixels while the generic-name row moves down 4,
                // making room for the larger font.
                this.MED_lbTradeName.Top = this.MED_Mem_lbTradeName_Top - 10;
                this.MED_lbF5.Top = this.MED_Mem_lbF5_Top - 10;
                this.MED_tbxTradeName.Top = this.MED_Mem_tbxTradeName_Top - 10;

                this.MED_gbxGenNameSubAcc.Visible = true;
                this.MED_imbCreateNewGenericNameId.Visible = true;
            }
            else
            {
                Font effectiveFont = this.MED_mccGenericName.Font;
                this.MED_mccGenericName.Font = new Font(effectiveFont.Name, 9.75F);
                this.MED_mccGenericName.Top = this.MED_Mem_mccGenericName_Top;
                this.MED_lbGenericName.Top = this.MED_Mem_lbGenericName_Top;
                this.MED_cbxGenericNameTitleCase.Top = this.MED_Mem_cbxGenericNameTitleCase_Top;

                this.MED_lbTradeName.Top = this.MED_Mem_lbTradeName_Top;
                this.MED_lbF5.Top = this.MED_Mem_lbF5_Top;
                this.MED_tbxTradeName.Top = this.MED_Mem_tbxTradeName_Top;

                this.MED_gbxGenNameSubAcc.Visible = false;
                this.MED_imbCreateNewGenericNameId.Visible = false;
            }

            // The list button layout is recomputed after the font and position changes so that it
            // lines up with the resized text box.
            this.MED_mcc_listGenericName.ResetListButtonLayout();
        }
        /// <summary>
        /// This is the manufacturer/importer version of the layout toggle. It changes only the font
        /// size and the create button's visibility, and moves nothing.
        /// </summary>
        private void MED_set_format_mccManufacImporter(bool addNewManufacImporter)
        {
            if (addNewManufacImporter)
            {
                Font effectiveFont = this.MED_mccManufacImporter.Font;
                this.MED_mccManufacImporter.Font = new Font(effectiveFont.Name, 14.25F);
                this.MED_imbCreateNewManufacImporter.Visible = true;
            }
            else
            {
                Font effectiveFont = this.MED_mccManufacImporter.Font;
                this.MED_mccManufacImporter.Font = new Font(effectiveFont.Name, 9.75F);
                this.MED_imbCreateNewManufacImporter.Visible = false;
            }

            this.MED_mcc_listManufacImporter.ResetListButtonLayout();
        }

        /// <summary>
        /// Flips the suppress flag for one grid row. The new value is written to the grid cell
        /// first, then to is_suppress in the item table, and then to the detail checkbox. The row
        /// is then reformatted using the current delete flag.
        /// </summary>
        private void MED_process_suppress_item_on_grid(int CurrentRow)
        {
            string itemCode = MED_dgvItemList.Rows[CurrentRow].Cells["itemCode"].Value.ToString();
            string oldMedTypeId = MED_dgvItemList.Rows[CurrentRow].Cells["medTypeId"].Value.ToString();

            bool isSuppress = !System.Convert.ToBoolean(MED_dgvItemList.Rows[CurrentRow].Cells["isSuppress"].Value);
            MED_dgvItemList.Rows[CurrentRow].Cells["isSuppress"].Value = isSuppress;
            bool isDelete = System.Convert.ToBoolean(MED_dgvItemList.Rows[CurrentRow].Cells["isDelete"].Value);

            DTO_Item DTOItem = new DTO_Item();
            DTOItem.Connection = NewDbConnection();
            DTOItem.dbOpen();

            DTOItem.SetValue("is_suppress", isSuppress);
            DTOItem.Update("item_code='" + MED_sql_text(itemCode) + "'");

            DTOItem.dbClose();

            MED_cbxSuppress.Checked = isSuppress;

            UTIL_DataGridViewHelper UTILDataGrid = new UTIL_DataGridViewHelper();
            UTILDataGrid.SetFormatRow(ref MED_dgvItemList, CurrentRow, isSuppress, isDelete, false, string.Empty);
			
			// The same med type id is passed as old and new, while the old suppress flag is passed
			// as the negation of the new one. The change test in MED_sync_DMT therefore always
			// passes, and any DMT grid showing this med type is reloaded.
			MED_sync_DMT(oldMedTypeId, oldMedTypeId, !isSuppress, isSuppress);
			
            //{Delegate}
            if (IM_ReloadItemList != null)
                IM_ReloadItemList();
        }

        /// <summary>
        /// Flips the delete flag for one grid row and writes it to is_delete. Unlike the suppress
        /// toggle, it leaves the detail checkbox, the DMT grids and the reload delegate untouched.
        /// </summary>
        private void MED_process_delete_item_on_grid(int CurrentRow)
        {
            string itemCode = MED_dgvItemList.Rows[CurrentRow].Cells["itemCode"].Value.ToString();
            string oldMedTypeId = MED_dgvItemList.Rows[CurrentRow].Cells["medTypeId"].Value.ToString();

            bool isDelete = !System.Convert.ToBoolean(MED_dgvItemList.Rows[CurrentRow].Cells["isDelete"].Value);
            MED_dgvItemList.Rows[CurrentRow].Cells["isDelete"].Value = isDelete;
            bool isSuppress = System.Convert.ToBoolean(MED_dgvItemList.Rows[CurrentRow].Cells["isSuppress"].Value);

            DTO_Item DTOItem = new DTO_Item();
            DTOItem.Connection = NewDbConnection();
            DTOItem.dbOpen();

            DTOItem.SetValue("is_delete", isDelete);
            DTOItem.Update("item_code='" + MED_sql_text(itemCode) + "'");

            DTOItem.dbClose();

            UTIL_DataGridViewHelper UTILDataGrid = new UTIL_DataGridViewHelper();
            UTILDataGrid.SetFormatRow(ref MED_dgvItemList, CurrentRow, isSuppress, isDelete, false, string.Empty);
        }
		
        /// <summary>
        /// Reloads the DMT source and target item grids when an item's med type or suppress state
        /// changed. A grid is reloaded only if its selected med type equals the old or the new id.
        /// If nothing changed, no grid is touched.
        /// </summary>
        private void MED_sync_DMT(string oldMedTypeId, string newMedTypeId, bool oldIsSuppress, bool newIsSuppress)
        {
            if (newMedTypeId != oldMedTypeId || newIsSuppress != oldIsSuppress)
            {
                if (DMT_cboSourceMedType.SelectedIndex >= 0)
                {
                    // The upper-bound check means a combo holding more entries than its values
                    // array is skipped instead of throwing.
                    if (DMT_cboSourceMedType.SelectedIndex < DMT_cboSourceMedTypeValues.Length)
                    {
                        string DMT_sourceMedtypeId = DMT_cboSourceMedTypeValues[DMT_cboSourceMedType.SelectedIndex];

                        if (DMT_sourceMedtypeId == oldMedTypeId || DMT_sourceMedtypeId == newMedTypeId)
                        {
                            DMT_reload_dgv_itemlist(ref DMT_dgvSourceItem, DMT_sourceMedtypeId);
                        }
                    }
                }

                if (DMT_cboTargetMedType.SelectedIndex >= 0)
                {
                    if (DMT_cboTargetMedType.SelectedIndex < DMT_cboTargetMedTypeValues.Length)
                    {
                        string DMT_targetMedtypeId = DMT_cboTargetMedTypeValues[DMT_cboTargetMedType.SelectedIndex];

                        if (DMT_targetMedtypeId == oldMedTypeId || DMT_targetMedtypeId == newMedTypeId)
                        {
                            DMT_reload_dgv_itemlist(ref DMT_dgvTargetItem, DMT_targetMedtypeId);
                        }
                    }
                }
            }
        }
		
		/// <summary>
		/// Shows the pattern warning when the item code does not match the configured pattern. The
		/// prefix comes from the trade name or the item type depending on the defining method, and
		/// any other method uses an empty prefix. An empty code hides the warning without touching
		/// the database.
		/// </summary>
		private void MED_test_lbItemPatternWarning()
        {
            if (this.MED_tbxItemCode.Text != string.Empty)
            {
                UTIL_Document UTILDocument = new UTIL_Document();
                UTILDocument.Connection = NewDbConnection();
                UTILDocument.dbOpen();

                string prefix = "";
                switch (MED_get_item_defining_method())
                {
                    case ItemDefiningMethod.DescriptionPrefix:
                        prefix = this.MED_tbxTradeName.Text;
                        break;

                    case ItemDefiningMethod.ItemTypePrefix:
                        prefix = MED_get_itemType();
                        break;
                }

                if (UTILDocument.IsMatchItemCodePattern(this.MED_tbxItemCode.Text, prefix))
                {
                    this.MED_lbItemPatternWarning.Visible = false;
                }
                else
                {
                    this.MED_lbItemPatternWarning.Visible = true;
                }
                UTILDocument.dbClose();
            }
            else
            {
                this.MED_lbItemPatternWarning.Visible = false;
            }
        }
        /// <summary>
        /// Before the unit-data form opens, each used unit reported as unavailable gets its own
        /// modal change dialog. Each UsedUnitChanged event adds one to MED_ChangeUsedUnitCounter.
        /// The counter is reset to 0 first, so counts from an earlier call cannot carry over.
        /// </summary>
        private void MED_call_itemUnitData_form()
        {
            DTO_ItemUnitData DTOItemUnitData = new DTO_ItemUnitData();
            DTOItemUnitData.Connection = NewDbConnection();
            DTOItemUnitData.dbOpen();
            MED_ChangeUsedUnitCounter = 0;

            string[] unavailabledUsedUnit = DTOItemUnitData.UnavailabledUsedUnit(MED_tbxItemCode.Text);

            DTOItemUnitData.dbClose();

            //Form_ChangeUsedUnit
            if (unavailabledUsedUnit.Length > 0)
            {
                for (int i = 0; i < unavailabledUsedUnit.Length; i++)
                {
                    form_ChangeUsedUnit formChangeUsedUnit = new form_ChangeUsedUnit(MED_tbxItemCode.Text, unavailabledUsedUnit[i]);
                    formChangeUsedUnit.UsedUnitChanged += new UsedUnitChangedHandler(this.formChangeUsedUnit_UsedUnitChanged);
                    formChangeUsedUnit.ShowDialog();
                    formChangeUsedUnit.Dispose();
                }
            }

            // The unit-data form opens only if every dialog raised its event. For example, with 2
            // unavailable units and only one changed, the counter is 1 and not 2, so the form
            // stays closed. With none unavailable, 0 equals 0 and it opens at once.
            if (MED_ChangeUsedUnitCounter == unavailabledUsedUnit.Length)
            {
                form_ItemUnitData frmItemUnitData = new form_ItemUnitData(MED_tbxItemCode.Text);
                frmItemUnitData.IM_PriceChanged += new IM_PriceChangedHandler(this.frmItemUnitData_IM_PriceChanged);
                frmItemUnitData.RowsNumberChanged += new RowsNumberChangedHandler(this.frmItemUnitData_RowsNumberChanged);
                frmItemUnitData.BarcodeOfItemMayChanged += new BarcodeOfItemMayChangedHandler(this.frmItemUnitData_BarcodeOfItemMayChanged);
                frmItemUnitData.FormClosed += new FormClosedEventHandler(this.frmItemUnitData_FormClosed);
                frmItemUnitData.ShowDialog();
                frmItemUnitData.Dispose();
            }
        }
        /// <summary>
        /// Re-points one used unit to a new unit inside a single transaction, committing only when
        /// ChangeUsedUnits returns true and rolling back otherwise. The counter is incremented in
        /// both cases, so a rolled-back change still counts toward opening the unit-data form.
        /// </summary>
        private void formChangeUsedUnit_UsedUnitChanged(UsedUnitChangedArgs e)
        {
            NpgsqlConnection NpgsqlConn = NewDbConnection();
            NpgsqlConn.Open();
            NpgsqlTransaction NpgsqlTran = NpgsqlConn.BeginTransaction();

            VO_Unit VOUnit = new VO_Unit();
            VOUnit.Connection = NpgsqlConn;
            VOUnit.SetTransaction(NpgsqlTran);

            if (VOUnit.ChangeUsedUnits(NpgsqlConn, NpgsqlTran, e.ItemCode, e.OldUnitId, e.NewUnitId))
            {
                NpgsqlTran.Commit();
            }
            else
            {
                NpgsqlTran.Rollback();
            }

            NpgsqlConn.Close();

            MED_ChangeUsedUnitCounter++;
        }
        private void frmItemUnitData_BarcodeOfItemMayChanged(BarcodeOfItemMayChangedArgs e)
        {
            // Passes on a new args object that copies only BarcodeLength, not the original
            // instance.
            BarcodeOfItemMayChangedArgs args = new BarcodeOfItemMayChangedArgs(e.BarcodeLength);

            if (BarcodeOfItemMayChanged != null)
                BarcodeOfItemMayChanged(args);
        }
        /// <summary>
        /// Forwards the child form's price-change args unchanged to this form's own IM_PriceChanged
        /// subscribers.
        /// </summary>
        private void frmItemUnitData_IM_PriceChanged(IM_PriceChangedArgs e)
        {
            if (IM_PriceChanged != null)
                IM_PriceChanged(e);
        }
        private void frmItemUnitData_RowsNumberChanged()
        {
            // The args carry the item code currently in the text box, not a value from the child
            // form.
            ItemUnitsChangedArgs args = new ItemUnitsChangedArgs(MED_tbxItemCode.Text);

            if (ItemUnitsChanged != null)
                ItemUnitsChanged(args);
        }
        /// <summary>
        /// Recounts units and barcodes after the unit-data dialog closes so that the button image
        /// and count label are up to date.
        /// </summary>
        private void frmItemUnitData_FormClosed(object sender, FormClosedEventArgs e)
        {
            MED_set_unitdata_button(MED_tbxItemCode.Text);
        }
        private void MED_call_setBOM_form()
        {
            // The dialog is modal, so its FormClosed handler refreshes the BOM button before
            // Dispose runs.
            form_SetBOM formBOM = new form_SetBOM(MED_tbxItemCode.Text);
            formBOM.FormClosed += new FormClosedEventHandler(this.form_setBOM_FormClosed);
            formBOM.ShowDialog();
            formBOM.Dispose();
        }
        private void form_setBOM_FormClosed(object sender, FormClosedEventArgs e)
        {
            MED_set_setBom_button(MED_tbxItemCode.Text);
        }
        private void MED_call_setLabel_form()
        {
            // This follows the same modal pattern as the BOM form, and the label button is
            // rechecked on close.
            form_SetItemLabel formItemLabel = new form_SetItemLabel(MED_tbxItemCode.Text);
            formItemLabel.FormClosed += new FormClosedEventHandler(this.form_setItemLabel_FormClosed);
            formItemLabel.ShowDialog();
            formItemLabel.Dispose();
        }
        private void form_setItemLabel_FormClosed(object sender, FormClosedEventArgs e)
        {
            MED_set_setLabel_button(MED_tbxItemCode.Text);
        }

        /// <summary>
        /// Inserts the typed generic name with the chosen sub-account letter. On success it returns
        /// the area to normal layout, selects the new id in blue and raises the wait flag and the
        /// shared list flag in APP_Config. If the insert reports no rows, the form is left
        /// unchanged.
        /// </summary>
        private void MED_SaveNewGenericName()
        {
            DTO_GenName DTOGenName = new DTO_GenName();
            DTOGenName.Connection = NewDbConnection();
            DTOGenName.dbOpen();

            //Sub-account value
            string genericNameSubAcc = string.Empty;
            // These are separate ifs, so if several radios were checked the last one tested would
            // win. With none checked, the sub-account value is the empty string.
            if (MED_radSubAccA.Checked) genericNameSubAcc = "ก";
            if (MED_radSubAccB.Checked) genericNameSubAcc = "ข";
            if (MED_radSubAccC.Checked) genericNameSubAcc = "ค";
            if (MED_radSubAccD.Checked) genericNameSubAcc = "ง";
            if (MED_radSubAccE.Checked) genericNameSubAcc = "จ";

            DTOGenName.SetValue("generic_name", this.MED_mccGenericName.Text);
            DTOGenName.SetValue("sub_acc", genericNameSubAcc);
            DTOGenName.SetValue("is_suppress", false);
            DTOGenName.SetValue("last_date", DateTime.Now);
            DTOGenName.SetValue("create_by", APP_Config.UserId);
            DTOGenName.SetValue("create_date", DateTime.Now);
            DTOGenName.SetValue("last_date", DateTime.Now);

            // InsertId is read only after Insert reports at least one row.
            if (DTOGenName.Insert() > 0)
            {
                //Preset format
                MED_set_format_mccGenericName(false);

                //Set GenericName
                MED_mcc_listGenericName.SelectedValue = DTOGenName.InsertId.ToString();
                // The id is read back through the lookup's SelectedValue and converted, so the
                // field and the lookup hold the same value.
                MED_genericNameIdSelectedValue = UTIL_Data.ToInt32(MED_mcc_listGenericName.SelectedValue);
                MED_mccGenericName.ForeColor = System.Drawing.Color.Blue;

                MED_isWaitForEnterGenName = true;
                APP_Config._PRF_Item_GEN_GenNameList = true;
            }

            DTOGenName.dbClose();
        }
        /// <summary>
        /// Inserts the typed manufacturer/importer with type "I" or "M" taken from the importer
        /// radio. This is the same "I" test MED_retrieve_data uses to choose the radio. On success
        /// it restores the normal layout and selects the new id in blue.
        /// </summary>
        private void MED_SaveNewManufacImporter()
        {
            DTO_ManufacImporter DTOManufacImporter = new DTO_ManufacImporter();
            DTOManufacImporter.Connection = NewDbConnection();
            DTOManufacImporter.dbOpen();

            DTOManufacImporter.SetValue("mi_name", this.MED_mccManufacImporter.Text);
            DTOManufacImporter.SetValue("mi_type", MED_radIsImporter.Checked ? "I" : "M");
            DTOManufacImporter.SetValue("create_by", APP_Config.UserId);
            DTOManufacImporter.SetValue("create_date", DateTime.Now);
            DTOManufacImporter.SetValue("last_update", DateTime.Now);

            if (DTOManufacImporter.Insert() > 0)
            {
                //Preset format
                MED_set_format_mccManufacImporter(false);

                //Set ManufacImporter
                MED_mcc_listManufacImporter.SelectedValue = DTOManufacImporter.InsertId.ToString();
                MED_manufacImporterIdSelectedValue = UTIL_Data.ToInt32(MED_mcc_listManufacImporter.SelectedValue);
                MED_mccManufacImporter.ForeColor = Color.Blue;

                MED_isWaitForEnterManufacImporter = true;
                APP_Config._PRF_Item_MAI_ManufacImporterList = true;
            }

            DTOManufacImporter.dbClose();
        }
    }
}
