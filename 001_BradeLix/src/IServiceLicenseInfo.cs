/*
 * Value type grouping a license id with its branch, current IP and online state.
 */
using System;

namespace BradeLix
{
    public struct IServiceLicenseInfo
    {
        public string LicenseId;
        public string BranchName;
        public string CurrentIp;
        public DateTime OnlineDateTime;
        public bool Online;
    }
}
