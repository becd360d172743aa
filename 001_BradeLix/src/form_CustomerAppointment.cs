/*
 * Shows every crm_customer_appoint row of one customer in a grid and lets the user add a note,
 * optionally with an appointment date, or mark the selected row done by setting is_active to
 * false. Load fills the name label, builds the grid columns once and then fills the rows. Every
 * add or done rereads the whole table through reload_dgvNotes instead of patching the grid. Each
 * database step opens its own connection from NewDbConnection and closes it right after. The link
 * raises EditCustomerData with the customer id and closes this form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Notes and appointments of one customer (crm_customer_appoint): lists them, adds a note or
    /// an appointment, and closes one that is done. The link asks the main menu to open the
    /// customer's record through EditCustomerData.
    /// </summary>
    public class form_CustomerAppointment : UI_FORM_BASE_DB
    {
        private Label lbCustomer;
        private DataGridView dgvNotes;
        private Label label1;
        private TextBox tbxNote;
        private CheckBox cbxIsAppoint;
        private DateTimePicker dtpAppointDate;
        private Button btAdd;
        private Button btDone;
        private Button btClose;
        private LinkLabel llbEditCustomer;

        private IContainer components = null;

        /// <summary>
        /// Never null, because the constructor turns a null id into an empty string, which then
        /// goes into the label and the query parameter.
        /// </summary>
        private string customerId = string.Empty;

        public event EditCustomerDataHandler EditCustomerData;

        public form_CustomerAppointment(string customerId)
        {
            InitializeComponent();
            this.customerId = customerId ?? string.Empty;
        }

        private void form_CustomerAppointment_Load(object sender, EventArgs e)
        {
            DTO_Customer customer = new DTO_Customer();
            customer.Connection = NewDbConnection();
            customer.dbOpen();
            lbCustomer.Text = customerId + "  " + customer.GetProperName(customerId);
            customer.dbClose();

            // The columns must exist before reload_dgvNotes runs, because it writes cells by
            // column name, such as "isReady".
            build_dgvNotes();
            reload_dgvNotes();
        }

        private void build_dgvNotes()
        {
            UTIL_DataGridViewHelper.SetDatagridViewStyleForInquiry(ref this.dgvNotes);
            // FullRowSelect makes a click select the whole row, so btDone_Click finds that row in
            // SelectedRows.
            dgvNotes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            UTIL_DataGridViewHelper uc = new UTIL_DataGridViewHelper();

            // This hidden column carries the row key; btDone_Click reads it back to know which
            // record to close.
            DataGridViewTextBoxColumn colId = uc.CreateDgvTextBoxColumn("id", "customer_appoint_id", "");
            colId.Visible = false;
            DataGridViewCheckBoxColumn colIsAppoint = uc.CreateDgvCheckBoxColumn("isAppoint", "", "นัด");
            colIsAppoint.ReadOnly = true;
            colIsAppoint.FillWeight = 30F;
            // Shows the inverse of is_active, so a record that is done is ticked here.
            DataGridViewCheckBoxColumn colIsReady = uc.CreateDgvCheckBoxColumn("isReady", "", "จบ");
            colIsReady.ReadOnly = true;
            colIsReady.FillWeight = 30F;
            DataGridViewTextBoxColumn colAppoint = uc.CreateDgvTextBoxColumn("appointDateTime", "appoint_datetime", "วันนัด");
            colAppoint.ReadOnly = true;
            colAppoint.FillWeight = 85F;
            DataGridViewTextBoxColumn colNoteDate = uc.CreateDgvTextBoxColumn("noteDateTime", "note_datetime", "วันที่บันทึก");
            colNoteDate.ReadOnly = true;
            colNoteDate.FillWeight = 110F;
            DataGridViewTextBoxColumn colNote = uc.CreateDgvTextBoxColumn("note", "note", "บันทึก");
            colNote.ReadOnly = true;
            colNote.FillWeight = 250F;

            dgvNotes.Columns.Add(colId);
            dgvNotes.Columns.Add(colIsAppoint);
            dgvNotes.Columns.Add(colIsReady);
            dgvNotes.Columns.Add(colAppoint);
            dgvNotes.Columns.Add(colNoteDate);
            dgvNotes.Columns.Add(colNote);
        }

        private void reload_dgvNotes()
        {
            // Rows are cleared first so each reload shows the table afresh instead of appending
            // duplicates.
            dgvNotes.Rows.Clear();

            DTO_CustomerAppoint customerAppoint = new DTO_CustomerAppoint();
            customerAppoint.Connection = NewDbConnection();
            customerAppoint.dbOpen();
            // Rows come ordered by customer_appoint_id, ascending.
            DataTable tbl = UTIL_DbCommand.GetDataTable(customerAppoint.Connection, null,
                "SELECT * FROM crm_customer_appoint WHERE customer_id=@customer_id ORDER BY customer_appoint_id",
                UTIL_DbCommand.Param("customer_id", customerId));
            customerAppoint.dbClose();

            for (int r = 0; r < tbl.Rows.Count; r++)
            {
                int i = dgvNotes.Rows.Add();
                string appointDate = string.Empty;
                // Plain notes have a null appoint_datetime and leave the date cell blank. Both
                // dates are formatted with APP_Config.BuddhistCultureInfo: the appointment as
                // day/month/year and the note time with hours and minutes added.
                if (tbl.Rows[r]["appoint_datetime"] != DBNull.Value)
                    appointDate = UTIL_Data.ToDateTime(tbl.Rows[r]["appoint_datetime"]).ToString("dd/MM/yyyy", APP_Config.BuddhistCultureInfo);
                dgvNotes["id", i].Value = tbl.Rows[r]["customer_appoint_id"].ToString();
                dgvNotes["isAppoint", i].Value = UTIL_Data.ToBoolean(tbl.Rows[r]["is_appoint"]);
                dgvNotes["isReady", i].Value = !UTIL_Data.ToBoolean(tbl.Rows[r]["is_active"]);
                dgvNotes["appointDateTime", i].Value = appointDate;
                dgvNotes["noteDateTime", i].Value = UTIL_Data.ToDateTime(tbl.Rows[r]["note_datetime"]).ToString("dd/MM/yyyy HH:mm", APP_Config.BuddhistCultureInfo);
                dgvNotes["note", i].Value = tbl.Rows[r]["note"].ToString();
                // Records that are done are also drawn in grey.
                if (!UTIL_Data.ToBoolean(tbl.Rows[r]["is_active"]))
                    dgvNotes.Rows[i].DefaultCellStyle.ForeColor = Color.Gray;
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only text adds nothing; otherwise the trimmed text is stored.
            if (tbxNote.Text.Trim() == string.Empty) return;

            DTO_CustomerAppoint customerAppoint = new DTO_CustomerAppoint();
            customerAppoint.Connection = NewDbConnection();
            customerAppoint.dbOpen();
            customerAppoint.SetValue("customer_id", customerId);
            customerAppoint.SetValue("note", tbxNote.Text.Trim());
            customerAppoint.SetValue("note_datetime", DateTime.Now);
            customerAppoint.SetValue("is_appoint", cbxIsAppoint.Checked);
            // appoint_datetime is set only for appointments, and only its date part, so a picker
            // showing 14:30 on a day is stored as midnight of that day.
            if (cbxIsAppoint.Checked)
                customerAppoint.SetValue("appoint_datetime", dtpAppointDate.Value.Date);
            // New records always start active, meaning not done.
            customerAppoint.SetValue("is_active", true);
            customerAppoint.Insert();
            customerAppoint.dbClose();

            tbxNote.Text = string.Empty;
            // Unticking the box fires cbxIsAppoint_CheckedChanged, which disables the date picker
            // again.
            cbxIsAppoint.Checked = false;
            reload_dgvNotes();
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            // With nothing selected the button does nothing; otherwise only the first selected row
            // is closed.
            if (dgvNotes.SelectedRows.Count == 0) return;
            // The id cell holds the key as text, which UTIL_Data.ToInt32 converts back to a
            // number.
            int id = UTIL_Data.ToInt32(dgvNotes.SelectedRows[0].Cells["id"].Value);

            DTO_CustomerAppoint customerAppoint = new DTO_CustomerAppoint();
            customerAppoint.Connection = NewDbConnection();
            customerAppoint.dbOpen();
            // Only is_active changes, so running this on a record that is already done leaves it
            // as it was.
            UTIL_DbCommand.Execute(customerAppoint.Connection, null,
                "UPDATE crm_customer_appoint SET is_active=false WHERE customer_appoint_id=@id",
                UTIL_DbCommand.Param("id", id));
            customerAppoint.dbClose();

            reload_dgvNotes();
        }

        private void cbxIsAppoint_CheckedChanged(object sender, EventArgs e)
        {
            dtpAppointDate.Enabled = cbxIsAppoint.Checked;
        }

        private void llbEditCustomer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Raised before Close, so the subscriber receives the customer id while this form is
            // still open.
            if (EditCustomerData != null) EditCustomerData(new EditCustomerDataArgs(customerId));
            this.Close();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbCustomer = new System.Windows.Forms.Label();
            this.dgvNotes = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxNote = new System.Windows.Forms.TextBox();
            this.cbxIsAppoint = new System.Windows.Forms.CheckBox();
            this.dtpAppointDate = new System.Windows.Forms.DateTimePicker();
            this.btAdd = new System.Windows.Forms.Button();
            this.btDone = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.llbEditCustomer = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotes)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCustomer
            // 
            this.lbCustomer.AutoSize = true;
            this.lbCustomer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomer.Location = new System.Drawing.Point(12, 10);
            this.lbCustomer.Name = "lbCustomer";
            this.lbCustomer.Size = new System.Drawing.Size(100, 16);
            this.lbCustomer.TabIndex = 0;
            // 
            // dgvNotes
            // 
            this.dgvNotes.Location = new System.Drawing.Point(12, 35);
            this.dgvNotes.Name = "dgvNotes";
            this.dgvNotes.Size = new System.Drawing.Size(640, 230);
            this.dgvNotes.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 278);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "บันทึก";
            // 
            // tbxNote
            // 
            this.tbxNote.Location = new System.Drawing.Point(70, 275);
            this.tbxNote.MaxLength = 1024;
            this.tbxNote.Multiline = true;
            this.tbxNote.Name = "tbxNote";
            this.tbxNote.Size = new System.Drawing.Size(582, 50);
            this.tbxNote.TabIndex = 3;
            // 
            // cbxIsAppoint
            // 
            this.cbxIsAppoint.AutoSize = true;
            this.cbxIsAppoint.Location = new System.Drawing.Point(70, 335);
            this.cbxIsAppoint.Name = "cbxIsAppoint";
            this.cbxIsAppoint.Size = new System.Drawing.Size(60, 20);
            this.cbxIsAppoint.TabIndex = 4;
            this.cbxIsAppoint.Text = "นัดวันที่";
            this.cbxIsAppoint.UseVisualStyleBackColor = true;
            this.cbxIsAppoint.CheckedChanged += new System.EventHandler(this.cbxIsAppoint_CheckedChanged);
            // 
            // dtpAppointDate
            // 
            this.dtpAppointDate.Enabled = false;
            this.dtpAppointDate.Location = new System.Drawing.Point(150, 333);
            this.dtpAppointDate.Name = "dtpAppointDate";
            this.dtpAppointDate.Size = new System.Drawing.Size(170, 23);
            this.dtpAppointDate.TabIndex = 5;
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(370, 330);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(90, 31);
            this.btAdd.TabIndex = 6;
            this.btAdd.Text = "เพิ่มบันทึก";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btDone
            // 
            this.btDone.Location = new System.Drawing.Point(466, 330);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(90, 31);
            this.btDone.TabIndex = 7;
            this.btDone.Text = "จบรายการ";
            this.btDone.UseVisualStyleBackColor = true;
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(562, 330);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(90, 31);
            this.btClose.TabIndex = 8;
            this.btClose.Text = "ปิด";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // llbEditCustomer
            // 
            this.llbEditCustomer.AutoSize = true;
            this.llbEditCustomer.Location = new System.Drawing.Point(540, 10);
            this.llbEditCustomer.Name = "llbEditCustomer";
            this.llbEditCustomer.Size = new System.Drawing.Size(110, 16);
            this.llbEditCustomer.TabIndex = 9;
            this.llbEditCustomer.TabStop = true;
            this.llbEditCustomer.Text = "แก้ไขข้อมูลลูกค้า";
            this.llbEditCustomer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbEditCustomer_LinkClicked);
            // 
            // form_CustomerAppointment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(664, 372);
            this.Controls.Add(this.llbEditCustomer);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btDone);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.dtpAppointDate);
            this.Controls.Add(this.cbxIsAppoint);
            this.Controls.Add(this.tbxNote);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvNotes);
            this.Controls.Add(this.lbCustomer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_CustomerAppointment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "บันทึก/นัด ลูกค้า";
            this.Load += new System.EventHandler(this.form_CustomerAppointment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
