/*
 * Manages the user access and product label settings of a configuration screen. UAC_retrieve_user
 * reads a user from the database into text boxes, a page/report tree and permission controls;
 * UAC_save, UAC_SetAuth and UAC_delete write changes back. Each DTO gets its own connection from
 * NewDbConnection, except in UAC_delete, where all of them share one transaction. UAC_SwitchOn_*
 * flags are turned off around programmatic control changes so the matching event handlers skip
 * their work, then turned back on. The label part makes sure a label format exists and fills its
 * combo boxes before the print preview is first shown.
 */
namespace BradeLix {
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	using System.Net.NetworkInformation;

	using System.Drawing.Printing;

	using BradeLix.Properties;

	public partial class FormConfig : UI_Screen {

		#region UAC - user access control

		/// <summary>
		/// Doubles every single quote so the value can sit inside a single-quoted SQL literal; for
		/// example O'Neil becomes O''Neil. Null gives an empty string, so callers never concatenate
		/// a null.
		/// </summary>
		static string UAC_escape_sql(string value) {
			return value == null ? String.Empty : value.Replace("'", "''");
		}

		/// <summary>
		/// Works bottom-up through the tree: each child is styled first, and its returned state
		/// decides the parent's state. A parent is Checked when all children are Checked. It is
		/// Indeterminate when only some are Checked, or when none are but a child is Indeterminate.
		/// Example: three children with two Checked gives Indeterminate.
		/// </summary>
		System.Windows.Forms.CheckState UAC_set_node_style(System.Windows.Forms.TreeNode node) {
			System.Windows.Forms.CheckState result = System.Windows.Forms.CheckState.Unchecked;
			// A node with children ignores its own Checked flag; only a leaf's own Checked value
			// counts.
			if(node.Nodes.Count > 0) {
				int count_checked = 0;
				bool found_indeterminate = false;
				for(int i = 0; i < node.Nodes.Count; i++) {
					System.Windows.Forms.CheckState state = UAC_set_node_style(node.Nodes[i]);
					if(state == System.Windows.Forms.CheckState.Checked) count_checked++;
					if(state == System.Windows.Forms.CheckState.Indeterminate) found_indeterminate = true;
				}
				if(count_checked > 0) {
					if(count_checked == node.Nodes.Count)  result = System.Windows.Forms.CheckState.Checked;
					else result = System.Windows.Forms.CheckState.Indeterminate;
				}
				else {
					if(found_indeterminate) result = System.Windows.Forms.CheckState.Indeterminate;
					else result = System.Windows.Forms.CheckState.Unchecked;
				}

				// Colors depend on depth: levels 0 and 1 have their own colors, and every level
				// from 2 down shares the level-2 colors.
				switch(result) {
					case System.Windows.Forms.CheckState.Checked:
						if(node.Level >= 2) {
							node.ForeColor = level2CheckedAll_color;
						}
						else if(node.Level == 1) {
							node.ForeColor = level1CheckedAll_color;
						}
						else if(node.Level == 0) {
							node.ForeColor = level0CheckedAll_color;
						}
						break;
					case System.Windows.Forms.CheckState.Indeterminate:
						if(node.Level >= 2) {
							node.ForeColor = level2CheckedSome_color;
						}
						else if(node.Level == 1) {
							node.ForeColor = level1CheckedSome_color;
						}
						else if(node.Level == 0) {
							node.ForeColor = level0CheckedSome_color;
						}
						break;
					case System.Windows.Forms.CheckState.Unchecked:
						if(node.Level >= 2) {
							node.ForeColor = level2CheckedNone_color;
						}
						else if(node.Level == 1) {
							node.ForeColor = level1CheckedNone_color;
						}
						else if(node.Level == 0) {
							node.ForeColor = level0CheckedNone_color;
						}
						break;
				}
			}
			else {
				// A leaf can only be Checked or Unchecked, never Indeterminate.
				if(node.Checked) {
					if(node.Level >= 2) {
						node.ForeColor = level2CheckedAll_color;
					}
					else if(node.Level == 1) {
						node.ForeColor = level1CheckedAll_color;
					}
					else if(node.Level == 0) {
						node.ForeColor = level0CheckedAll_color;
					}
					result = System.Windows.Forms.CheckState.Checked;
				}
				else {
					if(node.Level >= 2) {
						node.ForeColor = level2CheckedNone_color;
					}
					else if(node.Level == 1) {
						node.ForeColor = level1CheckedNone_color;
					}
					else if(node.Level == 0) {
						node.ForeColor = level0CheckedNone_color;
					}
					result = System.Windows.Forms.CheckState.Unchecked;
				}
			}

			// Writing node.Checked raises the tree's AfterCheck event, so its handler is switched
			// off for the write. The earlier flag value is restored rather than set to true, which
			// keeps it off when a caller had already turned it off.
			bool switchOn_afterCheckedTest = UAC_SwitchOn_trvPageList_AfterCheck;
			UAC_SwitchOn_trvPageList_AfterCheck = false;
			// Indeterminate maps to Checked true, so a partly granted menu still shows as ticked,
			// with only its color telling the difference.
			node.Checked = result == System.Windows.Forms.CheckState.Unchecked ? false : true;
			UAC_SwitchOn_trvPageList_AfterCheck = switchOn_afterCheckedTest;

			return result;
		}

