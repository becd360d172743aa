/*
 * Seeds and reads application settings kept as one row per key in the sys_config table, and looks
 * up generic names in inv_gen_name. At startup, the Standard edition writes a default for each
 * setting key that has no row yet. The typed getters and setters all go through one private read
 * and one private write. These turn every value into a string and store it with a data type tag,
 * and the getters convert it back. The generic-name class builds its conditions by joining values
 * into SQL text, the same way the settings class does.
 */
using System;
using System.IO;
using System.Data;
using System.Globalization;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Each setting is one row with cnf_id as the key, cnf_value as the text value and
    /// cnf_data_type as a tag ("string", "int", "decimal" or "boolean"). The getters never read
    /// that tag back.
    /// </summary>
    public class DTO_Sys_Config : DTO_BASE
    {
        /// <summary>
        /// Setting TableName points the base-class calls used below (GetDataTable, Update, Insert)
        /// at sys_config.
        /// </summary>
        public DTO_Sys_Config()
        {
            TableName = "sys_config";
        }

        /// <summary>
        /// Does nothing unless the edition is Standard. Most keys are written only when their row
        /// is missing, so running this again keeps values a user has changed. The two backup
        /// directory keys are the exception: they are also rewritten when checking the stored path
        /// throws.
        /// </summary>
        public void SystemConfigStartup()
        {
            if (APP_Config.Edition == ApplicationEdition.Standard)
            {
                if (!SystemConfigIsExists(sysConfigId_sensorLastRebuildDate))
                {
                    // Seeds the last rebuild date as the day before today, as a dd/MM/yyyy string.
                    DateTime yesterDay = DateTime.Today.Subtract(new TimeSpan(1, 0, 0, 0));
                    SetSystemConfig(sysConfigId_sensorLastRebuildDate, yesterDay.ToString("dd/MM/yyyy", new CultureInfo("en-GB")));
                }

                if (!SystemConfigIsExists(sysConfigId_detectZeroReorderpoint))
                {
                    SetSystemConfig(sysConfigId_detectZeroReorderpoint, false);
                }

                if (!SystemConfigIsExists(sysConfigId_expiredAlertDays))
                {
                    SetSystemConfig(sysConfigId_expiredAlertDays, 60);
                }

                if (!SystemConfigIsExists(sysConfigId_purchaseOrderVatRate))
                {
                    // Convert.ToString inside set_system_config formats 7.00m with the current
                    // culture. GetSystemConfigDecimal parses it back with the current culture too.
                    SetSystemConfig(sysConfigId_purchaseOrderVatRate, 7.00m);
                }

                if (!SystemConfigIsExists(sysConfigId_receiveLocation))
                {
                    // The location lookup uses this object's connection and, when a transaction is
                    // in use, the same transaction, so it runs inside the same unit of work as
                    // these writes.
                    DTO_Location loc = new DTO_Location();
                    loc.Connection = Connection;
                    if (useTransaction) loc.SetTransaction(Transaction);

                    SetSystemConfig(sysConfigId_receiveLocation, loc.GetFirstActiveLocationId());
                }

                if (!SystemConfigIsExists(sysConfigId_receiveIntoItemLocation))
                {
                    SetSystemConfig(sysConfigId_receiveIntoItemLocation, false);
                }

                // Stays false only when a stored directory exists in the table and building and
                // checking its DirectoryInfo throws nothing. A missing key or an exception sets it
                // to true.
                bool resetBackupDirectory = false;
                if (SystemConfigIsExists(sysConfigId_backupDirectory))
                {
                    string backupDir = string.Empty;
                    // Stored paths are kept in encoded form, so they are decoded before use. The
                    // default written below goes through DirectoryStringEncode for the same
                    // reason.
                    backupDir = UTIL_Database.DirectoryStringDecode(GetSystemConfigString(sysConfigId_backupDirectory));
                    try
                    {
                        var di = new DirectoryInfo(backupDir);
                        if (!di.Exists)
                        {
                        }
                    }
                    catch
                    {
                        resetBackupDirectory = true;
                    }
                }
                else
                {
                    resetBackupDirectory = true;
                }

                if (resetBackupDirectory)
                {
                    // The default is a "backup" folder under the process's current working
                    // directory, which depends on where the program was started.
                    string backupDir = System.IO.Directory.GetCurrentDirectory() + "\\backup";
                    backupDir = UTIL_Database.DirectoryStringEncode(backupDir);
                    SetSystemConfig(sysConfigId_backupDirectory, backupDir);
                }

                if (!SystemConfigIsExists(sysConfigId_autoBackup))
                {
                    SetSystemConfig(sysConfigId_autoBackup, true);
                }

                if (!SystemConfigIsExists(sysConfigId_autoBackupWhenExit))
                {
                    SetSystemConfig(sysConfigId_autoBackupWhenExit, true);
                }

                if (!SystemConfigIsExists(sysConfigId_autoBackupHours))
                {
                    SetSystemConfig(sysConfigId_autoBackupHours, 2);
                }

                if (!SystemConfigIsExists(sysConfigId_autoBackupDays))
                {
                    SetSystemConfig(sysConfigId_autoBackupDays, 0);
                }

                if (!SystemConfigIsExists(sysConfigId_autoBackupWeeks))
                {
                    SetSystemConfig(sysConfigId_autoBackupWeeks, 0);
                }

                if (!SystemConfigIsExists(sysConfigId_autoBackupStartDateTime))
                {
                    DateTime aDate = DateTime.Today;
                    aDate = aDate.Date;
                    // The first scheduled backup defaults to today at 12:00:00, written as a
                    // dd/MM/yyyy en-GB date followed by the time.
                    string aDateTime = aDate.ToString("dd/MM/yyyy", new CultureInfo("en-GB")) + " 12:00:00";
                    SetSystemConfig(sysConfigId_autoBackupStartDateTime, aDateTime);
                }

                bool resetAutoBackupDirectory = false;
                if (SystemConfigIsExists(sysConfigId_autoBackupDirectory))
                {
                    string autoBackupDir = string.Empty;
                    autoBackupDir = UTIL_Database.DirectoryStringDecode(GetSystemConfigString(sysConfigId_autoBackupDirectory));
                    // This DirectoryInfo is built before the try, so only an exception from
                    // reading Exists sets the reset flag. An exception from the constructor leaves
                    // the method.
                    var autoBackupDirectori = new DirectoryInfo(autoBackupDir);
                    try
                    {
                        if (!autoBackupDirectori.Exists)
                        {
                        }
                    }
                    catch
                    {
                        resetAutoBackupDirectory = true;
                    }
                }
                else
                {
                    resetAutoBackupDirectory = true;
                }

                if (resetAutoBackupDirectory)
                {
                    string backupDir = System.IO.Directory.GetCurrentDirectory() + "\\backup";
                    backupDir = UTIL_Database.DirectoryStringEncode(backupDir);
                    SetSystemConfig(sysConfigId_autoBackupDirectory, backupDir);
                }

                if (!SystemConfigIsExists(sysConfigId_autoBackupLastBackup))
                {
                    // An empty string is stored, so GetSystemConfigString returns "" for this key
                    // until a backup writes a real value.
                    SetSystemConfig(sysConfigId_autoBackupLastBackup, "");
                }

                if (!SystemConfigIsExists(sysConfigId_autoCleanType))
                {
                    SetSystemConfig(sysConfigId_autoCleanType, 1);
                }

                if (!SystemConfigIsExists(sysConfigId_autoCleanDays))
                {
                    SetSystemConfig(sysConfigId_autoCleanDays, 7);
                }

                if (!SystemConfigIsExists(sysConfigId_autoCleanCapacity))
                {
                    SetSystemConfig(sysConfigId_autoCleanCapacity, 128);
                }

                if (!SystemConfigIsExists(sysConfigId_autoCleanCapacityUnit))
                {
                    SetSystemConfig(sysConfigId_autoCleanCapacityUnit, "Mb");
                }

                if (!SystemConfigIsExists(sysConfigId_autoCleanKeepSomeFiles))
                {
                    SetSystemConfig(sysConfigId_autoCleanKeepSomeFiles, true);
                }

                if (!SystemConfigIsExists(sysConfigId_autoCleanKeepMinFilesNumber))
                {
                    SetSystemConfig(sysConfigId_autoCleanKeepMinFilesNumber, 3);
                }

                if (!SystemConfigIsExists(sysConfigId_autoBackupStatus))
                {
                    // Stores the enum member's name as text, for example "Success".
                    SetSystemConfig(sysConfigId_autoBackupStatus, AutoBackupStatus.Success.ToString());
                }

                if (!SystemConfigIsExists(sysConfigId_expireDateEra))
                {
                    SetSystemConfig(sysConfigId_expireDateEra, "AD");
                }

                if (!SystemConfigIsExists(sysConfigId_networkAddressClassC))
                {
                    SetSystemConfig(sysConfigId_networkAddressClassC, "192.168.1.0");
                    // The same address is handed to UTIL_Network.SetPostgresqlTrust, but only on
                    // the run that first creates this key. A later run with the key present skips
                    // this call.
                    UTIL_Network.SetPostgresqlTrust("192.168.1.0");
                }

                if (!SystemConfigIsExists(sysConfigId_selectSaleLocationMethod))
                {
                    SetSystemConfig(sysConfigId_selectSaleLocationMethod, "AutoSelect");
                }

                if (!SystemConfigIsExists(sysConfigId_salePostBeforePrintReceipt))
                {
                    SetSystemConfig(sysConfigId_salePostBeforePrintReceipt, true);
                }

                if (!SystemConfigIsExists(sysConfigId_warnWhenLossSale))
                {
                    SetSystemConfig(sysConfigId_warnWhenLossSale, true);
                }

                if (!SystemConfigIsExists(sysConfigId_warnWhenSaleExpiredLot))
                {
                    SetSystemConfig(sysConfigId_warnWhenSaleExpiredLot, "W");
                }

                if (!SystemConfigIsExists(sysConfigId_taxInvoiceUserDefinedTitle))
                {
                    SetSystemConfig(sysConfigId_taxInvoiceUserDefinedTitle, "ใบส่งสินค้า/ใบกำกับภาษี");
                }
            }
        }

        #region System Configuration id defines

        /// <summary>
        /// These strings are the cnf_id values used as row keys. SystemConfigStartup seeds every
        /// one of them except sysConfigId_serverLicenseId.
        /// </summary>
        public static string sysConfigId_serverLicenseId = "acServerLicenseId";
        public static string sysConfigId_sensorLastRebuildDate = "acSensorLastRebuildDate";
        public static string sysConfigId_detectZeroReorderpoint = "acDetectZeroReorderpoint";
        public static string sysConfigId_expiredAlertDays = "acExpiredAlertDays";
        public static string sysConfigId_purchaseOrderVatRate = "acPurchaseOrderVatRate";
        public static string sysConfigId_receiveLocation = "acReceiveLocation";
        public static string sysConfigId_receiveIntoItemLocation = "acReceiveIntoItemLocation";

        public static string sysConfigId_backupDirectory = "acBackupDirectory";

        public static string sysConfigId_autoBackup = "acAutoBackup";
        public static string sysConfigId_autoBackupWhenExit = "acAutoBackupWhenExit";
        public static string sysConfigId_autoBackupHours = "acAutoBackupHours";
        public static string sysConfigId_autoBackupDays = "acAutoBackupDays";
        public static string sysConfigId_autoBackupWeeks = "acAutoBackupWeeks";
        public static string sysConfigId_autoBackupStartDateTime = "acAutoBackupStartDateTime";
        public static string sysConfigId_autoBackupDirectory = "acAutoBackupDirectory";
        public static string sysConfigId_autoBackupLastBackup = "acAutoBackupLastBackup";
        public static string sysConfigId_autoBackupStatus = "acAutoBackupStatus";

        public static string sysConfigId_autoCleanType = "acAutoCleanType";
        public static string sysConfigId_autoCleanDays = "acAutoCleanDays";
        public static string sysConfigId_autoCleanCapacity = "acAutoCleanCapacity";
        public static string sysConfigId_autoCleanCapacityUnit = "acAutoCleanCapacityUnit";
        public static string sysConfigId_autoCleanKeepSomeFiles = "acAutoCleanKeepSomeFiles";
        public static string sysConfigId_autoCleanKeepMinFilesNumber = "acAutoCleanKeepMinFilesNumber";

        public static string sysConfigId_expireDateEra = "acExpireDateEra";
        public static string sysConfigId_networkAddressClassC = "acNetworkAddressClassC";

        public static string sysConfigId_selectSaleLocationMethod = "acSelectSaleLocationMethod";
        public static string sysConfigId_salePostBeforePrintReceipt = "acSalePostBeforePrintReceipt";
        public static string sysConfigId_warnWhenLossSale = "acWarnWhenLossSale";
        public static string sysConfigId_warnWhenSaleExpiredLot = "acWarnWhenSaleExpiredLot";
        public static string sysConfigId_taxInvoiceUserDefinedTitle = "acTaxInvoiceUserDefinedTitle";
        #endregion

        /// <summary>
        /// Doubles each single quote so a value can be placed between quotes in a condition:
        /// O'Brien becomes O''Brien. Null becomes an empty string.
        /// </summary>
        private static string sql_quote(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns cnf_value of the first row returned for the key, or an empty string when there
        /// is none. cnf_data_type is selected but not used.
        /// </summary>
        private string get_system_config(string configId)
        {
            string ret = string.Empty;

            string[] selData = new string[]
                {
                    "cnf_data_type",
                    "cnf_value"
                };

            DataTable dt = GetDataTable(selData, "cnf_id='" + sql_quote(configId) + "'");

            if (dt.Rows.Count > 0)
            {
                ret = dt.Rows[0]["cnf_value"].ToString();
            }

            return ret;
        }

        /// <summary>
        /// Only checks whether a row is returned. A row whose value is empty still counts as
        /// existing.
        /// </summary>
        public bool SystemConfigIsExists(string configId)
        {
            bool ret = false;

            string[] selData = new string[]
                {
                    "cnf_id"
                };

            DataTable dt = GetDataTable(selData, "cnf_id='" + sql_quote(configId) + "'");

            if (dt.Rows.Count > 0)
            {
                ret = true;
            }

            return ret;
        }

        public string GetSystemConfigString(string configId)
        {
            return Convert.ToString(get_system_config(configId));
        }

        /// <summary>
        /// A missing key yields "". Convert.ToInt32("") throws FormatException, so this getter, and
        /// the decimal and double ones below, need the key to exist with numeric text.
        /// </summary>
        public int GetSystemConfigInt32(string configId)
        {
            return Convert.ToInt32(get_system_config(configId));
        }

        public decimal GetSystemConfigDecimal(string configId)
        {
            return Convert.ToDecimal(get_system_config(configId));
        }

        public double GetSystemConfigDouble(string configId)
        {
            return Convert.ToDouble(get_system_config(configId));
        }

        /// <summary>
        /// The match ignores case: "yes", "Yes" and "TRUE" give true. Anything else, including a
        /// missing key or "1", gives false.
        /// </summary>
        public bool GetSystemConfigBoolean(string configId)
        {
            bool ret = false;
            string temp = Convert.ToString(get_system_config(configId)).ToUpper();

            if (temp == "YES" || temp == "TRUE") ret = true;

            return ret;
        }

        /// <summary>
        /// Makes one query to choose between update and insert, then sets the pending values: the
        /// data type and value on both paths, and cnf_id only when inserting. Returns true only
        /// when the base call reports more than zero rows affected.
        /// </summary>
        private bool set_system_config(string configId, object value, string dataType)
        {
            bool ret = false;

            string[] selData = new string[]
                {
                    "cnf_id"
                };

            DataTable dt = GetDataTable(selData, "cnf_id='" + sql_quote(configId) + "'");

            ClearValues();
            SetValue("cnf_data_type", dataType);
            SetValue("cnf_value", Convert.ToString(value));

            if (dt.Rows.Count > 0)
            {
                if (Update("cnf_id='" + sql_quote(configId) + "'") > 0)
                    ret = true;
            }
            else
            {
                SetValue("cnf_id", configId);
                if (Insert() > 0)
                    ret = true;
            }

            return ret;
        }

        public bool SetSystemConfig(string configId, string value)
        {
            return set_system_config(configId, value, "string");
        }

        public bool SetSystemConfig(string configId, int value)
        {
            return set_system_config(configId, value, "int");
        }

        public bool SetSystemConfig(string configId, decimal value)
        {
            return set_system_config(configId, value, "decimal");
        }

        public bool SetSystemConfig(string configId, bool value)
        {
            // Booleans are stored as "YES" or "NO". GetSystemConfigBoolean accepts these along
            // with "TRUE".
            return set_system_config(configId, value ? "YES" : "NO", "boolean");
        }

        /// <summary>
        /// Only a stored value equal to "UseDefaultSaleLoc", ignoring case, selects
        /// UseDefaultSaleLoc. The seeded "AutoSelect", any other text and a missing key all give
        /// AutoSelect.
        /// </summary>
        public SelectSaleLocationMethod GetSelectSaleLocationMethod()
        {
            SelectSaleLocationMethod ret = SelectSaleLocationMethod.AutoSelect;

            if ((GetSystemConfigString(sysConfigId_selectSaleLocationMethod).ToUpper() == "USEDEFAULTSALELOC"))
                ret = SelectSaleLocationMethod.UseDefaultSaleLoc;

            return ret;
        }
    }

    /// <summary>
    /// Looks up, checks and deletes rows of inv_gen_name by numeric id or by name.
    /// </summary>
    public class DTO_GenName : DTO_BASE
    {
        public DTO_GenName()
        {
            TableName = "inv_gen_name";
            // generic_name_id is named as the serial field. Insert is not passed an id here.
            SerialFieldName = "generic_name_id";
        }

        private static string sql_quote(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        public bool GenericNameIdExists(int genericNameId)
        {
            return IsRowExists("generic_name_id=" + genericNameId);
        }

        /// <summary>
        /// Both sides are trimmed and upper-cased, so "  paracetamol" matches a stored
        /// "Paracetamol". A null name throws at ToUpper before sql_quote is reached.
        /// </summary>
        public bool GenericNameExists(string genericName)
        {
            return IsRowExists("trim(upper(generic_name))='" + sql_quote(genericName.ToUpper().Trim()) + "'");
        }

        public string GetGenericName(int genericNameId)
        {
            return get_field_value_string("generic_name", "generic_name_id", genericNameId);
        }

        /// <summary>
        /// Matches the same way as GenericNameExists, ignoring case and surrounding spaces, and
        /// returns the id of the first row. Returns 0 when no row matches.
        /// </summary>
        public int GetGenericNameId(string genericName)
        {
            int ret = 0;

            string[] selData = new string[]
                {
                    "generic_name_id"
                };

            DataTable dt = GetDataTable(selData, "upper(trim(generic_name))='" + sql_quote(genericName.Trim().ToUpper()) + "'");

            if (dt.Rows.Count > 0)
            {
                ret = UTIL_Data.ToInt32(dt.Rows[0]["generic_name_id"]);
            }

            return ret;
        }

        /// <summary>
        /// Active means is_suppress is false. A missing id gives false, and a DBNull is_suppress
        /// makes Convert.ToBoolean throw InvalidCastException.
        /// </summary>
        public bool IsActive(int genericNameId)
        {
            bool ret = false;

            string[] selData = new string[]
                {
                    "is_suppress"
                };

            DataTable dt = GetDataTable(selData, "generic_name_id=" + genericNameId);

            if (dt.Rows.Count > 0)
            {
                ret = !Convert.ToBoolean(dt.Rows[0]["is_suppress"]);
            }

            return ret;
        }

        /// <summary>
        /// The string argument calls the condition-based Delete overload, not this one. The result
        /// is false only when that call throws, so an id with no row still returns true.
        /// </summary>
        public bool Delete(int genericNameId)
        {
            bool ret = true;

            try
            {
                Delete("generic_name_id=" + genericNameId);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }


    }
}
