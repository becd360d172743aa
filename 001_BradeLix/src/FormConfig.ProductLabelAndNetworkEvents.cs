/*
 * Handles the configuration form's events for the product label layout, the SIF tab's shortcut
 * keys, the iView and iLink network services with their branch image, and the invoice footer text
 * grid and pickers. Most label layout handlers share one pattern: a per-control switch flag gates
 * the handler, the save button state is rechecked, and the print preview is invalidated only when
 * PLS_setting_test passes. The two service checkboxes check a license before switching on, show a
 * contact dialog for each refusal, store the status in the registry and raise status-changed
 * events to subscribers. The footer helpers build a grid and multi-column combo boxes over the
 * sal_invoice_footer table and load a chosen footer into a textbox by its id.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using Microsoft.Win32;

#endregion

namespace BradeLix
{
    public partial class FormConfig : UI_Screen
    {
         
        //-----------------------------------------LABEL PRINTER SETTING----------------------------------------

        //--------------------------------------------------------------------------------------------------------
        // Events throught the form

        //-------------------------------------------Label Config-------------------------------------------------

        private void PLS_btPriceFontSelect_Click(Object sender, EventArgs e)
        {
            // The current textbox values seed the dialog so it opens on what the form holds. The
            // size text is parsed as a decimal and narrowed to Single; the Font constructor throws
            // when the size is zero or less, so the size textbox has to hold a positive number
            // before this button is pressed.
            Single fSize = (Single)UTIL_Data.ToDecimal(PLS_tbxPriceFontSize.Text);
            fontDialog1.Font = new Font(PLS_tbxPriceFontFamily.Text, fSize, UTIL_Drawing.GetFontStyle(PLS_tbxPriceFontStyle.Text));

            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                // Writing these three textboxes fires their TextChanged handlers, which recheck
                // the save button, so no separate save-state call is made here.
                // Font.Style.ToString gives the enum name, for example "Bold, Italic" when both
                // flags are set.
                PLS_tbxPriceFontFamily.Text = fontDialog1.Font.Name;
                PLS_tbxPriceFontStyle.Text = fontDialog1.Font.Style.ToString();
                PLS_tbxPriceFontSize.Text = fontDialog1.Font.Size.ToString();

                // The preview is redrawn only when the whole layout passes PLS_setting_test; if
                // the test fails, the preview is not invalidated and keeps showing what it showed
                // before.
                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        /// <summary>
        /// A new format selection reloads every stored setting for that format through
        /// PLS_loadData. While the switch flag is off the change is ignored, so code can set the
        /// selection without a reload or a redraw.
        /// </summary>
        private void PLS_cboProductLabelFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_cboProductLabelFormat_SelectedIndexChanged)
            {
                // This handler does not call PLS_testAndEnableSaveButton itself; it only loads the
                // values of the chosen format before the preview test.
                PLS_loadData();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        /// <summary>
        /// Enter moves focus forward to the next tab stop, entering nested containers and wrapping
        /// after the last control, so the count and margin fields can be filled in from the
        /// keyboard in tab order; the handlers below repeat this body for each field.
        /// </summary>
        private void PLS_nudColumnNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { this.SelectNextControl((Control)sender, true, true, true, true); }
        }

        private void PLS_nudRowNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { this.SelectNextControl((Control)sender, true, true, true, true); }
        }

        private void PLS_tbxPaperLeftMargin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { this.SelectNextControl((Control)sender, true, true, true, true); }
        }

        private void PLS_tbxPaperRightMargin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { this.SelectNextControl((Control)sender, true, true, true, true); }
        }

        private void PLS_tbxPaperTopMargin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { this.SelectNextControl((Control)sender, true, true, true, true); }
        }

        private void PLS_tbxPaperBottomMargin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { this.SelectNextControl((Control)sender, true, true, true, true); }
        }

        private void PLS_tbxLabelLeftMargin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { this.SelectNextControl((Control)sender, true, true, true, true); }
        }

        private void PLS_tbxLabelRightMargin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { this.SelectNextControl((Control)sender, true, true, true, true); }
        }

        private void PLS_tbxLabelTopMargin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { this.SelectNextControl((Control)sender, true, true, true, true); }
        }

        /// <summary>
        /// Each layout field from here on follows one pattern: with its switch flag on, the save
        /// button is rechecked and the preview redrawn if the settings pass PLS_setting_test; with
        /// the flag off the change is ignored, so values written in bulk by code cause no per-field
        /// work.
        /// </summary>
        private void PLS_nudColumnNo_ValueChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_nudColumnNo_ValueChanged)
            {
                // The save button is rechecked even when the new value fails PLS_setting_test;
                // only the preview redraw depends on that test.
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_nudRowNo_ValueChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_nudRowNo_ValueChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        /// <summary>
        /// TextChanged runs on every keystroke, so a partly typed margin is tested as well, and the
        /// redraw waits until the value passes the test.
        /// </summary>
        private void PLS_tbxPaperLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_tbxPaperLeftMargin_TextChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_tbxPaperRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_tbxPaperRightMargin_TextChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_tbxPaperTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_tbxPaperTopMargin_TextChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_tbxPaperBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_tbxPaperBottomMargin_TextChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        /// <summary>
        /// Label margins follow the same gate, recheck and redraw steps as the paper margins above.
        /// </summary>
        private void PLS_tbxLabelLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_tbxLabelLeftMargin_TextChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_tbxLabelRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_tbxLabelRightMargin_TextChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_tbxLabelTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_tbxLabelTopMargin_TextChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_tbxLabelBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_tbxLabelBottomMargin_TextChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        /// <summary>
        /// Line spacing uses the same flag, save recheck and conditional redraw.
        /// </summary>
        private void PLS_nudLineSpacing_ValueChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_nudLineSpacing_ValueChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        /// <summary>
        /// The show/hide checkboxes for each label element also redraw the preview, so turning an
        /// element off removes it from the preview at once when the settings pass the test.
        /// </summary>
        private void PLS_cbxShowShopName_CheckedChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_cbxShowShopName_CheckedChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        /// <summary>
        /// Font textboxes have no switch flag and no redraw: they only recheck the save button,
        /// even while code is loading them. A font change reaches the preview only where a caller
        /// invalidates it, as PLS_btPriceFontSelect_Click does.
        /// </summary>
        private void PLS_tbxShopNameFontFamily_TextChanged(object sender, EventArgs e)
        {
            PLS_testAndEnableSaveButton();
        }

        private void PLS_tbxShopNameFontStyle_TextChanged(object sender, EventArgs e)
        {
            PLS_testAndEnableSaveButton();
        }

        private void PLS_tbxShopNameFontSize_TextChanged(object sender, EventArgs e)
        {
            PLS_testAndEnableSaveButton();
        }

        /// <summary>
        /// Same gate, recheck and redraw steps as the shop name checkbox.
        /// </summary>
        private void PLS_cbxShowProductName_CheckedChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_cbxShowProductName_CheckedChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_tbxProductNameFontFamily_TextChanged(object sender, EventArgs e)
        {
            PLS_testAndEnableSaveButton();
        }

        private void PLS_tbxProductNameFontStyle_TextChanged(object sender, EventArgs e)
        {
            PLS_testAndEnableSaveButton();
        }

        private void PLS_tbxProductNameFontSize_TextChanged(object sender, EventArgs e)
        {
            PLS_testAndEnableSaveButton();
        }

        /// <summary>
        /// Barcode visibility follows the same pattern; the barcode text checkbox and size combo
        /// below do too.
        /// </summary>
        private void PLS_cbxShowBarcode_CheckedChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_cbxShowBarcode_CheckedChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_cbxShowBarcodeText_CheckedChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_cbxShowBarcodeText_CheckedChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        /// <summary>
        /// A new barcode size selection is tested and previewed like the checkbox changes.
        /// </summary>
        private void PLS_cboBarcodeSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_cboBarcodeSize_SelectedIndexChanged)
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_tbxBarcodeFontFamily_TextChanged(object sender, EventArgs e)
        {
            PLS_testAndEnableSaveButton();
        }

        private void PLS_tbxBarcodeFontStyle_TextChanged(object sender, EventArgs e)
        {
            PLS_testAndEnableSaveButton();
        }

        private void PLS_tbxBarcodeFontSize_TextChanged(object sender, EventArgs e)
        {
            PLS_testAndEnableSaveButton();
        }

        /// <summary>
        /// Price and unit visibility use the same gate, recheck and redraw steps.
        /// </summary>
        private void PLS_cbxShowPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_cbxShowPrice_CheckedChanged) 
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_cbxShowUnit_CheckedChanged(object sender, EventArgs e)
        {
            if (PLS_SwitchOn_cbxShowUnit_CheckedChanged) 
            {
                PLS_testAndEnableSaveButton();

                if (PLS_setting_test()) {
                    PLS_printPreviewControl.InvalidatePreview();
                }
            }
        }

        private void PLS_tbxPriceFontFamily_TextChanged(object sender, EventArgs e)
        {
            PLS_testAndEnableSaveButton();
        }

        private void PLS_tbxPriceFontStyle_TextChanged(object sender, EventArgs e)
        {
            PLS_testAndEnableSaveButton();
        }

        private void PLS_tbxPriceFontSize_TextChanged(object sender, EventArgs e)
        {
            PLS_testAndEnableSaveButton();
        }

        /// <summary>
        /// The settings are stored first, then ProductLabelFormatChanged is raised with the current
        /// format id, so subscribers see the format after it has been saved.
        /// </summary>
        private void PLS_btSave_Click(object sender, EventArgs e)
        {
            PLS_Save();
            ProductLabelFormatChangedArg args = new ProductLabelFormatChangedArg(PLS_get_formatId());
            ProductLabelFormatChanged.Invoke(args);
        }

        /// <summary>
        /// When the choice moves between the two radios, CheckedChanged fires on both; each handler
        /// acts only for the radio that became checked, so one switch runs one branch. The customer
        /// type combo is enabled only while pricing is by customer type.
        /// </summary>
        private void PLS_radPriceByCustomerType_CheckedChanged(object sender, EventArgs e)
        {
            if (PLS_radPriceByCustomerType.Checked)
            {
                PLS_mccCustomerType.Enabled = true;
                PLS_testAndEnableSaveButton();
            }
        }

        private void PLS_radPriceByQty_CheckedChanged(object sender, EventArgs e)
        {
            // Pricing by quantity disables the customer type combo but leaves its current
            // selection as it is.
            if (PLS_radPriceByQty.Checked)
            {
                PLS_mccCustomerType.Enabled = false;
                PLS_testAndEnableSaveButton();
            }
        }

        //-----------------------------------------LABEL PRINTER SETTING PREVIEW PRINT--------------------------


        private void PLS_printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Page drawing is handed to PLS_printPage with the event args, which carry the
            // Graphics and page bounds it draws into.
            PLS_printPage(e);
        }

        //----------------------------------------------SIF----------------------------------------------------

        // -----------------------------------------------------------------
        // ShortCut Key Handling
        //
        private void tabControl1_KeyUp(object sender, KeyEventArgs e)
        {
            // process short cut key
            if (tabControl1.SelectedTab == tabPageSIF)
            {
                // Shortcut keys are acted on only while the SIF tab is selected; on any other tab
                // the key-up is not handled here.
                SIF_ShortCutKey_Excecute(e);
            }
        }

        //---------------------------------------------Network---------------------------------------------------

        private void NET_cbxTurnOnIView_CheckedChanged(object sender, EventArgs e)
        {
            // The switch flag lets this handler uncheck the box itself without running again.
            // Checking the box runs a license check for IService.iView; a refusal or an exception
            // puts the box back to unchecked and stores Off, while unchecking needs no check.
            if (NET_SwitchOn_cbxTurnOnIView_CheckedChanged) 
			{
                // The wait cursor covers the license check and image rendering, and it is reset
                // before the status event is raised.
                this.Cursor = Cursors.WaitCursor;
                bool result = true;

                if (NET_cbxTurnOnIView.Checked)
                {
                    // Starts true; Active leaves it true, while Expired, NoRegistered, NoLicense,
                    // NotConnected and any exception thrown in the try block set it false.
                    bool internetConnectStatus = true;
                    try
                    {
                        IServiceCheckLicense status = UTIL_iService.iServiceCheckLicense(IService.iView, true);
                        switch (status.iServiceCheckLicenseResult)
                        {
                            case IServiceCheckLicenseResult.Active:
                                break;

                            case IServiceCheckLicenseResult.Expired:
                                // The license attribute text is parsed as a date; when it parses,
                                // the message shows it as day/month/year, otherwise a message
                                // without a date is shown.
                                DateTime? expiredDate = UTIL_Data.DBDateTimeTextToDateTimeNullable(status.Attribute);
                                form_PleaseContact form0 = new form_PleaseContact();

                                if (expiredDate != null)
                                { form0.Info = "ขณะนี้บริการ " + APP_Config.iViewServiceName + " ของท่านหมดอายุลงตั้งแต่วันที่ " + expiredDate.Value.ToString("dd/MM/yyyy") + Environment.NewLine + "หากต้องการใช้บริการต่อ กรุณาติดต่อ..."; }
                                else
                                { form0.Info = "ขณะนี้บริการ " + APP_Config.iViewServiceName + " ของท่านหมดอายุแล้ว " + Environment.NewLine + "หากต้องการใช้บริการต่อ กรุณาติดต่อ..."; }

                                // Forms shown with ShowDialog are hidden, not disposed, when
                                // closed, so each contact dialog is disposed right after it
                                // returns.
                                form0.ShowDialog();
                                form0.Dispose();
                                internetConnectStatus = false;
                                break;

                            case IServiceCheckLicenseResult.NoRegistered:
                                form_PleaseContact form1 = new form_PleaseContact();
                                form1.Info = "ขณะนี้ท่านยังไม่ได้เปิดใช้บริการ " + APP_Config.iViewServiceName + Environment.NewLine + "หากต้องการเปิดใช้บริการ กรุณาติดต่อ...";
                                form1.ShowDialog();
                                form1.Dispose();
                                internetConnectStatus = false;
                                break;

                            case IServiceCheckLicenseResult.NoLicense:
                                form_PleaseContact form2 = new form_PleaseContact();
                                form2.Info = "โปรแกรมยังไม่ได้รับการลงทะเบียนอย่างถูกต้อง  ไม่สามารถเปิดใช้บริการ " + APP_Config.iViewServiceName+ " ได้" + Environment.NewLine + "หากต้องการสั่งซื้อโปรแกรมและเปิดใช้บริการ กรุณาติดต่อ...";
                                form2.ShowDialog();
                                form2.Dispose();
                                internetConnectStatus = false;
                                break;

                            // NotConnected shows no dialog; the box is simply switched back off
                            // below.
                            case IServiceCheckLicenseResult.NotConnected: 
                                internetConnectStatus = false;
                                break;
                        }
                    }
                    catch { internetConnectStatus = false; }

                    // False here means a refusal or an exception from the check; true turns the
                    // service on.
                    if (internetConnectStatus)
                    {
                        // On success the status is stored as On, the branch image is rendered with
                        // its result kept in NET_BranchImageValid, and the load and remove image
                        // buttons are enabled.
                        UTIL_Registry.SetIServiceStringValue("iView Status", "On");
                        NET_BranchImageValid = NET_iServiceRenderImage(true);
                        NET_imbLoadPic.Enabled = true;
                        NET_imbRemovePic.Enabled = true;
                    }
                    else
                    {
                        UTIL_Registry.SetIServiceStringValue("iView Status", "Off");
                        // The flag is cleared around the programmatic uncheck so the re-entered
                        // handler does nothing, then restored at once so later clicks are handled.
                        // Setting result false stops the status event, since the box ends
                        // unchecked as it was before the click.
                        NET_SwitchOn_cbxTurnOnIView_CheckedChanged = false;
                        NET_cbxTurnOnIView.Checked = false;
                        NET_SwitchOn_cbxTurnOnIView_CheckedChanged = true;
                        result = false;
                    }

                    // Runs after every attempt to switch iView on, whether the license check
                    // passed or not, and is not called when switching off.
                    UTIL_Network.SetPostgresqlTrustAll();
                }
                else
                {
                    // Switching off needs no license check and stores Off every time.
                    UTIL_Registry.SetIServiceStringValue("iView Status", "Off"); 
                    if (!NET_cbxTurnOnILink.Checked) //verified if iLink status is off so we turn off iView's image
                    {
                        NET_BranchImageValid = NET_iServiceRenderImage(false);
                        NET_imbLoadPic.Enabled = false;
                        NET_imbRemovePic.Enabled = false;
                    }                    
                }

                this.Cursor = Cursors.Default;
                // iViewStatusChanged is raised only when result is true, and only if it has
                // subscribers; the string comes from the checkbox state at this point.
                if (result) 
				{
					var arg = new iViewStatusChangedArgs(NET_cbxTurnOnIView.Checked ? "On" : "Off");
					if (iViewStatusChanged != null) {
						iViewStatusChanged(arg);
					}
				}
			}
        }

        /// <summary>
        /// Works like the iView handler with these differences: a refused license sets result false
        /// and hands it to SwitchILink instead of unchecking the box here, the remote transfer
        /// checkbox follows the outcome, and the status event is raised on every run.
        /// </summary>
        private void NET_cbxTurnOnILink_CheckedChanged(object sender, EventArgs e)
        {
            if (NET_SwitchOn_cbxTurnOnILink_CheckedChanged)
            {
                this.Cursor = Cursors.WaitCursor;
                bool result = true;

                if (NET_cbxTurnOnILink.Checked)
                {
                    try
                    {
                        // Each refusal shows the same kind of contact dialog as for iView, using
                        // the iLink service name.
                        IServiceCheckLicense status = UTIL_iService.iServiceCheckLicense(IService.iLink, true);
                        switch (status.iServiceCheckLicenseResult)
                        {
                            case IServiceCheckLicenseResult.Active:
                                break;
                            case IServiceCheckLicenseResult.Expired:
                                // The expiry date is optional, as for iView: a missing or
                                // unparsable attribute gives the message without a date.
                                DateTime? expiredDate = UTIL_Data.DBDateTimeTextToDateTimeNullable(status.Attribute);
                                form_PleaseContact form0 = new form_PleaseContact();

                                if (expiredDate != null)
                                { form0.Info = "ขณะนี้บริการ " + APP_Config.iLinkServiceName + " ของท่านหมดอายุลงตั้งแต่วันที่ " + expiredDate.Value.ToString("dd/MM/yyyy") + Environment.NewLine + "หากต้องการใช้บริการต่อ กรุณาติดต่อ..."; }
                                else
                                { form0.Info = "ขณะนี้บริการ " + APP_Config.iLinkServiceName + " ของท่านหมดอายุแล้ว " + Environment.NewLine + "หากต้องการใช้บริการต่อ กรุณาติดต่อ..."; }

                                form0.ShowDialog();
                                form0.Dispose();
                                result = false;
                                break;

                            case IServiceCheckLicenseResult.NoRegistered:
                                form_PleaseContact form1 = new form_PleaseContact();
                                form1.Info = "ขณะนี้ท่านยังไม่ได้เปิดใช้บริการ " + APP_Config.iLinkServiceName + Environment.NewLine + "หากต้องการเปิดใช้บริการ กรุณาติดต่อ...";
                                form1.ShowDialog();
                                form1.Dispose();
                                result = false;
                                break;

                            case IServiceCheckLicenseResult.NoLicense:
                                form_PleaseContact form2 = new form_PleaseContact();
                                form2.Info = "โปรแกรมยังไม่ได้รับการลงทะเบียนอย่างถูกต้อง  ไม่สามารถเปิดใช้บริการ " + APP_Config.iLinkServiceName + " ได้" + Environment.NewLine + "หากต้องการสั่งซื้อโปรแกรมและเปิดใช้บริการ กรุณาติดต่อ...";
                                form2.ShowDialog();
                                form2.Dispose();
                                result = false;
                                break;

                            // NotConnected also sets result false, but with no dialog.
                            case IServiceCheckLicenseResult.NotConnected:
                                result = false;
                                break;
                        }

                        // SwitchILink gets whether the license check passed; remote transfer is
                        // changed only when it returns true. With result false the box is
                        // unchecked and disabled; with result true it is enabled and keeps its
                        // current checked state.
                        if (SwitchILink(result))
                        {
                            if (!result) { NET_cbxTurnOnRemoteTransfer.Checked = false; }
                            NET_cbxTurnOnRemoteTransfer.Enabled = result;
                        }
                    }
                    catch 
                    {
                        // An exception from the license check or from SwitchILink leaves remote
                        // transfer unchecked and disabled without calling SwitchILink again.
                        NET_cbxTurnOnRemoteTransfer.Checked = false;
                        NET_cbxTurnOnRemoteTransfer.Enabled = false;
                    }

                    // As for iView, this runs after every attempt to switch iLink on, whatever the
                    // outcome.
                    UTIL_Network.SetPostgresqlTrustAll();
                }
                else
                {
                    // Switching off passes false to SwitchILink; remote transfer is cleared and
                    // disabled only when it returns true. The branch image is not touched here.
                    if (SwitchILink(false))
                    {
                        NET_cbxTurnOnRemoteTransfer.Checked = false;
                        NET_cbxTurnOnRemoteTransfer.Enabled = false;
                    }
                }

                this.Cursor = Cursors.Default;
				// The event is raised on every run when there are subscribers, and On/Off is read
				// from the checkbox at this point rather than from result.
				var arg = new iLinkStatusChangedArgs(NET_cbxTurnOnILink.Checked ? "On" : "Off");
				if (iLinkStatusChanged != null) {
					iLinkStatusChanged(arg);
				}
			}
        }

        private void NET_cbxTurnOnRemoteTransfer_CheckedChanged(object sender, EventArgs e)
        {
            if (NET_SwitchOn_cbxTurnOnRemoteTransfer_CheckedChanged) 
			{
            }
        }
		
		/// <summary>
		/// Uploads the chosen image file with a POST to the response server's upload script,
		/// passing the program registry number in the lc query parameter, and updates the branch
		/// image from the server's reply.
		/// </summary>
		private void NET_imbLoadPic_ImageButtonMouseClick()
        {
            if (openFile_iServiceImage.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor; 
                string fileExt = openFile_iServiceImage.FileName.Substring(openFile_iServiceImage.FileName.LastIndexOf(".")+1);

                try
                { 
                    UTIL_Network var_net = new UTIL_Network();
                    WebClient client = new WebClient(); 
                    client.Headers.Add("Content-Type", "binary/octet-stream");
                    string rn = var_net.GetInternalServerProgramRegistryNumber();
                    byte[] result = client.UploadFile(APP_Config.AppResponsePath + "upload_license_img.php?lc=" + var_net.GetInternalServerProgramRegistryNumber(), "POST", openFile_iServiceImage.FileName); 
                    // The reply bytes are decoded as UTF-8 and compared in upper case, so "true"
                    // or "True" also match; a reply other than TRUE or FALSE does nothing, with no
                    // message and no change to the image or the flag.
                    string s = System.Text.Encoding.UTF8.GetString(result, 0, result.Length);

                    switch(s.ToUpper()) 
                    {
                        case "TRUE": 
                            // An accepted upload re-renders the branch image and marks it valid,
                            // so clicking the picture box opens the viewer.
                            NET_iServiceRenderImage(true);
                            NET_BranchImageValid = true;
                            break;

                        case "FALSE": 
                            // A refused upload renders the image as off, clears the flag and shows
                            // a warning.
                            NET_iServiceRenderImage(false);
                            NET_BranchImageValid = false;
                            MessageBox.Show("ไม่สามารถอัปโหลดไฟล์ภาพได้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }

                }
                catch (Exception ex) { MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning); }

                // The cursor is restored after the try block, so it returns to default whether the
                // upload was accepted, refused or threw; an exception is shown with its full text.
                this.Cursor = Cursors.Default;
            }
        }

        private void NET_imbRemovePic_ImageButtonMouseClick()
        {
            // Removal goes ahead only when the user answers Yes to the confirmation.
            if (MessageBox.Show("แน่ใจว่าต้องการลบรูปภาพร้้าน/สาขา หรือไม่ ?", "ลบภาพร้าน/สาขา", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {  
                this.Cursor = Cursors.WaitCursor; 
                UTIL_Network var_net = new UTIL_Network(); 
                // The license image is removed by registry number; on success the picture box is
                // re-rendered through its reference and the flag is cleared so a click no longer
                // opens the viewer. On failure nothing changes and no message is shown.
                if (UTIL_iService.RemoveLicenseImage(var_net.GetInternalServerProgramRegistryNumber()))
                {
                    UTIL_Image.ImageRender(ref NET_pbxBranch);
                    NET_BranchImageValid = false;
                }
                this.Cursor = Cursors.Default;
            }
        }

        private void NET_pbxBranch_Click(object sender, EventArgs e)
        {
            // A click opens the viewer only while the branch image is marked valid; otherwise it
            // is ignored.
            if (NET_branchImageValid)
            {
                try
                {
                    // The shop name is read over its own connection, opened and closed here, and
                    // used as the viewer's title.
                    DTO_Shop shop = new DTO_Shop();
                    shop.Connection = base.NewDbConnection();
                    shop.dbOpen();
                    string shopname = shop.GetShopName(Language.Thai);
                    shop.dbClose();

                    UTIL_Network var_net = new UTIL_Network();
                    string rn = var_net.GetInternalServerProgramRegistryNumber();
                    string fileExt = UTIL_iService.GetLicenseImageFileExtension(rn);
                    // The file path is the license image folder plus registry number and
                    // extension: registry number R1 with extension jpg gives
                    // iServiceLicenseImageFullPath + "R1.jpg".
                    string strPath = APP_Config.iServiceLicenseImageFullPath + rn + "." + fileExt;

                    form_iServiceShowImage form = new form_iServiceShowImage(strPath);
                    form.TitleText = shopname;
                    form.ShowDialog();
                    form.Dispose();
                }
                catch
                {
                    // Any failure in the try block, including the database read, is reported as
                    // the file not being found.
                    MessageBox.Show("ไม่พบไฟล์ที่ต้องการ ไม่สามารถแสดงภาพได้", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
			}
        }

        //-------------------------------------------PAYROLL PRINT--------------------------------------------------
        private void PRS_startup_view()
        {
            // Sets up the grid and renumbers its rows, then the second and third sections each
            // build their combo boxes, finish setting them up and reload their data, in that
            // order.
            PRS1_set_dgvAddText(); PRS1_rearange_seq();
            PRS2_built_mccAddTextLine1(); PRS2_finalset_mccAddTextLine1(); PRS2_ReloadData();
            PRS3_built_mccAddTextLine1(); PRS3_built_mccAddTextLine2(); PRS3_built_mccAddTextLine3(); PRS3_built_mccAddTextLine4();
                PRS3_finalset_mccAddTextLine1(); PRS3_finalset_mccAddTextLine2(); PRS3_finalset_mccAddTextLine3(); PRS3_finalset_mccAddTextLine4();
                PRS3_ReloadData();
        }

        /// <summary>
        /// Shows a stored footer in the textbox as local text, " || ", then English text, and
        /// returns true; it returns false when the id is zero or less or no row has it, showing the
        /// combo's first-row placeholder text and color instead.
        /// </summary>
        private bool PRS_load_addText(ref TextBox mccAddTextBox, ref CTL_MultiColumnsComboBox mcc_listAddText, int footerTextId)
        {
            bool dataLoadStat = true;
            DTO_InvoiceFooter foot = new DTO_InvoiceFooter();
            foot.Connection = base.NewDbConnection();
            foot.dbOpen();

            if (footerTextId > 0)
            {
                if (foot.RowExists(footerTextId))
                {
                    string footerStrShow = string.Empty;
                    // Local text "A" and English text "B" are shown as "A || B".
                    footerStrShow += foot.GetFooterTextLocal(footerTextId); footerStrShow += " || "; footerStrShow += foot.GetFooterTextEn(footerTextId);
                    mccAddTextBox.Text = footerStrShow;
                }
                else
                {
                    // Only the placeholder branches set ForeColor; when a footer is found the
                    // textbox keeps whatever color it already had.
                    mccAddTextBox.Text = mcc_listAddText.FirstRowText;
                    mccAddTextBox.ForeColor = mcc_listAddText.FirstRowForeColor;
                    dataLoadStat = false;
                }
            }
            else
            {
                mccAddTextBox.Text = mcc_listAddText.FirstRowText;
                mccAddTextBox.ForeColor = mcc_listAddText.FirstRowForeColor;
                dataLoadStat = false;
            }
            // The combo is switched off on every path, found or not.
            mcc_listAddText.Off();

            foot.dbClose();
            return dataLoadStat;
        }

        /// <summary>
        /// Creates the footer picker over sal_invoice_footer for the given textbox; the combo
        /// parameter is passed by ref so the caller's variable receives the new instance.
        /// </summary>
        private void PRS_build_mccAddText(ref TextBox mccAddText, ref CTL_MultiColumnsComboBox mcc_listAddText)
        {
            // The id column gets fill weight 0 and is left out of the displayed columns, so only
            // the local and English texts show while the selected value comes from column 0,
            // footer_text_id. Rows are filtered and sorted by seq_no.
            float[] fillWeight = { 0, 50, 50 }; string[] sqlTblNames = { "sal_invoice_footer" };
            string[] sqlFldNames = { "footer_text_id", "footer_text_local", "footer_text_en" };
            string sqlStrRefine = ""; string[] filterFldsExpectedValue = { "seq_no" }; string[] sortFldsSequence = { "seq_no" };

            mcc_listAddText = new CTL_MultiColumnsComboBox(ref mccAddText, sqlTblNames, sqlFldNames,
                sqlStrRefine, filterFldsExpectedValue, sortFldsSequence);
            mcc_listAddText.ColumnsFillWeight = fillWeight;
            mcc_listAddText.DisplayedColumnsIndex = new int[] { 1, 2 };
            mcc_listAddText.DisplayedColumnsEnclosure = new string[0];
            mcc_listAddText.ManageDelay = false;
            mcc_listAddText.Size = new Size(mccAddText.Width, 100);
            mcc_listAddText.SelectedValueColumnIndex = 0;
            mcc_listAddText.AllowEdit = false;
            // The first row is a red placeholder with an empty value shown in column 1;
            // PRS_load_addText copies its text and color when no footer is set.
            mcc_listAddText.FirstRowText = "<ไม่กำหนด>";
            mcc_listAddText.FirstRowValue = string.Empty;
            mcc_listAddText.FirstRowDisplayedColumnIndex = 1;
            mcc_listAddText.FirstRowForeColor = Color.Red;
        }

        /// <summary>
        /// Removing all columns first lets this run again without adding duplicate columns.
        /// </summary>
        private void PRS1_set_dgvAddText()
        {
            UTIL_DataGridViewHelper dgvUtil = new UTIL_DataGridViewHelper();
            dgvUtil.RemoveAllColumns(ref PRS1_dgvAddText);
            dgvUtil.SetDefaultPropertiesAddRecord(ref PRS1_dgvAddText);
            // modified specifiaclly
            PRS1_dgvAddText.RowHeadersWidth = 24;
            PRS1_dgvAddText.ColumnHeadersDefaultCellStyle.BackColor = Color.Moccasin;
            PRS1_dgvAddText.RowHeadersDefaultCellStyle.BackColor = Color.Moccasin;

            // The hidden column keeps each row tied to its footer_text_id.
            DataGridViewTextBoxColumn footerTextIdColumn = dgvUtil.CreateDgvTextBoxColumn("footerTextId", "footer_text_id", "");
            footerTextIdColumn.Visible = false;

            // The sequence column is read-only and shaded with the control color, so its numbers
            // are not typed in the grid.
            DataGridViewTextBoxColumn seqNoColumn = dgvUtil.CreateDgvTextBoxColumn("seqNo", "seq_no", "ลำดับ");
            seqNoColumn.ReadOnly = true;
            seqNoColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            seqNoColumn.CellTemplate.Style.BackColor = SystemColors.Control;

            DataGridViewTextBoxColumn footerTextLocalColumn = dgvUtil.CreateDgvTextBoxColumn("footerTextLocal", "footer_text_local", "ข้อความภาษาไทย");
            footerTextLocalColumn.ReadOnly = false;
            footerTextLocalColumn.FillWeight = 100f;

            DataGridViewTextBoxColumn footerTextEnColumn = dgvUtil.CreateDgvTextBoxColumn("footerTextEn", "footer_text_en", "ข้อความภาษาอังกฤษ");
            footerTextEnColumn.ReadOnly = false;
            footerTextEnColumn.FillWeight = 100f;

            DataGridViewImageColumn btDelColumn = dgvUtil.CreateDgvImageColumn("btDel", "ลบ");

            // The order they are added sets the display order: hidden id, sequence, local text,
            // English text, delete button.
            PRS1_dgvAddText.Columns.Add(footerTextIdColumn);
            PRS1_dgvAddText.Columns.Add(seqNoColumn);
            PRS1_dgvAddText.Columns.Add(footerTextLocalColumn);
            PRS1_dgvAddText.Columns.Add(footerTextEnColumn);
            PRS1_dgvAddText.Columns.Add(btDelColumn);
            // Set once the columns are in: Mono sizes an auto-size column over the grid's new-record
            // row as it is added, before that row has a cell for it.
            seqNoColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            btDelColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
        }
    }
}
