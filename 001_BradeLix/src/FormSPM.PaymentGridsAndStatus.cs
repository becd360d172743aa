/*
 * Builds and fills a vendor payment view: two linked vendor lookups, a grid of the chosen vendor's
 * goods receipts with total, credit-note, paid and pending amounts, and an editable grid of the
 * payments recorded against the selected receipt. PAY_startup_view wires everything in a fixed
 * order; picking a vendor in either lookup reloads the receipt grid, which restyles each row from
 * its pending amount and then refreshes the payment grid. Pending amount is always total minus
 * payments minus credit notes, computed both in the receipt query and per receipt through the DTO
 * helpers, and the same figure drives the stored payment status. Two ORD properties keep an item
 * image cursor and a row-discount icon in step with their backing fields.
 */
namespace BradeLix
{
    using Npgsql;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FormSPM : UI_Screen
    {
        /// <summary>
        /// Custom accessors store subscribers in priceChangedHandler; Delegate.Combine and
        /// Delegate.Remove return a new delegate each time, and Synchronized locks the form
        /// instance so two threads subscribing at once cannot overwrite each other's result.
        /// </summary>
        public event IM_PriceChangedHandler IM_PriceChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.priceChangedHandler = (IM_PriceChangedHandler) Delegate.Combine(this.priceChangedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.priceChangedHandler = (IM_PriceChangedHandler) Delegate.Remove(this.priceChangedHandler, value);
            }
        }

