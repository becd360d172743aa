using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace BradeLix.Tests
{
    // The auto backup control as MainMenu holds it: the settings FormDataMgr saves, then the
    // control's minute timer. pg_dump.exe is found as on Windows, from the installation's
    // "Base Directory" in the registry, whose bin is stubs/bin.
    [Collection("bradelix database")]
    public class AutoBackupTests : IClassFixture<DataClassDatabase>, IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "autobackup_tests_" + Guid.NewGuid().ToString("N"));

        public AutoBackupTests()
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(repo, "stubs", "bin"))) repo = Path.GetDirectoryName(repo);
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\PostgreSQL\Installations\postgresql-x64-15"))
                key.SetValue("Base Directory", Path.Combine(repo, "stubs") + "/");
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The program's start-up defaults (MainMenu), then auto backup every hour from this
        /// minute into the given folder, as the data manager's settings page saves them.
        /// </summary>
        private static void Settings(string directory)
        {
            // The timer's minute arithmetic is on whole minutes: keep clear of a minute's end.
            while (DateTime.Now.Second > 50) Thread.Sleep(1000);
            var config = DataClassDatabase.Open<DTO_Sys_Config>();
            config.SystemConfigStartup();
            config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackup, "YES");
            config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupDirectory, UTIL_Database.DirectoryStringEncode(directory));
            config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupHours, 1);
            config.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupStartDateTime, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", new CultureInfo("en-GB")));
            config.dbClose();
        }

        private static void Tick(CTL_AutoBackup control)
        {
            control.GetType().GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { control, EventArgs.Empty });
        }

        private static string StoredStatus()
        {
            var config = DataClassDatabase.Open<DTO_Sys_Config>();
            string status = config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupStatus);
            config.dbClose();
            return status;
        }

        // When the interval comes round, the timer writes a pg_dump file in the auto backup folder
        // and records the backup.
        [Fact]
        public void AutoBackupWritesItsFileInTheSettingsFolder()
        {
            Settings(folder);
            var control = new CTL_AutoBackup();
            bool succeeded = false;
            control.AutoBackupSuccess += () => succeeded = true;
            control.ReloadAutoBackupConfig();
            Tick(control);

            string file = Assert.Single(Directory.GetFiles(folder));
            Assert.StartsWith(APP_Config.BackupPrefixFileName_ThisVersions + " ", Path.GetFileName(file));
            Assert.EndsWith("." + APP_Config.BackupFileExtension, file);
            Assert.True(new FileInfo(file).Length > 0);
            Assert.True(succeeded);
            Assert.Equal(AutoBackupStatus.Success, control.Status);
            Assert.Equal("Success", StoredStatus());
        }

        // A folder that no longer exists: no backup, the status says so and MainMenu is told.
        [Fact]
        public void MissingFolderGivesInvalidDirectory()
        {
            string missing = Path.Combine(folder, "gone");
            Settings(missing);
            var control = new CTL_AutoBackup();
            bool told = false;
            control.AutoBackupInvalidDirectory += () => told = true;
            control.ReloadAutoBackupConfig();
            Tick(control);

            Assert.True(told);
            Assert.Empty(Directory.GetFiles(folder));
            Assert.Equal("InvalidDirectory", StoredStatus());
        }

        // A stored backup folder that is no path at all is set back to the default at start-up.
        [Fact]
        public void StartUpResetsAnEmptyBackupFolder()
        {
            var config = DataClassDatabase.Open<DTO_Sys_Config>();
            config.SetSystemConfig(DTO_Sys_Config.sysConfigId_backupDirectory, "");
            config.SystemConfigStartup();
            string stored = config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_backupDirectory);
            config.dbClose();

            Assert.Equal(UTIL_Database.DirectoryStringEncode(Directory.GetCurrentDirectory() + "\\backup"), stored);
        }
    }
}
