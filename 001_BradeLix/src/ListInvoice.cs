/*
 * Shows a read-only grid of today's sales, newest first. When the form loads, it styles the grid
 * and adds four text columns. It then queries sal_invoice for rows dated from midnight today up to
 * midnight tomorrow and copies each row into the grid as formatted text. The cells are filled by
 * hand, by column name. Escape closes the form.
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
    /// Lists today's sale invoices (newest first) for the simple sale screen.
    /// </summary>
    public class ListInvoice : UI_FORM_BASE_DB
    {
        private DataGridView dgvInvoice;

        private IContainer components = null;

        public ListInvoice()
        {
            InitializeComponent();
        }

        private void ListInvoice_Load(object sender, EventArgs e)
        {
            UTIL_DataGridViewHelper.SetDatagridViewStyleForInquiry(ref this.dgvInvoice);
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            // The first argument is the column name that the fill loop below uses as the cell
            // index, so the two must match.
            DataGridViewTextBoxColumn invoiceNo = helper.CreateDgvTextBoxColumn("invoiceNo", "invoice_no", "เลขที่");
            DataGridViewTextBoxColumn sellingDate = helper.CreateDgvTextBoxColumn("sellingDate", "selling_date", "วันที่ขาย");
            DataGridViewTextBoxColumn customerId = helper.CreateDgvTextBoxColumn("customerId", "customer_id", "รหัสลูกค้า");
            DataGridViewTextBoxColumn amount = helper.CreateDgvTextBoxColumn("amount", "net_amount_inc_vat", "จำนวนเงิน");
            // Amounts are right-aligned so their decimal places line up.
            amount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvInvoice.Columns.Add(invoiceNo);
            dgvInvoice.Columns.Add(sellingDate);
            dgvInvoice.Columns.Add(customerId);
            dgvInvoice.Columns.Add(amount);

            NpgsqlConnection conn = NewDbConnection();
            conn.Open();
            // The range is half-open. With today the 5th, a sale at 23:59 on the 5th is listed,
            // and one at 00:00 on the 6th is not.
            DataTable dt = UTIL_DbCommand.GetDataTable(conn, null,
                "SELECT invoice_no, selling_date, customer_id, net_amount_inc_vat FROM sal_invoice WHERE selling_date>=@from AND selling_date<@to ORDER BY selling_date DESC",
                UTIL_DbCommand.Param("from", DateTime.Today),
                UTIL_DbCommand.Param("to", DateTime.Today.AddDays(1)));
            conn.Close();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int row = dgvInvoice.Rows.Add();
                dgvInvoice["invoiceNo", row].Value = dt.Rows[i]["invoice_no"].ToString();
                // Dates show day/month/year and time in the culture held by
                // APP_Config.BuddhistCultureInfo.
                dgvInvoice["sellingDate", row].Value = UTIL_Data.ToDateTime(dt.Rows[i]["selling_date"]).ToString("dd/MM/yyyy HH:mm", APP_Config.BuddhistCultureInfo);
                dgvInvoice["customerId", row].Value = dt.Rows[i]["customer_id"].ToString();
                // The amount is converted to decimal and passed APP_Config.CurrencyDecimalShow as
                // its decimal setting.
                dgvInvoice["amount", row].Value = UTIL_Data.ToProperText(UTIL_Data.ToDecimal(dt.Rows[i]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow, true);
            }
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                // Escape closes the form, and the key still goes on to the base handler
                // afterwards.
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
            this.dgvInvoice = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoice)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvInvoice
            // 
            this.dgvInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInvoice.Location = new System.Drawing.Point(0, 0);
            this.dgvInvoice.Name = "dgvInvoice";
            this.dgvInvoice.Size = new System.Drawing.Size(560, 420);
            this.dgvInvoice.TabIndex = 0;
            // 
            // ListInvoice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Controls.Add(this.dgvInvoice);
            this.Name = "ListInvoice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "รายการขายวันนี้";
            this.Load += new System.EventHandler(this.ListInvoice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoice)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
