/*
 * Static helpers around Excel: workbook and file checks over Office interop, and conversion of
 * Excel serial day numbers to dates. None keep state, and the file-open and workbook-close helpers
 * turn every exception into a bool result.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.IO;

namespace BradeLix
{
    public class UTIL_ExcelFile
    {
        public UTIL_ExcelFile()
        { }

        public static bool ExistsWorksheet(Microsoft.Office.Interop.Excel.Workbook workBook, string workSheetName)
        {
            bool found = false;
            // Interop Worksheets collections are 1-based, so the zero-based index is shifted by
            // one; the loop stops at the first exact, case-sensitive name match.
            for (int i = 0; i < workBook.Worksheets.Count; i++)
            {
                Worksheet worksheet = (Worksheet)workBook.Worksheets.get_Item(i + 1);
                if (worksheet.Name == workSheetName)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        public static bool IsExcelFileOpen(string excelFileName)
        {
            // Any exception from opening for write (locked by Excel or another process, denied
            // access, bad path) is read as the file being open.
            try
            {
                FileInfo fileInfo = new FileInfo(excelFileName);
                FileStream fs = fileInfo.OpenWrite();
                fs.Close();
                return false;
            }
            catch
            {
                return true;
            }
        }

        public static bool CloseExcelWorkbook(string excelFileName)
        {
            try
            {
                // Attaches to an Excel instance that is already running; if none runs, or no open
                // workbook has that name, the catch returns false. Close(true, name, true) saves
                // changes under the given name.
                Microsoft.Office.Interop.Excel.Application excelApp = (Microsoft.Office.Interop.Excel.Application)System.Runtime.InteropServices.Marshal.GetActiveObject("Excel.Application");
                excelApp.Workbooks[excelFileName].Close(true, excelFileName, true);
                excelApp = null;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static DateTime ConvertToDate(object value)
        {
            DateTime firstGoodDate = new DateTime(1900, 1, 1); //Minimum date
            DateTime retDate = firstGoodDate;
            if (value != null)
            {
                //Excel serial dates are offset by two days from this base date
                double days = Convert.ToDouble(value);
                // Traced: value 2 gives the base date itself and 32 gives 30 days later; a
                // fraction carries the time of day. A null value returns the base date.
                retDate = firstGoodDate.AddDays(days - 2d);
            }
            return retDate;
        }

        public static string ConvertToDateString(object value)
        {
            string retDate = string.Empty;
            if (value != null)
            {
                retDate = ConvertToDate(value).ToString("dd/MM/yyyy");
            }
            return retDate;
        }
    }
}
