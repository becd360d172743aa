/*
 * Lets a user view and edit one selling price per customer type for the lot and unit passed to the
 * constructor. When the form loads, it builds three grid columns, lists every customer type and
 * fills each price cell from the database, showing "-" where no positive price exists. Each edit
 * is validated and written to the database as the user leaves the cell. Entering "-", "0" or
 * nothing, or pressing Delete, removes the stored price instead. Every database call opens its own
 * connection and closes it before returning.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;

namespace BradeLix
{
    public partial class form_LotUnitPrice : UI_FORM_BASE_DB
    {
        private String lotNo = String.Empty;
        private String unitId = String.Empty;
        private String unitDesc = String.Empty;
        /// <summary>
        /// CellValidating only acts while this is true.
        /// </summary>
        private bool SwitchOn_dgvLotUnitPrice_CellValidating = true;


        /// <summary>
        /// The three values are kept for the Load handler and the database calls, which all scope
        /// their reads and writes to this lot and unit.
        /// </summary>
        public form_LotUnitPrice(String lotNo, String unitId, String unitDesc)
        {
            InitializeComponent();
            this.lotNo = lotNo;
            this.unitId = unitId;
            this.unitDesc = unitDesc;
        }

        private void form_LotUnitPrice_Load(object sender, EventArgs e)
        {
            this.lbUnitDesc.Text = this.unitDesc;
            // The columns must exist before the reload, because the reload addresses cells by
            // column Name.
            set_dgv_lot_unit_price();
            reload_dgv_lot_unit_price();
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                // Escape is caught here rather than by the grid, so it closes the form even while
                // a cell is not being edited; during editing it is left to the grid, which cancels the edit.
                case Keys.Escape:
                    if (!this.dgvLotUnitPrice.IsCurrentCellInEditMode)
                        Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// The column Names ("customerType", "lotUnitPrice") are the keys the other handlers use.
        /// In Fill mode the weights 50, 145 and 105 out of 300 split the width about 17%, 48% and
        /// 35%. Only the price column can be edited.
        /// </summary>
        private void set_dgv_lot_unit_price()
        {
            UTIL_DataGridViewHelper help = new UTIL_DataGridViewHelper();

            this.dgvLotUnitPrice.AutoGenerateColumns = false;
            DataGridViewTextBoxColumn customerType = help.CreateDgvTextBoxColumn("customerType", "customer_type", "รหัส");
            customerType.FillWeight = 50F;
            customerType.ReadOnly = true;

            DataGridViewTextBoxColumn customerTypeName = help.CreateDgvTextBoxColumn("customerTypeName", "customer_type_name", "ประเภทลูกค้า");
            customerTypeName.FillWeight = 145F;
            customerTypeName.ReadOnly = true;

            DataGridViewTextBoxColumn lotUnitPrice = help.CreateDgvTextBoxColumn("lotUnitPrice", "lot_unit_price", "ราคา/หน่วย");
            lotUnitPrice.FillWeight = 105F;
            lotUnitPrice.ReadOnly = false;
            lotUnitPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.dgvLotUnitPrice.Columns.Add(customerType);
            this.dgvLotUnitPrice.Columns.Add(customerTypeName);
            this.dgvLotUnitPrice.Columns.Add(lotUnitPrice);
        }

        /// <summary>
        /// Uses two connections, one to list customer types ordered by code and one to look up each
        /// type's price. Both stay open for the whole loop and are closed at the end.
        /// </summary>
        private void reload_dgv_lot_unit_price()
        {
            DTO_CustomerType customer = new DTO_CustomerType();
            customer.Connection = this.NewDbConnection();
            customer.dbOpen();

            String[] fields = { "customer_type", "customer_type_name" };
            String condition = String.Empty;
            String[] orders = { "customer_type" };

            DTO_LotUnitPrice lot = new DTO_LotUnitPrice();
            lot.Connection = this.NewDbConnection();
            lot.dbOpen();

            DataTable dt = customer.GetDataTable(fields, condition, orders);
            if (dt.Rows.Count > 0)
            {
                int rowIdx = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rowIdx = dgvLotUnitPrice.Rows.Add();
                    dgvLotUnitPrice.Rows[rowIdx].Cells["customerType"].Value = dt.Rows[i]["customer_type"].ToString();
                    dgvLotUnitPrice.Rows[rowIdx].Cells["customerTypeName"].Value = dt.Rows[i]["customer_type_name"].ToString();
                    Decimal newPrice = lot.GetPrice(this.lotNo, this.unitId, dt.Rows[i]["customer_type"].ToString());
                    // A stored price of zero or below shows as "-", the same as no price at all.
                    if (newPrice > Decimal.Zero)
                    {
                        dgvLotUnitPrice.Rows[rowIdx].Cells["lotUnitPrice"].Value = 
                            UTIL_Data.ToProperText(newPrice, APP_Config.CurrencyDecimal);
                    }
                    else
                    {
                        dgvLotUnitPrice.Rows[rowIdx].Cells["lotUnitPrice"].Value = "-";
                    }
                    DataGridViewTextBoxCell cellPrice = (DataGridViewTextBoxCell)dgvLotUnitPrice.Rows[rowIdx].Cells["lotUnitPrice"];
                    cellPrice.ToolTipText = "ลบราคาด้วยการพิมพ์ - หรือกดปุ่ม Delete บนแป้นพิมพ์";
                }
                dgvLotUnitPrice.Focus();
                dgvLotUnitPrice.ClearSelection();
                // Selects the first price cell so the user can start typing at once. If there are
                // no customer types, nothing is selected.
                if (dgvLotUnitPrice.Rows.Count > 0) { dgvLotUnitPrice["lotUnitPrice", 0].Selected = true; }
            }

            lot.dbClose();
            customer.dbClose();
        }

        /// <summary>
        /// Returns whatever SaveLotUnitPrice reports. The validating handler cancels the edit when
        /// this is false.
        /// </summary>
        private bool save_lot_unit_price(String customerType, Decimal lotUnitPrice)
        {
            bool isSuccess = false;

            DTO_LotUnitPrice lot = new DTO_LotUnitPrice();
            lot.Connection = this.NewDbConnection();
            lot.dbOpen();
            isSuccess = lot.SaveLotUnitPrice(this.lotNo, this.unitId, customerType, lotUnitPrice);
            lot.dbClose();

            return isSuccess;
        }

        /// <summary>
        /// Deletes only when a price row exists, so clearing an empty slot does nothing. It returns
        /// false both then and when the delete fails, and no caller checks the result.
        /// </summary>
        private bool clear_lot_unit_price(String customerType)
        {
            bool isSuccess = false;

            DTO_LotUnitPrice lot = new DTO_LotUnitPrice();
            lot.Connection = this.NewDbConnection();
            lot.dbOpen();
            if (lot.PriceExists(this.lotNo, this.unitId, customerType) > 0)
            {
                isSuccess = lot.Delete(this.lotNo, this.unitId, customerType);
            }
            lot.dbClose();

            return isSuccess;
        }

        /// <summary>
        /// The grid raises this whenever the current cell is left, even without an edit. Leaving an
        /// unchanged price cell therefore writes its shown value again, or clears it again if it
        /// shows "-".
        /// </summary>
        private void dgvLotUnitPrice_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (SwitchOn_dgvLotUnitPrice_CellValidating)
            {
                if (e.RowIndex >= 0)
                {
                    String colHead = this.dgvLotUnitPrice.Columns[e.ColumnIndex].Name;

                    switch (colHead)
                    {
                        case "lotUnitPrice":
                            // Accepts digits with at most one dot, or a single "-". For example
                            // "12", "12.5", ".5" and "" pass, while "1,200" and "-5" fail.
                            Regex rx = new Regex(@"^([0-9]*[.]?[0-9]*$)|^(-)$");
                            bool isCorrect = rx.IsMatch(e.FormattedValue.ToString());
                            if (isCorrect)
                            {
                                // Only the exact text "0" counts as zero here. "0.00" takes the
                                // save path with a price of zero.
                                if (e.FormattedValue.ToString() != "-" &&
                                    e.FormattedValue.ToString() != "0" &&
                                    e.FormattedValue.ToString() != String.Empty)
                                {
                                    Decimal newPrice = UTIL_Data.ToDecimal(e.FormattedValue);
                                    if (!this.save_lot_unit_price(
                                            this.dgvLotUnitPrice["customerType", e.RowIndex].Value.ToString(),
                                            newPrice
                                        ))
                                    {
                                        // Cancelling keeps the user in the cell with no message
                                        // when the save fails.
                                        e.Cancel = true;
                                    }
                                }
                                else
                                {
                                    this.clear_lot_unit_price(this.dgvLotUnitPrice["customerType", e.RowIndex].Value.ToString());
                                }
                            }
                            else
                            {
                                // Cancelling here keeps the invalid text in the cell until the
                                // user corrects it or presses Esc.
                                e.Cancel = true;
                                MessageBox.Show("ราคาขายจะต้องเป็นจำนวนเต็มหรือเลขทศนิยมเท่านั้น (กดปุ่ม Esc เพื่อกลับคืนสู่ค่าเดิม)", 
                                    APP_Config.CaptionError, 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Warning);
                            }
                            break;
                    }
                }
            }
        }

        private void dgvLotUnitPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // With MultiSelect off and cell selection, at most one cell is selected, so its
                // row is the target.
                if (this.dgvLotUnitPrice.SelectedCells.Count == 0) { return; }
                int rowIdx = this.dgvLotUnitPrice.SelectedCells[0].RowIndex;
                // Column index 2 is the price column, the third one added. The row is cleared
                // whichever cell in it is selected.
                this.dgvLotUnitPrice[2,rowIdx].Value = "-";
                this.clear_lot_unit_price(this.dgvLotUnitPrice["customerType", rowIdx].Value.ToString());
            }
        }

        private void dgvLotUnitPrice_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Closes on Ctrl+X, but only while the grid has focus, since this handler belongs
                // to the grid.
                case Keys.X:
                    if (e.Control)
                        Close();
                    break;
            }
        }


    }
}
