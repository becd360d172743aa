/*
 * Edits the units of measure of one item. It lists each unit with its barcode, stock on hand, lot
 * size, reorder point and a price button, and below that a grid of conversion factors between
 * units and two combos for the main purchase and sale units. On load it first purges references to
 * units that no longer exist, then builds the unit grid, fills it, rebuilds the conversion grid,
 * and binds and selects the combos. Grid edits are written to the database straight from the
 * CellValueChanged handlers and followed by reloads. The Switch flags mute those handlers while
 * code fills cells, and the mem lists remember each row's last saved unit so an edit can be told
 * apart as an add or a change.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections;
using Npgsql;

namespace BradeLix
{
    public partial class form_ItemUnitData : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Raised with no arguments after a unit is added, changed or deleted successfully, once
        /// the grids have been reloaded.
        /// </summary>
        public event RowsNumberChangedHandler RowsNumberChanged;
        /// <summary>
        /// Raised with the item code each time the price dialog opened from a row closes, whether
        /// or not a price was changed.
        /// </summary>
        public event IM_PriceChangedHandler IM_PriceChanged;
        /// <summary>
        /// Raised only when saving a barcode moves APP_Config's minimum or maximum barcode length;
        /// the args carry the new barcode's length.
        /// </summary>
        public event BarcodeOfItemMayChangedHandler BarcodeOfItemMayChanged;

        /// <summary>
        /// Set once by the constructor; every query in this form filters on it, quoted through
        /// QuoteText.
        /// </summary>
        private String itemCode;
        /// <summary>
        /// Both names are read from DTO_Item in Load and only shown in the header labels.
        /// </summary>
        private String tradeName = String.Empty;
        private String genericName = String.Empty;

        /// <summary>
        /// One entry per row of dgvItemUnitData, in row order, holding the unit id last saved for
        /// that row, or an empty string for the trailing blank row. CellValueChanged treats an
        /// empty entry as "insert a new unit" and a filled one as "change this unit", so the list
        /// must stay aligned with the rows.
        /// </summary>
        private ArrayList memUnitIds = new ArrayList();
        /// <summary>
        /// Parallel to memUnitIds but holding the displayed unit description; CellValidating
        /// compares a newly picked description with it to decide whether to ask for confirmation.
        /// </summary>
        private ArrayList memUnitDescs = new ArrayList();
        /// <summary>
        /// One entry per conversion row, holding the from and to unit descriptions as last loaded,
        /// so dgvItemUnitConv_CellValueChanged can pass the old and the new description to
        /// UpdateUnitIdByDesc.
        /// </summary>
        private ArrayList memConvFromUnits = new ArrayList();
        private ArrayList memConvToUnits = new ArrayList();

        /// <summary>
        /// Cell colours: disabledColor and disabledForeColor for the read-only on-hand cell,
        /// enabledColor for editable cells, newLineColor for every data cell of the trailing blank
        /// row.
        /// </summary>
        private Color disabledColor = Color.Gainsboro;
        private Color enabledColor = Color.White;
        private Color disabledForeColor = Color.Navy;
        private Color newLineColor = Color.WhiteSmoke;

        //--  Switchs
        private Boolean SwitchOn_dgvItemUnitData_CellValueChanged = true;
        /// <summary>
        /// Each flag gates one grid handler. reload_dgvItemUnitdata and rebuild_dgvItemUnitconv set
        /// their flags false while they fill cells, so that filling neither writes to the database
        /// nor prompts, and set them true again after their catch blocks, even when an error was
        /// shown.
        /// </summary>
        private Boolean SwitchOn_dgvItemUnitData_CellValidated = true;
        private Boolean SwitchOn_dgvItemUnitData_CellValidating = true;
        private Boolean SwitchOn_dgvItemUnitConv_CellValidating = true;
        private Boolean SwitchOn_dgvItemUnitConv_CellValueChanged = true;
        //--

        public form_ItemUnitData(String itemCode)
        {
            // Nothing reads itemCode before Load runs, so storing it after InitializeComponent is
            // enough.
            InitializeComponent();
            this.itemCode = itemCode;
        }

        private void FormItemUnitData_Load(object sender, EventArgs e)
        {
            // The title combines the application title, a fixed caption and the item code in
            // brackets.
            this.Text = APP_Config.GetFullTitleBarText() + " - กำหนดหน่วยนับและราคาขาย [" + itemCode + "]";

            // A short-lived connection is used only to read the two names, then closed.
            DTO_Item item = new DTO_Item();
            item.Connection = NewDbConnection();
            item.dbOpen();
            tradeName = item.GetTradeName(itemCode);
            genericName = item.GetGenericName(itemCode);
            item.dbClose();

            lbItemCode.Text = itemCode;
            lbTradeName.Text = tradeName;
            lbGenericName.Text = genericName;
            // The order matters: stale unit ids are purged before any grid or combo reads the
            // tables, the columns must exist before reload fills cells by column name, and the
            // combos must be bound before load_PurchaseAndSaleUnitId sets their SelectedValue.
            this.remove_unavailable_unit_record(itemCode);
            this.set_dgvItemUnitdata();
            this.reload_dgvItemUnitdata();
            this.rebuild_dgvItemUnitconv();
            this.build_PurchaseAndSaleUnitId();
            this.load_PurchaseAndSaleUnitId();
        }

        private void FormItemUnitData_Shown(object sender, EventArgs e)
        {
        }

        private void FormItemUnitData_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button is handled; mouse capture is released and then a message is
            // sent to this form's own handle.
            if (e.Button == MouseButtons.Left)
            {
                UI_FORM_BASE.ReleaseCapture();
                UI_FORM_BASE.SendMessage(this.Handle, 0xA1, 0x2, 0);
            }
        }

        /// <summary>
        /// Runs three passes, each testing unit ids with DTO_Unit.UnitExists: it deletes item unit
        /// rows whose unit is gone, blanks the item's purchase or sale unit if that unit is gone,
        /// and deletes conversions that touch a missing unit and then regenerates them. An
        /// exception shows a message box and skips the remaining passes; the unit and itemUnit
        /// connections are closed after the catch.
        /// </summary>
        private void remove_unavailable_unit_record(string itemCode)
        {
            DTO_Unit unit = new DTO_Unit();
            unit.Connection = NewDbConnection();
            unit.dbOpen();

            DTO_ItemUnitData itemUnit = new DTO_ItemUnitData();
            itemUnit.Connection = NewDbConnection();
            itemUnit.dbOpen();

            try
            {
                //*********************************************************************************/
                //--  Delete Current Item's Unit IDs
                String[] selectFields = new String[] { "unit_id" };
                // QuoteText doubles single quotes so the code can sit inside a SQL literal, e.g.
                // O'K becomes O''K.
                String whereClause = "item_code='" + QuoteText(itemCode) + "'";
                DataTable items = itemUnit.GetDataTable(selectFields, whereClause);
                if (items.Rows.Count > 0)
                {
                    for (int i = 0; i < items.Rows.Count; i++)
                    {
                        // The delete is keyed by item code and unit id, so if two rows share the
                        // same missing unit, the first delete removes both and the second finds
                        // nothing.
                        if (unit.UnitExists(items.Rows[i]["unit_id"].ToString()) == false)
                        {
                            itemUnit.Delete("item_code='" + QuoteText(itemCode) + "' AND unit_id='" + QuoteText(items.Rows[i]["unit_id"].ToString()) + "'");
                        }
                    }
                }
                //*********************************************************************************/

                //*********************************************************************************/
                DTO_Item item = new DTO_Item();
                item.Connection = NewDbConnection();
                item.dbOpen();


                selectFields = new String[] { "pur_unit_id", "sal_unit_id" };
                whereClause = "item_code='" + QuoteText(itemCode) + "'";
                DataTable unitIds = item.GetDataTable(selectFields, whereClause);
                // Only the first returned item row is examined.
                if (unitIds.Rows.Count > 0)
                {
                    // saveFlag makes the Update run only when at least one of the two unit columns
                    // was set to empty; if both units still exist, nothing is written.
                    Boolean saveFlag = false;
                    item.ClearValues();
                    if (unit.UnitExists(unitIds.Rows[0]["pur_unit_id"].ToString()) == false)
                    {
                        item.SetValue("pur_unit_id", String.Empty);
                        saveFlag = true;
                    }

                    if (unit.UnitExists(unitIds.Rows[0]["sal_unit_id"].ToString()) == false)
                    {
                        item.SetValue("sal_unit_id", String.Empty);
                        saveFlag = true;
                    }
                    if (saveFlag == true)
                    {
                        item.Update("item_code='" + QuoteText(itemCode) + "'");
                    }
                }
                item.dbClose();
                //*********************************************************************************/


                //*********************************************************************************/
                //--  Delete Item-Convertion
                DTO_ItemUnitConv itemConv = new DTO_ItemUnitConv();
                itemConv.Connection = NewDbConnection();
                itemConv.dbOpen();
                selectFields = new String[] { "from_unit_id", "to_unit_id" };
                whereClause = "item_code='" + QuoteText(itemCode) + "'";
                DataTable convs = itemConv.GetDataTable(selectFields, whereClause);
                if (convs.Rows.Count > 0)
                {
                    // remakeConv records whether any conversion was deleted; only then are the
                    // remaining conversions regenerated, using the same ClearAll, ItemCode and
                    // GenerateConversion sequence as the add path in
                    // dgvItemUnitData_CellValueChanged.
                    Boolean remakeConv = false;
                    for (Int32 i = 0; i < convs.Rows.Count; i++)
                    {
                        String fromUnitId = convs.Rows[i]["from_unit_id"].ToString();
                        String toUnitId = convs.Rows[i]["to_unit_id"].ToString();
                        if (unit.UnitExists(fromUnitId) == false || unit.UnitExists(toUnitId) == false)
                        {
                            itemConv.Delete(itemCode, fromUnitId, toUnitId);
                            remakeConv = true;
                        }
                    }
                    if (remakeConv == true)
                    {
                        itemConv.ClearAll();
                        itemConv.ItemCode = itemCode;
                        itemConv.GenerateConversion();
                    }
                }
                itemConv.dbClose();
                //*********************************************************************************/
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            itemUnit.dbClose();
            unit.dbClose();
        }

        /// <summary>
        /// Fills both combos with the item's own units, showing unit_desc and keeping unit_id as
        /// the value. Each combo gets its own GetList2 call, since binding two combos to one list
        /// object would make them share one position through the form's BindingContext, so picking
        /// a purchase unit would also move the sale unit.
        /// </summary>
        private void build_PurchaseAndSaleUnitId()
        {
            DTO_ItemUnitData itemUnit = new DTO_ItemUnitData();
            itemUnit.Connection = NewDbConnection();
            itemUnit.dbOpen();
            try
            {
                // DataSource is set before DisplayMember and ValueMember; SelectedValue is later
                // matched against unit_id.
                cboPurUnitId.DataSource = itemUnit.GetList2(itemCode);
                cboPurUnitId.DisplayMember = "unit_desc";
                cboPurUnitId.ValueMember = "unit_id";
                cboPurUnitId.Enabled = true;

                cboSalUnitId.DataSource = itemUnit.GetList2(itemCode);
                cboSalUnitId.DisplayMember = "unit_desc";
                cboSalUnitId.ValueMember = "unit_id";
                cboSalUnitId.Enabled = true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            itemUnit.dbClose();
        }

        /// <summary>
        /// Selects the purchase and sale units stored on the item row. A stored id that is blank or
        /// not in a combo's list leaves that combo with no selection, so its SelectedValue is null
        /// and FormClosed then saves an empty value.
        /// </summary>
        private void load_PurchaseAndSaleUnitId()
        {
            DTO_Item item = new DTO_Item();
            item.Connection = NewDbConnection();
            item.dbOpen();
            try
            {
                String[] selectFields = new String[] { "pur_unit_id", "sal_unit_id" };
                DataTable unitIds = item.GetDataTable(selectFields, "item_code='" + QuoteText(itemCode) + "'");
                if (unitIds.Rows.Count > 0)
                {
                    cboPurUnitId.SelectedValue = unitIds.Rows[0]["pur_unit_id"].ToString();
                    cboSalUnitId.SelectedValue = unitIds.Rows[0]["sal_unit_id"].ToString();
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            item.dbClose();
        }

        /// <summary>
        /// Rebinds the combos, then picks default units by the conversion table's scale_order of
        /// each unit joined as a to_unit: the highest for purchase, the lowest for sale. Because of
        /// the LEFT JOIN, a unit that is never a to_unit has a NULL scale_order, which PostgreSQL
        /// sorts first in DESC and last in ASC. Example: A (never a to_unit), B (order 1), C (order
        /// 2) gives purchase A and sale B. These selections are only saved when the form closes.
        /// </summary>
        private void autoSet_PurchaseAndSaleUnitId()
        {
            DTO_ItemUnitData itemUnit = new DTO_ItemUnitData();
            itemUnit.Connection = NewDbConnection();
            itemUnit.dbOpen();
            try
            {
                this.build_PurchaseAndSaleUnitId();
                String sql;
                sql = "SELECT a.unit_id " +
                        "FROM inv_item_unit_data AS a " +
                        "   LEFT JOIN inv_item_unit_conv AS b ON a.item_code=b.item_code AND a.unit_id=b.to_unit_id " +
                        "WHERE a.item_code='" + QuoteText(itemCode) + "' " +
                        "ORDER BY b.scale_order DESC " +
                        "LIMIT 1";
                // This GetDataTable overload takes a complete SQL statement rather than fields and
                // a where clause.
                DataTable recSet = itemUnit.GetDataTable(sql);
                if (recSet.Rows.Count > 0)
                {
                    cboPurUnitId.SelectedValue = recSet.Rows[0]["unit_id"].ToString();
                }

                sql = "SELECT a.unit_id " +
                        "FROM inv_item_unit_data AS a " +
                        "   LEFT JOIN inv_item_unit_conv AS b ON a.item_code=b.item_code AND a.unit_id=b.to_unit_id " +
                        "WHERE a.item_code='" + QuoteText(itemCode) + "' " +
                        "ORDER BY b.scale_order ASC " +
                        "LIMIT 1";
                // If the item has no unit rows, both queries return nothing and the combos keep
                // whatever build_PurchaseAndSaleUnitId left selected.
                DataTable recSet2 = itemUnit.GetDataTable(sql);
                if (recSet2.Rows.Count > 0)
                {
                    cboSalUnitId.SelectedValue = recSet2.Rows[0]["unit_id"].ToString();
                }

            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            itemUnit.dbClose();
        }

        //--  Controller For Control Buttons At Bottom

        #region btClose
        private void btClose_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the pressed-button image; MouseUp and MouseLeave both restore the normal
            // image, so dragging off the button while holding it does not leave it looking
            // pressed.
            btClose.BackgroundImage = BradeLix.Properties.Resources.bt_glass_blue1_;
        }

        private void btClose_MouseUp(object sender, MouseEventArgs e)
        {
            btClose.BackgroundImage = BradeLix.Properties.Resources.bt_glass_blue1;
        }

        private void btClose_MouseLeave(object sender, EventArgs e)
        {
            btClose.BackgroundImage = BradeLix.Properties.Resources.bt_glass_blue1;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which is where the purchase and sale units are saved and
            // the costs rebuilt.
            this.Close();
        }
        #endregion

        /// <summary>
        /// Saves the combos' purchase and sale units to the item row whenever the form closes, by
        /// any route. A selected unit is kept only if ItemUnitDataExists confirms it still belongs
        /// to this item; otherwise, or with no selection, the column is set to empty. Afterwards
        /// the lot unit cost and then the item unit cost are rebuilt for the item.
        /// </summary>
        private void form_ItemUnitData_FormClosed(object sender, FormClosedEventArgs e)
        {
            DTO_LotUnitData lotUnit = new DTO_LotUnitData();
            lotUnit.Connection = NewDbConnection();
            lotUnit.dbOpen();

            DTO_ItemUnitData itemUnit = new DTO_ItemUnitData();
            itemUnit.Connection = NewDbConnection();
            itemUnit.dbOpen();

            DTO_Item item = new DTO_Item();
            item.Connection = NewDbConnection();
            item.dbOpen();

            try
            {
                if (cboPurUnitId.SelectedValue != null)
                {
                    if (itemUnit.ItemUnitDataExists(this.itemCode, cboPurUnitId.SelectedValue.ToString()) == true)
                    {
                        item.SetValue("pur_unit_id", cboPurUnitId.SelectedValue.ToString());
                    }
                    else
                    {
                        item.SetValue("pur_unit_id", String.Empty);
                    }
                }
                else
                {
                    item.SetValue("pur_unit_id", String.Empty);
                }


                if (cboSalUnitId.SelectedValue != null)
                {
                    if (itemUnit.ItemUnitDataExists(this.itemCode, cboSalUnitId.SelectedValue.ToString()) == true)
                    {
                        item.SetValue("sal_unit_id", cboSalUnitId.SelectedValue.ToString());
                    }
                    else
                    {
                        item.SetValue("sal_unit_id", String.Empty);
                    }
                }
                else
                {
                    item.SetValue("sal_unit_id", String.Empty);
                }
                // Both columns are written in one Update, whether or not they changed.
                item.Update("item_code='" + QuoteText(itemCode) + "'");

                // The cost rebuilds run only if the Update did not throw.
                lotUnit.RebuildLotUnitCost_by_Item(itemCode);
                itemUnit.RebuildItemUnitCost(itemCode);

            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            item.dbClose();

            itemUnit.dbClose();
            lotUnit.dbClose();
        }

        /// <summary>
        /// Recreates every column of the unit grid. The background colour is read first and put
        /// back after SetDefaultPropertiesType2, so the designer's colour stays whatever that
        /// helper sets. The hidden columns at the end carry per-row lock state that
        /// FormatNormalRowCells and CellContentClick read.
        /// </summary>
        private void set_dgvItemUnitdata()
        {
            Color col = this.dgvItemUnitData.BackgroundColor;
            Font fnt = dgvItemUnitData.DefaultCellStyle.Font;

            try
            {
                UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
                helper.RemoveAllColumns(ref dgvItemUnitData);
                helper.NormalForeColor = Color.MidnightBlue;
                helper.SetDefaultPropertiesType2(ref dgvItemUnitData);
                this.dgvItemUnitData.BackgroundColor = col;

                // The combo lists every unit not marked is_suppress, ordered by scale, and shows
                // unit_desc_local; that text is the cell's FormattedValue, which IsExistingUnit,
                // memUnitDescs and UpdateByDesc all work with.
                DataGridViewComboBoxColumn unitId = helper.CreateDgvComboBoxColumn("unitId", "unit_id", "หน่วยนับ");
                unitId.FillWeight = 100;
                unitId.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                DTO_Unit unit = new DTO_Unit();
                unit.Connection = NewDbConnection();
                unit.dbOpen();
                unitId.DataSource = unit.GetDataTable(new String[] { "*" }, "NOT is_suppress", new String[] { "scale" });
                unitId.DisplayMember = "unit_desc_local";
                unitId.ValueMember = "unit_id";
                unit.dbClose();

                DataGridViewTextBoxColumn barcode = helper.CreateDgvTextBoxColumn("barcode", "barcode", "รหัสบาร์โค้ด");
                barcode.FillWeight = 100;
                barcode.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // The barcode font is the grid's default cell font in bold.
                barcode.DefaultCellStyle.Font = new Font(fnt, FontStyle.Bold);

                DataGridViewTextBoxColumn item_onhand = helper.CreateDgvTextBoxColumn("itemOnhand", "item_onhand", "คงเหลือ");
                item_onhand.FillWeight = 80;

                DataGridViewTextBoxColumn lot_size = helper.CreateDgvTextBoxColumn("lotSize", "lot_size", "ปริมาณสั่ง/ครั้ง");
                lot_size.FillWeight = 90;

                DataGridViewTextBoxColumn reorder_point = helper.CreateDgvTextBoxColumn("reorderPoint", "reorder_point", "จุดสั่งซื้อ");
                reorder_point.FillWeight = 85;

                // The button column has no data property; its text is set per row from
                // GetItemPriceText during reload.
                DataGridViewButtonColumn itemUnitPrice = helper.CreateDgvButtonColumn("btItemUnitPrice", "", "ราคาขาย");
                itemUnitPrice.FillWeight = 145;

                // The delete image is not bound to data; create_delete_button puts one of three
                // images into each row's cell.
                DataGridViewImageColumn btDel = helper.CreateDgvImageColumn("btDel", "ลบ");
                btDel.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;

                // isLock holds "1" or "0", usedMessages the text shown when deletion is refused,
                // and showTailMessage "1" when the extra closing paragraph should be appended to
                // that text.
                DataGridViewTextBoxColumn isLock = helper.CreateDgvTextBoxColumn("isLock", "", "");
                isLock.Visible = false;

                DataGridViewTextBoxColumn usedMessages = helper.CreateDgvTextBoxColumn("usedMessages", "", "");
                usedMessages.Visible = false;

                DataGridViewTextBoxColumn showTailMessage = helper.CreateDgvTextBoxColumn("showTailMessage", "", "");
                showTailMessage.Visible = false;


                // Columns are added in display order; the rest of the code addresses cells by
                // column name, so reordering here does not affect lookups.
                dgvItemUnitData.Columns.Add(unitId);
                dgvItemUnitData.Columns.Add(barcode);
                dgvItemUnitData.Columns.Add(item_onhand);
                dgvItemUnitData.Columns.Add(lot_size);
                dgvItemUnitData.Columns.Add(reorder_point);
                dgvItemUnitData.Columns.Add(itemUnitPrice);
                dgvItemUnitData.Columns.Add(btDel);
                dgvItemUnitData.Columns.Add(isLock);
                dgvItemUnitData.Columns.Add(usedMessages);
                dgvItemUnitData.Columns.Add(showTailMessage);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the unit grid from the database with the three unit-grid handlers muted: one
        /// row per unit of the item, then a trailing blank row for adding a unit, then the mem
        /// lists rebuilt from the grid so their indexes match the rows again. Example: an item with
        /// two units gives three rows and memUnitIds holding two ids and one empty string.
        /// </summary>
        private void reload_dgvItemUnitdata()
        {
            // Rows.Clear reports a removal starting at index 0, which dgvItemUnitData_RowsRemoved
            // ignores; the mem lists are rebuilt at the end instead.
            dgvItemUnitData.Rows.Clear();
            SwitchOn_dgvItemUnitData_CellValidating = false;
            SwitchOn_dgvItemUnitData_CellValidated = false;
            SwitchOn_dgvItemUnitData_CellValueChanged = false;
            try
            {
                DTO_ItemUnitData itemUnit = new DTO_ItemUnitData();
                itemUnit.Connection = NewDbConnection();
                itemUnit.dbOpen();

                Int32 rowIndex = -1;
                // The join to the conversion table only supplies scale_order for sorting; in
                // PostgreSQL's ascending order a unit that is never a to_unit has a NULL
                // scale_order and comes last.
                String sql = "SELECT a.unit_id, a.barcode, a.item_onhand, a.lot_size, a.reorder_point " +
                             "FROM inv_item_unit_data AS a " +
                             "   LEFT JOIN inv_item_unit_conv AS b ON a.item_code=b.item_code AND a.unit_id=b.to_unit_id " +
                             "WHERE a.item_code='" + QuoteText(itemCode) + "' " +
                             "ORDER BY b.scale_order ASC";
                DataTable recSet = itemUnit.GetDataTable(sql);
                if (recSet.Rows.Count > 0)
                {

                    // The four helper objects are opened only when the item has at least one unit
                    // and are closed together after the loop.
                    VO_Unit unitO = new VO_Unit();
                    unitO.Connection = NewDbConnection();
                    unitO.dbOpen();

                    DTO_ItemUnitConv itemConv = new DTO_ItemUnitConv();
                    itemConv.Connection = NewDbConnection();
                    itemConv.dbOpen();

                    DTO_ItemUnitPrice itemPrice = new DTO_ItemUnitPrice();
                    itemPrice.Connection = NewDbConnection();
                    itemPrice.dbOpen();

                    DTO_Unit unitD = new DTO_Unit();
                    unitD.Connection = NewDbConnection();
                    unitD.dbOpen();

                    Boolean isLockedUnit;
                    // These table names are handed to AlreadyUsed when checking whether the unit
                    // is in use for this item.
                    String[] tableList = new String[] { "inv_item", "inv_item_unit_data", "inv_item_unit_conv", "inv_item_unit_price", "inv_lot_unit_price", "inv_item_level_price" };
                    String[] selectFields = new String[] { "unit_id" };
                    String convUnitId = String.Empty;


                    for (Int32 i = 0; i < recSet.Rows.Count; i++)
                    {
                        rowIndex = dgvItemUnitData.Rows.Add();
                        dgvItemUnitData.Rows[rowIndex].Cells["unitId"].Value = recSet.Rows[i]["unit_id"].ToString();
                        dgvItemUnitData.Rows[rowIndex].Cells["barcode"].Value = recSet.Rows[i]["barcode"].ToString();
                        dgvItemUnitData.Rows[rowIndex].Cells["itemOnhand"].Value = UTIL_Data.ToProperText(recSet.Rows[i]["item_onhand"]);
                        dgvItemUnitData.Rows[rowIndex].Cells["lotSize"].Value = UTIL_Data.ToProperText(recSet.Rows[i]["lot_size"]);
                        dgvItemUnitData.Rows[rowIndex].Cells["reorderPoint"].Value = UTIL_Data.ToProperText(recSet.Rows[i]["reorder_point"]);
                        dgvItemUnitData.Rows[rowIndex].Cells["btItemUnitPrice"].Value = itemPrice.GetItemPriceText(itemCode, recSet.Rows[i]["unit_id"].ToString());

                        // A unit reported as used is locked, with the usage text from
                        // GetAlreadyUsedMessagesString and showTailMessage "1"; otherwise
                        // IsInterUnit decides between a lock with a fixed message (showTailMessage
                        // "0") and no lock at all.
                        isLockedUnit = unitO.AlreadyUsed(itemCode, recSet.Rows[i]["unit_id"].ToString(), tableList);
                        if (isLockedUnit == true)
                        {
                            dgvItemUnitData.Rows[rowIndex].Cells["isLock"].Value = "1";
                            dgvItemUnitData.Rows[rowIndex].Cells["usedMessages"].Value = unitO.GetAlreadyUsedMessagesString();
                            dgvItemUnitData.Rows[rowIndex].Cells["showTailMessage"].Value = "1";
                        }
                        else
                        {
                            if (itemConv.IsInterUnit(this.itemCode, recSet.Rows[i]["unit_id"].ToString()) == true)
                            {
                                dgvItemUnitData.Rows[rowIndex].Cells["isLock"].Value = "1";
                                dgvItemUnitData.Rows[rowIndex].Cells["usedMessages"].Value = "สามารถลบได้เฉพาะหน่วยที่เล็กที่สุด หรือหน่วยที่ใหญ่ที่สุดเท่านั้น" + Environment.NewLine + "(หากต้องการลบหน่วยนี้ จะต้องไล่ลบจากหน่วยที่เล็กที่สุด หรือหน่วยที่ใหญ่ที่สุดก่อน)";
                                dgvItemUnitData.Rows[rowIndex].Cells["showTailMessage"].Value = "0";
                            }
                            else
                            {
                                dgvItemUnitData.Rows[rowIndex].Cells["isLock"].Value = "0";
                                dgvItemUnitData.Rows[rowIndex].Cells["usedMessages"].Value = String.Empty;
                                dgvItemUnitData.Rows[rowIndex].Cells["showTailMessage"].Value = "0";
                            }
                        }

                        // Must run after the hidden cells are filled, because FormatNormalRowCells
                        // reads isLock to choose the delete image.
                        this.FormatNormalRowCells(rowIndex);
                    }
                    unitD.dbClose();
                    itemPrice.dbClose();
                    itemConv.dbClose();
                    unitO.dbClose();
                }

                //--  Create Last Empty
                rowIndex = dgvItemUnitData.Rows.Add();
                this.FormatNewRowCells(rowIndex);
                itemUnit.dbClose();


                //--  Set Memory
                this.memUnitIds.Clear();
                this.memUnitDescs.Clear();
                for (Int32 i = 0; i < dgvItemUnitData.Rows.Count; i++)
                {
                    if (dgvItemUnitData.Rows[i].Cells["unitId"].Value != null)
                    {
                        this.memUnitIds.Add(dgvItemUnitData.Rows[i].Cells["unitId"].Value.ToString());
                        this.memUnitDescs.Add(dgvItemUnitData.Rows[i].Cells["unitId"].FormattedValue.ToString());
                    }
                    else
                    {
                        this.memUnitIds.Add(String.Empty);
                        this.memUnitDescs.Add(String.Empty);
                    }
                }

            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The switches are turned back on after the catch, so an error during loading still
            // leaves the handlers active.
            SwitchOn_dgvItemUnitData_CellValidating = true;
            SwitchOn_dgvItemUnitData_CellValidated = true;
            SwitchOn_dgvItemUnitData_CellValueChanged = true;
        }

        /// <summary>
        /// Chooses each row's format from its content rather than its position: a row whose unit
        /// cell shows no text gets the blank-row format, so this also works once a header click has
        /// reordered the rows.
        /// </summary>
        private void ReformatDataGrid_UnitData()
        {
            for (Int32 i = 0; i < dgvItemUnitData.Rows.Count; i++)
            {
                if (dgvItemUnitData.Rows[i].Cells["unitId"].FormattedValue.ToString() != "")
                {
                    this.FormatNormalRowCells(i);
                }
                else
                {
                    this.FormatNewRowCells(i);
                }
            }
        }

        /// <summary>
        /// Puts one of three images in the row's delete cell: a dimmed one for the blank row, a
        /// normal one when deletion is allowed, and a red one when it is not. Only existing rows
        /// get a tooltip.
        /// </summary>
        private void create_delete_button(Int32 rowIndex, Boolean isNewRow, Boolean isAllowDelete)
        {
            // The row's own delete cell takes the image (a cell put in its place shifts the
            // hidden cells after it under Mono); the value-changed handler is off as for a load.
            Boolean switchOn = SwitchOn_dgvItemUnitData_CellValueChanged;
            // The switch's prior value is saved and restored instead of being forced true, so
            // during a reload, when it is already off, it stays off.
            SwitchOn_dgvItemUnitData_CellValueChanged = false;
            DataGridViewCell btDel = dgvItemUnitData.Rows[rowIndex].Cells["btDel"];
            if (isNewRow == true)
            {
                btDel.Value = BradeLix.Properties.Resources.grid_bt_delete01_;
            }
            else
            {
                if (isAllowDelete == true)
                {
                    btDel.Value = BradeLix.Properties.Resources.grid_bt_delete01;
                }
                else
                {
                    btDel.Value = BradeLix.Properties.Resources.grid_bt_delete01_red;
                }
                btDel.ToolTipText = "ลบรายการ";
            }
            SwitchOn_dgvItemUnitData_CellValueChanged = switchOn;
        }

        /// <summary>
        /// Formats a row that holds a saved unit: on hand is read-only and greyed, while barcode,
        /// lot size, reorder point, price and delete are editable. The delete cell stays editable
        /// even on locked rows, so a click can explain why the unit cannot be removed.
        /// </summary>
        private void FormatNormalRowCells(Int32 rowIndex)
        {
            dgvItemUnitData.Rows[rowIndex].Cells["itemOnhand"].ReadOnly = true;

            dgvItemUnitData.Rows[rowIndex].Cells["barcode"].ReadOnly = false;
            dgvItemUnitData.Rows[rowIndex].Cells["lotSize"].ReadOnly = false;
            dgvItemUnitData.Rows[rowIndex].Cells["reorderPoint"].ReadOnly = false;
            dgvItemUnitData.Rows[rowIndex].Cells["btItemUnitPrice"].ReadOnly = false;
            dgvItemUnitData.Rows[rowIndex].Cells["btDel"].ReadOnly = false;

            dgvItemUnitData.Rows[rowIndex].Cells["itemOnhand"].Style.BackColor = this.disabledColor;
            dgvItemUnitData.Rows[rowIndex].Cells["itemOnhand"].Style.ForeColor = this.disabledForeColor;

            dgvItemUnitData.Rows[rowIndex].Cells["barcode"].Style.BackColor = this.enabledColor;
            dgvItemUnitData.Rows[rowIndex].Cells["lotSize"].Style.BackColor = this.enabledColor;
            dgvItemUnitData.Rows[rowIndex].Cells["reorderPoint"].Style.BackColor = this.enabledColor;
            dgvItemUnitData.Rows[rowIndex].Cells["btItemUnitPrice"].Style.BackColor = this.enabledColor;

            // isAllowDelete is true when isLock is "1"; its negation isAllowDel is what gets
            // passed on, so isLock "1" gives the red image, while "0" or a null cell gives the
            // normal one.
            Boolean isAllowDelete = false;
            if (dgvItemUnitData.Rows[rowIndex].Cells["isLock"].Value != null)
            {
                isAllowDelete = (dgvItemUnitData.Rows[rowIndex].Cells["isLock"].Value.ToString() == "1");
            }
            Boolean isAllowDel = (isAllowDelete == false);

            create_delete_button(rowIndex, false, isAllowDel);
        }

        /// <summary>
        /// Formats the trailing blank row: every data cell, including delete and price, is
        /// read-only and painted newLineColor, and on hand gets the same fore colour so any text is
        /// hidden. The unitId combo cell is left editable, as it is the only way to add a unit.
        /// </summary>
        private void FormatNewRowCells(Int32 rowIndex)
        {
            dgvItemUnitData.Rows[rowIndex].Cells["itemOnhand"].ReadOnly = true;

            dgvItemUnitData.Rows[rowIndex].Cells["barcode"].ReadOnly = true;
            dgvItemUnitData.Rows[rowIndex].Cells["lotSize"].ReadOnly = true;
            dgvItemUnitData.Rows[rowIndex].Cells["reorderPoint"].ReadOnly = true;
            dgvItemUnitData.Rows[rowIndex].Cells["btItemUnitPrice"].ReadOnly = true;
            dgvItemUnitData.Rows[rowIndex].Cells["btDel"].ReadOnly = true;

            dgvItemUnitData.Rows[rowIndex].Cells["itemOnhand"].Style.BackColor = this.newLineColor;
            dgvItemUnitData.Rows[rowIndex].Cells["itemOnhand"].Style.ForeColor = this.newLineColor;

            dgvItemUnitData.Rows[rowIndex].Cells["barcode"].Style.BackColor = this.newLineColor;
            dgvItemUnitData.Rows[rowIndex].Cells["lotSize"].Style.BackColor = this.newLineColor;
            dgvItemUnitData.Rows[rowIndex].Cells["reorderPoint"].Style.BackColor = this.newLineColor;
            dgvItemUnitData.Rows[rowIndex].Cells["btItemUnitPrice"].Style.BackColor = this.newLineColor;

            create_delete_button(rowIndex, true, false);
        }

        /// <summary>
        /// Compares unit descriptions, not ids, against every row except RowIndex. Example: rows
        /// "Box", "Tab" and blank; validating row 2 with "Box" finds row 0 and returns true. A
        /// blank row's description is an empty string, so an empty UnitDesc matches any other blank
        /// row.
        /// </summary>
        private Boolean IsExistingUnit(String UnitDesc, Int32 RowIndex)
        {
            Boolean found = false;
            for (Int32 i = 0; i < dgvItemUnitData.Rows.Count; i++)
            {
                if (i != RowIndex)
                {
                    if (dgvItemUnitData.Rows[i].Cells["unitId"].FormattedValue.ToString() == UnitDesc)
                    {
                        found = true;
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Returns an empty string for null and doubles every single quote so the value can sit
        /// inside a '...' SQL literal, e.g. it's becomes it''s.
        /// </summary>
        private static String QuoteText(String value)
        {
            return (value == null) ? String.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Looks for other item and unit pairs that already use this barcode and returns one line
        /// per pair as "   --&gt; code (trade name) , unit", joined by newlines. The result is
        /// empty when there is no match or when an error occurs (the error is shown first).
        /// </summary>
        private String check_barcode_duplicate(String itemCode, String unitId, String barcode)
        {
            String duplicateList = String.Empty;

            try
            {
                //-----------------------------------
                DTO_Item item = new DTO_Item();
                item.Connection = NewDbConnection();
                item.dbOpen();
                DTO_ItemUnitData itemUnit = new DTO_ItemUnitData();
                itemUnit.Connection = NewDbConnection();
                itemUnit.dbOpen();
                String[] joinedTables = new String[] { "inv_unit" };
                String[] relations = new String[] { "a.unit_id", "b.unit_id" };
                JoinType[] joinTypes = new JoinType[] { JoinType.Inner };
                String[] retFields = new String[] { "a.item_code", "a.unit_id", "b.unit_desc_local AS unit_desc" };
                // The OR excludes only the exact pair being edited. Example: when editing item A,
                // unit BOX, a row A/TAB with the same barcode still counts as a duplicate because
                // its unit differs.
                String whereClause = "(a.item_code<>'" + QuoteText(itemCode) + "' OR a.unit_id<>'" + QuoteText(unitId) + "') AND a.barcode='" + barcode.Replace("'", "''") + "'";
                // Grouping by item and unit gives one line per pair, even if the join returns
                // several rows for it.
                String[] groupFields = new String[] { "a.item_code", "a.unit_id" };
                DataTable recSet = itemUnit.GetJoinDataTable(joinedTables, relations, joinTypes, retFields, whereClause, groupFields);
                if (recSet.Rows.Count > 0)
                {
                    for (Int32 j = 0; j < recSet.Rows.Count; j++)
                    {
                        // A newline is added only before the second and later entries, so there is
                        // none at the end.
                        if (duplicateList != String.Empty) duplicateList += Environment.NewLine;
                        duplicateList += "   --> " + recSet.Rows[j]["item_code"].ToString() + " (" + item.GetTradeName(recSet.Rows[j]["item_code"].ToString()) + ") , " + recSet.Rows[j]["unit_desc"].ToString();
                    }
                }
                itemUnit.dbClose();
                item.dbClose();
                //-----------------------------------
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return duplicateList;
        }

        //*********************** Procedures *********************/
        private void dgvItemUnitData_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Handles clicks on the delete and price cells. The unit id and description are read
        /// before the switch; on the blank row they stay empty. Both cases first check that the
        /// cell is not read-only, so clicks on the blank row do nothing.
        /// </summary>
        private void dgvItemUnitData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            String columnName = dgvItemUnitData.Columns[e.ColumnIndex].Name;
            String unitId = String.Empty;
            String unitDesc = String.Empty;
            if (dgvItemUnitData["unitId", e.RowIndex].Value != null)
            {
                unitId = dgvItemUnitData["unitId", e.RowIndex].Value.ToString();
                unitDesc = dgvItemUnitData["unitId", e.RowIndex].FormattedValue.ToString();
            }

            switch (columnName)
            {
                case "btDel":

                    Boolean islock = false;
                    try
                    {
                        if (dgvItemUnitData.Rows[e.RowIndex].Cells["btDel"].ReadOnly == false)
                        {
                            if (dgvItemUnitData.Rows[e.RowIndex].Cells["isLock"].Value != null)
                            {
                                islock = (dgvItemUnitData.Rows[e.RowIndex].Cells["isLock"].Value.ToString() == "1");
                            }

                            // A locked row only gets an explanation, and nothing is deleted.
                            if (islock)
                            {
                                // Reload always fills usedMessages and showTailMessage for a row
                                // whose isLock is "1", so these reads find values.
                                Boolean showTailMessage = (dgvItemUnitData.Rows[e.RowIndex].Cells["showTailMessage"].Value.ToString() == "1");
                                String firstMessage = dgvItemUnitData.Rows[e.RowIndex].Cells["usedMessages"].Value.ToString();
                                String additionalMsg;
                                if (showTailMessage == false) additionalMsg = ""; else additionalMsg = Environment.NewLine + Environment.NewLine + "ไม่สามารถลบหน่วยนับนี้ออกจากรหัสสินค้า '" + this.itemCode + "' ได้" + Environment.NewLine + "หากไม่สามารถกำจัดข้อมูลหน่วยนับ '" + unitDesc + "' ที่ถูกใช้งานแล้วตามข้อความข้างบน จะต้องใช้วิธีการสร้างรหัสสินค้าใหม่ขึ้นใช้แทนรหัสสินค้า '" + this.itemCode + "' นี้เท่านั้น";
                                MessageBox.Show(firstMessage + additionalMsg, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                if (MessageBox.Show("แน่ใจว่าต้องการลบหน่วยนับ '" + unitDesc + "' ออกจากรายการ " + this.itemCode + " หรือไม่ ?", APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    //---
                                    Boolean flag = true;
                                    // One connection and transaction are given to VO_Unit, so
                                    // DeleteItemUnit's changes are committed together when it
                                    // returns true and rolled back together when it returns false.
                                    NpgsqlConnection conn = NewDbConnection();
                                    conn.Open();
                                    NpgsqlTransaction trans = conn.BeginTransaction();

                                    VO_Unit unit = new VO_Unit();
                                    unit.Connection = conn;
                                    unit.SetTransaction(trans);

                                    if (unit.DeleteItemUnit(itemCode, unitId) == true)
                                    {
                                        trans.Commit();
                                    }
                                    else
                                    {
                                        trans.Rollback();
                                        flag = false;
                                    }
                                    conn.Close();
                                    //---
                                    if (flag == true)
                                    {
                                        // The order is: the unit grid first, then the conversion
                                        // grid (its combos list the item's current units), then
                                        // the combos, which autoSet rebinds and reselects.
                                        this.reload_dgvItemUnitdata();
                                        this.rebuild_dgvItemUnitconv();
                                        this.autoSet_PurchaseAndSaleUnitId();
                                        if (RowsNumberChanged != null) RowsNumberChanged();
                                    }
                                }
                            }
                            
                        }
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(x.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;


                case "btItemUnitPrice":
                    if (dgvItemUnitData.Rows[e.RowIndex].Cells["btItemUnitPrice"].ReadOnly == false)
                    {
                        // Opens the price dialog for this row's unit; its FormClosed handler
                        // refreshes the button text before ShowDialog returns.
                        form_ItemUnitPrice frmItemUnitPrice = new form_ItemUnitPrice(itemCode, unitId, unitDesc);
                        frmItemUnitPrice.FormClosed += new FormClosedEventHandler(frmItemUnitPrice_FormClosed);
                        // The dialog is placed at a fixed offset of 285, 75 from this form's
                        // top-left corner.
                        Int32 x = this.Location.X + 285;
                        Int32 y = this.Location.Y + 75;
                        frmItemUnitPrice.Location = new Point(x, y);
                        frmItemUnitPrice.ShowDialog();
                        // ShowDialog does not dispose the form when it closes, so it is disposed
                        // here once it returns.
                        frmItemUnitPrice.Dispose();

                    }
                    break;
            }
        }

        /// <summary>
        /// Refreshes the price text of the row that opened the dialog, found through the first
        /// selected cell; MultiSelect is off, so that is the single selected cell, the price button
        /// that was clicked. It then raises IM_PriceChanged.
        /// </summary>
        private void frmItemUnitPrice_FormClosed(object sender, FormClosedEventArgs e)
        {
            DTO_ItemUnitPrice itemPrice = new DTO_ItemUnitPrice();
            itemPrice.Connection = NewDbConnection();
            itemPrice.dbOpen();

            Int32 rowIndex = dgvItemUnitData.SelectedCells[0].RowIndex;
            String unitId = dgvItemUnitData["unitId", rowIndex].Value.ToString();
            dgvItemUnitData["btItemUnitPrice", rowIndex].Value = itemPrice.GetItemPriceText(itemCode, unitId);

            itemPrice.dbClose();

            IM_PriceChangedArgs e2 = new IM_PriceChangedArgs(itemCode);
            if (this.IM_PriceChanged != null) this.IM_PriceChanged(e2);
        }

        /// <summary>
        /// When rows are removed at an index above 0, the last entry of each mem list is dropped,
        /// once per event whatever e.RowCount is. Removals starting at index 0, as from Rows.Clear
        /// in reload, are left alone because reload rebuilds the lists.
        /// </summary>
        private void dgvItemUnitData_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (e.RowIndex > 0)
            {
                this.memUnitDescs.RemoveAt(this.memUnitDescs.Count - 1);
                this.memUnitIds.RemoveAt(this.memUnitIds.Count - 1);
            }
        }

        /// <summary>
        /// Checks edits before they are committed. A unit that another row already shows is
        /// refused. Changing a saved row to a different unit needs a Yes to a confirmation whose
        /// default button is No. Lot size and reorder point must match the number pattern. Setting
        /// e.Cancel keeps the editor open, which is why the messages tell the user to press Esc to
        /// restore the old value.
        /// </summary>
        private void dgvItemUnitData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (SwitchOn_dgvItemUnitData_CellValidating == true)
            {
                if (e.RowIndex >= 0)
                {
                    String columnName = dgvItemUnitData.Columns[e.ColumnIndex].Name;

                    if (columnName == "unitId")
                    {
                        String UnitDesc = e.FormattedValue.ToString();
                        if (this.IsExistingUnit(UnitDesc, e.RowIndex))
                        {
                            e.Cancel = true;
                            MessageBox.Show("พบว่ามีการกำหนดหน่วย " + UnitDesc + " ไว้แล้ว ไม่สามารถกำหนดซ้ำได้ (กดปุ่ม Esc เพื่อกลับคืนสู่ค่าเดิม)", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // memUnitDescs is read at e.RowIndex, which needs the list to be
                            // aligned with the rows; an empty entry means the blank row, where no
                            // confirmation is asked.
                            if (this.memUnitDescs[e.RowIndex].ToString() != String.Empty)
                            {
                                if (UnitDesc != this.memUnitDescs[e.RowIndex].ToString())
                                {
                                    if (MessageBox.Show("คุณกำลังทำการเปลี่ยนรหัสหน่วยนับของสินค้า '" + this.itemCode + "' จากหน่วย '" + this.memUnitDescs[e.RowIndex].ToString() + "' เป็น '" + UnitDesc + "'" + Environment.NewLine + "หากยืนยัน โปรแกรมจะทำการปรับแก้หน่วย '" + this.memUnitDescs[e.RowIndex].ToString() + "' ที่ใช้ในสินค้านี้ทั้งหมด รวมทั้งประวัติสินค้าที่มีการซื้อ/ขายไปแล้ว จะถูกปรับแก้ให้เป็นหน่วย '" + UnitDesc + "' ด้วย" + Environment.NewLine + Environment.NewLine + "แน่ใจว่าต้องการให้ดำเนินการปรับแก้หน่วยนับหรือไม่" + Environment.NewLine + Environment.NewLine + "(หากไม่ต้องการปรับแก้ ให้คลิก No และกดปุ่ม Esc)", APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                    {
                                        e.Cancel = true;
                                    }
                                }
                            }
                        }
                    }
                    else if ((columnName == "lotSize") || (columnName == "reorderPoint"))
                    {
                        // The pattern allows digits with at most one dot, including "", ".", "12."
                        // and ".5", and rejects "-1", "1,000" and "1e3".
                        System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("^[0-9]*[.]?[0-9]*$");

                        if (rgx.IsMatch(e.FormattedValue.ToString()) == false)
                        {
                            e.Cancel = true;
                            MessageBox.Show("จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มหรือเลขทศนิยมเท่านั้น (กดปุ่ม Esc เพื่อกลับคืนสู่ค่าเดิม)", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        private void dgvItemUnitData_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (SwitchOn_dgvItemUnitData_CellValidated == true)
            {
                String columnName = dgvItemUnitData.Columns[e.ColumnIndex].Name;

                if (columnName == "unitId")
                {
                    if (e.RowIndex >= 0)
                    {
                    }
                }
                else if ((columnName == "lotSize") || (columnName == "reorderPoint"))
                {
                }
            }
        }

        private void dgvItemUnitData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Writes committed grid edits to the database, but only while the switch is on, so
            // cells filled by code are not written back.
            if (SwitchOn_dgvItemUnitData_CellValueChanged == true)
            {
            if (e.RowIndex >= 0)
            {
                String columnName = dgvItemUnitData.Columns[e.ColumnIndex].Name;

                // unitNo is the displayed description and unitIden the unit id of the edited row;
                // the field updates below look the row up by description.
                String unitNo = dgvItemUnitData.Rows[e.RowIndex].Cells["unitId"].FormattedValue.ToString();
                String unitIden = dgvItemUnitData.Rows[e.RowIndex].Cells["unitId"].Value.ToString();
                Boolean deletedFlag = false;

                if (columnName == "unitId")
                {
                    Boolean flag = true;

                    NpgsqlConnection conn = NewDbConnection();
                    conn.Open();
                    NpgsqlTransaction trans = conn.BeginTransaction();
                    try
                    {
                        DTO_ItemUnitData itemUnit = new DTO_ItemUnitData();
                        itemUnit.Connection = conn;
                        itemUnit.SetTransaction(trans);

                        DTO_ItemUnitConv itemUnitConv = new DTO_ItemUnitConv();
                        itemUnitConv.Connection = conn;
                        itemUnitConv.SetTransaction(trans);

                        // An empty mem entry marks the blank row, so this edit adds a unit;
                        // otherwise the row's saved unit is being replaced.
                        Boolean isAddNew = (this.memUnitIds[e.RowIndex].ToString() == String.Empty);
                        if (isAddNew)
                        {
                            itemUnit.ClearAll();
                            itemUnit.SetValue("item_code", this.itemCode);
                            itemUnit.SetValue("unit_id", unitIden);
                            if (itemUnit.Insert() < 1) flag = false;

                            // After a successful insert, a new blank row and its mem entries are
                            // appended straight away, so rows and mem lists still line up before
                            // the reload.
                            if (flag == true)
                            {
                                Int32 rXIndex = dgvItemUnitData.Rows.Add();
                                this.FormatNewRowCells(rXIndex);
                                this.memUnitIds.Add(String.Empty);
                                this.memUnitDescs.Add(String.Empty);
                            }
                            //--  เพิ่มหรือลดหน่วยนับ ต้องจัดอัตราแปลงหน่วยนับใหม่ !!!
                            if (dgvItemUnitData.Rows.Count == 3)
                            {
                                itemUnitConv.ClearAll();
                                itemUnitConv.ItemCode = this.itemCode;
                                itemUnitConv.GenerateConversion();
                            }
                            else if (dgvItemUnitData.Rows.Count > 3)
                            {
                                itemUnitConv.GenerateConversion(this.itemCode, unitIden);
                            }
                            //--
                        }
                        else
                        {
                            VO_Unit unitV = new VO_Unit();
                            unitV.Connection = conn;
                            unitV.SetTransaction(trans);
                            // ChangeUsedUnits receives the shared connection and transaction with
                            // the old id from memUnitIds and the new id; it returning false makes
                            // the whole transaction roll back.
                            if (unitV.ChangeUsedUnits(conn, trans, this.itemCode, this.memUnitIds[e.RowIndex].ToString(), unitIden) == true)
                            {
                                deletedFlag = true;
                            }
                            else
                            {
                                flag = false;
                            }
                            if (flag == false)
                            {
                                MessageBox.Show("ไม่สามารถเปลี่ยนรหัสหน่วยนับได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // One commit or rollback covers the insert or the change together with any
                        // conversion work.
                        if (flag == true)
                        {
                            trans.Commit();
                        }
                        else
                        {
                            trans.Rollback();
                        }
                    }
                    catch (Exception x)
                    {
                        flag = false;
                        MessageBox.Show(x.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // The finally block closes the connection even when an exception skipped
                        // the commit.
                        conn.Close();
                    }
                    // The mem entries take the new unit only on success; the reload below then
                    // rebuilds both lists from the grid.
                    if (flag == true)
                    {
                        this.memUnitIds[e.RowIndex] = unitIden;
                        this.memUnitDescs[e.RowIndex] = unitNo;
                    }
                    if (flag == true)
                    {
                        // reload and rebuild mute their handlers while filling, so the reload
                        // triggered here does not re-enter this method.
                        this.reload_dgvItemUnitdata();
                        this.rebuild_dgvItemUnitconv();
                        this.autoSet_PurchaseAndSaleUnitId();
                        if (this.RowsNumberChanged != null) this.RowsNumberChanged();
                    }
                }
                else if ((columnName == "barcode") || (columnName == "lotSize") || (columnName == "reorderPoint"))
                {
                    // Each barcode, lot size or reorder point edit opens its own connection
                    // without a transaction, sets only the edited field between
                    // ValueSettingSwitchOn true and false, and saves it with UpdateByDesc using
                    // the row's unit description.
                    DTO_ItemUnitData itemUnit = new DTO_ItemUnitData();
                    itemUnit.Connection = NewDbConnection();
                    itemUnit.dbOpen();
                    itemUnit.ClearAll();
                    itemUnit.ValueSettingSwitchOn = true;
                    itemUnit.ItemCode = this.itemCode;
                    if (columnName == "barcode")
                    {
                        String barcode = String.Empty;
                        if (dgvItemUnitData["barcode", e.RowIndex].Value != null) barcode = dgvItemUnitData["barcode", e.RowIndex].Value.ToString();
                        String unitX = String.Empty;
                        if (dgvItemUnitData["unitId", e.RowIndex].Value != null) unitX = dgvItemUnitData["unitId", e.RowIndex].Value.ToString();
                        // The duplicate check runs only when both a barcode and a unit are
                        // present. Clicking OK on the warning clears the cell and the local
                        // barcode, so an empty barcode is saved. Assigning the cell raises this
                        // handler again for the same cell with an empty value, which skips the
                        // check.
                        if ((barcode != String.Empty) && (unitX != String.Empty))
                        {
                            String itemList = this.check_barcode_duplicate(this.itemCode, unitX, barcode);
                            if (itemList != String.Empty)
                            {
                                if (MessageBox.Show("พบว่ารหัสบาร์โค้ด " + barcode + " ถูกใช้แล้วในสินค้ารายการต่อไปนี้..." + Environment.NewLine + Environment.NewLine + itemList, "คำเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                                {
                                    dgvItemUnitData["barcode", e.RowIndex].Selected = true;
                                    dgvItemUnitData["barcode", e.RowIndex].Value = String.Empty;
                                    barcode = String.Empty;
                                }
                            }
                        }
                        itemUnit.Barcode = barcode;

                        // The configured barcode length bounds are captured before
                        // RetestItemBardcodeMinAndMaxLength is given the new barcode's length, and
                        // the event fires only if either bound moved, e.g. if the maximum went
                        // from 13 to 14 for a 14-character barcode.
                        Int32 oldMinLength = APP_Config.ItemBarcodeMinLength;
                        Int32 oldMaxLength = APP_Config.ItemBarcodeMaxLength;
                        APP_Config.RetestItemBardcodeMinAndMaxLength(itemUnit.Barcode.Length);
                        if ((APP_Config.ItemBarcodeMinLength != oldMinLength) || (APP_Config.ItemBarcodeMaxLength != oldMaxLength))
                        {
                            BarcodeOfItemMayChangedArgs e2 = new BarcodeOfItemMayChangedArgs(itemUnit.Barcode.Length);
                            if (BarcodeOfItemMayChanged != null) BarcodeOfItemMayChanged(e2);
                        }
                    }
                    // Lot size and reorder point are converted to decimals with
                    // UTIL_Data.ToDecimal before saving.
                    if (columnName == "lotSize")
                    {
                        itemUnit.LotSize = UTIL_Data.ToDecimal(dgvItemUnitData["lotSize", e.RowIndex].Value);
                    }
                    else if (columnName == "reorderPoint")
                    {
                        itemUnit.ReorderPoint = UTIL_Data.ToDecimal(dgvItemUnitData["reorderPoint", e.RowIndex].Value);
                    }

                    itemUnit.UpdateByDesc(unitNo);
                    itemUnit.ValueSettingSwitchOn = false;
                    itemUnit.dbClose();
                    // After a reorder point change, the item's reach-reorder-point flag is
                    // recomputed with IsReachReorderPoint and stored with SetReachReorderPoint.
                    if (columnName == "reorderPoint")
                    {
                        DTO_Item item = new DTO_Item();
                        item.Connection = NewDbConnection();
                        item.dbOpen();
                        item.SetReachReorderPoint(this.itemCode, item.IsReachReorderPoint(this.itemCode));
                        item.dbClose();
                    }
                }
            }
            }
        }

        private void dgvItemUnitData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A header click can reorder the rows, so every row's format is reapplied from its
            // content.
            ReformatDataGrid_UnitData();
        }

        private void dgvItemUnitData_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the conversion grid with its handlers muted: the factor and to and from unit
        /// ids of this item, ordered by scale_order, bound through a BindingSource.
        /// AutoGenerateColumns is off, so only the three columns added here show. Both unit combo
        /// columns list the item's units joined to inv_unit for their descriptions. Afterwards the
        /// mem lists take each row's displayed descriptions.
        /// </summary>
        private void rebuild_dgvItemUnitconv()
        {
            SwitchOn_dgvItemUnitConv_CellValidating = false;
            SwitchOn_dgvItemUnitConv_CellValueChanged = false;
            Color col = this.dgvItemUnitConv.BackgroundColor;
            try
            {
                DTO_ItemUnitConv itemConv = new DTO_ItemUnitConv();
                itemConv.Connection = NewDbConnection();
                itemConv.dbOpen();

                UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
                helper.RemoveAllColumns(ref this.dgvItemUnitConv);
                helper.SetDefaultPropertiesType2(ref dgvItemUnitConv);
                this.dgvItemUnitConv.BackgroundColor = col;

                BindingSource bs = new BindingSource();
                // The data table is read and attached to the BindingSource first; the grid is
                // bound to it only after the columns exist.
                bs.DataSource = itemConv.GetDataTable(new String[] { "factor", "to_unit_id", "from_unit_id" }, "item_code='" + QuoteText(itemCode) + "'", new String[] { "scale_order" });
                dgvItemUnitConv.AutoGenerateColumns = false;
                itemConv.dbClose();

                DataGridViewTextBoxColumn factor = helper.CreateDgvTextBoxColumn("factor", "factor", "ตัวคูณ");
                factor.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                DTO_ItemUnitData itemUnit = new DTO_ItemUnitData();
                itemUnit.Connection = NewDbConnection();
                itemUnit.dbOpen();
                String[] tableList = new String[] { "inv_unit" };
                String[] fieldList = new String[] { "unit_id", "unit_id" };
                String[] retFields = new String[] { "a.unit_id", "b.unit_desc_local AS unit_desc" };
                String[] recordGrouping = new String[] { "b.unit_desc_local" };
                JoinType[] joinTypes = new JoinType[] { JoinType.Inner };

                // Each combo column gets its own query result, grouped by description.
                DataGridViewComboBoxColumn toUnitId = helper.CreateDgvComboBoxColumn("toUnitId", "to_unit_id", "");
                toUnitId.DataSource = itemUnit.GetJoinDataTable(tableList, fieldList, joinTypes, retFields, "a.item_code='" + QuoteText(itemCode) + "'", recordGrouping);
                toUnitId.DisplayMember = "unit_desc";
                toUnitId.ValueMember = "unit_id";

                DataGridViewComboBoxColumn fromUnitId = helper.CreateDgvComboBoxColumn("fromUnitId", "from_unit_id", "ต่อ 1");
                fromUnitId.DataSource = itemUnit.GetJoinDataTable(tableList, fieldList, joinTypes, retFields, "a.item_code='" + QuoteText(itemCode) + "'", recordGrouping);
                fromUnitId.DisplayMember = "unit_desc";
                fromUnitId.ValueMember = "unit_id";

                itemUnit.dbClose();

                dgvItemUnitConv.Columns.Add(factor);
                dgvItemUnitConv.Columns.Add(toUnitId);
                dgvItemUnitConv.Columns.Add(fromUnitId);


                // Binding after the columns exist lets FormattedValue in the loop below show unit
                // descriptions instead of ids.
                dgvItemUnitConv.DataSource = bs;
                this.memConvFromUnits.Clear();
                this.memConvToUnits.Clear();
                // AllowUserToAddRows is off, so every row here is a real conversion and the mem
                // lists match the bound rows one for one.
                for (Int32 i = 0; i < dgvItemUnitConv.Rows.Count; i++)
                {
                    this.memConvFromUnits.Add(dgvItemUnitConv.Rows[i].Cells["fromUnitId"].FormattedValue.ToString());
                    this.memConvToUnits.Add(dgvItemUnitConv.Rows[i].Cells["toUnitId"].FormattedValue.ToString());
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SwitchOn_dgvItemUnitConv_CellValueChanged = true;
            SwitchOn_dgvItemUnitConv_CellValidating = true;
        }

        /// <summary>
        /// Reports whether any row other than CurrentRowIndex links the same two unit descriptions,
        /// in either direction. Example: a row "Box" to "Tab" matches a check for "Box"/"Tab" and
        /// also for "Tab"/"Box".
        /// </summary>
        private Boolean IsExistingConversionRecord(String FromUnitDesc, String ToUnitDesc, Int32 CurrentRowIndex)
        {
            Boolean found = false;
            for (Int32 i = 0; i < dgvItemUnitConv.Rows.Count; i++)
            {
                if (i != CurrentRowIndex)
                {
                    String f = dgvItemUnitConv.Rows[i].Cells["fromUnitId"].FormattedValue.ToString();
                    String t = dgvItemUnitConv.Rows[i].Cells["toUnitId"].FormattedValue.ToString();
                    if ((f == FromUnitDesc) && (t == ToUnitDesc))
                    {
                        found = true;
                        break;
                    }

                    if ((f == ToUnitDesc) && (t == FromUnitDesc))
                    {
                        found = true;
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Checks a factor before it is committed: it must match the number pattern and be greater
        /// than 1. Examples: "1" and "0.5" are refused, "12" and "1.5" pass. The message box has
        /// only an OK button, so every refusal cancels the edit and leaves the user in the cell.
        /// </summary>
        private void dgvItemUnitConv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (SwitchOn_dgvItemUnitConv_CellValidating == true)
            {
                if (e.RowIndex >= 0)
                {
                    String columnName = dgvItemUnitConv.Columns[e.ColumnIndex].Name;

                    if (columnName == "factor")
                    {
                        System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("^[0-9]*[.]?[0-9]*$");
                        if (rgx.IsMatch(e.FormattedValue.ToString()) == false)
                        {
                            if (MessageBox.Show("ตัวคูณจะต้องเป็นจำนวนเต็มบวกหรือเลขทศนิยมเท่านั้น (กดปุ่ม Esc เพื่อกลับคืนสู่ค่าเดิม)", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                            {
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            Decimal factor = UTIL_Data.ToDecimal(e.FormattedValue);
                            if (factor <= 1)
                            {
                                if (MessageBox.Show("ตัวคูณจะมีค่าเป็น 1 หรือน้อยกว่า 1 ไม่ได้ (กดปุ่ม Esc เพื่อกลับคืนสู่ค่าเดิม)", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                                {
                                    e.Cancel = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves a conversion edit. For a changed unit, UpdateUnitIdByDesc gets the old description
        /// from the mem list and the new one, the mem entry is updated, and the unit grid is
        /// reloaded. For a changed factor, UpdateFactorByDesc is called with the row's from and to
        /// descriptions. Then the conversion grid is rebuilt and the default purchase and sale
        /// units are picked again.
        /// </summary>
        private void dgvItemUnitConv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (SwitchOn_dgvItemUnitConv_CellValueChanged == true)
            {
                if (e.RowIndex >= 0)
                {
                    try
                    {
                        String columnName = dgvItemUnitConv.Columns[e.ColumnIndex].Name;
                        // Despite its name, toUnitId holds the displayed description, like
                        // fromUnit.
                        String fromUnit = dgvItemUnitConv.Rows[e.RowIndex].Cells["fromUnitId"].FormattedValue.ToString();
                        String toUnitId = dgvItemUnitConv.Rows[e.RowIndex].Cells["toUnitId"].FormattedValue.ToString();

                        DTO_ItemUnitConv itemConv = new DTO_ItemUnitConv();
                        itemConv.Connection = NewDbConnection();
                        itemConv.dbOpen();
                        itemConv.ClearAll();
                        itemConv.ItemCode = itemCode;

                        if ((columnName == "fromUnitId") || (columnName == "toUnitId"))
                        {
                            if (columnName == "fromUnitId")
                            {
                                itemConv.UpdateUnitIdByDesc(this.memConvFromUnits[e.RowIndex].ToString(), fromUnit);
                                this.memConvFromUnits[e.RowIndex] = fromUnit;
                            }
                            else
                            {
                                itemConv.UpdateUnitIdByDesc(this.memConvToUnits[e.RowIndex].ToString(), toUnitId);
                                this.memConvToUnits[e.RowIndex] = toUnitId;
                            }
                            this.reload_dgvItemUnitdata();
                        }
                        else if (columnName == "factor")
                        {
                            // The value has already passed CellValidating, so it matches the
                            // number pattern and is greater than 1.
                            Decimal factor = Convert.ToDecimal(dgvItemUnitConv.Rows[e.RowIndex].Cells["factor"].Value);
                            itemConv.UpdateFactorByDesc(fromUnit, toUnitId, factor);
                        }
                        itemConv.dbClose();

                        // The rebuild runs inside this handler, but it mutes this handler first,
                        // so rebinding the grid does not trigger a nested save.
                        this.rebuild_dgvItemUnitconv();
                        this.autoSet_PurchaseAndSaleUnitId();
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(x.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
