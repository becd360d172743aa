/*
 * Sets up the sale screen's lookup lists for invoices, customers and items, and builds the SQL
 * WHERE text that filters the invoice list. Each SAL_build_ method creates a list control over one
 * or two tables with its columns, headers, search and key fields and event handlers. A matching
 * SAL_finalset_ method then adds that control to the form, and the customer-name list is linked to
 * the customer-id box there. Picking a customer by id, by name or by barcode runs the same
 * sequence: fill customer data, reset prices, rebuild the invoice filter, load the price source,
 * optionally save the default customer, then recalculate. All filter and price state is held in
 * arrays indexed by SAL_pageNumber, so each page keeps its own settings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Npgsql;
using BradeLix.Properties;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        private void SAL_build_mccInvoiceNo()
        {
            DTO_Sys_Client DTO_Client = new DTO_Sys_Client();
            DTO_Client.Connection = NewDbConnection();
            DTO_Client.dbOpen();
            // The terminal column is shown only when more than one client record exists; the
            // result is kept in the form field showTerminalNo, which decides the column count,
            // list size and headers below.
            showTerminalNo = (DTO_Client.ClientCount() > 1) ? true : false;
            DTO_Client.dbClose();

            // Fill weights, one per selected field: six when the terminal column is added
            // (invoice, customer, date, amount, terminal, status) and five otherwise, so the
            // arrays stay the same length.
            float[] columnWidth = new float[0];
            if (showTerminalNo)
            {
                Array.Resize<float>(ref columnWidth, 6);
                columnWidth[0] = 135;
                columnWidth[1] = 95;
                columnWidth[2] = 125;
                columnWidth[3] = 95;
                columnWidth[4] = 50;
                columnWidth[5] = 100;
            }
            else
            {
                Array.Resize<float>(ref columnWidth, 5);
                columnWidth[0] = 120;
                columnWidth[1] = 85;
                columnWidth[2] = 110;
                columnWidth[3] = 85;
                columnWidth[4] = 100;
            }

            string[] mccTable = new string[] { "sal_invoice" };

            // The amount is rounded in SQL to APP_Config.CurrencyDecimalShow places; with a value
            // of 2 the field becomes round(net_amount_inc_vat, 2) AS round_net_amount.
            string[] mccFields = new string[] { "invoice_no", "customer_id", "selling_date", "round(net_amount_inc_vat, " + APP_Config.CurrencyDecimalShow + ") AS round_net_amount" };
            if (showTerminalNo)
            {
                Array.Resize<string>(ref mccFields, 5);
                mccFields[4] = "client_id";
            }
            // i is 4 without the terminal column and 5 with it, so the status expression always
            // lands in the last column, the one set to show icons below.
            int i = mccFields.Length;
            Array.Resize<string>(ref mccFields, i + 1);
            // Status is matched without regard to case: 's' or 'S' gives '√', and any other value
            // gives 'X'.
            mccFields[i] = "CASE WHEN UPPER(invoice_status)='S' THEN '√' ELSE 'X' END AS status";

            // The list starts filtered by the current page's date mode; the same method is called
            // again whenever a customer is chosen.
            string wordsMcc = SAL_get_invoice_filter_sql_where(SAL_InvoiceFilterMode1[SAL_pageNumber]);
            string[] searchMccFields = new string[] { "invoice_no" };
            string[] keyMccFields = new string[] { "invoice_no" };
            // Rows are sorted by invoice number in descending order, and invoice_no is both the
            // search field and the key.
            SAL_mcc_listInvoiceNo = new CTL_MultiColumnsComboBox(ref SAL_mccInvoiceNo, mccTable, mccFields, wordsMcc, searchMccFields, SortDirection.Descending, keyMccFields);
            SAL_mcc_listInvoiceNo.ColumnsFillWeight = columnWidth;
            SAL_mcc_listInvoiceNo.AutoCompleteSelected += new AutoCompleteSelectedHandler(SAL_mcc_listInvoiceNo_AutoCompleteSelected);
            SAL_mcc_listInvoiceNo.DisplayedColumnIndex = 0;
            SAL_mcc_listInvoiceNo.ManageDelay = false;

            if (showTerminalNo)
            {
                SAL_mcc_listInvoiceNo.Size = new Size(560, 160);
                SAL_mcc_listInvoiceNo.ColumnHeaders = new string[] { "เลขที่ใบเสร็จ", "รหัสลูกค้า", "วันที่ขาย", "รวมเงิน", "เครื่อง", "" };
                // Column indexes here count the terminal column: 2 is the date, 3 the amount and 4
                // the terminal.
                SAL_mcc_listInvoiceNo.ColumnsAlignment[2] = DataGridViewContentAlignment.MiddleCenter;
                SAL_mcc_listInvoiceNo.ColumnsAlignment[3] = DataGridViewContentAlignment.MiddleRight;
                SAL_mcc_listInvoiceNo.ColumnsAlignment[4] = DataGridViewContentAlignment.MiddleCenter;
                // Icon tips are set only in this branch; the five-column layout below shows icons
                // in column 4 without tips.
                SAL_mcc_listInvoiceNo.ColumnDisplayIcons[5] = true;
                AutoCompleteDisplayIconTip mccDisplayIconTip = new AutoCompleteDisplayIconTip();
                mccDisplayIconTip.Correct = "บันทึกการขายแล้ว";
                mccDisplayIconTip.Warning = "ยังไม่ได้บันทึกการขาย";
                mccDisplayIconTip.Cancelled = "ยกเลิก";
                SAL_mcc_listInvoiceNo.ColumnDisplayIconsTip[5] = mccDisplayIconTip;
            }
            else
            {
                SAL_mcc_listInvoiceNo.Size = new Size(530, 160);
                SAL_mcc_listInvoiceNo.ColumnHeaders = new string[] { "เลขที่ใบเสร็จ", "รหัสลูกค้า", "วันที่ขาย", "รวมเงิน", "" };
                SAL_mcc_listInvoiceNo.ColumnsAlignment[2] = DataGridViewContentAlignment.MiddleCenter;
                SAL_mcc_listInvoiceNo.ColumnsAlignment[3] = DataGridViewContentAlignment.MiddleRight;
                SAL_mcc_listInvoiceNo.ColumnDisplayIcons[4] = true;
            }
            SAL_mcc_listInvoiceNo.AllowEdit = true;
            SAL_mcc_listInvoiceNo.FocusTextBoxAfterSelection = false;

            SAL_mcc_listInvoiceNo.ListAlignment = Alignment.BottomRight;
            SAL_mcc_listInvoiceNo.BackColor = Color.Lavender;
            SAL_mcc_listInvoiceNo.ForeColor = Color.DarkBlue;
        }

        private void SAL_mcc_listInvoiceNo_AutoCompleteSelected()
        {
            SAL_goto_enter_by_field();
        }

        /// <summary>
        /// Has to run after SAL_build_mccInvoiceNo, because the field it adds is created there.
        /// </summary>
        private void SAL_finalset_mccInvoiceNo()
        {
            this.Controls.Add(SAL_mcc_listInvoiceNo);
        }

        /// <summary>
        /// Joins up to three clauses (date, customer and status), chosen by the mode passed in and
        /// by the page's SAL_InvoiceFilterMode2 and SAL_InvoiceFilterMode3 entries. " AND " is put
        /// only between clauses that are not empty, so the result may be an empty string.
        /// </summary>
        private string SAL_get_invoice_filter_sql_where(int mode)
        {
            string wordsMccDate = string.Empty;

            // These default to today and are reassigned only by the modes that need them.
            DateTime fromDate = DateTime.Today;
            DateTime toDate = DateTime.Today;
            DateTime specDate = DateTime.Today;

            switch (mode)
            {
                case 0: // บิลวันนี้
                    // The time of day is dropped from SAL_invoiceFilterSpecDate, and the clause
                    // built below covers that one day from 00:00:00 to 23:59:59.
                    fromDate = new DateTime(SAL_invoiceFilterSpecDate.Year, SAL_invoiceFilterSpecDate.Month, SAL_invoiceFilterSpecDate.Day);
                    toDate = new DateTime(SAL_invoiceFilterSpecDate.Year, SAL_invoiceFilterSpecDate.Month, SAL_invoiceFilterSpecDate.Day);
                    break;
                case 1: // เจ็ดวัน
                    // The range has no upper bound and starts seven days before today, so it spans
                    // eight calendar days counting today.
                    fromDate = DateTime.Today.AddDays(-7);
                    break;
                case 2: // เดือนนี้
                    // The first of the current month, again with no upper bound.
                    fromDate = new DateTime(fromDate.Year, fromDate.Month, 1);
                    break;
                case 301: // ม.ค.
                    // Modes 301 to 313 use the current year, since specDate is today. Mode 313
                    // (whole year) sets both dates to span the full year.
                    fromDate = new DateTime(specDate.Year, 1, 1);
                    toDate = new DateTime(specDate.Year, 1, 31);
                    break;
                case 302: // ก.พ.
                    // February ends on the 29th in a leap year and on the 28th otherwise.
                    int day = DateTime.IsLeapYear(specDate.Year) ? 29 : 28;
                    fromDate = new DateTime(specDate.Year, 2, 1);
                    toDate = new DateTime(specDate.Year, 2, day);
                    break;
                case 303: // มี.ค.
                    fromDate = new DateTime(specDate.Year, 3, 1);
                    toDate = new DateTime(specDate.Year, 3, 31);
                    break;
                case 304: // เม.ย.
                    fromDate = new DateTime(specDate.Year, 4, 1);
                    toDate = new DateTime(specDate.Year, 4, 30);
                    break;
                case 305: // พ.ค.
                    fromDate = new DateTime(specDate.Year, 5, 1);
                    toDate = new DateTime(specDate.Year, 5, 31);
                    break;
                case 306: // มิ.ย.
                    fromDate = new DateTime(specDate.Year, 6, 1);
                    toDate = new DateTime(specDate.Year, 6, 30);
                    break;
                case 307: // ก.ค.
                    fromDate = new DateTime(specDate.Year, 7, 1);
                    toDate = new DateTime(specDate.Year, 7, 31);
                    break;
                case 308: // ส.ค.
                    fromDate = new DateTime(specDate.Year, 8, 1);
                    toDate = new DateTime(specDate.Year, 8, 31);
                    break;
                case 309: // ก.ย.
                    fromDate = new DateTime(specDate.Year, 9, 1);
                    toDate = new DateTime(specDate.Year, 9, 30);
                    break;
                case 310: // ต.ค.
                    fromDate = new DateTime(specDate.Year, 10, 1);
                    toDate = new DateTime(specDate.Year, 10, 31);
                    break;
                case 311: // พ.ย.
                    fromDate = new DateTime(specDate.Year, 11, 1);
                    toDate = new DateTime(specDate.Year, 11, 30);
                    break;
                case 312: // ธ.ค.
                    fromDate = new DateTime(specDate.Year, 12, 1);
                    toDate = new DateTime(specDate.Year, 12, 31);
                    break;
                case 313: // ทั้งปี
                    fromDate = new DateTime(specDate.Year, 1, 1);
                    toDate = new DateTime(specDate.Year, 12, 31);
                    break;
                case 4: // เลือกเดือน
                    // The first checked year item is used, with its menu text converted to the
                    // year number.
                    for (int j = 0; j < SAL_tsmiSelectYear.DropDownItems.Count; j++)
                    {
                        ToolStripMenuItem tsmiSelectYear = (ToolStripMenuItem)SAL_tsmiSelectYear.DropDownItems[j];
                        if (tsmiSelectYear.Checked)
                        {
                            int year = UTIL_Data.ToInt32(tsmiSelectYear.Text);
                            for (int i = 0; i < tsmiSelectYear.DropDownItems.Count; i++)
                            {
                                ToolStripMenuItem tsmiSelectMonth = (ToolStripMenuItem)tsmiSelectYear.DropDownItems[i];
                                if (tsmiSelectMonth.Checked)
                                {
                                    // Submenu indexes 0 to 11 map to months 1 to 12, with the last
                                    // day taken from DaysInMonth; for example, i = 1 in a leap
                                    // year gives the 1st to the 29th of February. Any later index
                                    // covers the whole year. The inner loop does not stop, so if
                                    // several items are checked, the last one wins.
                                    if (i < 12)
                                    {
                                        fromDate = new DateTime(year, i + 1, 1);
                                        toDate = new DateTime(year, i + 1, DateTime.DaysInMonth(year, i + 1));
                                    }
                                    else
                                    {
                                        fromDate = new DateTime(year, 1, 1);
                                        toDate = new DateTime(year, 12, 31);
                                    }
                                }
                            }
                            // Stops at the first checked year, so the other years are ignored.
                            break;
                        }
                    }
                    break;
                // Mode 3, and any mode not listed, leaves the date clause empty.
                case 3: // ทั้งหมด
                    break;
            }

            // The end time of 23:59:59 makes the BETWEEN include the whole last day.
            if (mode == 0) wordsMccDate = "selling_date BETWEEN '" + fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "' AND '" + toDate.ToString("yyyy-MM-dd 23:59:59", APP_Config.ChristianCultureInfo) + "'";
            // Modes 1 and 2 set only a lower bound.
            if (mode == 1 || mode == 2) wordsMccDate = "selling_date>='" + fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            if ((mode >= 301 && mode <= 313) || mode == 4) wordsMccDate = "selling_date BETWEEN '" + fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "' AND '" + toDate.ToString("yyyy-MM-dd 23:59:59", APP_Config.ChristianCultureInfo) + "'";

            /* BUILD INVOICE BY CUSTOMER FILTER SQL WHERE  */
            string wordsMccCustomer = string.Empty;
            // The customer clause is added only in customer mode 0, using the id box's text with
            // each quote doubled so it stays inside the SQL literal; for example, O'B becomes
            // O''B.
            if (SAL_InvoiceFilterMode2[SAL_pageNumber] == 0)
            {
                wordsMccCustomer = (wordsMccDate != string.Empty) ? " AND " : string.Empty;
                wordsMccCustomer += "customer_id='" + SAL_mccCustomerId.Text.Replace("'", "''") + "'";
            }

            /* BUILD INVOICE BY STATUS FILTER SQL WHERE  */
            string wordsMccStatus = string.Empty;
            // Status mode 0 keeps invoices with status 'S', mode 1 keeps those with 'O', and any
            // other value adds no clause.
            switch (SAL_InvoiceFilterMode3[SAL_pageNumber])
            {
                case 0:
                    wordsMccStatus = (wordsMccDate != string.Empty || wordsMccCustomer != string.Empty) ? " AND " : string.Empty;
                    wordsMccStatus += "invoice_status='S'";
                    break;
                case 1:
                    wordsMccStatus = (wordsMccDate != string.Empty || wordsMccCustomer != string.Empty) ? " AND " : string.Empty;
                    wordsMccStatus += "invoice_status='O'";
                    break;
            }

            // Example: date mode 2, customer mode 0 with id C01, and status mode 0 give
            // "selling_date>='yyyy-MM-01 00:00:00' AND customer_id='C01' AND invoice_status='S'".
            return wordsMccDate + wordsMccCustomer + wordsMccStatus;
        }

        /* CUSTOMER LIST */
        private void SAL_build_mccCustomerId()
        {
            // Four weights, one for each of the four headers set below.
            float[] columnWidth = new float[] { 20, 50, 15, 15 };

            string[] mccTable = new string[] { "sal_customer", "sys_person" };
            // sal_customer.customer_id is inner-joined to sys_person.person_id, so only customers
            // with a person record are listed.
            string[] mccJoinField = new string[] { "customer_id", "person_id" };
            JoinType[] mccJoinType = new JoinType[] { JoinType.Inner };

            string[] mccFields = DTO_Customer.GetCustomerFilterFieldList();
            // b is the alias of sys_person, the second table, so suppressed people are left out.
            string mccWords = "NOT b.is_suppress";
            string[] mccSearchFields = { "a.customer_type", "a.customer_id" };
            string[] mccKeyFields = { "a.customer_id" };

            SAL_mcc_listCustomerId = new CTL_MultiColumnsComboBox(ref SAL_mccCustomerId, mccTable, mccJoinField, mccJoinType, mccFields, mccWords, mccSearchFields, mccKeyFields);
            SAL_mcc_listCustomerId.ColumnsFillWeight = columnWidth;
            SAL_mcc_listCustomerId.ColumnHeaders = new string[] { "รหัสสมาชิก", "ชื่อ-นามสกุล-ชื่อเล่น", "โทรศัพท์", "มือถือ" };
            SAL_mcc_listCustomerId.AutoCompleteSelected += new AutoCompleteSelectedHandler(SAL_mcc_listCustomerId_AutoCompleteSelected);
            SAL_mcc_listCustomerId.DisplayedColumnIndex = 0;
            SAL_mcc_listCustomerId.ManageDelay = false;
            SAL_mcc_listCustomerId.Size = new Size(640, 180);
            SAL_mcc_listCustomerId.AllowEdit = true;
            SAL_mcc_listCustomerId.FocusTextBoxAfterSelection = false;
        }

        /// <summary>
        /// The invoice filter is rebuilt after the customer is filled in, because its customer
        /// clause reads SAL_mccCustomerId.Text. The price source is stored before
        /// SAL_reset_priceSource and SAL_RecalcWhenChangePriceSource run.
        /// </summary>
        private void SAL_mcc_listCustomerId_AutoCompleteSelected()
        {
            SAL_fill_customer_info();
            SAL_setTo_default_allPrice();

            // AUTO RELOAD INVOICE LIST
            SAL_mcc_listInvoiceNo.SqlWhereText = SAL_get_invoice_filter_sql_where(SAL_InvoiceFilterMode1[SAL_pageNumber]);

            // GET INFO CUSTOMER SELLING WHOLE PRICE
            DTO_Customer DTO_Customer = new DTO_Customer();
            DTO_Customer.Connection = NewDbConnection();
            DTO_Customer.dbOpen();
            // Stored under the current page's slot and looked up by that page's SAL_fvmCustomerId
            // entry.
            SAL_fvmPriceSource[SAL_pageNumber] = DTO_Customer.GetPriceSourceType(SAL_fvmCustomerId[SAL_pageNumber]);
            DTO_Customer.dbClose();

            // SAVE AUTO SET  DEFAULT CUSTOMER  ID
            if (SAL_tsmiAutoSetDefaultCustomer.Checked)
            {
                // Saves the chosen customer as the default, then refreshes the menu text to show
                // the value now stored.
                SAL_save_comSetting_DefaultCustomerId();
                SAL_tsmiSetToDefaultCustomer.Text = "ตั้งเป็นรหัสลูกค้าเริ่มต้น (ค่าที่ตั้งไว้ " + SAL_get_default_customer_id() + ")";
            }

            SAL_reset_priceSource();
            SAL_RecalcWhenChangePriceSource();

            SAL_goto_enter_by_field();
        }

        private void SAL_finalset_mccCustomerId()
        {
            this.Controls.Add(SAL_mcc_listCustomerId);
        }

        /* CUSTOMER NAME LIST */
        private void SAL_build_atcCustomerName()
        {
            // Uses the same join, suppression filter and columns as the id list, but searches by
            // customer name, shows the name column and does not require matches to start at the
            // first character.
            float[] columnWidth = new float[] { 20, 50, 15, 15 };

            string[] atcTable = new string[] { "sal_customer", "sys_person" };
            string[] atcJoinField = new string[] { "customer_id", "person_id" };
            JoinType[] atcJoinType = new JoinType[] { JoinType.Inner };

            string[] atcFields = DTO_Customer.GetCustomerFilterFieldList();
            string atcWords = "NOT b.is_suppress";
            string[] atcSearchFields = new string[] { "customer_name" };
            string[] atcKeyFields = new string[] { DTO_Customer.GetFullSearchField() };

            SAL_atc_listCustomerName = new CTL_AutoComplete(ref SAL_atcCustomerName, atcTable, atcJoinField, atcJoinType, atcFields, atcWords, atcSearchFields, atcKeyFields);
            SAL_atc_listCustomerName.ColumnsFillWeight = columnWidth;
            SAL_atc_listCustomerName.ColumnHeaders = new string[] { "รหัสสมาชิก", "ชื่อ-นามสกุล-ชื่อเล่น", "โทรศัพท์", "มือถือ" };
            SAL_atc_listCustomerName.AutoCompleteSelected += new AutoCompleteSelectedHandler(SAL_atc_listCustomerName_AutoCompleteSelected);
            SAL_atc_listCustomerName.SearchMatch += new SearchMatchHandler(SAL_atc_listCustomerName_SearchMatch);
            SAL_atc_listCustomerName.SearchNotMatch += new SearchNotMatchHandler(SAL_atc_listCustomerName_SearchNotMatch);
            SAL_atc_listCustomerName.ExtendedKeyFound += new ExtendedKeyFoundHandler(SAL_atc_listCustomerName_ExtendedKeyFound);
            SAL_atc_listCustomerName.DisplayedColumnIndex = 1;
            SAL_atc_listCustomerName.ManageDelay = true;
            SAL_atc_listCustomerName.Size = new Size(640, 180);
            SAL_atc_listCustomerName.FocusTextBoxAfterSelection = false;
            SAL_atc_listCustomerName.SearchFromFirstChar = false;

            string searchTable = "sys_person";
            string searchField = "barcode";
            string[] returnField = new string[] { "person_id" };
            // Adds a barcode lookup on sys_person that returns person_id, within the customer
            // barcode length range from APP_Config.
            SAL_atc_listCustomerName.ExtendSearch(APP_Config.CustomerBarcodeMinLength, APP_Config.CustomerBarcodeMaxLength, searchTable, searchField, returnField);
        }

        /// <summary>
        /// SAL_set_format_mccCustomer gets true here and false on a match; the go-to-customer
        /// button is hidden in both cases and shown again only after a name is selected.
        /// </summary>
        private void SAL_atc_listCustomerName_SearchNotMatch()
        {
            SAL_set_format_mccCustomer(true);
            SAL_imbGotoCustomer.Visible = false;
        }

        private void SAL_atc_listCustomerName_SearchMatch()
        {
            SAL_set_format_mccCustomer(false);
            SAL_imbGotoCustomer.Visible = false;
        }

        private void SAL_atc_listCustomerName_ExtendedKeyFound(ExtendedKeyFoundArgs e)
        {
            // Acts only when the barcode lookup returned at least one value. The first value, a
            // person_id, is written into the customer-id box and the id list is turned off, then
            // the same sequence as the id handler runs.
            if (e.ExtendedReturnValues.Length > 0)
            {
                SAL_mccCustomerId.Text = e.ExtendedReturnValues[0];
                SAL_mcc_listCustomerId.Off();

                SAL_fill_customer_info();
                SAL_setTo_default_allPrice();

                // AUTO RELOAD INVOICE LIST
                SAL_mcc_listInvoiceNo.SqlWhereText = SAL_get_invoice_filter_sql_where(SAL_InvoiceFilterMode1[SAL_pageNumber]);

                // GET INFO CUSTOMER SELLING WHOLE PRICE
                DTO_Customer DTO_Customer = new DTO_Customer();
                DTO_Customer.Connection = NewDbConnection();
                DTO_Customer.dbOpen();
                SAL_fvmPriceSource[SAL_pageNumber] = DTO_Customer.GetPriceSourceType(SAL_fvmCustomerId[SAL_pageNumber]);
                DTO_Customer.dbClose();

                // SAVE AUTO SET  DEFAULT CUSTOMER  ID
                if (SAL_tsmiAutoSetDefaultCustomer.Checked)
                {
                    SAL_save_comSetting_DefaultCustomerId();
                    SAL_tsmiSetToDefaultCustomer.Text = "ตั้งเป็นรหัสลูกค้าเริ่มต้น (ค่าที่ตั้งไว้ " + SAL_get_default_customer_id() + ")";
                }

                SAL_reset_priceSource();
                SAL_RecalcWhenChangePriceSource();

                SAL_goto_enter_by_field();
            }
        }

        /// <summary>
        /// Same sequence as selecting by id, except that it also shows SAL_imbGotoCustomer, which
        /// the match and not-match handlers hide.
        /// </summary>
        private void SAL_atc_listCustomerName_AutoCompleteSelected()
        {
            SAL_fill_customer_info();
            SAL_setTo_default_allPrice();

            // AUTO RELOAD INVOICE LIST
            SAL_mcc_listInvoiceNo.SqlWhereText = SAL_get_invoice_filter_sql_where(SAL_InvoiceFilterMode1[SAL_pageNumber]);

            // GET INFO CUSTOMER SELLING WHOLE PRICE
            DTO_Customer DTO_Customer = new DTO_Customer();
            DTO_Customer.Connection = NewDbConnection();
            DTO_Customer.dbOpen();
            SAL_fvmPriceSource[SAL_pageNumber] = DTO_Customer.GetPriceSourceType(SAL_fvmCustomerId[SAL_pageNumber]);
            DTO_Customer.dbClose();

            // SAVE AUTO SET  DEFAULT CUSTOMER  ID
            if (SAL_tsmiAutoSetDefaultCustomer.Checked)
            {
                SAL_save_comSetting_DefaultCustomerId();
                SAL_tsmiSetToDefaultCustomer.Text = "ตั้งเป็นรหัสลูกค้าเริ่มต้น (ค่าที่ตั้งไว้ " + SAL_get_default_customer_id() + ")";
            }

            SAL_imbGotoCustomer.Visible = true;
            SAL_reset_priceSource();
            SAL_RecalcWhenChangePriceSource();

            SAL_goto_enter_by_field();
        }

        private void SAL_finalset_atcCustomerName()
        {
            // Links the name list to the customer-id box, with action mode 0 and the id list as
            // the opposite list. This needs both SAL_build_mccCustomerId and
            // SAL_build_atcCustomerName to have run first.
            TextBox[] targetControl = new TextBox[] { SAL_mccCustomerId };
            int[] targetActionMode = new int[] { 0 };
            CTL_AutoComplete[] targetControlOppositeList = new CTL_AutoComplete[] { SAL_mcc_listCustomerId };
            SAL_atc_listCustomerName.SetTarget(targetControl, targetActionMode, targetControlOppositeList);

            this.Controls.Add(SAL_atc_listCustomerName);
        }

        /* CUSTOM UNIVERSAL SEARCH LIST  */
        private void SAL_build_cacUniversalSearch()
        {
            // Weights for the item code, trade name and generic name columns.
            float[] columnWidth = new float[] { 20, 42, 38 };

            string[] cacTable = new string[] { "inv_item", "inv_gen_name" };
            string[] cacJoinField = new string[] { "generic_name_id", "generic_name_id" };
            // A left join, so items with no generic name record are still listed, with that column
            // empty.
            JoinType[] cacJoinType = new JoinType[] { JoinType.Left };

            string[] cacFields = new string[] { "a.item_code", "a.trade_name", "b.generic_name" };
            string cacWords = "(NOT a.is_suppress)";
            // Searching compares against the item code in upper case.
            string[] cacSearchFields = new string[] { "UPPER(a.item_code)" };
            string[] cacKeyFields = new string[] { "a.item_code", "a.trade_name", "b.generic_name" };
            SAL_cac_listUniversalSearch = new CTL_AutoComplete(ref SAL_cacUniversalSearch, cacTable, cacJoinField, cacJoinType, cacFields, cacWords, cacSearchFields, cacKeyFields);
            SAL_cac_listUniversalSearch.ColumnsFillWeight = columnWidth;
            SAL_cac_listUniversalSearch.AutoCompleteSelected += new AutoCompleteSelectedHandler(SAL_cacUniversalSearch_AutoCompleteSelected);
            SAL_cac_listUniversalSearch.ExtendedKeyFound += new ExtendedKeyFoundHandler(SAL_cacUniversalSearch_ExtendedKeyFound);
            SAL_cac_listUniversalSearch.DisplayedColumnIndex = 1;
            SAL_cac_listUniversalSearch.ManageDelay = true;
            SAL_cac_listUniversalSearch.ColumnHeaders = new string[] { "รหัสสินค้า", "ชื่อทางการค้า", "ชื่อสามัญ" };
            SAL_cac_listUniversalSearch.SearchFromFirstChar = false;
            SAL_cac_listUniversalSearch.FocusTextBoxAfterSelection = false;

            // A barcode on an item unit resolves to both the item code and the unit id.
            string searchTable = "inv_item_unit_data";
            string searchField = "barcode";
            string[] returnField = new string[] { "item_code", "unit_id" };
            SAL_cac_listUniversalSearch.ExtendSearch(APP_Config.ItemBarcodeMinLength, APP_Config.ItemBarcodeMaxLength, searchTable, searchField, returnField);
            SAL_cac_listUniversalSearch.Size = new Size(700, 260);
        }
    }
}
