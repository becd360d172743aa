/*
 * Fills the customer-information tab of the sales screen and drives the date filters of the
 * tax-invoice tab. The CIF_ methods read the current customer through SAL_get_customer_id, query
 * several DTO objects and write the results into labels, text boxes and the sale-history grid.
 * Each DTO gets its own new connection, opened before use and closed after. The TIV_ methods keep
 * two filter menus, one for tax invoices and one for invoices, in step with a stored mode number,
 * and turn that mode into a SQL WHERE fragment assigned to a picker's SqlWhereText. Mode 0 is the
 * current month, 2 the current year, 101 to 112 a month of the current year and 3 a choice from
 * the Select Year submenu; any other value, such as 4, adds no date limit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using BradeLix.Properties;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        /// <summary>
        /// Loads the selected customer's sold invoice lines into the sale-history grid for the
        /// range set by the two date pickers. The query runs only while an entry of the month list
        /// is selected; otherwise the grid gets an empty table.
        /// </summary>
        private void CIF_reload_dgvSaleHistory()
        {
            // The wait cursor covers the query on both branches and is set back to the default at
            // the end.
            this.Cursor = Cursors.WaitCursor;
            if (this.CIF_cboMonthList.SelectedIndex > -1)
            {
                // The detail DTO gets its own connection, opened here and closed after the grid is
                // bound.
                DTO_Sal_InvoiceDetail invoiceDetail1 = new DTO_Sal_InvoiceDetail();
                invoiceDetail1.Connection = base.NewDbConnection();
                invoiceDetail1.dbOpen();
                // Join tables in order; their aliases b, c and d in the fields below follow this
                // order, with alias a as the detail DTO's own table.
                string[] joinTable = new string[3]
                {
                    "inv_item",
                    "sal_invoice",
                    "inv_unit"
                };
                // Read in pairs: a.item_code=b.item_code, a.invoice_no=c.invoice_no and
                // a.unit_id=d.unit_id, one pair per join table.
                string[] joinField = new string[6]
                {
                    "a.item_code",
                    "b.item_code",
                    "a.invoice_no",
                    "c.invoice_no",
                    "a.unit_id",
                    "d.unit_id"
                };
                // Created without values, so each of the three entries holds the enum's zero
                // value.
                JoinType[] joinType = new JoinType[3];
                // Column aliases set the names of the bound columns. The price is rounded in SQL
                // to APP_Config.CurrencyDecimalShow places; with a value of 2 the text becomes
                // round(a.net_unit_price_inc_vat,2).
                string[] returnField = new string[7]
                {
                    "c.selling_date",
                    "a.invoice_no",
                    "a.item_code",
                    "b.trade_name",
                    "a.qty AS qty_text",
                    "d.unit_desc_local AS unit_desc",
                    "round(a.net_unit_price_inc_vat," + Conversions.ToString(APP_Config.CurrencyDecimalShow) + ") AS unit_price"
                };
                // The null customer id becomes an empty string before Replace, so Replace never
                // runs on null. Each single quote is doubled so it stays inside the SQL literal;
                // O'Neil becomes O''Neil. Only invoices with status 'S' are listed.
                string whereStatement = "c.customer_id='" + (this.SAL_get_customer_id() ?? string.Empty).Replace("'", "''") + "'" + " AND c.invoice_status='S'";
                // The range runs from 00:00:01 on the from date to 23:59:59 on the to date. Both
                // dates are formatted with APP_Config.ChristianCultureInfo, so the year digits
                // follow that culture's calendar, not the thread culture's.
                whereStatement = whereStatement + " AND c.selling_date BETWEEN '" + this.CIF_dtpFromDate.Value.ToString("yyyy-MM-dd 00:00:01", (IFormatProvider)APP_Config.ChristianCultureInfo) + "' AND '" + this.CIF_dtpToDate.Value.ToString("yyyy-MM-dd 23:59:59", (IFormatProvider)APP_Config.ChristianCultureInfo) + "'";
                // With the toggle checked, only lines of the current item code are kept, quoted
                // the same way as the customer id.
                if (this.CIF_btShowAnItemOnly.Checked)
                    whereStatement = whereStatement + " AND a.item_code='" + (this.SAL_get_item_code() ?? string.Empty).Replace("'", "''") + "'";
                // The SQL orders rows by date, invoice and item ascending; the grid then re-sorts
                // them.
                string[] orderField = new string[3]
                {
                    "c.selling_date",
                    "a.invoice_no",
                    "a.item_code"
                };
                this.CIF_dgvSaleHistory.DataSource = invoiceDetail1.GetJoinDataTable(joinTable, joinField, joinType, returnField, whereStatement, orderField, true);
                // Re-sorts the bound rows descending on the grid's first column, overriding the
                // ascending SQL order.
                this.CIF_dgvSaleHistory.Sort(this.CIF_dgvSaleHistory.Columns[0], ListSortDirection.Descending);
                invoiceDetail1.dbClose();
            }
            else
                this.CIF_dgvSaleHistory.DataSource = new DataTable();
            // Records the item code the grid was filled for. This runs on both branches, including
            // the empty-table one.
            this.CIF_lastItemCode = this.SAL_get_item_code();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the customer panel from two DTOs: the customer DTO for type, name, allergies,
        /// photo and payment terms, and the person DTO for nickname, birth date, address and
        /// phones. Each DTO has its own connection, and the current customer id is read again for
        /// every lookup.
        /// </summary>
        private void CIF_review_customer_info()
        {
            DTO_Customer dtoCustomer = new DTO_Customer();
            dtoCustomer.Connection = base.NewDbConnection();
            dtoCustomer.dbOpen();
            DTO_Person dtoPerson = new DTO_Person();
            dtoPerson.Connection = base.NewDbConnection();
            dtoPerson.dbOpen();
            this.CIF_lbCustomerId.Text = this.SAL_get_customer_id();
            this.CIF_lbCustomerType.Text = dtoCustomer.GetCustomerTypeInfo(this.SAL_get_customer_id()).CustomerTypeName;
            this.CIF_lbName.Text = dtoCustomer.GetFullName(this.SAL_get_customer_id());
            this.CIF_lbNickName.Text = dtoPerson.GetNickName(this.SAL_get_customer_id());
            // A null birth date shows "--". A value is formatted with th-TH, whose default
            // calendar is the Thai Buddhist one, so 15/03/1990 shows as 15/03/2533.
            DateTime? birthDate = dtoPerson.GetBirthDate(this.SAL_get_customer_id());
            string birthDateText = "--";
            if (birthDate.HasValue)
                birthDateText = birthDate.Value.ToString("dd/MM/yyyy", (IFormatProvider)new CultureInfo("th-TH"));
            this.CIF_lbBirthDate.Text = birthDateText;
            int monthBirthDay = dtoPerson.GetMonthBirthDay(this.SAL_get_customer_id());
            int yearBirthDay = dtoPerson.GetYearBirthDay(this.SAL_get_customer_id());
            // Age comes from the separately read birth year and month. Zero or a negative result
            // shows "--" instead of a number.
            Decimal ages = UTIL_Data.GetAges(yearBirthDay, monthBirthDay);
            this.CIF_lbAges.Text = ages > new Decimal(0) ? ages.ToString() : "--";
            this.CIF_tbxAllergic.Text = dtoCustomer.GetAllergicRecords(this.SAL_get_customer_id());
            // The picture box is passed by ref together with the "customers" folder, the stored
            // photo file name and a fallback picture. The returned flag is kept in CIF_ImageValid.
            this.CIF_ImageValid = UTIL_Image.ImageRender(ref this.CIF_pbxCustomer, "customers", dtoCustomer.GetPhotoFileName(this.SAL_get_customer_id()), (Image)Resources.pic_no_image);
            this.CIF_lbAddress.Text = dtoPerson.GetFullAddress(this.SAL_get_customer_id());
            this.CIF_lbPhone.Text = dtoPerson.GetPhoneNumber(this.SAL_get_customer_id());
            this.CIF_lbMobilePhone.Text = dtoPerson.GetMobileNumber(this.SAL_get_customer_id());
            int paymentTermsDays = dtoCustomer.GetPaymentTermsDays(this.SAL_get_customer_id());
            // Zero or negative payment terms show "--"; 30 shows "30".
            this.CIF_lbPaymentTermsDays.Text = paymentTermsDays <= 0 ? "--" : paymentTermsDays.ToString();
            dtoPerson.dbClose();
            dtoCustomer.dbClose();
            // Set last, so it names the customer whose data the panel now holds.
            this.CIF_lastUpdatedCustomerId = this.SAL_get_customer_id();
        }

        /// <summary>
        /// Fills the first and last buying dates and the accumulated total, then rebuilds the month
        /// list. The total is shown only when the logged-in user has the permission.
        /// </summary>
        private void CIF_review_summary()
        {
            DTO_Sal_Invoice dtoSalInvoice = new DTO_Sal_Invoice();
            dtoSalInvoice.Connection = base.NewDbConnection();
            dtoSalInvoice.dbOpen();
            DTO_Sys_ProgItemAuth sysProgItemAuth = new DTO_Sys_ProgItemAuth();
            sysProgItemAuth.Connection = base.NewDbConnection();
            sysProgItemAuth.dbOpen();
            // ToString without a format provider uses the thread culture, so the year here follows
            // that culture's calendar, unlike the fixed th-TH birth date above.
            this.CIF_tbxFirstBuyingDate.Text = dtoSalInvoice.GetFirstSellingDate(this.SAL_get_customer_id()).ToString("dd/MM/yyyy");
            this.CIF_tbxLastBuyingDate.Text = dtoSalInvoice.GetLastSellingDate(this.SAL_get_customer_id()).ToString("dd/MM/yyyy");
            // Sums the net amount including VAT of the customer's sold invoices over all dates.
            // Users without the permission see "***" in its place.
            if (sysProgItemAuth.IsAllowShowCustomerAccumulateAmount(APP_Config.UserId))
                this.CIF_tbxAggregateAmount.Text = UTIL_Data.ToProperText(dtoSalInvoice.GetSumOfNetAmountIncVat(this.SAL_get_customer_id(), InvoiceStatus.Sold), APP_Config.CurrencyDecimalShow, true);
            else
                this.CIF_tbxAggregateAmount.Text = "***";
            sysProgItemAuth.dbClose();
            dtoSalInvoice.dbClose();
            // Runs after both connections are closed.
            this.CIF_rebuild_cboMonthList();
        }

        /// <summary>
        /// Shows the sold amount for the picked date range, then reloads the grid. The sum runs
        /// even with no month selected, but the grid then clears.
        /// </summary>
        private void CIF_review_summary_by_dateRange()
        {
            this.CIF_tbxMonthAmount.Text = UTIL_Data.ToProperText(this.CIF_get_dateRangeAmount(), APP_Config.CurrencyDecimalShow, true);
            this.CIF_reload_dgvSaleHistory();
        }

        /// <summary>
        /// Sums sold net amounts for the month and year chosen in the combo box.
        /// CIF_monthList_value and CIF_yearList_value are parallel arrays indexed by the combo's
        /// SelectedIndex, so an index of -1 throws.
        /// </summary>
        private Decimal CIF_get_monthAmount()
        {
            DTO_Sal_Invoice dtoSalInvoice = new DTO_Sal_Invoice();
            dtoSalInvoice.Connection = base.NewDbConnection();
            dtoSalInvoice.dbOpen();
            int month = this.CIF_monthList_value[this.CIF_cboMonthList.SelectedIndex];
            int year = this.CIF_yearList_value[this.CIF_cboMonthList.SelectedIndex];
            Decimal sumOfNetAmountIncVat = dtoSalInvoice.GetSumOfNetAmountIncVat(this.SAL_get_customer_id(), year, month, InvoiceStatus.Sold);
            dtoSalInvoice.dbClose();
            return sumOfNetAmountIncVat;
        }

        /// <summary>
        /// Same sum as the month version, but bounded by the From and To picker values as they are,
        /// with no time of day added here.
        /// </summary>
        private Decimal CIF_get_dateRangeAmount()
        {
            DTO_Sal_Invoice dtoSalInvoice = new DTO_Sal_Invoice();
            dtoSalInvoice.Connection = base.NewDbConnection();
            dtoSalInvoice.dbOpen();
            Decimal sumOfNetAmountIncVat = dtoSalInvoice.GetSumOfNetAmountIncVat(this.SAL_get_customer_id(), this.CIF_dtpFromDate.Value, this.CIF_dtpToDate.Value, InvoiceStatus.Sold);
            dtoSalInvoice.dbClose();
            return sumOfNetAmountIncVat;
        }

        /// <summary>
        /// Setting the flag also recolours the tax-invoice number picker, red when true and dark
        /// blue when false.
        /// </summary>
        public bool IsNewTaxInvoiceNo
        {
            get
            {
                return this.isNewTaxInvoiceNo;
            }
            set
            {
                this.isNewTaxInvoiceNo = value;
                if (this.isNewTaxInvoiceNo)
                    this.TIV_mccTaxInvoiceNo.ForeColor = Color.Red;
                else
                    this.TIV_mccTaxInvoiceNo.ForeColor = Color.DarkBlue;
            }
        }

        /// <summary>
        /// Sets up the tax-invoice tab. The status box is placed at the total-amount box's left
        /// edge, 18 pixels above the tab page's bottom. Each picker's filter menu is set before the
        /// picker is built and finalized. The grid and a fresh tax invoice follow, and finally both
        /// filter menus are checked on their current-month item.
        /// </summary>
        private void TIV_startup_view()
        {
            this.TIV_ctlStatusBox.Location = new Point(this.TIV_tbxTotalAmount.Left, this.tabPageTIV.Height - 18);
            this.tabPageTIV.Controls.Add((Control)this.TIV_ctlStatusBox);
            this.TIV_set_cmsTaxInvoiceNoFilter();
            this.TIV_build_mccTaxInvoiceNo();
            this.TIV_finalset_mccTaxInvoiceNo();
            this.TIV_set_cmsInvoiceNoFilter();
            this.TIV_build_mccInvoiceNo();
            this.TIV_finalset_mccInvoiceNo();
            this.TIV_set_dgvInvoiceDetail();
            this.TIV_new_taxInvoice();
            this.TIV_tsmiTaxInvoiceCurrentMonth.Checked = true;
            this.TIV_tsmiInvoiceCurrentMonth.Checked = true;
        }

        /// <summary>
        /// Builds the date condition on a.tax_inv_datetime for the given mode. If today is 17 May
        /// 2024, mode 0 gives a.tax_inv_datetime&gt;='2024-05-01 00:00:00' and mode 2 starts at
        /// 2024-01-01. Modes 101 to 112 and 3 give both bounds. Any other mode, such as 4, returns
        /// an empty string.
        /// </summary>
        private string TIV_get_taxInvoice_filter_sql_where(int mode)
        {
            string sqlWhere = string.Empty;
            DateTime today = DateTime.Today;
            // Both bounds start as default(DateTime); modes 0 and 2 set only fromDate, because
            // their clause has no upper bound.
            DateTime fromDate = default(DateTime);
            DateTime toDate = default(DateTime);
            DateTime date;
            int lastDay;
            int index;
            switch (mode)
            {
                case 0:
                    date = new DateTime(today.Year, today.Month, 1);
                    fromDate = date.Date;
                    break;
                case 101:
                    date = new DateTime(today.Year, 1, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 1, 31);
                    toDate = date.Date;
                    break;
                case 102:
                    // February's last day depends on the current year: 29 in 2024, 28 in 2023.
                    lastDay = DateTime.IsLeapYear(today.Year) ? 29 : 28;
                    date = new DateTime(today.Year, 2, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 2, lastDay);
                    toDate = date.Date;
                    break;
                case 103:
                    date = new DateTime(today.Year, 3, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 3, 31);
                    toDate = date.Date;
                    break;
                case 104:
                    date = new DateTime(today.Year, 4, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 4, 30);
                    toDate = date.Date;
                    break;
                case 105:
                    date = new DateTime(today.Year, 5, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 5, 31);
                    toDate = date.Date;
                    break;
                case 106:
                    date = new DateTime(today.Year, 6, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 6, 30);
                    toDate = date.Date;
                    break;
                case 107:
                    date = new DateTime(today.Year, 7, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 7, 31);
                    toDate = date.Date;
                    break;
                case 108:
                    date = new DateTime(today.Year, 8, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 8, 31);
                    toDate = date.Date;
                    break;
                case 109:
                    date = new DateTime(today.Year, 9, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 9, 30);
                    toDate = date.Date;
                    break;
                case 110:
                    date = new DateTime(today.Year, 10, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 10, 31);
                    toDate = date.Date;
                    break;
                case 111:
                    date = new DateTime(today.Year, 11, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 11, 30);
                    toDate = date.Date;
                    break;
                case 112:
                    date = new DateTime(today.Year, 12, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 12, 31);
                    toDate = date.Date;
                    break;
                case 2:
                    date = new DateTime(today.Year, 1, 1);
                    fromDate = date.Date;
                    break;
                // Mode 3 reads the dates from the menu checks rather than from today: the checked
                // year item's text is parsed as the year and its checked sub-item picks the month
                // or the whole year.
                case 3:
                    for (index = 0; index < this.TIV_tsmiTaxInvoiceSelectYear.DropDownItems.Count; ++index)
                    {
                        ToolStripMenuItem yearItem = (ToolStripMenuItem)this.TIV_tsmiTaxInvoiceSelectYear.DropDownItems[index];
                        if (yearItem.Checked)
                        {
                            int year = UTIL_Data.ToInt32(yearItem.Text);
                            for (int monthIndex = 0; monthIndex < yearItem.DropDownItems.Count; ++monthIndex)
                            {
                                ToolStripMenuItem monthItem = (ToolStripMenuItem)yearItem.DropDownItems[monthIndex];
                                if (monthItem.Checked)
                                {
                                    // Sub-items 0 to 11 are January to December, and any later
                                    // sub-item means the whole year. If several are checked, the
                                    // last one wins. If none are checked, fromDate and toDate stay at
                                    // default(DateTime).
                                    if (monthIndex < 12)
                                    {
                                        date = new DateTime(year, monthIndex + 1, 1);
                                        fromDate = date.Date;
                                        // DaysInMonth gives the month's true length, so a check on
                                        // sub-item 1 in 2023 yields 2023-02-01 to 2023-02-28.
                                        date = new DateTime(year, monthIndex + 1, DateTime.DaysInMonth(year, monthIndex + 1));
                                        toDate = date.Date;
                                    }
                                    else
                                    {
                                        date = new DateTime(year, 1, 1);
                                        fromDate = date.Date;
                                        date = new DateTime(year, 12, 31);
                                        toDate = date.Date;
                                    }
                                }
                            }
                            // Stops at the first checked year, so a later checked year is never
                            // read.
                            break;
                        }
                    }
                    break;
            }
            // The time part is written as fixed digits, not taken from the date, so the lower
            // bound always starts at midnight.
            if (mode == 0 || mode == 2)
                sqlWhere = "a.tax_inv_datetime>='" + fromDate.ToString("yyyy-MM-dd 00:00:00", (IFormatProvider)APP_Config.ChristianCultureInfo) + "'";
            // Month and Select Year modes close the range at 23:59:59 of toDate. Mode 102 in 2024
            // gives >='2024-02-01 00:00:00' AND <='2024-02-29 23:59:59'.
            if (mode >= 101 && mode <= 112 || mode == 3)
                sqlWhere = "a.tax_inv_datetime>='" + fromDate.ToString("yyyy-MM-dd 00:00:00", (IFormatProvider)APP_Config.ChristianCultureInfo) + "' AND a.tax_inv_datetime<='" + toDate.ToString("yyyy-MM-dd 23:59:59", (IFormatProvider)APP_Config.ChristianCultureInfo) + "'";
            return sqlWhere;
        }

        /// <summary>
        /// Clears the current-month, current-year and all-time items of the tax-invoice filter
        /// menu.
        /// </summary>
        private void TIV_uncheck_all_taxInvoice_filter1()
        {
            if (this.TIV_tsmiTaxInvoiceCurrentMonth.Checked)
                this.TIV_tsmiTaxInvoiceCurrentMonth.Checked = false;
            if (this.TIV_tsmiTaxInvoiceCurrentYear.Checked)
                this.TIV_tsmiTaxInvoiceCurrentYear.Checked = false;
            if (!this.TIV_tsmiTaxInvoiceShowAllTime.Checked)
                return;
            this.TIV_tsmiTaxInvoiceShowAllTime.Checked = false;
        }

        /// <summary>
        /// Clears the twelve month items for the current year in the tax-invoice menu.
        /// </summary>
        private void TIV_uncheck_all_taxInvoice_month_of_this_year_filter1()
        {
            if (this.TIV_tsmiTaxInvoiceJan.Checked)
                this.TIV_tsmiTaxInvoiceJan.Checked = false;
            if (this.TIV_tsmiTaxInvoiceFeb.Checked)
                this.TIV_tsmiTaxInvoiceFeb.Checked = false;
            if (this.TIV_tsmiTaxInvoiceMar.Checked)
                this.TIV_tsmiTaxInvoiceMar.Checked = false;
            if (this.TIV_tsmiTaxInvoiceApr.Checked)
                this.TIV_tsmiTaxInvoiceApr.Checked = false;
            if (this.TIV_tsmiTaxInvoiceMay.Checked)
                this.TIV_tsmiTaxInvoiceMay.Checked = false;
            if (this.TIV_tsmiTaxInvoiceJun.Checked)
                this.TIV_tsmiTaxInvoiceJun.Checked = false;
            if (this.TIV_tsmiTaxInvoiceJul.Checked)
                this.TIV_tsmiTaxInvoiceJul.Checked = false;
            if (this.TIV_tsmiTaxInvoiceAug.Checked)
                this.TIV_tsmiTaxInvoiceAug.Checked = false;
            if (this.TIV_tsmiTaxInvoiceSep.Checked)
                this.TIV_tsmiTaxInvoiceSep.Checked = false;
            if (this.TIV_tsmiTaxInvoiceOct.Checked)
                this.TIV_tsmiTaxInvoiceOct.Checked = false;
            if (this.TIV_tsmiTaxInvoiceNov.Checked)
                this.TIV_tsmiTaxInvoiceNov.Checked = false;
            if (!this.TIV_tsmiTaxInvoiceDec.Checked)
                return;
            this.TIV_tsmiTaxInvoiceDec.Checked = false;
        }

        /// <summary>
        /// Unchecks every year under Select Year and every sub-item under each year. The items stay
        /// in the menu. It returns at once if the menu has no years.
        /// </summary>
        private void TIV_uncheck_all_taxInvoice_month_of_selected_year_filter1()
        {
            if (!this.TIV_tsmiTaxInvoiceSelectYear.HasDropDownItems)
                return;
            for (int index = 0; index < this.TIV_tsmiTaxInvoiceSelectYear.DropDownItems.Count; ++index)
            {
                ToolStripMenuItem yearItem = (ToolStripMenuItem)this.TIV_tsmiTaxInvoiceSelectYear.DropDownItems[index];
                yearItem.Checked = false;
                if (yearItem.HasDropDownItems)
                {
                    for (int monthIndex = 0; monthIndex < yearItem.DropDownItems.Count; ++monthIndex)
                    {
                        ToolStripMenuItem monthItem = (ToolStripMenuItem)yearItem.DropDownItems[monthIndex];
                        monthItem.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Switches the tax-invoice filter to a fixed mode. It clears all three item groups, checks
        /// the item for modes 0, 2 and 4, stores the mode and pushes the new WHERE text to the
        /// tax-invoice list picker. Other modes leave every item unchecked here.
        /// </summary>
        private void TIV_change_taxInvoice_filter_mode1(int mode)
        {
            this.TIV_uncheck_all_taxInvoice_filter1();
            this.TIV_uncheck_all_taxInvoice_month_of_this_year_filter1();
            this.TIV_uncheck_all_taxInvoice_month_of_selected_year_filter1();
            switch (mode)
            {
                case 0:
                    this.TIV_tsmiTaxInvoiceCurrentMonth.Checked = true;
                    break;
                case 2:
                    this.TIV_tsmiTaxInvoiceCurrentYear.Checked = true;
                    break;
                case 4:
                    this.TIV_tsmiTaxInvoiceShowAllTime.Checked = true;
                    break;
            }
            this.TIV_TaxInvoiceFilterMode1 = mode;
            // Mode 4 produces an empty string, so the list gets no date condition.
            this.TIV_mcc_listTaxInvoiceNo.SqlWhereText = this.TIV_get_taxInvoice_filter_sql_where(mode);
        }

        /// <summary>
        /// Switches the tax-invoice filter to one month of the current year: month 1 to 12 maps to
        /// mode 101 to 112 and checks that month's item.
        /// </summary>
        private void TIV_change_taxInvoice_month_filter_mode1(int month)
        {
            this.TIV_uncheck_all_taxInvoice_filter1();
            this.TIV_uncheck_all_taxInvoice_month_of_this_year_filter1();
            this.TIV_uncheck_all_taxInvoice_month_of_selected_year_filter1();
            switch (month)
            {
                case 1:
                    this.TIV_tsmiTaxInvoiceJan.Checked = true;
                    this.TIV_TaxInvoiceFilterMode1 = 101;
                    break;
                case 2:
                    this.TIV_tsmiTaxInvoiceFeb.Checked = true;
                    this.TIV_TaxInvoiceFilterMode1 = 102;
                    break;
                case 3:
                    this.TIV_tsmiTaxInvoiceMar.Checked = true;
                    this.TIV_TaxInvoiceFilterMode1 = 103;
                    break;
                case 4:
                    this.TIV_tsmiTaxInvoiceApr.Checked = true;
                    this.TIV_TaxInvoiceFilterMode1 = 104;
                    break;
                case 5:
                    this.TIV_tsmiTaxInvoiceMay.Checked = true;
                    this.TIV_TaxInvoiceFilterMode1 = 105;
                    break;
                case 6:
                    this.TIV_tsmiTaxInvoiceJun.Checked = true;
                    this.TIV_TaxInvoiceFilterMode1 = 106;
                    break;
                case 7:
                    this.TIV_tsmiTaxInvoiceJul.Checked = true;
                    this.TIV_TaxInvoiceFilterMode1 = 107;
                    break;
                case 8:
                    this.TIV_tsmiTaxInvoiceAug.Checked = true;
                    this.TIV_TaxInvoiceFilterMode1 = 108;
                    break;
                case 9:
                    this.TIV_tsmiTaxInvoiceSep.Checked = true;
                    this.TIV_TaxInvoiceFilterMode1 = 109;
                    break;
                case 10:
                    this.TIV_tsmiTaxInvoiceOct.Checked = true;
                    this.TIV_TaxInvoiceFilterMode1 = 110;
                    break;
                case 11:
                    this.TIV_tsmiTaxInvoiceNov.Checked = true;
                    this.TIV_TaxInvoiceFilterMode1 = 111;
                    break;
                case 12:
                    this.TIV_tsmiTaxInvoiceDec.Checked = true;
                    this.TIV_TaxInvoiceFilterMode1 = 112;
                    break;
            }
            // Uses the stored mode, not the argument. A month outside 1 to 12 checks no item and
            // leaves the stored mode as it was, so that mode's clause is built again.
            this.TIV_mcc_listTaxInvoiceNo.SqlWhereText = this.TIV_get_taxInvoice_filter_sql_where(this.TIV_TaxInvoiceFilterMode1);
        }

        /// <summary>
        /// Builds the WHERE text for invoices that can still receive a tax invoice: the same date
        /// modes as the tax-invoice version, but on a.selling_date and using BETWEEN. A fixed
        /// status condition is always appended.
        /// </summary>
        private string TIV_get_invoice_filter_sql_where(int mode)
        {
            string sqlWhere = string.Empty;
            DateTime today = DateTime.Today;
            DateTime fromDate = default(DateTime);
            DateTime toDate = default(DateTime);
            DateTime date;
            int lastDay;
            int index;
            switch (mode)
            {
                case 0:
                    date = new DateTime(today.Year, today.Month, 1);
                    fromDate = date.Date;
                    break;
                case 101:
                    date = new DateTime(today.Year, 1, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 1, 31);
                    toDate = date.Date;
                    break;
                case 102:
                    lastDay = DateTime.IsLeapYear(today.Year) ? 29 : 28;
                    date = new DateTime(today.Year, 2, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 2, lastDay);
                    toDate = date.Date;
                    break;
                case 103:
                    date = new DateTime(today.Year, 3, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 3, 31);
                    toDate = date.Date;
                    break;
                case 104:
                    date = new DateTime(today.Year, 4, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 4, 30);
                    toDate = date.Date;
                    break;
                case 105:
                    date = new DateTime(today.Year, 5, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 5, 31);
                    toDate = date.Date;
                    break;
                case 106:
                    date = new DateTime(today.Year, 6, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 6, 30);
                    toDate = date.Date;
                    break;
                case 107:
                    date = new DateTime(today.Year, 7, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 7, 31);
                    toDate = date.Date;
                    break;
                case 108:
                    date = new DateTime(today.Year, 8, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 8, 31);
                    toDate = date.Date;
                    break;
                case 109:
                    date = new DateTime(today.Year, 9, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 9, 30);
                    toDate = date.Date;
                    break;
                case 110:
                    date = new DateTime(today.Year, 10, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 10, 31);
                    toDate = date.Date;
                    break;
                case 111:
                    date = new DateTime(today.Year, 11, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 11, 30);
                    toDate = date.Date;
                    break;
                case 112:
                    date = new DateTime(today.Year, 12, 1);
                    fromDate = date.Date;
                    date = new DateTime(today.Year, 12, 31);
                    toDate = date.Date;
                    break;
                case 2:
                    date = new DateTime(today.Year, 1, 1);
                    fromDate = date.Date;
                    break;
                case 3:
                    for (index = 0; index < this.TIV_tsmiInvoiceSelectYear.DropDownItems.Count; ++index)
                    {
                        ToolStripMenuItem yearItem = (ToolStripMenuItem)this.TIV_tsmiInvoiceSelectYear.DropDownItems[index];
                        if (yearItem.Checked)
                        {
                            int year = UTIL_Data.ToInt32(yearItem.Text);
                            for (int monthIndex = 0; monthIndex < yearItem.DropDownItems.Count; ++monthIndex)
                            {
                                ToolStripMenuItem monthItem = (ToolStripMenuItem)yearItem.DropDownItems[monthIndex];
                                if (monthItem.Checked)
                                {
                                    if (monthIndex < 12)
                                    {
                                        date = new DateTime(year, monthIndex + 1, 1);
                                        fromDate = date.Date;
                                        date = new DateTime(year, monthIndex + 1, DateTime.DaysInMonth(year, monthIndex + 1));
                                        toDate = date.Date;
                                    }
                                    else
                                    {
                                        date = new DateTime(year, 1, 1);
                                        fromDate = date.Date;
                                        date = new DateTime(year, 12, 31);
                                        toDate = date.Date;
                                    }
                                }
                            }
                            break;
                        }
                    }
                    break;
            }
            if (mode == 0 || mode == 2)
                sqlWhere = "a.selling_date>='" + fromDate.ToString("yyyy-MM-dd 00:00:00", (IFormatProvider)APP_Config.ChristianCultureInfo) + "'";
            // Mode 105 in 2024 gives a.selling_date BETWEEN '2024-05-01 00:00:00' AND '2024-05-31
            // 23:59:59'.
            if (mode >= 101 && mode <= 112 || mode == 3)
                sqlWhere = "a.selling_date BETWEEN '" + fromDate.ToString("yyyy-MM-dd 00:00:00", (IFormatProvider)APP_Config.ChristianCultureInfo) + "' AND '" + toDate.ToString("yyyy-MM-dd 23:59:59", (IFormatProvider)APP_Config.ChristianCultureInfo) + "'";
            // The joining AND is added only after a date clause. Mode 4 returns just
            // a.invoice_status='S' AND a.vat_rate>0 AND b.tax_invoice_no IS NULL.
            if (sqlWhere != string.Empty)
                sqlWhere += " AND ";
            // Keeps invoices with status 'S' and a VAT rate above zero whose joined b row has no
            // tax invoice number.
            return sqlWhere + "a.invoice_status='S' AND a.vat_rate>0 AND b.tax_invoice_no IS NULL";
        }

        /// <summary>
        /// Clears the current-month, current-year and all-time items of the invoice filter menu.
        /// </summary>
        private void TIV_uncheck_all_invoice_filter1()
        {
            if (this.TIV_tsmiInvoiceCurrentMonth.Checked)
                this.TIV_tsmiInvoiceCurrentMonth.Checked = false;
            if (this.TIV_tsmiInvoiceCurrentYear.Checked)
                this.TIV_tsmiInvoiceCurrentYear.Checked = false;
            if (!this.TIV_tsmiInvoiceShowAllTime.Checked)
                return;
            this.TIV_tsmiInvoiceShowAllTime.Checked = false;
        }

        /// <summary>
        /// Clears the twelve month items for the current year in the invoice menu.
        /// </summary>
        private void TIV_uncheck_all_invoice_month_of_this_year_filter1()
        {
            if (this.TIV_tsmiInvoiceJan.Checked)
                this.TIV_tsmiInvoiceJan.Checked = false;
            if (this.TIV_tsmiInvoiceFeb.Checked)
                this.TIV_tsmiInvoiceFeb.Checked = false;
            if (this.TIV_tsmiInvoiceMar.Checked)
                this.TIV_tsmiInvoiceMar.Checked = false;
            if (this.TIV_tsmiInvoiceApr.Checked)
                this.TIV_tsmiInvoiceApr.Checked = false;
            if (this.TIV_tsmiInvoiceMay.Checked)
                this.TIV_tsmiInvoiceMay.Checked = false;
            if (this.TIV_tsmiInvoiceJun.Checked)
                this.TIV_tsmiInvoiceJun.Checked = false;
            if (this.TIV_tsmiInvoiceJul.Checked)
                this.TIV_tsmiInvoiceJul.Checked = false;
            if (this.TIV_tsmiInvoiceAug.Checked)
                this.TIV_tsmiInvoiceAug.Checked = false;
            if (this.TIV_tsmiInvoiceSep.Checked)
                this.TIV_tsmiInvoiceSep.Checked = false;
            if (this.TIV_tsmiInvoiceOct.Checked)
                this.TIV_tsmiInvoiceOct.Checked = false;
            if (this.TIV_tsmiInvoiceNov.Checked)
                this.TIV_tsmiInvoiceNov.Checked = false;
            if (!this.TIV_tsmiInvoiceDec.Checked)
                return;
            this.TIV_tsmiInvoiceDec.Checked = false;
        }

        /// <summary>
        /// Unchecks every year and month item under the invoice menu's Select Year entry, without
        /// removing any. It returns at once if there are no years.
        /// </summary>
        private void TIV_uncheck_all_invoice_month_of_selected_year_filter1()
        {
            if (!this.TIV_tsmiInvoiceSelectYear.HasDropDownItems)
                return;
            for (int index = 0; index < this.TIV_tsmiInvoiceSelectYear.DropDownItems.Count; ++index)
            {
                ToolStripMenuItem yearItem = (ToolStripMenuItem)this.TIV_tsmiInvoiceSelectYear.DropDownItems[index];
                yearItem.Checked = false;
                if (yearItem.HasDropDownItems)
                {
                    for (int monthIndex = 0; monthIndex < yearItem.DropDownItems.Count; ++monthIndex)
                    {
                        ToolStripMenuItem monthItem = (ToolStripMenuItem)yearItem.DropDownItems[monthIndex];
                        monthItem.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Invoice-menu counterpart of the tax-invoice mode switch. It clears all groups, checks
        /// the item for modes 0, 2 and 4, stores the mode and sets the invoice list picker's WHERE
        /// text.
        /// </summary>
        private void TIV_change_invoice_filter_mode1(int mode)
        {
            this.TIV_uncheck_all_invoice_filter1();
            this.TIV_uncheck_all_invoice_month_of_this_year_filter1();
            this.TIV_uncheck_all_invoice_month_of_selected_year_filter1();
            switch (mode)
            {
                case 0:
                    this.TIV_tsmiInvoiceCurrentMonth.Checked = true;
                    break;
                case 2:
                    this.TIV_tsmiInvoiceCurrentYear.Checked = true;
                    break;
                case 4:
                    this.TIV_tsmiInvoiceShowAllTime.Checked = true;
                    break;
            }
            this.TIV_InvoiceFilterMode1 = mode;
            this.TIV_mcc_listInvoiceNo.SqlWhereText = this.TIV_get_invoice_filter_sql_where(mode);
        }

        /// <summary>
        /// Maps month 1 to 12 to invoice mode 101 to 112 and checks that month's item. A month
        /// outside 1 to 12 leaves the stored mode unchanged, and that mode's clause is rebuilt.
        /// </summary>
        private void TIV_change_invoice_month_filter_mode1(int month)
        {
            this.TIV_uncheck_all_invoice_filter1();
            this.TIV_uncheck_all_invoice_month_of_this_year_filter1();
            this.TIV_uncheck_all_invoice_month_of_selected_year_filter1();
            switch (month)
            {
                case 1:
                    this.TIV_tsmiInvoiceJan.Checked = true;
                    this.TIV_InvoiceFilterMode1 = 101;
                    break;
                case 2:
                    this.TIV_tsmiInvoiceFeb.Checked = true;
                    this.TIV_InvoiceFilterMode1 = 102;
                    break;
                case 3:
                    this.TIV_tsmiInvoiceMar.Checked = true;
                    this.TIV_InvoiceFilterMode1 = 103;
                    break;
                case 4:
                    this.TIV_tsmiInvoiceApr.Checked = true;
                    this.TIV_InvoiceFilterMode1 = 104;
                    break;
                case 5:
                    this.TIV_tsmiInvoiceMay.Checked = true;
                    this.TIV_InvoiceFilterMode1 = 105;
                    break;
                case 6:
                    this.TIV_tsmiInvoiceJun.Checked = true;
                    this.TIV_InvoiceFilterMode1 = 106;
                    break;
                case 7:
                    this.TIV_tsmiInvoiceJul.Checked = true;
                    this.TIV_InvoiceFilterMode1 = 107;
                    break;
                case 8:
                    this.TIV_tsmiInvoiceAug.Checked = true;
                    this.TIV_InvoiceFilterMode1 = 108;
                    break;
                case 9:
                    this.TIV_tsmiInvoiceSep.Checked = true;
                    this.TIV_InvoiceFilterMode1 = 109;
                    break;
                case 10:
                    this.TIV_tsmiInvoiceOct.Checked = true;
                    this.TIV_InvoiceFilterMode1 = 110;
                    break;
                case 11:
                    this.TIV_tsmiInvoiceNov.Checked = true;
                    this.TIV_InvoiceFilterMode1 = 111;
                    break;
                case 12:
                    this.TIV_tsmiInvoiceDec.Checked = true;
                    this.TIV_InvoiceFilterMode1 = 112;
                    break;
            }
            this.TIV_mcc_listInvoiceNo.SqlWhereText = this.TIV_get_invoice_filter_sql_where(this.TIV_InvoiceFilterMode1);
        }

        /// <summary>
        /// Reads the shop flag through a DTO that holds its own connection only for this one call.
        /// </summary>
        private bool TIV_isSeparateTaxInvoiceNo()
        {
            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = base.NewDbConnection();
            dtoShop.dbOpen();
            bool ok = dtoShop.IsSeparateTaxInvoiceNo();
            dtoShop.dbClose();
            return ok;
        }

        private void TIV_DisableAllButtons()
        {
            this.TIV_btSave.Enabled = false;
            this.TIV_btEdit.Enabled = false;
            this.TIV_btDelete.Enabled = false;
            this.TIV_btPrint.Enabled = false;
        }

        private void TIV_EnableAllButtons()
        {
            this.TIV_btSave.Enabled = true;
            this.TIV_btEdit.Enabled = true;
            this.TIV_btDelete.Enabled = true;
            this.TIV_btPrint.Enabled = true;
        }

        /// <summary>
        /// Enables Save only when the typed invoice number exists and no tax invoice has been
        /// issued for it yet. An already used invoice shows a warning naming both numbers and keeps
        /// Save disabled.
        /// </summary>
        private void TIV_TestSaveButtonEnable()
        {
            DTO_Sal_Invoice invoice1 = new DTO_Sal_Invoice();
            invoice1.Connection = base.NewDbConnection();
            invoice1.dbOpen();
            // The existence check uses its own connection, closed before the tax-invoice lookup
            // opens another.
            bool invoiceExists = invoice1.InvoiceExists(this.TIV_mccInvoiceNo.Text);
            invoice1.dbClose();
            if (invoiceExists)
            {
                DTO_Vat_TaxInvoice dtoVatTaxInvoice = new DTO_Vat_TaxInvoice();
                dtoVatTaxInvoice.Connection = base.NewDbConnection();
                dtoVatTaxInvoice.dbOpen();
                // Returns the tax invoice number already issued for this invoice. Any result other
                // than an empty string counts as used.
                string taxInvoiceNo = dtoVatTaxInvoice.InvoiceUsed(this.TIV_mccInvoiceNo.Text);
                if (taxInvoiceNo != string.Empty)
                {
                    MessageBox.Show("ใบกำกับสินค้า/ใบเสร็จฯ เลขที่ " + this.TIV_mccInvoiceNo.Text + " ถูกนำไปออกใบกำกับภาษีแล้ว (เลขที่ " + taxInvoiceNo + ") !" + Environment.NewLine + "ไม่สามารถนำมาออกใบกำกับภาษีได้อีก", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.TIV_btSave.Enabled = false;
                }
                else
                    this.TIV_btSave.Enabled = true;
                dtoVatTaxInvoice.dbClose();
            }
            else
                this.TIV_btSave.Enabled = false;
            invoice1.dbClose();
        }
    }
}
