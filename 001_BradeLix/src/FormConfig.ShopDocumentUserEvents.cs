/*
 * Event handlers for three tabs of the configuration form: shop info, document number format and
 * user accounts. Most handlers are thin: they swap a button image between pressed and released
 * looks, pass clicks on to shared helpers such as loadLogo, removeLogo, DOC_show_doc_no_example
 * and UAC_set_mode_edit, or open a short-lived DTO connection to read or write one record.
 * Handlers whose own work can re-raise their event, or that must stay quiet while other code sets
 * values, are gated by UAC_SwitchOn_* boolean fields. The document number is built from eight
 * combo and textbox pairs, and each change to them refreshes a preview. Saving writes all pairs
 * plus the running number length to the row keyed by tbxDocCode.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix 
{
    public partial class FormConfig : UI_Screen
    {
        #region "SCREEN : INFO"
        /// <summary>
        /// Restores the normal clear-logo image when the pointer leaves, so a pressed look does not
        /// stay on the button.
        /// </summary>
        private void SIF_btRemoveLogo1_MouseLeave(object sender, EventArgs e)
        {
            SIF_btRemoveLogo1.Image = Properties.Resources.bt_pic_clear;
        }
        private void SIF_btRemoveLogo1_Click(object sender, EventArgs e)
        {
            // Logo slots are numbered 0, 1 and 2; loadLogo and removeLogo take the slot number,
            // and each button passes its own fixed slot.
            this.removeLogo(1);
        }
        /// <summary>
        /// MouseDown shows the resource variant with the trailing underscore as the pressed look.
        /// MouseUp and MouseLeave both put back the plain image, so dragging off the button also
        /// resets it.
        /// </summary>
        private void SIF_btLoadLogo2_MouseDown(object sender, MouseEventArgs e)
        {
            SIF_btLoadLogo2.Image = Properties.Resources.bt_pic_load_;
        }
        private void SIF_btLoadLogo2_MouseUp(object sender, MouseEventArgs e)
        {
            SIF_btLoadLogo2.Image = Properties.Resources.bt_pic_load;
        }

        private void SIF_btLoadLogo2_MouseLeave(object sender, EventArgs e)
        {
            SIF_btLoadLogo2.Image = Properties.Resources.bt_pic_load;
        }

        private void SIF_btLoadLogo2_Click(object sender, EventArgs e)
        {
            this.loadLogo(2);
        }

        private void SIF_btRemoveLogo2_MouseDown(object sender, MouseEventArgs e)
        {
            SIF_btRemoveLogo2.Image = Properties.Resources.bt_pic_clear_;
        }

        private void SIF_btRemoveLogo2_MouseUp(object sender, MouseEventArgs e)
        {
            SIF_btRemoveLogo2.Image = Properties.Resources.bt_pic_clear;
        }

        private void SIF_btRemoveLogo2_MouseLeave(object sender, EventArgs e)
        {
            SIF_btRemoveLogo2.Image = Properties.Resources.bt_pic_clear;
        }

        private void SIF_btRemoveLogo2_Click(object sender, EventArgs e)
        {
            this.removeLogo(2);
        }
        private void SIF_btLoadLogo0_MouseDown(object sender, MouseEventArgs e)
        {
            SIF_btLoadLogo0.Image = Properties.Resources.bt_pic_load_;
        }

        private void SIF_btLoadLogo0_MouseUp(object sender, MouseEventArgs e)
        {
            SIF_btLoadLogo0.Image = Properties.Resources.bt_pic_load;
        }

        private void SIF_btLoadLogo0_MouseLeave(object sender, EventArgs e)
        {
            SIF_btLoadLogo0.Image = Properties.Resources.bt_pic_load;
        }

        private void SIF_btLoadLogo0_Click(object sender, EventArgs e)
        {
            this.loadLogo(0);
        }

        private void SIF_btRemoveLogo0_MouseDown(object sender, MouseEventArgs e)
        {
            SIF_btRemoveLogo1.Image = Properties.Resources.bt_pic_clear_;
        }

        private void SIF_btRemoveLogo0_MouseUp(object sender, MouseEventArgs e)
        {
            SIF_btRemoveLogo1.Image = Properties.Resources.bt_pic_clear;
        }

        private void SIF_btRemoveLogo0_MouseLeave(object sender, EventArgs e)
        {
            SIF_btRemoveLogo1.Image = Properties.Resources.bt_pic_clear;
        }

        private void SIF_btRemoveLogo0_Click(object sender, EventArgs e)
        {
            this.removeLogo(0);
        }
        private void SIF_radIsHeadOffice_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checked state acts here. Unchecking this radio changes nothing, and the
            // branch radio's own handler is what enables the branch number box again.
            if (SIF_radIsHeadOffice.Checked)
            {
                SIF_tbxBranchNo.Enabled = false;
            }
            
        }
        private void SIF_radIsBranch_CheckedChanged(object sender, EventArgs e)
        {
            if (SIF_radIsBranch.Checked)
            {
                // Enables the branch number box, moves focus to it and selects its text so typing
                // replaces the old value at once.
                SIF_tbxBranchNo.Enabled = true;
                SIF_tbxBranchNo.Focus();
                SIF_tbxBranchNo.SelectAll();
            }
            
        }
        /// <summary>
        /// Keeps the VAT controls in step with the VAT-registrant checkbox. Called from the
        /// checkbox's CheckedChanged, and can be called directly to apply the current state.
        /// </summary>
        private void SIF_setVatRegistrant()
        {
            if (SIF_cbxIsVatRegistrant.Checked)
            {
                // check Radio Show TIN form property
                SIF_radShowTIN.Checked = true;
                SIF_radShowCRN.Enabled = false;
                SIF_tbxVatRate.Enabled = true;
                SIF_lbVatRate.Enabled = true;
                SIF_lbVatPercent.Enabled = true;
                SIF_cbxSeparateInvoiceNo.Enabled = true;
                SIF_radPriceIncludeVAT.Enabled = true;
                SIF_radPriceExcludeVAT.Enabled = true;
                // Every time the box is checked, any rate typed earlier is overwritten with
                // DefaultVatRate, formatted to APP_Config.VatRateDecimal decimal places.
                SIF_tbxVatRate.Text = UTIL_Data.ToProperText(DefaultVatRate, APP_Config.VatRateDecimal);
            }
            else
            {
                // Clearing the box unlocks the CRN radio but leaves whichever radio is checked,
                // and the rate text, as they were.
                SIF_radShowCRN.Enabled = true;
                SIF_tbxVatRate.Enabled = false;
                SIF_lbVatRate.Enabled = false;
                SIF_lbVatPercent.Enabled = false;
                SIF_cbxSeparateInvoiceNo.Enabled = false;
                SIF_radPriceIncludeVAT.Enabled = false;
                SIF_radPriceExcludeVAT.Enabled = false;
            }

        }
        private void SIF_cbxIsVatRegistrant_CheckedChanged(object sender, EventArgs e)
        {
            SIF_setVatRegistrant();
        }
        private void SIF_radLangLocal_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both check and uncheck. The checked branch shows the
            // highlighted flag image, switches the form language and then reloads the shop record
            // for DefaultShopId in the current language. The else branch only restores the plain
            // image.
            if (SIF_radLangLocal.Checked)
            {
                SIF_radLangLocal.Image = Properties.Resources.bt_lang_thai01_;
                this.SIF_set_form_language(Language.Thai);
                this.SIF_retrieve_shop_info(DefaultShopId, this.SIF_get_current_language());
            }
            else
            {
                SIF_radLangLocal.Image = Properties.Resources.bt_lang_thai01;
            }
        }
        private void SIF_radLangEn_MouseHover(object sender, EventArgs e)
        {
            
            // The English tip label is shown only while the pointer hovers over the radio, hidden
            // on leave, and can also be hidden by clicking it.
            SIF_lbTipLangEn.Visible = true;
        }

        private void SIF_radLangEn_MouseLeave(object sender, EventArgs e)
        {
            SIF_lbTipLangEn.Visible = false;
        }

        private void SIF_radLangEn_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the local-language radio: the highlighted image appears while
            // checked, and the shop info is reloaded in English after the form language is set.
            if (SIF_radLangEn.Checked)
            {
                SIF_radLangEn.Image = Properties.Resources.bt_lang_eng01_;
                this.SIF_set_form_language(Language.English);
                this.SIF_retrieve_shop_info(DefaultShopId, this.SIF_get_current_language());
            }
            else
            {
                SIF_radLangEn.Image = Properties.Resources.bt_lang_eng01;
            }
        }
        private void SIF_pbxShopLogo1_Click(object sender, EventArgs e)
        {
            // Does nothing unless the stored logo rendered successfully, which is recorded in
            // SIF_ImageValid1.
            if (!this.SIF_ImageValid1) { return; }

            // Reads the logo filename from the database and opens it in a modal viewer.
            // pic_no_image is passed as the fallback image. Any exception here, from the database
            // or from loading the file, ends in the same warning box.
            try
            {
                //-- Get Logo filename
                DTO_Shop shopData = new DTO_Shop();
                shopData.Connection = NewDbConnection();
                shopData.dbOpen();
                
                formShowImage showImg = new formShowImage("logo", shopData.GetLogoFileName(), Properties.Resources.pic_no_image);
                // The connection is closed as soon as the filename has been read, before the modal
                // dialog opens, so it is not held open while the user views the image.
                shopData.dbClose();
                showImg.TitleText = "โลโก้ร้าน";
                showImg.ShowDialog();
                // The viewer is disposed explicitly, because a form shown with ShowDialog is not
                // disposed when it closes.
                showImg.Dispose();
            }
            catch
            {
                MessageBox.Show("ไม่พบไฟล์ที่ต้องการ ไม่สามารถแสดงภาพได้", 
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SIF_pbxShopLogo2_Click(object sender, EventArgs e)
        {
            // Same flow as the first logo, but it is gated by SIF_ImageValid2 and reads the second
            // logo filename through GetLogo2FileName.
            if (!this.SIF_ImageValid2) { return; }

            try
            {
                //-- Get Logo filename
                DTO_Shop shopData = new DTO_Shop();
                shopData.Connection = NewDbConnection();
                shopData.dbOpen();

                formShowImage showImg = new formShowImage("logo", shopData.GetLogo2FileName(), Properties.Resources.pic_no_image);
                shopData.dbClose();
                showImg.TitleText = "โลโก้ร้าน";
                showImg.ShowDialog();
                showImg.Dispose();
            }
            catch
            {
                MessageBox.Show("ไม่พบไฟล์ที่ต้องการ ไม่สามารถแสดงภาพได้",
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void SIF_lbTipLangEn_Click(object sender, EventArgs e)
        {
            SIF_lbTipLangEn.Visible = false;
        }
        #region "Tab order"

        /// <summary>
        /// Pressing Enter in each field sends a Tab keystroke through SendKeys. Focus then moves to
        /// the next control in the form's tab order, so the fields can be filled without the mouse.
        /// </summary>
        private void SIF_tbxShopName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }

        private void SIF_tbxCRN_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }
        private void SIF_tbxAddress_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }
        private void SIF_tbxRoad_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }
        private void SIF_tbxTambol_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }
        private void SIF_tbxAmphur_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }
        private void SIF_cboProvince_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }
        private void SIF_tbxPostalCode_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }
        private void SIF_tbxPhoneNumber_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }
        private void SIF_tbxFaxNumber_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }
        private void SIF_tbxWebSite_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }
        private void SIF_tbxEmail_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }

        private void SIF_tbxVatRate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SendKeys.Send("{TAB}");
        }

        private void SIF_tbxTIN_KeyUp(object sender, KeyEventArgs e)
        {
            // The TIN field is the last in the sequence, so Enter here jumps straight to the save
            // button instead of tabbing.
            if (e.KeyCode == Keys.Return) this.SIF_btSave.Focus();
        }


        #endregion
        #endregion

        #region "SCREEN DOCUMENT"
        private void cboPartType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each combo is passed with its matching textbox so DOC_set_textbox_format can adjust
            // that textbox for the chosen part type. The preview is then rebuilt from all eight
            // pairs.
            this.DOC_set_textbox_format(ref cboPartType1, ref tbxPartText1);
            this.DOC_show_doc_no_example();
        }

        private void cboPartType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DOC_set_textbox_format(ref cboPartType2, ref tbxPartText2);
            this.DOC_show_doc_no_example();
        }

        private void cboPartType3_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DOC_set_textbox_format(ref cboPartType3, ref tbxPartText3);
            this.DOC_show_doc_no_example();
        }

        private void cboPartType4_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DOC_set_textbox_format(ref cboPartType4, ref tbxPartText4);
            this.DOC_show_doc_no_example();
        }

        private void cboPartType5_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DOC_set_textbox_format(ref cboPartType5, ref tbxPartText5);
            this.DOC_show_doc_no_example();
        }

        private void cboPartType6_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DOC_set_textbox_format(ref cboPartType6, ref tbxPartText6);
            this.DOC_show_doc_no_example();
        }

        private void cboPartType7_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DOC_set_textbox_format(ref cboPartType7, ref tbxPartText7);
            this.DOC_show_doc_no_example();
        }

        private void cboPartType8_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DOC_set_textbox_format(ref cboPartType8, ref tbxPartText8);
            this.DOC_show_doc_no_example();
        }

        private void tbxPartText1_TextChanged(object sender, EventArgs e)
        {
            // Any edit to a part's text changes the resulting number, so the preview is rebuilt on
            // each keystroke.
            this.DOC_show_doc_no_example();
        }

        private void tbxPartText2_TextChanged(object sender, EventArgs e)
        {
            this.DOC_show_doc_no_example();
        }

        private void tbxPartText3_TextChanged(object sender, EventArgs e)
        {
            this.DOC_show_doc_no_example();
        }

        private void tbxPartText4_TextChanged(object sender, EventArgs e)
        {
            this.DOC_show_doc_no_example();
        }

        private void tbxPartText5_TextChanged(object sender, EventArgs e)
        {
            this.DOC_show_doc_no_example();
        }

        private void tbxPartText6_TextChanged(object sender, EventArgs e)
        {
            this.DOC_show_doc_no_example();
        }

        private void tbxPartText7_TextChanged(object sender, EventArgs e)
        {
            this.DOC_show_doc_no_example();
        }

        private void tbxPartText8_TextChanged(object sender, EventArgs e)
        {
            this.DOC_show_doc_no_example();
        }

        private void tbxRunningNoLength_TextChanged(object sender, EventArgs e)
        {
            // The running number length also feeds the preview, which is refreshed even while the
            // text is not a valid integer.
            this.DOC_show_doc_no_example();

        }

        private void DOC_dgv_DocList_SelectionChanged(object sender, EventArgs e)
        {
            // Acts only when a row is selected, and takes the first selected row's docCode cell.
            if (DOC_dgv_DocList.SelectedRows.Count > 0)
            {
                string selectedDocCode = DOC_dgv_DocList.SelectedRows[0].Cells["docCode"].Value.ToString();

                // tbxDocCode is set before the data is loaded. The save and set-default buttons
                // later read the code from this textbox, not from the grid.
                tbxDocCode.Text = selectedDocCode;
                this.DOC_retrieve_data(selectedDocCode);
                this.DOC_set_optional_view(selectedDocCode);
            }
        }

        private void DOC_radType1_CheckedChanged(object sender, EventArgs e)
        {
            // Fills all eight parts with a fixed preset of combo indexes and texts. Each index
            // that actually changes raises SelectedIndexChanged, and each text change raises
            // TextChanged, so the preview is refreshed several times while the preset is applied.
            if (DOC_radType1.Checked)
            {
                // QTCYYMMXXXX
                cboPartType1.SelectedIndex = 6;
                cboPartType2.SelectedIndex = 5;
                cboPartType3.SelectedIndex = 7;
                cboPartType4.SelectedIndex = 7;
                cboPartType5.SelectedIndex = 7;
                cboPartType6.SelectedIndex = 7;
                cboPartType7.SelectedIndex = 7;
                cboPartType8.SelectedIndex = 7;
                tbxPartText1.Text = "?";
                tbxPartText2.Text = "";
                tbxPartText3.Text = "";
                tbxPartText4.Text = "";
                tbxPartText5.Text = "";
                tbxPartText6.Text = "";
                tbxPartText7.Text = "";
                tbxPartText8.Text = "";
            }
        }

        private void DOC_radType2_CheckedChanged(object sender, EventArgs e)
        {
            // A second preset. Every part text is cleared, so only the combo indexes define this
            // layout.
            if (DOC_radType2.Checked)
            {
                //QTYYMMXXXXXX
                cboPartType1.SelectedIndex = 5;
                cboPartType2.SelectedIndex = 7;
                cboPartType3.SelectedIndex = 7;
                cboPartType4.SelectedIndex = 7;
                cboPartType5.SelectedIndex = 7;
                cboPartType6.SelectedIndex = 7;
                cboPartType7.SelectedIndex = 7;
                cboPartType8.SelectedIndex = 7;
                tbxPartText1.Text = "";
                tbxPartText2.Text = "";
                tbxPartText3.Text = "";
                tbxPartText4.Text = "";
                tbxPartText5.Text = "";
                tbxPartText6.Text = "";
                tbxPartText7.Text = "";
                tbxPartText8.Text = "";
            }
        }

        private void DOC_radType3_CheckedChanged(object sender, EventArgs e)
        {
            // A third preset, with part 1 text set to two characters and parts 2 and 3 given their
            // own types.
            if (DOC_radType3.Checked)
            {
                //QT-CYYMMXXXX
                cboPartType1.SelectedIndex = 6;
                cboPartType2.SelectedIndex = 0;
                cboPartType3.SelectedIndex = 5;
                cboPartType4.SelectedIndex = 7;
                cboPartType5.SelectedIndex = 7;
                cboPartType6.SelectedIndex = 7;
                cboPartType7.SelectedIndex = 7;
                cboPartType8.SelectedIndex = 7;
                tbxPartText1.Text = "??";
                tbxPartText2.Text = "";
                tbxPartText3.Text = "";
                tbxPartText4.Text = "";
                tbxPartText5.Text = "";
                tbxPartText6.Text = "";
                tbxPartText7.Text = "";
                tbxPartText8.Text = "";
            }
        }


        private void DOC_btSetDefault_Click(object sender, EventArgs e)
        {
            // Reloads the default layout for the document code currently in tbxDocCode into the
            // controls. Nothing is written until Save is pressed.
            this.DOC_retrieve_default_data(tbxDocCode.Text);
        }

        private void DOC_btSave_Click(object sender, EventArgs e)
        {
            int numberLength;
            // The running number length must parse as an int. If it does not, an error status is
            // shown and nothing is written, so the database is not touched.
            if (!int.TryParse(tbxRunningNoLength.Text, out numberLength))
            {
                DOC_ctlStatusBox.StatusText = "...พบข้อผิดพลาด ไม่สามารถบันทึกข้อมูลได้!";
                DOC_ctlStatusBox.ShowText();
                return;
            }

            DTO_Doc data = new DTO_Doc();
            data.Connection = NewDbConnection();
            data.dbOpen();

            // Values are cleared first so only the fields set below go into this update.
            data.ClearValues();
            // Part types are stored as the combos' SelectedIndex values, so the order of items in
            // each combo must match what the stored numbers mean. An empty selection would be
            // stored as -1.
            data.SetValue("part_type1", cboPartType1.SelectedIndex);
            data.SetValue("part_type2", cboPartType2.SelectedIndex);
            data.SetValue("part_type3", cboPartType3.SelectedIndex);
            data.SetValue("part_type4", cboPartType4.SelectedIndex);
            data.SetValue("part_type5", cboPartType5.SelectedIndex);
            data.SetValue("part_type6", cboPartType6.SelectedIndex);
            data.SetValue("part_type7", cboPartType7.SelectedIndex);
            data.SetValue("part_type8", cboPartType8.SelectedIndex);
            data.SetValue("part_text1", tbxPartText1.Text);
            data.SetValue("part_text2", tbxPartText2.Text);
            data.SetValue("part_text3", tbxPartText3.Text);
            data.SetValue("part_text4", tbxPartText4.Text);
            data.SetValue("part_text5", tbxPartText5.Text);
            data.SetValue("part_text6", tbxPartText6.Text);
            data.SetValue("part_text7", tbxPartText7.Text);
            data.SetValue("part_text8", tbxPartText8.Text);
            data.SetValue("number_length", numberLength);

            // Single quotes in the document code are doubled before being put into the WHERE
            // clause. For example, A'B becomes doc_code='A''B'.
            data.Update("doc_code='" + tbxDocCode.Text.Replace("'", "''") + "'");

            data.dbClose();

            DOC_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
            DOC_ctlStatusBox.ShowText();
        }

        private void DOC_btSetDefault_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed and released images for the set-default and save buttons, using the same
            // underscore-suffix pattern as the shop-info buttons.
            DOC_btSetDefault.Image = Properties.Resources.bt_reset01_;
        }

        private void DOC_btSetDefault_MouseUp(object sender, MouseEventArgs e)
        {
            DOC_btSetDefault.Image = Properties.Resources.bt_reset01;
        }

        private void DOC_btSetDefault_MouseLeave(object sender, EventArgs e)
        {
            DOC_btSetDefault.Image = Properties.Resources.bt_reset01;
        }

        private void DOC_btSave_MouseDown(object sender, MouseEventArgs e)
        {
            DOC_btSave.Image = Properties.Resources.bt_save01_;
        }

        private void DOC_btSave_MouseUp(object sender, MouseEventArgs e)
        {
            DOC_btSave.Image = Properties.Resources.bt_save01;
        }

        private void DOC_btSave_MouseLeave(object sender, EventArgs e)
        {
            DOC_btSave.Image = Properties.Resources.bt_save01;
        }
        #endregion
        #region "USER ACCOUNT"

        private void UAC_dgvUserList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a row also selects it, so that the selection and the row with focus agree
            // before edit mode reads the current user.
            UAC_dgvUserList.Rows[e.RowIndex].Selected = true;
            this.UAC_set_mode_edit();
        }

        private void UAC_tbxUserId_TextChanged(object sender, EventArgs e)
        {
            // Re-entry guard: the validator and the truncation below may change Text, which raises
            // this event again. The switch is turned off while the handler runs and is turned back
            // on at the end, whether or not validation passed.
            if (!this.UAC_SwitchOn_tbxUserId_TextChanged) { return; }
            this.UAC_SwitchOn_tbxUserId_TextChanged = false;
            // The validator receives both the textbox and the previous accepted value by ref, so
            // it can restore or update either. The rest runs only when it reports a valid id.
            if (UTIL_ControlHelper.TextBoxUserIdValidate(ref UAC_tbxUserId, ref UAC_PrevUserId))
            {
                //-- userID validated.

                //-- check duplicate user_id
                DTO_User dupCheck = new DTO_User();
                dupCheck.Connection = NewDbConnection();
                dupCheck.dbOpen();

                // An id that already exists puts the screen into edit mode for that user. An
                // unknown id starts a new user instead.
                if (dupCheck.UserExists(UAC_tbxUserId.Text))
                {
                    this.UAC_set_mode_edit();
                }
                else
                {
                    // For a user not yet saved, the page tree and both preset authority buttons
                    // are disabled, because page rights have no stored user to attach to yet.
                    UAC_clear_all_node(false);
                    UAC_trvPageList.Enabled = false;
                    UAC_btSetAuth_Staff.Enabled = false;
                    UAC_btSetAuth_Owner.Enabled = false;

                    // The name fields are cleared and the save button's caption changed only on
                    // the first switch into new mode, so typing further characters does not wipe
                    // names already entered.
                    if (!UAC_rcmUser.IsModeNew())
                    {
                        UAC_rcmUser.SetModeNew();

                        UAC_btNewUser.Enabled = false;
                        UAC_btSave.Text = "บันทึกผู้ใช้ใหม่";
                        UAC_tbxFirstName.Text = "";
                        UAC_tbxLastName.Text = "";
                        UAC_tbxTitle.Text = "";

                    }
                    // Only the upper bound of 16 is acted on here. An id of 17 characters triggers
                    // a message and drops its last character, leaving 16. Ids shorter than 4 are
                    // left as they are at this point.
                    if (UAC_get_user_id().Length < 4 || UAC_get_user_id().Length > 16)
                    {
                        if (UAC_get_user_id().Length > 16)
                        {
                            MessageBox.Show("ชื่อผู้ใช้จะต้องมีความยาวไม่เกิน 16 ตัวอักษร", "ชื่อผู้ใช้", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            UAC_tbxUserId.Text = UAC_tbxUserId.Text.Substring(0, UAC_tbxUserId.Text.Length - 1);
                        }
                    }
                }
                dupCheck.dbClose();
                // The enabled state of the controls is recomputed after every accepted change to
                // the id.
                this.UAC_test_enabled();
            }
            UAC_SwitchOn_tbxUserId_TextChanged = true;
        }

        private void UAC_tbxPassword_TextChanged(object sender, EventArgs e)
        {
            // Uses the same guard pattern as the user id, with its own switch and its own
            // previous-value field.
            if (!UAC_SwitchOn_tbxPassword_TextChanged) { return; }
            UAC_SwitchOn_tbxPassword_TextChanged = false;
            if (UTIL_ControlHelper.TextBoxPasswordValidate(ref UAC_tbxPassword,ref UAC_PrevPassword))
            {
                this.UAC_test_enabled();
            }
            UAC_SwitchOn_tbxPassword_TextChanged = true;
        }

        private void UAC_btNewUser_Click(object sender, EventArgs e)
        {
            this.UAC_set_mode_new();
        }

        private void UAC_btSave_Click(object sender, EventArgs e)
        {
            if (UAC_save())
            {
                UAC_stbUser.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
              
                // The grid is reloaded with the saved id passed in, and edit mode is entered
                // afterwards. The status text is set in both branches and shown once at the end.
                this.UAC_reload_dgvUserList(UAC_get_user_id());
                this.UAC_set_mode_edit();
            }
            else
            {
                UAC_stbUser.StatusText = "...พบข้อผิดพลาด ไม่สามารถบันทึกข้อมูลได้!";
            }

            UAC_stbUser.ShowText();
        }

        private void UAC_btDelete_Click(object sender, EventArgs e)
        {
            // Asks before deleting, with No as the default button, so pressing Enter does not
            // delete.
            if (MessageBox.Show("แน่ใจว่าต้องการลบผู้ใช้ '" + UAC_get_user_id() + "' หรือไม่ ?",
                "ลบผู้ใช้", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (this.UAC_delete(UAC_get_user_id()))
                {
                    UAC_stbUser.StatusText = "...ข้อมูลผู้ใช้ถูกลบแล้ว";

                    // After a deletion the grid is reloaded without an id, because the deleted
                    // user can no longer be selected.
                    this.UAC_reload_dgvUserList();
                    this.UAC_set_mode_edit();
                }
                else
                {
                    UAC_stbUser.StatusText = "...พบข้อผิดพลาด ไม่สามารถลบข้อมูลได้!";
                }

                UAC_stbUser.ShowText();
            }
        }

        /// <summary>
        /// Climbs Parent links recursively to the root of the tree and returns it. A root node
        /// returns itself.
        /// </summary>
        private TreeNode UAC_get_top_parent_node(TreeNode node)
        {
            if (node.Parent != null)
            {
                return this.UAC_get_top_parent_node(node.Parent);
            }
            else
            {
                return node;
            }
        }
        private void UAC_trvPageList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // When the switch is off, checks are not propagated. Otherwise the new state is pushed
            // down to the children, the ancestors are updated from it, and then the style of the
            // whole top-level branch is refreshed.
            if (UAC_SwitchOn_trvPageList_AfterCheck)
            {
                this.UAC_trvPageList_check_down(e.Node, e.Node.Checked);
                this.UAC_trvPageList_check_up(e.Node);
                // show authorize page list status
                this.UAC_set_node_style(this.UAC_get_top_parent_node(e.Node));
            }
        }


        private void UAC_btSetAuth_Staff_Click(object sender, EventArgs e)
        {
            // Applies the preset page rights for one user level: the staff button uses
            // UserLevel.DefaultUser and the owner button uses UserLevel.Owner.
            UAC_SetAuth(UserLevel.DefaultUser);
        }

        private void UAC_btSetAuth_Owner_Click(object sender, EventArgs e)
        {
            UAC_SetAuth(UserLevel.Owner);
        }

        private void UAC_btLoadPic_Click(object sender, EventArgs e)
        {
            if (openFile_Photo.ShowDialog() == DialogResult.OK)
            {
                // The extension is the text after the last dot. For C:\pics\me.v2.jpg this gives
                // jpg, and the file is stored as the user id plus .jpg. With no dot, LastIndexOf
                // returns -1, so the whole path becomes the extension.
                string ext = openFile_Photo.FileName.Substring(openFile_Photo.FileName.LastIndexOf(".")+1);
                String newFileName = UAC_tbxUserId.Text + "." + ext;

                try
                {
                    // The file is copied into the users image area first, then its name is
                    // recorded on the user's row, then it is rendered. The full exception text is
                    // shown if any of these steps fail.
                    UTIL_Image.ImageUpload(openFile_Photo.FileName, "users", newFileName);

                    // save photo info to database
                    DTO_User userData = new DTO_User();
                    userData.Connection = NewDbConnection();
                    userData.dbOpen();

                    userData.SetValue("photo_filename", newFileName);
                    userData.Update("user_id='" + UAC_tbxUserId.Text.Replace("'", "''") + "'");

                    userData.dbClose();

                    // UAC_ImageValid records whether the picture box now shows the user's file or
                    // the default pic_user image.
                    UAC_ImageValid = UTIL_Image.ImageRender(ref UAC_pbxUser, "users", newFileName, Properties.Resources.pic_user);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.ToString(), 
                        APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }

        private void UAC_btRemovePic_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("แน่ใจหรือไม่ว่าต้องการลบรูปภาพผู้ใช้รายนี้ ?", "ลบภาพผู้ใช้",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                //-- remove photo file & db record
                DTO_User userData = new DTO_User();
                userData.Connection = NewDbConnection();
                userData.dbOpen();
                // The current filename is read before it is cleared, because it is needed to
                // delete the file itself.
                DataTable photoInfo = userData.GetDataTable(new string[] { "photo_filename" }, "user_id='" + UAC_tbxUserId.Text.Replace("'", "''") + "'");
                
                //-- delete photo
                if (photoInfo.Rows.Count > 0)
                {
                    UTIL_Image.ImageDelete("users", photoInfo.Rows[0]["photo_filename"].ToString());
                }
                // The column is set to an empty string even when no row was found, and the picture
                // box is reset to the default user image.
                userData.SetValue("photo_filename", "");
                userData.Update("user_id='" + UAC_tbxUserId.Text.Replace("'", "''") + "'");

                userData.dbClose();

                UAC_ImageValid = UTIL_Image.ImageRender(ref UAC_pbxUser, Properties.Resources.pic_user);
            }
        }

        private void UAC_cbxChangePriceWhileSelling_CheckedChanged(object sender, EventArgs e)
        {
            // Each rights checkbox saves at once for the current user id under its own APP_Config
            // program-item key. Its switch lets other code set the box without writing to the
            // database.
            if (UAC_SwitchOn_cbxChangePriceWhileSelling_CheckedChanged)
            {
                this.UAC_save_progItem_auth(UAC_get_user_id(), APP_Config.ProgramItemAuth_ChangePriceWhileSelling, UAC_cbxChangePriceWhileSelling.Checked);
            }
        }

        private void UAC_cbxDiscountWhileSelling_CheckedChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_cbxDiscountWhileSelling_CheckedChanged)
            {
                this.UAC_save_progItem_auth(UAC_get_user_id(), APP_Config.ProgramItemAuth_DiscountWhileSelling, UAC_cbxDiscountWhileSelling.Checked);
            }
        }

        private void UAC_cbxOpenCashDrawer_CheckedChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_cbxOpenCashDrawer_CheckedChanged)
            {
                this.UAC_save_progItem_auth(UAC_get_user_id(), APP_Config.ProgramItemAuth_OpenCashDrawer, UAC_cbxOpenCashDrawer.Checked);
            }
        }

        private void UAC_cbxShowCost_CheckedChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_cbxShowCost_CheckedChanged)
            {
                this.UAC_save_progItem_auth(UAC_get_user_id(), APP_Config.ProgramItemAuth_ShowPosCost, UAC_cbxShowCost.Checked);
            }
        }
        private void UAC_cbxGoodsReturnEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_cbxGoodsReturnEdit_CheckedChanged)
            {
                this.UAC_save_progItem_auth(UAC_get_user_id(), APP_Config.ProgramItemAuth_EditGoodsReturn, UAC_cbxGoodsReturnEdit.Checked);
            }
        }
        private void UAC_cbxDeleteTaxInvoice_CheckedChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_cbxDeleteTaxInvoice_CheckedChanged)
            {
                this.UAC_save_progItem_auth(UAC_get_user_id(), APP_Config.ProgramItemAuth_DeleteTaxInvoice, UAC_cbxDeleteTaxInvoice.Checked);
            }
        }

        private void UAC_cbxEditTaxInvoice_CheckedChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_cbxEditTaxInvoice_CheckedChanged)
            {
                this.UAC_save_progItem_auth(UAC_get_user_id(), APP_Config.ProgramItemAuth_EditTaxInvoice, UAC_cbxEditTaxInvoice.Checked);
            }
        }

        private void UAC_cbxShowCustomerAccAmount_CheckedChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_cbxShowCustomerAccAmount_CheckedChanged)
            {
                this.UAC_save_progItem_auth(UAC_get_user_id(), APP_Config.ProgramItemAuth_ShowPosCustAccumAmount, UAC_cbxShowCustomerAccAmount.Checked);
            }

        }

        #endregion


    }
}
