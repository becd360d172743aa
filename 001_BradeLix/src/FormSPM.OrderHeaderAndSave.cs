/*
 * Runs the purchase-order header screen. It builds the lookup lists for PO number, vendor id and
 * vendor name, shows a freshly generated document number in "new" mode, and on save inserts the
 * header row and switches to "edit" mode. In edit mode each header field is written back to the
 * database on its own. Every database step opens its own connection through NewDbConnection on a
 * DTO object and closes it again. Shared state lives in form fields: the ORD_SwitchOn_* flags that
 * gate change handlers while code sets control values, ORD_POFilterMode1 that picks the date range
 * of the PO list, and the record-mode control whose IsModeEdit decides what a vendor pick does.
 */
namespace BradeLix
{
    using System.Data;
    using System;

    #region 6. สร้างใบสั่งซื้อ

    
    public partial class FormSPM : UI_Screen
    {
        /// <summary>
        /// One-time setup of the order screen. The four build calls must come before the four
        /// finalset calls, because finalset for the vendor id list hands it the vendor name list
        /// object and the reverse, so both must already exist. The filter-mode call must come after
        /// ORD_build_mccPONo, since it writes SqlWhereText on ORD_mcc_listPONo.
        /// </summary>
        private void ORD_startup_view()
        {
            read_isVatRegistrant();
            ORD_set_cmsPONoFilter();
            ORD_reset_dgvOrderItems();

            // Pins the status box to x = 2 and 5 pixels above the bottom of Panel1: with a panel
            // bottom of 200 and a box height of 20, y = 200 - 20 - 5 = 175.
            ORD_ctlOrderStatusBox.Location = new System.Drawing.Point(2, ORD_splc1.Panel1.Bottom - ORD_ctlOrderStatusBox.Height - 5);
            ORD_splc1.Panel1.Controls.Add(ORD_ctlOrderStatusBox);
            ORD_ctlOrderStatusBox.BringToFront();
            ORD_splc1.Panel2.Controls.Add(ORD_ctlDetailStatusBox);
            ORD_ctlDetailStatusBox.BringToFront();
            
            ORD_ctlOrderRecordMode.Dock = System.Windows.Forms.DockStyle.Right;
            ORD_ctlOrderRecordMode.TextNew = "โหมดสร้างใบสั่งซื้อ";
            ORD_splc1.Panel1.Controls.Add(ORD_ctlOrderRecordMode);
            ORD_ctlOrderRecordMode.BringToFront();

            ORD_ctlDetailRecordMode.Dock = System.Windows.Forms.DockStyle.Left;
            ORD_ctlDetailRecordMode.TextNew = "โหมดเพิ่มรายการ";
            ORD_splc1.Panel2.Controls.Add(ORD_ctlDetailRecordMode);
            ORD_ctlDetailRecordMode.BringToFront();

            ORD_build_mccPONo();
            ORD_build_mccVendorId();
            ORD_build_atcVendorName();
            ORD_build_cacUniversalSearch();

            ORD_finalset_mccPONo();
            ORD_finalset_mccVendorId();
            ORD_finalset_atcVendorName();
            ORD_finalset_cacUniversalSearch();

            // Mode 0 checks the current-month menu item, stores the mode in ORD_POFilterMode1 and
            // pushes the matching WHERE text into the PO list, overriding the defaults
            // ORD_set_cmsPONoFilter set.
            ORD_change_po_filter_mode1(0); //Current month

            DTO_Pur_Order d = new DTO_Pur_Order();
            d.Connection = NewDbConnection();
            d.dbOpen();

            #region AutoComplete PONo - มีใบสั่งซื้อใหม่ทุกครั้ง
            // The flag is false while the generated number is written and the list is switched
            // Off, and true again afterwards, so whatever checks ORD_SwitchOn_mccPONo_TextChanged
            // skips this programmatic change. Red text marks a number not yet saved: a successful
            // save turns it DarkBlue, and a delete turns it red again.
            ORD_SwitchOn_mccPONo_TextChanged = false; //Disable Event
            ORD_mccPONo.Text = d.NewDocNumber();
            ORD_mcc_listPONo.Off();
            ORD_SwitchOn_mccPONo_TextChanged = true; //Enable Event
            ORD_mccPONo.ForeColor = System.Drawing.Color.Red;
            #endregion

            // The connection opened above stays open through these calls, although only
            // NewDocNumber used it.
            ORD_switch_order_to_mode_new();
            ORD_remove_dgvOrderItems_all_rows();
            
            d.dbClose();
        }


        #region Short cut keys

