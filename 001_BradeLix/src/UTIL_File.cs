/*
 * Static helpers for file names, deleting and moving files, human-readable sizes, and opening a
 * file through Process.Start with a message box on failure. FileRename builds on FileDelete; the
 * two size formatters are independent of each other.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace BradeLix
{
    public class UTIL_File : UTIL_BASE
    {
        public UTIL_File()
        {
        }

        /// <summary>
        /// Returns everything after the last dot, so "photo.jpg" gives "jpg" and "a.tar.gz" gives
        /// "gz"; with no dot LastIndexOf yields -1, so the whole name comes back. A null name
        /// throws.
        /// </summary>
        public static String GetFileExt(String fileName)
        {
            String outFileExt = String.Empty;

            outFileExt = fileName.Substring(fileName.LastIndexOf(".") + 1);

            return outFileExt;
        }

        /// <summary>
        /// True only when the file existed and File.Delete did not throw; a missing file or any
        /// delete exception gives false.
        /// </summary>
        public static Boolean FileDelete(String fileName)
        {
            Boolean blnReturn = true;
            if (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch
                {
                    blnReturn = false;
                }
            }
            else
            {
                blnReturn = false;
            }

            return blnReturn;
        }

        /// <summary>
        /// The copy overwrites an existing target, then the source is removed through FileDelete,
        /// whose result is not returned to the caller.
        /// </summary>
        public static void FileRename(String fromFileName, String toFileName)
        {
            File.Copy(fromFileName, toFileName, true);
            FileDelete(fromFileName);
        }

        public static String GetFileSizeInKB(long fileSizeInByte)
        {
            String outFileSizeKB = String.Empty;
            String FileSizeKBFormat = "KB";
            // Integer division truncates, so 1536 bytes gives "1 KB" and 1024 gives "1 KB";
            // anything under 1024 is shown unscaled, e.g. "500 Byte".
            long fileSizeKB = fileSizeInByte / 1024;
            if (fileSizeInByte < 1024)
            {
                fileSizeKB = fileSizeInByte;
                FileSizeKBFormat = "Byte";
            }

            outFileSizeKB = fileSizeKB.ToString() + " " + FileSizeKBFormat;

            return outFileSizeKB;
        }

        public static String GetProperSize(long fileSizeInByte)
        {
            String outFileSize = String.Empty;

            String fileSizeFormat = String.Empty;
            long fileSize = 0;
            double tempFileSize = 0;

            // Each threshold is strictly greater-than, so exactly 1024 bytes stays "1024 Byte" and
            // exactly 1048576 becomes "1024 KB". Math.Round sends midpoints to the even value:
            // 1536 bytes is 1.5 and gives "2 KB", and 2560 is 2.5 and also gives "2 KB".
            if (fileSizeInByte > (1073741824)) // GB
            {
                tempFileSize = (double)fileSizeInByte / (1073741824);
                fileSize = (long)Math.Round(tempFileSize);
                fileSizeFormat = "GB";
            }
            else if (fileSizeInByte > (1048576)) // MB
            {
                tempFileSize = (double)fileSizeInByte / (1048576);
                fileSize = (long)Math.Round(tempFileSize);
                fileSizeFormat = "MB";
            }
            else if (fileSizeInByte > (1024)) // KB
            {
                tempFileSize = (double)fileSizeInByte / (1024);
                fileSize = (long)Math.Round(tempFileSize);
                fileSizeFormat = "KB";
            }
            else
            {
                fileSize = fileSizeInByte;
                fileSizeFormat = "Byte";
            }

            outFileSize = fileSize.ToString() + " " + fileSizeFormat;

            return outFileSize;
        }

        public static void OpenFile(String fileName)
        {
            try
            {
                // Any exception is caught and shown in an error box naming the file, so callers
                // get no failure signal.
                Process.Start(fileName);
            }
            catch
            {
                MessageBox.Show("ไม่สามารถเปิดไฟล์ " + fileName + " ได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
