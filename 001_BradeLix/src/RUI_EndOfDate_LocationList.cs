/*
 * A Windows Forms dialog lets the user pick storage locations from a checkbox grid and a report
 * date, then opens a report view with those choices. On Shown it reads the date range type for
 * ProgramItemId, builds the grid columns, loads the shop's locations and checks every row.
 * Clicking a checkbox commits the edit at once, so CellValueChanged can keep the show-report
 * button's enabled state in step with whether any row is checked. The report click passes the
 * checked ids, or an empty array when every row is checked, together with the chosen date.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace BradeLix
{
    public class RUI_EndOfDate_LocationList : RUI_BASE
    {
        private IContainer components = null;

        /// <summary>
        /// Starts as Daily and is replaced on Shown by the value read for ProgramItemId.
        /// </summary>
        private DateRangeType dateRangeType = DateRangeType.Daily;

        public RUI_EndOfDate_LocationList()
        {
            InitializeComponent();
        }

        private Button btClose;
        private Button btShowReport;
        private DataGridView dgvCheckList;
        private Label lbListTitle;
        private GroupBox groupBox1;
        private Label label2;
        private CheckBox cbxAtToday;
        private DateTimePicker dtpAtEndOfDate;
        private Button btSelectNone;
        private Button btSelectAll;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RUI_EndOfDate_LocationList));
            this.btClose = new Button();
            this.btShowReport = new Button();
            this.dgvCheckList = new DataGridView();
            this.lbListTitle = new Label();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.cbxAtToday = new CheckBox();
            this.dtpAtEndOfDate = new DateTimePicker();
            this.btSelectNone = new Button();
            this.btSelectAll = new Button();
            ((ISupportInitialize)(this.dgvCheckList)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = ContentAlignment.MiddleRight;
            this.btClose.Location = new Point(473, 433);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(131, 38);
            this.btClose.TabIndex = 6;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new EventHandler(this.btClose_Click);
            // 
            // btShowReport
            // 
            this.btShowReport.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.btShowReport.ForeColor = Color.DarkRed;
            this.btShowReport.Image = global::BradeLix.Properties.Resources.ico_report;
            this.btShowReport.ImageAlign = ContentAlignment.MiddleRight;
            this.btShowReport.Location = new Point(473, 382);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new Size(131, 38);
            this.btShowReport.TabIndex = 5;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new EventHandler(this.btShowReport_Click);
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
            this.lbListTitle.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbListTitle.ForeColor = Color.Peru;
            this.lbListTitle.Location = new Point(18, 18);
            this.lbListTitle.Name = "lbListTitle";
            this.lbListTitle.Size = new Size(217, 16);
            this.lbListTitle.TabIndex = 0;
            this.lbListTitle.Text = "เลือกที่เก็บที่ต้องการแสดงในรายงาน";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.LightSteelBlue;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbxAtToday);
            this.groupBox1.Controls.Add(this.dtpAtEndOfDate);
            this.groupBox1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.ForeColor = Color.DarkGreen;
            this.groupBox1.Location = new Point(362, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(242, 128);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "วันที่รายงาน";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(27, 67);
            this.label2.Name = "label2";
            this.label2.Size = new Size(193, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "หรือ.. ย้อนหลังไป ณ สิ้นสุดวันที่ ...";
            // 
            // cbxAtToday
            // 
            this.cbxAtToday.AutoSize = true;
            this.cbxAtToday.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.cbxAtToday.ForeColor = Color.MediumBlue;
            this.cbxAtToday.Location = new Point(20, 29);
            this.cbxAtToday.Name = "cbxAtToday";
            this.cbxAtToday.Size = new Size(104, 20);
            this.cbxAtToday.TabIndex = 0;
            this.cbxAtToday.Text = "ณ เวลาปัจจุบัน";
            this.cbxAtToday.UseVisualStyleBackColor = true;
            this.cbxAtToday.CheckedChanged += new EventHandler(this.cbxAtToday_CheckedChanged);
            // 
            // dtpAtEndOfDate
            // 
            this.dtpAtEndOfDate.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.dtpAtEndOfDate.Location = new Point(20, 89);
            this.dtpAtEndOfDate.Name = "dtpAtEndOfDate";
            this.dtpAtEndOfDate.Size = new Size(190, 23);
            this.dtpAtEndOfDate.TabIndex = 2;
            // 
            // btSelectNone
            // 
            this.btSelectNone.BackColor = Color.Orchid;
            this.btSelectNone.FlatAppearance.BorderColor = Color.RosyBrown;
            this.btSelectNone.FlatStyle = FlatStyle.Flat;
            this.btSelectNone.ForeColor = Color.FloralWhite;
            this.btSelectNone.Location = new Point(137, 445);
            this.btSelectNone.Name = "btSelectNone";
            this.btSelectNone.Size = new Size(110, 26);
            this.btSelectNone.TabIndex = 8;
            this.btSelectNone.Text = "ไม่เลือกทั้งหมด";
            this.btSelectNone.UseVisualStyleBackColor = false;
            this.btSelectNone.Click += new EventHandler(this.btSelectNone_Click);
            // 
            // btSelectAll
            // 
            this.btSelectAll.BackColor = Color.Orchid;
            this.btSelectAll.FlatAppearance.BorderColor = Color.RosyBrown;
            this.btSelectAll.FlatStyle = FlatStyle.Flat;
            this.btSelectAll.ForeColor = Color.FloralWhite;
            this.btSelectAll.Location = new Point(21, 445);
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.Size = new Size(110, 26);
            this.btSelectAll.TabIndex = 7;
            this.btSelectAll.Text = "เลือกทั้งหมด";
            this.btSelectAll.UseVisualStyleBackColor = false;
            this.btSelectAll.Click += new EventHandler(this.btSelectAll_Click);
            // 
            // RUI_EndOfDate_LocationList
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(626, 483);
            this.Controls.Add(this.btSelectNone);
            this.Controls.Add(this.btSelectAll);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbListTitle);
            this.Controls.Add(this.dgvCheckList);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RUI_EndOfDate_LocationList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.RUI_EndOfDate_LocationList_Shown);
            ((ISupportInitialize)(this.dgvCheckList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void RUI_EndOfDate_LocationList_Shown(object sender, EventArgs e)
        {
            DTO_Sys_ReportItem prog = new DTO_Sys_ReportItem();
            // The connection is opened just for this one lookup and closed straight after.
            prog.Connection = NewDbConnection();
            prog.dbOpen();
            dateRangeType = prog.GetDateRangeType(ProgramItemId);
            prog.dbClose();

            // Columns must exist before the reload, because the reload writes cells by the column
            // names "id" and "desc".
            set_dgv_checklist_locations();
            reload_dgv_checklist_locations();

            // Every loaded location starts out checked.
            for (int r = 0; r < dgvCheckList.Rows.Count; r++)
            {
                dgvCheckList["selected", r].Value = true;
            }
            // The button is only switched on here when there is at least one row to report on.
            if (dgvCheckList.Rows.Count > 0)
            {
                btShowReport.Enabled = true;
            }

            // The checkbox starts unchecked, so this raises CheckedChanged, which disables the
            // date picker.
            cbxAtToday.Checked = true;
            // Keeps the picker from offering any date after today.
            dtpAtEndOfDate.MaxDate = DateTime.Today;
            btShowReport.Focus();
        }

        private void set_dgv_checklist()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            // Removing columns first means a repeated call rebuilds the grid rather than adding a
            // second set of columns.
            dgvHelper.RemoveAllColumns(ref dgvCheckList);
            dgvHelper.SetDefaultPropertiesType1(ref dgvCheckList);

            // The names "selected", "id" and "desc" are the keys that every other method uses to
            // reach these cells.
            DataGridViewCheckBoxColumn dgvTableSelected = dgvHelper.CreateDgvCheckBoxColumn("selected", "", "");
            dgvTableSelected.FillWeight = 30f;
            dgvTableSelected.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvTableSelected.CellTemplate = new DataGridViewCheckBoxCell();

            DataGridViewTextBoxColumn dgvTableId = dgvHelper.CreateDgvTextBoxColumn("id", "", "");
            dgvTableId.ReadOnly = true;
            dgvTableId.FillWeight = 90f;

            DataGridViewTextBoxColumn dgvTableDesc = dgvHelper.CreateDgvTextBoxColumn("desc", "", "");
            dgvTableDesc.ReadOnly = true;
            dgvTableDesc.FillWeight = 180f;

            dgvCheckList.Columns.Add(dgvTableSelected);
            dgvCheckList.Columns.Add(dgvTableId);
            dgvCheckList.Columns.Add(dgvTableDesc);
        }

        private void set_dgv_checklist_locations()
        {
            set_dgv_checklist();

            // Indexes 1 and 2 depend on the order in which set_dgv_checklist adds its columns.
            dgvCheckList.Columns[1].HeaderText = "รหัส";
            dgvCheckList.Columns[2].HeaderText = "ชื่อที่เก็บ";
        }

        private void reload_dgv_checklist_locations()
        {
            dgvCheckList.Rows.Clear();

            DTO_Location dto = new DTO_Location();
            dto.Connection = NewDbConnection();
            dto.dbOpen();

            string[] selectCols = { "loc_id", "loc_name" };
            // The shop id is wrapped in quotes with any single quote doubled, so A'1 becomes
            // 'A''1'. Concatenating with "" turns a null into an empty string. Suppressed
            // locations are left out.
            string whereStr = "shop_id='" + (APP_Config.ShopId + "").Replace("'", "''") + "' AND NOT is_suppress";
            string[] orderBy = { "loc_id" };
            DataTable dt = dto.GetDataTable(selectCols, whereStr, orderBy);

            // An empty result leaves the grid with no rows.
            if (dt.Rows.Count > 0)
            {
                int r = -1;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    r = dgvCheckList.Rows.Add();
                    dgvCheckList["id", r].Value = dt.Rows[i]["loc_id"].ToString();
                    dgvCheckList["desc", r].Value = dt.Rows[i]["loc_name"].ToString();
                }
            }

            dto.dbClose();
        }

        private void check_all()
        {
            for (int r = 0; r < dgvCheckList.Rows.Count; r++)
            {
                dgvCheckList.Rows[r].Cells["selected"].Value = true;
            }
        }

        private void check_none()
        {
            for (int r = 0; r < dgvCheckList.Rows.Count; r++)
            {
                dgvCheckList.Rows[r].Cells["selected"].Value = false;
            }
        }

        /// <summary>
        /// Stops at the first checked row. Convert.ToBoolean reads a cell that was never set (null)
        /// as false.
        /// </summary>
        private void test_show_report_button()
        {
            bool isAnySelected = false;

            for (int r = 0; r < dgvCheckList.Rows.Count; r++)
            {
                if (Convert.ToBoolean(dgvCheckList.Rows[r].Cells["selected"].Value))
                {
                    isAnySelected = true;
                    break;
                }
            }

            btShowReport.Enabled = isAnySelected;
        }

        /// <summary>
        /// The array grows by one for each checked row. With five rows and rows 1 and 3 checked, it
        /// holds those two ids. With all five checked it comes back empty, and a grid with no rows
        /// also gives an empty array.
        /// </summary>
        private string[] make_selected_items_array()
        {
            string[] selectedItems = new string[0];

            for (int r = 0; r < dgvCheckList.Rows.Count; r++)
            {
                if (Convert.ToBoolean(dgvCheckList["selected", r].Value))
                {
                    int s = selectedItems.Length;
                    Array.Resize(ref selectedItems, s + 1);
                    selectedItems[s] = dgvCheckList["id", r].Value.ToString();
                }
            }

            // Return an empty array if all are selected
            if (selectedItems.Length == dgvCheckList.Rows.Count)
            {
                return new string[0];
            }
            else
            {
                return selectedItems;
            }
        }

        private void cbxAtToday_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxAtToday.Checked)
            {
                dtpAtEndOfDate.Enabled = false;
            }
            else
            {
                dtpAtEndOfDate.Enabled = true;
            }
        }

        private void dgvCheckList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // After click on a checkbox, commit the edit so the value change is raised at once
            dgvCheckList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// When any checkbox -- or cell value -- becomes changed 
        /// </summary>
        private void dgvCheckList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only changes to the checkbox column affect the button; edits to other columns are
            // ignored.
            string strColName = dgvCheckList.Columns[e.ColumnIndex].Name;

            if (strColName == "selected")
            {
                // Checking a box enables the button at once. Unchecking one needs a full rescan,
                // because other rows may still be checked.
                bool isSelected = (bool)dgvCheckList[e.ColumnIndex, e.RowIndex].FormattedValue;

                if (isSelected)
                {
                    btShowReport.Enabled = true;
                }
                else
                {
                    test_show_report_button();
                }
            }
        }

        private void btSelectAll_Click(object sender, EventArgs e)
        {
            for (int r = 0; r < dgvCheckList.Rows.Count; r++)
            {
                dgvCheckList.Rows[r].Cells["selected"].Value = true;
            }
            // Skipped on an empty grid, so the button is not enabled with nothing to select.
            if (dgvCheckList.Rows.Count > 0)
            {
                btShowReport.Enabled = true;
            }
        }

        private void btSelectNone_Click(object sender, EventArgs e)
        {
            for (int r = 0; r < dgvCheckList.Rows.Count; r++)
            {
                dgvCheckList.Rows[r].Cells["selected"].Value = false;
            }
            // With every box cleared there is nothing to report, so the button is disabled without
            // a scan.
            btShowReport.Enabled = false;
        }

        private void btShowReport_Click(object sender, EventArgs e)
        {
            ReportView frm = new ReportView(ProgramItemId);

            frm.SelectedIds = make_selected_items_array();
            // .Date drops the time part. The checkbox chooses today, and otherwise the picker's
            // day is used.
            frm.AtEndOfDate = cbxAtToday.Checked ? DateTime.Today.Date : dtpAtEndOfDate.Value.Date;

            frm.Show();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
