/*
 * Wires the purchase-order screen's controls to the form's order logic: menu, button, text, date,
 * radio, grid, key and mouse events each hand off to ORD_ helpers kept elsewhere in the form.
 * Shared ORD_SwitchOn_* flags let code that sets a control's value silence that control's handler,
 * and the order and detail record-mode controls decide whether a header change is saved at once or
 * only kept on screen. Each edit to a detail-row figure validates the text and then recomputes the
 * figures that follow from it. Database work opens a fresh connection per action and closes it
 * afterwards, and a row delete runs inside one transaction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using System.Drawing.Imaging;
using System.IO.Ports;
using BradeLix.Properties;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
        #region PO

        /// <summary>
        /// Each time-range menu item passes its own mode number to the shared filter routine: 2 for
        /// the last two years, 3 for three, 4 for all time.
        /// </summary>
        private void ORD_tsmiLast2Years_Click(object sender, EventArgs e)
        {
            ORD_change_po_filter_mode1(2);
        }

        private void ORD_tsmiLast3Years_Click(object sender, EventArgs e)
        {
            ORD_change_po_filter_mode1(3);
        }

        private void ORD_tsmiShowAllTime_Click(object sender, EventArgs e)
        {
            ORD_change_po_filter_mode1(4);
        }

        private void ORD_tsmiHideInactive_Click(object sender, EventArgs e)
        {
            // Toggling the hide-inactive option only rebuilds the PO number list, so the list's
            // filtering is decided inside the refresh routine.
            this.ORD_refresh_mccPONo();
        }

        private void ORD_mccPONo_TextChanged(object sender, EventArgs e)
        {
            // Code that writes ORD_mccPONo.Text clears this flag first, so a generated number is
            // not looked up as an existing order; user edits load the order straight away.
            if (this.ORD_SwitchOn_mccPONo_TextChanged)
                this.ORD_SelectPurchaseOrder(this.ORD_get_po_no());
        }

        #endregion

        #region POHeader

        private void ORD_btNewPO_Click(object sender, EventArgs e)
        {
            // The connection is opened only to draw the next document number and is closed at the
            // end of the handler.
            var tran = new DTO_Pur_Order();
            tran.Connection = NewDbConnection();
            tran.dbOpen();
            // Switching the flag off keeps the TextChanged handler from trying to load the new
            // number as a saved order, and it is switched back on before the next user edit.
            this.ORD_SwitchOn_mccPONo_TextChanged = false;
            this.ORD_mccPONo.Text = tran.NewDocNumber();
            this.ORD_mcc_listPONo.Off();
            this.ORD_SwitchOn_mccPONo_TextChanged = true;
            // Red text marks the number as one not yet saved; the vendor box uses the same red for
            // an unknown vendor.
            this.ORD_mccPONo.ForeColor = Color.Red;
            this.ORD_switch_order_to_mode_new();
            // Grid rows from the order shown before are cleared, so the new order starts with no
            // detail lines.
            this.ORD_remove_dgvOrderItems_all_rows();
            tran.dbClose();
        }

        private void ORD_btPrint_Click(object sender, EventArgs e)
        {
            this.ORD_print();
        }

        private void ORD_btSaveNewOrder_Click(object sender, EventArgs e)
        {
            this.ORD_save_new_order();
        }

        private void ORD_btDetailChangeMode_Click(object sender, EventArgs e)
        {
            this.ORD_switch_detail_to_mode_new();
            this.ORD_cacUniversalSearch.Focus();
        }

        private void ORD_reset_ctlDetailStatusBox_location()
        {
            // Puts the status box in the lower-right corner of Panel2, 1 pixel from the right edge
            // and 5 from the bottom; for a Panel2 800 wide with Bottom 600 and a 200×40 box, the
            // box lands at (599, 555).
            this.ORD_ctlDetailStatusBox.Location = new Point(
                this.ORD_splc1.Panel2.Width - this.ORD_ctlDetailStatusBox.Width - 1,
                this.ORD_splc1.Panel2.Bottom - this.ORD_ctlDetailStatusBox.Height - 5);
        }

        private void ORD_btSaveDetail_Click(object sender, EventArgs e)
        {
            this.ORD_save_detail();
        }

        #endregion

        #region OrderDetail

        private void ORD_tbxRowQty_TextChanged(object sender, EventArgs e)
        {
            // The flag lets code fill the quantity box without starting a recalculation.
            if (this.ORD_SwitchOn_tbxRowQty_TextChanged)
            {
                // Recalculation runs only when the validator accepts the text; the previous-text
                // field is passed by reference along with the box.
                if (UTIL_ControlHelper.TextBoxDecimalValidate(ref this.ORD_tbxRowQty, ref this.ORD_prevRowQtyText))
                {
                    // The chain runs from the gross amount, through the discount, to the
                    // VAT-exclusive net, the VAT amount and the VAT-inclusive net; of the figure
                    // handlers, only this one also re-tests whether saving is allowed.
                    this.ORD_recalc_rowAmount();
                    this.ORD_recalc_rowDiscount(); //recal discount by qty change
                    this.ORD_recalc_rowNetAmountExcVat();
                    this.ORD_recalc_rowVatAmount();
                    this.ORD_recalc_rowNetAmountIncVat();
                    this.ORD_test_save_enable();
                }
            }
        }

        /// <summary>
        /// A double-click fills the quantity from the selected unit's lot size, and with no unit
        /// selected it clears the box instead.
        /// </summary>
        private void ORD_tbxRowQty_DoubleClick(object sender, EventArgs e)
        {
            if (this.ORD_cboRowUnit.SelectedIndex > -1)
            {
                this.ORD_read_lotSize();
            }
            else
            {
                this.ORD_tbxRowQty.Text = String.Empty;
            }
        }

        private void ORD_cboRowUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_cboRowUnit_SelectedIndexChanged)
            {
                // SelectedIndex is -1 when no unit is chosen; then the quantity is cleared, since
                // it has no unit to be read in.
                if (this.ORD_cboRowUnit.SelectedIndex > -1)
                {
                    this.ORD_read_lotSize();
                    this.ORD_load_lastUnitPrice();
                    // The premium unit is set to mirror the purchase unit each time the purchase
                    // unit changes.
                    this.ORD_cboRowPremiumUnit.SelectedValue = this.ORD_cboRowUnit.SelectedValue;
                }
                else
                {
                    this.ORD_tbxRowQty.Text = String.Empty;
                }
                // Saving is re-tested in both branches, because choosing or clearing a unit can
                // change whether a row is complete.
                this.ORD_test_save_enable();
            }
        }

        private void ORD_tbxRowUnitPrice_TextChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_tbxRowUnitPrice_TextChanged)
            {
                if (UTIL_ControlHelper.TextBoxDecimalValidate(ref this.ORD_tbxRowUnitPrice, ref this.ORD_prevRowUnitPriceText))
                {
                    // A new unit price recomputes the amount first, then the same
                    // discount-to-total chain as a quantity change.
                    this.ORD_recalc_rowAmount();
                    this.ORD_recalc_rowDiscount();
                    this.ORD_recalc_rowNetAmountExcVat();
                    this.ORD_recalc_rowVatAmount();
                    this.ORD_recalc_rowNetAmountIncVat();
                }
            }
        }

        private void ORD_tbxRowAmount_TextChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_tbxRowAmount_TextChanged)
            {
                if (UTIL_ControlHelper.TextBoxDecimalValidate(ref this.ORD_tbxRowAmount, ref this.ORD_prevRowAmountText))
                {
                    // A typed amount is worked backwards into the unit price; the other figures
                    // are then recomputed from it as usual.
                    this.ORD_recalc_rowUnitPrice();
                    this.ORD_recalc_rowDiscount();
                    this.ORD_recalc_rowNetAmountExcVat();
                    this.ORD_recalc_rowVatAmount();
                    this.ORD_recalc_rowNetAmountIncVat();
                }
            }
        }

        private void ORD_tbxRowDiscountRate_TextChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_tbxRowDiscountRate_TextChanged)
            {
                if (UTIL_ControlHelper.TextBoxDecimalValidate(ref this.ORD_tbxRowDiscountRate, ref this.ORD_prevRowDiscountRateText))
                {
                    // The rate sets which kind of discount drives the row: entering "5" sets
                    // ByRate and recomputes the discount, while "0" sets NotSet and skips the
                    // discount step, though the net and VAT figures are still recomputed.
                    decimal discountRate = UTIL_Data.ToDecimal(this.ORD_tbxRowDiscountRate.Text);
                    if (discountRate > 0)
                    {
                        // Switching to ByRate means the rate, not a typed amount, is what the
                        // discount is recomputed from.
                        this.ORD_RowDiscountMode = DiscountMode.ByRate;
                        this.ORD_recalc_rowDiscount();
                    }
                    else
                        this.ORD_RowDiscountMode = DiscountMode.NotSet;
                    this.ORD_recalc_rowNetAmountExcVat();
                    this.ORD_recalc_rowVatAmount();
                    this.ORD_recalc_rowNetAmountIncVat();
                }
            }
        }

        private void ORD_tbxRowDiscountAmount_TextChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_tbxRowDiscountAmount_TextChanged)
            {
                if (UTIL_ControlHelper.TextBoxDecimalValidate(ref this.ORD_tbxRowDiscountAmount, ref this.ORD_prevRowDiscountAmountText))
                {
                    // This mirrors the rate handler: a positive amount sets ByAmount and
                    // recomputes the discount, while zero or less clears the mode to NotSet.
                    decimal discountAmount = UTIL_Data.ToDecimal(this.ORD_tbxRowDiscountAmount.Text);
                    if (discountAmount > 0)
                    {
                        this.ORD_RowDiscountMode = DiscountMode.ByAmount;
                        this.ORD_recalc_rowDiscount();
                    }
                    else
                        this.ORD_RowDiscountMode = DiscountMode.NotSet;
                    this.ORD_recalc_rowNetAmountExcVat();
                    this.ORD_recalc_rowVatAmount();
                    this.ORD_recalc_rowNetAmountIncVat();
                }
            }
        }

        private void ORD_tbxRowNetAmountExcVat_TextChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_tbxRowNetAmountExcVat_TextChanged)
            {
                if (UTIL_ControlHelper.TextBoxDecimalValidate(ref this.ORD_tbxRowNetAmountExcVat, ref this.ORD_prevRowNetAmountExcVatText))
                {
                    // A typed VAT-exclusive net is worked back into the unit price and discount
                    // before the VAT and VAT-inclusive figures are brought in line.
                    this.ORD_recalc_rowUnitPrice_and_rowDiscount_by_rowNetAmountExcVat();
                    this.ORD_recalc_rowVatAmount();
                    this.ORD_recalc_rowNetAmountIncVat();
                }
            }
        }

        private void ORD_tbxRowVatRate_TextChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_tbxRowVatRate_TextChanged)
            {
                if (UTIL_ControlHelper.TextBoxDecimalValidate(ref this.ORD_tbxRowVatRate, ref this.ORD_prevRowVatRateText))
                {
                    // A rate change touches only the VAT amount and the VAT-inclusive net; the
                    // figures before VAT are left as they are.
                    this.ORD_recalc_rowVatAmount();
                    this.ORD_recalc_rowNetAmountIncVat();
                }
            }
        }

        private void ORD_tbxRowNetAmountIncVat_TextChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_tbxRowNetAmountIncVat_TextChanged)
            {
                if (UTIL_ControlHelper.TextBoxDecimalValidate(ref this.ORD_tbxRowNetAmountIncVat, ref this.ORD_prevRowNetAmountIncVatText))
                {
                    // The VAT-exclusive net is solved from the VAT-inclusive total and the rate,
                    // then pushed back into the unit price and discount; the VAT amount is not
                    // recomputed here.
                    this.ORD_recalc_rowNetAmountExcVat_by_rowNetAmountIncVat_and_rowVatRate();
                    this.ORD_recalc_rowUnitPrice_and_rowDiscount_by_rowNetAmountExcVat();
                }
            }
        }

        private void ORD_tbxRowPremiumQty_TextChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_tbxRowPremiumQty_TextChanged)
            {
            }
        }

        private void ORD_cboRowPremiumUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_cboRowPremiumUnit_SelectedIndexChanged)
            {
            }
        }

        #endregion

        #region buttonclick

        private void ORD_dgvOrderItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            String columnName = this.ORD_dgvOrderItems.Columns[e.ColumnIndex].Name;
            // The hidden poDetailId cell is read for every column click, because both the edit and
            // delete actions key on it.
            Int32 poDetailId = Convert.ToInt32(this.ORD_dgvOrderItems["poDetailId", e.RowIndex].Value);
            String _itemCode;
            switch (columnName)
            {
                case "edit":
                    #region edit
                    // Edit loads the clicked row into the detail pane; the row index and detail id
                    // go with it.
                    this.ORD_switch_detail_to_mode_edit(e.RowIndex, poDetailId);
                    #endregion
                    break;
                case "delete":
                    #region delete

                    // The item code is read only for the confirmation text.
                    _itemCode = this.ORD_dgvOrderItems["itemCode", e.RowIndex].Value.ToString();

                    var tran = new DTO_Pur_OrderDetail();
                    tran.Connection = NewDbConnection();
                    tran.dbOpen();
                    // The row's status is checked on a short-lived connection before the user is
                    // asked, so a row already received into stock ("R") is refused without a
                    // prompt.
                    String _rowStatus = tran.GetRowStatus(poDetailId);
                    if (_rowStatus == "R")
                    {
                        // The connection is closed on both paths, before the warning here and
                        // after the check below.
                        tran.dbClose();
                        MessageBox.Show("สินค้ารายการนี้ถูกรับเข้าคลังแล้ว ไม่สามารถลบคำสั่งซื้อได้", "คำเตือน", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    tran.dbClose();

                    if (MessageBox.Show("แน่ใจว่าต้องการลบรายการสั่งซื้อสินค้ารหัส " + _itemCode + " ออกจากใบสั่งซื้อหรือไม่", "ลบรายการสั่งซื้อสินค้า", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // One connection and one transaction are shared by the detail delete, the
                        // order total rebuild and the status recheck, so all three commit or roll
                        // back together.
                        var dbConnection = this.NewDbConnection();
                        dbConnection.Open();
                        var dbTransaction = dbConnection.BeginTransaction();
                        var podet = new DTO_Pur_OrderDetail();
                        podet.Connection = dbConnection;
                        podet.SetTransaction(dbTransaction);
                        var poTrans = new VO_PurOrder();
                        poTrans.Connection = dbConnection;
                        poTrans.SetTransaction(dbTransaction);
                        try
                        {
                            podet.DeletePoDetail(poDetailId);

                            var trans = new DTO_Pur_Order();
                            trans.Connection = dbConnection;
                            trans.SetTransaction(dbTransaction);
                            // Order totals are rebuilt inside the same transaction, so they never
                            // commit without the delete that changed them.
                            trans.RebuildAlllAmount(this.ORD_get_po_no());
                            poTrans.ReCheckOrderStatus(ORD_get_po_no(), true);
                            dbTransaction.Commit();
                            // The grid and summary are reloaded only after the commit, so the
                            // screen shows what the database holds.
                            this.ORD_reload_dgvOrderItems();
                            this.ORD_reset_summary();
                            // If the deleted row is the one open in the detail pane, the pane is
                            // reset to new mode, so it no longer refers to a row that is gone.
                            if (this.ORD_ctlDetailRecordMode.IsModeEdit() && poDetailId == this.ORD_editPoDetailId)
                            {
                                this.ORD_switch_detail_to_mode_new();
                                this.ORD_cacUniversalSearch.Focus();
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error names the row by its second cell value, and the text
                            // includes the exception message.
                            MessageBox.Show(
                                "ไม่สามารถลบรายการยารหัส "
                                + this.ORD_dgvOrderItems.Rows[e.RowIndex].Cells[1].Value.ToString()
                                + " ออกจากใบสั่งซื้อได้. (" + ex.Message + ")",
                                APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // The rollback sits in its own try, so a failed rollback is shown as a
                            // second message rather than escaping the handler.
                            try { dbTransaction.Rollback(); }
                            catch (Exception rex) { MessageBox.Show(rex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                        }
                        // The connection is closed whether the delete committed or was rolled
                        // back, and the print button state is re-tested after that.
                        dbConnection.Close();
                        this.ORD_test_print_enable();
                    }
                    #endregion
                    break;
            }
        }

        #region button delete

        private void ORD_btPoDelete_Click(object sender, EventArgs e)
        {
            this.ORD_delete_order();
        }

        #endregion

        #endregion

        #region header changed

        private void ORD_mccVendorId_TextChanged(object sender, EventArgs e)
        {
            // Each change to the vendor id opens a connection and checks that the vendor exists.
            var tran = new DTO_Vendor();
            tran.Connection = this.NewDbConnection();
            tran.dbOpen();
            if (tran.VendorExists(this.ORD_get_vendor_id()))
            {
                this.ORD_mccVendorId.ForeColor = SystemColors.WindowText;
                // The current-vendor label is updated only for an existing vendor, so an unknown
                // id leaves the last valid vendor shown.
                this.ORD_lbCurrentVendor.Text = this.ORD_get_vendor_id();
            }
            else
                this.ORD_mccVendorId.ForeColor = Color.Red;
            tran.dbClose();
            // The last unit price is reloaded whether or not the vendor was found.
            this.ORD_load_lastUnitPrice();
        }

        private void ORD_dtpOrderDate_ValueChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_dtpOrderDate_ValueChanged)
            {
                // In new mode the document number is made from the chosen date, so changing the
                // date issues a fresh number.
                if (this.ORD_ctlOrderRecordMode.IsModeNew())
                {
                    var dbdata = new DTO_Pur_Order();
                    dbdata.Connection = this.NewDbConnection();
                    dbdata.dbOpen();
                    // The flag is lowered around the Text write, as in the new-order button, so
                    // the number is not looked up as an order.
                    this.ORD_SwitchOn_mccPONo_TextChanged = false;
                    this.ORD_mccPONo.Text = dbdata.NewDocNumber(this.ORD_dtpOrderDate.Value);
                    this.ORD_mcc_listPONo.Off();
                    this.ORD_SwitchOn_mccPONo_TextChanged = true;
                    dbdata.dbClose();
                }
                else
                    this.ORD_save_orderDate();
            }
        }

        private void ORD_dtpDueDate_ValueChanged(object sender, EventArgs e)
        {
            if (ORD_SwitchOn_dtpDueDate_ValueChanged)
            {
                // Due dates are saved at once only in edit mode; in new mode they stay on screen.
                if (this.ORD_ctlOrderRecordMode.IsModeEdit())
                    this.ORD_save_duedate();
            }
        }

        private void ORD_dtpPayDueDate_ValueChanged(object sender, EventArgs e)
        {
            if (ORD_SwitchOn_dtpPayDueDate_ValueChanged)
            {
                if (this.ORD_ctlOrderRecordMode.IsModeEdit())
                    this.ORD_save_payduedate();
            }
        }

        private void ORD_radPurchaseOrder_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checked radio restyles the header, bolding its own label and making the
            // other regular.
            if (this.ORD_radPurchaseOrder.Checked)
            {
                this.ORD_radConsignOrder.Font = new Font(this.ORD_radConsignOrder.Font, FontStyle.Regular);
                this.ORD_radPurchaseOrder.Font = new Font(this.ORD_radPurchaseOrder.Font, FontStyle.Bold);
                this.ORD_lbOrderTitle.Text = "ใบสั่งซื้อ";
                this.ORD_lbDocNo.Text = "เลขที่ใบสั่งซื้อ :";
                this.ORD_lbOrderDate.Text = "วันที่สั่งซื้อ";
                this.ORD_btPrint.Text = "ดู/พิมพ์ใบสั่งซื้อ";
            }
            // The order type is saved at once only in edit mode, and only when the flag allows it.
            if (this.ORD_ctlOrderRecordMode.IsModeEdit())
            {
                if (this.ORD_SwitchOn_radPurchaseOrder_CheckedChanged)
                    this.ORD_save_ordertype();
            }
        }

        private void ORD_radConsignOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ORD_radConsignOrder.Checked)
            {
                this.ORD_radPurchaseOrder.Font = new Font(this.ORD_radPurchaseOrder.Font, FontStyle.Regular);
                this.ORD_radConsignOrder.Font = new Font(this.ORD_radConsignOrder.Font, FontStyle.Bold);
                this.ORD_lbOrderTitle.Text = "ใบสั่งสินค้าฝากขาย";
                this.ORD_lbDocNo.Text = "เลขที่ใบสั่งสินค้า :";
                this.ORD_lbOrderDate.Text = "วันที่สั่ง";
                this.ORD_btPrint.Text = "ดู/พิมพ์ใบสั่งของ";
            }
            if (this.ORD_ctlOrderRecordMode.IsModeEdit())
            {
                if (this.ORD_SwitchOn_radConsignOrder_CheckedChanged)
                    this.ORD_save_ordertype();
            }
        }

        private void ORD_radOrderStatus1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_radOrderStatus1_CheckedChanged)
            {
                // The unchecked radio in the group also raises CheckedChanged, so each status
                // handler acts only when its own radio becomes checked.
                if (this.ORD_radOrderStatus1.Checked)
                {
                    if (this.ORD_ctlOrderRecordMode.IsModeEdit())
                    {
                        // Reopening an order in edit mode saves the status, re-enables editing and
                        // re-enables delete.
                        this.ORD_save_orderStatus();
                        this.ORD_set_po_enable();
                        this.ORD_btPoDelete.Enabled = true;
                    }
                }
            }
        }

        private void ORD_radOrderStatus2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_radOrderStatus2_CheckedChanged)
            {
                if (this.ORD_radOrderStatus2.Checked)
                {
                    // This status locks the order on screen even in new mode: delete shows but is
                    // disabled, and the save-new button and its F9 hint are hidden.
                    this.ORD_btPoDelete.Visible = true;
                    this.ORD_btPoDelete.Enabled = false;
                    this.ORD_btSaveNewOrder.Visible = false;
                    this.ORD_lbShortcutF9.Visible = false;
                    this.ORD_set_po_disable();
                    // The status itself is saved only for an order already recorded.
                    if (this.ORD_ctlOrderRecordMode.IsModeEdit())
                    {
                        this.ORD_save_orderStatus();
                    }
                }
            }
        }

        private void ORD_radOrderStatus3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ORD_SwitchOn_radOrderStatus3_CheckedChanged)
            {
                if (this.ORD_radOrderStatus3.Checked)
                {
                    if (this.ORD_ctlOrderRecordMode.IsModeEdit())
                    {
                        this.ORD_save_orderStatus();
                        // With this status saved, the detail panel and item grid are disabled, and
                        // the grid header is greyed to match.
                        this.ORD_splc1.Panel2.Enabled = false;
                        this.ORD_dgvOrderItems.Enabled = false;
                        this.ORD_dgvOrderItems.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                    }
                }
            }
        }

        #endregion

        private void ORD_tbxRowVatRate_DoubleClick(object sender, EventArgs e)
        {
            // A double-click toggles the VAT rate: a filled box is cleared, and an empty box is
            // filled with the shop's rate, formatted to APP_Config.VatRateDecimal places.
            if (this.ORD_tbxRowVatRate.Text != String.Empty)
            {
                this.ORD_tbxRowVatRate.Text = String.Empty;
            }
            else
            {
                var tran = new DTO_Shop();
                tran.Connection = NewDbConnection();
                tran.dbOpen();
                // Setting Text here raises the rate's TextChanged handler, so the VAT figures are
                // recomputed.
                this.ORD_tbxRowVatRate.Text = UTIL_Data.ToProperText(tran.GetVatRate(), APP_Config.VatRateDecimal);
                tran.dbClose();
            }
        }

        #region ORD Mouse Events

        private void ORD_btNewPO_MouseHover(object sender, EventArgs e)
        {
            // Hover, press and release each swap in their own picture, and leaving restores the
            // normal one.
            this.ORD_btNewPO.Image = Resources.pic_bt_new_up;

        }

        private void ORD_btNewPO_MouseDown(object sender, MouseEventArgs e)
        {
            this.ORD_btNewPO.Image = Resources.pic_bt_new_dn;
        }

        private void ORD_btNewPO_MouseUp(object sender, MouseEventArgs e)
        {
            this.ORD_btNewPO.Image = Resources.pic_bt_new;
        }

        private void ORD_btNewPO_MouseLeave(object sender, EventArgs e)
        {
            this.ORD_btNewPO.Image = Resources.pic_bt_new;
        }

        private void ORD_btSaveDetail_MouseDown(object sender, MouseEventArgs e)
        {
            // The save button has no hover picture, only pressed and normal.
            this.ORD_btSaveDetail.Image = Resources.bt_save01_;
        }

        private void ORD_btSaveDetail_MouseUp(object sender, MouseEventArgs e)
        {
            this.ORD_btSaveDetail.Image = Resources.bt_save01;
        }

        private void ORD_btSaveDetail_MouseLeave(object sender, EventArgs e)
        {
            this.ORD_btSaveDetail.Image = Resources.bt_save01;
        }

        private void ORD_btDetailChangeMode_MouseHover(object sender, EventArgs e)
        {
            this.ORD_btDetailChangeMode.Image = Resources.pic_bt_new_up;
        }

        private void ORD_btDetailChangeMode_MouseDown(object sender, MouseEventArgs e)
        {
            this.ORD_btDetailChangeMode.Image = Resources.pic_bt_new_dn;

        }

        private void ORD_btDetailChangeMode_MouseUp(object sender, MouseEventArgs e)
        {
            this.ORD_btDetailChangeMode.Image = Resources.pic_bt_new;
        }

        private void ORD_btDetailChangeMode_MouseLeave(object sender, EventArgs e)
        {
            this.ORD_btDetailChangeMode.Image = Resources.pic_bt_new;
        }

        #endregion

        private void ORD_btPurchasingHistory_Click(object sender, EventArgs e)
        {
            // The history dialog gets the current vendor id and item code.
            var frm = new form_PurchaseHistory(this.ORD_get_vendor_id(), this.ORD_tbxItemCode.Text);
            // The dialog uses the form's own Connection rather than a new one, and is disposed
            // once it closes.
            frm.Connection = this.Connection;
            frm.ShowDialog();
            frm.Dispose();
        }

        private void ORD_pbxItemImage_Click(object sender, EventArgs e)
        {

            // The picture opens in a dialog only when ORD_ImageValid is set.
            if (this.ORD_ImageValid)
            {
                try
                {
                    var trans = new DTO_Item();
                    trans.Connection = NewDbConnection();
                    trans.dbOpen();

                    var frm = new formShowImage("products", trans.GetPhotoFileName(this.ORD_tbxItemCode.Text), Resources.pic_no_image);
                    // The connection is closed before the modal dialog opens, so it is not held
                    // while the image is shown.
                    trans.dbClose();

                    frm.TitleText = "(" + this.ORD_tbxItemCode.Text + ") " + this.ORD_tbxTradeName.Text;
                    frm.ShowDialog();
                    frm.Dispose();
                }
                catch
                {
                    // Any exception in the block, from the database or from loading the image,
                    // ends in this missing-file warning.
                    MessageBox.Show("ไม่พบไฟล์ที่ต้องการ ไม่สามารถแสดงภาพได้", APP_Config.CaptionWarning,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        #region ORD KeyPress

        private void ORD_tbxQty_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the quantity box jumps straight to the unit price and selects its text, so
            // typing replaces the old price.
            if (e.KeyCode == Keys.Return)
            {
                this.ORD_tbxRowUnitPrice.Focus();
                this.ORD_tbxRowUnitPrice.SelectAll();
            }
        }

        private void ORD_tbxRowQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each KeyPress handler marks '\r' handled, so the box does not process the Enter
            // character; moving focus is left to the matching KeyDown handler.
            if (e.KeyChar == '\r') { e.Handled = true; return; }
        }

        private void ORD_cboRowUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SelectNextControl moves forward through tab stops, includes nested controls and
                // wraps at the end.
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void ORD_cboRowUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; return; }
        }

        private void ORD_tbxUnitPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void ORD_tbxRowUnitPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; return; }
        }

        private void ORD_tbxAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void ORD_tbxRowAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; return; }
        }

        private void ORD_tbxRowDiscountRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void ORD_tbxRowDiscountRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; return; }
        }

        private void ORD_tbxRowDiscountAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void ORD_tbxRowDiscountAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; return; }
        }

        private void ORD_tbxRowNetAmountExcVat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void ORD_tbxRowNetAmountExcVat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; return; }
        }

        private void ORD_tbxVatRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void ORD_tbxRowVatRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; return; }
        }

        private void ORD_tbxRowNetAmountIncVat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void ORD_tbxRowNetAmountIncVat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; return; }
        }

        private void ORD_tbxRowPremiumQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void ORD_tbxRowPremiumQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; return; }
        }

        private void ORD_cboRowPremiumUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the last field of the row moves focus to the save-detail button, not to
                // the next tab stop.
                this.ORD_btSaveDetail.Focus();
            }
        }

        private void ORD_cboRowPremiumUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; return; }
        }

        #endregion

        private void ORD_atcVendorName_Enter(object sender, EventArgs e)
        {
            // The vendor-name tip is shown only while the vendor-name box has focus.
            this.ORD_lbTipVendorName.Visible = true;
        }

        private void ORD_atcVendorName_Leave(object sender, EventArgs e)
        {
            this.ORD_lbTipVendorName.Visible = false;
        }

        private void ORD_mccPONo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the PO number moves on to the vendor name, the next header field.
                this.ORD_atcVendorName.Focus();
            }
        }

        private void ORD_show_warn_msg_createOrder()
        {
            // The warning says no items can be chosen until the order has been created, and tells
            // the user to press the create button.
            if (MessageBox.Show("หากใบสั่งซื้อยังไม่ถูกสร้างขึ้น จะไม่สามารถเลือกรายการสินค้าได้ !" + Environment.NewLine
                    + "กรุณาสร้างใบสั่งซื้อด้วยการคลิ๊กปุ่ม 'สร้างใบสั่งซื้อสินค้า'",
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                RCP_btSaveNew.Focus();
            }
        }

        private void ORD_splc1_Click(object sender, EventArgs e)
        {
            // Clicking the split container in new mode warns that the order must be created first.
            if (ORD_ctlOrderRecordMode.IsModeNew())
            {
                ORD_show_warn_msg_createOrder();
            }
        }

        private void ORD_tbxRowQty_Enter(object sender, EventArgs e)
        {
            // Each detail field sets the kind of unit price that fits it before the last price is
            // reloaded: normal for quantity, price and amount; VAT-exclusive net for the discount
            // fields and the net amount; VAT-inclusive net for the VAT fields; and
            // premium-inclusive for the premium quantity.
            this.ORD_unitPriceType = UnitPriceType.NormalUnitPrice;
            this.ORD_load_lastUnitPrice();
        }

        private void ORD_tbxRowUnitPrice_Enter(object sender, EventArgs e)
        {
            this.ORD_unitPriceType = UnitPriceType.NormalUnitPrice;
            this.ORD_load_lastUnitPrice();
        }

        private void ORD_tbxRowAmount_Enter(object sender, EventArgs e)
        {
            this.ORD_unitPriceType = UnitPriceType.NormalUnitPrice;
            this.ORD_load_lastUnitPrice();
        }

        private void ORD_tbxRowDiscountRate_Enter(object sender, EventArgs e)
        {
            this.ORD_unitPriceType = UnitPriceType.NetUnitPriceExcVat;
            this.ORD_load_lastUnitPrice();
        }

        private void ORD_tbxRowDiscountAmount_Enter(object sender, EventArgs e)
        {
            this.ORD_unitPriceType = UnitPriceType.NetUnitPriceExcVat;
            this.ORD_load_lastUnitPrice();
        }

        private void ORD_tbxRowNetAmountExcVat_Enter(object sender, EventArgs e)
        {
            this.ORD_unitPriceType = UnitPriceType.NetUnitPriceExcVat;
            this.ORD_load_lastUnitPrice();
        }

        private void ORD_tbxRowVatRate_Enter(object sender, EventArgs e)
        {
            this.ORD_unitPriceType = UnitPriceType.NetUnitPriceIncVat;
            this.ORD_load_lastUnitPrice();
        }

        private void ORD_tbxRowNetAmountIncVat_Enter(object sender, EventArgs e)
        {
            this.ORD_unitPriceType = UnitPriceType.NetUnitPriceIncVat;
            this.ORD_load_lastUnitPrice();
        }

        private void ORD_tbxRowPremiumQty_Enter(object sender, EventArgs e)
        {
            this.ORD_unitPriceType = UnitPriceType.NetUnitPriceIncVatWithPremium;
            this.ORD_load_lastUnitPrice();
        }

        private void ORD_tbxItemCode_TextChanged(object sender, EventArgs e)
        {
            // A new item code re-tests the history button and saving, and resets the
            // unit-conversion tooltip.
            this.ORD_test_purchasingHistory();
            this.ORD_test_save_enable();
            this.ORD_reset_showUnitConversionToolTip();
        }
    }
}
