/*
 * Event handlers for five tab pages of one form: a generic-name list, moving items between
 * medicine types, item-type codes, product-label item groups with printing, and a
 * manufacturer/importer list. Most handlers only react to the user and hand the work to helper
 * methods of the same class. Boolean SwitchOn_* fields act as guards: a handler clears one before
 * it changes a control's text or selection, so the nested event that change raises does nothing.
 * Each database lookup opens its own connection with NewDbConnection and closes it before the
 * handler returns. Deleting a label item group runs its two deletes in one transaction.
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
    /// <summary>
    /// Class of FormItem 
    /// </summary>
    public partial class FormItem : UI_Screen
    {

        /// <summary>
        /// CheckedChanged fires on the option being cleared as well as on the one being set, so the
        /// Checked test lets only the newly chosen option write the note box, using a description
        /// fetched for its one-letter code.
        /// </summary>
        void GEN_radC_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.GEN_radC.Checked)
            {
                this.GEN_tbxSubAccNote.Text = this.GEN_get_sub_account_description("ค");
            }
        }

        void GEN_radD_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.GEN_radD.Checked)
            {
                this.GEN_tbxSubAccNote.Text = this.GEN_get_sub_account_description("ง");
            }
        }

        void GEN_radE_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.GEN_radE.Checked)
            {
                this.GEN_tbxSubAccNote.Text = this.GEN_get_sub_account_description("จ");
            }
        }

        /// <summary>
        /// Choosing the undefined option empties the note, since no code applies.
        /// </summary>
        void GEN_radNoDefine_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.GEN_radNoDefine.Checked)
            {
                this.GEN_tbxSubAccNote.Text = string.Empty;
            }
        }

        /// <summary>
        /// Every keystroke reruns the search, so the list follows the text as it is typed.
        /// </summary>
        void GEN_tbxSearch_TextChanged(object sender, System.EventArgs e)
        {
            this.GEN_Searching();
        }


        /// <summary>
        /// After the search reruns with the new option, the box text is selected so that the next
        /// typing replaces it.
        /// </summary>
        void GEN_cbxSearch_CheckedChanged(object sender, System.EventArgs e)
        {
            this.GEN_Searching();
            this.GEN_tbxSearch.Focus();
            this.GEN_tbxSearch.SelectAll();
        }
        /// <summary>
        /// The four mouse handlers swap the button picture: raised on hover, pressed on mouse down,
        /// and the plain picture back on mouse up or leave.
        /// </summary>
        void GEN_btNew_MouseHover(object sender, EventArgs e)
        {
            this.GEN_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_up;
        }

        void GEN_btNew_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.GEN_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_dn;
        }

        void GEN_btNew_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.GEN_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        void GEN_btNew_MouseLeave(object sender, EventArgs e)
        {
            this.GEN_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        /// <summary>
        /// The record mode is set to new before the form is reset, so that anything the reset does
        /// sees new mode rather than the previous edit mode.
        /// </summary>
        void GEN_btNew_Click(object sender, System.EventArgs e)
        {
            this.GEN_ctlRecordMode.SetModeNew();
            this.GEN_reset_form();
            this.GEN_rtxGenName.Focus();
        }
        /// <summary>
        /// Enter hands the keyboard to the list. Setting CurrentCell on the selected row's genName
        /// cell makes arrow keys move on from that row and not from wherever the grid's current
        /// cell was.
        /// </summary>
        void GEN_tbxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.GEN_dgvGenNameList.Focus();
                if (UTIL_DataGridViewHelper.HasRowSelected(ref this.GEN_dgvGenNameList, "genName"))
                {
                    this.GEN_dgvGenNameList.CurrentCell = GEN_dgvGenNameList.SelectedRows[0].Cells["genName"];
                }
            }
        }

        /// <summary>
        /// The button has two picture sets, chosen by GEN_isExistLabel; the variants ending in an
        /// underscore are the pressed look of each set.
        /// </summary>
        void GEN_btSetLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.GEN_isExistLabel)
                this.GEN_btSetLabel.Image = BradeLix.Properties.Resources.bt_set_label02_;
            else
                this.GEN_btSetLabel.Image = BradeLix.Properties.Resources.bt_set_label01_;
        }

        /// <summary>
        /// Mouse up and leave both return to the unpressed picture of the set that matches
        /// GEN_isExistLabel.
        /// </summary>
        void GEN_btSetLabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.GEN_isExistLabel)
                this.GEN_btSetLabel.Image = BradeLix.Properties.Resources.bt_set_label02;
            else
                this.GEN_btSetLabel.Image = BradeLix.Properties.Resources.bt_set_label01;

        }

        void GEN_btSetLabel_MouseLeave(object sender, System.EventArgs e)
        {
            if (this.GEN_isExistLabel)
                this.GEN_btSetLabel.Image = BradeLix.Properties.Resources.bt_set_label02;
            else
                this.GEN_btSetLabel.Image = BradeLix.Properties.Resources.bt_set_label01;
        }

        void GEN_btSetLabel_Click(object sender, System.EventArgs e)
        {
            this.GEN_call_setLabel_form();
        }

        /// <summary>
        /// Writing Text inside this handler raises TextChanged again, so the guard flag is cleared
        /// around the title-case rewrite and the nested call falls straight through. Replacing Text
        /// loses the caret, so it is put back at the end.
        /// </summary>
        void GEN_rtxGenName_TextChanged(object sender, System.EventArgs e)
        {

            if (this.GEN_SwitchOn_rtxGenName_TextChanged)
            {
                // Text of only spaces counts as empty: "  " trims to "" and disables both Save and
                // Delete.
                if (this.GEN_rtxGenName.Text.Trim() != string.Empty)
                {

                    if (this.GEN_cbxUseTitleCase.Checked)
                    {

                        this.GEN_SwitchOn_rtxGenName_TextChanged = false;
                        this.GEN_rtxGenName.Text = UTIL_Data.ToTitleCase(this.GEN_rtxGenName.Text);
                        this.GEN_rtxGenName.Select(this.GEN_rtxGenName.Text.Length, 0);
                        this.GEN_SwitchOn_rtxGenName_TextChanged = true;
                    }

                    this.GEN_imbSave.Enabled = true;
                    // Delete is offered only for a record that already exists, which edit mode
                    // marks; a new name can only be saved.
                    this.GEN_imbDelete.Enabled = this.GEN_ctlRecordMode.IsModeEdit();
                }
                else
                {
                    this.GEN_imbSave.Enabled = false;
                    this.GEN_imbDelete.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Checking the box title-cases the current text at once, with the same guarded rewrite as
        /// the text handler. Unchecking leaves the text as it is, and focus returns to the name box
        /// either way.
        /// </summary>
        void GEN_cbxUseTitleCase_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.GEN_cbxUseTitleCase.Checked)
            {

                this.GEN_SwitchOn_rtxGenName_TextChanged = false;
                this.GEN_rtxGenName.Text = UTIL_Data.ToTitleCase(this.GEN_rtxGenName.Text);
                this.GEN_rtxGenName.Select(this.GEN_rtxGenName.Text.Length, 0);
                this.GEN_SwitchOn_rtxGenName_TextChanged = true;
            }
            this.GEN_rtxGenName.Focus();

        }

        /// <summary>
        /// Reloads the generic-name list from the database.
        /// </summary>
        void GEN_imbReload_ImageButtonMouseClick()
        {
            this.GEN_reload_dgvGenNameList();
        }

        /// <summary>
        /// A new source type reloads the source grid with that type's items and updates its caption
        /// to match.
        /// </summary>
        void DMT_cboSourceMedType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.DMT_reload_dgv_itemlist(ref this.DMT_dgvSourceItem, this.DMT_get_sourceMedType());
            this.DMT_set_itemlist_label_text(ref this.DMT_lbSourceItemList2, this.DMT_get_sourceMedType());
        }

        /// <summary>
        /// Same as the source side, for the target grid and its caption.
        /// </summary>
        void DMT_cboTargetMedType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.DMT_reload_dgv_itemlist(ref this.DMT_dgvTargetItem, this.DMT_get_targetMedType());
            this.DMT_set_itemlist_label_text(ref this.DMT_lbTargetItemList2, this.DMT_get_targetMedType());
        }

        /// <summary>
        /// SelectedIndex is -1 when a combo has nothing chosen, and that index would throw on the
        /// parallel value arrays, so both combos must have a selection. The source grid and type
        /// come first, which moves the source rows to the target type.
        /// </summary>
        void DMT_btMoveForward_Click(object sender, System.EventArgs e)
        {
            if ((this.DMT_cboSourceMedType.SelectedIndex >

            -1) && (this.DMT_cboTargetMedType.SelectedIndex > -1))
            {
                this.DMT_change_med_type(ref this.DMT_dgvSourceItem, this.DMT_cboSourceMedTypeValues[this.DMT_cboSourceMedType.SelectedIndex], ref this.DMT_dgvTargetItem, this.DMT_cboTargetMedTypeValues[this.DMT_cboTargetMedType.SelectedIndex]);
            }
        }

        /// <summary>
        /// The arguments are swapped, so rows move from the target grid back to the source type.
        /// </summary>
        void DMT_btMoveBackward_Click(object sender, System.EventArgs e)
        {
            if ((this.DMT_cboSourceMedType.SelectedIndex > -1) && (this.DMT_cboTargetMedType.SelectedIndex > -1))
            {
                this.DMT_change_med_type(ref this.DMT_dgvTargetItem, this.DMT_cboTargetMedTypeValues[this.DMT_cboTargetMedType.SelectedIndex], ref this.DMT_dgvSourceItem, this.DMT_cboSourceMedTypeValues[this.DMT_cboSourceMedType.SelectedIndex]);
            }
        }

        /// <summary>
        /// A double-click in the source grid does the same move as the forward button.
        /// </summary>
        void DMT_dgvSourceItem_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((this.DMT_cboSourceMedType.SelectedIndex > -1) && (this.DMT_cboTargetMedType.SelectedIndex > -1))
            {
                this.DMT_change_med_type(ref this.DMT_dgvSourceItem, this.DMT_cboSourceMedTypeValues[this.DMT_cboSourceMedType.SelectedIndex], ref this.DMT_dgvTargetItem, this.DMT_cboTargetMedTypeValues[this.DMT_cboTargetMedType.SelectedIndex]);
            }
        }

        /// <summary>
        /// A double-click in the target grid does the same move as the backward button.
        /// </summary>
        void DMT_dgvTargetItem_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((this.DMT_cboSourceMedType.SelectedIndex > -1) && (this.DMT_cboTargetMedType.SelectedIndex > -1))
            {
                this.DMT_change_med_type(ref this.DMT_dgvTargetItem, this.DMT_cboTargetMedTypeValues[this.DMT_cboTargetMedType.SelectedIndex], ref this.DMT_dgvSourceItem, this.DMT_cboSourceMedTypeValues[this.DMT_cboSourceMedType.SelectedIndex]);
            }
        }

        /// <summary>
        /// The selected row's code is copied into the text box, and that box's TextChanged handler
        /// does the lookup. The guard flag lets code elsewhere change the selection without this
        /// copy.
        /// </summary>
        void ITT_dgvItemType_SelectionChanged(object sender, System.EventArgs e)
        {
            if (this.ITT_SwitchOn_dgvItemType_SelectionChanged)
                if (this.ITT_dgvItemType.SelectedRows.Count > 0)
                {

                    this.ITT_tbxItemType.Text = ITT_get_dgvItemType_selected_itemType();

                }
        }

        /// <summary>
        /// Typing a code drives the tab. The code is validated, looked up, and the tab goes into
        /// edit mode with the record loaded when the code exists, or back to new mode when it does
        /// not.
        /// </summary>
        void ITT_tbxItemType_TextChanged(object sender, System.EventArgs e)
        {

            if (this.ITT_SwitchOn_tbxItemType_TextChanged)
            {



                // Delete and change-type are disabled on every change and enabled again only once
                // the typed code is found, so they never point at a half-typed code.
                this.ITT_imbDelete.Enabled = false;
                this.ITT_imbChangeType.Enabled = false;


                if (this.ITT_tbxItemType.Text != string.Empty)
                {

                    CodeValidation validation = UTIL_Validate.IsValidCode(this.ITT_tbxItemType.Text);

                    IdValidView(ref this.ITT_tbxItemType, validation.IsValid);

                    // The warning does not stop the lookup below, so an invalid code is still
                    // looked up and simply not found.
                    if (validation.IsValid == false)
                        MessageBox.Show(validation.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    DTO_ItemType dto = new DTO_ItemType();
                    // A connection is opened on every change and closed after the lookup.
                    dto.Connection = NewDbConnection();
                    dto.dbOpen();

                    if (dto.ItemTypeExists(this.ITT_tbxItemType.Text))
                    {
                        this.ITT_ctlRecordMode.SetModeEdit();
                        this.ITT_retrieve_data(this.ITT_tbxItemType.Text);
                        // The grid row for the found code is selected, so a later change-type or
                        // delete reads that row.
                        UTIL_DataGridViewHelper.SeekRow(ref this.ITT_dgvItemType, "itemType", this.ITT_tbxItemType.Text, "itemType");
                        this.ITT_imbDelete.Enabled = true;
                        this.ITT_imbChangeType.Enabled = true;

                    }
                    else
                    {

                        // The form is cleared only when leaving edit mode. In new mode, fields
                        // already filled for a new record survive while the code is typed.
                        if (this.ITT_ctlRecordMode.IsModeEdit())
                        {

                            this.ITT_ctlRecordMode.SetModeNew();
                            this.ITT_dgvItemType.ClearSelection();
                            this.ITT_reset_form();

                        }
                    }

                    dto.dbClose();

                }
                else
                {

                    // An emptied box also drops an edited record back to a clean new form.
                    if (this.ITT_ctlRecordMode.IsModeEdit())
                    {
                        this.ITT_ctlRecordMode.SetModeNew();
                        this.ITT_reset_form();

                    }
                }
            }
        }


        /// <summary>
        /// Saves the item-type record via ITT_Save.
        /// </summary>
        void ITT_imbSave_ImageButtonMouseClick()
        {
            this.ITT_Save();
        }

        void ITT_btNew_MouseHover(object sender, EventArgs e)
        {
            this.ITT_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_up;
        }

        void ITT_btNew_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.ITT_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_dn;
        }

        void ITT_btNew_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.ITT_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        void ITT_btNew_MouseLeave(object sender, EventArgs e)
        {
            this.ITT_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        /// <summary>
        /// Clearing the text raises TextChanged, which resets the form when a record was being
        /// edited, so new mode follows from this handler.
        /// </summary>
        void ITT_btNew_Click(object sender, System.EventArgs e)
        {
            this.ITT_dgvItemType.ClearSelection();
            this.ITT_tbxItemType.Text = string.Empty;
            this.ITT_tbxItemType.Focus();
        }

        /// <summary>
        /// The button is enabled only after the typed code is found and its row sought, so a row is
        /// expected to be selected. The handler is attached before the modal dialog so the
        /// completion event raised inside it arrives, and the dialog is disposed after it closes.
        /// </summary>
        void ITT_imbChangeType_ImageButtonMouseClick()
        {
            frmMedicine_ChangeItemType frm = new frmMedicine_ChangeItemType(ITT_dgvItemType.SelectedRows[0].Cells["itemType"].Value.ToString());
            frm.ItemTypeChangeComplete += this.frmChangeItemType_ItemTypeChangeComplete;
            frm.ShowDialog();
            frm.Dispose();
        }


        /// <summary>
        /// The grid cell and the text box take the new code, and writing the box runs the lookup
        /// for the new code. The medicine tab's item-type combo is rebuilt with the stored type of
        /// the medicine on screen when that item exists, otherwise with no preset. Then both
        /// medicine-tab combos are rebuilt again, keeping their current indexes.
        /// </summary>
        void frmChangeItemType_ItemTypeChangeComplete(ItemTypeChangeCompletedArgs e)
        {
            ITT_dgvItemType.SelectedRows[0].Cells["itemType"].Value = e.NewItemType;
            ITT_tbxItemType.Text = e.NewItemType;

            DTO_Item dto = new DTO_Item();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            if (dto.ItemExists(MED_tbxItemCode.Text))
            {
                MED_rebuild_cboItemType(dto.GetItemType(MED_tbxItemCode.Text));

            }
            else
            {
                MED_rebuild_cboItemType();
            }
            dto.dbClose();

            MED_rebuild_cboFilterItemType(MED_cboFilterItemType.SelectedIndex);
            MED_rebuild_cboItemType(MED_cboItemType.SelectedIndex);

        }



        /// <summary>
        /// The code and description come from the selected row, but the usage check is run on the
        /// text box value. An item type still in use is refused with a message listing where it is
        /// used.
        /// </summary>
        void ITT_imbDelete_ImageButtonMouseClick()
        {

            VO_ItemType vo = new VO_ItemType();
            vo.Connection = NewDbConnection();
            vo.dbOpen();

            string deleteItemType = ITT_dgvItemType.SelectedRows[0].Cells["itemType"].Value.ToString();
            string deleteItemTypeDesc = ITT_dgvItemType.SelectedRows[0].Cells["itemTypeDesc"].Value.ToString();

            if (vo.AlreadyUsed(ITT_tbxItemType.Text))
            {
                MessageBox.Show(vo.GetAlreadyUsedMessagesString() + Environment.NewLine + "ไม่สามารถทำการลบได้ (ควรใช้วิธีการ 'ระงับการใช้' แทน)", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            else
            {
                // Button2 makes No the default, so pressing Enter on the prompt does not delete.
                if (MessageBox.Show("คุณแน่ใจหรือไม่ว่าต้องการลบหมวดสินค้า '" + deleteItemTypeDesc + "' ?", "คำเตือน", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Only a successful delete reloads the grid, clears the code box (which resets
                    // the form through TextChanged) and rebuilds the medicine tab's combos, so
                    // they stop offering the removed type.
                    if (vo.SafeDeleteItemType(deleteItemType))
                    {
                        this.ITT_reload_dgvItemType();
                        this.ITT_tbxItemType.Text = string.Empty;
                        this.ITT_tbxItemType.Focus();

                        MED_rebuild_cboFilterItemType(MED_cboFilterItemType.SelectedIndex);
                        MED_rebuild_cboItemType(MED_cboItemType.SelectedIndex);
                    }
                }
            }
            // The connection is closed on every path: in use, declined, or deleted.
            vo.dbClose();
        }

        /// <summary>
        /// Enter acts like Tab: forward, tab stops only, nested controls included, wrapping from
        /// the last control to the first.
        /// </summary>
        void ITT_tbxItemType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Same Enter-as-Tab behaviour for the prefix box.
        /// </summary>
        void ITT_tbxItemPrefix_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Same Enter-as-Tab behaviour for the drug-type check box.
        /// </summary>
        void ITT_cbxIsDrugType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Reloads the item-type grid from the database.
        /// </summary>
        void ITT_imbReload_ImageButtonMouseClick()
        {
            this.ITT_reload_dgvItemType();
        }

        /// <summary>
        /// Picture swaps for the new-group button, as for the other new buttons.
        /// </summary>
        void PBL_btNewItemGroup_MouseHover(object sender, EventArgs e)
        {
            this.PBL_btNewItemGroup.Image = BradeLix.Properties.Resources.pic_bt_new_up;
        }

        void PBL_btNewItemGroup_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.PBL_btNewItemGroup.Image = BradeLix.Properties.Resources.pic_bt_new_dn;
        }

        void PBL_btNewItemGroup_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.PBL_btNewItemGroup.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        void PBL_btNewItemGroup_MouseLeave(object sender, EventArgs e)
        {
            this.PBL_btNewItemGroup.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        /// <summary>
        /// The creation handler is attached before the modal dialog so the created event raised
        /// while it is open is received.
        /// </summary>
        void PBL_btNewItemGroup_Click(object sender, System.EventArgs e)
        {
            form_ProductLabel_createNewItemGroup frm = new form_ProductLabel_createNewItemGroup();
            frm.ProductLabelItemGroupCreated += this.form1_ProductLabelItemGroupCreated;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// The combo is rebuilt first so it holds the new group. The group's edit form then opens,
        /// and its closing reloads the item list. Setting SelectedValue afterwards selects the new
        /// group; with the guard on, that selection change reloads the list once more.
        /// </summary>
        void form1_ProductLabelItemGroupCreated(ProductLabelItemGroupCreatedArg e)
        {
            PBL_Rebuild_cboItemGroup();

            form_ProductLabel_editItemGroup frm = new form_ProductLabel_editItemGroup(e.ItemGroupId);
            frm.FormClosed += new FormClosedEventHandler(form_FormClosed);

            frm.ShowDialog();
            frm.Dispose();
            if (this.PBL_cboItemGroup.Items.Count > 0)
            {
                this.PBL_cboItemGroup.SelectedValue = e.ItemGroupId;

            }

        }
        /// <summary>
        /// Opens the rename dialog for the group currently selected in the combo.
        /// </summary>
        void PBL_btRename_Click(object sender, EventArgs e)
        {
            form_ProductLabel_rename_itemGroup frm = new form_ProductLabel_rename_itemGroup(this.PBL_get_itemGroupId());
            frm.ProductLabelItemGroupRenamed += this.form1_ProductLabelItemGroupRenamed;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Rebuilding the combo replaces its items, so the selected id is saved first and restored
        /// after. The guard stays off throughout, so neither the rebuild nor the reselect reloads
        /// the item list for what is still the same group.
        /// </summary>
        void form1_ProductLabelItemGroupRenamed()
        {
            this.PBL_SwitchOn_cboItemGroup_SelectedIndexChanged = false;
            int id = UTIL_Data.ToInt32(this.PBL_cboItemGroup.SelectedValue);
            PBL_Rebuild_cboItemGroup();
            if (this.PBL_cboItemGroup.Items.Count > 0)
            {
                this.PBL_cboItemGroup.SelectedValue = id;
            }
            this.PBL_SwitchOn_cboItemGroup_SelectedIndexChanged = true;
        }

        /// <summary>
        /// The preview is redrawn only when PBL_page_setting_test accepts the new format.
        /// </summary>
        void PBL_cboProductLabelFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.PBL_SwitchOn_cboProductLabelFormat_SelectedIndexChanged)
            {
                if (this.PBL_page_setting_test())
                {
                    this.PBL_printPreviewControl.InvalidatePreview();
                }
            }
        }

        /// <summary>
        /// A new group reloads the item list unless a guard-off rebuild is under way.
        /// </summary>
        void PBL_cboItemGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.PBL_SwitchOn_cboItemGroup_SelectedIndexChanged)
            {
                this.PBL_reload_dgvItemList();
            }
        }

        /// <summary>
        /// Opens the edit form for the selected group; its closing reloads the list.
        /// </summary>
        void PBL_pbxEditItemGroup_Click(object sender, EventArgs e)
        {
            form_ProductLabel_editItemGroup frm = new form_ProductLabel_editItemGroup(this.PBL_get_itemGroupId());
            frm.FormClosed += new FormClosedEventHandler(form_FormClosed);

            frm.ShowDialog();
            frm.Dispose();

        }

        /// <summary>
        /// Shared closing handler for both edit-form openings, so the list shows whatever was
        /// changed in the form.
        /// </summary>
        void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            PBL_reload_dgvItemList();
        }

        /// <summary>
        /// Picture swaps for the remove-group icon.
        /// </summary>
        void PBL_pbxRemoveItemGroup_MouseHover(object sender, EventArgs e)
        {
            this.PBL_pbxRemoveItemGroup.Image = BradeLix.Properties.Resources.ico_bin01_medium_up;
        }

        void PBL_pbxRemoveItemGroup_MouseDown(object sender, MouseEventArgs e)
        {
            this.PBL_pbxRemoveItemGroup.Image = BradeLix.Properties.Resources.ico_bin01_medium_dn;
        }

        void PBL_pbxRemoveItemGroup_MouseUp(object sender, MouseEventArgs e)
        {
            this.PBL_pbxRemoveItemGroup.Image = BradeLix.Properties.Resources.ico_bin01_medium;
        }

        void PBL_pbxRemoveItemGroup_MouseLeave(object sender, EventArgs e)
        {
            this.PBL_pbxRemoveItemGroup.Image = BradeLix.Properties.Resources.ico_bin01_medium;
        }

        /// <summary>
        /// The group name is read on a short separate connection only for the confirmation text.
        /// Deletion then runs on a second connection in one transaction shared by both data
        /// objects, so either both deletes happen or neither does.
        /// </summary>
        void PBL_pbxRemoveItemGroup_Click(object sender, EventArgs e)
        {
            DTO_Sys_ProductLabelItemGroup dto = new DTO_Sys_ProductLabelItemGroup();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string item_group_name = dto.GetItemGroupName(this.PBL_get_itemGroupId());
            dto.dbClose();

            if (MessageBox.Show("แน่ใจว่าต้องการลบกลุ่มสินค้าเพื่อการพิมพ์ฉลากสินค้า (" + item_group_name + ") หรือไม่ ?", APP_Config.CaptionPleaseConfirm,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                int itemGroupId = this.PBL_get_itemGroupId();
                bool isSuccess = true;

                NpgsqlConnection condb = NewDbConnection();
                condb.Open();

                NpgsqlTransaction transaction = condb.BeginTransaction();

                DTO_Sys_ProductLabelItemGroup dtogroup = new DTO_Sys_ProductLabelItemGroup();
                dtogroup.Connection = condb;
                dtogroup.SetTransaction(transaction);

                DTO_Sys_ProductLabelItemGroupList dtogroupList = new DTO_Sys_ProductLabelItemGroupList();
                dtogroupList.Connection = condb;
                dtogroupList.SetTransaction(transaction);

                try
                {
                    // List rows that refer to the group are deleted before the group row itself.
                    dtogroupList.DeleteItemGroup(itemGroupId);
                    dtogroup.Delete(itemGroupId);
                }
                catch
                {
                    isSuccess = false;
                }
                // Any exception from either delete rolls back both and shows a warning; on success
                // the commit makes both final.
                if (isSuccess)
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                    MessageBox.Show("ไม่สามารถลบกลุ่มสินค้าได้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The connection is closed whichever way the transaction ended.
                condb.Close();

                // The combo and list are rebuilt only after a commit; after a rollback nothing
                // changed.
                if (isSuccess)
                {
                    PBL_Rebuild_cboItemGroup();
                    PBL_reload_dgvItemList();
                }
            }
        }
        /// <summary>
        /// Picture swaps for the edit-format icon.
        /// </summary>
        void PBL_pbxEditProductLableFormat_MouseHover(object sender, EventArgs e)
        {
            this.PBL_pbxEditProductLableFormat.Image = BradeLix.Properties.Resources.ico_edit02_up;
        }

        void PBL_pbxEditProductLableFormat_MouseDown(object sender, MouseEventArgs e)
        {
            this.PBL_pbxEditProductLableFormat.Image = BradeLix.Properties.Resources.ico_edit02_dn;
        }

        void PBL_pbxEditProductLableFormat_MouseUp(object sender, MouseEventArgs e)
        {
            this.PBL_pbxEditProductLableFormat.Image = BradeLix.Properties.Resources.ico_edit02;
        }

        void PBL_pbxEditProductLableFormat_MouseLeave(object sender, EventArgs e)
        {
            this.PBL_pbxEditProductLableFormat.Image = BradeLix.Properties.Resources.ico_edit02;
        }

        /// <summary>
        /// The event is raised only when something subscribed; raising a null event would throw. It
        /// carries the selected format id.
        /// </summary>
        void PBL_pbxEditProductLableFormat_Click(object sender, EventArgs e)
        {
            Cmd_OpenPageProductLabelFormatSettingArg arg = new Cmd_OpenPageProductLabelFormatSettingArg(this.PBL_get_productLabelFormatId());
            if (Cmd_OpenPageProductLabelFormatSetting != null)
                this.Cmd_OpenPageProductLabelFormatSetting(arg);
        }

        /// <summary>
        /// Entering a quantity cell starts editing at once with its content selected, so typing a
        /// number replaces the old one.
        /// </summary>
        void PBL_dgvItemList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string dgv_colname = this.PBL_dgvItemList.Columns[e.ColumnIndex].Name;
            if (dgv_colname == "labelQty")
            {
                this.PBL_dgvItemList.BeginEdit(true);
            }
        }


        /// <summary>
        /// A header click sorts the rows, and the row pattern is then applied again to the new
        /// order.
        /// </summary>
        void PBL_dgvItemList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.PBL_reset_dgvItemListPattern();

        }

        /// <summary>
        /// A quantity change is written straight to the database. For example, 3 entered in the row
        /// whose itemGroupListId is 12 sets qty to 3 with the filter "itemgroup_list_id=12". The
        /// total label count is then recounted and the preview redrawn.
        /// </summary>
        void PBL_dgvItemList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string dgv_colname = this.PBL_dgvItemList.Columns[e.ColumnIndex].Name;
            if (dgv_colname == "labelQty")
            {
                DTO_Sys_ProductLabelItemGroupList dto = new DTO_Sys_ProductLabelItemGroupList();
                dto.Connection = NewDbConnection();
                dto.dbOpen();
                int itemGroupListId = UTIL_Data.ToInt32(this.PBL_dgvItemList["itemGroupListId", e.RowIndex].Value);
                int value = UTIL_Data.ToInt32(this.PBL_dgvItemList[dgv_colname, e.RowIndex].Value);
                dto.SetValue("qty", value);
                dto.Update("itemgroup_list_id=" + itemGroupListId.ToString());
                dto.dbClose();

                this.PBL_tbxTotal.Text = dto.TotalLabelsCount(this.PBL_get_itemGroupId()).ToString();
                this.PBL_printPreviewControl.InvalidatePreview();

            }
        }

        /// <summary>
        /// The preview dialog opens maximized and only after PBL_page_setting_test passes.
        /// </summary>
        void PBL_btPreview_Click(object sender, EventArgs e)
        {
            if (this.PBL_page_setting_test())
            {
                // A preview keeps on the document the controller it gave it (under Mono), and
                // another preview then draws into that one: the document gets a standard
                // controller before and after the dialog, so the dialog and the page draw their own.
                PBL_printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
                this.PBL_printPreviewDialog.WindowState = FormWindowState.Maximized;
                this.PBL_printPreviewDialog.ShowDialog();
                PBL_printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
            }
        }

        /// <summary>
        /// Prints straight to the printer without a dialog, after the same page-setting check as
        /// the preview.
        /// </summary>
        void PBL_btPrint_Click(object sender, EventArgs e)
        {
            if (this.PBL_page_setting_test())
            {
                // Not the page preview's controller, which the document keeps (under Mono).
                PBL_printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
                PBL_printDocument.Print();
            }
        }

        /// <summary>
        /// Draws each page with PBL_printPage, for preview and print alike.
        /// </summary>
        void PBL_printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            this.PBL_printPage(e);
        }

        /// <summary>
        /// BeginPrint runs once before the first page of every run, so PBL_ReportPreset restarts
        /// the page state for each preview or print.
        /// </summary>
        void PBL_printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.PBL_ReportPreset();
        }

        /// <summary>
        /// Reloads the manufacturer/importer list from the database.
        /// </summary>
        void MAI_imbReload_ImageButtonMouseClick()
        {
            this.MAI_reload_dgvManufacImporterList();
        }

        /// <summary>
        /// A selected row whose id is found in the database loads that record in edit mode with
        /// Save and Delete enabled. Otherwise the tab goes to new mode with a reset form.
        /// </summary>
        void MAI_dgvManufacImporterList_SelectionChanged(object sender, System.EventArgs e)
        {
            if (this.MAI_SwitchOn_dgvManufacImporterList_SelectionChanged)
                if (this.MAI_dgvManufacImporterList.SelectedRows.Count > 0)
                {

                    DTO_ManufacImporter dto = new DTO_ManufacImporter();
                    dto.Connection = NewDbConnection();
                    dto.dbOpen();

                    int manufacImporterId = MAI_get_dgvManufacImporterList_selected_manufacImporterId();

                    if (dto.ManufacImporterIdExists(manufacImporterId))
                    {
                        this.MAI_ctlRecordMode.SetModeEdit();
                        this.MAI_retrieve_data(manufacImporterId);

                        this.MAI_imbDelete.Enabled = true;
                        this.MAI_imbSave.Enabled = true;

                    }
                    else
                    {
                        this.MAI_ctlRecordMode.SetModeNew();
                        this.MAI_reset_form();
                    }

                    dto.dbClose();

                }
        }

        /// <summary>
        /// Space (char 32) processes suppression for every selected row, one row index at a time.
        /// Afterwards the medicine tab's manufacturer/importer picker is limited to rows not
        /// suppressed.
        /// </summary>
        void MAI_dgvManufacImporterList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)32)
            {
                for (int i = 0; i < this.MAI_dgvManufacImporterList.SelectedRows.Count; i++)
                {
                    this.MAI_process_suppress_item_on_grid(this.MAI_dgvManufacImporterList.SelectedRows[i].Index);
                }

                this.MED_mcc_listManufacImporter.SqlWhereText = "NOT is_suppress";

            }
        }

        /// <summary>
        /// Clicks on the header row arrive with RowIndex -1, so they are ignored. Only clicks in
        /// the is_suppress column change suppression.
        /// </summary>
        void MAI_dgvManufacImporterList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (this.MAI_dgvManufacImporterList.Columns[e.ColumnIndex].Name == "is_suppress")
            {
                this.MAI_process_suppress_item_on_grid(e.RowIndex);
            }
        }

        /// <summary>
        /// Sorting reorders the rows, so the row formatting keyed on is_suppress is applied again.
        /// </summary>
        void MAI_dgvManufacImporterList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            UTIL_DataGridViewHelper util = new UTIL_DataGridViewHelper();
            util.SetFormatRows(ref this.MAI_dgvManufacImporterList, "is_suppress");
        }

        /// <summary>
        /// Enter moves into the list and puts the current cell on the selected row's mi_name cell,
        /// as on the generic-name tab.
        /// </summary>
        void MAI_tbxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.MAI_dgvManufacImporterList.Focus();
                if (UTIL_DataGridViewHelper.HasRowSelected(ref this.MAI_dgvManufacImporterList, "mi_name"))
                {
                    this.MAI_dgvManufacImporterList.CurrentCell = MAI_dgvManufacImporterList.SelectedRows[0].Cells["mi_name"];
                }
            }
        }

        /// <summary>
        /// Every keystroke reruns the manufacturer/importer search.
        /// </summary>
        void MAI_tbxSearch_TextChanged(object sender, System.EventArgs e)
        {
            this.MAI_Searching();
        }

        /// <summary>
        /// Reruns the search and selects the box text so new typing replaces it.
        /// </summary>
        void MAI_cbxSearch_CheckedChanged(object sender, System.EventArgs e)
        {
            this.MAI_Searching();
            this.MAI_tbxSearch.Focus();
            this.MAI_tbxSearch.SelectAll();
        }

        /// <summary>
        /// The name label follows the chosen kind; the Checked test skips the option being cleared.
        /// </summary>
        void MAI_radManufac_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.MAI_radManufac.Checked)
            {

                this.MAI_lbManufacImporterName.Text = "ชื่อผู้ผลิต";
            }
        }
        void MAI_radImporter_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.MAI_radImporter.Checked)
            {

                this.MAI_lbManufacImporterName.Text = "ชื่อผู้นำเข้า";
            }
        }

        /// <summary>
        /// Checking the box title-cases the name at once with the guarded rewrite; focus returns to
        /// the name box either way.
        /// </summary>
        void MAI_cbxUseTitleCase_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.MAI_cbxUseTitleCase.Checked)
            {

                this.MAI_SwitchOn_rtxManufacImporterName_TextChanged = false;
                this.MAI_rtxManufacImporterName.Text = UTIL_Data.ToTitleCase(this.MAI_rtxManufacImporterName.Text);
                this.MAI_rtxManufacImporterName.Select(this.MAI_rtxManufacImporterName.Text.Length, 0);
                this.MAI_SwitchOn_rtxManufacImporterName_TextChanged = true;
            }
            this.MAI_rtxManufacImporterName.Focus();
        }

        /// <summary>
        /// Same guarded title-case rewrite and button enabling as the generic-name box: Save for
        /// any non-blank name, Delete only in edit mode.
        /// </summary>
        void MAI_rtxManufacImporterName_TextChanged(object sender, System.EventArgs e)
        {

            if (this.MAI_SwitchOn_rtxManufacImporterName_TextChanged)
            {
                if (this.MAI_rtxManufacImporterName.Text.Trim() != string.Empty)
                {

                    if (this.MAI_cbxUseTitleCase.Checked)
                    {

                        this.MAI_SwitchOn_rtxManufacImporterName_TextChanged = false;
                        this.MAI_rtxManufacImporterName.Text = UTIL_Data.ToTitleCase(this.MAI_rtxManufacImporterName.Text);
                        this.MAI_rtxManufacImporterName.Select(this.MAI_rtxManufacImporterName.Text.Length, 0);
                        this.MAI_SwitchOn_rtxManufacImporterName_TextChanged = true;
                    }

                    this.MAI_imbSave.Enabled = true;
                    this.MAI_imbDelete.Enabled = this.MAI_ctlRecordMode.IsModeEdit();

                }
                else
                {
                    this.MAI_imbSave.Enabled = false;
                    this.MAI_imbDelete.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Picture swaps for the manufacturer new button: pressed on mouse down, raised on hover,
        /// plain on mouse up or leave.
        /// </summary>
        void MAI_btNew_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.MAI_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_dn;
        }

        void MAI_btNew_MouseHover(object sender, System.EventArgs e)
        {
            this.MAI_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_up;
        }

        void MAI_btNew_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.MAI_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        void MAI_btNew_MouseLeave(object sender, System.EventArgs e)
        {
            this.MAI_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

    }
}