		/// <summary>
		/// Styles only from the root nodes down; the recursion in UAC_set_node_style reaches every
		/// deeper level.
		/// </summary>
		void UAC_set_nodes_style() {
			for(int i = 0; i < UAC_trvPageList.Nodes.Count; i++) {
				UAC_set_node_style(UAC_trvPageList.Nodes[i]);
			}
		}

		/// <summary>
		/// Loads the selected user into the form. Nothing is filled when no row matches, but the
		/// tree check and styling at the end still run.
		/// </summary>
		void UAC_retrieve_user()
		{
			DTO_User user = new DTO_User();
			user.Connection = NewDbConnection(); 
			user.dbOpen();

			string[] arrCol = {"*"};
			// The user id is escaped because it is pasted straight into the SQL filter text.
			string arrWhere = "user_id='" + UAC_escape_sql(UAC_get_selected_user_id()) + "'";
			DataTable dt = user.GetDataTable(arrCol, arrWhere);
			if(dt.Rows.Count > 0) {
				// Turning this flag off stops the user-id TextChanged handler from reacting while
				// the box is filled from the database.
				UAC_SwitchOn_tbxUserId_TextChanged = false;
				UAC_tbxUserId.Text = UAC_get_selected_user_id();
				UAC_tbxPassword.Text = dt.Rows[0]["password"].ToString();
				UAC_tbxFirstName.Text = dt.Rows[0]["first_name"].ToString();
				UAC_tbxLastName.Text = dt.Rows[0]["last_name"].ToString();
				UAC_tbxTitle.Text = dt.Rows[0]["title"].ToString();
				// update user's photo
				UAC_ImageValid = UTIL_Image.ImageRender(ref UAC_pbxUser, "users", dt.Rows[0]["photo_filename"].ToString(), Resources.pic_user);
				// Restored only after every field is filled, so no handler sees a half-loaded
				// user.
				UAC_SwitchOn_tbxUserId_TextChanged = true;

				// uncheck all page, reports		
				UAC_clear_all_node(false);

				// do trv page list and works - report, page
				DTO_Sys_ReportAuth reportAuth = new DTO_Sys_ReportAuth();
				reportAuth.Connection = NewDbConnection();
				reportAuth.dbOpen();

				DTO_Sys_PageAuth pageAuth = new DTO_Sys_PageAuth();
				pageAuth.Connection = NewDbConnection();
				pageAuth.dbOpen();

				string[] f1_arrTable = {"sys_page"};
				string[] f1_arrKey = {"auth_page_id", "page_id"};
				JoinType[] f1_arrJoinType = {JoinType.Inner};
				string[] f1_arrCol = {"a.*", "b.menu_id"};
				string f1_arrWhere = "a.user_id='" + UAC_escape_sql(UAC_get_user_id()) + "'";
				// Joins each page grant to sys_page so every row also carries the menu_id. The
				// menu_id is needed to find the page's parent node in the tree.
				DataTable pageAuthItems = pageAuth.GetJoinDataTable(f1_arrTable, f1_arrKey, f1_arrJoinType, f1_arrCol, f1_arrWhere);
				if(pageAuthItems.Rows.Count > 0) {
					// Kept off for the whole loop so that ticking nodes here does not run the
					// AfterCheck handler.
					UAC_SwitchOn_trvPageList_AfterCheck = false; // rail switch
					for(int i = 0; i < pageAuthItems.Rows.Count; i++) {
						string menuId = pageAuthItems.Rows[i]["menu_id"].ToString();
						string pageId = pageAuthItems.Rows[i]["auth_page_id"].ToString(); // not page_id, diff table
						// Nodes are found by key, so the tree must already hold a menu node named
						// menuId with a child page node named pageId. The string indexer gives
						// null for a missing key, and setting Checked on it would throw.
						UAC_trvPageList.Nodes[menuId].Nodes[pageId].Checked = true;
						// The menu comparison ignores case, so "report" and "Report" both count as
						// the report menu.
						bool isReportPage = menuId.ToUpper() == "REPORT" ? true : false;
							// only for Report page; check user up under user's report result
						if(isReportPage) {
							string[] f2_arrTable = {"sys_report_item"};
							string[] f2_arrKey = {"report_item_id", "report_item_id"};
							JoinType[] f2_arrJoinType = {JoinType.Inner};
							string[] f2_arrCol = {"a.report_item_id"};
							string f2_arrWhere = "a.user_id='" + UAC_escape_sql(UAC_get_user_id()) + "'"
								                 + " AND b.page_id='" + UAC_escape_sql(pageId) + "'";
							// Finds the report items this user holds on this page; each one ticks
							// a third-level node keyed by its report_item_id under the page node.
							DataTable reportAuthItems = reportAuth.GetJoinDataTable(f2_arrTable, f2_arrKey, f2_arrJoinType, f2_arrCol, f2_arrWhere);
							if(reportAuthItems.Rows.Count > 0) {
								for(int j = 0; j < reportAuthItems.Rows.Count; j++) {
									string reportItemId = reportAuthItems.Rows[j]["report_item_id"].ToString();
									UAC_trvPageList.Nodes[menuId].Nodes[pageId].Nodes[reportItemId].Checked = true;
								}
							}
						}
					}
					UAC_SwitchOn_trvPageList_AfterCheck = true;	// rail switch
				}

				pageAuth.dbClose();
				reportAuth.dbClose();

				// programing item auth.
				DTO_Sys_ProgItemAuth progItemAuth = new DTO_Sys_ProgItemAuth();
				progItemAuth.Connection = NewDbConnection();
				progItemAuth.dbOpen();

				DTO_Sys_FeatureAuth featureAuth = new DTO_Sys_FeatureAuth();
				featureAuth.Connection = NewDbConnection();
				featureAuth.dbOpen();

				UAC_SwitchOn_radInvoiceEdit1_CheckedChanged = false;
				// Each invoice-edit radio button is ticked when the user's allowed EDIT_INVOICE
				// feature id equals its option string. Its CheckedChanged handler is silenced for
				// the write.
				UAC_radInvoiceEdit1.Checked = featureAuth.GetAllowedFeatureId(UAC_get_selected_user_id(),"EDIT_INVOICE") == "EDIT_INVOICE@_DURING_DAYS";
				UAC_SwitchOn_radInvoiceEdit1_CheckedChanged = true;
				decimal days = UTIL_Data.ToDecimal(featureAuth.GetFeatureValue(UAC_get_selected_user_id(),"EDIT_INVOICE@_DURING_DAYS"));
				// Clamps the stored day count to the range the control accepts: 0 or a missing
				// value becomes 1, and 400 becomes 365.
				if(days < 1) days = 1;
				if(days > 365) days = 365;
				UAC_nudInvoiceEditDays.Value = days;
				UAC_SwitchOn_nudInvoiceEditDays_ValueChanged = false;
				UAC_SwitchOn_nudInvoiceEditDays_ValueChanged = true;

				UAC_SwitchOn_radInvoiceEdit2_CheckedChanged = false;
				UAC_radInvoiceEdit2.Checked = featureAuth.GetAllowedFeatureId(UAC_get_selected_user_id(),"EDIT_INVOICE") == "EDIT_INVOICE@_UNLIMITED";
				UAC_SwitchOn_radInvoiceEdit2_CheckedChanged = true;

				UAC_SwitchOn_radInvoiceEdit3_CheckedChanged = false;
				UAC_radInvoiceEdit3.Checked = featureAuth.GetAllowedFeatureId(UAC_get_selected_user_id(),"EDIT_INVOICE") == "EDIT_INVOICE@_DONT_ALLOW";
				UAC_SwitchOn_radInvoiceEdit3_CheckedChanged = true;

				UAC_SwitchOn_radInvoiceEdit4_CheckedChanged = false;
				UAC_radInvoiceEdit4.Checked = featureAuth.GetAllowedFeatureId(UAC_get_selected_user_id(),"EDIT_INVOICE") == "EDIT_INVOICE@_DURING_SPEC";
				UAC_SwitchOn_radInvoiceEdit4_CheckedChanged = true;
				UAC_SwitchOn_cboInvoiceEditSpec_SelectedIndexChanged = false;
				// The stored feature value is used directly as the combo index, so it must fall
				// within the combo's item range.
				UAC_cboInvoiceEditSpec.SelectedIndex = UTIL_Data.ToInt32(featureAuth.GetFeatureValue(UAC_get_selected_user_id()
																																						,"EDIT_INVOICE@_DURING_SPEC"));
				UAC_SwitchOn_cboInvoiceEditSpec_SelectedIndexChanged = true;

				UAC_SwitchOn_cbxChangePriceWhileSelling_CheckedChanged = false;
				// Each program-permission check box reflects one program-item grant. Its handler
				// is off during the write so loading does not save the value straight back.
				UAC_cbxChangePriceWhileSelling.Checked = progItemAuth.IsProgramAuthorized(UAC_get_selected_user_id(),APP_Config.ProgramItemAuth_ChangePriceWhileSelling);
				UAC_SwitchOn_cbxChangePriceWhileSelling_CheckedChanged = true;

				UAC_SwitchOn_cbxDiscountWhileSelling_CheckedChanged = false;
				UAC_cbxDiscountWhileSelling.Checked = progItemAuth.IsProgramAuthorized(UAC_get_selected_user_id(),APP_Config.ProgramItemAuth_DiscountWhileSelling);
				UAC_SwitchOn_cbxDiscountWhileSelling_CheckedChanged = true;

				UAC_SwitchOn_cbxOpenCashDrawer_CheckedChanged = false;
				UAC_cbxOpenCashDrawer.Checked = progItemAuth.IsProgramAuthorized(UAC_get_selected_user_id(),APP_Config.ProgramItemAuth_OpenCashDrawer);
				UAC_SwitchOn_cbxOpenCashDrawer_CheckedChanged = true;

				UAC_SwitchOn_cbxShowCost_CheckedChanged = false;
				UAC_cbxShowCost.Checked = progItemAuth.IsProgramAuthorized(UAC_get_selected_user_id(),APP_Config.ProgramItemAuth_ShowPosCost);
				UAC_SwitchOn_cbxShowCost_CheckedChanged = true;

				UAC_SwitchOn_cbxGoodsReturnEdit_CheckedChanged = false;
				UAC_cbxGoodsReturnEdit.Checked = progItemAuth.IsProgramAuthorized(UAC_get_selected_user_id(),APP_Config.ProgramItemAuth_EditGoodsReturn);
				UAC_SwitchOn_cbxGoodsReturnEdit_CheckedChanged = true;

				UAC_SwitchOn_cbxShowCustomerAccAmount_CheckedChanged = false;
				UAC_cbxShowCustomerAccAmount.Checked = progItemAuth.IsProgramAuthorized(UAC_get_selected_user_id(),APP_Config.ProgramItemAuth_ShowPosCustAccumAmount);
				UAC_SwitchOn_cbxShowCustomerAccAmount_CheckedChanged = true;

				UAC_SwitchOn_cbxEditTaxInvoice_CheckedChanged = false;
				UAC_cbxEditTaxInvoice.Checked = progItemAuth.IsProgramAuthorized(UAC_get_selected_user_id(),APP_Config.ProgramItemAuth_EditTaxInvoice);
				UAC_SwitchOn_cbxEditTaxInvoice_CheckedChanged = true;

				UAC_SwitchOn_cbxDeleteTaxInvoice_CheckedChanged = false;
				UAC_cbxDeleteTaxInvoice.Checked = progItemAuth.IsProgramAuthorized(UAC_get_selected_user_id(),APP_Config.ProgramItemAuth_DeleteTaxInvoice);
				UAC_SwitchOn_cbxDeleteTaxInvoice_CheckedChanged = true;

				UAC_SwitchOn_cbxShowProfit_CheckedChanged = false;
				UAC_cbxShowProfit.Checked = progItemAuth.IsProgramAuthorized(UAC_get_selected_user_id(),APP_Config.ProgramItemAuth_ShowProfitProgItem);
				UAC_SwitchOn_cbxShowProfit_CheckedChanged = true;

				// initial all featureAuth invoice edit radio buttons
				UAC_SwitchOn_radInvoiceEdit1_CheckedChanged = false;
				UAC_SwitchOn_nudInvoiceEditDays_ValueChanged = false;
				UAC_SwitchOn_radInvoiceEdit2_CheckedChanged = false;
				UAC_SwitchOn_radInvoiceEdit3_CheckedChanged = false;
				UAC_SwitchOn_radInvoiceEdit4_CheckedChanged = false;
				UAC_SwitchOn_cboInvoiceEditSpec_SelectedIndexChanged = false;
				UAC_nudInvoiceEditDays.Value = 1; // originList value
				UAC_cboInvoiceEditSpec.SelectedIndex = 0; // originList value
				string sn =	featureAuth.GetAllowedFeatureId(UAC_get_selected_user_id(),"EDIT_INVOICE");
				// An empty feature id means no EDIT_INVOICE option is stored. The controls then
				// keep the reset values, and the radio buttons keep whatever the earlier
				// assignments left.
				if(sn != String.Empty) {
					switch(sn) {
						case "EDIT_INVOICE@_UNLIMITED":
							UAC_radInvoiceEdit2.Checked = true; 
							break;
						case "EDIT_INVOICE@_DURING_DAYS":
							UAC_radInvoiceEdit1.Checked = true; 
							break;
						case "EDIT_INVOICE@_DURING_SPEC":
							UAC_radInvoiceEdit4.Checked = true; 
							break;
						case "EDIT_INVOICE@_DONT_ALLOW":
							UAC_radInvoiceEdit3.Checked = true; 
							break;
					}
					// The days and spec values are read only when those features exist, so a user
					// without them keeps the defaults of 1 and index 0.
					if(featureAuth.hasFeature(UAC_get_selected_user_id(),"EDIT_INVOICE@_DURING_DAYS")) {
						UAC_nudInvoiceEditDays.Value = UTIL_Data.ToInt32(featureAuth.GetFeatureValue(UAC_get_selected_user_id(),"EDIT_INVOICE@_DURING_DAYS"));
					}
					if(featureAuth.hasFeature(UAC_get_selected_user_id(),"EDIT_INVOICE@_DURING_SPEC")) {
						UAC_cboInvoiceEditSpec.SelectedIndex = UTIL_Data.ToInt32(featureAuth.GetFeatureValue(UAC_get_selected_user_id(),"EDIT_INVOICE@_DURING_SPEC"));
					}
				}
				UAC_SwitchOn_radInvoiceEdit1_CheckedChanged = true;
				UAC_SwitchOn_nudInvoiceEditDays_ValueChanged = true;
				UAC_SwitchOn_radInvoiceEdit2_CheckedChanged = true;
				UAC_SwitchOn_radInvoiceEdit3_CheckedChanged = true;
				UAC_SwitchOn_radInvoiceEdit4_CheckedChanged = true;
				UAC_SwitchOn_cboInvoiceEditSpec_SelectedIndexChanged = true;

				featureAuth.dbClose();
				progItemAuth.dbClose();
			}
			user.dbClose();

			// test trvPage and set node style
			UAC_trvPageList_verify_menu_checked_by_page();
			UAC_set_nodes_style();
		}

