/*
 * Event handlers for the item-maintenance part of the form: the item grid, the item-code and
 * trade-name boxes, the generic-name combo, the search and filter controls and several image
 * buttons. Handlers that touch the database create a DTO, give it a connection from
 * NewDbConnection, call dbOpen, query or update, then call dbClose. When code sets
 * MED_tbxItemCode.Text, as the trade-name, item-type and new-item handlers do,
 * MED_tbxItemCode_TextChanged runs again and decides between edit and new mode and which buttons
 * are enabled. Shared MED_SwitchOn_* flags gate handlers; this file turns some off around its own
 * programmatic changes so those changes do not re-enter. Search, filter and hide-suppressed
 * changes all end in MED_reload_dgvItemList.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormItem : UI_Screen
    {
        #region "MED_dgvItemList"

        /// <summary>
        /// Space acts on every selected grid row. It deletes with Ctrl held and suppresses without
        /// it, passing each row's grid index to the matching per-row routine.
        /// </summary>
        private void MED_dgvItemList_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i;

            // The equality test needs Ctrl to be the only modifier. For Ctrl+Shift+Space,
            // ModifierKeys is Control|Shift, which is not equal to Control, so the key falls to
            // the else branch and is handled as a plain space if KeyChar is ' '.
            if (Control.ModifierKeys ==  Keys.Control &&  e.KeyChar == ' ')
            {
                for (i=0; i < MED_dgvItemList.SelectedRows.Count; i++)
                {
                    MED_process_delete_item_on_grid(MED_dgvItemList.SelectedRows[i].Index);
                }
            }
            else
            {
                if (e.KeyChar == ' ')
                {
                    for (i=0; i < MED_dgvItemList.SelectedRows.Count; i++)
                    {
                        MED_process_suppress_item_on_grid(MED_dgvItemList.SelectedRows[i].Index);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every column-header click and re-applies the helper's row formatting. The
        /// formatting is driven by the isSuppress, isDelete and seq columns of the grid.
        /// </summary>
        private void MED_dgvItemList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var x = new UTIL_DataGridViewHelper();
            x.SetFormatRows(ref MED_dgvItemList, "isSuppress", "isDelete", false, "seq");
        }

        #endregion //MED_dgvItemList

        #region "MED_tbxItemCode"

        /// <summary>
        /// Fires on every change to the code box, whether typed or assigned by other handlers. All
        /// action buttons are disabled first, and each branch re-enables only what it allows. For
        /// example, an existing valid code enables save, change-id and picture buttons, a new valid
        /// code enables only save, and an empty code leaves them all off.
        /// </summary>
        private void MED_tbxItemCode_TextChanged(object sender, EventArgs e)
        {
            MED_imbSave.Enabled           = false;
            MED_imbChangeId.Enabled       = false;
            MED_imbLoadPicItem.Enabled    = false;
            MED_imbRemovePicItem.Enabled  = false;
            MED_btUnitData.Enabled        = false;
            MED_btSetBOM.Enabled          = false;
            MED_btSetLabel.Enabled        = false;

            // A code found in the database switches the form to edit mode and loads that item. A
            // code not found switches it to new mode, if it was in edit mode, and prepares it for
            // entry.
            if (MED_tbxItemCode.Text != string.Empty)
            {
                var dtoItem = new DTO_Item();
                dtoItem.Connection = NewDbConnection();
                dtoItem.dbOpen();

                if (dtoItem.ItemExists(MED_tbxItemCode.Text))
                {
                    MED_ctlRecordMode.SetModeEdit();
                    MED_retrieve_data(MED_tbxItemCode.Text);

                    // The flag is off only while SeekRow moves the grid selection to the loaded
                    // code. Selection handling gated on this flag therefore ignores this
                    // programmatic move, and the flag is restored straight after.
                    MED_SwitchOn_dgvItemList_SelectionChanged = false;
                    UTIL_DataGridViewHelper.SeekRow(ref MED_dgvItemList, "itemCode", MED_tbxItemCode.Text, "itemCode");
                    MED_SwitchOn_dgvItemList_SelectionChanged = true;

                    // Validity of the code's pattern is checked separately from existence. An
                    // existing item with an invalid code is still loaded, but save and change-id
                    // stay disabled.
                    var chkResult = UTIL_Validate.IsValidCode(MED_tbxItemCode.Text);
                    if (chkResult.IsValid)
                    {
                        IdValidView(ref MED_tbxItemCode, true);
                        MED_imbSave.Enabled    = true;
                        MED_imbChangeId.Enabled = true;
                        MED_imbLoadPicItem.Enabled = true;
                        MED_imbRemovePicItem.Enabled = true;
                        MED_tbxItemCode.ForeColor = Color.Navy;

                        MED_pbxPointerTradeName.Visible = false;
                        MED_pbxPointerItemType.Visible  = false;
                        // Existing valid codes put the code box in lock mode.
                        // MED_pbxItemCodeLock_Click toggles the same field.
                        MED_ItemCodeLockMode = true;
                    }
                    else  //---> Not ValidCode
                    {
                        IdValidView(ref MED_tbxItemCode, false);
                        // On Yes, the change-code dialog opens for this code. Its completion event
                        // is wired to frmChangeItemCode_ItemChangeCompleted before ShowDialog so
                        // it can fire while the dialog is modal. The dialog asks whether to
                        // correct the item code.
                        if (MessageBox.Show(
                            chkResult.InvalidMessage + Environment.NewLine +
                            Environment.NewLine +
                            "ต้องการเปลี่ยนรหัสสินค้าให้ถูกต้องหรือไม่ ?",
                            APP_Config.CaptionWarning,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation
                            ) == DialogResult.Yes)
                        {
                            var frm = new frmMedicine_ChangeItemCode(MED_tbxItemCode.Text);
                            frm.ItemChangeCompleted += new ItemChangeCompletedHandler(frmChangeItemCode_ItemChangeCompleted);
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                    }
                    // These three calls run for every existing code, valid or not. They set the
                    // unit-data, BOM and label buttons from that item's data.
                    MED_set_unitdata_button(MED_tbxItemCode.Text);
                    MED_set_setBom_button(MED_tbxItemCode.Text);
                    MED_set_setLabel_button(MED_tbxItemCode.Text);
                }
                else //---> (Not Exist)
                {
                    // Typing a code that no longer matches an existing item, while in edit mode,
                    // leaves edit mode. The grid selection is cleared and the form reset, so the
                    // previous item's values do not carry into the new one.
                    if (MED_ctlRecordMode.IsModeEdit())
                    {
                        MED_ctlRecordMode.SetModeNew();
                        MED_dgvItemList.ClearSelection();
                        MED_reset_form();
                    }

                    var chkResult = UTIL_Validate.IsValidCode(MED_tbxItemCode.Text);
                    if (chkResult.IsValid)
                    {
                        // Red marks a valid code with no stored item yet, while Navy marks an
                        // existing one.
                        MED_tbxItemCode.ForeColor = Color.Red;

                        // The pointer images follow the item-defining method. DescriptionPrefix
                        // shows the trade-name pointer, ItemTypePrefix shows the item-type
                        // pointer, and Number shows neither.
                        switch (MED_get_item_defining_method())
                        {
                            case ItemDefiningMethod.DescriptionPrefix:
                                MED_pbxPointerTradeName.Visible = true;
                                MED_pbxPointerItemType.Visible  = false;
                                break;
                            case ItemDefiningMethod.Number:
                                MED_pbxPointerTradeName.Visible = false;
                                MED_pbxPointerItemType.Visible  = false;
                                break;
                            case ItemDefiningMethod.ItemTypePrefix:
                                MED_pbxPointerItemType.Visible  = true;
                                MED_pbxPointerTradeName.Visible = false;
                                break;
                        }

                        IdValidView(ref MED_tbxItemCode, true);
                        MED_imbSave.Enabled = true;
                    }
                    else //--->  not Valid Code
                    {
                        IdValidView(ref MED_tbxItemCode, false);
                        MessageBox.Show(chkResult.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }

                dtoItem.dbClose();

            }
            else  //---> empty
            {
                // Clearing the code while editing drops back to new mode with a reset form. In new
                // mode an empty code changes nothing beyond the disabled buttons.
                if (MED_ctlRecordMode.IsModeEdit())
                {
                    MED_ctlRecordMode.SetModeNew();
                    MED_dgvItemList.ClearSelection();
                    MED_reset_form();
                }
            }

        }

        #endregion //MED_tbxItemCode

        #region "MED_tbxTradeName"

        /// <summary>
        /// In new mode with the DescriptionPrefix method, each non-empty change to the trade name
        /// asks the database for a code built from it. Assigning that code re-runs
        /// MED_tbxItemCode_TextChanged when the text differs, which validates it and enables save.
        /// </summary>
        private void MED_tbxTradeName_TextChanged(object sender, EventArgs e)
        {
            if (MED_ctlRecordMode.IsModeNew())// --> Add New
            {
                switch (MED_get_item_defining_method())
                {
                    case ItemDefiningMethod.DescriptionPrefix:

                        if (MED_tbxTradeName.Text.Length > 0)
                        {
                            var dtoItem = new DTO_Item();
                            dtoItem.Connection = NewDbConnection();
                            dtoItem.dbOpen();
                            MED_tbxItemCode.Text = dtoItem.GetNewItemCode(MED_tbxTradeName.Text);
                            dtoItem.dbClose();
                        }
                        break;
                }
            }

            // The pattern warning is re-tested on every trade-name change, in both new and edit
            // mode.
            MED_test_lbItemPatternWarning();          // --> Test Warning

        }

        #endregion //MED_tbxTradeName

        #region "MED_cboItemType"

        /// <summary>
        /// Runs only while its switch flag is on. In new mode with the ItemTypePrefix method, it
        /// replaces the code with one generated for the chosen type, or clears the code when that
        /// type's value is empty.
        /// </summary>
        private void MED_cboItemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MED_SwitchOn_cboItemType_SelectedIndexChanged)
            {
                if (MED_ctlRecordMode.IsModeNew())
                {
                    switch (MED_get_item_defining_method())
                    {
                        case ItemDefiningMethod.ItemTypePrefix:
                            // MED_cboItemTypeValues is read by the combo's SelectedIndex, so it
                            // must stay in the same order as the combo items.
                            if (MED_cboItemTypeValues[MED_cboItemType.SelectedIndex] != "")
                            {
                                var dtoItem = new DTO_Item();
                                dtoItem.Connection = NewDbConnection();
                                dtoItem.dbOpen();

                                MED_tbxItemCode.Text = dtoItem.GetNewItemCodeType3(MED_get_itemType());

                                dtoItem.dbClose();
                            }
                            else
                            {
                                MED_tbxItemCode.Text = string.Empty;
                            }
                            break;
                    }
                }

                // Focus moves to the trade name after any gated change, including in edit mode.
                MED_tbxTradeName.Focus();
            }
        }

        #endregion //MED_cboItemType

        #region "MED_imbChangeId"

        /// <summary>
        /// Opens the change-code dialog for the item code in the first selected grid row, so a row
        /// must be selected. The button is enabled only after an existing valid code has been
        /// loaded and sought in the grid. IM_ReloadItemList is invoked afterwards only when
        /// something is attached to it.
        /// </summary>
        private void MED_imbChangeId_ImageButtonMouseClick()
        {
            var frm = new frmMedicine_ChangeItemCode(MED_dgvItemList.SelectedRows[0].Cells["itemCode"].Value.ToString());
            frm.ItemChangeCompleted += new ItemChangeCompletedHandler(frmChangeItemCode_ItemChangeCompleted);
            frm.ShowDialog();
            frm.Dispose();
            if (IM_ReloadItemList != null) IM_ReloadItemList();
         }

         /// <summary>
         /// Runs while the change-code dialog is open, after it reports a new code.
         /// </summary>
         private void frmChangeItemCode_ItemChangeCompleted(ItemChangeCompletedArgs e)
         {
             // The old code and medTypeId are read before MED_reload_dgvItemList, because the
             // reload rebuilds the grid and its selection.
             var old_itemCode   = MED_dgvItemList.SelectedRows[0].Cells["itemCode"].Value.ToString();
             var old_medTypeId  = MED_dgvItemList.SelectedRows[0].Cells["medTypeId"].Value.ToString();
             var new_itemCode   = e.NewItemCode;

             MED_reload_dgvItemList(new_itemCode);

             // Data is retrieved only when the dialog reports a non-empty code.
             if (new_itemCode != "")
             {
                 MED_retrieve_data(new_itemCode);
             }

             // Each SelectedIndex is checked against -1 before indexing the parallel values array.
             // A combo with no selection would otherwise give index -1.
             if (DMT_cboSourceMedType.SelectedIndex > -1)
             {
                 // When the changed item's old medTypeId matches the chosen source or target med
                 // type, the corresponding APP_Config flag is set.
                 if (old_medTypeId == DMT_cboSourceMedTypeValues[DMT_cboSourceMedType.SelectedIndex])
                 {
                     APP_Config._PRF_Item_DMT_SourceMedType = true;
                 }
             }

             if (DMT_cboTargetMedType.SelectedIndex > -1)
             {
                 if (old_medTypeId == DMT_cboTargetMedTypeValues[DMT_cboTargetMedType.SelectedIndex])
                 {
                     APP_Config._PRF_Item_DMT_TargeteMedType = true;
                 }
             }


        }

        #endregion //--- MED_imbChangeId

        #region "MED_btNew"

        /// <summary>
        /// Clearing the code text first runs MED_tbxItemCode_TextChanged, which leaves edit mode if
        /// needed. The explicit reset then clears the rest of the form, and focus goes to the first
        /// field the current item-defining method needs.
        /// </summary>
        private void MED_newItem()
        {
            MED_dgvItemList.ClearSelection();
            MED_tbxItemCode.Text = string.Empty;
            MED_reset_form();
            MED_ItemCodeLockMode = true;

            switch (MED_get_item_defining_method())
            {
                case ItemDefiningMethod.DescriptionPrefix:
                    MED_tbxTradeName.Focus();
                    break;
                case ItemDefiningMethod.Number:
                    var dtoItem = new DTO_Item();
                    dtoItem.Connection = NewDbConnection();
                    dtoItem.dbOpen();
                    // With the Number method, the code comes straight from NewDocNumber. Assigning
                    // it re-runs the code-box handler, which validates the new number and enables
                    // save.
                    MED_tbxItemCode.Text = dtoItem.NewDocNumber();
                    dtoItem.dbClose();

                    MED_tbxTradeName.Focus();
                    break;
                case ItemDefiningMethod.ItemTypePrefix:
                    MED_cboItemType.Focus();
                    break;
            }
        }

        private void MED_btNew_Click(object sender, EventArgs e)
        {
            MED_newItem();
        }

        #endregion //MED_btNew

        #region "MED_imbSave"

        private void MED_imbSave_ImageButtonMouseClick()
        {
            MED_save();
        }

        #endregion //MED_imbSave

        #region "MED_btUnitData"

        private void MED_btUnitData_Click(object sender, EventArgs e)
        {
            MED_call_itemUnitData_form();
        }

        #endregion //MED_btUnitData

        #region "MED_btSetBOM"

        private void MED_btSetBOM_Click(object sender, EventArgs e) //--> Set Component
        {
            MED_call_setBOM_form();
        }

        #endregion //MED_btSetBOM

        #region "MED_btSetLabel"

        private void MED_btSetLabel_Click(object sender, EventArgs e)
        {
            MED_call_setLabel_form();
        }

        #endregion //MED_btSetLabel

        #region "MED_imbLoadPicItem"

        /// <summary>
        /// Uploads the chosen photo to the "products" image store under the item code. It then
        /// records that file name in the item's photo_filename column and re-renders the picture
        /// box. Any exception in these steps is shown as an error dialog.
        /// </summary>
        private void MED_uploadItemPic()
        {
            if (openFile_Photo.ShowDialog() == DialogResult.OK)
            {

                // The extension is taken after the last dot. For example, C:\pics\a.photo.jpg
                // gives "jpg", so item ITEM01 is stored as ITEM01.jpg. A path with no dot makes
                // LastIndexOf return -1, and Substring(0) then returns the whole path.
                string extFile     = openFile_Photo.FileName.Substring(openFile_Photo.FileName.LastIndexOf(".") + 1);
                string newFileNameOnServer = MED_tbxItemCode.Text + "." + extFile;

                try
                {
                    UTIL_Image.ImageUpload(openFile_Photo.FileName, "products", newFileNameOnServer);
                    //---
                    var dtoItem = new DTO_Item();
                    dtoItem.Connection = NewDbConnection();
                    dtoItem.dbOpen();
                    dtoItem.SetValue("photo_filename", newFileNameOnServer);
                    // Single quotes in the code are doubled so that the code stays inside the
                    // quoted SQL literal of the update condition.
                    dtoItem.Update("item_code='" + MED_tbxItemCode.Text.Replace("'", "''") + "'");
                    dtoItem.dbClose();

                    // ImageRender's result decides MED_ImageValid, which MED_picItem_Click checks
                    // before opening the viewer.
                    MED_ImageValid = UTIL_Image.ImageRender(ref MED_picItem, "products", newFileNameOnServer, Properties.Resources.pic_no_image);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void MED_imbLoadPicItem_ImageButtonMouseClick()
        {
            MED_uploadItemPic();
        }

        #endregion //MED_imbLoadPicItem

        #region "MED_imbRemovePicItem"

        /// <summary>
        /// After a Yes to the delete confirmation, the stored photo file is deleted from the image
        /// store and the item's photo_filename is cleared. The picture box then returns to its
        /// default image.
        /// </summary>
        private void MED_removeItemPic()
        {
            if (MessageBox.Show("แน่ใจหรือไม่ว่าต้องการลบรูปภาพสินค้านี้ ?", "ลบภาพสินค้า", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                var dtoItem = new DTO_Item();
                dtoItem.Connection = NewDbConnection();
                dtoItem.dbOpen();

                var fields = new string[] { "photo_filename" };
                // The stored file name is read before the column is blanked below, because after
                // the update the name needed for ImageDelete would be gone.
                var tbDo   = dtoItem.GetDataTable(fields, "item_code='" + MED_tbxItemCode.Text.Replace("'", "''") + "'");

                if (tbDo.Rows.Count > 0)
                {
                    UTIL_Image.ImageDelete("products", tbDo.Rows[0]["photo_filename"].ToString());
                }

                dtoItem.SetValue("photo_filename", "");
                dtoItem.Update("item_code='" + MED_tbxItemCode.Text.Replace("'", "''") + "'");
                dtoItem.dbClose();

                UTIL_Image.ImageRender(ref MED_picItem);  //--> Default
                MED_ImageValid = false;
            }     
        }

        private void MED_imbRemovePicItem_ImageButtonMouseClick()
        {
            MED_removeItemPic();
        }

        #endregion //MED_imbRemovePicItem

        #region "MED_mccGenericName"

        /// <summary>
        /// Runs only while its switch flag is on. It looks up the typed generic name and records
        /// its id, with 0 meaning not found. Found names are shown in blue with the go-to button
        /// visible. Unknown names are shown in red with the button hidden, and text equal to the
        /// list's first-row text is treated like empty text.
        /// </summary>
        private void MED_mccGenericName_TextChanged(object sender, EventArgs e)
        {
            if (MED_SwitchOn_mccGenericName_TextChanged)
            {
                if (MED_mccGenericName.Text == string.Empty || MED_mccGenericName.Text == MED_mcc_listGenericName.FirstRowText)
                {
                    MED_set_format_mccGenericName(false);
                    MED_genericNameIdSelectedValue = 0;
                    MED_isFoundGenName = false;
                    MED_imbGotoGenericName.Visible = false;
                }
                else
                {
                    if (MED_cbxGenericNameTitleCase.Checked)
                    {
                        // Assigning Text inside TextChanged would fire this handler again. The
                        // flag is therefore off around the title-case rewrite. Select(length, 0)
                        // puts the caret back at the end, because assigning Text moves it to the
                        // start.
                        MED_SwitchOn_mccGenericName_TextChanged = false;
                        MED_mccGenericName.Text = UTIL_Data.ToTitleCase(MED_mccGenericName.Text);
                        MED_mcc_listGenericName.Off();
                        MED_mccGenericName.Select(MED_mccGenericName.Text.Length, 0);
                        MED_SwitchOn_mccGenericName_TextChanged = true;
                    }

                    var dtoGenName = new DTO_GenName();
                    dtoGenName.Connection = NewDbConnection();
                    dtoGenName.dbOpen();
                    // Ids above 0 count as found. Any other returned value leaves
                    // MED_genericNameIdSelectedValue at 0.
                    int return_gen_nameid = dtoGenName.GetGenericNameId(MED_mccGenericName.Text);
                    dtoGenName.dbClose();

                    if (return_gen_nameid > 0)
                    {
                        MED_isFoundGenName = true;
                        MED_set_format_mccGenericName(false);
                        MED_genericNameIdSelectedValue = return_gen_nameid;
                        MED_mccGenericName.ForeColor = Color.Blue;
                        MED_imbGotoGenericName.Visible = true;
                    }
                    else
                    {
                        MED_isFoundGenName = false;
                        if (MED_mccGenericName.Text != MED_mcc_listGenericName.FirstRowText)
                        {
                            // When MED_isWaitForEnterGenName is set, the first unknown name checks
                            // the NoDefine radio and clears the flag, so this happens once per
                            // wait.
                            if (MED_isWaitForEnterGenName)
                            {
                                MED_radSubAccNoDefine.Checked = true;
                                MED_isWaitForEnterGenName = false;
                            }
                            MED_set_format_mccGenericName(true);
                            MED_mccGenericName.ForeColor = Color.Red;
                        }
                        else
                        {
                            MED_set_format_mccGenericName(false);
                        }
                        MED_genericNameIdSelectedValue = 0;
                        MED_imbGotoGenericName.Visible = false;
                    }
                }
            }
        }

        #endregion //MED_mccGenericName

        #region "MED_tbxRegNo"

        private void MED_tbxRegNo_Enter(object sender, EventArgs e)
        {
            MED_mcc_listRegGroup.Off();
        }

        #endregion //MED_tbxRegNo

        #region "+++ Button "

        #region "Button MED_btNew"
 
        private void MED_btNew_MouseHover(object sender, EventArgs e)
        {
            MED_btNew.Image = Properties.Resources.pic_bt_new_up;
        }

        private void MED_btNew_MouseDown(object sender, MouseEventArgs e)
        {
            MED_btNew.Image = Properties.Resources.pic_bt_new_dn;
        }

        private void MED_btNew_MouseUp(object sender, MouseEventArgs e)
        {
            MED_btNew.Image = Properties.Resources.pic_bt_new;
        }

        private void MED_btNew_MouseLeave(object sender, EventArgs e)
        {
            MED_btNew.Image = Properties.Resources.pic_bt_new;
        }

        #endregion

        #region "Button MED_btUnitData"

        private void MED_btUnitData_MouseDown(object sender, MouseEventArgs e)
        {
            if (MED_isExistBarcode) MED_btUnitData.Image = Properties.Resources.bt_unit02_; else MED_btUnitData.Image = Properties.Resources.bt_unit01_;
        }

        private void MED_btUnitData_MouseUp(object sender, MouseEventArgs e)
        {
            if (MED_isExistBarcode) MED_btUnitData.Image = Properties.Resources.bt_unit02; else MED_btUnitData.Image = Properties.Resources.bt_unit01;
        }

        private void MED_btUnitData_MouseLeave(object sender, EventArgs e)
        {
            if (MED_isExistBarcode) MED_btUnitData.Image = Properties.Resources.bt_unit02; else MED_btUnitData.Image = Properties.Resources.bt_unit01;
        }

        #endregion

        #region "Button MED_btSetBOM"

        private void MED_btSetBOM_MouseDown(object sender, MouseEventArgs e)
        {
            if (MED_isExistBOM) MED_btSetBOM.Image = Properties.Resources.bt_set_bom02_; else MED_btSetBOM.Image = Properties.Resources.bt_set_bom01_;
        }

        private void MED_btSetBOM_MouseUp(object sender, MouseEventArgs e)
        {
            if (MED_isExistBOM) MED_btSetBOM.Image = Properties.Resources.bt_set_bom02; else MED_btSetBOM.Image = Properties.Resources.bt_set_bom01;
        }

        private void MED_btSetBOM_MouseLeave(object sender, EventArgs e)
        {
            if (MED_isExistBOM) MED_btSetBOM.Image = Properties.Resources.bt_set_bom02; else MED_btSetBOM.Image = Properties.Resources.bt_set_bom01;
        }

        #endregion

        #region "Button MED_btSetLabel"

        private void MED_btSetLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (MED_isExistLabel) MED_btSetLabel.Image = Properties.Resources.bt_set_label02_; else MED_btSetLabel.Image = Properties.Resources.bt_set_label01_;
        }

        private void MED_btSetLabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (MED_isExistLabel) MED_btSetLabel.Image = Properties.Resources.bt_set_label02; else MED_btSetLabel.Image = Properties.Resources.bt_set_label01;
        }

        private void MED_btSetLabel_MouseLeave(object sender, EventArgs e)
        {
            if (MED_isExistLabel) MED_btSetLabel.Image = Properties.Resources.bt_set_label02; else MED_btSetLabel.Image = Properties.Resources.bt_set_label01;
        }

        #endregion

        #endregion

        #region "MED_picItem"

        /// <summary>
        /// Opens the image viewer only when the last render reported a valid image. The connection
        /// is closed before the modal dialog is shown. Any exception while building or showing the
        /// viewer produces the file-not-found warning instead.
        /// </summary>
        private void MED_picItem_Click(object sender, EventArgs e)
        {
            if (MED_ImageValid)
            {
                try
                {
                    var dtoItem = new DTO_Item();
                    dtoItem.Connection = NewDbConnection();
                    dtoItem.dbOpen();

                    var frm = new formShowImage("products", dtoItem.GetPhotoFileName(MED_tbxItemCode.Text), Properties.Resources.pic_no_image);

                    dtoItem.dbClose();
                    // The viewer title is the code in parentheses followed by the trade name, for
                    // example "(ITEM01) Some Name".
                    frm.TitleText = "(" + MED_tbxItemCode.Text + ") " + MED_tbxTradeName.Text;
                    frm.ShowDialog();
                    frm.Dispose();
                }
                catch
                {
                    MessageBox.Show("ไม่พบไฟล์ที่ต้องการ ไม่สามารถแสดงภาพได้", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        #endregion

        #region "MED_tbxItemCode"

        /// <summary>
        /// The pattern warning is also re-tested when focus leaves the code box, not only on
        /// trade-name changes.
        /// </summary>
        private void MED_tbxItemCode_Leave(object sender, EventArgs e)
        {
            MED_test_lbItemPatternWarning();
        }

        #endregion

        private void MED_pbxItemCodeLock_Click(object sender, EventArgs e)
        {
            MED_ItemCodeLockMode = !MED_ItemCodeLockMode;
        }

        private void MED_tbxItemCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #region "MED_tbxTradeName"

        /// <summary>
        /// Return moves focus to the next tab stop, searching forward and wrapping at the end.
        /// </summary>
        private void MED_tbxTradeName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode ==  Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        #endregion //MED_tbxTradeName

        #region "MED_mccGenericName"

        private void MED_mccGenericName_Click(object sender, EventArgs e)
        {
            if (MED_mccGenericName.Text == MED_mcc_listGenericName.FirstRowText)
            {
                MED_mccGenericName.SelectAll();
            }
        }

        /// <summary>
        /// Turning title case on rewrites the current generic name at once. The TextChanged flag is
        /// off around the rewrite so the handler does not run for it. Turning title case off leaves
        /// the text as it is.
        /// </summary>
        private void MED_cbxGenericNameTitleCase_CheckedChanged(object sender, EventArgs e)
        {
            if (MED_cbxGenericNameTitleCase.Checked)
            {
                MED_SwitchOn_mccGenericName_TextChanged = false;
                MED_mccGenericName.Text = UTIL_Data.ToTitleCase(MED_mccGenericName.Text);
                MED_mcc_listGenericName.Off();
                MED_mccGenericName.Select(MED_mccGenericName.Text.Length, 0);
                MED_SwitchOn_mccGenericName_TextChanged = true;
            }
        }

        /// <summary>
        /// Each sub-account radio click returns focus to the generic-name box.
        /// </summary>
        private void MED_radSubAccA_Click(object sender, EventArgs e)
        {
            MED_mccGenericName.Focus();
        }

        private void MED_radSubAccB_Click(object sender, EventArgs e)
        {
            MED_mccGenericName.Focus();
        }

        private void MED_radSubAccC_Click(object sender, EventArgs e)
        {
            MED_mccGenericName.Focus();
        }

        private void MED_radSubAccD_Click(object sender, EventArgs e)
        {
            MED_mccGenericName.Focus();
        }

        private void MED_radSubAccE_Click(object sender, EventArgs e)
        {
            MED_mccGenericName.Focus();
        }

        private void MED_radSubAccNoDefine_Click(object sender, EventArgs e)
        {
            MED_mccGenericName.Focus();
        }

        /// <summary>
        /// Closes the generic-name drop list before saving the typed name as a new generic name.
        /// </summary>
        private void MED_imbCreateNewGenericNameId_ImageButtonMouseClick()
        {
            MED_mcc_listGenericName.Off();
            MED_SaveNewGenericName();
        }

        /// <summary>
        /// Escape closes the drop list. With non-empty text, Return either offers to create an
        /// unknown name or moves to the next control. Known names and the first-row text move on
        /// without a prompt, and empty text does nothing.
        /// </summary>
        private void MED_mccGenericName_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    MED_mcc_listGenericName.Off();
                    break;
                case Keys.Return:
                    if (MED_mccGenericName.Text != string.Empty)
                    {
                        if (!MED_isFoundGenName)
                        {
                            if (MED_mccGenericName.Text != MED_mcc_listGenericName.FirstRowText)
                            {
                                // Only a Yes answer creates and saves the new generic name. A No
                                // answer leaves focus in the box. The prompt asks the user to
                                // confirm creating this generic drug name.
                                if (MessageBox.Show("สร้างชื่อสามัญทางยานี้หรือไม่ ? กรุณายืนยัน", APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    MED_mcc_listGenericName.Off();
                                    MED_SaveNewGenericName();
                                }
                            }
                            else
                            {
                                this.SelectNextControl((Control)sender, true, true, true, true);
                            }
                        }
                        else
                        {
                            this.SelectNextControl((Control)sender, true, true, true, true);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Marks the Return character as handled so the control does not process it itself. Focus
        /// movement for Return is done in the KeyDown handler.
        /// </summary>
        private void MED_mccGenericName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        #endregion

        #region "MED_cboMedType"

        /// <summary>
        /// Each field below pairs a KeyDown that moves focus on Return with a KeyPress that
        /// swallows the '\r' character, so Return behaves like Tab.
        /// </summary>
        private void MED_cboMedType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode ==  Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void MED_cboMedType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        #endregion //MED_cboMedType

        #region "MED_tbxRegNo"

        private void MED_tbxRegNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode ==  Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void MED_tbxRegNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        #endregion //MED_tbxRegNo

        #region "MED_mccRegGroupNo"

        private void MED_mccRegGroupNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode ==  Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void MED_mccRegGroupNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        #endregion

        #region "MED_mccLocation"

        private void MED_mccLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode ==  Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void MED_mccLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        #endregion

        #region "MED_nudExpiredAlertDays1"

        /// <summary>
        /// Return in the first expiry-alert field jumps straight to the second one rather than to
        /// the next tab stop.
        /// </summary>
        private void MED_nudExpiredAlertDays1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode ==  Keys.Return)
            {
                MED_nudExpiredAlertDays2.Focus();
            }
        }

        private void MED_nudExpiredAlertDays1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        #endregion //MED_nudExpiredAlertDays1

        #region "MED_nudExpiredAlertDays2"

        private void MED_nudExpiredAlertDays2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode ==  Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void MED_nudExpiredAlertDays2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        #endregion //MED_nudExpiredAlertDays2

        #region "MED_cboMedType"

        /// <summary>
        /// Only while its switch flag is on, choosing a med type advances focus to the next
        /// control.
        /// </summary>
        private void MED_cboMedType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MED_SwitchOn_cboMedType_SelectedIndexChanged)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        #endregion //MED_cboMedType

        #region "MED_radSearchItemCode_CheckedChanged"

        /// <summary>
        /// CheckedChanged fires on both the radio being checked and the one being unchecked. Acting
        /// only when Checked is true means a switch between search modes reloads the grid once.
        /// Item-code and barcode searches force upper-case input, while trade-name search keeps
        /// normal case.
        /// </summary>
        private void MED_radSearchItemCode_CheckedChanged(object sender, EventArgs e)
        {
            if (MED_SwitchOn_radSearchItemCode_CheckedChanged)
            {
                if (MED_radSearchItemCode.Checked)
                {
                    MED_tbxTextSearch.CharacterCasing = CharacterCasing.Upper;
                    MED_reload_dgvItemList();
                }
            }
        }

        private void MED_radSearchItemCode_Click(object sender, EventArgs e)
        {
            MED_tbxTextSearch.Focus();
            MED_tbxTextSearch.SelectAll();
        }

        #endregion //MED_radSearchItemCode_CheckedChanged

        #region "MED_radSearchTradeName_CheckedChanged"

        private void MED_radSearchTradeName_CheckedChanged(object sender, EventArgs e)
        {
            if (MED_SwitchOn_radSearchTradeName_CheckedChanged)
            {
                if (MED_radSearchTradeName.Checked)
                {
                    MED_tbxTextSearch.CharacterCasing = CharacterCasing.Normal;
                    MED_reload_dgvItemList();
                }
            }
        }

        private void MED_radSearchTradeName_Click(object sender, EventArgs e)
        {
            MED_tbxTextSearch.Focus();
            MED_tbxTextSearch.SelectAll();
        }

        #endregion //MED_radSearchTradeName_CheckedChanged

        #region "MED_radSearchBarcode_CheckedChanged"

        private void MED_radSearchBarcode_CheckedChanged(object sender, EventArgs e)
        {
            if (MED_SwitchOn_radSearchBarcode_CheckedChanged)
            {
                if (MED_radSearchBarcode.Checked)
                {
                    MED_tbxTextSearch.CharacterCasing = CharacterCasing.Upper;
                    // A barcode search reloads only when there is search text. Switching to it
                    // with an empty box keeps the current list.
                    if (MED_tbxTextSearch.Text.Length > 0)
                    {
                        MED_reload_dgvItemList();
                    }
                }
            }
        }

        private void MED_radSearchBarcode_Click(object sender, EventArgs e)
        {
            MED_tbxTextSearch.Focus();
            MED_tbxTextSearch.SelectAll();
        }

        #endregion //MED_radSearchBarcode_CheckedChanged

        #region "MED_imbClearTextSearch"

        private void MED_imbClearTextSearch_ImageButtonMouseClick()
        {
            MED_tbxTextSearch.Clear();
            MED_tbxTextSearch.Focus();
        }

        #endregion //MED_imbClearTextSearch_Click

        #region "MED_cbxSearchCond_CheckedChanged"

        private void MED_cbxSearchCond_CheckedChanged(object sender, EventArgs e)
        {
            MED_reload_dgvItemList();
            MED_tbxTextSearch.Focus();
        }

        #endregion //MED_cbxSearchCond_CheckedChanged

        #region "MED_tbxTextSearch"

        private void MED_tbxTextSearch_TextChanged(object sender, EventArgs e)
        {
            if (MED_SwitchOn_tbxTextSearch_TextChanged)
            {
                MED_reload_dgvItemList();
            }
        }

        #endregion //MED_tbxTextSearch_TextChanged

        /// <summary>
        /// Return in the search box hands focus to the grid. When a row is selected, the grid's
        /// current cell is moved to that row's itemCode cell.
        /// </summary>
        private void MED_tbxTextSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode ==  Keys.Return)
            {
                MED_dgvItemList.Focus();
                if (UTIL_DataGridViewHelper.HasRowSelected(ref MED_dgvItemList, "itemCode"))
                {
                    MED_dgvItemList.CurrentCell = MED_dgvItemList.SelectedRows[0].Cells["itemCode"];
                }
            }
        }

        #region "MED_cboFilterItemType"

        /// <summary>
        /// Enables the med-type filter only when the item-type filter can include drug types. "*"
        /// enables it when any drug-type row exists, and any other non-empty value enables it when
        /// that type is a drug type. The list is reloaded in every gated case.
        /// </summary>
        private void MED_cboFilterItemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MED_SwitchOn_cboFilterItemType_SelectedIndexChanged)
            {
                bool enableFilterMedType = false;

                string sel_itemTypeValue = MED_get_selected_filterItemType();

                var dtoItemType = new DTO_ItemType();
                dtoItemType.Connection = NewDbConnection();
                dtoItemType.dbOpen();

                bool haveIsDrugTypeRow = dtoItemType.HasIsDrugTypeRow();

                // For example, "*" with no drug-type rows, or a non-drug type, leaves the med-type
                // label and combo disabled.
                if (sel_itemTypeValue == "*" && haveIsDrugTypeRow)
                {
                    enableFilterMedType = true;
                }
                else if (sel_itemTypeValue != "")
                {
                    if (dtoItemType.GetIsDrugType(sel_itemTypeValue))
                    {
                        enableFilterMedType = true;
                    }
                }
                dtoItemType.dbClose();

                MED_lbFilterMedType.Enabled = enableFilterMedType;
                MED_cboFilterMedType.Enabled = enableFilterMedType;

                MED_reload_dgvItemList();
            }
        }

        #endregion //MED_cboFilterItemType_SelectedIndexChanged

        #region "MED_cboFilterMedType"

        private void MED_cboFilterMedType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MED_SwitchOn_cboFilterMedType_SelectedIndexChanged)
            {
                MED_reload_dgvItemList();
            }
        }

        #endregion //MED_cboFilterMedType_SelectedIndexChanged

        #region "MED_cbxHideSuppressItem"

        private void MED_cbxHideSuppressItem_CheckedChanged(object sender, EventArgs e)
        {
            MED_reload_dgvItemList();
        }

        #endregion

        #region "Sort DataGridView"

        private void MED_tsmiSortItemAsc_Click(object sender, EventArgs e)
        {
            MED_dgvItemListSortItemAsc();
        }

        private void MED_tsmiSortItemDesc_Click(object sender, EventArgs e)
        {
            MED_dgvItemListSortItemDesc();
        }

        private void MED_tsmiSortNameAsc_Click(object sender, EventArgs e)
        {
            MED_dgvItemListSortNameAsc();
        }

        private void MED_tsmiSortNameDesc_Click(object sender, EventArgs e)
        {
            MED_dgvItemListSortNameDesc();
        }

        #endregion

        #region "MED_mccManufacImporter"

        private void MED_imbGotoManufacImporter_Enter(object sender, EventArgs e)
        {
            MED_mcc_listManufacImporter.Off();
        }

        /// <summary>
        /// Switches to the manufacturer/importer tab, looks up the id for the typed name, and seeks
        /// the row whose mi_id equals that id in the other grid.
        /// </summary>
        private void MED_imbGotoManufacImporter_ImageButtonMouseClick()
        {
            SelectTabManufacImporter();

            var dtoManufacImp = new DTO_ManufacImporter();
            dtoManufacImp.Connection = NewDbConnection();
            dtoManufacImp.dbOpen();
            int id = dtoManufacImp.GetManufacImporterId(MED_mccManufacImporter.Text);
            UTIL_DataGridViewHelper.SeekRow(ref MAI_dgvManufacImporterList, "mi_id", Convert.ToString(id), "mi_id");
            dtoManufacImp.dbClose();
        }

        #endregion //MED_mccManufacImporter

        #region "MED_pbxShowCreatedInfo"

        /// <summary>
        /// The created-info panel is visible only while the mouse button is held on the picture. It
        /// is hidden again on release.
        /// </summary>
        private void MED_pbxShowCreatedInfo_MouseDown(object sender, MouseEventArgs e)
        {
            MED_panelShowCreatedInfo.Visible = true;
        }

        private void MED_pbxShowCreatedInfo_MouseUp(object sender, MouseEventArgs e)
        {
            MED_panelShowCreatedInfo.Visible = false;
        }

        #endregion //MED_pbxShowCreatedInfo

    }
}
