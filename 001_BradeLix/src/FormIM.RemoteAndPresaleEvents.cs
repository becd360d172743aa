/*
 * Event handlers for the FormIM screen, grouped by control prefix: PSM for presale-lot
 * replacement, LOC for storage locations, RTN for return transfer orders, RRC for return receipts,
 * and LIF for the item price list. Most handlers read the current grid selection through helper
 * getters, open a new database connection, call DTO classes, close the connection, and then
 * refresh grids or button states. Writes that touch more than one row share one NpgsqlConnection
 * and NpgsqlTransaction across every DTO involved. They commit only when each step reports success
 * and roll back otherwise. Many handlers check a SwitchOn flag, which the code clears while it
 * sets control values itself so that its own changes do not re-enter the same handler.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Npgsql;


namespace BradeLix
{
    public partial class FormIM : UI_Screen
    {
        // ---------------------------------------------------------------------
        // ยกเลิกการแทนที่ล็อตขายล่วงหน้าระยะสั้นด้วยล็อตทั่วไป
        // ---------------------------------------------------------------------

        private void PSM_tbxReplaceQty_TextChanged(object sender, EventArgs e)
        {
            // The flag is cleared further down while this handler rewrites the box, so setting
            // Text there does not run this validation a second time.
            if (PSM_SwitchOn_tbxReplaceQty_TextChanged)
            {
                // The box and the previous text are passed by ref to the helper. When it returns
                // false, this handler leaves the text alone.
                bool isValidate = UTIL_ControlHelper.TextBoxDecimalValidate(ref PSM_tbxReplaceQty, ref PSM_prevReplaceQtyText);
                if (isValidate)
                {
                    // Example: with PSM_maxPresalePendingQty at 5 and an entry of 8, the warning
                    // appears and the box is rewritten as 5, formatted with APP_Config.QtyDecimal
                    // places.
                    decimal enterQty = UTIL_Data.ToDecimal(PSM_tbxReplaceQty.Text);

                    // ต้องแจ้งเตือนและไม่ให้ใส่ค่าเกินค่าที่ตรวจสอบมาได้

                    if (enterQty > PSM_maxPresalePendingQty)
                    {
                        // The limit in the message uses the same formatting as the box. After the
                        // user dismisses it, the entry is clamped rather than rejected.
                        MessageBox.Show("จำนวนที่ป้อนจะต้องไม่เกินทั้งจำนวนที่ขายไปล่วงหน้าและจำนวนคงเหลือ" + Environment.NewLine
                            +"(ในที่นี้คือไม่เกิน " + UTIL_Data.ToProperText(PSM_maxPresalePendingQty, APP_Config.QtyDecimal) + " )",
                            APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The entered value is capped at the pending maximum, so the box never
                        // keeps a larger quantity.
                        enterQty = PSM_maxPresalePendingQty;
                    }

                    // เอาจำนวนเข้าใส่ textbox
                    PSM_SwitchOn_tbxReplaceQty_TextChanged = false;
                    // Valid input is always written back in its formatted form, even when it was
                    // within the limit.
                    PSM_tbxReplaceQty.Text = UTIL_Data.ToProperText(enterQty, APP_Config.QtyDecimal);
                    // The formatted text becomes the previous value, giving the validator a
                    // known-good text to compare against on the next edit.
                    PSM_prevReplaceQtyText = PSM_tbxReplaceQty.Text;
                    PSM_SwitchOn_tbxReplaceQty_TextChanged = true;
                }
            }
        }
        /// <summary>
        /// Pressing Enter in the quantity box moves focus to the save button, so the user can
        /// confirm from the keyboard.
        /// </summary>
        private void PSM_tbxReplaceQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                PSM_btSave.Focus();
            }
        }


        // -------------------------------------------------------------------------
        // =====
        // tabControl
        // =====
        // -------------------------------------------------------------------------

        // Shortcut Key
        //
        private void tabControl1_KeyUp(object sender, KeyEventArgs e)
        {
            // The selected tab's Name picks which shortcut handler runs. Tabs that are not listed
            // in the switch ignore the key.
            string tabPageName = tabControl1.SelectedTab.Name;
            switch (tabPageName)
            {
                case "tabPageLIF": LIF_ShortCutKey_Excecute(e); break;	// แผ่น ราคาสินค้า
                case "tabPageLOC": LOC_ShortCutKey_Excecute(e); break;	// แผ่น สถานที่เก็บ
                case "tabPageUNT": UNT_ShortCutKey_Excecute(e); break;	// แผ่น หน่วยสินค้า
                case "tabPagePSM": PSM_ShortCutKey_Excecute(e); break;	// แผ่น ยกเลิกการแทนที่ล็อตขาย
            }
        }


        // -------------------------------------------------------------------------
        // =====
        // แผ่นที่เก็บ (LOC)
        // =====
        // -------------------------------------------------------------------------

        // -----
        // เพิ่มที่เก็บสำหรับขาย
        // -----
        //
        private void LOC_imbAddSaleLoc_ImageButtonMouseClick()
        {
            // A suppressed location is refused with a warning. Only a location that is not
            // suppressed can become a sale location.
            if (!LOC_get_dgvLocationList_selected_isSuppress())
            {
                // The DTO gets its own connection, which is opened here and closed after the check
                // and the update.
                DTO_Location dbo = new DTO_Location();
                dbo.Connection = this.NewDbConnection();
                dbo.dbOpen();

                // The id comes from the selected row of the full location list, not from the
                // sale-location grid.
                string newSaleLocId = LOC_get_dgvLocationList_selected_locId();
                // A location that is already a sale location is skipped: nothing is written and no
                // grid row is added, so duplicates do not appear.
                if (!dbo.IsSaleLocation(newSaleLocId))
                {
                    // A row is added to the sale-location grid only after the database flag was
                    // set, which keeps the grid in step with the stored data.
                    if (dbo.SetIsSaleLocation(newSaleLocId, true))
                    {
                        LOC_dgvSaleLoc_addRow(newSaleLocId);
                    }
                }

                dbo.dbClose();
            }
            else
            {
                // The warning names the selected location id.
                MessageBox.Show(LOC_get_dgvLocationList_selected_locId() + " เป็นที่เก็บที่ถูกระงับการใช้"
                    + Environment.NewLine + "ไม่สามารถกำหนดให้เป็นที่เก็บสำหรับขายได้ !",
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }



        // ---------------------------------
        // ยกเลิกที่เก็บสำหรับขาย
        // ---------------------------------

        private void LOC_imbRemoveSaleLoc_ImageButtonMouseClick()
        {
            // Removal uses a separate connection that is closed before the grid is checked.
            DTO_Location dbo = new DTO_Location();
            dbo.Connection = this.NewDbConnection();
            dbo.dbOpen();

            string saleLocId = LOC_get_dgvSaleLoc_selected_locId();
            // The grid row is removed only when the flag was cleared in the database.
            if (dbo.SetIsSaleLocation(saleLocId, false))
            {
                LOC_dgvSaleLoc_removeRow(saleLocId);
            }

            // The empty check after this point reads only the grid, so the connection can already
            // be closed.
            dbo.dbClose();

            // ทดสอบว่ายกเลิกที่เก็บสำหรับขายจนหมดหรือไม่
            if (LOC_dgvSaleLoc.Rows.Count <= 0)
            {
                // When the last sale location is gone, the sale-location method has nothing to
                // choose from, so the screen switches to automatic selection.
                MessageBox.Show("ที่เก็บสำหรับขายถูกยกเลิกจนหมด ทำให้ไม่สามารถเลือกวิธีการขายโดยใช้ที่เก็บสำหรับขายได้",
                APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // เลือก เลือกที่เก็บอัตโนมัติอย่างเดียว
                LOC_SwitchOn_radSaleLoc_CheckedChanged = false;
                // Only the sale-location radio's flag is cleared. The auto-select radio's handler
                // therefore still runs, saving "AutoSelect" and raising the change event.
                LOC_radAutoSelect.Checked = true;
                LOC_SwitchOn_radSaleLoc_CheckedChanged = true;
            }
        }


        // -------------------------------------
        // เลื่อนที่เก็บสำหรับขายขึ้้นและลง
        // -------------------------------------
        //
        private void LOC_btSaleLocUp_Click(object sender, EventArgs e)
        {
            // Both buttons pass the selected row index of the sale-location grid. The actual
            // moving is done by LOC_saleLoc_up and LOC_saleLoc_dn.
            LOC_saleLoc_up(LOC_get_dgvSaleLoc_selected_rowIndex());
        }
        private void LOC_btSaleLocDn_Click(object sender, EventArgs e)
        {
            LOC_saleLoc_dn(LOC_get_dgvSaleLoc_selected_rowIndex());
        }

        // ----------------------
        // reload
        // ----------------------
        //
        private void LOC_imbReload_ImageButtonMouseClick()
        {
            // Reloads the full location list from the database.
            LOC_reload_dgvLocationList();
        }

        // ------------------------------------------------------
        // เลือกใช้รูปแบบการคัดเลือกที่เก็บ
        // ------------------------------------------------------

        // เลือกที่เก็บอัตโนมัติ
        private void LOC_radAutoSelect_CheckedChanged(object sender, EventArgs e)
        {
            // A radio raises CheckedChanged when it is unchecked too. The Checked test below
            // restricts the save to the radio that became selected.
            if (LOC_SwitchOn_radAutoSelect_CheckedChanged) // กรณีไม่ใช่การเริ่มต้นหน้าจอ
            {
                if (LOC_radAutoSelect.Checked)
                {
                    // The choice is stored in the system config under
                    // sysConfigId_selectSaleLocationMethod as "AutoSelect", using a short-lived
                    // connection.
                    DTO_Sys_Config sysconf = new DTO_Sys_Config();
                    sysconf.Connection = this.NewDbConnection();
                    sysconf.dbOpen();
                    sysconf.SetSystemConfig(DTO_Sys_Config.sysConfigId_selectSaleLocationMethod, "AutoSelect");
                    sysconf.dbClose();

                    // Subscribers are notified only after the config write. The null test covers
                    // the case where no handler is attached.
                    if (IM_SelectSaleLocationMethodChanged != null)
                        IM_SelectSaleLocationMethodChanged();
                }
            }
        }
        // เลือกใช้ที่เก็บสำหรับขาย
        private void LOC_radSaleLoc_CheckedChanged(object sender, EventArgs e)
        {
            // This handler also runs when the user picks the other radio. The Checked test below
            // ignores that case.
            if (LOC_SwitchOn_radSaleLoc_CheckedChanged) // กรณีไม่ใช่การเริ่มต้นหน้าจอ
            {
                if (LOC_radSaleLoc.Checked)
                {
                    // ต้องมีที่เก็บสำหรับขายอย่างน้อย 1 ที่เก็บ
                    if (LOC_dgvSaleLoc.Rows.Count > 0)
                    {
                        // The value "UseDefaultSaleLoc" is written only when the sale-location
                        // grid has at least one row.
                        DTO_Sys_Config sysconf = new DTO_Sys_Config();
                        sysconf.Connection = this.NewDbConnection();
                        sysconf.dbOpen();
                        sysconf.SetSystemConfig(DTO_Sys_Config.sysConfigId_selectSaleLocationMethod, "UseDefaultSaleLoc");
                        sysconf.dbClose();

                        if (IM_SelectSaleLocationMethodChanged != null)
                            IM_SelectSaleLocationMethodChanged();
                    }
                    else // แจ้งเตือน
                    {
                        // The warning tells the user to add rows to the sale-location table first.
                        MessageBox.Show("ยังไม่มีการกำหนดที่เก็บสำหรับขายเอาไว้ ไม่สามารถเลือกวิธีการขายโดยใช้วิธีการนี้ได้"
                            + Environment.NewLine + Environment.NewLine + "กรุณาเพิ่มรายการในตาราง 'ที่เก็บสำหรับขาย' ด้านบนก่อน แล้วจึงดำเนินการต่อ",
                            APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // ย้อนกลับค่าไปใช้วิธีเลือกที่เก็บอัตโนมัติ
                        LOC_SwitchOn_radAutoSelect_CheckedChanged = false;
                        // Both flags are cleared, so checking the auto-select radio writes nothing
                        // to the config, raises no event and does not re-enter this handler. Only
                        // the radios on screen revert.
                        LOC_SwitchOn_radSaleLoc_CheckedChanged = false;
                        LOC_radAutoSelect.Checked = true;
                        LOC_SwitchOn_radAutoSelect_CheckedChanged = true;
                        LOC_SwitchOn_radSaleLoc_CheckedChanged = true;
                    }
                }
            }
        }
        
        // --------------------
        // tabPageRTN
        // --------------------

        // -----------------------------
        // ปุ่ม tbBarcode
        // ใบโอนคืนสินค้า
        // -----------------------------


        // -------------------------------
        // [New] กำหนดเป็นใบโอนใหม่
        // -------------------------------

        private void RTN_btNewOrder_Click(object sender, EventArgs e)
        {
            // Puts the order form into new-order mode; the work is in
            // RTN_switch_order_to_mode_new.
            RTN_switch_order_to_mode_new();
        }
        private void RTN_cboLicenseId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (RTN_SwitchOn_cboLicenseId_SelectedIndexChanged)
            {
                // The branch name is looked up from the combo text. The license id is then saved
                // at once for the current order number with dashes removed, so "12-34" is stored
                // as "1234".
                RTN_tbxBranchName.Text = RTN_get_branchName(RTN_cboLicenseId.Text);

                // จัดรูปแบบใหม่ เป็น '-' ออก
                string newlicenseId = RTN_cboLicenseId.Text.Replace("-", "");

                // เรียก utility function save ทันที
                RTN_saveTargetLicenseId(RTN_mccOrderNo.Text, newlicenseId);
            }
        }

        // -------------------------------
        // [Save New Order] บันทึกใบโอนใหม่
        // -------------------------------
        private void RTN_btSaveNewOrder_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown shows the pressed image. MouseUp and MouseLeave both restore the normal
            // image, so releasing outside the button does not leave it looking pressed.
            RTN_btSaveNewOrder.BackgroundImage = Properties.Resources.bt_glass_blue2_;
        }
        private void RTN_btSaveNewOrder_MouseUp(object sender, MouseEventArgs e)
        {
            RTN_btSaveNewOrder.BackgroundImage = Properties.Resources.bt_glass_blue2;
        }
        private void RTN_btSaveNewOrder_MouseLeave(object sender, EventArgs e)
        {
            RTN_btSaveNewOrder.BackgroundImage = Properties.Resources.bt_glass_blue2;
        }
        private void RTN_btSaveNewOrder_Click(object sender, EventArgs e)
        {
            // The saving is done by RTN_save_new_order.
            RTN_save_new_order();
        }

        // -------------------------------
        // [Delete] ลบใบโอน
        // -------------------------------
        private void RTN_btOrderDelete_MouseDown(object sender, MouseEventArgs e)
        {
            // Uses the same pressed and normal image pair as the save button.
            RTN_btOrderDelete.BackgroundImage = Properties.Resources.bt_glass_blue2_;
        }
        private void RTN_btOrderDelete_MouseUp(object sender, MouseEventArgs e)
        {
            RTN_btOrderDelete.BackgroundImage = Properties.Resources.bt_glass_blue2;
        }
        private void RTN_btOrderDelete_MouseLeave(object sender, EventArgs e)
        {
            RTN_btOrderDelete.BackgroundImage = Properties.Resources.bt_glass_blue2;
        }
        private void RTN_btOrderDelete_Click(object sender, EventArgs e)
        {
            // The deletion is done by RTN_delete_order.
            RTN_delete_order();
        }

        // ------------------------------
        // [printReady] สั่งพิมพ์
        // ------------------------------
        private void RTN_btPrint_MouseDown(object sender, MouseEventArgs e)
        {
            // Uses the same pressed and normal image pair as the other order buttons.
            RTN_btPrint.BackgroundImage = Properties.Resources.bt_glass_blue2_;
        }
        private void RTN_btPrint_MouseUp(object sender, MouseEventArgs e)
        {
            RTN_btPrint.BackgroundImage = Properties.Resources.bt_glass_blue2;
        }
        private void RTN_btPrint_MouseLeave(object sender, EventArgs e)
        {
            RTN_btPrint.BackgroundImage = Properties.Resources.bt_glass_blue2;
        }
        private void RTN_btPrint_Click(object sender, EventArgs e)
        {
            // Printing is done by RTN_print.
            RTN_print();
        }



        // ----------------------------------
        // [ADD ROW] เพิ่มรายการสินค้า
        // ----------------------------------

        // -------------
        // dgvStockList
        // -------------
        private void RTN_dgvStockList_SelectionChanged()
        {
            // The unit and quantity are filled in only when a row is selected in the grid that has
            // the "lotNo" column.
            if (UTIL_DataGridViewHelper.HasRowSelected(ref RTN_dgvStockList, "lotNo"))
            {
                RTN_lbUnitDesc.Text = RTN_get_selected_unitDesc();
                // The default quantity is the on-hand amount at the location, shown with 2
                // decimals. This matches the 2-place rounding applied when the row is added.
                RTN_tbxQty.Text = UTIL_Data.ToProperText(RTN_get_selected_locOnhand(), 2);
                // Focusing and selecting the text lets the user type a new quantity over the
                // default.
                RTN_tbxQty.Focus();
                RTN_tbxQty.SelectAll();
            }
        }
        /// <summary>
        /// The wrapper obeys the SwitchOn flag. The parameterless overload above can be called
        /// directly without that check.
        /// </summary>
        private void RTN_dgvStockList_SelectionChanged(object sender, EventArgs e)
        {
            if (RTN_SwitchOn_dgvStockList_SelectionChanged)
            {
                RTN_dgvStockList_SelectionChanged();
            }
        }

        /// <summary>
        /// Adds one detail line to the current return order and recalculates the order in the same
        /// transaction. A grid row is added only when both steps commit.
        /// </summary>
        private void RTN_btAddRow_Click(object sender, EventArgs e)
        {
            // กำหนดตัวแปร
            bool transOK = true;
            // Each failing step appends its own line to errorMsg, and all of them are shown
            // together after the connection closes.
            string errorMsg = string.Empty;
            // Holds the InsertId of the new detail row so that the grid row can be built from it.
            int newSeq = 0;

            // เรียม Connection
            // ใช้ Connect ตัวเดียวกันกับ dtoTransXXX ทั่วไป
            // และเรียม Transaction
            NpgsqlConnection cnn = this.NewDbConnection();
            // One connection and one transaction are shared by all three DTOs below.
            cnn.Open();
            NpgsqlTransaction trans = cnn.BeginTransaction();

            try
            {
                // ------------------------
                // เรียม DTO
                // ------------------------

                DTO_RtrnOrder dtoTransOrder = new DTO_RtrnOrder();
                // SetConnection receives both the connection and the transaction, so every DTO
                // call here is part of one commit or rollback.
                dtoTransOrder.SetConnection(cnn, trans);

                DTO_RtrnOrderDetail dtoTransOrderDetail = new DTO_RtrnOrderDetail();
                dtoTransOrderDetail.SetConnection(cnn, trans);

                DTO_LotUnitData dtoLotUnitData = new DTO_LotUnitData();
                dtoLotUnitData.SetConnection(cnn, trans);

                // ----------------------
                // ข้อมูล (ทั้ง detail และ master)
                // ----------------------

                decimal qty = Math.Round(UTIL_Data.ToDecimal(RTN_tbxQty.Text), 2);	// จำนวน (ดึงจาก textbox)
                // The unit cost is read for the selected lot and unit inside the same transaction.
                decimal unitCost = dtoLotUnitData.GetLotUnitCost(RTN_get_selected_lotNo(), RTN_get_selected_unitId());	// ราคาทุนต่อหน่วย
                // Example, with CurrencyDecimal at 2: an entry of "3.456" rounds to 3.46, and at a
                // unit cost of 12.5 the amount is 43.25. Math.Round on decimal rounds midpoints to
                // even by default, so 0.125 becomes 0.12.
                decimal amount = Math.Round(qty * unitCost, APP_Config.CurrencyDecimal);	// จำนวนเงินรวม
                        
                // The detail is keyed to the order number shown on screen and the item code. The
                // unit and lot come from the selected stock row.
                dtoTransOrderDetail.SetValue("rtrn_order_no", RTN_mccOrderNo.Text);
                dtoTransOrderDetail.SetValue("item_code", RTN_mccItemCode.Text);
                dtoTransOrderDetail.SetValue("unit_id", RTN_get_selected_unitId());
                dtoTransOrderDetail.SetValue("lot_no", RTN_get_selected_lotNo());
                dtoTransOrderDetail.SetValue("qty", qty);
                dtoTransOrderDetail.SetValue("unit_cost", unitCost);
                dtoTransOrderDetail.SetValue("amount", amount);

                // A positive insert count counts as success, and the generated id becomes the
                // row's sequence for the grid.
                if (dtoTransOrderDetail.Insert() > 0)
                {
                    newSeq = dtoTransOrderDetail.InsertId;
                }
                else
                {
                    // A failed insert records the selected lot in the message and skips the
                    // recalculation.
                    transOK = false;
                    errorMsg += "ไม่สามารถเพิ่มรายการสินค้าที่จะโอนได้ ("
                        + RTN_get_selected_lotNo() + ") !" + Environment.NewLine;
                }

                // recalc

                if (transOK)
                {
                    // ReCalc runs on the same transaction, so if it fails the detail inserted
                    // above is rolled back as well.
                    if (!dtoTransOrder.ReCalc(RTN_mccOrderNo.Text))
                        transOK = false;
                }

                // --------
                // จบการทำงาน
                // --------
				
                if (transOK)
                {
                    // The commit happens only when both the insert and the recalculation
                    // succeeded.
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }
            }
            catch
            {
                // Any exception rolls back the whole transaction and adds a general save-error
                // line.
                trans.Rollback();
                transOK = false;
                errorMsg += "เกิดข้อผิดพลาดขณะบันทึก !" + Environment.NewLine;
            }

            // The connection is closed on both the success and the failure path before the UI is
            // updated.
            cnn.Close();

            // -----------------
            // ตบท้าย ... เพิ่มแถว และ แจ้งเตือน
            // -----------------
            
            // เพิ่ม row ใน dgvOrderItems
            if (transOK)
                RTN_add_order_row(newSeq);

            // The warning appears only when some step added text to errorMsg.
            if (errorMsg != string.Empty)
            {
                MessageBox.Show(errorMsg, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The transfer button state is recomputed and focus returns to the barcode box, ready
            // for the next scan.
            RTN_test_btTransferNow();
            RTN_atcBarcode.Focus();
        }



        // ---------------
        // [Transfer - Unposted/Posted] ยืนยันโอนออก
        // ---------------
        private void RTN_btTransferNow_Click(object sender, EventArgs e)
        {
            // เรียม Connection
            DTO_RtrnOrder dbo = new DTO_RtrnOrder();
            // This master DTO's connection is used in both branches and closed once at the end.
            dbo.Connection = this.NewDbConnection();
            dbo.dbOpen();

            // Each branch clears this flag on failure. The local status variable changes only when
            // the flag is still set after the update.
            bool transOK = true;

            // กรณีเลิกส่ง (posted = ลบทิ้ง)
            if (RTN_orderStatus == OrderStatus.Posted)
            {
                // A posted order is taken back to the open state, and the remote side is told
                // first.
                try
                {
                    // normal transaction
                    if (UTIL_iService.iLinkSetRemoteTransferUnposted(RTN_mccOrderNo.Text))
                    {
                        // The local fields are changed only after the remote unpost call returns
                        // true. The posted date is nulled, the order user is cleared and the
                        // status becomes "O".
                        dbo.SetValueDateTimeNull("posted_date");
                        dbo.SetValue("order_user_id", "");
                        dbo.SetValue("order_status", "O");

                        // Apostrophes in the order number are doubled inside the WHERE text. If
                        // fewer than one row is updated, the in-memory status stays Posted.
                        if (dbo.Update("rtrn_order_no='" + RTN_mccOrderNo.Text.Replace("'", "''") + "'") < 1)
                            transOK = false;

                        // อัพเดทตัวแปร
                        if (transOK)
                            RTN_orderStatus = OrderStatus.Opened;
                    }
                }
                catch
                {
                    // An exception here leaves the in-memory status unchanged.
                    transOK = false;
                }
            }
            // กรณีกดยืนยันส่ง (openedและdenied)
            else
            {
                // ------------
                // ยืนยันส่ง
                // ------------
                try
                {
                    // The detail rows are read through a second connection opened just for this
                    // branch.
                    DTO_RtrnOrderDetail dtoTransOrderDetail = new DTO_RtrnOrderDetail();
                    dtoTransOrderDetail.Connection = this.NewDbConnection();
                    // The remote header call receives the order number, the current user, the
                    // order date and count from the master row, and the license id as shown in the
                    // combo.
                    dtoTransOrderDetail.dbOpen();

                    // เรียก Service
                    // กำหนดรายการโอนทั้ง ฝั่งต้นทาง และ ฝั่งปลายทาง

                    if (!UTIL_iService.iLinkSetRemoteTransferPosted(RTN_mccOrderNo.Text, APP_Config.UserId, dbo.GetOrderDate(RTN_mccOrderNo.Text), dbo.GetCount(RTN_mccOrderNo.Text), RTN_cboLicenseId.Text))
                        transOK = false;

                    // add trans detail
                    if (transOK)
                    {
                        // inv_lot is joined on lot_no to add each line's manufacturer lot and
                        // expiry date, filtered by the order number and sorted by seq.
                        System.Data.DataTable dtblList = dtoTransOrderDetail.GetJoinDataTable(new string[] { "inv_lot" }, new string[] { "a.lot_no", "b.lot_no" }, new JoinType[] { JoinType.Inner }, new string[] { "a.*", "b.mfg_lot_no", "b.lot_expire_date" }, "rtrn_order_no='" + RTN_mccOrderNo.Text.Replace("'", "''") + "'", new string[] { "a.seq" });
                        // Each line is sent on its own. A failed line clears transOK but the loop
                        // goes on to send the rest.
                        for (int index = 0; index < dtblList.Rows.Count; index++)
                        {
                            // An empty expiry text is sent as null; any other text is converted to
                            // a DateTime.
                            DateTime? lotExpireDate = null;
                            if (dtblList.Rows[index]["lot_expire_date"].ToString() != string.Empty)
                            {
                                DateTime temp = UTIL_Data.ToDateTime(dtblList.Rows[index]["lot_expire_date"]);
                                lotExpireDate = temp;
                            }

                            // Seq, item, lots, expiry, unit, quantity, unit cost and amount are
                            // sent exactly as stored in the detail row.
                            if (!UTIL_iService.iLinkSetRemoteTransferPostedItem(RTN_mccOrderNo.Text, UTIL_Data.ToInt32(dtblList.Rows[index]["seq"]), dtblList.Rows[index]["item_code"].ToString(),
                                dtblList.Rows[index]["lot_no"].ToString(), dtblList.Rows[index]["mfg_lot_no"].ToString(), lotExpireDate, dtblList.Rows[index]["unit_id"].ToString(), UTIL_Data.ToDecimal(dtblList.Rows[index]["qty"]),
                                UTIL_Data.ToDecimal(dtblList.Rows[index]["unit_cost"]), UTIL_Data.ToDecimal(dtblList.Rows[index]["amount"])))
                                transOK = false;
                        }
                    }
                    // update order master
                    if (transOK)
                    {
                        // The master row is marked posted only when the header and every line were
                        // accepted remotely. The posted date is the local clock at this moment.
                        dbo.SetValue("posted_date", DateTime.Now);
                        dbo.SetValue("order_user_id", APP_Config.UserId);
                        dbo.SetValue("order_status", "P");

                        // Uses the same apostrophe-doubled WHERE as the unpost branch. At least
                        // one row must be updated for the in-memory status to become Posted.
                        if (dbo.Update("rtrn_order_no='" + RTN_mccOrderNo.Text.Replace("'", "''") + "'") < 1)
                            transOK = false;

                        // อัพเดทตัวแปร
                        if (transOK)
                            RTN_orderStatus = OrderStatus.Posted;
                    }

                    // จบการทำงาน
                    dtoTransOrderDetail.dbClose();
                }
                catch (Exception ex)
                {
                    // The exception text is shown in the error message.
                    transOK = false;
                    MessageBox.Show("เกิดข้อผิดพลาดขณะบันทึก ! (" + ex.Message + ")", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
            }

            // ---------------
            // จบการทำงาน
            // ---------------

            dbo.dbClose();

            // Both buttons are re-evaluated after either branch, whether it succeeded or failed.
            RTN_test_btAddRow_enable();
            RTN_test_btTransferNow();
        }
        // ----------------------------
        // [Barcode ComboBoxes]
        // ----------------------------

        // --- cboFilterItemType ---
        private void RTN_cboFilterItemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (RTN_SwitchOn_cboFilterItemType_SelectedIndexChanged)
            {
                // The medicine-type filter starts out disabled and is enabled only by one of the
                // tests below.
                bool testMedType = false;

                string itemType = RTN_get_selected_filterItemType();

                DTO_ItemType dtoItemType = new DTO_ItemType();
                dtoItemType.Connection = this.NewDbConnection();
                dtoItemType.dbOpen();

                // Checks whether any item type is flagged as a drug type.
                bool hasMedTypeField = dtoItemType.HasIsDrugTypeRow();

                // For "*" (all types), the medicine filter depends on whether any drug-type row
                // exists. For a specific type, it depends on that type's own flag. An empty
                // selection leaves it disabled.
                if (itemType == "*" && hasMedTypeField)
                {
                    testMedType = true;
                }
                else
                {
                    if (itemType != string.Empty)
                    {
                        if (dtoItemType.GetIsDrugType(itemType))
                        {
                            testMedType = true;
                        }
                    }
                }

                // The connection is closed before the controls change.
                dtoItemType.dbClose();


                // The label and the combo are enabled or disabled together.
                RTN_lbFilterMedType.Enabled = testMedType;
                RTN_cboFilterMedType.Enabled = testMedType;

                // The item conditions are reset after every filter change.
                RTN_reset_item_condition();
            }
        }
        // --- cboFilterMedType ---
        private void RTN_cboFilterMedType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (RTN_SwitchOn_cboFilterMedType_SelectedIndexChanged)
            {
                // Changing the medicine type resets the item conditions too.
                RTN_reset_item_condition();
            }
        }


        // ---------------
        // [Delete Row] ลบรายการโอนสินค้า
        // ---------------

        private void RTN_dgvOrderItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has a RowIndex of -1 and is ignored.
            if (e.RowIndex < 0) return;
            // The column name decides the action. The detail id is read first from the hidden
            // "rtrnOrderDetailId" cell of the clicked row.
            string colName = RTN_dgvOrderItems.Columns[e.ColumnIndex].Name;
            int rtrnOrderDetailId = Convert.ToInt32(RTN_dgvOrderItems["rtrnOrderDetailId", e.RowIndex].Value);

            switch (colName)
            {
                case "delete":

                    string itemCode = RTN_dgvOrderItems["itemCode", e.RowIndex].Value.ToString();

                    // The deletion happens only after the user answers Yes.
                    if (MessageBox.Show("าต้องการลบรายการสินค้ารหัส " + itemCode + " ออกจากใบโอนสินค้าใช่หรือไม่ ?", "ลบรายการโอนสินค้า",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // เรียม DTO
                        NpgsqlConnection cnn = this.NewDbConnection();
                        cnn.Open();
                        // The delete and the recalculation below share this transaction.
                        NpgsqlTransaction trans = cnn.BeginTransaction();

                        DTO_RtrnOrderDetail dtoTransOrderDetail = new DTO_RtrnOrderDetail();
                        dtoTransOrderDetail.Connection = cnn;
                        // This DTO is bound through the Connection property and SetTransaction
                        // rather than SetConnection.
                        dtoTransOrderDetail.SetTransaction(trans);

                        bool transOK = true;

                        try
                        {
                            // The delete targets the single detail id. Fewer than one affected row
                            // counts as failure and skips the recalculation.
                            if (dtoTransOrderDetail.Delete("rtrn_order_detail_id=" + rtrnOrderDetailId.ToString()) < 1)
                                transOK = false;

                            if (transOK)
                            {
                                DTO_RtrnOrder dtoTransOrder = new DTO_RtrnOrder();
                                dtoTransOrder.Connection = cnn;
                                dtoTransOrder.SetTransaction(trans);

                                // A failed recalculation rolls back the delete along with it.
                                if (!dtoTransOrder.ReCalc(RTN_mccOrderNo.Text))
                                    transOK = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            transOK = false;
                            // The error message takes the item code from the second cell of the
                            // clicked row and appends the exception text.
                            MessageBox.Show("ไม่สามารถลบรายการยารหัส " + RTN_dgvOrderItems.Rows[e.RowIndex].Cells[1].Value.ToString() + " ออกจากใบโอนสินค้าได้. (" + ex.Message + ")", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        // Commit or rollback depends only on transOK. The connection is closed
                        // either way.
                        if (transOK) trans.Commit(); else trans.Rollback();
                        cnn.Close();


                        if (transOK)
                        {
                            // After a committed delete, the order items are reloaded, the detail
                            // form returns to new mode and the print button is re-evaluated.
                            RTN_reload_dgvOrderItems();
                            RTN_set_detail_form_mode_new();

                            RTN_test_print_enable();
                        }
                    }

                    break;
            }
        }
        private void RTN_radBarcodeUsed_CheckedChanged(object sender, EventArgs e)
        {
            // With the barcode option on, the autocomplete list is suppressed. The barcode box is
            // focused with its text selected for the next scan.
            if (RTN_radBarcodeUsed.Checked)
            {
                RTN_atc_listBarcode.SuppressAutoComplete = true;
                RTN_atcBarcode.Focus();
                RTN_atcBarcode.SelectAll();
            }
        }
        private void RTN_radBarcodeNoUsed_CheckedChanged(object sender, EventArgs e)
        {
            // With the no-barcode option on, autocomplete is allowed again.
            if (RTN_radBarcodeNoUsed.Checked)
            {
                RTN_atc_listBarcode.SuppressAutoComplete = false;
                RTN_atcBarcode.Focus();
                RTN_atcBarcode.SelectAll();
            }
        }

        // -------------------------
        // [add row]
        // -------------------------
        private void RTN_tbxQty_TextChanged(object sender, EventArgs e)
        {
            // Each text change re-evaluates whether the add-row button is enabled.
            RTN_test_btAddRow_enable();
        }
        private void RTN_tbxQty_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter moves focus to the add-row button.
            if (e.KeyCode == Keys.Return)
            {
                RTN_btAddRow.Focus();
            }
        }


        // -------------------------------------------------------------------------
        // =====
        // แผ่น รับสินค้าคืน (RRC)
        // =====
        // -------------------------------------------------------------------------

        // -------------------------
        // เวลาเลือกใบโอน
        // -------------------------
        private void RRC_dgvRtrnOrder_SelectionChanged(object sender, EventArgs e)
        {
            if (RRC_SwitchOn_dgvRtrnOrder_SelectionChanged)
            {
                // Runs only while the flag is set, so the grid can be loaded without triggering
                // selection handling.
                RRC_dgvRtrnOrder_Select();
            }
        }

        // ---------------
        // [Receive] รับสินค้าเข้า
        // ---------------
        private void RRC_btReceive_Click(object sender, EventArgs e)
        {
            // Any insert that fails or throws makes the whole receipt, master and details
            // together, roll back.
            bool transOK = true;  // ตัวแปรบ่งชี้ความสำเร็จ

            // เรียม Connection
            // ใช้ Connect ตัวเดียวกันกับ dtoTransXXX ทั่วไป
            // และเรียม Transaction
            NpgsqlConnection cnn = this.NewDbConnection();
            cnn.Open();
            // The master, detail and item DTOs all share this transaction.
            NpgsqlTransaction trans = cnn.BeginTransaction();

            DTO_RtrnReceive dbo = new DTO_RtrnReceive();

            // ------------------------
            // เรียม DTO
            // ------------------------
            dbo.SetConnection(cnn, trans);

            DTO_RtrnReceiveDetail detail = new DTO_RtrnReceiveDetail();
            detail.SetConnection(cnn, trans);

            VO_Item voItem = new VO_Item();
            voItem.SetConnection(cnn, trans);

            // ---------
            // ดำเนินการ
            // ---------
            try
            {
                // Master
                // ------

                //posted_date
                string txt_postedDate = RRC_get_selected_postedDate();
                // The text is split on '/' and read as day, month, year in that order. A malformed
                // part makes the DateTime constructor throw, and the catch then rolls back.
                string[] txt_pd = txt_postedDate.Split('/'); //(dd/mm/yyyy)
                int pd_day = UTIL_Data.ToInt32(txt_pd[0]);
                int pd_mon = UTIL_Data.ToInt32(txt_pd[1]);
                int pd_yer = UTIL_Data.ToInt32(txt_pd[2]);
                DateTime postedDate = new DateTime(pd_yer, pd_mon, pd_day);


                // insert order
                dbo.SetValue("rtrn_receive_no", RRC_tbxReceiveNo.Text);
                // The master row copies the selected order's number, source license, count and
                // order user. The receiving user is the current user.
                dbo.SetValue("rtrn_order_no", RRC_get_selected_rtrnOrderNo());
                dbo.SetValue("source_license_id", RRC_get_selected_sourceLicenseId());
                dbo.SetValue("posted_date", postedDate);
                dbo.SetValue("count", RRC_get_selected_count());
                dbo.SetValue("order_user_id", RRC_get_selected_orderUserId());
                dbo.SetValue("recieve_user_id", APP_Config.UserId);
                dbo.SetValue("receive_status", 82);
                // The Insert results are checked, so a failure that returns without throwing also
                // clears transOK and rolls back the receipt.
                if (dbo.Insert() < 1)
                    transOK = false;

                // The loop stops at the first failed detail insert, because transOK is part of its
                // condition.
                for (int index = 0; transOK && index < RRC_dgvReceiveDetail.Rows.Count; index++)
                {

                    //expire_date
                    string txt_expireDate = RRC_dgvReceiveDetail["expireDate", index].Value.ToString();

                    // order detail
                    detail.SetValue("rtrn_receive_no", RRC_tbxReceiveNo.Text);
                    // The detail DTO is reused for every grid row, with its values set again on
                    // each pass.
                    detail.SetValue("item_code", RRC_dgvReceiveDetail["itemCode", index].Value.ToString());
                    // The lot number is stored as an empty string. The manufacturer lot comes from
                    // the grid.
                    detail.SetValue("lot_no", "");
                    detail.SetValue("mfg_lot_no", RRC_dgvReceiveDetail["mfgLotNo", index].Value.ToString());
                    // The expiry is set only when the cell text is non-empty, and is parsed the
                    // same way as the posted date.
                    if (txt_expireDate != string.Empty)
                    {
                        string[] txt_ed = txt_expireDate.Split('/');//(dd/mm/yyyy)
                        int ed_day = UTIL_Data.ToInt32(txt_ed[0]);
                        int ed_mon = UTIL_Data.ToInt32(txt_ed[1]);
                        int ed_yer = UTIL_Data.ToInt32(txt_ed[2]);
                        DateTime expireDate = new DateTime(ed_yer, ed_mon, ed_day);

                        detail.SetValue("expire_date", expireDate);
                    }
                    // Quantity, unit cost and amount are taken from the grid as shown, not
                    // recalculated.
                    detail.SetValue("qty", UTIL_Data.ToDecimal(RRC_dgvReceiveDetail["qty", index].Value));
                    detail.SetValue("unit_id", RRC_dgvReceiveDetail["unitId", index].Value.ToString());
                    detail.SetValue("unit_cost", UTIL_Data.ToDecimal(RRC_dgvReceiveDetail["unitCost", index].Value));
                    detail.SetValue("amount", UTIL_Data.ToDecimal(RRC_dgvReceiveDetail["amount", index].Value));

                    // insert detail
                    if (detail.Insert() < 1)
                        transOK = false;
                }

                // --------
                // จบการทำงาน
                // --------

                if (transOK)
                {
                    // The receipt is committed only when the master and every detail row were
                    // inserted.
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }
            }
            catch
            {
                // Any exception, including a parse failure, rolls back the receipt.
                trans.Rollback();
                transOK = false;
            }

            cnn.Close();

            // Only failure is reported. A successful receipt shows no message.
            if (!transOK)
            {
                MessageBox.Show("เกิดข้อผิดพลาดขณะบันทึก !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // ------------
        // [check]
        // ------------

        private void RRC_imbCheck_Load(object sender, EventArgs e)
        {
            // Loading this control and clicking the link both run the same recheck.
            RRC_RecheckOrder();
        }

        private void RRC_linkCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RRC_RecheckOrder();
        }

        // ------------------------------
        // จัดการราคาสินค้าแบบกลุ่ม ได้แก่ เพิ่่ม/ลดราคาเป็นเปอร์เซ็น/กำหนดราคาขาย
        //
        // ------------------------------

        private void LIF_imbRoundPrice_ImageButtonMouseClick()
        {
            // The dialog is modal. Forms shown with ShowDialog are not disposed when they close,
            // so Dispose is called afterwards.
            form_RoundPrice form = new form_RoundPrice();
            form.ShowDialog();
            form.Dispose();
        }

        // --------------------------------------
        // tab ยกเลิกการแทนที่ล็อตขายล่วงหน้า
        // --------------------------------------

        // ------------
        // [Refresh]
        // ------------
        private void PSM_imbReload_ImageButtonMouseClick()
        {
            // Reloads the pending presale grid from the database.
            PSM_reload_dgvPresalePending();
        }

        // ------------
        // [รายการ]
        // ------------
        private void PSM_dgvPresalePending_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (PSM_SwitchOn_dgvPresalePending_CellContentClick)
            {
                // Only clicks on the "checkReceived" checkbox column are handled.
                string sColName = PSM_dgvPresalePending.Columns[e.ColumnIndex].Name;
                if (sColName == "checkReceived")
                {
                    // A checkbox click is not committed to the cell value by itself. CommitEdit
                    // commits it so the enable test reads the new state.
                    PSM_dgvPresalePending.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    PSM_test_llbNotReplace_enable();
                }
            }
        }
        private void PSM_cbxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // The click handler is paused while every row is set to the header checkbox state. The
            // enable test then runs once at the end.
            PSM_SwitchOn_dgvPresalePending_CellContentClick = false;
            for (int x = 0; x < PSM_dgvPresalePending.Rows.Count; x++)
            {
                PSM_dgvPresalePending["checkReceived", x].Value = PSM_cbxSelectAll.Checked;
            }
            PSM_SwitchOn_dgvPresalePending_CellContentClick = true;
            PSM_test_llbNotReplace_enable();
        }

        // ------------
        // [ยกเลิกแทน]
        // ------------
        private void PSM_llbNotReplace_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Commits a pending checkbox edit before reading whether all rows are selected.
            PSM_dgvPresalePending.CommitEdit(DataGridViewDataErrorContexts.Commit);
            // When all rows are selected, one set-based SQL pair runs instead of per-row
            // statements.
            bool isSelectAll = PSM_dgvPresalePending_isSelectAll();

            // The default button is No (Button2), so pressing Enter does not confirm.
            if (MessageBox.Show("ต้องการยกเลิกการแทนที่ล็อตชั่วคราวด้วยล็อตที่รับเข้า ?" + Environment.NewLine + "(มีผลให้ขณะรับสินค้าเข้าจากการจัดซื้อ โปรแกรมจะไม่แจ้งเตือนว่ามีการขายสินค้ารายการเหล่านี้ไปก่อนการรับเข้าอีก !)", APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                bool transOK = true;

                // เลือก cnn, trans และ dbo
                NpgsqlConnection cnn = this.NewDbConnection();
                cnn.Open();
                // Both statement pairs run in this single transaction.
                NpgsqlTransaction trans = cnn.BeginTransaction();

                DTO_Sal_InvoiceDetail dbo = new DTO_Sal_InvoiceDetail();
                dbo.SetConnection(cnn, trans);

                // Controls whether the grid is reloaded after the transaction ends.
                bool isSomeItemSelected = false;
                try
                {
                    // check select all or not
                    if (isSelectAll)
                    {
                        // exucute on database
                        string rawsql = "UPDATE sal_invoice_detail m SET presale_replace_qty=n.pending_qty "
                            + "FROM " +
                            "   (SELECT a.invoice_detail_id, a.pending_qty " +
                            "   FROM sal_invoice_detail AS a " +
                            "       INNER JOIN inv_lot AS b ON a.lot_no=b.lot_no " +
                            "       INNER JOIN sal_invoice AS c ON a.invoice_no=c.invoice_no " +
                            "   WHERE b.is_presale_lot AND a.pending_qty<>'0' AND c.invoice_status='S') n " +
                            "WHERE (m.invoice_detail_id=n.invoice_detail_id)";

                        // The second statement zeroes pending_qty with the same filter. It must
                        // run after the first: its subquery needs pending_qty<>'0' to find the
                        // same rows, which the copy still needs.
                        string rawsql2 = "UPDATE sal_invoice_detail m SET pending_qty='0' "
                            + "FROM " +
                            "   (SELECT a.invoice_detail_id, a.pending_qty " +
                            "   FROM sal_invoice_detail AS a " +
                            "       INNER JOIN inv_lot AS b ON a.lot_no=b.lot_no " +
                            "       INNER JOIN sal_invoice AS c ON a.invoice_no=c.invoice_no " +
                            "   WHERE b.is_presale_lot AND a.pending_qty<>'0' AND c.invoice_status='S') n " +
                            "WHERE (m.invoice_detail_id=n.invoice_detail_id)";

                        // The first statement copies pending_qty into presale_replace_qty for rows
                        // on presale lots whose invoice status is 'S' and whose pending quantity
                        // is non-zero. The zeroing runs only if this copy succeeded.
                        if (!dbo.Execute(rawsql))
                            transOK = false;

                        if (transOK)
                            if (!dbo.Execute(rawsql2))
                                transOK = false;

                        // The bulk path always counts as a selection, even when no rows matched.
                        isSomeItemSelected = true;
                    }
                    else
                    {
                        for (int x = 0; x < PSM_dgvPresalePending.Rows.Count; x++)
                        {
                            // Only rows whose checkbox is ticked are updated.
                            bool isChecked = (bool)PSM_dgvPresalePending["checkReceived", x].Value;
                            // this item is selected
                            // update this only
                            if (isChecked)
                            {
                                isSomeItemSelected = true;

                                int invoiceDetailId = UTIL_Data.ToInt32(PSM_dgvPresalePending["invoiceDetailId", x].Value);
                                // The same copy-then-zero order is applied to the single invoice
                                // detail id taken from the row.
                                string rawsql = "update sal_invoice_detail set presale_replace_qty=pending_qty where invoice_detail_id=" + invoiceDetailId.ToString();
                                string rawsql2 = "update sal_invoice_detail set pending_qty='0' where invoice_detail_id=" + invoiceDetailId.ToString();

                                // The first failing statement ends the loop, and the transaction
                                // is rolled back below.
                                if (!dbo.Execute(rawsql))
                                {
                                    transOK = false;
                                    break;
                                }

                                if (transOK)
                                    if (!dbo.Execute(rawsql2))
                                    {
                                        transOK = false;
                                        break;
                                    }
                            }
                        }
                    }
                }
                catch
                {
                    // An exception in either path rolls back every update made so far.
                    transOK = false;
                }

                // คงการทำงาน TRANS
                if (transOK)
                {
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }
                // The connection is closed whether the transaction was committed or rolled back.
                cnn.Close();

                // The grid is reloaded whenever something was selected, including after a
                // rollback.
                if (isSomeItemSelected)
                {
                    PSM_reload_dgvPresalePending();
                }
            }
        }

        // --------------------
        // สินค้า
        // --------------------
        private void LIF_imbReload_ImageButtonMouseClick()
        {
            // Reloads the item list in the price grid.
            LIF_reload_dgv_itemlist();
        }
    }
}
