/*
 * Lets the user pick whose stock an end-of-day on-hand report covers: the shop's own goods through
 * a check box, and vendors through a grid with a tick column. On Shown the grid columns are built,
 * every vendor is loaded and ticked, and the date is set to today. Each change to a tick or to the
 * shop box re-tests whether Show Report may be enabled. Show Report passes the ticked vendor ids,
 * the shop flag, whether every vendor is ticked, and the end date to a new ReportView for
 * ProgramItemId.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Parameter screen of the on-hand reports by owner: the shop's own stock and the stock that
    /// vendors own (consignment), picked from the vendor list, at the end of a day.
    /// </summary>
    public class RUI_EndOfDate_OwnerList : RUI_BASE
    {
        private IContainer components = null;

        private Button btClose;
        private Button btShowReport;
        private DataGridView dgvCheckList;
        private Label lbListTitle;
        private GroupBox groupBox1;
        private Label label2;
        private CheckBox cbxAtToday;
        private DateTimePicker dtpAtEndOfDate;
        private CheckBox cbxShopItems;
        private Button btSelectNone;
        private Button btSelectAll;

        public RUI_EndOfDate_OwnerList()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void RUI_EndOfDate_OwnerList_Shown(object sender, EventArgs e)
        {
            // The order matters: the columns must exist before rows are added, and the rows must
            // exist before set_checks ticks them and re-tests the button.
            set_dgv_checklist_owners();
            reload_dgv_checklist_owners();
            set_checks(true);

            // The box starts unchecked, so checking it here fires CheckedChanged and disables the
            // date picker; MaxDate stops a future day from being picked.
            cbxAtToday.Checked = true;
            dtpAtEndOfDate.MaxDate = DateTime.Today;
            btShowReport.Focus();
        }

        private void set_dgv_checklist_owners()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.RemoveAllColumns(ref dgvCheckList);
            dgvHelper.SetDefaultPropertiesType1(ref dgvCheckList);

            // The column names "selected", "id" and "desc" are the keys the other methods use to
            // read and write cells.
            DataGridViewCheckBoxColumn selectedColumn = dgvHelper.CreateDgvCheckBoxColumn("selected", "", "");
            selectedColumn.FillWeight = 30f;
            selectedColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            selectedColumn.CellTemplate = new DataGridViewCheckBoxCell();

            DataGridViewTextBoxColumn vendorIdColumn = dgvHelper.CreateDgvTextBoxColumn("id", "รหัสผู้ขาย", "");
            vendorIdColumn.ReadOnly = true;
            vendorIdColumn.FillWeight = 90f;

            DataGridViewTextBoxColumn vendorDescColumn = dgvHelper.CreateDgvTextBoxColumn("desc", "ชื่อผู้ขาย", "");
            vendorDescColumn.ReadOnly = true;
            vendorDescColumn.FillWeight = 180f;

            dgvCheckList.Columns.Add(selectedColumn);
            dgvCheckList.Columns.Add(vendorIdColumn);
            dgvCheckList.Columns.Add(vendorDescColumn);
        }

        private void reload_dgv_checklist_owners()
        {
            dgvCheckList.Rows.Clear();

            DTO_Vendor dtoV = new DTO_Vendor();
            dtoV.Connection = NewDbConnection();
            dtoV.dbOpen();

            DataTable dt = dtoV.GetDataTable(new string[] { "vendor_id" }, "", new string[] { "vendor_id" });
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows.Add() returns the index of the new row, which is used to fill its cells.
                int r = dgvCheckList.Rows.Add();
                dgvCheckList["id", r].Value = dt.Rows[i]["vendor_id"].ToString();
                // The name is looked up per vendor through GetProperName, so there is one extra
                // query per row while the connection is open.
                dgvCheckList["desc", r].Value = dtoV.GetProperName(dt.Rows[i]["vendor_id"].ToString());
            }

            dtoV.dbClose();
        }

        private void set_checks(bool isChecked)
        {
            for (int r = 0; r < dgvCheckList.Rows.Count; r++)
            {
                dgvCheckList.Rows[r].Cells["selected"].Value = isChecked;
            }
            test_show_report_button();
        }

        private string[] make_selected_items_array()
        {
            // The array grows by one for each ticked row. With rows 0 and 2 of 3 ticked, it grows
            // from length 0 to 1 to 2 and gives {id0, id2}. Convert.ToBoolean reads a cell that
            // was never set (null) as false.
            string[] selectedItems = new string[0];
            for (int r = 0; r < dgvCheckList.Rows.Count; r++)
            {
                if (Convert.ToBoolean(dgvCheckList["selected", r].Value))
                {
                    int newItemIndex = selectedItems.Length;
                    Array.Resize(ref selectedItems, newItemIndex + 1);
                    selectedItems[newItemIndex] = dgvCheckList["id", r].Value.ToString();
                }
            }
            return selectedItems;
        }

        /// <summary>
        /// The report needs at least one owner: the shop or a vendor.
        /// </summary>
        private void test_show_report_button()
        {
            // For example, with the shop box cleared and no vendor ticked, the button is disabled.
            btShowReport.Enabled = cbxShopItems.Checked || make_selected_items_array().Length > 0;
        }

        private void cbxAtToday_CheckedChanged(object sender, EventArgs e)
        {
            dtpAtEndOfDate.Enabled = !cbxAtToday.Checked;
        }

        private void cbxShopItems_CheckedChanged(object sender, EventArgs e)
        {
            test_show_report_button();
        }

        private void dgvCheckList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A check box edit stays pending until the cell leaves edit mode; committing on click
            // makes CellValueChanged fire at once, so the button follows each tick.
            dgvCheckList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvCheckList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, and it is skipped.
            if (e.RowIndex >= 0 && dgvCheckList.Columns[e.ColumnIndex].Name == "selected") test_show_report_button();
        }

        private void btSelectAll_Click(object sender, EventArgs e)
        {
            set_checks(true);
        }

        private void btSelectNone_Click(object sender, EventArgs e)
        {
            set_checks(false);
        }

        private void btShowReport_Click(object sender, EventArgs e)
        {
            ReportView frm = new ReportView(ProgramItemId);
            string[] selectedIds = make_selected_items_array();
            frm.SelectedIds = selectedIds;
            frm.IsSelectedShopItems = cbxShopItems.Checked;
            // This is true when every vendor row is ticked, and also when the vendor list is empty
            // (0 == 0).
            frm.IsSelectedAllOwners = selectedIds.Length == dgvCheckList.Rows.Count;
            // When "today" is checked, the picker is ignored; otherwise only the date part of the
            // picked value is used.
            frm.AtEndOfDate = cbxAtToday.Checked ? DateTime.Today.Date : dtpAtEndOfDate.Value.Date;
            // Show is modeless, so this screen stays open and can open further reports.
            frm.Show();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Both the show and close buttons share this size and the x position 473; only their top
        /// differs.
        /// </summary>
        private Button new_button(string name, string text, Image image, int top, EventHandler click)
        {
            Button bt = new Button();
            bt.Image = image;
            bt.ImageAlign = ContentAlignment.MiddleRight;
            bt.Location = new Point(473, top);
            bt.Name = name;
            bt.Size = new Size(131, 38);
            bt.Text = text;
            bt.TextAlign = ContentAlignment.MiddleLeft;
            bt.TextImageRelation = TextImageRelation.ImageBeforeText;
            bt.UseVisualStyleBackColor = true;
            bt.Click += click;
            return bt;
        }

        /// <summary>
        /// The select-all and select-none buttons sit on the same row at y 445 under the grid.
        /// </summary>
        private Button new_select_button(string name, string text, int left, EventHandler click)
        {
            Button bt = new Button();
            bt.BackColor = Color.Orchid;
            bt.FlatAppearance.BorderColor = Color.RosyBrown;
            bt.FlatStyle = FlatStyle.Flat;
            bt.ForeColor = Color.FloralWhite;
            bt.Location = new Point(left, 445);
            bt.Name = name;
            bt.Size = new Size(110, 26);
            bt.Text = text;
            bt.UseVisualStyleBackColor = false;
            bt.Click += click;
            return bt;
        }

        private void InitializeComponent()
        {
            Font regular = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            Font bold = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.btShowReport = new_button("btShowReport", "แสดงรายงาน", global::BradeLix.Properties.Resources.ico_report, 382, new EventHandler(this.btShowReport_Click));
            this.btShowReport.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.btShowReport.ForeColor = Color.DarkRed;
            this.btClose = new_button("btClose", "ปิดหน้าต่าง", global::BradeLix.Properties.Resources.pic_bt_delete, 433, new EventHandler(this.btClose_Click));
            this.btSelectAll = new_select_button("btSelectAll", "เลือกทั้งหมด", 21, new EventHandler(this.btSelectAll_Click));
            this.btSelectNone = new_select_button("btSelectNone", "ไม่เลือกทั้งหมด", 137, new EventHandler(this.btSelectNone_Click));
            this.dgvCheckList = new DataGridView();
            this.lbListTitle = new Label();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.cbxAtToday = new CheckBox();
            this.dtpAtEndOfDate = new DateTimePicker();
            this.cbxShopItems = new CheckBox();
            ((ISupportInitialize)(this.dgvCheckList)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvCheckList
            // 
            this.dgvCheckList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckList.Location = new Point(21, 38);
            this.dgvCheckList.Name = "dgvCheckList";
            this.dgvCheckList.RowTemplate.Height = 24;
            this.dgvCheckList.Size = new Size(321, 397);
            this.dgvCheckList.TabIndex = 1;
            this.dgvCheckList.CellValueChanged += new DataGridViewCellEventHandler(this.dgvCheckList_CellValueChanged);
            this.dgvCheckList.CellContentClick += new DataGridViewCellEventHandler(this.dgvCheckList_CellContentClick);
            // 
            // lbListTitle
            // 
            this.lbListTitle.AutoSize = true;
            this.lbListTitle.BackColor = Color.Transparent;
            this.lbListTitle.Font = bold;
            this.lbListTitle.ForeColor = Color.Peru;
            this.lbListTitle.Location = new Point(18, 18);
            this.lbListTitle.Name = "lbListTitle";
            this.lbListTitle.Text = "เลือกผู้ขายที่เป็นเจ้าของสินค้าที่ต้องการแสดงในรายงาน";
            // 
            // cbxShopItems
            // 
            this.cbxShopItems.AutoSize = true;
            this.cbxShopItems.BackColor = Color.Transparent;
            this.cbxShopItems.Checked = true;
            this.cbxShopItems.Font = bold;
            this.cbxShopItems.ForeColor = Color.DarkRed;
            this.cbxShopItems.Location = new Point(362, 180);
            this.cbxShopItems.Name = "cbxShopItems";
            this.cbxShopItems.Text = "รวมสินค้าของร้าน";
            this.cbxShopItems.UseVisualStyleBackColor = false;
            this.cbxShopItems.CheckedChanged += new EventHandler(this.cbxShopItems_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.LightSteelBlue;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbxAtToday);
            this.groupBox1.Controls.Add(this.dtpAtEndOfDate);
            this.groupBox1.Font = bold;
            this.groupBox1.ForeColor = Color.DarkGreen;
            this.groupBox1.Location = new Point(362, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(242, 128);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "วันที่รายงาน";
            this.label2.AutoSize = true;
            this.label2.Font = regular;
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(27, 67);
            this.label2.Name = "label2";
            this.label2.Text = "หรือ.. ย้อนหลังไป ณ สิ้นสุดวันที่ ...";
            this.cbxAtToday.AutoSize = true;
            this.cbxAtToday.Font = regular;
            this.cbxAtToday.ForeColor = Color.MediumBlue;
            this.cbxAtToday.Location = new Point(20, 29);
            this.cbxAtToday.Name = "cbxAtToday";
            this.cbxAtToday.Text = "ณ เวลาปัจจุบัน";
            this.cbxAtToday.UseVisualStyleBackColor = true;
            this.cbxAtToday.CheckedChanged += new EventHandler(this.cbxAtToday_CheckedChanged);
            this.dtpAtEndOfDate.Font = regular;
            this.dtpAtEndOfDate.Location = new Point(20, 89);
            this.dtpAtEndOfDate.Name = "dtpAtEndOfDate";
            this.dtpAtEndOfDate.Size = new Size(190, 23);
            // 
            // RUI_EndOfDate_OwnerList
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(626, 483);
            this.Controls.Add(this.btSelectNone);
            this.Controls.Add(this.btSelectAll);
            this.Controls.Add(this.cbxShopItems);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbListTitle);
            this.Controls.Add(this.dgvCheckList);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.Font = regular;
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "RUI_EndOfDate_OwnerList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.RUI_EndOfDate_OwnerList_Shown);
            ((ISupportInitialize)(this.dgvCheckList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
