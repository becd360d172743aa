/*
 * Handles the events of a WinForms screen with grouped LOC_, UNT_, LIF_ and PSM_ controls. Typing
 * an id looks up the record, switches the record-mode control between edit and new, and turns the
 * delete and change-id buttons on or off. Delete buttons check that the record exists and is
 * unused, then ask for confirmation before deleting and reloading the list. Each database access
 * builds its own connection with NewDbConnection, opens it and closes it within the handler.
 * Shared SwitchOn_ flags let code turn individual handlers off while it changes a control, and the
 * price dialogs report back through FormClosed handlers that refresh one grid cell and raise
 * priceChangedHandler.
 */
namespace BradeLix
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using BradeLix.Properties;

    public partial class FormIM : UI_Screen
    {
        /// <summary>
        /// Deletes the location named in LOC_tbxLocId. Nothing happens unless TestLocationExists
        /// returns true. A location that AlreadyUsed reports as referenced is refused with an
        /// explanation. Otherwise the user must confirm, and Cancel is the default button, so
        /// pressing Enter does not delete.
        /// </summary>
        private void LOC_imbDelete_ImageButtonMouseClick()
        {
            VO_Location location = new VO_Location();
            location.Connection = NewDbConnection();
            location.dbOpen();
            if (location.TestLocationExists(LOC_tbxLocId.Text, true))
            {
                if (location.AlreadyUsed(LOC_tbxLocId.Text))
                {
                    // Appends Thai text, saying the delete cannot be done and suppressing should
                    // be used instead, to the usage details from GetAlreadyUsedMessagesString.
                    MessageBox.Show(location.GetAlreadyUsedMessagesString() + Environment.NewLine + "ไม่สามารถทำการลบได้ (ควรใช้วิธีการ 'ระงับการใช้' แทน)", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (MessageBox.Show("คุณแน่ใจหรือไม่ว่าต้องการลบที่เก็บ '" + LOC_tbxLocId.Text + "'", "คำเตือน", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    // The id is copied before the delete because a successful delete empties the
                    // text box, and the id is still needed for the grid row removal and the
                    // LocationIdDeleted event.
                    string locId = LOC_tbxLocId.Text;
                    DTO_Location dtoLocation = new DTO_Location();
                    dtoLocation.Connection = NewDbConnection();
                    dtoLocation.dbOpen();
                    // This is asked before SafeDeleteLocation runs, so the answer describes the
                    // location as it was. It decides whether the sale-location grid also needs the
                    // row removed.
                    bool isSaleLocation = dtoLocation.IsSaleLocation(locId);
                    // On success, emptying LOC_tbxLocId raises LOC_tbxLocId_TextChanged. When its
                    // switch is on, that handler sees an empty id and moves an edit-mode form back
                    // to new mode.
                    if (location.SafeDeleteLocation(locId))
                    {
                        if (isSaleLocation)
                        {
                            this.LOC_dgvSaleLoc_removeRow(locId);
                        }
                        this.LOC_reload_dgvLocationList();
                        this.LOC_tbxLocId.Text = string.Empty;
                        this.LOC_tbxLocId.Focus();
                    }
                    dtoLocation.dbClose();
                    // LocationIdDeleted is raised after every confirmed delete attempt, whatever
                    // SafeDeleteLocation returned. The null check skips it when nothing is
                    // subscribed.
                    LocationIdDeletedArgs e = new LocationIdDeletedArgs(locId);
                    if (this.LocationIdDeleted != null)
                    {
                        this.LocationIdDeleted(e);
                    }
                }
            }
            // Closes the first connection on every normal exit, including when the id does not
            // exist, is in use, or the user cancels.
            location.dbClose();
        }

        private void LOC_imbSave_ImageButtonMouseClick()
        {
            this.LOC_save();
        }

        /// <summary>
        /// The New button's mouse handlers swap between three images: _up on hover, _dn while
        /// pressed, and the plain image on leave or release.
        /// </summary>
        private void LOC_btNew_MouseHover(object sender, EventArgs e)
        {
            this.LOC_btNew.Image = Resources.pic_bt_new_up;
        }

        private void LOC_btNew_MouseDown(object sender, MouseEventArgs e)
        {
            this.LOC_btNew.Image = Resources.pic_bt_new_dn;
        }

        private void LOC_btNew_MouseLeave(object sender, EventArgs e)
        {
            this.LOC_btNew.Image = Resources.pic_bt_new;
        }

        private void LOC_btNew_MouseUp(object sender, MouseEventArgs e)
        {
            this.LOC_btNew.Image = Resources.pic_bt_new;
        }

        /// <summary>
        /// Clearing the grid selection and then the id gives an empty form for a new record. The
        /// empty id makes the TextChanged handler reset the form if it was in edit mode.
        /// </summary>
        private void LOC_btNew_Click(object sender, EventArgs e)
        {
            this.LOC_dgvLocationList.ClearSelection();
            this.LOC_tbxLocId.Text = string.Empty;
            this.LOC_tbxLocId.Focus();
        }

        /// <summary>
        /// Enter works like Tab here. SelectNextControl moves forward to the next tab-stop control,
        /// looks inside nested containers, and wraps around at the end.
        /// </summary>
        private void LOC_tbxLocId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Runs on every change of the id text, so each keystroke queries the database. Example: in
        /// new mode, typing "A" (not found) changes nothing. "AB" (found) loads the record,
        /// switches to edit and enables the buttons. "ABC" (not found) then switches back to new
        /// and resets the form.
        /// </summary>
        private void LOC_tbxLocId_TextChanged(object sender, EventArgs e)
        {
            if (this.LOC_SwitchOn_tbxLocId_TextChanged)
            {
                // Both buttons start disabled. Only a match with an existing location turns them
                // back on.
                this.LOC_imbDelete.Enabled = false;
                this.LOC_imbChangeId.Enabled = false;
                if (this.LOC_tbxLocId.Text != string.Empty)
                {
                    // Validation here is only visual and advisory. An invalid id marks the box and
                    // shows a warning, but the existence lookup below still runs.
                    CodeValidation validation = UTIL_Validate.IsValidCode(this.LOC_tbxLocId.Text);
                    base.IdValidView(ref this.LOC_tbxLocId, validation.IsValid);
                    if (!validation.IsValid)
                    {
                        MessageBox.Show(validation.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    DTO_Location location = new DTO_Location();
                    location.Connection = NewDbConnection();
                    location.dbOpen();
                    // A match loads the record and moves the list selection to the row whose locId
                    // column equals the typed id.
                    if (location.LocationExists(LOC_tbxLocId.Text))
                    {
                        LOC_ctlRecordMode.SetModeEdit();
                        LOC_retrieve_data(LOC_tbxLocId.Text);
                        UTIL_DataGridViewHelper.SeekRow(ref LOC_dgvLocationList, "locId", LOC_tbxLocId.Text, "locId");
                        LOC_imbDelete.Enabled = true;
                        LOC_imbChangeId.Enabled = true;
                    }
                    else if (LOC_ctlRecordMode.IsModeEdit())
                    {
                        // Leaving edit mode clears the fields so the previous record's values are
                        // not kept under a new id. In new mode, the values the user typed are
                        // kept.
                        LOC_ctlRecordMode.SetModeNew();
                        LOC_reset_form();
                    }
                    location.dbClose();
                }
                else if (LOC_ctlRecordMode.IsModeEdit())
                {
                    LOC_ctlRecordMode.SetModeNew();
                    LOC_reset_form();
                }
            }
        }

        private void LOC_tbxLocName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Enter on the suppress checkbox sends focus straight to the save button rather than to
        /// the next tab stop.
        /// </summary>
        private void LOC_cbxSuppress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.LOC_imbSave.Focus();
            }
        }

        /// <summary>
        /// Copies the selected row's unitId into the id box, and the TextChanged handler then does
        /// the lookup. Only the first selected row is used. The switch lets code change the
        /// selection without this side effect.
        /// </summary>
        private void UNT_dgvUnitList_SelectionChanged(object sender, EventArgs e)
        {
            if (this.UNT_SwitchOn_dgvUnitList_SelectionChanged && (this.UNT_dgvUnitList.SelectedRows.Count > 0))
            {
                this.UNT_tbxUnitId.Text = this.UNT_dgvUnitList.SelectedRows[0].Cells["unitId"].Value.ToString();
            }
        }

        /// <summary>
        /// Each click on a column header re-applies row formatting based on the isSuppress column.
        /// </summary>
        private void UNT_dgvUnitList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.SetFormatRows(ref this.UNT_dgvUnitList, "isSuppress");
        }

        private void UNT_cbxSuppress_CheckedChanged(object sender, EventArgs e)
        {
            this.UNT_set_suppress_controls_on_form(this.UNT_cbxSuppress.Checked);
        }

        /// <summary>
        /// The completion handler is attached before ShowDialog so it can run while the modal
        /// dialog is open. A form shown with ShowDialog is not disposed when it closes, hence the
        /// explicit Dispose.
        /// </summary>
        private void UNT_imbChangeId_ImageButtonMouseClick()
        {
            frmInventory_ChangeUnitId frmChangeUnitId = new frmInventory_ChangeUnitId(this.UNT_get_dgvUnitList_selected_unitId());
            frmChangeUnitId.UnitIdChangeCompleted += new UnitIdChangeCompletedHandler(this.frmChangeUnitId_UnitIdChangeComplete);
            frmChangeUnitId.ShowDialog();
            frmChangeUnitId.Dispose();
        }

        /// <summary>
        /// Writes the new id into the selected row and the id box. The text change makes
        /// UNT_tbxUnitId_TextChanged load the unit under its new id. A row must still be selected,
        /// as it was when the dialog was opened.
        /// </summary>
        private void frmChangeUnitId_UnitIdChangeComplete(UnitIdChangeCompletedArgs e)
        {
            this.UNT_dgvUnitList.SelectedRows[0].Cells["unitId"].Value = e.NewUnitId;
            this.UNT_tbxUnitId.Text = e.NewUnitId;
        }

        /// <summary>
        /// Follows the same check-confirm-delete flow as the location delete but raises no event.
        /// After a successful delete, RearrangeScale runs on the same open connection before the
        /// list is reloaded, so the list shows the rearranged order.
        /// </summary>
        private void UNT_imbDelete_ImageButtonMouseClick()
        {
            VO_Unit unit = new VO_Unit();
            unit.Connection = NewDbConnection();
            unit.dbOpen();
            if (unit.TestUnitExists(this.UNT_tbxUnitId.Text, true))
            {
                if (unit.AlreadyUsed(this.UNT_tbxUnitId.Text))
                {
                    MessageBox.Show(unit.GetAlreadyUsedMessagesString() + Environment.NewLine + "ไม่สามารถทำการลบได้ (ควรใช้วิธีการ 'ระงับการใช้' แทน)", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (MessageBox.Show("คุณแน่ใจหรือไม่ว่าต้องการลบข้อมูลหน่วยนับ '" + this.UNT_tbxUnitId.Text + "' ?", "คำเตือน", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    // If SafeDeleteUnit returns false, the form, list and scale are left as they
                    // were.
                    if (unit.SafeDeleteUnit(this.UNT_tbxUnitId.Text))
                    {
                        unit.RearrangeScale();
                        this.UNT_reload_dgvUnitList();
                        this.UNT_tbxUnitId.Text = string.Empty;
                        this.UNT_tbxUnitId.Focus();
                    }
                }
            }
            unit.dbClose();
        }

        private void UNT_imbSave_ImageButtonMouseClick()
        {
            this.UNT_save();
        }

        /// <summary>
        /// Moves the selected unit by its row index. At least one row must be selected, because
        /// SelectedRows[0] is read directly.
        /// </summary>
        private void UNT_btUpScale_Click(object sender, EventArgs e)
        {
            this.UNT_scale_up(this.UNT_dgvUnitList.SelectedRows[0].Index);
        }

        private void UNT_btDownScale_Click(object sender, EventArgs e)
        {
            this.UNT_scale_dn(this.UNT_dgvUnitList.SelectedRows[0].Index);
        }

        private void UNT_btNew_MouseHover(object sender, EventArgs e)
        {
            this.UNT_btNew.Image = Resources.pic_bt_new_up;
        }

        private void UNT_btNew_MouseDown(object sender, MouseEventArgs e)
        {
            this.UNT_btNew.Image = Resources.pic_bt_new_dn;
        }

        private void UNT_btNew_MouseLeave(object sender, EventArgs e)
        {
            this.UNT_btNew.Image = Resources.pic_bt_new;
        }

        private void UNT_btNew_MouseUp(object sender, MouseEventArgs e)
        {
            this.UNT_btNew.Image = Resources.pic_bt_new;
        }

        private void UNT_btNew_Click(object sender, EventArgs e)
        {
            this.UNT_dgvUnitList.ClearSelection();
            this.UNT_tbxUnitId.Text = string.Empty;
            this.UNT_tbxUnitId.Focus();
        }

        private void UNT_tbxUnitId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Works like the location id handler, but it has no switch flag, so it also runs when code
        /// sets the text, for example from grid selection or after an id change.
        /// </summary>
        private void UNT_tbxUnitId_TextChanged(object sender, EventArgs e)
        {
            this.UNT_imbDelete.Enabled = false;
            this.UNT_imbChangeId.Enabled = false;
            if (this.UNT_tbxUnitId.Text != string.Empty)
            {
                CodeValidation validation = UTIL_Validate.IsValidCode(this.UNT_tbxUnitId.Text);
                base.IdValidView(ref this.UNT_tbxUnitId, validation.IsValid);
                if (!validation.IsValid)
                {
                    MessageBox.Show(validation.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                DTO_Unit unit = new DTO_Unit();
                unit.Connection = NewDbConnection();
                unit.dbOpen();
                if (unit.UnitExists(this.UNT_tbxUnitId.Text))
                {
                    this.UNT_ctlRecordMode.SetModeEdit();
                    this.UNT_retrieve_data(this.UNT_tbxUnitId.Text);
                    UTIL_DataGridViewHelper.SeekRow(ref this.UNT_dgvUnitList, "unitId", this.UNT_tbxUnitId.Text, "unitId");
                    this.UNT_imbDelete.Enabled = true;
                    this.UNT_imbChangeId.Enabled = true;
                }
                else if (this.UNT_ctlRecordMode.IsModeEdit())
                {
                    this.UNT_ctlRecordMode.SetModeNew();
                    this.UNT_reset_form();
                }
                unit.dbClose();
            }
            else if (this.UNT_ctlRecordMode.IsModeEdit())
            {
                this.UNT_ctlRecordMode.SetModeNew();
                this.UNT_reset_form();
            }
        }

        private void UNT_tbxUnitDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void UNT_cbxSuppress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.UNT_imbSave.Focus();
            }
        }

        private void UNT_imbReload_ImageButtonMouseClick()
        {
            this.UNT_reload_dgvUnitList();
        }

        /// <summary>
        /// The three EnabledChanged handlers show the _x image variant while a button is disabled,
        /// so enabling and disabling from the TextChanged handler can be seen.
        /// </summary>
        private void UNT_imbSave_EnabledChanged(object sender, EventArgs e)
        {
            this.UNT_imbSave.ImageButtonNormal = this.UNT_imbSave.Enabled ? Resources.bt_save01 : Resources.bt_save01_x;
        }

        private void UNT_imbChangeId_EnabledChanged(object sender, EventArgs e)
        {
            this.UNT_imbChangeId.ImageButtonNormal = this.UNT_imbChangeId.Enabled ? Resources.bt_change_id : Resources.bt_change_id_x;
        }

        private void UNT_imbDelete_EnabledChanged(object sender, EventArgs e)
        {
            this.UNT_imbDelete.ImageButtonNormal = this.UNT_imbDelete.Enabled ? Resources.bt_delete2 : Resources.bt_delete2_x;
        }

        /// <summary>
        /// Loads the item of the first selected row. Rows whose itemCode cell is null are skipped,
        /// and the switch lets code reload the list without loading items.
        /// </summary>
        private void LIF_dgvItemList_SelectionChanged(object sender, EventArgs e)
        {
            if (this.LIF_SwitchOn_dgvItemList_SelectionChanged && (this.LIF_dgvItemList.SelectedRows.Count > 0))
            {
                if (this.LIF_dgvItemList.SelectedRows[0].Cells["itemCode"].Value != null)
                {
                    string itemCode = this.LIF_dgvItemList.SelectedRows[0].Cells["itemCode"].Value.ToString();
                    this.LIF_retrieve_item_data(itemCode);
                }
            }
        }

        /// <summary>
        /// Toggling the hide-zero option rebuilds the lot list.
        /// </summary>
        private void LIF_cbxHideZero_CheckedChanged(object sender, EventArgs e)
        {
            this.LIF_reload_dgv_lotlist();
        }

        /// <summary>
        /// Loads the selected lot. Rows whose lotNo cell is null are skipped, as are an empty grid
        /// and a grid with no selected row.
        /// </summary>
        private void LIF_dgvLotList_SelectionChanged(object sender, EventArgs e)
        {
            if (this.LIF_SwitchOn_dgvLotList_SelectionChanged && (this.LIF_dgvLotList.Rows.Count > 0))
            {
                if (this.LIF_dgvLotList.SelectedRows.Count > 0)
                {
                    if (this.LIF_dgvLotList.SelectedRows[0].Cells["lotNo"].Value != null)
                    {
                        string lotNo = this.LIF_dgvLotList.SelectedRows[0].Cells["lotNo"].Value.ToString();
                        this.LIF_retrieve_lot_data(lotNo);
                    }
                }
            }
        }

        /// <summary>
        /// Enter moves focus to the lot price grid. Leaving the box is what raises its Validating
        /// and Validated handlers.
        /// </summary>
        private void LIF_mtbExpireDate_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;

            if (keyCode != Keys.Return)
            {
                return;
            }
            this.LIF_dgvLotPriceList.Focus();
        }

        /// <summary>
        /// Marking the Enter character handled stops the masked box from processing it further.
        /// </summary>
        private void LIF_mtbExpireDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs after validation has accepted the text. Blank text, equal to
        /// LIF_ExpireDateBlankText, clears the lot's expiry date. Any other text is parsed and
        /// stored, and a successful store records it in LIF_mem_mtbExpireDate as the value to
        /// restore after a later rejected entry.
        /// </summary>
        private void LIF_mtbExpireDate_Validated(object sender, EventArgs e)
        {
            if (this.LIF_SwitchOn_mtbExpireDate_Validated)
            {
                if (this.LIF_mtbExpireDate.Text != this.LIF_ExpireDateBlankText)
                {
                    DateTime date;
                    // th-TH uses the Thai Buddhist calendar by default, so the four-digit year is
                    // read as a Buddhist year and the resulting DateTime is 543 years lower. en-GB
                    // reads it as a Gregorian day/month/year.
                    CultureInfo provider = new CultureInfo(this.LIF_expireDateEra == Era.BuddhistEra ? "th-TH" : "en-GB");
                    DateTime.TryParseExact(this.LIF_mtbExpireDate.Text, "dd/MM/yyyy", provider, DateTimeStyles.None, out date);
                    if (this.LIF_set_expire_date(this.LIF_tbxLotNo.Text, date))
                    {
                        this.LIF_mem_mtbExpireDate = this.LIF_mtbExpireDate.Text;
                    }
                }
                else
                {
                    this.LIF_clear_expire_date(this.LIF_tbxLotNo.Text);
                }
                // The alert control re-reads its checks after any change to the expiry date.
                this.ctl_info_alert.ReadCheckers();
            }
        }

        /// <summary>
        /// Rejects text that does not match dd/MM/yyyy exactly in the chosen era's culture, and
        /// dates more than 100 years from the current year. Example: a Christian-era year typed
        /// while the Buddhist era is chosen is read about 543 years too early, so it falls outside
        /// the window.
        /// </summary>
        private void LIF_mtbExpireDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.LIF_SwitchOn_mtbExpireDate_Validating && (this.LIF_mtbExpireDate.Text != this.LIF_ExpireDateBlankText))
            {
                DateTime date;
                bool isRejected = false;
                CultureInfo provider = new CultureInfo(this.LIF_expireDateEra == Era.BuddhistEra ? "th-TH" : "en-GB");
                if (DateTime.TryParseExact(this.LIF_mtbExpireDate.Text, "dd/MM/yyyy", provider, DateTimeStyles.None, out date))
                {
                    if (Math.Abs(date.Year - DateTime.Today.Year) > 100)
                    {
                        MessageBox.Show("กรุณาป้อนวันที่เป็นปี " + (this.LIF_radBE.Checked ? "พ.ศ." : "ค.ศ.") + " ตามที่เลือกไว้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Cancel keeps focus in the date box, so the user cannot leave it until
                        // the entry is accepted.
                        e.Cancel = true;
                        isRejected = true;
                    }
                }
                else
                {
                    MessageBox.Show("วันที่ (" + this.LIF_mtbExpireDate.Text + ") ไม่ถูกต้อง !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                    isRejected = true;
                }
                // The last accepted text is restored with both validation switches off, so the two
                // validation handlers ignore events raised during the reset. The switches are then
                // turned back on.
                if (isRejected)
                {
                    this.LIF_SwitchOn_mtbExpireDate_Validating = false;
                    this.LIF_SwitchOn_mtbExpireDate_Validated = false;
                    this.LIF_mtbExpireDate.Text = this.LIF_mem_mtbExpireDate;
                    this.LIF_SwitchOn_mtbExpireDate_Validating = true;
                    this.LIF_SwitchOn_mtbExpireDate_Validated = true;
                }
            }
        }

        /// <summary>
        /// Enter jumps to the expiry date and puts the caret at the start of the mask. Leaving this
        /// box triggers the save in the Leave handler.
        /// </summary>
        private void LIF_tbxMfgLotNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.LIF_mtbExpireDate.Focus();
                this.LIF_mtbExpireDate.Select(0, 0);
            }
        }

        private void LIF_tbxMfgLotNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// MfgLotNo is saved every time the box loses focus, whether focus leaves by Enter or any
        /// other way.
        /// </summary>
        private void LIF_tbxMfgLotNo_Leave(object sender, EventArgs e)
        {
            this.LIF_save_mfgLotNo();
        }

        private void LIF_pbxClearExpireDate_MouseDown(object sender, MouseEventArgs e)
        {
            this.LIF_pbxClearExpireDate.Image = BradeLix.Properties.Resources.bt_eraser01_;
        }

        private void LIF_pbxClearExpireDate_MouseLeave(object sender, EventArgs e)
        {
            this.LIF_pbxClearExpireDate.Image = BradeLix.Properties.Resources.bt_eraser01;
        }

        private void LIF_pbxClearExpireDate_MouseUp(object sender, MouseEventArgs e)
        {
            this.LIF_pbxClearExpireDate.Image = BradeLix.Properties.Resources.bt_eraser01;
        }

        /// <summary>
        /// The blank text is set with validation off so neither handler runs for it. The expiry
        /// date is then cleared directly for the lot in LIF_tbxLotNo, and focus goes back to the
        /// box.
        /// </summary>
        private void LIF_pbxClearExpireDate_Click(object sender, EventArgs e)
        {
            this.LIF_SwitchOn_mtbExpireDate_Validating = false;
            this.LIF_SwitchOn_mtbExpireDate_Validated = false;
            this.LIF_mtbExpireDate.Text = this.LIF_ExpireDateBlankText;
            this.LIF_SwitchOn_mtbExpireDate_Validating = true;
            this.LIF_SwitchOn_mtbExpireDate_Validated = true;
            this.LIF_clear_expire_date(this.LIF_tbxLotNo.Text);
            this.LIF_mtbExpireDate.Focus();
            this.LIF_mtbExpireDate.Select(0, 0);
        }

        /// <summary>
        /// Negative RowIndex means the header row. Only the btLotUnitPrice button column opens the
        /// dialog.
        /// </summary>
        private void LIF_dgvLotPriceList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (this.LIF_dgvLotPriceList.Columns[e.ColumnIndex].Name == "btLotUnitPrice")
            {
                string unitId = this.LIF_dgvLotPriceList["unitId", e.RowIndex].Value.ToString();
                string unitDesc = this.LIF_dgvLotPriceList["unitDesc", e.RowIndex].Value.ToString();
                form_LotUnitPrice frmLotUnitPrice = new form_LotUnitPrice(this.LIF_get_selected_lot_no(), unitId, unitDesc);
                frmLotUnitPrice.FormClosed += new FormClosedEventHandler(this.frmLotUnitPrice_FormClosed);
                // Places the dialog from the form's position plus the tab control, tab page and
                // grid offsets. Example: form X 100, tab left 5, page left 4, grid left 12 gives x
                // = 100 + 5 + 4 + 12 + 0x1a (26) = 147. Vertically it is 10 pixels below the
                // grid's top.
                int x = (base.Location.X + this.tabControl1.Left) + this.tabPageLIF.Left + this.LIF_dgvLotPriceList.Left + 0x1a;
                int y = (base.Location.Y + this.tabControl1.Top) + this.tabPageLIF.Top + this.LIF_dgvLotPriceList.Top + 10;
                frmLotUnitPrice.Location = new System.Drawing.Point(x, y);
                frmLotUnitPrice.ShowDialog();
                frmLotUnitPrice.Dispose();
            }
        }

        /// <summary>
        /// Runs as the modal dialog closes, before Dispose. It re-reads the price text for the row
        /// of the first selected cell, writes it into that row's button cell, and tells subscribers
        /// the item's prices changed.
        /// </summary>
        private void frmLotUnitPrice_FormClosed(object sender, FormClosedEventArgs e)
        {
            DTO_LotUnitPrice dtoLotUnitPrice = new DTO_LotUnitPrice();
            dtoLotUnitPrice.Connection = NewDbConnection();
            dtoLotUnitPrice.dbOpen();
            int rowIndex = this.LIF_dgvLotPriceList.SelectedCells[0].RowIndex;
            string unitId = this.LIF_dgvLotPriceList["unitId", rowIndex].Value.ToString();
            this.LIF_dgvLotPriceList["btLotUnitPrice", rowIndex].Value = dtoLotUnitPrice.GetLotUnitPriceText(this.LIF_get_selected_lot_no(), unitId);
            dtoLotUnitPrice.dbClose();
            IM_PriceChangedArgs priceChangedArgs = new IM_PriceChangedArgs(this.LIF_get_selected_item_code());
            if (this.priceChangedHandler != null)
            {
                this.priceChangedHandler(priceChangedArgs);
            }
        }

        private void LIF_dgvItemPriceList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (this.LIF_dgvItemPriceList.Columns[e.ColumnIndex].Name == "btItemUnitPrice")
            {
                string unitId = this.LIF_dgvItemPriceList["unitId", e.RowIndex].Value.ToString();
                string unitDesc = this.LIF_dgvItemPriceList["unitDesc", e.RowIndex].Value.ToString();
                form_ItemUnitPrice frmItemUnitPrice = new form_ItemUnitPrice(this.LIF_get_selected_item_code(), unitId, unitDesc);
                frmItemUnitPrice.FormClosed += new FormClosedEventHandler(this.frmItemUnitPrice_FormClosed);
                int x = (base.Location.X + this.tabControl1.Left) + this.tabPageLIF.Left + this.LIF_dgvItemPriceList.Left + 8;
                // Subtracting the dialog height lines up the dialog's bottom edge with the grid's
                // bottom.
                int y = ((base.Location.Y + this.tabControl1.Top) + this.tabPageLIF.Top + this.LIF_dgvItemPriceList.Bottom) - frmItemUnitPrice.Height;
                frmItemUnitPrice.Location = new System.Drawing.Point(x, y);
                frmItemUnitPrice.ShowDialog();
                frmItemUnitPrice.Dispose();
            }
        }

        /// <summary>
        /// Mirrors the lot price refresh, but for the item price grid and GetItemPriceText.
        /// </summary>
        private void frmItemUnitPrice_FormClosed(object sender, FormClosedEventArgs e)
        {
            DTO_ItemUnitPrice dtoItemUnitPrice = new DTO_ItemUnitPrice();
            dtoItemUnitPrice.Connection = NewDbConnection();
            dtoItemUnitPrice.dbOpen();
            int rowIndex = this.LIF_dgvItemPriceList.SelectedCells[0].RowIndex;
            string unitId = this.LIF_dgvItemPriceList["unitId", rowIndex].Value.ToString();
            this.LIF_dgvItemPriceList["btItemUnitPrice", rowIndex].Value = dtoItemUnitPrice.GetItemPriceText(this.LIF_get_selected_item_code(), unitId);
            dtoItemUnitPrice.dbClose();
            IM_PriceChangedArgs priceChangedArgs = new IM_PriceChangedArgs(this.LIF_get_selected_item_code());
            if (this.priceChangedHandler != null)
            {
                this.priceChangedHandler(priceChangedArgs);
            }
        }

        /// <summary>
        /// Unchecking one radio button also raises its CheckedChanged, so each handler acts only
        /// for the button that became checked. The switch lets code set the buttons without saving
        /// the era.
        /// </summary>
        private void LIF_radBE_CheckedChanged(object sender, EventArgs e)
        {
            if (this.LIF_SwitchOn_radBE_CheckedChanged && this.LIF_radBE.Checked)
            {
                this.LIF_SaveExpireDateEra(Era.BuddhistEra);
                this.LIF_ReloadEraReferDate();
            }
        }

        private void LIF_radAD_CheckedChanged(object sender, EventArgs e)
        {
            if (this.LIF_SwitchOn_radAD_CheckedChanged && this.LIF_radAD.Checked)
            {
                this.LIF_SaveExpireDateEra(Era.ChristianEra);
                this.LIF_ReloadEraReferDate();
            }
        }

        private void LIF_pbxRebuildItemUnitCost_MouseDown(object sender, MouseEventArgs e)
        {
            this.LIF_pbxRebuildItemUnitCost.Image = BradeLix.Properties.Resources.bt_recalc_cost_dn;
        }

        private void LIF_pbxRebuildItemUnitCost_MouseHover(object sender, EventArgs e)
        {
            this.LIF_pbxRebuildItemUnitCost.Image = BradeLix.Properties.Resources.bt_recalc_cost_up;
        }

        private void LIF_pbxRebuildItemUnitCost_MouseLeave(object sender, EventArgs e)
        {
            this.LIF_pbxRebuildItemUnitCost.Image = BradeLix.Properties.Resources.bt_recalc_cost;
        }

        private void LIF_pbxRebuildItemUnitCost_MouseUp(object sender, MouseEventArgs e)
        {
            this.LIF_pbxRebuildItemUnitCost.Image = BradeLix.Properties.Resources.bt_recalc_cost;
        }

        /// <summary>
        /// Rebuilds lot unit costs for the selected item, then item unit costs, and reloads each
        /// price grid right after its rebuild. Each rebuild uses its own connection.
        /// </summary>
        private void LIF_pbxRebuildItemUnitCost_Click(object sender, EventArgs e)
        {
            DTO_LotUnitData lotUnitData = new DTO_LotUnitData();
            lotUnitData.Connection = NewDbConnection();
            lotUnitData.dbOpen();
            lotUnitData.RebuildLotUnitCost_by_Item(this.LIF_get_selected_item_code());
            lotUnitData.dbClose();
            this.LIF_reload_dgv_lotpricelist();
            DTO_ItemUnitData itemUnitData = new DTO_ItemUnitData();
            itemUnitData.Connection = NewDbConnection();
            itemUnitData.dbOpen();
            itemUnitData.RebuildItemUnitCost(this.LIF_get_selected_item_code());
            itemUnitData.dbClose();
            this.LIF_reload_dgv_itempricelist();
        }

        /// <summary>
        /// Item-code and barcode searches force upper-case input, while trade-name search keeps the
        /// case as typed. The Click handlers refocus and select the search text so a new search can
        /// be typed at once.
        /// </summary>
        private void LIF_radSearchItemCode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.LIF_radSearchItemCode.Checked)
            {
                this.LIF_tbxTextSearch.CharacterCasing = CharacterCasing.Upper;
                this.LIF_reload_dgv_itemlist();
            }
        }

        private void LIF_radSearchItemCode_Click(object sender, EventArgs e)
        {
            this.LIF_tbxTextSearch.Focus();
            this.LIF_tbxTextSearch.SelectAll();
        }

        private void LIF_radSearchTradeName_CheckedChanged(object sender, EventArgs e)
        {
            if (this.LIF_radSearchTradeName.Checked)
            {
                this.LIF_tbxTextSearch.CharacterCasing = CharacterCasing.Normal;
                this.LIF_reload_dgv_itemlist();
            }
        }

        private void LIF_radSearchTradeName_Click(object sender, EventArgs e)
        {
            this.LIF_tbxTextSearch.Focus();
            this.LIF_tbxTextSearch.SelectAll();
        }

        private void LIF_radSearchBarcode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.LIF_radSearchBarcode.Checked)
            {
                this.LIF_tbxTextSearch.CharacterCasing = CharacterCasing.Upper;
                // Unlike the other two modes, barcode mode reloads only when there is search text.
                if (this.LIF_tbxTextSearch.Text.Length > 0)
                {
                    this.LIF_reload_dgv_itemlist();
                }
            }
        }

        private void LIF_radSearchBarcode_Click(object sender, EventArgs e)
        {
            this.LIF_tbxTextSearch.Focus();
            this.LIF_tbxTextSearch.SelectAll();
        }

        private void LIF_imbClearTextSearch_ImageButtonMouseClick()
        {
            this.LIF_tbxTextSearch.Clear();
            this.LIF_tbxTextSearch.Focus();
        }

        private void LIF_cbxSearchCond_CheckedChanged(object sender, EventArgs e)
        {
            this.LIF_reload_dgv_itemlist();
            this.LIF_tbxTextSearch.Focus();
        }

        /// <summary>
        /// Every change of the search text rebuilds the item list, so filtering follows each
        /// keystroke.
        /// </summary>
        private void LIF_tbxTextSearch_TextChanged(object sender, EventArgs e)
        {
            this.LIF_reload_dgv_itemlist();
        }

        /// <summary>
        /// Enter moves to the item list and makes the selected row's itemCode cell current, so
        /// keyboard navigation starts from the selected row.
        /// </summary>
        private void LIF_tbxTextSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.LIF_dgvItemList.Focus();
                if (UTIL_DataGridViewHelper.HasRowSelected(ref this.LIF_dgvItemList, "itemCode"))
                {
                    this.LIF_dgvItemList.CurrentCell = this.LIF_dgvItemList.SelectedRows[0].Cells["itemCode"];
                }
            }
        }

        private void LIF_cboFilterItemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables the med-type filter when "*" is chosen and HasIsDrugTypeRow finds a
            // drug-type row, or when a non-empty type is one that GetIsDrugType reports as a drug
            // type. An empty selection leaves the filter disabled.
            if (this.LIF_SwitchOn_cboFilterItemType_SelectedIndexChanged)
            {
                bool isDrugFilterEnabled = false;
                string selectedItemType = this.LIF_get_selected_filterItemType();
                DTO_ItemType type = new DTO_ItemType();
                type.Connection = NewDbConnection();
                type.dbOpen();
                bool hasDrugTypeRow = type.HasIsDrugTypeRow();
                if ((selectedItemType == "*") && hasDrugTypeRow)
                {
                    isDrugFilterEnabled = true;
                }
                else if ((selectedItemType != string.Empty) && type.GetIsDrugType(selectedItemType))
                {
                    isDrugFilterEnabled = true;
                }
                // The connection is closed before the reload, which does its own database access.
                type.dbClose();
                this.LIF_lbFilterMedType.Enabled = isDrugFilterEnabled;
                this.LIF_cboFilterMedType.Enabled = isDrugFilterEnabled;
                this.LIF_reload_dgv_itemlist();
            }
        }

        private void LIF_cboFilterMedType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.LIF_SwitchOn_cboFilterMedType_SelectedIndexChanged)
            {
                this.LIF_reload_dgv_itemlist();
            }
        }

        private void LIF_cbxHideSuppressItem_CheckedChanged(object sender, EventArgs e)
        {
            this.LIF_reload_dgv_itemlist();
        }

        /// <summary>
        /// The context-menu items each apply one fixed sort to the item list.
        /// </summary>
        private void LIF_tsmiSortItemAsc_Click(object sender, EventArgs e)
        {
            this.LIF_dgvItemListSortItemAsc();
        }

        private void LIF_tsmiSortItemDesc_Click(object sender, EventArgs e)
        {
            this.LIF_dgvItemListSortItemDesc();
        }

        private void LIF_tsmiSortNameAsc_Click(object sender, EventArgs e)
        {
            this.LIF_dgvItemListSortNameAsc();
        }

        private void LIF_tsmiSortNameDesc_Click(object sender, EventArgs e)
        {
            this.LIF_dgvItemListSortNameDesc();
        }

        /// <summary>
        /// Lot info is reloaded only when PSM_item_selection returns true, and the replace-button
        /// check runs only when PSM_lot_selection returns true.
        /// </summary>
        private void PSM_dgvPresalePending_SelectionChanged(object sender, EventArgs e)
        {
            if (this.PSM_item_selection())
            {
                this.PSM_reload_dgvLotInfo();
            }
        }

        private void PSM_dgvLotInfo_SelectionChanged(object sender, EventArgs e)
        {
            if (this.PSM_lot_selection())
            {
                this.PSM_test_btReplace_enable();
            }
        }

        /// <summary>
        /// The save button shows the _ image while pressed and the plain image on release or leave.
        /// </summary>
        private void PSM_btSave_MouseDown(object sender, MouseEventArgs e)
        {
            this.PSM_btSave.Image = BradeLix.Properties.Resources.bt_save01_;
        }

        private void PSM_btSave_MouseUp(object sender, MouseEventArgs e)
        {
            this.PSM_btSave.Image = BradeLix.Properties.Resources.bt_save01;
        }

        private void PSM_btSave_MouseLeave(object sender, EventArgs e)
        {
            this.PSM_btSave.Image = BradeLix.Properties.Resources.bt_save01;
        }

        private void PSM_btSave_Click(object sender, EventArgs e)
        {
            this.PSM_save();
        }
    }
}
