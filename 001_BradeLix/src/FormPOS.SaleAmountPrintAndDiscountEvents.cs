/*
 * Event handlers for the sales tab of the POS form: they keep the line amount, unit price and row
 * discount boxes consistent with one another, act on the buttons in the sale detail grid, open the
 * price, photo, print and label dialogs, and swap button images as the mouse or focus moves. Most
 * state is held in arrays indexed by SAL_pageNumber, so each of the three sale pages keeps its own
 * field values (the SAL_fvm arrays), previous and old values, and SwitchOn flags. A handler does
 * its work only while its page's SwitchOn flag is true. Code that writes into a box clears that
 * box's flag first and sets it back afterwards, so writing one box does not start that box's own
 * handler. Many handlers open short-lived database objects with NewDbConnection, dbOpen and
 * dbClose around their calls.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing;


namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        /// <summary>
        /// A double-click resets prices only when the unit price box is editable. A read-only box
        /// ignores the click, so prices cannot be reset through it while price changes are locked.
        /// </summary>
        private void SAL_tbxUnitPrice_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if ((!(SAL_tbxUnitPrice.ReadOnly)))
            {
                SAL_setTo_default_allPrice();
            }
        }

        /// <summary>
        /// Works backwards from a line amount the user types to the unit price text. The path
        /// depends on the page's price source. The amount text is copied into SAL_fvmAmount at the
        /// end even when the switch is off, so the page's saved amount always follows the box,
        /// including changes made by code.
        /// </summary>
        private void SAL_tbxAmount_TextChanged(System.Object sender, System.EventArgs e)
        {
            // A false flag means code is writing the amount, so no unit price or discount is
            // recalculated from it.
            if ((SAL_SwitchOn_tbxAmount_TextChanged[SAL_pageNumber]))
            {
                // With quantity-based pricing the unit price box shows the database's level price,
                // plus any part of the typed amount that is above it.
                if ((SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.BySaleQuantity))
                {
                    // The typed text goes on only if it passes signed-decimal validation. This
                    // page's previous-amount slot is passed by ref together with the box.
                    if ((UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.SAL_tbxAmount, ref SAL_prev_tbxAmount[SAL_pageNumber])))
                    {
                        VO_Sale Sq = new VO_Sale();
                        Sq.Connection = NewDbConnection();
                        Sq.dbOpen();
                        decimal decFinalAmount = UTIL_Data.ToDecimal(SAL_tbxAmount.Text);
                        // Looks up the default price for the current item code, unit and quantity.
                        ItemLevelPriceInfo x = Sq.GetDefaultPriceByQuantity(SAL_get_item_code(), SAL_get_unit_id(), SAL_get_qty());
                        // Example: ItemLevelAmount 90 and ExceedAmount 10 give a first amount of
                        // 100. If 120 is typed, the two differ, the difference 120 - 90 = 30 is
                        // taken from the level amount, not from 100, and the box reads "90 + 30".
                        // If 100 is typed, the box reads just "90".
                        decimal decFirstAmount = x.ItemLevelAmount + x.ExceedAmount;
                        decimal decQtyDiffernceAmount = (decFinalAmount - x.ItemLevelAmount);

                        // The unit price handler is muted while its text is written, so it does
                        // not feed back into the amount. The flag must be set back to true, as two
                        // lines below.
                        SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber] = false;
                        SAL_tbxUnitPrice.Text = UTIL_Data.ToProperText(x.ItemLevelAmount, APP_Config.CurrencyDecimalShow, true);
                        if ((decFirstAmount != decFinalAmount))
                        {
                            SAL_tbxUnitPrice.Text += " + " + UTIL_Data.ToProperText(decQtyDiffernceAmount, APP_Config.CurrencyDecimalShow, true);
                        }
                        SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber] = true;
                        Sq.dbClose();
                    }
                }
                else
                {
                    // On other price sources the unit price is the amount divided by the quantity,
                    // rounded to CurrencyDecimal places. For example, 100 over a quantity of 3
                    // with two decimals gives 33.33.
                    decimal decUnitPrice = 0;
                    decimal decFinalAmount = UTIL_Data.ToDecimal(SAL_tbxAmount.Text);
                    // A zero quantity would throw DivideByZeroException, so the unit price stays 0
                    // in that case.
                    if (((SAL_get_qty() != 0)))
                    {
                        decUnitPrice = Math.Round((decFinalAmount / SAL_get_qty()), APP_Config.CurrencyDecimal);
                    }
                    SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber] = false;
                    SAL_tbxUnitPrice.Text = UTIL_Data.ToProperText(decUnitPrice, APP_Config.CurrencyDecimalShow, true);
                    SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber] = true;
                }
                // The row discount depends on the line amount, so it is recalculated after either
                // path.
                SAL_recalc_rowDiscount();
            }
            SAL_fvmAmount[SAL_pageNumber] = SAL_tbxAmount.Text;
        }

        private void SAL_tbxAmount_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((SAL_SwitchOn_tbxAmount_Validating[SAL_pageNumber]))
            {
            }
        }

        private void SAL_tbxAmount_Validated(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Acts on grid button columns by column name. A click on the header row gives a row index
        /// of -1 and is ignored, because the grid cannot be indexed with it.
        /// </summary>
        private void SAL_dgvSaleDetail_CellContentClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string strColumnName = SAL_dgvSaleDetail.Columns[e.ColumnIndex].Name;
            int intInvoiceDetailId = 0;
            switch (strColumnName)
            {
                // The product set detail dialog opens only for rows flagged isSet. Clicks on other
                // rows do nothing.
                case "isSetButton":
                    {
                        bool bolIsSet = UTIL_Data.ToBoolean(SAL_dgvSaleDetail["isSet", e.RowIndex].Value);
                        if ((bolIsSet))
                        {
                            string strLotNo = SAL_dgvSaleDetail["lotNo", e.RowIndex].Value.ToString();
                            decimal decQty = UTIL_Data.ToDecimal(SAL_dgvSaleDetail["qty", e.RowIndex].Value);
                            string strUnitId = SAL_dgvSaleDetail["unitId", e.RowIndex].Value.ToString();
                            form_pos_productSetDetail frm = new form_pos_productSetDetail(strLotNo, decQty, strUnitId);
                            // The dialog's bottom-right corner is placed 4 pixels past the grid's
                            // bottom-right corner on screen. The grid position is found by adding
                            // the offsets of the form, the tab control and the tab page.
                            frm.Location = new Point(this.Left + tabControl1.Left + tabPagePOS.Left + SAL_dgvSaleDetail.Right - frm.Width + 4, this.Top + tabControl1.Top + tabPagePOS.Top + SAL_dgvSaleDetail.Bottom - frm.Height + 4);
                            // ShowDialog blocks until the dialog closes. A modal form is not
                            // disposed when it closes, so Dispose is called here.
                            frm.ShowDialog();
                            frm.Dispose();
                        }
                        break;
                    }
                // Puts the clicked row into edit mode. The item and the row's detail values are
                // loaded into the input fields, the grid is reformatted and the mode label is
                // updated. A maximized grid is shrunk so the fields can be seen, and focus goes to
                // quantity with its text selected.
                case "edit":
                    {
                        intInvoiceDetailId = UTIL_Data.ToInt32(SAL_dgvSaleDetail["invoiceDetailId", e.RowIndex].Value);
                        SAL_set_detailInputMode_edit();
                        SAL_retrieve_edit_item(intInvoiceDetailId);
                        SAL_retrieve_edit_detail_data(e.RowIndex, intInvoiceDetailId);
                        SAL_set_dgv_saledetail_row_format();
                        SAL_set_detail_input_mode_label_text();
                        if ((SAL_saleDetailMaximize))
                            SAL_dgvSaleDetail_Minimize();

                        SAL_tbxQty.Focus();
                        SAL_tbxQty.SelectAll();
                        break;
                    }
                // Deletion runs only after the user confirms the prompt that names the item code.
                // The database row is removed first, using this page's post-invoice flag, and then
                // the grid row.
                case "delete":
                    {
                        intInvoiceDetailId = UTIL_Data.ToInt32(SAL_dgvSaleDetail["invoiceDetailId", e.RowIndex].Value);
                        string strItemCode = SAL_dgvSaleDetail["itemCode", e.RowIndex].Value.ToString();

                        DTO_Sal_InvoiceDetail Ti = new DTO_Sal_InvoiceDetail();
                        Ti.Connection = NewDbConnection();
                        Ti.dbOpen();
                        VO_Sale Sq = new VO_Sale();
                        Sq.Connection = NewDbConnection();
                        Sq.dbOpen();
                        // The database objects are opened before the prompt and closed after it,
                        // whatever the answer.
                        if (MessageBox.Show("ต้องการลบสินค้ารหัส '" + strItemCode + "' ออกจากรายการขายหรือไม่ ?", APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            Sq.RemoveRow(intInvoiceDetailId, SAL_isPostInvoice[SAL_pageNumber]);
                            SAL_dgvSaleDetail_removeRow(e.RowIndex);

                            // The level price for this item code on the invoice is tested again,
                            // because removing a line can change it.
                            SAL_test_changeLevelPrice(SAL_get_invoice_no(), strItemCode, 0);

                            // The remaining rows' bill discount is reviewed only when the invoice
                            // has one.
                            if ((SAL_has_billDiscount()))
                                SAL_review_dgvSaleDetail_AffectedBillDiscount();


                            // Any temporary permission to change a price or discount is cleared.
                            // The input area then goes back to new-row mode with a quantity of 1.
                            SAL_tempAllowChangePriceWhileSelling = false;
                            SAL_tempAllowDiscountWhileSelling = false;

                            SAL_set_detailInputMode_new();
                            SAL_goto_enter_by_field();
                            SAL_set_detail_input_mode_label_text();
                            SAL_tbxQty.Text = "1";
                        }
                        Sq.dbClose();
                        Ti.dbClose();
                        break;
                    }

                // Opens a label dialog. Each of its two branches chooses between the set label
                // dialog and the single label dialog, and both dialogs report back through the
                // same status handler.
                case "printLabel":
                    {
                        // When SAL_saleDetailGroupRow is set, the detail id is not read from the
                        // invoiceDetailId column. It is looked up from the invoice number and the
                        // row's seqNo. Whether the row is a set is then decided by asking whether
                        // the row's lot number is a parent lot.
                        if ((SAL_saleDetailGroupRow))
                        {
                            intInvoiceDetailId = SAL_getInvoiceDetailId(SAL_get_invoice_no(), UTIL_Data.ToInt32(SAL_dgvSaleDetail["seqNo", e.RowIndex].Value));

                            DTO_Sal_InvoiceDetail Ti = new DTO_Sal_InvoiceDetail();
                            Ti.Connection = NewDbConnection();
                            Ti.dbOpen();
                            DTO_Mfg_productSet Tm = new DTO_Mfg_productSet();
                            Tm.Connection = NewDbConnection();
                            Tm.dbOpen();
                            string strLotNo = Ti.GetLotNo(intInvoiceDetailId);
                            bool bolIsSetLot = Tm.IsParentLot(strLotNo);
                            if ((bolIsSetLot))
                            {
                                form_pos_productSet_drugLabelPrint frm = new form_pos_productSet_drugLabelPrint(intInvoiceDetailId, e.RowIndex);
                                frm.InvoiceRowDrugLabelStatusChanged += printPanel_DrugLabel_InvoiceRowDrugLabelStatusChanged;
                                frm.ShowDialog();
                                frm.Dispose();
                            }
                            else
                            {
                                printPanel_DrugLabel frm = new printPanel_DrugLabel(intInvoiceDetailId, e.RowIndex);
                                frm.InvoiceRowDrugLabelStatusChanged += printPanel_DrugLabel_InvoiceRowDrugLabelStatusChanged;
                                frm.ShowDialog();
                                frm.Dispose();
                            }
                            Ti.dbClose();
                            Tm.dbClose();
                        }
                        else
                        {
                            // Otherwise only the first row of an item unit opens a dialog, and
                            // clicks on its other rows do nothing. Here the isSet column picks the
                            // dialog.
                            bool bolIsSet = UTIL_Data.ToBoolean(SAL_dgvSaleDetail["isSet", e.RowIndex].Value);
                            bool bolIsFirstRowOfItemUnit = UTIL_Data.ToBoolean(SAL_dgvSaleDetail["isFirstRowOfItemUnit", e.RowIndex].Value);
                            if ((bolIsFirstRowOfItemUnit))
                            {
                                intInvoiceDetailId = UTIL_Data.ToInt32(SAL_dgvSaleDetail["invoiceDetailId", e.RowIndex].Value);

                                if ((bolIsSet))
                                {
                                    form_pos_productSet_drugLabelPrint frm = new form_pos_productSet_drugLabelPrint(intInvoiceDetailId, e.RowIndex);
                                    frm.InvoiceRowDrugLabelStatusChanged += printPanel_DrugLabel_InvoiceRowDrugLabelStatusChanged;
                                    frm.ShowDialog();
                                    frm.Dispose();
                                }
                                else
                                {
                                    printPanel_DrugLabel frm = new printPanel_DrugLabel(intInvoiceDetailId, e.RowIndex);
                                    frm.InvoiceRowDrugLabelStatusChanged += printPanel_DrugLabel_InvoiceRowDrugLabelStatusChanged;
                                    frm.ShowDialog();
                                    frm.Dispose();
                                }
                            }
                        }
                        break;
                    }

            }
        }

        /// <summary>
        /// Called by the label dialogs when a row's label state changes. The flag is saved with
        /// SetIsSetLabel, and the image in the printLabel cell is switched between the checked and
        /// unchecked label icons. RowIndex is the grid row the dialog was opened with.
        /// </summary>
        private void printPanel_DrugLabel_InvoiceRowDrugLabelStatusChanged(
            InvoiceRowDrugLabelStatusChangedArgs e)
        {
            DTO_Sal_InvoiceDetail Ti = new DTO_Sal_InvoiceDetail();
            Ti.Connection = NewDbConnection();
            Ti.dbOpen();
            Ti.SetIsSetLabel(e.InvoiceDetailId, e.HasDrugLabel);
            Ti.dbClose();
            DataGridViewImageCell imgCell = (DataGridViewImageCell)SAL_dgvSaleDetail["printLabel", e.RowIndex];
            if ((e.HasDrugLabel))
            {
                imgCell.Value = BradeLix.Properties.Resources.grid_bt_label01_check;
            }
            else
            {
                imgCell.Value = BradeLix.Properties.Resources.grid_bt_label01;
            }
        }
        
        /// <summary>
        /// A new location changes the available quantity, so that is refreshed. The location is
        /// saved for this page, and the add-row button is re-tested against the new values.
        /// </summary>
        private void SAL_mccLoc_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((SAL_SwitchOn_mccLoc_TextChanged[SAL_pageNumber]))
            {
                SAL_set_value_tbxAvail();
                SAL_fvmLoc[SAL_pageNumber] = SAL_mccLoc.Text;
                SAL_test_addrow_button();
            }
        }

        private void SAL_btRecordRow_Click(System.Object sender, System.EventArgs e)
        {
            // Records the row being entered, passing an empty string.
            SAL_record_row(string.Empty);
        }

        /// <summary>
        /// Opens the sale bill print dialog for the current invoice number and disposes it after it
        /// closes.
        /// </summary>
        private void SAL_print()
        {
            printPanel_SaleBills frm = new printPanel_SaleBills(SAL_get_invoice_no());

            frm.ShowDialog();
            frm.Dispose();
        }
        
        private void SAL_btPrint_Click(System.Object sender, System.EventArgs e)
        {
            SAL_print();
        }


        /// <summary>
        /// Shows the product photo only when SAL_ProductPhotoValid is true. The bare catch turns
        /// any exception from the lookup, the image form or its display into the same warning that
        /// the file cannot be found.
        /// </summary>
        private void SAL_pbxProduct_Click(System.Object sender, System.EventArgs e)
        {
            if ((SAL_ProductPhotoValid))
            {
                try
                {
                    DTO_Item Ti = new DTO_Item();
                    Ti.Connection = NewDbConnection();
                    Ti.dbOpen();
                    formShowImage frm = new formShowImage("products", Ti.GetPhotoFileName(SAL_get_item_code()), BradeLix.Properties.Resources.pic_no_image);
                    Ti.dbClose();
                    frm.TitleText = "(" + SAL_get_item_code() + ") " + SAL_get_trade_name();
                    frm.ShowDialog();
                    frm.Dispose();
                }
                catch
                {
                    MessageBox.Show("ไม่พบไฟล์ที่ต้องการ ไม่สามารถแสดงภาพได้", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Resets the bottom bar when the form this handler is attached to closes.
        /// </summary>
        private void frm_changePrintDefault_FormClosed(Object sender, FormClosedEventArgs e)
        {
            SAL_reset_bottomBar();
        }


        /// <summary>
        /// The three page buttons map to page indexes 0, 1 and 2. These are the indexes used by
        /// every per-page array.
        /// </summary>
        private void SAL_pbxPage1_Click(System.Object sender, System.EventArgs e)
        {
            SAL_GotoPage(0);
        }

        private void SAL_pbxPage2_Click(System.Object sender, System.EventArgs e)
        {
            SAL_GotoPage(1);
        }

        private void SAL_pbxPage3_Click(System.Object sender, System.EventArgs e)
        {
            SAL_GotoPage(2);
        }

        /// <summary>
        /// Copies typed text into the page's saved field value. When the switch is off, the change
        /// came from code, and the saved value is left as it was.
        /// </summary>
        private void SAL_atcCustomerName_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((SAL_SwitchOn_atcCustomerName_TextChanged[SAL_pageNumber]))
            {
                SAL_fvmCustomerName[SAL_pageNumber] = SAL_atcCustomerName.Text;
            }
        }
     
        private void SAL_tbxCustomerTypeName_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((SAL_SwitchOn_tbxCustomerTypeName_TextChanged[SAL_pageNumber]))
            {
                SAL_fvmCustomerTypeName[SAL_pageNumber] = SAL_tbxCustomerTypeName.Text;
            }
        }
     
        private void SAL_atcTradeName_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((SAL_SwitchOn_atcTradeName_TextChanged[SAL_pageNumber]))
            {
                SAL_fvmTradeName[SAL_pageNumber] = SAL_atcTradeName.Text;
            }
        }
     
        private void SAL_atcGenericName_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((SAL_SwitchOn_atcGenericName_TextChanged[SAL_pageNumber]))
            {
                SAL_fvmGenericName[SAL_pageNumber] = SAL_atcGenericName.Text;
            }
        }
     
        private void SAL_tbxTotalAmount_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((SAL_SwitchOn_tbxTotalAmount_TextChanged[SAL_pageNumber]))
            {
                SAL_fvmTotalAmount[SAL_pageNumber] = SAL_tbxTotalAmount.Text;
            }
        }

        private void SAL_tbxNetAmountIncVat_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((SAL_SwitchOn_tbxNetAmountIncVat_TextChanged[SAL_pageNumber]))
            {
                SAL_fvmNetAmountIncVat[SAL_pageNumber] = SAL_tbxNetAmountIncVat.Text;
            }
        }
     
        /// <summary>
        /// The price list dialog opens only when both an item code and a unit are set. It is given
        /// this page's remembered price choice (customer type, minimum quantity, mode) and price
        /// source, so it can start from the current selection.
        /// </summary>
        private void SAL_showUnitPrice()
        {
            if ((SAL_get_item_code() != string.Empty &&
                SAL_get_unit_id() != string.Empty))
            {
                form_ItemPrice frm = new form_ItemPrice(
                    SAL_get_item_code(),
                    SAL_get_selected_lot_no(),
                    SAL_get_unit_id(),
                    SAL_get_customer_id(),
                    SAL_get_invoice_no(),
                    SAL_memSelectedPriceCustomerType[SAL_pageNumber],
                    SAL_memSelectedPriceMinQty[SAL_pageNumber],
                    SAL_memSelectedPriceMode[SAL_pageNumber],
                    SAL_fvmPriceSource[SAL_pageNumber]);

                frm.PriceSelected += frmItemPrice_PriceSelected;
                frm.IM_OpenLotInfo += frmItemPrice_IM_OpenLotInfo;
                // The dialog is placed 70 pixels to the right of the point where its width,
                // measured left from the product data box's left edge, would end. It is set 65
                // pixels below the top of the tab page.
                frm.Location = new Point(this.Location.X + this.tabControl1.Left + this.tabPagePOS.Left + this.SAL_gpxProductInfo.Left + this.SAL_gpxProductData.Left - frm.Width + 70, this.Location.Y + this.tabControl1.Top + this.tabPagePOS.Top + 65);
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        /// <summary>
        /// Passes a lot-info request from the price dialog on as this form's own IM_OpenLotInfo
        /// event, with a new args object. If nothing has subscribed, the request is dropped.
        /// </summary>
        private void frmItemPrice_IM_OpenLotInfo(IM_OpenLotInfoArgs e)
        {
            IM_OpenLotInfoArgs x = new IM_OpenLotInfoArgs(e.ItemCode, e.LotNo);
            if (IM_OpenLotInfo != null)
                this.IM_OpenLotInfo(x);
        }

        /// <summary>
        /// Stores the chosen price options for this page. For any price mode other than
        /// NormalPrice, when the page uses quantity-based pricing, BySaleQuantity is also saved as
        /// the customer's price source.
        /// </summary>
        private void frmItemPrice_PriceSelected(PriceSelectedArgs e)
        {
            SAL_memSelectedPriceCustomerType[SAL_pageNumber] = e.SelectedCustomerType;
            SAL_memSelectedPriceMinQty[SAL_pageNumber] = e.SelectedMinQty;
            SAL_memSelectedPriceMode[SAL_pageNumber] = e.SelectedPriceMode;
            if ( (e.SelectedPriceMode != SpecialPriceModeType.NormalPrice) )
            {
                if ((SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.BySaleQuantity))
                {
                    DTO_Customer Tc = new DTO_Customer();
                    Tc.SetConnection(null, null);
                    Tc.SetPriceSource(SAL_get_customer_id(), PriceSource.BySaleQuantity);
                    Tc.CloseConnection(null);
                }
            }
            // The unit price is written with its handler muted. It is then copied into the page's
            // saved value, its colour is set from the price mode, and the item amount is
            // recalculated from it.
            SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber] = false;
            SAL_tbxUnitPrice.Text = UTIL_Data.ToProperText(e.SelectedUnitPrice, APP_Config.CurrencyDecimalShow, true);
            SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber] = true;

            SAL_fvmUnitPrice[SAL_pageNumber] = SAL_tbxUnitPrice.Text;

            SAL_set_tbxUnitPrice_color(SAL_memSelectedPriceMode[SAL_pageNumber]);
            SAL_formRecalc_item_amount();

            // A temporary permission to change the price is used up by a single price choice. When
            // price changes are not normally allowed, the flag is cleared and the price source is
            // reset.
            if ((!(SAL_allowChangePriceWhileSelling) && SAL_tempAllowChangePriceWhileSelling))
            {
                SAL_tempAllowChangePriceWhileSelling = false;
                SAL_reset_priceSource();
            }
        }

         

        /// <summary>
        /// Reads the default sale customer id saved for APP_Config.ClientId and shows it in a
        /// message box.
        /// </summary>
        private void SAL_tsmiShowDefaultCustomer_Click(System.Object sender, System.EventArgs e)
        {
            DTO_Sys_ComSetting Tc = new DTO_Sys_ComSetting();
            Tc.Connection = NewDbConnection();
            Tc.dbOpen();
            MessageBox.Show("รหัสลูกค้าที่ถูกตั้งเป็นค่าเริ่มต้นสำหรับการขาย คือ" + Environment.NewLine +
                Tc.GetComSettingString(APP_Config.ClientId, ComSetting.PosDefaultCustomerId), "รหัสลูกค้าเริ่มต้น", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Tc.dbClose();
        }

        private void SAL_tsmiSetToDefaultCustomer_Click(System.Object sender, System.EventArgs e)
        {
            // Saves the default customer id and then updates the menu caption to show the id that
            // is now set.
            SAL_save_comSetting_DefaultCustomerId();
            string strDefaultCustomerId = SAL_get_default_customer_id();
            SAL_tsmiSetToDefaultCustomer.Text = string.Format("ตั้งเป็นรหัสลูกค้าเริ่มต้น (ค่าที่ตั้งไว้ {0})", strDefaultCustomerId);
        }

        private void SAL_tsmiAutoSetDefaultCustomer_Click(System.Object sender, System.EventArgs e)
        {
            SAL_save_comSetting_AutoSetDefaultCustomer();
        }


        /// <summary>
        /// Pressing Enter loads a customer only if the typed id exists. An unknown id does nothing.
        /// A known id fills the customer fields, resets prices to that customer's defaults,
        /// refreshes the invoice list filter and, when auto-set is checked, saves it as the default
        /// before focus moves on.
        /// </summary>
        private void SAL_mccCustomerId_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return))
            {
                DTO_Customer Tc = new DTO_Customer();
                Tc.Connection = NewDbConnection();
                Tc.dbOpen();
                if ((Tc.CustomerExists(SAL_mccCustomerId.Text)))
                {
                    SAL_fill_customer_info();
                    SAL_setTo_default_allPrice();
                    SAL_mcc_listInvoiceNo.SqlWhereText = SAL_get_invoice_filter_sql_where(SAL_InvoiceFilterMode1[SAL_pageNumber]);
                    if ((SAL_tsmiAutoSetDefaultCustomer.Checked))
                    {
                        SAL_save_comSetting_DefaultCustomerId();
                    }
                    SAL_goto_enter_by_field();
                }
                Tc.dbClose();
            }
        }
  

        /// <summary>
        /// Keeps the discount amount as it was when the box was entered, so Leave can tell whether
        /// it changed.
        /// </summary>
        private void SAL_tbxRowDiscountAmount_Enter(object sender, System.EventArgs e)
        {
            SAL_old_tbxRowDiscountAmount[SAL_pageNumber] = SAL_tbxRowDiscountAmount.Text;
        }

        private void SAL_tbxRowDiscountAmount_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Checks the typed text as a decimal with up to CurrencyDecimal places, passing this
            // page's previous-value slot by ref.
            if ((SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[SAL_pageNumber]))
            {
                if ((UTIL_ControlHelper.TextBoxDecimalValidate(ref this.SAL_tbxRowDiscountAmount, ref SAL_prev_tbxRowDiscountAmount[SAL_pageNumber], APP_Config.CurrencyDecimal)))
                {
                }
            }
        }
   
        /// <summary>
        /// Enter moves focus to the record button. That move raises Leave first, so the discount is
        /// recalculated before recording.
        /// </summary>
        private void SAL_tbxRowDiscountAmount_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return))
            {
                SAL_btRecordRow.Focus();
            }
        }
 

        /// <summary>
        /// Works out the rate and net amount from a typed discount amount, but only while discounts
        /// are allowed, either always or for now.
        /// </summary>
        private void SAL_tbxRowDiscountAmount_Leave(object sender, System.EventArgs e)
        {
			if ((SAL_allowDiscountWhileSelling || SAL_tempAllowDiscountWhileSelling))
			{
                    decimal decOldDiscountAmount = UTIL_Data.ToDecimal(SAL_old_tbxRowDiscountAmount[SAL_pageNumber]);
                    decimal decRowDiscountAmount = SAL_get_row_discount_amount();
					// A zero discount is always recalculated, even when it did not change, so the
					// mode falls back to NotSet and the net amount is rewritten.
					if ((decRowDiscountAmount != decOldDiscountAmount || decRowDiscountAmount == 0))
					{
                    // Despite the names, decDiscountFinal holds the typed discount and
                    // decDiscountAmount holds the net amount. Example: a line of 250 with a
                    // discount of 25 gives a rate of 25*100/250 = 10 and a net of 225. A line
                    // amount of 0 leaves the rate at 0.
                    decimal decDiscountFinal = UTIL_Data.ToDecimal(SAL_tbxRowDiscountAmount.Text);
                    decimal decItemAmount = UTIL_Data.ToDecimal(SAL_tbxAmount.Text);
                    decimal decDiscountRate = 0;
                    if ((decItemAmount != 0))
                        decDiscountRate = Math.Round((decDiscountFinal * 100) / decItemAmount, APP_Config.DiscountRateDecimal);
                    decimal decDiscountAmount = decItemAmount - decDiscountFinal;

                    // The rate handler is muted while the rate is written, so this write does not
                    // start its validation.
                    SAL_SwitchOn_tbxRowDiscountRate_TextChanged[SAL_pageNumber] = false;
                    SAL_tbxRowDiscountRate.Text = UTIL_Data.ToProperText(decDiscountRate, APP_Config.DiscountRateDecimal);
                    SAL_SwitchOn_tbxRowDiscountRate_TextChanged[SAL_pageNumber] = true;
                    SAL_fvmRowDiscountRate[SAL_pageNumber] = SAL_tbxRowDiscountRate.Text;
                    SAL_fvmRowDiscountAmount[SAL_pageNumber] = SAL_tbxRowDiscountAmount.Text;
                    // A nonzero discount amount marks the row as discounted by amount. This
                    // decides how the row discount fields are formatted.
                    if ((decRowDiscountAmount != 0))
                        SAL_fvmRowDiscountMode[SAL_pageNumber] = DiscountMode.ByAmount;
                    else
                        SAL_fvmRowDiscountMode[SAL_pageNumber] = DiscountMode.NotSet;

                    SAL_set_row_discount_mode_format(SAL_fvmRowDiscountMode[SAL_pageNumber]);
                    SAL_tbxRowNetAmount.Text = UTIL_Data.ToProperText(decDiscountAmount, APP_Config.CurrencyDecimal, true);
				}
            }
            // A temporary discount permission lasts for one visit to the box and is used up here
            // even if nothing changed. The form's permission state is then restored, and the row
            // and bill discount fields are formatted again.
            if ((!SAL_allowDiscountWhileSelling && SAL_tempAllowDiscountWhileSelling))
            {
                SAL_tempAllowDiscountWhileSelling = false;
                SAL_reset_form_allowDiscountWhileSelling();
                SAL_set_row_discount_mode_format(SAL_fvmRowDiscountMode[SAL_pageNumber]);
                SAL_set_bill_discount_mode_format(SAL_fvmBillDiscountMode[SAL_pageNumber]);
            }
        }
   
    
        /// <summary>
        /// Keeps the rate as it was when the box was entered, so Leave can tell whether it changed.
        /// </summary>
        private void SAL_tbxRowDiscountRate_Enter(object sender, System.EventArgs e)
        {
            SAL_old_tbxRowDiscountRate[SAL_pageNumber] = SAL_tbxRowDiscountRate.Text;
        }

        private void SAL_tbxRowDiscountRate_TextChanged(System.Object sender, System.EventArgs e)
        {
            if ((SAL_SwitchOn_tbxRowDiscountRate_TextChanged[SAL_pageNumber]))
            {
                // Checks the typed text as a decimal with up to DiscountRateDecimal places,
                // passing this page's previous-rate slot by ref.
                if ((UTIL_ControlHelper.TextBoxDecimalValidate(ref this.SAL_tbxRowDiscountRate, ref SAL_prev_tbxRowDiscountRate[SAL_pageNumber], APP_Config.DiscountRateDecimal)))
                {
                }
            }
        }
   
        /// <summary>
        /// Enter moves focus to the record button, which raises Leave and its recalculation first.
        /// </summary>
        private void SAL_tbxRowDiscountRate_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return))
            {
                SAL_btRecordRow.Focus();
            }
        }

        /// <summary>
        /// Works out the discount amount and net amount from a typed rate, but only while discounts
        /// are allowed, either always or for now.
        /// </summary>
        private void SAL_tbxRowDiscountRate_Leave(object sender, System.EventArgs e)
        {
			if ((SAL_allowDiscountWhileSelling || SAL_tempAllowDiscountWhileSelling))
				{
                    decimal decOldDiscountRate = UTIL_Data.ToDecimal(SAL_old_tbxRowDiscountRate[SAL_pageNumber]);
                    decimal decRowDiscountRate = SAL_get_row_discount_rate();
                    // A zero rate is always recalculated so the mode resets to NotSet, as in the
                    // amount box.
                    if ((decRowDiscountRate != decOldDiscountRate || decRowDiscountRate == 0))
					{
                    decimal decDiscountRate = UTIL_Data.ToDecimal(SAL_tbxRowDiscountRate.Text);
                    decimal decItemAmount = UTIL_Data.ToDecimal(SAL_tbxAmount.Text);
                    // Example: a rate of 10 on a line of 250 gives a discount of 25 and a net of
                    // 225. With two currency decimals, a rate of 7.5 on 33.33 gives 2.49975, which
                    // rounds to 2.50, leaving a net of 30.83.
                    decimal decDiscountAmount = Math.Round(decDiscountRate * decItemAmount / 100, APP_Config.CurrencyDecimal);
                    decimal decDiscountFinal = decItemAmount - decDiscountAmount;

                    // The amount handler is muted while the amount is written, so this write does
                    // not start its validation.
                    SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[SAL_pageNumber] = false;
                    SAL_tbxRowDiscountAmount.Text = UTIL_Data.ToProperText(decDiscountAmount, APP_Config.CurrencyDecimal);
                    SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[SAL_pageNumber] = true;
                    SAL_fvmRowDiscountRate[SAL_pageNumber] = SAL_tbxRowDiscountRate.Text;
                    SAL_fvmRowDiscountAmount[SAL_pageNumber] = SAL_tbxRowDiscountAmount.Text;
                    if ((decRowDiscountRate != 0))
                        SAL_fvmRowDiscountMode[SAL_pageNumber] = DiscountMode.ByRate;
                    else
                        SAL_fvmRowDiscountMode[SAL_pageNumber] = DiscountMode.NotSet;

                    SAL_set_row_discount_mode_format(SAL_fvmRowDiscountMode[SAL_pageNumber]);
                    SAL_tbxRowNetAmount.Text = UTIL_Data.ToProperText(decDiscountFinal, APP_Config.CurrencyDecimalShow, true);
					}
                }
            // Uses up a temporary discount permission in the same way as the amount box, then
            // formats both discount areas again.
            if ((!(SAL_allowDiscountWhileSelling) && SAL_tempAllowDiscountWhileSelling))
            {
                SAL_tempAllowDiscountWhileSelling = false;
                SAL_reset_form_allowDiscountWhileSelling();
                SAL_set_row_discount_mode_format(SAL_fvmRowDiscountMode[SAL_pageNumber]);
                SAL_set_bill_discount_mode_format(SAL_fvmBillDiscountMode[SAL_pageNumber]);
            }
            
        }

        /// <summary>
        /// Suppresses barcode autocomplete and puts the cursor back in the barcode box. Neither
        /// barcode radio handler reads Checked, so each one sets its value whenever its button
        /// changes, in either direction.
        /// </summary>
        private void SAL_radBarcodeUsed_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SAL_atc_listBarcode.SuppressAutoComplete = true;
            SAL_atcBarcode.Focus();
            SAL_atcBarcode.SelectAll();
        }

        /// <summary>
        /// Turns barcode autocomplete back on and puts the cursor in the barcode box.
        /// </summary>
        private void SAL_radBarcodeNoUsed_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SAL_atc_listBarcode.SuppressAutoComplete = false;
            SAL_atcBarcode.Focus();
            SAL_atcBarcode.SelectAll();
        }

        /// <summary>
        /// The switch here is one flag shared by all pages. While it is off, a change made by code
        /// is neither saved as a setting nor allowed to move focus.
        /// </summary>
        private void SAL_cbxAutoAddRow_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((SAL_SwitchOn_cbxAutoAddRow_CheckedChanged))
            {
                SAL_save_comSetting_AutoAddRow(SAL_cbxAutoAddRow.Checked);
                SAL_goto_enter_by_field();
            }
        }

        /// <summary>
        /// The customer name tip is shown while the box has focus and hidden on Leave. BringToFront
        /// keeps it above the controls it overlaps.
        /// </summary>
        private void SAL_atcCustomerName_Enter(System.Object sender, System.EventArgs e)
        {
            SAL_lbTipCustomerName.Visible = true;
            SAL_lbTipCustomerName.BringToFront();
        }

        private void SAL_atcCustomerName_Leave(System.Object sender, System.EventArgs e)
        {
            SAL_lbTipCustomerName.Visible = false;
        }

        /// <summary>
        /// A click shows the tip again, because a click can come without a new Enter, and it
        /// selects the text so typing replaces it.
        /// </summary>
        private void SAL_atcCustomerName_Click(System.Object sender, System.EventArgs e)
        {
            SAL_lbTipCustomerName.Visible = true;
            SAL_lbTipCustomerName.BringToFront();
            SAL_atcCustomerName.SelectAll();
        }

        /// <summary>
        /// The save button shows its raised image on hover and on focus, and its pressed image on
        /// mouse down. Mouse up, mouse leave and focus leave all restore the normal image.
        /// </summary>
        private void SAL_btSaleRecord_MouseHover(System.Object sender, System.EventArgs e)
        {
            SAL_btSaleRecord.BackgroundImage = BradeLix.Properties.Resources.bt_glass_blue2;
            SAL_btSaleRecord.Image = BradeLix.Properties.Resources.bt_icon_save3_up;
        }

        private void SAL_btSaleRecord_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SAL_btSaleRecord.BackgroundImage = BradeLix.Properties.Resources.bt_glass_blue2_;
            SAL_btSaleRecord.Image = BradeLix.Properties.Resources.bt_icon_save3_dn;
        }

        private void SAL_btSaleRecord_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SAL_btSaleRecord.BackgroundImage = BradeLix.Properties.Resources.bt_glass_blue2;
            SAL_btSaleRecord.Image = BradeLix.Properties.Resources.bt_icon_save3;
        }

        private void SAL_btSaleRecord_MouseLeave(System.Object sender, System.EventArgs e)
        {
            SAL_btSaleRecord.BackgroundImage = BradeLix.Properties.Resources.bt_glass_blue2;
            SAL_btSaleRecord.Image = BradeLix.Properties.Resources.bt_icon_save3;
        }

        private void SAL_btSaleRecord_Enter(System.Object sender, System.EventArgs e)
        {
            SAL_btSaleRecord.BackgroundImage = BradeLix.Properties.Resources.bt_glass_blue2;
            SAL_btSaleRecord.Image = BradeLix.Properties.Resources.bt_icon_save3_up;
        }

        private void SAL_btSaleRecord_Leave(System.Object sender, System.EventArgs e)
        {
            SAL_btSaleRecord.BackgroundImage = BradeLix.Properties.Resources.bt_glass_blue2;
            SAL_btSaleRecord.Image = BradeLix.Properties.Resources.bt_icon_save3;
        }

        /// <summary>
        /// The print button uses its pressed image while the mouse button is down. Mouse up or
        /// leaving the button restores the normal image.
        /// </summary>
        private void SAL_btPrint_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SAL_btPrint.Image = BradeLix.Properties.Resources.bt_print01_;
        }

        private void SAL_btPrint_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SAL_btPrint.Image = BradeLix.Properties.Resources.bt_print01;
        }

        private void SAL_btPrint_MouseLeave(System.Object sender, System.EventArgs e)
        {
            SAL_btPrint.Image = BradeLix.Properties.Resources.bt_print01;
        }


        /// <summary>
        /// The new invoice button shows its raised image on hover and its pressed image on mouse
        /// down. Mouse up and leave restore the normal image.
        /// </summary>
        private void SAL_btNewInvoice_MouseHover(System.Object sender, System.EventArgs e)
        {
            SAL_btNewInvoice.Image = BradeLix.Properties.Resources.pic_bt_new_up;
        }

        private void SAL_btNewInvoice_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SAL_btNewInvoice.Image = BradeLix.Properties.Resources.pic_bt_new_dn;
        }

        private void SAL_btNewInvoice_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SAL_btNewInvoice.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        private void SAL_btNewInvoice_MouseLeave(System.Object sender, System.EventArgs e)
        {
            SAL_btNewInvoice.Image =BradeLix.Properties.Resources.pic_bt_new;
        }


        /// <summary>
        /// The prescription picture changes to its raised image on hover and to its pressed image
        /// on mouse down.
        /// </summary>
        private void SAL_pbxPrescription_MouseHover(System.Object sender, System.EventArgs e)
        {
            SAL_pbxPrescription.Image = BradeLix.Properties.Resources.ico_doctor01_up;
        }

        private void SAL_pbxPrescription_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SAL_pbxPrescription.Image = BradeLix.Properties.Resources.ico_doctor01_dn;
        }

    }
}
