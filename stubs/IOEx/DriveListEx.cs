// Stands in for IOEx, a disk information library the licence code uses for the disk serial
// number. This one reads the serial numbers of this machine's fixed disks from Linux sysfs
// (/sys/block), and when no disk reports one, the machine id (/etc/machine-id).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IOEx
{
    /// <summary>One disk of this machine.</summary>
    public class DriveInfoEx
    {
        private readonly string serialNumber;

        internal DriveInfoEx(string serialNumber)
        {
            this.serialNumber = serialNumber;
        }

        public string SerialNumber
        {
            get { return serialNumber; }
        }
    }

    /// <summary>The disks of this machine; Load fills it, fixed disks in name order.</summary>
    public class DriveListEx
    {
        private const string SysBlock = "/sys/block";
        private static readonly string[] MachineIdFiles = { "/etc/machine-id", "/var/lib/dbus/machine-id" };

        private readonly List<DriveInfoEx> drives = new List<DriveInfoEx>();

        public void Load()
        {
            drives.Clear();
            if (Directory.Exists(SysBlock))
            {
                string[] names = Directory.GetFileSystemEntries(SysBlock);
                Array.Sort(names, StringComparer.Ordinal);
                foreach (string dir in names)
                {
                    // Loop, RAM and other virtual block devices have no device link; removable
                    // media are not the machine's own disk.
                    if (!Directory.Exists(Path.Combine(dir, "device")) || ReadText(Path.Combine(dir, "removable")) == "1")
                        continue;
                    string serial = ReadText(Path.Combine(dir, "serial"));
                    if (serial.Length == 0)
                        serial = ReadText(Path.Combine(dir, "device/serial"));
                    if (serial.Length == 0)
                        serial = ReadVpdSerial(Path.Combine(dir, "device/vpd_pg80"));
                    if (serial.Length > 0)
                        drives.Add(new DriveInfoEx(serial));
                }
            }
            if (drives.Count == 0)
            {
                foreach (string file in MachineIdFiles)
                {
                    string id = ReadText(file);
                    if (id.Length > 0)
                    {
                        drives.Add(new DriveInfoEx(id));
                        break;
                    }
                }
            }
        }

        public DriveInfoEx[] ToArray()
        {
            return drives.ToArray();
        }

        private static string ReadText(string path)
        {
            try
            {
                return File.Exists(path) ? File.ReadAllText(path).Trim() : string.Empty;
            }
            catch (IOException)
            {
                return string.Empty;
            }
            catch (UnauthorizedAccessException)
            {
                return string.Empty;
            }
        }

        /// <summary>A SCSI/SATA unit serial number page: a 4-byte header, then the serial in ASCII.</summary>
        private static string ReadVpdSerial(string path)
        {
            try
            {
                if (!File.Exists(path))
                    return string.Empty;
                byte[] page = File.ReadAllBytes(path);
                if (page.Length <= 4)
                    return string.Empty;
                int length = Math.Min(page[3], page.Length - 4);
                return Encoding.ASCII.GetString(page, 4, length).Trim('\0', ' ');
            }
            catch (IOException)
            {
                return string.Empty;
            }
            catch (UnauthorizedAccessException)
            {
                return string.Empty;
            }
        }
    }
}
