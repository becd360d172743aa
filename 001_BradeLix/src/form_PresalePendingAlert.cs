/*
 * Builds the grid columns and fills them from the database in the constructor, proposing
 * quantities greedily, then lets the user change ticks and quantities before one of the buttons
 * ends the dialog. Every quantity is compared in the receiving unit: each line's unit is converted
 * through get_factor_to_receive_unit, which opens a connection of its own on each call. The six
 * constructor values are the only state shared by loading, validation and the event. A flag keeps
 * the code's own cell writes from triggering the tick handler, and both commit buttons close the
 * form before raising BuyPresalePending.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Shown when an item being received was sold before it arrived (pending quantities on sale
    /// invoices that used a presale lot). The user picks which pending invoice lines the received
    /// lot should cover and how much of each; BuyPresalePending hands the choice to the caller,
    /// which then receives the line. Closing without a choice receives nothing.
    /// </summary>
    public partial class form_PresalePendingAlert : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Raised at most once, by either commit button; empty arrays in the arguments mean the
        /// line is received without covering any invoice line.
        /// </summary>
        public event BuyPresalePendingHandler BuyPresalePending;

        /// <summary>
        /// These are set once in the constructor; receiveUnitId is the unit every quantity is
        /// converted into.
        /// </summary>
        private int poDetailId;
        private string itemCode;
        private decimal receiveQty;
        private string receiveUnitId;
        private decimal receivePremiumQty;
        private string receivePremiumUnitId;

        /// <summary>
        /// Cleared while code writes cells so that dgvPresalePending_CellValueChanged ignores those
        /// writes; it must be set back to true afterwards, or ticking a line stops filling in its
        /// quantity.
        /// </summary>
        private bool SwitchOn_dgvPresalePending_CellValueChanged = true;

        public form_PresalePendingAlert(int poDetailId, string itemCode, decimal qty, string unitId, decimal premiumQty, string premiumUnitId)
        {
            InitializeComponent();
            this.poDetailId = poDetailId;
            this.itemCode = itemCode;
            this.receiveQty = qty;
            this.receiveUnitId = unitId;
            this.receivePremiumQty = premiumQty;
            this.receivePremiumUnitId = premiumUnitId;

            // The columns must exist before retrieve_form_data writes cells by column name, so
            // this order is required.
            set_dgvPresalePending();
            retrieve_form_data();
        }

        /// <summary>
        /// How many receiving units make one fromUnitId of this item.
        /// </summary>
        private decimal get_factor_to_receive_unit(string fromUnitId)
        {
            VO_Unit vo = new VO_Unit();
            vo.Connection = NewDbConnection();
            vo.dbOpen();
            // Multiplying a quantity in fromUnitId by this factor gives receiving units; because a
            // new connection is opened and closed here, a loop over rows reaches the database once
            // per row.
            decimal factor = vo.GetConversionFactor(itemCode, fromUnitId, receiveUnitId);
            vo.dbClose();
            return factor;
        }

        /// <summary>
        /// The whole received quantity (premium included) in the receiving unit.
        /// </summary>
        private decimal get_total_receive_qty()
        {
            decimal total = receiveQty;
            // receiveQty is added as it stands because it is already in receiveUnitId, and only
            // the premium is converted. Example: 10 received plus 2 premium in a unit with factor
            // 12 gives 10 + 2 × 12 = 34.
            if (receivePremiumQty > 0 && receivePremiumUnitId != string.Empty)
            {
                total += receivePremiumQty * get_factor_to_receive_unit(receivePremiumUnitId);
            }
            return total;
        }

        private void set_dgvPresalePending()
        {
            UTIL_DataGridViewHelper dgvh = new UTIL_DataGridViewHelper();
            // ReadOnly is set after the helper's defaults, so this setting is the one that holds,
            // and the tick and quantity columns stay editable.
            dgvh.RemoveAllColumns(ref dgvPresalePending);
            dgvh.SetDefaultPropertiesType1(ref dgvPresalePending);
            dgvPresalePending.ReadOnly = false;

            DataGridViewCheckBoxColumn checkReplace = dgvh.CreateDgvCheckBoxColumn("checkReplace", string.Empty, "ตัดยอด");
            checkReplace.FillWeight = 50;

            DataGridViewTextBoxColumn invoiceNo = dgvh.CreateDgvTextBoxColumn("invoiceNo", "invoice_no", "เลขที่บิลขาย");
            invoiceNo.ReadOnly = true;
            invoiceNo.FillWeight = 110;

            DataGridViewTextBoxColumn sellingDate = dgvh.CreateDgvTextBoxColumn("sellingDate", "selling_date", "วันที่ขาย");
            sellingDate.ReadOnly = true;
            sellingDate.FillWeight = 90;
            sellingDate.DefaultCellStyle.Format = "dd/MM/yyyy";

            DataGridViewTextBoxColumn presaleLotNo = dgvh.CreateDgvTextBoxColumn("presaleLotNo", "lot_no", "ล็อตที่ขายไปก่อน");
            presaleLotNo.ReadOnly = true;
            presaleLotNo.FillWeight = 120;

            // pendingQty and replaceQty hold formatted text written by retrieve_form_data, while
            // validation reads the unrounded pending amount from the hidden pendingQtyValue
            // column.
            DataGridViewTextBoxColumn pendingQty = dgvh.CreateDgvTextBoxColumn("pendingQty", string.Empty, "ค้างรับ");
            pendingQty.ReadOnly = true;
            pendingQty.FillWeight = 70;
            pendingQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn replaceQty = dgvh.CreateDgvTextBoxColumn("replaceQty", string.Empty, "จำนวนที่ตัดยอด");
            replaceQty.FillWeight = 80;
            replaceQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn unitDesc = dgvh.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
            unitDesc.ReadOnly = true;
            unitDesc.FillWeight = 70;

            // The hidden columns carry the keys and raw values that validation and the event need
            // but the user does not see.
            DataGridViewTextBoxColumn invoiceDetailId = dgvh.CreateDgvTextBoxColumn("invoiceDetailId", "invoice_detail_id", "");
            invoiceDetailId.Visible = false;
            DataGridViewTextBoxColumn unitId = dgvh.CreateDgvTextBoxColumn("unitId", "unit_id", "");
            unitId.Visible = false;
            DataGridViewTextBoxColumn pendingQtyValue = dgvh.CreateDgvTextBoxColumn("pendingQtyValue", "pending_qty", "");
            pendingQtyValue.Visible = false;

            dgvPresalePending.Columns.Add(checkReplace);
            dgvPresalePending.Columns.Add(invoiceNo);
            dgvPresalePending.Columns.Add(sellingDate);
            dgvPresalePending.Columns.Add(presaleLotNo);
            dgvPresalePending.Columns.Add(pendingQty);
            dgvPresalePending.Columns.Add(replaceQty);
            dgvPresalePending.Columns.Add(unitDesc);
            dgvPresalePending.Columns.Add(invoiceDetailId);
            dgvPresalePending.Columns.Add(unitId);
            dgvPresalePending.Columns.Add(pendingQtyValue);
        }

        /// <summary>
        /// Lists the item's pending presale invoice lines, oldest sale first, and proposes to cover
        /// each in turn until the received quantity runs out.
        /// </summary>
        private void retrieve_form_data()
        {
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();
            lbItemCode.Text = itemCode;
            lbTradeName.Text = dtoItem.GetTradeName(itemCode);
            dtoItem.dbClose();

            DTO_Unit dtoUnit = new DTO_Unit();
            dtoUnit.Connection = NewDbConnection();
            dtoUnit.dbOpen();
            string receiveText = UTIL_Data.ToProperText(receiveQty, APP_Config.QtyDecimal) + " " + dtoUnit.GetUnitDescriptionLocal(receiveUnitId);
            // The premium part is added to the label only when it is above zero, for example as
            // "10 unit + 2 unit".
            if (receivePremiumQty > 0)
                receiveText += " + " + UTIL_Data.ToProperText(receivePremiumQty, APP_Config.QtyDecimal) + " " + dtoUnit.GetUnitDescriptionLocal(receivePremiumUnitId);
            lbReceiveQty.Text = receiveText;
            dtoUnit.dbClose();

            // Switched off so that filling rows does not run the tick handler for every written
            // cell, and switched back on after the loop.
            SwitchOn_dgvPresalePending_CellValueChanged = false;
            dgvPresalePending.Rows.Clear();

            DTO_Sal_InvoiceDetail dto = new DTO_Sal_InvoiceDetail();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string[] tables = { "inv_lot", "sal_invoice", "inv_unit" };
            string[] joinFields = { "a.lot_no", "b.lot_no", "a.invoice_no", "c.invoice_no", "a.unit_id", "d.unit_id" };
            JoinType[] joinTypes = new JoinType[3];
            string[] fields = { "a.invoice_detail_id", "a.invoice_no", "a.lot_no", "a.unit_id", "a.pending_qty", "c.selling_date", "d.unit_desc_local AS unit_desc" };
            // Keeps only this item's lines that are still pending, on invoices with status 'S'
            // that used a presale lot. Quotes in the item code are doubled because the code is
            // placed straight into the SQL text.
            string where = "b.is_presale_lot AND a.pending_qty<>'0' AND c.invoice_status='S' AND a.item_code='" + itemCode.Replace("'", "''") + "'";
            // Sorting by sale date, then by detail id, gives a stable order even within one day,
            // and this order decides which lines receive the quantity first.
            string[] orderBy = { "c.selling_date", "a.invoice_detail_id" };
            DataTable dt = dto.GetJoinDataTable(tables, joinFields, joinTypes, fields, where, orderBy);
            dto.dbClose();

            // remaining is in receiving units and shrinks as each line takes its share.
            decimal remaining = get_total_receive_qty();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int r = dgvPresalePending.Rows.Add();
                decimal pending = UTIL_Data.ToDecimal(dt.Rows[i]["pending_qty"]);
                string unitId = dt.Rows[i]["unit_id"].ToString();
                decimal factor = get_factor_to_receive_unit(unitId);

                decimal proposed = 0;
                // A line whose unit has no positive factor, or that comes after the quantity is
                // used up, gets a proposal of 0 and starts unticked.
                if (factor > 0 && remaining > 0)
                {
                    // The remainder is converted into the line's unit, rounded to QtyDecimal and
                    // capped at the pending quantity. Example: with 34 received, a first line
                    // pending 2 at factor 12 gets min(2, about 2.83) = 2, leaving 34 − 24 = 10; a
                    // next line pending 15 at factor 1 gets 10, leaving 0.
                    proposed = Math.Min(pending, Math.Round(remaining / factor, APP_Config.QtyDecimal));
                    // The subtraction is done in receiving units, so later lines see only what
                    // earlier lines left.
                    remaining -= proposed * factor;
                }

                dgvPresalePending["invoiceDetailId", r].Value = UTIL_Data.ToInt32(dt.Rows[i]["invoice_detail_id"]);
                dgvPresalePending["invoiceNo", r].Value = dt.Rows[i]["invoice_no"].ToString();
                dgvPresalePending["sellingDate", r].Value = UTIL_Data.ToDateTime(dt.Rows[i]["selling_date"]);
                dgvPresalePending["presaleLotNo", r].Value = dt.Rows[i]["lot_no"].ToString();
                dgvPresalePending["pendingQty", r].Value = UTIL_Data.ToProperText(pending, APP_Config.QtyDecimal);
                dgvPresalePending["pendingQtyValue", r].Value = pending;
                dgvPresalePending["unitId", r].Value = unitId;
                dgvPresalePending["unitDesc", r].Value = dt.Rows[i]["unit_desc"].ToString();
                dgvPresalePending["replaceQty", r].Value = UTIL_Data.ToProperText(proposed, APP_Config.QtyDecimal);
                dgvPresalePending["checkReplace", r].Value = proposed > 0;
            }
            SwitchOn_dgvPresalePending_CellValueChanged = true;
        }

        /// <summary>
        /// Checks the chosen lines: each quantity above zero and not above its pending quantity,
        /// and all together not above what is received. Returns an empty text when valid.
        /// </summary>
        private string validate_replacement(out int[] invoiceDetailIds, out decimal[] replaceQtys)
        {
            // Per-line errors are joined with new lines so that every bad row is reported at once,
            // and rows with an error are left out of the output arrays.
            string message = string.Empty;
            invoiceDetailIds = new int[0];
            replaceQtys = new decimal[0];
            decimal used = 0;

            // EndEdit commits a quantity that is still being typed; without it the loop would read
            // the cell's previous value.
            dgvPresalePending.EndEdit();
            for (int r = 0; r < dgvPresalePending.Rows.Count; r++)
            {
                // An unticked line is skipped whatever quantity it shows.
                if (!UTIL_Data.ToBoolean(dgvPresalePending["checkReplace", r].Value)) continue;

                decimal qty = UTIL_Data.ToDecimal(dgvPresalePending["replaceQty", r].Value);
                decimal pending = UTIL_Data.ToDecimal(dgvPresalePending["pendingQtyValue", r].Value);
                string invoiceNo = dgvPresalePending["invoiceNo", r].Value.ToString();
                if (qty <= 0)
                {
                    message += (message != string.Empty ? Environment.NewLine : "") + "บิลขาย " + invoiceNo + " : จำนวนที่ตัดยอดต้องมากกว่าศูนย์";
                    continue;
                }
                // This compares against pendingQtyValue, not the formatted pendingQty text, so the
                // limit is the exact pending amount.
                if (qty > pending)
                {
                    message += (message != string.Empty ? Environment.NewLine : "") + "บิลขาย " + invoiceNo + " : จำนวนที่ตัดยอดมากกว่าจำนวนที่ค้างรับ";
                    continue;
                }
                // Converting into receiving units lets lines in different units be summed against
                // the received total.
                used += qty * get_factor_to_receive_unit(dgvPresalePending["unitId", r].Value.ToString());

                // The arrays grow by one for each accepted line, which keeps invoiceDetailIds[k]
                // and replaceQtys[k] paired to the same grid row.
                int n = invoiceDetailIds.Length;
                Array.Resize(ref invoiceDetailIds, n + 1);
                Array.Resize(ref replaceQtys, n + 1);
                invoiceDetailIds[n] = UTIL_Data.ToInt32(dgvPresalePending["invoiceDetailId", r].Value);
                replaceQtys[n] = qty;
            }

            // The total is checked only when every line passed, because used leaves out rejected
            // lines. Example: with 34 received, lines taking 2 at factor 12 and 12 at factor 1 use
            // 36 and are refused.
            if (message == string.Empty && used > get_total_receive_qty())
            {
                message = "จำนวนที่ตัดยอดรวมกันมากกว่าจำนวนสินค้าที่รับเข้า";
            }
            return message;
        }

        private void raise_buy_presale_pending(int[] invoiceDetailIds, decimal[] replaceQtys)
        {
            // The form is closed first, so the handler's work runs after this dialog has gone.
            this.Close();
            if (BuyPresalePending != null)
            {
                BuyPresalePending(new BuyPresalePendingArgs(poDetailId, invoiceDetailIds, replaceQtys));
            }
        }

        private void btReplace_Click(object sender, EventArgs e)
        {
            int[] ids;
            decimal[] qtys;
            // While any message is present nothing is raised, and the dialog stays open so the
            // user can correct the rows.
            string message = validate_replacement(out ids, out qtys);
            if (message != string.Empty)
            {
                MessageBox.Show(message, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            raise_buy_presale_pending(ids, qtys);
        }

        private void btNotReplace_Click(object sender, EventArgs e)
        {
            // No validation is needed here, since empty arrays ask the handler to receive the line
            // without covering any invoice line.
            raise_buy_presale_pending(new int[0], new decimal[0]);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvPresalePending_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The check box column commits at once, so CellValueChanged follows the click.
            if (dgvPresalePending.CurrentCell is DataGridViewCheckBoxCell)
                dgvPresalePending.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvPresalePending_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header-row events, where RowIndex is -1, as well as writes made while the
            // switch is off.
            if (!SwitchOn_dgvPresalePending_CellValueChanged || e.RowIndex < 0) return;

            // Ticking a line with no quantity proposes its whole pending quantity.
            if (dgvPresalePending.Columns[e.ColumnIndex].Name == "checkReplace")
            {
                // The formatted pendingQty text is copied, and the switch is dropped around the
                // write so the change does not re-enter this handler; unticking a line leaves its
                // quantity as it is.
                if (UTIL_Data.ToBoolean(dgvPresalePending["checkReplace", e.RowIndex].Value)
                    && UTIL_Data.ToDecimal(dgvPresalePending["replaceQty", e.RowIndex].Value) <= 0)
                {
                    SwitchOn_dgvPresalePending_CellValueChanged = false;
                    dgvPresalePending["replaceQty", e.RowIndex].Value = dgvPresalePending["pendingQty", e.RowIndex].Value;
                    SwitchOn_dgvPresalePending_CellValueChanged = true;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            // Escape closes the dialog and then still passes through to the base key handling.
            if (keys == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref message, keys);
        }
    }
}
