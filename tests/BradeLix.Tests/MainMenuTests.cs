using System;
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
    }
}
