/*
 * Imports item data from an Excel worksheet into the database through a form with two grids:
 * dgvSource holds rows read from the file, and dgvDest holds the items already stored. On Shown
 * both grids are built and filled, then rows are linked by a chosen key through destIndex,
 * sourceIndex and matchDeg. Verification turns each checked row into an entry of
 * importItemstVerify, which the handler raised by the backup dialog writes row by row, each row in
 * its own transaction. export writes trimmed values and new codes back to the workbook, and the
 * SwitchOn_ flags mute grid handlers while code changes cells.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Inherits from UI_FORM_BASE_DB, which is where NewDbConnection comes from; every database
    /// step here uses it. The static drag helpers used by the mouse handler live on UI_FORM_BASE.
    /// </summary>
    public class form_ExcelImportItemsInfo : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Raised from pbxImport_Click after an import reports success and the dest grid has been
        /// reloaded and relinked, so other forms can refresh their item lists; the call is skipped
        /// when nobody has subscribed.
        /// </summary>
        public event ItemListChangedHadler ItemListChanged;
        /// <summary>
        /// Outcome of the most recent write run. frmDbBackup_BackupCloseCompleted clears it at its
        /// start and sets it when at least one row was created or updated, and import() returns it
        /// once the backup dialog has closed.
        /// </summary>
        private Boolean importSuccess = false;
        /// <summary>
        /// Path of the workbook, set once by the constructor. It is used by every read, write-back,
        /// open-file action and file-related message in the form.
        /// </summary>
        private string importFileName = String.Empty;
        /// <summary>
        /// Number of checked source rows. reload_dgvSource counts rows as it adds them checked, the
        /// select buttons set it outright, and dgvSource_CellValueChanged adds or subtracts one per
        /// toggle. It enables the import picture box when above zero, sizes the verify and write
        /// progress bars, and is the total the final summary compares created plus updated rows
        /// against.
        /// </summary>
        private System.Int32 checkCounter = 0;
        /// <summary>
        /// Per-row import plan, indexed by dgvSource row. verify_import_data fills one entry per
        /// row with the item code, the create or update mode, resolved ids, values and flags saying
        /// which parts may be written; frmDbBackup_BackupCloseCompleted then reads them. The array
        /// starts empty and is resized to the row count before each verification.
        /// </summary>
        private importItemsVerify[] importItemstVerify = new importItemsVerify[0];
        // Default directory for open file dialog
        private String defaultImportDirectory = String.Empty;
        private String defaultImportFileName = String.Empty;
        /// <summary>
        /// When false, dgvSource_RowEnter only updates the row label and does not select the linked
        /// dest row. findSourceRow turns it off while it moves the source selection, so the move
        /// does not bounce back into the dest grid.
        /// </summary>
        private Boolean SwitchOn_dgvSource_RowEnter = true;
        /// <summary>
        /// Mirror of the flag above for dgvDest_RowEnter. findDestRow turns it off while it selects
        /// and scrolls the dest grid.
        /// </summary>
        private Boolean SwitchOn_dgvDest_RowEnter = true;
        /// <summary>
        /// When false, dgvSource_CellValueChanged ignores every change. Code that writes many cells
        /// turns it off first: loading, matching_row, the select buttons and the upper-casing
        /// inside the handler itself. Their writes then do not upper-case, rematch or change
        /// checkCounter a second time.
        /// </summary>
        private Boolean SwitchOn_dgvSource_CellValueChanged = true;

        /// <summary>
        /// Only stores the path. The file and the database are read later by the Shown handler,
        /// after InitializeComponent has created the grids.
        /// </summary>
        public form_ExcelImportItemsInfo(String importFileName)
        {
            InitializeComponent();
            this.importFileName = importFileName;
        }

        private void form_ExcelImportItemsInfo_Load(object sender, EventArgs e)
        {}

        /// <summary>
        /// Runs the whole initial load, and the order is required. Both grids need their columns
        /// before rows are added by column name. matching_all must come last because it resets the
        /// link columns of both filled grids and links rows across them.
        /// </summary>
        private void form_ExcelImportItemsInfo_Shown(object sender, EventArgs e)
        {
            build_dgvSource();
            build_dgvDest();
            reload_dgvSource(importFileName);
            reload_dgvDest();
            matching_all();
        }
        /// <summary>
        /// Lets the user drag the form by any empty area. Mouse capture is released and a
        /// WM_NCLBUTTONDOWN with HT_CAPTION is sent to this window, so Windows handles the left
        /// press as if it were on the title bar.
        /// </summary>
        private void form_ExcelImportItemsInfo_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UI_FORM_BASE.ReleaseCapture();
                UI_FORM_BASE.SendMessage(this.Handle, UI_FORM_BASE.WM_NCLBUTTONDOWN, UI_FORM_BASE.HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// The import picture box is enabled only while at least one row is checked. Every place
        /// that changes checkCounter calls this afterwards.
        /// </summary>
        private void test_btImport_enable()
        { pbxImport.Enabled = (checkCounter > 0); }

        /// <summary>
        /// Creates the 35 columns of the import grid. Most code reads cells by column name, but the
        /// duplicate search in reload_dgvSource uses position 1 for itemCode and findSourceRow
        /// selects position 0, so check must stay first and itemCode second. The numbered comments
        /// below count from itemCode, one less than the grid position. The data columns are
        /// editable, so the user can correct rows before matching, verifying or writing back.
        /// </summary>
        private void build_dgvSource()
        {
            // Shared grid styling is applied first, so the colours and sizing mode set on the next
            // lines take precedence for the same properties.
            global::BradeLix.UTIL_DataGridViewHelper.SetDatagridViewStyleForImportExport(ref dgvSource);
            dgvSource.DefaultCellStyle.ForeColor = Color.MediumBlue;
            dgvSource.AlternatingRowsDefaultCellStyle.ForeColor = Color.MediumBlue;
            // Automatic sizing is off, so the fixed Width given to each column below is kept.
            dgvSource.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            UTIL_DataGridViewHelper UTIL_DataGridViewHelper = new UTIL_DataGridViewHelper();
            // check
            DataGridViewCheckBoxColumn checkColumn = UTIL_DataGridViewHelper.CreateDgvCheckBoxColumn("check", "", "เลือก");
            // The check box stays editable. A click is committed at once by
            // dgvSource_CellContentClick, and the resulting value change adjusts checkCounter.
            checkColumn.ReadOnly = false;
            checkColumn.Width = 40;
            // index 0
            DataGridViewTextBoxColumn itemCodeColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            // Edits to a code cell reach dgvSource_CellValueChanged, which upper-cases the code
            // and rematches the row against the database grid.
            itemCodeColumn.ReadOnly = false;
            itemCodeColumn.Width = 100;
            // index 1
            DataGridViewTextBoxColumn tradeNameColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า/ชื่อสินค้า");
            tradeNameColumn.ReadOnly = false;
            tradeNameColumn.Width = 200;
            // index 2
            DataGridViewTextBoxColumn convUnitDesc1Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("convUnitDesc1", "", "หน่วยนับที่ 1");
            convUnitDesc1Column.ReadOnly = false;
            convUnitDesc1Column.Width = 90;
            // Unit description columns are centred, and numeric columns such as factors, days,
            // quantities and prices are right-aligned. All values are loaded as text, and
            // verify_import_data converts them.
            convUnitDesc1Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // index 3
            DataGridViewTextBoxColumn barcode1Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("barcode1", "", "บาร์โค้ดในหน่วย 1");
            barcode1Column.ReadOnly = false;
            barcode1Column.Width = 120;
            // index 4
            DataGridViewTextBoxColumn convFactor2Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("convFactor2", "", "ค่าการแปลงหน่วย");
            convFactor2Column.ReadOnly = false;
            convFactor2Column.Width = 90;
            convFactor2Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 5
            DataGridViewTextBoxColumn convUnitDesc2Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("convUnitDesc2", "", "หน่วยนับที่ 2");
            convUnitDesc2Column.ReadOnly = false;
            convUnitDesc2Column.Width = 90;
            convUnitDesc2Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // index 6
            DataGridViewTextBoxColumn barcode2Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("barcode2", "", "บาร์โค้ดในหน่วย 2");
            barcode2Column.ReadOnly = false;
            barcode2Column.Width = 120;
            // index 7
            DataGridViewTextBoxColumn convFactor3Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("convFactor3", "", "ค่าการแปลงหน่วย");
            convFactor3Column.ReadOnly = false;
            convFactor3Column.Width = 90;
            convFactor3Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 8
            DataGridViewTextBoxColumn convUnitDesc3Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("convUnitDesc3", "", "หน่วยนับที่ 3");
            convUnitDesc3Column.ReadOnly = false;
            convUnitDesc3Column.Width = 90;
            convUnitDesc3Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // index 9
            DataGridViewTextBoxColumn barcode3Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("barcode3", "", "บาร์โค้ดในหน่วย 3");
            barcode3Column.ReadOnly = false;
            barcode3Column.Width = 120;
            // index 10
            DataGridViewTextBoxColumn purchaseUnitDescColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("purchaseUnitDesc", "pur_unit_desc", "หน่วยซื้อหลัก");
            purchaseUnitDescColumn.ReadOnly = false;
            purchaseUnitDescColumn.Width = 100;
            purchaseUnitDescColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // index 11
            DataGridViewTextBoxColumn saleUnitDescColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("saleUnitDesc", "sal_unit_desc", "หน่วยขายหลัก");
            saleUnitDescColumn.ReadOnly = false;
            saleUnitDescColumn.Width = 100;
            saleUnitDescColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // index 12
            DataGridViewTextBoxColumn itemTypeColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("itemType", "item_type", "รหัสหมวดสินค้า");
            itemTypeColumn.ReadOnly = false;
            itemTypeColumn.Width = 150;
            // index 13
            DataGridViewTextBoxColumn genNameIdColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("genName", "generic_name", "ชื่อสามัญทางยา");
            genNameIdColumn.ReadOnly = false;
            genNameIdColumn.Width = 200;
            // index 14
            DataGridViewTextBoxColumn regNoColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("regNo", "", "เลขทะเบียนยา");
            regNoColumn.ReadOnly = false;
            regNoColumn.Width = 110;
            // index 15
            DataGridViewTextBoxColumn expiredAlertDaysColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("expiredAlertDays", "expired_alert_days", "จำนวนวันแจ้งเตือนก่อนหมดอายุ");
            expiredAlertDaysColumn.ReadOnly = false;
            expiredAlertDaysColumn.Width = 120;
            expiredAlertDaysColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 16
            DataGridViewTextBoxColumn reorderPointColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("reorderPoint", "reorder_point", "จุดสั่งซื้อ");
            reorderPointColumn.ReadOnly = false;
            reorderPointColumn.Width = 80;
            reorderPointColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 17
            DataGridViewTextBoxColumn reorderPointUnitDescColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("reorderPointUnitDesc", "", "หน่วยนับ" + Environment.NewLine + "(สำหรับจุดสั่งซื้อ)");
            reorderPointUnitDescColumn.ReadOnly = false;
            reorderPointUnitDescColumn.Width = 110;
            reorderPointUnitDescColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // index 18
            DataGridViewTextBoxColumn lotSizeColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("lotSize", "lot_size", "ปริมาณสั่งซื้อ/ครั้ง");
            lotSizeColumn.ReadOnly = false;
            lotSizeColumn.Width = 110;
            lotSizeColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 19
            DataGridViewTextBoxColumn price1Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("price1", "", "ราคา" + Environment.NewLine + "ประเภทลูกค้า 1");
            price1Column.ReadOnly = false;
            price1Column.Width = 100;
            price1Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 20
            DataGridViewTextBoxColumn price2Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("price2", "", "ราคา" + Environment.NewLine + "ประเภทลูกค้า 2");
            price2Column.ReadOnly = false;
            price2Column.Width = 100;
            price2Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 21
            DataGridViewTextBoxColumn price3Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("price3", "", "ราคา" + Environment.NewLine + "ประเภทลูกค้า 3");
            price3Column.ReadOnly = false;
            price3Column.Width = 100;
            price3Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 22
            DataGridViewTextBoxColumn price4Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("price4", "", "ราคา" + Environment.NewLine + "ประเภทลูกค้า 4");
            price4Column.ReadOnly = false;
            price4Column.Width = 100;
            price4Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 23
            DataGridViewTextBoxColumn price5Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("price5", "", "ราคา" + Environment.NewLine + "ประเภทลูกค้า 5");
            price5Column.ReadOnly = false;
            price5Column.Width = 100;
            price5Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 24
            DataGridViewTextBoxColumn price6Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("price6", "", "ราคา" + Environment.NewLine + "ประเภทลูกค้า 6");
            price6Column.ReadOnly = false;
            price6Column.Width = 100;
            price6Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 25
            DataGridViewTextBoxColumn price7Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("price7", "", "ราคา" + Environment.NewLine + "ประเภทลูกค้า 7");
            price7Column.ReadOnly = false;
            price7Column.Width = 100;
            price7Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 26
            DataGridViewTextBoxColumn price8Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("price8", "", "ราคา" + Environment.NewLine + "ประเภทลูกค้า 8");
            price8Column.ReadOnly = false;
            price8Column.Width = 100;
            price8Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 27
            DataGridViewTextBoxColumn levelPrice1Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("levelPrice1", "", "ราคา" + Environment.NewLine + "ระดับ 1");
            levelPrice1Column.ReadOnly = false;
            levelPrice1Column.Width = 80;
            levelPrice1Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 28
            DataGridViewTextBoxColumn levelPrice2Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("levelPrice2", "", "ราคา" + Environment.NewLine + "ระดับ 2");
            levelPrice2Column.ReadOnly = false;
            levelPrice2Column.Width = 80;
            levelPrice2Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 29
            DataGridViewTextBoxColumn levelPrice3Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("levelPrice3", "", "ราคา" + Environment.NewLine + "ระดับ 3");
            levelPrice3Column.ReadOnly = false;
            levelPrice3Column.Width = 80;
            levelPrice3Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 30
            DataGridViewTextBoxColumn levelPrice4Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("levelPrice4", "", "ราคา" + Environment.NewLine + "ระดับ 4");
            levelPrice4Column.ReadOnly = false;
            levelPrice4Column.Width = 80;
            levelPrice4Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 31
            DataGridViewTextBoxColumn levelPrice5Column = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("levelPrice5", "", "ราคา" + Environment.NewLine + "ระดับ 5");
            levelPrice5Column.ReadOnly = false;
            levelPrice5Column.Width = 80;
            levelPrice5Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // index 32
            DataGridViewTextBoxColumn destIndexColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("destIndex", "", "");
            destIndexColumn.Visible = false;
            // index 33
            DataGridViewTextBoxColumn worksheedRowIndexColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("worksheetRowIndex", "", "");
            worksheedRowIndexColumn.Visible = false;
            // add all columns to datagridview
            dgvSource.Columns.Add(checkColumn);
            // check was added just above at position 0, and itemCode goes to position 1. Code
            // elsewhere relies on these two positions by number.
            dgvSource.Columns.Add(itemCodeColumn);
            dgvSource.Columns.Add(tradeNameColumn);
            dgvSource.Columns.Add(convUnitDesc1Column);
            dgvSource.Columns.Add(barcode1Column);
            dgvSource.Columns.Add(convFactor2Column);
            dgvSource.Columns.Add(convUnitDesc2Column);
            dgvSource.Columns.Add(barcode2Column);
            dgvSource.Columns.Add(convFactor3Column);
            dgvSource.Columns.Add(convUnitDesc3Column);
            dgvSource.Columns.Add(barcode3Column);
            dgvSource.Columns.Add(purchaseUnitDescColumn);
            dgvSource.Columns.Add(saleUnitDescColumn);
            dgvSource.Columns.Add(itemTypeColumn);
            dgvSource.Columns.Add(genNameIdColumn);
            dgvSource.Columns.Add(regNoColumn);
            dgvSource.Columns.Add(expiredAlertDaysColumn);
            dgvSource.Columns.Add(reorderPointColumn);
            dgvSource.Columns.Add(reorderPointUnitDescColumn);
            dgvSource.Columns.Add(lotSizeColumn);
            dgvSource.Columns.Add(price1Column);
            dgvSource.Columns.Add(price2Column);
            dgvSource.Columns.Add(price3Column);
            dgvSource.Columns.Add(price4Column);
            dgvSource.Columns.Add(price5Column);
            dgvSource.Columns.Add(price6Column);
            dgvSource.Columns.Add(price7Column);
            dgvSource.Columns.Add(price8Column);
            dgvSource.Columns.Add(levelPrice1Column);
            dgvSource.Columns.Add(levelPrice2Column);
            dgvSource.Columns.Add(levelPrice3Column);
            dgvSource.Columns.Add(levelPrice4Column);
            dgvSource.Columns.Add(levelPrice5Column);
            dgvSource.Columns.Add(destIndexColumn);
            dgvSource.Columns.Add(worksheedRowIndexColumn);
        }

        /// <summary>
        /// Reads the worksheet into the import grid, replacing its rows. Each sheet row from row 8
        /// onward is kept when its trimmed trade name is not empty and its code is blank or not yet
        /// in the grid; kept rows start checked and unlinked. Text fields are trimmed. When any
        /// trimming or code upper-casing happened, the user is told which fields changed and is
        /// offered a write-back. CellValueChanged handling is turned off at the start so the many
        /// cell writes do not trigger rematching.
        /// </summary>
        private void reload_dgvSource(String fileName)
        {
            SwitchOn_dgvSource_CellValueChanged = false;
            // Length of the trim flag array: one flag for each of the 14 trimmed text fields,
            // numbered 0 to 13 in the same order as the cases of the report switch further down.
            Int32 dgvSource_column_count = 14;
            // A missing file skips everything, including Rows.Clear, so the grid keeps what it
            // showed before and only a warning appears.
            if (File.Exists(fileName))
            {
                // The data must be on this sheet; export looks the sheet up by the same name.
                String worksheetName = "ข้อมูลสินค้า";
                dgvSource.Rows.Clear();
                form_Progress progressBar = new form_Progress();
                // Excel automation is known to fail under some regional settings, so the thread is
                // switched to en-US before the application object is created. The setting is not
                // restored and stays on the UI thread afterwards. It also makes the Value2 numbers
                // below format with a period as the decimal separator.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                Microsoft.Office.Interop.Excel.Application excelApp = null;
                Microsoft.Office.Interop.Excel.Workbook excelWorkbook = null;
                Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = null;
                Int32 excelWorksheet_current_row_index = 0;
                try
                {
                    // Starts a separate Excel process through COM. It must be quit and its
                    // wrappers released further down, or the process keeps running.
                    excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    // Opened read-only (third argument true) with prompts suppressed. export,
                    // which this method may call, opens the same file read-write in a second Excel
                    // instance while this one still has it open.
                    excelWorkbook = excelApp.Workbooks.Open(fileName, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    if (UTIL_ExcelFile.ExistsWorksheet(excelWorkbook, worksheetName))
                    {
                        Boolean fileChanged = false;
                        // Marks which text fields needed changes. Flags 0 and 1 (code and trade
                        // name) are raised for any scanned row, even one that is skipped
                        // afterwards; the other flags are raised only for rows that are added.
                        Boolean[] fileChangedFlag = new Boolean[dgvSource_column_count];
                        for (Int32 flag_id = 0; flag_id < dgvSource_column_count; flag_id++)
                        {
                            fileChangedFlag[flag_id] = false;
                        }
                        String fileModifiedMessage = String.Empty;
                        excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Worksheets.get_Item(worksheetName);
                        // The row count of the used range bounds the scan, and cells are addressed
                        // by row and column within this range.
                        Microsoft.Office.Interop.Excel.Range excelRange = excelWorksheet.UsedRange;
                        Int32 dgvSource_row_index = -1;
                        // Data starts on worksheet row 8, so rows 1 to 7 are never read and the
                        // progress bar gets Count - 7 steps. With 107 used rows, rows 8 to 107
                        // give 100 steps.
                        excelWorksheet_current_row_index = 8;
                        progressBar.Text = "กระบวนการอ่านข้อมูลรายการสินค้า";
                        progressBar.ProgressMessage = "กำลังอ่านข้อมูลสินค้าจากไฟล์...";
                        progressBar.Value = 0;
                        progressBar.Step = 1;
                        progressBar.Maximum = excelRange.Rows.Count - 7;
                        progressBar.Show();
                        progressBar.Refresh();
                        this.Refresh();
                        String itemCode = String.Empty;
                        String tradeName = String.Empty;
                        String itemCode_trimmed = String.Empty;
                        String tradeName_trimmed = String.Empty;
                        // Restarted from zero because every row added below starts checked and is
                        // counted when it is added.
                        checkCounter = 0;
                        while (excelWorksheet_current_row_index <= excelRange.Rows.Count)
                        {
                            // The code comes from column 2 and the trade name from column 3. An
                            // empty cell gives a null Value2 and becomes an empty string. A
                            // numeric code arrives as a double and is turned into text with the
                            // en-US culture set above.
                            itemCode = (excelRange.Cells[excelWorksheet_current_row_index, 2] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, 2] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                            tradeName = (excelRange.Cells[excelWorksheet_current_row_index, 3] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, 3] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                            // The code is upper-cased as well as trimmed, and the comparison below
                            // is against the raw text, so a lower-case code also raises flag 0. '
                            // ab12' and 'ab12' both become 'AB12', and both count as changed.
                            itemCode_trimmed = itemCode.ToUpper().Trim();
                            tradeName_trimmed = tradeName.Trim();
                            // A blank code never raises flag 0. Such rows are kept with an empty
                            // code so that a new code can be generated for them at verification.
                            if (itemCode_trimmed != String.Empty)
                            {
                                if (itemCode_trimmed != itemCode)
                                {
                                    fileChanged = true;
                                    fileChangedFlag[0] = true;
                                }
                            }
                            // Checked before the empty test below, so a cell holding only spaces
                            // raises flag 1 even though that row is then dropped.
                            if (tradeName_trimmed != tradeName)
                            {
                                fileChanged = true;
                                fileChangedFlag[1] = true;
                            }
                            // Rows whose trade name is empty after trimming are skipped entirely.
                            // The sheet row counter still advances, so later rows keep their real
                            // sheet row numbers.
                            if (tradeName_trimmed != String.Empty)
                            {
                                // Check duplicated
                                Boolean duplicated = false;
                                if (itemCode_trimmed != String.Empty)
                                {
                                    // Looks for a duplicate code in grid column 1. As built,
                                    // column 0 is check and column 1 is itemCode. An empty code
                                    // never counts as a duplicate, so rows without codes are
                                    // always kept.
                                    if (UTIL_DataGridViewHelper.Find(ref dgvSource, 1, itemCode_trimmed, true) >= 0) duplicated = true;
                                }
                                if (!duplicated)
                                {
                                    // Rows.Add returns the new row's index, which addresses every
                                    // cell written for this sheet row.
                                    dgvSource_row_index = dgvSource.Rows.Add();
                                    // New rows start checked; checkCounter is raised to match once
                                    // the row is complete.
                                    dgvSource["check", dgvSource_row_index].Value = true;
                                    dgvSource["itemCode", dgvSource_row_index].Value = itemCode_trimmed;
                                    dgvSource["tradeName", dgvSource_row_index].Value = tradeName_trimmed;

                                    // unit_desc1 => 14, 4
                                    Int32 colId = 4;
                                    // Columns 4 to 33 are read in a fixed sequence, one step of
                                    // colId per field, so the worksheet must keep exactly this
                                    // order; export writes them back in the same order. The second
                                    // number in each trailing comment is the worksheet column.
                                    String convUnitDesc1 = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    String convUnitDesc1_trimmed = convUnitDesc1.Trim();
                                    // The same pattern is used for each text field: compare the
                                    // trimmed text with the raw text, raise that field's flag when
                                    // they differ, and store the trimmed text in the grid.
                                    if (convUnitDesc1_trimmed != convUnitDesc1)
                                    {
                                        fileChanged = true;
                                        fileChangedFlag[2] = true;
                                    }
                                    dgvSource["convUnitDesc1", dgvSource_row_index].Value = convUnitDesc1_trimmed;
                                    // barcode1 => 15, 5
                                    colId++;
                                    String barcode1 = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    String barcode1_trimmed = barcode1.Trim();
                                    if (barcode1_trimmed != barcode1)
                                    {
                                        fileChanged = true;
                                        fileChangedFlag[3] = true;
                                    }
                                    dgvSource["barcode1", dgvSource_row_index].Value = barcode1_trimmed;
                                    // unit_factor2 => 16, 6
                                    colId++;
                                    // Numeric fields (conversion factors, alert days, reorder
                                    // point, lot size and prices) are copied as text without
                                    // trimming or flagging. verify_import_data and the write step
                                    // convert them with UTIL_Data.ToDecimal or ToInt32.
                                    dgvSource["convFactor2", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // unit_desc2 => 17, 7
                                    colId++;
                                    String convUnitDesc2 = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    String convUnitDesc2_trimmed = convUnitDesc2.Trim();
                                    if (convUnitDesc2_trimmed != convUnitDesc2)
                                    {
                                        fileChanged = true;
                                        fileChangedFlag[4] = true;
                                    }
                                    dgvSource["convUnitDesc2", dgvSource_row_index].Value = convUnitDesc2_trimmed;
                                    // barcode2 => 18, 8
                                    colId++;
                                    String barcode2 = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    String barcode2_trimmed = barcode2.Trim();
                                    if (barcode2_trimmed != barcode2)
                                    {
                                        fileChanged = true;
                                        fileChangedFlag[5] = true;
                                    }
                                    dgvSource["barcode2", dgvSource_row_index].Value = barcode2_trimmed;
                                    // unit_factor3 => 19, 9
                                    colId++;
                                    dgvSource["convFactor3", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // unit_desc3 => 20, 10
                                    colId++;
                                    String convUnitDesc3 = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    String convUnitDesc3_trimmed = convUnitDesc3.Trim();
                                    if (convUnitDesc3_trimmed != convUnitDesc3)
                                    {
                                        fileChanged = true;
                                        fileChangedFlag[6] = true;
                                    }
                                    dgvSource["convUnitDesc3", dgvSource_row_index].Value = convUnitDesc3_trimmed;
                                    // barcode3 => 21, 11
                                    colId++;
                                    String barcode3 = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    String barcode3_trimmed = barcode3.Trim();
                                    if (barcode3_trimmed != barcode3)
                                    {
                                        fileChanged = true;
                                        fileChangedFlag[7] = true;
                                    }
                                    dgvSource["barcode3", dgvSource_row_index].Value = barcode3_trimmed;
                                    // purchase_unit => 22, 12
                                    colId++;
                                    String purchaseUnitDesc = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    String purchaseUnitDesc_trimmed = purchaseUnitDesc.Trim();
                                    if (purchaseUnitDesc_trimmed != purchaseUnitDesc)
                                    {
                                        fileChanged = true;
                                        fileChangedFlag[8] = true;
                                    }
                                    dgvSource["purchaseUnitDesc", dgvSource_row_index].Value = purchaseUnitDesc_trimmed;
                                    // sale_unit => 23, 13
                                    colId++;
                                    String saleUnitDesc = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    String saleUnitDesc_trimmed = saleUnitDesc.Trim();
                                    if (saleUnitDesc_trimmed != saleUnitDesc)
                                    {
                                        fileChanged = true;
                                        fileChangedFlag[9] = true;
                                    }
                                    dgvSource["saleUnitDesc", dgvSource_row_index].Value = saleUnitDesc_trimmed;
                                    // item_type => 24, 14
                                    colId++;
                                    String itemType = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    String itemType_trimmed = itemType.Trim();
                                    if (itemType_trimmed != itemType)
                                    {
                                        fileChanged = true;
                                        fileChangedFlag[10] = true;
                                    }
                                    dgvSource["itemType", dgvSource_row_index].Value = itemType_trimmed;
                                    // generic_id => 25, 15
                                    colId++;
                                    String genName = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    String genName_trimmed = genName.Trim();
                                    if (genName_trimmed != genName)
                                    {
                                        fileChanged = true;
                                        fileChangedFlag[11] = true;
                                    }
                                    dgvSource["genName", dgvSource_row_index].Value = genName_trimmed;
                                    // reg_no => 26, 16
                                    colId++;
                                    String regNo = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    String regNo_trimmed = regNo.Trim();
                                    if (regNo_trimmed != regNo)
                                    {
                                        fileChanged = true;
                                        fileChangedFlag[12] = true;
                                    }
                                    dgvSource["regNo", dgvSource_row_index].Value = regNo_trimmed;
                                    // expire_alert_days => 27, 17
                                    colId++;
                                    // Alert days are stored as text here. The write step reads
                                    // them with UTIL_Data.ToInt32 and turns on the item's expiry
                                    // alert only when the value is above zero.
                                    dgvSource["expiredAlertDays", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // reorder_point => 28, 18
                                    colId++;
                                    dgvSource["reorderPoint", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // reorder_point_unit => 29, 19
                                    colId++;
                                    String reorderPointUnitDesc = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    String reorderPointUnitDesc_trimmed = reorderPointUnitDesc.Trim();
                                    if (reorderPointUnitDesc_trimmed != reorderPointUnitDesc)
                                    {
                                        fileChanged = true;
                                        fileChangedFlag[13] = true;
                                    }
                                    dgvSource["reorderPointUnitDesc", dgvSource_row_index].Value = reorderPointUnitDesc_trimmed;
                                    // lot_size => 30, 20
                                    colId++;
                                    dgvSource["lotSize", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // p1 => 31, 21
                                    colId++;
                                    dgvSource["price1", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // p2 => 32, 22
                                    colId++;
                                    dgvSource["price2", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // p3 => 33, 23
                                    colId++;
                                    dgvSource["price3", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // p4 => 34, 24
                                    colId++;
                                    dgvSource["price4", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // p5 => 35, 25
                                    colId++;
                                    dgvSource["price5", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // p6 => 36, 26
                                    colId++;
                                    dgvSource["price6", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // p7 => 37, 27
                                    colId++;
                                    dgvSource["price7", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // p8 => 38, 28
                                    colId++;
                                    dgvSource["price8", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // level_price_1 => 39, 29
                                    colId++;
                                    // Each level price tier stays one text. verify_import_data
                                    // splits it at '/', minimum quantity first and price second,
                                    // so '10/95.5' means a price of 95.5 from a quantity of 10.
                                    dgvSource["levelPrice1", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // level_price_2 => 40, 30
                                    colId++;
                                    dgvSource["levelPrice2", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // level_price_3 => 41, 31
                                    colId++;
                                    dgvSource["levelPrice3", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // level_price_4 => 42, 32
                                    colId++;
                                    dgvSource["levelPrice4", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // level_price_5 => 43, 33
                                    colId++;
                                    dgvSource["levelPrice5", dgvSource_row_index].Value = (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2 != null ? (excelRange.Cells[excelWorksheet_current_row_index, colId] as Microsoft.Office.Interop.Excel.Range).Value2.ToString() : String.Empty;
                                    // index
                                    dgvSource["destIndex", dgvSource_row_index].Value = -1;
                                    // destIndex -1 just above means not linked yet; matching_all
                                    // sets the real link after the load. The sheet row is
                                    // remembered for export, because skipped rows make grid and
                                    // sheet positions differ: the third kept row may come from
                                    // sheet row 12.
                                    dgvSource["worksheetRowIndex", dgvSource_row_index].Value = excelWorksheet_current_row_index;
                                    // Keeps checkCounter equal to the number of rows set checked
                                    // above.
                                    checkCounter++;
                                }
                            }
                            // Advances for every scanned row, kept or not.
                            excelWorksheet_current_row_index++;
                            progressBar.PerformStep();
                            // The progress window is repainted only on every hundredth sheet row,
                            // saving redraws; PerformStep still runs on each row.
                            if (excelWorksheet_current_row_index % 100 == 0) progressBar.Refresh();
                        }
                        // Cell change handling resumes once all rows are written.
                        SwitchOn_dgvSource_CellValueChanged = true;
                        test_btImport_enable();
                        // Shows how many rows were kept, which can be fewer than the sheet rows
                        // scanned.
                        lbSourceCount.Text = dgvSource.Rows.Count.ToString();
                        // The progress window is closed before the trim report below is shown.
                        progressBar.Close();
                        progressBar.Dispose();
                        // verify 
                        if (fileChanged)
                        {
                            // Builds one report line per raised flag, in flag order. The user is
                            // then either only told about the changes (file held open elsewhere)
                            // or asked whether to write the trimmed values back.
                            for (Int32 flag_id = 0; flag_id < dgvSource_column_count; flag_id++)
                            {
                                if (fileChangedFlag[flag_id])
                                {
                                    // Maps each flag number to the name of its field in the
                                    // report. The numbering follows the order in which the loop
                                    // above assigned the flags.
                                    switch (flag_id)
                                    {
                                        case 0:
                                            fileModifiedMessage += Environment.NewLine + "     - รหัสสินค้า (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 1:
                                            fileModifiedMessage += Environment.NewLine + "     - ชื่อการค้า (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 2:
                                            fileModifiedMessage += Environment.NewLine + "     - หน่วยนับที่ 1 (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 3:
                                            fileModifiedMessage += Environment.NewLine + "     - บาร์โค้ดสำหรับหน่วยนับที่ 1 (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 4:
                                            fileModifiedMessage += Environment.NewLine + "     - หน่วยนับที่ 2 (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 5:
                                            fileModifiedMessage += Environment.NewLine + "     - บาร์โค้ดสำหรับหน่วยนับที่ 2 (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 6:
                                            fileModifiedMessage += Environment.NewLine + "     - หน่วยนับที่ 3 (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 7:
                                            fileModifiedMessage += Environment.NewLine + "     - บาร์โค้ดสำหรับหน่วยนับที่ 3 (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 8:
                                            fileModifiedMessage += Environment.NewLine + "     - หน่วยซื้อหลัก (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 9:
                                            fileModifiedMessage += Environment.NewLine + "     - หน่วยขายหลัก (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 10:
                                            fileModifiedMessage += Environment.NewLine + "     - รหัสหมวดสินค้า (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 11:
                                            fileModifiedMessage += Environment.NewLine + "     - ชื่อสามัญทางยา (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 12:
                                            fileModifiedMessage += Environment.NewLine + "     - เลขทะเบียนยา (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                        case 13:
                                            fileModifiedMessage += Environment.NewLine + "     - หน่วยนับสำหรับจุดสั่งซื้อ (ตัดช่องว่างหน้าและหลัง)";
                                            break;
                                    }
                                }
                            }
                            // When another program holds the workbook, the changes stay in the
                            // grid only, and the user is told to close the file and use the
                            // write-back button. Otherwise a Yes answer runs export immediately.
                            if (UTIL_ExcelFile.IsExcelFileOpen(importFileName))
                            {
                                MessageBox.Show(
                                    "มีการปรับแก้ข้อมูลโดยอัตโนมัติ ดังต่อไปนี้..." + fileModifiedMessage +
                                    Environment.NewLine + "* แต่ไม่สามารถบันทึกการเปลี่ยนแปลงกลับลงไฟล์ได้ เนื่องจากไฟล์ " + importFileName + " ยังคงถูกเปิดใช้งานอยู่" +
                                    Environment.NewLine+ Environment.NewLine + "หากต้องการให้บันทึกการเปลี่ยนแปลงกลับลงในไฟล์ จะต้องปิดไฟล์นี้เสียก่อน แล้วจึงคลิกปุ่ม 'บันทึกกลับลงไฟล์'",
                                    "บันทึกไฟล์นำเข้า",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                if (MessageBox.Show(
                                    "มีการปรับแก้ข้อมูลโดยอัตโนมัติ ดังต่อไปนี้..." + fileModifiedMessage +
                                    Environment.NewLine + "* โปรแกรมจะทำการบันทึกการเปลี่ยนแปลงกลับลงในไฟล์นำเข้า (" + importFileName + ")" +
                                    Environment.NewLine + Environment.NewLine + "ต้องการให้ทำการบันทึกการเปลี่ยนแปลงหรือไม่ ?",
                                    "บันทึกไฟล์นำเข้า",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    // Full export: every grid column of every row is written to
                                    // its sheet row, so the trimmed texts replace the cells that
                                    // had spaces.
                                    export();
                                }
                            }
                        }
                    }
                    else
                    {
                        // No such sheet: the count shows a dash. The grid was already cleared
                        // above, so it is empty.
                        lbSourceCount.Text = "-";
                        MessageBox.Show(
                            "ไม่พบไฟล์เวอร์คชีท " + worksheetName + " ในไฟล์" + fileName + " !" + System.Environment.NewLine +
                            "ไม่สามารถนำเข้ารายการสินค้าได้.",
                            APP_Config.CaptionWarning,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                    // Runs after both branches, so the import button reflects the current
                    // checkCounter.
                    test_btImport_enable();
                    // Close(false) discards any change, and Quit ends the Excel process started
                    // above.
                    excelWorkbook.Close(false, null, null);
                    excelApp.Quit();
                    // The COM wrappers are released in reverse order of creation. GC.Collect in
                    // finally runs even if a release throws, and it also collects wrappers such as
                    // the range and cell objects that were never released by name.
                    try
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excelWorksheet);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excelWorkbook);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
                    }
                    catch (ArgumentException) when (excelWorksheet != null) { } // not a COM object
                    finally
                    {
                        GC.Collect();
                    }
                }
                catch (Exception ex)
                {
                    // On any failure the progress window is closed, and the workbook and Excel are
                    // shut down in separately guarded calls, since either may already be closed or
                    // unusable. The error text is shown after that.
                    progressBar.Close();
                    try { if (excelWorkbook != null) excelWorkbook.Close(false, null, null); } catch { }
                    try { if (excelApp != null) excelApp.Quit(); } catch { }
                    MessageBox.Show(
                        "พบข้อผิดพลาด ! ไม่สามารถนำเข้ารายการสินค้าได้." + Environment.NewLine
                        + Environment.NewLine + ex.Message + Environment.NewLine,
                        APP_Config.CaptionWarning,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                finally
                {
                    // Clears the local references so that no wrapper stays reachable from this
                    // method.
                    excelWorksheet = null;
                    excelWorkbook = null;
                    excelApp = null;
                }
            }
            else
            {
                // Missing file: only a warning is shown; the grid and checkCounter are left as
                // they were.
                MessageBox.Show("ไม่พบไฟล์ " + fileName + " !" + System.Environment.NewLine + "ไม่สามารถนำเข้ารายการสินค้าได้.", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Creates the six columns of the database grid, which is read-only and selects whole rows.
        /// The three visible columns share the width by FillWeight 60:190:50. The hidden ones carry
        /// the link state: sourceIndex is the linked source row or -1, and matchDeg is how many
        /// source rows currently point at this row.
        /// </summary>
        private void build_dgvDest()
        {
            global::BradeLix.UTIL_DataGridViewHelper.SetDatagridViewStyleForImportExport(ref dgvDest);
            dgvDest.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvDest.DefaultCellStyle.ForeColor = Color.MediumBlue;
            dgvDest.AlternatingRowsDefaultCellStyle.ForeColor = Color.MediumBlue;
            // Fill mode spreads the grid width over the visible columns in proportion to their
            // FillWeight.
            dgvDest.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            UTIL_DataGridViewHelper UTIL_DataGridViewHelper = new UTIL_DataGridViewHelper();
            DataGridViewTextBoxColumn itemCodeColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            itemCodeColumn.ReadOnly = true;
            itemCodeColumn.FillWeight = 60;
            DataGridViewTextBoxColumn tradeNameColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า/ชื่อสินค้า");
            tradeNameColumn.ReadOnly = true;
            tradeNameColumn.FillWeight = 190;
            DataGridViewTextBoxColumn regNoColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("regNo", "", "เลขทะเบียนยา");
            regNoColumn.ReadOnly = true;
            regNoColumn.FillWeight = 50;
            DataGridViewCheckBoxColumn isSuppressColumn = UTIL_DataGridViewHelper.CreateDgvCheckBoxColumn("isSuppress", "is_suppress", "ถูกระงับ");
            isSuppressColumn.Visible = false;
            // Source row currently linked to this item, or -1. findSourceRow follows it when the
            // user enters this row.
            DataGridViewTextBoxColumn sourceIndexColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("sourceIndex", "", "");
            sourceIndexColumn.Visible = false;
            // Count of source rows linked to this item. matching_row raises and lowers it and uses
            // it to decide whether the link can be handed to another source row.
            DataGridViewTextBoxColumn matchDegColumn = UTIL_DataGridViewHelper.CreateDgvTextBoxColumn("matchDeg", "", "");
            matchDegColumn.Visible = false;
            // add all colummns to datagridview
            dgvDest.Columns.Add(itemCodeColumn);
            dgvDest.Columns.Add(tradeNameColumn);
            dgvDest.Columns.Add(regNoColumn);
            dgvDest.Columns.Add(isSuppressColumn);
            dgvDest.Columns.Add(sourceIndexColumn);
            dgvDest.Columns.Add(matchDegColumn);
        }

        /// <summary>
        /// Refills the database grid with every item, ordered by upper-cased trade name, one
        /// unlinked grid row per item. The progress window only appears when there are items; the
        /// connection is closed and the count label updated in either case. matchDeg is left unset
        /// here, and matching_all sets it to zero.
        /// </summary>
        private void reload_dgvDest()
        {
            dgvDest.Rows.Clear();
            form_Progress progressBar = new form_Progress();
            DTO_Item DTO_Item = new DTO_Item();
            DTO_Item.Connection = NewDbConnection();
            DTO_Item.dbOpen();
                
            // reg_group_no and reg_no are fetched separately and joined into one text, which is
            // what matching by registration number compares.
            String[] fields = { "item_code", "trade_name", "reg_group_no", "reg_no" };
            String GroupbyClause = String.Empty;
            String[] OrderByClause = { "UPPER(trade_name)" };
            DataTable dataTable = DTO_Item.GetDataTable(fields, GroupbyClause, OrderByClause);
            if (dataTable.Rows.Count > 0)
            {
                progressBar.Text = "กระบวนการอ่านข้อมูลยาจากฐานข้อมูล";
                progressBar.ProgressMessage = "กำลังอ่านข้อมูล...";
                progressBar.Value = 0;
                progressBar.Step = 1;
                progressBar.Maximum = dataTable.Rows.Count;
                progressBar.Show();
                progressBar.Refresh();
                this.Refresh();
                Int32 dgvDest_row_index = -1;
                for (Int32 rowId = 0; rowId < dataTable.Rows.Count; rowId++)
                {
                    dgvDest_row_index = dgvDest.Rows.Add();
                    // Group and number are joined with one space only when the group is not empty.
                    // Group '1A' and number '123/45' give '1A 123/45'; an empty group gives
                    // '123/45'. The write step splits a registration number back into two fields
                    // along the same lines.
                    String regNoTxt = dataTable.Rows[rowId]["reg_group_no"].ToString();
                    if (regNoTxt != String.Empty) regNoTxt = regNoTxt + " ";
                    regNoTxt = regNoTxt + dataTable.Rows[rowId]["reg_no"].ToString();
                    dgvDest["itemCode", dgvDest_row_index].Value = dataTable.Rows[rowId]["item_code"].ToString();
                    dgvDest["tradeName", dgvDest_row_index].Value = dataTable.Rows[rowId]["trade_name"].ToString();
                    dgvDest["regNo", dgvDest_row_index].Value = regNoTxt;
                    // -1 means no source row is linked yet.
                    dgvDest["sourceIndex", dgvDest_row_index].Value = -1;
                    progressBar.PerformStep();
                    // Repaints on rows 0, 100, 200 and so on.
                    if (rowId % 100 == 0) progressBar.Refresh();
                }
                progressBar.Close();
                progressBar.Dispose();
            }
            DTO_Item.dbClose();
            lbDestCount.Text = dgvDest.Rows.Count.ToString();
        }

        /// <summary>
        /// Turns the radio buttons into a method number: 1 code, 2 trade name, 3 barcode, 4
        /// registration number, as listed in find_source_row_matching. Later checks override
        /// earlier ones, and 1 is the result when none of the others is checked. The designer
        /// starts with button 2 checked.
        /// </summary>
        private Int32 get_matching_method()
        {
            Int32 method = 1;
            if (radMatchingMethod2.Checked) method = 2;
            if (radMatchingMethod3.Checked) method = 3;
            if (radMatchingMethod4.Checked) method = 4;
            return method;
        }

        /// <summary>
        /// Finds the first source row whose key equals the key of the given dest row under the
        /// current method, and returns its index or -1. Keys are upper-cased and stripped of all
        /// whitespace, so ' ab 12 ' and 'AB12' are equal. An empty dest key never matches.
        /// matching_row uses this to hand a dest row to another source row when its current link is
        /// dropped.
        /// </summary>
        private Int32 find_source_row_matching(Int32 destRowIndex)
        {
            // 1 = itemCode
            // 2 = tradeName
            // 3 = barcode
            // 4 = regNo
            Int32 method = get_matching_method();
            Int32 result = -1;
            String dest_itemCode = String.Empty;
            String dest_tradeName = String.Empty;
            String dest_barcode = String.Empty;
            String dest_regNo = String.Empty;
            String itemCode_trimmed = String.Empty;
            String tradeName_trimmed = String.Empty;
            String barcode_trimmed = String.Empty;
            String regNo_trimmed = String.Empty;
            // Only methods 1, 2 and 4 build a key. For any other method the key stays empty and
            // the loop below finds nothing.
            switch (method)
            {
                case 1:
                    if (dgvDest["itemCode", destRowIndex].Value != null) dest_itemCode = dgvDest["itemCode", destRowIndex].Value.ToString().ToUpper();
                    // \s removes inner spaces, tabs and line breaks too, not just those at the
                    // ends.
                    itemCode_trimmed = System.Text.RegularExpressions.Regex.Replace(dest_itemCode, @"\s", "");
                    break;
                case 2:
                    if (dgvDest["tradeName", destRowIndex].Value != null) dest_tradeName = dgvDest["tradeName", destRowIndex].Value.ToString().ToUpper();
                    tradeName_trimmed = System.Text.RegularExpressions.Regex.Replace(dest_tradeName, @"\s", "");
                    break;
                case 4:
                    if (dgvDest["regNo", destRowIndex].Value != null) dest_regNo = dgvDest["regNo", destRowIndex].Value.ToString().ToUpper();
                    regNo_trimmed = System.Text.RegularExpressions.Regex.Replace(dest_regNo, @"\s", "");
                    break;
            }
            for (int rowId = 0; rowId < dgvSource.Rows.Count; rowId++)
            {
                switch (method)
                {
                    case 1:
                        String source_itemCode = String.Empty;
                        if (dgvSource["itemCode", rowId].Value != null) source_itemCode = dgvSource["itemCode", rowId].Value.ToString().ToUpper();
                        String source_itemCode_trimmed = System.Text.RegularExpressions.Regex.Replace(source_itemCode, @"\s", "");
                        // The guard stops empty keys from pairing rows that both have a blank
                        // field.
                        if (itemCode_trimmed != String.Empty)
                        {
                            if (source_itemCode_trimmed == itemCode_trimmed) result = rowId;
                        }
                        break;
                    case 2:
                        String source_tradeName = String.Empty;
                        if (dgvSource["tradeName", rowId].Value != null) source_tradeName = dgvSource["tradeName", rowId].Value.ToString().ToUpper();
                        String source_tradeName_trimmed = System.Text.RegularExpressions.Regex.Replace(source_tradeName, @"\s", "");
                        if (tradeName_trimmed != String.Empty)
                        {
                            if (source_tradeName_trimmed == tradeName_trimmed) result = rowId;
                        }
                        break;
                    case 4:
                        String source_regNo = String.Empty;
                        if (dgvSource["regNo", rowId].Value != null) source_regNo = dgvSource["regNo", rowId].Value.ToString().ToUpper();
                        String source_regNo_trimmed = System.Text.RegularExpressions.Regex.Replace(source_regNo, @"\s", "");
                        if (regNo_trimmed != String.Empty)
                        {
                            if (source_regNo_trimmed == regNo_trimmed) result = rowId;
                        }
                        break;
                }
                // Stops at the first hit, so among several source rows with the same key the
                // lowest index wins.
                if (result > -1) break;
            }
            return result;
        }

        /// <summary>
        /// Paints a field red in both rows of a linked pair when its values differ. The column must
        /// exist in both grids; callers pass only itemCode, tradeName and regNo, which both grids
        /// have.
        /// </summary>
        private void set_not_match_cell_color(String columnName, Int32 sourceRowIndex, Int32 destRowIndex)
        {
            // set font red color
            dgvSource[columnName, sourceRowIndex].Style.ForeColor = Color.Red;
            dgvDest[columnName, destRowIndex].Style.ForeColor = Color.Red;
        }

        /// <summary>
        /// Links one source row to the first dest row whose key matches under the current method,
        /// and returns whether it did. On a match, the source row gets destIndex, the dest row gets
        /// sourceIndex pointing back and its matchDeg rises by one, both rows get match formatting,
        /// and differing non-key fields are painted red. With no match, an existing link of this
        /// row is undone and the dest row's count lowered. CellValueChanged handling is off while
        /// the method writes cells.
        /// </summary>
        private Boolean matching_row(Int32 dgvSourceRowIndex)
        {
            SwitchOn_dgvSource_CellValueChanged = false;
            Boolean result = false;
            String source_itemCode = String.Empty;
            String source_tradeName = String.Empty;
            String source_barcode = String.Empty;
            String source_regNo = String.Empty;
            // Raw values are kept for the exact comparisons that paint mismatches; only the key is
            // normalised.
            if (dgvSource["itemCode", dgvSourceRowIndex].Value != null) source_itemCode = dgvSource["itemCode", dgvSourceRowIndex].Value.ToString();
            if (dgvSource["tradeName", dgvSourceRowIndex].Value != null) source_tradeName = dgvSource["tradeName", dgvSourceRowIndex].Value.ToString();
            if (dgvSource["regNo", dgvSourceRowIndex].Value != null) source_regNo = dgvSource["regNo", dgvSourceRowIndex].Value.ToString();
            String itemCode_trimmed = String.Empty;
            String tradeName_trimmed = String.Empty;
            String barcode_trimmed = String.Empty;
            String regNo_trimmed = String.Empty;
            Int32 method = get_matching_method();
            switch (method)
            {
                case 1:
                    // The key of the chosen method is upper-cased and stripped of whitespace, as
                    // in find_source_row_matching. Its cell is painted green whether or not a
                    // match follows.
                    itemCode_trimmed = System.Text.RegularExpressions.Regex.Replace(source_itemCode.ToUpper(), @"\s", "");
                    dgvSource["itemCode", dgvSourceRowIndex].Style.ForeColor = Color.Green;
                    break;
                case 2:
                    tradeName_trimmed = System.Text.RegularExpressions.Regex.Replace(source_tradeName.ToUpper(), @"\s", "");
                    dgvSource["tradeName", dgvSourceRowIndex].Style.ForeColor = Color.Green;
                    break;
                case 4:
                    regNo_trimmed = System.Text.RegularExpressions.Regex.Replace(source_regNo.ToUpper(), @"\s", "");
                    dgvSource["regNo", dgvSourceRowIndex].Style.ForeColor = Color.Green;
                    break;
            }
            String dest_itemCode = String.Empty;
            String dest_tradeName = String.Empty;
            String dest_barcode = String.Empty;
            String dest_regNo = String.Empty;
            // Scans dest rows in grid order; the first match ends the loop.
            for (int rowId = 0; rowId < dgvDest.Rows.Count; rowId++)
            {
                if (dgvDest["itemCode", rowId].Value != null) dest_itemCode = dgvDest["itemCode", rowId].Value.ToString();
                if (dgvDest["tradeName", rowId].Value != null) dest_tradeName = dgvDest["tradeName", rowId].Value.ToString();
                if (dgvDest["regNo", rowId].Value != null) dest_regNo = dgvDest["regNo", rowId].Value.ToString();
                switch (method)
                {
                    case 1:
                        // The dest key is normalised the same way as the source key, so 'Para
                        // cetamol' and 'PARACETAMOL' match.
                        String dest_itemCode_trimmed = System.Text.RegularExpressions.Regex.Replace(dest_itemCode.ToUpper(), @"\s", "");
                        if (itemCode_trimmed != String.Empty)
                        {
                            if (dest_itemCode_trimmed == itemCode_trimmed) result = true;
                        }
                        break;
                    case 2:
                        String dest_tradeName_trimmed = System.Text.RegularExpressions.Regex.Replace(dest_tradeName.ToUpper(), @"\s", "");
                        if (tradeName_trimmed != String.Empty)
                        {
                            if (dest_tradeName_trimmed == tradeName_trimmed) result = true;
                        }
                        break;
                    case 4:
                        String dest_regNo_trimmed = System.Text.RegularExpressions.Regex.Replace(dest_regNo.ToUpper(), @"\s", "");
                        if (regNo_trimmed != String.Empty)
                        {
                            if (dest_regNo_trimmed == regNo_trimmed) result = true;
                        }
                        break;
                }
                if (result)
                {
                    // Each source row that links here adds one. Two source rows with the same
                    // trade name both link to the same item, giving 1 and then 2, and sourceIndex
                    // ends at the later row.
                    Int32 matchDeg = UTIL_Data.ToInt32(dgvDest["matchDeg", rowId].Value) + 1;
                    // Stored as a string; readers convert it with UTIL_Data.ToInt32.
                    dgvSource["destIndex", dgvSourceRowIndex].Value = rowId.ToString();
                    UTIL_ImportExport.set_dgvSource_match_row_format(ref dgvSource, dgvSourceRowIndex);
                    dgvDest["matchDeg", rowId].Value = matchDeg;
                    dgvDest["sourceIndex", rowId].Value = dgvSourceRowIndex.ToString();
                    UTIL_ImportExport.set_dgvDest_match_row_format(ref dgvDest, rowId);
                    // Non-key fields are compared exactly, case and spaces included, and any
                    // difference is painted red in both grids. When matching by trade name, codes
                    // 'a1' and 'A1' end up red.
                    if (method != 1 && dest_itemCode != source_itemCode) set_not_match_cell_color("itemCode", dgvSourceRowIndex, rowId);
                    if (method != 2 && dest_tradeName != source_tradeName) set_not_match_cell_color("tradeName", dgvSourceRowIndex, rowId);
                    if (method != 4 && dest_regNo != source_regNo)set_not_match_cell_color("regNo", dgvSourceRowIndex, rowId);
                    break;
                }
            }
            // remove reference
            if (!result)
            {
                // The undo happens only when this row had a link; a row with destIndex -1 is left
                // as it is.
                if (UTIL_Data.ToInt32(dgvSource["destIndex", dgvSourceRowIndex].Value) > -1)
                {
                    Int32 destCurrentIndex = UTIL_Data.ToInt32(dgvSource["destIndex", dgvSourceRowIndex].Value);
                    // The linked item loses one source row. For example, count 2 becomes 1, and
                    // find_source_row_matching picks the first source row still carrying the same
                    // key as the new sourceIndex; if it finds none, the count is forced to 0. When
                    // the decrement itself reaches 0, the dest link and the match formatting of
                    // both rows are cleared.
                    Int32 matchDeg = UTIL_Data.ToInt32(dgvDest["matchDeg", destCurrentIndex].Value) - 1;
                    dgvSource["destIndex", dgvSourceRowIndex].Value = -1;
                    dgvDest["matchDeg", destCurrentIndex].Value = matchDeg;
                    if (matchDeg > 0)
                    {
                        Int32 newSourceIndex = find_source_row_matching(destCurrentIndex);
                        if (newSourceIndex > -1)
                        {
                            dgvDest["sourceIndex", destCurrentIndex].Value = newSourceIndex;
                        }
                        else
                        {
                            dgvDest["sourceIndex", destCurrentIndex].Value = -1;
                            dgvDest["matchDeg", destCurrentIndex].Value = 0;
                        }
                    }
                    else
                    {
                        dgvDest["sourceIndex", destCurrentIndex].Value = -1;
                        UTIL_ImportExport.clear_dgvSource_match_row_format(ref dgvSource, dgvSourceRowIndex);
                        UTIL_ImportExport.clear_dgvDest_match_row_format(ref dgvDest, destCurrentIndex);
                    }
                }
            }
            // Restores cell change handling before returning, on both the match and the no-match
            // path.
            SwitchOn_dgvSource_CellValueChanged = true;
            return result;
        }

        /// <summary>
        /// Rebuilds every link. matchDeg, destIndex and sourceIndex are reset first so counts and
        /// links from a previous load or matching method do not carry over.
        /// </summary>
        private void matching_all()
        {
            // One progress step per source row.
            form_Progress progressBar = new form_Progress();
            progressBar.Text = "กระบวนการจับคู่รายการสินค้า";
            progressBar.ProgressMessage = "กำลังจับคู่รายการสินค้าที่นำเข้ากับที่มีอยู่แล้วในฐานข้อมูล...";
            progressBar.Value = 0;
            progressBar.Step = 1;
            progressBar.Maximum = dgvSource.Rows.Count;
            progressBar.Show();
            progressBar.Refresh();
            this.Refresh();
            // Reset
            for (int rowId = 0; rowId < dgvDest.Rows.Count; rowId++)
            {
                dgvDest["matchDeg", rowId].Value = 0;
                dgvDest["sourceIndex", rowId].Value = -1;
                UTIL_ImportExport.clear_dgvDest_match_row_format(ref dgvDest, rowId);
            }
            for (int rowId = 0; rowId < dgvSource.Rows.Count; rowId++)
            {
                dgvSource["destIndex", rowId].Value = -1;
                UTIL_ImportExport.clear_dgvSource_match_row_format(ref dgvSource, rowId);
            }
            // After the reset, rows are linked in grid order. When several source rows share a
            // key, each links the same item, matchDeg counts all of them, and sourceIndex keeps
            // the last one.
            for (int rowId = 0; rowId < dgvSource.Rows.Count; rowId++)
            {
                matching_row(rowId);
                progressBar.PerformStep();
                if (rowId % 100 == 0) progressBar.Refresh();
            }
            progressBar.Close();
            progressBar.Dispose();
        }

        /// <summary>
        /// Selects and scrolls to the dest row linked to the given source row and returns true, or
        /// returns false when the row has no link. dgvDest_RowEnter is muted during the move, so
        /// the selection does not jump back into the source grid.
        /// </summary>
        private Boolean findDestRow(Int32 dgvSourceRowIndex)
        {
            Boolean result = false;
            if (dgvSource["destIndex", dgvSourceRowIndex].Value != null)
            {
                if (UTIL_Data.ToInt32(dgvSource["destIndex", dgvSourceRowIndex].Value) > -1)
                {
                    SwitchOn_dgvDest_RowEnter = false;
                    result = true;
                    Int32 destRowIndex = UTIL_Data.ToInt32(dgvSource["destIndex", dgvSourceRowIndex].Value);
                    dgvDest.Rows[destRowIndex].Selected = true;
                    // Column 0 of the dest grid is itemCode. Selecting that cell and making it the
                    // first displayed cell scrolls the linked row to the top.
                    dgvDest[0, destRowIndex].Selected = true;
                    dgvDest.FirstDisplayedCell = dgvDest[0, destRowIndex];
                    SwitchOn_dgvDest_RowEnter = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Mirror of findDestRow: follows sourceIndex from a dest row to its source row, muting
        /// dgvSource_RowEnter while it selects. Column 0 of the source grid is the check column.
        /// </summary>
        private Boolean findSourceRow(Int32 dgvDestRowIndex)
        {
            Boolean result = false;
            if (dgvDest["sourceIndex", dgvDestRowIndex].Value != null)
            {
                if (UTIL_Data.ToInt32(dgvDest["sourceIndex", dgvDestRowIndex].Value) > -1)
                {
                    SwitchOn_dgvSource_RowEnter = false;
                    result = true;
                    Int32 sourceRowIndex = UTIL_Data.ToInt32(dgvDest["sourceIndex", dgvDestRowIndex].Value);
                    dgvSource.Rows[sourceRowIndex].Selected = true;
                    dgvSource[0, sourceRowIndex].Selected = true;
                    dgvSource.FirstDisplayedCell = dgvSource[0, sourceRowIndex];
                    SwitchOn_dgvSource_RowEnter = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Resizes the plan array to the current source row count and resets the listed fields of
        /// each entry, so values from a previous verification or an earlier file are not reused.
        /// Array.Resize keeps old entries up to the new length, which is why the values are cleared
        /// here.
        /// </summary>
        private void reset_importItemstVerifyFlag()
        {
            Array.Resize<importItemsVerify>(ref importItemstVerify, dgvSource.Rows.Count);
            for (Int32 rowId = 0; rowId < dgvSource.Rows.Count; rowId++)
            {
                importItemstVerify[rowId].ItemCode = String.Empty;
                importItemstVerify[rowId].ExecuteMode = 0; // 0 = Create, 1 = Update
                importItemstVerify[rowId].UnitConvFlag0 = false;
                importItemstVerify[rowId].UnitConvFlag1 = false;
                importItemstVerify[rowId].UnitConvFlag2 = false;
                importItemstVerify[rowId].ReorderPointFlag = false;
                importItemstVerify[rowId].LotSizeFlag = false;
                importItemstVerify[rowId].PurUnitFlag = false;
                importItemstVerify[rowId].SalUnitFlag = false;
                importItemstVerify[rowId].PriceFlag1 = false;
                importItemstVerify[rowId].PriceFlag2 = false;
                importItemstVerify[rowId].PriceFlag3 = false;
                importItemstVerify[rowId].PriceFlag4 = false;
                importItemstVerify[rowId].PriceFlag5 = false;
                importItemstVerify[rowId].PriceFlag6 = false;
                importItemstVerify[rowId].PriceFlag7 = false;
                importItemstVerify[rowId].PriceFlag8 = false;
                importItemstVerify[rowId].LevelPriceFlag1 = false;
                importItemstVerify[rowId].LevelPriceFlag2 = false;
                importItemstVerify[rowId].LevelPriceFlag3 = false;
                importItemstVerify[rowId].LevelPriceFlag4 = false;
                importItemstVerify[rowId].LevelPriceFlag5 = false;
                importItemstVerify[rowId].AllPriceFlag = false;
                importItemstVerify[rowId].ItemType = String.Empty;
                importItemstVerify[rowId].GenericNameId = 0;
                importItemstVerify[rowId].UnitId1 = String.Empty;
                importItemstVerify[rowId].ConvFactor1 = 0;
                importItemstVerify[rowId].UnitId2 = String.Empty;
                importItemstVerify[rowId].ConvFactor2 = 0;
                importItemstVerify[rowId].UnitId3 = String.Empty;
                importItemstVerify[rowId].ReorderPoint = 0;
                importItemstVerify[rowId].ReorderPointUnitId = String.Empty;
                importItemstVerify[rowId].LotSize = 0;
                importItemstVerify[rowId].PurUnitId = String.Empty;
                importItemstVerify[rowId].SalUnitId = String.Empty;
                importItemstVerify[rowId].Price1 = 0;
                importItemstVerify[rowId].Price2 = 0;
                importItemstVerify[rowId].Price3 = 0;
                importItemstVerify[rowId].Price4 = 0;
                importItemstVerify[rowId].Price5 = 0;
                importItemstVerify[rowId].Price6 = 0;
                importItemstVerify[rowId].Price7 = 0;
                importItemstVerify[rowId].Price8 = 0;
                importItemstVerify[rowId].LevelPrice1 = 0;
                importItemstVerify[rowId].LevelPrice2 = 0;
                importItemstVerify[rowId].LevelPrice3 = 0;
                importItemstVerify[rowId].LevelPrice4 = 0;
                importItemstVerify[rowId].LevelPrice5 = 0;
                importItemstVerify[rowId].IsAlreadyUsed = false;
            }
        }

        /// <summary>
        /// Maps the first character of a trade name to a counter slot, used when codes are
        /// generated by name prefix. A to Z give 0 to 25, a character in either range of RegEx_TH
        /// gives 26, a digit gives 27, and anything else gives -1. 'paracetamol' starts with 'p',
        /// which is upper-cased to 'P' and gives 15. The slots follow the order in which
        /// verify_import_data fills its 28 counters.
        /// </summary>
        private Int32 get_item_name_prefix_index(String tradeName)
        {
            Int32 Function_result = -1;
            Regex RegEx_AZ = new Regex("^([A-Z]|[a-z])$");
            Regex RegEx_TH = new Regex("^([ก-ฮ]|[เ-ไ])$");
            Regex RegEx_09 = new Regex("^[0-9]$");
            // An empty name makes Substring throw. The call site sits inside the per-row try of
            // verify_import_data, which reports that row as an error.
            String trimmed_tradeName = tradeName.Substring(0, 1).ToUpper();
            if (RegEx_AZ.IsMatch(trimmed_tradeName))
            {
                switch (trimmed_tradeName)
                {
                    case "A": Function_result = 0; break;
                    case "B": Function_result = 1; break;
                    case "C": Function_result = 2; break;
                    case "D": Function_result = 3; break;
                    case "E": Function_result = 4; break;
                    case "F": Function_result = 5; break;
                    case "G": Function_result = 6; break;
                    case "H": Function_result = 7; break;
                    case "I": Function_result = 8; break;
                    case "J": Function_result = 9; break;
                    case "K": Function_result = 10; break;
                    case "L": Function_result = 11; break;
                    case "M": Function_result = 12; break;
                    case "N": Function_result = 13; break;
                    case "O": Function_result = 14; break;
                    case "P": Function_result = 15; break;
                    case "Q": Function_result = 16; break;
                    case "R": Function_result = 17; break;
                    case "S": Function_result = 18; break;
                    case "T": Function_result = 19; break;
                    case "U": Function_result = 20; break;
                    case "V": Function_result = 21; break;
                    case "W": Function_result = 22; break;
                    case "X": Function_result = 23; break;
                    case "Y": Function_result = 24; break;
                    case "Z": Function_result = 25; break;
                }
            }
            else if (RegEx_TH.IsMatch(trimmed_tradeName))
            {
                Function_result = 26;
            }
            else if (RegEx_09.IsMatch(trimmed_tradeName))
            {
                Function_result = 27;
            }
            return Function_result;
        }

        /// <summary>
        /// Returns the position of itemType in the list of item types ordered by item_type, or -1
        /// when it is absent. verify_import_data builds one counter per type from the same query
        /// and order, so the position selects that type's counter. The comparison is exact and
        /// case-sensitive, and each call opens and closes its own connection.
        /// </summary>
        private Int32 get_item_type_prefix_index(String itemType)
        {
            Int32 Function_result = -1;
            DTO_ItemType DTO_ItemType = new DTO_ItemType();
            DTO_ItemType.Connection = NewDbConnection();
            DTO_ItemType.dbOpen();
            String[] fields = { "item_type" };
            String GroupbyClause = String.Empty;
            String[] OrderByClause = { "item_type" };
            DataTable dataTable = DTO_ItemType.GetDataTable(fields, GroupbyClause, OrderByClause);
            if (dataTable.Rows.Count > 0)
            {
                for (Int32 rowId = 0; rowId < dataTable.Rows.Count; rowId++)
                {
                    if (dataTable.Rows[rowId]["item_type"].ToString() == itemType)
                    {
                        Function_result = rowId;
                        break;
                    }
                }
            }
            DTO_ItemType.dbClose();
            return Function_result;
        }

        /// <summary>
        /// Builds the import plan for every checked source row and reports problems. Each row's
        /// item code and create-or-update mode are decided, descriptions are resolved to database
        /// ids, and only parts that pass their checks are flagged for writing. Rows with problems
        /// are listed in one report, and they still import their valid parts. Returns true when
        /// nothing was wrong or when the report dialog returns DialogResult.OK; showValidMessage
        /// adds a confirmation when all is well.
        /// </summary>
        private Boolean verify_import_data(Boolean showValidMessage, MyMessageBoxButtons messageBoxButtons)
        {
            Boolean result = false;
            reset_importItemstVerifyFlag();
            // Next free number when codes are plain numbers; the array holds one counter per name
            // prefix or per item type for the other two methods. Both are read once and advanced
            // per generated code, so codes made in one run do not repeat each other.
            Int32 id_item_code_max = 0;
            Int32[] id_item_code_max_by_item_type = new Int32[0];
            Int32 i = 0;
            Boolean verifyOK = true;
            String verifyNotOK_message = String.Empty;
            // Set when an update row's units are already in use; it adds a note to the report.
            Boolean chkUsed = false;
            // Set when a checked row ends without a usable purchase unit; it adds a note to the
            // report.
            Boolean chkPurUnitUnsuited = false;
            form_Progress progressBar = new form_Progress();
            progressBar.Text = "กระบวนการนำเข้ารายการสินค้า";
            progressBar.ProgressMessage = "กำลังตรวจสอบความถูกต้องของข้อมูลสินค้านำเข้า...";
            progressBar.Value = 0;
            progressBar.Step = 1;
            // One step per checked row; a row that throws does not step.
            progressBar.Maximum = checkCounter;
            progressBar.Show();
            progressBar.Refresh();
            this.Refresh();
            DTO_Doc DTO_Doc = new DTO_Doc();
            DTO_Doc.Connection = NewDbConnection();
            DTO_Doc.dbOpen();
            DTO_Item DTO_Item = new DTO_Item();
            DTO_Item.Connection = NewDbConnection();
            DTO_Item.dbOpen();
            DTO_ItemType DTO_ItemType = new DTO_ItemType();
            DTO_ItemType.Connection = NewDbConnection();
            DTO_ItemType.dbOpen();
            DTO_GenName DTO_GenName = new DTO_GenName();
            DTO_GenName.Connection = NewDbConnection();
            DTO_GenName.dbOpen();
            DTO_Unit DTO_Unit = new DTO_Unit();
            DTO_Unit.Connection = NewDbConnection();
            DTO_Unit.dbOpen();
            UTIL_Document UTIL_Document = new UTIL_Document();
            UTIL_Document.Connection = NewDbConnection();
            UTIL_Document.dbOpen();
            // Decides how missing item codes are generated. It picks which counters are prepared
            // below and which code builder is used per row.
            ItemDefiningMethod itemDefMethod = UTIL_Document.GetItemDefiningMethod();

            // set id_item_code_max
            switch (itemDefMethod)
            {
                case ItemDefiningMethod.Number:
                    id_item_code_max = DTO_Item.GetNextItemNumberOnlyNumber();
                    break;
                case ItemDefiningMethod.DescriptionPrefix:
                    // 28 slots: A to Z, then one Thai slot and one digit slot. They are filled in
                    // the order of get_item_name_prefix_index, so slot 15 holds the next number
                    // for names starting with P.
                    Array.Resize<int>(ref id_item_code_max_by_item_type, 28);
                    i = 0;
                    id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("A");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("B");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("C");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("D");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("E");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("F");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("G");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("H");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("I");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("J");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("K");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("L");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("M");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("N");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("O");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("P");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("Q");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("R");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("S");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("T");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("U");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("V");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("W");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("X");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("Y");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("Z");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("ก");
                    i++; id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByTradeName("0");
                    break;
                case ItemDefiningMethod.ItemTypePrefix:
                    DTO_ItemType.ClearQueryParameters();
                    String[] fields = { "item_type" };
                    String GroupbyClause = String.Empty;
                    String[] OrderByClause = { "item_type" };
                    // Item types are read in item_type order and one counter is appended per type.
                    // Position n therefore belongs to the n-th type in that order, as
                    // get_item_type_prefix_index expects.
                    DataTable dataTable = DTO_ItemType.GetDataTable(fields, GroupbyClause, OrderByClause);
                    if (dataTable.Rows.Count > 0)
                    {
                        for (int rowId = 0; rowId < dataTable.Rows.Count; rowId++)
                        {
                            i = id_item_code_max_by_item_type.Length;
                            Array.Resize<int>(ref id_item_code_max_by_item_type, i + 1);
                            id_item_code_max_by_item_type[i] = DTO_Item.GetNextItemNumberByItemType(dataTable.Rows[rowId]["item_type"].ToString());
                        }
                    }
                    DTO_ItemType.ClearQueryParameters();
                    break;
            }

            // start verify
            for (int rowId = 0; rowId < dgvSource.Rows.Count; rowId++)
            {
                // Unchecked rows are skipped and keep their reset entry with an empty ItemCode.
                if (UTIL_Data.ToBoolean(dgvSource["check", rowId].Value))
                {
                    Boolean currVerifyOK = true;
                    String currVerifyNotOK_message = String.Empty;
                    // logic01: the row updates an existing item. logic03: units 1 and 2 with their
                    // factor form a usable first conversion. logic04: units 2 and 3 form a usable
                    // second conversion. logic03 and logic04 start true, and any failed unit check
                    // below clears one or both.
                    Boolean logic01 = false;
                    Boolean logic03 = true;
                    Boolean logic04 = true;
                    String item_code = String.Empty;
                    // Read before the try, so the catch below can put the name in its message.
                    String item_tradeName = dgvSource["tradeName", rowId].Value.ToString();
                    String item_itemType = String.Empty;
                    String item_convUnitDesc1 = String.Empty;
                    String item_convUnitDesc2 = String.Empty;
                    String item_convUnitDesc3 = String.Empty;
                    String item_barcode1 = String.Empty;
                    String item_barcode2 = String.Empty;
                    String item_barcode3 = String.Empty;
                    Decimal item_convFactor2 = 0;
                    Decimal item_convFactor3 = 0;
                    String item_purchaseUnitDesc = String.Empty;
                    String item_saleUnitDesc = String.Empty;
                    Decimal item_reorderPoint = 0;
                    String item_reorderPointUnitDesc = String.Empty;
                    Decimal item_lotSize = 0;
                    Decimal price1 = 0;
                    Decimal price2 = 0;
                    Decimal price3 = 0;
                    Decimal price4 = 0;
                    Decimal price5 = 0;
                    Decimal price6 = 0;
                    Decimal price7 = 0;
                    Decimal price8 = 0;
                    String levelPrice1 = String.Empty;
                    String levelPrice2 = String.Empty;
                    String levelPrice3 = String.Empty;
                    String levelPrice4 = String.Empty;
                    String levelPrice5 = String.Empty;
                    String item_genName = String.Empty;
                    Int32 item_genNameId = 0;
                    String item_regNo = String.Empty;
                    String unit_id1 = String.Empty;
                    String unit_id2 = String.Empty;
                    String unit_id3 = String.Empty;
                    String pur_unit_id = String.Empty;
                    String sal_unit_id = String.Empty;
                    String reorder_point_unit_id = String.Empty;
                    // A null code cell is treated as blank, which later means a code must be
                    // generated.
                    if (dgvSource["itemCode", rowId].Value != null) item_code = dgvSource["itemCode", rowId].Value.ToString();
                    // Any exception while reading or checking a row skips the rest of that row and
                    // shows a message. The row also sets verifyOK to false, so the error report
                    // is shown.
                    try
                    {
                        if (dgvSource["itemType", rowId].Value != null) item_itemType = dgvSource["itemType", rowId].Value.ToString();
                        if (dgvSource["genName", rowId].Value != null) item_genName = dgvSource["genName", rowId].Value.ToString();
                        if (dgvSource["regNo", rowId].Value != null) item_regNo = dgvSource["regNo", rowId].Value.ToString();
                        if (dgvSource["convUnitDesc1", rowId].Value != null) item_convUnitDesc1 = dgvSource["convUnitDesc1", rowId].Value.ToString();
                        if (dgvSource["convUnitDesc2", rowId].Value != null) item_convUnitDesc2 = dgvSource["convUnitDesc2", rowId].Value.ToString();
                        if (dgvSource["convUnitDesc3", rowId].Value != null) item_convUnitDesc3 = dgvSource["convUnitDesc3", rowId].Value.ToString();
                        if (dgvSource["barcode1", rowId].Value != null) item_barcode1 = dgvSource["barcode1", rowId].Value.ToString();
                        if (dgvSource["barcode2", rowId].Value != null) item_barcode2 = dgvSource["barcode2", rowId].Value.ToString();
                        if (dgvSource["barcode3", rowId].Value != null) item_barcode3 = dgvSource["barcode3", rowId].Value.ToString();
                        if (dgvSource["convFactor2", rowId].Value != null) item_convFactor2 = UTIL_Data.ToDecimal(dgvSource["convFactor2", rowId].Value);
                        if (dgvSource["convFactor3", rowId].Value != null) item_convFactor3 = UTIL_Data.ToDecimal(dgvSource["convFactor3", rowId].Value);
                        if (dgvSource["purchaseUnitDesc", rowId].Value != null) item_purchaseUnitDesc = dgvSource["purchaseUnitDesc", rowId].Value.ToString();
                        if (dgvSource["saleUnitDesc", rowId].Value != null) item_saleUnitDesc = dgvSource["saleUnitDesc", rowId].Value.ToString();
                        if (dgvSource["reorderPoint", rowId].Value != null) item_reorderPoint = UTIL_Data.ToDecimal(dgvSource["reorderPoint", rowId].Value);
                        if (dgvSource["reorderPointUnitDesc", rowId].Value != null) item_reorderPointUnitDesc = dgvSource["reorderPointUnitDesc", rowId].Value.ToString();
                        if (dgvSource["lotSize", rowId].Value != null) item_lotSize = UTIL_Data.ToDecimal(dgvSource["lotSize", rowId].Value);

                        // Each description is looked up once. An empty id afterwards means the
                        // description was not found, which the checks below report.
                        if (item_reorderPointUnitDesc != String.Empty) reorder_point_unit_id = DTO_Unit.GetUnitId(item_reorderPointUnitDesc);
                        if (item_genName != String.Empty) item_genNameId = DTO_GenName.GetGenericNameId(item_genName);
                        if (item_convUnitDesc1 != String.Empty) unit_id1 = DTO_Unit.GetUnitId(item_convUnitDesc1);
                        if (item_convUnitDesc2 != String.Empty) unit_id2 = DTO_Unit.GetUnitId(item_convUnitDesc2);
                        if (item_convUnitDesc3 != String.Empty) unit_id3 = DTO_Unit.GetUnitId(item_convUnitDesc3);
                        if (item_purchaseUnitDesc != String.Empty) pur_unit_id = DTO_Unit.GetUnitId(item_purchaseUnitDesc);
                        if (item_saleUnitDesc != String.Empty) sal_unit_id = DTO_Unit.GetUnitId(item_saleUnitDesc);
                        // Prices are rounded to APP_Config.CurrencyDecimal places using
                        // Math.Round's default round-to-even rule. With 2 places, 12.345 becomes
                        // 12.34 and 12.355 becomes 12.36.
                        if (dgvSource["price1", rowId].Value != null) price1 = Math.Round(UTIL_Data.ToDecimal(dgvSource["price1", rowId].Value), APP_Config.CurrencyDecimal);
                        if (dgvSource["price2", rowId].Value != null) price2 = Math.Round(UTIL_Data.ToDecimal(dgvSource["price2", rowId].Value), APP_Config.CurrencyDecimal);
                        if (dgvSource["price3", rowId].Value != null) price3 = Math.Round(UTIL_Data.ToDecimal(dgvSource["price3", rowId].Value), APP_Config.CurrencyDecimal);
                        if (dgvSource["price4", rowId].Value != null) price4 = Math.Round(UTIL_Data.ToDecimal(dgvSource["price4", rowId].Value), APP_Config.CurrencyDecimal);
                        if (dgvSource["price5", rowId].Value != null) price5 = Math.Round(UTIL_Data.ToDecimal(dgvSource["price5", rowId].Value), APP_Config.CurrencyDecimal);
                        if (dgvSource["price6", rowId].Value != null) price6 = Math.Round(UTIL_Data.ToDecimal(dgvSource["price6", rowId].Value), APP_Config.CurrencyDecimal);
                        if (dgvSource["price7", rowId].Value != null) price7 = Math.Round(UTIL_Data.ToDecimal(dgvSource["price7", rowId].Value), APP_Config.CurrencyDecimal);
                        if (dgvSource["price8", rowId].Value != null) price8 = Math.Round(UTIL_Data.ToDecimal(dgvSource["price8", rowId].Value), APP_Config.CurrencyDecimal);
                        // Level prices are kept as raw 'quantity/price' text and are split only
                        // when the sale unit passes.
                        if (dgvSource["levelPrice1", rowId].Value != null) levelPrice1 = dgvSource["levelPrice1", rowId].Value.ToString();
                        if (dgvSource["levelPrice2", rowId].Value != null) levelPrice2 = dgvSource["levelPrice2", rowId].Value.ToString();
                        if (dgvSource["levelPrice3", rowId].Value != null) levelPrice3 = dgvSource["levelPrice3", rowId].Value.ToString();
                        if (dgvSource["levelPrice4", rowId].Value != null) levelPrice4 = dgvSource["levelPrice4", rowId].Value.ToString();
                        if (dgvSource["levelPrice5", rowId].Value != null) levelPrice5 = dgvSource["levelPrice5", rowId].Value.ToString();

                        // item type
                        if (item_itemType != String.Empty)
                        {
                            // A given item type must exist in the database; only then is it stored
                            // in the plan. Both the type-prefix code generation and the item row
                            // use the stored type.
                            if (DTO_ItemType.ItemTypeExists(item_itemType))
                            {
                                importItemstVerify[rowId].ItemType = item_itemType;
                            }
                            else
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> ไม่พบรหัสหมวดสินค้า '" + item_itemType + "' ในฐานข้อมูล";
                                // With type-prefix codes and no code in the file, an unknown type
                                // also means no code can be made, so the message says so.
                                if (item_code == String.Empty && itemDefMethod == ItemDefiningMethod.ItemTypePrefix)
                                {
                                    currVerifyNotOK_message += " (มีการกำหนดให้ตั้งรหัสอัตโนมัติตามหมวดสินค้า จึงไม่สามารถนำเข้าสินค้ารายการนี้เข้าฐานข้อมูลได้)";
                                }
                                currVerifyOK = false;
                            }
                        }
                        else
                        {
                            // A missing type is an error only when the code must be generated from
                            // the type.
                            if (item_code == String.Empty && itemDefMethod == ItemDefiningMethod.ItemTypePrefix)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> ไม่มีการระบุหมวดสินค้า จึงไม่สามารถสร้างรหัสสินค้ารายการนี้ได้ (เนื่องจากมีการกำหนดให้ตั้งรหัสสินค้าตามหมวดสินค้า)";
                                currVerifyOK = false;
                            }
                        }

                        // item code
                        if (item_code == String.Empty)
                        {
                            // The code decision: a blank code means generate one (create); an
                            // existing code means update; a new code in a valid format means
                            // create with that code. An invalid code is an error and leaves
                            // ItemCode empty, which the write step treats as not importable.
                            switch (itemDefMethod)
                            {
                                case ItemDefiningMethod.ItemTypePrefix:
                                    // With no valid type and no code, ItemCode stays empty and the
                                    // row is later reported as not importable.
                                    if (importItemstVerify[rowId].ItemType != String.Empty)
                                    {
                                        Int32 indexOfitemName1x = get_item_type_prefix_index(importItemstVerify[rowId].ItemType);
                                        // The type's counter supplies the number and is then
                                        // advanced. With counter 5, the first generated row of
                                        // that type uses 5 and the next uses 6.
                                        importItemstVerify[rowId].ItemCode = DTO_Item.GetNewItemCodeType3x(importItemstVerify[rowId].ItemType, id_item_code_max_by_item_type[indexOfitemName1x]);
                                        id_item_code_max_by_item_type[indexOfitemName1x]++;
                                    }
                                    break;
                                case ItemDefiningMethod.DescriptionPrefix:
                                    // A name whose first character fits no slot gives -1, and the
                                    // array access then throws into the per-row catch.
                                    Int32 indexOfitemName = get_item_name_prefix_index(item_tradeName);
                                    importItemstVerify[rowId].ItemCode = DTO_Item.GetNewItemCodeType1x(item_tradeName, id_item_code_max_by_item_type[indexOfitemName]);
                                    id_item_code_max_by_item_type[indexOfitemName]++;
                                    break;
                                default:
                                    // The plain-number method, and any other value, uses one
                                    // shared counter for all rows.
                                    importItemstVerify[rowId].ItemCode = DTO_Item.GetNewItemCodeType2x(id_item_code_max);
                                    id_item_code_max++;
                                    break;
                            }
                            // Create mode is set even when no code could be generated. The write
                            // step skips rows with an empty ItemCode before it looks at the mode.
                            importItemstVerify[rowId].ExecuteMode = 0;
                        }
                        else
                        {
                            // An existing code turns the row into an update and enables the
                            // already-used check further down.
                            if (DTO_Item.ItemExists(item_code))
                            {
                                importItemstVerify[rowId].ItemCode = item_code;
                                importItemstVerify[rowId].ExecuteMode = 1;
                                logic01 = true;
                            }
                            else
                            {
                                // UTIL_Validate.IsValidItemCode decides whether a new code from
                                // the file may be used as it is.
                                if (UTIL_Validate.IsValidItemCode(item_code))
                                {
                                    importItemstVerify[rowId].ItemCode = item_code;
                                    importItemstVerify[rowId].ExecuteMode = 0;
                                }
                                else
                                {
                                    currVerifyNotOK_message += Environment.NewLine + "     -> รหัสสินค้า '" + item_code + "' มีรูปแบบไม่ถูกต้อง ไม่สามารถสร้างรหัสสินค้ารายการนี้ได้";
                                    currVerifyOK = false;
                                }
                            }
                        }

                        // genName
                        if (item_genName != String.Empty)
                        {
                            // Looked up again here. 0 means the generic name is not in the
                            // database, and the row is reported.
                            item_genNameId = DTO_GenName.GetGenericNameId(item_genName);
                            if (item_genNameId == 0)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> ไม่พบชื่อสามัญทางยา '" + item_genName + "' ในฐานข้อมูล";
                                currVerifyNotOK_message += " (จะต้องเป็นชื่อสามัญทางยาที่มีอยู่ในฐานข้อมูล หรือนำเข้าแล้วเท่านั้น)";
                                currVerifyOK = false;
                            }
                        }
                        // Stored even when 0, so a row without a generic name writes 0 into
                        // generic_name_id.
                        importItemstVerify[rowId].GenericNameId = item_genNameId;

                        // unit factor
                        if (unit_id1 != String.Empty && unit_id2 != String.Empty)
                        {
                            // The unit rules. The first conversion needs units 1 and 2, different
                            // from each other and from unit 3, a factor above 1, and both units
                            // found in the database. The second conversion needs units 2 and 3 on
                            // the same terms, plus a first factor. Example: unit 1 TAB, unit 2
                            // BOX, factor 10 and no unit 3 leave logic03 true and make logic04
                            // false, so only the first conversion is written.
                            if (unit_id1 == unit_id2)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยนับอันดับที่ 1 และ 2 จะต้องไม่เป็นหน่วยเดียวกัน";
                                currVerifyOK = false;
                                logic03 = false;
                                logic04 = false;
                            }
                        }
                        else
                        {
                            // With unit 1 or unit 2 missing there is no first conversion; with
                            // unit 2 missing the second is impossible too.
                            logic03 = false;
                            if (unit_id2 == String.Empty) logic04 = false;
                        }
                        if (unit_id2 != String.Empty && unit_id3 != String.Empty)
                        {
                            if (unit_id2 == unit_id3)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยนับอันดับที่ 2 และ 3 จะต้องไม่เป็นหน่วยเดียวกัน";
                                currVerifyOK = false;
                                logic04 = false;
                            }
                        }
                        else
                        {
                            logic04 = false;
                            if (unit_id2 == String.Empty) logic03 = false;
                        }

                        if (unit_id1 != String.Empty && unit_id3 != String.Empty)
                        {
                            if (unit_id1 == unit_id3)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยนับอันดับที่ 1 และ 3 จะต้องไม่เป็นหน่วยเดียวกัน";
                                currVerifyOK = false;
                                logic03 = false;
                                logic04 = false;
                            }
                        }
                        if (unit_id1 != String.Empty && unit_id2 != String.Empty)
                        {
                            // When both units are given, the factor is required and must exceed 1,
                            // so a factor of 0 or 1 fails.
                            if (item_convFactor2 <= 1)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> เมื่อมีการกำหนดหน่วยนับอันดับที่ 1 และ 2 แล้ว จะต้องมีการกำหนดค่าการแปลงหน่วยไว้ด้วยเสมอ และจะต้องมีค่ามากกว่า 1";
                                currVerifyOK = false;
                                logic03 = false;
                                logic04 = false;
                            }
                        }
                        if (unit_id2 != String.Empty && unit_id3 != String.Empty)
                        {
                            if (item_convFactor3 <= 1)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> เมื่อมีการกำหนดหน่วยนับอันดับที่ 2 และ 3 แล้ว จะต้องมีการกำหนดค่าการแปลงหน่วยไว้ด้วยเสมอ และจะต้องมีค่ามากกว่า 1";
                                currVerifyOK = false;
                                logic04 = false;
                            }
                        }
                        // A factor without the two unit descriptions it converts between is an
                        // error.
                        if (item_convFactor2 > 0)
                        {
                            if (item_convUnitDesc1 == String.Empty)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยนับอันดับที่ 1 ไม่ถูกกำหนด";
                                currVerifyOK = false;
                                logic03 = false;
                            }
                            if (item_convUnitDesc2 == String.Empty)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยนับอันดับที่ 2 ไม่ถูกกำหนด";
                                currVerifyOK = false;
                                logic03 = false;
                            }
                        }
                        if (item_convFactor3 > 0)
                        {
                            if (item_convUnitDesc2 == String.Empty)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยนับอันดับที่ 2 ไม่ถูกกำหนด";
                                currVerifyOK = false;
                                logic04 = false;
                            }
                            if (item_convUnitDesc3 == String.Empty)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยนับอันดับที่ 3 ไม่ถูกกำหนด";
                                currVerifyOK = false;
                                logic04 = false;
                            }
                        }
                        // A second factor needs the first one as well.
                        if (item_convFactor3 > 0)
                        {
                            if (item_convFactor2 <= 0)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> เมื่อมีการกำหนดค่าการแปลงหน่วยที่ 2 จะต้องมีการกำหนดค่าการแปลงหน่วยที่ 1 ก่อนเสมอ";
                                currVerifyOK = false;
                                logic03 = false;
                                logic04 = false;
                            }
                        }

                        // desc to id::search failed
                        // conv unit desc 1
                        if (item_convUnitDesc1 != String.Empty && unit_id1 == String.Empty)
                        {
                            // A description that was given but found no unit id invalidates both
                            // conversions.
                            currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยนับอันดับที่ 1 (" + item_convUnitDesc1 + ") ยังไม่ถูกสร้างไว้ในฐานข้อมูล";
                            currVerifyOK = false;
                            logic03 = false;
                            logic04 = false;
                        }
                        // conv unit desc 2
                        if (item_convUnitDesc2 != String.Empty && unit_id2 == String.Empty)
                        {
                            currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยนับอันดับที่ 2 (" + item_convUnitDesc2 + ") ยังไม่ถูกสร้างไว้ในฐานข้อมูล";
                            currVerifyOK = false;
                            logic03 = false;
                            logic04 = false;
                        }
                        // conv unit desc 3
                        if (item_convUnitDesc3 != String.Empty && unit_id3 == String.Empty)
                        {
                            currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยนับอันดับที่ 3 (" + item_convUnitDesc3 + ") ยังไม่ถูกสร้างไว้ในฐานข้อมูล";
                            currVerifyOK = false;
                            logic03 = false;
                            logic04 = false;
                        }

                        // purchase / sale unit

                        if (item_purchaseUnitDesc != String.Empty && pur_unit_id == String.Empty)
                        {
                            currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยซื้อหลัก (" + item_purchaseUnitDesc + ") ยังไม่ถูกสร้างไว้ในฐานข้อมูล";
                            currVerifyOK = false;
                        }
                        // A purchase unit must exist and be one of the row's three units. It is
                        // then accepted only if it belongs to a usable conversion: units 1 or 2
                        // need logic03, unit 3 needs logic04, and with neither usable only unit 1
                        // counts. A single-unit item TAB with purchase unit TAB is accepted by the
                        // third test.
                        if (pur_unit_id != String.Empty)
                        {
                            if (pur_unit_id != unit_id1 && pur_unit_id != unit_id2 && pur_unit_id != unit_id3)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยซื้อหลัก (" + item_purchaseUnitDesc + ") ไม่สอดคล้องกับหน่วยนับทั้ง 3 ที่กำหนดไว้";
                                currVerifyOK = false;
                            }
                            else
                            {
                                if (logic03 && (pur_unit_id == unit_id1 || pur_unit_id == unit_id2))
                                {
                                    importItemstVerify[rowId].PurUnitFlag = true;
                                    importItemstVerify[rowId].PurUnitId = pur_unit_id;
                                }
                                if (logic04 && pur_unit_id == unit_id3)
                                {
                                    importItemstVerify[rowId].PurUnitFlag = true;
                                    importItemstVerify[rowId].PurUnitId = pur_unit_id;
                                }
                                if (!logic03 && !logic04 && pur_unit_id == unit_id1)
                                {
                                    importItemstVerify[rowId].PurUnitFlag = true;
                                    importItemstVerify[rowId].PurUnitId = pur_unit_id;
                                }
                            }
                        }
                        // With no purchase description, the plan has no purchase unit.
                        if (item_purchaseUnitDesc == String.Empty)
                        {
                            importItemstVerify[rowId].PurUnitFlag = false;
                            importItemstVerify[rowId].PurUnitId = String.Empty;
                        }
                        // The sale unit follows the same rules as the purchase unit; its flag
                        // later decides whether any prices are written.
                        if (item_saleUnitDesc != String.Empty && sal_unit_id == String.Empty)
                        {
                            currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยขายหลัก (" + item_saleUnitDesc + ") ยังไม่ถูกสร้างไว้ในฐานข้อมูล";
                            currVerifyOK = false;
                        }
                        if (sal_unit_id != String.Empty)
                        {
                            if (sal_unit_id != unit_id1 && sal_unit_id != unit_id2 && sal_unit_id != unit_id3)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยขายหลัก (" + item_saleUnitDesc + ") ไม่สอดคล้องกับหน่วยนับทั้ง 3 ที่กำหนดไว้ (จะไม่สามารถนำเข้าราคาขายด้วย)";
                                currVerifyOK = false;
                            }
                            else
                            {
                                if (logic03 && (sal_unit_id == unit_id1 || sal_unit_id == unit_id2))
                                {
                                    importItemstVerify[rowId].SalUnitFlag = true;
                                    importItemstVerify[rowId].SalUnitId = sal_unit_id;
                                }
                                if (logic04 && sal_unit_id == unit_id3)
                                {
                                    importItemstVerify[rowId].SalUnitFlag = true;
                                    importItemstVerify[rowId].SalUnitId = sal_unit_id;
                                }
                                if (!logic03 && !logic04 && sal_unit_id == unit_id1)
                                {
                                    importItemstVerify[rowId].SalUnitFlag = true;
                                    importItemstVerify[rowId].SalUnitId = sal_unit_id;
                                }
                            }
                        }
                        if (item_saleUnitDesc == String.Empty)
                        {
                            importItemstVerify[rowId].SalUnitFlag = false;
                            importItemstVerify[rowId].SalUnitId = String.Empty;
                        }
                        // A reorder point above zero needs a unit that was found, and it is kept
                        // only when that unit belongs to a usable conversion. With neither
                        // conversion usable, no reorder point is stored and no message is added.
                        if (item_reorderPoint > 0)
                        {
                            if (reorder_point_unit_id == String.Empty)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> หน่วยนับสำหรับการกำหนดจุดสั่งซื้อไม่ถูกต้อง";
                                currVerifyOK = false;
                            }
                            else
                            {
                                if (logic03)
                                {
                                    if (reorder_point_unit_id == unit_id1 || reorder_point_unit_id == unit_id2)
                                    {
                                        importItemstVerify[rowId].ReorderPointFlag = true;
                                        importItemstVerify[rowId].ReorderPoint = item_reorderPoint;
                                        importItemstVerify[rowId].ReorderPointUnitId = reorder_point_unit_id;
                                    }
                                }
                                if (logic04)
                                {
                                    if (reorder_point_unit_id == unit_id3)
                                    {
                                        importItemstVerify[rowId].ReorderPointFlag = true;
                                        importItemstVerify[rowId].ReorderPoint = item_reorderPoint;
                                        importItemstVerify[rowId].ReorderPointUnitId = reorder_point_unit_id;
                                    }
                                }
                            }
                        }
                        // Lot size is kept only when the purchase unit passed, because the write
                        // step stores it on the unit row of the purchase unit.
                        if (item_lotSize > 0)
                        {
                            if (pur_unit_id == String.Empty)
                            {
                                currVerifyNotOK_message += Environment.NewLine + "     -> มีการกำหนดปริมาณสั่งซื้อ/ครั้ง (Lot size) แต่หน่วยซื้อหลักไม่ถูกต้องหรือไม่ถูกกำหนด";
                                currVerifyOK = false;
                            }
                            else
                            {
                                if (importItemstVerify[rowId].PurUnitFlag)
                                {
                                    importItemstVerify[rowId].LotSizeFlag = true;
                                    importItemstVerify[rowId].LotSize = item_lotSize;
                                }
                                else
                                {
                                    currVerifyNotOK_message += Environment.NewLine + "     -> มีการกำหนดปริมาณสั่งซื้อ/ครั้ง (Lot size) แต่หน่วยซื้อหลักไม่ถูกต้อง";
                                    currVerifyOK = false;
                                }
                            }
                        }
                        // price
                        if (importItemstVerify[rowId].SalUnitFlag)
                        {
                            // Prices depend on an accepted sale unit, and AllPriceFlag means the
                            // item's existing unit and level prices are replaced. Price n is kept
                            // when there are at least n customer types and the price is above
                            // zero. With 3 types and prices 10, 0, 12, 15, prices 1 and 3 are
                            // kept: price 2 is zero and price 4 has no type.
                            importItemstVerify[rowId].AllPriceFlag = true;
                            DTO_CustomerType DTO_CustomerType = new DTO_CustomerType();
                            DTO_CustomerType.Connection = NewDbConnection();
                            DTO_CustomerType.dbOpen();
                            // The number of customer types is fetched on a new connection for each
                            // row that reaches this point.
                            Int32 number_of_customer_type = DTO_CustomerType.GetCustomerTypeNumber();
                            DTO_CustomerType.dbClose();
                            if (number_of_customer_type > 0 && price1 > 0)
                            {
                                importItemstVerify[rowId].PriceFlag1 = true;
                                importItemstVerify[rowId].Price1 = price1;
                            }
                            if (number_of_customer_type > 1 && price2 > 0)
                            {
                                importItemstVerify[rowId].PriceFlag2 = true;
                                importItemstVerify[rowId].Price2 = price2;
                            }
                            if (number_of_customer_type > 2 && price3 > 0)
                            {
                                importItemstVerify[rowId].PriceFlag3 = true;
                                importItemstVerify[rowId].Price3 = price3;
                            }
                            if (number_of_customer_type > 3 && price4 > 0)
                            {
                                importItemstVerify[rowId].PriceFlag4 = true;
                                importItemstVerify[rowId].Price4 = price4;
                            }
                            if (number_of_customer_type > 4 && price5 > 0)
                            {
                                importItemstVerify[rowId].PriceFlag5 = true;
                                importItemstVerify[rowId].Price5 = price5;
                            }
                            if (number_of_customer_type > 5 && price6 > 0)
                            {
                                importItemstVerify[rowId].PriceFlag6 = true;
                                importItemstVerify[rowId].Price6 = price6;
                            }
                            if (number_of_customer_type > 6 && price7 > 0)
                            {
                                importItemstVerify[rowId].PriceFlag7 = true;
                                importItemstVerify[rowId].Price7 = price7;
                            }
                            if (number_of_customer_type > 7 && price8 > 0)
                            {
                                importItemstVerify[rowId].PriceFlag8 = true;
                                importItemstVerify[rowId].Price8 = price8;
                            }
                            if (levelPrice1 != String.Empty)
                            {
                                // Split at '/': with two currency places, '12/95.456' gives
                                // minimum quantity 12 and price 95.46. A text without '/' has no
                                // second part, and the index throws into the per-row catch. A tier
                                // is kept only when both numbers are above zero.
                                String[] split_levelPrice1 = levelPrice1.Split('/');
                                Decimal minQty1 = Math.Round(UTIL_Data.ToDecimal(split_levelPrice1[0]), APP_Config.QtyDecimal);
                                Decimal amount1 = Math.Round(UTIL_Data.ToDecimal(split_levelPrice1[1]), APP_Config.CurrencyDecimal);
                                if (minQty1 > 0 && amount1 > 0)
                                {
                                    importItemstVerify[rowId].LevelPriceFlag1 = true;
                                    importItemstVerify[rowId].MinQty1 = minQty1;
                                    importItemstVerify[rowId].LevelPrice1 = amount1;
                                }
                            }
                            if (levelPrice2 != String.Empty)
                            {
                                String[] split_levelPrice2 = levelPrice2.Split('/');
                                Decimal minQty2 = Math.Round(UTIL_Data.ToDecimal(split_levelPrice2[0]), APP_Config.QtyDecimal);
                                Decimal amount2 = Math.Round(UTIL_Data.ToDecimal(split_levelPrice2[1]), APP_Config.CurrencyDecimal);
                                if (minQty2 > 0 && amount2 > 0)
                                {
                                    importItemstVerify[rowId].LevelPriceFlag2 = true;
                                    importItemstVerify[rowId].MinQty2 = minQty2;
                                    importItemstVerify[rowId].LevelPrice2 = amount2;
                                }
                            }
                            if (levelPrice3 != String.Empty)
                            {
                                String[] split_levelPrice3 = levelPrice3.Split('/');
                                Decimal minQty3 = Math.Round(UTIL_Data.ToDecimal(split_levelPrice3[0]), APP_Config.QtyDecimal);
                                Decimal amount3 = Math.Round(UTIL_Data.ToDecimal(split_levelPrice3[1]), APP_Config.CurrencyDecimal);
                                if (minQty3 > 0 && amount3 > 0)
                                {
                                    importItemstVerify[rowId].LevelPriceFlag3 = true;
                                    importItemstVerify[rowId].MinQty3 = minQty3;
                                    importItemstVerify[rowId].LevelPrice3 = amount3;
                                }
                            }
                            if (levelPrice4 != String.Empty)
                            {
                                String[] split_levelPrice4 = levelPrice4.Split('/');
                                Decimal minQty4 = Math.Round(UTIL_Data.ToDecimal(split_levelPrice4[0]), APP_Config.QtyDecimal);
                                Decimal amount4 = Math.Round(UTIL_Data.ToDecimal(split_levelPrice4[1]), APP_Config.CurrencyDecimal);
                                if (minQty4 > 0 && amount4 > 0)
                                {
                                    importItemstVerify[rowId].LevelPriceFlag4 = true;
                                    importItemstVerify[rowId].MinQty4 = minQty4;
                                    importItemstVerify[rowId].LevelPrice4 = amount4;
                                }
                            }
                            if (levelPrice5 != String.Empty)
                            {
                                String[] split_levelPrice5 = levelPrice5.Split('/');
                                Decimal minQty5 = Math.Round(UTIL_Data.ToDecimal(split_levelPrice5[0]), APP_Config.QtyDecimal);
                                Decimal amount5 = Math.Round(UTIL_Data.ToDecimal(split_levelPrice5[1]), APP_Config.CurrencyDecimal);
                                if (minQty5 > 0 && amount5 > 0)
                                {
                                    importItemstVerify[rowId].LevelPriceFlag5 = true;
                                    importItemstVerify[rowId].MinQty5 = minQty5;
                                    importItemstVerify[rowId].LevelPrice5 = amount5;
                                }
                            }
                        }

                        // A usable first conversion stores units 1 and 2, their barcodes and the
                        // factor (kept as ConvFactor1) under UnitConvFlag1. Otherwise unit 1
                        // alone, if found, is stored as a single unit under UnitConvFlag0.
                        if (logic03)
                        {
                            importItemstVerify[rowId].UnitId1 = unit_id1;
                            importItemstVerify[rowId].UnitId2 = unit_id2;
                            importItemstVerify[rowId].Barcode1 = item_barcode1;
                            importItemstVerify[rowId].Barcode2 = item_barcode2;
                            importItemstVerify[rowId].ConvFactor1 = item_convFactor2;
                            importItemstVerify[rowId].UnitConvFlag1 = true;
                        }
                        else
                        {
                            if (unit_id1 != String.Empty)
                            {
                                importItemstVerify[rowId].UnitId1 = unit_id1;
                                importItemstVerify[rowId].Barcode1 = item_barcode1;
                                importItemstVerify[rowId].UnitConvFlag0 = true;
                            }
                        }
                        // A usable second conversion adds unit 3, its barcode and the second
                        // factor (kept as ConvFactor2) under UnitConvFlag2.
                        if (logic04)
                        {
                            importItemstVerify[rowId].UnitId2 = unit_id2;
                            importItemstVerify[rowId].UnitId3 = unit_id3;
                            importItemstVerify[rowId].Barcode3 = item_barcode3;
                            importItemstVerify[rowId].ConvFactor2 = item_convFactor3;
                            importItemstVerify[rowId].UnitConvFlag2 = true;
                        }

                        // already used
                        if (logic01)
                        {
                            // For update rows that define units, VO_Item.AlreadyUsed checks the
                            // listed unit and price tables for this code. A true answer marks the
                            // row, so the write step leaves every unit-related part alone, and the
                            // row is reported.
                            if (unit_id1 != String.Empty || unit_id2 != String.Empty || unit_id3 != String.Empty)
                            {
                                VO_Item VO_item = new VO_Item();
                                VO_item.Connection = NewDbConnection();
                                VO_item.dbOpen();
                                String[] related_tables = new String[] { 
                                "inv_item_unit_conv",
                                "inv_item_unit_data",
                                "inv_item_unit_price",        
                                "inv_item_level_price"
                                };
                                if (VO_item.AlreadyUsed(item_code, related_tables))
                                {
                                    currVerifyNotOK_message += Environment.NewLine + "     -> มีการกำหนดหน่วยนับและนำไปใช้งานแล้ว";
                                    currVerifyOK = false;
                                    chkUsed = true;
                                    importItemstVerify[rowId].IsAlreadyUsed = true;
                                }
                                VO_item.dbClose();
                            }
                        }

                        // Row problems are appended under the trade name and code, so the report
                        // groups messages per item.
                        if (!currVerifyOK)
                        {
                            verifyNotOK_message = verifyNotOK_message + Environment.NewLine + Environment.NewLine + "  # ชื่อสินค้า : " + item_tradeName + " [" + item_code + "]" + currVerifyNotOK_message;
                            verifyOK = false;
                        }

                        progressBar.PerformStep();
                        if (rowId % 100 == 0) progressBar.Refresh();
                        // Any checked row that ends without a purchase unit in the plan triggers
                        // the purchase-unit note in the report, including a row where no purchase
                        // unit was given.
                        if (!importItemstVerify[rowId].PurUnitFlag) chkPurUnitUnsuited = true;

                    }
                    catch
                    {
                        // A message box appears at once for each row that throws, so several
                        // failing rows show several boxes before the report.
                        verifyNotOK_message = verifyNotOK_message + Environment.NewLine + Environment.NewLine + "  # ชื่อสินค้า : " + item_tradeName + " [" + item_code + "]";
                        verifyOK = false;
                        MessageBox.Show(
                            "พบข้อผิดพลาดในรายการสินค้า '" + item_tradeName + "'" + ((item_code != String.Empty) ? "(" + item_code + ")" : "") + " !" +
                            Environment.NewLine + "กรุณาตรวจสอบในเวิร์คชีตที่นำเข้า",
                            APP_Config.CaptionError,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                }
            }
            // Closes the connections opened at the start, once the whole loop is done.
            UTIL_Document.dbClose();
            DTO_Unit.dbClose();
            DTO_GenName.dbClose();
            DTO_ItemType.dbClose();
            DTO_Item.dbClose();
            DTO_Doc.dbClose();
            progressBar.Close();
            progressBar.Dispose();

            // With no problems the method returns true at once, with an optional confirmation for
            // the verify button.
            if (verifyOK)
            {
                result = verifyOK;
                if (showValidMessage)
                {
                    MessageBox.Show("ไม่พบรายการใดมีข้อมูลที่ผิดปกติ", "ตรวจสอบข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // With problems, the report gets a heading, optional notes about purchase units
                // and already-used rows, and a closing note that valid parts still import. The
                // dialog's buttons come from the caller.
                verifyNotOK_message = "พบว่าบางรายการในไฟล์นำเข้า (" + importFileName + ") มีข้อมูลไม่ถูกต้องหรือไม่สมบูรณ์ ดังต่อไปนี้" + verifyNotOK_message;
                if (chkPurUnitUnsuited)
                {
                    verifyNotOK_message += Environment.NewLine + Environment.NewLine;
                    verifyNotOK_message += "*** รายการที่ไม่มีการกำหนดหน่วยขายหลักหรือหน่วยขายหลักไม่ถูกต้อง จะมีผลให้โปรแกรมไม่นำเข้าราคาขายทั้ง 8 กลุ่มราคาด้วย (เนื่องจากการกำหนดราคาขายจะต้องอ้างอิงกับหน่วยขายหลักเสมอ)";
                }
                if (chkUsed)
                {
                    verifyNotOK_message += Environment.NewLine + Environment.NewLine;
                    verifyNotOK_message += "*** รายการที่เคยมีความเคลื่อนไหวแล้ว จะไม่สามารถนำเข้าข้อมูลที่เกี่ยวกับหน่วยนับทั้งหมดได้ เช่น หน่วยนับที่ใช้ ค่าการแปลงหน่วย หน่วยซื้อหลัก หน่วยขายหลัก รวมถึงข้อมูลจุดสั่งซื้อ ปริมาณการสั่งต่อครั้ง และราคาขาย";
                }
                verifyNotOK_message += Environment.NewLine + Environment.NewLine;
                verifyNotOK_message += "(หากเลือกให้ดำเนินการต่อ รายการสินค้าจะยังคงถูกนำเข้าได้ แต่ข้อมูลในส่วนที่ไม่ถูกต้องเหล่านี้จะไม่ถูกนำเข้าฐานข้อมูล ผู้ใช้จะต้องทำการแก้ไขข้อมูลข้อมูลเหล่านี้ด้วยตนเองในภายหลัง)";
                form_ExcelImportItemsMessageBox msgbox = new form_ExcelImportItemsMessageBox();
                msgbox.DefinedMessageBoxButtons = messageBoxButtons;
                msgbox.Text = "รายงานข้อมูลนำเข้าที่ไม่ถูกต้อง";
                msgbox.MessageText = verifyNotOK_message;
                msgbox.ShowDialog();
                // Only DialogResult.OK from the report lets the caller go on.
                result = (msgbox.Result == DialogResult.OK);
                msgbox.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Verifies with execute and cancel buttons. When the user goes on, it shows the backup
        /// dialog set to write a new backup file into the configured automatic backup directory.
        /// The rows are written by frmDbBackup_BackupCloseCompleted, which is wired to that dialog,
        /// and import() returns importSuccess after the dialog closes.
        /// </summary>
        private Boolean import()
        {
            if (verify_import_data(false, MyMessageBoxButtons.ExecuteCancel))
            {
                DTO_Sys_Config DTO_Sys_Config = new DTO_Sys_Config();
                DTO_Sys_Config.Connection = NewDbConnection();
                DTO_Sys_Config.dbOpen();
                String sysConfigValue = DTO_Sys_Config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupDirectory);
                // The stored directory setting is decoded by UTIL_Database.DirectoryStringDecode
                // before use.
                String saveDirectory = UTIL_Database.DirectoryStringDecode(sysConfigValue);
                String fileName = UTIL_Database.GetNewDatabaseBackupFileName();
                DTO_Sys_Config.dbClose();
                form_BackupProcess backupTask = new form_BackupProcess();
                // The handler is attached before ShowDialog, so it is in place while the dialog
                // runs.
                backupTask.BackupCloseCompleted += new BackupCloseCompletedHandler(frmDbBackup_BackupCloseCompleted);
                backupTask.DbAction = DatabaseAction.Backup;
                backupTask.BackupDirectory = saveDirectory;
                backupTask.BackupFileName = fileName;
                backupTask.ShowDialog();
                backupTask.Dispose();
            }
            return importSuccess;
        }

        /// <summary>
        /// Writes each checked row that has a plan, each with its own connection and transaction,
        /// so one failed row rolls back alone while rows before it stay committed. Create rows
        /// insert the item; update rows rewrite it and may replace unit and price data. The handler
        /// counts created and updated rows, collects failures and shortened-name warnings, offers
        /// to write generated codes back, and shows a summary. importSuccess becomes true when at
        /// least one row was written.
        /// </summary>
        private void frmDbBackup_BackupCloseCompleted()
        {
            importSuccess = false;
            Int32 resultCreateNew = 0;
            Int32 resultUpdate = 0;

            Boolean chkUpdated = true;
            String chkUpdated_message = String.Empty;

            Boolean resultOK = true;
            String resultOK_message = String.Empty;
            String notOK_message = String.Empty;
            Boolean item_code_has_changed = false;

            form_Progress progressBar = new form_Progress();
            progressBar.Text = "กระบวนการนำเข้ารายการสินค้า";
            progressBar.ProgressMessage = "กำลังนำเข้าข้อมูลสินค้า...";
            progressBar.Value = 0;
            progressBar.Step = 1;
            progressBar.Maximum = checkCounter;
            progressBar.Show();
            progressBar.Refresh();
            this.Refresh();
            DTO_CustomerType DTO_CustomerType = new DTO_CustomerType();
            DTO_CustomerType.Connection = NewDbConnection();
            DTO_CustomerType.dbOpen();
            // Customer type codes in order; index n - 1 is used for price n.
            String[] customerTypes = DTO_CustomerType.GetCustomerTypes();
            DTO_CustomerType.dbClose();

            UTIL_Document UTIL_Document = new UTIL_Document();
            UTIL_Document.Connection = NewDbConnection();
            UTIL_Document.dbOpen();
            ItemDefiningMethod itemDefMethod = UTIL_Document.GetItemDefiningMethod();
            UTIL_Document.dbClose();
            for (int rowId = 0; rowId < dgvSource.Rows.Count; rowId++)
            {
                if (UTIL_Data.ToBoolean(dgvSource["check", rowId].Value))
                {
                    String tradeName_Limited = String.Empty;
                    tradeName_Limited = dgvSource["tradeName", rowId].Value.ToString();
                    // Rows whose plan has no item code, because generation failed or the code was
                    // invalid, are not written and are listed as failures.
                    if (importItemstVerify[rowId].ItemCode != String.Empty)
                    {
                        Boolean ChkOK = true;
                        String CheckReason = String.Empty;
                        Boolean lengthValid = true;
                        String lengthMessage = String.Empty;
                        // Trade names longer than 50 characters are cut to their first 50, so a
                        // 60-character name loses its last 10. The row still imports and a warning
                        // is collected.
                        if (tradeName_Limited.Length > 50)
                        {
                            lengthValid = false;
                            lengthMessage = "ชื่อสินค้ามีความยาวเกินกำหนดคือ 50 ตัวอักษร !" + Environment.NewLine + "(สามารถนำเข้าได้ แต่ชื่อสินค้าจะถูกตัดให้เหลือ 50 ตัวอักษรเท่านั้น)";
                            tradeName_Limited = tradeName_Limited.Substring(0, 50);
                        }
                        // A fresh connection and transaction for this row only.
                        NpgsqlConnection MyConnection = NewDbConnection();
                        MyConnection.Open();
                        NpgsqlTransaction MyTransaction = MyConnection.BeginTransaction();
                        Int32 original_dgvDestRowIndex = UTIL_Data.ToInt32(dgvSource["destIndex", rowId].Value);
                        String regGroupNo = String.Empty;
                        String regNo = String.Empty;
                        Int32 expiredAlertDays = 0;
                        if (dgvSource["regNo", rowId].Value != null) regNo = dgvSource["regNo", rowId].Value.ToString();
                        // Splits the registration text into group and number. A first character
                        // from 1 to 9 means a two-character group, anything else a one-character
                        // group, and the rest is trimmed. '1A 123/45' gives '1A' and '123/45';
                        // 'A123' gives 'A' and '123'. This mirrors the join in reload_dgvDest.
                        if (regNo != String.Empty)
                        {
                            if (Regex.IsMatch(regNo.Substring(0, 1), "[1-9]"))
                            {
                                regGroupNo = regNo.Substring(0, 2);
                                regNo = regNo.Substring(2, regNo.Length - 2).Trim();
                            }
                            else
                            {
                                regGroupNo = regNo.Substring(0, 1);
                                regNo = regNo.Substring(1, regNo.Length - 1).Trim();
                            }
                        }
                        if (dgvSource["expiredAlertDays", rowId].Value != null) expiredAlertDays = UTIL_Data.ToInt32(dgvSource["expiredAlertDays", rowId].Value);
                        // Insert
                        try
                        {
                            // All table helpers share this row's connection and transaction, so
                            // every insert, update and delete below commits or rolls back
                            // together.
                            DTO_Item DTO_Item = new DTO_Item();
                            DTO_Item.Connection = MyConnection;
                            DTO_Item.SetTransaction(MyTransaction);
                            DTO_Unit DTO_Unit = new DTO_Unit();
                            DTO_Unit.Connection = MyConnection;
                            DTO_Unit.SetTransaction(MyTransaction);
                            DTO_GenName DTO_GenName = new DTO_GenName();
                            DTO_GenName.Connection = MyConnection;
                            DTO_GenName.SetTransaction(MyTransaction);
                            DTO_ItemUnitData DTO_ItemUnitData = new DTO_ItemUnitData();
                            DTO_ItemUnitData.Connection = MyConnection;
                            DTO_ItemUnitData.SetTransaction(MyTransaction);
                            DTO_ItemUnitConv DTO_ItemUnitConv = new DTO_ItemUnitConv();
                            DTO_ItemUnitConv.Connection = MyConnection;
                            DTO_ItemUnitConv.SetTransaction(MyTransaction);
                            DTO_ItemUnitPrice DTO_ItemUnitPrice = new DTO_ItemUnitPrice();
                            DTO_ItemUnitPrice.Connection = MyConnection;
                            DTO_ItemUnitPrice.SetTransaction(MyTransaction);
                            DTO_ItemLevelPrice DTO_ItemLevelPrice = new DTO_ItemLevelPrice();
                            DTO_ItemLevelPrice.Connection = MyConnection;
                            DTO_ItemLevelPrice.SetTransaction(MyTransaction);
                            // Values are gathered first, and the item row is written last, after
                            // the unit and price rows.
                            DTO_Item.ClearValues();
                            DTO_Item.SetValue("trade_name", tradeName_Limited);
                            DTO_Item.SetValue("item_type", importItemstVerify[rowId].ItemType);
                            DTO_Item.SetValue("generic_name_id", importItemstVerify[rowId].GenericNameId);
                            DTO_Item.SetValue("reg_group_no", regGroupNo);
                            DTO_Item.SetValue("reg_no", regNo);
                            // The expiry alert flag is set only when the days are above zero; the
                            // day count is written either way. Every written row gets the current
                            // time as last_date.
                            if (expiredAlertDays > 0) DTO_Item.SetValue("is_item_expired_alert", true);
                            DTO_Item.SetValue("expired_alert_days", expiredAlertDays);
                            DTO_Item.SetValue("last_date", DateTime.Now);
                            // Update rows replace their unit data. When the item is not already in
                            // use and the plan carries any unit part, the old conversion and unit
                            // rows are deleted before the new ones are inserted. Without a unit
                            // part, the stored units are kept.
                            if (importItemstVerify[rowId].ExecuteMode == 1)
                            {
                                // Delete Conv Data
                                if (!importItemstVerify[rowId].IsAlreadyUsed)
                                {
                                    if (importItemstVerify[rowId].UnitConvFlag0 || importItemstVerify[rowId].UnitConvFlag1 || importItemstVerify[rowId].UnitConvFlag2)
                                    {
                                        // Single quotes in the code are doubled inside the filter
                                        // text, so AB'1 is written as AB''1.
                                        DTO_ItemUnitConv.Delete("item_code='" + importItemstVerify[rowId].ItemCode.Replace("'", "''") + "'");
                                        DTO_ItemUnitData.Delete("item_code='" + importItemstVerify[rowId].ItemCode.Replace("'", "''") + "'");
                                    }
                                }
                            }
                            if (!importItemstVerify[rowId].IsAlreadyUsed)
                            {
                                // The unit 1 row is written for a single unit or for a first
                                // conversion. Lot size and reorder point go onto the unit row
                                // whose id equals the purchase or reorder unit, so a lot size
                                // whose purchase unit is unit 2 is written on unit 2's row.
                                if (importItemstVerify[rowId].UnitConvFlag0 || importItemstVerify[rowId].UnitConvFlag1)
                                {
                                    if (ChkOK)
                                    {
                                        DTO_ItemUnitData.ClearValues();
                                        DTO_ItemUnitData.SetValue("item_code", importItemstVerify[rowId].ItemCode);
                                        DTO_ItemUnitData.SetValue("unit_id", importItemstVerify[rowId].UnitId1);
                                        DTO_ItemUnitData.SetValue("barcode", importItemstVerify[rowId].Barcode1);
                                        if (importItemstVerify[rowId].LotSizeFlag && importItemstVerify[rowId].PurUnitId == importItemstVerify[rowId].UnitId1) DTO_ItemUnitData.SetValue("lot_size", importItemstVerify[rowId].LotSize);
                                        if (importItemstVerify[rowId].ReorderPointFlag && importItemstVerify[rowId].ReorderPointUnitId == importItemstVerify[rowId].UnitId1) DTO_ItemUnitData.SetValue("reorder_point", importItemstVerify[rowId].ReorderPoint);                                       
                                        // A result of 0 or less counts as failure. ChkOK then
                                        // skips the remaining unit inserts, and the row rolls back
                                        // at the end.
                                        if (DTO_ItemUnitData.Insert() <= 0)
                                        {
                                            CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างรายการหน่วยนับลำดับที่ 1 ได้";
                                            ChkOK = false;
                                        }
                                    }
                                }
                                // The unit 2 row and the first conversion are written only with a
                                // usable first conversion.
                                if (importItemstVerify[rowId].UnitConvFlag1)
                                {
                                    if (ChkOK)
                                    {
                                        DTO_ItemUnitData.ClearValues();
                                        DTO_ItemUnitData.SetValue("item_code", importItemstVerify[rowId].ItemCode);
                                        DTO_ItemUnitData.SetValue("unit_id", importItemstVerify[rowId].UnitId2);
                                        DTO_ItemUnitData.SetValue("barcode", importItemstVerify[rowId].Barcode2);
                                        if (importItemstVerify[rowId].LotSizeFlag && importItemstVerify[rowId].PurUnitId == importItemstVerify[rowId].UnitId2) DTO_ItemUnitData.SetValue("lot_size", importItemstVerify[rowId].LotSize);
                                        if (importItemstVerify[rowId].ReorderPointFlag && importItemstVerify[rowId].ReorderPointUnitId == importItemstVerify[rowId].UnitId2) DTO_ItemUnitData.SetValue("reorder_point", importItemstVerify[rowId].ReorderPoint);
                                        if (DTO_ItemUnitData.Insert() <= 0)
                                        {
                                            CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างรายการหน่วยนับลำดับที่ 2 ได้";
                                            ChkOK = false;
                                        }
                                    }
                                    // The first conversion goes from unit 2 to unit 1 with the
                                    // factor and scale_order 1, for example BOX to TAB with factor
                                    // 10.
                                    if (ChkOK)
                                    {
                                        DTO_ItemUnitConv.ClearValues();
                                        DTO_ItemUnitConv.SetValue("item_code", importItemstVerify[rowId].ItemCode);
                                        DTO_ItemUnitConv.SetValue("to_unit_id", importItemstVerify[rowId].UnitId1);
                                        DTO_ItemUnitConv.SetValue("from_unit_id", importItemstVerify[rowId].UnitId2);
                                        DTO_ItemUnitConv.SetValue("factor", importItemstVerify[rowId].ConvFactor1);
                                        DTO_ItemUnitConv.SetValue("scale_order", 1);
                                        if (DTO_ItemUnitConv.Insert() <= 0)
                                        {
                                            CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลการแปลงหน่วยนับลำดับที่ 1 ได้";
                                            ChkOK = false;
                                        }
                                    }
                                }
                            }
                            // For the second conversion, unit 3 gets its row and a conversion from
                            // unit 3 to unit 2 with scale_order 2.
                            if (!importItemstVerify[rowId].IsAlreadyUsed && importItemstVerify[rowId].UnitConvFlag2)
                            {
                                if (ChkOK)
                                {
                                    DTO_ItemUnitData.ClearValues();
                                    DTO_ItemUnitData.SetValue("item_code", importItemstVerify[rowId].ItemCode);
                                    DTO_ItemUnitData.SetValue("unit_id", importItemstVerify[rowId].UnitId3);
                                    DTO_ItemUnitData.SetValue("barcode", importItemstVerify[rowId].Barcode3);
                                    if (importItemstVerify[rowId].LotSizeFlag && importItemstVerify[rowId].PurUnitId == importItemstVerify[rowId].UnitId3) DTO_ItemUnitData.SetValue("lot_size", importItemstVerify[rowId].LotSize);
                                    if (importItemstVerify[rowId].ReorderPointFlag && importItemstVerify[rowId].ReorderPointUnitId == importItemstVerify[rowId].UnitId3) DTO_ItemUnitData.SetValue("reorder_point", importItemstVerify[rowId].ReorderPoint);
                                    if (DTO_ItemUnitData.Insert() <= 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างรายการหน่วยนับลำดับที่ 3 ได้";
                                        ChkOK = false;
                                    }
                                }
                                if (ChkOK)
                                {
                                    DTO_ItemUnitConv.ClearValues();
                                    DTO_ItemUnitConv.SetValue("item_code", importItemstVerify[rowId].ItemCode);
                                    DTO_ItemUnitConv.SetValue("to_unit_id", importItemstVerify[rowId].UnitId2);
                                    DTO_ItemUnitConv.SetValue("from_unit_id", importItemstVerify[rowId].UnitId3);
                                    DTO_ItemUnitConv.SetValue("factor", importItemstVerify[rowId].ConvFactor2);
                                    DTO_ItemUnitConv.SetValue("scale_order", 2);
                                    if (DTO_ItemUnitConv.Insert() <= 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลการแปลงหน่วยนับลำดับที่ 2 ได้";
                                        ChkOK = false;
                                    }
                                }
                            }

                            // price
                            if (importItemstVerify[rowId].AllPriceFlag)
                            {
                                // Delete unit price & level price
                                DTO_ItemUnitPrice.Delete("item_code='" + importItemstVerify[rowId].ItemCode.Replace("'", "''") + "'");
                                DTO_ItemLevelPrice.Delete("item_code='" + importItemstVerify[rowId].ItemCode.Replace("'", "''") + "'");
                            }
                            // Prices are rebuilt from the kept ones after the deletes above; rows
                            // without an accepted sale unit keep their existing prices.
                            if (importItemstVerify[rowId].AllPriceFlag)
                            {
                                // Values are cleared once. Each kept price changes only
                                // customer_type and item_unit_price before inserting again,
                                // reusing item_code and unit_id. With prices 1 and 3 kept, two
                                // rows are inserted, for customerTypes[0] and customerTypes[2].
                                DTO_ItemUnitPrice.ClearValues();
                                DTO_ItemUnitPrice.SetValue("item_code", importItemstVerify[rowId].ItemCode);
                                DTO_ItemUnitPrice.SetValue("unit_id", importItemstVerify[rowId].SalUnitId);
                                if (importItemstVerify[rowId].PriceFlag1)
                                {
                                    DTO_ItemUnitPrice.SetValue("customer_type", customerTypes[0]);
                                    DTO_ItemUnitPrice.SetValue("item_unit_price", importItemstVerify[rowId].Price1);
                                    // Here only a negative result counts as failure.
                                    if (DTO_ItemUnitPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายสำหรับประเภทลูกค้าลำดับที่ 1 ได้";
                                        ChkOK = false;
                                    }
                                }
                                if (importItemstVerify[rowId].PriceFlag2)
                                {
                                    DTO_ItemUnitPrice.SetValue("customer_type", customerTypes[1]);
                                    DTO_ItemUnitPrice.SetValue("item_unit_price", importItemstVerify[rowId].Price2);
                                    if (DTO_ItemUnitPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายสำหรับประเภทลูกค้าลำดับที่ 2 ได้";
                                        ChkOK = false;
                                    }
                                }
                                if (importItemstVerify[rowId].PriceFlag3)
                                {
                                    DTO_ItemUnitPrice.SetValue("customer_type", customerTypes[2]);
                                    DTO_ItemUnitPrice.SetValue("item_unit_price", importItemstVerify[rowId].Price3);
                                    if (DTO_ItemUnitPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายสำหรับประเภทลูกค้าลำดับที่ 3 ได้";
                                        ChkOK = false;
                                    }
                                }
                                if (importItemstVerify[rowId].PriceFlag4)
                                {
                                    DTO_ItemUnitPrice.SetValue("customer_type", customerTypes[3]);
                                    DTO_ItemUnitPrice.SetValue("item_unit_price", importItemstVerify[rowId].Price4);
                                    if (DTO_ItemUnitPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายสำหรับประเภทลูกค้าลำดับที่ 4 ได้";
                                        ChkOK = false;
                                    }
                                }
                                if (importItemstVerify[rowId].PriceFlag5)
                                {
                                    DTO_ItemUnitPrice.SetValue("customer_type", customerTypes[4]);
                                    DTO_ItemUnitPrice.SetValue("item_unit_price", importItemstVerify[rowId].Price5);
                                    if (DTO_ItemUnitPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายสำหรับประเภทลูกค้าลำดับที่ 5 ได้";
                                        ChkOK = false;
                                    }
                                }
                                if (importItemstVerify[rowId].PriceFlag6)
                                {
                                    DTO_ItemUnitPrice.SetValue("customer_type", customerTypes[5]);
                                    DTO_ItemUnitPrice.SetValue("item_unit_price", importItemstVerify[rowId].Price6);
                                    if (DTO_ItemUnitPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายสำหรับประเภทลูกค้าลำดับที่ 6 ได้";
                                        ChkOK = false;
                                    }
                                }
                                if (importItemstVerify[rowId].PriceFlag7)
                                {
                                    DTO_ItemUnitPrice.SetValue("customer_type", customerTypes[6]);
                                    DTO_ItemUnitPrice.SetValue("item_unit_price", importItemstVerify[rowId].Price7);
                                    if (DTO_ItemUnitPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายสำหรับประเภทลูกค้าลำดับที่ 7 ได้";
                                        ChkOK = false;
                                    }
                                }
                                if (importItemstVerify[rowId].PriceFlag8)
                                {
                                    DTO_ItemUnitPrice.SetValue("customer_type", customerTypes[7]);
                                    DTO_ItemUnitPrice.SetValue("item_unit_price", importItemstVerify[rowId].Price8);
                                    if (DTO_ItemUnitPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายสำหรับประเภทลูกค้าลำดับที่ 8 ได้";
                                        ChkOK = false;
                                    }
                                }
                                // Level tiers work the same way: item_code and unit_id are reused,
                                // and min_qty and item_level_amount change per kept tier.
                                DTO_ItemLevelPrice.ClearValues();
                                DTO_ItemLevelPrice.SetValue("item_code", importItemstVerify[rowId].ItemCode);
                                DTO_ItemLevelPrice.SetValue("unit_id", importItemstVerify[rowId].SalUnitId);
                                if (importItemstVerify[rowId].LevelPriceFlag1)
                                {
                                    DTO_ItemLevelPrice.SetValue("min_qty", importItemstVerify[rowId].MinQty1);
                                    DTO_ItemLevelPrice.SetValue("item_level_amount", importItemstVerify[rowId].LevelPrice1);
                                    if (DTO_ItemLevelPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายระดับที่ 1 ได้";
                                        ChkOK = false;
                                    }
                                }
                                if (importItemstVerify[rowId].LevelPriceFlag2)
                                {
                                    DTO_ItemLevelPrice.SetValue("min_qty", importItemstVerify[rowId].MinQty2);
                                    DTO_ItemLevelPrice.SetValue("item_level_amount", importItemstVerify[rowId].LevelPrice2);
                                    if (DTO_ItemLevelPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายระดับที่ 2 ได้";
                                        ChkOK = false;
                                    }
                                }
                                if (importItemstVerify[rowId].LevelPriceFlag3)
                                {
                                    DTO_ItemLevelPrice.SetValue("min_qty", importItemstVerify[rowId].MinQty3);
                                    DTO_ItemLevelPrice.SetValue("item_level_amount", importItemstVerify[rowId].LevelPrice3);
                                    if (DTO_ItemLevelPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายระดับที่ 3 ได้";
                                        ChkOK = false;
                                    }
                                }
                                if (importItemstVerify[rowId].LevelPriceFlag4)
                                {
                                    DTO_ItemLevelPrice.SetValue("min_qty", importItemstVerify[rowId].MinQty4);
                                    DTO_ItemLevelPrice.SetValue("item_level_amount", importItemstVerify[rowId].LevelPrice4);
                                    if (DTO_ItemLevelPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายระดับที่ 4 ได้";
                                        ChkOK = false;
                                    }
                                }
                                if (importItemstVerify[rowId].LevelPriceFlag5)
                                {
                                    DTO_ItemLevelPrice.SetValue("min_qty", importItemstVerify[rowId].MinQty5);
                                    DTO_ItemLevelPrice.SetValue("item_level_amount", importItemstVerify[rowId].LevelPrice5);
                                    if (DTO_ItemLevelPrice.Insert() < 0)
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างข้อมูลราคาขายระดับที่ 5 ได้";
                                        ChkOK = false;
                                    }
                                }
                            }
                            // Purchase and sale units go onto the item only when all earlier steps
                            // succeeded and the item's units are not in use.
                            if (ChkOK) if (!importItemstVerify[rowId].IsAlreadyUsed && importItemstVerify[rowId].PurUnitFlag) DTO_Item.SetValue("pur_unit_id", importItemstVerify[rowId].PurUnitId);
                            if (ChkOK) if (!importItemstVerify[rowId].IsAlreadyUsed && importItemstVerify[rowId].SalUnitFlag) DTO_Item.SetValue("sal_unit_id", importItemstVerify[rowId].SalUnitId);
                            if (ChkOK)
                            {
                                // Update rows rewrite the item by code and count as updated when a
                                // row was affected. Create rows add the code, creator and creation
                                // date and count as created.
                                if (importItemstVerify[rowId].ExecuteMode == 1)
                                {
                                    if (DTO_Item.Update("item_code='" + importItemstVerify[rowId].ItemCode.Replace("'", "''") + "'") > 0)
                                    {
                                        resultUpdate++;
                                    }
                                    else
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถปรับปรุงข้อมูลรายการ '" + tradeName_Limited + "' (" + importItemstVerify[rowId].ItemCode + ") ได้ !";
                                        ChkOK = false;
                                    }
                                }
                                else
                                {
                                    DTO_Item.SetValue("item_code", importItemstVerify[rowId].ItemCode);
                                    DTO_Item.SetValue("create_by", APP_Config.UserId);
                                    DTO_Item.SetValue("create_date", DateTime.Now);
                                    if (DTO_Item.Insert() > 0)
                                    {
                                        resultCreateNew++;
                                        // Any created row sets this, whether its code came from
                                        // the file or was generated.
                                        if (!item_code_has_changed) item_code_has_changed = true;
                                        // The grid gets the final code, so a write-back can store
                                        // generated codes. While cell change handling is on, this
                                        // write also upper-cases the cell and rematches the row.
                                        dgvSource["itemCode", rowId].Value = importItemstVerify[rowId].ItemCode;
                                    }
                                    else
                                    {
                                        CheckReason += Environment.NewLine + "     -> ไม่สามารถสร้างรายการสินค้า '" + tradeName_Limited + "' (" + importItemstVerify[rowId].ItemCode + ") ได้ !";
                                        ChkOK = false;
                                    }
                                }
                            }
                            // The row is committed only when every step succeeded; otherwise its
                            // deletes and inserts are undone.
                            if (ChkOK)
                            {
                                MyTransaction.Commit();
                            }
                            else
                            {
                                MyTransaction.Rollback();
                            }
                        }
                        catch
                        {
                            // An exception rolls the row back and marks it failed, with whatever
                            // reasons were gathered before it.
                            MyTransaction.Rollback();
                            ChkOK = false;
                        }
                        MyConnection.Close();
                        // Failed rows go into one list with their reasons, shown after all rows
                        // are done.
                        if (!ChkOK)
                        {
                            notOK_message = notOK_message + Environment.NewLine + Environment.NewLine + "  # ชื่อสินค้า : " + tradeName_Limited + " (" + importItemstVerify[rowId].ItemCode + ")" + CheckReason;
                            resultOK = false;
                        }
                        // Shortened names are listed separately as warnings; the row itself may
                        // have succeeded.
                        if (!lengthValid)
                        {
                            chkUpdated_message = chkUpdated_message + Environment.NewLine + Environment.NewLine + "  # ชื่อสินค้า : " + tradeName_Limited + " (" + importItemstVerify[rowId].ItemCode + ")" + lengthMessage;
                            chkUpdated = false;
                        }
                        progressBar.PerformStep();
                        if (rowId % 100 == 0) progressBar.Refresh();
                    }
                    else
                    {
                        notOK_message = notOK_message + Environment.NewLine + Environment.NewLine + "  # ชื่อสินค้า : " + tradeName_Limited + " (" + importItemstVerify[rowId].ItemCode + ")";
                        notOK_message += " เนื่องจากไม่สามารถสร้างรหัสสินค้าโดยอัตโนมัติได้";
                        resultOK = false;
                    }
                }
            }
            progressBar.Close();
            progressBar.Dispose();
            // After the loop, when rows were created, the user is offered a full write-back so the
            // codes reach the workbook. If the workbook is open elsewhere, only a notice is shown.
            if (item_code_has_changed)
            {
                if (UTIL_ExcelFile.IsExcelFileOpen(importFileName))
                {
                    MessageBox.Show(
                            "มีรหัสสินค้าถูกสร้างขึ้นโดยอัตโนมัติจำนวน " + resultCreateNew + " รายการ" + Environment.NewLine +
                            "* โปรแกรมจะบันทึกรหัสสินค้าเหล่านี้กลับไปยังไฟล์เอ็กเซล แต่ไม่สามารถดำเนินการได้ เนื่องจากไฟล์ " + importFileName + " ยังคงถูกเปิดใช้งานอยู่" +
                            Environment.NewLine + Environment.NewLine + "หากต้องการให้บันทึกการเปลี่ยนแปลงกลับลงในไฟล์ จะต้องปิดไฟล์นี้เสียก่อน แล้วจึงคลิกปุ่ม 'บันทึกกลับลงไฟล์'",
                            "บันทึกไฟล์นำเข้า",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
                }
                else
                {
                    if (MessageBox.Show(
                        "มีรหัสสินค้าถูกสร้างขึ้นโดยอัตโนมัติจำนวน " + resultCreateNew + " รายการ" + Environment.NewLine +
                        "* โปรแกรมจะบันทึกรหัสสินค้าเหล่านี้กลับไปยังไฟล์นำเข้า (" + importFileName + ")" +
                        Environment.NewLine + Environment.NewLine + "ต้องการให้ทำการบันทึกการเปลี่ยนแปลงหรือไม่ ?",
                        "บันทึกไฟล์นำเข้า",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        export();
                    }
                }
            }
            if (!chkUpdated)
            {
                chkUpdated_message = "การนำเข้ารายการต่อไปนี้อาจไม่สมบูรณ์" + chkUpdated_message;
                form_ExcelImportItemsMessageBox msgbox = new form_ExcelImportItemsMessageBox();
                msgbox.DefinedMessageBoxButtons = MyMessageBoxButtons.OK;
                msgbox.Text = "คำเตือน : สินค้านำเข้าที่ไม่สมบูรณ์";
                msgbox.MessageText = chkUpdated_message;
                msgbox.ShowDialog();
                msgbox.Dispose();
            }
            if (!resultOK)
            {
                notOK_message = "ไม่สามารถนำเข้ารายการสินค้าต่อไปนี้ได้" + notOK_message;
                form_ExcelImportItemsMessageBox msgbox = new form_ExcelImportItemsMessageBox();
                msgbox.DefinedMessageBoxButtons = MyMessageBoxButtons.OK;
                msgbox.Text = "คำเตือน : สินค้านำเข้าที่ไม่ถูกต้อง";
                msgbox.MessageText = notOK_message;
                msgbox.ShowDialog();
                msgbox.Dispose();
            }
            // Summary: created plus updated equal to checkCounter is complete, zero is a failure,
            // and anything else is partial. With 10 rows checked, 7 created and 2 updated, the
            // result is partial and importSuccess is still true.
            if ((resultCreateNew + resultUpdate) == checkCounter)
            {
                resultOK_message = "การนำเข้ารายการสินค้าเสร็จสมบูรณ์" + System.Environment.NewLine +
                "   - จำนวนรายการสร้างใหม่ = " + resultCreateNew.ToString() + System.Environment.NewLine +
                "   - จำนวนรายการปรับปรุง  = " + resultUpdate.ToString() + System.Environment.NewLine +
                "จากจำนวนทั้งสิ้น " + checkCounter.ToString() + " รายการ";
                importSuccess = true;
            }
            else if ((resultCreateNew + resultUpdate) == 0)
            {
                resultOK_message = "การนำเข้ารายการสินค้าล้มเหลว !";
            }
            else
            {
                resultOK_message = "การนำเข้ารายการสินค้าสำเร็จบางส่วน" + System.Environment.NewLine +
                "   - จำนวนรายการสร้างใหม่ = " + resultCreateNew.ToString() + System.Environment.NewLine +
                "   - จำนวนรายการปรับปรุง  = " + resultUpdate.ToString() + System.Environment.NewLine +
                "จากจำนวนทั้งสิ้น " + checkCounter.ToString() + " รายการ";
                importSuccess = true;
            }
            MessageBox.Show(resultOK_message, "นำเข้ารายการสินค้า", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Full write-back of every column.
        /// </summary>
        private Boolean export()
        { return export(false); }

        /// <summary>
        /// Writes grid values back to the sheet rows they came from. Column 2 gets the code and,
        /// unless exportItemsOnly is set, columns 3 to 33 get the other fields in the order
        /// reload_dgvSource reads them. Every grid row is written, checked or not. The workbook is
        /// opened read-write in its own Excel instance, then saved, closed and released; failures
        /// are reported in a message box.
        /// </summary>
        private Boolean export(Boolean exportItemsOnly)
        {
            Boolean result = false;
            String Result_Message = String.Empty;
            // Nothing is written when the file is missing.
            Boolean isFileExists = File.Exists(importFileName);
            String worksheetName = "ข้อมูลสินค้า";
            if (isFileExists)
            {
                // Same culture switch as in reload_dgvSource, made before Excel is started.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                Microsoft.Office.Interop.Excel.Application excelApp = null;
                Microsoft.Office.Interop.Excel.Workbook excelWorkbook = null;
                Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = null;
                object optionalValue = System.Reflection.Missing.Value;
                try
                {
                    excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    // Opened for writing this time: read-only false, editable true.
                    excelWorkbook = excelApp.Workbooks.Open(importFileName, 0, false, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", true, false, 0, true, 1, 0);
                    // If the sheet is missing, get_Item throws and the catch below reports it.
                    excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Worksheets.get_Item(worksheetName);
                    form_Progress progressBar = new form_Progress();
                    progressBar.Text = "กระบวนการส่งออกข้อมูลสินค้า";
                    progressBar.ProgressMessage = "กำลังส่งออกข้อมูล...";
                    progressBar.Value = 0;
                    progressBar.Step = 1;
                    progressBar.Maximum = dgvSource.Rows.Count;
                    progressBar.Show();
                    progressBar.Refresh();
                    this.Refresh();
                    for (int rowId = 0; rowId < dgvSource.Rows.Count; rowId++)
                    {
                        Int32 colId = 2;
                        // The target row comes from the hidden column: a grid row read from sheet
                        // row 8 is written back to row 8, whatever its grid position.
                        Int32 rowIndex = UTIL_Data.ToInt32(dgvSource["worksheetRowIndex", rowId].Value);
                        // Null cells are written as empty strings; every value is written as the
                        // grid's text.
                        excelWorksheet.Cells[rowIndex, colId] = (dgvSource["itemCode", rowId].Value != null) ? dgvSource["itemCode", rowId].Value.ToString() : "";
                        colId++;
                        // With exportItemsOnly set, only the code column is touched.
                        if (!exportItemsOnly)
                        {
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["tradeName", rowId].Value != null) ? dgvSource["tradeName", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["convUnitDesc1", rowId].Value != null) ? dgvSource["convUnitDesc1", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["barcode1", rowId].Value != null) ? dgvSource["barcode1", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["convFactor2", rowId].Value != null) ? dgvSource["convFactor2", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["convUnitDesc2", rowId].Value != null) ? dgvSource["convUnitDesc2", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["barcode2", rowId].Value != null) ? dgvSource["barcode2", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["convFactor3", rowId].Value != null) ? dgvSource["convFactor3", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["convUnitDesc3", rowId].Value != null) ? dgvSource["convUnitDesc3", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["barcode3", rowId].Value != null) ? dgvSource["barcode3", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["purchaseUnitDesc", rowId].Value != null) ? dgvSource["purchaseUnitDesc", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["saleUnitDesc", rowId].Value != null) ? dgvSource["saleUnitDesc", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["itemType", rowId].Value != null) ? dgvSource["itemType", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["genName", rowId].Value != null) ? dgvSource["genName", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["regNo", rowId].Value != null) ? dgvSource["regNo", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["expiredAlertDays", rowId].Value != null) ? dgvSource["expiredAlertDays", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["reorderPoint", rowId].Value != null) ? dgvSource["reorderPoint", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["reorderPointUnitDesc", rowId].Value != null) ? dgvSource["reorderPointUnitDesc", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["lotSize", rowId].Value != null) ? dgvSource["lotSize", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["price1", rowId].Value != null) ? dgvSource["price1", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["price2", rowId].Value != null) ? dgvSource["price2", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["price3", rowId].Value != null) ? dgvSource["price3", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["price4", rowId].Value != null) ? dgvSource["price4", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["price5", rowId].Value != null) ? dgvSource["price5", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["price6", rowId].Value != null) ? dgvSource["price6", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["price7", rowId].Value != null) ? dgvSource["price7", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["price8", rowId].Value != null) ? dgvSource["price8", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["levelPrice1", rowId].Value != null) ? dgvSource["levelPrice1", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["levelPrice2", rowId].Value != null) ? dgvSource["levelPrice2", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["levelPrice3", rowId].Value != null) ? dgvSource["levelPrice3", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["levelPrice4", rowId].Value != null) ? dgvSource["levelPrice4", rowId].Value.ToString() : "";
                            colId++;
                            excelWorksheet.Cells[rowIndex, colId] = (dgvSource["levelPrice5", rowId].Value != null) ? dgvSource["levelPrice5", rowId].Value.ToString() : "";
                        }
                        progressBar.PerformStep();
                        if (rowId % 100 == 0) progressBar.Refresh();
                    }
                    // Saved explicitly and closed with saving; then Excel is quit and the wrappers
                    // released as in reload_dgvSource.
                    excelWorkbook.Save();
                    excelWorkbook.Close(true, optionalValue, optionalValue);
                    excelApp.Quit();
                    try
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excelWorksheet);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excelWorkbook);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
                    }
                    catch (ArgumentException) { } // not a COM object
                    finally
                    {
                        GC.Collect();
                    }
                    // The progress window closes only after Excel has been shut down, and success
                    // is then announced.
                    progressBar.Close();
                    progressBar.Dispose();
                    Result_Message = "การปรับปรุงข้อมูลสินค้าในไฟล์นำเข้า" + System.Environment.NewLine + "(" + importFileName + ")" + System.Environment.NewLine + "เสร็จสมบูรณ์";
                    MessageBox.Show(Result_Message, "ส่งออกข้อมูลสินค้า", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // On failure the workbook is closed without saving and Excel is quit, each
                    // call guarded since either may fail again, and the error text is shown.
                    try { if (excelWorkbook != null) excelWorkbook.Close(false, optionalValue, optionalValue); } catch { }
                    try { if (excelApp != null) excelApp.Quit(); } catch { }
                    Result_Message = "การปรับปรุงข้อมูลสินค้าในไฟล์นำเข้า" + System.Environment.NewLine + "(" + importFileName + ")" + System.Environment.NewLine + "ล้มเหลว !!" + System.Environment.NewLine + "[" + ex.Message + "]";
                    MessageBox.Show(Result_Message, "ส่งออกข้อมูลสินค้า", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    excelWorksheet = null;
                    excelWorkbook = null;
                    excelApp = null;
                }
            }
            else
            {
                MessageBox.Show("ไม่พบไฟล์ " + importFileName + " ไม่สามารถปรับปรุงข้อมูลลงไฟล์ได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// Reloads the file and relinks. Relinking is needed because the reload resets destIndex
        /// while dest rows still point at old source rows.
        /// </summary>
        private void btShowImportData_Click(object sender, EventArgs e)
        {
            reload_dgvSource(importFileName);
            matching_all();
        }

        /// <summary>
        /// Reloads items from the database and relinks, since the new dest rows start unlinked.
        /// </summary>
        private void btReloadDatabase_Click(object sender, EventArgs e)
        {
            reload_dgvDest();
            matching_all();
        }

        /// <summary>
        /// Shows the 1-based row number and, unless muted, selects the linked dest row.
        /// </summary>
        private void dgvSource_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            lbSourceIndex.Text = (e.RowIndex + 1).ToString();
            if (SwitchOn_dgvSource_RowEnter)
            {
                findDestRow(e.RowIndex);
            }
        }

        /// <summary>
        /// The same for the dest grid, following sourceIndex back to the source grid.
        /// </summary>
        private void dgvDest_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            lbDestIndex.Text = (e.RowIndex + 1).ToString();
            if (SwitchOn_dgvDest_RowEnter)
            {
                findSourceRow(e.RowIndex);
            }
        }

        /// <summary>
        /// Reacts to edits in the import grid. Cells in the listed key columns are upper-cased with
        /// handling muted, so the write does not recurse. Edits to code, trade name or registration
        /// number relink that row, and toggling the check box moves checkCounter by one.
        /// </summary>
        private void dgvSource_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (SwitchOn_dgvSource_CellValueChanged)
            {
                String columnName = dgvSource.Columns[e.ColumnIndex].Name;
                if (columnName == "itemCode" || columnName == "barcode" || columnName == "itemType" || columnName == "genNameId" || columnName == "regNo")
                {
                    SwitchOn_dgvSource_CellValueChanged = false;
                    dgvSource[columnName, e.RowIndex].Value = (dgvSource[columnName, e.RowIndex].Value != null) ? dgvSource[columnName, e.RowIndex].Value.ToString().ToUpper() : "";
                    SwitchOn_dgvSource_CellValueChanged = true;
                }
                if (columnName == "itemCode" || columnName == "tradeName" || columnName == "barcode" || columnName == "regNo")
                {
                    matching_row(e.RowIndex);
                }
                if (columnName == "check")
                {
                    // Counting by one works because dgvSource_CellContentClick commits each toggle
                    // immediately.
                    if (UTIL_Data.ToBoolean(dgvSource["check", e.RowIndex].Value)) checkCounter += 1; else checkCounter -= 1;
                    test_btImport_enable();
                }
            }
        }

        /// <summary>
        /// Writes every check cell with handling muted, so no per-cell counting happens, then sets
        /// the counter to the row count.
        /// </summary>
        private void btSelectAll_Click(object sender, EventArgs e)
        {
            SwitchOn_dgvSource_CellValueChanged = false;
            for (int rowId = 0; rowId < dgvSource.Rows.Count; rowId++)
            {
                dgvSource["check", rowId].Value = true;
            }
            checkCounter = dgvSource.Rows.Count;
            test_btImport_enable();
            SwitchOn_dgvSource_CellValueChanged = true;
        }

        /// <summary>
        /// Clears every check cell the same way and sets the counter to zero.
        /// </summary>
        private void btSelectNone_Click(object sender, EventArgs e)
        {
            SwitchOn_dgvSource_CellValueChanged = false;
            for (int rowId = 0; rowId < dgvSource.Rows.Count; rowId++)
            {
                dgvSource["check", rowId].Value = false;
            }
            checkCounter = 0;
            test_btImport_enable();
            SwitchOn_dgvSource_CellValueChanged = true;
        }

        /// <summary>
        /// Checks and counts the rows linked to a database item; all other rows are unchecked.
        /// </summary>
        private void btSelectMatch_Click(object sender, EventArgs e)
        {
            SwitchOn_dgvSource_CellValueChanged = false;
            checkCounter = 0;
            for (int rowId = 0; rowId < dgvSource.Rows.Count; rowId++)
            {
                if (UTIL_Data.ToInt32(dgvSource["destIndex", rowId].Value) > -1)
                {
                    dgvSource["check", rowId].Value = true;
                    checkCounter += 1;
                }
                else dgvSource["check", rowId].Value = false;
            }
            test_btImport_enable();
            SwitchOn_dgvSource_CellValueChanged = true;
        }

        /// <summary>
        /// The opposite of btSelectMatch_Click: only unlinked rows are checked.
        /// </summary>
        private void btSelectNoMatch_Click(object sender, EventArgs e)
        {
            SwitchOn_dgvSource_CellValueChanged = false;
            checkCounter = 0;
            for (int rowId = 0; rowId < dgvSource.Rows.Count; rowId++)
            {
                if (UTIL_Data.ToInt32(dgvSource["destIndex", rowId].Value) > -1) dgvSource["check", rowId].Value = false;
                else
                {
                    dgvSource["check", rowId].Value = true;
                    checkCounter += 1;
                }
            }
            test_btImport_enable();
            SwitchOn_dgvSource_CellValueChanged = true;
        }

        /// <summary>
        /// Asks for confirmation with No as the default, then imports. After a successful import
        /// the database is vacuumed through UTIL_System, the item grid is reloaded and relinked,
        /// and ItemListChanged is raised.
        /// </summary>
        private void pbxImport_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                        "โปรแกรมจะทำการนำเข้ารายการสินค้าจำนวน " + checkCounter.ToString() + " รายการ"
                        + Environment.NewLine + "ต้องการให้ดำเนินการต่อหรือไม่ ?",
                        "นำเข้ารายการสินค้า",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (import())
                {
                    UTIL_System UTIL_System = new UTIL_System();
                    UTIL_System.DatabaseVacuum();
                    reload_dgvDest();
                    matching_all();
                    if (ItemListChanged != null) ItemListChanged();
                }
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// CheckedChanged fires both for the button losing the check and for the one gaining it;
        /// the test limits relinking to once per switch.
        /// </summary>
        private void radMatchingMethod1_CheckedChanged(object sender, EventArgs e)
        {
            if (radMatchingMethod1.Checked)
            {
                matching_all();
            }
        }

        private void radMatchingMethod2_CheckedChanged(object sender, EventArgs e)
        {
            if (radMatchingMethod2.Checked)
            {
                matching_all();
            }
        }

        private void radMatchingMethod3_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radMatchingMethod4_CheckedChanged(object sender, EventArgs e)
        {
            if (radMatchingMethod4.Checked)
            {
                matching_all();
            }
        }

        /// <summary>
        /// Manual full write-back after confirmation; the prompt asks the user to close the file
        /// first.
        /// </summary>
        private void btSaveExcelFile_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                        "โปรแกรมจะทำการปรับปรุงข้อมูลในไฟล์นำเข้า (ไฟล์เอ็กเซล) ตามที่ท่านได้แก้ไข" +
                        Environment.NewLine + "(*** หากไฟล์นี้กำลังถูกเปิดอยู่ กรุณาปิดไฟล์ก่อนแล้วจึงดำเนินการต่อ ***)" +
                        Environment.NewLine + "ต้องการให้ดำเนินการปรับปรุงข้อมูลในไฟล์หรือไม่ ?",
                        "ปรับปรุงไฟล์นำเข้า",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                export();
            }
        }

        /// <summary>
        /// Commits a check box click at once, so CellValueChanged fires on the click rather than
        /// when the cell loses focus.
        /// </summary>
        private void dgvSource_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            String columnName = dgvSource.Columns[e.ColumnIndex].Name;
            if (columnName == "check")
            {
                dgvSource.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Opens the import file through UTIL_File.OpenFile.
        /// </summary>
        private void btOpenImportFile_Click(object sender, EventArgs e)
        {
            UTIL_File.OpenFile(importFileName);
        }

        /// <summary>
        /// The four picture box mouse handlers swap images to show hover and pressed states; mouse
        /// up and leave restore the normal image.
        /// </summary>
        private void pbxImport_MouseHover(object sender, EventArgs e)
        {
            pbxImport.Image = BradeLix.Properties.Resources.bt_arrow04_right_up;
        }

        private void pbxImport_MouseDown(object sender, MouseEventArgs e)
        {
            pbxImport.Image = BradeLix.Properties.Resources.bt_arrow04_right_dn;
        }

        private void pbxImport_MouseUp(object sender, MouseEventArgs e)
        {
            pbxImport.Image = BradeLix.Properties.Resources.bt_arrow04_right;
        }

        private void pbxImport_MouseLeave(object sender, EventArgs e)
        {
            pbxImport.Image = BradeLix.Properties.Resources.bt_arrow04_right;
        }

        /// <summary>
        /// Verification only: the report has just an OK button and the result is not used, but the
        /// plan array is still rebuilt.
        /// </summary>
        private void btVerify_Click(object sender, EventArgs e)
        {
            verify_import_data(true, MyMessageBoxButtons.OK);
        }

        /// <summary>
        /// Container for designer components such as toolTip1, disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// On explicit disposal the designer components are disposed first, then the base class
        /// disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Method 2 (trade name matching) starts checked, and the import picture
        /// box starts disabled until a row is checked. The barcode radio button is hidden and sits
        /// on the same spot as method 4. All event handlers of the form are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_ExcelImportItemsInfo));
            this.btReloadDatabase = new System.Windows.Forms.Button();
            this.lbDestCount = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lbDestIndex = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbSourceCount = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbSourceIndex = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btSelectNoMatch = new System.Windows.Forms.Button();
            this.btSelectMatch = new System.Windows.Forms.Button();
            this.btSelectNone = new System.Windows.Forms.Button();
            this.btSelectAll = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btShowImportData = new System.Windows.Forms.Button();
            this.dgvDest = new System.Windows.Forms.DataGridView();
            this.dgvSource = new System.Windows.Forms.DataGridView();
            this.openFileDialog_Excel = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pbxImport = new System.Windows.Forms.PictureBox();
            this.btClose = new System.Windows.Forms.Button();
            this.btSaveExcelFile = new System.Windows.Forms.Button();
            this.radMatchingMethod2 = new System.Windows.Forms.RadioButton();
            this.radMatchingMethod1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.radMatchingMethod4 = new System.Windows.Forms.RadioButton();
            this.btOpenImportFile = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btVerify = new System.Windows.Forms.Button();
            this.radMatchingMethod3 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btReloadDatabase
            // 
            this.btReloadDatabase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btReloadDatabase.Image = ((System.Drawing.Image)(resources.GetObject("btReloadDatabase.Image")));
            this.btReloadDatabase.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btReloadDatabase.Location = new System.Drawing.Point(18, 565);
            this.btReloadDatabase.Name = "btReloadDatabase";
            this.btReloadDatabase.Size = new System.Drawing.Size(82, 31);
            this.btReloadDatabase.TabIndex = 16;
            this.btReloadDatabase.Text = "Reload";
            this.btReloadDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btReloadDatabase.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btReloadDatabase.UseVisualStyleBackColor = true;
            this.btReloadDatabase.Click += new System.EventHandler(this.btReloadDatabase_Click);
            // 
            // lbDestCount
            // 
            this.lbDestCount.AutoSize = true;
            this.lbDestCount.BackColor = System.Drawing.Color.Transparent;
            this.lbDestCount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbDestCount.ForeColor = System.Drawing.Color.Black;
            this.lbDestCount.Location = new System.Drawing.Point(657, 572);
            this.lbDestCount.Name = "lbDestCount";
            this.lbDestCount.Size = new System.Drawing.Size(0, 16);
            this.lbDestCount.TabIndex = 20;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(645, 572);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 16);
            this.label15.TabIndex = 19;
            this.label15.Text = "/";
            // 
            // lbDestIndex
            // 
            this.lbDestIndex.BackColor = System.Drawing.Color.Transparent;
            this.lbDestIndex.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbDestIndex.ForeColor = System.Drawing.Color.Black;
            this.lbDestIndex.Location = new System.Drawing.Point(600, 572);
            this.lbDestIndex.Name = "lbDestIndex";
            this.lbDestIndex.Size = new System.Drawing.Size(45, 16);
            this.lbDestIndex.TabIndex = 18;
            this.lbDestIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(540, 572);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 16);
            this.label17.TabIndex = 17;
            this.label17.Text = "รายการที่";
            // 
            // lbSourceCount
            // 
            this.lbSourceCount.AutoSize = true;
            this.lbSourceCount.BackColor = System.Drawing.Color.Transparent;
            this.lbSourceCount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSourceCount.ForeColor = System.Drawing.Color.Black;
            this.lbSourceCount.Location = new System.Drawing.Point(657, 278);
            this.lbSourceCount.Name = "lbSourceCount";
            this.lbSourceCount.Size = new System.Drawing.Size(0, 16);
            this.lbSourceCount.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(645, 278);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 16);
            this.label14.TabIndex = 8;
            this.label14.Text = "/";
            // 
            // lbSourceIndex
            // 
            this.lbSourceIndex.BackColor = System.Drawing.Color.Transparent;
            this.lbSourceIndex.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSourceIndex.ForeColor = System.Drawing.Color.Black;
            this.lbSourceIndex.Location = new System.Drawing.Point(600, 278);
            this.lbSourceIndex.Name = "lbSourceIndex";
            this.lbSourceIndex.Size = new System.Drawing.Size(45, 16);
            this.lbSourceIndex.TabIndex = 7;
            this.lbSourceIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(540, 278);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 16);
            this.label12.TabIndex = 6;
            this.label12.Text = "รายการที่";
            // 
            // btSelectNoMatch
            // 
            this.btSelectNoMatch.BackColor = System.Drawing.Color.LightPink;
            this.btSelectNoMatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSelectNoMatch.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectNoMatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectNoMatch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSelectNoMatch.ForeColor = System.Drawing.Color.Black;
            this.btSelectNoMatch.Location = new System.Drawing.Point(333, 307);
            this.btSelectNoMatch.Name = "btSelectNoMatch";
            this.btSelectNoMatch.Size = new System.Drawing.Size(121, 27);
            this.btSelectNoMatch.TabIndex = 13;
            this.btSelectNoMatch.Text = "เลือกเฉพาะที่ไม่มีอยู่";
            this.btSelectNoMatch.UseVisualStyleBackColor = false;
            this.btSelectNoMatch.Click += new System.EventHandler(this.btSelectNoMatch_Click);
            // 
            // btSelectMatch
            // 
            this.btSelectMatch.BackColor = System.Drawing.Color.LightPink;
            this.btSelectMatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSelectMatch.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectMatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectMatch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSelectMatch.ForeColor = System.Drawing.Color.White;
            this.btSelectMatch.Location = new System.Drawing.Point(210, 307);
            this.btSelectMatch.Name = "btSelectMatch";
            this.btSelectMatch.Size = new System.Drawing.Size(121, 27);
            this.btSelectMatch.TabIndex = 12;
            this.btSelectMatch.Text = "เลือกเฉพาะที่มีอยู่แล้ว";
            this.btSelectMatch.UseVisualStyleBackColor = false;
            this.btSelectMatch.Click += new System.EventHandler(this.btSelectMatch_Click);
            // 
            // btSelectNone
            // 
            this.btSelectNone.BackColor = System.Drawing.Color.LightPink;
            this.btSelectNone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSelectNone.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectNone.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSelectNone.ForeColor = System.Drawing.Color.Red;
            this.btSelectNone.Location = new System.Drawing.Point(114, 307);
            this.btSelectNone.Name = "btSelectNone";
            this.btSelectNone.Size = new System.Drawing.Size(94, 27);
            this.btSelectNone.TabIndex = 11;
            this.btSelectNone.Text = "ไม่เลือกทั้งหมด";
            this.btSelectNone.UseVisualStyleBackColor = false;
            this.btSelectNone.Click += new System.EventHandler(this.btSelectNone_Click);
            // 
            // btSelectAll
            // 
            this.btSelectAll.BackColor = System.Drawing.Color.LightPink;
            this.btSelectAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSelectAll.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSelectAll.ForeColor = System.Drawing.Color.Green;
            this.btSelectAll.Location = new System.Drawing.Point(18, 307);
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.Size = new System.Drawing.Size(94, 27);
            this.btSelectAll.TabIndex = 10;
            this.btSelectAll.Text = "เลือกทั้งหมด";
            this.btSelectAll.UseVisualStyleBackColor = false;
            this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Image = ((System.Drawing.Image)(resources.GetObject("label11.Image")));
            this.label11.Location = new System.Drawing.Point(18, 359);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(920, 29);
            this.label11.TabIndex = 14;
            this.label11.Text = "รายการสินค้าที่มีอยู่ในฐานข้อมูล";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(18, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(920, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "รายการสินค้าจากไฟล์นำเข้า";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btShowImportData
            // 
            this.btShowImportData.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btShowImportData.Image = ((System.Drawing.Image)(resources.GetObject("btShowImportData.Image")));
            this.btShowImportData.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btShowImportData.Location = new System.Drawing.Point(18, 271);
            this.btShowImportData.Name = "btShowImportData";
            this.btShowImportData.Size = new System.Drawing.Size(82, 31);
            this.btShowImportData.TabIndex = 2;
            this.btShowImportData.Text = "Reload";
            this.btShowImportData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btShowImportData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btShowImportData.UseVisualStyleBackColor = true;
            this.btShowImportData.Click += new System.EventHandler(this.btShowImportData_Click);
            // 
            // dgvDest
            // 
            this.dgvDest.BackgroundColor = System.Drawing.Color.FloralWhite;
            this.dgvDest.Location = new System.Drawing.Point(18, 386);
            this.dgvDest.MultiSelect = false;
            this.dgvDest.Name = "dgvDest";
            this.dgvDest.RowTemplate.Height = 24;
            this.dgvDest.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvDest.Size = new System.Drawing.Size(920, 176);
            this.dgvDest.TabIndex = 15;
            this.dgvDest.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDest_RowEnter);
            // 
            // dgvSource
            // 
            this.dgvSource.BackgroundColor = System.Drawing.Color.FloralWhite;
            this.dgvSource.ColumnHeadersHeight = 40;
            this.dgvSource.Location = new System.Drawing.Point(18, 55);
            this.dgvSource.MultiSelect = false;
            this.dgvSource.Name = "dgvSource";
            this.dgvSource.RowTemplate.Height = 24;
            this.dgvSource.Size = new System.Drawing.Size(920, 214);
            this.dgvSource.TabIndex = 1;
            this.dgvSource.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSource_CellValueChanged);
            this.dgvSource.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSource_RowEnter);
            this.dgvSource.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSource_CellContentClick);
            // 
            // openFileDialog_Excel
            // 
            this.openFileDialog_Excel.FileName = "openFileDialog1";
            // 
            // pbxImport
            // 
            this.pbxImport.BackColor = System.Drawing.Color.Transparent;
            this.pbxImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxImport.Enabled = false;
            this.pbxImport.Image = ((System.Drawing.Image)(resources.GetObject("pbxImport.Image")));
            this.pbxImport.Location = new System.Drawing.Point(863, 287);
            this.pbxImport.Name = "pbxImport";
            this.pbxImport.Size = new System.Drawing.Size(55, 55);
            this.pbxImport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxImport.TabIndex = 60;
            this.pbxImport.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxImport, "เริ่มการนำเข้า !");
            this.pbxImport.MouseLeave += new System.EventHandler(this.pbxImport_MouseLeave);
            this.pbxImport.Click += new System.EventHandler(this.pbxImport_Click);
            this.pbxImport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxImport_MouseDown);
            this.pbxImport.MouseHover += new System.EventHandler(this.pbxImport_MouseHover);
            this.pbxImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxImport_MouseUp);
            // 
            // btClose
            // 
            this.btClose.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClose.ForeColor = System.Drawing.Color.Black;
            this.btClose.Image = global::BradeLix.Properties.Resources.ico_sign_cross01;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(843, 602);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(95, 35);
            this.btClose.TabIndex = 26;
            this.btClose.Text = "ปิด";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btSaveExcelFile
            // 
            this.btSaveExcelFile.Image = ((System.Drawing.Image)(resources.GetObject("btSaveExcelFile.Image")));
            this.btSaveExcelFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSaveExcelFile.Location = new System.Drawing.Point(215, 271);
            this.btSaveExcelFile.Name = "btSaveExcelFile";
            this.btSaveExcelFile.Size = new System.Drawing.Size(162, 31);
            this.btSaveExcelFile.TabIndex = 4;
            this.btSaveExcelFile.Text = "บันทึกกลับลงไฟล์";
            this.btSaveExcelFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSaveExcelFile.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btSaveExcelFile.UseVisualStyleBackColor = true;
            this.btSaveExcelFile.Click += new System.EventHandler(this.btSaveExcelFile_Click);
            // 
            // radMatchingMethod2
            // 
            this.radMatchingMethod2.AutoSize = true;
            this.radMatchingMethod2.BackColor = System.Drawing.Color.Transparent;
            this.radMatchingMethod2.Checked = true;
            this.radMatchingMethod2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radMatchingMethod2.ForeColor = System.Drawing.Color.White;
            this.radMatchingMethod2.Location = new System.Drawing.Point(386, 607);
            this.radMatchingMethod2.Name = "radMatchingMethod2";
            this.radMatchingMethod2.Size = new System.Drawing.Size(109, 20);
            this.radMatchingMethod2.TabIndex = 23;
            this.radMatchingMethod2.TabStop = true;
            this.radMatchingMethod2.Text = "จับคู่ชื่อการค้า";
            this.radMatchingMethod2.UseVisualStyleBackColor = false;
            this.radMatchingMethod2.CheckedChanged += new System.EventHandler(this.radMatchingMethod2_CheckedChanged);
            // 
            // radMatchingMethod1
            // 
            this.radMatchingMethod1.AutoSize = true;
            this.radMatchingMethod1.BackColor = System.Drawing.Color.Transparent;
            this.radMatchingMethod1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radMatchingMethod1.ForeColor = System.Drawing.Color.White;
            this.radMatchingMethod1.Location = new System.Drawing.Point(268, 607);
            this.radMatchingMethod1.Name = "radMatchingMethod1";
            this.radMatchingMethod1.Size = new System.Drawing.Size(109, 20);
            this.radMatchingMethod1.TabIndex = 22;
            this.radMatchingMethod1.Text = "จับคู่รหัสสินค้า";
            this.radMatchingMethod1.UseVisualStyleBackColor = false;
            this.radMatchingMethod1.CheckedChanged += new System.EventHandler(this.radMatchingMethod1_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Cyan;
            this.label2.Location = new System.Drawing.Point(17, 609);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 16);
            this.label2.TabIndex = 21;
            this.label2.Text = "วิธีจับคู่ไฟล์นำเข้ากับฐานข้อมูล";
            // 
            // radMatchingMethod4
            // 
            this.radMatchingMethod4.AutoSize = true;
            this.radMatchingMethod4.BackColor = System.Drawing.Color.Transparent;
            this.radMatchingMethod4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radMatchingMethod4.ForeColor = System.Drawing.Color.White;
            this.radMatchingMethod4.Location = new System.Drawing.Point(506, 607);
            this.radMatchingMethod4.Name = "radMatchingMethod4";
            this.radMatchingMethod4.Size = new System.Drawing.Size(135, 20);
            this.radMatchingMethod4.TabIndex = 25;
            this.radMatchingMethod4.Text = "จับคู่เลขทะเบียนยา";
            this.radMatchingMethod4.UseVisualStyleBackColor = false;
            this.radMatchingMethod4.CheckedChanged += new System.EventHandler(this.radMatchingMethod4_CheckedChanged);
            // 
            // btOpenImportFile
            // 
            this.btOpenImportFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOpenImportFile.Image = ((System.Drawing.Image)(resources.GetObject("btOpenImportFile.Image")));
            this.btOpenImportFile.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btOpenImportFile.Location = new System.Drawing.Point(106, 271);
            this.btOpenImportFile.Name = "btOpenImportFile";
            this.btOpenImportFile.Size = new System.Drawing.Size(103, 31);
            this.btOpenImportFile.TabIndex = 3;
            this.btOpenImportFile.Text = "เปิดไฟล์";
            this.btOpenImportFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btOpenImportFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOpenImportFile.UseVisualStyleBackColor = true;
            this.btOpenImportFile.Click += new System.EventHandler(this.btOpenImportFile_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(215, 602);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 63;
            this.pictureBox1.TabStop = false;
            // 
            // btVerify
            // 
            this.btVerify.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btVerify.Image = ((System.Drawing.Image)(resources.GetObject("btVerify.Image")));
            this.btVerify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btVerify.Location = new System.Drawing.Point(383, 271);
            this.btVerify.Name = "btVerify";
            this.btVerify.Size = new System.Drawing.Size(141, 31);
            this.btVerify.TabIndex = 5;
            this.btVerify.Text = "ตรวจสอบข้อมูล";
            this.btVerify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btVerify.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btVerify.UseVisualStyleBackColor = false;
            this.btVerify.Click += new System.EventHandler(this.btVerify_Click);
            // 
            // radMatchingMethod3
            // 
            this.radMatchingMethod3.AutoSize = true;
            this.radMatchingMethod3.BackColor = System.Drawing.Color.Transparent;
            this.radMatchingMethod3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radMatchingMethod3.ForeColor = System.Drawing.Color.White;
            this.radMatchingMethod3.Location = new System.Drawing.Point(506, 607);
            this.radMatchingMethod3.Name = "radMatchingMethod3";
            this.radMatchingMethod3.Size = new System.Drawing.Size(99, 20);
            this.radMatchingMethod3.TabIndex = 24;
            this.radMatchingMethod3.Text = "จับคู่บาร์โค้ด";
            this.radMatchingMethod3.UseVisualStyleBackColor = false;
            this.radMatchingMethod3.Visible = false;
            this.radMatchingMethod3.CheckedChanged += new System.EventHandler(this.radMatchingMethod3_CheckedChanged);
            // 
            // form_ExcelImportItemsInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(956, 655);
            this.Controls.Add(this.btVerify);
            this.Controls.Add(this.btReloadDatabase);
            this.Controls.Add(this.btShowImportData);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btOpenImportFile);
            this.Controls.Add(this.radMatchingMethod4);
            this.Controls.Add(this.radMatchingMethod3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.radMatchingMethod2);
            this.Controls.Add(this.radMatchingMethod1);
            this.Controls.Add(this.pbxImport);
            this.Controls.Add(this.btSaveExcelFile);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.lbDestCount);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lbDestIndex);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.lbSourceCount);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lbSourceIndex);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btSelectNoMatch);
            this.Controls.Add(this.btSelectMatch);
            this.Controls.Add(this.btSelectNone);
            this.Controls.Add(this.btSelectAll);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvDest);
            this.Controls.Add(this.dgvSource);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "form_ExcelImportItemsInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "นำเข้ารายการสินค้าจากไฟล์ Excel";
            this.Load += new System.EventHandler(this.form_ExcelImportItemsInfo_Load);
            this.Shown += new System.EventHandler(this.form_ExcelImportItemsInfo_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.form_ExcelImportItemsInfo_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btReloadDatabase;
        private System.Windows.Forms.Label lbDestCount;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lbDestIndex;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbSourceCount;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbSourceIndex;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btSelectNoMatch;
        private System.Windows.Forms.Button btSelectMatch;
        private System.Windows.Forms.Button btSelectNone;
        private System.Windows.Forms.Button btSelectAll;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btShowImportData;
        /// <summary>
        /// Grid of items already in the database; read-only and linked to the import grid through
        /// sourceIndex.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvDest;
        /// <summary>
        /// Grid of rows read from the workbook; editable and linked to the database grid through
        /// destIndex.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSource;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Excel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btSaveExcelFile;
        /// <summary>
        /// Picture box used as the import button; enabled only while rows are checked.
        /// </summary>
        private System.Windows.Forms.PictureBox pbxImport;
        /// <summary>
        /// Trade name matching; checked by default.
        /// </summary>
        private System.Windows.Forms.RadioButton radMatchingMethod2;
        private System.Windows.Forms.RadioButton radMatchingMethod1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radMatchingMethod4;
        private System.Windows.Forms.Button btOpenImportFile;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btVerify;
        /// <summary>
        /// Hidden option for barcode matching.
        /// </summary>
        private System.Windows.Forms.RadioButton radMatchingMethod3;
    }
}