        /// <summary>
        /// Dispatches function keys. Without Ctrl it handles F3 to F10; with Ctrl it handles only
        /// Ctrl+F3. Detail keys check Panel2.Enabled, which is false for an unsaved new PO and for
        /// a locked one, so F5–F8 and Ctrl+F3 do nothing then. Save and print keys check the
        /// matching button's Enabled state, so the keyboard cannot run an action the screen has
        /// disabled.
        /// </summary>
        private void ORD_ShortCutKey_Excecute(System.Windows.Forms.KeyEventArgs e)
        {
            if (!e.Control)
            {
                switch (e.KeyCode)
                {
                    // Repeats the startup sequence for a new document: new number, new mode, empty
                    // grid. The PO on screen is left without saving anything.
                    case System.Windows.Forms.Keys.F3: //New PO - New Order
                        DTO_Pur_Order v = new DTO_Pur_Order();
                        v.Connection = NewDbConnection();
                        v.dbOpen();

                        #region AutoComplete PONo - มีใบสั่งซื้อใหม่ทุกครั้ง
                        ORD_SwitchOn_mccPONo_TextChanged = false; //Disable Event
                        ORD_mccPONo.Text = v.NewDocNumber();
                        ORD_mcc_listPONo.Off();
                        ORD_SwitchOn_mccPONo_TextChanged = true; //Enable Event
                        #endregion

                        ORD_switch_order_to_mode_new();
                        ORD_remove_dgvOrderItems_all_rows();
                        
                        v.dbClose();
                        break;


                    case System.Windows.Forms.Keys.F5: // Focus to Product Code
                        if (ORD_splc1.Panel2.Enabled) ORD_cacUniversalSearch.Focus();
                        break;

                    case System.Windows.Forms.Keys.F6: // Focus to Row Qty
                        if (ORD_splc1.Panel2.Enabled)
                        {
                            ORD_tbxRowQty.Focus();
                            ORD_tbxRowQty.SelectAll();
                        }
                        break;

                    case System.Windows.Forms.Keys.F7: // Focus to Row Unit Price
                        if (ORD_splc1.Panel2.Enabled)
                        {
                            ORD_tbxRowUnitPrice.Focus();
                            ORD_tbxRowUnitPrice.SelectAll();
                        }
                        break;

                    // F8 needs both the detail panel and the save-detail button to be enabled.
                    case System.Windows.Forms.Keys.F8: // Row Commit
                        if (ORD_splc1.Panel2.Enabled)
                        {
                            if (ORD_btSaveDetail.Enabled) ORD_save_detail();
                        }
                        break;

                    case System.Windows.Forms.Keys.F9: // Save New Order
                        if (ORD_btSaveNewOrder.Enabled) ORD_save_new_order();
                        break;

                    case System.Windows.Forms.Keys.F10: // Print Order
                        if (ORD_btPrint.Enabled) ORD_print();
                        break;
                }
            }
            else // Ctrl was holded
            {
                switch (e.KeyCode)
                {
                    // Ctrl+F3 only leaves detail edit mode. When the detail part is already in new
                    // mode the key does nothing.
                    case System.Windows.Forms.Keys.F3:
                        if (ORD_splc1.Panel2.Enabled)
                        {
                            if (ORD_ctlDetailRecordMode.IsModeEdit())
                            {
                                ORD_switch_detail_to_mode_new();
                                ORD_cacUniversalSearch.Focus();
                            }
                        }
                        break;
                }
            }
        }

        #endregion


        #region Control Event Listener

        /// <summary>
        /// Labels the multi-year filter items from today's year. If the current year is Y, the
        /// 2-year item shows Y-1 and the 3-year item shows Y-2, each wrapped in the fixed text
        /// before and after.
        /// </summary>
        private void ORD_set_cmsPONoFilter()
        {
            string cTextBefore = "ตั้งแต่ปี ";
            string cTextAfter = " ถึงปัจจุบัน";
            int nCurrentYear = System.DateTime.Today.Year;
            int nLastYear = nCurrentYear - 1;
            int nNextLastYear = nCurrentYear - 2;

            ORD_tsmiLast2Years.Text = cTextBefore + nLastYear.ToString() + cTextAfter;
            ORD_tsmiLast3Years.Text = cTextBefore + nNextLastYear.ToString() + cTextAfter;

            // Default checks. Startup then calls ORD_change_po_filter_mode1(0), which unchecks and
            // re-checks the period items anyway.
            ORD_tsmiCurrentMonth.Checked = true;
            ORD_tsmiHideInactive.Checked = true;
        }

        
        #endregion



        #region Get Value from Control

        /// <summary>
        /// The getters read the controls directly. Each date getter drops the time part through
        /// .Date, so the stored dates fall at midnight.
        /// </summary>
        private string ORD_get_vendor_id()
        {
            return ORD_mccVendorId.Text;
        }

        private System.DateTime ORD_get_orderdate()
        {
            return ORD_dtpOrderDate.Value.Date;
        }

        private System.DateTime ORD_get_duedate()
        {
            return ORD_dtpDueDate.Value.Date;
        }

        private System.DateTime ORD_get_payduedate()
        {
            return ORD_dtpPayDueDate.Value.Date;
        }

        /// <summary>
        /// The amount getters parse the summary labels back into decimals, so they return whatever
        /// ORD_reset_summary or ORD_clear_summary last put there after UTIL_Data.ToDecimal.
        /// </summary>
        private decimal ORD_get_totalamount()
        {
            return UTIL_Data.ToDecimal(ORD_lbTotalAmount.Text);
        }

        private decimal ORD_get_vatamount()
        {
            return UTIL_Data.ToDecimal(ORD_lbTotalVatAmount.Text);
        }

        private decimal ORD_get_netamount()
        {
            return UTIL_Data.ToDecimal(ORD_lbTotalNetAmountIncVat.Text);
        }

        #endregion


        #region Reset form values

        private void ORD_clear_summary()
        {
            ORD_lbTotalAmount.Text = "-";
            ORD_lbTotalRowDiscountAmount.Text = "-";
            ORD_lbTotalNetAmountExcVat.Text = "-";
            ORD_lbTotalVatAmount.Text = "-";
            ORD_lbTotalNetAmountIncVat.Text = "-";
        }

