// Stands in for Excel automation (Microsoft.Office.Interop.Excel Workbooks): the workbooks one
// Application has open.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private List<Workbook> openWorkbooks = new List<Workbook>();

        /// <summary>
        /// Reads the .xls or .xlsx file. Of the arguments only ReadOnly is used (true: Save refuses);
        /// the others are the options the host program's dialog would ask.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            Workbook workbook = new Workbook(this, Path.GetFullPath(Filename), ReadOnly is bool && (bool)ReadOnly);
            openWorkbooks.Add(workbook);
            return workbook;
        }

        /// <summary>
        /// An open workbook by its 1-based number or by its name (the file name, any case).
        /// </summary>
        public Workbook this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    foreach (Workbook workbook in openWorkbooks)
                    {
                        if (string.Equals(workbook.Name, (string)Index, StringComparison.OrdinalIgnoreCase))
                            return workbook;
                    }
                }
                else
                {
                    int number = Convert.ToInt32(Index);
                    if (number >= 1 && number <= openWorkbooks.Count)
                        return openWorkbooks[number - 1];
                }
                throw new COMException("Invalid index: " + Index);
            }
        }

        internal void Remove(Workbook workbook)
        {
            openWorkbooks.Remove(workbook);
        }

        internal void CloseAll()
        {
            openWorkbooks.Clear();
        }
    }
}
