/*
 * Builds and fills two panels of the point-of-sale form: the tax-invoice screen's invoice lookup
 * with its month and year filter menus, and the customer screen's sale-history grid with its month
 * picker. The invoice lookup is a multi-column combo box over a left join of sales invoices to tax
 * invoices, and clicks on the filter menus rewrite its SQL where text. Picking an invoice number
 * feeds TIV_load_invoice for the header boxes and TIV_reload_dgvInvoiceDetail for the grouped line
 * grid. TIV_build_mccInvoiceNo must run before TIV_finalset_mccInvoiceNo, and
 * TIV_set_dgvInvoiceDetail must set up the column names before any reload writes to them. Each
 * database lookup opens its own connection through NewDbConnection and closes it before the method
 * returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace BradeLix
{
	/// <summary>
	/// <br>File Name   : TaxInvoice_POS_Control.cs</br>
	/// <br>Description : ชุดคำสั่งการทำงานของฝ่ายแสดงรายการบิล ในหน้าบิลภาษี(ใบกำกับภาษี)</br>
	/// </summary>
	public partial class FormPOS : UI_Screen
	{
        #region TIV_tsiTaxInvoiceMonth_Click
		/// <summary>
		/// Handles a month item in the tax-invoice filter menus. All three tax-invoice filter
		/// groups are unchecked first, so only the clicked month and its parent item end up
		/// checked. The filter mode and the combo box's where text are both set from the same value
		/// 3, which keeps the stored mode and the live query in step.
		/// </summary>
		private void TIV_tsiTaxInvoiceMonth_Click(object sender, EventArgs e)
		{
			TIV_uncheck_all_taxInvoice_filter1();
			TIV_uncheck_all_taxInvoice_month_of_this_year_filter1();
			TIV_uncheck_all_taxInvoice_month_of_selected_year_filter1();

			ToolStripMenuItem ctrl = (ToolStripMenuItem) sender;
			//
			ctrl.Checked = true;
			// The cast needs the clicked item to sit directly under a ToolStripMenuItem; if
			// OwnerItem were null, the next line would throw NullReferenceException.
			ToolStripMenuItem owner = (ToolStripMenuItem) ctrl.OwnerItem;
			owner.Checked = true;
			//
			TIV_TaxInvoiceFilterMode1 = 3;
            TIV_mcc_listTaxInvoiceNo.SqlWhereText = TIV_get_taxInvoice_filter_sql_where(3);
		}
        #endregion;

        #region TIV_build_mccInvoiceNo
        /// <summary>
        /// Creates the invoice-number combo box and stores it in TIV_mcc_listInvoiceNo. Setting it
        /// up and adding it to the form are separate steps, so TIV_finalset_mccInvoiceNo must run
        /// afterwards. A terminal column is shown only when the client table holds more than one
        /// row. That one flag sizes the fill-weight array, the field list, the headers, the
        /// alignments and the width together, so all of them agree: 5 entries and 530 pixels with
        /// several terminals, 4 entries and 500 pixels with one.
        /// </summary>
        private void TIV_build_mccInvoiceNo()
		{
            DTO_Sys_Client client = new DTO_Sys_Client();
			client.Connection = NewDbConnection();
			client.dbOpen();
			// The client count is read once, with its own short-lived connection, and kept in
			// showTerminalNo; the rest of this method branches on it.
			this.showTerminalNo = client.ClientCount() > 1;
			client.dbClose();
			// 
			float[] columnFillWeight = new float[0];
			if (this.showTerminalNo)
			{
				// Each fill weight lines up by index with a field and a header below. With a
				// terminal column the weights sum to 500, so the terminal column gets 50/500, one
				// tenth of the width.
				Array.Resize(ref columnFillWeight, 5);
				columnFillWeight[0] = 135;
				columnFillWeight[1] = 90;
				columnFillWeight[2] = 135;
				columnFillWeight[3] = 90;
				columnFillWeight[4] = 50;
			}
			else
			{
				Array.Resize(ref columnFillWeight, 4);
				columnFillWeight[0] = 120;
				columnFillWeight[1] = 80;
				columnFillWeight[2] = 120;
				columnFillWeight[3] = 80;
			}
			//
            string[] tables = new string[2] { "sal_invoice",
											   "vat_tax_invoice"};
            // The alias a is sal_invoice and b is vat_tax_invoice, following the table order
            // above. The amount is rounded in SQL to CurrencyDecimalShow places, so the list shows
            // the same number of decimals as the rest of the screen.
            string[] fields = new string[4] { "a.invoice_no",
											   "a.customer_id", 
											   "a.selling_date", 
											   "round(a.net_amount_inc_vat, "+APP_Config.CurrencyDecimalShow+") AS round_net_amount"};
			// The key pairs are matched in order: a.invoice_no is joined to b.ref_invoice_no. A
			// single Left join keeps every sales invoice, whether or not a tax invoice points to
			// it.
			string[] keyJoin = new string[2] { "a.invoice_no",
											   "b.ref_invoice_no"};
            JoinType[] joinTable = new JoinType[1] { JoinType.Left};
			if (this.showTerminalNo)
			{
				// The client id is appended as the fifth field only when the terminal column is
				// shown, so the field count matches the 5 headers and weights.
				Array.Resize(ref fields, 5);
				fields[4] = "a.client_id";
			}
            // The starting filter comes from the current TIV_InvoiceFilterMode1. Later menu clicks
            // replace this text through SqlWhereText.
            string sqlWhere = TIV_get_invoice_filter_sql_where(this.TIV_InvoiceFilterMode1);
			string[] sortFields = new string[1] { "a.invoice_no"};
			// Only invoice_no is returned from a picked row, and rows are sorted by it from
			// highest to lowest.
			string[] returnFields = new string[1] { "invoice_no" };
			this.TIV_mcc_listInvoiceNo = new CTL_MultiColumnsComboBox(ref this.TIV_mccInvoiceNo, tables, keyJoin, joinTable, fields,
													 sqlWhere, sortFields, SortDirection.Descending, returnFields);
			this.TIV_mcc_listInvoiceNo.ColumnsFillWeight = columnFillWeight;
			this.TIV_mcc_listInvoiceNo.AutoCompleteSelected += new AutoCompleteSelectedHandler(TIV_mcc_listInvoiceNo_AutoCompleteSelected);
            this.TIV_mcc_listInvoiceNo.DisplayedColumnIndex = 0;
			this.TIV_mcc_listInvoiceNo.ManageDelay =false;
			//
			if (this.showTerminalNo)
			{
				this.TIV_mcc_listInvoiceNo.Size = new System.Drawing.Size(530, 160);
                this.TIV_mcc_listInvoiceNo.ColumnHeaders = new string[5] { "เลขที่ใบเสร็จ", 
                                                                           "รหัสลูกค้า", 
                                                                           "วันที่ขาย", 
                                                                           "รวมเงิน", 
                                                                           "เครื่อง" };
                // Alignment indexes follow the field order: 2 is the selling date, 3 the rounded
                // amount, and 4 the client id, which exists only in the terminal layout.
                this.TIV_mcc_listInvoiceNo.ColumnsAlignment[2] = DataGridViewContentAlignment.MiddleCenter;
                this.TIV_mcc_listInvoiceNo.ColumnsAlignment[3] = DataGridViewContentAlignment.MiddleRight;
                this.TIV_mcc_listInvoiceNo.ColumnsAlignment[4] = DataGridViewContentAlignment.MiddleCenter;
			}
			else
			{
				this.TIV_mcc_listInvoiceNo.Size = new System.Drawing.Size(500, 160);
                this.TIV_mcc_listInvoiceNo.ColumnHeaders = new string[4] { "เลขที่ใบเสร็จ", 
                                                                           "รหัสลูกค้า", 
                                                                           "วันที่ขาย", 
                                                                           "รวมเงิน" };
                this.TIV_mcc_listInvoiceNo.ColumnsAlignment[2] = DataGridViewContentAlignment.MiddleCenter;
                this.TIV_mcc_listInvoiceNo.ColumnsAlignment[3] = DataGridViewContentAlignment.MiddleRight;
			}
			this.TIV_mcc_listInvoiceNo.AllowEdit = true;
			this.TIV_mcc_listInvoiceNo.FocusTextBoxAfterSelection = false;
			this.TIV_mcc_listInvoiceNo.ListAlignment = Alignment.BottomLeft;
			this.TIV_mcc_listInvoiceNo.BackColor = Color.White;
			this.TIV_mcc_listInvoiceNo.ForeColor = Color.Black;
		}
        #endregion;

        #region TIV_mcc_listInvoiceNo_AutoCompleteSelected
        private void TIV_mcc_listInvoiceNo_AutoCompleteSelected()
        {
        }
        #endregion;

        #region TIV_finalset_mccInvoiceNo
        private void TIV_finalset_mccInvoiceNo()
		{
            // Adds the combo box built by TIV_build_mccInvoiceNo to the form's controls, so it
            // must run after that method has assigned the field.
            this.Controls.Add(this.TIV_mcc_listInvoiceNo);
		}
        #endregion;

        #region TIV_set_cmsInvoiceNoFilter
        /// <summary>
        /// Sets up the invoice filter menus from the data. For the current year, each month item is
        /// enabled only when that month has invoices. For every earlier year back to the year of
        /// the first sale, it adds a year item holding twelve month items and an all-months item.
        /// All lookups share one open connection, which is closed at the end. Items are appended
        /// without clearing the dropdown, so each call adds another set of year entries.
        /// </summary>
        private void TIV_set_cmsInvoiceNoFilter()
		{
			DTO_Sal_Invoice inv = new DTO_Sal_Invoice();
			inv.Connection = NewDbConnection();
			// The connection is opened here; every lookup below runs on this
			// same object.
			inv.dbOpen();
			int thisYear = DateTime.Today.Year;
			this.TIV_tsmiInvoiceJan.Enabled = inv.thereAreInvoiceInTheMonthOf(thisYear, 1, "", true);
			this.TIV_tsmiInvoiceFeb.Enabled = inv.thereAreInvoiceInTheMonthOf(thisYear, 2, "", true);
			this.TIV_tsmiInvoiceMar.Enabled = inv.thereAreInvoiceInTheMonthOf(thisYear, 3, "", true);
			this.TIV_tsmiInvoiceApr.Enabled = inv.thereAreInvoiceInTheMonthOf(thisYear, 4, "", true);
			this.TIV_tsmiInvoiceMay.Enabled = inv.thereAreInvoiceInTheMonthOf(thisYear, 5, "", true);
			this.TIV_tsmiInvoiceJun.Enabled = inv.thereAreInvoiceInTheMonthOf(thisYear, 6, "", true);
			this.TIV_tsmiInvoiceJul.Enabled = inv.thereAreInvoiceInTheMonthOf(thisYear, 7, "", true);
			this.TIV_tsmiInvoiceAug.Enabled = inv.thereAreInvoiceInTheMonthOf(thisYear, 8, "", true);
			this.TIV_tsmiInvoiceSep.Enabled = inv.thereAreInvoiceInTheMonthOf(thisYear, 9, "", true);
			this.TIV_tsmiInvoiceOct.Enabled = inv.thereAreInvoiceInTheMonthOf(thisYear, 10, "", true);
			this.TIV_tsmiInvoiceNov.Enabled = inv.thereAreInvoiceInTheMonthOf(thisYear, 11, "", true);
			this.TIV_tsmiInvoiceDec.Enabled = inv.thereAreInvoiceInTheMonthOf(thisYear, 12, "", true);
            //
            DateTime firstSellingDateAtSomeTime = inv.GetFirstSellingDate();
            int firstYear = firstSellingDateAtSomeTime.Year;
            int lastYear = thisYear - 1;
            // Year menus are built only when the first sale year is above 1979 and before the
            // current year. Otherwise the select-year menu gets nothing from this method.
            if (firstYear > (1979))
            {
                if (firstYear < thisYear)
                {
                    // The loop counts down, so the most recent earlier year is listed first. For
                    // example, if the first sale was two years before the current one, two year
                    // items are added, last year first.
                    for (int i = lastYear; i >= firstYear; i--)
                    {
                        this.TIV_tsmiInvoiceCurrentYear.ToolTipText = "การเลือกให้แสดงรายการบิลทั้งปี" + Environment.NewLine + "อาจมีผลให้การเรียกค้นกินเวลานาน !";
                        // DropDownItems.Add(string) on a menu item's dropdown creates a
                        // ToolStripMenuItem, which is why this cast holds. The month items created
                        // the same way below can likewise be cast back in
                        // TIV_tsiInvoiceMonth_Click.
                        ToolStripMenuItem tsmiYear = (ToolStripMenuItem)this.TIV_tsmiInvoiceSelectYear.DropDownItems.Add(i.ToString());
                        tsmiYear.Click += new EventHandler(TIV_tsmiInvoiceYear_Click);
                        //
                        ToolStripItem tsiJan = tsmiYear.DropDownItems.Add("มกราคม");
                        ToolStripItem tsiFeb = tsmiYear.DropDownItems.Add("กุมภาพันธ์");
                        ToolStripItem tsiMar = tsmiYear.DropDownItems.Add("มีนาคม");
                        ToolStripItem tsiApr = tsmiYear.DropDownItems.Add("เมษายน");
                        ToolStripItem tsiMay = tsmiYear.DropDownItems.Add("พฤษภาคม");
                        ToolStripItem tsiJun = tsmiYear.DropDownItems.Add("มิถุนายน");
                        ToolStripItem tsiJul = tsmiYear.DropDownItems.Add("กรกฎาคม");
                        ToolStripItem tsiAug = tsmiYear.DropDownItems.Add("สิงหาคม");
                        ToolStripItem tsiSep = tsmiYear.DropDownItems.Add("กันยายน");
                        ToolStripItem tsiOct = tsmiYear.DropDownItems.Add("ตุลาคม");
                        ToolStripItem tsiNov = tsmiYear.DropDownItems.Add("พฤศจิกายน");
                        ToolStripItem tsiDec = tsmiYear.DropDownItems.Add("ธันวาคม");
                        ToolStripItem tsiAll = tsmiYear.DropDownItems.Add("-- ทุกเดือน --");
                        tsiAll.ToolTipText = "การเลือกให้แสดงรายการบิลทั้งปี" + Environment.NewLine + "อาจมีผลให้การเรียกค้นกินเวลานาน !";
                        //
                        tsiJan.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        tsiFeb.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        tsiMar.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        tsiApr.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        tsiMay.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        tsiJun.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        tsiJul.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        tsiAug.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        tsiSep.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        tsiOct.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        tsiNov.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        tsiDec.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        tsiAll.Click += new EventHandler(TIV_tsiInvoiceMonth_Click);
                        //
                        tsiJan.Enabled = inv.thereAreInvoiceInTheMonthOf(i, 1, "", true);
                        tsiFeb.Enabled = inv.thereAreInvoiceInTheMonthOf(i, 2, "", true);
                        tsiMar.Enabled = inv.thereAreInvoiceInTheMonthOf(i, 3, "", true);
                        tsiApr.Enabled = inv.thereAreInvoiceInTheMonthOf(i, 4, "", true);
                        tsiMay.Enabled = inv.thereAreInvoiceInTheMonthOf(i, 5, "", true);
                        tsiJun.Enabled = inv.thereAreInvoiceInTheMonthOf(i, 6, "", true);
                        tsiJul.Enabled = inv.thereAreInvoiceInTheMonthOf(i, 7, "", true);
                        tsiAug.Enabled = inv.thereAreInvoiceInTheMonthOf(i, 8, "", true);
                        tsiSep.Enabled = inv.thereAreInvoiceInTheMonthOf(i, 9, "", true);
                        tsiOct.Enabled = inv.thereAreInvoiceInTheMonthOf(i, 10, "", true);
                        tsiNov.Enabled = inv.thereAreInvoiceInTheMonthOf(i, 11, "", true);
                        tsiDec.Enabled = inv.thereAreInvoiceInTheMonthOf(i, 12, "", true);
                        // The all-months item is always enabled, even when no single month of that
                        // year has invoices.
                        tsiAll.Enabled = true;
                    }
                }
            }
			inv.dbClose();
		}
		private void TIV_tsmiInvoiceYear_Click(object sender, EventArgs e)
		{
		}
        #endregion;

        #region TIV_tsiInvoiceMonth_Click
		/// <summary>
		/// Handles every month item and all-months item of the invoice filter menus. It unchecks
		/// all three invoice filter groups and then checks the clicked item and its owner, so
		/// exactly one path shows as checked. It stores mode 3 and passes the same value to the
		/// where-text builder, which changes the combo box's query.
		/// </summary>
		private void TIV_tsiInvoiceMonth_Click(object sender, EventArgs e)
		{
			TIV_uncheck_all_invoice_filter1();
			TIV_uncheck_all_invoice_month_of_this_year_filter1();
			TIV_uncheck_all_invoice_month_of_selected_year_filter1();

			// The sender is always an item created through DropDownItems.Add(string) in
			// TIV_set_cmsInvoiceNoFilter, so it casts to ToolStripMenuItem.
			ToolStripMenuItem ctrl = (ToolStripMenuItem) sender;
			//
			ctrl.Checked = true;
			ToolStripMenuItem owner = (ToolStripMenuItem) ctrl.OwnerItem;
			owner.Checked = true;
			//
			this.TIV_InvoiceFilterMode1 = 3;
            this.TIV_mcc_listInvoiceNo.SqlWhereText = this.TIV_get_invoice_filter_sql_where(3);
		}
        #endregion;
        
        #region TIV_set_dgvInvoiceDetail
        /// <summary>
        /// Rebuilds the invoice detail grid's columns from scratch. The column names given first
        /// (seqNo, itemCode, tradeName, qty, unitDesc, unitPrice, amount) are the keys that
        /// TIV_reload_dgvInvoiceDetail uses to write cells, so renaming one here means changing it
        /// there too. The order of the Columns.Add calls sets the display order. The fill weights
        /// are relative shares: trade name's 220 is 220/700 of the width.
        /// </summary>
        private void TIV_set_dgvInvoiceDetail()
		{
            UTIL_DataGridViewHelper utilDgv = new UTIL_DataGridViewHelper();
            utilDgv.RemoveAllColumns(ref TIV_dgvInvoiceDetail);

            DataGridViewTextBoxColumn colSeqNo = utilDgv.CreateDgvTextBoxColumn("seqNo", "seq_no", "");
			colSeqNo.ReadOnly = true;
			colSeqNo.FillWeight = 50;
            colSeqNo.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The sequence column takes its base font from SAL_dgvSaleDetailFont and shows it in
            // italic green, so the row counter stands out from the data columns.
            colSeqNo.CellTemplate.Style.Font = new Font(SAL_dgvSaleDetailFont, FontStyle.Italic);
            colSeqNo.CellTemplate.Style.ForeColor = Color.Green;
			
            DataGridViewTextBoxColumn colItemCode = utilDgv.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
			colItemCode.ReadOnly = true;
			colItemCode.FillWeight = 100;

            DataGridViewTextBoxColumn colTradeName = utilDgv.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
			colTradeName.ReadOnly = true;
			colTradeName.FillWeight = 220;

            DataGridViewTextBoxColumn colQuantity = utilDgv.CreateDgvTextBoxColumn("qty", "qty", "จำนวน");
			colQuantity.ReadOnly = true;
			colQuantity.FillWeight = 80;
			colQuantity.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn colUnitDesc = utilDgv.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วย");
			colUnitDesc.ReadOnly = true;
			colUnitDesc.FillWeight = 80;
			colUnitDesc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn colUnitPrice = utilDgv.CreateDgvTextBoxColumn("unitPrice", "unit_price", "ราคา/หน่วย");
			colUnitPrice.ReadOnly = true;
			colUnitPrice.FillWeight = 80;
			colUnitPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn colAmount = utilDgv.CreateDgvTextBoxColumn("amount", "amount", "รวมเงิน");
			colAmount.ReadOnly = true;
			colAmount.FillWeight = 90;
			colAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			//
			TIV_dgvInvoiceDetail.Columns.Add(colSeqNo);
			TIV_dgvInvoiceDetail.Columns.Add(colItemCode);
			TIV_dgvInvoiceDetail.Columns.Add(colTradeName);
			TIV_dgvInvoiceDetail.Columns.Add(colQuantity);
			TIV_dgvInvoiceDetail.Columns.Add(colUnitDesc);
			TIV_dgvInvoiceDetail.Columns.Add(colUnitPrice);
			TIV_dgvInvoiceDetail.Columns.Add(colAmount);
		}
        #endregion;

        #region TIV_reload_dgvInvoiceDetail
        /// <summary>
        /// Fills the detail grid for one invoice, with one row per group of item code, trade name
        /// and unit. Lines sharing all three are collapsed: quantities are summed and amounts
        /// before VAT are summed. For example, two lines of the same item and unit with qty 1 for
        /// 50 and qty 2 for 100 become a single row with qty 3, amount 150 and unit price 50. The
        /// rows are cleared first, so an unknown invoice number leaves the grid empty.
        /// </summary>
        private void TIV_reload_dgvInvoiceDetail(string invoiceNo)
		{
            // Only the rows are cleared; the columns set up by TIV_set_dgvInvoiceDetail stay in
            // place.
            TIV_dgvInvoiceDetail.Rows.Clear();

            DTO_Sal_InvoiceDetail invDetail = new DTO_Sal_InvoiceDetail();
			invDetail.Connection = NewDbConnection();
			invDetail.dbOpen();
			invDetail.GroupByFields = new string[3] {
                "a.item_code",
				"b.trade_name",
				"c.unit_desc_local" };
            // The alias b is inv_item, joined on item_code, and c is inv_unit, joined on unit_id.
            // The new JoinType[2] array leaves both joins at the enum's default value. Rows are
            // sorted by the upper-cased trade name, so the ordering ignores letter case.
            DataTable dtDetail = invDetail.GetJoinDataTable(
                new string[] { "inv_item", "inv_unit" }, 
                new string[] { "a.item_code", "b.item_code", "a.unit_id", "c.unit_id" },
                new JoinType[2],
				new string[] { "a.item_code",
            					"b.trade_name",
                                "sum(a.qty) as sum_of_qty",
								"c.unit_desc_local AS unit_desc",
                                "sum(net_amount_exc_vat) as sum_of_net_amount_exc_vat" },
				"a.invoice_no='" + (invoiceNo ?? "").Replace("'", "''") + "'", 
                new string[] { "UPPER(b.trade_name)" } );
			//
			if (dtDetail.Rows.Count > 0)
			{
                int row = -1;
                for (int i = 0; i < dtDetail.Rows.Count; i++)
				{
                    decimal qty = UTIL_Data.ToDecimal(dtDetail.Rows[i]["sum_of_qty"]);
					decimal sum_of_net_amount_exc_vat = UTIL_Data.ToDecimal(dtDetail.Rows[i]["sum_of_net_amount_exc_vat"]);
					// A group whose summed qty is 0 is shown with a unit price of 0 rather than
					// dividing by zero. The unit price is derived,
					// not stored, e.g. amount 250.00 over qty 3 rounds to 83.33 at two currency
					// decimals, so unit price times qty need not equal the amount column.
					decimal unitPrice = qty != 0 ? Math.Round(sum_of_net_amount_exc_vat / qty, APP_Config.CurrencyDecimal) : 0;

                    row = TIV_dgvInvoiceDetail.Rows.Add();
					// The sequence number is the row's position after sorting by trade name, not a
					// value stored on the invoice line.
					this.TIV_dgvInvoiceDetail["seqNo", row].Value = (i + 1);
					this.TIV_dgvInvoiceDetail["itemCode", row].Value = dtDetail.Rows[i]["item_code"].ToString();
					this.TIV_dgvInvoiceDetail["tradeName", row].Value = dtDetail.Rows[i]["trade_name"].ToString();
                    // Quantity is formatted to QtyDecimal places, while price and amount use
                    // CurrencyDecimalShow places.
                    this.TIV_dgvInvoiceDetail["qty", row].Value = UTIL_Data.ToProperText(qty, APP_Config.QtyDecimal, true);
                    this.TIV_dgvInvoiceDetail["unitDesc", row].Value = dtDetail.Rows[i]["unit_desc"].ToString();
                    this.TIV_dgvInvoiceDetail["unitPrice", row].Value = UTIL_Data.ToProperText(unitPrice, APP_Config.CurrencyDecimalShow, true);
                    this.TIV_dgvInvoiceDetail["amount", row].Value = UTIL_Data.ToProperText(sum_of_net_amount_exc_vat, APP_Config.CurrencyDecimalShow, true);
				}
			}
            invDetail.dbClose();
		}
        #endregion

        #region TIV_load_invoice
        /// <summary>
        /// Shows the header of one invoice: customer id, name, tax id, Thai address, selling date
        /// and the five amount fields. Name and address come from the customer object and the tax
        /// id from the person object, each looked up by the invoice's customer id. Each of the four
        /// objects opens its own connection, and they are closed in the reverse order of opening.
        /// When no invoice matches, the text boxes keep whatever they showed before.
        /// </summary>
        private void TIV_load_invoice(string invoiceNo)
		{
            DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
            invoice.Connection = NewDbConnection();
            invoice.dbOpen();
            DTO_Sal_InvoiceDetail invDetail = new DTO_Sal_InvoiceDetail();
			invDetail.Connection = NewDbConnection();
			invDetail.dbOpen();
			DTO_Person p = new DTO_Person();
			p.Connection = NewDbConnection();
			p.dbOpen();
			DTO_Customer cst = new DTO_Customer();
			cst.Connection = NewDbConnection();
			cst.dbOpen();
			//
			DataTable dt = invoice.GetDataTable(
				new string[] {
						"selling_date",
						"customer_id",
						"total_amount",
						"discount",
						"net_amount_exc_vat",
						"vat_amount",
						"net_amount_inc_vat" },
						"invoice_no='" + (invoiceNo ?? "").Replace("'", "''") + "'");
			//
			if (dt.Rows.Count > 0)
			{
				string customerId = dt.Rows[0]["customer_id"].ToString();
				decimal totalAmount = UTIL_Data.ToDecimal(dt.Rows[0]["total_amount"]);
				decimal discount = UTIL_Data.ToDecimal(dt.Rows[0]["discount"]);
				decimal netAmountExcVat = UTIL_Data.ToDecimal(dt.Rows[0]["net_amount_exc_vat"]);
				decimal vatAmount = UTIL_Data.ToDecimal(dt.Rows[0]["vat_amount"]);
				decimal netAmountIncVat = UTIL_Data.ToDecimal(dt.Rows[0]["net_amount_inc_vat"]);
				//
				TIV_tbxCustomerId.Text = customerId;
				TIV_tbxCustomerName.Text = cst.GetProperName(customerId);
                TIV_tbxTIN.Text = p.GetTIN(customerId);
				TIV_tbxCustomerAddress.Text = cst.GetAddressLabel(Language.Thai, customerId, false);
				TIV_tbxInvoiceDateTime.Text = dt.Rows[0]["selling_date"].ToString();
				TIV_tbxCustomerId.Text = dt.Rows[0]["customer_id"].ToString();
				// Every amount box is formatted to CurrencyDecimalShow places, so these totals
				// line up with the amount column of the detail grid.
				TIV_tbxTotalAmount.Text = UTIL_Data.ToProperText(totalAmount, APP_Config.CurrencyDecimalShow, true);
				TIV_tbxDiscount.Text = UTIL_Data.ToProperText(discount, APP_Config.CurrencyDecimalShow, true);
				TIV_tbxNetAmountExcVat.Text = UTIL_Data.ToProperText(netAmountExcVat, APP_Config.CurrencyDecimalShow, true);
				TIV_tbxVatAmount.Text = UTIL_Data.ToProperText(vatAmount, APP_Config.CurrencyDecimalShow, true);
				TIV_tbxNetAmountIncVat.Text = UTIL_Data.ToProperText(netAmountIncVat, APP_Config.CurrencyDecimalShow, true);
			}
			cst.dbClose();
            p.dbClose();
			invDetail.dbClose();
			invoice.dbClose();
		}
        #endregion;

        #region CIF_ImageValid
        /// <summary>
        /// Setting the flag also updates the customer picture box. True gives it a hand cursor and
        /// a click hint, and false restores the default cursor and sets an empty hint, so the
        /// cursor and tooltip always follow the stored value.
        /// </summary>
        protected bool CIF_ImageValid
        {
            get { return this.CIF_imageValid; }
            set
            {
                CIF_imageValid = value;
                if (CIF_imageValid)
                {
                    CIF_pbxCustomer.Cursor = Cursors.Hand;
                    this.toolTip1.SetToolTip(CIF_pbxCustomer, "คลิ๊ก ! เพื่อแสดงรูปขนาดใหญ่");
                }
                else
                {
                    CIF_pbxCustomer.Cursor = Cursors.Default;
                    this.toolTip1.SetToolTip(CIF_pbxCustomer, "");
                }
            }
        }
        #endregion;

        #region CIF_startup_view
        private void CIF_startup_view()
        {
            // At startup, this view only sets up the sale-history grid columns.
            CIF_set_dgvSaleHistory();
        }
        #endregion;

        #region CIF_rebuild_cboMonthList
        /// <summary>
        /// Fills the month picker with each month in which the current customer has invoices of
        /// status S. The picker and two parallel arrays are kept index-aligned: index 0 is a
        /// placeholder item with month 0 and year 0, and item i+1 holds query row i. For example,
        /// two matching months give 3 items and arrays of length 3. After filling, it selects index
        /// 1, the first row the query returns, and applies that month once. When no rows match,
        /// only the placeholder remains and nothing is selected or summarised.
        /// </summary>
        private void CIF_rebuild_cboMonthList()
        {
            try
            {
                CIF_cboMonthList.Items.Clear();
                // Both arrays are shrunk to zero before being regrown, so no month or year from a
                // previous customer survives.
                Array.Resize(ref CIF_monthList_value, 0);
                Array.Resize(ref CIF_yearList_value, 0);
                CIF_cboMonthList.Items.Add("(เลือกช่วงเวลา)");
                Array.Resize(ref CIF_monthList_value, 1);
                Array.Resize(ref CIF_yearList_value, 1);
                CIF_monthList_value[0] = 0;
                CIF_yearList_value[0] = 0;
                //
                DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
                invoice.Connection = NewDbConnection();
                invoice.dbOpen();
                //
                string[] colFields = new string[2] { "date_part('month', selling_date) AS sell_month", 
                                                 "date_part('year', selling_date) AS sell_year" }; 
                // The customer id goes through the same single-quote doubling as the invoice
                // queries.
                string whereCond = "customer_id='" + (SAL_get_customer_id() ?? "").Replace("'", "''") + "'";
                whereCond += " AND invoice_status='S'";
                string[] orderByFields = new string[2] {"sell_year", "sell_month" };
                invoice.GroupByFields = new string[2] {"sell_year", "sell_month" };
                DataTable dt = invoice.GetDataTable(colFields, whereCond, orderByFields, new bool[2] { true, true });
                //
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int monthValue = UTIL_Data.ToInt32(dt.Rows[i]["sell_month"]);
                        int yearValue = UTIL_Data.ToInt32(dt.Rows[i]["sell_year"]);
                        //
                        string listText = UTIL_Data.GetNameOfThaiMonth(monthValue);
                        listText += "/";
                        listText += yearValue.ToString();
                        CIF_cboMonthList.Items.Add(listText);
                        // The arrays grow by one on each row, to i + 2 entries, so index i + 1
                        // stays aligned with the combo item just added.
                        Array.Resize(ref CIF_monthList_value, i + 2);
                        Array.Resize(ref CIF_yearList_value, i + 2);
                        CIF_monthList_value[i + 1] = monthValue;
                        CIF_yearList_value[i + 1] = yearValue;
                    }
                    // set default
                    this.CIF_SwitchOn_cboMonthList_SelectedIndexChanged = false;
                    CIF_cboMonthList.SelectedIndex = CIF_cboMonthList.Items.Count > 1 ? 1 : 0;
                    this.CIF_SwitchOn_cboMonthList_SelectedIndexChanged = true;
                    this.CIF_selectMonthList();
                }
                // clean up 
                invoice.dbClose();
            }
            catch (Exception E)
            {
                // Any failure in clearing, querying or filling is shown in an error message box
                // rather than passed up to the caller.
                MessageBox.Show(E.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion;

        #region CIF_selectMonthList
        /// <summary>
        /// Applies the picked month to the date range and refreshes the summary. For a real month,
        /// the from-date is day 1 and the to-date is the month's last day; February in a leap year
        /// gives 29. The CloseUp switches are lowered while the pickers are set. When the
        /// placeholder is picked, or nothing is selected (index -1), the pickers keep their current
        /// values, but the summary is still recomputed. Nothing happens when the combo box has no
        /// items.
        /// </summary>
        private void CIF_selectMonthList()
        {
            if (CIF_cboMonthList.Items.Count > 0)
            {
                if (CIF_cboMonthList.SelectedIndex > 0)
                {
                    // SelectedIndex indexes the parallel arrays directly, which works only because
                    // CIF_rebuild_cboMonthList keeps them aligned with the items.
                    int month = CIF_monthList_value[CIF_cboMonthList.SelectedIndex];
                    int year = CIF_yearList_value[CIF_cboMonthList.SelectedIndex];
                    int monthDays = DateTime.DaysInMonth(year, month);
                    //
                    CIF_SwitchOn_dtpFromDate_CloseUp = false;
                    CIF_SwitchOn_dtpToDate_CloseUp = false;
                    CIF_dtpFromDate.Value = new DateTime(year, month, 1);
                    CIF_dtpToDate.Value = new DateTime(year, month, monthDays);
                    CIF_SwitchOn_dtpFromDate_CloseUp = true;
                    CIF_SwitchOn_dtpToDate_CloseUp = true;
                }
                //
                CIF_review_summary_by_dateRange();
            }
        }
        #endregion;

        #region CIF_set_dgvSaleHistory
        /// <summary>
        /// Rebuilds the sale-history grid: it removes old columns, applies the helper's default
        /// properties, then sets Tahoma 9 fonts, colours and seven read-only columns. The font and
        /// colour lines come after SetDefaultPropertiesType1, so they take effect over whatever
        /// that call sets.
        /// </summary>
        private void CIF_set_dgvSaleHistory()
        {
            UTIL_DataGridViewHelper utilDgv = new UTIL_DataGridViewHelper();
            utilDgv.RemoveAllColumns(ref CIF_dgvSaleHistory);
            utilDgv.SetDefaultPropertiesType1(ref CIF_dgvSaleHistory);
            //
            this.CIF_dgvSaleHistory.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 9);
            this.CIF_dgvSaleHistory.DefaultCellStyle.Font = new Font("Tahoma", 9);
            //
            CIF_dgvSaleHistory.DefaultCellStyle.BackColor = Color.WhiteSmoke;
            this.CIF_dgvSaleHistory.BackgroundColor = Color.SteelBlue;

            DataGridViewTextBoxColumn colSellingDate = utilDgv.CreateDgvTextBoxColumn("sellingDate", "selling_date", "วันที่ซื้อ");
            colSellingDate.ReadOnly = true;
            colSellingDate.FillWeight = 120;
            colSellingDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn colInvoiceNo = utilDgv.CreateDgvTextBoxColumn("invoiceNo", "invoice_no", "เลขที่ใบเสร็จ");
            colInvoiceNo.ReadOnly = true;
            colInvoiceNo.FillWeight = 115;

            DataGridViewTextBoxColumn colItemCode = utilDgv.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            colItemCode.ReadOnly = true;
            colItemCode.FillWeight = 90;

            DataGridViewTextBoxColumn colTradeName = utilDgv.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            colTradeName.ReadOnly = true;
            colTradeName.FillWeight = 170;

            // The quantity column binds to qty_text, not to a numeric field, so the data source
            // must supply quantity already formatted as text.
            DataGridViewTextBoxColumn colQuantity = utilDgv.CreateDgvTextBoxColumn("qty", "qty_text", "จำนวน");
            colQuantity.ReadOnly = true;
            colQuantity.FillWeight = 65;
            colQuantity.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn colUnitDesc = utilDgv.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วย");
            colUnitDesc.ReadOnly = true;
            colUnitDesc.FillWeight = 65;
            colUnitDesc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn colUnitPrice = utilDgv.CreateDgvTextBoxColumn("unitPrice", "unit_price", "ราคา/หน่วย");
            colUnitPrice.ReadOnly = true;
            colUnitPrice.FillWeight = 75;
            colUnitPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The order of these Add calls is the order the columns appear in, from selling date
            // to unit price.
            CIF_dgvSaleHistory.Columns.Add(colSellingDate);
            CIF_dgvSaleHistory.Columns.Add(colInvoiceNo);
            CIF_dgvSaleHistory.Columns.Add(colItemCode);
            CIF_dgvSaleHistory.Columns.Add(colTradeName);
            CIF_dgvSaleHistory.Columns.Add(colQuantity);
            CIF_dgvSaleHistory.Columns.Add(colUnitDesc);
            CIF_dgvSaleHistory.Columns.Add(colUnitPrice);
        }
        #endregion;
	}
}
