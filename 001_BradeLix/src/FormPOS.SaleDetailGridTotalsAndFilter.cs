/*
 * Fills and formats the sale-detail grid for the invoice on the current page, refreshes the
 * invoice total, discount, VAT and net textboxes from the database, recalculates item and
 * row-discount amounts, and keeps the invoice-list filter menus checked consistently. Both reload
 * methods follow the same path: clear the grid, set which amount columns show, run one joined
 * query sorted by the checked sort menu item, then add one grid row per result and pass it to a
 * row setter. Each row setter ends by calling the row formatter. Per-page state lives in arrays
 * indexed by SAL_pageNumber. Every database read opens its own connection through NewDbConnection
 * and closes it afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        //========================================================================
        private void SAL_set_dgvSaleDetail_row_format(int rowIndex)
        {
            // Colours one grid row from values already written into its cells and from quantities
            // read from the database. Both row setters call it as their last step. It opens a
            // dedicated detail connection for the pending and return lookups and closes it at the
            // end.
            DTO_Sal_InvoiceDetail dtoSalInvoDtl = new DTO_Sal_InvoiceDetail();
            dtoSalInvoDtl.Connection = NewDbConnection();
            dtoSalInvoDtl.dbOpen();
            //========================================
            int seqNo = UTIL_Data.ToInt32(SAL_dgvSaleDetail["seqNo", rowIndex].Value);
            System.Drawing.Color vRowColor;
            // Only the row whose seqNo equals the page's edit sequence is highlighted. Every other
            // row is set back to white, so a row that was highlighted earlier loses its colour on
            // the next format call.
            if (seqNo == SAL_editSeqNo[SAL_pageNumber])
            {
                vRowColor = System.Drawing.Color.Aquamarine;
            }
            else
            {
                vRowColor = System.Drawing.Color.White;
            }
            for (int col = 0; col < SAL_dgvSaleDetail.Columns.Count; col++)
            {
                SAL_dgvSaleDetail[col, rowIndex].Style.BackColor = vRowColor;
            }
            //========================================
            decimal rowQty = UTIL_Data.ToDecimal(SAL_dgvSaleDetail["qty", rowIndex].Value);
            decimal rowAmount = UTIL_Data.ToDecimal(SAL_dgvSaleDetail["amount", rowIndex].Value);
            // Quantity decoration applies only in the ungrouped view. The group setter never fills
            // invoiceDetailId, so grouped rows have no single detail line to look up.
            if (SAL_saleDetailGroupRow == false)
            {
                int invoiceDetailId = UTIL_Data.ToInt32(SAL_dgvSaleDetail["invoiceDetailId", rowIndex].Value);
                // These are two more queries per formatted row. pendingQty decides whether the row
                // is marked, and returnQty only feeds the tooltip text.
                decimal pendingQty = dtoSalInvoDtl.GetPendingQty(invoiceDetailId);
                decimal returnQty = dtoSalInvoDtl.GetReturnQty(invoiceDetailId);
                // A negative quantity is shown red and skips the Sold check below. For example, a
                // row with qty -2 is red whatever the invoice status is.
                if (rowQty < 0)
                {//กำหนดสีให้จำนวนกรณีอยู่ในรายการรับคืน (ติดลบ)
                    SAL_dgvSaleDetail["qty", rowIndex].Style.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    // On a Sold invoice, a positive quantity that differs from its pending
                    // quantity is shown blue and bold. The tooltip splits it into the returned
                    // part and the sold remainder. Example: rowQty 10 and returnQty 3 put 3 and 7
                    // into the tooltip.
                    if (SAL_memInvoiceStatus[SAL_pageNumber] == InvoiceStatus.Sold && pendingQty != rowQty)
                    {
                        //กำหนดสีให้จำนวนที่รับคืน (กรณีใบเสร็จยังไม่ปิดการขาย)
                        SAL_dgvSaleDetail["qty", rowIndex].Style.ForeColor = System.Drawing.Color.Blue;
                        //กำหนดรูปแบบของตัวอักษรเป็นตัวหนา
                        System.Drawing.Font dn = SAL_dgvSaleDetail.Font;
                        // Builds a bold copy of the grid's own font, so the size and family stay
                        // the same as the other cells.
                        SAL_dgvSaleDetail["qty", rowIndex].Style.Font = new System.Drawing.Font(dn, System.Drawing.FontStyle.Bold);
                        //กำหนด tool tip ให้จำนวนคืนสินค้า
                        SAL_dgvSaleDetail["qty", rowIndex].ToolTipText = "รับคืน " + UTIL_Data.ToProperText(returnQty) + " (ขายจริง " + UTIL_Data.ToProperText(rowQty - returnQty) + ")";
                    }
                }
            }
            // Negative amounts turn red in both the grouped and ungrouped views, because this
            // check sits outside the group test.
            if (rowAmount < 0) SAL_dgvSaleDetail["amount", rowIndex].Style.ForeColor = System.Drawing.Color.Red;
            //========================================
            dtoSalInvoDtl.dbClose();
        }
        //=====================================================
        private void SAL_set_dataRow_to_dgvSaleDetail_ungroupRow(int rowIndex, DataRow dataRow)
        {
            // Writes one row of the ungrouped detail query into grid row rowIndex, then formats
            // it. The invoice lookup here uses its own short-lived connection, opened and closed
            // before any cell is touched.
            DTO_Sal_Invoice dtoSalInvo = new DTO_Sal_Invoice();
            dtoSalInvo.Connection = NewDbConnection();
            dtoSalInvo.dbOpen();
            bool vIsPriceIncVat = dtoSalInvo.IsPriceIncVat(SAL_get_invoice_no());
            dtoSalInvo.dbClose();
            //---------------------------------
            string vItemCode = dataRow["item_code"].ToString();
            string vLotNo = dataRow["lot_no"].ToString();
            bool vIsPresaleLot = UTIL_Data.ToBoolean(dataRow["is_presale_lot"]);
            //---------------------------------
            DTO_Mfg_productSet dtoMfgPdtSet = new DTO_Mfg_productSet();
            dtoMfgPdtSet.Connection = NewDbConnection();
            dtoMfgPdtSet.dbOpen();
            // A line counts as a set if its lot is a parent lot in the product-set table. Only
            // when that check fails is the item checked as a BOM parent, so the second query runs
            // only for non-set lots.
            bool isSet = false;
            if (dtoMfgPdtSet.IsParentLot(vLotNo))
            {
                isSet = true;
            }
            dtoMfgPdtSet.dbClose();
            if (isSet == false)
            {
                DTO_Mfg_Bom_Parent dtoMfgBomPar = new DTO_Mfg_Bom_Parent();
                dtoMfgBomPar.Connection = NewDbConnection();
                dtoMfgBomPar.dbOpen();
                if (dtoMfgBomPar.IsParentItem(vItemCode))
                {
                    isSet = true;
                }
                dtoMfgBomPar.dbClose();
            }
            //---------------------------------
            decimal amount = UTIL_Data.ToDecimal(dataRow["amount"]);
            decimal row_discount = UTIL_Data.ToDecimal(dataRow["row_discount"]);
            decimal bill_discount = UTIL_Data.ToDecimal(dataRow["bill_discount"]);
            decimal net_amount_inc_vat = UTIL_Data.ToDecimal(dataRow["net_amount_inc_vat"]);
            //=========================================
            if (SAL_dgvSaleDetail.Rows.Count <= rowIndex) SAL_dgvSaleDetail.Rows.Add();
            // Ids are stored as text. seqNo is stored as a number so the formatter's integer
            // comparison against the edit sequence works.
            SAL_dgvSaleDetail["invoiceDetailId", rowIndex].Value = dataRow["invoice_detail_id"].ToString();
            SAL_dgvSaleDetail["ownerId", rowIndex].Value = dataRow["owner_id"].ToString();
            SAL_dgvSaleDetail["seqNo", rowIndex].Value = UTIL_Data.ToInt16(dataRow["seq_no"]);
            SAL_dgvSaleDetail["isSet", rowIndex].Value = isSet;
            SAL_dgvSaleDetail["itemCode", rowIndex].Value = dataRow["item_code"].ToString();
            SAL_dgvSaleDetail["tradeName", rowIndex].Value = dataRow["trade_name"].ToString();
            SAL_dgvSaleDetail["lotNo", rowIndex].Value = vLotNo;
            SAL_dgvSaleDetail["locId", rowIndex].Value = dataRow["loc_id"].ToString();
            // Quantity uses the quantity decimal setting, and every money column uses the currency
            // display setting.
            SAL_dgvSaleDetail["qty", rowIndex].Value = UTIL_Data.ToProperText(dataRow["qty"], APP_Config.QtyDecimal, true);
            SAL_dgvSaleDetail["unitId", rowIndex].Value = dataRow["unit_id"].ToString();
            SAL_dgvSaleDetail["unit", rowIndex].Value = dataRow["unit_desc"].ToString();
            SAL_dgvSaleDetail["unitPrice", rowIndex].Value = UTIL_Data.ToProperText(dataRow["unit_price"], APP_Config.CurrencyDecimalShow, true);
            SAL_dgvSaleDetail["amount", rowIndex].Value = UTIL_Data.ToProperText(amount, APP_Config.CurrencyDecimalShow, true);
            // A presale lot gets an orange-red lot cell and a warning tooltip. Other lots are set
            // back to black with an empty tooltip, so a reused grid row does not keep an earlier
            // warning.
            if (vIsPresaleLot)//การขายสินค้าล่วงหน้า
            {
                SAL_dgvSaleDetail["lotNo", rowIndex].Style.ForeColor = System.Drawing.Color.OrangeRed;
                SAL_dgvSaleDetail["lotNo", rowIndex].ToolTipText =
                    "รายการนี้เป็นการขายสินค้าโดยที่ยังไม่มีการรับเข้า !" + System.Environment.NewLine +
                    "เมื่อบันทึกการขายแล้ว ล็อตพิเศษนี้จะมีสต็อคติดลบ";
            }
            else
            {
                SAL_dgvSaleDetail["lotNo", rowIndex].Style.ForeColor = System.Drawing.Color.Black;
                SAL_dgvSaleDetail["lotNo", rowIndex].ToolTipText = string.Empty;
            }
            // A zero discount is shown as a blank cell instead of a formatted zero, for both row
            // and bill discounts.
            SAL_dgvSaleDetail["rowDiscount", rowIndex].Value = (row_discount != 0 ? UTIL_Data.ToProperText(row_discount, APP_Config.CurrencyDecimalShow, true) : "");
            SAL_dgvSaleDetail["rowDiscount", rowIndex].Style.ForeColor = System.Drawing.Color.OrangeRed;
            SAL_dgvSaleDetail["billDiscount", rowIndex].Value = (bill_discount != 0 ? UTIL_Data.ToProperText(bill_discount, APP_Config.CurrencyDecimalShow, true) : "");
            SAL_dgvSaleDetail["billDiscount", rowIndex].Style.ForeColor = System.Drawing.Color.OrangeRed;
            SAL_dgvSaleDetail["rowNetAmount", rowIndex].Value = UTIL_Data.ToProperText(net_amount_inc_vat, APP_Config.CurrencyDecimalShow, true);
            SAL_dgvSaleDetail["rowNetAmount", rowIndex].Style.ForeColor = System.Drawing.Color.Blue;
            // The VAT cell is written only for VAT invoices. On a non-VAT invoice it is left as it
            // was.
            if (SAL_isVatInvoice[SAL_pageNumber]) SAL_dgvSaleDetail["rowVatAmount", rowIndex].Value = UTIL_Data.ToProperText(dataRow["vat_amount"], APP_Config.CurrencyDecimalShow, true);
            //--------
            bool isFirstRowOfItemUnit = UTIL_Data.ToBoolean(dataRow["is_first_row_of_item_unit"]);
            SAL_dgvSaleDetail["isFirstRowOfItemUnit", rowIndex].Value = isFirstRowOfItemUnit;
            bool isSetLabel = UTIL_Data.ToBoolean(dataRow["is_set_label"]);
            SAL_dgvSaleDetail["isSetLabel", rowIndex].Value = isSetLabel;
            SAL_create_image_buttons_on_dgvSaleDetail_unGroupRow(rowIndex, isFirstRowOfItemUnit, isSetLabel);
            //==================================================================
            SAL_set_dgvSaleDetail_row_format(rowIndex);
        }
        //=====================================================
        private void SAL_set_dataRow_to_dgvSaleDetail_groupRow(int rowIndex, DataRow dataRow)
        {
            // Writes one aggregated row, one per item and unit group, using the sum_of_ and
            // min_of_ columns of the grouped query. Unlike the ungrouped setter, it adds no row,
            // so grid row rowIndex must already exist.
            DTO_Sal_Invoice dtoSalInvo = new DTO_Sal_Invoice();
            dtoSalInvo.Connection = NewDbConnection();
            dtoSalInvo.dbOpen();
            bool vIsPriceIncVat = dtoSalInvo.IsPriceIncVat(SAL_get_invoice_no());
            dtoSalInvo.dbClose();
            //---------------------------------
            string vItemCode = dataRow["item_code"].ToString();
            //---------------------------------
            decimal amount = UTIL_Data.ToDecimal(dataRow["sum_of_gross_amount"]);
            decimal row_discount = UTIL_Data.ToDecimal(dataRow["sum_of_row_discount"]);
            decimal bill_discount = UTIL_Data.ToDecimal(dataRow["sum_of_bill_discount"]);
            decimal net_amount_inc_vat = UTIL_Data.ToDecimal(dataRow["sum_of_net_amount_inc_vat"]);
            decimal vat_amount = UTIL_Data.ToDecimal(dataRow["sum_of_vat_amount"]);
            //=========================================
            SAL_dgvSaleDetail["seqNo", rowIndex].Value = UTIL_Data.ToInt16(dataRow["min_of_seq_no"]);
            // This is a 1-based display position taken from the grid index: rowIndex 0 shows "1"
            // and rowIndex 4 shows "5".
            SAL_dgvSaleDetail["seqNoByItemUnit", rowIndex].Value = Convert.ToString(rowIndex + 1);
            SAL_dgvSaleDetail["itemCode", rowIndex].Value = dataRow["item_code"].ToString();
            SAL_dgvSaleDetail["tradeName", rowIndex].Value = dataRow["trade_name"].ToString();
            SAL_dgvSaleDetail["qty", rowIndex].Value = UTIL_Data.ToProperText(dataRow["sum_of_qty"], APP_Config.QtyDecimal, true);
            SAL_dgvSaleDetail["unitId", rowIndex].Value = dataRow["unit_id"].ToString();
            SAL_dgvSaleDetail["unit", rowIndex].Value = dataRow["unit_desc"].ToString();
            SAL_dgvSaleDetail["unitPrice", rowIndex].Value = UTIL_Data.ToProperText(dataRow["gross_unit_price"], APP_Config.CurrencyDecimalShow, true);
            SAL_dgvSaleDetail["amount", rowIndex].Value = UTIL_Data.ToProperText(amount, APP_Config.CurrencyDecimalShow, true);
            SAL_dgvSaleDetail["rowDiscount", rowIndex].Value = (row_discount != 0 ? UTIL_Data.ToProperText(row_discount, APP_Config.CurrencyDecimalShow, true) : "");
            SAL_dgvSaleDetail["rowDiscount", rowIndex].Style.ForeColor = System.Drawing.Color.OrangeRed;
            SAL_dgvSaleDetail["billDiscount", rowIndex].Value = (bill_discount != 0 ? UTIL_Data.ToProperText(bill_discount, APP_Config.CurrencyDecimalShow, true) : "");
            SAL_dgvSaleDetail["billDiscount", rowIndex].Style.ForeColor = System.Drawing.Color.OrangeRed;
            SAL_dgvSaleDetail["rowNetAmount", rowIndex].Value = UTIL_Data.ToProperText(net_amount_inc_vat, APP_Config.CurrencyDecimalShow, true);
            SAL_dgvSaleDetail["rowNetAmount", rowIndex].Style.ForeColor = System.Drawing.Color.Blue;
            // The VAT sum is written only for VAT invoices, the same way as in the ungrouped
            // setter.
            if (SAL_isVatInvoice[SAL_pageNumber]) SAL_dgvSaleDetail["rowVatAmount", rowIndex].Value = UTIL_Data.ToProperText(vat_amount, APP_Config.CurrencyDecimalShow, true);
            bool isSetLabel = UTIL_Data.ToBoolean(dataRow["is_set_label"]);
            SAL_dgvSaleDetail["isSetLabel", rowIndex].Value = isSetLabel;
            // Group image buttons receive only the set-label flag. Grouped rows carry no
            // first-row-of-item-unit value.
            SAL_create_image_buttons_on_dgvSaleDetail_groupRow(rowIndex, isSetLabel);
            //==================================================================
            SAL_set_dgvSaleDetail_row_format(rowIndex);
        }
        //========================================================================
        private void SAL_reset_dgvSaleDetail_amountColumns()
        {
            // On a VAT invoice, both view picture boxes are shown. View 1 shows the two discount
            // columns and hides VAT, and any other view does the opposite. On a non-VAT invoice
            // only the picture boxes are hidden, and column visibility is left as it was.
            if (SAL_isVatInvoice[SAL_pageNumber])
            {
                SAL_pbxView1.Visible = true;
                SAL_pbxView2.Visible = true;
                DataGridViewTextBoxColumn col0 = (DataGridViewTextBoxColumn)SAL_dgvSaleDetail.Columns["rowDiscount"];
                DataGridViewTextBoxColumn col1 = (DataGridViewTextBoxColumn)SAL_dgvSaleDetail.Columns["billDiscount"];
                DataGridViewTextBoxColumn col2 = (DataGridViewTextBoxColumn)SAL_dgvSaleDetail.Columns["rowVatAmount"];
                if (SAL_saleDetailView == 1)
                {
                    col0.Visible = true;
                    col1.Visible = true;
                    col2.Visible = false;
                }
                else
                {
                    col0.Visible = false;
                    col1.Visible = false;
                    col2.Visible = true;
                }
            }
            else
            {
                SAL_pbxView1.Visible = false;
                SAL_pbxView2.Visible = false;
            }
        }
        //========================================================================
        private void SAL_reload_dgvSaleDetail_ungroupRow()
        {
            // Clears the grid and sets column visibility before any row is added, so new rows are
            // laid out under the current view.
            SAL_dgvSaleDetail.Rows.Clear();
            SAL_reset_dgvSaleDetail_amountColumns();
            //--------------------
            DTO_Sal_InvoiceDetail dtoSalInvoDtl = new DTO_Sal_InvoiceDetail();
            dtoSalInvoDtl.Connection = NewDbConnection();
            dtoSalInvoDtl.dbOpen();
            //---------------
            string[] e_tableList = { "inv_item", "inv_unit", "inv_lot" };
            string[] e_joinTableFields = { "a.item_code", "b.item_code", "a.unit_id", "c.unit_id", "a.lot_no", "d.lot_no" };
            JoinType[] e_joinType = { JoinType.INNER, JoinType.LEFT, JoinType.LEFT };
            string[] e_selectFields = this.SAL_getInvoiceDetailSelectFields_ungroupRow();
            // A null invoice number becomes an empty string, and single quotes are doubled before
            // being placed in the literal. For example, O'B becomes O''B.
            string e_whereText = "a.invoice_no='" + (SAL_get_invoice_no() ?? string.Empty).Replace("'", "''") + "'";
            // Sorting starts empty. Each checked menu item resizes and overwrites the array, so if
            // several are checked, the last one in this order wins. Every item or name sort adds
            // seq_no as a tiebreaker.
            string[] e_sortFields = new string[0];
            if (SAL_tsmiSortSeqAsc.Checked)
            {
                Array.Resize(ref e_sortFields, 1);
                e_sortFields[0] = "a.seq_no ASC";
            }
            if (SAL_tsmiSortItemAsc.Checked)
            {
                Array.Resize(ref e_sortFields, 2);
                e_sortFields[0] = "a.item_code ASC";
                e_sortFields[1] = "a.seq_no ASC";
            }
            if (SAL_tsmiSortItemDesc.Checked)
            {
                Array.Resize(ref e_sortFields, 2);
                e_sortFields[0] = "a.item_code DESC";
                e_sortFields[1] = "a.seq_no ASC";
            }
            if (SAL_tsmiSortNameAsc.Checked)
            {
                Array.Resize(ref e_sortFields, 2);
                e_sortFields[0] = "b.trade_name ASC";
                e_sortFields[1] = "a.seq_no ASC";
            }
            if (SAL_tsmiSortNameDesc.Checked)
            {
                Array.Resize(ref e_sortFields, 2);
                e_sortFields[0] = "b.trade_name DESC";
                e_sortFields[1] = "a.seq_no ASC";
            }
            // Rows are appended to the grid in the order the query returns them. An empty result
            // leaves the grid cleared.
            DataTable dataTable = dtoSalInvoDtl.GetJoinDataTable(e_tableList, e_joinTableFields, e_joinType, e_selectFields, e_whereText, e_sortFields);
            if (dataTable.Rows.Count > 0)
            {
                int rowIndex = -1;
                for (int idx = 0; idx < dataTable.Rows.Count; idx++)
                {
                    // rowIndex comes from Rows.Add, so the setter's own add guard does not fire
                    // and each result maps to exactly one grid row.
                    rowIndex = SAL_dgvSaleDetail.Rows.Add();
                    SAL_set_dataRow_to_dgvSaleDetail_ungroupRow(rowIndex, dataTable.Rows[idx]);
                }
            }
            dtoSalInvoDtl.dbClose();
        }
        //========================================================================
        private void SAL_reload_dgvSaleDetail_groupRow()
        {
            // Same flow as the ungrouped reload, but the lot table is dropped and lines are
            // grouped by item, trade name, unit and unit description. That gives one grid row per
            // item and unit.
            SAL_dgvSaleDetail.Rows.Clear();
            SAL_reset_dgvSaleDetail_amountColumns();
            //--------------------
            DTO_Sal_InvoiceDetail dtoSalInvoDtl = new DTO_Sal_InvoiceDetail();
            dtoSalInvoDtl.Connection = NewDbConnection();
            dtoSalInvoDtl.dbOpen();
            //---------------
            string[] e_tableList = { "inv_item", "inv_unit" };
            string[] e_joinTableFields = { "a.item_code", "b.item_code", "a.unit_id", "c.unit_id" };
            JoinType[] e_joinType = { JoinType.INNER, JoinType.LEFT };
            string[] e_selectFields = this.SAL_getInvoiceDetailSelectFields_groupRow();
            string e_whereText = "a.invoice_no='" + (SAL_get_invoice_no() ?? string.Empty).Replace("'", "''") + "'";
            string[] e_sortFields = new string[0];
            // GroupByFields must be set on the DTO before GetJoinDataTable runs. The sort uses
            // min(a.seq_no) because seq_no is not a grouped column.
            dtoSalInvoDtl.GroupByFields = new string[] { "a.item_code", "b.trade_name", "a.unit_id", "c.unit_desc_local" };
            if (SAL_tsmiSortSeqAsc.Checked)
            {
                Array.Resize(ref e_sortFields, 1);
                e_sortFields[0] = "min(a.seq_no) ASC";
            }
            if (SAL_tsmiSortItemAsc.Checked)
            {
                Array.Resize(ref e_sortFields, 2);
                e_sortFields[0] = "a.item_code ASC";
                e_sortFields[1] = "min(a.seq_no) ASC";
            }
            if (SAL_tsmiSortItemDesc.Checked)
            {
                Array.Resize(ref e_sortFields, 2);
                e_sortFields[0] = "a.item_code DESC";
                e_sortFields[1] = "min(a.seq_no) ASC";
            }
            if (SAL_tsmiSortNameAsc.Checked)
            {
                Array.Resize(ref e_sortFields, 2);
                e_sortFields[0] = "b.trade_name ASC";
                e_sortFields[1] = "min(a.seq_no) ASC";
            }
            if (SAL_tsmiSortNameDesc.Checked)
            {
                Array.Resize(ref e_sortFields, 2);
                e_sortFields[0] = "b.trade_name DESC";
                e_sortFields[1] = "min(a.seq_no) ASC";
            }
            DataTable dataTable = dtoSalInvoDtl.GetJoinDataTable(e_tableList, e_joinTableFields, e_joinType, e_selectFields, e_whereText, e_sortFields);
            if (dataTable.Rows.Count > 0)
            {
                int rowIndex = -1;
                for (int idx = 0; idx < dataTable.Rows.Count; idx++)
                {
                    rowIndex = SAL_dgvSaleDetail.Rows.Add();
                    SAL_set_dataRow_to_dgvSaleDetail_groupRow(rowIndex, dataTable.Rows[idx]);
                }
            }
            dtoSalInvoDtl.dbClose();
        }
        //========================================================================
        private void SAL_formRecalc_item_amount()
        {
            // Amount is quantity times unit price, and an empty textbox counts as zero. For
            // example, 3 × 12.50 gives 37.50, and a blank quantity gives 0.
            decimal quantity = 0.0M;
            decimal unitPrice = 0.0M;
            decimal amount = 0.0M;
            if (SAL_tbxQty.Text != string.Empty) quantity = UTIL_Data.ToDecimal(SAL_tbxQty.Text);
            if (SAL_tbxUnitPrice.Text != string.Empty) unitPrice = UTIL_Data.ToDecimal(SAL_tbxUnitPrice.Text);
            amount = quantity * unitPrice;
            // The amount TextChanged handler is switched off while the text is written and
            // switched back on afterwards, so this write does not trigger it.
            SAL_SwitchOn_tbxAmount_TextChanged[SAL_pageNumber] = false;
            SAL_tbxAmount.Text = UTIL_Data.ToProperText(amount, APP_Config.CurrencyDecimalShow, true);
            SAL_SwitchOn_tbxAmount_TextChanged[SAL_pageNumber] = true;
        }
        //========================================================================
        private void SAL_formReload_invoice_totalAmount()
        {
            // Reads the stored invoice total and shows it with the currency display setting.
            DTO_Sal_Invoice dtoSalInvo = new DTO_Sal_Invoice();
            dtoSalInvo.Connection = NewDbConnection();
            dtoSalInvo.dbOpen();
            SAL_tbxTotalAmount.Text = UTIL_Data.ToProperText(dtoSalInvo.GetTotalAmount(SAL_get_invoice_no()), APP_Config.CurrencyDecimalShow);
            dtoSalInvo.dbClose();
        }
        //========================================================================
        private void SAL_formReload_invoice_discountInfo()
        {
            DTO_Sal_Invoice dtoSalInvo = new DTO_Sal_Invoice();
            dtoSalInvo.Connection = NewDbConnection();
            dtoSalInvo.dbOpen();
            // Rate and amount are each written with their TextChanged handler switched off. The
            // shown text is then cached in the fvm arrays, so later comparisons see the formatted
            // value, not the raw number.
            SAL_SwitchOn_tbxBillDiscountRate_TextChanged[SAL_pageNumber] = false;
            SAL_tbxBillDiscountRate.Text = UTIL_Data.ToProperText(dtoSalInvo.GetDiscountRate(SAL_get_invoice_no()), APP_Config.DiscountRateDecimal);
            SAL_fvmDiscountRate[SAL_pageNumber] = SAL_tbxBillDiscountRate.Text;
            SAL_SwitchOn_tbxBillDiscountRate_TextChanged[SAL_pageNumber] = true;
            SAL_SwitchOn_tbxDiscountAmount_TextChanged[SAL_pageNumber] = false;
            SAL_tbxBillDiscountAmount.Text = UTIL_Data.ToProperText(dtoSalInvo.GetDiscountAmount(SAL_get_invoice_no()), APP_Config.CurrencyDecimalShow);
            SAL_fvmDiscountAmount[SAL_pageNumber] = SAL_tbxBillDiscountAmount.Text;
            SAL_SwitchOn_tbxDiscountAmount_TextChanged[SAL_pageNumber] = true;
            dtoSalInvo.dbClose();
        }
        //========================================================================
        private void SAL_formReload_invoice_vatInfo()
        {
            DTO_Sal_Invoice dtoSalInvo = new DTO_Sal_Invoice();
            dtoSalInvo.Connection = NewDbConnection();
            dtoSalInvo.dbOpen();
            // VAT rate and VAT amount are read separately, each with its own query on the same
            // connection.
            SAL_tbxVatRate.Text = UTIL_Data.ToProperText(dtoSalInvo.GetVatRate(SAL_get_invoice_no()), APP_Config.VatRateDecimal);
            SAL_tbxVatAmount.Text = UTIL_Data.ToProperText(dtoSalInvo.GetVatAmount(SAL_get_invoice_no()), APP_Config.CurrencyDecimalShow);
            dtoSalInvo.dbClose();
        }
        //========================================================================
        private void SAL_setDisplayAmountFontSize()
        {
            // Text of up to 9 characters uses 36pt, and anything longer uses 32pt. For example,
            // "12,345.00" (9 characters) gets 36pt, while "123,456.00" (10 characters) gets 32pt.
            if (SAL_tbxNetAmountIncVat.Text.Length <= 9)
            {
                SAL_tbxNetAmountIncVat.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold);
            }
            else
            {
                SAL_tbxNetAmountIncVat.Font = new System.Drawing.Font("Arial", 32F, System.Drawing.FontStyle.Bold);
            }
        }
        //========================================================================
        private void SAL_formReload_invoice_netAmountIncVat()
        {
            DTO_Sal_Invoice dtoSalInvo = new DTO_Sal_Invoice();
            dtoSalInvo.Connection = NewDbConnection();
            dtoSalInvo.dbOpen();
            // The font size is set after the text, because the size is chosen from the length of
            // the new text.
            SAL_tbxNetAmountIncVat.Text = UTIL_Data.ToProperText(dtoSalInvo.GetNetAmountIncVat(SAL_get_invoice_no()), APP_Config.CurrencyDecimalShow, true);
            SAL_setDisplayAmountFontSize();
            dtoSalInvo.dbClose();
        }
        //========================================================================
        private void SAL_recalc_rowDiscount()
        {
            // Derives the missing half of the row discount from the half the user typed, according
            // to the page's discount mode. The derived field is written with its handler switched
            // off and then cached in its fvm array.
            decimal vAmount = UTIL_Data.ToDecimal(SAL_tbxAmount.Text);
            decimal rowDiscountAmount = 0.0M;
            decimal rowDiscountRate = 0.0M;
            decimal rowNetAmount = 0.0M;
            switch (SAL_fvmRowDiscountMode[SAL_pageNumber])
            {
                // Rate mode rounds the discount to the currency decimal setting. Example: amount
                // 250 at 10 percent gives a discount of 25 and a net of 225.
                case DiscountMode.ByRate:
                    rowDiscountRate = UTIL_Data.ToDecimal(SAL_tbxRowDiscountRate.Text);
                    rowDiscountAmount = Math.Round((rowDiscountRate * vAmount) / 100, APP_Config.CurrencyDecimal);
                    rowNetAmount = vAmount - rowDiscountAmount;
                    //--------
                    SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[SAL_pageNumber] = false;
                    SAL_tbxRowDiscountAmount.Text = UTIL_Data.ToProperText(rowDiscountAmount, APP_Config.CurrencyDecimal);
                    SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[SAL_pageNumber] = true;
                    SAL_fvmRowDiscountAmount[SAL_pageNumber] = SAL_tbxRowDiscountAmount.Text;
                    break;
                // Amount mode works the rate back from the amount, rounded to the rate decimal
                // setting. Example: 20 off 250 gives 8 percent. An amount of zero skips the
                // division and leaves the rate at 0.
                case DiscountMode.ByAmount:
                    rowDiscountAmount = UTIL_Data.ToDecimal(SAL_tbxRowDiscountAmount.Text);
                    vAmount = UTIL_Data.ToDecimal(SAL_tbxAmount.Text);
                    if (vAmount != 0) rowDiscountRate = Math.Round((rowDiscountAmount * 100.0M) / vAmount, APP_Config.DiscountRateDecimal);
                    rowNetAmount = vAmount - rowDiscountAmount;
                    //--------
                    SAL_SwitchOn_tbxRowDiscountRate_TextChanged[SAL_pageNumber] = false;
                    SAL_tbxRowDiscountRate.Text = UTIL_Data.ToProperText(rowDiscountRate, APP_Config.DiscountRateDecimal);
                    SAL_SwitchOn_tbxRowDiscountRate_TextChanged[SAL_pageNumber] = true;
                    SAL_fvmRowDiscountRate[SAL_pageNumber] = SAL_tbxRowDiscountRate.Text;
                    break;
                // In any other mode, both discount fields are cleared and cached as empty, and the
                // net equals the gross amount.
                default://Normal Mode
                    SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[SAL_pageNumber] = false;
                    SAL_tbxRowDiscountAmount.Text = string.Empty;
                    SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[SAL_pageNumber] = true;
                    SAL_fvmRowDiscountAmount[SAL_pageNumber] = SAL_tbxRowDiscountAmount.Text;
                    SAL_SwitchOn_tbxRowDiscountRate_TextChanged[SAL_pageNumber] = false;
                    SAL_tbxRowDiscountRate.Text = string.Empty;
                    SAL_SwitchOn_tbxRowDiscountRate_TextChanged[SAL_pageNumber] = true;
                    SAL_fvmRowDiscountRate[SAL_pageNumber] = SAL_tbxRowDiscountRate.Text;
                    rowNetAmount = vAmount;
                    break;
            }
            // Applies the field formatting for the current mode, then shows the net amount with
            // the currency display setting.
            SAL_set_row_discount_mode_format(SAL_fvmRowDiscountMode[SAL_pageNumber]);
            SAL_tbxRowNetAmount.Text = UTIL_Data.ToProperText(rowNetAmount, APP_Config.CurrencyDecimalShow, true);
        }
        //========================================================================
        private void SAL_uncheck_all_invoice_filter1()
        {
            // Clears the fixed-range items of the first filter group: specific date, one week,
            // current month and all time.
            if (SAL_tsmiSpecDate.Checked) SAL_tsmiSpecDate.Checked = false;
            if (SAL_tsmiOneWeek.Checked) SAL_tsmiOneWeek.Checked = false;
            if (SAL_tsmiCurrentMonth.Checked) SAL_tsmiCurrentMonth.Checked = false;
            if (SAL_tsmiShowAllTime.Checked) SAL_tsmiShowAllTime.Checked = false;
            return;
        }
        //========================================================================
        private void SAL_uncheck_all_invoice_month_of_this_year_filter1()
        {
            // Clears the twelve month items and the all-months item for the current year.
            if (SAL_tsmiInvoiceJan.Checked) SAL_tsmiInvoiceJan.Checked = false;
            if (SAL_tsmiInvoiceFeb.Checked) SAL_tsmiInvoiceFeb.Checked = false;
            if (SAL_tsmiInvoiceMar.Checked) SAL_tsmiInvoiceMar.Checked = false;
            if (SAL_tsmiInvoiceApr.Checked) SAL_tsmiInvoiceApr.Checked = false;
            if (SAL_tsmiInvoiceMay.Checked) SAL_tsmiInvoiceMay.Checked = false;
            if (SAL_tsmiInvoiceJun.Checked) SAL_tsmiInvoiceJun.Checked = false;
            if (SAL_tsmiInvoiceJul.Checked) SAL_tsmiInvoiceJul.Checked = false;
            if (SAL_tsmiInvoiceAug.Checked) SAL_tsmiInvoiceAug.Checked = false;
            if (SAL_tsmiInvoiceSep.Checked) SAL_tsmiInvoiceSep.Checked = false;
            if (SAL_tsmiInvoiceOct.Checked) SAL_tsmiInvoiceOct.Checked = false;
            if (SAL_tsmiInvoiceNov.Checked) SAL_tsmiInvoiceNov.Checked = false;
            if (SAL_tsmiInvoiceDec.Checked) SAL_tsmiInvoiceDec.Checked = false;
            if (SAL_tsmiInvoiceAllMonth.Checked) SAL_tsmiInvoiceAllMonth.Checked = false;
        }
        //========================================================================
        private void SAL_uncheck_all_invoice_month_of_selected_year_filter1()
        {
            // Walks the year menu two levels deep and unchecks every year and every month under
            // it. Each drop-down item is cast to ToolStripMenuItem, so only menu items may appear
            // there.
            if (SAL_tsmiSelectYear.HasDropDownItems)
            {
                for (int yIdx = 0; yIdx < SAL_tsmiSelectYear.DropDownItems.Count; yIdx++)
                {
                    ToolStripMenuItem yearMenu = (ToolStripMenuItem)SAL_tsmiSelectYear.DropDownItems[yIdx];
                    yearMenu.Checked = false;
                    if (yearMenu.HasDropDownItems)
                    {
                        for (int mIdx = 0; mIdx < yearMenu.DropDownItems.Count; mIdx++)
                        {
                            ToolStripMenuItem monthMenu = (ToolStripMenuItem)yearMenu.DropDownItems[mIdx];
                            monthMenu.Checked = false;
                        }
                    }
                }
            }
        }
        //========================================================================
        private void SAL_change_invoice_filter_mode1(int mode)
        {
            // All three filter groups are cleared first, so at most one item ends up checked.
            // Modes 0, 1, 2 and 5 check a menu item. Any other value checks nothing but is still
            // stored and passed to the SQL-where builder.
            SAL_uncheck_all_invoice_filter1();
            SAL_uncheck_all_invoice_month_of_this_year_filter1();
            SAL_uncheck_all_invoice_month_of_selected_year_filter1();
            switch (mode)
            {
                case 0:
                    SAL_tsmiSpecDate.Checked = true;
                    break;
                case 1:
                    SAL_tsmiOneWeek.Checked = true;
                    break;
                case 2:
                    SAL_tsmiCurrentMonth.Checked = true;
                    break;
                case 5:
                    SAL_tsmiShowAllTime.Checked = true;
                    break;
            }
            SAL_InvoiceFilterMode1[SAL_pageNumber] = mode;
            // The where text of the invoice-number list is rebuilt on every call, using the mode
            // just stored.
            SAL_mcc_listInvoiceNo.SqlWhereText = SAL_get_invoice_filter_sql_where(mode);
        }
        //========================================================================
        private void SAL_change_invoice_month_filter_mode1(int month)
        {
            // Month 1–12 is stored as 300 plus the month, and 13 (all months) as 313. For example,
            // April gives 304.
            SAL_uncheck_all_invoice_filter1();
            SAL_uncheck_all_invoice_month_of_this_year_filter1();
            SAL_uncheck_all_invoice_month_of_selected_year_filter1();
            // A month outside 1–13 leaves every menu unchecked and keeps the page's previous mode.
            // The where text below is then rebuilt from that previous mode.
            switch (month)
            {
                case 1:
                    SAL_tsmiInvoiceJan.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 301;
                    break;
                case 2:
                    SAL_tsmiInvoiceFeb.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 302;
                    break;
                case 3:
                    SAL_tsmiInvoiceMar.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 303;
                    break;
                case 4:
                    SAL_tsmiInvoiceApr.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 304;
                    break;
                case 5:
                    SAL_tsmiInvoiceMay.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 305;
                    break;
                case 6:
                    SAL_tsmiInvoiceJun.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 306;
                    break;
                case 7:
                    SAL_tsmiInvoiceJul.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 307;
                    break;
                case 8:
                    SAL_tsmiInvoiceAug.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 308;
                    break;
                case 9:
                    SAL_tsmiInvoiceSep.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 309;
                    break;
                case 10:
                    SAL_tsmiInvoiceOct.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 310;
                    break;
                case 11:
                    SAL_tsmiInvoiceNov.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 311;
                    break;
                case 12:
                    SAL_tsmiInvoiceDec.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 312;
                    break;
                case 13:
                    SAL_tsmiInvoiceAllMonth.Checked = true;
                    SAL_InvoiceFilterMode1[SAL_pageNumber] = 313;
                    break;
            }
            SAL_mcc_listInvoiceNo.SqlWhereText = SAL_get_invoice_filter_sql_where(SAL_InvoiceFilterMode1[SAL_pageNumber]);
        }
        //========================================================================
        private void SAL_uncheck_all_invoice_filter2()
        {
            // Clears the customer filter group, which is separate from the date and month groups
            // above.
            if (SAL_tsmiByCustomer.Checked) SAL_tsmiByCustomer.Checked = false;
            if (SAL_tsmiAllCustomer.Checked) SAL_tsmiAllCustomer.Checked = false;
            return;
        }
        //========================================================================
    }
}
