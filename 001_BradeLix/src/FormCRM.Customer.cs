/*
 * Drives the customer tab of the CRM form. A customer-type list filters a grid of customers, and
 * selecting a customer loads its joined customer and sys_person row into the edit controls.
 * CUS_save writes both rows back in one PostgreSQL transaction. Most methods open a fresh
 * connection through NewDbConnection and close it when done, but
 * CUS_test_customerManagement_button_enable and CUS_select_customer use the connection and
 * transaction they are given. State is shared through fields such as CUS_mcc_listCustomerType,
 * CUS_cboProvinceValues, CUS_currentPriceSource and the SwitchOn/EventHandlingOn flags, so the
 * type combo must exist before the list is filled or a record is loaded.
 */
namespace BradeLix {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Npgsql;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using Microsoft.Win32;

    public partial class FormCRM : UI_Screen {
  
        #region customerPage

        /// <summary>
        /// Clears every edit control back to its empty state: blank text boxes, neither gender
        /// checked, first item of each combo, and age 0.
        /// </summary>
        private void CUS_reset_form() {
            // The three SwitchOn flags are false for the whole reset and set true again at the
            // end, so anything that reads them sees false while year, month and age are changed
            // here.
            CUS_SwitchOn_cboYearBirthDay_SelectedIndexChanged = false;
            CUS_SwitchOn_cboMonthBirthDay_SelectedIndexChanged = false;
            CUS_SwitchOn_nudAges_ValueChanged = false;
       
            CUS_tbxTIN.Text = string.Empty;
            CUS_tbxBarcode.Text = string.Empty;
            CUS_tbxCompanyName.Text = string.Empty;
            CUS_tbxFirstName.Text = string.Empty;
            CUS_tbxLastName.Text = string.Empty;
            CUS_tbxNickName.Text = string.Empty;
            CUS_tbxContactTitle.Text = string.Empty;
            CUS_radMale.Checked = false;
            CUS_radFemale.Checked = false;

            // The day combo is rebuilt before the index assignments below, so that index 0 exists
            // when month and year are reset.
            CUS_set_cboDateBirthDay(31);  // all day 31 days

            // Each combo is only indexed when it has items; SelectedIndex = 0 on an empty ComboBox
            // would throw.
            if (CUS_cboDateBirthDay.Items.Count > 0) CUS_cboDateBirthDay.SelectedIndex = 0;
            if (CUS_cboMonthBirthDay.Items.Count > 0) CUS_cboMonthBirthDay.SelectedIndex = 0;
            if (CUS_cboYearBirthDay.Items.Count > 0) CUS_cboYearBirthDay.SelectedIndex = 0;

            CUS_nudAges.Value = 0;
            CUS_tbxAddress.Text = string.Empty;
            CUS_tbxRoad.Text = string.Empty;
            CUS_tbxTambol.Text = string.Empty;
            CUS_tbxAmphur.Text = string.Empty;

            if (CUS_cboProvince.Items.Count > 0) CUS_cboProvince.SelectedIndex = 0;            

            CUS_tbxPostalCode.Text = string.Empty;
            CUS_tbxPhoneNumber.Text = string.Empty;
            CUS_tbxMobileNumber.Text = string.Empty;
            CUS_tbxFaxNumber.Text = string.Empty;
            CUS_tbxEmail.Text = string.Empty;
            CUS_tbxAllergic.Text = string.Empty;

            CUS_SwitchOn_cboYearBirthDay_SelectedIndexChanged = true;
            CUS_SwitchOn_cboMonthBirthDay_SelectedIndexChanged = true;
            CUS_SwitchOn_nudAges_ValueChanged = true;
        }

        /// <summary>
        /// Binds the customer-type list box to the types in the DTO table that are not suppressed,
        /// ordered by code. It then copies the first entry into the multi-column combo, so
        /// CUS_build_mccCustomerType must already have run.
        /// </summary>
        private void CUS_set_lbxCustomerType() {
            DTO_CustomerType dto = new DTO_CustomerType();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string[] grid = { "customer_type", "customer_type_name" };
            string condition = "NOT is_suppress";
            string[] orderBy = { "customer_type" };
            CUS_lbxCustomerType.ValueMember = "customer_type";
            CUS_lbxCustomerType.DisplayMember = "customer_type_name";
            // With DataSource set, the list box selects its first item, so Text and SelectedValue
            // below refer to that first type.
            CUS_lbxCustomerType.DataSource = dto.GetDataTable(grid, condition, orderBy);
            if (CUS_lbxCustomerType.Items.Count > 0) {
                CUS_mccCustomerType.Text = CUS_lbxCustomerType.Text;
                // Off() is called before SelectedValue is assigned; CUS_retrieve_data uses the
                // same order when it loads a customer's type.
                CUS_mcc_listCustomerType.Off();
                CUS_mcc_listCustomerType.SelectedValue = CUS_lbxCustomerType.SelectedValue.ToString();
            }
            dto.dbClose();
        }

