/*
 * Builds and reads the form's grids and lookup controls for three screen areas: the sale detail
 * grid, the goods-return screen and the tax-invoice lookup. SAL_set_dgvSaleDetail rebuilds the
 * sale grid's columns, and the grouped-row flag plus the current page's VAT flags decide which
 * columns exist and in what order. The two image-button methods then fill per-row icon cells, so
 * they need those columns to exist and the rows to be loaded. The GRT getters read the return
 * screen's controls and its two grids, returning 0, -1 or an empty string when nothing is selected
 * or found. TIV_build_mccTaxInvoiceNo configures a multi-column lookup joining tax invoices to
 * sales invoices, TIV_finalset_mccTaxInvoiceNo places it on the form, and
 * TIV_set_cmsTaxInvoiceNoFilter enables month menu items by asking the database which months hold
 * tax invoices.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;


namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {

        /// <summary>
        /// Rebuilds the sale detail grid's column set from nothing. The layout depends on
        /// SAL_saleDetailGroupRow and on SAL_isVatInvoice and SAL_isPriceIncVat at index
        /// SAL_pageNumber, so the method has to run again whenever any of those change.
        /// </summary>
        private void SAL_set_dgvSaleDetail(string invoiceNo)
        {
            // set dgv
            UTIL_DataGridViewHelper aDGVHelp = new UTIL_DataGridViewHelper();
            // Clearing first keeps repeated calls from stacking duplicate columns, since later
            // code finds columns by name, such as "isSet", "edit" or "printLabel".
            aDGVHelp.RemoveAllColumns(ref SAL_dgvSaleDetail);

            // With automatic generation off, the grid holds only the columns added below, whatever
            // the bound data contains.
            SAL_dgvSaleDetail.AutoGenerateColumns = false;
            SAL_dgvSaleDetail.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            // In Fill mode the FillWeight values below are relative shares, not pixels. For
            // example, itemCode at 115 gets about 115/40 ≈ 2.9 times the width of seqNo at 40. The
            // image columns use AllCells sizing instead, so they take only their content width.
            SAL_dgvSaleDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Header visual styles must be off, or the Lavender header back colour set next would
            // be ignored.
            SAL_dgvSaleDetail.EnableHeadersVisualStyles = false;
            SAL_dgvSaleDetail.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            SAL_dgvSaleDetail.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            SAL_dgvSaleDetail.RowHeadersVisible = false;
            SAL_dgvSaleDetail.BorderStyle = BorderStyle.Fixed3D;
            SAL_dgvSaleDetail.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            SAL_dgvSaleDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            SAL_dgvSaleDetail.DefaultCellStyle.BackColor = Color.White;
            SAL_dgvSaleDetail.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
            SAL_dgvSaleDetail.DefaultCellStyle.ForeColor = Color.Black;
            SAL_dgvSaleDetail.AlternatingRowsDefaultCellStyle.ForeColor = Color.Black;

            // create DataGridViewTextBoxColumn
            DataGridViewTextBoxColumn invoiceDetailId = aDGVHelp.CreateDgvTextBoxColumn("invoiceDetailId", "invoice_detail_id", "id");
            // Hidden columns still hold their values, so code can read the row's detail id by
            // column name even though the user never sees it.
            invoiceDetailId.Visible = false;

            // Hidden per-row flag. A value of the same name is what the ungrouped button method
            // uses to choose between the active label icon and the placeholder.
            DataGridViewTextBoxColumn isFirstRowOfItemUnit = aDGVHelp.CreateDgvTextBoxColumn("isFirstRowOfItemUnit", "is_first_row_of_item_unit", "");
            isFirstRowOfItemUnit.Visible = false;

            DataGridViewTextBoxColumn isSetLabel = aDGVHelp.CreateDgvTextBoxColumn("isSetLabel", "is_set_label", "");
            isSetLabel.Visible = false;

            DataGridViewTextBoxColumn ownerId = aDGVHelp.CreateDgvTextBoxColumn("ownerId", "owner_id", "รหัสเจ้าของ");
            ownerId.Visible = false;

            DataGridViewTextBoxColumn seqNo = aDGVHelp.CreateDgvTextBoxColumn("seqNo", "seq_no", "");
            seqNo.ReadOnly = true;
            // A leading zero is plain decimal in C#, not octal, so 040 is forty. The same holds
            // for 075, 085 and the other padded weights.
            seqNo.FillWeight = 040;
            seqNo.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Derives an italic variant of the shared grid font SAL_dgvSaleDetailFont, so the
            // sequence numbers match the grid's font family and size.
            seqNo.CellTemplate.Style.Font = new Font(SAL_dgvSaleDetailFont, FontStyle.Italic);
            seqNo.CellTemplate.Style.ForeColor = Color.Green;

            // Added only in grouped mode, where it is displayed and seqNo is hidden, so exactly
            // one sequence column is visible in either mode.
            DataGridViewTextBoxColumn seqNoByItemUnit = aDGVHelp.CreateDgvTextBoxColumn("seqNoByItemUnit", "", "");
            seqNoByItemUnit.ReadOnly = true;
            seqNoByItemUnit.FillWeight = 040;
            seqNoByItemUnit.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            seqNoByItemUnit.CellTemplate.Style.Font = new Font(SAL_dgvSaleDetailFont, FontStyle.Italic);
            seqNoByItemUnit.CellTemplate.Style.ForeColor = Color.Green;

            // Gets its per-row icon from the ungrouped button method, which reads the hidden isSet
            // value. In grouped mode neither column is added.
            DataGridViewImageColumn isSetButton = aDGVHelp.CreateDgvImageColumn("isSetButton", "ชุด");
            isSetButton.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // Holds the set flag that UTIL_Data.ToBoolean reads for each row; the isSetButton icon
            // follows from it.
            DataGridViewTextBoxColumn isSet = aDGVHelp.CreateDgvTextBoxColumn("isSet", "", "");
            isSet.Visible = false;

            DataGridViewTextBoxColumn itemCode = aDGVHelp.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            itemCode.ReadOnly = true;
            itemCode.FillWeight = 115;

            DataGridViewTextBoxColumn tradeName = aDGVHelp.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            tradeName.ReadOnly = true;
            tradeName.FillWeight = 155;

            DataGridViewTextBoxColumn lotNo = aDGVHelp.CreateDgvTextBoxColumn("lotNo", "lot_no", "ล็อต");
            lotNo.ReadOnly = true;
            lotNo.FillWeight = 125;

            DataGridViewTextBoxColumn locId = aDGVHelp.CreateDgvTextBoxColumn("locId", "loc_id", "ที่เก็บ");
            locId.ReadOnly = true;
            locId.FillWeight = 085;
            // These columns style DefaultCellStyle, while the sequence columns style
            // CellTemplate.Style. Both shape how the cells are drawn.
            locId.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn qty = aDGVHelp.CreateDgvTextBoxColumn("qty", "qty", "จำนวน");
            qty.ReadOnly = true;
            qty.FillWeight = 075;
            qty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn unitId = aDGVHelp.CreateDgvTextBoxColumn("unitId", "unit_id", "");
            unitId.Visible = false;

            DataGridViewTextBoxColumn unit = aDGVHelp.CreateDgvTextBoxColumn("unit", "unit_desc", "หน่วย");
            unit.ReadOnly = true;
            unit.FillWeight = 085;
            unit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn unitPrice = aDGVHelp.CreateDgvTextBoxColumn("unitPrice", "unit_price", "ราคา/หน่วย");
            unitPrice.ReadOnly = true;
            unitPrice.FillWeight = 100;
            unitPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn amount = aDGVHelp.CreateDgvTextBoxColumn("amount", "amount", "รวมเงิน");
            amount.ReadOnly = true;
            amount.FillWeight = 100;
            amount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn rowDiscount = aDGVHelp.CreateDgvTextBoxColumn("rowDiscount", "row_discount", "ลด");
            rowDiscount.ReadOnly = true;
            rowDiscount.FillWeight = 075;
            rowDiscount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn billDiscount = aDGVHelp.CreateDgvTextBoxColumn("billDiscount", "bill_discount", "ลดบิล");
            billDiscount.ReadOnly = true;
            billDiscount.FillWeight = 085;
            billDiscount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Both amount columns are created here, but the order they are added in depends on the
            // page's VAT settings below.
            DataGridViewTextBoxColumn rowVatAmount = aDGVHelp.CreateDgvTextBoxColumn("rowVatAmount", "vat_amount", "VAT");
            rowVatAmount.ReadOnly = true;
            rowVatAmount.FillWeight = 080;
            rowVatAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn rowNetAmount = aDGVHelp.CreateDgvTextBoxColumn("rowNetAmount", "net_amount_inc_vat", "สุทธิ");
            rowNetAmount.ReadOnly = true;
            rowNetAmount.FillWeight = 110;
            rowNetAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Edit and delete are added only in ungrouped mode; printLabel is added in both modes.
            DataGridViewImageColumn edit = aDGVHelp.CreateDgvImageColumn("edit", "แก้");
            edit.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            DataGridViewImageColumn delete = aDGVHelp.CreateDgvImageColumn("delete", "ลบ");
            delete.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            DataGridViewImageColumn printLabel = aDGVHelp.CreateDgvImageColumn("printLabel", "");
            printLabel.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // add DataGridViewColumns
            if (!SAL_saleDetailGroupRow)
            {
                // In grouped mode the detail id and owner columns are absent, so reading cells by
                // those names only works when SAL_saleDetailGroupRow is false.
                SAL_dgvSaleDetail.Columns.Add(invoiceDetailId);
                SAL_dgvSaleDetail.Columns.Add(ownerId);
            }
            // In grouped mode seqNo is still added but hidden, so lookups by its name keep working
            // while seqNoByItemUnit is the one displayed.
            if (SAL_saleDetailGroupRow) seqNo.Visible = false;
            SAL_dgvSaleDetail.Columns.Add(seqNo);
            if (SAL_saleDetailGroupRow) SAL_dgvSaleDetail.Columns.Add(seqNoByItemUnit);
            if (!SAL_saleDetailGroupRow)
            {
                SAL_dgvSaleDetail.Columns.Add(isSetButton);
                SAL_dgvSaleDetail.Columns.Add(isSet);
            }
            SAL_dgvSaleDetail.Columns.Add(itemCode);
            SAL_dgvSaleDetail.Columns.Add(tradeName);
            if (!SAL_saleDetailGroupRow)
            {
                SAL_dgvSaleDetail.Columns.Add(lotNo);
                SAL_dgvSaleDetail.Columns.Add(locId);
            }
            SAL_dgvSaleDetail.Columns.Add(qty);
            SAL_dgvSaleDetail.Columns.Add(unitId);
            SAL_dgvSaleDetail.Columns.Add(unit);
            SAL_dgvSaleDetail.Columns.Add(unitPrice);
            SAL_dgvSaleDetail.Columns.Add(amount);
            SAL_dgvSaleDetail.Columns.Add(rowDiscount);
            SAL_dgvSaleDetail.Columns.Add(billDiscount);
            // Non-VAT pages show only the net amount. VAT pages show both amounts: net first when
            // prices include VAT, and VAT first when they exclude it. For example, a VAT page with
            // prices excluding VAT ends in billDiscount, VAT, net.
            if (SAL_isVatInvoice[SAL_pageNumber])
            {
                // เป็นฟอร์มแบบใบส่งสินค้า-ใบกำกับภาษี
                if (SAL_isPriceIncVat[SAL_pageNumber])
                {
                    SAL_dgvSaleDetail.Columns.Add(rowNetAmount);
                    SAL_dgvSaleDetail.Columns.Add(rowVatAmount);
                }
                else
                {
                    SAL_dgvSaleDetail.Columns.Add(rowVatAmount);
                    SAL_dgvSaleDetail.Columns.Add(rowNetAmount);
                }
            }
            else
            {
                SAL_dgvSaleDetail.Columns.Add(rowNetAmount);
            }
            if (!SAL_saleDetailGroupRow)
            {
                // The hidden first-row flag and the edit and delete buttons belong to ungrouped
                // mode only.
                SAL_dgvSaleDetail.Columns.Add(isFirstRowOfItemUnit);
                SAL_dgvSaleDetail.Columns.Add(edit);
                SAL_dgvSaleDetail.Columns.Add(delete);
            }
            // printLabel and the hidden isSetLabel come last in both modes, after every amount
            // column.
            SAL_dgvSaleDetail.Columns.Add(printLabel);
            SAL_dgvSaleDetail.Columns.Add(isSetLabel);

        }

        /// <summary>
        /// Fills one row's icon cells in ungrouped mode. It needs the isSet, isSetButton, edit,
        /// delete and printLabel columns, which exist only when SAL_saleDetailGroupRow is false,
        /// and rowIndex must point at an existing row.
        /// </summary>
        private void SAL_create_image_buttons_on_dgvSaleDetail_unGroupRow(int rowIndex, bool isFirstRowOfItemUnit, bool isSetLabel)
        {
            // The stored value is converted with UTIL_Data.ToBoolean. Set products get the
            // clickable set icon with a tooltip; other rows get an empty placeholder image with no
            // tooltip.
            bool isSet = UTIL_Data.ToBoolean(SAL_dgvSaleDetail["isSet", rowIndex].Value);
            DataGridViewImageCell cellSet = (DataGridViewImageCell)SAL_dgvSaleDetail.Rows[rowIndex].Cells["isSetButton"];
            if (isSet)
            {
                cellSet.Value = global::BradeLix.Properties.Resources.grid_bt_set_product01;
                cellSet.ToolTipText = "ดูรายการสินค้าลูกในสินค้าจัดชุดนี้";
            }
            else
            {
                cellSet.Value = global::BradeLix.Properties.Resources.grid_bt_empty01;
                cellSet.ToolTipText = "";
            }
            DataGridViewImageCell cellEdit = (DataGridViewImageCell)SAL_dgvSaleDetail.Rows[rowIndex].Cells["edit"];
            cellEdit.Value = global::BradeLix.Properties.Resources.grid_bt_edit01;
            cellEdit.ToolTipText = "แก้ไขข้อมูล";
            DataGridViewImageCell cellDelete = (DataGridViewImageCell)SAL_dgvSaleDetail.Rows[rowIndex].Cells["delete"];
            cellDelete.Value = global::BradeLix.Properties.Resources.grid_bt_delete01;
            cellDelete.ToolTipText = "ลบรายการ";
            DataGridViewImageCell cellLabel = (DataGridViewImageCell)SAL_dgvSaleDetail["printLabel", rowIndex];
            // Only the first row of an item-unit gets the active label icon, shown checked when
            // isSetLabel is true; later rows get the placeholder variant with no tooltip. For
            // example, two lot rows of the same item and unit give the icon on the first row and
            // the placeholder on the second.
            if (isFirstRowOfItemUnit)
            {
                if (!isSetLabel)
                {
                    cellLabel.Value = global::BradeLix.Properties.Resources.grid_bt_label01;
                }
                else
                {
                    cellLabel.Value = global::BradeLix.Properties.Resources.grid_bt_label01_check;
                }
                cellLabel.ToolTipText = "พิมพ์ฉลากยา";
            }
            else
            {
                cellLabel.Value = global::BradeLix.Properties.Resources.grid_bt_label01_;
                cellLabel.ToolTipText = string.Empty;
            }
        }

        /// <summary>
        /// Grouped counterpart of the ungrouped method. Only printLabel exists among the image
        /// columns here, so every grouped row gets the active label icon, shown checked when
        /// isSetLabel is true.
        /// </summary>
        private void SAL_create_image_buttons_on_dgvSaleDetail_groupRow(int rowIndex, bool isSetLabel)
        {
            DataGridViewImageCell cellLabel = (DataGridViewImageCell)SAL_dgvSaleDetail["printLabel", rowIndex];
            if (!isSetLabel)
            {
                cellLabel.Value = global::BradeLix.Properties.Resources.grid_bt_label01;
            }
            else
            {
                cellLabel.Value = global::BradeLix.Properties.Resources.grid_bt_label01_check;
            }
            cellLabel.ToolTipText = "พิมพ์ฉลากยา";
        }

        /// <summary>
        /// Colours the quantity box against the remaining stock of the chosen lot. A positive
        /// quantity within stock gives blue text on white, a positive quantity over stock gives red
        /// text, and zero or a negative quantity gives yellow on MediumBlue. For example, with
        /// avail 5, saleQty 5 gives blue because &gt;= counts as fitting, while saleQty 8 gives
        /// red.
        /// </summary>
        private void SAL_set_format_tbxQty(decimal avail, decimal saleQty)
        {
            // ใช้หลังจากได้ค่า remain ของ lot_no ที่เลือกใหม่
            if (saleQty > 0)
            {
                SAL_tbxQty.BackColor = System.Drawing.Color.White;
                // ถ้าใส่จำนวนได้ ให้ตัวหนังสือเป็นสีน้ำเงิน
                if (avail >= saleQty) SAL_tbxQty.ForeColor = Color.Blue;
                // ถ้าไม่ให้ตัวหนังสือเป็นสีแดง ตอนคีย์จะแสดงข้อความว่าคีย์มากกว่าสินค้าคงเหลือ
                else SAL_tbxQty.ForeColor = Color.Red;
            }
            else
            {
                SAL_tbxQty.BackColor = System.Drawing.Color.MediumBlue;
                SAL_tbxQty.ForeColor = System.Drawing.Color.Yellow;
            }
        }

        // get data function
        private string GRT_get_grNo()
        {
            // These getters read the controls' current values as they stand, with no checking.
            return GRT_mccGrNo.Text;
        }

        private string GRT_get_customerId()
        {
            return GRT_mccCustomerId.Text;
        }

        private string GRT_get_invoiceRef()
        {
            return GRT_mccInvoiceRef.Text;
        }

        private DateTime GRT_get_returnDate()
        {
            return GRT_dtpReturnDate.Value;
        }

        private decimal GRT_get_returnQty()
        {
            // Numeric text goes through UTIL_Data conversions, so what empty or non-numeric input
            // yields depends on those helpers.
            return UTIL_Data.ToDecimal(GRT_tbx_row_returnQty.Text);
        }

        private decimal GRT_get_unitPrice()
        {
            // Reads the gross unit price excluding VAT, as held in the row's price box.
            return UTIL_Data.ToDecimal(GRT_tbx_row_grossUnitPriceExcVat.Text);
        }

        private decimal GRT_get_vatRate()
        {
            return UTIL_Data.ToDecimal(GRT_tbx_return_vatRate.Text);
        }

        /// <summary>
        /// Returns 0 when HasRowSelected reports no usable selection for the invoiceDetailId
        /// column, so 0 stands for "none" in the result.
        /// </summary>
        private int GRT_get_dgvItemList_selected_invoiceDetailId()
        {
            int rtnValue = 0;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref GRT_dgvItemList, "invoiceDetailId"))
            {
                // Only the first selected row is read, even if more than one row is selected.
                rtnValue = UTIL_Data.ToInt32(GRT_dgvItemList.SelectedRows[0].Cells["invoiceDetailId"].Value);
            }
            return rtnValue;
        }

        private string GRT_get_dgvItemList_selected_itemCode()
        {
            // An empty string marks no selection, matching the 0 that the id getters return.
            string rtnValue = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref GRT_dgvItemList, "itemCode"))
            {
                rtnValue = GRT_dgvItemList.SelectedRows[0].Cells["itemCode"].Value.ToString();
            }
            return rtnValue;
        }

        private string GRT_get_dgvItemList_selected_lotNo()
        {
            string rtnValue = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref GRT_dgvItemList, "lotNo"))
            {
                rtnValue = GRT_dgvItemList.SelectedRows[0].Cells["lotNo"].Value.ToString();
            }
            return rtnValue;
        }

        /// <summary>
        /// Returns 0 when rowIndex is past the last row; for example, with 3 rows, rowIndex 3 gives
        /// 0.
        /// </summary>
        private int GRT_get_dgvItemList_invoiceDetailId(int rowIndex)
        {
            int rtnValue = 0;
            if (GRT_dgvItemList.Rows.Count > rowIndex)
            {
                rtnValue = UTIL_Data.ToInt32(GRT_dgvItemList["invoiceDetailId", rowIndex].Value);
            }
            return rtnValue;
        }

        /// <summary>
        /// Linear search for the first row whose invoiceDetailId matches, returning its index or
        /// -1. Comparing as strings means the cell's stored numeric type need not match int, and
        /// null cells are skipped.
        /// </summary>
        private int GRT_get_dgvItemList_rowIndex(int invoiceDetailId)
        {
            int rtnValue = -1;
            if (GRT_dgvItemList.Rows.Count > 0)
            {
                for (int i =0; i < GRT_dgvItemList.Rows.Count; i++)
                {
                    if (GRT_dgvItemList["invoiceDetailId", i].Value != null)
                    {
                        if (GRT_dgvItemList["invoiceDetailId", i].Value.ToString() == invoiceDetailId.ToString())
                        {
                            rtnValue = i;
                            break;
                        }
                    }
                }
            }
            return rtnValue;
        }

        private bool GRT_dgvItemList_hasRows()
        {
            return (GRT_dgvItemList.Rows.Count > 0);
        }

        /// <summary>
        /// Returns -1 for no selection, unlike the id getters below, which return 0.
        /// </summary>
        private int GRT_get_dgvReturnList_selected_rowIndex()
        {
            int rtnValue = -1;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref GRT_dgvReturnList, "grRowId"))
            {
                rtnValue = GRT_dgvReturnList.SelectedRows[0].Index;
            }
            return rtnValue;
        }

        private int GRT_get_dgvReturnList_selected_grRowId()
        {
            int rtnValue = 0;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref GRT_dgvReturnList, "grRowId"))
            {
                rtnValue = UTIL_Data.ToInt32(GRT_dgvReturnList.SelectedRows[0].Cells["grRowId"].Value);
            }
            return rtnValue;
        }

        private int GRT_get_dgvReturnList_selected_refInvoiceDetailId()
        {
            int rtnValue = 0;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref GRT_dgvReturnList, "refInvoiceDetailId"))
            {
                rtnValue = UTIL_Data.ToInt32(GRT_dgvReturnList.SelectedRows[0].Cells["refInvoiceDetailId"].Value);
            }
            return rtnValue;
        }

        /// <summary>
        /// Same string-compare search as the item list version, over grRowId, returning the first
        /// matching index or -1 when the id is absent.
        /// </summary>
        private int GRT_get_dgvReturnList_rowIndex(int grRowId)
        {
            int rtnValue = -1;
            if (GRT_dgvReturnList.Rows.Count > 0)
            {
                for (int i = 0; i < GRT_dgvReturnList.Rows.Count; i++)
                {
                    if (GRT_dgvReturnList["grRowId", i].Value.ToString() == grRowId.ToString())
                    {
                        rtnValue = i;
                        break;
                    }
                }
            }
            return rtnValue;
        }

        /// <summary>
        /// Configures the tax-invoice lookup control and sets showTerminalNo for other code to
        /// read. The width array, column list, headers and alignments must agree by index: 6
        /// entries when terminals are shown, 5 otherwise.
        /// </summary>
        private void TIV_build_mccTaxInvoiceNo()
        {
            // เช็คจำนวนเครื่อง POS ที่มีใน VAT TAX_INVOICE เพื่อกำหนดขนาดของ Multi Column list 
            DTO_Sys_Client DTO_client = new DTO_Sys_Client();
            // Opens a connection of its own just for the client count and closes it straight
            // after.
            DTO_client.Connection = NewDbConnection();
            DTO_client.dbOpen();
            // More than one registered client adds the terminal column; with a single client the
            // lookup has 5 columns.
            showTerminalNo = (DTO_client.ClientCount() > 1);
            DTO_client.dbClose();
            // Multi Column list
            float[] colsWidth = new float[0];
            if (showTerminalNo)
            {
                Array.Resize<float>(ref colsWidth, 6);
                colsWidth[0] = 110;     // taxInvoiceNo
                colsWidth[1] = 110;     // invoiceNo
                colsWidth[2] = 090;     // customer_id
                colsWidth[3] = 130;     // date
                colsWidth[4] = 095;     // netAmount
                colsWidth[5] = 065;     // terninal
            }
            else
            {
                Array.Resize<float>(ref colsWidth, 5);
                colsWidth[0] = 100;     // taxInvoiceNo
                colsWidth[1] = 100;     // invoiceNo
                colsWidth[2] = 080;     // customer_id
                colsWidth[3] = 125;     // date
                colsWidth[4] = 095;     // netAmount
            }
            // The a. and b. prefixes in the column lists refer to these two tables in order. The
            // single JoinType joins a.ref_invoice_no to b.invoice_no, and as an inner join only
            // tax invoices with a matching sales invoice are listed.
            string[] tablesNameList = new string[]
            {
                "vat_tax_invoice",
                "sal_invoice"
            };
            string[] tablesJoinColsList = new string[]
            {
                "a.ref_invoice_no",
                "b.invoice_no"
            };
            JoinType[] joinTypes = new JoinType[]
            {
                JoinType.Inner
            };
            // The net amount is rounded in SQL to APP_Config.CurrencyDecimalShow places and given
            // an alias because it is computed. For example, with 2 places, 107.456 shows as
            // 107.46.
            string[] columnNamesList = new string[]
            {
                "a.tax_invoice_no",
                "a.ref_invoice_no",
                "b.customer_id",
                "a.tax_inv_datetime",
                "round(b.net_amount_inc_vat, " + APP_Config.CurrencyDecimalShow + ") AS round_net_amount",
            };
            if (showTerminalNo)
            {
                // The terminal column is appended at index 5, lining up with colsWidth[5], the
                // "เครื่อง" header and the centre alignment at index 5.
                Array.Resize<string>(ref columnNamesList, 6);
                columnNamesList[5] = "a.client_id";
            }
            // The filter is taken from TIV_TaxInvoiceFilterMode1 at the moment the control is
            // built.
            string filter = TIV_get_taxInvoice_filter_sql_where(TIV_TaxInvoiceFilterMode1);
            // Typing searches the tax invoice number, and the list is sorted descending on the
            // same column, so the highest numbers come first.
            string[] searchColsList = new string[]
            {
                "a.tax_invoice_no"
            };
            string[] sortColsList = new string[]
            {
                "a.tax_invoice_no"
            };
            //
            TIV_mcc_listTaxInvoiceNo = new CTL_MultiColumnsComboBox(
                ref TIV_mccTaxInvoiceNo,
                tablesNameList,
                tablesJoinColsList,
                joinTypes,
                columnNamesList,
                filter,
                searchColsList,
                SortDirection.Descending,
                sortColsList);
            TIV_mcc_listTaxInvoiceNo.ColumnsFillWeight = colsWidth;
            // Choosing an entry calls the handler below, which loads that tax invoice.
            TIV_mcc_listTaxInvoiceNo.AutoCompleteSelected += new AutoCompleteSelectedHandler(TIV_mcc_listTaxInvoiceNo_AutoCompleteSelected);
            // Index 0 is the tax invoice number, so that is the value shown in the text part after
            // a selection.
            TIV_mcc_listTaxInvoiceNo.DisplayedColumnIndex = 0;
            TIV_mcc_listTaxInvoiceNo.ManageDelay = false;
            if (showTerminalNo)
            {
                // The popup is 30 pixels wider when the extra terminal column is present.
                TIV_mcc_listTaxInvoiceNo.Size = new Size(700, 160);
                TIV_mcc_listTaxInvoiceNo.ColumnHeaders = new string[]
                {
                    "ใบกำกับภาษี",
                    "ใบกำกับสินค้า",
                    "รหัสลูกค้า",
                    "วันที่",
                    "รวมเงิน",
                    "เครื่อง"
                };
                // Alignment indexes follow column positions: 3 is the date (centred), 4 the amount
                // (right-aligned) and 5 the terminal (centred).
                TIV_mcc_listTaxInvoiceNo.ColumnsAlignment[3] = DataGridViewContentAlignment.MiddleCenter;
                TIV_mcc_listTaxInvoiceNo.ColumnsAlignment[4] = DataGridViewContentAlignment.MiddleRight;
                TIV_mcc_listTaxInvoiceNo.ColumnsAlignment[5] = DataGridViewContentAlignment.MiddleCenter;
            }
            else
            {
                TIV_mcc_listTaxInvoiceNo.Size = new Size(670, 160);
                TIV_mcc_listTaxInvoiceNo.ColumnHeaders = new string[]
                {
                    "ใบกำกับภาษี",
                    "ใบกำกับสินค้า",
                    "รหัสลูกค้า",
                    "วันที่",
                    "รวมเงิน"
                };
                TIV_mcc_listTaxInvoiceNo.ColumnsAlignment[3] = DataGridViewContentAlignment.MiddleCenter;
                TIV_mcc_listTaxInvoiceNo.ColumnsAlignment[4] = DataGridViewContentAlignment.MiddleRight;
            }
            TIV_mcc_listTaxInvoiceNo.AllowEdit = true;
            TIV_mcc_listTaxInvoiceNo.FocusTextBoxAfterSelection = false;
            TIV_mcc_listTaxInvoiceNo.ListAlignment = Alignment.BottomLeft;
            TIV_mcc_listTaxInvoiceNo.BackColor = System.Drawing.Color.White;
            TIV_mcc_listTaxInvoiceNo.ForeColor = Color.Black; 
        }

        /// <summary>
        /// Takes no arguments to fit AutoCompleteSelectedHandler and loads the selected tax
        /// invoice.
        /// </summary>
        private void TIV_mcc_listTaxInvoiceNo_AutoCompleteSelected()
        {
            TIV_load_taxInvoice();
        }

        private void TIV_finalset_mccTaxInvoiceNo()
        {
            // Assumes TIV_build_mccTaxInvoiceNo has already run, because that is where
            // TIV_mcc_listTaxInvoiceNo is assigned.
            this.Controls.Add(TIV_mcc_listTaxInvoiceNo);
        }

        private void TIV_set_cmsTaxInvoiceNoFilter()
        {
            // One connection stays open for every month query in this method and is closed at the
            // end.
            DTO_Vat_TaxInvoice taxInv = new DTO_Vat_TaxInvoice();

            taxInv.Connection = NewDbConnection();
            taxInv.dbOpen();

            // ปิดเมนูในเดือนที่ไม่มีข้อมูลเลย
            int toDayYear = DateTime.Today.Year;
            TIV_tsmiTaxInvoiceJan.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(toDayYear, 1);
            TIV_tsmiTaxInvoiceFeb.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(toDayYear, 2);
            TIV_tsmiTaxInvoiceMar.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(toDayYear, 3);
            TIV_tsmiTaxInvoiceApr.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(toDayYear, 4);
            TIV_tsmiTaxInvoiceMay.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(toDayYear, 5);
            TIV_tsmiTaxInvoiceJun.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(toDayYear, 6);
            TIV_tsmiTaxInvoiceJul.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(toDayYear, 7);
            TIV_tsmiTaxInvoiceAug.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(toDayYear, 8);
            TIV_tsmiTaxInvoiceSep.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(toDayYear, 9);
            TIV_tsmiTaxInvoiceOct.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(toDayYear, 10);
            TIV_tsmiTaxInvoiceNov.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(toDayYear, 11);
            TIV_tsmiTaxInvoiceDec.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(toDayYear, 12);
            
            // ดูว่าเดือนที่เก่าสุดเป็นเดือนอะไร
            DateTime i_date = taxInv.GetFirstDate();
            int firstYear = i_date.Year;
            int maxYear = toDayYear - 1;
            // Year submenus are built only when the first year is above 1979 and earlier than the
            // current year.
            if (firstYear > 1979)
            {
                if (firstYear < toDayYear)
                {
                    // Counts down from last year to the first year, so the newest year appears at
                    // the top. For example, if the first invoice is three years back, three year
                    // items are added.
                    for (int i = maxYear; i >= firstYear; i--)
                    {
                        // ปีก่อนปัจจุบัน ...
                        TIV_tsmiTaxInvoiceCurrentYear.ToolTipText = "การเลือกให้แสดงรายการบิลทั้งปี" + Environment.NewLine + "อาจมีผลให้การเรียกค้นกินเวลานาน !";
                        // The year item's text is the year number. The cast holds because a
                        // drop-down menu creates a ToolStripMenuItem when an item is added from
                        // text alone.
                        ToolStripMenuItem tsmi = (ToolStripMenuItem)TIV_tsmiTaxInvoiceSelectYear.DropDownItems.Add(i.ToString());
                        tsmi.Click += new EventHandler(TIV_tsmiTaxInvoiceYear_Click);
                        ToolStripItem tsmiJan = tsmi.DropDownItems.Add("มกราคม");
                        ToolStripItem tsmiFeb = tsmi.DropDownItems.Add("กุมภาพันธ์");
                        ToolStripItem tsmiMar = tsmi.DropDownItems.Add("มีนาคม");
                        ToolStripItem tsmiApr = tsmi.DropDownItems.Add("เมษายน");
                        ToolStripItem tsmiMay = tsmi.DropDownItems.Add("พฤษภาคม");
                        ToolStripItem tsmiJun = tsmi.DropDownItems.Add("มิถุนายน");
                        ToolStripItem tsmiJul = tsmi.DropDownItems.Add("กรกฎาคม");
                        ToolStripItem tsmiAug = tsmi.DropDownItems.Add("สิงหาคม");
                        ToolStripItem tsmiSep = tsmi.DropDownItems.Add("กันยายน");
                        ToolStripItem tsmiOct = tsmi.DropDownItems.Add("ตุลาคม");
                        ToolStripItem tsmiNov = tsmi.DropDownItems.Add("พฤศจิกายน");
                        ToolStripItem tsmiDec = tsmi.DropDownItems.Add("ธันวาคม");
                        ToolStripItem tsmiAll = tsmi.DropDownItems.Add("-- ทุกเดือน --");
                        tsmiAll.ToolTipText = "การเลือกให้แสดงรายการบิลทั้งปี" + Environment.NewLine + "อาจมีผลให้การเรียกค้นกินเวลานาน !";

                        // All thirteen month items share one handler, so the sender is what tells
                        // months and years apart.
                        tsmiJan.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);
                        tsmiFeb.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);
                        tsmiMar.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);
                        tsmiApr.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);
                        tsmiMay.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);
                        tsmiJun.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);
                        tsmiJul.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);
                        tsmiAug.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);
                        tsmiSep.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);
                        tsmiOct.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);
                        tsmiNov.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);
                        tsmiDec.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);
                        tsmiAll.Click += new EventHandler(TIV_tsiTaxInvoiceMonth_Click);

                        // Each year costs twelve queries on the open connection, one per month;
                        // the padded numbers 01 to 09 are plain decimal.
                        tsmiJan.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(i, 01);
                        tsmiFeb.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(i, 02);
                        tsmiMar.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(i, 03);
                        tsmiApr.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(i, 04);
                        tsmiMay.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(i, 05);
                        tsmiJun.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(i, 06);
                        tsmiJul.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(i, 07);
                        tsmiAug.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(i, 08);
                        tsmiSep.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(i, 09);
                        tsmiOct.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(i, 10);
                        tsmiNov.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(i, 11);
                        tsmiDec.Enabled = taxInv.thereAreTaxInvoiceInTheMonthOf(i, 12);
                        // "All months" stays enabled even for a year whose months are all
                        // disabled.
                        tsmiAll.Enabled = true;
                    }
                }
            }
            // Closes the connection opened at the start, after every year has been processed.
            taxInv.dbClose();
        }

        /// <summary>
        /// Attached to each year item; with an empty body, clicking a year does nothing beyond the
        /// menu's own behaviour of opening its month submenu.
        /// </summary>
        private void TIV_tsmiTaxInvoiceYear_Click(object sender, EventArgs e)
        {
            
        }
    } // class
} // namespace
