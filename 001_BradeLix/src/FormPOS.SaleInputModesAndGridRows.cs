/*
 * Prepares and refreshes the sale screen of the point-of-sale form: it sets up invoice and
 * detail-row input modes, picks a default customer, recalculates invoice totals, and fills the
 * sale-detail grid from the invoice detail table. The controls are shared, but the values behind
 * them are kept in arrays indexed by SAL_pageNumber, so each sale page keeps its own state; the
 * fvm arrays hold copies of the text shown in the controls. The SAL_SwitchOn arrays are set to
 * false before a control is changed in code and set back to true afterwards, so whatever reads
 * them sees false only during that change. Creating a new invoice resets the totals, discount and
 * grid, then starts a fresh detail row. Editing an invoice loads it and falls back to a new
 * invoice if loading fails. Every database step opens its own DTO connection and closes it before
 * returning.
 */
using System;
using BradeLix;
using System.Windows.Forms;  
using System.Data;
using System.Drawing;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        /// <summary>
        /// Styles the row-discount text boxes and icon for the given mode. Editing is allowed when
        /// either allow flag is set: the boxes get 3D borders, and the active box is shown bold in
        /// white on SlateBlue. When editing is not allowed, both boxes are flat and AliceBlue, and
        /// only the bold font marks the active one.
        /// </summary>
        private void SAL_set_row_discount_mode_format(DiscountMode discountMode) {
            // The icon is moved to a fixed left position for each mode and hidden for NotSet.
            // Tooltips are set only in this editable branch.
            if (SAL_allowDiscountWhileSelling || SAL_tempAllowDiscountWhileSelling) {
                SAL_tbxRowDiscountAmount.BorderStyle = BorderStyle.Fixed3D;
                SAL_tbxRowDiscountRate.BorderStyle = BorderStyle.Fixed3D;
                switch (discountMode) {
                    case DiscountMode.ByRate:
                        SAL_tbxRowDiscountRate.BackColor = Color.SlateBlue;
                        SAL_tbxRowDiscountRate.ForeColor = Color.White;
                        // new Font(font, style) builds a new Font from the current one with only
                        // the style changed, so size and family are kept.
                        SAL_tbxRowDiscountRate.Font = new Font(SAL_tbxRowDiscountRate.Font, FontStyle.Bold);
                        SAL_tbxRowDiscountAmount.BackColor = Color.White;
                        SAL_tbxRowDiscountAmount.ForeColor = Color.Black;
                        SAL_tbxRowDiscountAmount.Font = new Font(SAL_tbxRowDiscountAmount.Font, FontStyle.Regular);
                        SAL_pbxRowDiscountIcon.Visible = true;
                        SAL_pbxRowDiscountIcon.Left = SAL_pbxRowDiscountIcon_HorizontalPositionByRate;
                        toolTip1.SetToolTip(SAL_pbxRowDiscountIcon, "กำหนดส่วนลดเป็นเปอร์เซนต์");
                        break;
                    case DiscountMode.ByAmount:
                        SAL_tbxRowDiscountAmount.BackColor = Color.SlateBlue;
                        SAL_tbxRowDiscountAmount.ForeColor = Color.White;
                        SAL_tbxRowDiscountAmount.Font = new Font(SAL_tbxRowDiscountAmount.Font, FontStyle.Bold);
                        SAL_tbxRowDiscountRate.BackColor = Color.White;
                        SAL_tbxRowDiscountRate.ForeColor = Color.Black;
                        SAL_tbxRowDiscountRate.Font = new Font(SAL_tbxRowDiscountRate.Font, FontStyle.Regular);
                        SAL_pbxRowDiscountIcon.Visible = true;
                        SAL_pbxRowDiscountIcon.Left = SAL_pbxRowDiscountIcon_HorizontalPositionByAmount;
                        toolTip1.SetToolTip(SAL_pbxRowDiscountIcon, "กำหนดส่วนลดเป็นจำนวนเงิน");
                        break;
                    case DiscountMode.NotSet:
                        SAL_tbxRowDiscountRate.BackColor = Color.White;
                        SAL_tbxRowDiscountRate.ForeColor = Color.Black;
                        SAL_tbxRowDiscountRate.Font = new Font(SAL_tbxRowDiscountRate.Font, FontStyle.Regular);
                        SAL_tbxRowDiscountAmount.BackColor = Color.White;
                        SAL_tbxRowDiscountAmount.ForeColor = Color.Black;
                        SAL_tbxRowDiscountAmount.Font = new Font(SAL_tbxRowDiscountAmount.Font, FontStyle.Regular);
                        SAL_pbxRowDiscountIcon.Visible = false;
                        break;
                }
            }
            else {
                // Read-only look: no borders and a pale background, which do not depend on the
                // mode; only the fonts and the icon depend on it below.
                SAL_tbxRowDiscountAmount.BorderStyle = BorderStyle.None;
                SAL_tbxRowDiscountRate.BorderStyle = BorderStyle.None;
                SAL_tbxRowDiscountAmount.BackColor = Color.AliceBlue;
                SAL_tbxRowDiscountRate.BackColor = Color.AliceBlue;
                SAL_tbxRowDiscountAmount.ForeColor = Color.Black;
                SAL_tbxRowDiscountRate.ForeColor = Color.Black;
                switch (discountMode) {
                    case DiscountMode.ByRate:
                        SAL_tbxRowDiscountAmount.Font = new Font(SAL_tbxRowDiscountAmount.Font, FontStyle.Regular);
                        SAL_tbxRowDiscountRate.Font = new Font(SAL_tbxRowDiscountRate.Font, FontStyle.Bold);
                        SAL_pbxRowDiscountIcon.Visible = true;
                        SAL_pbxRowDiscountIcon.Left = SAL_pbxRowDiscountIcon_HorizontalPositionByRate;
                        break;
                    case DiscountMode.ByAmount:
                        SAL_tbxRowDiscountAmount.Font = new Font(SAL_tbxRowDiscountAmount.Font, FontStyle.Bold);
                        SAL_tbxRowDiscountRate.Font = new Font(SAL_tbxRowDiscountRate.Font, FontStyle.Regular);
                        SAL_pbxRowDiscountIcon.Visible = true;
                        SAL_pbxRowDiscountIcon.Left = SAL_pbxRowDiscountIcon_HorizontalPositionByAmount;
                        break;
                    case DiscountMode.NotSet:
                        SAL_tbxRowDiscountAmount.Font = new Font(SAL_tbxRowDiscountAmount.Font, FontStyle.Regular);
                        SAL_tbxRowDiscountRate.Font = new Font(SAL_tbxRowDiscountRate.Font, FontStyle.Regular);
                        SAL_pbxRowDiscountIcon.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// inputMode 1 is edit mode and gets dark blue; any other value, such as 0 for a new
        /// invoice, gets dark red.
        /// </summary>
        private void SAL_set_invoice_no_format(int inputMode) {
            if(inputMode == 1)
                SAL_mccInvoiceNo.ForeColor=System.Drawing.Color.DarkBlue;
            else 
                SAL_mccInvoiceNo.ForeColor = System.Drawing.Color.DarkRed;
        }

        /// <summary>
        /// Reads the default customer id for this client from the settings table. If that customer
        /// no longer exists, it uses the first customer id instead and writes it back to the
        /// setting, so the next call finds a valid id.
        /// </summary>
        private string SAL_get_default_customer_id() {
            string result = string.Empty;
            
            // Each of the two DTOs gets its own new connection; they are closed in reverse order
            // at the end.
            DTO_Customer dtoCustomer = new DTO_Customer();
            dtoCustomer.Connection = NewDbConnection();
            dtoCustomer.dbOpen();

            DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
            dtoComSetting.Connection = NewDbConnection();
            dtoComSetting.dbOpen();

            result = dtoComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosDefaultCustomerId);
            // This check also covers an empty or unset setting. The fallback id is saved even if
            // it is empty.
            if (!dtoCustomer.CustomerExists(result)) {
                result = dtoCustomer.GetFirstCustomerId();
                dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosDefaultCustomerId, result);
            }

            dtoComSetting.dbClose();
            dtoCustomer.dbClose();

            return result;
        }

        private void SAL_show_customer_appoint_button() {
            if(SAL_is_customer_appointment())
                SAL_pbxCustomerAppoint.Image = BradeLix.Properties.Resources.bt_calendar_green;
            else
                SAL_pbxCustomerAppoint.Image = BradeLix.Properties.Resources.bt_calendar_gray;
        }

        /// <summary>
        /// Puts the default customer into the customer box for the current page and refreshes what
        /// depends on it: customer info, price source and the appointment button.
        /// </summary>
        private void SAL_set_to_default_customer_id() {
            // The TextChanged switch for this page stays false while the text is set in code, and
            // is set back to true at the end.
            SAL_SwitchOn_mccCustomerId_TextChanged[SAL_pageNumber] = false;
            string customerId = SAL_get_default_customer_id();

            // When no default customer can be found (empty id), the fill and price-source steps
            // are skipped. The page's customer id is still stored as empty below, and the add-row
            // button is retested.
            if ( customerId != string.Empty) {
                SAL_mccCustomerId.Text = customerId;
                SAL_mcc_listCustomerId.Off();
                SAL_fvmCustomerId[SAL_pageNumber] = customerId;
                SAL_fill_customer_info();

                DTO_Customer dtoCustomer = new DTO_Customer();
                dtoCustomer.Connection = NewDbConnection();
                dtoCustomer.dbOpen();

                // The price source type of the customer is read before SAL_reset_priceSource,
                // which runs right after and uses it.
                SAL_fvmPriceSource[SAL_pageNumber] = dtoCustomer.GetPriceSourceType(customerId);

                dtoCustomer.dbClose();
                SAL_reset_priceSource();
                SAL_show_customer_appoint_button();
            }
            // Repeats the assignment on purpose, so the empty-id case also clears the page's
            // stored customer id.
            SAL_fvmCustomerId[SAL_pageNumber] = customerId;
            SAL_test_addrow_button();
            SAL_SwitchOn_mccCustomerId_TextChanged[SAL_pageNumber] = true;
        }

        /// <summary>
        /// The image swaps to its crossed-out version when the button is disabled.
        /// </summary>
        private void SAL_set_enabled_pbxPrescription(bool isEnabled) {
            if(isEnabled) {
                SAL_pbxPrescription.Enabled = true;
                SAL_pbxPrescription.Image = BradeLix.Properties.Resources.ico_doctor01;
            }
            else {
                SAL_pbxPrescription.Enabled = false;
                SAL_pbxPrescription.Image = BradeLix.Properties.Resources.ico_doctor01_x;
            }
        }

        /// <summary>
        /// Resets the current page to a blank new invoice: mode 0, opened controls, shop VAT
        /// settings, the default customer, cash payment, zero totals, no bill discount, an empty
        /// grid and a fresh detail row.
        /// </summary>
        private void SAL_set_invoiceInputMode_new() {
            SAL_invoiceInputMode[SAL_pageNumber] = 0;
            SAL_set_invoice_controls_status(InvoiceStatus.Opened);
            SAL_set_invoice_no_format(0);

            // set vat invoice status
            SAL_isVatInvoice[SAL_pageNumber] = SAL_isVatRegistrantShop();
            // is price include vat
            SAL_isPriceIncVat[SAL_pageNumber] = SAL_get_isPriceIncVat_of_shop();
            // shop vat header
            SAL_set_vatPriceMode_image(SAL_isVatInvoice[SAL_pageNumber], SAL_isPriceIncVat[SAL_pageNumber]);

            SAL_imbCreateNewInvoice.Visible = true;
            SAL_set_to_default_customer_id();

            // All three payment radio switches are turned off, so checking cash in code (and the
            // radio buttons unchecking each other) runs with them false.
            SAL_SwitchOn_radCash_CheckedChanged[SAL_pageNumber] = false;
            SAL_SwitchOn_radCreditCard_CheckedChanged[SAL_pageNumber] = false;
            SAL_SwitchOn_radCredit_CheckedChanged[SAL_pageNumber] = false;

            SAL_radCash.Checked = true;
            // Receipt condition 1 is stored alongside the cash selection.
            SAL_fvmReceiptCondition[SAL_pageNumber] = 1;

            SAL_SwitchOn_radCash_CheckedChanged[SAL_pageNumber] = true;
            SAL_SwitchOn_radCreditCard_CheckedChanged[SAL_pageNumber] = true;
            SAL_SwitchOn_radCredit_CheckedChanged[SAL_pageNumber] = true;

            // total amount
            SAL_tbxTotalAmount.Text = "0.00";
            // Each fvm value is copied from the text box after it is set, so the page state
            // matches the display, for example "0.00".
            SAL_fvmTotalAmount[SAL_pageNumber] = SAL_tbxTotalAmount.Text;

            // discount
            SAL_SwitchOn_tbxDiscountAmount_TextChanged[SAL_pageNumber] = false;
            // Bill discount is reset to an empty rate and an amount of 0.00 with mode NotSet,
            // while both TextChanged switches are off.
            SAL_SwitchOn_tbxBillDiscountRate_TextChanged[SAL_pageNumber] = false;
            SAL_tbxBillDiscountRate.Text = "";
            SAL_tbxBillDiscountAmount.Text = "0.00";
            SAL_fvmBillDiscountMode[SAL_pageNumber] = DiscountMode.NotSet;
            SAL_fvmDiscountRate[SAL_pageNumber] = SAL_tbxBillDiscountRate.Text;
            SAL_fvmDiscountAmount[SAL_pageNumber] = SAL_tbxBillDiscountAmount.Text;
            SAL_set_bill_discount_mode_format(SAL_fvmBillDiscountMode[SAL_pageNumber]);
            SAL_SwitchOn_tbxDiscountAmount_TextChanged[SAL_pageNumber] = true;
            SAL_SwitchOn_tbxBillDiscountRate_TextChanged[SAL_pageNumber] = true;

            // The VAT rate box gets the shop rate, while VAT amount and net amount are left blank
            // until items are added.
            SAL_tbxVatRate.Text = SAL_ShopVatRate().ToString();
            SAL_tbxVatAmount.Text = string.Empty;
            SAL_tbxNetAmountIncVat.Text = string.Empty;
            SAL_fvmNetAmountIncVat[SAL_pageNumber] = SAL_tbxNetAmountIncVat.Text;

            SAL_RedrawVatCondtionOfShop();
            SAL_set_enabled_pbxPrescription(false);
            // An empty invoice number is passed to the grid setup. The grid then has its amount
            // columns reset, the view set to 1, and a new detail row started.
            SAL_set_dgvSaleDetail(string.Empty);
            SAL_reset_dgvSaleDetail_amountColumns();
            SAL_SetSaleDetailView(1);
            SAL_set_detailInputMode_new();
            SAL_set_detail_input_mode_label_text();

            // Sort menu: all sort items are unchecked, then ascending sequence is checked, so
            // exactly this one is marked.
            SAL_uncheck_all_saleDetailSort();
            SAL_tsmiSortSeqAsc.Checked = true;
        }

        /// <summary>
        /// Switches the current page to edit mode (1) for the invoice number in the box. Info is
        /// loaded first, then amounts; a failure in either skips the rest and falls back to a new
        /// invoice.
        /// </summary>
        private void SAL_set_invoiceInputMode_edit() {
            bool isLoaded = true;

            SAL_invoiceInputMode[SAL_pageNumber] = 1;
            SAL_set_invoice_no_format(1);

            // The chained isLoaded checks mean SAL_load_invoice_all_amount runs only when
            // SAL_load_invoice_info returned true.
            if ( isLoaded )
                if (!SAL_load_invoice_info()) isLoaded = false;
            if ( isLoaded )
                if ( !SAL_load_invoice_all_amount()) isLoaded = false;

            if ( isLoaded ) {
                // The auto-time menu item and the sale-date timer are turned off while an existing
                // invoice is open.
                SAL_mnuItem_AutoTime.Checked = false;
                SAL_timerSaleDateTime.Enabled = false;

                SAL_imbCreateNewInvoice.Visible = false;
                SAL_set_dgvSaleDetail(SAL_get_invoice_no());
                // The grid is filled in grouped or ungrouped form depending on
                // SAL_saleDetailGroupRow; the other helpers read rows in the same way.
                if ( SAL_saleDetailGroupRow ) SAL_reload_dgvSaleDetail_groupRow();
                else SAL_reload_dgvSaleDetail_ungroupRow();
                SAL_set_detailInputMode_new();
                SAL_goto_enter_by_field();
                SAL_set_detail_input_mode_label_text();
                SAL_test_saleRecord_enable();
                SAL_set_enabled_pbxPrescription(true);
            }
            else {
                // Fallback: SAL_set_invoiceInputMode_new sets mode 0 again, replacing the 1 set
                // above. The prescription button stays disabled.
                SAL_set_invoiceInputMode_new();
                SAL_goto_enter_by_field();
                SAL_set_detail_input_mode_label_text();
                SAL_set_enabled_pbxPrescription(false);
            }
        }

        /// <summary>
        /// Starts a blank detail entry. Mode 0 with detail id 0, row index -1 and sequence 0 means
        /// no grid row is being edited.
        /// </summary>
        private void SAL_set_detailInputMode_new() {
            SAL_detailInputMode[SAL_pageNumber] = 0;
            SAL_editDetailId[SAL_pageNumber] = 0;
            SAL_editDgvSaleDetailRowIndex[SAL_pageNumber] = -1;
            SAL_editSeqNo[SAL_pageNumber] = 0;

            // In new mode the unit combo only allows picking from its list; edit mode switches it
            // to DropDown, which also accepts typed text.
            SAL_cboUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            SAL_clear_item_form();
            SAL_clear_detail_form();
            SAL_dgvLotList.Rows.Clear();

            // The button caption is stored per page in SAL_fvmBtRecordRow, so the label that fits
            // the mode comes back when this page is shown.
            SAL_btRecordRow.Text = "เพิ่มรายการ";
            SAL_fvmBtRecordRow[SAL_pageNumber] = SAL_btRecordRow.Text;
            SAL_set_dgv_saledetail_row_format();

            SAL_test_saleRecord_enable();
        }

        /// <summary>
        /// Only sets the mode flag, unit combo style and button caption. The detail id, row index
        /// and sequence for the row being edited are not set here.
        /// </summary>
        private void SAL_set_detailInputMode_edit() {
            SAL_detailInputMode[SAL_pageNumber] = 1;
            SAL_cboUnit.DropDownStyle = ComboBoxStyle.DropDown;
            SAL_btRecordRow.Text = "บันทึกการแก้ไข";
            SAL_fvmBtRecordRow[SAL_pageNumber] = SAL_btRecordRow.Text;
        }

        /// <summary>
        /// Returns the index of the first other page (0 to 2, skipping the current one) whose
        /// stored invoice number equals the text in the invoice box, or -1 if none matches. For
        /// example, on page 1 with the same number stored on page 2, it returns 2.
        /// </summary>
        private int SAL_check_rest_page_duplicated_invoice_no() {
            int result = -1;

            for (int pageNo = 0; pageNo < 3; pageNo++) {
                if(pageNo != SAL_pageNumber) {
                    if(SAL_mccInvoiceNo.Text == SAL_fvmInvoiceNo[pageNo]) {
                        result = pageNo; break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. Null is returned as null.
        /// </summary>
        private static string SAL_escape_sql(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        // get sum of row discount from Sal_Invoice_Detail
        // read discount rate / discount from form
        // table Sal_Invoice fields exec:
        //     total_amount
        //     discount_rate (re-calc)
        //     discount (re-calc)
        //     net_amount
        //     vat_rate
        //     net_amount_exc_vat
        //     vat_amount

        private void SAL___reset_all_invoice_amount() {
            // Recomputes the invoice header amounts from the calculated totals, the row discounts
            // stored in the detail table, and the bill discount mode on the form, then writes them
            // to the invoice row.
            DTO_Sal_Invoice dtoInvoice = new DTO_Sal_Invoice();
            dtoInvoice.Connection = NewDbConnection();
            dtoInvoice.dbOpen();

            DTO_Sal_InvoiceDetail dtoInvoiceDetail = new DTO_Sal_InvoiceDetail();
            dtoInvoiceDetail.Connection = NewDbConnection();
            dtoInvoiceDetail.dbOpen();

            decimal total_cost = SAL_get_calc_totalcost();      // total_cost
            decimal total_amount = SAL_get_calc_totalamount();  // total_amount
            decimal sum_of_row_discount = dtoInvoiceDetail.GetTotalRowDiscount(SAL_get_invoice_no());

            // Bill discount is worked out on the amount after row discounts.
            total_amount = total_amount - sum_of_row_discount;  // total amount

            decimal discount = 0;
            decimal discount_rate = 0;

            // ByAmount keeps the entered amount and derives the rate. Example: 50 off 1000 gives
            // 50*100/1000 = 5. ByRate does the reverse: 5% of 1000 gives 50. With NotSet both stay
            // 0. A total of zero leaves the derived value at 0 and avoids dividing by zero.
            if (SAL_fvmBillDiscountMode[SAL_pageNumber] == DiscountMode.ByAmount) {
                discount = SAL_get_bill_discount_amount(); // discount
                if (total_amount != 0)
                    discount_rate = Math.Round(((discount * 100) / total_amount), APP_Config.DiscountRateDecimal); // discount rate 
            }
            if (SAL_fvmBillDiscountMode[SAL_pageNumber] == DiscountMode.ByRate) {
                discount_rate = SAL_get_discount_rate();
                if (total_amount != 0)
                    discount = Math.Round(((discount_rate * total_amount) / 100), APP_Config.CurrencyDecimal); // discount 
            }
            
            // The net amount includes VAT. For a VAT-registered shop with a rate of 7 and two
            // currency decimals, 950 / 1.07 = 887.85 excluding VAT, and VAT is 950 - 887.85 =
            // 62.15. Otherwise the net amount is written unchanged as the amount excluding VAT,
            // and VAT is 0.
            decimal net_amount = total_amount - discount;               // net_amount
            // net_amount_exc_vat
            decimal net_amount_exc_vat = SAL_isVatRegistrantShop() ?
                Math.Round((net_amount / (1.00M + ( SAL_get_vat_rate() / 100.00M))), APP_Config.CurrencyDecimal) : net_amount;
            // vat_amount
            decimal vat_amount = SAL_isVatRegistrantShop() ? net_amount - net_amount_exc_vat : 0;

            dtoInvoice.SetValue("total_cost",       total_cost);
            dtoInvoice.SetValue("total_amount",     total_amount);
            dtoInvoice.SetValue("discount_rate",    discount_rate);
            dtoInvoice.SetValue("discount",         discount);
            dtoInvoice.SetValue("net_amount_inc_vat", net_amount);
            // The vat_rate is written from SAL_get_vat_rate even when the shop is not
            // VAT-registered.
            dtoInvoice.SetValue("vat_rate",         SAL_get_vat_rate());
            dtoInvoice.SetValue("net_amount_exc_vat", net_amount_exc_vat);
            dtoInvoice.SetValue("vat_amount",       vat_amount);

            // Only the row whose invoice_no matches the current invoice number is updated; the
            // value is passed through SAL_escape_sql first.
            dtoInvoice.Update("invoice_no='"+ SAL_escape_sql(SAL_get_invoice_no()) +"'");

            dtoInvoiceDetail.dbClose();
            dtoInvoice.dbClose();
        }

        /// <summary>
        /// Reads one invoice detail row joined with its item, unit and lot rows, using the
        /// ungrouped select fields. Returns null when the id matches nothing.
        /// </summary>
        private DataRow SAL_get_invoiceDetail_dataRow(int invoiceDetailId) {
            DataRow result = null;

            DTO_Sal_InvoiceDetail dtoInvoiceDetail = new DTO_Sal_InvoiceDetail();
            dtoInvoiceDetail.Connection = NewDbConnection();
            dtoInvoiceDetail.dbOpen();

            // The keys are pairs that line up with the tables: detail alias a joins inv_item (b)
            // on item_code, inv_unit (c) on unit_id, and inv_lot (d) on lot_no.
            string[] tables = new string[3] { "inv_item", "inv_unit", "inv_lot" };
            string[] keys = new string[6] { "a.item_code", "b.item_code", "a.unit_id", 
                "c.unit_id", "a.lot_no", "d.lot_no" };
            // The join types array is left with default enum values for all three joins.
            JoinType[] joinTypes = new JoinType[3];
            string[] selectFields = SAL_getInvoiceDetailSelectFields_ungroupRow();
            string whereStatement = "a.invoice_detail_id=" + invoiceDetailId.ToString();
            DataTable dataTable = dtoInvoiceDetail.GetJoinDataTable(tables, keys, joinTypes, selectFields, whereStatement);

            if (dataTable.Rows.Count > 0) {
                result = dataTable.Rows[0];
            }

            dtoInvoiceDetail.dbClose();
            return result;
        }

        /// <summary>
        /// Appends a blank grid row, then fills it with the detail rows of this invoice for one
        /// item and unit, summed into a single grouped row. Returns the new row index, or 0 if
        /// anything throws.
        /// </summary>
        private int SAL_addNewRow_dgvSaleDetail_groupRow(string itemCode, string unitId) {
            // กรณีเป็น group row, too complicate
            int result = 0;
            try {
                // The row is added before the query, so it stays in the grid, left blank, when no
                // matching detail exists.
                int newRowIndex = SAL_dgvSaleDetail.Rows.Add();

                DTO_Sal_InvoiceDetail dtoInvoiceDetail = new DTO_Sal_InvoiceDetail();
                dtoInvoiceDetail.Connection = NewDbConnection();
                dtoInvoiceDetail.dbOpen();

                string[] tables = new string[2] { "inv_item", "inv_unit" };
                string[] keys = new string[4] { "a.item_code", "b.item_code", "a.unit_id", "c.unit_id" };
                JoinType[] joinTypes = new JoinType[2];
                string[] selectFields = SAL_getInvoiceDetailSelectFields_groupRow();
                string whereStatement = string.Empty
                    + "a.invoice_no='" + SAL_escape_sql(SAL_get_invoice_no())
                    + "' AND a.item_code='" + SAL_escape_sql(itemCode)
                    + "' AND a.unit_id='" + SAL_escape_sql(unitId) + "'";
                // The group-by list covers the invoice, item and unit keys plus the two joined
                // description fields, so all detail lots of one item and unit collapse into one
                // result row.
                dtoInvoiceDetail.GroupByFields = new string[5] { "a.invoice_no", "a.item_code", 
                    "b.trade_name", "a.unit_id", "c.unit_desc_local" };
                DataTable dataTable = dtoInvoiceDetail.GetJoinDataTable(tables, keys, joinTypes, selectFields, whereStatement);

                if (dataTable.Rows.Count > 0) {
                    SAL_set_dataRow_to_dgvSaleDetail_groupRow(newRowIndex, dataTable.Rows[0]);
                }

                dtoInvoiceDetail.dbClose();
                result = newRowIndex;
            }
            catch {

            }
            return result;
        }

        /// <summary>
        /// Copies every cell of one grid row to another and clears the source row. Nothing happens
        /// when fromRowIndex is past the last row.
        /// </summary>
        private void SAL_move_row_dgvSaleDetail(int fromRowIndex, int toRowIndex) {
            if (fromRowIndex < SAL_dgvSaleDetail.Rows.Count) {
                if (!(toRowIndex < SAL_dgvSaleDetail.Rows.Count)) {
                    // Blank rows are appended until toRowIndex exists. For example, with 5 rows
                    // and toRowIndex 7 it adds 7 - 5 + 1 = 3 rows, making index 7 valid.
                    for (int newRowIndex = 0; newRowIndex < toRowIndex - SAL_dgvSaleDetail.Rows.Count + 1; newRowIndex++) {
                        SAL_dgvSaleDetail.Rows.Add();
                    }
                }

                for (int colIndex = 0; colIndex < SAL_dgvSaleDetail.Columns.Count; colIndex++) {
                    SAL_dgvSaleDetail[colIndex, toRowIndex].Value = SAL_dgvSaleDetail[colIndex, fromRowIndex].Value;
                    SAL_dgvSaleDetail[colIndex, fromRowIndex].Value = null;
                }
            }
        }

        /// <summary>
        /// Writes dataRows into the grid starting at replaceRowIndex and pushes the rows below it
        /// down, so the first data row replaces that row and the rest are inserted after it.
        /// Returns the index of the last row written, or 0 for an empty array.
        /// </summary>
        private int SAL_replace_rows_dgvSaleDetail_ungroupRow(int replaceRowIndex, DataRow[] dataRows) {
            int result = 0;
            if (dataRows.Length > 0) {
                // An index past the end is clamped to Rows.Count, which makes the write start just
                // after the last row.
                if (SAL_dgvSaleDetail.Rows.Count < replaceRowIndex) {
                    replaceRowIndex = SAL_dgvSaleDetail.Rows.Count;
                }

                // Each data row after the first needs one extra slot. Rows are moved starting from
                // the bottom, so none is overwritten before it moves. Example: 5 rows, replace at
                // 2 with 3 data rows: row 4 moves to 6 and row 3 to 5, then rows 2, 3 and 4 are
                // written and 4 is returned.
                int numberOfNewRowIndex = dataRows.Length -1;
                // เตรียมพื้นที่ row ใหม่
                if (numberOfNewRowIndex > 0) {
                    // move row form replaceRowIndex to SAL_dgvSaleDetail.Rows.Count-1
                    for (int fromRowIndex = SAL_dgvSaleDetail.Rows.Count - 1; 
                        !(fromRowIndex < replaceRowIndex+1); fromRowIndex--) {
                        SAL_move_row_dgvSaleDetail(fromRowIndex, fromRowIndex + numberOfNewRowIndex);
                    }
                }

                int currentRow = replaceRowIndex;
                for (int i = 0; i < dataRows.Length; i++){
                    SAL_set_dataRow_to_dgvSaleDetail_ungroupRow(currentRow, dataRows[i]);
                    currentRow++;
                }
                result = currentRow-1;
            }
            return result;
        }

        /// <summary>
        /// Refreshes only the bill discount, net amount and, on a VAT invoice, VAT amount columns
        /// of each grid row from the detail table, after a bill discount change. Grouped rows read
        /// totals by item and unit; ungrouped rows read by detail id.
        /// </summary>
        private void SAL_review_dgvSaleDetail_AffectedBillDiscount() {

            DTO_Sal_InvoiceDetail dtoInvoiceDetail = new DTO_Sal_InvoiceDetail();
            dtoInvoiceDetail.Connection = NewDbConnection();
            dtoInvoiceDetail.dbOpen();

            for (int rowIndex = 0; rowIndex < SAL_dgvSaleDetail.Rows.Count; rowIndex++) {
                if (SAL_saleDetailGroupRow) {
                    string itemCode = SAL_dgvSaleDetail["itemCode", rowIndex].Value.ToString();
                    string unitId = SAL_dgvSaleDetail["unitId", rowIndex].Value.ToString();
                    SaleDetailValuesAffectedBillDiscount values =
                        dtoInvoiceDetail.GetValuesAffectedBillDiscount_GroupBy_Item_Unit(
                        SAL_get_invoice_no(), itemCode, unitId);
                    // A zero value is shown as an empty cell rather than 0.00, which keeps rows
                    // without a bill discount blank.
                    SAL_dgvSaleDetail["billDiscount", rowIndex].Value = values.BillDiscount != 0 ? UTIL_Data.ToProperText(values.BillDiscount, APP_Config.CurrencyDecimalShow) : "";
                    SAL_dgvSaleDetail["rowNetAmount", rowIndex].Value = values.NetAmountIncludeVAT != 0 ? UTIL_Data.ToProperText(values.NetAmountIncludeVAT, APP_Config.CurrencyDecimalShow) : "";
                    if (SAL_isVatInvoice[SAL_pageNumber])
                        SAL_dgvSaleDetail["rowVatAmount", rowIndex].Value = values.VATAmount != 0 ? UTIL_Data.ToProperText(values.VATAmount, APP_Config.CurrencyDecimalShow) : "";
                }
                else {
                    int invoiceDetailId = UTIL_Data.ToInt32(SAL_dgvSaleDetail["invoiceDetailId", rowIndex].Value);
                    SaleDetailValuesAffectedBillDiscount values = dtoInvoiceDetail.GetValuesAffectedBillDiscount(invoiceDetailId);
                    SAL_dgvSaleDetail["billDiscount", rowIndex].Value = values.BillDiscount != 0 ? UTIL_Data.ToProperText(values.BillDiscount, APP_Config.CurrencyDecimalShow) : "";
                    SAL_dgvSaleDetail["rowNetAmount", rowIndex].Value = values.NetAmountIncludeVAT != 0 ? UTIL_Data.ToProperText(values.NetAmountIncludeVAT, APP_Config.CurrencyDecimalShow) : "";
                    if (SAL_isVatInvoice[SAL_pageNumber])
                        SAL_dgvSaleDetail["rowVatAmount", rowIndex].Value = values.VATAmount != 0 ? UTIL_Data.ToProperText(values.VATAmount, APP_Config.CurrencyDecimalShow) : "";
                }
            }
            dtoInvoiceDetail.dbClose();
        }

        /// <summary>
        /// Refreshes all amount columns of the grid from the detail table for the given invoice. An
        /// empty itemCode refreshes every row; otherwise only rows whose itemCode cell matches.
        /// </summary>
        public void SAL_review_dgvSaleDetail_allAmount(string invoiceNo, string itemCode) {

            DTO_Sal_InvoiceDetail dtoInvoiceDetail = new DTO_Sal_InvoiceDetail();
            dtoInvoiceDetail.Connection = NewDbConnection();
            dtoInvoiceDetail.dbOpen();

            for (int rowIndex = 0; rowIndex < SAL_dgvSaleDetail.Rows.Count; rowIndex++) {
                if(itemCode == string.Empty || SAL_dgvSaleDetail["itemCode", rowIndex].Value.ToString() == itemCode) {
                    DataTable dataTable;
                    decimal qty, gross_unit_price, gross_amount, row_discount, 
                        bill_discount, net_amount_inc_vat, vat_amount;

                    if (SAL_saleDetailGroupRow) {
                        string _itemCode = SAL_dgvSaleDetail["itemCode", rowIndex].Value.ToString();
                        string _unitId = SAL_dgvSaleDetail["unitId", rowIndex].Value.ToString();
                        // The grouped unit price is total gross over total quantity. Example:
                        // quantities 2 and 3 with gross amounts 100 and 165 give 265 / 5 = 53.
                        dtoInvoiceDetail.GroupByFields = new string[2] { "item_code", "unit_id" };
                        string[] selectFields = new string[7] { "SUM(qty) AS sum_of_qty", "SUM(gross_amount)/SUM(qty) AS gross_unit_price", 
                            "SUM(gross_amount) AS sum_of_gross_amount", "SUM(row_discount) AS sum_of_row_discount", 
                            "SUM(bill_discount) AS sum_of_bill_discount", "SUM(net_amount_inc_vat) AS sum_of_net_amount_inc_vat",
                            "SUM(vat_amount) AS sum_of_vat_amount"};
                        dataTable = dtoInvoiceDetail.GetDataTable(selectFields, "invoice_no='"
                            + SAL_escape_sql(invoiceNo) + "' AND item_code='" + SAL_escape_sql(_itemCode) + "' AND unit_id='" + SAL_escape_sql(_unitId) + "'");

                        // When the query returns nothing, the row's cells are left unchanged.
                        if (dataTable.Rows.Count > 0) {
                            qty = UTIL_Data.ToDecimal(dataTable.Rows[0]["sum_of_qty"]);
                            gross_unit_price = UTIL_Data.ToDecimal(dataTable.Rows[0]["gross_unit_price"]);
                            gross_amount = UTIL_Data.ToDecimal(dataTable.Rows[0]["sum_of_gross_amount"]);
                            row_discount = UTIL_Data.ToDecimal(dataTable.Rows[0]["sum_of_row_discount"]);
                            bill_discount = UTIL_Data.ToDecimal(dataTable.Rows[0]["sum_of_bill_discount"]);
                            net_amount_inc_vat = UTIL_Data.ToDecimal(dataTable.Rows[0]["sum_of_net_amount_inc_vat"]);
                            vat_amount = UTIL_Data.ToDecimal(dataTable.Rows[0]["sum_of_vat_amount"]);

                            SAL_dgvSaleDetail["qty", rowIndex].Value = UTIL_Data.ToProperText(qty, APP_Config.QtyDecimal,true);
                            SAL_dgvSaleDetail["unitPrice", rowIndex].Value = UTIL_Data.ToProperText(gross_unit_price, APP_Config.CurrencyDecimalShow, true);
                            SAL_dgvSaleDetail["amount", rowIndex].Value = UTIL_Data.ToProperText(gross_amount, APP_Config.CurrencyDecimalShow, true);
                            SAL_dgvSaleDetail["rowDiscount", rowIndex].Value = row_discount != 0 ? UTIL_Data.ToProperText(row_discount, APP_Config.CurrencyDecimalShow, true) : "";
                            SAL_dgvSaleDetail["billDiscount", rowIndex].Value = bill_discount != 0 ? UTIL_Data.ToProperText(bill_discount, APP_Config.CurrencyDecimalShow, true) : "";
                            SAL_dgvSaleDetail["rowNetAmount", rowIndex].Value = net_amount_inc_vat != 0 ? UTIL_Data.ToProperText(net_amount_inc_vat, APP_Config.CurrencyDecimalShow, true) : "";
                            if (SAL_isVatInvoice[SAL_pageNumber])
                                SAL_dgvSaleDetail["rowVatAmount", rowIndex].Value = vat_amount != 0 ? UTIL_Data.ToProperText(vat_amount, APP_Config.CurrencyDecimalShow, true) : "";
                        }
                    }
                    else {
                        // In ungrouped mode each row holds its own detail id, and the stored
                        // gross_unit_price is shown as it is.
                        int invoiceDetailId = UTIL_Data.ToInt32(SAL_dgvSaleDetail["invoiceDetailId", rowIndex].Value);
                        string[] selectFields = new string[7] { "qty", "gross_amount", "gross_unit_price", "row_discount", 
                            "bill_discount", "net_amount_inc_vat", "vat_amount" };
                        dataTable = dtoInvoiceDetail.GetDataTable(selectFields, "invoice_detail_id="
                            + invoiceDetailId.ToString());
                        if (dataTable.Rows.Count > 0) {
                            qty = UTIL_Data.ToDecimal(dataTable.Rows[0]["qty"]);
                            gross_unit_price = UTIL_Data.ToDecimal(dataTable.Rows[0]["gross_unit_price"]);
                            gross_amount = UTIL_Data.ToDecimal(dataTable.Rows[0]["gross_amount"]);
                            row_discount = UTIL_Data.ToDecimal(dataTable.Rows[0]["row_discount"]);
                            bill_discount = UTIL_Data.ToDecimal(dataTable.Rows[0]["bill_discount"]);
                            net_amount_inc_vat = UTIL_Data.ToDecimal(dataTable.Rows[0]["net_amount_inc_vat"]);
                            vat_amount = UTIL_Data.ToDecimal(dataTable.Rows[0]["vat_amount"]);

                            SAL_dgvSaleDetail["qty", rowIndex].Value = UTIL_Data.ToProperText(qty, APP_Config.QtyDecimal, true);
                            SAL_dgvSaleDetail["unitPrice", rowIndex].Value = UTIL_Data.ToProperText(gross_unit_price, APP_Config.CurrencyDecimalShow, true);
                            SAL_dgvSaleDetail["amount", rowIndex].Value = UTIL_Data.ToProperText(gross_amount, APP_Config.CurrencyDecimalShow, true);
                            SAL_dgvSaleDetail["rowDiscount", rowIndex].Value = row_discount != 0 ? UTIL_Data.ToProperText(row_discount, APP_Config.CurrencyDecimalShow, true) : "";
                            SAL_dgvSaleDetail["billDiscount", rowIndex].Value = bill_discount != 0 ? UTIL_Data.ToProperText(bill_discount, APP_Config.CurrencyDecimalShow, true) : "";
                            SAL_dgvSaleDetail["rowNetAmount", rowIndex].Value = net_amount_inc_vat != 0 ? UTIL_Data.ToProperText(net_amount_inc_vat, APP_Config.CurrencyDecimalShow, true) : "";
                            if (SAL_isVatInvoice[SAL_pageNumber])
                                SAL_dgvSaleDetail["rowVatAmount", rowIndex].Value = vat_amount != 0 ? UTIL_Data.ToProperText(vat_amount, APP_Config.CurrencyDecimalShow, true) : "";
                        }
                    }
                }
            }
            dtoInvoiceDetail.dbClose();
        }

        /// <summary>
        /// Refreshes every row of the grid for the invoice by passing an empty item filter.
        /// </summary>
        public void SAL_review_dgvSaleDetail_allAmount(string invoiceNo) {
            SAL_review_dgvSaleDetail_allAmount(invoiceNo, string.Empty);
        }
    }
}
