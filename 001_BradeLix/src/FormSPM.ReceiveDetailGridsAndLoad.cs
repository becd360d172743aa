/*
 * Fills and refreshes the purchase-receive screen's grids from database rows and loads a saved
 * receipt's header into the form. RCP_reload_dgvPODetail rebuilds the order-detail grid one row at
 * a time through RCP_set_row_dgvPODetail, and RCP_reload_dgvPODetail_row re-reads a single line by
 * its detail id. RCP_set_dgvPurReceive defines the received-items grid's columns, and
 * RCP_reload_dgvPurReceive fills that grid from a joined query, keyed by the same column names.
 * Many steps turn the form's RCP_SwitchOn_* flags off while controls are set from code and turn
 * them back on afterwards. Each method opens its own data objects with NewDbConnection and closes
 * them before it returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
        #region Purchase_and_Consign_Order ==============================================================

        #region Create ++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++

        /// <summary>
        /// Writes one order-detail data row into an existing grid row: ids and names as plain text,
        /// quantities and money as formatted text, unit combo values, tooltips built from the
        /// ordered figures, the expiry date, and the row status. Callers supply a row that is
        /// already in RCP_dgvPODetail, because the unit combo helpers look the row up by
        /// gridRow.Index.
        /// </summary>
        void RCP_set_row_dgvPODetail(ref DataGridViewRow gridRow, DataRow dataRow)
        {
            // The unit object is needed only to turn order_unit_id into a local description for
            // the tooltips. Its connection stays open until the end of the method.
            DTO_Unit Unit = new DTO_Unit();
            Unit.Connection = NewDbConnection();
            Unit.dbOpen();

            gridRow.Cells["poDetailId"].Value = dataRow["po_detail_id"].ToString();
            // The sequence number follows the row's position in the grid, not the data. Grid index
            // 0 shows 1, and index 4 shows 5.
            gridRow.Cells["seq"].Value = gridRow.Index + 1;
            gridRow.Cells["itemCode"].Value = dataRow["item_code"].ToString();
            gridRow.Cells["tradeName"].Value = dataRow["trade_name"].ToString();

            // Quantities are rounded to APP_Config.QtyDecimal places, and money columns below use
            // APP_Config.CurrencyDecimal.
            gridRow.Cells["actualQty"].Value = UTIL_Data.ToProperText(dataRow["actual_qty"], APP_Config.QtyDecimal, false, false, string.Empty);
            // The unit choices for this row's actualUnitId cell are filled from the item code and
            // the current unit id before the next line assigns the cell's value.
            RCP_set_dgvPODetail_unit_comboBox("actualUnitId", gridRow.Index, dataRow["item_code"].ToString(), dataRow["actual_unit_id"].ToString());
            gridRow.Cells["actualUnitId"].Value = dataRow["actual_unit_id"].ToString();

            gridRow.Cells["actualPremiumQty"].Value = UTIL_Data.ToProperText(dataRow["actual_premium_qty"], APP_Config.QtyDecimal, false, false, string.Empty);
            // The premium unit choices are built for the same item. The premium cell then gets its
            // own unit, or the purchase unit when no premium unit is stored.
            RCP_set_dgvPODetail_unit_comboBox("actualPremiumUnitId", gridRow.Index, dataRow["item_code"].ToString(), dataRow["actual_premium_unit_id"].ToString());

            // Example: actual_premium_unit_id empty and actual_unit_id "BOX" gives a premium unit
            // cell of "BOX".
            if (dataRow["actual_premium_unit_id"].ToString() != string.Empty)
            {
                gridRow.Cells["actualPremiumUnitId"].Value = dataRow["actual_premium_unit_id"].ToString();
            }
            else
            {
                gridRow.Cells["actualPremiumUnitId"].Value = dataRow["actual_unit_id"].ToString();
            }

            gridRow.Cells["actualAmount"].Value = UTIL_Data.ToProperText(dataRow["actual_amount"], APP_Config.CurrencyDecimal, false, false, string.Empty);
            gridRow.Cells["actualDiscountRate"].Value = UTIL_Data.ToProperText(dataRow["actual_discount_rate"], APP_Config.CurrencyDecimal, false, false, string.Empty);
            gridRow.Cells["actualDiscountAmount"].Value = UTIL_Data.ToProperText(dataRow["actual_discount_amount"], APP_Config.CurrencyDecimal, false, false, string.Empty);
            // The discount mode is copied as raw text, unlike the formatted amounts around it.
            gridRow.Cells["actualDiscountMode"].Value = dataRow["actual_discount_mode"].ToString();
            gridRow.Cells["actualBillDiscountAmount"].Value = UTIL_Data.ToProperText(dataRow["actual_bill_discount_amount"], APP_Config.CurrencyDecimal, false, false, string.Empty);
            // The VAT rate uses its own decimal setting, APP_Config.VatRateDecimal, rather than
            // the currency precision.
            gridRow.Cells["actualVatRate"].Value = UTIL_Data.ToProperText(dataRow["actual_vat_rate"], APP_Config.VatRateDecimal, false, false, string.Empty);
            gridRow.Cells["actualVatAmount"].Value = UTIL_Data.ToProperText(dataRow["actual_vat_amount"], APP_Config.CurrencyDecimal, false, false, string.Empty);
            gridRow.Cells["actualNetAmountIncVat"].Value = UTIL_Data.ToProperText(dataRow["actual_net_amount_inc_vat"], APP_Config.CurrencyDecimal, false, false, string.Empty);
            gridRow.Cells["mfgLotNo"].Value = dataRow["mfg_lot_no"].ToString();

            // tooltips show the ordered values
            string qtyTip = "จำนวนสั่งซื้อ : " + UTIL_Data.ToProperText(dataRow["order_qty"], APP_Config.QtyDecimal, false, false, string.Empty) + " " + Unit.GetUnitDescriptionLocal(dataRow["order_unit_id"].ToString());
            // The premium tooltip labels the ordered premium quantity with order_unit_id, the same
            // unit as the ordered quantity, not a separate premium unit.
            string premiumQtyTip = "จำนวนแถมตามใบสั่งซื้อ : " + UTIL_Data.ToProperText(dataRow["order_premium_qty"], APP_Config.QtyDecimal, false, false, string.Empty) + " " + Unit.GetUnitDescriptionLocal(dataRow["order_unit_id"].ToString());
            string amountTip = "ราคาสั่งซื้อ = " + UTIL_Data.ToProperText(dataRow["quote_amount"], APP_Config.CurrencyDecimal, false, false, string.Empty);

            // The tooltips go on the editable actual-value cells, so the user sees the ordered
            // figure while entering the received one.
            gridRow.Cells["actualQty"].ToolTipText = qtyTip;
            gridRow.Cells["actualPremiumQty"].ToolTipText = premiumQtyTip;
            gridRow.Cells["actualAmount"].ToolTipText = amountTip;

            // An empty value leaves the expiry cell blank. A filled one is parsed and shown day
            // first with RCP_cultureInfo, e.g. 5 March 2024 becomes 05/03/2024.
            if (dataRow["expire_date"] != null)
            {
                if (dataRow["expire_date"].ToString() != string.Empty)
                {
                    DateTime expireDate = UTIL_Data.ToDateTime(dataRow["expire_date"]);
                    gridRow.Cells["expireDate"].Value = expireDate.ToString("dd/MM/yyyy", RCP_cultureInfo);
                }
                else
                {
                    gridRow.Cells["expireDate"].Value = string.Empty;
                }
            }
            else
            {
                gridRow.Cells["expireDate"].Value = string.Empty;
            }
            // The hint text is set on every row, whether or not a date was loaded.
            gridRow.Cells["expireDate"].ToolTipText = "รูปแบบวันที่ dd/mm/yyyy";

            // The status is stored upper-cased in the hidden cell, while the row formatter below
            // receives the value as read.
            gridRow.Cells["rowStatus"].Value = dataRow["row_status"].ToString().ToUpper();

            // Colouring and enable state come from the status, after all cell values are in place.
            RCP_set_rowFormat_dgvPODetail(ref gridRow, dataRow["row_status"].ToString());

            // Closes the unit object's connection, which was kept open for the tooltip lookups.
            Unit.dbClose();
        }

        /// <summary>
        /// Refreshes one order-detail grid row from the database after its line has changed,
        /// looking the line up by the hidden poDetailId cell. If the query returns nothing, the
        /// grid row keeps its old values.
        /// </summary>
        void RCP_reload_dgvPODetail_row(int rowIndex)
        {
            int PoDetailId = UTIL_Data.ToInt32(RCP_dgvPODetail.Rows[rowIndex].Cells["poDetailId"].Value);

            // An empty PO number with a detail id asks the shared query for that single line,
            // while RCP_reload_dgvPODetail passes a PO number and 0 to get all lines.
            DataTable t = RCP_get_detail_list_data_table(string.Empty, PoDetailId);

            if (t.Rows.Count > 0)
            {
                // Only the first returned row is used.
                DataGridViewRow gridRow = RCP_dgvPODetail.Rows[rowIndex];
                RCP_set_row_dgvPODetail(ref gridRow, t.Rows[0]);
            }
        }

        /// <summary>
        /// Rebuilds the whole order-detail grid for the PO selected in the PO list, then updates
        /// the selected-PO label and the receive-all button. With no PO selected, the grid is left
        /// empty but both updates still run.
        /// </summary>
        void RCP_reload_dgvPODetail()
        {
            // Both validation flags are off while rows are cleared and filled by code, and are
            // turned back on only after the label update.
            RCP_SwitchOn_dgvPODetail_CellValidating = false;
            RCP_SwitchOn_dgvPODetail_CellValidated = false;

            RCP_dgvPODetail.Rows.Clear();

            if (RCP_get_selected_pono() != string.Empty)
            {
                // Rows come back in the order of the query, and each grid row's sequence number
                // follows that order.
                DataTable t = RCP_get_detail_list_data_table(RCP_get_selected_pono(), 0);

                for (int i = 0; i < t.Rows.Count; i++)
                {
                    // The row is added first and then filled, so the unit combo helpers can
                    // address it by its index.
                    int r = RCP_dgvPODetail.Rows.Add();
                    DataGridViewRow gridRow = RCP_dgvPODetail.Rows[r];
                    RCP_set_row_dgvPODetail(ref gridRow, t.Rows[i]);
                }
            }
            RCP_set_selectedPoNo_label();

            RCP_SwitchOn_dgvPODetail_CellValidating = true;
            RCP_SwitchOn_dgvPODetail_CellValidated = true;

            // The receive-all button state is checked only after the grid is complete, since it
            // depends on the rows now present.
            RCP_test_receiveAll_button_enable();
        }
        #endregion Create ---------------------------------------------------------------------------------

        #region Create ++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
        /// <summary>
        /// Builds the received-items grid: shared defaults from the helper, Tahoma 9 fonts, and a
        /// fixed column set. The column names given here are the keys that RCP_reload_dgvPurReceive
        /// and RCP_create_image_buttons_on_dgvPurReceive use, so renaming one breaks those lookups.
        /// </summary>
        void RCP_set_dgvPurReceive()
        {
            UTIL_DataGridViewHelper _helper = new UTIL_DataGridViewHelper();
            // The helper receives the grid by reference and applies its standard property set
            // before any column is added.
            _helper.SetDefaultPropertiesType2(ref RCP_dgvPurReceive);

            RCP_dgvPurReceive.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 9);
            RCP_dgvPurReceive.DefaultCellStyle.Font = new Font("Tahoma", 9);

            RCP_dgvPurReceive.BackgroundColor = Color.DarkGray;

            // The header back colour is captured here, after the helper has run and before any
            // later change to it.
            RCP_dgvRcDetail_ColumnHeadersBackColor = RCP_dgvPurReceive.ColumnHeadersDefaultCellStyle.BackColor; // store System Default Color

            // create columns

            DataGridViewTextBoxColumn col_seq = _helper.CreateDgvTextBoxColumn("seq", "", "ลำดับ");
            // Fill weights are relative shares of the width. For example, tradeName at 150 is
            // about three times as wide as seq at 45 when columns fill the grid.
            col_seq.FillWeight = 45;
            col_seq.ReadOnly = true;
            col_seq.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_itemCode = _helper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
            col_itemCode.FillWeight = 100;
            col_itemCode.ReadOnly = true;

            DataGridViewTextBoxColumn col_tradeName = _helper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
            col_tradeName.FillWeight = 150;
            col_tradeName.ReadOnly = true;

            DataGridViewTextBoxColumn col_lotNo = _helper.CreateDgvTextBoxColumn("lotNo", "receive_lot_no", "หมายเลขล็อต");
            col_lotNo.FillWeight = 130;
            col_lotNo.ReadOnly = true;

            DataGridViewTextBoxColumn col_locId = _helper.CreateDgvTextBoxColumn("locId", "receive_loc_id", "ที่เก็บ");
            col_locId.FillWeight = 85;
            col_locId.ReadOnly = true;
            col_locId.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;



            DataGridViewTextBoxColumn col_actualQty = _helper.CreateDgvTextBoxColumn("actualQty", "actual_qty", "จำนวนซื้อ");
            col_actualQty.FillWeight = 110;
            col_actualQty.ReadOnly = true;
            col_actualQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_actualPremiumQty = _helper.CreateDgvTextBoxColumn("actualPremiumQty", "actual_premium_qty", "แถม");
            col_actualPremiumQty.FillWeight = 80;
            col_actualPremiumQty.ReadOnly = true;
            col_actualPremiumQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_actualAmount = _helper.CreateDgvTextBoxColumn("actualAmount", "actual_amount", "รวมเงิน");
            col_actualAmount.FillWeight = 95;
            col_actualAmount.ReadOnly = true;
            col_actualAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_actualDiscountAmount = _helper.CreateDgvTextBoxColumn("actualDiscountAmount", "actual_discount_amount", "ลด");
            col_actualDiscountAmount.FillWeight = 95;
            col_actualDiscountAmount.ReadOnly = true;
            col_actualDiscountAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_actualVatAmount = _helper.CreateDgvTextBoxColumn("actualVatAmount", "actual_vat_amount", "VAT");
            col_actualVatAmount.FillWeight = 85;
            col_actualVatAmount.ReadOnly = true;
            col_actualVatAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_actualNetAmountIncVat = _helper.CreateDgvTextBoxColumn("actualNetAmountIncVat", "actual_net_amount_inc_vat", "สุทธิ");
            col_actualNetAmountIncVat.FillWeight = 100;
            col_actualNetAmountIncVat.ReadOnly = true;
            col_actualNetAmountIncVat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col_mfgLotNo = _helper.CreateDgvTextBoxColumn("mfgLotNo", "mfg_lot_no", "ล็อตผลิต");
            col_mfgLotNo.FillWeight = 105;
            // Only mfgLotNo and expireDate are editable in this grid. The reload later colours
            // exactly these two with the enabled colours.
            col_mfgLotNo.ReadOnly = false;
            col_mfgLotNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            DataGridViewTextBoxColumn col_expireDate = _helper.CreateDgvTextBoxColumn("expireDate", "expire_date", "วันหมดอายุ");
            col_expireDate.FillWeight = 120;
            col_expireDate.ReadOnly = false;
            // The expiry column is centred through its cell template's style, not through
            // DefaultCellStyle as the other columns are.
            col_expireDate.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The image column holds the per-row button that cancels receipt of that line. Its
            // image and tooltip are set per row by RCP_create_image_buttons_on_dgvPurReceive.
            DataGridViewImageColumn col_extract = _helper.CreateDgvImageColumn("extract", "ถอน");
            col_extract.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col_extract.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;

            // The hidden detail id links each received row back to its purchase-order line.
            DataGridViewTextBoxColumn col_poDetailId = _helper.CreateDgvTextBoxColumn("poDetailId", "po_detail_id", "");
            col_poDetailId.ReadOnly = true;
            col_poDetailId.Visible = false;

            DataGridViewTextBoxColumn col_rowStatus = _helper.CreateDgvTextBoxColumn("rowStatus", "row_status", "");
            col_rowStatus.Visible = false;

            // add column
            RCP_dgvPurReceive.Columns.Add(col_poDetailId);
            // Columns are added with the hidden id first and the hidden status last, so the
            // visible order runs from seq to extract.
            RCP_dgvPurReceive.Columns.Add(col_seq);
            RCP_dgvPurReceive.Columns.Add(col_itemCode);
            RCP_dgvPurReceive.Columns.Add(col_tradeName);
            RCP_dgvPurReceive.Columns.Add(col_lotNo);
            RCP_dgvPurReceive.Columns.Add(col_locId);

            RCP_dgvPurReceive.Columns.Add(col_actualQty);
            RCP_dgvPurReceive.Columns.Add(col_actualPremiumQty);
            RCP_dgvPurReceive.Columns.Add(col_actualAmount);
            RCP_dgvPurReceive.Columns.Add(col_actualDiscountAmount);
            RCP_dgvPurReceive.Columns.Add(col_actualVatAmount);
            RCP_dgvPurReceive.Columns.Add(col_actualNetAmountIncVat);
            RCP_dgvPurReceive.Columns.Add(col_mfgLotNo);
            RCP_dgvPurReceive.Columns.Add(col_expireDate);
            RCP_dgvPurReceive.Columns.Add(col_extract);

            RCP_dgvPurReceive.Columns.Add(col_rowStatus);
        }

        /// <summary>
        /// Puts the undo image and its tooltip into the extract cell of one received row. The cast
        /// needs the "extract" column to be the image column created in RCP_set_dgvPurReceive.
        /// </summary>
        void RCP_create_image_buttons_on_dgvPurReceive(int rowIndex)
        {
            // The detail id comes from the hidden poDetailId cell, so that cell must be filled
            // before this is called.
            int poDetailId = UTIL_Data.ToInt32(RCP_dgvPurReceive["poDetailId", rowIndex].Value);

            DTO_Pur_OrderDetail Pur_OrderDetail = new DTO_Pur_OrderDetail();
            Pur_OrderDetail.Connection = NewDbConnection();
            Pur_OrderDetail.dbOpen();

            // The connection is opened only around this single lookup and closed right after it.
            bool isPresale = Pur_OrderDetail.GetIsPresaleLotReplaced(poDetailId);

            Pur_OrderDetail.dbClose();

            // Extract Image
            DataGridViewImageCell icpdExtract = (DataGridViewImageCell)RCP_dgvPurReceive["extract", rowIndex];
            icpdExtract.Value = Properties.Resources.grid_bt_undo;
            icpdExtract.ToolTipText = "คลิ๊ก ! เพื่อยกเลิกการรับสินค้า";
        }

        /// <summary>
        /// Rebuilds the received-items grid for the current receipt number from a joined query,
        /// then updates the return-all button. Values are written as display text, with the unit
        /// description appended to quantities and both discount kinds merged into one cell.
        /// </summary>
        void RCP_reload_dgvPurReceive()
        {
            RCP_dgvPurReceive.Rows.Clear();

            DTO_Pur_OrderDetail Pur_OrderDetail = new DTO_Pur_OrderDetail();
            Pur_OrderDetail.Connection = NewDbConnection();
            Pur_OrderDetail.dbOpen();

            // Table aliases follow the order of this array. The source table is a, inv_item is b,
            // and the two inv_unit joins are c and d.
            string[] inner_table_name = new string[3] { "inv_item", "inv_unit", "inv_unit" };
            // The fields come in pairs: a.item_code=b.item_code, a.actual_unit_id=c.unit_id, and
            // a.actual_premium_unit_id=d.unit_id.
            string[] inner_table_joinOnFields = new string[6] { "a.item_code", "b.item_code", "a.actual_unit_id", "c.unit_id", "a.actual_premium_unit_id", "d.unit_id" };
            // Only the premium-unit join is a LEFT join. Lines whose premium unit has no match in
            // inv_unit are still returned, with an empty premium unit description.
            JoinType[] join_type = new JoinType[] { default(JoinType), default(JoinType), JoinType.Left };
            string[] field_selected = new string[] { "a.po_detail_id"
                , "a.item_code"
                , "b.trade_name"
                , "a.receive_lot_no"
                , "a.receive_loc_id"
                , "a.actual_qty"
                ,"c.unit_desc_local AS actual_unit_desc"
                , "a.actual_premium_qty"
                ,"d.unit_desc_local AS actual_premium_unit_desc"
                , "a.actual_amount"
                , "a.actual_discount_amount"
                , "a.actual_bill_discount_amount"
                , "a.actual_vat_amount"
                , "a.actual_net_amount_inc_vat"
                , "a.mfg_lot_no"
                , "a.expire_date"
                , "a.row_status" };

            // Single quotes in the receipt number are doubled so the value stays inside the quoted
            // SQL literal.
            string where = "a.receipt_no='" + RCP_get_rc_no().Replace("'", "''") + "'";

            // Rows are sorted by item, then by lot, so several lots of one item appear together.
            string[] order_by = new string[] { "a.item_code", "a.receive_lot_no" };

            DataTable t = Pur_OrderDetail.GetJoinDataTable(inner_table_name, inner_table_joinOnFields, join_type, field_selected, where, order_by);



            if (t.Rows.Count > 0)
            {
                // Rows are cleared at the start, so the index returned by Rows.Add counts up from
                // 0 and seq becomes r + 1.
                int r = -1;
                for (int i = 0; i < t.Rows.Count; i++)
                {
                    // Both discount amounts are read as decimals to decide how the combined
                    // discount text is built.
                    decimal discountAmount = UTIL_Data.ToDecimal(t.Rows[i]["actual_discount_amount"]);
                    decimal billDiscountAmount = UTIL_Data.ToDecimal(t.Rows[i]["actual_bill_discount_amount"]);

                    string disText = string.Empty;

                    // Only positive amounts are shown. Line discount 10 with bill discount 5 gives
                    // "10+[5]", only 5 of bill discount gives "[5]", and neither gives an empty
                    // cell, each number formatted to CurrencyDecimal places.
                    if (discountAmount > 0) disText = UTIL_Data.ToProperText(discountAmount, APP_Config.CurrencyDecimal, false, true, string.Empty);
                    if (discountAmount > 0 && billDiscountAmount > 0) disText += "+";
                    if (billDiscountAmount > 0) disText += "[" + UTIL_Data.ToProperText(billDiscountAmount, APP_Config.CurrencyDecimal, false, true, string.Empty) + "]";

                    r = RCP_dgvPurReceive.Rows.Add();
                    RCP_dgvPurReceive["poDetailId", r].Value = t.Rows[i]["po_detail_id"].ToString();
                    RCP_dgvPurReceive["seq", r].Value = r + 1;
                    RCP_dgvPurReceive["itemCode", r].Value = t.Rows[i]["item_code"].ToString();
                    RCP_dgvPurReceive["tradeName", r].Value = t.Rows[i]["trade_name"].ToString();
                    RCP_dgvPurReceive["lotNo", r].Value = t.Rows[i]["receive_lot_no"].ToString();
                    RCP_dgvPurReceive["locId", r].Value = t.Rows[i]["receive_loc_id"].ToString();

                    // Quantity and unit share one text cell, e.g. 12 with unit description "Box"
                    // shows as "12 Box". The premium quantity is formatted the same way.
                    RCP_dgvPurReceive["actualQty", r].Value = UTIL_Data.ToProperText(t.Rows[i]["actual_qty"], APP_Config.QtyDecimal, false, true, string.Empty) + " " + t.Rows[i]["actual_unit_desc"].ToString(); // เอา unit description มาใส่
                    RCP_dgvPurReceive["actualPremiumQty", r].Value = UTIL_Data.ToProperText(t.Rows[i]["actual_premium_qty"], APP_Config.QtyDecimal, false, true, string.Empty) + " " + t.Rows[i]["actual_premium_unit_desc"].ToString(); // เอา unit description มาใส่


                    RCP_dgvPurReceive["actualAmount", r].Value = UTIL_Data.ToProperText(t.Rows[i]["actual_amount"], APP_Config.CurrencyDecimal, false, true, string.Empty);
                    // This cell shows the combined text built above, not the raw line discount
                    // amount.
                    RCP_dgvPurReceive["actualDiscountAmount", r].Value = disText;
                    RCP_dgvPurReceive["actualVatAmount", r].Value = UTIL_Data.ToProperText(t.Rows[i]["actual_vat_amount"], APP_Config.CurrencyDecimal, false, true, string.Empty);
                    RCP_dgvPurReceive["actualNetAmountIncVat", r].Value = UTIL_Data.ToProperText(t.Rows[i]["actual_net_amount_inc_vat"], APP_Config.CurrencyDecimal, false, true, string.Empty);
                    RCP_dgvPurReceive["mfgLotNo", r].Value = t.Rows[i]["mfg_lot_no"].ToString();

                    // The expiry text stays empty unless the stored value is non-empty, in which
                    // case it is formatted dd/MM/yyyy with RCP_cultureInfo.
                    string s = string.Empty;
                    if (t.Rows[i]["expire_date"] != null)
                    {
                        if (t.Rows[i]["expire_date"].ToString() != string.Empty)
                        {
                            DateTime expireDate = UTIL_Data.ToDateTime(t.Rows[i]["expire_date"]);
                            s = expireDate.ToString("dd/MM/yyyy", RCP_cultureInfo);
                        }
                    }
                    RCP_dgvPurReceive["expireDate", r].Value = s;
                    RCP_dgvPurReceive["rowStatus", r].Value = t.Rows[i]["row_status"].ToString();

                    // The image cell is filled for each row right after its data cells.
                    RCP_create_image_buttons_on_dgvPurReceive(r);

                    // set cell enable/disable
                    RCP_dgvPurReceive["seq", r].Style.ForeColor = RCP_dgvPurReceive_disabled_foreColor;
                    // Read-only cells get the disabled colours, matching the ReadOnly columns set
                    // in RCP_set_dgvPurReceive.
                    RCP_dgvPurReceive["seq", r].Style.BackColor = RCP_dgvPurReceive_disabled_backColor;

                    RCP_dgvPurReceive["itemCode", r].Style.ForeColor = RCP_dgvPurReceive_disabled_foreColor;
                    RCP_dgvPurReceive["itemCode", r].Style.BackColor = RCP_dgvPurReceive_disabled_backColor;

                    RCP_dgvPurReceive["tradeName", r].Style.ForeColor = RCP_dgvPurReceive_disabled_foreColor;
                    RCP_dgvPurReceive["tradeName", r].Style.BackColor = RCP_dgvPurReceive_disabled_backColor;

                    RCP_dgvPurReceive["lotNo", r].Style.ForeColor = RCP_dgvPurReceive_disabled_foreColor;
                    RCP_dgvPurReceive["lotNo", r].Style.BackColor = RCP_dgvPurReceive_disabled_backColor;

                    RCP_dgvPurReceive["locId", r].Style.ForeColor = RCP_dgvPurReceive_disabled_foreColor;
                    RCP_dgvPurReceive["locId", r].Style.BackColor = RCP_dgvPurReceive_disabled_backColor;


                    RCP_dgvPurReceive["actualQty", r].Style.ForeColor = RCP_dgvPurReceive_disabled_foreColor;
                    RCP_dgvPurReceive["actualQty", r].Style.BackColor = RCP_dgvPurReceive_disabled_backColor;

                    RCP_dgvPurReceive["actualPremiumQty", r].Style.ForeColor = RCP_dgvPurReceive_disabled_foreColor;
                    RCP_dgvPurReceive["actualPremiumQty", r].Style.BackColor = RCP_dgvPurReceive_disabled_backColor;

                    RCP_dgvPurReceive["actualAmount", r].Style.ForeColor = RCP_dgvPurReceive_disabled_foreColor;
                    RCP_dgvPurReceive["actualAmount", r].Style.BackColor = RCP_dgvPurReceive_disabled_backColor;

                    RCP_dgvPurReceive["actualDiscountAmount", r].Style.ForeColor = RCP_dgvPurReceive_disabled_foreColor;
                    RCP_dgvPurReceive["actualDiscountAmount", r].Style.BackColor = RCP_dgvPurReceive_disabled_backColor;

                    RCP_dgvPurReceive["actualVatAmount", r].Style.ForeColor = RCP_dgvPurReceive_disabled_foreColor;
                    RCP_dgvPurReceive["actualVatAmount", r].Style.BackColor = RCP_dgvPurReceive_disabled_backColor;

                    RCP_dgvPurReceive["actualNetAmountIncVat", r].Style.ForeColor = RCP_dgvPurReceive_disabled_foreColor;
                    RCP_dgvPurReceive["actualNetAmountIncVat", r].Style.BackColor = RCP_dgvPurReceive_disabled_backColor;

                    // The two editable columns get the enabled colours.
                    RCP_dgvPurReceive["mfgLotNo", r].Style.ForeColor = RCP_dgvPurReceive_enabled_foreColor;
                    RCP_dgvPurReceive["mfgLotNo", r].Style.BackColor = RCP_dgvPurReceive_enabled_backColor;

                    RCP_dgvPurReceive["expireDate", r].Style.ForeColor = RCP_dgvPurReceive_enabled_foreColor;
                    RCP_dgvPurReceive["expireDate", r].Style.BackColor = RCP_dgvPurReceive_enabled_backColor;


                }
            }

            // The connection is closed after the loop. The return-all button state is then
            // evaluated, even when the receipt has no lines.
            Pur_OrderDetail.dbClose();
            RCP_test_returnAll_button_enable();
        }
        #endregion Create ---------------------------------------------------------------------------------

        /// <summary>
        /// Handles a switch between purchase and consign order for the current receipt.
        /// selectConsignOrder is true when consign was chosen. With a valid vendor and no received
        /// lines, it saves the type and reloads the PO list. With received lines, it warns and puts
        /// the radios back. With an unknown vendor, it empties the PO and PO-detail grids.
        /// </summary>
        void RCP_orderType_changed(bool selectConsignOrder)
        {
            // check if vendor is valid & not an empty dgvPurReceive

            DTO_Vendor Vendor = new DTO_Vendor();
            Vendor.Connection = NewDbConnection();
            Vendor.dbOpen();

            // Every branch below reaches Vendor.dbClose at the end of the method.
            if (Vendor.VendorExists(RCP_get_vendor_id()))
            {
                // -------- Vendor is valid
                // check if RCP is nonEmpty

                if (RCP_dgvPurReceive.Rows.Count > 0)
                {
                    // The warning swaps its two order-type words depending on selectConsignOrder,
                    // and it offers only an OK button.
                    if (MessageBox.Show("ใบรับสินค้านี้มีรายการสินค้าที่" + (selectConsignOrder ? "สั่งซื้อ" : "รับฝากขาย") + "แล้ว ไม่สามารถเปลี่ยนให้เป็นสินค้าที่" + (selectConsignOrder ? "รับฝากขาย" : "สั่งซื้อ") + "ได้" + Environment.NewLine + "หากต้องการเปลี่ยน จะต้องยกเลิกรายการสินค้าที่รับเข้าคลังแล้วเสียก่อน",
                         APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        // Both radio handler flags are off while the previous radio is re-checked
                        // from code, then restored.
                        RCP_SwitchOn_radPurchaseOrder_CheckedChanged = false;
                        RCP_SwitchOn_radConsignOrder_CheckedChanged = false;
                        // Undoing a switch to consign re-checks the purchase radio, and undoing a
                        // switch to purchase re-checks the consign radio.
                        if (selectConsignOrder)
                        {
                            RCP_radPurchaseOrder.Checked = true;
                        }
                        else
                        {
                            RCP_radConsignOrder.Checked = true;
                        }
                        RCP_SwitchOn_radPurchaseOrder_CheckedChanged = true;
                        RCP_SwitchOn_radConsignOrder_CheckedChanged = true;
                    }
                }
                else
                {
                    // The order type is saved before the PO list reload, so the reload works with
                    // the newly saved type.
                    RCP_save_orderType();
                    RCP_reload_dgvPO(true);
                }
            }
            else
            {
                // The selection-changed flag is off while the PO list is cleared from code.
                RCP_SwitchOn_dgv_poList_SelectionChanged = false;
                RCP_dgvPO.Rows.Clear();
                RCP_SwitchOn_dgv_poList_SelectionChanged = true;

                // The detail grid is emptied with its validation flags off, just as in
                // RCP_reload_dgvPODetail.
                RCP_SwitchOn_dgvPODetail_CellValidating = false;
                RCP_SwitchOn_dgvPODetail_CellValidated = false;

                RCP_dgvPODetail.Rows.Clear();

                RCP_SwitchOn_dgvPODetail_CellValidating = true;
                RCP_SwitchOn_dgvPODetail_CellValidated = true;
            }
            Vendor.dbClose();
        }

        /// <summary>
        /// Loads the header of the current receipt into the form's controls. If no receipt row is
        /// found, nothing on the form changes. Both data objects are opened before the query and
        /// closed at the end.
        /// </summary>
        void RCP_load_receive_data()
        {
            string rcNo = RCP_get_rc_no();

            DTO_Pur_Receipt Pur_Receipt = new DTO_Pur_Receipt();
            Pur_Receipt.Connection = NewDbConnection();
            Pur_Receipt.dbOpen();

            DTO_Pur_OrderDetail Pur_OrderDetail = new DTO_Pur_OrderDetail();
            Pur_OrderDetail.Connection = NewDbConnection();
            Pur_OrderDetail.dbOpen();

            // Only the first returned row is used.
            DataTable t = Pur_Receipt.GetDataFromTable(rcNo);

            if (t.Rows.Count > 0)
            {
                // The change handler flags for the radios, dates and bill discount boxes are off
                // while their values are set from code. They are turned back on once all fields
                // are filled.
                RCP_SwitchOn_radPurchaseOrder_CheckedChanged = false;
                RCP_SwitchOn_radConsignOrder_CheckedChanged = false;

                RCP_SwitchOn_dtpReceiptDate_ValueChanged = false;
                RCP_SwitchOn_dtpPayDueDate_ValueChanged = false;
                RCP_SwitchOn_tbxBillDiscountRate_TextChanged = false;
                RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = false;

                RCP_lbIsVATregisteredBill.Visible = UTIL_Data.ToBoolean(t.Rows[0]["is_vat_registrant"]);

                // Order type "C", in either case, checks the consign radio. Any other value,
                // including an empty one, checks the purchase radio.
                if (t.Rows[0]["order_type"].ToString().ToUpper() == "C")
                {
                    RCP_radConsignOrder.Checked = true;
                }
                else
                {
                    RCP_radPurchaseOrder.Checked = true;
                }

                // The vendor name is looked up after the id text has been assigned. Both lists are
                // turned off after their text is set.
                RCP_mccVendorId.Text = t.Rows[0]["vendor_id"].ToString();
                RCP_mcc_listVendorId.Off();
                RCP_atcVendorName.Text = get_vendor_name(RCP_get_vendor_id());
                RCP_atc_listVendorName.Off();
                RCP_tbxRefNo.Text = t.Rows[0]["ref_no"].ToString();

                // A NULL receipt date or pay due date shows as today's date.
                RCP_dtpReceiptDate.Value = t.Rows[0]["receipt_date"] != DBNull.Value ? Convert.ToDateTime(t.Rows[0]["receipt_date"]) : DateTime.Today;
                RCP_dtpPayDueDate.Value = t.Rows[0]["pay_due_date"] != DBNull.Value ? Convert.ToDateTime(t.Rows[0]["pay_due_date"]) : DateTime.Today;

                // The detail object is used only for this line count. Its fourth argument is true
                // here, where the amounts below pass false, and "-" is the fallback text.
                RCP_lbCount.Text = UTIL_Data.ToProperText(Pur_OrderDetail.GetReceiptRowsCount(RCP_get_rc_no()), 0, true, true, "-");

                // Totals use "-" as fallback text, while the bill discount boxes fall back to an
                // empty string so they stay editable.
                RCP_lbTotalAmount.Text = UTIL_Data.ToProperText(t.Rows[0]["total_amount"], APP_Config.CurrencyDecimal, false, true, "-");
                RCP_lbTotalDiscountAmount.Text = UTIL_Data.ToProperText(t.Rows[0]["total_discount_amount"], APP_Config.CurrencyDecimal, false, true, "-");

                // The bill discount mode is parsed from its stored text into RCP_BillDiscountMode
                // before the rate and amount boxes are filled.
                RCP_BillDiscountMode = Enum.TextToDiscountMode(t.Rows[0]["bill_discount_mode"].ToString());

                RCP_tbxBillDiscountRate.Text = UTIL_Data.ToProperText(t.Rows[0]["bill_discount_rate"], APP_Config.CurrencyDecimal, false, true, string.Empty);
                RCP_tbxBillDiscountAmount.Text = UTIL_Data.ToProperText(t.Rows[0]["bill_discount_amount"], APP_Config.CurrencyDecimal, false, true, string.Empty);

                RCP_lbTotalVatAmount.Text = UTIL_Data.ToProperText(t.Rows[0]["total_vat_amount"], APP_Config.CurrencyDecimal, false, true, "-");
                RCP_lbTotalNetAmountIncVat.Text = UTIL_Data.ToProperText(t.Rows[0]["total_net_amount_inc_vat"], APP_Config.CurrencyDecimal, false, true, "-");

                RCP_SwitchOn_radPurchaseOrder_CheckedChanged = true;
                RCP_SwitchOn_radConsignOrder_CheckedChanged = true;

                RCP_SwitchOn_dtpReceiptDate_ValueChanged = true;
                RCP_SwitchOn_dtpPayDueDate_ValueChanged = true;
                RCP_SwitchOn_tbxBillDiscountRate_TextChanged = true;
                RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = true;
            }

            // Both connections are closed whether or not the receipt was found.
            Pur_Receipt.dbClose();
            Pur_OrderDetail.dbClose();
        }


        #endregion Purchase_and_Consign_Order ---------------------------------------------------------



        #region re-usable functions ======================================================================

        /// <summary>
        /// Re-applies row formatting to every PO list row, using each row's orderStatus text.
        /// </summary>
        void RCP_dgvPO_setFormat()
        {
            for (int r = 0; r < RCP_dgvPO.Rows.Count; r++)
            {
                RCP_dgvPO_formatRow(ref RCP_dgvPO, r, RCP_dgvPO.Rows[r].Cells["orderStatus"].Value.ToString());
            }
        }

        /// <summary>
        /// Chooses the location for receiving one PO detail line. By default it takes the text in
        /// RCP_mccLocation, marked as user defined. When the item-location radio is checked and the
        /// item has a default location, that location is used instead and marked as by item.
        /// </summary>
        private ProperLocation RCP_getProperLocation(int poDetailId)
        {
            ProperLocation _retValue = default(ProperLocation);
            _retValue.Location = RCP_mccLocation.Text;
            _retValue.LocationSource = LocationSource.UserDefined;

            // Example: with the radio checked and a default location of "A01" for the line's item,
            // the result is "A01" with source ByItem. An empty default keeps the typed location
            // and UserDefined.
            if (RCP_radItemLoc.Checked)
            {
                DTO_Item clsItem = new DTO_Item();
                clsItem.Connection = NewDbConnection();
                clsItem.dbOpen();

                DTO_Pur_OrderDetail clsPo_d = new DTO_Pur_OrderDetail();
                clsPo_d.Connection = NewDbConnection();
                clsPo_d.dbOpen();

                // The item code is looked up from the detail id first, then the item's default
                // location id is looked up from that code.
                string strPrefLocId = clsItem.GetDefaultLocationId(clsPo_d.GetItemCode(poDetailId));
                if (strPrefLocId != string.Empty)
                {
                    _retValue.Location = strPrefLocId;
                    _retValue.LocationSource = LocationSource.ByItem;
                }
                else
                {
                }


                if (clsPo_d != null) clsPo_d.dbClose();
                if (clsItem != null) clsItem.dbClose();
            }
            // The caller receives both the location and where it came from.
            return _retValue;
        }


        #endregion
    }
}
