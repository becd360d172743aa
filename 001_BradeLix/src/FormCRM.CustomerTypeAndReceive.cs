/*
 * Runs two tabs of the CRM form, which share this partial class: the customer-type tab (CTP_)
 * lists types in a grid, loads one type into the edit fields and saves it, and the receipt tab
 * (RCP_) drills down from customer type to customer to invoice. Each load opens its own DTO
 * connection, queries, fills a grid and closes the connection again. On the receipt tab, choosing
 * a type reloads the customer grid, and the selected customer drives the invoice grid, which
 * reloads the receipt grid. A successful customer-type save reloads the type lists on other tabs
 * so a new or renamed type shows up there at once. Grid columns must be built by the set_ methods
 * before any reload fills them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Npgsql;

namespace BradeLix
{
	public partial class FormCRM : UI_Screen
	{
		/// <summary>
		/// Docks the record-mode control on the right of the group box and places the status box 12
		/// pixels below the type grid; the grid's columns are built before the first reload because
		/// the reload binds rows to them.
		/// </summary>
		void CTP_startup_view() {
            CTP_ctlRecordMode.Dock = DockStyle.Right;
            CTP_gbx1.Controls.Add(CTP_ctlRecordMode); CTP_ctlRecordMode.BringToFront();

            CTP_ctlStatusBox.Location = new Point(CTP_dgvCustomerTypeList.Left + 2, CTP_dgvCustomerTypeList.Bottom + 12);
            CTP_gbx1.Controls.Add(CTP_ctlStatusBox);

            CTP_set_dgvCustomerTypeList();
            CTP_reload_dgvCustomerTypeList();

            toolTip1.SetToolTip(CTP_imbSave.pbx1, "[F9] - บันทึก");
            toolTip1.SetToolTip(CTP_imbDelete.pbx1, "ลบประเภทลูกค้า");
            toolTip1.SetToolTip(CTP_imbChangeId.pbx1, "แก้ไขรหัสประเภทลูกค้า");
            toolTip1.SetToolTip(CTP_imbReload.pbx1, "Reload");
        }

        /// <summary>
        /// Shortcuts are ignored while Control is held. F3 clears the type code and focuses it,
        /// while F5 keeps the text and puts the caret at its end.
        /// </summary>
        void CTP_ShortCutKey_Excecute(KeyEventArgs e) {
            if (!e.Control) {
                switch (e.KeyCode) {
                    case Keys.F3:   // Focus at customerType
                        CTP_tbxCustomerType.Text = string.Empty;
                        CTP_tbxCustomerType.Focus();
                        break;
                    case Keys.F4:   // Focus at dgvCustomerTypes
                        CTP_dgvCustomerTypeList.Focus();
                        // Moves the current cell to the selected row's code cell, so the keyboard
                        // starts on that row rather than wherever the grid last left it.
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref CTP_dgvCustomerTypeList, "customerType")) {
                            CTP_dgvCustomerTypeList.CurrentCell = CTP_dgvCustomerTypeList.SelectedRows[0].Cells["customerType"];
                        }
                        break;
                    case Keys.F5:   // Focus at customerType @ End
                        CTP_tbxCustomerType.Focus();
                        CTP_tbxCustomerType.Select(CTP_tbxCustomerType.Text.Length, 0);
                        break;
                    case Keys.F9:   // CTP_save
                        // F9 follows the Save button's Enabled state, so the shortcut cannot save
                        // while the button is disabled.
                        if (CTP_imbSave.Enabled) { CTP_save(); }
                        break;
                }
            }
        }

        /// <summary>
        /// The second argument of each column matches a field that the reload selects, for example
        /// customer_type, which is how bound rows fill the columns; FillWeight 50 against 150 gives
        /// the name a quarter and three quarters of the width.
        /// </summary>
        void CTP_set_dgvCustomerTypeList() {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.RemoveAllColumns(ref CTP_dgvCustomerTypeList);
			dgvHelper.SetDefaultPropertiesType1(ref CTP_dgvCustomerTypeList);

            DataGridViewTextBoxColumn customertypeColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "customerType", "customer_type", "รหัส");
            customertypeColumn.ReadOnly = true;
			customertypeColumn.FillWeight = 50;
			
            DataGridViewTextBoxColumn customerTypeNameColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "customerTypeName", "customer_type_name", "ประเภทลูกค้า");
            customerTypeNameColumn.ReadOnly = true;
			customerTypeNameColumn.FillWeight = 150;
			
            // The hidden isSuppress column is loaded only so that row formatting in the reload can
            // read it.
            DataGridViewCheckBoxColumn isSuppressColumn = dgvHelper.CreateDgvCheckBoxColumn(
                    "isSuppress", "is_suppress", string.Empty);
            isSuppressColumn.Visible = false;

            CTP_dgvCustomerTypeList.Columns.Add(customertypeColumn);
            CTP_dgvCustomerTypeList.Columns.Add(customerTypeNameColumn);
            CTP_dgvCustomerTypeList.Columns.Add(isSuppressColumn);
        }
		
        /// <summary>
        /// Binds the grid straight to the query result, ordered by code, then asks the helper to
        /// format rows using the isSuppress column, which is why that field is selected though not
        /// shown.
        /// </summary>
        void CTP_reload_dgvCustomerTypeList() {
            DTO_CustomerType customerType = new DTO_CustomerType();
            customerType.Connection = NewDbConnection();
            customerType.dbOpen();
            
            string[]  fieldList = { "customer_type", "customer_type_name", "is_suppress" };
            string[]  orderByFields = { "customer_type" };
			
            CTP_dgvCustomerTypeList.DataSource = customerType.GetDataTable(fieldList, "", orderByFields);

            UTIL_DataGridViewHelper utilDgvHelper = new UTIL_DataGridViewHelper();
            utilDgvHelper.SetFormatRows(ref CTP_dgvCustomerTypeList, "isSuppress");

            customerType.dbClose();
        }

        /// <summary>
        /// Reloads and then seeks the row whose code equals the given value, so after a save the
        /// grid keeps the saved type selected.
        /// </summary>
        void CTP_reload_dgvCustomerTypeList(string defaultCustomerType) {
            CTP_reload_dgvCustomerTypeList();
            UTIL_DataGridViewHelper.SeekRow(ref CTP_dgvCustomerTypeList, "customerType", defaultCustomerType, "customerType");
        }

        /// <summary>
        /// Returns an empty string when no row is selected, so callers can treat empty as "nothing
        /// chosen".
        /// </summary>
        string CTP_get_dgvCustomerTypeList_selected_customerType() {
            string customerType = string.Empty;
            if (CTP_dgvCustomerTypeList.SelectedRows.Count > 0) {
                customerType = CTP_dgvCustomerTypeList.SelectedRows[0].Cells["customerType"].Value.ToString();
            }
            return customerType;
        }

        /// <summary>
        /// Clears only the name, description and suppress box; the code textbox keeps its text,
        /// since it is the key being looked up or saved.
        /// </summary>
        void CTP_reset_form() {
            CTP_tbxCustomerTypeName.Text = string.Empty;
            CTP_tbxCustomerTypeDesc.Text = string.Empty;
            CTP_cbxSuppress.Checked = false;
        }

        /// <summary>
        /// A suppressed type gets read-only name and description fields on a gray background; the
        /// code textbox and the suppress checkbox stay editable, so the flag can still be cleared
        /// and saved.
        /// </summary>
        void CTP_set_suppress_controls_on_form(bool isSuppress) {
            Color enableRegularBackColor = Color.White;
            Color disableRegularBackColor = Color.FromName("ControlLight");       // Gray
            if (isSuppress) {       // Disable
                CTP_tbxCustomerTypeName.ReadOnly = true;
                CTP_tbxCustomerTypeDesc.ReadOnly = true;
                CTP_tbxCustomerTypeName.BackColor 	= disableRegularBackColor;
                CTP_tbxCustomerTypeDesc.BackColor 	= disableRegularBackColor;
            } else {                // Enable
                CTP_tbxCustomerTypeName.ReadOnly = false;
                CTP_tbxCustomerTypeDesc.ReadOnly = false;
                CTP_tbxCustomerTypeName.BackColor 	= enableRegularBackColor;
                CTP_tbxCustomerTypeDesc.BackColor 	= enableRegularBackColor;
            }
        }

        /// <summary>
        /// Clears the form first, so a code with no matching row leaves the fields blank rather
        /// than showing the previous type.
        /// </summary>
        void CTP_retrieve_data(string customerType) {
            CTP_reset_form();
            DTO_CustomerType customerTypeDTO = new DTO_CustomerType();
            customerTypeDTO.Connection = NewDbConnection();
            customerTypeDTO.dbOpen();

            // Selects every field because the description is not among the grid's columns and has
            // to come from this query.
            string[] fields = { "*" };
            // Doubling each single quote keeps the typed code inside the SQL string literal, so a
            // code such as O'B becomes 'O''B'.
            string where = "customer_type='" + CTP_tbxCustomerType.Text.Replace("'", "''") + "'";
            DataTable customerTypeDT = customerTypeDTO.GetDataTable(fields, where);
            if (customerTypeDT.Rows.Count > 0) {
                CTP_tbxCustomerTypeName.Text = customerTypeDT.Rows[0]["customer_type_name"].ToString();
                CTP_tbxCustomerTypeDesc.Text = customerTypeDT.Rows[0]["customer_type_desc"].ToString();

                // The suppress flag sets both the checkbox and the read-only state of the fields,
                // so the two always agree after a load.
                bool isSuppress = Convert.ToBoolean(customerTypeDT.Rows[0]["is_suppress"]);
                if (isSuppress) {
                    CTP_cbxSuppress.Checked = true;
                } else {
                    CTP_cbxSuppress.Checked = false;
                }
                CTP_set_suppress_controls_on_form(isSuppress);
            }
            customerTypeDTO.dbClose();
        }

        /// <summary>
        /// An empty code skips the database and shows a warning, then returns focus to the code
        /// box.
        /// </summary>
        void CTP_save() {
            if (CTP_tbxCustomerType.Text != string.Empty) {
                tabPageCTP.Cursor = Cursors.WaitCursor;
                DTO_CustomerType customerTypeDTO = new DTO_CustomerType();
                customerTypeDTO.Connection = NewDbConnection();
                customerTypeDTO.dbOpen();

                // The code is kept before saving so the grid can seek that row after the reload.
                string tempDefaultCustomerType = CTP_tbxCustomerType.Text;
                bool isSuccess = true;

                try {
                    customerTypeDTO.SetValue("customer_type_name", CTP_tbxCustomerTypeName.Text);
                    customerTypeDTO.SetValue("customer_type_desc", CTP_tbxCustomerTypeDesc.Text);
					customerTypeDTO.SetValue("is_suppress",CTP_cbxSuppress.Checked);

                    // Edit mode updates the row matched by the code and never writes customer_type
                    // itself, so the code cannot change here; insert mode also sets the code. Zero
                    // affected rows counts as failure, for example when editing a code that has no
                    // row.
                    if (CTP_ctlRecordMode.IsModeEdit()) {
                        if (customerTypeDTO.Update("customer_type='" + CTP_tbxCustomerType.Text.Replace("'", "''") + "'") < 1) isSuccess = false;
                    } else {
                        customerTypeDTO.SetValue("customer_type", CTP_tbxCustomerType.Text);
                        if (customerTypeDTO.Insert() < 1) isSuccess = false;
                    }
                    
                    if (isSuccess) {
                        CTP_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                        CTP_reload_dgvCustomerTypeList(tempDefaultCustomerType);
						
                        // After a successful save the form switches to edit mode, so a second F9
                        // updates the same row instead of inserting a duplicate, and Delete and
                        // Change-ID become usable.
                        CTP_ctlRecordMode.SetModeEdit();
                        CTP_imbDelete.Enabled = true;
                        CTP_imbChangeId.Enabled = true;

                        // Refreshes the customer tab's type list so a new or renamed type appears
                        // there without a restart.
                        CUS_set_lbxCustomerType();
						
						// Receipt & Aging Report
						RCP_reload_dgvCustomertypelist();
                    } else {
                        CTP_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                    }
                } catch (Exception ex) {
                    // Any exception is shown in full in a message box and reported as a failed
                    // save, rather than escaping the key handler or button.
                    MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    CTP_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                }
				
                // Runs on success, failure and exception alike, so the connection is closed, the
                // status text is shown and the cursor is restored each time.
                customerTypeDTO.dbClose();
                CTP_ctlStatusBox.ShowText();
                tabPageCTP.Cursor = Cursors.Default;
            } else {
                if (MessageBox.Show("กรุณาป้อนรหัสประเภทลูกค้า !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK) {
                    CTP_tbxCustomerType.Focus();
                }
            }
        }

        /// <summary>
        /// Builds the columns of all four receipt-tab grids first, then loads the type list and the
        /// customer list.
        /// </summary>
        void RCP_startup_view() {
            RCP_set_dgvCustomertypelist();
            RCP_set_dgvCustomerlist();
            RCP_set_dgvInvoicelist();
            RCP_set_dgv_receiptlist();

            RCP_reload_dgvCustomertypelist();
            RCP_reload_dgvCustomerlist();

            toolTip1.SetToolTip(RCP_imbReload.pbx1, "Reload");
        }
		
        /// <summary>
        /// Reads the code of the selected type row, or an empty string; the all-types row carries
        /// an empty code, so both cases give empty.
        /// </summary>
        string RCP_get_selected_customertype() {
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RCP_dgvCustomerTypeList, "customerType"))
                return RCP_dgvCustomerTypeList.SelectedRows[0].Cells["customerType"].Value.ToString();
            else
                return string.Empty;
        }
        /// <summary>
        /// True only for the all-types row, whose hidden customerTypeAll cell holds "Y"; the
        /// comparison ignores letter case.
        /// </summary>
        bool RCP_get_selected_customer_type_all() {
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RCP_dgvCustomerTypeList, "customerTypeAll"))
                return (RCP_dgvCustomerTypeList.SelectedRows[0].Cells["customerTypeAll"].Value.ToString().ToUpper() == "Y" ? true : false);
            else
                return false;
        }
        string RCP_get_selected_customer_id() {
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RCP_dgvCustomerList, "customerId"))
                return RCP_dgvCustomerList.SelectedRows[0].Cells["customerId"].Value.ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// The hidden customerTypeAll column has no data field because this grid is filled row by
        /// row rather than bound.
        /// </summary>
        void RCP_set_dgvCustomertypelist() {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.RemoveAllColumns(ref RCP_dgvCustomerTypeList);
			dgvHelper.SetDefaultPropertiesType1(ref RCP_dgvCustomerTypeList);
            RCP_dgvCustomerTypeList.BackgroundColor = Color.White;
			
            DataGridViewTextBoxColumn customertypeColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "customerType", "customer_type", "รหัส");
            customertypeColumn.ReadOnly = true;
			customertypeColumn.FillWeight = 50;
			
            DataGridViewTextBoxColumn customerTypeNameColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "customerTypeName", "customer_type_name", "ประเภทลูกค้า");
            customerTypeNameColumn.ReadOnly = true;
			customerTypeNameColumn.FillWeight = 150;
			
            DataGridViewTextBoxColumn customerTypeAllColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "customerTypeAll", string.Empty, string.Empty);
            customerTypeAllColumn.Visible = false;

            RCP_dgvCustomerTypeList.Columns.Add(customertypeColumn);
            RCP_dgvCustomerTypeList.Columns.Add(customerTypeNameColumn);
            RCP_dgvCustomerTypeList.Columns.Add(customerTypeAllColumn);
        }
		
        /// <summary>
        /// Rows are cleared by hand because this grid has no DataSource; it is filled one row at a
        /// time with a leading all-types row.
        /// </summary>
        void RCP_reload_dgvCustomertypelist() {
            RCP_dgvCustomerTypeList.Rows.Clear();
            
            DTO_CustomerType customerType = new DTO_CustomerType();
            customerType.Connection = NewDbConnection();
            customerType.dbOpen();
            
            string[]  fieldList = { "customer_type", "customer_type_name" };
            // Suppressed types are left out, so they cannot be picked as a filter on this tab.
            string where = "NOT is_suppress";
            string[]  orderByFields = { "customer_type" };
			
			DataTable typeDT = customerType.GetDataTable(fieldList, where, orderByFields);
			
			// The all-types row is added only when at least one type exists. With no types the
			// grid stays empty, the all-types check returns false and the selected code is empty,
			// so the customer query filters on b.customer_type=''.
			if(typeDT.Rows.Count > 0){
				int indexRow = -1;
				indexRow = RCP_dgvCustomerTypeList.Rows.Add();
				// The blue text marks the synthetic all-types row; its empty code and "Y" flag are
				// what the customer reload tests.
				RCP_dgvCustomerTypeList.Rows[indexRow].DefaultCellStyle.ForeColor = Color.Blue;
				RCP_dgvCustomerTypeList.Rows[indexRow].Cells["customerType"].Value = "";
				RCP_dgvCustomerTypeList.Rows[indexRow].Cells["customerTypeName"].Value = "[แสดงลูกค้าทุกประเภท]";
				RCP_dgvCustomerTypeList.Rows[indexRow].Cells["customerTypeAll"].Value = "Y";
				
				for(int i=0; i<typeDT.Rows.Count; i++){
					indexRow = RCP_dgvCustomerTypeList.Rows.Add();
					RCP_dgvCustomerTypeList.Rows[indexRow].Cells["customerType"].Value = typeDT.Rows[i]["customer_type"].ToString();
					RCP_dgvCustomerTypeList.Rows[indexRow].Cells["customerTypeName"].Value = typeDT.Rows[i]["customer_type_name"].ToString();
					RCP_dgvCustomerTypeList.Rows[indexRow].Cells["customerTypeAll"].Value = "N";
				}
			}

            // Selecting the first row, which is the all-types row when types exist, and then
            // reloading customers makes the customer grid match that selection.
            UTIL_DataGridViewHelper.SelectFirstRow(ref RCP_dgvCustomerTypeList);
            RCP_reload_dgvCustomerlist();
			
            customerType.dbClose();
		}
		
        /// <summary>
        /// The hidden receiptStatus column carries the per-customer status that the row formatter
        /// reads.
        /// </summary>
        void RCP_set_dgvCustomerlist() {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.RemoveAllColumns(ref RCP_dgvCustomerList);
			dgvHelper.SetDefaultPropertiesType1(ref RCP_dgvCustomerList);
            RCP_dgvCustomerList.BackgroundColor = SystemColors.Control;
			
            DataGridViewTextBoxColumn customerIdColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "customerId", "customer_id", "รหัสลูกค้า");
            customerIdColumn.ReadOnly = true;
			customerIdColumn.FillWeight = 60;
			
            DataGridViewTextBoxColumn customerNameColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "customerName", "customer_name", "ชื่อ/บริษัทลูกค้า");
            customerNameColumn.ReadOnly = true;
			customerNameColumn.FillWeight = 140;
			
            DataGridViewTextBoxColumn receiptStatusColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "receiptStatus", "customer_receipt_status", string.Empty);
            receiptStatusColumn.ReadOnly = true;
            receiptStatusColumn.Visible = false;

            RCP_dgvCustomerList.Columns.Add(customerIdColumn);
            RCP_dgvCustomerList.Columns.Add(customerNameColumn);
			RCP_dgvCustomerList.Columns.Add(receiptStatusColumn);
        }
		
        /// <summary>
        /// Rows whose status is "Y" get gray text on light gray in every column; other rows keep
        /// the grid's default style.
        /// </summary>
        void RCP_row_format_dgvCustomerlist(int rowIndex) {
            string receiptStatus = RCP_dgvCustomerList.Rows[rowIndex].Cells["receiptStatus"].Value.ToString();
            if (receiptStatus == "Y") {                                 //---------- Y = รับชำระครบแล้ว
                Color backColor = Color.LightGray;
                Color foreColor = Color.Gray;
                for (int i = 0; i < RCP_dgvCustomerList.Columns.Count; i++) {
                    RCP_dgvCustomerList.Rows[rowIndex].Cells[i].Style.BackColor = backColor;
                    RCP_dgvCustomerList.Rows[rowIndex].Cells[i].Style.ForeColor = foreColor;
                }
            }
        }

        void RCP_row_format_dgvCustomerlist() {
            if (RCP_dgvCustomerList.Rows.Count > 0) {
                for (int rowIndex = 0; rowIndex < RCP_dgvCustomerList.Rows.Count; rowIndex++) {
                    RCP_row_format_dgvCustomerlist(rowIndex);
                }
            }
        }
        
        /// <summary>
        /// Builds a SQL expression, not a value: the company name, then the person's first, last
        /// and nick names in square brackets. Separators and brackets are added only when the
        /// neighbouring parts are non-empty. With company "Co", first "F", last "L" and nick "N" it
        /// yields "Co [F L (N)]"; with no company it yields "F L (N)".
        /// </summary>
        string RCP_get_customer_name_field() {
            string cname = string.Empty;
            string cust = "(c.first_name || (CASE WHEN (c.first_name<>'' AND c.last_name<>'') THEN ' ' ELSE '' END) || c.last_name " +
		    			  "|| (CASE WHEN ((c.first_name<>'' OR c.last_name<>'') AND c.nick_name<>'') THEN ' ' ELSE '' END) " +
		    			  "|| (CASE WHEN c.nick_name<>'' THEN '(' ELSE '' END) || c.nick_name || (CASE WHEN c.nick_name<>'' THEN ')' ELSE '' END))";
		    cname = "b.company_name";
		    cname += " || CASE WHEN (b.company_name<>'' AND (c.first_name<>'' OR c.last_name<>'' OR c.nick_name<>'')) THEN ' [' ELSE '' END ";
		    cname += " || " + cust;
		    cname += " || CASE WHEN (b.company_name<>'' AND (c.first_name<>'' OR c.last_name<>'' OR c.nick_name<>'')) THEN ']' ELSE '' END";
		    return cname;
	    }	

        /// <summary>
        /// Lists customers that have sale-confirmed invoices, one row per customer, joining the
        /// invoice rows (alias a) to sal_customer (b) on customer_id and then to sys_person (c) on
        /// b.customer_id = c.person_id.
        /// </summary>
        void RCP_reload_dgvCustomerlist() {
			DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
			invoice.Connection = NewDbConnection();
			invoice.dbOpen();
			
			string  cname = RCP_get_customer_name_field();
			
			string[]  tableNames    = { "sal_customer", "sys_person" };
			string[]  onAndFields   = { "a.customer_id", "b.customer_id",
										"b.customer_id", "c.person_id" };
			JoinType[]  joinTypes   = { JoinType.INNER, JoinType.INNER };
			
			// The status is 'Y' only when the smallest receipt_status among the customer's
			// invoices is 'Y'; any invoice whose status sorts below 'Y' makes the customer 'P'.
			string[]  fieldList =  { "a.customer_id", cname + " AS customer_name", "(CASE WHEN min(a.receipt_status)<>'Y' THEN 'P' ELSE 'Y' END) AS customer_receipt_status" };
			string    where = "a.invoice_status='S'";	// Sale confirmed
			// With a specific type selected, only that type's customers are listed; the all-types
			// row adds no type condition.
			if(!RCP_get_selected_customer_type_all()){
				where += " AND b.customer_type='" + RCP_get_selected_customertype().Replace("'", "''") + "'";
			}
			
			// Grouping by customer collapses the many invoices of each customer into one row,
			// which the min() in the status field needs; customer_name here is the alias given in
			// the field list.
			invoice.GroupByFields = new string[]{"a.customer_id","customer_name"};
			string[]  orderByFields = { "a.customer_id" };
			
			RCP_dgvCustomerList.DataSource = invoice.GetJoinDataTable(tableNames, onAndFields, joinTypes, fieldList, where, orderByFields);
			
			RCP_row_format_dgvCustomerlist();
			
			invoice.dbClose();
        }
		
        /// <summary>
        /// The two amount columns have no data field because each invoice row is filled by hand
        /// with computed values.
        /// </summary>
        void RCP_set_dgvInvoicelist() {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.RemoveAllColumns(ref RCP_dgvInvoiceList);
			dgvHelper.SetDefaultPropertiesType1(ref RCP_dgvInvoiceList);
			
            // Both the normal and the alternating back color are Gainsboro, so rows do not stripe
            // before the row formatter sets their colors.
            RCP_dgvInvoiceList.DefaultCellStyle.BackColor = Color.Gainsboro;
            RCP_dgvInvoiceList.AlternatingRowsDefaultCellStyle.BackColor = Color.Gainsboro;
            RCP_dgvInvoiceList.BackgroundColor = SystemColors.Control;
			
            DataGridViewTextBoxColumn invoiceNoColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "invoiceNo", "invoice_no", "เลขที่อินวอยส์");
            invoiceNoColumn.ReadOnly = true;
			invoiceNoColumn.FillWeight = 100;

            DataGridViewTextBoxColumn invoiceStatusColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "invoiceStatus", "invoice_status", "สถานะการขาย");
            invoiceStatusColumn.ReadOnly = true;
			invoiceStatusColumn.FillWeight = 100;
			
            DataGridViewTextBoxColumn receiptDueDateColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "receiptDueDate", "receipt_due_date", "กำหนดรับชำระเงิน");
            receiptDueDateColumn.ReadOnly = true;
			receiptDueDateColumn.FillWeight = 100;
			receiptDueDateColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn netAmountIncVatColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "netAmountIncVat", "net_amount_inc_vat", "จำนวนเงินรวม");
            netAmountIncVatColumn.ReadOnly = true;
			netAmountIncVatColumn.FillWeight = 100;
			netAmountIncVatColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			
            DataGridViewTextBoxColumn receiptAmountColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "receiptAmount", string.Empty, "จำนวนที่รับ");
            receiptAmountColumn.ReadOnly = true;
			receiptAmountColumn.FillWeight = 100;
			receiptAmountColumn.CellTemplate.Style.Font = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Bold);
			receiptAmountColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			receiptAmountColumn.CellTemplate.Style.ForeColor = Color.Chocolate;
			
            DataGridViewTextBoxColumn pendingAmountColumn = dgvHelper.CreateDgvTextBoxColumn(
                    "pendingAmount", string.Empty, "ค้างชำระ");
            pendingAmountColumn.ReadOnly = true;
			pendingAmountColumn.FillWeight = 100;
			pendingAmountColumn.CellTemplate.Style.Font = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Bold);
			pendingAmountColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            RCP_dgvInvoiceList.Columns.Add(invoiceNoColumn);
            RCP_dgvInvoiceList.Columns.Add(invoiceStatusColumn);
			RCP_dgvInvoiceList.Columns.Add(receiptDueDateColumn);
        	RCP_dgvInvoiceList.Columns.Add(netAmountIncVatColumn);
        	RCP_dgvInvoiceList.Columns.Add(receiptAmountColumn);
        	RCP_dgvInvoiceList.Columns.Add(pendingAmountColumn);
        }
		
        void RCP_remove_row_dgvInvoicelist() {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.RemoveRows(ref RCP_dgvInvoiceList);
        }

        /// <summary>
        /// Looks up the pending amount for the row's invoice through the given connection and
        /// transaction, then styles the whole row from it. The receipt and pending amount cells get
        /// their own font, and the receipt amount cell its own color.
        /// </summary>
        void RCP_row_format_dgvInvoicelist(NpgsqlConnection conn, NpgsqlTransaction transaction, int rowIndex) {
            string invoiceNo = RCP_dgvInvoiceList["invoiceNo", rowIndex].Value.ToString();
            decimal pendingAmount = RCP_get_pending_amount(conn, transaction, invoiceNo);

            Font defaultCellFont, receiptAmountCellFont;
            Color defaultBackColor = Color.White;
            Color defaultForeColor, receiptAmountForeColor;
            // Only a positive pending amount counts as open; zero or a negative amount gives a
            // struck-out gray row on light gray.
            if (pendingAmount > 0) {
                defaultCellFont = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Regular);
                receiptAmountCellFont = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Bold);
                defaultForeColor = Color.MediumBlue;
                receiptAmountForeColor = Color.Brown;
            } else {
                defaultCellFont = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Strikeout);
                receiptAmountCellFont = new Font(UTIL_Default.DataGridViewCellFont, FontStyle.Strikeout);
                defaultBackColor = Color.LightGray;
                defaultForeColor = Color.Gray;
                receiptAmountForeColor = Color.Olive;
            }
            for (int cellIndex = 0; cellIndex < RCP_dgvInvoiceList.Columns.Count; cellIndex++) {
                RCP_dgvInvoiceList.Rows[rowIndex].Cells[cellIndex].Style.BackColor = defaultBackColor;
                if (RCP_dgvInvoiceList.Columns[cellIndex].Name == "receiptAmount" || RCP_dgvInvoiceList.Columns[cellIndex].Name == "pendingAmount") {
                    RCP_dgvInvoiceList.Rows[rowIndex].Cells[cellIndex].Style.Font = receiptAmountCellFont;
                } else {
                    RCP_dgvInvoiceList.Rows[rowIndex].Cells[cellIndex].Style.Font = defaultCellFont;
                }
                if (RCP_dgvInvoiceList.Columns[cellIndex].Name == "receiptAmount") {
                    RCP_dgvInvoiceList.Rows[rowIndex].Cells[cellIndex].Style.ForeColor = receiptAmountForeColor;
                } else {
                    RCP_dgvInvoiceList.Rows[rowIndex].Cells[cellIndex].Style.ForeColor = defaultForeColor;
                }
            }
        }

        void RCP_row_format_dgvInvoicelist(NpgsqlConnection conn, NpgsqlTransaction transaction) {
            if (RCP_dgvInvoiceList.Rows.Count > 0) {
                for (int rowIndex = 0; rowIndex < RCP_dgvInvoiceList.Rows.Count; rowIndex++) {
                    RCP_row_format_dgvInvoicelist(conn, transaction, rowIndex);
                }
            }
        }

        /// <summary>
        /// Maps the one-letter invoice status to its display text; any other code gives an empty
        /// string.
        /// </summary>
        string RCP_make_invoice_status_text(string invoiceStatus) {
            string invoiceStatusText = string.Empty;
            switch (invoiceStatus) {
                case "O": invoiceStatusText = "ยังไม่บันทึกการขาย"; break;
                case "S": invoiceStatusText = "บันทึกการขายแล้ว"; break;
                case "C": invoiceStatusText = "ยกเลิก"; break;
            }
            return invoiceStatusText;
        }

        /// <summary>
        /// The grid is emptied first, so with no customer selected it stays empty and no database
        /// connection is opened.
        /// </summary>
        void RCP_reload_dgvInvoicelist() {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
			dgvHelper.RemoveRows(ref RCP_dgvInvoiceList);
			
			string customerId = RCP_get_selected_customer_id();
            
            if (customerId != string.Empty) {
            	// sal_invoice
	            DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
	            invoice.Connection = NewDbConnection();
	            invoice.dbOpen();
	            
	            // sal_receipt
	            DTO_Sal_Receipt receipt = new DTO_Sal_Receipt();
	            receipt.Connection = NewDbConnection();
	            receipt.dbOpen();
            
	            string[]  fields    = { "*" };
	            // Only sale-confirmed invoices of the selected customer are listed, with the
	            // customer id's quotes doubled like the other filters.
	            string where        = "customer_id='" + customerId.Replace("'", "''") + "'";
	            where              += " AND invoice_status='S'";	// Sales Confirmed
				string[]  orderBy   = { "invoice_no" };
				
				// The hide-received checkbox drops invoices already marked fully received.
				if(RCP_cbxHideReceived.Checked)	where += " AND receipt_status<>'Y'";

				DataTable recDT = invoice.GetDataTable(fields, where, orderBy);
				if (recDT.Rows.Count > 0) {
					int indexRow = -1;
					for (int i=0; i<recDT.Rows.Count; i++) {
						indexRow = RCP_dgvInvoiceList.Rows.Add();
						string invoiceNo = recDT.Rows[i]["invoice_no"].ToString();
						string invoiceStatusText = string.Empty;
						decimal netAmountIncVat = 0;
						decimal receiptAmount = 0;
						decimal pendingAmount = 0;
						// The due date is shown only when present; an empty value leaves the cell
						// blank rather than being converted.
						if (recDT.Rows[i]["receipt_due_date"].ToString() != string.Empty) {
                            invoiceStatusText = UTIL_Data.ToDateTime(recDT.Rows[i]["receipt_due_date"]).ToShortDateString();
                        }
						netAmountIncVat = UTIL_Data.ToDecimal(recDT.Rows[i]["net_amount_inc_vat"]);
						// Pending is the invoice total minus the receipts recorded against it, for
						// example 1000 less 400 received gives 600 pending.
						receiptAmount = receipt.GetTotalReceiptAmount(invoiceNo);
						pendingAmount = netAmountIncVat - receiptAmount;

						RCP_dgvInvoiceList.Rows[indexRow].Cells["invoiceNo"].Value 		= recDT.Rows[i]["invoice_no"].ToString();
						RCP_dgvInvoiceList.Rows[indexRow].Cells["invoiceStatus"].Value 	= RCP_make_invoice_status_text(recDT.Rows[i]["invoice_status"].ToString());
                        RCP_dgvInvoiceList.Rows[indexRow].Cells["receiptDueDate"].Value = invoiceStatusText;
						// Amounts are turned into text with the configured number of currency
						// decimals, so the grid holds formatted strings rather than numbers.
						RCP_dgvInvoiceList.Rows[indexRow].Cells["netAmountIncVat"].Value = UTIL_Data.ToProperText(netAmountIncVat, APP_Config.CurrencyDecimal);
                        RCP_dgvInvoiceList.Rows[indexRow].Cells["receiptAmount"].Value 	= UTIL_Data.ToProperText(receiptAmount, APP_Config.CurrencyDecimal);
                        RCP_dgvInvoiceList.Rows[indexRow].Cells["pendingAmount"].Value 	= UTIL_Data.ToProperText(pendingAmount, APP_Config.CurrencyDecimal);
					}
				}
				
	            receipt.dbClose();
	            invoice.dbClose();
            }
            
            // Styles every filled row; with an empty grid the loop does nothing.
            RCP_row_format_dgvInvoicelist(null, null);
            
            // The receipt grid is reloaded here only when the first row was already selected or
            // the grid is empty; for any other selection result this method does not reload it.
            DataGridViewSelectFirstRowResult selectResult = UTIL_DataGridViewHelper.SelectFirstRow(ref RCP_dgvInvoiceList);
            if (selectResult == DataGridViewSelectFirstRowResult.FirstRowAlreadySelected) {
                RCP_reload_dgv_receiptlist();
            } else if(selectResult == DataGridViewSelectFirstRowResult.NoRow){
                RCP_reload_dgv_receiptlist();
            }
        }
	}
}
