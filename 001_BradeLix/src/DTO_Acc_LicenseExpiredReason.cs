using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the acc_license_expired_reason table (exr_code, exr_reason): why a licence
    /// was withdrawn, by the code the licence server sends.
    /// </summary>
    public class DTO_Acc_LicenseExpiredReason : DTO_BASE
    {
        public DTO_Acc_LicenseExpiredReason()
        {
            TableName = "acc_license_expired_reason";
        }

        /// <summary>
        /// Empty when the code is empty or unknown.
        /// </summary>
        public string GetExpiredReason(string exrCode)
        {
            object reason = UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT exr_reason FROM acc_license_expired_reason WHERE exr_code=@exr_code",
                UTIL_DbCommand.Param("exr_code", exrCode ?? string.Empty));
            return reason == null ? string.Empty : reason.ToString();
        }
    }
}
