/*
 * Shows the state of the scheduled database backup and runs that backup from a one-minute timer.
 * The display is an icon, the time of the last automatic backup and the backup interval.
 * ReloadAutoBackupConfig reads the settings from the system configuration store into fields.
 * timer1_Tick uses those fields to decide whether the current minute falls on the schedule. When
 * it does, the tick runs the backup and sets Status, which also writes the status back to the
 * database. It then prunes old files through CleanBackupFiles, reloads the settings and reports
 * the outcome through the events.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Collections;

namespace BradeLix
{
	/// <summary>
	/// Control สำหรับแสดงผลการทำงานของการสำรองข้อมูลอัตโนมัติ
	/// </summary>
	public class CTL_AutoBackup : CTL_BASE_DB
	{
        /// <summary>
        /// Event สำหรับ User Defined Event : BradeLix.AutoBackupExecutedHandler
        /// </summary>
        public event AutoBackupExecutedHandler AutoBackupExecuted;

        /// <summary>
        /// Event สำหรับ User Defined Event : BradeLix.AutoBackupSuccessHandler
        /// </summary>
        public event AutoBackupSuccessHandler AutoBackupSuccess;

        /// <summary>
        /// Event สำหรับ User Defined Event : AutoBackupFailedHandler
        /// </summary>
        public event AutoBackupFailedHandler AutoBackupFailed;

        /// <summary>
        /// Event สำหรับ User Defined Event : AutoBackupInvalidDirectoryHandler
        /// </summary>
        public event AutoBackupInvalidDirectoryHandler AutoBackupInvalidDirectory;

        /// <summary>
        /// Event สำหรับ User Defined Event : AutoBackupOpenConfigPageHandler
        /// </summary>
        public event AutoBackupOpenConfigPageHandler AutoBackupOpenConfigPage;

        private System.Windows.Forms.PictureBox pbxIcon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbLastBackup;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbBackupInterval;
        /// <summary>
        /// Reread from the database by ReloadAutoBackupConfig and again on every tick; when false,
        /// a tick never starts a backup.
        /// </summary>
        private bool autoBackup = false;
        private string directory = string.Empty;
        /// <summary>
        /// Schedule anchor with its seconds set to zero; each tick measures whole minutes from this
        /// point.
        /// </summary>
        private DateTime startDateTime = new DateTime();
        /// <summary>
        /// The three interval parts add up to one period in minutes, at 60 per hour, 1440 per day
        /// and 10080 per week; each nonzero part also appears in the interval label.
        /// </summary>
        private int intervalHours = 0;
        private int intervalDays = 0;
        private int intervalWeeks = 0;
        private DateTime lastBackup = new DateTime();
        /// <summary>
        /// The setter does not run for this default, so the icon and tooltip stay as
        /// InitializeComponent left them until Status is first assigned.
        /// </summary>
        private AutoBackupStatus status = AutoBackupStatus.InActive;

        /// <summary>
        /// กำหนด constructor สำหรับ auto backup control
        /// </summary>
        public CTL_AutoBackup()
		{
			// Until Status is assigned, the icon shows the active image set in InitializeComponent
			// and has no tooltip; the timer stays off until TimerEnabled is set to true.
			InitializeComponent();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The timer and the tooltip were created on the components container, so disposing it
            // releases both.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.lbLastBackup = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbBackupInterval = new System.Windows.Forms.Label();
            this.pbxIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.DarkBlue;
            this.label1.Location = new System.Drawing.Point(19, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "สำรองข้อมูลอัตโนมัติล่าสุด";
            // 
            // lbLastBackup
            // 
            this.lbLastBackup.AutoSize = true;
            this.lbLastBackup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLastBackup.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbLastBackup.Location = new System.Drawing.Point(150, 2);
            this.lbLastBackup.Name = "lbLastBackup";
            this.lbLastBackup.Size = new System.Drawing.Size(78, 13);
            this.lbLastBackup.TabIndex = 2;
            this.lbLastBackup.Text = "--/--/---- **:**";
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbBackupInterval
            // 
            this.lbBackupInterval.AutoSize = true;
            this.lbBackupInterval.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBackupInterval.ForeColor = System.Drawing.Color.Brown;
            this.lbBackupInterval.Location = new System.Drawing.Point(231, 1);
            this.lbBackupInterval.Name = "lbBackupInterval";
            this.lbBackupInterval.Size = new System.Drawing.Size(0, 13);
            this.lbBackupInterval.TabIndex = 3;
            // 
            // pbxIcon
            // 
            this.pbxIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxIcon.Image = global::BradeLix.Properties.Resources.auto_backup_active;
            this.pbxIcon.InitialImage = null;
            this.pbxIcon.Location = new System.Drawing.Point(1, 0);
            this.pbxIcon.Name = "pbxIcon";
            this.pbxIcon.Size = new System.Drawing.Size(16, 18);
            this.pbxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxIcon.TabIndex = 0;
            this.pbxIcon.TabStop = false;
            this.pbxIcon.Click += new System.EventHandler(this.pbxIcon_Click);
            // 
            // CTL_AutoBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbBackupInterval);
            this.Controls.Add(this.lbLastBackup);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbxIcon);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Name = "CTL_AutoBackup";
            this.Size = new System.Drawing.Size(392, 18);
            this.Load += new System.EventHandler(this.CTL_AutoBackup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// กำหนดสถานะการทำงานของ auto backup control
        /// </summary>
        public AutoBackupStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                // Every assignment, even of the same value, refreshes the icon and tooltip and
                // writes the status to the database, so ReloadAutoBackupConfig rewrites the stored
                // status when it sets Status from it.
                this.status = value; 
                string toolTipText = string.Empty;
                // InvalidDirectory and Failed share the warning icon and differ only in tooltip
                // text; the InvalidDirectory text includes the current directory field.
                switch (value)
                {
                    case AutoBackupStatus.InActive:
                        this.set_icon(AutoBackupIcon.InActive);
                        toolTipText = "สถานะ : ไม่มีการตั้งค่าให้สำรองข้อมูลอัตโนมัติ !";
                        break;
                    case AutoBackupStatus.Success:
                        this.set_icon(AutoBackupIcon.Active);
                        toolTipText = "สถานะ : สำรองข้อมูลอัตโนมัติ !";
                        break;
                    case AutoBackupStatus.InvalidDirectory:
                        this.set_icon(AutoBackupIcon.Warning);
                        toolTipText = "สถานะ : ไม่พบไดเรกทอรีสำรองข้อมูล ! (" + this.directory + ")";
                        break;
                    case AutoBackupStatus.Failed:
                        this.set_icon(AutoBackupIcon.Warning);
                        toolTipText = "สถานะ : การสำรองข้อมูลอัตโนมัติล้มเหลว !";
                        break;
                }

                // On the Standard edition the tooltip offers a click to change the settings; on
                // any other edition it states that automatic backup runs only on Standard,
                // matching TimerEnabled, which keeps the timer off there.
                if (BradeLix.APP_Config.Edition == BradeLix.ApplicationEdition.Standard)
                    toolTipText = toolTipText + Environment.NewLine + "Click เพื่อตั้งค่าการสำรองข้อมูลอัตโนมัติใหม่";
                else
                {
                    toolTipText = toolTipText + Environment.NewLine + "ระบบสำรองข้อมูลอัตโนมัติไม่สามารถทำงานบนรุ่น Client ได้ !";
                    toolTipText = toolTipText + Environment.NewLine + "(ทำงานได้บนรุ่น Standard เท่านั้น)";
                }

                this.toolTip1.SetToolTip(this.pbxIcon, toolTipText);

                // A new connection is opened just for this write, so the setter can run while
                // ReloadAutoBackupConfig still holds its own open connection.
                DTO_Sys_Config dtoSysConfig = new DTO_Sys_Config();
                dtoSysConfig.Connection = this.NewDbConnection();
                dtoSysConfig.dbOpen();
                // The enum name is stored, for example Success, which the upper-cased switch in
                // ReloadAutoBackupConfig matches when reading it back.
                dtoSysConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupStatus, value.ToString());
                dtoSysConfig.dbClose();
            }
        }

        /// <summary>
        /// กำหนดสถานะการเรียกใช้งาน timer สำหรับการสำรองข้อมูลอัตโนมัติ
        /// </summary>
        public bool TimerEnabled
        {
            get
            {
                return this.timer1.Enabled;
            }
            set
            {
                // Any edition other than Standard forces the timer off, whatever value is
                // assigned.
                if (BradeLix.APP_Config.Edition == BradeLix.ApplicationEdition.Standard)
                    this.timer1.Enabled = value;
                else
                    this.timer1.Enabled = false;
            }
        }
        
        private void CTL_AutoBackup_Load(object sender, System.EventArgs e)
        {

        }

        private void update_last_backup()
        {
            // One timestamp feeds both strings, so the stored value and the shown value name the
            // same second.
            DateTime dtNow = DateTime.Now;
            // The stored copy uses the en-GB dd/MM/yyyy HH:mm:ss form because
            // ReloadAutoBackupConfig parses it back with the same culture.
            string sysStr = dtNow.ToString("dd/MM/yyyy HH:mm:ss", new CultureInfo("en-GB"));
            string userStr = dtNow.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.CurrentCulture);

            DTO_Sys_Config dtoSysConfig = new DTO_Sys_Config();
            dtoSysConfig.Connection = this.NewDbConnection();
            dtoSysConfig.dbOpen();
            dtoSysConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupLastBackup, sysStr);
            dtoSysConfig.dbClose();
            
            this.lbLastBackup.Text = userStr;
            // The last-backup label sizes itself to its text, so the interval label is moved to
            // sit 4 pixels right of the label's new right edge.
            this.lbBackupInterval.Left = this.lbLastBackup.Right + 4;
        }

        /// <summary>
        /// ใช้สำหรับโหลดการตั้งค่าของการสำรองข้อมูลอัตโนมัติใหม่จากส่วนเก็บค่าใน database
        /// </summary>
        public void ReloadAutoBackupConfig()
        {
            // One connection serves all reads here; the Status setter called below opens a
            // separate one.
            DTO_Sys_Config dtoSysConfig = new DTO_Sys_Config();
            dtoSysConfig.Connection = this.NewDbConnection();
            dtoSysConfig.dbOpen();

            this.autoBackup = dtoSysConfig.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_autoBackup);

            string lastBackupStr = dtoSysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupLastBackup);
            // An empty stored value leaves both the lastBackup field and the placeholder label
            // text unchanged.
            if (lastBackupStr != string.Empty)
            {
                // Parsed with en-GB to match the dd/MM/yyyy HH:mm:ss string written by
                // update_last_backup, then shown in the user's culture.
                this.lastBackup = Convert.ToDateTime(lastBackupStr, new CultureInfo("en-GB"));
                this.lbLastBackup.Text = this.lastBackup.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.CurrentCulture);
                this.lbBackupInterval.Left = this.lbLastBackup.Right + 4;
            }

            // When automatic backup is off, the directory, interval and start fields keep their
            // earlier values, but no backup runs because each tick rereads the flag.
            if (autoBackup)
            {
                this.directory = BradeLix.UTIL_Database.DirectoryStringDecode(dtoSysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupDirectory));
                this.intervalHours = dtoSysConfig.GetSystemConfigInt32(DTO_Sys_Config.sysConfigId_autoBackupHours);
                this.intervalDays = dtoSysConfig.GetSystemConfigInt32(DTO_Sys_Config.sysConfigId_autoBackupDays);
                this.intervalWeeks = dtoSysConfig.GetSystemConfigInt32(DTO_Sys_Config.sysConfigId_autoBackupWeeks);

                string sysStr = dtoSysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupStartDateTime);
                // Keeps the first 16 characters, the dd/MM/yyyy HH:mm part, and sets the seconds
                // to zero so the start lines up with the minute-rounded time in timer1_Tick; a
                // stored string shorter than 16 characters makes Substring throw.
                sysStr = sysStr.Substring(0, 16) + ":00";
                this.startDateTime = Convert.ToDateTime(sysStr, new CultureInfo("en-GB"));

                // Creates the last-backup key with an empty value when it is absent; the
                // empty-string check above treats that as no backup yet.
                if (!dtoSysConfig.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoBackupLastBackup))
                {
                    dtoSysConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupLastBackup, string.Empty);
                }

                string tmpStr = string.Empty;
                tmpStr = dtoSysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupStatus).ToUpper();

                // A stored status that matches none of the four names leaves Status unassigned, so
                // the icon and tooltip are not refreshed.
                switch (tmpStr)
                {
                    case "INACTIVE":
                        this.Status = AutoBackupStatus.InActive;
                        break;
                    case "SUCCESS":
                        this.Status = AutoBackupStatus.Success;
                        break;
                    case "INVALIDDIRECTORY":
                        this.Status = AutoBackupStatus.InvalidDirectory;
                        break;
                    case "FAILED":
                        this.Status = AutoBackupStatus.Failed;
                        break;
                }

                // Each nonzero part is appended with its unit; with intervalHours 2 and the other
                // parts 0, the label shows the prefix, then 2 and the hour unit.
                string displayStr = "ทุก ";
                if (this.intervalHours > 0) displayStr = displayStr + this.intervalHours.ToString() + " ชั่วโมง";
                if (this.intervalDays > 0) displayStr = displayStr + this.intervalDays.ToString() + " วัน";
                if (this.intervalWeeks > 0) displayStr = displayStr + this.intervalWeeks.ToString() + " สัปดาห์";
                this.lbBackupInterval.Text = displayStr;
            }
            else
            {
                // With the feature off, the inactive icon is always shown and the interval label
                // is cleared, whatever status is stored.
                this.Status = AutoBackupStatus.InActive;
                this.lbBackupInterval.Text = string.Empty;
            }

            dtoSysConfig.dbClose();
        }

        /// <summary>
        /// Maps the three icon kinds to their resource images; any other value leaves the current
        /// image in place.
        /// </summary>
        private void set_icon(AutoBackupIcon autoBackupIcon)
        {
            switch (autoBackupIcon)
            {
                case AutoBackupIcon.InActive:
                    this.pbxIcon.Image = global::BradeLix.Properties.Resources.auto_backup_inactive;
                    break;
                case AutoBackupIcon.Active:
                    this.pbxIcon.Image = global::BradeLix.Properties.Resources.auto_backup_active;
                    break;
                case AutoBackupIcon.Warning:
                    this.pbxIcon.Image = global::BradeLix.Properties.Resources.auto_backup_warn;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ใช้สำหรับการลบ file สำรองข้อมูลตามการตั้งค่าของการ clean backup files ของการสำรองข้อมูลอัตโนมัติ
        /// </summary>
        public void CleanBackupFiles()
        {
            DTO_Sys_Config dtoSysConfig = new DTO_Sys_Config();
            dtoSysConfig.Connection = this.NewDbConnection();
            dtoSysConfig.dbOpen();

            // Only clean type 1, by file age, and clean type 2, by total size, delete anything;
            // any other value just opens and closes the connection.
            int cleanType = dtoSysConfig.GetSystemConfigInt32(DTO_Sys_Config.sysConfigId_autoCleanType);
            // The directory comes from the database here, not from the field set by
            // ReloadAutoBackupConfig.
            string directory = BradeLix.UTIL_Database.DirectoryStringDecode(dtoSysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupDirectory));
            bool keepSomeFile = dtoSysConfig.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_autoCleanKeepSomeFiles);
            int keepFileNumber = dtoSysConfig.GetSystemConfigInt32(DTO_Sys_Config.sysConfigId_autoCleanKeepMinFilesNumber);

            if (cleanType == 1 || cleanType == 2)
            {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(directory);
                if (di.Exists)
                {
                    // Only files whose names carry the backup prefix and extension are considered;
                    // other files in the directory are never touched.
                    System.IO.FileInfo[] dirFileInfo = di.GetFiles(BradeLix.APP_Config.BackupPrefixFileName_AllVersions + "*." + BradeLix.APP_Config.BackupFileExtension);
                    ArrayList cfiList = new ArrayList();
                    Double totalBackupSize = 0;

                    // เก็บเงื่อนไขตรง param ไว้ก่อน
                    for (int i = 0; i < dirFileInfo.Length; i++)
                    {
                        Custom_FileInfo cfi = new Custom_FileInfo();
                        cfi.FileName = dirFileInfo[i].Name;
                        cfi.LastWriteTime = dirFileInfo[i].LastWriteTime;
                        // Sizes are kept in megabytes so they compare directly with the MB limit
                        // in case 2; a 5,242,880-byte file counts as 5.0.
                        cfi.FileSize = (Double)dirFileInfo[i].Length / (Double)(1024 * 1024);

                        // The original database backup file is never marked for deletion, and its
                        // size is left out of the total used by the capacity rule.
                        if (cfi.FileName != BradeLix.APP_Config.OriginalDatabaseBackupFileName)
                        {
                            cfi.Delete = true;
                            totalBackupSize = totalBackupSize + cfi.FileSize;
                        }
                        else
                            cfi.Delete = false;
                        
                        cfiList.Add(cfi);
                    }

                    // Sort เรียงลำดับจาก last write time.
                    cfiList.Sort(0, cfiList.Count, new Custom_FileInfo_SortDesc());

                    // เก็บ file ล่าสุดไว้จำนวน x file
                    if (keepSomeFile)
                    {
                        // The first keepFileNumber entries in sorted order are protected; a count
                        // larger than the list protects every entry. Their sizes stay in
                        // totalBackupSize, so the capacity rule still counts them while deleting
                        // only other files.
                        for (int i = 0; i < keepFileNumber; i++)
                        {
                            if (cfiList.Count > i)
                            {
                                Custom_FileInfo cfi = (Custom_FileInfo)cfiList[i];
                                cfi.Delete = false; 
                                // The changed entry is written back into the list so the change
                                // holds even if the cast produced a copy.
                                cfiList[i] = cfi;
                            }
                        }
                    }

                    switch (cleanType)
                    {
                        case 1:
                            // Files written after now minus cleanDays are kept; with cleanDays 7,
                            // a file written 3 days ago is kept, while one written 10 days ago
                            // stays marked.
                            int cleanDays = dtoSysConfig.GetSystemConfigInt32(DTO_Sys_Config.sysConfigId_autoCleanDays);
                            TimeSpan ts = new TimeSpan(cleanDays, 0, 0, 0);
                            DateTime dtKeepAfter = DateTime.Now.Subtract(ts);                            

                            for (int i = 0; i < cfiList.Count; i++)
                            {
                                Custom_FileInfo cfi = (Custom_FileInfo)cfiList[i];
                                if (cfi.Delete)
                                {
                                    if (cfi.LastWriteTime.CompareTo(dtKeepAfter) > 0)
                                    {
                                        cfi.Delete = false; 
                                        cfiList[i] = cfi;
                                    }
                                }
                            }
                            break;
                        case 2:
                            Double cleanCapacity = dtoSysConfig.GetSystemConfigDouble(DTO_Sys_Config.sysConfigId_autoCleanCapacity);
                            Double maxBackupSize = 0;
                            // The limit is in MB, and GB values are multiplied by 1024; a unit
                            // other than MB or GB leaves the limit at 0, so every deletable file
                            // is removed whenever the total is above zero.
                            string unit = dtoSysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoCleanCapacityUnit).ToUpper();
                            switch (unit)
                            {
                                case "MB":
                                    maxBackupSize = cleanCapacity;
                                    break;
                                case "GB":
                                    maxBackupSize = cleanCapacity * 1024;
                                    break;
                            }

                            if (totalBackupSize > maxBackupSize)
                            {
                                Double sizeExceed = totalBackupSize - maxBackupSize;
                                // Walks from the end of the sorted list, deleting marked files
                                // until the excess is used up; the file that brings the excess to
                                // zero or below is still deleted, and all later entries are kept.
                                // For example, sizes 40, 30, 20 and 10 MB in list order with a 60
                                // MB limit give an excess of 40; the walk deletes 10, 20 and 30
                                // (excess 30, 10, then -20) and keeps 40.
                                for (int i = cfiList.Count - 1; i >= 0; i--)
                                {
                                    Custom_FileInfo cfi = (Custom_FileInfo)cfiList[i];
                                    if (cfi.Delete && sizeExceed > 0)
                                    {
                                        sizeExceed = sizeExceed - cfi.FileSize;
                                    }
                                    else
                                    {
                                        // A protected entry reached while excess remains is passed
                                        // over unchanged.
                                        if (sizeExceed <= 0)
                                        {
                                            cfi.Delete = false;
                                            cfiList[i] = cfi;
                                        }
                                    }
                                }
                            }
                            break;
                    }

                    // Files are deleted only after every rule has marked the list; the path joins
                    // the directory and the file name with a backslash.
                    for (int i = 0; i < cfiList.Count; i++)
                    {
                        Custom_FileInfo cfi = (Custom_FileInfo)cfiList[i];
                        if (cfi.Delete)
                        {
                            BradeLix.UTIL_File.FileDelete(directory + @"\" + cfi.FileName);
                        }
                    }
                }
            }

            dtoSysConfig.dbClose();
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            bool backupTimeCome = false;

            DTO_Sys_Config dtoSysConfig = new DTO_Sys_Config();
            dtoSysConfig.Connection = this.NewDbConnection();
            dtoSysConfig.dbOpen();
            // The enabled flag is reread on every tick, but the start time, interval and directory
            // come from fields filled by ReloadAutoBackupConfig, which must have run for the
            // schedule to mean anything.
            this.autoBackup = dtoSysConfig.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_autoBackup);
            if (this.autoBackup)
            {
                // Rounds the current time down to the whole minute, so its difference from the
                // minute-aligned start is a whole number of minutes.
                string tmpStr = DateTime.Now.ToString("dd/MM/yyyy HH:mm", new CultureInfo("en-GB")) + ":00";
                DateTime dtzNow = Convert.ToDateTime(tmpStr, new CultureInfo("en-GB"));
                TimeSpan diffTimeSpan = dtzNow.Subtract(this.startDateTime);
                int diffIntervalMins = this.intervalHours * 60 + this.intervalDays * 1440 + this.intervalWeeks * 10080;
                // A backup is due when the minutes since the start are an exact multiple of the
                // period; with intervalHours 2, a start at 08:00 and a tick at 12:00 give 240
                // minutes, and 240 % 120 is 0, so it runs.
                backupTimeCome = diffTimeSpan.TotalMinutes % diffIntervalMins == 0;
            }
            dtoSysConfig.dbClose();

            if (backupTimeCome)
            {
                // The directory field from the last reload decides where the backup goes; a
                // missing directory gives InvalidDirectory rather than Failed.
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(this.directory);

                // Any exception from the directory check or the backup call is reported as Failed.
                try
                {
                    if (di.Exists)
                    {
                        if (BradeLix.UTIL_Database.DatabaseBackup(this.directory + @"\" + BradeLix.UTIL_Database.GetNewDatabaseBackupFileName()))
                        {
                            // The last-backup time is stored and shown only after a successful
                            // backup.
                            this.Status = AutoBackupStatus.Success;
                            this.update_last_backup();

                            if (this.AutoBackupSuccess != null) this.AutoBackupSuccess();
                        }
                        else
                        {
                            this.Status = AutoBackupStatus.Failed;
                            if (this.AutoBackupFailed != null) this.AutoBackupFailed();
                        }
                    }
                    else
                    {
                        this.Status = AutoBackupStatus.InvalidDirectory;
                        if (this.AutoBackupInvalidDirectory != null) this.AutoBackupInvalidDirectory();
                    }
                }
                catch
                {
                    this.Status = AutoBackupStatus.Failed;
                    if (this.AutoBackupFailed != null) this.AutoBackupFailed();
                }

                // ลบ file สำรองข้อมูลตามการตั้งค่า clean
                this.CleanBackupFiles();

                // โหลดการตั้งค่า auto backup ใหม่ เพื่อป้องกันการปรับแก้
                this.ReloadAutoBackupConfig();

                // Cleaning and reloading run after every due attempt, whatever its result, and
                // Executed is raised last, after the Success, Failed or InvalidDirectory event.
                if (this.AutoBackupExecuted != null) this.AutoBackupExecuted();
            }
        }

        private void pbxIcon_Click(object sender, System.EventArgs e)
        {
            DTO_Sys_PageAuth dtoSPA = new DTO_Sys_PageAuth();
            dtoSPA.Connection = this.NewDbConnection();
            dtoSPA.dbOpen();
            // The configuration page opens only through the AutoBackupOpenConfigPage event, and
            // only for users authorized for BACKUP-CFG; the handler runs while this connection is
            // still open.
            if (dtoSPA.IsPageAuthorized("BACKUP-CFG"))
            {
                if (this.AutoBackupOpenConfigPage != null) this.AutoBackupOpenConfigPage();
            }
            else
            {
                MessageBox.Show("คุณไม่ได้รับสิทธิ์ในการตั้งค่าการสำรองข้อมูลอัตโนมัติ !", BradeLix.APP_Config.GetShortTitleBarText(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            dtoSPA.dbClose();
        }
    }
}
