/*
 * Edits the bill of materials for one parent item. The upper grid lists the parent item's units
 * and picks which unit the recipe belongs to. The lower grid lists that recipe's child items, each
 * with a sequence number, a required quantity and a unit. Four cross-linked lookups (item code,
 * trade name, generic name, barcode) choose the child to add, and a pick in any of them fills the
 * others and rebuilds the child unit list. bomParentId is the shared state that ties these
 * together: 0 means the selected parent unit has no parent row yet, the first add inserts one, and
 * deleting the last child removes it again. Every database step opens its own connection and
 * closes it before returning.
 */
#region

using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

#endregion

namespace BradeLix
{
    public class form_SetBOM : UI_FORM_BASE_DB
    {
        #region "Member Variable"
        /// <summary>
        /// The four lookup controls are created in form_SetBOM_Load by the atc_build_* methods and
        /// then cross-linked by the atc_finalset_* methods, so all four must exist before any
        /// SetTarget call refers to them.
        /// </summary>
        private CTL_AutoComplete ctl_atcItemCode;
        private CTL_AutoComplete ctl_atcTradeName;
        private CTL_AutoComplete ctl_atcGenericName;
        private CTL_AutoComplete ctl_atcBarcode;
        /// <summary>
        /// Set once by the constructor; it is the key for every parent, child and on-hand query on
        /// this form.
        /// </summary>
        private String parentItemCode = String.Empty;
        /// <summary>
        /// Id of the parent row for the currently selected parent unit, or 0 when that unit has no
        /// recipe row. It is written by change_parent_unit, add_bom_child_row and
        /// delete_bom_child_data, and reload_dgvBomChild loads nothing while it is 0.
        /// </summary>
        private Int32 bomParentId = 0;
        /// <summary>
        /// Records which lookup box the user last picked an item from, so goto_enter_field can
        /// return focus there after an add; the Barcode default puts the first focus in the barcode
        /// box.
        /// </summary>
        private ItemField enterField = ItemField.Barcode;
        private DataGridView dgvBomChild;
        private GroupBox groupBox1;
        private RadioButton radBarcodeNoUsed;
        private RadioButton radBarcodeUsed;
        private Label label6;
        private TextBox atcTradeName;
        private Label label13;
        private TextBox atcItemCode;
        private TextBox atcBarcode;
        private TextBox atcGenericName;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label lbParentItemCode;
        private Label lbParentTradeName;
        private Button btAddToBom;
        private TextBox tbxReqQty;
        private TextBox tbxOnhand;
        private ComboBox cboChildUnit;
        private Label label42;
        private Label label80;
        private Label label1;
        private Button btSetProduct;
        private Button btClose;
        private Label label5;
        private DataGridView dgvParentUnit;
        private ToolTip toolTip1;
        private Button btExtractProduct;
        private Label label7;
        private Label label8;
        private NumericUpDown nudBatchSize;
        private Label lbParentUnit;
        private Label lbBomAlready;
        /// <summary>
        /// Last accepted text of the quantity box; it is passed by ref to the validator in
        /// tbxReqQty_TextChanged, which compares against it and updates it.
        /// </summary>
        private String prev_tbxReqQty = String.Empty;
        #endregion
        #region "Constructor"
        /// <summary>
        /// Only stores the parent code; nothing is read from the database until the Load event.
        /// </summary>
        public form_SetBOM(String parentItemCode)
        {
            InitializeComponent();
            this.parentItemCode = parentItemCode;
        }
        #endregion 
        #region "Private Function Method"
        #region "Country Spec Methods"
        #endregion
        #region "Data Validate Method"
        #endregion
        #region "Data Find / Report Method"
        /// <summary>
        /// Binds the combo to the units defined for itemCode: the item-unit table is inner-joined
        /// to the unit table on unit_id, filtered by item code and sorted by local description. For
        /// an empty or unknown code the table has no rows, no index is selected, and
        /// get_child_unit_id then returns an empty string.
        /// </summary>
        private void rebuild_cboUnit(ref ComboBox comboBox, String itemCode)
        {
            DTO_ItemUnitData itemUnitData = new DTO_ItemUnitData();
            itemUnitData.Connection = NewDbConnection();
            itemUnitData.dbOpen();

            // Display and value members are set before DataSource so the binding uses these
            // columns from the start; SelectedValue elsewhere is a unit_id.
            comboBox.DisplayMember = "unit_desc";
            comboBox.ValueMember = "unit_id";
            comboBox.DataSource = itemUnitData.GetJoinDataTable(
                new String[] { "inv_unit" },
                new String[] { "unit_id", "unit_id" },
                new JoinType[] { JoinType.Inner }, 
                new String[] { 
                    "a.unit_id",
                    "b.unit_desc_local AS unit_desc"},
                "a.item_code='" + quote_sql(itemCode) + "'",
                new String[] { "b.unit_desc_local" });

            itemUnitData.dbClose();

            // Selecting index 0 makes the first unit current, which raises SelectedIndexChanged
            // and refreshes the on-hand box through show_onhand.
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows a tick in the status cell when a recipe parent row exists for that unit, and an
        /// empty icon otherwise.
        /// </summary>
        private void set_dgvParentUnit_icon(Int32 rowIndex, Boolean checkedStatus)
        {
            DataGridViewImageCell imageCell = ((DataGridViewImageCell)dgvParentUnit.Rows[rowIndex].Cells["status"]);
            imageCell.Value = (checkedStatus) ? Properties.Resources.ico_sign_right01 : Properties.Resources.ico_sign_empty01;
        }

        /// <summary>
        /// Defines the three unbound columns of the parent-unit grid. Their names "unitId",
        /// "status" and "unitDesc" are the keys other methods use to read the selected row.
        /// </summary>
        private void set_dgvParentUnit()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();


            // Turned off so only the columns added below appear; rows are filled by hand in
            // reload_dgvParentUnit.
            dgvParentUnit.AutoGenerateColumns = false;

            DataGridViewTextBoxColumn dgvColUnitId = dgvHelper.CreateDgvTextBoxColumn("unitId", "unit_id", "");
            dgvColUnitId.Visible = false;

            DataGridViewImageColumn dgvColStatus = dgvHelper.CreateDgvImageColumn("status", "");
            dgvColStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;

            DataGridViewTextBoxColumn dgvColUnitDesc = dgvHelper.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "");
            dgvColUnitDesc.FillWeight = 100;
            dgvColUnitDesc.ReadOnly = true;

            dgvParentUnit.Columns.Add(dgvColUnitId);
            dgvParentUnit.Columns.Add(dgvColStatus);
            dgvParentUnit.Columns.Add(dgvColUnitDesc);
        }

        /// <summary>
        /// Adds one row per unit of the parent item, using the same join as rebuild_cboUnit. Each
        /// row's tick shows whether a recipe parent row already exists for that unit. The parent
        /// DTO is opened only when there are units to check.
        /// </summary>
        private void reload_dgvParentUnit(String itemCode)
        {
            DTO_ItemUnitData itemUnitData = new DTO_ItemUnitData();
            itemUnitData.Connection = NewDbConnection();
            itemUnitData.dbOpen();

            System.Data.DataTable dt = itemUnitData.GetJoinDataTable(
                new String[] { "inv_unit" },
                new String[] { "unit_id", "unit_id" },
                new JoinType[] { JoinType.Inner }, 
                new String[] { 
                    "a.unit_id",
                    "b.unit_desc_local AS unit_desc"},
                "a.item_code='" + quote_sql(itemCode) + "'",
                new String[] { "b.unit_desc_local" });


            if (dt.Rows.Count > 0)
            {
                DTO_Mfg_Bom_Parent bomParent = new DTO_Mfg_Bom_Parent();
                bomParent.Connection = NewDbConnection();
                bomParent.dbOpen();

                Int32 newRowId = -1;
                for (Int32 i = 0; i < dt.Rows.Count; i++)
                {
                    newRowId = dgvParentUnit.Rows.Add();
                    String unitId = dt.Rows[i]["unit_id"].ToString();
                    // One existence query per unit, so a parent with three units makes three
                    // calls.
                    Boolean rowExists = (bomParent.RowExists(parentItemCode, unitId)) ? true : false;
                    set_dgvParentUnit_icon(i, rowExists);
                    dgvParentUnit["unitId", newRowId].Value = dt.Rows[i]["unit_id"].ToString();
                    dgvParentUnit["unitDesc", newRowId].Value = dt.Rows[i]["unit_desc"].ToString();
                }

                bomParent.dbClose();
            }

            itemUnitData.dbClose();

            // When the helper reports that the first row was already selected, change_parent_unit
            // is called here directly so bomParentId, the batch size and the child grid still load
            // for that unit.
            if (UTIL_DataGridViewHelper.SelectFirstRow(ref dgvParentUnit)
                == DataGridViewSelectFirstRowResult.FirstRowAlreadySelected)
            {
                change_parent_unit();
            }
        }

