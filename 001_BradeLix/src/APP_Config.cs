using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.IO;



namespace BradeLix
{
     /// <summary>
     /// Static settings shared by the whole program: product identity, registry names, database
     /// names and credentials, message captions, decimal places and the signed-in session.
     /// </summary>
     public class APP_Config
     {

          #region Public data member

          public static String GetShortTitleBarText()
          {
               return ProductName + " " + ProductVersion;
          }

          public static String GetMediumTitleBarText()
          {
               return ProductName + " " + ProductVersion + " " + GetEditionDescription();
          }

          public static String GetFullTitleBarText()
          {
               return ProductName + " " + ProductVersion + " " + GetEditionDescription() + " - " + CompanyName;
          }

          /// <summary>
          /// A trial run reads as the trial edition, whatever edition the program is built as.
          /// </summary>
          public static String GetEditionDescription()
          {
               if (ProgramRegistryVersion == RegistryVersion.Trial) return "รุ่นทดลองใช้งาน " + TrialDaysAllow.ToString() + " วัน";
               return Edition == ApplicationEdition.Client ? "Client Edition" : "Standard Edition";
          }

          /// <summary>
          /// Widens the item barcode length range so a barcode of this length falls inside it. An
          /// empty barcode changes nothing; a range of 0 (no barcode yet) takes the length as both
          /// ends.
          /// </summary>
          public static void RetestItemBardcodeMinAndMaxLength(int barcodeLength)
          {
               if (barcodeLength <= 0) return;
               if (ItemBarcodeMinLength == 0 || barcodeLength < ItemBarcodeMinLength) ItemBarcodeMinLength = barcodeLength;
               if (barcodeLength > ItemBarcodeMaxLength) ItemBarcodeMaxLength = barcodeLength;
          }

          /// <summary>
          /// The same rule as RetestItemBardcodeMinAndMaxLength, for customer barcodes.
          /// </summary>
          public static void RetestCustomerBarcodeMinAndMaxLength(int barcodeLength)
          {
               if (barcodeLength <= 0) return;
               if (CustomerBarcodeMinLength == 0 || barcodeLength < CustomerBarcodeMinLength) CustomerBarcodeMinLength = barcodeLength;
               if (barcodeLength > CustomerBarcodeMaxLength) CustomerBarcodeMaxLength = barcodeLength;
          }

          #endregion

          #region Constructor

          public APP_Config()
          {
          }

          #endregion

          public static string CompanyName = "ห้างหุ้นส่วนจำกัด ตัวอย่าง ซอฟต์แวร์";
          public static string CompanyNameEn = "Garnovio Software Limited Partnership";
          /// <summary>
          /// Must equal sys_config 'ProductVersion' of the database; 4.1 is what the 4.0.7 to 4.1
          /// upgrade leaves (it creates sal_product_set_child_label, which this program uses).
          /// </summary>
          public static string ProductVersion = "4.1";
          public static string MainProductVersion = "4";
          public static string CopyrightYear = "2009-2015";
          public static String ProductName = "โปรแกรมบริหารร้านยา PharmaSys";
          public static String ProductTradeName = "PharmaSys";
          public static ApplicationEdition Edition = ApplicationEdition.Standard;
          /// <summary>
          /// Set by License.TestLicense: Trial or Registered once it passes, None before.
          /// </summary>
          public static RegistryVersion ProgramRegistryVersion = RegistryVersion.None;

          public static String ApplicationRegistryKey = @"Software\GardeRo\PharmaSys\";
          /// <summary>
          /// Built from Edition once, when the class is initialized; changing Edition later does
          /// not change this path.
          /// </summary>
          public static String ApplicationRegistrySubKey = @"Software\GardeRo\PharmaSys\" + Edition.ToString();
          public static String iServiceRegistrySubKey = @"Software\GardeRo\PharmaSys\iService";
          public static String ControlInstallRegistrySubKey = @"Software\GardeRo\PharmaSys\Control";
          public static String ControlInstallValueName = "Install Counter";
          public static String RegValueName_DbHost = "Host";
          public static String RegValueName_AccessCode = "Access Code";
          public static String RegValueName_ContactCode = "Contact Code";
          public static String RegValueName_KeyCode = "Key Code";
          public static String RegValueName_InstallPath = "Install Path";
          public static String RegValueName_Version = "Version";
          public static String RegValueName_ServerCode = "Server Code";
          public static String RegValueName_VerificationCode = "Verification Code";
          public static String RegValueName_ExrCode = "Exr Code";
          /// <summary>
          /// UTIL_Registry writes these two under the literal names, so they must stay equal to them.
          /// </summary>
          public static String RegValueName_LastVerifyRequest = "Last Verify Request";
          public static String RegValueName_LastVerifyRead = "Last Verify Read";