        /// <summary>
        /// Reloads the five stored totals of the current PO from pur_order. When no row matches, as
        /// for an unsaved new number, all five stay 0. Each value is formatted with
        /// APP_Config.CurrencyDecimalShow and "-" as the last argument.
        /// </summary>
        private void ORD_reset_summary()
        {
            decimal nTotalAmount = 0, nTotalDiscount = 0, nTotalNetExVat = 0, nTotalVat = 0, nTotalNetIncVat = 0;

            DTO_Pur_Order v = new DTO_Pur_Order();
            v.Connection = NewDbConnection();
            v.dbOpen();

            string cSqlStmt = "SELECT total_amount, total_discount_amount, total_net_amount_exc_vat, ";
            cSqlStmt += "total_vat_amount, total_net_amount_inc_vat ";
            // Single quotes in the PO number are doubled so the number stays one SQL string
            // literal: O'1 becomes 'O''1'.
            cSqlStmt += "FROM pur_order WHERE po_no='" + ORD_get_po_no().Replace("'", "''") + "'";

            DataTable dt = v.GetDataTable(cSqlStmt);
            if (dt.Rows.Count > 0)
            {
                nTotalAmount = UTIL_Data.ToDecimal(dt.Rows[0]["total_amount"]);
                nTotalDiscount = UTIL_Data.ToDecimal(dt.Rows[0]["total_discount_amount"]);
                nTotalNetExVat = UTIL_Data.ToDecimal(dt.Rows[0]["total_net_amount_exc_vat"]);
                nTotalVat = UTIL_Data.ToDecimal(dt.Rows[0]["total_vat_amount"]);
                nTotalNetIncVat = UTIL_Data.ToDecimal(dt.Rows[0]["total_net_amount_inc_vat"]);
            }

            ORD_lbTotalAmount.Text = UTIL_Data.ToProperText(nTotalAmount, APP_Config.CurrencyDecimalShow, true, true, "-");
            ORD_lbTotalRowDiscountAmount.Text = UTIL_Data.ToProperText(nTotalDiscount, APP_Config.CurrencyDecimalShow, true, true, "-");
            ORD_lbTotalNetAmountExcVat.Text = UTIL_Data.ToProperText(nTotalNetExVat, APP_Config.CurrencyDecimalShow, true, true, "-");
            ORD_lbTotalVatAmount.Text = UTIL_Data.ToProperText(nTotalVat, APP_Config.CurrencyDecimalShow, true, true, "-");
            ORD_lbTotalNetAmountIncVat.Text = UTIL_Data.ToProperText(nTotalNetIncVat, APP_Config.CurrencyDecimalShow, true, true, "-");

            v.dbClose();
        }

        /// <summary>
        /// Loads the whole pur_order row of the current PO into the header controls. The
        /// change-handler flags are off during the load so the handlers gated by them do not treat
        /// it as user edits. Then it locks or unlocks the header by status and reloads the item
        /// grid and totals.
        /// </summary>
        private void ORD_set_order_form_mode_edit()
        {
            #region Assign Values to Form Controls

            ORD_btPoDelete.Visible = true;
            ORD_btSaveNewOrder.Visible = false;
            ORD_lbShortcutF9.Visible = false;


            DTO_Pur_Order v = new DTO_Pur_Order();
            v.Connection = NewDbConnection();
            v.dbOpen();

            string[] Fields;
            DataTable dt;
            string cOrderStatus;

            string[] z = { "*" };
            Fields = z;
            dt = v.GetDataTable(Fields, "po_no='" + ORD_get_po_no().Replace("'", "''") + "'");
            if (dt.Rows.Count > 0)
            {
                #region LooP Assign Values to controls

                ORD_SwitchOn_mccVendorId_TextChanged = false;  //Disable Event
                ORD_SwitchOn_dtpOrderDate_ValueChanged = false;
                ORD_SwitchOn_dtpDueDate_ValueChanged = false;
                ORD_SwitchOn_dtpPayDueDate_ValueChanged = false;
                ORD_SwitchOn_radPurchaseOrder_CheckedChanged = false;
                ORD_SwitchOn_radConsignOrder_CheckedChanged = false;
                ORD_SwitchOn_radOrderStatus1_CheckedChanged = false;
                ORD_SwitchOn_radOrderStatus2_CheckedChanged = false;
                ORD_SwitchOn_radOrderStatus3_CheckedChanged = false;


                #region AutoComplete Vendor - VendorName
                // The vendor name is looked up from the id just written, because ORD_get_vendor_id
                // reads the vendor id text box.
                ORD_mccVendorId.Text = dt.Rows[0]["vendor_id"].ToString();
                ORD_mcc_listVendorId.Off();

                ORD_atcVendorName.Text = get_vendor_name(ORD_get_vendor_id());
                ORD_atc_listVendorName.Off();
                #endregion


                // A null date column falls back to today in the picker.
                ORD_dtpOrderDate.Value = (dt.Rows[0]["order_date"] != System.DBNull.Value ? System.Convert.ToDateTime(dt.Rows[0]["order_date"]) : System.DateTime.Today);
                ORD_dtpDueDate.Value = (dt.Rows[0]["due_date"] != System.DBNull.Value ? System.Convert.ToDateTime(dt.Rows[0]["due_date"]) : System.DateTime.Today);
                ORD_dtpPayDueDate.Value = (dt.Rows[0]["pay_due_date"] != System.DBNull.Value ? System.Convert.ToDateTime(dt.Rows[0]["pay_due_date"]) : System.DateTime.Today);


                // Status is upper-cased here: "C" selects status 3, "L" selects status 2, and any
                // other value, including empty, selects status 1.
                cOrderStatus = dt.Rows[0]["order_status"].ToString().ToUpper();
                switch (cOrderStatus)
                {
                    case "C":
                        ORD_radOrderStatus3.Checked = true;
                        break;
                    case "L":
                        ORD_radOrderStatus2.Checked = true;
                        break;
                    default:
                        ORD_radOrderStatus1.Checked = true;
                        break;
                }


                // Only an exact "C" in order_type selects consignment. Any other value selects a
                // normal purchase order.
                if (dt.Rows[0]["order_type"].ToString() == "C")
                {
                    ORD_radConsignOrder.Checked = true;
                }
                else
                {
                    ORD_radPurchaseOrder.Checked = true;
                }


                ORD_SwitchOn_mccVendorId_TextChanged = true; //Enable Event
                ORD_SwitchOn_dtpOrderDate_ValueChanged = true;
                ORD_SwitchOn_dtpDueDate_ValueChanged = true;
                ORD_SwitchOn_dtpPayDueDate_ValueChanged = true;
                ORD_SwitchOn_radPurchaseOrder_CheckedChanged = true;
                ORD_SwitchOn_radConsignOrder_CheckedChanged = true;
                ORD_SwitchOn_radOrderStatus1_CheckedChanged = true;
                ORD_SwitchOn_radOrderStatus2_CheckedChanged = true;
                ORD_SwitchOn_radOrderStatus3_CheckedChanged = true;
                #endregion


                #region Enable / Disable Form Data Controls

                // This test compares the raw status, case-sensitive. Only an exact "L" or "C"
                // disables the header fields, the detail panel and the delete button.
                string cPoStatus = dt.Rows[0]["order_status"].ToString();

                ORD_btPoDelete.Visible = true;
                ORD_btSaveNewOrder.Visible = false;
                ORD_lbShortcutF9.Visible = false;


                if (cPoStatus != "L" && cPoStatus != "C")
                {
                    ORD_set_po_enable();
                    ORD_btPoDelete.Enabled = true;
                }
                else
                {
                    ORD_set_po_disable();
                    ORD_btPoDelete.Enabled = false;
                }
                #endregion
            }

            v.dbClose();

            
            // The grid and totals reload after the connection closes, and they run whether or not
            // a row was found.
            ORD_reload_dgvOrderItems();
            ORD_reset_summary();
        }

