/*
 * Runs a point-of-sale screen. On load it builds two autocomplete lookups over the item and
 * customer text boxes and defines the sale grid's columns; once shown it writes the clock and a
 * candidate invoice number into labels. Those labels, with lbCustomerId, hold the sale's working
 * state: picking or scanning a customer writes its id to lbCustomerId, and a scanned item then
 * opens one transaction that inserts the invoice header from the label values. The
 * invoiceInputModeNew flag records that a header insert has succeeded, so later scans skip it.
 * Each database step opens its own connection and closes it before returning.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    public partial class FormSimPOS : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Created in build_cacItem and added to the form in finalset_cacItem, so it stays null
        /// until Load has run both.
        /// </summary>
        CTL_AutoComplete cacListItem;
        CTL_AutoComplete cacListCustomer;

        /// <summary>
        /// Stays true until a header insert in cacListItem_ExtendedKeyFound succeeds; after that,
        /// scans no longer insert a header for this form instance.
        /// </summary>
        private bool invoiceInputModeNew = true;
        /// <summary>
        /// Reads and writes the same flag that ToggleSize flips, so setting it changes which size
        /// the next toggle picks but does not resize the window by itself.
        /// </summary>
        public bool Fullscreen
        {
            get { return fullscreen; }
            set { fullscreen = value; }
        }

        public FormSimPOS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each build method must run before its finalset partner, because finalset adds to
        /// Controls the lookup object that build creates; the customer finalset also binds
        /// lbCustomerId as the lookup's target.
        /// </summary>
        private void FormSimPOS_Load(object sender, EventArgs e)
        {
            build_cacItem();
            finalset_cacItem();

            build_cacCustomer();
            finalset_cacCustomer();

            set_dgvSaleList();
        }

        /// <summary>
        /// Fills both labels before enabling the timer, so they show values from the first paint;
        /// after this the timer refreshes only the clock, and the invoice number keeps the value
        /// fetched here.
        /// </summary>
        private void FormSimPOS_Shown(object sender, EventArgs e)
        {
            lbSaleDateTime.Text = GetDateTimeString();
            lbInvoiceNo.Text = GetNewInvoiceNo();

            timerSaleDateTime.Enabled = true;
        }

        /// <summary>
        /// Restores a bordered, resizable window at 1024x768; the state is set to Normal first so
        /// the new size applies to the visible window.
        /// </summary>
        private void SizeNormal()
        {
            WindowState = FormWindowState.Normal;
            FormBorderStyle = FormBorderStyle.Sizable;
            Size = new Size(1024, 768);
        }

        /// <summary>
        /// The border is removed before maximizing so the maximized window has no title bar or
        /// frame.
        /// </summary>
        private void SizeMaximize()
        {
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Starts true, so the first toggle after construction calls SizeNormal; the form's
        /// starting size comes from the designer's ClientSize, not from this flag.
        /// </summary>
        private bool fullscreen = true;
        private void ToggleSize()
        {
            // Example: with the flag true, a click calls SizeNormal and sets it false; the next
            // click calls SizeMaximize and sets it true again.
            if (fullscreen)
                SizeNormal();
            else
                SizeMaximize();

            fullscreen = !fullscreen;
        }

        #region labels& calculations
        private string GetDateTimeString()
        {
            return GetDateTimeString(DateTime.Now);
        }

        /// <summary>
        /// Uses a fixed pattern and ChristianCultureInfo, so the text does not change with the
        /// machine's culture. cacListItem_ExtendedKeyFound parses this label back into a DateTime,
        /// so this pattern and that parse must stay in step; HH gives 24-hour time, so 2 pm shows
        /// as 14.
        /// </summary>
        private string GetDateTimeString(DateTime dateTime)
        {
            return dateTime.ToString("dd/MM/yyyy HH:mm:ss", APP_Config.ChristianCultureInfo);
        }

        /// <summary>
        /// Opens a short-lived connection only to ask NewDocNumberXXX for the number it gives for
        /// the sale date; nothing is written. The same call is repeated inside the scan transaction
        /// to check whether the label still holds this value.
        /// </summary>
        private string GetNewInvoiceNo(DateTime saleDate)
        {
            string e = string.Empty;

            DTO_Sal_Invoice sal = new DTO_Sal_Invoice();
            sal.Connection = NewDbConnection();
            sal.dbOpen();

            e = sal.NewDocNumberXXX(saleDate);

            sal.dbClose();
            return e;
        }

        private string GetNewInvoiceNo()
        {
            return GetNewInvoiceNo(DateTime.Now);
        }

        /// <summary>
        /// Does nothing while lbCustomerId is empty. Otherwise it re-reads the customer joined to
        /// sys_person on customer_id = person_id, puts the name into cacCustomer, or clears the box
        /// when no row matches.
        /// </summary>
        private void FillCustomerInfo()
        {
            if (lbCustomerId.Text != string.Empty)
            {
                DTO_Customer cus = new DTO_Customer();
                cus.Connection = NewDbConnection();
                cus.dbOpen();

                string[] table = new string[] { "sys_person" };
                string[] joinField = new string[] { "customer_id", "person_id" };
                JoinType[] joinType = new JoinType[1];
                string[] extendField = DTO_Customer.GetCustomerFilterFieldList();
                int leng = extendField.Length;
                // Grows the shared field list by one slot and appends a.price_source. Example: a
                // 4-field list gives leng 4 and a new length of 5, with price_source at index 4.
                Array.Resize<string>(ref extendField, extendField.Length + 1);
                extendField[leng] = "a.price_source";
                // Single quotes are doubled so an id containing ' stays inside the SQL string
                // literal.
                string filter = "a.customer_id='" + lbCustomerId.Text.Replace("'", "''") + "'";

                DataTable dt = cus.GetJoinDataTable(table, joinField, joinType, extendField, filter);
                if (dt.Rows.Count > 0)
                {
                    cacCustomer.Text = dt.Rows[0]["customer_name"].ToString();
                }
                else
                {
                    cacCustomer.Text = string.Empty;
                }
                // Called once the text has been written, in both the found and not-found branches.
                cacListCustomer.Off();

                cus.dbClose();
            }
        }

        /// <summary>
        /// Looks up the item code and unit for a barcode and inserts one detail row for lbInvoiceNo
        /// with qty 1 and seq_no 0. Lot, owner and location are empty, and every cost, price and
        /// discount field is 0. Only the first matching unit row is used. Returns Insert's result,
        /// or 0 when no unit row has that barcode.
        /// </summary>
        private int AddSaleListRowByBarcode(string barcode)
        {
            int e = 0;
            DTO_ItemUnitData barcodeTable = new DTO_ItemUnitData();
            barcodeTable.Connection = NewDbConnection();
            barcodeTable.dbOpen();

            DTO_ItemUnitData invBarcode = barcodeTable;
            // A null barcode adds nothing between the quotes; any other value has its quotes
            // doubled before it goes into the filter.
            DataTable unitTable = invBarcode.GetDataTable(new string[] { "item_code", "unit_id" }, "barcode='" + (barcode == null ? null : barcode.Replace("'", "''")) + "'");

            if (unitTable.Rows.Count > 0)
            {
                DTO_Sal_InvoiceDetail billDetail = new DTO_Sal_InvoiceDetail();
                billDetail.Connection = NewDbConnection();
                billDetail.dbOpen();

                billDetail.SetValue("invoice_no", lbInvoiceNo.Text);
                billDetail.SetValue("seq_no", 0);
                billDetail.SetValue("item_code", unitTable.Rows[0]["item_code"].ToString());
                billDetail.SetValue("lot_no", "");
                billDetail.SetValue("owner_id", "");
                billDetail.SetValue("loc_id", "");
                billDetail.SetValue("unit_id", unitTable.Rows[0]["unit_id"].ToString());
                billDetail.SetValue("qty", 1);
                billDetail.SetValue("lot_unit_cost", 0);
                billDetail.SetValue("cost", 0);
                billDetail.SetValue("gross_unit_price", 0);
                billDetail.SetValue("gross_amount", 0);
                billDetail.SetValue("row_discount_rate", 0);
                billDetail.SetValue("row_discount", 0);
                billDetail.SetValue("row_discount_mode", 0);
                billDetail.SetValue("bill_discount", 0);
                billDetail.SetValue("net_amount_inc_vat", 0);
                billDetail.SetValue("net_unit_price_inc_vat", 0);
                billDetail.SetValue("net_amount_exc_vat", 0);
                billDetail.SetValue("net_unit_price_exc_vat", 0);

                e = billDetail.Insert();

                billDetail.dbClose();
            }

            barcodeTable.dbClose();
            return e;
        }

        #endregion

        #region Control - Event handler methods

        private void btToggleWindow_Click(object sender, EventArgs e)
        {
            ToggleSize();
        }

        /// <summary>
        /// ShowDialog blocks until the list closes. Dispose is then called because a form shown
        /// modally is hidden, not disposed, when it is closed.
        /// </summary>
        private void pbxInvoiceList_Click(object sender, EventArgs e)
        {
            ListInvoice list = new ListInvoice();
            list.Location = new Point(0, 0);
            list.ShowDialog();
            list.Dispose();
        }

        /// <summary>
        /// Fires every 1000 ms once Shown enables the timer. The invoice date on the next scan is
        /// parsed from this text, so it lags the real time by at most about one tick.
        /// </summary>
        private void timerSaleDateTime_Tick(object sender, EventArgs e)
        {
            lbSaleDateTime.Text = GetDateTimeString();
        }
        #endregion

        #region autocomplete

        #region Item
        /// <summary>
        /// Sets up the item lookup over inv_item (alias a), left-joined to inv_gen_name (alias b)
        /// on generic_name_id, and hides items where is_suppress is set. Typed text is matched
        /// against the upper-cased item code. Three columns show code, trade name and generic name,
        /// weighted 20:42:38. A barcode search on inv_item_unit_data.barcode is registered with the
        /// configured minimum and maximum lengths; it returns item_code and unit_id.
        /// </summary>
        private void build_cacItem()
        {
            float[] columnsFillWeight = new float[] { 20.0f, 42.0f, 38.0f };

            string[] dtUse = new string[] { "inv_item", "inv_gen_name" };
            string[] joinFiled = new string[] { "generic_name_id", "generic_name_id" };
            JoinType[] jt = new JoinType[] { JoinType.Left };
            string[] field = new string[] { "a.item_code", "a.trade_name", "b.generic_name" };
            string[] sourceFilterField = new string[] { "UPPER(a.item_code)" };
            string[] displayFilterField = new string[] { "a.item_code", "a.trade_name", "b.generic_name" };

            cacListItem = new CTL_AutoComplete(ref cacItem,
                                            dtUse,
                                            joinFiled,
                                            jt,
                                            field,
                                            "(NOT a.is_suppress)",
                                            sourceFilterField,
                                            displayFilterField);
            cacListItem.ColumnsFillWeight = columnsFillWeight;
            cacListItem.AutoCompleteSelected += cacListItem_AutoCompleteSelected;
            cacListItem.ExtendedKeyFound += cacListItem_ExtendedKeyFound;
            cacListItem.DisplayedColumnIndex = 1;
            cacListItem.ManageDelay = true;
            cacListItem.ColumnHeaders = new string[] { "รหัสสินค้า", "ชื่อทางการค้า", "ชื่อสามัญ" };
            cacListItem.SearchFromFirstChar = false;
            cacListItem.FocusTextBoxAfterSelection = false;

            string bTable = "inv_item_unit_data";
            string bField = "barcode";
            string[] bSourceFields = new string[] { "item_code", "unit_id" };
            cacListItem.ExtendSearch(APP_Config.ItemBarcodeMinLength,
                                    APP_Config.ItemBarcodeMaxLength,
                                    bTable,
                                    bField,
                                    bSourceFields);

            cacListItem.Size = new Size(700, 260);
        }

        /// <summary>
        /// Handles an item found through the extended barcode search. The connection and
        /// transaction are opened only when TestCustomerId accepts lbCustomerId. While
        /// invoiceInputModeNew is true, the invoice header is inserted first. The item box is
        /// cleared in every case, so the next scan starts empty; the values carried in e are not
        /// read here.
        /// </summary>
        private void cacListItem_ExtendedKeyFound(ExtendedKeyFoundArgs e)
        {
            bool successFlag = true;

            DTO_Customer cus = new DTO_Customer();
            cus.Connection = NewDbConnection();
            cus.dbOpen();

            if (cus.TestCustomerId(lbCustomerId.Text, true))
            {
                NpgsqlConnection connection = NewDbConnection();
                NpgsqlTransaction transaction;
                connection.Open();
                transaction = connection.BeginTransaction();

                try
                {
                    if (invoiceInputModeNew)
                    {
                        DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
                        invoice.Connection = connection;
                        invoice.SetTransaction(transaction);

                        // Parses the clock label rather than reading DateTime.Now, so the number
                        // is derived from the date shown on screen; selling_date below still takes
                        // the current time.
                        DateTime invoiceDate = UTIL_Data.ToDateTime(lbSaleDateTime.Text);

                        // If the label still shows the value NewDocNumberXXX gives for this date,
                        // it is replaced inside the transaction by NewDocNumber's result before
                        // the header is written. A label that already differs is kept as it is.
                        if (lbInvoiceNo.Text == invoice.NewDocNumberXXX(invoiceDate))
                        {
                            lbInvoiceNo.Text = invoice.NewDocNumber(invoiceDate);
                        }
                        invoice.SetValue("invoice_no", lbInvoiceNo.Text);
                        invoice.SetValue("customer_id", lbCustomerId.Text);
                        invoice.SetValue("selling_date", DateTime.Now);
                        invoice.SetValue("user_id", APP_Config.UserId);
                        invoice.SetValue("client_id", APP_Config.ClientId);

                        // An Insert result of 0 or less marks failure. That leaves
                        // invoiceInputModeNew true, so the next scan tries the header again, and
                        // it leads to the rollback below.
                        if (invoice.Insert() > 0)
                        {
                            this.invoiceInputModeNew = false;
                        }
                        else
                        {
                             successFlag = false;
                        }
                    }

                    if (successFlag)
                    {
                        VO_Sale voSale = new VO_Sale();
                        voSale.Connection = connection;
                        voSale.SetTransaction(transaction);
                    }
                }
                catch
                {
                    // Any exception thrown inside the try ends as a rollback instead of reaching
                    // the UI.
                    successFlag = false;
                }

                // Commits only when every step succeeded; the connection is closed after either
                // outcome.
                if (successFlag) transaction.Commit(); else transaction.Rollback();
                connection.Close();
            }
            cus.dbClose();

            cacItem.Text = string.Empty;
        }

        private void cacListItem_AutoCompleteSelected()
        {
        }

        /// <summary>
        /// Added to the form's own Controls, not to splitContainer1.Panel1 where cacItem sits.
        /// </summary>
        private void finalset_cacItem()
        {
            Controls.Add(cacListItem);
        }
        #endregion

        #region Customer
        /// <summary>
        /// Sets up the customer lookup over sal_customer joined to sys_person on customer_id =
        /// person_id, excluding rows where b.is_suppress is set. Typed text is matched on
        /// customer_name, and the field list comes from DTO_Customer. Four columns are weighted
        /// 20:50:15:15. A barcode search on sys_person.barcode returns person_id, which
        /// cacListCustomer_ExtendedKeyFound uses as the customer id.
        /// </summary>
        private void build_cacCustomer()
        {
            float[] columnsFillWeight = new float[] { 20.0f, 50.0f, 15.0f, 15.0f };

            string[] dtUse = new string[] { "sal_customer", "sys_person" };

            string[] joinFiled = new string[] { "customer_id", "person_id" };
            // The single join type is left at the enum's default value.
            JoinType[] jt = new JoinType[1];
            string[] field = DTO_Customer.GetCustomerFilterFieldList();

            string filter = "NOT b.is_suppress";

            string[] sourceFilterField = new string[] { "customer_name" };
            string[] displayFilterField = new string[] { DTO_Customer.GetProperCustomerNameField() };

            cacListCustomer = new CTL_AutoComplete(ref cacCustomer,
                                                dtUse,
                                                joinFiled,
                                                jt,
                                                field,
                                                filter,
                                                sourceFilterField,
                                                displayFilterField);
            cacListCustomer.ColumnsFillWeight = columnsFillWeight;
            cacListCustomer.ColumnHeaders = new string[] { "รหัสสมาชิก", "ชื่อ-นามสกุล-ชื่อเล่น", "โทรศัพท์", "มือถือ" };
            cacListCustomer.AutoCompleteSelected += cacListCustomer_AutoCompleteSelected;
            cacListCustomer.ExtendedKeyFound += cacListCustomer_ExtendedKeyFound;
            cacListCustomer.DisplayedColumnIndex = 1;
            cacListCustomer.ManageDelay = true;
            cacListCustomer.Size = new Size(640, 180);
            cacListCustomer.FocusTextBoxAfterSelection = false;
            cacListCustomer.SearchFromFirstChar = false;

            string bTable = "sys_person";
            string bField = "barcode";
            string[] bSourceFields = new string[] { "person_id" };
            cacListCustomer.ExtendSearch(APP_Config.CustomerBarcodeMinLength,
                                        APP_Config.CustomerBarcodeMaxLength,
                                        bTable,
                                        bField,
                                        bSourceFields);
        }

        /// <summary>
        /// An empty result leaves the customer and the focus unchanged. Otherwise only the first
        /// value is used: it goes to lbCustomerId, FillCustomerInfo loads the name from the
        /// database, and focus moves to the item box for scanning.
        /// </summary>
        private void cacListCustomer_ExtendedKeyFound(ExtendedKeyFoundArgs e)
        {
            if (e.ExtendedReturnValues.Length > 0)
            {
                lbCustomerId.Text = e.ExtendedReturnValues[0];
                FillCustomerInfo();

                cacItem.Focus();
            }
        }

        /// <summary>
        /// lbCustomerId is filled through the target bound in finalset_cacCustomer, so this handler
        /// only moves focus on to item entry.
        /// </summary>
        private void cacListCustomer_AutoCompleteSelected()
        {
            cacItem.Focus();
        }
        private void finalset_cacCustomer()
        {
            // Binds lbCustomerId to field 0 of the selected row, the first of the lookup's
            // columns.
            Label[] labelList = new Label[] { lbCustomerId };
            int[] fieldNo = new int[] { 0 };

            cacListCustomer.SetTarget(labelList, fieldNo);

            Controls.Add(cacListCustomer);
        }

        #endregion
        #endregion

        #region dataGridView
        /// <summary>
        /// Builds the sale grid's 16 columns by hand. With AutoGenerateColumns off, a bound source
        /// shows only these columns. In Fill mode, width is shared by FillWeight, so itemCode at
        /// 120 is three times as wide as seqNo at 40. The image columns use AllCellsExceptHeader,
        /// which keeps them out of that sharing.
        /// </summary>
        private void set_dgvSaleList()
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();

            //header
            dgvSaleList.AutoGenerateColumns = false;
            dgvSaleList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dgvSaleList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvSaleList.EnableHeadersVisualStyles = false;
            dgvSaleList.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            dgvSaleList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //border
            dgvSaleList.RowHeadersVisible = false;
            dgvSaleList.BorderStyle = BorderStyle.Fixed3D;
            dgvSaleList.CellBorderStyle = DataGridViewCellBorderStyle.Raised;

            //behavior
            dgvSaleList.AllowUserToAddRows = false;
            dgvSaleList.AllowUserToDeleteRows = false;
            dgvSaleList.AllowUserToOrderColumns = false;
            dgvSaleList.AllowUserToResizeRows = false;
            dgvSaleList.MultiSelect = false;
            dgvSaleList.SelectionMode = DataGridViewSelectionMode.CellSelect;

            //forecolor & background color
            dgvSaleList.DefaultCellStyle.BackColor = Color.White;
            dgvSaleList.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
            dgvSaleList.DefaultCellStyle.ForeColor = Color.Black;
            dgvSaleList.AlternatingRowsDefaultCellStyle.ForeColor = Color.Black;

            // hidden
            DataGridViewTextBoxColumn invoiceDetailId = helper.CreateDgvTextBoxColumn("invoiceDetailId",
                                                                               "invoice_detail_id",
                                                                               "");
            invoiceDetailId.ReadOnly = true;
            invoiceDetailId.Visible = false;

            DataGridViewTextBoxColumn ownerId = helper.CreateDgvTextBoxColumn("ownerId",
                                                                               "owner_id",
                                                                               "รหัสเจ้าของ");
            ownerId.ReadOnly = true;
            ownerId.Visible = false;

            // seq no
            DataGridViewTextBoxColumn seqNo = helper.CreateDgvTextBoxColumn("seqNo",
                                                                               "seq_no",
                                                                               "");
            seqNo.ReadOnly = true;
            seqNo.FillWeight = 40;
            seqNo.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            seqNo.CellTemplate.Style.ForeColor = Color.Green;

            // isSetButton            
            DataGridViewImageColumn isSetButton = helper.CreateDgvImageColumn("isSetButton",
                                                                               "ชุด");
            isSetButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            
            // isSet            
            DataGridViewTextBoxColumn isSet = helper.CreateDgvTextBoxColumn("isSet",
                                                                               "",
                                                                               "");
            isSet.Visible = false;

            // itemCode
            DataGridViewTextBoxColumn itemCode = helper.CreateDgvTextBoxColumn("itemCode",
                                                                               "item_code",
                                                                               "รหัสสินค้า");
            itemCode.ReadOnly = true;
            itemCode.FillWeight = 120;

            // tradeName
            DataGridViewTextBoxColumn tradeName = helper.CreateDgvTextBoxColumn("tradeName",
                                                                               "trade_name",
                                                                               "ชื่อการค้า");
            tradeName.ReadOnly = true;
            tradeName.FillWeight = 180;

            // lotNo
            DataGridViewTextBoxColumn lotNo = helper.CreateDgvTextBoxColumn("lotNo",
                                                                               "lot_no",
                                                                               "หมายเลขล็อต");
            lotNo.ReadOnly = false;
            lotNo.FillWeight = 150;

            // qty
            DataGridViewTextBoxColumn qty = helper.CreateDgvTextBoxColumn("qty",
                                                                               "qty",
                                                                               "จำนวน");
            qty.ReadOnly = false;
            qty.FillWeight = 85;
            qty.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // unit
            DataGridViewTextBoxColumn unit = helper.CreateDgvTextBoxColumn("unit",
                                                                               "unit_desc",
                                                                               "หน่วย");
            unit.ReadOnly = false;
            unit.FillWeight = 90;
            unit.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // unitPrice
            DataGridViewTextBoxColumn unitPrice = helper.CreateDgvTextBoxColumn("unitPrice",
                                                                               "unit_price",
                                                                               "ราคา/หน่วย");
            unitPrice.ReadOnly = false;
            unitPrice.FillWeight = 120;
            unitPrice.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // amount
            DataGridViewTextBoxColumn amount = helper.CreateDgvTextBoxColumn("amount",
                                                                               "amount",
                                                                               "รวมเงิน");
            amount.ReadOnly = true;
            amount.FillWeight = 100;
            amount.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // rowDiscount
            DataGridViewTextBoxColumn rowDiscount = helper.CreateDgvTextBoxColumn("rowDiscount",
                                                                               "row_discount",
                                                                               "ลด");
            rowDiscount.ReadOnly = false;
            rowDiscount.FillWeight = 80;
            rowDiscount.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            rowDiscount.CellTemplate.Style.ForeColor = Color.Red;

            // rowNetAmount
            DataGridViewTextBoxColumn rowNetAmount = helper.CreateDgvTextBoxColumn("rowNetAmount",
                                                                               "",
                                                                               "สุทธิ");
            rowNetAmount.ReadOnly = true;
            rowNetAmount.FillWeight = 95;
            rowNetAmount.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            rowNetAmount.CellTemplate.Style.ForeColor = Color.Blue;

            // delete
            DataGridViewImageColumn delete = helper.CreateDgvImageColumn("delete",
                                                                         "ลบ");
            delete.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;

            // printLabel
            DataGridViewImageColumn printLabel = helper.CreateDgvImageColumn("printLabel",
                                                                               "");
            printLabel.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;

            // Add order sets the left-to-right order and the column indices. Hidden columns still
            // take an index, so invoiceDetailId is index 0 and seqNo is index 2.
            dgvSaleList.Columns.Add(invoiceDetailId);
            dgvSaleList.Columns.Add(ownerId);
            dgvSaleList.Columns.Add(seqNo);
            dgvSaleList.Columns.Add(isSetButton);
            dgvSaleList.Columns.Add(isSet);
            dgvSaleList.Columns.Add(itemCode);
            dgvSaleList.Columns.Add(tradeName);
            dgvSaleList.Columns.Add(lotNo);
            dgvSaleList.Columns.Add(qty);
            dgvSaleList.Columns.Add(unit);
            dgvSaleList.Columns.Add(unitPrice);
            dgvSaleList.Columns.Add(amount);
            dgvSaleList.Columns.Add(rowDiscount);
            dgvSaleList.Columns.Add(rowNetAmount);
            dgvSaleList.Columns.Add(delete);
            dgvSaleList.Columns.Add(printLabel);
        }

        private void reload_dgvSaleList()
        {
        }

        #endregion

    }
}
