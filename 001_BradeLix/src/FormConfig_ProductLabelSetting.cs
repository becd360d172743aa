/*
 * Manages the product-label page of the configuration form and the first steps of its device page.
 * Label formats are read from the database into a combo; choosing one fills the paper-size, grid,
 * margin, visibility, font and price controls, and the Save path writes those controls back to the
 * selected format row. Paper sizes are held in a combo plus a parallel id array, which loading and
 * saving use to map between a combo index and a size id. Page and printer settings are pushed into
 * the page-setup and print dialogs, and a print-page routine draws a grid of sample labels from
 * the form's settings. Many SwitchOn flags are cleared around programmatic control updates and set
 * again afterwards.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
namespace BradeLix
{
    public partial class FormConfig
    {
        // Handlers

        public event ProductLabelPrinterChangedHandler ProductLabelPrinterChanged;
        
        // Private
        
        private void PLS_rebuild_cboProductLabelFormat()
        {
            // Clearing this flag before the DataSource is bound means any handler that checks it
            // can ignore the selection changes raised during binding; it is set true again once
            // binding is done.
            PLS_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = false;
            // load product label format
            DTO_Sys_ProductLabelFormat dtoProductLabelFormat = new DTO_Sys_ProductLabelFormat();
            // Each DTO gets its own new connection, opened before the query and closed after it;
            // the same open, query, close pattern repeats throughout this file.
            dtoProductLabelFormat.Connection = NewDbConnection();
            dtoProductLabelFormat.dbOpen();
            // Only the id and name columns are fetched, with no filter and ordered by format_name,
            // so the combo lists every format alphabetically.
            System.Data.DataTable dtLabels = dtoProductLabelFormat.GetDataTable(new string[] { "format_id", "format_name" }, string.Empty, new string[] { "format_name" });
            dtoProductLabelFormat.dbClose();
            // With these members SelectedValue yields format_id while the combo shows format_name;
            // loadData, Save and PLS_SelectProductLabelFormat all rely on that.
            PLS_cboProductLabelFormat.DisplayMember = "format_name";
            PLS_cboProductLabelFormat.ValueMember = "format_id";
            PLS_cboProductLabelFormat.DataSource = dtLabels;
            PLS_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = true;
            // activate/deactivate controls base on product label
            bool hasSelectedItem = PLS_cboProductLabelFormat.Items.Count > 0 && PLS_cboProductLabelFormat.SelectedIndex >= 0;
            // Editing, renaming, removing and saving are enabled only when the list is non-empty
            // and has a selection; with zero formats all four stay disabled.
            PLS_panel.Enabled = hasSelectedItem;
            PLS_btRenameLabelFormat.Enabled = hasSelectedItem;
            PLS_pbxRemoveFormat.Enabled = hasSelectedItem;
            PLS_btSave.Enabled = hasSelectedItem;
        }

        /// <summary>
        /// Moves the format combo to its first entry when it has any, then reloads the fields.
        /// loadData is called directly because SelectedIndex is only assigned when it is not
        /// already 0, so the fields refresh even when no index change happens. With an empty list
        /// loadData still runs and only resets the switch flags.
        /// </summary>
        private void PLS_selectFirstRow_cboProductLabelFormat()
        {
            if (PLS_cboProductLabelFormat.Items.Count > 0)
            {
                if (PLS_cboProductLabelFormat.SelectedIndex != 0)
                {
                    PLS_cboProductLabelFormat.SelectedIndex = 0;
                }
            }
            PLS_loadData();
        }

        /// <summary>
        /// Fills the paper-size combo with full size names and stores each row's size_id in
        /// PLS_sizeIds at the same index, so combo index i maps to PLS_sizeIds[i]. Rows are ordered
        /// by size_name then width; with no rows the array has length zero and the combo stays
        /// empty.
        /// </summary>
        private void PLS_rebuild_cboPaperSize()
        {
            PLS_SwitchOn_cboPaperSize_SelectedIndexChanged = false;
            // Items are cleared first so a rebuild never adds duplicates of the previous list.
            PLS_cboPaperSize.Items.Clear();
            DTO_Sys_PaperSize dtoPaperSize = new DTO_Sys_PaperSize();
            dtoPaperSize.Connection = NewDbConnection();
            dtoPaperSize.dbOpen();
            System.Data.DataTable dtSizes = dtoPaperSize.GetDataTable(new string[] { "*" }, string.Empty, new string[] { "size_name", "width" });
            // The array is recreated at the new row count on every rebuild, replacing the old
            // mapping along with the old items.
            PLS_sizeIds = new int[dtSizes.Rows.Count];
            if (dtSizes.Rows.Count > 0)
            {
                for (int i = 0; i < dtSizes.Rows.Count; ++i)
                {
                    int sizeId = UTIL_Data.ToInt32(dtSizes.Rows[i]["size_id"]);
                    // The text shown comes from GetFullSizeName for this id while the connection
                    // is still open; the connection closes only after the loop.
                    PLS_cboPaperSize.Items.Add(dtoPaperSize.GetFullSizeName(sizeId));
                    PLS_sizeIds[i] = sizeId;
                }
            }
            dtoPaperSize.dbClose();
            PLS_SwitchOn_cboPaperSize_SelectedIndexChanged = true;
        }

        /// <summary>
        /// Builds the multi-column customer-type picker over sal_customer_type rows where
        /// is_suppress is false, with fill weights of 25 for the code column and 75 for the name
        /// column. Searching runs over customer_type, the shown text is customer_type_name at
        /// column index 1, and the picker does not allow editing; a choice from its auto-complete
        /// list triggers the save-button check.
        /// </summary>
        private void PLS_build_mccCustomerType()
        {
            float[] widths =
                {
                    25.0f, // customer_type,
                    75.0f  // customer_type_name,
                };
            string[] tableName = { "sal_customer_type" };
            string[] fieldNames =
            {
                "customer_type",	        //-- primary key.
                "customer_type_name",
            };
            string condition = "NOT is_suppress";
            string[] fullSearchFieldNames = new string[] {
                "customer_type",
            };
            string[] displayFieldNames = new string[] {
                "customer_type_name",
            };
            PLS_mcc_listCustomerType = new CTL_MultiColumnsComboBox(
                ref PLS_mccCustomerType,
                tableName,
                fieldNames,
                condition,
                fullSearchFieldNames,
                displayFieldNames
                );
            PLS_mcc_listCustomerType.ColumnsFillWeight = widths;
            PLS_mcc_listCustomerType.AutoCompleteSelected += new AutoCompleteSelectedHandler(PLS_mcc_listCustomerType_AutoCompleteSelected);
            PLS_mcc_listCustomerType.DisplayedColumnIndex = 1;
            PLS_mcc_listCustomerType.ManageDelay = false;
            PLS_mcc_listCustomerType.Size = new Size(385, 120);
            PLS_mcc_listCustomerType.AllowEdit = false;
        }

        /// <summary>
        /// Re-evaluates the Save button whenever a customer type is picked from the auto-complete
        /// list.
        /// </summary>
        private void PLS_mcc_listCustomerType_AutoCompleteSelected()
        {
            PLS_testAndEnableSaveButton();
        }

        /// <summary>
        /// Adds the picker created by PLS_build_mccCustomerType to the form's controls, so that
        /// build must run before this call.
        /// </summary>
        private void PLS_finalset_mccCustomerType()
        {
            this.Controls.Add(PLS_mcc_listCustomerType);
        }

        /// <summary>
        /// Copies the selected format's stored row into every editing control. All SwitchOn flags
        /// are cleared first and set true again at the end whatever happened in between, so
        /// handlers reading them can tell these writes from user edits. If the list is empty,
        /// nothing is selected or no row matches the id, the controls keep their previous values.
        /// </summary>
        private void PLS_loadData()
        {
            PLS_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = false;
            PLS_SwitchOn_cboPaperSize_SelectedIndexChanged = false;
            PLS_SwitchOn_nudColumnNo_ValueChanged = false;
            PLS_SwitchOn_nudRowNo_ValueChanged = false;
            PLS_SwitchOn_tbxPaperLeftMargin_TextChanged = false;
            PLS_SwitchOn_tbxPaperRightMargin_TextChanged = false;
            PLS_SwitchOn_tbxPaperTopMargin_TextChanged = false;
            PLS_SwitchOn_tbxPaperBottomMargin_TextChanged = false;
            PLS_SwitchOn_tbxLabelLeftMargin_TextChanged = false;
            PLS_SwitchOn_tbxLabelRightMargin_TextChanged = false;
            PLS_SwitchOn_tbxLabelTopMargin_TextChanged = false;
            PLS_SwitchOn_tbxLabelBottomMargin_TextChanged = false;
            PLS_SwitchOn_nudLineSpacing_ValueChanged = false;
            PLS_SwitchOn_cbxShowShopName_CheckedChanged = false;
            PLS_SwitchOn_cbxShowProductName_CheckedChanged = false;
            PLS_SwitchOn_cbxShowBarcode_CheckedChanged = false;
            PLS_SwitchOn_cbxShowBarcodeText_CheckedChanged = false;
            PLS_SwitchOn_cboBarcodeSize_SelectedIndexChanged = false;
            PLS_SwitchOn_cbxShowPrice_CheckedChanged = false;
            PLS_SwitchOn_cbxShowUnit_CheckedChanged = false;
            if (PLS_cboProductLabelFormat.Items.Count > 0)
            {
                if (PLS_cboProductLabelFormat.SelectedIndex >= 0)
                {
                    DTO_Sys_ProductLabelFormat dtoProductLabelFormat = new DTO_Sys_ProductLabelFormat();
                    dtoProductLabelFormat.Connection = NewDbConnection();
                    dtoProductLabelFormat.dbOpen();
                    // SelectedValue holds format_id through the ValueMember binding; the id is
                    // converted to an integer before it is built into the filter string.
                    int formatId = UTIL_Data.ToInt32(PLS_cboProductLabelFormat.SelectedValue);
                    System.Data.DataTable dtProductLabelFormat = dtoProductLabelFormat.GetDataTable(new string[] { "*" }, "format_id=" + formatId.ToString());
                    if (dtProductLabelFormat.Rows.Count > 0)
                    {
                        int sizeId = UTIL_Data.ToInt32(dtProductLabelFormat.Rows[0]["size_id"]);
                        // Reverse lookup through the parallel id array: with PLS_sizeIds {7, 3, 9}
                        // and a stored size_id of 3, index 1 is selected. If the id is not found,
                        // the paper-size combo keeps whatever selection it had.
                        for (int i = 0; i < PLS_sizeIds.Length; i++)
                        {
                            if (PLS_sizeIds[i] == sizeId)
                            {
                                PLS_cboPaperSize.SelectedIndex = i;
                                break;
                            }
                        }
                        // Setting NumericUpDown.Value throws if the stored number lies outside the
                        // control's Minimum to Maximum range.
                        PLS_nudColumnNo.Value = UTIL_Data.ToInt32(dtProductLabelFormat.Rows[0]["column_no"]);
                        PLS_nudRowNo.Value = UTIL_Data.ToInt32(dtProductLabelFormat.Rows[0]["row_no"]);
                        PLS_tbxPaperLeftMargin.Text = dtProductLabelFormat.Rows[0]["page_margin_left"].ToString();
                        PLS_tbxPaperRightMargin.Text = dtProductLabelFormat.Rows[0]["page_margin_right"].ToString();
                        PLS_tbxPaperTopMargin.Text = dtProductLabelFormat.Rows[0]["page_margin_top"].ToString();
                        PLS_tbxPaperBottomMargin.Text = dtProductLabelFormat.Rows[0]["page_margin_bottom"].ToString();
                        PLS_tbxLabelLeftMargin.Text = dtProductLabelFormat.Rows[0]["label_margin_left"].ToString();
                        PLS_tbxLabelRightMargin.Text = dtProductLabelFormat.Rows[0]["label_margin_right"].ToString();
                        PLS_tbxLabelTopMargin.Text = dtProductLabelFormat.Rows[0]["label_margin_top"].ToString();
                        PLS_tbxLabelBottomMargin.Text = dtProductLabelFormat.Rows[0]["label_margin_bottom"].ToString();
                        PLS_nudLineSpacing.Value = UTIL_Data.ToDecimal(dtProductLabelFormat.Rows[0]["line_spacing"]);
                        PLS_cbxShowShopName.Checked = UTIL_Data.ToBoolean(dtProductLabelFormat.Rows[0]["show_shop_name"]);
                        PLS_cbxShowProductName.Checked = UTIL_Data.ToBoolean(dtProductLabelFormat.Rows[0]["show_product_name"]);
                        PLS_cbxShowBarcode.Checked = UTIL_Data.ToBoolean(dtProductLabelFormat.Rows[0]["show_barcode"]);
                        PLS_cbxShowBarcodeText.Checked = UTIL_Data.ToBoolean(dtProductLabelFormat.Rows[0]["show_barcode_text"]);
                        PLS_cbxShowPrice.Checked = UTIL_Data.ToBoolean(dtProductLabelFormat.Rows[0]["show_price"]);
                        PLS_cbxShowUnit.Checked = UTIL_Data.ToBoolean(dtProductLabelFormat.Rows[0]["show_unit"]);
                        PLS_tbxShopNameFontFamily.Text = dtProductLabelFormat.Rows[0]["shop_name_font_name"].ToString();
                        PLS_tbxShopNameFontStyle.Text = dtProductLabelFormat.Rows[0]["shop_name_font_style"].ToString();
                        PLS_tbxShopNameFontSize.Text = UTIL_Data.ToProperText(dtProductLabelFormat.Rows[0]["shop_name_font_size"]);
                        PLS_tbxProductNameFontFamily.Text = dtProductLabelFormat.Rows[0]["product_name_font_name"].ToString();
                        PLS_tbxProductNameFontStyle.Text = dtProductLabelFormat.Rows[0]["product_name_font_style"].ToString();
                        PLS_tbxProductNameFontSize.Text = UTIL_Data.ToProperText(dtProductLabelFormat.Rows[0]["product_name_font_size"]);
                        // Barcode size is applied through the combo's Text using the stored
                        // value's string form, not through an index.
                        PLS_cboBarcodeSize.Text = dtProductLabelFormat.Rows[0]["barcode_size"].ToString();
                        // One of the two pricing radio buttons is checked from the stored flag;
                        // false selects pricing by quantity.
                        bool bPriceByCustomerType = UTIL_Data.ToBoolean(dtProductLabelFormat.Rows[0]["price_by_customer_type"]);
                        if (bPriceByCustomerType)
                            PLS_radPriceByCustomerType.Checked = true;
                        else PLS_radPriceByQty.Checked = true;
                        DTO_CustomerType dtoCustomerType = new DTO_CustomerType();
                        dtoCustomerType.Connection = NewDbConnection();
                        dtoCustomerType.dbOpen();
                        // If the stored customer-type code exists, its name is shown; otherwise
                        // the picker text falls back to the first customer type. Off() is then
                        // called on the picker, and the stored code is assigned to SelectedValue
                        // in both cases.
                        if(dtoCustomerType.CustomerTypeExists(dtProductLabelFormat.Rows[0]["price_customer_type"].ToString()))
                            PLS_mccCustomerType.Text = dtoCustomerType.GetCustomerTypeName(dtProductLabelFormat.Rows[0]["price_customer_type"].ToString());
                        else
                            PLS_mccCustomerType.Text = dtoCustomerType.GetFirstCustomerType();
                        PLS_mcc_listCustomerType.Off();
                        PLS_mcc_listCustomerType.SelectedValue = dtProductLabelFormat.Rows[0]["price_customer_type"].ToString();
                        PLS_tbxPriceFontFamily.Text = dtProductLabelFormat.Rows[0]["price_font_name"].ToString();
                        PLS_tbxPriceFontStyle.Text = dtProductLabelFormat.Rows[0]["price_font_style"].ToString();
                        PLS_tbxPriceFontSize.Text = UTIL_Data.ToProperText(dtProductLabelFormat.Rows[0]["price_font_size"]);
                        dtoCustomerType.dbClose();
                        // The controls now match the stored row, so Save stays disabled until the
                        // user changes something.
                        PLS_btSave.Enabled = false;
                    }
                    dtoProductLabelFormat.dbClose();
                }
            }
            // Every flag is restored here, including the format-combo flag that the rebuild sets
            // on its own.
            PLS_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = true;
            PLS_SwitchOn_cboPaperSize_SelectedIndexChanged = true;
            PLS_SwitchOn_nudColumnNo_ValueChanged = true;
            PLS_SwitchOn_nudRowNo_ValueChanged = true;
            PLS_SwitchOn_tbxPaperLeftMargin_TextChanged = true;
            PLS_SwitchOn_tbxPaperRightMargin_TextChanged = true;
            PLS_SwitchOn_tbxPaperTopMargin_TextChanged = true;
            PLS_SwitchOn_tbxPaperBottomMargin_TextChanged = true;
            PLS_SwitchOn_tbxLabelLeftMargin_TextChanged = true;
            PLS_SwitchOn_tbxLabelRightMargin_TextChanged = true;
            PLS_SwitchOn_tbxLabelTopMargin_TextChanged = true;
            PLS_SwitchOn_tbxLabelBottomMargin_TextChanged = true;
            PLS_SwitchOn_nudLineSpacing_ValueChanged = true;
            PLS_SwitchOn_cbxShowShopName_CheckedChanged = true;
            PLS_SwitchOn_cbxShowProductName_CheckedChanged = true;
            PLS_SwitchOn_cbxShowBarcode_CheckedChanged = true;
            PLS_SwitchOn_cbxShowBarcodeText_CheckedChanged = true;
            PLS_SwitchOn_cboBarcodeSize_SelectedIndexChanged = true;
            PLS_SwitchOn_cbxShowPrice_CheckedChanged = true;
            PLS_SwitchOn_cbxShowUnit_CheckedChanged = true;
        }

        /// <summary>
        /// Save stays enabled unless pricing by customer type is chosen and the picker text is
        /// empty; pricing by quantity always enables it.
        /// </summary>
        private void PLS_testAndEnableSaveButton()
        {
            bool bHasSelected = true;
            if (PLS_radPriceByCustomerType.Checked)
            {
                if(PLS_mccCustomerType.Text == string.Empty)
                    bHasSelected = false;
            }
            PLS_btSave.Enabled = bHasSelected;
        }

        // API

        public void PLS_SelectProductLabelFormat(int formatId)
        {
            // Selects the entry whose format_id equals the argument, through the ValueMember
            // binding set in PLS_rebuild_cboProductLabelFormat.
            PLS_cboProductLabelFormat.SelectedValue = formatId;
        }

        /// <summary>
        /// Writes every editing control back to the currently selected format row. Values are
        /// staged with SetValue on one DTO while a second DTO checks the chosen customer type. The
        /// Update runs only when every check passed, and the status box reports success, a failed
        /// check or an exception. Both connections are closed after the try/catch.
        /// </summary>
        public void PLS_Save()
        {
            DTO_Sys_ProductLabelFormat dtoProductLabelFormat = new DTO_Sys_ProductLabelFormat();
            dtoProductLabelFormat.Connection = NewDbConnection();
            dtoProductLabelFormat.dbOpen();
            DTO_CustomerType dtoCustomerType = new DTO_CustomerType();
            dtoCustomerType.Connection = NewDbConnection();
            dtoCustomerType.dbOpen();
            //ejecutar verificaciones
            bool bAllRight = true;
            // Text for failed checks accumulates here; each failed check also clears bAllRight,
            // which blocks the Update.
            string resultMessage = string.Empty;
            try
            {
                // If staging any value throws, control goes straight to the catch block before
                // Update runs, so nothing is written for that attempt.
                dtoProductLabelFormat.SetValue("size_id", PLS_get_paperSizeId());
                dtoProductLabelFormat.SetValue("column_no", UTIL_Data.ToInt32 (PLS_nudColumnNo.Value));
                dtoProductLabelFormat.SetValue("row_no", UTIL_Data.ToInt32(PLS_nudRowNo.Value));
                dtoProductLabelFormat.SetValue("page_margin_left", UTIL_Data.ToInt32(PLS_tbxPaperLeftMargin.Text));
                dtoProductLabelFormat.SetValue("page_margin_right", UTIL_Data.ToInt32(PLS_tbxPaperRightMargin.Text));
                dtoProductLabelFormat.SetValue("page_margin_top", UTIL_Data.ToInt32(PLS_tbxPaperTopMargin.Text));
                dtoProductLabelFormat.SetValue("page_margin_bottom", UTIL_Data.ToInt32(PLS_tbxPaperBottomMargin.Text));
                dtoProductLabelFormat.SetValue("label_margin_left", UTIL_Data.ToInt32(PLS_tbxLabelLeftMargin.Text));
                dtoProductLabelFormat.SetValue("label_margin_right", UTIL_Data.ToInt32(PLS_tbxLabelRightMargin.Text));
                dtoProductLabelFormat.SetValue("label_margin_top", UTIL_Data.ToInt32(PLS_tbxLabelTopMargin.Text));
                dtoProductLabelFormat.SetValue("label_margin_bottom", UTIL_Data.ToInt32(PLS_tbxLabelBottomMargin.Text));
                dtoProductLabelFormat.SetValue("line_spacing", UTIL_Data.ToInt32 (PLS_nudLineSpacing.Value));
                dtoProductLabelFormat.SetValue("show_shop_name", PLS_cbxShowShopName.Checked);
                dtoProductLabelFormat.SetValue("show_product_name", PLS_cbxShowProductName.Checked);
                dtoProductLabelFormat.SetValue("show_barcode", PLS_cbxShowBarcode.Checked);
                dtoProductLabelFormat.SetValue("show_barcode_text", PLS_cbxShowBarcodeText.Checked);
                dtoProductLabelFormat.SetValue("show_price", PLS_cbxShowPrice.Checked);
                dtoProductLabelFormat.SetValue("show_unit", PLS_cbxShowUnit.Checked);
                dtoProductLabelFormat.SetValue("shop_name_font_name", PLS_tbxShopNameFontFamily.Text);
                dtoProductLabelFormat.SetValue("shop_name_font_style", PLS_tbxShopNameFontStyle.Text);
                dtoProductLabelFormat.SetValue("shop_name_font_size", UTIL_Data.ToDecimal(PLS_tbxShopNameFontSize.Text));
                dtoProductLabelFormat.SetValue("product_name_font_name", PLS_tbxProductNameFontFamily.Text);
                dtoProductLabelFormat.SetValue("product_name_font_style", PLS_tbxProductNameFontStyle.Text);
                dtoProductLabelFormat.SetValue("product_name_font_size", UTIL_Data.ToDecimal(PLS_tbxProductNameFontSize.Text));
                dtoProductLabelFormat.SetValue("barcode_size", UTIL_Data.ToInt32(PLS_cboBarcodeSize.Text));
                // The customer type is staged only when pricing by customer type is chosen, and
                // only if the picked code still exists in the customer-type table.
                dtoProductLabelFormat.SetValue("price_by_customer_type", PLS_radPriceByCustomerType.Checked);
                if (PLS_radPriceByCustomerType.Checked)
                {
                    if(dtoCustomerType.CustomerTypeExists(PLS_mcc_listCustomerType.SelectedValue))
                    {
                        dtoProductLabelFormat.SetValue("price_customer_type", PLS_mcc_listCustomerType.SelectedValue);
                    }
                    else
                    {
                        // The message names the code that was not found, and the failed check
                        // keeps the stored row unchanged.
                        resultMessage += "- ไม่พบประเภทลูกค้า '" + PLS_mcc_listCustomerType.SelectedValue + "'" + " กรุณาเลือกประเภทลูกค้าใหม่";
                        bAllRight = false;
                    }
                }
                dtoProductLabelFormat.SetValue("price_font_name", PLS_tbxPriceFontFamily.Text);
                dtoProductLabelFormat.SetValue("price_font_style", PLS_tbxPriceFontStyle.Text);
                dtoProductLabelFormat.SetValue("price_font_size", UTIL_Data.ToDecimal(PLS_tbxPriceFontSize.Text));
                if (bAllRight)
                {
                    // The filter is built from SelectedValue, the format_id of the chosen entry.
                    dtoProductLabelFormat.Update("format_id=" + PLS_cboProductLabelFormat.SelectedValue.ToString());
                    PLS_ctlStatusBox.StatusText = "...รูปแบบฉลากสินค้าได้รับการบันทึกแล้ว";
                }
                else
                {
                    PLS_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาดขณะบันทึกข้อมูล";
                }
                PLS_ctlStatusBox.ShowText();
                // Save is disabled after either outcome inside the try; on an exception it is left
                // as it was, so the user can try again.
                PLS_btSave.Enabled = false;
            }
            catch
            {
                PLS_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ไม่สามารถบันทึกได้ !";
                PLS_ctlStatusBox.ShowText();
            }
            dtoCustomerType.dbClose();
            dtoProductLabelFormat.dbClose();
        }

        /// <summary>
        /// returns true if success in setting.
        /// </summary>
        private bool PLS_page_setting()
        {
            // Pushes the selected paper size and the page margins into the page-setup dialog,
            // returning false and showing the exception text if the settings are rejected.
            // PaperSize and Margins take hundredths of an inch, so sizes stored in inches are
            // multiplied by 100: a 4 × 2 in label gives 400 × 200. Sizes in any other unit, and
            // all margins, are scaled by in2cent instead.
            bool bSuccess = true;
            DTO_Sys_PaperSize dtoPaperSize = new DTO_Sys_PaperSize();
            dtoPaperSize.Connection = NewDbConnection();
            dtoPaperSize.dbOpen();
            int formatId = PLS_get_formatId();
            int sizeId = PLS_get_paperSizeId();
            float in2cent = 3.937007874f;
            float width = 0;
            float height = 0;
            string sizeUnit = dtoPaperSize.GetUnit(sizeId);
            // ToLower makes the unit comparison case-insensitive, so both "IN" and "in" take the
            // inch branch.
            if (sizeUnit.ToLower() == "in")
            {
                width = (float)dtoPaperSize.GetWidth(sizeId) * 100;
                height = (float)dtoPaperSize.GetHeight(sizeId) * 100;
            }
            else
            {
                width = (float)dtoPaperSize.GetWidth(sizeId) * in2cent;
                height = (float)dtoPaperSize.GetHeight(sizeId) * in2cent;
            }
            // Rounded to whole numbers because PaperSize takes integer width and height.
            int cw = System.Convert.ToInt32(System.Math.Round(width));
            int ch = System.Convert.ToInt32(System.Math.Round(height));
            int ml = PLS_get_paperLeftMargin();
            int mr = PLS_get_paperRightMargin();
            int mt = PLS_get_paperTopMargin();
            int mb = PLS_get_paperBottomMargin();
            // Example: a margin of 5 becomes Round(5 × 3.937007874) = Round(19.685) = 20.
            int xml = (int)System.Math.Round(ml * in2cent);
            int xmr = (int)System.Math.Round(mr * in2cent);
            int xmt = (int)System.Math.Round(mt * in2cent);
            int xmb = (int)System.Math.Round(mb * in2cent);
            try
            {
                // The three assignments share one try, so a failure stops the rest, and a paper
                // size set before the failure stays applied.
                PLS_pageSetupDialog.PageSettings.PaperSize = new PaperSize("Product label", cw, ch);
                PLS_pageSetupDialog.PageSettings.Margins = new Margins(xml, xmr, xmt, xmb);
                PLS_pageSetupDialog.PageSettings.PrinterResolution.Kind = PrinterResolutionKind.High;
            }
            catch (Exception ex)
            {
                bSuccess = false;
                MessageBox.Show(ex.Message);
            }
            dtoPaperSize.dbClose();
            return bSuccess;
        }

        /// <summary>
        /// Loads this client's product-label printer name from the com settings and assigns it to
        /// the print dialog. Returns false when the stored name is an empty string or when
        /// assigning the name throws; otherwise the dialog keeps the stored name.
        /// </summary>
        private bool PLS_printer_setting()
        {
            bool bSuccess = true;
            DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
            dtoComSetting.Connection = NewDbConnection();
            dtoComSetting.dbOpen();
            string printerName = dtoComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.DevProductLabelPrinterName);
            dtoComSetting.dbClose();
            if (printerName != string.Empty)
            {
                try
                {
                    PLS_printDialog.PrinterSettings.PrinterName = printerName;
                }
                catch
                {
                    bSuccess = false;
                }
            }
            else
            {
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Runs the page check and warns the user with an exclamation box when it fails; the
        /// printer setting is not part of this test.
        /// </summary>
        private bool PLS_setting_test()
        {
            bool bSuccess = true;
            if (!PLS_page_setting())
            {
                bSuccess = false;
                MessageBox.Show("กรุณาตรวจสอบการกำหนดขนาดกระดาษ(สติกเกอร์)ที่ใช้พิมพ์ฉลากสินค้า และ/หรือ\r\nการตั้งกั้นหน้า(Page margin) ในหน้าจอ 'ตั้งค่าการพิมพ์ฉลากสินค้า/บาร์โค้ด' ว่าถูกต้องหรือไม่.", "Page setting", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return bSuccess;
        }

        /// <summary>
        /// Draws one page of sample labels laid out in rowNo × colNo cells from the form's settings
        /// and fixed sample product data. Each cell is a stack of optional lines (shop name,
        /// product name, barcode, price), each centred in its column and followed by its measured
        /// height plus the line spacing vs. Both DTO connections are closed once the shop name and
        /// page size are read, before any drawing.
        /// </summary>
        private void PLS_printPage(PrintPageEventArgs e)
        {
            DTO_Sys_PaperSize dtoPaperSize = new DTO_Sys_PaperSize();
            dtoPaperSize.Connection = NewDbConnection();
            dtoPaperSize.dbOpen();
            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = NewDbConnection();
            dtoShop.dbOpen();
            // printer properties.
            int formatId = PLS_get_formatId();
            float in2cent = 3.937007874f;
            // left margin.
            int ml = PLS_get_paperLeftMargin();
            // right margin.
            int mr = PLS_get_paperRightMargin();
            // top margin.
            int mt = PLS_get_paperTopMargin();
            // bottom margin.
            int mb = PLS_get_paperBottomMargin();
            // Page margins use the same in2cent scaling as PLS_page_setting.
            int xml = (int)System.Math.Round(ml * in2cent);
            int xmr = (int)System.Math.Round(mr * in2cent);
            int xmt = (int)System.Math.Round(mt * in2cent);
            int xmb = (int)System.Math.Round(mb * in2cent);
            // space left margin.
            int lml = PLS_get_labelLeftMargin();
            // space right margin.
            int lmr = PLS_get_labelRightMargin();
            // space top margin.
            int lmt = PLS_get_labelTopMargin();
            // space bottom margin.
            int lmb = PLS_get_labelBottomMargin();
            // Label margins are spacing inside each cell and are counted once per column and once
            // per row in the width, height and position formulas below.
            int lxml = (int)System.Math.Round(lml * in2cent);
            int lxmr = (int)System.Math.Round(lmr * in2cent);
            int lxmt = (int)System.Math.Round(lmt * in2cent);
            int lxmb = (int)System.Math.Round(lmb * in2cent);
            // vertical text spacing.
            int vs = PLS_get_lineSpacing();
            bool bShowShopName = PLS_showShopName();
            bool bShowProductName = PLS_showProductName();
            bool bShowBarcode = PLS_showBarcode();
            bool bShowBarcodeText = PLS_showBarcodeText();
            bool bShowPrice = PLS_showPrice();
            bool bShowUnit = PLS_showUnit();
            // page size
            int paperSizeId = PLS_get_paperSizeId();
            // Page width and height here come from the size's inch values times 100, whatever unit
            // the size is stored in.
            int pw = UTIL_Data.ToInt32(System.Math.Round(dtoPaperSize.GetWidthInInchs(paperSizeId) * 100));
            int ph = UTIL_Data.ToInt32(System.Math.Round(dtoPaperSize.GetHeightInInchs(paperSizeId) * 100));
            // columns.
            int colNo = PLS_get_columnNo();
            // rows.
            int rowNo = PLS_get_rowNo();
            // label code font name.
            string labelCodeFontFamily = "C39P24DhTt";
            string barcodeFontFamily = "C39HrP36DmTt";
            // shop name font.
            string shopNameFontFamily = PLS_tbxShopNameFontFamily.Text;
            float shopNameFontSize = PLS_get_shopNameFontSize();
            FontStyle shopNameFontStyle = UTIL_Drawing.GetFontStyle(PLS_tbxShopNameFontStyle.Text);
            Font shopNameFont = new Font(shopNameFontFamily, shopNameFontSize, shopNameFontStyle);
            // product name font.
            string productNameFontFamily = PLS_tbxProductNameFontFamily.Text;
            float productNameFontSize = PLS_get_productNameFontSize();
            FontStyle productNameFontStyle = UTIL_Drawing.GetFontStyle(PLS_tbxProductNameFontStyle.Text);
            Font productNameFont = new Font(productNameFontFamily, productNameFontSize, productNameFontStyle);
            // barcode font.
            float barcodeFontSize = PLS_get_barcodeSize();
            // The barcode font family depends on whether barcode text is to be shown; the size
            // comes from the barcode-size setting.
            Font barcodeFont = new Font(bShowBarcodeText ? barcodeFontFamily : labelCodeFontFamily, barcodeFontSize, FontStyle.Regular);
            // price font.
            string priceFontFamily = PLS_tbxPriceFontFamily.Text;
            float priceFontSize = PLS_get_priceFontSize();
            FontStyle priceFontStyle = UTIL_Drawing.GetFontStyle(PLS_tbxPriceFontStyle.Text);
            Font priceFont = new Font(priceFontFamily, priceFontSize, priceFontStyle);
            string shopName = dtoShop.GetShopName(Language.Thai);
            // The shop name is the same on every label, so it is measured once, outside the loops.
            SizeF shopNameSize = e.Graphics.MeasureString(shopName, shopNameFont);
            int shopNameWidth = (int)System.Math.Round(shopNameSize.Width);
            int shopNameHeight = (int)System.Math.Round(shopNameSize.Height);
            dtoShop.dbClose();
            dtoPaperSize.dbClose();
            // Fixed sample values used for every label on this page.
            string productName = "Vapex HR ยาดม";
            string barcodeText = "8850172241303";
            string unitName = "กล่อง";
            decimal price = 30.0m;
            // calculate column width.
            int intColumnWidth = (pw - xml - xmr - colNo * lxml - colNo * lxmr);
            decimal decColumnWidth = colNo != 0 ? intColumnWidth / colNo : 0;
            int columnWidth = UTIL_Data.ToInt32(System.Math.Round(decColumnWidth));
            // calculate row height.
            int intRowHeight = (ph - xmt - xmb - rowNo * lxmt - rowNo * lxmb);
            decimal decRowHeight = rowNo != 0 ? intRowHeight / rowNo : 0;
            int rowHeight = UTIL_Data.ToInt32(System.Math.Round(decRowHeight));
            int xp = 0;
            int yp = 0;
            //print all label positions.
            for (int i = 0; i < rowNo; i++)
            {
                for (int j = 0; j < colNo; j++)
                {
                    // calculate label position.
                    int lx = xml + lxml * (j + 1) + lxmr * j + columnWidth * j;
                    // Cell origin: with the numbers above, column j = 1 starts at lx = 10 + 5·2 +
                    // 5·1 + 180·1 = 205. ly follows the same pattern with the top margins and
                    // rowHeight.
                    int ly = xmt + lxmt * (i + 1) + lxmb * i + rowHeight * i;
                    // print shop name.
                    if (bShowShopName)
                    {
                        // drawing postion
                        xp = ((columnWidth - shopNameWidth) / 2) + lx;
                        // xp centres the text: a columnWidth of 180 and a text width of 100 give
                        // an offset of 40 from lx. Text wider than the column gets a negative
                        // offset and starts left of lx.
                        yp = ly;
                        // draw name.
                        e.Graphics.DrawString(shopName, shopNameFont, Brushes.Black, xp, yp);
                        // Each drawn line moves ly down by its measured height, then vs is added
                        // so the next line starts below it.
                        ly = ly + shopNameHeight;
                        // move to next line or not.
                        ly = ly + vs;
                    }
                    // print product name.
                    if (bShowProductName)
                    {
                        // Same centring and advance as the shop name, using the product-name font.
                        SizeF productNameSize = e.Graphics.MeasureString(productName, productNameFont);
                        int productNameWidth = (int)System.Math.Round(productNameSize.Width);
                        int productNameHeight = (int)System.Math.Round(productNameSize.Height);
                        // drawing postion
                        xp = ((columnWidth - productNameWidth) / 2) + lx;
                        yp = ly;
                        // draw name.
                        e.Graphics.DrawString(productName, productNameFont, Brushes.Black, xp, yp);
                        ly = ly + productNameHeight;
                        // move to next line or not.
                        ly = ly + vs;
                    }
                    // print barcode.
                    if (bShowBarcode)
                    {
                        // The barcode value is wrapped in asterisks before measuring, so the
                        // measured width includes them.
                        string barcode = "*" + barcodeText + "*";
                        SizeF barcodeSize = e.Graphics.MeasureString(barcode, barcodeFont);
                        int barcodeWidth = (int)System.Math.Round(barcodeSize.Width);
                        int barcodeHeight = (int)System.Math.Round(barcodeSize.Height);
                        // drawing postion
                        xp = ((columnWidth - barcodeWidth) / 2) + lx;
                        yp = ly;
                        // draw text.
                        if (barcodeText != string.Empty)
                        {
                            // ly advances only when something was drawn, so an empty barcode value
                            // leaves no gap.
                            e.Graphics.DrawString(barcode, barcodeFont, Brushes.Black, xp, yp);
                            ly = ly + barcodeHeight;
                            // move to next line or not.
                            ly = ly + vs;
                        }
                    }
                    // print price and product units.
                    if (bShowPrice)
                    {
                        // A price of zero or less prints as "-"; otherwise it is formatted with
                        // APP_Config.CurrencyDecimalShow decimals. The currency follows after a
                        // space.
                        string strPrice = (price > 0.0m ? UTIL_Data.ToProperText(price, APP_Config.CurrencyDecimalShow) : "-") + " " + APP_Config.Currency;
                        // When units are shown, the unit name in parentheses is placed in front of
                        // the price.
                        if (bShowUnit)
                            strPrice = "(" + unitName + ") " + strPrice;
                        // The price line is last in the stack, so ly is not advanced after it.
                        SizeF priceSize = e.Graphics.MeasureString(strPrice, priceFont);
                        int priceWidth = (int)System.Math.Round(priceSize.Width);
                        // drawing postion
                        xp = ((columnWidth - priceWidth) / 2) + lx;
                        yp = ly;
                        // draw name.
                        e.Graphics.DrawString(strPrice, priceFont, Brushes.Black, xp, yp);
                    }
                }
            }
        }

        // Devices

        private void DEV_startup_view()
        {
            // Fills four printer combos, the serial-port combo and the receipt-printer model combo
            // before DEV_load_sys_comSetting runs, so the stored settings load after every list
            // has its items.
            DEV_set_cboPrinterList1();
            DEV_set_cboPrinterList2();
            DEV_set_cboPrinterList3();
            DEV_set_cboPrinterList4();
            DEV_set_cboSerialPortList();
            DEV_set_cboReceiptPrinterList();
            DEV_load_sys_comSetting();
        }

        private void DEV_set_cboPrinterList1()
        {
            // Clearing first means repeated startups do not stack duplicate entries.
            DEV_cboPrinterList1.Items.Clear();
            // Index 0 is a fixed placeholder entry, so installed printers start at index 1 in each
            // of the four printer combos.
            DEV_cboPrinterList1.Items.Add("-- ไม่ติดตั้ง --");
            string[] printerNames = IO_PosDevices.GetInstalledPrinters();
            foreach (string printerName in printerNames)
            {
                DEV_cboPrinterList1.Items.Add(printerName);
            }
        }

        private void DEV_set_cboPrinterList2()
        {
            // Same filling as DEV_set_cboPrinterList1, for the second printer combo.
            DEV_cboPrinterList2.Items.Clear();
            DEV_cboPrinterList2.Items.Add("-- ไม่ติดตั้ง --");
            string[] printerNames = IO_PosDevices.GetInstalledPrinters();
            foreach (string printerName in printerNames)
            {
                DEV_cboPrinterList2.Items.Add(printerName);
            }
        }

        private void DEV_set_cboPrinterList3()
        {
            // Same filling as DEV_set_cboPrinterList1, for the third printer combo.
            DEV_cboPrinterList3.Items.Clear();
            DEV_cboPrinterList3.Items.Add("-- ไม่ติดตั้ง --");
            string[] printerNames = IO_PosDevices.GetInstalledPrinters();
            foreach (string printerName in printerNames)
            {
                DEV_cboPrinterList3.Items.Add(printerName);
            }
        }

        private void DEV_set_cboPrinterList4()
        {
            // Same filling as DEV_set_cboPrinterList1, for the fourth printer combo.
            DEV_cboPrinterList4.Items.Clear();
            DEV_cboPrinterList4.Items.Add("-- ไม่ติดตั้ง --");
            string[] printerNames = IO_PosDevices.GetInstalledPrinters();
            foreach (string printerName in printerNames)
            {
                DEV_cboPrinterList4.Items.Add(printerName);
            }
        }

        private void DEV_set_cboSerialPortList()
        {
            // Unlike the printer combos, the serial-port list has no placeholder entry, so an
            // empty port list leaves the combo empty.
            DEV_cboSerialPortList.Items.Clear();
            string[] portNames = IO_PosDevices.GetSerialPortNames();
            foreach (string portName in portNames)
            {
                DEV_cboSerialPortList.Items.Add(portName);
            }
        }

        private void DEV_set_cboReceiptPrinterList()
        {
            // Lists each receipt printer's Model in the order IO_PosDevices.ReceiptPrinters
            // returns them, with no placeholder entry.
            DEV_cboReceiptPrinterModelList.Items.Clear();
            POS_ReceiptPrinter[] receiptPrinters = IO_PosDevices.ReceiptPrinters;
            foreach (POS_ReceiptPrinter receiptPrinter in receiptPrinters)
            {
                DEV_cboReceiptPrinterModelList.Items.Add(receiptPrinter.Model);
            }
        }
    }
}