        /// <summary>
        /// Item-code lookup over items left-joined to generic names, excluding suppressed items and
        /// matching on the upper-cased item code. The result columns are generic name, item code
        /// and trade name (indexes 0, 1, 2). The width of 0 hides the generic name, and both the
        /// shown and the selected value come from column 1, the item code.
        /// </summary>
        private void atc_build_item_code()
        {
            #region "Build ATC for ItemCode"
            Single[] colWidth = { 0f, 35f, 65f };
            ctl_atcItemCode = new CTL_AutoComplete(ref atcItemCode,
                new String[] { "inv_item", "inv_gen_name" },
                new String[] { "generic_name_id", "generic_name_id" },
                new JoinType[] { JoinType.Left },
                new String[] { 
                                        "b.generic_name", 
                                        "a.item_code", 
                                        "a.trade_name" },
                "(NOT a.is_suppress)",
                new String[] { "UPPER(a.item_code)" },
                new String[] { "a.item_code" });

            ctl_atcItemCode.ColumnsFillWeight = colWidth;
            ctl_atcItemCode.AutoCompleteSelected +=
                new AutoCompleteSelectedHandler(ctl_atcItemCode_AutoCompleteSelected);
            ctl_atcItemCode.DisplayedColumnIndex = 1;
            ctl_atcItemCode.SelectedValueColumnIndex = 1;
            ctl_atcItemCode.ManageDelay = true;
            ctl_atcItemCode.Size = new Size(340, 180);
            ctl_atcItemCode.ColumnHeaders = new String[] { "", "รหัสสินค้า", "ชื่อทางการค้า" };
            ctl_atcItemCode.FocusTextBoxAfterSelection = false;
            #endregion 
        }

        /// <summary>
        /// After a pick, copies column 2 (trade name) into the trade-name box and column 0 (generic
        /// name) into the generic-name box, passing the partner lookups along with them. It must
        /// run after every atc_build_* call, because it reads ctl_atcTradeName and
        /// ctl_atcGenericName.
        /// </summary>
        private void atc_finalset_item_code()
        {
            TextBox[] targetTextBox = new TextBox[] { atcTradeName, atcGenericName };
            Int32[] displayField = new Int32[] { 2, 0 };
            CTL_AutoComplete[] atc = new CTL_AutoComplete[] { ctl_atcTradeName, ctl_atcGenericName };
            ctl_atcItemCode.SetTarget(targetTextBox, displayField, atc);
            this.Controls.Add(ctl_atcItemCode);
        }

        /// <summary>
        /// Order matters. select_item rebuilds the unit list from the item code box first,
        /// fill_barcode then reads whichever child unit is selected at that moment, and
        /// select_unit_at_saleUnit moves the selection to the sale unit. After that the quantity
        /// resets to 1 and gets focus, and the add button is re-checked.
        /// </summary>
        private void ctl_atcItemCode_AutoCompleteSelected()
        {
            select_item();
            fill_barcode();
            select_unit_at_saleUnit();
            enterField = ItemField.ItemCode;
            tbxReqQty.Text = "1";
            tbxReqQty.Focus();
            tbxReqQty.SelectAll();
            test_btSetToBOM();
        }

        /// <summary>
        /// Same query as the item-code lookup but matched on the upper-cased trade name and showing
        /// column 2. SearchFromFirstChar is turned off here, unlike in the item-code lookup.
        /// </summary>
        private void atc_build_trade_name()
        {
            #region "Build ATC for TradeName"
            Single[] colWidth = { 0f, 35f, 65f };
            ctl_atcTradeName = new CTL_AutoComplete(ref atcTradeName,
                new String[] { "inv_item", "inv_gen_name" },
                new String[] { "generic_name_id", "generic_name_id" },
                new JoinType[] { JoinType.Left },
                new String[] { 
                                        "b.generic_name", 
                                        "a.item_code", 
                                        "a.trade_name" },
                "(NOT a.is_suppress)",
                new String[] { "UPPER(a.trade_name)" },
                new String[] { "a.trade_name" });

            ctl_atcTradeName.ColumnsFillWeight = colWidth;
            ctl_atcTradeName.AutoCompleteSelected +=
                new AutoCompleteSelectedHandler(ctl_atcTradeName_AutoCompleteSelected);
            ctl_atcTradeName.DisplayedColumnIndex = 2;
            ctl_atcTradeName.ManageDelay = true;
            ctl_atcTradeName.Size = new Size(340, 180);
            ctl_atcTradeName.ColumnHeaders = new String[] { "", "รหัสสินค้า", "ชื่อทางการค้า" };
            ctl_atcTradeName.SearchFromFirstChar = false;
            ctl_atcTradeName.FocusTextBoxAfterSelection = false;
            #endregion 
        }

        /// <summary>
        /// A trade-name pick copies column 1 (item code) and column 0 (generic name) into the other
        /// two boxes.
        /// </summary>
        private void atc_finalset_trade_name()
        {
            TextBox[] targetTextBox = new TextBox[] { atcItemCode, atcGenericName };
            Int32[] displayField = new Int32[] { 1, 0 };
            CTL_AutoComplete[] atc = new CTL_AutoComplete[] { ctl_atcItemCode, ctl_atcGenericName };
            ctl_atcTradeName.SetTarget(targetTextBox, displayField, atc);
            this.Controls.Add(ctl_atcTradeName);
        }

        /// <summary>
        /// Same steps as the item-code handler; only the recorded enterField differs, so focus
        /// returns to the trade-name box after an add.
        /// </summary>
        private void ctl_atcTradeName_AutoCompleteSelected()
        {
            select_item();
            fill_barcode();
            select_unit_at_saleUnit();
            enterField = ItemField.TradeName;
            tbxReqQty.Text = "1";
            tbxReqQty.Focus();
            tbxReqQty.SelectAll();
            test_btSetToBOM();
        }

        /// <summary>
        /// Uses an inner join, so only items that have a generic name can be found. The column
        /// order differs from the other lookups: item code, generic name, trade name. The hidden
        /// column 0 is the item code, and matching uses either the generic name or the trade name.
        /// </summary>
        private void atc_build_generic_name()
        {
            #region "Build ATC for GenericName"
            Single[] colWidth = { 0f, 100f, 100f };
            ctl_atcGenericName = new CTL_AutoComplete(ref atcGenericName,
                new String[] { "inv_item", "inv_gen_name" },
                new String[] { "generic_name_id", "generic_name_id" },
                new JoinType[] { JoinType.Inner },
                new String[] { 
                                        "a.item_code", 
                                        "b.generic_name", 
                                        "a.trade_name" },
                "(NOT a.is_suppress)",
                new String[] { 
                    "UPPER(b.generic_name)", 
                    "UPPER(a.trade_name)" },
                new String[] { "b.generic_name" });

            ctl_atcGenericName.ColumnsFillWeight = colWidth;
            ctl_atcGenericName.AutoCompleteSelected +=
                new AutoCompleteSelectedHandler(ctl_atcGenericName_AutoCompleteSelected);
            ctl_atcGenericName.DisplayedColumnIndex = 1;
            ctl_atcGenericName.ManageDelay = true;
            ctl_atcGenericName.Size = new Size(440, 180);
            ctl_atcGenericName.ColumnHeaders = new String[] { "", "ชื่อสามัญ", "ชื่อทางการค้า" };
            ctl_atcGenericName.SearchFromFirstChar = false;
            ctl_atcGenericName.FocusTextBoxAfterSelection = false;
            #endregion 
        }

        /// <summary>
        /// Because of that column order, column 0 (item code) goes to the item box and column 2
        /// (trade name) to the trade-name box.
        /// </summary>
        private void atc_finalset_generic_name()
        {
            TextBox[] targetTextBox = new TextBox[] { atcItemCode, atcTradeName };
            Int32[] displayField = new Int32[] { 0, 2 };
            CTL_AutoComplete[] atc = new CTL_AutoComplete[] { ctl_atcItemCode, ctl_atcTradeName };
            ctl_atcGenericName.SetTarget(targetTextBox, displayField, atc);
            this.Controls.Add(ctl_atcGenericName);
        }

        /// <summary>
        /// Same steps as the other name handlers, recording GenericName as the field to refocus.
        /// </summary>
        private void ctl_atcGenericName_AutoCompleteSelected()
        {
            select_item();
            fill_barcode();
            select_unit_at_saleUnit();
            enterField = ItemField.GenericName;
            tbxReqQty.Text = "1";
            tbxReqQty.Focus();
            tbxReqQty.SelectAll();
            test_btSetToBOM();
        }

        /// <summary>
        /// Inner-joins item-unit data to items and left-joins generic names. The columns are
        /// generic name, barcode, item code and trade name, matched on item code or barcode.
        /// SuppressAutoComplete starts true to match radBarcodeUsed, which the designer leaves
        /// checked.
        /// </summary>
        private void atc_build_barcode()
        {
            #region "ATC for Barcode"
            Single[] colWidth = { 0f, 27f, 27f, 46f };
            ctl_atcBarcode = new CTL_AutoComplete(ref atcBarcode,
                new String[] { "inv_item_unit_data", "inv_item", "inv_gen_name" },
                new String[] { "a.item_code", "b.item_code",
                 "b.generic_name_id", "c.generic_name_id"},
                new JoinType[] { JoinType.Inner, JoinType.Left },
                new String[] {  
                                        "c.generic_name",
                                        "a.barcode", 
                                        "a.item_code",
                                        "b.trade_name" },
                "(NOT b.is_suppress)",
                new String[] { 
                    "a.item_code",
                    "a.barcode" },
                new String[] { "a.barcode" });

            ctl_atcBarcode.ColumnsFillWeight = colWidth;
            ctl_atcBarcode.AutoCompleteSelected +=
                new AutoCompleteSelectedHandler(ctl_atcBarcode_AutoCompleteSelected);
            ctl_atcBarcode.DisplayedColumnIndex = 1;
            ctl_atcBarcode.ManageDelay = true;
            ctl_atcBarcode.Size = new Size(420, 180);
            ctl_atcBarcode.ColumnHeaders = new String[] { "", "บาร์โค้ด", "รหัสสินค้า", "ชื่อทางการค้า" };
            ctl_atcBarcode.FocusTextBoxAfterSelection = false;
            ctl_atcBarcode.SuppressAutoComplete = true;
            #endregion 
        }

