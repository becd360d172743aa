// Stands in for Excel automation (Microsoft.Office.Interop.Excel Worksheet and Range): cells of an
// NPOI sheet, addressed 1-based as in Excel, with values as Value2 gives them (number: double,
// which for a date is its serial; text: string; TRUE/FALSE: bool; empty: null).
using System;
using NPOI.HSSF.UserModel;
using NPOI.SS;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        private ISheet sheet;

        internal Worksheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public string Name
        {
            get { return sheet.SheetName; }
        }

        /// <summary>
        /// The whole sheet, so Cells[row, column] is that cell of the sheet.
        /// </summary>
        public Range Cells
        {
            get
            {
                SpreadsheetVersion version = sheet is HSSFSheet ? SpreadsheetVersion.EXCEL97 : SpreadsheetVersion.EXCEL2007;
                return new Range(sheet, 0, 0, version.MaxRows, version.MaxColumns, false);
            }
        }

        /// <summary>
        /// From the first to the last row and column that hold cells; A1 alone on an empty sheet.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                int firstRow = -1, lastRow = -1, firstColumn = int.MaxValue, lastColumn = -1;
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null || row.FirstCellNum < 0)
                        continue;
                    if (firstRow < 0)
                        firstRow = r;
                    lastRow = r;
                    firstColumn = Math.Min(firstColumn, row.FirstCellNum);
                    lastColumn = Math.Max(lastColumn, row.LastCellNum - 1);
                }
                if (firstRow < 0)
                    return new Range(sheet, 0, 0, 1, 1, false);
                return new Range(sheet, firstRow, firstColumn, lastRow - firstRow + 1, lastColumn - firstColumn + 1, false);
            }
        }
    }

    public class Range
    {
        private ISheet sheet;
        private int firstRow;
        private int firstColumn;
        private int rowCount;
        private int columnCount;
        private bool rowsView;

        internal Range(ISheet sheet, int firstRow, int firstColumn, int rowCount, int columnCount, bool rowsView)
        {
            this.sheet = sheet;
            this.firstRow = firstRow;
            this.firstColumn = firstColumn;
            this.rowCount = rowCount;
            this.columnCount = columnCount;
            this.rowsView = rowsView;
        }

        /// <summary>
        /// The same cells seen as rows: its Count is the number of rows.
        /// </summary>
        public Range Rows
        {
            get { return new Range(sheet, firstRow, firstColumn, rowCount, columnCount, true); }
        }

        public int Count
        {
            get { return rowsView ? rowCount : rowCount * columnCount; }
        }

        public Range Cells
        {
            get { return new Range(sheet, firstRow, firstColumn, rowCount, columnCount, false); }
        }

        /// <summary>
        /// The one cell at 1-based row and column counted from this range's top left; setting it sets
        /// that cell's Value2.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, firstRow + Convert.ToInt32(RowIndex) - 1, firstColumn + Convert.ToInt32(ColumnIndex) - 1, 1, 1, false); }
            set { ((Range)this[RowIndex, ColumnIndex]).Value2 = value; }
        }

        /// <summary>
        /// The value of the range's top-left cell.
        /// </summary>
        public object Value2
        {
            get
            {
                IRow row = sheet.GetRow(firstRow);
                ICell cell = row == null ? null : row.GetCell(firstColumn);
                if (cell == null)
                    return null;
                CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                switch (type)
                {
                    case CellType.Numeric:
                        return cell.NumericCellValue;
                    case CellType.String:
                        return cell.StringCellValue;
                    case CellType.Boolean:
                        return cell.BooleanCellValue;
                    default:
                        return null;
                }
            }
            set
            {
                IRow row = sheet.GetRow(firstRow) ?? sheet.CreateRow(firstRow);
                ICell cell = row.GetCell(firstColumn) ?? row.CreateCell(firstColumn);
                if (value == null || (value is string && (string)value == string.Empty))
                    cell.SetCellType(CellType.Blank);
                else if (value is string)
                    cell.SetCellValue((string)value);
                else if (value is bool)
                    cell.SetCellValue((bool)value);
                else
                    cell.SetCellValue(Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture));
            }
        }
    }
}
