using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BradeLix.Tests
{
    // Behind the licence check: the main menu after a valid sign-in builds its screens and opens
    // each from its menu button, as a user clicks them.
    [Collection("bradelix database")]
    public class MainMenuTests : IClassFixture<DataClassDatabase>
    {
        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        [Fact]
        public void EachMenuButtonOpensItsScreenAfterSignIn()
        {
            string[,] menu =
            {
                { "pbxPOS_Click", "frmPOS" }, { "pbxCRM_Click", "frmCRM" }, { "pbxItem_Click", "frmItem" },
                { "pbxSPM_Click", "frmSPM" }, { "pbxIM_Click", "frmIM" }, { "pbxReport_Click", "frmReport" },
                { "pbxConfig_Click", "frmConfig" }, { "pbxBackup_Click", "frmDataMgr" }, { "pbxHelp_Click", "frmHelp" },
            };
            string opened = string.Empty, errorBoxes = string.Empty;
            Exception error = null;
            var thread = new Thread(() =>
            {
                // the guides and boxes a screen may show on opening are answered as a user would
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        if (f.Text == APP_Config.CaptionError || f.Text == "Error messsage")
                            errorBoxes += f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) + "\n";
                        f.DialogResult = DialogResult.Cancel;
                        f.Close();
                    }
                };
                timer.Start();
                try
                {
                    var main = new MainMenu();
                    Call(main, "AutoRepair_TestAndBuild_ComSetting");
                    Call(main, "ui_signin_LoginValid");
                    for (int i = 0; i < menu.GetLength(0); i++)
                    {
                        Call(main, menu[i, 0], main, EventArgs.Empty);
                        var screen = (Form)typeof(MainMenu).GetField(menu[i, 1], BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                        if (screen.Visible) opened += menu[i, 1] + " ";
                        screen.Hide();
                    }
                    main.Dispose();
                }
                catch (Exception e)
                {
                    error = e;
                }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            Assert.Null(error);
            Assert.Equal(string.Empty, errorBoxes);
            Assert.Equal("frmPOS frmCRM frmItem frmSPM frmIM frmReport frmConfig frmDataMgr frmHelp ", opened);
        }

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // The sign-in window, shown modal at the end of the start (start_program), is left by a
        // valid password: the menu it disabled takes clicks again, on pictures of their laid-out size.
        [Fact]
        public void MenuTakesClicksAfterSignInThroughTheSignInWindow()
        {
            UpgradeToolsSupport.RunScreen(() =>
            {
                var main = new MainMenu();
                // behind the licence and database checks that Load runs before the sign-in
                main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "MainMenu_Load");
                Call(main, "AutoRepair_TestAndBuild_ComSetting");
                APP_Config.UserId = string.Empty; // nobody signed in yet, as at start
                main.Show();
                return main;
            }, main =>
            {
                ((Form)Field(main, "ui_login")).ShowDialog();
                Assert.True(main.Enabled);
                Assert.Equal(new Size(146, 123), ((Control)Field(main, "pbxPOS")).Size);
                Assert.Equal(new Size(74, 74), ((Control)Field(Field(main, "frmItem"), "MED_imbSave")).Size);
            }, f =>
            {
                if (!(f is UI_LogIn)) return f.Modal ? DialogResult.Cancel : DialogResult.None;
                int row = Array.IndexOf((string[])Field(f, "userIds"), "admin");
                f.Controls.Find("tbxPassword" + row, true)[0].Text = "admin";
                f.BeginInvoke((Action)(() => Call(f, "Verify", row))); // as Enter in the password box, after this tick
                return DialogResult.None;
            });
        }

        // After sign-in on a new database the shop guide opens (main_guide, as Shown runs it): its
        // close picture, from the guide base, lies within the guide, where a mouse can click it.
        [Fact]
        public void GuideAfterSignInHasItsClosePictureWithinIt()
        {
            Rectangle close = Rectangle.Empty, client = Rectangle.Empty;
            UpgradeToolsSupport.RunScreen(() =>
            {
                var main = new MainMenu();
                Call(main, "AutoRepair_TestAndBuild_ComSetting");
                Call(main, "ui_signin_LoginValid");
                return main;
            }, main => Call(main, "main_guide"), f =>
            {
                if (f is GuideInitShop)
                {
                    close = f.Controls["pbcClose"].Bounds;
                    client = f.ClientRectangle;
                }
                return DialogResult.Cancel;
            });
            Assert.False(client.IsEmpty, "no shop guide");
            Assert.True(client.Contains(close), close + " outside " + client);
        }

        /// <summary>
        /// Runs the program as Program.Main does (Application.Run), Load going on with load, as
        /// MainMenu_Load does past its licence check; a timer hands each modal window to answer (which
        /// acts after the tick, as the try tool's commands do, so that a window it opens leaves the
        /// timer free).
        /// True when Application.Run has returned, which ends the process.
        /// </summary>
        internal static bool RunProgram(Action<MainMenu> load, Action<Form> answer)
        {
            bool ended = false;
            var thread = new Thread(() =>
            {
                var main = new MainMenu();
                main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "MainMenu_Load");
                main.Load += (s, e) => { main.Hide(); load(main); };
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray()) answer(f); };
                timer.Start();
                Application.Run(main);
                ended = true;
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true; // it stays in Application.Run when the program does not end
            thread.Start();
            return thread.Join(TimeSpan.FromMinutes(2)) && ended;
        }

        // The third wrong password ends the program.
        [Fact]
        public void ThirdWrongPasswordEndsTheProgram()
        {
            bool typing = false;
            APP_Config.UserId = string.Empty; // nobody signed in yet, as at start: the sign-in lists admin first
            bool ended = RunProgram(main => Call(main, "start_program"), f =>
            {
                if (f is UI_LogIn && !typing && f.Controls.Find("tbxPassword0", true).Length > 0) // once Shown has listed the users
                {
                    typing = true;
                    f.BeginInvoke((Action)(() =>
                    {
                        f.Controls.Find("tbxPassword0", true)[0].Text = "nimda";
                        Call(f, "Verify", 0); // as Enter in the password box
                        typing = false;
                    }));
                }
                else if (!(f is UI_LogIn)) f.BeginInvoke((Action)(() => { f.DialogResult = DialogResult.OK; f.Close(); }));
            });
            APP_Config.UserId = "admin";
            Assert.True(ended, "the program did not end");
        }

        // Exit on the sign-in, "close the program?" answered Yes, the exit backup (if one is due)
        // closed by its Close: true when the program has ended; error is what start_program threw.
        private static bool ExitOnTheSignIn(out Exception error)
        {
            bool clicked = false;
            Exception thrown = null;
            APP_Config.UserId = string.Empty; // nobody signed in yet, as at start
            bool ended = RunProgram(main => { try { Call(main, "start_program"); } catch (TargetInvocationException e) { thrown = e.InnerException; } }, f =>
            {
                if (f is UI_LogIn && !clicked && f.Controls.Find("lbUserId0", true).Length > 0) // once Shown has listed the users
                {
                    clicked = true;
                    f.BeginInvoke((Action)(() => ((Button)f.Controls.Find("btExit", true)[0]).PerformClick()));
                }
                else if (f is form_BackupProcess && f.Controls.Find("btClose", true)[0].Enabled && f.Tag == null)
                {
                    f.Tag = "closed";
                    f.BeginInvoke((Action)(() => ((Button)f.Controls.Find("btClose", true)[0]).PerformClick()));
                }
                else if (f.GetType().Name == "MessageBoxForm") f.BeginInvoke((Action)(() => { f.DialogResult = DialogResult.Yes; f.Close(); })); // "close the program?"
            });
            APP_Config.UserId = "admin";
            error = thrown;
            return ended;
        }

        // A later start: the exit backup is written, and the program ends.
        [Fact]
        public void ExitOnTheSignInEndsTheProgramAfterItsBackup()
        {
            string folder = Path.Combine(Path.GetTempPath(), "exit_backup_tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            UpgradeToolsSupport.FindPostgreSQLInStubs();
            var config = DataClassDatabase.Open<DTO_Sys_Config>();
            config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupWhenExit, true);
            config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupDirectory, UTIL_Database.DirectoryStringEncode(folder));
            config.dbClose();
            try
            {
                Exception error;
                Assert.True(ExitOnTheSignIn(out error), "the program did not end");
                Assert.Null(error);
                Assert.NotEmpty(Directory.GetFiles(folder));
            }
            finally { Directory.Delete(folder, true); }
        }

        // The very first start: nobody has signed in, so no backup folder or backup on exit is
        // set yet, and the program ends.
        [Fact]
        public void ExitOnTheSignInEndsTheProgramAtTheFirstStart()
        {
            UpgradeToolsSupport.Scalar(DataClassDatabase.DbName, "DELETE FROM sys_config WHERE cnf_id IN (@p0, @p1)",
                DTO_Sys_Config.sysConfigId_autoBackupWhenExit, DTO_Sys_Config.sysConfigId_autoBackupDirectory);
            Exception error;
            Assert.True(ExitOnTheSignIn(out error), "the program did not end");
            Assert.Null(error);
        }

        // First start without a database, "create it?" answered Yes: the restore window makes it
        // from dbsetup's original backup and its Close goes on to the sign-in.
        [Fact]
        public void FirstStartMakesTheDatabaseAndGoesOnToTheSignIn()
        {
            const string db = "bradelix_first_start_tests";
            UpgradeToolsSupport.DropDatabase(db);
            UpgradeToolsSupport.FindPostgreSQLInStubs();
            string cwd = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Path.GetDirectoryName(UpgradeToolsSupport.DbsetupDirectory)); // the program runs in 001_BradeLix
            APP_Config.bradeLix_dbName = db;
            APP_Config.UserId = string.Empty; // nobody signed in yet, as at start
            string signIn = null;
            var thread = new Thread(() =>
            {
                var main = new MainMenu();
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                        if (f is UI_LogIn && signIn == null && f.Controls.Find("lbUserId0", true).Length > 0) // once Shown has listed the users
                        {
                            signIn = f.Controls.Find("lbUserId0", true)[0].Text;
                            f.Close();
                        }
                        else if (f is form_BackupProcess && f.Controls.Find("btClose", true)[0].Enabled && f.Tag == null)
                        {
                            f.Tag = "closed";
                            f.BeginInvoke((Action)(() => ((Button)f.Controls.Find("btClose", true)[0]).PerformClick()));
                        }
                };
                timer.Start();
                // as MainMenu_Load sets the restore window up
                var process = (form_BackupProcess)Field(main, "form_backupProcess");
                process.DbAction = DatabaseAction.Restore;
                process.DoBackupFirst = false;
                process.CreateNewDatabase = true;
                process.BackupDirectory = Directory.GetCurrentDirectory() + @"\dbsetup";
                process.BackupFileName = APP_Config.OriginalDatabaseBackupFileName;
                process.RestoreCloseCompleted += (RestoreCloseCompletedHandler)Delegate.CreateDelegate(typeof(RestoreCloseCompletedHandler), main, "form_backupProcess_RestoreCloseCompleted");
                process.ShowDialog();
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true; // it stays in the restore window's ShowDialog when that does not return
            try
            {
                thread.Start();
                Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the restore window did not return");
                Assert.Equal("admin", signIn);
                Assert.Equal(APP_Config.ProductVersion, UpgradeToolsSupport.Scalar(db, "SELECT cnf_value FROM sys_config WHERE cnf_id='ProductVersion'"));
            }
            finally
            {
                APP_Config.bradeLix_dbName = DataClassDatabase.DbName;
                APP_Config.UserId = "admin";
                Directory.SetCurrentDirectory(cwd);
                Npgsql.NpgsqlConnection.ClearAllPools();
                UpgradeToolsSupport.DropDatabase(db);
            }
        }

        // Signs in as the user on an STA thread of its own, with a timer that cancels any box, runs
        // the steps and ends with no error.
        private static void SignedIn(string user, Action<MainMenu> steps)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { f.DialogResult = DialogResult.Cancel; f.Close(); }
                };
                timer.Start();
                try
                {
                    APP_Config.UserId = user;
                    var main = new MainMenu();
                    Call(main, "AutoRepair_TestAndBuild_ComSetting");
                    Call(main, "ui_signin_LoginValid");
                    steps(main);
                    main.Dispose();
                }
                catch (Exception e)
                {
                    error = e;
                }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            APP_Config.UserId = "admin";
            Assert.True(error == null, "" + error);
        }

        // A user given sale, customers, items, one purchasing and one inventory page and help signs
        // in, opens purchasing from the menu and from a screen's menu bar, switches to admin and
        // back: no error, and each screen holds the pages of the user signed in.
        [Fact]
        public void UserWithFewerPagesSeesOnlyThoseAndSwitchingUsersSwapsThePages()
        {
            UpgradeToolsSupport.Execute(DataClassDatabase.DbName,
                "INSERT INTO sys_user (user_id, password, first_name) VALUES ('clerk', 'clerk', 'Clerk');" +
                "INSERT INTO sys_page_auth (user_id, auth_page_id) SELECT 'clerk', unnest(ARRAY['POS-SAL', 'CRM-CUS', 'ITEM-MED', 'SPM-RJC', 'IM-PSM', 'HELP-HLP'])");
            string[] screens = { "frmPOS", "frmCRM", "frmItem", "frmSPM", "frmIM", "frmReport", "frmConfig", "frmDataMgr" };
            var seen = new List<string>();
            SignedIn("clerk", main =>
            {
                Func<string> pages = () => string.Join(" | ", screens.Select(name =>
                    string.Join(" ", ((TabControl)((Form)Field(main, name)).Controls.Find("tabControl1", true)[0]).TabPages.Cast<TabPage>().Select(p => p.Name))));
                seen.Add(pages());
                Call(main, "pbxSPM_Click", main, EventArgs.Empty); // the menu's purchasing button
                Call(main, "ShowMenuItem", MenuItems.POS, MenuItems.SPM); // from the sale screen's menu bar
                APP_Config.UserId = "admin"; // as the switch-user window, once the password is right
                main.SwitchUser();
                seen.Add(pages());
                APP_Config.UserId = "clerk";
                main.SwitchUser();
                seen.Add(pages());
            });

            string clerk = "tabPagePOS | tabPageCUS | tabPageMED | tabPageRJC | tabPagePSM |  |  | ";
            Assert.Equal(new[] { clerk, seen[1], clerk }, seen);
            Assert.Equal(new[] { 5, 3, 7, 6, 7, 5, 8, 3 }, seen[1].Split('|').Select(p => p.Trim().Split(' ').Length)); // admin: every page
        }

        // A user given purchasing's receive and vendor-return pages (not the order page) and the
        // product-label settings page alone signs in with purchasing and settings open, switches to
        // admin and back: each screen has a page selected, and that page is shown.
        [Fact]
        public void UserWithFewerPagesHasAPageSelectedAndShownAfterSignInAndSwitching()
        {
            UpgradeToolsSupport.Execute(DataClassDatabase.DbName,
                "INSERT INTO sys_user (user_id, password, first_name) VALUES ('buyer', 'buyer', 'Buyer');" +
                "INSERT INTO sys_page_auth (user_id, auth_page_id) SELECT 'buyer', unnest(ARRAY['SPM-RCP', 'SPM-RJC', 'CONFIG-PLS'])");
            var seen = new List<string>();
            SignedIn("buyer", main =>
            {
                var screens = new[] { "frmSPM", "frmConfig" }.Select(name => (Form)Field(main, name)).ToArray();
                foreach (Form screen in screens) screen.Show();
                Func<string> selected = () => string.Join(" | ", screens.Select(screen =>
                {
                    TabPage page = ((TabControl)screen.Controls.Find("tabControl1", true)[0]).SelectedTab;
                    return page == null ? "none" : page.Name + (page.Visible ? " shown" : " hidden");
                }));
                seen.Add(selected());
                APP_Config.UserId = "admin";
                main.SwitchUser();
                seen.Add(selected());
                APP_Config.UserId = "buyer";
                main.SwitchUser();
                seen.Add(selected());
            });

            string buyer = "tabPageRCP shown | tabPagePLS shown";
            Assert.Equal(new[] { buyer, "tabPageVND shown | tabPageSIF shown", buyer }, seen);
        }
    }
}
