/*
 * Lets the user pick one document number from a grid and open its report. On Shown, the form asks
 * the program item which document type it prints (sale invoice, purchase order, receipt or
 * reject). It then labels the five period radio buttons from today's date, builds the three grid
 * columns and fills them for the default current-month filter. Each radio change refills the grid
 * through reload_dgv_docnolist, which dispatches on the stored docType and turns the checked
 * button into a SQL date condition. Row selection keeps docNumber and the show-report button in
 * step, and the button passes docNumber to a ReportView.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public class RUI_DocNo : RUI_BASE
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Set once in the Shown handler and None until then. A None type leaves the grid empty
        /// because no switch case matches it.
        /// </summary>
        private DocumentType docType = DocumentType.None;
        /// <summary>
        /// Today's month and year plus the two previous years are captured once on Shown and reused
        /// by the radio labels and every SQL filter. The periods therefore stay fixed while the
        /// form remains open.
        /// </summary>
        private int thisMonth = 0;
        private int thisYear = 0;
        private int lastYear = 0;
        private int last2Year = 0;


        public RUI_DocNo()
        {
            InitializeComponent();
        }

        private void RUI_CheckList_Shown(object sender, System.EventArgs e)
        {
            // progItem supplies the document type; both DTO connections stay open only until the
            // grid has been filled below.
            DTO_Sys_ReportItem progItem = new DTO_Sys_ReportItem();
            progItem.Connection = NewDbConnection();
            progItem.dbOpen();

            DTO_Sys_ProgItemAuth auth = new DTO_Sys_ProgItemAuth();
            auth.Connection = NewDbConnection();
            auth.dbOpen();

            thisMonth = DateTime.Today.Month;
            thisYear = DateTime.Today.Year;
            // With thisYear = Y these give lastYear = Y-1 and last2Year = Y-2; rad5 then covers
            // every year earlier than Y-2.
            lastYear = DateTime.Today.AddYears(-1).Year;
            last2Year = DateTime.Today.AddYears(-2).Year;

            // Adding 543 converts the Gregorian year to the Buddhist Era year shown in the labels,
            // while the SQL conditions keep the Gregorian values. rad5's label names last2Year
            // because its filter is strictly before that year.
            rad1.Text = "เฉพาะเดือนปัจจุบัน (" + UTIL_Data.GetNameOfThaiMonth(thisMonth)
                            + " พ.ศ." + (thisYear + 543).ToString() + ")";
            rad2.Text = "เฉพาะปีปัจจุบัน (พ.ศ." + (thisYear + 543).ToString() + ")";
            rad3.Text = "ปี พ.ศ." + (lastYear + 543).ToString();
            rad4.Text = "ปี พ.ศ." + (last2Year + 543).ToString();
            rad5.Text = "ก่อนปี พ.ศ." + (last2Year + 543).ToString();

            // ProgramItemId selects the document type, which decides the grid headers, the table
            // queried and the title text.
            docType = progItem.GetDocumentType(ProgramItemId);

            // Refresh list grid
            switch (docType)
            {
                // Each case first rebuilds the columns with its headers and then loads rows. The
                // reload must come after set_dgv_* because it writes cells by column name.
                case DocumentType.SaleInvoice:
                    lbListTitle.Text = "เลือกเลขที่ ใบเสร็จรับเงิน/ใบส่งสินค้า";
                    set_dgv_docnolist_invoice();
                    reload_dgv_docnolist_invoice();
                    break;

                case DocumentType.PurchaseOrder:
                    lbListTitle.Text = "เลือกเลขที่ใบสั่งซื้อ";
                    set_dgv_docnolist_purOrder();
                    reload_dgv_docnolist_purOrder();
                    break;

                case DocumentType.PurchaseReceipt:
                    lbListTitle.Text = "เลือกเลขที่ใบรับสินค้า";
                    set_dgv_docnolist_receiptOrder();
                    reload_dgv_docnolist_receiptOrder();
                    break;

                case DocumentType.PurchaseReject:
                    lbListTitle.Text = "เลือกเลขที่ใบส่งคืนสินค้า";
                    set_dgv_docnolist_rejectOrder();
                    reload_dgv_docnolist_rejectOrder();
                    break;
            }

            auth.dbClose();
            progItem.dbClose();

            // Fresh rows may already be selected by the grid. Row 0 is selected only when none is,
            // so SelectedRows[0] below always has a row to read.
            if (dgvDocNoList.Rows.Count > 0)
            {
                if (dgvDocNoList.SelectedRows.Count <= 0)
                    dgvDocNoList.Rows[0].Selected = true;

                docNumber = dgvDocNoList.SelectedRows[0].Cells["docNo"].Value.ToString();
                test_show_report_button();
            }

            btShowReport.Focus();
        }

        /// <summary>
        /// Builds the WHERE fragment for the period of the checked radio button, using the
        /// date_part SQL function on the given column. For example, with rad1 checked, thisMonth 3
        /// and column order_date it yields date_part('month', order_date)=3 AND date_part('year',
        /// order_date)= followed by thisYear. rad5 uses &lt; last2Year, so it matches every year
        /// before the one rad4 shows.
        /// </summary>
        private string get_sql_condition_text(string dateFieldName)
        {
            string sql = string.Empty;

            if (rad1.Checked)
                sql = "date_part('month', " + dateFieldName + ")=" + thisMonth.ToString()
                    + " AND date_part('year', " + dateFieldName + ")=" + thisYear.ToString();

            else if (rad2.Checked)
                sql = "date_part('year', " + dateFieldName + ")=" + thisYear.ToString();

            else if (rad3.Checked)
                sql = "date_part('year', " + dateFieldName + ")=" + lastYear.ToString();

            else if (rad4.Checked)
                sql = "date_part('year', " + dateFieldName + ")=" + last2Year.ToString();

            else if (rad5.Checked)
                sql = "date_part('year', " + dateFieldName + ")<" + last2Year.ToString();

            // Returns an empty string when no radio button is checked.
            return sql;
        }

        /// <summary>
        /// Clears the grid's columns and recreates the shared three, docNo, date and name, all
        /// read-only. Every type-specific set_* method calls this first and then renames headers by
        /// index 0 to 2, so the Add order below fixes which header lands on which column.
        /// </summary>
        private void set_dgv_docnolist()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            dgvHelper.RemoveAllColumns(ref dgvDocNoList);
            dgvHelper.SetDefaultPropertiesType1(ref dgvDocNoList);

            DataGridViewTextBoxColumn column1 = dgvHelper.CreateDgvTextBoxColumn("docNo", "", "");
            column1.ReadOnly = true;
            // FillWeight values 75, 70 and 155 give the name column 155/300 of the width, just
            // over half, under fill sizing.
            column1.FillWeight = 75;
            column1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn column2 = dgvHelper.CreateDgvTextBoxColumn("date", "", "");
            column2.ReadOnly = true;
            column2.FillWeight = 70;
            column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn column3 = dgvHelper.CreateDgvTextBoxColumn("name", "", "");
            column3.ReadOnly = true;
            column3.FillWeight = 155;

            dgvDocNoList.Columns.Add(column1);
            dgvDocNoList.Columns.Add(column2);
            dgvDocNoList.Columns.Add(column3);
        }

        private void set_dgv_docnolist_invoice()
        {
            set_dgv_docnolist();

            dgvDocNoList.Columns[0].HeaderText = "เลขที่ใบเสร็จ";
            dgvDocNoList.Columns[1].HeaderText = "วันที่ขาย";
            dgvDocNoList.Columns[2].HeaderText = "ชื่อลูกค้า";
        }

        /// <summary>
        /// Loads sale invoices for the selected period, sorted by invoice_no, as one grid row per
        /// record. The customer DTO is opened alongside to turn each customer_id into the text
        /// shown in the name column.
        /// </summary>
        private void reload_dgv_docnolist_invoice()
        {
            // Rows are cleared first so that a period change replaces the list rather than
            // appending to it. The columns are left as they were set up on Shown.
            dgvDocNoList.Rows.Clear();

            DTO_Customer customer = new DTO_Customer();
            customer.Connection = NewDbConnection();
            customer.dbOpen();

            DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
            invoice.Connection = NewDbConnection();
            invoice.dbOpen();

            string[] columns = { "invoice_no", "selling_date", "customer_id" };
            string conditions = get_sql_condition_text("selling_date");
            string[] sortFields = { "invoice_no" };

            System.Data.DataTable dataTable = invoice.GetDataTable(columns, conditions, sortFields);

            if (dataTable.Rows.Count > 0)
            {
                int newRow = -1;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Rows.Add returns the new row's index, and the cells are then addressed by
                    // that index together with the column names from set_dgv_docnolist.
                    newRow = dgvDocNoList.Rows.Add();
                    dgvDocNoList["docNo", newRow].Value = dataTable.Rows[i]["invoice_no"].ToString();
                    // d/M/yyyy prints day and month without leading zeros, so the 5th of March
                    // starts as 5/3/ followed by the year. With CurrentInfo the year follows the
                    // current culture's calendar.
                    dgvDocNoList["date", newRow].Value = UTIL_Data.ToDateTime(dataTable.Rows[i]["selling_date"])
                                                            .ToString("d/M/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo);
                    dgvDocNoList["name", newRow].Value = customer.GetProperName(dataTable.Rows[i]["customer_id"].ToString());
                }
            }

            // Connections are closed in reverse order of opening.
            invoice.dbClose();
            customer.dbClose();
        }

        private void set_dgv_docnolist_purOrder()
        {
            set_dgv_docnolist();

            dgvDocNoList.Columns[0].HeaderText = "เลขที่ใบสั่งซื้อ";
            dgvDocNoList.Columns[1].HeaderText = "วันที่สั่งซื้อ";
            dgvDocNoList.Columns[2].HeaderText = "ชื่อผู้ขาย";
        }

        /// <summary>
        /// Follows the same flow as the invoice loader, over purchase orders by po_no and
        /// order_date, with vendor names in place of customer names.
        /// </summary>
        private void reload_dgv_docnolist_purOrder()
        {
            dgvDocNoList.Rows.Clear();

            DTO_Vendor vendor = new DTO_Vendor();
            vendor.Connection = NewDbConnection();
            vendor.dbOpen();

            DTO_Pur_Order purOrder = new DTO_Pur_Order();
            purOrder.Connection = NewDbConnection();
            purOrder.dbOpen();

            string[] columns = { "po_no", "order_date", "vendor_id" };
            string conditions = get_sql_condition_text("order_date");
            string[] sortFields = { "po_no" };

            System.Data.DataTable dataTable = purOrder.GetDataTable(columns, conditions, sortFields);

            if (dataTable.Rows.Count > 0)
            {
                int newRow = -1;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    newRow = dgvDocNoList.Rows.Add();
                    dgvDocNoList["docNo", newRow].Value = dataTable.Rows[i]["po_no"].ToString();
                    dgvDocNoList["date", newRow].Value = UTIL_Data.ToDateTime(dataTable.Rows[i]["order_date"])
                                                            .ToString("d/M/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo);
                    dgvDocNoList["name", newRow].Value = vendor.GetProperName(dataTable.Rows[i]["vendor_id"].ToString());
                }
            }

            purOrder.dbClose();
            vendor.dbClose();
        }

        private void set_dgv_docnolist_receiptOrder()
        {
            set_dgv_docnolist();

            dgvDocNoList.Columns[0].HeaderText = "เลขที่ใบรับสินค้า";
            dgvDocNoList.Columns[1].HeaderText = "วันที่รับสินค้า";
            dgvDocNoList.Columns[2].HeaderText = "ชื่อผู้ขาย";
        }

        /// <summary>
        /// Same flow over purchase receipts, filtered by receipt_date and sorted by receipt_no.
        /// </summary>
        private void reload_dgv_docnolist_receiptOrder()
        {
            dgvDocNoList.Rows.Clear();

            DTO_Vendor vendor = new DTO_Vendor();
            vendor.Connection = NewDbConnection();
            vendor.dbOpen();

            DTO_Pur_Receipt receipt = new DTO_Pur_Receipt();
            receipt.Connection = NewDbConnection();
            receipt.dbOpen();

            string[] columns = { "receipt_no", "receipt_date", "vendor_id" };
            string conditions = get_sql_condition_text("receipt_date");
            string[] sortFields = { "receipt_no" };

            System.Data.DataTable dataTable = receipt.GetDataTable(columns, conditions, sortFields);

            if (dataTable.Rows.Count > 0)
            {
                int newRow = -1;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    newRow = dgvDocNoList.Rows.Add();
                    dgvDocNoList["docNo", newRow].Value = dataTable.Rows[i]["receipt_no"].ToString();
                    dgvDocNoList["date", newRow].Value = UTIL_Data.ToDateTime(dataTable.Rows[i]["receipt_date"])
                                                            .ToString("d/M/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo);
                    dgvDocNoList["name", newRow].Value = vendor.GetProperName(dataTable.Rows[i]["vendor_id"].ToString());
                }
            }

            receipt.dbClose();
            vendor.dbClose();
        }

        private void set_dgv_docnolist_rejectOrder()
        {
            set_dgv_docnolist();

            dgvDocNoList.Columns[0].HeaderText = "เลขที่ใบส่งคืนสินค้า";
            dgvDocNoList.Columns[1].HeaderText = "วันที่ส่งคืน";
            dgvDocNoList.Columns[2].HeaderText = "ชื่อผู้ขาย";
        }

        /// <summary>
        /// Same flow over purchase rejects, filtered by reject_date and sorted by rj_no.
        /// </summary>
        private void reload_dgv_docnolist_rejectOrder()
        {
            dgvDocNoList.Rows.Clear();

            DTO_Vendor vendor = new DTO_Vendor();
            vendor.Connection = NewDbConnection();
            vendor.dbOpen();

            DTO_Pur_Reject reject = new DTO_Pur_Reject();
            reject.Connection = NewDbConnection();
            reject.dbOpen();

            string[] columns = { "rj_no", "reject_date", "vendor_id" };
            string conditions = get_sql_condition_text("reject_date");
            string[] sortFields = { "rj_no" };

            System.Data.DataTable dataTable = reject.GetDataTable(columns, conditions, sortFields);

            if (dataTable.Rows.Count > 0)
            {
                int newRow = -1;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    newRow = dgvDocNoList.Rows.Add();
                    dgvDocNoList["docNo", newRow].Value = dataTable.Rows[i]["rj_no"].ToString();
                    dgvDocNoList["date", newRow].Value = UTIL_Data.ToDateTime(dataTable.Rows[i]["reject_date"])
                                                            .ToString("d/M/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo);
                    dgvDocNoList["name", newRow].Value = vendor.GetProperName(dataTable.Rows[i]["vendor_id"].ToString());
                }
            }

            reject.dbClose();
            vendor.dbClose();
        }

        /// <summary>
        /// Refills the grid for the current docType without touching the columns, then selects the
        /// first row when there is one. Called by the radio handlers after a period change.
        /// </summary>
        private void reload_dgv_docnolist()
        {
            switch (docType)
            {
                case DocumentType.SaleInvoice:
                    reload_dgv_docnolist_invoice();
                    break;

                case DocumentType.PurchaseOrder:
                    reload_dgv_docnolist_purOrder();
                    break;

                case DocumentType.PurchaseReceipt:
                    reload_dgv_docnolist_receiptOrder();
                    break;

                case DocumentType.PurchaseReject:
                    reload_dgv_docnolist_rejectOrder();
                    break;
            }

            if (dgvDocNoList.Rows.Count > 0)
            {
                dgvDocNoList.Rows[0].Selected = true;
                // When the new list is empty, docNumber keeps its previous value, but the button
                // check below disables showing.
                docNumber = get_selected_doc_no();
            }

            test_show_report_button();
        }

        /// <summary>
        /// Reads the docNo cell of the first selected row, and returns an empty string when the
        /// grid has no rows or no selection. Because MultiSelect is off, at most one row is
        /// selected.
        /// </summary>
        private string get_selected_doc_no()
        {
            string status = string.Empty;

            if (dgvDocNoList.Rows.Count > 0)
            {
                if (dgvDocNoList.SelectedRows.Count > 0)
                {
                    status = dgvDocNoList.SelectedRows[0].Cells["docNo"].Value.ToString();
                }
            }

            return status;
        }

        /// <summary>
        /// Enables the show button only when the current selection has a non-empty document number.
        /// It reads the grid, not docNumber.
        /// </summary>
        private void test_show_report_button()
        {
            bool status = false;

            if (get_selected_doc_no() != string.Empty)
                status = true;

            if (status)
                btShowReport.Enabled = true;
            else
                btShowReport.Enabled = false;
        }


        /// <summary>
        /// RowEnter fires before the selection moves, so the number is read from the entered row.
        /// While the grid is being filled that row is still empty; the loaders set docNumber again
        /// after filling the grid.
        /// </summary>
        private void dgvDocNoList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            docNumber = Convert.ToString(dgvDocNoList["docNo", e.RowIndex].Value);
            test_show_report_button();
        }

        /// <summary>
        /// CheckedChanged fires both for the button that turns off and for the one that turns on,
        /// so the Checked test makes each period switch reload once. rad1 starts checked, but its
        /// handler is attached after that, so no load runs before Shown.
        /// </summary>
        private void rad1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rad1.Checked)
                reload_dgv_docnolist();
        }

        private void rad2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rad2.Checked)
                reload_dgv_docnolist();
        }

        private void rad3_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (rad3.Checked)
                reload_dgv_docnolist();
        }

        private void rad4_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (rad4.Checked)
                reload_dgv_docnolist();
        }

        private void rad5_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (rad5.Checked)
                reload_dgv_docnolist();
        }


        /// <summary>
        /// Opens a ReportView for the chosen document only when IsUsePrintPanel returns false for
        /// this program item. Otherwise the click does nothing here.
        /// </summary>
        private void btShowReport_Click(System.Object sender, System.EventArgs e)
        {
            if (!IsUsePrintPanel(ProgramItemId))
            {
                ReportView frmRep = new ReportView(ProgramItemId);
                // The viewer gets docNumber as last set by the selection handlers, not a fresh
                // read of the grid.
                frmRep.DocNumber = docNumber;
                frmRep.Show();
            }
        }

        private void btClose_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Controls are laid out in InitializeComponent. btShowReport starts disabled and rad1
        /// starts checked, which matches the current-month filter used on first load.
        /// </summary>
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btShowReport;
        private System.Windows.Forms.DataGridView dgvDocNoList;
        private System.Windows.Forms.Label lbListTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rad5;
        private System.Windows.Forms.RadioButton rad4;
        private System.Windows.Forms.RadioButton rad3;
        private System.Windows.Forms.RadioButton rad2;
        private System.Windows.Forms.RadioButton rad1;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RUI_DocNo));
            this.btClose = new System.Windows.Forms.Button();
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            this.btShowReport = new System.Windows.Forms.Button();
            this.btShowReport.Click += new System.EventHandler(this.btShowReport_Click);
            this.dgvDocNoList = new System.Windows.Forms.DataGridView();
            this.dgvDocNoList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDocNoList_RowEnter);
            this.lbListTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rad5 = new System.Windows.Forms.RadioButton();
            this.rad4 = new System.Windows.Forms.RadioButton();
            this.rad3 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)this.dgvDocNoList).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            //btClose
            //
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(456, 572);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(131, 38);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            //
            //btShowReport
            //
            this.btShowReport.Enabled = false;
            this.btShowReport.Font = new System.Drawing.Font("Tahoma", 9.0f, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.btShowReport.ForeColor = System.Drawing.Color.DarkRed;
            this.btShowReport.Image = global::BradeLix.Properties.Resources.ico_report;
            this.btShowReport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btShowReport.Location = new System.Drawing.Point(456, 526);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new System.Drawing.Size(131, 38);
            this.btShowReport.TabIndex = 3;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            //
            //dgvDocNoList
            //
            this.dgvDocNoList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDocNoList.Location = new System.Drawing.Point(18, 38);
            this.dgvDocNoList.MultiSelect = false;
            this.dgvDocNoList.Name = "dgvDocNoList";
            this.dgvDocNoList.RowTemplate.Height = 24;
            this.dgvDocNoList.Size = new System.Drawing.Size(569, 389);
            this.dgvDocNoList.TabIndex = 1;
            //
            //lbListTitle
            //
            this.lbListTitle.AutoSize = true;
            this.lbListTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbListTitle.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.lbListTitle.ForeColor = System.Drawing.Color.Peru;
            this.lbListTitle.Location = new System.Drawing.Point(15, 19);
            this.lbListTitle.Name = "lbListTitle";
            this.lbListTitle.Size = new System.Drawing.Size(29, 16);
            this.lbListTitle.TabIndex = 0;
            this.lbListTitle.Text = "xxx";
            //
            //groupBox1
            //
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rad5);
            this.groupBox1.Controls.Add(this.rad4);
            this.groupBox1.Controls.Add(this.rad3);
            this.groupBox1.Controls.Add(this.rad2);
            this.groupBox1.Controls.Add(this.rad1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.groupBox1.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupBox1.Location = new System.Drawing.Point(18, 443);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(363, 167);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "กรองข้อมูลตามช่วงเวลา";
            //
            //rad5
            //
            this.rad5.AutoSize = true;
            this.rad5.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.rad5.ForeColor = System.Drawing.Color.MediumBlue;
            this.rad5.Location = new System.Drawing.Point(30, 137);
            this.rad5.Name = "rad5";
            this.rad5.Size = new System.Drawing.Size(87, 20);
            this.rad5.TabIndex = 4;
            this.rad5.Text = "ก่อนปี พ.ศ.";
            this.rad5.UseVisualStyleBackColor = true;
            this.rad5.CheckedChanged += new System.EventHandler(this.rad5_CheckedChanged);
            //
            //rad4
            //
            this.rad4.AutoSize = true;
            this.rad4.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.rad4.ForeColor = System.Drawing.Color.MediumBlue;
            this.rad4.Location = new System.Drawing.Point(30, 110);
            this.rad4.Name = "rad4";
            this.rad4.Size = new System.Drawing.Size(63, 20);
            this.rad4.TabIndex = 3;
            this.rad4.Text = "ปี พ.ศ.";
            this.rad4.UseVisualStyleBackColor = true;
            this.rad4.CheckedChanged += new System.EventHandler(this.rad4_CheckedChanged);
            //
            //rad3
            //
            this.rad3.AutoSize = true;
            this.rad3.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.rad3.ForeColor = System.Drawing.Color.MediumBlue;
            this.rad3.Location = new System.Drawing.Point(30, 82);
            this.rad3.Name = "rad3";
            this.rad3.Size = new System.Drawing.Size(63, 20);
            this.rad3.TabIndex = 2;
            this.rad3.Text = "ปี พ.ศ.";
            this.rad3.UseVisualStyleBackColor = true;
            this.rad3.CheckedChanged += new System.EventHandler(this.rad3_CheckedChanged);
            //
            //rad2
            //
            this.rad2.AutoSize = true;
            this.rad2.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.rad2.ForeColor = System.Drawing.Color.MediumBlue;
            this.rad2.Location = new System.Drawing.Point(30, 54);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(105, 20);
            this.rad2.TabIndex = 1;
            this.rad2.Text = "เฉพาะปีปัจจุบัน";
            this.rad2.UseVisualStyleBackColor = true;
            this.rad2.CheckedChanged += new System.EventHandler(this.rad2_CheckedChanged);
            //
            //rad1
            //
            this.rad1.AutoSize = true;
            this.rad1.Checked = true;
            this.rad1.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.rad1.ForeColor = System.Drawing.Color.MediumBlue;
            this.rad1.Location = new System.Drawing.Point(30, 26);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(125, 20);
            this.rad1.TabIndex = 0;
            this.rad1.TabStop = true;
            this.rad1.Text = "เฉพาะเดือนปัจจุบัน";
            this.rad1.UseVisualStyleBackColor = true;
            this.rad1.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            //
            //RUI_DocNo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 16.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.ClientSize = new System.Drawing.Size(602, 625);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbListTitle);
            this.Controls.Add(this.dgvDocNoList);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RUI_DocNo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.RUI_CheckList_Shown);
            ((System.ComponentModel.ISupportInitialize)this.dgvDocNoList).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
