/*
 * Creates and reads license verification codes that store an expiry as a day count from a
 * configured begin date. MakeVerificationCode turns days from today into that count and passes it
 * with the license id to SET_Encryption; ExtractVerificationCode reverses this and works out the
 * days left from today. The formatters add hyphens every four characters.
 */
using System;
using Npgsql;

namespace BradeLix
{
    internal class UTIL_VerifyLicense : UTIL_BASE_DB
    {
        public UTIL_VerifyLicense()
        {
        }

        public static string MakeVerificationCode(string licenseId, double authorizeDays)
        {
            string verificationCode = string.Empty;
            // An empty id or negative days returns an empty string.
            if (licenseId != string.Empty && authorizeDays >= 0)
            {
                DateTime endDate = DateTime.Today.AddDays(authorizeDays);
                TimeSpan difference = endDate - APP_Config.LicenseVerificationBeginDate;
                // If the begin date was 100 days ago and authorizeDays is 30, numOfDays is 130.
                int numOfDays = difference.Days;
                verificationCode = SET_Encryption.MakeVerificationCode(licenseId, numOfDays);
            }

            return verificationCode;
        }

        public static string SetFormatToVerificationCode(string verificationCode)
        {
            // Inserting from the highest index down keeps earlier positions valid; 32 characters
            // become eight groups of four.
            verificationCode = verificationCode.Insert(28, "-");
            verificationCode = verificationCode.Insert(24, "-");
            verificationCode = verificationCode.Insert(20, "-");
            verificationCode = verificationCode.Insert(16, "-");
            verificationCode = verificationCode.Insert(12, "-");
            verificationCode = verificationCode.Insert(8, "-");
            verificationCode = verificationCode.Insert(4, "-");

            return verificationCode;
        }

        public static LicenseDecodeResult ExtractVerificationCode(string verificationCode)
        {
            LicenseDecodeResult licenseInfo;
            licenseInfo = new LicenseDecodeResult();
            // An empty code returns a result with default fields.
            if (verificationCode != string.Empty)
            {
                CodeAndNumber decodeResult = SET_Encryption.DecryptLicenseVerified(verificationCode);
                licenseInfo.LicenseId = decodeResult.CodeResult;
                licenseInfo.AuthorizeDaysCount = decodeResult.Number;
                TimeSpan difference = DateTime.Today.Date - APP_Config.LicenseVerificationBeginDate;
                // A stored 130 read 100 days after the begin date gives 30; this goes negative
                // once expired.
                licenseInfo.AuthorizeDays = decodeResult.Number - difference.Days;
            }

            return licenseInfo;
        }

        public static string SetFormatToLicenseId(string licenseId)
        {
            // Needs at least 20 characters; 24 become six groups.
            licenseId = licenseId.Insert(20, "-");
            licenseId = licenseId.Insert(16, "-");
            licenseId = licenseId.Insert(12, "-");
            licenseId = licenseId.Insert(8, "-");
            licenseId = licenseId.Insert(4, "-");
            return licenseId;
        }
    }
}
