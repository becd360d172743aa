/*
 * Loads and formats the two grids of the goods-receive screen: the purchase-order list and the
 * lines of the chosen order. RCP_reload_dgvPO reads the current vendor's orders, filtered by the
 * order-type radio button and the status checkboxes. While it adds rows it turns off
 * RCP_SwitchOn_dgv_poList_SelectionChanged, and at the end it puts back the value the caller had.
 * RCP_set_dgvPODetail builds the detail grid's columns, and the later per-row code finds cells by
 * those column names. RCP_set_rowFormat_dgvPODetail locks or unlocks a row's money and quantity
 * cells by row status and redraws that row's image buttons. Each query opens its own connection
 * and closes it at the end of its method, and each string value placed inside a quoted filter
 * literal goes through RCP_sql_text first.
 */
namespace BradeLix
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormSPM : UI_Screen
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil, and null becomes an empty string rather than throwing.
        /// </summary>
        private static string RCP_sql_text(string value)
        {
          return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// If poNo is not empty and RCP_is_po_inlist_under_criteria reports it outside the current
        /// criteria, that one order is fetched by vendor and number and added first, so it still
        /// appears. The criteria list follows, and then poNo is selected; when poNo is empty,
        /// startWithZeroIndex instead selects the first row.
        /// </summary>
        private void RCP_reload_dgvPO(string poNo, bool startWithZeroIndex)
        {
          // Keeps the caller's switch value so it can be restored at the end, even though the
          // method itself turns the switch off and on several times.
          bool SwitchOn_dgv_poList_SelectionChanged = this.RCP_SwitchOn_dgv_poList_SelectionChanged;
          this.RCP_SwitchOn_dgv_poList_SelectionChanged = false;
          this.RCP_dgvPO.Rows.Clear();
          // The switch is turned back on right after clearing and stays on during the database
          // queries. It is turned off again only around each block of row additions.
          this.RCP_SwitchOn_dgv_poList_SelectionChanged = true;
          DTO_Pur_Order dtoPurOrder = new DTO_Pur_Order();
          dtoPurOrder.Connection = this.NewDbConnection();
          dtoPurOrder.dbOpen();
          // Both queries read the same columns, and cells are filled by column name, so the order
          // of this array does not matter.
          string[] columnNames = new string[5]
          {
            "po_no",
            "order_date",
            "due_date",
            "order_type",
            "order_status"
          };
          // This first filter limits only the vendor, so the requested order is found whatever its
          // type or status and whatever the checkboxes say.
          string filterText = "vendor_id='" + RCP_sql_text(this.RCP_get_vendor_id()) + "'";
          if (poNo != string.Empty && !this.RCP_is_po_inlist_under_criteria(poNo))
          {
            string poFilterText = filterText + " AND po_no='" + RCP_sql_text(poNo) + "'";
            DataTable poTable = dtoPurOrder.GetDataTable(columnNames, poFilterText);
            if (poTable.Rows.Count > 0)
            {
              // Type C gets a text label in the Type column, and every other type shows a blank.
              string orderTypeText = poTable.Rows[0]["order_type"].ToString() == "C" ? "ฝากขาย" : "";
              this.RCP_SwitchOn_dgv_poList_SelectionChanged = false;
              int rowIndex = this.RCP_dgvPO.Rows.Add();
              this.RCP_dgvPO.Rows[rowIndex].Cells["poNo"].Value = poTable.Rows[0]["po_no"].ToString();
              // This pinned row formats dates with ToShortDateString under the thread's current
              // culture. The loop below uses dd/MM/yyyy under RCP_cultureInfo. A DBNull date
              // converts to an empty string and is left blank.
              this.RCP_dgvPO.Rows[rowIndex].Cells["orderDate"].Value = poTable.Rows[0]["order_date"].ToString() != string.Empty ? Convert.ToDateTime(poTable.Rows[0]["order_date"]).ToShortDateString() : string.Empty;
              this.RCP_dgvPO.Rows[rowIndex].Cells["dueDate"].Value = poTable.Rows[0]["due_date"].ToString() != string.Empty ? Convert.ToDateTime(poTable.Rows[0]["due_date"]).ToShortDateString() : string.Empty;
              this.RCP_dgvPO.Rows[rowIndex].Cells["orderType"].Value = orderTypeText;
              this.RCP_dgvPO.Rows[rowIndex].Cells["orderStatus"].Value = poTable.Rows[0]["order_status"].ToString();
              // Styles the new row by its status code, in the same way as the rows added in the
              // loop.
              this.RCP_dgvPO_formatRow(ref this.RCP_dgvPO, rowIndex, poTable.Rows[0]["order_status"].ToString());
              this.RCP_SwitchOn_dgv_poList_SelectionChanged = true;
            }
          }
          string[] orderByColumnNames = new string[1]{ "po_no" };
          // The filter is built again from the start: vendor plus order type, which is C when the
          // consignment radio button is checked and P otherwise.
          filterText = "vendor_id='" + RCP_sql_text(this.RCP_get_vendor_id()) + "' AND order_type='" + (this.RCP_radConsignOrder.Checked ? "C" : "P") + "'";
          // Each unchecked box removes statuses: box 1 removes N, box 2 removes O and R, box 3
          // removes L, and box 4 removes C. With only box 2 checked, the filter for a P-type
          // vendor V1 becomes vendor_id='V1' AND order_type='P' AND order_status<>'N' AND
          // order_status<>'L' AND order_status<>'C'.
          if (!this.RCP_cbxShow1.Checked)
            filterText = filterText + (filterText != string.Empty ? " AND " : "") + "order_status<>'N'";
          if (!this.RCP_cbxShow2.Checked)
            filterText = filterText + (filterText != string.Empty ? " AND " : "") + "order_status<>'O' AND order_status<>'R'";
          if (!this.RCP_cbxShow3.Checked)
            filterText = filterText + (filterText != string.Empty ? " AND " : "") + "order_status<>'L'";
          if (!this.RCP_cbxShow4.Checked)
            filterText = filterText + (filterText != string.Empty ? " AND " : "") + "order_status<>'C'";
          // The rows come back sorted by po_no, so the grid lists orders in number order after any
          // pinned row.
          DataTable poList = dtoPurOrder.GetDataTable(columnNames, filterText, orderByColumnNames);
          if (poList.Rows.Count > 0)
          {
            // The switch stays off for the whole loop and comes back on only after the last row is
            // added.
            this.RCP_SwitchOn_dgv_poList_SelectionChanged = false;
            for (int index = 0; index < poList.Rows.Count; ++index)
            {
              string orderTypeText = poList.Rows[index]["order_type"].ToString() == "C" ? "ฝากขาย" : "";
              int rowIndex = this.RCP_dgvPO.Rows.Add();
              string orderDate;
              // Both checks are needed: a DBNull value is not null, but its ToString is empty, so
              // a missing date ends up as an empty cell.
              if (poList.Rows[index]["order_date"] != null && poList.Rows[index]["order_date"].ToString() != string.Empty)
              {
                DateTime dateTime = UTIL_Data.ToDateTime(poList.Rows[index]["order_date"]);
                // Uses a fixed day/month/year pattern with the form's own culture, so the text
                // does not depend on the machine's regional settings.
                orderDate = dateTime.ToString("dd/MM/yyyy", this.RCP_cultureInfo);
              }
              else
                orderDate = string.Empty;
              string dueDate;
              if (poList.Rows[index]["due_date"] != null && poList.Rows[index]["due_date"].ToString() != string.Empty)
              {
                DateTime dateTime = UTIL_Data.ToDateTime(poList.Rows[index]["due_date"]);
                dueDate = dateTime.ToString("dd/MM/yyyy", this.RCP_cultureInfo);
              }
              else
                dueDate = string.Empty;
              this.RCP_dgvPO.Rows[rowIndex].Cells["poNo"].Value = poList.Rows[index]["po_no"].ToString();
              this.RCP_dgvPO.Rows[rowIndex].Cells["orderDate"].Value = orderDate;
              this.RCP_dgvPO.Rows[rowIndex].Cells["dueDate"].Value = dueDate;
              this.RCP_dgvPO.Rows[rowIndex].Cells["orderType"].Value = orderTypeText;
              this.RCP_dgvPO.Rows[rowIndex].Cells["orderStatus"].Value = poList.Rows[index]["order_status"].ToString();
              this.RCP_dgvPO_formatRow(ref this.RCP_dgvPO, rowIndex, poList.Rows[index]["order_status"].ToString());
            }
            this.RCP_SwitchOn_dgv_poList_SelectionChanged = true;
          }
          // The switch is on at this point, so selecting a row here is not held back by the flag.
          // When poNo is given, this method does not reload the detail grid itself.
          if (this.RCP_dgvPO.Rows.Count > 0)
          {
            if (poNo != string.Empty)
            {
              UTIL_DataGridViewHelper.SetSelectItem(ref this.RCP_dgvPO, poNo);
            }
            else if (startWithZeroIndex)
            {
              // The detail grid is reloaded only when RCP_dgvPO_SelectionChanged returns true for
              // the newly selected first row.
              this.RCP_dgvPO.Rows[0].Selected = true;
              if (this.RCP_dgvPO_SelectionChanged())
                this.RCP_reload_dgvPODetail();
            }
          }
          else
            this.RCP_dgvPODetail.Rows.Clear();
          dtoPurOrder.dbClose();
          // Restores the caller's switch value after the connection is closed, which undoes the
          // on/off changes made above.
          this.RCP_SwitchOn_dgv_poList_SelectionChanged = SwitchOn_dgv_poList_SelectionChanged;
        }

        /// <summary>
        /// Builds the detail grid's 21 columns. The first argument of each Create call is the name
        /// that the rest of this code uses to find cells. Hidden columns carry the detail id, the
        /// discount mode and the row status, which the row formatting and the button rebuild read.
        /// The order of the Columns.Add calls at the end sets the display order.
        /// </summary>
        public void RCP_set_dgvPODetail()
        {
          UTIL_DataGridViewHelper gridViewHelper = new UTIL_DataGridViewHelper();
          gridViewHelper.SetDefaultPropertiesType2(ref this.RCP_dgvPODetail);
          this.RCP_dgvPODetail.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 9f);
          this.RCP_dgvPODetail.DefaultCellStyle.Font = new Font("Tahoma", 9f);
          // The header back colour is saved here because RCP_set_rowFormat_dgvPODetail later
          // paints each row's splitRow cell with it.
          this.RCP_dgvPoDetail_ColumnHeadersBackColor = this.RCP_dgvPODetail.ColumnHeadersDefaultCellStyle.BackColor;
          this.RCP_dgvPODetail.BackgroundColor = Color.Gray;
          DataGridViewTextBoxColumn column1 = gridViewHelper.CreateDgvTextBoxColumn("poDetailId", "po_detail_id", "");
          column1.Visible = false;
          DataGridViewImageColumn column2 = gridViewHelper.CreateDgvImageColumn("splitRow", "");
          column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
          column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
          // The seq column has no bound field, so its value must be written by code that fills the
          // rows.
          DataGridViewTextBoxColumn column3 = gridViewHelper.CreateDgvTextBoxColumn("seq", "", "ลำดับ");
          column3.FillWeight = 50f;
          column3.ReadOnly = true;
          column3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          DataGridViewTextBoxColumn column4 = gridViewHelper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
          column4.FillWeight = 110f;
          column4.ReadOnly = true;
          DataGridViewTextBoxColumn column5 = gridViewHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อการค้า");
          column5.FillWeight = 180f;
          column5.ReadOnly = true;
          DataGridViewTextBoxColumn column6 = gridViewHelper.CreateDgvTextBoxColumn("actualQty", "actual_qty", "จำนวน");
          column6.FillWeight = 90f;
          column6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          // Combo items are not set for the whole column; each cell gets its own unit list through
          // RCP_set_dgvPODetail_unit_comboBox.
          DataGridViewComboBoxColumn column7 = gridViewHelper.CreateDgvComboBoxColumn("actualUnitId", "actual_unit_id", "หน่วย");
          column7.FillWeight = 90f;
          DataGridViewTextBoxColumn column8 = gridViewHelper.CreateDgvTextBoxColumn("actualPremiumQty", "actual_premium_qty", "แถม");
          column8.FillWeight = 60f;
          column8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          // The premium-unit combo also gets its items per cell, through the same helper called
          // with this column's name.
          DataGridViewComboBoxColumn column9 = gridViewHelper.CreateDgvComboBoxColumn("actualPremiumUnitId", "actual_premium_unit_id", "หน่วยแถม");
          column9.FillWeight = 100f;
          DataGridViewTextBoxColumn column10 = gridViewHelper.CreateDgvTextBoxColumn("actualAmount", "actual_amount", "จำนวนเงิน");
          column10.FillWeight = 105f;
          column10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          DataGridViewTextBoxColumn column11 = gridViewHelper.CreateDgvTextBoxColumn("actualDiscountRate", "actual_discount_rate", "%ลด");
          column11.FillWeight = 70f;
          column11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          DataGridViewTextBoxColumn column12 = gridViewHelper.CreateDgvTextBoxColumn("actualDiscountAmount", "actual_discount_amount", "ลด");
          column12.FillWeight = 95f;
          column12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          // The discount mode is hidden, but row formatting reads it: R highlights the rate cell
          // and A highlights the amount cell.
          DataGridViewTextBoxColumn column13 = gridViewHelper.CreateDgvTextBoxColumn("actualDiscountMode", "actual_discount_mode", "");
          column13.Visible = false;
          // This column is read-only. Its tooltip says the program spreads the end-of-bill
          // discount, weighted, across each line of this receipt.
          DataGridViewTextBoxColumn column14 = gridViewHelper.CreateDgvTextBoxColumn("actualBillDiscountAmount", "actual_bill_discount_amount", "ลดบิล");
          column14.FillWeight = 100f;
          column14.ReadOnly = true;
          column14.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          column14.ToolTipText = "ส่วนลดท้ายบิล (โปรแกรมนำส่วนลดท้ายบิลมาคำนวณถ่วงน้ำหนักให้กับแต่ละรายการในรับสินค้านี้)";
          DataGridViewTextBoxColumn column15 = gridViewHelper.CreateDgvTextBoxColumn("actualVatRate", "actual_vat_rate", "%VAT");
          column15.FillWeight = 80f;
          column15.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          // The VAT amount is read-only and is shaded grey on every row, whatever the row status.
          DataGridViewTextBoxColumn column16 = gridViewHelper.CreateDgvTextBoxColumn("actualVatAmount", "actual_vat_amount", "VAT");
          column16.FillWeight = 95f;
          column16.ReadOnly = true;
          column16.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          DataGridViewTextBoxColumn column17 = gridViewHelper.CreateDgvTextBoxColumn("actualNetAmountIncVat", "actual_net_amount_inc_vat", "สุทธิ");
          column17.FillWeight = 100f;
          column17.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          DataGridViewTextBoxColumn column18 = gridViewHelper.CreateDgvTextBoxColumn("mfgLotNo", "mfg_lot_no", "ล็อตผลิต");
          column18.FillWeight = 115f;
          column18.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
          DataGridViewTextBoxColumn column19 = gridViewHelper.CreateDgvTextBoxColumn("expireDate", "expire_date", "วันหมดอายุ");
          column19.FillWeight = 125f;
          column19.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
          // The receipt image column holds no bound data; RCP_rebuilt_image_buttons_on_dgvPODetail
          // sets its picture and tooltip row by row.
          DataGridViewImageColumn column20 = gridViewHelper.CreateDgvImageColumn("receipt", "รับ");
          column20.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
          column20.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
          DataGridViewTextBoxColumn column21 = gridViewHelper.CreateDgvTextBoxColumn("rowStatus", "row_status", "");
          column21.Visible = false;
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column1);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column2);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column3);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column4);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column5);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column6);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column7);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column8);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column9);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column10);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column11);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column12);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column13);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column14);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column15);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column16);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column17);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column18);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column19);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column20);
          this.RCP_dgvPODetail.Columns.Add((DataGridViewColumn) column21);
        }

        /// <summary>
        /// Sets the two image cells of one row. splitRow shows a split icon when the row's order
        /// quantity is above zero; at zero or below it shows a combine icon with a delete-row
        /// tooltip. receipt shows a done-style icon when rowStatus is anything but O, and a
        /// click-to-receive icon when it is O. The rowStatus cell must hold a value, because
        /// ToString is called on it directly.
        /// </summary>
        private void RCP_rebuilt_image_buttons_on_dgvPODetail(int rowIndex)
        {
          DataGridViewImageCell splitRowCell = (DataGridViewImageCell) this.RCP_dgvPODetail["splitRow", rowIndex];
          if (this.RCP_get_detail_order_qty(rowIndex) > 0M)
          {
            splitRowCell.Value = Properties.Resources.ico_rows_split;
            splitRowCell.ToolTipText = "แยกเป็นแถวใหม่";
          }
          else
          {
            splitRowCell.Value = Properties.Resources.ico_rows_combine;
            splitRowCell.ToolTipText = "ลบแถว";
          }
          DataGridViewImageCell receiptCell = (DataGridViewImageCell) this.RCP_dgvPODetail["receipt", rowIndex];
          if (this.RCP_dgvPODetail["rowStatus", rowIndex].Value.ToString().ToUpper() != "O")
          {
            receiptCell.Value = Properties.Resources.grid_bt_do_;
            // The tooltip shows the lot number and location of the receipt recorded for this
            // detail id. The id is read twice, once for each lookup.
            receiptCell.ToolTipText = "Lot no.: '" + this.RCP_get_receive_lot_no(this.RCP_get_dgvPODetail_poDetailId(rowIndex)) + "' / Location : '" + this.RCP_get_receive_loc_id(this.RCP_get_dgvPODetail_poDetailId(rowIndex)) + "'";
          }
          else
          {
            receiptCell.Value = Properties.Resources.grid_bt_do;
            receiptCell.ToolTipText = "คลิ๊ก ! เพื่อรับเข้าคลัง";
          }
        }

        private void RCP_rebuilt_image_buttons_on_dgv_detaillist()
        {
          // Walks every detail row in index order and rebuilds the image buttons of each.
          int index = 0;
          while (index < this.RCP_dgvPODetail.Rows.Count)
            this.RCP_rebuilt_image_buttons_on_dgvPODetail(index++);
        }

        /// <summary>
        /// Gives one combo cell its own DataSource: the units of itemCode, joined to inv_unit on
        /// unit_id with the enum's default JoinType value, and sorted by local description. The
        /// cell shows unit_desc and stores unit_id. If a cell's Value is not one of these unit_id
        /// values, the grid raises its DataError event when it formats that cell.
        /// </summary>
        private void RCP_set_dgvPODetail_unit_comboBox(string columnName, int rowIndex, string itemCode, string defaultUnitId)
        {
          DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
          dtoItemUnitData.Connection = this.NewDbConnection();
          dtoItemUnitData.dbOpen();
          string[] joinTables = new string[1]{ "inv_unit" };
          string[] joinFields = new string[2]{ "unit_id", "unit_id" };
          JoinType[] joinTypes = new JoinType[1];
          string[] columnNames = new string[2]{ "a.unit_id", "b.unit_desc_local AS unit_desc" };
          string[] orderByColumnNames = new string[1]{ "b.unit_desc_local" };
          // The cell is found by column name, so the same method serves both actualUnitId and
          // actualPremiumUnitId.
          DataGridViewComboBoxCell comboBoxCell = (DataGridViewComboBoxCell) this.RCP_dgvPODetail[columnName, rowIndex];
          comboBoxCell.DataSource = dtoItemUnitData.GetJoinDataTable(joinTables, joinFields, joinTypes, columnNames, "a.item_code='" + RCP_sql_text(itemCode) + "'", orderByColumnNames);
          comboBoxCell.DisplayMember = "unit_desc";
          comboBoxCell.ValueMember = "unit_id";
          dtoItemUnitData.dbClose();
        }

        private void RCP_set_selectedPoNo_label()
        {
          // Shows the selected order number on the label, or three dots when none is selected.
          if (this.RCP_get_selected_pono() != string.Empty)
            this.RCP_lbSelectedPoNo.Text = this.RCP_get_selected_pono();
          else
            this.RCP_lbSelectedPoNo.Text = "...";
        }

        private DataTable RCP_get_detail_list_data_table(string poNo, int poDetailId)
        {
          // A positive poDetailId picks one detail line and ignores poNo; zero or a negative value
          // picks all lines of poNo. For example ("PO1", 0) gives a.po_no='PO1', and (any text,
          // 15) gives a.po_detail_id=15.
          string filterText = poDetailId <= 0 ? "a.po_no='" + RCP_sql_text(poNo) + "'" : "a.po_detail_id=" + poDetailId;
          DTO_Pur_OrderDetail purOrderDetail = new DTO_Pur_OrderDetail();
          purOrderDetail.Connection = this.NewDbConnection();
          purOrderDetail.dbOpen();
          string[] joinTables = new string[1]{ "inv_item" };
          string[] joinFields = new string[2]{ "item_code", "item_code" };
          JoinType[] joinTypes = new JoinType[1];
          string[] columnNames = new string[2]{ "a.*", "b.trade_name" };
          // Sorting by item code and then detail id keeps lines of the same item next to each
          // other, in creation order.
          string[] orderByColumnNames = new string[2]{ "a.item_code", "a.po_detail_id" };
          // Line columns come from a.* and the item's trade_name from the join, which matches the
          // data fields named in RCP_set_dgvPODetail.
          DataTable dataTable = purOrderDetail.GetJoinDataTable(joinTables, joinFields, joinTypes, columnNames, filterText, orderByColumnNames);
          purOrderDetail.dbClose();
          return dataTable;
        }

        /// <summary>
        /// Rebuilds the row's buttons first and then restyles every cell, so calling it again on
        /// the same row replaces the old styling. Status R, in either case, locks nine money and
        /// quantity cells in grey; any other status unlocks them in blue. The discount highlight is
        /// applied last.
        /// </summary>
        private void RCP_set_rowFormat_dgvPODetail(ref DataGridViewRow gridRow, string rowStatus)
        {
          Color readOnlyBackColor = Color.Gainsboro;
          Color editableBackColor = Color.White;
          this.RCP_rebuilt_image_buttons_on_dgvPODetail(gridRow.Index);
          // The discount fonts and tooltips are reset here because a later step adds them again
          // only for mode R or A, and an old highlight would otherwise stay.
          gridRow.Cells["actualDiscountRate"].Style.Font = new Font(this.RCP_dgvCellFont, FontStyle.Regular);
          gridRow.Cells["actualDiscountAmount"].Style.Font = new Font(this.RCP_dgvCellFont, FontStyle.Regular);
          gridRow.Cells["actualDiscountRate"].ToolTipText = string.Empty;
          gridRow.Cells["actualDiscountAmount"].ToolTipText = string.Empty;
          // Painting splitRow with the saved header colour makes the button column look like part
          // of the header rather than an editable cell.
          gridRow.Cells["splitRow"].Style.BackColor = this.RCP_dgvPoDetail_ColumnHeadersBackColor;
          gridRow.Cells["seq"].Style.ForeColor = Color.DimGray;
          // These cells are shaded grey on every row whatever the status; seq, itemCode,
          // tradeName, actualVatAmount and actualBillDiscountAmount are read-only at column level.
          gridRow.Cells["seq"].Style.BackColor = readOnlyBackColor;
          gridRow.Cells["itemCode"].Style.BackColor = readOnlyBackColor;
          gridRow.Cells["tradeName"].Style.BackColor = readOnlyBackColor;
          gridRow.Cells["actualVatAmount"].Style.BackColor = readOnlyBackColor;
          gridRow.Cells["actualBillDiscountAmount"].Style.BackColor = readOnlyBackColor;
          if (rowStatus.ToUpper() == "R")
          {
            gridRow.Cells["actualQty"].Style.ForeColor = Color.Gray;
            gridRow.Cells["actualQty"].Style.BackColor = readOnlyBackColor;
            gridRow.Cells["actualQty"].ReadOnly = true;
            gridRow.Cells["actualUnitId"].Style.ForeColor = Color.Gray;
            gridRow.Cells["actualUnitId"].Style.BackColor = readOnlyBackColor;
            gridRow.Cells["actualUnitId"].ReadOnly = true;
            gridRow.Cells["actualPremiumQty"].Style.ForeColor = Color.Gray;
            gridRow.Cells["actualPremiumQty"].Style.BackColor = readOnlyBackColor;
            gridRow.Cells["actualPremiumQty"].ReadOnly = true;
            gridRow.Cells["actualPremiumUnitId"].Style.ForeColor = Color.Gray;
            gridRow.Cells["actualPremiumUnitId"].Style.BackColor = readOnlyBackColor;
            gridRow.Cells["actualPremiumUnitId"].ReadOnly = true;
            gridRow.Cells["actualAmount"].Style.ForeColor = Color.Gray;
            gridRow.Cells["actualAmount"].Style.BackColor = readOnlyBackColor;
            gridRow.Cells["actualAmount"].ReadOnly = true;
            gridRow.Cells["actualDiscountRate"].Style.ForeColor = Color.Gray;
            gridRow.Cells["actualDiscountRate"].Style.BackColor = readOnlyBackColor;
            gridRow.Cells["actualDiscountRate"].ReadOnly = true;
            gridRow.Cells["actualDiscountAmount"].Style.ForeColor = Color.Gray;
            gridRow.Cells["actualDiscountAmount"].Style.BackColor = readOnlyBackColor;
            gridRow.Cells["actualDiscountAmount"].ReadOnly = true;
            gridRow.Cells["actualVatRate"].Style.ForeColor = Color.Gray;
            gridRow.Cells["actualVatRate"].Style.BackColor = readOnlyBackColor;
            gridRow.Cells["actualVatRate"].ReadOnly = true;
            gridRow.Cells["actualNetAmountIncVat"].Style.ForeColor = Color.Gray;
            gridRow.Cells["actualNetAmountIncVat"].Style.BackColor = readOnlyBackColor;
            gridRow.Cells["actualNetAmountIncVat"].ReadOnly = true;
          }
          else
          {
            gridRow.Cells["actualQty"].Style.ForeColor = Color.Blue;
            gridRow.Cells["actualQty"].Style.BackColor = editableBackColor;
            gridRow.Cells["actualQty"].ReadOnly = false;
            gridRow.Cells["actualUnitId"].Style.ForeColor = Color.Blue;
            gridRow.Cells["actualUnitId"].Style.BackColor = editableBackColor;
            gridRow.Cells["actualUnitId"].ReadOnly = false;
            gridRow.Cells["actualPremiumQty"].Style.ForeColor = Color.Blue;
            gridRow.Cells["actualPremiumQty"].Style.BackColor = editableBackColor;
            gridRow.Cells["actualPremiumQty"].ReadOnly = false;
            gridRow.Cells["actualPremiumUnitId"].Style.ForeColor = Color.Blue;
            gridRow.Cells["actualPremiumUnitId"].Style.BackColor = editableBackColor;
            gridRow.Cells["actualPremiumUnitId"].ReadOnly = false;
            gridRow.Cells["actualAmount"].Style.ForeColor = Color.Blue;
            gridRow.Cells["actualAmount"].Style.BackColor = editableBackColor;
            gridRow.Cells["actualAmount"].ReadOnly = false;
            gridRow.Cells["actualDiscountRate"].Style.ForeColor = Color.Blue;
            gridRow.Cells["actualDiscountRate"].Style.BackColor = editableBackColor;
            gridRow.Cells["actualDiscountRate"].ReadOnly = false;
            gridRow.Cells["actualDiscountAmount"].Style.ForeColor = Color.Blue;
            gridRow.Cells["actualDiscountAmount"].Style.BackColor = editableBackColor;
            gridRow.Cells["actualDiscountAmount"].ReadOnly = false;
            gridRow.Cells["actualVatRate"].Style.ForeColor = Color.Blue;
            gridRow.Cells["actualVatRate"].Style.BackColor = editableBackColor;
            gridRow.Cells["actualVatRate"].ReadOnly = false;
            gridRow.Cells["actualNetAmountIncVat"].Style.ForeColor = Color.Blue;
            gridRow.Cells["actualNetAmountIncVat"].Style.BackColor = editableBackColor;
            gridRow.Cells["actualNetAmountIncVat"].ReadOnly = false;
          }
          // The discount-mode cell must hold a value, since ToString is called on it directly. Any
          // mode other than R or A returns here after all the other styling is done, so only the
          // highlight is skipped.
          string discountMode = gridRow.Cells["actualDiscountMode"].Value.ToString();
          if (!(discountMode == "R"))
          {
            if (!(discountMode == "A"))
              return;
            // Mode A marks the discount amount cell in bold orange with a tooltip saying the
            // line's discount was set as an amount.
            gridRow.Cells["actualDiscountAmount"].Style.Font = new Font(this.RCP_dgvCellFont, FontStyle.Bold);
            gridRow.Cells["actualDiscountAmount"].Style.ForeColor = Color.Orange;
            gridRow.Cells["actualDiscountAmount"].ToolTipText = "รายการนี้มีการกำหนดส่วนลดเป็นจำนวนเงิน";
          }
          else
          {
            // Mode R marks the discount rate cell in the same way, with a tooltip saying the
            // discount was set as a percentage.
            gridRow.Cells["actualDiscountRate"].Style.Font = new Font(this.RCP_dgvCellFont, FontStyle.Bold);
            gridRow.Cells["actualDiscountRate"].Style.ForeColor = Color.Orange;
            gridRow.Cells["actualDiscountRate"].ToolTipText = "รายการนี้มีการกำหนดส่วนลดเป็นเปอร์เซนต์";
          }
        }

        /// <summary>
        /// Looks up the row by index and passes a local copy of the reference, because C# cannot
        /// pass an indexer result such as Rows[rowIndex] by ref.
        /// </summary>
        private void RCP_set_rowFormat_dgvPODetail(int rowIndex, string rowStatus)
        {
          DataGridViewRow gridRow = this.RCP_dgvPODetail.Rows[rowIndex];
          this.RCP_set_rowFormat_dgvPODetail(ref gridRow, rowStatus);
        }
    }
}