        /// <summary>
        /// A barcode pick fills the item code from column 2, the trade name from column 3 and the
        /// generic name from column 0.
        /// </summary>
        private void atc_finalset_barcode()
        {
            TextBox[] targetTextBox = new TextBox[] { atcItemCode, atcTradeName, atcGenericName };
            Int32[] displayField = new Int32[] { 2, 3, 0 };
            CTL_AutoComplete[] atc = new CTL_AutoComplete[] { ctl_atcItemCode, ctl_atcTradeName, ctl_atcGenericName };
            ctl_atcBarcode.SetTarget(targetTextBox, displayField, atc);
            this.Controls.Add(ctl_atcBarcode);
        }

        /// <summary>
        /// The unit comes from the barcode itself rather than from the item's sale unit, and
        /// fill_barcode is not called, so the scanned barcode stays in its box.
        /// </summary>
        private void ctl_atcBarcode_AutoCompleteSelected()
        {
            select_item();
            select_unit_by_barcode();
            enterField = ItemField.Barcode;
            tbxReqQty.Text = "1";
            tbxReqQty.Focus();
            tbxReqQty.SelectAll();
            test_btSetToBOM();
        }

        /// <summary>
        /// Overwrites an existing grid row. The trade name is read fresh from the database for the
        /// child code instead of being passed in, and the quantity is formatted to
        /// APP_Config.QtyDecimal places. The add path and the move_up/move_down swaps both use it.
        /// </summary>
        private void write_bom_child_row(Int32 rowIndex, Int32 bomChildId,
            Int32 seq, String childItemCode, Decimal reqQty, String unitDesc)
        {
            DTO_Item item = new DTO_Item();
            item.Connection = NewDbConnection();
            item.dbOpen();

            dgvBomChild["bomChildId", rowIndex].Value = bomChildId;
            dgvBomChild["seq", rowIndex].Value = seq;
            dgvBomChild["itemCode", rowIndex].Value = childItemCode;
            dgvBomChild["tradeName", rowIndex].Value = item.GetTradeName(childItemCode);
            dgvBomChild["reqQty", rowIndex].Value = UTIL_Data.ToProperText(reqQty, APP_Config.QtyDecimal);
            dgvBomChild["unitDesc", rowIndex].Value = unitDesc;
            item.dbClose();
        }

        /// <summary>
        /// Appends a row and writes its values, then refreshes the arrow icons on every row,
        /// because the row that used to be last needs its down arrow switched on. The quantity cell
        /// is the only one left white, marking it as the editable column.
        /// </summary>
        private void add_dgvBomChild_row(Int32 bomChildId, Int32 seq, String childItemCode, Decimal reqQty, String unitDesc)
        {
            // The grid's default font is captured so the item code and quantity cells can use a
            // bold version of it.
            Font fontChildRow = dgvBomChild.DefaultCellStyle.Font;
            Int32 newRowId = dgvBomChild.Rows.Add();
            write_bom_child_row(newRowId, bomChildId, seq, childItemCode, reqQty, unitDesc);
            set_dgvBomChild_image_buttons();

            dgvBomChild["seq", newRowId].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvBomChild["seq", newRowId].Style.BackColor = Color.WhiteSmoke;
            dgvBomChild["seq", newRowId].Style.ForeColor = Color.Gray;

            dgvBomChild["itemCode", newRowId].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvBomChild["itemCode", newRowId].Style.Font = new Font(fontChildRow, FontStyle.Bold);
            dgvBomChild["itemCode", newRowId].Style.BackColor = Color.WhiteSmoke;
            dgvBomChild["itemCode", newRowId].Style.ForeColor = Color.Gray;

            dgvBomChild["tradeName", newRowId].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvBomChild["tradeName", newRowId].Style.BackColor = Color.WhiteSmoke;
            dgvBomChild["tradeName", newRowId].Style.ForeColor = Color.Gray;

            dgvBomChild["reqQty", newRowId].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvBomChild["reqQty", newRowId].Style.Font = new Font(fontChildRow, FontStyle.Bold);
            dgvBomChild["reqQty", newRowId].Style.BackColor = Color.White;

            dgvBomChild["unitDesc", newRowId].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvBomChild["unitDesc", newRowId].Style.BackColor = Color.WhiteSmoke;
            dgvBomChild["unitDesc", newRowId].Style.ForeColor = Color.Gray;

            dgvBomChild["btUp", newRowId].Style.BackColor = Color.WhiteSmoke;
            dgvBomChild["btDown", newRowId].Style.BackColor = Color.WhiteSmoke;
            dgvBomChild["btDel", newRowId].Style.BackColor = Color.WhiteSmoke;
        }

        /// <summary>
        /// The up arrow is active except on the first row, and the down arrow is active except on
        /// the last. With three rows: row 0 has a grey up arrow and a blue down arrow, row 1 has
        /// both blue, and row 2 has a blue up arrow and a grey down arrow.
        /// </summary>
        private void set_dgvBomChild_image_buttons()
        {
            for (Int32 i = 0; i < dgvBomChild.Rows.Count; i++)
            {
                DataGridViewImageCell imageCell = ((DataGridViewImageCell)dgvBomChild.Rows[i].Cells["btUp"]);
                imageCell.Value = (i > 0) ?
                    Properties.Resources.grid_bt_up01_blue : Properties.Resources.grid_bt_up01_grey;

                imageCell = ((DataGridViewImageCell)dgvBomChild.Rows[i].Cells["btDown"]);
                imageCell.Value = (i < dgvBomChild.Rows.Count - 1) ?
                    Properties.Resources.grid_bt_down01_blue : Properties.Resources.grid_bt_down01_grey;

                imageCell = ((DataGridViewImageCell)dgvBomChild.Rows[i].Cells["btDel"]);
                imageCell.Value = Properties.Resources.grid_bt_delete01;
            }
        }

        /// <summary>
        /// Saves the background colour before the helper applies its defaults and puts it back
        /// afterwards, so the designer colour survives. The column names are the keys used by every
        /// cell access, and only reqQty is editable.
        /// </summary>
        private void set_dgvBomChild()
        {
            Color bgColor = dgvBomChild.BackgroundColor;
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.SetDefaultPropertiesType2(ref dgvBomChild);
            dgvBomChild.AllowUserToAddRows = false;
            dgvBomChild.BackgroundColor = bgColor;
            DataGridViewComboBoxColumn dgvColBOMChildId = dgvHelper.CreateDgvComboBoxColumn("bomChildId", "bom_child_id", "");
            dgvColBOMChildId.Visible = false;

            DataGridViewTextBoxColumn dgvColSeq = dgvHelper.CreateDgvTextBoxColumn("seq", "seq", "ลำดับที่");
            dgvColSeq.FillWeight = 70;
            dgvColSeq.ReadOnly = true;

            DataGridViewTextBoxColumn dgvColItemCode = dgvHelper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            dgvColItemCode.FillWeight = 80;
            dgvColItemCode.ReadOnly = true;

            DataGridViewTextBoxColumn dgvColTradeName = dgvHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            dgvColTradeName.FillWeight = 200;
            dgvColTradeName.ReadOnly = true;

            DataGridViewTextBoxColumn dgvColReqQty = dgvHelper.CreateDgvTextBoxColumn("reqQty", "req_qty", "จำนวนที่ใช้");
            dgvColReqQty.FillWeight = 80;
            dgvColReqQty.ReadOnly = false;

            DataGridViewTextBoxColumn dgvColUnitDesc = dgvHelper.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
            dgvColUnitDesc.FillWeight = 70;
            dgvColUnitDesc.ReadOnly = true;

            DataGridViewImageColumn dgvColBtUp = dgvHelper.CreateDgvImageColumn("btUp", "");
            dgvColBtUp.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dgvColBtUp.ReadOnly = true;

            DataGridViewImageColumn dgvColBtDown = dgvHelper.CreateDgvImageColumn("btDown", "");
            dgvColBtDown.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dgvColBtDown.ReadOnly = true;

            DataGridViewImageColumn dgvColBtDel = dgvHelper.CreateDgvImageColumn("btDel", "ลบ");
            dgvColBtDel.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dgvColBtDel.ReadOnly = true;

            dgvBomChild.Columns.Add(dgvColBOMChildId);
            dgvBomChild.Columns.Add(dgvColSeq);
            dgvBomChild.Columns.Add(dgvColItemCode);
            dgvBomChild.Columns.Add(dgvColTradeName);
            dgvBomChild.Columns.Add(dgvColReqQty);
            dgvBomChild.Columns.Add(dgvColUnitDesc);
            dgvBomChild.Columns.Add(dgvColBtUp);
            dgvBomChild.Columns.Add(dgvColBtDown);
            dgvBomChild.Columns.Add(dgvColBtDel);
        }

