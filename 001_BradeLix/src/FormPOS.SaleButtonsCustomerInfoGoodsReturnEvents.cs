/*
 * Handles events for a multi-tab point-of-sale form: the sale screen, a customer info panel, goods
 * returns and card owners. Most picture-box buttons swap images as the pointer hovers, presses,
 * releases and leaves. A clicked row in the shortcut grid is mapped by its "code" cell to the same
 * sale actions the keyboard offers. Database work creates a DTO, gives it a fresh connection from
 * NewDbConnection, opens it, makes one or two calls and closes it. Boolean SwitchOn fields gate
 * handlers so that changes made by code don't trigger follow-up work, and SAL_pageNumber picks the
 * current invoice page's entry in per-page arrays.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        #region SAL_Prescription

        /// <summary>
        /// Releasing the prescription button restores its resting image, the same image the leave
        /// handler sets.
        /// </summary>
        private void SAL_pbxPrescription_MouseUp(object sender, MouseEventArgs e)
        {
            SAL_pbxPrescription.Image = Properties.Resources.ico_doctor01;
        }

        private void SAL_pbxPrescription_MouseLeave(object sender, EventArgs e)
        {
            SAL_pbxPrescription.Image = Properties.Resources.ico_doctor01;
        }

        /// <summary>
        /// Each button in this group follows one image cycle: hover shows the "_up" image, press
        /// the "_dn" image, and release or leave the plain image. This makes a picture box look
        /// like a button with three states.
        /// </summary>
        private void SAL_pbxShowAppointment_MouseHover(object sender, EventArgs e)
        {
            SAL_pbxShowAppointment.Image = Properties.Resources.cust_appoint01_up;
        }

        private void SAL_pbxShowAppointment_MouseDown(object sender, MouseEventArgs e)
        {
            SAL_pbxShowAppointment.Image = Properties.Resources.cust_appoint01_dn;
        }

        private void SAL_pbxShowAppointment_MouseUp(object sender, MouseEventArgs e)
        {
            SAL_pbxShowAppointment.Image = Properties.Resources.cust_appoint01;
        }

        private void SAL_pbxShowAppointment_MouseLeave(object sender, EventArgs e)
        {
            SAL_pbxShowAppointment.Image = Properties.Resources.cust_appoint01;
        }

        /// <summary>
        /// The colour is chosen fresh on every event from SAL_is_customer_appointment(): green
        /// images when it returns true, gray otherwise. The button therefore follows whichever
        /// customer is current at that moment.
        /// </summary>
        private void SAL_pbxCustomerAppoint_MouseHover(object sender, EventArgs e)
        {
            if (SAL_is_customer_appointment())
                SAL_pbxCustomerAppoint.Image = Properties.Resources.bt_calendar_green_up;
            else
                SAL_pbxCustomerAppoint.Image = Properties.Resources.bt_calendar_gray_up;
        }

        private void SAL_pbxCustomerAppoint_MouseDown(object sender, MouseEventArgs e)
        {
            if (SAL_is_customer_appointment())
                SAL_pbxCustomerAppoint.Image = Properties.Resources.bt_calendar_green_dn;
            else
                SAL_pbxCustomerAppoint.Image = Properties.Resources.bt_calendar_gray_dn;
        }

        /// <summary>
        /// Release and leave don't pick an image here. Both hand the resting state to
        /// SAL_show_customer_appoint_button, unlike hover and press, which choose green or gray
        /// themselves.
        /// </summary>
        private void SAL_pbxCustomerAppoint_MouseUp(object sender, MouseEventArgs e)
        {
            SAL_show_customer_appoint_button();
        }

        private void SAL_pbxCustomerAppoint_MouseLeave(object sender, EventArgs e)
        {
            SAL_show_customer_appoint_button();
        }

        private void SAL_btNewItem_MouseHover(object sender, EventArgs e)
        {
            SAL_btNewItem.Image = Properties.Resources.pic_bt_new_up;
        }

        private void SAL_btNewItem_MouseDown(object sender, MouseEventArgs e)
        {
            SAL_btNewItem.Image = Properties.Resources.pic_bt_new_dn;
        }

        private void SAL_btNewItem_MouseUp(object sender, MouseEventArgs e)
        {
            SAL_btNewItem.Image = Properties.Resources.pic_bt_new;
        }

        private void SAL_btNewItem_MouseLeave(object sender, EventArgs e)
        {
            SAL_btNewItem.Image = Properties.Resources.pic_bt_new;
        }

        private void SAL_pbxShowUnitPrice_MouseHover(object sender, EventArgs e)
        {
            SAL_pbxShowUnitPrice.Image = Properties.Resources.bt_get_price_up;
        }

        private void SAL_pbxShowUnitPrice_MouseDown(object sender, MouseEventArgs e)
        {
            SAL_pbxShowUnitPrice.Image = Properties.Resources.bt_get_price_dn;
        }

        private void SAL_pbxShowUnitPrice_MouseUp(object sender, MouseEventArgs e)
        {
            SAL_pbxShowUnitPrice.Image = Properties.Resources.bt_get_price;
        }

        private void SAL_pbxShowUnitPrice_MouseLeave(object sender, EventArgs e)
        {
            SAL_pbxShowUnitPrice.Image = Properties.Resources.bt_get_price;
        }

        private void SAL_btRecordRow_MouseHover(object sender, EventArgs e)
        {
            SAL_btRecordRow.Image = Properties.Resources.ico_circle_down_up;
        }

        private void SAL_btRecordRow_MouseDown(object sender, MouseEventArgs e)
        {
            SAL_btRecordRow.Image = Properties.Resources.ico_circle_down_dn;
        }

        private void SAL_btRecordRow_MouseUp(object sender, MouseEventArgs e)
        {
            SAL_btRecordRow.Image = Properties.Resources.ico_circle_down;
        }

        private void SAL_btRecordRow_MouseLeave(object sender, EventArgs e)
        {
            SAL_btRecordRow.Image = Properties.Resources.ico_circle_down;
        }

        #endregion

        #region SAL_Events

        /// <summary>
        /// Keyboard focus mirrors the mouse. Tabbing onto the record button shows the hover image
        /// and tabbing away restores the plain one, so keyboard users see the same highlight.
        /// </summary>
        private void SAL_btRecordRow_Enter(object sender, EventArgs e)
        {
            SAL_btRecordRow.Image = Properties.Resources.ico_circle_down_up;
        }

        private void SAL_btRecordRow_Leave(object sender, EventArgs e)
        {
            SAL_btRecordRow.Image = Properties.Resources.ico_circle_down;
        }

        private void SAL_pbxPrescription_Click(object sender, EventArgs e)
        {
            // The invoice number is read once, when the dialog is built, so the dialog works on
            // the invoice that was current at the click.
            form_Prescription frm = new form_Prescription(SAL_get_invoice_no());
            // Places the dialog 230 px right of the form's left edge and 80 px below its top edge.
            // For example, a form at (100, 50) puts the dialog at (330, 130).
            frm.Location = new Point(this.Left + 230, this.Location.Y + 80);
            // ShowDialog blocks until the dialog closes, so Dispose runs only after the user is
            // done with it.
            frm.ShowDialog();
            frm.Dispose();
        }

        private void SAL_pbxShowAppointment_Click(object sender, EventArgs e)
        {
            inquiry_CustomerAppointment frmShowAppointment = new inquiry_CustomerAppointment();
            frmShowAppointment.ShowDialog();
            frmShowAppointment.Dispose();
        }

        private void SAL_pbxCustomerAppoint_Click(object sender, EventArgs e)
        {
            // SAL_fvmCustomerId is indexed by SAL_pageNumber, so the dialog opens for the customer
            // of the invoice page now shown.
            form_CustomerAppointment frmCustomerAppointment = new form_CustomerAppointment(SAL_fvmCustomerId[SAL_pageNumber]);
            // The handler is attached before ShowDialog, so edit requests raised while the modal
            // dialog is open reach this form.
            frmCustomerAppointment.EditCustomerData += new EditCustomerDataHandler(frmCustomerAppointment_EditCustomerData);
            frmCustomerAppointment.ShowDialog();
            frmCustomerAppointment.Dispose();
        }

        private void frmCustomerAppointment_EditCustomerData(EditCustomerDataArgs e)
        {
            // Relays the dialog's request by building new args with the same CustomerId and
            // raising this form's own EditCustomerData. The null check skips raising it when
            // nothing has subscribed, which would otherwise throw.
            EditCustomerDataArgs args = new EditCustomerDataArgs(e.CustomerId);
            if (EditCustomerData != null) EditCustomerData(args);
        }

        private void SAL_pbxShowUnitPrice_Click(object sender, EventArgs e)
        {
            SAL_showUnitPrice();
        }

        private void SAL_dgvShortCut_MouseHover(object sender, EventArgs e)
        {
        }

        private void SAL_dgvShortCut_Click(object sender, EventArgs e)
        {
            // Both counts are checked first, so clicking an empty grid or a grid with no selected
            // row does nothing. The first selected row's "code" cell must hold a value, because
            // ToString is called on it directly.
            if (SAL_dgvShortCut.Rows.Count > 0)
            {
                if (SAL_dgvShortCut.SelectedRows.Count > 0)
                {
                    // Codes that no case lists fall through to default and do nothing.
                    switch (SAL_dgvShortCut.SelectedRows[0].Cells["code"].Value.ToString())
                    {
                        case "f3":
                            SAL_new_invoice(true);
                            break;
                        case "cf3":
                            // Each action that edits the product detail runs only while
                            // SAL_gpxProductInfo is enabled.
                            if (SAL_gpxProductInfo.Enabled == true)
                            {
                                // Order matters: the detail input mode is switched to new first,
                                // then focus goes to the entry field, then the mode label is
                                // refreshed, and last the quantity defaults to 1.
                                SAL_set_detailInputMode_new();
                                SAL_goto_enter_by_field();
                                SAL_set_detail_input_mode_label_text();
                                SAL_tbxQty.Text = "1";
                            }
                            break;
                        case "f4":
                            // This code toggles the customer search list. If the list is already
                            // visible it is hidden; otherwise its Filter is turned off and On() is
                            // called. Focus goes to the customer id box either way.
                            if (SAL_mcc_listCustomerId.Enabled == true)
                            {
                                SAL_mccCustomerId.Focus();
                                if (SAL_mcc_listCustomerId.Visible==true) //search dialog is already shown
                                {
                                    SAL_mcc_listCustomerId.Visible = false;
                                }
                                else 
                                {
                                    SAL_mcc_listCustomerId.Filter = false;
                                    SAL_mcc_listCustomerId.On();
                                }                                
                            }
                            break;
                        case "f5":
                            if (SAL_gpxProductInfo.Enabled == true)
                                SAL_goto_enter_by_field();
                            break;
                        case "f6":
                            // Focusing and selecting all lets the next typed value replace the
                            // quantity instead of being appended to it.
                            SAL_tbxQty.Focus();
                            SAL_tbxQty.SelectAll();
                            break;
                        case "f7":
                            SAL_tbxUnitPrice.Focus();
                            SAL_tbxUnitPrice.SelectAll();
                            break;
                        case "cf7":
                            SAL_showUnitPrice();
                            break;
                        case "f8":
                            if (SAL_btRecordRow.Enabled == true)
                            {
                                // The record-row action runs only while its button is enabled, so
                                // the shortcut obeys the same rule as the button.
                                SAL_record_row(string.Empty);
                            }
                            break;
                        case "f9":
                            // Only a sale-record button that is visible and disabled blocks the
                            // action. If the button is hidden, the sale is recorded anyway,
                            // because the test needs both Visible true and Enabled false.
                            if (SAL_btSaleRecord.Visible == true && SAL_btSaleRecord.Enabled == false)
                            {
                                //off
                            }
                            else
                            {
                                //on
                                SAL_saleRecord();
                                // After the sale is recorded this form is activated again, so the
                                // next step happens here.
                                this.Activate();

                                // With auto new invoice on, a fresh invoice starts at once.
                                // Otherwise focus rests on the print button, ready to print the
                                // invoice just recorded.
                                if (SAL_get_autoNewInvoice())
                                {
                                    SAL_new_invoice(true);
                                }
                                else
                                {
                                    SAL_btPrint.Focus();
                                }
                            }                            
                            break;
                        case "f10":
                            if (SAL_gpxProductInfo.Enabled == true)
                            {
                                // Focuses the lot grid. When a row with a "lotNo" cell is
                                // selected, that cell becomes CurrentCell, so the grid's keyboard
                                // cursor lands on the selected lot rather than at the grid's
                                // start.
                                SAL_dgvLotList.Focus();
                                if (UTIL_DataGridViewHelper.HasRowSelected(ref SAL_dgvLotList, "lotNo"))
                                {
                                    SAL_dgvLotList.CurrentCell = SAL_dgvLotList.SelectedRows[0].Cells["lotNo"];
                                }
                            }
                            break;
                        case "f11":
                            // Row and bill discount boxes take focus only while enabled; enabling
                            // is controlled elsewhere, including by the discount approval handler
                            // below.
                            if (SAL_tbxRowDiscountAmount.Enabled == true)
                            {
                                SAL_tbxRowDiscountAmount.Focus();
                                SAL_tbxRowDiscountAmount.SelectAll();
                            }
                            break;
                        case "cf11":
                            if (SAL_tbxBillDiscountAmount.Enabled == true)
                            {
                                SAL_tbxBillDiscountAmount.Focus();
                                SAL_tbxBillDiscountAmount.SelectAll();
                            }
                            break;
                        // Previous and next page move between the invoice pages that
                        // SAL_pageNumber indexes.
                        case "cleft":
                            SAL_go_page_previous();
                            break;
                        case "cright":
                            SAL_go_page_next();
                            break;
                        case "f12":
                            if (SAL_btPrint.Enabled == true)
                                SAL_print();
                            break;
                        default:
                            break;
                    }
                    
                }                
            }
        }

        private void SAL_dgvShortCut_MouseLeave(object sender, EventArgs e)
        {
            // When the pointer leaves the shortcut grid, SAL_MoveShortCut is called with false.
            SAL_MoveShortCut(false);
        }

        #endregion

        #region customer_info

        private void CIF_pbxCustomer_Click(object sender, EventArgs e)
        {
            // Nothing happens unless CIF_ImageValid is set.
            if (CIF_ImageValid)
            {
                try
                {
                    DTO_Item dtoItem = new DTO_Item();
                    // The connection is used only to look up the photo file name. It is closed
                    // before the dialog is shown, so it isn't held open while the user views the
                    // image.
                    dtoItem.Connection = NewDbConnection();
                    dtoItem.dbOpen();
                    // The dialog gets the folder name "products", the file name found for the
                    // current item code and a fallback image.
                    formShowImage dlg = new formShowImage("products", dtoItem.GetPhotoFileName(SAL_get_item_code()), Properties.Resources.pic_no_image);
                    dtoItem.dbClose();
                    // The title puts the item code in parentheses before the trade name; for
                    // example, code A001 with name X gives "(A001) X".
                    dlg.TitleText = "(" + SAL_get_item_code() + ") " + SAL_get_trade_name();
                    dlg.ShowDialog();
                    dlg.Dispose();

                }
                catch
                {
                    MessageBox.Show("ไม่พบไฟล์ที่ต้องการ ไม่สามารถแสดงภาพได้", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void CIF_btSaveAllergic_Click(object sender, EventArgs e)
        {
            // Writes the allergy text box contents for the current customer in a single call on
            // its own connection. Whatever is in the box, even empty text, is passed as is.
            DTO_Customer dtoCustomer = new DTO_Customer();
            dtoCustomer.Connection = NewDbConnection();
            dtoCustomer.dbOpen();
            dtoCustomer.SetAllergicRecords(SAL_get_customer_id(), CIF_tbxAllergic.Text);
            dtoCustomer.dbClose();
        }

        private void CIF_btShowAnItemOnly_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well as checked. Acting only
            // when Checked means switching between the two options reloads the sale history once,
            // not twice.
            if (CIF_btShowAnItemOnly.Checked)
            {
                CIF_reload_dgvSaleHistory();
            }
        }

        private void CIF_btShowAllItems_CheckedChanged(object sender, EventArgs e)
        {
            if (CIF_btShowAllItems.Checked)
            {
                CIF_reload_dgvSaleHistory();
            }
        }

        private void CIF_cboMonthList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag lets the date pickers set the month list by code without
            // CIF_selectMonthList running.
            if (CIF_SwitchOn_cboMonthList_SelectedIndexChanged)
            {
                CIF_selectMonthList();
            }
        }

        private void CIF_dtpFromDate_CloseUp(object sender, EventArgs e)
        {
            // Picking a from date resets the month list to index 0 with its handler switched off,
            // so CIF_selectMonthList can't overwrite the chosen dates. The flag is switched back
            // on before the summary is recomputed from the date range.
            if (CIF_SwitchOn_dtpFromDate_CloseUp)
            {
                CIF_SwitchOn_cboMonthList_SelectedIndexChanged = false;
                CIF_cboMonthList.SelectedIndex = 0;
                CIF_SwitchOn_cboMonthList_SelectedIndexChanged = true;
                CIF_review_summary_by_dateRange();
            }
        }

        private void CIF_dtpFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the picker does the same reset and recompute as closing the drop-down, but
            // without a switch flag check.
            if (e.KeyCode == Keys.Enter)
            {
                CIF_SwitchOn_cboMonthList_SelectedIndexChanged = false;
                CIF_cboMonthList.SelectedIndex = 0;
                CIF_SwitchOn_cboMonthList_SelectedIndexChanged = true;
                CIF_review_summary_by_dateRange();
            }
        }

        private void CIF_dtpToDate_CloseUp(object sender, EventArgs e)
        {
            // Same flow as the from date: reset the month list silently to index 0, then recompute
            // the summary from the date range.
            if (CIF_SwitchOn_dtpToDate_CloseUp)
            {
                CIF_SwitchOn_cboMonthList_SelectedIndexChanged = false;
                CIF_cboMonthList.SelectedIndex = 0;
                CIF_SwitchOn_cboMonthList_SelectedIndexChanged = true;
                CIF_review_summary_by_dateRange();
            }
        }

        private void CIF_dtpToDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CIF_SwitchOn_cboMonthList_SelectedIndexChanged = false;
                CIF_cboMonthList.SelectedIndex = 0;
                CIF_SwitchOn_cboMonthList_SelectedIndexChanged = true;
                CIF_review_summary_by_dateRange();
            }
        }

        #endregion

        #region Keyboard_shortcut

        private void tabControl1_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys are routed by the selected tab's Name string. Only "tabPagePOS" forwards to
            // SAL_ShortCutKey_Excecute, and other tabs ignore KeyUp here, so renaming that tab
            // page would stop the routing.
            string name = tabControl1.SelectedTab.Name;
            switch (name)
            {
                case "tabPagePOS":
                    SAL_ShortCutKey_Excecute(e);
                    break;
                default:                
                    break;
            }
        }

    #endregion

        #region Group_Detail

        private void SAL_llbShowCost_MouseDown(object sender, MouseEventArgs e)
        {
            // The cost panel shows only while the mouse button is held on the link and an item
            // code is present. Release or leaving hides it again, and the VisibleChanged handler
            // below does the loading.
            if (SAL_get_item_code() != string.Empty)
            {
                if (SAL_panelCost.Visible == false) SAL_panelCost.Visible = true;   
            }
            
        }

        private void SAL_llbShowCost_MouseUp(object sender, MouseEventArgs e)
        {
            if (SAL_panelCost.Visible == true) SAL_panelCost.Visible = false;
        }

        private void SAL_llbShowCost_MouseLeave(object sender, EventArgs e)
        {
            if (SAL_panelCost.Visible == true) SAL_panelCost.Visible = false;
        }

        private void SAL_panelCost_VisibleChanged(object sender, EventArgs e)
        {
            // Costs are loaded each time the panel becomes visible; hiding it does nothing.
            if (SAL_panelCost.Visible == true)
            {
                // Item cost needs both an item code and a unit id; if either is empty, the box is
                // cleared rather than left showing an earlier item's cost.
                if (SAL_get_item_code() != string.Empty && SAL_get_unit_id() != string.Empty)
                {
                    DTO_ItemUnitData dtoItemUnit = new DTO_ItemUnitData();
                    dtoItemUnit.Connection = NewDbConnection();
                    dtoItemUnit.dbOpen();
                    // The cost is formatted with APP_Config.CurrencyDecimal decimal places.
                    SAL_tbxItemCost.Text = UTIL_Data.ToProperText(dtoItemUnit.GetItemUnitCost(SAL_get_item_code(), SAL_get_unit_id()), APP_Config.CurrencyDecimal);
                    dtoItemUnit.dbClose();

                }
                else
                {
                    SAL_tbxItemCost.Text = string.Empty;
                }

                // Lot cost is looked up on its own connection and needs a selected lot number and
                // a unit id. Without both, its box is cleared.
                if (SAL_get_selected_lot_no() != string.Empty && SAL_get_unit_id() != string.Empty)
                {
                    DTO_LotUnitData dtoLotUnit = new DTO_LotUnitData();
                    dtoLotUnit.Connection = NewDbConnection();
                    dtoLotUnit.dbOpen();
                    SAL_tbxLotCost.Text = UTIL_Data.ToProperText(dtoLotUnit.GetLotUnitCostAdaptive(SAL_get_selected_lot_no(), SAL_get_unit_id(), false), APP_Config.CurrencyDecimal);
                    dtoLotUnit.dbClose();

                }
                else
                {
                    SAL_tbxLotCost.Text = string.Empty;
                }
            }
            
        }

#endregion

        /// <summary>
        /// The cash drawer button uses drawer_open01_up on hover, and the plain drawer_open01 image
        /// on both press and leave.
        /// </summary>
        private void SAL_pbxOpenCashDrawer_MouseHover(object sender, EventArgs e)
        {
            SAL_pbxOpenCashDrawer.Image = Properties.Resources.drawer_open01_up;
        }

        private void SAL_pbxOpenCashDrawer_MouseDown(object sender, MouseEventArgs e)
        {
            SAL_pbxOpenCashDrawer.Image = Properties.Resources.drawer_open01;
        }

        private void SAL_pbxOpenCashDrawer_MouseLeave(object sender, EventArgs e)
        {
            SAL_pbxOpenCashDrawer.Image = Properties.Resources.drawer_open01;
        }

        private void SAL_pbxOpenCashDrawer_Click(object sender, EventArgs e)
        {
            // When opening is allowed, the drawer is opened through UTIL_Pos on a fresh
            // connection. Any exception is caught and ignored, so a failed open shows no message.
            if (SAL_allowOpenCashDrawer == true)
            {
                try
                {
                    UTIL_Pos dtoPos = new UTIL_Pos();
                    dtoPos.Connection = NewDbConnection();
                    dtoPos.dbOpen();
                    dtoPos.OpenCashDrawer();
                    dtoPos.dbClose();
                }
                catch
                {
                }
            }
            else
            {
                // Without permission, only the supervisor validation dialog is shown in
                // OpenCashDrawer mode. This handler does nothing further after the dialog closes.
                form_SupervisorValidation frmSupervisorPassword = new form_SupervisorValidation(SupervisorValidation.OpenCashDrawer);
                frmSupervisorPassword.ShowDialog();
                frmSupervisorPassword.Dispose();
            }
            
        }

        private void SAL_pbxAutoPrintSetting_MouseHover(object sender, EventArgs e)
        {
            SAL_pbxAutoPrintSetting.Image = Properties.Resources.ico_print_setting01_up;
        }

        private void SAL_pbxAutoPrintSetting_MouseDown(object sender, MouseEventArgs e)
        {
            SAL_pbxAutoPrintSetting.Image = Properties.Resources.ico_print_setting01;
        }

        private void SAL_pbxAutoPrintSetting_MouseLeave(object sender, EventArgs e)
        {
            SAL_pbxAutoPrintSetting.Image = Properties.Resources.ico_print_setting01;
        }

        private void SAL_pbxAutoPrintSetting_Click(object sender, EventArgs e)
        {
            form_ChangePrintDefault frm = new form_ChangePrintDefault();
            // FormClosed is attached before ShowDialog, so frm_changePrintDefault_FormClosed runs
            // when the dialog closes, before Dispose.
            frm.FormClosed += new FormClosedEventHandler(frm_changePrintDefault_FormClosed);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void SAL_pbxIsProductSet_Click(object sender, EventArgs e)
        {
            // The set-product dialog receives the current item code, read at the moment of the
            // click.
            form_SetProduct frmSetProduct = new form_SetProduct(SAL_get_item_code());
            frmSetProduct.ShowDialog();
            frmSetProduct.Dispose();
        }

        private void SAL_imbOptions_ImageButtonMouseClick()
        {
            form_POS_Options frmPosOptions = new form_POS_Options();
            frmPosOptions.ShowDialog();
            frmPosOptions.Dispose();
        }

        private void SAL_imbChangePrice_ImageButtonMouseClick()
        {
            // Price changes are unlocked only if the supervisor dialog raises
            // AllowChangedPriceWhileSelling while it is open. Closing it without that event leaves
            // the price rules unchanged.
            form_SupervisorValidation frmSupervisorPassword = new form_SupervisorValidation(SupervisorValidation.ChangePriceWhileSelling);
            frmSupervisorPassword.AllowChangedPriceWhileSelling += new AllowChangedPriceWhileSellingHandler(formSupervisorPassword_AllowChangedPriceWhileSelling);
            frmSupervisorPassword.ShowDialog();
            frmSupervisorPassword.Dispose();
        }

        private void formSupervisorPassword_AllowChangedPriceWhileSelling()
        {
            // Sets the temporary permission before SAL_reset_priceSource, so the reset sees the
            // permission already granted.
            SAL_tempAllowChangePriceWhileSelling = true;
            SAL_reset_priceSource();
        }

        private void SAL_imbDiscount_ImageButtonMouseClick()
        {
            form_SupervisorValidation frmSupervisorPassword = new form_SupervisorValidation(SupervisorValidation.DiscountWhileSelling);
            frmSupervisorPassword.AllowDiscountWhileSelling += new AllowDiscountWhileSellingHandler(formSupervisorPassword_AllowDiscountWhileSelling);
            frmSupervisorPassword.ShowDialog();
            frmSupervisorPassword.Dispose();
        }

        private void formSupervisorPassword_AllowDiscountWhileSelling()
        {
            // Sets the temporary discount permission first, then resets the discount controls. It
            // then reapplies the row and bill discount formats for the current page from the
            // per-page mode arrays.
            SAL_tempAllowDiscountWhileSelling = true;
            SAL_reset_form_allowDiscountWhileSelling();
            SAL_set_row_discount_mode_format(SAL_fvmRowDiscountMode[SAL_pageNumber]);
            SAL_set_bill_discount_mode_format(SAL_fvmBillDiscountMode[SAL_pageNumber]);
            
        }

        #region GRT_btGrNo_and_InvoiceNo

        private void GRT_btNewGr_Click(object sender, EventArgs e)
        {
            // Clicking the new button switches the goods-return screen to new mode.
            GRT_switch_to_new_mode();
        }

        private void GRT_tsmiGrCurrentMonth_Click(object sender, EventArgs e)
        {
            // The period menu items pass 0 through 4 to GRT_change_gr_filter_mode1: current month,
            // current year, last two years, last three years and all time.
            GRT_change_gr_filter_mode1(0);
        }

        private void GRT_tsmiGrCurrentYear_Click(object sender, EventArgs e)
        {
            GRT_change_gr_filter_mode1(1);
        }

        private void GRT_tsmiGrLast2Years_Click(object sender, EventArgs e)
        {
            GRT_change_gr_filter_mode1(2);
        }

        private void GRT_tsmiGrLast3Years_Click(object sender, EventArgs e)
        {
            GRT_change_gr_filter_mode1(3);
        }

        private void GRT_tsmiGrShowAllTime_Click(object sender, EventArgs e)
        {
            GRT_change_gr_filter_mode1(4);
        }

        private void GRT_tsmiGrHideInactive_Click(object sender, EventArgs e)
        {
            // Recomputes the goods-return number list's SqlWhereText from
            // GRT_get_gr_filter_sql_where, without changing the period or customer mode.
            GRT_mcc_listGrNo.SqlWhereText = GRT_get_gr_filter_sql_where();
        }

        private void GRT_tsmiGrByCustomer_Click(object sender, EventArgs e)
        {
            // Customer scope for the goods-return list: 0 for the current customer, 1 for all
            // customers.
            GRT_change_gr_filter_mode2(0);
        }

        private void GRT_tsmiGrAllCustomer_Click(object sender, EventArgs e)
        {
            GRT_change_gr_filter_mode2(1);
        }

        private void GRT_tsmiInvCurrentMonth_Click(object sender, EventArgs e)
        {
            // Invoice list periods use the same 0 to 4 scale as the goods-return list, passed to
            // GRT_change_invoice_filter_mode1.
            GRT_change_invoice_filter_mode1(0);
        }

        private void GRT_tsmiInvCurrentYear_Click(object sender, EventArgs e)
        {
            GRT_change_invoice_filter_mode1(1);
        }

        private void GRT_tsmiInvLast2Years_Click(object sender, EventArgs e)
        {
            GRT_change_invoice_filter_mode1(2);
        }

        private void GRT_tsmiInvLast3Years_Click(object sender, EventArgs e)
        {
            GRT_change_invoice_filter_mode1(3);
        }

        private void GRT_tsmiInvShowAllTime_Click(object sender, EventArgs e)
        {
            GRT_change_invoice_filter_mode1(4);
        }

        #endregion

        #region GRT_Group_Customer_Info

        private void GRT_atcCustomerName_Enter(object sender, EventArgs e)
        {
            // The customer name tip is visible only while the name control has focus.
            GRT_lbTipCustomerName.Visible = true;
        }

        private void GRT_atcCustomerName_Leave(object sender, EventArgs e)
        {
            GRT_lbTipCustomerName.Visible = false;
        }

        #endregion

        #region GRT_Group_For_Detail

        private void GRT_dgvItemList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The flag lets rows be entered by code, for example while the grid is loading,
            // without the detail fields being refilled.
            if (GRT_SwitchOn_dgvItemList_RowEnter == true)
            {
                // RowEnter comes before the selection moves, and the fields are filled from the selected row.
                GRT_dgvItemList.Rows[e.RowIndex].Selected = true;
                GRT_dgvItemList_row_selected();
            }
        }

        private void GRT_tbx_row_returnQty_Validating(object sender, CancelEventArgs e)
        {
            if (GRT_SwitchOn_tbxReturnQty_Validating == true)
            {
                // Keeps the last accepted text, because the validation helper receives
                // GRT_prevReturnQty by ref and may change it.
                string qty = GRT_prevReturnQty;

                if(UTIL_ControlHelper.TextBoxDecimalValidate(ref GRT_tbx_row_returnQty, ref GRT_prevReturnQty))
                {
                    decimal n = GRT_get_returnQty();
                    // A quantity equal to GRT_pendingQty is accepted; only a larger one is
                    // refused. For example, with 5 pending and 2 previously accepted, typing 7
                    // shows the warning with 5 and puts 2 back in the box.
                    if (n > GRT_pendingQty)
                    {
                        // The warning message ends with the pending quantity, formatted with
                        // APP_Config.QtyDecimal decimal places.
                        if (MessageBox.Show("จำนวนรับคืนจะต้องไม่เกินจำนวนที่ขายไปหรือจำนวนที่ยังสามารถรับคืนได้" + System.Environment.NewLine +
                                        "คือ " + UTIL_Data.ToProperText(GRT_pendingQty, APP_Config.QtyDecimal), APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            // Both the stored previous value and the box are restored to the saved
                            // text, so the next validation compares against the accepted value.
                            GRT_prevReturnQty = qty;
                            GRT_tbx_row_returnQty.Text = qty;
                            GRT_tbx_row_returnQty.Focus();
                            GRT_tbx_row_returnQty.SelectAll();
                        }
                    }
                }
                else
                {
                    // Invalid text keeps the user in the box by refocusing it and selecting all.
                    // e.Cancel is never set; calls to Focus pull focus back instead.
                    GRT_tbx_row_returnQty.Focus();
                    GRT_tbx_row_returnQty.SelectAll();
                }                
            }
        }

        private void GRT_tbx_row_returnQty_Validated(object sender, EventArgs e)
        {
            if (GRT_SwitchOn_tbxReturnQty_Validated == true)
            {
                // Recalculation runs only after Validating has finished without the event being
                // cancelled, and only while its flag is on.
                GRT_recalc_returnQty();                
            }
        }

        private void GRT_tbx_row_returnQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Moving focus to the record button makes the quantity box lose focus, which runs
                // its Validating and Validated handlers before the row can be recorded.
                GRT_btRecordRow.Focus(); 
            }
        }

        private void GRT_btRecordRow_MouseHover(object sender, EventArgs e)
        {
            // Only hover shows the "_up" image; press, release and leave all show the plain
            // bt_circle_down image.
            GRT_btRecordRow.Image = Properties.Resources.bt_circle_down_up;
        }

        private void GRT_btRecordRow_MouseDown(object sender, MouseEventArgs e)
        {
            GRT_btRecordRow.Image = Properties.Resources.bt_circle_down;
        }

        private void GRT_btRecordRow_MouseUp(object sender, MouseEventArgs e)
        {
            GRT_btRecordRow.Image = Properties.Resources.bt_circle_down;
        }

        private void GRT_btRecordRow_MouseLeave(object sender, EventArgs e)
        {
            GRT_btRecordRow.Image = Properties.Resources.bt_circle_down;
        }

        private void GRT_btRecordRow_Click(object sender, EventArgs e)
        {
            // The id comes from the selected item row. Values of zero or below skip posting.
            int invId = GRT_get_dgvItemList_selected_invoiceDetailId();
            if (invId > 0)
            {
                
                if (GRT_post_goodsReturnRow(invId) == true)
                {
                    // The alert control's ReadCheckers is called only after a row posts
                    // successfully.
                    ctl_info_alert.ReadCheckers();
                }
            }
        }

        private void GRT_dgvReturnList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void GRT_dgvReturnList_SelectionChanged(object sender, EventArgs e)
        {
            // The flag blocks edit mode while the selection is being changed by code.
            if (GRT_SwitchOn_dgvReturnList_SelectionChanged == true)
            {
                // HasSelectedRow returns a row index, and -1 when no row with a "grRowId" cell is
                // selected.
                int intSelectedRowIndex = UTIL_DataGridViewHelper.HasSelectedRow(ref GRT_dgvReturnList, "grRowId");
                if (intSelectedRowIndex > -1)
                {
                    GRT_dgvReturnList_row_edit();
                }
            }
        }

        private void GRT_dgvReturnList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string colName = GRT_dgvReturnList.Columns[e.ColumnIndex].Name;
            // Column-header clicks pass RowIndex -1 and were left above. The id and item code are
            // read before the column is checked, so every content click needs valid cells.
            int rowId = UTIL_Data.ToInt32(GRT_dgvReturnList["grRowId", e.RowIndex].Value);
            string itemCode = GRT_dgvReturnList["itemCode", e.RowIndex].Value.ToString();

            // Only the "remove" column acts; other content clicks fall to default after the id and
            // item code are read.
            switch (colName)
            {
                case "remove":
                    // The Yes/No prompt names the item code, and removal proceeds only on Yes.
                    if (MessageBox.Show("แน่ใจว่าต้องการลบรายการรับคืนสินค้ารหัส " + itemCode + " ออกจากใบรับคืนหรือไม่", "ลบรายการรับคืนสินค้า", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        
                        // The row is removed by its grid index. On failure, the error box adds
                        // GRT_rowErrMsg after a blank line when that message is not empty.
                        if (GRT_remove_goodsReturnRow(e.RowIndex) == false)
                        {
                            MessageBox.Show("ไม่สามารถดำเนินการถอนรายการรับคืนสินค้าได้ !" + 
                                (GRT_rowErrMsg != string.Empty ? System.Environment.NewLine + System.Environment.NewLine + GRT_rowErrMsg : string.Empty)
                                , APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region GRT_Group_Return_Data

        private void GRT_btReturn_Click(object sender, EventArgs e)
        {
            // ReadCheckers runs only when the goods return is submitted successfully.
            if (GRT_submit_goodsReturn() == true)
            {
                ctl_info_alert.ReadCheckers();
            }
        }

        private void GRT_dtpReturnDate_ValueChanged(object sender, EventArgs e)
        {
            // Every change of the return date is written straight to the database for the current
            // goods-return number. This includes values set by code, since ValueChanged fires for
            // those too, and no switch flag gates this handler.
            DTO_GoodsReturn dtoGoodsReturn = new DTO_GoodsReturn();
            dtoGoodsReturn.Connection = NewDbConnection();
            dtoGoodsReturn.dbOpen();
            dtoGoodsReturn.SetReturnDate(GRT_get_grNo(), GRT_dtpReturnDate.Value);
            dtoGoodsReturn.dbClose();
        }


        #endregion

        #region GRT_Group_From_Export

        private void GRT_tbx_row_returnQty_TextChanged(object sender, EventArgs e)
        {
            // The record button's state is checked again on every text change in the return
            // quantity box, not only after validation.
            GRT_test_btRecordRow();
        }

        #endregion



        #region CRC_Group_Owner

        private void CRC_dgvCardOwner_SelectionChanged(object sender, EventArgs e)
        {
            // The flag lets the grid reload or reselect by code without the edit fields being
            // refilled.
            if (CRC_switchOn_dgvCardOwner_SelectionChanged == true)
            {
                int intSelectedRowIndex = UTIL_DataGridViewHelper.HasSelectedRow(ref CRC_dgvCardOwner, "cardOwnerCode");

                if (intSelectedRowIndex > -1)
                {
                    // Selecting an owner puts the record control in edit mode and enables removal
                    // before the data is loaded.
                    CRC_ctlRecordMode1.SetModeEdit();
                    CRC_btRemoveOwner.Enabled = true;
                    string strCardOwnerCode = CRC_dgvCardOwner["cardOwnerCode", intSelectedRowIndex].Value.ToString();
                    DTO_Fin_CardOwner dtoCardOwner = new DTO_Fin_CardOwner();
                    dtoCardOwner.Connection = NewDbConnection();
                    dtoCardOwner.dbOpen();
                    // Single quotes in the code are doubled to keep the SQL literal intact; for
                    // example, O'B becomes O''B. The query matches card_owner_code exactly.
                    DataTable dtbData = dtoCardOwner.GetDataTable(new string[] { "*" }, "card_owner_code='" + strCardOwnerCode.Replace("'", "''") + "'", new string[] { "card_owner_code" });

                    // If no row comes back, the text boxes keep their earlier values. The
                    // connection is closed and the sample is refreshed in either case.
                    if (dtbData.Rows.Count > 0)
                    {
                        CRC_tbxCardOwnerCode.Text = dtbData.Rows[0]["card_owner_code"].ToString();
                        CRC_tbxCardOwnerName.Text = dtbData.Rows[0]["card_owner_name"].ToString();
                        CRC_tbxCardOwnerNameEn.Text = dtbData.Rows[0]["card_owner_name_en"].ToString();
                        CRC_tbxCardName.Text = dtbData.Rows[0]["card_name"].ToString();
                        CRC_tbxCardNameEn.Text = dtbData.Rows[0]["card_name_en"].ToString();
                        CRC_cbxSuppress.Checked = UTIL_Data.ToBoolean(dtbData.Rows[0]["is_suppress"]);
                    }

                    dtoCardOwner.dbClose();
                    CRC_showSample();
                }
            }
        }

        private void CRC_btNewOwner_MouseHover(object sender, EventArgs e)
        {
            // The new owner button uses the same new-button images as the sale screen's new item
            // button.
            CRC_btNewOwner.Image = Properties.Resources.pic_bt_new_up;
        }

        private void CRC_btNewOwner_MouseDown(object sender, MouseEventArgs e)
        {
            CRC_btNewOwner.Image = Properties.Resources.pic_bt_new_dn;
        }

        private void CRC_btNewOwner_MouseUp(object sender, MouseEventArgs e)
        {
            CRC_btNewOwner.Image = Properties.Resources.pic_bt_new;
        }

        private void CRC_btNewOwner_MouseLeave(object sender, EventArgs e)
        {
            CRC_btNewOwner.Image = Properties.Resources.pic_bt_new;
        }

#endregion
    }
}
