/*
 * Holds the upgrade tool's settings as public static fields with initializers: product identity
 * strings, registry key paths and value names, the database name used by each schema generation,
 * PostgreSQL account names, installer locations and message box captions. Fields are initialized
 * once, in textual order, when the class's static fields are first set up, and any code may
 * overwrite them at run time. GetShortTitleBarText joins the product name and version with one
 * space.
 */
using System;
using System.Windows.Forms;
using System.IO;



namespace Database_Upgrade_to_4_0_7
{
     class APP_Config
     {

          #region Public data member

          /// <summary>
          /// Reads both fields at call time, so an overwritten ProductVersion shows up here; with
          /// the initial values the text ends in " 4.0.7".
          /// </summary>
          public static String GetShortTitleBarText()
          {
               return ProductName + " " + ProductVersion;
          }

          #endregion

          #region Constructor

          public APP_Config()
          {
          }

          #endregion

          /// <summary>
          /// MainForm converts this and the database's own version with
          /// UTIL_System.VersionStringToInteger: a number at or above this one gets only the
          /// 3.1-to-4.0 step, a lower one gets the 2.0-to-3.1 step first.
          /// </summary>
          public static string UpgradeFromVersion = "3.1";

          public static string CompanyName = "ห้างหุ้นส่วนจำกัด ตัวอย่าง ซอฟต์แวร์";
          public static string CompanyNameEn = "Garnovio Software Limited Partnership";
          /// <summary>
          /// Also the upper bound in MainForm: a database numbered below this is upgraded, one at
          /// or above it prompts the user about repeating the upgrade.
          /// </summary>
          public static string ProductVersion = "4.0.7";
          public static string CopyrightYear = "2009-2015";
          public static String ProductName = "โปรแกรมบริหารร้านยา PharmaSys";
          public static String ProductTradeName = "PharmaSys";
          public static String BackupPrefixFileName = "pharmasys";
          public static ApplicationEdition Edition = ApplicationEdition.Standard;

          public static String ApplicationRegistryKey = @"Software\GardeRo\PharmaSys\";
          /// <summary>
          /// Computed once from Edition during static initialization, so it ends with "\Standard"
          /// and assigning Edition later does not change it; UTIL_RegistryUpgrade opens this path
          /// under HKEY_LOCAL_MACHINE.
          /// </summary>
          public static String ApplicationRegistrySubKey = @"Software\GardeRo\PharmaSys\" + Edition.ToString();
          public static String RegValueName_DbHost = "Host";
          public static String RegValueName_AccessCode = "Access Code";
          public static String RegValueName_ContactCode = "Contact Code";
          public static String RegValueName_KeyCode = "Key Code";
          public static String RegValueName_InstallPath = "Install Path";
          public static String RegValueName_Version = "Version";

          public static String WebSite = "www.gardero.example";
          public static String Email_Contact = "sale@gardero.example";
          public static String Email_Support = "support@gardero.example";
          public static String PhoneNumber = "08-0000-0000, 02-000-0000";

          /// <summary>
          /// MainForm renames a database from pharmasys2_dbName to pharmasys3_dbName and then to
          /// this name; the names go unquoted into ALTER DATABASE, and being lowercase they survive
          /// PostgreSQL's folding of unquoted identifiers.
          /// </summary>
          public static String bradeLix_dbName = "bradelix";
          public static String pharmasys2_dbName = "pharmasys2";
          public static String pharmasys3_dbName = "pharmasys";
          public static String DefaultDatabaseServer = "localhost";

          public static DatabaseSystemName dbEngineName = DatabaseSystemName.PostgreSQL;

          public static String PgServiceAccount = "postgres";
          public static String PgServicePassword = "<PG_SERVICE_PASSWORD>";

          public static String PgSuperUser = "postgres";
          // Capital letters and digits, at most 19: the registry "Access Code" keeps the password
          // through SET_Encryption.EncryptionA, which carries nothing else (nor other key characters).
          public static String PgSuperPassword = "PGSUPERPASSWORD";
          public static String PgSuperPasswordEncryptKey = "PGSUPERPASSWORDENCRYPTKEY";

          public static String BackupFileExtension = "bk";

          /// <summary>
          /// Taken from the current directory when static fields are initialized, so a later
          /// directory change does not move it; the trailing backslash lets File_PgInstaller be
          /// appended directly.
          /// </summary>
          public static String Directory_PgInstaller = Directory.GetCurrentDirectory() + @"\components\postgresql-8.3.8-1\";
          public static String File_PgInstaller = "postgresql-8.3-int.msi";

          /// <summary>
          /// MainForm uses CaptionError as the title of its failure box and CaptionWarning for its
          /// notices.
          /// </summary>
          public static String CaptionError = "พบข้อผิดพลาด";
          public static String CaptionWarning = "คำเตือน";
          public static String CaptionApplicationExit = "ปิดโปรแกรม";
     }
}
