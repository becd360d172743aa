/*
 * Handles three FormItem jobs: printing product labels in a grid on each page, and two maintenance
 * tabs, one for med type records and one for manufacturer/importer records. The print handler
 * reads the label format, paper size and item data from the database on every page. It advances
 * counters held outside the method (current data row, copies left for the current item, labels
 * printed so far), so each call continues where the previous page stopped. Each tab follows the
 * same path: startup builds grid columns and places status and record-mode controls, first view
 * loads rows, shortcuts and grid selections fill the detail fields, and save or toggle steps write
 * through DTO objects and refresh the grid. Every database step opens its own connection via
 * NewDbConnection and closes it at the end of the step on the normal path.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace BradeLix
{
    public partial class FormItem : UI_Screen
    {
        #region Functions
        /// <summary>
        /// Draws one page of labels, filling a rowNo by columnNo grid cell by cell. rowIndex,
        /// columnIndex, dataRowIndex, eachItemQty and totalLabelsPrinted are not locals, so their
        /// values carry from one page to the next and decide where the next page resumes. Setting
        /// e.HasMorePages at the end makes the print system call this again for another page.
        /// </summary>
        private void PBL_printPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Each DTO gets a fresh connection and is opened up front. They are all closed
            // together after the grid loop, because barcode, price and unit lookups run once per
            // label inside it.
            DTO_Sys_ProductLabelFormat sys_ProductLabelFormat = new DTO_Sys_ProductLabelFormat();
            sys_ProductLabelFormat.Connection = NewDbConnection();
            sys_ProductLabelFormat.dbOpen();

            DTO_Sys_ProductLabelItemGroup sys_ProductLabelItemGroup = new DTO_Sys_ProductLabelItemGroup();
            sys_ProductLabelItemGroup.Connection = NewDbConnection();
            sys_ProductLabelItemGroup.dbOpen();

            DTO_Sys_ProductLabelItemGroupList sys_ProductLabelItemGroupList = new DTO_Sys_ProductLabelItemGroupList();
            sys_ProductLabelItemGroupList.Connection = NewDbConnection();
            sys_ProductLabelItemGroupList.dbOpen();

            DTO_Sys_PaperSize sys_PaperSize = new DTO_Sys_PaperSize();
            sys_PaperSize.Connection = NewDbConnection();
            sys_PaperSize.dbOpen();

            DTO_Shop shop = new DTO_Shop();
            shop.Connection = NewDbConnection();
            shop.dbOpen();

            DTO_Item item = new DTO_Item();
            item.Connection = NewDbConnection();
            item.dbOpen();

            DTO_ItemUnitData itemUnitData = new DTO_ItemUnitData();
            itemUnitData.Connection = NewDbConnection();
            itemUnitData.dbOpen();

            DTO_ItemUnitPrice itemUnitPrice = new DTO_ItemUnitPrice();
            itemUnitPrice.Connection = NewDbConnection();
            itemUnitPrice.dbOpen();

            DTO_ItemLevelPrice itemLevelPrice = new DTO_ItemLevelPrice();
            itemLevelPrice.Connection = NewDbConnection();
            itemLevelPrice.dbOpen();

            DTO_Unit unit = new DTO_Unit();
            unit.Connection = NewDbConnection();
            unit.dbOpen();

            int formatId = PBL_get_formatId();
            // Millimetres times 3.937008 (100 / 25.4) gives hundredths of an inch, the same unit
            // as paper size times 100, so all layout values below share one unit. Example: a 10 mm
            // margin becomes 39.37, rounded to 39.
            float millimetersInInches = 3.937008F;

            int pageMarginLeft = sys_ProductLabelFormat.GetPageMarginLeft(formatId);
            int pageMarginRight = sys_ProductLabelFormat.GetPageMarginRight(formatId);
            int pageMarginTop = sys_ProductLabelFormat.GetPageMarginTop(formatId);
            int pageMarginBottom = sys_ProductLabelFormat.GetPageMarginBottom(formatId);

            // The format stores margins in millimetres. Each margin is rounded on its own before
            // being summed into positions.
            int pageMarginLeftInInches = UTIL_Data.ToInt32(Math.Round((double)(pageMarginLeft * millimetersInInches)));
            int pageMarginRightInInches = UTIL_Data.ToInt32(Math.Round((double)(pageMarginRight * millimetersInInches)));
            int pageMarginTopInInches = UTIL_Data.ToInt32(Math.Round((double)(pageMarginTop * millimetersInInches)));
            int pageMarginBottomInInches = UTIL_Data.ToInt32(Math.Round((double)(pageMarginBottom * millimetersInInches)));

            int labelMarginLeft = sys_ProductLabelFormat.GetLabelMarginLeft(formatId);
            int labelMarginRight = sys_ProductLabelFormat.GetLabelMarginRight(formatId);
            int labelMarginTop = sys_ProductLabelFormat.GetLabelMarginTop(formatId);
            int labelMarginBottom = sys_ProductLabelFormat.GetLabelMarginBottom(formatId);

            int labelMarginLeftInInches = UTIL_Data.ToInt32(Math.Round((double)(labelMarginLeft * millimetersInInches)));
            int labelMarginRightInInches = UTIL_Data.ToInt32(Math.Round((double)(labelMarginRight * millimetersInInches)));
            int labelMarginTopInInches = UTIL_Data.ToInt32(Math.Round((double)(labelMarginTop * millimetersInInches)));
            int labelMarginBottomInInches = UTIL_Data.ToInt32(Math.Round((double)(labelMarginBottom * millimetersInInches)));

            // lineSpacing is added to yTop as stored, without the millimetre conversion applied to
            // the margins.
            int lineSpacing = sys_ProductLabelFormat.GetLineSpacing(formatId);

            // Each drawing block below runs only when its flag is set, and each drawn block pushes
            // yTop down for the next one.
            bool showShopName = sys_ProductLabelFormat.ShowShopName(formatId);
            bool showProductName = sys_ProductLabelFormat.ShowProductName(formatId);
            bool showBarcode = sys_ProductLabelFormat.ShowBarcode(formatId);
            bool showBarcodeText = sys_ProductLabelFormat.ShowBarcodeText(formatId);
            bool showPrice = sys_ProductLabelFormat.ShowPrice(formatId);
            bool showUnit = sys_ProductLabelFormat.ShowUnit(formatId);

            // Paper dimensions are stored in inches, so times 100 gives hundredths. Example: 8.27
            // in becomes 827.
            int paperWidth = UTIL_Data.ToInt32(Math.Round((sys_PaperSize.GetWidthInInchs(paperSizeId) * 100)));
            int paperHeight = UTIL_Data.ToInt32(Math.Round((sys_PaperSize.GetHeightInInchs(paperSizeId) * 100)));

            // Usable width is the paper width minus both page margins, minus a left and a right
            // label margin for every column. Example with three columns, 10 mm page margins (39)
            // and 2 mm label margins (8): 827 − 39 − 39 − 3×8 − 3×8 = 701.
            int labelRowWidth = paperWidth - pageMarginLeftInInches - pageMarginRightInInches - (columnNo * labelMarginLeftInInches) - (columnNo * labelMarginRightInInches);
            // labelRowWidth and columnNo are ints, so the division truncates before the decimal
            // conversion, and the rounding below has no fraction left to act on: 701 / 3 gives
            // 233. A columnNo of 0 yields width 0 instead of a divide-by-zero.
            decimal colWidthInFloat = (columnNo != 0 ? labelRowWidth / columnNo : 0);
            int colWidthInInt = UTIL_Data.ToInt32(Math.Round(colWidthInFloat));

            // Same calculation vertically, using rowNo and the top and bottom label margins.
            int labelRowHeight = paperHeight - pageMarginTopInInches - pageMarginBottomInInches - (rowNo * labelMarginTopInInches) - (rowNo * labelMarginBottomInInches);
            decimal colHeightInFloat = (rowNo != 0 ? labelRowHeight / rowNo : 0);
            int colHeightInInt = UTIL_Data.ToInt32(Math.Round(colHeightInFloat));

            string shopNameFontName = sys_ProductLabelFormat.GetShopNameFontName(formatId);
            float shopNameFontSize = (float)sys_ProductLabelFormat.GetShopNameFontSize(formatId);
            FontStyle shopNameFontStyle = UTIL_Drawing.GetFontStyle(sys_ProductLabelFormat.GetShopNameFontStyle(formatId));
            Font shopNameFont = new Font(shopNameFontName, shopNameFontSize, shopNameFontStyle);

            string productNameFontName = sys_ProductLabelFormat.GetProductNameFontName(formatId);
            float productNameFontSize = (float)sys_ProductLabelFormat.GetProductNameFontSize(formatId);
            FontStyle productNameFontStyle = UTIL_Drawing.GetFontStyle(sys_ProductLabelFormat.GetProductNameFontStyle(formatId));
            Font productNameFont = new Font(productNameFontName, productNameFontSize, productNameFontStyle);

            float barcodeFontSize = (float)sys_ProductLabelFormat.GetBarcodeSize(formatId);
            // Only the size comes from the format. The font name is one of two held outside this
            // method, chosen by showBarcodeText, and the style is always Regular.
            Font barcodeFont = new Font((showBarcodeText ? barcodeFontNameWithText : barcodeFontNameWithoutText), barcodeFontSize, FontStyle.Regular);

            string priceFontName = sys_ProductLabelFormat.GetPriceFontName(formatId);
            float priceFontSize = (float)sys_ProductLabelFormat.GetPriceFontSize(formatId);
            FontStyle priceFontStyle = UTIL_Drawing.GetFontStyle(sys_ProductLabelFormat.GetPriceFontStyle(formatId));
            Font priceFont = new Font(priceFontName, priceFontSize, priceFontStyle);

            // The shop name is the same on every label, so it is fetched in Thai and measured once
            // per page.
            string shopName = shop.GetShopName(Language.Thai);
            SizeF shopNameFontSizeF = e.Graphics.MeasureString(shopName, shopNameFont);
            int shopNameWidth = UTIL_Data.ToInt32(Math.Round(shopNameFontSizeF.Width));
            int shopNameHeight = UTIL_Data.ToInt32(Math.Round(shopNameFontSizeF.Height));

            // PageNotMore stops both loops once labelsNoPerPage labels are drawn. labelPrinted
            // counts this page only, while totalLabelsPrinted runs across the whole job.
            bool PageNotMore = false;
            int labelPrinted = 0;

            // rowIndex and columnIndex restart at 0 on every page, so each page fills from its
            // top-left cell.
            for (rowIndex = 0; rowIndex < rowNo && !PageNotMore; rowIndex++)
            {
                for (columnIndex = 0; columnIndex < columnNo && !PageNotMore; columnIndex++)
                {
                    // START
                    if (eachItemQty <= 0)
                    {
                        // When the current item's copies are used up, the next data row is taken
                        // and its qty added. A row with qty 0, or an index at or past
                        // dataRowsCount, leaves eachItemQty at 0. That cell stays blank, and the
                        // next cell moves on to the following row.
                        dataRowIndex++;
                        if (dataRowIndex < dataRowsCount)
                            eachItemQty = eachItemQty + UTIL_Data.ToInt32(dtItemGroupList.Rows[dataRowIndex]["qty"]);
                    }

                    // From here dataRowIndex points at the row whose label is being drawn in this
                    // cell.
                    if (eachItemQty > 0)
                    {
                        // Left edge of the cell: page margin, one left label margin for this and
                        // each earlier column, one right margin per earlier column, and the widths
                        // of earlier columns. Example, column 1 with the values above: 39 + 8×2 +
                        // 8×1 + 233×1 = 296.
                        int xLeft = pageMarginLeftInInches +
                            (labelMarginLeftInInches * (columnIndex + 1)) +
                            (labelMarginRightInInches * (columnIndex)) +
                            (colWidthInInt * (columnIndex));
                        // The top edge is computed the same way. yTop is then moved down as each
                        // element is drawn, stacking them from the top of the cell.
                        int yTop = pageMarginTopInInches +
                            (labelMarginTopInInches * (rowIndex + 1)) +
                            (labelMarginBottomInInches * (rowIndex)) +
                            (colHeightInInt * (rowIndex));
                        int x;

                        if (showShopName)
                        {
                            // Centres the text in the column using half the spare width, with int
                            // division before the cast. Example: (233 − 120) / 2 = 56. Text wider
                            // than the column gives a negative offset, so it starts left of xLeft.
                            x = UTIL_Data.ToInt32(Math.Round((decimal)((colWidthInInt - shopNameWidth) / 2))) + xLeft;
                            e.Graphics.DrawString(shopName, shopNameFont, Brushes.Black, x, yTop);
                            // The next element starts below the measured text height plus
                            // lineSpacing.
                            yTop = yTop + shopNameHeight;
                            yTop = yTop + lineSpacing;
                        }

                        if (showProductName)
                        { 
                            // The trade name changes from row to row, so it is measured for every
                            // label, unlike the shop name.
                            string tradeName = dtItemGroupList.Rows[dataRowIndex]["trade_name"].ToString();
                            SizeF productNameFontSizeF = e.Graphics.MeasureString(tradeName, productNameFont);
                            int productNameWidth = UTIL_Data.ToInt32(Math.Round(productNameFontSizeF.Width));
                            int productNameHeight = UTIL_Data.ToInt32(Math.Round(productNameFontSizeF.Height));
                            x = UTIL_Data.ToInt32(Math.Round((decimal)((colWidthInInt - productNameWidth) / 2))) + xLeft;

                            e.Graphics.DrawString(tradeName, productNameFont, Brushes.Black, x, yTop);
                            yTop = yTop + productNameHeight;
                            yTop = yTop + lineSpacing;
                        }

                        if (showBarcode)
                        {
                            // The barcode is looked up by the current row's item_code and unit_id.
                            string barcodeValue = itemUnitData.GetBarcode(dtItemGroupList.Rows[dataRowIndex]["item_code"].ToString(), dtItemGroupList.Rows[dataRowIndex]["unit_id"].ToString());
                            // Asterisks are the start/stop characters that Code 39 barcode fonts
                            // use around the data.
                            string barcodeFull = "*" + barcodeValue + "*";
                            SizeF barcodeFontSizeF = e.Graphics.MeasureString(barcodeFull, barcodeFont);
                            int barcodeWidth = UTIL_Data.ToInt32(Math.Round(barcodeFontSizeF.Width));
                            int barcodeHeight = UTIL_Data.ToInt32(Math.Round(barcodeFontSizeF.Height));
                            x = UTIL_Data.ToInt32(Math.Round((decimal)((colWidthInInt - barcodeWidth) / 2))) + xLeft;
                            // An empty barcode is measured but not drawn, and yTop is not
                            // advanced, so the price moves up into that space.
                            if (barcodeValue != string.Empty)
                            {
                                e.Graphics.DrawString(barcodeFull, barcodeFont, Brushes.Black, x, yTop);
                                yTop = yTop + barcodeHeight;
                                yTop = yTop + lineSpacing;
                            }
                        }

                        if (showPrice)
                        {
                            decimal price = 0;

                            // The format decides the price source: the price for its configured
                            // customer type, or the level price at the lowest minimum quantity
                            // found for this item and unit.
                            if (sys_ProductLabelFormat.IsPriceByCustomerType(formatId))
                                price = itemUnitPrice.GetPrice(dtItemGroupList.Rows[dataRowIndex]["item_code"].ToString(),
                                    dtItemGroupList.Rows[dataRowIndex]["unit_id"].ToString(),
                                    sys_ProductLabelFormat.GetPriceCustomerType(formatId));
                            else
                                price = itemLevelPrice.GetPrice(dtItemGroupList.Rows[dataRowIndex]["item_code"].ToString(),
                                    dtItemGroupList.Rows[dataRowIndex]["unit_id"].ToString(),
                                    itemLevelPrice.GetLowestMinQty(dtItemGroupList.Rows[dataRowIndex]["item_code"].ToString(),
                                    dtItemGroupList.Rows[dataRowIndex]["unit_id"].ToString()));

                            // A price of zero or less prints "-". The currency is appended either
                            // way. With showUnit on, the local unit description is prefixed in
                            // parentheses, e.g. "(unit) 25.00 currency".
                            string priceValue = (price > 0 ? UTIL_Data.ToProperText(price, APP_Config.CurrencyDecimalShow) : "-") + " " + APP_Config.Currency;
                            if (showUnit)
                                priceValue = "(" +
                                    unit.GetUnitDescriptionLocal(dtItemGroupList.Rows[dataRowIndex]["unit_id"].ToString()) +
                                    ") " + priceValue;
                            SizeF priceFontSizeF = e.Graphics.MeasureString(priceValue, priceFont);
                            int priceWidth = UTIL_Data.ToInt32(Math.Round(priceFontSizeF.Width));
                            x = UTIL_Data.ToInt32(Math.Round((decimal)((colWidthInInt - priceWidth) / 2))) + xLeft;
                            // Price is the last element, so yTop is not advanced after it.
                            e.Graphics.DrawString(priceValue, priceFont, Brushes.Black, x, yTop);
                        }

                        // Consumes one copy of the current item. Blank cells never reach here, so
                        // they don't count toward the page quota.
                        eachItemQty--;
                        labelPrinted++;
                        totalLabelsPrinted++;

                        // Once the page quota is reached, both loops stop even mid-row. The next
                        // page resumes at its first cell, with eachItemQty and dataRowIndex left
                        // as they are.
                        if (labelPrinted >= labelsNoPerPage)
                            PageNotMore = true;
                    }
                    // END
                }
            }

            // Connections are closed in the reverse of their opening order.
            unit.dbClose();
            itemLevelPrice.dbClose();
            itemUnitPrice.dbClose();
            itemUnitData.dbClose();
            item.dbClose();
            shop.dbClose();
            sys_PaperSize.dbClose();
            sys_ProductLabelItemGroupList.dbClose();
            sys_ProductLabelItemGroup.dbClose();
            sys_ProductLabelFormat.dbClose();

            // Requests another page while the job total is not yet reached. totalLabelsPrinted
            // carries over between calls, so this compares against the whole job.
            if (totalLabelsPrinted < totalLabels)
            {
                e.HasMorePages = true;
            }
        }
        #endregion


        #region MTM-FUNCTION

        /// <summary>
        /// Places the status box near the bottom of the tab, docks the record-mode control at the
        /// right, builds the grid columns and sets tooltips on each image button's pbx1. Rows are
        /// loaded later by MTM_first_view.
        /// </summary>
        private void MTM_startup_view()
        {
            MTM_ctlStatusBox.Location = new System.Drawing.Point(MTM_dgvMedTypeList.Left, tabPageMTM.Height - ITT_ctlStatusBox.Height - 10);
            tabPageMTM.Controls.Add(MTM_ctlStatusBox);

            MTM_ctlRecordMode.Dock = System.Windows.Forms.DockStyle.Right;
            tabPageMTM.Controls.Add(MTM_ctlRecordMode);

            MTM_set_dgvMedTypeList();

            toolTip1.SetToolTip(MTM_imbSave.pbx1, "[F9] - บันทึก");
            toolTip1.SetToolTip(MTM_imbDelete.pbx1, "ลบประเภทยา");
            toolTip1.SetToolTip(MTM_imbChangeId.pbx1, "แก้ไขรหัสประเภทยา");
            toolTip1.SetToolTip(MTM_imbReload.pbx1, "Reload");
        }

        private void MTM_first_view()
        {
            MTM_reload_dgvMedTypeList();
        }

        /// <summary>
        /// All shortcuts are ignored while Ctrl is held.
        /// </summary>
        private void MTM_ShortCutKey_Excecute(KeyEventArgs e)
        {
            if (!e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F3:
                        // F3 clears the grid selection and the ID box so a new ID can be typed.
                        MTM_dgvMedTypeList.ClearSelection();
                        MTM_tbxMedTypeId.Text = string.Empty;
                        MTM_tbxMedTypeId.Focus();
                        break;
                    case Keys.F4:
                        MTM_dgvMedTypeList.Focus();
                        // F4 moves the current cell onto the selected row's ID column only when a
                        // row is selected, so keyboard navigation starts from the selection.
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref MTM_dgvMedTypeList, "medTypeId"))
                        {
                            MTM_dgvMedTypeList.CurrentCell = MTM_dgvMedTypeList.SelectedRows[0].Cells["medTypeId"];
                        }
                        break;
                    case Keys.F5:
                        MTM_tbxMedTypeId.Focus();
                        // Places the caret at the end of the ID text without selecting it.
                        MTM_tbxMedTypeId.Select(MTM_tbxMedTypeId.Text.Length, 0);
                        break;
                    case Keys.F9:
                        // F9 saves only when the save button is enabled, matching what a click
                        // would allow.
                        if (MTM_imbSave.Enabled)
                            MTM_Save();
                        break;
                }
            }
        }

        //1.MTM_set_dgvMedTypeList() -> 2.MTM_reload_dgvMedTypeList-> 3.MTM_set_dgvMedTypeList_select_medType()
        private void MTM_set_dgvMedTypeList()
        {
            // Removing all columns first lets this run again without duplicating columns.
            // CreateDgvTextBoxColumn takes column name, data field and header text. Cell lookups
            // use the names (medTypeId), while binding uses the fields (med_type_id).
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.RemoveAllColumns(ref MTM_dgvMedTypeList);
            dgvHelper.SetDefaultPropertiesType1(ref MTM_dgvMedTypeList);

            DataGridViewTextBoxColumn medTypeId = dgvHelper.CreateDgvTextBoxColumn("medTypeId", "med_type_id", "รหัสประเภทยา");
            medTypeId.ReadOnly = true;
            medTypeId.FillWeight = 50;

            DataGridViewTextBoxColumn medTypeDesc = dgvHelper.CreateDgvTextBoxColumn("medTypeDesc", "med_type_desc", "ชื่อประเภทยา");
            medTypeDesc.ReadOnly = true;

            // The hidden attribute and suppress columns keep those values per row, so row
            // formatting can read them.
            DataGridViewTextBoxColumn medTypeAttr = dgvHelper.CreateDgvTextBoxColumn("medTypeAttr", "med_type_attr", string.Empty);
            medTypeAttr.Visible = false;

            DataGridViewTextBoxColumn medTypeSuppress = dgvHelper.CreateDgvTextBoxColumn("isSuppress", "is_suppress", string.Empty);
            medTypeSuppress.Visible = false;

            MTM_dgvMedTypeList.Columns.Add(medTypeId);
            MTM_dgvMedTypeList.Columns.Add(medTypeDesc);
            MTM_dgvMedTypeList.Columns.Add(medTypeAttr);
            MTM_dgvMedTypeList.Columns.Add(medTypeSuppress);
        }

        /// <summary>
        /// Selects the grid row whose ID matches and returns its index. An empty ID selects nothing
        /// and returns 0. An ID missing from the database or the grid selects the first row and
        /// also returns 0, which needs at least one row in the grid. Matching is an exact,
        /// case-sensitive string comparison.
        /// </summary>
        private int MTM_set_dgvMedTypeList_select_medType(string medTypeId)
        {
            int rowIndex = 0;
            bool found = false;

            if (medTypeId != "")
            {
                DTO_MedType medType = new DTO_MedType();
                medType.Connection = NewDbConnection();
                medType.dbOpen();
                // The database is checked before the grid is scanned, so an unknown ID skips the
                // scan.
                if (medType.MedTypeExists(medTypeId))
                {
                    for (int i = 0; i < MTM_dgvMedTypeList.Rows.Count; i++)
                    {
                        if (MTM_dgvMedTypeList.Rows[i].Cells["medTypeId"].Value.ToString() == medTypeId)
                        {
                            rowIndex = i;
                            MTM_dgvMedTypeList.Rows[i].Selected = true;
                            found = true;
                            break;
                        }
                    }
                }
                medType.dbClose();

                if (!found)
                    MTM_dgvMedTypeList.Rows[0].Selected = true;
            }

            return rowIndex;
        }

        private void MTM_reload_dgvMedTypeList()
        {
            // The flag is cleared while the DataSource is replaced and set again after formatting.
            // Code that checks it can then ignore the selection changes caused by rebinding.
            MTM_SwitchOn_dgvMedTypeList_SelectionChanged = false;
            DTO_MedType medType = new DTO_MedType();
            medType.Connection = NewDbConnection();
            medType.dbOpen();

            string[] columns = { "med_type_id", "med_type_desc", "med_type_attr", "is_suppress" };
            string[] orderBy = { "med_type_id" };

            // Binds a fresh DataTable ordered by med_type_id, replacing any previous rows.
            MTM_dgvMedTypeList.DataSource = medType.GetDataTable(columns, String.Empty, orderBy);
            medType.dbClose();

            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            // Row formatting runs after binding. It is given the suppress and attribute column
            // names and "L", the attribute value MTM_retrieve_data treats as locked.
            dgvHelper.SetFormatRows(ref MTM_dgvMedTypeList, true, "isSuppress", "medTypeAttr", "L");
            MTM_SwitchOn_dgvMedTypeList_SelectionChanged = true;
        }

        /// <summary>
        /// Used after a save to reload the grid and reselect the saved ID.
        /// </summary>
        private void MTM_reload_dgvMedTypeList(string DefaultMedTypeId)
        {
            MTM_reload_dgvMedTypeList();
            MTM_set_dgvMedTypeList_select_medType(DefaultMedTypeId);
        }

        /// <summary>
        /// Loads one record into the detail fields. Single quotes are doubled for the SQL literal.
        /// Rows[0] is read directly, so the ID must exist.
        /// </summary>
        private void MTM_retrieve_data(string medTypeId)
        {
            DTO_MedType mType = new DTO_MedType();
            mType.Connection = NewDbConnection();
            mType.dbOpen();
            string[] columns = { "*" };
            DataTable dtMedTypeInfo = mType.GetDataTable(columns, "med_type_id='" + medTypeId.Replace("'", "''") + "'");
            // Attribute "L" in any case means locked: the Lock radio is checked and the
            // description becomes read-only. Any other value selects Normal and leaves it
            // editable.
            bool medTypeAttrLock = (dtMedTypeInfo.Rows[0]["med_type_attr"].ToString().ToUpper() == "L");

            MTM_tbxMedTypeDesc.Text = dtMedTypeInfo.Rows[0]["med_type_desc"].ToString();

            if (medTypeAttrLock)
            {
                MTM_radAttrLock.Checked = true;
                MTM_tbxMedTypeDesc.ReadOnly = true;
            }
            else
            {
                MTM_radAttrNormal.Checked = true;
                MTM_tbxMedTypeDesc.ReadOnly = false;
            }
            // The DataTable is already filled, so the suppress flag is read from memory after the
            // connection closes.
            mType.dbClose();

            bool isSuppress = Convert.ToBoolean(dtMedTypeInfo.Rows[0]["is_suppress"]);
            if (isSuppress)
                MTM_cbxSuppress.Checked = true;
            else
                MTM_cbxSuppress.Checked = false;
        }

        /// <summary>
        /// Returns the detail fields to new-record defaults. The ID box and record mode are left
        /// for the caller.
        /// </summary>
        private void MTM_reset_form()
        {
            MTM_cbxSuppress.Checked = false;
            MTM_radAttrNormal.Checked = true;
            MTM_tbxMedTypeDesc.ReadOnly = false;
            MTM_tbxMedTypeDesc.Text = string.Empty;
        }

        /// <summary>
        /// Writes the detail fields. In edit mode it updates the row keyed by the ID box; otherwise
        /// it inserts a row with that ID as the key. An empty ID shows a warning and refocuses the
        /// ID box.
        /// </summary>
        private void MTM_Save()
        {
            if (MTM_tbxMedTypeId.Text != string.Empty)
            {
                tabPageMTM.Cursor = Cursors.WaitCursor;

                bool finished = true;

                DTO_MedType dtoMedType = new DTO_MedType();
                dtoMedType.Connection = NewDbConnection();
                dtoMedType.dbOpen();
                try
                {
                    dtoMedType.ClearValues();
                    dtoMedType.SetValue("med_type_desc", MTM_tbxMedTypeDesc.Text);
                    // "N" for normal and "L" for locked, the same values MTM_retrieve_data reads
                    // back.
                    dtoMedType.SetValue("med_type_attr", (MTM_radAttrNormal.Checked ? "N" : "L"));
                    dtoMedType.SetValue("is_suppress", MTM_cbxSuppress.Checked);

                    if (MTM_ctlRecordMode.IsModeEdit())
                    {
                        // In edit mode the ID is only used in the WHERE clause and is not among
                        // the set values, so saving cannot change a record's ID.
                        dtoMedType.Update("med_type_id='" + MTM_tbxMedTypeId.Text.Replace("'", "''") + "'");
                    }
                    else
                    {
                        dtoMedType.SetValue("med_type_id", MTM_tbxMedTypeId.Text);
                        dtoMedType.Insert();
                    }

                    if (finished)
                    {
                        MTM_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                        MTM_ctlStatusBox.ShowText();

                        // Reloads and reselects the saved ID. SeekRow then moves the grid to that
                        // row.
                        MTM_reload_dgvMedTypeList(MTM_tbxMedTypeId.Text);
                        UTIL_DataGridViewHelper.SeekRow(ref MTM_dgvMedTypeList, "medTypeId", MTM_tbxMedTypeId.Text, "medTypeId");

                        // After a save the record is in edit mode, so pressing F9 again updates
                        // instead of inserting a duplicate.
                        MTM_ctlRecordMode.SetModeEdit();
                        MTM_imbDelete.Enabled = true;
                        MTM_imbChangeId.Enabled = true;

                        // The med type combo on another tab is rebuilt, passing its current
                        // selection so it can be kept, so new or renamed types appear there.
                        string MED_selectedMedType = MED_cboMedType.SelectedItem.ToString();
                        MED_rebuild_cboMedType(MED_selectedMedType);

                        // Selected values are captured before DMT_rebuild_cboMedTypes, which
                        // rebuilds the combos and their value arrays. When CustomComboBox_Find
                        // returns false, that side's grid is reloaded to match the combo's new
                        // state.
                        string DMT_selectedSource = DMT_cboSourceMedTypeValues[DMT_cboSourceMedType.SelectedIndex];
                        string DMT_selectedTarget = DMT_cboTargetMedTypeValues[DMT_cboTargetMedType.SelectedIndex];

                        DMT_rebuild_cboMedTypes();
                        if (!dtoMedType.CustomComboBox_Find(ref DMT_cboSourceMedType, DMT_cboSourceMedTypeValues, DMT_selectedSource))
                        {
                            //remember to rebuild-combobox before check_combobox
                            DMT_reload_dgvSource();
                        }
                        if (!dtoMedType.CustomComboBox_Find(ref DMT_cboTargetMedType, DMT_cboTargetMedTypeValues, DMT_selectedTarget))
                        {
                            //remember to rebuild-combobox before check_combobox
                            DMT_reload_dgvTarget();
                        }
                    }
                    else
                    {
                        MTM_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the write or the refresh is shown in full and noted in
                    // the status text. Closing the connection and restoring the cursor run
                    // afterwards in both cases.
                    MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    MTM_ctlStatusBox.StatusText = "...เกิดข้อผิดพลาด ข้อมูลไม่ถูกบันทึก!";
                }
                dtoMedType.dbClose();
                tabPageMTM.Cursor = Cursors.Default;
            }
            else
            {
                if (MessageBox.Show("กรุณาป้อนรหัสประเภทยา !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    MTM_tbxMedTypeId.Focus();
                }
            }
        }
        #endregion


        #region MAI-FUNCTION

        /// <summary>
        /// Same layout as the MTM tab: status box near the bottom, record-mode control docked
        /// right, grid columns and tooltips. Rows are loaded by MAI_first_view.
        /// </summary>
        private void MAI_startup_view()
        {
            MAI_ctlStatusBox.Location = new System.Drawing.Point(MAI_dgvManufacImporterList.Left,
                tabPageMAI.Height - MAI_ctlStatusBox.Height - 10);
            tabPageMAI.Controls.Add(MAI_ctlStatusBox);

            MAI_ctlRecordMode.Dock = DockStyle.Right;
            tabPageMAI.Controls.Add(MAI_ctlRecordMode);

            MAI_set_dgvManufacImporterList();

            toolTip1.SetToolTip(MAI_imbSave.pbx1, "[F9] - บันทึก");
            toolTip1.SetToolTip(MAI_imbDelete.pbx1, "ลบชื่อผู้ผลิต/ผู้นำเข้า");
            toolTip1.SetToolTip(MAI_imbReload.pbx1, "Reload");
        }

        private void MAI_first_view()
        {
            MAI_reload_dgvManufacImporterList();
        }

        private void MAI_ShortCutKey_Excecute(KeyEventArgs e)
        {
            if (!e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F3:
                        // F3 starts a new record. It sets New mode and resets the form, which
                        // clears the selection and disables save and delete, then focuses the name
                        // box.
                        MAI_ctlRecordMode.SetModeNew();
                        MAI_reset_form();
                        MAI_rtxManufacImporterName.Focus();
                        break;
                    case Keys.F4:
                        MAI_dgvManufacImporterList.Focus();
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref MAI_dgvManufacImporterList, "mi_name"))
                        {
                            MAI_dgvManufacImporterList.CurrentCell = MAI_dgvManufacImporterList.SelectedRows[0].Cells["mi_name"];
                        }
                        break;
                    case Keys.F5:
                        MAI_rtxManufacImporterName.Focus();
                        MAI_rtxManufacImporterName.Select(MAI_rtxManufacImporterName.Text.Length, 0);
                        break;
                    case Keys.F7:
                        // F7 selects all search text, so typing replaces it.
                        MAI_tbxSearch.Focus();
                        MAI_tbxSearch.SelectAll();
                        break;
                    case Keys.F9:
                        if (MAI_imbSave.Enabled)
                            MAI_Save();
                        break;
                }
            }
        }

        /// <summary>
        /// The hidden mi_id column holds the key used for seeking and retrieving. The suppress
        /// checkbox column is not read-only. MultiSelect is turned on, unlike the MTM grid.
        /// </summary>
        private void MAI_set_dgvManufacImporterList()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.SetDefaultPropertiesType1(ref MAI_dgvManufacImporterList);
            MAI_dgvManufacImporterList.MultiSelect = true;

            DataGridViewTextBoxColumn manufacImporterId = dgvHelper.CreateDgvTextBoxColumn("mi_id", "mi_id", "");
            manufacImporterId.Visible = false;

            DataGridViewTextBoxColumn manufacImporterName = dgvHelper.CreateDgvTextBoxColumn("mi_name",    // Column name
            "mi_name", // Column field
            "ชื่อผู้ผลิต/ผู้นำเข้า"); // Column header text
            manufacImporterName.FillWeight = 90; // Column fill percent
            manufacImporterName.ReadOnly = true;

            DataGridViewCheckBoxColumn suppress = dgvHelper.CreateDgvCheckBoxColumn("is_suppress", "is_suppress", "ระงับ");
            suppress.FillWeight = 10; // Column fill percent

            MAI_dgvManufacImporterList.Columns.Add(manufacImporterId);
            MAI_dgvManufacImporterList.Columns.Add(manufacImporterName);
            MAI_dgvManufacImporterList.Columns.Add(suppress);
        }

        /// <summary>
        /// Fills the grid row by row instead of binding, so rows are cleared first to avoid
        /// appending duplicates on reload. Sorting on UPPER(mi_name) gives case-insensitive order.
        /// IDs are stored as int and the suppress flag as bool for the checkbox.
        /// </summary>
        public void MAI_reload_dgvManufacImporterList()
        {
            if (MAI_dgvManufacImporterList.Rows.Count > 0)
            {
                MAI_dgvManufacImporterList.Rows.Clear();
            }

            DTO_ManufacImporter manufacImporter = new DTO_ManufacImporter();
            manufacImporter.Connection = NewDbConnection();
            manufacImporter.dbOpen();

            string[] pnColumns = { "mi_id", "mi_name", "is_suppress" };
            string[] paSort = { "UPPER(mi_name)" };

            DataTable dt = manufacImporter.GetDataTable(pnColumns, string.Empty, paSort);

            if (dt.Rows.Count > 0)
            {
                int rowIndex = -1;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rowIndex = MAI_dgvManufacImporterList.Rows.Add();
                    MAI_dgvManufacImporterList["mi_id", rowIndex].Value = UTIL_Data.ToInt32(dt.Rows[i]["mi_id"]);
                    MAI_dgvManufacImporterList["mi_name", rowIndex].Value = dt.Rows[i]["mi_name"].ToString();
                    MAI_dgvManufacImporterList["is_suppress", rowIndex].Value = UTIL_Data.ToBoolean(dt.Rows[i]["is_suppress"]);
                }
            }
            manufacImporter.dbClose();

            UTIL_DataGridViewHelper dgvHelper1 = new UTIL_DataGridViewHelper();
            // Suppressed-row formatting is applied once all rows exist.
            dgvHelper1.SetFormatRows(ref MAI_dgvManufacImporterList, "is_suppress");
        }

        /// <summary>
        /// Reloads, then seeks the row whose hidden mi_id matches the given ID.
        /// </summary>
        private void MAI_reload_dgvManufacImporterList(int DefaultManufacImporterId)
        {
            MAI_reload_dgvManufacImporterList();
            UTIL_DataGridViewHelper.SeekRow(ref MAI_dgvManufacImporterList, "mi_id", DefaultManufacImporterId.ToString(), "mi_name");
        }

        /// <summary>
        /// Returns 0 when nothing is selected. Otherwise it returns the ID from SelectedRows[0],
        /// which with multi-select is only one of possibly several rows.
        /// </summary>
        private int MAI_get_dgvManufacImporterList_selected_manufacImporterId()
        {
            int selectedManufacImporterId = 0;

            if (MAI_dgvManufacImporterList.SelectedRows.Count > 0)
            {
                selectedManufacImporterId = UTIL_Data.ToInt32(MAI_dgvManufacImporterList.SelectedRows[0].Cells["mi_id"].Value);
            }
            return selectedManufacImporterId;
        }

        private string MAI_get_dgvManufacImporterList_selected_manufacImporterName()
        {
            string selectedManufacImporterName = string.Empty;

            if (MAI_dgvManufacImporterList.SelectedRows.Count > 0)
            {
                selectedManufacImporterName = MAI_dgvManufacImporterList.SelectedRows[0].Cells["mi_name"].Value.ToString();
            }
            return selectedManufacImporterName;
        }

        /// <summary>
        /// Jumps the grid to the first matching name and does nothing when the search box is empty.
        /// Both sides are uppercased for case-insensitive matching, and quotes are doubled. With
        /// the checkbox on it matches anywhere, otherwise only as a prefix. Example: "ab" gives
        /// UPPER(mi_name) LIKE 'AB%' or LIKE '%AB%'.
        /// </summary>
        private void MAI_Searching()
        {
            if (MAI_tbxSearch.Text != string.Empty)
            {
                DTO_ManufacImporter manufacImporter = new DTO_ManufacImporter();
                manufacImporter.Connection = NewDbConnection();
                manufacImporter.dbOpen();

                string[] columns = { "mi_id" };
                string wheres = string.Empty;
                string searchText = MAI_tbxSearch.Text.ToUpper().Replace("'", "''");

                if (MAI_cbxSearch.Checked)
                {
                    wheres = "UPPER(mi_name) LIKE '%" + searchText + "%'";
                }
                else
                {
                    wheres = "UPPER(mi_name) LIKE '" + searchText + "%'";
                }

                string[] order = { "mi_name" };
                // SetLimit(1) fetches a single row, the first by mi_name. With no match the grid
                // position is left unchanged.
                manufacImporter.SetLimit(1);

                DataTable dt = manufacImporter.GetDataTable(columns, wheres, order);
                if (dt.Rows.Count > 0)
                {
                    UTIL_DataGridViewHelper.SeekRow(ref MAI_dgvManufacImporterList, "mi_id", dt.Rows[0]["mi_id"].ToString(), "mi_name");
                }
                manufacImporter.dbClose();
            }
        }

        /// <summary>
        /// Loads one record into the detail fields, with the integer ID appended to the WHERE
        /// clause. A missing row resets the form, which also clears the grid selection and disables
        /// save and delete.
        /// </summary>
        private void MAI_retrieve_data(int manufacImporterId)
        {
            DTO_ManufacImporter manufacImporter = new DTO_ManufacImporter();
            manufacImporter.Connection = NewDbConnection();
            manufacImporter.dbOpen();

            string[] columns = { "*" };
            DataTable dt = manufacImporter.GetDataTable(columns, "mi_id=" + manufacImporterId);

            if (dt.Rows.Count > 0)
            {
                // mi_type "I" in any case selects Importer. Any other value, including empty,
                // selects Manufacturer.
                if (dt.Rows[0]["mi_type"].ToString().ToUpper() == "I")
                    MAI_radImporter.Checked = true;
                else
                    MAI_radManufac.Checked = true;

                MAI_rtxManufacImporterName.Text = dt.Rows[0]["mi_name"].ToString();
                MAI_rtxNote.Text = dt.Rows[0]["mi_note"].ToString();
                MAI_tbxCreateBy.Text = dt.Rows[0]["create_by"].ToString();
                MAI_tbxCreateDate.Text = dt.Rows[0]["create_date"].ToString();
                MAI_tbxLastUpdate.Text = dt.Rows[0]["last_update"].ToString();

                bool suppress = Convert.ToBoolean(dt.Rows[0]["is_suppress"]);
                MAI_cbxSuppress.Checked = suppress;
            }
            else
            {
                MAI_reset_form();
            }
            manufacImporter.dbClose();
        }

        /// <summary>
        /// Clears the detail to new-record state and disables save and delete until a caller
        /// enables them.
        /// </summary>
        private void MAI_reset_form()
        {
            MAI_dgvManufacImporterList.ClearSelection();
            MAI_rtxManufacImporterName.Text = string.Empty;
            MAI_rtxNote.Text = string.Empty;
            MAI_radManufac.Checked = true;
            MAI_tbxCreateDate.Text = string.Empty;
            MAI_tbxLastUpdate.Text = string.Empty;
            MAI_tbxCreateBy.Text = string.Empty;
            MAI_cbxSuppress.Checked = false;
            MAI_imbSave.Enabled = false;
            MAI_imbDelete.Enabled = false;
        }

        /// <summary>
        /// Toggles the suppress flag of one grid row. It reads the cell, inverts it, then writes
        /// the result to the cell, the database and the detail checkbox, and reformats that row.
        /// Convert.ToBoolean reads a null cell as false, so that case becomes true.
        /// </summary>
        private void MAI_process_suppress_item_on_grid(int CurrentRow)
        {
            int ManufacImporterId = UTIL_Data.ToInt32(MAI_dgvManufacImporterList.Rows[CurrentRow].Cells["mi_id"].Value);
            bool IsSuppress = !Convert.ToBoolean(MAI_dgvManufacImporterList.Rows[CurrentRow].Cells["is_suppress"].Value);

            MAI_dgvManufacImporterList.Rows[CurrentRow].Cells["is_suppress"].Value = IsSuppress;

            DTO_ManufacImporter manufacImporter = new DTO_ManufacImporter();
            manufacImporter.Connection = NewDbConnection();
            manufacImporter.dbOpen();
            // Only is_suppress is written here; last_update is left as it was, unlike in
            // MAI_SetType.
            manufacImporter.SetValue("is_suppress", IsSuppress);
            manufacImporter.Update("mi_id=" + ManufacImporterId);
            manufacImporter.dbClose();

            MAI_cbxSuppress.Checked = IsSuppress;
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.SetFormatRow(ref MAI_dgvManufacImporterList, CurrentRow, IsSuppress, false);
        }

        /// <summary>
        /// Writes mi_type and stamps last_update with local DateTime.Now. The grid and detail
        /// fields are not refreshed here.
        /// </summary>
        private void MAI_SetType(int manufacImporterId, string manufacImporterType)
        {
            DTO_ManufacImporter manufacImporter = new DTO_ManufacImporter();
            manufacImporter.Connection = NewDbConnection();
            manufacImporter.dbOpen();
            manufacImporter.SetValue("mi_type", manufacImporterType);
            manufacImporter.SetValue("last_update", DateTime.Now);
            manufacImporter.Update("mi_id=" + manufacImporterId);
            manufacImporter.dbClose();

            //force the item form to reload the manufacturer/importer list
            APP_Config._PRF_Item_MAI_ManufacImporterList = true;
        }
        #endregion
    }
}
