/*
 * Loads a stock-count worksheet through Excel Interop and posts the rows the user keeps checked.
 * The constructor only stores the path; the Shown handler builds the grid columns and then fills
 * the rows, so the file is read each time the window is first shown. The import button asks for
 * confirmation, reads the backup directory from the system settings and opens the backup dialog.
 * Its completion handler walks the checked rows and calls import_row for each, which writes that
 * row's result text back to the grid. Rows that were written are unchecked, so a second import
 * retries only the rows that failed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Reads the stock on hand of the worksheet "ยอดคงเหลือสินค้า" into a grid, one row a sheet
    /// row from row 8: item code (column 2), trade name, unit, location id, quantity, cost amount,
    /// manufacturer's lot number and expiry date. The checked rows are posted as stock adjustments
    /// (ADJ) of the shop's own stock, each in its own transaction, after a database backup.
    /// </summary>
    public class form_ExcelImportStock : UI_FORM_BASE_DB
    {
        /// <summary>
        /// The workbook is searched for this sheet name; if the sheet is not there, a warning is
        /// shown and the grid stays empty.
        /// </summary>
        private const string worksheetName = "ยอดคงเหลือสินค้า";
        private string importFileName = string.Empty;

        /// <summary>
        /// The path is only stored here; reload_dgvSource opens the file later, and a missing file
        /// gives a warning rather than an error.
        /// </summary>
        public form_ExcelImportStock(string importFileName)
        {
            InitializeComponent();
            this.importFileName = importFileName;
            Text = "นำเข้ายอดคงเหลือสินค้า (" + importFileName + ")";
        }

        /// <summary>
        /// Columns must exist before the rows are loaded, because reload_dgvSource and import_row
        /// address cells by column name.
        /// </summary>
        private void form_ExcelImportStock_Shown(object sender, EventArgs e)
        {
            build_dgvSource();
            reload_dgvSource();
        }

        /// <summary>
        /// Escape closes the window, and the key is still passed to the base handler afterwards.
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

        private void build_dgvSource()
        {
            UTIL_DataGridViewHelper.SetDatagridViewStyleForImportExport(ref dgvSource);
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            // The check column is the only editable one, and its name "check" is what the import
            // pass reads to pick rows.
            DataGridViewCheckBoxColumn checkColumn = dgvHelper.CreateDgvCheckBoxColumn("check", "", "เลือก");
            checkColumn.ReadOnly = false;
            dgvSource.Columns.Add(checkColumn);
            // Each pair is a column name and its header. The "result" column stays empty until an
            // import writes success or a reason into it.
            string[,] columns = {
                { "itemCode", "รหัสสินค้า" }, { "tradeName", "ชื่อการค้า/ชื่อสินค้า" }, { "unitDesc", "หน่วยนับ" },
                { "locId", "รหัสที่เก็บ" }, { "qty", "จำนวน" }, { "amount", "มูลค่าต้นทุน" },
                { "mfgLotNo", "ล็อตผู้ผลิต" }, { "expireDate", "วันหมดอายุ" }, { "result", "ผลการนำเข้า" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn column = dgvHelper.CreateDgvTextBoxColumn(columns[i, 0], "", columns[i, 1]);
                column.ReadOnly = true;
                dgvSource.Columns.Add(column);
            }
        }

        private void reload_dgvSource()
        {
            // The grid is cleared first, so reloading never adds rows to ones already shown.
            dgvSource.Rows.Clear();
            if (!File.Exists(importFileName))
            {
                MessageBox.Show("ไม่พบไฟล์ " + importFileName + " !" + Environment.NewLine + "ไม่สามารถนำเข้ายอดคงเหลือสินค้าได้.", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbook excelWorkbook = null;
            try
            {
                excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                // The third argument opens the workbook read-only, so the import never changes the
                // source file.
                excelWorkbook = excelApp.Workbooks.Open(importFileName, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                if (UTIL_ExcelFile.ExistsWorksheet(excelWorkbook, worksheetName))
                {
                    Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkbook.Worksheets.get_Item(worksheetName);
                    Microsoft.Office.Interop.Excel.Range excelRange = excelWorksheet.UsedRange;
                    // Data starts at sheet row 8; rows without an item code are skipped.
                    for (int sheetRow = 8; sheetRow <= excelRange.Rows.Count; sheetRow++)
                    {
                        // Item codes and location ids are upper-cased when loaded, and these
                        // upper-cased values are the ones import_row looks up.
                        string itemCode = cell_text(excelRange, sheetRow, 2).ToUpper();
                        if (itemCode == string.Empty) continue;
                        int rowIndex = dgvSource.Rows.Add();
                        dgvSource["check", rowIndex].Value = true;
                        dgvSource["itemCode", rowIndex].Value = itemCode;
                        dgvSource["tradeName", rowIndex].Value = cell_text(excelRange, sheetRow, 3);
                        dgvSource["unitDesc", rowIndex].Value = cell_text(excelRange, sheetRow, 4);
                        dgvSource["locId", rowIndex].Value = cell_text(excelRange, sheetRow, 5).ToUpper();
                        dgvSource["qty", rowIndex].Value = cell_text(excelRange, sheetRow, 6);
                        dgvSource["amount", rowIndex].Value = cell_text(excelRange, sheetRow, 7);
                        dgvSource["mfgLotNo", rowIndex].Value = cell_text(excelRange, sheetRow, 8);
                        // A date cell gives its serial number, a text cell is taken as dd/MM/yyyy.
                        object expireDate = (excelRange.Cells[sheetRow, 9] as Microsoft.Office.Interop.Excel.Range).Value2;
                        dgvSource["expireDate", rowIndex].Value = expireDate is double ? UTIL_ExcelFile.ConvertToDateString(expireDate) : cell_text(excelRange, sheetRow, 9);
                    }
                }
                else
                {
                    MessageBox.Show("ไม่พบไฟล์เวอร์คชีท " + worksheetName + " ในไฟล์" + importFileName + " !" + Environment.NewLine + "ไม่สามารถนำเข้ายอดคงเหลือสินค้าได้.", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // On the normal path the workbook is closed without saving and Excel is quit. The
                // catch block does the same, but each step is guarded there so a failure while
                // closing is swallowed.
                excelWorkbook.Close(false, null, null);
                excelApp.Quit();
            }
            catch (Exception ex)
            {
                try { if (excelWorkbook != null) excelWorkbook.Close(false, null, null); } catch { }
                try { if (excelApp != null) excelApp.Quit(); } catch { }
                MessageBox.Show("พบข้อผิดพลาด ! ไม่สามารถนำเข้ายอดคงเหลือสินค้าได้." + Environment.NewLine + Environment.NewLine + ex.Message, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The import button is enabled only when at least one row was loaded.
            lbSourceCount.Text = dgvSource.Rows.Count.ToString();
            btImport.Enabled = dgvSource.Rows.Count > 0;
        }

        /// <summary>
        /// Reads one cell by 1-based sheet row and column. An empty cell gives an empty string; any
        /// other cell gives its value as trimmed text.
        /// </summary>
        private static string cell_text(Microsoft.Office.Interop.Excel.Range excelRange, int row, int column)
        {
            object value = (excelRange.Cells[row, column] as Microsoft.Office.Interop.Excel.Range).Value2;
            return value != null ? value.ToString().Trim() : string.Empty;
        }

        private void btImport_Click(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter by accident does not start the import.
            if (MessageBox.Show("ต้องการนำเข้ายอดคงเหลือของรายการที่เลือกเป็นรายการปรับยอดสินค้าหรือไม่ ?", "นำเข้ายอดคงเหลือสินค้า", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // As with the other imports, the database is backed up first; the stock is posted
            // when the backup dialog closes after a successful backup.
            DTO_Sys_Config DTO_Sys_Config = new DTO_Sys_Config();
            DTO_Sys_Config.Connection = NewDbConnection();
            DTO_Sys_Config.dbOpen();
            // The backup directory is read through a short-lived connection that is closed before
            // the backup dialog opens.
            string saveDirectory = UTIL_Database.DirectoryStringDecode(DTO_Sys_Config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupDirectory));
            DTO_Sys_Config.dbClose();
            form_BackupProcess backupTask = new form_BackupProcess();
            backupTask.BackupCloseCompleted += new BackupCloseCompletedHandler(frmDbBackup_BackupCloseCompleted);
            backupTask.DbAction = DatabaseAction.Backup;
            backupTask.BackupDirectory = saveDirectory;
            backupTask.BackupFileName = UTIL_Database.GetNewDatabaseBackupFileName();
            backupTask.ShowDialog();
            backupTask.Dispose();
        }

        private void frmDbBackup_BackupCloseCompleted()
        {
            // checkedCount counts the rows tried and resultCount the rows written. For example, 5
            // checked rows with 1 failure report 4 of 5 and use the warning icon.
            int checkedCount = 0;
            int resultCount = 0;
            for (int rowId = 0; rowId < dgvSource.Rows.Count; rowId++)
            {
                if (!UTIL_Data.ToBoolean(dgvSource["check", rowId].Value)) continue;
                checkedCount++;
                string result = import_row(rowId);
                // An empty result means the row was written, and a fixed success text is shown for
                // it. Any other result is shown as it is, as the reason for the failure.
                dgvSource["result", rowId].Value = result == string.Empty ? "สำเร็จ" : result;
                if (result == string.Empty)
                {
                    resultCount++;
                    dgvSource["check", rowId].Value = false;
                }
            }
            MessageBox.Show("การนำเข้ายอดคงเหลือสินค้า" + (resultCount == checkedCount ? "เสร็จสมบูรณ์" : "ไม่สมบูรณ์") + Environment.NewLine +
                "   - จำนวนรายการที่นำเข้าได้ = " + resultCount.ToString() + Environment.NewLine +
                "จากจำนวนทั้งสิ้น " + checkedCount.ToString() + " รายการ", "นำเข้ายอดคงเหลือสินค้า", MessageBoxButtons.OK,
                resultCount == checkedCount ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Posts one grid row. Returns an empty string when it was written, else the reason it was
        /// not.
        /// </summary>
        private string import_row(int rowId)
        {
            // Cells are read as the strings the loader put there. qty and amount are converted
            // with UTIL_Data.ToDecimal, so text that is not a number is handled by that converter.
            string itemCode = dgvSource["itemCode", rowId].Value.ToString();
            string locId = dgvSource["locId", rowId].Value.ToString();
            decimal qty = UTIL_Data.ToDecimal(dgvSource["qty", rowId].Value);
            // The amount is rounded to CurrencyDecimal places. With 2 places, for example, 10.456
            // becomes 10.46.
            decimal amount = Math.Round(UTIL_Data.ToDecimal(dgvSource["amount", rowId].Value), APP_Config.CurrencyDecimal);
            string mfgLotNo = dgvSource["mfgLotNo", rowId].Value.ToString();
            string expireDateText = dgvSource["expireDate", rowId].Value.ToString();
            DateTime expireDate = DateTime.MinValue;
            // These checks run before any connection is opened. A quantity of zero or less is
            // rejected, and an expiry date may be empty; otherwise it must parse exactly as
            // day/month/four-digit year.
            if (qty <= 0) return "จำนวนไม่ถูกต้อง";
            if (expireDateText != string.Empty && !DateTime.TryParseExact(expireDateText, "dd/MM/yyyy", APP_Config.ChristianCultureInfo, DateTimeStyles.None, out expireDate))
                return "วันหมดอายุไม่ถูกต้อง";

            string reason = string.Empty;
            // Each row gets its own connection and transaction, so a failure rolls back only that
            // row.
            NpgsqlConnection conn = NewDbConnection();
            conn.Open();
            NpgsqlTransaction trans = conn.BeginTransaction();
            try
            {
                DTO_Unit DTO_Unit = new DTO_Unit();
                DTO_Unit.Connection = conn;
                DTO_Unit.SetTransaction(trans);
                DTO_Item DTO_Item = new DTO_Item();
                DTO_Item.Connection = conn;
                DTO_Item.SetTransaction(trans);
                DTO_Location DTO_Location = new DTO_Location();
                DTO_Location.Connection = conn;
                DTO_Location.SetTransaction(trans);
                // The item, unit and location are checked in that order. Only the first one that
                // is missing is given as the reason.
                string unitId = DTO_Unit.GetUnitId(dgvSource["unitDesc", rowId].Value.ToString());
                if (!DTO_Item.ItemExists(itemCode)) reason = "ไม่พบรหัสสินค้าในฐานข้อมูล";
                else if (unitId == string.Empty) reason = "ไม่พบหน่วยนับในฐานข้อมูล";
                else if (!DTO_Location.IsDataExists("loc_id", locId)) reason = "ไม่พบรหัสที่เก็บในฐานข้อมูล";
                if (reason == string.Empty)
                {
                    VO_Item VO_Item = new VO_Item();
                    VO_Item.Connection = conn;
                    VO_Item.SetTransaction(trans);
                    DateTime transactionDateTime = DateTime.Now;
                    // A lot-controlled item gets a new adjust-type lot number, built from the same
                    // timestamp used for the transaction. Any other item gets no lot, and the lot
                    // details below are skipped for it.
                    string lotNo = DTO_Item.GetIsLotControl(itemCode) ? VO_Item.GetNewLotNo_AdjustType(itemCode, transactionDateTime) : string.Empty;
                    if (!VO_Item.SetTransactionItemInfo(itemCode, APP_Config.ShopOwnerCode, lotNo, unitId)) reason = "ไม่สามารถกำหนดข้อมูลสินค้าได้";
                    if (reason == string.Empty)
                    {
                        // The transaction time is set only after the item info was accepted, and
                        // it is the same moment used to build the lot number.
                        VO_Item.SetTransactionDateTime(transactionDateTime);
                        if (!VO_Item.TrAdjust(locId, qty, amount)) reason = "ไม่สามารถปรับยอดสินค้าได้";
                    }
                    // The manufacturer's lot number and the expiry date are written only on a
                    // newly made lot, and each only when its text is not empty.
                    if (reason == string.Empty && lotNo != string.Empty)
                    {
                        DTO_Lot DTO_Lot = new DTO_Lot();
                        DTO_Lot.Connection = conn;
                        DTO_Lot.SetTransaction(trans);
                        if (mfgLotNo != string.Empty) DTO_Lot.SetMfgLotNo(lotNo, mfgLotNo);
                        if (expireDateText != string.Empty) DTO_Lot.SetExpireDate(lotNo, expireDate);
                    }
                }
                // The transaction is committed only when no step set a reason. Otherwise the
                // adjustment and any lot changes made for this row are undone.
                if (reason == string.Empty) trans.Commit(); else trans.Rollback();
            }
            catch (Exception ex)
            {
                // The exception message becomes the reason shown in the row's result column.
                trans.Rollback();
                reason = ex.Message;
            }
            // The connection is closed on both the success and the failure path before the reason
            // is returned.
            conn.Close();
            return reason;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.Windows.Forms.DataGridView dgvSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbSourceCount;
        private System.Windows.Forms.Button btImport;
        private System.Windows.Forms.Button btClose;

        private void InitializeComponent()
        {
            this.dgvSource = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSourceCount = new System.Windows.Forms.Label();
            this.btImport = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSource
            // 
            this.dgvSource.AllowUserToAddRows = false;
            this.dgvSource.AllowUserToDeleteRows = false;
            this.dgvSource.Location = new System.Drawing.Point(12, 12);
            this.dgvSource.Name = "dgvSource";
            this.dgvSource.Size = new System.Drawing.Size(860, 400);
            this.dgvSource.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 428);
            this.label1.Name = "label1";
            this.label1.Text = "จำนวนรายการ";
            // 
            // lbSourceCount
            // 
            this.lbSourceCount.AutoSize = true;
            this.lbSourceCount.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbSourceCount.Location = new System.Drawing.Point(110, 428);
            this.lbSourceCount.Name = "lbSourceCount";
            this.lbSourceCount.Text = "-";
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete_small;
            this.btClose.Location = new System.Drawing.Point(651, 422);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(79, 31);
            this.btClose.TabIndex = 2;
            this.btClose.Text = "ปิด";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btImport
            // 
            this.btImport.Enabled = false;
            this.btImport.Image = global::BradeLix.Properties.Resources.ico_play;
            this.btImport.Location = new System.Drawing.Point(740, 422);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(132, 31);
            this.btImport.TabIndex = 1;
            this.btImport.Text = "นำเข้าข้อมูล";
            this.btImport.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btImport.UseVisualStyleBackColor = true;
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // form_ExcelImportStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 465);
            this.Controls.Add(this.dgvSource);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbSourceCount);
            this.Controls.Add(this.btImport);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_ExcelImportStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.form_ExcelImportStock_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
