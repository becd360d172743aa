/*
 * Drives two tabs of the point-of-sale form: the tax-invoice tab and the multi-page sales screen.
 * On the tax-invoice tab, a tax invoice can be started, loaded or deleted, and the linked sales
 * invoice is shown. At startup the sales screen builds its lookup controls, reads shop settings
 * and seeds the page-indexed state arrays. Two handlers serve the pop-up date calendar, and one
 * method dispatches function-key shortcuts. Each database step creates a DTO, assigns
 * `NewDbConnection()`, calls `dbOpen` and later `dbClose`. `SAL_SwitchOn_…` and `TIV_SwitchOn_…`
 * flags are cleared around programmatic control changes so the matching event handlers ignore
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        public event SAL_OpenPageGoodsReturnHandler SAL_OpenPageGoodsReturn; //event อยู่ภายนอกก็ใช้ += ได้
        public event CreatedNewCustomerHandler CreatedNewCustomer; //event อยู่ภายนอกก็ใช้ += ได้
        public event GotoCustomerHandler GotoCustomer; //event อยู่ภายนอกก็ใช้ += ได้

        /// <summary>
        /// Photo validity is stored per sales page in `SAL_productPhotoValid`, indexed by
        /// `SAL_pageNumber`, so `SAL_pageNumber` must be a valid index before this is read or set.
        /// The setter also updates the picture box: a hand cursor and a tooltip when the photo is
        /// valid, and the default cursor and an empty tooltip otherwise.
        /// </summary>
        protected bool SAL_ProductPhotoValid
        {   //Relative var to component
            get
            {
                bool t = SAL_productPhotoValid[SAL_pageNumber];
                return t;
            }
            set
            {
                SAL_productPhotoValid[SAL_pageNumber] = value;
                if (SAL_productPhotoValid[SAL_pageNumber])
                {
                    SAL_pbxProduct.Cursor = Cursors.Hand;
                    toolTipNormal.SetToolTip(SAL_pbxProduct, "คลิ๊ก ! เพื่อแสดงรูปขนาดใหญ่");
                }
                else
                {
                    SAL_pbxProduct.Cursor = Cursors.Default;
                    toolTipNormal.SetToolTip(SAL_pbxProduct, "");
                }
            }
        }

        /// <summary>
        /// Blanks every field taken from the referenced sales invoice, including the detail grid
        /// and the totals. It leaves the tax invoice number and the tax invoice date pickers alone,
        /// so callers can set those first.
        /// </summary>
        void TIV_clear_invoice()
        {
            // The TextChanged switch is off while the invoice number is emptied, so the handler
            // does not react to this change. It is turned back on right after the list control's
            // `Off()` call.
            TIV_SwitchOn_mccInvoiceNo_TextChanged = false;
            TIV_mccInvoiceNo.Text = string.Empty;
            TIV_mcc_listInvoiceNo.Off();
            TIV_SwitchOn_mccInvoiceNo_TextChanged = true;
            TIV_tbxInvoiceDateTime.Text = string.Empty;
            TIV_tbxUserId.Text = string.Empty;
            TIV_tbxClient.Text = string.Empty;
            TIV_tbxCustomerId.Text = string.Empty;
            TIV_tbxCustomerName.Text = string.Empty;
            TIV_tbxCustomerAddress.Text = string.Empty;
            TIV_dgvInvoiceDetail.Rows.Clear();
            TIV_tbxTotalAmount.Text = string.Empty;
            TIV_tbxDiscount.Text = string.Empty;
            TIV_tbxNetAmountExcVat.Text = string.Empty;
            TIV_tbxVatAmount.Text = string.Empty;
            TIV_tbxNetAmountIncVat.Text = string.Empty;
        }

        /// <summary>
        /// Puts the tab into create mode. It picks a tax invoice number, stamps the current date
        /// and time, and clears the linked invoice fields. It then re-enables the inputs that
        /// `TIV_load_taxInvoice` locks for a stored document.
        /// </summary>
        void TIV_new_taxInvoice()
        {
            TIV_DisableAllButtons();

            // With separate tax invoice numbering, the next number comes from `NewDocNumberXXX`
            // for the current time through a short-lived connection. Otherwise the placeholder
            // text is shown.
            if (TIV_isSeparateTaxInvoiceNo())
            {
                DTO_Vat_TaxInvoice newTaxInvoiceDTO = new DTO_Vat_TaxInvoice();
                newTaxInvoiceDTO.Connection = NewDbConnection();
                newTaxInvoiceDTO.dbOpen();
                TIV_mccTaxInvoiceNo.Text = newTaxInvoiceDTO.NewDocNumberXXX(DateTime.Now);
                TIV_mcc_listTaxInvoiceNo.Off();
                newTaxInvoiceDTO.dbClose();
            }
            else
            {
                TIV_mccTaxInvoiceNo.Text = "<New>"; //ตัวเปรียบเทียบจะต้องได้ใช้เอกสารเลขนี้
            }
            TIV_dtpTaxInvoiceDate.Value = System.DateTime.Today;
            TIV_dtpTaxInvoiceTime.Value = System.DateTime.Now;

            // The date/time timer runs only in create mode; `TIV_load_taxInvoice` disables it
            // again.
            TIV_timerTaxInvoiceDateTime.Enabled = true;

            TIV_btSave.Text = "สร้าง";

            // This flag, together with the save button's create caption, marks the next save as a
            // new document rather than an edit.
            IsNewTaxInvoiceNo = true;
            TIV_clear_invoice();

            TIV_mccInvoiceNo.Enabled = true;
            TIV_mcc_listInvoiceNo.Enabled = true;
            TIV_dtpTaxInvoiceDate.Enabled = true;
            TIV_dtpTaxInvoiceTime.Enabled = true;
        }

        /// <summary>
        /// Reads the tax invoice named in `TIV_mccTaxInvoiceNo` and fills the header fields. When
        /// it has a reference invoice, it loads that invoice and locks the tab for viewing. Buttons
        /// are disabled first and re-enabled only on the referenced-invoice path.
        /// </summary>
        void TIV_load_taxInvoice()
        {
            TIV_DisableAllButtons();


            DTO_Vat_TaxInvoice tiDTO = new DTO_Vat_TaxInvoice();
            tiDTO.Connection = NewDbConnection();
            tiDTO.dbOpen();
            string invoiceNo = string.Empty;
            string sellerId = string.Empty;
            string clientId = string.Empty;

            // This is a LEFT join to `sys_client` on `client_id`, so a tax invoice with no
            // matching client still returns a row, with an empty `client_desc`. In the filter,
            // single quotes are doubled, so a number typed as `A'1` is matched as `'A''1'`.
            System.Data.DataTable dt = tiDTO.GetJoinDataTable(
            //SELECT a.*,b.client_desc
            new string[] { "sys_client"},
            new string[] { "a.client_id", "b.client_id" },
            new JoinType[] { JoinType.Left },
            new string[] { "a.*", "b.client_desc" },
            "tax_invoice_no='" + TIV_mccTaxInvoiceNo.Text.Replace("'", "''") + "'"
            //FROM vat_tax_invoice a LEFT OUTER JOIN sys_client b ON a.client_id =b.client_id
            );
            // With no matching row, the invoice number, seller and client stay empty strings, so
            // the invoice block below is skipped.
            if (dt.Rows.Count > 0)
            {
                invoiceNo = dt.Rows[0]["ref_invoice_no"].ToString();
                sellerId = dt.Rows[0]["user_id"].ToString();
                clientId = dt.Rows[0]["client_id"].ToString();
                // The client box shows the id with its description appended when one exists, e.g.
                // id `C01` with description `Main` becomes `C01 (Main)`.
                if (dt.Rows[0]["client_desc"].ToString() != string.Empty)
                {
                    clientId = clientId + " (" + dt.Rows[0]["client_desc"].ToString() + ")";
                }
            }
            

            // Row 0 is read only when the query returned rows; an unknown tax invoice number takes
            // the else branch, whose update matches no row.
            if (dt.Rows.Count > 0 && dt.Rows[0]["tax_inv_datetime"].ToString() != string.Empty)
            {
                TIV_dtpTaxInvoiceDate.Value = (dt.Rows[0]["tax_inv_datetime"] != DBNull.Value) ? Convert.ToDateTime(dt.Rows[0]["tax_inv_datetime"]) : DateTime.Now.Date;
                TIV_dtpTaxInvoiceTime.Value = (dt.Rows[0]["tax_inv_datetime"] != DBNull.Value) ? Convert.ToDateTime(dt.Rows[0]["tax_inv_datetime"]) : DateTime.Now;
            }
            else
            {
                // A row with an empty stored date/time gets one now. The date comes from the date
                // picker and the time of day from the time picker, and the combined value is
                // written back to the row with this tax invoice number.
                TIV_dtpTaxInvoiceDate.Value = System.DateTime.Today;
                TIV_dtpTaxInvoiceTime.Value = System.DateTime.Now;
                DateTime newDateTime = TIV_dtpTaxInvoiceDate.Value.Date + TIV_dtpTaxInvoiceTime.Value.TimeOfDay;
                tiDTO.SetValue("tax_inv_datetime", newDateTime);
                tiDTO.Update("tax_invoice_no='" + TIV_mccTaxInvoiceNo.Text.Replace("'", "''") + "'");
            }

            // A stored document keeps its saved time, so the live timer is stopped.
            TIV_timerTaxInvoiceDateTime.Enabled = false;
            TIV_SwitchOn_mccInvoiceNo_TextChanged = false;
            // The same switch pattern as in `TIV_clear_invoice` stops the invoice-number
            // TextChanged handler from firing while the loaded number is placed.
            TIV_mccInvoiceNo.Text = invoiceNo;
            TIV_mcc_listInvoiceNo.Off();
            TIV_SwitchOn_mccInvoiceNo_TextChanged = true;
            TIV_tbxUserId.Text = sellerId;
            TIV_tbxClient.Text = clientId;

            IsNewTaxInvoiceNo = false;

            // Only a tax invoice with a reference invoice loads the sales invoice details. Save
            // and the invoice/date inputs are then disabled, so the loaded document can be viewed
            // but not re-created.
            if (invoiceNo != string.Empty)
            {
                TIV_load_invoice(invoiceNo);
                TIV_reload_dgvInvoiceDetail(invoiceNo);

                TIV_EnableAllButtons(); //หลัง load invoice แล้ว (ใน load invoice จะไป off ปุ่มนี้)
                TIV_btSave.Enabled = false;

                TIV_mccInvoiceNo.Enabled = false;
                TIV_mcc_listInvoiceNo.Enabled = false;
                TIV_dtpTaxInvoiceDate.Enabled = false;
                TIV_dtpTaxInvoiceTime.Enabled = false;
            }

            tiDTO.dbClose();
        }

        /// <summary>
        /// Asks for confirmation with No as the default button, then deletes through
        /// `DeleteTaxInvoice`. On success the tab resets to a new tax invoice; on failure a warning
        /// is shown. The connection is closed in both cases.
        /// </summary>
        void TIV_delete_taxInvoice()
        {
            if (MessageBox.Show("คุณต้องการลบใบกำกับภาษีเลขที่ '" + TIV_mccTaxInvoiceNo.Text + "' ใช่หรือไม่ ?", APP_Config.CaptionPleaseConfirm,
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                DTO_Vat_TaxInvoice tiDTO = new DTO_Vat_TaxInvoice();
                tiDTO.Connection = NewDbConnection();
                tiDTO.dbOpen();
                if (tiDTO.DeleteTaxInvoice(TIV_mccTaxInvoiceNo.Text))
                {
                    TIV_new_taxInvoice();
                }
                else
                {
                    MessageBox.Show("ไม่สามารถลบใบกำกับภาษีนี้ได้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                tiDTO.dbClose();
            }
        }


        /// <summary>
        /// Runs the one-time setup of the sales screen and assumes page 0 is the page on display.
        /// Layout positions are captured, and the lookup controls are built. Shop settings are read
        /// into controls and switches, and the state of pages 1 and 2 is seeded from the freshly
        /// defaulted page 0 controls. Focus ends on the configured entry field.
        /// </summary>
        void SAL_startup_view()
        {
            SAL_pageNumber = 0;

            // Design-time Top positions of the bill total and discount labels and boxes are saved
            // into fields here, at startup.
            SAL_lbTotalAmount_Top = SAL_lbTotalAmount.Top;
            SAL_tbxTotalAmount_Top = SAL_tbxTotalAmount.Top;
            SAL_lbDiscount_Top = SAL_lbDiscount.Top;
            SAL_tbxBillDiscountAmount_Top = SAL_tbxBillDiscountAmount.Top;
            SAL_lbDiscount1_Top = SAL_lbDiscount1.Top;

            SAL_lbDiscountRate_Top = SAL_lbDiscountRate.Top;
            SAL_tbxDiscountRate_Top = SAL_tbxBillDiscountRate.Top;
            SAL_lbDiscountRate1_Top = SAL_lbDiscountRate1.Top;


            // Centres the row-discount icon over either the amount box or the rate box. For
            // example, a box 80 wide at Left 100 with a 16-wide icon gives (80 − 16) / 2 + 100 =
            // 132.
            SAL_pbxRowDiscountIcon_HorizontalPositionByAmount
                = (SAL_tbxRowDiscountAmount.Width - SAL_pbxRowDiscountIcon.Width) / 2 + SAL_tbxRowDiscountAmount.Left;
            SAL_pbxRowDiscountIcon_HorizontalPositionByRate
                = (SAL_tbxRowDiscountRate.Width - SAL_pbxRowDiscountIcon.Width) / 2 + SAL_tbxRowDiscountRate.Left;


            SAL_set_cmsInvoiceNoFilter();
            SAL_mcdSpecDate.DateSelected += new DateRangeEventHandler(mcdSpecDate_DateSelected);
            SAL_mcdSpecDate.KeyDown += new KeyEventHandler(mcdSpecDate_KeyDown);
            // The calendar is added to the form itself, so its location adds up the offsets of the
            // tab control, tab page and group box. That places it over the invoice number box in
            // form coordinates.
            SAL_mcdSpecDate.Location = new System.Drawing.Point(
                this.tabControl1.Left + this.tabPagePOS.Left + SAL_gpxInvoiceInfo.Left + SAL_mccInvoiceNo.Left,
                this.tabControl1.Top + this.tabPagePOS.Top + SAL_gpxInvoiceInfo.Top + SAL_mccInvoiceNo.Top);
            this.Controls.Add(SAL_mcdSpecDate);
            SAL_tsmiSpecDate.Text = "ระบุวันที่  (ค่าปัจจุบันคือ " + SAL_invoiceFilterSpecDate.ToShortDateString() + ")";




            // Each lookup control is built before its `finalset` call runs. Customer id and
            // customer name are both built before either is finalized, and the item searches
            // follow the same build-all-then-finalize order.
            SAL_build_mccInvoiceNo();
            SAL_finalset_mccInvoiceNo();
            SAL_build_mccCustomerId();
            SAL_build_atcCustomerName();
            SAL_finalset_mccCustomerId();
            SAL_finalset_atcCustomerName();
            SAL_build_mccLoc();
            SAL_finalset_mccLoc();
            SAL_build_cacUniversalSearch();
            SAL_build_atcItemCode();
            SAL_build_atcTradeName();
            SAL_build_atcGenericName();
            SAL_build_atcBarcode();
            SAL_finalset_cacUniversalSearch();
            SAL_finalset_atcItemCode();
            SAL_finalset_atcTradeName();
            SAL_finalset_atcGenericName();
            SAL_finalset_atcBarcode();
            SAL_set_dgv_lotlist();

            DTO_Sys_ComSetting configDTO = new DTO_Sys_ComSetting();
            configDTO.Connection = NewDbConnection();
            configDTO.dbOpen();

            string strDefaultCustomerId = SAL_get_default_customer_id();
            SAL_tsmiSetToDefaultCustomer.Text = "ตั้งเป็นรหัสลูกค้าเริ่มต้น (ค่าปัจจุบันคือ " + strDefaultCustomerId + ")";
            SAL_tsmiAutoSetDefaultCustomer.Checked
                = configDTO.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosAutoSetDefaultCustomer);

            string strPostTimeCondition 
                = configDTO.GetComSettingString(
                      APP_Config.ClientId, ComSetting.PosSaveDateTimeCondition
                  );

            // Both radio switches are off while the saved group/ungroup setting is applied, so
            // checking a radio does not run its CheckedChanged handler. They are turned back on
            // afterwards.
            SAL_SwitchOn_radSaleDetailUngroupRow_CheckedChanged = false;
            SAL_SwitchOn_radSaleDetailGroupRow_CheckedChanged = false;
            SAL_saleDetailGroupRow
                = configDTO.GetComSettingBoolean(
                      APP_Config.ClientId, ComSetting.PosIsSaleDetailGroupLot
                  );
            if (SAL_saleDetailGroupRow)
                SAL_radSaleDetailGroupRow.Checked = true;
            else
                SAL_radSaleDetailUngroupRow.Checked = true;
            SAL_SwitchOn_radSaleDetailUngroupRow_CheckedChanged = true;
            SAL_SwitchOn_radSaleDetailGroupRow_CheckedChanged = true;

            configDTO.dbClose();

            
            // Only the exact value `WhenPosted` selects save-time-when-posted. Any other value,
            // including an empty setting, selects save-time-when-opened.
            if (strPostTimeCondition == "WhenPosted")
            {
                SAL_mnuItem_SaveTimeWhenPosted.Checked = true;
                SAL_mnuItem_SaveTimeWhenOpened.Checked = false;
            }
            else
            {
                SAL_mnuItem_SaveTimeWhenOpened.Checked = true;
                SAL_mnuItem_SaveTimeWhenPosted.Checked = false;
            }
            SAL_mnuItem_AutoTime.Checked = true;
            SAL_timerSaleDateTime.Enabled = true;

            SAL_change_invoice_filter_mode1(1);//default is show posted and not posted invoice only
            SAL_tsmiAllCustomer.Checked = true;
            SAL_tsmiPostedAndNotPosted.Checked = true;

            // The auto-add-row checkbox is set from settings with its handler switched off, so
            // loading the setting is not treated as a user change.
            SAL_SwitchOn_cbxAutoAddRow_CheckedChanged = false;
            SAL_cbxAutoAddRow.Checked = SAL_get_comSetting_AutoAddRow();
            SAL_SwitchOn_cbxAutoAddRow_CheckedChanged = true;

            SAL_cbxUniversalSearch.Checked
                = configDTO.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosUniversalSearch);

            // The page 0 invoice number is generated from the page 0 sale date. The list control's
            // `Off()` call follows the text change.
            SAL_mccInvoiceNo.Text = SAL_get_new_invoice_no(SAL_fvmSaleDate[0]);
            SAL_mcc_listInvoiceNo.Off();

            SAL_set_to_default_customer_id();

            SAL_set_detail_input_mode_label_text();
            SAL_tbxQty.Text = "1";  //กำหนด default qty ให้ตรงกับ input type ที่เลือก

            // Page 1 takes a snapshot of what the controls now show, which is page 0 after its
            // defaults. It also gets its own new invoice number for its own sale date, input mode
            // 0, and the shop's VAT and price-includes-VAT settings.
            SAL_fvmCustomerId[1] = SAL_mccCustomerId.Text;
            SAL_fvmCustomerName[1] = SAL_atcCustomerName.Text;
            SAL_fvmCustomerTypeName[1] = SAL_tbxCustomerTypeName.Text;
            SAL_fvmAmount[1] = SAL_tbxAmount.Text;
            SAL_fvmTotalAmount[1] = SAL_tbxTotalAmount.Text;
            SAL_fvmDiscountAmount[1] = SAL_tbxBillDiscountAmount.Text;
            SAL_fvmDiscountRate[1] = SAL_tbxBillDiscountRate.Text;
            SAL_fvmInvoiceNo[1] = SAL_get_new_invoice_no(SAL_fvmSaleDate[1]);
            SAL_fvmLoc[1] = SAL_get_loc_id();
            SAL_memCustomerType[1] = SAL_memCustomerType[0];
            SAL_memInvoiceStatus[1] = SAL_memInvoiceStatus[0];
            SAL_invoiceInputMode[1] = 0;
            SAL_isVatInvoice[1] = SAL_isVatRegistrantShop();
            SAL_isPriceIncVat[1] = SAL_get_isPriceIncVat_of_shop();


            // Page 2 is seeded the same way as page 1. It additionally stores the aggregate amount
            // from `CIF_tbxAggregateAmount`.
            SAL_fvmCustomerId[2] = SAL_mccCustomerId.Text;
            SAL_fvmCustomerName[2] = SAL_atcCustomerName.Text;
            SAL_fvmCustomerTypeName[2] = SAL_tbxCustomerTypeName.Text;
            SAL_fvmAmount[2] = SAL_tbxAmount.Text;
            SAL_fvmTotalAmount[2] = SAL_tbxTotalAmount.Text;
            SAL_fvmDiscountAmount[2] = SAL_tbxBillDiscountAmount.Text;
            SAL_fvmDiscountRate[2] = SAL_tbxBillDiscountRate.Text;
            SAL_fvmAggregateAmount[2] = CIF_tbxAggregateAmount.Text;
            SAL_fvmInvoiceNo[2] = SAL_get_new_invoice_no(SAL_fvmSaleDate[2]);
            SAL_fvmLoc[2] = SAL_get_loc_id();
            SAL_memCustomerType[2] = SAL_memCustomerType[0];
            SAL_memInvoiceStatus[2] = SAL_memInvoiceStatus[0];
            SAL_invoiceInputMode[2] = 0;
            SAL_isVatInvoice[2] = SAL_isVatRegistrantShop();
            SAL_isPriceIncVat[2] = SAL_get_isPriceIncVat_of_shop();


            // Pages 1 and 2 start with quantity 1, matching the value just put in the quantity box
            // for the page on display.
            SAL_fvmQty[1] = "1";  //กำหนด default qty ให้ตรงกับ input type ที่เลือก
            SAL_fvmQty[2] = "1";  //กำหนด default qty ให้ตรงกับ input type ที่เลือก


            // Each of the three pages gets the price source type of its own customer id, all
            // through one connection.
            DTO_Customer cuDTO = new DTO_Customer();
            cuDTO.Connection = NewDbConnection();
            cuDTO.dbOpen();
            SAL_fvmPriceSource[0] = cuDTO.GetPriceSourceType(SAL_fvmCustomerId[0]);
            SAL_fvmPriceSource[1] = cuDTO.GetPriceSourceType(SAL_fvmCustomerId[1]);
            SAL_fvmPriceSource[2] = cuDTO.GetPriceSourceType(SAL_fvmCustomerId[2]);
            cuDTO.dbClose();

            SAL_read_allowProgrameItems();

            SAL_reload_dgvShortCut();
            SAL_RecheckShowCostEnable();
            SAL_RecheckOpenCashDrawerEnable();
            SAL_RedrawVatCondtionOfShop();
            SAL_reset_bottomBar();
            SAL_reset_priceSource();
            SAL_reset_form_allowDiscountWhileSelling();
            // The row and bill discount formats follow the discount modes stored for the current
            // page.
            SAL_set_row_discount_mode_format(SAL_fvmRowDiscountMode[SAL_pageNumber]);
            SAL_set_bill_discount_mode_format(SAL_fvmBillDiscountMode[SAL_pageNumber]);

            SAL_set_defaultEnter_field(configDTO.GetComSettingString(APP_Config.ClientId, ComSetting.SaleProductEnterBy));


            //ImageButton Tool tip text must set here !!!!  They can not declare to initial with other things.
            toolTipForImageButton.SetToolTip(SAL_imbDiscount.pbx1, "ป้อนส่วนลด");
            toolTipForImageButton.SetToolTip(SAL_imbChangePrice.pbx1, "เปลี่ยนแปลงราคา");
            toolTipForImageButton.SetToolTip(SAL_imbCreateNewInvoice.pbx1, "สร้างบิลเปล่าทันที !");
            toolTipForImageButton.SetToolTip(SAL_imbOptions.pbx1, "ตั้งค่าหน้าจอขาย");
            toolTipForImageButton.SetToolTip(SAL_imbCreateNewCustomerId.pbx1, "สร้างรายชื่อลูกค้าใหม่");
            toolTipForImageButton.SetToolTip(SAL_imbGotoCustomer.pbx1, "แก้ไขข้อมูลลูกค้า");

            // The last step moves focus to the configured product entry field, after all controls
            // and settings are in place.
            SAL_goto_enter_by_field();
        }



        /// <summary>
        /// Escape only hides the calendar; the filter date stays as it was.
        /// </summary>
        void mcdSpecDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) SAL_mcdSpecDate.Hide();
        }

        /// <summary>
        /// For a range selection, the filter date is the range's end day. The menu caption is
        /// updated to show it, the calendar is hidden, and filter mode 0 is applied.
        /// </summary>
        void mcdSpecDate_DateSelected(object sender, DateRangeEventArgs e)
        {
            SAL_invoiceFilterSpecDate = e.End;
            SAL_tsmiSpecDate.Text = "ระบุวันที่  (ค่าปัจจุบันคือ " + e.End.ToShortDateString() + ")";
            SAL_mcdSpecDate.Hide();

            SAL_change_invoice_filter_mode1(0);//now is user
        }

    
        /// <summary>
        /// Splits on whether Ctrl is held and then on the key code. Shift and Alt are not tested,
        /// so they do not change the result. Keys with no case do nothing. Several actions run only
        /// when their target control or group is enabled.
        /// </summary>
        void SAL_ShortCutKey_Excecute(KeyEventArgs e)
        {
            System.Windows.Forms.Keys code = e.KeyCode;

            switch (e.Control)
            {
                #region Press F
                case false:
                    switch (code)
                    {
                        // F3 always starts a new invoice through `SAL_new_invoice(true)`, with no
                        // enabled check.
                        case Keys.F3://Goto invoiceno , มักใช้คู่กับ ctrl+F3 หมายถึง new ID
                            SAL_new_invoice(true);
                            break;
                        // F4 works only when the customer list is enabled. It focuses the customer
                        // id and toggles the list: a hidden list opens unfiltered, and a visible
                        // one is hidden.
                        case Keys.F4://Goto customerID
                            if (SAL_mcc_listCustomerId.Enabled)
                            {
                                SAL_mccCustomerId.Focus();
                                if (!SAL_mcc_listCustomerId.Visible)
                                {
                                    SAL_mcc_listCustomerId.Filter = false;
                                    SAL_mcc_listCustomerId.On();
                                }
                                else
                                {
                                    SAL_mcc_listCustomerId.Visible = false;
                                }
                            }
                            break;
                        case Keys.F5://Goto item detail current
                            if(SAL_gpxProductInfo.Enabled) SAL_goto_enter_by_field();
                            break;
                        case Keys.F6://Goto qty
                            SAL_tbxQty.Focus(); //ไม่ต้85ง if ไม่แน่ใจว่าจะ Disabled หรือไม่
                            SAL_tbxQty.SelectAll();
                            break;
                        case Keys.F7://Goto unitprice
                            SAL_tbxUnitPrice.Focus(); //ไม่ต้85ง if ไม่แน่ใจว่าจะ Disabled หรือไม่
                            SAL_tbxUnitPrice.SelectAll();
                            break;
                        case Keys.F8://Record row
                            if (SAL_btRecordRow.Enabled)
                            {
                                SAL_record_row(string.Empty);
                            }
                            break;
                        case Keys.F9://Post invoice
                            SAL_PostInvoice();
                            break;
                        // F10 moves focus to the lot list. When a lot row is selected, the current
                        // cell is set to that row's `lotNo` cell.
                        case Keys.F10://Goto product listing
                            if (SAL_gpxProductInfo.Enabled)
                            {
                                SAL_dgvLotList.Focus();
                                if (UTIL_DataGridViewHelper.HasRowSelected(ref SAL_dgvLotList, "lotNo"))
                                {   //To fix error , the row is 'new row' where all row.cell item has value = null,use follow code
                                    SAL_dgvLotList.CurrentCell
                                        = SAL_dgvLotList.SelectedRows[0].Cells["lotNo"];
                                }
                            }
                            break;
                        case Keys.F11://Goto Discount
                            if (SAL_tbxRowDiscountAmount.Enabled)
                            {
                                SAL_tbxRowDiscountAmount.Focus();
                                SAL_tbxRowDiscountAmount.SelectAll();
                            }
                            break;
                        case Keys.F12://Goto print
                            if(SAL_btPrint.Enabled) SAL_print();
                            break;
                    }
                    break;
                #endregion

                #region Press CTRL + F
                case true:

                    switch (code)
                    {
                        // Ctrl+F3 switches row entry back to new-row mode, refocuses the entry
                        // field, refreshes the mode label and resets quantity to 1. It does this
                        // only when the product group is enabled.
                        case Keys.F3:
                            if (SAL_gpxProductInfo.Enabled)
                            {
                                SAL_set_detailInputMode_new();
                                SAL_goto_enter_by_field();
                                SAL_set_detail_input_mode_label_text();
                                SAL_tbxQty.Text = "1";
                            }
                            break;
                        // Ctrl+Left and Ctrl+Right step between sales pages with no enabled check
                        // here.
                        case Keys.Left:
                            SAL_go_page_previous();
                            break;
                        case Keys.Right:
                            SAL_go_page_next();
                            break;
                        case Keys.F7:
                            SAL_showUnitPrice();
                            break;
                        // Ctrl+F11 jumps to the bill-level discount amount, while plain F11 goes
                        // to the row discount.
                        case Keys.F11:
                            if (SAL_tbxBillDiscountAmount.Enabled)
                            {
                                SAL_tbxBillDiscountAmount.Focus();
                                SAL_tbxBillDiscountAmount.SelectAll();
                            }
                            break;
                    }
                    break;
                #endregion
            }
        }


    }
}