        /// <summary>
        /// Clears the grid, then, when a parent row exists, loads its children joined to items and
        /// units and ordered by seq. Each child is re-added through add_dgvBomChild_row, so styling
        /// and arrows match newly added rows. With bomParentId 0 the grid stays empty.
        /// </summary>
        private void reload_dgvBomChild()
        {
            dgvBomChild.Rows.Clear();
            if (bomParentId > 0)
            {
                DTO_Mfg_Bom_Child bomChild = new DTO_Mfg_Bom_Child();
                bomChild.Connection = NewDbConnection();
                bomChild.dbOpen();
                System.Data.DataTable dt = bomChild.GetJoinDataTable(
                    new String[] { "inv_item", "inv_unit" },
                    new String[] { "a.child_code", "b.item_code",
                     "a.unit_id", "c.unit_id"},
                    new JoinType[] { JoinType.Inner, JoinType.Inner },
                    new String[] {
                        "a.*",
                        "b.trade_name",
                        "c.unit_desc_local AS unit_desc"},
                    "a.bom_parent_id=" + bomParentId.ToString(),
                    new String[] { "a.seq" });


                if (dt.Rows.Count > 0)
                {
                    Int32 bomChildId, seq;
                    String childItemCode, unitDesc;
                    Decimal reqQty;
                    for (Int32 i = 0; i < dt.Rows.Count; i++)
                    {
                        bomChildId = UTIL_Data.ToInt32(dt.Rows[i]["bom_child_id"]);
                        seq = UTIL_Data.ToInt32(dt.Rows[i]["seq"]);
                        childItemCode = dt.Rows[i]["child_code"].ToString();
                        reqQty = UTIL_Data.ToDecimal(dt.Rows[i]["req_qty"]);
                        unitDesc = dt.Rows[i]["unit_desc"].ToString();
                        add_dgvBomChild_row(bomChildId, seq, childItemCode, reqQty, unitDesc);
                    }
                }

                bomChild.dbClose();
            }
        }
        #endregion 

        /// <summary>
        /// Rebuilds the child unit list from whatever the item-code box holds at that moment; the
        /// lookup handlers call it after the pick has filled that box.
        /// </summary>
        private void select_item()
        {
            rebuild_cboUnit(ref cboChildUnit, atcItemCode.Text);
        }

        /// <summary>
        /// Does nothing when the item has no units; otherwise it selects the item's sale unit by
        /// unit id.
        /// </summary>
        private void select_unit_at_saleUnit()
        {
            if (cboChildUnit.Items.Count > 0)
            {
                DTO_Item item = new DTO_Item();
                item.Connection = NewDbConnection();
                item.dbOpen();
                cboChildUnit.SelectedValue = item.GetSaleUnitId(atcItemCode.Text);
                item.dbClose();
            }
        }

        /// <summary>
        /// Selects the unit that the barcode box's barcode belongs to.
        /// </summary>
        private void select_unit_by_barcode()
        {
            DTO_ItemUnitData itemUnitData = new DTO_ItemUnitData();
            itemUnitData.Connection = NewDbConnection();
            itemUnitData.dbOpen();
            cboChildUnit.SelectedValue = itemUnitData.GetUnitIdFromBarcode(atcBarcode.Text);
            itemUnitData.dbClose();
        }

        /// <summary>
        /// Writes the barcode stored for the item and the currently selected child unit, then calls
        /// Off on the barcode lookup, as clear_form does after each programmatic text change.
        /// </summary>
        private void fill_barcode()
        {
            DTO_ItemUnitData itemUnitData = new DTO_ItemUnitData();
            itemUnitData.Connection = NewDbConnection();
            itemUnitData.dbOpen();
            atcBarcode.Text = itemUnitData.GetBarcode(atcItemCode.Text, get_child_unit_id());
            ctl_atcBarcode.Off();
            itemUnitData.dbClose();
        }

        /// <summary>
        /// The add button is enabled only when the item code exists in the item table and the
        /// required quantity is above zero; for example "0.5" passes and "0" disables it.
        /// </summary>
        private void test_btSetToBOM()
        {
            Boolean enabled = true;

            DTO_Item itemData = new DTO_Item();
            itemData.Connection = NewDbConnection();
            itemData.dbOpen();
            if (!itemData.ItemExists(atcItemCode.Text)) enabled = false;
            itemData.dbClose();

            Decimal reqQty = UTIL_Data.ToDecimal(tbxReqQty.Text);
            if (reqQty <= 0) enabled = false;
            
            btAddToBom.Enabled = enabled;
        }

        /// <summary>
        /// Renumbers the children of the current bomParentId to 1..n in their stored seq order and
        /// writes only the rows whose number changes. For example, after seq 2 is deleted from
        /// 1,2,3,4, the rows 1,3,4 become 1,2,3 with two updates. The grid is then reloaded from
        /// the database.
        /// </summary>
        private void reset_seq(String parentItemCode)
        {
            DTO_Mfg_Bom_Child bomChild = new DTO_Mfg_Bom_Child();
            bomChild.Connection = NewDbConnection();
            bomChild.dbOpen();

            String[] retFields = { 
                                  "bom_child_id",
                                  "seq"};
            String queryString = "bom_parent_id=" + bomParentId.ToString();
            String[] orderBy = { "seq" };
            System.Data.DataTable dt = bomChild.GetDataTable(retFields, queryString, orderBy);

            if (dt.Rows.Count > 0)
            {
                Int32 bomChildId, seq;
                for (Int32 i = 0; i < dt.Rows.Count; i++)
                {
                    bomChildId = UTIL_Data.ToInt32(dt.Rows[i]["bom_child_id"]);
                    seq = UTIL_Data.ToInt32(dt.Rows[i]["seq"]);

                    if (seq != (i + 1))
                    {
                        // SetValue stages the new seq and the following Update applies it to that
                        // one child row.
                        bomChild.SetValue("seq", (i + 1));
                        bomChild.Update("bom_child_id=" + bomChildId.ToString());
                    }
                }
            }

            bomChild.dbClose();

            reload_dgvBomChild();
        }

        /// <summary>
        /// Empties the four lookup boxes, calling Off after each change. Rebuilding the combo with
        /// the now-empty code leaves it with no units. On-hand resets to 0 and quantity to 1, and
        /// the add button is then re-checked against the emptied fields.
        /// </summary>
        private void clear_form()
        {
            atcItemCode.Text = String.Empty; ctl_atcItemCode.Off();
            atcTradeName.Text = String.Empty; ctl_atcTradeName.Off();
            atcGenericName.Text = String.Empty; ctl_atcGenericName.Off();
            atcBarcode.Text = String.Empty; ctl_atcBarcode.Off();
            rebuild_cboUnit(ref cboChildUnit, atcItemCode.Text);
            tbxOnhand.Text = "0";
            tbxReqQty.Text = "1";
            test_btSetToBOM();
        }

        /// <summary>
        /// Works in two phases. First it makes sure the selected parent unit has a parent row,
        /// inserting one with the current batch size and recording its InsertId. Then it inserts
        /// the child with the next sequence number and appends it to the grid. If the parent insert
        /// fails, bomParentId stays 0 and no child is written.
        /// </summary>
        private void add_bom_child_row()
        {
            DTO_Mfg_Bom_Parent bomParent = new DTO_Mfg_Bom_Parent();
            bomParent.Connection = NewDbConnection();
            bomParent.dbOpen();

            if (bomParentId == 0)
            {
                bomParent.SetValue("parent_code", parentItemCode);
                bomParent.SetValue("batch_size", nudBatchSize.Value);
                bomParent.SetValue("parent_unit_id", get_parent_unit_id());
                if (bomParent.Insert() > 0)
                {
                    bomParentId = bomParent.InsertId;
                    // Ticks the selected parent unit, which relies on a row of dgvParentUnit being
                    // selected.
                    set_dgvParentUnit_icon(dgvParentUnit.SelectedRows[0].Index, true);
                }
            }

            bomParent.dbClose();

            if (bomParentId > 0)
            {
                DTO_Mfg_Bom_Child bomChild = new DTO_Mfg_Bom_Child();
                bomChild.Connection = NewDbConnection();
                bomChild.dbOpen();

                // An exception in the child phase stops the remaining steps because the catch is
                // empty; the connection is still closed after it.
                try
                {
                    Int32 lseq = bomChild.GetLastSeqNo(parentItemCode, get_parent_unit_id());
                    Decimal reqQty = UTIL_Data.ToDecimal(tbxReqQty.Text);

                    bomChild.SetValue("bom_parent_id", bomParentId);
                    bomChild.SetValue("child_code", atcItemCode.Text);
                    // The new child goes after the last stored one; for example, a last seq of 3
                    // gives 4.
                    bomChild.SetValue("seq", lseq + 1);
                    bomChild.SetValue("req_qty", reqQty);
                    bomChild.SetValue("unit_id", get_child_unit_id());
                    bomChild.Insert();

                    // The grid row uses the id just inserted and the combo's displayed text as the
                    // unit description, avoiding a reload.
                    add_dgvBomChild_row(bomChild.InsertId, lseq + 1, atcItemCode.Text, reqQty, cboChildUnit.Text);
                }
                catch { }
                bomChild.dbClose();
            }
        }