        #endregion

        #endregion

        #region Print PO Filter Menu

        private void ORD_uncheck_all_po_filter1()
        {
            if (ORD_tsmiCurrentMonth.Checked) ORD_tsmiCurrentMonth.Checked = false;
            if (ORD_tsmiCurrentYear.Checked) ORD_tsmiCurrentYear.Checked = false;
            if (ORD_tsmiLast2Years.Checked) ORD_tsmiLast2Years.Checked = false;
            if (ORD_tsmiLast3Years.Checked) ORD_tsmiLast3Years.Checked = false;
            if (ORD_tsmiShowAllTime.Checked) ORD_tsmiShowAllTime.Checked = false;
        }

        /// <summary>
        /// Valid modes are 0 to 4. Any other value leaves no period item checked but is still
        /// stored and used to build the WHERE text.
        /// </summary>
        private void ORD_change_po_filter_mode1(int mode)
        {
            ORD_uncheck_all_po_filter1();
            switch (mode)
            {
                case 0:
                    ORD_tsmiCurrentMonth.Checked = true;
                    break;
                case 1:
                    ORD_tsmiCurrentYear.Checked = true;
                    break;
                case 2:
                    ORD_tsmiLast2Years.Checked = true;
                    break;
                case 3:
                    ORD_tsmiLast3Years.Checked = true;
                    break;
                case 4:
                    ORD_tsmiShowAllTime.Checked = true;
                    break;
            }
            ORD_POFilterMode1 = mode;
            ORD_mcc_listPONo.SqlWhereText = ORD_get_po_filter_sql_where();
        }

        /// <summary>
        /// Builds the WHERE text for the PO list from ORD_POFilterMode1 and the hide-inactive item.
        /// In mode 2 during year Y the start is 1 January of Y-1, giving
        /// order_date&gt;='(Y-1)-01-01 00:00:00'. Mode 4 adds no date condition. With mode 4 and
        /// hide-inactive off, the result is an empty string.
        /// </summary>
        private string ORD_get_po_filter_sql_where()
        {
            string cFilter = string.Empty;
            System.DateTime dToday = System.DateTime.Today.Date;
            System.DateTime dStarted = System.DateTime.MinValue;
            switch (ORD_POFilterMode1)
            {
                case 0: //Current month
                    dStarted = new System.DateTime(dToday.Year, dToday.Month, 1);
                    break;
                case 1: //Current year
                    dStarted = new System.DateTime(dToday.Year, 1, 1);
                    break;
                case 2: //Last 2 years
                    dStarted = new System.DateTime(dToday.Year - 1, 1, 1);
                    break;
                case 3: //Last 3 years
                    dStarted = new System.DateTime(dToday.Year - 2, 1, 1);
                    break;
            }

            // A mode outside 0 to 4 is not 4, so it still adds a condition, using
            // DateTime.MinValue as the start date.
            if (ORD_POFilterMode1 != 4) //Not Show All Time
            {
                // The date is written with a fixed yyyy-MM-dd pattern through
                // APP_Config.ChristianCultureInfo, not the current culture.
                cFilter = "order_date>='" + dStarted.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            }


            if (ORD_tsmiHideInactive.Checked)
            {
                // " AND " is added only when a date condition already exists, so the text never
                // starts with AND.
                if (cFilter != string.Empty) cFilter += " AND ";
                cFilter += "(order_status<>'L' AND order_status<>'C')";
            }

            return cFilter;
        }

