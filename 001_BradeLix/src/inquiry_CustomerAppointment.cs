/*
 * Shows customer appointment and note records in a read-only grid filtered by two radio groups.
 * The first group shows appointments only, notes only or all; the second shows unfinished records
 * only or all. On Shown the columns are built once, then reload_dgv1 fills them from the customer
 * appointment table, looks up each customer's name and strikes out rows whose is_active is false.
 * Double-clicking a note cell opens the note dialog modally, and its update event refreshes just
 * that cell from the database.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public class inquiry_CustomerAppointment : UI_FORM_BASE_DB
    {
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radA2;
        private System.Windows.Forms.RadioButton radA1;
        private System.Windows.Forms.RadioButton radB1;
        private System.Windows.Forms.RadioButton radB2;
        private System.Windows.Forms.RadioButton radA3;
        private System.Windows.Forms.Button btClose;

        /// <summary>
        /// Put on every note cell by reload_dgv1; it points to the double-click that opens the note
        /// dialog.
        /// </summary>
        private string noteToolTipText = "ดับเบิ้ลคลิก ! เพื่อเปิดหน้าต่าง 'บันทึก'";

        private System.ComponentModel.IContainer components = null;

        public inquiry_CustomerAppointment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// reload_dgv1 fills cells by column name, so the columns must exist first; build_dgv1 runs
        /// only here, once.
        /// </summary>
        private void inquiry_CustomerAppointment_Shown(object sender, System.EventArgs e)
        {
            build_dgv1();
            reload_dgv1();
        }

        // ESC ให้ปิด Form
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message message, System.Windows.Forms.Keys keys)
        {
            // Escape closes the form, but the key still goes to the base so other command keys
            // keep their normal handling.
            switch (keys)
            {
                case System.Windows.Forms.Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        // ใช้สำหรับเลื่อน Form ไปมาได้
        private void inquiry_CustomerAppointment_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                UI_FORM_BASE.ReleaseCapture();
                UI_FORM_BASE.SendMessage(this.Handle, 161, 2, 0);
            }
        }

        #region== Build DataGridView =======

        /// <summary>
        /// The column names set here ("id", "isAppoint", "note" and the rest) are the keys
        /// reload_dgv1 and the handlers use. Every call adds another full set, so it is called
        /// once.
        /// </summary>
        private void build_dgv1()
        {            
            UTIL_DataGridViewHelper.SetDatagridViewStyleForInquiry(ref this.dgv1);
            var uc = new UTIL_DataGridViewHelper();

            // create 'hidden' column
            DataGridViewTextBoxColumn col1 = uc.CreateDgvTextBoxColumn("id", "customer_appoint_id", "");
            // Holds customer_appoint_id for the double-click handler, and must stay at index 0
            // because set_ready_row_format starts at 1.
            col1.Visible = false;

            // create regular columns       
            DataGridViewCheckBoxColumn col2 = uc.CreateDgvCheckBoxColumn("isAppoint", "", "นัด");
            col2.ReadOnly = true;
            col2.FillWeight = 30F;
            col2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewCheckBoxColumn col3 = uc.CreateDgvCheckBoxColumn("isReady", "", "จบ");
            col3.ReadOnly = true;
            col3.FillWeight = 30F;
            col3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn col4 = uc.CreateDgvTextBoxColumn("appointDateTime", "appoint_datetime", "วันนัด");
            col4.ReadOnly = true;
            col4.FillWeight = 85F;
            col4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn col5 = uc.CreateDgvTextBoxColumn("noteDateTime", "note_datetime", "วันที่บันทึก");
            col5.ReadOnly = true;
            col5.FillWeight = 120F;
            col5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn col6 = uc.CreateDgvTextBoxColumn("customerId", "customer_id", "รหัสลูกค้า");
            col6.ReadOnly = true;
            col6.FillWeight = 85F;

            DataGridViewTextBoxColumn col7 = uc.CreateDgvTextBoxColumn("customerName", "", "ชื่อลูกค้า");
            col7.ReadOnly = true;
            col7.FillWeight = 125F;

            DataGridViewTextBoxColumn col8 = uc.CreateDgvTextBoxColumn("note", "note", "บันทึก");
            col8.ReadOnly = true;
            col8.FillWeight = 225F;

            // add columns to DataGridView   
            this.dgv1.Columns.Add(col1);
            this.dgv1.Columns.Add(col2);
            this.dgv1.Columns.Add(col3);
            this.dgv1.Columns.Add(col4);
            this.dgv1.Columns.Add(col5);
            this.dgv1.Columns.Add(col6);
            this.dgv1.Columns.Add(col7);
            this.dgv1.Columns.Add(col8);
        }

        /// <summary>
        /// Strikes out every cell of the row except column 0, the hidden id, with a new font per
        /// cell built from the grid default.
        /// </summary>
        private void set_ready_row_format(int rowIndex)
        {
            // เริ่ม Cell ที่ 1 เป็น isAppoint
            for (int i = 1; i < this.dgv1.Columns.Count; i++)
            {
                this.dgv1[i, rowIndex].Style.Font = new Font(this.dgv1.DefaultCellStyle.Font, FontStyle.Strikeout);
            }
        }

        #endregion

        #region=== Reload ===============================

        /// <summary>
        /// Rebuilds the whole grid. It clears the rows, then opens two connections, one for
        /// appointments and one for the per-row customer name lookup, and closes both at the end.
        /// </summary>
        private void reload_dgv1()
        {
            this.dgv1.Rows.Clear();

            // ตาราง customers
            var customer = new DTO_Customer();
            customer.Connection = this.NewDbConnection();
            customer.dbOpen();

            // ตาราง customersAppoints
            var customerAppoint = new DTO_CustomerAppoint();
            customerAppoint.Connection = this.NewDbConnection();
            customerAppoint.dbOpen();

            string[] columns = { "*" };
            string where = string.Empty;
            // The first group chooses the is_appoint filter (radA3 adds none), and radB1 appends
            // is_active, joined with AND only when a filter already exists. So radA2 with radB1
            // gives "NOT is_appoint AND is_active", while radA3 with radB2 passes an empty filter.
            if (radA1.Checked) where += "is_appoint";
            if (radA2.Checked) where += "NOT is_appoint";
            if (radB1.Checked) where += (where != string.Empty ? " AND " :  "") + "is_active";            
            string[] order = { "customer_appoint_id" };
            DataTable tbl = customerAppoint.GetDataTable(columns, where, order);

            if (tbl.Rows.Count > 0)
            {
                int i = -1;
                for (int r = 0; r < tbl.Rows.Count; r++)
                {
                    // add new row
                    i = this.dgv1.Rows.Add();

                    // format full datetime  to date only string
                    string myAppDatetime = string.Empty;
                    // A missing date comes back as DBNull, whose text is empty, so that row shows
                    // a blank appointment date.
                    if (tbl.Rows[r]["appoint_datetime"] != null) 
                    {
                        if (tbl.Rows[r]["appoint_datetime"].ToString() != string.Empty)
                        {
                            myAppDatetime = UTIL_Data.ToDateTime(tbl.Rows[r]["appoint_datetime"]).ToString("dd/MM/yyyy", APP_Config.BuddhistCultureInfo);
                        }
                    }
                    // A record counts as finished (the isReady column) once it is no longer
                    // active.
                    bool isReady = !UTIL_Data.ToBoolean(tbl.Rows[r]["is_active"]);

                    // prepare data
                    this.dgv1["id",             i].Value = tbl.Rows[r]["customer_appoint_id"].ToString();
                    this.dgv1["isAppoint",      i].Value = UTIL_Data.ToBoolean(tbl.Rows[r]["is_appoint"]);
                    this.dgv1["isReady",        i].Value = isReady;
                    this.dgv1["appointDateTime",i].Value = myAppDatetime;
                    this.dgv1["noteDateTime",   i].Value = UTIL_Data.ToDateTime(tbl.Rows[r]["note_datetime"]).ToString("dd/MM/yyyy HH:mm", APP_Config.BuddhistCultureInfo);
                    this.dgv1["customerId",     i].Value = tbl.Rows[r]["customer_id"].ToString();
                    // One name lookup is made per row through the customer connection.
                    this.dgv1["customerName",   i].Value = customer.GetProperName(tbl.Rows[r]["customer_id"].ToString());
                    this.dgv1["note",           i].Value = tbl.Rows[r]["note"].ToString();

                    // format column's color
                    this.dgv1["appointDateTime",i].Style.ForeColor = Color.MediumBlue;
                    this.dgv1["noteDateTime",   i].Style.ForeColor = Color.Gray;

                    this.dgv1["note", i].ToolTipText = this.noteToolTipText;

                    // Format : Column isReady
                    if (isReady) set_ready_row_format(r);
                }
            }

            // close connection
            customerAppoint.dbClose();
            customer.dbClose();
        }

        private void radA1_CheckedChanged(object sender , System.EventArgs e)
        {
            // CheckedChanged fires both for the button being cleared and for the one being
            // checked; testing Checked makes each switch reload once. The other radio handlers
            // follow the same rule.
            if (radA1.Checked)
            {
                reload_dgv1();
            }
        }

        private void radA2_CheckedChanged(object sender , System.EventArgs e)
        {
            if (radA2.Checked)
            {
                reload_dgv1();
            }
        }

        private void radA3_CheckedChanged(object sender , System.EventArgs e)
        {
            if (radA3.Checked)
            {
                reload_dgv1();
            }
        }

        private void radB1_CheckedChanged(object sender , System.EventArgs e)
        {
            if (radB1.Checked)
            {
                reload_dgv1();
            }
        }

        private void radB2_CheckedChanged(object sender , System.EventArgs e)
        {
            if (radB2.Checked)
            {
                reload_dgv1();
            }
        }

        #endregion

        #region=== Internal DataGridView ================

        private void dgv1_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Clicks on headers arrive with index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            string columnsName = dgv1.Columns[e.ColumnIndex].Name; // name of the columns
            int id = UTIL_Data.ToInt32(dgv1["id", e.RowIndex].Value);
            string customerId = dgv1["customerId", e.RowIndex].Value.ToString();

            if (columnsName == "note")
            {
                // The row index is passed in so the update event can name the grid row to refresh;
                // the dialog is modal and is disposed as soon as it closes.
                var frmCustomerAppointNote = new form_CustomerAppointNote(id, e.RowIndex);
                frmCustomerAppointNote.CustomerAppointmentNoteUpdated += 
                    new CustomerAppointmentNoteUpdatedHandler(frmCustomerAppointNote_CustomerAppointmentNoteUpdated);
                frmCustomerAppointNote.CustomerId = customerId;
                frmCustomerAppointNote.ShowDialog();
                frmCustomerAppointNote.Dispose();
            }
        }

        /// <summary>
        /// Event handler. Called when the CustomerAppointmentNoteUpdated event is raised.
        /// </summary>
        private void frmCustomerAppointNote_CustomerAppointmentNoteUpdated(CustomerAppointmentNoteUpdatedArgs e)
        {
            // Reads the saved note again over a fresh connection and writes it into the note cell
            // of the row named by the event, without reloading the grid.
            var customerAppoint = new DTO_CustomerAppoint();            
            customerAppoint.Connection = NewDbConnection();
            customerAppoint.dbOpen();
            this.dgv1["note", e.RowIndex].Value = customerAppoint.GetNote(e.CustomerAppointId); 
            customerAppoint.dbClose();
        }
        #endregion

        #region=== Event Handles ========================

        private void btClose_MouseDown(object sender , MouseEventArgs e)
        {
            // The pressed image shows only while the button is held; MouseUp and MouseLeave both
            // restore the normal image, so dragging off the button does not leave it looking
            // pressed.
            this.btClose.BackgroundImage = Properties.Resources.bt_glass_blue1_;
        }

        private void btClose_MouseUp(object sender, MouseEventArgs e)
        {
            this.btClose.BackgroundImage = Properties.Resources.bt_glass_blue1;
        }

        private void btClose_MouseLeave(object sender, EventArgs e)
        {
            this.btClose.BackgroundImage = Properties.Resources.bt_glass_blue1;
        }

        private void btClose_Click(object sender , EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region=== Designer =============================

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// radA3 and radB1 are checked before their CheckedChanged handlers are attached, so no
        /// reload runs before Shown has built the columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BradeLix.inquiry_CustomerAppointment));
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radA3 = new System.Windows.Forms.RadioButton();
            this.radA2 = new System.Windows.Forms.RadioButton();
            this.radA1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radB2 = new System.Windows.Forms.RadioButton();
            this.radB1 = new System.Windows.Forms.RadioButton();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgv1.Location = new System.Drawing.Point(0, 0);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowTemplate.Height = 24;
            this.dgv1.Size = new System.Drawing.Size(750, 350);
            this.dgv1.TabIndex = 0;
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radA3);
            this.groupBox1.Controls.Add(this.radA2);
            this.groupBox1.Controls.Add(this.radA1);
            this.groupBox1.Location = new System.Drawing.Point(23, 356);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(197, 96);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // radA3
            // 
            this.radA3.AutoSize = true;
            this.radA3.Checked = true;
            this.radA3.Location = new System.Drawing.Point(19, 67);
            this.radA3.Name = "radA3";
            this.radA3.Size = new System.Drawing.Size(89, 18);
            this.radA3.TabIndex = 2;
            this.radA3.TabStop = true;
            this.radA3.Text = "แสดงทั้งหมด";
            this.radA3.UseVisualStyleBackColor = true;
            this.radA3.CheckedChanged += new System.EventHandler(this.radA3_CheckedChanged);
            // 
            // radA2
            // 
            this.radA2.AutoSize = true;
            this.radA2.Location = new System.Drawing.Point(19, 42);
            this.radA2.Name = "radA2";
            this.radA2.Size = new System.Drawing.Size(112, 18);
            this.radA2.TabIndex = 1;
            this.radA2.Text = "แสดงเฉพาะบันทึก";
            this.radA2.UseVisualStyleBackColor = true;
            this.radA2.CheckedChanged += new System.EventHandler(this.radA2_CheckedChanged);
            // 
            // radA1
            // 
            this.radA1.AutoSize = true;
            this.radA1.Location = new System.Drawing.Point(19, 17);
            this.radA1.Name = "radA1";
            this.radA1.Size = new System.Drawing.Size(131, 18);
            this.radA1.TabIndex = 0;
            this.radA1.Text = "แสดงเฉพาะรายการนัด";
            this.radA1.UseVisualStyleBackColor = true;
            this.radA1.CheckedChanged += new System.EventHandler(this.radA1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radB2);
            this.groupBox2.Controls.Add(this.radB1);
            this.groupBox2.Location = new System.Drawing.Point(241, 356);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(226, 72);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // radB2
            // 
            this.radB2.AutoSize = true;
            this.radB2.Location = new System.Drawing.Point(20, 42);
            this.radB2.Name = "radB2";
            this.radB2.Size = new System.Drawing.Size(89, 18);
            this.radB2.TabIndex = 1;
            this.radB2.Text = "แสดงทั้งหมด";
            this.radB2.UseVisualStyleBackColor = true;
            this.radB2.CheckedChanged += new System.EventHandler(this.radB2_CheckedChanged);
            // 
            // radB1
            // 
            this.radB1.AutoSize = true;
            this.radB1.Checked = true;
            this.radB1.Location = new System.Drawing.Point(20, 17);
            this.radB1.Name = "radB1";
            this.radB1.Size = new System.Drawing.Size(189, 18);
            this.radB1.TabIndex = 0;
            this.radB1.TabStop = true;
            this.radB1.Text = "แสดงเฉพาะรายการที่ยังไม่เสร็จสิ้น";
            this.radB1.UseVisualStyleBackColor = true;
            this.radB1.CheckedChanged += new System.EventHandler(this.radB1_CheckedChanged);
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.Transparent;
            this.btClose.BackgroundImage = BradeLix.Properties.Resources.bt_glass_blue1;
            this.btClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClose.FlatAppearance.BorderSize = 0;
            this.btClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btClose.ForeColor = System.Drawing.Color.DarkBlue;
            this.btClose.Image = BradeLix.Properties.Resources.pic_bt_delete_small;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(615, 415);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(122, 37);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "ปิด";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.MouseLeave += new System.EventHandler(this.btClose_MouseLeave);
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            this.btClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btClose_MouseDown);
            this.btClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btClose_MouseUp);
            // 
            // inquiry_CustomerAppointment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(750, 464);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgv1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "inquiry_CustomerAppointment";
            this.Text = "Inquiry : แสดงบันทึก/นัด ลูกค้า";
            this.Shown += new System.EventHandler(this.inquiry_CustomerAppointment_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.inquiry_CustomerAppointment_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }

}
