/*
 * Handles the purchase-receipt side of the screen: the date filter for the receipt list, creating
 * and deleting receipt headers, receiving every open line of a purchase order into stock,
 * reversing all received lines of a receipt, and the purchase-order grid. Each of receive-all and
 * return-all opens the form's own connection and one transaction, and every DTO in it is bound to
 * that pair. A step fails by clearing supplyChecker, which skips each later step and ends in a
 * single commit or rollback. RCP_presaleInfos is shared between receive-all and the presale alert
 * handler, which fills it while the alert dialog is open. After a commit both flows refresh the
 * grids and the alert control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
        /// <summary>
        /// Builds the WHERE fragment for the receipt-number list from RCP_RcFilterMode; an empty
        /// string means no date limit.
        /// </summary>
        private string RCP_get_rc_filter_sql_where()
        {
            string sqlWhere = string.Empty;
            DateTime today = DateTime.Today.Date;
            // Stays at DateTime's default when the mode is not 0 to 3, so a mode outside 0 to 4
            // still yields a filter, starting at year 1.
            DateTime startFilterDate = new DateTime();
            switch (RCP_RcFilterMode)
            {
                // Mode 0 starts at the first day of the current month, e.g. any day in March of
                // year Y gives 1 March of Y.
                case 0 :
                    startFilterDate =  new DateTime(today.Year,today.Month,1);
                break;
                // Mode 1 starts on 1 January of the current year.
                case 1 :
                    startFilterDate =  new DateTime(today.Year,1,1);
                break;
                // Mode 2 starts on 1 January of the previous year, so it covers this year and last
                // year.
                case 2 :
                    startFilterDate =  new DateTime(today.Year - 1,1,1);
                break;
                // Mode 3 starts on 1 January two years back, covering three calendar years in all.
                case 3 :
                    startFilterDate =  new DateTime(today.Year - 2,1,1);
                break;
            }
            // Mode 4 is the all-time choice and leaves sqlWhere empty.
            if (RCP_RcFilterMode != 4)
            {
                // The date goes into the SQL text as a literal; it is formatted with
                // APP_Config.ChristianCultureInfo, so that culture's calendar and separators
                // decide how the year and time appear.
                sqlWhere = "receipt_date>='" + startFilterDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            }
            return sqlWhere;
        }

        /// <summary>
        /// Clears all five filter menu items so RCP_change_rc_filter_mode can then check exactly
        /// one.
        /// </summary>
        private void RCP_uncheck_all_rc_filter()
        {
            if (RCP_tsmiCurrentMonth.Checked) RCP_tsmiCurrentMonth.Checked = false;
            if (RCP_tsmiCurrentYear.Checked) RCP_tsmiCurrentYear.Checked = false;
            if (RCP_tsmiLast2Years.Checked) RCP_tsmiLast2Years.Checked = false;
            if (RCP_tsmiLast3Years.Checked) RCP_tsmiLast3Years.Checked = false;
            if (RCP_tsmiShowAllTime.Checked) RCP_tsmiShowAllTime.Checked = false;
       }

        /// <summary>
        /// Keeps the menu ticks, the stored mode and the list's WHERE text in step; mode should be
        /// 0 to 4, as other values tick no item.
        /// </summary>
        private void RCP_change_rc_filter_mode(int mode)
        {
            RCP_uncheck_all_rc_filter();
            switch (mode)
            {
                case 0:
                    RCP_tsmiCurrentMonth.Checked = true;
                break;
                case 1:
                    RCP_tsmiCurrentYear.Checked = true;
                break;
                case 2:
                    RCP_tsmiLast2Years.Checked = true;
                break;
                case 3:
                    RCP_tsmiLast3Years.Checked = true;
                break;
                case 4:
                    RCP_tsmiShowAllTime.Checked = true;
                break;
            }
            // The mode is stored before the WHERE text is built because
            // RCP_get_rc_filter_sql_where reads RCP_RcFilterMode, not the argument.
            RCP_RcFilterMode = mode;
            RCP_mcc_listRcNo.SqlWhereText = RCP_get_rc_filter_sql_where();
        }

        /// <summary>
        /// Puts the receipt panel into new-document mode: a fresh number from the receipt DTO, the
        /// list control turned off, vendor entry enabled, and the PO panel and grid disabled until
        /// the header is saved.
        /// </summary>
        private void RCP_set_receipt_to_mode_new()
        {
            DTO_Pur_Receipt DtoReceipt = new DTO_Pur_Receipt();
            DtoReceipt.Connection = NewDbConnection();
            DtoReceipt.dbOpen();
            // The number is read while the short-lived connection is open; the connection is
            // closed right after.
            RCP_mccRcNo.Text = DtoReceipt.NewDocNumber();
            RCP_mcc_listRcNo.Off();
            DtoReceipt.dbClose();
                        
            RCP_rcmReceipt.SetModeNew();
                        
            RCP_mccVendorId.Enabled = true;
            RCP_mcc_listVendorId.Enabled = true;
            RCP_atcVendorName.Enabled = true;
            RCP_btRcDelete.Visible = false;
            RCP_btSaveNew.Visible = true;
            RCP_panel_po.Enabled = false;
            RCP_dgvPODetail.Enabled = false;
            // Clearing the vendor id forces the user to pick a vendor before
            // RCP_save_new_receipt_order will insert.
            RCP_mccVendorId.Text = string.Empty;
        }


        /// <summary>
        /// Validates and inserts a new receipt header, then switches to edit mode; checker collects
        /// every failed check so the insert runs only if all pass.
        /// </summary>
        private void RCP_save_new_receipt_order()
        {
            Boolean checker = true;

            // An empty receipt number or one that already exists in the database fails silently,
            // with no message.
            if (RCP_get_rc_no() == string.Empty)
            {
                checker = false;
            }
            else
            {
                DTO_Pur_Receipt DtoReceipt = new DTO_Pur_Receipt();
                DtoReceipt.Connection = NewDbConnection();
                DtoReceipt.dbOpen();
                if (DtoReceipt.PurchaseReceiptExists(RCP_get_rc_no())) checker = false;
                DtoReceipt.dbClose();
            }

            // Only the empty-vendor case shows a message; a vendor id that does not exist just
            // clears checker.
            if (RCP_get_vendor_id() == string.Empty)
            {
                checker = false;
                MessageBox.Show("กรุณาระบุรหัสผู้ขายก่อน แล้วจึงกดปุ่มเพื่อสร้างใบรับสินค้า !",
                    APP_Config.GetShortTitleBarText(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                DTO_Vendor DtoVendor = new DTO_Vendor();
                DtoVendor.Connection = NewDbConnection();
                DtoVendor.dbOpen();
                if (! DtoVendor.VendorExists(RCP_get_vendor_id())) checker = false;
                DtoVendor.dbClose();
            }

            if (checker)
            {
                // Two separate connections are opened: one for the receipt insert and one to read
                // the shop's VAT registration.
                DTO_Pur_Receipt DtoReceipt = new DTO_Pur_Receipt();
                DtoReceipt.Connection = NewDbConnection();
                DtoReceipt.dbOpen();
                DTO_Shop DtoShop = new DTO_Shop();
                DtoShop.Connection = NewDbConnection();
                DtoShop.dbOpen();
                DtoReceipt.SetValue("receipt_no", RCP_get_rc_no());
                DtoReceipt.SetValue("ref_no", RCP_get_ref_no());
                // Stores "C" for a consignment order and "P" for any other order type.
                DtoReceipt.SetValue("order_type", (RCP_get_orderType()==OrderType.Consignment)?"C":"P");
                DtoReceipt.SetValue("vendor_id", RCP_get_vendor_id());
                DtoReceipt.SetValue("receipt_date", RCP_dtpReceiptDate.Value);
                DtoReceipt.SetValue("pay_due_date",RCP_dtpPayDueDate.Value);
                // The VAT flag is copied from the shop at insert time, so each receipt keeps the
                // value that held when it was created.
                DtoReceipt.SetValue("is_vat_registrant", DtoShop.IsVatRegistrant());
                // Insert returning zero or less counts as failure and keeps the screen out of edit
                // mode.
                if (DtoReceipt.Insert() <= 0) checker = false;
                DtoShop.dbClose();
                DtoReceipt.dbClose();
            }
            if (checker)
            {
                // Edit mode is entered only after a successful insert; the dark blue number marks
                // a saved receipt.
                RCP_switch_to_edit_mode();
                RCP_mccRcNo.ForeColor = Color.DarkBlue;
            }
        }

        /// <summary>
        /// Deletes the current receipt header only in edit mode and only when it has no received
        /// rows; the user must first reverse all receipts of it.
        /// </summary>
        private void RCP_delete_receipt_order()
        {
            if (RCP_rcmReceipt.IsModeEdit())
            {
                if (RCP_get_receipt_rows_count(RCP_get_rc_no()) > 0)
                {
                    MessageBox.Show("ใบรับสินค้าที่ต้องการลบ มีรายการรับสินค้าแล้ว !" + Environment.NewLine
                        + "กรุณาถอนการรับสินค้าทั้งหมดก่อน แล้วจึงลบใบรับสินค้านี้อีกครั้ง",
                        "ไม่สามารถทำรายการได้ !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // The confirmation defaults to the second button, No, so pressing Enter does
                    // not delete.
                    if (MessageBox.Show("ต้องการลบใบรับสินค้าเลขที่ '" + RCP_get_rc_no() + "' ใช่หรือไม่ ?",
                        APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The string overload does the database delete and reports success; on
                        // success the panel moves to another receipt number through
                        // RCP_change_receiptNumber.
                        if (RCP_delete_receipt_order(RCP_get_rc_no()))
                        {
                            RCP_change_receiptNumber();
                        }
                        else
                        {
                            MessageBox.Show("พบข้อผิดพลาด ไม่สามารถลบใบรับสินค้าได้ !",
                            APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Raised by the presale alert dialog during RCP_receive_all; grows RCP_presaleInfos by one
        /// entry holding the PO line and its invoice lines and replacement quantities, then marks
        /// that PO line in-process for receiving.
        /// </summary>
        private void frmPresalePendingAlert_BuyPresalePending(BuyPresalePendingArgs e)
        {
            int arrLen = RCP_presaleInfos.Length;
            // The array grows by exactly one, so the new entry sits at the old length, e.g. from 2
            // entries the new one is index 2.
            Array.Resize<PresaleInfo>(ref RCP_presaleInfos,arrLen + 1);
            RCP_presaleInfos[arrLen].PoDetailId = e.PoDetailId;
            RCP_presaleInfos[arrLen].InvoiceDetailIds = e.InvoiceDetailIds;
            RCP_presaleInfos[arrLen].ReplaceQtys = e.ReplaceQtys;
            RCP_setInProcess_receive(e.PoDetailId, true);
        }
        
        /// <summary>
        /// Counts the open lines of a purchase order on its own connection; RCP_receive_all uses it
        /// only for the confirmation text.
        /// </summary>
        private int RCP_get_openPurchaseOrderDetailRowsCount(string poNo)
        {
            int recordCount = 0;
            DTO_Pur_OrderDetail DtoOrderDetail = new DTO_Pur_OrderDetail();
            DtoOrderDetail.Connection = NewDbConnection();
            DtoOrderDetail.dbOpen();
            recordCount = DtoOrderDetail.GetOpenOrderRowsCount(poNo);
            DtoOrderDetail.dbClose();
            return recordCount;
        }
        
        /// <summary>
        /// Linear search of RCP_presaleInfos by PO line id; returns the first match or -1 when none
        /// is found or the array is empty.
        /// </summary>
        private int RCP_get_presaleInfos_index(int poDetailId)
        {
            int index=-1;
            for (int i = 0; i < RCP_presaleInfos.Length; i++)
            {
                if (RCP_presaleInfos[i].PoDetailId == poDetailId)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }
        
        /// <summary>
        /// Receives every open line of the selected purchase order in one transaction; returns true
        /// when nothing failed, including when no PO is selected or the user answers No.
        /// </summary>
        private bool RCP_receive_all()
        { 
            // supplyChecker gates every database step and the commit; processChecker records only
            // whether some line could not be marked in-process during the first pass.
            bool supplyChecker = true;
            bool processChecker = true;
            
            if (RCP_get_selected_pono() != string.Empty)
            {
                int openRowCount = RCP_get_openPurchaseOrderDetailRowsCount(RCP_get_selected_pono());
                if (MessageBox.Show("ต้องการทำรายการรับสินค้าเข้าคลังตามใบสั่งซื้อเลขที่ '" + RCP_get_selected_pono() + Environment.NewLine +
                        "'(จำนวน " + openRowCount + " รายการ) ใช่หรือไม่ ?", "บันทึกรับสินค้าเข้าคลัง",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {

                    // Uses the form's own Connection and Transaction fields, not a local
                    // connection, so helper methods called below can join the same transaction.
                    Connection = NewDbConnection();
                    dbOpen();

                    this.Transaction = Connection.BeginTransaction();
                    DTO_Pur_OrderDetail DtoReceive = new DTO_Pur_OrderDetail();
                    DtoReceive.SetConnection(Connection, Transaction);

                    DTO_Sal_InvoiceDetail DtoInvoice = new DTO_Sal_InvoiceDetail();
                    DtoInvoice.SetConnection(Connection, Transaction);

                    ProductReceiptInformation2[] productReceiptInfo = new ProductReceiptInformation2[0];
                    // Presale choices from a previous run are cleared before the alert dialogs can
                    // add new ones.
                    Array.Resize<PresaleInfo>(ref RCP_presaleInfos, 0);

                    // Reads the open lines (row_status 'O') of the PO in po_detail_id order; the
                    // PO number has single quotes doubled before going into the SQL text.
                    DataTable DtReceive = DtoReceive.GetDataTable(
                        new string[] { "po_detail_id"
                            , "item_code"
                            , "actual_qty"
                            , "actual_unit_id"
                            , "actual_premium_qty"
                            , "actual_premium_unit_id"
                        }
                        , "po_no='" + RCP_get_selected_pono().Replace("'", "''") + "' AND row_status='O'"
                        , new string[] { "po_detail_id" });

                    for (int i = 0; i < DtReceive.Rows.Count; i++)
                    {
                        int po_detail_id = UTIL_Data.ToInt32(DtReceive.Rows[i]["po_detail_id"]);
                        string item_code = DtReceive.Rows[i]["item_code"].ToString();
                        string unit_id = DtReceive.Rows[i]["actual_unit_id"].ToString();
                        // Looks up the pending presale quantity for the item and unit; any
                        // positive amount means items were sold before this stock arrived.
                        decimal psqty = DtoInvoice.GetPendingQty(item_code, unit_id, true, string.Empty);
                        if (psqty > 0)
                        {
                            decimal actualQty = UTIL_Data.ToDecimal(DtReceive.Rows[i]["actual_qty"]);
                            decimal actualPremiumQty = UTIL_Data.ToDecimal(DtReceive.Rows[i]["actual_premium_qty"]);
                            string actualPremiumUid = DtReceive.Rows[i]["actual_premium_unit_id"].ToString();
                            // The dialog is modal; if it raises BuyPresalePending, the handler
                            // records the presale choice and marks the line in-process, and if it
                            // does not, this pass leaves the line unmarked.
                            form_PresalePendingAlert frmPresaleAlert = new form_PresalePendingAlert(po_detail_id, item_code, actualQty, unit_id,actualPremiumQty, actualPremiumUid);
                            frmPresaleAlert.BuyPresalePending += frmPresalePendingAlert_BuyPresalePending;
                            frmPresaleAlert.ShowDialog();
                            frmPresaleAlert.Dispose();
                        }
                        else
                        {
                            // Lines without pending presales are marked in-process directly; a
                            // failure here is noted in processChecker and the loop moves on to the
                            // next line.
                            if (!RCP_setInProcess_receive(po_detail_id, true))
                            {
                                processChecker = false;
                            }
                        }
                    }

                    if (!processChecker)
                    {
                        // When some lines could not be marked, the user picks between receiving
                        // the rest or abandoning the whole run; No rolls everything back without
                        // the error box.
                        if (MessageBox.Show("มีบางรายการจะไม่ถูกดำเนินการ อาจเนื่องมาจากมีการรับเข้าเป็นจำนวน 'ศูนย์' หรือมีข้อผิดพลาดเกิดขึ้น !"
                        + Environment.NewLine + Environment.NewLine + "ต้องการรับรายการที่ปกติอื่น ๆ เข้าคลังหรือไม่ ?",
                           APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            supplyChecker = false;
                        }
                    }
                    
                    if (supplyChecker)
                    {
                        // Summary totals for the receipt are rebuilt before any stock posting,
                        // with true meaning the receive direction.
                        if (!RCP_rebuildAllSummary(RCP_get_rc_no(),true)) supplyChecker = false;
                    }

                    if (supplyChecker)
                    {
                        // Reads back the lines now in process (row_status 'P') for this receipt;
                        // these are what the first pass and the presale handler marked.
                        string sql = "SELECT po_detail_id FROM pur_order_detail "
                            + "WHERE receipt_no='" + RCP_get_rc_no().Replace("'", "''") + "' AND row_status='P'";
                        DataTable DT = DtoReceive.GetDataTable(sql);
                        for (int i = 0; i < DT.Rows.Count; i++)
                        {
                            int po_detail_id = UTIL_Data.ToInt32(DT.Rows[i]["po_detail_id"]);
                            int thisIndex = productReceiptInfo.Length;
                            // Each step re-checks supplyChecker, so after one failure the loop
                            // still runs but does no more work and the transaction is rolled back
                            // later.
                            if (supplyChecker)
                            {
                                if (!RCP_record_lotReceiveInfo(po_detail_id, true)) supplyChecker = false;
                            }

                            if (supplyChecker)
                            {
                                // productReceiptInfo grows only for lines whose lot info was
                                // recorded, keeping thisIndex pointing at the current line's
                                // entry.
                                Array.Resize<ProductReceiptInformation2>(ref productReceiptInfo, thisIndex + 1);
                                productReceiptInfo[thisIndex] = RCP_getInProcess_receiveInfo(po_detail_id, true);

                                // A line whose receive info is not ProcessComplete stops the whole
                                // run rather than posting partial data.
                                if (!productReceiptInfo[thisIndex].ProcessComplete) supplyChecker = false;
                            }

                            if (supplyChecker)
                            {
                                // Posts the stock movement for the line, with true for the receive
                                // direction and the vendor and order type taken from the screen.
                                if (!RCP_receiveTransaction(true,
                                    productReceiptInfo[thisIndex].SeparateTransactionOfPremium,
                                    productReceiptInfo[thisIndex].ItemCode,
                                    productReceiptInfo[thisIndex].ownerId,
                                    RCP_get_vendor_id(),
                                    productReceiptInfo[thisIndex].LotNo,
                                    productReceiptInfo[thisIndex].Qty,
                                    productReceiptInfo[thisIndex].UnitId,
                                    productReceiptInfo[thisIndex].PurchaseAmount,
                                    productReceiptInfo[thisIndex].PremiumQty,
                                    productReceiptInfo[thisIndex].PremiumUnitId,
                                    productReceiptInfo[thisIndex].PremiumAmount,
                                    productReceiptInfo[thisIndex].LocId,
                                    RCP_get_orderType(),
                                    productReceiptInfo[thisIndex].TransactionDateTime
                                    )) supplyChecker = false;
                            }

                            if (supplyChecker)
                            {
                                // Lot replacement runs only for lines that have an entry in
                                // RCP_presaleInfos, using the invoice lines and quantities chosen
                                // in the alert dialog.
                                if (RCP_presaleInfos.Length > 0)
                                {
                                    int j = RCP_get_presaleInfos_index(productReceiptInfo[thisIndex].PoDetailId);
                                    if (j >= 0)
                                    {
                                        if (!RCP_AutoPresaleLotReplacement(
                                            productReceiptInfo[thisIndex].PoDetailId,
                                            productReceiptInfo[thisIndex].ItemCode,
                                            productReceiptInfo[thisIndex].ownerId,
                                            productReceiptInfo[thisIndex].LotNo,
                                            productReceiptInfo[thisIndex].LocId,
                                            productReceiptInfo[thisIndex].TransactionDateTime,
                                            RCP_presaleInfos[j].InvoiceDetailIds,
                                            RCP_presaleInfos[j].ReplaceQtys
                                            )) supplyChecker = false;
                                    }
                                }
                            }
                        }
                    }

                    if (supplyChecker)
                    {
                        // The receipt's lines are marked received only after every line has been
                        // posted.
                        RCP_saveStatus_receive(RCP_get_rc_no());
                    }

                    // close PO 
                    if (supplyChecker)
                    {
                        VO_PurOrder recheckPoStatus = new VO_PurOrder();
                        recheckPoStatus.SetConnection(Connection, Transaction);
                        // If every open line was marked in-process the PO is closed without
                        // asking; otherwise the user decides whether to close it with lines still
                        // unreceived.
                        if (processChecker)
                        {
                            recheckPoStatus.SetOrderStatusClosed(RCP_get_selected_pono());
                        }
                        else
                        {
                            if (MessageBox.Show("สินค้าตามใบสั่งซื้อนี้ถูกรับเข้าคลังแล้ว ยกเว้นบางรายการที่ยังไม่ถูกรับเข้า ต้องการให้ปิดใบสั่งซื้อเลขที่ "
                                + RCP_get_selected_pono() + " นี้เลยหรือไม่ ?",
                                APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                recheckPoStatus.SetOrderStatusClosed(RCP_get_selected_pono());
                            }
                        }
                    }

                    if (supplyChecker)
                    {
                        Transaction.Commit();
                    }
                    else
                    {
                        Transaction.Rollback();
                        // The error box appears only while processChecker is still true; after the
                        // user answered No to the partial prompt, the rollback is silent.
                        if (processChecker)
                        {
                            MessageBox.Show("ไม่สามารถทำรายการได้ !", APP_Config.CaptionError,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    
                    // Called after both commit and rollback, so the form does not keep a finished
                    // transaction for the next run.
                    ClearTransaction();
                    
                    // Screen refreshes run only after a commit, since a rollback leaves the data
                    // unchanged.
                    if (supplyChecker)
                    {
                        RCP_reload_dgvPurReceive();
                        RCP_test_option_of_dgvPurReceive();
                        RCP_test_vendor_enable();
                        RCP_load_receive_data();
                        // The PO detail grid options are retested here only when the bill discount
                        // is positive; the grid itself is always reloaded.
                        if (RCP_get_billDiscountAmount() > 0)
                        {
                           RCP_test_option_of_dgvPoDetail();
                        }
                        RCP_reload_dgvPODetail();
                        RCP_test_print_enable();
                        RCP_sync_ORD_poList(RCP_get_selected_pono());
                        // Each received item is checked against its reorder point once per
                        // received line, so an item on two lines is checked twice.
                        for (int i = 0; i < productReceiptInfo.Length; i++)
                        {
                            RCP_TestReachReOrderPoint(productReceiptInfo[i].ItemCode);
                        }
                        ctl_info_alert.ReadCheckers();
                    }
                }
            }
            return supplyChecker;
        }

        /// <summary>
        /// Reverses every received line of the current receipt in one transaction; returns true
        /// when nothing failed, including when the receipt grid is empty or the user answers No.
        /// </summary>
        private bool RCP_return_all()
        {
            bool supplyChecker = true;
            if (RCP_dgvPurReceive.Rows.Count > 0)
            {
                if (MessageBox.Show("ต้องการถอนรายการสินค้าทั้งหมดที่รับเข้าคลังแล้วตามใบรับสินค้าเลขที่ '" + RCP_get_rc_no() + Environment.NewLine +
                    "'(จำนวน " + RCP_dgvPurReceive.Rows.Count + " รายการ) ใช่หรือไม่ ?", "ยกเลิกรายการสินค้าเข้าคลังแล้ว",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    Connection = NewDbConnection();
                    dbOpen();
                    this.Transaction = Connection.BeginTransaction();
                    DTO_Pur_OrderDetail DtoReceive = new DTO_Pur_OrderDetail();
                    DtoReceive.SetConnection(Connection, Transaction);
                    DTO_Sal_InvoiceDetail DtoInvoice = new DTO_Sal_InvoiceDetail();
                    DtoInvoice.SetConnection(Connection, Transaction);
                    ProductReceiptInformation2[] productReceiptInfo = new ProductReceiptInformation2[0];
                    Array.Resize<PresaleInfo>(ref RCP_presaleInfos, 0);
                    string[] presaleReplaceItems = new string[0];
                    // Reads the received lines (row_status 'R') of the receipt; items whose
                    // presale lot was already replaced are not reversed and are only listed for
                    // the user.
                    DataTable DtReceive = DtoReceive.GetDataTable(
                        new string[] { "po_detail_id", "item_code", "is_presale_lot_replaced" }
                        , "receipt_no='" + RCP_get_rc_no().Replace("'", "''") + "' AND row_status='R'"
                        , new string[] { "po_detail_id" });

                    for (int i = 0; i < DtReceive.Rows.Count; i++)
                    {
                        bool isPresaleLotReplace = UTIL_Data.ToBoolean(DtReceive.Rows[i]["is_presale_lot_replaced"]);
                        int po_detail_id = UTIL_Data.ToInt32(DtReceive.Rows[i]["po_detail_id"]);
                        string item_code = DtReceive.Rows[i]["item_code"].ToString();
                        if (isPresaleLotReplace)
                        {
                            int thisIndex = presaleReplaceItems.Length;
                            Array.Resize<string>(ref presaleReplaceItems, thisIndex + 1);
                            presaleReplaceItems[thisIndex] = item_code;
                        }
                        else
                        {
                            // Other lines are marked in-process with false, the reverse direction;
                            // any failure here stops the run.
                            if (!RCP_setInProcess_receive(po_detail_id, false)) supplyChecker = false;
                        }
                    }
                    
                    if (supplyChecker)
                    {
                        // Summary totals are rebuilt in the reverse direction before any stock
                        // movement is undone.
                        if (!RCP_rebuildAllSummary(RCP_get_rc_no(), false)) supplyChecker = false;
                    }

                    if (supplyChecker)
                    {
                        // Reads the lines now in process for this receipt, which are the ones
                        // marked in the loop above.
                        string sql = "SELECT po_detail_id FROM pur_order_detail "
                            + "WHERE receipt_no='" + RCP_get_rc_no().Replace("'", "''") + "' AND row_status='P'";
                        DataTable DT = DtoReceive.GetDataTable(sql);
                        for (int i = 0; i < DT.Rows.Count; i++)
                        {
                            int po_detail_id = UTIL_Data.ToInt32(DT.Rows[i]["po_detail_id"]);
                            int thisIndex = productReceiptInfo.Length;

                            if (supplyChecker)
                            {
                                if (!RCP_record_lotReceiveInfo(po_detail_id, false)) supplyChecker = false;
                            }

                            if (supplyChecker)
                            {
                                Array.Resize<ProductReceiptInformation2>(ref productReceiptInfo, thisIndex + 1);
                                productReceiptInfo[thisIndex] = RCP_getInProcess_receiveInfo(po_detail_id, false);
                                if (! productReceiptInfo[thisIndex].ProcessComplete) supplyChecker = false;
                            }

                            if (supplyChecker)
                            {
                                // The same posting call as in receiving, with false so the stock
                                // movement is reversed.
                                if (!RCP_receiveTransaction(false,
                                    productReceiptInfo[thisIndex].SeparateTransactionOfPremium,
                                    productReceiptInfo[thisIndex].ItemCode,
                                    productReceiptInfo[thisIndex].ownerId,
                                    RCP_get_vendor_id(),
                                    productReceiptInfo[thisIndex].LotNo,
                                    productReceiptInfo[thisIndex].Qty,
                                    productReceiptInfo[thisIndex].UnitId,
                                    productReceiptInfo[thisIndex].PurchaseAmount,
                                    productReceiptInfo[thisIndex].PremiumQty,
                                    productReceiptInfo[thisIndex].PremiumUnitId,
                                    productReceiptInfo[thisIndex].PremiumAmount,
                                    productReceiptInfo[thisIndex].LocId,
                                    RCP_get_orderType(),
                                    productReceiptInfo[thisIndex].TransactionDateTime
                                    )) supplyChecker = false;
                            }

                            if (supplyChecker)
                            {
                                // Each reversed line is set back to open.
                                RCP_saveStatus_open(po_detail_id);
                            }

                            if (supplyChecker)
                            {
                                // The order status of the purchase order is rechecked after each
                                // reversed line, inside the same transaction.
                                VO_PurOrder recheckPoStatus = new VO_PurOrder();
                                recheckPoStatus.Connection = this.Connection;
                                if (useTransaction) recheckPoStatus.SetTransaction(this.Transaction);
                                recheckPoStatus.ReCheckOrderStatus(productReceiptInfo[i].PurchaseOrderNumber, true, true);
                            }
                        }
                    }

                    if (supplyChecker)
                    {
                        Transaction.Commit();
                        // After a commit, the skipped item codes are joined with commas, e.g.
                        // codes A, B and C become "A, B, C", and shown in one message.
                        if (presaleReplaceItems.Length > 0)
                        {
                            string buffer = presaleReplaceItems[0];
                            for (int i = 1; i < presaleReplaceItems.Length; i++) buffer = buffer + ", " + presaleReplaceItems[i];
                            MessageBox.Show("รหัสสินค้าต่อไปนี้เป็นรายการที่มีการทำทดแทนสินค้าที่ขายไปก่อนการรับเข้าแล้ว จึงไม่สามารถยกเลิกการรับสินค้าเข้าคลังได้ !"
                                + Environment.NewLine + Environment.NewLine + "(" + buffer + ")",
                                APP_Config.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        Transaction.Rollback();
                        MessageBox.Show("ไม่สามารถทำรายการได้ !", APP_Config.CaptionError,
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    ClearTransaction();

                    if (supplyChecker)
                    {
                        // With the open/receiving filter ticked, a PO that reopened may be missing
                        // from the PO grid; the grid is then reloaded at the last such PO number
                        // found.
                        if (RCP_cbxShow2.Checked)
                        {
                            bool recommendReloadPo = false;
                            string changedPoNo = string.Empty;
                            for (int i = 0; i < productReceiptInfo.Length; i++)
                            {
                                if (!RCP_is_po_inlist(productReceiptInfo[i].PurchaseOrderNumber))
                                {
                                    recommendReloadPo = true;
                                    changedPoNo = productReceiptInfo[i].PurchaseOrderNumber;
                                }
                            }
                            if (recommendReloadPo)
                            {
                                // An empty PO number falls back to reloading the whole list from
                                // the first row.
                                if (changedPoNo != string.Empty)
                                    RCP_reload_dgvPO(changedPoNo, true);
                                else
                                    RCP_reload_dgvPO(true);
                            }
                        }
                    }
                    
                    if (supplyChecker)
                    {
                        RCP_reload_dgvPurReceive();
                        RCP_test_option_of_dgvPurReceive();
                        RCP_test_vendor_enable();
                        RCP_load_receive_data();
                        RCP_test_option_of_dgvPoDetail();
                        RCP_reload_dgvPODetail();
                        RCP_test_print_enable();
                        RCP_sync_ORD_poList(RCP_get_selected_pono());
                        for (int i = 0; i < productReceiptInfo.Length; i++)
                        {
                            RCP_TestReachReOrderPoint(productReceiptInfo[i].ItemCode);
                        }
                        ctl_info_alert.ReadCheckers();
                    }
                }
            }
            return supplyChecker;
        }
        
        /// <summary>
        /// Rebuilds the PO grid's columns from scratch: PO number, order date, due date, an unbound
        /// order-type column and a hidden status column.
        /// </summary>
        private void RCP_set_dgvPO()
        {
            UTIL_DataGridViewHelper dgvHlp = new UTIL_DataGridViewHelper();
            dgvHlp.RemoveAllColumns(ref RCP_dgvPO);

            dgvHlp.SetDefaultPropertiesType1(ref RCP_dgvPO);
            DataGridViewTextBoxColumn dgvcPoNo = dgvHlp.CreateDgvTextBoxColumn("poNo", "po_no", "เลขที่ใบสั่งซื้อ");
            dgvcPoNo.ReadOnly = true; dgvcPoNo.FillWeight = 130f;
            DataGridViewTextBoxColumn dgvcOrderDate = dgvHlp.CreateDgvTextBoxColumn("orderDate", "order_date", "วันที่สั่งซื้อ");
            dgvcOrderDate.ReadOnly = true; dgvcOrderDate.FillWeight = 100f;
            dgvcOrderDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn dgvcDueDate = dgvHlp.CreateDgvTextBoxColumn("dueDate", "due_date", "กำหนดรับ");
            dgvcDueDate.ReadOnly = true; dgvcDueDate.FillWeight = 100f;
            dgvcDueDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // This column is bound to no field and has no header; its chocolate text colour is
            // kept by RCP_dgvPO_formatRow.
            DataGridViewTextBoxColumn dgvcOrderType = dgvHlp.CreateDgvTextBoxColumn("orderType", "", "");
            dgvcOrderType.ReadOnly = true; dgvcOrderType.FillWeight = 70f;
            dgvcOrderType.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvcOrderType.CellTemplate.Style.ForeColor = Color.Chocolate;
            // Kept hidden so row formatting can read each order's status letter without showing
            // it.
            DataGridViewTextBoxColumn dgvcOrderStatus = dgvHlp.CreateDgvTextBoxColumn("orderStatus", "order_status", string.Empty);
            dgvcOrderStatus.Visible = false;          
            RCP_dgvPO.Columns.Add(dgvcPoNo);
            RCP_dgvPO.Columns.Add(dgvcOrderDate);
            RCP_dgvPO.Columns.Add(dgvcDueDate);
            RCP_dgvPO.Columns.Add(dgvcOrderType);
            RCP_dgvPO.Columns.Add(dgvcOrderStatus);
        }

        /// <summary>
        /// Colours and fonts one PO row by its status letter; any letter not listed keeps white
        /// background, black text and Tahoma 9.
        /// </summary>
        private void RCP_dgvPO_formatRow(ref DataGridView dgv, int rowIndex, string orderStatus)
        {
            Font dgvCellFont = new Font("Tahoma", 9f);
            Color backColor = Color.White;
            Color foreColor = Color.Black;
            switch (orderStatus)
            {
                case "N" : // new
                    backColor = Color.White;
                    foreColor = Color.DarkGray;
                break;
                case "O" : // open
                    backColor = Color.White;
                    foreColor = Color.Black;
                break;
                case "R" : // recieving
                    backColor = Color.White;
                    foreColor = Color.Blue;
                break;
                case "L" : // later
                    backColor = Color.Silver;
                    foreColor = Color.Black;
                break;
                // Cancelled orders get red strikeout text built from RCP_dgvCellFont rather than
                // the Tahoma default.
                case "C" : // cancel
                    backColor = Color.Silver;
                    foreColor = Color.Red;
                    dgvCellFont = new Font(this.RCP_dgvCellFont, FontStyle.Strikeout);
                break;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Rows[rowIndex].Cells[i].Style.BackColor = backColor;
                // The order-type column keeps its own text colour, so only its background and font
                // change.
                if (dgv.Columns[i].Name != "orderType") dgv.Rows[rowIndex].Cells[i].Style.ForeColor = foreColor;
                dgv.Rows[rowIndex].Cells[i].Style.Font = dgvCellFont;
            }
        }

        /// <summary>
        /// Reloads the PO list positioned at the given PO, without starting at the first row.
        /// </summary>
        private void RCP_reload_dgvPO(string poNo)
        {
            RCP_reload_dgvPO(poNo, false);
        }

        /// <summary>
        /// Reloads the PO list with no PO to select, optionally starting at the first row.
        /// </summary>
        private void RCP_reload_dgvPO(bool startWithZeroIndex)
        {
            RCP_reload_dgvPO(string.Empty, startWithZeroIndex);
        }

        /// <summary>
        /// Tells whether the PO grid currently shows the given PO number, by exact text match on
        /// the poNo cell of each row.
        /// </summary>
        private bool RCP_is_po_inlist(string poNo)
        {
            bool result = false;
            for (int i = 0; i < RCP_dgvPO.Rows.Count; i++)
            {
                if (RCP_dgvPO["poNo", i].Value.ToString() == poNo)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the PO's status from the database and tells whether the current show-checkboxes
        /// would include it.
        /// </summary>
        private bool RCP_is_po_inlist_under_criteria(string poNo)
        {
            bool result = false;
            DTO_Pur_Order DtoOrder = new DTO_Pur_Order();
            DtoOrder.Connection = NewDbConnection();
            DtoOrder.dbOpen();
            string orderStatus = DtoOrder.GetOrderStatus(poNo);
            DtoOrder.dbClose();

            // Checkbox 1 shows new orders, 2 shows open and receiving ones, 3 later ones and 4
            // cancelled ones; a status matching no ticked box gives false.
            if (RCP_cbxShow1.Checked && orderStatus == "N") result = true;
            if (RCP_cbxShow2.Checked && (orderStatus == "O" || orderStatus == "R")) result = true;
            if (RCP_cbxShow3.Checked && orderStatus == "L") result = true;
            if (RCP_cbxShow4.Checked && orderStatus == "C") result = true;
            return result;
        }
    }
}