        /// <summary>
        /// Re-applies the current filter settings to the PO list without changing the mode.
        /// </summary>
        private void ORD_refresh_mccPONo()
        {
            ORD_mcc_listPONo.SqlWhereText = ORD_get_po_filter_sql_where();
        }

        #endregion



        #region MccPONo

        /// <summary>
        /// The PO list reads pur_order with three columns. The third is computed in SQL from the
        /// upper-cased order_status: C, L and any other value each map to their own label text.
        /// Fill weights 120/80/80 set the relative column widths, and po_no is both the source
        /// field and the destination field.
        /// </summary>
        private void ORD_build_mccPONo()
        {
            float[] nColumnsFillWeight = { 120, 80, 80 };



            string[] tFromTable = { "pur_order" };
            string[] tFieldNames = { "po_no", "vendor_id", "CASE WHEN UPPER(order_status)='C' THEN 'ยกเลิก' ELSE (CASE WHEN UPPER(order_status)='L' THEN 'ปิด' ELSE 'เปิด' END) END AS status_text" };
            // The filter is taken from ORD_POFilterMode1 as it stands at build time. Startup then
            // replaces it through ORD_change_po_filter_mode1.
            string tSqlWhereText = ORD_get_po_filter_sql_where();
            string[] tSourceFields = { "po_no" };
            string[] tDestFields = { "po_no" };

            ORD_mcc_listPONo = new CTL_MultiColumnsComboBox(ref ORD_mccPONo, tFromTable, tFieldNames, tSqlWhereText, tSourceFields, tDestFields);
            ORD_mcc_listPONo.ColumnsFillWeight = nColumnsFillWeight;
            ORD_mcc_listPONo.AutoCompleteSelected += new AutoCompleteSelectedHandler(ORD_mcc_listPONo_AutoCompleteSelected);

            ORD_mcc_listPONo.DisplayedColumnIndex = 0;
            ORD_mcc_listPONo.ManageDelay = false;
            ORD_mcc_listPONo.Size = new System.Drawing.Size(360, 170);
            ORD_mcc_listPONo.ColumnHeaders = new string[] { "ใบสั่งซื้อ", "รหัสผู้ขาย", "สถานะ" };
            ORD_mcc_listPONo.FocusTextBoxAfterSelection = true;
            ORD_mcc_listPONo.AllowEdit = true;
            ORD_mcc_listPONo.BackColor = System.Drawing.Color.Lavender;
            ORD_mcc_listPONo.ForeColor = System.Drawing.Color.DarkBlue;
        }


        /// <summary>
        /// After a PO number is picked from the list, focus moves to the universal search box.
        /// </summary>
        private void ORD_mcc_listPONo_AutoCompleteSelected()
        {
            ORD_cacUniversalSearch.Focus();
        }

        private void ORD_finalset_mccPONo()
        {
            this.Controls.Add(ORD_mcc_listPONo);
        }
        #endregion


        #region MccVendorId

        /// <summary>
        /// The vendor id list inner-joins pur_vendor to sys_person, matching vendor_id with
        /// person_id. Rows whose b.is_suppress is true are excluded. Editing is not allowed, and
        /// focus stays off the text box after a pick.
        /// </summary>
        private void ORD_build_mccVendorId()
        {
            float[] nColumnsFillWeight = { 25, 75 };
            string[] tFromTable = { "pur_vendor", "sys_person" };
            string[] tToTable = { "vendor_id", "person_id" };
            JoinType[] nJoinType = { JoinType.InnerJoin };
            string[] tSelectFields = get_vendor_id_filter_select_fields();
            string tSqlWhereText = "NOT b.is_suppress";
            string[] tSourceFields = { "a.vendor_id" };
            string[] tDestFields = { "a.vendor_id" };

            ORD_mcc_listVendorId = new CTL_MultiColumnsComboBox(ref ORD_mccVendorId, tFromTable, tToTable, nJoinType, tSelectFields, tSqlWhereText, tSourceFields, tDestFields);
            ORD_mcc_listVendorId.ColumnsFillWeight = nColumnsFillWeight;
            ORD_mcc_listVendorId.AutoCompleteSelected += new AutoCompleteSelectedHandler(ORD_mcc_listVendorId_AutoCompleteSelected);

            ORD_mcc_listVendorId.DisplayedColumnIndex = 0;
            ORD_mcc_listVendorId.ManageDelay = false;
            ORD_mcc_listVendorId.Size = new System.Drawing.Size(420, 130);
            ORD_mcc_listVendorId.AllowEdit = false;
            ORD_mcc_listVendorId.FocusTextBoxAfterSelection = false;
        }

