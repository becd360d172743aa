/*
 * Saves one purchase-order line from the row editor and shows it in the order grid, and keeps the
 * editor's linked money boxes in step while the user types. The recalc methods read the amount,
 * discount, net, VAT and gross boxes as decimals and write back derived values; each runs for one
 * kind of edit, and several toggle the ORD_SwitchOn_* flags around their writes. ORD_save_detail
 * checks the item code, writes the line and rebuilds the order totals in one Npgsql transaction,
 * then reloads that line through a join and hands the row to ORD_dgvOrderItems_set_row.
 * ORD_reset_dgvOrderItems defines the grid columns that set_row fills by name, so the two must
 * agree.
 */
#region "Using"
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
#endregion

namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
        #region "ORD_" // Purchase Order

        #region "ORD_" // Function

        /// <summary>
        /// Keeps the discount rate and discount amount boxes consistent with each other for the
        /// current discount mode. Only the box that was not the input is rewritten. In NotSet mode
        /// neither branch runs and both boxes are left as they are.
        /// </summary>
        void ORD_recalc_rowDiscount()
        {
            decimal
                rowAmount = 0, rowDiscountRate = 0, rowDiscountAmount = 0;

            // คำนวณโดยให้ระบุสัดส่วนส่วนลด

            if (ORD_rowDiscountMode == DiscountMode.ByRate)
            {
                // By rate, the amount is derived: with amount 1,000 and rate 5, the discount is
                // 1,000 * 5 / 100 = 50. A rate of zero or less skips the read of the amount and
                // writes a discount of 0.
                rowDiscountAmount = 0;
                rowDiscountRate = UTIL_Data.ToDecimal(ORD_tbxRowDiscountRate.Text);
                if (rowDiscountRate > 0)
                {
                    rowAmount = UTIL_Data.ToDecimal(ORD_tbxRowAmount.Text);
                    rowDiscountAmount = rowAmount * rowDiscountRate / 100;
                }
                // The amount box is written with its TextChanged switch turned off and turned back
                // on right after, so the switch reads off only while this computed value is being
                // set. Code that tests the switch can then tell this change apart from one the
                // user typed.
                ORD_SwitchOn_tbxRowDiscountAmount_TextChanged = false;
                ORD_tbxRowDiscountAmount.Text = UTIL_Data.ToProperText(rowDiscountAmount, APP_Config.CurrencyDecimal, false, true, String.Empty);
                ORD_SwitchOn_tbxRowDiscountAmount_TextChanged = true;
            }

            // คำนวณโดยให้ระบุส่วนลดเป็นบาท

            if (ORD_rowDiscountMode == DiscountMode.ByAmount)
            {
                // By amount, the rate is derived: with amount 1,000 and discount 50, the rate is
                // 50 / 1,000 * 100 = 5. The amount > 0 test keeps the division from running on a
                // zero amount, and the rate then stays 0.
                rowAmount = UTIL_Data.ToDecimal(ORD_tbxRowAmount.Text);
                rowDiscountRate = 0;
                if (rowAmount > 0)
                {
                    rowDiscountAmount = UTIL_Data.ToDecimal(ORD_tbxRowDiscountAmount.Text);
                    rowDiscountRate = rowDiscountAmount / rowAmount * 100;
                }
                ORD_SwitchOn_tbxRowDiscountRate_TextChanged = false;
                // The rate is formatted with DiscountRateDecimal rather than CurrencyDecimal, so
                // the rate and money boxes can show different numbers of decimal places.
                ORD_tbxRowDiscountRate.Text = UTIL_Data.ToProperText(rowDiscountRate, APP_Config.DiscountRateDecimal, true, false, String.Empty);
                ORD_SwitchOn_tbxRowDiscountRate_TextChanged = true;
            }
        }

        /// <summary>
        /// Works backward from an edited net amount (before VAT) to the gross amount, unit price
        /// and whichever discount value is not the input. For example, in rate mode with net 950,
        /// rate 5 and quantity 10, the amount is 950 / 0.95 = 1,000, the discount is 50 and the
        /// unit price is 100.
        /// </summary>
        void ORD_recalc_rowUnitPrice_and_rowDiscount_by_rowNetAmountExcVat()
        {
            /* 
             * คำนวณ rowUnitPrice และ rowDiscount โดยคำนึงถึงค่า rowNetAmountExcVat เป็นหลัก
             * ใช้กรณีแก้ไขค่า rowNetAmountExcVat
             */

            decimal
                rowNetAmountExcVat = UTIL_Data.ToDecimal(ORD_tbxRowNetAmountExcVat.Text),
                rowQty = UTIL_Data.ToDecimal(ORD_tbxRowQty.Text),
                rowAmount = 0, rowUnitPrice = 0, rowDiscountRate = 0, rowDiscountAmount = 0;

            // All four dependent boxes are written below, so each of their switches is held off
            // for the whole method and restored together at the end. Every branch, including the
            // clearing branch, therefore writes with the switches off.
            ORD_SwitchOn_tbxRowUnitPrice_TextChanged = false;
            ORD_SwitchOn_tbxRowAmount_TextChanged = false;
            ORD_SwitchOn_tbxRowDiscountAmount_TextChanged = false;
            ORD_SwitchOn_tbxRowDiscountRate_TextChanged = false;

            // A net amount of zero or less means nothing can be derived. The else branch clears
            // the derived boxes and resets the mode to NotSet instead.
            if (rowNetAmountExcVat > 0)
            {
                switch (ORD_RowDiscountMode)
                {
                    // With no discount, the gross amount equals the net amount. The unit price is
                    // only updated when the quantity is positive, which avoids dividing by zero;
                    // otherwise the old unit price stays in its box.
                    case DiscountMode.NotSet: // กรณีไม่มีส่วนลด
                        rowAmount = rowNetAmountExcVat;
                        ORD_tbxRowAmount.Text = UTIL_Data.ToProperText(rowAmount, APP_Config.CurrencyDecimal, false, true, String.Empty);
                        if (rowQty > 0)
                        {
                            rowUnitPrice = rowAmount / rowQty;
                            ORD_tbxRowUnitPrice.Text = UTIL_Data.ToProperText(rowUnitPrice, APP_Config.CurrencyDecimal, false, true, String.Empty);
                        }
                        break;
                    case DiscountMode.ByRate: // กรณีมีส่วนลดและใช้หน่วย % ตั้งส่วนลด
                        rowDiscountRate = UTIL_Data.ToDecimal(ORD_tbxRowDiscountRate.Text);
                        // A rate of exactly 100 would make the divisor 1 - 100/100 = 0 and throw,
                        // so the net amount is used as the gross amount and the discount comes out
                        // 0.
                        rowAmount = rowDiscountRate != 100 ? rowNetAmountExcVat / (1 - rowDiscountRate / 100) : rowNetAmountExcVat;
                        rowDiscountAmount = rowAmount - rowNetAmountExcVat;
                        ORD_tbxRowAmount.Text = UTIL_Data.ToProperText(rowAmount, APP_Config.CurrencyDecimal, false, true, String.Empty);
                        ORD_tbxRowDiscountAmount.Text = UTIL_Data.ToProperText(rowDiscountAmount, APP_Config.CurrencyDecimal, false, true, String.Empty);
                        if (rowQty > 0)
                        {
                            rowUnitPrice = rowAmount / rowQty;
                            ORD_tbxRowUnitPrice.Text = UTIL_Data.ToProperText(rowUnitPrice, APP_Config.CurrencyDecimal, false, true, String.Empty);
                        }
                        break;
                    case DiscountMode.ByAmount: // กรณีมีส่วนลดและใช้หน่วย บาท ตั้งส่วนลด
                        rowDiscountAmount = UTIL_Data.ToDecimal(ORD_tbxRowDiscountAmount.Text);
                        // In amount mode the fixed discount is added back: net 950 plus discount
                        // 50 gives an amount of 1,000. The rate is then recomputed as 50 * 100 /
                        // 1,000 = 5.
                        rowAmount = rowNetAmountExcVat + rowDiscountAmount;
                        ORD_tbxRowAmount.Text = UTIL_Data.ToProperText(rowAmount, APP_Config.CurrencyDecimal, false, true, String.Empty);
                        if (rowQty > 0)
                        {
                            rowUnitPrice = rowAmount / rowQty;
                            ORD_tbxRowUnitPrice.Text = UTIL_Data.ToProperText(rowUnitPrice, APP_Config.CurrencyDecimal, false, true, String.Empty);
                        }
                        // The test guards the division. A negative discount larger than the net
                        // amount could make rowAmount zero or negative, and the rate then stays 0.
                        if (rowAmount > 0)
                        {
                            rowDiscountRate = rowDiscountAmount * 100 / rowAmount;
                        }
                        ORD_tbxRowDiscountRate.Text = UTIL_Data.ToProperText(rowDiscountRate, APP_Config.DiscountRateDecimal, true, false, String.Empty);
                        break;
                }
            }
            else
            {
                // The discount mode is reset along with the boxes, so a later recalc treats the
                // line as having no discount until a mode is chosen again.
                ORD_rowDiscountMode = DiscountMode.NotSet;
                ORD_tbxRowDiscountAmount.Text = String.Empty;
                ORD_tbxRowDiscountRate.Text = String.Empty;
                ORD_tbxRowAmount.Text = String.Empty;
                ORD_tbxRowUnitPrice.Text = String.Empty;
            }

            ORD_SwitchOn_tbxRowUnitPrice_TextChanged = true;
            ORD_SwitchOn_tbxRowAmount_TextChanged = true;
            ORD_SwitchOn_tbxRowDiscountAmount_TextChanged = true;
            ORD_SwitchOn_tbxRowDiscountRate_TextChanged = true;
        }

        /// <summary>
        /// Derives the net amount before VAT as amount minus discount. With no discount the amount
        /// text is copied as it is, without being parsed or reformatted.
        /// </summary>
        void ORD_recalc_rowNetAmountExcVat()
        {
            ORD_SwitchOn_tbxRowNetAmountExcVat_TextChanged = false;
            if (ORD_rowDiscountMode == DiscountMode.NotSet)
            {
                ORD_tbxRowNetAmountExcVat.Text = ORD_tbxRowAmount.Text;
            }
            else
            {
                decimal
                    rowAmount = UTIL_Data.ToDecimal(ORD_tbxRowAmount.Text),
                    rowDiscountAmount = UTIL_Data.ToDecimal(ORD_tbxRowDiscountAmount.Text),
                    rowNetAmountExcVat = 0;

                rowNetAmountExcVat = rowAmount - rowDiscountAmount;
                ORD_tbxRowNetAmountExcVat.Text = UTIL_Data.ToProperText(rowNetAmountExcVat, APP_Config.CurrencyDecimal, false, true, String.Empty);
            }
            ORD_SwitchOn_tbxRowNetAmountExcVat_TextChanged = true;
        }

        /// <summary>
        /// Computes VAT from the net amount and the VAT rate, rounded to CurrencyDecimal places
        /// before display. With net 1,000 and rate 7, the VAT is 70. A rate of zero or less,
        /// including an empty box read as 0, blanks the VAT box.
        /// </summary>
        void ORD_recalc_rowVatAmount()
        {
            decimal
                rowVatRate = UTIL_Data.ToDecimal(ORD_tbxRowVatRate.Text);
            if (rowVatRate > 0)
            {
                decimal
                     rowNetAmountExcVat = UTIL_Data.ToDecimal(ORD_tbxRowNetAmountExcVat.Text),
                     rowVatAmount = Math.Round((rowNetAmountExcVat * rowVatRate / 100), APP_Config.CurrencyDecimal);
                ORD_tbxRowVatAmount.Text = UTIL_Data.ToProperText(rowVatAmount, APP_Config.CurrencyDecimal, false, true, String.Empty);
            }
            else
            {
                ORD_tbxRowVatAmount.Text = String.Empty;
            }
        }

        /// <summary>
        /// Sums net and VAT into the gross amount, so it depends on ORD_recalc_rowVatAmount having
        /// run first for the current net value.
        /// </summary>
        void ORD_recalc_rowNetAmountIncVat()
        {
            decimal
                rowNetAmountExcVat = UTIL_Data.ToDecimal(ORD_tbxRowNetAmountExcVat.Text),
                rowVatAmount = UTIL_Data.ToDecimal(ORD_tbxRowVatAmount.Text),
                rowNetAmountIncVat = rowNetAmountExcVat + rowVatAmount;

            ORD_SwitchOn_tbxRowNetAmountIncVat_TextChanged = false;
            ORD_tbxRowNetAmountIncVat.Text = UTIL_Data.ToProperText(rowNetAmountIncVat, APP_Config.CurrencyDecimal, false, true, String.Empty);
            ORD_SwitchOn_tbxRowNetAmountIncVat_TextChanged = true;
        }
        /// <summary>
        /// Splits an edited gross amount into net and VAT. With gross 1,070 and rate 7, the net is
        /// 1,070 / 1.07 = 1,000 and the VAT is 70. When the rate is zero or less, the net equals
        /// the gross and the VAT is written as 0 rather than left blank.
        /// </summary>
        void ORD_recalc_rowNetAmountExcVat_by_rowNetAmountIncVat_and_rowVatRate()
        {
            /* 
             * คำนวณ rowNetAmountExcVat โดยคำนึงถึงค่า rowVatRate เป็นหลัก
             * ใช้กรณีแก้ไขค่า rowUnitPriceIncVat
             */
            decimal
                rowNetAmountIncVat = UTIL_Data.ToDecimal(ORD_tbxRowNetAmountIncVat.Text),
                rowVatRate = UTIL_Data.ToDecimal(ORD_tbxRowVatRate.Text),
                rowNetAmountExcVat = rowNetAmountIncVat,
                rowVatAmount = 0;

            if (rowVatRate > 0)
            {
                rowNetAmountExcVat = rowNetAmountIncVat / (1 + (rowVatRate / 100));
                rowVatAmount = rowNetAmountIncVat - rowNetAmountExcVat;
            }

            // Only the net box's switch is toggled here; the VAT box is written with no switch
            // change.
            ORD_SwitchOn_tbxRowNetAmountExcVat_TextChanged = false;
            ORD_tbxRowNetAmountExcVat.Text = UTIL_Data.ToProperText(rowNetAmountExcVat, APP_Config.CurrencyDecimal, false, true, String.Empty);
            ORD_SwitchOn_tbxRowNetAmountExcVat_TextChanged = true;
            ORD_tbxRowVatAmount.Text = UTIL_Data.ToProperText(rowVatAmount, APP_Config.CurrencyDecimal, false, true, String.Empty);
        }
        /// <summary>
        /// Validates the item, writes the edited line as an insert or an update, recomputes the
        /// order's totals and status in the same transaction, then refreshes the grid row, the
        /// summary and the editor. Receipt details are also reloaded when the receiving screen
        /// shows the same order. The wait cursor covers the whole call.
        /// </summary>
        void ORD_save_detail()
        {
            #region "บันทึกลงในฐานข้อมูล"

            ORD_splc1.Panel2.Cursor = Cursors.WaitCursor;

            bool
                goAhead = true;

            DTO_Item
                dtoItem = new DTO_Item();
            // The item check uses its own connection, opened and closed before the transaction
            // starts. A missing code stops the save with a warning, and no transaction is opened.
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();
            if (!dtoItem.ItemExists(ORD_tbxItemCode.Text))
            {
                MessageBox.Show("ไม่พบรหัสยา " + ORD_tbxItemCode.Text + " ในฐานข้อมูล ไม่สามารถทำการบันทึกได้", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goAhead = false;
            }
            dtoItem.dbClose();

            if (goAhead)
            {
                #region "Open database connections"
                Npgsql.NpgsqlConnection
                    cnn = NewDbConnection();
                cnn.Open();
                // The line write, RebuildAlllAmount and ReCheckOrderStatus all share this one
                // transaction, so the line and the order totals are committed together or not at
                // all.
                Npgsql.NpgsqlTransaction
                    trn = cnn.BeginTransaction();
                #endregion

                #region "Process database"
                DTO_Pur_OrderDetail
                    orderDetail = new DTO_Pur_OrderDetail();
                orderDetail.Connection = cnn;
                orderDetail.SetTransaction(trn);

                VO_PurOrder
                    voPurOrder = new VO_PurOrder();
                voPurOrder.Connection = cnn;
                voPurOrder.SetTransaction(trn);

                DTO_Pur_Order
                    purOrder = new DTO_Pur_Order();
                purOrder.Connection = cnn;
                purOrder.SetTransaction(trn);

                // The premium unit is only read from its combo box when the premium quantity is
                // positive; otherwise an empty unit id is stored.
                decimal
                    orderPremiumQty = UTIL_Data.ToDecimal(ORD_tbxRowPremiumQty.Text);
                orderDetail.SetValue("item_code", ORD_tbxItemCode.Text);
                orderDetail.SetValue("order_unit_id", ORD_cboRowUnit.SelectedValue.ToString());
                orderDetail.SetValue("order_qty", UTIL_Data.ToDecimal(ORD_tbxRowQty.Text.ToString()));
                orderDetail.SetValue("order_premium_qty", orderPremiumQty);
                orderDetail.SetValue("order_premium_unit_id", orderPremiumQty > 0 ? ORD_cboRowPremiumUnit.SelectedValue.ToString() : String.Empty);
                orderDetail.SetValue("quote_unit_price", UTIL_Data.ToDecimal(ORD_tbxRowUnitPrice.Text));
                orderDetail.SetValue("quote_amount", UTIL_Data.ToDecimal(ORD_tbxRowAmount.Text));
                orderDetail.SetValue("quote_discount_rate", UTIL_Data.ToDecimal(ORD_tbxRowDiscountRate.Text));
                orderDetail.SetValue("quote_discount_amount", UTIL_Data.ToDecimal(ORD_tbxRowDiscountAmount.Text));
                // Discount mode is stored as a code: R for by rate, A for by amount and N for
                // anything else, including NotSet.
                orderDetail.SetValue("quote_discount_mode", ORD_rowDiscountMode == DiscountMode.ByRate ? "R" : ORD_rowDiscountMode == DiscountMode.ByAmount ? "A" : "N");
                orderDetail.SetValue("quote_net_amount_exc_vat", UTIL_Data.ToDecimal(ORD_tbxRowNetAmountExcVat.Text));
                orderDetail.SetValue("quote_vat_rate", UTIL_Data.ToDecimal(ORD_tbxRowVatRate.Text));
                orderDetail.SetValue("quote_vat_amount", UTIL_Data.ToDecimal(ORD_tbxRowVatAmount.Text));
                orderDetail.SetValue("quote_net_amount_inc_vat", UTIL_Data.ToDecimal(ORD_tbxRowNetAmountIncVat.Text));

                // The actual_* columns start as a copy of the quote values. A row whose status is
                // R keeps its stored actual values and only has its quote values changed.
                if (orderDetail.GetRowStatus(ORD_editPoDetailId) != "R")
                {
                    decimal
                        actualPremiumQty = UTIL_Data.ToDecimal(ORD_tbxRowPremiumQty.Text.ToString());
                    orderDetail.SetValue("actual_unit_id", ORD_cboRowUnit.SelectedValue.ToString());
                    orderDetail.SetValue("actual_qty", UTIL_Data.ToDecimal(ORD_tbxRowQty.Text.ToString()));
                    orderDetail.SetValue("actual_premium_qty", actualPremiumQty);
                    orderDetail.SetValue("actual_premium_unit_id", actualPremiumQty > 0 ? ORD_cboRowPremiumUnit.SelectedValue.ToString() : String.Empty);
                    orderDetail.SetValue("actual_unit_price", UTIL_Data.ToDecimal(ORD_tbxRowUnitPrice.Text));
                    orderDetail.SetValue("actual_amount", UTIL_Data.ToDecimal(ORD_tbxRowAmount.Text));
                    orderDetail.SetValue("actual_discount_rate", UTIL_Data.ToDecimal(ORD_tbxRowDiscountRate.Text));
                    orderDetail.SetValue("actual_discount_amount", UTIL_Data.ToDecimal(ORD_tbxRowDiscountAmount.Text));
                    orderDetail.SetValue("actual_discount_mode", ORD_rowDiscountMode == DiscountMode.ByRate ? "R" : ORD_rowDiscountMode == DiscountMode.ByAmount ? "A" : "N");
                    orderDetail.SetValue("actual_net_amount_exc_vat", UTIL_Data.ToDecimal(ORD_tbxRowNetAmountExcVat.Text));
                    orderDetail.SetValue("actual_vat_rate", UTIL_Data.ToDecimal(ORD_tbxRowVatRate.Text));
                    orderDetail.SetValue("actual_vat_amount", UTIL_Data.ToDecimal(ORD_tbxRowVatAmount.Text));
                    orderDetail.SetValue("actual_net_amount_inc_vat", UTIL_Data.ToDecimal(ORD_tbxRowNetAmountIncVat.Text));
                }

                try
                {
                    int
                        savedId = 0;
                    // In new mode the row gets the current PO number and its generated id is taken
                    // from InsertId. In edit mode the existing id filters the update, so po_no is
                    // left unchanged.
                    if (ORD_ctlDetailRecordMode.IsModeNew())
                    {
                        orderDetail.SetValue("po_no", ORD_get_po_no());
                        orderDetail.Insert();
                        savedId = orderDetail.InsertId;
                    }
                    else
                    {
                        savedId = ORD_editPoDetailId;
                        orderDetail.Update("po_detail_id=" + ORD_editPoDetailId);
                    }

                    purOrder.RebuildAlllAmount(ORD_get_po_no());
                    voPurOrder.ReCheckOrderStatus(ORD_get_po_no(), true);
                    // Commit runs only after the totals and status are rebuilt. Any exception
                    // thrown before it leads to the rollback in the catch block.
                    trn.Commit();

                    // นำข้อมูลของรายการที่บันทึกแล้วมาแสดงใน ORD_dgvOrderItems
                    DataTable
                        dataTable;
                    // The saved row is read back by id and joined to item and unit tables for the
                    // trade name and unit descriptions. The premium unit uses a left join because
                    // its unit id can be empty.
                    dataTable = orderDetail.GetJoinDataTable
                        (
                        new string[] { "inv_item", "inv_unit", "inv_unit" },
                        new string[] { "a.item_code", "b.item_code", "a.order_unit_id", "c.unit_id", "a.order_premium_unit_id", "d.unit_id" },
                        new JoinType[] { JoinType.Inner, JoinType.Inner, JoinType.Left },
                        new string[] { "a.po_detail_id", "a.item_code", "a.order_unit_id", "a.order_qty", "c.unit_desc_local AS unit_desc", "a.order_premium_qty", "a.order_premium_unit_id", "d.unit_desc_local AS premium_unit_desc",
                            "a.quote_amount", "a.quote_discount_amount", "a.quote_net_amount_exc_vat", "a.quote_vat_amount", "a.quote_net_amount_inc_vat", "b.trade_name", "a.row_status"},
                        "a.po_detail_id=" + savedId,
                        new string[] { "a.item_code" }
                        );
                    if (dataTable.Rows.Count > 0)
                    {
                        int
                            disaplyRowIndex = -1;
                        // New rows get a fresh grid line. Edits overwrite the line at
                        // ORD_editRowIndex, so that index must still point to the row being
                        // edited.
                        if (ORD_ctlDetailRecordMode.IsModeNew())
                        {
                            disaplyRowIndex = ORD_dgvOrderItems.Rows.Add();
                        }
                        else
                        {
                            disaplyRowIndex = ORD_editRowIndex;
                        }
                        ORD_dgvOrderItems_set_row(disaplyRowIndex, dataTable.Rows[0]);
                    }

                    ORD_ctlDetailStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                    ORD_reset_ctlDetailStatusBox_location();
                    ORD_ctlDetailStatusBox.ShowText();

                    ORD_reset_summary();

                    ORD_switch_detail_to_mode_new();
                    ORD_cacUniversalSearch.Focus();
                }
                catch
                {
                    // If Rollback itself throws, the inner catch shows that exception's full text
                    // instead of the general save-failed message.
                    try
                    {
                        trn.Rollback();
                        MessageBox.Show("เกิดความผิดพลาดระหว่างการบันทึกรายการ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                #endregion

                #region "Close database connections"
                // The connection is closed on both the success and the caught-failure paths,
                // because the catch does not rethrow.
                cnn.Close();
                #endregion
            }
            #endregion

            ORD_test_print_enable();

            // อัปเดตข้อมูลในหน้าจอการรับใบสั่งซื้อ
            if (RCP_dgvPO.SelectedRows.Count > 0)
            {
                // The receiving screen's detail grid is reloaded only when its selected order is
                // the one just saved.
                if (RCP_get_selected_pono() == ORD_get_po_no())
                {
                    RCP_reload_dgvPODetail();
                }
            }

            ORD_splc1.Panel2.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Opens the purchase-order report for the current PO number in a window shown without
        /// blocking this form.
        /// </summary>
        void ORD_print()
        {
            ReportView frm = new ReportView("FORM-PUR-ORDER");
            frm.DocNumber = ORD_get_po_no();
            frm.Show();
        }
        void ORD_remove_dgvOrderItems_all_rows()
        {
            UTIL_DataGridViewHelper utilDgv = new UTIL_DataGridViewHelper();
            utilDgv.RemoveAllRows(ref ORD_dgvOrderItems);
        }
        /// <summary>
        /// Rebuilds the order grid's columns from scratch. The column names given here are the keys
        /// that ORD_dgvOrderItems_set_row and ORD_create_image_buttons_on_dgvOrderItems_row use to
        /// address cells.
        /// </summary>
        void ORD_reset_dgvOrderItems()
        {
            UTIL_DataGridViewHelper
                utilDgv = new UTIL_DataGridViewHelper();
            utilDgv.RemoveAllColumns(ref ORD_dgvOrderItems);
            utilDgv.SetDefaultPropertiesType3(ref ORD_dgvOrderItems);

            DataGridViewTextBoxColumn
                dgvcPoDetailId = utilDgv.CreateDgvTextBoxColumn("poDetailId", "po_detail_id", "ID");
            dgvcPoDetailId.Visible = false;
            DataGridViewTextBoxColumn
                dgvcItemCode = utilDgv.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            // FillWeight values are relative: the trade name at 185 gets a little over twice the
            // width of a quantity column at 85.
            dgvcItemCode.FillWeight = 95.0F;
            DataGridViewTextBoxColumn
                dgvcTradeName = utilDgv.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            dgvcTradeName.FillWeight = 185.0F;
            DataGridViewTextBoxColumn
                dgvcOrderQty = utilDgv.CreateDgvTextBoxColumn("orderQty", "order_qty", "สั่งซื้อ");
            dgvcOrderQty.FillWeight = 85.0F;
            dgvcOrderQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn
                dgvcOrderPremiumQty = utilDgv.CreateDgvTextBoxColumn("orderPremiumQty", "order_premium_qty", "แถม");
            dgvcOrderPremiumQty.FillWeight = 85.0F;
            dgvcOrderPremiumQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn
                dgvcQuoteAmount = utilDgv.CreateDgvTextBoxColumn("quoteAmount", "quote_amount", "รวมเงิน");
            dgvcQuoteAmount.FillWeight = 85.0F;
            dgvcQuoteAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn
                dgvcQuoteDiscountAmount = utilDgv.CreateDgvTextBoxColumn("quoteDiscountAmount", "quote_discount_amount", "ส่วนลด");
            dgvcQuoteDiscountAmount.FillWeight = 80.0F;
            dgvcQuoteDiscountAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn
                dgvcQuoteNetUnitPriceExcVat = utilDgv.CreateDgvTextBoxColumn("quoteNetUnitPriceExcVat", "quote_net_unit_price_exc_vat", "ราคา/หน่วย");
            dgvcQuoteNetUnitPriceExcVat.FillWeight = 90.0F;
            dgvcQuoteNetUnitPriceExcVat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvcQuoteNetUnitPriceExcVat.ToolTipText = "(ไม่รวม VAT)";
            DataGridViewTextBoxColumn
                dgvcQuoteVatAmount = utilDgv.CreateDgvTextBoxColumn("quoteVatAmount", "quote_vat_amount", "VAT");
            dgvcQuoteVatAmount.FillWeight = 80.0F;
            dgvcQuoteVatAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn
                dgvcQuoteNetAmountIncVat = utilDgv.CreateDgvTextBoxColumn("quoteNetAmountIncVat", "quote_net_amount_inc_vat", "ราคารวม VAT");
            dgvcQuoteNetAmountIncVat.FillWeight = 125.0F;
            dgvcQuoteNetAmountIncVat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn
                dgvcQuoteNetUnitPriceIncVat = utilDgv.CreateDgvTextBoxColumn("quoteNetUnitPriceIncVat", "quote_net_unit_price_inc_vat", "ราคา/หน่วย");
            dgvcQuoteNetUnitPriceIncVat.FillWeight = 90.0F;
            dgvcQuoteNetUnitPriceIncVat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvcQuoteNetUnitPriceIncVat.ToolTipText = "(รวม VAT)";
            DataGridViewImageColumn
                dgvcEdit = utilDgv.CreateDgvImageColumn("edit", "แก้");
            dgvcEdit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvcEdit.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            DataGridViewImageColumn
                dgvcDelete = utilDgv.CreateDgvImageColumn("delete", "ลบ");
            dgvcDelete.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvcDelete.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            DataGridViewImageColumn
                dgvcReceived = utilDgv.CreateDgvImageColumn("received", "รับ");
            dgvcReceived.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvcReceived.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            ORD_dgvOrderItems.Columns.Add(dgvcPoDetailId);
            ORD_dgvOrderItems.Columns.Add(dgvcItemCode);
            ORD_dgvOrderItems.Columns.Add(dgvcTradeName);
            ORD_dgvOrderItems.Columns.Add(dgvcOrderQty);
            ORD_dgvOrderItems.Columns.Add(dgvcOrderPremiumQty);
            ORD_dgvOrderItems.Columns.Add(dgvcQuoteAmount);
            ORD_dgvOrderItems.Columns.Add(dgvcQuoteDiscountAmount);
            // The per-unit price before VAT column is only added for a VAT registrant. set_row
            // writes that column under the same flag, so the two conditions must stay matched or
            // cell lookups by name will fail.
            if (isVatRegistrant) ORD_dgvOrderItems.Columns.Add(dgvcQuoteNetUnitPriceExcVat);
            ORD_dgvOrderItems.Columns.Add(dgvcQuoteVatAmount);
            ORD_dgvOrderItems.Columns.Add(dgvcQuoteNetAmountIncVat);
            ORD_dgvOrderItems.Columns.Add(dgvcQuoteNetUnitPriceIncVat);
            ORD_dgvOrderItems.Columns.Add(dgvcEdit);
            ORD_dgvOrderItems.Columns.Add(dgvcDelete);
            ORD_dgvOrderItems.Columns.Add(dgvcReceived);
        }
        /// <summary>
        /// Puts the edit and delete images on one row. The received image is set separately by
        /// set_row from the row status.
        /// </summary>
        void ORD_create_image_buttons_on_dgvOrderItems_row(int rowIndex)
        {
            DataGridViewImageCell
                imgBtn = (DataGridViewImageCell)ORD_dgvOrderItems["edit", rowIndex];
            imgBtn.Value = BradeLix.Properties.Resources.grid_bt_edit01;

            imgBtn = (DataGridViewImageCell)ORD_dgvOrderItems["delete", rowIndex];
            imgBtn.Value = BradeLix.Properties.Resources.grid_bt_delete01;
        }
        /// <summary>
        /// Fills one grid line from a joined detail row: it formats the quantities with unit names,
        /// the money columns, the per-unit prices with and without VAT and the received marker. It
        /// always returns true. A unit connection is held open for the premium conversion and
        /// closed at the end.
        /// </summary>
        bool ORD_dgvOrderItems_set_row(int rowIndex, DataRow dataRow)
        {
            bool
                ret = true;

            VO_Unit
                voUnit = new VO_Unit();
            voUnit.Connection = NewDbConnection();
            voUnit.dbOpen();

            decimal
                rowOrderQty = UTIL_Data.ToDecimal(dataRow["order_qty"]);
            string
                rowOrderUnitId = dataRow["order_unit_id"].ToString();
            decimal
                rowOrderPremiumQty = UTIL_Data.ToDecimal(dataRow["order_premium_qty"]);
            string
                rowOrderPremiumUnitId = dataRow["order_premium_unit_id"].ToString();
            decimal
                rowQuoteDiscountAmount = UTIL_Data.ToDecimal(dataRow["quote_discount_amount"]),
                rowQuoteVatAmount = UTIL_Data.ToDecimal(dataRow["quote_vat_amount"]),
                rowQuoteNetAmountIncVat = UTIL_Data.ToDecimal(dataRow["quote_net_amount_inc_vat"]),
                convPremiumQty = 0;
            // The premium quantity is converted into the order unit so it can be added to the
            // ordered quantity. For example, 2 bonus units in the same unit as the order are taken
            // as 2, while a different unit goes through GetConversionQty.
            if (rowOrderPremiumQty > 0 && rowOrderPremiumUnitId != String.Empty)
            {
                if (rowOrderPremiumUnitId == rowOrderUnitId)
                {
                    convPremiumQty = rowOrderPremiumQty;
                }
                else
                {
                    convPremiumQty = voUnit.GetConversionQty(dataRow["item_code"].ToString(), rowOrderPremiumQty, rowOrderPremiumUnitId, rowOrderUnitId, false);
                }
            }

            // dgv
            ORD_dgvOrderItems["poDetailId", rowIndex].Value = dataRow["po_detail_id"].ToString();
            ORD_dgvOrderItems["itemCode", rowIndex].Value = dataRow["item_code"].ToString();
            ORD_dgvOrderItems["tradeName", rowIndex].Value = dataRow["trade_name"].ToString();
            ORD_dgvOrderItems["orderQty", rowIndex].Value = rowOrderQty > 0 ? UTIL_Data.ToProperText(rowOrderQty, APP_Config.QtyDecimal, false, true) + " " + dataRow["unit_desc"].ToString() : String.Empty;
            ORD_dgvOrderItems["orderPremiumQty", rowIndex].Value = rowOrderPremiumQty > 0
                ? UTIL_Data.ToProperText(rowOrderPremiumQty, APP_Config.QtyDecimal, false, true) + " " + dataRow["premium_unit_desc"].ToString() : String.Empty;
            ORD_dgvOrderItems["quoteAmount", rowIndex].Value = UTIL_Data.ToProperText(dataRow["quote_amount"], APP_Config.CurrencyDecimal, false, true, String.Empty);
            ORD_dgvOrderItems["quoteDiscountAmount", rowIndex].Value = UTIL_Data.ToProperText(rowQuoteDiscountAmount, APP_Config.CurrencyDecimal, false, true, String.Empty);
            if (isVatRegistrant)
            {
                // The highlight and tooltip are reset first because edits reuse an existing grid
                // line, which may still carry the colour from a row that had a premium.
                ORD_dgvOrderItems["quoteNetUnitPriceExcVat", rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
                ORD_dgvOrderItems["quoteNetUnitPriceExcVat", rowIndex].ToolTipText = "";
                decimal
                    quoteNetAmountExcVat = UTIL_Data.ToDecimal(dataRow["quote_net_amount_exc_vat"]),
                    quoteNetUnitPriceExcVat = 0, quoteNetUnitPrice = 0;
                if (rowOrderQty > 0)
                {
                    quoteNetUnitPriceExcVat = quoteNetAmountExcVat / rowOrderQty;
                    ORD_dgvOrderItems["quoteNetUnitPriceExcVat", rowIndex].Value = UTIL_Data.ToProperText(quoteNetUnitPriceExcVat, APP_Config.CurrencyDecimal, false, true, String.Empty);
                    if (rowOrderPremiumQty > 0)
                    {
                        // With a premium, the tooltip shows the effective price spread over paid
                        // plus bonus units. With net 1,000, quantity 10 and 2 bonus units, the
                        // cell shows 100 and the tooltip shows 1,000 / 12 = 83.33.
                        quoteNetUnitPrice = quoteNetAmountExcVat / (rowOrderQty + convPremiumQty);
                        ORD_dgvOrderItems["quoteNetUnitPriceExcVat", rowIndex].Style.BackColor = System.Drawing.Color.LemonChiffon;
                        ORD_dgvOrderItems["quoteNetUnitPriceExcVat", rowIndex].ToolTipText = "ราคา/หน่วย (คิดรวมจำนวนแถม) = " + UTIL_Data.ToProperText(quoteNetUnitPrice, APP_Config.CurrencyDecimal, false, true, "-");
                    }
                }
                ORD_dgvOrderItems["quoteNetUnitPriceExcVat", rowIndex].Value = UTIL_Data.ToProperText(quoteNetUnitPriceExcVat, APP_Config.CurrencyDecimal, false, true, String.Empty);

            }
            // Zero or negative VAT and gross amounts show as blank cells rather than as 0.
            ORD_dgvOrderItems["quoteVatAmount", rowIndex].Value = rowQuoteVatAmount > 0 ? UTIL_Data.ToProperText(rowQuoteVatAmount, APP_Config.CurrencyDecimal, false, true) : String.Empty;
            ORD_dgvOrderItems["quoteNetAmountIncVat", rowIndex].Value = rowQuoteNetAmountIncVat > 0 ? UTIL_Data.ToProperText(rowQuoteNetAmountIncVat, APP_Config.CurrencyDecimal, false, true) : String.Empty;
            ORD_dgvOrderItems["quoteNetUnitPriceIncVat", rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
            ORD_dgvOrderItems["quoteNetUnitPriceIncVat", rowIndex].ToolTipText = "";
            decimal
                quoteNetUnitPriceIncVat = 0, quoteNetUnitPriceIncVat2 = 0;
            if (rowOrderQty > 0)
            {
                quoteNetUnitPriceIncVat = rowQuoteNetAmountIncVat / rowOrderQty;
                ORD_dgvOrderItems["quoteNetUnitPriceIncVat", rowIndex].Value = UTIL_Data.ToProperText(quoteNetUnitPriceIncVat, APP_Config.CurrencyDecimal, false, true, String.Empty);
                if (rowOrderPremiumQty > 0)
                {
                    // Same effective-price rule as above, this time using the gross amount
                    // including VAT.
                    quoteNetUnitPriceIncVat2 = rowQuoteNetAmountIncVat / (rowOrderQty + convPremiumQty);
                    ORD_dgvOrderItems["quoteNetUnitPriceIncVat", rowIndex].Style.BackColor = System.Drawing.Color.LemonChiffon;
                    ORD_dgvOrderItems["quoteNetUnitPriceIncVat", rowIndex].ToolTipText = "ราคา/หน่วย (คิดรวมจำนวนแถม) = " + UTIL_Data.ToProperText(quoteNetUnitPriceIncVat2, APP_Config.CurrencyDecimal, false, true, "-");
                }
            }
            ORD_dgvOrderItems["quoteNetUnitPriceIncVat", rowIndex].Value = UTIL_Data.ToProperText(quoteNetUnitPriceIncVat, APP_Config.CurrencyDecimal, false, true, String.Empty);

            ORD_create_image_buttons_on_dgvOrderItems_row(rowIndex);

            ORD_dgvOrderItems["edit", rowIndex].ToolTipText = "แก้ไข";

            ORD_dgvOrderItems["delete", rowIndex].ToolTipText = "ลบรายการ";

            string
                rowStatus = dataRow["row_status"].ToString();
            DataGridViewImageCell
                imgCell = (DataGridViewImageCell)(ORD_dgvOrderItems["received", rowIndex]);
            // Status R shows the received tick. Every other status shows an empty image, so the
            // cell never keeps an image from an earlier row.
            if (rowStatus == "R")
            {
                imgCell.Value = BradeLix.Properties.Resources.grid_correct;
                ORD_dgvOrderItems["received", rowIndex].ToolTipText = "รับแล้ว";
            }
            else
            {
                imgCell.Value = BradeLix.Properties.Resources.grid_empty_16x16;
                ORD_dgvOrderItems["received", rowIndex].ToolTipText = "ยังไม่ได้รับเข้า";
            }

            voUnit.dbClose();

            return ret;
        }
        #endregion

        #endregion
    }
}
