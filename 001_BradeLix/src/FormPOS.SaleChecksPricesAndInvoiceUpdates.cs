/*
 * Validates and fills the sale-entry part of the point-of-sale form. It checks the customer,
 * location and line being added, and sets the add-row, record and print buttons. It fills default
 * prices by customer type or quantity tier, warns when a price falls below lot cost, shows stock
 * on hand and the product photo, and writes single fields of the current invoice back to the
 * database. Each database step creates a fresh data object, gives it its own connection from
 * NewDbConnection, opens it and, on the normal path, closes it before returning. Button states and
 * price choices are mirrored into arrays indexed by SAL_pageNumber, so each page of the form keeps
 * its own copy. After a nonzero price is filled, the price setters run the loss-sale check, and
 * the edit path reloads a saved detail line before handing off to SAL_select_item.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        #region Auto generated variables
        #endregion
        //====================================================================
        //form mccCustomerId's event handlers
        //====================================================================
        private bool SAL_test_mccCustomerId()
        {
            // Returns true only when the box has text and the customer lookup finds the id; both
            // failure branches leave it false and mark the field with a colored background and an
            // explanatory tooltip.
            bool result = false;

            //set text colors
            Color blackText = Color.Black;
            //set background colors
            Color whiteBackground = Color.White;
            Color yellowBackground = Color.Yellow;
            Color redBackground = Color.Red;

            // An empty box counts as not specified and skips the database entirely; that branch
            // only sets the background, so the text color keeps whatever an earlier call left.
            if (SAL_mccCustomerId.Text != String.Empty)
            {
                DTO_Customer tempDTO = new DTO_Customer();
                tempDTO.Connection = NewDbConnection();
                tempDTO.dbOpen();

                // The id passed to the lookup comes from SAL_get_customer_id, not directly from
                // the Text property tested above.
                if (tempDTO.CustomerExists(SAL_get_customer_id()))
                {
                    SAL_mccCustomerId.ForeColor = blackText;
                    SAL_mccCustomerId.BackColor = whiteBackground;

                    // Clearing the tooltip removes any error message left by an earlier failed
                    // check.
                    toolTip1.SetToolTip(SAL_mccCustomerId, "");

                    result = true;
                }
                else
                {
                    //account doesn't exist
                    SAL_mccCustomerId.ForeColor = yellowBackground;
                    // Unknown id: yellow text on red, with a tooltip saying the customer code is
                    // not valid.
                    SAL_mccCustomerId.BackColor = redBackground;

                    toolTip1.SetToolTip(SAL_mccCustomerId, "รหัสลูกค้าไม่ถูกต้อง");
                }

                // The connection is closed in both the found and not-found branches.
                tempDTO.dbClose();
            }
            else
            {
                //customer is not specified
                SAL_mccCustomerId.BackColor = redBackground;
                // The tooltip tells the user no customer code has been entered yet.
                toolTip1.SetToolTip(SAL_mccCustomerId, "ยังไม่ระบุรหัสลูกค้า");
            }

            return result;
        }
        //====================================================================
        private bool SAL_test_mccLoc()
        {
            // Same shape as the customer check but for the storage location; the failure
            // background here is LightCoral rather than Red.
            bool result = false;

            //set text colors
            Color blackText = Color.Black;
            //set background colors
            Color whiteBackground = Color.White;
            Color yellowBackground = Color.Yellow;
            Color redBackground = Color.LightCoral;

            if (SAL_mccLoc.Text != String.Empty)
            {
                DTO_Location tempDTO = new DTO_Location();
                tempDTO.Connection = NewDbConnection();
                tempDTO.dbOpen();

                // The location id for the lookup comes from SAL_get_loc_id.
                if (tempDTO.LocationExists(SAL_get_loc_id()))
                {
                    SAL_mccLoc.ForeColor = blackText;
                    SAL_mccLoc.BackColor = whiteBackground;

                    toolTip1.SetToolTip(SAL_mccLoc, "");

                    result = true;
                }
                else
                {
                    //location doesn't exist
                    SAL_mccLoc.ForeColor = yellowBackground;
                    SAL_mccLoc.BackColor = redBackground;

                    // The tooltip says the storage location is not valid.
                    toolTip1.SetToolTip(SAL_mccLoc, "ที่เก็บไม่ถูกต้อง");
                }

                tempDTO.dbClose();
            }
            else
            {
                //location is not specified
                SAL_mccLoc.BackColor = redBackground;
                // The tooltip says no storage location has been entered yet.
                toolTip1.SetToolTip(SAL_mccLoc, "ยังไม่ระบุที่เก็บ");
            }

            return result;
        }
        //====================================================================

        private bool SAL_is_addrow_valid(bool testOnForm)
        {
            // Starts true and every later check can only clear it. The checks are not
            // short-circuited, so the customer and location tests still run and recolor their
            // fields even after an earlier test has failed.
            bool result = true;

            // A line cannot be added without an invoice number.
            if (SAL_get_invoice_no() == String.Empty) result = false;
            if (!SAL_test_mccCustomerId()) result = false;

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();

            //test itemCode and status of item
            FindItemResult searchResult = dtoItem.FindItem(SAL_atcItemCode.Text);

            // Only an active item passes. A suspended item adds a message to SAL_tempErrMsg with
            // += rather than =, so text accumulates across calls; any other result fails without a
            // message.
            switch (searchResult)
            {
                case FindItemResult.FoundActive:
                    /* Pass */
                    break;
                case FindItemResult.FoundNonActive:
                    SAL_tempErrMsg += "สินค้า '" + SAL_atcItemCode.Text + "' ถูกระงับการใช้แล้ว ไม่สามารถจำหน่ายได้";
                    result = false;
                    break;
                default:
                    result = false;
                    break;
            }
            dtoItem.dbClose();

            // With testOnForm false the location, unit and stock checks are skipped, and the row
            // is judged only on invoice, customer, item and quantity.
            if (testOnForm)
            {
                if (!SAL_test_mccLoc()) result = false;
                // If units exist but none is selected, the first one is selected as a side effect;
                // an empty unit list makes the row invalid.
                if (SAL_cboUnit.Items.Count > 0)
                {
                    if(SAL_cboUnit.SelectedValue == null) SAL_cboUnit.SelectedIndex = 0;
                }
                else
                {
                    result = false;
                }
                // Only parent items are held to available stock: quantity 12 against 10 available
                // fails, 10 against 10 passes.
                if (SAL_fvmIsParentItem[SAL_pageNumber])
                {
                    if (SAL_get_qty() > SAL_get_avail()) result = false;
                }
            }
            // A quantity of exactly zero always fails, whatever testOnForm is; a negative quantity
            // is not rejected by this test.
            if (UTIL_Data.ToDecimal(SAL_tbxQty.Text) == 0) result = false;
            return result;
        }
        //====================================================================
        private void SAL_test_addrow_button() //formerly -->> SAL_test_btAddRow
        {
            // Runs the full form check and stores the result in the per-page array, so the page
            // keeps its own button state.
            SAL_btRecordRow.Enabled = SAL_is_addrow_valid(true);
            SAL_enbButtonRecordRow[SAL_pageNumber] = SAL_btRecordRow.Enabled;
        }
        //====================================================================
        public void SAL_test_saleRecord_enable()
        {
            //when test clicking bt Sale Record
            //we will asumption true first
            //then we will pick up valid condition to test
            //at the last if any test is false
            //the asumption variable will mark false
            //otherwise, bt Sale Record will be test as 'enable'
            bool enbSaleRecord = true;

            // Print starts disabled; only the branches below can turn it back on.
            SAL_btPrint.Enabled = false;
            //[1]no invoice
            if (SAL_invoiceInputMode[SAL_pageNumber] == 0) enbSaleRecord = false;

            //[2]no sale detail
            if (!(SAL_dgvSaleDetail.Rows.Count > 0)) enbSaleRecord = false;

            //------------------------------
            //finally test tempEnbSaleRecord
            if (enbSaleRecord)
            {
                // The invoice and config connections are opened only after both cheap in-memory
                // checks have passed.
                DTO_Sal_Invoice dtoInvoice = new DTO_Sal_Invoice();
                dtoInvoice.Connection = NewDbConnection();
                dtoInvoice.dbOpen();

                DTO_Sys_Config dtoSysConfig = new DTO_Sys_Config();
                dtoSysConfig.Connection = NewDbConnection();
                dtoSysConfig.dbOpen();

                // Status is compared case-insensitively with "S". Such an invoice hides and
                // disables the record button, enables print and shows the posted marker picture.
                if (dtoInvoice.GetInvoiceStatus(SAL_get_invoice_no()).ToUpper() == "S")
                {
                    SAL_btSaleRecord.Visible = false;
                    SAL_btSaleRecord.Enabled = false;

                    SAL_btPrint.Enabled = true;

                    SAL_pbxPostAlready.Visible = true;
                }
                else
                {
                    //--------------------
                    //bt Sale Record
                    SAL_btSaleRecord.Visible = true;
                    // Otherwise recording is allowed; print is enabled only when the
                    // salePostBeforePrintReceipt option is off, so with it on the invoice must be
                    // recorded first.
                    SAL_btSaleRecord.Enabled = true;

                    //--------------------
                    //bt Print
                    if (!dtoSysConfig.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_salePostBeforePrintReceipt))
                    {
                        //DB : system option = print first anytime
                        SAL_btPrint.Enabled = true;
                    }

                    // The posted marker is hidden for an invoice whose status is not "S".
                    SAL_pbxPostAlready.Visible = false;
                }

                dtoSysConfig.dbClose();
                dtoInvoice.dbClose();
            }
            else
            {
                // With no invoice or no detail rows the record button stays visible but disabled,
                // and print stays off from the reset above.
                SAL_btSaleRecord.Visible = true;
                SAL_btSaleRecord.Enabled = false;

                SAL_pbxPostAlready.Visible = false;
            }

            // Both final button states are copied into the per-page arrays.
            SAL_enbButtonSaleRecord[SAL_pageNumber] = SAL_btSaleRecord.Enabled;
            SAL_enbButtonPrint[SAL_pageNumber] = SAL_btPrint.Enabled;
        }
        //====================================================================
        private void SAL_set_tbxUnitPrice_color(int selectedPriceMode)
        {
            // Only mode 2 (labelled lot price) shows blue; modes 0 and 1 and any other value show
            // navy.
            switch (selectedPriceMode)
            {
                case 0://MemberType
                    SAL_tbxUnitPrice.ForeColor = Color.Navy;
                    break;
                case 1://QtyBreak
                    SAL_tbxUnitPrice.ForeColor = Color.Navy;
                    break;
                case 2://LotPrice
                    SAL_tbxUnitPrice.ForeColor = Color.Blue;
                    break;
                default:
                    SAL_tbxUnitPrice.ForeColor = Color.Navy;
                    break;
            }
        }
        //====================================================================
        bool SAL_setTo_default_unitPrice_by_customerType
            (string itemCode, string lotNo, string unitId)
        {
            // Returns true also when item code or unit is empty, even though nothing is filled; it
            // is false only when an exception escapes the work inside the try.
            bool result = true;

            if (itemCode != String.Empty && unitId != String.Empty)
            {
                try
                {
                    VO_Sale voSale = new VO_Sale();
                    voSale.Connection = this.NewDbConnection();
                    voSale.dbOpen();

                    DTO_Unit dtoUnit = new DTO_Unit();
                    dtoUnit.Connection = NewDbConnection();
                    dtoUnit.dbOpen();

                    // The default price is looked up for the customer type stored for the current
                    // page, with the given item, lot and unit.
                    UnitPriceByCustomerTypeInfo defaultBaseMemberType =
                        voSale.GetDefaultUnitPriceByCustomerType(SAL_memCustomerType[SAL_pageNumber], itemCode, lotNo, unitId);

                    // The color is chosen from the price mode stored before this call; the mode
                    // from the new lookup is only saved a few lines below.
                    SAL_set_tbxUnitPrice_color(SAL_memSelectedPriceMode[SAL_pageNumber]);
                    // The price is formatted to APP_Config.CurrencyDecimal places and also saved
                    // as the page's unit-price text.
                    string temp = UTIL_Data.ToProperText(defaultBaseMemberType.UnitPrice,
                        APP_Config.CurrencyDecimal,
                        false,
                        true);
                    SAL_tbxUnitPrice.Text = temp;

                    //add price mode to SO_Memory
                    SAL_fvmUnitPrice[SAL_pageNumber] = SAL_tbxUnitPrice.Text;
                    // Records where the chosen price came from: the page's customer type, a
                    // minimum quantity of 0 and the price mode returned by the lookup.
                    SAL_memSelectedPriceCustomerType[SAL_pageNumber] = SAL_memCustomerType[SAL_pageNumber];
                    SAL_memSelectedPriceMinQty[SAL_pageNumber] = 0;
                    SAL_memSelectedPriceMode[SAL_pageNumber] = defaultBaseMemberType.PriceMode;

                    // A zero price means none is defined for this customer type and unit. The
                    // warning names the customer, item, type and unit description, and the
                    // loss-sale check runs only for a nonzero price.
                    if (defaultBaseMemberType.UnitPrice == 0)
                    {
                        //alert when no price is set for this member type
                        string alertMsg = @"ลูกค้ารหัส '" + SAL_get_customer_id()
                            + @"' ถูกกำหนดให้ใช้ราคาตามประเภทลูกค้า ขณะที่สินค้ารหัส '" + itemCode
                            + @"' ยังไม่มีการกำหนดราคาสำหรับลูกค้าประเภท '" + SAL_memCustomerType[SAL_pageNumber]
                            + "' ในหน่วยนับ " + dtoUnit.GetUnitDescriptionLocal(unitId);
                        //check if there is may be price in quantity config
                        ItemLevelPriceInfo ilpInfo
                            = voSale.GetDefaultPriceByQuantity(itemCode, unitId, SAL_get_qty());
                        // The quantity-tier total is level amount plus exceed amount, e.g. 80 + 15
                        // = 95, added to the warning with 2 decimals only when positive.
                        decimal calAmount = ilpInfo.ItemLevelAmount + ilpInfo.ExceedAmount;
                        if (calAmount > 0)
                        {
                            alertMsg
                                += Environment.NewLine
                                + @"แต่ได้มีการกำหนดราคาตามจำนวนซื้อเอาไว้ (รวม "
                                + UTIL_Data.ToProperText(calAmount, 2, true) + " บาท)";
                        }

                        MessageBox.Show(alertMsg, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        SAL_test_WarnWhenLossSale();
                    }

                    dtoUnit.dbClose();
                    voSale.dbClose();
                }
                catch
                {
                    // Any exception is swallowed; the caller only sees false.
                    result = false;
                }
            }

            return result;
        }
        //====================================================================
        bool SAL_setTo_default_price_by_quantity(string itemCode, string unitId, decimal saleQty)
        {
            bool result = true;

            // A negative quantity is priced by its size and the sign restored afterwards: saleQty
            // -3 gives signValue -1 and a lookup for 3, so a tier total of 95 is shown as -95.
            decimal signValue = saleQty < 0 ? -1 : 1;
            decimal unsignSaleQty = Math.Abs(saleQty);

            // A zero quantity, like an empty item code or unit, goes to the clearing branch below.
            if (itemCode != String.Empty && unitId != String.Empty && unsignSaleQty != 0)
            {
                try
                {
                    VO_Sale voSale = new VO_Sale();
                    voSale.Connection = this.NewDbConnection();
                    voSale.dbOpen();

                    // Each box below is written between lowering and raising its per-page
                    // SAL_SwitchOn_..._TextChanged flag; keep each pair together so the flag is
                    // not left false. The amount is the signed tier total, and the unit price
                    // shows AmountText or blank when it is null.
                    ItemLevelPriceInfo ilpInfo
                        = voSale.GetDefaultPriceByQuantity(itemCode, unitId, unsignSaleQty);

                    //--------------------
                    //switch off Amount's event
                    SAL_SwitchOn_tbxAmount_TextChanged[SAL_pageNumber] = false;

                    //tbxAmount
                    SAL_tbxAmount.Text
                        = UTIL_Data.ToProperText(
                            (signValue * (ilpInfo.ItemLevelAmount + ilpInfo.ExceedAmount)),
                            APP_Config.CurrencyDecimalShow,
                            true);

                    //switch on Amount's event
                    SAL_SwitchOn_tbxAmount_TextChanged[SAL_pageNumber] = true;

                    //--------------------
                    //switch off UnitPrice's event
                    SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber] = false;

                    //tbxUnitPrice
                    if (ilpInfo.AmountText != null)
                        SAL_tbxUnitPrice.Text = ilpInfo.AmountText.ToString();
                    else
                        SAL_tbxUnitPrice.Text = "";

                    //switch on UnitPrice's event
                    SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber] = true;

                    // A zero tier total warns that no quantity price is set and looks up the
                    // customer-type price; if positive, the warning shows unit price times the
                    // unsigned quantity, e.g. 9.50 × 3 = 28.50.
                    if (ilpInfo.ItemLevelAmount + ilpInfo.ExceedAmount == 0)
                    {
                        //alert when no price is set for this member type
                        string alertMsg = @"ลูกค้ารหัส '" + SAL_get_customer_id()
                            + @"' ถูกกำหนดให้ใช้ราคาตามจำนวนซื้อ ขณะที่สินค้ารหัส '" + itemCode
                            + @"' ยังไม่มีการกำหนดราคาตามจำนวนซื้อ";
                        //check if there is may be price in customer type config
                        UnitPriceByCustomerTypeInfo unitPriceInfo
                            = voSale.GetDefaultUnitPriceByCustomerType(
                            SAL_memCustomerType[SAL_pageNumber],
                            itemCode,
                            SAL_get_selected_lot_no(),
                            unitId);
                        if (unitPriceInfo.UnitPrice > 0)
                        {
                            alertMsg
                                += Environment.NewLine
                                + @"แต่ได้มีการกำหนดราคาตามประเภทลูกค้าเอาไว้ (รวม "
                                + UTIL_Data.ToProperText((unitPriceInfo.UnitPrice * unsignSaleQty), 2, true) + " บาท)";
                        }

                        MessageBox.Show(alertMsg, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // The loss-sale check runs only when a nonzero tier price was filled.
                        SAL_test_WarnWhenLossSale();
                    }

                    voSale.dbClose();
                }
                catch
                {
                    result = false;
                }
            }
            else
            {
                //--------------------
                //switch off Amount's event
                SAL_SwitchOn_tbxAmount_TextChanged[SAL_pageNumber] = false;
                // Missing input clears both boxes, using the same flag pairing, and reports false.
                SAL_tbxAmount.Text = String.Empty;
                //switch on Amount's event
                SAL_SwitchOn_tbxAmount_TextChanged[SAL_pageNumber] = true;

                //--------------------
                //switch off UnitPrice's event
                SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber] = false;
                SAL_tbxUnitPrice.Text = String.Empty;
                //switch on UnitPrice's event
                SAL_SwitchOn_tbxUnitPrice_TextChanged[SAL_pageNumber] = true;

                result = false;
            }

            return result;
        }
        //====================================================================
        void SAL_setTo_default_allPrice(PriceSource priceSource, string itemCode, string lotNo, string unitId, decimal saleQty)
        {
            // Any source other than ByCustomerType is priced by quantity tier; the lot is only
            // used by the customer-type path, and the boolean results are discarded.
            if (priceSource == PriceSource.ByCustomerType)
            {
                SAL_setTo_default_unitPrice_by_customerType(
                    itemCode,
                    lotNo,
                    unitId);
            }
            else
            {
                SAL_setTo_default_price_by_quantity(
                    itemCode,
                    unitId,
                    saleQty);
            }
        }
        //====================================================================
        void SAL_setTo_default_allPrice()
        {
            // This overload takes the price source, item, lot, unit and quantity from the current
            // page and form fields.
            SAL_setTo_default_allPrice(
                SAL_fvmPriceSource[SAL_pageNumber],
                SAL_get_item_code(),
                SAL_get_selected_lot_no(),
                SAL_get_unit_id(),
                SAL_get_qty());
        }
        //====================================================================
        bool SAL_test_WarnWhenLossSale(int invoiceDetailId)
        {
            // Checks a saved detail line against lot cost, only when the warnWhenLossSale config
            // is on; returns true only when the warning dialog was shown.
            bool result = false;

            try
            {
                DTO_Sys_Config dtoSysConfig = new DTO_Sys_Config();
                dtoSysConfig.Connection = NewDbConnection();
                dtoSysConfig.dbOpen();

                if (dtoSysConfig.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_warnWhenLossSale))
                {
                    DTO_LotUnitData dtoLotUnitData = new DTO_LotUnitData();
                    dtoLotUnitData.Connection = NewDbConnection();
                    dtoLotUnitData.dbOpen();

                    DTO_Sal_InvoiceDetail dtoInvoiceDetail = new DTO_Sal_InvoiceDetail();
                    dtoInvoiceDetail.Connection = NewDbConnection();
                    dtoInvoiceDetail.dbOpen();

                    //Test price by unit!
                    decimal grossAmount = dtoInvoiceDetail.GetGrossAmount(invoiceDetailId);
                    decimal qty = dtoInvoiceDetail.GetQty(invoiceDetailId);
                    // Unit price is gross divided by quantity, rounded: 95 / 10 = 9.50 at 2
                    // decimals. A zero quantity throws DivideByZeroException, which the catch
                    // below reports like any other error.
                    decimal pricePerUnit = Math.Round(grossAmount / qty, APP_Config.CurrencyDecimal);
                    string lotNo = dtoInvoiceDetail.GetLotNo(invoiceDetailId);
                    string unitId = dtoInvoiceDetail.GetUnitId(invoiceDetailId);
                    // Only a price strictly below the lot unit cost warns; a price equal to cost
                    // passes.
                    if (pricePerUnit < dtoLotUnitData.GetLotUnitCostAdaptive(lotNo, unitId, false))
                    {
                        form_WarnWhenLossSale fWarnWhenLossSale = new form_WarnWhenLossSale();
                        // ShowDialog is modal, so the check waits until the warning form is
                        // closed, then disposes it.
                        fWarnWhenLossSale.ShowDialog();
                        fWarnWhenLossSale.Dispose();

                        result = true;
                    }

                    dtoInvoiceDetail.dbClose();
                    dtoLotUnitData.dbClose();
                }

                dtoSysConfig.dbClose();
            }
            catch (Exception ex)
            {
                // Any failure shows a warning with the exception message and the support email
                // from APP_Config, and the method returns false.
                MessageBox.Show(
                    "พบข้อผิดพลาดขณะทำการทดสอบว่ามีการขายสินค้าราคาต่ำกว่าต้นทุนหรือไม่"
                    + Environment.NewLine + Environment.NewLine
                    + ex.Message + Environment.NewLine + Environment.NewLine
                    + "กรุณาติดต่อ..." + Environment.NewLine + APP_Config.Email_Support,
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return result;
        }
        //====================================================================
        bool SAL_test_WarnWhenLossSale() //for unsaved invoice
        {
            // Unsaved-line version: reads lot, unit, quantity and amount from the form. It runs
            // only when lot and unit are filled and quantity is above zero, which also keeps the
            // division below off zero.
            bool result = false;

            if (SAL_get_selected_lot_no() != String.Empty
                && SAL_get_unit_id() != String.Empty
                && SAL_get_qty() > 0)
            {
                DTO_Sys_Config dtoSysConfig = new DTO_Sys_Config();
                dtoSysConfig.Connection = NewDbConnection();
                dtoSysConfig.dbOpen();

                if (dtoSysConfig.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_warnWhenLossSale))
                {
                    DTO_LotUnitData dtoLotUnitData = new DTO_LotUnitData();
                    dtoLotUnitData.Connection = NewDbConnection();
                    dtoLotUnitData.dbOpen();

                    // e.g. an amount box of 95 and quantity 10 gives 9.50, warned about only if
                    // the lot unit cost is higher.
                    decimal amount = UTIL_Data.ToDecimal(SAL_tbxAmount.Text);
                    decimal pricePerUnit = Math.Round(amount / SAL_get_qty(), APP_Config.CurrencyDecimal);
                    if (pricePerUnit < dtoLotUnitData.GetLotUnitCostAdaptive(SAL_get_selected_lot_no(), SAL_get_unit_id(), false))
                    {
                        form_WarnWhenLossSale fWarnWhenLossSale = new form_WarnWhenLossSale();
                        fWarnWhenLossSale.ShowDialog();
                        fWarnWhenLossSale.Dispose();

                        result = true;
                    }

                    dtoLotUnitData.dbClose();
                }

                dtoSysConfig.dbClose();
            }

            return result;
        }
        //====================================================================
        private void SAL_set_value_tbxAvail()
        {
            // Color and tooltip are reset on every call before the display state is chosen.
            SAL_tbxAvail.ForeColor = Color.Green;
            toolTip1.SetToolTip(SAL_tbxAvail, "");
            // Three states: a lot-list row that is not enabled shows "-"; a chosen lot shows
            // on-hand for that lot, unit and location; no lot shows the infinity picture for
            // non-parent items and "0" for parent items.
            if (SAL_get_selected_dgvLotList_isEnable())
            {
                if (SAL_get_selected_lot_no() != String.Empty)
                {
                    SAL_pbxInfinity.Visible = false;
                    SAL_tbxAvail.Visible = true;

                    VO_Unit voUnit = new VO_Unit();
                    voUnit.Connection = NewDbConnection();
                    voUnit.dbOpen();

                    // On-hand is formatted to APP_Config.QtyDecimal places.
                    SAL_tbxAvail.Text = UTIL_Data.ToProperText(
                        voUnit.GetAbsoluteLotOnhand_from_locOnhand(
                            SAL_get_selected_lot_no(), SAL_get_unit_id(), SAL_get_loc_id(), false, false),
                        APP_Config.QtyDecimal);

                    voUnit.dbClose();
                }
                else //when particular lot isn't chosen
                {
                    if (!SAL_fvmIsParentItem[SAL_pageNumber])
                    {
                        SAL_tbxAvail.Visible = false;
                        SAL_pbxInfinity.Visible = true;
                    }
                    else
                    {
                        SAL_pbxInfinity.Visible = false;
                        SAL_tbxAvail.Visible = true;

                        SAL_tbxAvail.Text = "0";
                    }
                }
            }
            else
            {
                SAL_pbxInfinity.Visible = false;
                SAL_tbxAvail.Visible = true;
                SAL_tbxAvail.Text = "-";
            }
        }
        //====================================================================
        private void SAL_retrieve_product_photo()
        {
            // The connection is opened even when no item code is entered, and closed in both
            // branches.
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();

            if (SAL_get_item_code() != String.Empty)
            {
                // Renders from the "products" folder using the item's stored file name, with the
                // pic_no_image resource as fallback; the returned flag is kept in
                // SAL_ProductPhotoValid.
                SAL_ProductPhotoValid = UTIL_Image.ImageRender(
                    ref SAL_pbxProduct,
                    "products",
                    dtoItem.GetPhotoFileName(SAL_get_item_code()),
                    BradeLix.Properties.Resources.pic_no_image);
            }
            else
            {
                // No item code clears the picture.
                SAL_pbxProduct.Image = null;
            }

            dtoItem.dbClose();
        }
        //====================================================================
        bool SAL_TBL_sal_invoice_Update_customer_id()
        {
            // True when the invoice does not exist (nothing to update) or at least one row
            // changed; false only when it exists but Update reports zero rows.
            bool result = true;

            DTO_Sal_Invoice dtoInvoice = new DTO_Sal_Invoice();
            dtoInvoice.Connection = NewDbConnection();
            dtoInvoice.dbOpen();

            //prepare data for update
            if (dtoInvoice.InvoiceExists(SAL_get_invoice_no()))
            {
                //perform update
                dtoInvoice.SetValue("customer_id", SAL_get_customer_id());
                // Single quotes are doubled, so an invoice number A'1 becomes A''1 inside the SQL
                // string literal.
                if (!(dtoInvoice.Update("invoice_no='" + SAL_get_invoice_no().Replace("'", "''") + "'") > 0)) result = false;
            }

            dtoInvoice.dbClose();

            return result;
        }
        //====================================================================
        bool SAL_TBL_sal_goodsreturn_Update_customer_id()
        {
            // Same pattern for goods returns whose ref_invoice_no matches the current invoice;
            // every matching return gets the new customer id.
            bool result = true;

            DTO_GoodsReturn dtoGoodsReturn = new DTO_GoodsReturn();
            dtoGoodsReturn.Connection = NewDbConnection();
            dtoGoodsReturn.dbOpen();

            //prepare data for update
            if (dtoGoodsReturn.RefInvoiceExists(SAL_get_invoice_no()))
            {
                //perform update
                dtoGoodsReturn.SetValue("customer_id", SAL_get_customer_id());
                if (!(dtoGoodsReturn.Update("ref_invoice_no='" + SAL_get_invoice_no().Replace("'", "''") + "'") > 0)) result = false;
            }

            dtoGoodsReturn.dbClose();

            return result;
        }
        //====================================================================
        private int SAL_invoice_update_selling_date()
        {
            // Returns the row count from Update, or 0 when the invoice does not exist.
            int result = 0;

            DTO_Sal_Invoice dtoInvoice = new DTO_Sal_Invoice();
            dtoInvoice.Connection = NewDbConnection();
            dtoInvoice.dbOpen();

            //prepare data for update
            if (dtoInvoice.InvoiceExists(SAL_get_invoice_no()))
            {
                //perform update
                dtoInvoice.SetValue("selling_date", SAL_get_selling_datetime());
                // The selling date comes from SAL_get_selling_datetime and is keyed by the quoted
                // invoice number.
                result = dtoInvoice.Update("invoice_no='" + SAL_get_invoice_no().Replace("'", "''") + "'");
            }

            dtoInvoice.dbClose();

            return result;
        }
        //====================================================================
        private int SAL_invoice_update_receipt_term()
        {
            // Returns the updated row count, or 0 when the invoice does not exist.
            int result = 0;

            DTO_Sal_Invoice dtoInvoice = new DTO_Sal_Invoice();
            dtoInvoice.Connection = NewDbConnection();
            dtoInvoice.dbOpen();

            //prepare data for update
            if (dtoInvoice.InvoiceExists(SAL_get_invoice_no()))
            {
                string tempStr = string.Empty;

                // Payment option maps to a one-letter code: cash gives "C", credit card gives "D",
                // and anything else gives "T".
                if (SAL_radCash.Checked)
                {
                    tempStr = "C";
                }
                else
                {
                    if (SAL_radCreditCard.Checked)
                    {
                        tempStr = "D";
                    }
                    else
                    {
                        tempStr = "T";
                    }
                }

                //perform update
                dtoInvoice.SetValue("receipt_term", tempStr);
                result = dtoInvoice.Update("invoice_no='" + SAL_get_invoice_no().Replace("'", "''") + "'");
            }

            dtoInvoice.dbClose();

            return result;
        }
        //====================================================================
        int SAL_invoice_update_(string fieldName, decimal value)
        {
            // Writes one decimal value into the column named by fieldName for the current invoice
            // and returns the row count, or 0 when the invoice does not exist.
            int result = 0;

            DTO_Sal_Invoice dtoInvoice = new DTO_Sal_Invoice();
            dtoInvoice.Connection = NewDbConnection();
            dtoInvoice.dbOpen();

            //prepare data for update
            if (dtoInvoice.InvoiceExists(SAL_get_invoice_no()))
            {
                //perform update
                dtoInvoice.SetValue(fieldName, value);
                result = dtoInvoice.Update("invoice_no='" + SAL_get_invoice_no().Replace("'", "''") + "'");
            }

            dtoInvoice.dbClose();

            return result;
        }
        //====================================================================
        //like macro in Excels
        private void SAL_set_defaultEnter_field(string enterBy)
        {
            //to record default enter field that chosen by staff
            DTO_Sys_ComSetting dtoDS = new DTO_Sys_ComSetting();
            dtoDS.Connection = NewDbConnection();
            dtoDS.dbOpen();

            // All five entry fields are first reset to a 3D border, the non-default color and a
            // double-click hint; then only the chosen one is highlighted, its hint cleared and
            // focused.
            string csFieldName = string.Empty;

            //null previous defaultEnter filed
            SAL_atcItemCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            SAL_tbxRegNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            SAL_atcTradeName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            SAL_atcGenericName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            SAL_atcBarcode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

            SAL_atcItemCode.BackColor = SAL_backColor_not_defaultEnterField;
            SAL_tbxRegNo.BackColor = SAL_backColor_not_defaultEnterField;
            SAL_atcTradeName.BackColor = SAL_backColor_not_defaultEnterField;
            SAL_atcGenericName.BackColor = SAL_backColor_not_defaultEnterField;
            SAL_atcBarcode.BackColor = SAL_backColor_not_defaultEnterField;

            toolTip1.SetToolTip(SAL_atcItemCode, @"[Double Click] เพื่อกำหนดให้ป้อนด้วยรหัสสินค้าเป็นหลัก");
            toolTip1.SetToolTip(SAL_tbxRegNo, @"[Double Click] เพื่อกำหนดให้ป้อนด้วยเลขทะเบียนยาเป็นหลัก");
            toolTip1.SetToolTip(SAL_atcTradeName, @"[Double Click] เพื่อกำหนดให้ป้อนด้วยชื่อการค้าเป็นหลัก");
            toolTip1.SetToolTip(SAL_atcGenericName, @"[Double Click] เพื่อกำหนดให้ป้อนด้วยชื่อสามัญทางยาเป็นหลัก");
            toolTip1.SetToolTip(SAL_atcBarcode, @"[Double Click] เพื่อกำหนดให้ป้อนด้วยบาร์โค้ดเป็นหลัก");

            // Matched case-insensitively; an unmatched value leaves all five unhighlighted and
            // stores the initial field name.
            switch (enterBy.ToUpper())
            {
                case "ITEMCODE":
                    csFieldName = "ItemCode";
                    SAL_atcItemCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    SAL_atcItemCode.BackColor = SAL_backColor_defaultEnterField;
                    toolTip1.SetToolTip(SAL_atcItemCode, string.Empty);
                    SAL_atcItemCode.Focus();
                    break;
                case "REGISTERNUMBER":
                    csFieldName = "RegisterNumber";
                    SAL_tbxRegNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    SAL_tbxRegNo.BackColor = SAL_backColor_defaultEnterField;
                    toolTip1.SetToolTip(SAL_tbxRegNo, string.Empty);
                    SAL_tbxRegNo.Focus();
                    break;
                case "TRADENAME":
                    csFieldName = "TradeName";
                    SAL_atcTradeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    SAL_atcTradeName.BackColor = SAL_backColor_defaultEnterField;
                    toolTip1.SetToolTip(SAL_atcTradeName, string.Empty);
                    SAL_atcTradeName.Focus();
                    break;
                case "GENERICNAME":
                    csFieldName = "GenericName";
                    SAL_atcGenericName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    SAL_atcGenericName.BackColor = SAL_backColor_defaultEnterField;
                    toolTip1.SetToolTip(SAL_atcGenericName, string.Empty);
                    SAL_atcGenericName.Focus();
                    break;
                case "BARCODE":
                    csFieldName = "BarCode";
                    SAL_atcBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    SAL_atcBarcode.BackColor = SAL_backColor_defaultEnterField;
                    toolTip1.SetToolTip(SAL_atcBarcode, string.Empty);
                    SAL_atcBarcode.Focus();
                    break;
            }

            // The choice is saved under SaleProductEnterBy for APP_Config.ClientId;
            // SAL_goto_enter_by_field reads it back.
            dtoDS.SetComSetting(APP_Config.ClientId, ComSetting.SaleProductEnterBy, csFieldName);

            dtoDS.dbClose();
        }
        //====================================================================
        private void SAL_goto_enter_by_field()
        {
            // With the product group disabled, focus goes to the invoice number instead; when it
            // is enabled, universal search takes precedence over the saved field.
            if (SAL_gpxProductInfo.Enabled)
            {
                if (SAL_cbxUniversalSearch.Checked)
                {
                    SAL_cacUniversalSearch.Focus();
                    SAL_cacUniversalSearch.SelectAll();
                }
                else
                {
                    DTO_Sys_ComSetting dtoDS = new DTO_Sys_ComSetting();
                    dtoDS.Connection = NewDbConnection();
                    dtoDS.dbOpen();

                    // Read back upper-cased; a stored value matching none of the cases leaves
                    // focus where it was.
                    string csFieldName = dtoDS.GetComSettingString(
                        APP_Config.ClientId, ComSetting.SaleProductEnterBy).ToUpper();

                    switch (csFieldName)
                    {
                        case "ITEMCODE":
                            SAL_atcItemCode.Focus();
                            SAL_atcItemCode.SelectAll();
                            break;
                        case "REGISTERNUMBER":
                            SAL_tbxRegNo.Focus();
                            SAL_tbxRegNo.SelectAll();
                            break;
                        case "TRADENAME":
                            SAL_atcTradeName.Focus();
                            SAL_atcTradeName.SelectAll();
                            break;
                        case "GENERICNAME":
                            SAL_atcGenericName.Focus();
                            SAL_atcGenericName.SelectAll();
                            break;
                        case "BARCODE":
                            SAL_atcBarcode.Focus();
                            SAL_atcBarcode.SelectAll();
                            break;
                    }

                    dtoDS.dbClose();
                }
            }
            else
            {
                SAL_mccInvoiceNo.Focus();
                SAL_mccInvoiceNo.SelectAll();
            }
        }
        //====================================================================
        private void SAL_set_optimum_loc_unit(string itemCode, string lotNo)
        {
            //this function will be called when mode is SelectLocAutomaticMethod
            //retrieve VO_Sale
            VO_Sale voSale = new VO_Sale();
            voSale.Connection = NewDbConnection();
            voSale.dbOpen();

            string locId = string.Empty;
            string sourceUnitId = string.Empty;
            // The lookup fills locId and sourceUnitId through ref; both start empty and stay empty
            // if it does not set them.
            voSale.GetOptimumLocationAndUnit_for_SelectLocAutomaticMethod(
                ref locId, ref sourceUnitId, itemCode, lotNo);

            voSale.dbClose();

            //set locId
            SAL_mccLoc.Text = locId;
            // The location is set before the unit selection is applied.
            SAL_mcc_listLoc.Off();

            //set sourceUnitId
            SAL_cboUnit.SelectedValue = sourceUnitId;
        }
        //====================================================================
        //this sooooooo complex
        //only do as it request and pay attention at boolean variables
        private void SAL_retrieve_edit_item(int invoiceDetailId)
        {
            // Loads one saved invoice detail line back into the product entry fields.
            DTO_Sal_InvoiceDetail dtoInvoiceDetail = new DTO_Sal_InvoiceDetail();
            dtoInvoiceDetail.Connection = NewDbConnection();
            dtoInvoiceDetail.dbOpen();

            //on store itemCode
            string itemCode = dtoInvoiceDetail.GetItemCode(invoiceDetailId);
            SAL_atcItemCode.Text = itemCode;
            SAL_atc_listItemCode.Off();

            //on store lotNo
            DTO_Lot dtoLot = new DTO_Lot();
            dtoLot.Connection = this.NewDbConnection();
            dtoLot.dbOpen();

            string lotNo = dtoInvoiceDetail.GetLotNo(invoiceDetailId);
            //sale with preSale lot
            if (dtoLot.IsPreSaleLot(lotNo))
            {
                // A pre-sale lot is replaced by an empty lot number.
                lotNo = string.Empty;
            }

            string unitId = dtoInvoiceDetail.GetUnitId(invoiceDetailId);

            dtoLot.dbClose();

            dtoInvoiceDetail.dbClose();

            //2. relate itemCode to tradeName, genericName, BarCode, Registration number
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();

            // The item code is read back through SAL_get_item_code after the item code box has
            // been set; related names, register number and barcode are filled only if the item
            // exists.
            if (dtoItem.ItemExists(SAL_get_item_code(), true))
            {
                SAL_atcTradeName.Text = dtoItem.GetTradeName(SAL_get_item_code());
                SAL_atc_listTradeName.Off();

                SAL_atcGenericName.Text = dtoItem.GetGenericName(SAL_get_item_code());
                SAL_atc_listGenericName.Off();

                SAL_tbxRegNo.Text = dtoItem.GetRegisterNumber(SAL_get_item_code());

                SAL_atcBarcode.Text = dtoItem.GetBarcode(SAL_get_item_code());
                SAL_atc_listBarcode.Off();
            }

            // After this connection closes, SAL_select_item is called with RegNo and true to
            // rebuild the lot list and location/unit controls, as the following comments describe.
            dtoItem.dbClose();

            //will rebind 'lotList_selected' into gridView
            //will select particual lot and then call fvm_to_cbolocUnit (Loc, Unit, lotList)
            SAL_select_item(ItemField.RegNo, true);
        }
        //====================================================================
    }
}
