/*
 * Runs the customer-profile and receipt tabs of the CRM form. On the customer side it sets up the
 * panel, handles function-key shortcuts and Enter-to-next-field moves, and keeps the birthday day,
 * month and year combos and the age box in step; years are listed in Buddhist Era and converted by
 * 543. On the receipt side, choosing a customer type reloads customers, choosing a customer
 * reloads invoices, and choosing an invoice reloads receipts. Edited receipt cells are checked and
 * written to PostgreSQL in an Npgsql transaction, and then the invoice row's received and pending
 * amounts are refreshed. SwitchOn flags are cleared around changes the code makes itself so that
 * handlers gated by them do nothing.
 */
namespace BradeLix
{
    using Npgsql;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class FormCRM : UI_Screen
    {
        /// <summary>
        /// Backing delegate for PriceSourceChanged; subscribers are added to and removed from it
        /// only through the accessors below.
        /// </summary>
        private PriceSourceChangedHandler cp;
        /// <summary>
        /// Backing delegate for BarcodeOfCustomerMayChanged, kept the same way as cp.
        /// </summary>
        private BarcodeOfCustomerMayChangedHandler cq;

        public event PriceSourceChangedHandler PriceSourceChanged
        {
            // Synchronized on an instance accessor locks on the form itself, so two threads
            // subscribing at once cannot lose one another's handler in the read-combine-write of
            // the field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                cp = (PriceSourceChangedHandler)System.Delegate.Combine(cp, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                cp = (PriceSourceChangedHandler)System.Delegate.Remove(cp, value);
            }
        }

