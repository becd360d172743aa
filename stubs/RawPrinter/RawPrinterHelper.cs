// Stands in for RawPrinterHelper, the helper that hands bytes straight to a Windows printer's spooler
// (winspool), as the receipt printer and cash drawer take them. There is no spooler here: each send
// is written to a new file (a line naming the printer, then the bytes as sent) in the folder named by
// the BRADELIX_PRINT_DIR environment variable (default: BradeLix-print under the temp folder), the
// folder the report printouts go to.
using System;
using System.Globalization;
using System.IO;
using System.Text;

public class RawPrinterHelper
{
    private const string PrintDirVariable = "BRADELIX_PRINT_DIR";

    /// <summary>
    /// Each char is one byte (codes 0 to 255 as they are, so drawer kick codes arrive unchanged).
    /// A failed write throws, as a failed send to the spooler does.
    /// </summary>
    public static bool SendStringToPrinter(string szPrinterName, string szString)
    {
        string dir = Environment.GetEnvironmentVariable(PrintDirVariable);
        if (string.IsNullOrEmpty(dir))
            dir = Path.Combine(Path.GetTempPath(), "BradeLix-print");
        Directory.CreateDirectory(dir);
        string file = Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture)
            + "_raw_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".bin");
        byte[] bytes = Encoding.GetEncoding("iso-8859-1").GetBytes(szString ?? string.Empty);
        using (FileStream stream = new FileStream(file, FileMode.CreateNew))
        {
            byte[] header = Encoding.UTF8.GetBytes("Printer: " + (szPrinterName ?? string.Empty) + "\n");
            stream.Write(header, 0, header.Length);
            stream.Write(bytes, 0, bytes.Length);
        }
        return true;
    }
}
