/*
 * Handles the events of the configuration screen's network, POS id, drug-label and product-label
 * sections. Most drug-label controls save themselves: a change is written at once as a per-client
 * setting through DLS_saveComSetting, and only while the matching DLS_SwitchOn_ flag is true.
 * Combo boxes are tied to database ids through parallel arrays (DLS_sizeIds, PLS_sizeIds) indexed
 * by the combo's selected index. Each handler that touches the database creates a fresh
 * connection, opens it, does its work and closes it before returning. Product-label handlers open
 * modal dialogs and, when those report back, rebuild combos, restore a selection and either redraw
 * the preview or raise notices to listeners.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using System.Timers;
using System.Drawing.Printing;

namespace BradeLix
{
    public partial class FormConfig : UI_Screen
    {
        /*
         * IP Class C
         */
        private void NET_tbxClassC2_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus forward to the next tab-stop control, wrapping past the last one,
            // so the octet boxes can be filled from the keyboard alone.
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void NET_tbxClassC3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Same Enter handling as the other octet boxes.
        /// </summary>
        private void NET_tbxClassC4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void NET_tbxClassC1_TextChanged(object sender, EventArgs e)
        {
            // More than two characters means a full three-digit octet, so typing 1, 9, 2 jumps on
            // after the 2. Shorter octets such as 10 need Enter or Tab instead.
            if (NET_tbxClassC1.Text.Length > 2)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void NET_tbxClassC2_TextChanged(object sender, EventArgs e)
        {
            // Same auto-advance rule as the first octet box.
            if (NET_tbxClassC2.Text.Length > 2)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void NET_tbxClassC3_TextChanged(object sender, EventArgs e)
        {
            if (NET_tbxClassC3.Text.Length > 2)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void NET_btSaveClassC_Click(object sender, EventArgs e)
        {
            string Ip = NET_tbxClassC1.Text + "." + NET_tbxClassC2.Text + "." + NET_tbxClassC3.Text + "." + NET_tbxClassC4.Text;
            UTIL_Network.SetPostgresqlTrust(Ip);
        }

        /*
         * POS ID
         */
        private void PMC_btSave_Click(object sender, EventArgs e)
        {
            // The POS id is stored against this client's id from APP_Config, on a connection
            // opened just for this save.
            DTO_Sys_Client dtoClient = new DTO_Sys_Client();
            
            dtoClient.Connection = this.NewDbConnection();
            dtoClient.dbOpen();

            // SetPosId reports its outcome as a bool. Only a true result shows the confirmation; a
            // false one closes without any message.
            if (dtoClient.SetPosId(APP_Config.ClientId, PMC_tbxPosId.Text))
            {
                MessageBox.Show("เลขรหัสประจำเครื่อง (POS Id.) ถูกบันทึกแล้ว !", "ตั้งค่าเครื่องบันทึกฯ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The close runs whether or not the save succeeded.
            dtoClient.dbClose();
        }

        #region แสดงคำสั่งยา ตามขนาดกระดาษ

        private void DLS_cboLabelSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The switch flag gates the write. While it is false, the control still changes but
            // nothing is written back as a setting.
            if (DLS_SwitchOn_cboLabelSize_SelectedIndexChanged)
            {
                // The combo index is mapped to a stored size id through DLS_sizeIds, whose order
                // has to match the combo items. With ids {5, 8}, selecting the second item saves
                // "8".
                int sizeId = DLS_sizeIds[DLS_cboLabelSize.SelectedIndex];

                DLS_saveComSetting(ComSetting.DlsLabelSizeId, sizeId.ToString());
            }
        }

        private void DLS_mtbMarginLeft_TextChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_mtbMarginLeft_TextChanged)
            {
                // ToString(false, true) leaves out the prompt characters but keeps the mask's
                // literal characters in the saved text.
                DLS_saveComSetting(ComSetting.DlsMarginLeft, DLS_mtbMarginLeft.MaskedTextProvider.ToString(false, true));
            }
        }

        private void DLS_mtbMarginRight_TextChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_mtbMarginRight_TextChanged)
            {
                // Same conversion as the left margin, stored under the right-margin key.
                DLS_saveComSetting(ComSetting.DlsMarginRight, DLS_mtbMarginRight.MaskedTextProvider.ToString(false, true));
            }
        }

        private void DLS_mtbMarginTop_TextChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_mtbMarginTop_TextChanged)
            {
                DLS_saveComSetting(ComSetting.DlsMarginTop, DLS_mtbMarginTop.MaskedTextProvider.ToString(false, true));
            }
        }

        private void DLS_mtbMarginBottom_TextChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_mtbMarginBottom_TextChanged)
            {
                DLS_saveComSetting(ComSetting.DlsMarginBottom, DLS_mtbMarginBottom.MaskedTextProvider.ToString(false, true));
            }
        }

        private void DLS_cbxShowLogo_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowLogo_CheckedChanged)
            {
                // Checkbox state is saved as bool.ToString(), so the stored text is "True" or
                // "False".
                DLS_saveComSetting(ComSetting.DlsShowLogo, DLS_cbxShowLogo.Checked.ToString());
            }
        }

        private void DLS_nudLogoHeight_ValueChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_nudLogoHeight_ValueChanged)
            {
                // The up-down value is a decimal and is rounded before saving. Math.Round on a
                // decimal rounds halves to even, so 12.5 is stored as "12" and 13.5 as "14".
                DLS_saveComSetting(ComSetting.DlsLogoHeight, Math.Round(DLS_nudLogoHeight.Value).ToString());
            }
        }

        private void DLS_cboLogoAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cboLogoAlignment_SelectedIndexChanged)
            {
                // With no item selected the index is -1, and nothing is saved.
                if (DLS_cboLogoAlignment.SelectedIndex > -1)
                {
                    switch (DLS_cboLogoAlignment.SelectedIndex)
                    {
                        // Item positions map to codes: index 1 saves "C" and index 2 saves "R".
                        // Index 0, or any index past 2, falls through to "L".
                        case 1: DLS_saveComSetting(ComSetting.DlsLogoAlignment, "C"); break;
                        case 2: DLS_saveComSetting(ComSetting.DlsLogoAlignment, "R"); break;
                        default: DLS_saveComSetting(ComSetting.DlsLogoAlignment, "L"); break;
                    }
                }
            }
        }

        private void DLS_cbxShowShopName_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowShopName_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsShowShopName, DLS_cbxShowShopName.Checked.ToString());
            }
        }

        private void DLS_nudShopNameHeight_ValueChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_nudShopNameHeight_ValueChanged)
            {
                DLS_saveComSetting(ComSetting.DlsShopNameHeight, Math.Round(DLS_nudShopNameHeight.Value).ToString());
            }
        }

        private void DLS_btChangeShopNameFont_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the font currently shown in the three text boxes.
            // GetFontStyle turns the stored style text back into a FontStyle.
            System.Drawing.FontStyle tempStyle = UTIL_Drawing.GetFontStyle(DLS_tbxShopNameFontStyle.Text);
            float tempFontSize = (float)Convert.ToDouble(DLS_tbxShopNameFontSize.Text);

            fontDialog1.Font = new System.Drawing.Font(DLS_tbxShopNameFontName.Text, tempFontSize, tempStyle);

            // Cancelling the dialog leaves both the boxes and the stored settings unchanged.
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                DLS_tbxShopNameFontName.Text = fontDialog1.Font.Name;
                DLS_tbxShopNameFontStyle.Text = fontDialog1.Font.Style.ToString();
                DLS_tbxShopNameFontSize.Text = fontDialog1.Font.Size.ToString();

                //====== Save
                DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
                // The three font parts are written together on one connection rather than through
                // DLS_saveComSetting. No switch flag applies, because this code only runs after
                // the user confirms the dialog.
                dtoComSetting.Connection = this.NewDbConnection();
                dtoComSetting.dbOpen();
                dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.DlsShopNameFontName, fontDialog1.Font.Name);
                dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.DlsShopNameFontStyle, fontDialog1.Font.Style.ToString());
                // The size is passed as the font's float Size, while the name and style are passed
                // as text.
                dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.DlsShopNameFontSize, fontDialog1.Font.Size);
                dtoComSetting.dbClose();
            }
        }

        private void DLS_cbxShowShopAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowShopAddress_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsShowShopAddress, DLS_cbxShowShopAddress.Checked.ToString());
            }
        }

        private void DLS_cboShopAddressFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cboShopAddressFontSize_SelectedIndexChanged)
            {
                // The combo's displayed text, not its index, is what gets stored as the address
                // font size.
                DLS_saveComSetting(ComSetting.DlsShopAddressFontSize, DLS_cboShopAddressFontSize.Text);
            }
        }

        private void DLS_cbxShowCustomerName_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowCustomerName_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsShowCustomerName, DLS_cbxShowCustomerName.Checked.ToString());
            }
        }

        private void DLS_cbxShowPhoneNumber_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowPhoneNumber_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsShowPhoneNumber, DLS_cbxShowPhoneNumber.Checked.ToString());
            }
        }

        private void DLS_tbxPhoneNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Moving focus on here also fires the box's Leave event, which saves the number.
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void DLS_tbxPhoneNumber_Leave(object sender, EventArgs e)
        {
            // The number is saved every time the box loses focus, with no switch flag, so leaving
            // it unchanged still rewrites the same value.
            DLS_saveComSetting(ComSetting.DlsPhoneNumber, DLS_tbxPhoneNumber.Text);
        }

        private void DLS_cbxShowInstruction_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowInstruction_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsShowInstruction, DLS_cbxShowInstruction.Checked.ToString());
            }
        }

        private void DLS_cbxShowWhenToUse_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowWhenToUse_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsShowWhenToUse, DLS_cbxShowWhenToUse.Checked.ToString());
            }
        }

        private void DLS_cbxShowUseFor_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowUseFor_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsShowUseFor, DLS_cbxShowUseFor.Checked.ToString());
            }
        }

        private void DLS_cbxShowWarning_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowWarning_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsShowWarning, DLS_cbxShowWarning.Checked.ToString());
            }
        }

        private void DLS_cbxShowTradeName_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowTradeName_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsShowTradeName, DLS_cbxShowTradeName.Checked.ToString());
            }
        }

        private void DLS_cbxShowGenName_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowGenName_CheckedChanged)
            {
                // The box named GenName writes the DlsShowGenericName key.
                DLS_saveComSetting(ComSetting.DlsShowGenericName, DLS_cbxShowGenName.Checked.ToString());
            }
        }

        private void DLS_cbxShowQty_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowQty_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsShowQty, DLS_cbxShowQty.Checked.ToString());
            }
        }

        private void DLS_cbxShowExpiredDate_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxShowExpiredDate_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsShowExpiredDate, DLS_cbxShowExpiredDate.Checked.ToString());
            }
        }

        private void DLS_cbxEmphasizeCustomerName_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxEmphasizeCustomerName_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsEmphasizeCustomerName, DLS_cbxEmphasizeCustomerName.Checked.ToString());
            }
        }

        private void DLS_cbxEmphasizeWarning_CheckedChanged(object sender, EventArgs e)
        {
            if (DLS_SwitchOn_cbxEmphasizeWarning_CheckedChanged)
            {
                DLS_saveComSetting(ComSetting.DlsEmphasizeWarning, DLS_cbxEmphasizeWarning.Checked.ToString());
            }
        }

        /*
         * ============================== โลโก้ ============================== 
         */
        private void DLS_btLoadLabelLogo_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed-look image shows while the button is held. MouseUp and MouseLeave both
            // restore the normal image, so dragging off the button does not leave it looking
            // pressed.
            DLS_btLoadLabelLogo.Image = global::BradeLix.Properties.Resources.bt_pic_load_;
        }

        private void DLS_btLoadLabelLogo_MouseUp(object sender, MouseEventArgs e)
        {
            DLS_btLoadLabelLogo.Image = global::BradeLix.Properties.Resources.bt_pic_load;
        }

        private void DLS_btLoadLabelLogo_MouseLeave(object sender, EventArgs e)
        {
            DLS_btLoadLabelLogo.Image = global::BradeLix.Properties.Resources.bt_pic_load;
        }

        private void DLS_btLoadLabelLogo_Click(object sender, EventArgs e)
        {
            // The same argument 3 is passed to removeLogo below, so load and remove act on the
            // same logo.
            loadLogo(3);
        }

        private void DLS_btRemoveLabelLogo_MouseDown(object sender, MouseEventArgs e)
        {
            DLS_btRemoveLabelLogo.Image = global::BradeLix.Properties.Resources.bt_pic_clear_;
        }

        private void DLS_btRemoveLabelLogo_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the normal image, as for the load button.
            DLS_btRemoveLabelLogo.Image = global::BradeLix.Properties.Resources.bt_pic_clear;
        }

        private void DLS_btRemoveLabelLogo_MouseLeave(object sender, EventArgs e)
        {
            DLS_btRemoveLabelLogo.Image = global::BradeLix.Properties.Resources.bt_pic_clear;
        }

        private void DLS_btRemoveLabelLogo_Click(object sender, EventArgs e)
        {
            removeLogo(3);
        }

        private void DLS_pbxLabelLogo_Click(object sender, EventArgs e)
        {
            // The viewer opens only while DLS_ImageValid is true; otherwise the click does
            // nothing.
            if (DLS_ImageValid)
            {
                try
                {
                    DTO_Shop dtoShop = new DTO_Shop();
                    dtoShop.Connection = this.NewDbConnection();
                    dtoShop.dbOpen();
                    // The stored file name comes from the shop record and is passed along with the
                    // bundled pic_no_image resource.
                    formShowImage frm = new formShowImage("logo", dtoShop.GetLogo3FileName(),
                                            global::BradeLix.Properties.Resources.pic_no_image);
                    // The connection is closed before the dialog opens, so it is not held open
                    // while the user looks at the image.
                    dtoShop.dbClose();
                    frm.TitleText = "โลโก้ฉลากยา";
                    frm.ShowDialog();
                    // ShowDialog does not dispose the form when it closes, so it is disposed here
                    // explicitly.
                    frm.Dispose();
                }
                catch
                {
                    // Any exception raised while reading the file name or building or showing the
                    // viewer ends here, as a single warning message.
                    MessageBox.Show("ไม่พบไฟล์ที่ต้องการ ไม่สามารถแสดงภาพได้", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        #region ย้อนใช้ งานขนาดฉลาก

        private void DLS_pbxLabelSize_MouseHover(object sender, EventArgs e)
        {
            DLS_pbxLabelSize.Image = BradeLix.Properties.Resources.paper_resize01_up;
        }

        private void DLS_pbxLabelSize_MouseDown(object sender, MouseEventArgs e)
        {
            DLS_pbxLabelSize.Image = BradeLix.Properties.Resources.paper_resize01_dn;
        }

        private void DLS_pbxLabelSize_MouseUp(object sender, MouseEventArgs e)
        {
            DLS_pbxLabelSize.Image = BradeLix.Properties.Resources.paper_resize01;
        }

        private void DLS_pbxLabelSize_MouseLeave(object sender, EventArgs e)
        {
            DLS_pbxLabelSize.Image = BradeLix.Properties.Resources.paper_resize01;
        }

        private void DLS_pbxLabelSize_Click(object sender, EventArgs e)
        {
            form_DrugLabelSizeMaintain frm = new form_DrugLabelSizeMaintain();
            // The handler is attached before ShowDialog, so it runs as the dialog closes and
            // before control returns to this method.
            frm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(form_FormClosed);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The combo is rebuilt before the saved size is loaded, so the selection is made among
            // the refreshed items.
            DLS_rebuild_cboLabelSize();
            DLS_load_labelSize();
        }

        #endregion ย้อนใช้ งานขนาดฉลาก

        private void DLS_mtbMarginLeft_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter steps through the margins in the order left, right, top, bottom and back
                // to left. SelectAll lets the next value be typed straight over the old one.
                DLS_mtbMarginRight.Focus();
                DLS_mtbMarginRight.SelectAll();
            }
        }

        private void DLS_mtbMarginRight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DLS_mtbMarginTop.Focus();
                DLS_mtbMarginTop.SelectAll();
            }
        }

        private void DLS_mtbMarginTop_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DLS_mtbMarginBottom.Focus();
                DLS_mtbMarginBottom.SelectAll();
            }
        }

        private void DLS_mtbMarginBottom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // From the bottom margin, Enter wraps back to the left margin and closes the
                // cycle.
                DLS_mtbMarginLeft.Focus();
                DLS_mtbMarginLeft.SelectAll();
            }
        }

        private void DLS_btChangeFont_Click(object sender, EventArgs e)
        {
            // Works like the shop-name font button, but reads and writes the label's main font
            // boxes and keys.
            System.Drawing.FontStyle tempStyle = UTIL_Drawing.GetFontStyle(DLS_tbxFontStyle.Text);
            float tempFontSize = (float)Convert.ToDouble(DLS_tbxFontSize.Text);

            fontDialog1.Font = new System.Drawing.Font(DLS_tbxFontName.Text, tempFontSize, tempStyle);

            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                DLS_tbxFontName.Text = fontDialog1.Font.Name;
                DLS_tbxFontStyle.Text = fontDialog1.Font.Style.ToString();
                DLS_tbxFontSize.Text = fontDialog1.Font.Size.ToString();

                //====== Save
                DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
                dtoComSetting.Connection = this.NewDbConnection();
                dtoComSetting.dbOpen();
                // Name, style and size are saved together on one connection after the dialog's OK.
                dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.DlsFontName, fontDialog1.Font.Name);
                dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.DlsFontStyle, fontDialog1.Font.Style.ToString());
                dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.DlsFontSize, fontDialog1.Font.Size);
                dtoComSetting.dbClose();
            }
        }

        private void DLS_btSetToDefault_Click(object sender, EventArgs e)
        {
            // Two connections are opened: one for the settings being reset, and one to read the
            // shop's phone number.
            DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
            dtoComSetting.Connection = this.NewDbConnection();
            dtoComSetting.dbOpen();

            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = this.NewDbConnection();
            dtoShop.dbOpen();

            // Each drug-label key is reset to its default for this client, one call per key.
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsFontName);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsFontStyle);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsFontSize);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsLabelSizeId);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowLogo);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsLogoHeight);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsLogoAlignment);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowShopName);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShopNameHeight);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShopNameFontName);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShopNameFontStyle);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShopNameFontSize);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowShopAddress);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShopAddressFontSize);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowPhoneNumber);
            // The phone number is not reset to a setting default; it is set to the phone number
            // held on the shop record.
            dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.DlsPhoneNumber, dtoShop.GetPhoneNumber());
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowCustomerName);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowInstruction);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowWhenToUse);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowUseFor);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowWarning);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowTradeName);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowGenericName);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowQty);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsShowExpiredDate);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsEmphasizeShopName);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsEmphasizeCustomerName);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsEmphasizeWarning);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsMarginLeft);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsMarginRight);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsMarginTop);
            dtoComSetting.SetToDefault(APP_Config.ClientId, ComSetting.DlsMarginBottom);

            // Both connections are closed before the controls are reloaded.
            dtoShop.dbClose();
            dtoComSetting.dbClose();

            // The controls are refreshed from the stored values, so the screen shows the defaults
            // just written.
            DLS_load_fontAttributes();
            DLS_load_shopNameFontAttributes();
            DLS_load_labelSize();
            DLS_load_margins();
            DLS_load_showInfo();
        }

        #endregion

        #region รูปแบบการพิมพ์ฉลากสินค้า

        private void PLS_btNewFormat_MouseHover(object sender, EventArgs e)
        {
            PLS_btNewFormat.Image = BradeLix.Properties.Resources.pic_bt_new_up;
        }

        private void PLS_btNewFormat_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image while held; MouseUp and MouseLeave bring back the plain one.
            PLS_btNewFormat.Image = BradeLix.Properties.Resources.pic_bt_new_dn;
        }

        private void PLS_btNewFormat_MouseUp(object sender, MouseEventArgs e)
        {
            PLS_btNewFormat.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        private void PLS_btNewFormat_MouseLeave(object sender, EventArgs e)
        {
            PLS_btNewFormat.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        private void PLS_btNewFormat_Click(object sender, EventArgs e)
        {
            form_ProductLabel_createNewFormat frm = new form_ProductLabel_createNewFormat();
            // The callback is wired before ShowDialog, so a format created in the dialog is
            // handled by form_ProductLabelFormatCreated.
            frm.ProductLabelFormatCreated += new ProductLabelFormatCreatedHandler(form_ProductLabelFormatCreated);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void form_ProductLabelFormatCreated(ProductLabelFormatCreatedArg e)
        {
            // The combo is refilled from the database so that it includes the new format, which is
            // then selected by the id carried in the event.
            PLS_rebuild_cboProductLabelFormat();
            // Setting SelectedValue is skipped when the refilled combo is empty.
            if (PLS_cboProductLabelFormat.Items.Count > 0)
            {
                PLS_cboProductLabelFormat.SelectedValue = e.FormatId;
            }
            // The save button starts disabled for the newly selected format.
            PLS_btSave.Enabled = false;
            Cmd_Rebuild_Item_PBL_cboProductLabelFormatArg rebuildArg = new Cmd_Rebuild_Item_PBL_cboProductLabelFormatArg(e.FormatId);
            // The rebuild notice is raised only if something has subscribed, and it passes the new
            // format id on to those subscribers.
            if (Cmd_Rebuild_Item_PBL_cboProductLabelFormat != null) Cmd_Rebuild_Item_PBL_cboProductLabelFormat(rebuildArg);
        }

        private void PLS_btRenameLabelFormat_Click(object sender, EventArgs e)
        {
            // UTIL_Data.ToInt32 converts the combo's SelectedValue, which is an object, into the
            // format id passed to the rename dialog.
            int formatId = UTIL_Data.ToInt32(PLS_cboProductLabelFormat.SelectedValue);
            form_ProductLabel_changeFormatName frm = new form_ProductLabel_changeFormatName(formatId);
            frm.ProductLabelFormatNameChanged += new ProductLabelFormatRenamedHandler(form_ProductLabelFormatNameChanged);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void form_ProductLabelFormatNameChanged()
        {
            // The selection-changed flag is switched off while the combo is refilled and
            // reselected, so the rebuild does not trigger that handler's work. It is switched back
            // on once the selection is restored.
            PLS_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = false;

            // The current id is kept before the rebuild, because refilling the combo replaces its
            // items. It is reselected by value afterwards.
            int tempId = UTIL_Data.ToInt32(PLS_cboProductLabelFormat.SelectedValue);
            PLS_rebuild_cboProductLabelFormat();
            if (PLS_cboProductLabelFormat.Items.Count > 0)
            {
                PLS_cboProductLabelFormat.SelectedValue = tempId;
            }

            PLS_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = true;

            // Listeners are told about the change using the id the combo now shows. Unlike the
            // rebuild notice, ProductLabelFormatChanged is invoked directly, so it relies on a
            // subscriber being attached.
            ProductLabelFormatChangedArg e = new ProductLabelFormatChangedArg(PLS_get_formatId());
            ProductLabelFormatChanged(e);
        }

        private void PLS_pbxRemoveFormat_MouseHover(object sender, EventArgs e)
        {
            PLS_pbxRemoveFormat.Image = BradeLix.Properties.Resources.ico_bin01_medium_up;
        }

        private void PLS_pbxRemoveFormat_MouseDown(object sender, MouseEventArgs e)
        {
            PLS_pbxRemoveFormat.Image = BradeLix.Properties.Resources.ico_bin01_medium_dn;
        }

        private void PLS_pbxRemoveFormat_MouseUp(object sender, MouseEventArgs e)
        {
            PLS_pbxRemoveFormat.Image = BradeLix.Properties.Resources.ico_bin01_medium;
        }

        private void PLS_pbxRemoveFormat_MouseLeave(object sender, EventArgs e)
        {
            PLS_pbxRemoveFormat.Image = BradeLix.Properties.Resources.ico_bin01_medium;
        }

        private void PLS_pbxRemoveFormat_Click(object sender, EventArgs e)
        {
            // The id is taken before the dialog so the confirmation and the delete refer to the
            // same format, even though the list is rebuilt in between.
            int formatId = PLS_get_formatId();
            DTO_Sys_ProductLabelFormat dto = new DTO_Sys_ProductLabelFormat();
            dto.Connection = this.NewDbConnection();
            dto.dbOpen();
            // The format name is read only to fill in the confirmation text.
            string tempFormatName = dto.GetFormatName(formatId);
            // The default button is the second one, No, so pressing Enter on the prompt cancels
            // the delete.
            if (MessageBox.Show(string.Format("แน่ใจว่าต้องการลบรูปแบบการพิมพ์ฉลากสินค้า '{0}' หรือไม่ ?", tempFormatName), APP_Config.CaptionPleaseConfirm,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // After the delete, the combo is refilled and its first entry selected, since the
                // deleted format is no longer listed.
                dto.Delete(formatId);
                PLS_rebuild_cboProductLabelFormat();
                PLS_selectFirstRow_cboProductLabelFormat();

                // The notice carries the id of the format now selected, so listeners reload from
                // the same selection the combo now shows.
                ProductLabelFormatChangedArg changedArg = new ProductLabelFormatChangedArg(PLS_get_formatId());
                ProductLabelFormatChanged(changedArg);
            }
            // The connection is closed whether or not the user confirmed.
            dto.dbClose();
        }

        private void PLS_pbxPaperSize_MouseHover(object sender, EventArgs e)
        {
            PLS_pbxPaperSize.Image = BradeLix.Properties.Resources.paper_resize01_up;
        }

        private void PLS_pbxPaperSize_MouseDown(object sender, MouseEventArgs e)
        {
            PLS_pbxPaperSize.Image = BradeLix.Properties.Resources.paper_resize01_dn;
        }

        private void PLS_pbxPaperSize_MouseUp(object sender, MouseEventArgs e)
        {
            PLS_pbxPaperSize.Image = BradeLix.Properties.Resources.paper_resize01;
        }

        private void PLS_pbxPaperSize_MouseLeave(object sender, EventArgs e)
        {
            PLS_pbxPaperSize.Image = BradeLix.Properties.Resources.paper_resize01;
        }

        private void PLS_pbxPaperSize_Click(object sender, EventArgs e)
        {
            form_PaperSizeMaintain frm = new form_PaperSizeMaintain();
            // The close handler refreshes the paper-size combo as soon as the maintenance dialog
            // closes.
            frm.FormClosed += new FormClosedEventHandler(form_paperSizeMaintain_FormClosed);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void form_paperSizeMaintain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The paper-size combo is refilled first. Then the selected format's stored size id is
            // looked up and matched against PLS_sizeIds.
            PLS_rebuild_cboPaperSize();
            int formatId = UTIL_Data.ToInt32(PLS_cboProductLabelFormat.SelectedValue);
            DTO_Sys_ProductLabelFormat dto = new DTO_Sys_ProductLabelFormat();
            dto.Connection = this.NewDbConnection();
            dto.dbOpen();
            int tempSizeId = dto.GetSizeId(formatId);
            // A linear search finds the index whose id equals the format's size: with PLS_sizeIds
            // {4, 7, 9} and a size id of 7, the combo moves to index 1. If no id matches, the
            // selection left by the rebuild stays.
            for (int i = 0; i < PLS_sizeIds.Length; i++)
            {
                if (PLS_sizeIds[i] == tempSizeId)
                {
                    PLS_cboPaperSize.SelectedIndex = i;
                    break;
                }
            }
            dto.dbClose();
        }

        private void PLS_cboPaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_cboPaperSize_SelectedIndexChanged)
            {
                // The save button state is re-evaluated first. The preview is redrawn only when
                // PLS_setting_test accepts the current settings.
                PLS_testAndEnableSaveButton();
                if (PLS_setting_test())
                {
                    // InvalidatePreview makes the preview control generate its pages again with
                    // the new paper size.
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_btShopNameFontSelect_Click(object sender, EventArgs e)
        {
            // The size text is converted through UTIL_Data.ToDecimal and cast to float, then used
            // with the family and style boxes to seed the dialog.
            float tempFontSize = (float)UTIL_Data.ToDecimal(PLS_tbxShopNameFontSize.Text);
            fontDialog1.Font = new System.Drawing.Font(PLS_tbxShopNameFontFamily.Text, tempFontSize, UTIL_Drawing.GetFontStyle(PLS_tbxShopNameFontStyle.Text));
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only the text boxes are updated here; this handler writes nothing to the
                // database.
                PLS_tbxShopNameFontFamily.Text = fontDialog1.Font.Name;
                PLS_tbxShopNameFontStyle.Text = fontDialog1.Font.Style.ToString();
                PLS_tbxShopNameFontSize.Text = fontDialog1.Font.Size.ToString();
                // The preview is redrawn with the new font only if the settings pass the test.
                if (PLS_setting_test())
                {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_btProductNameFontSelect_Click(object sender, EventArgs e)
        {
            // Same flow as the shop-name font button, using the product-name boxes.
            float tempFontSize = (float)UTIL_Data.ToDecimal(PLS_tbxProductNameFontSize.Text);
            fontDialog1.Font = new System.Drawing.Font(PLS_tbxProductNameFontFamily.Text, tempFontSize, UTIL_Drawing.GetFontStyle(PLS_tbxProductNameFontStyle.Text));
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                PLS_tbxProductNameFontFamily.Text = fontDialog1.Font.Name;
                PLS_tbxProductNameFontStyle.Text = fontDialog1.Font.Style.ToString();
                PLS_tbxProductNameFontSize.Text = fontDialog1.Font.Size.ToString();
                if (PLS_setting_test())
                {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        #endregion
    }
}
