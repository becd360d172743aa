/*
 * Reads and writes string values under two LocalMachine registry subkeys named in APP_Config: one
 * for the application and one for iService. The getters return an empty string when the key or
 * value is missing, and convert any stored value to text. The setters return false only when
 * writing throws. When the key is absent, they write nothing and still return true, because no key
 * is ever created. Verify dates are stored as eight-digit strings laid out year, month, day, and
 * are parsed back by position.
 */
namespace BradeLix
{
    using System;
    using Microsoft.Win32;

    #region << Utility : Registry >>
    /// <summary>
    /// Utility for access application registry context
    /// </summary>
    public class UTIL_Registry : UTIL_BASE
    {
        #region << Constructor >>
        public UTIL_Registry()
        {

        }
        #endregion

        #region << Registry Value Methods >>
        /// <summary>
        /// Opens the key with write access even though it only reads; GetInstallPath,
        /// GetRegistryVersion and GetIServiceStringValue open theirs read-only. The value is
        /// fetched twice, once to test for null and once to convert it.
        /// </summary>
        public static string GetRegistryStringValue(string RegistryValueName)
        {
            string registvalue = string.Empty;
            RegistryKey rgstryKey = Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, true);
            if (rgstryKey != null)
            {
                if (rgstryKey.GetValue(RegistryValueName) != null)
                {
                    registvalue = rgstryKey.GetValue(RegistryValueName).ToString();
                }
            }
            return registvalue;
        }
        
        public static string GetHost()
        {
            return GetRegistryStringValue(APP_Config.RegValueName_DbHost);
        }
        
        public static string GetServerCode()
        {
            return GetRegistryStringValue(APP_Config.RegValueName_ServerCode);
        }
        
        public static string GetKeyCode()
        {
            return GetRegistryStringValue(APP_Config.RegValueName_KeyCode);
        }
        
        public static string GetVerificationCode()
        {
            return GetRegistryStringValue(APP_Config.RegValueName_VerificationCode);
        }
        
        public static bool SetVerificationCode(string verifiedCode)
        {
            return SetApplicationRegistry(APP_Config.RegValueName_VerificationCode, verifiedCode);
        }
        
        public static string GetExrCode()
        {
            return GetRegistryStringValue(APP_Config.RegValueName_ExrCode);
        }
       
        public static bool SetExrCode(string expiredReasonCode)
        {
            return SetApplicationRegistry(APP_Config.RegValueName_ExrCode, expiredReasonCode);
        }
        
        public static string GetLastVerifyRequest()
        {
            return GetRegistryStringValue(APP_Config.RegValueName_LastVerifyRequest);
        }
        
        /// <summary>
        /// Characters 0–3 give the year, 4–5 the month and 6–7 the day. A string shorter than eight
        /// characters makes Substring throw. Non-digit text makes Convert.ToInt32 throw, and an
        /// impossible month or day makes the DateTime constructor throw. An empty value returns the
        /// fixed fallback built in the else branch.
        /// </summary>
        public static DateTime GetLastVerifyRequestDate()
        {
            DateTime dt;
            dt = new DateTime();
            string lastReqVer = GetLastVerifyRequest();
            if (lastReqVer != string.Empty)
            {
                int year = Convert.ToInt32(lastReqVer.Substring(0, 4));
                int month = Convert.ToInt32(lastReqVer.Substring(4, 2));
                int day = Convert.ToInt32(lastReqVer.Substring(6, 2));
                dt = new DateTime(year, month, day);
            }
            else
                dt = new DateTime(2000, 1, 1, 0, 0, 0);
            return dt;
        }
       
        /// <summary>
        /// Writes under the literal name "Last Verify Request", while the reader uses
        /// APP_Config.RegValueName_LastVerifyRequest. A value round-trips only while the two names
        /// are the same.
        /// </summary>
        public static bool SetLastVerifyRequestDate(DateTime lastVerifyRequestDate)
        {
            // Padding to widths 4, 2 and 2 produces the fixed eight-character layout that
            // GetLastVerifyRequestDate parses by position.
            string ds = UTIL_Data.ZeroLeadingNumber(lastVerifyRequestDate.Year, 4) + UTIL_Data.ZeroLeadingNumber(lastVerifyRequestDate.Month, 2) + UTIL_Data.ZeroLeadingNumber(lastVerifyRequestDate.Day, 2);
            return SetApplicationRegistry("Last Verify Request", ds);
        }
        
        public static string GetLastVerifyRead()
        {
            return GetRegistryStringValue(APP_Config.RegValueName_LastVerifyRead);
        }
        
