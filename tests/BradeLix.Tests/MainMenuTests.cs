using System;
using System.Drawing;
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
    }
}
