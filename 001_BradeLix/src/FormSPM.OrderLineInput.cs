/*
 * Handles the order-line part of the purchase-order form: choosing an item, filling its unit lists
 * and reference prices, loading a saved line for editing, clearing it for a new line, and keeping
 * the save, print and vendor controls enabled or disabled to match. An item can be picked from the
 * universal search list, from a barcode match, or by typing a registration number; each path fills
 * the item code box and then reloads on-hand stock, last prices, unit lists, lot size and the
 * picture. Every database call opens its own connection from NewDbConnection and closes it before
 * returning. Programmatic writes to the line's text boxes and combos are wrapped in the
 * ORD_SwitchOn_* flags, cleared just before the write and set again right after. The row totals
 * are recalculated both ways between quantity, unit price and amount, rounded to the configured
 * currency decimals.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.Odbc;

namespace BradeLix
{
    /// <summary>
    /// ระบบการจัดการการซื้อ (Systematic Procurement Management) <br />
    /// </summary>
    public partial class FormSPM : UI_Screen
    {

        /// <summary>
        /// บันทึก
        /// </summary>
        private bool ORD_save_vatamount()
        {
            // Writes the VAT amount for the current PO number through a connection used only for
            // this call, and returns whatever SetVatAmount reports.
            bool ret = false;
            DTO_Pur_Order xData = new DTO_Pur_Order();
            xData.Connection = this.NewDbConnection();
            xData.dbOpen();
            ret = xData.SetVatAmount(ORD_get_po_no(), ORD_get_vatamount());
            xData.dbClose();
            return ret;
        }

        /// <summary>
        /// บันทึก
        /// </summary>
        private bool ORD_save_netamount()
        {
            // Same open, write, close pattern as the VAT save, but for the net amount; the result
            // comes straight from SetNetAmount.
            bool ret = false;
            DTO_Pur_Order xData = new DTO_Pur_Order();
            xData.Connection = this.NewDbConnection();
            xData.dbOpen();
            ret = xData.SetNetAmount(ORD_get_po_no(), ORD_get_netamount());
            xData.dbClose();
            return ret;
        }

        #region UI Utilities

        private string ORD_get_selected_rowUnitId()
        {
            // Returns an empty string when nothing is selected, for example right after the
            // combo's DataSource has been set to null, so callers can test for string.Empty
            // instead of null.
            if (ORD_cboRowUnit.SelectedValue != null) return ORD_cboRowUnit.SelectedValue.ToString();
            else return string.Empty;
        }

        private static string ORD_sql_text(string value)
        {
            // A null input gives an empty string, so the caller ends up with an empty quoted
            // literal in its condition.
            if (value == null) return string.Empty;
            // Doubles every single quote so the value can sit inside a single-quoted SQL literal;
            // for example O'Neil becomes O''Neil.
            return value.Replace("'", "''");
        }

        // METHOD : FORM BUILD =============================================================

        private void ORD_build_cacUniversalSearch()
        {
            // The three weights add up to 100 and match the three data columns below, in the same
            // order: item code, trade name and generic name.
            float[] columnFillWeight = new float[] { 20, 42, 38 };
            // auto complete control initialization
            this.ORD_cac_listUniversalSearch = new CTL_AutoComplete(
                // TextBox control
                ref ORD_cacUniversalSearch,
                // Source table name
                new string[] { "inv_item", "inv_gen_name" },
                // Source join column name pair
                new string[] { "generic_name_id", "generic_name_id" },
                // Join Type
                new JoinType[] { JoinType.Left },
                // Source data column names
                new string[] { "a.item_code", "a.trade_name", "b.generic_name" },
                "(NOT a.is_suppress)",
                 // primary column name upper case
                new string[] { "UPPER(a.item_code)" },
                // all columns for search
                new string[] { "a.item_code", "a.trade_name", "b.generic_name" }
                );

            // Must be set on the object created just above; ORD_finalset_cacUniversalSearch
            // depends on the same field, so this build method has to run first.
            ORD_cac_listUniversalSearch.ColumnsFillWeight = columnFillWeight;
            ORD_cac_listUniversalSearch.AutoCompleteSelected += new AutoCompleteSelectedHandler(ORD_cacUniversalSearch_AutoCompleteSelected);
            ORD_cac_listUniversalSearch.ExtendedKeyFound += new ExtendedKeyFoundHandler(ORD_cacUniversalSearch_ExtendedKeyFound);
            // Index 1 is the trade name column in the data column list above.
            ORD_cac_listUniversalSearch.DisplayedColumnIndex = 1; // Trade Name
            ORD_cac_listUniversalSearch.ManageDelay = true;

            //setup column header
            this.ORD_cac_listUniversalSearch.ColumnHeaders = new string[] {
                "รหัสสินค้า",
                "ชื่อทางการค้า",
                "ชื่อสามัญ"
            };

            // With this off, typed text is matched anywhere in the searched columns rather than
            // only at the start, across all three columns given as search columns.
            ORD_cac_listUniversalSearch.SearchFromFirstChar = false;
            ORD_cac_listUniversalSearch.FocusTextBoxAfterSelection = false;
            ORD_cac_listUniversalSearch.ListAlignment = Alignment.BottomRight;

            // The extra barcode lookup returns item_code first and unit_id second;
            // ORD_cacUniversalSearch_ExtendedKeyFound reads element 0 as the item code, so this
            // column order must be kept.
            string extTableName = "inv_item_unit_data";
            string extSearchColumn = "barcode";
            string[] extQueryColumns = new string[] { "item_code", "unit_id" };
            ORD_cac_listUniversalSearch.ExtendSearch(
                APP_Config.ItemBarcodeMinLength,
                APP_Config.ItemBarcodeMaxLength,
                extTableName,
                extSearchColumn,
                extQueryColumns
                );

            // A fixed popup size of 700 by 260 pixels, set after all columns and headers are
            // configured.
            ORD_cac_listUniversalSearch.Size = new Size(700, 260);
        }

        private void ORD_cacUniversalSearch_ExtendedKeyFound(ExtendedKeyFoundArgs e)
        {
            // An empty result array means the barcode gave nothing usable, and the form is left as
            // it was.
            if (e.ExtendedReturnValues.Length > 0)
            {
                // Only the first returned value, the item code, is used here; the unit id returned
                // alongside it is not read.
                ORD_tbxItemCode.Text = e.ExtendedReturnValues[0];
                DTO_Item xItem = new DTO_Item();
                xItem.Connection = this.NewDbConnection();
                xItem.dbOpen();
                // Left-joins the item to its generic name so an item without one still comes back,
                // with an empty generic name.
                DataTable xItemDT = xItem.GetJoinDataTable(
                            new string[] { "inv_gen_name" },
                            new string[] { "a.generic_name_id", "b.generic_name_id" },
                            new JoinType[] { JoinType.Left },
                            new string[] { "a.trade_name", "b.generic_name" },
                            "a.item_code='" + ORD_sql_text(e.ExtendedReturnValues[0]) + "'");
                // When no item row matches the code, the name boxes keep their previous text, but
                // the item code box has already been overwritten.
                if (xItemDT.Rows.Count > 0)
                {
                    ORD_tbxTradeName.Text = xItemDT.Rows[0]["trade_name"].ToString();
                    ORD_tbxGenericName.Text = xItemDT.Rows[0]["generic_name"].ToString();
                }
                xItem.dbClose();
                // Runs after the connection is closed; ORD_select_item opens its own connections
                // and does nothing more if the code is not a known item.
                ORD_select_item();
            }
        }

        private void ORD_cacUniversalSearch_AutoCompleteSelected()
        {
            // A list pick has already filled the target boxes through SetTarget, so only the item
            // loading step remains.
            ORD_select_item();
        }

        private void ORD_finalset_cacUniversalSearch()
        {
            // Maps result columns 0, 1 and 2 to the code, trade name and generic name boxes; a
            // selection copies each column into its box.
            ORD_cac_listUniversalSearch.SetTarget(
                // text box for bidding
                new TextBox[] { ORD_tbxItemCode, ORD_tbxTradeName, ORD_tbxGenericName },
                // displayed column index to target textbox
                new int[] {
                    0,
                    1,
                    2
                }
                );
            // The list must be in the form's Controls collection to be displayed; this is done
            // last, after the targets are set.
            this.Controls.Add(ORD_cac_listUniversalSearch);
        }

        //=============================================================

        private void ORD_rebuild_cboRowUnit(string itemCode)
        {
            // Units come from inv_item_unit_data inner-joined to inv_unit, so a unit without a row
            // in inv_unit is left out of the list.
            DTO_ItemUnitData xIU = new DTO_ItemUnitData();
            xIU.Connection = this.NewDbConnection();
            xIU.dbOpen();

            // DisplayMember and ValueMember are set before DataSource so the binding uses
            // unit_desc for the text and unit_id for SelectedValue from the start.
            ORD_cboRowUnit.DisplayMember = "unit_desc";
            ORD_cboRowUnit.ValueMember = "unit_id";
            ORD_cboRowUnit.DataSource = xIU.GetJoinDataTable(
                new string[] { "inv_unit" },
                new string[] { "unit_id", "unit_id" },
                new JoinType[] { JoinType.Inner },
                new string[] { "a.unit_id", "b.unit_desc_local AS unit_desc" },
                "a.item_code='" + ORD_sql_text(itemCode) + "'",
                new string[] { "b.unit_desc_local" });
            xIU.dbClose();

            // A non-empty list defaults to the item's purchase unit, or to the first entry in the
            // local-description sort order when no purchase unit is stored.
            if (ORD_cboRowUnit.Items.Count > 0)
            {
                DTO_Item xItem = new DTO_Item();
                xItem.Connection = this.NewDbConnection();
                xItem.dbOpen();

                string puchaseUnitId = xItem.GetPurchaseUnitId(itemCode);
                if (puchaseUnitId != string.Empty)
                {
                    ORD_cboRowUnit.SelectedValue = puchaseUnitId;
                }
                else
                {
                    ORD_cboRowUnit.SelectedIndex = 0;
                }

                xItem.dbClose();
            }
            else
            {
                // With no units the item cannot be saved, so the save button state is rechecked
                // here; ORD_test_save_enable disables it when the unit list is empty.
                ORD_cboRowUnit.Text = string.Empty;
                ORD_test_save_enable();
            }
        }

        /// <summary>
        /// Fills the premium unit combo from the same unit query as the row unit combo.
        /// </summary>
        private void ORD_rebuild_cboRowPremiumUnit(string itemCode)
        {
            DTO_ItemUnitData xIU = new DTO_ItemUnitData();
            xIU.Connection = this.NewDbConnection();
            xIU.dbOpen();

            ORD_cboRowPremiumUnit.DisplayMember = "unit_desc";
            ORD_cboRowPremiumUnit.ValueMember = "unit_id";
            ORD_cboRowPremiumUnit.DataSource = xIU.GetJoinDataTable(
                new string[] { "inv_unit" },
                new string[] { "unit_id", "unit_id" },
                new JoinType[] { JoinType.Inner },
                new string[] { "a.unit_id", "b.unit_desc_local AS unit_desc" },
                "a.item_code='" + ORD_sql_text(itemCode) + "'",
                new string[] { "b.unit_desc_local" });
            xIU.dbClose();

            // Read after this combo is bound, so the premium unit defaults to whatever unit the
            // row combo holds at this moment.
            string rowUnitId = ORD_get_selected_rowUnitId();

            if (ORD_cboRowPremiumUnit.Items.Count > 0)
            {
                // An empty row unit, for example when the row combo was just unbound, falls back
                // to the first premium unit.
                if (rowUnitId != string.Empty)
                {
                    ORD_cboRowPremiumUnit.SelectedValue = rowUnitId;
                }
                else
                {
                    ORD_cboRowPremiumUnit.SelectedIndex = 0;
                }
            }
            else
            {
                ORD_cboRowPremiumUnit.Text = string.Empty;
            }
        }

        // METHOD : FORM LOGIC =============================================================

        private void ORD_read_lotSize()
        {
            // Needs both a selected unit and an item code; otherwise the quantity box keeps its
            // current text.
            if (ORD_cboRowUnit.SelectedIndex > -1)
            {
                if (ORD_tbxItemCode.Text != string.Empty)
                {
                    DTO_ItemUnitData xData = new DTO_ItemUnitData();
                    xData.Connection = this.NewDbConnection();
                    xData.dbOpen();
                    // The lot size for the item and selected unit becomes the suggested order
                    // quantity.
                    ORD_tbxRowQty.Text = UTIL_Data.ToProperText(xData.GetLotSize(ORD_tbxItemCode.Text, ORD_cboRowUnit.SelectedValue.ToString()));
                    xData.dbClose();
                }
            }
        }

        //=============================================================

        /// <summary>
        /// ค้นหารายการสินค้าในใบสั่งซื้อ และแสดงรายละเอียดในฟอร์ม
        /// </summary>
        private void ORD_loadOrderDetailRow(int poDetailId)
        {
            // Two connections are opened, one for item lookups and one for the order detail, and
            // both stay open until the end of the method.
            DTO_Item xItem = new DTO_Item();
            xItem.Connection = this.NewDbConnection();
            xItem.dbOpen();

            DTO_Pur_OrderDetail xData = new DTO_Pur_OrderDetail();
            xData.Connection = this.NewDbConnection();
            xData.dbOpen();
            // Selects all columns of the detail row by its id; the id is an int, so it is inserted
            // without quotes.
            DataTable xDataTable = xData.GetDataTable(new string[] { "*" }, "po_detail_id=" + poDetailId.ToString());

            // A missing row, such as one deleted in the meantime, clears the line and sends focus
            // back to the search box.
            if (xDataTable.Rows.Count > 0)
            {
                // ข้อมูลทั่วไป/พื้นฐาน
                ItemInfoEssential xInfo = xItem.GetItemInfoEssential(xDataTable.Rows[0]["item_code"].ToString());
                ORD_tbxItemCode.Text = xInfo.ItemCode;
                ORD_tbxRegNo.Text = xInfo.RegisterNumber;
                ORD_tbxTradeName.Text = xInfo.TradeName;
                ORD_tbxGenericName.Text = xInfo.GenericName;
                // This first price load runs before the unit combo is rebuilt, so it uses whatever
                // unit was selected before.
                ORD_load_lastUnitPrice();

                // Each ORD_SwitchOn_* flag is cleared only for the one assignment it wraps and
                // restored right after, so the value stored on the line is written without the box
                // being treated as edited by the user.
                ORD_SwitchOn_tbxRowQty_TextChanged = false;
                ORD_tbxRowQty.Text = UTIL_Data.ToProperText(xDataTable.Rows[0]["order_qty"], APP_Config.QtyDecimal, false, true, string.Empty);
                ORD_SwitchOn_tbxRowQty_TextChanged = true;
                ORD_SwitchOn_cboRowUnit_SelectedIndexChanged = false;
                // The rebuild selects the purchase unit by default; the next line replaces that
                // choice with the unit stored on the line, and the following price load then uses
                // that stored unit.
                ORD_rebuild_cboRowUnit(ORD_tbxItemCode.Text);
                ORD_cboRowUnit.SelectedValue = xDataTable.Rows[0]["order_unit_id"].ToString();
                ORD_load_lastUnitPrice();
                ORD_SwitchOn_cboRowUnit_SelectedIndexChanged = true;
                ORD_SwitchOn_tbxRowUnitPrice_TextChanged = false;
                ORD_tbxRowUnitPrice.Text = UTIL_Data.ToProperText(xDataTable.Rows[0]["quote_unit_price"], APP_Config.CurrencyDecimal, false, true, string.Empty);
                ORD_SwitchOn_tbxRowUnitPrice_TextChanged = true;
                ORD_SwitchOn_tbxRowAmount_TextChanged = false;
                ORD_tbxRowAmount.Text = UTIL_Data.ToProperText(xDataTable.Rows[0]["quote_amount"], APP_Config.CurrencyDecimal, false, true, string.Empty);
                ORD_SwitchOn_tbxRowAmount_TextChanged = true;
                ORD_SwitchOn_tbxRowDiscountRate_TextChanged = false;
                ORD_tbxRowDiscountRate.Text = UTIL_Data.ToProperText(xDataTable.Rows[0]["quote_discount_rate"], APP_Config.DiscountRateDecimal, false, true, string.Empty);
                ORD_SwitchOn_tbxRowDiscountRate_TextChanged = true;
                ORD_SwitchOn_tbxRowDiscountAmount_TextChanged = false;
                ORD_tbxRowDiscountAmount.Text = UTIL_Data.ToProperText(xDataTable.Rows[0]["quote_discount_amount"], APP_Config.CurrencyDecimal, false, true, string.Empty);
                ORD_SwitchOn_tbxRowDiscountAmount_TextChanged = true;
                // The discount mode is kept in a field rather than a text box, so it needs no
                // switch flag.
                ORD_RowDiscountMode = Enum.TextToDiscountMode(xDataTable.Rows[0]["quote_discount_mode"].ToString());
                ORD_SwitchOn_tbxRowNetAmountExcVat_TextChanged = false;
                ORD_tbxRowNetAmountExcVat.Text = UTIL_Data.ToProperText(xDataTable.Rows[0]["quote_net_amount_exc_vat"], APP_Config.CurrencyDecimal, false, true, string.Empty);
                ORD_SwitchOn_tbxRowNetAmountExcVat_TextChanged = true;
                ORD_SwitchOn_tbxRowVatRate_TextChanged = false;
                ORD_tbxRowVatRate.Text = UTIL_Data.ToProperText(xDataTable.Rows[0]["quote_vat_rate"], APP_Config.VatRateDecimal, false, true, string.Empty);
                ORD_SwitchOn_tbxRowVatRate_TextChanged = true;
                // The VAT amount box is written without a switch flag, unlike the boxes around it.
                ORD_tbxRowVatAmount.Text = UTIL_Data.ToProperText(xDataTable.Rows[0]["quote_vat_amount"], APP_Config.CurrencyDecimal, false, true, string.Empty);
                ORD_SwitchOn_tbxRowNetAmountIncVat_TextChanged = false;
                ORD_tbxRowNetAmountIncVat.Text = UTIL_Data.ToProperText(xDataTable.Rows[0]["quote_net_amount_inc_vat"], APP_Config.CurrencyDecimal, false, true, string.Empty);
                ORD_SwitchOn_tbxRowNetAmountIncVat_TextChanged = true;
                ORD_SwitchOn_tbxRowPremiumQty_TextChanged = false;
                ORD_tbxRowPremiumQty.Text = UTIL_Data.ToProperText(xDataTable.Rows[0]["order_premium_qty"], APP_Config.QtyDecimal, false, true, string.Empty);
                ORD_SwitchOn_tbxRowPremiumQty_TextChanged = true;
                ORD_SwitchOn_cboRowPremiumUnit_SelectedIndexChanged = false;
                // Rebuilding sets the premium unit to the row unit by default; the next line
                // replaces it with the stored premium unit.
                ORD_rebuild_cboRowPremiumUnit(ORD_tbxItemCode.Text);
                ORD_cboRowPremiumUnit.SelectedValue = xDataTable.Rows[0]["order_premium_unit_id"].ToString();
                ORD_SwitchOn_cboRowPremiumUnit_SelectedIndexChanged = true;

                ORD_load_onhand();
                ORD_load_itemImage(ORD_tbxItemCode.Text);

                // สถานะรายการ
                string rowStatus = xDataTable.Rows[0]["row_status"].ToString();
                // Only status R shows the received text and colour; any other value, including an
                // empty one, shows the open status.
                if (rowStatus == "R")
                {
                    ORD_lbDetailStatus.Text = ORD_DetailStatusText_Received;
                    ORD_lbDetailStatus.ForeColor = ORD_DetailStatusColor_Received;
                }
                else
                {
                    ORD_lbDetailStatus.Text = ORD_DetailStatusText_Openned;
                    ORD_lbDetailStatus.ForeColor = ORD_DetailStatusColor_Openned;
                }

                // Focus goes to quantity only when a row was loaded.
                ORD_tbxRowQty.Focus();
            }
            else
            {
                ORD_clear_form_item_info();
                ORD_clear_form_item_amount();
                ORD_cacUniversalSearch.Focus();
            }

            // Both connections are closed on either branch.
            xData.dbClose();
            xItem.dbClose();
        }

        /// <summary>
        /// ปรับฟอร์มของรายการ ให้อยู่ในโหมดบันทึกใหม่
        /// </summary>
        private void ORD_switch_detail_to_mode_new()
        {
            // Index -1 and id 0 are the values this form sets for a new line with no row being
            // edited.
            ORD_editRowIndex = -1;
            ORD_editPoDetailId = 0;

            ORD_ctlDetailRecordMode.SetModeNew();
            ORD_btPurchasingHistory.Enabled = false;
            // The item info is cleared first, so the amount clear that follows rebuilds the unit
            // combos with an empty item code.
            ORD_clear_form_item_info();
            ORD_clear_form_item_amount();
            ORD_lbDetailStatus.Text = ORD_DetailStatusText_Openned;
            ORD_lbDetailStatus.ForeColor = ORD_DetailStatusColor_Openned;
            // Saving stays off until a valid item, a quantity above zero and a unit are present
            // again, as checked by ORD_test_save_enable.
            ORD_btSaveDetail.Enabled = false;

            ORD_pbxItemImage.Image = null;
            ORD_ImageValid = false;
        }

        /// <summary>
        /// ปรับฟอร์มของรายการ ให้อยู่ในโหมดแก้ไข
        /// </summary>
        private void ORD_switch_detail_to_mode_edit(int rowIndex, int poDetailId)
        {
            DTO_Pur_OrderDetail xOrderDetail = new DTO_Pur_OrderDetail();
            xOrderDetail.Connection = this.NewDbConnection();
            xOrderDetail.dbOpen();

            // A received line still opens for editing; the message only warns that editing the
            // order will not change quantities or costs already received.
            if (xOrderDetail.GetRowStatus(poDetailId) == "R")
            {
                MessageBox.Show("รายการนี้ถูกรับเข้าคลังแล้ว !" + Environment.NewLine +
                    "การแก้ไขในใบสั่งซื้อจะไม่มีผลต่อจำนวนและต้นทุนสินค้าที่มีการรับเข้าแล้ว",
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            xOrderDetail.dbClose();

            // The edit state is set before loading, so code run during the load already sees the
            // row being edited.
            ORD_editRowIndex = rowIndex;
            ORD_editPoDetailId = poDetailId;
            ORD_ctlDetailRecordMode.SetModeEdit();
            ORD_loadOrderDetailRow(poDetailId);
            // Rechecked after loading because the loaded item, quantity and unit decide whether
            // saving is allowed.
            ORD_test_save_enable();
        }

        // METHOD : LOAD & SHOW============================================================================

        private void ORD_load_lastUnitPrice()
        {
            // Uses the price type currently chosen for the form.
            ORD_load_lastUnitPrice(ORD_unitPriceType);
        }

        private void ORD_load_lastUnitPrice(UnitPriceType unitPriceType)
        {
            DTO_Pur_OrderDetail xData = new DTO_Pur_OrderDetail();
            xData.Connection = this.NewDbConnection();
            xData.dbOpen();

            decimal UnitPrice = 0;
            ProductReceiptInformation xInfo;
            // The first lookup is limited to the current vendor and the selected row unit; an
            // empty unit id is passed when the unit combo has no selection.
            xInfo = xData.GetLastReceiptInfo(ORD_tbxItemCode.Text, ORD_get_selected_rowUnitId(), ORD_get_vendor_id());
            // Each price type shows a matching note next to the price and picks the matching field
            // of the receipt info; the normal unit price shows no note.
            switch (unitPriceType)
            {
                case UnitPriceType.NormalUnitPrice:
                    ORD_lbLastUnitPrice.Text = "";
                    UnitPrice = xInfo.UnitPrice;
                    break;
                case UnitPriceType.NetUnitPriceExcVat:
                    ORD_lbLastUnitPrice.Text = "(หักส่วนลด,ไม่รวม VAT)";
                    UnitPrice = xInfo.NetUnitPriceExcVat;
                    break;
                case UnitPriceType.NetUnitPriceIncVat:
                    ORD_lbLastUnitPrice.Text = "(หักส่วนลด,รวม VAT)";
                    UnitPrice = xInfo.NetUnitPriceIncVat;
                    break;
                case UnitPriceType.NetUnitPriceExcVatWithPremium:
                    ORD_lbLastUnitPrice.Text = "(หักส่วนลด,รวมแถม,ไม่รวม VAT)";
                    UnitPrice = xInfo.NetUnitPriceExcVatWithPremium;
                    break;
                case UnitPriceType.NetUnitPriceIncVatWithPremium:
                    ORD_lbLastUnitPrice.Text = "(หักส่วนลด,รวมแถม,รวม VAT)";
                    UnitPrice = xInfo.NetUnitPriceIncVatWithPremium;
                    break;
            }
            // This box is always filled, with '-' passed as the last argument where most other
            // calls pass an empty string.
            ORD_tbxLastUnitPriceCurrentVendor.Text = UTIL_Data.ToProperText(UnitPrice, APP_Config.CurrencyDecimal, false, true, "-");

            // The second lookup drops the vendor argument, so it looks at receipts of this item
            // and unit from any vendor.
            xInfo = xData.GetLastReceiptInfo(ORD_tbxItemCode.Text, ORD_get_selected_rowUnitId());
            // The last-vendor price is shown only when a positive price is found. Otherwise the
            // vendor label is cleared and the price box shows no price.
            if (xInfo.UnitPrice > 0)
            {
                // The vendor id goes in the label and the vendor name in its tooltip.
                ORD_lbLastVendor.Text = xInfo.VendorId;
                this.toolTip1.SetToolTip(this.ORD_lbLastVendor, xInfo.VendorName);
                switch (unitPriceType)
                {
                    case UnitPriceType.NormalUnitPrice:
                        UnitPrice = xInfo.UnitPrice;
                        break;
                    case UnitPriceType.NetUnitPriceExcVat:
                        UnitPrice = xInfo.NetUnitPriceExcVat;
                        break;
                    case UnitPriceType.NetUnitPriceIncVat:
                        UnitPrice = xInfo.NetUnitPriceIncVat;
                        break;
                    case UnitPriceType.NetUnitPriceExcVatWithPremium:
                        UnitPrice = xInfo.NetUnitPriceExcVatWithPremium;
                        break;
                    case UnitPriceType.NetUnitPriceIncVatWithPremium:
                        UnitPrice = xInfo.NetUnitPriceIncVatWithPremium;
                        break;
                }
                ORD_tbxLastUnitPriceLastVendor.Text = UTIL_Data.ToProperText(UnitPrice, APP_Config.CurrencyDecimal, false, true, "-");
            }
            else
            {
                ORD_lbLastVendor.Text = string.Empty;
                this.toolTip1.SetToolTip(this.ORD_lbLastVendor, string.Empty);
                // A zero price goes through the same formatting as the found-price branch, with
                // the same '-' argument.
                ORD_tbxLastUnitPriceLastVendor.Text = UTIL_Data.ToProperText(0m, APP_Config.CurrencyDecimal, false, true, "-");
            }

            xData.dbClose();
        }

        private void ORD_load_onhand()
        {
            VO_Unit vop = new VO_Unit();
            vop.Connection = this.NewDbConnection();
            vop.dbOpen();
            // The on-hand text is taken as returned, already formatted, for the current item code.
            ORD_tbxOnhand.Text = vop.GetItemOnhandText(ORD_tbxItemCode.Text);
            vop.dbClose();
        }

        private void ORD_load_itemImage(string itemCode)
        {
            // An empty code leaves both the picture and ORD_ImageValid as they were.
            if (itemCode != string.Empty)
            {
                DTO_Item xItem = new DTO_Item();
                xItem.Connection = this.NewDbConnection();
                xItem.dbOpen();
                // ORD_ImageValid keeps the result of ImageRender, which is given the product photo
                // file name, the products folder and the no-image resource.
                ORD_ImageValid = UTIL_Image.ImageRender(ref ORD_pbxItemImage, "products", xItem.GetPhotoFileName(itemCode), BradeLix.Properties.Resources.pic_no_image);
                xItem.dbClose();
            }
        }

        // METHOD : CLEAR & RESET==========================================================================

        private void ORD_clear_form_item_info()
        {
            // ข้อมูลสินค้าเบื้องต้น
            ORD_cacUniversalSearch.Text = string.Empty;
            // The result list is turned off after the search text is cleared.
            ORD_cac_listUniversalSearch.Off();
            ORD_tbxItemCode.Text = string.Empty;
            ORD_tbxRegNo.Text = string.Empty;
            ORD_tbxTradeName.Text = string.Empty;
            ORD_tbxGenericName.Text = string.Empty;
        }

        private void ORD_clear_form_item_amount()
        {
            // Clears the quantities, prices, units and totals of the line, wrapping each watched
            // box in its switch flag.
            ORD_tbxOnhand.Text = string.Empty;

            ORD_tbxLastUnitPriceCurrentVendor.Text = string.Empty;
            ORD_tbxLastUnitPriceLastVendor.Text = string.Empty;

            ORD_SwitchOn_tbxRowQty_TextChanged = false;
            ORD_tbxRowQty.Text = string.Empty;
            ORD_SwitchOn_tbxRowQty_TextChanged = true;

            // The row unit combo is rebuilt and then unbound, so it ends up empty; if the rebuild
            // finds no units it also rechecks the save button.
            ORD_rebuild_cboRowUnit(ORD_tbxItemCode.Text);
            ORD_cboRowUnit.DataSource = null;
            // This runs after the row combo was unbound, so the row unit id is empty and any
            // premium units found fall back to the first entry before the combo is unbound as
            // well.
            ORD_rebuild_cboRowPremiumUnit(ORD_tbxItemCode.Text);

            ORD_SwitchOn_tbxRowUnitPrice_TextChanged = false;
            ORD_tbxRowUnitPrice.Text = string.Empty;
            ORD_SwitchOn_tbxRowUnitPrice_TextChanged = true;
            ORD_SwitchOn_tbxRowAmount_TextChanged = false;
            ORD_tbxRowAmount.Text = string.Empty;
            ORD_SwitchOn_tbxRowAmount_TextChanged = true;

            // Resets the discount mode, which is kept outside the text boxes.
            ORD_RowDiscountMode = DiscountMode.NotSet;

            ORD_SwitchOn_tbxRowNetAmountExcVat_TextChanged = false;
            ORD_tbxRowNetAmountExcVat.Text = string.Empty;
            ORD_SwitchOn_tbxRowNetAmountExcVat_TextChanged = true;
            ORD_SwitchOn_tbxRowVatRate_TextChanged = false;
            ORD_tbxRowVatRate.Text = string.Empty;
            ORD_SwitchOn_tbxRowVatRate_TextChanged = true;
            ORD_tbxRowVatAmount.Text = string.Empty;
            ORD_SwitchOn_tbxRowNetAmountIncVat_TextChanged = false;
            ORD_tbxRowNetAmountIncVat.Text = string.Empty;
            ORD_SwitchOn_tbxRowNetAmountIncVat_TextChanged = true;

            ORD_SwitchOn_tbxRowPremiumQty_TextChanged = false;
            ORD_tbxRowPremiumQty.Text = string.Empty;
            ORD_SwitchOn_tbxRowPremiumQty_TextChanged = true;
            ORD_SwitchOn_cboRowPremiumUnit_SelectedIndexChanged = false;
            ORD_cboRowPremiumUnit.DataSource = null;
            ORD_SwitchOn_cboRowPremiumUnit_SelectedIndexChanged = true;
        }

        // METHOD : SELECT ITEM ============================================================

        private void ORD_select_item()
        {
            // Nothing on the form changes unless the code in the item code box is a known item.
            DTO_Item xItem = new DTO_Item();
            xItem.Connection = this.NewDbConnection();
            xItem.dbOpen();
            if (xItem.ItemExists(ORD_tbxItemCode.Text))
            {
                // กำหนดค่าเริ่ม - ข้อมูลสินค้าเบื้องต้น
                ORD_SwitchOn_tbxRegNo_TextChanged = false;
                // The registration number is written with its switch flag off and then shown in
                // the valid-number colour.
                ORD_tbxRegNo.Text = xItem.GetRegisterNumber(ORD_tbxItemCode.Text);
                ORD_SwitchOn_tbxRegNo_TextChanged = true;
                ORD_tbxRegNo.ForeColor = ORD_VALID_REG_NO_FORECOLOR;
                ORD_btPurchasingHistory.Enabled = true;

                // กำหนดค่าเริ่ม - ข้อมูลสร้างเพิ่ม
                ORD_clear_form_item_amount();
                ORD_load_onhand();
                ORD_load_lastUnitPrice();
                ORD_rebuild_cboRowUnit(ORD_tbxItemCode.Text);
                ORD_rebuild_cboRowPremiumUnit(ORD_tbxItemCode.Text);
                ORD_load_lastUnitPrice();

                // Needs the rebuilt row unit, so it must come after ORD_rebuild_cboRowUnit.
                ORD_read_lotSize();
                ORD_load_itemImage(ORD_tbxItemCode.Text);

                ORD_tbxRowQty.Focus();
            }
            xItem.dbClose();
        }

        // METHOD : SELECT ITEM ============================================================

        private void ORD_regno_enter()
        {
            // An empty registration number does nothing, and neither does an unknown one.
            string regNo = ORD_tbxRegNo.Text;

            if (regNo != string.Empty)
            {
                DTO_Item xItem = new DTO_Item();
                xItem.Connection = this.NewDbConnection();
                xItem.dbOpen();

                if (xItem.RegisterNumberExists(regNo))
                {
                    string itemcode = xItem.RegisterNumberToItemCode(regNo);
                    ORD_tbxItemCode.Text = itemcode;
                    ORD_tbxTradeName.Text = xItem.GetTradeName(itemcode);
                    ORD_tbxGenericName.Text = xItem.GetGenericName(itemcode);
                    // Prices load before the unit list is rebuilt, so they use the unit selected
                    // before; the unit price box is cleared and only the row unit combo is rebuilt
                    // on this path.
                    ORD_load_lastUnitPrice();
                    ORD_tbxRowUnitPrice.Text = string.Empty;
                    ORD_rebuild_cboRowUnit(ORD_tbxItemCode.Text);
                    ORD_load_itemImage(ORD_tbxItemCode.Text);
                    ORD_tbxRowQty.Focus();
                }

                xItem.dbClose();
            }
        }

        /// <summary>
        /// อ่านค่า ItemField
        /// </summary>
        private ItemField ORD_get_default_enter_field()
        {
            DTO_Sys_ComSetting xSetting = new DTO_Sys_ComSetting();
            xSetting.Connection = this.NewDbConnection();
            xSetting.dbOpen();

            ItemField rtn = ItemField.ItemCode;
            // The setting is upper-cased before matching, so for example tradename selects
            // ItemField.TradeName.
            string s = xSetting.GetComSettingString(APP_Config.ClientId, ComSetting.SPM_PurchaseOrderEnterBy).ToUpper();
            switch (s)
            {
                case "REGISTERNUMBER":
                    rtn = ItemField.RegNo;
                    break;
                case "TRADENAME":
                    rtn = ItemField.TradeName;
                    break;
                case "GENERICNAME":
                    rtn = ItemField.GenericName;
                    break;
                case "BARCODE":
                    rtn = ItemField.Barcode;
                    break;
                // Any other value, including an empty one, keeps the item code as the entry field.
                default:
                    break;
            }

            xSetting.dbClose();

            return rtn;
        }

        //=============================================================

        /// <summary>
        /// ทดสอบสถานะ "ตัวช่วย เลขเสียภาษี ชื่อร้านค้าหรือผู้ขาย"
        /// </summary>
        private bool ORD_test_vendor_enable()
        {
            // Vendor controls stay enabled only while no line on this order has been received.
            bool result = true;

            DTO_Pur_OrderDetail xData = new DTO_Pur_OrderDetail();
            xData.Connection = this.NewDbConnection();
            xData.dbOpen();
            string[] queryColumns = new string[] { "po_detail_id" };
            // Matches only received rows of the current PO, and SetLimit(1) stops at the first one
            // because one is enough to decide.
            string condiText = "po_no='" + ORD_sql_text(ORD_get_po_no()) + "' AND " +
                               "row_status='R'";
            xData.SetLimit(1);
            DataTable dt = xData.GetDataTable(queryColumns, condiText);
            if (dt.Rows.Count > 0) result = false;
            xData.dbClose();

            // All vendor controls are set to the same state, and the same value is returned to the
            // caller.
            ORD_mccVendorId.Enabled = result;
            ORD_mcc_listVendorId.Enabled = result;
            ORD_atcVendorName.Enabled = result;

            return result;
        }

        private void ORD_test_print_enable()
        {
            bool result = true;

            // Printing needs at least one line in the grid and an order that is not in new mode.
            if (ORD_dgvOrderItems.Rows.Count <= 0) result = false;
            if (ORD_ctlOrderRecordMode.IsModeNew()) result = false;

            ORD_btPrint.Enabled = result;
        }

        private void ORD_test_purchasingHistory()
        {
            DTO_Item xItem = new DTO_Item();
            xItem.Connection = this.NewDbConnection();
            xItem.dbOpen();
            // The history button is enabled only for a known item code.
            ORD_btPurchasingHistory.Enabled = xItem.ItemExists(ORD_tbxItemCode.Text);
            xItem.dbClose();
        }

        private void ORD_test_save_enable()
        {
            bool result = true;
            // Save needs three things together: a known item, a quantity above zero and at least
            // one unit in the row unit combo; any one missing disables the button.
            decimal rowQty = UTIL_Data.StringToDecimal(ORD_tbxRowQty.Text);

            DTO_Item xItem = new DTO_Item();
            xItem.Connection = this.NewDbConnection();
            xItem.dbOpen();
            if (!xItem.ItemExists(ORD_tbxItemCode.Text)) result = false;
            xItem.dbClose();

            if (rowQty <= 0) result = false;
            if (ORD_cboRowUnit.Items.Count <= 0) result = false;

            ORD_btSaveDetail.Enabled = result;
        }

        /// <summary>
        /// ปรับรายการแสดง อัตราส่วนหน่วยนับของสินค้า
        /// </summary>
        private void ORD_reset_showUnitConversionToolTip()
        {
            // Two connections are kept open together, one to check the item and one to read its
            // unit conversions.
            DTO_Item x = new DTO_Item();
            x.Connection = this.NewDbConnection();
            x.dbOpen();

            VO_Unit xUnitVo = new VO_Unit();
            xUnitVo.Connection = this.NewDbConnection();
            xUnitVo.dbOpen();

            string uinitConvDesc = string.Empty;
            if (x.ItemExists(ORD_tbxItemCode.Text))
            {
                // A null array hides the info icon; an empty array shows the blue icon with a
                // single-unit note; a non-empty array shows the orange icon with one line per
                // conversion.
                UnitConversionRow[] xUcAry = xUnitVo.GetUnitConversionList(ORD_tbxItemCode.Text);
                if (xUcAry != null)
                {
                    if (xUcAry.Length > 0)
                    {
                        foreach (UnitConversionRow xUcr in xUcAry)
                        {
                            // Lines are joined with a newline placed before every line except the
                            // first.
                            if (uinitConvDesc != string.Empty) uinitConvDesc += Environment.NewLine;
                            // Each line reads as factor, small unit, then '=  1' and the large
                            // unit, with the factor shown to two decimals, meaning that many small
                            // units make one large unit.
                            uinitConvDesc += UTIL_Data.ToProperText(xUcr.Factor, 2, false, true) + " " + xUcr.SmallUnitDesc + "  =  1 " + xUcr.LargeUnitDesc;
                        }
                        this.toolTip1.SetToolTip(this.ORD_pbxShowUnitConversion, uinitConvDesc);
                        this.ORD_pbxShowUnitConversion.Image = BradeLix.Properties.Resources.ico_info_orange_small_up;
                    }
                    else
                    {
                        this.toolTip1.SetToolTip(this.ORD_pbxShowUnitConversion, ORD_tbxItemCode.Text + Environment.NewLine + "เป็นสินค้าที่มีเพียงหน่วยนับเดียว");
                        this.ORD_pbxShowUnitConversion.Image = BradeLix.Properties.Resources.ico_info_blue_small;
                    }

                    this.ORD_pbxShowUnitConversion.Visible = true;
                }
                else
                {
                    this.toolTip1.SetToolTip(this.ORD_pbxShowUnitConversion, string.Empty);
                    this.ORD_pbxShowUnitConversion.Visible = false;
                }
            }
            else
            {
                // An unknown item clears the tooltip and hides the icon, the same as a null
                // conversion list.
                this.toolTip1.SetToolTip(this.ORD_pbxShowUnitConversion, string.Empty);
                this.ORD_pbxShowUnitConversion.Visible = false;
            }

            xUnitVo.dbClose();
            x.dbClose();
        }
        #endregion
        /// <summary>
        /// Works the unit price back from the amount and quantity, only when the quantity is above
        /// zero, which also avoids dividing by zero.
        /// </summary>
        private void ORD_recalc_rowUnitPrice()
        {
            decimal rowQty = UTIL_Data.ToDecimal(ORD_tbxRowQty.Text);
            if (rowQty > 0)
            {
                decimal rowAmount = UTIL_Data.ToDecimal(ORD_tbxRowAmount.Text);
                // Math.Round defaults to banker's rounding; with 2 currency decimals, amount 100
                // and quantity 3 give 33.33, and an exact 0.125 would become 0.12.
                decimal unitPrice = Math.Round(rowAmount / rowQty, APP_Config.CurrencyDecimal);
                ORD_SwitchOn_tbxRowUnitPrice_TextChanged = false;
                ORD_tbxRowUnitPrice.Text = UTIL_Data.ToProperText(unitPrice, APP_Config.CurrencyDecimal, false, true, string.Empty);
                ORD_SwitchOn_tbxRowUnitPrice_TextChanged = true;
            }
        }
        /// <summary>
        /// Multiplies quantity by unit price with no check on quantity, so an empty or zero
        /// quantity gives an amount of zero.
        /// </summary>
        private void ORD_recalc_rowAmount()
        {
            decimal rowQty = UTIL_Data.ToDecimal(ORD_tbxRowQty.Text);
            decimal unitPrice = UTIL_Data.ToDecimal(ORD_tbxRowUnitPrice.Text);
            // Rounding runs in both directions, so values need not round-trip: 3 times 33.33 gives
            // 99.99, not the 100 that produced that unit price.
            decimal rowAmount = Math.Round(rowQty * unitPrice, APP_Config.CurrencyDecimal);

            ORD_SwitchOn_tbxRowAmount_TextChanged = false;
            ORD_tbxRowAmount.Text = UTIL_Data.ToProperText(rowAmount, APP_Config.CurrencyDecimal, false, true, string.Empty);
            ORD_SwitchOn_tbxRowAmount_TextChanged = true;
        }
    }
}