        /// <summary>
        /// Uses the same parsing and fallback as GetLastVerifyRequestDate, applied to the last
        /// verify read value.
        /// </summary>
        public static DateTime GetLastVerifyReadDate()
        {
            DateTime dt;
            dt = new DateTime();
            string lastReadVer = GetLastVerifyRead();
            if (lastReadVer != string.Empty)
            {
                int year = Convert.ToInt32(lastReadVer.Substring(0, 4));
                int month = Convert.ToInt32(lastReadVer.Substring(4, 2));
                int day = Convert.ToInt32(lastReadVer.Substring(6, 2));
                dt = new DateTime(year, month, day);
            }
            else
                dt = new DateTime(2000, 1, 1, 0, 0, 0);
            return dt;
        }
        
        /// <summary>
        /// Writes under the literal name "Last Verify Read", paired with the reader's
        /// APP_Config.RegValueName_LastVerifyRead in the same way as the request date.
        /// </summary>
        public static bool SetLastVerifyReadDate(DateTime lastVerifyReadDate)
        {
            string ds = UTIL_Data.ZeroLeadingNumber(lastVerifyReadDate.Year, 4) + UTIL_Data.ZeroLeadingNumber(lastVerifyReadDate.Month, 2) + UTIL_Data.ZeroLeadingNumber(lastVerifyReadDate.Day, 2);
            return SetApplicationRegistry("Last Verify Read", ds);
        }
        
        public static string GetInstallPath()
        {
            string registValue = string.Empty;
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, false);
            // The short-circuit && skips GetValue when the key is missing, which merges the two
            // nested checks used elsewhere.
            if (regKey != null && regKey.GetValue(APP_Config.RegValueName_InstallPath) != null)
            {
                registValue = regKey.GetValue(APP_Config.RegValueName_InstallPath).ToString();
            }
            return registValue;
        }
        
        public static string GetRegistryVersion()
        {
            string registvalue = string.Empty;
            RegistryKey rgstryKey = Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, false);
            if (rgstryKey != null)
            {
                if (rgstryKey.GetValue(APP_Config.RegValueName_Version) != null)
                {
                    registvalue = rgstryKey.GetValue(APP_Config.RegValueName_Version).ToString();
                }
            }
            return registvalue;
        }
        
        /// <summary>
        /// Converts the stored version text to a number through UTIL_System.VersionStringToInteger.
        /// A missing value passes an empty string to it.
        /// </summary>
        public static int GetRegistryVersionNum()
        {
            return UTIL_System.VersionStringToInteger(GetRegistryVersion());
        }
        
        /// <summary>
        /// Any exception while opening or writing is caught and reported only as false. A missing
        /// key returns true without writing anything.
        /// </summary>
        public static bool SetApplicationRegistry(string registryValueName, string value)
        {
            bool isSuccess = true;
            try
            {
                RegistryKey rgstryKey = Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, true);
                if (rgstryKey != null)
                    rgstryKey.SetValue(registryValueName, value);
            }
            catch
            {
                isSuccess = false;
            }
            return isSuccess;
        }
        #endregion

        #region Stable method
        /// <summary>
        /// Counterparts of GetServerCode and GetHost, writing the same value names through
        /// SetApplicationRegistry.
        /// </summary>
        public static bool SetServerCode(string value)
        {
            return SetApplicationRegistry(APP_Config.RegValueName_ServerCode, value);
        }

        public static bool SetHost(string value)
        {
            return SetApplicationRegistry(APP_Config.RegValueName_DbHost, value);
        }
        #endregion

        #region Method : iService
        /// <summary>
        /// Uses the same read pattern as GetRegistryStringValue, but on the iService subkey opened
        /// read-only.
        /// </summary>
        public static string GetIServiceStringValue(string name)
        {
            string registvalue = string.Empty;
            RegistryKey rgstryKey = Registry.LocalMachine.OpenSubKey(APP_Config.iServiceRegistrySubKey, false);
            if (rgstryKey != null)
            {
                if (rgstryKey.GetValue(name) != null)
                {
                    registvalue = rgstryKey.GetValue(name).ToString();
                }
            }
            return registvalue;
        }

        /// <summary>
        /// Uses the same write-and-catch pattern as SetApplicationRegistry, on the iService subkey.
        /// It also returns true without writing when the key is missing.
        /// </summary>
        public static bool SetIServiceStringValue(string name, string value)
        {
            bool isSuccess = true;
            try
            {
                RegistryKey rgstryKey = Registry.LocalMachine.OpenSubKey(APP_Config.iServiceRegistrySubKey, true);
                if (rgstryKey != null)
                    rgstryKey.SetValue(name, value);
            }
            catch
            {
                isSuccess = false;
            }
            return isSuccess;
        }
        #endregion
    }
    #endregion
}
