/*
 * Loads one of three sale pages (0 to 2) into a single set of shared controls, using per-page
 * arrays: SAL_fvm* hold field values and SAL_SwitchOn_* flags gate change events. Each group of
 * controls follows the same order: its SwitchOn flags for the new page are cleared, the stored
 * values are written into the controls, and then the flags are set again. Smaller helpers each
 * open their own database connection through a DTO object, run one query and close it. These
 * helpers cover shop and invoice VAT settings, the user's selling permissions and customer
 * appointments. The rest builds the shortcut grid, lays out the bottom bar from right to left, and
 * fills the invoice month and year filter menus.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        /// <summary>
        /// Switches the visible sale page and rebuilds every shared control from that page's memory
        /// arrays. Asking for the page already shown does nothing, so this method cannot be used to
        /// refresh the current page.
        /// </summary>
        void SAL_GotoPage(int pageNumber)
        {
            if (pageNumber != this.SAL_pageNumber)
            {
                // This runs before SAL_pageNumber changes, so it acts on the page being left: that
                // page returns to c_sal_DIM_SaleByInvoiceScan mode. From here on, SAL_pageNumber
                // is the new page.
                if (SAL_detailInputMode[this.SAL_pageNumber] != c_sal_DIM_SaleByInvoiceScan)
                    SAL_detailInputMode[this.SAL_pageNumber] = c_sal_DIM_SaleByInvoiceScan;

                SAL_pageNumber = pageNumber;

                // The resource whose name ends in an underscore marks the active page button; the
                // other two get the plain images. A page number outside 0 to 2 matches no case and
                // leaves the images unchanged, but the rest of the method still indexes every
                // per-page array with it.
                switch (SAL_pageNumber)
                {
                    case 0://1st page
                        SAL_pbxPage1.Image = global::BradeLix.Properties.Resources.bt_pos_page_1_;
                        SAL_pbxPage2.Image = global::BradeLix.Properties.Resources.bt_pos_page_2;
                        SAL_pbxPage3.Image = global::BradeLix.Properties.Resources.bt_pos_page_3;
                        break;
                    case 1://2nd page
                        SAL_pbxPage1.Image = global::BradeLix.Properties.Resources.bt_pos_page_1;
                        SAL_pbxPage2.Image = global::BradeLix.Properties.Resources.bt_pos_page_2_;
                        SAL_pbxPage3.Image = global::BradeLix.Properties.Resources.bt_pos_page_3;
                        break;
                    case 2://3rd page
                        SAL_pbxPage1.Image = global::BradeLix.Properties.Resources.bt_pos_page_1;
                        SAL_pbxPage2.Image = global::BradeLix.Properties.Resources.bt_pos_page_2;
                        SAL_pbxPage3.Image = global::BradeLix.Properties.Resources.bt_pos_page_3_;
                        break;
                }

                //----------------- switch off events: invoice header

                SAL_SwitchOn_mccCustomerId_TextChanged[SAL_pageNumber] = false;
                // These flags are indexed by the new page and cleared while the header controls
                // are loaded. Any handler gated on them then does not treat the restored values as
                // user edits.
                SAL_SwitchOn_atcCustomerName_TextChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_tbxCustomerTypeName_TextChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_tbxLastBuyingDate_TextChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_tbxAggregateAmount_TextChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_dtpSaleDate_ValueChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_dtpSaleTime_ValueChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_mccInvoiceNo_TextChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_radPriceByCustomerType_CheckedChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_radPriceByQty_CheckedChanged[SAL_pageNumber] = false;

                //view current value.
                {
                    // After each combo's text is set, its dropdown list is turned off, so
                    // restoring the text does not leave a suggestion list open.
                    SAL_mccCustomerId.Text = SAL_fvmCustomerId[this.SAL_pageNumber];
                    SAL_mcc_listCustomerId.Off();
                    SAL_atcCustomerName.Text = SAL_fvmCustomerName[this.SAL_pageNumber];
                    SAL_atc_listCustomerName.Off();
                    SAL_tbxCustomerTypeName.Text = SAL_fvmCustomerTypeName[this.SAL_pageNumber];
                    // SAL_is_customer_appointment reads SAL_mccCustomerId.Text, so it must run
                    // after the customer id above has been restored. Otherwise it would check the
                    // previous page's customer. A customer with an active note shows the green
                    // calendar; any other customer shows the gray one.
                    if (SAL_is_customer_appointment())
                    {
                        SAL_pbxCustomerAppoint.Image = global::BradeLix.Properties.Resources.bt_calendar_green;
                    }
                    else
                    {
                        SAL_pbxCustomerAppoint.Image = global::BradeLix.Properties.Resources.bt_calendar_gray;
                    }
                    SAL_dtpSaleDate.Value = SAL_fvmSaleDate[this.SAL_pageNumber];
                    SAL_dtpSaleTime.Value = SAL_fvmSaleTime[this.SAL_pageNumber];
                    SAL_mccInvoiceNo.Text = SAL_fvmInvoiceNo[this.SAL_pageNumber];
                    SAL_mcc_listInvoiceNo.Off();
                }

                //----------------------------------------------------------------------

                SAL_SwitchOn_mccCustomerId_TextChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_atcCustomerName_TextChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_tbxCustomerTypeName_TextChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_tbxLastBuyingDate_TextChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_tbxAggregateAmount_TextChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_dtpSaleDate_ValueChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_dtpSaleTime_ValueChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_mccInvoiceNo_TextChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_radPriceByCustomerType_CheckedChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_radPriceByQty_CheckedChanged[SAL_pageNumber] = true;

                //view mnuItem & state: Auto-Time.
                if (SAL_invoiceInputMode[SAL_pageNumber] == POS_InvoiceInputMode.AutoInvoice)
                {
                    SAL_mnuItem_AutoTime.Checked = true;
                    SAL_timerSaleDateTime.Enabled = true;
                    SAL_set_enabled_pbxPrescription(false);
                }
                else
                {
                    SAL_mnuItem_AutoTime.Checked = false;
                    SAL_timerSaleDateTime.Enabled = false;
                    SAL_set_enabled_pbxPrescription(true);
                }

                //----------------------------------------------------------------------

                SAL_SwitchOn_atcItemCode_TextChanged[this.SAL_pageNumber] = false;
                // The item-detail event flags stay off from here until after the line's net amount
                // is restored. Setting one field, such as the unit index, then cannot set off
                // recalculation of the others partway through.
                SAL_SwitchOn_tbxRegNo_TextChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_atcTradeName_TextChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_atcGenericName_TextChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_atcBarCode_TextChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_cacUniversalSearch_TextChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_radShowLotInStock_CheckedChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_radShowLotZeroStock_CheckedChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_radShowAllLot_CheckedChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_mccLoc_TextChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_cboUnit_SelectedIndexChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_tbxAvail_TextChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_tbxQty_TextChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_tbxUnitPrice_TextChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_tbxAmount_TextChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_tbxRowDiscountRate_TextChanged[this.SAL_pageNumber] = false;
                SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[this.SAL_pageNumber] = false;

                //----------------- view current values from memory

                SAL_atcItemCode.Text = SAL_fvmItemCode[this.SAL_pageNumber];
                SAL_atc_listItemCode.Off();
                SAL_tbxRegNo.Text = SAL_fvmRegNo[this.SAL_pageNumber];
                SAL_atcTradeName.Text = SAL_fvmTradeName[this.SAL_pageNumber];
                SAL_atc_listTradeName.Off();
                SAL_atcGenericName.Text = SAL_fvmGenericName[this.SAL_pageNumber];
                SAL_atc_listGenericName.Off();
                SAL_atcBarcode.Text = SAL_fvmBarCode[this.SAL_pageNumber];
                SAL_atc_listBarcode.Off();
                SAL_cacUniversalSearch.Text = SAL_fvmUniversalSearch[this.SAL_pageNumber];
                SAL_cac_listUniversalSearch.Off();

                // The stored lot condition checks exactly one of the three radio buttons. A value
                // that matches none leaves the radio buttons as the previous page left them.
                switch (SAL_fvmShowLotCondition[this.SAL_pageNumber])
                {
                    case c_ShowLotCondition_InStock:
                        SAL_radShowLotInStock.Checked = true;
                        break;
                    case c_ShowLotCondition_ZeroStock:
                        SAL_radShowLotZeroStock.Checked = true;
                        break;
                    case c_ShowLotCondition_AllLots:
                        SAL_radShowAllLot.Checked = true;
                        break;
                }//switch.

                // The lot grid is reloaded and the stored lot number is selected while this page's
                // selection-changed flag is off. Re-selecting the lot therefore does not go
                // through the grid's selection handler.
                SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber] = false;
                SAL_reload_dgvLotList();
                UTIL_DataGridViewHelper.SetSelectItem(ref SAL_dgvLotList, SAL_fvmLotNo[this.SAL_pageNumber], 2);
                SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber] = true;

                //tsmiShowOnhandOnly
                if (SAL_GetSelectSaleLocationMethod() == SelectSaleLocationMethod.AutoSelect)
                {
                    if (this.tsmiShowOnhandOnly.Checked)
                    {
                        SAL_set_mccLoc_Filter(POS_LocationFilterMethod.StockAvailableOnly);
                    }
                    else
                    {
                        SAL_set_mccLoc_Filter(POS_LocationFilterMethod.AllLocation);
                    }
                }
                else
                {
                    SAL_set_mccLoc_Filter(POS_LocationFilterMethod.SaleLocationOnly);
                }

                SAL_btRecordRow.Text = SAL_fvmBtRecordRow[this.SAL_pageNumber];
                SAL_test_addrow_button();

                SAL_mccLoc.Text = SAL_fvmLoc[this.SAL_pageNumber];
                SAL_mcc_listLoc.Off();

                // SAL_set_cboUnit fills the unit list first, so the stored index is checked
                // against the list of the restored item.
                SAL_set_cboUnit();//protect null value selection.
                // Example: with a stored index of 2 and three units, unit 2 is selected, and only
                // if it is not already selected. With only two units, the stored index is instead
                // overwritten with whatever the combo has selected now, so memory and control
                // agree.
                if (SAL_cboUnit.Items.Count > SAL_fvmUnitIndex[this.SAL_pageNumber])
                {
                    if (SAL_cboUnit.SelectedIndex != SAL_fvmUnitIndex[this.SAL_pageNumber])
                        SAL_cboUnit.SelectedIndex = SAL_fvmUnitIndex[this.SAL_pageNumber];
                }
                else
                    SAL_fvmUnitIndex[this.SAL_pageNumber] = SAL_cboUnit.SelectedIndex;

                SAL_tbxAvail.Text = SAL_fvmAvail[this.SAL_pageNumber];
                SAL_tbxQty.Text = SAL_fvmQty[this.SAL_pageNumber];
                SAL_tbxUnitPrice.Text = SAL_fvmUnitPrice[this.SAL_pageNumber];
                // The unit price box is coloured from the price mode stored for this page, not
                // from the price source that SAL_reset_priceSource resets later.
                SAL_set_tbxUnitPrice_color(SAL_memSelectedPriceMode[SAL_pageNumber]);
                SAL_tbxAmount.Text = SAL_fvmAmount[this.SAL_pageNumber];
                SAL_tbxRowDiscountRate.Text = SAL_fvmRowDiscountRate[this.SAL_pageNumber];
                SAL_tbxRowDiscountAmount.Text = SAL_fvmRowDiscountAmount[this.SAL_pageNumber];

                // The row-discount display format is applied after the rate and amount texts are
                // in place, so it formats the restored values.
                SAL_set_row_discount_mode_format(SAL_fvmRowDiscountMode[this.SAL_pageNumber]);

                SAL_tbxRowNetAmount.Text = SAL_fvmRowNetAmount[this.SAL_pageNumber];

                //----------------- switch on events: item detail

                SAL_SwitchOn_atcItemCode_TextChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_tbxRegNo_TextChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_atcTradeName_TextChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_atcGenericName_TextChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_atcBarCode_TextChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_cacUniversalSearch_TextChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_radShowLotInStock_CheckedChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_radShowLotZeroStock_CheckedChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_radShowAllLot_CheckedChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_mccLoc_TextChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_cboUnit_SelectedIndexChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_tbxAvail_TextChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_tbxQty_TextChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_tbxUnitPrice_TextChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_tbxAmount_TextChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_tbxRowDiscountRate_TextChanged[this.SAL_pageNumber] = true;
                SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[this.SAL_pageNumber] = true;

                //----------------- switch off events: receipt

                SAL_SwitchOn_radCash_CheckedChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_radCreditCard_CheckedChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_radCredit_CheckedChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_tbxTotalAmount_TextChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_tbxBillDiscountRate_TextChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_tbxDiscountAmount_TextChanged[SAL_pageNumber] = false;
                SAL_SwitchOn_tbxNetAmountIncVat_TextChanged[SAL_pageNumber] = false;

                //----------------- view current values from memory

                switch (SAL_fvmReceiptCondition[SAL_pageNumber])
                {
                    case c_ReceiptCondition_Cash:
                        SAL_radCash.Checked = true;
                        break;
                    case c_ReceiptCondition_CreditCard:
                        SAL_radCreditCard.Checked = true;
                        break;
                    case c_ReceiptCondition_Credit:
                        SAL_radCredit.Checked = true;
                        break;
                }//switch

                SAL_tbxTotalAmount.Text = SAL_fvmTotalAmount[this.SAL_pageNumber];
                SAL_tbxBillDiscountRate.Text = SAL_fvmDiscountRate[this.SAL_pageNumber];
                SAL_tbxBillDiscountAmount.Text = SAL_fvmDiscountAmount[this.SAL_pageNumber];

                // The bill-discount format is applied after the rate and amount are restored,
                // following the same order as the row discount above.
                SAL_set_bill_discount_mode_format(SAL_fvmBillDiscountMode[SAL_pageNumber]);

                SAL_tbxNetAmountIncVat.Text = SAL_fvmNetAmountIncVat[this.SAL_pageNumber];

                //----------------- switch on events: receipt

                SAL_SwitchOn_radCash_CheckedChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_radCreditCard_CheckedChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_radCredit_CheckedChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_tbxTotalAmount_TextChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_tbxBillDiscountRate_TextChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_tbxDiscountAmount_TextChanged[SAL_pageNumber] = true;
                SAL_SwitchOn_tbxNetAmountIncVat_TextChanged[SAL_pageNumber] = true;

                //----------------- enabled / disabled controls

                SAL_set_invoice_controls_status(SAL_memInvoiceStatus[SAL_pageNumber]);
                SAL_set_invoice_no_format(SAL_invoiceInputMode[SAL_pageNumber]);
                SAL_set_detail_input_mode_label_text();

                SAL_retrieve_product_photo();
                // pageNumber and SAL_pageNumber are equal here, because the assignment above has
                // already run.
                SAL_set_vatPriceMode_image(SAL_isVatInvoice[pageNumber], SAL_isPriceIncVat[pageNumber]);
                // The sale-detail grid is bound to the current invoice number and then reloaded.
                // SAL_saleDetailGroupRow is a single form-wide setting, not a per-page array, so
                // every page uses the same grouped or ungrouped layout.
                SAL_set_dgvSaleDetail(SAL_get_invoice_no());
                if (SAL_saleDetailGroupRow)
                    SAL_reload_dgvSaleDetail_groupRow();
                else
                    SAL_reload_dgvSaleDetail_ungroupRow();

                SAL_reset_dgvSaleDetail_amountColumns();

                // Temporary overrides for changing price and discount never carry over from one
                // page to another. Switching pages always revokes them, just as
                // SAL_read_allowProgrameItems does.
                SAL_tempAllowChangePriceWhileSelling = false;
                SAL_tempAllowDiscountWhileSelling = false;

                SAL_reset_priceSource();
                // The add-row and sale-record buttons are tested last, once all page state, the
                // grid and the price source are in place.
                SAL_test_addrow_button();
                SAL_test_saleRecord_enable();
            }
        }

        /// <summary>
        /// Opens a fresh connection, asks the shop record whether the shop is VAT-registered, and
        /// closes the connection.
        /// </summary>
        bool SAL_isVatRegistrantShop()
        {
            bool result = false;

            DTO_Shop x_shop = new DTO_Shop();
            {
                x_shop.Connection = this.NewDbConnection();
                x_shop.dbOpen();
                result = x_shop.IsVatRegistrant();
                x_shop.dbClose();
            }

            return result;
        }

        /// <summary>
        /// Treats an invoice as VAT-bearing when its stored VAT rate is above zero. A rate of zero,
        /// or less, gives false.
        /// </summary>
        bool SAL_isVatRegistrantInvoice(string invoiceNumber)
        {
            bool result = false;

            DTO_Sal_Invoice x_sal = new DTO_Sal_Invoice();
            {
                x_sal.Connection = this.NewDbConnection();
                x_sal.dbOpen();
                result = x_sal.GetVatRate(invoiceNumber) > 0;
                x_sal.dbClose();
            }

            return result;
        }

        /// <summary>
        /// A shop that is not VAT-registered gives 0 here even if a VAT rate is stored for it. The
        /// rate is read only when the registrant check passes.
        /// </summary>
        decimal SAL_ShopVatRate()
        {
            decimal result = 0;

            DTO_Shop x_shop = new DTO_Shop();
            {
                x_shop.Connection = this.NewDbConnection();
                x_shop.dbOpen();
                result = x_shop.IsVatRegistrant() ? x_shop.GetVatRate() : 0;
                x_shop.dbClose();
            }

            return result;
        }

        /// <summary>
        /// Reads the shop setting for whether prices include VAT, in the same open, query and close
        /// pattern as the helpers above.
        /// </summary>
        bool SAL_get_isPriceIncVat_of_shop()
        {
            bool result = false;

            DTO_Shop x_shop = new DTO_Shop();
            {
                x_shop.Connection = this.NewDbConnection();
                x_shop.dbOpen();
                result = x_shop.IsPriceIncludeVat();
                x_shop.dbClose();
            }

            return result;
        }

        /// <summary>
        /// The VAT price-mode picture is shown only for a VAT invoice, with the image chosen by
        /// inclusive or exclusive pricing. For a non-VAT invoice it is hidden, and isPriceIncVat is
        /// ignored.
        /// </summary>
        void SAL_set_vatPriceMode_image(bool isVatInvoice, bool isPriceIncVat)
        {
            if (isVatInvoice)
            {
                SAL_pbxVatPriceMode.Visible = true;
                SAL_pbxVatPriceMode.Image = (isPriceIncVat ? global::BradeLix.Properties.Resources.price_inc_vat : global::BradeLix.Properties.Resources.price_exc_vat);
            }
            else
            {
                SAL_pbxVatPriceMode.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the shortcut help grid from scratch. Clearing first keeps repeated calls from
        /// duplicating rows.
        /// </summary>
        void SAL_reload_dgvShortCut()
        {
            SAL_dgvShortCut.Rows.Clear();

            // Each entry holds an internal code, the key text shown to the user and a Thai
            // description, in that order. The loop below depends on that order.
            string[][] shortCutData = new string[][]{
                new string[]{"f3","F3","เปิดบิลใหม่"},
                new string[]{"cf3","Ctrl + F3","รายการใหม่"},
                new string[]{"f4","F4","เลือกลูกค้า"},
                new string[]{"f5","F5","ป้อนรายการ"},
                new string[]{"f6","F6","ป้อนจำนวน"},
                new string[]{"f7","F7","ป้อนราคา"},
                new string[]{"cf7","Ctrl + F7","แสดงราคา"},
                new string[]{"f8","F8","บันทึกรายการ"},
                new string[]{"f9","F9","บันทึกการขาย"},
                new string[]{"f10","F10","เลือกล็อต"},
                new string[]{"f11","F11","ส่วนลดรายสินค้า"},
                new string[]{"cf11","Ctrl + F11","ส่วนลดท้ายบิล"},
                new string[]{"cleft","Ctrl + \u2190","<< หน้าก่อนหน้า"},
                new string[]{"cright","Ctrl + \u2192","หน้าถัดไป >>"},
                new string[]{"f12","F12","พิมพ์ใบเสร็จ"}
            };

            // Rows.Add returns the new row's index, which is then used to address that row's Code,
            // Key and Description cells by column name.
            int iRow = -1;
            foreach (string[] sc in shortCutData)
            {
                iRow = SAL_dgvShortCut.Rows.Add();
                SAL_dgvShortCut["Code", iRow].Value = sc[0];
                SAL_dgvShortCut["Key", iRow].Value = sc[1];
                SAL_dgvShortCut["Description", iRow].Value = sc[2];

                // Keys are drawn in dark red and descriptions in dim gray; when a row is selected
                // they switch to red and black.
                SAL_dgvShortCut["Key", iRow].Style.ForeColor = System.Drawing.Color.DarkRed;
                SAL_dgvShortCut["Description", iRow].Style.ForeColor = System.Drawing.Color.DimGray;
                SAL_dgvShortCut["Key", iRow].Style.SelectionForeColor = System.Drawing.Color.Red;
                SAL_dgvShortCut["Description", iRow].Style.SelectionForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Reads the two selling permissions for APP_Config.UserId over a short-lived connection.
        /// SAL_reset_bottomBar uses them to decide which buttons to show. The temporary overrides
        /// are cleared afterwards, so any earlier grant is dropped when permissions are re-read.
        /// </summary>
        public void SAL_read_allowProgrameItems()
        {
            #region [SyncProcedure]

            DTO_Sys_ProgItemAuth x_progItemAuth = new DTO_Sys_ProgItemAuth();
            {
                x_progItemAuth.Connection = this.NewDbConnection();
                x_progItemAuth.dbOpen();
                SAL_allowChangePriceWhileSelling = x_progItemAuth.IsAllowChangePriceWhileSelling(APP_Config.UserId);
                SAL_allowDiscountWhileSelling = x_progItemAuth.IsAllowDiscountWhileSelling(APP_Config.UserId);
                x_progItemAuth.dbClose();
            }

            #endregion [EndSyncProc]

            SAL_tempAllowChangePriceWhileSelling = false;
            SAL_tempAllowDiscountWhileSelling = false;
        }

        /// <summary>
        /// Fills the bottom bar's default-receipt labels from client settings, then places the
        /// buttons and labels from right to left. SAL_read_allowProgrameItems should run first,
        /// because the layout depends on the two permission flags.
        /// </summary>
        public void SAL_reset_bottomBar()
        {
            UTIL_Pos x_pos = new UTIL_Pos();
            x_pos.Connection = this.NewDbConnection();
            x_pos.dbOpen();

            #region [SyncAsynProc]

            DTO_Sys_ComSetting x_comSetting = new DTO_Sys_ComSetting();
            x_comSetting.Connection = NewDbConnection();
            x_comSetting.dbOpen();

            // The full-receipt label names the bill type chosen for automatic printing, or '---'
            // when automatic full printing is off.
            string printDefaultFull = string.Empty;
            if (x_comSetting.GetPosAutoPrintFullReceipt())
            {
                switch (x_comSetting.GetPosAutoPrintFullReceiptSaleBillType())
                {
                    case SaleBillType.ReceiptAndInvoice:
                        printDefaultFull += "ใบเสร็จรับเงิน/ใบส่งสินค้า";
                        break;

                    case SaleBillType.Receipt:
                        printDefaultFull += "ใบเสร็จรับเงิน";
                        break;

                    case SaleBillType.Invoice:
                        printDefaultFull += "ใบส่งสินค้า";
                        break;

                    case SaleBillType.InvoiceDetail:
                        printDefaultFull += "ใบส่งสินค้า (รายละเอียด)";
                        break;

                    case SaleBillType.DeliveryOrder:
                        printDefaultFull += "ใบส่งสินค้าชัวคราว";
                        break;

                    case SaleBillType.TaxInvoice:
                        printDefaultFull += "ใบกำกับภาษี";
                        break;

                    case SaleBillType.ReceiptAndTaxInvoice:
                        printDefaultFull += "ใบเสร็จรับเงิน/ใบกำกับภาษี";
                        break;
                }//switch
            }
            else
            {
                printDefaultFull += "---";
            }
            // Any text other than '---' gets the paper size for this client appended in
            // parentheses. Because the string starts empty, a bill type that matches no case still
            // gets the paper size appended.
            if (printDefaultFull != "---")
            {
                printDefaultFull += " (" + x_comSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosAutoPrintFullReceiptPaperSize) + ")";
            }
            lbPrintDefaultFull.Text = printDefaultFull;

            string printDefaultAbb = string.Empty;
            // The abbreviated-receipt label shows its Thai name when automatic abbreviated
            // printing is on for this client, and '---' otherwise.
            if (x_comSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosAutoPrintAbbReceipt))
            {
                printDefaultAbb += "ใบเสร็จฯอย่างย่อ";
            }
            else
            {
                printDefaultAbb += "---";
            }
            lbPrintDefaultAbb.Text = printDefaultAbb;

            x_comSetting.dbClose();
            x_pos.dbClose();

            #endregion

            #region [ArrangeBottomDynamicRight2Left]
            // Each control's Left is computed from the control to its right. The options button
            // sits 7 px left of the alert control, and each button after it leaves a 3 px gap.
            // Example: with the alert at Left 900 and an options button 30 wide, options.Left is
            // 863.
            SAL_imbOptions.Left = this.ctl_info_alert.Left - SAL_imbOptions.Width - 7;
            SAL_pbxAutoPrintSetting.Left = SAL_imbOptions.Left - SAL_pbxAutoPrintSetting.Width - 3;
            SAL_pbxOpenCashDrawer.Left = SAL_pbxAutoPrintSetting.Left - SAL_pbxOpenCashDrawer.Width - 3;

            // The discount button is shown only when the user lacks the discount permission, and
            // then takes the next slot to the left. Otherwise it is hidden and takes no space.
            if (!SAL_allowDiscountWhileSelling)
            {
                SAL_imbDiscount.Visible = true;
                SAL_imbDiscount.Left = SAL_pbxOpenCashDrawer.Left - SAL_imbDiscount.Width - 3;
            }
            else
            {
                SAL_imbDiscount.Visible = false;
            }

            if (!SAL_allowChangePriceWhileSelling)
            {
                SAL_imbChangePrice.Visible = true;
                // The change-price button is anchored to the discount button when that button is
                // shown, and otherwise to the cash drawer button. Visible buttons therefore pack
                // together with no gaps.
                SAL_imbChangePrice.Left = (((!SAL_allowDiscountWhileSelling) ? SAL_imbDiscount.Left : SAL_pbxOpenCashDrawer.Left)) - SAL_imbChangePrice.Width - 3;
            }
            else
            {
                SAL_imbChangePrice.Visible = false;
            }

            // The abbreviated-receipt label is anchored to whichever button ends up leftmost:
            // change price, discount or cash drawer, in that order of preference. It then moves
            // left by its own width plus 4 px.
            lbPrintDefaultAbb.Left = (!SAL_allowChangePriceWhileSelling) ? SAL_imbChangePrice.Left :
                (!SAL_allowDiscountWhileSelling) ? SAL_imbDiscount.Left : SAL_pbxOpenCashDrawer.Left;
            lbPrintDefaultAbb.Left = lbPrintDefaultAbb.Left - lbPrintDefaultAbb.Width - 4;

            // The separator, the full-receipt label and the title are then placed edge to edge,
            // right to left. A longer paper-size text pushes the title further left.
            lbDefaultReceiptSeparator.Left = lbPrintDefaultAbb.Left - lbDefaultReceiptSeparator.Width;
            lbPrintDefaultFull.Left = lbDefaultReceiptSeparator.Left - lbPrintDefaultFull.Width;
            lbDefaultReceiptTitle.Left = lbPrintDefaultFull.Left - lbDefaultReceiptTitle.Width;
            #endregion
        }

        /// <summary>
        /// Looks up active appointment notes for the customer id currently in the text box, not a
        /// value from page memory, over its own connection.
        /// </summary>
        bool SAL_is_customer_appointment()
        {
            bool result = false;

            DTO_CustomerAppoint x_ca = new DTO_CustomerAppoint();
            x_ca.Connection = NewDbConnection();
            x_ca.dbOpen();
            result = x_ca.HasActiveNote(SAL_mccCustomerId.Text);
            x_ca.dbClose();

            return result;
        }

        /// <summary>
        /// Enables each month item for the current year only if that month has invoices, then adds
        /// a submenu for each earlier year back to the first sale. Each year submenu holds twelve
        /// month items and an all-months item, all wired to SAL_tsiMonth_Click.
        /// </summary>
        void SAL_set_cmsInvoiceNoFilter()
        {
            DTO_Sal_Invoice x_sal = new DTO_Sal_Invoice();
            x_sal.Connection = NewDbConnection();
            x_sal.dbOpen();
            int thisYear = DateTime.Today.Year;

            #region seting cmsMonth
            
            this.SAL_tsmiInvoiceJan.Enabled = x_sal.thereAreInvoiceInTheMonthOf(thisYear, 1);
            this.SAL_tsmiInvoiceFeb.Enabled = x_sal.thereAreInvoiceInTheMonthOf(thisYear, 2);
            this.SAL_tsmiInvoiceMar.Enabled = x_sal.thereAreInvoiceInTheMonthOf(thisYear, 3);
            this.SAL_tsmiInvoiceApr.Enabled = x_sal.thereAreInvoiceInTheMonthOf(thisYear, 4);
            this.SAL_tsmiInvoiceMay.Enabled = x_sal.thereAreInvoiceInTheMonthOf(thisYear, 5);
            this.SAL_tsmiInvoiceJun.Enabled = x_sal.thereAreInvoiceInTheMonthOf(thisYear, 6);

            this.SAL_tsmiInvoiceJul.Enabled = x_sal.thereAreInvoiceInTheMonthOf(thisYear, 7);
            this.SAL_tsmiInvoiceAug.Enabled = x_sal.thereAreInvoiceInTheMonthOf(thisYear, 8);
            this.SAL_tsmiInvoiceSep.Enabled = x_sal.thereAreInvoiceInTheMonthOf(thisYear, 9);
            this.SAL_tsmiInvoiceOct.Enabled = x_sal.thereAreInvoiceInTheMonthOf(thisYear, 10);
            this.SAL_tsmiInvoiceNov.Enabled = x_sal.thereAreInvoiceInTheMonthOf(thisYear, 11);
            this.SAL_tsmiInvoiceDec.Enabled = x_sal.thereAreInvoiceInTheMonthOf(thisYear, 12);
            #endregion
            // With the by-customer menu item checked, the first selling date is read for the
            // selected customer only. Otherwise it is read for all invoices.
            DateTime firstDate;
            firstDate = default(DateTime);
            if (SAL_tsmiByCustomer.Checked) firstDate = x_sal.GetFirstSellingDate(this.SAL_get_customer_id());
            else firstDate = x_sal.GetFirstSellingDate();

            // Only the year of the first sale is used. The loop counts down from last year, so the
            // newest year appears at the top of the menu.
            int first = firstDate.Year;
            int form = thisYear - 1;

            // A first-sale year of 1979 or earlier, such as year 1 from a default DateTime, adds
            // no year menus. So does a first sale in the current year. Example: if the first sale
            // was two years back, this loop adds last year and then the year before.
            if ((first > 1979) && (first < thisYear))
            {
                for (int i = form; i >= first; i--)
                {
                    // The year item's Click goes to SAL_tsmiYear_Click, while the items inside it
                    // go to SAL_tsiMonth_Click.
                    ToolStripMenuItem tsm = (ToolStripMenuItem)this.SAL_tsmiSelectYear.DropDownItems.Add(i.ToString());
                    tsm.Click += new EventHandler(SAL_tsmiYear_Click);

                    #region in month In year for click
                    System.Windows.Forms.ToolStripItem tsiJan = tsm.DropDownItems.Add("มกราคม");
                    System.Windows.Forms.ToolStripItem tsiFeb = tsm.DropDownItems.Add("กุมภาพันธ์");
                    System.Windows.Forms.ToolStripItem tsiMar = tsm.DropDownItems.Add("มีนาคม");
                    System.Windows.Forms.ToolStripItem tsiApr = tsm.DropDownItems.Add("เมษายน");
                    System.Windows.Forms.ToolStripItem tsiMay = tsm.DropDownItems.Add("พฤษภาคม");
                    System.Windows.Forms.ToolStripItem tsiJun = tsm.DropDownItems.Add("มิถุนายน");
                    System.Windows.Forms.ToolStripItem tsiJul = tsm.DropDownItems.Add("กรกฎาคม");
                    System.Windows.Forms.ToolStripItem tsiAug = tsm.DropDownItems.Add("สิงหาคม");
                    System.Windows.Forms.ToolStripItem tsiSep = tsm.DropDownItems.Add("กันยายน");
                    System.Windows.Forms.ToolStripItem tsiOct = tsm.DropDownItems.Add("ตุลาคม");
                    System.Windows.Forms.ToolStripItem tsiNov = tsm.DropDownItems.Add("พฤศจิกายน");
                    System.Windows.Forms.ToolStripItem tsiDec = tsm.DropDownItems.Add("ธันวาคม");
                    System.Windows.Forms.ToolStripItem tsiAll = tsm.DropDownItems.Add("-- ทุกเดือน --");

                    tsiAll.ToolTipText = "การเลือกให้แสดงรายการบิลทั้งปี" + Environment.NewLine + "อาจมีผลให้การเรียกค้นกินเวลานาน !";
                    {
                        tsiJan.Click += new EventHandler(SAL_tsiMonth_Click);
                        tsiFeb.Click += new EventHandler(SAL_tsiMonth_Click);
                        tsiMar.Click += new EventHandler(SAL_tsiMonth_Click);
                        tsiApr.Click += new EventHandler(SAL_tsiMonth_Click);
                        tsiMay.Click += new EventHandler(SAL_tsiMonth_Click);
                        tsiJun.Click += new EventHandler(SAL_tsiMonth_Click);
                        tsiJul.Click += new EventHandler(SAL_tsiMonth_Click);
                        tsiAug.Click += new EventHandler(SAL_tsiMonth_Click);
                        tsiSep.Click += new EventHandler(SAL_tsiMonth_Click);
                        tsiOct.Click += new EventHandler(SAL_tsiMonth_Click);
                        tsiNov.Click += new EventHandler(SAL_tsiMonth_Click);
                        tsiDec.Click += new EventHandler(SAL_tsiMonth_Click);
                        tsiAll.Click += new EventHandler(SAL_tsiMonth_Click);
                    }
                    #endregion

                    // Month items are enabled per month by querying year i, so each year costs
                    // twelve queries on the one open connection. The all-months item is always
                    // enabled; its tooltip warns that retrieving a whole year can take a long
                    // time.
                    tsiJan.Enabled = x_sal.thereAreInvoiceInTheMonthOf(i, 1);
                    tsiFeb.Enabled = x_sal.thereAreInvoiceInTheMonthOf(i, 2);
                    tsiMar.Enabled = x_sal.thereAreInvoiceInTheMonthOf(i, 3);
                    tsiApr.Enabled = x_sal.thereAreInvoiceInTheMonthOf(i, 4);
                    tsiMay.Enabled = x_sal.thereAreInvoiceInTheMonthOf(i, 5);
                    tsiJun.Enabled = x_sal.thereAreInvoiceInTheMonthOf(i, 6);
                    tsiJul.Enabled = x_sal.thereAreInvoiceInTheMonthOf(i, 7);
                    tsiAug.Enabled = x_sal.thereAreInvoiceInTheMonthOf(i, 8);
                    tsiSep.Enabled = x_sal.thereAreInvoiceInTheMonthOf(i, 9);
                    tsiOct.Enabled = x_sal.thereAreInvoiceInTheMonthOf(i, 10);
                    tsiNov.Enabled = x_sal.thereAreInvoiceInTheMonthOf(i, 11);
                    tsiDec.Enabled = x_sal.thereAreInvoiceInTheMonthOf(i, 12);
                    tsiAll.Enabled = true;
                }//for
            }

            // The single connection opened at the top serves every month and year query, and is
            // closed only after the whole menu has been built.
            x_sal.dbClose();
        }

    }
}
