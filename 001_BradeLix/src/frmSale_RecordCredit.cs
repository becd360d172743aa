using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Npgsql;

namespace BradeLix
{
	/// <summary>
	/// Credit-sale confirmation form: it loads one invoice's customer and totals for display, lets
	/// the user change only the receipt due date, and on Record posts the invoice in a database
	/// transaction. Connections come from NewDbConnection, which this class does not define.
	/// </summary>
	public class frmSale_RecordCredit : UI_FORM_BASE_DB
	{
		// *** Windows Form Designer generated code ***
		#region Windows Form Designer generated code
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The invoice, customer and amount boxes are read-only and skipped by Tab, so only the
		/// due-date picker and the two buttons take focus.
		/// </summary>
		private System.Windows.Forms.TextBox tbxInvoiceNo;
		private System.Windows.Forms.Button btRecord;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbxCustomerId;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbxCustomerName;
		private System.Windows.Forms.Label lbNetAmountExcVat;
		private System.Windows.Forms.TextBox tbxNetAmountExcVat;
		private System.Windows.Forms.Label lbVatRate;
		private System.Windows.Forms.Label lbVatAmount;
		private System.Windows.Forms.TextBox tbxVatRate;
		private System.Windows.Forms.TextBox tbxVatAmount;
		private System.Windows.Forms.Label lbNetAmount;
		private System.Windows.Forms.TextBox tbxNetAmount;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.DateTimePicker dtpReceiptDueDate;
		private System.Windows.Forms.Button btCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSale_RecordCredit));
			this.label1 = new System.Windows.Forms.Label();
			this.tbxInvoiceNo = new System.Windows.Forms.TextBox();
			this.btRecord = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.tbxCustomerId = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbxCustomerName = new System.Windows.Forms.TextBox();
			this.lbNetAmountExcVat = new System.Windows.Forms.Label();
			this.tbxNetAmountExcVat = new System.Windows.Forms.TextBox();
			this.lbVatRate = new System.Windows.Forms.Label();
			this.lbVatAmount = new System.Windows.Forms.Label();
			this.tbxVatRate = new System.Windows.Forms.TextBox();
			this.tbxVatAmount = new System.Windows.Forms.TextBox();
			this.lbNetAmount = new System.Windows.Forms.Label();
			this.tbxNetAmount = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.dtpReceiptDueDate = new System.Windows.Forms.DateTimePicker();
			this.btCancel = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(33, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(108, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "เลขที่ใบส่งสินค้า";
			// 
			// tbxInvoiceNo
			// 
			this.tbxInvoiceNo.Location = new System.Drawing.Point(156, 18);
			this.tbxInvoiceNo.Name = "tbxInvoiceNo";
			this.tbxInvoiceNo.ReadOnly = true;
			this.tbxInvoiceNo.Size = new System.Drawing.Size(221, 26);
			this.tbxInvoiceNo.TabIndex = 1;
			this.tbxInvoiceNo.TabStop = false;
			// 
			// btRecord
			// 
			this.btRecord.BackColor = System.Drawing.Color.Transparent;
			this.btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2;
			this.btRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btRecord.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btRecord.FlatAppearance.BorderSize = 0;
			this.btRecord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btRecord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btRecord.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btRecord.ForeColor = System.Drawing.Color.White;
			this.btRecord.Image = global::BradeLix.Properties.Resources.bt_ok;
			this.btRecord.Location = new System.Drawing.Point(346, 268);
			this.btRecord.Name = "btRecord";
			this.btRecord.Size = new System.Drawing.Size(126, 41);
			this.btRecord.TabIndex = 8;
			this.btRecord.Text = "บันทึก";
			this.btRecord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btRecord.UseVisualStyleBackColor = false;
			this.btRecord.MouseLeave += new System.EventHandler(this.btRecord_MouseLeave);
			this.btRecord.Click += new System.EventHandler(this.btRecord_Click);
			this.btRecord.Leave += new System.EventHandler(this.btRecord_Leave);
			this.btRecord.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btRecord_MouseDown);
			this.btRecord.Enter += new System.EventHandler(this.btRecord_Enter);
			this.btRecord.MouseHover += new System.EventHandler(this.btRecord_MouseHover);
			this.btRecord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btRecord_MouseUp);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(33, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = "ลูกค้า";
			// 
			// tbxCustomerId
			// 
			this.tbxCustomerId.Location = new System.Drawing.Point(156, 51);
			this.tbxCustomerId.Name = "tbxCustomerId";
			this.tbxCustomerId.ReadOnly = true;
			this.tbxCustomerId.Size = new System.Drawing.Size(85, 26);
			this.tbxCustomerId.TabIndex = 3;
			this.tbxCustomerId.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(33, 87);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(102, 18);
			this.label3.TabIndex = 5;
			this.label3.Text = "กำหนดชำระเงิน";
			// 
			// tbxCustomerName
			// 
			this.tbxCustomerName.Location = new System.Drawing.Point(252, 51);
			this.tbxCustomerName.Name = "tbxCustomerName";
			this.tbxCustomerName.ReadOnly = true;
			this.tbxCustomerName.Size = new System.Drawing.Size(220, 26);
			this.tbxCustomerName.TabIndex = 4;
			this.tbxCustomerName.TabStop = false;
			// 
			// lbNetAmountExcVat
			// 
			this.lbNetAmountExcVat.AutoSize = true;
			this.lbNetAmountExcVat.Font = new System.Drawing.Font("Angsana New", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbNetAmountExcVat.Location = new System.Drawing.Point(15, 8);
			this.lbNetAmountExcVat.Name = "lbNetAmountExcVat";
			this.lbNetAmountExcVat.Size = new System.Drawing.Size(84, 37);
			this.lbNetAmountExcVat.TabIndex = 0;
			this.lbNetAmountExcVat.Text = "ราคารวม";
			// 
			// tbxNetAmountExcVat
			// 
			this.tbxNetAmountExcVat.BackColor = System.Drawing.Color.Black;
			this.tbxNetAmountExcVat.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxNetAmountExcVat.ForeColor = System.Drawing.Color.Lime;
			this.tbxNetAmountExcVat.Location = new System.Drawing.Point(158, 13);
			this.tbxNetAmountExcVat.Name = "tbxNetAmountExcVat";
			this.tbxNetAmountExcVat.ReadOnly = true;
			this.tbxNetAmountExcVat.Size = new System.Drawing.Size(147, 35);
			this.tbxNetAmountExcVat.TabIndex = 1;
			this.tbxNetAmountExcVat.TabStop = false;
			this.tbxNetAmountExcVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbVatRate
			// 
			this.lbVatRate.AutoSize = true;
			this.lbVatRate.Font = new System.Drawing.Font("Angsana New", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbVatRate.Location = new System.Drawing.Point(15, 47);
			this.lbVatRate.Name = "lbVatRate";
			this.lbVatRate.Size = new System.Drawing.Size(122, 37);
			this.lbVatRate.TabIndex = 2;
			this.lbVatRate.Text = "ภาษีมูลค่าเพิ่ม";
			// 
			// lbVatAmount
			// 
			this.lbVatAmount.AutoSize = true;
			this.lbVatAmount.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbVatAmount.Location = new System.Drawing.Point(234, 56);
			this.lbVatAmount.Name = "lbVatAmount";
			this.lbVatAmount.Size = new System.Drawing.Size(54, 22);
			this.lbVatAmount.TabIndex = 4;
			this.lbVatAmount.Text = "%   =";
			// 
			// tbxVatRate
			// 
			this.tbxVatRate.BackColor = System.Drawing.Color.Black;
			this.tbxVatRate.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxVatRate.ForeColor = System.Drawing.Color.Lime;
			this.tbxVatRate.Location = new System.Drawing.Point(158, 52);
			this.tbxVatRate.Name = "tbxVatRate";
			this.tbxVatRate.ReadOnly = true;
			this.tbxVatRate.Size = new System.Drawing.Size(51, 35);
			this.tbxVatRate.TabIndex = 3;
			this.tbxVatRate.TabStop = false;
			this.tbxVatRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbxVatAmount
			// 
			this.tbxVatAmount.BackColor = System.Drawing.Color.Black;
			this.tbxVatAmount.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxVatAmount.ForeColor = System.Drawing.Color.Lime;
			this.tbxVatAmount.Location = new System.Drawing.Point(304, 50);
			this.tbxVatAmount.Name = "tbxVatAmount";
			this.tbxVatAmount.ReadOnly = true;
			this.tbxVatAmount.Size = new System.Drawing.Size(129, 35);
			this.tbxVatAmount.TabIndex = 5;
			this.tbxVatAmount.TabStop = false;
			this.tbxVatAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbNetAmount
			// 
			this.lbNetAmount.AutoSize = true;
			this.lbNetAmount.Font = new System.Drawing.Font("Angsana New", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbNetAmount.Location = new System.Drawing.Point(15, 87);
			this.lbNetAmount.Name = "lbNetAmount";
			this.lbNetAmount.Size = new System.Drawing.Size(128, 37);
			this.lbNetAmount.TabIndex = 6;
			this.lbNetAmount.Text = "ราคารวมภาษีฯ";
			// 
			// tbxNetAmount
			// 
			this.tbxNetAmount.BackColor = System.Drawing.Color.Black;
			this.tbxNetAmount.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxNetAmount.ForeColor = System.Drawing.Color.Lime;
			this.tbxNetAmount.Location = new System.Drawing.Point(158, 92);
			this.tbxNetAmount.Name = "tbxNetAmount";
			this.tbxNetAmount.ReadOnly = true;
			this.tbxNetAmount.Size = new System.Drawing.Size(147, 35);
			this.tbxNetAmount.TabIndex = 7;
			this.tbxNetAmount.TabStop = false;
			this.tbxNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Black;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lbNetAmountExcVat);
			this.panel1.Controls.Add(this.tbxNetAmount);
			this.panel1.Controls.Add(this.tbxNetAmountExcVat);
			this.panel1.Controls.Add(this.lbNetAmount);
			this.panel1.Controls.Add(this.lbVatRate);
			this.panel1.Controls.Add(this.tbxVatAmount);
			this.panel1.Controls.Add(this.lbVatAmount);
			this.panel1.Controls.Add(this.tbxVatRate);
			this.panel1.ForeColor = System.Drawing.Color.White;
			this.panel1.Location = new System.Drawing.Point(12, 123);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(460, 139);
			this.panel1.TabIndex = 7;
			// 
			// dtpReceiptDueDate
			// 
			this.dtpReceiptDueDate.CalendarForeColor = System.Drawing.Color.Chocolate;
			this.dtpReceiptDueDate.CalendarMonthBackground = System.Drawing.SystemColors.Info;
			this.dtpReceiptDueDate.Location = new System.Drawing.Point(156, 83);
			this.dtpReceiptDueDate.Name = "dtpReceiptDueDate";
			this.dtpReceiptDueDate.Size = new System.Drawing.Size(187, 26);
			this.dtpReceiptDueDate.TabIndex = 6;
			this.dtpReceiptDueDate.ValueChanged += new System.EventHandler(this.dtpReceiptDueDate_ValueChanged);
			// 
			// btCancel
			// 
			this.btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2;
			this.btCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCancel.FlatAppearance.BorderSize = 0;
			this.btCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btCancel.ForeColor = System.Drawing.Color.Yellow;
			this.btCancel.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
			this.btCancel.Location = new System.Drawing.Point(12, 268);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(126, 41);
			this.btCancel.TabIndex = 9;
			this.btCancel.Text = "ยกเลิก";
			this.btCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.MouseLeave += new System.EventHandler(this.btCancel_MouseLeave);
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			this.btCancel.Leave += new System.EventHandler(this.btCancel_Leave);
			this.btCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btCancel_MouseDown);
			this.btCancel.Enter += new System.EventHandler(this.btCancel_Enter);
			this.btCancel.MouseHover += new System.EventHandler(this.btCancel_MouseHover);
			this.btCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btCancel_MouseUp);
			// 
			// frmSale_RecordCredit
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(481, 317);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.dtpReceiptDueDate);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tbxCustomerName);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tbxCustomerId);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btRecord);
			this.Controls.Add(this.tbxInvoiceNo);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "frmSale_RecordCredit";
			this.Text = "ขายเชื่อ";
			this.Load += new System.EventHandler(this.frmSale_RecordCredit_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmSale_RecordCredit_MouseDown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#region Private members
		/// <summary>
		/// Set by the constructor before Load runs; it is the key for both the lookup in
		/// retrieve_data and the posting in btRecord_Click.
		/// </summary>
		private string invoiceNumber = string.Empty;
		/// <summary>
		/// Passed unchanged to PostInvoice; the form never displays it.
		/// </summary>
		private DateTime saleDateTime = DateTime.Now;
		#endregion
		#region Constructor - Destructor
		/// <summary>
		/// InitializeComponent runs first so the controls exist before Load reads these values.
		/// </summary>
		public frmSale_RecordCredit (string invoiceNumber, DateTime saleDateTime)
		{
			InitializeComponent();
			this.invoiceNumber = invoiceNumber;
			this.saleDateTime = saleDateTime;
		}
		#endregion

		#region Event-handler members
		#region Receipt due date change complete
		/// <summary>
		/// Raised from the picker's ValueChanged with the date only, so subscribers can follow each
		/// change without waiting for Record.
		/// </summary>
		public event ReceiptDueDateChangeCompleteHandler ReceiptDueDateChangeComplete;
		#endregion

		#region Credit invoice posted
		/// <summary>
		/// Raised only after the posting transaction commits; a rollback closes the form without
		/// raising it.
		/// </summary>
		public event CreditInvoicePostedHandler CreditInvoicePosted;
		#endregion

		#region frmSale_RecordCredit_Load
		private void frmSale_RecordCredit_Load(object sender, System.EventArgs e)
		{
			retrieve_data();
		}
		#endregion

		#region ProcessCmdKey
		/// <summary>
		/// Escape closes the form just as Cancel does, then still falls through to base processing,
		/// so the return value always comes from the base. Other keys pass through untouched.
		/// </summary>
		protected override bool ProcessCmdKey (ref System.Windows.Forms.Message message, System.Windows.Forms.Keys keys)
		{
			switch (keys) {
				case System.Windows.Forms.Keys.Escape:	// ยกเลิก
					this.Close();
					break;
			}
			return base.ProcessCmdKey (ref message, keys);
		}
		#endregion
		#endregion

		#region User defined functions
		#region retrieve_data
		/// <summary>
		/// Reads one invoice row and fills the display. The invoice connection stays open while the
		/// customer name is looked up on a second connection, and both are closed before focus
		/// moves to the date picker.
		/// </summary>
		private void retrieve_data ()
		{
			DTO_Sal_Invoice dto = new DTO_Sal_Invoice();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			string[] strFields = new[] {
				"customer_id",
				"receipt_due_date",
				"net_amount_exc_vat",
				"vat_rate",
				"vat_amount",
				"net_amount_inc_vat"
			};

			// A null invoice number becomes an empty match, and quotes are doubled inside the
			// literal. For example, AB'1 yields invoice_no='AB''1'.
			string sqlWhere = "invoice_no='" + (this.invoiceNumber ?? string.Empty).Replace("'", "''") + "'";

			System.Data.DataTable dt = dto.GetDataTable (strFields, sqlWhere);
			// If no row matches, every box stays blank and the customer connection is never
			// opened. Only the first row is used when several match.
			if (dt.Rows.Count > 0) {
				DTO_Customer dtoCustomer = new DTO_Customer ();
				dtoCustomer.Connection = this.NewDbConnection();
				dtoCustomer.dbOpen();
				tbxInvoiceNo.Text = this.invoiceNumber;
				tbxCustomerId.Text = dt.Rows [0] ["customer_id"].ToString ();
				tbxCustomerName.Text = dtoCustomer.GetProperName (dt.Rows [0] ["customer_id"].ToString());
				// If this helper changes the picker's Value, ValueChanged fires and subscribers
				// receive the loaded due date before the user edits anything.
				UTIL_ControlHelper.SetDateTimePickerValue (ref dtpReceiptDueDate, UTIL_Data.ToDateTime (dt.Rows [0] ["receipt_due_date"]));
				// Money values are shown with CurrencyDecimalShow places and the rate with
				// VatRateDecimal places, so the displayed text is already rounded.
				tbxNetAmountExcVat.Text = UTIL_Data.ToProperText(UTIL_Data.ToDecimal(dt.Rows[0]["net_amount_exc_vat"]), APP_Config.CurrencyDecimalShow);
				tbxVatRate.Text = UTIL_Data.ToProperText(UTIL_Data.ToDecimal(dt.Rows[0]["vat_rate"]), APP_Config.VatRateDecimal);
				tbxVatAmount.Text = UTIL_Data.ToProperText(UTIL_Data.ToDecimal(dt.Rows[0]["vat_amount"]), APP_Config.CurrencyDecimalShow);
				tbxNetAmount.Text = UTIL_Data.ToProperText(UTIL_Data.ToDecimal(dt.Rows[0]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow);

				dtoCustomer.dbClose();
			}

			dto.dbClose();

			dtpReceiptDueDate.Focus();
		}
		#endregion
		#endregion

		#region Control event-handler members
		#region dtpReceiptDueDate_ValueChanged
		/// <summary>
		/// The time part is dropped through .Date. With no subscriber, the change is only kept in
		/// the picker.
		/// </summary>
		private void dtpReceiptDueDate_ValueChanged(object sender, System.EventArgs e)
		{
			ReceiptDueDateChangeCompleteArgs args = new ReceiptDueDateChangeCompleteArgs (this.dtpReceiptDueDate.Value.Date);
			if (this.ReceiptDueDateChangeComplete != null) {
				this.ReceiptDueDateChangeComplete (args);
			}
		}
		#endregion

		#region btCancel_Click
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region btRecord_Click
		/// <summary>
		/// Steps run in order: open the cash drawer, post the invoice in its own transaction, then
		/// print or warn, notify, and close. The form closes on every path, including a failed
		/// posting.
		/// </summary>
		private void btRecord_Click(object sender, System.EventArgs e)
		{
			bool commit = true;

			// The amount is parsed back from the displayed net-amount text, so it carries the
			// display rounding rather than the stored value.
			decimal dcRecMoney = UTIL_Data.ToDecimal (this.tbxNetAmount.Text);
			bool isCashDrawerOpenError = false;
			UTIL_Pos util;
			// Open cash drawer
			try {
				util = new UTIL_Pos ();
				util.Connection = this.NewDbConnection();
				util.dbOpen();
				util.OpenCashDrawer (invoiceNumber, dcRecMoney);
				util.dbClose();
			}
			catch {
				isCashDrawerOpenError = true;
			}
			#region Start transaction
			NpgsqlConnection conn = NewDbConnection();
			conn.Open();
			// The transaction is tied to this fresh connection and is handed to VO_Sale together
			// with it, so all of PostInvoice's writes commit or roll back together.
			NpgsqlTransaction sqlTran = conn.BeginTransaction();
			#endregion

			VO_Sale vo = new VO_Sale ();
			vo.SetConnection (conn, sqlTran);
			// A false return is the only thing that causes a rollback here.
			if (!vo.PostInvoice (invoiceNumber, this.saleDateTime)) commit = false;

			if (commit) {
				sqlTran.Commit();
			}
			else {
				sqlTran.Rollback();
			}
			conn.Close();

			if (commit) {
				// Printing is attempted only when the drawer step succeeded. Otherwise the user is
				// warned, and the message states that the sale itself was saved.
				if (!isCashDrawerOpenError) {
					// Auto print receipt
					util = new UTIL_Pos ();
					util.Connection = this.NewDbConnection();
					util.dbOpen();
					util.AutoPrintReceipt(this.invoiceNumber);
					util.dbClose();
				}
				else {
					MessageBox.Show(
						"พบว่าการติดตั้งอาจไม่สมบูรณ์" +
						" กรุณาติดตั้งไฟล์ CRRedist2008_x86.msi ในโฟลเดอร์ CrystalReports10_5 จากแผ่นติดตั้งหรือจากไฟล์ติดตั้งที่ดาวน์โหลดมาจากเวบไซต์" +
						System.Environment.NewLine + System.Environment.NewLine +
						"(การบันทึกการขาย ถูกบันทึกโดยสมบูรณ์แล้ว)",
						APP_Config.CaptionWarning,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}

				if (this.CreditInvoicePosted != null) this.CreditInvoicePosted ();
			}
			this.Close();
		}
		#endregion

		#region frmSale_RecordCredit_MouseDown
		/// <summary>
		/// This runs only for the left button. It releases mouse capture and then sends a message
		/// to this form's own window handle.
		/// </summary>
		private void frmSale_RecordCredit_MouseDown(object sender, MouseEventArgs e)
		{
			//--ตำแหน่งของ Mouse Left ให้ทำการเรียกใช้ Class UI_FORM_BASE และใช้ Method ReleaseCapture
			if (e.Button == MouseButtons.Left)
			{
				UI_FORM_BASE.ReleaseCapture();
				UI_FORM_BASE.SendMessage(this.Handle, 0xA1, 0x2, 0);
			}
		}
		#endregion

		#region - BUTTON EVENT -

		#region btCancel_MouseHover
		/// <summary>
		/// Cancel swaps images on each state: hover and focus show the up image, a press shows the
		/// down image, and release, mouse leave and focus loss restore the normal image.
		/// </summary>
		private void btCancel_MouseHover(object sender, EventArgs e)
		{
			this.btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2_up;
		}
		#endregion

		#region btCancel_MouseDown
		private void btCancel_MouseDown(object sender, MouseEventArgs e)
		{
			this.btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2_dn;
		}
		#endregion

		#region btCancel_MouseUp
		private void btCancel_MouseUp(object sender, MouseEventArgs e)
		{
			this.btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2;
		}
		#endregion

		#region btCancel_MouseLeave
		private void btCancel_MouseLeave(object sender, EventArgs e)
		{
			this.btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2;
		}
		#endregion

		#region btCancel_Enter
		private void btCancel_Enter(object sender, EventArgs e)
		{
			this.btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2_up;
		}
		#endregion

		#region btCancel_Leave
		private void btCancel_Leave(object sender, EventArgs e)
		{
			this.btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2;
		}
		#endregion

		#region btRecord_MouseHover
		/// <summary>
		/// Record follows the same image scheme as Cancel, using the green image set.
		/// </summary>
		private void btRecord_MouseHover(object sender, EventArgs e)
		{
			this.btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2_up;
		}
		#endregion

		#region btRecord_MouseDown
		private void btRecord_MouseDown(object sender, MouseEventArgs e)
		{
			this.btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2_dn;
		}
		#endregion

		#region btRecord_MouseUp
		private void btRecord_MouseUp(object sender, MouseEventArgs e)
		{
			this.btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2;
		}
		#endregion

		#region btRecord_MouseLeave
		private void btRecord_MouseLeave(object sender, EventArgs e)
		{
			this.btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2;
		}
		#endregion

		#region btRecord_Enter
		private void btRecord_Enter(object sender, EventArgs e)
		{
			this.btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2_up;
		}
		#endregion

		#region btRecord_Leave
		private void btRecord_Leave(object sender, EventArgs e)
		{
			this.btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2;
		}
		#endregion
		#endregion

		#endregion
	}
}
