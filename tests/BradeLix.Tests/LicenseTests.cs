using Microsoft.Win32;
using Xunit;

namespace BradeLix.Tests
{
    // MainMenu_Load's licence check: a machine without a key shows the registration form, and a
    // key code is taken only when it unlocks this machine's disk serial.
    [Collection("bradelix database")]
    public class LicenseTests
    {
        [Fact]
        public void FreshMachineIsNotLicensedAndGetsNoKey()
        {
            Registry.LocalMachine.DeleteSubKeyTree(APP_Config.ApplicationRegistrySubKey, false);

            Assert.False(License.TestLicense());

            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey))
                Assert.Null(key.GetValue(APP_Config.RegValueName_KeyCode));
            // the database password the start then uses is seeded on the way
            Assert.Equal(APP_Config.PgSuperPassword, UTIL_Database.GetDbAccessPassword());
        }

        [Fact]
        public void KeyCodeThatDoesNotUnlockThisMachineIsRefused()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(APP_Config.ApplicationRegistrySubKey))
                key.SetValue(APP_Config.RegValueName_KeyCode, "A1B2C3D4E5F6G7H8");
            try
            {
                Assert.False(License.TestLicense());
            }
            finally
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, true))
                    key.DeleteValue(APP_Config.RegValueName_KeyCode, false);
            }
        }
    }
}
