/*
 * Each test runs on a fresh copy of the shipped database under the program's own database name.
 * The constructor moves the existing database aside and creates the copy, and Dispose restores the
 * one kept.
 */
using System;
using System.IO;
using Xunit;
using static BradeLix.Tests.UpgradeToolsSupport;

namespace BradeLix.Tests
{
    // The database the main program ships (001_BradeLix/dbsetup) passes the checks MainMenu_Load runs
    // before sign-in, and its original backup restores through the program's own pg_restore call.
    [Collection("bradelix database")]
    public class SchemaTests : IDisposable
    {
        /// <summary>
        /// This is the name MoveAside kept the program's database under; Restore needs it in
        /// Dispose.
        /// </summary>
        private readonly string kept;

        public SchemaTests()
        {
            PrepareServer(APP_Config.ApplicationRegistrySubKey, APP_Config.PgSuperPassword, UTIL_Database.SetDbAccessPassword);
            kept = MoveAside(APP_Config.bradeLix_dbName);
            CreateShippedDatabase(APP_Config.bradeLix_dbName);
        }

        public void Dispose()
        {
            Restore(kept, APP_Config.bradeLix_dbName);
        }

        [Fact]
        public void ShippedDatabasePassesTheStartChecks()
        {
            Assert.Equal(DatabaseAccessResult.Success, UTIL_Database.TestSystemDbAccess());
            Assert.Equal(DatabaseAccessResult.Success, UTIL_Database.TestApplicationDbAccess());
            Assert.Equal(APP_Config.ProductVersion, new UTIL_System().GetDatabaseVersion());
        }

        [Fact]
        public void OriginalBackupRestoresWhatWasDeleted()
        {
            string backup = Path.Combine(DbsetupDirectory, APP_Config.OriginalDatabaseBackupFileName);
            Assert.True(File.Exists(backup), "run 001_BradeLix/dbsetup/setup.sh first");
            // With the version row gone GetDatabaseVersion returns an empty string, so the last
            // assertion can pass only if the restore wrote the row back.
            Execute(APP_Config.bradeLix_dbName, "DELETE FROM sys_config WHERE cnf_id='ProductVersion'");
            Assert.Equal(string.Empty, new UTIL_System().GetDatabaseVersion());

            // If the restore fails, the program's process error message becomes the assertion
            // text.
            Assert.True(UTIL_Database.DatabaseRestore(backup), UTIL_Database.DatabaseProcessErrorMessage);

            Assert.Equal(APP_Config.ProductVersion, new UTIL_System().GetDatabaseVersion());
        }
    }
}
