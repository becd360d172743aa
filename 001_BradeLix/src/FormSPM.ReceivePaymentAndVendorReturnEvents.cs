/*
 * Event handlers for one form's goods receipt (RCP_), vendor payment (PAY_) and vendor return
 * (RJC_) controls. Most handlers forward to methods elsewhere in the class. Several are gated by a
 * SwitchOn flag and do nothing while that flag is false. Many only swap a button's image between
 * pressed and released. The payment grid holds the real logic: CellEnter records a cell's text
 * before editing, and CellValidating compares against that text, then inserts or updates one
 * payment and refreshes the receipt's totals inside a single database transaction, committing or
 * rolling back and cancelling the edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
        /// <summary>
        /// Acts only while RCP_SwitchOn_radConsignOrder_CheckedChanged is true, and only for the
        /// radio becoming checked, so unchecking it never calls RCP_orderType_changed.
        /// </summary>
        private void RCP_radConsignOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_radConsignOrder_CheckedChanged)
            {
                if (RCP_radConsignOrder.Checked)
                {
                    RCP_orderType_changed(true);
                }
            }
        }
        private void RCP_btNewRc_Click(object sender, EventArgs e)
        {
            RCP_switch_to_new_mode();
        }
        /// <summary>
        /// The five filter menu items pass codes 0 to 4 to RCP_change_rc_filter_mode in this order:
        /// current month, current year, last two years, last three years, all time.
        /// </summary>
        private void RCP_tsmiCurrentMonth_Click(object sender, EventArgs e)
        {
            RCP_change_rc_filter_mode(0);
        }

        private void RCP_tsmiCurrentYear_Click(object sender, EventArgs e)
        {
            RCP_change_rc_filter_mode(1);
        }

        private void RCP_tsmiLast2Years_Click(object sender, EventArgs e)
        {
            RCP_change_rc_filter_mode(2);
        }

        private void RCP_tsmiLast3Years_Click(object sender, EventArgs e)
        {
            RCP_change_rc_filter_mode(3);
        }

        private void RCP_tsmiShowAllTime_Click(object sender, EventArgs e)
        {
            RCP_change_rc_filter_mode(4);
        }
        /// <summary>
        /// Fires on every text change in the receipt number box, so each keystroke reaches
        /// RCP_change_receiptNumber, not just a finished number.
        /// </summary>
        private void RCP_mccRcNo_TextChanged(object sender, EventArgs e)
        {
            RCP_change_receiptNumber();
        }

        private void RCP_btSaveNew_Click(object sender, EventArgs e)
        {
            RCP_save_new_receipt_order();
        }

        private void RCP_btRcDelete_Click(object sender, EventArgs e)
        {
            RCP_delete_receipt_order();
        }
        /// <summary>
        /// Opens the receipt form report for the number RCP_get_rc_no returns; Show is modeless, so
        /// this screen stays usable while the report is open.
        /// </summary>
        private void RCP_print()
        {
            ReportView myRptForm = new ReportView("FORM-PUR-RECEIPT");
            myRptForm.DocNumber = RCP_get_rc_no();
            myRptForm.Show();
        }

        private void RCP_btPrint_Click(object sender, EventArgs e)
        {
            RCP_print();
        }

        /// <summary>
        /// The New button's picture follows the mouse: hover shows the raised image, press the
        /// pressed one, and release or leaving restores the plain image.
        /// </summary>
        private void RCP_btNewRc_MouseHover(object sender, EventArgs e)
        {
            RCP_btNewRc.Image = global::BradeLix.Properties.Resources.pic_bt_new_up;
        }

        private void RCP_btNewRc_MouseDown(object sender, MouseEventArgs e)
        {
            RCP_btNewRc.Image = global::BradeLix.Properties.Resources.pic_bt_new_dn;
        }

        private void RCP_btNewRc_MouseUp(object sender, MouseEventArgs e)
        {
            RCP_btNewRc.Image = global::BradeLix.Properties.Resources.pic_bt_new;
        }

        private void RCP_btNewRc_MouseLeave(object sender, EventArgs e)
        {
            RCP_btNewRc.Image = global::BradeLix.Properties.Resources.pic_bt_new;
        }
        /// <summary>
        /// Saves the Christian era, then builds RCP_cultureInfo from RCP_expireDateEra as it stands
        /// after that save, th-TH for Buddhist and en-GB otherwise, and reloads both grids so their
        /// dates are shown in the new culture.
        /// </summary>
        private void RCP_radAD_CheckedChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_radAD_CheckedChanged)
            {
                if (RCP_radAD.Checked)
                {
                    RCP_SaveExpireDateEra(Era.ChristianEra);
                    string s = (RCP_expireDateEra == Era.BuddhistEra) ? "th-TH" : "en-GB";
                    RCP_cultureInfo = new System.Globalization.CultureInfo(s);

                    RCP_reload_dgvPO(RCP_get_selected_pono(), false);
                    RCP_reload_dgvPurReceive();
                }
            }

        }

        /// <summary>
        /// Mirrors the Christian-era handler and differs only in the era saved; it is gated by its
        /// own SwitchOn flag and acts only on the radio becoming checked.
        /// </summary>
        private void RCP_radBE_CheckedChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_radBE_CheckedChanged)
            {
                if (RCP_radBE.Checked)
                {
                    RCP_SaveExpireDateEra(Era.BuddhistEra);
                    string s = (RCP_expireDateEra == Era.BuddhistEra) ? "th-TH" : "en-GB";
                    RCP_cultureInfo = new System.Globalization.CultureInfo(s);
                    RCP_reload_dgvPO(RCP_get_selected_pono(), false);
                    RCP_reload_dgvPurReceive();
                }
            }

        }

        /// <summary>
        /// Each image swap and the click test Enabled, so while this picture box is disabled it
        /// keeps its current image and RCP_receive_all is not called from here.
        /// </summary>
        private void RCP_pbxReceiveAll_MouseHover(object sender, EventArgs e)
        {
            if (RCP_pbxReceiveAll.Enabled) RCP_pbxReceiveAll.Image = global::BradeLix.Properties.Resources.bt_receive_whole_po_up;
        }

        private void RCP_pbxReceiveAll_MouseDown(object sender, MouseEventArgs e)
        {
            if (RCP_pbxReceiveAll.Enabled) RCP_pbxReceiveAll.Image = global::BradeLix.Properties.Resources.bt_receive_whole_po_dn;
        }

        private void RCP_pbxReceiveAll_MouseUp(object sender, MouseEventArgs e)
        {
            if (RCP_pbxReceiveAll.Enabled) RCP_pbxReceiveAll.Image = global::BradeLix.Properties.Resources.bt_receive_whole_po;
        }

        private void RCP_pbxReceiveAll_MouseLeave(object sender, EventArgs e)
        {
            if (RCP_pbxReceiveAll.Enabled) RCP_pbxReceiveAll.Image = global::BradeLix.Properties.Resources.bt_receive_whole_po;
        }

        private void RCP_pbxReceiveAll_Click(object sender, EventArgs e)
        {
            if (RCP_pbxReceiveAll.Enabled) RCP_receive_all();
        }
        /// <summary>
        /// Same pattern as the receive-all picture box, guarding RCP_return_all behind Enabled.
        /// </summary>
        private void RCP_pbxReturnAll_MouseHover(object sender, EventArgs e)
        {
            if (RCP_pbxReturnAll.Enabled) RCP_pbxReturnAll.Image = global::BradeLix.Properties.Resources.bt_return_whole_receive_up;
        }

        private void RCP_pbxReturnAll_MouseDown(object sender, MouseEventArgs e)
        {
            if (RCP_pbxReturnAll.Enabled) RCP_pbxReturnAll.Image = global::BradeLix.Properties.Resources.bt_return_whole_receive_dn;
        }

        private void RCP_pbxReturnAll_MouseUp(object sender, MouseEventArgs e)
        {
            if (RCP_pbxReturnAll.Enabled) RCP_pbxReturnAll.Image = global::BradeLix.Properties.Resources.bt_return_whole_receive;
        }

        private void RCP_pbxReturnAll_MouseLeave(object sender, EventArgs e)
        {
            if (RCP_pbxReturnAll.Enabled) RCP_pbxReturnAll.Image = global::BradeLix.Properties.Resources.bt_return_whole_receive;
        }

        private void RCP_pbxReturnAll_Click(object sender, EventArgs e)
        {
            if (RCP_pbxReturnAll.Enabled) RCP_return_all();
        }
        /// <summary>
        /// The vendor name tip label is visible only while the vendor name box has focus.
        /// </summary>
        private void RCP_atcVendorName_Enter(object sender, EventArgs e)
        {
            RCP_lbTipVendorName.Visible = true;
        }

        private void RCP_atcVendorName_Leave(object sender, EventArgs e)
        {
            RCP_lbTipVendorName.Visible = false;
        }
        /// <summary>
        /// Enter in the receipt number box moves focus on to the vendor name box.
        /// </summary>
        private void RCP_mccRcNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                RCP_atcVendorName.Focus();
            }
        }
        /// <summary>
        /// Writes the receive-into-item-location setting straight to the system configuration,
        /// through a connection opened and closed here. Neither this handler nor the item-location
        /// one tests Checked, so each writes its fixed value whenever its radio changes state in
        /// either direction.
        /// </summary>
        private void RCP_radDefaultLoc_CheckedChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_radDefaultLoc_CheckedChanged)
            {
                DTO_Sys_Config dto = new DTO_Sys_Config();
                dto.Connection = NewDbConnection();
                dto.dbOpen();
                // false here; RCP_radItemLoc_CheckedChanged writes true for the same setting.
                dto.SetSystemConfig(DTO_Sys_Config.sysConfigId_receiveIntoItemLocation, false);
                dto.dbClose();
            }
        }

        private void RCP_radItemLoc_CheckedChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_radItemLoc_CheckedChanged)
            {
                DTO_Sys_Config dto = new DTO_Sys_Config();
                dto.Connection = NewDbConnection();
                dto.dbOpen();
                dto.SetSystemConfig(DTO_Sys_Config.sysConfigId_receiveIntoItemLocation, true);
                dto.dbClose();
            }
        }
        /// <summary>
        /// Toggling the hide option reloads the receipt list; a change of selected receipt then
        /// reloads the payment list through SelectionChanged.
        /// </summary>
        private void PAY_cbxHidePay_CheckedChanged(object sender, EventArgs e)
        {
            PAY_reload_dgvReceiptList();
        }
        private void PAY_dgvReceiptList_SelectionChanged(object sender, EventArgs e)
        {
            PAY_reload_dgvPaymentList();
        }
        /// <summary>
        /// Header clicks, with index -1, are ignored. The delete column counts only when its button
        /// cell has a value, which CellValidating sets to "X" after a payment row is inserted; a
        /// row not yet stored has a null value and is skipped.
        /// </summary>
        private void PAY_dgvPaymentList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                String fieldName = PAY_dgvPaymentList.Columns[e.ColumnIndex].Name;
                if (fieldName == "btDel")
                {
                    if (PAY_dgvPaymentList[fieldName, e.RowIndex].Value != null)
                    {
                        DataGridViewButtonCell bt = (DataGridViewButtonCell)PAY_dgvPaymentList["btDel", e.RowIndex];
                        // Tag starts null on the cell; the first click sets it true and each later
                        // click flips it.
                        if (bt.Tag == null)
                        {
                            bt.Tag = true;
                        }
                        else
                        {
                            bt.Tag = !(bool)bt.Tag;
                        }
                        // The prompt shows a one-based row number: row index 2 appears as row 3.
                        if (MessageBox.Show("คุณแน่ใจหรือไม่ว่าต้องการลบรายการนี้  (แถวที่ " + (e.RowIndex + 1).ToString() + ") ?",
                                "ลบรายการชำระเงิน", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string pid = PAY_dgvPaymentList["paymentId", e.RowIndex].Value.ToString();
                            DTO_Pur_Payment Pyt = new DTO_Pur_Payment();
                            Pyt.Connection = NewDbConnection();
                            Pyt.dbOpen();
                            // Deletes by payment_id outside any transaction. On success the
                            // payment list is reloaded, and the selected receipt's paid total,
                            // pending amount and status are recomputed with null passed for
                            // connection and transaction.
                            if (Pyt.Delete("payment_id=" + pid) > 0)
                            {
                                PAY_reload_dgvPaymentList();
                                string rcNo = PAY_dgvReceiptList.SelectedRows[0].Cells["receiptNo"].Value.ToString();
                                int selRow = PAY_dgvReceiptList.SelectedRows[0].Index;
                                PAY_dgvReceiptList.SelectedRows[0].Cells["payAmount"].Value = UTIL_Data.ToProperText(Pyt.GetTotalPayAmount(rcNo));
                                PAY_dgvReceiptList.SelectedRows[0].Cells["pendingAmount"].Value = UTIL_Data.ToProperText(this.PAY_get_pending_amount(null, null, rcNo));
                                PAY_payment_status_reset(null, null, selRow);
                            }
                            else
                            {
                                // When no row is deleted, the user sees an error box and the grids
                                // are left as they were.
                                MessageBox.Show("ไม่สามารถลบรายการได้", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            Pyt.dbClose();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A row with no payment type yet gets the cash label when entered, the same type whose "C"
        /// code CellValidating writes by default for new rows.
        /// </summary>
        private void PAY_dgvPaymentList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (PAY_dgvPaymentList["paymentType", e.RowIndex].Value == null)
            {
                PAY_dgvPaymentList["paymentType", e.RowIndex].Value = "เงินสด";
            }
        }

        /// <summary>
        /// Stores the cell's text before editing in PAY_dgvPaymentListCell_BeforeChangedValue, for
        /// CellValidating to compare against; a null cell is stored as an empty string.
        /// </summary>
        private void PAY_dgvPaymentList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (PAY_dgvPaymentList[e.ColumnIndex, e.RowIndex].Value != null)
            {
                if (PAY_dgvPaymentList.Columns[e.ColumnIndex].Name == "payDate")
                {
                    // Dates are kept as short date text rather than the DateTime's plain ToString,
                    // which would add a time part to the compared text.
                    PAY_dgvPaymentListCell_BeforeChangedValue = Convert.ToDateTime(PAY_dgvPaymentList[e.ColumnIndex, e.RowIndex].Value).ToShortDateString();
                }
                else
                {
                    PAY_dgvPaymentListCell_BeforeChangedValue = PAY_dgvPaymentList[e.ColumnIndex, e.RowIndex].Value.ToString();
                }
            }
            else
            {
                PAY_dgvPaymentListCell_BeforeChangedValue = string.Empty;
            }
        }
        /// <summary>
        /// Saves one payment cell when the user leaves it with changed text. It runs only while the
        /// switch flag is on, a receipt row exists and is selected, and the row index is valid. A
        /// row without a paymentId is inserted on its first meaningful edit; any other row is
        /// updated in place.
        /// </summary>
        private void PAY_dgvPaymentList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (PAY_SwitchOn_dgvPaymentList_CellValidating)
            {
                if (PAY_dgvReceiptList.Rows.Count > 0) //มีใบรับสินค้าอยู่
                {
                    if (PAY_dgvReceiptList.SelectedRows.Count > 0) //เลือกใบรับสินค้าอยู่
                    {
                        if (e.RowIndex >= 0)
                        {
                            bool vld = true;
                            String paymentId = "";
                            if (PAY_dgvPaymentList["paymentId", e.RowIndex].Value != null)
                            {
                                paymentId = PAY_dgvPaymentList["paymentId", e.RowIndex].Value.ToString();
                            }
                            // A null or empty paymentId marks a row that is not yet stored.
                            bool isNewRecord = paymentId == "" ? true : false;
                            String colName = PAY_dgvPaymentList.Columns[e.ColumnIndex].Name;
                            String newContent = e.FormattedValue.ToString();
                            // Unchanged text skips both validation and saving.
                            if (newContent != PAY_dgvPaymentListCell_BeforeChangedValue)
                            {
                                if (colName == "payAmount")
                                {
                                    // Accepts an optional sign, digits and at most one dot:
                                    // "12.50" and "-3" pass, while "1,000" and "1.2.3" fail. An
                                    // empty string, a lone sign or a lone dot also match. On
                                    // failure e.Cancel keeps the user in the cell.
                                    System.Text.RegularExpressions.Regex punct = new System.Text.RegularExpressions.Regex(@"^[+-]?[0-9]*[.]?[0-9]*$");
                                    if (!punct.IsMatch(newContent))
                                    {
                                        e.Cancel = true;
                                        vld = false;
                                        MessageBox.Show("จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มหรือเลขทศนิยมเท่านั้น (กดปุ่ม Esc เพื่อกลับคืนสู่ค่าเดิม)", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                if (vld)
                                {
                                    // An existing payment is saved for a change in any column
                                    // except the delete button. A new row is inserted only once it
                                    // gets a non-empty date, type or card/cheque number, or an
                                    // amount that converts to non-zero, so a blank edit on a new
                                    // row writes nothing.
                                    if ((!isNewRecord && colName != "btDel") ||
                                        ((isNewRecord && colName == "payDate" && newContent != "") ||
                                        (isNewRecord && colName == "paymentType" && newContent != "") ||
                                        (isNewRecord && colName == "cardChequeNo" && newContent != "") ||
                                        (isNewRecord && colName == "payAmount" && UTIL_Data.ToDecimal(newContent) != 0)))
                                    {
                                        string receiptNo = PAY_dgvReceiptList.SelectedRows[0].Cells["receiptNo"].Value.ToString();
                                        int selRow = PAY_dgvReceiptList.SelectedRows[0].Index;

                                        // One connection and transaction cover the insert or
                                        // update, the pending amount and the status reset, so they
                                        // commit or roll back together.
                                        Npgsql.NpgsqlConnection cnn = NewDbConnection();
                                        cnn.Open();
                                        Npgsql.NpgsqlTransaction trans = cnn.BeginTransaction();
                                        DTO_Pur_Payment Pym = new DTO_Pur_Payment();
                                        Pym.Connection = cnn;
                                        Pym.SetTransaction(trans);
                                        bool vl = true;
                                        try
                                        {
                                        switch (colName)
                                        {
                                            // An emptied date falls back to today, and today is
                                            // written back into the cell so the grid shows what is
                                            // stored. A non-empty date is parsed by
                                            // Convert.ToDateTime in the current culture.
                                            case "payDate":
                                                DateTime dt = DateTime.Now.Date;
                                                if (newContent != "")
                                                {
                                                    dt = Convert.ToDateTime(newContent);
                                                }
                                                else
                                                {
                                                    PAY_dgvPaymentList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dt.Date;
                                                }
                                                Pym.SetValue("pay_date", dt);
                                                // For a new row each case also fills the fields it
                                                // did not edit: payment type defaults to "C" and pay
                                                // date to today.
                                                if (isNewRecord)
                                                {
                                                    Pym.SetValue("payment_type", "C");
                                                }
                                                break;
                                            case "paymentType":
                                                // The cheque label maps to "Q", the credit card
                                                // label to "D", and any other text, including the
                                                // cash label, to "C".
                                                Pym.SetValue("payment_type",
                                                    newContent == "เช็ค" ? "Q" :
                                                    newContent == "บัตรเครดิต" ? "D" :
                                                    "C");
                                                if (isNewRecord)
                                                {
                                                    Pym.SetValue("pay_date", DateTime.Today);
                                                }
                                                break;
                                            case "cardChequeNo":
                                                Pym.SetValue("card_cheque_no", newContent);
                                                if (isNewRecord)
                                                {
                                                    Pym.SetValue("payment_type", "C");
                                                    Pym.SetValue("pay_date", DateTime.Today);
                                                }
                                                break;
                                            case "payAmount":
                                                Pym.SetValue("pay_amount", UTIL_Data.ToDecimal(newContent));
                                                if (isNewRecord)
                                                {
                                                    Pym.SetValue("payment_type", "C");
                                                    Pym.SetValue("pay_date", DateTime.Today);
                                                }
                                                break;
                                        }
                                            if (isNewRecord)
                                            {
                                                Pym.SetValue("receipt_no", receiptNo);
                                                // After a successful insert the new id goes into the
                                                // row, making it an existing record for later edits.
                                                // The delete button gets "X", so CellClick will
                                                // accept it.
                                                if (Pym.Insert() > 0)
                                                {
                                                    PAY_dgvPaymentList.Rows[e.RowIndex].Cells["paymentId"].Value = Pym.InsertId;
                                                    DataGridViewButtonCell bt = (DataGridViewButtonCell)PAY_dgvPaymentList["btDel", e.RowIndex];
                                                    bt.Value = "X";
                                                }
                                                else vl = false;
                                            }
                                            else
                                            {
                                                // An update that affects no row counts as a failure,
                                                // the same as a failed insert.
                                                if ((Pym.Update("payment_id=" + paymentId)) <= 0) vl = false;
                                            }
                                            if (vl)
                                            {
                                                // Only amount changes refresh the receipt's paid
                                                // total and pending amount and reset its status; a
                                                // date, type or number change leaves the totals
                                                // alone.
                                                if (colName == "payAmount")
                                                {
                                                    PAY_dgvReceiptList.SelectedRows[0].Cells["payAmount"].Value = UTIL_Data.ToProperText(Pym.GetTotalPayAmount(receiptNo));
                                                    PAY_dgvReceiptList.SelectedRows[0].Cells["pendingAmount"].Value = UTIL_Data.ToProperText(this.PAY_get_pending_amount(cnn, trans, receiptNo));
                                                    // If the status reset fails, vl turns false and the
                                                    // transaction is rolled back instead of committed.
                                                    if (!PAY_payment_status_reset(cnn, trans, selRow)) vl = false;
                                                }
                                                if (vl) trans.Commit();
                                                else { trans.Rollback(); e.Cancel = true; }
                                            }
                                            else
                                            {
                                                trans.Rollback();
                                                e.Cancel = true;
                                            }
                                        }
                                        catch
                                        {
                                            // Any exception in the save path rolls back and
                                            // cancels the edit, which leaves the cell in edit mode
                                            // with the user's text.
                                            trans.Rollback();
                                            e.Cancel = true;
                                        }
                                        // A rolled-back insert leaves no payment, so the row is new again.
                                        if (e.Cancel && isNewRecord)
                                        {
                                            PAY_dgvPaymentList["paymentId", e.RowIndex].Value = null;
                                            PAY_dgvPaymentList["btDel", e.RowIndex].Value = null;
                                        }
                                        // Reached after every commit or rollback, so the
                                        // connection opened for this save is closed each time.
                                        cnn.Close();
                                    }
                                }
                                // Recorded only when the edit was accepted, so leaving the cell again
                                // without a change does not fire a second save.
                                if (!e.Cancel) PAY_dgvPaymentListCell_BeforeChangedValue = newContent;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens the past-period check list for the payment detail report rather than the report
        /// itself.
        /// </summary>
        private void PAY_btReportPayment_Click(object sender, EventArgs e)
        {
            RUI_PastPeriod_CheckList ui = new RUI_PastPeriod_CheckList();
            ui.ProgramItemId = "REPORT-FIN-DET_PAY";
            ui.Show();
        }

        /// <summary>
        /// The creditor report opens with no document number set.
        /// </summary>
        private void PAY_btReportCreditor_Click(object sender, EventArgs e)
        {
            BradeLix.ReportView myRptForm = new ReportView("REPORT-FIN-DET_CREDITOR");
            myRptForm.Show();
        }

        /// <summary>
        /// These three handlers change only PAY_btReportPayment's background: the underscore image
        /// while pressed, the plain one on release or leave.
        /// </summary>
        private void PAY_btReport_MouseDown(object sender, MouseEventArgs e)
        {
            PAY_btReportPayment.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue4_;
        }

        private void PAY_btReport_MouseUp(object sender, MouseEventArgs e)
        {
            PAY_btReportPayment.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue4;
        }

        private void PAY_btReport_MouseLeave(object sender, EventArgs e)
        {
            PAY_btReportPayment.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue4;
        }

        /// <summary>
        /// The creditor report button follows the same pressed and released image pattern.
        /// </summary>
        private void PAY_btReportCreditor_MouseDown(object sender, MouseEventArgs e)
        {
            PAY_btReportCreditor.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue4_;
        }

        private void PAY_btReportCreditor_MouseUp(object sender, MouseEventArgs e)
        {
            PAY_btReportCreditor.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue4;
        }

        private void PAY_btReportCreditor_MouseLeave(object sender, EventArgs e)
        {
            PAY_btReportCreditor.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue4;
        }
        //ส่งคืนสินค้า 
        private void RJC_btNewRJ_Click(object sender, EventArgs e)
        {
            // Clears the reject list grid after entering new mode, so no rows from the previous
            // return stay on screen.
            RJC_switch_to_new_mode();
            RJC_dgvRejectList.Rows.Clear();
        }
        private void RJC_dgvStockList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // RowEnter comes before the selection moves, and the panel is filled from the selected row.
            RJC_dgvStockList.Rows[e.RowIndex].Selected = true;
            RJC_do_dgvStockList_Selected();
        }

        /// <summary>
        /// While the switch is on, a lone minus sign skips the validator and goes straight to
        /// RJC_changeQty_recalc. Otherwise recalculation runs only when
        /// UTIL_ControlHelper.TextBoxDecimalValidate accepts the text, given the previous text by
        /// reference and APP_Config.QtyDecimal places.
        /// </summary>
        private void RJC_tbxQty_TextChanged(object sender, EventArgs e)
        {
            if (RJC_SwitchOn_tbxQty_TextChanged)
            {
                if (RJC_tbxQty.Text.Trim() == "-" ||
                    UTIL_ControlHelper.TextBoxDecimalValidate(ref RJC_tbxQty, ref RJC_prevQtyText, APP_Config.QtyDecimal))
                {
                    RJC_changeQty_recalc();
                }
            }
        }

        /// <summary>
        /// Runs the same kind of check on the credit note amount, with APP_Config.CurrencyDecimal
        /// places and its own previous-text field.
        /// </summary>
        private void RJC_tbxCreditNoteAmount_TextChanged(object sender, EventArgs e)
        {
            if (RJC_SwitchOn_tbxCreditNoteAmount_TextChanged)
            {
                if (RJC_tbxCreditNoteAmount.Text.Trim() == "-" ||
                    UTIL_ControlHelper.TextBoxDecimalValidate(ref RJC_tbxCreditNoteAmount, ref RJC_prevCreditNoteAmountText, APP_Config.CurrencyDecimal))
                {
                }
            }
        }

        /// <summary>
        /// The five reject filter items pass the same 0 to 4 codes as the receipt filter, here to
        /// RJC_change_rj_filter_mode1.
        /// </summary>
        private void RJC_tsmiCurrentMonth_Click(object sender, EventArgs e)
        {
            RJC_change_rj_filter_mode1(0);
        }

        private void RJC_tsmiCurrentYear_Click(object sender, EventArgs e)
        {
            RJC_change_rj_filter_mode1(1);
        }

        private void RJC_tsmiLast2Years_Click(object sender, EventArgs e)
        {
            RJC_change_rj_filter_mode1(2);
        }

        private void RJC_tsmiLast3Years_Click(object sender, EventArgs e)
        {
            RJC_change_rj_filter_mode1(3);
        }

        private void RJC_tsmiShowAllTime_Click(object sender, EventArgs e)
        {
            RJC_change_rj_filter_mode1(4);
        }

        /// <summary>
        /// The hide-inactive menu item only refreshes the reject number list.
        /// </summary>
        private void RJC_tsmiHideInactive_Click(object sender, EventArgs e)
        {
            RJC_refresh_mccRJNo();
        }

        /// <summary>
        /// Each keystroke in the reject number box runs the test-and-format routine.
        /// </summary>
        private void RJC_mccRJNo_TextChanged(object sender, EventArgs e)
        {
            RJC_test_rejectNumber_and_format();
        }

        private void RJC_btSaveNewReject_Click(object sender, EventArgs e)
        {
            RJC_save_new_reject();
        }

        private void RJC_btDelete_Click(object sender, EventArgs e)
        {
            RJC_delete_reject();
        }

        /// <summary>
        /// Inside the flag, a changed date is saved at once only when the reject form is in edit
        /// mode; in new mode nothing is written here.
        /// </summary>
        private void RJC_dtpRejectDate_ValueChanged(object sender, EventArgs e)
        {
            if (RJC_SwitchOn_dtpRejectDate_ValueChanged)
            {
                if (RJC_rcmReject.IsModeEdit())
                {
                    RJC_save_rejectdate();
                }
            }
        }

        /// <summary>
        /// Header clicks are ignored. After the delete prompt, whatever the answer, the reject
        /// button is made visible and is enabled only if RJC_get_reject_rows_count reports rows
        /// left.
        /// </summary>
        private void RJC_dgvRejectList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string fieldName = RJC_dgvRejectList.Columns[e.ColumnIndex].Name;
            if (fieldName == "delete")
            {
                if (MessageBox.Show("แน่ใจว่าต้องการลบรายการส่งคืน '" + RJC_dgvRejectList["itemCode", e.RowIndex].Value.ToString() + "' นี้หรือไม่ ?",
                        "ลบรายการส่งคืน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    RJC_delete_reject_row(e.RowIndex);
                    RJC_reload_dgvRejectList();
                }
                RJC_btReject.Visible = true;
                if (RJC_get_reject_rows_count() > 0)
                    RJC_btReject.Enabled = true;
                else
                    RJC_btReject.Enabled = false;
            }
        }

        /// <summary>
        /// Adds a row and reloads the grid, then hides the already-rejected picture and shows an
        /// enabled reject button.
        /// </summary>
        private void RJC_btAddRow_Click(object sender, EventArgs e)
        {
            RJC_add_new_row();
            RJC_reload_dgvRejectList();
            RJC_pbxRejectAlready.Visible = false;
            RJC_btReject.Visible = true;
            RJC_btReject.Enabled = true;
        }

        /// <summary>
        /// Checks the typed vendor id against the database on each text change, opening and closing
        /// a connection each time. An unknown id turns the text red and clears both the stock list
        /// and the form; a known id only restores the normal text color.
        /// </summary>
        private void RJC_mccVendorId_TextChanged(object sender, EventArgs e)
        {
            BradeLix.DTO_Vendor vd = new DTO_Vendor();
            vd.Connection = NewDbConnection();
            vd.dbOpen();
            if (vd.VendorExists(RJC_mccVendorId.Text))
            {
                RJC_mccVendorId.ForeColor = System.Drawing.SystemColors.WindowText;
            }
            else
            {
                RJC_mccVendorId.ForeColor = System.Drawing.Color.Red;
                RJC_dgvStockList.Rows.Clear();
                RJC_clear_form();
            }
            vd.dbClose();
        }
        private void RJC_do_reject()
        {
            // No (Button2) is the default, and the prompt warns that the reject cuts stock for
            // every listed item and cannot be undone. Only when RJC_process_reject returns true
            // does the screen switch to edit mode and the alert control recheck product expiry and
            // reorder points, each called with false.
            if (System.Windows.Forms.MessageBox.Show("*** โปรแกรมจะทำการบันทึกการส่งคืนสินค้าพร้อมทั้งตัดสต็อคตามรายการที่ส่งคืนทั้งหมด โดยจะไม่สามารถทำรายการกลับคืนมาได้" +
                Environment.NewLine + Environment.NewLine + "แน่ใจว่าต้องการให้ดำเนินการต่อหรือไม่ ?",
                "บันทึกการส่งคืนสินค้า", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                if (RJC_process_reject())
                {
                    RJC_switch_to_edit_mode();
                    this.ctl_info_alert.RecheckProductsExpire(false);
                    this.ctl_info_alert.RecheckReOrderPoint(false);
                }
            }
        }
        private void RJC_btReject_Click(object sender, EventArgs e)
        {
            RJC_do_reject();
        }

        private void RJC_do_print()
        {
            // Opens the reject form report for the number RJC_get_rj_no returns, as RCP_print does
            // for receipts.
            ReportView myRptForm = new ReportView("FORM-PUR-REJECT");
            myRptForm.DocNumber = RJC_get_rj_no();
            myRptForm.Show();
        }

        private void RJC_btPrint_Click(object sender, EventArgs e)
        {
            RJC_do_print();
        }

        /// <summary>
        /// The new-reject button swaps images the same way as the receipt New button.
        /// </summary>
        private void RJC_btNewRJ_MouseHover(object sender, EventArgs e)
        {
            RJC_btNewRJ.Image = global::BradeLix.Properties.Resources.pic_bt_new_up;
        }

        private void RJC_btNewRJ_MouseDown(object sender, MouseEventArgs e)
        {
            RJC_btNewRJ.Image = global::BradeLix.Properties.Resources.pic_bt_new_dn;
        }

        private void RJC_btNewRJ_MouseUp(object sender, MouseEventArgs e)
        {
            RJC_btNewRJ.Image = global::BradeLix.Properties.Resources.pic_bt_new;
        }

        private void RJC_btNewRJ_MouseLeave(object sender, EventArgs e)
        {
            RJC_btNewRJ.Image = global::BradeLix.Properties.Resources.pic_bt_new;
        }

        /// <summary>
        /// Each glass button shows the underscore image while pressed and the plain one after
        /// release or when the mouse leaves.
        /// </summary>
        private void RJC_btSaveNewReject_MouseDown(object sender, MouseEventArgs e)
        {
            RJC_btSaveNewReject.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue2_;
        }

        private void RJC_btSaveNewReject_MouseUp(object sender, MouseEventArgs e)
        {
            RJC_btSaveNewReject.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue2;
        }

        private void RJC_btSaveNewReject_MouseLeave(object sender, EventArgs e)
        {
            RJC_btSaveNewReject.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue2;
        }

        private void RJC_btDelete_MouseDown(object sender, MouseEventArgs e)
        {
            RJC_btDelete.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue2_;
        }

        private void RJC_btDelete_MouseUp(object sender, MouseEventArgs e)
        {
            RJC_btDelete.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue2;
        }

        private void RJC_btDelete_MouseLeave(object sender, EventArgs e)
        {
            RJC_btDelete.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue2;
        }

        private void RJC_btReject_MouseDown(object sender, MouseEventArgs e)
        {
            RJC_btReject.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue4_;
        }

        private void RJC_btReject_MouseUp(object sender, MouseEventArgs e)
        {
            RJC_btReject.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue4;
        }

        private void RJC_btReject_MouseLeave(object sender, EventArgs e)
        {
            RJC_btReject.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue4;
        }

        private void RJC_btPrint_MouseDown(object sender, MouseEventArgs e)
        {
            RJC_btPrint.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue4_;
        }

        private void RJC_btPrint_MouseUp(object sender, MouseEventArgs e)
        {
            RJC_btPrint.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue4;
        }

        private void RJC_btPrint_MouseLeave(object sender, EventArgs e)
        {
            RJC_btPrint.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue4;
        }
        /// <summary>
        /// Item code and barcode searches switch the search box to upper case, and trade name
        /// search uses normal casing. An item code search reloads the stock list at once; a barcode
        /// search reloads only when the box already holds text.
        /// </summary>
        void RJC_radSearchItemCode_CheckedChanged(object sender, EventArgs e)
        {
            if (RJC_radSearchItemCode.Checked)
            {
                RJC_tbxTextSearch.CharacterCasing = CharacterCasing.Upper;
                RJC_reload_dgvStockList();
            }
        }

        /// <summary>
        /// Clicking any search radio returns focus to the search box with its text selected, ready
        /// to be typed over.
        /// </summary>
        private void RJC_radSearchItemCode_Click(object sender, EventArgs e)
        {
            RJC_tbxTextSearch.Focus();
            RJC_tbxTextSearch.SelectAll();
        }

        private void RJC_radSearchTradeName_CheckedChanged(object sender, EventArgs e)
        {
            if (RJC_radSearchTradeName.Checked)
            {
                RJC_tbxTextSearch.CharacterCasing = CharacterCasing.Normal;
                RJC_reload_dgvStockList();
            }
        }

        private void RJC_radSearchTradeName_Click(object sender, EventArgs e)
        {
            RJC_tbxTextSearch.Focus();
            RJC_tbxTextSearch.SelectAll();
        }

        private void RJC_radSearchBarcode_CheckedChanged(object sender, EventArgs e)
        {
            if (RJC_radSearchBarcode.Checked)
            {
                RJC_tbxTextSearch.CharacterCasing = CharacterCasing.Upper;
                if (RJC_tbxTextSearch.Text.Length > 0)
                {
                    RJC_reload_dgvStockList();
                }
            }
        }

        private void RJC_radSearchBarcode_Click(object sender, EventArgs e)
        {
            RJC_tbxTextSearch.Focus();
            RJC_tbxTextSearch.SelectAll();
        }

        /// <summary>
        /// Clears the search text and puts focus back in the box.
        /// </summary>
        private void RJC_imbClearTextSearch_ImageButtonMouseClick()
        {
            RJC_tbxTextSearch.Clear();
            RJC_tbxTextSearch.Focus();
        }
        /// <summary>
        /// Changing the search condition reloads the stock list and puts focus back in the search
        /// box.
        /// </summary>
        private void RJC_cbxSearchCond_CheckedChanged(object sender, EventArgs e)
        {
            RJC_reload_dgvStockList();
            RJC_tbxTextSearch.Focus();
        }
    }
}
