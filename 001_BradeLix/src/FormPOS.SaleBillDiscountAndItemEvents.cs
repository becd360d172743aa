/*
 * Handles the per-page sale screen of the point-of-sale form: invoice and customer lookups,
 * bill-level discount edits, posting a sale through a payment dialog, and item, lot, unit,
 * quantity and price entry for one detail row. Every per-sale value is kept in arrays indexed by
 * SAL_pageNumber, so several sale pages share one set of controls while keeping separate state.
 * Each TextChanged-style handler is gated by a matching SAL_SwitchOn_ flag for the current page;
 * code that sets a control's text itself turns the flag off first and back on after, so the
 * handler does not run again. Discount changes are written inside a database transaction, and then
 * the discount, VAT, net-amount and receipt figures are reloaded from the stored invoice.
 */
using System;
using System.Data;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Data.OleDb;
using System.Resources;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Drawing.Printing;

namespace BradeLix {
    public partial class FormPOS : UI_Screen {

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// "A'B" becomes "A''B"; a null value becomes an empty string, so the callers' queries
        /// still form a valid literal.
        /// </summary>
        private static string SAL_sql_escape(string value) {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs on every change to the invoice-number box and chooses between edit mode (the
        /// invoice is stored) and new mode (it is not), unless another sale page already has the
        /// same invoice open.
        /// </summary>
        private void SAL_mccInvoiceNo_TextChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_mccInvoiceNo_TextChanged[SAL_pageNumber]) {
                bool IsOK = true;
                DTO_Sal_Invoice dtoSAL_invoice = new DTO_Sal_Invoice();
                dtoSAL_invoice.Connection = NewDbConnection();
                dtoSAL_invoice.dbOpen();
                if (dtoSAL_invoice.InvoiceExists(SAL_get_invoice_no())) {
                    // A result above -1 is the zero-based index of another page showing this
                    // invoice; the message adds 1 so it reports the page number the user sees.
                    int FoundFormNumber = SAL_check_rest_page_duplicated_invoice_no();
                    if (FoundFormNumber > -1) {
                        if (MessageBox.Show(
                              "เลขที่ใบเสร็จ " + SAL_get_invoice_no()
                            + " ถูกเปิดใช้งานอยู่แล้วในหน้าจอขายที่ " + (FoundFormNumber + 1).ToString()
                            + Environment.NewLine + "ไม่สามารถเปิดซ้ำซ้อนได้"
                            , APP_Config.CaptionWarning
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Asterisk) == DialogResult.OK) {
                            // The switch is turned off so that restoring the old text does not
                            // re-run this handler and recheck the invoice it came from.
                            SAL_SwitchOn_mccInvoiceNo_TextChanged[SAL_pageNumber] = false;
                            // SAL_fvmInvoiceNo holds the last accepted value for this page, so the
                            // box goes back to the invoice that was open before the clash.
                            SAL_mccInvoiceNo.Text = SAL_fvmInvoiceNo[SAL_pageNumber]; //old value
                            SAL_SwitchOn_mccInvoiceNo_TextChanged[SAL_pageNumber] = true;
                            SAL_set_invoice_no_format(SAL_invoiceInputMode[SAL_pageNumber]);
                            IsOK = false;
                        }
                    } else {
                        SAL_set_invoiceInputMode_edit();
                    }
                } else {
                    SAL_set_invoiceInputMode_new();
                }

                // The connection is closed only after all branches, including the modal warning,
                // have finished with it.
                dtoSAL_invoice.dbClose();

                // The accepted value is stored only when no clash was found; otherwise the stored
                // value stays as the old invoice that was just restored.
                if (IsOK) {
                    SAL_fvmInvoiceNo[SAL_pageNumber] = SAL_mccInvoiceNo.Text;
                    SAL_test_addrow_button();
                }
            }
        }