		/// <summary>
		/// Enables the form's buttons and authorization controls for the current user id and
		/// password.
		/// </summary>
		void UAC_test_enabled()
		{
			System.Boolean enabled_openned = true;
			System.Boolean enabled_auth = true;
			// user_id
			DTO_User user = new DTO_User();
			user.Connection = NewDbConnection(); 
			user.dbOpen();
			// User id and password must each be 4 to 16 characters, inclusive. A 3-character id
			// such as "abc" disables Save.
			if(UAC_get_user_id().Length < 4 || UAC_get_user_id().Length > 16) enabled_openned = false;
			///////////////////////////////////////////////////////////
			// password
			if(UAC_get_password().Length < 4 || UAC_get_password().Length > 16) enabled_openned = false;
			///////////////////////////////////////////////////////////
			UAC_btSave.Enabled = enabled_openned;
			// The admin account's permissions cannot be edited. All authorization controls are
			// disabled and a tip label is shown.
			if(UAC_get_user_id() == APP_Config.AdminUserId)	{ // if selected user is admin
				enabled_auth = false;
				UAC_trvPageList.Enabled = false;
				UAC_panelProgramAuth.Enabled = false;
				UAC_btSetAuth_Staff.Enabled = false;
				UAC_btSetAuth_Owner.Enabled = false;
				UAC_lbTipAdmin.Visible = true;
			}
			else {
				// Permissions can only be edited for a user that already exists in the database; a
				// user not yet saved has nothing to attach grants to.
				if(user.UserExists(UAC_get_user_id())) {
					UAC_trvPageList.Enabled = true;
					UAC_panelProgramAuth.Enabled = true;
					UAC_btSetAuth_Staff.Enabled = true;
					UAC_btSetAuth_Owner.Enabled = true;
				}
				else {
					enabled_auth = false;
					UAC_trvPageList.Enabled = false;
					UAC_panelProgramAuth.Enabled = false;
					UAC_btSetAuth_Staff.Enabled = false;
					UAC_btSetAuth_Owner.Enabled = false;
				}
				UAC_lbTipAdmin.Visible = false;
			}
			user.dbClose();
			// Delete is enabled only for a user that already exists and is not the admin.
			UAC_btDelete.Enabled = enabled_auth;
		}

