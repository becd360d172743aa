/*
 * Event handlers for a transaction-entry control. They keep linked numeric text boxes consistent
 * for stock adjustment, purchase, conversion and transfer entry, and they post the transaction.
 * Each editable box's TextChanged handler recalculates only when its SwitchOn flag is set and the
 * validation helper accepts the text. It then clears the flags of the boxes it is about to
 * overwrite, writes computed values into them, and sets those flags again, so one edit updates its
 * dependants once without the dependants recalculating back. The adjustment math shares the class
 * fields ohQty, aohQty, aohAmount and aohUnitCost, and four of the six adjustment handlers
 * reassign aohUnitCost. Most handlers end with test_btSave so the Save button follows every edit,
 * and btSave_Click posts through do_transaction, reloads the stock list and raises
 * TransactionPosted.
 */
namespace BradeLix
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// User Interface for transaction control
    /// </summary>
    public partial class CTL_UI_Transaction : CTL_BASE_DB
    {
        #region Adjust/Balance Section
        //---------------------------------------------------------------------
        private void Adj_tbxQty_TextChanged(object sender, EventArgs e)
        {
            // The flag is false while another handler writes this box, so programmatic updates
            // skip the recalculation below.
            if (this.SwitchOn_Adj_tbxQty_TextChanged)
            {
                // TextBoxSignDecimalValidate receives the box and the last accepted value by
                // reference; the recalculation runs only when it returns true.
                if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Adj_tbxQty, ref this.vPrevAdjQty))
                {
                    // Clear the flags of the four boxes this branch overwrites, so writing them
                    // does not start their own handlers and feed values back here. The unit cost
                    // flag stays set because that box is only read.
                    this.SwitchOn_Adj_tbxAmount_TextChanged = false;
                    this.SwitchOn_Adj_tbxQtyBalance_TextChanged = false;
                    this.SwitchOn_Adj_tbxUnitCostBalance_TextChanged = false;
                    this.SwitchOn_Adj_tbxAmountBalance_TextChanged = false;

                    // user end input = adj/src/+quantity -> then change all next
                    decimal d0 = this.get_adj_qty();
                    decimal d1 = this.get_adj_unitCost();
                    // The change amount is quantity times unit cost, rounded to CurrencyDecimal
                    // places; quantity 3 at unit cost 12.50 gives 37.50.
                    decimal d2 = Math.Round(d0 * d1, APP_Config.CurrencyDecimal);
                    this.Adj_tbxAmount.Text = UTIL_Data.ToProperText(d2, APP_Config.CurrencyDecimal);

                    // The running unit cost is re-derived from the running quantity and amount as
                    // they stand after this change: aohQty 10 and aohAmount 100, plus 3 and 37.50,
                    // pass 13 and 137.50 to get_calc_unitCost.
                    this.aohUnitCost = this.get_calc_unitCost(this.aohQty + d0, this.aohAmount + d2);

                    // The new balance quantity is the on-hand quantity plus the signed change, so
                    // a negative entry lowers it: ohQty 10 with change -4 gives 6.
                    decimal d3 = this.ohQty + d0; // previous balance
                    decimal d4 = this.aohUnitCost;
                    // The balance amount uses the freshly derived aohUnitCost rather than the
                    // change's own unit cost, then rounds to currency places.
                    decimal d5 = Math.Round(d3 * d4, APP_Config.CurrencyDecimal);

                    this.Adj_tbxQtyBalance.Text = UTIL_Data.ToProperText(d3, APP_Config.QtyDecimal);
                    this.Adj_tbxUnitCostBalance.Text = UTIL_Data.ToProperText(d4, APP_Config.CurrencyDecimal);
                    this.Adj_tbxAmountBalance.Text = UTIL_Data.ToProperText(d5, APP_Config.CurrencyDecimal);

                    // Flags are restored only after all three balance boxes are written. Restoring
                    // them earlier would let the balance handlers back-solve the change fields
                    // from partly updated text.
                    this.SwitchOn_Adj_tbxAmount_TextChanged = true;
                    this.SwitchOn_Adj_tbxQtyBalance_TextChanged = true;
                    this.SwitchOn_Adj_tbxUnitCostBalance_TextChanged = true;
                    this.SwitchOn_Adj_tbxAmountBalance_TextChanged = true;
                }                
            }

            // This call sits outside the flag check, so the Save state is re-tested even when
            // another handler fills this box.
            this.test_btSave();
        }
        //---------------------------------------------------------------------
        private void Adj_tbxUnitCost_TextChanged(object sender, EventArgs e)
        {
            // Runs when the change unit cost is edited; skipped while a balance handler writes
            // this box.
            if (this.SwitchOn_Adj_tbxUnitCost_TextChanged)
            {
                // Quantity and quantity balance are neither written nor silenced in this branch,
                // because a unit cost edit does not move quantities.
                if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Adj_tbxUnitCost, ref this.vPrevAdjUnitCost))
                {
                    this.SwitchOn_Adj_tbxAmount_TextChanged = false;
                    this.SwitchOn_Adj_tbxUnitCostBalance_TextChanged = false;
                    this.SwitchOn_Adj_tbxAmountBalance_TextChanged = false;

                    // user end input = adj/src/meq+unitCost -> then change all next
                    decimal d0 = this.get_adj_qty();
                    decimal d1 = this.get_adj_unitCost();
                    // Same rule as the quantity handler: the amount is quantity times unit cost at
                    // CurrencyDecimal places.
                    decimal d2 = Math.Round(d0 * d1, APP_Config.CurrencyDecimal);
                    this.Adj_tbxAmount.Text = UTIL_Data.ToProperText(d2, APP_Config.CurrencyDecimal);

                    this.aohUnitCost = this.get_calc_unitCost(this.aohQty + d0, this.aohAmount + d2);

                    // The balance quantity is read back from its box rather than recomputed from
                    // ohQty, since a unit cost edit leaves it unchanged.
                    decimal d3 = this.get_adj_qtyBalance();
                    decimal d4 = this.aohUnitCost;
                    // The balance amount is the unchanged balance quantity valued at the new
                    // running unit cost, rounded to currency places.
                    decimal d5 = Math.Round(d3 * d4, APP_Config.CurrencyDecimal);

                    this.Adj_tbxUnitCostBalance.Text = UTIL_Data.ToProperText(d4, APP_Config.CurrencyDecimal);
                    this.Adj_tbxAmountBalance.Text = UTIL_Data.ToProperText(d5, APP_Config.CurrencyDecimal);

                    this.SwitchOn_Adj_tbxAmount_TextChanged = true;
                    this.SwitchOn_Adj_tbxUnitCostBalance_TextChanged = true;
                    this.SwitchOn_Adj_tbxAmountBalance_TextChanged = true;
                }
            }
        }
        //---------------------------------------------------------------------
        private void Adj_tbxAmount_TextChanged(object sender, EventArgs e)
        {
            // Editing the amount back-solves the unit cost instead of recalculating the amount.
            if (this.SwitchOn_Adj_tbxAmount_TextChanged)
            {   // user end input = adj/dst/meq+amount -> then change all
                if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Adj_tbxAmount, ref this.vPrevAdjAmount))
                {
                    // The unit cost flag is cleared here because this branch writes that box.
                    // Otherwise the unit cost handler would rebuild the amount from the rounded
                    // unit cost and overwrite the typed amount.
                    this.SwitchOn_Adj_tbxUnitCost_TextChanged = false;
                    this.SwitchOn_Adj_tbxUnitCostBalance_TextChanged = false;
                    this.SwitchOn_Adj_tbxAmountBalance_TextChanged = false;

                    decimal d0 = this.get_adj_qty();
                    decimal d1 = this.get_adj_amount();
                    // The change unit cost comes from get_calc_unitCost applied to the change
                    // quantity and the typed amount, shown at CurrencyDecimal places.
                    decimal d2 = this.get_calc_unitCost(d0, d1);
                    this.Adj_tbxUnitCost.Text = UTIL_Data.ToProperText(d2, APP_Config.CurrencyDecimal);

                    // The typed amount, not a recomputed product, is added to aohAmount, so the
                    // running unit cost follows exactly what was entered.
                    this.aohUnitCost = this.get_calc_unitCost(this.aohQty + d0, this.aohAmount + d1);

                    // The balance quantity is read from its box, because an amount edit does not
                    // change quantities.
                    decimal d3 = this.get_adj_qtyBalance();
                    decimal d4 = this.aohUnitCost;
                    decimal d5 = Math.Round(d3 * d4, APP_Config.CurrencyDecimal);

                    this.Adj_tbxAmountBalance.Text = UTIL_Data.ToProperText(d5, APP_Config.CurrencyDecimal);
                    this.Adj_tbxUnitCostBalance.Text = UTIL_Data.ToProperText(d4, APP_Config.CurrencyDecimal);

                    this.SwitchOn_Adj_tbxUnitCost_TextChanged = true;
                    this.SwitchOn_Adj_tbxUnitCostBalance_TextChanged = true;
                    this.SwitchOn_Adj_tbxAmountBalance_TextChanged = true;
                }            
            }

            // As in the quantity handler, the Save state is re-tested whether or not the flag
            // allowed the recalculation.
            this.test_btSave();
        }
        //---------------------------------------------------------------------
        private void Adj_tbxQtyBalance_TextChanged(object sender, EventArgs e)
        {
            // Balance-mode entry: the target balance quantity is typed, and the change fields are
            // solved from it.
            if (this.SwitchOn_Adj_tbxQtyBalance_TextChanged)
            {   // user input end = adj/dst/+quantity -> then change all                
                if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Adj_tbxQtyBalance, ref this.vPrevAdjQtyBalance))
                {
                    // The four boxes written below are silenced; the unit cost balance box is only
                    // read, so its flag is left alone.
                    this.SwitchOn_Adj_tbxQty_TextChanged = false;
                    this.SwitchOn_Adj_tbxUnitCost_TextChanged = false;
                    this.SwitchOn_Adj_tbxAmount_TextChanged = false;
                    this.SwitchOn_Adj_tbxAmountBalance_TextChanged = false;

                    decimal d0 = this.get_adj_qtyBalance();
                    decimal d1 = this.get_adj_unitCostBalance();
                    // The balance amount is the balance quantity times the balance unit cost
                    // currently shown, rounded to currency places.
                    decimal d2 = Math.Round(d0 * d1, APP_Config.CurrencyDecimal);
                    this.Adj_tbxAmountBalance.Text = UTIL_Data.ToProperText(d2, APP_Config.CurrencyDecimal);

                    // The change quantity is the target balance minus the on-hand quantity; a
                    // target of 15 with ohQty 10 gives 5.
                    decimal d3 = d0 - this.ohQty;
                    // The change amount is what the running amount needs so that the running
                    // quantity after the change, valued at the balance unit cost, is reached. With
                    // aohQty 10, aohAmount 100, change 5 and unit cost 12: (10 + 5) × 12 − 100 =
                    // 80. It is not passed through Math.Round.
                    decimal d4 = (this.aohQty + d3) * d1 - this.aohAmount;
                    // The change unit cost is derived from the solved quantity and amount, for
                    // example from 5 and 80.
                    decimal d5 = this.get_calc_unitCost(d3, d4);

                    // aohUnitCost is not reassigned in this handler.
                    this.Adj_tbxQty.Text = UTIL_Data.ToProperText(d3, APP_Config.QtyDecimal);
                    this.Adj_tbxUnitCost.Text = UTIL_Data.ToProperText(d5, APP_Config.CurrencyDecimal);
                    this.Adj_tbxAmount.Text = UTIL_Data.ToProperText(d4, APP_Config.CurrencyDecimal);

                    this.SwitchOn_Adj_tbxQty_TextChanged = true;
                    this.SwitchOn_Adj_tbxUnitCost_TextChanged = true;
                    this.SwitchOn_Adj_tbxAmount_TextChanged = true;
                    this.SwitchOn_Adj_tbxAmountBalance_TextChanged = true;
                }

                // This call sits inside the flag check but outside validation, so it runs for
                // every edit of this box that was not made by another handler.
                this.test_btSave();
            }            
        }
        //---------------------------------------------------------------------
        private void Adj_tbxUnitCostBalance_TextChanged(object sender, EventArgs e)
        {
            // Balance-mode unit cost edit: the typed value becomes the running unit cost directly.
            if (this.SwitchOn_Adj_tbxUnitCostBalance_TextChanged)
            {   // user input end = adj/dst/+unitCost -> then change all
                if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Adj_tbxUnitCostBalance, ref this.vPrevAdjUnitCostBalance))
                {
                    // The three boxes written below are silenced; the quantity and quantity
                    // balance boxes are not touched.
                    this.SwitchOn_Adj_tbxAmountBalance_TextChanged = false;
                    this.SwitchOn_Adj_tbxUnitCost_TextChanged = false;
                    this.SwitchOn_Adj_tbxAmount_TextChanged = false;

                    decimal d0 = this.get_adj_qtyBalance();
                    decimal d1 = this.get_adj_unitCostBalance();
                    decimal d2 = Math.Round(d0 * d1, APP_Config.CurrencyDecimal);
                    this.Adj_tbxAmountBalance.Text = UTIL_Data.ToProperText(d2, APP_Config.CurrencyDecimal);

                    // Unlike the change-mode handlers, the running unit cost is taken from the
                    // entry instead of being derived from aohQty and aohAmount.
                    this.aohUnitCost = d1;

                    decimal d3 = this.get_adj_qty();
                    // The change amount is back-solved so the running stock, revalued at the new
                    // unit cost, matches: aohQty 10, aohAmount 100, change 5 and unit cost 12 give
                    // 80.
                    decimal d4 = (this.aohQty + d3) * this.aohUnitCost - this.aohAmount;
                    // The change unit cost is derived from the current change quantity and the
                    // solved amount.
                    decimal d5 = this.get_calc_unitCost(d3, d4);

                    this.Adj_tbxAmount.Text = UTIL_Data.ToProperText(d4, APP_Config.CurrencyDecimal);
                    this.Adj_tbxUnitCost.Text = UTIL_Data.ToProperText(d5, APP_Config.CurrencyDecimal);

                    this.SwitchOn_Adj_tbxAmountBalance_TextChanged = true;
                    this.SwitchOn_Adj_tbxUnitCost_TextChanged = true;
                    this.SwitchOn_Adj_tbxAmount_TextChanged = true;
                }
                // As in the other balance handlers, the Save state is re-tested for each edit not
                // made by another handler.
                this.test_btSave();
            }
        }
        //---------------------------------------------------------------------
        // user input end = adj/dst/+amount -> then change all
        private void Adj_tbxAmountBalance_TextChanged(object sender, EventArgs e)
        {
            // Balance-mode amount edit: the balance unit cost is back-solved from the balance
            // quantity and this amount.
            if (this.SwitchOn_Adj_tbxAmountBalance_TextChanged)
            {
                // The quantity balance box is neither written nor silenced here; it is only read.
                if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Adj_tbxAmountBalance, ref this.vPrevAdjAmountBalance))
                {
                    this.SwitchOn_Adj_tbxUnitCostBalance_TextChanged = false;
                    this.SwitchOn_Adj_tbxUnitCost_TextChanged = false;
                    this.SwitchOn_Adj_tbxAmount_TextChanged = false;

                    decimal d0 = this.get_adj_qtyBalance();
                    decimal d1 = this.get_adj_amountBalance();
                    // For example, balance quantity 15 and amount 180 are passed to
                    // get_calc_unitCost to get the balance unit cost.
                    decimal d2 = this.get_calc_unitCost(d0, d1);
                    this.Adj_tbxUnitCostBalance.Text = UTIL_Data.ToProperText(d2, APP_Config.CurrencyDecimal);

                    decimal d3 = this.get_adj_qty();
                    // The derived balance unit cost d2 values the running quantity after the
                    // change, and subtracting aohAmount leaves the change amount. aohUnitCost
                    // itself is not assigned in this handler.
                    decimal d4 = (this.aohQty + d3) * d2 - this.aohAmount;
                    decimal d5 = this.get_calc_unitCost(d3, d4);

                    this.Adj_tbxUnitCost.Text = UTIL_Data.ToProperText(d5, APP_Config.CurrencyDecimal);
                    this.Adj_tbxAmount.Text = UTIL_Data.ToProperText(d4, APP_Config.CurrencyDecimal);

                    this.SwitchOn_Adj_tbxUnitCostBalance_TextChanged = true;
                    this.SwitchOn_Adj_tbxUnitCost_TextChanged = true;
                    this.SwitchOn_Adj_tbxAmount_TextChanged = true;
                }

                // The Save state is re-tested for each edit not made by another handler.
                this.test_btSave();
            }
        }
        //---------------------------------------------------------------------
        #endregion

        #region Convert Section
        //---------------------------------------------------------------------
        private void cbxHideZeroOnhand_CheckedChanged(object sender, EventArgs e)
        {
            // The flag lets other code change the checkbox without reloading the stock list.
            if (this.Switch_cbxHideZeroOnhand_CheckedChanged)
            {
                // The no-argument reload is used here, whereas btSave_Click passes lot, unit
                // description and location.
                this.reload_dgvStockList();
            }
        }
        //---------------------------------------------------------------------
        private void Adj_radAdjust_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when a button is unchecked, so only the newly checked
            // button reconfigures the boxes.
            if (this.Adj_radAdjust.Checked)
            {
                // Adjust mode: the change boxes accept input and the balance boxes are disabled
                // and only show computed results, so one trio drives the calculation at a time.
                this.Adj_tbxQty.Enabled = true;
                this.Adj_tbxAmount.Enabled = true;
                this.Adj_tbxUnitCost.Enabled = true;
                this.Adj_tbxQty.Focus();

                this.Adj_tbxQtyBalance.Enabled = false;
                this.Adj_tbxAmountBalance.Enabled = false;
                this.Adj_tbxUnitCostBalance.Enabled = false;                
            }
        }
        //---------------------------------------------------------------------
        private void Adj_radBalance_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Adj_radBalance.Checked)
            {
                // Balance mode is the mirror image: balance boxes accept input, change boxes
                // become computed-only.
                this.Adj_tbxQtyBalance.Enabled = true;
                this.Adj_tbxAmountBalance.Enabled = true;
                this.Adj_tbxUnitCostBalance.Enabled = true;
                this.Adj_tbxQtyBalance.Focus();

                this.Adj_tbxQty.Enabled = false;
                this.Adj_tbxAmount.Enabled = false;
                this.Adj_tbxUnitCost.Enabled = false;                
            }
        }
        //---------------------------------------------------------------------
        private void Cnv_cboTargetUnitId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new DTO and connection are opened for this single lookup and closed right after
            // it.
            DTO_Unit dto = new DTO_Unit();
            dto.Connection = this.NewDbConnection();
            dto.dbOpen();

            // SelectedValue is converted with ToString, so a selected value is expected whenever
            // this handler fires.
            string result = dto.GetUnitDescriptionLocal(this.Cnv_cboTargetUnitId.SelectedValue.ToString());
            
            dto.dbClose();

            // An empty description shows "-" in all three labels; the second label wraps a
            // non-empty description in parentheses.
            this.Cnv_lbTargetUnitDesc.Text = result != String.Empty ? result : "-";
            this.Cnv_lbTargetUnitDesc2.Text = result != String.Empty ? "(" + result + ")" : "-";
            this.Cnv_lbTargetUnitDesc3.Text = result != String.Empty ? result : "-";

            // The conversion result is recalculated only in Convert mode, but the Save state is
            // re-tested in every mode.
            if (this.tType == TransactionType.Convert)
            {
                this.Cnv_calcResult();
            }            

            this.test_btSave();
        }
        //---------------------------------------------------------------------
        private void Cnv_tbxSourceQty_TextChanged(object sender, EventArgs e)
        {
            // Both calls run only when validation accepts the text; rejected input leaves the
            // previous result and Save state as they were.
            if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Cnv_tbxSourceQty, ref this.vPrevCnvSourceQty))            
            {
                this.Cnv_calcResult();
                this.test_btSave();
            }            
        }
        //---------------------------------------------------------------------
        #endregion

        #region Transfer Section
        //---------------------------------------------------------------------
        private void Trn_tbxQty_TextChanged(object sender, EventArgs e)
        {
            // The transfer result and Save state are refreshed only for input the validation
            // helper accepts.
            if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Trn_tbxQty, ref this.vPrevTrnQty))
            {
                this.Trn_calcResult();                
                this.test_btSave();
            }
        }
        //---------------------------------------------------------------------
        private void Trn_mccTargetLoc_TextChanged(object sender, EventArgs e)
        {
            // No numeric validation applies to the location picker, so every text change
            // recalculates the result and re-tests Save.
            this.Trn_calcResult();
            this.test_btSave();
        }
        //---------------------------------------------------------------------
        #endregion

        # region Button Section
        //=====================================================================
        private void Adj_pbxReset_MouseHover(object sender, EventArgs e)
        {
            // The four mouse handlers swap bitmaps for hover, pressed and released looks; MouseUp
            // and MouseLeave both restore the plain image.
            this.Adj_pbxReset.Image = global::BradeLix.Properties.Resources.bt_reset02_up;
        }
        //---------------------------------------------------------------------
        private void Adj_pbxReset_MouseDown(object sender, MouseEventArgs e)
        {
            this.Adj_pbxReset.Image = global::BradeLix.Properties.Resources.bt_reset02_dn;
        }
        //---------------------------------------------------------------------
        private void Adj_pbxReset_MouseUp(object sender, MouseEventArgs e)
        {
            this.Adj_pbxReset.Image = global::BradeLix.Properties.Resources.bt_reset02;
        }
        //---------------------------------------------------------------------
        private void Adj_pbxReset_MouseLeave(object sender, EventArgs e)
        {
            this.Adj_pbxReset.Image = global::BradeLix.Properties.Resources.bt_reset02;
        }
        //---------------------------------------------------------------------
        private void Adj_pbxReset_Click(object sender, EventArgs e)
        {
            // Clicking the reset image clears the adjustment entry through resetAdjustInfo.
            this.resetAdjustInfo();
        }
        //---------------------------------------------------------------------
        private void btSave_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed image shows on MouseDown; MouseUp and MouseLeave both restore the normal
            // one, so the button does not stay pressed after the pointer leaves.
            this.btSave.Image = global::BradeLix.Properties.Resources.bt_save01_;
        }
        //---------------------------------------------------------------------
        private void btSave_MouseUp(object sender, MouseEventArgs e)
	    {
            this.btSave.Image = global::BradeLix.Properties.Resources.bt_save01;
	    }
        //---------------------------------------------------------------------
        private void btSave_MouseLeave(object sender, EventArgs e)
        {
            this.btSave.Image = global::BradeLix.Properties.Resources.bt_save01;
        }
        //---------------------------------------------------------------------
        private void btSave_Click(object sender, EventArgs e)
        {
            // do_transaction reports success as a bool; the stock list is reloaded and listeners
            // are notified only when it succeeds.
            if (this.do_transaction())
            {
                // reload stock lot list
                this.reload_dgvStockList(this.get_lot_no(), this.get_unit_desc(), this.get_loc_id());
                // Success message telling the user the data has been saved.
                this.ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";

                // raise event
                TransactionPostedArgs arg = new TransactionPostedArgs(this.get_item_code());
                // The event is null when nothing has subscribed, so it is checked before raising;
                // subscribers receive the item code of the posted transaction.
                if (this.TransactionPosted != null) this.TransactionPosted(arg);               
            }
            else
            {
                // Failure message saying an error occurred and the data was not saved.
                this.ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
            }

            // ShowText runs in both branches, after the status text has been set.
            this.ctlStatusBox.ShowText();
        }
        //=====================================================================
        #endregion

        #region Purchase Section
        //---------------------------------------------------------------------
        private void AdjPur_radOwner1_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked radio button acts, so switching owner runs
            // AdjPur_ownerTypeChange and test_btSave once instead of once per button.
            if (this.AdjPur_radOwner1.Checked)
            {
                this.AdjPur_ownerTypeChange();
                this.test_btSave();
            }
        }
        //---------------------------------------------------------------------
        private void AdjPur_radOwner2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.AdjPur_radOwner2.Checked)
            {
                this.AdjPur_ownerTypeChange();
                this.test_btSave();
            }
        }
        //---------------------------------------------------------------------        
        private void radBE_CheckedChanged(object sender, EventArgs e)
        {
            // The flag lets code set the era buttons without saving the era or reloading the
            // reference date.
            if (this.SwitchOn_radBE_CheckedChanged)
            {
                if (this.radBE.Checked)
                {
                    // The era is saved before ReloadEraReferDate runs; the Christian era handler
                    // uses the same order.
                    this.saveExpireDateEra(Era.BuddhistEra);
                    this.ReloadEraReferDate();
                }
            }

        }
        //---------------------------------------------------------------------
        private void radAD_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radAD_CheckedChanged)
            {
                if (this.radAD.Checked)
                {
                    this.saveExpireDateEra(Era.ChristianEra);
                    this.ReloadEraReferDate();
                }
            }
        }
        //---------------------------------------------------------------------
        private void mtbExpireDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.SwitchOn_mtbExpireDate_Validating)
            {
                // A box still holding expireDateBlankText counts as no expiry date and is not
                // parsed.
                if (this.mtbExpireDate.Text != this.expireDateBlankText)
                {
                    DateTime theDate;
                    // The parse culture follows expireDateEra: Buddhist era selects en-GB, and any
                    // other era selects th-TH.
                    CultureInfo theEra = new CultureInfo((this.expireDateEra == Era.BuddhistEra) ? "en-GB" : "th-TH");

                    // The text must match dd/MM/yyyy exactly in that culture, so an impossible day
                    // or month fails the parse.
                    if (!DateTime.TryParseExact(this.mtbExpireDate.Text, "dd/MM/yyyy", theEra, DateTimeStyles.None, out theDate))
                    {
                        MessageBox.Show("วันที่ (" + this.mtbExpireDate.Text + ") ไม่ถูกต้อง !",
                            APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Setting Cancel keeps focus in the date box until a parsable date or the
                        // blank text is present.
                        e.Cancel = true;
                    }
                }
            }
        }
        //---------------------------------------------------------------------
        private void pbxClearExpireDate_MouseDown(object sender, MouseEventArgs e)
        {
            // The eraser image follows the same pressed and released swap as the Save button.
            this.pbxClearExpireDate.Image = global::BradeLix.Properties.Resources.bt_eraser01_;
        }
        //---------------------------------------------------------------------
        private void pbxClearExpireDate_MouseUp(object sender, MouseEventArgs e)
        {
            this.pbxClearExpireDate.Image = global::BradeLix.Properties.Resources.bt_eraser01;
        }
        //---------------------------------------------------------------------
        private void pbxClearExpireDate_MouseLeave(object sender, EventArgs e)
        {
            this.pbxClearExpireDate.Image = global::BradeLix.Properties.Resources.bt_eraser01;
        }
        //---------------------------------------------------------------------
        private void pbxClearExpireDate_Click(object sender, EventArgs e)
        {
            // The validating flag is off while the blank text is written and is turned back on
            // immediately afterwards.
            this.SwitchOn_mtbExpireDate_Validating = false;
            this.mtbExpireDate.Text = this.expireDateBlankText;
            this.SwitchOn_mtbExpireDate_Validating = true;
            // Focus returns to the date box with the caret at the start, ready for a new entry.
            this.mtbExpireDate.Focus();
            this.mtbExpireDate.Select(0, 0);
        }
        //---------------------------------------------------------------------
        private void tbxRefNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus through the header fields: tbxRefNo and dtpTDate both lead to
            // tbxLotNo, then tbxMfgLotNo, then the expiry date.
            if (e.KeyCode == Keys.Enter)
            {
                this.tbxLotNo.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void dtpTDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.tbxLotNo.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void tbxLotNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.tbxMfgLotNo.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void tbxMfgLotNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.mtbExpireDate.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void mtbExpireDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // From the expiry date, Enter moves on only when cboUnitId is visible; otherwise
                // focus stays put.
                if (this.cboUnitId.Visible) this.cboUnitId.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Adj_tbxQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Change-mode Enter chain: quantity, unit cost, amount, target location, then the
                // Save button.
                this.Adj_tbxUnitCost.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Adj_tbxQty_Leave(object sender, EventArgs e)
        {
            // On leave, the text is replaced by the parsed value's ToString. This raises
            // TextChanged, so when the flag is set the dependent boxes are recalculated from the
            // normalized value.
            this.Adj_tbxQty.Text = this.get_adj_qty().ToString();
        }
        //---------------------------------------------------------------------
        private void Adj_tbxUnitCost_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Adj_tbxAmount.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Adj_tbxAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Adj_mccTargetLoc.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Adj_tbxQtyBalance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Balance-mode Enter chain: quantity balance, unit cost balance, amount balance,
                // then the same target location box used in change mode.
                this.Adj_tbxUnitCostBalance.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Adj_tbxUnitCostBalance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Adj_tbxAmountBalance.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Adj_tbxAmountBalance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Adj_mccTargetLoc.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Adj_mccTargetLoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.btSave.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Adj_tbxQtyBalance_Leave(object sender, EventArgs e)
        {
            // The same normalize-on-leave rule applies to every adjustment and purchase box below.
            this.Adj_tbxQtyBalance.Text = this.get_adj_qtyBalance().ToString();
        }
        //---------------------------------------------------------------------
        private void Adj_tbxUnitCost_Leave(object sender, EventArgs e)
        {
            this.Adj_tbxUnitCost.Text = this.get_adj_unitCost().ToString();            
        }
        //---------------------------------------------------------------------
        private void Adj_tbxUnitCostBalance_Leave(object sender, EventArgs e)
        {
            this.Adj_tbxUnitCostBalance.Text = this.get_adj_unitCostBalance().ToString();
        }
        //---------------------------------------------------------------------
        private void Adj_tbxAmount_Leave(object sender, EventArgs e)
        {
            this.Adj_tbxAmount.Text = this.get_adj_amount().ToString();
        }
        //---------------------------------------------------------------------
        private void Adj_tbxAmountBalance_Leave(object sender, EventArgs e)
        {
            this.Adj_tbxAmountBalance.Text = this.get_adj_amountBalance().ToString();
        }
        //---------------------------------------------------------------------
        private void Pur_tbxQty_TextChanged(object sender, EventArgs e)
        {
            // Purchase handlers follow the same flag pattern; the VAT amount box has no flag used
            // here and is simply written.
            if (this.SwitchOn_Pur_tbxQty_TextChanged)
            {
                if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Pur_tbxQty, ref this.vPrevPurQty))
                {
                    this.SwitchOn_Pur_tbxAmount_TextChanged = false;
                    this.SwitchOn_Pur_tbxNetAmount_TextChanged = false;

                    decimal d0 = this.get_pur_qty();
                    decimal d1 = this.get_pur_unitCost();
                    // The amount is quantity times unit cost, rounded to currency places: 4 × 25
                    // gives 100.00.
                    decimal d2 = Math.Round(d0 * d1, APP_Config.CurrencyDecimal);
                    this.Pur_tbxAmount.Text = UTIL_Data.ToProperText(d2, APP_Config.CurrencyDecimal);

                    decimal d3 = this.get_pur_vat_rate();
                    // VAT is the amount times the rate as a percentage, rounded: 100.00 at rate 7
                    // gives 7.00.
                    decimal d4 = Math.Round(d2 * (d3 / 100), APP_Config.CurrencyDecimal);
                    this.Pur_tbxVatAmount.Text = UTIL_Data.ToProperText(d4, APP_Config.CurrencyDecimal);

                    // Net is the sum of the two rounded values, 107.00 in this example, so it
                    // always equals amount plus VAT.
                    decimal d5 = d2 + d4;
                    this.Pur_tbxNetAmount.Text = UTIL_Data.ToProperText(d5, APP_Config.CurrencyDecimal);

                    this.SwitchOn_Pur_tbxNetAmount_TextChanged = true;
                    this.SwitchOn_Pur_tbxAmount_TextChanged = true;
                }
            }

            // The Save state is re-tested even when the flag skipped the recalculation.
            this.test_btSave();
        }
        //---------------------------------------------------------------------
        private void Pur_tbxQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Pur_tbxUnitCost.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Pur_tbxQty_Leave(object sender, EventArgs e)
        {
            this.Pur_tbxQty.Text = this.get_pur_qty().ToString();
        }
        //---------------------------------------------------------------------        
        private void Pur_tbxUnitCost_TextChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_Pur_tbxUnitCost_TextChanged)
            {
                // Same calculation as the quantity handler, triggered from the unit cost box.
                if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Pur_tbxUnitCost, ref this.vPrevPurUnitCost))
                {
                    this.SwitchOn_Pur_tbxAmount_TextChanged = false;
                    this.SwitchOn_Pur_tbxNetAmount_TextChanged = false;

                    decimal d0 = this.get_pur_qty();
                    decimal d1 = this.get_pur_unitCost();
                    decimal d2 = Math.Round(d0 * d1, APP_Config.CurrencyDecimal);
                    this.Pur_tbxAmount.Text = UTIL_Data.ToProperText(d2, APP_Config.CurrencyDecimal);

                    decimal d3 = this.get_pur_vat_rate();
                    decimal d4 = Math.Round(d2 * (d3 / 100), APP_Config.CurrencyDecimal);
                    this.Pur_tbxVatAmount.Text = UTIL_Data.ToProperText(d4, APP_Config.CurrencyDecimal);

                    decimal d5 = d2 + d4;
                    this.Pur_tbxNetAmount.Text = UTIL_Data.ToProperText(d5, APP_Config.CurrencyDecimal);

                    this.SwitchOn_Pur_tbxNetAmount_TextChanged = true;
                    this.SwitchOn_Pur_tbxAmount_TextChanged = true;
                }
            }
        }
        //---------------------------------------------------------------------
        private void Pur_tbxUnitCost_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Pur_tbxAmount.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Pur_tbxUnitCost_Leave(object sender, EventArgs e)
        {
            this.Pur_tbxUnitCost.Text = this.get_pur_unitCost().ToString();
        }
        //---------------------------------------------------------------------
        private void Pur_tbxAmount_TextChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_Pur_tbxAmount_TextChanged)
            {
                if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Pur_tbxAmount, ref this.vPrevPurAmount))
                {
                    // Typing an amount back-solves the unit cost, while VAT and net come from the
                    // typed amount.
                    this.SwitchOn_Pur_tbxUnitCost_TextChanged = false;
                    this.SwitchOn_Pur_tbxNetAmount_TextChanged = false;

                    decimal d0 = this.get_pur_qty();
                    decimal d1 = this.get_pur_amount();
                    // For example, quantity 4 and amount 100 are passed to get_calc_unitCost.
                    decimal d2 = this.get_calc_unitCost(d0, d1);
                    this.Pur_tbxUnitCost.Text = UTIL_Data.ToProperText(d2, APP_Config.CurrencyDecimal);

                    decimal d3 = this.get_pur_vat_rate();
                    // VAT uses the typed amount d1, not a recomputed quantity times unit cost.
                    decimal d4 = Math.Round(d1 * (d3 / 100), APP_Config.CurrencyDecimal);
                    this.Pur_tbxVatAmount.Text = UTIL_Data.ToProperText(d4, APP_Config.CurrencyDecimal);

                    // Net amount is the typed amount plus its rounded VAT.
                    decimal d5 = d1 + d4;
                    this.Pur_tbxNetAmount.Text = UTIL_Data.ToProperText(d5, APP_Config.CurrencyDecimal);

                    this.SwitchOn_Pur_tbxNetAmount_TextChanged = true;
                    this.SwitchOn_Pur_tbxUnitCost_TextChanged = true;
                }
            }

            this.test_btSave();
        }
        //---------------------------------------------------------------------
        private void Pur_tbxAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Pur_tbxVatRate.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Pur_tbxAmount_Leave(object sender, EventArgs e)
        {
            this.Pur_tbxAmount.Text = this.get_pur_amount().ToString();
        }
        //---------------------------------------------------------------------       
        private void Pur_tbxVatRate_TextChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_Pur_tbxVatRate_TextChanged)
            {
                if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Pur_tbxVatRate, ref this.vPrevPurVatRate))
                {
                    // Only net amount is silenced, because a rate change rewrites VAT and net and
                    // leaves amount and unit cost alone.
                    this.SwitchOn_Pur_tbxNetAmount_TextChanged = false;

                    decimal d0 = this.get_pur_amount();
                    decimal d1 = this.get_pur_vat_rate();
                    // For example, amount 200 at rate 10 gives VAT 20.00 and net 220.00.
                    decimal d2 = Math.Round(d0 * (d1 / 100), APP_Config.CurrencyDecimal);
                    this.Pur_tbxVatAmount.Text = UTIL_Data.ToProperText(d2, APP_Config.CurrencyDecimal);

                    decimal d3 = d0 + d2;
                    this.Pur_tbxNetAmount.Text = UTIL_Data.ToProperText(d3, APP_Config.CurrencyDecimal);

                    this.SwitchOn_Pur_tbxNetAmount_TextChanged = true;
                }
            }
        }
        //---------------------------------------------------------------------
        private void Pur_tbxVatRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Pur_tbxNetAmount.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Pur_tbxVatRate_Leave(object sender, EventArgs e)
        {
            this.Pur_tbxVatRate.Text = this.get_pur_vat_rate().ToString();
        }
        //---------------------------------------------------------------------
        private void Pur_tbxNetAmount_TextChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_Pur_tbxNetAmount_TextChanged)
            {
                if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref this.Pur_tbxNetAmount, ref this.vPrevPurNetAmount))
                {
                    // A net entry is split into amount and VAT; the amount box is silenced, so the
                    // unit cost is not re-derived from the new amount.
                    this.SwitchOn_Pur_tbxAmount_TextChanged = false;

                    decimal d0 = this.get_pur_net_amount();
                    decimal d1 = this.get_pur_vat_rate();

                    // The pre-VAT amount is net divided by (1 + rate/100), rounded: 100 at rate 7
                    // gives 100 / 1.07 = 93.457…, which becomes 93.46.
                    decimal d2 = Math.Round(d0 / (1 + (d1 / 100)), APP_Config.CurrencyDecimal);                    
                    // VAT is taken as the remainder rather than computed from the rate, so amount
                    // plus VAT equals the net entered: 100 − 93.46 = 6.54.
                    decimal d3 = d0 - d2;                   

                    this.Pur_tbxAmount.Text = UTIL_Data.ToProperText(d2, APP_Config.CurrencyDecimal);
                    this.Pur_tbxVatAmount.Text = UTIL_Data.ToProperText(d3, APP_Config.CurrencyDecimal);

                    this.SwitchOn_Pur_tbxAmount_TextChanged = true;
                }
            }
        }
        //---------------------------------------------------------------------
        private void Pur_tbxNetAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Pur_mccTargetLoc.Focus();
            }
        }
        //---------------------------------------------------------------------
        private void Pur_tbxNetAmount_Leave(object sender, EventArgs e)
        {
            this.Pur_tbxNetAmount.Text = this.get_pur_net_amount().ToString();
        }
        //---------------------------------------------------------------------
        private void Pur_tbxVatRate_DoubleClick(object sender, EventArgs e)
        {
            // A new DTO and connection are opened just to read the shop VAT rate and closed after
            // it is written.
            DTO_Shop dto = new DTO_Shop();
            dto.Connection = this.NewDbConnection();
            dto.dbOpen();
            // Writing the shop rate into the box raises TextChanged, which recalculates VAT and
            // net when that flag is set.
            this.Pur_tbxVatRate.Text = dto.GetVatRate().ToString();
            dto.dbClose();
        }
        //---------------------------------------------------------------------
        private void btPurHistory_Click(object sender, EventArgs e)
        {
            // The history dialog receives the selected vendor id and the item code.
            form_PurchaseHistory PurHis = new form_PurchaseHistory(this.get_pur_vendor_id(), this.get_item_code());
            
            // The dialog is positioned from this control's great-grandparent and grandparent, so
            // the control must sit at least three levels deep.
            Control pPanel = this.Parent.Parent.Parent;
            Control p = this.Parent.Parent;
            
            // x is the great-grandparent's right edge minus the dialog width minus 10, so right
            // edge 900 and width 400 give 490; y is 2 below the grandparent's top.
            int x = pPanel.Right - PurHis.Width - 10;
            int y = p.Top + 2;
            
            PurHis.Location = new System.Drawing.Point(x, y);
            PurHis.ShowDialog();            
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here.
            PurHis.Dispose();
        }
        //---------------------------------------------------------------------
        private void atcItemCode_TextChanged(object sender, EventArgs e)
        {
            // Re-tests the purchase history button each time the item code text changes.
            this.test_btPurHistory();
        }

        private void atcItemCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking Enter as handled stops the control from processing that key character; the
            // trade name, generic name and barcode boxes do the same.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        private void atcTradeName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        private void atcGenericName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        private void atcBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }
        //---------------------------------------------------------------------
        private void AdjPur_atcVendorName_Enter(object sender, EventArgs e)
        {
            // The vendor name tip is visible only while the vendor box has focus.
            this.AdjPur_lbTipVendorName.Visible = true;
        }
        //---------------------------------------------------------------------
        private void AdjPur_atcVendorName_Leave(object sender, EventArgs e)
        {
            this.AdjPur_lbTipVendorName.Visible = false;
        }      
        //=====================================================================
        #endregion

        #region Dispose
        //---------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose call, not from a
            // finalizer, and the base class always gets its own Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
