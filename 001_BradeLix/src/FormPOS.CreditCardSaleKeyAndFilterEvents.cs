    /*
     * Event handlers for the POS form: maintenance of card owner and card type records, Enter-key
     * focus chains and code validation, a sliding shortcut panel, search-panel layout, sale-detail
     * view and grouping settings, and invoice and tax-invoice filter menus. Each database action
     * builds a fresh DTO on a new connection from NewDbConnection, opens it, runs one or two calls
     * and closes it, so no connection is kept between handlers. The record-mode controls hold
     * whether the form is creating or editing, and the save handlers read that mode to choose
     * between Insert and Update. Most menu items only forward a fixed month or mode number to
     * filter helpers kept elsewhere in the form.
     */
    using System;
    using System.Windows.Forms;
    using System.Net.Sockets;
    using System.Data;
    using BradeLix.Properties;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        #region CardOwner Event Handles

        private void CRC_btNewOwner_Click(object sender, EventArgs e)
        {
            // Switching to new mode first is what makes the save handler later run the duplicate
            // check and Insert instead of Update.
            CRC_ctlRecordMode1.SetModeNew();
            // Clearing the fields and disabling Remove means a record that has not been saved yet
            // cannot be deleted.
            CRC_clearForm_cardOwner();
            CRC_btRemoveOwner.Enabled = false;
            CRC_tbxCardOwnerCode.Focus();
        }

        private void CRC_btSaveOwner_Click(object sender, EventArgs e)
        {
            // A new DTO and connection are made on each save; the connection is opened here and
            // closed at the end of the handler.
            DTO_Fin_CardOwner dtoCardOwner = new DTO_Fin_CardOwner();
            dtoCardOwner.Connection = this.NewDbConnection();

            dtoCardOwner.dbOpen();

            // The duplicate-code check only runs in new mode. In edit mode the existing key is
            // matched through the grid's selected row instead.
            if (CRC_ctlRecordMode1.IsModeNew())
            {
                // Single quotes are doubled so that a code containing an apostrophe, such as O'K,
                // becomes O''K and stays inside the quoted SQL literal.
                if (dtoCardOwner.IsRowExists("card_owner_code='" + CRC_tbxCardOwnerCode.Text.Replace("'", "''") + "'"))
                {
                    // The warning names the code and says it is already in use and cannot be
                    // created twice; the handler then returns with focus on the code box.
                    if (MessageBox.Show("รหัส " + CRC_tbxCardOwnerCode.Text + " ถูกนำไปใช้แล้ว ไม่สามารถสร้างรหัสซ้ำได้ !",
                        APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        CRC_tbxCardOwnerCode.Focus();
                        return;
                    }
                }
            }

            // Every form field is staged on the DTO before the insert or update; is_suppress takes
            // the checkbox's bool.
            dtoCardOwner.SetValue("card_owner_code", CRC_tbxCardOwnerCode.Text);
            dtoCardOwner.SetValue("card_owner_name", CRC_tbxCardOwnerName.Text);
            dtoCardOwner.SetValue("card_owner_name_en", CRC_tbxCardOwnerNameEn.Text);
            dtoCardOwner.SetValue("card_name", CRC_tbxCardName.Text);
            dtoCardOwner.SetValue("card_name_en", CRC_tbxCardNameEn.Text);
            dtoCardOwner.SetValue("is_suppress", CRC_cbxSuppress.Checked);

            try
            {
                // Insert and update share the try block, so a database error from either is shown
                // as a warning and does not leave the handler.
                if (CRC_ctlRecordMode1.IsModeNew())
                    dtoCardOwner.Insert();
                else
                {
                    // The WHERE clause uses the code stored in the selected grid row rather than
                    // the text box. This lets the user rename the code: the row with the old code
                    // is updated with the new value staged above.
                    string prevCode = CRC_dgvCardOwner["cardOwnerCode", CRC_dgvCardOwner.SelectedRows[0].Index].Value.ToString();
                    dtoCardOwner.Update("card_owner_code='" + prevCode.Replace("'", "''") + "'");
                }

                // The reload gets the code just saved, so the grid is refreshed with that record
                // in view.
                CRC_reload_dgvCardOwner(CRC_tbxCardOwnerCode.Text);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the handler continues and still closes the
                // connection.
                MessageBox.Show(ex.Message, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            dtoCardOwner.dbClose();
        }

        private void CRC_btRemoveOwner_Click(object sender, EventArgs e)
        {
            // The confirmation shows the owner code and name and defaults to the second button
            // (No), so pressing Enter does not delete the record.
            if (MessageBox.Show("ต้องการลบสถาบันการเงิน '" + CRC_tbxCardOwnerCode.Text + " (" + CRC_tbxCardOwnerName.Text + ") ใช้หรือไม่ ?",
                APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                DTO_Fin_CardOwner dtoCardOwner = new DTO_Fin_CardOwner();
                dtoCardOwner.Connection = this.NewDbConnection();

                dtoCardOwner.dbOpen();
                // The delete is keyed on the code in the text box, not on the grid selection, with
                // quotes doubled the same way as in save.
                dtoCardOwner.Delete("card_owner_code='" + CRC_tbxCardOwnerCode.Text.Replace("'", "''") + "'");
                dtoCardOwner.dbClose();

                // Called without a code, unlike the call after a save, because the deleted record
                // no longer exists to be selected.
                CRC_reload_dgvCardOwner();
            }
        }

        #endregion

        #region CardType Event Handles

        private void CRC_btNewType_MouseHover(object sender, EventArgs e)
        {
            // The four mouse handlers swap the New button image: up image on hover, down image
            // while pressed, plain image on release or when the mouse leaves.
            CRC_btNewType.Image = global::BradeLix.Properties.Resources.pic_bt_new_up;
        }

        private void CRC_btNewType_MouseDown(object sender, MouseEventArgs e)
        {
            CRC_btNewType.Image = global::BradeLix.Properties.Resources.pic_bt_new_dn;
        }

        private void CRC_btNewType_MouseUp(object sender, MouseEventArgs e)
        {
            CRC_btNewType.Image = global::BradeLix.Properties.Resources.pic_bt_new;
        }

        private void CRC_btNewType_MouseLeave(object sender, EventArgs e)
        {
            CRC_btNewType.Image = global::BradeLix.Properties.Resources.pic_bt_new;
        }

        private void CRC_btNewType_Click(object sender, EventArgs e)
        {
            // Same steps as the card owner New button, but applied to the second record-mode
            // control and the card type fields.
            CRC_ctlRecordMode2.SetModeNew();
            CRC_clearForm_cardType();
            CRC_btRemoveType.Enabled = false;
            CRC_tbxCardTypeId.Focus();
        }

        private void CRC_btSaveType_Click(object sender, EventArgs e)
        {
            DTO_Fin_CardType dtoCardType = new DTO_Fin_CardType();
            dtoCardType.Connection = this.NewDbConnection();

            dtoCardType.dbOpen();

            // The duplicate check on card_type_id runs only when creating a record; editing relies
            // on the grid's selected row.
            if (CRC_ctlRecordMode2.IsModeNew())
            {
                if (dtoCardType.IsRowExists("card_type_id='" + CRC_tbxCardTypeId.Text.Replace("'", "''") + "'"))
                {
                    if (MessageBox.Show("รหัส " + CRC_tbxCardTypeId.Text + " ถูกนำไปใช้แล้ว ไม่สามารถสร้างรหัสซ้ำได้ !",
                        APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        CRC_tbxCardTypeId.Focus();
                        return;
                    }
                }
            }

            // Only the id and description are stored for a card type.
            dtoCardType.SetValue("card_type_id", CRC_tbxCardTypeId.Text);
            dtoCardType.SetValue("card_type_desc", CRC_tbxCardTypeDesc.Text);

            try
            {
                if (CRC_ctlRecordMode2.IsModeNew())
                    dtoCardType.Insert();
                else
                {
                    // The previous id comes from the selected grid row, so an edited id updates
                    // the row that still holds the old id.
                    string prevCode = CRC_dgvCardType["cardTypeId", CRC_dgvCardType.SelectedRows[0].Index].Value.ToString();
                    dtoCardType.Update("card_type_id='" + prevCode.Replace("'", "''") + "'");
                }

                // The grid reloads with the saved id whether the record was inserted or updated.
                CRC_reload_dgvCardType(CRC_tbxCardTypeId.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            dtoCardType.dbClose();
        }

        private void CRC_btRemoveType_Click(object sender, EventArgs e)
        {
            // Defaults to No (Button2), as in the owner removal, so a stray Enter leaves the
            // record in place.
            if (MessageBox.Show("ต้องการชนิดบัตร '" + CRC_tbxCardTypeId.Text + " (" + CRC_tbxCardTypeDesc.Text + ") ใช้หรือไม่ ?",
                APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                DTO_Fin_CardType dtoCardType = new DTO_Fin_CardType();
                dtoCardType.Connection = this.NewDbConnection();

                dtoCardType.dbOpen();
                // Deletes by the id currently in the text box.
                dtoCardType.Delete("card_type_id='" + CRC_tbxCardTypeId.Text.Replace("'", "''") + "'");
                dtoCardType.dbClose();

                CRC_reload_dgvCardType();
            }
        }

        private void CRC_dgvCardType_SelectionChanged(object sender, EventArgs e)
        {
            // While this flag is false the handler does nothing, so a change of grid selection
            // then leaves the form fields as they are.
            if (CRC_switchOn_dgvCardType_SelectionChanged)
            {
                // Returns the selected row index looked up by the cardTypeId column, or a negative
                // value when no row is selected; only rows from 0 up load a record.
                int row = UTIL_DataGridViewHelper.HasSelectedRow(ref CRC_dgvCardType, "cardTypeId");

                if (row > -1)
                {
                    // Selecting a row puts the form in edit mode and enables Remove, so a later
                    // save runs Update keyed on this row's id.
                    CRC_ctlRecordMode2.SetModeEdit();
                    CRC_btRemoveType.Enabled = true;

                    string cardTypeId = CRC_dgvCardType["cardTypeId", row].Value.ToString();

                    DTO_Fin_CardType dtoCardType = new DTO_Fin_CardType();
                    dtoCardType.Connection = this.NewDbConnection();
                    dtoCardType.dbOpen();

                    // The record is read again from the database instead of copying the grid
                    // cells, so the text boxes show the stored id and description.
                    DataTable dt = dtoCardType.GetDataTable(
                        new string[] { "*" }, "card_type_id='" + cardTypeId.Replace("'", "''") + "'", new string[] { "card_type_id" });

                    // If the row has since been removed, no rows come back and the text boxes keep
                    // their previous contents.
                    if (dt.Rows.Count > 0)
                    {
                        CRC_tbxCardTypeId.Text = dt.Rows[0]["card_type_id"].ToString();
                        CRC_tbxCardTypeDesc.Text = dt.Rows[0]["card_type_desc"].ToString();
                    }

                    dtoCardType.dbClose();
                    // The sample is refreshed after the fields are filled, so it reflects the
                    // newly loaded card type.
                    this.CRC_showSample();
                }
            }
        }

        #endregion

        #region cardOwner Control Event Handle

        #region CardOwner KeyDown
        private void CRC_tbxCardOwnerCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus through the owner fields in order: code, Thai name, English name,
            // card name, English card name, then the Save button.
            if (e.KeyCode == Keys.Enter)
            {
                CRC_tbxCardOwnerName.Focus();
            }
        }

        private void CRC_tbxCardOwnerName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CRC_tbxCardOwnerNameEn.Focus();
            }
        }

        private void CRC_tbxCardOwnerNameEn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CRC_tbxCardName.Focus();
            }
        }

        private void CRC_tbxCardName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CRC_tbxCardNameEn.Focus();
            }
        }

        private void CRC_tbxCardNameEn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CRC_btSaveOwner.Focus();
            }
        }

        /// <summary>
        /// The card type fields form a shorter chain: id, then description, then the Save button.
        /// </summary>
        private void CRC_tbxCardTypeId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CRC_tbxCardTypeDesc.Focus();
            }
        }

        private void CRC_tbxCardTypeDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CRC_btSaveType.Focus();
            }
        }
        #endregion

        #region CardOwner Input Validation

        private void CRC_tbxCardOwnerCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty code is not validated, so the user can leave the box blank. A non-empty
            // code is checked by the helper, which gets the event args so it can set Cancel; in
            // WinForms that keeps focus in the box.
            if (CRC_tbxCardOwnerCode.Text != string.Empty)
            {
                UTIL_Validate.CheckValidCodeWithAtSign(ref e, CRC_tbxCardOwnerCode.Text);
            }
        }

        private void CRC_tbxCardTypeId_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same rule for the card type id: a blank value passes and a non-empty value goes
            // through the same code check.
            if (CRC_tbxCardTypeId.Text != string.Empty)
            {
                UTIL_Validate.CheckValidCodeWithAtSign(ref e, CRC_tbxCardTypeId.Text);
            }
        }

        #endregion

        //-----------------------------------------------------

        private void CRC_dgvCardOwner_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header was clicked, so nothing is toggled.
            if (e.RowIndex < 0) return;
            // Only clicks on the isSuppress checkbox column write to the database; clicks on other
            // columns open no connection.
            if (CRC_dgvCardOwner.Columns[e.ColumnIndex].Name == "isSuppress")
            {
                DTO_Fin_CardOwner dtoCardOwner = new DTO_Fin_CardOwner();
                dtoCardOwner.Connection = this.NewDbConnection();
                dtoCardOwner.dbOpen();

                // The owner code comes from the grid's selected row, while the checkbox value
                // below is read from the clicked row index.
                int row = UTIL_DataGridViewHelper.HasSelectedRow(ref CRC_dgvCardOwner, "cardOwnerCode");

                if (row > -1)
                {
                    string cardOwnerCode = CRC_dgvCardOwner["cardOwnerCode", row].Value.ToString();
                    // The new value is the inverse of the cell's current value. Convert.ToBoolean
                    // on a null cell gives false, so a first click on an unset cell stores true.
                    bool isSuppress = !Convert.ToBoolean(CRC_dgvCardOwner.Rows[e.RowIndex].Cells["isSuppress"].Value);

                    // The new value is written to the grid cell, the database row and the form's
                    // Suppress checkbox, so all three stay in step.
                    CRC_dgvCardOwner.Rows[e.RowIndex].Cells["isSuppress"].Value = isSuppress;

                    dtoCardOwner.SetValue("is_suppress", isSuppress);
                    dtoCardOwner.Update("card_owner_code='" + cardOwnerCode.Replace("'", "''") + "'");

                    CRC_cbxSuppress.Checked = isSuppress;
                }

                dtoCardOwner.dbClose();
            }
        }

        #endregion

        #region Shortcut Event Handles

        private void SAL_tsmiInvoiceJan_Click(object sender, EventArgs e)
        {
            // The thirteen invoice menu items each pass one number: 1 to 12 for January to
            // December, and 13 for the all-months item.
            SAL_change_invoice_month_filter_mode1(1);
        }

        private void SAL_tsmiInvoiceFeb_Click(object sender, EventArgs e)
        {
            SAL_change_invoice_month_filter_mode1(2);
        }

        private void SAL_tsmiInvoiceMar_Click(object sender, EventArgs e)
        {
            SAL_change_invoice_month_filter_mode1(3);
        }

        private void SAL_tsmiInvoiceApr_Click(object sender, EventArgs e)
        {
            SAL_change_invoice_month_filter_mode1(4);
        }

        private void SAL_tsmiInvoiceMay_Click(object sender, EventArgs e)
        {
            SAL_change_invoice_month_filter_mode1(5);
        }

        private void SAL_tsmiInvoiceJun_Click(object sender, EventArgs e)
        {
            SAL_change_invoice_month_filter_mode1(6);
        }

        private void SAL_tsmiInvoiceJul_Click(object sender, EventArgs e)
        {
            SAL_change_invoice_month_filter_mode1(7);
        }

        private void SAL_tsmiInvoiceAug_Click(object sender, EventArgs e)
        {
            SAL_change_invoice_month_filter_mode1(8);
        }

        private void SAL_tsmiInvoiceSep_Click(object sender, EventArgs e)
        {
            SAL_change_invoice_month_filter_mode1(9);
        }

        private void SAL_tsmiInvoiceOct_Click(object sender, EventArgs e)
        {
            SAL_change_invoice_month_filter_mode1(10);
        }

        private void SAL_tsmiInvoiceNov_Click(object sender, EventArgs e)
        {
            SAL_change_invoice_month_filter_mode1(11);
        }

        private void SAL_tsmiInvoiceDec_Click(object sender, EventArgs e)
        {
            SAL_change_invoice_month_filter_mode1(12);
        }

        private void SAL_tsmiInvoiceAllMonth_Click(object sender, EventArgs e)
        {
            SAL_change_invoice_month_filter_mode1(13);
        }

        //------------------------------------------

        private void SAL_pbxTabShortcut_MouseHover(object sender, EventArgs e)
        {
            // Hovering over the shortcut tab picture asks for the panel to slide in; hovering over
            // the form or the POS tab page asks for it to slide out.
            SAL_MoveShortCut(true);
        }

        private void FormPOS_MouseHover(object sender, EventArgs e)
        {
            SAL_MoveShortCut(false);
        }

        private void tabPagePOS_MouseHover(object sender, EventArgs e)
        {
            SAL_MoveShortCut(false);
        }

        /// <summary>
        /// Each tick moves the panel by one step toward its target. Showing slides left toward
        /// SAL_shortCut_endLeft; hiding slides right toward SAL_shortCut_startLeft. The timer
        /// switches itself off at the target.
        /// </summary>
        private void SAL_timerShortCut_Tick(object sender, EventArgs e)
        {
            if (SAL_showShortCut)
            {
                // The panel is made visible before the first move, so the whole slide-in can be
                // seen.
                if (!SAL_panelShortCut.Visible)
                    SAL_panelShortCut.Visible = true;

                // The loop stops at the first position not greater than the end value and can
                // overshoot. For example, with Left 610, end 600 and step 20, one tick gives 590
                // and the next tick turns the timer off.
                if (SAL_panelShortCut.Left > SAL_shortCut_endLeft)
                {
                    SAL_panelShortCut.Left = SAL_panelShortCut.Left - SAL_shortCut_step;
                }
                else
                {
                    SAL_timerShortCut.Enabled = false;
                }
            }
            else
            {
                // When hiding, the panel moves right by the same step until Left reaches or passes
                // the start value. Only then is it made invisible, so it disappears after the
                // slide ends.
                if (SAL_panelShortCut.Left < SAL_shortCut_startLeft)
                {
                    SAL_panelShortCut.Left = SAL_panelShortCut.Left + SAL_shortCut_step;
                }
                else
                {
                    if (SAL_panelShortCut.Visible)
                        SAL_panelShortCut.Visible = false;

                    SAL_timerShortCut.Enabled = false;
                }
            }
        }

        private void SAL_dgvShortCut_MouseMove(object sender, MouseEventArgs e)
        {
            // HitTest returns a row index of -1 when the pointer is not over a row, so moving over
            // the header or blank space keeps the current highlight.
            DataGridView.HitTestInfo hitTest = SAL_dgvShortCut.HitTest(e.X, e.Y);

            // OldRow holds the last highlighted row and must be a valid row index here, because
            // its row is deselected before the row under the pointer is selected. This gives a
            // single hover highlight.
            if (hitTest.RowIndex >= 0 && hitTest.RowIndex != OldRow)
            {
                SAL_dgvShortCut.Rows[OldRow].Selected = false;
                SAL_dgvShortCut.Rows[hitTest.RowIndex].Selected = true;

                OldRow = hitTest.RowIndex;
            }
        }

        #endregion

        //-------------------------------------

        #region POS  Event Handles

        #region POS Search Panel

        private void SAL_cbxUniversalSearch_CheckedChanged(object sender, EventArgs e)
        {
            // While the switch flag is false the layout is not changed and the setting is not
            // saved, so the checkbox can be set without these side effects.
            if (SAL_SwitchOn_cbxUniversalSearch_CheckedChanged)
            {
                // Checked shows the universal search box and hides the barcode row. The item-code,
                // trade-name and generic-name rows each move down 30 pixels (item code 30 to 60,
                // trade name 60 to 90, generic name 90 to 120). Labels sit 3 pixels below their
                // boxes and the product-set icon 1 pixel above its label.
                if (SAL_cbxUniversalSearch.Checked)
                {
                    SAL_lbUniversalSearch.Visible = true;
                    SAL_cacUniversalSearch.Visible = true;

                    SAL_lbBarcode.Visible = false;
                    SAL_atcBarcode.Visible = false;
                    SAL_radBarcodeUsed.Visible = false;
                    SAL_radBarcodeNoUsed.Visible = false;

                    SAL_lbGenericName.Top = 123;
                    SAL_atcGenericName.Top = 120;

                    SAL_lbTradeName.Top = 93;
                    SAL_atcTradeName.Top = 90;

                    SAL_lbItemCode.Top = 63;
                    SAL_pbxIsProductSet.Top = SAL_lbItemCode.Top - 1;
                    SAL_atcItemCode.Top = 60;
                    SAL_lbItemSlash.Top = 63;
                    SAL_tbxRegNo.Top = 60;

                    // Focus goes to the universal search box when it is shown. When it is hidden,
                    // the field-entry routine below decides where focus goes.
                    SAL_cacUniversalSearch.Focus();
                }
                else
                {
                    SAL_lbBarcode.Visible = true;
                    SAL_atcBarcode.Visible = true;
                    SAL_radBarcodeUsed.Visible = true;
                    SAL_radBarcodeNoUsed.Visible = true;

                    SAL_lbUniversalSearch.Visible = false;
                    SAL_cacUniversalSearch.Visible = false;

                    SAL_lbGenericName.Top = 93;
                    SAL_atcGenericName.Top = 90;

                    SAL_lbTradeName.Top = 63;
                    SAL_atcTradeName.Top = 60;

                    SAL_lbItemCode.Top = 33;
                    SAL_pbxIsProductSet.Top = SAL_lbItemCode.Top - 1;
                    SAL_atcItemCode.Top = 30;
                    SAL_lbItemSlash.Top = 33;
                    SAL_tbxRegNo.Top = 30;

                    SAL_goto_enter_by_field();
                }

                // The new checkbox state is saved every time the mode switches, in either
                // direction.
                SAL_save_comSetting_UniversalSearch(SAL_cbxUniversalSearch.Checked);
            }
        }

        private void SAL_atcCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter; marking it handled stops the control from processing the key
            // itself.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;

                // A new-customer dialog only opens while the create-customer button is visible,
                // and it is prefilled with the typed name.
                if (SAL_imbCreateNewCustomerId.Visible)
                {
                    form_SaleCreateNewCustomer frmSaleCreateNewCustomer = new form_SaleCreateNewCustomer();
                    // Subscribes to the dialog's creation event before ShowDialog, because the
                    // dialog is modal and can raise the event before ShowDialog returns.
                    frmSaleCreateNewCustomer.CreatedNewCustomer += form_CreatedNewCustomer;

                    frmSaleCreateNewCustomer.CustomerName = SAL_atcCustomerName.Text;
                    frmSaleCreateNewCustomer.ShowDialog();

                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here; focus is then set again through the field-entry routine.
                    frmSaleCreateNewCustomer.Dispose();
                    SAL_goto_enter_by_field();
                }
            }
        }

        private void SAL_mccCustomerId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This handler and the KeyPress handlers below only mark Enter as handled; every other
            // key reaches the control.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        #endregion

        #region Input By Field AutotComplete KeyPress

        #region Input By Field (1)

        private void SAL_mccInvoiceNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void SAL_cacUniversalSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void SAL_atcItemCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void SAL_tbxRegNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void SAL_atcTradeName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void SAL_atcGenericName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void SAL_atcBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        #endregion

        #region Input Detail (2)

        private void SAL_mccLoc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void SAL_tbxQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void SAL_tbxUnitPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void SAL_tbxAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        #endregion

        #region Discount Row and Bill

        private void SAL_tbxRowDiscountAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void SAL_tbxRowDiscountRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void SAL_tbxBillDiscountAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        private void SAL_tbxBillDiscountRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        #endregion

        #endregion

        private void SAL_tbxQty_Enter(object sender, EventArgs e)
        {
            // Selecting all text when the quantity box gets focus means typing replaces the old
            // quantity instead of appending to it.
            SAL_tbxQty.SelectAll();
        }

        private void SAL_cacUniversalSearch_TextChanged(object sender, EventArgs e)
        {
            // The switch flag and the search text are kept in arrays indexed by SAL_pageNumber, so
            // each sale page remembers its own search text. A page whose flag is off keeps its
            // stored value.
            if (SAL_SwitchOn_cacUniversalSearch_TextChanged[SAL_pageNumber])
            {
                SAL_fvmUniversalSearch[SAL_pageNumber] = SAL_cacUniversalSearch.Text;
            }
        }

        //--------------------------

        #region Sale Detail View

        private void SAL_SetSaleDetailView(int viewNo)
        {
            // View 1 gets the selected-style image (name ending in an underscore) and view 2 the
            // plain one. Any number other than 1 is treated as view 2.
            if (viewNo == 1)
            {
                SAL_pbxView1.Image = global::BradeLix.Properties.Resources.bt_view_mode_1_;
                SAL_pbxView2.Image = global::BradeLix.Properties.Resources.bt_view_mode_2;
                SAL_saleDetailView = 1;
            }
            else
            {
                SAL_pbxView2.Image = global::BradeLix.Properties.Resources.bt_view_mode_2_;
                SAL_pbxView1.Image = global::BradeLix.Properties.Resources.bt_view_mode_1;
                SAL_saleDetailView = 2;
            }

            // The amount columns are reset after SAL_saleDetailView is set, so the reset uses the
            // new view.
            SAL_reset_dgvSaleDetail_amountColumns();
        }

        private void SAL_pbxView1_Click(object sender, EventArgs e)
        {
            // Clicking the view that is already active does nothing, which avoids resetting the
            // columns again.
            if (SAL_saleDetailView != 1)
            {
                SAL_SetSaleDetailView(1);
            }
        }

        private void SAL_pbxView2_Click(object sender, EventArgs e)
        {
            if (SAL_saleDetailView != 2)
            {
                SAL_SetSaleDetailView(2);
            }
        }

        #endregion

        #region Sale Detail DataGridView

        private void SAL_dgvSaleDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void SAL_radSaleDetailUngroupRow_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged when the choice changes, so the Checked test
            // lets only the newly selected button act.
            if (SAL_SwitchOn_radSaleDetailUngroupRow_CheckedChanged)
            {
                if (SAL_radSaleDetailUngroupRow.Checked)
                {
                    DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
                    dto.Connection = this.NewDbConnection();
                    dto.dbOpen();
                    // The field is set before saving, because the same value is passed to
                    // SetComSetting for this client id.
                    SAL_saleDetailGroupRow = false;
                    dto.SetComSetting(APP_Config.ClientId, ComSetting.PosIsSaleDetailGroupLot, SAL_saleDetailGroupRow);
                    dto.dbClose();

                    // The grid is rebuilt for the current invoice number before the ungrouped rows
                    // are loaded into it.
                    this.SAL_set_dgvSaleDetail(SAL_get_invoice_no());
                    this.SAL_reload_dgvSaleDetail_ungroupRow();
                    SAL_dgvSaleDetail.Focus();
                }
            }
        }

        private void SAL_radSaleDetailGroupRow_CheckedChanged(object sender, EventArgs e)
        {
            if (SAL_SwitchOn_radSaleDetailGroupRow_CheckedChanged)
            {
                if (SAL_radSaleDetailGroupRow.Checked)
                {
                    DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
                    dto.Connection = this.NewDbConnection();
                    dto.dbOpen();
                    // The grouped choice is saved under the same setting as the ungrouped one,
                    // with value true.
                    SAL_saleDetailGroupRow = true;
                    dto.SetComSetting(APP_Config.ClientId, ComSetting.PosIsSaleDetailGroupLot, SAL_saleDetailGroupRow);
                    dto.dbClose();

                    this.SAL_set_dgvSaleDetail(SAL_get_invoice_no());
                    this.SAL_reload_dgvSaleDetail_groupRow();
                    SAL_dgvSaleDetail.Focus();

                    // After regrouping, any detail input mode other than 0 is reset to new, so an
                    // edit in progress is not carried into the regrouped rows.
                    if (SAL_detailInputMode[SAL_pageNumber] != 0)
                        this.SAL_set_detailInputMode_new();
                }
            }
        }

        private void SAL_pbx_dgvSaleDetailResize_Click(object sender, EventArgs e)
        {
            // Each click flips the flag, and the grid is maximized or minimized to match its new
            // value.
            SAL_saleDetailMaximize = !SAL_saleDetailMaximize;

            if (SAL_saleDetailMaximize)
            {
                SAL_dgvSaleDetail_Maximize();
            }
            else
            {
                SAL_dgvSaleDetail_Minimize();
            }
        }

        #endregion

        //--------------------------

        #region Invoice Filter

        private void TIV_tsmiCurrentMonth_Click(object sender, EventArgs e)
        {
            // The current-month item passes mode 0 to the general filter. The current-year and
            // all-time items pass 2 and 4. Month items call the month filter with 1 to 12.
            TIV_change_invoice_filter_mode1(0);
        }

        private void TIV_tsmiInvoiceJan_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_month_filter_mode1(1);
        }

        private void TIV_tsmiInvoiceFeb_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_month_filter_mode1(2);
        }

        private void TIV_tsmiInvoiceMar_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_month_filter_mode1(3);
        }

        private void TIV_tsmiInvoiceApr_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_month_filter_mode1(4);
        }

        private void TIV_tsmiInvoiceMay_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_month_filter_mode1(5);
        }

        private void TIV_tsmiInvoiceJun_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_month_filter_mode1(6);
        }

        private void TIV_tsmiInvoiceJul_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_month_filter_mode1(7);
        }

        private void TIV_tsmiInvoiceAug_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_month_filter_mode1(8);
        }

        private void TIV_tsmiInvoiceSep_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_month_filter_mode1(9);
        }

        private void TIV_tsmiInvoiceOct_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_month_filter_mode1(10);
        }

        private void TIV_tsmiInvoiceNov_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_month_filter_mode1(11);
        }

        private void TIV_tsmiInvoiceDec_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_month_filter_mode1(12);
        }

        private void TIV_tsmiInvoiceCurrentYear_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_filter_mode1(2);
        }

        private void TIV_tsmiInvoiceShowAllTime_Click(object sender, EventArgs e)
        {
            TIV_change_invoice_filter_mode1(4);
        }

        #endregion

        #region TaxInvoice Filter

        private void TIV_tsmiTaxInvoiceCurrentMonth_Click(object sender, EventArgs e)
        {
            // The tax-invoice menu uses the same numbers as the invoice menu: 0 for current month,
            // 2 for current year, 4 for all time, and 1 to 12 for a single month.
            TIV_change_taxInvoice_filter_mode1(0);
        }

        private void TIV_tsmiTaxInvoiceJan_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_month_filter_mode1(1);
        }

        private void TIV_tsmiTaxInvoiceFeb_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_month_filter_mode1(2);
        }

        private void TIV_tsmiTaxInvoiceMar_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_month_filter_mode1(3);
        }

        private void TIV_tsmiTaxInvoiceApr_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_month_filter_mode1(4);
        }

        private void TIV_tsmiTaxInvoiceMay_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_month_filter_mode1(5);
        }

        private void TIV_tsmiTaxInvoiceJun_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_month_filter_mode1(6);
        }

        private void TIV_tsmiTaxInvoiceJul_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_month_filter_mode1(7);
        }

        private void TIV_tsmiTaxInvoiceAug_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_month_filter_mode1(8);
        }

        private void TIV_tsmiTaxInvoiceSep_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_month_filter_mode1(9);
        }

        private void TIV_tsmiTaxInvoiceOct_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_month_filter_mode1(10);
        }

        private void TIV_tsmiTaxInvoiceNov_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_month_filter_mode1(11);
        }

        private void TIV_tsmiTaxInvoiceDec_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_month_filter_mode1(12);
        }

        private void TIV_tsmiTaxInvoiceCurrentYear_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_filter_mode1(2);
        }

        private void TIV_tsmiTaxInvoiceShowAllTime_Click(object sender, EventArgs e)
        {
            TIV_change_taxInvoice_filter_mode1(4);
        }

        private void TIV_btNewTaxInvoice_Click(object sender, EventArgs e)
        {
            // Creating a tax invoice is left entirely to TIV_new_taxInvoice; the button adds no
            // checks of its own.
            TIV_new_taxInvoice();
        }
        #endregion

        #endregion
    }
}
