/*
 * Runs the data manager screen against a PostgreSQL database: backup and restore, the reduce
 * window's cut-off, renew, and Excel export and import of items and generic names. Each test gets
 * its own temporary folder, which the constructor sets as both backup directories and as the
 * default Excel import location. Drive opens the screen on its own STA thread and runs the test's
 * actions there. On that thread a timer answers message boxes and clicks through the dialogs the
 * handlers open, in script order. The test thread then checks the database through Sql and Rows,
 * which use short-lived unpooled connections.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace BradeLix.Tests
{
    // The data manager (FormDataMgr) as MainMenu opens it, on a database made from dbsetup. The
    // PostgreSQL tools are found as on Windows (UpgradeToolsSupport.FindPostgreSQLInStubs).
    [Collection("bradelix database")]
    public class DataMgrTests : IClassFixture<DataClassDatabase>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a new folder; the "N"
        /// format gives 32 hex digits with no dashes.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "datamgr_tests_" + Guid.NewGuid().ToString("N"));

        public DataMgrTests()
        {
            UpgradeToolsSupport.FindPostgreSQLInStubs();
            Directory.CreateDirectory(folder);
            var config = DataClassDatabase.Open<DTO_Sys_Config>();
            // Both the manual and the automatic backup directory point at the test folder, so a
            // backup leaves its file where the restore test can find it as the folder's only file.
            config.SetSystemConfig(DTO_Sys_Config.sysConfigId_backupDirectory, UTIL_Database.DirectoryStringEncode(folder));
            config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupDirectory, UTIL_Database.DirectoryStringEncode(folder));
            config.dbClose();
            // MainMenu's start gives the Excel import path its default.
            var setting = DataClassDatabase.Open<DTO_Sys_ComSetting>();
            // The import default is stored under the client id as the test folder plus the
            // configured Excel file name.
            setting.SetComSetting(APP_Config.ClientId, ComSetting.ImportExcelFullFileName, Path.Combine(folder, APP_Config.ExcelImportFileName));
            setting.dbClose();
        }

        public void Dispose()
        {
            // Deleted recursively, which also removes the backups and workbooks the test wrote.
            Directory.Delete(folder, true);
        }

        private static void Sql(string sql)
        {
            // Pooling is turned off, so closing this connection ends it instead of leaving it idle
            // in a pool.
            using (var cn = new NpgsqlConnection(UTIL_Database.GetDataConnectionString() + ";Pooling=false"))
            {
                cn.Open();
                new NpgsqlCommand(sql, cn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each row's values are joined with "|" and rows with a newline, so one row ('CAP',
        /// 'แคปซูล') gives "CAP|แคปซูล" and no rows gives "". The invariant culture keeps decimals
        /// and dates the same on any machine.
        /// </summary>
        private static string Rows(string sql)
        {
            using (var cn = new NpgsqlConnection(UTIL_Database.GetDataConnectionString() + ";Pooling=false"))
            {
                cn.Open();
                var lines = new List<string>();
                using (var r = new NpgsqlCommand(sql, cn).ExecuteReader())
                    while (r.Read())
                        lines.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => Convert.ToString(r.GetValue(i), System.Globalization.CultureInfo.InvariantCulture))));
                return string.Join("\n", lines);
            }
        }

        private static void Invoke(object target, string method, params object[] args)
        {
            // Finds a non-public instance method by name only; an overloaded name would make
            // GetMethod throw, and a missing one leaves it null.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        private static void Click(Form form, string control)
        {
            // As a user's click, also on a tab page not in front (where PerformClick does nothing).
            Control c = form.Controls.Find(control, true)[0];
            // Checked first because OnClick raises Click even on a disabled control, which a user
            // could not do.
            Assert.True(c.Enabled, control + " is disabled");
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Opens FormDataMgr on a UI thread and runs act on it. A timer answers every message box
        /// (OK, or what answer says for caption and text) and, in order, clicks the controls of
        /// the dialogs the handlers open: (dialog class, control, ready: fills the dialog and says
        /// whether it may be clicked yet). Returns the boxes seen, as "caption|text".
        /// </summary>
        private static List<string> Drive(Action<FormDataMgr> act, Func<string, string, DialogResult> answer, params (string form, string control, Func<Form, bool> ready)[] script)
        {
            // These locals are shared by the UI thread and the test thread. The test thread reads
            // them only after Join, once the UI thread has finished.
            var seen = new List<string>();
            var answered = new HashSet<Form>();
            // Index of the next script step; it only moves forward.
            int next = 0;
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    // The same setup calls the main menu makes before it shows the screen.
                    var screen = new FormDataMgr();
                    screen.SetupForm();
                    screen.UserInterfaceStarter();
                    // A Windows Forms timer ticks on the UI thread's message loop. That includes
                    // the nested loops of modal dialogs and boxes opened inside act, so it keeps
                    // running while a handler waits on a box.
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        // Copied to an array because closing a box during the loop changes
                        // Application.OpenForms.
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            // Matched by type name. answered.Add is false for a form already
                            // handled, so a box still open on the next tick is not answered twice.
                            if (f.GetType().Name == "MessageBoxForm" && answered.Add(f))
                            {
                                string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                                var buttons = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                                seen.Add(f.Text + "|" + text);
                                // A box with only an OK button gets OK without asking answer;
                                // every other box gets what answer returns for its caption and
                                // text.
                                f.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK : answer(f.Text, text);
                                f.Close();
                            }
                            else if (f is form_ExcelImportItemsMessageBox && f.Visible && answered.Add(f))
                            {
                                seen.Add(f.Text + "|" + ((form_ExcelImportItemsMessageBox)f).MessageText);
                                f.BeginInvoke((Action)(() => Click(f, "btOK")));
                            }
                        }
                        // Scripted clicks wait while any message box is showing, so a step never
                        // clicks a dialog hidden behind a box.
                        if (next < script.Length && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm" && !f.IsDisposed && f.Visible))
                        {
                            var step = script[next];
                            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == step.form && f.Visible);
                            // The step waits until its dialog is visible, its control is enabled
                            // and ready returns true. ready is called on every tick until then, so
                            // it can fill fields as well as wait for a state.
                            if (dialog != null && dialog.Controls.Find(step.control, true)[0].Enabled && (step.ready == null || step.ready(dialog)))
                            {
                                // Advanced before the click is queued, so the next tick cannot
                                // take the same step again.
                                next++;
                                // After the tick: a click that opens a modal box must not hold the timer.
                                dialog.BeginInvoke((Action)(() => Click(dialog, step.control)));
                            }
                        }
                    };
                    timer.Start();
                    screen.Show();
                    // Lets the shown screen handle its pending messages before act starts
                    // clicking.
                    Application.DoEvents();
                    act(screen);
                    timer.Stop();
                    screen.Close();
                }
                catch (Exception e)
                {
                    // Kept and rethrown on the test thread, because an exception on this thread
                    // would not fail the test.
                    error = e;
                }
            });
            // Windows Forms controls and their dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread cannot keep the test process alive if the screen hangs past the
            // timeout below.
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "the screen did not finish; boxes: " + string.Join("\n", seen));
            if (error != null) throw new Exception("UI thread failed; boxes: " + string.Join("\n", seen), error);
            // Every script step must have been clicked; a step whose dialog never opened or never
            // became ready fails the test here.
            Assert.True(next == script.Length, "dialog steps left undone from " + next + "; boxes: " + string.Join("\n", seen));
            // Clears pooled connections the screen may have left open, before the next test uses
            // the database.
            NpgsqlConnection.ClearAllPools();
            return seen;
        }

        private static bool ProcessDone(Form f)
        {
            // The process dialog counts as finished once its message label shows any text.
            return f.Controls.Find("lbMessage", true)[0].Text != string.Empty;
        }

        // Back up now (a pg_dump file in the backup folder), delete a row, restore that file: the
        // row is back.
        [Fact]
        public void RestoreOfABackupBringsBackARowDeletedSince()
        {
            Sql("INSERT INTO inv_unit (unit_id, unit_desc_local) VALUES ('CAP', 'แคปซูล')");
            string backupFile = null;
            var boxes = Drive(screen =>
            {
                // The first two script steps start the backup in the backup dialog and then close
                // it.
                Click(screen, "BCK_btBackup");
                // Single fails unless the backup wrote exactly one file into the emptied test
                // folder.
                backupFile = Directory.GetFiles(folder).Single();
                Sql("DELETE FROM inv_unit WHERE unit_id='CAP'");
                // Calls the restore method directly with the path, in place of the restore button
                // and its file dialog.
                Invoke(screen, "BCK_restore", backupFile); // the file the restore button's file dialog gives
            }, (caption, text) => text.Contains("ก่อนดำเนินการกู้คืนข้อมูล") ? DialogResult.No : DialogResult.Yes,
                ("form_Backup", "btStartBackup", null), ("form_Backup", "btClose", null),
                ("form_BackupProcess", "btClose", ProcessDone));

            Assert.EndsWith("." + APP_Config.BackupFileExtension, backupFile);
            Assert.Equal("CAP|แคปซูล", Rows("SELECT unit_id, unit_desc_local FROM inv_unit WHERE unit_id='CAP'"));
            Assert.Contains(boxes, b => b.EndsWith("|โปรแกรมจะปิดตัวลง กรุณาเปิดโปรแกรมใหม่อีกครั้ง !"));
        }

        // Every sale, order and stock move younger than three months: the reduce window opens with
        // the oldest of them as its cut-off.
        [Fact]
        public void ReduceOnYoungDataOpensOnTheOldestRecord()
        {
            // Nine days back at 11:00 keeps every record well inside three months. At(0) is the
            // oldest; the invoice at +4 days and the history row at +2 are younger.
            DateTime oldest = DateTime.Today.AddDays(-9).AddHours(11);
            string At(int days) => oldest.AddDays(days).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            Sql("INSERT INTO sal_invoice (invoice_no, selling_date, invoice_status) VALUES ('IV1', '" + At(4) + "', 'S');" +
                "INSERT INTO pur_order (po_no, order_date, order_status) VALUES ('PO1', '" + At(0) + "', 'C');" +
                "INSERT INTO inv_history (t_datetime) VALUES ('" + At(2) + "')");
            DateTime cutOff = default(DateTime);
            // The only step reads the cut-off picker once the reduce dialog is ready and then
            // closes the dialog. Every Yes/No box is answered No.
            Drive(screen => Click(screen, "BCK_btReduceDB"), (caption, text) => DialogResult.No,
                ("form_ReduceDB", "btClose", f => { cutOff = ((DateTimePicker)f.Controls.Find("dtpMaxRemovedDate", true)[0]).Value; return true; }));

            Assert.Equal(oldest, cutOff);
        }

        // Renew (a backup first, then the original database back) ends the program once its
        // "program will close" box is answered.
        [Fact]
        public void RenewEndsTheProgram()
        {
            string cwd = Directory.GetCurrentDirectory();
            // Set for the run and put back in the finally block, so later tests see the original
            // working directory.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(UpgradeToolsSupport.DbsetupDirectory)); // the program runs in 001_BradeLix
            var answered = new HashSet<Form>();
            try
            {
                Assert.True(MainMenuTests.RunProgram(main =>
                {
                    // Repairs the communication settings and signs in through the main menu's own
                    // private methods before the data manager field is read.
                    Invoke(main, "AutoRepair_TestAndBuild_ComSetting");
                    Invoke(main, "ui_signin_LoginValid");
                    var screen = typeof(MainMenu).GetField("frmDataMgr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                    // Queued on the main form, so the renew handler runs on its UI thread after
                    // this callback has returned.
                    main.BeginInvoke((Action)(() => Invoke(screen, "BCK_btRenew_Click", screen, EventArgs.Empty)));
                }, f =>
                {
                    if (f is form_BackupProcess)
                    {
                        // The process dialog is closed only once it shows its message and its
                        // close button is enabled, and only once per dialog.
                        if (ProcessDone(f) && f.Controls.Find("btClose", true)[0].Enabled && answered.Add(f))
                            f.BeginInvoke((Action)(() => Click(f, "btClose")));
                    }
                    else if (answered.Add(f))
                    {
                        // The ?. gives null for a form without this field, so such a form gets OK,
                        // as any box without Yes/No does.
                        var buttons = f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                        f.BeginInvoke((Action)(() => { f.DialogResult = MessageBoxButtons.YesNo.Equals(buttons) ? DialogResult.Yes : DialogResult.OK; f.Close(); }));
                    }
                }), "the program did not end");
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
        }

        /// <summary>
        /// Each query is ordered on its key columns, so the text depends only on which rows exist,
        /// not on insert order.
        /// </summary>
        private const string ItemsSnapshot =
            "SELECT item_code, trade_name, item_type, generic_name_id, reg_group_no, reg_no, pur_unit_id, sal_unit_id FROM inv_item ORDER BY 1;" +
            "SELECT item_code, unit_id, barcode, lot_size, reorder_point FROM inv_item_unit_data ORDER BY 1, 2;" +
            "SELECT item_code, from_unit_id, to_unit_id, factor, scale_order FROM inv_item_unit_conv ORDER BY 1, 5;" +
            "SELECT item_code, unit_id, customer_type, item_unit_price FROM inv_item_unit_price ORDER BY 1, 2, 3;" +
            "SELECT item_code, unit_id, min_qty, item_level_amount FROM inv_item_level_price ORDER BY 1, 3";

        // Export the items to Excel, clear the item list, import the sheet: the same items, units,
        // conversions and prices come back.
        [Fact]
        public void ExportedItemSheetImportedIntoAnEmptyItemListGivesTheSameItems()
        {
            // Two items: a drug with three units, two conversions, two customer-type prices and a
            // level price, and a beverage with a single unit.
            Sql("INSERT INTO inv_unit (unit_id, unit_desc_local) VALUES ('BOX', 'กล่อง'), ('STRIP', 'แผง'), ('TAB', 'เม็ด'), ('BTL', 'ขวด');" +
                "INSERT INTO inv_gen_name (generic_name) VALUES ('Paracetamol');" +
                "INSERT INTO inv_item (item_code, trade_name, item_type, generic_name_id, reg_group_no, reg_no, pur_unit_id, sal_unit_id) VALUES " +
                "('DR00001', 'Tylenol 500', 'DRUG', (SELECT generic_name_id FROM inv_gen_name), '1A', '123/45', 'BOX', 'TAB'), ('BV00001', 'Water', 'BEVERAGE', 0, '', '', 'BTL', 'BTL');" +
                "INSERT INTO inv_item_unit_data (item_code, unit_id, barcode, lot_size, reorder_point) VALUES " +
                "('DR00001', 'BOX', '885001', 2, 0), ('DR00001', 'STRIP', '885002', 0, 5), ('DR00001', 'TAB', '', 0, 0), ('BV00001', 'BTL', '885009', 0, 0);" +
                "INSERT INTO inv_item_unit_conv (item_code, from_unit_id, to_unit_id, factor, scale_order) VALUES ('DR00001', 'STRIP', 'BOX', 10, 1), ('DR00001', 'TAB', 'STRIP', 12, 2);" +
                "INSERT INTO inv_item_unit_price (item_code, unit_id, customer_type, item_unit_price) VALUES ('DR00001', 'TAB', '01', 2.5), ('DR00001', 'TAB', '02', 2), ('BV00001', 'BTL', '01', 10);" +
                "INSERT INTO inv_item_level_price (item_code, unit_id, min_qty, item_level_amount) VALUES ('DR00001', 'TAB', 100, 1.75)");
            string before = Rows(ItemsSnapshot);
            string sheet = Path.Combine(folder, "items.xls");

            var boxes = Drive(screen =>
            {
                // The first two steps type the sheet path into the export dialog, export, and
                // close it.
                Click(screen, "EXI_btExportItems");
                // Prices count as use, which the clearing refuses.
                Sql("DELETE FROM inv_item_unit_price; DELETE FROM inv_item_level_price");
                Click(screen, "BCK_btItemsClean");
                Assert.Equal("", Rows("SELECT item_code FROM inv_item"));
                // Typing the path and running the existence check, as the screen does for a chosen
                // file, is what makes the import button usable.
                screen.Controls.Find("EXI_tbxImportFile", true)[0].Text = sheet;
                Invoke(screen, "EXI_test_import_file_exists");
                Click(screen, "EXI_btImportItems");
            }, (caption, text) => DialogResult.Yes,
                ("form_ExcelExportItemsInfo", "btExport", f => { f.Controls.Find("tbxFileName", true)[0].Text = sheet; return true; }),
                ("form_ExcelExportItemsInfo", "btClose", null),
                ("form_ExcelImportItemsInfo", "pbxImport", f => ((DataGridView)f.Controls.Find("dgvSource", true)[0]).Rows.Count == 2),
                ("form_BackupProcess", "btClose", ProcessDone),
                ("form_ExcelImportItemsInfo", "btClose", null));

            Assert.Contains(boxes, b => b.Contains("การนำเข้ารายการสินค้าเสร็จสมบูรณ์"));
            Assert.Equal(before, Rows(ItemsSnapshot));
        }

        // The item import reads the sheet "ข้อมูลสินค้า": a workbook without it (here the generic
        // names' export) is refused and nothing is imported.
        [Fact]
        public void WorkbookWithoutTheItemSheetIsRefused()
        {
            // Gives the generic-names export at least one name to write.
            Sql("INSERT INTO inv_gen_name (generic_name) VALUES ('Ibuprofen')");
            string before = Rows(ItemsSnapshot);
            string workbook = Path.Combine(folder, "names.xls");
            var boxes = Drive(screen =>
            {
                Click(screen, "EXI_btExportGenName");
                screen.Controls.Find("EXI_tbxImportFile", true)[0].Text = workbook;
                Invoke(screen, "EXI_test_import_file_exists");
                Click(screen, "EXI_btImportItems");
            }, (caption, text) => DialogResult.Yes,
                ("form_ExcelExportGenericNames", "btExport", f => { f.Controls.Find("tbxFileName", true)[0].Text = workbook; return true; }),
                ("form_ExcelExportGenericNames", "btClose", null),
                ("form_ExcelImportItemsInfo", "btClose", f => f.Controls.Find("lbSourceCount", true)[0].Text == "-"));

            Assert.Contains(boxes, b => b.StartsWith(APP_Config.CaptionWarning + "|ไม่พบไฟล์เวอร์คชีท ข้อมูลสินค้า ในไฟล์"));
            Assert.Equal(before, Rows(ItemsSnapshot));
        }

        // A sheet name that differs from a stored generic name only in letter case is imported
        // over it: the database then holds the sheet's spelling.
        [Fact]
        public void GenericNameDifferingOnlyInCaseTakesTheSheetSpelling()
        {
            Sql("INSERT INTO inv_gen_name (generic_name) VALUES ('Amoxicillin')");
            string workbook = Path.Combine(folder, "names.xls");
            Drive(screen =>
            {
                Click(screen, "EXI_btExportGenName");
                // Changed after the export, so the sheet holds "Amoxicillin" while the database
                // holds "AMOXICILLIN".
                Sql("UPDATE inv_gen_name SET generic_name='AMOXICILLIN' WHERE generic_name='Amoxicillin'");
                screen.Controls.Find("EXI_tbxImportFile", true)[0].Text = workbook;
                Invoke(screen, "EXI_test_import_file_exists");
                Click(screen, "EXI_btImportGenName");
            }, (caption, text) => DialogResult.Yes,
                ("form_ExcelExportGenericNames", "btExport", f => { f.Controls.Find("tbxFileName", true)[0].Text = workbook; return true; }),
                ("form_ExcelExportGenericNames", "btClose", null),
                ("form_ExcelImportGenericNames", "pbxImport", null),
                ("form_BackupProcess", "btClose", ProcessDone),
                ("form_ExcelImportGenericNames", "btClose", null));

            // UPPER finds the name in either spelling; only one row and the sheet's spelling are
            // accepted.
            Assert.Equal("Amoxicillin", Rows("SELECT generic_name FROM inv_gen_name WHERE UPPER(generic_name)='AMOXICILLIN'"));
        }
    }
}
