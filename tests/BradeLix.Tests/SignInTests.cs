/*
 * Drives the sign-in window and the iLink sign-in dialog on their own STA threads, since Windows
 * Forms controls need a single-threaded apartment, and reads what they did after the thread ends.
 * SignIn fills the password box on the chosen user's row and calls the window's private Verify
 * method, recording which of LoginValid or LoginInvalid fired. The iLink test presses OK and
 * inspects the request the local service received.
 */
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BradeLix.Tests
{
    // The sign-in window MainMenu opens after its checks: it lists sys_user and lets in the user
    // whose password matches.
    [Collection("bradelix database")]
    public class SignInTests : IClassFixture<DataClassDatabase>
    {
        private static string SignIn(string userId, string password)
        {
            APP_Config.UserId = string.Empty; // nobody signed in yet, as at start
            string result = null;
            System.Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var login = new UI_LogIn();
                    // Which handler fired decides the result; in the valid case the result also
                    // records who is now signed in.
                    login.LoginValid += () => result = "valid " + APP_Config.UserId;
                    login.LoginInvalid += () => result = "invalid";
                    login.Show();
                    login.ReBuildUserAccountList(); // as Shown does
                    // userIds holds the user ids in row order, so its index names the password box
                    // and the Verify argument for that user. An unknown user gives -1, the box
                    // lookup then throws, and the captured error fails the test.
                    var userIds = (string[])typeof(UI_LogIn).GetField("userIds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login);
                    int row = System.Array.IndexOf(userIds, userId);
                    login.Controls.Find("tbxPassword" + row, true)[0].Text = password;
                    // Verify runs inside Boxes, so any message box it shows is closed instead of
                    // blocking the thread.
                    DataClassDatabase.Boxes(() =>
                        typeof(UI_LogIn).GetMethod("Verify", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { row }));
                    login.Dispose();
                }
                catch (System.Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // An exception on the worker thread would not fail the test from there, so it is
            // carried back and asserted on the test thread.
            Assert.Null(error);
            return result;
        }

        [Fact]
        public void AdminWithTheSeededPasswordIsLetIn()
        {
            Assert.Equal("valid admin", SignIn("admin", "admin"));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Assert.Equal("invalid", SignIn("admin", "nimda"));
        }

        // The iLink sign-in on the sign-in window sends the company, user and password to the
        // service as query values; a password holding # or & reaches it whole.
        [Fact]
        public void ILinkSignInSendsThePasswordWhole()
        {
            using (var service = new LicenseServer.LicenseServerStandIn(LicenseServer.LicenseServerStandIn.PortFromSetting()))
            {
                service.Start();
                var thread = new Thread(() =>
                {
                    var dlg = new form_iLink_LogIn();
                    dlg.Controls.Find("tbxCompanyId", true)[0].Text = "C1";
                    dlg.Controls.Find("tbxUserId", true)[0].Text = "u1";
                    // The password holds both # and &, which would cut the query short if they
                    // were sent unescaped.
                    dlg.Controls.Find("tbxPassword", true)[0].Text = "#1&x";
                    DataClassDatabase.Boxes(() =>
                        typeof(form_iLink_LogIn).GetMethod("btOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { dlg, System.EventArgs.Empty }));
                    dlg.Dispose();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();
                string request = System.Array.Find(service.Requests, r => r.Contains("ilink_authenticate.php"));
                // Everything after &pw= is taken as the password, so pw must be the last query
                // value; it is unescaped before the comparison.
                Assert.Equal("#1&x", System.Uri.UnescapeDataString(request.Substring(request.IndexOf("&pw=") + 4)));
            }
        }
    }
}
