/*
 * Sets up WinForms DataGridView controls and works with their rows: it applies preset looks,
 * builds typed columns, finds and selects rows by cell text, and colours rows from status flags.
 * The instance methods read the colour and font fields, so a caller sets those properties first
 * and then calls a preset, SetFormatRow or SetFormatRows. The static methods use fixed colours and
 * need no instance. Many overloads pass defaults down to one full method. The combo columns built
 * here use UTIL_DisplayMemberComboBoxCell, which maps between a DataTable's value and display
 * members so the grid shows one and stores the other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace BradeLix
{
    /// <summary>
    /// Holds the colour and font settings that the instance methods apply; the static lookup and
    /// selection helpers use none of this state. Every method takes the grid by ref, so callers
    /// must pass a variable, not a property or an expression.
    /// </summary>
    public class UTIL_DataGridViewHelper: UTIL_BASE
    {
        /// <summary>
        /// Default colours for ordinary rows. The presets copy them into both the default and the
        /// alternating cell styles, so every row has the same colour and there is no striping.
        /// </summary>
        private Color normalBackColor = Color.White;
        private Color normalForeColor = Color.Black;
        /// <summary>
        /// Colours for rows flagged as suppressed in SetFormatRow; the back colour goes on every
        /// visible cell of such a row.
        /// </summary>
        private Color suppressBackColor = Color.Gainsboro;
        private Color suppressForeColor = Color.Gray;
        /// <summary>
        /// Fore colours that override the normal or suppressed ones: lock outranks delete, and the
        /// sequence colour is used only in the column named as the sequence column.
        /// </summary>
        private Color deleteForeColor = Color.Red;
        private Color lockForeColor = Color.OrangeRed;
        private Color sequenceNumberForeColor = Color.Green;
        
        /// <summary>
        /// One Font object shared by every grid a preset configures; replacing it through the
        /// property later affects only grids configured afterwards.
        /// </summary>
        private Font defaultGridCellFont = new Font("Tahoma", 9.75f);

        public UTIL_DataGridViewHelper()
        {
        }

        #region Appearance properties
        public Color NormalBackColor
        {
            get { return normalBackColor; }
            set { normalBackColor = value; }
        }

        public Color NormalForeColor
        {
            get { return normalForeColor; }
            set { normalForeColor = value; }
        }
        public Color SuppressBackColor
        {
            get { return suppressBackColor; }
            set { suppressBackColor = value; }
        }

        public Color SuppressForeColor
        {
            get { return suppressForeColor; }
            set { suppressForeColor = value; }
        }
        public Color DeleteForeColor
        {
            get { return deleteForeColor; }
            set { deleteForeColor = value; }
        }

        public Color LockForeColor
        {
            get { return lockForeColor; }
            set { lockForeColor = value; }
        }

        public Color SequenceNumberForeColor
        {
            get { return sequenceNumberForeColor; }
            set { sequenceNumberForeColor = value; }
        }

        public Font DefaultGridCellFont
        {
            get { return defaultGridCellFont; }
            set { defaultGridCellFont = value; }
        }
        #endregion

        #region Implement DataGridView formating
        /// <summary>
        /// Preset for a read-only list grid. Columns must be added by the caller because auto
        /// generation is off, and they stretch to fill the width. A click selects the whole row, so
        /// clicked rows appear in SelectedRows, which HasSelectedRow and GetSelectedValue read.
        /// </summary>
        public void SetDefaultPropertiesType1(ref DataGridView dgv)
        {
            // base property
            dgv.AutoGenerateColumns = false;
            // Row heights follow the content of displayed cells only, so rows off screen are not
            // measured.
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Visual styles must be off, or the header back colour set next is ignored.
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.RowHeadersVisible = false;
            
            dgv.BackgroundColor = Color.LightSteelBlue;
            dgv.BorderStyle = BorderStyle.Fixed3D;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.MultiSelect = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // macro property
            dgv.DefaultCellStyle.Font = defaultGridCellFont;
            dgv.DefaultCellStyle.BackColor = normalBackColor;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = normalBackColor;
            dgv.DefaultCellStyle.ForeColor = normalForeColor;
            dgv.AlternatingRowsDefaultCellStyle.ForeColor = normalForeColor;
        }
        /// <summary>
        /// Same as Type1 except for a Thistle background, raised cell borders and cell-by-cell
        /// selection. With cell selection, SelectedRows stays empty unless code selects a row as a
        /// whole.
        /// </summary>
        public void SetDefaultPropertiesType2(ref DataGridView dgv)
        {
            // base property
            dgv.AutoGenerateColumns = false;
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.RowHeadersVisible = false;

            dgv.BackgroundColor = Color.Thistle;
            dgv.BorderStyle = BorderStyle.Fixed3D;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.MultiSelect = false;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // macro property
            dgv.DefaultCellStyle.Font = defaultGridCellFont;
            dgv.DefaultCellStyle.BackColor = normalBackColor;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = normalBackColor;
            dgv.DefaultCellStyle.ForeColor = normalForeColor;
            dgv.AlternatingRowsDefaultCellStyle.ForeColor = normalForeColor;
        }
        /// <summary>
        /// Same as Type2 apart from a gray background.
        /// </summary>
        public void SetDefaultPropertiesType3(ref DataGridView dgv)
        {
            // base property
            dgv.AutoGenerateColumns = false;
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.RowHeadersVisible = false;

            dgv.BackgroundColor = Color.Gray;
            dgv.BorderStyle = BorderStyle.Fixed3D;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.MultiSelect = false;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // macro property
            dgv.DefaultCellStyle.Font = defaultGridCellFont;
            dgv.DefaultCellStyle.BackColor = normalBackColor;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = normalBackColor;
            dgv.DefaultCellStyle.ForeColor = normalForeColor;
            dgv.AlternatingRowsDefaultCellStyle.ForeColor = normalForeColor;
        }

        /// <summary>
        /// Data-entry preset. Unlike Type3, it shows row headers 26 pixels wide and keeps a blank
        /// new row at the end for adding records, which RemoveRows leaves in place.
        /// </summary>
        public void SetDefaultPropertiesAddRecord(ref DataGridView dgv)
        {
            // base property
            dgv.AutoGenerateColumns = false;
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.RowHeadersVisible = true;
            dgv.RowHeadersWidth = 26;
            dgv.BackgroundColor = Color.Gray;
            dgv.BorderStyle = BorderStyle.Fixed3D;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            dgv.AllowUserToAddRows = true;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.MultiSelect = false;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // macro property
            dgv.DefaultCellStyle.Font = defaultGridCellFont;
            dgv.DefaultCellStyle.BackColor = normalBackColor;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = normalBackColor;
            dgv.DefaultCellStyle.ForeColor = normalForeColor;
            dgv.AlternatingRowsDefaultCellStyle.ForeColor = normalForeColor;
        }
        /// <summary>
        /// Static preset for import and export grids. It uses fixed colours instead of the instance
        /// fields and leaves the cell font unchanged, so it needs no helper instance.
        /// </summary>
        public static void SetDatagridViewStyleForImportExport(ref DataGridView dgv)
        {
            // base property
            dgv.AutoGenerateColumns = false;
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.Brown;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.LightSteelBlue;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.RowHeadersVisible = false;
            dgv.BorderStyle = BorderStyle.Fixed3D;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.MultiSelect = false;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // macro property
            dgv.DefaultCellStyle.BackColor = Color.WhiteSmoke;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            dgv.DefaultCellStyle.ForeColor = Color.Black;
            dgv.AlternatingRowsDefaultCellStyle.ForeColor = Color.Black;
        }
        /// <summary>
        /// Static preset like the import one, with Navy on Cornsilk headers and white cells. It
        /// sets neither the border style nor the background colour, so the grid keeps its own.
        /// </summary>
        public static void SetDatagridViewStyleForInquiry(ref DataGridView dgv)
        {
            // base property
            dgv.AutoGenerateColumns = false;
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.Navy;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.Cornsilk;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.RowHeadersVisible = false;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.MultiSelect = false;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            // macro property
            dgv.DefaultCellStyle.BackColor = Color.White;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
            dgv.DefaultCellStyle.ForeColor = Color.Black;
            dgv.AlternatingRowsDefaultCellStyle.ForeColor = Color.Black;
        }

        /// <summary>
        /// Clears a grid down to no columns, removing the first one until Count reaches zero.
        /// </summary>
        public void RemoveAllColumns(ref DataGridView dgv)
        {
            // Unbinding first drops the rows the data source supplied, so the columns are removed
            // from an unbound grid.
            dgv.DataSource = null;
            while (dgv.Columns.Count > 0)
            {
                dgv.Columns.Remove(dgv.Columns[0]);
            }
        }
        /// <summary>
        /// Removes rows one at a time from the top until none remain.
        /// </summary>
        public void RemoveAllRows(ref DataGridView dgv)
        {
            while (dgv.Rows.Count > 0)
            {
                dgv.Rows.RemoveAt(0);
            }
        }

        /// <summary>
        /// Empties a grid that may keep a blank new row: it clears the selection first, then
        /// deletes from the top. Any exception in either phase is caught and ignored, and the
        /// second phase runs even if the first failed.
        /// </summary>
        public void RemoveRows(ref DataGridView dgv)
        {
            try
            {
                // Each pass deselects the first selected row, which drops it from SelectedRows, so
                // the loop ends when nothing is selected.
                while (dgv.SelectedRows.Count > 0)
                {
                    dgv.SelectedRows[0].Selected = false;
                }
            }
            catch
            {
            }

            try
            {
                while (dgv.Rows.Count > 0)
                {
                    // The blank new row cannot be removed. Once it is the only row left the loop
                    // stops; without this break, RemoveAt would be called on it and throw.
                    if ((dgv.Rows.Count == 1) && dgv.Rows[0].IsNewRow)
                    {
                        break;
                    }
                    else
                    {
                        dgv.Rows.RemoveAt(0);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        #region CreateDgvColumn
        public DataGridViewTextBoxColumn CreateDgvTextBoxColumn(string name, string dataPropertyName, string headerText)
        {
            DataGridViewTextBoxColumn value = new DataGridViewTextBoxColumn();
            value.Name = name;
            value.DataPropertyName = dataPropertyName;
            value.HeaderText = headerText;
            value.ReadOnly = false;
            return value;
        }
        public DataGridViewComboBoxColumn CreateDgvComboBoxColumn(string name, string dataPropertyName, string headerText)
        {
            DataGridViewComboBoxColumn value = new DataGridViewComboBoxColumn();
            // Swapping the template makes every cell of this column a
            // UTIL_DisplayMemberComboBoxCell. The caller still has to set DataSource to a
            // DataTable and set ValueMember and DisplayMember before its mapping applies.
            value.CellTemplate = new UTIL_DisplayMemberComboBoxCell();
            value.Name = name;
            value.DataPropertyName = dataPropertyName;
            value.HeaderText = headerText;
            value.ReadOnly = false;
             return value;
        }
        public DataGridViewCheckBoxColumn CreateDgvCheckBoxColumn(string name, string dataPropertyName, string headerText)
        {
             DataGridViewCheckBoxColumn value = new DataGridViewCheckBoxColumn();
            value.Name = name;
            value.DataPropertyName = dataPropertyName;
            value.HeaderText = headerText;
            value.ReadOnly = false;
            return value;
        }
        public DataGridViewButtonColumn CreateDgvButtonColumn(string name, string dataPropertyName, string headerText)
        {
             DataGridViewButtonColumn value = new DataGridViewButtonColumn();
            value.Name = name;
            value.DataPropertyName = dataPropertyName;
            value.HeaderText = headerText;
            value.ReadOnly = false;
            return value;
        }

        /// <summary>
        /// Takes no bound property name, so images must be set on the cells by code unless the
        /// caller sets DataPropertyName later.
        /// </summary>
        public DataGridViewImageColumn CreateDgvImageColumn(string name, string headerText)
        {
            DataGridViewImageColumn value = new DataGridViewImageColumn();
            value.Name = name;
            value.HeaderText = headerText;
            value.ReadOnly = false;
            return value;
        }
        public CalendarColumn CreateDgvCalendarColumn(string name, string dataPropertyName, string headerText)
        {
            CalendarColumn value = new CalendarColumn();
            value.Name = name;
            value.HeaderText = headerText;
            value.ReadOnly = false;
            return value;
        }
        #endregion
        #region User methods for datagridview(rows)

        /// <summary>
        /// Returns the index of the first selected row, but only when that row's cell in
        /// evaluatedColumnName is non-null and its text is non-empty; otherwise it returns -1. A
        /// whitespace-only cell still counts, because the length is taken without trimming.
        /// </summary>
        public static int HasSelectedRow(ref DataGridView dataGridView, string evaluatedColumnName)
        {
            int value = -1;
            if (dataGridView.Rows.Count > 0)
            {
                if (dataGridView.SelectedRows.Count > 0)
                {
                    if (dataGridView.SelectedRows[0].Cells[evaluatedColumnName].Value != null)
                    {
                        if(dataGridView.SelectedRows[0].Cells[evaluatedColumnName].Value.ToString().Length > 0)
                        {
                            value = dataGridView.SelectedRows[0].Index;
                        }
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// True exactly when HasSelectedRow finds a usable selected row.
        /// </summary>
        public static bool HasRowSelected(ref DataGridView dataGridView, string evaluatedColumnName)
        {
            return (HasSelectedRow(ref dataGridView, evaluatedColumnName) > -1); 
        }
        /// <summary>
        /// Reads getValuedColumnName from the selected row, gated by the evaluated column: if
        /// evaluatedColumnName is blank on that row, the result is empty even when the other cell
        /// has a value. An empty string also comes back when nothing is selected or the cell is
        /// null, so callers cannot tell these cases apart.
        /// </summary>
        public static string GetSelectedValue(ref DataGridView dataGridView, string evaluatedColumnName, string getValuedColumnName)
        {
            string value = string.Empty;
            if (HasRowSelected(ref dataGridView, evaluatedColumnName))
            {
                if (dataGridView.SelectedRows[0].Cells[getValuedColumnName].Value != null)
                {
                    value = dataGridView.SelectedRows[0].Cells[getValuedColumnName].Value.ToString();
                }
            }
            return value;
        }
        /// <summary>
        /// Searches row by row for the first row whose cell in findColumnName equals findValue
        /// after trimming both, upper-casing both when caseSensitive is false; it returns -1 if
        /// none matches. Example: case-insensitive, findValue " abc " finds a cell holding "ABC ",
        /// since both become "ABC".
        /// </summary>
        public static int GetRowIndex(ref DataGridView dgv, string findColumnName, string findValue, bool caseSensitive)
        {
            int value = -1;
            string rValue = findValue.Trim();
            if(!caseSensitive) rValue = rValue.ToUpper();

            for (int row = 0; row < dgv.Rows.Count; row++)
            {
                string dValue = string.Empty;
                // A null cell compares as an empty string, so a blank or whitespace-only findValue
                // matches the first null or blank cell.
                if (dgv[findColumnName, row].Value != null)
                {
                    if (caseSensitive)
                        dValue = dgv[findColumnName, row].Value.ToString().Trim();
                    else
                        dValue = dgv[findColumnName, row].Value.ToString().Trim().ToUpper();
                }
                if (dValue == rValue)
                {
                    value = row;
                    break;
                }
            }
            return value;
        }
        /// <summary>
        /// Case-insensitive form, used by SeekRow.
        /// </summary>
        public static int GetRowIndex(ref DataGridView dgv, string findColumnName, string findValue)
        {
            return GetRowIndex(ref dgv, findColumnName, findValue, false);
        }
        /// <summary>
        /// Moves the selection to the first row whose findColumnName text matches findValue,
        /// ignoring case and surrounding spaces. It scrolls that row into view and selects its cell
        /// in selectedColumnName. It returns the row's index, or -1 both when no row matches and
        /// when the selected row already holds findValue; in that second case the grid is left
        /// untouched.
        /// </summary>
        public static int SeekRow(ref DataGridView dgv, string findColumnName, string findValue, string selectedColumnName)
        {
            int value = -1;
            // GetSelectedValue reads the match column itself, so this compares against the
            // currently selected row's value. The empty result for no selection never equals a
            // non-blank findValue, so the search then runs.
            if (GetSelectedValue(ref dgv, findColumnName, findColumnName).Trim().ToUpper() != findValue.Trim().ToUpper())
            {
                dgv.ClearSelection();
                int i = GetRowIndex(ref dgv, findColumnName, findValue);
                if (i >= 0)
                {
                    // Scrolling only when the row is off screen keeps the view still when the
                    // match is already visible.
                    if (!dgv.Rows[i].Displayed)
                    {
                        dgv.FirstDisplayedScrollingRowIndex = i;
                    }
                    // Selecting the whole row puts it in SelectedRows, so HasSelectedRow and
                    // GetSelectedValue see it even on a cell-select grid.
                    dgv.Rows[i].Selected = true;
                    dgv[selectedColumnName, i].Selected = true;
                    value = i;
                }
            }
            return value;
        }
        /// <summary>
        /// Selects the first row whose cell at columnIndex has exactly the text selectValue (no
        /// trimming, case-sensitive) and scrolls to it. If none matches, row 0 is selected and
        /// shown instead. That case also returns 0, so a return of 0 does not show whether a match
        /// was found. An empty selectValue only clears the selection and returns 0.
        /// </summary>
        public static int SetSelectItem(ref DataGridView dgv, string selectValue, int columnIndex)
        {
            dgv.ClearSelection();
            int selectedRow = 0;
            bool found = false;

            if (selectValue != string.Empty)
            {
                if (dgv.Rows.Count > 0)
                {
                    for (int row = 0; row < dgv.Rows.Count; row++)
                    {
                        string result = string.Empty;

                        if (dgv.Rows[row].Cells[columnIndex].Value != null)
                            result = dgv.Rows[row].Cells[columnIndex].Value.ToString();

                        if (result == selectValue)
                        {
                            selectedRow = row;
                            dgv.Rows[row].Selected = true;
                            if (!dgv[columnIndex, row].Selected)
                                dgv[columnIndex, row].Selected = true;

                            // Setting FirstDisplayedCell scrolls the grid so the chosen cell is in
                            // view.
                            dgv.FirstDisplayedCell = dgv[columnIndex, row];
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        dgv.Rows[0].Selected = true;
                        if (!dgv[columnIndex, 0].Selected)
                            dgv[columnIndex, 0].Selected = true;

                        dgv.FirstDisplayedCell = dgv[columnIndex, 0];
                    }
                }
            }
            return selectedRow;
        }

        /// <summary>
        /// Searches and selects in column 0.
        /// </summary>
        public static int SetSelectItem(ref DataGridView dgv, string selectValue)
        {
            return SetSelectItem(ref dgv, selectValue, 0);
        }

        /// <summary>
        /// Like SetSelectItem, but it searches findColumnIndex, then selects and scrolls to the
        /// cell in selectColumnIndex. It returns -1 when nothing matches, even though row 0 is then
        /// selected. An empty findValue is searched for rather than skipped, so it matches the
        /// first cell that is null or holds empty text.
        /// </summary>
        public static int SelectDataGridRow(ref DataGridView dgv, string findValue, int findColumnIndex, int selectColumnIndex)
        {
            dgv.ClearSelection();
            int selectedRow = -1;
            bool found = false;

            if (dgv.Rows.Count > 0)
            {
                for (int row = 0; row < dgv.Rows.Count; row++)
                {
                    string result = string.Empty;

                    if (dgv.Rows[row].Cells[findColumnIndex].Value != null)
                        result = dgv.Rows[row].Cells[findColumnIndex].Value.ToString();

                    if (result == findValue)
                    {
                        selectedRow = row;
                        dgv.Rows[row].Selected = true;
                        if (!dgv[selectColumnIndex, row].Selected)
                            dgv[selectColumnIndex, row].Selected = true;
                        
                        dgv.FirstDisplayedCell = dgv[selectColumnIndex, row];
                        
                        found = true;
                        break;
                    }
                }

                // Fallback: with no match the first row is still selected, so a caller must use
                // the -1 result, not the selection, to detect a miss.
                if (!found)
                {
                    dgv.Rows[0].Selected = true;                   
                    if (!dgv[selectColumnIndex, 0].Selected)
                        dgv[selectColumnIndex, 0].Selected = true;

                    dgv.FirstDisplayedCell = dgv[selectColumnIndex, 0];
                }
            }

            return selectedRow;
        }

        /// <summary>
        /// Searches and selects in the same column.
        /// </summary>
        public static int SelectDataGridRow(ref DataGridView dgv, string findValue, int findColumnIndex)
        {
            return SelectDataGridRow(ref dgv, findValue, findColumnIndex, findColumnIndex);
        }
        /// <summary>
        /// Colours every visible cell of one row from its status flags; hidden columns are left as
        /// they are. Suppressed rows get the suppress back colour; in their other cells lock beats
        /// delete, which beats the suppress fore colour, and the sequence column shows the delete
        /// colour if deleted, else the sequence colour. Unsuppressed rows get the normal back
        /// colour; lock beats delete, which beats normal, and the sequence column keeps the
        /// sequence colour even when deleted. Example with defaults: suppressed and deleted, not
        /// locked, gives red text on Gainsboro in every visible cell.
        /// </summary>
        public void SetFormatRow(ref DataGridView dgv, int rowIndex, bool isSuppress, bool isDelete
            , bool isLock, string seqColumnName)
        {
            string columnName = "";

            if (isSuppress)
            {
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if(dgv.Columns[i].Visible)
                    {
                        columnName = dgv.Columns[i].Name;
                        if (columnName == seqColumnName)
                        {
                            dgv[i, rowIndex].Style.ForeColor = (isDelete ? deleteForeColor : sequenceNumberForeColor);
                        }
                        else
                        {
                            dgv[i, rowIndex].Style.ForeColor = (isLock ? lockForeColor : (isDelete ? deleteForeColor : suppressForeColor));
                        }
                        dgv[i, rowIndex].Style.BackColor = SuppressBackColor;
                    }
                }
            }
            else
            {
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if(dgv.Columns[i].Visible)
                    {
                        columnName = dgv.Columns[i].Name;
                        if (columnName == seqColumnName)
                        {
                            dgv[i, rowIndex].Style.ForeColor = sequenceNumberForeColor;
                        }
                        else
                        {
                            dgv[i, rowIndex].Style.ForeColor = (isLock ? lockForeColor : (isDelete ? deleteForeColor : normalForeColor));
                        }
                        dgv[i, rowIndex].Style.BackColor = NormalBackColor;
                    }
                }
            }
        }
        /// <summary>
        /// Overload without a delete flag: passes isDelete as false.
        /// </summary>
        public void SetFormatRow(ref DataGridView dgv, int rowIndex, bool isSuppress, bool isLock, string seqColumnName)
        {
            SetFormatRow(ref dgv, rowIndex, isSuppress, false, isLock, seqColumnName);
        }
        /// <summary>
        /// Overload with no sequence column: passes an empty name, and isDelete false through the
        /// overload above.
        /// </summary>
        public void SetFormatRow(ref DataGridView dgv, int rowIndex, bool isSuppress, bool isLock)
        {
            SetFormatRow(ref dgv, rowIndex, isSuppress, isLock, string.Empty);
        }
        /// <summary>
        /// Formats every row from flags read out of its own cells. suppressColumnName gives
        /// isSuppress, and deleteColumnName, when non-empty, gives isDelete; isLock and
        /// seqColumnName apply to all rows alike. Every row is restyled, so rows whose flags are
        /// cleared get the normal colours back.
        /// </summary>
        public void SetFormatRows(ref DataGridView dgv, string suppressColumnName, string deleteColumnName
            , bool isLock, string seqColumnName)
        {
            bool isSuppress = false;
            bool isDelete = false;

            try
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // Convert.ToBoolean turns a null cell into false but throws for values that
                    // are not booleans or valid boolean text, such as DBNull or "yes".
                    isSuppress = Convert.ToBoolean(dgv.Rows[i].Cells[suppressColumnName].Value);

                    // With no delete column, isDelete stays false for every row.
                    if (deleteColumnName != string.Empty)
                        isDelete = Convert.ToBoolean(dgv.Rows[i].Cells[deleteColumnName].Value);

                    SetFormatRow(ref dgv, i, isSuppress, isDelete, isLock, seqColumnName);
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop and shows its message in an error box; later rows
                // keep their earlier styles.
                MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void SetFormatRows(ref DataGridView dgv, string suppressColumnName, bool isLock, string seqColumnName)
        {
            SetFormatRows(ref dgv, suppressColumnName, string.Empty, isLock, seqColumnName);
        }
        /// <summary>
        /// Suppress-only form: no delete column, no lock and no sequence column.
        /// </summary>
        public void SetFormatRows(ref DataGridView dgv, string suppressColumnName)
        {
            SetFormatRows(ref dgv, suppressColumnName, false, string.Empty);
        }
        /// <summary>
        /// Formats only the rows that need it. A row is restyled when its suppressColumnName cell
        /// is true or, with testLock on, when its atrrColumnName text equals defineLockValue
        /// ignoring case; other rows are skipped and keep whatever styles they had. Example: with
        /// defineLockValue "y", a row holding "Y" is locked and drawn in the lock colour, on the
        /// suppress back colour only if it is also suppressed. Unlike the overload above,
        /// exceptions are not caught here.
        /// </summary>
        public void SetFormatRows(ref DataGridView dgv, bool testLock, string suppressColumnName, 
            string atrrColumnName, string defineLockValue)
        {
            bool suppress = false;
            bool lockRecord = false;

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                suppress = Convert.ToBoolean(dgv.Rows[i].Cells[suppressColumnName].Value);

                if (testLock)
                {
                    lockRecord = (dgv.Rows[i].Cells[atrrColumnName].Value.ToString().ToUpper() 
                        == defineLockValue.ToUpper() ? true : false);
                    if (suppress || lockRecord)
                    {
                        SetFormatRow(ref dgv, i, suppress, lockRecord );
                    }
                }
                else
                {
                    if (suppress)
                    {
                        // update row backColor and foreColor
                        SetFormatRow(ref dgv, i, suppress, false );
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure row 0 is selected and reports which case applied. The result is NoRow for an
        /// empty grid, FirstRowAlreadySelected when row 0 already was selected, and
        /// ForceSelectFirstRow when this call selected it.
        /// </summary>
        public static DataGridViewSelectFirstRowResult SelectFirstRow(ref DataGridView dgv)
        {
            DataGridViewSelectFirstRowResult value = DataGridViewSelectFirstRowResult.NoRow;
            if (dgv.Rows.Count > 0)
            {
                if (dgv.Rows[0].Selected)
                {
                    value = DataGridViewSelectFirstRowResult.FirstRowAlreadySelected;
                }
                else
                {
                    dgv.Rows[0].Selected = true;
                    value = DataGridViewSelectFirstRowResult.ForceSelectFirstRow;
                }
            }
            return value;
        }
        #endregion

        /// <summary>
        /// Returns the index of the first row whose cell at findColumnIndex equals findValue, or
        /// -1. Rows with a null cell are skipped, so no search matches them. With trimAll, every
        /// whitespace character is removed from both texts before an exact, case-sensitive compare,
        /// so "A B C" matches a cell holding "ABC". Without it the texts must be identical, and a
        /// null findValue matches nothing.
        /// </summary>
        public static int Find(ref DataGridView dgv, int findColumnIndex, string findValue, bool trimAll)
        {
            int rowIndex = -1;
            int i = 0;
            while (i < dgv.Rows.Count)
            {
                if (dgv[findColumnIndex, i].Value != null)
                {
                    string val1 = string.Empty;
                    string val2 = string.Empty;

                    if (trimAll)
                    {
                        if (dgv[findColumnIndex, i].Value != null)
                            val1 = System.Text.RegularExpressions.Regex.Replace(dgv[findColumnIndex, i].Value.ToString(), @"\s", "");
                        if (findValue != null)
                            val2 = System.Text.RegularExpressions.Regex.Replace(findValue, @"\s", "");
                    }
                    else
                    {
                        val1 = dgv[findColumnIndex, i].Value.ToString();
                        val2 = findValue;
                    }

                    if (val1 == val2)
                    {
                        rowIndex = i;
                        break;
                    }
                }

                i = i + 1;
            }

            return rowIndex;
        }
        /// <summary>
        /// Exact-text form, without whitespace removal.
        /// </summary>
        public static int Find(ref DataGridView dgv, int findColumnIndex, string findValue)
        {
            return Find(ref dgv, findColumnIndex, findValue, false);
        }
    }

    /// <summary>
    /// A combo box cell whose formatted value is the DisplayMember of its column's DataSource row
    /// that holds the cell's value, which the screens read as the shown text (Mono's own cell
    /// gives the value itself). A description picked in the cell's drop-down is stored as its
    /// ValueMember, as .NET parses it (Mono's cell would keep the picked text as the value).
    /// Its drop-down opens on the cell's description, as in .NET (Mono's opens on the first
    /// item, which leaving the cell would store), and leaving it on that description, or on
    /// nothing in the blank row, changes nothing (Mono's grid stores the shown text back on
    /// every edit's end and raises CellValueChanged for it).
    /// </summary>
    public class UTIL_DisplayMemberComboBoxCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// Scans the column's DataTable for the row whose ValueMember equals the cell value and
        /// returns that row's DisplayMember text. The match uses object.Equals on boxed values, so
        /// the types must agree: an Int32 1 does not match an Int64 1 in the table, and the cell
        /// then falls back to the base formatting. The scan runs through the table on every
        /// formatting call.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            DataGridViewComboBoxColumn column = OwningColumn as DataGridViewComboBoxColumn;
            System.Data.DataTable table = column == null ? null : column.DataSource as System.Data.DataTable;
            if (table != null && value != null && column.ValueMember != "" && column.DisplayMember != "")
            {
                foreach (System.Data.DataRow row in table.Rows)
                {
                    if (row[column.ValueMember].Equals(value)) return row[column.DisplayMember].ToString();
                }
            }
            // Reached when there is no DataTable source, a member is unset, the value is null or
            // no row matches.
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        /// <summary>
        /// Decides what to store when the grid writes a value into the cell, in a fixed order. A
        /// value found in the ValueMember column is stored as is; a value equal to the text now
        /// shown returns false and stores nothing; a value found in the DisplayMember column is
        /// replaced by that row's ValueMember; anything else goes to the base cell unchanged.
        /// Example with rows (1, "Red") and (2, "Blue") and the cell at 1: writing "Blue" stores 2,
        /// writing "Red" stores nothing, writing 2 stores 2.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            DataGridViewComboBoxColumn column = OwningColumn as DataGridViewComboBoxColumn;
            System.Data.DataTable table = column == null ? null : column.DataSource as System.Data.DataTable;
            if (table != null && value != null && column.ValueMember != "" && column.DisplayMember != "")
            {
                foreach (System.Data.DataRow row in table.Rows)
                {
                    // Checking values first means a value that also appears as some row's display
                    // text is kept as a value, not translated.
                    if (row[column.ValueMember].Equals(value)) return base.SetValue(rowIndex, value);
                }
                // FormattedValue comes from the current value through GetFormattedValue above, so
                // this catches the shown description being written back; returning false reports
                // that nothing was set.
                if (value.Equals(FormattedValue)) return false;
                foreach (System.Data.DataRow row in table.Rows)
                {
                    if (row[column.DisplayMember].Equals(value)) return base.SetValue(rowIndex, row[column.ValueMember]);
                }
            }
            return base.SetValue(rowIndex, value);
        }

        /// <summary>
        /// Once the base has filled the drop-down, points its selection at the item whose text
        /// exactly matches the text the cell showed.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox combo = (ComboBox)DataGridView.EditingControl;
            // FindStringExact returns -1 for no match or a null text, which leaves no item
            // selected, as on the blank new row.
            combo.SelectedIndex = combo.FindStringExact(initialFormattedValue as string);
        }
    }
}
