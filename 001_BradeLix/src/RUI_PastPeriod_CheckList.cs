/*
 * A form for choosing which customers, vendors or users to include in a report, plus a start date,
 * before opening ReportView with those choices. When the form is shown, it asks DTO_Sys_ReportItem
 * which list the current ProgramItemId needs, builds the grid columns, loads the rows and ticks
 * them all. The "selected" column decides whether the show-report button is enabled. Radio buttons
 * set the start date back from today, and the report always ends today. The profit checkbox is
 * shown and enabled according to the report and the user's authorization.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace BradeLix
{
    public class RUI_PastPeriod_CheckList : BradeLix.RUI_BASE
    {
        #region " Windows Form Designer generated code "

        public RUI_PastPeriod_CheckList()
        {
            InitializeComponent();
        }
        private System.Windows.Forms.CheckBox cbxShowProfit;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btShowReport;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvCheckList;
        private System.Windows.Forms.Label lbListTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// rad1 to rad5 each set dtpFromDate to a fixed number of days before today.
        /// </summary>
        private System.Windows.Forms.RadioButton rad1;
        private System.Windows.Forms.RadioButton rad3;
        private System.Windows.Forms.RadioButton rad2;
        private System.Windows.Forms.RadioButton rad5;
        private System.Windows.Forms.RadioButton rad4;
        private System.Windows.Forms.Button btSelectAll;
        private System.Windows.Forms.Button btSelectNone;
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer component container. The controls themselves are released
            // by the base Form dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RUI_PastPeriod_CheckList));
            this.cbxShowProfit = new System.Windows.Forms.CheckBox();
            this.btClose = new System.Windows.Forms.Button();
            this.btShowReport = new System.Windows.Forms.Button();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvCheckList = new System.Windows.Forms.DataGridView();
            this.lbListTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rad5 = new System.Windows.Forms.RadioButton();
            this.rad4 = new System.Windows.Forms.RadioButton();
            this.rad3 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.btSelectAll = new System.Windows.Forms.Button();
            this.btSelectNone = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxShowProfit
            // 
            this.cbxShowProfit.AutoSize = true;
            this.cbxShowProfit.BackColor = System.Drawing.Color.Transparent;
            this.cbxShowProfit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbxShowProfit.ForeColor = System.Drawing.Color.DarkRed;
            this.cbxShowProfit.Location = new System.Drawing.Point(369, 319);
            this.cbxShowProfit.Name = "cbxShowProfit";
            this.cbxShowProfit.Size = new System.Drawing.Size(165, 20);
            this.cbxShowProfit.TabIndex = 5;
            this.cbxShowProfit.Text = "ให้แสดงกำไรในรายงาน";
            this.cbxShowProfit.UseVisualStyleBackColor = false;
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(488, 434);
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
            this.btShowReport.Location = new System.Drawing.Point(488, 383);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new System.Drawing.Size(131, 38);
            this.btShowReport.TabIndex = 6;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new System.EventHandler(this.btShowReport_Click);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpFromDate.Location = new System.Drawing.Point(51, 55);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(163, 23);
            this.dtpFromDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(97, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "ตั้งแต่วันที่";
            // 
            // dgvCheckList
            // 
            this.dgvCheckList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckList.Location = new System.Drawing.Point(18, 38);
            this.dgvCheckList.Name = "dgvCheckList";
            this.dgvCheckList.RowTemplate.Height = 24;
            this.dgvCheckList.Size = new System.Drawing.Size(321, 397);
            this.dgvCheckList.TabIndex = 1;
            this.dgvCheckList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCheckList_CellValueChanged);
            this.dgvCheckList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCheckList_CellContentClick);
            // 
            // lbListTitle
            // 
            this.lbListTitle.AutoSize = true;
            this.lbListTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbListTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbListTitle.ForeColor = System.Drawing.Color.Peru;
            this.lbListTitle.Location = new System.Drawing.Point(15, 18);
            this.lbListTitle.Name = "lbListTitle";
            this.lbListTitle.Size = new System.Drawing.Size(29, 16);
            this.lbListTitle.TabIndex = 0;
            this.lbListTitle.Text = "xxx";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox1.Controls.Add(this.rad5);
            this.groupBox1.Controls.Add(this.rad4);
            this.groupBox1.Controls.Add(this.rad3);
            this.groupBox1.Controls.Add(this.rad2);
            this.groupBox1.Controls.Add(this.rad1);
            this.groupBox1.Controls.Add(this.dtpFromDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.ForeColor = System.Drawing.Color.DarkGreen;
            this.groupBox1.Location = new System.Drawing.Point(355, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(264, 255);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ช่วงเวลาแสดงรายงาน";
            // 
            // rad5
            // 
            this.rad5.AutoSize = true;
            this.rad5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad5.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad5.Location = new System.Drawing.Point(62, 209);
            this.rad5.Name = "rad5";
            this.rad5.Size = new System.Drawing.Size(95, 20);
            this.rad5.TabIndex = 8;
            this.rad5.Text = "2 ปี ย้อนหลัง";
            this.rad5.UseVisualStyleBackColor = true;
            this.rad5.CheckedChanged += new System.EventHandler(this.rad5_CheckedChanged);
            // 
            // rad4
            // 
            this.rad4.AutoSize = true;
            this.rad4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad4.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad4.Location = new System.Drawing.Point(62, 181);
            this.rad4.Name = "rad4";
            this.rad4.Size = new System.Drawing.Size(95, 20);
            this.rad4.TabIndex = 7;
            this.rad4.Text = "1 ปี ย้อนหลัง";
            this.rad4.UseVisualStyleBackColor = true;
            this.rad4.CheckedChanged += new System.EventHandler(this.rad4_CheckedChanged);
            // 
            // rad3
            // 
            this.rad3.AutoSize = true;
            this.rad3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad3.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad3.Location = new System.Drawing.Point(62, 153);
            this.rad3.Name = "rad3";
            this.rad3.Size = new System.Drawing.Size(115, 20);
            this.rad3.TabIndex = 6;
            this.rad3.Text = "6 เดือน ย้อนหลัง";
            this.rad3.UseVisualStyleBackColor = true;
            this.rad3.CheckedChanged += new System.EventHandler(this.rad3_CheckedChanged);
            // 
            // rad2
            // 
            this.rad2.AutoSize = true;
            this.rad2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad2.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad2.Location = new System.Drawing.Point(62, 124);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(115, 20);
            this.rad2.TabIndex = 5;
            this.rad2.Text = "3 เดือน ย้อนหลัง";
            this.rad2.UseVisualStyleBackColor = true;
            this.rad2.CheckedChanged += new System.EventHandler(this.rad2_CheckedChanged);
            // 
            // rad1
            // 
            this.rad1.AutoSize = true;
            this.rad1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad1.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad1.Location = new System.Drawing.Point(62, 97);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(115, 20);
            this.rad1.TabIndex = 4;
            this.rad1.Text = "1 เดือน ย้อนหลัง";
            this.rad1.UseVisualStyleBackColor = true;
            this.rad1.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            // 
            // btSelectAll
            // 
            this.btSelectAll.BackColor = System.Drawing.Color.Orchid;
            this.btSelectAll.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectAll.ForeColor = System.Drawing.Color.FloralWhite;
            this.btSelectAll.Location = new System.Drawing.Point(18, 446);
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
            this.btSelectNone.Location = new System.Drawing.Point(134, 446);
            this.btSelectNone.Name = "btSelectNone";
            this.btSelectNone.Size = new System.Drawing.Size(110, 26);
            this.btSelectNone.TabIndex = 3;
            this.btSelectNone.Text = "ไม่เลือกทั้งหมด";
            this.btSelectNone.UseVisualStyleBackColor = false;
            this.btSelectNone.Click += new System.EventHandler(this.btSelectNone_Click);
            // 
            // RUI_PastPeriod_CheckList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(636, 483);
            this.Controls.Add(this.btSelectNone);
            this.Controls.Add(this.btSelectAll);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbListTitle);
            this.Controls.Add(this.dgvCheckList);
            this.Controls.Add(this.cbxShowProfit);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RUI_PastPeriod_CheckList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.RUI_PastPeriod_CheckList_Load);
            this.Shown += new System.EventHandler(this.RUI_PastPeriod_CheckList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region " Form Events and Eventhandler"

        /// <summary>
        /// Both DTO objects get their own new connection and stay open until the end of the method,
        /// because the profit checks are made after the grid is filled.
        /// </summary>
        private void RUI_PastPeriod_CheckList_Shown(object sender, System.EventArgs e)
        {
            DTO_Sys_ReportItem dtoRpt = new DTO_Sys_ReportItem();
            dtoRpt.Connection = NewDbConnection();
            dtoRpt.dbOpen();

            DTO_Sys_ProgItemAuth dtoProgItemAuth = new DTO_Sys_ProgItemAuth();
            dtoProgItemAuth.Connection = NewDbConnection();
            dtoProgItemAuth.dbOpen();

            // Each case builds the columns before loading rows, because the reload methods write
            // to the "id" and "desc" cells by name and need those columns to exist. A type that
            // matches no case leaves the grid empty, so the loop below does nothing.
            switch (dtoRpt.GetCheckListType(ProgramItemId))
            {
                case CheckListType.Customer:
                    this.lbListTitle.Text = "เลือกลูกค้าที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_customers();
                    reload_dgv_checklist_customers();
                    break;

                case CheckListType.Vendor:
                    this.lbListTitle.Text = "เลือกผู้ขายที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_vendors();
                    reload_dgv_checklist_vendors();
                    break;

                case CheckListType.User:
                    this.lbListTitle.Text = "เลือกผู้ใช้ที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_users();
                    reload_dgv_checklist_users();
                    break;
            }

            // ===== เซ็ทเลือกทั้งหมดก่อน
            for (int I = 0; I < dgvCheckList.Rows.Count; I++)
            {
                // Setting Value from code raises CellValueChanged for each row, which enables the
                // report button as soon as one row is ticked.
                this.dgvCheckList["selected", I].Value = true;
            }
            if (dgvCheckList.Rows.Count > 0)
            {
                this.btShowReport.Enabled = true;
            }

            // ===== เซ็ท Default 1 เดือน ย้อนหลัง
            this.rad1.Checked = true;

            // ===== Check ให้แสดงกำไรหรือไม่
            if (dtoRpt.IsContainProfit(this.ProgramItemId))
            {
                // If the report supports profit, the checkbox stays visible but is enabled only
                // for a user with the ALLOW_SHOW_PROFIT authorization. Otherwise it stays
                // unchecked, so ShowProfit goes to ReportView as false.
                if (dtoProgItemAuth.IsProgramAuthorized(APP_Config.UserId, "ALLOW_SHOW_PROFIT"))
                    this.cbxShowProfit.Enabled = true;
                else
                    this.cbxShowProfit.Enabled = false;
            }
            else
            {
                this.cbxShowProfit.Visible = false;
            }

            dtoProgItemAuth.dbClose();
            dtoRpt.dbClose();

            // Focus goes to the report button, so pressing Enter runs the report at once.
            this.btShowReport.Focus();
        }
        #endregion

        #region " Data Grid Event Handlers "

        /// <summary>
        /// Rebuilds the grid from scratch with three columns in a fixed order: the tick column at
        /// index 0, id at 1 and desc at 2. The set_dgv_checklist_* methods set headers by these
        /// indexes. The rest of the form finds cells by the names "selected", "id" and "desc".
        /// </summary>
        private void set_dgv_checklist()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            // ===== Remove All Columns
            dgvHelper.RemoveAllColumns(ref this.dgvCheckList);

            // ===== Set DataGridView Properties
            dgvHelper.SetDefaultPropertiesType1(ref this.dgvCheckList);

            // ===== Create Columns
            System.Windows.Forms.DataGridViewCheckBoxColumn colSelected = dgvHelper.CreateDgvCheckBoxColumn(
                                                    "selected", "", "");
            // Fill weights of 30, 90 and 180 give a 1:3:6 width ratio when the columns are sized
            // by fill.
            colSelected.FillWeight = 30;
            colSelected.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // The explicit template makes each new row's first cell a DataGridViewCheckBoxCell.
            colSelected.CellTemplate = new DataGridViewCheckBoxCell();

            System.Windows.Forms.DataGridViewTextBoxColumn colId = dgvHelper.CreateDgvTextBoxColumn(
                                                    "id", "", "");
            colId.ReadOnly = true;
            colId.FillWeight = 90;

            System.Windows.Forms.DataGridViewTextBoxColumn colDescription = dgvHelper.CreateDgvTextBoxColumn(
                                                    "desc", "", "");
            colDescription.ReadOnly = true;
            colDescription.FillWeight = 180;

            // ===== Add Columns To DataGrid
            this.dgvCheckList.Columns.Add(colSelected);
            this.dgvCheckList.Columns.Add(colId);
            this.dgvCheckList.Columns.Add(colDescription);
        }

        private void set_dgv_checklist_customers()
        {
            set_dgv_checklist();
            this.dgvCheckList.Columns[1].HeaderText = "รหัสลูกค้า";
            this.dgvCheckList.Columns[2].HeaderText = "ชื่อลูกค้า";
        }
        /// <summary>
        /// Clears old rows, then adds one row per customer_id. Each description comes from a
        /// separate GetProperName call for that id. The method opens and closes its own connection.
        /// </summary>
        private void reload_dgv_checklist_customers()
        {
            this.dgvCheckList.Rows.Clear();

            DTO_Customer dtoCustomer = new DTO_Customer();
            dtoCustomer.Connection = NewDbConnection();
            dtoCustomer.dbOpen();

            string[] dataFields, primaryKeys;
            System.Data.DataTable dtData;

            // ===== Select  ลูกค้าทั้งหมด
            dataFields = new String[] { DTO_Customer.dbField.customer_id.ToString() };
            primaryKeys = new String[] { DTO_Customer.dbField.customer_id.ToString() };
            dtData = dtoCustomer.GetDataTable(dataFields, "", primaryKeys);

            if (dtData.Rows.Count > 0)
            {
                int RowIndex = -1;
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    //----- เพิ่มแถว
                    RowIndex = this.dgvCheckList.Rows.Add();
                    // The id is stored as a string, and make_selected_items_array later returns
                    // it.
                    this.dgvCheckList["id", RowIndex].Value = dtData.Rows[i][DTO_Customer.dbField.customer_id.ToString()].ToString();
                    this.dgvCheckList["desc", RowIndex].Value = dtoCustomer.GetProperName(dtData.Rows[i][DTO_Customer.dbField.customer_id.ToString()].ToString());
                }
            }

            dtoCustomer.dbClose();
        }

        private void set_dgv_checklist_vendors()
        {
            set_dgv_checklist();
            this.dgvCheckList.Columns[1].HeaderText = "รหัสผู้ขาย";
            this.dgvCheckList.Columns[2].HeaderText = "ชื่อผู้ขาย";
        }
        /// <summary>
        /// Follows the same flow as the customer reload, keyed on vendor_id.
        /// </summary>
        private void reload_dgv_checklist_vendors()
        {
            this.dgvCheckList.Rows.Clear();

            DTO_Vendor dtoVendor = new DTO_Vendor();
            dtoVendor.Connection = NewDbConnection();
            dtoVendor.dbOpen();

            string[] dataFields, primaryKeys;
            System.Data.DataTable dtData;

            // ===== Select  ผู้ขายทั้งหมด
            dataFields = new String[] { DTO_Vendor.dbField.vendor_id.ToString() };
            primaryKeys = new String[] { DTO_Vendor.dbField.vendor_id.ToString() };
            dtData = dtoVendor.GetDataTable(dataFields, "", primaryKeys);

            if (dtData.Rows.Count > 0)
            {
                int RowIndex = -1;
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    //----- เพิ่มแถว
                    RowIndex = this.dgvCheckList.Rows.Add();
                    this.dgvCheckList["id", RowIndex].Value = dtData.Rows[i][DTO_Vendor.dbField.vendor_id.ToString()].ToString();
                    this.dgvCheckList["desc", RowIndex].Value = dtoVendor.GetProperName(dtData.Rows[i][DTO_Vendor.dbField.vendor_id.ToString()].ToString());
                }
            }
            dtoVendor.dbClose();
        }

        private void set_dgv_checklist_users()
        {
            set_dgv_checklist();
            this.dgvCheckList.Columns[1].HeaderText = "รหัสผู้ใช้";
            this.dgvCheckList.Columns[2].HeaderText = "ชื่อผู้ใช้";
        }
        /// <summary>
        /// Follows the same flow as the other reloads, except that the name is built from the
        /// first_name and last_name fetched with the id, and every row is ticked at the end.
        /// </summary>
        private void reload_dgv_checklist_users()
        {
            this.dgvCheckList.Rows.Clear();
            DTO_User dtoUser = new DTO_User();
            dtoUser.Connection = NewDbConnection();
            dtoUser.dbOpen();

            string[] dataFields, primaryKeys;
            System.Data.DataTable dtData;


            // ===== Select  ผู้ใช้ทั้งหมด
            dataFields = new String[] { DTO_User.dbField.user_id.ToString(), DTO_User.dbField.first_name.ToString(), DTO_User.dbField.last_name.ToString() };
            primaryKeys = new String[] { DTO_User.dbField.user_id.ToString() };
            dtData = dtoUser.GetDataTable(dataFields, "", primaryKeys);

            if (dtData.Rows.Count > 0)
            {
                int RowIndex = -1;
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    //----- เพิ่มแถว
                    RowIndex = this.dgvCheckList.Rows.Add();

                    // ===== combine first_name + last_name
                    string username = string.Empty;
                    string firstname = dtData.Rows[i][DTO_User.dbField.first_name.ToString()].ToString();
                    string lastname = dtData.Rows[i][DTO_User.dbField.last_name.ToString()].ToString();
                    username += firstname;                  //----- first_name
                    // The space is added only when both parts are non-empty. "A" and "B" give "A
                    // B", while "A" with an empty last name gives "A" with no trailing space.
                    username += ((firstname != string.Empty) && (lastname != string.Empty)) ? " " : "";
                    username += lastname;                   //----- last_name

                    this.dgvCheckList["id", RowIndex].Value = dtData.Rows[i][DTO_User.dbField.user_id.ToString()].ToString();
                    this.dgvCheckList["desc", RowIndex].Value = username;
                }
            }
            dtoUser.dbClose();

            // ===== เซ็ทเลือกทั้งหมด
            for (int I = 0; I < dgvCheckList.Rows.Count; I++)
            {
                this.dgvCheckList.Rows[I].Cells["selected"].Value = true;
            }
        }

        #endregion

        #region " Grid Events "

        /// <summary>
        /// A checkbox click only changes the cell while it is in edit mode. Committing at once
        /// makes CellValueChanged fire on the click itself rather than when the user leaves the
        /// cell.
        /// </summary>
        private void dgvCheckList_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            dgvCheckList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Keeps btShowReport in step with the ticks. A ticked cell enables it at once, while an
        /// unticked cell starts a full scan that disables it only when no row is still ticked.
        /// Changes to id and desc, which also raise this event while rows load, are ignored.
        /// </summary>
        private void dgvCheckList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string columnName = dgvCheckList.Columns[e.ColumnIndex].Name;
            if (columnName == "selected")
            {
                bool isCellSelected = (bool)dgvCheckList[e.ColumnIndex, e.RowIndex].FormattedValue;
                if (isCellSelected)
                {
                    this.btShowReport.Enabled = true;
                }
                else
                {
                    test_show_report_button();
                }
            }
        }
        #endregion

        #region " Button Events "

        /// <summary>
        /// Ticks every row, with each assignment passing through dgvCheckList_CellValueChanged. The
        /// button is enabled only if at least one row exists.
        /// </summary>
        private void btSelectAll_Click(object sender, EventArgs e)
        {
            for (int I = 0; I < dgvCheckList.Rows.Count; I++)
            {
                this.dgvCheckList.Rows[I].Cells["selected"].Value = true;
            }
            if (dgvCheckList.Rows.Count > 0)
            {
                this.btShowReport.Enabled = true;
            }
        }

        /// <summary>
        /// Unticks every row, then disables the report button directly, because nothing remains
        /// ticked.
        /// </summary>
        private void btSelectNone_Click(object sender, EventArgs e)
        {
            for (int I = 0; I < dgvCheckList.Rows.Count; I++)
            {
                this.dgvCheckList.Rows[I].Cells["selected"].Value = false;
            }
            this.btShowReport.Enabled = false;
        }

        /// <summary>
        /// Each click opens a new non-modal ReportView. The period runs from the picker's current
        /// value, which the user may have edited after picking a radio button, to today at
        /// midnight.
        /// </summary>
        private void btShowReport_Click(object sender, System.EventArgs e)
        {
            ReportView frmReportView = new ReportView(this.ProgramItemId);
            frmReportView.SelectedIds = make_selected_items_array();
            frmReportView.FromDateTime = this.dtpFromDate.Value;
            frmReportView.ToDateTime = DateTime.Today.Date;
            frmReportView.ShowProfit = this.cbxShowProfit.Checked;
            frmReportView.Show();
        }

        private void btClose_Click(object sender, System.EventArgs e)
        {
            // 1. Close this form
            this.Close();
        }

        #endregion

        #region " Other Method "

        /// <summary>
        /// Collects the ids of ticked rows in grid order, growing the array by one for each match.
        /// When every row is ticked, it returns an empty array instead of the full list. With three
        /// rows all ticked, result.Length is 3, which equals the row count, so new String[0] is
        /// returned. With two of three ticked, it returns those two ids. An empty grid also gives
        /// an empty array.
        /// </summary>
        private string[] make_selected_items_array()
        {
            string[] result = new string[0];

            for (int I = 0; I < dgvCheckList.Rows.Count; I++)
            {
                // Convert.ToBoolean turns a null cell value into false, so untouched rows count as
                // unticked.
                if (Convert.ToBoolean(this.dgvCheckList["selected", I].Value))
                {
                    int idx = result.Length;
                    Array.Resize(ref result, idx + 1);
                    //----- เก็บ ID
                    result[idx] = this.dgvCheckList["id", I].Value.ToString();
                }
            }

            return (result.Length == this.dgvCheckList.Rows.Count) ? new String[0] : result;
        }

        /// <summary>
        /// Stops at the first ticked row. With no rows or no ticks, the button is disabled.
        /// </summary>
        private void test_show_report_button()
        {
            bool isAnyChecked = false;

            for (int I = 0; I < dgvCheckList.Rows.Count; I++)
            {
                if (Convert.ToBoolean(this.dgvCheckList.Rows[I].Cells["selected"].Value))
                {
                    isAnyChecked = true;
                    break;
                }
            }

            if (isAnyChecked)
                this.btShowReport.Enabled = true;
            else
                this.btShowReport.Enabled = false;
        }

        #endregion

        /// <summary>
        /// CheckedChanged fires both when a radio button loses its check and when it gains it, so
        /// each handler acts only for the newly checked button. Here the offset is -29, so counting
        /// today the period spans 30 days. The other handlers use 90, 181, 364 and 729.
        /// </summary>
        private void rad1_CheckedChanged(object sender, EventArgs e)
        {
            if (rad1.Checked) this.dtpFromDate.Value = DateTime.Now.Date.AddDays(-29);
        }

        private void rad2_CheckedChanged(object sender, EventArgs e)
        {
            if (rad2.Checked) this.dtpFromDate.Value = DateTime.Now.Date.AddDays(-90);
        }

        private void rad3_CheckedChanged(object sender, EventArgs e)
        {
            if (rad3.Checked) this.dtpFromDate.Value = DateTime.Now.Date.AddDays(-181);
        }

        private void rad4_CheckedChanged(object sender, EventArgs e)
        {
            if (rad4.Checked) this.dtpFromDate.Value = DateTime.Now.Date.AddDays(-364);
        }

        /// <summary>
        /// Each handler writes only dtpFromDate, so picking a radio button replaces any date typed
        /// in before.
        /// </summary>
        private void rad5_CheckedChanged(object sender, EventArgs e)
        {
            if (rad5.Checked) this.dtpFromDate.Value = DateTime.Now.Date.AddDays(-729);
        }

        private void RUI_PastPeriod_CheckList_Load(object sender, EventArgs e)
        {

        }
    }
}
