/*
 * Loads the note of one crm_customer_appoint row into a text box, lets the user edit it, and
 * writes it back with a parameterized UPDATE keyed by the id given to the constructor. Load also
 * shows CustomerId beside the name DTO_Customer returns for it, so callers set CustomerId before
 * the form loads. After saving, the form raises CustomerAppointmentNoteUpdated with that id and
 * the list row index it was given, so the opener can refresh that row, and then it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Edits the text of one customer note or appointment and reports the change with the row of
    /// the list it came from.
    /// </summary>
    public class form_CustomerAppointNote : UI_FORM_BASE_DB
    {
        private Label lbCustomer;
        private TextBox tbxNote;
        private Button btSave;
        private Button btClose;

        private IContainer components = null;

        private int customerAppointId;
        /// <summary>
        /// Not used to read any data; it is only handed back in the event so the subscriber knows
        /// which of its list rows to refresh.
        /// </summary>
        private int rowIndex;

        public event CustomerAppointmentNoteUpdatedHandler CustomerAppointmentNoteUpdated;

        /// <summary>
        /// Read only in the Load handler, so it must be set between construction and showing the
        /// form to appear in the label.
        /// </summary>
        public string CustomerId { get; set; }

        public form_CustomerAppointNote(int customerAppointId, int rowIndex)
        {
            InitializeComponent();
            this.customerAppointId = customerAppointId;
            this.rowIndex = rowIndex;
        }

        private void form_CustomerAppointNote_Load(object sender, EventArgs e)
        {
            DTO_CustomerAppoint customerAppoint = new DTO_CustomerAppoint();
            customerAppoint.Connection = NewDbConnection();
            customerAppoint.dbOpen();
            // Each read opens its own connection and closes it as soon as the value is in hand.
            tbxNote.Text = customerAppoint.GetNote(customerAppointId);
            customerAppoint.dbClose();

            DTO_Customer customer = new DTO_Customer();
            customer.Connection = NewDbConnection();
            customer.dbOpen();
            lbCustomer.Text = CustomerId + "  " + customer.GetProperName(CustomerId);
            customer.dbClose();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            DTO_CustomerAppoint customerAppoint = new DTO_CustomerAppoint();
            customerAppoint.Connection = NewDbConnection();
            customerAppoint.dbOpen();
            // The note text is written exactly as typed, without trimming, so an empty box stores
            // an empty note.
            UTIL_DbCommand.Execute(customerAppoint.Connection, null,
                "UPDATE crm_customer_appoint SET note=@note WHERE customer_appoint_id=@id",
                UTIL_DbCommand.Param("note", tbxNote.Text),
                UTIL_DbCommand.Param("id", customerAppointId));
            customerAppoint.dbClose();

            // Raised only after the UPDATE call has returned, so a subscriber that rereads the row
            // sees the new note.
            if (CustomerAppointmentNoteUpdated != null)
                CustomerAppointmentNoteUpdated(new CustomerAppointmentNoteUpdatedArgs(customerAppointId, rowIndex));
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
                // Escape closes the form, and the key is still passed on to the base handler,
                // whose result is returned.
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
            this.tbxNote = new System.Windows.Forms.TextBox();
            this.btSave = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbCustomer
            // 
            this.lbCustomer.AutoSize = true;
            this.lbCustomer.Location = new System.Drawing.Point(12, 10);
            this.lbCustomer.Name = "lbCustomer";
            this.lbCustomer.Size = new System.Drawing.Size(100, 16);
            this.lbCustomer.TabIndex = 0;
            // 
            // tbxNote
            // 
            this.tbxNote.Location = new System.Drawing.Point(12, 35);
            this.tbxNote.MaxLength = 1024;
            this.tbxNote.Multiline = true;
            this.tbxNote.Name = "tbxNote";
            this.tbxNote.Size = new System.Drawing.Size(420, 120);
            this.tbxNote.TabIndex = 1;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(246, 165);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(90, 31);
            this.btSave.TabIndex = 2;
            this.btSave.Text = "บันทึก";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(342, 165);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(90, 31);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "ปิด";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // form_CustomerAppointNote
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(444, 208);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tbxNote);
            this.Controls.Add(this.lbCustomer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_CustomerAppointNote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "บันทึก";
            this.Load += new System.EventHandler(this.form_CustomerAppointNote_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
