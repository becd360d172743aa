/*
 * Three small records bundle values that travel together: a decoded license, a generated code with
 * its number and key, and a validity flag with its message.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;

namespace BradeLix
{
#region Structure

    public struct LicenseDecodeResult
    {
        public string LicenseId;
        public int   AuthorizeDaysCount;
        public int AuthorizeDays;
    }

    public struct CodeAndNumber
    {
        public string CodeResult;
        public int Number;
        public string RandomKey;
    }

    public struct CodeValidation
    {
        public bool IsValid;
        public string InvalidMessage;
    }

#endregion

}
