/*
 * Finds the local PostgreSQL installation through the registry and installs the server silently.
 * It keeps the database password encrypted in the application's registry key and builds Npgsql
 * connection strings. It also tests whether connections and databases are reachable, and runs
 * pg_dump and pg_restore backups through cmd.exe. Most public methods fall back on GetDbHost and
 * GetDbAccessPassword, so registry state decides which server and credentials every connection
 * uses. Failures are mostly swallowed and reported as false, Unsuccess or an empty string.
 * Human-readable detail goes into the two static message fields, which each long-running call
 * clears at its start.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;
using System.IO;
using System.Windows.Forms;
using System.Security;
using System.Security.Principal;
using System.Diagnostics;
using Microsoft.Win32;
using System.Threading;
using System.Security.AccessControl;

namespace Database_Upgrade_to_4_1
{
    public class UTIL_Database
    {
        public UTIL_Database()
        {
        }

        /// <summary>
        /// Found stays false unless the registry holds an installation entry with a non-empty base
        /// directory; callers such as database_process use DirectoryBin only as a working
        /// directory.
        /// </summary>
        public static DatabaseSystemLocation GetDatabaseSystemLocation()
        {
            DatabaseSystemLocation dbl;
            dbl = new DatabaseSystemLocation();
            dbl.Found = false;
            RegistryKey rkPostgreSql = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\PostgreSQL\Installations", false);
            if (rkPostgreSql != null)
            {
                string[] sf = rkPostgreSql.GetSubKeyNames();
                if (sf.Length > 0)
                {
                    // Only the first installation subkey is read, so with several installations
                    // the first name returned decides which one is used.
                    RegistryKey rkServices = rkPostgreSql.OpenSubKey(sf[0], false);
                    if (rkServices != null)
                    {
                        dbl.DirectoryBase = rkServices.GetValue("Base Directory").ToString();
                        if (dbl.DirectoryBase != string.Empty)
                        {
                            // Plain concatenation relies on the stored base directory ending with
                            // a separator; for example "D:\pg\" gives "D:\pg\bin".
                            dbl.DirectoryBin = dbl.DirectoryBase + @"bin";
                            dbl.Found = true;
                        }
                    }
                }  //if (sf.Length > 0)             
            }  // if (rkPostgreSql != null)
            return dbl;
        }

        /// <summary>
        /// Runs three steps in order: remove the superuser's Windows account, move aside an
        /// existing install folder, then run the MSI installer. Only the last step can make the
        /// result false; failures in the first two are ignored.
        /// </summary>
        public static bool PostgreSQL_SilentInstall()
        {
            bool Result = true;
            PostgreSQL_SilentInstallErrorMessage = string.Empty;

            // 2.delete old Windows User Accounts
            string taskDeleteOldWindowsUser = @"/c net user " + APP_Config.PgSuperUser + " /delete";

            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("cmd.exe", taskDeleteOldWindowsUser);
                psi.RedirectStandardError = true;
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = false;
                psi.WorkingDirectory = Directory.GetCurrentDirectory();

                Process p = new Process();
                p.EnableRaisingEvents = true;
                p.StartInfo = psi;
                p.Start();

                // Polls once a second until cmd.exe has finished deleting the account, so the
                // installer never starts while the old account may still exist.
                while (!p.HasExited)
                {
                    Thread.Sleep(1000);
                }

                p.WaitForExit();
                p.Close();
            }
            catch
            {
                //OK
            }

            // 3.rename old Application Folder
            string driveLetter = Directory.GetCurrentDirectory().Substring(0, 1);
            string targetPath =
                driveLetter +
                @":\Program Files\PostgreSQL\8.3";

            // The rename target gets a timestamp suffix to the second, so repeated runs do not
            // collide with an earlier renamed folder.
            string renamePath =
                driveLetter +
                @":\Program Files\PostgreSQL\8.3_"
                + DateTime.Now.ToString("yyyyMMddHHmmss", DateTimeFormatInfo.InvariantInfo);

            if (Directory.Exists(targetPath))
            {
                try
                {
                    Directory.Move(targetPath, renamePath);
                }
                catch
                {
                    //OK
                }
            }

            // 4.silent install PostgreSQL database system 
            string taskInstallPostgreSQL = @"/c msiexec /i """
                + APP_Config.Directory_PgInstaller
                + APP_Config.File_PgInstaller
                + @""" /qr INTERNALLAUNCH=1 ADDLOCAL=server,psql DOSERVICE=1 DOINITDB=1 SERVICEDOMAIN=""%COMPUTERNAME%"" SERVICEACCOUNT=""" +
                APP_Config.PgServiceAccount +
                @""" SERVICEPASSWORD=""" +
                APP_Config.PgServicePassword +
                @""" CREATESERVICEUSER=1 SUPERUSER=""" +
                APP_Config.PgSuperUser +
                @""" SUPERPASSWORD=""" +
                APP_Config.PgSuperPassword +
                @""" ENCODING=""UTF8"" PERMITREMOTE=1";


            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("cmd.exe", taskInstallPostgreSQL);
                psi.RedirectStandardError = true;
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = false;
                psi.WorkingDirectory = Directory.GetCurrentDirectory();

                Process p = new Process();
                p.EnableRaisingEvents = true;
                p.StartInfo = psi;
                p.Start();

                // Stderr is drained to its end before ExitCode is checked; the text itself is
                // discarded.
                p.StandardError.ReadToEnd();

                // Any positive exit code from cmd.exe, which passes on msiexec's code, counts as a
                // failed install and sets the fixed error message.
                if (p.ExitCode > 0)
                {
                    Result = false;
                    PostgreSQL_SilentInstallErrorMessage = @"เกิดความผิดพลาดระหว่างการติดตั้งระบบจัดการฐานข้อมูล PosgreSQL" +
                        System.Environment.NewLine +
                        @"ไม่สามารถติดตั้งระบบจัดการฐานข้อมูล PostgreSQL ได้ !";
                }
                else
                {
                }
                while (!p.HasExited)
                {
                    Thread.Sleep(1000);
                }

                p.WaitForExit();
                p.Close();
            }
            catch
            {
                Result = false;
                PostgreSQL_SilentInstallErrorMessage = @"เกิดความผิดพลาดระหว่างการติดตั้งระบบจัดการฐานข้อมูล PosgreSQL" +
                    System.Environment.NewLine +
                    @"ไม่สามารถติดตั้งระบบจัดการฐานข้อมูล PostgreSQL ได้ !";
            }


            return Result;
        }

        /// <summary>
        /// Returns the decrypted stored password. If the value is absent it stores the encrypted
        /// default superuser password and returns that default. It returns an empty string when the
        /// application registry key itself does not exist.
        /// </summary>
        public static string GetDbAccessPassword()
        {
            string Result = string.Empty;

            // Opened writable because the default may have to be written back on first use.
            RegistryKey rkApplicationSubKey =
                Microsoft.Win32.Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, true);

            if (rkApplicationSubKey != null)
            {
                if (rkApplicationSubKey.GetValue(APP_Config.RegValueName_AccessCode) != null)
                {
                    Result = SET_Encryption.DecryptionA(rkApplicationSubKey.GetValue(APP_Config.RegValueName_AccessCode).ToString(),
                        APP_Config.PgSuperPasswordEncryptKey);
                }
                else
                {
                    rkApplicationSubKey.SetValue(APP_Config.RegValueName_AccessCode, SET_Encryption.EncryptionA(APP_Config.PgSuperPassword,
                        APP_Config.PgSuperPasswordEncryptKey));
                    Result = APP_Config.PgSuperPassword;
                }
            }


            return Result;
        }

        /// <summary>
        /// Overwrites the stored password; it returns false only when the application registry key
        /// is missing, and it does not check that the password works.
        /// </summary>
        public static bool SetDbAccessPassword(string password)
        {
            bool Result = false;

            RegistryKey rkApplicationSubKey =
                Microsoft.Win32.Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, true);

            if (rkApplicationSubKey != null)
            {
                rkApplicationSubKey.SetValue(APP_Config.RegValueName_AccessCode, SET_Encryption.EncryptionA(password,
                        APP_Config.PgSuperPasswordEncryptKey));
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// The Standard edition always uses localhost; other editions read the host from the registry
        /// and store the configured default the first time.
        /// </summary>
        public static string GetDbHost()
        {
            string Result = string.Empty;

            // for poor
            if (APP_Config.Edition == ApplicationEdition.Standard)
            {
                Result = @"localhost";
            }
            else
            {
                RegistryKey rkApplicationSubKey =
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, true);

                if (rkApplicationSubKey != null)
                {
                    if (rkApplicationSubKey.GetValue(APP_Config.RegValueName_DbHost) != null)
                    {
                        Result = rkApplicationSubKey.GetValue(APP_Config.RegValueName_DbHost).ToString();
                    }
                    else
                    {
                        // The default server is written back, so later calls read it from the
                        // registry and an edited registry value takes effect without code changes.
                        rkApplicationSubKey.SetValue(APP_Config.RegValueName_DbHost, APP_Config.DefaultDatabaseServer);
                        Result = APP_Config.DefaultDatabaseServer;
                    }
                }
            }
                
            return Result;
        }

        /// <summary>
        /// The no-argument form uses the superuser, the registry password and the application
        /// database; the three-argument form adds the host from GetDbHost.
        /// </summary>
        public static string GetDataConnectionString()
        {
            return GetDataConnectionString(APP_Config.PgSuperUser, GetDbAccessPassword(), APP_Config.bradeLix_dbName);
        }

        public static string GetDataConnectionString(string userId, string password, string dbName)
        {
            return GetDataConnectionString(GetDbHost(), userId, password, dbName);
        }

        public static string GetDataConnectionString(string dbHost, string userId, string password, string dbName)
        {
            string Result = string.Empty;

            // Only the PostgreSQL engine produces a string; any other configured engine falls
            // through the switch and yields an empty connection string.
            DatabaseSystemName dbEngineName = APP_Config.dbEngineName;

            switch (dbEngineName)
            {
                case DatabaseSystemName.PostgreSQL:
                    {
                        // Port is fixed at 5432, the pool holds 1 to 30 connections, and both the
                        // connect and command timeouts are 900 seconds.
                        Result = @"Server=" + dbHost
                            + @";Port=5432" +
                            ";User Id=" + userId +
                            @";Password=" + password +
                            @";Database=" + dbName
                            + @";POOLING=True;MINPOOLSIZE=1;MAXPOOLSIZE=30;Timeout=900;CommandTimeout=900;"
                            + "";
                    }
                    break;
            }

            return Result;
        }

        public static DatabaseAccessResult TestApplicationDbAccess()
        {
            return TestApplicationDbAccess(APP_Config.PgSuperUser, GetDbAccessPassword(), APP_Config.bradeLix_dbName);
        }

        /// <summary>
        /// Tests the second database with the same credentials by reusing the three-argument
        /// overload with a different database name.
        /// </summary>
        public static DatabaseAccessResult TestPharmaSys2DbAccess()
        {
            return TestApplicationDbAccess(APP_Config.PgSuperUser, GetDbAccessPassword(), APP_Config.pharmasys2_dbName);
        }

        /// <summary>
        /// Success only means the connection opened; any exception, including a bad password,
        /// missing database or unreachable host, collapses into Unsuccess.
        /// </summary>
        public static DatabaseAccessResult TestApplicationDbAccess(string userId, string password, string dbName)
        {
            DatabaseAccessResult Result;
            Result = DatabaseAccessResult.Unsuccess;
            try
            {
                NpgsqlConnection dbConnection = new NpgsqlConnection();
                dbConnection.ConnectionString = GetDataConnectionString(userId, password, dbName);
                dbConnection.Open();
                Result = DatabaseAccessResult.Success;
                dbConnection.Close();
            }
            catch
            {
                Result = DatabaseAccessResult.Unsuccess;
            }
            return Result;
        }

        public static DatabaseAccessResult TestSystemDbAccess()
        {
            return TestSystemDbAccess(APP_Config.PgSuperUser, GetDbAccessPassword());
        }

        public static DatabaseAccessResult TestSystemDbAccess(string userId, string password)
        {
           return TestSystemDbAccess(GetDbHost(), userId, password);
        }

        /// <summary>
        /// Tests the server itself by connecting to the "postgres" database, so it succeeds even
        /// before the application database exists.
        /// </summary>
        public static DatabaseAccessResult TestSystemDbAccess(string dbHost, string userId, string password)
        {
            DatabaseAccessResult Result;
            Result = DatabaseAccessResult.Unsuccess;


            if (APP_Config.Edition == ApplicationEdition.Client)
            {
                // For the Client edition a loopback host is replaced by a fixed LAN address; any
                // other host name is kept as given.
                if (dbHost == @"localhost" || dbHost == @"127.0.0.1")
                {
                    dbHost = @"192.168.1.1";
                }
            }

            try
            {
                NpgsqlConnection dbConnection = new NpgsqlConnection();

                dbConnection.ConnectionString = GetDataConnectionString(dbHost, userId, password, @"postgres");

                dbConnection.Open();

                Result = DatabaseAccessResult.Success;
            }
            catch
            {
                Result = DatabaseAccessResult.Unsuccess;
            }
            return Result;
        }

        /// <summary>
        /// Tests if a database already exists.
        /// </summary>
        /// <returns>Returns true if a database with the specified name already exists otherwise; returns false.</returns>
        public static bool DatabaseExists(string databaseName)
        {
            bool Result = false;

            try
            {
                // Try to connect to the master database and test
                NpgsqlConnection connection = new NpgsqlConnection();

                // Uses the password stored in the registry, the same one the other connections use.
                connection.ConnectionString = GetDataConnectionString(APP_Config.PgSuperUser,
                        GetDbAccessPassword(), "postgres");

                connection.Open();

                DTO_BASE dbs = new DTO_BASE(@"pg_database");
                dbs.Connection = connection;

                // Single quotes in the name are doubled so it stays inside the SQL string literal,
                // and a null name is searched as an empty name.
                DataTable dtDbs = dbs.GetDataTable(new string[] { "datname" }, "datname='" + (databaseName ?? string.Empty).Replace("'", "''") + "'");

                if (dtDbs.Rows.Count > 0)
                {
                    Result = true;
                }

                connection.Close();
            }
            catch
            {
                // Not interested in exceptions.
            }

            return Result;
        }

        /// <summary>
        /// Replaces the backslash character \ by [bs].
        /// </summary>   
        public static string DirectoryStringEncode(string directory)
        {
            // For example "C:\data\x" becomes "C:[bs]data[bs]x"; DirectoryStringDecode reverses
            // it, but a path already containing "[bs]" comes back with a backslash there.
            return directory.Replace(@"\", @"[bs]");
        }

        public static string DirectoryStringDecode(string directory)
        {
            return directory.Replace(@"[bs]", @"\");
        }

        /// <summary>
        /// Produces "prefix yyyy-MM-dd HHmmss.extension"; the time has no colons so the name is
        /// valid on Windows, and it only changes once per second.
        /// </summary>
        public static string GetNewDatabaseBackupFileName()
        {
            return APP_Config.BackupPrefixFileName
                + @" "
                + DateTime.Now.ToString("yyyy-MM-dd HHmmss", new CultureInfo("en-GB"))
                + @"."
                + APP_Config.BackupFileExtension;
        }

        /// <summary>
        /// Runs one cmd.exe command line from the PostgreSQL bin directory and reports success by
        /// exit code. DatabaseProcessErrorMessage is cleared first and set again only on failure.
        /// </summary>
        private static bool database_process(string actionString)
        {
            bool Result = true;

            DatabaseProcessErrorMessage = string.Empty;

            DatabaseSystemLocation dbLocation = GetDatabaseSystemLocation();

            try
            {
                // The password is put in PGPASSWORD for this process, which the child cmd.exe and
                // the PostgreSQL tools inherit, so they never prompt for it; the variable stays
                // set after the call.
                System.Environment.SetEnvironmentVariable("PGPASSWORD",
                        GetDbAccessPassword()
                        );

                ProcessStartInfo psi = new ProcessStartInfo("cmd.exe", actionString);
                psi.RedirectStandardError = true;
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = false;
                // The bin directory is the working directory so that pg_dump.exe and
                // pg_restore.exe resolve without a full path; if no installation was found this is
                // null.
                psi.WorkingDirectory = dbLocation.DirectoryBin;

                Process p = new Process();
                p.EnableRaisingEvents = true;
                p.StartInfo = psi;
                p.Start();

                // Stderr is read to the end so the tool cannot stall on a full pipe, then ExitCode is
                // read once it has exited; the verbose output from -v also goes through here.
                string processResult = p.StandardError.ReadToEnd();
                p.WaitForExit();

                if (p.ExitCode > 0)
                {
                    Result = false;
                    // A failing exit code with empty stderr leaves the message empty, so callers
                    // may get false with no text.
                    if (!processResult.Equals(string.Empty))
                    {
                        DatabaseProcessErrorMessage =
                            @"ไม่สามารถเชื่อมต่อฐานข้อมูลได้ !" +
                            System.Environment.NewLine +
                            @"เป็นไปได้ว่าการติดตั้งระบบจัดการฐานข้อมูล PostgreSQL ไม่ถูกต้อง" +
                            System.Environment.NewLine +
                            @"อาจจำเป็นต้องถอนการติดตั้ง PostgreSQL ออกก่อน แล้วจึงเปิดโปรแกรม PharmaSys นี้อีกครั้ง";
                    }
                }
                else
                {
                    // ok                    
                }

                while (!p.HasExited)
                {
                    Thread.Sleep(1000);
                }

                p.WaitForExit();
                p.Close();
            }
            catch
            {
                // An exception sets the message and makes the call report failure.
                Result = false;
                DatabaseProcessErrorMessage =
                    @"เกิดความผิดพลาดระหว่างดำเนินการ !";
            }

            return Result;
        }

        /// <summary>
        /// Dumps the application database from localhost in custom format (-Fc) with large objects
        /// (-b), whatever host GetDbHost would return.
        /// </summary>
        public static bool DatabaseBackup(string targetFileName)
        {
            string actionString;
            actionString = @"/c pg_dump.exe -h localhost -p 5432 -U " +
                APP_Config.PgSuperUser + " -Fc -b -v -f " +
                @"""" + targetFileName + @""" " +
                APP_Config.bradeLix_dbName;

            return database_process(actionString);
        }

        public static bool DatabaseRestore(string sourceFileName)
        {
            string actionString;
            // -c drops existing objects before recreating them, so the current contents of the
            // application database are replaced by the file's.
            actionString = @"/c pg_restore.exe -h localhost -p 5432 -U " +
                APP_Config.PgSuperUser + " -d " + APP_Config.bradeLix_dbName + " -c -Fc -v " +
                @"""" + sourceFileName + @"""";

            return database_process(actionString);
        }

        /// <summary>
        /// Takes a safety backup first and attempts the restore only if that backup succeeded; a
        /// failed backup returns false with the database untouched.
        /// </summary>
        public static bool DatabaseRestore(string sourceFileName, string backupFileName)
        {
            bool Result = false;
            if (DatabaseBackup(backupFileName))
            {
                Result = DatabaseRestore(sourceFileName);
            }
            return Result;
        }

        #region Public Members

        /// <summary>
        /// Set by PostgreSQL_SilentInstall and read by callers after it returns false; it is shared
        /// static state, so concurrent calls overwrite each other's message.
        /// </summary>
        public static string PostgreSQL_SilentInstallErrorMessage = string.Empty;

        // Public fields
        public static string DatabaseProcessErrorMessage = string.Empty;
        #endregion
    }
}