        /// <summary>
        /// Same pattern as IM_PriceChanged, backed by itemUnitsChangedHandler; removing a handler
        /// that was never added leaves the field unchanged, because Delegate.Remove returns the
        /// source when no match is found.
        /// </summary>
        public event ItemUnitsChangedHandler ItemUnitsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.itemUnitsChangedHandler = (ItemUnitsChangedHandler) Delegate.Combine(this.itemUnitsChangedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.itemUnitsChangedHandler = (ItemUnitsChangedHandler) Delegate.Remove(this.itemUnitsChangedHandler, value);
            }
        }

        /// <summary>
        /// Order matters: both lookup controls must be built before either finalset call, because
        /// each finalset passes the other control's field to SetTarget and would pass null if that
        /// control did not exist yet. Grid columns are created last, and the reload methods find
        /// cells by these column names.
        /// </summary>
        private void PAY_startup_view()
        {
            this.PAY_build_mccVendorId();
            this.PAY_build_atcVendorName();
            this.PAY_finalset_mccVendorId();
            this.PAY_finalset_atcVendorName();
            this.PAY_set_dgvReceiptList();
            this.PAY_set_dgvPaymentList();
        }

        /// <summary>
        /// Returns a SQL expression, not a value, over aliases a (pur_vendor) and b (sys_person);
        /// callers must use these aliases in their query.
        /// </summary>
        private string PAY_get_vendor_name_field()
        {
            string vendorName = string.Empty;
            // Joins first, last and nick names, inserting a space only between non-empty parts and
            // wrapping a non-empty nick in parentheses; e.g. first "F", last "", nick "N" gives "F
            // (N)".
            string personName = "(b.first_name || (CASE WHEN (b.first_name<>'' AND b.last_name<>'') THEN ' ' ELSE '' END) || b.last_name || (CASE WHEN ((b.first_name<>'' OR b.last_name<>'') AND b.nick_name<>'') THEN ' ' ELSE '' END) || (CASE WHEN b.nick_name<>'' THEN '(' ELSE '' END) || b.nick_name || (CASE WHEN b.nick_name<>'' THEN ')' ELSE '' END))";
            vendorName = "a.company_name";
            // The bracket is opened only when both the company name and at least one person name
            // part are non-empty, so a vendor with only a company name shows no empty brackets.
            vendorName = vendorName + " || CASE WHEN (a.company_name<>'' AND (b.first_name<>'' OR b.last_name<>'' OR b.nick_name<>'')) THEN ' [' ELSE '' END ";
            // The closing bracket uses the same condition as the opening one, so they always pair;
            // e.g. company "K", first "F", nick "N" yields "K [F (N)]", while company "" with the
            // same person yields just "F (N)".
            vendorName = (vendorName + " || " + personName) + " || CASE WHEN (a.company_name<>'' AND (b.first_name<>'' OR b.last_name<>'' OR b.nick_name<>'')) THEN ']' ELSE '' END";
            return vendorName;
        }

        /// <summary>
        /// Column 0 is the vendor id and column 1 the display name aliased vendor_name; the
        /// lookups' DisplayedColumnIndex and SetTarget indexes depend on this order.
        /// </summary>
        private string[] PAY_get_vendor_id_filter_select_fields()
        {
            return new string[] { "a.vendor_id", this.PAY_get_vendor_name_field() + " AS vendor_name" };
        }

        /// <summary>
        /// Creates the id lookup over pur_vendor joined to sys_person, listing vendors whose person
        /// row is not suppressed and filtering on vendor_id as the user types.
        /// </summary>
        private void PAY_build_mccVendorId()
        {
            float[] columnsFillWeight = new float[] { 25f, 75f };
            string[] tables = new string[] { "pur_vendor", "sys_person" };
            string[] id = new string[] { "a.vendor_id", "b.person_id" };
            // One join for two tables, left at the enum's default value.
            JoinType[] joinTypes = new JoinType[1];
            string[] filterSelectFields = this.PAY_get_vendor_id_filter_select_fields();
            string filterWhereClause = "NOT b.is_suppress";
            string[] filterFields = new string[] { "a.vendor_id" };
            string[] filterValueAppendWildcards = new string[] { "a.vendor_id" };
            this.PAY_mcc_listVendorId = new CTL_MultiColumnsComboBox(ref this.PAY_mccVendorId, tables, id, joinTypes, filterSelectFields, filterWhereClause, filterFields, filterValueAppendWildcards);
            this.PAY_mcc_listVendorId.ColumnsFillWeight = columnsFillWeight;
            this.PAY_mcc_listVendorId.AutoCompleteSelected += new AutoCompleteSelectedHandler(this.PAY_mcc_listVendorId_AutoCompleteSelected);
            // Shows column 0, the vendor id, in the id text box.
            this.PAY_mcc_listVendorId.DisplayedColumnIndex = 0;
            // Unlike the name lookup, this one does not manage a typing delay.
            this.PAY_mcc_listVendorId.ManageDelay = false;
            this.PAY_mcc_listVendorId.Size = new Size(420, 130);
            this.PAY_mcc_listVendorId.AllowEdit = false;
            this.PAY_mcc_listVendorId.FocusTextBoxAfterSelection = false;
        }

        /// <summary>
        /// Any vendor chosen from the id list refreshes the receipt grid for the id now in
        /// PAY_mccVendorId.
        /// </summary>
        private void PAY_mcc_listVendorId_AutoCompleteSelected()
        {
            this.PAY_reload_dgvReceiptList();
        }

        /// <summary>
        /// Links the id lookup to the name box: the parallel arrays pair PAY_atcVendorName with
        /// result column 1 (vendor_name) and with the name lookup control.
        /// </summary>
        private void PAY_finalset_mccVendorId()
        {
            TextBox[] textBoxes = new TextBox[] { this.PAY_atcVendorName };
            int[] textBoxIndexes = new int[] { 1 };
            CTL_AutoComplete[] autoCompletes = new CTL_AutoComplete[] { this.PAY_atc_listVendorName };
            this.PAY_mcc_listVendorId.SetTarget(textBoxes, textBoxIndexes, autoCompletes);
            base.Controls.Add(this.PAY_mcc_listVendorId);
        }

        /// <summary>
        /// Builds the name lookup over the same tables, join and suppression filter as the id
        /// lookup, but filters on the vendor name.
        /// </summary>
        private void PAY_build_atcVendorName()
        {
            float[] columnsFillWeight = new float[] { 25f, 75f };
            string[] tables = new string[] { "pur_vendor", "sys_person" };
            string[] id = new string[] { "a.vendor_id", "b.person_id" };
            JoinType[] joinTypes = new JoinType[1];
            string[] filterSelectFields = this.PAY_get_vendor_id_filter_select_fields();
            string filterWhereClause = "NOT b.is_suppress";
            // The filter field is the alias vendor_name, while the wildcard field passes the full
            // name expression from PAY_get_vendor_name_field rather than the alias.
            string[] filterFields = new string[] { "vendor_name" };
            string[] filterValueAppendWildcards = new string[] { this.PAY_get_vendor_name_field() };
            this.PAY_atc_listVendorName = new CTL_AutoComplete(ref this.PAY_atcVendorName, tables, id, joinTypes, filterSelectFields, filterWhereClause, filterFields, filterValueAppendWildcards);
            this.PAY_atc_listVendorName.ColumnsFillWeight = columnsFillWeight;
            this.PAY_atc_listVendorName.AutoCompleteSelected += new AutoCompleteSelectedHandler(this.PAY_atc_listVendorName_AutoCompleteSelected);
            // Shows column 1, the composed vendor name, in the name text box.
            this.PAY_atc_listVendorName.DisplayedColumnIndex = 1;
            this.PAY_atc_listVendorName.ManageDelay = true;
            this.PAY_atc_listVendorName.Size = new Size(420, 130);
            // Together with the wildcard field, matches may be found anywhere in the name, not
            // only at its first character.
            this.PAY_atc_listVendorName.SearchFromFirstChar = false;
            this.PAY_atc_listVendorName.FocusTextBoxAfterSelection = false;
        }

        /// <summary>
        /// Both lookups share this effect, so choosing by id or by name lands in the same reload,
        /// which always reads the vendor id from PAY_mccVendorId.
        /// </summary>
        private void PAY_atc_listVendorName_AutoCompleteSelected()
        {
            this.PAY_reload_dgvReceiptList();
        }

        /// <summary>
        /// Mirror of PAY_finalset_mccVendorId: new int[1] is { 0 }, so column 0 (vendor_id) is
        /// paired with the id box and the id lookup.
        /// </summary>
        private void PAY_finalset_atcVendorName()
        {
            TextBox[] textBoxes = new TextBox[] { this.PAY_mccVendorId };
            int[] textBoxIndexes = new int[1];
            CTL_AutoComplete[] autoCompletes = new CTL_AutoComplete[] { this.PAY_mcc_listVendorId };
            this.PAY_atc_listVendorName.SetTarget(textBoxes, textBoxIndexes, autoCompletes);
            base.Controls.Add(this.PAY_atc_listVendorName);
        }

        /// <summary>
        /// Rebuilds the receipt grid columns from scratch; the column names set here are the keys
        /// used by PAY_reload_dgvReceiptList and PAY_row_format_dgvReceiptList.
        /// </summary>
        private void PAY_set_dgvReceiptList()
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.RemoveAllColumns(ref this.PAY_dgvReceiptList);
            helper.SetDefaultPropertiesType1(ref this.PAY_dgvReceiptList);
            // These base colours are overridden per cell by PAY_row_format_dgvReceiptList after
            // each reload.
            this.PAY_dgvReceiptList.BackgroundColor = Color.Silver;
            this.PAY_dgvReceiptList.DefaultCellStyle.BackColor = Color.Silver;
            this.PAY_dgvReceiptList.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
            DataGridViewTextBoxColumn receiptNo = helper.CreateDgvTextBoxColumn("receiptNo", "receipt_no", "เลขที่ใบรับสินค้า");
            receiptNo.ReadOnly = true;
            receiptNo.FillWeight = 120f;
            DataGridViewTextBoxColumn receiptDate = helper.CreateDgvTextBoxColumn("receiptDate", "receipt_date", "วันที่รับสินค้า");
            receiptDate.ReadOnly = true;
            receiptDate.FillWeight = 110f;
            receiptDate.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn payDueDate = helper.CreateDgvTextBoxColumn("payDueDate", "pay_due_date", "กำหนดชำระเงิน");
            payDueDate.ReadOnly = true;
            payDueDate.FillWeight = 110f;
            payDueDate.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn totalNetAmountIncVat = helper.CreateDgvTextBoxColumn("totalNetAmountIncVat", "total_net_amount_inc_vat", "จำนวนเงินรวม");
            totalNetAmountIncVat.ReadOnly = true;
            totalNetAmountIncVat.FillWeight = 100f;
            totalNetAmountIncVat.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn creditNoteAmount = helper.CreateDgvTextBoxColumn("creditNoteAmount", "credit_note_amount", "จำนวนเงินคืนสินค้า");
            creditNoteAmount.ReadOnly = true;
            creditNoteAmount.FillWeight = 100f;
            creditNoteAmount.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn payAmount = helper.CreateDgvTextBoxColumn("payAmount", "pay_amount", "จำนวนที่จ่าย");
            payAmount.ReadOnly = true;
            payAmount.FillWeight = 90f;
            payAmount.CellTemplate.Style.Font = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Bold);
            payAmount.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            payAmount.CellTemplate.Style.ForeColor = Color.Chocolate;
            // pendingAmount has an empty data property name because it is not bound to a table
            // column; the reload fills it from the query's pending_amount.
            DataGridViewTextBoxColumn pendingAmount = helper.CreateDgvTextBoxColumn("pendingAmount", "", "ค้างชำระ");
            pendingAmount.ReadOnly = true;
            pendingAmount.FillWeight = 80f;
            pendingAmount.CellTemplate.Style.Font = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Bold);
            pendingAmount.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Columns are added in display order; the formatter loops over them by index and picks
            // styles by Name, so reordering is safe as long as names stay the same.
            this.PAY_dgvReceiptList.Columns.Add(receiptNo);
            this.PAY_dgvReceiptList.Columns.Add(receiptDate);
            this.PAY_dgvReceiptList.Columns.Add(payDueDate);
            this.PAY_dgvReceiptList.Columns.Add(totalNetAmountIncVat);
            this.PAY_dgvReceiptList.Columns.Add(creditNoteAmount);
            this.PAY_dgvReceiptList.Columns.Add(payAmount);
            this.PAY_dgvReceiptList.Columns.Add(pendingAmount);
        }

        /// <summary>
        /// Removes all data rows from the receipt grid through the shared helper.
        /// </summary>
        private void PAY_remove_row_dgvReceiptList()
        {
            new UTIL_DataGridViewHelper().RemoveRows(ref this.PAY_dgvReceiptList);
        }

        /// <summary>
        /// Styles one receipt row from its pending amount, read again from the database through
        /// PAY_get_pending_amount with null connection and transaction rather than from the grid
        /// text. Open receipts (pending &gt; 0) get regular text with bold paid and pending cells;
        /// settled ones get a grey strikeout look, except that an overpaid receipt (pending &lt; 0)
        /// keeps its pending cell bold blue.
        /// </summary>
        private void PAY_row_format_dgvReceiptList(int rowIndex)
        {
            string receiptNo = this.PAY_dgvReceiptList.Rows[rowIndex].Cells["receiptNo"].Value.ToString();
            // Throws if the receiptNo cell is null, so callers must pass a row whose receipt
            // number is already filled.
            decimal pendingAmount = this.PAY_get_pending_amount(null, null, receiptNo);
            Font otherFont;
            Font payFont;
            Font pendingFont;
            Color backColor = Color.White;
            Color otherForeColor;
            Color payForeColor;
            Color pendingForeColor;
            // Example: total 1000, paid 600, no credit note gives pending 400, so the row stays
            // white and blue with a bold chocolate pending cell.
            if (pendingAmount > decimal.Zero)
            {
                otherFont = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Regular);
                payFont = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Bold);
                pendingFont = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Bold);
                otherForeColor = Color.MediumBlue;
                payForeColor = Color.DarkBlue;
                pendingForeColor = Color.Chocolate;
            }
            else
            {
                // Reached for pending 0 or below, e.g. total 1000 paid 1000 gives 0, so every cell
                // is struck out on a WhiteSmoke background.
                otherFont = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Strikeout);
                payFont = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Strikeout);
                backColor = Color.WhiteSmoke;
                otherForeColor = Color.Gray;
                payForeColor = Color.Olive;
                // Example: total 1000, paid 1100 gives -100; the row is struck out but the
                // negative pending cell stays bold blue.
                if (pendingAmount < decimal.Zero)
                {
                    pendingFont = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Bold);
                    pendingForeColor = Color.Blue;
                }
                else
                {
                    pendingFont = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Strikeout);
                    pendingForeColor = Color.Olive;
                }
            }
            // Every cell gets a Font instance created above; cells of this row that are neither
            // payAmount nor pendingAmount share otherFont and otherForeColor.
            for (int i = 0; i < this.PAY_dgvReceiptList.Columns.Count; i++)
            {
                this.PAY_dgvReceiptList.Rows[rowIndex].Cells[i].Style.BackColor = backColor;
                if (this.PAY_dgvReceiptList.Columns[i].Name == "payAmount")
                {
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells[i].Style.Font = payFont;
                }
                else if (this.PAY_dgvReceiptList.Columns[i].Name == "pendingAmount")
                {
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells[i].Style.Font = pendingFont;
                }
                else
                {
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells[i].Style.Font = otherFont;
                }
                if (this.PAY_dgvReceiptList.Columns[i].Name == "payAmount")
                {
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells[i].Style.ForeColor = payForeColor;
                }
                else if (this.PAY_dgvReceiptList.Columns[i].Name == "pendingAmount")
                {
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells[i].Style.ForeColor = pendingForeColor;
                }
                else
                {
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells[i].Style.ForeColor = otherForeColor;
                }
            }
        }

        /// <summary>
        /// Restyles every row; each call runs its own pending-amount lookup, so the number of
        /// database reads grows with the number of receipts shown.
        /// </summary>
        private void PAY_row_format_dgvReceiptList()
        {
            if (this.PAY_dgvReceiptList.Rows.Count > 0)
            {
                for (int i = 0; i < this.PAY_dgvReceiptList.Rows.Count; i++)
                {
                    this.PAY_row_format_dgvReceiptList(i);
                }
            }
        }

        /// <summary>
        /// Reloads all receipts of the vendor typed in PAY_mccVendorId, fills amounts and dates as
        /// text, styles the rows and selects the first one. The payment grid is refreshed only for
        /// the two selection results checked at the end.
        /// </summary>
        private void PAY_reload_dgvReceiptList()
        {
            // Rows are cleared first so a vendor with no receipts leaves the grid empty rather
            // than showing the previous vendor's rows.
            this.PAY_dgvReceiptList.Rows.Clear();
            DTO_Pur_Receipt dbPurReceipt = new DTO_Pur_Receipt();
            // Each DTO gets its own connection from NewDbConnection, opened here and closed after
            // the rows are filled.
            dbPurReceipt.Connection = this.NewDbConnection();
            dbPurReceipt.dbOpen();
            DTO_Pur_Payment dbPurPayment = new DTO_Pur_Payment();
            dbPurPayment.Connection = this.NewDbConnection();
            dbPurPayment.dbOpen();
            DTO_Pur_RejectDetail dbPurRejectDetail = new DTO_Pur_RejectDetail();
            dbPurRejectDetail.Connection = this.NewDbConnection();
            dbPurRejectDetail.dbOpen();
            // Single quotes are doubled before the id is placed inside the quoted SQL literals
            // below.
            string vendorId = this.PAY_mccVendorId.Text.Replace("'", "''");
            // Subquery b sums payments per receipt and c sums credit notes from reject details
            // whose reject has status 'L', both limited to this vendor; the CASE expressions turn
            // a missing sum into 0. Example: total 1070, credit notes 70, payments 500 gives
            // pending_amount 500.
            string sqlStatement = "SELECT a.receipt_no, a.receipt_date, a.pay_due_date, a.total_net_amount_inc_vat, CASE WHEN (b.sum_of_pay_amount IS NOT NULL) THEN b.sum_of_pay_amount ELSE 0 END AS sum_of_pay_amount, CASE WHEN (c.sum_of_creditnote_amount IS NOT NULL) THEN c.sum_of_creditnote_amount ELSE 0 END AS sum_of_creditnote_amount, (a.total_net_amount_inc_vat - CASE WHEN (c.sum_of_creditnote_amount IS NOT NULL) THEN c.sum_of_creditnote_amount ELSE 0 END - CASE WHEN (b.sum_of_pay_amount IS NOT NULL) THEN b.sum_of_pay_amount ELSE 0 END) AS pending_amount FROM pur_receipt AS a    LEFT JOIN        (            select m.receipt_no, sum(m.pay_amount) as sum_of_pay_amount            from pur_payment as m                inner join pur_receipt as n                on m.receipt_no=n.receipt_no            where n.vendor_id='" + vendorId + "'" + "            group by m.receipt_no        ) AS b    ON a.receipt_no=b.receipt_no    LEFT JOIN        (            select p.receipt_no, sum(p.creditnote_amount) AS sum_of_creditnote_amount            from pur_reject_detail as p                inner join pur_reject as q                on p.rj_no=q.rj_no                inner join pur_receipt as r                on p.receipt_no=r.receipt_no            where r.vendor_id='" + vendorId + "' and q.reject_status='L'" + "            group by p.receipt_no        ) AS c    ON a.receipt_no=c.receipt_no WHERE a.vendor_id='" + vendorId + "'";
            // The checkbox keeps only receipts whose pending amount is not zero, so overpaid
            // receipts with a negative pending amount stay visible.
            if (this.PAY_cbxHidePay.Checked)
            {
                sqlStatement = sqlStatement + " AND " + "(a.total_net_amount_inc_vat - CASE WHEN (c.sum_of_creditnote_amount IS NOT NULL) THEN c.sum_of_creditnote_amount ELSE 0 END - CASE WHEN (b.sum_of_pay_amount IS NOT NULL) THEN b.sum_of_pay_amount ELSE 0 END)<>0";
            }
            // Only the receipt DTO runs the query; the payment and reject-detail DTOs are just
            // opened and closed around it.
            DataTable dt = dbPurReceipt.GetDataTable(sqlStatement);
            if (dt.Rows.Count > 0)
            {
                // Each query row becomes one grid row; rowIndex is the index returned by Rows.Add,
                // which is then filled cell by cell by column name.
                int rowIndex = -1;
                int index = 0;
                while (index < dt.Rows.Count)
                {
                    rowIndex = this.PAY_dgvReceiptList.Rows.Add();
                    string receiptNo = dt.Rows[index]["receipt_no"].ToString();
                    string receiptDate = string.Empty;
                    string payDueDate = string.Empty;
                    decimal totalNetAmountIncVat = UTIL_Data.ToDecimal(dt.Rows[index]["total_net_amount_inc_vat"]);
                    decimal payAmount = UTIL_Data.ToDecimal(dt.Rows[index]["sum_of_pay_amount"]);
                    decimal pendingAmount = UTIL_Data.ToDecimal(dt.Rows[index]["pending_amount"]);
                    decimal creditNoteAmount = UTIL_Data.ToDecimal(dt.Rows[index]["sum_of_creditnote_amount"]);
                    // A null or empty date leaves the cell blank; otherwise it is shown as
                    // day/month/four-digit year in the current culture.
                    if (dt.Rows[index]["receipt_date"].ToString() != string.Empty)
                    {
                        receiptDate = UTIL_Data.ToDateTime(dt.Rows[index]["receipt_date"]).ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo);
                    }
                    if (dt.Rows[index]["pay_due_date"].ToString() != string.Empty)
                    {
                        payDueDate = UTIL_Data.ToDateTime(dt.Rows[index]["pay_due_date"]).ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo);
                    }
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells["receiptNo"].Value = dt.Rows[index]["receipt_no"].ToString();
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells["receiptDate"].Value = receiptDate;
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells["payDueDate"].Value = payDueDate;
                    // Amounts are shown with APP_Config.CurrencyDecimalShow decimal places, with
                    // "-" passed as the last argument to ToProperText.
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells["totalNetAmountIncVat"].Value = UTIL_Data.ToProperText(totalNetAmountIncVat, APP_Config.CurrencyDecimalShow, false, false, "-");
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells["creditNoteAmount"].Value = UTIL_Data.ToProperText(creditNoteAmount, APP_Config.CurrencyDecimalShow, false, false, "-");
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells["payAmount"].Value = UTIL_Data.ToProperText(payAmount, APP_Config.CurrencyDecimalShow, false, false, "-");
                    this.PAY_dgvReceiptList.Rows[rowIndex].Cells["pendingAmount"].Value = UTIL_Data.ToProperText(pendingAmount, APP_Config.CurrencyDecimalShow, false, false, "-");
                    index++;
                }
            }
            dbPurRejectDetail.dbClose();
            dbPurPayment.dbClose();
            dbPurReceipt.dbClose();
            // Styling runs after all rows exist, because each row's style depends on a fresh
            // pending-amount lookup keyed by its receipt number.
            this.PAY_row_format_dgvReceiptList();
            // Only the FirstRowAlreadySelected and NoRow results reload the payment grid here; for
            // any other result this method leaves the payment grid as it is.
            DataGridViewSelectFirstRowResult result = UTIL_DataGridViewHelper.SelectFirstRow(ref this.PAY_dgvReceiptList);
            if (result == DataGridViewSelectFirstRowResult.FirstRowAlreadySelected)
            {
                this.PAY_reload_dgvPaymentList();
            }
            else if (result == DataGridViewSelectFirstRowResult.NoRow)
            {
                // With no receipt rows, the payment reload just empties the payment grid.
                this.PAY_reload_dgvPaymentList();
            }
        }

        /// <summary>
        /// Builds the editable payment grid; column names here are the keys used when loading rows,
        /// and the paymentType item texts must match exactly the strings that
        /// PAY_reload_dgvPaymentList assigns.
        /// </summary>
        private void PAY_set_dgvPaymentList()
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.RemoveAllColumns(ref this.PAY_dgvPaymentList);
            helper.SetDefaultPropertiesAddRecord(ref this.PAY_dgvPaymentList);
            // Hidden column that carries the payment_id of each loaded row.
            DataGridViewTextBoxColumn paymentId = helper.CreateDgvTextBoxColumn("paymentId", "payment_id", "");
            paymentId.Visible = false;
            // Date picker column, editable, bound by name to pay_date.
            CalendarColumn payDate = new CalendarColumn {
                Name = "payDate",
                DataPropertyName = "pay_date",
                HeaderText = "วันที่ชำระเงิน",
                ReadOnly = false,
                FillWeight = 80f
            };
            payDate.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewComboBoxColumn paymentType = helper.CreateDgvComboBoxColumn("paymentType", "payment_type", "วิธีการชำระ");
            paymentType.FillWeight = 80f;
            // Three fixed payment-type items; loading maps code "D" to the second item, "Q" to the
            // third and any other code to the first.
            paymentType.Items.Add("เงินสด");
            paymentType.Items.Add("บัตรเครดิต");
            paymentType.Items.Add("เช็ค");
            DataGridViewTextBoxColumn cardChequeNo = helper.CreateDgvTextBoxColumn("cardChequeNo", "card_cheque_no", "เลขที่บัตรเครดิต/เช็ค");
            cardChequeNo.FillWeight = 160f;
            DataGridViewTextBoxColumn payAmount = helper.CreateDgvTextBoxColumn("payAmount", "pay_amount", "จำนวนเงิน");
            payAmount.FillWeight = 80f;
            payAmount.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Delete button column with empty header text; new rows start with an empty button
            // caption.
            DataGridViewButtonColumn btDel = helper.CreateDgvButtonColumn("btDel", "", "ลบ");
            btDel.FlatStyle = FlatStyle.Popup;
            btDel.CellTemplate.Style.Font = new Font("MS Sans Serif", 9f, FontStyle.Bold);
            btDel.CellTemplate.Style.BackColor = SystemColors.ButtonFace;
            btDel.CellTemplate.Style.ForeColor = Color.Red;
            btDel.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Loaded rows get "X" as their caption in PAY_reload_dgvPaymentList, so only rows read
            // from the database show the delete mark.
            btDel.CellTemplate.Value = string.Empty;
            this.PAY_dgvPaymentList.Columns.Add(paymentId);
            this.PAY_dgvPaymentList.Columns.Add(payDate);
            this.PAY_dgvPaymentList.Columns.Add(paymentType);
            this.PAY_dgvPaymentList.Columns.Add(cardChequeNo);
            this.PAY_dgvPaymentList.Columns.Add(payAmount);
            this.PAY_dgvPaymentList.Columns.Add(btDel);
            // Set once the column is in: Mono sizes an auto-size column over the grid's new-record
            // row as it is added, before that row has a cell for it.
            btDel.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
        }

        /// <summary>
        /// Replaces the payment grid rows with the payments of the receipt selected in the receipt
        /// grid, ordered by payment_id.
        /// </summary>
        private void PAY_reload_dgvPaymentList()
        {
            // The switch stays false while rows are removed and added, and is set back to true
            // only at the end, so anything that checks it ignores the cell changes made by this
            // reload.
            this.PAY_SwitchOn_dgvPaymentList_CellValidating = false;
            new UTIL_DataGridViewHelper().RemoveRows(ref this.PAY_dgvPaymentList);
            // The grid is left empty unless a receipt row exists, one is selected and its
            // receiptNo cell holds a value.
            if (this.PAY_dgvReceiptList.Rows.Count > 0)
            {
                if (this.PAY_dgvReceiptList.SelectedRows.Count > 0)
                {
                    if (this.PAY_dgvReceiptList.SelectedRows[0].Cells["receiptNo"].Value != null)
                    {
                        string receiptNo = this.PAY_dgvReceiptList.SelectedRows[0].Cells["receiptNo"].Value.ToString();
                        DTO_Pur_Payment dbPurPayment = new DTO_Pur_Payment();
                        dbPurPayment.Connection = this.NewDbConnection();
                        dbPurPayment.dbOpen();
                        string[] selectFields = new string[] { "payment_id", "pay_date", "payment_type", "card_cheque_no", "pay_amount" };
                        // The receipt number is read back from the grid and its quotes are doubled
                        // before it is put in the literal.
                        string whereClause = "receipt_no='" + receiptNo.Replace("'", "''") + "'";
                        string[] orderByFields = new string[] { "payment_id" };
                        DataTable dataTable = dbPurPayment.GetDataTable(selectFields, whereClause, orderByFields);
                        if (dataTable.Rows.Count > 0)
                        {
                            int rowIndex = -1;
                            int index = 0;
                            while (index < dataTable.Rows.Count)
                            {
                                rowIndex = this.PAY_dgvPaymentList.Rows.Add();
                                this.PAY_dgvPaymentList.Rows[rowIndex].Cells["paymentId"].Value = dataTable.Rows[index]["payment_id"].ToString();
                                // Only the date part is kept, so a stored time of day never
                                // reaches the calendar cell.
                                this.PAY_dgvPaymentList.Rows[rowIndex].Cells["payDate"].Value = UTIL_Data.ToDateTime(dataTable.Rows[index]["pay_date"]).Date;
                                // Example: code "Q" shows the third item, "D" the second, and
                                // anything else, including an empty code, the first.
                                this.PAY_dgvPaymentList.Rows[rowIndex].Cells["paymentType"].Value = (dataTable.Rows[index]["payment_type"].ToString() == "Q") ? "เช็ค" : ((dataTable.Rows[index]["payment_type"].ToString() == "D") ? "บัตรเครดิต" : "เงินสด");
                                this.PAY_dgvPaymentList.Rows[rowIndex].Cells["cardChequeNo"].Value = dataTable.Rows[index]["card_cheque_no"].ToString();
                                this.PAY_dgvPaymentList.Rows[rowIndex].Cells["payAmount"].Value = UTIL_Data.ToProperText(dataTable.Rows[index]["pay_amount"]);
                                DataGridViewButtonCell cell = (DataGridViewButtonCell) this.PAY_dgvPaymentList.Rows[rowIndex].Cells["btDel"];
                                cell.Value = "X";
                                index++;
                            }
                        }
                        dbPurPayment.dbClose();
                    }
                }
            }
            // Restored after the rows are in place, including when no receipt was selected.
            this.PAY_SwitchOn_dgvPaymentList_CellValidating = true;
        }

        /// <summary>
        /// Reads a receipt's total including VAT through a DTO bound to the caller's connection and
        /// transaction; null for both is passed by the row formatter.
        /// </summary>
        private decimal PAY_get_total_net_amount_inc_vat(NpgsqlConnection conn, NpgsqlTransaction transaction, string receiptNo)
        {
            // Zero with scale 1; it is replaced by the DTO result below.
            decimal totalNetAmountIncVat = new decimal(0, 0, 0, false, 1);
            DTO_Pur_Receipt dbPurReceipt = new DTO_Pur_Receipt();
            dbPurReceipt.SetConnection(conn, transaction);
            totalNetAmountIncVat = dbPurReceipt.GetTotalNetAmountIncVat(receiptNo);
            dbPurReceipt.CloseConnection(transaction);
            return totalNetAmountIncVat;
        }

        /// <summary>
        /// Computes one receipt's outstanding amount from three DTO reads on the same connection
        /// and transaction: total including VAT, total paid and credit-note amount. It matches the
        /// pending_amount formula of the receipt grid query.
        /// </summary>
        private decimal PAY_get_pending_amount(NpgsqlConnection conn, NpgsqlTransaction transaction, string receiptNo)
        {
            decimal pendingAmount = new decimal(0, 0, 0, false, 1);
            DTO_Pur_Payment dbPurPayment = new DTO_Pur_Payment();
            dbPurPayment.SetConnection(conn, transaction);
            DTO_Pur_RejectDetail dbPurRejectDetail = new DTO_Pur_RejectDetail();
            dbPurRejectDetail.SetConnection(conn, transaction);
            // The total is read through PAY_get_total_net_amount_inc_vat, which binds and closes
            // its own receipt DTO on the same connection and transaction.
            decimal totalNetAmountIncVat = this.PAY_get_total_net_amount_inc_vat(conn, transaction, receiptNo);
            decimal payAmount = dbPurPayment.GetTotalPayAmount(receiptNo);
            decimal creditNoteAmount = dbPurRejectDetail.GetCreditNoteAmountByReceiptNumber(receiptNo, false, true);
            dbPurRejectDetail.CloseConnection(transaction);
            dbPurPayment.CloseConnection(transaction);
            // Example: total 1070, paid 500, credit notes 70 gives 500; paying more than the
            // remainder gives a negative result.
            pendingAmount = (totalNetAmountIncVat - payAmount) - creditNoteAmount;
            return pendingAmount;
        }

        /// <summary>
        /// Derives a receipt's payment status code from the same three amounts as
        /// PAY_get_pending_amount. Any pending amount of zero or below gives "Y"; above zero, the
        /// code tells a receipt with no payment apart from a partly paid one.
        /// </summary>
        private string PAY_get_payment_status(NpgsqlConnection conn, NpgsqlTransaction transaction, string receiptNo)
        {
            string paymentStatus = string.Empty;
            DTO_Pur_Payment dbPurPayment = new DTO_Pur_Payment();
            dbPurPayment.SetConnection(conn, transaction);
            DTO_Pur_RejectDetail dbPurRejectDetail = new DTO_Pur_RejectDetail();
            dbPurRejectDetail.SetConnection(conn, transaction);
            decimal totalNetAmountIncVat = this.PAY_get_total_net_amount_inc_vat(conn, transaction, receiptNo);
            decimal payAmount = dbPurPayment.GetTotalPayAmount(receiptNo);
            decimal creditNoteAmount = dbPurRejectDetail.GetCreditNoteAmountByReceiptNumber(receiptNo, false, true);
            decimal pendingAmount = (totalNetAmountIncVat - payAmount) - creditNoteAmount;
            dbPurRejectDetail.CloseConnection(transaction);
            dbPurPayment.CloseConnection(transaction);
            // Example: total 1000 and nothing paid gives "P"; paid 400 gives "S"; paid 1000, or a
            // 1000 credit note with nothing paid, gives pending 0 and so "Y".
            if (pendingAmount > decimal.Zero)
            {
                paymentStatus = (payAmount > decimal.Zero) ? "S" : "P";
            }
            else
            {
                paymentStatus = "Y";
            }
            return paymentStatus;
        }

        /// <summary>
        /// Recomputes and stores payment_status for the receipt at poRowIndex of the receipt grid,
        /// within the caller's connection and transaction, then restyles that grid row. Returns
        /// true only when the update touched at least one row.
        /// </summary>
        private bool PAY_payment_status_reset(NpgsqlConnection conn, NpgsqlTransaction transaction, int poRowIndex)
        {
            bool isUpdated = false;
            // Uses the indexer [column name, row index], so poRowIndex must point at a receipt
            // grid row whose receiptNo cell is filled.
            string receiptNo = this.PAY_dgvReceiptList["receiptNo", poRowIndex].Value.ToString();
            string paymentStatus = this.PAY_get_payment_status(conn, transaction, receiptNo);
            if (paymentStatus != string.Empty)
            {
                DTO_Pur_Receipt dbPurReceipt = new DTO_Pur_Receipt();
                dbPurReceipt.SetConnection(conn, transaction);
                dbPurReceipt.SetValue("payment_status", paymentStatus);
                // The DTO updates the value set above for every pur_receipt row matching the
                // receipt number; the quotes in the number are doubled first.
                if (dbPurReceipt.Update("receipt_no='" + receiptNo.Replace("'", "''") + "'") > 0)
                {
                    isUpdated = true;
                }
                dbPurReceipt.CloseConnection(transaction);
            }
            // Runs even when nothing was updated, so the row's styling always reflects the pending
            // amount read at this point.
            this.PAY_row_format_dgvReceiptList(poRowIndex);
            return isUpdated;
        }

        /// <summary>
        /// The setter keeps the item picture box in step with the flag: a hand cursor and a tooltip
        /// when the image is valid, the default cursor and an empty tooltip otherwise.
        /// </summary>
        protected bool ORD_ImageValid
        {
            get
            {
                return this.ORD_imageValid;
            }
            set
            {
                this.ORD_imageValid = value;
                if (this.ORD_imageValid)
                {
                    this.ORD_pbxItemImage.Cursor = Cursors.Hand;
                    this.toolTip1.SetToolTip(this.ORD_pbxItemImage, "คลิ๊ก ! เพื่อแสดงรูปขนาดใหญ่");
                }
                else
                {
                    this.ORD_pbxItemImage.Cursor = Cursors.Default;
                    this.toolTip1.SetToolTip(this.ORD_pbxItemImage, "");
                }
            }
        }

        /// <summary>
        /// The setter applies the new mode to the discount inputs and the discount icon.
        /// </summary>
        protected DiscountMode ORD_RowDiscountMode
        {
            get
            {
                return this.ORD_rowDiscountMode;
            }
            set
            {
                this.ORD_rowDiscountMode = value;
                switch (this.ORD_rowDiscountMode)
                {
                    // Both discount text boxes are cleared with their TextChanged switch turned
                    // off around each assignment, so code guarded by those switches does not react
                    // to the clearing; the icon is hidden.
                    case DiscountMode.NotSet:
                        this.ORD_SwitchOn_tbxRowDiscountRate_TextChanged = false;
                        this.ORD_tbxRowDiscountRate.Text = string.Empty;
                        this.ORD_SwitchOn_tbxRowDiscountRate_TextChanged = true;
                        this.ORD_SwitchOn_tbxRowDiscountAmount_TextChanged = false;
                        this.ORD_tbxRowDiscountAmount.Text = string.Empty;
                        this.ORD_SwitchOn_tbxRowDiscountAmount_TextChanged = true;
                        this.ORD_pbxRowDiscountIcon.Visible = false;
                        break;

                    // The icon is shown at horizontal offset 468 for ByRate and 566 for ByAmount;
                    // any other mode value only updates the backing field.
                    case DiscountMode.ByRate:
                        this.ORD_pbxRowDiscountIcon.Visible = true;
                        this.ORD_pbxRowDiscountIcon.Left = 0x1d4;
                        break;

                    case DiscountMode.ByAmount:
                        this.ORD_pbxRowDiscountIcon.Visible = true;
                        this.ORD_pbxRowDiscountIcon.Left = 0x236;
                        break;
                }
            }
        }
    }
}