        /// <summary>
        /// Ties the id list to the vendor name box and its list with tie mode 1.
        /// ORD_finalset_atcVendorName ties back in the other direction with mode 0.
        /// </summary>
        private void ORD_finalset_mccVendorId()
        {
            System.Windows.Forms.TextBox[] tAutoShowTextBoxs = { ORD_atcVendorName };
            int[] nTieModes = { 1 };
            CTL_AutoComplete[] cTieLists = { ORD_atc_listVendorName };
            ORD_mcc_listVendorId.SetTarget(tAutoShowTextBoxs, nTieModes, cTieLists);

            this.Controls.Add(ORD_mcc_listVendorId);
        }


        /// <summary>
        /// In edit mode a vendor pick is saved to the PO at once. In new mode the vendor stays only
        /// in the text box until ORD_save_new_order inserts it, and focus goes to the new-PO
        /// button.
        /// </summary>
        private void ORD_mcc_listVendorId_AutoCompleteSelected()
        {

            if (ORD_ctlOrderRecordMode.IsModeEdit())
            {
                ORD_save_vendor();
                ORD_cacUniversalSearch.Focus();
            }
            else
            {
                ORD_btNewPO.Focus();
            }
        }
        #endregion


        #region atcVendorName

        /// <summary>
        /// Same join and suppress filter as the id list, but it shows column 1, and ManageDelay is
        /// true. SearchFromFirstChar is false, unlike the id list.
        /// </summary>
        private void ORD_build_atcVendorName()
        {
            float[] nColumnsFillWeight = { 25, 75 };
            string[] tFromTable = { "pur_vendor", "sys_person" };
            string[] tToTable = { "vendor_id", "person_id" };
            JoinType[] nJoinType = { JoinType.InnerJoin };
            string[] tSelectFields = get_vendor_id_filter_select_fields();
            string tSqlWhereText = "NOT b.is_suppress";
            string[] tSourceFields = { "vendor_name" };
            string[] tDestFields = { get_vendor_name_field() };

            ORD_atc_listVendorName = new CTL_AutoComplete(ref ORD_atcVendorName, tFromTable, tToTable, nJoinType, tSelectFields, tSqlWhereText, tSourceFields, tDestFields);
            ORD_atc_listVendorName.ColumnsFillWeight = nColumnsFillWeight;
            ORD_atc_listVendorName.AutoCompleteSelected += new AutoCompleteSelectedHandler(ORD_atc_listVendorName_AutoCompleteSelected);

            ORD_atc_listVendorName.DisplayedColumnIndex = 1;
            ORD_atc_listVendorName.ManageDelay = true;
            ORD_atc_listVendorName.Size = new System.Drawing.Size(420, 130);
            ORD_atc_listVendorName.SearchFromFirstChar = false;
            ORD_atc_listVendorName.FocusTextBoxAfterSelection = false;
        }

        /// <summary>
        /// Same branch as the vendor id pick: save at once in edit mode, or move focus to the
        /// new-PO button in new mode.
        /// </summary>
        private void ORD_atc_listVendorName_AutoCompleteSelected()
        {

            if (ORD_ctlOrderRecordMode.IsModeEdit())
            {
                ORD_save_vendor();
                ORD_cacUniversalSearch.Focus();
            }
            else
            {
                ORD_btNewPO.Focus();
            }
        }

        private void ORD_finalset_atcVendorName()
        {
            System.Windows.Forms.TextBox[] tAutoShowTextBoxs = { ORD_mccVendorId };
            int[] nTieModes = { 0 };
            CTL_AutoComplete[] cTieLists = { ORD_mcc_listVendorId };
            ORD_atc_listVendorName.SetTarget(tAutoShowTextBoxs, nTieModes, cTieLists);

            this.Controls.Add(ORD_atc_listVendorName);
        }
        #endregion



        #region Event Handlers

        private string ORD_get_po_no()
        {
            return ORD_mccPONo.Text;
        }

        /// <summary>
        /// Resets the header for a new order. ORD_set_po_enable turns the detail panel on, and this
        /// method turns it off again near the end, so items cannot be added until
        /// ORD_save_new_order inserts the header.
        /// </summary>
        private void ORD_switch_order_to_mode_new()
        {

            ORD_ctlOrderRecordMode.SetModeNew();
            ORD_btSaveNewOrder.Visible = true;
            ORD_btSaveNewOrder.Enabled = true;
            ORD_btPoDelete.Visible = false;
            ORD_btPoDelete.Enabled = false;

            ORD_btPrint.Enabled = false;
            
            ORD_set_po_enable();
            ORD_mccVendorId.Enabled = true;
            ORD_mcc_listVendorId.Enabled = true;
            ORD_atcVendorName.Enabled = true;

            ORD_lbShortcutF9.Visible = true;


            ORD_radOrderStatus1.Checked = true;
            ORD_radPurchaseOrder.Checked = true;
            ORD_mccVendorId.Text = string.Empty;
            ORD_atcVendorName.Text = string.Empty;

            // Only the order-date handler is gated here. The due-date and pay-due-date changes
            // below run with their flags still on.
            ORD_SwitchOn_dtpOrderDate_ValueChanged = false;
            ORD_dtpOrderDate.Value = System.DateTime.Today;
            ORD_SwitchOn_dtpOrderDate_ValueChanged = true;

            ORD_dtpDueDate.Value = System.DateTime.Today;
            ORD_dtpPayDueDate.Value = System.DateTime.Today;

            // Totals are queried for the PO number on screen. For a new, unsaved number no row
            // matches, so every total reads 0.
            ORD_reset_summary();


            // Fills the row VAT-rate box from the shop's VAT rate, formatted with
            // APP_Config.VatRateDecimal, with its change handler gated.
            DTO_Shop x = new DTO_Shop();
            x.Connection = NewDbConnection();
            x.dbOpen();
            ORD_SwitchOn_tbxRowVatRate_TextChanged = false;
            ORD_tbxRowVatRate.Text = UTIL_Data.ToProperText(x.GetVatRate(), APP_Config.VatRateDecimal);
            ORD_SwitchOn_tbxRowVatRate_TextChanged = true;
            x.dbClose();


            ORD_switch_detail_to_mode_new();
            ORD_splc1.Panel2.Enabled = false;
            ORD_lbOrderTotalAmount0.Enabled = true;
        }

