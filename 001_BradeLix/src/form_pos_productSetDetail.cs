/*
 * The constructor only keeps the sold lot, quantity and unit. Load then builds the grid columns
 * and fills the rows. reload_dgvChildList opens four data objects, each on its own connection. It
 * finds the set for the lot, converts the sold quantity into the set's unit, and joins the set's
 * child rows with inv_item and inv_unit to get trade names and unit descriptions. The grid is
 * read-only with full-row selection, and Escape closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Lists what one sold product-set line is made of: each child item of the set lot with the
    /// quantity the sold quantity takes, i.e. the child quantity of the set scaled by the sold
    /// quantity over the set quantity (both in the set's unit).
    /// </summary>
    public class form_pos_productSetDetail : UI_FORM_BASE_DB
    {
        private DataGridView dgvChildList;

        private IContainer components = null;

        /// <summary>
        /// Sold lot, quantity and unit as passed to the constructor; reload_dgvChildList is the
        /// only reader.
        /// </summary>
        private string lotNo = string.Empty;
        private decimal qty = 0;
        private string unitId = string.Empty;

        /// <summary>
        /// The form uses a manual start position and this constructor sets no Location, so placing
        /// the form is left to whoever opens it.
        /// </summary>
        public form_pos_productSetDetail(string lotNo, decimal qty, string unitId)
        {
            InitializeComponent();

            this.lotNo = lotNo;
            this.qty = qty;
            this.unitId = unitId;
            this.Text = "รายการสินค้าในชุด " + lotNo;
        }

        private void form_pos_productSetDetail_Load(object sender, EventArgs e)
        {
            // Columns must exist before the reload, because cells are written by column name.
            // Running set_dgvChildList a second time would add the columns again.
            set_dgvChildList();
            reload_dgvChildList();
        }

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

        private void set_dgvChildList()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            // Rows are added one by one in reload_dgvChildList rather than bound, so only the
            // columns added here appear.
            dgvChildList.AutoGenerateColumns = false;
            dgvChildList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvChildList.RowHeadersVisible = false;
            dgvChildList.AllowUserToAddRows = false;
            dgvChildList.AllowUserToDeleteRows = false;
            dgvChildList.ReadOnly = true;
            dgvChildList.MultiSelect = false;
            dgvChildList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The first argument matches the column names used when filling cells. FillWeight
            // shares the width among the columns in the ratio 90:170:90:70:70.
            DataGridViewTextBoxColumn itemCode = dgvHelper.CreateDgvTextBoxColumn("itemCode", "child_code", "รหัสสินค้า");
            itemCode.FillWeight = 90;
            DataGridViewTextBoxColumn tradeName = dgvHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อสินค้า");
            tradeName.FillWeight = 170;
            DataGridViewTextBoxColumn childLotNo = dgvHelper.CreateDgvTextBoxColumn("lotNo", "lot_no", "หมายเลขล็อต");
            childLotNo.FillWeight = 90;
            DataGridViewTextBoxColumn childQty = dgvHelper.CreateDgvTextBoxColumn("qty", "qty", "จำนวน");
            childQty.FillWeight = 70;
            childQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewTextBoxColumn unitDesc = dgvHelper.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
            unitDesc.FillWeight = 70;
            unitDesc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvChildList.Columns.Add(itemCode);
            dgvChildList.Columns.Add(tradeName);
            dgvChildList.Columns.Add(childLotNo);
            dgvChildList.Columns.Add(childQty);
            dgvChildList.Columns.Add(unitDesc);
        }

        private void reload_dgvChildList()
        {
            // Clearing first keeps a repeated reload from appending duplicate rows.
            dgvChildList.Rows.Clear();

            DTO_Mfg_productSet dtoSet = new DTO_Mfg_productSet();
            dtoSet.Connection = NewDbConnection();
            dtoSet.dbOpen();

            DTO_Mfg_productSetChild dtoSetChild = new DTO_Mfg_productSetChild();
            dtoSetChild.Connection = NewDbConnection();
            dtoSetChild.dbOpen();

            DTO_Lot dtoLot = new DTO_Lot();
            dtoLot.Connection = NewDbConnection();
            dtoLot.dbOpen();

            VO_Unit voUnit = new VO_Unit();
            voUnit.Connection = NewDbConnection();
            voUnit.dbOpen();

            int setId = dtoSet.GetSetId(lotNo);
            decimal setQty = dtoSet.GetSetQty(setId);
            string setUnitId = dtoSet.GetSetUnitId(setId);
            // The sold quantity is converted from the sale unit into the set's unit, for the item
            // of this lot, so that it is comparable with setQty.
            decimal setSaleQty = voUnit.GetConversionQty(dtoLot.GetItemCode(lotNo), qty, unitId, setUnitId);

            // Alias a is the set-child table, b is inv_item joined on child_code = item_code, and
            // c is inv_unit joined on unit_id. Left joins keep a child row even when its item or
            // unit is missing; the name or unit then shows empty. Rows are limited to this set and
            // sorted by trade name.
            DataTable dt = dtoSetChild.GetJoinDataTable(
                new string[] { "inv_item", "inv_unit" },
                new string[] { "a.child_code", "b.item_code", "a.unit_id", "c.unit_id" },
                new JoinType[] { JoinType.Left, JoinType.Left },
                new string[] { "a.child_code", "b.trade_name", "a.lot_no", "a.qty", "c.unit_desc_local AS unit_desc" },
                "a.set_id=" + setId.ToString(),
                new string[] { "b.trade_name" });

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A set quantity of 0 leaves the child quantities as stored.
                decimal childQty = UTIL_Data.ToDecimal(dt.Rows[i]["qty"]);
                // Example: a set quantity of 2 that holds 6 of a child, sold as 4 in the set's
                // unit, shows 6 × (4 / 2) = 12.
                if (setQty != 0) childQty = childQty * (setSaleQty / setQty);

                int row = dgvChildList.Rows.Add();
                dgvChildList["itemCode", row].Value = dt.Rows[i]["child_code"].ToString();
                dgvChildList["tradeName", row].Value = dt.Rows[i]["trade_name"].ToString();
                dgvChildList["lotNo", row].Value = dt.Rows[i]["lot_no"].ToString();
                dgvChildList["qty", row].Value = UTIL_Data.ToProperText(childQty, APP_Config.QtyDecimal);
                dgvChildList["unitDesc", row].Value = dt.Rows[i]["unit_desc"].ToString();
            }

            // The four connections are closed in the reverse order of opening.
            voUnit.dbClose();
            dtoLot.dbClose();
            dtoSetChild.dbClose();
            dtoSet.dbClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvChildList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChildList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvChildList
            // 
            this.dgvChildList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChildList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChildList.Location = new System.Drawing.Point(0, 0);
            this.dgvChildList.Name = "dgvChildList";
            this.dgvChildList.RowTemplate.Height = 23;
            this.dgvChildList.Size = new System.Drawing.Size(600, 260);
            this.dgvChildList.TabIndex = 0;
            // 
            // form_pos_productSetDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(600, 260);
            this.Controls.Add(this.dgvChildList);
            this.Name = "form_pos_productSetDetail";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.form_pos_productSetDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChildList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
