/*
 * Posts goods-return documents and keeps the goods-return tab's grids, lock state and filter menus
 * of the point-of-sale form in step. Posting opens one connection and transaction. It walks the
 * document's rows in gr_row_id order and adjusts stock for each row's lot and location at lot unit
 * cost. It then raises the linked invoice detail's return_qty, recomputes pending_qty, and finally
 * stamps the header status and client id, rolling everything back if any step fails. The reload
 * methods rebuild the item and return grids from joined queries while the RowEnter switch fields
 * are off, and the filter methods keep menu check marks, mode fields and the list controls' SQL
 * where text consistent.
 */
using System;
using System.Linq;
using Npgsql;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        /// <summary>
        /// Doubles each single quote so the value can be embedded in a single-quoted SQL literal
        /// built by concatenation, e.g. O'Neil becomes O''Neil; null becomes an empty string, so a
        /// null number produces gr_no=''.
        /// </summary>
        private static string GRT_escape_sql_text(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Recomputes header totals from the return rows and writes them to the header, inserting
        /// it in Add mode and updating it otherwise. It runs on the caller's connection and
        /// transaction, so the caller decides commit or rollback. The row filter is built from
        /// GRT_get_grNo(), so the form's current number picks the rows summed.
        /// </summary>
        private bool GRT_save_goodsReturn_values(NpgsqlConnection conn, NpgsqlTransaction transaction, string grNo)
        {
            bool ret = true;
            DTO_GoodsReturn goodsReturn = new DTO_GoodsReturn();
            goodsReturn.SetConnection(conn, transaction);

            DTO_GoodsReturnRow goodsReturnRow = new DTO_GoodsReturnRow();
            goodsReturnRow.SetConnection(conn, transaction);

            // Each alias is read back by name below; total_discount folds row and bill discounts
            // together, e.g. rows with row_discount 5 and 3 and bill_discount 2 and 0 give 10.
            string[] fields = new string[] {                
                "sum(gross_amount_inc_vat) as total_amount",
                "sum(net_amount_inc_vat) as total_net_amount",                
                "(sum(row_discount)+sum(bill_discount)) as total_discount",
                "sum(row_vat_amount) as total_vat_amount",
                "sum(net_amount_exc_vat) as total_net_amount_exc_vat",
            };
            string where = "gr_no='" + GRT_escape_sql_text(GRT_get_grNo()) + "'";
            // Grouping by gr_no with a filter on a single gr_no yields at most one aggregate row.
            goodsReturnRow.GroupByFields = new string[] { "gr_no" };
            DataTable dt = goodsReturnRow.GetDataTable(fields, where);
            // When the return has no rows, nothing is written and the method still returns true.
            if (dt.Rows.Count > 0)
            {
                // Each sum is rounded to APP_Config.CurrencyDecimal with Math.Round's default
                // to-even midpoint rule, e.g. with 2 decimals 30.999 becomes 31.00 and 0.125
                // becomes 0.12.
                decimal totalAmount = Math.Round(UTIL_Data.ToDecimal(dt.Rows[0]["total_amount"]), APP_Config.CurrencyDecimal);
                decimal totalDisc = Math.Round(UTIL_Data.ToDecimal(dt.Rows[0]["total_discount"]), APP_Config.CurrencyDecimal);
                decimal totalNetAmount = Math.Round(UTIL_Data.ToDecimal(dt.Rows[0]["total_net_amount"]), APP_Config.CurrencyDecimal);
                decimal totalVatAmount = Math.Round(UTIL_Data.ToDecimal(dt.Rows[0]["total_vat_amount"]), APP_Config.CurrencyDecimal);
                decimal totalNetAmountExcVat = Math.Round(UTIL_Data.ToDecimal(dt.Rows[0]["total_net_amount_exc_vat"]), APP_Config.CurrencyDecimal);

                // These totals and the client id are written in both modes, so every save
                // overwrites the header amounts with freshly summed values.
                goodsReturn.SetValue("client_id", APP_Config.ClientId);
                goodsReturn.SetValue("return_total_amount", totalAmount);
                goodsReturn.SetValue("return_total_discount", totalDisc);
                goodsReturn.SetValue("return_net_amount", totalNetAmount);
                goodsReturn.SetValue("return_vat_rate", GRT_get_vatRate());
                goodsReturn.SetValue("return_vat_amount", totalVatAmount);
                goodsReturn.SetValue("return_net_amount_exc_vat", totalNetAmountExcVat);
                // Identifying fields (number, invoice, customer, date, user) are only set on
                // insert; switching to Edit after a successful insert makes the next save update
                // this header instead of inserting a second one.
                if (GRT_inputMode_return == InputMode.Add)
                {
                    goodsReturn.SetValue("gr_no", GRT_get_grNo());
                    goodsReturn.SetValue("ref_invoice_no", GRT_get_invoiceRef());
                    goodsReturn.SetValue("customer_id", GRT_get_customerId());
                    goodsReturn.SetValue("return_date", GRT_get_returnDate());
                    goodsReturn.SetValue("user_id", APP_Config.UserId);
                    if (goodsReturn.Insert() > 0)
                    {
                        GRT_inputMode_return = InputMode.Edit;
                    }
                    else
                    {
                        ret = false;
                        // A newline is added only when the message already has text, so repeated
                        // failures accumulate one message per line.
                        GRT_rowErrMsg += GRT_rowErrMsg != string.Empty ? Environment.NewLine : string.Empty;
                        GRT_rowErrMsg += "ไม่สามารถสร้างใบรับคืนสินค้าใหม่ได้ !";
                    }
                }
                else
                {
                    // An affected-row count below 1, for example when no header with this number
                    // exists, is treated as failure.
                    if (goodsReturn.Update("gr_no='" + GRT_escape_sql_text(GRT_get_grNo()) + "'") < 1)
                    {
                        ret = false;
                        GRT_rowErrMsg += GRT_rowErrMsg != string.Empty ? Environment.NewLine : string.Empty;
                        GRT_rowErrMsg += "ไม่สามารถปรับปรุงข้อมูลในใบรับคืนสินค้าได้ !";
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Posts one return row: reads its stored fields, adjusts stock, updates the invoice detail
        /// counters, then refreshes the net amount box. Each step runs only if the previous ones
        /// left ret true. A zero quantity does nothing and returns true. A positive quantity puts
        /// goods back into stock, and a negative one reverses an earlier return; only the wording
        /// of the error message differs.
        /// </summary>
        private bool GRT_submit_goodsReturnRow(NpgsqlConnection conn, NpgsqlTransaction transaction, int grRowId, decimal submitQty)
        {
            bool ret = true;
            if (submitQty != 0)
            {
                // The error text is reset per non-zero row; since the caller stops at the first
                // failing row, the text shown afterwards belongs to that row.
                GRT_goodsReturnErrMsg = string.Empty;
                DTO_GoodsReturn goodsReturn = new DTO_GoodsReturn();
                goodsReturn.SetConnection(conn, transaction);

                DTO_GoodsReturnRow goodsReturnRow = new DTO_GoodsReturnRow();
                goodsReturnRow.SetConnection(conn, transaction);

                DTO_Lot lot = new DTO_Lot();
                lot.SetConnection(conn, transaction);

                DTO_LotUnitData lotUnitData = new DTO_LotUnitData();
                lotUnitData.SetConnection(conn, transaction);

                DTO_Sal_InvoiceDetail invoiceDetail = new DTO_Sal_InvoiceDetail();
                invoiceDetail.SetConnection(conn, transaction);

                VO_Item itemVoucher = new VO_Item();
                itemVoucher.SetConnection(conn, transaction);

                // Values come back positionally, so the indexes read below must follow this
                // array's order.
                string[] fields = new string[] {
                    "gr_no",
                    "ref_invoice_detail_id",
                    "item_code",
                    "lot_no",
                    "loc_id",
                    "unit_id",
                    "net_amount_inc_vat",
                };
                string[] rowValues = goodsReturnRow.GetValues(fields, "gr_row_id=" + grRowId.ToString());
                string grNo = rowValues[0];
                int invoiceDetailId = UTIL_Data.ToInt32(rowValues[1]);
                string itemCode = rowValues[2];
                string lotNo = rowValues[3];
                string locId = rowValues[4];
                string unitId = rowValues[5];
                decimal rowNetAmount = UTIL_Data.ToDecimal(rowValues[6]);
               
                // The voucher reference joins return number and invoice number with a slash, e.g.
                // GR1 and INV9 give GR1/INV9; the lot's owner id is needed to set the item info on
                // the voucher.
                string invoiceNo = invoiceDetail.GetInvoiceNo(invoiceDetailId);
                string ownerId = lot.GetOwnerId(lotNo);
                itemVoucher.SetReferenceNumber(grNo + "/" + invoiceNo);

                // A failure here skips the remaining steps without adding text to
                // GRT_goodsReturnErrMsg, so the caller's error dialog shows only its generic line.
                if (!itemVoucher.SetTransactionItemInfo(itemCode, ownerId, lotNo, unitId))
                    ret = false;

                if (ret)
                {
                    // Total cost is unit cost times the signed quantity, rounded to currency
                    // decimals, e.g. unit cost 12.5 and quantity -2 give -25.00, so a reversal
                    // also reverses cost.
                    decimal lotCost = lotUnitData.GetLotUnitCost(lotNo, unitId);                
                    decimal lotTotalCost = Math.Round(lotCost * submitQty, APP_Config.CurrencyDecimal);

                    // The same fixed reason id is used for every row posted here, whatever the
                    // sign of the quantity.
                    itemVoucher.SetReasonId("A04");
                    if (!itemVoucher.TrAdjust(locId, submitQty, lotTotalCost))
                    {
                        ret = false;
                        GRT_goodsReturnErrMsg += GRT_goodsReturnErrMsg != string.Empty ? Environment.NewLine : "";
                        // The sign of submitQty only selects which message is appended.
                        if (submitQty > 0)
                            GRT_goodsReturnErrMsg += "ไม่สามารถปรับยอดรับคืนสินค้า (" + itemCode + ") กลับเข้าคลังได้ !";
                        else
                            GRT_goodsReturnErrMsg += "ไม่สามารถปรับยอดยกเลิกการรับคืนสินค้า (" + itemCode + ") ได้ !";
                    }
                }

                if (ret)
                {
                    string[] countFields = new string[]{
                        "qty",
                        "return_qty",
                        "presale_replace_qty",
                    };
                    // Sale quantity, quantity already returned and quantity replaced by presale
                    // are read in the order of countFields.
                    string[] countFieldValues = invoiceDetail.GetValues(countFields, "invoice_detail_id=" + invoiceDetailId.ToString());
                    decimal qty = UTIL_Data.ToDecimal(countFieldValues[0]);
                    decimal oldReturnQty = UTIL_Data.ToDecimal(countFieldValues[1]);
                    decimal presaleReplaceQty = UTIL_Data.ToDecimal(countFieldValues[2]);                    
                    // Example: qty 10, old return 2, submit 3, presale 1 gives return_qty 5 and
                    // pending_qty 4; submitting -3 from an old return of 5 gives return_qty 2 and
                    // pending_qty 7 with the same qty and presale.
                    decimal newReturnQty = oldReturnQty + submitQty;
                    decimal pendingQty = qty - newReturnQty - presaleReplaceQty;

                    // Both counters are stored as text formatted to APP_Config.QtyDecimal.
                    invoiceDetail.SetValue("return_qty", UTIL_Data.ToProperText(newReturnQty, APP_Config.QtyDecimal));
                    invoiceDetail.SetValue("pending_qty", UTIL_Data.ToProperText(pendingQty, APP_Config.QtyDecimal));
                    // Fewer than one affected row, for instance a missing invoice detail, fails
                    // the row and so the whole posting.
                    if (invoiceDetail.Update("invoice_detail_id=" + invoiceDetailId.ToString()) < 1)
                    {
                        ret = false;
                        GRT_goodsReturnErrMsg += GRT_goodsReturnErrMsg + GRT_goodsReturnErrMsg != string.Empty ? Environment.NewLine : "";
                        GRT_goodsReturnErrMsg += "ไม่สามารถปรับปรุงค่าการรับคืนสินค้า (รหัส " + itemCode + ") ในตารางรายละเอียดการขายได้";
                    }
                }

                if (ret)
                {
                    // The amount is read through the caller's transaction, so it reflects changes
                    // made earlier in this posting.
                    GRT_tbx_return_netAmount.Text = UTIL_Data.ToProperText(goodsReturn.GetReturnNetAmount(grNo), APP_Config.CurrencyDecimal);
                }
            }
            return ret;
        }

        /// <summary>
        /// Posts the whole return as one transaction; with an empty return number nothing is opened
        /// and true is returned. On success the form switches to its posted, locked state; on
        /// failure everything is rolled back and the collected error text is shown.
        /// </summary>
        private bool GRT_submit_goodsReturn()
        {
            bool ret = true;
            string grNo = GRT_get_grNo();
            if (grNo != string.Empty)
            {
                // One connection and transaction are shared by every row posting and both status
                // updates, so a single rollback undoes all of them.
                NpgsqlConnection conn = NewDbConnection();
                conn.Open();
                NpgsqlTransaction transaction = conn.BeginTransaction();

                DTO_GoodsReturn goodsReturn = new DTO_GoodsReturn();
                goodsReturn.Connection = conn;
                goodsReturn.SetTransaction(transaction);

                DTO_GoodsReturnRow goodsReturnRow = new DTO_GoodsReturnRow();
                goodsReturnRow.Connection = conn;
                goodsReturnRow.SetTransaction(transaction);

                try
                {
                    string[] fields = new string[] { "gr_row_id", "return_qty" };
                    string where = "gr_no='" + GRT_escape_sql_text(grNo) + "'";
                    string[] sortFields = new string[] { "gr_row_id" };
                    // Sorting by gr_row_id makes the posting order, and so which row fails first,
                    // repeatable.
                    DataTable dt = goodsReturnRow.GetDataTable(fields, where, sortFields);
                    // A return with no rows skips the status updates yet leaves ret true, so the
                    // empty transaction commits and the success message is shown.
                    if (dt.Rows.Count > 0)
                    {
                        for (int row = 0; row < dt.Rows.Count; row++)
                        {
                            decimal returnQty = UTIL_Data.ToDecimal(dt.Rows[row]["return_qty"]);

                            // The loop stops at the first failing row; changes from earlier rows
                            // are undone by the rollback below.
                            if (!GRT_submit_goodsReturnRow(conn, transaction, UTIL_Data.ToInt32(dt.Rows[row]["gr_row_id"]), returnQty))
                            {
                                ret = false;
                                break;
                            }
                        }

                        if (ret)
                        {
                            // Both setters run even if the first fails; either failure leads to
                            // rollback.
                            if (!goodsReturn.SetGoodsReturnStatus(grNo, "P")) ret = false;
                            if (!goodsReturn.SetClientId(grNo, APP_Config.ClientId)) ret = false;
                        }
                    }
                }
                catch
                {
                    // Any exception from the queries becomes a plain failure, so the transaction
                    // is rolled back instead of left open; the exception detail is discarded.
                    ret = false;
                }


                if (ret)
                {
                    // The commit comes before the UI refresh, so the net amount read next and the
                    // locked layout reflect stored data.
                    transaction.Commit();

                    GRT_tbx_return_netAmount.Text = UTIL_Data.ToProperText(goodsReturn.GetReturnNetAmount(grNo), APP_Config.CurrencyDecimal);
                    GRT_setform_by_returnStatus(true);
                    GRT_setform_components_Enabled(true);
                    MessageBox.Show("บันทึกรายการรับคืนเสร็จสมบูรณ์", "รับคืนสินค้า", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    transaction.Rollback();
                    // Row-level error text is appended after a blank line only when there is some.
                    MessageBox.Show("การบันทึกรายการรับคืนล้มเหลว !" + (GRT_goodsReturnErrMsg != string.Empty ? Environment.NewLine + Environment.NewLine + GRT_goodsReturnErrMsg : ""), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The connection is closed on both the commit and rollback paths.
                conn.Close();
            }
            return ret;
        }

        /// <summary>
        /// Returns true when at least one row of the given return uses a lot whose is_presale_lot
        /// flag is true. The left join on lot_no leaves b.is_presale_lot null for lots missing from
        /// inv_lot, and a null fails the WHERE, so such rows never count. SetLimit(1) caps the
        /// query at one row because only existence matters.
        /// </summary>
        public bool GRT_is_included_presale_lot(string gr_no)
        {
            bool ret = false;
            DTO_GoodsReturnRow grr = new DTO_GoodsReturnRow();
            grr.Connection = this.NewDbConnection();
            grr.dbOpen();

            grr.SetLimit(1);
            DataTable dt = grr.GetJoinDataTable(
                new string[] { "inv_lot" },
                new string[] { "a.lot_no", "b.lot_no" },
                new JoinType[] { JoinType.LeftJoin },
                new string[] { "a.lot_no" },
                "a.gr_no='" + GRT_escape_sql_text(gr_no) + "' AND b.is_presale_lot"
            );
            if (dt.Rows.Count > 0)
                ret = true;

            grr.dbClose();
            return ret;
        }

        /// <summary>
        /// Builds the returned-quantity cell text: the posted quantity, followed by " + (" the open
        /// quantity ")" only when the open quantity is above zero; zero or negative shows the
        /// posted quantity alone.
        /// </summary>
        private string GRT_make_invoiceDetail_returnQty_text(decimal returnQty, decimal opennedReturnQty)
        {
            return UTIL_Data.ToProperText(returnQty, APP_Config.QtyDecimal) +
                (opennedReturnQty > 0 ? " + (" + UTIL_Data.ToProperText(opennedReturnQty, APP_Config.QtyDecimal) + ")" : string.Empty);
        }

        /// <summary>
        /// Refreshes one item-grid cell after a change. Nothing happens when the grid has no
        /// selected row. When the invoice detail id is not found in the grid the row index is
        /// negative and no cell is written, though the connection is still opened and closed.
        /// </summary>
        private void GRT_review_dgvItemList_returnQtyText(int invoiceDetailId)
        {
            if (GRT_dgvItemList.SelectedRows.Count > 0)
            {
                int row = GRT_get_dgvItemList_rowIndex(invoiceDetailId);
                DTO_Sal_InvoiceDetail invoiceDetail = new DTO_Sal_InvoiceDetail();
                invoiceDetail.Connection = this.NewDbConnection();
                invoiceDetail.dbOpen();
                decimal returnQty = invoiceDetail.GetReturnQty(invoiceDetailId);
                decimal opennedReturnQty = GRT_read_opennedReturnQty(invoiceDetailId);
                if (row >= 0)
                {
                    GRT_dgvItemList["returnQty", row].Value = GRT_make_invoiceDetail_returnQty_text(returnQty, opennedReturnQty);
                }
                invoiceDetail.dbClose();
            }
        }

        /// <summary>
        /// Rebuilds one return-grid quantity cell from the value currently in the return-quantity
        /// input plus the unit description stored for that row, rather than from the database
        /// quantity.
        /// </summary>
        private void GRT_review_dgvReturnList_qtyText(int grRowId)
        {
            DTO_GoodsReturnRow goodsReturnRow = new DTO_GoodsReturnRow();
            goodsReturnRow.Connection = this.NewDbConnection();
            goodsReturnRow.dbOpen();
            int row = GRT_get_dgvReturnList_rowIndex(grRowId);
            string qty = UTIL_Data.ToProperText(GRT_get_returnQty(), APP_Config.QtyDecimal);
            qty += " " + goodsReturnRow.GetUnitDesc(grRowId);
            GRT_dgvReturnList["qtyText", row].Value = qty;
            goodsReturnRow.dbClose();
        }

        /// <summary>
        /// Rebuilds the item grid for an invoice, one grid row per invoice detail in seq_no order.
        /// The RowEnter switch is turned off first so clearing and adding rows does not run the
        /// RowEnter handling for each intermediate row; it is turned back on at the end.
        /// </summary>
        private void GRT_reload_dgvItemList(string invoiceNo)
        {
            GRT_SwitchOn_dgvItemList_RowEnter = false;
            GRT_dgvItemList.Rows.Clear();

            DTO_Sal_InvoiceDetail invoiceDetail = new DTO_Sal_InvoiceDetail();
            invoiceDetail.Connection = this.NewDbConnection();
            invoiceDetail.dbOpen();
            
            // Join fields come in pairs, one pair per joined table: a.item_code with inv_item's
            // item_code, then a.unit_id with inv_unit's unit_id; the field list refers to these
            // joined tables as b and c.
            string[] leftTables = new string[] { "inv_item", "inv_unit" };
            string[] leftFields = new string[] { "item_code", "item_code", "unit_id", "unit_id" };
            JoinType[] joinTypes = new JoinType[] { JoinType.LeftJoin, JoinType.LeftJoin };
            string[] fields = new string[] { 
                "a.invoice_detail_id", 
                "a.seq_no", 
                "a.item_code", 
                "a.lot_no", 
                "a.qty", 
                "a.return_qty",
                "b.trade_name",
                "c.unit_desc_local AS unit_desc",                
            };
            string where = "a.invoice_no='" + GRT_escape_sql_text(invoiceNo) + "'";
            string[] sortFields = new string[] { "a.seq_no" };
            DataTable dt = invoiceDetail.GetJoinDataTable(leftTables, leftFields, joinTypes, fields, where, sortFields);
            if (dt.Rows.Count > 0)
            {
                int dgvRow = -1;
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    decimal returnQty = UTIL_Data.ToDecimal(dt.Rows[row]["return_qty"]);
                    // The open quantity is read per invoice detail, so a long invoice issues one
                    // extra lookup per row.
                    decimal opennedReturnQty = GRT_read_opennedReturnQty(UTIL_Data.ToInt32(dt.Rows[row]["invoice_detail_id"]));

                    dgvRow = GRT_dgvItemList.Rows.Add();
                    GRT_dgvItemList["invoiceDetailId", dgvRow].Value = dt.Rows[row]["invoice_detail_id"].ToString();
                    GRT_dgvItemList["seqNo", dgvRow].Value = dt.Rows[row]["seq_no"].ToString();
                    GRT_dgvItemList["itemCode", dgvRow].Value = dt.Rows[row]["item_code"].ToString();
                    GRT_dgvItemList["tradeName", dgvRow].Value = dt.Rows[row]["trade_name"].ToString();
                    GRT_dgvItemList["lotNo", dgvRow].Value = dt.Rows[row]["lot_no"].ToString();
                    GRT_dgvItemList["saleQty", dgvRow].Value = UTIL_Data.ToProperText(dt.Rows[row]["qty"], APP_Config.QtyDecimal);
                    GRT_dgvItemList["returnQty", dgvRow].Value = GRT_make_invoiceDetail_returnQty_text(returnQty, opennedReturnQty);
                    // The explanatory tooltip is set only when the bracketed open quantity is part
                    // of the cell text.
                    if (opennedReturnQty > 0)
                    {
                        GRT_dgvItemList["returnQty", dgvRow].ToolTipText = "ในวงเล็บเป็นจำนวนในใบรับคืนที่ยังไม่ได้ 'บันทึกการรับคืน'" + Environment.NewLine + "(เป็นผลรวมมาจากทุก ๆ ใบรับคืนที่ยังไม่ได้บันทึกการรับคืน)";
                    }
                    else
                    {
                        GRT_dgvItemList["returnQty", dgvRow].ToolTipText = string.Empty;
                    }
                    GRT_dgvItemList["unitDesc", dgvRow].Value = dt.Rows[row]["unit_desc"].ToString();

                    // Image buttons are created after the row's cells are filled, once per added
                    // row.
                    GRT_create_image_buttons_on_dgvItemList(dgvRow);
                }
            }
            invoiceDetail.dbClose();

            // With the RowEnter switch still off, the first row is selected if nothing is, and the
            // selection handler is called directly so dependent controls follow the selected row.
            if (GRT_dgvItemList.Rows.Count > 0)
            {
                if (GRT_dgvItemList.SelectedRows.Count < 1)
                {
                    GRT_dgvItemList.Rows[0].Selected = true;
                }
                GRT_dgvItemList_row_selected();
            }

            GRT_SwitchOn_dgvItemList_RowEnter = true;
        }

        /// <summary>
        /// A row id of 0 reloads the grid without reselecting any row.
        /// </summary>
        private void GRT_reload_dgvReturnList(string grNo)
        {
            GRT_reload_dgvReturnList(grNo, 0);
        }

        /// <summary>
        /// Rebuilds the return grid for a return number in gr_row_id order, showing each row's
        /// quantity with its unit and its net amount. The RowEnter switch is off while rows are
        /// cleared and added. When grRowId is positive, the grid row with that id is selected again
        /// afterwards.
        /// </summary>
        private void GRT_reload_dgvReturnList(string grNo, int grRowId)
        {
            GRT_SwitchOn_dgvReturnList_RowEnter = false;
            GRT_dgvReturnList.Rows.Clear();

            DTO_GoodsReturnRow goodsReturnRow = new DTO_GoodsReturnRow();
            goodsReturnRow.Connection = this.NewDbConnection();
            goodsReturnRow.dbOpen();
            
            string[] leftTables = new string[] { "inv_item", "inv_unit" };
            string[] leftFields = new string[] { "item_code", "item_code", "unit_id", "unit_id" };
            JoinType[] joinTypes = new JoinType[] { JoinType.LeftJoin, JoinType.LeftJoin };
            string[] fields = new string[] { 
                "a.*", 
                "b.trade_name",
                "c.unit_desc_local AS unit_desc",                
            };
            string where = "a.gr_no='" + GRT_escape_sql_text(grNo) + "'";
            string[] sortFields = new string[] { "a.gr_row_id" };
            DataTable dt = goodsReturnRow.GetJoinDataTable(leftTables, leftFields, joinTypes, fields, where, sortFields);
            if (dt.Rows.Count > 0)
            {
                int dgvRow = -1;
                for (int row = 0; row < dt.Rows.Count; row++)
                {                    
                    dgvRow = GRT_dgvReturnList.Rows.Add();
                    string qty = UTIL_Data.ToProperText(dt.Rows[row]["return_qty"], APP_Config.QtyDecimal);
                    qty = qty + " " + dt.Rows[row]["unit_desc"].ToString();
                    GRT_dgvReturnList["grRowId", dgvRow].Value = dt.Rows[row]["gr_row_id"].ToString();
                    GRT_dgvReturnList["refInvoiceDetailId", dgvRow].Value = dt.Rows[row]["ref_invoice_detail_id"].ToString();
                    GRT_dgvReturnList["itemCode", dgvRow].Value = dt.Rows[row]["item_code"].ToString();
                    GRT_dgvReturnList["tradeName", dgvRow].Value = dt.Rows[row]["trade_name"].ToString();
                    GRT_dgvReturnList["lotNo", dgvRow].Value = dt.Rows[row]["lot_no"].ToString();
                    GRT_dgvReturnList["qtyText", dgvRow].Value = qty;
                    // Net amount uses APP_Config.CurrencyDecimalShow for display, which may differ
                    // from the CurrencyDecimal used when totals are stored.
                    GRT_dgvReturnList["netAmount", dgvRow].Value = UTIL_Data.ToProperText(dt.Rows[row]["net_amount_inc_vat"], APP_Config.CurrencyDecimalShow);
                    GRT_create_image_buttons_on_dgvReturnList(dgvRow);
                }
            }
            goodsReturnRow.dbClose();

            // Reselection happens only for a positive id, after all rows exist and before the
            // RowEnter switch is back on.
            if (grRowId > 0)
            {
                UTIL_DataGridViewHelper.SelectDataGridRow(ref GRT_dgvReturnList, grRowId.ToString(), 0, 2);
            }

            GRT_SwitchOn_dgvReturnList_RowEnter = true;
        }

        /// <summary>
        /// True when the return grid holds any row; used to lock customer and invoice fields once
        /// return lines exist.
        /// </summary>
        private bool GRT_dgvReturnList_hasRows()
        {
            return GRT_dgvReturnList.Rows.Count > 0 ? true : false;
        }

        /// <summary>
        /// When isClosed is true, the customer and invoice inputs are locked unconditionally.
        /// Otherwise they are locked only while the return grid has rows, so the customer and
        /// invoice cannot change under existing return lines. Colors are then chosen from each
        /// control's resulting ReadOnly state.
        /// </summary>
        private void GRT_setform_components_Enabled(bool isClosed)
        {
            if (isClosed)
            {
                GRT_mccCustomerId.ReadOnly = true;
                GRT_mcc_listCustomerId.Enabled = false;
                GRT_atcCustomerName.ReadOnly = true;
                GRT_atc_listCustomerName.Enabled = false;

                GRT_mccInvoiceRef.ReadOnly = true;
                GRT_mcc_listInvoiceRef.Enabled = false;
            }
            else
            {
                GRT_mccCustomerId.ReadOnly = GRT_dgvReturnList_hasRows();
                GRT_mcc_listCustomerId.Enabled = !GRT_dgvReturnList_hasRows();
                GRT_atcCustomerName.ReadOnly = GRT_dgvReturnList_hasRows();
                GRT_atc_listCustomerName.Enabled = !GRT_dgvReturnList_hasRows();

                GRT_mccInvoiceRef.ReadOnly = GRT_dgvReturnList_hasRows();
                GRT_mcc_listInvoiceRef.Enabled = !GRT_dgvReturnList_hasRows();                
            }

            // Deriving colors from ReadOnly rather than from isClosed keeps the look consistent on
            // both paths.
            if (GRT_mccCustomerId.ReadOnly)
            {
                GRT_mccCustomerId.BackColor = Color.LightGray;
                GRT_mccCustomerId.ForeColor = Color.DarkGray;
            }
            else
            {
                GRT_mccCustomerId.BackColor = Color.LightYellow;
                GRT_mccCustomerId.ForeColor = Color.Black;
            }

            if (GRT_atcCustomerName.ReadOnly)
            {
                GRT_atcCustomerName.BackColor = Color.LightGray;
                GRT_atcCustomerName.ForeColor = Color.DarkGray;
            }
            else
            {
                GRT_atcCustomerName.BackColor = Color.White;
                GRT_atcCustomerName.ForeColor = Color.Black;
            }

            if (GRT_mccInvoiceRef.ReadOnly)
            {
                GRT_mccInvoiceRef.BackColor = Color.LightGray;
                GRT_mccInvoiceRef.ForeColor = Color.DarkGray;
            }
            else
            {
                GRT_mccInvoiceRef.BackColor = Color.LightSteelBlue;
                GRT_mccInvoiceRef.ForeColor = Color.MediumBlue;
            }
        }

        /// <summary>
        /// For a posted return, the date picker and post button are disabled or hidden and the
        /// posted marker is shown. Editing then stays open only when IsAllowEditGoodsReturn allows
        /// it for the current user. Otherwise the detail panel and return grid are disabled and an
        /// info panel naming the user is shown. An open return gets every control back.
        /// </summary>
        private void GRT_setform_by_returnStatus(bool isClosed)
        {
            if (isClosed)
            {
                GRT_dtpReturnDate.Enabled = false;
                GRT_pbxReturnAlready.Visible = true;
                GRT_btReturn.Visible = false;

                DTO_Sys_ProgItemAuth progItemAuth = new DTO_Sys_ProgItemAuth();
                progItemAuth.Connection = this.NewDbConnection();
                progItemAuth.dbOpen();
                if (progItemAuth.IsAllowEditGoodsReturn(APP_Config.UserId))
                {
                    GRT_panel_detail.Enabled = true;
                    GRT_dgvReturnList.Enabled = true;
                    GRT_dgvItemList.BackgroundColor = Color.WhiteSmoke;
                    GRT_dgvReturnList.BackgroundColor = Color.WhiteSmoke;
                    GRT_panelInfoDisable.Visible = false;
                }
                else
                {
                    GRT_panel_detail.Enabled = false;
                    GRT_dgvReturnList.Enabled = false;
                    GRT_dgvItemList.BackgroundColor = Color.LightGray;
                    GRT_dgvReturnList.BackgroundColor = Color.LightGray;
                    GRT_lbInfoDisable.Text = "ใบรับคืนสินค้านี้ถูกบันทึกแล้ว" + Environment.NewLine + "ผู้ใช้ " + APP_Config.UserId + " ไม่ได้รับสิทธิ์ให้แก้ไขใบรับคืนที่ถูกบันทึกแล้ว.";
                    GRT_panelInfoDisable.Visible = true;
                }
                progItemAuth.dbClose();
            }
            else
            {
                GRT_dtpReturnDate.Enabled = true;
                GRT_pbxReturnAlready.Visible = false;
                GRT_btReturn.Visible = true;
                GRT_panel_detail.Enabled = true;
                GRT_dgvReturnList.Enabled = true;
                GRT_dgvItemList.BackgroundColor = Color.WhiteSmoke;
                GRT_dgvReturnList.BackgroundColor = Color.WhiteSmoke;
                GRT_panelInfoDisable.Visible = false;
            }
        }

        /// <summary>
        /// Labels the two multi-year menu items with the start year they filter from: if the
        /// current year is Y, they show Y-1 and Y-2, matching modes 2 and 3 of the where builder.
        /// </summary>
        private void GRT_set_cmsGrFilter()
        {
            string oldStr_1 = "ตั้งแต่ปี ";
            string oldStr_2 = " ถึงปัจจุบัน";
            int thisYear = DateTime.Today.Year;
            int Ago_1_Year = thisYear - 1;
            int Ago_2_Year = thisYear - 2;

            GRT_tsmiGrLast2Years.Text = oldStr_1 + Ago_1_Year.ToString() + oldStr_2;
            GRT_tsmiGrLast3Years.Text = oldStr_1 + Ago_2_Year.ToString() + oldStr_2;
        }

        /// <summary>
        /// Same labels for the invoice filter menu, using the same year offsets as the invoice
        /// where builder.
        /// </summary>
        private void GRT_set_cmsInvoiceRefFilter()
        {
            string oldStr_1 = "ตั้งแต่ปี ";
            string oldStr_2 = " ถึงปัจจุบัน";
            int thisYear = DateTime.Today.Year;
            int Ago_1_Year = thisYear - 1;
            int Ago_2_Year = thisYear - 2;

            GRT_tsmiInvLast2Years.Text = oldStr_1 + Ago_1_Year.ToString() + oldStr_2;
            GRT_tsmiInvLast3Years.Text = oldStr_1 + Ago_2_Year.ToString() + oldStr_2;
        }

        /// <summary>
        /// Builds the where text for the goods-return list from the period mode and two check
        /// marks, joining parts with AND. Modes 0 to 3 start at the first day of this month, this
        /// year, last year or two years ago. Mode 4 adds no date condition, and any other value
        /// leaves afterDate at DateTime.MinValue. Example: mode 1 with both boxes checked gives a
        /// return_date condition from 1 January of this year, gr_status&lt;&gt;'P' and the customer
        /// condition.
        /// </summary>
        private string GRT_get_gr_filter_sql_where()
        {
            string ret = string.Empty;
            DateTime today = DateTime.Today.Date;
            DateTime afterDate = new DateTime();
            switch (GRT_GrFilterMode1)
            {
                case 0: afterDate = new DateTime(today.Year, today.Month, 1); break;
                case 1: afterDate = new DateTime(today.Year, 1, 1); break;
                case 2: afterDate = new DateTime(today.Year - 1, 1, 1); break;
                case 3: afterDate = new DateTime(today.Year - 2, 1, 1); break;
            }

            if (GRT_GrFilterMode1 != 4)
            {
                // The date is written as yyyy-MM-dd 00:00:00 using
                // APP_Config.ChristianCultureInfo, so the start of that day is included.
                ret = "return_date>='" + afterDate.ToString("yyyy-MM-dd 00:00:00",APP_Config.ChristianCultureInfo) + "'";
            }

            // Status 'P' is the status GRT_submit_goodsReturn sets when posting, so this hides
            // posted returns.
            if (GRT_tsmiGrHideInactive.Checked)
            {
                if (ret != string.Empty) ret += " AND ";
                ret += "gr_status<>'P'";
            }

            // This reads the menu item's check mark directly, not GRT_GrFilterMode2.
            if (GRT_tsmiGrByCustomer.Checked)
            {
                if (ret != string.Empty) ret += " AND ";
                // Filters by this screen's customer field.
                ret += "customer_id='" + GRT_escape_sql_text(GRT_get_customerId()) + "'";
            }

            return ret;
        }

        /// <summary>
        /// Builds the where text for the invoice list: an optional selling_date condition chosen by
        /// the same mode rules as the goods-return filter, then always the current customer and
        /// invoice_status 'S', so the list never spans customers.
        /// </summary>
        private string GRT_get_invoice_filter_sql_where()
        {
            string ret = string.Empty;
            DateTime today = DateTime.Today.Date;
            DateTime afterDate = new DateTime();
            switch (GRT_InvoiceFilterMode1)
            {
                case 0: afterDate = new DateTime(today.Year, today.Month, 1); break;
                case 1: afterDate = new DateTime(today.Year, 1, 1); break;
                case 2: afterDate = new DateTime(today.Year - 1, 1, 1); break;
                case 3: afterDate = new DateTime(today.Year - 2, 1, 1); break;
            }

            if (GRT_InvoiceFilterMode1 != 4)
            {
                ret = "selling_date>='" + afterDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            }

            // The AND separator is added only when a date condition came first, so mode 4 yields
            // just the customer and status conditions.
            if (ret != string.Empty) ret += " AND ";
            ret += "customer_id='" + GRT_escape_sql_text(GRT_get_customerId()) + "' AND invoice_status='S'";

            return ret;
        }

        /// <summary>
        /// Clears all five period check marks so the caller can check exactly one.
        /// </summary>
        private void GRT_uncheck_all_gr_filter1()
        {
            if (GRT_tsmiGrCurrentMonth.Checked) GRT_tsmiGrCurrentMonth.Checked = false;
            if (GRT_tsmiGrCurrentYear.Checked) GRT_tsmiGrCurrentYear.Checked = false;
            if (GRT_tsmiGrLast2Years.Checked) GRT_tsmiGrLast2Years.Checked = false;
            if (GRT_tsmiGrLast3Years.Checked) GRT_tsmiGrLast3Years.Checked = false;
            if (GRT_tsmiGrShowAllTime.Checked) GRT_tsmiGrShowAllTime.Checked = false;
        }

        /// <summary>
        /// Makes the period items behave like radio buttons, stores the mode and pushes the rebuilt
        /// where text to the return-number list. A mode outside 0 to 4 leaves no item checked, and
        /// the where text then filters from DateTime.MinValue.
        /// </summary>
        private void GRT_change_gr_filter_mode1(int mode)
        {
            GRT_uncheck_all_gr_filter1();
            switch (mode)
            {
                case 0: GRT_tsmiGrCurrentMonth.Checked = true; break;
                case 1: GRT_tsmiGrCurrentYear.Checked = true; break;
                case 2: GRT_tsmiGrLast2Years.Checked = true; break;
                case 3: GRT_tsmiGrLast3Years.Checked = true; break;
                case 4: GRT_tsmiGrShowAllTime.Checked = true; break;
            }
            // The mode must be stored before the where text is built, because the builder reads
            // GRT_GrFilterMode1.
            GRT_GrFilterMode1 = mode;
            GRT_mcc_listGrNo.SqlWhereText = GRT_get_gr_filter_sql_where();
        }

        private void GRT_uncheck_all_gr_filter2()
        {
            if (GRT_tsmiGrByCustomer.Checked) GRT_tsmiGrByCustomer.Checked = false;
            if (GRT_tsmiGrAllCustomer.Checked) GRT_tsmiGrAllCustomer.Checked = false;
        }

        /// <summary>
        /// Radio-style switch between by-customer and all-customer; the where builder reads
        /// GRT_tsmiGrByCustomer.Checked, so the check mark must be set before the where text is
        /// rebuilt.
        /// </summary>
        private void GRT_change_gr_filter_mode2(int mode)
        {
            GRT_uncheck_all_gr_filter2();
            switch (mode)
            {
                case 0: GRT_tsmiGrByCustomer.Checked = true; break;
                case 1: GRT_tsmiGrAllCustomer.Checked = true; break;                
            }
            GRT_GrFilterMode2 = mode;
            GRT_mcc_listGrNo.SqlWhereText = GRT_get_gr_filter_sql_where();
        }

        /// <summary>
        /// Clears all five invoice period check marks so exactly one can be checked next.
        /// </summary>
        private void GRT_uncheck_all_invoice_filter1()
        {
            if (GRT_tsmiInvCurrentMonth.Checked) GRT_tsmiInvCurrentMonth.Checked = false;
            if (GRT_tsmiInvCurrentYear.Checked) GRT_tsmiInvCurrentYear.Checked = false;
            if (GRT_tsmiInvLast2Years.Checked) GRT_tsmiInvLast2Years.Checked = false;
            if (GRT_tsmiInvLast3Years.Checked) GRT_tsmiInvLast3Years.Checked = false;
            if (GRT_tsmiInvShowAllTime.Checked) GRT_tsmiInvShowAllTime.Checked = false;
        }

        /// <summary>
        /// Radio-style period switch for the invoice list; the mode is stored before building the
        /// where text because the builder reads GRT_InvoiceFilterMode1.
        /// </summary>
        private void GRT_change_invoice_filter_mode1(int mode)
        {
            GRT_uncheck_all_invoice_filter1();
            switch (mode)
            {
                case 0: GRT_tsmiInvCurrentMonth.Checked = true; break;
                case 1: GRT_tsmiInvCurrentYear.Checked = true; break;
                case 2: GRT_tsmiInvLast2Years.Checked = true; break;
                case 3: GRT_tsmiInvLast3Years.Checked = true; break;
                case 4: GRT_tsmiInvShowAllTime.Checked = true; break;
            }
            GRT_InvoiceFilterMode1 = mode;
            GRT_mcc_listInvoiceRef.SqlWhereText = GRT_get_invoice_filter_sql_where();
        }
    }
}
