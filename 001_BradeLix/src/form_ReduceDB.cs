/*
 * Lets the user pick a backup folder and a cutoff date, backs up the database, then removes stock
 * movement history up to that date. When the form is shown, three short queries find the earliest
 * sales, purchase and transaction dates, which bound the date picker and set its default. After
 * the user confirms, the shared backup form runs the backup. Its completion callback raises this
 * form's own BackupCompleted, calls RemoveHistory inside one transaction, and vacuums after a
 * commit.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.CompilerServices;
using Npgsql;

namespace BradeLix
{
  public partial class form_ReduceDB : UI_FORM_BASE_DB
  {
    /// <summary>
    /// One backup form instance is kept for the life of this form, and its completion event is what
    /// starts the deletion.
    /// </summary>
    private form_BackupProcess frmDbBackup = new form_BackupProcess();

    // Event And Event Handler
    public event BackupCompletedHandler BackupCompleted
    {
      // Synchronized makes each add or remove on ch run under a lock, one at a time.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { ch += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { ch -= value; }
    }
    /// <summary>
    /// Backing delegate for BackupCompleted. It stays null until someone subscribes, so it is
    /// checked before being raised.
    /// </summary>
    private BackupCompletedHandler ch;

    // Constructor
    public form_ReduceDB(string folderName)
    {
      InitializeComponent();
      // The read-only box shows the caller's folder and changes only through the browse button.
      tbxFolderName.Text = folderName;
    }

    private void form_ReduceDB_Shown(object sender, System.EventArgs e)
    {
      // Each DTO gets its own new connection, opened and closed around a single query.
      DTO_Sal_Invoice DTO_Sal_Invoice = new DTO_Sal_Invoice();
      DTO_Sal_Invoice.Connection = NewDbConnection();
      DTO_Sal_Invoice.dbOpen();
      DateTime MinSalDate = DTO_Sal_Invoice.GetFirstSellingDate();
      DTO_Sal_Invoice.dbClose();

      DTO_Pur_Order DTO_Pur_Order = new DTO_Pur_Order();
      DTO_Pur_Order.Connection = NewDbConnection();
      DTO_Pur_Order.dbOpen();
      DateTime MinPurDate = DTO_Pur_Order.GetFirstOrderDate();
      DTO_Pur_Order.dbClose();

      DTO_History DTO_History = new DTO_History();
      DTO_History.Connection = NewDbConnection();
      DTO_History.dbOpen();
      DateTime MinTrnxDate = DTO_History.GetFirstTransactionDateTime();
      DTO_History.dbClose();

      // Keeps the oldest of the three dates. For example, if purchases began first, MinDate is the
      // first purchase date.
      DateTime MinDate = MinSalDate;
      if (MinPurDate < MinDate) MinDate = MinPurDate;
      if (MinTrnxDate < MinDate) MinDate = MinTrnxDate;

      dtpMaxRemovedDate.MinDate = MinDate;
      dtpMaxRemovedDate.MaxDate = DateTime.Now;

      // The default cutoff is three months before now, or the oldest record's date if that is more
      // recent.
      DateTime ThreeMonthBeforeToday = DateTime.Now.AddMonths(-3);
      DateTime CandidateDate = ThreeMonthBeforeToday;
      if (MinDate > ThreeMonthBeforeToday)
      {
        CandidateDate = MinDate;
      }

      // Builds midnight on the 1st of the candidate's month by formatting and parsing with the
      // same culture. A candidate in mid-July gives 01/07 00:00:00.
      DateTime CandidateFirstDateOfMonth =
        DateTime.Parse("01/" + CandidateDate.ToString("MM/yyyy", APP_Config.ChristianCultureInfo) + " 00:00:00", APP_Config.ChristianCultureInfo, System.Globalization.DateTimeStyles.AssumeLocal);
      // One second before the 1st, so the default cutoff is the last moment of the previous month,
      // but not before the oldest record (the picker's MinDate). Parsing 01/04 gives 31/03 23:59:59.
      DateTime CandidateLastDateOfPreMonth = CandidateFirstDateOfMonth.AddSeconds(-1);

      // If the oldest record is newer than three months ago, the end of its previous month falls
      // before MinDate. The clamp then moves the value up to MinDate, inside the picker's range.
      dtpMaxRemovedDate.Value = CandidateLastDateOfPreMonth < MinDate ? MinDate : CandidateLastDateOfPreMonth;

      btStartRemove.Focus();
    }

    protected override bool ProcessCmdKey(ref Message message, Keys keys)
    {
      switch (keys)
      {
        // Escape closes the form, and the key is still passed on to the base handler.
        case Keys.Escape:
          this.Close();
          break;
      }
      return base.ProcessCmdKey(ref message, keys);
    }

    private void btStartRemove_Click(object sender, EventArgs e)
    {
      // Button2 makes No the default, so only an explicit Yes starts the backup.
      if (MessageBox.Show
        ("*** คุณแน่ใจหรือไม่ว่าต้องการให้ลบข้อมูลประวัติความเคลื่อนไหวของสินค้าตั้งแต่เริ่มต้นจนถึงวันที่ " +
          dtpMaxRemovedDate.Value.ToString("dd/MM/yyyy", APP_Config.ChristianCultureInfo) +
          " ? ***" + Environment.NewLine +
          "โปรแกรมจะลบเฉพาะข้อมูลประวัติความเคลื่อนไหวของสินค้า โดยรายการสินค้าและยอดคงเหลือจะยังคงอยู่เช่นเดิม" + Environment.NewLine + Environment.NewLine +
          "[ เพื่อความปลอดภัย ! โปรแกรมจะทำการสำรองฐานข้อมูลล่าสุดให้โดยอัตโนมัติ ก่อนที่จะทำการลบข้อมูลประวัติความเคลื่อนไหวของสินค้า ]",
          APP_Config.CaptionWarning,
          MessageBoxButtons.YesNo,
          MessageBoxIcon.Exclamation,
          MessageBoxDefaultButton.Button2
        ) == DialogResult.Yes)
      {
        //Start Dump
        string folderName = tbxFolderName.Text;
        string backupFileName = UTIL_Database.GetNewDatabaseBackupFileName();

        frmDbBackup.BackupCompleted += new BackupCompletedHandler(frmDbBackup_BackupCompleted);

        frmDbBackup.DbAction = DatabaseAction.Backup;
        frmDbBackup.BackupDirectory = folderName;
        frmDbBackup.BackupFileName = backupFileName;
        // Show is non-modal, so this handler returns at once. Deletion continues in
        // frmDbBackup_BackupCompleted.
        frmDbBackup.Show();
      }
    }

    private void frmDbBackup_BackupCompleted()
    {
      frmDbBackup.Hide();
      // Subscribers of this form hear about the finished backup before any history is removed.
      if (ch != null) ch();

      NpgsqlConnection conn = NewDbConnection();
      conn.Open();

      NpgsqlTransaction tr = conn.BeginTransaction();
      MGR_Inventory MGR_InventoryTransaction = new MGR_Inventory();
      MGR_InventoryTransaction.Connection = conn;
      // The same connection and transaction are set on the manager and also passed to
      // RemoveHistory.
      MGR_InventoryTransaction.SetTransaction(tr);

      try
      {
        // A true result commits, and false rolls back and reports an error.
        if (MGR_InventoryTransaction.RemoveHistory(conn, tr, dtpMaxRemovedDate.Value))
        {
          tr.Commit();
          UTIL_System UTIL_System = new UTIL_System();
          // The vacuum runs only after a successful commit.
          UTIL_System.DatabaseVacuum();
          MessageBox.Show("การลบข้อมูลประวัติความเคลื่อนไหวของสินค้าเสร็จสมบูรณ์", APP_Config.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
          tr.Rollback();
          MessageBox.Show("เกิดข้อผิดพลาดในกระบวนการลบข้อมูลประวัติความเคลื่อนไหวของสินค้า" + Environment.NewLine + Environment.NewLine + "ไม่สามารถดำเนินการจนเสร็จสิ้นได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      catch
      {
        // An exception shows the same error message as a false result.
        MessageBox.Show("เกิดข้อผิดพลาดในกระบวนการลบข้อมูลประวัติความเคลื่อนไหวของสินค้า" + Environment.NewLine + Environment.NewLine + "ไม่สามารถดำเนินการจนเสร็จสิ้นได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      // The connection and form close after success, failure or an exception.
      conn.Close();
      Close();
    }

    private void btClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void btFolderBrowse_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog FolderBrowserDialog = new FolderBrowserDialog();
      // The dialog opens at the current folder, and Cancel leaves the text unchanged.
      FolderBrowserDialog.SelectedPath = tbxFolderName.Text;
      DialogResult dr = FolderBrowserDialog.ShowDialog();
      if (dr == DialogResult.OK)
      {
        tbxFolderName.Text = FolderBrowserDialog.SelectedPath;
      }
    }
  }
}
