/*
 * Loads generic drug names from one worksheet of an Excel workbook into the left grid (dgvSource)
 * and the names already stored in the database into the right grid (dgvDest), then pairs them by
 * name with letter case ignored. Paired rows point at each other through hidden columns: destIndex
 * on the source side, and sourceIndex plus matchDeg on the destination side. The user ticks which
 * imported rows to apply; checkCounter follows the ticks and enables the import button. Import
 * runs a database backup dialog first, and its completion event performs the inserts and updates.
 * On success the database list is reloaded and rematched, and GenericNameListChanged is raised.
 * Export writes the grid's names back into the workbook rows they came from.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BradeLix.Properties;

namespace BradeLix
{
  public class form_ExcelImportGenericNames : UI_FORM_BASE_DB
  {
    private IContainer components = (IContainer) null;
    /// <summary>
    /// Set by frmDbBackup_BackupCloseCompleted and read by import() once the modal backup dialog
    /// has returned.
    /// </summary>
    private bool importSuccess = false;
    /// <summary>
    /// Path given to the constructor; reload, export, the open-file button and the open-file checks
    /// all use this same path.
    /// </summary>
    private string importFileName = string.Empty;
    /// <summary>
    /// Number of ticked source rows. Reload resets it, the CellValueChanged handler adjusts it by
    /// one, and the select buttons set it outright. The import summary compares created plus
    /// updated counts against it.
    /// </summary>
    private int checkCounter = 0;
    private Label label2;
    private Label label1;
    private DataGridView dgvDest;
    private DataGridView dgvSource;
    private Button btReloadImportData;
    private Button btReloadDatabase;
    private Label lbSourceCount;
    private Label label14;
    private Label lbSourceIndex;
    private Label label12;
    private Label lbDestCount;
    private Label label15;
    private Label lbDestIndex;
    private Label label17;
    private Button btClose;
    private ToolTip toolTip1;
    private PictureBox pbxImport;
    private Button btSelectNoMatch;
    private Button btSelectMatch;
    private Button btSelectNone;
    private Button btSelectAll;
    private Button btSaveExcelFile;
    private ToolTip toolTip2;
    private PictureBox pbxTip;
    private Button btOpenImportFile;
    /// <summary>
    /// These three flags are cleared while code itself writes cells or moves the selection. The
    /// matching handlers then do not rerun matching, change checkCounter, or echo a selection back
    /// to the other grid.
    /// </summary>
    private bool SwitchOn_dgvSource_CellValueChanged = true;   //Event handle flag
    private bool SwitchOn_dgvSource_RowEnter = true;   //Event handle flag
    private bool SwitchOn_dgvDest_RowEnter = true;   //Event handle flag

    //Constructors
    public form_ExcelImportGenericNames(string importFileName)
    {
      this.InitializeComponent();
      this.importFileName = importFileName;
    }

    //Event Handlers ======================================================================
    private void form_ExcelImportGenericNames_Load(object sender, EventArgs e)
    {
      // Columns must exist before the reload methods address cells by column name, and both grids
      // must be filled before matching_all can pair them.
      this.build_dgvSource();
      this.build_dgvDest();
      this.reload_dgvSource(this.importFileName);
      this.reload_dgvDest();
      this.matching_all();
    }
    private void form_ExcelImportGenericNames_MouseDown(object sender, MouseEventArgs e)
    {
      // A left-button press anywhere on the form body releases mouse capture and sends a message
      // to the form's own window handle through SendMessage.
      if (e.Button == MouseButtons.Left)
      {
        UI_FORM_BASE.ReleaseCapture();
        UI_FORM_BASE.SendMessage(this.Handle, 161, 2, 0);
      }
    }
    private void test_btImport_enable()
    {
      // Import is enabled exactly when checkCounter is above zero, so it turns off after Select
      // None or after every tick is cleared.
      this.pbxImport.Enabled = (this.checkCounter > 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Column order matters: genName must be column index 1, because reload_dgvSource's duplicate
    /// check searches column 1 by index.
    /// </summary>
    private void build_dgvSource()
    {
      UTIL_DataGridViewHelper.SetDatagridViewStyleForImportExport(ref this.dgvSource);
      UTIL_DataGridViewHelper dataGridViewHelper = new UTIL_DataGridViewHelper();
      DataGridViewTextBoxColumn column1 = dataGridViewHelper.CreateDgvTextBoxColumn("seqNo", "", "ลำดับ");
      column1.ReadOnly = false;
      column1.FillWeight = 30f;
      DataGridViewTextBoxColumn column2 = dataGridViewHelper.CreateDgvTextBoxColumn("genName", "generic_name", "ชื่อสามัญทางยา");
      column2.ReadOnly = false;
      column2.FillWeight = 170f;
      DataGridViewCheckBoxColumn column3 = dataGridViewHelper.CreateDgvCheckBoxColumn("check", "", "เลือก");
      column3.ReadOnly = false;
      column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
      // Hidden destIndex holds the dgvDest row this source row is paired with, or -1 when it is
      // unpaired.
      DataGridViewTextBoxColumn column4 = dataGridViewHelper.CreateDgvTextBoxColumn("destIndex", "", "");
      column4.Visible = false;
      // Hidden worksheetRowIndex records which sheet row the name was read from, so export can
      // write it back to the same row.
      DataGridViewTextBoxColumn column5 = dataGridViewHelper.CreateDgvTextBoxColumn("worksheetRowIndex", "", "");
      column5.Visible = false;
      this.dgvSource.Columns.Add(column1);
      this.dgvSource.Columns.Add(column2);
      this.dgvSource.Columns.Add(column3);
      this.dgvSource.Columns.Add(column4);
      this.dgvSource.Columns.Add(column5);
    }
    private void reload_dgvSource(string fileName)
    {
      // Kept off for the whole reload, because adding rows and setting their check values would
      // otherwise rerun matching and change checkCounter once per row.
      this.SwitchOn_dgvSource_CellValueChanged = false;
      if (System.IO.File.Exists(fileName))
      {
        string worksheetName = "ชื่อสามัญทางยา";
        this.dgvSource.Rows.Clear();
        form_Progress formProgress = new form_Progress();
        // Sets the thread culture before Excel interop starts. The change is not undone when the
        // method returns.
        System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
        Microsoft.Office.Interop.Excel.Application application = null;
        Microsoft.Office.Interop.Excel.Workbook workbook = null;
        Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
        try
        {
          application = new Microsoft.Office.Interop.Excel.ApplicationClass();
          // The third argument opens the workbook read-only. Writing back is done separately by
          // export().
          workbook = application.Workbooks.Open(fileName, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
          if (UTIL_ExcelFile.ExistsWorksheet(workbook, worksheetName))
          {
            bool namesTrimmed = false;
            worksheet = (Microsoft.Office.Interop.Excel.Worksheet) workbook.Worksheets.get_Item(worksheetName);
            Microsoft.Office.Interop.Excel.Range usedRange = worksheet.UsedRange;
            int index = -1;
            // Data rows start at row 6, so the first five rows are never read. With 105 used rows,
            // rows 6 through 105 are read and the progress maximum is 105 - 5 = 100 steps.
            int worksheetRowIndex = 6;
            formProgress.Text = "กระบวนการอ่านข้อมูลรายชื่อสามัญทางยา";
            formProgress.ProgressMessage = "กำลังอ่านข้อมูลรายชื่อสามัญทางยาจากไฟล์...";
            formProgress.Value = 0;
            formProgress.Step = 1;
            formProgress.Maximum = usedRange.Rows.Count - 5;
            formProgress.Show();
            formProgress.Refresh();
            this.Refresh();
            string cellText = string.Empty;
            this.checkCounter = 0;
            while (worksheetRowIndex <= usedRange.Rows.Count)
            {
              // Reads column 2 through Value2. An empty cell yields null, which becomes an empty
              // string before trimming.
              cellText = (usedRange.Cells[worksheetRowIndex, 2] as Microsoft.Office.Interop.Excel.Range).Value2 == null ? string.Empty : (usedRange.Cells[worksheetRowIndex, 2] as Microsoft.Office.Interop.Excel.Range).Value2.ToString();
              string genName = cellText.Trim();
              // Records whether any name carried leading or trailing whitespace, so the user can
              // be offered the chance to save the trimmed names back.
              if (!namesTrimmed && genName != cellText)
                namesTrimmed = true;
              // Blank names are skipped, and so are names that Find already reports in column 1,
              // after trimming. For sheet rows "Aspirin", " Aspirin" and "" only one grid row is
              // added. The sheet row counter still advances for every skipped row.
              if (genName != string.Empty && UTIL_DataGridViewHelper.Find(ref this.dgvSource, 1, genName) < 0)
              {
                // Each new row starts ticked and unpaired. seqNo is the grid position plus one,
                // and checkCounter grows by one per added row.
                index = this.dgvSource.Rows.Add();
                this.dgvSource["seqNo", index].Value = (index + 1).ToString();
                this.dgvSource["genName", index].Value = genName;
                this.dgvSource["check", index].Value = true;
                this.dgvSource["destIndex", index].Value = -1;
                this.dgvSource["worksheetRowIndex", index].Value = worksheetRowIndex;
                ++this.checkCounter;
              }
              ++worksheetRowIndex;
              formProgress.PerformStep();
              // Repaints the progress form only every 100 rows.
              if (worksheetRowIndex % 100 == 0)
                formProgress.Refresh();
            }
            this.lbSourceCount.Text = this.dgvSource.Rows.Count.ToString();
            formProgress.Close();
            formProgress.Dispose();
            // If the file is currently open in Excel, the user is only warned. Otherwise export()
            // runs after a Yes answer, writing the trimmed names into column 2.
            if (namesTrimmed)
            {
              if (UTIL_ExcelFile.IsExcelFileOpen(this.importFileName))
                MessageBox.Show("มีการปรับแก้ข้อมูลโดยการตัดช่องว่างส่วนเกินออกจาก ชื่อสามัญทางยา โดยอัตโนมัติ แต่ไม่สามารถบันทึกการเปลี่ยนแปลงกลับลงไฟล์ได้ เนื่องจากไฟล์ " + this.importFileName + " ยังคงถูกเปิดใช้งานอยู่" + Environment.NewLine + Environment.NewLine + "หากต้องการให้บันทึกการเปลี่ยนแปลงกลับลงในไฟล์ จะต้องปิดไฟล์นี้เสียก่อน แล้วจึงคลิกปุ่ม 'บันทึกกลับลงไฟล์'", "บันทึกไฟล์นำเข้า", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
              else if (MessageBox.Show("มีการปรับแก้ข้อมูลโดยการตัดช่องว่างส่วนเกินออกจาก ชื่อสามัญทางยา โดยอัตโนมัติ โปรแกรมจะทำการบันทึกการเปลี่ยนแปลงกลับลงในไฟล์นำเข้า (" + this.importFileName + ")" + Environment.NewLine + Environment.NewLine + "ต้องการให้ทำการบันทึกการเปลี่ยนแปลงหรือไม่ ?", "บันทึกไฟล์นำเข้า", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                this.export();
            }
          }
          else
          {
            // The count label shows "-" when the expected worksheet is missing, and the grid is
            // left empty after the earlier Clear.
            this.lbSourceCount.Text = "-";
            MessageBox.Show("ไม่พบไฟล์เวอร์คชีท " + worksheetName + " ในไฟล์" + fileName + " !" + Environment.NewLine + "ไม่สามารถนำเข้ารายชื่อสามัญทางยาได้.", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          }
          // Runs only on the success path. On an exception the catch block closes the workbook
          // and quits Excel; the COM release is skipped.
          this.test_btImport_enable();
          workbook.Close(false, null, null);
          application.Quit();
          try
          {
            Marshal.ReleaseComObject(worksheet);
            Marshal.ReleaseComObject(workbook);
            Marshal.ReleaseComObject(application);
          }
          catch (ArgumentException) when (worksheet != null) { } // not a COM object
          finally
          {
            // Collects garbage after the COM references are released.
            GC.Collect();
          }
        }
        catch
        {
          // Closing the workbook and quitting Excel each sit in their own try, so a failure in one
          // still lets the other run.
          formProgress.Close();
          try { if (workbook != null) workbook.Close(false, null, null); } catch { }
          try { if (application != null) application.Quit(); } catch { }
          MessageBox.Show("พบข้อผิดพลาด ! ไม่สามารถนำเข้ารายชื่อสามัญทางยาได้.", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        finally
        {
          worksheet = null;
          workbook = null;
          application = null;
        }
      }
      else
      {
        MessageBox.Show("ไม่พบไฟล์ " + fileName + " !" + Environment.NewLine + "ไม่สามารถนำเข้ารายชื่อสามัญทางยาได้.", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      // Turned back on whether the file was found, read, or failed.
      this.SwitchOn_dgvSource_CellValueChanged = true;
    }
    private void build_dgvDest()
    {
      // Destination names are read-only. Edits happen only on the source side.
      UTIL_DataGridViewHelper.SetDatagridViewStyleForImportExport(ref this.dgvDest);
      UTIL_DataGridViewHelper dataGridViewHelper = new UTIL_DataGridViewHelper();
      DataGridViewTextBoxColumn column1 = dataGridViewHelper.CreateDgvTextBoxColumn("seqNo", "", "ลำดับ");
      column1.ReadOnly = true;
      column1.FillWeight = 30f;
      DataGridViewTextBoxColumn column2 = dataGridViewHelper.CreateDgvTextBoxColumn("genName", "generic_name", "ชื่อสามัญทางยา");
      column2.ReadOnly = true;
      column2.FillWeight = 170f;
      // Hidden sourceIndex holds the index of a source row paired with this database row, or -1.
      DataGridViewTextBoxColumn column3 = dataGridViewHelper.CreateDgvTextBoxColumn("sourceIndex", "", "");
      column3.ReadOnly = false;
      column3.Visible = false;
      // Hidden matchDeg counts how many source rows currently point at this database row. It is
      // not set here; each caller shown follows reload_dgvDest with matching_all, which zeroes it.
      DataGridViewTextBoxColumn column4 = dataGridViewHelper.CreateDgvTextBoxColumn("matchDeg", "", "");
      column4.Visible = false;
      this.dgvDest.Columns.Add(column1);
      this.dgvDest.Columns.Add(column2);
      this.dgvDest.Columns.Add(column3);
      this.dgvDest.Columns.Add(column4);
    }
    private void reload_dgvDest()
    {
      // Clearing the grid invalidates every stored destIndex, which is why a rematch has to
      // follow.
      this.dgvDest.Rows.Clear();
      DTO_GenName dtoGenName = new DTO_GenName();
      dtoGenName.Connection = NewDbConnection();
      dtoGenName.dbOpen();
      DataTable dataTable = dtoGenName.GetDataTable(new string[1] { "generic_name" }, "", new string[1] { "UPPER(generic_name)" });
      if (dataTable.Rows.Count > 0)
      {
        int index = -1;
        for (int row = 0; row < dataTable.Rows.Count; ++row)
        {
          index = this.dgvDest.Rows.Add();
          this.dgvDest["seqNo", index].Value = (index + 1).ToString();
          this.dgvDest["genName", index].Value = dataTable.Rows[row]["generic_name"].ToString();
          this.dgvDest["sourceIndex", index].Value = -1;
        }
      }
      dtoGenName.dbClose();
      this.lbDestCount.Text = this.dgvDest.Rows.Count.ToString();
    }
    /// <summary>
    /// Returns the first source row whose name equals the given database row's name after
    /// upper-casing and removing all whitespace, or -1 when none does. For example "Para cetamol"
    /// matches "PARACETAMOL". A database row whose name is empty never matches.
    /// </summary>
    private int find_source_row_matching(int destRowIndex)
    {
      int sourceRowIndex = -1;
      string destName = string.Empty;
      if (this.dgvDest["genName", destRowIndex].Value != null)
        destName = this.dgvDest["genName", destRowIndex].Value.ToString().ToUpper();
      string destNameNoSpace = Regex.Replace(destName, "\\s", "");
      for (int rowIndex = 0; rowIndex < this.dgvSource.Rows.Count; ++rowIndex)
      {
        string sourceName = string.Empty;
        if (this.dgvSource["genName", rowIndex].Value != null)
          sourceName = this.dgvSource["genName", rowIndex].Value.ToString().ToUpper();
        string sourceNameNoSpace = Regex.Replace(sourceName, "\\s", "");
        if (destNameNoSpace != string.Empty && sourceNameNoSpace == destNameNoSpace)
          sourceRowIndex = rowIndex;
        // Stops at the first hit, so the lowest source row index wins.
        if (sourceRowIndex > -1)
          break;
      }
      return sourceRowIndex;
    }
    /// <summary>
    /// Pairs one source row with the first database row whose name is equal ignoring case, and
    /// returns whether a pair was found. If none is found and the row had been paired before, that
    /// old pairing is undone.
    /// </summary>
    private bool matching_row(int dgvSourceRowIndex)
    {
      this.SwitchOn_dgvSource_CellValueChanged = false;
      bool matched = false;
      string sourceName = string.Empty;
      if (this.dgvSource["genName", dgvSourceRowIndex].Value != null)
        sourceName = this.dgvSource["genName", dgvSourceRowIndex].Value.ToString();
      for (int index = 0; index < this.dgvDest.Rows.Count; ++index)
      {
        string destName = string.Empty;
        if (this.dgvDest["genName", index].Value != null)
          destName = this.dgvDest["genName", index].Value.ToString();
        // The comparison ignores case but not spaces. "aspirin" pairs with "Aspirin", while "as
        // pirin" does not.
        if (destName.ToUpper() == sourceName.ToUpper())
        {
          // A missing matchDeg is read through UTIL_Data.ToInt32 before the increment, so the
          // count grows by one per source row that pairs here.
          int matchDeg = UTIL_Data.ToInt32(this.dgvDest["matchDeg", index].Value);
          this.dgvSource["destIndex", dgvSourceRowIndex].Value = index.ToString();
          UTIL_ImportExport.set_dgvSource_match_row_format(ref this.dgvSource, dgvSourceRowIndex);
          this.dgvDest["matchDeg", index].Value = matchDeg + 1;
          // When several source rows pair with one database row, sourceIndex keeps the last one.
          // For example, source rows "Aspirin" (row 2) and "ASPIRIN" (row 7) both pair with
          // database row 3, giving matchDeg 2 and sourceIndex 7.
          this.dgvDest["sourceIndex", index].Value = dgvSourceRowIndex.ToString();
          UTIL_ImportExport.set_dgvDest_match_row_format(ref this.dgvDest, index);
          // Names that are equal only when case is ignored are shown in red on both sides, so the
          // user sees the case difference that an import would write.
          if (destName != sourceName)
          {
            this.dgvSource["genName", dgvSourceRowIndex].Style.ForeColor = Color.Red;
            this.dgvDest["genName", index].Style.ForeColor = Color.Red;
          }
          matched = true;
          break;
        }
      }
      // Reached after an edited name no longer equals any database name. The earlier pairing is
      // taken from this row's destIndex.
      if (!matched && UTIL_Data.ToInt32(this.dgvSource["destIndex", dgvSourceRowIndex].Value) > -1)
      {
        int destIndex = UTIL_Data.ToInt32(this.dgvSource["destIndex", dgvSourceRowIndex].Value);
        int remainingMatchDeg = UTIL_Data.ToInt32(this.dgvDest["matchDeg", destIndex].Value) - 1;
        this.dgvSource["destIndex", dgvSourceRowIndex].Value = -1;
        this.dgvDest["matchDeg", destIndex].Value = remainingMatchDeg;
        // Other source rows still point here. In the example above, editing row 7 to "Asprin"
        // leaves matchDeg 1, and the whitespace-insensitive search makes row 2 the new
        // sourceIndex. If that search finds nothing, the database row is fully unpaired.
        if (remainingMatchDeg > 0)
        {
          int sourceRowIndex = this.find_source_row_matching(destIndex);
          if (sourceRowIndex > -1)
          {
            this.dgvDest["sourceIndex", destIndex].Value = sourceRowIndex;
          }
          else
          {
            this.dgvDest["sourceIndex", destIndex].Value = -1;
            this.dgvDest["matchDeg", destIndex].Value = 0;
          }
        }
        else
        {
          this.dgvDest["sourceIndex", destIndex].Value = -1;
          // Highlighting is cleared only when no other source row still points at this database
          // row.
          UTIL_ImportExport.clear_dgvSource_match_row_format(ref this.dgvSource, dgvSourceRowIndex);
          UTIL_ImportExport.clear_dgvDest_match_row_format(ref this.dgvDest, destIndex);
        }
      }
      this.SwitchOn_dgvSource_CellValueChanged = true;
      return matched;
    }
    /// <summary>
    /// Rebuilds every pairing from scratch. It first zeroes every matchDeg and sourceIndex and sets
    /// every destIndex to -1, clearing highlights on both sides, and then runs matching_row on each
    /// source row in order. The counts therefore start from zero rather than adding to old values.
    /// </summary>
    private void matching_all()
    {
      form_Progress formProgress = new form_Progress();
      formProgress.Text = "กระบวนการจับคู่ชื่อสามัญทางยา";
      formProgress.ProgressMessage = "กำลังจับคู่ชื่อสามัญทางยาที่นำเข้ากับที่มีอยู่แล้วในฐานข้อมูล...";
      formProgress.Value = 0;
      formProgress.Step = 1;
      formProgress.Maximum = this.dgvSource.Rows.Count;
      formProgress.Show();
      formProgress.Refresh();
      this.Refresh();
      for (int index = 0; index < this.dgvDest.Rows.Count; ++index)
      {
        this.dgvDest["matchDeg", index].Value = 0;
        this.dgvDest["sourceIndex", index].Value = -1;
        UTIL_ImportExport.clear_dgvDest_match_row_format(ref this.dgvDest, index);
      }
      for (int index = 0; index < this.dgvSource.Rows.Count; ++index)
      {
        this.dgvSource["destIndex", index].Value = -1;
        UTIL_ImportExport.clear_dgvSource_match_row_format(ref this.dgvSource, index);
      }
      for (int dgvSourceRowIndex = 0; dgvSourceRowIndex < this.dgvSource.Rows.Count; ++dgvSourceRowIndex)
      {
        this.matching_row(dgvSourceRowIndex);
        formProgress.PerformStep();
        if (dgvSourceRowIndex % 100 == 0)
          formProgress.Refresh();
      }
      formProgress.Close();
      formProgress.Dispose();
    }
    /// <summary>
    /// Selects and scrolls to the database row paired with the given source row, and returns false
    /// when the row is unpaired. dgvDest's RowEnter handling is switched off meanwhile, so moving
    /// there does not jump back to findSourceRow.
    /// </summary>
    private bool findDestRow(int dgvSourceRowIndex)
    {
      bool found = false;
      if (this.dgvSource["destIndex", dgvSourceRowIndex].Value != null && UTIL_Data.ToInt32(this.dgvSource["destIndex", dgvSourceRowIndex].Value) > -1)
      {
        this.SwitchOn_dgvDest_RowEnter = false;
        found = true;
        int destIndex = UTIL_Data.ToInt32(this.dgvSource["destIndex", dgvSourceRowIndex].Value);
        this.dgvDest.Rows[destIndex].Selected = true;
        this.dgvDest[0, destIndex].Selected = true;
        this.dgvDest.FirstDisplayedCell = this.dgvDest[0, destIndex];
        this.SwitchOn_dgvDest_RowEnter = true;
      }
      return found;
    }
    /// <summary>
    /// Mirror of findDestRow: moves dgvSource to the source row stored in the database row's
    /// sourceIndex, with dgvSource's RowEnter handling switched off so the two grids do not chase
    /// each other.
    /// </summary>
    private bool findSourceRow(int dgvDestRowIndex)
    {
      bool found = false;
      if (this.dgvDest["sourceIndex", dgvDestRowIndex].Value != null && UTIL_Data.ToInt32(this.dgvDest["sourceIndex", dgvDestRowIndex].Value) > -1)
      {
        this.SwitchOn_dgvSource_RowEnter = false;
        found = true;
        int sourceIndex = UTIL_Data.ToInt32(this.dgvDest["sourceIndex", dgvDestRowIndex].Value);
        this.dgvSource.Rows[sourceIndex].Selected = true;
        this.dgvSource[0, sourceIndex].Selected = true;
        this.dgvSource.FirstDisplayedCell = this.dgvSource[0, sourceIndex];
        this.SwitchOn_dgvSource_RowEnter = true;
      }
      return found;
    }

    /// <summary>
    /// Reads the auto-backup directory from system config and a fresh backup file name, then shows
    /// the backup dialog modally. The actual writes happen in frmDbBackup_BackupCloseCompleted,
    /// raised through BackupCloseCompleted. The return value is whatever that handler left in
    /// importSuccess.
    /// </summary>
    private bool import()
    {
      DTO_Sys_Config dtoSysConfig = new DTO_Sys_Config();
      dtoSysConfig.Connection = NewDbConnection();
      dtoSysConfig.dbOpen();
      string directoryString = UTIL_Database.DirectoryStringDecode(dtoSysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupDirectory));
      string databaseBackupFileName = UTIL_Database.GetNewDatabaseBackupFileName();
      dtoSysConfig.dbClose();
      form_BackupProcess formBackupProcess = new form_BackupProcess();
      formBackupProcess.BackupCloseCompleted += new BackupCloseCompletedHandler(this.frmDbBackup_BackupCloseCompleted);
      formBackupProcess.DbAction = DatabaseAction.Backup;
      formBackupProcess.BackupDirectory = directoryString;
      formBackupProcess.BackupFileName = databaseBackupFileName;
      formBackupProcess.ShowDialog();
      formBackupProcess.Dispose();
      return this.importSuccess;
    }
    /// <summary>
    /// Applies every ticked source row to the database. A paired row updates the database record
    /// that has the paired name, and an unpaired row is inserted with creator and dates. An
    /// exception on one row is swallowed, so that row is simply not counted and the loop continues.
    /// </summary>
    private void frmDbBackup_BackupCloseCompleted()
    {
      this.importSuccess = false;
      int createdCount = 0;
      int updatedCount = 0;
      form_Progress formProgress = new form_Progress();
      formProgress.Text = "กระบวนการนำเข้ารายชื่อสามัญทางยา";
      formProgress.ProgressMessage = "กำลังนำเข้าข้อมูลชื่อสามัญทางยา...";
      formProgress.Value = 0;
      formProgress.Step = 1;
      // The progress maximum is checkCounter because PerformStep runs only for ticked rows.
      formProgress.Maximum = this.checkCounter;
      formProgress.Show();
      formProgress.Refresh();
      this.Refresh();
      DTO_GenName dtoGenName = new DTO_GenName();
      dtoGenName.Connection = NewDbConnection();
      dtoGenName.dbOpen();
      for (int rowIndex = 0; rowIndex < this.dgvSource.Rows.Count; ++rowIndex)
      {
        if (UTIL_Data.ToBoolean(this.dgvSource["check", rowIndex].Value))
        {
          try
          {
            // destIndex is read as it stood after the last matching, so edits made since then that
            // changed pairing are reflected only through matching_row's updates.
            int destIndex = UTIL_Data.ToInt32(this.dgvSource["destIndex", rowIndex].Value);
            string sourceName = string.Empty;
            if (this.dgvSource["genName", rowIndex] != null)
              sourceName = this.dgvSource["genName", rowIndex].Value.ToString();
            dtoGenName.ClearValues();
            if (destIndex > -1)
            {
              string destName = string.Empty;
              if (this.dgvDest["genName", destIndex] != null)
                destName = this.dgvDest["genName", destIndex].Value.ToString();
              // The update runs only if the names differ, letter case included. A matched row is
              // counted as updated whether or not it was written.
              if (destName != sourceName)
              {
                dtoGenName.SetValue("generic_name", sourceName);
                dtoGenName.SetValue("last_date", DateTime.Now);
                // Single quotes in the old name are doubled for the SQL literal. For example,
                // Children's becomes 'Children''s'.
                dtoGenName.Update("generic_name='" + destName.Replace("'", "''") + "'");
              }
              ++updatedCount;
            }
            else
            {
              dtoGenName.SetValue("generic_name", sourceName);
              dtoGenName.SetValue("create_by", APP_Config.UserId);
              dtoGenName.SetValue("create_date", DateTime.Now);
              dtoGenName.SetValue("last_date", DateTime.Now);
              // A new row is counted only when Insert returns more than zero.
              if (dtoGenName.Insert() > 0)
                ++createdCount;
            }
          }
          catch
          {
          }
          formProgress.PerformStep();
          if (rowIndex % 100 == 0)
            formProgress.Refresh();
        }
      }
      dtoGenName.dbClose();
      formProgress.Close();
      formProgress.Dispose();
      string message;
      // With 10 ticked rows, 6 created and 4 updated gives full success. 6 created and 3 updated
      // gives partial success, and 0 in total gives failure. Full and partial success both set
      // importSuccess, which lets pbxImport_Click refresh the grids.
      if (createdCount + updatedCount == this.checkCounter)
      {
        message = "การนำเข้ารายชื่อสามัญทางยาเสร็จสมบูรณ์" + Environment.NewLine + "   - จำนวนรายการสร้างใหม่ = " + createdCount.ToString() + Environment.NewLine + "   - จำนวนรายการปรับปรุง  = " + updatedCount.ToString() + Environment.NewLine + "จากจำนวนที่เลือกไว้ทั้งสิ้น " + this.checkCounter.ToString() + " รายการ";
        this.importSuccess = true;
      }
      else if (createdCount + updatedCount == 0)
      {
        message = "การนำเข้ารายชื่อสามัญทางยาล้มเหลว !";
      }
      else
      {
        message = "การนำเข้ารายชื่อสามัญทางยาสำเร็จบางส่วน" + Environment.NewLine + "   - จำนวนรายการสร้างใหม่ = " + createdCount.ToString() + Environment.NewLine + "   - จำนวนรายการปรับปรุง  = " + updatedCount.ToString() + Environment.NewLine + "จากจำนวนที่เลือกไว้ทั้งสิ้น " + this.checkCounter.ToString() + " รายการ";
        this.importSuccess = true;
      }
      MessageBox.Show(message, "นำเข้ารายชื่อสามัญทางยา", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    /// <summary>
    /// Opens the workbook for writing and puts each source row's current name into column 2 of the
    /// sheet row it was read from, then saves, closes and releases Excel. Sheet rows that were
    /// skipped as blank or duplicate are left untouched. Callers shown here ignore the returned
    /// value.
    /// </summary>
    private bool export()
    {
      bool result = false;
      string message = string.Empty;
      bool fileExists = System.IO.File.Exists(this.importFileName);
      string worksheetName = "ชื่อสามัญทางยา";
      if (fileExists)
      {
        System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
        Microsoft.Office.Interop.Excel.Application application = null;
        Microsoft.Office.Interop.Excel.Workbook workbook = null;
        Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
        object missing = System.Reflection.Missing.Value;
        try
        {
          application = new Microsoft.Office.Interop.Excel.ApplicationClass();
          // The third argument opens the workbook writable, unlike the read in reload_dgvSource.
          workbook = application.Workbooks.Open(this.importFileName, 0, false, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", true, false, 0, true, 1, 0);
          worksheet = (Microsoft.Office.Interop.Excel.Worksheet) workbook.Worksheets.get_Item(worksheetName);
          form_Progress formProgress = new form_Progress();
          formProgress.Text = "กระบวนการส่งออกชื่อสามัญทางยา";
          formProgress.ProgressMessage = "กำลังส่งออกข้อมูล...";
          formProgress.Value = 0;
          formProgress.Step = 1;
          formProgress.Maximum = this.dgvSource.Rows.Count;
          formProgress.Show();
          formProgress.Refresh();
          this.Refresh();
          for (int index = 0; index < this.dgvSource.Rows.Count; ++index)
          {
            int worksheetRowIndex = UTIL_Data.ToInt32(this.dgvSource["worksheetRowIndex", index].Value);
            // Writes grid values, including trimmed names and the user's F2 edits, to the sheet
            // through worksheet.Cells.
            worksheet.Cells[worksheetRowIndex, 2] = this.dgvSource["genName", index].Value.ToString();
            formProgress.PerformStep();
            if (index % 100 == 0)
              formProgress.Refresh();
          }
          workbook.Save();
          workbook.Close(true, missing, missing);
          application.Quit();
          try
          {
            Marshal.ReleaseComObject(worksheet);
            Marshal.ReleaseComObject(workbook);
            Marshal.ReleaseComObject(application);
          }
          catch (ArgumentException) { } // not a COM object
          finally
          {
            GC.Collect();
          }
          formProgress.Close();
          formProgress.Dispose();
          message = "การปรับปรุงข้อมูลรายชื่อสามัญทางยาในไฟล์นำเข้า" + Environment.NewLine + "(" + this.importFileName + ")" + Environment.NewLine + "เสร็จสมบูรณ์";
          MessageBox.Show(message, "ส่งออกชื่อสามัญทางยา", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
          // On failure the workbook is closed without saving, so a partially written sheet is not
          // kept.
          try { if (workbook != null) workbook.Close(false, missing, missing); } catch { }
          try { if (application != null) application.Quit(); } catch { }
          message = "การปรับปรุงข้อมูลรายชื่อสามัญทางยาในไฟล์นำเข้า" + Environment.NewLine + "(" + this.importFileName + ")" + Environment.NewLine + "ล้มเหลว !!" + Environment.NewLine + "[" + ex.Message + "]";
          MessageBox.Show(message, "ส่งออกชื่อสามัญทางยา", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        finally
        {
          worksheet = null;
          workbook = null;
          application = null;
        }
      }
      else
      {
        MessageBox.Show("ไม่พบไฟล์ " + this.importFileName + " ไม่สามารถปรับปรุงข้อมูลลงไฟล์ได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      return result;
    }

    //Fired Actions
    private void btReloadImportData_Click(object sender, EventArgs e)
    {
      // Rereads the file and then rematches, since every destIndex of the new rows starts at -1.
      this.reload_dgvSource(this.importFileName);
      this.matching_all();
    }
    private void btReloadDatabase_Click(object sender, EventArgs e)
    {
      this.reload_dgvDest();
      this.matching_all();
    }
    private void dgvSource_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      // Ignored while code is filling or bulk-ticking rows, so only user edits reach the logic
      // below.
      if (this.SwitchOn_dgvSource_CellValueChanged)
      {
        string name = this.dgvSource.Columns[e.ColumnIndex].Name;
        // Editing a name re-pairs just that row, and the handler returns before the tick logic
        // because the column is not "check".
        if (name == "genNameId" || name == "genName")
          this.matching_row(e.RowIndex);
        if (!(name == "check"))
          return;
        // Each tick or untick moves checkCounter by one and re-evaluates whether import is
        // enabled.
        if (UTIL_Data.ToBoolean(this.dgvSource["check", e.RowIndex].Value))
          ++this.checkCounter;
        else
          --this.checkCounter;
        this.test_btImport_enable();
      }
    }
    private void dgvSource_RowEnter(object sender, DataGridViewCellEventArgs e)
    {
      // The position label updates even when syncing is suppressed, so it follows programmatic
      // moves too.
      this.lbSourceIndex.Text = (e.RowIndex + 1).ToString();
      if (!this.SwitchOn_dgvSource_RowEnter)
        return;
      this.findDestRow(e.RowIndex);
    }
    private void dgvDest_RowEnter(object sender, DataGridViewCellEventArgs e)
    {
      this.lbDestIndex.Text = (e.RowIndex + 1).ToString();
      if (!this.SwitchOn_dgvDest_RowEnter)
        return;
      this.findSourceRow(e.RowIndex);
    }
    private void pbxImport_MouseHover(object sender, EventArgs e)
    {
      // The import picture swaps between normal, hover and pressed images. Both MouseUp and
      // MouseLeave restore the normal image.
      this.pbxImport.Image = (Image) Resources.bt_arrow04_right_up;
    }
    private void pbxImport_MouseDown(object sender, MouseEventArgs e)
    {
      this.pbxImport.Image = (Image) Resources.bt_arrow04_right_dn;
    }
    private void pbxImport_MouseUp(object sender, MouseEventArgs e)
    {
      this.pbxImport.Image = (Image) Resources.bt_arrow04_right;
    }
    private void pbxImport_MouseLeave(object sender, EventArgs e)
    {
      this.pbxImport.Image = (Image) Resources.bt_arrow04_right;
    }
    private void btClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }
    private void btSelectAll_Click(object sender, EventArgs e)
    {
      // The per-cell handler is off so the loop does not count each tick. The counter is set
      // directly to the row count instead.
      this.SwitchOn_dgvSource_CellValueChanged = false;
      for (int index = 0; index < this.dgvSource.Rows.Count; ++index)
        this.dgvSource["check", index].Value = true;
      this.checkCounter = this.dgvSource.Rows.Count;
      this.test_btImport_enable();
      this.SwitchOn_dgvSource_CellValueChanged = true;
    }
    private void btSelectNone_Click(object sender, EventArgs e)
    {
      this.SwitchOn_dgvSource_CellValueChanged = false;
      for (int index = 0; index < this.dgvSource.Rows.Count; ++index)
        this.dgvSource["check", index].Value = false;
      this.checkCounter = 0;
      this.test_btImport_enable();
      this.SwitchOn_dgvSource_CellValueChanged = true;
    }
    /// <summary>
    /// Ticks exactly the rows paired with a database name and recounts checkCounter from them.
    /// Select No Match below does the reverse.
    /// </summary>
    private void btSelectMatch_Click(object sender, EventArgs e)
    {
      this.SwitchOn_dgvSource_CellValueChanged = false;
      this.checkCounter = 0;
      for (int index = 0; index < this.dgvSource.Rows.Count; ++index)
      {
        if (UTIL_Data.ToInt32(this.dgvSource["destIndex", index].Value) > -1)
        {
          this.dgvSource["check", index].Value = true;
          ++this.checkCounter;
        }
        else
          this.dgvSource["check", index].Value = false;
      }
      this.test_btImport_enable();
      this.SwitchOn_dgvSource_CellValueChanged = true;
    }
    private void btSelectNoMatch_Click(object sender, EventArgs e)
    {
      this.SwitchOn_dgvSource_CellValueChanged = false;
      this.checkCounter = 0;
      for (int index = 0; index < this.dgvSource.Rows.Count; ++index)
      {
        if (UTIL_Data.ToInt32(this.dgvSource["destIndex", index].Value) > -1)
          this.dgvSource["check", index].Value = false;
        else
        {
          this.dgvSource["check", index].Value = true;
          ++this.checkCounter;
        }
      }
      this.test_btImport_enable();
      this.SwitchOn_dgvSource_CellValueChanged = true;
    }
    private void pbxImport_Click(object sender, EventArgs e)
    {
      // The confirmation defaults to No. The refresh below runs only when the user answers Yes and
      // import() reports success.
      if (MessageBox.Show("โปรแกรมจะทำการนำเข้ารายชื่อสามัญทางยาจำนวน " + this.checkCounter.ToString() + " รายการ" + Environment.NewLine + "ต้องการให้ดำเนินการต่อหรือไม่ ?", "นำเข้ารายชื่อสามัญทางยา", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes || !this.import())
        return;
      // After a successful import the database is vacuumed and the database list reloaded and
      // rematched, so updated and new names appear paired. Listeners are then told the name list
      // changed.
      new UTIL_System().DatabaseVacuum();
      this.reload_dgvDest();
      this.matching_all();
      if (this.GenericNameListChanged != null)
        this.GenericNameListChanged();
    }
    private void btSaveExcelFile_Click(object sender, EventArgs e)
    {
      // Writing back needs the file closed in Excel, so an open file only produces a warning.
      if (UTIL_ExcelFile.IsExcelFileOpen(this.importFileName))
        MessageBox.Show("ไฟล์ " + this.importFileName + " ยังถูกเปิดใช้งานอยู่ หากต้องการให้บันทึกการเปลี่ยนแปลงกลับลงในไฟล์ จะต้องปิดไฟล์นี้เสียก่อน แล้วจึงคลิกปุ่ม 'บันทึกกลับลงไฟล์' อีกครั้ง", "บันทึกไฟล์นำเข้า", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
      else if (MessageBox.Show("โปรแกรมจะทำการบันทึกการเปลี่ยนแปลงกลับลงในไฟล์นำเข้า (" + this.importFileName + ")" + Environment.NewLine + "ต้องการให้ทำการบันทึกการเปลี่ยนแปลงหรือไม่ ?", "บันทึกไฟล์นำเข้า", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
        this.export();
    }
    private void dgvSource_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      if (!(this.dgvSource.Columns[e.ColumnIndex].Name == "check"))
        return;
      // Commits the checkbox edit on click, so CellValueChanged fires immediately instead of
      // waiting for the cell to lose focus.
      this.dgvSource.CommitEdit(DataGridViewDataErrorContexts.Commit);
    }
    private void btOpenImportFile_Click(object sender, EventArgs e)
    {
      UTIL_File.OpenFile(this.importFileName);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The import picture box starts disabled until a load ticks at least one row,
    /// and every grid, button and form event handler is wired here.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (form_ExcelImportGenericNames));
      this.label2 = new Label();
      this.label1 = new Label();
      this.dgvDest = new DataGridView();
      this.dgvSource = new DataGridView();
      this.btReloadImportData = new Button();
      this.btReloadDatabase = new Button();
      this.lbSourceCount = new Label();
      this.label14 = new Label();
      this.lbSourceIndex = new Label();
      this.label12 = new Label();
      this.lbDestCount = new Label();
      this.label15 = new Label();
      this.lbDestIndex = new Label();
      this.label17 = new Label();
      this.btClose = new Button();
      this.toolTip1 = new ToolTip(this.components);
      this.pbxImport = new PictureBox();
      this.btSelectNoMatch = new Button();
      this.btSelectMatch = new Button();
      this.btSelectNone = new Button();
      this.btSelectAll = new Button();
      this.btSaveExcelFile = new Button();
      this.toolTip2 = new ToolTip(this.components);
      this.pbxTip = new PictureBox();
      this.btOpenImportFile = new Button();
      ((ISupportInitialize) this.dgvDest).BeginInit();
      ((ISupportInitialize) this.dgvSource).BeginInit();
      ((ISupportInitialize) this.pbxImport).BeginInit();
      ((ISupportInitialize) this.pbxTip).BeginInit();
      this.SuspendLayout();
      this.label2.BackColor = Color.Transparent;
      this.label2.FlatStyle = FlatStyle.Flat;
      this.label2.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 222);
      this.label2.ForeColor = Color.White;
      this.label2.Image = (Image) resources.GetObject("label2.Image");
      this.label2.Location = new Point(530, 48);
      this.label2.Name = "label2";
      this.label2.Size = new Size(402, 29);
      this.label2.TabIndex = 2;
      this.label2.Text = "รายชื่อสามัญทางยาที่มีอยู่ในฐานข้อมูล";
      this.label2.TextAlign = ContentAlignment.MiddleCenter;
      this.label1.BackColor = Color.Transparent;
      this.label1.FlatStyle = FlatStyle.Flat;
      this.label1.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 222);
      this.label1.ForeColor = Color.Yellow;
      this.label1.Image = (Image) resources.GetObject("label1.Image");
      this.label1.Location = new Point(24, 48);
      this.label1.Name = "label1";
      this.label1.Size = new Size(438, 29);
      this.label1.TabIndex = 0;
      this.label1.Text = "รายชื่อสามัญทางยาจากไฟล์นำเข้า";
      this.label1.TextAlign = ContentAlignment.MiddleCenter;
      this.dgvDest.BackgroundColor = Color.FloralWhite;
      this.dgvDest.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvDest.Location = new Point(530, 75);
      this.dgvDest.MultiSelect = false;
      this.dgvDest.Name = "dgvDest";
      this.dgvDest.RowTemplate.Height = 24;
      this.dgvDest.Size = new Size(402, 463);
      this.dgvDest.TabIndex = 3;
      this.dgvDest.RowEnter += new DataGridViewCellEventHandler(this.dgvDest_RowEnter);
      this.dgvSource.BackgroundColor = Color.FloralWhite;
      this.dgvSource.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvSource.Location = new Point(24, 75);
      this.dgvSource.MultiSelect = false;
      this.dgvSource.Name = "dgvSource";
      this.dgvSource.RowTemplate.Height = 24;
      this.dgvSource.Size = new Size(438, 463);
      this.dgvSource.TabIndex = 1;
      this.dgvSource.CellValueChanged += new DataGridViewCellEventHandler(this.dgvSource_CellValueChanged);
      this.dgvSource.RowEnter += new DataGridViewCellEventHandler(this.dgvSource_RowEnter);
      this.dgvSource.CellContentClick += new DataGridViewCellEventHandler(this.dgvSource_CellContentClick);
      this.btReloadImportData.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 222);
      this.btReloadImportData.Image = (Image) resources.GetObject("btReloadImportData.Image");
      this.btReloadImportData.ImageAlign = ContentAlignment.MiddleRight;
      this.btReloadImportData.Location = new Point(24, 568);
      this.btReloadImportData.Name = "btReloadImportData";
      this.btReloadImportData.Size = new Size(82, 31);
      this.btReloadImportData.TabIndex = 12;
      this.btReloadImportData.Text = "Reload";
      this.btReloadImportData.TextAlign = ContentAlignment.MiddleLeft;
      this.btReloadImportData.TextImageRelation = TextImageRelation.ImageBeforeText;
      this.toolTip1.SetToolTip((Control) this.btReloadImportData, "อ่านข้อมูลซ้ำจากไฟล์เอกเซลที่ต้องการนำเข้า");
      this.btReloadImportData.UseVisualStyleBackColor = true;
      this.btReloadImportData.Click += new EventHandler(this.btReloadImportData_Click);
      this.btReloadDatabase.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 222);
      this.btReloadDatabase.Image = (Image) resources.GetObject("btReloadDatabase.Image");
      this.btReloadDatabase.ImageAlign = ContentAlignment.MiddleRight;
      this.btReloadDatabase.Location = new Point(530, 568);
      this.btReloadDatabase.Name = "btReloadDatabase";
      this.btReloadDatabase.Size = new Size(82, 31);
      this.btReloadDatabase.TabIndex = 15;
      this.btReloadDatabase.Text = "Reload";
      this.btReloadDatabase.TextAlign = ContentAlignment.MiddleLeft;
      this.btReloadDatabase.TextImageRelation = TextImageRelation.ImageBeforeText;
      this.toolTip1.SetToolTip((Control) this.btReloadDatabase, "อ่านข้อมูลซ้ำจากฐานข้อมูล");
      this.btReloadDatabase.UseVisualStyleBackColor = true;
      this.btReloadDatabase.Click += new EventHandler(this.btReloadDatabase_Click);
      this.lbSourceCount.AutoSize = true;
      this.lbSourceCount.BackColor = Color.Transparent;
      this.lbSourceCount.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
      this.lbSourceCount.ForeColor = Color.Black;
      this.lbSourceCount.Location = new Point(135, 543);
      this.lbSourceCount.Name = "lbSourceCount";
      this.lbSourceCount.Size = new Size(0, 16);
      this.lbSourceCount.TabIndex = 7;
      this.label14.AutoSize = true;
      this.label14.BackColor = Color.Transparent;
      this.label14.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
      this.label14.ForeColor = Color.Black;
      this.label14.Location = new Point(118, 543);
      this.label14.Name = "label14";
      this.label14.Size = new Size(16, 16);
      this.label14.TabIndex = 6;
      this.label14.Text = "/";
      this.lbSourceIndex.BackColor = Color.Transparent;
      this.lbSourceIndex.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
      this.lbSourceIndex.ForeColor = Color.Black;
      this.lbSourceIndex.Location = new Point(84, 543);
      this.lbSourceIndex.Name = "lbSourceIndex";
      this.lbSourceIndex.Size = new Size(34, 16);
      this.lbSourceIndex.TabIndex = 5;
      this.lbSourceIndex.TextAlign = ContentAlignment.MiddleRight;
      this.label12.AutoSize = true;
      this.label12.BackColor = Color.Transparent;
      this.label12.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
      this.label12.ForeColor = Color.Black;
      this.label12.Location = new Point(24, 543);
      this.label12.Name = "label12";
      this.label12.Size = new Size(63, 16);
      this.label12.TabIndex = 4;
      this.label12.Text = "รายการที่";
      this.lbDestCount.AutoSize = true;
      this.lbDestCount.BackColor = Color.Transparent;
      this.lbDestCount.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lbDestCount.ForeColor = Color.Black;
      this.lbDestCount.Location = new Point(641, 542);
      this.lbDestCount.Name = "lbDestCount";
      this.lbDestCount.Size = new Size(0, 16);
      this.lbDestCount.TabIndex = 11;
      this.label15.AutoSize = true;
      this.label15.BackColor = Color.Transparent;
      this.label15.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label15.ForeColor = Color.Black;
      this.label15.Location = new Point(629, 542);
      this.label15.Name = "label15";
      this.label15.Size = new Size(16, 16);
      this.label15.TabIndex = 10;
      this.label15.Text = "/";
      this.lbDestIndex.BackColor = Color.Transparent;
      this.lbDestIndex.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lbDestIndex.ForeColor = Color.Black;
      this.lbDestIndex.Location = new Point(588, 542);
      this.lbDestIndex.Name = "lbDestIndex";
      this.lbDestIndex.Size = new Size(34, 16);
      this.lbDestIndex.TabIndex = 9;
      this.lbDestIndex.TextAlign = ContentAlignment.MiddleRight;
      this.label17.AutoSize = true;
      this.label17.BackColor = Color.Transparent;
      this.label17.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label17.ForeColor = Color.Black;
      this.label17.Location = new Point(530, 542);
      this.label17.Name = "label17";
      this.label17.Size = new Size(63, 16);
      this.label17.TabIndex = 8;
      this.label17.Text = "รายการที่";
      this.btClose.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 222);
      this.btClose.ForeColor = Color.Black;
      this.btClose.Image = (Image) Resources.ico_sign_cross01;
      this.btClose.ImageAlign = ContentAlignment.MiddleRight;
      this.btClose.Location = new Point(837, 605);
      this.btClose.Name = "btClose";
      this.btClose.Size = new Size(95, 35);
      this.btClose.TabIndex = 20;
      this.btClose.Text = "ปิด";
      this.btClose.TextAlign = ContentAlignment.MiddleLeft;
      this.btClose.TextImageRelation = TextImageRelation.ImageBeforeText;
      this.btClose.UseVisualStyleBackColor = true;
      this.btClose.Click += new EventHandler(this.btClose_Click);
      this.pbxImport.BackColor = Color.Transparent;
      this.pbxImport.Cursor = Cursors.Hand;
      this.pbxImport.Enabled = false;
      this.pbxImport.Image = (Image) resources.GetObject("pbxImport.Image");
      this.pbxImport.Location = new Point(469, 248);
      this.pbxImport.Name = "pbxImport";
      this.pbxImport.Size = new Size(55, 55);
      this.pbxImport.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pbxImport.TabIndex = 59;
      this.pbxImport.TabStop = false;
      this.toolTip1.SetToolTip((Control) this.pbxImport, "เริ่มการนำเข้า !");
      this.pbxImport.MouseLeave += new EventHandler(this.pbxImport_MouseLeave);
      this.pbxImport.Click += new EventHandler(this.pbxImport_Click);
      this.pbxImport.MouseDown += new MouseEventHandler(this.pbxImport_MouseDown);
      this.pbxImport.MouseHover += new EventHandler(this.pbxImport_MouseHover);
      this.pbxImport.MouseUp += new MouseEventHandler(this.pbxImport_MouseUp);
      this.btSelectNoMatch.BackColor = Color.LightPink;
      this.btSelectNoMatch.Cursor = Cursors.Hand;
      this.btSelectNoMatch.FlatAppearance.BorderColor = Color.RosyBrown;
      this.btSelectNoMatch.FlatStyle = FlatStyle.Flat;
      this.btSelectNoMatch.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 222);
      this.btSelectNoMatch.ForeColor = Color.Black;
      this.btSelectNoMatch.Location = new Point(339, 613);
      this.btSelectNoMatch.Name = "btSelectNoMatch";
      this.btSelectNoMatch.Size = new Size(121, 27);
      this.btSelectNoMatch.TabIndex = 19;
      this.btSelectNoMatch.Text = "เลือกเฉพาะที่ไม่มีอยู่";
      this.btSelectNoMatch.UseVisualStyleBackColor = false;
      this.btSelectNoMatch.Click += new EventHandler(this.btSelectNoMatch_Click);
      this.btSelectMatch.BackColor = Color.LightPink;
      this.btSelectMatch.Cursor = Cursors.Hand;
      this.btSelectMatch.FlatAppearance.BorderColor = Color.RosyBrown;
      this.btSelectMatch.FlatStyle = FlatStyle.Flat;
      this.btSelectMatch.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 222);
      this.btSelectMatch.ForeColor = Color.White;
      this.btSelectMatch.Location = new Point(216, 613);
      this.btSelectMatch.Name = "btSelectMatch";
      this.btSelectMatch.Size = new Size(121, 27);
      this.btSelectMatch.TabIndex = 18;
      this.btSelectMatch.Text = "เลือกเฉพาะที่มีอยู่แล้ว";
      this.btSelectMatch.UseVisualStyleBackColor = false;
      this.btSelectMatch.Click += new EventHandler(this.btSelectMatch_Click);
      this.btSelectNone.BackColor = Color.LightPink;
      this.btSelectNone.Cursor = Cursors.Hand;
      this.btSelectNone.FlatAppearance.BorderColor = Color.RosyBrown;
      this.btSelectNone.FlatStyle = FlatStyle.Flat;
      this.btSelectNone.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 222);
      this.btSelectNone.ForeColor = Color.Red;
      this.btSelectNone.Location = new Point(120, 613);
      this.btSelectNone.Name = "btSelectNone";
      this.btSelectNone.Size = new Size(94, 27);
      this.btSelectNone.TabIndex = 17;
      this.btSelectNone.Text = "ไม่เลือกทั้งหมด";
      this.btSelectNone.UseVisualStyleBackColor = false;
      this.btSelectNone.Click += new EventHandler(this.btSelectNone_Click);
      this.btSelectAll.BackColor = Color.LightPink;
      this.btSelectAll.Cursor = Cursors.Hand;
      this.btSelectAll.FlatAppearance.BorderColor = Color.RosyBrown;
      this.btSelectAll.FlatStyle = FlatStyle.Flat;
      this.btSelectAll.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 222);
      this.btSelectAll.ForeColor = Color.Green;
      this.btSelectAll.Location = new Point(24, 613);
      this.btSelectAll.Name = "btSelectAll";
      this.btSelectAll.Size = new Size(94, 27);
      this.btSelectAll.TabIndex = 16;
      this.btSelectAll.Text = "เลือกทั้งหมด";
      this.btSelectAll.UseVisualStyleBackColor = false;
      this.btSelectAll.Click += new EventHandler(this.btSelectAll_Click);
      this.btSaveExcelFile.Image = (Image) resources.GetObject("btSaveExcelFile.Image");
      this.btSaveExcelFile.ImageAlign = ContentAlignment.MiddleLeft;
      this.btSaveExcelFile.Location = new Point(219, 568);
      this.btSaveExcelFile.Name = "btSaveExcelFile";
      this.btSaveExcelFile.Size = new Size(162, 31);
      this.btSaveExcelFile.TabIndex = 14;
      this.btSaveExcelFile.Text = "บันทึกกลับลงไฟล์";
      this.btSaveExcelFile.TextAlign = ContentAlignment.MiddleRight;
      this.btSaveExcelFile.TextImageRelation = TextImageRelation.TextBeforeImage;
      this.btSaveExcelFile.UseVisualStyleBackColor = true;
      this.btSaveExcelFile.Click += new EventHandler(this.btSaveExcelFile_Click);
      this.toolTip2.IsBalloon = true;
      this.toolTip2.ToolTipIcon = ToolTipIcon.Info;
      this.pbxTip.Image = (Image) resources.GetObject("pbxTip.Image");
      this.pbxTip.Location = new Point(427, 52);
      this.pbxTip.Name = "pbxTip";
      this.pbxTip.Size = new Size(31, 18);
      this.pbxTip.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pbxTip.TabIndex = 60;
      this.pbxTip.TabStop = false;
      this.toolTip2.SetToolTip((Control) this.pbxTip, "ท่านสามารถพิมพ์แก้ไข \"รหัส\" และ \"ชื่อสามัญทางยา\" ในตารางนี้ได้\r\nด้วยการกดปุ่ม \"F2\" ในช่องที่ต้องการแก้ไข\r\nและสามารถบันทึกกลับลงไฟล์เอ็กเซลได้ด้วยการคลิ๊กปุ่ม\r\n\"บันทึกลงไฟล์\"");
      this.btOpenImportFile.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 222);
      this.btOpenImportFile.Image = (Image) resources.GetObject("btOpenImportFile.Image");
      this.btOpenImportFile.ImageAlign = ContentAlignment.MiddleRight;
      this.btOpenImportFile.Location = new Point(111, 568);
      this.btOpenImportFile.Name = "btOpenImportFile";
      this.btOpenImportFile.Size = new Size(103, 31);
      this.btOpenImportFile.TabIndex = 13;
      this.btOpenImportFile.Text = "เปิดไฟล์";
      this.btOpenImportFile.TextAlign = ContentAlignment.MiddleLeft;
      this.btOpenImportFile.TextImageRelation = TextImageRelation.ImageBeforeText;
      this.btOpenImportFile.UseVisualStyleBackColor = true;
      this.btOpenImportFile.Click += new EventHandler(this.btOpenImportFile_Click);
      this.AutoScaleDimensions = new SizeF(7f, 16f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackgroundImage = (Image) resources.GetObject("$this.BackgroundImage");
      this.BackgroundImageLayout = ImageLayout.Stretch;
      this.ClientSize = new Size(956, 655);
      this.Controls.Add((Control) this.btOpenImportFile);
      this.Controls.Add((Control) this.pbxTip);
      this.Controls.Add((Control) this.btSaveExcelFile);
      this.Controls.Add((Control) this.btSelectNoMatch);
      this.Controls.Add((Control) this.btSelectMatch);
      this.Controls.Add((Control) this.btClose);
      this.Controls.Add((Control) this.btSelectNone);
      this.Controls.Add((Control) this.lbDestCount);
      this.Controls.Add((Control) this.btSelectAll);
      this.Controls.Add((Control) this.label15);
      this.Controls.Add((Control) this.lbDestIndex);
      this.Controls.Add((Control) this.label17);
      this.Controls.Add((Control) this.lbSourceCount);
      this.Controls.Add((Control) this.label14);
      this.Controls.Add((Control) this.lbSourceIndex);
      this.Controls.Add((Control) this.label12);
      this.Controls.Add((Control) this.btReloadDatabase);
      this.Controls.Add((Control) this.btReloadImportData);
      this.Controls.Add((Control) this.label2);
      this.Controls.Add((Control) this.label1);
      this.Controls.Add((Control) this.dgvDest);
      this.Controls.Add((Control) this.dgvSource);
      this.Controls.Add((Control) this.pbxImport);
      this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 222);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Icon = (Icon) resources.GetObject("$this.Icon");
      this.Name = "form_ExcelImportGenericNames";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "นำเข้าชื่อสามัญทางยาจากไฟล์ Excel";
      this.Load += new EventHandler(this.form_ExcelImportGenericNames_Load);
      this.MouseDown += new MouseEventHandler(this.form_ExcelImportGenericNames_MouseDown);
      ((ISupportInitialize) this.dgvDest).EndInit();
      ((ISupportInitialize) this.dgvSource).EndInit();
      ((ISupportInitialize) this.pbxImport).EndInit();
      ((ISupportInitialize) this.pbxTip).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Raised after a successful import and the refresh that follows it.
    /// </summary>
    public event GenericNameListChangedHadler GenericNameListChanged;
  }
}