        /// <summary>
        /// Defines the grid's three columns: id, display name, and a hidden suppress flag that
        /// CUS_reload_dgvCustomerList passes to SetFormatRows for row formatting.
        /// </summary>
        private void CUS_set_dgv_customerlist() {
            UTIL_DataGridViewHelper dgvh = new UTIL_DataGridViewHelper();
            dgvh.SetDefaultPropertiesType1(ref CUS_dgvCustomerList);

            DataGridViewTextBoxColumn customerId = dgvh.CreateDgvTextBoxColumn(
                "customerId", "customer_id", "รหัส");
            customerId.ReadOnly = true;
            // Fill weights 50 and 150 give the name column three times the id column's share of
            // width when the grid fills its columns.
            customerId.FillWeight = 50;

            DataGridViewTextBoxColumn customerName = dgvh.CreateDgvTextBoxColumn(
                "customerName", "customer_name", "ชื่อลูกค้า");
            customerName.ReadOnly = true;
            customerName.FillWeight = 150;

            DataGridViewTextBoxColumn isSuppress = dgvh.CreateDgvTextBoxColumn(
                "isSuppress", "", "");
            isSuppress.Visible = false;
            
            CUS_dgvCustomerList.Columns.Add(customerId);
            CUS_dgvCustomerList.Columns.Add(customerName);
            CUS_dgvCustomerList.Columns.Add(isSuppress);
        }

        /// <summary>
        /// Reloads the grid with all customers of the type selected in the list box, then reselects
        /// customerId, or the first row when customerId is empty. Nothing is loaded while the list
        /// box has no selected value.
        /// </summary>
        private void CUS_reload_dgvCustomerList(string customerId) {
            // Selection-changed handling is switched off while the DataSource is replaced and the
            // row is reselected, and is switched back on only inside the branch that reloads.
            CUS_SwitchOn_dgvCustomerList_SelectionChanged = false;

            if (CUS_lbxCustomerType.SelectedValue != null) {
                DTO_Customer dto = new DTO_Customer();
                dto.Connection = NewDbConnection();
                dto.dbOpen();
                string[] table = { "sys_person" };
                // Inner join of the customer table (alias a) to sys_person (alias b) on
                // a.customer_id = b.person_id; the grid fields and the condition rely on these
                // aliases.
                string[] joinTables = { "customer_id", "person_id"};
                JoinType[] joinTypes = { JoinType.InnerJoin };
                string[] grid = { "a.customer_id",  
                                  DTO_Customer.GetProperCustomerNameField() + " AS customer_name",
                                  "b.is_suppress" };
                // The type code is quoted after doubling any single quote, for example A'B becomes
                // 'A''B'.
                string condition = "a.customer_type='" + CUS_escape_sql_literal(CUS_lbxCustomerType.SelectedValue.ToString()) + "'";
                string[] orderBy = {DTO_Customer.GetProperCustomerNameField()};
                CUS_dgvCustomerList.DataSource = dto.GetJoinDataTable(table, joinTables, joinTypes, grid, condition, orderBy);
                dto.dbClose();

                // reselect row current
                if (customerId != string.Empty) {
                    UTIL_DataGridViewHelper.SetSelectItem(ref CUS_dgvCustomerList, customerId);
                } else {
                    // Only when the helper reports that the first row was already selected is the
                    // id box filled from that row here.
                    if (UTIL_DataGridViewHelper.SelectFirstRow(ref CUS_dgvCustomerList) == DataGridViewSelectFirstRowResult.FirstRowAlreadySelected) {
                        CUS_tbxCustomerId.Text = CUS_dgvCustomerList.SelectedRows[0].Cells["customerId"].Value.ToString();
                    }
                }

                UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
                helper.SetFormatRows(ref CUS_dgvCustomerList, "isSuppress");

                CUS_SwitchOn_dgvCustomerList_SelectionChanged = true;
            }
        }