		/// <summary>
		/// Returns true when the user row was inserted or updated. A new user also gets the default
		/// permissions through UAC_SetAuth.
		/// </summary>
		bool UAC_save()
		{
			bool found_error = false;
			DTO_User user = new DTO_User();
			user.Connection = NewDbConnection(); 
			user.dbOpen();
			// In new mode, an id that already exists is rejected with an error message box, and
			// nothing is written.
			if(UAC_rcmUser.IsModeNew() && user.UserExists(UAC_get_user_id())) {
				MessageBox.Show("พบว่ามีชื่อผู้ใช้ '" + UAC_get_user_id() + "' อยู่แล้ว ไม่สามารถสร้างซ้ำได้ !","บันทึกข้อมูลผู้ใช้",MessageBoxButtons.OK,MessageBoxIcon.Error);
				found_error = true;
			}
			
			if(!found_error) {
				user.SetValue("password",UAC_get_password());
				user.SetValue("first_name",UAC_tbxFirstName.Text);
				user.SetValue("last_name",UAC_tbxLastName.Text);
				user.SetValue("title",UAC_tbxTitle.Text);

				if(UAC_rcmUser.IsModeNew()) {
					user.SetValue("user_id",UAC_get_user_id());
					// Success is judged by the affected-row count: 0 or less counts as failure.
					if(!(user.Insert()>0)) found_error = true;
				}
				else {
					// In edit mode, the row is found by user_id, so the id itself is never changed
					// here.
					if(!(user.Update("user_id='" + UAC_escape_sql(UAC_get_user_id()) + "'")>0)) found_error = true;
				}
			}
			user.dbClose();

			// set default
			if(!found_error) {
				if(UAC_rcmUser.IsModeNew()) {
					// Runs after the user row exists. UAC_SetAuth also reloads the form through
					// UAC_retrieve_user.
					UAC_SetAuth(UserLevel.DefaultUser);
				}
			}
			return !found_error;
		}

