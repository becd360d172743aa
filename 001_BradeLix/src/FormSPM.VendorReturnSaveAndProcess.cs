/*
 * Keeps a vendor-return document on the purchasing screen, made of a header record with vendor and
 * date and detail lines with quantity, price, VAT and credit-note amount. A new header is inserted
 * first; lines are then added or removed inside a transaction that also recomputes the header's
 * total credit-note amount. Picking a stock row in RJC_dgvStockList fills the entry panel:
 * quantity comes from location on-hand, and unit cost from the actual purchase figures for that
 * lot. Processing posts every line as a negative stock adjustment, resets the lot's expiry flag
 * and sets the header status, all in one transaction. Also wires the embedded transaction control
 * into its tab.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
//
using Npgsql;

namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
		#region "Private Sub"

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null yields an empty string.
        /// </summary>
        private static string RJC_sql_quote(string value)
        {
            return value == null ? String.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the line grid from the database for the current document number, then refreshes
        /// the per-row image buttons and the total box.
        /// </summary>
        private void RJC_reload_dgvRejectList()
        {
            // Cleared first so a reload replaces the rows rather than appending to them.
            RJC_dgvRejectList.Rows.Clear();

            DTO_Pur_RejectDetail dtoRejectDetail = new DTO_Pur_RejectDetail();
            dtoRejectDetail.Connection = NewDbConnection();
            dtoRejectDetail.dbOpen();

            string[] joinTables = { "inv_item", "inv_unit" };
            // Criteria come in pairs, one pair per joined table: detail (a) to inv_item (b) on
            // item_code, then detail to inv_unit (c) on unit_id.
            string[] joinCriterias = { "a.item_code", "b.item_code", "a.unit_id", "c.unit_id" };
            JoinType[] joinTypes = { JoinType.InnerJoin, JoinType.InnerJoin };
            string[] joinFields = { "a.rj_detail_id", "a.item_code", "b.trade_name", "a.lot_no", "a.order_type", "a.loc_id", "a.qty", "c.unit_desc_local AS unit_desc", "a.creditnote_amount" };
            // The document number passes through RJC_sql_quote because it is concatenated into the
            // filter text.
            string joinFilter = "rj_no='" + RJC_sql_quote(RJC_get_rj_no()) + "'";
            string[] sortingFields = { "a.item_code", "a.lot_no" };

            System.Data.DataTable tblRejectList = dtoRejectDetail.GetJoinDataTable(joinTables, joinCriterias, joinTypes,
                joinFields, joinFilter, sortingFields);

            if (tblRejectList.Rows.Count > 0)
            {
                int r = -1;
                for (int i = 0; i < tblRejectList.Rows.Count; i++)
                {
                    // Rows.Add returns the new row's index, which the cell assignments below use.
                    r = RJC_dgvRejectList.Rows.Add();

                    decimal creditNoteAmount = UTIL_Data.ToDecimal(tblRejectList.Rows[i]["creditnote_amount"]);
                    string orderType = tblRejectList.Rows[i]["order_type"].ToString().ToUpper();
                    // Only order type C (compared after upper-casing) gets a label; every other
                    // type shows an empty cell.
                    string orderTypeText = (orderType == "C") ? "ฝากขาย" : "";

                    RJC_dgvRejectList["rjDetailId", r].Value = tblRejectList.Rows[i]["rj_detail_id"].ToString();
                    RJC_dgvRejectList["itemCode", r].Value = tblRejectList.Rows[i]["item_code"].ToString();
                    RJC_dgvRejectList["tradeName", r].Value = tblRejectList.Rows[i]["trade_name"].ToString();
                    RJC_dgvRejectList["lotNo", r].Value = tblRejectList.Rows[i]["lot_no"].ToString();
                    RJC_dgvRejectList["locId", r].Value = tblRejectList.Rows[i]["loc_id"].ToString();
                    // The quantity cell is display text: the number formatted to
                    // APP_Config.QtyDecimal places followed by a space and the unit description.
                    RJC_dgvRejectList["qty", r].Value = UTIL_Data.ToProperText(tblRejectList.Rows[i]["qty"], APP_Config.QtyDecimal)
                        + " " + tblRejectList.Rows[i]["unit_desc"].ToString();
                    RJC_dgvRejectList["creditNoteAmount", r].Value = UTIL_Data.ToProperText(creditNoteAmount, APP_Config.CurrencyDecimalShow, true);
                    RJC_dgvRejectList["orderTypeText", r].Value = orderTypeText;
                }
            }

            dtoRejectDetail.dbClose();

            // Runs after the loop so buttons are created for the rows that now exist.
            RJC_create_image_buttons_on_dgv_rejectItems();
            // Null connection and transaction: the total is read outside any transaction, so it
            // reflects only committed lines.
            decimal totalCreditNoteAmount = RJC_get_totalCreditNoteAmount(null, null);

            RJC_tbxTotalCreditNoteAmount.Text = UTIL_Data.ToProperText(totalCreditNoteAmount
                , APP_Config.CurrencyDecimalShow, false, false, "-");
        }

        /// <summary>
        /// The four sort helpers reorder the stock grid by item code or trade name, ascending or
        /// descending.
        /// </summary>
        private void RJC_dgvStockListSortItemAsc()
        {
            RJC_dgvStockList.Sort(this.RJC_dgvStockList.Columns["itemCode"], ListSortDirection.Ascending);
        }

        private void RJC_dgvStockListSortItemDesc()
        {
            RJC_dgvStockList.Sort(this.RJC_dgvStockList.Columns["itemCode"], ListSortDirection.Descending);
        }

        private void RJC_dgvStockListSortNameAsc()
        {
            RJC_dgvStockList.Sort(this.RJC_dgvStockList.Columns["tradeName"], ListSortDirection.Ascending);
        }

        private void RJC_dgvStockListSortNameDesc()
        {
            RJC_dgvStockList.Sort(this.RJC_dgvStockList.Columns["tradeName"], ListSortDirection.Descending);
        }

        #region "RJ Filter 1"

        /// <summary>
        /// Each item is unchecked only if checked, which leaves the other menu items untouched.
        /// </summary>
        private void RJC_uncheck_all_rj_filter1()
        {
            if (RJC_tsmiCurrentMonth.Checked) RJC_tsmiCurrentMonth.Checked = false;
            if (RJC_tsmiCurrentYear.Checked) RJC_tsmiCurrentYear.Checked = false;
            if (RJC_tsmiLast2Years.Checked) RJC_tsmiLast2Years.Checked = false;
            if (RJC_tsmiLast3Years.Checked) RJC_tsmiLast3Years.Checked = false;
            if (RJC_tsmiShowAllTime.Checked) RJC_tsmiShowAllTime.Checked = false;
        }

        /// <summary>
        /// Makes the five period menu items act as a radio group: all are cleared, then the one for
        /// mode 0 to 4 is checked. A mode outside 0 to 4 leaves none checked but is still stored.
        /// </summary>
        private void RJC_change_rj_filter_mode1(int mode)
        {
            RJC_uncheck_all_rj_filter1();

            switch (mode)
            {
                case 0:     // current_month
                    RJC_tsmiCurrentMonth.Checked = true;
                    break;
                case 1:     // current_year
                    RJC_tsmiCurrentYear.Checked = true;
                    break;
                case 2:     // last_2_year
                    RJC_tsmiLast2Years.Checked = true;
                    break;
                case 3:     // last_3_years
                    RJC_tsmiLast3Years.Checked = true;
                    break;
                case 4:     // show_all_time
                    RJC_tsmiShowAllTime.Checked = true;
                    break;
            }

            // Stored before the where text is rebuilt, so anything RJC_get_rj_filter_sql_where
            // reads from this field sees the new mode.
            RJC_RJFilterMode1 = mode;

            RJC_mcc_listRJNo.SqlWhereText = RJC_get_rj_filter_sql_where();
        }

        #endregion

        #region "Panel rejectQty"

        /// <summary>
        /// Recomputes the amount boxes from quantity, unit price and VAT rate. Each step is rounded
        /// to APP_Config.CurrencyDecimal with Math.Round's default to-even rule. With 2 decimals,
        /// qty 3, price 12.50 and rate 7 give net 37.50, VAT 2.625 rounded to 2.62, and 40.12
        /// including VAT.
        /// </summary>
        private void RJC_changeQty_recalc()
        {
            decimal qty = UTIL_Data.ToDecimal(RJC_tbxQty.Text);
            decimal unitPriceExcVat = UTIL_Data.ToDecimal(RJC_tbxUnitPriceExcVat.Text);
            decimal netAmountExcVat = System.Math.Round(qty * unitPriceExcVat, APP_Config.CurrencyDecimal);
            decimal vatRate = UTIL_Data.ToDecimal(RJC_tbxVatRate.Text);
            // VAT is taken on the already rounded net amount, not on the raw product.
            decimal vatAmount = System.Math.Round((netAmountExcVat * vatRate) / 100, APP_Config.CurrencyDecimal);
            decimal netAmountIncVat = netAmountExcVat + vatAmount;

            RJC_tbxNetAmountExcVat.Text = UTIL_Data.ToProperText(netAmountExcVat, APP_Config.CurrencyDecimalShow,
                true, false, "-");
            RJC_tbxVatAmount.Text = UTIL_Data.ToProperText(vatAmount, APP_Config.CurrencyDecimalShow,
                true, false, "-");
            RJC_tbxNetAmountIncVat.Text = UTIL_Data.ToProperText(netAmountIncVat, APP_Config.CurrencyDecimalShow,
                true, false, "-");
            // The credit-note amount starts equal to the VAT-inclusive net text, so it carries the
            // same formatting.
            RJC_tbxCreditNoteAmount.Text = RJC_tbxNetAmountIncVat.Text;
        }

        /// <summary>
        /// Sums the purchased-item net amount of the document's lines through the given connection
        /// and transaction; null values are passed where no transaction is open.
        /// </summary>
        private decimal RJC_get_totalNetAmount(NpgsqlConnection conn, NpgsqlTransaction transaction)
        {
            decimal totalNetAmount = 0;

            DTO_Pur_RejectDetail dtoRejectDetail = new DTO_Pur_RejectDetail();
            dtoRejectDetail.SetConnection(conn, transaction);

            totalNetAmount = dtoRejectDetail.GetTotalPurchasedItemNetAmount(RJC_get_rj_no(), true);

            dtoRejectDetail.CloseConnection(transaction);

            return totalNetAmount;
        }

        /// <summary>
        /// Passing the caller's connection and transaction lets the sum include a line inserted or
        /// deleted in that same uncommitted transaction, which the add and delete methods need
        /// before saving the header total.
        /// </summary>
        private decimal RJC_get_totalCreditNoteAmount(NpgsqlConnection conn, NpgsqlTransaction transaction)
        {
            decimal totalCreditNoteAmount = 0;

            DTO_Pur_RejectDetail dtoRejectDetail = new DTO_Pur_RejectDetail();
            dtoRejectDetail.SetConnection(conn, transaction);

            totalCreditNoteAmount = dtoRejectDetail.GetTotalPurchasedItemCreditNoteAmount(RJC_get_rj_no(), true);

            dtoRejectDetail.CloseConnection(transaction);

            return totalCreditNoteAmount;
        }

        /// <summary>
        /// Writes the recomputed total onto the header row matched by document number, inside the
        /// caller's transaction.
        /// </summary>
        private void RJC_save_totalCreditNoteAmount(NpgsqlConnection conn, NpgsqlTransaction transaction, decimal totalCreditNoteAmount)
        {
            DTO_Pur_Reject dto = new DTO_Pur_Reject();
            dto.SetConnection(conn, transaction);

            dto.SetValue("total_creditnote_amount", totalCreditNoteAmount);
            dto.Update("rj_no='" + RJC_sql_quote(RJC_get_rj_no()) + "'");

            dto.CloseConnection(transaction);
        }

        #endregion

        #region "Sub do"

        /// <summary>
        /// Fills the entry panel from the selected stock row. With no rows, no selection, or no
        /// purchase detail for the lot, the form is cleared. If the location lookup returns
        /// nothing, the panel is left as it was.
        /// </summary>
        private void RJC_do_dgvStockList_Selected()
        {
            if (RJC_dgvStockList.Rows.Count > 0)
            {
                if (RJC_dgvStockList.SelectedRows.Count > 0)
                {
                    DTO_LocOnhand dtoLoc = new DTO_LocOnhand();
                    dtoLoc.Connection = NewDbConnection();
                    dtoLoc.dbOpen();

                    DTO_Unit dtoUnit = new DTO_Unit();
                    dtoUnit.Connection = NewDbConnection();
                    dtoUnit.dbOpen();

                    DTO_Pur_OrderDetail dtoOrderDetail = new DTO_Pur_OrderDetail();
                    dtoOrderDetail.Connection = NewDbConnection();
                    dtoOrderDetail.dbOpen();

                    DTO_Pur_Order dtoOrder = new DTO_Pur_Order();
                    dtoOrder.Connection = NewDbConnection();
                    dtoOrder.dbOpen();

                    DTO_Pur_Receipt dtoPRC = new DTO_Pur_Receipt();
                    dtoPRC.Connection = NewDbConnection();
                    dtoPRC.dbOpen();

                    VO_Unit voUnit = new VO_Unit();
                    voUnit.Connection = NewDbConnection();
                    voUnit.dbOpen();

                    // ===========================================================
                    // คำนวนหาต้นทุนต่อหน่วย : ให้คำนวนจากบิลจริง (actual_x)
                    // ===========================================================

                    string[] selectLocFields = { "item_code", "lot_no", "owner_id", "loc_onhand", "unit_id" };
                    // Filters location on-hand by the id of the selected grid row; only the first
                    // matching row is used.
                    string selectLocFilter = "lo_id='" + RJC_get_selected_lo_id() + "'";

                    System.Data.DataTable tblLoc = dtoLoc.GetDataTable(selectLocFields, selectLocFilter);
                    if (tblLoc.Rows.Count > 0)
                    {
                        string receiptNo = String.Empty;
                        string itemCode = tblLoc.Rows[0]["item_code"].ToString();
                        string lotNo = tblLoc.Rows[0]["lot_no"].ToString();
                        decimal qtyLocOnhand = UTIL_Data.ToDecimal(tblLoc.Rows[0]["loc_onhand"]);
                        string unitId = tblLoc.Rows[0]["unit_id"].ToString();
                        string unitDesc = dtoUnit.GetUnitDescriptionLocal(unitId);

                        decimal unitCost = 0;
                        string[] selectOrderDetailFields = { "receipt_no", "actual_qty", "actual_unit_id",
                            "actual_premium_qty", "actual_premium_unit_id", "actual_net_amount_exc_vat",
                            "actual_vat_rate" };
                        // Purchase cost is located through the lot: the order detail whose
                        // receive_lot_no equals this lot number, taking the first row.
                        string selectOrderDetailFilter = "receive_lot_no='" + RJC_sql_quote(lotNo) + "'";
                        System.Data.DataTable tblOrderDetail = dtoOrderDetail.GetDataTable(selectOrderDetailFields, selectOrderDetailFilter);
                        if (tblOrderDetail.Rows.Count > 0)
                        {
                            receiptNo = tblOrderDetail.Rows[0]["receipt_no"].ToString();
                            decimal actualQty = UTIL_Data.ToDecimal(tblOrderDetail.Rows[0]["actual_qty"]);
                            decimal actualPremiumQty = UTIL_Data.ToDecimal(tblOrderDetail.Rows[0]["actual_premium_qty"]);
                            string actualUnitId = tblOrderDetail.Rows[0]["actual_unit_id"].ToString();
                            string actualPremiumUnitId = tblOrderDetail.Rows[0]["actual_premium_unit_id"].ToString();
                            decimal actualNetAmountExcVat = UTIL_Data.ToDecimal(tblOrderDetail.Rows[0]["actual_net_amount_exc_vat"]);
                            decimal actualVatRate = UTIL_Data.ToDecimal(tblOrderDetail.Rows[0]["actual_vat_rate"]);
                            // Purchased quantity is converted into the on-hand unit so that cost
                            // per unit matches the unit shown in the panel.
                            decimal actualConvertedQty = voUnit.GetConversionQty(itemCode, actualQty, actualUnitId, unitId);

                            // Premium (free) quantity adds to the divisor but not to the amount,
                            // lowering the unit cost. Example: 1,100 net over 100 converted units
                            // plus 10 premium units gives 10 per unit.
                            if (actualPremiumQty > 0)
                            {
                                actualConvertedQty = actualConvertedQty
                                    + voUnit.GetConversionQty(itemCode, actualPremiumQty, actualPremiumUnitId, unitId);
                            }

                            // A zero converted quantity leaves unit cost at 0 instead of dividing
                            // by zero.
                            if (actualConvertedQty > 0)
                            {
                                unitCost = actualNetAmountExcVat / actualConvertedQty;
                            }

                            // The quantity defaults to the full location on-hand, shown with 4
                            // decimals.
                            RJC_tbxQty.Text = UTIL_Data.ToProperText(qtyLocOnhand, 4,
                                false, false, String.Empty);
                            RJC_lbUnit.Text = unitDesc;
                            RJC_tbxUnitPriceExcVat.Text = UTIL_Data.ToProperText(unitCost, APP_Config.CurrencyDecimal,
                                false, false, String.Empty);
                            RJC_tbxVatRate.Text = UTIL_Data.ToProperText(actualVatRate, APP_Config.VatRateDecimal,
                                false, false, "-");

                            // Recalculates the amount boxes from the values just filled in.
                            RJC_changeQty_recalc();
                        }
                        else
                        {
                            RJC_clear_form();
                        }
                    }
                    voUnit.dbClose();
                    dtoPRC.dbClose();
                    dtoOrder.dbClose();
                    dtoOrderDetail.dbClose();
                    dtoUnit.dbClose();
                    dtoLoc.dbClose();
                }
                else
                {
                    RJC_clear_form();
                }
            }
            else
            {
                RJC_clear_form();
            }
        }

        /// <summary>
        /// Creates the header row, after checking that the number is not already used and that a
        /// vendor is chosen. A wait cursor is shown during the work and restored at the end.
        /// </summary>
        private void RJC_save_new_reject()
        {
            RJC_panel_reject.Cursor = Cursors.WaitCursor;
            bool isNotError = true;

            DTO_Pur_Reject dtoReject = new DTO_Pur_Reject();
            dtoReject.Connection = NewDbConnection();
            dtoReject.dbOpen();

            // A document number that already exists is refused with a warning, and nothing is
            // inserted.
            if (dtoReject.RejectOrderExists(RJC_get_rj_no()))
            {
                MessageBox.Show("พบว่ามีใบส่งคืนสินค้าเลขที่ '" + RJC_get_rj_no() + "' อยู่แล้ว ไม่สามารถสร้างซ้ำได้ !",
                    APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                isNotError = false;
            }

            if (isNotError)
            {
                // An empty vendor id blocks the insert.
                if (RJC_get_vendor_id() == String.Empty)
                {
                    MessageBox.Show("กรุณาเลือกรหัสผู้ขายก่อนสั่งบันทึก !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isNotError = false;
                }
            }

            if (isNotError)
            {
                dtoReject.ClearValues();
                dtoReject.SetValue("rj_no", RJC_get_rj_no());
                dtoReject.SetValue("vendor_id", RJC_get_vendor_id());
                dtoReject.SetValue("reject_date", RJC_get_rejectdate());

                // Insert returning zero or less counts as failure, so the form stays in create
                // mode.
                if (dtoReject.Insert() <= 0) isNotError = false;
            }

            if (isNotError)
            {
                // Only after a successful insert does the form switch to edit mode and enable
                // deleting and the detail panel.
                RJC_switch_to_edit_mode();
                RJC_mccRJNo.ForeColor = System.Drawing.Color.DarkBlue;
                RJC_btDelete.Enabled = true;
                RJC_panel_detail.Enabled = true;
            }

            dtoReject.dbClose();
            RJC_panel_reject.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Deletes the header, but only when it has no lines; otherwise the user is told to remove
        /// the lines first.
        /// </summary>
        private void RJC_delete_reject()
        {
            DTO_Pur_RejectDetail dtoRejectDetail = new DTO_Pur_RejectDetail();
            dtoRejectDetail.Connection = NewDbConnection();
            dtoRejectDetail.dbOpen();

            if (dtoRejectDetail.RowsCount(RJC_get_rj_no()) > 0)
            {
                MessageBox.Show("ใบส่งคืนเลขที่ " + RJC_get_rj_no() + " มีการระบุรายการสินค้าแล้ว !" + Environment.NewLine
                    + "กรุณาถอนรายการสินค้าส่งคืนทั้งหมดก่อน แล้วจึงทำการลบใบส่งคืนนี้อีกครั้ง", "ไม่สามารถทำรายการได้ !",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Button2 makes No the default answer, so pressing Enter does not delete.
                DialogResult dlr = MessageBox.Show("ต้องการลบใบส่งคืนสินค้าเลขที่ '"
                    + RJC_get_rj_no() + "' ใช่หรือไม่ ?", APP_Config.CaptionPleaseConfirm,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (dlr == DialogResult.Yes)
                {
                    DTO_Pur_Reject dtoReject = new DTO_Pur_Reject();
                    dtoReject.Connection = NewDbConnection();
                    dtoReject.dbOpen();

                    if (dtoReject.DeleteRejectOrder(RJC_get_rj_no()) > 0)
                    {
                        // Runs after a successful delete to refresh the number field.
                        RJC_test_rejectNumber_and_format();
                    }
                    else
                    {
                        MessageBox.Show("พบข้อผิดพลาด ไม่สามารถลบใบส่งคืนสินค้าได้ !", APP_Config.CaptionError,
                            MessageBoxButtons.OK, MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }

                    dtoReject.dbClose();
                }
            }

            dtoRejectDetail.dbClose();
        }

        /// <summary>
        /// Removes one line, identified by the rjDetailId cell of the given grid row, and updates
        /// the header total in the same transaction, so the line and total change together or not
        /// at all.
        /// </summary>
        private void RJC_delete_reject_row(int rowIndex)
        {
            bool allRight = true;

            int rjDetailId = UTIL_Data.ToInt32(RJC_dgvRejectList["rjDetailId", rowIndex].Value);

            NpgsqlConnection conn = NewDbConnection();
            conn.Open();
            NpgsqlTransaction transaction = conn.BeginTransaction();

            DTO_Pur_Reject dto = new DTO_Pur_Reject();
            dto.Connection = conn;
            dto.SetTransaction(transaction);

            DTO_Pur_RejectDetail dtoRejectDetail = new DTO_Pur_RejectDetail();
            dtoRejectDetail.Connection = conn;
            dtoRejectDetail.SetTransaction(transaction);

            if (allRight)
            {
                // A delete that affects no row rolls back the transaction and shows an error.
                if (dtoRejectDetail.Delete("rj_detail_id=" + rjDetailId) <= 0) allRight = false;
            }

            if (allRight)
            {
                // Read through the open transaction so the deleted line is already left out of the
                // sum.
                decimal tcna = RJC_get_totalCreditNoteAmount(conn, transaction);
                RJC_save_totalCreditNoteAmount(conn, transaction, tcna);
                RJC_tbxTotalCreditNoteAmount.Text = UTIL_Data.ToProperText(tcna, APP_Config.CurrencyDecimalShow,
                    false, false, "-");
            }

            if (allRight)
            {
                transaction.Commit();
            }
            else
            {
                transaction.Rollback();
                MessageBox.Show("ไม่สามารถดำเนินการลบรายการสินค้าส่งคืนได้", "พบข้อผิดพลาด", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            conn.Close();
        }

        /// <summary>
        /// Saves the date picker's value onto the existing header and returns whether SetRejectDate
        /// reported success.
        /// </summary>
        private bool RJC_save_rejectdate()
        {
            bool retBool = false;

            DTO_Pur_Reject dtoReject = new DTO_Pur_Reject();
            dtoReject.Connection = NewDbConnection();
            dtoReject.dbOpen();
            retBool = dtoReject.SetRejectDate(RJC_get_rj_no(), RJC_get_rejectdate());
            dtoReject.dbClose();

            return retBool;
        }

        /// <summary>
        /// Saves the entry panel as a new line. Amounts are read back from the text boxes, so the
        /// stored values are the rounded ones shown on screen.
        /// </summary>
        private bool RJC_add_new_row()
        {
            bool isNotError = true;

            decimal qty = UTIL_Data.ToDecimal(RJC_tbxQty.Text);
            decimal unitPriceExcVat = UTIL_Data.ToDecimal(RJC_tbxUnitPriceExcVat.Text);
            decimal netAmountExcVat = UTIL_Data.ToDecimal(RJC_tbxNetAmountExcVat.Text);
            decimal vatRate = UTIL_Data.ToDecimal(RJC_tbxVatRate.Text);
            decimal vatAmount = UTIL_Data.ToDecimal(RJC_tbxVatAmount.Text);
            decimal netAmountIncVat = UTIL_Data.ToDecimal(RJC_tbxNetAmountIncVat.Text);
            decimal creditNoteAmount = UTIL_Data.ToDecimal(RJC_tbxCreditNoteAmount.Text);

            // A zero or negative quantity is refused with a message before any database work.
            if (qty > 0)
            {
                // เก็บการตรวจสอบยอด loc_onhand ก่อน พบว่ายอดพอเพียง จึงอนุญาตให้บันทึก ......
                DTO_LocOnhand dtoLoc = new DTO_LocOnhand();
                dtoLoc.Connection = NewDbConnection();
                dtoLoc.dbOpen();

                // On-hand is read on its own connection before the transaction opens, for the
                // selected lot, location and unit.
                decimal locOnhand = dtoLoc.GetLocationOnhand(RJC_get_selected_lotno(), RJC_get_selected_locid(), RJC_get_selected_unitid());

                dtoLoc.dbClose();

                // The line is only written when the requested quantity does not exceed on-hand;
                // equal is allowed.
                if (qty <= locOnhand)
                {
                    NpgsqlConnection conn = NewDbConnection();
                    conn.Open();
                    NpgsqlTransaction transaction = conn.BeginTransaction();

                    DTO_Pur_Reject dtoReject = new DTO_Pur_Reject();
                    dtoReject.Connection = conn;
                    dtoReject.SetTransaction(transaction);

                    DTO_Pur_RejectDetail dtoRejectDetail = new DTO_Pur_RejectDetail();
                    dtoRejectDetail.Connection = conn;
                    dtoRejectDetail.SetTransaction(transaction);

                    // Any exception in the insert or the total update rolls the transaction back
                    // and shows an error.
                    try
                    {
                        dtoRejectDetail.SetValue("rj_no", RJC_get_rj_no());
                        dtoRejectDetail.SetValue("receipt_no", RJC_get_selected_receipt_no());
                        dtoRejectDetail.SetValue("item_code", RJC_get_selected_itemcode());
                        dtoRejectDetail.SetValue("lot_no", RJC_get_selected_lotno());
                        dtoRejectDetail.SetValue("owner_id", RJC_get_selected_ownerid());
                        dtoRejectDetail.SetValue("order_type", RJC_get_selected_ordertype());
                        dtoRejectDetail.SetValue("unit_id", RJC_get_selected_unitid());
                        dtoRejectDetail.SetValue("loc_id", RJC_get_selected_locid());

                        dtoRejectDetail.SetValue("qty", qty);
                        dtoRejectDetail.SetValue("unit_price", unitPriceExcVat);
                        dtoRejectDetail.SetValue("amount", netAmountExcVat);
                        dtoRejectDetail.SetValue("vat_rate", vatRate);
                        dtoRejectDetail.SetValue("vat_amount", vatAmount);
                        dtoRejectDetail.SetValue("net_amount", netAmountIncVat);
                        dtoRejectDetail.SetValue("creditnote_amount", creditNoteAmount);

                        if (dtoRejectDetail.Insert() <= 0) isNotError = false;

                        if (isNotError)
                        {
                            // Recomputed inside the transaction so the new line is counted before
                            // the header total is saved.
                            decimal tcna = RJC_get_totalCreditNoteAmount(conn, transaction);
                            RJC_save_totalCreditNoteAmount(conn, transaction, tcna);
                            RJC_tbxTotalCreditNoteAmount.Text = UTIL_Data.ToProperText(tcna, APP_Config.CurrencyDecimalShow,
                                false, false, "-");
                        }

                        transaction.Commit();
                    }
                    catch
                    {
                        transaction.Rollback();
                        MessageBox.Show("พบข้อผิดพลาดระหว่างการประมวลผล ไม่สามารถบันทึกรายการส่งคืนได้ !",
                            APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    conn.Close();
                }
                else
                {
                    MessageBox.Show("จำนวนคงเหลือมีอยู่เพียง " + locOnhand + " " + RJC_get_selected_unitDesc()
                        + " ไม่เพียงพอสำหรับส่งคืน" + System.Environment.NewLine + "ไม่สามารถบันทึกรายการส่งคืนได้ !",
                        APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("จำนวนส่งคืนเป็น ศูนย์ ..ไม่สามารถบันทึกรายการส่งคืนได้ !",
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isNotError;
        }

        /// <summary>
        /// Posts every line of the document in one transaction and returns the outcome flag. With
        /// no lines, nothing is written and true is returned.
        /// </summary>
        private bool RJC_process_reject()
        {
            bool isNotError = true;

            NpgsqlConnection conn = NewDbConnection();
            conn.Open();
            NpgsqlTransaction transaction = conn.BeginTransaction();

            DTO_Pur_Reject dtoReject = new DTO_Pur_Reject();
            dtoReject.Connection = conn;
            dtoReject.SetTransaction(transaction);

            DTO_Pur_RejectDetail dtoRejectDetail = new DTO_Pur_RejectDetail();
            dtoRejectDetail.Connection = conn;
            dtoRejectDetail.SetTransaction(transaction);

            DTO_Lot dtoLot = new DTO_Lot();
            dtoLot.Connection = conn;
            dtoLot.SetTransaction(transaction);

            DTO_LotUnitData dtoLotUnitData = new DTO_LotUnitData();
            dtoLotUnitData.Connection = conn;
            dtoLotUnitData.SetTransaction(transaction);

            VO_Item voItem = new VO_Item();
            voItem.Connection = conn;
            voItem.SetTransaction(transaction);

            try
            {
                string[] joinTables = { "inv_lot" };
                // Joins detail (a) to inv_lot (b) on lot_no to bring in owner_id for each line.
                string[] joinCriterias = { "lot_no", "lot_no" };
                JoinType[] joinTypes = { JoinType.InnerJoin };
                string[] joinFields = { "a.*", "b.owner_id" };
                string joinFilter = "a.rj_no='" + RJC_sql_quote(RJC_get_rj_no()) + "'";

                System.Data.DataTable tblRejected = dtoRejectDetail.GetJoinDataTable(joinTables, joinCriterias, joinTypes,
                    joinFields, joinFilter);

                if (tblRejected.Rows.Count > 0)
                {
                    for (int i = 0; i < tblRejected.Rows.Count; i++)
                    {
                        // Quantity and credit-note amount are negated, so the adjustment takes the
                        // returned goods out of stock.
                        decimal qty = UTIL_Data.ToDecimal(tblRejected.Rows[i]["qty"]) * -1;
                        decimal unitCost = dtoLotUnitData.GetLotUnitCost(tblRejected.Rows[i]["lot_no"].ToString(),
                            tblRejected.Rows[i]["unit_id"].ToString());
                        decimal creditNoteAmount = UTIL_Data.ToDecimal(tblRejected.Rows[i]["creditnote_amount"]) * -1;

                        // Item, owner, lot and unit must be set before the reference, reason and
                        // adjustment calls that follow.
                        if (!voItem.SetTransactionItemInfo(tblRejected.Rows[i]["item_code"].ToString(),
                            tblRejected.Rows[i]["owner_id"].ToString(),
                            tblRejected.Rows[i]["lot_no"].ToString(),
                            tblRejected.Rows[i]["unit_id"].ToString())) isNotError = false;

                        // Once one line fails, later lines skip the adjustment, and the commit
                        // below is skipped.
                        if (isNotError)
                        {
                            voItem.SetReferenceNumber(RJC_get_rj_no());
                            voItem.SetReasonId("A03");
                            if (!voItem.TrAdjust(tblRejected.Rows[i]["loc_id"].ToString(), qty, creditNoteAmount)) isNotError = false;
                        }

                        // Called for each line whether or not its adjustment succeeded.
                        if (!dtoLot.ResetIsExpired(tblRejected.Rows[i]["lot_no"].ToString())) isNotError = false;
                    }

                    if (isNotError)
                    {
                        // The header status changes only after all lines have posted.
                        if (!dtoReject.SetRejectStatus(RJC_get_rj_no(), "L")) isNotError = false;
                    }

                    if (isNotError)
                    {
                        transaction.Commit();
                        // The receipt list is reloaded only after a successful commit.
                        PAY_reload_dgvReceiptList();
                    }
                }
            }
            catch
            {
                isNotError = false;
                transaction.Rollback();
                MessageBox.Show("พบข้อผิดพลาดระหว่างการประมวลผล ไม่สามารถบันทึกการส่งคืนสินค้าได้ !", "พบข้อผิดพลาด",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            conn.Close();

            return isNotError;
        }

        /// <summary>
        /// After the user acknowledges the warning, focus moves to RCP_btSaveNew.
        /// </summary>
        private void RJC_show_warn_msg_createReject()
        {
            if (MessageBox.Show("หากใบส่งคืนสินค้ายังไม่ถูกสร้างขึ้น จะไม่สามารถเลือกสินค้าที่จะส่งคืนได้ !" + System.Environment.NewLine
                + "กรุณาสร้างใบส่งคืนสินค้าด้วยการคลิ๊กปุ่ม 'สร้างใบส่งคืน'", APP_Config.CaptionWarning,
                MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                RCP_btSaveNew.Focus();
            }
        }

        #endregion

        #endregion

		#region "IRC Private Sub"

        /// <summary>
        /// Subscribes the form to the transaction control's posted and condition-changed events,
        /// then places the control on its tab page. Calling it again would subscribe the handlers a
        /// second time.
        /// </summary>
        private void IRC_startup_view()
        {
            ctl_transactionPUR.TransactionPosted += new TransactionPostedHandler(ctl_transactionPUR_TransactionPosted);
            ctl_transactionPUR.InfoAlert_ConditionChanged += new InfoAlert_ConditionChangedHandler(ctl_transactionPUR_InfoAlert_ConditionChanged);

            tabPageIRC.Controls.Add(ctl_transactionPUR);
        }

        /// <summary>
        /// Any condition change reported by the transaction control makes the info-alert control
        /// read its checkers again.
        /// </summary>
        private void ctl_transactionPUR_InfoAlert_ConditionChanged()
        {
            ctl_info_alert.ReadCheckers();
        }

        private void ctl_transactionPUR_TransactionPosted(TransactionPostedArgs e)
        {

        }

		#endregion

		#region "Designer"

        /// <summary>
        /// Disposes the designer's component container only during explicit disposal, then lets the
        /// base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#endregion
    }
}
