/*
 * Provides a database-backed autocomplete pop-up for a text box. Typing restarts a one-shot timer,
 * and its tick calls show_gridview. That method builds a WHERE clause from the typed text, fetches
 * rows through DTO_BASE, binds them to the embedded grid and places this control beside the text
 * box. Pressing Enter or clicking a row goes through item_selected, which writes the chosen
 * columns into the text box and any target text boxes and labels, then raises
 * AutoCompleteSelected. All query and display settings live in fields shared by these methods.
 * Every constructor except the parameterless one ends by calling start(), which hooks the events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// A container control holding one DataGridView that stays hidden until a query returns rows;
    /// its Location is computed from the text box position each time the list is shown.
    /// </summary>
    public class CTL_AutoComplete : CTL_BASE_DB
    {
        #region EVENT HANDLER
        /// <summary>
        /// Raised at the end of item_selected, after the text box and targets have been written.
        /// </summary>
        public event AutoCompleteSelectedHandler AutoCompleteSelected;
        /// <summary>
        /// Raised from textBox_KeyDown when an extended-search key is found; the arguments carry
        /// the values read for extendedReturnFields.
        /// </summary>
        public event ExtendedKeyFoundHandler ExtendedKeyFound;
        /// <summary>
        /// Raised from gridView_Leave only when focus did not go back to the text box.
        /// </summary>
        public event GridViewLeavedHandler GridViewLeave;
        /// <summary>
        /// show_gridview raises SearchMatch when the query gave at least one row and SearchNotMatch
        /// when it gave none.
        /// </summary>
        public event SearchMatchHandler SearchMatch;
        public event SearchNotMatchHandler SearchNotMatch;
        #endregion EVENT HANDLER

        #region COMPONENT
        /// <summary>
        /// A debounce timer: each tick stops it before querying, so a single Start yields one
        /// query. Its interval is delayTime or, with manageDelay, a value derived from
        /// maxDelayTime.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        protected TextBox textBox;
        #endregion COMPONENT

        #region VARIABLES
        /// <summary>
        /// Gates the writing of target text boxes and labels in item_selected. The
        /// TargetTextboxColumnsIndex and TargetLabelColumnsIndex setters recompute it from their
        /// own length, so the last of them to be set decides its value.
        /// </summary>
        private bool isSetTarget = false;
        /// <summary>
        /// When true, item_selected calls Off() on TargetAutoCompletes[i] after writing each target
        /// text box. Writing that box's Text can start its own timer through its TextChanged
        /// handler, and Off() stops that timer and hides its list.
        /// </summary>
        private bool isSetTargetAutocomplete = false;
        /// <summary>
        /// The last row chosen by item_selected and read by GetSelectedValue. Until a selection
        /// happens it is a detached row with no cells.
        /// </summary>
        private DataGridViewRow selectedRow = new DataGridViewRow();

        /* EXTENDED SEARCH WHEN ACTIVE */
        private bool useExtendedSearch = false;
        /// <summary>
        /// Set by ExtendSearch: the table, key column and returned columns for the exact-key lookup
        /// done on Enter. extendedReturnValues is refilled in the same order as
        /// extendedReturnFields.
        /// </summary>
        private string extendedTable = string.Empty;
        private string extendedKeyField = string.Empty;
        private string[] extendedReturnFields = new string[0];
        private string[] extendedReturnValues = new string[0];
        #endregion VARIABLES

        #region PROPERTIES
        /// <summary>
        /// item_selected overwrites this with the text box's current colour before applying it, so
        /// a value set through the property lasts only until the next selection.
        /// </summary>
        protected Color textBoxForeColor = SystemColors.WindowText;
        public Color TextBoxForeColor
        {
            get { return textBoxForeColor; }
            set { textBoxForeColor = value; }
        }

        protected Color textBoxBackColor = SystemColors.Window;
        public Color TextBoxBackColor
        {
            get { return textBoxBackColor; }
            set { textBoxBackColor = value; }
        }

        /// <summary>
        /// Events are hooked on the box present when start() runs; replacing it later through this
        /// setter does not move the handlers.
        /// </summary>
        public TextBox TextBox
        {
            get { return textBox; }
            set
            {
                textBox = value;
            }
        }

        /// <summary>
        /// Added to Controls and hooked to its key, click and leave handlers only in start(), so a
        /// grid assigned after construction does not get those handlers.
        /// </summary>
        private DataGridView gridView = new DataGridView();
        public DataGridView GridView
        {
            get { return gridView; }
            set { gridView = value; }
        }

        /// <summary>
        /// Index 0 is the base table passed to DTO_BASE; the remaining names become the join tables
        /// through get_join_tables.
        /// </summary>
        private string[] tableNames = new string[0];
        public string[] TableNames
        {
            get { return tableNames; }
            set { tableNames = value; }
        }

        /// <summary>
        /// A join query is used only when there is more than one table, more than one join field
        /// and at least one join type; otherwise a plain single-table query runs.
        /// </summary>
        private string[] joinFields = new string[0];
        public string[] JoinFields
        {
            get { return joinFields; }
            set { joinFields = value; }
        }

        private JoinType[] joinTypes = new JoinType[0];
        public JoinType[] JoinTypes
        {
            get { return joinTypes; }
            set { joinTypes = value; }
        }

        /// <summary>
        /// show_gridview maps grid column i to SelectFields[i] by position, so the order must match
        /// the columns the query returns.
        /// </summary>
        private string[] selectFields = new string[0];
        public string[] SelectFields
        {
            get { return selectFields; }
            set
            {
                // Resizing and resetting the per-column arrays here discards any ColumnsAlignment,
                // ColumnAutoSizeModes, ColumnDisplayIcons or tips set earlier, so those must be
                // assigned after SelectFields. For example, three fields give three MiddleLeft
                // alignments and three false flags.
                selectFields = value;
                Array.Resize(ref columnAutoSizeModes, selectFields.Length);
                Array.Resize(ref columnDisplayIcons, selectFields.Length);
                Array.Resize(ref columnDisplayIconsTip, selectFields.Length);
                Array.Resize(ref columnsAlignment, selectFields.Length);
                for (int i = 0; i < selectFields.Length; i++)
                {
                    columnAutoSizeModes[i] = false;
                    columnDisplayIcons[i] = false;
                    columnDisplayIconsTip[i].Correct = string.Empty;
                    columnDisplayIconsTip[i].Warning = string.Empty;
                    columnDisplayIconsTip[i].Cancelled = string.Empty;
                    columnsAlignment[i] = DataGridViewContentAlignment.MiddleLeft;
                }
            }
        }

        private string[] orderFields = new string[0];
        public string[] OrderFields
        {
            get { return orderFields; }
            set { orderFields = value; }
        }

        /// <summary>
        /// Only show_gridview uses this direction; GetItemValue always asks for ascending order and
        /// GetLastValue for descending.
        /// </summary>
        private SortDirection sortDirection = SortDirection.Ascending;
        public SortDirection SortDirection
        {
            get { return sortDirection; }
            set { sortDirection = value; }
        }

        /// <summary>
        /// A fixed condition that get_filter_sql_where ANDs with the typed-text condition, or
        /// returns alone when filter is off.
        /// </summary>
        private string sqlWhereText = string.Empty;
        public string SqlWhereText
        {
            get { return sqlWhereText; }
            set { sqlWhereText = value; }
        }

        /// <summary>
        /// The columns compared with the typed text; each comparison is joined with OR.
        /// </summary>
        private string[] conditionFields = new string[] { };
        public string[] ConditionFields
        {
            get { return conditionFields; }
            set { conditionFields = value; }
        }

        private string[] groupByFields = new string[0];
        public string[] GroupByFields
        {
            get { return groupByFields; }
            set { groupByFields = value; }
        }

        /// <summary>
        /// The column written to the text box when displayedColumnsIndex is empty. It is also the
        /// column matched against typed text in item_selected, the column returned by
        /// GetItemValue(int) and GetLastValue, and the column scrolled to in show_gridview. Its
        /// default of -1 is not a valid cell index.
        /// </summary>
        private int displayedColumnIndex = -1;
        public int DisplayedColumnIndex
        {
            get { return displayedColumnIndex; }
            set { displayedColumnIndex = value; }
        }

        /// <summary>
        /// When non-empty, these columns are joined into the text box instead of
        /// displayedColumnIndex. For example, columns {1, 2} with values A and B give "[A] || [B]"
        /// using the default separator and enclosure.
        /// </summary>
        private int[] displayedColumnsIndex = new int[0];
        public int[] DisplayedColumnsIndex
        {
            get { return displayedColumnsIndex; }
            set { displayedColumnsIndex = value; }
        }

        private string displayedColumnsSeparator = " || ";
        public string DisplayedColumnsSeparator
        {
            get { return displayedColumnsSeparator; }
            set { displayedColumnsSeparator = value; }
        }

        /// <summary>
        /// Element 0 is written before each value and element 1 after it; a shorter array drops the
        /// missing side.
        /// </summary>
        private string[] displayedColumnsEnclosure = new string[] { "[", "]" };
        public string[] DisplayedColumnsEnclosure
        {
            get { return displayedColumnsEnclosure; }
            set { displayedColumnsEnclosure = value; }
        }

        /// <summary>
        /// When non-empty, show_gridview inserts an extra row 0 that holds this text in
        /// firstRowDisplayedColumnIndex. Choosing that row puts this text in the text box and
        /// FirstRowValue in SelectedValue.
        /// </summary>
        private string firstRowText = string.Empty;
        public string FirstRowText
        {
            get { return firstRowText; }
            set { firstRowText = value; }
        }

        private string firstRowValue = string.Empty;
        public string FirstRowValue
        {
            get { return firstRowValue; }
            set { firstRowValue = value; }
        }

        private int firstRowDisplayedColumnIndex = -1;
        public int FirstRowDisplayedColumnIndex
        {
            get { return firstRowDisplayedColumnIndex; }
            set { firstRowDisplayedColumnIndex = value; }
        }

        /// <summary>
        /// item_selected sets these from the text box's colours before applying them, so the row-0
        /// selection keeps the current text box colours.
        /// </summary>
        private Color firstRowForeColor = Color.Black;
        public Color FirstRowForeColor
        {
            get { return firstRowForeColor; }
            set { firstRowForeColor = value; }
        }

        private Color firstRowBackColor = Color.White;
        public Color FirstRowBackColor
        {
            get { return firstRowBackColor; }
            set { firstRowBackColor = value; }
        }

        /// <summary>
        /// The column whose text becomes SelectedValue. show_gridview also searches this column for
        /// the current SelectedValue to scroll the list to it.
        /// </summary>
        private int selectedValueColumnIndex = 0;
        public int SelectedValueColumnIndex
        {
            get { return selectedValueColumnIndex; }
            set { selectedValueColumnIndex = value; }
        }

        private int textDisplayColumnIndex = 0;
        public int TextDisplayColumnIndex
        {
            get { return textDisplayColumnIndex; }
            set { textDisplayColumnIndex = value; }
        }

        private string selectedValue = string.Empty;
        public string SelectedValue
        {
            get { return selectedValue; }
            set { selectedValue = value; }
        }

        /// <summary>
        /// Parallel to targetTextboxColumnsIndex: item_selected loops over the index array, so it
        /// must not hold more entries than this array.
        /// </summary>
        private TextBox[] targetTextBoxes = new TextBox[0];
        public TextBox[] TargetTextBoxes
        {
            get { return targetTextBoxes; }
            set
            {
                targetTextBoxes = value;
                isSetTarget = true;
            }
        }

        /// <summary>
        /// Parallel to targetLabelColumnsIndex in the same way as the text box targets.
        /// </summary>
        private Label[] targetLabels = new Label[0];
        public Label[] TargetLabels
        {
            get { return targetLabels; }
            set
            {
                targetLabels = value;
                isSetTarget = true;
            }
        }

        private int[] targetTextboxColumnsIndex = new int[0];
        public int[] TargetTextboxColumnsIndex
        {
            get { return targetTextboxColumnsIndex; }
            set
            {
                targetTextboxColumnsIndex = value;
                if (TargetTextboxColumnsIndex.Length > 0)
                {
                    isSetTarget = true;
                }
                else
                {
                    isSetTarget = false;
                }
            }
        }

        private int[] targetLabelColumnsIndex = new int[0];
        public int[] TargetLabelColumnsIndex
        {
            get { return targetLabelColumnsIndex; }
            set
            {
                targetLabelColumnsIndex = value;
                if (TargetLabelColumnsIndex.Length > 0)
                {
                    isSetTarget = true;
                }
                else
                {
                    isSetTarget = false;
                }
            }
        }

        /// <summary>
        /// Indexed with the same i as targetTextboxColumnsIndex, so it needs at least as many
        /// entries when isSetTargetAutocomplete is true.
        /// </summary>
        private CTL_AutoComplete[] targetAutoCompletes = new CTL_AutoComplete[0];
        public CTL_AutoComplete[] TargetAutoCompletes
        {
            get { return targetAutoCompletes; }
            set
            {
                targetAutoCompletes = value;
                isSetTargetAutocomplete = true;
            }
        }

        /// <summary>
        /// The setter applies the value to the timer at once; textBox_TextChanged re-applies it on
        /// every keystroke when manageDelay is off.
        /// </summary>
        private int delayTime = 700;
        public int DelayTime
        {
            get { return delayTime; }
            set
            {
                delayTime = value;
                timer1.Interval = value;
            }
        }

        /// <summary>
        /// When true, the wait shrinks as the text grows. With maxDelayTime 1400, one character
        /// waits 1400 ms, two wait 700 ms and three or more wait 466 ms, because of integer
        /// division.
        /// </summary>
        private bool manageDelay = false;
        public bool ManageDelay
        {
            get { return manageDelay; }
            set { manageDelay = value; }
        }

        private int maxDelayTime = 1400;
        public int MaxDelayTime
        {
            get { return maxDelayTime; }
            set { maxDelayTime = value; }
        }

        /// <summary>
        /// A weight of zero or less hides column i. Columns without an entry keep the grid's
        /// default weight.
        /// </summary>
        private float[] columnsFillWeight = new float[0];
        public float[] ColumnsFillWeight
        {
            get { return columnsFillWeight; }
            set { columnsFillWeight = value; }
        }

        /// <summary>
        /// True builds a prefix LIKE ('text%'); false builds a contains LIKE ('%text%').
        /// </summary>
        private bool searchFromFirstChar = true;
        public bool SearchFromFirstChar
        {
            get { return searchFromFirstChar; }
            set { searchFromFirstChar = value; }
        }

        /// <summary>
        /// Setting true runs the query and shows the list at once, without waiting for the timer.
        /// Setting false stops the timer and hides the list, which is all Off() does.
        /// </summary>
        private bool isShowList = false;
        public bool IsShowList
        {
            get { return isShowList; }
            set
            {
                isShowList = value;
                if (isShowList)
                {
                    show_gridview();
                }
                else
                {
                    timer1.Stop();
                    this.Visible = false;
                }
            }
        }

        /// <summary>
        /// Any non-empty array turns on the header row; entry i, when present, labels column i.
        /// </summary>
        private string[] columnHeaders = new string[0];
        public string[] ColumnHeaders
        {
            get { return columnHeaders; }
            set { columnHeaders = value; }
        }

        private DataGridViewContentAlignment[] columnsAlignment = new DataGridViewContentAlignment[0];
        public DataGridViewContentAlignment[] ColumnsAlignment
        {
            get { return columnsAlignment; }
            set { columnsAlignment = value; }
        }

        /// <summary>
        /// True, or a true ColumnDisplayIcons entry, sizes the column to its cells instead of
        /// filling the remaining width.
        /// </summary>
        private bool[] columnAutoSizeModes = new bool[0];
        public bool[] ColumnAutoSizeModes
        {
            get { return columnAutoSizeModes; }
            set { columnAutoSizeModes = value; }
        }

        private bool[] columnDisplayIcons = new bool[0];
        public bool[] ColumnDisplayIcons
        {
            get { return columnDisplayIcons; }
            set { columnDisplayIcons = value; }
        }

        private AutoCompleteDisplayIconTip[] columnDisplayIconsTip = new AutoCompleteDisplayIconTip[0];
        public AutoCompleteDisplayIconTip[] ColumnDisplayIconsTip
        {
            get { return columnDisplayIconsTip; }
            set { columnDisplayIconsTip = value; }
        }

        private bool focusTextBoxAfterSelection = true;
        public bool FocusTextBoxAfterSelection
        {
            get { return focusTextBoxAfterSelection; }
            set { focusTextBoxAfterSelection = value; }
        }

        /// <summary>
        /// Chooses which corner of the text box the list attaches to; see the switch in
        /// show_gridview.
        /// </summary>
        private Alignment listAlignment = Alignment.BottomLeft;
        public Alignment ListAlignment
        {
            get { return listAlignment; }
            set { listAlignment = value; }
        }

        /// <summary>
        /// Set true when an extended key is found on Enter; nothing in this class sets it back to
        /// false.
        /// </summary>
        private bool extendedActive = false;
        public bool ExtendedActive
        {
            get { return extendedActive; }
        }

        /// <summary>
        /// The Enter lookup runs only when the text length lies in this inclusive range. With both
        /// at 0, only empty text qualifies.
        /// </summary>
        private int extendedKeyFieldMinLength = 0;
        public int ExtendedKeyFieldMinLength
        {
            get { return extendedKeyFieldMinLength; }
            set { extendedKeyFieldMinLength = value; }
        }

        private int extendedKeyFieldMaxLength = 0;
        public int ExtendedKeyFieldMaxLength
        {
            get { return extendedKeyFieldMaxLength; }
            set { extendedKeyFieldMaxLength = value; }
        }

        /// <summary>
        /// When false, the query ignores the typed text and returns everything allowed by
        /// SqlWhereText, even with an empty text box. The Down key turns it off, and the next
        /// non-empty text change turns it back on.
        /// </summary>
        protected bool filter = true;
        public bool Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        /// <summary>
        /// When true, typing never starts the timer. On Enter, item_selected runs an exact-match
        /// query limited to one row instead of reading the list.
        /// </summary>
        private bool suppressAutoComplete = false;
        public bool SuppressAutoComplete
        {
            get { return suppressAutoComplete; }
            set { suppressAutoComplete = value; }
        }

        /// <summary>
        /// When true and the list is hidden, Down shows the unfiltered list after 500 ms.
        /// </summary>
        private bool showListWhenKeyDown = false;
        public bool ShowListWhenKeyDown
        {
            get { return showListWhenKeyDown; }
            set { showListWhenKeyDown = value; }
        }
        #endregion PROPERTIES

        #region CONSTRUCTOR
        /// <summary>
        /// Runs no setup, so no events are hooked and the text box stays unset until one of the
        /// other constructors is used.
        /// </summary>
        public CTL_AutoComplete() { }

        /// <summary>
        /// Goes through the property setters so that the SelectFields setter sizes the per-column
        /// arrays to the field count.
        /// </summary>
        private void set_base_parameters(ref TextBox textBox, string[] tableNames, string[] selectFields, string[] conditionFields)
        {
            TextBox = textBox;
            TableNames = tableNames;
            SelectFields = selectFields;
            ConditionFields = conditionFields;
        }

        /// <summary>
        /// Each constructor stores the text box, tables, fields and optional pieces, then calls
        /// start(), which needs the text box to be set already.
        /// </summary>
        public CTL_AutoComplete(ref TextBox textBox, string[] tableNames, string[] selectFields, string[] orderFields, string[] conditionFields)
        {
            set_base_parameters(ref textBox, tableNames, selectFields, conditionFields);
            this.orderFields = orderFields;
            start();
        }

        public CTL_AutoComplete(ref TextBox textBox, string[] tableNames, string[] selectFields, string sqlWhere, string[] orderFields, string[] conditionFields)
        {
            set_base_parameters(ref textBox, tableNames, selectFields, conditionFields);
            sqlWhereText = sqlWhere;
            this.orderFields = orderFields;
            start();
        }

        public CTL_AutoComplete(ref TextBox textBox, string[] tableNames, string[] selectFields, string[] orderFields, SortDirection sortDirection, string[] conditionFields)
        {
            set_base_parameters(ref textBox, tableNames, selectFields, conditionFields);
            this.orderFields = orderFields;
            this.sortDirection = sortDirection;
            start();
        }

        public CTL_AutoComplete(ref TextBox textBox, string[] tableNames, string[] selectFields, string sqlWhere, string[] orderFields, SortDirection sortDirection, string[] conditionFields)
        {
            set_base_parameters(ref textBox, tableNames, selectFields, conditionFields);
            sqlWhereText = sqlWhere;
            this.orderFields = orderFields;
            this.sortDirection = sortDirection;
            start();
        }

        public CTL_AutoComplete(ref TextBox textBox, string[] tableNames, string[] selectFields, string[] conditionFields)
        {
            set_base_parameters(ref textBox, tableNames, selectFields, conditionFields);
            start();
        }

        public CTL_AutoComplete(ref TextBox textBox, string[] tableNames, string[] selectFields, string sqlWhere, string[] conditionFields)
        {
            set_base_parameters(ref textBox, tableNames, selectFields, conditionFields);
            sqlWhereText = sqlWhere;
            start();
        }

        /// <summary>
        /// The join overloads store joinFields and joinTypes, which take effect only under the
        /// conditions described at the joinFields field.
        /// </summary>
        public CTL_AutoComplete(ref TextBox textBox, string[] tableNames, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string[] orderFields, string[] conditionFields)
        {
            set_base_parameters(ref textBox, tableNames, selectFields, conditionFields);
            this.joinFields = joinFields;
            this.joinTypes = joinTypes;
            this.orderFields = orderFields;
            start();
        }

        public CTL_AutoComplete(ref TextBox textBox, string[] tableNames, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string[] orderFields, SortDirection sortDirection, string[] conditionFields)
        {
            set_base_parameters(ref textBox, tableNames, selectFields, conditionFields);
            this.joinFields = joinFields;
            this.joinTypes = joinTypes;
            this.orderFields = orderFields;
            this.sortDirection = sortDirection;
            start();
        }

        public CTL_AutoComplete(ref TextBox textBox, string[] tableNames, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string sqlWhere, string[] orderFields, string[] conditionFields)
        {
            set_base_parameters(ref textBox, tableNames, selectFields, conditionFields);
            sqlWhereText = sqlWhere;
            this.joinFields = joinFields;
            this.joinTypes = joinTypes;
            this.orderFields = orderFields;
            start();
        }

        public CTL_AutoComplete(ref TextBox textBox, string[] tableNames, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string sqlWhere, string[] orderFields, SortDirection sortDirection, string[] conditionFields)
        {
            set_base_parameters(ref textBox, tableNames, selectFields, conditionFields);
            sqlWhereText = sqlWhere;
            this.joinFields = joinFields;
            this.joinTypes = joinTypes;
            this.orderFields = orderFields;
            this.sortDirection = sortDirection;
            start();
        }
        #endregion CONSTRUCTOR
        
        #region EXTEND SEARCH
        /// <summary>
        /// Turns on the Enter-key lookup in another table; it can be called at any time after
        /// construction, since textBox_KeyDown reads these fields on each key press.
        /// </summary>
        public void ExtendSearch(int extendedKeyFieldMinLength, int extendedKeyFieldMaxLength, string extendedTable, string extendedKeyField, string[] extendedReturnFields)
        {
            useExtendedSearch = true;
            this.extendedTable = extendedTable;
            this.extendedKeyField = extendedKeyField;
            this.extendedReturnFields = extendedReturnFields;
            this.extendedKeyFieldMinLength = extendedKeyFieldMinLength;
            this.extendedKeyFieldMaxLength = extendedKeyFieldMaxLength;
        }
        #endregion EXTEND SEARCH

        #region START
        /// <summary>
        /// The order matters: the text box must be stored before its events are hooked, and the
        /// grid is added while this control starts hidden. SizeChanged keeps the grid the same size
        /// as this control.
        /// </summary>
        private void start()
        {
            this.BackColor = Color.White;
            this.SizeChanged += new EventHandler(CTL_AutoComplete_SizeChanged);
            set_default_to_timer1();
            set_detault_to_textBox();
            set_default_to_gridview();
            this.Controls.Add(gridView);
            this.Visible = false;
        }
        #endregion START

        #region SET DEFAULT
        /// <summary>
        /// The timer stays off until a text change, On(), the Down key or IsShowList starts it.
        /// </summary>
        private void set_default_to_timer1()
        {
            timer1.Interval = delayTime;
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Enabled = false;
        }

        private void set_detault_to_textBox()
        {
            textBox.TextChanged += new EventHandler(textBox_TextChanged);
            textBox.KeyDown += new KeyEventHandler(textBox_KeyDown);
            textBox.Leave += new EventHandler(textBox_Leave);
        }

        /// <summary>
        /// A read-only grid with no headers and single full-row selection; item_selected relies on
        /// SelectedRows holding at most one row.
        /// </summary>
        private void set_default_to_gridview()
        {
            gridView.BorderStyle = BorderStyle.FixedSingle;
            gridView.CellBorderStyle = DataGridViewCellBorderStyle.RaisedVertical;
            gridView.ColumnHeadersVisible = false;
            gridView.RowHeadersVisible = false;
            gridView.AllowUserToAddRows = false;
            gridView.AllowUserToDeleteRows = false;
            gridView.AllowUserToOrderColumns = false;
            gridView.AllowUserToResizeColumns = false;
            gridView.AllowUserToResizeRows = false;
            gridView.MultiSelect = false;
            gridView.ReadOnly = true;
            gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            gridView.ScrollBars = ScrollBars.Vertical;
            gridView.Location = new Point(0, 0);
            gridView.Visible = true;
            gridView.KeyDown += new KeyEventHandler(gridView_KeyDown);
            gridView.CellClick += new DataGridViewCellEventHandler(gridView_CellClick);
            gridView.Leave += new EventHandler(gridView_Leave);
        }
        #endregion SET DEFAULT

        #region INIT
        /// <summary>
        /// Adds each control's Location while walking up the Parent chain, stopping at the control
        /// whose Name equals the form's Name, so the form's own position is not added. For example,
        /// a box at (10, 5) inside a panel at (20, 30) on the form gives (30, 35). The result is
        /// assigned to this.Location, which is relative to this control's parent.
        /// </summary>
        private Point get_absolute_location(Control testControl)
        {
            Control tmpControl = testControl;
            int absX = 0;
            int absY = 0;

            while (tmpControl.Name != testControl.FindForm().Name)
            {
                absX += tmpControl.Location.X;
                absY += tmpControl.Location.Y;
                tmpControl = tmpControl.Parent;
            }
            return new Point(absX, absY);
        }

        /// <summary>
        /// Returns every table name after the first. For example, {"a", "b", "c"} gives {"b", "c"},
        /// and a single table gives an empty array.
        /// </summary>
        private string[] get_join_tables() 
        {
            string[] join_tables = new string[0];

            for (int i = 1; i < tableNames.Length; i++)
            {
                Array.Resize(ref join_tables, i);
                join_tables[i - 1] = tableNames[i];
            }

            return join_tables;
        }
        #endregion INIT

        #region PRIVATE MEMEBERS
        /// <summary>
        /// Example: SqlWhereText "active = 1", conditionFields {code, name}, text "ab", prefix
        /// search gives: active = 1 AND (UPPER(code) LIKE E'AB%' OR UPPER(name) LIKE E'AB%'). With
        /// an empty SqlWhereText, the AND and the parentheses are left out.
        /// </summary>
        private string get_filter_sql_where(bool isExact)
        {
            string sqlWhere = sqlWhereText;

            if (filter)
            {
                // The parentheses keep the ORs of the text condition from binding outside the
                // fixed condition.
                if (sqlWhereText != string.Empty) sqlWhere += " AND (";

                // The text is upper-cased to compare with UPPER(column), which makes the match
                // case-insensitive. Quotes are doubled for SQL. Backslashes are doubled because
                // PostgreSQL E'' strings treat a backslash as an escape character.
                string filterText = textBox.Text.ToUpper();
                filterText = filterText.Replace("'", "''");
                filterText = filterText.Replace("\\", "\\\\");
                
                // The exact form compares with =, and is used by item_selected when
                // suppressAutoComplete is on.
                if (isExact) // Exact match
                {
                    for (int i = 0; i < conditionFields.Length; i++)
                    {
                        sqlWhere += "UPPER(" + conditionFields[i] + ") = E'" + filterText + "'";

                        if (i + 1 < conditionFields.Length) sqlWhere += " OR ";
                    }
                }
                else
                {
                    for (int i = 0; i < conditionFields.Length; i++)
                    {
                        if (searchFromFirstChar)
                        { 
                            sqlWhere += "UPPER(" + conditionFields[i] + ") LIKE E'" + filterText + "%'";
                        }
                        else
                        {
                            sqlWhere += "UPPER(" + conditionFields[i] + ") LIKE E'%" + filterText + "%'";
                        }
                        if (i + 1 < conditionFields.Length) sqlWhere += " OR ";
                    }
                }
                if (sqlWhereText != string.Empty) sqlWhere += ")";
            }
            return sqlWhere;
        }

        /// <summary>
        /// These overloads fill in the defaults: limit -1 means no limit, the order is ascending,
        /// and the match is non-exact.
        /// </summary>
        private DataTable get_autocomplete_data_table()
        {
            return get_autocomplete_data_table(-1, SortDirection.Ascending, false);
        }

        private DataTable get_autocomplete_data_table(int limit)
        {
            return get_autocomplete_data_table(limit, SortDirection.Ascending, false);
        }

        private DataTable get_autocomplete_data_table(int limit, bool isExact)
        {
            return get_autocomplete_data_table(limit, SortDirection.Ascending, isExact);
        }

        private DataTable get_autocomplete_data_table(int limit, SortDirection sortDirection)
        {
            return get_autocomplete_data_table(limit, sortDirection, false);
        }

        private DataTable get_autocomplete_data_table(int limit, SortDirection sortDirection, bool isExact)
        {
            DataTable dataTable = new DataTable();

            // With empty text and filter on, no query runs and an empty table with no columns is
            // returned, so callers see zero rows.
            if (textBox.Text != string.Empty || filter == false)
            {
                // A new connection is opened for each call and closed after the query.
                DTO_BASE newDTO = new DTO_BASE(tableNames[0]);
                newDTO.Connection = this.NewDbConnection();
                newDTO.dbOpen();
                if (limit >= 0)
                    newDTO.SetLimit(limit);

                if (groupByFields.Length > 0)
                    newDTO.GroupByFields = groupByFields;

                bool isDescending = sortDirection == BradeLix.SortDirection.Descending;
                if (tableNames.Length > 1 && joinFields.Length > 1 && joinTypes.Length > 0)
                {
                    dataTable = newDTO.GetJoinDataTable(get_join_tables(), joinFields, joinTypes, SelectFields, get_filter_sql_where(isExact), OrderFields, isDescending);
                }
                else
                {
                    dataTable = newDTO.GetDataTable(SelectFields, get_filter_sql_where(isExact), OrderFields, isDescending);
                }
                
                newDTO.dbClose();
            }

            return dataTable;
        }

        /// <summary>
        /// Rebuilds the grid columns from scratch each time, so column settings changed since the
        /// last call take effect. It hides the list again when no rows come back.
        /// </summary>
        protected void show_gridview()
        {
            gridView.AutoGenerateColumns = false;
            gridView.Columns.Clear();
            Point location = this.get_absolute_location(textBox);
            switch (listAlignment)
            {
                case Alignment.BottomLeft:
                    // Bottom placements add the text box height. Right placements shift left by
                    // the width difference; for example, a list 300 wide under a box 120 wide
                    // moves left by 180 so the right edges line up.
                    location.Y = location.Y + textBox.Size.Height;
                    break;
                case Alignment.BottomRight:
                    location.Y = location.Y + textBox.Size.Height;
                    location.X = location.X - (this.Width - textBox.Size.Width);
                    break;
                case Alignment.TopLeft:
                    // Top placements move up by this control's own height, so the list ends at the
                    // text box's top edge.
                    location.Y = location.Y - this.Height;
                    break;
                case Alignment.TopRight:
                    location.Y = location.Y - this.Height;
                    location.X = location.X - (this.Width - textBox.Size.Width);
                    break;
            }
            this.Location = location;

            // The grid and its rows take this control's background colour, which start() sets to
            // white.
            gridView.BackgroundColor = this.BackColor;
            gridView.RowsDefaultCellStyle.BackColor = this.BackColor;

            DataTable dataTable = get_autocomplete_data_table(-1, this.sortDirection);
            // The other cells of the inserted row stay empty. item_selected recognises this row by
            // index 0 while firstRowText is set.
            if (firstRowText != string.Empty)
            {
                DataRow emptyRow;
                emptyRow = dataTable.NewRow();
                emptyRow[firstRowDisplayedColumnIndex] = firstRowText;
                dataTable.Rows.InsertAt(emptyRow, 0);
            }

            if (dataTable.Rows.Count > 0)
            {
                // One grid column is made for each data table column, read from SelectFields,
                // ColumnsAlignment and the other per-column arrays by the same index.
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    if (columnHeaders.Length > 0)
                    {
                        gridView.ColumnHeadersVisible = true;
                        gridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }

                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();

                    // Maps a select expression to the data table column name: "t.code AS c"
                    // becomes "c", and "t.name" becomes "name". Only an upper-case " AS " is
                    // recognised.
                    string dataPropertyName = SelectFields[i];
                    int aliasPosition = SelectFields[i].IndexOf(" AS ");
                    if (aliasPosition > -1)
                    {
                        string[] alias = SelectFields[i].Split(new string[] { " AS " }, StringSplitOptions.None);
                        if (alias[1] is string) dataPropertyName = alias[1].Trim();                        
                    }

                    int tablePosition = dataPropertyName.IndexOf(".");
                    if (tablePosition > -1)
                    {
                        string[] tablealias = dataPropertyName.Split(new string[] { "." }, StringSplitOptions.None);
                        if (tablealias[1] is string) dataPropertyName = tablealias[1].Trim();
                    }

                    column.DataPropertyName = dataPropertyName;
                    column.ReadOnly = true;
                    if (columnHeaders.Length > i) column.HeaderText = columnHeaders[i];
                    column.DefaultCellStyle.Alignment = columnsAlignment[i];
                    
                    if (columnAutoSizeModes[i] || columnDisplayIcons[i])
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    else
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    // A missing weight keeps the default, a positive weight is applied, and zero
                    // or less hides the column and stops it from being auto-sized.
                    if (columnsFillWeight.Length <= i || columnsFillWeight[i] > 0)
                    {
                        if (columnsFillWeight.Length > i) column.FillWeight = columnsFillWeight[i];
                    }
                    else
                    {
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        column.Visible = false;
                    }

                    if (columnDisplayIcons[i])
                    {
                        column.DefaultCellStyle.Font = new System.Drawing.Font("Times New Roman", gridView.DefaultCellStyle.Font.Size);
                    }
                    gridView.Columns.Add(column);
                }

                // AutoGenerateColumns is off, so only the columns built above appear, bound by
                // DataPropertyName.
                gridView.DataSource = dataTable;

                // The zero-or-less-weight columns are hidden again after the DataSource is set.
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    if (columnsFillWeight.Length > i && columnsFillWeight[i] <= 0)
                        gridView.Columns[i].Visible = false;
                }
                
                this.BringToFront();
                this.Visible = true;
                
                // Clears the selection made when the data was bound. With no row selected, Enter
                // in the text box goes to the text-matching path of item_selected instead of
                // silently taking the first row.
                gridView.SelectedRows[0].Selected = false;

                // Check if selectedValue already exist in dataTable
                bool found = false;
                int rowIndex;
                // If the current SelectedValue appears in the new rows, the grid scrolls so that
                // row is shown first; rowIndex keeps the matching index after the break.
                for (rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
                {
                    if (dataTable.Rows[rowIndex][selectedValueColumnIndex].ToString() == this.selectedValue)
                    {
                        found = true; break;
                    }
                }
                if (found)
                {
                    if (displayedColumnsIndex.Length > 0)
                    {
                        gridView.FirstDisplayedCell = gridView[displayedColumnsIndex[0], rowIndex];
                    }
                    else
                    {
                        gridView.FirstDisplayedCell = gridView[displayedColumnIndex, rowIndex];
                    }
                }

                // -- send message
                if (SearchMatch is SearchMatchHandler) SearchMatch();
            }
            else
            {
                this.Visible = false;
                if (SearchNotMatch is SearchNotMatchHandler) SearchNotMatch();
            }
        }

        /// <summary>
        /// Returns the first grid row whose cell text in checkColumnIndex equals item exactly,
        /// including case, or -1 when none does.
        /// </summary>
        private int findItemInRows(int checkColumnIndex, string item)
        {
            int index = -1;

            for (int i = 0; i < gridView.Rows.Count; i++)
            {
                if (gridView[checkColumnIndex, i].Value.ToString() == item)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Chooses a row in one of three ways: the exact-match query when suppressAutoComplete is
        /// on, the highlighted row of the visible list, or a grid row whose text equals the text
        /// box. Then it fills the text box, SelectedValue and the targets. When no row is chosen,
        /// only the colour fields captured at the start change.
        /// </summary>
        private void item_selected()
        {
            bool select = false;
            int index = -1;

            textBoxForeColor = this.TextBox.ForeColor;
            textBoxBackColor = this.TextBox.BackColor;
            firstRowForeColor = this.TextBox.ForeColor;
            firstRowBackColor = this.TextBox.BackColor;

            if (suppressAutoComplete)
            {
                // The single matching row is bound to the grid so that selectedRow is a grid row
                // with cells like the other paths.
                DataTable dataTable = get_autocomplete_data_table(1, true);
                if (dataTable.Rows.Count > 0)
                {
                    gridView.DataSource = dataTable;
                    selectedRow = gridView.Rows[0];
                    select = true;
                }
            }
            else
            { 
                // A highlighted row counts only while the list is visible; otherwise the stale
                // selection of a hidden list is ignored.
                if (gridView.SelectedRows.Count > 0)
                {
                    if (this.Visible)
                    {
                        index = gridView.SelectedRows[0].Index;
                        selectedRow = gridView.Rows[index];
                        select = true;
                    }
                }

                if (!select)
                {
                    int checkColumnIndex = -1;
                    // When a first row is configured and the text differs from it, the typed text
                    // is matched in the first row's column; otherwise it is matched in
                    // displayedColumnIndex.
                    if (firstRowText != string.Empty && this.TextBox.Text != firstRowText)
                        checkColumnIndex = firstRowDisplayedColumnIndex;
                    else
                        checkColumnIndex = displayedColumnIndex;

                    if (checkColumnIndex > -1)
                    {
                        index = findItemInRows(checkColumnIndex, this.TextBox.Text);
                        if (index > -1)
                        {
                            selectedRow = gridView.Rows[index];
                            select = true;
                        }
                    }
                }
            }

            if (select)
            {
                string targetValue = string.Empty;
                // Row 0 is the inserted first row only when firstRowText is set and the list path
                // was used. It gives firstRowText and FirstRowValue instead of cell values.
                if (!suppressAutoComplete && selectedRow.Index == 0 && firstRowText != string.Empty)
                {
                    targetValue = firstRowText;
                    this.TextBox.ForeColor = firstRowForeColor;
                    this.TextBox.BackColor = firstRowBackColor;
                    selectedValue = firstRowValue;
                }
                else
                {
                    if (displayedColumnsIndex.Length > 0)
                    {
                        for (int i = 0; i < displayedColumnsIndex.Length; i++)
                        {
                            if (targetValue != string.Empty) targetValue += displayedColumnsSeparator;
                            if (displayedColumnsEnclosure.Length > 0) targetValue += displayedColumnsEnclosure[0];
                            targetValue += selectedRow.Cells[this.DisplayedColumnsIndex[i]].Value.ToString();
                            if (displayedColumnsEnclosure.Length > 1) targetValue += displayedColumnsEnclosure[1];
                        }
                    }
                    else
                    {
                        // Cells are read with ToString, so an empty database value is written as
                        // an empty string.
                        targetValue = selectedRow.Cells[displayedColumnIndex].Value.ToString();
                    }
                    this.TextBox.ForeColor = textBoxForeColor;
                    this.TextBox.BackColor = textBoxBackColor;
                    selectedValue = selectedRow.Cells[selectedValueColumnIndex].Value.ToString();
                }
                // Writing Text fires textBox_TextChanged, which restarts the timer for non-empty
                // text; the Stop that follows cancels it so the list does not reopen.
                this.TextBox.Text = targetValue;
            }

            if (select)
            {
                timer1.Stop();
                this.Visible = false;

                // Target writing needs the flag, at least one table, and at least one column index
                // array with entries.
                if (isSetTarget)
                {
                    bool pass = true;
                    if (!(tableNames.Length > 0)) pass = false;
                    if (!(targetTextboxColumnsIndex.Length > 0 || targetLabelColumnsIndex.Length > 0)) pass = false;
                    if (pass)
                    {
                        if (targetTextBoxes.Length > 0 || targetLabels.Length > 0)
                        {
                            if (targetTextBoxes.Length > 0)
                            {
                                if (targetTextboxColumnsIndex.Length > 0)
                                {
                                    for (int i = 0; i < targetTextboxColumnsIndex.Length; i++)
                                    {
                                        // Fills targetTextBoxes[i] from the column in
                                        // targetTextboxColumnsIndex[i]. For example, indexes {2,
                                        // 3} fill the first two boxes from cells 2 and 3 of the
                                        // chosen row.
                                        this.targetTextBoxes[i].Text = selectedRow.Cells[targetTextboxColumnsIndex[i]].Value.ToString();

                                        if (isSetTargetAutocomplete)
                                        {
                                            this.TargetAutoCompletes[i].Off();
                                        }
                                    }
                                }
                            }
                            
                            if (targetLabels.Length > 0)
                            {
                                if (targetLabelColumnsIndex.Length > 0)
                                {
                                    for (int i = 0; i < targetLabelColumnsIndex.Length; i++)
                                    {
                                        this.targetLabels[i].Text = selectedRow.Cells[targetLabelColumnsIndex[i]].Value.ToString();
                                    }
                                }
                            }
                        }
                        else
                        {
                            pass = false;
                        }
                    }
                }

                if (this.AutoCompleteSelected is AutoCompleteSelectedHandler) this.AutoCompleteSelected();
            }
        }
        #endregion PRIVATE MEMBERS

        #region PUBLIC MEMBERS
        /// <summary>
        /// Clear all setting in autocomplete
        /// </summary>
        public void ClearAll()
        {
            // Empties the query settings and the text box targets. joinTypes, groupByFields, the
            // label targets and the per-column arrays are left as they are.
            Array.Resize(ref tableNames, 0);
            Array.Resize(ref joinFields, 0);
            Array.Resize(ref selectFields, 0);
            Array.Resize(ref orderFields, 0);
            sqlWhereText = string.Empty;
            Array.Resize(ref conditionFields, 0);

            SetTarget();
        }

        /// <summary>
        /// Clear target setting.
        /// </summary>
        public void SetTarget()
        {
            // targetAutoCompletes becomes null, but with isSetTargetAutocomplete false
            // item_selected never reads it.
            Array.Resize(ref targetTextBoxes, 0);
            Array.Resize(ref targetTextboxColumnsIndex, 0);
            targetAutoCompletes = null;
            isSetTarget = false;
            isSetTargetAutocomplete = false;
        }

        /// <summary>
        /// The index setter recomputes isSetTarget from its own length, so an empty index array
        /// turns targets off even though boxes were given.
        /// </summary>
        public void SetTarget(TextBox[] targetTextBoxes, int[] targetTextboxColumnsIndex, CTL_AutoComplete[] targetAutoCompletes)
        {
            TargetTextBoxes = targetTextBoxes;
            TargetTextboxColumnsIndex = targetTextboxColumnsIndex;
            TargetAutoCompletes = targetAutoCompletes;
        }

        public void SetTarget(TextBox[] targetTextBoxes, int[] targetTextboxColumnsIndex)
        {
            TargetTextBoxes = targetTextBoxes;
            TargetTextboxColumnsIndex = targetTextboxColumnsIndex;
        }

        /// <summary>
        /// Goes through the label setters, so isSetTarget ends up following the length of
        /// targetLabelColumnsIndex.
        /// </summary>
        public void SetTarget(Label[] targetLabels, int[] targetLabelColumnsIndex)
        {
            TargetLabels = targetLabels;
            TargetLabelColumnsIndex = targetLabelColumnsIndex;
        }

        /// <summary>
        /// Turn the AutoComplete on
        /// </summary>
        public void On()
        {
            // Starts the timer, so the list appears after the current interval. Does nothing while
            // suppressAutoComplete is on.
            if (!suppressAutoComplete)
            {
                timer1.Start();
            }
        }

        /// <summary>
        /// Turn the AutoComplete off
        /// </summary>
        public void Off()
        {
            this.IsShowList = false;
        }

        /// <summary>
        /// Get item value by seeking index
        /// </summary>
        public string GetItemValue(int rowIndex)
        {
            return GetItemValue(rowIndex, this.displayedColumnIndex);
        }

        /// <summary>
        /// Get item value by seeking index
        /// </summary>
        public string GetItemValue(int rowIndex, int columnIndex)
        {
            // Asks for only rowIndex + 1 rows and reads the last one asked for; for example,
            // rowIndex 2 uses limit 3 and returns row [2]. The current text and filter apply, and
            // an out-of-range row gives an empty string.
            string retVal = string.Empty;
            DataTable data = get_autocomplete_data_table(rowIndex + 1);

            if (data.Rows.Count > rowIndex)
            {
                retVal = data.Rows[rowIndex][columnIndex].ToString();
            }

            return retVal;
        }

        /// <summary>
        /// Get first item value
        /// </summary>
        public string GetFirstValue()
        {
            string retVal = string.Empty;

            // Clear filter
            bool tempFilter = this.filter;
            // Turning the filter off lets the query run with the emptied text box and no text
            // condition. Emptying the text fires TextChanged, which stops the timer and hides the
            // list.
            this.filter = false;

            // Clear text in text box
            this.textBox.Text = string.Empty;

            // Hide grid view
            Off();

            // Get first value
            retVal = GetItemValue(0);

            // Restore filter
            this.filter = tempFilter;

            return retVal;
        }

        /// <summary>
        /// Get last item value
        /// </summary>
        public string GetLastValue()
        {
            string retVal = string.Empty;

            // Clear filter
            bool tempFilter = this.filter;
            // Same steps as GetFirstValue, but one row in descending order gives the last value by
            // OrderFields.
            this.filter = false;

            // Clear text in text box
            this.textBox.Text = string.Empty;

            // Hide grid view
            Off();

            // Get last Value
            DataTable data = get_autocomplete_data_table(1, SortDirection.Descending);
            if (data.Rows.Count > 0)
            {
                retVal = data.Rows[0][this.displayedColumnIndex].ToString();
            }

            // Restore filter
            this.filter = tempFilter;

            return retVal;
        }

        /// <summary>
        /// Get value in selected row by seeking index
        /// </summary>
        public string GetSelectedValue(int columnIndex)
        {
            // Reads from the last row chosen by item_selected, so it relies on a selection having
            // been made.
            return this.selectedRow.Cells[columnIndex].Value.ToString();
        }

        /// <summary>
        /// Select the first row
        /// </summary>
        public void GotoFirstRow()
        {
            // Writing the value into the text box fires TextChanged and starts the timer; the
            // Off() after it stops the timer and keeps the list hidden.
            this.textBox.Text = GetFirstValue(); 
            Off();
        }

        /// <summary>
        /// Select the last row
        /// </summary>
        public void GotoLastRow()
        {
            this.textBox.Text = GetLastValue();
            Off();
        }

        public void AddColumnIconTip_Correct(int columnIndex, string text)
        {
        }
        #endregion PUBLIC MEMBERS

        #region ON PAINT
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        #endregion ON PAINT

        #region CONTROL EVENT
        private void CTL_AutoComplete_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the grid filling the whole control, so the list's size is set by this
            // control's Size.
            gridView.Size = this.Size;
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (!suppressAutoComplete)
            {
                if (textBox.Text.Length > 0)
                {
                    // Typing ends the unfiltered mode that the Down key turns on.
                    Filter = true;
                    if (manageDelay)
                    {
                         // The interval is set before Start so the new wait applies to this
                         // keystroke. Each keystroke restarts the countdown, so the query waits
                         // for a pause in typing.
                         if (textBox.Text.Length == 1)
                        {
                            timer1.Interval = maxDelayTime;
                        }
                        else if (textBox.Text.Length == 2)
                        {
                            timer1.Interval = Convert.ToInt32(maxDelayTime / 2);
                        }
                        else if (textBox.Text.Length > 2)
                        {
                            timer1.Interval = Convert.ToInt32(maxDelayTime / 3);
                        }
                        timer1.Start();
                    }
                    else
                    {
                        timer1.Interval = delayTime;
                    }
                    timer1.Start();
                }
                else
                {
                    // Empty text hides the list and cancels any pending query.
                    timer1.Stop();
                    this.Visible = false;
                }
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (this.Visible)
                {
                    // Moves focus into the list and highlights the first row, so Up and Enter are
                    // then handled by gridView_KeyDown.
                    gridView.Focus();
                    gridView.Rows[0].Selected = true;
                }
                else
                {
                    if (showListWhenKeyDown)
                    {
                        // Shows the whole list, not filtered by the text, after a fixed 500 ms
                        // wait.
                        this.Filter = false;
                        this.timer1.Interval = 500;
                        this.timer1.Start();
                    }
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter tries the extended key lookup first when the text length is in range;
                // otherwise it makes a normal selection.
                if (useExtendedSearch && textBox.Text.Length >= extendedKeyFieldMinLength && textBox.Text.Length <= extendedKeyFieldMaxLength)
                {
                    DTO_BASE newDTO = new DTO_BASE(extendedTable);
                    newDTO.Connection = this.NewDbConnection();
                    newDTO.dbOpen();
                    newDTO.SetLimit(1);
                    // Matches the text exactly against the key column, with the same quote and
                    // backslash escaping as get_filter_sql_where, and takes at most one row.
                    DataTable dataTable = newDTO.GetDataTable(extendedReturnFields, extendedKeyField + "=E'" + textBox.Text.Replace("'", "''").Replace("\\", "\\\\") + "'");
                    if (dataTable.Rows.Count > 0)
                    {
                        string field = string.Empty;
                        // Reads each returned value by its field name into the slot of the same
                        // index, collecting the field names for the error message.
                        Array.Resize(ref extendedReturnValues, extendedReturnFields.Length);
                        for (int i = 0; i < dataTable.Columns.Count; i++)
                        {
                            if (field != string.Empty) field += ",";
                            field += extendedReturnFields[i];
                            extendedReturnValues[i] = dataTable.Rows[0][extendedReturnFields[i]].ToString();
                        }

                        if (extendedReturnValues.Length > 0)
                        {
                            extendedActive = true;
                            ExtendedKeyFoundArgs args = new ExtendedKeyFoundArgs(extendedReturnValues);
                            ExtendedKeyFound(args);
                        }
                        else
                        {
                            // Shows an error box naming the fields read, with the configured error
                            // caption.
                            MessageBox.Show("เกิดข้อผิดพลาดในการอ่านค่า " + field + " !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        // A key that is not found falls back to the normal selection, so typed
                        // text can still match the list.
                        item_selected();
                    }
                    newDTO.dbClose();
                }
                else
                {
                    item_selected();
                }
            }
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            // Mono raises Leave before the control taking the focus has it, so the grid is
            // looked at once the focus has moved.
            textBox.BeginInvoke(new MethodInvoker(delegate
            {
                // The list is hidden only when focus did not move into the grid, so pressing Down
                // to enter the list keeps it open.
                if (!gridView.Focused)
                {
                    if (this.Visible) this.Visible = false;
                }
            }));
        }
        #endregion CONTROL EVENT

        #region TIMER EVENT
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stops first so the tick runs once per Start, giving one query for each pause in
            // typing.
            timer1.Stop();
            show_gridview();
        }
        #endregion TIMER EVENT

        #region GRIDVIEW EVENT
        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the list selects the highlighted row, since the list is visible and has
                // a selection.
                this.item_selected();
                if (focusTextBoxAfterSelection) textBox.Focus();
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up on the first row clears the selection and returns to the text box, undoing
                // the Down-key entry.
                if (gridView.Rows[0].Selected)
                {
                    gridView.SelectedRows[0].Selected = false;
                    textBox.Focus(); // back to textBox
                }
            }
        }

        private void gridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises CellClick before it selects the row clicked.
            if (e.RowIndex >= 0) gridView.Rows[e.RowIndex].Selected = true;
            // A header click has RowIndex -1, so no row is selected here and item_selected uses
            // whatever selection already exists.
            this.item_selected();
            if (focusTextBoxAfterSelection) textBox.Focus();
        }

        private void gridView_Leave(object sender, EventArgs e)
        {
            // Leaving the grid for the text box keeps the list open; leaving for any other control
            // raises GridViewLeave and hides it.
            if (!textBox.Focused)
            {
                if (GridViewLeave is GridViewLeavedHandler) GridViewLeave();
                this.Visible = false;
            }
        }
        #endregion GRIDVIEW EVENT
    }
}
