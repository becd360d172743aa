/*
 * Event handlers and helpers for a multi-tab purchasing screen. They cover stock-list filtering on
 * the reject tab, shortcut keys routed to the active tab, and bill-level discount editing on the
 * receipt tab. They also handle lot and expiry edits in the receipt grid, a vendor-id check on the
 * payment tab, and setup of the vendor tab. Handlers share two kinds of form state: RCP_SwitchOn_*
 * flags, which suppress TextChanged or validation handlers while code writes to a control, and
 * old-value fields captured on Enter and compared on Leave. The discount Leave handlers open a
 * connection and a transaction, then update the receipt, rebuild line amounts, recalculate totals
 * and cost, commit or roll back, and reload the grids only on success.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Globalization;

using Npgsql;
using NpgsqlTypes;

namespace BradeLix {
    public partial class FormSPM : UI_Screen {

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal built
        /// by string concatenation; for example O'Neil becomes O''Neil, and null input returns
        /// null.
        /// </summary>
        private static string EscapeSqlText(string value) {
            return (value == null) ? null : value.Replace("'", "''");
        }

        #region Event(s) --------------------------------------------------

        // RJC ------------------------------------------------------------

        private void RJC_tbxTextSearch_TextChanged(object sender, EventArgs e) {
            // Every keystroke in the search box reloads the stock list.
            RJC_reload_dgvStockList();
        }

        private void RJC_tbxTextSearch_KeyDown(object sender, KeyEventArgs e) {
            // On Return, focus moves to the stock grid. If a row is selected, its itemCode cell
            // becomes current so arrow keys start from that row.
            if (e.KeyCode == Keys.Return) {
                RJC_dgvStockList.Focus();

                if (UTIL_DataGridViewHelper.HasRowSelected(ref RJC_dgvStockList, "itemCode")) {
                    RJC_dgvStockList.CurrentCell = RJC_dgvStockList.SelectedRows[0].Cells["itemCode"];
                }
            }
        }

        private void RJC_cboFilterItemType_SelectedIndexChanged(object sender, EventArgs e) {
            // The flag lets code that fills or resets this combo change its selection without
            // triggering the med-type test or a reload.
            if (RJC_SwitchOn_cboFilterItemType_SelectedIndexChanged) {
                bool isMedType = false;
                string selectedFilterItemType = RJC_get_selected_filterItemType();
                DTO_ItemType dtoItemType = new DTO_ItemType();
                // Uses its own connection, opened here and closed after the two lookups,
                // independent of any form-level transaction.
                dtoItemType.Connection = NewDbConnection();
                dtoItemType.dbOpen();
                bool hasIsDrugTypeRow = dtoItemType.HasIsDrugTypeRow();

                // With "*" selected, the med-type filter is enabled when HasIsDrugTypeRow is true.
                // For any other non-empty type, it depends on GetIsDrugType for that type. An
                // empty selection leaves isMedType false, so the med-type controls are disabled.
                if (selectedFilterItemType == "*" && hasIsDrugTypeRow) {
                    isMedType = true;
                } else
                    if (selectedFilterItemType != String.Empty) {
                        if (dtoItemType.GetIsDrugType(selectedFilterItemType)) {
                            isMedType = true;
                        }
                    }

                dtoItemType.dbClose();

                // The label and the combo are enabled together, and the list reloads after the
                // enablement changes.
                RJC_lbFilterMedType.Enabled = isMedType;
                RJC_cboFilterMedType.Enabled = isMedType;

                RJC_reload_dgvStockList();
            }
        }

        private void RJC_cboFilterMedType_SelectedIndexChanged(object sender, EventArgs e) {
            // Guarded by its own switch flag so programmatic changes to the med-type combo do not
            // reload the list.
            if (RJC_SwitchOn_cboFilterMedType_SelectedIndexChanged) {
                RJC_reload_dgvStockList();
            }
        }

        private void RJC_cbxHideSuppressItem_CheckedChanged(object sender, EventArgs e) {
            RJC_reload_dgvStockList();
        }

        private void RJC_tsmiSortItemAsc_Click(object sender, EventArgs e) {
            RJC_dgvStockListSortItemAsc();
        }

        private void RJC_tsmiSortItemDesc_Click(object sender, EventArgs e) {
            RJC_dgvStockListSortItemDesc();
        }

        private void RJC_tsmiSortNameAsc_Click(object sender, EventArgs e) {
            RJC_dgvStockListSortNameAsc();
        }

        private void RJC_tsmiSortNameDesc_Click(object sender, EventArgs e) {
            RJC_dgvStockListSortNameDesc();
        }

        private void RJC_atcVendorName_Enter(object sender, EventArgs e) {
            RJC_lbTipVendorName.Visible = true;
        }

        private void RJC_atcVendorName_Leave(object sender, EventArgs e) {
            RJC_lbTipVendorName.Visible = false;
        }

        private void tabPageRJC_Click(object sender, EventArgs e) {
            // Clicking the reject tab page while the reject record is still in new mode shows the
            // create-reject warning.
            if (RJC_rcmReject.IsModeNew()) {
                 RJC_show_warn_msg_createReject();
            }
        }

        private void RJC_tbxQty_KeyDown(object sender, KeyEventArgs e) {
            // Return in the quantity box moves focus to the add-row button, so Enter then Enter
            // adds the row.
            if (e.KeyCode == Keys.Return)
                RJC_btAddRow.Focus();
        }

        // -------------------------------------

        private void tabControl1_KeyUp(object sender, KeyEventArgs e) {
            // Key-up on the tab control is routed by the selected tab's name to that tab's
            // shortcut handler. Tabs not listed here get no shortcuts.
            string selectedTabName = tabControl1.SelectedTab.Name;

            switch (selectedTabName) {
                case "tabPageVND":
                    VND_ShortCutKey_Excecute(e);
                    break;
                case "tabPageORD":
                    ORD_ShortCutKey_Excecute(e);
                    break;
                case "tabPageRCP":
                    RCP_ShortCutKey_Excecute(e);
                    break;
                case "tabPageRJC":
                    RJC_ShortCutKey_Excecute(e);
                    break;
                default:
                    break;
            }
        }

        private void RCP_tbxBillDiscountRate_Enter(object sender, EventArgs e) {
            // Saves the text as it was on entry so the Leave handler can skip all database work
            // when the value did not change.
            RCP_old_tbxBillDiscountRate = RCP_tbxBillDiscountRate.Text;
        }

        private void RCP_tbxBillDiscountRate_TextChanged(object sender, EventArgs e) {
            // The flag is cleared whenever code writes the formatted rate back, so validation runs
            // only on user edits.
            if (RCP_SwitchOn_tbxBillDiscountRate_TextChanged) {

                if (UTIL_ControlHelper.TextBoxDecimalValidate(ref RCP_tbxBillDiscountRate, ref RCP_prevBillDiscountRate)) {
                }
            }
        }

        private void RCP_tbxBillDiscountRate_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Return acts like Tab: it moves to the next tab-stop control, searching nested
                // containers and wrapping at the end.
                SelectNextControl(((Control)sender), true, true, true, true);
            }
        }

        private void RCP_tbxBillDiscountRate_Leave(object sender, EventArgs e) {
            try {
                // Both texts are compared as decimals, so "5" and "5.00" count as equal and
                // nothing is saved.
                decimal oldValue = UTIL_Data.ToDecimal(RCP_old_tbxBillDiscountRate);
                decimal newValue = UTIL_Data.ToDecimal(RCP_tbxBillDiscountRate.Text);

                // Recalculation runs only when the receipt grid has rows. With no rows, the rate
                // box is cleared and the stored rate is set to 0 instead.
                if (RCP_dgvPurReceive.Rows.Count > 0) {
                    if (newValue != oldValue) {
                        bool result = true;

                        // The form-level Connection and Transaction are shared by all three data
                        // objects below, so every update in this edit commits or rolls back as one
                        // unit.
                        Connection = NewDbConnection();
                        dbOpen();

                        Transaction = Connection.BeginTransaction();

                        VO_PurReceive voPurRec = new VO_PurReceive();
                        voPurRec.Connection = Connection;
                        voPurRec.SetTransaction(Transaction);

                        DTO_Pur_Receipt dtoRec = new DTO_Pur_Receipt();
                        dtoRec.Connection = Connection;
                        dtoRec.SetTransaction(Transaction);

                        DTO_Pur_OrderDetail dtoPoDt = new DTO_Pur_OrderDetail();
                        dtoPoDt.Connection = Connection;
                        dtoPoDt.SetTransaction(Transaction);

                        try {
                            // The pre-discount total and the line-level discount total are read
                            // back from their display labels, not from the database.
                            decimal totalCostExcVatBeforeDiscount = UTIL_Data.ToDecimal(RCP_lbTotalAmount.Text);
                            decimal billDiscountAmount = UTIL_Data.ToDecimal(RCP_lbTotalDiscountAmount.Text);
                            decimal billDiscountRate = UTIL_Data.ToDecimal(RCP_tbxBillDiscountRate.Text);
                            decimal totalBillDiscountAmount = 0;

                            //*** เลือก discount mode ที่ bill level
                            if (billDiscountRate > 0) {
                                // The bill discount applies to the total after line discounts.
                                // Example: total 1000, line discounts 100, rate 5 gives (1000 -
                                // 100) * 5 / 100 = 45, rounded to CurrencyDecimal places.
                                totalBillDiscountAmount = Math.Round(
                                    (totalCostExcVatBeforeDiscount - billDiscountAmount) * billDiscountRate / 100,
                                    APP_Config.CurrencyDecimal);
                                RCP_BillDiscountMode = DiscountMode.ByRate;
                            } else {
                                // A rate of zero or less clears the bill discount amount and sets
                                // the mode to NotSet.
                                totalBillDiscountAmount = 0;
                                RCP_BillDiscountMode = DiscountMode.NotSet;
                            }
                            //***

                            dtoRec.SetValue("bill_discount_rate", billDiscountRate);
                            // The rate, the derived amount and the mode text are staged together,
                            // then written in one update.
                            dtoRec.SetValue("bill_discount_amount", totalBillDiscountAmount);
                            dtoRec.SetValue("bill_discount_mode", Enum.DiscountModeToText(RCP_BillDiscountMode));

                            // The update targets the current receipt number with quotes escaped. A
                            // negative return counts as failure and prevents the later steps.
                            if (dtoRec.Update("receipt_no='" + EscapeSqlText(RCP_get_rc_no()) + "'") < 0)
                                result = false;

                            if (result) {
                                // Three steps run in order, each only if every earlier step
                                // succeeded: rebuild line amounts for the new bill discount,
                                // recalculate the receipt totals, then recalculate cost.
                                if (!voPurRec.RebuildAmount_After_BillDiscountAmount_Changed(RCP_get_rc_no()))
                                    result = false;
                            }

                            if (result) {
                                if (!voPurRec.RecalcPurReceiveTotalAmount(RCP_get_rc_no()))
                                    result = false;
                            }

                            if (result) {
                                if (!voPurRec.RecalcCost(RCP_get_rc_no()))
                                    result = false;
                            }

                            // The switch is turned off while the rate is rewritten in its display
                            // format, so TextChanged validation does not run on this programmatic
                            // change.
                            RCP_SwitchOn_tbxBillDiscountRate_TextChanged = false;
                            RCP_tbxBillDiscountRate.Text = UTIL_Data.ToProperText(billDiscountRate, APP_Config.DiscountRateDecimal, false, false, "");
                            RCP_SwitchOn_tbxBillDiscountRate_TextChanged = true;

                            // The amount box gets the derived amount, with its own switch turned
                            // off for the same reason.
                            RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = false;
                            RCP_tbxBillDiscountAmount.Text = UTIL_Data.ToProperText(totalBillDiscountAmount, APP_Config.CurrencyDecimal, false, false, "");
                            RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = true;

                            // VAT and net totals are read through dtoRec inside the open
                            // transaction, so they include the updates just made.
                            RCP_lbTotalVatAmount.Text = UTIL_Data.ToProperText(dtoRec.GetTotalVatAmount(RCP_get_rc_no()),
                                APP_Config.CurrencyDecimal, false, true, "-");
                            RCP_lbTotalNetAmountIncVat.Text = UTIL_Data.ToProperText(dtoRec.GetTotalNetAmountIncVat(RCP_get_rc_no()),
                                APP_Config.CurrencyDecimalShow, false, true, "-");
                        } catch {
                            // Any exception in the calculation or update steps turns into a
                            // rollback and an error message, not an unhandled error.
                            result = false;
                        }

                        if (result) {
                            Transaction.Commit();
                        } else {
                            Transaction.Rollback();
                            MessageBox.Show("ไม่สามารถทำรายการได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        // Runs after either commit or rollback, before the grids are reloaded.
                        ClearTransaction();

                        if (result) {
                            // The receipt grid, its options, the PO detail options and the PO
                            // detail grid are refreshed only after a successful commit.
                            RCP_reload_dgvPurReceive();
                            RCP_test_option_of_dgvPurReceive();
                            RCP_test_option_of_dgvPoDetail();
                            RCP_test_to_reload_dgvPODetail();
                        }
                    }
                } else {
                    RCP_SwitchOn_tbxBillDiscountRate_TextChanged = false;
                    RCP_tbxBillDiscountRate.Text = "";
                    RCP_SwitchOn_tbxBillDiscountRate_TextChanged = true;

                    DTO_Pur_Receipt dto = new DTO_Pur_Receipt();
                    dto.Connection = NewDbConnection();
                    dto.dbOpen();
                    dto.SetBillDiscountRate(RCP_get_rc_no(), 0);
                    dto.dbClose();
                }
            } catch {
                // Catches errors outside the inner transaction block, such as opening the
                // connection or the no-rows reset, and shows a warning.
                MessageBox.Show("พบข้อผิดพลาด! ไม่สามารบันทึกข้อมูลอัตราส่วนลดได้", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void RCP_tbxBillDiscountRate_KeyPress(object sender, KeyPressEventArgs e) {
            // Marks the Enter character as handled so the text box does not process it. Moving
            // focus is done in KeyDown.
            if (e.KeyChar == (char)13) {
                e.Handled = true;
            }
        }

        private void RCP_tbxBillDiscountRate_DoubleClick(object sender, EventArgs e) {
            // ให้ทำทุกครั้งที่มีการ DoubleClick ไม่ต้องรอเช็คเงื่อนไข เพราะอาจจะมีการเปลี่ยน discount mode หรือไม่มี เลยก็ได้
            DTO_Pur_Receipt dto = new DTO_Pur_Receipt();
            // Writes only the mode, on a separate short-lived connection with no transaction.
            dto.Connection = NewDbConnection();
            dto.dbOpen();

            // Selects rate mode for the bill discount whether or not the rate changes later.
            dto.SetValue("bill_discount_mode", Enum.DiscountModeToText(DiscountMode.ByRate));

            // The in-memory mode follows the database only when the update returns a non-negative
            // result.
            if (dto.Update("receipt_no='" + EscapeSqlText(RCP_get_rc_no()) + "'") >= 0)
                RCP_BillDiscountMode = DiscountMode.ByRate;

            dto.dbClose();
        }

        private void RCP_tbxBillDiscountAmount_Enter(object sender, EventArgs e) {
            // Saves the amount text on entry for the change check in Leave.
            RCP_old_tbxBillDiscountAmount = RCP_tbxBillDiscountAmount.Text;
        }

        private void RCP_tbxBillDiscountAmount_TextChanged(object sender, EventArgs e) {
            if (RCP_SwitchOn_tbxBillDiscountAmount_TextChanged) {
                // The same flag pattern as the rate box: validation is skipped while code writes a
                // formatted amount.
                if (UTIL_ControlHelper.TextBoxDecimalValidate(ref RCP_tbxBillDiscountAmount, ref RCP_prevBillDiscountAmount)) {
                }
            }
        }

        private void RCP_tbxBillDiscountAmount_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SelectNextControl(((Control)sender), true, true, true, true);
            }
        }

        /// <summary>
        /// Mirrors the rate handler, except that the user enters the amount and the rate is derived
        /// from it. The same transaction, three recalculation steps, commit-or-rollback and reload
        /// apply.
        /// </summary>
        private void RCP_tbxBillDiscountAmount_Leave(object sender, EventArgs e) {
            try {
                decimal oldValue = UTIL_Data.ToDecimal(RCP_old_tbxBillDiscountAmount);
                decimal newValue = UTIL_Data.ToDecimal(RCP_tbxBillDiscountAmount.Text);

                if (RCP_dgvPurReceive.Rows.Count > 0) {
                    if (newValue != oldValue) {
                        bool result = true;

                        Connection = NewDbConnection();
                        dbOpen();

                        Transaction = Connection.BeginTransaction();

                        VO_PurReceive voPurRec = new VO_PurReceive();
                        voPurRec.Connection = Connection;
                        voPurRec.SetTransaction(Transaction);

                        DTO_Pur_Receipt dtoRec = new DTO_Pur_Receipt();
                        dtoRec.Connection = Connection;
                        dtoRec.SetTransaction(Transaction);

                        DTO_Pur_OrderDetail dtoPoDt = new DTO_Pur_OrderDetail();
                        dtoPoDt.Connection = Connection;
                        dtoPoDt.SetTransaction(Transaction);

                        try {
                            // The same label-derived base as the rate handler. The amount entered
                            // here replaces the rate as the input.
                            decimal totalCostExcVatBeforeDiscount = UTIL_Data.ToDecimal(RCP_lbTotalAmount.Text);
                            decimal billDiscountAmount = UTIL_Data.ToDecimal(RCP_lbTotalDiscountAmount.Text);
                            decimal billDiscountRate = 0;
                            decimal totalBillDiscountAmount = UTIL_Data.ToDecimal(RCP_tbxBillDiscountAmount.Text);

                            //*** เลือก discount mode ที่ bill level
                            if (totalBillDiscountAmount > 0) {
                                // Example: total 1000, line discounts 100, amount 45 gives 45 *
                                // 100 / 900 = 5, rounded to DiscountRateDecimal places. If the
                                // base is zero while the amount is positive, the division throws
                                // and the inner catch rolls back.
                                billDiscountRate = Math.Round(totalBillDiscountAmount * 100 / 
                                    (totalCostExcVatBeforeDiscount - billDiscountAmount),
                                    APP_Config.DiscountRateDecimal);
                                RCP_BillDiscountMode = DiscountMode.ByAmount;
                            } else {
                                // An amount of zero or less resets the rate to 0 and the mode to
                                // NotSet, and that amount is still stored as entered.
                                billDiscountRate = 0;
                                RCP_BillDiscountMode = DiscountMode.NotSet;
                            }
                            //***

                            dtoRec.SetValue("bill_discount_rate", billDiscountRate);
                            dtoRec.SetValue("bill_discount_amount", totalBillDiscountAmount);
                            dtoRec.SetValue("bill_discount_mode", Enum.DiscountModeToText(RCP_BillDiscountMode));
                            
                            // The receipt row is selected by its escaped receipt number. A
                            // negative result stops the remaining steps.
                            if (dtoRec.Update("receipt_no='" + EscapeSqlText(RCP_get_rc_no()) + "'") < 0)
                                result = false;

                            if (result) {
                                // The same ordered rebuild, total and cost recalculation as for a
                                // rate change, each gated on the previous step.
                                if (!voPurRec.RebuildAmount_After_BillDiscountAmount_Changed(RCP_get_rc_no()))
                                    result = false;
                            }

                            if (result) {
                                if (!voPurRec.RecalcPurReceiveTotalAmount(RCP_get_rc_no()))
                                    result = false;
                            }

                            if (result) {
                                if (!voPurRec.RecalcCost(RCP_get_rc_no()))
                                    result = false;
                            }

                            // Both boxes are rewritten with their switches off, so the derived
                            // rate and the formatted amount do not trigger validation.
                            RCP_SwitchOn_tbxBillDiscountRate_TextChanged = false;
                            RCP_tbxBillDiscountRate.Text = UTIL_Data.ToProperText(billDiscountRate, APP_Config.DiscountRateDecimal, false, false, "");
                            RCP_SwitchOn_tbxBillDiscountRate_TextChanged = true;

                            RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = false;
                            RCP_tbxBillDiscountAmount.Text = UTIL_Data.ToProperText(totalBillDiscountAmount,
                                APP_Config.CurrencyDecimal, false, false, "");
                            RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = true;

                            // Totals are read inside the transaction, so they reflect this edit
                            // before the commit.
                            RCP_lbTotalVatAmount.Text = UTIL_Data.ToProperText(dtoRec.GetTotalVatAmount(RCP_get_rc_no()),
                                APP_Config.CurrencyDecimal, false, true, "-");
                            RCP_lbTotalNetAmountIncVat.Text = UTIL_Data.ToProperText(dtoRec.GetTotalNetAmountIncVat(RCP_get_rc_no()),
                                APP_Config.CurrencyDecimalShow, false, true, "-");
                        } catch {
                            // Any failure in the calculation path leads to a rollback and the
                            // error message.
                            result = false;
                        }

                        if (result) {
                            Transaction.Commit();
                        } else {
                            Transaction.Rollback();
                            MessageBox.Show("ไม่สามารถทำรายการได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        // Called after either commit or rollback.
                        ClearTransaction();

                        if (result) {
                            // Dependent grids refresh only on success. After a rollback, the grids
                            // stay as they were.
                            RCP_reload_dgvPurReceive();
                            RCP_test_option_of_dgvPurReceive();
                            RCP_test_option_of_dgvPoDetail();
                            RCP_test_to_reload_dgvPODetail();
                        }
                    }
                } else {
                    // With no receipt rows, the amount box is cleared and the stored bill discount
                    // amount is set to 0 on its own connection.
                    RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = false;
                    RCP_tbxBillDiscountAmount.Text = "";
                    RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = true;

                    DTO_Pur_Receipt dto = new DTO_Pur_Receipt();
                    dto.Connection = NewDbConnection();
                    dto.dbOpen();
                    dto.SetBillDiscountAmount(RCP_get_rc_no(), 0);
                    dto.dbClose();
                }

            } catch {
                // The outer catch reports errors that happen outside the transaction block.
                MessageBox.Show("พบข้อผิดพลาด! ไม่สามารบันทึกข้อมูลจำนวนเงินส่วนลดได้", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void RCP_tbxBillDiscountAmount_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)13) {
                // Enter in the amount box also focuses the rate box and selects its text, so the
                // next typing replaces the rate.
                RCP_tbxBillDiscountRate.Focus();
                RCP_tbxBillDiscountRate.SelectAll();
            }
        }

        private void RCP_tbxBillDiscountAmount_DoubleClick(object sender, EventArgs e) {
            // ให้ทำทุกครั้งที่มีการ DoubleClick ไม่ต้องรอเช็คเงื่อนไข เพราะอาจจะมีการเปลี่ยน discount mode หรือไม่มี เลยก็ได้
            DTO_Pur_Receipt dto = new DTO_Pur_Receipt();
            // Writes only the mode, on its own connection with no transaction.
            dto.Connection = NewDbConnection();
            dto.dbOpen();

            // Selects amount mode for the bill discount regardless of the current values.
            dto.SetValue("bill_discount_mode", Enum.DiscountModeToText(DiscountMode.ByAmount));

            // RCP_BillDiscountMode changes only if the database update did not report failure.
            if (dto.Update("receipt_no='" + EscapeSqlText(RCP_get_rc_no()) + "'") >= 0)
                RCP_BillDiscountMode = DiscountMode.ByAmount;

            dto.dbClose();
        }

        #region RCP Checkbox Attribute Checked/Unchecked Event --------------------

        /// <summary>
        /// Each checkbox here delegates to its matching RCP_review method and holds no logic of its
        /// own.
        /// </summary>
        private void RCP_cbxShowPODetailPremium_CheckedChanged(object sender, EventArgs e) {
            RCP_reviewPODetail_premium();
        }

        private void RCP_cbxShowPODetailDiscount_CheckedChanged(object sender, EventArgs e) {
            RCP_reviewPODetail_discount();
        }

        private void RCP_cbxShowPODetailVAT_CheckedChanged(object sender, EventArgs e) {
            RCP_reviewPODetail_vat();
        }

        private void RCP_cbxShowPurReceivePremium_CheckedChanged(object sender, EventArgs e) {
            RCP_reviewPurReceive_premium();
        }

        private void RCP_cbxShowPurReceiveDiscount_CheckedChanged(object sender, EventArgs e) {
            RCP_reviewPurReceive_discount();
        }

        private void RCP_cbxShowPurReceiveVAT_CheckedChanged(object sender, EventArgs e) {
            RCP_reviewPurReceive_vat();
        }

        private void RCP_cbxShowPurReceiveItemCode_CheckedChanged(object sender, EventArgs e) {
            RCP_reviewPurReceive_itemCode();
        }

        private void RCP_cbxShowPurReceiveTradeName_CheckedChanged(object sender, EventArgs e) {
            RCP_reviewPurReceive_tradeName();
        }

        private void RCP_cbxShowPurReceiveLotNo_CheckedChanged(object sender, EventArgs e) {
            RCP_reviewPurReceive_lotNo();
        }

        #endregion --------------------------------------------------------------

        #region RCP_dgvPurReceive's events -------------

        private void RCP_dgvPurReceive_CellEnter(object sender, DataGridViewCellEventArgs e) {
            // Header cells (row index -1) are skipped.
            if (e.RowIndex >= 0) {
                string columnName = RCP_dgvPurReceive.Columns[e.ColumnIndex].Name;

                // A null cell value is remembered as an empty string, which matches how
                // CellValidated reads the new value.
                string cellValue = String.Empty;
                if (RCP_dgvPurReceive[columnName, e.RowIndex].Value != null)
                    cellValue = RCP_dgvPurReceive[columnName, e.RowIndex].Value.ToString();

                // Only the lot number and expiry date are remembered. CellValidated compares the
                // new value against RCP_get_dgvPurReceive_MemValue for the column.
                switch (columnName) {
                    case "mfgLotNo":
                        RCP_m_purReceive_mfgLotNo = cellValue;
                        break;
                    case "expireDate":
                        RCP_m_purReceive_expireDate = cellValue;
                        break;

                }
            }
        }

        private void RCP_dgvPurReceive_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            // The switch lets code write these cells without triggering date checks or messages.
            if (RCP_SwitchOn_dgvPurReceive_CellValidating) {
                if (e.RowIndex >= 0) {
                    string columnName = RCP_dgvPurReceive.Columns[e.ColumnIndex].Name;

                    switch (columnName) {
                        // Any lot number text is accepted.
                        case "mfgLotNo":
                            break;

                        case "expireDate":
                            // An empty expiry date is allowed. Anything else must match dd/MM/yyyy
                            // exactly under RCP_cultureInfo.
                            if (e.FormattedValue.ToString() != String.Empty) {
                                DateTime date;
                                if (DateTime.TryParseExact(e.FormattedValue.ToString(), "dd/MM/yyyy", RCP_cultureInfo, DateTimeStyles.None, out date) == true) {
                                    // A parsed year more than 100 years from today's year is
                                    // rejected. This catches a year typed in the other era from
                                    // the one chosen with RCP_radBE.
                                    if (Math.Abs(date.Year - DateTime.Today.Year) > 100) {
                                        string strMsg1 = "กรุณาป้อนวันที่เป็นปี ";
                                        string strMsg3 = (RCP_radBE.Checked == false) ? "ค.ศ." : "พ.ศ.";
                                        MessageBox.Show(strMsg1 + strMsg3 + " ตามที่เลือกไว้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        // Setting Cancel keeps the cell in edit mode until a valid
                                        // date or an empty value is entered.
                                        e.Cancel = true;
                                    }
                                } else {
                                    MessageBox.Show("รูปแบบวันที่ (" + e.FormattedValue.ToString() + ") ไม่ถูกต้อง !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    e.Cancel = true;
                                }
                            }
                            break;
                    }
                }
            }
        }

        private void RCP_dgvPurReceive_CellValidated(object sender, DataGridViewCellEventArgs e) {
            // Runs after validation passes, and only when the switch is on, so code-driven writes
            // do not persist values again.
            if (RCP_SwitchOn_dgvPurReceive_CellValidated) {
                if (e.RowIndex >= 0) {
                    string columnName = RCP_dgvPurReceive.Columns[e.ColumnIndex].Name;

                    string cellValue = String.Empty;
                    if (RCP_dgvPurReceive[columnName, e.RowIndex].Value != null)
                        cellValue = RCP_dgvPurReceive[columnName, e.RowIndex].Value.ToString();

                    // Nothing is written when the new text equals the value remembered in
                    // CellEnter.
                    string oldValue = RCP_get_dgvPurReceive_MemValue(columnName);

                    if (cellValue != oldValue) {
                        // The order detail and the lot each get their own connection. Their
                        // updates are not grouped in a transaction.
                        DTO_Pur_OrderDetail dto = new DTO_Pur_OrderDetail();
                        dto.Connection = NewDbConnection();
                        dto.dbOpen();

                        DTO_Lot dtoLot = new DTO_Lot();
                        dtoLot.Connection = NewDbConnection();
                        dtoLot.dbOpen();

                        // The hidden poDetailId links the receipt row to its order detail. The
                        // lotNo cell value is used as the key for the lot updates.
                        int poDetailId = UTIL_Data.ToInt32(RCP_dgvPurReceive["poDetailId", e.RowIndex].Value);
                        string itemCode = RCP_dgvPurReceive["lotNo", e.RowIndex].Value.ToString();
                        // A result of -1 means the order detail is not shown in the PO detail
                        // grid, so only the database is updated.
                        int rowIndex = RCP_get_dgvPODetail_rowIndex(poDetailId);

                        switch (columnName) {
                            case "mfgLotNo":
                                string mfgLotNo = String.Empty;
                                if (RCP_dgvPurReceive["mfgLotNo", e.RowIndex].Value != null)
                                    mfgLotNo = RCP_dgvPurReceive["mfgLotNo", e.RowIndex].Value.ToString();

                                // The lot number is written to the order detail and to the lot
                                // record keyed by itemCode.
                                dto.SetMfgLotNo(poDetailId, mfgLotNo);
                                dtoLot.SetMfgLotNo(itemCode, mfgLotNo);

                                if (rowIndex > -1) {
                                    // Both PO detail validation switches are turned off so copying
                                    // the value into that grid does not run its handlers and save
                                    // again.
                                    RCP_SwitchOn_dgvPODetail_CellValidating = false;
                                    RCP_SwitchOn_dgvPODetail_CellValidated = false;

                                    RCP_dgvPODetail["mfgLotNo", rowIndex].Value = mfgLotNo;

                                    RCP_SwitchOn_dgvPODetail_CellValidating = true;
                                    RCP_SwitchOn_dgvPODetail_CellValidated = true;
                                }
                                break;

                            case "expireDate":
                                bool isNullExpireDate = false;

                                string expireDateString = String.Empty;
                                if (RCP_dgvPurReceive["expireDate", e.RowIndex].Value != null)
                                    expireDateString = RCP_dgvPurReceive["expireDate", e.RowIndex].Value.ToString();

                                // An empty expiry date is stored as null on both the order detail
                                // and the lot, and the linked PO detail cell is left empty.
                                DateTime expireDate = new DateTime();
                                // A non-empty value has already passed the dd/MM/yyyy check, so it
                                // is converted with the same culture.
                                if (expireDateString.ToString() != String.Empty) {
                                    expireDate = Convert.ToDateTime(expireDateString, RCP_cultureInfo);
                                    dto.SetExpireDate(poDetailId, expireDate);
                                } else {
                                    isNullExpireDate = true;
                                    dto.SetExpireDateNull(poDetailId);
                                }

                                if (isNullExpireDate) {
                                    dtoLot.SetExpireDateNull(itemCode);
                                } else {
                                    dtoLot.SetExpireDate(itemCode, expireDate);
                                }
                                // Runs after any expiry change, including a change to null.
                                dtoLot.ResetIsExpired(itemCode);

                                if (rowIndex > -1) {
                                    RCP_SwitchOn_dgvPODetail_CellValidating = false;
                                    RCP_SwitchOn_dgvPODetail_CellValidated = false;

                                    // The PO detail grid shows an empty string for no expiry,
                                    // otherwise the date formatted as dd/MM/yyyy in
                                    // RCP_cultureInfo.
                                    RCP_dgvPODetail["expireDate", rowIndex].Value = isNullExpireDate ? String.Empty : expireDate.ToString("dd/MM/yyyy", RCP_cultureInfo);

                                    RCP_SwitchOn_dgvPODetail_CellValidating = true;
                                    RCP_SwitchOn_dgvPODetail_CellValidated = true;
                                }
                                break;
                        }

                        // Both connections are closed after either branch.
                        dto.dbClose();
                        dtoLot.dbClose();
                    }
                }
            }
        }

        #endregion ---------------------------------------

        // -------------------------------------

        private void PAY_mccVendorId_TextChanged(object sender, EventArgs e) {
            // Each text change queries the vendor table. The id shows red when no vendor matches
            // and in normal window text when one does.
            DTO_Vendor dto = new DTO_Vendor();
            dto.Connection = NewDbConnection();
            dto.dbOpen();

            if (dto.VendorExists(PAY_mccVendorId.Text)) {
                PAY_mccVendorId.ForeColor = SystemColors.WindowText;
            } else {
                PAY_mccVendorId.ForeColor = Color.Red;
            }

            dto.dbClose();
        }

        private void PAY_mccVendorId_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Return moves from the vendor id to the vendor-name field.
                PAY_atcVendorName.Focus();
            }
        }

        private void PAY_atcVendorName_Enter(object sender, EventArgs e) {
            // The hint label is visible only while the vendor-name field has focus.
            PAY_lbTipVendorName.Visible = true;
        }

        private void PAY_atcVendorName_Leave(object sender, EventArgs e) {
            PAY_lbTipVendorName.Visible = false;
        }

        private void PAY_atcVendorName_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Return moves focus to the receipt list.
                PAY_dgvReceiptList.Focus();
            }
        }

        #endregion Event(s) ==========

        #region Vendor tab =====

        private void VND_startup_view() {
            // Places the status box at the grid's left edge, 8 pixels above the bottom of the tab
            // page.
            VND_ctlStatusBox.Location = new Point(
                VND_dgvVendorList.Left,
                tabPageVND.Height - VND_ctlStatusBox.Height - 8);

            tabPageVND.Controls.Add(VND_ctlStatusBox);

            // The record-mode control is docked to the right edge of the tab page.
            VND_ctlRecordMode.Dock = DockStyle.Right;
            tabPageVND.Controls.Add(VND_ctlRecordMode);

            // The province combo is built and the grid columns are defined before the vendor list
            // is loaded.
            VND_build_cboProvince();
            VND_set_dgvVendorList();
            VND_reload_dgvVendorList();

            // Tooltips are attached to the inner picture box of each image button.
            toolTip1.SetToolTip(VND_imbSave.pbx1, "[F9] - บันทึก");
            toolTip1.SetToolTip(VND_imbDelete.pbx1, "ลบข้อมุลผู้ขาย");
            toolTip1.SetToolTip(VND_imbChangeId.pbx1, "แก้ไขรหัสผู้ขาย");
            toolTip1.SetToolTip(VND_imbReload.pbx1, "Reload");
        }

        private void VND_ShortCutKey_Excecute(KeyEventArgs e) {
            // Shortcuts apply only when Ctrl is not held.
            if (e.Control == false) {
                switch (e.KeyCode) {
                    case Keys.F3:
                        // F3 starts a new vendor: it resets the form, fetches the next document
                        // number from the database, and puts the cursor in the company name field.
                        VND_reset_form();

                        DTO_Vendor dto = new DTO_Vendor();
                        dto.Connection = NewDbConnection();
                        dto.dbOpen();
                        VND_tbxVendorId.Text = dto.NewDocNumber();
                        dto.dbClose();

                        VND_tbxCompanyName.Focus();
                        break;

                    case Keys.F4:
                        // F4 focuses the vendor list and, if a row is selected, makes its vendorId
                        // cell current.
                        VND_dgvVendorList.Focus();

                        if (UTIL_DataGridViewHelper.HasRowSelected(ref VND_dgvVendorList, "vendorId")) {
                            VND_dgvVendorList.CurrentCell = VND_dgvVendorList.SelectedRows[0].Cells["vendorId"];
                        }
                        break;

                    case Keys.F5:
                        // F5 to F7 focus the id, company name or address field and place the caret
                        // at the end of its text.
                        VND_tbxVendorId.Focus();
                        VND_tbxVendorId.Select(VND_tbxVendorId.Text.Length, 0);
                        break;

                    case Keys.F6:
                        VND_tbxCompanyName.Focus();
                        VND_tbxCompanyName.Select(VND_tbxCompanyName.Text.Length, 0);
                        break;

                    case Keys.F7:
                        VND_tbxAddress.Focus();
                        VND_tbxAddress.Select(VND_tbxAddress.Text.Length, 0);
                        break;

                    case Keys.F9:
                        // F9 saves only while the save button is enabled, so the shortcut cannot
                        // save in a state where the button is off.
                        if (VND_imbSave.Enabled) VND_save();
                        break;
                }
            }
        }

        private string VND_get_vendorNameSearch_SQL_where(string findValue) {
            // Builds a WHERE fragment that uppercases the company name joined with the contact's
            // first, last and nick names and matches findValue anywhere in it. Because findValue
            // itself is not uppercased here, it must already be uppercase to match.
            return "UPPER(a.company_name || b.first_name || b.last_name || b.nick_name) LIKE '%" + EscapeSqlText(findValue) + "%'";
        }

        private void VND_set_dgvVendorList() {
            UTIL_DataGridViewHelper udgh = new UTIL_DataGridViewHelper();
            // Applies the helper's default grid properties before any columns are added.
            udgh.SetDefaultPropertiesType1(ref VND_dgvVendorList);

            // The id column is bound to vendor_id and uses half the default FillWeight of 100.
            DataGridViewTextBoxColumn dgvtbcVendorId = udgh.CreateDgvTextBoxColumn("vendorId", "vendor_id", "รหัสผู้ขาย");
            dgvtbcVendorId.ReadOnly = true;
            dgvtbcVendorId.FillWeight = 50;

            // The name column has an empty data property name, so it is not bound to a source
            // field by name.
            DataGridViewTextBoxColumn dgvtbcVendorName = udgh.CreateDgvTextBoxColumn("vendorName", "", "ชื่อ/บริษัทผู้ขาย");
            dgvtbcVendorName.ReadOnly = true;

            // The hidden isSuppress column carries is_suppress for each row without showing it.
            DataGridViewTextBoxColumn dgvtbcIsSuppress = udgh.CreateDgvTextBoxColumn("isSuppress", "is_suppress", String.Empty);
            dgvtbcIsSuppress.Visible = false;

            VND_dgvVendorList.Columns.Add(dgvtbcVendorId);
            VND_dgvVendorList.Columns.Add(dgvtbcVendorName);
            VND_dgvVendorList.Columns.Add(dgvtbcIsSuppress);
        }

        #endregion Vendor tab ==


    }
}
