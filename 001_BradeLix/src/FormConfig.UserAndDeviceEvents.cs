/*
 * Event handlers for the configuration form's user access (UAC), devices (DEV), receipt footer
 * text (PRS1) and network (NET) tabs. Most handlers that persist a setting first check a matching
 * SwitchOn flag, so code that fills a control while loading can turn the flag off and skip the
 * write. A persisting handler creates a DTO, gives it a fresh connection from NewDbConnection,
 * writes through it and closes it, so no connection is shared between handlers. The printer,
 * drawer and footer handlers also refresh dependent controls or views after saving, and the rest
 * swap button images or move focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using POSRx = BradeLix.Properties.Resources;

namespace BradeLix
{
    public partial class FormConfig : UI_Screen
    {
        /// <summary>
        /// The show-profit permission is written the moment the box is toggled. It is saved for the
        /// user from UAC_get_user_id, while the invoice-edit handlers below use
        /// UAC_get_selected_user_id.
        /// </summary>
        private void UAC_cbxShowProfit_CheckedChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_cbxShowProfit_CheckedChanged)
            {
                UAC_save_progItem_auth(
                    UAC_get_user_id(),
                    APP_Config.ProgramItemAuth_ShowProfitProgItem,
                    UAC_cbxShowProfit.Checked);
            }
        }

        /// <summary>
        /// The new-user button shows a hover picture, a pressed picture on MouseDown, and the
        /// normal picture again on MouseUp and MouseLeave. Restoring it on MouseLeave keeps the
        /// button from staying drawn as pressed when the mouse is released somewhere else.
        /// </summary>
        private void UAC_btNewUser_MouseHover(object sender, EventArgs e)
        {
            UAC_btNewUser.Image = POSRx.pic_bt_new_up;
        }

        private void UAC_btNewUser_MouseDown(object sender, MouseEventArgs e)
        {
            UAC_btNewUser.Image = POSRx.pic_bt_new_dn;
        }

        private void UAC_btNewUser_MouseUp(object sender, MouseEventArgs e)
        {
            UAC_btNewUser.Image = POSRx.pic_bt_new;
        }

        private void UAC_btNewUser_MouseLeave(object sender, EventArgs e)
        {
            UAC_btNewUser.Image = POSRx.pic_bt_new;
        }

        /// <summary>
        /// The load-picture and remove-picture buttons use the same swap without a hover image: the
        /// trailing-underscore resource is shown while pressed, and the plain one comes back on
        /// MouseUp or MouseLeave.
        /// </summary>
        private void UAC_btLoadPic_MouseDown(object sender, MouseEventArgs e)
        {
            UAC_btLoadPic.Image = POSRx.bt_pic_load_;
        }

        private void UAC_btLoadPic_MouseUp(object sender, MouseEventArgs e)
        {
            UAC_btLoadPic.Image = POSRx.bt_pic_load;
        }

        private void UAC_btLoadPic_MouseLeave(object sender, EventArgs e)
        {
            UAC_btLoadPic.Image = POSRx.bt_pic_load;
        }

        private void UAC_btRemovePic_MouseDown(object sender, MouseEventArgs e)
        {
            UAC_btRemovePic.Image = POSRx.bt_pic_clear_;
        }

        private void UAC_btRemovePic_MouseUp(object sender, MouseEventArgs e)
        {
            UAC_btRemovePic.Image = POSRx.bt_pic_clear;
        }

        private void UAC_btRemovePic_MouseLeave(object sender, EventArgs e)
        {
            UAC_btRemovePic.Image = POSRx.bt_pic_clear;
        }

        /// <summary>
        /// Each hint label is visible only while its text box has focus: Enter shows it and Leave
        /// hides it.
        /// </summary>
        private void UAC_tbxUserId_Enter(object sender, EventArgs e)
        {
            UAC_lbTipUser.Visible = true;
        }

        private void UAC_tbxUserId_Leave(object sender, EventArgs e)
        {
            UAC_lbTipUser.Visible = false;
        }

        private void UAC_tbxPassword_Enter(object sender, EventArgs e)
        {
            UAC_lbTipPassword.Visible = true;
        }

        private void UAC_tbxPassword_Leave(object sender, EventArgs e)
        {
            UAC_lbTipPassword.Visible = false;
        }

        /// <summary>
        /// Nothing happens unless UAC_ImageValid is set. The photo file name is looked up through a
        /// DTO_User on its own connection and then passed to formShowImage with a fallback picture.
        /// Any exception from the lookup, the dialog's construction or its display is caught, and a
        /// warning box is shown instead.
        /// </summary>
        private void UAC_pbxUser_Click(object sender, EventArgs e)
        {
            if (UAC_ImageValid)
            {
                try
                {
                    DTO_User UAC_userDto1 = new DTO_User();
                    UAC_userDto1.Connection = NewDbConnection();
                    UAC_userDto1.dbOpen();
                    formShowImage x = new formShowImage(
                        "users",
                        UAC_userDto1.GetPhotoFileName(UAC_get_user_id()),
                        POSRx.pic_no_image);
                    // The connection is closed before the modal dialog opens, so it is not held
                    // while the dialog waits for the user.
                    UAC_userDto1.dbClose();
                    x.TitleText = "ผู้ใช้ : " + UAC_get_user_id();
                    x.ShowDialog();
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here once it returns.
                    x.Dispose();
                }
                catch
                {
                    MessageBox.Show(
                        "ไม่พบไฟล์ที่ต้องการ ไม่สามารถแสดงภาพได้",
                        APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Pressing Return moves focus through the user fields in a fixed order: id, password,
        /// first name, last name, title, and then the save button. This lets the whole form be
        /// filled from the keyboard.
        /// </summary>
        private void UAC_tbxUserId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UAC_tbxPassword.Focus();
            }
        }

        private void UAC_tbxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UAC_tbxFirstName.Focus();
            }
        }

        private void UAC_tbxFirstName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UAC_tbxLastName.Focus();
            }
        }

        private void UAC_tbxLastName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UAC_tbxTitle.Focus();
            }
        }

        private void UAC_tbxTitle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UAC_btSave.Focus();
            }
        }

        /// <summary>
        /// Clicking the admin tip dismisses it. Nothing else in this file makes it visible again.
        /// </summary>
        private void UAC_lbTipAdmin_Click(object sender, EventArgs e)
        {
            UAC_lbTipAdmin.Visible = false;
        }

        /// <summary>
        /// Option 1 makes EDIT_INVOICE@_DURING_DAYS the selected user's invoice-edit rule, and it
        /// acts only on the button that becomes checked. If the user already has that feature, it
        /// is allowed with no value given. Otherwise it is created with "1", and the days box is
        /// set to 1 to match. The box's SwitchOn flag is turned off around that assignment, so its
        /// ValueChanged handler does not write the same value a second time.
        /// </summary>
        private void UAC_radInvoiceEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_radInvoiceEdit1_CheckedChanged)
            {
                if (UAC_radInvoiceEdit1.Checked)
                {
                    DTO_Sys_FeatureAuth x = new DTO_Sys_FeatureAuth();
                    x.Connection = NewDbConnection();
                    x.dbOpen();
                    if (x.hasFeature(UAC_get_selected_user_id(), "EDIT_INVOICE@_DURING_DAYS"))
                    {
                        x.SetFeatureAllow(UAC_get_selected_user_id(), "EDIT_INVOICE@_DURING_DAYS");
                    }
                    else
                    {
                        x.SetFeatureAllow(UAC_get_selected_user_id(), "EDIT_INVOICE@_DURING_DAYS", "1");
                        UAC_SwitchOn_nudInvoiceEditDays_ValueChanged = false;
                        UAC_nudInvoiceEditDays.Value = 1;
                        UAC_SwitchOn_nudInvoiceEditDays_ValueChanged = true;
                    }
                    x.dbClose();
                }
            }
        }

        /// <summary>
        /// The day count is stored as the text of the box's decimal value, so a value of 7 is saved
        /// as "7" under EDIT_INVOICE@_DURING_DAYS.
        /// </summary>
        private void UAC_nudInvoiceEditDays_ValueChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_nudInvoiceEditDays_ValueChanged)
            {
                DTO_Sys_FeatureAuth x = new DTO_Sys_FeatureAuth();
                x.Connection = NewDbConnection();
                x.dbOpen();
                x.SetFeatureValue(
                    UAC_get_selected_user_id(),
                    "EDIT_INVOICE@_DURING_DAYS",
                    UAC_nudInvoiceEditDays.Value.ToString());
                x.dbClose();
            }
        }

        /// <summary>
        /// Option 2 switches the rule to EDIT_INVOICE@_UNLIMITED. Like option 3 below, it passes no
        /// value, because neither rule has a setting on screen.
        /// </summary>
        private void UAC_radInvoiceEdit2_CheckedChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_radInvoiceEdit2_CheckedChanged)
            {
                if (UAC_radInvoiceEdit2.Checked)
                {
                    DTO_Sys_FeatureAuth x = new DTO_Sys_FeatureAuth();
                    x.Connection = NewDbConnection();
                    x.dbOpen();
                    x.SetFeatureAllow(UAC_get_selected_user_id(), "EDIT_INVOICE@_UNLIMITED");
                    x.dbClose();
                }
            }
        }

        /// <summary>
        /// Option 3 switches the rule to EDIT_INVOICE@_DONT_ALLOW.
        /// </summary>
        private void UAC_radInvoiceEdit3_CheckedChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_radInvoiceEdit3_CheckedChanged)
            {
                if (UAC_radInvoiceEdit3.Checked)
                {
                    DTO_Sys_FeatureAuth x = new DTO_Sys_FeatureAuth();
                    x.Connection = NewDbConnection();
                    x.dbOpen();
                    x.SetFeatureAllow(
                        UAC_get_selected_user_id(),
                        "EDIT_INVOICE@_DONT_ALLOW");
                    x.dbClose();
                }
            }
        }

        /// <summary>
        /// Option 4 works like option 1, but for EDIT_INVOICE@_DURING_SPEC. A new feature is
        /// created with "0", and the combo is moved to index 0 so that the screen and the stored
        /// value agree.
        /// </summary>
        private void UAC_radInvoiceEdit4_CheckedChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_radInvoiceEdit4_CheckedChanged)
            {
                if (UAC_radInvoiceEdit4.Checked)
                {
                    DTO_Sys_FeatureAuth x = new DTO_Sys_FeatureAuth();
                    x.Connection = NewDbConnection();
                    x.dbOpen();
                    if (x.hasFeature(UAC_get_selected_user_id(), "EDIT_INVOICE@_DURING_SPEC"))
                    {
                        x.SetFeatureAllow(
                            UAC_get_selected_user_id(),
                            "EDIT_INVOICE@_DURING_SPEC");
                    }
                    else
                    {
                        x.SetFeatureAllow(
                            UAC_get_selected_user_id(),
                            "EDIT_INVOICE@_DURING_SPEC",
                            "0");
                        UAC_SwitchOn_nudInvoiceEditDays_ValueChanged = false;
                        UAC_cboInvoiceEditSpec.SelectedIndex = 0;
                        UAC_SwitchOn_nudInvoiceEditDays_ValueChanged = true;
                    }
                    x.dbClose();
                }
            }
        }

        /// <summary>
        /// The combo's index is stored, not its text; choosing the third entry saves "2". If
        /// nothing is selected, SelectedIndex is -1 and "-1" is written.
        /// </summary>
        private void UAC_cboInvoiceEditSpec_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UAC_SwitchOn_cboInvoiceEditSpec_SelectedIndexChanged)
            {
                DTO_Sys_FeatureAuth x = new DTO_Sys_FeatureAuth();
                x.Connection = NewDbConnection();
                x.dbOpen();
                x.SetFeatureValue(
                    UAC_get_selected_user_id(),
                    "EDIT_INVOICE@_DURING_SPEC",
                    UAC_cboInvoiceEditSpec.SelectedIndex.ToString());
                x.dbClose();
            }
        }

        /// <summary>
        /// The serial drawer is opened using whatever port text the list holds at click time,
        /// whether or not that port has been saved.
        /// </summary>
        private void DEV_btTestOpenDrawerSerial_Click(object sender, EventArgs e)
        {
            IO_PosDevices.OpenDrawerSerialPort(DEV_cboSerialPortList.Text);
        }

        /// <summary>
        /// A test print is sent through DEV_print_test.
        /// </summary>
        private void DEV_btTestReceiptPrinter_Click(object sender, EventArgs e)
        {
            DEV_print_test();
        }

        /// <summary>
        /// This tests the drawer wired through the receipt printer, always naming
        /// DEV_cboPrinterList2.Text as the printer. Type 1 uses the drawer code saved for this
        /// client, so it tests the stored setting. Type 2 builds the code from the five boxes as
        /// they stand on screen. If neither type is checked, nothing is sent.
        /// </summary>
        private void DEV_btTestOpenDrawerRJ11_Click(object sender, EventArgs e)
        {
            if (DEV_radCashDrawerSetType1.Checked)
            {
                DTO_Sys_ComSetting x = new DTO_Sys_ComSetting();
                x.Connection = NewDbConnection();
                x.dbOpen();
                string openCash = x.GetComSettingString(
                    APP_Config.ClientId,
                    ComSetting.PosReceiptPrinterDrawerCode);
                IO_PosDevices.OpenDrawerRJ11Port(
                    DEV_cboPrinterList2.Text,
                    openCash);
                x.dbClose();
            }

            if (DEV_radCashDrawerSetType2.Checked)
            {
                // Any box below zero is left out, and the rest are joined with commas. For
                // example, the values 10, 20, 0, -1 and 5 give "10,20,0,5". If all five boxes are
                // -1, an empty code is passed.
                string openCash = string.Empty;
                if (DEV_nudChrCode1.Value > -1) openCash += DEV_nudChrCode1.Value.ToString();
                if (DEV_nudChrCode2.Value > -1) openCash += (openCash != string.Empty ? "," : "") + DEV_nudChrCode2.Value.ToString();
                if (DEV_nudChrCode3.Value > -1) openCash += (openCash != string.Empty ? "," : "") + DEV_nudChrCode3.Value.ToString();
                if (DEV_nudChrCode4.Value > -1) openCash += (openCash != string.Empty ? "," : "") + DEV_nudChrCode4.Value.ToString();
                if (DEV_nudChrCode5.Value > -1) openCash += (openCash != string.Empty ? "," : "") + DEV_nudChrCode5.Value.ToString();
                IO_PosDevices.OpenDrawerRJ11Port(
                    DEV_cboPrinterList2.Text,
                    openCash);
            }
        }

        /// <summary>
        /// This saves the full-receipt printer. When the selected item is the literal "none" entry,
        /// the printer name is cleared and automatic full-receipt printing is switched off. Any
        /// other item has its name saved, but automatic printing is not switched back on.
        /// </summary>
        private void DEV_cboPrinterList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DEV_SwitchOn_cboPrinterList1_SelectedIndexChanged)
            {
                DTO_Sys_ComSetting x = new DTO_Sys_ComSetting();
                x.Connection = NewDbConnection();
                x.dbOpen();
                if (DEV_cboPrinterList1.SelectedItem.ToString() == "-- ไม่ติดตั้ง --")
                {
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosFullReceiptPrinterName, "");
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosAutoPrintFullReceipt, false);
                }
                else
                {
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosFullReceiptPrinterName,
                        DEV_cboPrinterList1.SelectedItem.ToString());
                }
                x.dbClose();
            }
        }

        /// <summary>
        /// This saves the short-receipt printer. The "none" entry clears the name, sets the stored
        /// maximum width to 0 and turns off automatic printing. A real printer has its name saved
        /// and its widest paper size stored alongside it.
        /// </summary>
        private void DEV_cboPrinterList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DEV_SwitchOn_cboPrinterList2_SelectedIndexChanged)
            {
                DTO_Sys_ComSetting x = new DTO_Sys_ComSetting();
                x.Connection = NewDbConnection();
                x.dbOpen();
                if (DEV_cboPrinterList2.SelectedItem.ToString() == DEV_NotDefinedPrinterText)
                {
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosAbbReceiptPrinterName, "");
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosAbbReceiptPrinterMaxWidth, 0);
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosAutoPrintAbbReceipt, false);
                }
                else
                {
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosAbbReceiptPrinterName,
                        DEV_cboPrinterList2.SelectedItem.ToString());
                    // The label is shown and repainted with Refresh before the paper-size query
                    // below ties up the UI thread. Without the repaint, the label would not appear
                    // until the work had already finished.
                    DEV_lbReceiptPrinterChanged.Visible = true;
                    DEV_lbReceiptPrinterChanged.Refresh();
                    this.Cursor = Cursors.WaitCursor;
                    // PaperSize.Width is in hundredths of an inch, and the loop keeps the largest
                    // one. For example, sizes of 283 and 315 give 315. A printer that reports no
                    // paper sizes stores 0.
                    System.Drawing.Printing.PrinterSettings oPS = new System.Drawing.Printing.PrinterSettings();
                    oPS.PrinterName = DEV_cboPrinterList2.SelectedItem.ToString();
                    int maxWidth = 0;
                    for (int i = 0; i < oPS.PaperSizes.Count; i++)
                    {
                        if (oPS.PaperSizes[i].Width > maxWidth) maxWidth = oPS.PaperSizes[i].Width;
                    }
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosAbbReceiptPrinterMaxWidth,
                        maxWidth);
                    this.Cursor = Cursors.Default;
                    DEV_lbReceiptPrinterChanged.Visible = false;
                }
                x.dbClose();
            }

            // This part runs outside the SwitchOn check, so it also runs during programmatic
            // loads. The drawer choices and the enabled state of the controls below always follow
            // the current selection, even when nothing is written.
            DEV_selected_drawerPortChoices();
            
            // The RJ11 drawer option, its settings group, the receipt test and the RJ11 drawer
            // test all depend on this printer. They are disabled while the "none" entry is
            // selected.
            if (DEV_cboPrinterList2.SelectedItem.ToString() == DEV_NotDefinedPrinterText)
            {
                DEV_radDrawerRJ11.Enabled = false;
                DEV_btTestReceiptPrinter.Enabled = false;
                DEV_gbxDrawerRJ11Setting.Enabled = false;
                DEV_btTestOpenDrawerRJ11.Enabled = false;
            }
            else
            {
                DEV_radDrawerRJ11.Enabled = true;
                DEV_btTestReceiptPrinter.Enabled = true;
                DEV_gbxDrawerRJ11Setting.Enabled = true;
                DEV_btTestOpenDrawerRJ11.Enabled = true;
            }
        }

        /// <summary>
        /// This saves the drug-label printer name, or an empty string when the "none" entry is
        /// selected.
        /// </summary>
        private void DEV_cboPrinterList3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DEV_SwitchOn_cboPrinterList3_SelectedIndexChanged)
            {
                DTO_Sys_ComSetting x = new DTO_Sys_ComSetting();
                x.Connection = NewDbConnection();
                x.dbOpen();
                if (DEV_cboPrinterList3.SelectedItem.ToString() == DEV_NotDefinedPrinterText)
                {
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.DevDrugLabelPrinterName, "");
                }
                else
                {
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.DevDrugLabelPrinterName,
                        DEV_cboPrinterList3.SelectedItem.ToString());
                }
                x.dbClose();
            }
        }

        /// <summary>
        /// This saves the product-label printer name, then raises ProductLabelPrinterChanged if
        /// anyone has subscribed. The event fires only when the write happened, so programmatic
        /// loads with the flag off raise no event.
        /// </summary>
        private void DEV_cboPrinterList4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DEV_SwitchOn_cboPrinterList4_SelectedIndexChanged)
            {
                DTO_Sys_ComSetting x = new DTO_Sys_ComSetting();
                x.Connection = NewDbConnection();
                x.dbOpen();
                if (DEV_cboPrinterList4.SelectedItem.ToString() == DEV_NotDefinedPrinterText)
                {
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.DevProductLabelPrinterName, "");
                }
                else
                {
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.DevProductLabelPrinterName,
                        DEV_cboPrinterList4.SelectedItem.ToString());
                }
                x.dbClose();
                if (ProductLabelPrinterChanged != null) ProductLabelPrinterChanged();
            }
        }

        /// <summary>
        /// The three drawer radios store PosDrawerSetting as 1 (not set), 2 (serial) or 3 (RJ11).
        /// Unchecking a radio also raises CheckedChanged, so each handler acts only when its own
        /// radio becomes checked. The choices are refreshed even when the write is suppressed.
        /// </summary>
        private void DEV_radDrawerNotSet_CheckedChanged(object sender, EventArgs e)
        {
            if (DEV_radDrawerNotSet.Checked)
            {
                if (DEV_SwitchOn_radDrawerNotSet_CheckedChanged)
                {
                    DTO_Sys_ComSetting x = new DTO_Sys_ComSetting();
                    x.Connection = NewDbConnection();
                    x.dbOpen();
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosDrawerSetting,
                        1);
                    x.dbClose();
                }
                DEV_selected_drawerPortChoices();
            }
        }

        /// <summary>
        /// This is the serial option, which stores 2.
        /// </summary>
        private void DEV_radDrawerSerial_CheckedChanged(object sender, EventArgs e)
        {
            if (DEV_radDrawerSerial.Checked)
            {
                if (DEV_SwitchOn_radDrawerSerial_CheckedChanged)
                {
                    DTO_Sys_ComSetting x = new DTO_Sys_ComSetting();
                    x.Connection = NewDbConnection();
                    x.dbOpen();
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosDrawerSetting,
                        2);
                    x.dbClose();
                }
                DEV_selected_drawerPortChoices();
            }
        }

        /// <summary>
        /// This is the RJ11 option, which stores 3.
        /// </summary>
        private void DEV_radDrawerRJ11_CheckedChanged(object sender, EventArgs e)
        {
            if (DEV_radDrawerRJ11.Checked)
            {
                if (DEV_SwitchOn_radDrawerRJ11_CheckedChanged)
                {
                    DTO_Sys_ComSetting x = new DTO_Sys_ComSetting();
                    x.Connection = NewDbConnection();
                    x.dbOpen();
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosDrawerSetting,
                        3);
                    x.dbClose();
                }
                DEV_selected_drawerPortChoices();
            }
        }

        /// <summary>
        /// The port text is saved as typed or chosen. Unlike the radios above, the choices are
        /// refreshed only when the write ran.
        /// </summary>
        private void DEV_cboSerialPortList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DEV_SwitchOn_cboSerialPortList_SelectedIndexChanged)
            {
                DTO_Sys_ComSetting x = new DTO_Sys_ComSetting();
                x.Connection = NewDbConnection();
                x.dbOpen();
                x.SetComSetting(
                    APP_Config.ClientId,
                    ComSetting.PosDrawerSerialPort,
                    DEV_cboSerialPortList.Text);
                x.dbClose();
                DEV_selected_drawerPortChoices();
            }
        }

        /// <summary>
        /// Type 1 stores set-type 1, the selected model and the drawer code that
        /// IO_PosDevices.GetReceiptPrinterDrawerCode gives for that model. Saving the code here
        /// keeps the stored value, which the type 1 drawer test reads, in step with the model.
        /// </summary>
        private void DEV_radCashDrawerSetType1_CheckedChanged(object sender, EventArgs e)
        {
            if (DEV_radCashDrawerSetType1.Checked)
            {
                if (DEV_SwitchOn_radCashDrawerSetType1_CheckedChanged)
                {
                    DTO_Sys_ComSetting x = new DTO_Sys_ComSetting();
                    x.Connection = NewDbConnection();
                    x.dbOpen();
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosReceiptPrinterDrawerSetType,
                        1);
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosReceiptPrinterModel,
                        DEV_cboReceiptPrinterModelList.Text);
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosReceiptPrinterDrawerCode,
                        IO_PosDevices.GetReceiptPrinterDrawerCode(DEV_cboReceiptPrinterModelList.Text));
                    x.dbClose();
                }
                DEV_selected_CashDrawerSetType();
            }
        }

        /// <summary>
        /// Type 2 stores set-type 2, and then DEV_set_customReceiptPrinterDrawerCode saves the code
        /// built from the five boxes. DEV_selected_CashDrawerSetType runs whether or not anything
        /// was written.
        /// </summary>
        private void DEV_radCashDrawerSetType2_CheckedChanged(object sender, EventArgs e)
        {
            if (DEV_radCashDrawerSetType2.Checked)
            {
                if (DEV_SwitchOn_radCashDrawerSetType2_CheckedChanged)
                {
                    DTO_Sys_ComSetting x = new DTO_Sys_ComSetting();
                    x.Connection = NewDbConnection();
                    x.dbOpen();
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosReceiptPrinterDrawerSetType,
                        2);
                    x.dbClose();
                    DEV_set_customReceiptPrinterDrawerCode();
                }
                DEV_selected_CashDrawerSetType();
            }
        }

        /// <summary>
        /// A model change counts only while type 1 is checked. Under type 2, changing the model
        /// writes nothing and does not refresh the drawer choices.
        /// </summary>
        private void DEV_cboReceiptPrinterModelList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DEV_radCashDrawerSetType1.Checked)
            {
                if (DEV_SwitchOn_cboReceiptPrinterModelList_SelectedIndexChanged)
                {
                    DTO_Sys_ComSetting x = new DTO_Sys_ComSetting();
                    x.Connection = NewDbConnection();
                    x.dbOpen();
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosReceiptPrinterModel,
                        DEV_cboReceiptPrinterModelList.Text);
                    x.SetComSetting(
                        APP_Config.ClientId,
                        ComSetting.PosReceiptPrinterDrawerCode,
                        IO_PosDevices.GetReceiptPrinterDrawerCode(DEV_cboReceiptPrinterModelList.Text));
                    x.dbClose();
                }
                DEV_selected_drawerPortChoices();
            }
        }

        /// <summary>
        /// Each of the five code boxes saves the whole custom code again through
        /// DEV_set_customReceiptPrinterDrawerCode when its own flag is on.
        /// </summary>
        private void DEV_nudChrCode1_ValueChanged(object sender, EventArgs e)
        {
            if (DEV_SwitchOn_nudChrCode1_ValueChanged)
            {
                DEV_set_customReceiptPrinterDrawerCode();
            }
        }

        private void DEV_nudChrCode2_ValueChanged(object sender, EventArgs e)
        {
            if (DEV_SwitchOn_nudChrCode2_ValueChanged)
            {
                DEV_set_customReceiptPrinterDrawerCode();
            }
        }

        private void DEV_nudChrCode3_ValueChanged(object sender, EventArgs e)
        {
            if (DEV_SwitchOn_nudChrCode3_ValueChanged)
            {
                DEV_set_customReceiptPrinterDrawerCode();
            }
        }

        private void DEV_nudChrCode4_ValueChanged(object sender, EventArgs e)
        {
            if (DEV_SwitchOn_nudChrCode4_ValueChanged)
            {
                DEV_set_customReceiptPrinterDrawerCode();
            }
        }

        private void DEV_nudChrCode5_ValueChanged(object sender, EventArgs e)
        {
            if (DEV_SwitchOn_nudChrCode5_ValueChanged)
            {
                DEV_set_customReceiptPrinterDrawerCode();
            }
        }

        /// <summary>
        /// The row the user has just started gets a delete button, called with true here. The
        /// insert path below calls the same method with false once the row has been saved.
        /// </summary>
        private void PRS1_dgvAddText_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            PRS1_create_delete_button(e.Row.Index, true);
        }

        /// <summary>
        /// A footer text edit is saved as soon as the cell changes, and only for the two text
        /// columns. Each column's DataPropertyName names the field that SetValue writes. A row
        /// whose footerTextId cell is null or empty is treated as new: it receives the next
        /// sequence number and is inserted. Any other row is updated by its id. PRS2 and PRS3 are
        /// then reloaded so they show the change.
        /// </summary>
        private void PRS1_dgvAddText_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (PRS1_SwitchOn_dgvAddText_CellValueChanged)
            {
                if (e.RowIndex > -1)
                {
                    string c = PRS1_dgvAddText.Columns[e.ColumnIndex].Name;
                    if (c == "footerTextLocal" || c == "footerTextEn")
                    {
                        string r = PRS1_dgvAddText.Columns[e.ColumnIndex].DataPropertyName;
                        bool isNew = true;
                        int idValue = 0;
                        DTO_InvoiceFooter x = new DTO_InvoiceFooter();
                        x.Connection = NewDbConnection();
                        x.dbOpen();
                        // A null cell and an empty cell both count as "not saved yet". Only a
                        // non-empty id switches the row to the update path.
                        if (PRS1_dgvAddText["footerTextId", e.RowIndex].Value != null)
                        {
                            if (PRS1_dgvAddText["footerTextId", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                isNew = false;
                                idValue = UTIL_Data.ToInt32(PRS1_dgvAddText["footerTextId", e.RowIndex].Value);
                            }
                        }
                        // The text as edited: under Mono the grid's new row reads back no Value
                        // until its edit has ended.
                        string newv = PRS1_dgvAddText[c, e.RowIndex].EditedFormattedValue.ToString();
                        x.SetValue(r, newv);
                        if (isNew)
                        {
                            int seqNo = x.GetNewSeqNo();
                            x.SetValue("seq_no", seqNo);
                            x.Insert();
                            int id = x.InsertId;
                            // Writing the new id back sends the next edit of the same row to the
                            // update path instead of inserting it again. These writes raise
                            // CellValueChanged again, but footerTextId and seqNo are not text
                            // columns, so that call does nothing.
                            PRS1_dgvAddText["footerTextId", e.RowIndex].Value = id.ToString();
                            PRS1_dgvAddText["seqNo", e.RowIndex].Value = seqNo.ToString();
                            // The saved-row count is what RowEnter uses to decide whether the Down
                            // button is enabled.
                            PRS1_dgvAddText_dataRowCount++;
                            PRS1_create_delete_button(e.RowIndex, false);
                        }
                        else
                        {
                            // The update condition is built from the integer id, so id 12 gives
                            // "footer_text_id=12".
                            x.Update("footer_text_id=" + idValue.ToString());
                        }
                        x.dbClose();
                        PRS2_ReloadData();
                        PRS3_ReloadData();
                    }
                }
            }
        }

        /// <summary>
        /// Only the btDel column reacts to clicks, and the unsaved new row is ignored. The
        /// confirmation shows both texts, joined by " || " only when both are present. For example,
        /// "A" and "B" give "A || B", while "A" and "" give "A". The default button is the second
        /// one, so pressing Enter does not delete.
        /// </summary>
        private void PRS1_dgvAddText_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                string c = PRS1_dgvAddText.Columns[e.ColumnIndex].Name;

                switch(c)
                {
                    case "btDel":
                        {
                            if (!PRS1_dgvAddText.Rows[e.RowIndex].IsNewRow)
                            {
                                string clVal1 = string.Empty;
                                string clVal2 = string.Empty;
                                if (PRS1_dgvAddText["footerTextLocal", e.RowIndex].Value != null) clVal1 = PRS1_dgvAddText["footerTextLocal", e.RowIndex].Value.ToString();
                                if (PRS1_dgvAddText["footerTextEn", e.RowIndex].Value != null) clVal2 = PRS1_dgvAddText["footerTextEn", e.RowIndex].Value.ToString();
                                string ccaption = clVal1;
                                if (ccaption != string.Empty && clVal2 != string.Empty) ccaption += " || ";
                                ccaption += clVal2;
                                if (MessageBox.Show("แน่ใจว่าต้องการลบข้อความนี้หรือไม่ ?" + Environment.NewLine + "(" + ccaption + ")",
                                    APP_Config.GetShortTitleBarText(), MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    int idVal = UTIL_Data.ToInt32(PRS1_dgvAddText["footerTextId", e.RowIndex].Value);
                                    DTO_InvoiceFooter x = new DTO_InvoiceFooter();
                                    x.Connection = NewDbConnection();
                                    x.dbOpen();
                                    // The grid row is removed only if the database delete reports
                                    // success. CellValueChanged is switched off during RemoveAt so
                                    // that the removal cannot trigger a save. After that, the
                                    // sequence is renumbered and the other two views are reloaded.
                                    if (x.Delete(idVal))
                                    {
                                        try
                                        {
                                            PRS1_SwitchOn_dgvAddText_CellValueChanged = false;
                                            PRS1_dgvAddText.Rows.RemoveAt(e.RowIndex);
                                            PRS1_SwitchOn_dgvAddText_CellValueChanged = true;
                                            PRS1_rearange_seq();
                                            PRS2_ReloadData();
                                            PRS3_ReloadData();
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    x.dbClose();
                                }
                            }
                        } break;
                }
            }
        }

        /// <summary>
        /// The up and down buttons move the current row through PRS1_dgvAddText_shift.
        /// </summary>
        private void PRS1_btUp_Click(object sender, EventArgs e)
        {
            PRS1_dgvAddText_shift(ShiftDirection.Up);
        }

        private void PRS1_btDown_Click(object sender, EventArgs e)
        {
            PRS1_dgvAddText_shift(ShiftDirection.Down);
        }

        /// <summary>
        /// Up is enabled on every row except the first. Down is enabled only before the last saved
        /// row, so neither the last data row nor the new row can move down. For example, with 3
        /// saved rows, row 2 gets Up on and Down off, and row 0 gets Up off and Down on.
        /// </summary>
        private void PRS1_dgvAddText_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > 0)
            {
                PRS1_btUp.Enabled = true;
            }
            else
            {
                PRS1_btUp.Enabled = false;
            }

            if (e.RowIndex < PRS1_dgvAddText_dataRowCount - 1)
            {
                PRS1_btDown.Enabled = true;
            }
            else
            {
                PRS1_btDown.Enabled = false;
            }
        }

        /// <summary>
        /// The server code is typed into five boxes. Once a box holds more than 3 characters, focus
        /// jumps to the next box, and from the fifth to the save button. After every change,
        /// verification runs if the whole code is complete. This means an edit to any box
        /// re-verifies the code once all five are full.
        /// </summary>
        private void NET_tbxServerKey_1_TextChanged(object sender, EventArgs e)
        {
            if (NET_tbxServerKey_1.Text.Length > 3) NET_tbxServerKey_2.Focus();
            if (NET_isFullServerCode()) NET_serverCode_verify_action();
        }

        private void NET_tbxServerKey_2_TextChanged(object sender, EventArgs e)
        {
            if (NET_tbxServerKey_2.Text.Length > 3) NET_tbxServerKey_3.Focus();
            if (NET_isFullServerCode()) NET_serverCode_verify_action();
        }

        private void NET_tbxServerKey_3_TextChanged(object sender, EventArgs e)
        {
            if (NET_tbxServerKey_3.Text.Length > 3) NET_tbxServerKey_4.Focus();
            if (NET_isFullServerCode()) NET_serverCode_verify_action();
        }

        private void NET_tbxServerKey_4_TextChanged(object sender, EventArgs e)
        {
            if (NET_tbxServerKey_4.Text.Length > 3) NET_tbxServerKey_5.Focus();
            if (NET_isFullServerCode()) NET_serverCode_verify_action();
        }

        private void NET_tbxServerKey_5_TextChanged(object sender, EventArgs e)
        {
            if (NET_tbxServerKey_5.Text.Length > 3) NET_btSaveServerCode.Focus();
            if (NET_isFullServerCode()) NET_serverCode_verify_action();
        }

        /// <summary>
        /// The reload button fills the boxes again through NET_load_serverCode.
        /// </summary>
        private void NET_btReloadServerCode_Click(object sender, EventArgs e)
        {
            NET_load_serverCode();
        }

        /// <summary>
        /// The server code goes to the registry first. The POS id and client are saved only if that
        /// succeeds. A failure to save the POS id shows a warning but does not stop NET_saveClient
        /// or the success message.
        /// </summary>
        private void NET_btSaveServerCode_Click(object sender, EventArgs e)
        {
            if (UTIL_Registry.SetServerCode(NET_get_serverCode()))
            {
                // Save ServerPosId
                if (!NET_saveServerPosId(NET_tbxServerPosId.Text))
                {
                    MessageBox.Show("ไม่สามารถบันทึกเลขรหัสประจำเครื่อง (POS Id.) ได้ !", "บันทึกรหัสแม่ข่าย", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
                NET_saveClient(false);
                MessageBox.Show("รหัสแม่ข่ายถูกบันทึกแล้ว !", "บันทึกรหัสแม่ข่าย", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("ไม่สามารถบันทึกรหัสแม่ข่ายได้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The client save button calls NET_saveClient with true, while the server-code save above
        /// passes false.
        /// </summary>
        private void NET_btClientSave_Click(object sender, EventArgs e)
        {
            NET_saveClient(true);
        }

        /// <summary>
        /// The reload button swaps among hover, pressed and normal images. Both MouseUp and
        /// MouseLeave restore the normal one.
        /// </summary>
        private void NET_btReloadServerCode_MouseHover(object sender, EventArgs e)
        {
            NET_btReloadServerCode.Image = POSRx.bt_reverse01_up;
        }

        private void NET_btReloadServerCode_MouseDown(object sender, MouseEventArgs e)
        {
            NET_btReloadServerCode.Image = POSRx.bt_reverse01_dn;
        }

        private void NET_btReloadServerCode_MouseUp(object sender, MouseEventArgs e)
        {
            NET_btReloadServerCode.Image = POSRx.bt_reverse01;
        }

        private void NET_btReloadServerCode_MouseLeave(object sender, EventArgs e)
        {
            NET_btReloadServerCode.Image = POSRx.bt_reverse01;
        }

        /// <summary>
        /// Return moves focus to the next control in tab order, searching forward, through tab
        /// stops only, into nested containers, and wrapping around at the end.
        /// </summary>
        private void NET_tbxClassC1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }
    }
}
