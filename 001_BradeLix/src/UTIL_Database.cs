/*
 * Finds a local PostgreSQL installation in the registry, installs one silently, and builds Npgsql
 * connection strings from host, user, password and database name. Those values come from
 * APP_Config and the application's own registry key. The connection-string overloads chain upward
 * to GetDbHost or GetInternalDbHost and to GetDbAccessPassword. The latter two read the registry
 * and write a default value there the first time it is missing. Backup and restore run pg_dump or
 * pg_restore through one shared runner that hands over the password through the PGPASSWORD
 * environment variable. Install and runner failures return false and leave a message in a public
 * static field, which callers read right after the call.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace BradeLix
{
    public class UTIL_Database
    {
        public UTIL_Database()
        {
        }

        /// <summary>
        /// Uses only the first subkey under the installations key, in registry enumeration order,
        /// and reads its base directory. Found stays false when the key or a subkey is missing or
        /// the directory value is empty. DirectoryBin is plain concatenation, so it relies on the
        /// stored base ending in a backslash: 'D:\db\' gives 'D:\db\bin'.
        /// </summary>
        public static DatabaseSystemLocation GetDatabaseSystemLocation()
        {
            DatabaseSystemLocation OUT_DatabaseSystemLocation = new DatabaseSystemLocation();
            OUT_DatabaseSystemLocation.Found = false;
            Microsoft.Win32.RegistryKey RegistryKey_PgInstallations;
            RegistryKey_PgInstallations = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\PostgreSQL\\Installations", false);
            if (RegistryKey_PgInstallations != null)
            {

                string[] PgId;
                PgId = RegistryKey_PgInstallations.GetSubKeyNames();
                if (PgId.Length > 0)
                {

                    Microsoft.Win32.RegistryKey RegistryKey_PgId;
                    RegistryKey_PgId = RegistryKey_PgInstallations.OpenSubKey(PgId[0], false);
                    if (RegistryKey_PgId != null)
                    {

                        OUT_DatabaseSystemLocation.DirectoryBase = RegistryKey_PgId.GetValue("Base Directory").ToString();
                        if (OUT_DatabaseSystemLocation.DirectoryBase != string.Empty)
                        {
                            OUT_DatabaseSystemLocation.DirectoryBin = OUT_DatabaseSystemLocation.DirectoryBase + "bin";
                            OUT_DatabaseSystemLocation.Found =true;
                        }

                    }
                }
            }

            return OUT_DatabaseSystemLocation;
        }


        /// <summary>
        /// Runs three steps in order. First it deletes the Windows account named by the superuser
        /// setting. Then it moves an existing install directory, two levels above the working
        /// directory, to a timestamped name. Finally it runs msiexec through cmd.exe with service,
        /// superuser, encoding and remote-access options. The first two steps swallow their
        /// failures so installation is still attempted; only the msiexec step decides the result.
        /// </summary>
        public static bool PostgreSQL_SilentInstall()
        {
            bool InstallStatus = true;
            // Cleared first, so a message from an earlier failed call is not shown after a later
            // success.
            PostgreSQL_SilentInstallErrorMessage = string.Empty;            
            

            string CMDCommand_PgSuperUser = "/c net user " + APP_Config.PgSuperUser + " /delete";
            System.Diagnostics.ProcessStartInfo CMDPrcInfo_PgSuperUser;
            System.Diagnostics.Process CMDProcess_PgSuperUser;
            try
            {
                CMDPrcInfo_PgSuperUser = new System.Diagnostics.ProcessStartInfo("cmd.exe", CMDCommand_PgSuperUser);
                CMDPrcInfo_PgSuperUser.RedirectStandardError = true;
                CMDPrcInfo_PgSuperUser.CreateNoWindow = true;
                CMDPrcInfo_PgSuperUser.UseShellExecute = false;
                CMDPrcInfo_PgSuperUser.RedirectStandardOutput = false;
                CMDPrcInfo_PgSuperUser.WorkingDirectory = System.IO.Directory.GetCurrentDirectory();
                CMDProcess_PgSuperUser = new System.Diagnostics.Process();
                CMDProcess_PgSuperUser.EnableRaisingEvents = true;
                CMDProcess_PgSuperUser.StartInfo = CMDPrcInfo_PgSuperUser;

                CMDProcess_PgSuperUser.Start();
                while (!CMDProcess_PgSuperUser.HasExited)
                {
                    System.Threading.Thread.Sleep(1000);
                }
                CMDProcess_PgSuperUser.WaitForExit();
                CMDProcess_PgSuperUser.Close();
            }
            catch
            {
                // Not Implemented
            }


            //---------------------------------------------------------------------
            // Move any existing PostgreSQL directory aside
            //---------------------------------------------------------------------
            string BackupDirectory = Directory.GetParent(Directory.GetCurrentDirectory()).ToString();
            // Two GetParent calls climb two levels. With a working directory of X\app\bin the base
            // becomes X, the directory checked is X\PostgreSQL\8.3, and it is renamed with a
            // yyyyMMddHHmmss suffix formatted with invariant digits.
            BackupDirectory = Directory.GetParent(BackupDirectory).ToString();

            string DirecotoryForMoving = BackupDirectory + "\\PostgreSQL\\8.3";
            string DirecotoryBackup = BackupDirectory + "\\PostgreSQL\\8.3_" + DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            
            if (System.IO.Directory.Exists(DirecotoryForMoving) == true)
            {
                try
                {
                    System.IO.Directory.Move(DirecotoryForMoving, DirecotoryBackup);
                }
                catch
                {
                    // Not-Implemented.
                }
            }            
            
            
            //---------------------------------------------------------------------
            // then Install...
            //---------------------------------------------------------------------
           
            string CMDCommand = "/c msiexec /i \"" + APP_Config.Directory_PgInstaller +  APP_Config.File_PgInstaller + "\" /qr INTERNALLAUNCH=1 "
                           + "ADDLOCAL=server,psql,pgadmin DOSERVICE=1 DOINITDB=1 SERVICEDOMAIN=\"%COMPUTERNAME%\" SERVICEACCOUNT=\""
                           + APP_Config.PgServiceAccount
                           + "\" SERVICEPASSWORD=\"" + APP_Config.PgServicePassword
                           + "\" CREATESERVICEUSER=1 SUPERUSER=\"" + APP_Config.PgSuperUser
                           + "\" SUPERPASSWORD=\"" + APP_Config.PgSuperPassword + "\" ENCODING=\"UTF8\" PERMITREMOTE=1";

            
            System.Diagnostics.ProcessStartInfo CMDPrcInfo;
            System.Diagnostics.Process CMDProcess;
            try
            {
                // cmd.exe expands %COMPUTERNAME% in the argument string before msiexec sees it, so
                // the service domain becomes the local machine name.
                CMDPrcInfo = new System.Diagnostics.ProcessStartInfo("cmd.exe", CMDCommand);
                CMDPrcInfo.RedirectStandardError = true;
                CMDPrcInfo.CreateNoWindow = true;
                CMDPrcInfo.UseShellExecute = false;
                CMDPrcInfo.RedirectStandardOutput = false;
                CMDPrcInfo.WorkingDirectory = System.IO.Directory.GetCurrentDirectory();
                CMDProcess = new System.Diagnostics.Process();
                CMDProcess.EnableRaisingEvents = true;
                CMDProcess.StartInfo = CMDPrcInfo;

                CMDProcess.Start();
                // ReadToEnd returns only once the child closes standard error, normally when cmd
                // exits. An exit code above zero marks the install as failed; a negative code is
                // not counted as a failure.
                string ErrorMessage = CMDProcess.StandardError.ReadToEnd();

                if (CMDProcess.ExitCode > 0)
                {
                    InstallStatus = false;
                    PostgreSQL_SilentInstallErrorMessage = "เกิดความผิดพลาดระหว่างการติดตั้งระบบจัดการฐานข้อมูล PosgreSQL" +
                        Environment.NewLine + "ไม่สามารถติดตั้งระบบจัดการฐานข้อมูล PostgreSQL ได้ !";
                }

                while (!CMDProcess.HasExited)
                {
                    System.Threading.Thread.Sleep(1000);
                }
                CMDProcess.WaitForExit();
                CMDProcess.Close();


            }
            catch
            {
                // Any exception while starting or waiting on the installer is reported the same
                // way as a failing exit code.
                InstallStatus = false;
                PostgreSQL_SilentInstallErrorMessage = "เกิดความผิดพลาดระหว่างการติดตั้งระบบจัดการฐานข้อมูล PosgreSQL" +
                    Environment.NewLine + "ไม่สามารถติดตั้งระบบจัดการฐานข้อมูล PostgreSQL ได้ !";
            }

            return InstallStatus;
        }


        /// <summary>
        /// Returns the decrypted password stored under the application's registry key. When the
        /// value is absent, it first stores the encrypted default superuser password and returns
        /// that default, so later calls find it. When the application key does not exist, it
        /// returns an empty string and writes nothing.
        /// </summary>
        public static string GetDbAccessPassword()
        {

            string OUT_DatabasePassword = string.Empty;
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, true);
            if (RegKey != null)
            {
                if (RegKey.GetValue(APP_Config.RegValueName_AccessCode) != null)
                {
                    OUT_DatabasePassword = SET_Encryption.DecryptionA(RegKey.GetValue(APP_Config.RegValueName_AccessCode).ToString(),
                        APP_Config.PgSuperPasswordEncryptKey);
                }
                else
                {
                    RegKey.SetValue(APP_Config.RegValueName_AccessCode,
                        SET_Encryption.EncryptionA(APP_Config.PgSuperPassword, APP_Config.PgSuperPasswordEncryptKey));
                    OUT_DatabasePassword = APP_Config.PgSuperPassword;
                }
            }            

            return OUT_DatabasePassword;
        }

        /// <summary>
        /// Overwrites the stored value using the same encryption key that GetDbAccessPassword
        /// decrypts with. It returns false only when the application key does not exist, because
        /// this method never creates it.
        /// </summary>
        public static bool SetDbAccessPassword(string password)
        {
            bool OUT_WriteRegistryResult = false;
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, true);
            if (RegKey != null)
            {
                RegKey.SetValue(APP_Config.RegValueName_AccessCode,
                        SET_Encryption.EncryptionA(password, APP_Config.PgSuperPasswordEncryptKey));
                OUT_WriteRegistryResult = true;
            }

            return OUT_WriteRegistryResult;
        }

        /// <summary>
        /// The Standard edition always uses localhost. Other editions read the host from the
        /// registry and store the configured internal server address there the first time the value
        /// is missing. They return an empty string when the application key is absent.
        /// </summary>
        public static string GetInternalDbHost()
        {
            string OUT_DatabaseHost = string.Empty;

            if (APP_Config.Edition == ApplicationEdition.Standard)
            {
                OUT_DatabaseHost = "localhost";
            }
            else
            {

                Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, true);
                if (RegKey != null)
                {
                    if (RegKey.GetValue(APP_Config.RegValueName_DbHost) != null)
                    {
                        OUT_DatabaseHost = RegKey.GetValue(APP_Config.RegValueName_DbHost).ToString();
                    }
                    else
                    {
                        RegKey.SetValue(APP_Config.RegValueName_DbHost, APP_Config.INTERNAL_DatabaseServerIP);
                        OUT_DatabaseHost = APP_Config.INTERNAL_DatabaseServerIP;
                    }
                }
            }
            return OUT_DatabaseHost;
        }

        /// <summary>
        /// A non-empty iService_DatabaseServerIP takes precedence over the edition- and
        /// registry-based host.
        /// </summary>
        public static string GetDbHost()
        {
            string OUT_DatabaseHost = string.Empty;
            if (APP_Config.iService_DatabaseServerIP == string.Empty)
            {
                OUT_DatabaseHost = GetInternalDbHost();
            }
            else
            {
                OUT_DatabaseHost = APP_Config.iService_DatabaseServerIP;
            }
            return OUT_DatabaseHost;
        }

        /// <summary>
        /// The Internal overloads always use GetInternalDbHost and ignore
        /// iService_DatabaseServerIP. The plain overloads go through GetDbHost.
        /// </summary>
        public static string GetInternalDataConnectionString()
        {
            return GetInternalDataConnectionString(APP_Config.PgSuperUser, GetDbAccessPassword(), APP_Config.bradeLix_dbName);
        }

        public static string GetInternalDataConnectionString(string userId, string password, string dbName)
        {
            return GetDataConnectionString(GetInternalDbHost(), userId, password, dbName);
        }

        /// <summary>
        /// Defaults to the configured superuser, the stored password and the main application
        /// database.
        /// </summary>
        public static string GetDataConnectionString()
        {
            return GetDataConnectionString(APP_Config.PgSuperUser, GetDbAccessPassword(), APP_Config.bradeLix_dbName);
        }

        public static string GetDataConnectionString(string userId, string password, string dbName)
        {

            return GetDataConnectionString(GetDbHost(), userId, password, dbName);

        }

        /// <summary>
        /// Only the PostgreSQL engine produces a string; any other engine yields an empty string.
        /// The result fixes port 5432 and pools 1 to 30 connections, with 120-second connect and
        /// command timeouts.
        /// </summary>
        public static string GetDataConnectionString(string dbHost, string userId, string password, string dbName)
        {
            string DataConnectionString = string.Empty;

            DatabaseSystemName dbEngineName = APP_Config.dbEngineName;
            switch (dbEngineName)
            {
                case DatabaseSystemName.PostgreSQL:
                    DataConnectionString = "Server=" + dbHost + ";Port=5432;User Id=" + userId + ";Password=" + password
                                            + ";Database=" + dbName + ";" +
                                            "POOLING=True;MINPOOLSIZE=1;MAXPOOLSIZE=30;Timeout=120;CommandTimeout=120;";
                    break;

                default:
                    return DataConnectionString;
            }

            return DataConnectionString;
        }

        public static DatabaseAccessResult TestApplicationDbAccess()
        {
            return TestApplicationDbAccess(APP_Config.PgSuperUser, GetDbAccessPassword(), APP_Config.bradeLix_dbName);
        }

        /// <summary>
        /// These entry points differ only in the database name they pass to the shared test.
        /// </summary>
        public static DatabaseAccessResult TestPharmaSys2DbAccess()
        {
            return TestApplicationDbAccess(APP_Config.PgSuperUser, GetDbAccessPassword(), APP_Config.pharmasys2_dbName);
        }

        public static DatabaseAccessResult TestPharmaSys3DbAccess()
        {
            return TestApplicationDbAccess(APP_Config.PgSuperUser, GetDbAccessPassword(), APP_Config.pharmasys3_dbName);
        }

        /// <summary>
        /// Success means a connection opened with the given credentials against the host chosen by
        /// GetDbHost. Any exception, such as a missing database or a wrong password, yields
        /// Unsuccess without showing a message.
        /// </summary>
        public static DatabaseAccessResult TestApplicationDbAccess(string userId, string password, string dbName)
        {
            DatabaseAccessResult out_Result = DatabaseAccessResult.Unsuccess;

            try
            {
                Npgsql.NpgsqlConnection dbConnection = new Npgsql.NpgsqlConnection(GetDataConnectionString(userId, password, dbName));
                dbConnection.Open();
                out_Result = DatabaseAccessResult.Success;
                dbConnection.Close();
            }
            catch
            {
                out_Result = DatabaseAccessResult.Unsuccess;
            }
            return out_Result;
        }

        public static DatabaseAccessResult TestSystemDbAccess()
        {
            return TestSystemDbAccess(APP_Config.PgSuperUser, GetDbAccessPassword());
        }

        public static DatabaseAccessResult TestSystemDbAccess(string userId, string password)
        {
            return TestSystemDbAccess(GetInternalDbHost(), userId, password);
        }

        public static DatabaseAccessResult TestSystemDbAccess(string dbHost, string userId, string password)
        {
            DatabaseAccessResult out_Result = DatabaseAccessResult.Unsuccess;
            
            if (APP_Config.Edition == ApplicationEdition.Client)
            {
                if (dbHost == "localhost" || dbHost == "127.0.0.1")
                    dbHost = APP_Config.INTERNAL_DatabaseServerIP;
            }

            try
            {
                Npgsql.NpgsqlConnection dbConnection = new Npgsql.NpgsqlConnection(GetDataConnectionString(dbHost, userId, password, "postgres"));
                dbConnection.Open();
                out_Result = DatabaseAccessResult.Success;
                dbConnection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                out_Result = DatabaseAccessResult.Unsuccess;
            }

            return out_Result;
        }

        public static bool DatabaseExists(string databaseName)
        {
            bool out_DatabaseExists = false;
            try
            {
                // This uses the access password stored in the registry.
                Npgsql.NpgsqlConnection dbConnection = new Npgsql.NpgsqlConnection(GetDataConnectionString(APP_Config.PgSuperUser, GetDbAccessPassword(), "postgres"));
                dbConnection.Open();
                DTO_BASE dtoBase = new DTO_BASE("pg_database");
                dtoBase.Connection = dbConnection;
                // Single quotes are doubled for the SQL literal and null becomes an empty name;
                // for example, a'b is queried as 'a''b'. A failed connection or query returns
                // false, the same as a missing database.
                System.Data.DataTable dataTable = dtoBase.GetDataTable(new string[] { "datname" },
                                                            "datname='" + (databaseName ?? string.Empty).Replace("'", "''") + "'");
                if (dataTable.Rows.Count > 0)
                    out_DatabaseExists = true;
                dbConnection.Close();
            }
            catch
            {
                // Not Implemented.
            }
            return out_DatabaseExists;
        }

        /// <summary>
        /// Encode and decode swap '\' and the token '[bs]', so 'C:\data' becomes 'C:[bs]data' and
        /// back. A path that already contains '[bs]' comes back with a backslash in its place.
        /// </summary>
        public static string DirectoryStringEncode(string directory)
        {
            return directory.Replace("\\", "[bs]");
        }

        public static string DirectoryStringDecode(string directory)
        {
            return directory.Replace("[bs]", "\\");
        }

        /// <summary>
        /// Builds the prefix, a space, the local time as 'yyyy-MM-dd HHmmss' in the configured
        /// culture, a dot and the extension. Because the time has one-second resolution, two
        /// backups in the same second get the same name.
        /// </summary>
        public static string GetNewDatabaseBackupFileName()
        {
            return APP_Config.BackupPrefixFileName_ThisVersions + " " +
                        System.DateTime.Now.ToString("yyyy-MM-dd HHmmss", APP_Config.ChristianCultureInfo) +
                        "." + APP_Config.BackupFileExtension;
        }

        
        /// <summary>
        /// Each field is cleared at the start of its own operation, so its text describes only the
        /// most recent call.
        /// </summary>
        public static string PostgreSQL_SilentInstallErrorMessage = string.Empty;
        public static string DatabaseProcessErrorMessage = string.Empty;

        /// <summary>
        /// Runs an arbitrary cmd.exe argument string through the same runner the backup tools use.
        /// </summary>
        private static bool database_process(string actionString)
        {
            return database_process("cmd.exe", actionString);
        }

        /// <summary>
        /// Wraps one argument in double quotes following the Windows command-line parsing rules,
        /// and turns null into an empty quoted argument. For example, the input a\b"c\ becomes
        /// "a\b\"c\\".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            System.Text.StringBuilder quoted = new System.Text.StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // A run of n backslashes before a quote becomes 2n+1, so the quote stays literal.
                // Before any other character the run is kept unchanged.
                quoted.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                quoted.Append(c);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so they do not escape the closing quote; C:\dir\
            // becomes "C:\dir\\".
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        /// <summary>
        /// Sets PGPASSWORD in this process's environment, which the child inherits, so the
        /// PostgreSQL tools do not prompt for a password. The variable stays set after the call
        /// returns. The program runs from the detected bin directory when the file exists there;
        /// otherwise its bare name is left for the operating system to resolve.
        /// </summary>
        private static bool database_process(string program, string arguments)
        {
            // keyword: database_backup, database_restore
                       

            bool out_result = true;
            DatabaseProcessErrorMessage = string.Empty;

            DatabaseSystemLocation databaseSystemLocation = GetDatabaseSystemLocation();


            //---------------------------------------------------------------------
            // Excuting...
            //---------------------------------------------------------------------
            try
            {
                System.Environment.SetEnvironmentVariable("PGPASSWORD", GetDbAccessPassword());

                string programPath = program;
                if (databaseSystemLocation.Found && File.Exists(Path.Combine(databaseSystemLocation.DirectoryBin, program)))
                {
                    programPath = Path.Combine(databaseSystemLocation.DirectoryBin, program);
                }

                System.Diagnostics.ProcessStartInfo CMDPrcInfo = new System.Diagnostics.ProcessStartInfo(programPath, arguments);
                CMDPrcInfo.RedirectStandardError = true;
                CMDPrcInfo.CreateNoWindow = true;
                CMDPrcInfo.UseShellExecute = false;
                CMDPrcInfo.RedirectStandardOutput = false;
                CMDPrcInfo.WorkingDirectory = databaseSystemLocation.DirectoryBin;

                System.Diagnostics.Process CMDProcess = new System.Diagnostics.Process();
                CMDProcess.EnableRaisingEvents = true;
                CMDProcess.StartInfo = CMDPrcInfo;

                CMDProcess.Start();
                // Standard error is drained before WaitForExit. Otherwise a child that writes a
                // lot of error output, such as verbose dump progress, could block on a full pipe
                // while this thread waits.
                string ErrorMessage = CMDProcess.StandardError.ReadToEnd();
                CMDProcess.WaitForExit();
                // Only an exit code above zero fails the call. The user-facing message is set only
                // when the tool wrote to standard error, so a failure with empty error output
                // leaves the message empty.
                if (CMDProcess.ExitCode > 0)
                {
                    out_result = false;
                    if (!ErrorMessage.Equals(string.Empty))
                    {
                        DatabaseProcessErrorMessage = "ไม่สามารถเชื่อมต่อฐานข้อมูลได้ !"
                                                + System.Environment.NewLine
                                                + System.Environment.NewLine
                                                + "กรุณาติดต่อ : " + APP_Config.Email_Support;
                    }
                }


                while (!CMDProcess.HasExited)
                {
                    System.Threading.Thread.Sleep(1000);
                }
                CMDProcess.WaitForExit();
                CMDProcess.Close();

            }
            catch
            {
                // Failures to start or wait on the tool, including a missing executable, are
                // reported with a generic message.
                out_result = false;
                DatabaseProcessErrorMessage = "เกิดความผิดพลาดระหว่างดำเนินการ !";                
            }
            return out_result;
            
        }

        

        /// <summary>
        /// Dumps the main application database from localhost:5432 in custom format (-Fc), with
        /// large objects (-b) and verbose progress (-v). The progress goes to standard error, which
        /// database_process drains.
        /// </summary>
        public static bool DatabaseBackup(string targetFileName)
        {
            string actionString = "-h localhost -p 5432 -U " + APP_Config.PgSuperUser
                                     + " -Fc -b -v -f " + QuoteArgument(targetFileName) + " " + APP_Config.bradeLix_dbName;
            return database_process("pg_dump.exe", actionString);                
        }       

        /// <summary>
        /// Restores into the existing application database, dropping objects before recreating them
        /// (-c). The source must be a custom-format dump like the ones DatabaseBackup writes.
        /// </summary>
        public static bool DatabaseRestore(string sourceFileName)
        {
            string actionString = "-h localhost -p 5432 -U "
                                    + APP_Config.PgSuperUser
                                    + " -d " + APP_Config.bradeLix_dbName
                                    + " -c -Fc -v " + QuoteArgument(sourceFileName);
            
            return database_process("pg_restore.exe", actionString);
        }

        /// <summary>
        /// Takes a backup to backupFileName first and restores only when that backup succeeds. A
        /// failed backup returns false without running the restore.
        /// </summary>
        public static bool DatabaseRestore(string sourceFileName, string backupFileName)
        {
            bool out_result = false;
            if (DatabaseBackup(backupFileName))
            {
                out_result = DatabaseRestore(sourceFileName);
            }
            return out_result;
        }


    }
}
