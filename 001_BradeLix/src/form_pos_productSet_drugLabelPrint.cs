/*
 * Shows the child items of a product set sold on one invoice line and lets the user print a drug
 * label for each. The constructor reads the invoice line to learn the invoice number, the set's
 * item code and its sale unit. On load the grid is built, then filled by adding up, per child item
 * and unit, the quantity contained in every matching set sold on that invoice. Clicking a row's
 * label icon opens a modal print panel. When the panel reports a change, the icon is refreshed and
 * the form raises its own status event with the opener's row index. Each method opens its own
 * connections and closes them before returning.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace BradeLix
{
    public class form_pos_productSet_drugLabelPrint : UI_FORM_BASE_DB
    {
        private IContainer components = null;
        private DataGridView dgvChildList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single grid docked to fill the form and wires its CellContentClick and the
        /// form's Load event. The constructor calls it before anything else touches dgvChildList.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(form_pos_productSet_drugLabelPrint));
            this.dgvChildList = new DataGridView();
            ((ISupportInitialize)this.dgvChildList).BeginInit();
            this.SuspendLayout();
            this.dgvChildList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChildList.Dock = DockStyle.Fill;
            this.dgvChildList.Location = new Point(0, 0);
            this.dgvChildList.Name = "dgvChildList";
            this.dgvChildList.Size = new Size(503, 282);
            this.dgvChildList.TabIndex = 0;
            this.dgvChildList.CellContentClick += new DataGridViewCellEventHandler(this.dgvChildList_CellContentClick);
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(503, 282);
            this.Controls.Add(this.dgvChildList);
            this.Font = new Font("Tahoma", 9f);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "form_pos_productSet_drugLabelPrint";
            this.Text = "พิมพ์ฉลากยา";
            this.Load += new EventHandler(this.form_pos_productSet_drugLabelPrint_Load);
            ((ISupportInitialize)this.dgvChildList).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Raised after the print panel reports a label change for any child row. It carries this
        /// form's invoice detail id, the opener's row index, and whether the invoice line now has
        /// at least one label.
        /// </summary>
        public event InvoiceRowDrugLabelStatusChangedHandler InvoiceRowDrugLabelStatusChanged;

        private int invoiceDetailId = 0;
        /// <summary>
        /// rowIndex is a row of the opening form, not of dgvChildList, and is only passed back in
        /// the raised event.
        /// </summary>
        private int rowIndex = 0;
        /// <summary>
        /// These stay empty when invoice_detail_id is not found. reload_dgvChildList then matches
        /// no invoice rows and the grid stays empty.
        /// </summary>
        private string invoiceNo = string.Empty;
        private string parentItemCode = string.Empty;
        private string parentSaleUnitId = string.Empty;

        public form_pos_productSet_drugLabelPrint(int invoiceDetailId, int rowIndex)
        {
            InitializeComponent();

            this.invoiceDetailId = invoiceDetailId;
            this.rowIndex = rowIndex;

            // get invoice data
            DTO_Sal_InvoiceDetail dto_invoicedetail = new DTO_Sal_InvoiceDetail();
            dto_invoicedetail.Connection = this.NewDbConnection();
            dto_invoicedetail.dbOpen();
            // invoiceDetailId is an int, so it is concatenated without quotes or escaping.
            DataTable dt = dto_invoicedetail.GetDataTable(new string[] { "invoice_no", "item_code", "unit_id" }, "invoice_detail_id=" + invoiceDetailId);
            if (dt.Rows.Count > 0)
            {
                this.invoiceNo = dt.Rows[0]["invoice_no"].ToString();
                this.parentItemCode = dt.Rows[0]["item_code"].ToString();
                this.parentSaleUnitId = dt.Rows[0]["unit_id"].ToString();
            }
            dto_invoicedetail.dbClose();
        }

        private void form_pos_productSet_drugLabelPrint_Load(object sender, EventArgs e)
        {
            DTO_Lot dto_lot = new DTO_Lot();
            dto_lot.Connection = this.NewDbConnection();
            dto_lot.dbOpen();
            dto_lot.dbClose();


            // Columns must exist before the reload addresses cells by column name, so
            // set_dgvChildList runs first.
            set_dgvChildList();
            reload_dgvChildList();
            
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                // ESC 
                case Keys.Escape:
                    // After the close, the key still reaches the base class so normal command-key
                    // handling continues.
                    this.Close();
                    break;           
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        #region other methods

        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void set_dgvChildList()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            // Columns are defined by hand and rows are added one by one in reload_dgvChildList, so
            // automatic column generation is off.
            this.dgvChildList.AutoGenerateColumns = false;
            this.dgvChildList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChildList.EnableHeadersVisualStyles = false;
            this.dgvChildList.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            this.dgvChildList.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvChildList.RowHeadersVisible = false;
            this.dgvChildList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;

            this.dgvChildList.AllowUserToAddRows = false;
            this.dgvChildList.AllowUserToDeleteRows = false;
            this.dgvChildList.AllowUserToOrderColumns = false;
            this.dgvChildList.AllowUserToResizeRows = false;
            this.dgvChildList.MultiSelect = false;
            this.dgvChildList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The first argument is the column name later used to address cells, as in
            // dgvChildList["itemCode", row].
            DataGridViewTextBoxColumn dgvColItemCode = dgvHelper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            dgvColItemCode.FillWeight = 90;
            dgvColItemCode.ReadOnly = true;

            DataGridViewTextBoxColumn dgvColTradeName = dgvHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อสินค้า");
            dgvColTradeName.FillWeight = 160;
            dgvColTradeName.ReadOnly = true;

            DataGridViewTextBoxColumn dgvColQty = dgvHelper.CreateDgvTextBoxColumn("qty", "qty", "จำนวน");
            dgvColQty.FillWeight = 70;
            dgvColQty.ReadOnly = true;
            dgvColQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn dgvColUnitDesc = dgvHelper.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
            dgvColUnitDesc.FillWeight = 80;
            dgvColUnitDesc.ReadOnly = true;
            dgvColUnitDesc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


            // The image column has no header text. Its icon shows whether a label already exists
            // for the row's item and unit.
            DataGridViewImageColumn dgvPrintLabel = dgvHelper.CreateDgvImageColumn("printLabel", "");
            dgvPrintLabel.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // unitId is hidden but is read by the click handler to tell the print panel which unit
            // the row is for.
            DataGridViewTextBoxColumn dgvColUnitId = dgvHelper.CreateDgvTextBoxColumn("unitId", "unit_id", "");
            dgvColUnitId.Visible = false;

            this.dgvChildList.Columns.Add(dgvColItemCode);
            this.dgvChildList.Columns.Add(dgvColTradeName);
            this.dgvChildList.Columns.Add(dgvColQty);
            this.dgvChildList.Columns.Add(dgvColUnitDesc);
            this.dgvChildList.Columns.Add(dgvPrintLabel);
            this.dgvChildList.Columns.Add(dgvColUnitId);



        }

        private void reload_dgvChildList()
        {
            // Clearing first lets the method run again without duplicating rows.
            this.dgvChildList.Rows.Clear();

            DTO_Item dto_item = new DTO_Item();
            dto_item.Connection = this.NewDbConnection();
            dto_item.dbOpen();

            DTO_Unit dto_unit = new DTO_Unit();
            dto_unit.Connection = this.NewDbConnection();
            dto_unit.dbOpen();

            DTO_Sal_InvoiceDetail dto_invoiceDetail = new DTO_Sal_InvoiceDetail();
            dto_invoiceDetail.Connection = this.NewDbConnection();
            dto_invoiceDetail.dbOpen();

            // label
            DTO_Sal_ProductSetChildLabel dto_prodSetChildLabel = new DTO_Sal_ProductSetChildLabel();
            dto_prodSetChildLabel.Connection = this.NewDbConnection();
            dto_prodSetChildLabel.dbOpen();

            DTO_Mfg_productSet dto_prodSet = new DTO_Mfg_productSet();
            dto_prodSet.Connection = this.NewDbConnection();
            dto_prodSet.dbOpen();


            DTO_Mfg_productSetChild dto_prodSetChild = new DTO_Mfg_productSetChild();
            dto_prodSetChild.Connection = this.NewDbConnection();
            dto_prodSetChild.dbOpen();

            VO_Unit vo_unit = new VO_Unit();
            vo_unit.Connection = this.NewDbConnection();
            vo_unit.dbOpen();

            // Starts empty and grows by one entry for each new child item and unit pair. Pairs
            // that repeat across several sets are merged into one entry.
            ItemQtyInfo[] itemQtyInfoArray = new ItemQtyInfo[] { };

            // ดึง invoice detail
            DataTable dt_invoiceDetail = dto_invoiceDetail.GetDataTable(
                new string[] { "invoice_detail_id", "lot_no", "qty" }
                , "invoice_no='" + EscapeSqlLiteral(this.invoiceNo) + "' AND item_code='" + EscapeSqlLiteral(this.parentItemCode) + "' AND unit_id='" + EscapeSqlLiteral(this.parentSaleUnitId) + "'");
            // Several invoice rows can share the invoice, item and unit, each with a set id in
            // lot_no. Each row is expanded separately and its children are summed into the same
            // totals.
            for (int i = 0; i < dt_invoiceDetail.Rows.Count; i++)
            {
                string productSetId = dt_invoiceDetail.Rows[i]["lot_no"].ToString();
                decimal productSetSaleQty = UTIL_Data.ToDecimal(dt_invoiceDetail.Rows[i]["qty"]);
                int setId = dto_prodSet.GetSetId(productSetId);
                decimal setQty = dto_prodSet.GetSetQty(setId);
                string setUnitId = dto_prodSet.GetSetUnitId(setId);
                // Converts the quantity sold, given in the invoice's sale unit, into the set's own
                // unit so it can be divided by setQty.
                decimal setSaleQty = vo_unit.GetConversionQty(this.parentItemCode, productSetSaleQty, this.parentSaleUnitId, setUnitId);

                // ดึง set child
                string[] fieldNameArray = new string[] { "inv_item" };
                string[] joinOnArray = new string[] { "a.child_code", "b.item_code" };
                JoinType[] joinTypeArray = new JoinType[] { JoinType.JoinLeft };
                string[] rtFieldNameArray = new string[] { "a.child_code", "a.qty", "a.unit_id" };
                string criteria = "a.set_id=" + setId.ToString();
                // Reads each child's code, quantity per set and unit for this set id, left-joined
                // to inv_item on the item code.
                DataTable dt_setchild = dto_prodSetChild.GetJoinDataTable(fieldNameArray, joinOnArray, joinTypeArray, rtFieldNameArray, criteria, new string[] { "b.trade_name" });
                for (int j = 0; j < dt_setchild.Rows.Count; j++)
                {
                    decimal d1 = UTIL_Data.ToDecimal(dt_setchild.Rows[j]["qty"]);
                    // Scales the per-set child quantity by how many sets were sold. For example,
                    // setQty 2, child qty 10 and setSaleQty 6 give 10 * (6 / 2) = 30 of that
                    // child.
                    decimal childQty = d1 * (setSaleQty/setQty);

                    int foundindex = -1;

                    // A linear search for an entry with the same item code and unit. Units are
                    // compared as text, so the same item in two units stays as two rows.
                    for (int x = 0; x < itemQtyInfoArray.Length; x++)
                    {
                        if (itemQtyInfoArray[x].ItemCode == dt_setchild.Rows[j]["child_code"].ToString() && itemQtyInfoArray[x].UnitId == dt_setchild.Rows[j]["unit_id"].ToString())
                        {
                            foundindex = x;
                            break;
                        }
                    }
                    if (foundindex >= 0)
                    {
                        itemQtyInfoArray[foundindex].Qty += childQty;
                    }
                    else
                    {
                        int savei = itemQtyInfoArray.Length;
                        // Array.Resize copies into a new array one slot larger, so the new entry
                        // sits at the old length.
                        Array.Resize<ItemQtyInfo>(ref itemQtyInfoArray, savei + 1);
                        itemQtyInfoArray[savei].ItemCode = dt_setchild.Rows[j]["child_code"].ToString();
                        itemQtyInfoArray[savei].UnitId = dt_setchild.Rows[j]["unit_id"].ToString();
                        itemQtyInfoArray[savei].Qty = childQty;
                    }
                }
            }

            // show saleToDesiredUnit
            if (itemQtyInfoArray.Length > 0)
            {
                int newrowi = -1;
                
                for (int i = 0;i < itemQtyInfoArray.Length; i++)
                {
                    // Rows.Add returns the new row's index, which is used to address each cell of
                    // that row below.
                    newrowi = this.dgvChildList.Rows.Add();                
                    this.dgvChildList["itemCode", newrowi].Value = itemQtyInfoArray[i].ItemCode;
                    this.dgvChildList["tradeName", newrowi].Value = dto_item.GetTradeName(itemQtyInfoArray[i].ItemCode);
                    this.dgvChildList["qty", newrowi].Value = itemQtyInfoArray[i].Qty;
                    this.dgvChildList["unitDesc", newrowi].Value = dto_unit.GetUnitDescriptionLocal(itemQtyInfoArray[i].UnitId);
                    this.dgvChildList["unitId", newrowi].Value = itemQtyInfoArray[i].UnitId;

                    DataGridViewImageCell c = (DataGridViewImageCell)this.dgvChildList["printLabel", newrowi];
                    // The check icon marks children whose label is already recorded for this
                    // invoice detail, item and unit. Other children get the plain icon.
                    if (dto_prodSetChildLabel.IsInvoiceLabelExists(this.invoiceDetailId, itemQtyInfoArray[i].ItemCode, itemQtyInfoArray[i].UnitId))
                    {
                        c.Value = BradeLix.Properties.Resources.grid_bt_label01_check;
                    }
                    else
                    {
                        c.Value = BradeLix.Properties.Resources.grid_bt_label01;
                    }
                    c.ToolTipText = "พิมพ์ฉลากยา";
                }
            }
            // All seven connections opened above are closed here, once the rows are built.
            vo_unit.dbClose();
            dto_prodSetChild.dbClose();
            dto_prodSet.dbClose();
            dto_prodSetChildLabel.dbClose();

            dto_invoiceDetail.dbClose();
            dto_unit.dbClose();
            dto_item.dbClose();
        }


        #endregion

        private void dgvChildList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row come with row index -1 and are ignored.
            if (e.RowIndex < 0) return;
            string columnName = dgvChildList.Columns[e.ColumnIndex].Name;


            switch(columnName)
            {
                case "printLabel":
                    // The panel is given this grid's row index so its status event can say which
                    // icon to update.
                    printPanel_DrugLabel printpanel = new printPanel_DrugLabel(this.invoiceDetailId, this.dgvChildList["itemCode", e.RowIndex].Value.ToString(), this.dgvChildList["unitId", e.RowIndex].Value.ToString(), e.RowIndex);
                    printpanel.InvoiceRowDrugLabelStatusChanged += new InvoiceRowDrugLabelStatusChangedHandler(printPanel_DrugLabel_InvoiceRowDrugLabelStatusChanged);
                    printpanel.ShowDialog();
                    // ShowDialog returns only when the panel closes, so the panel is disposed
                    // right after it is used.
                    printpanel.Dispose();
                    break;
            }
            

        }

        private void printPanel_DrugLabel_InvoiceRowDrugLabelStatusChanged(InvoiceRowDrugLabelStatusChangedArgs e)
        {
            DataGridViewImageCell c = (DataGridViewImageCell)this.dgvChildList["printLabel", e.RowIndex];
            // Only the reported row's icon changes. Other rows keep their state.
            c.Value = e.HasDrugLabel ? BradeLix.Properties.Resources.grid_bt_label01_check : BradeLix.Properties.Resources.grid_bt_label01 ;

            DTO_Sal_ProductSetChildLabel dto_prodSetChildLabel = new DTO_Sal_ProductSetChildLabel();
            dto_prodSetChildLabel.Connection = this.NewDbConnection();
            dto_prodSetChildLabel.dbOpen();
            // Asks again whether any label exists for the whole invoice detail, not just this
            // child. Removing one child's label can still leave labels on others.
            bool hasDrugLabel = dto_prodSetChildLabel.IsInvoiceLabelExists(this.invoiceDetailId);
            dto_prodSetChildLabel.dbClose();

            // Uses this.rowIndex, the opener's row, not e.RowIndex from this grid.
            InvoiceRowDrugLabelStatusChangedArgs args = new InvoiceRowDrugLabelStatusChangedArgs(this.invoiceDetailId, this.rowIndex, hasDrugLabel);
            // The null check skips raising the event when nothing has subscribed.
            if (InvoiceRowDrugLabelStatusChanged != null) InvoiceRowDrugLabelStatusChanged(args);
        }

    }
}
