/*
 * Edits the selling prices of one item in one unit of measure, using two grids: one price per
 * customer type, and a list of quantity tiers. On load the form makes sure a tier with minimum
 * quantity 1 exists, then builds each grid's columns and fills the grid from the database. Every
 * edit is written to the database as soon as the grid validates the cell, so there is no separate
 * save step. Each tier is stored as a minimum quantity plus a total amount, and the per-unit tier
 * price is always derived as amount divided by quantity. Each database call opens its own
 * connection through a DTO object and closes it when done.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace BradeLix
{
    /// <summary>
    /// Apart from the three values passed to the constructor, all state lives in the two grids and
    /// the database.
    /// </summary>
    public class form_ItemUnitPrice : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Shows the unit description passed in; Load overwrites the designer placeholder text.
        /// </summary>
        private Label lbUnitDesc;
        private Label label11;
        /// <summary>
        /// Holds one row per customer type, and only its price column can be edited.
        /// </summary>
        private DataGridView dgvItemUnitPrice;
        private Label label1;
        /// <summary>
        /// Holds one row per quantity tier, plus the grid's new-record row at the bottom, because
        /// this grid leaves adding rows allowed.
        /// </summary>
        private DataGridView dgvItemLevelPrice;
        private Label label2;
        private Label label3;

        /// <summary>
        /// Releases the designer container when disposing, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a caption label above each grid and matching header styles. It
        /// also wires the grid, load and shown handlers. BeginInit and EndInit bracket the grids so
        /// their properties are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle unitPriceHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle levelPriceHeaderStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(form_ItemUnitPrice));
            this.lbUnitDesc = new Label();
            this.label11 = new Label();
            this.dgvItemUnitPrice = new DataGridView();
            this.label1 = new Label();
            this.dgvItemLevelPrice = new DataGridView();
            this.label2 = new Label();
            this.label3 = new Label();
            ((ISupportInitialize)this.dgvItemUnitPrice).BeginInit();
            ((ISupportInitialize)this.dgvItemLevelPrice).BeginInit();
            this.SuspendLayout();

            this.lbUnitDesc.AutoSize = true;
            this.lbUnitDesc.Font = new Font("Tahoma", 11.25f, FontStyle.Bold);
            this.lbUnitDesc.ForeColor = Color.Yellow;
            this.lbUnitDesc.Location = new Point(73, 4);
            this.lbUnitDesc.Name = "lbUnitDesc";
            this.lbUnitDesc.Size = new Size(65, 18);
            this.lbUnitDesc.TabIndex = 23;
            this.lbUnitDesc.Text = "label12";

            this.label11.AutoSize = true;
            this.label11.Font = new Font("Tahoma", 9.75f);
            this.label11.ForeColor = Color.White;
            this.label11.Location = new Point(8, 5);
            this.label11.Name = "label11";
            this.label11.Size = new Size(63, 16);
            this.label11.TabIndex = 22;
            this.label11.Text = "หน่วยนับ :";

            this.dgvItemUnitPrice.AllowUserToAddRows = false;
            this.dgvItemUnitPrice.AllowUserToDeleteRows = false;
            this.dgvItemUnitPrice.AllowUserToResizeColumns = false;
            this.dgvItemUnitPrice.AllowUserToResizeRows = false;
            this.dgvItemUnitPrice.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItemUnitPrice.BackgroundColor = Color.WhiteSmoke;
            this.dgvItemUnitPrice.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            unitPriceHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            unitPriceHeaderStyle.BackColor = Color.LightSeaGreen;
            unitPriceHeaderStyle.Font = new Font("Tahoma", 9f);
            unitPriceHeaderStyle.ForeColor = SystemColors.WindowText;
            unitPriceHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            unitPriceHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            unitPriceHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvItemUnitPrice.ColumnHeadersDefaultCellStyle = unitPriceHeaderStyle;
            this.dgvItemUnitPrice.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItemUnitPrice.Location = new Point(10, 45);
            this.dgvItemUnitPrice.MultiSelect = false;
            this.dgvItemUnitPrice.Name = "dgvItemUnitPrice";
            this.dgvItemUnitPrice.RowHeadersVisible = false;
            this.dgvItemUnitPrice.RowTemplate.Height = 24;
            this.dgvItemUnitPrice.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvItemUnitPrice.Size = new Size(333, 168);
            this.dgvItemUnitPrice.TabIndex = 21;
            this.dgvItemUnitPrice.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvItemUnitPrice_CellValidating);
            this.dgvItemUnitPrice.KeyDown += new KeyEventHandler(this.dgvItemUnitPrice_KeyDown);
            this.dgvItemUnitPrice.KeyUp += new KeyEventHandler(this.dgvItemUnitPrice_KeyUp);

            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.LightGray;
            this.label1.Location = new Point(299, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 14);
            this.label1.TabIndex = 25;
            this.label1.Text = "ปิด Esc";

            this.dgvItemLevelPrice.AllowUserToDeleteRows = false;
            this.dgvItemLevelPrice.AllowUserToOrderColumns = true;
            this.dgvItemLevelPrice.AllowUserToResizeRows = false;
            this.dgvItemLevelPrice.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItemLevelPrice.BackgroundColor = Color.WhiteSmoke;
            this.dgvItemLevelPrice.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            levelPriceHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            levelPriceHeaderStyle.BackColor = Color.LightSeaGreen;
            levelPriceHeaderStyle.Font = new Font("Tahoma", 9f);
            levelPriceHeaderStyle.ForeColor = SystemColors.WindowText;
            levelPriceHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            levelPriceHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            levelPriceHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvItemLevelPrice.ColumnHeadersDefaultCellStyle = levelPriceHeaderStyle;
            this.dgvItemLevelPrice.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItemLevelPrice.Location = new Point(10, 248);
            this.dgvItemLevelPrice.MultiSelect = false;
            this.dgvItemLevelPrice.Name = "dgvItemLevelPrice";
            this.dgvItemLevelPrice.RowHeadersVisible = false;
            this.dgvItemLevelPrice.RowTemplate.Height = 24;
            this.dgvItemLevelPrice.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvItemLevelPrice.Size = new Size(333, 168);
            this.dgvItemLevelPrice.TabIndex = 26;
            this.dgvItemLevelPrice.UserAddedRow += new DataGridViewRowEventHandler(this.dgvItemLevelPrice_UserAddedRow);
            this.dgvItemLevelPrice.RowEnter += new DataGridViewCellEventHandler(this.dgvItemLevelPrice_RowEnter);
            this.dgvItemLevelPrice.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvItemLevelPrice_CellValidating);
            this.dgvItemLevelPrice.KeyDown += new KeyEventHandler(this.dgvItemLevelPrice_KeyDown);
            this.dgvItemLevelPrice.KeyUp += new KeyEventHandler(this.dgvItemLevelPrice_KeyUp);
            this.dgvItemLevelPrice.CellContentClick += new DataGridViewCellEventHandler(this.dgvItemLevelPrice_CellContentClick);

            this.label2.BackColor = Color.Gray;
            this.label2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)222);
            this.label2.ForeColor = Color.Chartreuse;
            this.label2.Image = BradeLix.Properties.Resources.caption_bar_black_short;
            this.label2.Location = new Point(10, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(333, 21);
            this.label2.TabIndex = 27;
            this.label2.Text = "ตั้งราคาตามประเภทลูกค้า";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;

            this.label3.BackColor = Color.Gray;
            this.label3.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)222);
            this.label3.ForeColor = Color.Cyan;
            this.label3.Image = BradeLix.Properties.Resources.caption_bar_black_short;
            this.label3.Location = new Point(10, 227);
            this.label3.Name = "label3";
            this.label3.Size = new Size(333, 21);
            this.label3.TabIndex = 28;
            this.label3.Text = "ตั้งราคาตามจำนวนซื้อ";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Sienna;
            this.ClientSize = new Size(355, 425);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvItemLevelPrice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbUnitDesc);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dgvItemUnitPrice);
            this.Font = new Font("Tahoma", 9f);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "form_ItemUnitPrice";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "กำหนดราคาขายรายสินค้า";
            this.Load += new EventHandler(this.form_ItemUnitPrice_Load);
            this.Shown += new EventHandler(this.form_ItemUnitPrice_Shown);
            ((ISupportInitialize)this.dgvItemUnitPrice).EndInit();
            ((ISupportInitialize)this.dgvItemLevelPrice).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer container disposed in Dispose; it is skipped while null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// The item, unit and unit text are set once by the constructor and keyed into every query
        /// and write below.
        /// </summary>
        private string itemCode = string.Empty;
        private string unitId = string.Empty;
        private string unitDesc = string.Empty;

        /// <summary>
        /// InitializeComponent must run first so the controls exist; database work is left to Load.
        /// </summary>
        public form_ItemUnitPrice(string itemCode, string unitId, string unitDesc)
        {
            InitializeComponent();
            this.itemCode = itemCode;
            this.unitId = unitId;
            this.unitDesc = unitDesc;
        }

        /// <summary>
        /// Seeds the base tier, then builds and fills both grids; each grid's columns must be added
        /// before its reload, since the reload addresses cells by column name.
        /// </summary>
        private void form_ItemUnitPrice_Load(object sender, EventArgs e)
        {
            DTO_ItemLevelPrice dtoItemLevelPrice = new DTO_ItemLevelPrice();
            dtoItemLevelPrice.Connection = NewDbConnection();
            dtoItemLevelPrice.dbOpen();
            // When no tier with minimum quantity 1 exists for this item and unit, one is inserted
            // with only the key and quantity set, so the tier grid always has a base row.
            if (dtoItemLevelPrice.RowExists(itemCode, unitId, 1) < 1)
            {
                dtoItemLevelPrice.SetValue("item_code", itemCode);
                dtoItemLevelPrice.SetValue("unit_id", unitId);
                dtoItemLevelPrice.SetValue("min_qty", 1);
                dtoItemLevelPrice.Insert();
            }
            dtoItemLevelPrice.dbClose();

            lbUnitDesc.Text = unitDesc;
            set_dgvItemUnitPrice();
            reload_dgvItemUnitPrice();
            set_dgvItemLevelPrice();
            reload_dgvItemLevelPrice();
        }

        /// <summary>
        /// Runs after Load has filled the tier grid, so the last row is the new-record row. It gets
        /// the grid_bt_delete01_ image, while saved rows carry grid_bt_delete01.
        /// </summary>
        private void form_ItemUnitPrice_Shown(object sender, EventArgs e)
        {
            DataGridViewImageCell deleteButton = (DataGridViewImageCell)dgvItemLevelPrice["delete", dgvItemLevelPrice.Rows.Count - 1];
            deleteButton.Value = BradeLix.Properties.Resources.grid_bt_delete01_;
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    if (!this.dgvItemUnitPrice.IsCurrentCellInEditMode && !this.dgvItemLevelPrice.IsCurrentCellInEditMode)
                        this.Close();
                    break;
            }
            // Esc closes the form unless a cell is being edited, where the grid cancels the edit.
            // The key still goes to the base handler afterwards.
            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only these three columns appear. The handlers find them
        /// by name, and the Delete key handler finds the price column by position 2, so the add
        /// order matters.
        /// </summary>
        private void set_dgvItemUnitPrice()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            dgvItemUnitPrice.AutoGenerateColumns = false;

            // In Fill mode the weights 50, 145 and 105 split the width in proportion; out of 300,
            // the price column gets about 35%.
            DataGridViewTextBoxColumn colCustomerType = dgvHelper.CreateDgvTextBoxColumn("customerType", "customer_type", "รหัส");
            colCustomerType.FillWeight = 50;
            colCustomerType.ReadOnly = true;

            DataGridViewTextBoxColumn colCustomerTypeName = dgvHelper.CreateDgvTextBoxColumn("customerTypeName", "customer_type_name", "ประเภทลูกค้า");
            colCustomerTypeName.FillWeight = 145;
            colCustomerTypeName.ReadOnly = true;

            DataGridViewTextBoxColumn colItemUnitPrice = dgvHelper.CreateDgvTextBoxColumn("itemUnitPrice", "item_unit_price", "ราคา/หน่วย");
            colItemUnitPrice.FillWeight = 105;
            colItemUnitPrice.ReadOnly = false;
            colItemUnitPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvItemUnitPrice.Columns.Add(colCustomerType);
            dgvItemUnitPrice.Columns.Add(colCustomerTypeName);
            dgvItemUnitPrice.Columns.Add(colItemUnitPrice);
        }

        /// <summary>
        /// Adds one grid row per customer type and looks up this item and unit's price for each
        /// type. Two connections stay open together: one for the type list and one for the price
        /// lookups.
        /// </summary>
        private void reload_dgvItemUnitPrice()
        {
            DTO_CustomerType dtoCusType = new DTO_CustomerType();
            dtoCusType.Connection = NewDbConnection();
            dtoCusType.dbOpen();
            string[] fields = { "customer_type", "customer_type_name" };
            string condition = string.Empty;
            string[] order = { "customer_type" };
            DTO_ItemUnitPrice dto = new DTO_ItemUnitPrice();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            // An empty condition fetches every customer type, ordered by its code.
            DataTable dt = dtoCusType.GetDataTable(fields, condition, order);
            if (dt.Rows.Count > 0)
            {
                int rowIndex = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rowIndex = dgvItemUnitPrice.Rows.Add();
                    dgvItemUnitPrice.Rows[rowIndex].Cells["customerType"].Value = dt.Rows[i]["customer_type"].ToString();
                    dgvItemUnitPrice.Rows[rowIndex].Cells["customerTypeName"].Value = dt.Rows[i]["customer_type_name"].ToString();
                    decimal _itemUnitPrice = dto.GetPrice(itemCode, unitId, dt.Rows[i]["customer_type"].ToString());
                    // A price of zero or below is shown as "-", the same text the validator treats
                    // as clearing the price.
                    if (_itemUnitPrice > 0)
                    {
                        dgvItemUnitPrice.Rows[rowIndex].Cells["itemUnitPrice"].Value =
                            UTIL_Data.ToProperText(_itemUnitPrice, APP_Config.CurrencyDecimal);
                    }
                    else
                    {
                        dgvItemUnitPrice.Rows[rowIndex].Cells["itemUnitPrice"].Value = "-";
                    }
                    // Every price cell gets a tooltip; the cell stays editable either way.
                    DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgvItemUnitPrice.Rows[rowIndex].Cells["itemUnitPrice"];
                    cell.ToolTipText = "ลบราคาด้วยการพิมพ์ - หรือกดปุ่ม Delete บนแป้นพิมพ์";
                }
                // Focusing the grid and selecting the first price cell lets the user type a price
                // right after the form opens.
                dgvItemUnitPrice.Focus();
                dgvItemUnitPrice.ClearSelection();
                if (dgvItemUnitPrice.Rows.Count > 0) dgvItemUnitPrice["itemUnitPrice", 0].Selected = true;
            }
            dto.dbClose();
            dtoCusType.dbClose();
        }

        /// <summary>
        /// The columns end up at indexes 0 (hidden lpId), 1 (minQty), 2 (itemLevelPrice), 3
        /// (itemLevelAmount) and 4 (delete). The Delete key handler relies on these positions.
        /// </summary>
        private void set_dgvItemLevelPrice()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            dgvItemLevelPrice.AutoGenerateColumns = false;

            // The hidden lpId holds the database id of a saved tier. An empty or zero value marks
            // a row that has not been inserted yet.
            DataGridViewTextBoxColumn colHiddenLpId = dgvHelper.CreateDgvTextBoxColumn("lpId", "lp_id", "");
            colHiddenLpId.Visible = false;

            DataGridViewTextBoxColumn colMinQty = dgvHelper.CreateDgvTextBoxColumn("minQty", "min_qty", "จำนวนตั้งแต่");
            colMinQty.FillWeight = 100;
            colMinQty.ReadOnly = false;
            colMinQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Its value is always computed; the reload query does not fetch a price field.
            DataGridViewTextBoxColumn colItemLevelPrice = dgvHelper.CreateDgvTextBoxColumn("itemLevelPrice", "item_level_price", "ราคา/หน่วย");
            colItemLevelPrice.FillWeight = 100;
            colItemLevelPrice.ReadOnly = false;
            colItemLevelPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn colItemLevelAmount = dgvHelper.CreateDgvTextBoxColumn("itemLevelAmount", "item_level_amount", "ราคารวม");
            colItemLevelAmount.FillWeight = 100;
            colItemLevelAmount.ReadOnly = false;
            colItemLevelAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colItemLevelAmount.DefaultCellStyle.ForeColor = Color.Red;

            DataGridViewImageColumn imgColDelete = dgvHelper.CreateDgvImageColumn("delete", "ลบ");

            dgvItemLevelPrice.Columns.Add(colHiddenLpId);
            dgvItemLevelPrice.Columns.Add(colMinQty);
            dgvItemLevelPrice.Columns.Add(colItemLevelPrice);
            dgvItemLevelPrice.Columns.Add(colItemLevelAmount);
            dgvItemLevelPrice.Columns.Add(imgColDelete);
            // Set once the column is in: Mono sizes an auto-size column over the grid's new-record
            // row as it is added, before that row has a cell for it.
            imgColDelete.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, so ab'c
        /// becomes ab''c. Null gives an empty string.
        /// </summary>
        private static string sql_quote(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Adds one row per stored tier, ordered by minimum quantity. The unit price is rebuilt
        /// from the stored total, and every loaded row gets the grid_bt_delete01 image because it
        /// has an id.
        /// </summary>
        private void reload_dgvItemLevelPrice()
        {
            DTO_ItemLevelPrice dto = new DTO_ItemLevelPrice();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string[] fields = { "lp_id", "min_qty", "item_level_amount" };
            // The filter is passed as SQL text, so both values go through sql_quote.
            string condition = "item_code='" + sql_quote(itemCode) + "' AND unit_id='" + sql_quote(unitId) + "'";
            string[] order = { "min_qty" };
            DataTable dt = dto.GetDataTable(fields, condition, order);
            if (dt.Rows.Count > 0)
            {
                int rowIndex = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rowIndex = dgvItemLevelPrice.Rows.Add();
                    decimal minQty = UTIL_Data.ToDecimal(dt.Rows[i]["min_qty"]);
                    decimal amount = UTIL_Data.ToDecimal(dt.Rows[i]["item_level_amount"]);
                    // For example, amount 100 and quantity 3 with CurrencyDecimal 2 give 33.33,
                    // which is shown as the unit price.
                    decimal lvlPrice = Math.Round(amount / minQty, APP_Config.CurrencyDecimal);
                    dgvItemLevelPrice["lpId", rowIndex].Value = UTIL_Data.ToInt32(dt.Rows[i]["lp_id"]);
                    dgvItemLevelPrice["minQty", rowIndex].Value = UTIL_Data.ToProperText(minQty, APP_Config.QtyDecimal);
                    dgvItemLevelPrice["itemLevelPrice", rowIndex].Value = UTIL_Data.ToProperText(lvlPrice, APP_Config.CurrencyDecimal);
                    dgvItemLevelPrice["itemLevelAmount", rowIndex].Value = UTIL_Data.ToProperText(amount, APP_Config.CurrencyDecimal);

                    DataGridViewImageCell deleteButton = (DataGridViewImageCell)dgvItemLevelPrice["delete", rowIndex];
                    deleteButton.Value = BradeLix.Properties.Resources.grid_bt_delete01;
                }
            }
            dto.dbClose();
        }

        /// <summary>
        /// Returns what SaveItemUnitPrice reports. The validator cancels the edit when this is
        /// false.
        /// </summary>
        private bool save_item_unit_price(string customerType, decimal itemUnitPrice)
        {
            bool isSave = false;
            DTO_ItemUnitPrice dto = new DTO_ItemUnitPrice();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            isSave = dto.SaveItemUnitPrice(itemCode, unitId, customerType, itemUnitPrice);
            dto.dbClose();
            return isSave;
        }

        /// <summary>
        /// Deletes only when a stored price exists, so clearing a type with no price returns false
        /// and writes nothing. Callers ignore the result.
        /// </summary>
        private bool clear_item_unit_price(string customerType)
        {
            bool isDelete = false;
            DTO_ItemUnitPrice dto = new DTO_ItemUnitPrice();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            if (dto.PriceExists(itemCode, unitId, customerType) > 0)
            {
                isDelete = dto.Delete(itemCode, unitId, customerType);
            }
            dto.dbClose();
            return isDelete;
        }

        /// <summary>
        /// The grid raises this when the cell loses focus, even if it was not edited. A valid price
        /// is therefore written again, and a "-" cell clears again.
        /// </summary>
        private void dgvItemUnitPrice_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string colName = dgvItemUnitPrice.Columns[e.ColumnIndex].Name;

            switch (colName)
            {
                case "itemUnitPrice":
                    // Accepts digits with at most one dot, including an empty string, or a lone
                    // "-". So "12.5" passes, while "1.2.3" and "abc" fail.
                    Regex rgx = new Regex("^([0-9]*[.]?[0-9]*$)|^(-)$");
                    if (rgx.IsMatch(e.FormattedValue.ToString()))
                    {
                        // "-", "0" and an empty string all mean "no price" and remove the stored
                        // price instead of saving a value.
                        if (e.FormattedValue.ToString() != "-" && e.FormattedValue.ToString() != "0" && e.FormattedValue.ToString() != string.Empty)
                        {
                            decimal itemUnitPrice = UTIL_Data.ToDecimal(e.FormattedValue);
                            if (!save_item_unit_price(dgvItemUnitPrice["customerType", e.RowIndex].Value.ToString(), itemUnitPrice))
                            {
                                // Cancelling keeps the cell in edit mode until the save succeeds
                                // or the user presses Esc.
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            clear_item_unit_price(dgvItemUnitPrice["customerType", e.RowIndex].Value.ToString());
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        MessageBox.Show("ราคาขายจะต้องเป็นจำนวนเต็มหรือเลขทศนิยมเท่านั้น (กดปุ่ม Esc เพื่อกลับคืนสู่ค่าเดิม)",
                            APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
            }
        }

        /// <summary>
        /// Delete shows "-" in the price column (index 2) of the selected row and removes that
        /// customer type's stored price, without going through validation.
        /// </summary>
        private void dgvItemUnitPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                int rowIndex = dgvItemUnitPrice.SelectedCells[0].RowIndex;
                dgvItemUnitPrice[2, rowIndex].Value = "-";
                clear_item_unit_price(dgvItemUnitPrice["customerType", rowIndex].Value.ToString());
            }
        }

        /// <summary>
        /// Ctrl+X closes the form; it is handled on key release.
        /// </summary>
        private void dgvItemUnitPrice_KeyUp( object sender, KeyEventArgs e )
        {
            switch ( e.KeyCode )
            {
                case Keys.X:
                    if ( e.Control ) this.Close();
                    break;
            }
        }





        /// <summary>
        /// When the user starts a new tier, the grid appends a fresh new-record row at the end, and
        /// that last row is given the grid_bt_delete01_ image.
        /// </summary>
        private void dgvItemLevelPrice_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            DataGridViewImageCell deleteButton = (DataGridViewImageCell)dgvItemLevelPrice["delete", dgvItemLevelPrice.Rows.Count - 1];
            deleteButton.Value = BradeLix.Properties.Resources.grid_bt_delete01_;
        }

        /// <summary>
        /// Picks the delete image for the entered row from its hidden id: grid_bt_delete01 when the
        /// row has been saved, and grid_bt_delete01_ otherwise.
        /// </summary>
        private void dgvItemLevelPrice_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            for (int rowIndex = 0; rowIndex < dgvItemLevelPrice.Rows.Count; rowIndex++)
            {
                int lpId = 0;
                if (dgvItemLevelPrice["lpId", e.RowIndex].Value != null) lpId = UTIL_Data.ToInt32(dgvItemLevelPrice["lpId", e.RowIndex].Value);
                DataGridViewImageCell deleteButton = (DataGridViewImageCell)dgvItemLevelPrice["delete", e.RowIndex];
                if (lpId > 0)
                {
                    deleteButton.Value = BradeLix.Properties.Resources.grid_bt_delete01;
                }
                else
                {
                    deleteButton.Value = BradeLix.Properties.Resources.grid_bt_delete01_;
                }
            }
        }

        /// <summary>
        /// Clicks in the delete column act only on rows with a saved id, so the new-record row and
        /// tiers not yet inserted are ignored. Removal needs a Yes on the confirmation.
        /// </summary>
        private void dgvItemLevelPrice_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string colName = dgvItemLevelPrice.Columns[e.ColumnIndex].Name;
            switch (colName)
            {
                case "delete":
                    int lpId = 0;
                    if (dgvItemLevelPrice["lpId", e.RowIndex].Value != null) lpId = UTIL_Data.ToInt32(dgvItemLevelPrice["lpId", e.RowIndex].Value);
                    if (lpId > 0)
                    {
                        if (MessageBox.Show( "แน่ใจว่าต้องการให้ลบระดับราคานี้หรือไม่ ?",
                            APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            try
                            {
                                DTO_ItemLevelPrice dto = new DTO_ItemLevelPrice();
                                dto.Connection = NewDbConnection();
                                dto.dbOpen();
                                // The grid row is removed only after Delete returns. If any step
                                // throws, the error message is shown and the row stays.
                                dto.Delete(lpId);
                                dto.dbClose();
                                dgvItemLevelPrice.Rows.RemoveAt(e.RowIndex);
                            }
                            catch
                            {
                                MessageBox.Show("พบข้อผิดพลาดบางประการ ไม่สามารถลบรายการได้ !",
                                    APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles the three editable tier columns. One connection is opened for the whole handler
        /// and closed at the end, whichever case runs.
        /// </summary>
        private void dgvItemLevelPrice_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DTO_ItemLevelPrice dto = new DTO_ItemLevelPrice();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string colName = dgvItemLevelPrice.Columns[e.ColumnIndex].Name;
            int lpId = 0;
            // A null id cell, as on a newly added row, gives 0 and means the tier has no database
            // row yet.
            if (dgvItemLevelPrice["lpId", e.RowIndex].Value != null) lpId = UTIL_Data.ToInt32(dgvItemLevelPrice["lpId", e.RowIndex].Value);
            // This is the same pattern as the customer-type price: digits with an optional dot, or
            // a lone "-".
            Regex rgx = new Regex("^([0-9]*[.]?[0-9]*$)|^(-)$");
            decimal minQty, price, amount;
            DataGridViewImageCell deleteButton;
            switch (colName)
            {
                case "minQty":
                    // A quantity edit is the only place where a tier without an id gets inserted,
                    // so a new tier needs its quantity entered to be saved.
                    if (rgx.IsMatch(e.FormattedValue.ToString()))
                    {
                        if (e.FormattedValue.ToString() != "-" && e.FormattedValue.ToString() != "0" && e.FormattedValue.ToString() != string.Empty)
                        {
                            minQty = UTIL_Data.ToDecimal(e.FormattedValue);
                            price = UTIL_Data.ToDecimal(dgvItemLevelPrice["itemLevelPrice", e.RowIndex].Value);
                            // Quantity 3 with unit price 10.00 gives an amount of 30.00.
                            amount = Math.Round(minQty * price, APP_Config.CurrencyDecimal);
                            // With no unit price yet, the existing amount is kept and the price is
                            // derived from it. For example, amount 100 and quantity 4 show 25.00.
                            if (price == 0 && minQty != 0)
                            {
                                amount = UTIL_Data.ToDecimal(dgvItemLevelPrice["itemLevelAmount", e.RowIndex].Value);
                                if (amount != 0) dgvItemLevelPrice["itemLevelPrice", e.RowIndex].Value = UTIL_Data.ToProperText(Math.Round(amount / minQty, APP_Config.CurrencyDecimal), APP_Config.CurrencyDecimal);
                            }
                            if (lpId > 0)
                            {
                                // An existing tier gets its quantity and the new amount written
                                // here. A row with no id is
                                // inserted with this quantity and amount, and the new id is stored
                                // in the hidden column.
                                dto.SetMinimunQuantity(lpId, minQty);
                                dto.SetItemLevelAmount(lpId, amount);
                            }
                            else
                            {
                                lpId = dto.SetRowData(itemCode, unitId, minQty, amount);
                                dgvItemLevelPrice["lpId", e.RowIndex].Value = lpId.ToString();
                                deleteButton = (DataGridViewImageCell)dgvItemLevelPrice["delete", e.RowIndex];
                                deleteButton.Value = BradeLix.Properties.Resources.grid_bt_delete01;
                            }
                            // The cell shows the amount that was just written, rounded to
                            // CurrencyDecimal places.
                            dgvItemLevelPrice["itemLevelAmount", e.RowIndex].Value = UTIL_Data.ToProperText(amount, APP_Config.CurrencyDecimal);
                        }
                        else
                        {
                            // Clearing the quantity only empties the amount cell; nothing is
                            // written to the database.
                            dgvItemLevelPrice["itemLevelAmount", e.RowIndex].Value = string.Empty;
                        }
                    }
                    else
                    {
                        // The only button is OK, so an invalid entry always cancels the edit.
                        if (MessageBox.Show("จำนวนขั้นต่ำจะต้องเป็นจำนวนเต็มหรือเลขทศนิยมเท่านั้น (กดปุ่ม Esc เพื่อกลับคืนสู่ค่าเดิม)",
                            APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            e.Cancel = true;
                        }                        
                    }
                    break;
                // An amount edit is written only for a tier that already has an id; a new row
                // keeps the value on screen until its quantity is entered.
                case "itemLevelAmount":
                    if (rgx.IsMatch(e.FormattedValue.ToString()))
                    {
                        if (e.FormattedValue.ToString() != "-" && e.FormattedValue.ToString() != "0" && e.FormattedValue.ToString() != string.Empty)
                        {
                            amount = UTIL_Data.ToDecimal(e.FormattedValue);
                            if (lpId > 0) dto.SetItemLevelAmount(lpId, amount);
                            minQty = UTIL_Data.ToDecimal(dgvItemLevelPrice["minQty", e.RowIndex].Value);
                            if (minQty != 0)
                            {
                                // Amount 50 and quantity 4 show a unit price of 12.50. With
                                // quantity 0 the price cell is left as it was.
                                price = Math.Round(amount / minQty, APP_Config.CurrencyDecimal);
                                dgvItemLevelPrice["itemLevelPrice", e.RowIndex].Value = UTIL_Data.ToProperText(price, APP_Config.CurrencyDecimal);
                            }
                        }
                        else
                        {
                            // Clearing the amount stores 0 for a saved tier and empties the price
                            // cell.
                            if (lpId > 0) dto.SetItemLevelAmount(lpId, 0);
                            dgvItemLevelPrice["itemLevelPrice", e.RowIndex].Value = string.Empty;
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("ราคาขายจะต้องเป็นจำนวนเต็มหรือเลขทศนิยมเท่านั้น (กดปุ่ม Esc เพื่อกลับคืนสู่ค่าเดิม)",
                            APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            e.Cancel = true;
                        }  
                    }
                    break;
                // The unit price itself is never stored; only the amount computed from quantity
                // times price is written.
                case "itemLevelPrice":
                    if (rgx.IsMatch(e.FormattedValue.ToString()))
                    {
                        if (e.FormattedValue.ToString() != "-" && e.FormattedValue.ToString() != "0" && e.FormattedValue.ToString() != string.Empty)
                        {
                            minQty = UTIL_Data.ToDecimal(dgvItemLevelPrice["minQty", e.RowIndex].Value);
                            price = UTIL_Data.ToDecimal(e.FormattedValue);
                            // Price 3.333 with quantity 3 gives 9.999, which rounds to 10.00 and
                            // is stored. A reload then shows 10.00 / 3 = 3.33.
                            amount = Math.Round(minQty * price, APP_Config.CurrencyDecimal);
                            if (lpId > 0) dto.SetItemLevelAmount(lpId, amount);
                            dgvItemLevelPrice["itemLevelAmount", e.RowIndex].Value = UTIL_Data.ToProperText(amount, APP_Config.CurrencyDecimal);
                        }
                        else
                        {
                            // Clearing the price stores an amount of 0 for a saved tier and
                            // empties the amount cell.
                            if (lpId > 0) dto.SetItemLevelAmount(lpId, 0);
                            dgvItemLevelPrice["itemLevelAmount", e.RowIndex].Value = string.Empty;
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("ราคาขายจะต้องเป็นจำนวนเต็มหรือเลขทศนิยมเท่านั้น (กดปุ่ม Esc เพื่อกลับคืนสู่ค่าเดิม)",
                            APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            e.Cancel = true;
                        }  
                    }
                    break;
            }
            dto.dbClose();
        }

        /// <summary>
        /// Delete blanks the price and amount of the selected tier to "-" and stores an amount of
        /// 0. The tier row and its quantity remain.
        /// </summary>
        private void dgvItemLevelPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DTO_ItemLevelPrice dto = new DTO_ItemLevelPrice();
                dto.Connection = NewDbConnection();
                dto.dbOpen();
                int rowIndex = dgvItemLevelPrice.SelectedCells[0].RowIndex;
                // Columns are addressed by position here: 0 is the hidden id, 2 the unit price and
                // 3 the amount.
                int lpId = UTIL_Data.ToInt32(dgvItemLevelPrice[0, rowIndex].Value);
                dgvItemLevelPrice[2, rowIndex].Value = "-";
                dgvItemLevelPrice[3, rowIndex].Value = "-";
                if (lpId>0) dto.SetItemLevelAmount(lpId, 0);
                dto.dbClose();
            }
        }

        /// <summary>
        /// Ctrl+X closes the form from the tier grid as well.
        /// </summary>
        private void dgvItemLevelPrice_KeyUp( object sender, KeyEventArgs e )
        {
            switch ( e.KeyCode )
            {
                case Keys.X:
                    if ( e.Control ) this.Close();
                  break;
            }
        }
    }
}
