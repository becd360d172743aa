/*
 * Runs two tabs of the form. The vendor tab lists vendors, loads one vendor into the edit fields
 * and saves it. The stock reject tab gets its startup setup, shortcut keys, filter combos, row
 * getters and lookup combo boxes here. Each vendor is stored as two rows sharing one id: a vendor
 * row with company fields and a person row with name, address, contact data and the suppress flag.
 * Reads therefore join or query both tables, and a save writes both. Each helper opens and closes
 * its own connection through NewDbConnection, except the vendor save, which runs both writes on
 * one connection and transaction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
        #region  Vendor Screen

        //========this coding for [vendor] module==========
        private void VND_reload_dgvVendorList()
        {
            // The flag is false while the grid is cleared and refilled and is set back to true
            // only after row formatting, so any code that checks it sees false for every row
            // removed or added here.
            VND_SwitchOn_dgvVendorList_SelectionChanged = false;
            VND_dgvVendorList.Rows.Clear();

            DTO_Vendor oVendor = new DTO_Vendor();
            oVendor.Connection = this.NewDbConnection();
            oVendor.dbOpen();

            // The vendor table (alias a) is inner-joined to sys_person (alias b) with a.vendor_id
            // matched to b.person_id. A vendor with no person row is therefore left out of the
            // list.
            string[] hJoin = { "sys_person" };
            string[] onJoin = { "a.vendor_id", "b.person_id" };
            JoinType[] typeJoin = { JoinType.JoinTypeInner };
            // The name column comes from DTO_Vendor.GetProperVendorNameField and is aliased
            // vendor_name so the loop can read it by that name. The same expression is used for
            // ordering.
            string[] dataCols = { "a.vendor_id", DTO_Vendor.GetProperVendorNameField() + " AS vendor_name", "b.is_suppress" };
            string[] orderByCols = { DTO_Vendor.GetProperVendorNameField() };
            // The empty where string means every joined vendor row is read.
            DataTable dt = oVendor.GetJoinDataTable(hJoin, onJoin, typeJoin, dataCols, "", orderByCols);
            if (dt.Rows.Count > 0)
            {
                int i = -1;
                for (int x = 0; x < dt.Rows.Count; x++)
                {
                    // Rows.Add returns the index of the new row, and that index addresses its
                    // cells on the next lines.
                    i = VND_dgvVendorList.Rows.Add();
                    VND_dgvVendorList["vendorId", i].Value = dt.Rows[x]["vendor_id"].ToString();
                    VND_dgvVendorList["vendorName", i].Value = dt.Rows[x]["vendor_name"].ToString();
                    // is_suppress is turned into a bool through UTIL_Data.ToBoolean so the
                    // isSuppress column holds a real true or false value.
                    VND_dgvVendorList["isSuppress", i].Value = UTIL_Data.ToBoolean(dt.Rows[x]["is_suppress"]);
                }
            }
            oVendor.dbClose();
            UTIL_DataGridViewHelper objDVGHelper = new UTIL_DataGridViewHelper();
            // Formatting runs once, after all rows exist, and is driven by the isSuppress column.
            objDVGHelper.SetFormatRows(ref VND_dgvVendorList, "isSuppress");

            VND_SwitchOn_dgvVendorList_SelectionChanged = true;
        }
        /// <summary>
        /// Reloads the full list, then moves the selection to the given vendor id.
        /// </summary>
        private void VND_reload_dgvVendorList(string defaultVendorId)
        {
            VND_reload_dgvVendorList();
            // This runs after the rebuild has set the selection flag back to true, so this
            // selection move is not masked the way the rebuild's own row changes are.
            UTIL_DataGridViewHelper.SeekRow(ref VND_dgvVendorList, "vendorId", defaultVendorId, "vendorId");
        }
        private void VND_build_cboProvince()
        {
            DTO_Province oProvince = new DTO_Province();
            oProvince.Connection = this.NewDbConnection();
            oProvince.dbOpen();

            string[] orderByCols = { "province_name" };
            // The combo's items and VND_cboProvinceValues are filled together from province_name
            // and province_id, plus one extra entry whose value is string.Empty. Save reads
            // VND_cboProvinceValues at the combo's SelectedIndex, so both must keep the same
            // order.
            oProvince.CustomComboBox(
                ref VND_cboProvince, ref VND_cboProvinceValues,
                "province_name", "province_id", "",
                orderByCols, "--- ไม่ระบุ ---", string.Empty
            );

            oProvince.dbClose();
        }
        //Searching for data row
        private void VND_Searching()
        {
            // Empty search text does nothing and leaves the current selection as it is.
            if (VND_tbxSearch.Text != string.Empty)
            {
                DTO_Vendor oVendor = new DTO_Vendor();
                oVendor.Connection = this.NewDbConnection();
                oVendor.dbOpen();

                string[] hJoin = { "sys_person" };
                string[] onJoin = { "a.vendor_id", "b.person_id" };
                JoinType[] typeJoin = { JoinType.JoinTypeInner };
                string[] joinCols = { "a.vendor_id" };
                // The text is upper-cased, single quotes are doubled and the result is wrapped in
                // % for a substring match. For example, o'ne becomes %O''NE% and is compared
                // against the upper-cased full search field.
                string whereStr = "UPPER" + DTO_Vendor.GetFullSearchField() + " LIKE '%" + VND_tbxSearch.Text.ToUpper().Replace("'", "''") + "%'";
                string[] orderByCols = { DTO_Vendor.GetProperVendorNameField() };
                // Only one row is fetched, so the first match in vendor-name order is the one
                // selected.
                oVendor.SetLimit(1);
                DataTable dt = oVendor.GetJoinDataTable(hJoin, onJoin, typeJoin, joinCols, whereStr, orderByCols);
                if (dt.Rows.Count > 0)
                {
                    // The match is found in the database but selected in the grid, so the grid
                    // must already hold that vendor for SeekRow to reach it.
                    UTIL_DataGridViewHelper.SeekRow(ref VND_dgvVendorList, "vendorId", dt.Rows[0]["vendor_id"].ToString(), "vendorId");
                }
                oVendor.dbClose();
            }
        }
        //Format display form
        private void VND_reset_form()
        {
            // Clears every vendor and person field so that nothing from the previous vendor
            // remains.
            VND_tbxCompanyName.Text = string.Empty;
            VND_tbxFirstName.Text = string.Empty;
            VND_tbxLastName.Text = string.Empty;
            VND_tbxNickName.Text = string.Empty;

            VND_tbxContactTitle.Text = string.Empty;
            VND_tbxAddress.Text = string.Empty;
            VND_tbxRoad.Text = string.Empty;
            VND_tbxTambol.Text = string.Empty;
            VND_tbxAmphur.Text = string.Empty;
            // Index 0 is the first entry that VND_build_cboProvince put in the combo.
            VND_cboProvince.SelectedIndex = 0;
            VND_tbxPostalCode.Text = string.Empty;
            VND_tbxPhoneNumber.Text = string.Empty;
            VND_tbxMobileNumber.Text = string.Empty;
            VND_tbxFaxNumber.Text = string.Empty;
            VND_tbxWebSite.Text = string.Empty;
            VND_tbxEmail.Text = string.Empty;
            VND_tbxRemark.Text = string.Empty;
            // Payment terms reset to the text 0 rather than an empty string, which keeps the field
            // numeric for UTIL_Data.StringToInt when saving.
            VND_tbxPaymantTermsDays.Text = "0";

            VND_cbxSuppress.Checked = false;
        }
        //Reload form with vedor data
        private void VND_retrieve_data(string vendorId)
        {            
            // Both queries below read every column of their table.
            string[] selectedCols = { "*" };

            // The form is cleared first, so any table that has no row for this id leaves its
            // fields blank instead of showing the previous vendor.
            VND_reset_form();

            DTO_Vendor oVendor = new DTO_Vendor();
            oVendor.Connection = this.NewDbConnection();
            oVendor.dbOpen();
            // The vendor table gives only company name, contact title and payment terms. Quotes in
            // the id are doubled before it is put into the literal.
            DataTable dtVendor = oVendor.GetDataTable(selectedCols, "vendor_id='" + vendorId.Replace("'", "''") + "'");
            if (dtVendor.Rows.Count > 0)
            {
                VND_tbxCompanyName.Text = dtVendor.Rows[0]["company_name"].ToString();
                VND_tbxContactTitle.Text = dtVendor.Rows[0]["contact_title"].ToString();
                VND_tbxPaymantTermsDays.Text = dtVendor.Rows[0]["payment_terms_days"].ToString();
            }
            oVendor.dbClose();

            DTO_Person oPerson = new DTO_Person();
            oPerson.Connection = this.NewDbConnection();
            oPerson.dbOpen();
            // The person row has the same id as the vendor row, so the same vendorId is matched
            // against person_id.
            DataTable dtPerson = oPerson.GetDataTable(selectedCols, "person_id='" + vendorId.Replace("'", "''") + "'");
            if (dtPerson.Rows.Count > 0)
            {
                VND_tbxFirstName.Text = dtPerson.Rows[0]["first_name"].ToString();
                VND_tbxLastName.Text = dtPerson.Rows[0]["last_name"].ToString();
                VND_tbxNickName.Text = dtPerson.Rows[0]["nick_name"].ToString();

                VND_tbxAddress.Text = dtPerson.Rows[0]["address"].ToString();
                VND_tbxRoad.Text = dtPerson.Rows[0]["road"].ToString();
                VND_tbxTambol.Text = dtPerson.Rows[0]["tambol"].ToString();
                VND_tbxAmphur.Text = dtPerson.Rows[0]["amphur"].ToString();
                // The stored province id is mapped back to a combo index through the values array.
                // Array.IndexOf gives -1 when the id is not in that array.
                VND_cboProvince.SelectedIndex = Array.IndexOf(VND_cboProvinceValues, dtPerson.Rows[0]["province_id"].ToString());
                VND_tbxPostalCode.Text = dtPerson.Rows[0]["postal_code"].ToString();
                VND_tbxPhoneNumber.Text = dtPerson.Rows[0]["phone_number"].ToString();
                VND_tbxMobileNumber.Text = dtPerson.Rows[0]["mobile_number"].ToString();
                VND_tbxFaxNumber.Text = dtPerson.Rows[0]["fax_number"].ToString();
                VND_tbxWebSite.Text = dtPerson.Rows[0]["website"].ToString();
                VND_tbxEmail.Text = dtPerson.Rows[0]["email"].ToString();
                VND_tbxRemark.Text = dtPerson.Rows[0]["remark"].ToString();

                // Convert.ToBoolean is used here instead of UTIL_Data.ToBoolean, so is_suppress is
                // expected to hold a non-null value.
                bool isSuppress = Convert.ToBoolean(dtPerson.Rows[0]["is_suppress"]);
                if (isSuppress)
                {
                    VND_cbxSuppress.Checked = true;
                }
                else
                {
                    VND_cbxSuppress.Checked = false;
                }
                // Field enabling follows the stored flag, so a suppressed vendor loads with its
                // data fields locked.
                VND_set_suppress_controls_on_form(isSuppress);
            }
            oPerson.dbClose();
        }
        //Set form mode by suppress mode
        private void VND_set_suppress_controls_on_form(bool isSuppress)
        {
            // Suppression disables the general and contact group boxes and the payment terms box.
            // The vendor id box and the buttons are not touched here.
            if (isSuppress)
            {
                VND_gbxGeneral.Enabled = false;
                VND_gbxContact.Enabled = false;
                VND_tbxPaymantTermsDays.Enabled = false;
            }
            else
            {
                VND_gbxGeneral.Enabled = true;
                VND_gbxContact.Enabled = true;
                VND_tbxPaymantTermsDays.Enabled = true;
            }
        }
        //Check for enable button save
        private bool VND_test_btSave_enable()
        {
            // The save button depends only on the vendor id box being non-empty. The code itself
            // is validated later, in VND_select_vendor and VND_save.
            bool retBool = true;

            if (VND_tbxVendorId.Text == string.Empty) retBool = false;

            VND_imbSave.Enabled = retBool;

            return retBool;
        }
        /// <summary>
        /// Runs the vendor id that was typed. A valid code that exists switches to edit mode and
        /// loads the record. A valid code that does not exist switches to new mode. An empty id is
        /// treated like a code that does not exist.
        /// </summary>
        private void VND_select_vendor()
        {
            if (VND_tbxVendorId.Text != string.Empty)
            {
                // The code's format is checked before any database access, and an invalid code
                // opens no connection.
                CodeValidation obj = UTIL_Validate.IsValidCode(VND_tbxVendorId.Text);
                if (obj.IsValid)
                {
                    IdValidView(ref VND_tbxVendorId, true);

                    DTO_Vendor oVd = new DTO_Vendor();
                    oVd.Connection = this.NewDbConnection();
                    oVd.dbOpen();

                    if (oVd.VendorExists(VND_tbxVendorId.Text))
                    {
                        // Edit mode is set before the data is loaded, and VND_save later uses this
                        // mode to choose between update and insert.
                        VND_ctlRecordMode.SetModeEdit();
                        VND_retrieve_data(VND_tbxVendorId.Text);

                        // Keeps the list selection in step with the id typed into the box.
                        UTIL_DataGridViewHelper.SeekRow(ref VND_dgvVendorList, "vendorId", VND_tbxVendorId.Text, "vendorId");
                        VND_imbDelete.Enabled = true;
                        VND_imbChangeId.Enabled = true;
                    }
                    else
                    {
                        // The form is cleared only when leaving edit mode. Typing a new id while
                        // already in new mode keeps whatever the user has entered.
                        if (VND_ctlRecordMode.IsModeEdit())
                        {
                            VND_ctlRecordMode.SetModeNew();
                            VND_reset_form();
                        }
                        VND_imbDelete.Enabled = false;
                        VND_imbChangeId.Enabled = false;
                    }

                    oVd.dbClose();
                }
                else
                {
                    if (MessageBox.Show(obj.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // IdValidView marks the id box as invalid once the warning box is closed.
                        IdValidView(ref VND_tbxVendorId, false);
                    }
                }
            }
            else
            {
                if (VND_ctlRecordMode.IsModeEdit())
                {
                    VND_ctlRecordMode.SetModeNew();
                    VND_reset_form();
                }
                VND_imbChangeId.Enabled = false;
                VND_imbDelete.Enabled = false;
            }
        }
        /// <summary>
        /// Writes the vendor row and the person row for the typed id in one transaction, so both
        /// are committed or neither is. On success the list is reloaded, the new row is selected
        /// and the form switches to edit mode.
        /// </summary>
        private void VND_save()
        {
            if (VND_tbxVendorId.Text != string.Empty)
            {
                // The code is validated again here because save can be reached without going
                // through VND_select_vendor.
                CodeValidation obj = UTIL_Validate.IsValidCode(VND_tbxVendorId.Text);
                if (obj.IsValid)
                {
                    // The wait cursor is set back to the default after the connection is closed,
                    // below.
                    tabPageVND.Cursor = Cursors.WaitCursor;

                    string st_vendorid = VND_tbxVendorId.Text;
                    bool isSuccess = true;
                    bool isSuppress = (VND_cbxSuppress.Checked ? true : false);

                    //--------Transaction State
                    NpgsqlConnection cnn = this.NewDbConnection();
                    // Both DTOs are given this one connection and the transaction below, which is
                    // what lets a single Commit or Rollback cover both tables.
                    cnn.Open();
                    NpgsqlTransaction trn = cnn.BeginTransaction();

                    DTO_Vendor oVendor = new DTO_Vendor();
                    oVendor.Connection = cnn;
                    oVendor.SetTransaction(trn);
                    // ClearValues empties any pending column values before the SetValue calls
                    // build up the new set.
                    oVendor.ClearValues();

                    DTO_Person oPerson = new DTO_Person();
                    oPerson.Connection = cnn;
                    oPerson.SetTransaction(trn);
                    oPerson.ClearValues();

                    try
                    {
                        oVendor.SetValue("company_name", VND_tbxCompanyName.Text);
                        oVendor.SetValue("contact_title", VND_tbxContactTitle.Text);
                        // Payment terms text is converted to an integer before it is stored.
                        oVendor.SetValue("payment_terms_days", UTIL_Data.StringToInt(VND_tbxPaymantTermsDays.Text));

                        // The record mode decides between update and insert. A row count of zero
                        // or less is a failure, for example an update whose id matches no vendor
                        // row.
                        if (VND_ctlRecordMode.IsModeEdit())
                        {
                            if (oVendor.Update("vendor_id='" + st_vendorid.Replace("'", "''") + "'") <= 0) isSuccess = false;
                        }
                        else
                        {
                            // vendor_id is set only for an insert, since an update finds the row
                            // through the where clause.
                            oVendor.SetValue("vendor_id", st_vendorid);
                            if (oVendor.Insert() <= 0) isSuccess = false;
                        }

                        // Person fields are written only when the vendor step reported at least
                        // one affected row.
                        if (isSuccess)
                        {
                            oPerson.SetValue("first_name", VND_tbxFirstName.Text);
                            oPerson.SetValue("last_name", VND_tbxLastName.Text);
                            oPerson.SetValue("nick_name", VND_tbxNickName.Text);

                            // Every person row written from this screen gets the fixed type code
                            // V.
                            oPerson.SetValue("person_type_id", "V");
                            oPerson.SetValue("address", VND_tbxAddress.Text);
                            oPerson.SetValue("road", VND_tbxRoad.Text);
                            oPerson.SetValue("tambol", VND_tbxTambol.Text);
                            oPerson.SetValue("amphur", VND_tbxAmphur.Text);
                            // The province id comes from the values array at the combo's selected
                            // index, which is the reverse of the lookup in VND_retrieve_data.
                            oPerson.SetValue("province_id", VND_cboProvinceValues[VND_cboProvince.SelectedIndex]);
                            oPerson.SetValue("postal_code", VND_tbxPostalCode.Text);
                            oPerson.SetValue("phone_number", VND_tbxPhoneNumber.Text);
                            oPerson.SetValue("mobile_number", VND_tbxMobileNumber.Text);
                            oPerson.SetValue("fax_number", VND_tbxFaxNumber.Text);
                            oPerson.SetValue("website", VND_tbxWebSite.Text);
                            oPerson.SetValue("email", VND_tbxEmail.Text);
                            oPerson.SetValue("remark", VND_tbxRemark.Text);
                            oPerson.SetValue("is_suppress", isSuppress);

                            // Update or insert for the person row is chosen by PersonExists, not
                            // by the record mode. An existing person row with this id is updated
                            // even when the vendor row was just inserted.
                            if (oPerson.PersonExists(st_vendorid))
                            {
                                if (oPerson.Update("person_id='" + st_vendorid.Replace("'", "''") + "'") <= 0) isSuccess = false;
                            }
                            else
                            {
                                oPerson.SetValue("person_id", st_vendorid);
                                if (oPerson.Insert() <= 0) isSuccess = false;
                            }

                            if (isSuccess)
                            {
                                // Commit runs only after both the vendor write and the person
                                // write affected at least one row.
                                trn.Commit();

                                VND_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                                VND_ctlStatusBox.ShowText();

                                // The list is rebuilt so that a new vendor appears and an edited
                                // name is sorted again, then the saved vendor is selected.
                                VND_reload_dgvVendorList(st_vendorid);
                                UTIL_DataGridViewHelper.SeekRow(ref VND_dgvVendorList, "vendorId", st_vendorid, "vendorId");
                                // After a successful insert the form switches to edit mode, so the
                                // next save of the same id updates the row instead of inserting it
                                // again.
                                VND_ctlRecordMode.SetModeEdit();
                                VND_imbDelete.Enabled = true;
                                VND_imbChangeId.Enabled = true;
                            }
                            else
                            {
                                // A write that affected no rows is rolled back, so the other
                                // table's write does not stay on its own.
                                trn.Rollback();
                                VND_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                                VND_ctlStatusBox.ShowText();
                            }
                        }                        
                    }
                    catch
                    {
                        try
                        {
                            // Any exception from SetValue, the writes or Commit lands in this
                            // catch. A failure of the rollback itself is shown in a message box
                            // instead of being thrown.
                            trn.Rollback();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }                        
                        VND_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                        VND_ctlStatusBox.ShowText();
                    }
                    // The exception is handled, not thrown again, so this line runs on both the
                    // success path and the failure path.
                    cnn.Close();
                    tabPageVND.Cursor = Cursors.Default;
                }
                else
                {
                    if (MessageBox.Show(obj.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        IdValidView(ref VND_tbxVendorId, false);
                        // After the warning, the id text is focused and selected so the user can
                        // type over it.
                        VND_tbxVendorId.Focus();
                        VND_tbxVendorId.SelectAll();
                    }
                }
            }
            else
            {
                // With no vendor id, nothing is written. The user is prompted and focus goes back
                // to the id box.
                if (MessageBox.Show("กรุณาป้อนรหัสผู้ขาย !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    VND_tbxVendorId.Focus();
                }
            }
        }
        //========this coding for [vendor] module==========

        #endregion

        #region Stock Reject Module

        private void RJC_startup_view()
        {
            //---default style
            RJC_default_dgv_properties.Font = RJC_dgvStockList.Font;
            // The stock grid's font and colours as they are at startup are copied into
            // RJC_default_dgv_properties.
            RJC_default_dgv_properties.ForeColor = RJC_dgvStockList.ForeColor;
            RJC_default_dgv_properties.BackgroundColor = RJC_dgvStockList.BackgroundColor;

            //--
            RJC_rcmReject.Location = new Point((RJC_panel_reject.Size.Width - 7), 17);
            // The location is given as the panel width minus 7 and flagged with
            // IsLocationFromTopRight. For a panel 500 pixels wide that is (493, 17).
            RJC_rcmReject.IsLocationFromTopRight = true;
            RJC_panel_reject.Controls.Add(RJC_rcmReject);

            //---master source
            RJC_rebuild_cboFilterItemType();
            RJC_rebuild_cboFilterMedType();

            //--
            RJC_build_mccRJNo();
            RJC_build_mccVendorId();
            RJC_build_atcVendorName();

            //--
            RJC_set_dgvStockList();
            RJC_set_dgvRejectList();

            //***********************************
            RJC_finalset_mccRJNo();
            // For the RJ number lookup, the finalset step adds the lookup object to the form's own
            // Controls collection.
            RJC_finalset_mccVendorId();
            RJC_finalset_atcVendorName();

            // Filter mode 0 is, in RJC_get_rj_filter_sql_where, the window that starts on the
            // first day of the current month.
            RJC_change_rj_filter_mode1(0);

            // The tab starts in new mode once every control has been built.
            RJC_switch_to_new_mode();
        }
        //*** For Button Click (+ Control key) 
        private void RJC_ShortCutKey_Excecute(KeyEventArgs e)
        {
            // F3 to F10 act when Ctrl is not held. With Ctrl held, only F9, H, J, N and M do
            // anything.
            if (!e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F3:
                        // F3 starts a new reject and also clears the reject list grid.
                        RJC_switch_to_new_mode();
                        RJC_dgvRejectList.Rows.Clear();
                        break;
                    case Keys.F4:
                        // F4 to F8 act only while the detail panel is enabled, so these keys
                        // cannot change the stock search or quantity while that panel is locked.
                        if (RJC_panel_detail.Enabled) //---execute key only if detail panel enabled
                        {
                            RJC_dgvStockList.Focus();
                            if (UTIL_DataGridViewHelper.HasRowSelected(ref RJC_dgvStockList, "itemCode"))
                            {
                                // Setting CurrentCell to the itemCode cell of the selected row
                                // moves keyboard focus onto that row without changing the
                                // selection.
                                RJC_dgvStockList.CurrentCell = RJC_dgvStockList.SelectedRows[0].Cells["itemCode"];
                            }
                        }
                        break;
                    case Keys.F5:
                        if (RJC_panel_detail.Enabled) //---execute key only if detail panel enabled
                        {
                            // Selecting all of the quantity text lets a new number replace it as
                            // it is typed.
                            RJC_tbxQty.Focus();
                            RJC_tbxQty.SelectAll();
                        }
                        break;
                    case Keys.F6:
                        if (RJC_panel_detail.Enabled) //---execute key only if detail panel enabled
                        {
                            // F6, F7 and F8 choose a search mode (item code, trade name or
                            // barcode), then focus the search box with its text selected.
                            RJC_radSearchItemCode.Checked = true;
                            RJC_tbxTextSearch.Focus();
                            RJC_tbxTextSearch.SelectAll();
                        }
                        break;
                    case Keys.F7:
                        if (RJC_panel_detail.Enabled) //---execute key only if detail panel enabled
                        {
                            RJC_radSearchTradeName.Checked = true;
                            RJC_tbxTextSearch.Focus();
                            RJC_tbxTextSearch.SelectAll();
                        }
                        break;
                    case Keys.F8:
                        if (RJC_panel_detail.Enabled) //---execute key only if detail panel enabled
                        {
                            RJC_radSearchBarcode.Checked = true;
                            RJC_tbxTextSearch.Focus();
                            RJC_tbxTextSearch.SelectAll();
                        }
                        break;
                    case Keys.F9:
                        // F9 and F10 check that their button is visible and enabled, so each key
                        // follows the same state as its button.
                        if (RJC_btReject.Visible && RJC_btReject.Enabled) RJC_do_reject();
                        break;
                    case Keys.F10:
                        if (RJC_btPrint.Visible && RJC_btPrint.Enabled) RJC_do_print();
                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.F9:
                        // Ctrl+F9 saves a new reject under the same check on its button.
                        if (RJC_btSaveNewReject.Visible && RJC_btSaveNewReject.Enabled) RJC_save_new_reject();
                        break;
                    case Keys.H:
                        //***REF เรียงรหัสจากน้อยไปหามาก ***
                        if (RJC_panel_detail.Enabled) RJC_dgvStockListSortItemAsc();
                        break;
                    case Keys.J:
                        //***REF เรียงรหัสจากมากไปหาน้อย ***
                        if (RJC_panel_detail.Enabled) RJC_dgvStockListSortItemDesc();
                        break;
                    case Keys.N:
                        //***REF เรียงชื่อยาจาก ก-ฮ ***
                        if (RJC_panel_detail.Enabled) RJC_dgvStockListSortNameAsc();
                        break;
                    case Keys.M:
                        //***REF เรียงชื่อยาจาก ฮ-ก ***
                        if (RJC_panel_detail.Enabled) RJC_dgvStockListSortNameDesc();
                        break;
                    case Keys.I:
                        break;
                    case Keys.K:
                        break;
                    case Keys.L:
                        break;
                }
            }
        }
        //--- Item Filter 
        private void RJC_rebuild_cboFilterItemType() //REJECT 
        {
            // Item types ordered by item_type fill the combo together with two extra entries,
            // whose values are * and string.Empty.
            DTO_ItemType objIType = new DTO_ItemType();
            objIType.Connection = this.NewDbConnection();
            objIType.dbOpen();

            string[] orderByCols = { "item_type" };
            objIType.CustomComboBox(
                ref RJC_cboFilterItemType, ref RJC_cboFilterItemTypeValues,
                "item_type_desc", "item_type", "",
                orderByCols, new string[] { "*** แสดงทุกหมวด ***", "--- ไม่ระบุ ---" }, new string[] { "*", string.Empty }
            );
            objIType.dbClose();

            // Assigning SelectedIndex raises SelectedIndexChanged, and the switch is false for
            // just that assignment.
            RJC_SwitchOn_cboFilterItemType_SelectedIndexChanged = false;
            RJC_cboFilterItemType.SelectedIndex = 0;
            RJC_SwitchOn_cboFilterItemType_SelectedIndexChanged = true;
        }
        private void RJC_rebuild_cboFilterMedType() //REJECT 
        {
            DTO_MedType objMedType = new DTO_MedType();
            objMedType.Connection = this.NewDbConnection();
            objMedType.dbOpen();

            string[] orderByCols = { "med_type_id" };

            // The where text NOT is_suppress leaves suppressed medicine types out. One extra entry
            // with the value * is added.
            objMedType.CustomComboBox(
                ref RJC_cboFilterMedType, ref RJC_cboFilterMedTypeValues,
                "med_type_desc", "med_type_id", "NOT is_suppress",
                orderByCols, new string[] { "*** แสดงทุกประเภทยา ***" }, new string[] { "*" }
            );

            objMedType.dbClose();

            RJC_SwitchOn_cboFilterMedType_SelectedIndexChanged = false;
            RJC_cboFilterMedType.SelectedIndex = 0;
            RJC_SwitchOn_cboFilterMedType_SelectedIndexChanged = true;
        }
        //---*** fields getter for record ***
        private string RJC_get_rj_no()
        {
            // The RJ number and vendor id are read straight from the text of their lookup boxes,
            // without any check.
            return RJC_mccRJNo.Text;
        }
        //--
        private string RJC_get_vendor_id()
        {
            return RJC_mccVendorId.Text;
        }
        //--
        private DateTime RJC_get_rejectdate()
        {
            // .Date removes the time of day, so the reject date is always at midnight.
            return RJC_dtpRejectDate.Value.Date;
        }
        /// <summary>
        /// Every selected-row getter checks HasRowSelected against the loId column and returns 0 or
        /// string.Empty when no row is selected.
        /// </summary>
        private int RJC_get_selected_lo_id()
        {
            int i = 0;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RJC_dgvStockList, "loId"))
            {
                i = UTIL_Data.ToInt32(RJC_dgvStockList.SelectedRows[0].Cells["loId"].Value);
            }
            return i;
        }
        private string RJC_get_selected_pono()
        {
            string st = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RJC_dgvStockList, "loId"))
            {
                st = RJC_dgvStockList.SelectedRows[0].Cells["poNo"].Value.ToString();
            }
            return st;
        }
        private string RJC_get_selected_receipt_no()
        {
            string st = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RJC_dgvStockList, "loId"))
            {
                st = RJC_dgvStockList.SelectedRows[0].Cells["receiptNo"].Value.ToString();
            }
            return st;
        }
        private string RJC_get_selected_itemcode()
        {
            string st = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RJC_dgvStockList, "loId"))
            {
                st = RJC_dgvStockList.SelectedRows[0].Cells["itemCode"].Value.ToString();
            }
            return st;
        }
        private string RJC_get_selected_lotno()
        {
            string st = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RJC_dgvStockList, "loId"))
            {
                st = RJC_dgvStockList.SelectedRows[0].Cells["lotNo"].Value.ToString();
            }
            return st;
        }
        private string RJC_get_selected_ordertype()
        {
            string st = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RJC_dgvStockList, "loId"))
            {
                st = RJC_dgvStockList.SelectedRows[0].Cells["orderType"].Value.ToString();
            }
            return st;
        }
        private decimal RJC_get_selected_locOnhand()
        {
            decimal d = 0;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RJC_dgvStockList, "loId"))
            {
                d = UTIL_Data.ToDecimal(RJC_dgvStockList.SelectedRows[0].Cells["locOnhand"].Value);
            }
            return d;
        }
        private string RJC_get_selected_unitid()
        {
            string st = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RJC_dgvStockList, "loId"))
            {
                st = RJC_dgvStockList.SelectedRows[0].Cells["unitId"].Value.ToString();
            }
            return st;
        }
        /// <summary>
        /// Opens its own connection to look up the description for the selected row's unit id.
        /// </summary>
        private string RJC_get_selected_unitDesc()
        {
            string st = string.Empty;

            DTO_Unit objUnit = new DTO_Unit();
            objUnit.Connection = this.NewDbConnection(); ;
            objUnit.dbOpen();

            st = objUnit.GetUnitDescriptionLocal(RJC_get_selected_unitid());

            objUnit.dbClose();
            return st;
        }
        private string RJC_get_selected_locid()
        {
            string st = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RJC_dgvStockList, "loId"))
            {
                st = RJC_dgvStockList.SelectedRows[0].Cells["locId"].Value.ToString();
            }
            return st;
        }
        /// <summary>
        /// The owner is found from the selected row's lot number. With no lot number, no connection
        /// is opened and string.Empty is returned.
        /// </summary>
        private string RJC_get_selected_ownerid()
        {
            string ret = string.Empty;
            string st = RJC_get_selected_lotno();
            if (st != string.Empty)
            {
                DTO_Lot objLot = new DTO_Lot();
                objLot.Connection = this.NewDbConnection();
                objLot.dbOpen();

                ret = objLot.GetOwnerId(st);

                objLot.dbClose();
            }
            return ret;
        }
        //***********************************
        private void RJC_clear_form()
        {
            // Clears the quantity and amount fields and resets the unit label to three dots.
            RJC_tbxQty.Text = string.Empty;
            RJC_lbUnit.Text = "...";
            RJC_tbxNetAmountExcVat.Text = string.Empty;
            RJC_tbxUnitPriceExcVat.Text = string.Empty;
            RJC_tbxVatRate.Text = string.Empty;
            RJC_tbxVatAmount.Text = string.Empty;
            RJC_tbxNetAmountIncVat.Text = string.Empty;
            RJC_tbxCreditNoteAmount.Text = string.Empty;
        }

        //--------------------------------------------------------------
        private string RJC_get_rj_filter_sql_where()
        {
            string retString = string.Empty;

            DateTime dtToday = DateTime.Today.Date;
            DateTime dtFilterFrom = default(DateTime);

            // Mode 0 starts at the first day of the current month, mode 1 at 1 January of the
            // current year, and modes 2 and 3 at 1 January one and two years back. For example, if
            // today falls in year Y, mode 3 gives 1 January of year Y-2.
            switch (this.RJC_RJFilterMode1)
            {
                case 0:
                    dtFilterFrom = new DateTime(dtToday.Year, dtToday.Month, 1);
                    break;
                case 1:
                    dtFilterFrom = new DateTime(dtToday.Year, 1, 1);
                    break;
                case 2:
                    dtFilterFrom = new DateTime(dtToday.Year - 1, 1, 1);
                    break;
                case 3:
                    dtFilterFrom = new DateTime(dtToday.Year - 2, 1, 1);
                    break;
            }

            // Mode 4 adds no date condition. Any other mode that is not listed keeps
            // default(DateTime), 1 January of year 1, and still adds the condition.
            if (this.RJC_RJFilterMode1 != 4) //--Mode=4 -> No condition
            {
                // The date is formatted with APP_Config.ChristianCultureInfo rather than the
                // thread's culture, so the year in the literal depends on that object and not on
                // the user's settings.
                retString = @"reject_date>='" + dtFilterFrom.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + @"'";
            }

            //---show inactive or all selected rjno
            if (RJC_tsmiHideInactive.Checked)
            {
                // AND is added only when a date condition already exists. With mode 4 and the hide
                // option off, the result is empty and no filter applies.
                if (retString != string.Empty) retString += " AND ";

                retString += @"reject_status<>'L'";
            }

            return retString;
        }
        //--
        private void RJC_refresh_mccRJNo()
        {
            // Only the where text of the existing lookup is replaced. The lookup object itself is
            // not built again.
            this.RJC_mcc_listRJNo.SqlWhereText = RJC_get_rj_filter_sql_where();
        }
        //--
        private bool RJC_save_vendor()
        {
            bool isSuccess = false;

            DTO_Pur_Reject objRj = new DTO_Pur_Reject();
            objRj.Connection = this.NewDbConnection();
            objRj.dbOpen();

            // Stores the vendor from the vendor lookup box on the current RJ number, through
            // SetVendorId on its own connection, and returns that call's result.
            isSuccess = objRj.SetVendorId(RJC_get_rj_no(), RJC_get_vendor_id());

            objRj.dbClose();

            return isSuccess;
        }
        //--
        //*** MultiColumns Combo Box ***
        private void RJC_build_mccRJNo()
        {
            // The three numbers are fill weights, not pixel widths, matching the RJ number, vendor
            // id and status columns.
            float[] colWidth = { 140, 80, 80 };
            string[] hostField = { "pur_reject" };
            // UPPER makes the status check ignore case. Rows whose status is L get a text label
            // and all others get an empty string.
            string[] dataField = { "rj_no", "vendor_id", "CASE WHEN UPPER(reject_status)='L' THEN 'ส่งคืน' ELSE '' END AS status_text" };
            // The list starts with the same where text that RJC_refresh_mccRJNo sets again later.
            string sqlWhere = RJC_get_rj_filter_sql_where();
            string[] fullSearchField = { "rj_no" };
            string[] orderByField = { "rj_no" };
            this.RJC_mcc_listRJNo = new CTL_MultiColumnsComboBox(
                    ref RJC_mccRJNo, hostField, dataField, sqlWhere, fullSearchField, orderByField
            );
            this.RJC_mcc_listRJNo.ColumnsFillWeight = colWidth;
            // Choosing an RJ number moves focus to the stock grid.
            this.RJC_mcc_listRJNo.AutoCompleteSelected += new AutoCompleteSelectedHandler(RJC_mcc_listRJNo_AutoCompleteSelected);
            this.RJC_mcc_listRJNo.DisplayedColumnIndex = 0;
            this.RJC_mcc_listRJNo.ManageDelay = false;
            // The dropdown's size is set here in pixels, 320 by 170.
            this.RJC_mcc_listRJNo.Size = new Size(320, 170);
            this.RJC_mcc_listRJNo.ColumnHeaders = new string[] { "ใบส่งคืน", "รหัสผู้ขาย", "สถานะ" };
            this.RJC_mcc_listRJNo.AllowEdit = false;
            this.RJC_mcc_listRJNo.FocusTextBoxAfterSelection = false;
            this.RJC_mcc_listRJNo.BackColor = Color.Lavender;
            this.RJC_mcc_listRJNo.ForeColor = Color.DarkBlue;
        }
        //--
        private void RJC_mcc_listRJNo_AutoCompleteSelected()
        {
            RJC_dgvStockList.Focus();
        }
        //--
        private void RJC_finalset_mccRJNo()
        {
            // The RJ number lookup is added to the form's own Controls collection.
            this.Controls.Add(this.RJC_mcc_listRJNo);
        }
        //--
        private void RJC_build_mccVendorId()
        {
            float[] colWidth = { 25, 75 };
            // pur_vendor is inner-joined to sys_person on vendor_id and person_id, and the where
            // text keeps only people whose is_suppress flag is false.
            string[] hostField = { "pur_vendor", "sys_person" };
            string[] onJoinHost = { "vendor_id", "person_id" };
            JoinType[] typeJoinHost = { JoinType.JoinTypeInner };
            string[] dataField = get_vendor_id_filter_select_fields();
            string sqlWhere = "NOT b.is_suppress";
            string[] fullSearchField = { "a.vendor_id" };
            string[] orderByField = { "a.vendor_id" };
            this.RJC_mcc_listVendorId = new CTL_MultiColumnsComboBox(
                ref RJC_mccVendorId,
                hostField, onJoinHost, typeJoinHost, dataField, sqlWhere, fullSearchField, orderByField
            );
            // The two column weights, 25 and 75, divide the width of the 420-pixel dropdown.
            this.RJC_mcc_listVendorId.ColumnsFillWeight = colWidth;
            this.RJC_mcc_listVendorId.AutoCompleteSelected += new AutoCompleteSelectedHandler(RJC_mcc_listVendorId_AutoCompleteSelected);
            this.RJC_mcc_listVendorId.DisplayedColumnIndex = 0;
            this.RJC_mcc_listVendorId.ManageDelay = false;
            this.RJC_mcc_listVendorId.Size = new Size(420, 130);
            this.RJC_mcc_listVendorId.AllowEdit = false;
            this.RJC_mcc_listVendorId.FocusTextBoxAfterSelection = false;
        }
        //--
        private void RJC_mcc_listVendorId_AutoCompleteSelected()
        {
            // In edit mode, choosing a vendor writes it to the current RJ record at once. The
            // boolean result from RJC_save_vendor is not used.
            if (RJC_rcmReject.IsModeEdit())
            {
                RJC_save_vendor();
            }

            // In every mode, the stock list is reloaded after a vendor is chosen.
            RJC_reload_dgvStockList();
        }
        //--
        #endregion
    }
}