        public event BarcodeOfCustomerMayChangedHandler BarcodeOfCustomerMayChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                cq = (BarcodeOfCustomerMayChangedHandler)System.Delegate.Combine(cq, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                cq = (BarcodeOfCustomerMayChangedHandler)System.Delegate.Remove(cq, value);
            }
        }

        /// <summary>
        /// Besides storing the flag, the setter changes how the customer picture box behaves: when
        /// valid it shows a hand cursor and a click hint tooltip, and when invalid it resets both.
        /// </summary>
        protected bool CUS_ImageValid
        {
            get
            {
                return CUS_imageValid;
            }
            set
            {
                CUS_imageValid = value;
                if (CUS_imageValid)
                {
                    CUS_pbxCustomer.Cursor = Cursors.Hand;
                    toolTip1.SetToolTip(CUS_pbxCustomer, "คลิก ! เพื่อแสดงรูปขนาดใหญ่");
                }
                else
                {
                    CUS_pbxCustomer.Cursor = Cursors.Default;
                    toolTip1.SetToolTip(CUS_pbxCustomer, "");
                }
            }
        }

        /// <summary>
        /// Control Groups of Customer Info Panel
        /// </summary>
        private void CUS_startup_view()
        {
            // in-process init CUS_ctlRecordMode
            this.CUS_ctlRecordMode.Dock = DockStyle.Right;
            // The record-mode control is docked right on the customer tab page itself rather than
            // placed in the designer layout.
            tabPageCUS.Controls.Add(this.CUS_ctlRecordMode);

            // in-process init CUS_ctlStatusBox
            CUS_ctlStatusBox.Location = new Point(6, (tabPageCUS.Height - 16));
            // The status box is placed 16 pixels above the tab page's bottom edge, using the page
            // height at the time this runs.
            tabPageCUS.Controls.Add(CUS_ctlStatusBox);

            // build/set/reload customer type list
            CUS_build_mccCustomerType();
            // The customer type list is built and then finalised before the customer list and type
            // list box that come next are filled.
            CUS_finalset_mccCustomerType();

            // set/reload customer list
            CUS_set_dgv_customerlist();
            CUS_set_lbxCustomerType();

            // set province
            CUS_build_cboProvince();

            // set date of birthday & year of birthday
            CUS_set_cboDateBirthDay(31);
            // The day combo starts with 31 days because no month is selected yet.
            CUS_set_cboYearBirthDay();
            // The year handler is switched off so that selecting index 0 in the three combos does
            // not trigger the year-changed logic during startup; it is switched back on right
            // after.
            CUS_SwitchOn_cboYearBirthDay_SelectedIndexChanged = false;
            CUS_cboDateBirthDay.SelectedIndex = 0;
            CUS_cboMonthBirthDay.SelectedIndex = 0;
            CUS_cboYearBirthDay.SelectedIndex = 0;
            CUS_SwitchOn_cboYearBirthDay_SelectedIndexChanged = true;

            // in-process finial setup ui
            CUS_reload_dgvCustomerList();
            // The tooltip advertises F9, which CUS_ShortCutKey_Excecute maps to CUS_save.
            this.toolTip1.SetToolTip(this.CUS_imbSave.pbx1, "[F9] - บันทึก");
            this.toolTip1.SetToolTip(this.CUS_imbReload.pbx1, "Reload");            
        }

        /// <summary>
        /// Keys pressed with Ctrl held are ignored entirely; unlisted keys do nothing. It is
        /// reached through tabControl1_KeyUp while the customer tab is active.
        /// </summary>
        private void CUS_ShortCutKey_Excecute(KeyEventArgs e)
        {
            if (e.Control == false)
            {
                switch (e.KeyCode)
                {
                    case Keys.F3:
                        // A new customer id is asked for using the value of the type selected in
                        // the type list box, and focus then moves to the first name for data
                        // entry.
                        CUS_tbxCustomerId.Text = CUS_get_new_customer_id(CUS_lbxCustomerType.SelectedValue.ToString());
                        CUS_tbxFirstName.Focus();
                        break;

                    case Keys.F4:
                        CUS_dgvCustomerList.Focus();
                        // The current cell is moved onto the selected row's customerId cell so
                        // keyboard navigation starts from the selected row.
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref CUS_dgvCustomerList, "customerId"))
                        {
                            CUS_dgvCustomerList.CurrentCell = CUS_dgvCustomerList.SelectedRows[0].Cells["customerId"];
                        }
                        break;

                    case Keys.F5:
                        CUS_tbxCustomerId.Focus();
                        // Focus moves to the text box and the caret is placed at the end of its
                        // text with nothing selected; F6 and F7 do the same for their boxes.
                        CUS_tbxCustomerId.Select(CUS_tbxCustomerId.Text.Length, 0);
                        break;

                    case Keys.F6:
                        CUS_tbxCompanyName.Focus();
                        CUS_tbxCompanyName.Select(CUS_tbxCompanyName.Text.Length, 0);
                        break;

                    case Keys.F7:
                        CUS_tbxAddress.Focus();
                        CUS_tbxAddress.Select(CUS_tbxAddress.Text.Length, 0);
                        break;

                    case Keys.F9:
                        CUS_save();
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the customerId of the first selected row in the customer grid, or an empty
        /// string when no row is selected.
        /// </summary>
        private string CUS_get_customer_id()
        {
            string returnMe = string.Empty;

            if (CUS_dgvCustomerList.SelectedRows.Count > 0)
            {
                if (CUS_dgvCustomerList.SelectedRows[0].Cells["customerId"] != null)
                    returnMe = CUS_dgvCustomerList.SelectedRows[0].Cells["customerId"].Value.ToString();
            }

            return returnMe;
        }

        private int CUS_get_current_year()
        {
            // Gives today's year as an integer by formatting it with the configured Christian
            // culture and parsing it back.
            return UTIL_Data.ToInt32(DateTime.Today.Year.ToString(APP_Config.ChristianCultureInfo));
        }

        private int CUS_get_current_month()
        {
            return DateTime.Today.Month;
        }

        /// <summary>
        /// Index 0 of the day combo is the unspecified entry, so the selected index is the day
        /// number itself and 0 means unspecified.
        /// </summary>
        private int CUS_get_date_birth_day()
        {
            int returnMe = 0;

            if (CUS_cboDateBirthDay.SelectedIndex > 0)
            {
                returnMe = CUS_cboDateBirthDay.SelectedIndex;
            }

            return returnMe;
        }

        /// <summary>
        /// The month index is used directly as the month number, with 0 meaning unspecified.
        /// </summary>
        private int CUS_get_month_birth_day()
        {
            int returnMe = 0;

            if (CUS_cboMonthBirthDay.SelectedIndex > 0)
            {
                returnMe = CUS_cboMonthBirthDay.SelectedIndex;
            }

            return returnMe;
        }

        /// <summary>
        /// Year items are Buddhist Era text, so 543 is subtracted to get the Christian year; for
        /// example an item of 2500 gives 1957, and the unspecified entry gives 0.
        /// </summary>
        private int CUS_get_year_birth_day()
        {
            int returnMe = 0;

            if (CUS_cboYearBirthDay.SelectedIndex > 0)
            {
                returnMe = UTIL_Data.ToInt32(CUS_cboYearBirthDay.SelectedItem.ToString()) - 543;
            }

            return returnMe;
        }

        /// <summary>
        /// Fills the day combo with the unspecified entry at index 0 followed by days 1 to maxDate,
        /// so each day's index equals its number.
        /// </summary>
        private void CUS_set_cboDateBirthDay(int maxDate)
        {
            CUS_cboDateBirthDay.Items.Clear();
            CUS_cboDateBirthDay.Items.Add("ไม่ระบุ");

            for (int d = 1; d <= maxDate; d++)
            {
                CUS_cboDateBirthDay.Items.Add(d.ToString());
            }
        }

        /// <summary>
        /// Lists Buddhist Era years from the current one down to 150 years earlier, 151 entries in
        /// all, after the unspecified entry; index 1 is therefore the current year.
        /// </summary>
        private void CUS_set_cboYearBirthDay()
        {
            CUS_cboYearBirthDay.Items.Clear();
            CUS_cboYearBirthDay.Items.Add("-ไม่ระบุ-");
            int currentYear = UTIL_Data.ToInt32(DateTime.Today.Year.ToString(APP_Config.ChristianCultureInfo)) + 543;
            int minOfYearRange = currentYear - 150;
            int maxOfYearRange = currentYear;
            for (int y = maxOfYearRange; y >= minOfYearRange; y--)
            {
                CUS_cboYearBirthDay.Items.Add(y.ToString());
            }
        }

        /// <summary>
        /// Resizes the day list to fit the selected month while keeping the chosen day where it
        /// still exists.
        /// </summary>
        private void CUS_rebuild_cboDateBirthDay()
        {
            int maxDate = 0;

            if (CUS_get_month_birth_day() > 0)
            {
                int orgSelDate = CUS_cboDateBirthDay.SelectedIndex;

                int birthDayYear = CUS_get_year_birth_day();
                int month = CUS_get_month_birth_day();

                // determine max date of selected month
                if (month == 2)
                {
                    if (birthDayYear > 0)
                    {
                        // Gregorian leap rule: divisible by 4 and not by 100, or divisible by 400.
                        if (((birthDayYear % 4 == 0) && (birthDayYear % 100) > 0) || (birthDayYear % 400 == 0))
                            maxDate = 29;
                        else
                            maxDate = 28;
                    }
                    else
                    {
                        // With no year chosen, February gets 28 days.
                        maxDate = 28;
                    }
                }
                else if (month == 4 || month == 6 || month == 9 || month == 11)
                {
                    maxDate = 30;
                }
                else
                {
                    maxDate = 31;
                }

                CUS_set_cboDateBirthDay(maxDate);

                // The old index is kept when it still fits, or else clamped to the last day; for
                // example day 31 selected and the month changed to 4 gives 30 days, so index 30 is
                // selected.
                if (orgSelDate <= maxDate)
                    CUS_cboDateBirthDay.SelectedIndex = orgSelDate;
                else
                    CUS_cboDateBirthDay.SelectedIndex = maxDate;
            }
            else
            {
                // With no month selected, all 31 days are offered and the day is reset to
                // unspecified.
                maxDate = 31;
                CUS_set_cboDateBirthDay(maxDate);
                CUS_cboDateBirthDay.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Derives the age from the selected birth year and month, using 0 for any unspecified
        /// part.
        /// </summary>
        private void CUS_recalc_ages()
        {
            int birthDayYear = CUS_get_year_birth_day();
            int month = CUS_get_month_birth_day();

            // The age box's switch is cleared around the assignment so code gated by it does not
            // react to a value set from the birth fields.
            CUS_SwitchOn_nudAges_ValueChanged = false;
            CUS_nudAges.Value = UTIL_Data.GetAges(birthDayYear, month);
            CUS_SwitchOn_nudAges_ValueChanged = true;
        }

        /// <summary>
        /// Selects the day index only when the combo has that many entries; for example day 31 in a
        /// 30-day list (31 items) is ignored and the previous selection stays.
        /// </summary>
        private void CUS_set_value_date_birth_day(int date)
        {
            if (CUS_cboDateBirthDay.Items.Count > date)
            {
                CUS_cboDateBirthDay.SelectedIndex = date;
            }
        }

        /// <summary>
        /// Selects the month index only when it exists in the combo; out-of-range values leave the
        /// selection unchanged.
        /// </summary>
        private void CUS_set_value_month_birth_day(int month)
        {
            if (CUS_cboMonthBirthDay.Items.Count > month)
            {
                CUS_cboMonthBirthDay.SelectedIndex = month;
            }
        }

        /// <summary>
        /// Selects the combo entry whose Buddhist Era text, less 543, equals the given Christian
        /// year; when no entry matches, the previous selection is left as it was. A year of 0 or
        /// less selects the unspecified entry.
        /// </summary>
        private void CUS_set_value_year_birth_day(int year)
        {
            // The year handler is off for the whole method so this selection does not feed back
            // into the year-changed logic.
            CUS_SwitchOn_cboYearBirthDay_SelectedIndexChanged = false;

            if (year > 0)
            {
                if (CUS_cboYearBirthDay.Items.Count > 1)
                {
                    for (int i = 1; i < CUS_cboYearBirthDay.Items.Count; i++)
                    {
                        int y = UTIL_Data.ToInt32(CUS_cboYearBirthDay.Items[i].ToString()) - 543;
                        if (y == year)
                        {
                            CUS_cboYearBirthDay.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            else
            {
                if (CUS_cboYearBirthDay.Items.Count > 0)
                    CUS_cboYearBirthDay.SelectedIndex = 0;
            }

            CUS_SwitchOn_cboYearBirthDay_SelectedIndexChanged = true;
        }

        /// <summary>
        /// Estimates the birth year from the age box as current year minus age, then shifts it by
        /// one depending on how far the selected birth month lies from the current month.
        /// </summary>
        private void CUS_recalc_year_birth_day()
        {
            int sMonth = CUS_get_month_birth_day();
            int cMonth = CUS_get_current_month();
            int birthYear = CUS_get_current_year() - UTIL_Data.ToInt32(CUS_nudAges.Value);
            if (sMonth > 0)
            {
                int moreOrLess = 0;

                // For example, with age 30, current month 10 and birth month 2, the months differ
                // by 8, which is more than 6, so one is added to current year minus 30.
                if (cMonth > sMonth)
                {
                    if ((cMonth - sMonth) > 6)
                    {
                        moreOrLess += 1;
                    }
                }
                else
                {
                    // When the birth month is the current month or later, one is subtracted only
                    // if it lies more than 5 months ahead; with no birth month selected no shift
                    // is applied.
                    if ((sMonth - cMonth) > 5)
                    {
                        moreOrLess -= 1;
                    }
                }

                birthYear += moreOrLess;
            }

            CUS_set_value_year_birth_day(birthYear);
        }

        ///////////////////////////////////////////////////////////////////////////////

        private void CUS_tbxLastName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus forward to the next tab-stop control, including nested ones and
            // wrapping at the end; the handlers below do the same for their own fields.
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_tbxLastName, true, true, true, true);
        }

        private void CUS_tbxNickName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_tbxNickName, true, true, true, true);
        }

        private void CUS_tbxContactTitle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_tbxContactTitle, true, true, true, true);
        }

        private void CUS_cboDateBirthDay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_cboDateBirthDay, true, true, true, true);
        }

        private void CUS_cboMonthBirthDay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_cboMonthBirthDay, true, true, true, true);
        }

        private void CUS_cboYearBirthDay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_cboYearBirthDay, true, true, true, true);
        }

        private void CUS_tbxAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_tbxAddress, true, true, true, true);
        }

        private void CUS_tbxRoad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_tbxRoad, true, true, true, true);
        }

        private void CUS_tbxTambol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_tbxTambol, true, true, true, true);
        }

        private void CUS_tbxAmphur_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_tbxAmphur, true, true, true, true);
        }

        private void CUS_cboProvince_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_cboProvince, true, true, true, true);
        }

        private void CUS_tbxPostalCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_tbxPostalCode, true, true, true, true);
        }

        private void CUS_tbxPhoneNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_tbxPhoneNumber, true, true, true, true);
        }

        private void CUS_tbxFaxNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_tbxFaxNumber, true, true, true, true);
        }

        private void CUS_tbxMobileNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_tbxMobileNumber, true, true, true, true);
        }

        private void CUS_tbxPaymantTermsDays_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectNextControl(CUS_tbxPaymantTermsDays, true, true, true, true);
        }

        private void CUS_tbxAllergic_Enter(object sender, EventArgs e)
        {
            // On entering the box the caret goes to the end of the text with nothing selected.
            CUS_tbxAllergic.Select(CUS_tbxAllergic.Text.Length, 0);
        }

        private void CUS_imbSave_ImageButtonMouseClick()
        {
            // The save button and the F9 shortcut both run CUS_save.
            CUS_save();
        }

        /////////////////////////////////////////////////////////////////////////////////
        // Customer Type

        private void CTP_imbReload_ImageButtonMouseClick()
        {
            // Reloads the customer type grid on the customer-type tab.
            CTP_reload_dgvCustomerTypeList();
        }

        /////////////////////////////////////////////////////////////////////////////////
        // Customer Profile

        private void CUS_imbReload_ImageButtonMouseClick()
        {
            // Reload on the customer tab refills the customer type list box.
            CUS_set_lbxCustomerType();
        }

        /////////////////////////////////////////////////////////////////////////////////
        // Receipt

        private void RCP_dgvCustomerList_SelectionChanged(object sender, EventArgs e)
        {
            // Gated by a switch flag so that selection changes made by the code itself do not
            // reload invoices.
            if (!RCP_SwitchOn_dgvCustomerList_SelectionChanged)
                return;

            if (RCP_dgvCustomerList.Rows.Count > 0)
            {
                // A selected customer reloads its invoices; an empty grid or no selection clears
                // the invoice grid instead.
                if (RCP_dgvCustomerList.SelectedRows.Count > 0)
                    RCP_reload_dgvInvoicelist();
                else
                    RCP_remove_row_dgvInvoicelist();
            }
            else
            {
                RCP_remove_row_dgvInvoicelist();
            }
        }

        private void RCP_dgvCustomerList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting by a header click changes row order, so row formatting is applied again.
            RCP_row_format_dgvCustomerlist();
        }

        private void RCP_cbxHideReceived_CheckedChanged(object sender, EventArgs e)
        {
            // The hide-received option changes which invoices are shown, so the list is rebuilt.
            RCP_reload_dgvInvoicelist();
        }

        private void RCP_dgvInvoiceList_SelectionChanged(object sender, EventArgs e)
        {
            // Each invoice selection reloads the receipts belonging to it.
            RCP_reload_dgv_receiptlist();
        }

        private void RCP_dgvReceiptList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have negative indexes and are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                string colName = RCP_dgvReceiptList.Columns[e.ColumnIndex].Name;
                if (colName == "btDel")
                {
                    // The delete button cell only has a value once a receipt row has been saved,
                    // so rows with no value have nothing to delete.
                    if (RCP_dgvReceiptList[colName, e.RowIndex].Value != null)
                    {
                        DataGridViewButtonCell btn = (DataGridViewButtonCell)RCP_dgvReceiptList["btDel", e.RowIndex];
                        if (btn.Tag == null)
                        {
                            btn.Tag = true;
                        }
                        else
                        {
                            btn.Tag = !(bool)btn.Tag;
                        }
                        // Deletion needs a Yes answer to a prompt that shows the 1-based row
                        // number.
                        if (MessageBox.Show("คุณแน่ใจหรือไม่ว่าต้องการลบรายการนี้  (แถวที่ " + (e.RowIndex + 1).ToString() + ") ?",
                            "คำเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string receiptId = RCP_dgvReceiptList["receiptId", e.RowIndex].Value.ToString();

                            DTO_Sal_Receipt receipt = new DTO_Sal_Receipt();
                            // Deletion uses its own connection with no transaction, opened here
                            // and closed after both the success and failure paths.
                            receipt.Connection = this.NewDbConnection();
                            receipt.dbOpen();

                            if (receipt.Delete("receipt_id=" + receiptId) > 0)
                            {
                                // After the receipt list is reloaded, the selected invoice's
                                // received total and pending amount are recomputed and its receipt
                                // status is reset, with null connection and transaction arguments.
                                RCP_reload_dgv_receiptlist();

                                string invoiceNo = RCP_dgvInvoiceList.SelectedRows[0].Cells["invoiceNo"].Value.ToString();
                                int selIndex = RCP_dgvInvoiceList.SelectedRows[0].Index;

                                RCP_dgvInvoiceList.SelectedRows[0].Cells["receiptAmount"].Value =
                                    UTIL_Data.ToProperText(receipt.GetTotalReceiptAmount(invoiceNo));

                                RCP_dgvInvoiceList.SelectedRows[0].Cells["pendingAmount"].Value = UTIL_Data.ToProperText(RCP_get_pending_amount(null, null, invoiceNo));
                                RCP_receipt_status_reset(null, null, selIndex);
                            }
                            else
                            {
                                MessageBox.Show("ไม่สามารถลบรายการได้", APP_Config.CaptionError,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }

                            receipt.dbClose();
                        }
                    }
                }
            }
        }

        private void RCP_dgvReceiptList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Rows entered without a receipt type, such as the new row, get the cash label as a
            // default.
            if (RCP_dgvReceiptList["receiptType", e.RowIndex].Value == null)
            {
                RCP_dgvReceiptList["receiptType", e.RowIndex].Value = "เงินสด";
            }
        }

        /// <summary>
        /// Stores the cell's text before editing so CellValidating can tell whether the user
        /// actually changed it; an empty cell is stored as an empty string.
        /// </summary>
        private void RCP_dgvReceiptList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (RCP_dgvReceiptList[e.ColumnIndex, e.RowIndex].Value != null)
            {
                if (RCP_dgvReceiptList.Columns[e.ColumnIndex].Name == "receiptDate")
                {
                    // Dates are stored in short-date form so the value compared later is in that
                    // form.
                    RCP_dgvReceiptListCell_BeforeChangedValue = Convert.ToDateTime(RCP_dgvReceiptList[e.ColumnIndex, e.RowIndex].Value).ToShortDateString();
                }
                else
                {
                    RCP_dgvReceiptListCell_BeforeChangedValue = RCP_dgvReceiptList[e.ColumnIndex, e.RowIndex].Value.ToString();
                }
            }
            else
            {
                RCP_dgvReceiptListCell_BeforeChangedValue = string.Empty;
            }
        }

        private void RCP_dgvReceiptList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Every edited receipt cell passes through here; the flag lets the code turn
            // validation off, and nothing happens unless an invoice is selected.
            if (!RCP_SwitchOn_dgvReceiptList_CellValidating)
                return;

            if (RCP_dgvInvoiceList.Rows.Count > 0)
            {
                if (RCP_dgvInvoiceList.SelectedRows.Count > 0)
                {
                    if (e.RowIndex < 0)
                        return;
                    
                    bool doUpdate = true;
                    string receiptId = string.Empty;
                    if (RCP_dgvReceiptList["receiptId", e.RowIndex].Value != null)
                        receiptId = RCP_dgvReceiptList["receiptId", e.RowIndex].Value.ToString();

                    // A row with no receiptId has no database record yet, so a valid edit inserts
                    // rather than updates.
                    bool isNewRow = receiptId == string.Empty ? true : false;
                    string colName = RCP_dgvReceiptList.Columns[e.ColumnIndex].Name;

                    string cellValue = e.FormattedValue.ToString();

                    // Unchanged cells skip both validation and database work.
                    if (cellValue != RCP_dgvReceiptListCell_BeforeChangedValue)
                    {
                        // validate
                        if (colName == "netReceipt")
                        {
                            // Accepts an optional sign, digits and commas, then an optional point
                            // and digits; for example 1,250.75 passes and 12a fails, and an empty
                            // value also matches.
                            Regex digitRegex = new Regex("(^[+-]?[0-9,]*[.]?[0-9]*$)|(^[+-]?[0-9]*[.]?[0-9]{1,2}$)");
                            if (!digitRegex.IsMatch(cellValue))
                            {
                                // Cancelling keeps the cell in edit mode; the message tells the
                                // user that Esc restores the old value.
                                e.Cancel = true;
                                doUpdate = false;
                                MessageBox.Show("จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มหรือเลขทศนิยมไม่เกิน 2 ตำแหน่ง (กดปุ่ม Esc เพื่อกลับคืนสู่ค่าเดิม)",
                                    APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }

                        if (doUpdate)
                        {
                            // On a saved row the delete-button column is never written to the
                            // database.
                            bool skipUpdateAndInsert = (!isNewRow) && colName == "btDel";
                            if (!skipUpdateAndInsert)
                            {
                                // A new row is written only once one of its data columns holds
                                // something: a non-empty date, type or card/cheque number, or a
                                // non-zero amount. For example, entering 0 as the amount on a new
                                // row inserts nothing.
                                skipUpdateAndInsert =
                                    isNewRow &&
                                    !(
                                        (colName == "receiptDate" && cellValue != string.Empty) ||
                                        (colName == "receiptType" && cellValue != string.Empty) ||
                                        (colName == "cardChequeNo" && cellValue != string.Empty) ||
                                        (colName == "netReceipt" && UTIL_Data.ToDecimal(cellValue) != 0)
                                    );
                            }

                            if (!skipUpdateAndInsert)
                            {
                                string invoiceNo = RCP_dgvInvoiceList.SelectedRows[0].Cells["invoiceNo"].Value.ToString();
                                int selIndex = RCP_dgvInvoiceList.SelectedRows[0].Index;

                                // Database Connection Prepare
                                NpgsqlConnection conn = this.NewDbConnection();
                                conn.Open();
                                // The insert or update and the status reset that follows share one
                                // transaction so they are committed or rolled back together.
                                NpgsqlTransaction tr = conn.BeginTransaction();

                                DTO_Sal_Receipt receipt = new DTO_Sal_Receipt();
                                receipt.Connection = conn;
                                receipt.SetTransaction(tr);

                                DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
                                invoice.Connection = conn;
                                invoice.SetTransaction(tr);

                                switch (colName)
                                {
                                    case "receiptDate":
                                        // An empty date cell defaults to today and that date is
                                        // written back into the grid.
                                        DateTime receiptDate = DateTime.Now.Date;
                                        if (cellValue != string.Empty)
                                        {
                                            // Text that is not a date rolls back, closes the
                                            // connection and cancels the edit so the user must
                                            // correct it.
                                            if (!DateTime.TryParse(cellValue, out receiptDate))
                                            {
                                                tr.Rollback();
                                                conn.Close();
                                                e.Cancel = true;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            this.RCP_dgvReceiptList[e.ColumnIndex, e.RowIndex].Value = receiptDate.Date;
                                        }

                                        receipt.SetValue("receipt_date", receiptDate);
                                        // A new row created by its date column is given type "C"
                                        // so the inserted record has a type; the other columns
                                        // likewise fill in a default type and today's date for new
                                        // rows.
                                        if (isNewRow)
                                        {
                                            receipt.SetValue("receipt_type", "C");
                                        }
                                        break;

                                    case "receiptType":
                                        // The cheque label maps to "Q", the credit card label to
                                        // "D", and any other text to "C".
                                        receipt.SetValue("receipt_type", cellValue == "เช็ค" ? "Q" :
                                            (cellValue == "บัตรเครดิต" ? "D" : "C"));

                                        if (isNewRow)
                                        {
                                            receipt.SetValue("receipt_date", DateTime.Today);
                                        }
                                        break;

                                    case "cardChequeNo":
                                        receipt.SetValue("card_cheque_no", cellValue);

                                        if (isNewRow)
                                        {
                                            receipt.SetValue("receipt_type", "C");
                                            receipt.SetValue("receipt_date", DateTime.Today);
                                        }
                                        break;

                                    case "netReceipt":
                                        // The same amount is written to both receipt and
                                        // net_receipt.
                                        receipt.SetValue("receipt", UTIL_Data.ToDecimal(cellValue));
                                        receipt.SetValue("net_receipt", UTIL_Data.ToDecimal(cellValue));

                                        if (isNewRow)
                                        {
                                            receipt.SetValue("receipt_type", "C");
                                            receipt.SetValue("receipt_date", DateTime.Today);
                                        }
                                        break;
                                }

                                bool passAllCondition = true;
                                bool exec;
                                try
                                {
                                    if (isNewRow)
                                    {
                                        // Only new rows are linked to the selected invoice;
                                        // updates are matched by receipt_id alone.
                                        receipt.SetValue("invoice_no", invoiceNo);

                                        if (receipt.Insert() > 0)
                                        {
                                            // Storing the new id turns the row into a saved row
                                            // for later edits, and the X value enables its delete
                                            // button.
                                            RCP_dgvReceiptList["receiptId", e.RowIndex].Value = receipt.InsertId;

                                            DataGridViewButtonCell btnDel = (DataGridViewButtonCell)RCP_dgvReceiptList["btDel", e.RowIndex];
                                            btnDel.Value = "X";
                                        }
                                        else
                                            passAllCondition = false;
                                    }
                                    else
                                    {
                                        exec = receipt.Update("receipt_id=" + receiptId) > 0;
                                        if (!exec) passAllCondition = false;
                                    }

                                    if (passAllCondition)
                                    {
                                        // Only amount edits change the invoice totals, so only
                                        // they refresh the received and pending cells and reset
                                        // the status inside the same transaction; a failed reset
                                        // rolls everything back.
                                        if (colName == "netReceipt")
                                        {
                                            RCP_dgvInvoiceList.SelectedRows[0].Cells["receiptAmount"].Value =
                                                UTIL_Data.ToProperText(receipt.GetTotalReceiptAmount(invoiceNo));

                                            RCP_dgvInvoiceList.SelectedRows[0].Cells["pendingAmount"].Value = UTIL_Data.ToProperText(RCP_get_pending_amount(conn, tr, invoiceNo));
                                            if (!RCP_receipt_status_reset(conn, tr, selIndex))
                                                passAllCondition = false;
                                        }
                                        if (passAllCondition) tr.Commit();
                                        else { tr.Rollback(); e.Cancel = true; }
                                    }
                                    else
                                    {
                                        tr.Rollback();
                                        e.Cancel = true;
                                    }
                                }
                                catch
                                {
                                    // Any exception rolls back and cancels the edit, so a failed
                                    // write keeps the user in the cell.
                                    tr.Rollback();
                                    e.Cancel = true;
                                }
                                // A rolled-back insert leaves no receipt, so the row is new again.
                                if (e.Cancel && isNewRow)
                                {
                                    RCP_dgvReceiptList["receiptId", e.RowIndex].Value = null;
                                    RCP_dgvReceiptList["btDel", e.RowIndex].Value = null;
                                }

                                // The connection is closed on every path that reaches this point;
                                // the early return for an unreadable date closes it itself.
                                conn.Close();
                            }
                        }

                        // The stored value moves forward only on success, so a rejected edit is
                        // compared against the last saved value next time.
                        if (!e.Cancel) RCP_dgvReceiptListCell_BeforeChangedValue = cellValue;
                    }
                }
            }
        }

        /// <summary>
        /// Reload Customer List on Receipt - Event
        /// </summary>
        private void RCP_dgvCustomerTypeList_SelectionChanged(object sender, EventArgs e)
        {
            // Choosing a customer type reloads the receipt tab's customer list; an empty grid or
            // no selection leaves it unchanged.
            if (RCP_dgvCustomerTypeList.Rows.Count > 0)
            {
                if (RCP_dgvCustomerTypeList.SelectedRows.Count > 0)
                {
                    RCP_reload_dgvCustomerlist();
                }
            }
        }

        private void RCP_imbReload_ImageButtonMouseClick()
        {
            // Reload on the receipt tab starts the chain from the customer type grid.
            RCP_reload_dgvCustomertypelist();
        }

        private void tabControl1_KeyUp(object sender, KeyEventArgs e)
        {
            // Shortcut keys go to the handler of the active tab; key presses on other tabs are
            // ignored.
            switch (tabControl1.SelectedTab.Name)
            {
                case "tabPageCTP":
                    this.CTP_ShortCutKey_Excecute(e);
                    break;
                case "tabPageCUS":
                    this.CUS_ShortCutKey_Excecute(e);
                    break;
            }
        }

        private void CUS_tbxSearch_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke in the search box runs a new search.
            this.CUS_Searching();
        }

        private void CUS_tbxSearch_Enter(object sender, EventArgs e)
        {
            // The search tip is shown only while the search box has focus.
            CUS_lbTipCustomerSearch.Visible = true;
        }

        private void CUS_tbxSearch_Leave(object sender, EventArgs e)
        {
            CUS_lbTipCustomerSearch.Visible = false;
        }

        private void CUS_tbxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves from the search box to the customer grid and places the current cell on
            // the row the search selected.
            if (e.KeyCode == Keys.Return)
            {
                CUS_dgvCustomerList.Focus();
                if (UTIL_DataGridViewHelper.HasRowSelected(ref CUS_dgvCustomerList, "customerId"))
                {
                    CUS_dgvCustomerList.CurrentCell = CUS_dgvCustomerList.SelectedRows[0].Cells["customerId"];
                }
            }
        }

        /// <summary>
        /// Finds the first customer, in customer-name order, whose combined search field contains
        /// the typed text, and moves the grid to that customer; empty text does nothing.
        /// </summary>
        private void CUS_Searching()
        {
            if (CUS_tbxSearch.Text != string.Empty)
            {
                DTO_Customer customer = new DTO_Customer();
                customer.Connection = NewDbConnection();
                customer.dbOpen();

                string[] tables = new string[] { "sys_person" };
                string[] fields = new string[] { "a.customer_id", "b.person_id" };
                JoinType[] joinTypes = new JoinType[1];
                string[] onEquals = new string[] { "a.customer_id" };
                // The text goes into a LIKE '%…%' pattern with single quotes doubled, and it is
                // compared against the UPPER of the full search field.
                string whereClause = "UPPER" + DTO_Customer.GetFullSearchField() + " LIKE '%" + CUS_tbxSearch.Text.Replace("'", "''") + "%'";
                string[] orderBy = new string[] { DTO_Customer.GetProperCustomerNameField() };

                // Only the first match is fetched, since only one row is needed for the seek.
                customer.SetLimit(1);

                DataTable dt = customer.GetJoinDataTable(tables, fields, joinTypes, onEquals, whereClause, orderBy);
                if (dt.Rows.Count > 0)
                {
                    // No match leaves the grid where it was.
                    this.CUS_dgvCustomerList_seek(dt.Rows[0]["customer_id"].ToString());
                }

                customer.dbClose();
            }
        }

        private void CUS_lbxCustomerType_Click(object sender, EventArgs e)
        {
            // Clicking a customer type moves focus to the customer grid so arrow keys and F-keys
            // act on the list right away.
            CUS_dgvCustomerList.Focus();
        }
    }
}
