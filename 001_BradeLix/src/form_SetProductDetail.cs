/*
 * Shows a product set's detail for one parent item code: a header with the code and its trade
 * name, a grid of the set rows made for that parent, and a grid of the child items of the selected
 * set row. On load, both grids get their columns and the parent grid is filled. Selecting a parent
 * row, or toggling the zero-stock checkbox, drives the reloads. Each reload opens its own
 * connections through NewDbConnection and closes them before it returns. Child quantities are
 * scaled by how much of the set is still on hand.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public class form_SetProductDetail : UI_FORM_BASE_DB
    {
        private IContainer components = null;

        private Label lbParentTradeName;
        private Label lbParentItemCode;
        private Label label2;
        private DataGridView dgvChildList;
        private DataGridView dgvParentLotList;
        private CheckBox cbxShowParentZeroStock;
        private Label label1;
        private Label label3;

        /// <summary>
        /// The parent item code passed to the constructor; every query in the parent grid filters
        /// on it.
        /// </summary>
        private string parentItemCode = string.Empty;

        /// <summary>
        /// Opens an item DTO only to look up the parent's trade name for the header, then closes
        /// it. The grids are filled later in the Load handler.
        /// </summary>
        public form_SetProductDetail(string parentItemCode)
        {
            
            InitializeComponent();


            this.parentItemCode = parentItemCode;

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();

            dtoItem.dbOpen();

            lbParentItemCode.Text = this.parentItemCode;
            lbParentTradeName.Text = dtoItem.GetTradeName(this.parentItemCode);
            
            dtoItem.dbClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the Load, SelectionChanged and CheckedChanged handlers
        /// that drive both grids.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(form_SetProductDetail));
            this.lbParentTradeName = new Label();
            this.lbParentItemCode = new Label();
            this.label2 = new Label();
            this.dgvChildList = new DataGridView();
            this.dgvParentLotList = new DataGridView();
            this.cbxShowParentZeroStock = new CheckBox();
            this.label1 = new Label();
            this.label3 = new Label();
            ((ISupportInitialize)(this.dgvChildList)).BeginInit();
            ((ISupportInitialize)(this.dgvParentLotList)).BeginInit();
            this.SuspendLayout();
            // 
            // lbParentTradeName
            // 
            this.lbParentTradeName.AutoSize = true;
            this.lbParentTradeName.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbParentTradeName.ForeColor = Color.Chocolate;
            this.lbParentTradeName.Location = new Point(17, 50);
            this.lbParentTradeName.Name = "lbParentTradeName";
            this.lbParentTradeName.Size = new Size(55, 18);
            this.lbParentTradeName.TabIndex = 2;
            this.lbParentTradeName.Text = "label5";
            // 
            // lbParentItemCode
            // 
            this.lbParentItemCode.AutoSize = true;
            this.lbParentItemCode.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbParentItemCode.ForeColor = Color.Green;
            this.lbParentItemCode.Location = new Point(117, 18);
            this.lbParentItemCode.Name = "lbParentItemCode";
            this.lbParentItemCode.Size = new Size(59, 19);
            this.lbParentItemCode.TabIndex = 1;
            this.lbParentItemCode.Text = "label5";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cordia New", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = Color.Gray;
            this.label2.Location = new Point(16, 17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(84, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "รหัสชุดสินค้า";
            // 
            // dgvChildList
            // 
            this.dgvChildList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChildList.Location = new Point(20, 304);
            this.dgvChildList.Name = "dgvChildList";
            this.dgvChildList.RowTemplate.Height = 23;
            this.dgvChildList.Size = new Size(590, 198);
            this.dgvChildList.TabIndex = 7;
            // 
            // dgvParentLotList
            // 
            this.dgvParentLotList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParentLotList.Location = new Point(20, 117);
            this.dgvParentLotList.Name = "dgvParentLotList";
            this.dgvParentLotList.RowTemplate.Height = 23;
            this.dgvParentLotList.Size = new Size(590, 154);
            this.dgvParentLotList.TabIndex = 5;
            this.dgvParentLotList.SelectionChanged += new EventHandler(this.dgvParentLotList_SelectionChanged);
            // 
            // cbxShowParentZeroStock
            // 
            this.cbxShowParentZeroStock.AutoSize = true;
            this.cbxShowParentZeroStock.ForeColor = Color.Navy;
            this.cbxShowParentZeroStock.Location = new Point(406, 74);
            this.cbxShowParentZeroStock.Name = "cbxShowParentZeroStock";
            this.cbxShowParentZeroStock.Size = new Size(204, 20);
            this.cbxShowParentZeroStock.TabIndex = 3;
            this.cbxShowParentZeroStock.Text = "แสดงรายการที่สต็อคเป็นศูนย์ด้วย";
            this.cbxShowParentZeroStock.UseVisualStyleBackColor = true;
            this.cbxShowParentZeroStock.CheckedChanged += new EventHandler(this.cbxShowParentZeroStock_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.label1.ForeColor = Color.LemonChiffon;
            this.label1.Image = global::BradeLix.Properties.Resources.caption_bar_grey_long;
            this.label1.Location = new Point(20, 286);
            this.label1.Name = "label1";
            this.label1.Size = new Size(590, 22);
            this.label1.TabIndex = 6;
            this.label1.Text = "ประกอบด้วยสินค้าลูกต่อไปนี้...";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = Color.Yellow;
            this.label3.Image = global::BradeLix.Properties.Resources.caption_bar_grey_long;
            this.label3.Location = new Point(20, 95);
            this.label3.Name = "label3";
            this.label3.Size = new Size(590, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "สินค้าที่ถูกจัดชุดไว้แล้ว";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // form_SetProductDetail
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(629, 516);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxShowParentZeroStock);
            this.Controls.Add(this.dgvParentLotList);
            this.Controls.Add(this.dgvChildList);
            this.Controls.Add(this.lbParentTradeName);
            this.Controls.Add(this.lbParentItemCode);
            this.Controls.Add(this.label2);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "form_SetProductDetail";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "รายละเอียดสินค้าที่ถูกจัดชุด";
            this.Load += new EventHandler(this.form_SetProductDetail_Load);
            ((ISupportInitialize)(this.dgvChildList)).EndInit();
            ((ISupportInitialize)(this.dgvParentLotList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The columns must exist before the reload, because the reload writes cells by column
        /// name.
        /// </summary>
        private void form_SetProductDetail_Load(object sender, EventArgs e)
        {
            this.set_dgvParentLotList();
            this.set_dgvChildList();

            this.reload_dgvParentLotList();
        }
        /// <summary>
        /// Escape closes the form, and the key is still passed on to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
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
        /// Returns 0 when no row is selected; reload_dgvChildList treats 0 as nothing to show.
        /// </summary>
        private int get_selected_parent_set_id()
        {
            int setId = 0;


            if (UTIL_DataGridViewHelper.HasRowSelected(ref dgvParentLotList, "setId"))
            {
                setId = UTIL_Data.ToInt32(dgvParentLotList.SelectedRows[0].Cells["setId"].Value);
            }

            return setId;
        }
        /// <summary>
        /// Returns an empty string when no row is selected.
        /// </summary>
        private string get_selected_parent_lot_no()
        {
            string lotNo = String.Empty;


            if (UTIL_DataGridViewHelper.HasRowSelected(ref dgvParentLotList, "lotNo"))
            {
                lotNo = dgvParentLotList.SelectedRows[0].Cells["lotNo"].Value.ToString();
            }

            return lotNo;
        }


        /// <summary>
        /// Columns are built by hand with AutoGenerateColumns off, and rows are added and filled
        /// one cell at a time. The first argument to CreateDgvTextBoxColumn is the name that later
        /// cell lookups such as Cells["setId"] depend on.
        /// </summary>
        private void set_dgvParentLotList()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();


            // Set up the DataGridView.
            dgvParentLotList.AutoGenerateColumns = false;
            dgvParentLotList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            dgvParentLotList.EnableHeadersVisualStyles = false;
            dgvParentLotList.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            dgvParentLotList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvParentLotList.RowHeadersVisible = false;

            dgvParentLotList.BorderStyle = BorderStyle.Fixed3D;
            dgvParentLotList.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;

            dgvParentLotList.AllowUserToAddRows = false;
            dgvParentLotList.AllowUserToDeleteRows = false;
            dgvParentLotList.AllowUserToOrderColumns = false;
            dgvParentLotList.AllowUserToResizeRows = false;

            dgvParentLotList.MultiSelect = false;
            dgvParentLotList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


            // Hidden column that carries each row's set id, so the child grid can query the
            // selected set.
            DataGridViewTextBoxColumn setId = dgvHelper.CreateDgvTextBoxColumn("setId", "set_id", "");
            setId.Visible = false;


            DataGridViewTextBoxColumn lotNo = dgvHelper.CreateDgvTextBoxColumn("lotNo", "lot_no", "หมายเลขล็อต");
            lotNo.FillWeight = 100;
            lotNo.ReadOnly = true;


            // setDate and onhand get no data field, since reload_dgvParentLotList formats and
            // writes their text itself.
            DataGridViewTextBoxColumn setDate = dgvHelper.CreateDgvTextBoxColumn("setDate", "", "วันที่จัดชุด");
            setDate.FillWeight = 110;
            setDate.ReadOnly = true;
            setDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


            DataGridViewTextBoxColumn setQty = dgvHelper.CreateDgvTextBoxColumn("setQty", "set_qty", "จำนวนจัดชุด");
            setQty.FillWeight = 95;
            setQty.ReadOnly = true;
            setQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            DataGridViewTextBoxColumn onhand = dgvHelper.CreateDgvTextBoxColumn("onhand", "", "คงเหลือ");
            onhand.FillWeight = 95;
            onhand.ReadOnly = true;
            onhand.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            
            // Add columns to DataGridView.
            dgvParentLotList.Columns.Add(setId);
            dgvParentLotList.Columns.Add(lotNo);
            dgvParentLotList.Columns.Add(setDate);
            dgvParentLotList.Columns.Add(setQty);
            dgvParentLotList.Columns.Add(onhand);
        }        
        /// <summary>
        /// Rebuilds the parent grid from the set rows for parentItemCode joined to lot stock. It
        /// then selects the first row so the child grid follows.
        /// </summary>
        private void reload_dgvParentLotList()
        {
            dgvParentLotList.Rows.Clear();


            // Three objects each get their own connection: the set rows, unit descriptions, and
            // lot on-hand figures.
            DTO_Mfg_productSet dtoSet = new DTO_Mfg_productSet();
            dtoSet.Connection = NewDbConnection();

            dtoSet.dbOpen();


            DTO_Unit dtoUnit = new DTO_Unit();
            dtoUnit.Connection = NewDbConnection();

            dtoUnit.dbOpen();


            VO_Unit voUnit = new VO_Unit();
            voUnit.Connection = NewDbConnection();

            voUnit.dbOpen();


            DataTable dtResult;

            // Grouping on every selected column collapses rows that the lot join would repeat into
            // one row per set entry.
            dtoSet.GroupByFields = new string[] { "a.set_id", "a.lot_no", "a.set_date", "a.set_qty", "a.set_unit_id" };

            string whereClause;

            whereClause = "a.parent_code='" + (parentItemCode ?? string.Empty).Replace("'", "''") + "'";

            // Unless the checkbox is ticked, only lots whose lot_onhand is above zero are listed.
            if (!cbxShowParentZeroStock.Checked)
                whereClause += " AND b.lot_onhand>0";

            // Alias a is the set DTO's own table and b is inv_lot_unit_data, joined on lot_no with
            // an inner join. Set rows without a matching lot row are therefore dropped.
            dtResult = dtoSet.GetJoinDataTable(
                new string[] { "inv_lot_unit_data" },
                new string[] { "a.lot_no", "b.lot_no" },
                new JoinType[] { JoinType.Inner },
                new string[] { "a.set_id", "a.lot_no", "a.set_date", "a.set_qty", "a.set_unit_id" },
                whereClause,
                new string[] { "a.lot_no", "a.set_date" }
                );

            if (dtResult.Rows.Count > 0)
            {
                int lastAddedRow = -1;

                for (long i = 0; i < dtResult.Rows.Count; ++i)
                {
                    DateTime setDate = UTIL_Data.ToDateTime(dtResult.Rows[(int)i]["set_date"]);
                    // Quantity text has two decimals followed by the local description of the
                    // set's unit.
                    string setQty = UTIL_Data.ToProperText(dtResult.Rows[(int)i]["set_qty"], 2) + " " + dtoUnit.GetUnitDescriptionLocal(dtResult.Rows[(int)i]["set_unit_id"].ToString());
                    decimal onhand = voUnit.GetAbsoluteLotOnhand(dtResult.Rows[(int)i]["lot_no"].ToString(), dtResult.Rows[(int)i]["set_unit_id"].ToString(), true);


                    lastAddedRow = dgvParentLotList.Rows.Add();


                    dgvParentLotList["setId", lastAddedRow].Value = dtResult.Rows[(int)i]["set_id"].ToString();
                    dgvParentLotList["lotNo", lastAddedRow].Value = dtResult.Rows[(int)i]["lot_no"].ToString();
                    // The date is formatted with APP_Config.ChristianCultureInfo, so its calendar
                    // decides the year shown.
                    dgvParentLotList["setDate", lastAddedRow].Value = setDate.ToString("dd/MM/yyyy HH:mm:ss", APP_Config.ChristianCultureInfo);
                    dgvParentLotList["setQty", lastAddedRow].Value = setQty;
                    // The cell shows voUnit.AbsoluteLotOnhandText, read right after
                    // GetAbsoluteLotOnhand ran for this row's lot and unit. The decimal onhand
                    // itself is not put in the grid.
                    dgvParentLotList["onhand", lastAddedRow].Value = voUnit.AbsoluteLotOnhandText;
                }
            }
            

            // Connections are closed in the reverse order of opening.
            voUnit.dbClose();
            dtoUnit.dbClose();
            dtoSet.dbClose();


            // When the first row was already selected, the selection does not change, so the
            // SelectionChanged handler would not run. The child grid is reloaded directly here
            // instead.
            if (UTIL_DataGridViewHelper.SelectFirstRow(ref dgvParentLotList) == DataGridViewSelectFirstRowResult.FirstRowAlreadySelected)
            {
                reload_dgvChildList();
            }
        }

        /// <summary>
        /// Same grid styling as the parent list; these five columns hold the child item, its lot,
        /// its scaled quantity and its unit.
        /// </summary>
        private void set_dgvChildList()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();


            // Set up the DataGridView.
            dgvChildList.AutoGenerateColumns = false;
            dgvChildList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            dgvChildList.EnableHeadersVisualStyles = false;
            dgvChildList.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            dgvChildList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvChildList.RowHeadersVisible = false;

            dgvChildList.BorderStyle = BorderStyle.Fixed3D;
            dgvChildList.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;

            dgvChildList.AllowUserToAddRows = false;
            dgvChildList.AllowUserToDeleteRows = false;
            dgvChildList.AllowUserToOrderColumns = false;
            dgvChildList.AllowUserToResizeRows = false;

            dgvChildList.MultiSelect = false;
            dgvChildList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


            DataGridViewTextBoxColumn itemCode = dgvHelper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            itemCode.FillWeight = 90;
            itemCode.ReadOnly = true;


            DataGridViewTextBoxColumn tradeName = dgvHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อสินค้า");
            tradeName.FillWeight = 160;
            tradeName.ReadOnly = true;


            DataGridViewTextBoxColumn lotNo = dgvHelper.CreateDgvTextBoxColumn("lotNo", "lot_no", "หมายเลขล็อต");
            lotNo.FillWeight = 100;
            lotNo.ReadOnly = true;


            DataGridViewTextBoxColumn qty = dgvHelper.CreateDgvTextBoxColumn("qty", "qty", "จำนวน");
            qty.FillWeight = 70;
            qty.ReadOnly = true;
            qty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


            DataGridViewTextBoxColumn unitDesc = dgvHelper.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
            unitDesc.FillWeight = 80;
            unitDesc.ReadOnly = true;
            unitDesc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            
            // Add columns to DataGridView.
            dgvChildList.Columns.Add(itemCode);
            dgvChildList.Columns.Add(tradeName);
            dgvChildList.Columns.Add(lotNo);
            dgvChildList.Columns.Add(qty);
            dgvChildList.Columns.Add(unitDesc);
        }        
        /// <summary>
        /// Fills the child grid for the selected set row. With no selection (set id 0), the grid is
        /// left empty after clearing.
        /// </summary>
        private void reload_dgvChildList()
        {
            dgvChildList.Rows.Clear();


            int setId = this.get_selected_parent_set_id();

            if (setId > 0)
            {
                string lotNo = this.get_selected_parent_lot_no();


                VO_Unit voUnit = new VO_Unit();
                voUnit.Connection = NewDbConnection();

                voUnit.dbOpen();


                DTO_Mfg_productSet dtoSet = new DTO_Mfg_productSet();
                dtoSet.Connection = NewDbConnection();

                dtoSet.dbOpen();


                // The set's own quantity and unit are read so the parent lot's on-hand can be
                // expressed in that same unit before scaling.
                decimal setQty = dtoSet.GetSetQty(setId);
                string setUnitId = dtoSet.GetSetUnitId(setId);
                
                decimal lotOnhand = voUnit.GetAbsoluteLotOnhand(get_selected_parent_lot_no(), setUnitId, true);


                DTO_Mfg_productSetChild dtoSetChild = new DTO_Mfg_productSetChild();
                dtoSetChild.Connection = NewDbConnection();

                dtoSetChild.dbOpen();


                DataTable dtResult;

                // Alias a is mfg_product_set_child, b is inv_item on child_code = item_code, and c
                // is inv_unit on unit_id. Both joins are inner, so a child without an item or unit
                // row is not listed.
                dtResult = dtoSetChild.GetJoinDataTable(
                    new string[] { "inv_item", "inv_unit" },
                    new string[] { "a.child_code", "b.item_code", "a.unit_id", "c.unit_id" },
                    new JoinType[] { JoinType.Inner, JoinType.Inner },
                    new string[] { "a.child_code", "b.trade_name", "a.lot_no", "a.qty", "a.unit_id", "c.unit_desc_local AS unit_desc" },
                    "a.set_id=" + setId.ToString(),
                    new string[] { "a.child_code", "a.lot_no", "c.unit_desc_local" }
                    );

                if (dtResult.Rows.Count > 0)
                {
                    int lastAddedRow = -1;

                    for (long i = 0; i < dtResult.Rows.Count; ++i)
                    {
                        string qtyUnitId = dtResult.Rows[(int)i]["unit_id"].ToString();


                        decimal qty = UTIL_Data.ToDecimal(dtResult.Rows[(int)i]["qty"]);

                        // Each child's quantity per set is scaled by the share of the set still on
                        // hand. For example, qty 2, set quantity 10 and on-hand 5 give 2 × (5 /
                        // 10) = 1.
                        decimal qtyActuallyUsed = (qty * (lotOnhand / setQty));


                        lastAddedRow = dgvChildList.Rows.Add();


                        dgvChildList["itemCode", lastAddedRow].Value = dtResult.Rows[(int)i]["child_code"].ToString();
                        dgvChildList["tradeName", lastAddedRow].Value = dtResult.Rows[(int)i]["trade_name"].ToString();
                        dgvChildList["lotNo", lastAddedRow].Value = dtResult.Rows[(int)i]["lot_no"].ToString();
                        // The scaled quantity is shown with two decimals.
                        dgvChildList["qty", lastAddedRow].Value = UTIL_Data.ToProperText(qtyActuallyUsed, 2);
                        dgvChildList["unitDesc", lastAddedRow].Value = dtResult.Rows[(int)i]["unit_desc"].ToString();
                    }
                }


                // Closed in the reverse order of opening.
                dtoSetChild.dbClose();
                dtoSet.dbClose();
                voUnit.dbClose();
            }
        }


        /// <summary>
        /// Reloads the child grid only while a parent row with a lot number is selected.
        /// </summary>
        private void dgvParentLotList_SelectionChanged(object sender, EventArgs e)
        {
            if (UTIL_DataGridViewHelper.HasRowSelected(ref dgvParentLotList, "lotNo"))
            {
                this.reload_dgvChildList();
            }
        }
        /// <summary>
        /// Toggling the zero-stock filter rebuilds the parent list, which reselects its first row
        /// and with it the child grid.
        /// </summary>
        private void cbxShowParentZeroStock_CheckedChanged(object sender, EventArgs e)
        {
            reload_dgvParentLotList();
        }
    }
}
