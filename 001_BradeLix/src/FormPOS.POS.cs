/*
 * Drives the sales tab of a point-of-sale form, where each open sales page keeps its own state in
 * arrays indexed by SAL_pageNumber. Menu-item helpers keep exactly one filter or sort choice
 * checked, store it for the page and rebuild the invoice list's SQL filter. Loading an invoice
 * reads its header and totals from the database through DTO_Sal_Invoice, fills the controls and
 * then sets which controls stay editable from the invoice status and the user's EDIT_INVOICE
 * permission. The SwitchOn flags for a page are lowered while code writes into a field and raised
 * afterwards, so every fill follows that bracket pattern.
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
        #region --- Sales ---
        



        // for storing, memmory to switch on or off events


        private void SAL_change_invoice_filter_mode2(int mode)
        {
            // Clears every option in this group first, so that after the switch only the chosen
            // item is checked; a mode other than 0 or 1 leaves none checked but is still stored.
            SAL_uncheck_all_invoice_filter2();
            switch (mode) {
                case 0: SAL_tsmiByCustomer.Checked = true; break;
                case 1: SAL_tsmiAllCustomer.Checked = true; break;
            }
            // The mode is kept per page so that switching pages can restore each page's own
            // choice.
            SAL_InvoiceFilterMode2[SAL_pageNumber] = mode;
            // The list's WHERE text is rebuilt from the mode-1 entry of the page, which is passed
            // in as the argument.
            SAL_mcc_listInvoiceNo.SqlWhereText = SAL_get_invoice_filter_sql_where(SAL_InvoiceFilterMode1[SAL_pageNumber]);
        }
        /// <summary>
        /// Unchecks the three posted-status filter items; an item is written only when it is
        /// currently checked.
        /// </summary>
        private void SAL_uncheck_all_invoice_filter3()
        {
            if (SAL_tsmiPostedOnly.Checked) SAL_tsmiPostedOnly.Checked = false;
            if (SAL_tsmiNotPostedOnly.Checked) SAL_tsmiNotPostedOnly.Checked = false;
            if (SAL_tsmiPostedAndNotPosted.Checked) SAL_tsmiPostedAndNotPosted.Checked = false;
        }
        /// <summary>
        /// Checks one posted-status filter item (0 posted, 1 not posted, 2 both), stores the mode
        /// for the current page and refreshes the invoice list filter.
        /// </summary>
        private void SAL_change_invoice_filter_mode3(int mode)
        {
            SAL_uncheck_all_invoice_filter3();
            switch (mode) {
                case 0: SAL_tsmiPostedOnly.Checked = true; break;
                case 1: SAL_tsmiNotPostedOnly.Checked = true; break;
                case 2: SAL_tsmiPostedAndNotPosted.Checked = true; break;
            }
            SAL_InvoiceFilterMode3[SAL_pageNumber] = mode;
            SAL_mcc_listInvoiceNo.SqlWhereText = SAL_get_invoice_filter_sql_where(SAL_InvoiceFilterMode1[SAL_pageNumber]);
        }
        /// <summary>
        /// Unchecks all five sort items for the sale detail grid so that a caller can then check a
        /// single one.
        /// </summary>
        private void SAL_uncheck_all_saleDetailSort()
        {
            if (SAL_tsmiSortSeqAsc.Checked) SAL_tsmiSortSeqAsc.Checked = false;
            if (SAL_tsmiSortItemAsc.Checked) SAL_tsmiSortItemAsc.Checked = false;
            if (SAL_tsmiSortItemDesc.Checked) SAL_tsmiSortItemDesc.Checked = false;
            if (SAL_tsmiSortNameAsc.Checked) SAL_tsmiSortNameAsc.Checked = false;
            if (SAL_tsmiSortNameDesc.Checked) SAL_tsmiSortNameDesc.Checked = false;
        }
        /// <summary>
        /// Empties every item lookup box, closes its drop-down list and clears the unit choices,
        /// leaving the item part of the form ready for a new search.
        /// </summary>
        private void SAL_clear_item_form()
        {
            SAL_cacUniversalSearch.Text = string.Empty;
            SAL_cac_listUniversalSearch.Off();
            SAL_atcItemCode.Text = string.Empty; SAL_atc_listItemCode.Off();
            SAL_tbxRegNo.Text = string.Empty;
            SAL_atcTradeName.Text = string.Empty; SAL_atc_listTradeName.Off();
            SAL_atcGenericName.Text = string.Empty; SAL_atc_listGenericName.Off();
            SAL_atcBarcode.Text = string.Empty; SAL_atc_listBarcode.Off();
            SAL_clear_cboUnit();
        }
        /// <summary>
        /// Resets the detail-row entry area for the current page: location, stock, quantity, price,
        /// amount, row discount and product photo, and disables recording of the row until new
        /// input arrives.
        /// </summary>
        private void SAL_clear_detail_form()
        {
            // The location box is filled with its change flag lowered, and the stored location
            // value is synced to the empty text before the flag is raised again.
            SAL_SwitchOn_mccLoc_TextChanged[SAL_pageNumber] = false;
            SAL_mccLoc.Text = string.Empty;
            SAL_mcc_listLoc.Off();
            SAL_fvmLoc[SAL_pageNumber] = SAL_mccLoc.Text;
            SAL_SwitchOn_mccLoc_TextChanged[SAL_pageNumber] = true;
            // Runs only after the flag is back on, so the location check sees the cleared state.
            SAL_test_mccLoc();
            SAL_pbxIsProductSet.Visible = false;
            SAL_lbAvail.Text = "เหลืออยู่";
            SAL_tbxAvail.Text = string.Empty;
            // Quantity, price and amount are reset together under lowered flags; quantity goes
            // back to "1" rather than empty, so a new row starts at one unit.
            SAL_SwitchOn_tbxQty_TextChanged[SAL_pageNumber] = false;
            SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber] = false;
            SAL_SwitchOn_tbxAmount_TextChanged[SAL_pageNumber] = false;
            SAL_tbxQty.Text = "1";
            SAL_tbxUnitPrice.Text = string.Empty;
            SAL_tbxAmount.Text = string.Empty;
            SAL_fvmAmount[SAL_pageNumber] = string.Empty;
            SAL_SwitchOn_tbxQty_TextChanged[SAL_pageNumber] = true;
            SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber] = true;
            SAL_SwitchOn_tbxAmount_TextChanged[SAL_pageNumber] = true;
            // The row discount fields are emptied, the mode is set to NotSet and the stored values
            // are copied from the boxes so that stored and shown text match before the flags
            // return.
            SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[SAL_pageNumber] = false;
            SAL_SwitchOn_tbxRowDiscountRate_TextChanged[SAL_pageNumber] = false;
            SAL_tbxRowDiscountRate.Text = ""; // 0.00 ทำให้ ontextchanged = true หรือ false  ก็ตาม 
            SAL_tbxRowDiscountAmount.Text = ""; // 0.00 ทำให้ ontextchanged = true หรือ false  ก็ตาม
            SAL_tbxRowNetAmount.Text = string.Empty;
            SAL_fvmRowDiscountMode[SAL_pageNumber] = DiscountMode.NotSet;
            SAL_fvmRowDiscountRate[SAL_pageNumber] = SAL_tbxRowDiscountRate.Text;
            SAL_fvmRowDiscountAmount[SAL_pageNumber] = SAL_tbxRowDiscountAmount.Text;
            SAL_fvmRowNetAmount[SAL_pageNumber] = SAL_tbxRowNetAmount.Text;
            // Redraws the row discount boxes for NotSet, so neither box is highlighted.
            SAL_set_row_discount_mode_format(SAL_fvmRowDiscountMode[SAL_pageNumber]);
            SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[SAL_pageNumber] = true;
            SAL_SwitchOn_tbxRowDiscountRate_TextChanged[SAL_pageNumber] = true;
            SAL_pbxProduct.Image = null;
            SAL_ProductPhotoValid = false;
            SAL_btRecordRow.Enabled = false;
        }
        /// <summary>
        /// Decides whether the current invoice can still be edited and enables or locks the header,
        /// item, discount and grid controls to match. An open invoice is always editable. For a
        /// sold invoice the answer depends on the feature id the user holds for EDIT_INVOICE and on
        /// the invoice's selling date.
        /// </summary>
        private void SAL_set_invoice_controls_status(InvoiceStatus invoiceStatus)
        {
            DTO_Sys_FeatureAuth fau = new DTO_Sys_FeatureAuth();
            fau.Connection = NewDbConnection(); fau.dbOpen();

            bool allowEdit = false;
            // The allowed feature id is looked up for both branches, but it is used only when the
            // invoice is not open.
            string editFeatureId = fau.GetAllowedFeatureId(APP_Config.UserId, "EDIT_INVOICE");
            if (invoiceStatus == InvoiceStatus.Opened) {
                SAL_isPostInvoice[SAL_pageNumber] = false;
                allowEdit = true;
            }
            else {
                // Any status other than Opened marks the page as posted, and the selling date is
                // read to measure the edit window.
                SAL_isPostInvoice[SAL_pageNumber] = true;
                DTO_Sal_Invoice inv = new DTO_Sal_Invoice();
                inv.Connection = NewDbConnection(); inv.dbOpen();
                DateTime? sellingDate = inv.GetSellingDate(SAL_get_invoice_no());

                // A feature id that matches none of the cases, or a missing selling date, leaves
                // allowEdit false and so locks the invoice.
                switch (editFeatureId) {
                    case "EDIT_INVOICE@_UNLIMITED":
                        allowEdit = true;
                        break;
                    // The feature value is a count of days added to the selling date. For example,
                    // sold on the 10th with a value of 3 gives the 13th, so editing is allowed
                    // while today's date is on or before the 13th.
                    case "EDIT_INVOICE@_DURING_DAYS":
                        if (sellingDate != null) {
                            DateTime dt = (DateTime)sellingDate;
                            dt = dt.Date;
                            double backDays = System.Convert.ToDouble(fau.GetFeatureValue(APP_Config.UserId, editFeatureId));
                            dt = dt.AddDays(backDays);
                            if (dt >= System.DateTime.Now.Date) allowEdit = true;
                        }
                        break;
                    // The feature value is read as a whole number here. A positive value sets the
                    // deadline to 31 December of the current year at 23:59:59; since that is never
                    // before today's date, the invoice becomes editable.
                    case "EDIT_INVOICE@_DURING_SPEC":
                        if (sellingDate != null) {
                            DateTime dt = (DateTime)sellingDate;
                            dt = dt.Date;
                            int backMonths = UTIL_Data.ToInt32(fau.GetFeatureValue(APP_Config.UserId, editFeatureId));
                            if (backMonths > 0) {
                                string yearNow = System.DateTime.Now.Date.ToString("yyyy", APP_Config.ChristianCultureInfo);
                                string datestring = "31/12/" + yearNow + " 23:59:59";
                                dt = System.Convert.ToDateTime(datestring, APP_Config.ChristianCultureInfo);
                                if (dt >= System.DateTime.Now.Date) allowEdit = true;
                            }
                            else {
                                // With a value of zero or less the deadline is the end of the
                                // selling month. Sold on 15 March: adding a month gives April, the
                                // string is built for 1 April at 00:00:00, and one second earlier
                                // is 31 March 23:59:59. The string puts day 01 before the month,
                                // so the result depends on the culture reading the day first.
                                DateTime dt2 = dt.AddMonths(1);
                                string mStr = dt2.ToString("MM", APP_Config.ChristianCultureInfo);
                                string yStr = dt2.ToString("yyyy", APP_Config.ChristianCultureInfo);
                                string datestring = "01/" + mStr + "/" + yStr + " 00:00:00";
                                DateTime dt3 = System.Convert.ToDateTime(datestring, APP_Config.ChristianCultureInfo);
                                DateTime dt4 = dt3.AddSeconds(-1);
                                if (dt4 >= System.DateTime.Now.Date) allowEdit = true;
                            }
                        }
                        break;
                }
                // The invoice connection exists only in this branch, so it is closed here; the
                // feature connection is closed after the branch.
                inv.dbClose();
            }
            fau.dbClose();
            // The status is recorded per page whether or not editing is allowed.
            SAL_memInvoiceStatus[SAL_pageNumber] = invoiceStatus;

            if (allowEdit) {
                SAL_lbSaleRecord.Visible = false;
                SAL_pbxMnu_SaleDateTime.Enabled = true;
                SAL_dtpSaleDate.Enabled = true;
                SAL_dtpSaleTime.Enabled = true;
                SAL_mccCustomerId.Enabled = true;
                SAL_mcc_listCustomerId.Enabled = true;
                SAL_atcCustomerName.Enabled = true;
                SAL_gpxProductInfo.Enabled = true;
                // Even when a sold invoice may be edited, the receipt-term group is enabled only
                // for an open invoice.
                SAL_gpxReceiptTerm.Enabled = (invoiceStatus == InvoiceStatus.Opened) ? true : false; ;
                SAL_tbxBillDiscountRate.Enabled = true;
                SAL_tbxBillDiscountAmount.Enabled = true;
                SAL_btSaleRecord.Enabled = true;
                SAL_dgvSaleDetail.Enabled = true;
                SAL_dgvSaleDetail.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Lavender;
                // An editable open invoice gets an AliceBlue background; an editable sold invoice
                // gets Khaki, so the two states look different.
                System.Drawing.Color bg = System.Drawing.Color.AliceBlue;
                if (invoiceStatus != InvoiceStatus.Opened) bg = System.Drawing.Color.Khaki;
                tabPagePOS.BackColor = bg;
                SAL_lbSaleRecord.BackColor = bg;
                SAL_lbDetailInputMode.BackColor = bg;
                SAL_cbxAutoAddRow.BackColor = bg;
                SAL_cbxUniversalSearch.BackColor = bg;

            }
            else {
                // The locked branch disables every input, shows the sale-record label, makes the
                // net amount read-only and greys the page.
                SAL_lbSaleRecord.Visible = true;
                SAL_pbxMnu_SaleDateTime.Enabled = false;
                SAL_dtpSaleDate.Enabled = false;
                SAL_dtpSaleTime.Enabled = false;
                SAL_mccCustomerId.Enabled = false;
                SAL_mcc_listCustomerId.Enabled = false;
                SAL_atcCustomerName.Enabled = false;
                SAL_gpxProductInfo.Enabled = false;
                SAL_gpxReceiptTerm.Enabled = false;
                SAL_tbxBillDiscountRate.Enabled = false;
                SAL_tbxBillDiscountAmount.Enabled = false;
                SAL_tbxNetAmountIncVat.ReadOnly = true;
                SAL_btSaleRecord.Enabled = false;
                SAL_dgvSaleDetail.Enabled = false;
                SAL_dgvSaleDetail.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                tabPagePOS.BackColor = System.Drawing.Color.Gainsboro;
                SAL_lbSaleRecord.BackColor = System.Drawing.Color.Gainsboro;
                SAL_lbDetailInputMode.BackColor = System.Drawing.Color.Gainsboro;
                SAL_cbxAutoAddRow.BackColor = System.Drawing.Color.Gainsboro;
                SAL_cbxUniversalSearch.BackColor = System.Drawing.Color.Gainsboro;

            }


            // The enabled state of the record button is saved per page so it can be restored when
            // this page is shown again.
            SAL_enbButtonSaleRecord[SAL_pageNumber] = SAL_btSaleRecord.Enabled;

        }
        /// <summary>
        /// Reads the invoice header for the current invoice number and fills the sale date and
        /// time, customer, receipt term, VAT mode and edit status. It returns false only when an
        /// exception is caught. An invoice number with no row returns true and falls back to the
        /// shop's VAT settings.
        /// </summary>
        private bool SAL_load_invoice_info()
        {
            bool retval = true;
            // fill all detail
            DTO_Sal_Invoice pl = new DTO_Sal_Invoice();
            pl.Connection = NewDbConnection();
            pl.dbOpen();
            try {
                string[] s_fields = { "selling_date", "customer_id", "receipt_term", "invoice_status" };
                // Single quotes in the invoice number are doubled so that the value stays inside
                // the quoted SQL literal; a null number becomes an empty string.
                string s_conds = "invoice_no='" + (SAL_get_invoice_no() ?? string.Empty).Replace("'", "''") + "'";
                DataTable dti = pl.GetDataTable(s_fields, s_conds);
                if (dti.Rows.Count > 0) {
                    // Any VAT rate above zero marks the invoice as a VAT invoice.
                    SAL_isVatInvoice[SAL_pageNumber] = (pl.GetVatRate(SAL_get_invoice_no()) > 0 ? true : false);
                    SAL_isPriceIncVat[SAL_pageNumber] = pl.IsPriceIncVat(SAL_get_invoice_no());

                    SAL_set_vatPriceMode_image(SAL_isVatInvoice[SAL_pageNumber], SAL_isPriceIncVat[SAL_pageNumber]);

                    // A null selling date puts today's date at midnight into the date picker and
                    // the current time into the time picker.
                    SAL_dtpSaleDate.Value = dti.Rows[0]["selling_date"] != System.DBNull.Value ? System.Convert.ToDateTime(dti.Rows[0]["selling_date"]) : System.DateTime.Now.Date;
                    SAL_dtpSaleTime.Value = dti.Rows[0]["selling_date"] != System.DBNull.Value ? System.Convert.ToDateTime(dti.Rows[0]["selling_date"]) : System.DateTime.Now;
                    SAL_mccCustomerId.Text = dti.Rows[0]["customer_id"].ToString();
                    SAL_mcc_listCustomerId.Off();
                    // The customer id is written first, with its drop-down closed, so the customer
                    // details can be filled from it.
                    SAL_fill_customer_info();
                    // All three receipt-term flags are lowered so that setting one radio button,
                    // which also clears the others, is done entirely by this code.
                    SAL_SwitchOn_radCash_CheckedChanged[SAL_pageNumber] = false;
                    SAL_SwitchOn_radCreditCard_CheckedChanged[SAL_pageNumber] = false;
                    SAL_SwitchOn_radCredit_CheckedChanged[SAL_pageNumber] = false;
                    // "T" selects credit (3) and "D" selects credit card (2); any other value,
                    // including null or empty, falls through to cash (1).
                    if (dti.Rows[0]["receipt_term"].ToString() == "T") {
                        SAL_radCredit.Checked = true;
                        SAL_fvmReceiptCondition[SAL_pageNumber] = 3;
                    }
                    else {
                        if (dti.Rows[0]["receipt_term"].ToString() == "D") {
                            SAL_radCreditCard.Checked = true;
                            SAL_fvmReceiptCondition[SAL_pageNumber] = 2;
                        }
                        else {
                            SAL_radCash.Checked = true;
                            SAL_fvmReceiptCondition[SAL_pageNumber] = 1;
                        }
                    }
                    SAL_SwitchOn_radCash_CheckedChanged[SAL_pageNumber] = true;
                    SAL_SwitchOn_radCreditCard_CheckedChanged[SAL_pageNumber] = true;
                    SAL_SwitchOn_radCredit_CheckedChanged[SAL_pageNumber] = true;
                    // if not opend then lock all menu
                    if (dti.Rows[0]["invoice_status"].ToString().ToUpper() == "S") {
                        SAL_set_invoice_controls_status(InvoiceStatus.Sold);
                    }
                    else {
                        SAL_set_invoice_controls_status(InvoiceStatus.Opened);
                    }
                }
                else {
                    // With no matching row, the VAT mode comes from the shop settings and the
                    // controls are left as they are.
                    SAL_isVatInvoice[SAL_pageNumber] = SAL_isVatRegistrantShop();
                    SAL_isPriceIncVat[SAL_pageNumber] = SAL_get_isPriceIncVat_of_shop();
                    SAL_set_vatPriceMode_image(SAL_isVatInvoice[SAL_pageNumber], SAL_isPriceIncVat[SAL_pageNumber]);
                }
            }
            catch {
                // On any error the VAT mode also falls back to the shop settings, and false tells
                // the caller the load failed.
                SAL_isVatInvoice[SAL_pageNumber] = SAL_isVatRegistrantShop();
                SAL_isPriceIncVat[SAL_pageNumber] = SAL_get_isPriceIncVat_of_shop();
                SAL_set_vatPriceMode_image(SAL_isVatInvoice[SAL_pageNumber], SAL_isPriceIncVat[SAL_pageNumber]);
                retval = false;
            }
            // Closed after the try block, so the connection is released on both success and
            // failure.
            pl.dbClose();

            return retval;
        }
        /// <summary>
        /// Reads the bill totals of the current invoice and fills the total, bill discount, VAT and
        /// net amount boxes, then redraws the VAT condition and discount highlight. It returns
        /// false only when an exception is caught, and with no matching row it changes nothing and
        /// returns true.
        /// </summary>
        private bool SAL_load_invoice_all_amount()
        {
            bool retval = true;
            // fill all detail
            DTO_Sal_Invoice pl = new DTO_Sal_Invoice();
            pl.Connection = NewDbConnection();
            pl.dbOpen();
            try {
                string[] s_fields = { "total_amount", "discount_mode", "discount_rate", "discount", "vat_rate", "vat_amount",
                                      "price_inc_vat", "net_amount_inc_vat", "net_amount_exc_vat" };
                DataTable dti = pl.GetDataTable(s_fields, "invoice_no='" + (SAL_get_invoice_no() ?? string.Empty).Replace("'", "''") + "'");
                // fill bill control
                if (dti.Rows.Count > 0) {

                    // The VAT condition comes from two columns: a rate of zero or less means not a
                    // VAT registrant, whatever price_inc_vat holds; otherwise the flag chooses
                    // price including or excluding VAT.
                    decimal vatRate = UTIL_Data.ToDecimal(dti.Rows[0]["vat_rate"]);
                    Boolean priceIncVat = UTIL_Data.ToBoolean(dti.Rows[0]["price_inc_vat"]);
                    PriceWithVatCondition pwvCondition = PriceWithVatCondition.NotVatRegistrant;
                    if (vatRate > 0) {
                        if (priceIncVat) pwvCondition = PriceWithVatCondition.PriceIncludeVat;
                        else pwvCondition = PriceWithVatCondition.PriceExcludeVat;
                    }

                    // Both bill discount flags are lowered while the stored rate and amount are
                    // written into the boxes.
                    SAL_SwitchOn_tbxDiscountAmount_TextChanged[SAL_pageNumber] = false;
                    SAL_SwitchOn_tbxBillDiscountRate_TextChanged[SAL_pageNumber] = false;

                    string sDiscountMode = dti.Rows[0]["discount_mode"].ToString().ToUpper();
                    // "R" maps to rate and "A" to amount, compared in upper case; anything else,
                    // including empty, is NotSet.
                    DiscountMode discountMode = sDiscountMode == "R" ? DiscountMode.ByRate : ( sDiscountMode == "A" ? DiscountMode.ByAmount : DiscountMode.NotSet );
                    decimal discRate = 0, discAmount = 0; 
                    // The total_amount column is what is shown in the total box.
                    decimal netAmount = UTIL_Data.ToDecimal(dti.Rows[0]["total_amount"]);
                    discRate = UTIL_Data.ToDecimal(dti.Rows[0]["discount_rate"]);
                    discAmount = UTIL_Data.ToDecimal(dti.Rows[0]["discount"]);
                    SAL_tbxTotalAmount.Text = UTIL_Data.ToProperText(netAmount, APP_Config.CurrencyDecimalShow, true);
                    SAL_tbxBillDiscountRate.Text = UTIL_Data.ToProperText(discRate, APP_Config.DiscountRateDecimal);
                    SAL_tbxBillDiscountAmount.Text = UTIL_Data.ToProperText(discAmount, APP_Config.CurrencyDecimalShow, true);
                    // The stored values are taken from the formatted box text, not from the raw
                    // decimals, so they match exactly what is displayed.
                    SAL_fvmDiscountRate[SAL_pageNumber] = SAL_tbxBillDiscountRate.Text;
                    SAL_fvmDiscountAmount[SAL_pageNumber] = SAL_tbxBillDiscountAmount.Text;
                    SAL_fvmBillDiscountMode[SAL_pageNumber] = discountMode;

                    SAL_SwitchOn_tbxDiscountAmount_TextChanged[SAL_pageNumber] = true;
                    SAL_SwitchOn_tbxBillDiscountRate_TextChanged[SAL_pageNumber] = true;

                    // The VAT condition and discount format are applied after the flags are back
                    // on.
                    SAL_RedrawVatCondtion(pwvCondition);
                    SAL_set_bill_discount_mode_format(discountMode);
                    // The VAT rate and amount boxes are written only for a positive rate;
                    // otherwise they keep whatever text they already had.
                    if (vatRate > 0) {
                        SAL_tbxVatRate.Text = UTIL_Data.ToProperText(vatRate, APP_Config.VatRateDecimal);
                        SAL_tbxVatAmount.Text = UTIL_Data.ToProperText(dti.Rows[0]["vat_amount"], APP_Config.CurrencyDecimalShow);
                    }
                    SAL_tbxNetAmountIncVat.Text = UTIL_Data.ToProperText(dti.Rows[0]["net_amount_inc_vat"], APP_Config.CurrencyDecimalShow, true);
                }

            }
            catch {
                retval = false;
            }
            pl.dbClose();
            return retval;

        }
        /// <summary>
        /// Reapplies the bill discount highlight using the mode stored for the current page.
        /// </summary>
        public void SAL_set_bill_discount_mode_format()
        {
            SAL_set_bill_discount_mode_format(SAL_fvmBillDiscountMode[SAL_pageNumber]);
        }
        /// <summary>
        /// Styles the bill discount rate and amount boxes for the given mode. When discounts are
        /// allowed, the box that drives the discount is shown in bold white on SlateBlue and the
        /// icon sits beside it; when they are not, both boxes are flat and AliceBlue and only bold
        /// type marks the driving box.
        /// </summary>
        private void SAL_set_bill_discount_mode_format(DiscountMode discountMode)
        {
            if (SAL_allowDiscountWhileSelling || SAL_tempAllowDiscountWhileSelling)  // ถ้ามองเห็น
            {
                // Each box moves by 2 pixels only when its border style actually changes. For
                // example, going from None to Fixed3D moves it up 2, and a second call while it is
                // already Fixed3D moves nothing, so repeated calls never make it drift.
                if (SAL_tbxBillDiscountAmount.BorderStyle != System.Windows.Forms.BorderStyle.Fixed3D)
                    SAL_tbxBillDiscountAmount.Top -= 2;   // ปรับตำแหน่งกรอบของตัวไม่ให้ถูกปิดไว้
                if (SAL_tbxBillDiscountRate.BorderStyle != System.Windows.Forms.BorderStyle.Fixed3D)
                    SAL_tbxBillDiscountRate.Top -= 2;    // ปรับตำแหน่งกรอบของตัวไม่ให้ถูกปิดไว้
                SAL_tbxBillDiscountAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                SAL_tbxBillDiscountRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

                switch (discountMode) {
                    case DiscountMode.ByRate:
                        SAL_tbxBillDiscountAmount.BackColor = Color.White;
                        SAL_tbxBillDiscountAmount.ForeColor = Color.Black;
                        SAL_tbxBillDiscountAmount.Font = new Font(SAL_tbxBillDiscountAmount.Font, FontStyle.Regular);
                        SAL_tbxBillDiscountRate.BackColor = Color.SlateBlue;
                        SAL_tbxBillDiscountRate.ForeColor = Color.White;
                        SAL_tbxBillDiscountRate.Font = new Font(SAL_tbxBillDiscountRate.Font, FontStyle.Bold);
                        SAL_pbxBillDiscountIcon.Visible = true;
                        // The icon is placed one pixel below the top of the box that drives the
                        // discount, so it follows the box after any border shift.
                        SAL_pbxBillDiscountIcon.Top = SAL_tbxBillDiscountRate.Top+1;
                        toolTip1.SetToolTip(this.SAL_pbxBillDiscountIcon, "กำหนดส่วนลดเป็นเปอร์เซนต์");
                        break;
                    case DiscountMode.ByAmount:
                        SAL_tbxBillDiscountAmount.BackColor = Color.SlateBlue;
                        SAL_tbxBillDiscountAmount.ForeColor = Color.White;
                        SAL_tbxBillDiscountAmount.Font = new Font(SAL_tbxBillDiscountAmount.Font, FontStyle.Bold);
                        SAL_tbxBillDiscountRate.BackColor = Color.White;
                        SAL_tbxBillDiscountRate.ForeColor = Color.Black;
                        SAL_tbxBillDiscountRate.Font = new Font(SAL_tbxBillDiscountRate.Font, FontStyle.Regular);
                        SAL_pbxBillDiscountIcon.Visible = true;
                        SAL_pbxBillDiscountIcon.Top = SAL_tbxBillDiscountAmount.Top + 1;
                        toolTip1.SetToolTip(this.SAL_pbxBillDiscountIcon, "กำหนดส่วนลดเป็นจำนวนเงิน");
                        break;
                    case DiscountMode.NotSet:
                        SAL_tbxBillDiscountAmount.BackColor = Color.White;
                        SAL_tbxBillDiscountAmount.ForeColor = Color.Black;
                        SAL_tbxBillDiscountAmount.Font = new Font(SAL_tbxBillDiscountAmount.Font, FontStyle.Regular);
                        SAL_tbxBillDiscountRate.BackColor = Color.White;
                        SAL_tbxBillDiscountRate.ForeColor = Color.Black;
                        SAL_tbxBillDiscountRate.Font = new Font(SAL_tbxBillDiscountRate.Font, FontStyle.Regular);
                        SAL_pbxBillDiscountIcon.Visible = false;
                        break;
                }
            }
            else {  // ถ้าไม่ให้มองเห็น 
                // Reverses the shift: a box leaving Fixed3D for None moves down 2 pixels, again
                // only on the change.
                if (SAL_tbxBillDiscountAmount.BorderStyle != System.Windows.Forms.BorderStyle.None)
                    SAL_tbxBillDiscountAmount.Top += 2;     // ปรับตำแหน่งกรอบของตัวไม่ให้ถูกปิดไว้
                if (SAL_tbxBillDiscountRate.BorderStyle != System.Windows.Forms.BorderStyle.None)
                    SAL_tbxBillDiscountRate.Top += 2;   // ปรับตำแหน่งกรอบของตัวไม่ให้ถูกปิดไว้
                SAL_tbxBillDiscountAmount.BorderStyle = System.Windows.Forms.BorderStyle.None;
                SAL_tbxBillDiscountRate.BorderStyle = System.Windows.Forms.BorderStyle.None;
                SAL_tbxBillDiscountAmount.BackColor = Color.AliceBlue;
                SAL_tbxBillDiscountRate.BackColor = Color.AliceBlue;
                SAL_tbxBillDiscountAmount.ForeColor = Color.Black;
                SAL_tbxBillDiscountRate.ForeColor = Color.Black;
                // Tooltips are set only in the visible branch; this branch changes font weight and
                // the icon alone.
                switch (discountMode) {
                    case DiscountMode.ByRate:
                        SAL_tbxBillDiscountAmount.Font = new Font(SAL_tbxBillDiscountAmount.Font, FontStyle.Regular);
                        SAL_tbxBillDiscountRate.Font = new Font(SAL_tbxBillDiscountRate.Font, FontStyle.Bold);
                        SAL_pbxBillDiscountIcon.Visible = true;
                        SAL_pbxBillDiscountIcon.Top = SAL_tbxBillDiscountRate.Top + 1;
                        break;
                    case DiscountMode.ByAmount:
                        SAL_tbxBillDiscountAmount.Font = new Font(SAL_tbxBillDiscountAmount.Font, FontStyle.Bold);
                        SAL_tbxBillDiscountRate.Font = new Font(SAL_tbxBillDiscountRate.Font, FontStyle.Regular);
                        SAL_pbxBillDiscountIcon.Visible = true;
                        SAL_pbxBillDiscountIcon.Top = SAL_tbxBillDiscountAmount.Top + 1;
                        break;
                    case DiscountMode.NotSet:
                        SAL_tbxBillDiscountAmount.Font = new Font(SAL_tbxBillDiscountAmount.Font, FontStyle.Regular);
                        SAL_tbxBillDiscountRate.Font = new Font(SAL_tbxBillDiscountRate.Font, FontStyle.Regular);
                        SAL_pbxBillDiscountIcon.Visible = false;
                        break;
                }
            }
        }
        /// <summary>
        /// Reapplies the row discount format using the row discount mode stored for the current
        /// page.
        /// </summary>
        public void SAL_set_row_discount_mode_format()
        {
            SAL_set_row_discount_mode_format(SAL_fvmRowDiscountMode[SAL_pageNumber]);
        }
        #endregion
    }
}
