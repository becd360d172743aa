/*
 * Handles user events on the purchase receipt screen: choosing an order, editing receipt header
 * fields, editing order detail cells, and receiving a detail line into stock or cancelling that
 * receipt. Header edits and cell edits are written straight to the database through short-lived
 * DTO/VO objects, each opening and closing its own connection around the call. Receiving (the
 * receipt column) and cancelling (the extract column) run a chain of steps on the form's shared
 * Connection and Transaction instead. Each step in that chain runs only while a local ok flag is
 * still true, and the chain then commits or rolls back and calls ClearTransaction before
 * refreshing the grids. Many handlers are gated by RCP_SwitchOn_* flags, so other code can set
 * controls without firing them, and detail cell edits depend on CellEnter having stored the cell's
 * value before editing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
 
namespace BradeLix
{
    public partial class FormSPM
    {
        /// <summary>
        /// Decides whether the detail grid should be reloaded for the current order selection. It
        /// returns true only when the order grid has rows, a row is selected, that row's poNo cell
        /// is not null and RCP_test_option_of_dgvPoDetail succeeds. In the three earlier failing
        /// cases it also clears the detail grid, so lines of another order are not left on screen.
        /// When only the option test fails, the detail grid is left as it is.
        /// </summary>
        private bool RCP_dgvPO_SelectionChanged()
        {
            bool ok = true;

            if (RCP_dgvPO.Rows.Count > 0)
            {
                if (RCP_dgvPO.SelectedRows.Count > 0)
                {
                    if (RCP_dgvPO.SelectedRows[0].Cells["poNo"].Value != null)
                    {
                        if (!RCP_test_option_of_dgvPoDetail()) ok = false;
                    }
                    else
                    {
                        RCP_dgvPODetail.Rows.Clear();
                        ok = false;
                    }
                }
                else
                {
                    RCP_dgvPODetail.Rows.Clear();
                    ok = false;
                }
            }
            else
            {
                RCP_dgvPODetail.Rows.Clear();
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Reloads the detail grid only when RCP_SwitchOn_dgv_poList_SelectionChanged is set and
        /// the overload above approves the selection. Turning the flag off suppresses these
        /// reloads, for example while the order grid is being refilled.
        /// </summary>
        private void RCP_dgvPO_SelectionChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_dgv_poList_SelectionChanged)
            {
                if (RCP_dgvPO_SelectionChanged())
                {
                    RCP_reload_dgvPODetail();
                }
            }
        }

        /// <summary>
        /// Colours the vendor id text red when VendorExists does not find RCP_get_vendor_id(), and
        /// in the normal window text colour when it does. It runs on every text change, so each
        /// keystroke opens and closes its own database connection.
        /// </summary>
        private void RCP_mccVendorId_TextChanged(object sender, EventArgs e)
        {
            DTO_Vendor dtoVendor = new DTO_Vendor();
            dtoVendor.Connection = NewDbConnection();
            dtoVendor.dbOpen();
            
            if (dtoVendor.VendorExists(RCP_get_vendor_id()))
            {
                RCP_mccVendorId.ForeColor = SystemColors.WindowText;
            }
            else
            {
                RCP_mccVendorId.ForeColor = Color.Red;
            }

            dtoVendor.dbClose();
        }

        /// <summary>
        /// The Enter key moves focus along the header fields: vendor id, vendor name, reference
        /// number, receipt date, pay due date and finally the save button. Each KeyDown handler
        /// below performs one step of that chain.
        /// </summary>
        private void RCP_mccVendorId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                RCP_atcVendorName.Focus();
            }
        }

        private void RCP_atcVendorName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                RCP_tbxRefNo.Focus();
            }
        }

        /// <summary>
        /// On Enter, writes the reference number to the receipt identified by RCP_get_rc_no(), but
        /// only when the receipt control is in edit mode. Focus then moves to the receipt date.
        /// Outside edit mode, only the focus moves.
        /// </summary>
        private void RCP_tbxRefNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (RCP_rcmReceipt.IsModeEdit())
                {
                    DTO_Pur_Receipt dtoPurReceive = new DTO_Pur_Receipt();
                    dtoPurReceive.Connection = NewDbConnection();
                    dtoPurReceive.dbOpen();                    
                    dtoPurReceive.SetRefNo(RCP_get_rc_no(), RCP_tbxRefNo.Text);
                    dtoPurReceive.dbClose();
                }

                RCP_dtpReceiptDate.Focus();
            }
        }

        /// <summary>
        /// Stores the reference number again when the box loses focus, so a value left by mouse or
        /// Tab is saved as well as one confirmed with Enter. Like the KeyDown path, it writes only
        /// in edit mode.
        /// </summary>
        private void RCP_tbxRefNo_Leave(object sender, EventArgs e)
        {
            if (RCP_rcmReceipt.IsModeEdit())
            {
                DTO_Pur_Receipt dtoPurReceive = new DTO_Pur_Receipt();
                dtoPurReceive.Connection = NewDbConnection();
                dtoPurReceive.dbOpen();
                dtoPurReceive.SetRefNo(RCP_get_rc_no(), RCP_tbxRefNo.Text);
                dtoPurReceive.dbClose();
            }
        }
                
        private void RCP_dtpReceiptDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                RCP_dtpPayDueDate.Focus();
            }
        }
        
        /// <summary>
        /// In edit mode, writes each new receipt date straight to the receipt record.
        /// RCP_SwitchOn_dtpReceiptDate_ValueChanged must be true, which lets loading code set the
        /// picker without causing a database write.
        /// </summary>
        private void RCP_dtpReceiptDate_ValueChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_dtpReceiptDate_ValueChanged)
            {
                if (RCP_rcmReceipt.IsModeEdit())
                {
                    DTO_Pur_Receipt dtoPurReceive = new DTO_Pur_Receipt();
                    dtoPurReceive.Connection = NewDbConnection();
                    dtoPurReceive.dbOpen();

                    dtoPurReceive.SetReceiptDate(RCP_get_rc_no(), RCP_dtpReceiptDate.Value);

                    dtoPurReceive.dbClose();
                }
            }
        }
        
        private void RCP_dtpPayDueDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                RCP_btSaveNew.Focus();
            }
        }

        /// <summary>
        /// Same pattern for the pay due date. Gated by RCP_SwitchOn_dtpPayDueDate_ValueChanged and
        /// by edit mode, it saves the value of RCP_dtpPayDueDate for the current receipt number.
        /// </summary>
        private void RCP_dtpPayDate_ValueChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_dtpPayDueDate_ValueChanged)
            {
                if (RCP_rcmReceipt.IsModeEdit())
                {
                    DTO_Pur_Receipt dtoPurReceive = new DTO_Pur_Receipt();
                    dtoPurReceive.Connection = NewDbConnection();
                    dtoPurReceive.dbOpen();

                    dtoPurReceive.SetPayDueDate(RCP_get_rc_no(), RCP_dtpPayDueDate.Value);

                    dtoPurReceive.dbClose();
                }
            }
        }

        /// <summary>
        /// Each of the four show filters reloads the order list with RCP_reload_dgvPO(true) when
        /// its own switch flag is on. With the flag off, the checkbox can be set without a reload.
        /// </summary>
        private void RCP_cbxShow1_CheckedChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_cbxShow1_CheckedChanged)
                RCP_reload_dgvPO(true);
        }

        private void RCP_cbxShow2_CheckedChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_cbxShow2_CheckedChanged)
                RCP_reload_dgvPO(true);
        }

        private void RCP_cbxShow3_CheckedChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_cbxShow3_CheckedChanged)
                RCP_reload_dgvPO(true);
        }

        private void RCP_cbxShow4_CheckedChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_cbxShow4_CheckedChanged)
                RCP_reload_dgvPO(true);
        }
        
        /// <summary>
        /// Manual reload of the order list, not gated by any switch flag.
        /// </summary>
        private void RCP_imbReloadPO_ImageButtonMouseClick()
        {
            RCP_reload_dgvPO(true);
        }

        /// <summary>
        /// The menu item toggles its own Checked state. The timer below reads that state to decide
        /// whether the receipt time follows the clock.
        /// </summary>
        private void mnuItem_AutoTime_Click(object sender, EventArgs e)
        {
            mnuItem_AutoTime.Checked = !mnuItem_AutoTime.Checked;
        }

        /// <summary>
        /// On each tick while auto time is checked, the receipt time picker is set to the current
        /// local time. When the item is unchecked, the last value stays in the picker.
        /// </summary>
        private void RCP_timerReceiveTime_Tick(object sender, EventArgs e)
        {
            if (mnuItem_AutoTime.Checked)
            {
                RCP_dtpReceiptTime.Value = DateTime.Now;            
            }
        }

        /// <summary>
        /// Handles clicks on content cells of the detail grid by column name: receipt books a line
        /// into stock, splitRow splits or deletes a line, and clearExpireDate removes a line's
        /// expiry date. The clicked row index is kept in RCP_current_dgvPODetail_rowIndex. The row
        /// status is upper-cased, so 'o' and 'O' are treated the same.
        /// </summary>
        private void RCP_dgvPODetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) // Not header row
            {
                RCP_current_dgvPODetail_rowIndex = e.RowIndex;
                string ColumnName = RCP_dgvPODetail.Columns[e.ColumnIndex].Name;
                int poDetailId = RCP_get_dgvPODetail_poDetailId(e.RowIndex); // unique
                string rowStatus = RCP_dgvPODetail["rowStatus", e.RowIndex].Value.ToString().ToUpper();
                
                // Receiving runs only for rows with status O. The line's quantities and units are
                // read first, because the pending check and the alert dialog need them.
                if (ColumnName == "receipt")
                {
                    if (rowStatus == "O")
                    {
                        string itemCode = RCP_dgvPODetail["itemCode", e.RowIndex].Value.ToString();
                        decimal actualQty = UTIL_Data.ToDecimal(RCP_dgvPODetail["actualQty", e.RowIndex].Value);
                        string actualUnitId = RCP_dgvPODetail["actualUnitId", e.RowIndex].Value.ToString();
                        decimal actualPremiumQty = UTIL_Data.ToDecimal(RCP_dgvPODetail["actualPremiumQty", e.RowIndex].Value);
                        string actualPremiumUnitId = RCP_dgvPODetail["actualPremiumUnitId", e.RowIndex].Value.ToString();

                        // Asks how much of this item, in the received unit, is still pending on
                        // invoices. This lookup uses its own connection and closes it before the
                        // form's transaction begins, so it is not part of that transaction.
                        DTO_Sal_InvoiceDetail dtoInvoice = new DTO_Sal_InvoiceDetail();
                        dtoInvoice.Connection = NewDbConnection();
                        dtoInvoice.dbOpen();
                        decimal pendingQty = dtoInvoice.GetPendingQty(itemCode, actualUnitId, true, string.Empty);
                        dtoInvoice.dbClose();

                        bool ok = true;
                        
                        // From here on, every step shares the form's Connection and Transaction
                        // and sets ok to false on failure. Later steps are skipped once ok is
                        // false, and at the end the whole receipt is committed or rolled back as
                        // one unit.
                        Connection = NewDbConnection();
                        dbOpen();
                        Transaction = Connection.BeginTransaction();

                        // Empties the presale replacement list before the dialog can run, so
                        // entries from an earlier receipt cannot be applied to this line. The list
                        // is only consulted further down when it has entries.
                        Array.Resize(ref RCP_presaleInfos, 0);

                        // When a pending quantity exists, the alert dialog is shown modally with
                        // its BuyPresalePending event wired to a handler of this form, and the
                        // dialog is disposed after it closes. This branch never changes ok, so the
                        // chain continues afterwards.
                        if (pendingQty > 0)
                        {
                            form_PresalePendingAlert frmPresalePendingAlert = new form_PresalePendingAlert
                               (poDetailId, itemCode, actualQty, actualUnitId, actualPremiumQty, actualPremiumUnitId);
                            frmPresalePendingAlert.BuyPresalePending += new BuyPresalePendingHandler(frmPresalePendingAlert_BuyPresalePending);
                            frmPresalePendingAlert.ShowDialog();
                            frmPresalePendingAlert.Dispose();
                        }
                        else
                        {
                            // With nothing pending, the line goes through RCP_receive_alert when
                            // the receive alert checkbox is checked. Otherwise it goes straight to
                            // RCP_setInProcess_receive with the receive flag true.
                            if (RCP_cbxReceiveAlert.Checked)
                            {
                                if (!RCP_receive_alert(e.RowIndex)) ok = false;
                            }
                            else
                            {
                                if (!RCP_setInProcess_receive(poDetailId, true)) ok = false;
                            }
                        }

                        // Rebuilds the summary of the current receipt, then records lot receive
                        // data for this line, both with the receive flag set to true.
                        if (ok)
                        {
                            if (!RCP_rebuildAllSummary(RCP_get_rc_no(), true)) ok = false;
                        }

                        if (ok)
                        {
                            if (!RCP_record_lotReceiveInfo(poDetailId, true)) ok = false;
                        }

                        // x starts as an empty info object, so it exists even when the chain has
                        // already failed. It is filled from the in-process data only while ok is
                        // true, and an incomplete result (ProcessComplete false) stops the chain.
                        ProductReceiptInformation2 x = new ProductReceiptInformation2();
                        if (ok)
                        {
                            x = RCP_getInProcess_receiveInfo(poDetailId, true);
                            if (!x.ProcessComplete) ok = false;
                        }
                        
                        // Posts the stock transaction from the values gathered in x, together with
                        // the current vendor id and order type. The first argument true selects
                        // the receive direction; the extract handler passes false.
                        if (ok)
                        {
                            if (!RCP_receiveTransaction(
                                   true, x.SeparateTransactionOfPremium, x.ItemCode, x.ownerId, RCP_get_vendor_id(),
                                   x.LotNo, x.Qty, x.UnitId, x.PurchaseAmount, x.PremiumQty,
                                   x.PremiumUnitId, x.PremiumAmount, x.LocId, RCP_get_orderType(), x.TransactionDateTime))
                                ok = false;
                        }
                      
                        // Presale lot replacement runs only when RCP_presaleInfos has entries and
                        // one of them matches this line's PoDetailId. An index below zero means no
                        // match, and the step is skipped without failing.
                        if (ok)
                        {
                            if (RCP_presaleInfos.Length > 0)
                            {
                                int pi = RCP_get_presaleInfos_index(x.PoDetailId);
                                if (pi >= 0)
                                {
                                    if (!RCP_AutoPresaleLotReplacement
                                           (x.PoDetailId, x.ItemCode, x.ownerId, x.LotNo, x.LocId, x.TransactionDateTime, RCP_presaleInfos[pi].InvoiceDetailIds, RCP_presaleInfos[pi].ReplaceQtys))
                                        ok = false;
                                }
                            }
                        }

                        // Saves the receive status of the current receipt.
                        if (ok)
                        {
                            RCP_saveStatus_receive(RCP_get_rc_no());
                            
                        }

                        if (ok)
                        {
                            // The order status check uses the form's connection. It joins the
                            // transaction only when useTransaction is set, and it checks the order
                            // currently selected in the order grid.
                            VO_PurOrder voPurOrder = new VO_PurOrder();
                            voPurOrder.Connection = Connection;
                            if (useTransaction) voPurOrder.SetTransaction(Transaction);
                            voPurOrder.ReCheckOrderStatus(RCP_get_selected_pono(), true, true);

                        }

                        // On failure, the error box is shown only when
                        // RCP_tmp_receive_alert_accept is true. When the flag is false, the
                        // message is skipped for this one failure and the flag is set back to
                        // true, so later failures show it again.
                        if (ok)
                        {
                            Transaction.Commit();
                        }
                        else
                        {
                            Transaction.Rollback();
                            if (RCP_tmp_receive_alert_accept)
                            {
                                MessageBox.Show("ไม่สามารถทำรายการได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                RCP_tmp_receive_alert_accept = true;
                            }
                        }
                        // ClearTransaction runs after both commit and rollback, before any grid is
                        // refreshed.
                        ClearTransaction();

                        // After a successful receipt, only the clicked detail row is reloaded. The
                        // whole detail grid is reloaded further down, and only when the bill
                        // discount amount is above zero.
                        if (ok)
                        {
                            if (e.RowIndex > -1)
                            {
                                RCP_reload_dgvPODetail_row(e.RowIndex);
                            }
                        }

                        if (ok)
                        {
                            // Refreshes the receipt grid, its options, vendor enabling and receipt
                            // data, then print enabling.
                            RCP_reload_dgvPurReceive(); // ต้องใหม่ เพราะเป็นการ Receive
                            RCP_test_option_of_dgvPurReceive();
                            RCP_test_vendor_enable();
                            RCP_load_receive_data();
                            if (RCP_get_billDiscountAmount() > 0)
                            {                                
                                RCP_test_option_of_dgvPoDetail();
                                RCP_reload_dgvPODetail();
                            }
                            RCP_test_print_enable();

                            // Syncs the order list with the order number taken from x, tests the
                            // re-order point of the received item and refreshes the info alert
                            // control.
                            RCP_sync_ORD_poList(x.PurchaseOrderNumber);

                            RCP_TestReachReOrderPoint(x.ItemCode);
                            ctl_info_alert.ReadCheckers();
                        }
           
                    }
                }

                // Split or delete applies to any row whose status is not R. With an ordered
                // quantity above zero, the user is asked whether to split the line into a new row;
                // with zero or less, whether to delete it. Both prompts default to No, and the
                // detail grid is reloaded afterwards whatever the answer.
                if (ColumnName == "splitRow")
                {
                    if (rowStatus != "R")
                    {
                        if (RCP_get_detail_order_qty(e.RowIndex) > 0)
                        {
                            if (MessageBox.Show(
                                    "ต้องการแยกรายการสั่งซื้อ '" + RCP_dgvPODetail["itemCode", e.RowIndex].Value.ToString() + "' ออกเป็นแถวใหม่หรือไม่ ?",
                                    "แยกรายการสั่งซื้อ", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                RCP_split_row(poDetailId);
                            }
                        }
                        else
                        {
                            if (MessageBox.Show(
                                    "ต้องการลบรายการสั่งซื้อ '" + RCP_dgvPODetail["itemCode", e.RowIndex].Value.ToString() + "' แถวนี้ออกหรือไม่ ?",
                                    "ลบรายการสั่งซื้อ", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                RCP_delete_row(poDetailId);
                            }
                        }
                        RCP_reload_dgvPODetail();
                    }
                }

                // Clearing the expiry date asks for confirmation (default No) and does not check
                // the row status.
                if (ColumnName == "clearExpireDate")
                {
                    if (MessageBox.Show
                            ("ต้องการลบวันหมดอายุใช่หรือไม่ ? (ไม่กำหนดวันหมดอายุ)", "ยกเลิกวันหมดอายุ", 
                             MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The cell is set to DateTime.MinValue parsed with the Christian culture
                        // info, and its display format is cleared. The stored expiry date is then
                        // set to null on the order detail. When the line has a receive lot number,
                        // it is also set to null on that lot.
                        RCP_dgvPODetail["expireDate", e.RowIndex].Value = Convert.ToDateTime("1/1/0001 0:00:00", APP_Config.ChristianCultureInfo);
                        RCP_dgvPODetail["expireDate", e.RowIndex].Style.Format = "";
                        DTO_Pur_OrderDetail dtoOrderDetail = new DTO_Pur_OrderDetail();
                        dtoOrderDetail.Connection = NewDbConnection();
                        dtoOrderDetail.dbOpen();
                        // The lot DTO opens a connection of its own, separate from the order
                        // detail one; neither is in a transaction.
                        DTO_Lot dtoLot = new DTO_Lot();
                        dtoLot.Connection = NewDbConnection();
                        dtoLot.dbOpen();
                        string lotNo = dtoOrderDetail.GetReceiveLotNo(poDetailId);                        
                        
                        dtoOrderDetail.SetExpireDateNull(poDetailId);
                        if (lotNo != string.Empty) dtoLot.SetExpireDateNull(lotNo);

                        // The receipt grid is reloaded only when this line belongs to the receipt
                        // on screen, that is, when its receipt number equals RCP_get_rc_no().
                        if (RCP_get_rc_no(RCP_get_dgvPODetail_poDetailId(e.RowIndex)) == RCP_get_rc_no())
                        {
                            RCP_reload_dgvPurReceive();
                        }

                        dtoLot.dbClose();
                        dtoOrderDetail.dbClose();
                    }
                }
            }
        }

        private void RCP_dgvPODetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Stores a cell's value as text when the cell is entered, in a per-column RCP_m_ field; a
        /// null value is stored as an empty string. CellValidated later compares the edited value
        /// with this stored value and writes to the database only when they differ.
        /// </summary>
        private void RCP_dgvPODetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) // Not header row
            {                
                string ColumnName = RCP_dgvPODetail.Columns[e.ColumnIndex].Name;
                string cv = string.Empty;

                if (RCP_dgvPODetail[ColumnName, e.RowIndex].Value != null)
                    cv = RCP_dgvPODetail[ColumnName, e.RowIndex].Value.ToString();

                // Columns not listed here keep no stored value.
                switch (ColumnName)
                {
                    case "actualQty":
                        RCP_m_actualQty = cv;
                        break;

                    case "actualUnitId":
                        RCP_m_actualUnitId = cv;
                        break;

                    case "actualPremiumQty":
                        RCP_m_actualPremiumQty = cv;
                        break;

                    case "actualPremiumUnitId":
                        RCP_m_actualUnitId = cv;
                        break;

                    case "actualAmount":
                        RCP_m_actualAmount = cv;
                        break;

                    case "actualDiscountRate":
                        RCP_m_actualDiscountRate = cv;
                        break;

                    case "actualDiscountAmount":
                        RCP_m_actualDiscountAmount = cv;
                        break;

                    case "actualBillDiscountAmount":
                        RCP_m_actualBillDiscountAmount = cv;
                        break;

                    case "actualVatRate":
                        RCP_m_actualVatRate = cv;
                        break;

                    case "actualNetAmountIncVat":
                        RCP_m_actualNetAmountIncVat = cv;
                        break;

                    case "mfgLotNo":
                        RCP_m_mfgLotNo = cv;
                        break;

                    case "expireDate":
                        RCP_m_expireDate = cv;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Rejects malformed input before it is committed to the cell. It runs only while
        /// RCP_SwitchOn_dgvPODetail_CellValidating is on and an order is selected. Setting e.Cancel
        /// keeps the cell in edit mode until a valid value is entered or the edit is abandoned.
        /// </summary>
        private void RCP_dgvPODetail_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (RCP_SwitchOn_dgvPODetail_CellValidating)
            {
                if (e.RowIndex >= 0) // Not header row
                {
                    string fv = e.FormattedValue.ToString();
                    string columnName = RCP_dgvPODetail.Columns[e.ColumnIndex].Name;

                    if (RCP_get_selected_pono() != string.Empty)
                    {
                        int poDetailId = UTIL_Data.ToInt32(RCP_dgvPODetail.Rows[e.RowIndex].Cells["poDetailId"].Value); // unique

                        // Quantity and rate columns accept digits with at most one dot. For
                        // example, '12', '12.5' and '.5' pass, while '1.2.3', '-3' and '1,000'
                        // fail. An empty entry also matches the pattern.
                        if (columnName == "actualQty" || columnName == "actualPremiumQty"
                            || columnName == "actualDiscountRate" || columnName == "actualVatRate")
                        {
                            Regex validRegex = new Regex(@"^[0-9]*[.]?[0-9]*$");
                            if (!validRegex.IsMatch(e.FormattedValue.ToString()))
                            {
                                e.Cancel = true;
                                MessageBox.Show
                                     ("จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มหรือเลขทศนิยมไม่เกิน 2 ตำแหน่งเท่านั้น (กดปุ่ม Esc เพื่อกลับสู่ค่าเดิม)",
                                      APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }

                        // Amount columns use the same pattern; only the message shown to the user
                        // differs.
                        if (columnName == "actualAmount" || columnName == "actualDiscountAmount" || columnName == "actualNetAmountIncVat")
                        {
                            Regex validRegex = new Regex(@"^[0-9]*[.]?[0-9]*$");
                            if (!validRegex.IsMatch(e.FormattedValue.ToString()))
                            {
                                e.Cancel = true;
                                MessageBox.Show
                                     ("จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มหรือเลขทศนิยมไม่เกิน 4 ตำแหน่งเท่านั้น (กดปุ่ม Esc เพื่อกลับสู่ค่าเดิม)",
                                      APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }

                        // A non-empty expiry date must parse exactly as dd/MM/yyyy with
                        // RCP_cultureInfo, whose calendar decides how the year is read. An empty
                        // value is accepted here and later means no expiry date.
                        if (columnName == "expireDate")
                        {                            
                            if (e.FormattedValue.ToString() != string.Empty)
                            {
                                DateTime d;
                                if (DateTime.TryParseExact(e.FormattedValue.ToString(), "dd/MM/yyyy", RCP_cultureInfo, System.Globalization.DateTimeStyles.None, out d))
                                {
                                    DateTime dtNow = DateTime.Today;
                                    // A year more than 100 away from the current year is refused,
                                    // with a message naming the era chosen by RCP_radBE. A year
                                    // entered in the other era, several hundred years off, is
                                    // rejected; a year 3 ahead gives a difference of 3 and passes.
                                    if (Math.Abs(d.Year - dtNow.Year) > 100)
                                    {
                                        MessageBox.Show("กรุณาป้อนวันที่เป็นปี " + (RCP_radBE.Checked ? "พ.ศ." : "ค.ศ.") + " ตามที่เลือกไว้ !",
                                                        APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        e.Cancel = true;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("รูปแบบวันที่ (" + e.FormattedValue.ToString() + ") ไม่ถูกต้อง !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    e.Cancel = true;
                                }
                            }
                        }
                      
                    }
                }
            }
        }

        /// <summary>
        /// Writes an edited detail cell to the database once it has passed validation, gated by
        /// RCP_SwitchOn_dgvPODetail_CellValidated and a selected order. Both helper objects open
        /// their own connections for the whole handler and are closed at the end, whether or not
        /// anything changed.
        /// </summary>
        private void RCP_dgvPODetail_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (RCP_SwitchOn_dgvPODetail_CellValidated)
            {
                if (e.RowIndex >= 0) // Not header row
                {
                    if (RCP_get_selected_pono() != string.Empty)
                    {                        
                        DTO_Pur_OrderDetail dtoOrderDetail = new DTO_Pur_OrderDetail();
                        dtoOrderDetail.Connection = NewDbConnection();
                        dtoOrderDetail.dbOpen();

                        VO_PurReceive voPurReceive = new VO_PurReceive();
                        voPurReceive.Connection = NewDbConnection();
                        voPurReceive.dbOpen();

                        string ColumnName = RCP_dgvPODetail.Columns[e.ColumnIndex].Name;
                        string cv = string.Empty;
                        if (RCP_dgvPODetail[ColumnName, e.RowIndex].Value != null)
                            cv = RCP_dgvPODetail[ColumnName, e.RowIndex].Value.ToString();
                        string mem_value = RCP_Get_dgvPODetail_MemValue(ColumnName);
                        // Only a value that differs from the one stored on CellEnter is written,
                        // so validating an unchanged cell does nothing.
                        if (cv != mem_value)
                        {                            
                            int poDetailId = UTIL_Data.ToInt32(RCP_dgvPODetail["poDetailId", e.RowIndex].Value);
                            
                            // The row status is read before any change; it decides whether lot
                            // records are updated too.
                            string rowStatus = RCP_get_detail_row_status(e.RowIndex);
                            // Both switches are turned off while the change is applied, so the row
                            // and grid reloads below cannot re-enter these two handlers. They are
                            // turned back on after the switch statement.
                            RCP_SwitchOn_dgvPODetail_CellValidating = false;
                            RCP_SwitchOn_dgvPODetail_CellValidated = false;

                            switch (ColumnName)
                            {
                                // For quantity, amount, discount, VAT and net amount, the new
                                // value goes to the matching VO_PurReceive method. When that
                                // method returns true, the row is reloaded and the receipt data
                                // recomputed, so derived columns show what the database now holds.
                                case "actualQty":
                                    decimal actualQty = UTIL_Data.ToDecimal(cv);
                                    if (voPurReceive.ChangeDetailActualQty(poDetailId, actualQty))
                                    {
                                        RCP_reload_dgvPODetail_row(e.RowIndex);
                                        RCP_load_receive_data();
                                    }
                                    break;

                                // Unit changes are written without reloading the row.
                                case "actualUnitId":
                                    voPurReceive.ChangeDetailActualUnitId(poDetailId, cv);
                                    break;

                                // Premium quantity and premium unit are always written as a pair:
                                // changing one sends the other as it is currently shown in the
                                // row.
                                case "actualPremiumQty":
                                    decimal actualPremiumQty = UTIL_Data.ToDecimal(cv);
                                    voPurReceive.ChangeDetailActualPremiumQty(poDetailId, actualPremiumQty, RCP_get_dgvPODetail_actualPremiumUnitId(e.RowIndex));
                                    break;

                                case "actualPremiumUnitId":
                                    voPurReceive.ChangeDetailActualPremiumUnitId(poDetailId, RCP_get_dgvPODetail_actualPremiumQty(e.RowIndex), cv);
                                    break;

                                case "actualAmount":
                                    decimal actualAmount = UTIL_Data.ToDecimal(cv);
                                    if (voPurReceive.ChangeDetailActualAmount(poDetailId, actualAmount))
                                    {
                                        RCP_reload_dgvPODetail_row(e.RowIndex);
                                        RCP_load_receive_data();
                                    }
                                    break;

                                case "actualDiscountRate":
                                    decimal actualDiscountRate = UTIL_Data.ToDecimal(cv);                                    
                                    if (voPurReceive.ChangeDetailActualDiscountRate(poDetailId, actualDiscountRate))
                                    {
                                        RCP_reload_dgvPODetail_row(e.RowIndex);
                                        RCP_load_receive_data();
                                    }
                                    break;

                                case "actualDiscountAmount":
                                    decimal actualDiscountAmount = UTIL_Data.ToDecimal(cv);
                                    if (voPurReceive.ChangeDetailActualDiscountAmount(poDetailId, actualDiscountAmount))
                                    {
                                        RCP_reload_dgvPODetail_row(e.RowIndex);
                                        RCP_load_receive_data();
                                    }
                                    break;

                                case "actualVatRate":
                                    decimal actualVatRate = UTIL_Data.ToDecimal(cv);
                                    if (voPurReceive.ChangeDetailActualVatRate(poDetailId, actualVatRate))
                                    {
                                        RCP_reload_dgvPODetail_row(e.RowIndex);
                                        RCP_load_receive_data();
                                    }
                                    break;

                                case "actualNetAmountIncVat":
                                    decimal actualNetAmountIncVat1 = UTIL_Data.ToDecimal(cv);
                                    if (voPurReceive.ChangeDetailActualNetAmountIncVat(poDetailId, actualNetAmountIncVat1))
                                    {
                                        RCP_reload_dgvPODetail_row(e.RowIndex);
                                        RCP_load_receive_data();
                                    }
                                    break;
                                
                                // The manufacturer lot number is stored on the order detail. For a
                                // row already received (status R), it is also written to the
                                // receive lot and, when the line belongs to the receipt on screen,
                                // to the matching receipt grid row.
                                case "mfgLotNo":
                                    string mfgLotNo = string.Empty;
                                    if (RCP_dgvPODetail["mfgLotNo", e.RowIndex].Value != null)
                                        mfgLotNo = RCP_dgvPODetail["mfgLotNo", e.RowIndex].Value.ToString();
                                    dtoOrderDetail.SetMfgLotNo(poDetailId, mfgLotNo);

                                    if (rowStatus == "R")
                                    {
                                        string lotNo = dtoOrderDetail.GetReceiveLotNo(poDetailId);
                                        DTO_Lot dtoLot = new DTO_Lot();
                                        dtoLot.Connection = NewDbConnection();
                                        dtoLot.dbOpen();
                                        dtoLot.SetMfgLotNo(lotNo, mfgLotNo);
                                        // The receipt grid row is found by poDetailId, not by the
                                        // detail grid's row index.
                                        int i = RCP_get_dgvPODetail_poDetailId(e.RowIndex);
                                        if (RCP_get_rc_no(i) == RCP_get_rc_no())
                                        {
                                            int rowIndex = RCP_get_dgvPurReceive_rowIndex(i);
                                            RCP_dgvPurReceive["mfgLotNo", rowIndex].Value = mfgLotNo;
                                        }
                                        dtoLot.dbClose();
                                    }
                                    break;

                                // An empty cell sets reset and stores a null expiry date;
                                // otherwise the text is converted with RCP_cultureInfo and stored.
                                case "expireDate":
                                    bool reset = false;
                                    string expireDateStr = string.Empty;
                                    if (RCP_dgvPODetail["expireDate", e.RowIndex].Value != null)
                                        expireDateStr = RCP_dgvPODetail["expireDate", e.RowIndex].Value.ToString();
                                    DateTime dt = new DateTime();
                                    if (expireDateStr.ToString() != string.Empty)
                                    {
                                        dt = Convert.ToDateTime(expireDateStr, RCP_cultureInfo);
                                        dtoOrderDetail.SetExpireDate(poDetailId, dt);                                        
                                    }
                                    else
                                    {
                                        reset = true;
                                        dtoOrderDetail.SetExpireDateNull(poDetailId);
                                    }

                                    // For a received row, the same change goes to the receive lot
                                    // and its expired state is reset with ResetIsExpired. The
                                    // receipt grid cell is written as dd/MM/yyyy when the line
                                    // belongs to the receipt on screen.
                                    if (rowStatus == "R")
                                    {
                                        string lotNo = dtoOrderDetail.GetReceiveLotNo(poDetailId);
                                        DTO_Lot dtoLot = new DTO_Lot();
                                        dtoLot.Connection = NewDbConnection();
                                        dtoLot.dbOpen();
                                        if (reset)
                                        {
                                            dtoLot.SetExpireDateNull(lotNo);
                                        }
                                        else
                                        {
                                            dtoLot.SetExpireDate(lotNo, dt);
                                        }
                                        dtoLot.ResetIsExpired(lotNo);

                                        int i = RCP_get_dgvPODetail_poDetailId(e.RowIndex);
                                        if (RCP_get_rc_no(i) == RCP_get_rc_no())
                                        {
                                            int rowIndex = RCP_get_dgvPurReceive_rowIndex(i);
                                            // When the date was cleared, the receipt grid cell is
                                            // left empty.
                                            RCP_dgvPurReceive["expireDate", rowIndex].Value = reset ? string.Empty : dt.ToString("dd/MM/yyyy", RCP_cultureInfo);
                                        }
                                        dtoLot.dbClose();
                                    }
                                    break;                                
                                
                                default:
                                    break;
                            }

                            // The switches are restored and the new value becomes the stored one,
                            // so a second validation of the same cell without editing writes
                            // nothing.
                            RCP_SwitchOn_dgvPODetail_CellValidating = true;
                            RCP_SwitchOn_dgvPODetail_CellValidated = true;
                            RCP_Set_dgvPODetail_MemValue(ColumnName, cv);
                        }
                        voPurReceive.dbClose();
                        dtoOrderDetail.dbClose();
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the extract column of the receipt grid cancels the receipt of one line; the
        /// line is identified by poDetailId.
        /// </summary>
        private void RCP_dgv_receiptList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) // Not header row
            {
                string columnName = RCP_dgvPurReceive.Columns[e.ColumnIndex].Name;
                int poDetailId = UTIL_Data.ToInt32(RCP_dgvPurReceive["poDetailId", e.RowIndex].Value); // unique

                if (columnName == "extract")
                {                    
                    DTO_Pur_OrderDetail dtoPurOrderDetail = new DTO_Pur_OrderDetail();
                    dtoPurOrderDetail.Connection = NewDbConnection();
                    dtoPurOrderDetail.dbOpen();
                    // The presale replacement flag is read on its own connection before any
                    // transaction starts. A line received together with a presale lot replacement
                    // is refused with a warning and nothing is changed.
                    bool isPresaleLotReplaced = dtoPurOrderDetail.GetIsPresaleLotReplaced(poDetailId);
                    dtoPurOrderDetail.dbClose();

                    if (isPresaleLotReplaced)
                    {
                        MessageBox.Show("รายการนี้ถูกรับเข้าพร้อมกับการสั่งแทนที่รายการที่ถูกขายไปล่วงหน้า" + Environment.NewLine 
                                       + "จึงไม่สามารถยกเลิกการรับสินค้าเข้าคลังได้" + Environment.NewLine
                                       + "*** หากจำนวนสินค้าคงคลังไม่ถูกต้อง กรุณาใช้วิธีการ 'ปรับยอด' ***", 
                                       APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // After the user confirms (default No), the receive chain runs in reverse
                        // inside one transaction, with the receive flags set to false.
                        if (MessageBox.Show
                                ("ต้องการยกเลิกการรับสินค้ารหัส " + RCP_dgvPurReceive["itemCode", e.RowIndex].Value.ToString() + " ใช่หรือไม่ ?",
                                 "โปรดยืนยัน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // Same ok chain as receiving: in-process marking, summary rebuild, lot
                            // recording, gathering info into x and posting the stock transaction
                            // in the extract direction. Each step is skipped once ok is false.
                            bool ok = true;

                            Connection = NewDbConnection();
                            dbOpen();
                            Transaction = Connection.BeginTransaction();

                            if (!RCP_setInProcess_receive(poDetailId, false)) ok = false;

                            if (ok)
                            {
                                if (!RCP_rebuildAllSummary(RCP_get_rc_no(), false)) ok = false;
                            }

                            if (ok)
                            {
                                if (!RCP_record_lotReceiveInfo(poDetailId, false)) ok = false;
                            }

                            ProductReceiptInformation2 x = new ProductReceiptInformation2();
                            if (ok)
                            {
                                x = RCP_getInProcess_receiveInfo(poDetailId, false);
                                if (!x.ProcessComplete) ok = false;    // ไม่ alert เพราะอยู่ใน Transaction เดียวกัน
                            }

                            if (ok)
                            {
                                if (!RCP_receiveTransaction(false, x.SeparateTransactionOfPremium, x.ItemCode, x.ownerId, RCP_get_vendor_id(),
                                       x.LotNo, x.Qty, x.UnitId, x.PurchaseAmount,
                                       x.PremiumQty, x.PremiumUnitId, x.PremiumAmount, x.LocId, RCP_get_orderType(), x.TransactionDateTime))
                                    ok = false;
                            }

                            // The line returns to open status. Its order's status is re-checked
                            // using the order number from x, not the order selected in the grid.
                            if (ok)
                            {
                                RCP_saveStatus_open(poDetailId);

                            }                            

                            if (ok)
                            {
                                VO_PurOrder voPurOrder = new VO_PurOrder();
                                voPurOrder.Connection = Connection;
                                if (useTransaction) voPurOrder.SetTransaction(Transaction);
                                voPurOrder.ReCheckOrderStatus(x.PurchaseOrderNumber, true, true);
                            }

                            if (ok)
                            {
                                // When the bill discount is given by amount and that amount is
                                // above zero, RecalcCost runs for the receipt inside the same
                                // transaction. A failure there rolls back the whole cancellation.
                                if (RCP_billDiscountMode == DiscountMode.ByAmount)                                
                                {
                                    decimal actualBillDiscountAmount = UTIL_Data.ToDecimal(RCP_tbxBillDiscountAmount.Text);
                                    if (actualBillDiscountAmount > 0)
                                    {
                                        VO_PurReceive voPurReceive = new VO_PurReceive();
                                        voPurReceive.Connection = Connection;
                                        voPurReceive.SetTransaction(Transaction);
                                        if (!voPurReceive.RecalcCost(RCP_get_rc_no())) ok = false;
                                    }
                                }
                            }

                            // Unlike receiving, every failure here shows the error box; no flag
                            // suppresses it.
                            if (ok)
                            {
                                Transaction.Commit();
                            }
                            else
                            {
                                Transaction.Rollback();
                                MessageBox.Show("ไม่สามารถทำรายการได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            ClearTransaction();

                            // When show filter 2 is checked and the line's order is not in the
                            // order list, the list is reloaded. It is reloaded with that order
                            // number when the number is known, and without one when it is empty.
                            if (ok)
                            {
                                if (RCP_cbxShow2.Checked)
                                {
                                    if (!RCP_is_po_inlist(x.PurchaseOrderNumber))
                                    {
                                        if (x.PurchaseOrderNumber != string.Empty)
                                            RCP_reload_dgvPO(x.PurchaseOrderNumber, true);
                                        else
                                            RCP_reload_dgvPO(true);
                                    }		            
                                }
                            }

                            // The detail grid row is looked up by poDetailId. When it is present
                            // (index above -1), its status is set back to O and the row reloaded.
                            // The re-order point test and alert refresh run in either case on
                            // success.
                            int ri = RCP_get_dgvPODetail_rowIndex(poDetailId);
                            if (ok)
                            {
                                if (ri > -1)
                                {
                                    RCP_dgvPODetail["rowStatus", ri].Value = "O";
                                    RCP_reload_dgvPODetail_row(ri);
                                }

                                RCP_TestReachReOrderPoint(x.ItemCode);
                                ctl_info_alert.ReadCheckers();

                            }

                            // The refreshes follow the receipt path, except that the detail grid
                            // goes through RCP_test_to_reload_dgvPODetail instead of a direct
                            // reload.
                            if (ok)
                            {
                                RCP_reload_dgvPurReceive(); // ต้องใหม่ เพราะเป็นการ Receive
                                RCP_test_option_of_dgvPurReceive();
                                RCP_test_vendor_enable();
                                RCP_load_receive_data();
                                if (RCP_get_billDiscountAmount() > 0)
                                {                                    
                                    RCP_test_option_of_dgvPoDetail();
                                    RCP_test_to_reload_dgvPODetail();
                                }
                                RCP_test_print_enable();

                                RCP_sync_ORD_poList(x.PurchaseOrderNumber);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires both for the radio being unchecked and for the one being checked,
        /// so the order type change runs only from the checked state. It also runs only while its
        /// switch flag is on.
        /// </summary>
        private void RCP_radPurchaseOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (RCP_SwitchOn_radPurchaseOrder_CheckedChanged)
            {
                if (RCP_radPurchaseOrder.Checked)
                {
                    RCP_orderType_changed(false);
                }
            }
        }

       
    }
}