          #region Licence and trial

          public static String Key1 = "<KEY1>";
          public static String TrialKey1 = "<TRIAL_KEY1>";
          public static String TrialKey2 = "<TRIAL_KEY2>";
          public static String TrialKey3 = "<TRIAL_KEY3>";
          public static String TrialRegistryCode = "<TRIAL_REGISTRY_CODE>";
          public static String TrialVersionRegistrySubKey1 = @"Software\GardeRo\PharmaSys\Trial1";
          public static String TrialVersionRegistrySubKey2 = @"Software\GardeRo\PharmaSys\Trial2";
          public static String TrialVersionRegistrySubKey3 = @"Software\GardeRo\PharmaSys\Trial3";
          public static String TrialRegValueName1 = "Start A";
          public static String TrialRegValueName2 = "Start B";
          public static String TrialRegValueName3 = "Last Access";
          public static int TrialDaysAllow = 30;
          /// <summary>
          /// Day 0 of verification codes: a code holds its expiry as a day count from this date.
          /// </summary>
          public static DateTime LicenseVerificationBeginDate = new DateTime(2015, 1, 1);

          #endregion

          #region Web services

          /// <summary>
          /// The maker's web services (licence verification, iLink, iView). They are reached on this
          /// machine: BRADELIX_SERVICE_URL names the address, http://127.0.0.1:8765/ by default.
          /// </summary>
          public static String AppResponsePath = GetServiceUrl();
          public static String QubitServiceResponsePath = AppResponsePath;
          public static String iServiceLicenseImagePath = "license_images/";
          public static String iServiceLicenseLibraryFullPath = AppResponsePath + "library/";
          public static String iServiceLicenseImageFullPath = AppResponsePath + iServiceLicenseImagePath;
          public static String iLinkServiceName = "iLink";
          public static String iViewServiceName = "iView";
          public static IServiceLicenseInfo[] LicensesInfo = new IServiceLicenseInfo[0];
          public static IServiceLicenseInfo SelectedLicenseInfo;
          public static bool iService_IsMasterLicense = false;
          /// <summary>
          /// Set at sign-in to the database server of the selected iLink branch; empty means the
          /// database host of the edition.
          /// </summary>
          public static String iService_DatabaseServerIP = string.Empty;

          private static String GetServiceUrl()
          {
               String url = Environment.GetEnvironmentVariable("BRADELIX_SERVICE_URL");
               if (url == null || url == string.Empty) url = "http://127.0.0.1:8765/";
               return url.EndsWith("/") ? url : url + "/";
          }

          #endregion

          public static String WebSite = "www.gardero.example";
          public static String Email_Contact = "sale@gardero.example";
          public static String Email_Support = "support@gardero.example";
          public static String PhoneNumber = "08-0000-0000, 02-000-0000";

          /// <summary>
          /// Current database name. Older installs used pharmasys2, then pharmasys.
          /// </summary>
          public static String bradeLix_dbName = "bradelix";
          public static String pharmasys2_dbName = "pharmasys2";
          public static String pharmasys3_dbName = "pharmasys";
          public static String DefaultDatabaseServer = "localhost";
          /// <summary>
          /// Host written to the registry for editions whose database is not on this machine, until
          /// it is changed.
          /// </summary>
          public static String INTERNAL_DatabaseServerIP = "localhost";

          public static DatabaseSystemName dbEngineName = DatabaseSystemName.PostgreSQL;

          public static String PgServiceAccount = "postgres";
          public static String PgServicePassword = "<PG_SERVICE_PASSWORD>";

          public static String PgSuperUser = "postgres";
          // Capital letters and digits, at most 19: the registry "Access Code" keeps the password
          // through SET_Encryption.EncryptionA, which carries nothing else (nor other key characters).
          public static String PgSuperPassword = "PGSUPERPASSWORD";
          public static String PgSuperPasswordEncryptKey = "PGSUPERPASSWORDENCRYPTKEY";

          public static String BackupFileExtension = "bk";
          public static String BackupPrefixFileName_AllVersions = "pharmasys";
          public static String BackupPrefixFileName_ThisVersions = "pharmasys " + ProductVersion;
          /// <summary>
          /// The complete empty database in dbsetup\, restored when no database is found.
          /// </summary>
          public static String OriginalDatabaseBackupFileName = "bradelix_original.backup";

