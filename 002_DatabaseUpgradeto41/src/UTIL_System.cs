/*
 * Reads and writes sys_config rows and turns version strings into integers that can be compared.
 * GetDatabaseVersionNum converts the ProductVersion value read by GetDatabaseVersion.
 * UpgradeSysConfig inserts or updates one config row. Each database method opens its own DTO_BASE
 * connection and closes it before returning.
 */
using System;
using System.Data;


namespace Database_Upgrade_to_4_1
{
    public class UTIL_System : UTIL_BASE_DB
    {
        public UTIL_System() : base() { }

        private static int string_dot_counter(string text)
        {
            int counter = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '.') { counter++; }
            }
            return counter;
        }

        /// <summary>
        /// Adds a ".0" part before the first '-' ("4.1-r3" becomes "4.1.0-r3"), or at the end if
        /// there is none ("4.1" becomes "4.1.0").
        /// </summary>
        private static string insert_zero_last_sub_version(string versionString)
        {
            string s = string.Empty; bool inserted = false;
            for (int i = 0; i < versionString.Length; i++)
            {
                if (versionString[i] == '-')
                {
                    s = versionString.Substring(0, i); s += ".0";
                    s += versionString.Substring(i, versionString.Length - i);
                    inserted = true;
                    break;
                }
            }
            if (!inserted) { s = versionString; s += ".0"; }
            return s;
        }

        public static int VersionStringToInteger(string versionString)
        {
            int i = 0;
            string s = string.Empty;

            if (versionString != string.Empty)
            {
                if (string_dot_counter(versionString) < 2) { versionString = insert_zero_last_sub_version(versionString); }
                versionString = versionString.Replace("-r", ".");

                string[] subVersions = versionString.Split('.');
                for (int j = 0; j < subVersions.Length; j++)
                {
                    int n = Convert.ToInt32(subVersions[j]);    
                    s += UTIL_Data.ZeroLeadingNumber(n, 2);
                }
                // A three-part version gets a zero fourth group, so "4.1.2" gives 4010200, which
                // sorts below 4010201 for "4.1.2-r1".
                if (subVersions.Length < 4) { s += "00"; }

                if (s != string.Empty) { i = Convert.ToInt32(s); }
            }

            if (s != string.Empty) { i = Convert.ToInt32(s); }

            return i;
        }

        /// <summary>
        /// Returns an empty string when no ProductVersion row exists; this read never calls
        /// SetTransaction.
        /// </summary>
        public string GetDatabaseVersion()
        {
            string s = string.Empty;

            DTO_BASE dtoSysConfig = new DTO_BASE("sys_config");
            dtoSysConfig.SetConnection();

            string[] fields = { "*" };
            string whereClause = "cnf_id='ProductVersion'";
            DataTable dt = dtoSysConfig.GetDataTable(fields, whereClause);
            if (dt.Rows.Count > 0) { s = dt.Rows[0]["cnf_value"].ToString(); }

            dtoSysConfig.CloseConnection();

            return s;
        }

        public int GetDatabaseVersionNum()
        {
            return VersionStringToInteger(GetDatabaseVersion());
        }

        /// <summary>
        /// Returns false if any step throws, and the connection is closed either way because the
        /// catch swallows the exception. With replaceIfExists false, an existing row is left
        /// unchanged and the result is true.
        /// </summary>
        public bool UpgradeSysConfig(string configId, string configDataType, string value, bool replaceIfExists)
        {
            bool result = true;

            DTO_BASE dtoSysConfig = new DTO_BASE("sys_config");
            dtoSysConfig.SetConnection();
            if (useTransaction) { dtoSysConfig.SetTransaction(Transaction); }

            try
            {
                // Single quotes are doubled because the id is placed inside the where-clause text,
                // and a null id is matched as empty.
                string safeConfigId = (configId ?? string.Empty).Replace("'", "''");
                string[] fields = { "*" };
                string whereClause = "cnf_id='" + safeConfigId + "'";
                DataTable dt = dtoSysConfig.GetDataTable(fields, whereClause);
                if (dt.Rows.Count > 0)
                {
                    // Values are compared as strings and only changed columns are set, so an
                    // identical row causes no write.
                    if (replaceIfExists && ((dt.Rows[0]["cnf_data_type"].ToString() != configDataType) || (dt.Rows[0]["cnf_value"].ToString() != value)))
                    {
                        if (dt.Rows[0]["cnf_data_type"].ToString() != configDataType) { dtoSysConfig.SetValue("cnf_data_type", configDataType); }
                        if (dt.Rows[0]["cnf_value"].ToString() != value) { dtoSysConfig.SetValue("cnf_value", value); }
                        dtoSysConfig.Update("cnf_id='" + safeConfigId + "'");
                    }
                }
                else
                {
                    dtoSysConfig.SetValue("cnf_id", configId);
                    dtoSysConfig.SetValue("cnf_data_type", configDataType);
                    dtoSysConfig.SetValue("cnf_value", value);
                    dtoSysConfig.Insert();
                }
            }
            catch 
            {
                result = false;
            }

            dtoSysConfig.CloseConnection();

            return result;
        }
    }
}
