/*
 * Keeps licence and trial state in values under HKEY_LOCAL_MACHINE. TestLicense fills in default
 * settings and stores an encrypted hard-disk serial as the contact code. It then accepts either
 * the trial code or a key code that decrypts back to that serial, and sets
 * APP_Config.ProgramRegistryVersion. The trial start time is stored twice, encrypted under two
 * keys in two subkeys, and the last seen time in a third. TrialVersionRecordStartTime writes
 * these, TrialVersionRecordLastDateTime moves the last time forward, and GetLeftDays compares them
 * with the allowed days. A separate counter under its own subkey is created, read and set by the
 * ControlInstallation methods.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Globalization;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using System.Security.Principal;  // Applications and code that dynamically check for and use membership in Windows groups Or a custom groups can use the classes in this namespace

namespace BradeLix
{
    public static class License
    {
        /// <summary>
        /// Returns true when any of the three trial values exists with non-empty text. The subkeys
        /// are only opened here, never created.
        /// </summary>
        public static bool IsRegistryFromTrial()
        {
            bool result = false;
            RegistryKey installKey1 = Registry.LocalMachine.OpenSubKey(APP_Config.TrialVersionRegistrySubKey1, true);
            RegistryKey installKey2 = Registry.LocalMachine.OpenSubKey(APP_Config.TrialVersionRegistrySubKey2, true);
            RegistryKey installKey3 = Registry.LocalMachine.OpenSubKey(APP_Config.TrialVersionRegistrySubKey3, true);

            if (installKey1 != null)
            {
                if (installKey1.GetValue(APP_Config.TrialRegValueName1) != null)
                {
                    if (installKey1.GetValue(APP_Config.TrialRegValueName1).ToString() != string.Empty) result = true;
                }
            }

            if (installKey2 != null)
            {
                if (installKey2.GetValue(APP_Config.TrialRegValueName2) != null)
                {
                    if (installKey2.GetValue(APP_Config.TrialRegValueName2).ToString() != string.Empty) result = true;
                }
            }

            if (installKey3 != null)
            {
                if (installKey3.GetValue(APP_Config.TrialRegValueName3) != null)
                {
                    if (installKey3.GetValue(APP_Config.TrialRegValueName3).ToString() != string.Empty) result = true;
                }
            }

            return result;
        }

        public static string GetLastDateTimeString()
        {
            string result = string.Empty;

            string encryptedLastDateTime = string.Empty;
            string resultLastDateTime = string.Empty;

            // The stored text is expected to be the 14-digit yyyyMMddHHmmss stamp written by
            // TrialVersionRecordLastDateTime.
            RegistryKey installKey3 = Registry.LocalMachine.OpenSubKey(APP_Config.TrialVersionRegistrySubKey3, true);

            if (installKey3 != null)
            {
                encryptedLastDateTime = installKey3.GetValue(APP_Config.TrialRegValueName3).ToString();
                resultLastDateTime = SET_Encryption.DecryptionA(encryptedLastDateTime, APP_Config.TrialKey3);

                // Cuts the stamp at offsets 0, 4, 6, 8, 10 and 12 into year, month, day, hour,
                // minute and second, and joins them as yyyy/MM/dd HH:mm:ss, the form parsed with
                // APP_Config.ChristianCultureInfo. Returns empty when the third subkey is missing.
                result = resultLastDateTime.Substring(0, 0 + 4) + "/" +
                                resultLastDateTime.Substring(4, 2) + "/" +
                                resultLastDateTime.Substring(6, 2) + " " +
                                resultLastDateTime.Substring(8, 2) + ":" +
                                resultLastDateTime.Substring(10, 2) + ":" +
                                resultLastDateTime.Substring(12, 2);
            }

            return result;
        }

        /// <summary>
        /// Returns the remaining trial time. It stays a zero span when either start stamp is
        /// missing, the two stamps differ, or parsing fails.
        /// </summary>
        public static TimeSpan GetLeftDays()
        {
            TimeSpan result = new TimeSpan(0);

            string encryptedDateTimeA = string.Empty;
            string encryptedDateTimeB = string.Empty;

            string resultDateTimeA = string.Empty;
            string resultDateTimeB = string.Empty;

            RegistryKey installKey1 = Registry.LocalMachine.OpenSubKey(APP_Config.TrialVersionRegistrySubKey1, true);
            RegistryKey installKey2 = Registry.LocalMachine.OpenSubKey(APP_Config.TrialVersionRegistrySubKey2, true);
            if (installKey1 != null) { encryptedDateTimeA = installKey1.GetValue(APP_Config.TrialRegValueName1).ToString(); resultDateTimeA = SET_Encryption.DecryptionA(encryptedDateTimeA, APP_Config.TrialKey1); }
            if (installKey2 != null) { encryptedDateTimeB = installKey2.GetValue(APP_Config.TrialRegValueName2).ToString(); resultDateTimeB = SET_Encryption.DecryptionA(encryptedDateTimeB, APP_Config.TrialKey2); }

            if (resultDateTimeA != string.Empty && resultDateTimeB != string.Empty)
            {
                // Both copies are written from one stamp by TrialVersionRecordStartTime, so copies
                // that differ leave the result at zero.
                if (resultDateTimeA == resultDateTimeB)
                {
                    string usedTime = resultDateTimeA.Substring(0, 0 + 4) + "/" +
                                        resultDateTimeA.Substring(4, 2) + "/" +
                                        resultDateTimeA.Substring(6, 2) + " " +
                                        resultDateTimeA.Substring(8, 2) + ":" +
                                        resultDateTimeA.Substring(10, 2) + ":" +
                                        resultDateTimeA.Substring(12, 2);

                    string lastDate = GetLastDateTimeString();

                    try
                    {
                        CultureInfo cultureInfo = APP_Config.ChristianCultureInfo;
                        DateTime dateTime_used = Convert.ToDateTime(usedTime, cultureInfo);
                        DateTime dateTime_last = Convert.ToDateTime(lastDate, cultureInfo);

                        // Using the later of the stored last time and now keeps a clock that is
                        // set back from shrinking the used span. When now is later, it is also
                        // stored as the new last time.
                        if (DateTime.Now > dateTime_last)
                        {
                            dateTime_last = DateTime.Now;
                            TrialVersionRecordLastDateTime(false);
                        }

                        TimeSpan fullSpan = new TimeSpan(APP_Config.TrialDaysAllow, 0, 0, 0);
                        TimeSpan usedSpan = dateTime_last.Subtract(dateTime_used);
                        // Example: with TrialDaysAllow of 30 and 12 days 6 hours between start and
                        // last, 17 days 18 hours remain. Past the limit the span turns negative.
                        result = fullSpan - usedSpan;
                    }
                    catch { }
                }
            }
            else
            {
            }


            return result;
        }

        /// <summary>
        /// Returns the stored contact code, which is the encrypted disk serial that TestLicense
        /// writes, or empty before it has been written. The application subkey is created if
        /// absent.
        /// </summary>
        public static string GetLicenseId()
        {
            string result = string.Empty;
            RegistryKey key = Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, true);
            if (key == null)
            {
                key = Registry.LocalMachine.CreateSubKey(APP_Config.ApplicationRegistrySubKey);
            }

            if (key.GetValue(APP_Config.RegValueName_ContactCode) != null)
            {
                result = key.GetValue(APP_Config.RegValueName_ContactCode).ToString();
            }
            return result;
        }

        /// <summary>
        /// Returns the same id passed through SET_Encryption.FormatCodeText with 4.
        /// </summary>
        public static string GetFormattedLicenseId()
        {
            string rawLicense = GetLicenseId();

            string resultLicense = SET_Encryption.FormatCodeText(rawLicense, 4);
            return resultLicense;
        }

        /// <summary>
        /// Returns true when the stored key code is valid for this machine. Besides checking, it
        /// writes the install path and fills in missing settings, so later reads of those values
        /// find them.
        /// </summary>
        public static bool TestLicense()
        {
            bool result = false;
            bool continueWork = true;

            RegistryKey key = Registry.LocalMachine.OpenSubKey(APP_Config.ApplicationRegistrySubKey, true);
            if (key == null)
            {
                key = Registry.LocalMachine.CreateSubKey(APP_Config.ApplicationRegistrySubKey);
            }

            // Records the current working directory as the install path on every call.
            key.SetValue(APP_Config.RegValueName_InstallPath, Directory.GetCurrentDirectory());

            string systemSerialNumber = SET_Encryption.TrimCodeText(SET_Encryption.GetHDDSerialNumber());

            string encryptedContactCode = string.Empty;
            string encryptedKeyCode = string.Empty;
            string decryptedKeyCode = string.Empty;

            // The access code is written only when it is missing or empty, so an existing value is
            // kept.
            if (key.GetValue(APP_Config.RegValueName_AccessCode) != null)
            {
                if (key.GetValue(APP_Config.RegValueName_AccessCode).ToString() == string.Empty)
                {
                    key.SetValue(APP_Config.RegValueName_AccessCode, SET_Encryption.EncryptionA(APP_Config.PgSuperPassword, APP_Config.PgSuperPasswordEncryptKey));
                }
            }
            else
            {
                key.SetValue(APP_Config.RegValueName_AccessCode, SET_Encryption.EncryptionA(APP_Config.PgSuperPassword, APP_Config.PgSuperPasswordEncryptKey));
            }

            if (key.GetValue(APP_Config.RegValueName_ContactCode) != null)
            {
                encryptedContactCode = key.GetValue(APP_Config.RegValueName_ContactCode).ToString();
            }


            // The contact code is always brought in line with the current disk serial, and the key
            // code below is checked against this new value.
            if (encryptedContactCode != SET_Encryption.EncryptionA(systemSerialNumber, APP_Config.Key1))
            {
                encryptedContactCode = SET_Encryption.EncryptionA(systemSerialNumber, APP_Config.Key1);
                key.SetValue(APP_Config.RegValueName_ContactCode, encryptedContactCode);
            }

            // DbHost falls back to APP_Config.INTERNAL_DatabaseServerIP when it is missing or
            // empty.
            if (key.GetValue(APP_Config.RegValueName_DbHost) != null)
            {
                if (key.GetValue(APP_Config.RegValueName_DbHost).ToString() == string.Empty)
                {
                    key.SetValue(APP_Config.RegValueName_DbHost, APP_Config.INTERNAL_DatabaseServerIP);
                }
            }
            else
            {
                key.SetValue(APP_Config.RegValueName_DbHost, APP_Config.INTERNAL_DatabaseServerIP);
            }

            // For the Standard edition, the net effect is only to make sure a ServerCode value
            // exists. An existing value is never changed.
            if (APP_Config.Edition == ApplicationEdition.Standard)
            {
                if (key.GetValue(APP_Config.RegValueName_ServerCode) != null)
                {
                    if (key.GetValue(APP_Config.RegValueName_ServerCode).ToString() == string.Empty)
                    {
                        key.SetValue(APP_Config.RegValueName_ServerCode, string.Empty);
                    }
                }
                else
                {
                    key.SetValue(APP_Config.RegValueName_ServerCode, string.Empty);
                }
            }

            if (key.GetValue(APP_Config.RegValueName_KeyCode) != null)
            {
                encryptedKeyCode = key.GetValue(APP_Config.RegValueName_KeyCode).ToString();
            }

            // With no key code the method returns false and leaves ProgramRegistryVersion
            // untouched.
            if (encryptedKeyCode == string.Empty) continueWork = false;

            if (continueWork)
            {
                // The Trial edition accepts the fixed trial code as its key code.
                if (APP_Config.Edition == ApplicationEdition.Trial &&
                    encryptedKeyCode == APP_Config.TrialRegistryCode)
                {
                    APP_Config.ProgramRegistryVersion = RegistryVersion.Trial;
                    result = true;
                }
                else
                {
                    // Two-step check: the key code is decrypted with the contact code as its key.
                    // That result is then the key that must turn the contact code back into this
                    // machine's serial.
                    decryptedKeyCode = SET_Encryption.DecryptionB(encryptedKeyCode, encryptedContactCode);
                    string systemSerialDecrypt = SET_Encryption.DecryptionA(encryptedContactCode, decryptedKeyCode);

                    if (systemSerialDecrypt == systemSerialNumber)
                    {
                        APP_Config.ProgramRegistryVersion = RegistryVersion.Registered;
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Records the trial start stamp, reusing an existing one. The first subkey's value wins,
        /// then the second's, and the current time is used only when neither holds a value.
        /// </summary>
        public static void TrialVersionRecordStartTime()
        {
            bool result = false;

            string resultDateTimeString = string.Empty;
            string encryptedDateTimeA_String = string.Empty;
            string encryptedDateTimeB_String = string.Empty;

            RegistryKey installKey1 = Registry.LocalMachine.OpenSubKey(APP_Config.TrialVersionRegistrySubKey1, true);
            RegistryKey installKey2 = Registry.LocalMachine.OpenSubKey(APP_Config.TrialVersionRegistrySubKey2, true);

            if (installKey1 != null)
            {
                if (installKey1.GetValue(APP_Config.TrialRegValueName1) != null)
                {
                    encryptedDateTimeA_String = installKey1.GetValue(APP_Config.TrialRegValueName1).ToString();
                    resultDateTimeString = SET_Encryption.DecryptionA(encryptedDateTimeA_String, APP_Config.TrialKey1);
                    result = true;
                }
            }
            else
            {
                installKey1 = Registry.LocalMachine.CreateSubKey(APP_Config.TrialVersionRegistrySubKey1);
            }

            if (installKey2 != null)
            {
                if (!result)
                {
                    if (installKey2.GetValue(APP_Config.TrialRegValueName2) != null)
                    {
                        encryptedDateTimeB_String = installKey2.GetValue(APP_Config.TrialRegValueName2).ToString();
                        resultDateTimeString = SET_Encryption.DecryptionA(encryptedDateTimeB_String, APP_Config.TrialKey2);
                        result = true;
                    }
                }
            }
            else
            {
                installKey2 = Registry.LocalMachine.CreateSubKey(APP_Config.TrialVersionRegistrySubKey2);
            }

            if (!result)
            {
                resultDateTimeString = DateTime.Now.ToString("yyyyMMddHHmmss", APP_Config.ChristianCultureInfo);
            }

            // Both copies are rewritten from the same stamp, so a copy missing from one subkey is
            // restored from the other and GetLeftDays finds them equal.
            encryptedDateTimeA_String = SET_Encryption.EncryptionA(resultDateTimeString, APP_Config.TrialKey1);
            encryptedDateTimeB_String = SET_Encryption.EncryptionA(resultDateTimeString, APP_Config.TrialKey2);

            installKey1.SetValue(APP_Config.TrialRegValueName1, encryptedDateTimeA_String);
            installKey2.SetValue(APP_Config.TrialRegValueName2, encryptedDateTimeB_String);

            // The third subkey must exist before the call below, which only opens it and writes
            // nothing if it is absent.
            RegistryKey installKey3 = Registry.LocalMachine.OpenSubKey(APP_Config.TrialVersionRegistrySubKey3, true);
            if (installKey3 == null)
            {
                installKey3 = Registry.LocalMachine.CreateSubKey(APP_Config.TrialVersionRegistrySubKey3);
            }

            // Passing false writes the current time without first reading the previous last stamp,
            // which may not exist yet.
            TrialVersionRecordLastDateTime(false);
        }

        /// <summary>
        /// The default form checks first, so the stored last time never moves backwards.
        /// </summary>
        public static bool TrialVersionRecordLastDateTime()
        {
            return TrialVersionRecordLastDateTime(true);
        }

        /// <summary>
        /// Writes the current time, encrypted under TrialKey3, as the last seen time, and returns
        /// true only when it is written. With testBeforeRecord, a stored time later than now blocks
        /// the write.
        /// </summary>
        public static bool TrialVersionRecordLastDateTime(bool testBeforeRecord)
        {
            bool result = false;
            bool continueWork = true;

            if (testBeforeRecord)
            {
                DateTime dt = Convert.ToDateTime(GetLastDateTimeString(), APP_Config.ChristianCultureInfo);
                if (dt > DateTime.Now) continueWork = false;
            }

            if (continueWork)
            {
                string resultDateTimeString = DateTime.Now.ToString("yyyyMMddHHmmss", APP_Config.ChristianCultureInfo);
                string encryptedDateTimeString = SET_Encryption.EncryptionA(resultDateTimeString, APP_Config.TrialKey3);

                RegistryKey installKey3 = Registry.LocalMachine.OpenSubKey(APP_Config.TrialVersionRegistrySubKey3, true);

                if (installKey3 != null) { installKey3.SetValue(APP_Config.TrialRegValueName3, encryptedDateTimeString); result = true; }
            }

            return result;
        }

        /// <summary>
        /// Gives the same value TestLicense stores as the contact code, computed fresh from the
        /// disk serial without touching the registry.
        /// </summary>
        public static string GetProgramRegistryNumber()
        {
            string getSystemSerial = SET_Encryption.TrimCodeText(SET_Encryption.GetHDDSerialNumber());
            string getProgramRegistryNumber = SET_Encryption.EncryptionA(getSystemSerial, APP_Config.Key1);
            return getProgramRegistryNumber;
        }

        /// <summary>
        /// Returns the registry number passed through SET_Encryption.FormatCodeText with 4.
        /// </summary>
        public static string GetFormatProgramRegistryNumber()
        {
            string getProgramRegistryNumber = GetProgramRegistryNumber();
            string getFormatProgramRegistryNumber = SET_Encryption.FormatCodeText(getProgramRegistryNumber, 4);
            return getFormatProgramRegistryNumber;
        }

        /// <summary>
        /// Makes sure the counter subkey exists. Any exception gives false.
        /// </summary>
        public static bool BuildControlInstallationRegistrySubKey()
        {
            bool result = true;

            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(APP_Config.ControlInstallRegistrySubKey, true);
                if (key == null)
                {
                    key = Registry.LocalMachine.CreateSubKey(APP_Config.ControlInstallRegistrySubKey);
                }
            }
            catch { result = false; }

            return result;
        }

        /// <summary>
        /// Seeds the counter with the string "0" only when it is absent. Returns false if the
        /// subkey is missing, so BuildControlInstallationRegistrySubKey has to run first.
        /// </summary>
        public static bool BuildControlInstallationValueName()
        {
            bool result = true;

            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(APP_Config.ControlInstallRegistrySubKey, true);
                if (key != null)
                {
                    if (key.GetValue(APP_Config.ControlInstallValueName) == null)
                    {
                        key.SetValue(APP_Config.ControlInstallValueName, "0");
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch { result = false; }

            return result;
        }

        public static int GetControlInstallationCounter()
        {
            // 999 is returned whenever the subkey or value is missing or cannot be converted to an
            // int.
            int counter = 999;

            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(APP_Config.ControlInstallRegistrySubKey, false);
                if (key != null)
                {
                    if (key.GetValue(APP_Config.ControlInstallValueName) != null)
                    {
                        // Convert.ToInt32 accepts both the string "0" seeded by
                        // BuildControlInstallationValueName and the DWord written by
                        // SetControlInstallationCounter.
                        counter = Convert.ToInt32(key.GetValue(APP_Config.ControlInstallValueName));
                    }
                }
            }
            catch { }

            return counter;
        }

        /// <summary>
        /// Stores the value as a DWord. Returns true even when the subkey is missing and nothing is
        /// written; it returns false only on an exception.
        /// </summary>
        public static bool SetControlInstallationCounter(int value)
        {
            bool result = true;

            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(APP_Config.ControlInstallRegistrySubKey, true);
                if (key != null)
                {
                    key.SetValue(APP_Config.ControlInstallValueName, value, RegistryValueKind.DWord);
                }
            }
            catch { result = false; }

            return result;
        }
    }
}
