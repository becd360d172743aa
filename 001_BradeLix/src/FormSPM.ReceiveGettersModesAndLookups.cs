/*
 * Drives the purchase-receipt tab of the form. It maps grid column names to cached cell values and
 * reads values from the receipt header controls, the PO-detail grid and the received-items grid.
 * Per-line facts come from DTO objects that each open their own connection, run one query and
 * close it. Entering a receipt number picks new or edit mode by whether the receipt exists, and
 * each mode switch sets the mode on RCP_rcmReceipt before it rebuilds the form and re-tests which
 * buttons may be used, because those tests read the mode. The vendor id and vendor name lookups
 * are built first and linked afterwards so that each selection fills the other field, and the
 * chosen expiry-date era and receive location are written to system configuration.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
        /// <summary>
        /// Shows the lotNo column of the received-items grid while the show-lot-number check box is
        /// ticked and hides it otherwise.
        /// </summary>
        private void RCP_reviewPurReceive_lotNo()
        {
            if (RCP_cbxShowPurReceiveLotNo.Checked)
                RCP_dgvPurReceive.Columns["lotNo"].Visible = true;
            else
                RCP_dgvPurReceive.Columns["lotNo"].Visible = false;
        }

        //----- Custom key preview -----
        private void RCP_ShortCutKey_Excecute(KeyEventArgs e)
        {            
            // Shortcuts act only when Ctrl is not held. F9, F10 and F12 first check the Enabled
            // state of their matching button, so a key cannot run an action the screen has
            // disabled, while F3 always starts a new receipt.
            if (e.Control == false)
            {
                switch (e.KeyCode)
                {
                    case Keys.F3: RCP_switch_to_new_mode(); break;
                    case Keys.F9: if (RCP_btSaveNew.Enabled == true) RCP_save_new_receipt_order(); break;
                    case Keys.F10: if (RCP_btPrint.Enabled == true) RCP_print(); break;
                    case Keys.F12: if (RCP_pbxReceiveAll.Enabled == true) RCP_receive_all(); break;
                    case Keys.F11: break;
                }
            }
        }

        public string RCP_Get_dgvPODetail_MemValue(string columnName)
        {
            // Maps a PO-detail column name to the string cached in the matching RCP_m_ field; a
            // name not listed falls through and yields an empty string.
            string result = string.Empty;

            switch (columnName)
            {
                case "actualQty": result = RCP_m_actualQty; break;
                case "actualUnitId": result = RCP_m_actualUnitId; break;
                case "actualPremiumQty": result = RCP_m_actualPremiumQty; break;
                case "actualPremiumUnitId": result = RCP_m_actualUnitId; break;
                case "actualAmount": result = RCP_m_actualAmount; break;
                case "actualDiscountRate": result = RCP_m_actualDiscountRate; break;
                case "actualDiscountAmount": result = RCP_m_actualDiscountAmount; break;
                case "actualBillDiscountAmount": result = RCP_m_actualBillDiscountAmount; break;
                case "actualVatRate": result = RCP_m_actualVatRate; break;
                case "actualNetAmountIncVat": result = RCP_m_actualNetAmountIncVat; break;
                case "mfgLotNo": result = RCP_m_mfgLotNo; break;
                case "expireDate": result = RCP_m_expireDate; break;
            }

            return result;
        }

        public void RCP_Set_dgvPODetail_MemValue(string columnName, string value)
        {
            // Stores the value in the field for the named column, the reverse of the getter above;
            // a name not listed changes nothing.
            switch (columnName)
            {
                case "actualQty": RCP_m_actualQty = value; break;
                case "actualUnitId": RCP_m_actualUnitId = value; break;
                case "actualPremiumQty": RCP_m_actualPremiumQty = value; break;
                case "actualPremiumUnitId": RCP_m_actualUnitId = value; break;
                case "actualAmount": RCP_m_actualAmount = value; break;
                case "actualDiscountRate": RCP_m_actualDiscountRate = value; break;
                case "actualDiscountAmount": RCP_m_actualDiscountAmount = value; break;
                case "actualBillDiscountAmount": RCP_m_actualBillDiscountAmount = value; break;
                case "actualVatRate": RCP_m_actualVatRate = value; break;
                case "actualNetAmountIncVat": RCP_m_actualNetAmountIncVat = value; break;
                case "mfgLotNo": RCP_m_mfgLotNo = value; break;
                case "expireDate": RCP_m_expireDate = value; break;
            }
        }

        public string RCP_get_dgvPurReceive_MemValue(string columnName)
        {
            // Only mfgLotNo and expireDate are cached for the received-items grid, so every other
            // name returns an empty string.
            string result = string.Empty;

            switch (columnName)
            {
                case "mfgLotNo": result = RCP_m_purReceive_mfgLotNo; break;
                case "expireDate": result = RCP_m_purReceive_expireDate; break;
            }

            return result;
        }

        public void RCP_ResetExpireDateEraButton()
        {

            // Both radio handler switches are turned off while the buttons are set from
            // configuration and turned back on at the end, so the Checked changes made here run
            // with the switches off.
            RCP_SwitchOn_radAD_CheckedChanged = false;
            RCP_SwitchOn_radBE_CheckedChanged = false;

            // Opens a connection for this single config read and closes it only after the era and
            // culture are set.
            DTO_Sys_Config systemConfig = new DTO_Sys_Config();
            systemConfig.Connection = NewDbConnection();
            systemConfig.dbOpen();

            string sales_orderExpireDateEra = systemConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_expireDateEra);

            // Only the exact config value "BE" selects Buddhist era; any other value, including an
            // empty or absent setting, falls back to AD.
            if (sales_orderExpireDateEra == "BE")
            {
                RCP_radBE.Checked = true;
                RCP_expireDateEra = Era.BuddhistEra;
            }
            else
            {
                RCP_radAD.Checked = true;
                RCP_expireDateEra = Era.ChristianEra;
            }

            // The culture follows the era, th-TH for Buddhist era and en-GB for Christian era, and
            // is kept in RCP_cultureInfo.
            string countryCode = (RCP_expireDateEra == Era.BuddhistEra) ? "th-TH" : "en-GB";
            RCP_cultureInfo = new CultureInfo(countryCode);

            systemConfig.dbClose();

            RCP_SwitchOn_radAD_CheckedChanged = true;
            RCP_SwitchOn_radBE_CheckedChanged = true;
        }

        public bool RCP_SaveExpireDateEra(Era era)
        {
            bool ret = false;
            // The in-memory era is updated before the write, so it holds the new era even when
            // SetSystemConfig returns false; that result is what the method returns.
            RCP_expireDateEra = era;

            DTO_Sys_Config systemConfig = new DTO_Sys_Config();
            systemConfig.Connection = NewDbConnection();
            systemConfig.dbOpen();

            // Stored as "BE" or "AD", the same strings RCP_ResetExpireDateEraButton compares
            // against when it reads the setting back.
            string _expireDateEra = (era == Era.BuddhistEra) ? "BE" : "AD";
            ret = systemConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_expireDateEra, _expireDateEra);

            systemConfig.dbClose();

            return ret;
        }

        private void RCP_set_cmsRcNoFilter()
        {
            string text_prefix = "ตั้งแต่ปี ";
            string text_suffix = " ถึงปัจจุบัน";
            // Labels the two receipt-number filter items with a start year. For a current year Y
            // the items show Y-1 and Y-2 between the fixed prefix and suffix, and the
            // current-month item starts checked.
            int ad_year = DateTime.Today.Year;
            int last_2_years = ad_year - 1;
            int last_3_years = ad_year - 2;

            RCP_tsmiLast2Years.Text = text_prefix + last_2_years + text_suffix;

            RCP_tsmiLast3Years.Text = text_prefix + last_3_years + text_suffix;

            RCP_tsmiCurrentMonth.Checked = true;
        }

        private void RCP_review_page()
        {

        }

        private OrderType RCP_get_orderType()
        {
            // Consignment only when the consign radio button is checked; in every other case the
            // order type is purchase.
            return (RCP_radConsignOrder.Checked) ? OrderType.Consignment : OrderType.Purchase;
        }

        private string RCP_get_rc_no()
        {
            // The receipt number is whatever text the combo box holds, whether or not a receipt
            // with that number has been saved.
            return RCP_mccRcNo.Text;
        }

        private string RCP_get_rc_no(int poDetailId)
        {
            // Asks the order-detail table for the receipt number stored on one PO detail line,
            // using a connection opened for this call alone.
            string ret = string.Empty;
            DTO_Pur_OrderDetail data = new DTO_Pur_OrderDetail();
            data.Connection = NewDbConnection();

            data.dbOpen();

            ret = data.GetReceiptNo(poDetailId);
            data.dbClose();

            return ret;
        }

        private string RCP_get_vendor_id()
        {
            return RCP_mccVendorId.Text;
        }

        private string RCP_get_ref_no()
        {
            return RCP_tbxRefNo.Text;
        }

        private string RCP_get_location()
        {
            return RCP_mccLocation.Text;
        }

        private string RCP_get_selected_pono()
        {
            string ret = string.Empty;
            // Uses the first selected row of the PO grid and returns an empty string when no row
            // is selected or its poNo cell is null.
            if (RCP_dgvPO.SelectedRows.Count > 0)
            {
                if (RCP_dgvPO.SelectedRows[0].Cells["poNo"].Value != null)
                    ret = RCP_dgvPO.SelectedRows[0].Cells["poNo"].Value.ToString();
            }
            return ret;
        }

        private decimal RCP_get_billDiscountAmount()
        {
            // Parses the bill discount text box, which RCP_show_summary fills with an empty string
            // rather than "-" when the receipt has no value.
            return UTIL_Data.ToDecimal(RCP_tbxBillDiscountAmount.Text);
        }

        // PO detail cell

        private object RCP_get_dgv_detail_cell_value(string columnName, int rowIndex)
        {
            // The getters below read the PO-detail grid by column name and row index and convert
            // the value through UTIL_Data; the caller supplies a row index that lies inside the
            // grid.
            return RCP_dgvPODetail[columnName, rowIndex].Value;
        }

        private string RCP_get_dgv_detail_cell_value_string(string columnName, int rowIndex)
        {
            return RCP_get_dgv_detail_cell_value(columnName, rowIndex).ToString();
        }

        private decimal RCP_get_dgv_detail_cell_value_decimal(string columnName, int rowIndex)
        {
            return UTIL_Data.ToDecimal(RCP_get_dgv_detail_cell_value(columnName, rowIndex));
        }

        private int RCP_get_dgv_detail_cell_value_int32(string columnName, int rowIndex)
        {
            return UTIL_Data.ToInt32(RCP_get_dgv_detail_cell_value(columnName, rowIndex));
        }

        private string RCP_get_po_no(int poDetailId)
        {
            string ret = string.Empty;
            DTO_Pur_OrderDetail data = new DTO_Pur_OrderDetail();
            data.Connection = NewDbConnection();

            data.dbOpen();

            ret = data.GetPoNo(poDetailId);
            data.dbClose();

            return ret;
        }

        private decimal RCP_get_detail_order_qty(int rowIndex)
        {
            // Goes from the grid row to its poDetailId and then to the database for the ordered
            // quantity. A row at or past the end gives poDetailId 0, which is passed on as it is.
            decimal ret = 0;
            int poDetailId = RCP_get_dgvPODetail_poDetailId(rowIndex);

            DTO_Pur_OrderDetail data = new DTO_Pur_OrderDetail();
            data.Connection = NewDbConnection();

            data.dbOpen();

            ret = data.GetOrderQty(poDetailId);
            data.dbClose();

            return ret;
        }

        private string RCP_get_detail_row_status(int rowIndex)
        {
            string ret = string.Empty;
            // Follows the same row-to-poDetailId path as the order quantity and returns the row
            // status the database holds for that line.
            int poDetailId = RCP_get_dgvPODetail_poDetailId(rowIndex);

            DTO_Pur_OrderDetail data = new DTO_Pur_OrderDetail();
            data.Connection = NewDbConnection();

            data.dbOpen();

            ret = data.GetRowStatus(poDetailId);
            data.dbClose();

            return ret;
        }

        private int RCP_dgvPODetail_poDetailId_to_rowIndex(int poDetailId)
        {
            // Scans for the first PO-detail row whose poDetailId equals the argument, skipping
            // rows whose id cell is null, and returns -1 when no row matches. Unlike
            // RCP_get_dgvPODetail_rowIndex, it scans even for zero or negative ids.
            int result = -1;

            for (int i = 0; i < RCP_dgvPODetail.Rows.Count; i++)
            {
                {
                    if (RCP_dgvPODetail["poDetailId", i].Value != null)
                    {
                        int value = UTIL_Data.ToInt32(RCP_dgvPODetail["poDetailId", i].Value);

                        if (value == poDetailId)
                        {
                            result = i;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        private int RCP_get_dgvPODetail_poDetailId(int rowIndex)
        {
            int ret = 0;

            // Returns 0 when rowIndex is at or past the row count, so 0 stands for no row.
            if (RCP_dgvPODetail.Rows.Count > rowIndex)
            {
                ret = UTIL_Data.ToInt32(RCP_dgvPODetail["poDetailId", rowIndex].Value);
            }

            return ret;
        }

        private decimal RCP_get_dgvPODetail_actualPremiumQty(int rowIndex)
        {
            decimal ret = 0;

            if (RCP_dgvPODetail.Rows.Count > rowIndex)
            {
                // The premium quantity of the row, or 0 when the row index is at or past the end
                // of the grid.
                ret = UTIL_Data.ToDecimal(RCP_dgvPODetail["actualPremiumQty", rowIndex].Value);
            }

            return ret;
        }

        private string RCP_get_dgvPODetail_actualPremiumUnitId(int rowIndex)
        {
            string ret = string.Empty;

            if (RCP_dgvPODetail.Rows.Count > rowIndex)
            {
                ret = RCP_dgvPODetail["actualPremiumUnitId", rowIndex].Value.ToString();
            }

            return ret;
        }

        private int RCP_get_dgvPODetail_rowIndex(int poDetailId)
        {
            // Returns -1 at once for an id of zero or less or for an empty grid. Otherwise it
            // returns the index of the first row whose non-null poDetailId matches, so rows with
            // ids 7, 9, 9 searched for 9 give 1.
            int ret = -1;

            if (poDetailId > 0)
            {
                if (RCP_dgvPODetail.Rows.Count > 0)
                {
                    for (int i = 0; i < RCP_dgvPODetail.Rows.Count; i++)
                    {
                        {
                            if (RCP_dgvPODetail["poDetailId", i].Value != null)
                            {
                                if (UTIL_Data.ToInt32(RCP_dgvPODetail["poDetailId", i].Value) == poDetailId)
                                {
                                    ret = i;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        //---- puchase receive cell

        private int RCP_get_dgvPurReceive_poDetailId(int rowIndex)
        {
            // Follows the same bounds rule as the PO-detail version and returns 0 when rowIndex is
            // at or past the last row.
            int ret = 0;

            if (RCP_dgvPurReceive.Rows.Count > rowIndex)
            {
                ret = UTIL_Data.ToInt32(RCP_dgvPurReceive["poDetailId", rowIndex].Value);
            }

            return ret;
        }

        private int RCP_get_dgvPurReceive_rowIndex(int poDetailId)
        {
            // Mirrors RCP_get_dgvPODetail_rowIndex on the received-items grid and returns -1 for a
            // non-positive id, an empty grid or no match; otherwise it returns the first matching
            // row.
            int ret = -1;

            if (poDetailId > 0)
            {
                if (RCP_dgvPurReceive.Rows.Count > 0)
                {
                    for (int i = 0; i < RCP_dgvPurReceive.Rows.Count; i++)
                    {
                        {
                            if (RCP_dgvPurReceive["poDetailId", i].Value != null)
                            {
                                if (UTIL_Data.ToInt32(RCP_dgvPurReceive["poDetailId", i].Value) == poDetailId)
                                {
                                    ret = i;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        private string RCP_get_receive_lot_no(int poDetailId)
        {
            // Reads the lot number recorded against the received line, using a connection opened
            // for this call alone.
            string ret = string.Empty;
            DTO_Pur_OrderDetail data = new DTO_Pur_OrderDetail();
            data.Connection = NewDbConnection();

            data.dbOpen();

            ret = data.GetReceiveLotNo(poDetailId);
            data.dbClose();

            return ret;
        }

        private string RCP_get_receive_loc_id(int poDetailId)
        {
            string ret = string.Empty;
            DTO_Pur_OrderDetail data = new DTO_Pur_OrderDetail();
            data.Connection = NewDbConnection();

            data.dbOpen();

            ret = data.GetReceiveLocId(poDetailId);
            data.dbClose();

            return ret;
        }

        private int RCP_get_receipt_rows_count(string receiptNo)
        {
            // Counts the detail lines attached to the receipt; RCP_test_vendor_enable treats any
            // count above zero as a receipt that already has lines.
            int ret = 0;
            DTO_Pur_OrderDetail data = new DTO_Pur_OrderDetail();
            data.Connection = NewDbConnection();

            data.dbOpen();

            ret = data.GetReceiptRowsCount(receiptNo);
            data.dbClose();

            return ret;
        }

        private void RCP_show_summary()
        {
            DataTable dt;

            DTO_Pur_Receipt data = new DTO_Pur_Receipt();
            data.Connection = NewDbConnection();

            data.dbOpen();

            // Reads the stored totals of the current receipt. Single quotes in the receipt number
            // are doubled so that they stay inside the quoted literal of the filter.
            dt = data.GetDataTable(new string[] { "total_amount", "total_discount_amount", "bill_discount_amount", "total_vat_amount", "total_net_amount_inc_vat" },
                     "receipt_no='" + RCP_get_rc_no().Replace("'", "''") + "'");

            // When no receipt row is found, every summary field keeps its previous text. The count
            // comes from the grid rather than the database, and the bill discount goes into an
            // editable text box, so its fallback is empty instead of "-".
            if (dt.Rows.Count > 0)
            {
                RCP_lbCount.Text                      = RCP_dgvPODetail.Rows.Count.ToString();
                RCP_lbTotalAmount.Text                = UTIL_Data.ToProperText(dt.Rows[0]["total_amount"], APP_Config.CurrencyDecimal, false, true, "-");
                RCP_lbTotalDiscountAmount.Text        = UTIL_Data.ToProperText(dt.Rows[0]["total_discount_amount"], APP_Config.CurrencyDecimal, false, true, "-");
                RCP_tbxBillDiscountAmount.Text        = UTIL_Data.ToProperText(dt.Rows[0]["bill_discount_amount"], APP_Config.CurrencyDecimal, false, true, string.Empty);
                RCP_lbTotalVatAmount.Text             = UTIL_Data.ToProperText(dt.Rows[0]["total_vat_amount"], APP_Config.CurrencyDecimal, false, true, "-");
                RCP_lbTotalNetAmountIncVat.Text       = UTIL_Data.ToProperText(dt.Rows[0]["total_net_amount_inc_vat"], APP_Config.CurrencyDecimal, false, true, "-");
            }

            data.dbClose();
        }

        private void RCP_test_vendor_enable()
        {
            // The vendor fields stay editable only while the receipt has no detail lines in the
            // database. Once any line exists, the id box, its dropdown and the name box are all
            // disabled together.
            bool result = true;
            if (RCP_get_receipt_rows_count(RCP_get_rc_no()) > 0)
                result = false;
            RCP_mccVendorId.Enabled = result;
            RCP_mcc_listVendorId.Enabled = result;
            RCP_atcVendorName.Enabled = result;

        }

        private void RCP_test_print_enable()
        {
            // Printing needs at least one received row and a receipt that is not in new mode.
            bool result = true;

            if (RCP_dgvPurReceive.Rows.Count <= 0) result = false;
            if (RCP_rcmReceipt.IsModeNew()) result = false;

            RCP_btPrint.Enabled = result;
        }

        private void RCP_test_receiveAll_button_enable()
        {
            // Receive-all needs edit mode, at least one PO-detail row and at least one open order
            // row on the selected PO. The database count is queried even when an earlier test has
            // already failed.
            bool result = true;

            if (RCP_rcmReceipt.IsModeNew()) result = false;
            if (RCP_dgvPODetail.Rows.Count <= 0) result = false;

            DTO_Pur_OrderDetail data = new DTO_Pur_OrderDetail();
            data.Connection = NewDbConnection();
            data.dbOpen();
            if (data.GetOpenOrderRowsCount(RCP_get_selected_pono()) <= 0) result = false;
            data.dbClose();

            // The button image swaps to its _x variant when the button is disabled, so the picture
            // shows the state as well as the Enabled flag.
            if (result)
                RCP_pbxReceiveAll.Image = Properties.Resources.bt_receive_whole_po;
            else
                RCP_pbxReceiveAll.Image = Properties.Resources.bt_receive_whole_po_x;

            RCP_pbxReceiveAll.Enabled = result;
        }

        private void RCP_test_returnAll_button_enable()
        {
            // Return-all needs a receipt that is not in new mode and at least one received row; no
            // database check is made.
            bool result = true;

            if (RCP_rcmReceipt.IsModeNew()) result = false;
            if (RCP_dgvPurReceive.Rows.Count <= 0) result = false;

            if (result)
                RCP_pbxReturnAll.Image = Properties.Resources.bt_return_whole_receive;
            else
                RCP_pbxReturnAll.Image = Properties.Resources.bt_return_whole_receive_x;

            RCP_pbxReturnAll.Enabled = result;
        }

        private void RCP_change_receiptNumber()
        {
            DTO_Pur_Receipt data = new DTO_Pur_Receipt();
            data.Connection = NewDbConnection();

            data.dbOpen();

            // Whether the typed receipt number exists picks the mode: a known receipt gets dark
            // blue text and edit mode, and any other number gets red text and a fresh new-mode
            // form.
            if (data.PurchaseReceiptExists(RCP_get_rc_no()))
            {
                RCP_mccRcNo.ForeColor = Color.DarkBlue;
                RCP_switch_to_edit_mode();
            }
            else
            {
                RCP_mccRcNo.ForeColor = Color.Red;
                RCP_switch_to_new_mode();
            }

            data.dbClose();
            
            // Runs after either mode switch and after the connection is closed, so the
            // received-items grid options are set for the final mode.
            RCP_test_option_of_dgvPurReceive();
        }

        private void RCP_set_enable_rc()
        {
            RCP_mccVendorId.Enabled = true;
            RCP_mcc_listVendorId.Enabled = true;
            RCP_atcVendorName.Enabled = true;
            RCP_dtpReceiptDate.Enabled = true;
            RCP_dtpReceiptTime.Enabled = true;
            RCP_dtpPayDueDate.Enabled = true;
        }

        private void RCP_set_enable_po_panel()
        {
            RCP_panel_po.Enabled = true;
        }

        private void RCP_set_enable_dgv_po_detail()
        {
            RCP_dgvPODetail.Enabled = true;
            RCP_dgvPODetail.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
        }

        private void RCP_set_disable_rc()
        {
            RCP_mccVendorId.Enabled = false;
            RCP_mcc_listVendorId.Enabled = false;
            RCP_atcVendorName.Enabled = false;
            RCP_dtpReceiptDate.Enabled = false;
            RCP_dtpReceiptTime.Enabled = false;
            RCP_dtpPayDueDate.Enabled = false;
        }

        private void RCP_set_disable_po_panel()
        {
            RCP_panel_po.Enabled = false;
        }

        private void RCP_set_disable_dgv_po_detail()
        {
            RCP_dgvPODetail.Enabled = false;
            RCP_dgvPODetail.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
        }

        private void RCP_set_new_form()
        {
            DTO_Pur_Receipt data = new DTO_Pur_Receipt();
            data.Connection = NewDbConnection();

            data.dbOpen();

            // Refreshes isVatRegistrant before it is used below to show or hide the VAT-registered
            // label.
            read_isVatRegistrant();

            // button
            RCP_SwitchOn_radPurchaseOrder_CheckedChanged = false;
            // Both order-type switches are off while purchase order is checked, and both are
            // turned back on before the rest of the reset runs.
            RCP_SwitchOn_radConsignOrder_CheckedChanged = false;
            RCP_radPurchaseOrder.Checked = true;
            RCP_SwitchOn_radPurchaseOrder_CheckedChanged = true;
            RCP_SwitchOn_radConsignOrder_CheckedChanged = true;

            // text box
            RCP_mccRcNo.Text = data.NewDocNumber();

            RCP_mcc_listRcNo.Off();

            // The header fields are enabled, but the PO panel and the detail grid stay disabled in
            // new mode; receive-all and print also start disabled.
            RCP_set_enable_rc();
            RCP_set_disable_po_panel();
            RCP_set_disable_dgv_po_detail();

            RCP_btRcDelete.Visible = false;
            RCP_btSaveNew.Visible = true;
            RCP_pbxReceiveAll.Enabled = false;
            RCP_btPrint.Enabled = false;

            // The date and bill-discount change switches are off while the default values are
            // written and back on afterwards, so resetting these fields runs with those switches
            // off.
            RCP_SwitchOn_dtpReceiptDate_ValueChanged = false;
            RCP_SwitchOn_dtpPayDueDate_ValueChanged = false;
            RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = false;

            RCP_lbIsVATregisteredBill.Visible = isVatRegistrant;
            RCP_mccVendorId.Text = string.Empty;
            RCP_atcVendorName.Text = string.Empty;
            RCP_tbxRefNo.Text = string.Empty;
            RCP_dtpReceiptDate.Value = System.DateTime.Today;
            RCP_dtpPayDueDate.Value = System.DateTime.Today;

            // "-" marks an empty summary label, while the bill discount box is blanked instead,
            // matching RCP_show_summary.
            RCP_lbCount.Text = "-";
            RCP_lbTotalAmount.Text = "-";
            RCP_lbTotalDiscountAmount.Text = "-";
            RCP_tbxBillDiscountAmount.Text = string.Empty;
            RCP_lbTotalVatAmount.Text = "-";
            RCP_lbTotalNetAmountIncVat.Text = "-";

            RCP_SwitchOn_dtpReceiptDate_ValueChanged = true;
            RCP_SwitchOn_dtpPayDueDate_ValueChanged = true;
            RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = true;

            data.dbClose();

            // The received rows are cleared here, so RCP_test_print_enable, called next by
            // RCP_switch_to_new_mode, sees an empty grid and disables printing.
            RCP_dgvPurReceive.Rows.Clear();
        }

        private void RCP_switch_to_new_mode()
        {
            // The mode is set before the form is rebuilt and the buttons are tested, because the
            // print, receive-all and return-all tests each disable their button in new mode.
            RCP_rcmReceipt.SetModeNew();
            RCP_set_new_form();
            RCP_set_selectedPoNo_label();
            RCP_test_print_enable();
            RCP_test_receiveAll_button_enable();
            RCP_test_returnAll_button_enable();
        }

        private void RCP_set_edit_form()
        {
            DTO_Pur_Receipt data = new DTO_Pur_Receipt();
            data.Connection = NewDbConnection();

            data.dbOpen();

            // check receipt exists
            if (data.PurchaseReceiptExists(RCP_get_rc_no()))
            {
                // The header controls are enabled first and RCP_test_vendor_enable runs after
                // them, so the vendor fields end up disabled whenever the receipt already has
                // lines.
                RCP_set_enable_rc();
                RCP_set_enable_po_panel();
                RCP_set_enable_dgv_po_detail();
                RCP_btRcDelete.Visible = true;
                RCP_btSaveNew.Visible = false;
                // Receive-all is enabled here, but RCP_test_receiveAll_button_enable re-tests it
                // when this runs through RCP_switch_to_edit_mode.
                RCP_pbxReceiveAll.Enabled = true;
                RCP_test_vendor_enable();

                // The receipt data is loaded before the PO grid is reloaded, and the
                // received-items grid is reloaded last.
                RCP_load_receive_data();

                RCP_reload_dgvPO(true);

                RCP_reload_dgvPurReceive();
            }
            else
            {
                // When the receipt is not found, the form falls back to new mode. That call sets
                // new mode itself, so the tests that follow in RCP_switch_to_edit_mode see new
                // mode.
                RCP_switch_to_new_mode();
            }

            data.dbClose();
        }

        private void RCP_switch_to_edit_mode()
        {
            // Edit mode is set before the form loads, for the same reason as in new mode: the
            // button tests after it read the mode.
            RCP_rcmReceipt.SetModeEdit();
            RCP_set_edit_form();            
            RCP_set_selectedPoNo_label();
            RCP_test_print_enable();
            RCP_test_receiveAll_button_enable();
            RCP_test_returnAll_button_enable();
        }

        // radiobutton orderTypeChanged
        private bool RCP_save_orderType()
        {
            bool ret = false;
            DTO_Pur_Receipt data = new DTO_Pur_Receipt();
            data.Connection = NewDbConnection();

            data.dbOpen();

            // The order type is stored as "C" for consignment and "P" for purchase.
            ret = data.SetOrderType(RCP_get_rc_no(), (RCP_radConsignOrder.Checked) ? "C" : "P");

            data.dbClose();

            return ret;
        }

        private bool RCP_save_vendor()
        {
            bool ret = false;
            DTO_Pur_Receipt data = new DTO_Pur_Receipt();
            data.Connection = NewDbConnection();

            data.dbOpen();

            // Writes the vendor id from the text box onto the current receipt; the selection
            // handlers in this file call it only in edit mode.
            ret = data.SetVendorId(RCP_get_rc_no(), RCP_get_vendor_id());

            data.dbClose();

            return ret;
        }

        private void RCP_build_mccRcNo()
        {
            // The three fill weights, three selected fields and three headers line up by position:
            // receipt number, vendor id and reference number.
            float[] fillWeight = { 100, 80, 120 };

            string[] autoCompleteField = new string[] { "pur_receipt" };
            string[] selectFields = new string[] { "receipt_no", "vendor_id", "ref_no" };
            string joinCriteria = "";
            string[] filterField = new string[] { "receipt_no" };
            string[] keyField = new string[] { "receipt_no" };

            // The combo box takes the text box by ref and is configured here; RCP_finalset_mccRcNo
            // has to run afterwards to add it to the form's controls.
            RCP_mcc_listRcNo = new CTL_MultiColumnsComboBox(ref RCP_mccRcNo, autoCompleteField, selectFields, joinCriteria, filterField, keyField);
            RCP_mcc_listRcNo.ColumnsFillWeight = fillWeight;
            RCP_mcc_listRcNo.AutoCompleteSelected += RCP_mcc_listRcNo_AutoCompleteSelected;
            RCP_mcc_listRcNo.DisplayedColumnIndex = 0;
            RCP_mcc_listRcNo.ManageDelay = false;
            RCP_mcc_listRcNo.Size = new Size(360, 170);
            RCP_mcc_listRcNo.ColumnHeaders = new string[3] { "ใบรับสินค้า", "รหัสผู้ขาย", "เอกสารอ้างอิง" };
            RCP_mcc_listRcNo.AllowEdit = false;
            RCP_mcc_listRcNo.FocusTextBoxAfterSelection = false;
            RCP_mcc_listRcNo.BackColor = Color.Lavender;
            RCP_mcc_listRcNo.ForeColor = Color.DarkBlue;
        }

        private void RCP_mcc_listRcNo_AutoCompleteSelected()
        {
            // After a receipt is picked, focus moves to the PO grid.
            RCP_dgvPO.Focus();
        }

        private void RCP_finalset_mccRcNo()
        {
            this.Controls.Add(RCP_mcc_listRcNo);
        }

        private void RCP_build_mccVendorId()
        {
            float[] fillWeight = { 25, 75 };

            // Vendors are inner-joined to persons on vendor_id and person_id, limited by the
            // criterion NOT b.is_suppress, and filtered and keyed on a.vendor_id.
            string[] autoCompleteField = new string[] { "pur_vendor", "sys_person" };
            string[] mappingField = new string[] { "vendor_id", "person_id" };
            JoinType[] joinType = new JoinType[] { JoinType.Inner };
            string[] selectFields = get_vendor_id_filter_select_fields();
            string criteria = "NOT b.is_suppress";
            string[] filterField = new string[] { "a.vendor_id" };
            string[] keyField = new string[] { "a.vendor_id" };

            RCP_mcc_listVendorId = new CTL_MultiColumnsComboBox(ref RCP_mccVendorId, autoCompleteField, mappingField, joinType, selectFields, criteria, filterField, keyField);
            RCP_mcc_listVendorId.ColumnsFillWeight = fillWeight;
            RCP_mcc_listVendorId.AutoCompleteSelected += RCP_mcc_listVendorId_AutoCompleteSelected;
            RCP_mcc_listVendorId.DisplayedColumnIndex = 0;
            RCP_mcc_listVendorId.ManageDelay = false;
            RCP_mcc_listVendorId.Size = new Size(420, 130);
            RCP_mcc_listVendorId.AllowEdit = false;
            RCP_mcc_listVendorId.FocusTextBoxAfterSelection = false; 
        }

        private void RCP_mcc_listVendorId_AutoCompleteSelected()
        {
            // In edit mode the new vendor is saved to the receipt at once. In either mode the PO
            // list is reloaded and the label and button states are re-tested before focus moves to
            // the reference box.
            if (RCP_rcmReceipt.IsModeEdit())
            {
                RCP_save_vendor();
            }
            RCP_reload_dgvPO(true);

            RCP_set_selectedPoNo_label();
            RCP_test_print_enable();
            RCP_test_receiveAll_button_enable();

            RCP_tbxRefNo.Focus();
        }

        private void RCP_finalset_mccVendorId()
        {
            // Selecting a vendor id copies column 1 of the chosen row into the vendor name box and
            // hands over the name autocomplete. Both controllers must already be built, since each
            // finalset step passes one to the other.
            TextBox[] fillField = new TextBox[1] { RCP_atcVendorName };
            int[] fillColumnIndex = new int[1] { 1 };
            CTL_AutoComplete[] fillController = new CTL_AutoComplete[1] { RCP_atc_listVendorName };
            RCP_mcc_listVendorId.SetTarget(fillField, fillColumnIndex, fillController);
            this.Controls.Add(RCP_mcc_listVendorId);
        }

        private void RCP_build_atcVendorName()
        {
            float[] fillWeight = { 25, 75 };

            string[] autoCompleteField = new string[] { "pur_vendor", "sys_person" };
            string[] mappingField = new string[] { "vendor_id", "person_id" };
            JoinType[] joinType = new JoinType[] { JoinType.Inner };
            string[] selectFields = get_vendor_id_filter_select_fields();
            string criteria = "NOT b.is_suppress";
            string[] filterField = new string[] { "vendor_name" };
            string[] keyField = new string[] { get_vendor_name_field() };

            // Uses the same vendor join as the id lookup but is filtered and keyed on the vendor
            // name and shows column 1; unlike the id combo, ManageDelay is on and
            // SearchFromFirstChar is off.
            RCP_atc_listVendorName = new CTL_AutoComplete(ref RCP_atcVendorName, autoCompleteField, mappingField, joinType, selectFields, criteria, filterField, keyField);
            RCP_atc_listVendorName.ColumnsFillWeight = fillWeight;
            RCP_atc_listVendorName.AutoCompleteSelected += RCP_atc_listVendorName_AutoCompleteSelected;
            RCP_atc_listVendorName.DisplayedColumnIndex = 1;
            RCP_atc_listVendorName.ManageDelay = true;
            RCP_atc_listVendorName.Size = new Size(420, 130);
            RCP_atc_listVendorName.SearchFromFirstChar = false;
            RCP_atc_listVendorName.FocusTextBoxAfterSelection = false;
        }

        private void RCP_atc_listVendorName_AutoCompleteSelected()
        {
            // Like the id selection, this saves the vendor in edit mode and reloads the PO list,
            // but it does not re-test the label or the buttons.
            if (RCP_rcmReceipt.IsModeEdit())
            {
                RCP_save_vendor();
            }
            RCP_reload_dgvPO(true);
            RCP_tbxRefNo.Focus();
        }

        private void RCP_finalset_atcVendorName()
        {
            TextBox[] fillField = new TextBox[1] { RCP_mccVendorId };
            // The array keeps its default value, so the vendor id box is filled from column 0 of
            // the chosen row.
            int[] fillColumnIndex = new int[1];
            CTL_AutoComplete[] fillController = new CTL_AutoComplete[1] { RCP_mcc_listVendorId };
            RCP_atc_listVendorName.SetTarget(fillField, fillColumnIndex, fillController);
            this.Controls.Add(RCP_atc_listVendorName);
        }

        private void RCP_build_mcc_location()
        {
            float[] fillWeight = { 25, 75 };

            string[] autoCompleteField = new string[] { "inv_location" };
            string[] selectFields = new string[] { "loc_id", "loc_name" };
            // Only locations not marked suppressed are offered, and they are filtered and keyed on
            // loc_id.
            string criteria = "NOT is_suppress";
            string[] filterField = new string[] { "loc_id" };
            string[] keyField = new string[] { "loc_id" };

            RCP_ctlMccLocation = new CTL_MultiColumnsComboBox(ref RCP_mccLocation, autoCompleteField, selectFields, criteria, filterField, keyField);
            RCP_ctlMccLocation.ColumnsFillWeight = fillWeight;
            RCP_ctlMccLocation.AutoCompleteSelected += RCP_ctlMccLocation_AutoCompleteSelected;
            RCP_ctlMccLocation.DisplayedColumnIndex = 0;
            RCP_ctlMccLocation.ManageDelay = false;
            RCP_ctlMccLocation.Size = new Size(360, 120);
            RCP_ctlMccLocation.AllowEdit = false;
            RCP_ctlMccLocation.FocusTextBoxAfterSelection = false;
        }

        private void RCP_finalset_mcc_location()
        {
            this.Controls.Add(RCP_ctlMccLocation);
        }

        private void RCP_ctlMccLocation_AutoCompleteSelected()
        {
            DTO_Sys_Config sysConfig = new DTO_Sys_Config();
            sysConfig.Connection = NewDbConnection();

            sysConfig.dbOpen();

            // The chosen location is saved to system configuration as the receive location, and
            // the result of the write is not checked; focus then moves to the receipt time.
            sysConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_receiveLocation, RCP_mccLocation.Text);

            sysConfig.dbClose();

            RCP_dtpReceiptTime.Focus();
        }
    }
}
