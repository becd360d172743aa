/*
 * Runs PostgreSQL command-line tools through cmd.exe to back up, restore or freshly install the
 * application database, showing progress and results in one label. A caller sets DbAction,
 * BackupDirectory, BackupFileName, DoBackupFirst and CreateNewDatabase before the form is shown.
 * The Shown event then calls Start, which locates the PostgreSQL bin directory, optionally runs
 * createdb, optionally takes a safety dump before a restore, and finally runs pg_dump or
 * pg_restore through ProcessStart. All of this work runs synchronously on the UI thread, so the
 * Refresh calls are what make label changes visible during a run. Completion events fire as soon
 * as a tool succeeds, while the close events fire only when the user later clicks the close
 * button.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace BradeLix {
  /// <summary>
  /// Parameterless delegates for the form's events; subscribers receive no data and must query the
  /// form or the database themselves.
  /// </summary>
  public delegate void BackupCompletedHandler();
  public delegate void RestoreCompletedHandler();
  public delegate void BackupCloseCompletedHandler();
  public delegate void RestoreCloseCompletedHandler();
  public delegate void ConnectionErrorHandler();

  public partial class form_BackupProcess : UI_FORM_BASE {
    /// <summary>
    /// True while a tool is running; it is changed only by SetProcessStart and SetProcessEnd.
    /// </summary>
    bool isInProcess = false;
    /// <summary>
    /// Start sets these from the main ProcessStart result, and btClose_Click reads them to decide
    /// which close event to raise. The safety backup taken before a restore does not set either
    /// flag.
    /// </summary>
    bool isBackupCompleted = false;
    bool isRestoreCompleted = false;

    /// <summary>
    /// Backing field for MessageText; Start and ProcessStart write lbMessage directly and do not
    /// update this field.
    /// </summary>
    string messageText = string.Empty;
    string backupDirectory = string.Empty;
    string backupFileName = string.Empty;
    /// <summary>
    /// Only consulted for restores: when true, the user is asked whether to dump the current
    /// database before it is overwritten.
    /// </summary>
    bool doBackupFirst = true;
    /// <summary>
    /// When true, Start runs createdb before the restore, the restore runs without -c, and the
    /// result texts refer to installation instead of restore.
    /// </summary>
    bool createNewDatabase = false;


    /// <summary>
    /// Raised inside ProcessStart right after a successful tool run, while the form is still open.
    /// </summary>
    public event BackupCompletedHandler BackupCompleted;
    public event RestoreCompletedHandler RestoreCompleted;
    /// <summary>
    /// Raised from btClose_Click after Close, and only if the matching completed flag is set.
    /// </summary>
    public event BackupCloseCompletedHandler BackupCloseCompleted;
    public event RestoreCloseCompletedHandler RestoreCloseCompleted;
    public event ConnectionErrorHandler ConnectionError;

    /// <summary>
    /// Chooses between pg_dump and pg_restore in Start; any value other than Backup is treated as a
    /// restore.
    /// </summary>
    DatabaseAction dbAction;
    public DatabaseAction DbAction {
      get { return dbAction; }
      set { dbAction = value; }
    }

    public string MessageText {
      get {
        return messageText;
      }

      // Also writes the text to lbMessage immediately, so the label must already exist, which
      // means InitializeComponent has to have run.
      set {
        messageText = value;
        lbMessage.Text = messageText;
      }
    }

    public string BackupDirectory {
      get { return backupDirectory; }
      set { backupDirectory = value; }
    }

    public string BackupFileName {
      get { return backupFileName; }
      set { backupFileName = value; }
    }

    public bool DoBackupFirst {
      get { return doBackupFirst; }
      set { doBackupFirst = value; }
    }

    public bool CreateNewDatabase {
      get { return createNewDatabase; }
      set { createNewDatabase = value; }
    }



    //**************************************************************************
    public form_BackupProcess() {
      InitializeComponent();
      // Replaces the designer's caption with the application's short title.
      Text = BradeLix.APP_Config.GetShortTitleBarText();
    }
    //---------------------------------------------------------------------------
    private void frmDbBackupRestore_Shown(object sender, EventArgs e) {
      // Running from Shown lets the dialog appear before the blocking tool starts. All properties
      // must therefore be set before the form is shown.
      Start();
    }
    //---------------------------------------------------------------------------

    public void SetProcessStart() {
      // Disables the close button so the dialog cannot be dismissed mid-run; SetProcessEnd
      // reverses both changes.
      isInProcess = true;
      btClose.Enabled = false;
    }
    //---------------------------------------------------------------------------
    
    public void SetProcessEnd() {
      isInProcess = false;
      btClose.Enabled = true;
    }
    //---------------------------------------------------------------------------


    private bool CreateDatabase(string workingDirectory) {
      // Returns true when createdb exits with code 0. A nonzero exit or an exception shows red
      // text and returns false, and Start then skips the restore.
      bool result = true;
      SetProcessStart();
      lbMessage.ForeColor = System.Drawing.Color.Black;
      lbMessage.Text = "กำลังสร้างฐานข้อมูล .....";
      this.Refresh();
      // createdb runs as the super user and makes that user the owner. It uses template0, which
      // allows the UTF8 encoding to differ from the default template's.
      string osCommand = "/c createdb -h localhost -p 5432 -U " +
                            APP_Config.PgSuperUser +
                            " -O " +
                            APP_Config.PgSuperUser +
                            " -E UTF8 -T template0 " +
                            APP_Config.bradeLix_dbName;


      try {

        // The child inherits PGPASSWORD from this process's environment because UseShellExecute is
        // false, so the tool never prompts for a password on its hidden console.
        System.Environment.SetEnvironmentVariable("PGPASSWORD", UTIL_Database.GetDbAccessPassword());
        System.Diagnostics.ProcessStartInfo startInfo = 
          new System.Diagnostics.ProcessStartInfo("cmd.exe", osCommand);

        startInfo.RedirectStandardError = true;
        startInfo.CreateNoWindow = true;
        startInfo.UseShellExecute = false;
        startInfo.RedirectStandardOutput = false;
        // The working directory is the PostgreSQL bin folder, which is how cmd finds the tools
        // without a full path.
        startInfo.WorkingDirectory = workingDirectory;


        System.Diagnostics.Process process = new System.Diagnostics.Process();
        process.EnableRaisingEvents = true;
        process.StartInfo = startInfo;
        bool sta = process.Start();

        // Standard error is redirected, so it is read to the end before waiting. This keeps the
        // child from blocking on a full pipe. The text read here is not examined; a nonzero exit
        // code or an exception makes the result false.
        string strOutput = process.StandardError.ReadToEnd();
        while (!process.HasExited)
          Thread.Sleep(1000);
        process.WaitForExit();
        if (process.ExitCode != 0) {
          lbMessage.Text = "เกิดความผิดพลาดระหว่างดำเนินการสร้างฐานข้อมูลใหม่ !";
          lbMessage.ForeColor = System.Drawing.Color.Red;
          result = false;
        }
        process.Close();
      }
      catch {
        lbMessage.Text = "เกิดความผิดพลาดระหว่างดำเนินการสร้างฐานข้อมูลใหม่ !";
        lbMessage.ForeColor = System.Drawing.Color.Red;
        SetProcessEnd();
        result=false;
      }

      SetProcessEnd();
      return result;
    }
    //---------------------------------------------------------------------------


    private bool ProcessStart(DatabaseAction databaseAction, string workingDirectory, string actionString) {
      // Runs one cmd command and returns true unless the exit code is positive or an exception
      // occurs. On success it shows blue text and raises BackupCompleted or RestoreCompleted
      // according to databaseAction; on failure it shows red text. The close button is re-enabled
      // on every path.
      bool result = true;
      SetProcessStart();
      lbMessage.ForeColor = System.Drawing.Color.Black;
      if (databaseAction == DatabaseAction.Backup) {
        lbMessage.Text = "กำลังทำการสำรองข้อมูล .....";
      }
      else {
        lbMessage.Text = "กำลังทำการกู้คืนข้อมูล .....";
      }

      // Forces a repaint now, because the UI thread is about to block on the child process and
      // would not otherwise paint the new text.
      this.Refresh();
      try {
          System.Environment.SetEnvironmentVariable("PGPASSWORD", UTIL_Database.GetDbAccessPassword());
          System.Diagnostics.ProcessStartInfo startInfo =
          new System.Diagnostics.ProcessStartInfo("cmd.exe", actionString);

          startInfo.RedirectStandardError = true;
          startInfo.CreateNoWindow = true;
          startInfo.UseShellExecute = false;
          startInfo.RedirectStandardOutput = false;
          startInfo.WorkingDirectory = workingDirectory;

          
          System.Diagnostics.Process process = new System.Diagnostics.Process();
          process.EnableRaisingEvents = true;
          process.StartInfo = startInfo;

          string strOutput = string.Empty;

          bool sta = process.Start();
          // Reading stderr to the end before WaitForExit keeps the child from stalling on a full
          // pipe. With -v, pg_dump and pg_restore write their progress here, so this text is
          // usually non-empty.
          strOutput = process.StandardError.ReadToEnd();
          process.WaitForExit();
          // Only a positive exit code counts as failure; zero or a negative code leaves result
          // true.
          if (process.ExitCode > 0) {
            result = false;
            // The warning box and ConnectionError occur only when the failing tool wrote to
            // stderr; a silent failure just gets the red text below. The same box appears for
            // failed backups too.
            if (!strOutput.Equals(string.Empty)) {
              string strMessage = "";
              strMessage = 
                "มีข้อความเตือนจากการกู้คืนฐานข้อมูล !" + Environment.NewLine +
                "เป็นไปได้ว่าอาจมีความผิดปกติขึ้นกับระบบจัดการฐานข้อมูล PostgreSQL" + Environment.NewLine +
                "หรืออาจเป็นเพียงข้อความเตือนที่ไม่ส่งผลเสียหายต่อการกู้คืนฐานข้อมูล" + Environment.NewLine + Environment.NewLine +
                "กรุณาเปิดโปรแกรมขึ้นใหม่อีกครั้ง และตรวจสอบว่าข้อมูลได้รับการกู้คืนโดยสมบูรณ์หรือไม่" + Environment.NewLine +
                "หากยังคงไม่สามารถกู้คืนข้อมูลได้สำเร็จ กรุณาติดต่อ " + APP_Config.Email_Support;
              if (System.Windows.Forms.MessageBox.Show(strMessage,
                  "คำเตือน",
                  System.Windows.Forms.MessageBoxButtons.OK, 
                  System.Windows.Forms.MessageBoxIcon.Asterisk,
                  System.Windows.Forms.MessageBoxDefaultButton.Button1
                  ) == System.Windows.Forms.DialogResult.OK) {
                    // Raised after the user dismisses the warning, while the form is still open
                    // and before the label shows the failure.
                    if(ConnectionError != null)
                      ConnectionError();
              }
            }
          }
          while (!process.HasExited)
            Thread.Sleep(1000);
          process.WaitForExit();
          process.Close();

          if (result) {
            if (databaseAction == DatabaseAction.Backup) {
              lbMessage.ForeColor = System.Drawing.Color.MediumBlue;
              lbMessage.Text = "การสำรองข้อมูลเสร็จสมบูรณ์.";
            } else {
              lbMessage.ForeColor = System.Drawing.Color.MediumBlue;
              // For a fresh install, the success text includes the application's short title in
              // place of the plain restore message.
              lbMessage.Text = createNewDatabase ? "การติดตั้งฐานข้อมูลสำหรับ" + APP_Config.GetShortTitleBarText() + " เสร็จสมบูรณ์." : "การกู้คืนข้อมูลเสร็จสมบูรณ์.";
            }
            this.Refresh();
            if (databaseAction == DatabaseAction.Backup) {
              if (BackupCompleted != null)
                BackupCompleted();
            }
            else {
              if (RestoreCompleted != null)
                RestoreCompleted();
            }
          } else {
            lbMessage.ForeColor = System.Drawing.Color.Red;
            if (databaseAction == DatabaseAction.Backup) {
              lbMessage.Text = "การสำรองข้อมูลล้มเหลว !!";
            } else {
              if (createNewDatabase) {
                lbMessage.Text = "การติดตั้งฐานข้อมูลล้มเหลว !!";
              } else { 
                // A failed plain restore shows a prompt to reopen the program and check the data,
                // in place of a failure headline.
                lbMessage.Text = "กรุณาตรวจสอบผลการกู้คืนฐานข้อมูลด้วยการเปิดโปรแกรมขึ้นใหม่อีกครั้ง";
              }
            }
            this.Refresh();
          }

        SetProcessEnd();
      }
      catch (Exception ex) {
        // Exceptions from starting or reading the process land here; the exception message is
        // appended to the red text after a blank line.
        result = false;
        string errMessage = (databaseAction == DatabaseAction.Backup ? "เกิดความผิดพลาดระหว่างดำเนินการสำรองข้อมูล !" : "เกิดความผิดพลาดระหว่างดำเนินการกู้คืนข้อมูล !") +
          Environment.NewLine + Environment.NewLine + "Exception: " + ex.Message;
        lbMessage.Text = errMessage;
        lbMessage.ForeColor = System.Drawing.Color.Red;
        this.Refresh();
        SetProcessEnd();
      }
      return result;
    }
    //----------------------------------------------------------------------------


    public void Start() {
      DatabaseSystemLocation location = UTIL_Database.GetDatabaseSystemLocation();
      bool isCreateDatabaseFailed = false;


      // If no PostgreSQL installation is located, nothing runs and only the error text below is
      // shown.
      if(location.Found) {
        // A failed createdb ends the run here: no restore is attempted and neither completed flag
        // is set.
        if(createNewDatabase)
          isCreateDatabaseFailed = !CreateDatabase(location.DirectoryBin);
 
        if(!isCreateDatabaseFailed) {
          // The path is the directory, a backslash and the name; for example, C:\bk and db.backup
          // give C:\bk\db.backup. It is the output file for a backup and the input file for a
          // restore.
          string inputFile = backupDirectory + "\\" + backupFileName;
          string osCommand = string.Empty;


          if(dbAction == DatabaseAction.Backup) {
            // cmd's > redirection writes pg_dump's standard output, a custom-format (-Fc) archive
            // that includes large objects (-b), to the quoted file.
            osCommand = "/c pg_dump.exe -h localhost -p 5432 -U " + APP_Config.PgSuperUser + " -Fc -b -v > \"" + inputFile + "\" " + APP_Config.bradeLix_dbName;
          }
          else {
            // Recover
            if(doBackupFirst) {
              // Create backup of present database first for security
              string newBackupFile = backupDirectory + "\\" + UTIL_Database.GetNewDatabaseBackupFileName();
              // Answering No skips the safety dump and goes straight to the restore.
              if(MessageBox.Show("เพื่อป้องกันความผิดพลาดที่อาจเกิดขึ้นในขณะทำการกู้คืนข้อมูล โปรแกรมจะทำการสำรองข้อมูลเก็บไว้ในไฟล์ " + newBackupFile + System.Environment.NewLine +
                      "ต้องการให้ทำการสำรองข้อมูลก่อนดำเนินการกู้คืนข้อมูลหรือไม่ ?",
                      BradeLix.APP_Config.GetShortTitleBarText() + " - สำรองข้อมูล",
                      MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question,
                      MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                // Same pg_dump command as a normal backup, but written to a newly named file in
                // the same directory.
                string backupCommand = "/c pg_dump.exe -h localhost -p 5432 -U " + APP_Config.PgSuperUser + " -Fc -b -v > \"" + newBackupFile + "\" " + APP_Config.bradeLix_dbName;
                // If the safety backup fails, the restore below is not run. Because it goes
                // through ProcessStart with Backup, it also shows the backup
                // message and raises BackupCompleted. It does not set isBackupCompleted.
                if(!ProcessStart(DatabaseAction.Backup, location.DirectoryBin, backupCommand))
                  return;
              }
            }

            // After createdb the database is empty, so this restore omits -c. The other branch
            // adds -c, which makes pg_restore drop existing objects before recreating them.
            if(createNewDatabase) {
              osCommand = "/c " +
              "pg_restore.exe -h localhost -p 5432" +
              " -U " + APP_Config.PgSuperUser +
              " -d " + APP_Config.bradeLix_dbName +
              " -Fc -v \"" + inputFile + "\"";
            }
            else {
              osCommand = "/c " +
                "pg_restore.exe -h localhost -p 5432" +
                " -U " + APP_Config.PgSuperUser +
                " -d " + APP_Config.bradeLix_dbName +
                " -c -Fc -v \"" + inputFile + "\"";
            }
          }
          // The result goes into the flag for the action, which btClose_Click later reads to raise
          // the matching close event.
          if(dbAction == DatabaseAction.Backup)
            isBackupCompleted = ProcessStart(dbAction, location.DirectoryBin, osCommand);
          else
            isRestoreCompleted = ProcessStart(dbAction, location.DirectoryBin, osCommand);
        }
      }
      else {
        // SetProcessEnd leaves the close button enabled so the user can dismiss the dialog.
        lbMessage.Text = "ไม่พบไดเรคทอรี่ระบบฐานข้อมูล PostgreSQL !" + Environment.NewLine + "ไม่สามารถดำเนินการต่อได้";
        SetProcessEnd();
      }
    }
    //---------------------------------------------------------------------------



    #region Form Control Event



    //**************************************************************************
    // btClose Events
    //**************************************************************************
    private void btClose_Click(object sender, EventArgs e) {
      // Close runs before the events, so subscribers are notified after the dialog has begun
      // closing.
      Close();
      if (isBackupCompleted) {
        if (BackupCloseCompleted != null)
          BackupCloseCompleted();
      }
      if (isRestoreCompleted) {
        if (RestoreCloseCompleted != null)
          RestoreCloseCompleted();
      }
    }
    //---------------------------------------------------------------------------
    private void btClose_MouseDown(object sender, MouseEventArgs e) {
      // MouseUp and MouseLeave both restore the normal image, so the button does not stay pressed
      // if the pointer leaves while the mouse button is held.
      btClose.BackgroundImage = BradeLix.Properties.Resources.bt_glass_red1_;
    }
    //---------------------------------------------------------------------------
    private void btClose_MouseUp(object sender, MouseEventArgs e) {
      btClose.BackgroundImage = BradeLix.Properties.Resources.bt_glass_red1;
    }
    //---------------------------------------------------------------------------
    private void btClose_MouseLeave(object sender, EventArgs e) {
      btClose.BackgroundImage = BradeLix.Properties.Resources.bt_glass_red1;
    }
    //---------------------------------------------------------------------------

    #endregion


  }

}