        /// <summary>
        /// Switches to edit mode: loads the PO into the controls, resets detail entry to new mode,
        /// then lets the vendor and print tests adjust those controls before focusing the search
        /// box.
        /// </summary>
        private void ORD_switch_order_to_mode_edit()
        {
            ORD_ctlOrderRecordMode.SetModeEdit();
            ORD_btSaveNewOrder.Enabled = false;
            
            ORD_set_order_form_mode_edit();
            ORD_switch_detail_to_mode_new();
            ORD_test_vendor_enable();
            ORD_test_print_enable();
            ORD_cacUniversalSearch.Focus();
        }

        #region Enable/Disable Form Controls

        /// <summary>
        /// Locks the header and the item area. The order-type info picture shows only while locked.
        /// </summary>
        private void ORD_set_po_disable()
        {
            ORD_mccVendorId.Enabled = false;
            ORD_mcc_listVendorId.Enabled = false;
            ORD_atcVendorName.Enabled = false;

            ORD_dtpOrderDate.Enabled = false;
            ORD_dtpDueDate.Enabled = false;
            ORD_dtpPayDueDate.Enabled = false;

            ORD_gbxOrderType.Enabled = false;
            ORD_pbxOrderTypeInfo.Visible = true;

            ORD_splc1.Panel2.Enabled = false;

            ORD_dgvOrderItems.Enabled = false;
            ORD_dgvOrderItems.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Unlike ORD_set_po_disable, this does not touch ORD_atcVendorName. Only
        /// ORD_switch_order_to_mode_new enables it again.
        /// </summary>
        private void ORD_set_po_enable()
        {
            ORD_mccVendorId.Enabled = true;
            ORD_mcc_listVendorId.Enabled = true;

            ORD_dtpOrderDate.Enabled = true;
            ORD_dtpDueDate.Enabled = true;
            ORD_dtpPayDueDate.Enabled = true;

            ORD_gbxOrderType.Enabled = true;
            ORD_pbxOrderTypeInfo.Visible = false;

            ORD_splc1.Panel2.Enabled = true;

            ORD_dgvOrderItems.Enabled = true;
            ORD_dgvOrderItems.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Lavender;
        }
        #endregion


        #region Save / Delete Order

        /// <summary>
        /// Saves a new header after three checks in order: the PO number must not exist yet, a
        /// vendor id must be entered, and Insert must return more than 0. Only when all pass does
        /// the screen switch to edit mode. The RCP grid refresh and the final print disable run
        /// whatever the outcome.
        /// </summary>
        private void ORD_save_new_order()
        {
            ORD_splc1.Panel1.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            bool bCommitable = true;

            DTO_Pur_Order v = new DTO_Pur_Order();
            v.Connection = NewDbConnection();
            v.dbOpen();

            // The duplicate test also guards against another user having saved the same generated
            // number since it was shown.
            if (v.PurchaseOrderExists(ORD_get_po_no()))
            {
                System.Windows.Forms.MessageBox.Show("พบว่ามีใบสั่งซื้อเลขที่ '" + ORD_get_po_no() + "' อยู่แล้ว ไม่สามารถสร้างซ้ำได้ !", APP_Config.CaptionWarning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                bCommitable = false;
            }

            if (bCommitable)
            {
                if (ORD_get_vendor_id() == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("กรุณาเลือกผู้ขายก่อนสร้างใบสั่งซื้อ !", APP_Config.CaptionWarning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    bCommitable = false;
                }
            }

            if (bCommitable)
            {
                v.ClearValues();
                v.SetValue("po_no", ORD_get_po_no());
                v.SetValue("vendor_id", ORD_get_vendor_id());

                v.SetValue("order_date", ORD_get_orderdate());
                v.SetValue("due_date", ORD_get_duedate());
                v.SetValue("pay_due_date", ORD_get_payduedate());
                // Order type is "C" for consignment and "P" otherwise. The status is not set here.
                v.SetValue("order_type", ORD_radConsignOrder.Checked ? "C" : "P");

                int nCommitCode = v.Insert();
                if (nCommitCode <= 0) bCommitable = false;
            }

            if (bCommitable)
            {
                ORD_ctlOrderStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                ORD_ctlOrderStatusBox.ShowText();

                ORD_switch_order_to_mode_edit();
                ORD_mccPONo.ForeColor = System.Drawing.Color.DarkBlue;
                ORD_btSaveNewOrder.Enabled = false;
                ORD_btPoDelete.Enabled = true;
                ORD_splc1.Panel2.Enabled = true;
            }


            #region Refresh RCP_dgvPO
            // When a row is selected in RCP_dgvPO, the grid is reloaded with that row's PO number.
            // Otherwise it is reloaded with true.
            if (RCP_dgvPO.SelectedRows.Count > 0)
            {
                RCP_reload_dgvPO(RCP_get_selected_pono());
            }
            else
            {
                RCP_reload_dgvPO(true);
            }
            #endregion

            v.dbClose();
            // This runs after ORD_switch_order_to_mode_edit, so print stays disabled after this
            // method even when the save succeeds.
            ORD_btPrint.Enabled = false;

            ORD_splc1.Panel1.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Refuses to delete while the PO still has detail rows, counted through RowsCount.
        /// Otherwise it asks for confirmation with No as the default button. After a delete the
        /// screen returns to new mode, but the PO box keeps the deleted number, shown in red.
        /// </summary>
        private void ORD_delete_order()
        {
            DTO_Pur_OrderDetail d = new DTO_Pur_OrderDetail();
            d.Connection = NewDbConnection();
            d.dbOpen();

            if (d.RowsCount(ORD_get_po_no()) > 0)
            {
                System.Windows.Forms.MessageBox.Show("ใบสั่งซื้อเลขที่ " + ORD_get_po_no() + " มีรายการสินค้าแล้ว\nกรุณาลบรายการสินค้าออกก่อนแล้วจึงทำการลบใบสั่งซื้อนี้อีกครั้ง", "คำเตือน", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (System.Windows.Forms.MessageBox.Show("คุณแน่ใจหรือไม่ว่าต้องการลบใบสั่งซื้อเลขที่ " + ORD_get_po_no() + " !", "คำเตือน", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    DTO_Pur_Order v = new DTO_Pur_Order();
                    v.Connection = NewDbConnection();
                    v.dbOpen();
                    v.DeletePurchaseOrder(ORD_get_po_no());
                    v.dbClose();

                    ORD_mccPONo.ForeColor = System.Drawing.Color.Red;
                    ORD_switch_order_to_mode_new();
                    ORD_remove_dgvOrderItems_all_rows();
                }
            }

            d.dbClose();
        }
        #endregion


        #region Save Update Order Values

        /// <summary>
        /// Writes only the vendor id of the PO number on screen and returns the DTO's result. The
        /// other ORD_save_* methods follow the same pattern: one column each, on their own
        /// connection.
        /// </summary>
        private bool ORD_save_vendor()
        {
            bool bPerform = false;

            DTO_Pur_Order v = new DTO_Pur_Order();
            v.Connection = NewDbConnection();
            v.dbOpen();

            bPerform = v.SetVendorId(ORD_get_po_no(), ORD_get_vendor_id());

            v.dbClose();

            return bPerform;
        }

        private bool ORD_save_orderDate()
        {
            bool bPerform = false;

            DTO_Pur_Order v = new DTO_Pur_Order();
            v.Connection = NewDbConnection();
            v.dbOpen();

            bPerform = v.SetOrderDate(ORD_get_po_no(), ORD_get_orderdate());

            v.dbClose();

            return bPerform;
        }


        private bool ORD_save_duedate()
        {
            bool bPerform = false;

            DTO_Pur_Order v = new DTO_Pur_Order();
            v.Connection = NewDbConnection();
            v.dbOpen();

            bPerform = v.SetDueDate(ORD_get_po_no(), ORD_get_duedate());

            v.dbClose();

            return bPerform;
        }

        private bool ORD_save_payduedate()
        {
            bool bPerform = false;

            DTO_Pur_Order v = new DTO_Pur_Order();
            v.Connection = NewDbConnection();
            v.dbOpen();

            bPerform = v.SetPayDueDate(ORD_get_po_no(), ORD_get_payduedate());

            v.dbClose();

            return bPerform;
        }



        private bool ORD_save_ordertype()
        {
            bool bPerform = false;

            DTO_Pur_Order v = new DTO_Pur_Order();
            v.Connection = NewDbConnection();
            v.dbOpen();

            bPerform = v.SetOrderType(ORD_get_po_no(), ORD_radConsignOrder.Checked ? "C" : "P");

            v.dbClose();

            return bPerform;
        }

        /// <summary>
        /// Works out the status to store. Status 1 is recomputed through ReCheckOrderStatus with
        /// both flags false, status 2 stores "L" and status 3 stores "C". If no status radio is
        /// checked, an empty string is written.
        /// </summary>
        private bool ORD_save_orderStatus()
        {
            bool bPerform = false;

            VO_PurOrder v = new VO_PurOrder();
            v.Connection = NewDbConnection();
            v.dbOpen();

            string cOrderStatus = string.Empty;
            if (ORD_radOrderStatus1.Checked)
            {
                cOrderStatus = v.ReCheckOrderStatus(ORD_get_po_no(), false, false);
            }
            else if (ORD_radOrderStatus2.Checked)
            {
                cOrderStatus = "L";
            }
            else if (ORD_radOrderStatus3.Checked)
            {
                cOrderStatus = "C";
            }

            v.dbClose();

            // The status is written on a second connection, opened after the first one is closed.
            DTO_Pur_Order k = new DTO_Pur_Order();
            k.Connection = NewDbConnection();
            k.dbOpen();

            bPerform = k.SetOrderStatus(ORD_get_po_no(), cOrderStatus);

            k.dbClose();

            return bPerform;
        }
        #endregion

        #endregion



    }

    #endregion
}
