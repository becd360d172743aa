/*
 * A Windows Forms dialog that edits the items in one product-label item group, identified by
 * itemGroupId. Each item is an item code plus a unit plus a label quantity. On load it reads the
 * group name, defines the grid columns, fills the grid from a joined query sorted by trade name,
 * and then wires up the autocomplete search. Picking an item by search or by barcode fills the
 * item code and trade name, which reloads the unit combo; the add button then inserts or updates
 * the database row and mirrors it into the grid at its sorted position. Quantity and barcode edits
 * in the grid are validated and written straight back to the database, while the two public switch
 * fields mute those handlers during filling by code.
 */
namespace BradeLix
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class form_ProductLabel_editItemGroup : UI_FORM_BASE_DB
    {
        private Button btAddRow;
        private Button btClose;
        private TextBox cacUniversalSearch;
        /// <summary>
        /// Created in build_cacUniversalSearch over the cacUniversalSearch text box, then given its
        /// target text boxes and added to the form's Controls in finalset_cacUniversalSearch, so
        /// those two must run in that order.
        /// </summary>
        private CTL_AutoComplete cac_listUniversalSearch;
        private ComboBox cboUnit;
        private IContainer components = null;
        private DataGridView dgvItemList;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private NumericUpDown nudLabelNumber;
        private Label SAL_lbItemCode;
        private Label SAL_lbTradeName;
        private Label SAL_lbUniversalSearch;
        /// <summary>
        /// While false, dgvItemList_CellValidating and dgvItemList_CellValueChanged return without
        /// acting. Filling by code sets both to false, so writing cells does not raise warning
        /// boxes or fire extra database updates, and sets them back to true afterwards.
        /// </summary>
        public bool SwitchOn_dgvItemList_CellValidating = true;
        public bool SwitchOn_dgvItemList_CellValueChanged = true;
        private TextBox tbxItemCode;
        private TextBox tbxItemGroupName;
        private TextBox tbxTradeName;
        private Button btNewItemGroup;
        /// <summary>
        /// Key of the group being edited; it is concatenated into SQL as a number and must be set
        /// before the Load handler runs.
        /// </summary>
        public int itemGroupId = 0;

        public form_ProductLabel_editItemGroup(int itemGroupId)
        {
            this.InitializeComponent();
            this.itemGroupId = itemGroupId;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The a. and b. prefixes in the column lists refer to inv_item and inv_gen_name. The
        /// filter string drops rows whose a.is_suppress is true. The three displayed columns get
        /// fill weights of 20, 42 and 38, which sum to 100.
        /// </summary>
        private void build_cacUniversalSearch()
        {
            float[] itemColumnsWidth = new float[] { 20f, 42f, 38f };
            string[] joinTableName = new string[] { "inv_item", "inv_gen_name" };
            string[] joinColumnName = new string[] { "generic_name_id", "generic_name_id" };
            JoinType[] joinType = new JoinType[] { JoinType.Left };
            string[] targetColumnName = new string[] { "a.item_code", "a.trade_name", "b.generic_name" };
            string[] words = new string[] { "UPPER(a.item_code)" };
            string[] displayColumns = new string[] { "a.item_code", "a.trade_name", "b.generic_name" };
            this.cac_listUniversalSearch = new CTL_AutoComplete(ref this.cacUniversalSearch, joinTableName, joinColumnName, joinType, targetColumnName, "(NOT a.is_suppress)", words, displayColumns);
            this.cac_listUniversalSearch.ColumnsFillWeight = itemColumnsWidth;
            this.cac_listUniversalSearch.AutoCompleteSelected += new AutoCompleteSelectedHandler(this.cacUniversalSearch_AutoCompleteSelected);
            this.cac_listUniversalSearch.ExtendedKeyFound += new ExtendedKeyFoundHandler(this.cacUniversalSearch_ExtendedKeyFound);
            this.cac_listUniversalSearch.DisplayedColumnIndex = 1;
            this.cac_listUniversalSearch.ManageDelay = true;
            this.cac_listUniversalSearch.ColumnHeaders = new string[] { "รหัสสินค้า", "ชื่อทางการค้า", "ชื่อสามัญ" };
            this.cac_listUniversalSearch.SearchFromFirstChar = false;
            this.cac_listUniversalSearch.FocusTextBoxAfterSelection = false;
            string tbl = "inv_item_unit_data";
            string barcode = "barcode";
            string[] otherColumn = new string[] { "item_code", "unit_id" };
            // The barcode lookup reads inv_item_unit_data and returns item_code and unit_id in
            // that order; cacUniversalSearch_ExtendedKeyFound relies on this order, since it reads
            // index 0 as the item code.
            this.cac_listUniversalSearch.ExtendSearch(APP_Config.ItemBarcodeMinLength, APP_Config.ItemBarcodeMaxLength, tbl, barcode, otherColumn);
            this.cac_listUniversalSearch.Size = new Size(0x22e, 0x99);
        }

        /// <summary>
        /// Adds the selected item and unit to the group, or updates it if present, keyed by
        /// itemgroup_id, item_code and unit_id. It needs an item code and a selected unit; with an
        /// empty item code it does nothing.
        /// </summary>
        private void btAddRow_Click(object sender, EventArgs e)
        {
            if (this.tbxItemCode.Text != string.Empty)
            {
                DTO_Sys_ProductLabelItemGroupList dTO_Sys_ProductLabelItemGroupList = new DTO_Sys_ProductLabelItemGroupList();
                dTO_Sys_ProductLabelItemGroupList.Connection = base.NewDbConnection();
                dTO_Sys_ProductLabelItemGroupList.dbOpen();
                // Looks for an existing row for this group, item and unit. Single quotes are
                // doubled so the values stay inside the SQL string literals.
                DataTable dataTable = dTO_Sys_ProductLabelItemGroupList.GetDataTable(new string[] { "itemgroup_list_id" }, "itemgroup_id=" + this.itemGroupId.ToString() + " AND item_code='" + this.tbxItemCode.Text.Replace("'", "''") + "' AND unit_id='" + this.cboUnit.SelectedValue.ToString().Replace("'", "''") + "'");
                int qty = UTIL_Data.ToInt16(this.nudLabelNumber.Value);
                // qty is set before the branch, so both the update and the insert write it.
                dTO_Sys_ProductLabelItemGroupList.SetValue("qty", qty);
                // Muted so that the cell writes in dgvItemList_updateRowQty and
                // dgvItemList_insertNewRow do not trigger a second database update through
                // CellValueChanged.
                this.SwitchOn_dgvItemList_CellValidating = false;
                this.SwitchOn_dgvItemList_CellValueChanged = false;
                // An existing pair has its quantity replaced, not added to: a row holding 3, added
                // again with 5, ends at 5.
                if (dataTable.Rows.Count > 0)
                {
                    int id = UTIL_Data.ToInt32(dataTable.Rows[0]["itemgroup_list_id"]);
                    // Any non-negative result counts as success, including zero affected rows.
                    if (dTO_Sys_ProductLabelItemGroupList.Update("itemgroup_list_id=" + id.ToString()) >= 0)
                    {
                        this.dgvItemList_updateRowQty(id, qty);
                    }
                }
                else
                {
                    dTO_Sys_ProductLabelItemGroupList.SetValue("itemgroup_id", this.itemGroupId);
                    dTO_Sys_ProductLabelItemGroupList.SetValue("item_code", this.tbxItemCode.Text);
                    dTO_Sys_ProductLabelItemGroupList.SetValue("unit_id", this.cboUnit.SelectedValue.ToString());
                    if (dTO_Sys_ProductLabelItemGroupList.Insert() > 0)
                    {
                        // The new grid row gets no barcode value; the barcode column is only
                        // filled by reload_dgvItemList.
                        this.dgvItemList_insertNewRow(dTO_Sys_ProductLabelItemGroupList.InsertId, this.tbxItemCode.Text, this.tbxTradeName.Text, this.cboUnit.SelectedValue.ToString(), this.cboUnit.Text, qty);
                    }
                }
                this.SwitchOn_dgvItemList_CellValidating = true;
                this.SwitchOn_dgvItemList_CellValueChanged = true;
                dTO_Sys_ProductLabelItemGroupList.dbClose();
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets the search for a fresh pick. Clearing tbxItemCode fires tbxItemCode_TextChanged,
        /// which unbinds the unit combo.
        /// </summary>
        private void btNewItemGroup_Click(object sender, EventArgs e)
        {
            this.cacUniversalSearch.Text = string.Empty;
            this.cac_listUniversalSearch.Off();
            this.tbxItemCode.Text = string.Empty;
            this.tbxTradeName.Text = string.Empty;
            this.cacUniversalSearch.Focus();
        }

        /// <summary>
        /// These mouse handlers swap the button image among the pressed, hover and normal pictures;
        /// MouseLeave changes nothing.
        /// </summary>
        private void btNewItemGroup_MouseDown(object sender, MouseEventArgs e)
        {
            this.btNewItemGroup.Image = Properties.Resources.pic_bt_new_dn;
        }

        private void btNewItemGroup_MouseHover(object sender, EventArgs e)
        {
            this.btNewItemGroup.Image = Properties.Resources.pic_bt_new_up;
        }

        private void btNewItemGroup_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btNewItemGroup_MouseUp(object sender, MouseEventArgs e)
        {
            this.btNewItemGroup.Image = Properties.Resources.pic_bt_new;
        }

        /// <summary>
        /// After an autocomplete pick, the keyboard flow runs from search to unit, Enter to
        /// quantity, and Enter to the next control.
        /// </summary>
        private void cacUniversalSearch_AutoCompleteSelected()
        {
            this.cboUnit.Focus();
        }

        /// <summary>
        /// Barcode path: setting tbxItemCode fires tbxItemCode_TextChanged, which loads the units
        /// for that item; the trade name is then read from the item table. The returned unit_id at
        /// index 1 is not used to preselect the combo.
        /// </summary>
        private void cacUniversalSearch_ExtendedKeyFound(ExtendedKeyFoundArgs e)
        {
            if (e.ExtendedReturnValues.Length > 0)
            {
                this.tbxItemCode.Text = e.ExtendedReturnValues[0];
                DTO_Item dTO_Item = new DTO_Item();
                dTO_Item.Connection = base.NewDbConnection();
                dTO_Item.dbOpen();
                DataTable dataTable = dTO_Item.GetDataTable(new string[] { "trade_name" }, "item_code='" + e.ExtendedReturnValues[0].Replace("'", "''") + "'");
                if (dataTable.Rows.Count > 0)
                {
                    this.tbxTradeName.Text = dataTable.Rows[0]["trade_name"].ToString();
                }
                dTO_Item.dbClose();
            }
        }

        /// <summary>
        /// Enter jumps to the quantity spinner and selects its digits, so typing replaces the
        /// value; for a value of 12, two characters are selected.
        /// </summary>
        private void cboUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.nudLabelNumber.Focus();
                this.nudLabelNumber.Select(0, this.nudLabelNumber.Value.ToString().Length);
            }
        }

        /// <summary>
        /// Inserts a row before the first row whose trade name compares greater, ignoring case, or
        /// appends if none does. With rows "Alpha" and "Delta", a new "beta" lands at index 1; an
        /// equal name goes after the existing one. It returns the new row index, or -1 if any
        /// exception was swallowed.
        /// </summary>
        private int dgvItemList_insertNewRow(int itemgroupListId, string itemCode, string tradeName, string unitId, string unitDesc, int qty)
        {
            int insertedRowIndex = -1;
            try
            {
                int insertRowIndex = this.dgvItemList.Rows.Count;
                string compareBy = tradeName.ToUpper();
                for (int index = 0; index < this.dgvItemList.Rows.Count; index++)
                {
                    if (string.Compare(this.dgvItemList["tradeName", index].Value.ToString().ToUpper(), compareBy, StringComparison.OrdinalIgnoreCase) > 0)
                    {
                        insertRowIndex = index;
                        break;
                    }
                }
                this.dgvItemList.Rows.Insert(insertRowIndex, 1);
                this.dgvItemList["itemgroupListId", insertRowIndex].Value = itemgroupListId;
                this.dgvItemList["itemCode", insertRowIndex].Value = itemCode;
                this.dgvItemList["tradeName", insertRowIndex].Value = tradeName;
                this.dgvItemList["unitId", insertRowIndex].Value = unitId;
                this.dgvItemList["unitDesc", insertRowIndex].Value = unitDesc;
                this.dgvItemList["labelQty", insertRowIndex].Value = qty;
                // Each row gets its own image cell showing the delete picture;
                // dgvItemList_CellContentClick treats a click on this column as a delete.
                DataGridViewImageCell cell = new DataGridViewImageCell();
                cell.Value = Properties.Resources.grid_bt_delete01;
                this.dgvItemList["btDel", insertRowIndex] = cell;
                insertedRowIndex = insertRowIndex;
                // Inserting in the middle shifts the rows below, so every sequence number is
                // rewritten.
                this.dgvItemList_rearangeSeq();
            }
            catch
            {
            }
            return insertedRowIndex;
        }

        /// <summary>
        /// Writes 1-based sequence numbers as strings, matching how reload_dgvItemList stores them.
        /// </summary>
        private void dgvItemList_rearangeSeq()
        {
            for (int i = 0; i < this.dgvItemList.Rows.Count; i++)
            {
                this.dgvItemList["seq", i].Value = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Returns the row index that was updated, or -1 when no row carries that id. The quantity
        /// is stored as a string, as reload_dgvItemList does.
        /// </summary>
        private int dgvItemList_updateRowQty(int itemgroupListId, int qty)
        {
            int index = this.find_dgvItemList_rowIndex(itemgroupListId);
            if (index >= 0)
            {
                this.dgvItemList["labelQty", index].Value = qty.ToString();
            }
            return index;
        }

        private void dgvItemList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int itemgroupListId;
            string name = this.dgvItemList.Columns[e.ColumnIndex].Name;
            // A RowIndex below zero is the header row, which is ignored.
            if ((name != null) && (name == "btDel") && (e.RowIndex >= 0))
            {
                if (MessageBox.Show("แน่ใจว่าต้องการลบรายการสินค้า '" + this.dgvItemList["tradeName", e.RowIndex].Value.ToString() + "' ออกจากกลุ่มสินค้านี้หรือไม่ ?", APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    itemgroupListId = UTIL_Data.ToInt32(this.dgvItemList["itemgroupListId", e.RowIndex].Value);
                    DTO_Sys_ProductLabelItemGroupList groupList = new DTO_Sys_ProductLabelItemGroupList();
                    groupList.Connection = base.NewDbConnection();
                    groupList.dbOpen();
                    // The grid row is removed only if the database delete reports success, so grid
                    // and table stay matched on failure.
                    if (groupList.Delete(itemgroupListId))
                    {
                        this.dgvItemList.Rows.RemoveAt(e.RowIndex);
                        this.dgvItemList_rearangeSeq();
                    }
                    groupList.dbClose();
                }
            }
        }

        /// <summary>
        /// Entering one of the editable cells starts editing at once; BeginEdit(true) selects the
        /// existing text.
        /// </summary>
        private void dgvItemList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string name = this.dgvItemList.Columns[e.ColumnIndex].Name;
            if ((name != null) && ((name == "labelQty") || (name == "barcode")))
            {
                this.dgvItemList.BeginEdit(true);
            }
        }

        /// <summary>
        /// Setting e.Cancel keeps focus in the cell until the value passes. Barcodes may have at
        /// most 30 characters, and a label quantity that converts to less than 1 is rejected.
        /// </summary>
        private void dgvItemList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (this.SwitchOn_dgvItemList_CellValidating)
            {
                string name = this.dgvItemList.Columns[e.ColumnIndex].Name;
                if (name != null)
                {
                    if (name != "labelQty")
                    {
                        if (name == "barcode")
                        {
                            if (e.FormattedValue.ToString().Length > 30)
                            {
                                e.Cancel = true;
                                MessageBox.Show("ความยาวของรหัสบาร์โค้ดต้องไม่เกิน 30 หลัก", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else
                    {
                        int qty = UTIL_Data.ToInt16(e.FormattedValue.ToString());
                        if (qty < 1)
                        {
                            e.Cancel = true;
                            MessageBox.Show("กรุณาป้อนจำนวนฉลากมากกว่า ศูนย์", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A quantity edit updates the group list row by its hidden id. A barcode edit writes to
        /// inv_item_unit_data for the row's item code and unit, which is the item's unit record
        /// itself and not a per-group value.
        /// </summary>
        private void dgvItemList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.SwitchOn_dgvItemList_CellValueChanged)
            {
                string name = this.dgvItemList.Columns[e.ColumnIndex].Name;
                if (name != null)
                {
                    object[] whereParts;
                    if (name != "labelQty")
                    {
                        if (name == "barcode")
                        {
                            DTO_ItemUnitData data = new DTO_ItemUnitData();
                            data.Connection = base.NewDbConnection();
                            data.dbOpen();
                            // A cleared cell can hold null, so an empty string is saved in that
                            // case. Other values are saved uppercased, although the grid keeps the
                            // case as typed.
                            if (this.dgvItemList["barcode", e.RowIndex].Value != null)
                            {
                                data.SetValue("barcode", this.dgvItemList["barcode", e.RowIndex].Value.ToString().ToUpper());
                            }
                            else
                            {
                                data.SetValue("barcode", string.Empty);
                            }
                            whereParts = new object[] { "item_code='", this.dgvItemList["itemCode", e.RowIndex].Value.ToString().Replace("'", "''"), "' AND unit_id='", this.dgvItemList["unitId", e.RowIndex].Value.ToString().Replace("'", "''"), "'" };
                            data.Update(string.Concat(whereParts));
                            data.dbClose();
                        }
                    }
                    else
                    {
                        DTO_Sys_ProductLabelItemGroupList groupList = new DTO_Sys_ProductLabelItemGroupList();
                        groupList.Connection = base.NewDbConnection();
                        groupList.dbOpen();
                        whereParts = new object[] { "itemgroup_list_id=", UTIL_Data.ToInt32(this.dgvItemList["itemgroupListId", e.RowIndex].Value) };
                        groupList.SetValue("qty", UTIL_Data.ToInt16(this.dgvItemList["labelQty", e.RowIndex].Value));
                        groupList.Update(string.Concat(whereParts));
                        groupList.dbClose();
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan over the hidden id column; it returns -1 when nothing matches or when
        /// reading a cell throws.
        /// </summary>
        private int find_dgvItemList_rowIndex(int itemgroupListId)
        {
            int rowIndex = -1;
            try
            {
                for (int i = 0; i < this.dgvItemList.Rows.Count; i++)
                {
                    if (UTIL_Data.ToInt32(this.dgvItemList["itemgroupListId", i].Value) == itemgroupListId)
                    {
                        rowIndex = i;
                        break;
                    }
                }
            }
            catch
            {
            }
            return rowIndex;
        }

        private void finalset_cacUniversalSearch()
        {
            TextBox[] targetsObject = new TextBox[] { this.tbxItemCode, this.tbxTradeName };
            // Gives {0, 1}: autocomplete column 0 goes to tbxItemCode and column 1 to
            // tbxTradeName.
            int[] columnIndex = new int[2];
            columnIndex[1] = 1;
            this.cac_listUniversalSearch.SetTarget(targetsObject, columnIndex);
            base.Controls.Add(this.cac_listUniversalSearch);
        }

        /// <summary>
        /// set_dgvItemList must come before reload_dgvItemList, because the reload addresses cells
        /// by column name. The autocomplete is built before it is finalised.
        /// </summary>
        private void form_ProductLabel_editItemGroup_Load(object sender, EventArgs e)
        {
            DTO_Sys_ProductLabelItemGroup itemGroup = new DTO_Sys_ProductLabelItemGroup();
            itemGroup.Connection = base.NewDbConnection();
            itemGroup.dbOpen();
            this.tbxItemGroupName.Text = itemGroup.GetItemGroupName(this.itemGroupId);
            itemGroup.dbClose();
            this.set_dgvItemList();
            this.reload_dgvItemList();
            this.build_cacUniversalSearch();
            this.finalset_cacUniversalSearch();
        }

        private void form_ProductLabel_editItemGroup_Shown(object sender, EventArgs e)
        {
            this.cacUniversalSearch.Focus();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(form_ProductLabel_editItemGroup));
            this.tbxItemGroupName = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.dgvItemList = new DataGridView();
            this.cacUniversalSearch = new TextBox();
            this.SAL_lbUniversalSearch = new Label();
            this.tbxTradeName = new TextBox();
            this.SAL_lbTradeName = new Label();
            this.SAL_lbItemCode = new Label();
            this.tbxItemCode = new TextBox();
            this.label4 = new Label();
            this.nudLabelNumber = new NumericUpDown();
            this.label5 = new Label();
            this.cboUnit = new ComboBox();
            this.btAddRow = new Button();
            this.btClose = new Button();
            this.label3 = new Label();
            this.btNewItemGroup = new Button();
            ((ISupportInitialize) this.dgvItemList).BeginInit();
            ((ISupportInitialize) this.nudLabelNumber).BeginInit();
            base.SuspendLayout();
            this.tbxItemGroupName.BackColor = Color.WhiteSmoke;
            this.tbxItemGroupName.ForeColor = Color.Navy;
            this.tbxItemGroupName.Location = new Point(0x66, 0x15);
            this.tbxItemGroupName.Name = "tbxItemGroupName";
            this.tbxItemGroupName.ReadOnly = true;
            this.tbxItemGroupName.Size = new Size(0x2d5, 0x17);
            this.tbxItemGroupName.TabIndex = 1;
            this.tbxItemGroupName.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 0x18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x4e, 0x10);
            this.label1.TabIndex = 0;
            this.label1.Text = "ชื่อกลุ่มสินค้า";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.label2.ForeColor = Color.Green;
            this.label2.Location = new Point(14, 0x40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xb7, 0x12);
            this.label2.TabIndex = 2;
            this.label2.Text = "รายการสินค้าในกลุ่มสินค้า";
            this.dgvItemList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItemList.Location = new Point(0x11, 0x54);
            this.dgvItemList.Name = "dgvItemList";
            this.dgvItemList.RowTemplate.Height = 0x17;
            this.dgvItemList.Size = new Size(810, 0x11a);
            this.dgvItemList.TabIndex = 3;
            this.dgvItemList.CellValueChanged += new DataGridViewCellEventHandler(this.dgvItemList_CellValueChanged);
            this.dgvItemList.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvItemList_CellValidating);
            this.dgvItemList.CellEnter += new DataGridViewCellEventHandler(this.dgvItemList_CellEnter);
            this.dgvItemList.CellContentClick += new DataGridViewCellEventHandler(this.dgvItemList_CellContentClick);
            this.cacUniversalSearch.BackColor = Color.LemonChiffon;
            this.cacUniversalSearch.Font = new Font("Tahoma", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.cacUniversalSearch.ForeColor = Color.SteelBlue;
            this.cacUniversalSearch.Location = new Point(0x7f, 0x187);
            this.cacUniversalSearch.MaxLength = 30;
            this.cacUniversalSearch.Name = "cacUniversalSearch";
            this.cacUniversalSearch.Size = new Size(410, 0x1a);
            this.cacUniversalSearch.TabIndex = 5;
            this.SAL_lbUniversalSearch.AutoSize = true;
            this.SAL_lbUniversalSearch.Font = new Font("Tahoma", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.SAL_lbUniversalSearch.ForeColor = Color.DarkGreen;
            this.SAL_lbUniversalSearch.Location = new Point(14, 0x18c);
            this.SAL_lbUniversalSearch.Name = "SAL_lbUniversalSearch";
            this.SAL_lbUniversalSearch.Size = new Size(0x55, 0x12);
            this.SAL_lbUniversalSearch.TabIndex = 4;
            this.SAL_lbUniversalSearch.Text = "ค้นหาสินค้า";
            this.tbxTradeName.BackColor = Color.WhiteSmoke;
            this.tbxTradeName.Location = new Point(0x7f, 0x1cb);
            this.tbxTradeName.MaxLength = 50;
            this.tbxTradeName.Name = "tbxTradeName";
            this.tbxTradeName.ReadOnly = true;
            this.tbxTradeName.Size = new Size(410, 0x17);
            this.tbxTradeName.TabIndex = 9;
            this.tbxTradeName.TabStop = false;
            this.SAL_lbTradeName.AutoSize = true;
            this.SAL_lbTradeName.ForeColor = Color.DimGray;
            this.SAL_lbTradeName.Location = new Point(14, 0x1ce);
            this.SAL_lbTradeName.Name = "SAL_lbTradeName";
            this.SAL_lbTradeName.Size = new Size(0x3a, 0x10);
            this.SAL_lbTradeName.TabIndex = 8;
            this.SAL_lbTradeName.Text = "ชื่อการค้า";
            this.SAL_lbItemCode.AutoSize = true;
            this.SAL_lbItemCode.ForeColor = Color.DimGray;
            this.SAL_lbItemCode.Location = new Point(14, 0x1ad);
            this.SAL_lbItemCode.Name = "SAL_lbItemCode";
            this.SAL_lbItemCode.Size = new Size(60, 0x10);
            this.SAL_lbItemCode.TabIndex = 6;
            this.SAL_lbItemCode.Text = "รหัสสินค้า";
            this.tbxItemCode.BackColor = Color.WhiteSmoke;
            this.tbxItemCode.Location = new Point(0x7f, 0x1aa);
            this.tbxItemCode.MaxLength = 50;
            this.tbxItemCode.Name = "tbxItemCode";
            this.tbxItemCode.ReadOnly = true;
            this.tbxItemCode.Size = new Size(0xb7, 0x17);
            this.tbxItemCode.TabIndex = 7;
            this.tbxItemCode.TabStop = false;
            this.tbxItemCode.TextChanged += new EventHandler(this.tbxItemCode_TextChanged);
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.DimGray;
            this.label4.Location = new Point(0x277, 0x1ad);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x49, 0x10);
            this.label4.TabIndex = 12;
            this.label4.Text = "จำนวนฉลาก";
            Point point = new Point(0x2cc, 0x1ab);
            this.nudLabelNumber.Location = point;
            this.nudLabelNumber.Maximum = new decimal(new int[] { 0x10000, 0, 0, 0 });
            this.nudLabelNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLabelNumber.Name = "nudLabelNumber";
            this.nudLabelNumber.Size = new Size(0x6f, 0x17);
            this.nudLabelNumber.TabIndex = 13;
            this.nudLabelNumber.TextAlign = HorizontalAlignment.Center;
            this.nudLabelNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLabelNumber.KeyPress += new KeyPressEventHandler(this.nudLabelNumber_KeyPress);
            this.nudLabelNumber.KeyDown += new KeyEventHandler(this.nudLabelNumber_KeyDown);
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.DimGray;
            this.label5.Location = new Point(0x277, 0x18c);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x26, 0x10);
            this.label5.TabIndex = 10;
            this.label5.Text = "หน่วย";
            this.cboUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.Location = new Point(0x2cc, 0x189);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new Size(0x6f, 0x18);
            this.cboUnit.TabIndex = 11;
            this.cboUnit.KeyDown += new KeyEventHandler(this.cboUnit_KeyDown);
            this.btAddRow.BackColor = Color.Transparent;
            this.btAddRow.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btAddRow.ForeColor = Color.Navy;
            this.btAddRow.Image = (Image) resources.GetObject("btAddRow.Image");
            this.btAddRow.ImageAlign = ContentAlignment.MiddleRight;
            this.btAddRow.Location = new Point(0x2cc, 0x208);
            this.btAddRow.Name = "btAddRow";
            this.btAddRow.Size = new Size(0x6f, 0x23);
            this.btAddRow.TabIndex = 14;
            this.btAddRow.Text = "เพิ่มรายการ";
            this.btAddRow.TextAlign = ContentAlignment.MiddleLeft;
            this.btAddRow.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAddRow.UseVisualStyleBackColor = false;
            this.btAddRow.Click += new EventHandler(this.btAddRow_Click);
            this.btClose.Image = Properties.Resources.ico_sign_cross01;
            this.btClose.ImageAlign = ContentAlignment.MiddleRight;
            this.btClose.Location = new Point(0x11, 0x208);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(0x6f, 0x23);
            this.btClose.TabIndex = 15;
            this.btClose.Text = "ปิด";
            this.btClose.TextAlign = ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new EventHandler(this.btClose_Click);
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.DimGray;
            this.label3.Location = new Point(0x60, 0x18c);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x20, 0x10);
            this.label3.TabIndex = 0x10;
            this.label3.Text = "[F5]";
            this.btNewItemGroup.Cursor = Cursors.Hand;
            this.btNewItemGroup.FlatAppearance.BorderSize = 0;
            this.btNewItemGroup.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btNewItemGroup.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btNewItemGroup.FlatStyle = FlatStyle.Flat;
            this.btNewItemGroup.Image = Properties.Resources.pic_bt_new;
            this.btNewItemGroup.Location = new Point(0x21e, 390);
            this.btNewItemGroup.Name = "btNewItemGroup";
            this.btNewItemGroup.Size = new Size(0x1d, 0x1d);
            this.btNewItemGroup.TabIndex = 0x11;
            this.btNewItemGroup.TabStop = false;
            this.btNewItemGroup.UseVisualStyleBackColor = true;
            this.btNewItemGroup.MouseLeave += new EventHandler(this.btNewItemGroup_MouseLeave);
            this.btNewItemGroup.Click += new EventHandler(this.btNewItemGroup_Click);
            this.btNewItemGroup.MouseDown += new MouseEventHandler(this.btNewItemGroup_MouseDown);
            this.btNewItemGroup.MouseHover += new EventHandler(this.btNewItemGroup_MouseHover);
            this.btNewItemGroup.MouseUp += new MouseEventHandler(this.btNewItemGroup_MouseUp);
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x34d, 0x23c);
            base.Controls.Add(this.btNewItemGroup);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.cboUnit);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.btAddRow);
            base.Controls.Add(this.nudLabelNumber);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.tbxItemCode);
            base.Controls.Add(this.SAL_lbItemCode);
            base.Controls.Add(this.tbxTradeName);
            base.Controls.Add(this.SAL_lbTradeName);
            base.Controls.Add(this.cacUniversalSearch);
            base.Controls.Add(this.SAL_lbUniversalSearch);
            base.Controls.Add(this.btClose);
            base.Controls.Add(this.dgvItemList);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.tbxItemGroupName);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "form_ProductLabel_editItemGroup";
            this.Text = "กำหนดจำนวนฉลากสำหรับกลุ่มสินค้า";
            base.Load += new EventHandler(this.form_ProductLabel_editItemGroup_Load);
            base.Shown += new EventHandler(this.form_ProductLabel_editItemGroup_Shown);
            ((ISupportInitialize) this.dgvItemList).EndInit();
            ((ISupportInitialize) this.nudLabelNumber).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Enter moves along the tab order to the next control, which is btAddRow at TabIndex 14,
        /// wrapping at the end.
        /// </summary>
        private void nudLabelNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                base.SelectNextControl((Control) sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Marks the Enter character as handled so the spinner does no further processing of it;
        /// the move itself is done in KeyDown.
        /// </summary>
        private void nudLabelNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Escape closes the form, and F5 returns to the search box with its text selected. The
        /// match is on the exact key value, so combinations such as Shift+F5 fall through. Base
        /// processing always runs afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                case Keys.F5:
                    this.cacUniversalSearch.Focus();
                    this.cacUniversalSearch.SelectAll();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// Rebuilds the grid from the database with both switches off, and turns them back on
        /// whether or not loading failed; errors are shown in a message box.
        /// </summary>
        private void reload_dgvItemList()
        {
            this.SwitchOn_dgvItemList_CellValidating = false;
            this.SwitchOn_dgvItemList_CellValueChanged = false;
            try
            {
                this.dgvItemList.Rows.Clear();
                DTO_Sys_ProductLabelItemGroupList list = new DTO_Sys_ProductLabelItemGroupList();
                list.Connection = base.NewDbConnection();
                list.dbOpen();
                // The inner joins leave out any group row that lacks a matching item, unit or
                // item-unit record. seq is selected as 0 and numbered locally instead.
                string query = "SELECT a.itemgroup_list_id, 0 AS seq, a.item_code, b.trade_name, a.unit_id, c.unit_desc_local AS unit_desc, d.barcode, a.qty FROM sys_product_label_itemgroup_list AS a INNER JOIN inv_item AS b ON a.item_code=b.item_code INNER JOIN inv_unit AS c ON a.unit_id=c.unit_id INNER JOIN inv_item_unit_data AS d ON (a.item_code=d.item_code AND a.unit_id=d.unit_id) WHERE a.itemgroup_id=" + this.itemGroupId.ToString() + " ORDER BY UPPER(b.trade_name) ASC";
                DataTable dataTable = list.GetDataTable(query);
                if (dataTable.Rows.Count > 0)
                {
                    int index = -1;
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        index = this.dgvItemList.Rows.Add();
                        this.dgvItemList["itemgroupListId", index].Value = dataTable.Rows[i]["itemgroup_list_id"].ToString();
                        this.dgvItemList["seq", index].Value = (i + 1).ToString();
                        this.dgvItemList["itemCode", index].Value = dataTable.Rows[i]["item_code"].ToString();
                        this.dgvItemList["tradeName", index].Value = dataTable.Rows[i]["trade_name"].ToString();
                        this.dgvItemList["unitId", index].Value = dataTable.Rows[i]["unit_id"].ToString();
                        this.dgvItemList["unitDesc", index].Value = dataTable.Rows[i]["unit_desc"].ToString();
                        this.dgvItemList["barcode", index].Value = dataTable.Rows[i]["barcode"].ToString();
                        this.dgvItemList["labelQty", index].Value = dataTable.Rows[i]["qty"].ToString();
                        DataGridViewImageCell cell = new DataGridViewImageCell();
                        cell.Value = Properties.Resources.grid_bt_delete01;
                        this.dgvItemList["btDel", index] = cell;
                    }
                }
                list.dbClose();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.SwitchOn_dgvItemList_CellValidating = true;
            this.SwitchOn_dgvItemList_CellValueChanged = true;
        }

        /// <summary>
        /// Defines nine columns whose names are the keys used by every cell access in this form.
        /// The id and unit id columns are hidden. Among the visible text columns, only barcode and
        /// labelQty are editable, and these are the two columns that the CellEnter, CellValidating
        /// and CellValueChanged handlers act on.
        /// </summary>
        private void set_dgvItemList()
        {
            UTIL_DataGridViewHelper utilGrid = new UTIL_DataGridViewHelper();
            utilGrid.SetDefaultPropertiesType2(ref this.dgvItemList);
            this.dgvItemList.BackgroundColor = Color.WhiteSmoke;
            DataGridViewTextBoxColumn colId = utilGrid.CreateDgvTextBoxColumn("itemgroupListId", "itemgroup_list_id", "");
            colId.Visible = false;
            DataGridViewTextBoxColumn colSeq = utilGrid.CreateDgvTextBoxColumn("seq", "seq", "ลำดับ");
            colSeq.ReadOnly = true;
            colSeq.FillWeight = 40f;
            colSeq.DefaultCellStyle.Font = new Font(this.dgvItemList.Font, FontStyle.Italic);
            colSeq.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn colItemCode = utilGrid.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสยา");
            colItemCode.ReadOnly = true;
            colItemCode.FillWeight = 85f;
            colItemCode.ToolTipText = "คลิ๊ก ! เพื่อจัดเรียงตามรหัสสินค้า";
            DataGridViewTextBoxColumn colTradeName = utilGrid.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            colTradeName.ReadOnly = true;
            colTradeName.FillWeight = 205f;
            colTradeName.ToolTipText = "คลิ๊ก ! เพื่อจัดเรียงตามชื่อการค้า";
            DataGridViewTextBoxColumn colUnitId = utilGrid.CreateDgvTextBoxColumn("unitId", "unit_id", "รหัสหน่วยนับ");
            colUnitId.Visible = false;
            DataGridViewTextBoxColumn colUnitDesc = utilGrid.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
            colUnitDesc.ReadOnly = true;
            colUnitDesc.FillWeight = 80f;
            colUnitDesc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn colBarcode = utilGrid.CreateDgvTextBoxColumn("barcode", "barcode", "บาร์โค้ด");
            colBarcode.ReadOnly = false;
            colBarcode.FillWeight = 100f;
            DataGridViewTextBoxColumn colLabelQty = utilGrid.CreateDgvTextBoxColumn("labelQty", "qty", "จำนวนฉลาก");
            colLabelQty.ReadOnly = false;
            colLabelQty.FillWeight = 90f;
            colLabelQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colLabelQty.DefaultCellStyle.Font = new Font(this.dgvItemList.DefaultCellStyle.Font, FontStyle.Bold);
            colLabelQty.DefaultCellStyle.ForeColor = Color.Navy;
            DataGridViewImageColumn colBtDel = utilGrid.CreateDgvImageColumn("btDel", "ลบ");
            colBtDel.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dgvItemList.Columns.Add(colId);
            this.dgvItemList.Columns.Add(colSeq);
            this.dgvItemList.Columns.Add(colItemCode);
            this.dgvItemList.Columns.Add(colTradeName);
            this.dgvItemList.Columns.Add(colUnitId);
            this.dgvItemList.Columns.Add(colUnitDesc);
            this.dgvItemList.Columns.Add(colBarcode);
            this.dgvItemList.Columns.Add(colLabelQty);
            this.dgvItemList.Columns.Add(colBtDel);
        }

        /// <summary>
        /// Reloads the unit combo with the units recorded for the current item in
        /// inv_item_unit_data, joined to inv_unit for the local description and sorted by it; an
        /// empty code unbinds the combo.
        /// </summary>
        private void tbxItemCode_TextChanged(object sender, EventArgs e)
        {
            if (this.tbxItemCode.Text != string.Empty)
            {
                DTO_ItemUnitData data = new DTO_ItemUnitData();
                data.Connection = base.NewDbConnection();
                data.dbOpen();
                string[] tableName = new string[] { "inv_unit" };
                string[] primaryColumn = new string[] { "a.unit_id", "b.unit_id" };
                // One join entry, left at the enum's default value.
                JoinType[] joinType = new JoinType[1];
                string[] sourceColumns = new string[] { "a.unit_id", "b.unit_desc_local AS unit_desc" };
                string otherWhere = "a.item_code='" + this.tbxItemCode.Text.Replace("'", "''") + "'";
                string[] orderBy = new string[] { "b.unit_desc_local" };
                DataTable dataTable = data.GetJoinDataTable(tableName, primaryColumn, joinType, sourceColumns, otherWhere, orderBy);
                // The display and value members are set before binding, so SelectedValue yields
                // unit_id as btAddRow_Click expects.
                this.cboUnit.DisplayMember = "unit_desc";
                this.cboUnit.ValueMember = "unit_id";
                this.cboUnit.DataSource = dataTable;
                data.dbClose();
            }
            else
            {
                this.cboUnit.DataSource = null;
            }
        }
    }
}
