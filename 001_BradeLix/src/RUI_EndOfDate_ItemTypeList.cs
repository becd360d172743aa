/*
 * Windows Forms report launcher that lists item types read from the database as a checkable grid,
 * with a choice between the current time and a past end-of-day date. On Shown it reads the date
 * range type for the program item, builds the three grid columns, loads the rows and checks them
 * all. Grid edits and the select-all and select-none buttons enable or disable the Show Report
 * button by whether any row is checked. Show Report passes the checked ids and the chosen date to
 * a new ReportView, which opens without blocking this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace BradeLix
{
    public class RUI_EndOfDate_ItemTypeList : BradeLix.RUI_BASE
    {
        private IContainer components = null;

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Releases the designer container's components only when called from Dispose(), not from
        /// the finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout creates and places the controls and attaches the click, cell and Shown
        /// handlers; BeginInit and SuspendLayout hold off layout until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RUI_EndOfDate_ItemTypeList));
            this.btClose = new System.Windows.Forms.Button();
            this.btShowReport = new System.Windows.Forms.Button();
            this.dgvCheckList = new System.Windows.Forms.DataGridView();
            this.lbListTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxAtToday = new System.Windows.Forms.CheckBox();
            this.dtpAtEndOfDate = new System.Windows.Forms.DateTimePicker();
            this.btSelectNone = new System.Windows.Forms.Button();
            this.btSelectAll = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            
            // btClose
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(473, 433);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(131, 38);
            this.btClose.TabIndex = 6;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            
            // btShowReport
            this.btShowReport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btShowReport.ForeColor = System.Drawing.Color.DarkRed;
            this.btShowReport.Image = global::BradeLix.Properties.Resources.ico_report;
            this.btShowReport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btShowReport.Location = new System.Drawing.Point(473, 382);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new System.Drawing.Size(131, 38);
            this.btShowReport.TabIndex = 5;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new System.EventHandler(this.btShowReport_Click);
            
            // dgvCheckList
            this.dgvCheckList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckList.Location = new System.Drawing.Point(21, 38);
            this.dgvCheckList.Name = "dgvCheckList";
            this.dgvCheckList.RowTemplate.Height = 24;
            this.dgvCheckList.Size = new System.Drawing.Size(321, 397);
            this.dgvCheckList.TabIndex = 1;
            this.dgvCheckList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCheckList_CellValueChanged);
            this.dgvCheckList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCheckList_CellContentClick);
            
            // lbListTitle
            this.lbListTitle.AutoSize = true;
            this.lbListTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbListTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbListTitle.ForeColor = System.Drawing.Color.Peru;
            this.lbListTitle.Location = new System.Drawing.Point(18, 18);
            this.lbListTitle.Name = "lbListTitle";
            this.lbListTitle.Size = new System.Drawing.Size(253, 16);
            this.lbListTitle.TabIndex = 0;
            this.lbListTitle.Text = "เลือกหมวดสินค้าที่ต้องการแสดงในรายงาน";
            
            // groupBox1
            this.groupBox1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbxAtToday);
            this.groupBox1.Controls.Add(this.dtpAtEndOfDate);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.ForeColor = System.Drawing.Color.DarkGreen;
            this.groupBox1.Location = new System.Drawing.Point(362, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(242, 128);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "วันที่รายงาน";
            
            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(27, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(193, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "หรือ.. ย้อนหลังไป ณ สิ้นสุดวันที่ ...";
            
            // cbxAtToday
            this.cbxAtToday.AutoSize = true;
            this.cbxAtToday.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbxAtToday.ForeColor = System.Drawing.Color.MediumBlue;
            this.cbxAtToday.Location = new System.Drawing.Point(20, 29);
            this.cbxAtToday.Name = "cbxAtToday";
            this.cbxAtToday.Size = new System.Drawing.Size(104, 20);
            this.cbxAtToday.TabIndex = 0;
            this.cbxAtToday.Text = "ณ เวลาปัจจุบัน";
            this.cbxAtToday.UseVisualStyleBackColor = true;
            this.cbxAtToday.CheckedChanged += new System.EventHandler(this.cbxAtToday_CheckedChanged);
            
            // dtpAtEndOfDate
            this.dtpAtEndOfDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpAtEndOfDate.Location = new System.Drawing.Point(20, 89);
            this.dtpAtEndOfDate.Name = "dtpAtEndOfDate";
            this.dtpAtEndOfDate.Size = new System.Drawing.Size(190, 23);
            this.dtpAtEndOfDate.TabIndex = 2;
            
            // btSelectNone
            this.btSelectNone.BackColor = System.Drawing.Color.Orchid;
            this.btSelectNone.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectNone.ForeColor = System.Drawing.Color.FloralWhite;
            this.btSelectNone.Location = new System.Drawing.Point(137, 445);
            this.btSelectNone.Name = "btSelectNone";
            this.btSelectNone.Size = new System.Drawing.Size(110, 26);
            this.btSelectNone.TabIndex = 8;
            this.btSelectNone.Text = "ไม่เลือกทั้งหมด";
            this.btSelectNone.UseVisualStyleBackColor = false;
            this.btSelectNone.Click += new System.EventHandler(this.btSelectNone_Click);
            
            // btSelectAll
            this.btSelectAll.BackColor = System.Drawing.Color.Orchid;
            this.btSelectAll.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectAll.ForeColor = System.Drawing.Color.FloralWhite;
            this.btSelectAll.Location = new System.Drawing.Point(21, 445);
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.Size = new System.Drawing.Size(110, 26);
            this.btSelectAll.TabIndex = 7;
            this.btSelectAll.Text = "เลือกทั้งหมด";
            this.btSelectAll.UseVisualStyleBackColor = false;
            this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
            
            // RUI_EndOfDate_ItemTypeList
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(626, 483);
            this.Controls.Add(this.btSelectNone);
            this.Controls.Add(this.btSelectAll);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbListTitle);
            this.Controls.Add(this.dgvCheckList);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RUI_EndOfDate_ItemTypeList";
            this.Shown += new System.EventHandler(this.RUI_EndOfDate_ItemTypeList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Overwritten from the report settings when the form is shown; Daily holds only until
        /// then.
        /// </summary>
        private DateRangeType dateRangeType = DateRangeType.Daily;

        public RUI_EndOfDate_ItemTypeList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the columns must exist before rows are loaded, and rows must be
        /// loaded before they can be checked.
        /// </summary>
        private void RUI_EndOfDate_ItemTypeList_Shown(object sender, EventArgs e)
        {
            DTO_Sys_ReportItem dtoReport = new DTO_Sys_ReportItem();
            // The connection is opened just for this one lookup and closed right after.
            dtoReport.Connection = NewDbConnection();
            dtoReport.dbOpen();
            this.dateRangeType = dtoReport.GetDateRangeType(this.ProgramItemId);
            dtoReport.dbClose();

            set_dgv_checklist_itemtype();
            reload_dgv_checklist_itemtype();
            // Every loaded row starts checked, so by default the report covers all listed item
            // types.
            for (int rd = 0; rd < this.dgvCheckList.Rows.Count; rd++)
            {
                dgvCheckList["selected", rd].Value = true;
            }
            if (dgvCheckList.Rows.Count > 0)
            {
                btShowReport.Enabled = true;
            }
            // The checkbox starts unchecked, so setting it here raises CheckedChanged, which
            // disables the date picker.
            cbxAtToday.Checked = true;
            // Prevents an end-of-day date later than today from being picked.
            dtpAtEndOfDate.MaxDate = DateTime.Today;
            btShowReport.Focus();
        }

        /// <summary>
        /// Rebuilds the grid with three columns; other methods look cells up by the names selected,
        /// id and desc, so those names must stay in step.
        /// </summary>
        private void set_dgv_checklist()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.RemoveAllColumns(ref dgvCheckList);
            dgvHelper.SetDefaultPropertiesType1(ref dgvCheckList);
            // Fill weights 30, 90 and 180 give the three columns a 1:3:6 share of the width when
            // they are sized by fill.
            DataGridViewCheckBoxColumn ax = dgvHelper.CreateDgvCheckBoxColumn("selected", "", "");
            ax.FillWeight = 30;
            ax.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ax.CellTemplate = new DataGridViewCheckBoxCell();
            DataGridViewTextBoxColumn tx = dgvHelper.CreateDgvTextBoxColumn("id", "", "");
            tx.ReadOnly = true;
            tx.FillWeight = 90f;
            DataGridViewTextBoxColumn tx1 = dgvHelper.CreateDgvTextBoxColumn("desc", "", "");
            tx1.ReadOnly = true;
            tx1.FillWeight = 180f;

            // The add order fixes indexes 0, 1 and 2, which set_dgv_checklist_itemtype uses to set
            // the header texts.
            dgvCheckList.Columns.Add(ax);
            dgvCheckList.Columns.Add(tx);
            dgvCheckList.Columns.Add(tx1);
        }

        private void set_dgv_checklist_itemtype()
        {
            set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัส";
            dgvCheckList.Columns[2].HeaderText = "หมวดสินค้า";
        }

        private void reload_dgv_checklist_itemtype()
        {
            // Clearing first keeps a reload from appending duplicate rows.
            dgvCheckList.Rows.Clear();
            DTO_ItemType dtoItemType = new DTO_ItemType();
            dtoItemType.Connection = NewDbConnection();
            dtoItemType.dbOpen();

            // Two columns are requested with an empty where string and item_type_desc as the order
            // column.
            string[] strCols = { "item_type", "item_type_desc" };
            string strWhere = "";
            string[] strOdrs = { "item_type_desc" };
            DataTable dtItemType = dtoItemType.GetDataTable(strCols, strWhere, strOdrs);
            if (dtItemType.Rows.Count > 0)
            {
                int rowID = -1;
                for (int rd = 0; rd < dtItemType.Rows.Count; rd++)
                {
                    // Rows.Add returns the new row's index, which is used to address its id and
                    // desc cells; both values are stored as text.
                    rowID = dgvCheckList.Rows.Add();
                    dgvCheckList["id", rowID].Value = dtItemType.Rows[rd]["item_type"].ToString();
                    dgvCheckList["desc", rowID].Value = dtItemType.Rows[rd]["item_type_desc"].ToString();
                }
            }

            dtoItemType.dbClose();
        }

        /// <summary>
        /// Same loop as btSelectAll_Click, but it leaves the Show Report button unchanged.
        /// </summary>
        private void check_all()
        {
            for (int rd = 0; rd < dgvCheckList.Rows.Count; rd++)
            {
                dgvCheckList.Rows[rd].Cells["selected"].Value = true;
            }
        }

        private void check_none()
        {
            for (int rd = 0; rd < dgvCheckList.Rows.Count; rd++)
            {
                dgvCheckList.Rows[rd].Cells["selected"].Value = false;
            }
        }

        /// <summary>
        /// Stops at the first checked row; null or unset cells count as unchecked because
        /// Convert.ToBoolean(null) returns false.
        /// </summary>
        private void test_show_report_button()
        {
            bool btnEnabled = false;
            for (int rd = 0; rd < dgvCheckList.Rows.Count; rd++)
            {
                if (Convert.ToBoolean(dgvCheckList.Rows[rd].Cells["selected"].Value))
                {
                    btnEnabled = true;
                    break;
                }
            }
            if (btnEnabled)
                btShowReport.Enabled = true;
            else
                btShowReport.Enabled = false;
        }

        /// <summary>
        /// Collects the ids of checked rows, growing the array by one slot per match. When every
        /// row is checked it returns an empty array instead: 5 rows with 2 checked give 2 ids,
        /// while 5 of 5 checked give none. A grid with no rows also gives an empty array.
        /// </summary>
        private string[] make_selected_items_array()
        {
            string[] itemIds = new string[0];
            for (int rd = 0; rd < dgvCheckList.Rows.Count; rd++)
            {
                if (Convert.ToBoolean(dgvCheckList["selected", rd].Value))
                {
                    int len = itemIds.Length;
                    Array.Resize(ref itemIds, len + 1);
                    itemIds[len] = dgvCheckList["id", rd].Value.ToString();
                }
            }
            if (itemIds.Length == dgvCheckList.Rows.Count)
                return new string[0];
            else
                return itemIds;
        }

        /// <summary>
        /// Today mode disables the picker, so only one date source is active at a time.
        /// </summary>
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

        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored. Committing at once makes a checkbox
        /// toggle raise CellValueChanged immediately rather than when the cell loses focus.
        /// </summary>
        private void dgvCheckList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            dgvCheckList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvCheckList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvCheckList.Columns[e.ColumnIndex].Name == "selected")
            {
                // FormattedValue gives the checkbox state as a bool. Checking a row can only
                // enable the button, but unchecking needs a full rescan because other rows may
                // still be checked.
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

        /// <summary>
        /// Unlike check_all, this also enables Show Report, but only when there is at least one
        /// row.
        /// </summary>
        private void btSelectAll_Click(object sender, EventArgs e)
        {
            for (int rd = 0; rd < dgvCheckList.Rows.Count; rd++)
            {
                dgvCheckList.Rows[rd].Cells["selected"].Value = true;
            }
            if (dgvCheckList.Rows.Count > 0)
            {
                btShowReport.Enabled = true;
            }
        }

        /// <summary>
        /// Show Report is disabled outright, because no row is left checked.
        /// </summary>
        private void btSelectNone_Click(object sender, EventArgs e)
        {
            for (int rd = 0; rd < dgvCheckList.Rows.Count; rd++)
            {
                dgvCheckList.Rows[rd].Cells["selected"].Value = false;
            }
            btShowReport.Enabled = false;
        }

        private void btShowReport_Click(object sender, EventArgs e)
        {
            ReportView rptView = new ReportView(this.ProgramItemId);
            rptView.SelectedIds = make_selected_items_array();
            // .Date drops the time of day, so both branches pass midnight of the chosen day.
            rptView.AtEndOfDate = cbxAtToday.Checked ? DateTime.Today.Date : dtpAtEndOfDate.Value.Date;
            rptView.Show();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
