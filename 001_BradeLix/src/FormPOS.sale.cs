using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

// Modules NameSpace

// Microsoft Office NameSpace


namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        private decimal SAL_get_net_amount_inc_vat()
        {
            return UTIL_Data.ToDecimal(SAL_tbxNetAmountIncVat.Text);
        }

        /// <summary>
        /// Returns true only when the bill discount box parses to an amount strictly above zero;
        /// zero or a negative value gives false.
        /// </summary>
        private bool SAL_has_billDiscount()
        {
            bool ans = false;

            decimal billDiscount = UTIL_Data.ToDecimal(SAL_tbxBillDiscountAmount.Text);

            if (billDiscount > 0m)
                ans = true;

            return ans;
        }

        /// <summary>
        /// Returns the raw text of the item-code autocomplete box as typed, with no trimming or
        /// lookup.
        /// </summary>
        private string SAL_get_item_code()
        {
            return SAL_atcItemCode.Text;
        }

        private string SAL_get_trade_name()
        {
            return SAL_atcTradeName.Text;
        }

        /// <summary>
        /// Yields an empty string when the helper reports no selected lot row; otherwise it returns
        /// the lotNo cell of SelectedRows[0] as text, so with several rows selected only that first
        /// entry counts.
        /// </summary>
        private string SAL_get_selected_lot_no()
        {
            string ans = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref SAL_dgvLotList, "lotNo"))
            {
                ans = SAL_dgvLotList.SelectedRows[0].Cells["lotNo"].Value.ToString();
            }

            return ans;
        }

        /// <summary>
        /// Returns the isEnable flag of the first selected lot row, converted through
        /// UTIL_Data.ToBoolean, and false when nothing is selected. The selection check is made
        /// against the ownerId column, while the value is read from isEnable.
        /// </summary>
        private bool SAL_get_selected_dgvLotList_isEnable()
        {
            bool ans = false;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref SAL_dgvLotList, "ownerId"))
            {
                ans = UTIL_Data.ToBoolean(SAL_dgvLotList.SelectedRows[0].Cells["isEnable"].Value);
            }

            return ans;
        }

        /// <summary>
        /// Like the lot-number getter, this depends on the helper's selection check. It also tests
        /// the ownerId cell for null before calling ToString, so a selected row with no owner gives
        /// an empty string.
        /// </summary>
        private string SAL_get_selected_owner_id()
        {
            string ans = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref SAL_dgvLotList, "ownerId"))
            {
                if (SAL_dgvLotList.SelectedRows[0].Cells["ownerId"].Value != null)
                {
                    ans = SAL_dgvLotList.SelectedRows[0].Cells["ownerId"].Value.ToString();
                }
            }

            return ans;
        }

        /// <summary>
        /// Takes the location id from the selected lot row. SAL_get_loc_id below reads the location
        /// box on the form instead, so the two can return different values.
        /// </summary>
        private string SAL_get_selected_loc_id()
        {
            string ans = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref SAL_dgvLotList, "lotNo"))
            {
                ans = SAL_dgvLotList.SelectedRows[0].Cells["locId"].Value.ToString();
            }

            return ans;
        }


        private string SAL_get_loc_id()
        {
            return SAL_mccLoc.Text;
        }

        /// <summary>
        /// Falls back to an empty string whenever the unit combo has no SelectedValue, for example
        /// before it is bound or when nothing is picked.
        /// </summary>
        private string SAL_get_unit_id()
        {
            if (SAL_cboUnit.SelectedValue != null)
                return SAL_cboUnit.SelectedValue.ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Parses the available-quantity box text, so the result is whatever was last written
        /// there, not a fresh stock query.
        /// </summary>
        private decimal SAL_get_avail()
        {
            return UTIL_Data.ToDecimal(SAL_tbxAvail.Text);
        }

        private decimal SAL_get_qty()
        {
            return UTIL_Data.ToDecimal(SAL_tbxQty.Text);
        }

        /// <summary>
        /// Opens a new connection, asks the invoice-detail DTO for the total cost of the current
        /// invoice number, and closes the connection again. Each call pays for its own open and
        /// close.
        /// </summary>
        private decimal SAL_get_calc_totalcost()
        {
            decimal ans = 0m;

            DTO_Sal_InvoiceDetail invoiceDetail = new DTO_Sal_InvoiceDetail();
            invoiceDetail.Connection = NewDbConnection();
            invoiceDetail.dbOpen();

            ans = invoiceDetail.GetTotalCost(SAL_get_invoice_no());

            invoiceDetail.dbClose();

            return ans;
        }

        /// <summary>
        /// Follows the same open-query-close pattern as the cost total, but returns the sum that
        /// GetTotalGrossAmount reports for the current invoice number.
        /// </summary>
        private decimal SAL_get_calc_totalamount()
        {
            decimal ans = 0m;

            DTO_Sal_InvoiceDetail invoiceDetail = new DTO_Sal_InvoiceDetail();
            invoiceDetail.Connection = NewDbConnection();
            invoiceDetail.dbOpen();

            ans = invoiceDetail.GetTotalGrossAmount(SAL_get_invoice_no());

            invoiceDetail.dbClose();

            return ans;
        }

        /// <summary>
        /// Reads the PosAutoNewInvoice company setting for APP_Config.ClientId as a boolean on
        /// every call. A changed setting therefore takes effect on the next call without reopening
        /// the form.
        /// </summary>
        private bool SAL_get_autoNewInvoice()
        {
            bool ans = false;

            DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
            comSetting.Connection = NewDbConnection();
            comSetting.dbOpen();

            ans = comSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosAutoNewInvoice);

            comSetting.dbClose();

            return ans;
        }




        /// <summary>
        /// Builds the goods-return number dropdown over the goods-return table alone. It shows the
        /// GR number, the customer id and a computed status text that is filled only when gr_status
        /// is 'P' in any letter case and blank otherwise. Rows are grouped by GR number and sorted
        /// descending on it, and the filter text is taken from GRT_get_gr_filter_sql_where once, at
        /// build time.
        /// </summary>
        private void GRT_build_mccGrNo()
        {
            // There is one fill weight per value field. 140:80:80 gives the GR number column about
            // 47% of the width (140 out of 300).
            float[] columnsFillWeight = new float[]{140f, 80f, 80f};

            // สำหรับกรณี query ตารางใดตารางหนึ่งเพียงตารางเดียว
            string[] selectFieldsFrom = { DTO_GoodsReturn.TABLE_NAME };
            // The third field is a raw SQL CASE expression with its own alias rather than a DTO
            // column constant. It only compares against 'P', so every other status shows an empty
            // cell.
            string[] valueFields = { DTO_GoodsReturn.GR_NO, DTO_GoodsReturn.CUSTOMER_ID, 
                                     "CASE WHEN UPPER(gr_status)='P' THEN 'บันทึกแล้ว' ELSE '' END AS status_text" };
            string sqlWhere = GRT_get_gr_filter_sql_where();

            string[] sortFields = { DTO_GoodsReturn.GR_NO };
            string[] groupByFields = { DTO_GoodsReturn.GR_NO };

            // built MultiColumnsComboBox
            GRT_mcc_listGrNo = new CTL_MultiColumnsComboBox(
                    ref GRT_mccGrNo, selectFieldsFrom, valueFields, sqlWhere, groupByFields,
            SortDirection.Descending, sortFields);

            GRT_mcc_listGrNo.ColumnsFillWeight = columnsFillWeight;
            // Selecting an entry runs GRT_mcc_listGrNo_AutoCompleteSelected, which loads the
            // chosen return into the form.
            GRT_mcc_listGrNo.AutoCompleteSelected += new AutoCompleteSelectedHandler(GRT_mcc_listGrNo_AutoCompleteSelected);
            GRT_mcc_listGrNo.DisplayedColumnIndex = 0;
            GRT_mcc_listGrNo.ManageDelay = false;
            GRT_mcc_listGrNo.Size = new Size(320, 170);
            // The three headers line up one-to-one with the three value fields above. Adding a
            // field needs a matching header and fill weight.
            GRT_mcc_listGrNo.ColumnHeaders = new string[] { "ใบส่งคืน", "รหัสผู้ขาย", "สถานะ" };
            GRT_mcc_listGrNo.AllowEdit = false;
            GRT_mcc_listGrNo.FocusTextBoxAfterSelection = false;
            GRT_mcc_listGrNo.BackColor = Color.Lavender;
            GRT_mcc_listGrNo.ForeColor = Color.DarkBlue;
        }

        /// <summary>
        /// When a GR number is picked, the form switches to edit mode if the number already exists
        /// in the goods-return table and to new mode otherwise. It then refreshes the VAT rate, the
        /// invoice item grid and the return grid, selects the first item row, and finally locks or
        /// unlocks the inputs from the stored status. Two connections stay open across the whole
        /// sequence.
        /// </summary>
        private void GRT_mcc_listGrNo_AutoCompleteSelected()
        {
            // Note: 
            // กรณีที่เลข GR ที่เลือก มีอยู่แล้ว จะเป็นการแก้ไข gr เก่า
            // แต่กรณีที่ยังไม่มี เป็นการใส่ gr ใหม่

            DTO_GoodsReturn goodsReturn = new DTO_GoodsReturn();
            goodsReturn.Connection = NewDbConnection();
            goodsReturn.dbOpen();

            DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
            invoice.Connection = NewDbConnection();
            invoice.dbOpen();

            // เลือก GR ที่เลือกไว้แล้ว
            if (goodsReturn.IsRowExists(GRT_get_grNo()))
            {
                GRT_switch_to_edit_mode();
            }
            else
            {
                GRT_switch_to_new_mode();
            }

            // The VAT rate comes from the referenced invoice, not from the goods return, and is
            // formatted to APP_Config.VatRateDecimal places.
            GRT_tbx_return_vatRate.Text = UTIL_Data.ToProperText(invoice.GetVatRate(GRT_get_invoiceRef()), APP_Config.VatRateDecimal);
            GRT_reload_dgvItemList(GRT_get_invoiceRef());
            GRT_reload_dgvReturnList(GRT_get_grNo());

            // Row 0 is marked selected and the row-selected handler is then called directly, so
            // the detail inputs show the first item. The code does not rely on setting Selected to
            // raise that handler.
            if (GRT_dgvItemList_hasRows())
            {
                GRT_dgvItemList.Rows[0].Selected = true;
                GRT_dgvItemList_row_selected();
            }

            // Only the status "O" leaves the form unlocked; any other returned value locks it. For
            // example, "O" gives isLocked = false and "P" gives isLocked = true.
            bool isLocked = goodsReturn.GetGoodsReturnStatus(GRT_get_grNo()) == "O" ? false : true;
            // Both connections are closed before the two form-state calls, which take only the
            // isLocked flag.
            invoice.dbClose();
            goodsReturn.dbClose();

            GRT_setform_by_returnStatus(isLocked);
            GRT_setform_components_Enabled(isLocked);
        }

        /// <summary>
        /// Adds the dropdown that GRT_build_mccGrNo created, so it must run after that build.
        /// GRT_startup_view keeps this order.
        /// </summary>
        private void GRT_finalset_mccGrNo()
        {
            this.Controls.Add(GRT_mcc_listGrNo);
        }





        /// <summary>
        /// Looks up the display name for one customer id by joining customer (alias a) to the
        /// person table (alias b) on customer_id = person_id, then writes the name into the name
        /// box. Every branch, including the empty-id branch, ends by calling Off on the name
        /// autocomplete after setting the text.
        /// </summary>
        private void GRT_fill_customer_desc(string customerId)
        {
            if (customerId != string.Empty)
            {
                DTO_Customer customer = new DTO_Customer();
                customer.Connection = NewDbConnection();
                customer.dbOpen();

                string[] selectFieldsFrom = { DTO_SysPerson.TABLE_NAME };
                JoinType[] joinType = { JoinType.InnerJoin };
                string[] joinPair = { DTO_Customer.CUSTOMER_ID, DTO_SysPerson.PERSON_ID };
                string[] selectFields = GRT_get_customer_id_filter_select_fields();
                // Single quotes in the id are doubled before it is embedded in the SQL literal, so
                // the id A'B becomes 'A''B'.
                string whereClause = "a." + DTO_Customer.CUSTOMER_ID + "='" + (customerId ?? string.Empty).Replace("'", "''") + "'";

                DataTable resultTable = customer.GetJoinDataTable(selectFieldsFrom, joinPair, joinType, selectFields, whereClause);

                // If no customer/person pair matches, the name box is cleared instead of keeping a
                // previous name.
                if (resultTable.Rows.Count > 0)
                {
                    GRT_atcCustomerName.Text = resultTable.Rows[0]["customer_name"].ToString();
                    GRT_atc_listCustomerName.Off();
                }
                else
                {
                    GRT_atcCustomerName.Text = string.Empty;
                    GRT_atc_listCustomerName.Off();
                }

                customer.dbClose();
            }
            else
            {
                GRT_atcCustomerName.Text = string.Empty;
                GRT_atc_listCustomerName.Off();
            }
        }






        /// <summary>
        /// Returns an SQL expression rather than a value. The expression joins the company name and
        /// the person's name parts with ||, and it only works inside queries that alias customer as
        /// a and person as b.
        /// </summary>
        private string GRT_get_customer_name_field()
        {
            string ans = string.Empty;
            // Spaces are inserted only between non-empty parts, and the nickname gets parentheses
            // only when present. For example, first "Ann", last "Lee" and nick "Al" give "Ann Lee
            // (Al)", while an empty first and last name with nick "Al" give "(Al)".
            string personDesc = "(b.first_name || (CASE WHEN (b.first_name<>'' AND b.last_name<>'') THEN ' ' ELSE '' END) || b.last_name || (CASE WHEN ((b.first_name<>'' OR b.last_name<>'') AND b.nick_name<>'') THEN ' ' ELSE '' END) || (CASE WHEN b.nick_name<>'' THEN '(' ELSE '' END) || b.nick_name || (CASE WHEN b.nick_name<>'' THEN ')' ELSE '' END))";

            ans = "a." + DTO_Customer.COMPANY_NAME;
            // The square brackets appear only when both the company name and at least one person
            // part are non-empty. Company "ACME" with the person above yields "ACME [Ann Lee
            // (Al)]", and company "ACME" with no person parts yields just "ACME".
            ans += " || CASE WHEN (a.company_name<>'' AND (b.first_name<>'' OR b.last_name<>'' OR b.nick_name<>'')) THEN ' [' ELSE '' END ";
            ans += " || " + personDesc;
            ans += " || CASE WHEN (a.company_name<>'' AND (b.first_name<>'' OR b.last_name<>'' OR b.nick_name<>'')) THEN ']' ELSE '' END";

            return ans;
        }

        /// <summary>
        /// Supplies the two select columns shared by the single-customer lookup, the id dropdown
        /// and the name autocomplete. Column 0 is the raw customer id and column 1 is the composed
        /// name aliased customer_name, which is the alias GRT_fill_customer_desc reads back.
        /// </summary>
        private string[] GRT_get_customer_id_filter_select_fields()
        {
            string[] ans = { 
                                "a.customer_id", 
                                GRT_get_customer_name_field() + " AS customer_name" 
                           };

            return ans;
        }

        /// <summary>
        /// Builds the customer-id dropdown over customer joined to person and leaves out persons
        /// whose is_suppress flag is set. Column 0 shows the id and column 1 the composed name,
        /// with fill weights 25:75.
        /// </summary>
        private void GRT_build_mccCustomerId()
        {
            float[] columnsFillWeight = new float[] { 25f, 75f };

            string[] selectFieldsFrom = { DTO_Customer.TABLE_NAME, DTO_SysPerson.TABLE_NAME };
            JoinType[] joinType = { JoinType.InnerJoin };
            string[] joinPair = { DTO_Customer.CUSTOMER_ID, DTO_SysPerson.PERSON_ID };
            string[] selectFields = GRT_get_customer_id_filter_select_fields();
            // The alias b here must be the person table, the second entry of selectFieldsFrom,
            // because is_suppress is filtered on that table.
            string whereClause = "NOT b.is_suppress";

            // ข้อมูลส่วนที่จะนำไป Join ใน ListDataSource
            string[] valueFields = { "a.customer_id" };
            // ข้อมูลส่วนที่จะนำไปใส่ใน TextBox
            string[] textboxFields = { "a.customer_id" };

            // Uses the join overload, which takes the join pair, join types, select fields and
            // separate value and textbox fields. The GR and invoice dropdowns use the single-table
            // overload instead.
            GRT_mcc_listCustomerId = new CTL_MultiColumnsComboBox(
                    ref GRT_mccCustomerId, selectFieldsFrom, joinPair, joinType, selectFields,
                    whereClause, valueFields, textboxFields);

            GRT_mcc_listCustomerId.ColumnsFillWeight = columnsFillWeight;
            GRT_mcc_listCustomerId.AutoCompleteSelected += new AutoCompleteSelectedHandler(GRT_mcc_listCustomerId_AutoCompleteSelected);
            GRT_mcc_listCustomerId.DisplayedColumnIndex = 0;
            GRT_mcc_listCustomerId.ManageDelay = false;
            GRT_mcc_listCustomerId.Size = new Size(420, 130);
            GRT_mcc_listCustomerId.AllowEdit = false;
            GRT_mcc_listCustomerId.FocusTextBoxAfterSelection = false;
        }

        /// <summary>
        /// In edit mode, the new customer id is saved to the stored goods return at once. In every
        /// mode, the invoice dropdown's filter is then rebuilt, and the invoice reference and sale
        /// date are cleared. This means no invoice chosen before the customer change stays on
        /// screen.
        /// </summary>
        private void GRT_mcc_listCustomerId_AutoCompleteSelected()
        {
            //************************************************************
            // บันทึกข้อมูลที่เปลี่ยนแล้ว
            //************************************************************
            if (GRT_inputMode_return == InputMode.Edit)
            {
                DTO_GoodsReturn goodsReturn = new DTO_GoodsReturn();
                goodsReturn.Connection = NewDbConnection();
                goodsReturn.dbOpen();

                goodsReturn.SetCustomerId(GRT_get_grNo(), GRT_get_customerId());

                goodsReturn.dbClose();
            }


            // filter เลือก SqlWhere ที่ถูกต้อง
            GRT_mcc_listInvoiceRef.SqlWhereText = GRT_get_invoice_filter_sql_where();

            // Reset ข้อมูลที่ Join กันแบบ UDF
            GRT_mccInvoiceRef.Text = string.Empty;
            GRT_tbxSaleDate.Text = string.Empty;
            // The item grid reloads only after the reference box has been cleared, so it is
            // refreshed from whatever GRT_get_invoiceRef returns at that point.
            GRT_reload_dgvItemList(GRT_get_invoiceRef());
        }

        /// <summary>
        /// Binds the id dropdown to the name box: it passes column 1, the composed name, for
        /// GRT_atcCustomerName together with the name autocomplete as the bound list.
        /// GRT_finalset_atcCustomerName does the mirror binding with column 0.
        /// </summary>
        private void GRT_finalset_mccCustomerId()
        {
            // final set up
            TextBox[] parentTextBoxes = { GRT_atcCustomerName };
            int[] columns = { 1 };
            CTL_AutoComplete[] listBinding = { GRT_atc_listCustomerName };
            GRT_mcc_listCustomerId.SetTarget(parentTextBoxes, columns, listBinding);

            // Add and Launch
            this.Controls.Add(GRT_mcc_listCustomerId);
        }






        /// <summary>
        /// Builds a name autocomplete over the same join and suppress filter as the id dropdown,
        /// but it displays column 1. It also differs in two settings: ManageDelay is true and
        /// SearchFromFirstChar is false.
        /// </summary>
        private void GRT_build_atcCustomerName()
        {
            float[] columnsFillWeight = new float[] { 25f, 75f };

            string[] selectFieldsFrom = { DTO_Customer.TABLE_NAME, DTO_SysPerson.TABLE_NAME };
            JoinType[] joinType = { JoinType.InnerJoin };
            string[] joinPair = { DTO_Customer.CUSTOMER_ID, DTO_SysPerson.PERSON_ID };
            string[] selectFields = GRT_get_customer_id_filter_select_fields();
            string whereClause = "NOT b.is_suppress";
            // ข้อมูลส่วนที่จะนำไป Join ใน ListDataSource
            string[] valueFields = { "customer_name" };
            // ข้อมูลส่วนที่จะนำไปใส่ใน TextBox
            string[] textboxFields = { GRT_get_customer_name_field() };

            GRT_atc_listCustomerName = new CTL_AutoComplete(
                    ref GRT_atcCustomerName, selectFieldsFrom, joinPair, joinType, selectFields,
                    whereClause, valueFields, textboxFields);

            GRT_atc_listCustomerName.ColumnsFillWeight = columnsFillWeight;
            GRT_atc_listCustomerName.AutoCompleteSelected += new AutoCompleteSelectedHandler(GRT_atc_listCustomerName_AutoCompleteSelected);
            GRT_atc_listCustomerName.DisplayedColumnIndex = 1;
            GRT_atc_listCustomerName.ManageDelay = true;
            GRT_atc_listCustomerName.Size = new Size(420, 130);
            GRT_atc_listCustomerName.FocusTextBoxAfterSelection = false;
            GRT_atc_listCustomerName.SearchFromFirstChar = false;
        }

        /// <summary>
        /// Runs the same steps as the customer-id handler: it saves the customer only in edit mode,
        /// then resets the invoice filter, the invoice reference, the sale date and the item grid.
        /// Both selection paths behave alike.
        /// </summary>
        private void GRT_atc_listCustomerName_AutoCompleteSelected()
        {
            //************************************************************
            // บันทึกข้อมูลที่เปลี่ยนแล้ว
            //************************************************************
            if (GRT_inputMode_return == InputMode.Edit)
            {
                DTO_GoodsReturn goodsReturn = new DTO_GoodsReturn();
                goodsReturn.Connection = NewDbConnection();
                goodsReturn.dbOpen();

                goodsReturn.SetCustomerId(GRT_get_grNo(), GRT_get_customerId());

                goodsReturn.dbClose();
            }


            // filter เลือก SqlWhere ที่ถูกต้อง
            GRT_mcc_listInvoiceRef.SqlWhereText = GRT_get_invoice_filter_sql_where();

            // Reset ข้อมูลที่ Join กันแบบ UDF
            GRT_mccInvoiceRef.Text = string.Empty;
            GRT_tbxSaleDate.Text = string.Empty;
            GRT_reload_dgvItemList(GRT_get_invoiceRef());
        }

        /// <summary>
        /// Mirrors GRT_finalset_mccCustomerId by pointing the name autocomplete at the id box with
        /// column 0 and the id dropdown as the bound list. Both bindings need both controls already
        /// built.
        /// </summary>
        private void GRT_finalset_atcCustomerName()
        {
            // final set up
            TextBox[] parentTextBoxes = { GRT_mccCustomerId };
            int[] columns = { 0 };
            CTL_AutoComplete[] listBinding = { GRT_mcc_listCustomerId };
            GRT_atc_listCustomerName.SetTarget(parentTextBoxes, columns, listBinding);

            // Add and Launch
            this.Controls.Add(GRT_atc_listCustomerName);
        }





        /// <summary>
        /// Builds the invoice-reference dropdown with four columns: invoice number, customer id,
        /// selling date, and net amount including VAT, rounded in SQL. Rows are grouped by invoice
        /// number and sorted descending. Unlike the GR dropdown, AllowEdit is true.
        /// </summary>
        private void GRT_build_mccInvoiceRef()
        {
            float[] columnsFillWeight = new float[] {120f, 80f, 120f, 80f};

            // สำหรับกรณี query ตารางใดตารางหนึ่งเพียงตารางเดียว
            string[] selectFieldsFrom = { DTO_Sal_Invoice.TABLE_NAME };
            // APP_Config.CurrencyDecimalShow is spliced into the round call; with a value of 2, a
            // net amount of 1234.567 is shown as 1234.57.
            string[] valueFields = { DTO_Sal_Invoice.INVOICE_NO, DTO_Sal_Invoice.CUSTOMER_ID, 
                                     DTO_Sal_Invoice.SELLING_DATE, "round(" + DTO_Sal_Invoice.NET_AMOUNT_INC_VAT 
                                     + ", " + APP_Config.CurrencyDecimalShow + ") AS round_net_amount" };
            string sqlWhere = GRT_get_invoice_filter_sql_where();

            string[] sortFields = { DTO_Sal_Invoice.INVOICE_NO };
            string[] groupByFields = { DTO_Sal_Invoice.INVOICE_NO };

            // built MultiColumnsComboBox
            GRT_mcc_listInvoiceRef = new CTL_MultiColumnsComboBox(
                    ref GRT_mccInvoiceRef, selectFieldsFrom, valueFields, sqlWhere, groupByFields,
            SortDirection.Descending, sortFields);

            GRT_mcc_listInvoiceRef.ColumnsFillWeight = columnsFillWeight;
            GRT_mcc_listInvoiceRef.AutoCompleteSelected += new AutoCompleteSelectedHandler(GRT_mcc_listInvoiceRef_AutoCompleteSelected);
            GRT_mcc_listInvoiceRef.DisplayedColumnIndex = 0;
            GRT_mcc_listInvoiceRef.ManageDelay = false;
            GRT_mcc_listInvoiceRef.Size = new Size(500, 160);
            GRT_mcc_listInvoiceRef.ColumnHeaders = new string[] { "เลขที่ใบเสร็จ", "รหัสลูกค้า", "วันที่ขาย", "รวมเงิน" };
            // Index 3 is the fourth value field, the rounded amount, which matches the fourth
            // header and the fourth fill weight.
            GRT_mcc_listInvoiceRef.ColumnsAlignment[3] = DataGridViewContentAlignment.MiddleRight;
            GRT_mcc_listInvoiceRef.AllowEdit = true;
            GRT_mcc_listInvoiceRef.FocusTextBoxAfterSelection = false;
            GRT_mcc_listInvoiceRef.BackColor = Color.Lavender;
            GRT_mcc_listInvoiceRef.ForeColor = Color.DarkBlue;
        }

        /// <summary>
        /// When an invoice is picked, it is saved immediately as the GR's reference in every input
        /// mode; the customer handlers save only in edit mode. The handler then copies the
        /// invoice's discount rate and discount mode text into the GRT_rowValue fields, shows the
        /// selling date and VAT rate, and reloads the item grid.
        /// </summary>
        private void GRT_mcc_listInvoiceRef_AutoCompleteSelected()
        {
            DTO_Sal_Invoice salInvoice = new DTO_Sal_Invoice();
            salInvoice.Connection = NewDbConnection();
            salInvoice.dbOpen();

            DTO_GoodsReturn goodsReturn = new DTO_GoodsReturn();
            goodsReturn.Connection = NewDbConnection();
            goodsReturn.dbOpen();

            goodsReturn.SetReferenceInvoiceNo(GRT_get_grNo(), GRT_get_invoiceRef());
            GRT_rowValue_rowDiscountRate = salInvoice.GetDiscountRate(GRT_get_invoiceRef());
            GRT_rowValue_rowDiscountMode = salInvoice.GetDiscountModeText(GRT_get_invoiceRef());

            System.DateTime? saleDate = salInvoice.GetSellingDate(GRT_get_invoiceRef());
            if (saleDate.HasValue)
                GRT_tbxSaleDate.Text = saleDate.Value.ToString("dd/MM/yyyy");
            else
                GRT_tbxSaleDate.Text = string.Empty;

            GRT_tbx_return_vatRate.Text = UTIL_Data.ToProperText(salInvoice.GetVatRate(GRT_get_invoiceRef()), APP_Config.VatRateDecimal);

            // The connections close before the grid reload, which reads only the invoice
            // reference.
            goodsReturn.dbClose();
            salInvoice.dbClose();

            GRT_reload_dgvItemList(GRT_get_invoiceRef());
        }

        private void GRT_finalset_mccInvoiceRef()
        {
            this.Controls.Add(GRT_mcc_listInvoiceRef);
        }





        /// <summary>
        /// Defines the item grid. The first argument of each create call is the column name that
        /// code looks up, for example "status" in GRT_create_image_buttons_on_dgvItemList. Every
        /// text column is read-only, and invoiceDetailId is hidden.
        /// </summary>
        private void GRT_set_dgvItemList()
        {
            // Helper Method
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.SetDefaultPropertiesType1(ref GRT_dgvItemList);
            GRT_dgvItemList.BackgroundColor = Color.WhiteSmoke;

            // Text Columns
            DataGridViewTextBoxColumn invoiceDetailId = helper.CreateDgvTextBoxColumn("invoiceDetailId", "invoice_detail_id", "");
            invoiceDetailId.ReadOnly = true;
            invoiceDetailId.Visible = false;

            DataGridViewTextBoxColumn seqNo = helper.CreateDgvTextBoxColumn("seqNo", "seq_no", "ลำดับที่");
            seqNo.ReadOnly = true;
            seqNo.FillWeight = 70;
            seqNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn itemCode = helper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            itemCode.ReadOnly = true;
            itemCode.FillWeight = 100;

            DataGridViewTextBoxColumn tradeName = helper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อสินค้า");
            tradeName.ReadOnly = true;
            tradeName.FillWeight = 190;

            DataGridViewTextBoxColumn lotNo = helper.CreateDgvTextBoxColumn("lotNo", "lot_no", "หมายเลขล็อต");
            lotNo.ReadOnly = true;
            lotNo.FillWeight = 110;

            DataGridViewTextBoxColumn saleQty = helper.CreateDgvTextBoxColumn("saleQty", "qty", "ขาย");
            saleQty.ReadOnly = true;
            saleQty.FillWeight = 70;
            saleQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn returnQty = helper.CreateDgvTextBoxColumn("returnQty", "return_qty", "รับคืนแล้ว");
            returnQty.ReadOnly = true;
            returnQty.FillWeight = 80;
            returnQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn unitDesc = helper.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วย");
            unitDesc.ReadOnly = true;
            unitDesc.FillWeight = 80;
            unitDesc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Image Column
            DataGridViewImageColumn statusDgvButton = helper.CreateDgvImageColumn("status", "");
            // The status column is sized to its cell images rather than its empty header.
            statusDgvButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;


            // Columns are added in display order, with the hidden id column first.
            GRT_dgvItemList.Columns.Add(invoiceDetailId);
            GRT_dgvItemList.Columns.Add(seqNo);
            GRT_dgvItemList.Columns.Add(itemCode);
            GRT_dgvItemList.Columns.Add(tradeName);
            GRT_dgvItemList.Columns.Add(lotNo);
            GRT_dgvItemList.Columns.Add(saleQty);
            GRT_dgvItemList.Columns.Add(returnQty);
            GRT_dgvItemList.Columns.Add(unitDesc);
            GRT_dgvItemList.Columns.Add(statusDgvButton);
        }

        /// <summary>
        /// Sets the status image for one item row. It joins the invoice detail line to inv_lot on
        /// lot number, then chooses one of four bullets from two facts: whether pending_qty is
        /// above zero (green) or not (red), and whether the lot is a presale lot (bullet02) or not
        /// (bullet01). If no joined row is found, the cell is left unchanged.
        /// </summary>
        private void GRT_create_image_buttons_on_dgvItemList(int rowIndex)
        {
            int invoiceDetailId = GRT_get_dgvItemList_invoiceDetailId(rowIndex);
            DataGridViewImageCell imageCell = (DataGridViewImageCell)GRT_dgvItemList.Rows[rowIndex].Cells["status"];

            DTO_Sal_InvoiceDetail invoiceDetail = new DTO_Sal_InvoiceDetail();
            invoiceDetail.Connection = NewDbConnection();
            invoiceDetail.dbOpen();

            string[] selectFieldsFrom = { "inv_lot" };
            string[] joinPair = { DTO_Sal_InvoiceDetail.LOT_NO, DTO_InvItem.LOT_NO };
            JoinType[] joinTypes = { JoinType.InnerJoin};
            string[] joinFields = { "a." + DTO_Sal_InvoiceDetail.QTY, 
                                    "a." + DTO_Sal_InvoiceDetail.PENDING_QTY,
                                    "b." + DTO_InvItem.IS_PRESALE_LOT};
            // invoiceDetailId is an int, so the literal built into the where clause holds only
            // digits.
            string whereClause = "invoice_detail_id=" + invoiceDetailId.ToString();
            DataTable resultTable = invoiceDetail.GetJoinDataTable(selectFieldsFrom,
                joinPair, joinTypes, joinFields, whereClause);

            if (resultTable.Rows.Count > 0)
            {
                bool isPreSaleLot = UTIL_Data.ToBoolean(resultTable.Rows[0]["is_presale_lot"]);
                decimal pendingQty = UTIL_Data.ToDecimal(resultTable.Rows[0]["pending_qty"]);

                // A pending quantity of zero or below takes the red branch. For example, pending 3
                // on a non-presale lot gives bullet01_green, and pending 0 on a presale lot gives
                // bullet02_red.
                if (pendingQty > 0)
                {
                    if (isPreSaleLot)
                    {
                        imageCell.Value = global::BradeLix.Properties.Resources.bullet02_green;
                        imageCell.ToolTipText = "เป็นล็อตที่ถูกขายไปก่อนการรับเข้า" + Environment.NewLine
                                              + "ยังสามารถรับคืนได้ !";
                    }
                    else
                    {
                        imageCell.Value = global::BradeLix.Properties.Resources.bullet01_green;
                        imageCell.ToolTipText = "ยังสามารถรับคืนได้ !";
                    }
                }
                else
                {
                    if (isPreSaleLot)
                    {
                        imageCell.Value = global::BradeLix.Properties.Resources.bullet02_red;
                        imageCell.ToolTipText = "เป็นล็อตที่ถูกขายไปก่อนการรับเข้า" + Environment.NewLine 
                                              + "และไม่สามารถรับคืนได้อีก !";
                    }
                    else
                    {
                        imageCell.Value = global::BradeLix.Properties.Resources.bullet01_red;
                        imageCell.ToolTipText = "ไม่สามารถรับคืนได้อีก !";
                    }
                    
                }
            }

            invoiceDetail.dbClose();
        }

        /// <summary>
        /// Sets only the delete image and its tooltip on the "remove" cell of the given return row.
        /// </summary>
        private void GRT_create_image_buttons_on_dgvReturnList(int rowIndex)
        {
            // ตกแต่ง dgvRow
            DataGridViewImageCell imageCell = (DataGridViewImageCell)GRT_dgvReturnList.Rows[rowIndex].Cells["remove"];

            imageCell.Value = global::BradeLix.Properties.Resources.grid_bt_delete01;
            imageCell.ToolTipText = "ลบรายการ";
        }

        /// <summary>
        /// Defines the return grid. The hidden grRowId and refInvoiceDetailId columns carry the
        /// keys, and "remove" is the image column that GRT_create_image_buttons_on_dgvReturnList
        /// fills.
        /// </summary>
        private void GRT_set_dgvReturnList()
        {
            // Helper Method
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.SetDefaultPropertiesType1(ref GRT_dgvReturnList);
            GRT_dgvReturnList.BackgroundColor = Color.WhiteSmoke;

            // Text Columns
            DataGridViewTextBoxColumn grRowId = helper.CreateDgvTextBoxColumn("grRowId", "gr_row_id", "");
            grRowId.ReadOnly = true;
            grRowId.Visible = false;

            DataGridViewTextBoxColumn refInvoiceDetailId = helper.CreateDgvTextBoxColumn("refInvoiceDetailId", "ref_invoice_detail_id", "");
            refInvoiceDetailId.ReadOnly = true;
            refInvoiceDetailId.Visible = false;

            DataGridViewTextBoxColumn itemCode = helper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            itemCode.ReadOnly = true;
            itemCode.FillWeight = 90;

            DataGridViewTextBoxColumn tradeName = helper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            tradeName.ReadOnly = true;
            tradeName.FillWeight = 190;

            DataGridViewTextBoxColumn lotNo = helper.CreateDgvTextBoxColumn("lotNo", "lot_no", "ล็อต");
            lotNo.ReadOnly = true;
            lotNo.FillWeight = 100;

            // qtyText is the only column given an empty second argument; every other column names
            // a data field.
            DataGridViewTextBoxColumn qtyText = helper.CreateDgvTextBoxColumn("qtyText", "", "จำนวน");
            qtyText.ReadOnly = true;
            qtyText.FillWeight = 100;
            qtyText.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn netAmount = helper.CreateDgvTextBoxColumn("netAmount", "net_amount", "รวมเงิน");
            netAmount.ReadOnly = true;
            netAmount.FillWeight = 80;
            // This column sets its alignment on CellTemplate.Style, while the other columns use
            // DefaultCellStyle.
            netAmount.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Image Column
            DataGridViewImageColumn removeDgvButton = helper.CreateDgvImageColumn("remove", "ลบ");
            removeDgvButton.FillWeight = 40;


            GRT_dgvReturnList.Columns.Add(grRowId);
            GRT_dgvReturnList.Columns.Add(refInvoiceDetailId);
            GRT_dgvReturnList.Columns.Add(itemCode);
            GRT_dgvReturnList.Columns.Add(tradeName);
            GRT_dgvReturnList.Columns.Add(lotNo);
            GRT_dgvReturnList.Columns.Add(qtyText);
            GRT_dgvReturnList.Columns.Add(netAmount);
            GRT_dgvReturnList.Columns.Add(removeDgvButton);

        }



        /// <summary>
        /// Runs the startup steps in a fixed order: context-menu filters, then grid columns, then
        /// every dropdown build, then every finalset, and new mode last. All builds must come
        /// before the finalsets because GRT_finalset_mccCustomerId binds GRT_atc_listCustomerName,
        /// which is only created by the later build call.
        /// </summary>
        private void GRT_startup_view()
        {
            GRT_set_cmsGrFilter();
            GRT_set_cmsInvoiceRefFilter();

            GRT_set_dgvItemList();
            GRT_set_dgvReturnList();

            GRT_build_mccGrNo();
            GRT_build_mccCustomerId();
            GRT_build_atcCustomerName();
            GRT_build_mccInvoiceRef();

            GRT_finalset_mccGrNo();
            GRT_finalset_mccCustomerId();
            GRT_finalset_atcCustomerName();
            GRT_finalset_mccInvoiceRef();

            GRT_switch_to_new_mode();
        }

        /// <summary>
        /// Sets the row-mode label text and colour. InputMode.None clears the text but keeps the
        /// last colour.
        /// </summary>
        private void GRT_change_rowMode(InputMode rowInputMode)
        {
            switch (rowInputMode)
            {
                case InputMode.None:
                    GRT_lbRowMode.Text = string.Empty;
                    break;

                case InputMode.Add:
                    GRT_lbRowMode.Text = "โหมดเพิ่มรายการ...";
                    GRT_lbRowMode.ForeColor = Color.Cyan;
                    break;

                case InputMode.Edit:
                    GRT_lbRowMode.Text = "โหมดแก้ไข...";
                    GRT_lbRowMode.ForeColor = Color.Yellow;
                    break;
            }
            // Keeps the label's right edge at x = 759 using its width after the text change; a
            // label 120 wide is placed at Left = 639.
            GRT_lbRowMode.Left = 759 - GRT_lbRowMode.Width;
        }

        /// <summary>
        /// Enables the record-row button only when the return quantity box parses to more than
        /// zero; zero or a negative value disables it.
        /// </summary>
        private void GRT_test_btRecordRow()
        {
            decimal rowReturnQty = UTIL_Data.ToDecimal(GRT_tbx_row_returnQty.Text);

            if (rowReturnQty > 0)
                GRT_btRecordRow.Enabled = true;
            else
                GRT_btRecordRow.Enabled = false;
        }

        /// <summary>
        /// Sums return_qty over the goods-return rows that refer to this invoice detail, counting
        /// only returns whose header status is 'O'. Grouping by the detail id gives at most one
        /// row, and no rows gives 0. For example, open returns of 2 and 3 plus a return of 4 under
        /// another status give 5.
        /// </summary>
        private decimal GRT_read_opennedReturnQty(int invoiceDetailId)
        {
            DTO_GoodsReturnRow goodsReturnRow = new DTO_GoodsReturnRow();
            goodsReturnRow.Connection = NewDbConnection();
            goodsReturnRow.dbOpen();

            decimal returnQty = 0m;
            string[] joinTablesFromForSum = { DTO_GoodsReturn.TABLE_NAME };
            string[] joinPairForSum = { DTO_GoodsReturnRow.GR_NO, DTO_GoodsReturn.GR_NO };
            JoinType[] joinTypeForSum = { JoinType.InnerJoin };
            string[] joinFieldsForSum = { "a." + DTO_GoodsReturnRow.REF_INVOICE_DETAIL_ID, 
                                          "SUM(a." + DTO_GoodsReturnRow.RETURN_QTY + ") AS sum_of_" + DTO_GoodsReturnRow.RETURN_QTY };
            string whereClauseForSum = "a." + DTO_GoodsReturnRow.REF_INVOICE_DETAIL_ID + "=" + invoiceDetailId.ToString()
                                         + " AND b." + DTO_GoodsReturn.GR_STATUS + "='O'";

            DataTable resultTableForSum;
            // GroupByFields is set on the DTO before the query because the select mixes SUM with
            // the ungrouped ref_invoice_detail_id column.
            goodsReturnRow.GroupByFields = new string[] { "a." + DTO_GoodsReturnRow.REF_INVOICE_DETAIL_ID };
            // นำ resultTable ไป Join กับ Sal_GoodsReturn เพื่อจะได้ผลรวมของ item ที่ Open เท่านั้น
            resultTableForSum = goodsReturnRow.GetJoinDataTable(joinTablesFromForSum,
                joinPairForSum, joinTypeForSum, joinFieldsForSum, whereClauseForSum);

            if (resultTableForSum.Rows.Count > 0)
            {
                // The column is read by the same "sum_of_" alias that the select built, so
                // renaming one requires renaming the other.
                returnQty = UTIL_Data.ToDecimal(resultTableForSum.Rows[0]["sum_of_" + DTO_GoodsReturnRow.RETURN_QTY]);
            }
            goodsReturnRow.dbClose();

            return returnQty;
        }

    }
}
