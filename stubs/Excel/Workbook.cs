// Stands in for Excel automation (Microsoft.Office.Interop.Excel Workbook and Sheets): one .xls or
// .xlsx file held in memory by NPOI (HSSF or XSSF, told apart by the file's content) and written
// back on Save.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        private Workbooks owner;
        private string fullName;
        private bool readOnly;
        private IWorkbook book;

        internal Workbook(Workbooks owner, string fullName, bool readOnly)
        {
            this.owner = owner;
            this.fullName = fullName;
            this.readOnly = readOnly;
            // Read through memory so the file itself is not held open and Save can replace it.
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(fullName)))
            {
                book = WorkbookFactory.Create(stream);
            }
        }

        internal string Name
        {
            get { return Path.GetFileName(fullName); }
        }

        public Sheets Worksheets
        {
            get { return new Sheets(book); }
        }

        public void Save()
        {
            if (readOnly)
                throw new COMException("'" + Name + "' is read-only.");
            using (FileStream stream = new FileStream(fullName, FileMode.Create, FileAccess.Write))
            {
                book.Write(stream);
            }
        }

        /// <summary>
        /// SaveChanges true saves first, to Filename when one is given. Anything else closes without
        /// saving.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                if (Filename is string && Filename != Missing.Value)
                    fullName = Path.GetFullPath((string)Filename);
                Save();
            }
            owner.Remove(this);
        }
    }

    public class Sheets
    {
        private IWorkbook book;

        internal Sheets(IWorkbook book)
        {
            this.book = book;
        }

        public int Count
        {
            get { return book.NumberOfSheets; }
        }

        /// <summary>
        /// A worksheet by its 1-based number or by its name (any case).
        /// </summary>
        public object get_Item(object Index)
        {
            if (Index is string)
            {
                for (int i = 0; i < book.NumberOfSheets; i++)
                {
                    if (string.Equals(book.GetSheetName(i), (string)Index, StringComparison.OrdinalIgnoreCase))
                        return new Worksheet(book.GetSheetAt(i));
                }
            }
            else
            {
                int number = Convert.ToInt32(Index);
                if (number >= 1 && number <= book.NumberOfSheets)
                    return new Worksheet(book.GetSheetAt(number - 1));
            }
            throw new COMException("Invalid index: " + Index);
        }
    }
}