        /// <summary>
        /// When the typed id belongs to a known customer, loads that customer's price source,
        /// resets prices to it, and writes the new customer id onto the invoice and goods-return
        /// records.
        /// </summary>
        private void SAL_mccCustomerId_TextChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_mccCustomerId_TextChanged[SAL_pageNumber]) {
                if (SAL_customer_exists(SAL_get_customer_id())) {
                    DTO_Customer dtoCustomer = new DTO_Customer();
                    dtoCustomer.Connection = NewDbConnection();
                    dtoCustomer.dbOpen();
                    // The price source is stored per page and later decides whether unit price or
                    // amount is the field the user edits.
                    SAL_fvmPriceSource[SAL_pageNumber] = dtoCustomer.GetPriceSourceType(
                        SAL_get_customer_id()
                    );
                    dtoCustomer.dbClose();
                    SAL_reset_priceSource();

                    SAL_TBL_sal_invoice_Update_customer_id();
                    SAL_TBL_sal_goodsreturn_Update_customer_id();
                    SAL_show_customer_appoint_button();
                }
                // These two steps run even for an unknown id, so the add-row button state and the
                // remembered text always follow what was typed.
                SAL_test_addrow_button();
                SAL_fvmCustomerId[SAL_pageNumber] = SAL_mccCustomerId.Text;
            }
            // Cleared on every change, including when the switch is off, so a changed customer
            // always counts as an unposted bill.
            CIF_isPostedBill = false;
        }

        /// <summary>
        /// Moves the stored receipt by the same difference as the invoice's new net amount
        /// including VAT. Example: receipt 500, net_receipt 480 and a new net amount of 450 give
        /// diff -30, so receipt becomes 470 and net_receipt 450.
        /// </summary>
        private void SAL_update_receipt_after_change_billDiscount() {
            DTO_Sal_Invoice dtoSal_Invoice = new DTO_Sal_Invoice();
            dtoSal_Invoice.Connection = NewDbConnection();
            dtoSal_Invoice.dbOpen();
            string ReceiptTerm = dtoSal_Invoice.GetReceiptTerm(SAL_get_invoice_no());
            dtoSal_Invoice.dbClose();

            // Only receipt terms "C" and "D" are adjusted; for any other term the receipt is left
            // as it is.
            if (ReceiptTerm == "C" || ReceiptTerm == "D") {
                DTO_Sal_Receipt dtoSal_Receipt = new DTO_Sal_Receipt();
                dtoSal_Receipt.Connection = NewDbConnection();
                dtoSal_Receipt.dbOpen();
                DataTable dtx = dtoSal_Receipt.GetDataTable(new string[] { "receipt_id", "receipt", "net_receipt" }
                    , "invoice_no='" + SAL_sql_escape(SAL_get_invoice_no()) + "'"
                );
                // Only the first receipt row for the invoice is read and updated; with no row
                // nothing changes.
                if (dtx.Rows.Count > 0) {
                    int receipt_id = UTIL_Data.ToInt32(dtx.Rows[0]["receipt_id"]);
                    decimal old_receipt = UTIL_Data.ToDecimal(dtx.Rows[0]["receipt"]);
                    decimal old_net_receipt = UTIL_Data.ToDecimal(dtx.Rows[0]["net_receipt"]);
                    decimal new_net_amount_inc_vat = SAL_get_net_amount_inc_vat();
                    decimal diff = new_net_amount_inc_vat - old_net_receipt;
                    decimal new_receipt = old_receipt + diff;
                    decimal new_net_receipt = old_net_receipt + diff;
                    dtoSal_Receipt.SetValue("receipt", new_receipt);
                    dtoSal_Receipt.SetValue("net_receipt", new_net_receipt);
                    dtoSal_Receipt.Update("receipt_id=" + receipt_id);
                }
                dtoSal_Receipt.dbClose();
            }
        }

        #region tbxDiscountAmount
        /// <summary>
        /// Keeps the text as it was on entry so that Leave can tell whether the amount really
        /// changed.
        /// </summary>
        private void SAL_tbxBillDiscountAmount_Enter(object sender, EventArgs e) {
            SAL_old_tbxDiscountAmount[SAL_pageNumber] = SAL_tbxBillDiscountAmount.Text;
        }

        private void SAL_tbxBillDiscountAmount_TextChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_tbxDiscountAmount_TextChanged[SAL_pageNumber]) {
                // Keeps the box to a decimal with APP_Config.CurrencyDecimalShow places, using the
                // per-page previous value to restore input that does not fit.
                UTIL_ControlHelper.TextBoxDecimalValidate(
                      ref SAL_tbxBillDiscountAmount
                    , ref SAL_prev_tbxDiscountAmount[SAL_pageNumber]
                    , APP_Config.CurrencyDecimalShow);
            }
        }

        private void SAL_tbxBillDiscountAmount_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Enter moves focus to the next control in tab order, which in turn raises Leave
                // and saves the discount.
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Saves a changed bill discount amount to the invoice in one transaction, then refreshes
        /// the totals shown. Editing is allowed when discounts are always allowed while selling, or
        /// when a one-time permission flag is set.
        /// </summary>
        private void SAL_tbxBillDiscountAmount_Leave(object sender, EventArgs e) {
            bool IsOK = true;
            if (SAL_allowDiscountWhileSelling || SAL_tempAllowDiscountWhileSelling) {
                decimal old_amount = UTIL_Data.ToDecimal(SAL_old_tbxDiscountAmount[SAL_pageNumber]);
                decimal new_amount = SAL_get_bill_discount_amount();
                // Comparing with the value captured on Enter avoids a database write and a reload
                // when focus only passed through the box.
                if (new_amount != old_amount) {
                    Npgsql.NpgsqlConnection cnn = NewDbConnection();
                    cnn.Open();
                    // The transaction is committed only when ChangeInvoice_DiscountAmount reports
                    // success, and rolled back otherwise.
                    Npgsql.NpgsqlTransaction tran = cnn.BeginTransaction();
                    VO_Sale VO_sal = new VO_Sale();
                    VO_sal.SetConnection(cnn, tran);
                    if (!VO_sal.ChangeInvoice_DiscountAmount(
                          SAL_get_invoice_no()
                        , SAL_get_bill_discount_amount()
                        )) {
                        IsOK = false;
                    }
                    if (IsOK) {
                        tran.Commit();
                    } else {
                        tran.Rollback();
                    }

                    // The connection is closed before the reloads, which open their own
                    // connections.
                    cnn.Close();
                    try {
                        if (IsOK) {
                            // A non-zero amount marks the bill discount as by amount; clearing it
                            // to 0 returns the mode to NotSet, so the rate box is usable again.
                            if (new_amount != 0) {
                                SAL_fvmBillDiscountMode[SAL_pageNumber] = DiscountMode.ByAmount;                            
                            } else {
                                SAL_fvmBillDiscountMode[SAL_pageNumber] = DiscountMode.NotSet;
                            }
                            SAL_set_bill_discount_mode_format(SAL_fvmBillDiscountMode[SAL_pageNumber]);
                            SAL_review_dgvSaleDetail_AffectedBillDiscount();                            
                        }
                        // These reloads run even when the change was rolled back, so the screen
                        // shows what is stored rather than what was typed.
                        SAL_formReload_invoice_discountInfo();
                        SAL_formReload_invoice_vatInfo();
                        SAL_formReload_invoice_netAmountIncVat();
                        // The receipt is adjusted last, since it reads the net amount that the
                        // reloads above have just refreshed.
                        SAL_update_receipt_after_change_billDiscount();
                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // A one-time discount permission lasts for a single edit: when discounts are not
            // allowed by default, the flag is cleared and the discount fields are set back to
            // their normal state.
            if (!SAL_allowDiscountWhileSelling && SAL_tempAllowDiscountWhileSelling) {
                try {
                    SAL_tempAllowDiscountWhileSelling = false;
                    SAL_reset_form_allowDiscountWhileSelling();
                    SAL_set_row_discount_mode_format(SAL_fvmRowDiscountMode[SAL_pageNumber]);
                    SAL_set_bill_discount_mode_format(SAL_fvmBillDiscountMode[SAL_pageNumber]);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion tbxDiscountAmount

        #region tbxBillDiscountRate
        /// <summary>
        /// Keeps the rate as it was on entry, for the comparison in Leave.
        /// </summary>
        private void SAL_tbxBillDiscountRate_Enter(object sender, EventArgs e) {
            SAL_old_tbxBillDiscountRate[SAL_pageNumber] = SAL_tbxBillDiscountRate.Text;
        }

        private void SAL_tbxBillDiscountRate_TextChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_tbxBillDiscountRate_TextChanged[SAL_pageNumber]) {
                // Limits the rate to APP_Config.DiscountRateDecimal decimal places, going back to
                // the previous valid text when input does not fit.
                UTIL_ControlHelper.TextBoxDecimalValidate(
                      ref SAL_tbxBillDiscountRate
                    , ref SAL_prev_tbxBillDiscountRate[SAL_pageNumber]
                    , APP_Config.DiscountRateDecimal);
            }
        }

        private void SAL_tbxBillDiscountRate_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Follows the same steps as the amount box: commit the new rate when it changed, set the
        /// bill discount mode, reload totals and adjust the receipt, then drop any one-time
        /// permission.
        /// </summary>
        private void SAL_tbxBillDiscountRate_Leave(object sender, EventArgs e) {
            bool IsOK = true;
            if (SAL_allowDiscountWhileSelling || SAL_tempAllowDiscountWhileSelling) {
                decimal old_rate = UTIL_Data.ToDecimal(SAL_old_tbxBillDiscountRate[SAL_pageNumber]);
                decimal new_rate = SAL_get_discount_rate();
                if (new_rate != old_rate) {
                    Npgsql.NpgsqlConnection cnn = NewDbConnection();
                    cnn.Open();
                    Npgsql.NpgsqlTransaction tran = cnn.BeginTransaction();
                    VO_Sale VO_sal = new VO_Sale();
                    VO_sal.SetConnection(cnn, tran);
                    if (!VO_sal.ChangeInvoice_DiscountRate(
                          SAL_get_invoice_no()
                        , SAL_get_discount_rate()
                        )) {
                        IsOK = false;
                    }
                    if (IsOK) {
                        tran.Commit();
                    } else {
                        tran.Rollback();
                    }

                    cnn.Close();
                    try {
                        if (IsOK) {
                            // A non-zero rate sets the ByRate mode; a rate of 0 clears the mode to
                            // NotSet.
                            if (new_rate != 0) {
                                SAL_fvmBillDiscountMode[SAL_pageNumber] = DiscountMode.ByRate;
                            } else {
                                SAL_fvmBillDiscountMode[SAL_pageNumber] = DiscountMode.NotSet;
                            }
                            SAL_set_bill_discount_mode_format(SAL_fvmBillDiscountMode[SAL_pageNumber]);
                            SAL_review_dgvSaleDetail_AffectedBillDiscount();
                        }
                        SAL_formReload_invoice_discountInfo();
                        SAL_formReload_invoice_vatInfo();
                        SAL_formReload_invoice_netAmountIncVat();
                        SAL_update_receipt_after_change_billDiscount();
                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // When discounts are not allowed by default, the one-time permission is cleared here
            // even if the rate did not change.
            if (!SAL_allowDiscountWhileSelling && SAL_tempAllowDiscountWhileSelling) {
                try {
                    SAL_tempAllowDiscountWhileSelling = false;
                    SAL_reset_form_allowDiscountWhileSelling();
                    SAL_set_row_discount_mode_format(SAL_fvmRowDiscountMode[SAL_pageNumber]);
                    SAL_set_bill_discount_mode_format(SAL_fvmBillDiscountMode[SAL_pageNumber]);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion tbxBillDiscountRate

        /// <summary>
        /// Posts the current invoice through the payment dialog that matches the selected payment
        /// radio button, after subscribing to that dialog's posted event.
        /// </summary>
        private void SAL_saleRecord() {
            // The sale time is either the moment of posting or the date from the date picker
            // joined with the time of day from the time picker.
            DateTime saleDateTime = SAL_is_saveTime_WhenPosted() ? DateTime.Now
                : SAL_dtpSaleDate.Value.Date + SAL_dtpSaleTime.Value.TimeOfDay;
            if (SAL_radCash.Checked) {
                frmSale_RecordCash fm_RecordCash = new frmSale_RecordCash(SAL_get_invoice_no(), saleDateTime);
                fm_RecordCash.CashInvoicePosted += new CashInvoicePostedHandler(frmSale_recordCash_CashInvoicePosted);
                // ShowDialog blocks until the dialog closes, so the posted handler has already run
                // by the time the form is disposed.
                fm_RecordCash.ShowDialog();
                fm_RecordCash.Dispose();
            }

            if (SAL_radCreditCard.Checked) {
                frmSale_RecordCreditCard fm_RecordCreditCard = new frmSale_RecordCreditCard(SAL_get_invoice_no(), saleDateTime);
                fm_RecordCreditCard.CreditCardInvoicePosted += new CreditCardInvoicePostedHandler(frmSale_recordCreditCard_CreditCardInvoicePosted);
                fm_RecordCreditCard.ShowDialog();
                fm_RecordCreditCard.Dispose();
            }

            if (SAL_radCredit.Checked) {
                frmSale_RecordCredit fm_RecordCredit = new frmSale_RecordCredit(SAL_get_invoice_no(), saleDateTime);
                fm_RecordCredit.CreditInvoicePosted += new CreditInvoicePostedHandler(frmSale_recordCredit_CreditInvoicePosted);
                // Only the credit dialog can also report a new receipt due date, which is written
                // to the invoice by the handler below.
                fm_RecordCredit.ReceiptDueDateChangeComplete += new ReceiptDueDateChangeCompleteHandler(frmSale_recordCredit_ReceiptDueDateChangeComplete);
                fm_RecordCredit.ShowDialog();
                fm_RecordCredit.Dispose();
            }
        }

        /// <summary>
        /// Stores the due date chosen in the credit dialog on the current invoice in its own
        /// connection.
        /// </summary>
        private void frmSale_recordCredit_ReceiptDueDateChangeComplete(ReceiptDueDateChangeCompleteArgs e) {
            DTO_Sal_Invoice dtoSal_Invoice = new DTO_Sal_Invoice();
            dtoSal_Invoice.Connection = NewDbConnection();
            dtoSal_Invoice.dbOpen();
            dtoSal_Invoice.SetReceiptDueDate(
                   SAL_get_invoice_no()
                 , e.ReceiptDueDateValue
                );
            dtoSal_Invoice.dbClose();
        }

        /// <summary>
        /// After a credit sale is posted, marks the bill as posted, sets the controls to the Sold
        /// state, rechecks the record button and alerts, and starts a new invoice when auto-new is
        /// on.
        /// </summary>
        private void frmSale_recordCredit_CreditInvoicePosted() {            
            CIF_isPostedBill = true;
            SAL_set_invoice_controls_status(InvoiceStatus.Sold);
            SAL_test_saleRecord_enable();
            ctl_info_alert.ReadCheckers();            
            // Brings this form back to the front once the modal payment dialog has closed.
            Activate();
            if (SAL_get_autoNewInvoice()) {
                SAL_new_invoice(true);
            }
        }

        /// <summary>
        /// Has the same steps after posting as the credit sale handler.
        /// </summary>
        private void frmSale_recordCreditCard_CreditCardInvoicePosted() {
            CIF_isPostedBill = true;
            SAL_set_invoice_controls_status(InvoiceStatus.Sold);
            SAL_test_saleRecord_enable();
            ctl_info_alert.ReadCheckers();            
            Activate();
            if (SAL_get_autoNewInvoice()) {
                SAL_new_invoice(true);
            }
        }

        /// <summary>
        /// Same steps as the other posted handlers, except that without auto-new invoice the Print
        /// button gets focus, ready to print the cash bill.
        /// </summary>
        private void frmSale_recordCash_CashInvoicePosted() {
            CIF_isPostedBill = true;
            SAL_set_invoice_controls_status(InvoiceStatus.Sold);
            SAL_test_saleRecord_enable();
            ctl_info_alert.ReadCheckers();            
            Activate();
            if (SAL_get_autoNewInvoice()) {
                SAL_new_invoice(true);
            } else {
                SAL_btPrint.Focus();
            }
        }

        /// <summary>
        /// Posts the invoice, then moves focus back to the invoice-number box for the next sale.
        /// </summary>
        private void SAL_btSaleRecord_Click(object sender, EventArgs e) {
            SAL_PostInvoice();
            SAL_mccInvoiceNo.Focus();
        }

        /// <summary>
        /// Returns true when at least one detail line of the given invoice joins on lot_no to a row
        /// whose is_presale_lot is true. The query is limited to one row, since only whether such a
        /// row exists matters.
        /// </summary>
        private bool SAL_is_included_presale_lot(string invoiceNo) {
            bool ret = false;
            DTO_Sal_InvoiceDetail DTO_det = new DTO_Sal_InvoiceDetail();
            DTO_det.Connection = NewDbConnection();
            DTO_det.dbOpen();
            string[] fields = { "inv_lot" };
            string[] table = { "a.lot_no", "b.lot_no" };
            JoinType[] jt = new JoinType[1];
            string[] on = { "a.lot_no" };
            string where = "a.invoice_no='" + SAL_sql_escape(invoiceNo) + "'"
                         + " AND b.is_presale_lot";
            DTO_det.SetLimit(1);
            DataTable dta = DTO_det.GetJoinDataTable(fields, table, jt, on, where);
            if (dta.Rows.Count > 0) {
                ret = true;
            }
            DTO_det.dbClose();
            return ret;
        }

        /// <summary>
        /// Double-clicking an entry box makes it the default field used for item entry; the same
        /// applies to the next four handlers.
        /// </summary>
        private void SAL_atcItemCode_DoubleClick(object sender, System.EventArgs e) {
            SAL_set_defaultEnter_field("ItemCode");
        }

        private void SAL_tbxRegNo_DoubleClick(object sender, System.EventArgs e) {
            SAL_set_defaultEnter_field("RegisterNumber");
        }

        private void SAL_atcTradeName_DoubleClick(object sender, System.EventArgs e) {
            SAL_set_defaultEnter_field("TradeName");
        }

        private void SAL_atcGenericName_DoubleClick(object sender, System.EventArgs e) {
            SAL_set_defaultEnter_field("GenericName");
        }

        private void SAL_atcBarcode_DoubleClick(object sender, System.EventArgs e) {
            SAL_set_defaultEnter_field("BarCode");
        }

        /// <summary>
        /// Starts a fresh detail row: any one-time price or discount permission is dropped, lots
        /// are shown with stock in hand only, and the quantity starts at 1.
        /// </summary>
        private void SAL_btNewItem_Click(object sender, EventArgs e) {
            SAL_tempAllowChangePriceWhileSelling = false;
            SAL_tempAllowDiscountWhileSelling = false;
            SAL_radShowLotInStock.Checked = true;
            SAL_set_detailInputMode_new();
            SAL_goto_enter_by_field();
            SAL_set_detail_input_mode_label_text();
            SAL_tbxQty.Text = "1";
        }

        #region atcItemCode
        /// <summary>
        /// Colours the item code blue when a matching item exists and red when it does not, then
        /// rechecks whether a row can be added.
        /// </summary>
        private void SAL_atcItemCode_TextChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_atcItemCode_TextChanged[SAL_pageNumber]) {
                DTO_Item dtoItem = new DTO_Item();
                dtoItem.Connection = NewDbConnection();
                dtoItem.dbOpen();
                if (dtoItem.ItemExists(SAL_atcItemCode.Text, true)) {
                    SAL_atcItemCode.ForeColor = Color.Blue;
                } else {
                    SAL_atcItemCode.ForeColor = Color.Red;
                }
                dtoItem.dbClose();
                SAL_test_addrow_button();
                SAL_fvmItemCode[SAL_pageNumber] = SAL_atcItemCode.Text;
            }
        }

        #endregion atcItemCode

        #region tbxRegNo
        /// <summary>
        /// Puts a space into the registration number as it is typed, then colours the box by
        /// whether the number is known.
        /// </summary>
        private void SAL_tbxRegNo_TextChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_tbxRegNo_TextChanged[SAL_pageNumber]) {
                DTO_Item DTO_Item = new DTO_Item();
                DTO_Item.Connection = NewDbConnection();
                DTO_Item.dbOpen();
                // Texts of one character are not reformatted, so Substring(1, 1) below always has
                // a character to read.
                if (SAL_tbxRegNo.Text.Length > 1) {
                    string new_value;
                    if (DTO_Item.IsHerbalMedicineRegNo(SAL_tbxRegNo.Text)) {
                        // For a herbal-medicine number a space follows the first character, e.g.
                        // "G123" becomes "G 123". Setting Text runs this handler again, but the
                        // space is then present, so the second run makes no change.
                        if (SAL_tbxRegNo.Text.Substring(1, 1) != " ") {
                            new_value = SAL_tbxRegNo.Text.Substring(0, 1)
                                            + " " + SAL_tbxRegNo.Text.Substring(1, SAL_tbxRegNo.Text.Length - 1);
                            SAL_tbxRegNo.Text = new_value;
                            // The caret is moved to the end so that typing continues after the
                            // inserted space.
                            SAL_tbxRegNo.Select(SAL_tbxRegNo.Text.Length, 0);
                        }
                    } else {
                        // Other numbers get a space after the second character once there are at
                        // least three, e.g. "1A2345" becomes "1A 2345".
                        if (!(SAL_tbxRegNo.Text.Length < 3)) {
                            if (SAL_tbxRegNo.Text.Substring(2, 1) != " ") {
                                new_value = SAL_tbxRegNo.Text.Substring(0, 2)
                                                + " " + SAL_tbxRegNo.Text.Substring(2, SAL_tbxRegNo.Text.Length - 2);
                                SAL_tbxRegNo.Text = new_value;
                                SAL_tbxRegNo.Select(SAL_tbxRegNo.Text.Length, 0);
                            }
                        }
                    }
                }

                DTO_Item.dbClose();
                // Blue means the formatted number matches a registered item, red means it does
                // not.
                if (DTO_Item.RegisterNumberExists(SAL_tbxRegNo.Text)) {
                    SAL_tbxRegNo.ForeColor = Color.Blue;
                } else {
                    SAL_tbxRegNo.ForeColor = Color.Red;
                }
                SAL_fvmRegNo[SAL_pageNumber] = SAL_tbxRegNo.Text;
            }
        }

        private void SAL_tbxRegNo_Leave(object sender, EventArgs e) {
        }

        private void SAL_tbxRegNo_KeyDown(object sender, KeyEventArgs e) {
            // Enter only acts on a non-empty registration number.
            if (e.KeyCode == Keys.Return && SAL_tbxRegNo.Text != string.Empty) {
                SAL_regno_enter();
            }
        }
        #endregion tbxRegNo

        #region atcBarCode
        /// <summary>
        /// Colours the barcode blue when a unit record with that barcode exists and red when none
        /// does.
        /// </summary>
        private void SAL_atcBarcode_TextChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_atcBarCode_TextChanged[SAL_pageNumber]) {
                DTO_ItemUnitData DTO_item = new DTO_ItemUnitData();
                DTO_item.Connection = NewDbConnection();
                DTO_item.dbOpen();
                if (DTO_item.BarcodeExists(SAL_atcBarcode.Text)) {
                    SAL_atcBarcode.ForeColor = Color.Blue;
                } else {
                    SAL_atcBarcode.ForeColor = Color.Red;
                }
                DTO_item.dbClose();
                SAL_fvmBarCode[SAL_pageNumber] = SAL_atcBarcode.Text;
            }
        }

        private void SAL_atcBarcode_Enter(object sender, EventArgs e) {
            
        }

        private void SAL_atcBarcode_Leave(object sender, EventArgs e) {
            
        }
        #endregion atcBarCode

        #region showLotCondition
        /// <summary>
        /// Each of the three lot-filter radio buttons stores a per-page code (1 in stock, 0 zero
        /// stock, -1 all lots), syncs the matching menu items and location filter, clears the
        /// chosen lot and reloads the lot list.
        /// </summary>
        private void SAL_radShowLotInStock_CheckedChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_radShowLotInStock_CheckedChanged[SAL_pageNumber]) {
                if (SAL_radShowLotInStock.Checked) {
                    // Only this option limits locations to those with stock available; the other
                    // two show all locations.
                    tsmiShowOnhandOnly.Checked = true;
                    tsmiShowAllLocation.Checked = false;
                    SAL_set_mccLoc_Filter(POS_LocationFilterMethod.StockAvailableOnly);
                    SAL_fvmShowLotCondition[SAL_pageNumber] = 1;
                    SAL_fvmLotNo[SAL_pageNumber] = string.Empty;
                    SAL_reload_dgvLotList();
                }
            }
        }

        private void SAL_radShowLotZeroStock_CheckedChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_radShowLotZeroStock_CheckedChanged[SAL_pageNumber]) {
                if (SAL_radShowLotZeroStock.Checked) {
                    SAL_fvmShowLotCondition[SAL_pageNumber] = 0;
                    tsmiShowOnhandOnly.Checked = false;
                    tsmiShowAllLocation.Checked = true;
                    SAL_set_mccLoc_Filter(POS_LocationFilterMethod.AllLocation);
                    SAL_fvmLotNo[SAL_pageNumber] = string.Empty;
                    SAL_reload_dgvLotList();
                }
            }
        }

        private void SAL_radShowAllLot_CheckedChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_radShowAllLot_CheckedChanged[SAL_pageNumber]) {
                if (SAL_radShowAllLot.Checked) {
                    SAL_fvmShowLotCondition[SAL_pageNumber] = -1;
                    tsmiShowOnhandOnly.Checked = false;
                    tsmiShowAllLocation.Checked = true;
                    SAL_set_mccLoc_Filter(POS_LocationFilterMethod.AllLocation);
                    SAL_fvmLotNo[SAL_pageNumber] = string.Empty;
                    SAL_reload_dgvLotList();
                }
            }
        }
        #endregion showLotCondition

        #region dgvLotList
        /// <summary>
        /// Fills location, unit, available quantity and prices for the lot just selected, based on
        /// how the sale location is chosen.
        /// </summary>
        private void SAL_dgvLotList_SelectionChanged() {
            SelectSaleLocationMethod SelectLocMethod = SAL_GetSelectSaleLocationMethod();

            if (!SAL_cboUnit.Enabled) SAL_cboUnit.Enabled = true;
            // In auto-select mode the location list follows the on-hand-only menu item when a lot
            // is selected and shows all locations when none is; every other mode shows sale
            // locations only.
            if (SelectLocMethod == SelectSaleLocationMethod.AutoSelect) {
                if (SAL_get_selected_lot_no() != string.Empty) {
                    if (tsmiShowOnhandOnly.Checked) {
                        SAL_set_mccLoc_Filter(POS_LocationFilterMethod.StockAvailableOnly);
                    } else {
                        SAL_set_mccLoc_Filter(POS_LocationFilterMethod.AllLocation);
                    }
                } else {
                    SAL_set_mccLoc_Filter(POS_LocationFilterMethod.AllLocation);
                }
            } else {
                SAL_set_mccLoc_Filter(POS_LocationFilterMethod.SaleLocationOnly);
            }

            VO_Sale VO_SAL = new VO_Sale();
            VO_SAL.Connection = NewDbConnection();
            VO_SAL.dbOpen();
            string optimumLocationId = string.Empty;
            string optimumUnitId = string.Empty;
            if (SelectLocMethod == SelectSaleLocationMethod.AutoSelect) {
                // Both values are returned by reference for the current item and lot.
                VO_SAL.GetOptimumLocationAndUnit_for_SelectLocAutomaticMethod(ref optimumLocationId, ref optimumUnitId
                    , SAL_get_item_code(), SAL_get_selected_lot_no());
                // The location text is set with its handler switched off, so the handler does not
                // undo the chosen location; the unit is then set to the one returned.
                SAL_SwitchOn_mccLoc_TextChanged[SAL_pageNumber] = false;
                SAL_mccLoc.Text = optimumLocationId;
                SAL_mcc_listLoc.Off();
                SAL_SwitchOn_mccLoc_TextChanged[SAL_pageNumber] = true;
                SAL_cboUnit.SelectedValue = optimumUnitId;
            } else {
                SAL_mccLoc.Text = SAL_get_selected_loc_id();
                SAL_mcc_listLoc.Off();
                // When no unit is selected yet, the first unit row with stock above zero for this
                // lot and location is used; if there is none, the unit stays empty.
                if (SAL_cboUnit.SelectedValue == null || SAL_cboUnit.SelectedValue.ToString() == string.Empty) {
                    DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
                    dtoLocOnhand.Connection = NewDbConnection();
                    dtoLocOnhand.dbOpen();
                    dtoLocOnhand.SetLimit(1);
                    DataTable dta = dtoLocOnhand.GetDataTable(
                        new string[] { "unit_id" }
                        , "lot_no='" + SAL_sql_escape(SAL_get_selected_lot_no())
                        + "' AND loc_id='" + SAL_sql_escape(SAL_get_selected_loc_id())
                        + "' AND loc_onhand>0"
                        , new string[] { "unit_id" }
                    );
                    if (dta.Rows.Count > 0) {
                        SAL_cboUnit.SelectedValue = dta.Rows[0]["unit_id"].ToString();
                    }
                    dtoLocOnhand.dbClose();
                }
            }
            VO_SAL.dbClose();
            // With the default sale location mode and no lot, an empty location box gets the first
            // entry of the location list.
            if (SelectLocMethod == SelectSaleLocationMethod.UseDefaultSaleLoc) {
                if (SAL_get_selected_lot_no() == string.Empty) {
                    if (SAL_mccLoc.Text == string.Empty) {
                        SAL_mccLoc.Text = SAL_mcc_listLoc.GetFirstValue();
                        SAL_mcc_listLoc.Off();
                    }
                }
            }
            SAL_set_value_tbxAvail();
            SAL_setTo_default_allPrice();
            SAL_test_addrow_button();
            // Focus moves to quantity as the next field to fill once lot, location and unit are
            // set.
            SAL_tbxQty.Focus();

        }

        /// <summary>
        /// HasSelectedRow returns -1 when no row is selected, and then nothing changes.
        /// </summary>
        private void SAL_dgvLotList_SelectionChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_dgvLotList_SelectionChanged[SAL_pageNumber]) {
                int row_index = UTIL_DataGridViewHelper.HasSelectedRow(ref SAL_dgvLotList, "ownerId");
                if (row_index > -1) {
                    //set LotNo to Field                                
                    SAL_fvmLotNo[SAL_pageNumber] = SAL_get_selected_lot_no();

                    // A disabled lot row clears the detail form and the location filter rather
                    // than filling in a location and unit.
                    if (SAL_get_selected_dgvLotList_isEnable()) {
                        SAL_dgvLotList_SelectionChanged();
                    } else {
                        SAL_set_mccLoc_Filter(POS_LocationFilterMethod.None);
                        SAL_clear_detail_form();
                        SAL_set_value_tbxAvail();
                    }
                }
            }
        }
        #endregion dgvLotList

        #region cboUnit
        /// <summary>
        /// A new unit changes both the available quantity and the default prices, so both are
        /// refreshed before the index is stored for the page.
        /// </summary>
        private void SAL_cboUnit_SelectedIndexChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_cboUnit_SelectedIndexChanged[SAL_pageNumber]) {
                SAL_set_value_tbxAvail();
                SAL_setTo_default_allPrice();
                SAL_fvmUnitIndex[SAL_pageNumber] = SAL_cboUnit.SelectedIndex;
            }
        }
        #endregion cboUnit

        #region tbxQty
        private void SAL_tbxQty_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // With no item chosen, Enter goes back to the item entry field; otherwise it goes
                // to amount when price comes from sale quantity, and to unit price in every other
                // case.
                if (SAL_get_item_code() == String.Empty) {
                    SAL_goto_enter_by_field();
                } else {
                    if (SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.BySaleQuantity)
                        SAL_tbxAmount.Focus();
                    else
                        SAL_tbxUnitPrice.Focus();
                }
            }
        }

        private void SAL_tbxQty_TextChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_tbxQty_TextChanged[SAL_pageNumber]) {
                // The quantity may be signed, so a negative value is accepted here; the later
                // steps run only when the text is valid.
                if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref SAL_tbxQty
                        , ref SAL_prev_tbxQty[SAL_pageNumber])) {
                    decimal saleQty = SAL_get_qty();
                    decimal avail = SAL_get_avail();
                    SAL_set_format_tbxQty(avail, saleQty);
                    // With price by sale quantity the price is looked up again for the new
                    // quantity; otherwise the line amount is recalculated from the unit price.
                    if (SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.BySaleQuantity) {
                        SAL_setTo_default_price_by_quantity(SAL_get_item_code(), SAL_get_unit_id(), SAL_get_qty());
                    } else {
                        SAL_formRecalc_item_amount();
                    }
                    SAL_recalc_rowDiscount();
                }
            }
            // Stored even when the switch is off, so the page's remembered quantity always matches
            // the box.
            SAL_fvmQty[SAL_pageNumber] = SAL_tbxQty.Text;
        }

        private void SAL_tbxQty_Leave(object sender, EventArgs e) {
            // A quantity of zero is refused on leaving: focus returns to the box with its text
            // selected, so the user must type again.
            if (SAL_get_qty() == (decimal)0) {
                MessageBox.Show("ไม่สามารถทำรายการขายจำนวนเป็นศูนย์ได้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                SAL_tbxQty.Focus();
                SAL_tbxQty.SelectAll();
            }
        }
        #endregion tbxQty

        #region guideLine_GoodsReturn
        /// <summary>
        /// Refreshes the quantity format and prices when a negative quantity is entered on the sale
        /// page, and stores the quantity for this page.
        /// </summary>
        private void guideUseGoodsReturnForm_SAL_SellByMinusQty() {
            SAL_set_format_tbxQty(SAL_get_avail(), SAL_get_qty());
            SAL_setTo_default_allPrice();
            SAL_fvmQty[SAL_pageNumber] = SAL_tbxQty.Text;
        }

        /// <summary>
        /// Resets the detail row as a new entry with quantity 1, then raises
        /// SAL_OpenPageGoodsReturn when something has subscribed to it.
        /// </summary>
        private void guideUseGoodsReturnForm_SAL_OpenPageGoodsReturn() {
            SAL_set_detailInputMode_new();
            SAL_goto_enter_by_field();
            SAL_set_detail_input_mode_label_text();
            SAL_tbxQty.Text = "1";
            if (this.SAL_OpenPageGoodsReturn != null) SAL_OpenPageGoodsReturn();
        }

        #endregion guideLine_GoodsReturn

        private void SAL_tbxUnitPrice_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SAL_tbxAmount.Focus();
                // The loss-sale check runs after focus moves on, so it sees the price that was
                // just confirmed.
                SAL_test_WarnWhenLossSale();
            }
        }

        private void SAL_tbxAmount_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SAL_btRecordRow.Focus();
                SAL_test_WarnWhenLossSale();
            }
        }
        #region tbxAvail
        private void SAL_tbxAvail_TextChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_tbxAvail_TextChanged[SAL_pageNumber]) {
                // A change in available stock reformats the quantity box, since its format
                // compares quantity with what is available.
                SAL_set_format_tbxQty(SAL_get_avail(), SAL_get_qty());
                SAL_fvmAvail[SAL_pageNumber] = SAL_tbxAvail.Text;
            }
        }
        #endregion tbxAvail

        #region tbxUnitPrice
        private void SAL_tbxUnitPrice_TextChanged(object sender, EventArgs e) {
            if (SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber]) {
                // Unit price drives the line amount only when prices come from customer type; with
                // other price sources the text is stored but nothing is recalculated.
                if (SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.ByCustomerType) {
                    if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref SAL_tbxUnitPrice, ref SAL_prev_tbxUnitPrice[SAL_pageNumber])) {
                        SAL_formRecalc_item_amount();
                        SAL_recalc_rowDiscount();
                    }
                }
            }
            // Stored for the page whether or not the switch is on or the text is valid.
            SAL_fvmUnitPrice[SAL_pageNumber] = SAL_tbxUnitPrice.Text;
        }
        #endregion tbxUnitPrice
    }
}
