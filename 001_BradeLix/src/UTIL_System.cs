/*
 * Converts version strings such as "1.2-r3" into integers that can be compared, reads and upserts
 * rows in the sys_config table, and runs a database vacuum. Each database method opens and closes
 * its own DTO_BASE connection instead of using the inherited Connection. GetDatabaseVersionNum
 * chains the read and the conversion, yielding 0 when no 'ProductVersion' row exists.
 */
using System;
using Npgsql;
using System.Data;
using System.Windows.Forms;

namespace BradeLix
{
    public class UTIL_System : UTIL_BASE_DB
    {
        #region Constructors
        public UTIL_System() {
        }
        #endregion


        #region Private Static Methods
        /// <summary>
        /// Counts '.' characters; VersionStringToInteger uses this to spot two-part versions.
        /// </summary>
        private static int string_dot_counter(string text) {
            int dotCounter = 0;
            for (int i = 0; i < text.Length; i++) {
                if (text[i] == '.') dotCounter++;
            }
            return dotCounter;
        }   // end function

        /// <summary>
        /// Inserts ".0" before the first '-', or appends it when there is none. "1.2-r3" becomes
        /// "1.2.0-r3", and "1.2" becomes "1.2.0".
        /// </summary>
        private static string insert_zero_last_sub_version(string versionString) {
            string text = String.Empty;
            bool insertZeroSucceeded = false;
            for (int i = 0; i < versionString.Length; i++) {
                if (versionString[i] == '-') {
                    text = versionString.Substring(0, i);
                    text += ".0";
                    text += versionString.Substring(i, versionString.Length - i);
                    insertZeroSucceeded = true;
                    break;
                }
            }
            if (!insertZeroSucceeded) {
                text = versionString;
                text += ".0";
            }
            return text;
        }   // end function
        #endregion


        #region Public Static Methods
        public static int VersionStringToInteger(string versionString) {
            int result = 0;
            string versionDigits = String.Empty;
            if (versionString != String.Empty) {
                if (string_dot_counter(versionString) < 2) {
                    versionString = insert_zero_last_sub_version(versionString);
                }
                // The revision marker becomes the fourth dotted part, so "-r3" turns into ".3".
                versionString = versionString.Replace("-r", ".");
                char[] separators = { '.' };
                string[] versionParts = versionString.Split(separators);
                for (int i = 0; i < versionParts.Length; i++) {
                    // Convert.ToInt32 throws FormatException on a non-numeric part, and nothing
                    // here catches it.
                    int partNumber = Convert.ToInt32(versionParts[i]);
                    versionDigits += UTIL_Data.ZeroLeadingNumber(partNumber, 2);
                }
                // Three-part versions get "00" for the missing fourth group, so they have as many
                // digit groups as four-part ones.
                if (versionParts.Length < 4) {
                    versionDigits += "00";
                }
                if (versionDigits != String.Empty)
                    result = Convert.ToInt32(versionDigits);
            }
            if (versionDigits != String.Empty)
                result = Convert.ToInt32(versionDigits);
            return result;
        }   // end function
        #endregion


        #region Public Methods
        /// <summary>
        /// Returns an empty string when no 'ProductVersion' row exists.
        /// </summary>
        public string GetDatabaseVersion() {
            string result = String.Empty;
            DTO_BASE sysConfig = new DTO_BASE("sys_config");

            sysConfig.Connection = NewDbConnection();
            sysConfig.dbOpen();

            string[] columnNameArray = { "*" };
            string sqlCondition = @"cnf_id='ProductVersion'";
            DataTable dt = sysConfig.GetDataTable(columnNameArray, sqlCondition);
            if (dt.Rows.Count > 0) {
                result = dt.Rows[0]["cnf_value"].ToString();
            }

            sysConfig.dbClose();
            return result;
        }   // end function

        public int GetDatabaseVersionNum() {
            return VersionStringToInteger(GetDatabaseVersion());
        }   // end function

        /// <summary>
        /// Inserts the setting when its id is absent. When it exists, it is updated only if
        /// replaceIfExists is true and the stored type or value differs; otherwise it is left as is
        /// and true is returned. Any exception returns false, and the connection is closed either
        /// way.
        /// </summary>
        public bool UpgradeSysConfig(string configId, string configDataType, string value, bool replaceIfExists) {
            bool result = true;
            DTO_BASE sysConfig = new DTO_BASE("sys_config");
            sysConfig.Connection = NewDbConnection();
            sysConfig.dbOpen();
            try {
                // Single quotes are doubled so the id can sit inside the quoted SQL literal of the
                // condition.
                string safeConfigId = (configId ?? String.Empty).Replace("'", "''");
                string[] columnNameArray = { "*" };
                string sqlCondition = @"cnf_id='" + safeConfigId + "'";
                DataTable dt = sysConfig.GetDataTable(columnNameArray, sqlCondition);
                if (dt.Rows.Count > 0) {
                    if (replaceIfExists && ((dt.Rows[0]["cnf_data_type"].ToString() != configDataType) || (dt.Rows[0]["cnf_value"].ToString() != value))) {
                        if (dt.Rows[0]["cnf_data_type"].ToString() != value)
                            sysConfig.SetValue("cnf_data_type", configDataType);
                        if (dt.Rows[0]["cnf_value"].ToString() != value)
                            sysConfig.SetValue("cnf_value", value);
                        sysConfig.Update("cnf_id='" + safeConfigId + "'");
                    }
                }
                else {
                    sysConfig.SetValue("cnf_id", configId);
                    sysConfig.SetValue("cnf_data_type", configDataType);
                    sysConfig.SetValue("cnf_value", value);
                    sysConfig.Insert();
                }

            }
            catch {
                result = false;
            }
            sysConfig.dbClose();
            return result;
        }   // end function

        /// <summary>
        /// VACUUM FULL rewrites tables under exclusive locks and, in PostgreSQL, cannot run inside
        /// a transaction block; it runs here on a fresh connection with no transaction set. Returns
        /// false when Execute reports failure.
        /// </summary>
        public bool DatabaseVacuum() {
            bool result = true;

            DTO_BASE dto = new DTO_BASE();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string sqlVaccum = "VACUUM FULL ANALYZE;";
            if (!dto.Execute(sqlVaccum))
                result = false;
            dto.dbClose();

            return result;
        }   // end function

        #endregion
    }
}
