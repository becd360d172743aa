/*
 * Reads the prescriber fields of one invoice when the form loads and writes them back on save with
 * a single parameterized UPDATE. Each handler opens its own connection and closes it before it
 * returns. Save and close both end the dialog, and only save writes to the database.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Records who prescribed the sale of an invoice: the prescriber's name and address, kept on
    /// the invoice row (sal_invoice.prescriber_name, prescriber_address).
    /// </summary>
    public class form_Prescription : UI_FORM_BASE_DB
    {
        private Label lbInvoiceNo;
        private Label label1;
        private TextBox tbxPrescriberName;
        private Label label2;
        private TextBox tbxPrescriberAddress;
        private Button btSave;
        private Button btClose;

        private IContainer components = null;

        /// <summary>
        /// A null passed to the constructor is sent to the database as an empty string by both
        /// queries.
        /// </summary>
        private string invoiceNo = string.Empty;

        public form_Prescription(string invoiceNo)
        {
            InitializeComponent();

            this.invoiceNo = invoiceNo;
            lbInvoiceNo.Text = "ใบกำกับสินค้า/ใบเสร็จฯ เลขที่ " + invoiceNo;
        }

        private void form_Prescription_Load(object sender, EventArgs e)
        {
            NpgsqlConnection conn = NewDbConnection();
            conn.Open();
            // The invoice number is passed as a parameter, so it never becomes part of the SQL
            // text.
            DataTable dt = UTIL_DbCommand.GetDataTable(conn, null,
                "SELECT prescriber_name, prescriber_address FROM sal_invoice WHERE invoice_no=@invoice_no",
                UTIL_DbCommand.Param("invoice_no", invoiceNo ?? string.Empty));
            conn.Close();

            // The invoice must be saved before a prescription can be kept on it.
            if (dt.Rows.Count > 0)
            {
                tbxPrescriberName.Text = dt.Rows[0]["prescriber_name"].ToString();
                tbxPrescriberAddress.Text = dt.Rows[0]["prescriber_address"].ToString();
            }
            else
            {
                // With no matching row, both fields and the save button are disabled, leaving only
                // close, so the UPDATE can never run against an invoice that does not exist.
                tbxPrescriberName.Enabled = false;
                tbxPrescriberAddress.Enabled = false;
                btSave.Enabled = false;
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            NpgsqlConnection conn = NewDbConnection();
            conn.Open();
            // The text is saved as it stands, empty text included; the MaxLength limits of 80 and
            // 255 set in InitializeComponent are the only length checks.
            UTIL_DbCommand.Execute(conn, null,
                "UPDATE sal_invoice SET prescriber_name=@prescriber_name, prescriber_address=@prescriber_address WHERE invoice_no=@invoice_no",
                UTIL_DbCommand.Param("prescriber_name", tbxPrescriberName.Text),
                UTIL_DbCommand.Param("prescriber_address", tbxPrescriberAddress.Text),
                UTIL_DbCommand.Param("invoice_no", invoiceNo ?? string.Empty));
            conn.Close();
            // The form closes only after the update returns, so if Execute throws, the dialog
            // stays open.
            this.Close();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            // Escape closes the dialog, and every key, Escape included, still goes on to the base
            // handling.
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
            this.lbInvoiceNo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxPrescriberName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxPrescriberAddress = new System.Windows.Forms.TextBox();
            this.btSave = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbInvoiceNo
            // 
            this.lbInvoiceNo.AutoSize = true;
            this.lbInvoiceNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbInvoiceNo.Location = new System.Drawing.Point(15, 12);
            this.lbInvoiceNo.Name = "lbInvoiceNo";
            this.lbInvoiceNo.Size = new System.Drawing.Size(150, 16);
            this.lbInvoiceNo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "ชื่อผู้สั่งจ่ายยา";
            // 
            // tbxPrescriberName
            // 
            this.tbxPrescriberName.Location = new System.Drawing.Point(125, 42);
            this.tbxPrescriberName.MaxLength = 80;
            this.tbxPrescriberName.Name = "tbxPrescriberName";
            this.tbxPrescriberName.Size = new System.Drawing.Size(330, 23);
            this.tbxPrescriberName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "สถานที่/ที่อยู่";
            // 
            // tbxPrescriberAddress
            // 
            this.tbxPrescriberAddress.Location = new System.Drawing.Point(125, 75);
            this.tbxPrescriberAddress.MaxLength = 255;
            this.tbxPrescriberAddress.Multiline = true;
            this.tbxPrescriberAddress.Name = "tbxPrescriberAddress";
            this.tbxPrescriberAddress.Size = new System.Drawing.Size(330, 60);
            this.tbxPrescriberAddress.TabIndex = 4;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(269, 148);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(90, 31);
            this.btSave.TabIndex = 5;
            this.btSave.Text = "บันทึก";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(365, 148);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(90, 31);
            this.btClose.TabIndex = 6;
            this.btClose.Text = "ปิด";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // form_Prescription
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(474, 195);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tbxPrescriberAddress);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxPrescriberName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbInvoiceNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_Prescription";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "บันทึกข้อมูลใบสั่งยา";
            this.Load += new System.EventHandler(this.form_Prescription_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