		/// <summary>
		/// Deletes a user and all their page, report, program-item and feature grants in one
		/// transaction, so either all of it is kept or none.
		/// </summary>
		bool UAC_delete(string userId)
		{
			bool foundError = false;
			Npgsql.NpgsqlConnection conn = NewDbConnection();
			conn.Open();
			Npgsql.NpgsqlTransaction tran = conn.BeginTransaction();
			try {
				DTO_User user = new DTO_User();
				// Every DTO shares one connection and one transaction, which lets a single Commit
				// or Rollback cover all five tables.
				user.Connection = conn; user.SetTransaction(tran);
				DTO_Sys_PageAuth pageAuth = new DTO_Sys_PageAuth();
				pageAuth.Connection = conn;	pageAuth.SetTransaction(tran);
				DTO_Sys_ReportAuth repAuth = new DTO_Sys_ReportAuth();
				repAuth.Connection = conn; repAuth.SetTransaction(tran);
				DTO_Sys_ProgItemAuth piAuth = new DTO_Sys_ProgItemAuth();
				piAuth.Connection = conn; piAuth.SetTransaction(tran);
				DTO_Sys_FeatureAuth fAuth = new DTO_Sys_FeatureAuth();
				fAuth.Connection = conn; fAuth.SetTransaction(tran);

				// The grants are deleted only after the user row is deleted. The commit or
				// rollback depends only on DeleteUser's result or a thrown exception.
				if(!user.DeleteUser(userId)) foundError = true;
				if(!foundError) {
					pageAuth.Delete("user_id='" + UAC_escape_sql(userId) + "'");
					repAuth.Delete("user_id='" + UAC_escape_sql(userId) + "'");
					piAuth.Delete("user_id='" + UAC_escape_sql(userId) + "'");
					fAuth.Delete("user_id='" + UAC_escape_sql(userId) + "'");
				}
			}
			catch {
				foundError = true;
			}
			if(!foundError) {
				tran.Commit();
			}
			else {
				tran.Rollback();
			}
			// The connection is closed on both the commit and the rollback path.
			conn.Close();
			return !foundError;
		}