        private void CUS_reload_dgvCustomerList() {
            CUS_reload_dgvCustomerList(string.Empty);
        }

        /// <summary>
        /// Refreshes just the name cell of the currently selected grid row from the database,
        /// instead of reloading the grid. It requires a selected row, because SelectedRows[0]
        /// throws when none is selected.
        /// </summary>
        private void CUS_reload_customer_name() {
            int rowIndex = CUS_dgvCustomerList.SelectedRows[0].Index;
            DTO_Customer dto = new DTO_Customer();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string[] tables = { "sys_person" };
            string[] matchingFields = { "customer_id", "person_id" };
            JoinType[] joinTypes = { JoinType.InnerJoin };
            string[] grid = { DTO_Customer.GetProperCustomerNameField() + " AS customer_name" };
            // The id comes from CUS_tbxCustomerId, not from the grid row, so the two must refer to
            // the same customer.
            string condition = "a.customer_id='" + CUS_escape_sql_literal(CUS_tbxCustomerId.Text.ToString()) + "'";
            DataTable dt = dto.GetJoinDataTable(tables, matchingFields, joinTypes, grid, condition);
            if (dt.Rows.Count > 0) {
                CUS_dgvCustomerList["customerName", rowIndex].Value = dt.Rows[0]["customer_name"].ToString();
            }
            dto.dbClose();
        }

        /// <summary>
        /// Creates the multi-column type combo over non-suppressed rows of sal_customer_type.
        /// CUS_finalset_mccCustomerType must add it to Controls afterwards, and both must run
        /// before anything sets its Text or SelectedValue.
        /// </summary>
        private void CUS_build_mccCustomerType() {
            // Weights 25 and 75 split the drop-down between the type code and its name.
            float[] columnsFillWeight = { 25, 75 };
            string[] tables = { "sal_customer_type" };
            string[] grid = { "customer_type", "customer_type_name" };
            string condition = "NOT is_suppress";
            string[] orderBy = { "customer_type" };
            string[] columnWidths = { "customer_type_name" };
            CUS_mcc_listCustomerType = new CTL_MultiColumnsComboBox(
                ref CUS_mccCustomerType, tables, grid, condition, orderBy, columnWidths);
            CUS_mcc_listCustomerType.ColumnsFillWeight = columnsFillWeight;
            CUS_mcc_listCustomerType.AutoCompleteSelected += new AutoCompleteSelectedHandler(CUS_mcc_listCustomerType_AutoCompleteSelected);
            // Index 1 is customer_type_name in the grid array, so the name is shown while
            // SelectedValue carries the code.
            CUS_mcc_listCustomerType.DisplayedColumnIndex = 1;
            CUS_mcc_listCustomerType.ManageDelay = false;
            CUS_mcc_listCustomerType.Size = new Size(385, 130);
            CUS_mcc_listCustomerType.AllowEdit = false;
        }

        private void CUS_mcc_listCustomerType_AutoCompleteSelected() {
           
        }

        private void CUS_finalset_mccCustomerType() {
            Controls.Add(CUS_mcc_listCustomerType);
        }