        /// <summary>
        /// Deletes one child row. If the selected parent unit then has no children left, it also
        /// deletes the parent row and sets bomParentId to 0, so the next add creates a fresh
        /// parent. The return value reports only whether the child delete affected a row.
        /// </summary>
        private Boolean delete_bom_child_data(Int32 bomChildId)
        {
            Boolean exec = false;

            DTO_Mfg_Bom_Child bomChild = new DTO_Mfg_Bom_Child();
            bomChild.Connection = NewDbConnection();
            bomChild.dbOpen();
            if (bomChild.Delete("bom_child_id=" + bomChildId.ToString()) > 0) exec = true;


            if (bomChild.GetChildCount(parentItemCode, get_parent_unit_id()) == 0)
            {
                DTO_Mfg_Bom_Parent bomParent = new DTO_Mfg_Bom_Parent();
                bomParent.Connection = NewDbConnection();
                bomParent.dbOpen();
                if (bomParent.Delete(parentItemCode, get_parent_unit_id()))
                {
                    bomParentId = 0;
                }
                bomParent.dbClose();
            }



            bomChild.dbClose();
            return exec;
        }

        private void delete_dgvBomChild_row(Int32 rowIndex)
        {
            dgvBomChild.Rows.RemoveAt(rowIndex);
        }

        /// <summary>
        /// Swaps the stored seq of this row and the row above it, then rewrites both grid rows with
        /// their contents exchanged so each grid position keeps its seq. For example, with (id 10,
        /// seq 1) above (id 11, seq 2), clicking up on the second row gives id 11 seq 1 and id 10
        /// seq 2. Nothing happens on row 0, and the arrow icons stay valid because the row count is
        /// unchanged.
        /// </summary>
        private void move_up(Int32 rowIndex)
        {
            if (rowIndex > 0)
            {
                Int32 currChildId = UTIL_Data.ToInt32(dgvBomChild["bomChildId", rowIndex].Value);
                Int32 currSeq = UTIL_Data.ToInt32(dgvBomChild["seq", rowIndex].Value);
                String currItemCode = dgvBomChild["itemCode", rowIndex].Value.ToString();
                // The quantity is read back from the formatted cell text rather than from the
                // database.
                Decimal currReqQty = UTIL_Data.ToDecimal(dgvBomChild["reqQty", rowIndex].Value);
                String currUnitDesc = dgvBomChild["unitDesc", rowIndex].Value.ToString();

                Int32 prevChildId = UTIL_Data.ToInt32(dgvBomChild["bomChildId", rowIndex - 1].Value);
                Int32 prevSeq = UTIL_Data.ToInt32(dgvBomChild["seq", rowIndex - 1].Value);
                String prevItemCode = dgvBomChild["itemCode", rowIndex - 1].Value.ToString();
                Decimal prevReqQty = UTIL_Data.ToDecimal(dgvBomChild["reqQty", rowIndex - 1].Value);
                String prevUnitDesc = dgvBomChild["unitDesc", rowIndex - 1].Value.ToString();

                DTO_Mfg_Bom_Child bomChild = new DTO_Mfg_Bom_Child();
                bomChild.Connection = NewDbConnection();
                bomChild.dbOpen();

                bomChild.SetValue("seq", prevSeq);
                bomChild.Update("bom_child_id=" + currChildId);
                bomChild.SetValue("seq", currSeq);
                bomChild.Update("bom_child_id=" + prevChildId);

                bomChild.dbClose();

                write_bom_child_row(rowIndex - 1, currChildId, prevSeq, currItemCode, currReqQty, currUnitDesc);
                write_bom_child_row(rowIndex, prevChildId, currSeq, prevItemCode, prevReqQty, prevUnitDesc);
            }
        }

        /// <summary>
        /// Mirror of move_up with the row below; nothing happens on the last row.
        /// </summary>
        private void move_down(Int32 rowIndex)
        {
            if (rowIndex < dgvBomChild.Rows.Count - 1)
            {
                Int32 currChildId = UTIL_Data.ToInt32(dgvBomChild["bomChildId", rowIndex].Value);
                Int32 currSeq = UTIL_Data.ToInt32(dgvBomChild["seq", rowIndex].Value);
                String currItemCode = dgvBomChild["itemCode", rowIndex].Value.ToString();
                Decimal currReqQty = UTIL_Data.ToDecimal(dgvBomChild["reqQty", rowIndex].Value);
                String currUnitDesc = dgvBomChild["unitDesc", rowIndex].Value.ToString();

                Int32 nextChildId = UTIL_Data.ToInt32(dgvBomChild["bomChildId", rowIndex + 1].Value);
                Int32 nextSeq = UTIL_Data.ToInt32(dgvBomChild["seq", rowIndex + 1].Value);
                String nextItemCode = dgvBomChild["itemCode", rowIndex + 1].Value.ToString();
                Decimal nextReqQty = UTIL_Data.ToDecimal(dgvBomChild["reqQty", rowIndex + 1].Value);
                String nextUnitDesc = dgvBomChild["unitDesc", rowIndex + 1].Value.ToString();

                DTO_Mfg_Bom_Child bomChild = new DTO_Mfg_Bom_Child();
                bomChild.Connection = NewDbConnection();
                bomChild.dbOpen();

                bomChild.SetValue("seq", nextSeq);
                bomChild.Update("bom_child_id=" + currChildId);
                bomChild.SetValue("seq", currSeq);
                bomChild.Update("bom_child_id=" + nextChildId);

                bomChild.dbClose();

                write_bom_child_row(rowIndex, nextChildId, currSeq, nextItemCode, nextReqQty, nextUnitDesc);
                write_bom_child_row(rowIndex + 1, currChildId, nextSeq, currItemCode, currReqQty, currUnitDesc);
            }
        }

        /// <summary>
        /// Shows the item's on-hand quantity in the selected child unit, to 2 decimals, and puts
        /// the item code into the tooltip text.
        /// </summary>
        private void show_onhand()
        {
            VO_Unit vo = new VO_Unit();
            vo.Connection = NewDbConnection();
            vo.dbOpen();
            tbxOnhand.Text = UTIL_Data.ToProperText(vo.GetAbsoluteItemOnhand(atcItemCode.Text, get_child_unit_id(), false), 2);
            vo.dbClose();
            toolTip1.SetToolTip(tbxOnhand, "จำนวนคงเหลือของสินค้ารหัส " + atcItemCode.Text + " ทุกล็อต");
        }

        /// <summary>
        /// Returns false when the DTO reports a failed quantity update; dgvBomChild_CellValidating
        /// cancels the edit in that case.
        /// </summary>
        private Boolean save_req_qty(Int32 bomChildId, Decimal reqQty)
        {
            Boolean success = true;

            DTO_Mfg_Bom_Child bomChild = new DTO_Mfg_Bom_Child();
            bomChild.Connection = NewDbConnection();
            bomChild.dbOpen();
            if (!bomChild.SetRegQty(bomChildId, reqQty)) success = false;
            bomChild.dbClose();
            return success;
        }

        private void goto_enter_field()
        {
            switch (enterField)
            {
                case ItemField.ItemCode:
                    atcItemCode.Focus();
                    atcItemCode.SelectAll();
                    break;
                case ItemField.TradeName:
                    atcTradeName.Focus();
                    atcTradeName.SelectAll();
                    break;
                case ItemField.GenericName:
                    atcGenericName.Focus();
                    atcGenericName.SelectAll();
                    break;
                case ItemField.Barcode:
                    atcBarcode.Focus();
                    atcBarcode.SelectAll();
                    break;
            }
        }

        /// <summary>
        /// Loads bomParentId for the selected unit, then looks up which unit any existing recipe of
        /// this parent item uses. If there is none, or it is the selected unit, the entry panel is
        /// shown and the batch size is loaded (1 when no row exists yet). For any other unit the
        /// panel is hidden behind a message naming the recipe's unit and batch size is locked. In
        /// both cases the child grid reloads.
        /// </summary>
        private void change_parent_unit()
        {
            DTO_Mfg_Bom_Parent bomParent = new DTO_Mfg_Bom_Parent();
            bomParent.Connection = NewDbConnection();
            bomParent.dbOpen();
            bomParentId = bomParent.GetBomParentId(parentItemCode, get_parent_unit_id());

            String bomParentUnitId = bomParent.GetBomParentUnitId(parentItemCode);
            if (bomParentUnitId == String.Empty || bomParentUnitId == get_parent_unit_id())
            {
                nudBatchSize.Enabled = true;
                // When the value differs, this assignment raises ValueChanged, whose handler
                // writes the same batch size back if a parent row exists.
                nudBatchSize.Value = (bomParentId > 0) ?
                bomParent.GetBatchSize(bomParentId) : 1;
                lbParentUnit.Text = get_parent_unit_desc();
                lbBomAlready.Visible = false;
                groupBox1.Visible = true;
            }
            else
            {
                // Forced to 1 and disabled, since no recipe can be built for this unit while
                // another unit has one.
                nudBatchSize.Value = 1;
                nudBatchSize.Enabled = false;
                String parentUnitDesc = bomParent.GetBomParentUnitDesc(parentItemCode);
                lbBomAlready.Text = "มีการสร้างสูตรการจัดชุดสินค้ารหัส " + parentItemCode + " อยู่แล้ว" +
                    "ในหน่วยนับ '" + parentUnitDesc + "'" + Environment.NewLine +
                    "ไม่สามารถสร้างสูตรในหน่วยนับอื่นได้อีก" + Environment.NewLine +
                    "(หากต้องการสร้างสูตรในหน่วยนี้ จะต้องลบสูตรในหน่วยนับ '" + parentUnitDesc + "' ออกเสียก่อน)";
                groupBox1.Visible = false;
                lbBomAlready.Visible = true;
    
            }
            bomParent.dbClose();
            reload_dgvBomChild();
        }
        #endregion