		/// <summary>
		/// Resets the current user's page and report grants from the Owner or default column of the
		/// catalog tables, then sets their feature and program-item grants for that level.
		/// </summary>
		public void UAC_SetAuth(UserLevel userLevel)
		{
			// Any level other than Owner uses the default column.
			string fieldAuthStatus = userLevel == UserLevel.Owner ? "is_owner_auth" : "is_default_auth"; // field column name
			DTO_Sys_Page sysPage = new DTO_Sys_Page();
			sysPage.Connection = NewDbConnection(); 
			sysPage.dbOpen();
			DTO_Sys_PageAuth sysPageAuth = new DTO_Sys_PageAuth();
			sysPageAuth.Connection = NewDbConnection(); 
			sysPageAuth.dbOpen();
			DTO_Sys_ReportItem sysReportItem = new DTO_Sys_ReportItem();
			sysReportItem.Connection = NewDbConnection(); 
			sysReportItem.dbOpen();
			DTO_Sys_ReportAuth sysReportAuth = new DTO_Sys_ReportAuth();
			sysReportAuth.Connection = NewDbConnection(); 
			sysReportAuth.dbOpen();
			DTO_Sys_FeatureAuth sysFeatureAuth = new DTO_Sys_FeatureAuth();
			sysFeatureAuth.Connection = NewDbConnection(); 
			sysFeatureAuth.dbOpen();

			string[] p_arrCol = {"page_id", "menu_id", fieldAuthStatus};
			string p_arrWhere = "";
			// An empty filter reads every page. Each one is granted or revoked, so grants from
			// before this call do not survive.
			DataTable pageItems = sysPage.GetDataTable(p_arrCol, p_arrWhere);
			if(pageItems.Rows.Count > 0) {
				for(int i = 0; i < pageItems.Rows.Count; i++) {
					string menuId = pageItems.Rows[i]["menu_id"].ToString();
					string pageId = pageItems.Rows[i]["page_id"].ToString();
					// The level column is converted with UTIL_Data.ToBoolean and decides grant or
					// revoke for this page.
					bool found = UTIL_Data.ToBoolean(pageItems.Rows[i][fieldAuthStatus]);
					if(found) {
						sysPageAuth.SetPageAuthorized(UAC_get_user_id(),pageId);
					}
					else {
						sysPageAuth.ClearPageAuthorized(UAC_get_user_id(), pageId);
					}
				}
			}

			string[] r_arrCol = {"report_item_id", "page_id", fieldAuthStatus};
			string r_arrWhere = "";
			// Report items are handled the same way as pages: every item is granted or revoked by
			// the chosen level column.
			DataTable reportItems = sysReportItem.GetDataTable(r_arrCol, r_arrWhere);
			if(reportItems.Rows.Count > 0) {
				for(int i = 0; i < reportItems.Rows.Count; i++) {
					string reportItemId = reportItems.Rows[i]["report_item_id"].ToString();
					string pageId = reportItems.Rows[i]["page_id"].ToString();
					bool found = UTIL_Data.ToBoolean(reportItems.Rows[i][fieldAuthStatus]);
					if(found) {
						sysReportAuth.SetReportAuthorized(UAC_get_user_id(), reportItemId);
					}
					else {
						sysReportAuth.ClearReportAuthorized(UAC_get_user_id(), reportItemId);
					}
				}
			}

			// Owner gets unlimited invoice editing and six program items. Change price, discount
			// and edit tax invoice are not touched at either level and keep their current values.
			if(userLevel == UserLevel.Owner) {
				// manage sys_feature_auth
				sysFeatureAuth.SetFeatureAllow(UAC_get_selected_user_id(),"EDIT_INVOICE@_UNLIMITED");
				// manage sys_progitem_auth
				UAC_save_progItem_auth(UAC_get_user_id(),APP_Config.ProgramItemAuth_EditGoodsReturn, true);
				UAC_save_progItem_auth(UAC_get_user_id(),APP_Config.ProgramItemAuth_ShowPosCost, true);
				UAC_save_progItem_auth(UAC_get_user_id(),APP_Config.ProgramItemAuth_OpenCashDrawer, true);
				UAC_save_progItem_auth(UAC_get_user_id(),APP_Config.ProgramItemAuth_ShowPosCustAccumAmount, true);
				UAC_save_progItem_auth(UAC_get_user_id(),APP_Config.ProgramItemAuth_DeleteTaxInvoice, true);
				UAC_save_progItem_auth(UAC_get_user_id(),APP_Config.ProgramItemAuth_ShowProfitProgItem, true);
			}
			else {
				// A default user may edit invoices only within days, with the day count set to
				// "1".
				sysFeatureAuth.SetFeatureAllow(UAC_get_user_id(),"EDIT_INVOICE@_DURING_DAYS");
				sysFeatureAuth.SetFeatureValue(UAC_get_user_id(),"EDIT_INVOICE@_DURING_DAYS","1");
				// manage sys_progitem_auth
				UAC_save_progItem_auth(UAC_get_user_id(),APP_Config.ProgramItemAuth_EditGoodsReturn, false);
				UAC_save_progItem_auth(UAC_get_user_id(),APP_Config.ProgramItemAuth_ShowPosCost, false);
				UAC_save_progItem_auth(UAC_get_user_id(),APP_Config.ProgramItemAuth_OpenCashDrawer, false);
				UAC_save_progItem_auth(UAC_get_user_id(),APP_Config.ProgramItemAuth_ShowPosCustAccumAmount, false);
				UAC_save_progItem_auth(UAC_get_user_id(),APP_Config.ProgramItemAuth_DeleteTaxInvoice, false);
				UAC_save_progItem_auth(UAC_get_user_id(),APP_Config.ProgramItemAuth_ShowProfitProgItem, false);
			}
			sysFeatureAuth.dbClose();
			sysReportAuth.dbClose();
			sysReportItem.dbClose();
			sysPageAuth.dbClose();
			sysPage.dbClose();
			// Reloads the form so the tree and check boxes show the grants just written.
			UAC_retrieve_user();

			// refresh parent user level
			if(UAC_get_user_id() == APP_Config.UserId) {
				if(aw != null) aw();
			}
		}