        /// <summary>
        /// Linear search for the first row whose customerId cell matches; returns its index, or -1
        /// when no row matches or the grid is empty.
        /// </summary>
        private int CUS_get_dgvCustomerList_rowIndex(string customerId) {
            int result = -1;
            for (int j = 0; j < CUS_dgvCustomerList.Rows.Count; j++) {
                if (CUS_dgvCustomerList["customerId", j].Value.ToString() == customerId) {
                    result = j;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Note: run CUS_reset_form() to reset backgroup color
        /// </summary>               
        private void CUS_retrieve_data(string customerId) {
            // Starting from a reset means any field missing from the result, or a customer that is
            // not found, leaves the form blank rather than showing the previous customer.
            CUS_reset_form();
            DTO_Customer dto = new DTO_Customer();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string[] tables = {"sys_person"};
            string[] matchingFields = { "customer_id", "person_id" };
            JoinType[] joinTypes = { JoinType.InnerJoin };
            // Both tables are fetched in full; customer and person columns are read from the same
            // result row by name.
            string[] grid = { "a.*", "b.*" };
            string condition = "a.customer_id='" + CUS_escape_sql_literal(customerId) + "'";
            DataTable dt = dto.GetJoinDataTable(tables, matchingFields, joinTypes, grid, condition);
            if (dt.Rows.Count > 0) {
                CUS_tbxTIN.Text = dt.Rows[0]["tin"].ToString();
                CUS_tbxBarcode.Text = dt.Rows[0]["barcode"].ToString();
                CUS_tbxCompanyName.Text = dt.Rows[0]["company_name"].ToString();
                CUS_tbxFirstName.Text = dt.Rows[0]["first_name"].ToString();
                CUS_tbxLastName.Text = dt.Rows[0]["last_name"].ToString();
                CUS_tbxNickName.Text = dt.Rows[0]["nick_name"].ToString();
                CUS_tbxContactTitle.Text = dt.Rows[0]["contact_title"].ToString();

                // The type name and code come from a separate lookup so that the combo can show
                // the name while holding the code.
                CustomerTypeInfo info = dto.GetCustomerTypeInfo(customerId);
                CUS_mccCustomerType.Text = info.CustomerTypeName;
                CUS_mcc_listCustomerType.Off();
                CUS_mcc_listCustomerType.SelectedValue = info.CustomerType;

                // Gender is compared case-insensitively; any value other than M or F leaves both
                // radio buttons unchecked from the reset.
                switch (dt.Rows[0]["gender"].ToString().ToUpper()) {
                    case "M":
                        CUS_radMale.Checked = true;
                        break;
                    case "F":
                        CUS_radFemale.Checked = true;
                        break;
                    default:
                        break;                                           
                }

                // Day, month and year are set in that order and only then is the age recalculated
                // from them.
                CUS_set_value_date_birth_day(UTIL_Data.ToInt32(dt.Rows[0]["date_birth_day"]));
                CUS_set_value_month_birth_day(UTIL_Data.ToInt32(dt.Rows[0]["month_birth_day"]));
                CUS_set_value_year_birth_day(UTIL_Data.ToInt32(dt.Rows[0]["year_birth_day"]));
                CUS_recalc_ages();

                CUS_tbxAddress.Text = dt.Rows[0]["address"].ToString();
                CUS_tbxRoad.Text = dt.Rows[0]["road"].ToString();
                CUS_tbxTambol.Text = dt.Rows[0]["tambol"].ToString();
                CUS_tbxAmphur.Text = dt.Rows[0]["amphur"].ToString();
                // CUS_cboProvinceValues is parallel to the combo items, so the index of the stored
                // province_id is the item to select; an id that is not in the array gives -1,
                // which clears the selection.
                CUS_cboProvince.SelectedIndex = Array.IndexOf(CUS_cboProvinceValues, dt.Rows[0]["province_id"].ToString());
                CUS_tbxPostalCode.Text = dt.Rows[0]["postal_code"].ToString();
                CUS_tbxPhoneNumber.Text = dt.Rows[0]["phone_number"].ToString();
                CUS_tbxMobileNumber.Text = dt.Rows[0]["mobile_number"].ToString();
                CUS_tbxFaxNumber.Text = dt.Rows[0]["fax_number"].ToString();
                CUS_tbxEmail.Text = dt.Rows[0]["email"].ToString();
                CUS_tbxAllergic.Text = dt.Rows[0]["allergic_records"].ToString();
                // A price_source of Q in either case means price by sale quantity; every other
                // value, including empty, means by customer type. CUS_currentPriceSource keeps the
                // loaded value so CUS_save can tell whether the user changed it.
                if (dt.Rows[0]["price_source"].ToString().ToUpper() == "Q") {
                    CUS_radPriceByQty.Checked = true;
                    CUS_currentPriceSource = PriceSource.BySaleQuantity;
                } else {
                    CUS_radPriceByCustomerType.Checked = true;
                    CUS_currentPriceSource = PriceSource.ByCustomerType;
                }
                CUS_tbxPaymantTermsDays.Text = dt.Rows[0]["payment_terms_days"].ToString();
                if (Convert.ToBoolean(dt.Rows[0]["is_suppress"])) CUS_cbxSuppress.Checked = true;
                else CUS_cbxSuppress.Checked = false;
                // CUS_ImageValid receives the helper's result, which is given the no-image
                // resource as the fallback picture.
                CUS_ImageValid = UTIL_Image.ImageRender(ref CUS_pbxCustomer, "customers",  dt.Rows[0]["photo_filename"].ToString(),
                    BradeLix.Properties.Resources.pic_no_image);

                // Rows with customer_prop F cannot have their id changed or be deleted; CUS_save
                // inserts new customers with G, so those stay editable.
                if (dt.Rows[0]["customer_prop"].ToString() == "F") {
                    CUS_imbChangeId.Enabled = false;
                    CUS_imbDelete.Enabled = false;
                } else {
                    CUS_imbChangeId.Enabled = true;
                    CUS_imbDelete.Enabled = true;
                }                
            }
            dto.dbClose();
        }

        /// <summary>
        /// Fills the province combo together with CUS_cboProvinceValues, keeping the two in step.
        /// Retrieve and save depend on this to map between a selected index and a province_id. A
        /// placeholder item is passed with string.Empty as its value.
        /// </summary>
        private void CUS_build_cboProvince() {
            DTO_Province dto = new DTO_Province();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string[] grid = { "province_name" };
            dto.CustomComboBox(ref CUS_cboProvince, ref CUS_cboProvinceValues,
                "province_name", "province_id", "", grid, "--- ไม่ระบุ ---", string.Empty);
            dto.dbClose();
        }        

        /// <summary>
        /// When the customer is suppressed, the general and contact groups and the payment-days box
        /// are disabled; otherwise all three are enabled again.
        /// </summary>
        private void CUS_set_suppress_controls_on_form(bool isSuppress) {
            if (isSuppress) {
                CUS_gbxGeneral.Enabled = false;
                CUS_gbxContact.Enabled = false;
                CUS_tbxPaymantTermsDays.Enabled = false;       
            } else {
                CUS_gbxGeneral.Enabled = true;
                CUS_gbxContact.Enabled = true;
                CUS_tbxPaymantTermsDays.Enabled = true;
            }
        }

        /// <summary>
        /// Generate new customerId
        /// </summary>        
        private string CUS_get_new_customer_id(string customerType)
        {
            // Builds the id as C, then the type code, then a dash and a zero-padded sequence. For
            // type A with an existing CA-0042, the suffix width is 7 - 3 = 4 and 42 + 1 gives 43,
            // padded to width 4. With no match the result is CA-0001.
            string result = string.Empty;
            DTO_Customer dto = new DTO_Customer();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string condition = string.Empty;
            result = "C" + customerType + "-";
            condition = "customer_type='" + CUS_escape_sql_literal(customerType) + "'" + " AND "
                + "customer_id LIKE '" + CUS_escape_sql_literal(result) + "%'";
            string[] grid = { "customer_id" };
            string[] orderBy = { "customer_id" };
            // Only one existing id is fetched and used as the base to increment; the fourth
            // argument to GetDataTable is passed as true.
            dto.SetLimit(1);
            DataTable dt = dto.GetDataTable(grid, condition, orderBy, true);
            if (dt.Rows.Count > 0) {
                string oldStrNewId = dt.Rows[0]["customer_id"].ToString();
                // Despite its name, prefixLength is the length of the numeric part after the
                // C-type-dash prefix, so the new number keeps the same width.
                int prefixLength = oldStrNewId.Length - result.Length;
                int oldIntNewId = UTIL_Data.ToInt32(oldStrNewId.Substring(result.Length));
                int newIntNewId = oldIntNewId + 1;
                result += UTIL_Data.ZeroLeadingNumber(newIntNewId, prefixLength);
            } else {
                result += "0001";
            }
            dto.dbClose();
            return result;
        }

        /// <summary>
        /// Enables change-id and delete only when the id box is not empty and that customer exists,
        /// using the caller's connection and transaction. Returns the same flag it applied.
        /// </summary>
        private bool CUS_test_customerManagement_button_enable(NpgsqlConnection conn, 
            NpgsqlTransaction transaction) 
        {
            bool result = true;
            if (CUS_tbxCustomerId.Text != string.Empty) {
                DTO_Customer dto = new DTO_Customer();
                dto.SetConnection(conn, transaction);
                if (!dto.CustomerExists(CUS_tbxCustomerId.Text)) result = false;
                dto.CloseConnection(transaction);
            } else {
                result = false;
            }
            CUS_imbChangeId.Enabled = result;
            CUS_imbDelete.Enabled = result;
            return result;
        }

        /// <summary>
        /// Save is enabled exactly when the id box holds text; no other field is checked.
        /// </summary>
        private bool CUS_test_btSave_enable() {
            bool result = true;
            if (CUS_tbxCustomerId.Text == string.Empty) result = false;
            CUS_imbSave.Enabled = result;
            return result;
        }

        /// <summary>
        /// Decides the record mode from the id box. For an existing id, the form switches to edit
        /// mode and loads the record. For an unknown id, it drops to new mode and clears the form
        /// only if it was in edit mode, so text already typed for a new customer is kept. For an
        /// empty id, it is new mode, a blank form and disabled management buttons.
        /// </summary>
        private void CUS_select_customer(NpgsqlConnection conn, NpgsqlTransaction transaction) {
            CUS_test_customerManagement_button_enable(conn,transaction);
            if (CUS_tbxCustomerId.Text != string.Empty) {
                DTO_Customer dto = new DTO_Customer();
                dto.SetConnection(conn, transaction);
                if (dto.CustomerExists(CUS_tbxCustomerId.Text)) {
                        CUS_ctlRecordMode.SetModeEdit();
                        CUS_retrieve_data(CUS_tbxCustomerId.Text);
                    } else {
                        if (CUS_ctlRecordMode.IsModeEdit()) {
                            CUS_ctlRecordMode.SetModeNew();                
                            CUS_reset_form();
                        }
                    }
                dto.CloseConnection(transaction);
                } else {
                CUS_ctlRecordMode.SetModeNew();
                CUS_reset_form();
                CUS_imbChangeId.Enabled = false;
                CUS_imbDelete.Enabled = false;
            }
        }

        private void CUS_lbxCustomerType_seek(string customerType) {
            CUS_lbxCustomerType.SelectedValue = customerType;
        }

        /// <summary>
        /// Looks up the customer's type, selects that type in the list box, and then seeks the
        /// customer's row in the grid as it stands after the type change.
        /// </summary>
        private void CUS_dgvCustomerList_seek(string customerId) {
            DTO_Customer dto = new DTO_Customer();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string customerType = dto.GetCustomerType(customerId);
            dto.dbClose();
            CUS_lbxCustomerType_seek(customerType);
            UTIL_DataGridViewHelper.SeekRow(ref CUS_dgvCustomerList, "customerId", customerId, "customerId");
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal, for example
        /// O'Neil becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string CUS_escape_sql_literal(string value) {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
#endregion

        /// <summary>
        /// Saves the customer row and then the person row inside one transaction on one connection,
        /// and commits only if every insert or update affected at least one row. Afterwards it
        /// refreshes the grid and raises the barcode-length and price-source changes. It returns
        /// false when a write affected no rows.
        /// </summary>
        private bool CUS_save() {
            bool result = true;
            this.tabPageCUS.Cursor = Cursors.WaitCursor;
            string customerId = CUS_tbxCustomerId.Text;
            bool isSuppress = CUS_cbxSuppress.Checked ? true : false;
            bool saleId_and_customerId_is_match = false;
            bool committed = false;
            NpgsqlConnection conn = NewDbConnection();
            conn.Open();
            // Both DTOs are given the same connection and transaction, so a failure in the person
            // write can roll back the customer write.
            NpgsqlTransaction transaction = conn.BeginTransaction();
            DTO_Customer dtoCustomer = new DTO_Customer();
            dtoCustomer.Connection = conn;
            dtoCustomer.SetTransaction(transaction);
            DTO_Person dtoPerson = new DTO_Person();
            dtoPerson.Connection = conn;
            dtoPerson.SetTransaction(transaction);
            try {
                if (dtoCustomer.GetCompanyName(customerId) != CUS_tbxCompanyName.Text)
                    saleId_and_customerId_is_match = true;
                // The price source is stored as Q or T and compared as a PriceSource after commit.
                string priceSource = CUS_radPriceByQty.Checked ? "Q" : "T";
                PriceSource currentPriceSource = CUS_radPriceByQty.Checked ? 
                    PriceSource.BySaleQuantity : PriceSource.ByCustomerType;
                dtoCustomer.SetValue("customer_type", CUS_mcc_listCustomerType.SelectedValue);
                dtoCustomer.SetValue("company_name", CUS_tbxCompanyName.Text);
                dtoCustomer.SetValue("contact_title", CUS_tbxContactTitle.Text);
                dtoCustomer.SetValue("payment_terms_days", UTIL_Data.StringToInt(CUS_tbxPaymantTermsDays.Text));
                dtoCustomer.SetValue("allergic_records", CUS_tbxAllergic.Text);
                dtoCustomer.SetValue("price_source", priceSource);
                if (CUS_ctlRecordMode.IsModeEdit()) {
                    // Edit mode updates by customer_id; new mode inserts with the id from the text
                    // box and customer_prop G.
                    if (dtoCustomer.Update("customer_id='" + CUS_escape_sql_literal(customerId) + "'") <= 0) result = false;
                } else {
                    dtoCustomer.SetValue("customer_prop", "G");
                    dtoCustomer.SetValue("customer_id", customerId);
                    if (dtoCustomer.Insert() <= 0) result = false;
                }
                if (result) {
                    // N is stored when neither gender is checked.
                    string gender = "N";
                    if (CUS_radMale.Checked) gender = "M";
                    if (CUS_radFemale.Checked) gender = "F";
                    if (dtoPerson.GetFirstName(customerId) != CUS_tbxFirstName.Text)
                        saleId_and_customerId_is_match = true;
                    if (dtoPerson.GetLastName(customerId) != CUS_tbxLastName.Text)
                        saleId_and_customerId_is_match = true;
                    if (dtoPerson.GetNickName(customerId) != CUS_tbxNickName.Text)
                        saleId_and_customerId_is_match = true;

                    dtoPerson.SetValue("tin", CUS_tbxTIN.Text);
                    dtoPerson.SetValue("barcode", CUS_tbxBarcode.Text);
                    dtoPerson.SetValue("first_name", CUS_tbxFirstName.Text);
                    dtoPerson.SetValue("last_name", CUS_tbxLastName.Text);
                    dtoPerson.SetValue("nick_name", CUS_tbxNickName.Text);
                    dtoPerson.SetValue("person_type_id", "C");
                    dtoPerson.SetValue("gender", gender);
                    dtoPerson.SetValue("date_birth_day", CUS_get_date_birth_day());
                    dtoPerson.SetValue("month_birth_day", CUS_get_month_birth_day());
                    dtoPerson.SetValue("year_birth_day", CUS_get_year_birth_day());
                    dtoPerson.SetValue("address", CUS_tbxAddress.Text);
                    dtoPerson.SetValue("road", CUS_tbxRoad.Text);
                    dtoPerson.SetValue("tambol", CUS_tbxTambol.Text);
                    dtoPerson.SetValue("amphur", CUS_tbxAmphur.Text);
                    // A negative index, meaning no province is selected, stores an empty
                    // province_id instead of indexing the values array.
                    dtoPerson.SetValue("province_id", CUS_cboProvince.SelectedIndex > -1 ?
                        CUS_cboProvinceValues[CUS_cboProvince.SelectedIndex] : string.Empty);
                    dtoPerson.SetValue("postal_code", CUS_tbxPostalCode.Text);
                    dtoPerson.SetValue("phone_number", CUS_tbxPhoneNumber.Text);
                    dtoPerson.SetValue("mobile_number", CUS_tbxMobileNumber.Text);
                    dtoPerson.SetValue("fax_number", CUS_tbxFaxNumber.Text);
                    dtoPerson.SetValue("email", CUS_tbxEmail.Text);
                    dtoPerson.SetValue("is_suppress", isSuppress);                    
                    // The person row is updated when one exists for this id and inserted
                    // otherwise, so a customer without a person row gains one on save.
                    if (dtoPerson.PersonExists(customerId)) {
                        if (dtoPerson.Update("person_id='" + CUS_escape_sql_literal(customerId) + "'") <= 0) result = false;
                    } else {
                        dtoPerson.SetValue("person_id", customerId);                        
                        if (dtoPerson.Insert() <= 0) result = false;
                    }
                    // Set customer barcode min length and max length at this point
                    if (result) {
                        // The configured barcode min and max lengths are captured before the
                        // current barcode's length is applied, and the change is announced only if
                        // either limit moved.
                        int bcMinLength = APP_Config.CustomerBarcodeMinLength;
                        int bcMaxLength = APP_Config.CustomerBarcodeMaxLength;
                        APP_Config.RetestCustomerBarcodeMinAndMaxLength(CUS_tbxBarcode.Text.Length);
                        if (APP_Config.CustomerBarcodeMinLength != bcMinLength || 
                            APP_Config.CustomerBarcodeMaxLength != bcMaxLength) {

                            BarcodeOfCustomerMayChangedArgs args = 
                                new BarcodeOfCustomerMayChangedArgs(CUS_tbxBarcode.Text.Length);
                            if (cq != null) cq(args);
                        }
                    }
                    
                    if (result) {
                        transaction.Commit();                        
                        // committed is set right after Commit so that an exception in the UI
                        // refresh below does not try to roll back a finished transaction.
                        committed = true;
                        CUS_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                        if (CUS_ctlRecordMode.IsModeEdit()) {
                            // When an edit moved the customer to another type, the list box is
                            // switched to the new type with its change handling off, then the grid
                            // is reloaded for that type; otherwise only the name cell is
                            // refreshed.
                            if (CUS_lbxCustomerType.SelectedValue.ToString() != CUS_mcc_listCustomerType.SelectedValue) {
                                CUS_EventHandlingOn_lbxCustomerType_SelectedIndexChanged = false;
                                this.CUS_lbxCustomerType.SelectedValue = CUS_mcc_listCustomerType.SelectedValue;
                                CUS_EventHandlingOn_lbxCustomerType_SelectedIndexChanged = true;
                                CUS_reset_form();
                                CUS_reload_dgvCustomerList();
                                CUS_dgvCustomerList.Focus();
                            } else {
                                CUS_reload_customer_name();
                            }
                        } else {
                            CUS_reset_form();
                            CUS_reload_dgvCustomerList();
                            CUS_dgvCustomerList.Focus();
                        }
                        
                        // The price-source change is raised only when the saved choice differs
                        // from the value recorded when the customer was loaded.
                        if (currentPriceSource != CUS_currentPriceSource) {
                            PriceSourceChangedArgs args = new PriceSourceChangedArgs(customerId, currentPriceSource);
                            if (cp != null) cp(args);
                        }
                    } else {
                        transaction.Rollback();
                        CUS_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                    }
                }
            } catch (Exception ex) {
                // Rolling back releases the locks that the uncommitted writes hold.
                if (!committed) transaction.Rollback(); // unlock table
                MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                CUS_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
            }
            // The connection is closed and the cursor restored on both the success path and the
            // exception path.
            conn.Close();
            CUS_ctlStatusBox.ShowText();
            this.tabPageCUS.Cursor = Cursors.Default;
            return result;
        }

        /// <summary>
        /// Reloads the grid and reselects customerId, but only when that customer belongs to the
        /// type currently selected in the list box; otherwise the grid is left unchanged.
        /// </summary>
        public void CUS_ReloadCustomerList(string customerId) {
            DTO_Customer dto = new DTO_Customer();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string custType = dto.GetCustomerType(customerId);
            if (custType == CUS_lbxCustomerType.SelectedValue.ToString()) {
                CUS_reload_dgvCustomerList(customerId);             
            }
            dto.dbClose();
        }

        /// <summary>
        /// Brings the customer tab to the front if it is present, selects the customer's type in
        /// the list box, and then selects the customer's row in the grid.
        /// </summary>
        public void CUS_SelectCustomer(string customerId) {
            if (this.tabControl1.TabPages.Contains(tabPageCUS)) {
                this.tabControl1.SelectedTab = tabPageCUS;
            }            
         
            DTO_Customer dto = new DTO_Customer();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            
            CUS_lbxCustomerType.SelectedValue = dto.GetCustomerType(customerId);

            // select item in dgv
            UTIL_DataGridViewHelper.SetSelectItem(ref CUS_dgvCustomerList, customerId);
            
            dto.dbClose();
        }

        /// <summary>
        /// Applies a price source set elsewhere, but only when this form is showing that same
        /// customer; a radio button already in the requested state is left as it is.
        /// </summary>
        public void CUS_SelectPriceSource(string customerId, PriceSource priceSource) {
            if (CUS_get_customer_id() == customerId) {
                if (priceSource == PriceSource.BySaleQuantity) {
                    if (!CUS_radPriceByQty.Checked) CUS_radPriceByQty.Checked = true;
                } else {
                    if (!CUS_radPriceByCustomerType.Checked) CUS_radPriceByCustomerType.Checked = true;
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then defers to the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