        #region "Public Function Method"
        #endregion

        #region "Control Event Handler"
        /// <summary>
        /// Order matters here. Grid columns are defined before rows are added, and all four lookups
        /// are built before any of them is cross-linked. Loading the parent units selects one and,
        /// through change_parent_unit, sets bomParentId, so the child grid reload that follows uses
        /// it. Focus then goes to the barcode box, the default of enterField.
        /// </summary>
        private void form_SetBOM_Load(object sender, EventArgs e)
        {
            DTO_Item item = new DTO_Item();
            item.Connection = NewDbConnection();
            item.dbOpen();
            lbParentItemCode.Text = parentItemCode;
            lbParentTradeName.Text = item.GetTradeName(parentItemCode);
            item.dbClose();

            set_dgvParentUnit();
            set_dgvBomChild();

            atc_build_item_code();
            atc_build_trade_name();
            atc_build_generic_name();
            atc_build_barcode();

            atc_finalset_item_code();
            atc_finalset_trade_name();
            atc_finalset_generic_name();
            atc_finalset_barcode();

            reload_dgvParentUnit(parentItemCode);
            reload_dgvBomChild();

            goto_enter_field();
        }

        /// <summary>
        /// Escape closes the form; the base handler still sees every key.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;

            }

            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// Acts only when a row with a unitId value is selected, so a selection that is cleared
        /// while rows are rebuilt is ignored.
        /// </summary>
        private void dgvParentUnit_SelectionChanged(object sender, EventArgs e)
        {
            if (UTIL_DataGridViewHelper.HasRowSelected(ref dgvParentUnit, "unitId"))
            {

                change_parent_unit();
            }
        }

        /// <summary>
        /// Writes the batch size only when the selected unit already has a parent row. Otherwise
        /// the value waits in the control until add_bom_child_row reads it for the first insert.
        /// The designer limits it to 1..99999 with 2 decimals.
        /// </summary>
        private void nudBatchSize_ValueChanged(object sender, EventArgs e)
        {
            DTO_Mfg_Bom_Parent bomParent = new DTO_Mfg_Bom_Parent();
            bomParent.Connection = NewDbConnection();
            bomParent.dbOpen();

            if (bomParent.RowExists(parentItemCode, get_parent_unit_id()))
            {
                bomParent.SetValue("batch_size", nudBatchSize.Value);
                bomParent.Update("parent_code='" + quote_sql(parentItemCode) + "' AND parent_unit_id='" + quote_sql(get_parent_unit_id()) + "'");

            }

            bomParent.dbClose();

        }

        /// <summary>
        /// After adding, the entry fields reset and focus returns to the box the item was last
        /// picked from.
        /// </summary>
        private void btAddToBom_Click(object sender, EventArgs e)
        {
            add_bom_child_row();
            clear_form();
            goto_enter_field();
        }

        /// <summary>
        /// Scanner mode suppresses the barcode popup; manual mode below turns it back on.
        /// </summary>
        private void radBarcodeUsed_CheckedChanged(object sender, EventArgs e)
        {
            if (radBarcodeUsed.Checked)
            {
                ctl_atcBarcode.SuppressAutoComplete = true;
                atcBarcode.Focus();
                atcBarcode.SelectAll();
            }
        }

        private void radBarcodeNoUsed_CheckedChanged(object sender, EventArgs e)
        {
            if (radBarcodeNoUsed.Checked)
            {
                ctl_atcBarcode.SuppressAutoComplete = false;
                atcBarcode.Focus();
                atcBarcode.SelectAll();
            }
        }

        /// <summary>
        /// The validator gets the previous text by ref, and only when it returns true is the add
        /// button re-checked.
        /// </summary>
        private void tbxReqQty_TextChanged(object sender, EventArgs e)
        {
            if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref tbxReqQty, ref prev_tbxReqQty))
            {
                test_btSetToBOM();
            }
        }

        /// <summary>
        /// Enter only moves focus to the add button; the add itself happens when that button is
        /// pressed.
        /// </summary>
        private void tbxReqQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btAddToBom.Focus();

            }
        }

        /// <summary>
        /// A rebuild that leaves no unit gives index -1, which skips the on-hand lookup.
        /// </summary>
        private void cboChildUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboChildUnit.SelectedIndex > -1)
            {
                show_onhand();
            }
        }

        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored. For a delete, the confirm dialog
        /// defaults to No. The stored row (and possibly its parent) is deleted, the grid row is
        /// removed, stored sequence numbers are closed up and the grid reloaded. Last, the parent
        /// unit's tick is cleared when no children remain.
        /// </summary>
        private void dgvBomChild_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            String colName = dgvBomChild.Columns[e.ColumnIndex].Name;
            switch (colName)
            {
                case "btUp":
                    move_up(e.RowIndex);
                    break;

                case "btDown":
                    move_down(e.RowIndex);
                    break;

                case "btDel":
                    if (MessageBox.Show("ต้องการลบรายการนี้ (" + dgvBomChild["itemCode", e.RowIndex].Value.ToString() + ") ใช่หรือไม่ ?",
                    APP_Config.CaptionPleaseConfirm,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                    == DialogResult.Yes)
                    {
                        Int32 bomChildId = UTIL_Data.ToInt32(dgvBomChild["bomChildId", e.RowIndex].Value);
                        delete_bom_child_data(bomChildId);
                        delete_dgvBomChild_row(e.RowIndex);
                        reset_seq(parentItemCode);

                        DTO_Mfg_Bom_Child bomChild = new DTO_Mfg_Bom_Child();
                        bomChild.Connection = NewDbConnection();
                        bomChild.dbOpen();

                        // A fresh count after the delete and renumbering decides whether the
                        // selected parent unit loses its tick.
                        if (bomChild.GetChildCount(parentItemCode, get_parent_unit_id()) == 0)
                        {
                            set_dgvParentUnit_icon(dgvParentUnit.SelectedRows[0].Index, false);
                        }

                        bomChild.dbClose();

                    }
                    break;
            }
        }

        /// <summary>
        /// Entering a quantity cell starts editing at once with its text selected, so typing
        /// replaces the value.
        /// </summary>
        private void dgvBomChild_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            String colName = dgvBomChild.Columns[e.ColumnIndex].Name;
            switch (colName)
            {
                case "reqQty":
                    dgvBomChild.BeginEdit(true);
                    break;
            }
        }

        /// <summary>
        /// Only text of digits with at most one dot passes; for example "2.5" is saved, while "-1"
        /// or "1,000" is neither saved nor cancelled.
        /// </summary>
        private void dgvBomChild_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0) return;

            String colName = dgvBomChild.Columns[e.ColumnIndex].Name;
            System.Text.RegularExpressions.Regex onlyNumber;
            Decimal editValue;
            Int32 bomChildId;
            switch (colName)
            {
                case "reqQty":
                    onlyNumber = new Regex(@"^[0-9]*[.]?[0-9]*$");
                    if (onlyNumber.IsMatch(e.FormattedValue.ToString()))
                    {
                        editValue = UTIL_Data.ToDecimal(e.FormattedValue);
                        bomChildId = UTIL_Data.ToInt32(dgvBomChild["bomChildId", e.RowIndex].Value);

                        // A failed save cancels validation, which keeps the user in the cell.
                        if (!save_req_qty(bomChildId, editValue))
                        {
                            e.Cancel = true;
                        }

                    }

                    break;
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the product form for this parent item modally and disposes it when the dialog
        /// returns.
        /// </summary>
        private void btSetProduct_Click(object sender, EventArgs e)
        {
            form_SetProduct form = new form_SetProduct(this.parentItemCode);
            form.ShowDialog();
            form.Dispose();
        }

        private void btExtractProduct_Click(object sender, EventArgs e)
        {
            form_ExtractProduct form = new form_ExtractProduct(this.parentItemCode);
            form.ShowDialog();
            form.Dispose();
        }

        private void pbxShowParentDetail_Click(object sender, EventArgs e)
        {
            form_SetProductDetail form = new form_SetProductDetail(this.parentItemCode);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Swaps the icon image to give hover and press feedback; MouseUp and MouseLeave restore
        /// the normal image.
        /// </summary>
        private void pbxShowParentDetail_MouseHover(object sender, EventArgs e)
        {
            pbxShowParentDetail.Image = Properties.Resources.bt_icon_monitor02_up;
        }

        private void pbxShowParentDetail_MouseDown(object sender, MouseEventArgs e)
        {
            pbxShowParentDetail.Image = Properties.Resources.bt_icon_monitor02_dn;
        }

        private void pbxShowParentDetail_MouseUp(object sender, MouseEventArgs e)
        {
            pbxShowParentDetail.Image = Properties.Resources.bt_icon_monitor02;
        }

        private void pbxShowParentDetail_MouseLeave(object sender, EventArgs e)
        {
            pbxShowParentDetail.Image = Properties.Resources.bt_icon_monitor02;
        }
        #endregion

        #region Dispose
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion  
        #region "Windows Form Designer generated code"
        /// <summary>
        /// Holds the components created with this container, such as toolTip1, so Dispose can
        /// release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private PictureBox pbxShowParentDetail;

        /// <summary>
        /// Designer setup. btAddToBom starts disabled, radBarcodeUsed starts checked, and
        /// nudBatchSize allows 1..99999 with 2 decimals. lbBomAlready covers the same area as
        /// groupBox1, and change_parent_unit shows only one of the two. The grid, button, text box
        /// and Load events are wired here.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_SetBOM));
            this.dgvBomChild = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btAddToBom = new System.Windows.Forms.Button();
            this.tbxReqQty = new System.Windows.Forms.TextBox();
            this.tbxOnhand = new System.Windows.Forms.TextBox();
            this.cboChildUnit = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radBarcodeNoUsed = new System.Windows.Forms.RadioButton();
            this.radBarcodeUsed = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.atcTradeName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.atcItemCode = new System.Windows.Forms.TextBox();
            this.atcBarcode = new System.Windows.Forms.TextBox();
            this.atcGenericName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbBomAlready = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbParentItemCode = new System.Windows.Forms.Label();
            this.lbParentTradeName = new System.Windows.Forms.Label();
            this.btSetProduct = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.dgvParentUnit = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pbxShowParentDetail = new System.Windows.Forms.PictureBox();
            this.btExtractProduct = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nudBatchSize = new System.Windows.Forms.NumericUpDown();
            this.lbParentUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBomChild)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParentUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShowParentDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBatchSize)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBomChild
            // 
            this.dgvBomChild.BackgroundColor = System.Drawing.Color.DarkGray;
            this.dgvBomChild.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBomChild.Location = new System.Drawing.Point(23, 378);
            this.dgvBomChild.Name = "dgvBomChild";
            this.dgvBomChild.RowTemplate.Height = 23;
            this.dgvBomChild.Size = new System.Drawing.Size(661, 216);
            this.dgvBomChild.TabIndex = 10;
            this.dgvBomChild.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvBomChild_CellValidating);
            this.dgvBomChild.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBomChild_CellEnter);
            this.dgvBomChild.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBomChild_CellContentClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btAddToBom);
            this.groupBox1.Controls.Add(this.tbxReqQty);
            this.groupBox1.Controls.Add(this.tbxOnhand);
            this.groupBox1.Controls.Add(this.cboChildUnit);
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.label80);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radBarcodeNoUsed);
            this.groupBox1.Controls.Add(this.radBarcodeUsed);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.atcTradeName);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.atcItemCode);
            this.groupBox1.Controls.Add(this.atcBarcode);
            this.groupBox1.Controls.Add(this.atcGenericName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Browallia New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.ForeColor = System.Drawing.Color.Sienna;
            this.groupBox1.Location = new System.Drawing.Point(23, 165);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(661, 199);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ระบุสินค้าที่ต้องการเพิ่มเข้าในสูตร";
            // 
            // btAddToBom
            // 
            this.btAddToBom.Enabled = false;
            this.btAddToBom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddToBom.Image = global::BradeLix.Properties.Resources.ico_triangle_down01;
            this.btAddToBom.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAddToBom.Location = new System.Drawing.Point(487, 158);
            this.btAddToBom.Name = "btAddToBom";
            this.btAddToBom.Size = new System.Drawing.Size(145, 32);
            this.btAddToBom.TabIndex = 16;
            this.btAddToBom.Text = "เพิ่มเข้าในสูตร";
            this.btAddToBom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAddToBom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddToBom.UseVisualStyleBackColor = true;
            this.btAddToBom.Click += new System.EventHandler(this.btAddToBom_Click);
            // 
            // tbxReqQty
            // 
            this.tbxReqQty.BackColor = System.Drawing.SystemColors.Window;
            this.tbxReqQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxReqQty.ForeColor = System.Drawing.Color.SteelBlue;
            this.tbxReqQty.Location = new System.Drawing.Point(487, 124);
            this.tbxReqQty.Name = "tbxReqQty";
            this.tbxReqQty.Size = new System.Drawing.Size(145, 23);
            this.tbxReqQty.TabIndex = 15;
            this.tbxReqQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxReqQty.TextChanged += new System.EventHandler(this.tbxReqQty_TextChanged);
            this.tbxReqQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxReqQty_KeyDown);
            // 
            // tbxOnhand
            // 
            this.tbxOnhand.BackColor = System.Drawing.Color.Lavender;
            this.tbxOnhand.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxOnhand.ForeColor = System.Drawing.Color.SteelBlue;
            this.tbxOnhand.Location = new System.Drawing.Point(487, 81);
            this.tbxOnhand.Name = "tbxOnhand";
            this.tbxOnhand.ReadOnly = true;
            this.tbxOnhand.Size = new System.Drawing.Size(145, 23);
            this.tbxOnhand.TabIndex = 13;
            this.tbxOnhand.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cboChildUnit
            // 
            this.cboChildUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChildUnit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboChildUnit.FormattingEnabled = true;
            this.cboChildUnit.Location = new System.Drawing.Point(487, 38);
            this.cboChildUnit.Name = "cboChildUnit";
            this.cboChildUnit.Size = new System.Drawing.Size(145, 24);
            this.cboChildUnit.TabIndex = 11;
            this.cboChildUnit.SelectedIndexChanged += new System.EventHandler(this.cboChildUnit_SelectedIndexChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label42.ForeColor = System.Drawing.Color.White;
            this.label42.Location = new System.Drawing.Point(487, 22);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(54, 16);
            this.label42.TabIndex = 10;
            this.label42.Text = "หน่วยนับ";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.BackColor = System.Drawing.Color.Transparent;
            this.label80.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label80.ForeColor = System.Drawing.Color.White;
            this.label80.Location = new System.Drawing.Point(487, 65);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(50, 16);
            this.label80.TabIndex = 12;
            this.label80.Text = "คงเหลือ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Location = new System.Drawing.Point(487, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 14;
            this.label1.Text = "จำนวนที่ต้องใช้";
            // 
            // radBarcodeNoUsed
            // 
            this.radBarcodeNoUsed.AutoSize = true;
            this.radBarcodeNoUsed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radBarcodeNoUsed.ForeColor = System.Drawing.Color.Blue;
            this.radBarcodeNoUsed.Location = new System.Drawing.Point(331, 167);
            this.radBarcodeNoUsed.Name = "radBarcodeNoUsed";
            this.radBarcodeNoUsed.Size = new System.Drawing.Size(120, 18);
            this.radBarcodeNoUsed.TabIndex = 9;
            this.radBarcodeNoUsed.Text = "ป้อนบาร์โค้ดด้วยมือ";
            this.radBarcodeNoUsed.UseVisualStyleBackColor = true;
            this.radBarcodeNoUsed.CheckedChanged += new System.EventHandler(this.radBarcodeNoUsed_CheckedChanged);
            // 
            // radBarcodeUsed
            // 
            this.radBarcodeUsed.AutoSize = true;
            this.radBarcodeUsed.Checked = true;
            this.radBarcodeUsed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radBarcodeUsed.ForeColor = System.Drawing.Color.Blue;
            this.radBarcodeUsed.Location = new System.Drawing.Point(331, 144);
            this.radBarcodeUsed.Name = "radBarcodeUsed";
            this.radBarcodeUsed.Size = new System.Drawing.Size(126, 18);
            this.radBarcodeUsed.TabIndex = 8;
            this.radBarcodeUsed.TabStop = true;
            this.radBarcodeUsed.Text = "ใช้เครื่องอ่านบาร์โค้ด";
            this.radBarcodeUsed.UseVisualStyleBackColor = true;
            this.radBarcodeUsed.CheckedChanged += new System.EventHandler(this.radBarcodeUsed_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(27, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "รหัสสินค้า";
            // 
            // atcTradeName
            // 
            this.atcTradeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.atcTradeName.Location = new System.Drawing.Point(145, 76);
            this.atcTradeName.MaxLength = 50;
            this.atcTradeName.Name = "atcTradeName";
            this.atcTradeName.Size = new System.Drawing.Size(304, 23);
            this.atcTradeName.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(27, 79);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 16);
            this.label13.TabIndex = 2;
            this.label13.Text = "ชื่อทางการค้า";
            // 
            // atcItemCode
            // 
            this.atcItemCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.atcItemCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.atcItemCode.Location = new System.Drawing.Point(145, 43);
            this.atcItemCode.MaxLength = 20;
            this.atcItemCode.Name = "atcItemCode";
            this.atcItemCode.Size = new System.Drawing.Size(172, 23);
            this.atcItemCode.TabIndex = 1;
            // 
            // atcBarcode
            // 
            this.atcBarcode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.atcBarcode.Location = new System.Drawing.Point(145, 145);
            this.atcBarcode.MaxLength = 30;
            this.atcBarcode.Name = "atcBarcode";
            this.atcBarcode.Size = new System.Drawing.Size(172, 23);
            this.atcBarcode.TabIndex = 7;
            // 
            // atcGenericName
            // 
            this.atcGenericName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.atcGenericName.Location = new System.Drawing.Point(145, 110);
            this.atcGenericName.MaxLength = 255;
            this.atcGenericName.Name = "atcGenericName";
            this.atcGenericName.Size = new System.Drawing.Size(304, 23);
            this.atcGenericName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(27, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "บาร์โค้ด";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(27, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "ชื่อสามัญทางยา";
            // 
            // lbBomAlready
            // 
            this.lbBomAlready.BackColor = System.Drawing.Color.Black;
            this.lbBomAlready.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBomAlready.Font = new System.Drawing.Font("Browallia New", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBomAlready.ForeColor = System.Drawing.Color.Yellow;
            this.lbBomAlready.Location = new System.Drawing.Point(22, 162);
            this.lbBomAlready.Name = "lbBomAlready";
            this.lbBomAlready.Size = new System.Drawing.Size(663, 207);
            this.lbBomAlready.TabIndex = 15;
            this.lbBomAlready.Text = "label9";
            this.lbBomAlready.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.label2.Location = new System.Drawing.Point(26, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 24);
            this.label2.TabIndex = 1;
            this.label2.Text = "รหัสชุดสินค้า";
            // 
            // lbParentItemCode
            // 
            this.lbParentItemCode.AutoSize = true;
            this.lbParentItemCode.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbParentItemCode.ForeColor = System.Drawing.Color.Yellow;
            this.lbParentItemCode.Location = new System.Drawing.Point(127, 50);
            this.lbParentItemCode.Name = "lbParentItemCode";
            this.lbParentItemCode.Size = new System.Drawing.Size(68, 23);
            this.lbParentItemCode.TabIndex = 2;
            this.lbParentItemCode.Text = "label5";
            // 
            // lbParentTradeName
            // 
            this.lbParentTradeName.AutoSize = true;
            this.lbParentTradeName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbParentTradeName.ForeColor = System.Drawing.Color.Chocolate;
            this.lbParentTradeName.Location = new System.Drawing.Point(27, 84);
            this.lbParentTradeName.Name = "lbParentTradeName";
            this.lbParentTradeName.Size = new System.Drawing.Size(59, 19);
            this.lbParentTradeName.TabIndex = 3;
            this.lbParentTradeName.Text = "label5";
            // 
            // btSetProduct
            // 
            this.btSetProduct.Image = global::BradeLix.Properties.Resources.ico_next01;
            this.btSetProduct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSetProduct.Location = new System.Drawing.Point(539, 605);
            this.btSetProduct.Name = "btSetProduct";
            this.btSetProduct.Size = new System.Drawing.Size(145, 30);
            this.btSetProduct.TabIndex = 12;
            this.btSetProduct.Text = "จัดชุดสินค้า";
            this.btSetProduct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSetProduct.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btSetProduct.UseVisualStyleBackColor = true;
            this.btSetProduct.Click += new System.EventHandler(this.btSetProduct_Click);
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.ico_sign_cross01;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(23, 641);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(145, 30);
            this.btClose.TabIndex = 14;
            this.btClose.Text = "ปิด";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.label5.Location = new System.Drawing.Point(480, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 72);
            this.label5.TabIndex = 4;
            this.label5.Text = "หน่วยนับ\r\nสำหรับ\r\nชุดสินค้า";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvParentUnit
            // 
            this.dgvParentUnit.AllowUserToAddRows = false;
            this.dgvParentUnit.AllowUserToDeleteRows = false;
            this.dgvParentUnit.AllowUserToResizeColumns = false;
            this.dgvParentUnit.AllowUserToResizeRows = false;
            this.dgvParentUnit.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvParentUnit.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvParentUnit.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvParentUnit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParentUnit.ColumnHeadersVisible = false;
            this.dgvParentUnit.Location = new System.Drawing.Point(544, 48);
            this.dgvParentUnit.MultiSelect = false;
            this.dgvParentUnit.Name = "dgvParentUnit";
            this.dgvParentUnit.RowHeadersVisible = false;
            this.dgvParentUnit.RowTemplate.Height = 23;
            this.dgvParentUnit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvParentUnit.Size = new System.Drawing.Size(140, 84);
            this.dgvParentUnit.TabIndex = 5;
            this.dgvParentUnit.SelectionChanged += new System.EventHandler(this.dgvParentUnit_SelectionChanged);
            // 
            // pbxShowParentDetail
            // 
            this.pbxShowParentDetail.Image = global::BradeLix.Properties.Resources.bt_icon_monitor02;
            this.pbxShowParentDetail.Location = new System.Drawing.Point(675, 1);
            this.pbxShowParentDetail.Name = "pbxShowParentDetail";
            this.pbxShowParentDetail.Size = new System.Drawing.Size(30, 30);
            this.pbxShowParentDetail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxShowParentDetail.TabIndex = 83;
            this.pbxShowParentDetail.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxShowParentDetail, "แสดงรายละเอียดสินค้าที่ถูกจัดชุดไว้แล้ว");
            this.pbxShowParentDetail.MouseLeave += new System.EventHandler(this.pbxShowParentDetail_MouseLeave);
            this.pbxShowParentDetail.Click += new System.EventHandler(this.pbxShowParentDetail_Click);
            this.pbxShowParentDetail.MouseDown += new MouseEventHandler(this.pbxShowParentDetail_MouseDown);
            this.pbxShowParentDetail.MouseHover += new System.EventHandler(this.pbxShowParentDetail_MouseHover);
            this.pbxShowParentDetail.MouseUp += new MouseEventHandler(this.pbxShowParentDetail_MouseUp);
            // 
            // btExtractProduct
            // 
            this.btExtractProduct.Image = global::BradeLix.Properties.Resources.ico_next02;
            this.btExtractProduct.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExtractProduct.Location = new System.Drawing.Point(539, 641);
            this.btExtractProduct.Name = "btExtractProduct";
            this.btExtractProduct.Size = new System.Drawing.Size(145, 30);
            this.btExtractProduct.TabIndex = 13;
            this.btExtractProduct.Text = "แยกชุดสินค้า";
            this.btExtractProduct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExtractProduct.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btExtractProduct.UseVisualStyleBackColor = true;
            this.btExtractProduct.Click += new System.EventHandler(this.btExtractProduct_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.Color.MediumBlue;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(707, 32);
            this.label7.TabIndex = 0;
            this.label7.Text = "สร้างสูตรสำหรับจัดชุดสินค้า";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(27, 130);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(166, 18);
            this.label8.TabIndex = 6;
            this.label8.Text = "สูตรสำหรับสินค้าจำนวน";
            // 
            // nudBatchSize
            // 
            this.nudBatchSize.DecimalPlaces = 2;
            this.nudBatchSize.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.nudBatchSize.ForeColor = System.Drawing.Color.Navy;
            this.nudBatchSize.Location = new System.Drawing.Point(199, 127);
            this.nudBatchSize.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudBatchSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBatchSize.Name = "nudBatchSize";
            this.nudBatchSize.Size = new System.Drawing.Size(111, 27);
            this.nudBatchSize.TabIndex = 7;
            this.nudBatchSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudBatchSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBatchSize.ValueChanged += new System.EventHandler(this.nudBatchSize_ValueChanged);
            // 
            // lbParentUnit
            // 
            this.lbParentUnit.AutoSize = true;
            this.lbParentUnit.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbParentUnit.Location = new System.Drawing.Point(316, 130);
            this.lbParentUnit.Name = "lbParentUnit";
            this.lbParentUnit.Size = new System.Drawing.Size(29, 18);
            this.lbParentUnit.TabIndex = 8;
            this.lbParentUnit.Text = "ชุด";
            // 
            // form_SetBOM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(707, 683);
            this.Controls.Add(this.pbxShowParentDetail);
            this.Controls.Add(this.lbBomAlready);
            this.Controls.Add(this.lbParentUnit);
            this.Controls.Add(this.nudBatchSize);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btExtractProduct);
            this.Controls.Add(this.dgvParentUnit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btSetProduct);
            this.Controls.Add(this.lbParentTradeName);
            this.Controls.Add(this.lbParentItemCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgvBomChild);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "form_SetBOM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "สร้างสูตรจัดชุดสินค้า (Bill Of Materials - BOM)";
            this.Load += new System.EventHandler(this.form_SetBOM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBomChild)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParentUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShowParentDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBatchSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region "Non-Designer Method void, function"


        /// <summary>
        /// Returns the unit id of the selected parent-unit row, or an empty string when no row with
        /// a unitId value is selected.
        /// </summary>
        private String get_parent_unit_id()
        {
            String rtn = String.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref dgvParentUnit, "unitId"))
            {
                rtn = dgvParentUnit.SelectedRows[0].Cells["unitId"].Value.ToString();
            }
            return rtn;
        }

        /// <summary>
        /// Returns the description of the selected parent unit, used for the label next to the
        /// batch size.
        /// </summary>
        private String get_parent_unit_desc()
        {
            String rtn = String.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref dgvParentUnit, "unitDesc"))
            {
                rtn = dgvParentUnit.SelectedRows[0].Cells["unitDesc"].Value.ToString();

            }
            return rtn;
        }

        /// <summary>
        /// Returns the selected child unit id, or an empty string when the combo has no selection.
        /// </summary>
        private String get_child_unit_id()
        {
            if (cboChildUnit.SelectedValue != null) return cboChildUnit.SelectedValue.ToString();
            else return String.Empty;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal, for
        /// example "A'B" becomes "A''B"; null is treated as an empty string.
        /// </summary>
        private static String quote_sql(String value)
        {
            return (value ?? String.Empty).Replace("'", "''");
        }
        #endregion
        #endregion
    }
}