		/// <summary>
		/// Grants or revokes one program item for a user, using its own connection. Returns true
		/// when SetAuthority or ClearAuthority reports success.
		/// </summary>
		bool UAC_save_progItem_auth(string userId, string progItemId, bool isChecked)
		{
			bool found_error = false;
			DTO_Sys_ProgItemAuth progItemAuth = new DTO_Sys_ProgItemAuth();
			progItemAuth.Connection = NewDbConnection();
			progItemAuth.dbOpen();
			if(isChecked) {
				if(!progItemAuth.SetAuthority(userId, progItemId)) found_error = true;
			}
			else {
				if(!progItemAuth.ClearAuthority(userId, progItemId)) found_error = true;
			}
			progItemAuth.dbClose();
			return !found_error;
		}

		#endregion UAC - user access control

		#region PBL - product bar-code label

		public event Cmd_Rebuild_Item_PBL_cboProductLabelFormatHandler Cmd_Rebuild_Item_PBL_cboProductLabelFormat;
		public event ProductLabelFormatEditedHandler ProductLabelFormatChanged;

		/// <summary>
		/// Prepares the label tab. The steps run in order: the status box is placed, the lists are
		/// filled, a format is made sure to exist and selected, and only then is the preview built.
		/// </summary>
		void PLS_startup_view()
		{
			// set load page event
			PLS_pageFirstShow = true;	// prepare control before printPreview
			// The status box is placed at the preview's left edge and 20 pixels above the bottom
			// of the Save button.
			PLS_ctlStatusBox.Location = new System.Drawing.Point(
				PLS_printPreviewControl.Left, // PLS_ctlStatusBox.Left depends on PLS_ctlStatusBox.Parent design mode
				PLS_btSave.Bottom - 20);
			tabPagePLS.Controls.Add(PLS_ctlStatusBox); // workaround bug: PLS_ctlStatusBox can't drag-n-drop from designer mode

			// build category item to combo/list/datagrid box
			PLS_build_mccCustomerType();
			// Creating the default format before filling the format combo means the combo always
			// has a first row to select when a paper size exists.
			PLS_finalset_mccCustomerType();

			// at first create a BradeLix default paper format
			PLS_createFirstProductLabelFormat();

			// read product label format and show at listitem box
			PLS_rebuild_cboProductLabelFormat();

			// read paper size and put at cboPaperSize combo box
			PLS_rebuild_cboPaperSize();

			// select first option at product label format combobox
			PLS_selectFirstRow_cboProductLabelFormat(); 

			// view page
			if(PLS_pageFirstShow) {
				// The preview gets its document only after PLS_page_setting succeeds. If it fails,
				// PLS_pageFirstShow stays true.
				if(PLS_page_setting()) {
					PLS_printPreviewControl.Document = PLS_printDocument;
					PLS_pageFirstShow = false;
				}
			}
		}

