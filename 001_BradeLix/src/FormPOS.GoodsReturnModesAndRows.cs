/*
 * Runs the goods-return part of the POS form: starting a new return or loading a saved one,
 * picking sold invoice rows, working out a returned row's amounts, and saving or deleting return
 * rows. Selecting a row in GRT_dgvItemList either prepares a new return row from the invoice
 * detail, or selects the matching GRT_dgvReturnList row and loads it for editing.
 * GRT_recalc_returnQty then rebuilds the discounts, VAT and totals from the quantity box. The
 * GRT_rowValue_* fields and GRT_pendingQty hold the shared row state that these steps fill in and
 * GRT_post_goodsReturnRow writes out. Posting and removing run their database steps on one
 * connection inside one transaction, and commit only when every step succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        // Gr return screen :
        // 
        // section GoodsReturn (Head) :
        //
        // section ItemList (Sale Invoice Item)
        // section ReturnInput
        // section ReturnList (Goods Return Item)
        // Return/Issue Property :
        //
        private InputMode GRT_inputMode_return = InputMode.None;
        /// <summary>
        /// Add or Edit for the row being entered. It is set by row selection and by
        /// GRT_dgvReturnList_row_edit, and it tells GRT_post_goodsReturnRow whether to insert a new
        /// return row or update the selected one.
        /// </summary>
        private InputMode GRT_inputMode_returnRow = InputMode.None;
        //
        // GoodsReturn property
        // Row value holding/calculation utility variables
        private string GRT_rowErrMsg = string.Empty;
        /// <summary>
        /// Holds the row's saved return quantity as display text. It is written when a row is
        /// loaded and when an item row is selected, and it starts as "0".
        /// </summary>
        private string GRT_prevReturnQty = "0";
        /// <summary>
        /// Location and unit ids copied from the selected invoice detail. They are only written to
        /// the database when a return row is inserted.
        /// </summary>
        private string GRT_rowValue_locId = string.Empty;
        private string GRT_rowValue_unitId = string.Empty;
        /// <summary>
        /// Discount mode text read from a saved return row. It is passed back unchanged on every
        /// insert or update.
        /// </summary>
        private string GRT_rowValue_rowDiscountMode = string.Empty;
        //
        // Return/Issue :
        //
        private void GRT_set_new_form()
        {
            // Form Header
            GRT_mccCustomerId.Text = string.Empty;
            // Clears the header fields. GRT_mccGrNo is not touched here, so a document number set
            // just before this call is kept.
            GRT_atcCustomerName.Text = string.Empty;
            GRT_mccInvoiceRef.Text = string.Empty;
            GRT_tbxSaleDate.Text = string.Empty;
            GRT_dtpReturnDate.Value = System.DateTime.Today;
            // Form Item Information
            GRT_dgvItemList.Rows.Clear();
            // Clears the row entry boxes, so no amounts from a previous row are shown while no row
            // is selected.
            GRT_tbx_row_returnQty.Text = string.Empty;
            GRT_tbx_row_grossUnitPriceExcVat.Text = string.Empty;
            GRT_tbx_row_grossAmountExcVat.Text = string.Empty;
            GRT_tbx_row_discount.Text = string.Empty;
            GRT_tbx_return_vatRate.Text = string.Empty;
            GRT_tbx_row_vatAmount.Text = string.Empty;
            GRT_tbx_row_netAmountIncVat.Text = string.Empty;
            // Form Gr List
            GRT_dgvReturnList.Rows.Clear();
            GRT_tbx_return_netAmount.Text = string.Empty;
        }

        /// <summary>
        /// Starts a fresh return. It asks the database for the next document number, sets the
        /// header mode to Add, clears the form and disables row input and the form components.
        /// </summary>
        private void GRT_switch_to_new_mode()
        {
            DTO_GoodsReturn returnHeadDTO = new DTO_GoodsReturn();
            returnHeadDTO.Connection = this.NewDbConnection();
            returnHeadDTO.dbOpen();
            //
            GRT_inputMode_return = InputMode.Add;
            // The new number is read while the connection is open. The connection is closed
            // straight after, before the form is reset.
            GRT_mccGrNo.Text = returnHeadDTO.NewDocNumber();
            GRT_mcc_listGrNo.Off();
            returnHeadDTO.dbClose();
            //
            GRT_set_new_form();
            GRT_change_rowMode(InputMode.None);
            // The existing comment says this passes a complete status of false. The later call
            // then disables the form components for a new document.
            GRT_setform_by_returnStatus(false); // set completeStatus to False
            GRT_setform_components_Enabled(false);
        }

        /// <summary>
        /// Loads the header of the return whose number is in GRT_mccGrNo. If no row matches,
        /// nothing changes, not even the mode.
        /// </summary>
        private void GRT_switch_to_edit_mode()
        {
            DTO_GoodsReturn returnHeadDTO = new DTO_GoodsReturn();
            returnHeadDTO.Connection = this.NewDbConnection();
            returnHeadDTO.dbOpen();
            //
            string[] selCols = { "*" };
            // Single quotes in the number are doubled so the value stays inside the SQL string
            // literal.
            string selWhere = "gr_no='" + GRT_get_grNo().Replace("'", "''") + "'";
            System.Data.DataTable returnToEditDT = returnHeadDTO.GetDataTable(selCols, selWhere);
            if (returnToEditDT.Rows.Count > 0)
            {
                GRT_inputMode_return = InputMode.Edit;
                // Section GoodsReturn
                GRT_mccCustomerId.Text = returnToEditDT.Rows[0]["customer_id"].ToString();
                GRT_mcc_listCustomerId.Off();
                GRT_fill_customer_desc(GRT_get_customerId());
                //
                GRT_mcc_listInvoiceRef.SqlWhereText = GRT_get_invoice_filter_sql_where();
                GRT_mccInvoiceRef.Text = returnToEditDT.Rows[0]["ref_invoice_no"].ToString();
                GRT_mcc_listInvoiceRef.Off();
                // 
                DTO_Sal_Invoice invoiceDTO = new DTO_Sal_Invoice();
                invoiceDTO.Connection = this.NewDbConnection();
                invoiceDTO.dbOpen();
                // The sale date comes from the referenced invoice on its own connection. A null
                // result leaves the date box empty instead of showing a stale date.
                System.DateTime? soldDate = invoiceDTO.GetSellingDate(GRT_get_invoiceRef());
                invoiceDTO.dbClose();
                if (soldDate.HasValue)
                {
                    System.DateTime sellingDate = soldDate.Value;
                    GRT_tbxSaleDate.Text = sellingDate.ToString("dd/MM/yyyy");
                }
                else
                {
                    GRT_tbxSaleDate.Text = string.Empty;
                }
                //
                if (returnToEditDT.Rows[0]["return_date"].ToString() != string.Empty)
                {
                    // An empty return_date leaves the date picker at whatever value it already
                    // had.
                    System.DateTime returnDate = UTIL_Data.ToDateTime(returnToEditDT.Rows[0]["return_date"]);
                    GRT_dtpReturnDate.Value = returnDate;
                }
                //
                GRT_tbx_return_netAmount.Text = UTIL_Data.ToProperText(returnToEditDT.Rows[0]["return_net_amount"], APP_Config.CurrencyDecimal);
            }
            returnHeadDTO.dbClose();
        }

        /// <summary>
        /// Builds the discount caption from the two discount parts. For example, a row discount of
        /// 5 and a bill discount of 3 give "(5 + 3)", formatted to CurrencyDecimalShow places. With
        /// only a bill discount of 3 the result is "(3)". When both are zero or below, the result
        /// is "-".
        /// </summary>
        private string GRT_make_discountText(decimal rowDiscount, decimal billDiscount)
        {
            string showText = string.Empty;
            if (rowDiscount > 0.0M)
                showText += UTIL_Data.ToProperText(rowDiscount, APP_Config.CurrencyDecimalShow);
            if ((rowDiscount > 0.0M) && (billDiscount > 0.0M))
                showText += " + ";
            if (billDiscount > 0.0M)
                showText += UTIL_Data.ToProperText(billDiscount, APP_Config.CurrencyDecimalShow);
            //
            if (showText != string.Empty)
                showText = "(" + showText + ")";
            else
                showText = "-";
            return showText;
        }

        /// <summary>
        /// Loads the selected GRT_dgvReturnList row from the database into the GRT_rowValue_*
        /// fields and the entry boxes, then switches row input to Edit. It only acts when a row
        /// with a grRowId is selected.
        /// </summary>
        private void GRT_dgvReturnList_row_edit()
        {
            if (UTIL_DataGridViewHelper.HasRowSelected(ref GRT_dgvReturnList, "grRowId"))
            {
                int selGrRowId = GRT_get_dgvReturnList_selected_grRowId();
                //
                DTO_Sal_InvoiceDetail invoiceDetailDTO = new DTO_Sal_InvoiceDetail();
                invoiceDetailDTO.Connection = this.NewDbConnection();
                invoiceDetailDTO.dbOpen();
                //
                DTO_GoodsReturnRow returnRowDTO = new DTO_GoodsReturnRow();
                returnRowDTO.Connection = this.NewDbConnection();
                returnRowDTO.dbOpen();
                //
                string[] innerJoinTables = { "inv_unit" };
                string[] innerJoinConds = { "unit_id", "unit_id" };
                JoinType[] joinTypes = { JoinType.LeftJoin };
                string[] returnCols = { "a.*", "b.unit_desc_local AS unit_desc" };
                // gr_row_id is an int from the grid, so it is joined into the filter directly. The
                // left join on inv_unit adds the unit description as unit_desc.
                string whereText = "a.gr_row_id=" + selGrRowId.ToString();
                System.Data.DataTable itemDT = returnRowDTO.GetJoinDataTable(innerJoinTables, innerJoinConds, joinTypes, returnCols, whereText);
                if (itemDT.Rows.Count > 0)
                {
                    //
                    decimal pendQty = invoiceDetailDTO.GetPendingQty(UTIL_Data.ToInt32(itemDT.Rows[0]["ref_invoice_detail_id"]));
                    decimal prevReturnQty = UTIL_Data.ToDecimal(itemDT.Rows[0]["return_qty"]);
                    //
                    GRT_pendingQty = pendQty + prevReturnQty;
                    GRT_prevReturnQty = UTIL_Data.ToProperText(itemDT.Rows[0]["return_qty"], APP_Config.QtyDecimal);
                    //
                    GRT_rowValue_grossAmountIncVat = UTIL_Data.ToDecimal(itemDT.Rows[0]["gross_amount_inc_vat"]);
                    GRT_rowValue_grossUnitPriceIncVat = UTIL_Data.ToDecimal(itemDT.Rows[0]["gross_unit_price_inc_vat"]);
                    GRT_rowValue_grossAmountExcVat = UTIL_Data.ToDecimal(itemDT.Rows[0]["gross_amount_exc_vat"]);
                    GRT_rowValue_grossUnitPriceExcVat = UTIL_Data.ToDecimal(itemDT.Rows[0]["gross_unit_price_exc_vat"]);
                    GRT_rowValue_rowDiscountRate = UTIL_Data.ToDecimal(itemDT.Rows[0]["row_discount_rate"]);
                    GRT_rowValue_rowDiscount = UTIL_Data.ToDecimal(itemDT.Rows[0]["row_discount"]);
                    GRT_rowValue_rowDiscountMode = itemDT.Rows[0]["row_discount_mode"].ToString();
                    GRT_rowValue_billDiscount = UTIL_Data.ToDecimal(itemDT.Rows[0]["bill_discount"]);
                    GRT_rowValue_rowVatAmount = UTIL_Data.ToDecimal(itemDT.Rows[0]["row_vat_amount"]);
                    // Every stored amount is copied as saved, so posting without changing the
                    // quantity writes the same values back.
                    GRT_rowValue_netAmountIncVat = UTIL_Data.ToDecimal(itemDT.Rows[0]["net_amount_inc_vat"]); ;
                    GRT_rowValue_netUnitPriceIncVat = UTIL_Data.ToDecimal(itemDT.Rows[0]["net_unit_price_inc_vat"]);
                    GRT_rowValue_netAmountExcVat = UTIL_Data.ToDecimal(itemDT.Rows[0]["net_amount_exc_vat"]);
                    GRT_rowValue_netUnitPriceExcVat = UTIL_Data.ToDecimal(itemDT.Rows[0]["net_unit_price_exc_vat"]);
                    //
                    // Set input row
                    GRT_SwitchOn_tbxReturnQty_Validating = false;
                    GRT_SwitchOn_tbxReturnQty_Validated = false;
                    GRT_tbx_row_returnQty.Text = GRT_prevReturnQty;
                    GRT_SwitchOn_tbxReturnQty_Validating = true;
                    GRT_SwitchOn_tbxReturnQty_Validated = true;
                    GRT_lbUnit.Text = itemDT.Rows[0]["unit_desc"].ToString();
                    GRT_tbx_row_grossUnitPriceExcVat.Text = UTIL_Data.ToProperText(GRT_rowValue_grossUnitPriceExcVat, APP_Config.CurrencyDecimalShow);
                    GRT_tbx_row_grossAmountExcVat.Text = UTIL_Data.ToProperText(GRT_rowValue_grossAmountExcVat, APP_Config.CurrencyDecimalShow);
                    // The discount caption is built from the row and bill discounts loaded above.
                    GRT_tbx_row_discount.Text = UTIL_Data.ToProperText(GRT_make_discountText(GRT_rowValue_rowDiscount, GRT_rowValue_billDiscount), APP_Config.CurrencyDecimalShow);
                    GRT_tbx_row_vatAmount.Text = UTIL_Data.ToProperText(GRT_rowValue_rowVatAmount, APP_Config.CurrencyDecimalShow);
                    GRT_tbx_row_netAmountIncVat.Text = UTIL_Data.ToProperText(GRT_rowValue_netAmountIncVat, APP_Config.CurrencyDecimalShow);
                    //
                    // Select dgvItemList
                    GRT_SwitchOn_dgvItemList_RowEnter = false;
                    int currItemRowIndex = UTIL_DataGridViewHelper.SelectDataGridRow(ref GRT_dgvItemList, itemDT.Rows[0]["ref_invoice_detail_id"].ToString(), 0, 1);
                    GRT_SwitchOn_dgvItemList_RowEnter = true;
                    //
                    GRT_inputMode_returnRow = InputMode.Edit;
                    GRT_change_rowMode(InputMode.Edit);
                }
                returnRowDTO.dbClose();
                invoiceDetailDTO.dbClose();
            }
        }

        /// <summary>
        /// Reacts to a selection in GRT_dgvItemList. If the invoice detail is already in
        /// GRT_dgvReturnList, it selects that row and edits it. Otherwise it prepares a new return
        /// row for the whole pending quantity.
        /// </summary>
        private void GRT_dgvItemList_row_selected()
        {
            if (UTIL_DataGridViewHelper.HasRowSelected(ref GRT_dgvItemList, "invoiceDetailId"))
            {
                int selInvoiceDetailId = GRT_get_dgvItemList_selected_invoiceDetailId();
                //
                GRT_inputMode_returnRow = InputMode.Add;
                if (GRT_dgvReturnList.Rows.Count > 0)
                {
                    // A linear scan over refInvoiceDetailId decides between Add and Edit. The
                    // first match wins.
                    for (int rowIdx = 0; rowIdx < GRT_dgvReturnList.Rows.Count; rowIdx++)
                    {
                        int refInvDetailId = UTIL_Data.ToInt32(GRT_dgvReturnList["refInvoiceDetailId", rowIdx].Value);
                        if (refInvDetailId == selInvoiceDetailId)
                        {
                            GRT_inputMode_returnRow = InputMode.Edit;
                            break;
                        }
                    }
                }
                //
                DTO_Sal_InvoiceDetail invoiceDetailDTO = new DTO_Sal_InvoiceDetail();
                invoiceDetailDTO.Connection = this.NewDbConnection();
                invoiceDetailDTO.dbOpen();

                string[] innerJoinTables = { "inv_unit" };
                string[] innerJoinConds = { "unit_id", "unit_id" };
                JoinType[] joinTypes = { JoinType.LeftJoin };
                string[] returnCols = { "a.*", "b.unit_desc_local AS unit_desc" };
                string whereText = "a.invoice_detail_id=" + selInvoiceDetailId.ToString();
                System.Data.DataTable itemDT = invoiceDetailDTO.GetJoinDataTable(innerJoinTables, innerJoinConds, joinTypes, returnCols, whereText);

                //
                if (itemDT.Rows.Count > 0)
                {
                    decimal qty = UTIL_Data.ToDecimal(itemDT.Rows[0]["qty"]);
                    GRT_pendingQty = UTIL_Data.ToDecimal(itemDT.Rows[0]["pending_qty"]);
                    GRT_prevReturnQty = GRT_pendingQty.ToString();
                    // Ratio of pending quantity to sold quantity, used to scale the invoice's
                    // totals down to the part that can still be returned. For example, 2 pending
                    // of 4 sold gives 0.5, so a row discount of 20 becomes 10.
                    decimal rateRtoQ = GRT_pendingQty / qty;
                    //
                    GRT_rowValue_locId = itemDT.Rows[0]["loc_id"].ToString();
                    GRT_rowValue_unitId = itemDT.Rows[0]["unit_id"].ToString();
                    //
                    if (GRT_inputMode_returnRow == InputMode.Add)
                    {
                        GRT_rowValue_rowDiscount = UTIL_Data.ToDecimal(itemDT.Rows[0]["row_discount"]) * rateRtoQ;
                        GRT_rowValue_billDiscount = UTIL_Data.ToDecimal(itemDT.Rows[0]["bill_discount"]) * rateRtoQ;
                        GRT_rowValue_grossUnitPriceIncVat = UTIL_Data.ToDecimal(itemDT.Rows[0]["gross_unit_price"]);
                        GRT_rowValue_netUnitPriceIncVat = UTIL_Data.ToDecimal(itemDT.Rows[0]["net_unit_price_inc_vat"]);
                        GRT_rowValue_netAmountExcVat = UTIL_Data.ToDecimal(itemDT.Rows[0]["net_amount_exc_vat"]) * rateRtoQ;
                        GRT_rowValue_netUnitPriceExcVat = UTIL_Data.ToDecimal(itemDT.Rows[0]["net_unit_price_exc_vat"]);
                        //
                        GRT_rowValue_grossAmountExcVat = GRT_rowValue_netAmountExcVat + GRT_rowValue_rowDiscount + GRT_rowValue_billDiscount;
                        GRT_rowValue_grossUnitPriceExcVat = (GRT_pendingQty != 0.0M) ? GRT_rowValue_grossAmountExcVat / GRT_pendingQty : 0.0M;
                        //
                        GRT_tbx_row_grossUnitPriceExcVat.Text = UTIL_Data.ToProperText(GRT_rowValue_grossUnitPriceExcVat, APP_Config.CurrencyDecimal);

                        //
                        GRT_SwitchOn_tbxReturnQty_Validating = false;
                        GRT_SwitchOn_tbxReturnQty_Validated = false;
                        // The quantity box is filled with the full pending quantity while its
                        // switches are off. GRT_recalc_returnQty then works out the amounts from
                        // that value.
                        GRT_tbx_row_returnQty.Text = UTIL_Data.ToProperText(GRT_pendingQty, APP_Config.QtyDecimal);
                        GRT_SwitchOn_tbxReturnQty_Validating = true;
                        GRT_SwitchOn_tbxReturnQty_Validated = true;
                        GRT_lbUnit.Text = itemDT.Rows[0]["unit_desc"].ToString();
                        GRT_recalc_returnQty();
                        GRT_change_rowMode(InputMode.Add);
                        // Unselected dgvReturnList
                        if (GRT_dgvReturnList.SelectedRows.Count > 0)
                        {
                            GRT_SwitchOn_dgvReturnList_RowEnter = false;
                            int selRowIndex = GRT_dgvReturnList.SelectedRows[0].Index;
                            GRT_dgvReturnList.Rows[selRowIndex].Selected = false;
                            GRT_SwitchOn_dgvReturnList_RowEnter = true;
                        }
                    }
                    else
                    {
                        // automatically select and edit
                        GRT_SwitchOn_dgvReturnList_RowEnter = false;
                        // Only a non-negative index, meaning a row was found and selected, leads
                        // on to loading that row for edit.
                        int currRowIndex = UTIL_DataGridViewHelper.SelectDataGridRow(ref GRT_dgvReturnList, selInvoiceDetailId.ToString(), 1, 2);
                        if (currRowIndex > -1)
                        {
                            GRT_dgvReturnList_row_edit();
                        }
                        GRT_SwitchOn_dgvReturnList_RowEnter = true;
                    }
                }
                invoiceDetailDTO.dbClose();
            }
        }

        /// <summary>
        /// Recalculates the row amounts from the current quantity box, the unit prices in the
        /// GRT_rowValue_* fields and the invoice detail's sold quantity and discounts. It writes
        /// the results to the fields and the display boxes.
        /// </summary>
        private void GRT_recalc_returnQty()
        {
            int selInvoiceDetailId = GRT_get_dgvItemList_selected_invoiceDetailId();
            // Value from Selling Row
            DTO_Sal_InvoiceDetail invoiceDetailDTO = new DTO_Sal_InvoiceDetail();
            invoiceDetailDTO.Connection = this.NewDbConnection();
            invoiceDetailDTO.dbOpen();

            // If no invoice detail row is found, soldQty stays at 0. Both discounts then come out
            // as zero in the check below.
            decimal returnQty = GRT_get_returnQty();

            decimal rowDiscount = 0.0M;
            decimal billDiscount = 0.0M;
            decimal soldQty = 0.0M;
            string[] selCols = { "qty", "row_discount", "bill_discount" };
            string whereText = "invoice_detail_id=" + selInvoiceDetailId.ToString();
            System.Data.DataTable discountDt = invoiceDetailDTO.GetDataTable(selCols, whereText);
            if (discountDt.Rows.Count > 0)
            {
                rowDiscount = UTIL_Data.ToDecimal(discountDt.Rows[0]["row_discount"]);
                billDiscount = UTIL_Data.ToDecimal(discountDt.Rows[0]["bill_discount"]);
                soldQty = UTIL_Data.ToDecimal(discountDt.Rows[0]["qty"]);
            }
            invoiceDetailDTO.dbClose();
            //
            GRT_rowValue_rowDiscount = 0.0M;
            GRT_rowValue_billDiscount = 0.0M;
            if (GRT_pendingQty > 0.0M && soldQty > 0.0M)
            {
                // Each discount is the invoice row's full discount scaled by return quantity over
                // sold quantity. For example, a discount of 30 with 3 sold and 1 returned
                // gives 10. When nothing is pending, both discounts stay at zero.
                GRT_rowValue_rowDiscount = rowDiscount * (returnQty / soldQty);
                GRT_rowValue_billDiscount = billDiscount * (returnQty / soldQty);
            }
            //
            decimal returnVatRate = GRT_get_vatRate();
            // Calc
            GRT_rowValue_grossAmountExcVat = System.Math.Round(returnQty * GRT_rowValue_grossUnitPriceExcVat, APP_Config.CurrencyDecimal);
            GRT_rowValue_netAmountExcVat = GRT_rowValue_grossAmountExcVat - GRT_rowValue_rowDiscount - GRT_rowValue_billDiscount;
            // A quantity of zero gives a net unit price of 0 instead of dividing by zero.
            GRT_rowValue_netUnitPriceExcVat = (returnQty != 0.0M) ? System.Math.Round(GRT_rowValue_netAmountExcVat / returnQty, APP_Config.CurrencyDecimal) : 0.0M;
            //
            GRT_rowValue_rowVatAmount = System.Math.Round(GRT_rowValue_netAmountExcVat * (returnVatRate / 100.0M), APP_Config.CurrencyDecimal);
            // Uses the same gross minus discounts as the net excluding VAT, plus the rounded VAT.
            // Only this total goes through RoundPriceSatang25.
            GRT_rowValue_netAmountIncVat = UTIL_Data.RoundPriceSatang25(GRT_rowValue_grossAmountExcVat - GRT_rowValue_rowDiscount - GRT_rowValue_billDiscount + GRT_rowValue_rowVatAmount);

            //
            GRT_rowValue_grossAmountIncVat = System.Math.Round(returnQty * GRT_rowValue_grossUnitPriceIncVat, APP_Config.CurrencyDecimal);
            //
            GRT_tbx_row_grossAmountExcVat.Text = UTIL_Data.ToProperText(GRT_rowValue_grossAmountExcVat, APP_Config.CurrencyDecimalShow);
            // The caption shows the discounts scaled to the return quantity, not the invoice row's
            // full discounts.
            GRT_tbx_row_discount.Text = GRT_make_discountText(GRT_rowValue_rowDiscount, GRT_rowValue_billDiscount);
            GRT_tbx_row_vatAmount.Text = UTIL_Data.ToProperText(GRT_rowValue_rowVatAmount, APP_Config.CurrencyDecimalShow);
            GRT_tbx_row_netAmountIncVat.Text = UTIL_Data.ToProperText(GRT_rowValue_netAmountIncVat, APP_Config.CurrencyDecimalShow);
        }

        // AddRow
        private bool GRT_post_goodsReturnRow(int invoiceDetailId)
        {
            // The result is true only if every step commits. GRT_rowErrMsg is cleared here and
            // collects one message for each failed step.
            bool returnStatus = true;
            GRT_rowErrMsg = string.Empty;
            //
            int currGrRowId = 0;
            int currGrRowIndex = -1;
            //
            Npgsql.NpgsqlConnection conn = this.NewDbConnection();
            conn.Open();
            Npgsql.NpgsqlTransaction trans = conn.BeginTransaction();
            DTO_GoodsReturnRow rtnRowDTO = new DTO_GoodsReturnRow();
            rtnRowDTO.Connection = conn;
            rtnRowDTO.SetTransaction(trans);
            //
            DTO_GoodsReturn rtnDTO = new DTO_GoodsReturn();
            rtnDTO.Connection = conn;
            rtnDTO.SetTransaction(trans);
            //
            try
            {
                // The header status is read before anything is written. Only this value decides
                // whether GRT_submit_goodsReturnRow runs.
                string rtnStatus = rtnDTO.GetGoodsReturnStatus(GRT_get_grNo());
                decimal oldReturnQty = 0.00M;

                // Set data
                rtnRowDTO.SetValue("return_qty", GRT_get_returnQty());
                rtnRowDTO.SetValue("gross_amount_inc_vat", GRT_rowValue_grossAmountIncVat);
                rtnRowDTO.SetValue("gross_unit_price_inc_vat", GRT_rowValue_grossUnitPriceIncVat);
                rtnRowDTO.SetValue("gross_amount_exc_vat", GRT_rowValue_grossAmountExcVat);
                rtnRowDTO.SetValue("gross_unit_price_exc_vat", GRT_rowValue_grossUnitPriceExcVat);
                rtnRowDTO.SetValue("row_discount_rate", GRT_rowValue_rowDiscountRate);
                rtnRowDTO.SetValue("row_discount", GRT_rowValue_rowDiscount);
                rtnRowDTO.SetValue("row_discount_mode", GRT_rowValue_rowDiscountMode);
                rtnRowDTO.SetValue("bill_discount", GRT_rowValue_billDiscount);
                rtnRowDTO.SetValue("row_vat_amount", GRT_rowValue_rowVatAmount);
                rtnRowDTO.SetValue("net_amount_inc_vat", GRT_rowValue_netAmountIncVat);
                rtnRowDTO.SetValue("net_unit_price_inc_vat", GRT_rowValue_netUnitPriceIncVat);
                rtnRowDTO.SetValue("net_amount_exc_vat", GRT_rowValue_netAmountExcVat);
                rtnRowDTO.SetValue("net_unit_price_exc_vat", GRT_rowValue_netUnitPriceExcVat);


                // In Add mode, the quantity passed to the submit step is the whole new quantity.
                if (GRT_inputMode_returnRow == InputMode.Add)
                {
                    oldReturnQty = GRT_get_returnQty();
                    rtnRowDTO.SetValue("gr_no", GRT_get_grNo());
                    rtnRowDTO.SetValue("ref_invoice_detail_id", invoiceDetailId);
                    rtnRowDTO.SetValue("item_code", GRT_get_dgvItemList_selected_itemCode());
                    rtnRowDTO.SetValue("lot_no", GRT_get_dgvItemList_selected_lotNo());
                    rtnRowDTO.SetValue("loc_id", GRT_rowValue_locId);
                    rtnRowDTO.SetValue("unit_id", GRT_rowValue_unitId);
                    //
                    if (rtnRowDTO.Insert() > 0)
                    {
                        currGrRowId = rtnRowDTO.InsertId;
                    }
                    else
                    {
                        returnStatus = false;
                        // Insert failure: the message with the item code is appended and nothing
                        // further is written.
                        GRT_rowErrMsg += "ไม่สามารถเพิ่มรายการรับคืนสินค้ารหัส " + GRT_get_dgvItemList_selected_itemCode() + " ได้ !";
                    }
                }
                else
                {
                    currGrRowId = GRT_get_dgvReturnList_selected_grRowId();
                    // The stored quantity is read inside the transaction before the update, so the
                    // submit step gets only the change. For example, going from 3 to 5 passes 2,
                    // and going from 5 to 3 passes -2.
                    decimal prevReturnQty = rtnRowDTO.GetReturnQty(currGrRowId);
                    decimal newReturnQty = GRT_get_returnQty();
                    oldReturnQty = newReturnQty - prevReturnQty;
                    //
                    if (currGrRowId > 0)
                    {
                        if (rtnRowDTO.Update("gr_row_id=" + currGrRowId.ToString()) > 0)
                        {
                            currGrRowIndex = GRT_get_dgvReturnList_selected_rowIndex();
                        }
                        else
                        {
                            returnStatus = false;
                            GRT_rowErrMsg += "ไม่สามารถบันทึกการแก้ไขรายการรับคืนสินค้ารหัส " + GRT_get_dgvItemList_selected_itemCode() + " ได้ !";
                        }
                    }
                    else
                    {
                        returnStatus = false;
                        GRT_rowErrMsg += "รายการรับคืนสินค้ารหัส " + GRT_get_dgvItemList_selected_itemCode() + " ยังไม่ได้ถูกเพิ่มเข้าในใบรับคืน ไม่สามารถบันทึกการแก้ไขได้ !";
                    }
                }

                //
                if (returnStatus)
                {
                    // update header
                    GRT_save_goodsReturn_values(conn, trans, GRT_get_grNo());
                }

                if (returnStatus)
                {
                    // The submit step runs only when the status read at the start was "P". It gets
                    // the row id and the signed quantity change.
                    if (rtnStatus == "P")
                    {
                        if (!GRT_submit_goodsReturnRow(conn, trans, currGrRowId, oldReturnQty))
                        {
                            returnStatus = false;
                            GRT_rowErrMsg += ((GRT_rowErrMsg != string.Empty) ? System.Environment.NewLine : string.Empty);
                            GRT_rowErrMsg += "ไม่สามารถปรับยอดหรือปรับปรุงค่าการรับคืนสินค้าในตารางข้อมูลรายละเอียดการขายได้ !";
                        }
                    }
                }

                if (returnStatus)
                {
                    // Grids and totals are refreshed only after the commit, so a rolled-back save
                    // leaves the screen as it was.
                    trans.Commit();
                    //
                    if (GRT_inputMode_returnRow == InputMode.Add)
                    {
                        // automatically switch to Edit mode
                        GRT_inputMode_returnRow = InputMode.Edit;
                        // After a successful insert the row mode becomes Edit. The list is
                        // reloaded and the new row is selected by its id, so a second post updates
                        // that row instead of inserting again.
                        GRT_reload_dgvReturnList(GRT_get_grNo(), currGrRowId);
                        UTIL_DataGridViewHelper.SelectDataGridRow(ref GRT_dgvReturnList, currGrRowId.ToString(), 0, 2);
                    }
                    else
                    {
                        GRT_review_dgvReturnList_qtyText(currGrRowId);
                        // In Edit mode only the quantity text and the net amount cell of the
                        // selected row are changed in place. currGrRowIndex was set when the
                        // update succeeded.
                        GRT_dgvReturnList["netAmount", currGrRowIndex].Value = UTIL_Data.ToProperText(GRT_rowValue_netAmountIncVat, APP_Config.CurrencyDecimal);
                    }
                    // DataGridview ItemList
                    GRT_review_dgvItemList_returnQtyText(invoiceDetailId);
                    GRT_tbx_return_netAmount.Text = UTIL_Data.ToProperText(rtnDTO.GetReturnNetAmount(GRT_get_grNo()), APP_Config.CurrencyDecimal);
                    //
                    bool fixStatus = (rtnDTO.GetGoodsReturnStatus(GRT_get_grNo()) == "O") ? false : true;
                    GRT_setform_components_Enabled(fixStatus);
                }
                else
                {
                    trans.Rollback();
                    System.Windows.Forms.MessageBox.Show
                    (
                        "ไม่สามารถบันทึกรายการรับคืนสินค้าได้." + 
                            ((GRT_rowErrMsg != string.Empty) ? (System.Environment.NewLine + System.Environment.NewLine + GRT_rowErrMsg) : string.Empty)
                        , APP_Config.CaptionError, 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Error
                    );
                }
            }
            catch
            {
                // Any exception rolls back every write in the transaction and shows the collected
                // messages plus a general one.
                returnStatus = false;
                trans.Rollback();
                GRT_rowErrMsg += ((GRT_rowErrMsg != string.Empty) ? System.Environment.NewLine : string.Empty);
                GRT_rowErrMsg += "เกิดข้อผิดพลาดระหว่างการประมวลผล !!!";
                System.Windows.Forms.MessageBox.Show
                (
                    "ไม่สามารถบันทึกรายการรับคืนสินค้าได้." +
                        ((GRT_rowErrMsg != string.Empty) ? (System.Environment.NewLine + System.Environment.NewLine + GRT_rowErrMsg) : string.Empty)
                    , APP_Config.CaptionError,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error
                );
            }
            // The connection is closed after either path, because the catch handles every
            // exception.
            conn.Close();
            return returnStatus;
        }

        /// <summary>
        /// Removes the return row at grRowIndex from the grid and the database, adjusts the header
        /// and, for status "P", passes a negative quantity to the submit step. An index at or past
        /// the row count does nothing and returns true.
        /// </summary>
        private bool GRT_remove_goodsReturnRow(int grRowIndex) 
        {
            bool returnStatus = true;
            string errMsg = string.Empty;
            //
            if (GRT_dgvReturnList.Rows.Count > grRowIndex)
            {
                try
                {
                    Npgsql.NpgsqlConnection conn = this.NewDbConnection();
                    conn.Open();
                    Npgsql.NpgsqlTransaction trans = conn.BeginTransaction();
                    //
                    DTO_GoodsReturnRow rtnRowDTO = new DTO_GoodsReturnRow();
                    rtnRowDTO.Connection = conn;
                    rtnRowDTO.SetTransaction(trans);
                    //
                    DTO_GoodsReturn rtnDTO = new DTO_GoodsReturn();
                    rtnDTO.Connection = conn;
                    rtnDTO.SetTransaction(trans);
                    //
                    int currGrRowId = UTIL_Data.ToInt32(GRT_dgvReturnList["grRowId", grRowIndex].Value);
                    int invoiceDetailId = UTIL_Data.ToInt32(GRT_dgvReturnList["refInvoiceDetailId", grRowIndex].Value);
                    //
                    string rtnStatus = rtnRowDTO.GetGoodsReturnStatus(currGrRowId);
                    // The stored quantity is negated, so the submit step gets the amount being
                    // taken off. For example, a row with 4 returned passes -4.
                    decimal oldReturnQty = rtnRowDTO.GetReturnQty(currGrRowId) * -1;

                    if (returnStatus)
                    {
                        GRT_dgvReturnList.Rows[grRowIndex].Selected = false;
                        // The grid row is removed and the item selection is re-run before the
                        // database delete, so GRT_dgvItemList_row_selected sees the row as gone
                        // and prepares the item for Add again.
                        GRT_dgvReturnList.Rows.RemoveAt(grRowIndex);
                        GRT_dgvItemList_row_selected();

                        // update old header
                        GRT_save_goodsReturn_values(conn, trans, GRT_get_grNo());
                        GRT_tbx_return_netAmount.Text = UTIL_Data.ToProperText(rtnDTO.GetReturnNetAmount(GRT_get_grNo()), APP_Config.CurrencyDecimal);
                        if (rtnStatus == "P")
                        {
                            if (!GRT_submit_goodsReturnRow(conn, trans, currGrRowId, oldReturnQty))
                            {
                                returnStatus = false;
                                GRT_rowErrMsg += ((GRT_rowErrMsg != string.Empty) ? System.Environment.NewLine : string.Empty);
                                GRT_rowErrMsg += "ไม่สามารถปรับยอดหรือปรับปรุงค่าการรับคืนสินค้าในตารางข้อมูลรายละเอียดการขายได้ !";
                            }
                        }
                    }
                    if (returnStatus)
                    {
                        // The delete must affect at least one row, otherwise the transaction is
                        // rolled back.
                        if (rtnRowDTO.Delete("gr_row_id=" + currGrRowId.ToString()) < 1)
                        {
                            returnStatus = false;
                            GRT_rowErrMsg += "ไม่สามารถลบรายการรับคืนสินค้าบนตารางได้ !";
                        }
                    }

                    if (returnStatus)
                    {
                        // update header
                        GRT_save_goodsReturn_values(conn, trans, GRT_get_grNo());
                    }

                    if (returnStatus)
                    {
                        // After the commit, the form state, the item's return quantity text and
                        // the net total are refreshed from the database.
                        trans.Commit();
                        //
                        bool fixStatus = (rtnDTO.GetGoodsReturnStatus(GRT_get_grNo()) == "O") ? false : true;
                        GRT_setform_components_Enabled(fixStatus);
                        //
                        GRT_review_dgvItemList_returnQtyText(invoiceDetailId);
                        GRT_tbx_return_netAmount.Text = UTIL_Data.ToProperText(rtnDTO.GetReturnNetAmount(GRT_get_grNo()), APP_Config.CurrencyDecimal);
                    }
                    else
                    {
                        trans.Rollback();
                        System.Windows.Forms.MessageBox.Show
                        (
                            "ไม่สามารถลบรายการรับคืนสินค้าได้." + 
                                ((GRT_rowErrMsg != string.Empty) ? (System.Environment.NewLine + System.Environment.NewLine + GRT_rowErrMsg) : string.Empty),
                             APP_Config.CaptionError,
                             System.Windows.Forms.MessageBoxButtons.OK, 
                             System.Windows.Forms.MessageBoxIcon.Error
                        );
                    }
                    conn.Close();
                }
                catch
                {
                    // An exception here sets the result to false and adds a message to
                    // GRT_rowErrMsg. No message box is shown from this path.
                    returnStatus = false;
                    GRT_rowErrMsg += ((GRT_rowErrMsg != string.Empty) ? System.Environment.NewLine : string.Empty);
                    GRT_rowErrMsg += "เกิดข้อผิดพลาดระหว่างการประมวลผล !!!";
                }
            }
            return returnStatus;
        }

        public event IM_OpenPageLotInfoHandler IM_OpenLotInfo;
        public event IM_OpenPageAdjustHandler IM_OpenPageAdjust;
        //
        public event EditCustomerDataHandler EditCustomerData;
    }
}
