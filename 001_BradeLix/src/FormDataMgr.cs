/*
 * Drives a three-page data-management screen: manual backup, restore, reset and bulk delete on one
 * page, automatic backup and cleanup settings on a second, and Excel import and export on a third.
 * UserInterfaceStarter must run after construction; it loads stored settings from the system
 * configuration and per-client settings stores into the controls, builds the two file grids and
 * then applies page rights. After that, each settings control writes its new value to the database
 * as soon as it changes. A per-handler bool flag is switched off around every value the loader
 * sets, so loading writes nothing back. The form reports to its host only through four events:
 * close the application, auto-backup settings changed, item list changed and generic-name list
 * changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Npgsql;
using System.IO;

namespace BradeLix
{
	/// <summary>
	/// <b>FormDataMgr : </b> ฟอร์มบริหารจัดการฐานข้อมูล
	/// <para>รวมฟังก์ชั่น สำรองข้อมูลอัตโนมัติ, กู้คืนข้อมูล, ติดตั้งฐานข้อมูลเริ่มต้น และ นำเข้าข้อมูลจากไฟล์ excel
	/// </para>
	/// </summary>
	public class FormDataMgr : UI_Screen
	{
		/// <summary>
		/// Designer container for the components that need disposal; Dispose releases it only when
		/// called with disposing true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Its pages are removed and re-added by ResetPagesAuthority, so the set of pages at run
		/// time can be smaller than the three added in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageBCK;
		private System.Windows.Forms.TextBox BCK_tbxTargetFolder;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Button BCK_btFolderBrowse;
		private System.Windows.Forms.Button BCK_btBackup;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.DataGridView BCK_dgvFiles;
		private System.Windows.Forms.Button BCK_btRestore;
		private System.Windows.Forms.Button BCK_btDeleteFile;
		private System.Windows.Forms.TabPage tabPageCFG;
		private System.Windows.Forms.RadioButton CFG_radBackup;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker CFG_dtpStartDate;
		private System.Windows.Forms.NumericUpDown CFG_nudWeeks;
		private System.Windows.Forms.NumericUpDown CFG_nudDays;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown CFG_nudHours;
		private System.Windows.Forms.RadioButton CFG_radNoBackup;
		private System.Windows.Forms.DateTimePicker CFG_dtpStartTime;
		private System.Windows.Forms.GroupBox CFG_gbxAutoBackup;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button CFG_btFolderBrowse;
		private System.Windows.Forms.TextBox CFG_tbxTargetFolder;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DataGridView CFG_dgvFiles;
		private System.Windows.Forms.Button CFG_btDeleteFile;
		private System.Windows.Forms.Button BCK_btRenew;
		private System.Windows.Forms.GroupBox CFG_gbxAutoClean;
		private System.Windows.Forms.RadioButton CFG_radCleanByDays;
		private System.Windows.Forms.RadioButton CFG_radCleanByCapacity;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown CFG_nudCleanDays;
		private System.Windows.Forms.ComboBox CFG_cboCapacityUnit;
		private System.Windows.Forms.NumericUpDown CFG_nudCleanCapacity;
		private System.Windows.Forms.NumericUpDown CFG_nudCleanKeepMinFilesNumber;
		private System.Windows.Forms.CheckBox CFG_cbxCleanKeepSomeFiles;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.RadioButton CFG_radNoClean;
		private System.Windows.Forms.Button BCK_btItemsClean;
		private System.Windows.Forms.Button BCK_btReduceDB;
		private System.Windows.Forms.TabPage tabPageEXI;
		private System.Windows.Forms.ImageList imageListTabs;
		private System.Windows.Forms.Button EXI_btImportItems;
		private System.Windows.Forms.Button EXI_btImportGenName;
		private System.Windows.Forms.Button EXI_btImportInventory;
		private System.Windows.Forms.GroupBox EXI_gbxImport;
		private System.Windows.Forms.Button EXI_btOpenImportFile;
		private System.Windows.Forms.TextBox EXI_tbxImportFile;
		private System.Windows.Forms.OpenFileDialog openFileDialog_Excel;
		private System.Windows.Forms.Button EXI_btResetFileName;
		private System.Windows.Forms.Button EXI_btSelectImportFile;
		private System.Windows.Forms.GroupBox EXI_gbxExport;
		private System.Windows.Forms.Button EXI_btExportGenName;
		private System.Windows.Forms.Button EXI_btExportItems;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button BCK_btGenNameClean;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.CheckBox CFG_radBackupWhenExit;
		/// <summary>
		/// Reload buttons that rebuild their page's file grid when clicked; the handlers are wired
		/// in InitializeComponent.
		/// </summary>
		private CTL_ImageButton BCK_imbReload;
		private CTL_ImageButton CFG_imbReload;

		/// <summary>
		/// Constructor function
		/// </summary>
		public FormDataMgr()
		{
			// Must run first, because every later step reads or writes controls that
			// InitializeComponent creates.
			InitializeComponent();
			_MENU_ID = MenuItems.DATA_MANAGER;
		}

		/// <summary>
		/// Disposes the designer container before the base form tears itself down.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region reset the page based on the permission ------------------------

		/// <summary>
		/// <b>ResetPagesAuthority() : </b> กำหนดเงื่อนไขการเปิดใช้งานเงื่อนไขต่าง ๆ<para/>
		/// </summary>
		/// <param name="pageItem"></param>
		public void ResetPagesAuthority (PageItems pageItem)
		{
			// รีเซ็ตเงื่อนไขการเปิดใช้งาน และ อนุญาตให้โอนถ่ายข้อมูลจากเครื่องนี้ ขึ้นกับรุ่นของโปรแกรม
			if (APP_Config.Edition == ApplicationEdition.Standard)
			{
				// Determine access rights "BACKUP-BCK" itam
				if (pageItem == PageItems.All_Pages || pageItem == PageItems.Backup_Backup)
				{
					// The page is always removed first and added back only when the right is
					// granted. Each call therefore sets visibility from the current rights,
					// whatever state the tab control was in before.
					UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageBCK);
					if ( IsPageAuthorized( "BACKUP-BCK" ) )	UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageBCK);
				}

				// Determine access rights "BACKUP-CFG" itam
				if (pageItem == PageItems.All_Pages || pageItem == PageItems.Backup_AutoBackupSetting)
				{
					UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageCFG);
					if ( IsPageAuthorized( "BACKUP-CFG" ) )	UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageCFG);
				}

				// Determine access rights "BACKUP-EXI" itam
				if (pageItem == PageItems.All_Pages || pageItem == PageItems.Backup_ExportImport)
				{
					UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageEXI);
					if ( IsPageAuthorized( "BACKUP-EXI" ) )	UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageEXI);
				}

			}
			else
			{
				// disable
				BCK_tbxTargetFolder.Enabled	= false;
				BCK_btFolderBrowse.Enabled	= false;
				BCK_dgvFiles.Enabled		= false;
				BCK_btBackup.Enabled		= false;
				BCK_btRestore.Enabled		= false;
				BCK_btRenew.Enabled			= false;
				BCK_btDeleteFile.Enabled	= false;

				// In any edition other than Standard, all pages stay visible but the backup and
				// settings inputs are disabled. Disabling the two group boxes also disables every
				// control inside them.
				CFG_gbxAutoBackup.Enabled	= false;
				CFG_gbxAutoClean.Enabled	= false;
				CFG_dgvFiles.Enabled		= false;
				CFG_btDeleteFile.Enabled	= false;
			}
		}

		/// <summary>
		/// <b>ResetPagesAuthority() : </b> กำหนดเงื่อนไขการเปิดใช้งานเงื่อนไขต่าง ๆ<para/>
		/// </summary>
		public void ResetPagesAuthority ()
		{
			// Shorthand for rechecking all three pages at once; UserInterfaceStarter uses it as
			// its final step.
			ResetPagesAuthority(PageItems.All_Pages);
		}
		#endregion


		#region public processes to control user interfaces ------------------
		//---------------------------------------
		/// <summary>
		/// UserInterfaceStarter : รวบรวมฟังก์ชั่นเพื่อกำหนดค่าพื้นฐานให้แบบฟอร์ม
		/// </summary>
		public void UserInterfaceStarter()
		{
			// The three pages load their stored values and grids first. ResetPagesAuthority runs
			// last so that its hiding and disabling has the final say over any Enabled state the
			// startup views set.
			BCK_startup_view();
			CFG_startup_view();
			EXI_startup_view();
			ResetPagesAuthority();
		}

		#endregion


		/// <summary>
		/// Refreshes both grids, because both pages can list the folder that a new automatic backup
		/// file was written to.
		/// </summary>
		private void ctl_autoBackup_AutoBackupSuccess()
		{
			BCK_reload_dgv_files();
			CFG_reload_dgv_files();
		}


		//---------------------------------------
		#region Standard Form Library (Platform) procedures -----------------

		// #################################
		// public event handler section name  
		private ApplicationCloseHandler cl;
		/// <summary>
		/// Raised after a restore or a database reset so that the host closes the application. The
		/// add and remove accessors lock on the form, so subscribers can change from other threads
		/// without losing updates to the delegate field cl.
		/// </summary>
		public event ApplicationCloseHandler ApplicationCloseImmediately {
			add {
				lock(this){ 
					cl += value; }
			}
			remove {
				lock(this){
					cl -= value;
				}
			}
		}

		/// <summary>
		/// Backs AutoBackupSetting through the field cm. Every settings handler on the CFG page
		/// raises it after saving, so the host can react to changed schedule, folder or cleanup
		/// rules.
		/// </summary>
		private AutoBackupSettingHandler cm;
		public event AutoBackupSettingHandler AutoBackupSetting {
			add {
				lock(this){ 
					cm += value; }
			}
			remove {
				lock(this){
					cm -= value;
				}
			}
		}

		/// <summary>
		/// Backing delegates for ItemListChanged (cn) and GenericNameListChanged (co). They are
		/// raised after a bulk delete or an Excel import changes those lists.
		/// </summary>
		private ItemListChangedHadler cn;
		private GenericNameListChangedHadler co;
		// #################################        


        /// <summary>
        /// CurrentTabName : ค่าชื่อ tab ที่แสดงอยู่ใน tabControl
        /// </summary>
        /// <returns>คืนค่าชื่อ tab ที่เลือกอยู่</returns>
        public string CurrentTabName()
        {
            // Requires at least one visible page. If ResetPagesAuthority removed every page,
            // SelectedTab is null and reading Name fails.
            return tabControl1.SelectedTab.Name;
        }

        /// <summary>
        /// ReloadAutoBackupConfig : โหลดข้อมูลเกี่ยวกับกำหนดค่าสำรองข้อมูลอัตโนมัติ
        /// </summary>
        public void ReloadAutoBackupConfig()
        {
            // The auto-backup component rereads its settings before the grids are rebuilt, so both
            // views match what was just stored.
            ctl_autoBackup.ReloadAutoBackupConfig();
            BCK_reload_dgv_files();
            CFG_reload_dgv_files();
        }

        /// <summary>
        /// SelectTabConfig : กำหนดหน้าจอเป็นการตั้งค่าสำรองข้อมูลอัตโนมัติ
        /// </summary>
        public void SelectTabConfig() 
        {
            // The settings page is absent when the user lacks the right to it. The check keeps the
            // call from selecting a page the tab control does not hold.
            if( tabControl1.TabPages.Contains( this.tabPageCFG ) )
            {
                tabControl1.SelectedTab = tabPageCFG;
            }
        }

		#endregion
		//---------------------------------------


		#region BCK : backup page processes ----------------------------------

		private void BCK_startup_view()
		{
			// Each startup step opens its own short-lived connection. The stored backup folder is
			// kept in encoded form and is decoded before it is shown.
			DTO_Sys_Config sys_config		= new DTO_Sys_Config();
			sys_config.Connection			= NewDbConnection();
			sys_config.dbOpen();
			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_backupDirectory))
			{
				BCK_tbxTargetFolder.Text	= UTIL_Database.DirectoryStringDecode(
					sys_config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_backupDirectory) );
			}
			sys_config.dbClose();

			toolTip1.SetToolTip(BCK_imbReload.pbx1, "Reload");
			// Order matters: the grid's columns must exist before BCK_reload_dgv_files writes
			// cells by the column names "fileName", "fileSize" and "dateModified".
			BCK_test_btBackup_enable();
			BCK_set_dgv_files();
			BCK_reload_dgv_files();
		}

		private string BCK_get_selected_file_name()
		{
			// Returns an empty string when the grid has no rows or no row is selected. Otherwise
			// it returns the name in the first selected row, which is the only one because
			// MultiSelect is off.
			string selectedFileName		= string.Empty;
			if (BCK_dgvFiles.Rows.Count > 0)
			{
				if (BCK_dgvFiles.SelectedRows.Count > 0)
				{
					selectedFileName	= BCK_dgvFiles.SelectedRows[0].Cells["fileName"].Value.ToString();
				}
			}
			return selectedFileName;
		}

		private void BCK_test_btBackup_enable()
		{
			if (APP_Config.Edition == ApplicationEdition.Standard)
			{
				// Backup is possible only when the folder shown actually exists on disk; an empty
				// or removed folder disables the button.
				BCK_btBackup.Enabled	= Directory.Exists(BCK_tbxTargetFolder.Text);
			}
			else
			{
				BCK_btBackup.Enabled	= false;
			}
		}

		private void BCK_test_btDeleteFile_enalble()
		{
			// The delete button is enabled only in the Standard edition and only while a row is
			// selected. It is rechecked on every selection change and after every reload.
			bool isEnabled = false;
			if (APP_Config.Edition == ApplicationEdition.Standard)
			{
				if (BCK_dgvFiles.Rows.Count > 0)
				{
					if (BCK_dgvFiles.SelectedRows.Count > 0) isEnabled = true;
				}
			}
			BCK_btDeleteFile.Enabled = isEnabled;
		}

		private void BCK_set_dgv_files()
		{
			UTIL_DataGridViewHelper dgvHelper	= new UTIL_DataGridViewHelper();
			// Existing columns are removed first, so calling this again rebuilds the grid instead
			// of adding a second set of columns.
			dgvHelper.RemoveAllColumns(ref BCK_dgvFiles);

			// Columns are defined by hand below and rows are added one by one during reload, so
			// automatic column creation stays off.
			BCK_dgvFiles.AutoGenerateColumns	= false;
			BCK_dgvFiles.AutoSizeRowsMode		= DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
			BCK_dgvFiles.AutoSizeColumnsMode	= DataGridViewAutoSizeColumnsMode.Fill;
			BCK_dgvFiles.EnableHeadersVisualStyles						= false;
			BCK_dgvFiles.ColumnHeadersDefaultCellStyle.BackColor		= Color.Lavender;
			BCK_dgvFiles.ColumnHeadersDefaultCellStyle.ForeColor		= Color.DarkBlue;
			BCK_dgvFiles.ColumnHeadersDefaultCellStyle.Alignment		= DataGridViewContentAlignment.MiddleCenter;
			BCK_dgvFiles.RowHeadersVisible		= false;
			BCK_dgvFiles.CellBorderStyle		= DataGridViewCellBorderStyle.None;
			BCK_dgvFiles.AllowUserToAddRows		= false;
			BCK_dgvFiles.AllowUserToDeleteRows	= false;
			BCK_dgvFiles.AllowUserToOrderColumns	= true;
			BCK_dgvFiles.MultiSelect			= false;
			BCK_dgvFiles.SelectionMode			= DataGridViewSelectionMode.FullRowSelect;
			BCK_dgvFiles.DefaultCellStyle.BackColor					= Color.GhostWhite;
			BCK_dgvFiles.DefaultCellStyle.ForeColor					= Color.DimGray;
			BCK_dgvFiles.AlternatingRowsDefaultCellStyle.BackColor	= Color.WhiteSmoke;

			// The three column names are keys that the reload and the selection code also use, so
			// any rename must be done in every place. Fill weights 155, 60 and 85 add up to 300,
			// which gives the name about 52 percent of the width, the size 20 percent and the date
			// about 28 percent.
			DataGridViewTextBoxColumn colFileName		= dgvHelper.CreateDgvTextBoxColumn("fileName", "", "ชื่อไฟล์");
			colFileName.ReadOnly		= true;
			colFileName.FillWeight		= 155f;
			DataGridViewTextBoxColumn colFileSize		= dgvHelper.CreateDgvTextBoxColumn("fileSize", "", "ขนาด");
			colFileSize.ReadOnly		= true;
			colFileSize.FillWeight		= 60f;
			colFileSize.DefaultCellStyle.Alignment		= DataGridViewContentAlignment.MiddleRight;
			DataGridViewTextBoxColumn colDateModified	= dgvHelper.CreateDgvTextBoxColumn("dateModified", "", "วันที่สำรองข้อมูล");
			colDateModified.ReadOnly	= true;
			colDateModified.FillWeight	= 85f;
			colDateModified.DefaultCellStyle.Alignment	= DataGridViewContentAlignment.MiddleCenter;

			BCK_dgvFiles.Columns.Add(colFileName);
			BCK_dgvFiles.Columns.Add(colFileSize);
			BCK_dgvFiles.Columns.Add(colDateModified);
		}

		private void BCK_reload_dgv_files()
		{
			try
			{
				// A path that cannot be parsed throws here, and the catch below reports it in a
				// message box instead of letting it escape the caller.
				DirectoryInfo backupDir = new DirectoryInfo(BCK_tbxTargetFolder.Text);
				if (backupDir.Exists)
				{
					// Rows are cleared only when the folder exists. For a missing folder the grid
					// keeps whatever it showed before.
					BCK_dgvFiles.Rows.Clear();
					// This page lists every file in the folder; the settings page lists only files
					// with the backup extension.
					FileInfo[] files = backupDir.GetFiles("*.*");
					foreach (FileInfo file in files)
					{
						int rowIndex = BCK_dgvFiles.Rows.Add();
						BCK_dgvFiles["fileName", rowIndex].Value		= file.Name;
						BCK_dgvFiles["fileSize", rowIndex].Value		= UTIL_File.GetFileSizeInKB(file.Length);
						// The date is stored as text with the year first and fixed-width fields.
						// In that form, sorting the text in descending order gives the same result
						// as sorting the times, newest first.
						BCK_dgvFiles["dateModified", rowIndex].Value	= file.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.CurrentInfo);
					}
					// Newest backups end up at the top. The delete button is then rechecked
					// against the selection that the rebuilt grid has.
					BCK_dgvFiles.Sort(BCK_dgvFiles.Columns["dateModified"], System.ComponentModel.ListSortDirection.Descending);
					BCK_test_btDeleteFile_enalble();
				}
			}
			catch (Exception err)
			{
				MessageBox.Show("พบข้อผิดพลาดในการระบุโฟลเดอร์ !\r\nException : " + err, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		private void BCK_delete_selected_file()
		{
			// The default button is No (Button2), so pressing Enter does not delete the file.
			if (MessageBox.Show("แน่ใจว่าต้องการลบไฟล์สำรองข้อมูล '" + BCK_get_selected_file_name() + "' หรือไม่ ?", APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// The full path is the folder text plus a backslash plus the selected name. After
				// a successful delete both grids reload, because both may show the same folder.
				if (UTIL_File.FileDelete(BCK_tbxTargetFolder.Text + "\\" + BCK_get_selected_file_name()))
				{
					BCK_reload_dgv_files();
					CFG_reload_dgv_files();
				}
				else
				{
					MessageBox.Show("ไม่สามารถลบไฟล์ " + BCK_get_selected_file_name() + " ได้ !", "พบข้อผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private void BCK_restore(string restoreFileName)
		{
			// The caller passes the full path the user picked. An empty path only shows a warning
			// and changes nothing.
			if (restoreFileName != string.Empty)
			{
				// The path is split because the process form takes the folder and the file name as
				// two separate properties.
				string restoreFile		= Path.GetFileName(restoreFileName);
				string restoreDirectory	= Path.GetDirectoryName(restoreFileName);

				string confirmText = "โปรแกรมจะทำการกู้คืนข้อมูลทั้งหมดที่บีบอัดไว้ในไฟล์ '" + restoreFileName + "'" + System.Environment.NewLine +
					"มาแทนที่ในฐานข้อมูลปัจจุบันของโปรแกรม PharmaSys" + System.Environment.NewLine +
					"*** ฐานข้อมูลปัจจุบันจะถูกแทนที่ด้วยข้อมูลที่เก็บไว้ในไฟล์สำรอง ***" + System.Environment.NewLine + System.Environment.NewLine +
					"แน่ใจว่าต้องการให้ดำเนินการต่อหรือไม่ ?";
				if (MessageBox.Show(confirmText, APP_Config.GetShortTitleBarText() + " - กู้คืนข้อมูล", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					// ShowDialog blocks until the restore form closes. Its completion handler
					// reloads this page's grid, so a backup written during the restore appears in
					// the list.
					form_BackupProcess frmDbRestore	= new form_BackupProcess();
					frmDbRestore.DbAction			= DatabaseAction.Restore;
					frmDbRestore.BackupCompleted	+= new BackupCompletedHandler(frmDbRestore_BackupCompleted);
					frmDbRestore.DoBackupFirst		= true;
					frmDbRestore.BackupDirectory	= restoreDirectory;
					frmDbRestore.BackupFileName		= restoreFile;
					frmDbRestore.ShowDialog();
					frmDbRestore.Dispose();
					UTIL_System util_system = new UTIL_System();
					// The database is vacuumed after the restore dialog has closed and been
					// disposed.
					util_system.DatabaseVacuum();
					// OK is the only button, so dismissing the box returns OK and the application
					// is always asked to close after a confirmed restore.
					if (MessageBox.Show("โปรแกรมจะปิดตัวลง กรุณาเปิดโปรแกรมใหม่อีกครั้ง !", APP_Config.GetShortTitleBarText(), MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
					{
						ApplicationCloseArgs e1 = new ApplicationCloseArgs(MenuItems.DATA_MANAGER);
						// The close request goes to subscribers only; without a subscriber nothing
						// closes.
						if (cl != null) cl(e1);					// raise event
					}
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกไฟล์สำรองที่จะใช้สำหรับการกู้คืน (Restore) ฐานข้อมูล !", "ไม่สามารถดำเนินการได้", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Runs when the restore form reports completion, so any new backup file shows in the list.
		/// </summary>
		private void frmDbRestore_BackupCompleted()
		{
			BCK_reload_dgv_files();
		}

		#endregion


		#region CFG : auto backup setting page processes ---------------------

		/// <summary>
		/// The stored settings load before the grid, because loading fills CFG_tbxTargetFolder, the
		/// folder the grid reload reads.
		/// </summary>
		private void CFG_startup_view()
		{
			toolTip1.SetToolTip(CFG_imbReload.pbx1, "Reload");
			CFG_load_auto_backup_config();
			CFG_set_dgv_files();
			CFG_reload_dgv_files();
		}

		/// <summary>
		/// Each stored value is applied only when its key exists; a missing key leaves the designer
		/// default in the control. Before each control is set, its SwitchOn flag is switched off,
		/// and it is switched back on afterwards. Without this, the control's change handler would
		/// save the value it was just given and raise AutoBackupSetting during loading.
		/// </summary>
		private void CFG_load_auto_backup_config()
		{
			DTO_Sys_Config sys_config		= new DTO_Sys_Config();
			sys_config.Connection			= NewDbConnection();
			sys_config.dbOpen();

			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoBackup))
			{
				// Only a value that reads YES in any letter case turns auto backup on; any other
				// stored text selects the no-backup radio.
				bool isAutoBackup = sys_config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackup).ToUpper() == "YES";
				CFG_SwitchOn_radBackup_CheckedChanged	= false;
				CFG_SwitchOn_radNoBackup_CheckedChanged	= false;
				// Checking a radio still runs its handler, which sets the Enabled state of the
				// schedule inputs; the flags block only the save and the engine reload.
				if (isAutoBackup)	CFG_radBackup.Checked	= true;
				else				CFG_radNoBackup.Checked	= true;
				CFG_SwitchOn_radBackup_CheckedChanged	= true;
				CFG_SwitchOn_radNoBackup_CheckedChanged	= true;
			}

			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoBackupHours))
			{
				CFG_SwitchOn_nudHours_ValueChanged	= false;
				// Stored hours must lie within the control's range, which InitializeComponent sets
				// to 0 to 23; NumericUpDown rejects a value outside Minimum and Maximum with an
				// exception. Days allow 0 to 6 and weeks 0 to 4.
				CFG_nudHours.Value					= sys_config.GetSystemConfigDecimal(DTO_Sys_Config.sysConfigId_autoBackupHours);
				CFG_SwitchOn_nudHours_ValueChanged	= true;
			}

			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoBackupDays))
			{
				CFG_SwitchOn_nudDays_ValueChanged	= false;
				CFG_nudDays.Value					= sys_config.GetSystemConfigDecimal(DTO_Sys_Config.sysConfigId_autoBackupDays);
				CFG_SwitchOn_nudDays_ValueChanged	= true;
			}

			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoBackupWeeks))
			{
				CFG_SwitchOn_nudWeeks_ValueChanged	= false;
				CFG_nudWeeks.Value					= sys_config.GetSystemConfigDecimal(DTO_Sys_Config.sysConfigId_autoBackupWeeks);
				CFG_SwitchOn_nudWeeks_ValueChanged	= true;
			}

			string startDateTime = string.Empty;
			// Both date picker flags are switched off before the key check, so they cover both
			// assignments below whether or not a stored value exists.
			CFG_SwitchOn_dtpStartDate_ValueChanged	= false;
			CFG_SwitchOn_dtpStartTime_ValueChanged	= false;
			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoBackupStartDateTime))
			{
				startDateTime = sys_config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupStartDateTime);
			}
			if (!string.IsNullOrEmpty(startDateTime))
			{
				// The en-GB culture reads the text as day/month/year, matching the format
				// CFG_save_start_date writes. The same DateTime feeds both pickers: one shows its
				// date and the other its time.
				DateTime startValue		= Convert.ToDateTime(startDateTime, new CultureInfo("en-GB"));
				CFG_dtpStartDate.Value	= startValue;
				CFG_dtpStartTime.Value	= startValue;
			}
			CFG_SwitchOn_dtpStartTime_ValueChanged	= true;
			CFG_SwitchOn_dtpStartDate_ValueChanged	= true;

			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoBackupWhenExit))
			{
				bool isBackupWhenExit = sys_config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupWhenExit).ToUpper() == "YES";
				CFG_SwitchOn_radBackupWhenExit_CheckedChanged	= false;
				CFG_radBackupWhenExit.Checked					= isBackupWhenExit;
				CFG_SwitchOn_radBackupWhenExit_CheckedChanged	= true;
			}

			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoBackupDirectory))
			{
				CFG_tbxTargetFolder.Text = UTIL_Database.DirectoryStringDecode(
					sys_config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupDirectory) );
			}

			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoCleanType))
			{
				CFG_SwitchOn_radNoClean_CheckedChanged			= false;
				CFG_SwitchOn_radCleanByDays_CheckedChanged		= false;
				CFG_SwitchOn_radCleanByCapacity_CheckedChanged	= false;
				// The stored type uses the same codes that the three clean-type handlers save: 0
				// for no cleanup, 1 for by age and 2 for by capacity. Any other number leaves the
				// radios as they were.
				switch (sys_config.GetSystemConfigInt32(DTO_Sys_Config.sysConfigId_autoCleanType))
				{
					case 0:	CFG_radNoClean.Checked			= true;	break;
					case 1:	CFG_radCleanByDays.Checked		= true;	break;
					case 2:	CFG_radCleanByCapacity.Checked	= true;	break;
				}
				CFG_SwitchOn_radNoClean_CheckedChanged			= true;
				CFG_SwitchOn_radCleanByDays_CheckedChanged		= true;
				CFG_SwitchOn_radCleanByCapacity_CheckedChanged	= true;
			}

			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoCleanDays))
			{
				CFG_SwitchOn_nudCleanDays_ValueChanged	= false;
				CFG_nudCleanDays.Value					= sys_config.GetSystemConfigDecimal(DTO_Sys_Config.sysConfigId_autoCleanDays);
				CFG_SwitchOn_nudCleanDays_ValueChanged	= true;
			}

			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoCleanCapacity))
			{
				CFG_SwitchOn_nudCleanCapacity_ValueChanged	= false;
				CFG_nudCleanCapacity.Value					= sys_config.GetSystemConfigDecimal(DTO_Sys_Config.sysConfigId_autoCleanCapacity);
				CFG_SwitchOn_nudCleanCapacity_ValueChanged	= true;
			}

			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoCleanCapacityUnit))
			{
				CFG_SwitchOn_cboCapacityUnit_SelectedIndexChanged	= false;
				// The combo is a drop-down list holding "Mb" and "Gb", so setting Text picks the
				// item that has that text.
				CFG_cboCapacityUnit.Text							= sys_config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoCleanCapacityUnit);
				CFG_SwitchOn_cboCapacityUnit_SelectedIndexChanged	= true;
			}

			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoCleanKeepSomeFiles))
			{
				CFG_SwitchOn_cbxCleanKeepSomeFiles_CheckedChanged	= false;
				// The flag is stored as YES or NO text, and any letter case of YES counts as
				// checked.
				CFG_cbxCleanKeepSomeFiles.Checked					= sys_config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoCleanKeepSomeFiles).ToUpper() == "YES";
				CFG_SwitchOn_cbxCleanKeepSomeFiles_CheckedChanged	= true;
			}

			if (sys_config.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_autoCleanKeepMinFilesNumber))
			{
				CFG_SwitchOn_nudCleanKeepMinFilesNumber_ValueChanged	= false;
				CFG_nudCleanKeepMinFilesNumber.Value					= sys_config.GetSystemConfigDecimal(DTO_Sys_Config.sysConfigId_autoCleanKeepMinFilesNumber);
				CFG_SwitchOn_nudCleanKeepMinFilesNumber_ValueChanged	= true;
			}

			sys_config.dbClose();
			// The clean-type handlers were blocked during loading, so the Enabled state of the
			// cleanup inputs is worked out once here from the final radio and checkbox values.
			CFG_test_enabled_autoclean_controls();
		}

		private string CFG_get_selected_file_name()
		{
			// Same rule as the backup page: an empty string unless a row is selected.
			string selectedFileName		= string.Empty;
			if (CFG_dgvFiles.Rows.Count > 0)
			{
				if (CFG_dgvFiles.SelectedRows.Count > 0)
				{
					selectedFileName	= CFG_dgvFiles.SelectedRows[0].Cells["fileName"].Value.ToString();
				}
			}
			return selectedFileName;
		}

		/// <summary>
		/// Mirrors the backup page's rule: enabled in the Standard edition with a selected row.
		/// </summary>
		private void CFG_test_btDeleteFile_enalble()
		{
			bool isEnabled = false;
			if (APP_Config.Edition == ApplicationEdition.Standard)
			{
				if (CFG_dgvFiles.Rows.Count > 0)
				{
					if (CFG_dgvFiles.SelectedRows.Count > 0) isEnabled = true;
				}
			}
			CFG_btDeleteFile.Enabled = isEnabled;
		}

		/// <summary>
		/// Same layout as the backup page grid, except for the text colour. The column names must
		/// stay the same, because CFG_reload_dgv_files and CFG_get_selected_file_name look cells up
		/// by them.
		/// </summary>
		private void CFG_set_dgv_files()
		{
			UTIL_DataGridViewHelper dgvHelper	= new UTIL_DataGridViewHelper();
			dgvHelper.RemoveAllColumns(ref CFG_dgvFiles);

			CFG_dgvFiles.AutoGenerateColumns	= false;
			CFG_dgvFiles.AutoSizeRowsMode		= DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
			CFG_dgvFiles.AutoSizeColumnsMode	= DataGridViewAutoSizeColumnsMode.Fill;
			CFG_dgvFiles.EnableHeadersVisualStyles						= false;
			CFG_dgvFiles.ColumnHeadersDefaultCellStyle.BackColor		= Color.Lavender;
			CFG_dgvFiles.ColumnHeadersDefaultCellStyle.ForeColor		= Color.DarkBlue;
			CFG_dgvFiles.ColumnHeadersDefaultCellStyle.Alignment		= DataGridViewContentAlignment.MiddleCenter;
			CFG_dgvFiles.RowHeadersVisible		= false;
			CFG_dgvFiles.CellBorderStyle		= DataGridViewCellBorderStyle.None;
			CFG_dgvFiles.AllowUserToAddRows		= false;
			CFG_dgvFiles.AllowUserToDeleteRows	= false;
			CFG_dgvFiles.AllowUserToOrderColumns	= true;
			CFG_dgvFiles.MultiSelect			= false;
			CFG_dgvFiles.SelectionMode			= DataGridViewSelectionMode.FullRowSelect;
			CFG_dgvFiles.DefaultCellStyle.BackColor					= Color.GhostWhite;
			CFG_dgvFiles.DefaultCellStyle.ForeColor					= Color.SaddleBrown;
			CFG_dgvFiles.AlternatingRowsDefaultCellStyle.BackColor	= Color.WhiteSmoke;

			DataGridViewTextBoxColumn colFileName		= dgvHelper.CreateDgvTextBoxColumn("fileName", "", "ชื่อไฟล์");
			colFileName.ReadOnly		= true;
			colFileName.FillWeight		= 155f;
			DataGridViewTextBoxColumn colFileSize		= dgvHelper.CreateDgvTextBoxColumn("fileSize", "", "ขนาด");
			colFileSize.ReadOnly		= true;
			colFileSize.FillWeight		= 60f;
			colFileSize.DefaultCellStyle.Alignment		= DataGridViewContentAlignment.MiddleRight;
			DataGridViewTextBoxColumn colDateModified	= dgvHelper.CreateDgvTextBoxColumn("dateModified", "", "วันที่สำรองข้อมูล");
			colDateModified.ReadOnly	= true;
			colDateModified.FillWeight	= 85f;
			colDateModified.DefaultCellStyle.Alignment	= DataGridViewContentAlignment.MiddleCenter;

			CFG_dgvFiles.Columns.Add(colFileName);
			CFG_dgvFiles.Columns.Add(colFileSize);
			CFG_dgvFiles.Columns.Add(colDateModified);
		}

		private void CFG_reload_dgv_files()
		{
			try
			{
				DirectoryInfo backupDir = new DirectoryInfo(CFG_tbxTargetFolder.Text);
				if (backupDir.Exists)
				{
					CFG_dgvFiles.Rows.Clear();
					// Only files with the configured backup extension are listed. With an
					// extension of xyz the pattern is "*.xyz", so other files in the folder stay
					// hidden here.
					FileInfo[] files = backupDir.GetFiles("*." + APP_Config.BackupFileExtension);
					foreach (FileInfo file in files)
					{
						int rowIndex = CFG_dgvFiles.Rows.Add();
						CFG_dgvFiles["fileName", rowIndex].Value		= file.Name;
						CFG_dgvFiles["fileSize", rowIndex].Value		= UTIL_File.GetFileSizeInKB(file.Length);
						CFG_dgvFiles["dateModified", rowIndex].Value	= file.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.CurrentInfo);
					}
					// Newest first, by the same text-sortable date as on the backup page.
					CFG_dgvFiles.Sort(CFG_dgvFiles.Columns["dateModified"], System.ComponentModel.ListSortDirection.Descending);
					CFG_test_btDeleteFile_enalble();
				}
			}
			catch (Exception err)
			{
				MessageBox.Show("พบข้อผิดพลาดในการระบุโฟลเดอร์ !" + System.Environment.NewLine + "Exception : " + err, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		private void CFG_test_enabled_autoclean_controls()
		{
			// All three inputs are disabled first and then re-enabled for the chosen radio. With
			// no cleanup, all three stay off. The keep-minimum count follows its checkbox,
			// whichever radio is chosen.
			CFG_nudCleanDays.Enabled		= false;
			CFG_nudCleanCapacity.Enabled	= false;
			CFG_cboCapacityUnit.Enabled		= false;
			if (CFG_radCleanByDays.Checked)
			{
				CFG_nudCleanDays.Enabled		= true;
			}
			if (CFG_radCleanByCapacity.Checked)
			{
				CFG_nudCleanCapacity.Enabled	= true;
				CFG_cboCapacityUnit.Enabled		= true;
			}
			CFG_nudCleanKeepMinFilesNumber.Enabled = CFG_cbxCleanKeepSomeFiles.Checked;
		}

		/// <summary>
		/// Writes the on/off flag and the status in one transaction, so they cannot disagree.
		/// Enabling sets the status to Success and disabling sets it to InActive. If either write
		/// fails or throws, both roll back and the method returns false.
		/// </summary>
		public bool CFG_save_auto_backup(bool isSetAutoBackup)
		{
			bool isSaved		= false;
			bool isSuccess		= false;
			NpgsqlConnection con	= NewDbConnection();
			con.Open();
			NpgsqlTransaction trans	= con.BeginTransaction();
			DTO_Sys_Config sys_config	= new DTO_Sys_Config();
			sys_config.Connection		= con;
			sys_config.SetTransaction(trans);
			try
			{
				isSuccess = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackup, (isSetAutoBackup ? "YES" : "NO"));
				if (isSuccess)
				{
					isSuccess = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupStatus,
						(isSetAutoBackup ? AutoBackupStatus.Success.ToString() : AutoBackupStatus.InActive.ToString()));
				}
				if (isSuccess)
				{
					trans.Commit();
					isSaved = true;
				}
				else
				{
					trans.Rollback();
					isSaved = false;
				}
			}
			catch
			{
				trans.Rollback();
				isSaved = false;
			}
			// The connection is closed after both the commit path and the rollback path.
			con.Close();
			return isSaved;
		}

		public bool CFG_save_hours(decimal hours)
		{
			DTO_Sys_Config sys_config	= new DTO_Sys_Config();
			sys_config.Connection		= NewDbConnection();
			sys_config.dbOpen();
			// Each save opens its own connection for one key. The decimal from the spinner is
			// converted to an integer before it is stored; these spinners have no decimal places.
			bool isSaved = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupHours, UTIL_Data.ToInt32(hours));
			sys_config.dbClose();
			return isSaved;
		}

		public bool CFG_save_days(decimal days)
		{
			DTO_Sys_Config sys_config	= new DTO_Sys_Config();
			sys_config.Connection		= NewDbConnection();
			sys_config.dbOpen();
			bool isSaved = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupDays, UTIL_Data.ToInt32(days));
			sys_config.dbClose();
			return isSaved;
		}

		public bool CFG_save_weeks(decimal weeks)
		{
			DTO_Sys_Config sys_config	= new DTO_Sys_Config();
			sys_config.Connection		= NewDbConnection();
			sys_config.dbOpen();
			bool isSaved = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupWeeks, UTIL_Data.ToInt32(weeks));
			sys_config.dbClose();
			return isSaved;
		}

		public bool CFG_save_start_date(DateTime startDate)
		{
			DTO_Sys_Config sys_config	= new DTO_Sys_Config();
			sys_config.Connection		= NewDbConnection();
			sys_config.dbOpen();
			string oldStartDateTime		= sys_config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupStartDateTime);
			// Formatting with en-GB gives day/month/year with slashes, whatever the current
			// culture is. That is the layout the loader parses and that CFG_save_start_time cuts
			// the first 10 characters from.
			string newStartDateTime		= startDate.ToString("dd/MM/yyyy", new CultureInfo("en-GB"));
			// The stored start value is expected as "dd/MM/yyyy HH:mm:ss", which is exactly 19
			// characters. Only when it has that full length is characters 11 to 18 taken as the
			// time part and appended to the new date. For a stored "dd/MM/yyyy 14:30:00", the new
			// value becomes the new date plus " 14:30:00". A stored time-only "HH:mm:ss" value of 8
			// characters is appended as it is. Any other value means no time is known, so only the
			// date is written.
			if (oldStartDateTime.Length == 19)
			{
				// keep the stored time part
				newStartDateTime = newStartDateTime + " " + oldStartDateTime.Substring(11, 8);
			}
			else if (oldStartDateTime.Length == 8)
			{
				// keep the stored time
				newStartDateTime = newStartDateTime + " " + oldStartDateTime;
			}
			bool isSaved = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupStartDateTime, newStartDateTime);
			sys_config.dbClose();
			return isSaved;
		}

		public bool CFG_save_start_time(DateTime startTime)
		{
			DTO_Sys_Config sys_config	= new DTO_Sys_Config();
			sys_config.Connection		= NewDbConnection();
			sys_config.dbOpen();
			string oldStartDateTime		= sys_config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupStartDateTime);
			// Only the time part of the picker value is used; the stored date is kept below.
			string newStartDateTime		= startTime.ToString("HH:mm:ss");
			// A stored full value "dd/MM/yyyy HH:mm:ss" keeps its first 10 characters as the date,
			// so the result is that date plus a space plus the new time. A stored value shorter
			// than 10 characters, such as a time alone of 8 characters, is replaced by the new
			// time with no date.
			if (oldStartDateTime.Length >= 10)
			{
				// keep the stored date part
				newStartDateTime = oldStartDateTime.Substring(0, 10) + " " + newStartDateTime;
			}
			bool isSaved = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupStartDateTime, newStartDateTime);
			sys_config.dbClose();
			return isSaved;
		}

		public bool CFG_save_clean_type(int autoCleanType)
		{
			DTO_Sys_Config sys_config	= new DTO_Sys_Config();
			sys_config.Connection		= NewDbConnection();
			sys_config.dbOpen();
			// The number saved here is the code that CFG_load_auto_backup_config switches on: 0, 1
			// or 2.
			bool isSaved = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoCleanType, autoCleanType);
			sys_config.dbClose();
			return isSaved;
		}

		public bool CFG_save_clean_days(decimal days)
		{
			DTO_Sys_Config sys_config	= new DTO_Sys_Config();
			sys_config.Connection		= NewDbConnection();
			sys_config.dbOpen();
			bool isSaved = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoCleanDays, UTIL_Data.ToInt32(days));
			sys_config.dbClose();
			return isSaved;
		}

		public bool CFG_save_clean_capacity(decimal capacity)
		{
			DTO_Sys_Config sys_config	= new DTO_Sys_Config();
			sys_config.Connection		= NewDbConnection();
			sys_config.dbOpen();
			bool isSaved = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoCleanCapacity, UTIL_Data.ToInt32(capacity));
			sys_config.dbClose();
			return isSaved;
		}

		public bool CFG_save_clean_capacity_unit(string capacityUnit)
		{
			DTO_Sys_Config sys_config	= new DTO_Sys_Config();
			sys_config.Connection		= NewDbConnection();
			sys_config.dbOpen();
			// Stores the text of the chosen combo item, "Mb" or "Gb", which the loader assigns
			// back to the combo's Text.
			bool isSaved = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoCleanCapacityUnit, capacityUnit);
			sys_config.dbClose();
			return isSaved;
		}

		public bool CFG_save_clean_keep_some_files(bool isCleanKeepSomeFiles)
		{
			DTO_Sys_Config sys_config	= new DTO_Sys_Config();
			sys_config.Connection		= NewDbConnection();
			sys_config.dbOpen();
			// Written as YES or NO, the same pair the loader compares against in upper case.
			bool isSaved = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoCleanKeepSomeFiles, (isCleanKeepSomeFiles ? "YES" : "NO"));
			sys_config.dbClose();
			return isSaved;
		}

		public bool CFG_save_clean_keep_min_files_number(decimal cleanKeepMinFilesNumber)
		{
			DTO_Sys_Config sys_config	= new DTO_Sys_Config();
			sys_config.Connection		= NewDbConnection();
			sys_config.dbOpen();
			// The keep-minimum spinner has a minimum of 1, so the stored count is at least 1 when
			// it comes from this control.
			bool isSaved = sys_config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoCleanKeepMinFilesNumber, UTIL_Data.ToInt32(cleanKeepMinFilesNumber));
			sys_config.dbClose();
			return isSaved;
		}

		private void CFG_delete_selected_file()
		{
			// Works like the backup page's delete, but lists files from the settings folder and
			// reloads this page's grid first.
			if (MessageBox.Show("แน่ใจว่าต้องการลบไฟล์สำรองข้อมูล '" + CFG_get_selected_file_name() + "' หรือไม่ ?", APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// The path is the settings folder plus a backslash plus the selected name; on
				// failure the user sees an error and the grids stay as they are.
				if (UTIL_File.FileDelete(CFG_tbxTargetFolder.Text + "\\" + CFG_get_selected_file_name()))
				{
					CFG_reload_dgv_files();
					BCK_reload_dgv_files();
				}
				else
				{
					MessageBox.Show("ไม่สามารถลบไฟล์ " + CFG_get_selected_file_name() + " ได้ !", "พบข้อผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		#endregion


		#region EXI : excel import/export page processes ---------------------

		private void EXI_startup_view()
		{
			// The import file path is stored per client id, so each workstation remembers its own
			// file. Assigning the text also fires TextChanged, which writes the same value back.
			DTO_Sys_ComSetting dto_comSetting	= new DTO_Sys_ComSetting();
			dto_comSetting.Connection			= NewDbConnection();
			dto_comSetting.dbOpen();
			EXI_tbxImportFile.Text				= dto_comSetting.GetComSettingString(APP_Config.ClientId, ComSetting.ImportExcelFullFileName);
			dto_comSetting.dbClose();
			EXI_test_import_file_exists();

			openFileDialog_Excel.Multiselect		= false;
			// An empty path would give no directory, so the dialog's start folder is set to an
			// empty string in that case.
			openFileDialog_Excel.InitialDirectory	= string.IsNullOrEmpty(EXI_tbxImportFile.Text) ? string.Empty : Path.GetDirectoryName(EXI_tbxImportFile.Text);
			openFileDialog_Excel.FileName			= Path.GetFileName(EXI_tbxImportFile.Text);
			openFileDialog_Excel.Filter				= "Microsoft Office Excel Files (*.xls)|*.*";
			openFileDialog_Excel.DefaultExt			= "xls";
		}

		private bool EXI_test_import_file_exists()
		{
			// File.Exists is false for an empty or missing path. That disables all three import
			// buttons and the open button and colours the path red; an existing file colours it
			// blue.
			bool isFileExists = File.Exists(EXI_tbxImportFile.Text);
			EXI_btImportGenName.Enabled		= isFileExists;
			EXI_btImportItems.Enabled		= isFileExists;
			EXI_btImportInventory.Enabled	= isFileExists;
			EXI_btOpenImportFile.Enabled	= isFileExists;
			EXI_tbxImportFile.ForeColor		= isFileExists ? Color.Blue : Color.Red;
			return isFileExists;
		}

		#endregion


		/// <summary>
		/// The folder button swaps images for hover, press, release and leave, so it looks pressed
		/// while the mouse is down.
		/// </summary>
		private void BCK_btFolderBrowse_MouseHover(object sender, EventArgs e)
		{
			BCK_btFolderBrowse.Image = global::BradeLix.Properties.Resources.ico_folder_find_up;
		}

		private void BCK_btFolderBrowse_MouseDown(object sender, MouseEventArgs e)
		{
			BCK_btFolderBrowse.Image = global::BradeLix.Properties.Resources.ico_folder_find_dn;
		}

		private void BCK_btFolderBrowse_MouseUp(object sender, MouseEventArgs e)
		{
			BCK_btFolderBrowse.Image = global::BradeLix.Properties.Resources.ico_folder_find;
		}

		private void BCK_btFolderBrowse_MouseLeave(object sender, EventArgs e)
		{
			BCK_btFolderBrowse.Image = global::BradeLix.Properties.Resources.ico_folder_find;
		}

		private void BCK_btFolderBrowse_Click(object sender, EventArgs e)
		{
			// The dialog opens at the current folder. Only OK changes anything: the new folder is
			// shown, the grid and backup button are refreshed, and the encoded folder is stored
			// for the next startup. Cancel leaves everything as it was.
			folderBrowserDialog1.SelectedPath	= BCK_tbxTargetFolder.Text;
			DialogResult result					= folderBrowserDialog1.ShowDialog();
			if ( result == DialogResult.OK )
			{
				BCK_tbxTargetFolder.Text		= folderBrowserDialog1.SelectedPath;
				BCK_reload_dgv_files();
				BCK_test_btBackup_enable();
				//---------
				DTO_Sys_Config sys_config		= new DTO_Sys_Config();
				sys_config.Connection			= NewDbConnection();
				sys_config.dbOpen();
				sys_config.SetSystemConfig( 
					DTO_Sys_Config.sysConfigId_backupDirectory, UTIL_Database.DirectoryStringEncode(BCK_tbxTargetFolder.Text) );
				sys_config.dbClose();
			}
		}

		/// <summary>
		/// Asks for confirmation and deletes the selected backup file.
		/// </summary>
		private void BCK_btDeleteFile_Click(object sender, EventArgs e)
		{
			BCK_delete_selected_file();
		}

		/// <summary>
		/// Swaps the button's background while it is held down; MouseUp and MouseLeave put the
		/// normal image back.
		/// </summary>
		private void BCK_btDeleteFile_MouseDown(object sender, MouseEventArgs e)
		{
			BCK_btDeleteFile.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue5_;
		}

		private void BCK_btDeleteFile_MouseUp(object sender, MouseEventArgs e)
		{
			BCK_btDeleteFile.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue5;
		}

		private void BCK_btDeleteFile_MouseLeave(object sender, EventArgs e)
		{
			BCK_btDeleteFile.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue5;
		}

		private void BCK_btBackup_Click(object sender, EventArgs e)
		{
			// A fresh file name is generated for every backup. The dialog gets the folder and the
			// name, and its completion event reloads the grid so the new file appears.
			string backupFileName			= UTIL_Database.GetNewDatabaseBackupFileName();
			form_Backup dlgBackup			= new form_Backup(BCK_tbxTargetFolder.Text, backupFileName);
			dlgBackup.BackupCompleted		+= new BackupCompletedHandler(frmBackup_BackupCompleted);
			dlgBackup.ShowDialog();
			dlgBackup.Dispose();
		}

		private void frmBackup_BackupCompleted()
		{
			BCK_reload_dgv_files();
		}

		private void BCK_btRestore_Click(object sender, EventArgs e)
		{
			// A local dialog opens in the backup folder with the grid's selected file preselected.
			// Only OK passes the chosen full path on to BCK_restore.
			OpenFileDialog backupFileName	= new OpenFileDialog();
			backupFileName.Multiselect		= false;
			backupFileName.InitialDirectory = BCK_tbxTargetFolder.Text;
			backupFileName.FileName			= BCK_get_selected_file_name();
			backupFileName.Filter			= APP_Config.ProductTradeName +" Backup Files (*."+ APP_Config.BackupFileExtension +")|*.*";
			backupFileName.DefaultExt		= APP_Config.BackupFileExtension;

			DialogResult dr					= backupFileName.ShowDialog();
			if ( dr == DialogResult.OK )
			{
				BCK_restore(backupFileName.FileName);
			}
		}

		private void BCK_btReduceDB_Click(object sender, EventArgs e)
		{
			// The reduce dialog receives the backup folder, and its completion event reloads the
			// grid.
			form_ReduceDB dlgReduceDB = new form_ReduceDB(BCK_tbxTargetFolder.Text);
			dlgReduceDB.BackupCompleted += new BackupCompletedHandler(frmReduceDB_BackupCompleted);
			dlgReduceDB.ShowDialog();
			dlgReduceDB.Dispose();
		}

		private void frmReduceDB_BackupCompleted()
		{
			BCK_reload_dgv_files();
		}

		/// <summary>
		/// Keeps the delete button in step with whether any row is selected.
		/// </summary>
		private void BCK_dgvFiles_SelectionChanged(object sender, EventArgs e)
		{
			BCK_test_btDeleteFile_enalble();
		}

		private void BCK_btRenew_Click(object sender, EventArgs e)
		{
			string confirmText = "*** คุณแน่ใจหรือไม่ว่าต้องการให้ทำการติดตั้งฐานข้อมูลเริ่มต้นใหม่อีกครั้ง ? ***" + System.Environment.NewLine +
				"[เพื่อความปลอดภัย ฐานข้อมูลล่าสุดของคุณจะถูกจัดเก็บเป็นไฟล์สำรอง และตัวฐานข้อมูลที่ใช้งานอยู่จะถูกล้างทิ้งและกู้คืนกลับมาในสภาพเดียวกับการเริ่มต้นใช้โปรแกรม PharmaSys " + APP_Config.ProductVersion + " ครั้งแรก]";
			// No is the default button, so a reset needs an explicit Yes.
			if (MessageBox.Show(confirmText, APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes) 
			{
				// ----
				string backupDirectory = BCK_tbxTargetFolder.Text;
				string backupFileName = UTIL_Database.GetNewDatabaseBackupFileName();
				// The current database is first backed up to a new file in the backup folder. The
				// process form's BackupCloseCompleted handler then carries out the reset; the
				// vacuum runs after the dialog has closed.
				form_BackupProcess frmDbBackup	= new form_BackupProcess();
				frmDbBackup.BackupCloseCompleted += new BackupCloseCompletedHandler(frmDbBackup_BackupCloseCompleted);
				frmDbBackup.DbAction = DatabaseAction.Backup;
				frmDbBackup.BackupDirectory = backupDirectory;
				frmDbBackup.BackupFileName = backupFileName;
				frmDbBackup.ShowDialog();
				frmDbBackup.Dispose();
				// database vacuum
				UTIL_System util_system = new UTIL_System();
				util_system.DatabaseVacuum();
			}
		}
		
		// ประมวลผลต่อเนื่องหลังการ backup
		private void frmDbBackup_BackupCloseCompleted()
		{
			// Tracks whether the reset finished. Either way, the user is shown a message and the
			// host is asked to close the application.
			bool isTransactionSccuessful;
			isTransactionSccuessful = true;

			// restore the original database backup
				try
				{
					DTO_BASE db = new DTO_BASE();
					db.Connection = NewDbConnection();
					db.dbOpen();

					// The sys_parameters table is dropped on its own connection before the
					// restore. IF EXISTS keeps the drop from failing when the table is absent.
					string strqry = "DROP TABLE IF EXISTS sys_parameters";
					db.Execute(strqry);
					db.dbClose();

					// The setup backup is read from a dbsetup folder under the process's current
					// working directory, so the working directory must be the program folder for
					// the file to be found.
					if ( UTIL_Database.DatabaseRestore(Directory.GetCurrentDirectory() + "\\dbsetup\\" + APP_Config.OriginalDatabaseBackupFileName) == true )
					{
						if( System.Windows.Forms.MessageBox.Show( "การติดตั้งเป็นฐานข้อมูลเริ่มต้นเสร็จสมบูรณ์" + System.Environment.NewLine + "โปรแกรมจะปิดตัวลง กรุณาเปิดโปรแกรมใหม่อีกครั้ง !" 
						, APP_Config.GetShortTitleBarText(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk ) == DialogResult.OK )
						{
							ApplicationCloseArgs e1 = new ApplicationCloseArgs(MenuItems.DATA_MANAGER);
							if (cl != null) cl(e1);					// raise event
						}
					}
					else
					{
						// A restore that returns false is handled like an exception: the warning
						// box below follows and still asks for the application to close.
						isTransactionSccuessful = false;
					}
				}
				catch ( Exception e1 )
				{
					isTransactionSccuessful		= false;
					System.Windows.Forms.MessageBox.Show( e1.Message , APP_Config.CaptionError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error );
				}

			// Failure gives a warning in place of the success message, then raises the same close
			// request, so the application is asked to close on both paths.
			if( isTransactionSccuessful == false )
			{
				if( System.Windows.Forms.MessageBox.Show( "มีข้อความเตือนจากการติดตั้งเป็นฐานข้อมูลเริ่มต้น !" + System.Environment.NewLine + System.Environment.NewLine + "โดยทั่วไป การติดตั้งเป็นฐานข้อมูลเริ่มต้นจะสำเร็จโดยสมบูรณ์ ลองเปิดโปรแกรมขึ้นใหม่อีกครั้ง"
					, APP_Config.GetShortTitleBarText(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation ) == DialogResult.OK )
				{
					ApplicationCloseArgs e1 = new ApplicationCloseArgs(MenuItems.DATA_MANAGER);
					if (cl != null) cl(e1);					// raise event
				}
			}
		}

		private void BCK_btItemsClean_Click(object sender, EventArgs e)
		{
			// Bulk delete is allowed only when AlreadyUsed reports false; otherwise the user is
			// told why and nothing is deleted.
			VO_Item vo_item = new VO_Item();
			vo_item.Connection = NewDbConnection();
			vo_item.dbOpen();
			bool isUsed = vo_item.AlreadyUsed();
			vo_item.dbClose();
			if (!isUsed)
			{
				// คำถามยืนยัน
				if (MessageBox.Show("แน่ใจว่าต้องการลบรายการสินค้าทั้งหมดหรือไม่ ?", "ลบรายการสินค้าทั้งหมด", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					// The three deletes share one connection and one transaction, so either all
					// three commit or an exception in any of them rolls back all three.
					bool transCompleted	= true;
					NpgsqlConnection con	= NewDbConnection();
					con.Open();
					NpgsqlTransaction trans	= con.BeginTransaction();
					DTO_Item dto_item		= new DTO_Item();
					dto_item.Connection		= con;
					dto_item.SetTransaction(trans);
					DTO_ItemUnitData dto_item_unit_data		= new DTO_ItemUnitData();
					dto_item_unit_data.Connection			= con;
					dto_item_unit_data.SetTransaction(trans);
					DTO_ItemUnitConv dto_item_unit_conv		= new DTO_ItemUnitConv();
					dto_item_unit_conv.Connection			= con;
					dto_item_unit_conv.SetTransaction(trans);
					try
					{
						dto_item.Delete("");
						dto_item_unit_data.Delete( "" ); 
						dto_item_unit_conv.Delete( "" ); 
						trans.Commit();
					}
					catch
					{
						trans.Rollback();
						transCompleted = false;
					}
					// Closed after either commit or rollback, before any result message is shown.
					con.Close();

					if (transCompleted)
					{
						if( MessageBox.Show( "การลบรายการสินค้าเสร็จสมบูรณ์", APP_Config.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information )== DialogResult.OK )
						{
							// Subscribers are told the item list changed only after a successful
							// commit and the OK on the message.
							if ( cn != null) cn();					// fire event
						}
					}
					else
					{
						MessageBox.Show("ไม่สามารถลบรายการสินค้าได้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
			else
			{
				MessageBox.Show("พบว่ามีการใช้งานรหัสสินค้าแล้ว ไม่สามารถลบรายการสินค้าทั้งหมดได้", "ลบรายการสินค้าทั้งหมด", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}

		private void BCK_btGenNameClean_Click(object sender, EventArgs e)
		{
			VO_GenName vo_genname = new VO_GenName();
			vo_genname.Connection = NewDbConnection();
			vo_genname.dbOpen();
			bool isUsed = vo_genname.AlreadyUsed();
			vo_genname.dbClose();
			if (!isUsed)
			{
				// คำถามยืนยัน
				if (MessageBox.Show("แน่ใจว่าต้องการลบรายการชื่อสามัญทางยาทั้งหมดหรือไม่ ?", "ลบรายการชื่อสามัญทางยาทั้งหมด", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					// Uses a single delete on one connection with no explicit transaction. An
					// exception shows a warning and skips the change event; the connection is
					// closed on both paths.
					DTO_GenName dto_GenName	= new DTO_GenName();
					dto_GenName.Connection		= NewDbConnection();
					dto_GenName.dbOpen();
					try
					{
						dto_GenName.Delete("");
						if( MessageBox.Show( "การลบรายการชื่อสามัญทางยาเสร็จสมบูรณ์", APP_Config.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information )== DialogResult.OK )
						{
							// Raised only after the delete returned without an exception.
							if ( co != null) co();					// fire event
						}
					}
					catch
					{
						MessageBox.Show("ไม่สามารถลบรายการชื่อสามัญทางยาได้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					dto_GenName.dbClose();
				}
			}
			else
			{
				MessageBox.Show("พบว่ามีการใช้งานชื่อสามัญทางยาแล้ว ไม่สามารถลบรายการชื่อสามัญทางยาทั้งหมดได้" + System.Environment.NewLine 
					+ "(ตรวจสอบได้จากหน้อจอ 'ข้อมูลสินค้า -> สินค้า')", "ลบรายการชื่อสามัญทางยาทั้งหมด", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Thread-safe accessors over cn, raised after the bulk item delete and after an Excel item
		/// import.
		/// </summary>
		public event ItemListChangedHadler ItemListChanged{
			add {
				lock(this){ 
					cn += value; }
			}
			remove {
				lock(this){
					cn -= value;
				}
			}
		}
		/// <summary>
		/// Accessors over co, raised after the bulk generic-name delete and after an Excel
		/// generic-name import.
		/// </summary>
		public event GenericNameListChangedHadler GenericNameListChanged{
			add {
				lock(this){ 
					co += value; }
			}
			remove {
				lock(this){
					co -= value;
				}
			}
		}

		/// <summary>
		/// Rebuilds the backup page grid on demand, for example after files changed outside the
		/// program.
		/// </summary>
		private void BCK_imbReload_ImageButtonMouseClick()
		{
			BCK_reload_dgv_files();
		}

		/// <summary>
		/// Keeps the settings page's delete button in step with the selection.
		/// </summary>
		private void CFG_dgvFiles_SelectionChanged(object sender, EventArgs e)
		{
			CFG_test_btDeleteFile_enalble();
		}

		/// <summary>
		/// Each handler below has a flag like this one, true by default;
		/// CFG_load_auto_backup_config turns it off only while it sets the control.
		/// </summary>
		bool CFG_SwitchOn_radNoBackup_CheckedChanged = true;
        private void CFG_radNoBackup_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires for the radio being cleared, so work runs only in the
            // handler of the radio that became checked.
            if (CFG_radNoBackup.Checked)
            {
				// The save and the engine reload are blocked during loading, but the Enabled
				// changes and the AutoBackupSetting event below still run.
				if (CFG_SwitchOn_radNoBackup_CheckedChanged) { CFG_save_auto_backup(false); ctl_autoBackup.ReloadAutoBackupConfig(); }
				// enabled/disabled
                CFG_nudHours.Enabled				= false;
                CFG_nudDays.Enabled					= false;
                CFG_nudWeeks.Enabled				= false;
                CFG_dtpStartDate.Enabled			= false;
                CFG_dtpStartTime.Enabled			= false;
				CFG_tbxTargetFolder.Enabled			= false;
				CFG_btFolderBrowse.Enabled			= false;
				if (cm != null)		cm();
            }
        }

		bool CFG_SwitchOn_radBackup_CheckedChanged = true;
		private void CFG_radBackup_CheckedChanged(object sender, EventArgs e)
        {
            if (CFG_radBackup.Checked)
            {
				// Turning auto backup on stores YES and the Success status together, then the
				// auto-backup component rereads its settings.
				if (CFG_SwitchOn_radBackup_CheckedChanged) { CFG_save_auto_backup(true); ctl_autoBackup.ReloadAutoBackupConfig(); }
				// enabled/disabled
                CFG_nudHours.Enabled				= true;
                CFG_nudDays.Enabled					= true;
                CFG_nudWeeks.Enabled				= true;
                CFG_dtpStartDate.Enabled			= true;
                CFG_dtpStartTime.Enabled			= true;
				CFG_tbxTargetFolder.Enabled			= true;
				CFG_btFolderBrowse.Enabled			= true;
				if (cm != null)		cm();
            }
        }

		bool CFG_SwitchOn_nudHours_ValueChanged = true;
		private void CFG_nudHours_ValueChanged(object sender, EventArgs e)
		{
			// Only one interval unit can be nonzero. Example: days is 2 and the user sets hours to
			// 3. Hours gets Minimum 1, so it cannot spin back to 0 while it is the active unit;
			// days and weeks get Minimum 0 and are set to 0. Lowering their Minimum before setting
			// Value is required, because 0 below a Minimum of 1 would be rejected.
			if (CFG_nudHours.Value > 0)
			{
				CFG_nudHours.Minimum	= 1;
				CFG_nudDays.Minimum		= 0;
				CFG_nudWeeks.Minimum	= 0;
				CFG_nudDays.Value		= 0;
				CFG_nudWeeks.Value		= 0;
			}
			// This block is gated, but the exclusivity block above is not, so it also runs while
			// the loader sets values.
			if (CFG_SwitchOn_nudHours_ValueChanged)
			{
				CFG_save_hours(CFG_nudHours.Value);
				ctl_autoBackup.ReloadAutoBackupConfig();
				if (cm != null)		cm();
			}
		}

		bool CFG_SwitchOn_nudDays_ValueChanged = true;
		private void CFG_nudDays_ValueChanged(object sender, EventArgs e)
		{
			// Same exclusivity rule with days as the active unit: hours and weeks drop to 0 and
			// days cannot go below 1.
			if (CFG_nudDays.Value > 0)
			{
				CFG_nudDays.Minimum		= 1;
				CFG_nudHours.Minimum	= 0;
				CFG_nudWeeks.Minimum	= 0;
				CFG_nudHours.Value		= 0;
				CFG_nudWeeks.Value		= 0;
			}
			if (CFG_SwitchOn_nudDays_ValueChanged)
			{
				CFG_save_days(CFG_nudDays.Value);
				ctl_autoBackup.ReloadAutoBackupConfig();
				if (cm != null)		cm();
			}
		}

		bool CFG_SwitchOn_nudWeeks_ValueChanged = true;
		private void CFG_nudWeeks_ValueChanged(object sender, EventArgs e)
		{
			// Same rule with weeks as the active unit: days and hours are zeroed and weeks stays
			// at 1 or more.
			if (CFG_nudWeeks.Value > 0)
			{
				CFG_nudWeeks.Minimum	= 1;
				CFG_nudDays.Minimum		= 0;
				CFG_nudHours.Minimum	= 0;
				CFG_nudDays.Value		= 0;
				CFG_nudHours.Value		= 0;
			}
			if (CFG_SwitchOn_nudWeeks_ValueChanged)
			{
				CFG_save_weeks(CFG_nudWeeks.Value);
				ctl_autoBackup.ReloadAutoBackupConfig();
				if (cm != null)		cm();
			}
		}

		bool CFG_SwitchOn_dtpStartDate_ValueChanged = true;
        private void CFG_dtpStartDate_ValueChanged(object sender, EventArgs e)
        {
			// The new date is merged with the stored time by CFG_save_start_date before it is
			// written.
			if (CFG_SwitchOn_dtpStartDate_ValueChanged)
			{
				CFG_save_start_date(CFG_dtpStartDate.Value);
				if (cm != null)		cm();
			}
		}

		bool CFG_SwitchOn_dtpStartTime_ValueChanged = true;
        private void CFG_dtpStartTime_ValueChanged(object sender, EventArgs e)
        {
			if (CFG_SwitchOn_dtpStartTime_ValueChanged)
			{
				// The new time is merged with the stored date, then the auto-backup component
				// rereads its settings.
				CFG_save_start_time(CFG_dtpStartTime.Value);
				ctl_autoBackup.ReloadAutoBackupConfig();
				if (cm != null)		cm();
			}
		}

		bool CFG_SwitchOn_radBackupWhenExit_CheckedChanged = true;
        private void CFG_radBackupWhenExit_CheckedChanged(object sender, EventArgs e)
        {
			// Saves immediately on every check change outside loading. A failure is shown to the
			// user and the connection is still closed.
			if (CFG_SwitchOn_radBackupWhenExit_CheckedChanged)
			{
				DTO_Sys_Config sys_config		= new DTO_Sys_Config();
				sys_config.Connection			= NewDbConnection();
				sys_config.dbOpen();
				try
				{
					sys_config.SetSystemConfig(
						DTO_Sys_Config.sysConfigId_autoBackupWhenExit, (CFG_radBackupWhenExit.Checked ? "YES" : "NO") );
				}
				catch (Exception err)
				{
					MessageBox.Show(err.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				sys_config.dbClose();
			}
        }

		/// <summary>
		/// Same hover, press and release image swaps as the backup page's folder button.
		/// </summary>
		private void CFG_btFolderBrowse_MouseHover(object sender, EventArgs e)
		{
			CFG_btFolderBrowse.Image = global::BradeLix.Properties.Resources.ico_folder_find_up;
		}

		private void CFG_btFolderBrowse_MouseDown(object sender, MouseEventArgs e)
		{
			CFG_btFolderBrowse.Image = global::BradeLix.Properties.Resources.ico_folder_find_dn;
		}

		private void CFG_btFolderBrowse_MouseUp(object sender, MouseEventArgs e)
		{
			CFG_btFolderBrowse.Image = global::BradeLix.Properties.Resources.ico_folder_find;
		}

		private void CFG_btFolderBrowse_MouseLeave(object sender, EventArgs e)
		{
			CFG_btFolderBrowse.Image = global::BradeLix.Properties.Resources.ico_folder_find;
		}

		private void CFG_btFolderBrowse_Click(object sender, EventArgs e)
		{
			// Only OK changes anything. The grid is rebuilt, the encoded folder is stored, a guide
			// dialog may be shown, and then the auto-backup component rereads its settings and
			// subscribers are told.
			folderBrowserDialog1.SelectedPath	= CFG_tbxTargetFolder.Text;
			DialogResult result					= folderBrowserDialog1.ShowDialog();
			if ( result == DialogResult.OK )
			{
				CFG_tbxTargetFolder.Text		= folderBrowserDialog1.SelectedPath;
				//---------
				CFG_reload_dgv_files();
				DTO_Sys_Config sys_config		= new DTO_Sys_Config();
				sys_config.Connection			= NewDbConnection();
				sys_config.dbOpen();
				sys_config.SetSystemConfig(
					DTO_Sys_Config.sysConfigId_autoBackupDirectory, UTIL_Database.DirectoryStringEncode(CFG_tbxTargetFolder.Text) );
				sys_config.dbClose();
				//---------
				GuideToInit vo_guideToInit	= new GuideToInit();
				vo_guideToInit.Connection	= NewDbConnection();
				vo_guideToInit.dbOpen();
				// The check runs against the folder just stored. When it reports true, a guide
				// dialog built from the drive the check reports is shown before the engine reload.
				if (vo_guideToInit.IsGuideToSafeAutoBackup())
				{
					GuideSafeAutoBackup gd_GuideSafeAutoBackup = new GuideSafeAutoBackup(false, vo_guideToInit.SafeAutoBackup_systemDrive);
					gd_GuideSafeAutoBackup.ShowDialog();
					gd_GuideSafeAutoBackup.Dispose();
				}
				vo_guideToInit.dbClose();
				//---------
				ctl_autoBackup.ReloadAutoBackupConfig();
				if (cm != null)		cm();
			}
		}

		private void CFG_btDeleteFile_Click(object sender, EventArgs e)
		{
			// Asks for confirmation and deletes the selected file from the settings folder.
			CFG_delete_selected_file();
		}

		private void CFG_btDeleteFile_MouseDown(object sender, MouseEventArgs e)
		{
			CFG_btDeleteFile.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue5_;
		}

		private void CFG_btDeleteFile_MouseUp(object sender, MouseEventArgs e)
		{
			CFG_btDeleteFile.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue5;
		}

		private void CFG_btDeleteFile_MouseLeave(object sender, EventArgs e)
		{
			CFG_btDeleteFile.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue5;
		}

		bool CFG_SwitchOn_radNoClean_CheckedChanged = true;
		private void CFG_radNoClean_CheckedChanged(object sender, EventArgs e)
		{
			if (CFG_SwitchOn_radNoClean_CheckedChanged)
			{
				// The Enabled states of the cleanup inputs are recomputed only when the save
				// succeeded; the settings event is raised either way.
				if (CFG_save_clean_type(0)) CFG_test_enabled_autoclean_controls();
				if (cm != null)		cm();
			}
		}

		bool CFG_SwitchOn_radCleanByDays_CheckedChanged = true;
		private void CFG_radCleanByDays_CheckedChanged(object sender, EventArgs e)
		{
			if (CFG_SwitchOn_radCleanByDays_CheckedChanged)
			{
				if (CFG_save_clean_type(1)) CFG_test_enabled_autoclean_controls();
				if (cm != null)		cm();
			}
		}

		bool CFG_SwitchOn_radCleanByCapacity_CheckedChanged = true;
		private void CFG_radCleanByCapacity_CheckedChanged(object sender, EventArgs e)
		{
			if (CFG_SwitchOn_radCleanByCapacity_CheckedChanged)
			{
				if (CFG_save_clean_type(2)) CFG_test_enabled_autoclean_controls();
				if (cm != null)		cm();
			}
		}

		bool CFG_SwitchOn_nudCleanDays_ValueChanged = true;
		private void CFG_nudCleanDays_ValueChanged(object sender, EventArgs e)
		{
			if (CFG_SwitchOn_nudCleanDays_ValueChanged)
			{
				// Spinner range is 2 to 90 days, set in InitializeComponent, with 7 as the
				// designer default.
				CFG_save_clean_days(CFG_nudCleanDays.Value);
				if (cm != null)		cm();
			}
		}

		bool CFG_SwitchOn_nudCleanCapacity_ValueChanged = true;
		private void CFG_nudCleanCapacity_ValueChanged(object sender, EventArgs e)
		{
			if (CFG_SwitchOn_nudCleanCapacity_ValueChanged)
			{
				// Spinner range is 1 to 1024, read in the unit chosen in the combo, with 128 as
				// the designer default.
				CFG_save_clean_capacity(CFG_nudCleanCapacity.Value);
				if (cm != null)		cm();
			}
		}

		bool CFG_SwitchOn_cboCapacityUnit_SelectedIndexChanged = true;
		private void CFG_cboCapacityUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CFG_SwitchOn_cboCapacityUnit_SelectedIndexChanged)
			{
				CFG_save_clean_capacity_unit(CFG_cboCapacityUnit.Text);
				if (cm != null)		cm();
			}
		}

		bool CFG_SwitchOn_cbxCleanKeepSomeFiles_CheckedChanged = true;
		private void CFG_cbxCleanKeepSomeFiles_CheckedChanged(object sender, EventArgs e)
		{
			if (CFG_SwitchOn_cbxCleanKeepSomeFiles_CheckedChanged)
			{
				// After a successful save, the keep-minimum spinner is enabled or disabled to
				// follow the checkbox.
				if (CFG_save_clean_keep_some_files(CFG_cbxCleanKeepSomeFiles.Checked)) CFG_test_enabled_autoclean_controls();
				if (cm != null)		cm();
			}
		}
		
		bool CFG_SwitchOn_nudCleanKeepMinFilesNumber_ValueChanged = true;
		private void CFG_nudCleanKeepMinFilesNumber_ValueChanged(object sender, EventArgs e)
		{
			if (CFG_SwitchOn_nudCleanKeepMinFilesNumber_ValueChanged)
			{
				CFG_save_clean_keep_min_files_number(CFG_nudCleanKeepMinFilesNumber.Value);
				if (cm != null)		cm();
			}
		}

		/// <summary>
		/// Rebuilds the settings page grid on demand.
		/// </summary>
		private void CFG_imbReload_ImageButtonMouseClick()
		{
			CFG_reload_dgv_files();
		}

		private void EXI_btOpenImportFile_Click(object sender, EventArgs e)
		{
			// Opens the import file shown, which is possible only while the file exists because
			// the button is otherwise disabled.
			UTIL_File.OpenFile(EXI_tbxImportFile.Text);
		}

		private void EXI_btResetFileName_Click(object sender, EventArgs e)
		{
			// The default path is a data folder under the current working directory plus the
			// configured file name. Setting the text stores it through TextChanged, then the
			// buttons are rechecked.
			string excelFilePath		= Directory.GetCurrentDirectory() + "\\data\\";
			EXI_tbxImportFile.Text		= excelFilePath + APP_Config.ExcelImportFileName;
			EXI_test_import_file_exists();
		}

		private void EXI_tbxImportFile_TextChanged(object sender, EventArgs e)
		{
			// Every text change is written at once to the per-client setting that EXI_startup_view
			// reads at the next start.
			DTO_Sys_ComSetting dto_comSetting	= new DTO_Sys_ComSetting();
			dto_comSetting.Connection			= NewDbConnection();
			dto_comSetting.dbOpen();
			dto_comSetting.SetComSetting(APP_Config.ClientId, ComSetting.ImportExcelFullFileName, EXI_tbxImportFile.Text);
			dto_comSetting.dbClose();
		}

		private void EXI_btSelectImportFile_Click(object sender, EventArgs e)
		{
			// The dialog settings, including start folder and file name, were set once in
			// EXI_startup_view. On OK the new path is stored through TextChanged and the buttons
			// are rechecked.
			DialogResult result				= openFileDialog_Excel.ShowDialog();
			if( result == DialogResult.OK) 
			{
				EXI_tbxImportFile.Text		= openFileDialog_Excel.FileName;
				EXI_test_import_file_exists();
			}
		}

		/// <summary>
		/// Import and export buttons swap their background for hover, press, release and leave.
		/// </summary>
		private void EXI_btImportGenName_MouseHover(object sender, EventArgs e)
		{
			EXI_btImportGenName.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue6_up;
		}

		private void EXI_btImportGenName_MouseDown(object sender, MouseEventArgs e)
		{
			EXI_btImportGenName.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue6_dn;
		}

		private void EXI_btImportGenName_MouseUp(object sender, MouseEventArgs e)
		{
			EXI_btImportGenName.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue6;
		}

		private void EXI_btImportGenName_MouseLeave(object sender, EventArgs e)
		{
			EXI_btImportGenName.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue6;
		}

		private void EXI_btImportGenName_Click(object sender, EventArgs e)
		{
			// The import dialog receives the chosen file path. Its list-changed event is passed on
			// to this form's own subscribers, and the dialog is disposed after it closes.
			form_ExcelImportGenericNames dlgExcelImportGenericNames = new form_ExcelImportGenericNames(EXI_tbxImportFile.Text);
			dlgExcelImportGenericNames.GenericNameListChanged += new GenericNameListChangedHadler(formExcelImportGenericNames_GenericNameListChanged);
			dlgExcelImportGenericNames.ShowDialog();
			dlgExcelImportGenericNames.Dispose();
		}

		private void formExcelImportGenericNames_GenericNameListChanged()
		{
			// Passes the import dialog's notice on to this form's GenericNameListChanged
			// subscribers.
			if ( co != null) co();					// fire event
		}

		private void EXI_btImportItems_MouseHover(object sender, EventArgs e)
		{
			EXI_btImportItems.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue6_up;
		}

        private void EXI_btImportItems_MouseDown(object sender, MouseEventArgs e)
		{
			EXI_btImportItems.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue6_dn;
		}

		private void EXI_btImportItems_MouseUp(object sender, MouseEventArgs e)
		{
			EXI_btImportItems.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue6;
		}

		private void EXI_btImportItems_MouseLeave(object sender, EventArgs e)
		{
			EXI_btImportItems.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue6;
		}

		private void EXI_btImportItems_Click(object sender, EventArgs e)
		{
			// Item import is handled the same way; its list-changed event is passed on through cn.
			form_ExcelImportItemsInfo dlgExcelImportItemsInfo = new form_ExcelImportItemsInfo(EXI_tbxImportFile.Text);
			dlgExcelImportItemsInfo.ItemListChanged += new ItemListChangedHadler(formExcelImportItemsInfo_ItemListChanged);
			dlgExcelImportItemsInfo.ShowDialog();
			dlgExcelImportItemsInfo.Dispose();
		}

		private void formExcelImportItemsInfo_ItemListChanged()
		{
			// Passes the import dialog's notice on to this form's ItemListChanged subscribers.
			if ( cn != null) cn();					// fire event
		}

		private void EXI_btImportInventory_MouseHover(object sender, EventArgs e)
		{
			EXI_btImportInventory.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue6_up;
		}

		private void EXI_btImportInventory_MouseDown(object sender, MouseEventArgs e)
		{
			EXI_btImportInventory.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue6_dn;
		}

		private void EXI_btImportInventory_MouseUp(object sender, MouseEventArgs e)
		{
			EXI_btImportInventory.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue6;
		}

		private void EXI_btImportInventory_MouseLeave(object sender, EventArgs e)
		{
			EXI_btImportInventory.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue6;
		}

		private void EXI_btImportInventory_Click(object sender, EventArgs e)
		{
			// The stock import takes the same file path but sends no change notice back to this
			// form.
			form_ExcelImportStock dlgExcelImportStock = new form_ExcelImportStock(EXI_tbxImportFile.Text);
			dlgExcelImportStock.ShowDialog();
			dlgExcelImportStock.Dispose();
        }

		private void EXI_btExportGenName_MouseHover(object sender, EventArgs e)
		{
			EXI_btExportGenName.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_orange6_up;
		}

		private void EXI_btExportGenName_MouseDown(object sender, MouseEventArgs e)
		{
			EXI_btExportGenName.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_orange6_dn;
		}

		private void EXI_btExportGenName_MouseUp(object sender, MouseEventArgs e)
		{
			EXI_btExportGenName.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_orange6;
		}

		private void EXI_btExportGenName_MouseLeave(object sender, EventArgs e)
		{
			EXI_btExportGenName.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_orange6;
		}

		private void EXI_btExportGenName_Click(object sender, EventArgs e)
		{
			// The export dialogs take no file path from this page; each one is shown modally and
			// then disposed.
			form_ExcelExportGenericNames dlgExcelExportGenericNames = new form_ExcelExportGenericNames();
			dlgExcelExportGenericNames.ShowDialog();
			dlgExcelExportGenericNames.Dispose();
        }

		private void EXI_btExportItems_MouseHover(object sender, EventArgs e)
		{
			EXI_btExportItems.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_orange6_up;
		}

		private void EXI_btExportItems_MouseDown(object sender, MouseEventArgs e)
		{
			EXI_btExportItems.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_orange6_dn;
		}

		private void EXI_btExportItems_MouseUp(object sender, MouseEventArgs e)
		{
			EXI_btExportItems.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_orange6;
		}

		private void EXI_btExportItems_MouseLeave(object sender, EventArgs e)
		{
			EXI_btExportItems.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_orange6;
		}

		private void EXI_btExportItems_Click(object sender, EventArgs e)
		{
			form_ExcelExportItemsInfo dlgExcelExportItemsInfo = new form_ExcelExportItemsInfo();
			dlgExcelExportItemsInfo.ShowDialog();
			dlgExcelExportItemsInfo.Dispose();
        }

        /// <summary>
        /// Builds and places every control and wires every handler. Designer defaults such as the
        /// checked backup and clean-by-age radios and the spinner values are assigned before the
        /// handler lines, so they save nothing. The CFG spinner ranges set here (hours 0 to 23,
        /// days 0 to 6, weeks 0 to 4, clean days 2 to 90, capacity 1 to 1024, keep-minimum at least
        /// 1) are the ranges that stored values must fit when loaded.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDataMgr));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageBCK = new System.Windows.Forms.TabPage();
			this.BCK_imbReload = new BradeLix.CTL_ImageButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.BCK_tbxTargetFolder = new System.Windows.Forms.TextBox();
			this.BCK_btGenNameClean = new System.Windows.Forms.Button();
			this.BCK_btReduceDB = new System.Windows.Forms.Button();
			this.BCK_btItemsClean = new System.Windows.Forms.Button();
			this.BCK_btRenew = new System.Windows.Forms.Button();
			this.BCK_btRestore = new System.Windows.Forms.Button();
			this.BCK_btDeleteFile = new System.Windows.Forms.Button();
			this.BCK_dgvFiles = new System.Windows.Forms.DataGridView();
			this.BCK_btBackup = new System.Windows.Forms.Button();
			this.BCK_btFolderBrowse = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPageCFG = new System.Windows.Forms.TabPage();
			this.CFG_imbReload = new BradeLix.CTL_ImageButton();
			this.CFG_gbxAutoClean = new System.Windows.Forms.GroupBox();
			this.CFG_radNoClean = new System.Windows.Forms.RadioButton();
			this.label9 = new System.Windows.Forms.Label();
			this.CFG_nudCleanKeepMinFilesNumber = new System.Windows.Forms.NumericUpDown();
			this.CFG_cbxCleanKeepSomeFiles = new System.Windows.Forms.CheckBox();
			this.CFG_cboCapacityUnit = new System.Windows.Forms.ComboBox();
			this.CFG_nudCleanCapacity = new System.Windows.Forms.NumericUpDown();
			this.CFG_nudCleanDays = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.CFG_radCleanByCapacity = new System.Windows.Forms.RadioButton();
			this.CFG_radCleanByDays = new System.Windows.Forms.RadioButton();
			this.CFG_btDeleteFile = new System.Windows.Forms.Button();
			this.CFG_dgvFiles = new System.Windows.Forms.DataGridView();
			this.CFG_gbxAutoBackup = new System.Windows.Forms.GroupBox();
			this.CFG_radBackupWhenExit = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.CFG_tbxTargetFolder = new System.Windows.Forms.TextBox();
			this.CFG_btFolderBrowse = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.CFG_radNoBackup = new System.Windows.Forms.RadioButton();
			this.CFG_dtpStartTime = new System.Windows.Forms.DateTimePicker();
			this.CFG_radBackup = new System.Windows.Forms.RadioButton();
			this.CFG_dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.CFG_nudWeeks = new System.Windows.Forms.NumericUpDown();
			this.CFG_nudHours = new System.Windows.Forms.NumericUpDown();
			this.CFG_nudDays = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tabPageEXI = new System.Windows.Forms.TabPage();
			this.EXI_gbxExport = new System.Windows.Forms.GroupBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.EXI_btExportItems = new System.Windows.Forms.Button();
			this.EXI_btExportGenName = new System.Windows.Forms.Button();
			this.EXI_gbxImport = new System.Windows.Forms.GroupBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.EXI_tbxImportFile = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.EXI_btSelectImportFile = new System.Windows.Forms.Button();
			this.EXI_btResetFileName = new System.Windows.Forms.Button();
			this.EXI_btOpenImportFile = new System.Windows.Forms.Button();
			this.EXI_btImportInventory = new System.Windows.Forms.Button();
			this.EXI_btImportItems = new System.Windows.Forms.Button();
			this.EXI_btImportGenName = new System.Windows.Forms.Button();
			this.imageListTabs = new System.Windows.Forms.ImageList(this.components);
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog_Excel = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPageBCK.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BCK_dgvFiles)).BeginInit();
			this.tabPageCFG.SuspendLayout();
			this.CFG_gbxAutoClean.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CFG_nudCleanKeepMinFilesNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CFG_nudCleanCapacity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CFG_nudCleanDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CFG_dgvFiles)).BeginInit();
			this.CFG_gbxAutoBackup.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CFG_nudWeeks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CFG_nudHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CFG_nudDays)).BeginInit();
			this.tabPageEXI.SuspendLayout();
			this.EXI_gbxExport.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.EXI_gbxImport.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.AllowDrop = true;
			this.tabControl1.Controls.Add(this.tabPageBCK);
			this.tabControl1.Controls.Add(this.tabPageCFG);
			this.tabControl1.Controls.Add(this.tabPageEXI);
			this.tabControl1.ImageList = this.imageListTabs;
			this.tabControl1.Location = new System.Drawing.Point(4, 84);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1013, 647);
			this.tabControl1.TabIndex = 5;
			// 
			// tabPageBCK
			// 
			this.tabPageBCK.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageBCK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.tabPageBCK.Controls.Add(this.BCK_imbReload);
			this.tabPageBCK.Controls.Add(this.panel1);
			this.tabPageBCK.Controls.Add(this.BCK_btGenNameClean);
			this.tabPageBCK.Controls.Add(this.BCK_btReduceDB);
			this.tabPageBCK.Controls.Add(this.BCK_btItemsClean);
			this.tabPageBCK.Controls.Add(this.BCK_btRenew);
			this.tabPageBCK.Controls.Add(this.BCK_btRestore);
			this.tabPageBCK.Controls.Add(this.BCK_btDeleteFile);
			this.tabPageBCK.Controls.Add(this.BCK_dgvFiles);
			this.tabPageBCK.Controls.Add(this.BCK_btBackup);
			this.tabPageBCK.Controls.Add(this.BCK_btFolderBrowse);
			this.tabPageBCK.Controls.Add(this.label1);
			this.tabPageBCK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tabPageBCK.Location = new System.Drawing.Point(4, 35);
			this.tabPageBCK.Name = "tabPageBCK";
			this.tabPageBCK.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageBCK.Size = new System.Drawing.Size(1005, 608);
			this.tabPageBCK.TabIndex = 0;
			this.tabPageBCK.Text = "สำรองข้อมูล";
			// 
			// BCK_imbReload
			// 
			this.BCK_imbReload.AutoSize = true;
			this.BCK_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BCK_imbReload.BackColor = System.Drawing.Color.Transparent;
			this.BCK_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BCK_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
			this.BCK_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
			this.BCK_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
			this.BCK_imbReload.Location = new System.Drawing.Point(779, 57);
			this.BCK_imbReload.Margin = new System.Windows.Forms.Padding(0);
			this.BCK_imbReload.Name = "BCK_imbReload";
			this.BCK_imbReload.Size = new System.Drawing.Size(25, 25);
			this.BCK_imbReload.TabIndex = 124;
			this.BCK_imbReload.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.BCK_imbReload_ImageButtonMouseClick);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Gainsboro;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.BCK_tbxTargetFolder);
			this.panel1.Location = new System.Drawing.Point(28, 50);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(3);
			this.panel1.Size = new System.Drawing.Size(708, 32);
			this.panel1.TabIndex = 11;
			// 
			// BCK_tbxTargetFolder
			// 
			this.BCK_tbxTargetFolder.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BCK_tbxTargetFolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BCK_tbxTargetFolder.ForeColor = System.Drawing.Color.DarkBlue;
			this.BCK_tbxTargetFolder.Location = new System.Drawing.Point(3, 3);
			this.BCK_tbxTargetFolder.Name = "BCK_tbxTargetFolder";
			this.BCK_tbxTargetFolder.ReadOnly = true;
			this.BCK_tbxTargetFolder.Size = new System.Drawing.Size(700, 23);
			this.BCK_tbxTargetFolder.TabIndex = 1;
			// 
			// BCK_btGenNameClean
			// 
			this.BCK_btGenNameClean.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.BCK_btGenNameClean.ForeColor = System.Drawing.Color.MediumVioletRed;
			this.BCK_btGenNameClean.Image = ((System.Drawing.Image)(resources.GetObject("BCK_btGenNameClean.Image")));
			this.BCK_btGenNameClean.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BCK_btGenNameClean.Location = new System.Drawing.Point(840, 330);
			this.BCK_btGenNameClean.Name = "BCK_btGenNameClean";
			this.BCK_btGenNameClean.Size = new System.Drawing.Size(139, 38);
			this.BCK_btGenNameClean.TabIndex = 9;
			this.BCK_btGenNameClean.Text = "Generic Name\r\nClean !";
			this.BCK_btGenNameClean.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.BCK_btGenNameClean, "ลบรายการชื่อสามัญทางยาทั้งหมด");
			this.BCK_btGenNameClean.UseVisualStyleBackColor = true;
			this.BCK_btGenNameClean.Click += new System.EventHandler(this.BCK_btGenNameClean_Click);
			// 
			// BCK_btReduceDB
			// 
			this.BCK_btReduceDB.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.BCK_btReduceDB.Image = ((System.Drawing.Image)(resources.GetObject("BCK_btReduceDB.Image")));
			this.BCK_btReduceDB.Location = new System.Drawing.Point(840, 135);
			this.BCK_btReduceDB.Name = "BCK_btReduceDB";
			this.BCK_btReduceDB.Size = new System.Drawing.Size(139, 38);
			this.BCK_btReduceDB.TabIndex = 6;
			this.BCK_btReduceDB.Text = "Reduce DB";
			this.BCK_btReduceDB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.BCK_btReduceDB, "ลดขนาดฐานข้อมูล\r\nโดยการลบข้อมูลความเคลื่อนไหวของสินค้า");
			this.BCK_btReduceDB.UseVisualStyleBackColor = true;
			this.BCK_btReduceDB.Click += new System.EventHandler(this.BCK_btReduceDB_Click);
			// 
			// BCK_btItemsClean
			// 
			this.BCK_btItemsClean.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.BCK_btItemsClean.ForeColor = System.Drawing.Color.MediumBlue;
			this.BCK_btItemsClean.Image = ((System.Drawing.Image)(resources.GetObject("BCK_btItemsClean.Image")));
			this.BCK_btItemsClean.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BCK_btItemsClean.Location = new System.Drawing.Point(840, 281);
			this.BCK_btItemsClean.Name = "BCK_btItemsClean";
			this.BCK_btItemsClean.Size = new System.Drawing.Size(139, 38);
			this.BCK_btItemsClean.TabIndex = 8;
			this.BCK_btItemsClean.Text = "Items Clean !";
			this.BCK_btItemsClean.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BCK_btItemsClean.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.BCK_btItemsClean, "ลบรายการสินค้าทั้งหมด");
			this.BCK_btItemsClean.UseVisualStyleBackColor = true;
			this.BCK_btItemsClean.Click += new System.EventHandler(this.BCK_btItemsClean_Click);
			// 
			// BCK_btRenew
			// 
			this.BCK_btRenew.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.BCK_btRenew.Image = ((System.Drawing.Image)(resources.GetObject("BCK_btRenew.Image")));
			this.BCK_btRenew.Location = new System.Drawing.Point(840, 233);
			this.BCK_btRenew.Name = "BCK_btRenew";
			this.BCK_btRenew.Size = new System.Drawing.Size(139, 38);
			this.BCK_btRenew.TabIndex = 7;
			this.BCK_btRenew.Text = "Renew !!";
			this.BCK_btRenew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.BCK_btRenew, "ติดตั้งเป็นฐานข้อมูลเริ่มต้น");
			this.BCK_btRenew.UseVisualStyleBackColor = true;
			this.BCK_btRenew.Click += new System.EventHandler(this.BCK_btRenew_Click);
			// 
			// BCK_btRestore
			// 
			this.BCK_btRestore.ForeColor = System.Drawing.Color.Blue;
			this.BCK_btRestore.Image = ((System.Drawing.Image)(resources.GetObject("BCK_btRestore.Image")));
			this.BCK_btRestore.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BCK_btRestore.Location = new System.Drawing.Point(840, 88);
			this.BCK_btRestore.Name = "BCK_btRestore";
			this.BCK_btRestore.Size = new System.Drawing.Size(139, 35);
			this.BCK_btRestore.TabIndex = 5;
			this.BCK_btRestore.Text = "Restore !";
			this.BCK_btRestore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BCK_btRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.BCK_btRestore, "กู้คืนข้อมูล");
			this.BCK_btRestore.UseVisualStyleBackColor = true;
			this.BCK_btRestore.Click += new System.EventHandler(this.BCK_btRestore_Click);
			// 
			// BCK_btDeleteFile
			// 
			this.BCK_btDeleteFile.BackColor = System.Drawing.Color.Transparent;
			this.BCK_btDeleteFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BCK_btDeleteFile.BackgroundImage")));
			this.BCK_btDeleteFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.BCK_btDeleteFile.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BCK_btDeleteFile.FlatAppearance.BorderSize = 0;
			this.BCK_btDeleteFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.BCK_btDeleteFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.BCK_btDeleteFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BCK_btDeleteFile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.BCK_btDeleteFile.ForeColor = System.Drawing.Color.Chocolate;
			this.BCK_btDeleteFile.Image = ((System.Drawing.Image)(resources.GetObject("BCK_btDeleteFile.Image")));
			this.BCK_btDeleteFile.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BCK_btDeleteFile.Location = new System.Drawing.Point(830, 529);
			this.BCK_btDeleteFile.Name = "BCK_btDeleteFile";
			this.BCK_btDeleteFile.Size = new System.Drawing.Size(149, 51);
			this.BCK_btDeleteFile.TabIndex = 10;
			this.BCK_btDeleteFile.Text = "ลบไฟล์";
			this.BCK_btDeleteFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BCK_btDeleteFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.BCK_btDeleteFile.UseVisualStyleBackColor = false;
			this.BCK_btDeleteFile.MouseLeave += new System.EventHandler(this.BCK_btDeleteFile_MouseLeave);
			this.BCK_btDeleteFile.Click += new System.EventHandler(this.BCK_btDeleteFile_Click);
			this.BCK_btDeleteFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BCK_btDeleteFile_MouseDown);
			this.BCK_btDeleteFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BCK_btDeleteFile_MouseUp);
			// 
			// BCK_dgvFiles
			// 
			this.BCK_dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.BCK_dgvFiles.DefaultCellStyle = dataGridViewCellStyle1;
			this.BCK_dgvFiles.Location = new System.Drawing.Point(28, 89);
			this.BCK_dgvFiles.Name = "BCK_dgvFiles";
			this.BCK_dgvFiles.ReadOnly = true;
			this.BCK_dgvFiles.RowTemplate.Height = 24;
			this.BCK_dgvFiles.Size = new System.Drawing.Size(776, 491);
			this.BCK_dgvFiles.TabIndex = 3;
			this.BCK_dgvFiles.SelectionChanged += new System.EventHandler(this.BCK_dgvFiles_SelectionChanged);
			// 
			// BCK_btBackup
			// 
			this.BCK_btBackup.ForeColor = System.Drawing.Color.SeaGreen;
			this.BCK_btBackup.Image = ((System.Drawing.Image)(resources.GetObject("BCK_btBackup.Image")));
			this.BCK_btBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BCK_btBackup.Location = new System.Drawing.Point(840, 42);
			this.BCK_btBackup.Name = "BCK_btBackup";
			this.BCK_btBackup.Size = new System.Drawing.Size(139, 35);
			this.BCK_btBackup.TabIndex = 4;
			this.BCK_btBackup.Text = "Backup !";
			this.BCK_btBackup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BCK_btBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.BCK_btBackup, "สำรองข้อมูล");
			this.BCK_btBackup.UseVisualStyleBackColor = true;
			this.BCK_btBackup.Click += new System.EventHandler(this.BCK_btBackup_Click);
			// 
			// BCK_btFolderBrowse
			// 
			this.BCK_btFolderBrowse.AutoSize = true;
			this.BCK_btFolderBrowse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BCK_btFolderBrowse.BackColor = System.Drawing.Color.Transparent;
			this.BCK_btFolderBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BCK_btFolderBrowse.FlatAppearance.BorderSize = 0;
			this.BCK_btFolderBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BCK_btFolderBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
			this.BCK_btFolderBrowse.Image = ((System.Drawing.Image)(resources.GetObject("BCK_btFolderBrowse.Image")));
			this.BCK_btFolderBrowse.Location = new System.Drawing.Point(742, 56);
			this.BCK_btFolderBrowse.Name = "BCK_btFolderBrowse";
			this.BCK_btFolderBrowse.Size = new System.Drawing.Size(32, 26);
			this.BCK_btFolderBrowse.TabIndex = 2;
			this.BCK_btFolderBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BCK_btFolderBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.BCK_btFolderBrowse, "ระบุโฟลเดอร์");
			this.BCK_btFolderBrowse.UseVisualStyleBackColor = false;
			this.BCK_btFolderBrowse.MouseLeave += new System.EventHandler(this.BCK_btFolderBrowse_MouseLeave);
			this.BCK_btFolderBrowse.Click += new System.EventHandler(this.BCK_btFolderBrowse_Click);
			this.BCK_btFolderBrowse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BCK_btFolderBrowse_MouseDown);
			this.BCK_btFolderBrowse.MouseHover += new System.EventHandler(this.BCK_btFolderBrowse_MouseHover);
			this.BCK_btFolderBrowse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BCK_btFolderBrowse_MouseUp);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label1.ForeColor = System.Drawing.Color.Firebrick;
			this.label1.Location = new System.Drawing.Point(27, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(241, 26);
			this.label1.TabIndex = 0;
			this.label1.Text = "กำหนดโฟลเดอร์สำหรับเก็บไฟล์สำรองข้อมูล";
			// 
			// tabPageCFG
			// 
			this.tabPageCFG.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageCFG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.tabPageCFG.Controls.Add(this.CFG_imbReload);
			this.tabPageCFG.Controls.Add(this.CFG_gbxAutoClean);
			this.tabPageCFG.Controls.Add(this.CFG_btDeleteFile);
			this.tabPageCFG.Controls.Add(this.CFG_dgvFiles);
			this.tabPageCFG.Controls.Add(this.CFG_gbxAutoBackup);
			this.tabPageCFG.ForeColor = System.Drawing.Color.Azure;
			this.tabPageCFG.Location = new System.Drawing.Point(4, 35);
			this.tabPageCFG.Name = "tabPageCFG";
			this.tabPageCFG.Size = new System.Drawing.Size(1005, 608);
			this.tabPageCFG.TabIndex = 1;
			this.tabPageCFG.Text = "ตั้งค่าสำรองข้อมูลอัตโนมัติ";
			// 
			// CFG_imbReload
			// 
			this.CFG_imbReload.AutoSize = true;
			this.CFG_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CFG_imbReload.BackColor = System.Drawing.Color.Transparent;
			this.CFG_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CFG_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
			this.CFG_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
			this.CFG_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
			this.CFG_imbReload.Location = new System.Drawing.Point(814, 351);
			this.CFG_imbReload.Margin = new System.Windows.Forms.Padding(0);
			this.CFG_imbReload.Name = "CFG_imbReload";
			this.CFG_imbReload.Size = new System.Drawing.Size(25, 25);
			this.CFG_imbReload.TabIndex = 125;
			this.CFG_imbReload.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.CFG_imbReload_ImageButtonMouseClick);
			// 
			// CFG_gbxAutoClean
			// 
			this.CFG_gbxAutoClean.BackColor = System.Drawing.Color.Transparent;
			this.CFG_gbxAutoClean.Controls.Add(this.CFG_radNoClean);
			this.CFG_gbxAutoClean.Controls.Add(this.label9);
			this.CFG_gbxAutoClean.Controls.Add(this.CFG_nudCleanKeepMinFilesNumber);
			this.CFG_gbxAutoClean.Controls.Add(this.CFG_cbxCleanKeepSomeFiles);
			this.CFG_gbxAutoClean.Controls.Add(this.CFG_cboCapacityUnit);
			this.CFG_gbxAutoClean.Controls.Add(this.CFG_nudCleanCapacity);
			this.CFG_gbxAutoClean.Controls.Add(this.CFG_nudCleanDays);
			this.CFG_gbxAutoClean.Controls.Add(this.label8);
			this.CFG_gbxAutoClean.Controls.Add(this.CFG_radCleanByCapacity);
			this.CFG_gbxAutoClean.Controls.Add(this.CFG_radCleanByDays);
			this.CFG_gbxAutoClean.Font = new System.Drawing.Font("Cordia New", 15.75F);
			this.CFG_gbxAutoClean.ForeColor = System.Drawing.Color.Tomato;
			this.CFG_gbxAutoClean.Location = new System.Drawing.Point(571, 27);
			this.CFG_gbxAutoClean.Name = "CFG_gbxAutoClean";
			this.CFG_gbxAutoClean.Size = new System.Drawing.Size(405, 294);
			this.CFG_gbxAutoClean.TabIndex = 1;
			this.CFG_gbxAutoClean.TabStop = false;
			this.CFG_gbxAutoClean.Text = "กำหนดเงื่อนไขการลบไฟล์สำรองโดยอัตโนมัติ";
			// 
			// CFG_radNoClean
			// 
			this.CFG_radNoClean.AutoSize = true;
			this.CFG_radNoClean.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.CFG_radNoClean.ForeColor = System.Drawing.Color.Black;
			this.CFG_radNoClean.Location = new System.Drawing.Point(43, 49);
			this.CFG_radNoClean.Name = "CFG_radNoClean";
			this.CFG_radNoClean.Size = new System.Drawing.Size(183, 20);
			this.CFG_radNoClean.TabIndex = 0;
			this.CFG_radNoClean.Text = "ไม่ลบไฟล์สำรองโดยอัตโนมัติ";
			this.CFG_radNoClean.UseVisualStyleBackColor = true;
			this.CFG_radNoClean.CheckedChanged += new System.EventHandler(this.CFG_radNoClean_CheckedChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label9.ForeColor = System.Drawing.Color.Chocolate;
			this.label9.Location = new System.Drawing.Point(317, 246);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(32, 16);
			this.label9.TabIndex = 9;
			this.label9.Text = "ไฟล์";
			// 
			// CFG_nudCleanKeepMinFilesNumber
			// 
			this.CFG_nudCleanKeepMinFilesNumber.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.CFG_nudCleanKeepMinFilesNumber.Location = new System.Drawing.Point(243, 241);
			this.CFG_nudCleanKeepMinFilesNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.CFG_nudCleanKeepMinFilesNumber.Name = "CFG_nudCleanKeepMinFilesNumber";
			this.CFG_nudCleanKeepMinFilesNumber.Size = new System.Drawing.Size(56, 23);
			this.CFG_nudCleanKeepMinFilesNumber.TabIndex = 8;
			this.CFG_nudCleanKeepMinFilesNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CFG_nudCleanKeepMinFilesNumber.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.CFG_nudCleanKeepMinFilesNumber.ValueChanged += new System.EventHandler(this.CFG_nudCleanKeepMinFilesNumber_ValueChanged);
			// 
			// CFG_cbxCleanKeepSomeFiles
			// 
			this.CFG_cbxCleanKeepSomeFiles.AutoSize = true;
			this.CFG_cbxCleanKeepSomeFiles.Checked = true;
			this.CFG_cbxCleanKeepSomeFiles.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CFG_cbxCleanKeepSomeFiles.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.CFG_cbxCleanKeepSomeFiles.ForeColor = System.Drawing.Color.Chocolate;
			this.CFG_cbxCleanKeepSomeFiles.Location = new System.Drawing.Point(43, 245);
			this.CFG_cbxCleanKeepSomeFiles.Name = "CFG_cbxCleanKeepSomeFiles";
			this.CFG_cbxCleanKeepSomeFiles.Size = new System.Drawing.Size(187, 20);
			this.CFG_cbxCleanKeepSomeFiles.TabIndex = 7;
			this.CFG_cbxCleanKeepSomeFiles.Text = "เก็บไฟล์สำรองล่าสุดอย่างน้อย";
			this.CFG_cbxCleanKeepSomeFiles.UseVisualStyleBackColor = true;
			this.CFG_cbxCleanKeepSomeFiles.CheckedChanged += new System.EventHandler(this.CFG_cbxCleanKeepSomeFiles_CheckedChanged);
			// 
			// CFG_cboCapacityUnit
			// 
			this.CFG_cboCapacityUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CFG_cboCapacityUnit.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.CFG_cboCapacityUnit.FormattingEnabled = true;
			this.CFG_cboCapacityUnit.Items.AddRange(new object[] {
            "Mb",
            "Gb"});
			this.CFG_cboCapacityUnit.Location = new System.Drawing.Point(310, 119);
			this.CFG_cboCapacityUnit.Name = "CFG_cboCapacityUnit";
			this.CFG_cboCapacityUnit.Size = new System.Drawing.Size(49, 24);
			this.CFG_cboCapacityUnit.TabIndex = 6;
			this.CFG_cboCapacityUnit.SelectedIndexChanged += new System.EventHandler(this.CFG_cboCapacityUnit_SelectedIndexChanged);
			// 
			// CFG_nudCleanCapacity
			// 
			this.CFG_nudCleanCapacity.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.CFG_nudCleanCapacity.Location = new System.Drawing.Point(243, 119);
			this.CFG_nudCleanCapacity.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
			this.CFG_nudCleanCapacity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.CFG_nudCleanCapacity.Name = "CFG_nudCleanCapacity";
			this.CFG_nudCleanCapacity.Size = new System.Drawing.Size(56, 23);
			this.CFG_nudCleanCapacity.TabIndex = 5;
			this.CFG_nudCleanCapacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CFG_nudCleanCapacity.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
			this.CFG_nudCleanCapacity.ValueChanged += new System.EventHandler(this.CFG_nudCleanCapacity_ValueChanged);
			// 
			// CFG_nudCleanDays
			// 
			this.CFG_nudCleanDays.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.CFG_nudCleanDays.Location = new System.Drawing.Point(243, 87);
			this.CFG_nudCleanDays.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.CFG_nudCleanDays.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.CFG_nudCleanDays.Name = "CFG_nudCleanDays";
			this.CFG_nudCleanDays.Size = new System.Drawing.Size(56, 23);
			this.CFG_nudCleanDays.TabIndex = 2;
			this.CFG_nudCleanDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CFG_nudCleanDays.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.CFG_nudCleanDays.ValueChanged += new System.EventHandler(this.CFG_nudCleanDays_ValueChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Location = new System.Drawing.Point(317, 91);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(22, 16);
			this.label8.TabIndex = 3;
			this.label8.Text = "วัน";
			// 
			// CFG_radCleanByCapacity
			// 
			this.CFG_radCleanByCapacity.AutoSize = true;
			this.CFG_radCleanByCapacity.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.CFG_radCleanByCapacity.ForeColor = System.Drawing.Color.Black;
			this.CFG_radCleanByCapacity.Location = new System.Drawing.Point(43, 123);
			this.CFG_radCleanByCapacity.Name = "CFG_radCleanByCapacity";
			this.CFG_radCleanByCapacity.Size = new System.Drawing.Size(157, 20);
			this.CFG_radCleanByCapacity.TabIndex = 4;
			this.CFG_radCleanByCapacity.Text = "ลบเมื่อใช้พื้นที่จัดเก็บเกิน";
			this.CFG_radCleanByCapacity.UseVisualStyleBackColor = true;
			this.CFG_radCleanByCapacity.CheckedChanged += new System.EventHandler(this.CFG_radCleanByCapacity_CheckedChanged);
			// 
			// CFG_radCleanByDays
			// 
			this.CFG_radCleanByDays.AutoSize = true;
			this.CFG_radCleanByDays.Checked = true;
			this.CFG_radCleanByDays.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.CFG_radCleanByDays.ForeColor = System.Drawing.Color.Black;
			this.CFG_radCleanByDays.Location = new System.Drawing.Point(43, 87);
			this.CFG_radCleanByDays.Name = "CFG_radCleanByDays";
			this.CFG_radCleanByDays.Size = new System.Drawing.Size(128, 20);
			this.CFG_radCleanByDays.TabIndex = 1;
			this.CFG_radCleanByDays.TabStop = true;
			this.CFG_radCleanByDays.Text = "ลบเมื่ออายุไฟล์เกิน";
			this.CFG_radCleanByDays.UseVisualStyleBackColor = true;
			this.CFG_radCleanByDays.CheckedChanged += new System.EventHandler(this.CFG_radCleanByDays_CheckedChanged);
			// 
			// CFG_btDeleteFile
			// 
			this.CFG_btDeleteFile.BackColor = System.Drawing.Color.Transparent;
			this.CFG_btDeleteFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CFG_btDeleteFile.BackgroundImage")));
			this.CFG_btDeleteFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.CFG_btDeleteFile.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CFG_btDeleteFile.FlatAppearance.BorderSize = 0;
			this.CFG_btDeleteFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.CFG_btDeleteFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.CFG_btDeleteFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CFG_btDeleteFile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CFG_btDeleteFile.ForeColor = System.Drawing.Color.Chocolate;
			this.CFG_btDeleteFile.Image = ((System.Drawing.Image)(resources.GetObject("CFG_btDeleteFile.Image")));
			this.CFG_btDeleteFile.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CFG_btDeleteFile.Location = new System.Drawing.Point(830, 529);
			this.CFG_btDeleteFile.Name = "CFG_btDeleteFile";
			this.CFG_btDeleteFile.Size = new System.Drawing.Size(149, 51);
			this.CFG_btDeleteFile.TabIndex = 3;
			this.CFG_btDeleteFile.Text = "ลบไฟล์";
			this.CFG_btDeleteFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CFG_btDeleteFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.CFG_btDeleteFile.UseVisualStyleBackColor = false;
			this.CFG_btDeleteFile.MouseLeave += new System.EventHandler(this.CFG_btDeleteFile_MouseLeave);
			this.CFG_btDeleteFile.Click += new System.EventHandler(this.CFG_btDeleteFile_Click);
			this.CFG_btDeleteFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CFG_btDeleteFile_MouseDown);
			this.CFG_btDeleteFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CFG_btDeleteFile_MouseUp);
			// 
			// CFG_dgvFiles
			// 
			this.CFG_dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.CFG_dgvFiles.Location = new System.Drawing.Point(31, 351);
			this.CFG_dgvFiles.Name = "CFG_dgvFiles";
			this.CFG_dgvFiles.RowTemplate.Height = 24;
			this.CFG_dgvFiles.Size = new System.Drawing.Size(779, 229);
			this.CFG_dgvFiles.TabIndex = 2;
			this.CFG_dgvFiles.SelectionChanged += new System.EventHandler(this.CFG_dgvFiles_SelectionChanged);
			// 
			// CFG_gbxAutoBackup
			// 
			this.CFG_gbxAutoBackup.BackColor = System.Drawing.Color.Transparent;
			this.CFG_gbxAutoBackup.Controls.Add(this.CFG_radBackupWhenExit);
			this.CFG_gbxAutoBackup.Controls.Add(this.panel2);
			this.CFG_gbxAutoBackup.Controls.Add(this.CFG_btFolderBrowse);
			this.CFG_gbxAutoBackup.Controls.Add(this.label7);
			this.CFG_gbxAutoBackup.Controls.Add(this.label6);
			this.CFG_gbxAutoBackup.Controls.Add(this.CFG_radNoBackup);
			this.CFG_gbxAutoBackup.Controls.Add(this.CFG_dtpStartTime);
			this.CFG_gbxAutoBackup.Controls.Add(this.CFG_radBackup);
			this.CFG_gbxAutoBackup.Controls.Add(this.CFG_dtpStartDate);
			this.CFG_gbxAutoBackup.Controls.Add(this.label3);
			this.CFG_gbxAutoBackup.Controls.Add(this.CFG_nudWeeks);
			this.CFG_gbxAutoBackup.Controls.Add(this.CFG_nudHours);
			this.CFG_gbxAutoBackup.Controls.Add(this.CFG_nudDays);
			this.CFG_gbxAutoBackup.Controls.Add(this.label2);
			this.CFG_gbxAutoBackup.Controls.Add(this.label5);
			this.CFG_gbxAutoBackup.Controls.Add(this.label4);
			this.CFG_gbxAutoBackup.Font = new System.Drawing.Font("Cordia New", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CFG_gbxAutoBackup.ForeColor = System.Drawing.Color.Navy;
			this.CFG_gbxAutoBackup.Location = new System.Drawing.Point(31, 27);
			this.CFG_gbxAutoBackup.Name = "CFG_gbxAutoBackup";
			this.CFG_gbxAutoBackup.Size = new System.Drawing.Size(512, 294);
			this.CFG_gbxAutoBackup.TabIndex = 0;
			this.CFG_gbxAutoBackup.TabStop = false;
			this.CFG_gbxAutoBackup.Text = "กำหนดเงื่อนไขการสำรองข้อมูลอัตโนมัติ";
			// 
			// CFG_radBackupWhenExit
			// 
			this.CFG_radBackupWhenExit.AutoSize = true;
			this.CFG_radBackupWhenExit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CFG_radBackupWhenExit.ForeColor = System.Drawing.Color.RoyalBlue;
			this.CFG_radBackupWhenExit.Location = new System.Drawing.Point(33, 191);
			this.CFG_radBackupWhenExit.Name = "CFG_radBackupWhenExit";
			this.CFG_radBackupWhenExit.Size = new System.Drawing.Size(231, 23);
			this.CFG_radBackupWhenExit.TabIndex = 12;
			this.CFG_radBackupWhenExit.Text = "สำรองข้อมูลเมื่อปิดโปรแกรม";
			this.CFG_radBackupWhenExit.UseVisualStyleBackColor = true;
			this.CFG_radBackupWhenExit.CheckedChanged += new System.EventHandler(this.CFG_radBackupWhenExit_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Gainsboro;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.CFG_tbxTargetFolder);
			this.panel2.Location = new System.Drawing.Point(32, 243);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(423, 33);
			this.panel2.TabIndex = 14;
			// 
			// CFG_tbxTargetFolder
			// 
			this.CFG_tbxTargetFolder.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CFG_tbxTargetFolder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CFG_tbxTargetFolder.ForeColor = System.Drawing.Color.DarkBlue;
			this.CFG_tbxTargetFolder.Location = new System.Drawing.Point(4, 4);
			this.CFG_tbxTargetFolder.Name = "CFG_tbxTargetFolder";
			this.CFG_tbxTargetFolder.ReadOnly = true;
			this.CFG_tbxTargetFolder.Size = new System.Drawing.Size(414, 22);
			this.CFG_tbxTargetFolder.TabIndex = 0;
			// 
			// CFG_btFolderBrowse
			// 
			this.CFG_btFolderBrowse.AutoSize = true;
			this.CFG_btFolderBrowse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CFG_btFolderBrowse.BackColor = System.Drawing.Color.Transparent;
			this.CFG_btFolderBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CFG_btFolderBrowse.FlatAppearance.BorderSize = 0;
			this.CFG_btFolderBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CFG_btFolderBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CFG_btFolderBrowse.Image = ((System.Drawing.Image)(resources.GetObject("CFG_btFolderBrowse.Image")));
			this.CFG_btFolderBrowse.Location = new System.Drawing.Point(459, 246);
			this.CFG_btFolderBrowse.Name = "CFG_btFolderBrowse";
			this.CFG_btFolderBrowse.Size = new System.Drawing.Size(32, 26);
			this.CFG_btFolderBrowse.TabIndex = 15;
			this.CFG_btFolderBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CFG_btFolderBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.CFG_btFolderBrowse, "ระบุโฟลเดอร์");
			this.CFG_btFolderBrowse.UseVisualStyleBackColor = false;
			this.CFG_btFolderBrowse.MouseLeave += new System.EventHandler(this.CFG_btFolderBrowse_MouseLeave);
			this.CFG_btFolderBrowse.Click += new System.EventHandler(this.CFG_btFolderBrowse_Click);
			this.CFG_btFolderBrowse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CFG_btFolderBrowse_MouseDown);
			this.CFG_btFolderBrowse.MouseHover += new System.EventHandler(this.CFG_btFolderBrowse_MouseHover);
			this.CFG_btFolderBrowse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CFG_btFolderBrowse_MouseUp);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label7.ForeColor = System.Drawing.Color.DarkGreen;
			this.label7.Location = new System.Drawing.Point(30, 222);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(231, 16);
			this.label7.TabIndex = 13;
			this.label7.Text = "กำหนดไดเรกทอรี่สำหรับจัดเก็บไฟล์สำรอง";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(125, 164);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(66, 16);
			this.label6.TabIndex = 10;
			this.label6.Text = "เวลาเริ่มต้น";
			// 
			// CFG_radNoBackup
			// 
			this.CFG_radNoBackup.AutoSize = true;
			this.CFG_radNoBackup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CFG_radNoBackup.ForeColor = System.Drawing.Color.Red;
			this.CFG_radNoBackup.Location = new System.Drawing.Point(33, 49);
			this.CFG_radNoBackup.Name = "CFG_radNoBackup";
			this.CFG_radNoBackup.Size = new System.Drawing.Size(163, 20);
			this.CFG_radNoBackup.TabIndex = 0;
			this.CFG_radNoBackup.Text = "ไม่สำรองข้อมูลอัตโนมัติ";
			this.CFG_radNoBackup.UseVisualStyleBackColor = true;
			this.CFG_radNoBackup.CheckedChanged += new System.EventHandler(this.CFG_radNoBackup_CheckedChanged);
			// 
			// CFG_dtpStartTime
			// 
			this.CFG_dtpStartTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CFG_dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.CFG_dtpStartTime.Location = new System.Drawing.Point(244, 159);
			this.CFG_dtpStartTime.Name = "CFG_dtpStartTime";
			this.CFG_dtpStartTime.ShowUpDown = true;
			this.CFG_dtpStartTime.Size = new System.Drawing.Size(92, 23);
			this.CFG_dtpStartTime.TabIndex = 11;
			this.CFG_dtpStartTime.ValueChanged += new System.EventHandler(this.CFG_dtpStartTime_ValueChanged);
			// 
			// CFG_radBackup
			// 
			this.CFG_radBackup.AutoSize = true;
			this.CFG_radBackup.Checked = true;
			this.CFG_radBackup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CFG_radBackup.ForeColor = System.Drawing.Color.Black;
			this.CFG_radBackup.Location = new System.Drawing.Point(33, 88);
			this.CFG_radBackup.Name = "CFG_radBackup";
			this.CFG_radBackup.Size = new System.Drawing.Size(176, 20);
			this.CFG_radBackup.TabIndex = 1;
			this.CFG_radBackup.TabStop = true;
			this.CFG_radBackup.Text = "สำรองข้อมูลอัตโนมัติทุก ๆ";
			this.CFG_radBackup.UseVisualStyleBackColor = true;
			this.CFG_radBackup.CheckedChanged += new System.EventHandler(this.CFG_radBackup_CheckedChanged);
			// 
			// CFG_dtpStartDate
			// 
			this.CFG_dtpStartDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CFG_dtpStartDate.Location = new System.Drawing.Point(244, 123);
			this.CFG_dtpStartDate.Name = "CFG_dtpStartDate";
			this.CFG_dtpStartDate.Size = new System.Drawing.Size(161, 23);
			this.CFG_dtpStartDate.TabIndex = 9;
			this.CFG_dtpStartDate.ValueChanged += new System.EventHandler(this.CFG_dtpStartDate_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(125, 128);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "วันที่เริ่มต้น";
			// 
			// CFG_nudWeeks
			// 
			this.CFG_nudWeeks.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CFG_nudWeeks.ForeColor = System.Drawing.Color.Brown;
			this.CFG_nudWeeks.Location = new System.Drawing.Point(397, 88);
			this.CFG_nudWeeks.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.CFG_nudWeeks.Name = "CFG_nudWeeks";
			this.CFG_nudWeeks.Size = new System.Drawing.Size(54, 23);
			this.CFG_nudWeeks.TabIndex = 6;
			this.CFG_nudWeeks.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CFG_nudWeeks.ValueChanged += new System.EventHandler(this.CFG_nudWeeks_ValueChanged);
			// 
			// CFG_nudHours
			// 
			this.CFG_nudHours.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CFG_nudHours.ForeColor = System.Drawing.Color.Brown;
			this.CFG_nudHours.Location = new System.Drawing.Point(244, 88);
			this.CFG_nudHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.CFG_nudHours.Name = "CFG_nudHours";
			this.CFG_nudHours.Size = new System.Drawing.Size(50, 23);
			this.CFG_nudHours.TabIndex = 2;
			this.CFG_nudHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CFG_nudHours.ValueChanged += new System.EventHandler(this.CFG_nudHours_ValueChanged);
			// 
			// CFG_nudDays
			// 
			this.CFG_nudDays.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CFG_nudDays.ForeColor = System.Drawing.Color.Brown;
			this.CFG_nudDays.Location = new System.Drawing.Point(321, 88);
			this.CFG_nudDays.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
			this.CFG_nudDays.Name = "CFG_nudDays";
			this.CFG_nudDays.Size = new System.Drawing.Size(53, 23);
			this.CFG_nudDays.TabIndex = 4;
			this.CFG_nudDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CFG_nudDays.ValueChanged += new System.EventHandler(this.CFG_nudDays_ValueChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label2.ForeColor = System.Drawing.Color.Gray;
			this.label2.Location = new System.Drawing.Point(250, 69);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "ชั่วโมง";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label5.ForeColor = System.Drawing.Color.Gray;
			this.label5.Location = new System.Drawing.Point(402, 69);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(46, 16);
			this.label5.TabIndex = 7;
			this.label5.Text = "สัปดาห์";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label4.ForeColor = System.Drawing.Color.Gray;
			this.label4.Location = new System.Drawing.Point(337, 69);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(22, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "วัน";
			// 
			// tabPageEXI
			// 
			this.tabPageEXI.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageEXI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.tabPageEXI.Controls.Add(this.EXI_gbxExport);
			this.tabPageEXI.Controls.Add(this.EXI_gbxImport);
			this.tabPageEXI.ImageIndex = 0;
			this.tabPageEXI.Location = new System.Drawing.Point(4, 35);
			this.tabPageEXI.Name = "tabPageEXI";
			this.tabPageEXI.Size = new System.Drawing.Size(1005, 608);
			this.tabPageEXI.TabIndex = 2;
			this.tabPageEXI.Text = "นำเข้า/ส่งออกข้อมูลจากไฟล์ Excel";
			// 
			// EXI_gbxExport
			// 
			this.EXI_gbxExport.Controls.Add(this.pictureBox2);
			this.EXI_gbxExport.Controls.Add(this.EXI_btExportItems);
			this.EXI_gbxExport.Controls.Add(this.EXI_btExportGenName);
			this.EXI_gbxExport.Font = new System.Drawing.Font("Cordia New", 15.75F, System.Drawing.FontStyle.Bold);
			this.EXI_gbxExport.ForeColor = System.Drawing.Color.MediumBlue;
			this.EXI_gbxExport.Location = new System.Drawing.Point(31, 332);
			this.EXI_gbxExport.Name = "EXI_gbxExport";
			this.EXI_gbxExport.Size = new System.Drawing.Size(949, 116);
			this.EXI_gbxExport.TabIndex = 1;
			this.EXI_gbxExport.TabStop = false;
			this.EXI_gbxExport.Text = "ส่งออกข้อมูล";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(112, 4);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(57, 18);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 65;
			this.pictureBox2.TabStop = false;
			// 
			// EXI_btExportItems
			// 
			this.EXI_btExportItems.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EXI_btExportItems.BackgroundImage")));
			this.EXI_btExportItems.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.EXI_btExportItems.Cursor = System.Windows.Forms.Cursors.Hand;
			this.EXI_btExportItems.FlatAppearance.BorderSize = 0;
			this.EXI_btExportItems.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.EXI_btExportItems.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.EXI_btExportItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EXI_btExportItems.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.EXI_btExportItems.ForeColor = System.Drawing.Color.Black;
			this.EXI_btExportItems.Image = ((System.Drawing.Image)(resources.GetObject("EXI_btExportItems.Image")));
			this.EXI_btExportItems.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EXI_btExportItems.Location = new System.Drawing.Point(440, 47);
			this.EXI_btExportItems.Name = "EXI_btExportItems";
			this.EXI_btExportItems.Size = new System.Drawing.Size(194, 44);
			this.EXI_btExportItems.TabIndex = 1;
			this.EXI_btExportItems.Text = "ข้อมูลสินค้า";
			this.EXI_btExportItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EXI_btExportItems.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.EXI_btExportItems.UseVisualStyleBackColor = true;
			this.EXI_btExportItems.MouseLeave += new System.EventHandler(this.EXI_btExportItems_MouseLeave);
			this.EXI_btExportItems.Click += new System.EventHandler(this.EXI_btExportItems_Click);
			this.EXI_btExportItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EXI_btExportItems_MouseDown);
			this.EXI_btExportItems.MouseHover += new System.EventHandler(this.EXI_btExportItems_MouseHover);
			this.EXI_btExportItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EXI_btExportItems_MouseUp);
			// 
			// EXI_btExportGenName
			// 
			this.EXI_btExportGenName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EXI_btExportGenName.BackgroundImage")));
			this.EXI_btExportGenName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.EXI_btExportGenName.Cursor = System.Windows.Forms.Cursors.Hand;
			this.EXI_btExportGenName.FlatAppearance.BorderSize = 0;
			this.EXI_btExportGenName.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.EXI_btExportGenName.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.EXI_btExportGenName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EXI_btExportGenName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.EXI_btExportGenName.ForeColor = System.Drawing.Color.Black;
			this.EXI_btExportGenName.Image = ((System.Drawing.Image)(resources.GetObject("EXI_btExportGenName.Image")));
			this.EXI_btExportGenName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EXI_btExportGenName.Location = new System.Drawing.Point(160, 47);
			this.EXI_btExportGenName.Name = "EXI_btExportGenName";
			this.EXI_btExportGenName.Size = new System.Drawing.Size(194, 44);
			this.EXI_btExportGenName.TabIndex = 0;
			this.EXI_btExportGenName.Text = "ชื่อสามัญทางยา";
			this.EXI_btExportGenName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.EXI_btExportGenName.UseVisualStyleBackColor = true;
			this.EXI_btExportGenName.MouseLeave += new System.EventHandler(this.EXI_btExportGenName_MouseLeave);
			this.EXI_btExportGenName.Click += new System.EventHandler(this.EXI_btExportGenName_Click);
			this.EXI_btExportGenName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EXI_btExportGenName_MouseDown);
			this.EXI_btExportGenName.MouseHover += new System.EventHandler(this.EXI_btExportGenName_MouseHover);
			this.EXI_btExportGenName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EXI_btExportGenName_MouseUp);
			// 
			// EXI_gbxImport
			// 
			this.EXI_gbxImport.Controls.Add(this.panel3);
			this.EXI_gbxImport.Controls.Add(this.label10);
			this.EXI_gbxImport.Controls.Add(this.pictureBox1);
			this.EXI_gbxImport.Controls.Add(this.EXI_btSelectImportFile);
			this.EXI_gbxImport.Controls.Add(this.EXI_btResetFileName);
			this.EXI_gbxImport.Controls.Add(this.EXI_btOpenImportFile);
			this.EXI_gbxImport.Controls.Add(this.EXI_btImportInventory);
			this.EXI_gbxImport.Controls.Add(this.EXI_btImportItems);
			this.EXI_gbxImport.Controls.Add(this.EXI_btImportGenName);
			this.EXI_gbxImport.Font = new System.Drawing.Font("Cordia New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.EXI_gbxImport.ForeColor = System.Drawing.Color.Green;
			this.EXI_gbxImport.Location = new System.Drawing.Point(31, 45);
			this.EXI_gbxImport.Name = "EXI_gbxImport";
			this.EXI_gbxImport.Size = new System.Drawing.Size(949, 249);
			this.EXI_gbxImport.TabIndex = 0;
			this.EXI_gbxImport.TabStop = false;
			this.EXI_gbxImport.Text = "นำเข้าข้อมูล";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.Gainsboro;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.EXI_tbxImportFile);
			this.panel3.Location = new System.Drawing.Point(160, 49);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(753, 34);
			this.panel3.TabIndex = 66;
			// 
			// EXI_tbxImportFile
			// 
			this.EXI_tbxImportFile.BackColor = System.Drawing.Color.WhiteSmoke;
			this.EXI_tbxImportFile.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.EXI_tbxImportFile.ForeColor = System.Drawing.Color.Blue;
			this.EXI_tbxImportFile.Location = new System.Drawing.Point(4, 4);
			this.EXI_tbxImportFile.Name = "EXI_tbxImportFile";
			this.EXI_tbxImportFile.ReadOnly = true;
			this.EXI_tbxImportFile.Size = new System.Drawing.Size(743, 23);
			this.EXI_tbxImportFile.TabIndex = 0;
			this.toolTip1.SetToolTip(this.EXI_tbxImportFile, "ไม่พบไฟล์ ! กรุณาเลือกไฟล์นำเข้าใหม่");
			this.EXI_tbxImportFile.TextChanged += new System.EventHandler(this.EXI_tbxImportFile_TextChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label10.ForeColor = System.Drawing.Color.DimGray;
			this.label10.Location = new System.Drawing.Point(18, 56);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(106, 18);
			this.label10.TabIndex = 65;
			this.label10.Text = "นำเข้าจากไฟล์";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(112, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(57, 18);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 64;
			this.pictureBox1.TabStop = false;
			// 
			// EXI_btSelectImportFile
			// 
			this.EXI_btSelectImportFile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.EXI_btSelectImportFile.Image = ((System.Drawing.Image)(resources.GetObject("EXI_btSelectImportFile.Image")));
			this.EXI_btSelectImportFile.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EXI_btSelectImportFile.Location = new System.Drawing.Point(160, 91);
			this.EXI_btSelectImportFile.Name = "EXI_btSelectImportFile";
			this.EXI_btSelectImportFile.Size = new System.Drawing.Size(178, 36);
			this.EXI_btSelectImportFile.TabIndex = 1;
			this.EXI_btSelectImportFile.Text = "เลือกไฟล์นำเข้า";
			this.EXI_btSelectImportFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EXI_btSelectImportFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.EXI_btSelectImportFile.UseVisualStyleBackColor = true;
			this.EXI_btSelectImportFile.Click += new System.EventHandler(this.EXI_btSelectImportFile_Click);
			// 
			// EXI_btResetFileName
			// 
			this.EXI_btResetFileName.Cursor = System.Windows.Forms.Cursors.Default;
			this.EXI_btResetFileName.FlatAppearance.BorderSize = 0;
			this.EXI_btResetFileName.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.EXI_btResetFileName.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.EXI_btResetFileName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.EXI_btResetFileName.Image = ((System.Drawing.Image)(resources.GetObject("EXI_btResetFileName.Image")));
			this.EXI_btResetFileName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EXI_btResetFileName.Location = new System.Drawing.Point(344, 91);
			this.EXI_btResetFileName.Name = "EXI_btResetFileName";
			this.EXI_btResetFileName.Size = new System.Drawing.Size(178, 36);
			this.EXI_btResetFileName.TabIndex = 2;
			this.EXI_btResetFileName.Text = "กำหนดไฟล์ตามค่าเริ่มต้น";
			this.EXI_btResetFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EXI_btResetFileName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.EXI_btResetFileName.UseVisualStyleBackColor = true;
			this.EXI_btResetFileName.Click += new System.EventHandler(this.EXI_btResetFileName_Click);
			// 
			// EXI_btOpenImportFile
			// 
			this.EXI_btOpenImportFile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.EXI_btOpenImportFile.Image = ((System.Drawing.Image)(resources.GetObject("EXI_btOpenImportFile.Image")));
			this.EXI_btOpenImportFile.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EXI_btOpenImportFile.Location = new System.Drawing.Point(813, 91);
			this.EXI_btOpenImportFile.Name = "EXI_btOpenImportFile";
			this.EXI_btOpenImportFile.Size = new System.Drawing.Size(103, 36);
			this.EXI_btOpenImportFile.TabIndex = 3;
			this.EXI_btOpenImportFile.Text = "เปิดไฟล์";
			this.EXI_btOpenImportFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EXI_btOpenImportFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.EXI_btOpenImportFile.UseVisualStyleBackColor = true;
			this.EXI_btOpenImportFile.Click += new System.EventHandler(this.EXI_btOpenImportFile_Click);
			// 
			// EXI_btImportInventory
			// 
			this.EXI_btImportInventory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EXI_btImportInventory.BackgroundImage")));
			this.EXI_btImportInventory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.EXI_btImportInventory.Cursor = System.Windows.Forms.Cursors.Hand;
			this.EXI_btImportInventory.FlatAppearance.BorderSize = 0;
			this.EXI_btImportInventory.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.EXI_btImportInventory.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.EXI_btImportInventory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EXI_btImportInventory.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.EXI_btImportInventory.ForeColor = System.Drawing.Color.Black;
			this.EXI_btImportInventory.Image = ((System.Drawing.Image)(resources.GetObject("EXI_btImportInventory.Image")));
			this.EXI_btImportInventory.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EXI_btImportInventory.Location = new System.Drawing.Point(722, 170);
			this.EXI_btImportInventory.Name = "EXI_btImportInventory";
			this.EXI_btImportInventory.Size = new System.Drawing.Size(194, 44);
			this.EXI_btImportInventory.TabIndex = 6;
			this.EXI_btImportInventory.Text = "สินค้าคงคลัง";
			this.EXI_btImportInventory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EXI_btImportInventory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.EXI_btImportInventory.UseVisualStyleBackColor = true;
			this.EXI_btImportInventory.MouseLeave += new System.EventHandler(this.EXI_btImportInventory_MouseLeave);
			this.EXI_btImportInventory.Click += new System.EventHandler(this.EXI_btImportInventory_Click);
			this.EXI_btImportInventory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EXI_btImportInventory_MouseDown);
			this.EXI_btImportInventory.MouseHover += new System.EventHandler(this.EXI_btImportInventory_MouseHover);
			this.EXI_btImportInventory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EXI_btImportInventory_MouseUp);
			// 
			// EXI_btImportItems
			// 
			this.EXI_btImportItems.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EXI_btImportItems.BackgroundImage")));
			this.EXI_btImportItems.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.EXI_btImportItems.Cursor = System.Windows.Forms.Cursors.Hand;
			this.EXI_btImportItems.FlatAppearance.BorderSize = 0;
			this.EXI_btImportItems.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.EXI_btImportItems.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.EXI_btImportItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EXI_btImportItems.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.EXI_btImportItems.ForeColor = System.Drawing.Color.Black;
			this.EXI_btImportItems.Image = ((System.Drawing.Image)(resources.GetObject("EXI_btImportItems.Image")));
			this.EXI_btImportItems.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EXI_btImportItems.Location = new System.Drawing.Point(440, 170);
			this.EXI_btImportItems.Name = "EXI_btImportItems";
			this.EXI_btImportItems.Size = new System.Drawing.Size(194, 44);
			this.EXI_btImportItems.TabIndex = 5;
			this.EXI_btImportItems.Text = "ข้อมูลสินค้า";
			this.EXI_btImportItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EXI_btImportItems.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.EXI_btImportItems.UseVisualStyleBackColor = true;
			this.EXI_btImportItems.MouseLeave += new System.EventHandler(this.EXI_btImportItems_MouseLeave);
			this.EXI_btImportItems.Click += new System.EventHandler(this.EXI_btImportItems_Click);
			this.EXI_btImportItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EXI_btImportItems_MouseDown);
			this.EXI_btImportItems.MouseHover += new System.EventHandler(this.EXI_btImportItems_MouseHover);
			this.EXI_btImportItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EXI_btImportItems_MouseUp);
			// 
			// EXI_btImportGenName
			// 
			this.EXI_btImportGenName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EXI_btImportGenName.BackgroundImage")));
			this.EXI_btImportGenName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.EXI_btImportGenName.Cursor = System.Windows.Forms.Cursors.Hand;
			this.EXI_btImportGenName.FlatAppearance.BorderSize = 0;
			this.EXI_btImportGenName.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.EXI_btImportGenName.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.EXI_btImportGenName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EXI_btImportGenName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.EXI_btImportGenName.ForeColor = System.Drawing.Color.Black;
			this.EXI_btImportGenName.Image = ((System.Drawing.Image)(resources.GetObject("EXI_btImportGenName.Image")));
			this.EXI_btImportGenName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EXI_btImportGenName.Location = new System.Drawing.Point(160, 170);
			this.EXI_btImportGenName.Name = "EXI_btImportGenName";
			this.EXI_btImportGenName.Size = new System.Drawing.Size(194, 44);
			this.EXI_btImportGenName.TabIndex = 4;
			this.EXI_btImportGenName.Text = "ชื่อสามัญทางยา";
			this.EXI_btImportGenName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.EXI_btImportGenName.UseVisualStyleBackColor = true;
			this.EXI_btImportGenName.MouseLeave += new System.EventHandler(this.EXI_btImportGenName_MouseLeave);
			this.EXI_btImportGenName.Click += new System.EventHandler(this.EXI_btImportGenName_Click);
			this.EXI_btImportGenName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EXI_btImportGenName_MouseDown);
			this.EXI_btImportGenName.MouseHover += new System.EventHandler(this.EXI_btImportGenName_MouseHover);
			this.EXI_btImportGenName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EXI_btImportGenName_MouseUp);
			// 
			// imageListTabs
			// 
			this.imageListTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabs.ImageStream")));
			this.imageListTabs.TransparentColor = System.Drawing.SystemColors.Control;
			this.imageListTabs.Images.SetKeyName(0, "icon_excel_file.gif");
			// 
			// folderBrowserDialog1
			// 
			this.folderBrowserDialog1.Description = "เลือกไดเรกทอรี่สำหรับจัดเก็บไฟล์สำรองข้อมูล";
			// 
			// openFileDialog_Excel
			// 
			this.openFileDialog_Excel.FileName = "openFileDialog1";
			// 
			// FormDataMgr
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.tabControl1);
			this.ForeColor = System.Drawing.Color.Navy;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormDataMgr";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Controls.SetChildIndex(this.lbTitleText, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.lbUserId, 0);
			this.Controls.SetChildIndex(this.pbxIcon, 0);
			this.Controls.SetChildIndex(this.lbUserIdLabel, 0);
			this.Controls.SetChildIndex(this.lbTrialInfo, 0);
			this.Controls.SetChildIndex(this.llbChangeUser, 0);
			this.Controls.SetChildIndex(this.pbxMinimize, 0);
			((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPageBCK.ResumeLayout(false);
			this.tabPageBCK.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.BCK_dgvFiles)).EndInit();
			this.tabPageCFG.ResumeLayout(false);
			this.tabPageCFG.PerformLayout();
			this.CFG_gbxAutoClean.ResumeLayout(false);
			this.CFG_gbxAutoClean.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CFG_nudCleanKeepMinFilesNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CFG_nudCleanCapacity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CFG_nudCleanDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CFG_dgvFiles)).EndInit();
			this.CFG_gbxAutoBackup.ResumeLayout(false);
			this.CFG_gbxAutoBackup.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CFG_nudWeeks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CFG_nudHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CFG_nudDays)).EndInit();
			this.tabPageEXI.ResumeLayout(false);
			this.EXI_gbxExport.ResumeLayout(false);
			this.EXI_gbxExport.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.EXI_gbxImport.ResumeLayout(false);
			this.EXI_gbxImport.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
	}
}