		#region PLS - getting plabel members

		int PLS_get_formatId()
		{
			return UTIL_Data.ToInt32(PLS_cboProductLabelFormat.SelectedValue);
		}

		int PLS_get_paperSizeId()
		{
			// PLS_sizeIds must be in step with the paper-size combo's items. A selected index of
			// -1, meaning no selection, would fail here.
			return PLS_sizeIds[PLS_cboPaperSize.SelectedIndex];
		}

		int PLS_get_columnNo()
		{
			return UTIL_Data.ToInt32(PLS_nudColumnNo.Value);
		}

		int PLS_get_rowNo()
		{
			return UTIL_Data.ToInt32(PLS_nudRowNo.Value);
		}

		int PLS_get_paperLeftMargin()
		{
			// The margin and spacing values are read as typed text or control values and turned
			// into whole numbers by UTIL_Data.ToInt32.
			return UTIL_Data.ToInt32(PLS_tbxPaperLeftMargin.Text);
		}

		int PLS_get_paperRightMargin()
		{
			return UTIL_Data.ToInt32(PLS_tbxPaperRightMargin.Text);
		}

		int PLS_get_paperTopMargin()
		{
			return UTIL_Data.ToInt32(PLS_tbxPaperTopMargin.Text);
		}

		int PLS_get_paperBottomMargin()
		{
			return UTIL_Data.ToInt32(PLS_tbxPaperBottomMargin.Text);
		}

		int PLS_get_labelLeftMargin()
		{
			return UTIL_Data.ToInt32(PLS_tbxLabelLeftMargin.Text);
		}

		int PLS_get_labelRightMargin()
		{
			return UTIL_Data.ToInt32(PLS_tbxLabelRightMargin.Text);
		}

		int PLS_get_labelTopMargin()
		{
			return UTIL_Data.ToInt32(PLS_tbxLabelTopMargin.Text);
		}

		int PLS_get_labelBottomMargin()
		{
			return UTIL_Data.ToInt32(PLS_tbxLabelBottomMargin.Text);
		}

		int PLS_get_lineSpacing()
		{
			return UTIL_Data.ToInt32(PLS_nudLineSpacing.Value);
		}

		bool PLS_showShopName()
		{
			return PLS_cbxShowShopName.Checked;
		}

		bool PLS_showProductName()
		{
			return PLS_cbxShowProductName.Checked;
		}

		bool PLS_showBarcode()
		{
			return PLS_cbxShowBarcode.Checked;
		}

		bool PLS_showBarcodeText()
		{
			return PLS_cbxShowBarcodeText.Checked;
		}

		bool PLS_showPrice()
		{
			return PLS_cbxShowPrice.Checked;
		}

		bool PLS_showUnit()
		{
			return PLS_cbxShowUnit.Checked;
		}

		float PLS_get_shopNameFontSize()
		{
			// Font sizes are parsed as decimals and then narrowed to float for drawing.
			return (float)UTIL_Data.ToDecimal(PLS_tbxShopNameFontSize.Text);
		}

		float PLS_get_productNameFontSize()
		{
			return (float)UTIL_Data.ToDecimal(PLS_tbxProductNameFontSize.Text);
		}

		float PLS_get_priceFontSize()
		{
			return (float)UTIL_Data.ToDecimal(PLS_tbxPriceFontSize.Text);
		}

		float PLS_get_barcodeSize()
		{
			return (float)UTIL_Data.ToDecimal(PLS_cboBarcodeSize.Text);
		}

		#endregion PLS - getting plabel members

		/// <summary>
		/// Makes sure at least one product label format exists. If there is none, one is inserted
		/// that uses the first paper size found.
		/// </summary>
		void PLS_createFirstProductLabelFormat()
		{
			DTO_Sys_ProductLabelFormat plf = new DTO_Sys_ProductLabelFormat();
			plf.Connection = NewDbConnection();
			plf.dbOpen();
			// An empty filter makes this check whether the format table has any row at all.
			bool rowExists = plf.IsRowExists("");

			if(!rowExists) {
				DTO_Sys_PaperSize psize = new DTO_Sys_PaperSize();
				psize.Connection = NewDbConnection();
				psize.dbOpen();
				// Limits the query to one row; the size_id of the first returned row is used.
				psize.SetLimit(1);
				System.Data.DataTable dt = psize.GetDataTable(new string[]{"size_id"}, string.Empty);
				// If no paper size exists, no format is inserted and the table stays empty.
				if(dt.Rows.Count > 0) {
					int sizeId = UTIL_Data.ToInt32(dt.Rows[0]["size_id"]);
					plf.SetValue("format_name","รูปแบบฉลากสินค้า - 1");
					plf.SetValue("size_id",sizeId);
					plf.Insert();
				}
				psize.dbClose();
			}
			plf.dbClose();
		}

		#endregion PBL - product bar-code label
	}
}
