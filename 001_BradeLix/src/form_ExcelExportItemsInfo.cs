/*
 * Exports every row of inv_item to a new .xls workbook laid out for the item import.
 * btExport_Click checks the file name and asks UTIL_ExcelFile whether the file is open, then calls
 * export. export loads the item list, five lookup tables and the customer types once, closes those
 * connections, and matches each item's units, conversions, prices and level prices in memory with
 * DataTable.Select. Each item becomes one values array whose entries map one to one onto
 * columnHeaders. The whole workbook stays in memory and is written in one step at the end.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace BradeLix
{
    /// <summary>
    /// Writes the products of the database to a new .xls file, in the worksheet and columns that
    /// form_ExcelImportItemsInfo reads: sheet "ข้อมูลสินค้า", one product a row from row 8, item
    /// code in column 2 and the other fields after it. Level prices are written "minQty/amount".
    /// </summary>
    public class form_ExcelExportItemsInfo : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Used as the sheet name, the default file name and the prefix of the title in row 1.
        /// </summary>
        private const string worksheetName = "ข้อมูลสินค้า";

        /// <summary>
        /// Column headers of sheet row 7, from column 2, in the order the import reads them.
        /// </summary>
        private static readonly string[] columnHeaders = {
            "รหัสสินค้า", "ชื่อการค้า/ชื่อสินค้า", "หน่วยนับที่ 1", "บาร์โค้ดในหน่วย 1", "ค่าการแปลงหน่วย", "หน่วยนับที่ 2",
            "บาร์โค้ดในหน่วย 2", "ค่าการแปลงหน่วย", "หน่วยนับที่ 3", "บาร์โค้ดในหน่วย 3", "หน่วยซื้อหลัก", "หน่วยขายหลัก",
            "รหัสหมวดสินค้า", "ชื่อสามัญทางยา", "เลขทะเบียนยา", "จำนวนวันแจ้งเตือนก่อนหมดอายุ", "จุดสั่งซื้อ",
            "หน่วยนับ (สำหรับจุดสั่งซื้อ)", "ปริมาณสั่งซื้อ/ครั้ง",
            "ราคาประเภทลูกค้า 1", "ราคาประเภทลูกค้า 2", "ราคาประเภทลูกค้า 3", "ราคาประเภทลูกค้า 4",
            "ราคาประเภทลูกค้า 5", "ราคาประเภทลูกค้า 6", "ราคาประเภทลูกค้า 7", "ราคาประเภทลูกค้า 8",
            "ราคาระดับ 1", "ราคาระดับ 2", "ราคาระดับ 3", "ราคาระดับ 4", "ราคาระดับ 5" };

        public form_ExcelExportItemsInfo()
        {
            InitializeComponent();
            // InitializeComponent sets no caption, so the window text comes only from here.
            Text = "ส่งออกข้อมูลสินค้า";
            // The default target is the user's Documents folder with the sheet name as file name.
            tbxFileName.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), worksheetName + ".xls");
        }

        /// <summary>
        /// Escape closes the form, but the key is still passed to the base class, whose result is
        /// returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        private void btFileBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(tbxFileName.Text);
            saveFileDialog.FileName = Path.GetFileName(tbxFileName.Text);
            saveFileDialog.Filter = "Microsoft Office Excel Files (*.xls)|*.xls";
            saveFileDialog.DefaultExt = "xls";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                tbxFileName.Text = saveFileDialog.FileName;
            }
            saveFileDialog.Dispose();
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            string fileName = tbxFileName.Text.Trim();
            // GetFullPath resolves a relative name against the current directory, so a bare file
            // name is checked against that folder.
            if (fileName == string.Empty || !Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(fileName))))
            {
                MessageBox.Show("กรุณาระบุชื่อไฟล์และโฟลเดอร์ที่มีอยู่จริง !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // When the helper reports the file open, the export stops before any query is run.
            if (UTIL_ExcelFile.IsExcelFileOpen(fileName))
            {
                MessageBox.Show("ไฟล์ " + fileName + " ยังคงถูกเปิดใช้งานอยู่ กรุณาปิดไฟล์นี้เสียก่อน", "ส่งออกข้อมูลสินค้า", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Any exception thrown by export, from the database, a conversion or the file write,
            // is shown with its message and not rethrown.
            try
            {
                int count = export(fileName);
                MessageBox.Show("การส่งออกข้อมูลสินค้าจำนวน " + count.ToString() + " รายการ ไปยังไฟล์" + Environment.NewLine + "(" + fileName + ")" + Environment.NewLine + "เสร็จสมบูรณ์", "ส่งออกข้อมูลสินค้า", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("การส่งออกข้อมูลสินค้าไปยังไฟล์" + Environment.NewLine + "(" + fileName + ")" + Environment.NewLine + "ล้มเหลว !!" + Environment.NewLine + "[" + ex.Message + "]", "ส่งออกข้อมูลสินค้า", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reads the products with their units, barcodes, prices and level prices, and writes one
        /// sheet row a product. Returns the number of products written.
        /// </summary>
        private int export(string fileName)
        {
            // Each DTO gets its own connection, which is closed once its tables are read. All
            // later lookups run against the in-memory DataTables, so the loop itself makes no
            // database calls.
            DTO_Item DTO_Item = new DTO_Item();
            DTO_Item.Connection = NewDbConnection();
            DTO_Item.dbOpen();
            // The LEFT JOIN with COALESCE keeps items that have no generic name, giving them an
            // empty string. The ORDER BY sets the order of the sheet rows.
            DataTable items = DTO_Item.GetDataTable("SELECT a.item_code, a.trade_name, a.item_type, a.reg_group_no, a.reg_no, a.expired_alert_days, a.pur_unit_id, a.sal_unit_id, COALESCE(b.generic_name, '') AS generic_name FROM inv_item a LEFT JOIN inv_gen_name b ON b.generic_name_id = a.generic_name_id ORDER BY UPPER(a.trade_name)");
            DataTable unitData = DTO_Item.GetDataTable("SELECT item_code, unit_id, barcode, lot_size, reorder_point FROM inv_item_unit_data");
            DataTable unitConv = DTO_Item.GetDataTable("SELECT item_code, from_unit_id, to_unit_id, factor, scale_order FROM inv_item_unit_conv");
            DataTable unitPrice = DTO_Item.GetDataTable("SELECT item_code, unit_id, customer_type, item_unit_price FROM inv_item_unit_price");
            // Rows are ordered by min_qty, then lp_id. The first five that Select returns for an
            // item's sale unit fill level 1 to 5.
            DataTable levelPrice = DTO_Item.GetDataTable("SELECT item_code, unit_id, min_qty, item_level_amount FROM inv_item_level_price ORDER BY min_qty, lp_id");
            DataTable units = DTO_Item.GetDataTable("SELECT unit_id, unit_desc_local FROM inv_unit");
            DTO_Item.dbClose();
            DTO_CustomerType DTO_CustomerType = new DTO_CustomerType();
            DTO_CustomerType.Connection = NewDbConnection();
            DTO_CustomerType.dbOpen();
            // The order of this array decides which customer type goes into price column 1 to 8.
            String[] customerTypes = DTO_CustomerType.GetCustomerTypes();
            DTO_CustomerType.dbClose();

            HSSFWorkbook workbook = new HSSFWorkbook();
            // NPOI rows and cells are zero-based. Row 0 is sheet row 1, row 6 is row 7, data
            // starts at row 7 (sheet row 8), and cell i + 1 puts entry i from column B onwards.
            ISheet sheet = workbook.CreateSheet(worksheetName);
            // Row 1 holds the title, so the used range starts at A1 as the import expects.
            sheet.CreateRow(0).CreateCell(0).SetCellValue(worksheetName + " : " + APP_Config.GetShortTitleBarText());
            IRow headerRow = sheet.CreateRow(6);
            for (int i = 0; i < columnHeaders.Length; i++)
                headerRow.CreateCell(i + 1).SetCellValue(columnHeaders[i]);

            // The progress form is shown modelessly while the loop runs on the UI thread. Refresh
            // forces a repaint, which otherwise would not happen before the loop ends.
            form_Progress progressBar = new form_Progress();
            progressBar.Text = "กระบวนการส่งออกข้อมูลสินค้า";
            progressBar.ProgressMessage = "กำลังส่งออกข้อมูล...";
            progressBar.Value = 0;
            progressBar.Step = 1;
            progressBar.Maximum = items.Rows.Count;
            progressBar.Show();
            progressBar.Refresh();
            for (int rowId = 0; rowId < items.Rows.Count; rowId++)
            {
                DataRow item = items.Rows[rowId];
                string itemCode = item["item_code"].ToString();
                // Single quotes are doubled for the DataTable expression syntax. For example, an
                // item code O'K gives item_code='O''K'.
                string filter = "item_code='" + itemCode.Replace("'", "''") + "'";
                // Units 1, 2 and 3 follow the conversion chain: scale_order 1 converts unit 2 to
                // unit 1, and scale_order 2 converts unit 3 to unit 2. An item without conversions
                // has unit 1 only.
                string unitId1 = string.Empty, unitId2 = string.Empty, unitId3 = string.Empty;
                // A factor stays null when its conversion row is missing, and the null leaves its
                // cell blank. Factors found are boxed as double, so they are written as numbers.
                object factor2 = null, factor3 = null;
                // Example: a row with scale_order 1, from BOX, to TAB and factor 10 gives unit 1
                // TAB, unit 2 BOX and factor2 10. Other scale_order values are ignored, and a
                // later row of the same order overwrites an earlier one.
                foreach (DataRow conv in unitConv.Select(filter))
                {
                    if (UTIL_Data.ToInt32(conv["scale_order"]) == 1)
                    {
                        unitId1 = conv["to_unit_id"].ToString();
                        unitId2 = conv["from_unit_id"].ToString();
                        factor2 = Convert.ToDouble(conv["factor"]);
                    }
                    else if (UTIL_Data.ToInt32(conv["scale_order"]) == 2)
                    {
                        unitId3 = conv["from_unit_id"].ToString();
                        factor3 = Convert.ToDouble(conv["factor"]);
                    }
                }
                DataRow[] itemUnits = unitData.Select(filter);
                // With no scale_order 1 row, unit 1 falls back to the first unit-data row of the
                // item.
                if (unitId1 == string.Empty && itemUnits.Length > 0) unitId1 = itemUnits[0]["unit_id"].ToString();
                string purUnitId = item["pur_unit_id"].ToString();
                string salUnitId = item["sal_unit_id"].ToString();
                object reorderPoint = null, lotSize = null;
                string reorderPointUnitId = string.Empty;
                // If several units have a reorder point above 0, the last one wins. The lot size
                // is taken only from the purchase unit's row, and only when it is above 0.
                foreach (DataRow unit in itemUnits)
                {
                    if (UTIL_Data.ToDecimal(unit["reorder_point"]) > 0)
                    {
                        reorderPoint = Convert.ToDouble(unit["reorder_point"]);
                        reorderPointUnitId = unit["unit_id"].ToString();
                    }
                    if (unit["unit_id"].ToString() == purUnitId && UTIL_Data.ToDecimal(unit["lot_size"]) > 0)
                        lotSize = Convert.ToDouble(unit["lot_size"]);
                }
                // The group number and number are joined by one space, and the space is left out
                // when the group number is empty. For example, A and 12 give "A 12", while an
                // empty group number and 12 give "12".
                string regNo = item["reg_group_no"].ToString();
                if (regNo != string.Empty) regNo = regNo + " ";
                regNo = regNo + item["reg_no"].ToString();

                // Entry i goes to cell i + 1 and must stay in step with columnHeaders[i].
                object[] values = new object[columnHeaders.Length];
                values[0] = itemCode;
                values[1] = item["trade_name"].ToString();
                values[2] = unit_desc(units, unitId1);
                values[3] = unit_barcode(itemUnits, unitId1);
                values[4] = factor2;
                values[5] = unit_desc(units, unitId2);
                values[6] = unit_barcode(itemUnits, unitId2);
                values[7] = factor3;
                values[8] = unit_desc(units, unitId3);
                values[9] = unit_barcode(itemUnits, unitId3);
                values[10] = unit_desc(units, purUnitId);
                values[11] = unit_desc(units, salUnitId);
                values[12] = item["item_type"].ToString();
                values[13] = item["generic_name"].ToString();
                values[14] = regNo;
                // Cast to double so the days are written as a numeric cell and not as text.
                values[15] = (double)UTIL_Data.ToInt32(item["expired_alert_days"]);
                values[16] = reorderPoint;
                values[17] = unit_desc(units, reorderPointUnitId);
                values[18] = lotSize;
                // Prices of the sale unit, one column a customer type in the order the import
                // gives them back.
                for (int i = 0; i < customerTypes.Length && i < 8; i++)
                {
                    DataRow[] price = unitPrice.Select(filter + " AND unit_id='" + salUnitId.Replace("'", "''") + "' AND customer_type='" + customerTypes[i].Replace("'", "''") + "'");
                    if (price.Length > 0) values[19 + i] = Convert.ToDouble(price[0]["item_unit_price"]);
                }
                DataRow[] levels = levelPrice.Select(filter + " AND unit_id='" + salUnitId.Replace("'", "''") + "'");
                for (int i = 0; i < levels.Length && i < 5; i++)
                {
                    // The invariant culture always writes '.' as the separator, and "0.####" drops
                    // trailing zeros and rounds past four decimals. For example, min_qty 12 with
                    // amount 95.5 gives the text "12/95.5".
                    values[27 + i] = UTIL_Data.ToDecimal(levels[i]["min_qty"]).ToString("0.####", CultureInfo.InvariantCulture) + "/" +
                        UTIL_Data.ToDecimal(levels[i]["item_level_amount"]).ToString("0.####", CultureInfo.InvariantCulture);
                }

                IRow row = sheet.CreateRow(7 + rowId);
                for (int i = 0; i < values.Length; i++)
                {
                    // Doubles become numeric cells and everything else becomes text. Null or empty
                    // values create no cell at all, so the cell stays blank.
                    if (values[i] is double)
                        row.CreateCell(i + 1).SetCellValue((double)values[i]);
                    else if (values[i] != null && values[i].ToString() != string.Empty)
                        row.CreateCell(i + 1).SetCellValue(values[i].ToString());
                }
                progressBar.PerformStep();
                // Repaints only on rows 0, 100, 200 and so on, which keeps the cost of Refresh
                // down on large item lists.
                if (rowId % 100 == 0) progressBar.Refresh();
            }
            // FileMode.Create overwrites an existing file of the same name.
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
            progressBar.Close();
            progressBar.Dispose();
            // The count of item rows, which equals the number of sheet rows written.
            return items.Rows.Count;
        }

        /// <summary>
        /// An empty id returns an empty string without searching. An id not found in inv_unit also
        /// gives an empty string.
        /// </summary>
        private static string unit_desc(DataTable units, string unitId)
        {
            if (unitId == string.Empty) return string.Empty;
            DataRow[] found = units.Select("unit_id='" + unitId.Replace("'", "''") + "'");
            return found.Length > 0 ? found[0]["unit_desc_local"].ToString() : string.Empty;
        }

        /// <summary>
        /// Returns the barcode of the first unit row whose id matches. An empty id never matches,
        /// even a row whose unit_id is empty.
        /// </summary>
        private static string unit_barcode(DataRow[] itemUnits, string unitId)
        {
            foreach (DataRow unit in itemUnits)
            {
                if (unitId != string.Empty && unit["unit_id"].ToString() == unitId) return unit["barcode"].ToString();
            }
            return string.Empty;
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxFileName;
        private System.Windows.Forms.Button btFileBrowse;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.Button btClose;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbxFileName = new System.Windows.Forms.TextBox();
            this.btFileBrowse = new System.Windows.Forms.Button();
            this.btExport = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 25);
            this.label1.Name = "label1";
            this.label1.Text = "ส่งออกไปยังไฟล์";
            // 
            // tbxFileName
            // 
            this.tbxFileName.Location = new System.Drawing.Point(130, 22);
            this.tbxFileName.Name = "tbxFileName";
            this.tbxFileName.Size = new System.Drawing.Size(401, 23);
            this.tbxFileName.TabIndex = 0;
            // 
            // btFileBrowse
            // 
            this.btFileBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFileBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btFileBrowse.Image = global::BradeLix.Properties.Resources.ico_folder_find;
            this.btFileBrowse.Location = new System.Drawing.Point(537, 20);
            this.btFileBrowse.Name = "btFileBrowse";
            this.btFileBrowse.Size = new System.Drawing.Size(32, 26);
            this.btFileBrowse.TabIndex = 1;
            this.btFileBrowse.Click += new System.EventHandler(this.btFileBrowse_Click);
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete_small;
            this.btClose.Location = new System.Drawing.Point(349, 64);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(79, 31);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "ปิด";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btExport
            // 
            this.btExport.Image = global::BradeLix.Properties.Resources.ico_play;
            this.btExport.Location = new System.Drawing.Point(437, 64);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(132, 31);
            this.btExport.TabIndex = 2;
            this.btExport.Text = "ส่งออกข้อมูล";
            this.btExport.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // form_ExcelExportItemsInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxFileName);
            this.Controls.Add(this.btFileBrowse);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_ExcelExportItemsInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