          /// <summary>
          /// Resolved against the working directory when the class is first used, so a later
          /// directory change has no effect on it.
          /// </summary>
          public static String Directory_PgInstaller = Directory.GetCurrentDirectory() + @"\components\postgresql-8.3.8-1\";
          public static String File_PgInstaller = "postgresql-8.3-int.msi";
          public static String Directory_ImageLogo = Directory.GetCurrentDirectory() + @"\images\logo\";
          public static String Directory_ImageProduct = Directory.GetCurrentDirectory() + @"\images\products\";
          public static String Directory_ImageCustomer = Directory.GetCurrentDirectory() + @"\images\customers\";
          public static String Directory_ImageUser = Directory.GetCurrentDirectory() + @"\images\users\";
          public static String NetworkPath_ImageLogo = "/logo/";
          public static String NetworkPath_ImageProduct = "/products/";
          public static String NetworkPath_ImageCustomer = "/customers/";
          public static String NetworkPath_ImageUser = "/users/";
          public static String ExcelImportFileName = "FlexPrice.xls";

          public static String CaptionError = "พบข้อผิดพลาด";
          public static String CaptionWarning = "คำเตือน";
          public static String CaptionApplicationExit = "ปิดโปรแกรม";
          public static String CaptionPleaseConfirm = "กรุณายืนยัน";
          public static String ApplicationExitMessage = "ต้องการปิดโปรแกรมหรือไม่ ?";
          public static String Currency = "บาท";

          #region Session

          public static String UserId = string.Empty;
          public static String AdminUserId = "admin";
          public static int ClientId = 1;
          /// <summary>
          /// Digits only: some SQL places it unquoted.
          /// </summary>
          public static String ShopId = "1";
          public static String ShopOwnerCode = "1";
          public static bool IsFirstLogIn = true;

          #endregion

          #region Numbers

          public static int CurrencyDecimal = 2;
          public static int CurrencyDecimalShow = 2;
          public static int QtyDecimal = 2;
          public static int DiscountRateDecimal = 2;
          public static int VatRateDecimal = 2;
          public static int ConvFactorDecimal = 4;
          /// <summary>
          /// VAT rate (percent) a purchase order starts from until one is stored.
          /// </summary>
          public static decimal DefaultVatRate = 7;

          /// <summary>
          /// Shortest and longest barcode in use, reset from the data; 0 while there is none.
          /// </summary>
          public static int ItemBarcodeMinLength = 0;
          public static int ItemBarcodeMaxLength = 0;
          public static int CustomerBarcodeMinLength = 0;
          public static int CustomerBarcodeMaxLength = 0;

          #endregion

          /// <summary>
          /// Date formats: yyyyMMddHHmmss written with ChristianCultureInfo reads back the same.
          /// </summary>
          public static CultureInfo ChristianCultureInfo = new CultureInfo("en-GB");
          /// <summary>
          /// th-TH, whose calendar is the Thai Buddhist one: years are written 543 ahead.
          /// </summary>
          public static CultureInfo BuddhistCultureInfo = new CultureInfo("th-TH");

          public static Color IF_TextBox_ID_Valid_BackColor = SystemColors.Window;
          public static Color IF_TextBox_ID_Valid_ForeColor = SystemColors.WindowText;
          public static Color IF_TextBox_ID_Invalid_BackColor = Color.MistyRose;
          public static Color IF_TextBox_ID_Invalid_ForeColor = Color.Red;

          #region Program item rights (sys_prog_item_auth.auth_prog_item_id)

          public static String ProgramItemAuth_ChangePriceWhileSelling = "ALLOW_CHANGE_PRICE_WHILE_SELLING";
          public static String ProgramItemAuth_DiscountWhileSelling = "ALLOW_DISCOUNT_WHILE_SELLING";
          public static String ProgramItemAuth_EditGoodsReturn = "ALLOW_EDIT_GOODS_RETURN";
          public static String ProgramItemAuth_ShowPosCost = "ALLOW_SHOW_POS_COST";
          public static String ProgramItemAuth_OpenCashDrawer = "ALLOW_OPEN_CASH_DRAWER";
          public static String ProgramItemAuth_ShowPosCustAccumAmount = "ALLOW_SHOW_POS_CUST_ACCUM_AMOUNT";
          public static String ProgramItemAuth_EditTaxInvoice = "ALLOW_EDIT_TAX_INVOICE";
          public static String ProgramItemAuth_DeleteTaxInvoice = "ALLOW_DELETE_TAX_INVOICE";
          public static String ProgramItemAuth_ShowProfitProgItem = "ALLOW_SHOW_PROFIT";

          #endregion

          #region Lists to reload when their page is next shown

          public static bool _FFS_FormItem_PBL = false;
          public static bool _PRF_Item_DMT_SourceMedType = false;
          public static bool _PRF_Item_DMT_TargeteMedType = false;
          public static bool _PRF_Item_GEN_GenNameList = false;
          public static bool _PRF_Item_MAI_ManufacImporterList = false;

          #endregion
     }
}
