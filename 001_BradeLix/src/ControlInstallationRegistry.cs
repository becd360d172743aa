/*
 * Pairs an installed version string with its installation count, and names three registry version
 * states with None as the default.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BradeLix
{
    public struct ControlInstallationRegistryResult
    {
        public string Version;
        public int VersionInstallationCount;
    }

    public enum RegistryVersion { None, Trial, Registered }
}
