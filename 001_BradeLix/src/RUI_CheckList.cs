/*
 * Lets the user tick which customers, vendors, users or generic names a report should cover, then
 * opens that report. When the form is first shown, it asks the database which kind of list
 * ProgramItemId needs, builds the grid columns for that kind, loads the rows and ticks them all.
 * Ticking a row enables the show report button, while unticking the last ticked row or pressing
 * select none disables it. Pressing show report opens a ReportView for the same ProgramItemId,
 * passing the ids of the ticked rows.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BradeLix
{
    public class RUI_CheckList : RUI_BASE
    {
        private Button btClose;
        private Button btShowReport;
        private DataGridView dgvCheckList;
        private Label lbListTitle;
        private Button btSelectAll;
        private Button btSelectNone;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: creates the grid, the title label and four buttons, and wires their
        /// Click handlers, the grid's cell events and the form's Shown event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RUI_CheckList));
            this.btClose = new System.Windows.Forms.Button();
            this.btShowReport = new System.Windows.Forms.Button();
            this.dgvCheckList = new System.Windows.Forms.DataGridView();
            this.lbListTitle = new System.Windows.Forms.Label();
            this.btSelectAll = new System.Windows.Forms.Button();
            this.btSelectNone = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(275, 403);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(131, 38);
            this.btClose.TabIndex = 7;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btShowReport
            // 
            this.btShowReport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btShowReport.ForeColor = System.Drawing.Color.DarkRed;
            this.btShowReport.Image = global::BradeLix.Properties.Resources.ico_report;
            this.btShowReport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btShowReport.Location = new System.Drawing.Point(412, 403);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new System.Drawing.Size(131, 38);
            this.btShowReport.TabIndex = 6;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new System.EventHandler(this.btShowReport_Click);
            // 
            // dgvCheckList
            // 
            this.dgvCheckList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckList.Location = new System.Drawing.Point(18, 38);
            this.dgvCheckList.Name = "dgvCheckList";
            this.dgvCheckList.RowTemplate.Height = 24;
            this.dgvCheckList.Size = new System.Drawing.Size(525, 351);
            this.dgvCheckList.TabIndex = 1;
            this.dgvCheckList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCheckList_CellValueChanged);
            this.dgvCheckList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCheckList_CellContentClick);
            // 
            // lbListTitle
            // 
            this.lbListTitle.AutoSize = true;
            this.lbListTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbListTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbListTitle.ForeColor = System.Drawing.Color.Peru;
            this.lbListTitle.Location = new System.Drawing.Point(15, 18);
            this.lbListTitle.Name = "lbListTitle";
            this.lbListTitle.Size = new System.Drawing.Size(28, 14);
            this.lbListTitle.TabIndex = 0;
            this.lbListTitle.Text = "xxx";
            // 
            // btSelectAll
            // 
            this.btSelectAll.BackColor = System.Drawing.Color.Orchid;
            this.btSelectAll.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectAll.ForeColor = System.Drawing.Color.FloralWhite;
            this.btSelectAll.Location = new System.Drawing.Point(18, 409);
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.Size = new System.Drawing.Size(110, 26);
            this.btSelectAll.TabIndex = 2;
            this.btSelectAll.Text = "เลือกทั้งหมด";
            this.btSelectAll.UseVisualStyleBackColor = false;
            this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
            // 
            // btSelectNone
            // 
            this.btSelectNone.BackColor = System.Drawing.Color.Orchid;
            this.btSelectNone.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectNone.ForeColor = System.Drawing.Color.FloralWhite;
            this.btSelectNone.Location = new System.Drawing.Point(134, 409);
            this.btSelectNone.Name = "btSelectNone";
            this.btSelectNone.Size = new System.Drawing.Size(110, 26);
            this.btSelectNone.TabIndex = 3;
            this.btSelectNone.Text = "ไม่เลือกทั้งหมด";
            this.btSelectNone.UseVisualStyleBackColor = false;
            this.btSelectNone.Click += new System.EventHandler(this.btSelectNone_Click);
            // 
            // RUI_CheckList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(562, 454);
            this.Controls.Add(this.btSelectNone);
            this.Controls.Add(this.btSelectAll);
            this.Controls.Add(this.lbListTitle);
            this.Controls.Add(this.dgvCheckList);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RUI_CheckList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.RUI_CheckList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();


        }

        private System.ComponentModel.IContainer components = null;

    #region Form's lifetime control

        public RUI_CheckList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The constructor takes no id, so the list type lookup waits until Shown, by which time
        /// ProgramItemId can have been assigned.
        /// </summary>
        private void RUI_CheckList_Shown(object sender, EventArgs e)
        {
            DTO_Sys_ReportItem DTO = new DTO_Sys_ReportItem();
            DTO.Connection = NewDbConnection();
            DTO.dbOpen();
            CheckListType ckeckListType = DTO.GetCheckListType(ProgramItemId);
            DTO.dbClose();

            // An unrecognised list type falls through to default, which builds no columns and
            // loads no rows, so the grid stays empty.
            switch (ckeckListType)
            {
                case CheckListType.Customer:
                    lbListTitle.Text = "เลือกลูกค้าที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_customers();
                    reload_dgv_checklist_customers();
                    break;
                case CheckListType.Vendor:
                    lbListTitle.Text = "เลือกผู้ขายที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_vendors();
                    reload_dgv_checklist_vendors();
                    break;
                case CheckListType.User:
                    lbListTitle.Text = "เลือกผู้ใช้ที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_users();
                    reload_dgv_checklist_users();
                    break;
                case CheckListType.GenericName:
                    lbListTitle.Text = "เลือกชื่อสามัญทางยาที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_genericenames();
                    reload_dgv_checklist_genericnames();
                    break;
                default:
                    break;
            }

            for (int idx = 0; idx < dgvCheckList.Rows.Count; idx++)
            {
                dgvCheckList["selected", idx].Value = true;
            }

            // With no rows the button's enabled state is left as it was.
            if (dgvCheckList.Rows.Count > 0)
            {
                btShowReport.Enabled = true;
            }

            btShowReport.Focus();
        }
    #endregion

        /// <summary>
        /// Every list kind shares these three columns. Other methods find cells by the names
        /// selected, id and desc, and set headers by index 1 and 2, so names and order must stay as
        /// they are. In Fill mode the weights 30, 90 and 180 split the width 1:3:6.
        /// </summary>
        private void set_dgv_checklist()
        {
            var U = new UTIL_DataGridViewHelper();
            U.RemoveAllColumns(ref dgvCheckList);
            U.SetDefaultPropertiesType1(ref dgvCheckList);

            DataGridViewCheckBoxColumn selectedColumn = U.CreateDgvCheckBoxColumn("selected", "", "");
            selectedColumn.FillWeight = 30;
            selectedColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            selectedColumn.CellTemplate = new DataGridViewCheckBoxCell();

            DataGridViewTextBoxColumn idColumn = U.CreateDgvTextBoxColumn("id", "", "");
            idColumn.ReadOnly = true;
            idColumn.FillWeight = 90;

            DataGridViewTextBoxColumn descColumn = U.CreateDgvTextBoxColumn("desc", "", "");
            descColumn.ReadOnly = true;
            descColumn.FillWeight = 180;

            dgvCheckList.Columns.Add(selectedColumn);
            dgvCheckList.Columns.Add(idColumn);
            dgvCheckList.Columns.Add(descColumn);
        }

        private void set_dgv_checklist_customers()
        {
            set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัสลูกค้า";
            dgvCheckList.Columns[2].HeaderText = "ชื่อลูกค้า";
        }

        private void reload_dgv_checklist_customers()
        {
            // Rows are cleared first so a reload replaces the list instead of appending to it.
            dgvCheckList.Rows.Clear();

            var Customer = new DTO_Customer();
            Customer.Connection = NewDbConnection();
            Customer.dbOpen();

            var attribToRetrieve = new string[] { "customer_id" };
            var attribToSort = new string[] { "customer_id" };
            var customersTable = Customer.GetDataTable(attribToRetrieve, "", attribToSort);

            if (customersTable.Rows.Count > 0)
            {
                int newRow = -1;
                for (int idx = 0; idx < customersTable.Rows.Count; idx++)
                {
                    newRow = dgvCheckList.Rows.Add();
                    dgvCheckList["id", newRow].Value = customersTable.Rows[idx]["customer_id"].ToString();
                    // The description comes from GetProperName, called per row while the
                    // connection is still open, so dbClose must stay after the loop.
                    dgvCheckList["desc", newRow].Value = Customer.GetProperName(customersTable.Rows[idx]["customer_id"].ToString());
                }
            }
            Customer.dbClose();
        }

        private void set_dgv_checklist_vendors()
        {
            set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัสผู้ขาย";
            dgvCheckList.Columns[2].HeaderText = "ชื่อผู้ขาย";
        }

        /// <summary>
        /// Same pattern as the customer list, keyed and sorted by vendor_id.
        /// </summary>
        private void reload_dgv_checklist_vendors()
        {
            dgvCheckList.Rows.Clear();

            var Vendor = new DTO_Vendor();
            Vendor.Connection = NewDbConnection();
            Vendor.dbOpen();

            var attribToRetrieve = new string[] { "vendor_id" };
            var attribToSort = new string[] { "vendor_id" };
            var vendorsTable = Vendor.GetDataTable(attribToRetrieve, "", attribToSort);

            if (vendorsTable.Rows.Count > 0)
            {
                int newRow = -1;
                for (int idx = 0; idx < vendorsTable.Rows.Count; idx++)
                {
                    newRow = dgvCheckList.Rows.Add();
                    dgvCheckList["id", newRow].Value = vendorsTable.Rows[idx]["vendor_id"].ToString();
                    dgvCheckList["desc", newRow].Value = Vendor.GetProperName(vendorsTable.Rows[idx]["vendor_id"].ToString());
                }
            }
            Vendor.dbClose();
        }

        private void set_dgv_checklist_users()
        {
            set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัสผู้ใช้";
            dgvCheckList.Columns[2].HeaderText = "ชื่อผู้ใช้";
        }

        private void reload_dgv_checklist_users()
        {
            dgvCheckList.Rows.Clear();

            var User = new DTO_User();
            User.Connection = NewDbConnection();
            User.dbOpen();

            var attribToRetrieve = new string[] { "user_id", "first_name", "last_name" };
            var attribToSort = new string[] { "user_id" };
            var userTable = User.GetDataTable(attribToRetrieve, "", attribToSort);

            if (userTable.Rows.Count > 0)
            {
                int newRow = -1;
                for (int idx = 0; idx < userTable.Rows.Count; idx++)
                {
                    newRow = dgvCheckList.Rows.Add();
                    string firstName = string.Empty;
                    string lastName = string.Empty;
                    string fullName = string.Empty;

                    firstName = userTable.Rows[idx]["first_name"].ToString();
                    lastName = userTable.Rows[idx]["last_name"].ToString();
                    fullName += firstName;
                    // The space is added only when both parts are present: first and last names
                    // give "first last", a missing last name gives just the first name, and both
                    // missing give an empty description.
                    fullName += ((firstName != string.Empty) && (lastName != string.Empty)) ? " " : "";
                    fullName += lastName;

                    dgvCheckList["id", newRow].Value = userTable.Rows[idx]["user_id"].ToString();
                    dgvCheckList["desc", newRow].Value = fullName;
                }
            }
            User.dbClose();

            // Ticks every row here as well, so the list also starts fully selected when this
            // method is called outside Shown.
            for (int idx = 0; idx < dgvCheckList.Rows.Count; idx++)
            {
                dgvCheckList.Rows[idx].Cells["selected"].Value = true;
            }
        }

        private void set_dgv_checklist_genericenames()
        {
            set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัส";
            dgvCheckList.Columns[2].HeaderText = "ชื่อสามัญทางยา";
        }

        private void reload_dgv_checklist_genericnames()
        {
            dgvCheckList.Rows.Clear();

            var GenName = new DTO_GenName();
            GenName.Connection = NewDbConnection();
            GenName.dbOpen();

            var attribToRetrieve = new string[] { "generic_name_id", "generic_name" };
            var attribToSort = new string[] { "generic_name" };
            // Suppressed generic names are left out, and the list is sorted by name rather than by
            // id.
            string extraCondition = "NOT is_suppress";
            var genNameTable = GenName.GetDataTable(attribToRetrieve, extraCondition, attribToSort);

            if (genNameTable.Rows.Count > 0)
            {
                int newRow = -1;
                for (int idx = 0; idx < genNameTable.Rows.Count; idx++)
                {
                    newRow = dgvCheckList.Rows.Add();
                    dgvCheckList["id", newRow].Value = genNameTable.Rows[idx]["generic_name_id"].ToString();
                    dgvCheckList["desc", newRow].Value = genNameTable.Rows[idx]["generic_name"].ToString();
                }
            }
            GenName.dbClose();

            for (int idx = 0; idx < dgvCheckList.Rows.Count; idx++)
            {
                dgvCheckList.Rows[idx].Cells["selected"].Value = true;
            }
        }

        /// <summary>
        /// Stops at the first ticked row; an unset cell value converts to false through
        /// Convert.ToBoolean, so untouched rows count as unticked.
        /// </summary>
        private void test_show_report_button()
        {
            bool enableShowButton = false;
            int idx = 0;

            while (idx < dgvCheckList.Rows.Count)
            {
                if (Convert.ToBoolean(dgvCheckList.Rows[idx].Cells["selected"].Value))
                {
                    enableShowButton = true;
                    break;
                }
                idx++;
            }

            if (enableShowButton) btShowReport.Enabled = true; else btShowReport.Enabled = false;
        }

        /// <summary>
        /// Collects the ids of ticked rows in grid order, growing the array by one for each tick.
        /// When every row is ticked it returns an empty array instead of the full list, so an empty
        /// result comes back both for all rows and for none: with rows a, b and c where a and c are
        /// ticked it returns [a, c]; with all three ticked it returns [].
        /// </summary>
        private string[] make_selected_items_array()
        {
            string[] retArray = new string[0];

            for (int idx = 0; idx < dgvCheckList.Rows.Count; idx++)
            {
                if (Convert.ToBoolean(dgvCheckList["selected", idx].Value))
                {
                    int arrayIdx = retArray.Length;
                    Array.Resize(ref retArray, arrayIdx + 1);
                    retArray[arrayIdx] = dgvCheckList["id", idx].Value.ToString();
                }
            }

            if (retArray.Length == dgvCheckList.Rows.Count)
            {
                return new string[0];
            }
            else
            {
                return retArray;
            }
        }

        /// <summary>
        /// A check box edit is otherwise committed only when the cell loses focus; committing on
        /// each click raises CellValueChanged at once, so the button state follows every tick.
        /// </summary>
        private void dgvCheckList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvCheckList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvCheckList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string colName = dgvCheckList.Columns[e.ColumnIndex].Name;
            if (colName == "selected")
            {
                // Ticking can only enable the button, but unticking needs the full scan because
                // other rows may still be ticked.
                bool value = (bool)dgvCheckList[e.ColumnIndex, e.RowIndex].FormattedValue;
                if (value)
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
            for (int idx = 0; idx < dgvCheckList.Rows.Count; idx++)
            {
                dgvCheckList.Rows[idx].Cells["selected"].Value = true;
            }
            // Select all enables the button only when there is at least one row to tick.
            if (dgvCheckList.Rows.Count > 0)
            {
                btShowReport.Enabled = true;
            }
        }

        private void btSelectNone_Click(object sender, EventArgs e)
        {
            for (int idx = 0; idx < dgvCheckList.Rows.Count; idx++)
            {
                dgvCheckList.Rows[idx].Cells["selected"].Value = false;
            }
            btShowReport.Enabled = false;
        }

        /// <summary>
        /// The report form is shown modelessly, so this list stays open and can open further
        /// reports with other selections.
        /// </summary>
        private void btShowReport_Click(object sender, EventArgs e)
        {
            var R = new ReportView(ProgramItemId);
            R.SelectedIds = make_selected_items_array();
            R.Show();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
