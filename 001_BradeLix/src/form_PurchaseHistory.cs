/*
 * Shows the purchase history of one item in a grid, filtered by vendor and by a date window. Load
 * builds the grid columns and Shown fills them. Shown sets up the vendor picker and the vendor
 * label, picks "all vendors" and a six-month window, matches column visibility to the checkboxes,
 * and reloads once. After that, every vendor choice, preset period and Review click runs
 * reload_dgvList. It reads the current radio and picker state, queries purchases through
 * VO_Purchasing, and rebuilds every row. The two SwitchOn flags silence the vendor radio handlers
 * while code changes their state, so each of those changes causes only one reload.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
	/// <summary>
	/// A dialog for one item code with an optional starting vendor, both given at construction and
	/// kept unchanged.
	/// </summary>
	public class form_PurchaseHistory : BradeLix.UI_FORM_BASE_DB
	{
		public form_PurchaseHistory(string vendorId, string itemCode)
		{
			// Controls must exist before the vendor label's designer colour can be read below.
			InitializeComponent();

			this.vendorId = vendorId;
			this.itemCode = itemCode;

			// Keeps the label's designer colour so that choosing a specific vendor can undim it
			// after "all vendors" turned it DimGray.
			this.defaultVendorNameForeColor = lbVendorName.ForeColor;
		}

		/// <summary>
		/// Lookup list attached to the mccVendorId text box; it is created in Shown, so it is null
		/// until then.
		/// </summary>
		private CTL_MultiColumnsComboBox ctl_mccVenderId = null;

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.DataGridView dgvList;
		private System.Windows.Forms.TextBox mccVendorId;
		private System.Windows.Forms.RadioButton rad1Year;
		private System.Windows.Forms.RadioButton rad6Month;
		private System.Windows.Forms.RadioButton rad3Month;
		private System.Windows.Forms.RadioButton rad1Month;
		private System.Windows.Forms.GroupBox gbxDateRange;
		private System.Windows.Forms.DateTimePicker dtpFromDate;
		private System.Windows.Forms.RadioButton radDateRange;
		private System.Windows.Forms.DateTimePicker dtpToDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rad2Week;
		private System.Windows.Forms.Button btReview;
		private System.Windows.Forms.RadioButton radSpecVendor;
		private System.Windows.Forms.RadioButton radAllVendors;
		private System.Windows.Forms.Label lbVendorName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton rad2Year;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox cbxShowVatAmount;
		private System.Windows.Forms.CheckBox cbxShowDiscountAmount;
		private System.Windows.Forms.CheckBox cbxShowMfgLotNo;
		private System.Windows.Forms.CheckBox cbxShowLotNo;
		private System.Windows.Forms.CheckBox cbxShowRefNo;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox cbxShowRcNo;

		/// <summary>
		/// When false, the matching CheckedChanged handler ignores the event; code sets these false
		/// around its own changes to the radio buttons.
		/// </summary>
		bool SwitchOn_radAllVendors_CheckedChanged = true;
		bool SwitchOn_radSpecVendor_CheckedChanged = true;
		/// <summary>
		/// Vendor passed by the caller; empty means none. It also refills the vendor box when
		/// "specific vendor" is chosen with the box empty.
		/// </summary>
		string vendorId = string.Empty;
		string itemCode = string.Empty;
		Color defaultVendorNameForeColor = default(Color);

		private void form_PurchaseHistory_Load(object sender, EventArgs e)
		{
			// Columns are created here, before Shown runs, because Shown and reload_dgvList look
			// columns up by name.
			set_dgvList();
		} void form_PurchaseHistory_Shown(object sender, EventArgs e)
		{
			// Both vendor handlers are silenced so that setting radAllVendors below does not start
			// a reload (and does not dim the label) before the date pickers are set.
			this.SwitchOn_radAllVendors_CheckedChanged = false;
			this.SwitchOn_radSpecVendor_CheckedChanged = false;

			// The lookup must exist before Off() is called on it below.
			build_mccVendorList();

			// With a caller-supplied vendor, the box and name label are filled in, but the grid
			// still starts in "all vendors" mode.
			if (vendorId != string.Empty)
			{
				mccVendorId.Text = vendorId;
				ctl_mccVenderId.Off();

				DTO_Vendor d = new DTO_Vendor();
				d.Connection = NewDbConnection();
				d.dbOpen();
				lbVendorName.Text = "(" + d.GetProperName(mccVendorId.Text) + ")";
				d.dbClose();
			}

			radAllVendors.Checked = true;

			dtpToDate.Value = DateTime.Now.Date;
			// Six months matches rad6Month, which the designer marks checked; it does so before
			// attaching its handler, so no event has set the pickers yet.
			DateRange dr = UTIL_Data.GetPreviousDateRange(DateTime.Now.Date, StandardDateRangeList.SixMonths);
			dtpFromDate.Value = dr.FromDate;

			this.SwitchOn_radAllVendors_CheckedChanged = true;
			this.SwitchOn_radSpecVendor_CheckedChanged = true;

			// The designer sets checkbox states before the columns exist and before their handlers
			// are attached, so visibility is synced here once; lot and manufacturing lot start
			// shown, the rest hidden.
			dgvList.Columns["rcNo"].Visible = cbxShowRcNo.Checked;
			dgvList.Columns["refNo"].Visible = cbxShowRefNo.Checked;
			dgvList.Columns["lotNo"].Visible = cbxShowLotNo.Checked;
			dgvList.Columns["mfgLotNo"].Visible = cbxShowMfgLotNo.Checked;
			dgvList.Columns["discountAmount"].Visible = cbxShowDiscountAmount.Checked;
			dgvList.Columns["vatAmount"].Visible = cbxShowVatAmount.Checked;


			// The only load on opening, run after all filters are set.
			reload_dgvList();
		} protected override bool ProcessCmdKey(ref Message message, Keys keys)
		{
			switch (keys)
			{
				// Escape closes the dialog; the key still goes on to the base handler.
				case Keys.Escape: this.Close(); break;
			}
			return base.ProcessCmdKey(ref message, keys);
		}
		/// <summary>
		/// Sets up the vendor lookup for mccVendorId: pur_vendor joined inner to sys_person on
		/// vendor_id = person_id, showing id and company name, leaving out rows where b.is_suppress
		/// is true, grouped and ordered by vendor id.
		/// </summary>
		private void build_mccVendorList()
		{
			// Relative fill weights of the two list columns: id 35, name 65.
			float[] mccVendorIdWidths = new float[] {
				35f, 65f
			};
			string[] mccVendorIdFromTables = new string[] {
					"pur_vendor", "sys_person"
				};
			string[] mccVendorIdFromTableKeys = new string[] {
					"vendor_id", "person_id"
				};
			JoinType[] mccVendorIdJoinTypes = new JoinType[] {
					JoinType.Inner
				};
			string[] mccVendorIdDisplayColumns = new string[] {
					"a.vendor_id", "a.company_name"
				};
			string mccVendorIdWhereClause = "NOT b.is_suppress";
			string[] mccVendorIdOrderByColumns = new string[] {
					"a.vendor_id"
				};
			string[] mccVendorIdGroupByColumns = new string[] {
					"a.vendor_id"
				};
			this.ctl_mccVenderId = new CTL_MultiColumnsComboBox(ref mccVendorId,
														mccVendorIdFromTables, mccVendorIdFromTableKeys, mccVendorIdJoinTypes,
														mccVendorIdDisplayColumns, mccVendorIdWhereClause,
														mccVendorIdOrderByColumns, mccVendorIdGroupByColumns);
			this.ctl_mccVenderId.ColumnsFillWeight = mccVendorIdWidths;
			this.ctl_mccVenderId.AutoCompleteSelected += new AutoCompleteSelectedHandler(ctl_mccVenderId_AutoCompleteSelected);
			this.ctl_mccVenderId.DisplayedColumnIndex = 0;
			this.ctl_mccVenderId.ManageDelay = false;
			this.ctl_mccVenderId.Size = new Size(380, 160);
			this.ctl_mccVenderId.AllowEdit = false;
			this.ctl_mccVenderId.ListAlignment = Alignment.BottomLeft;
			this.Controls.Add(this.ctl_mccVenderId);
		}
		/// <summary>
		/// Runs when a vendor is picked from the lookup. The radio is checked with its handler
		/// silenced, so the single reload at the end is the only one.
		/// </summary>
		void ctl_mccVenderId_AutoCompleteSelected()
		{
			this.SwitchOn_radSpecVendor_CheckedChanged = false;
			radSpecVendor.Checked = true;
			this.SwitchOn_radSpecVendor_CheckedChanged = true;

			DTO_Vendor d = new DTO_Vendor();
			d.Connection = NewDbConnection();
			d.dbOpen();
			// The label shows the looked-up name in brackets, for example "(name)", next to the id
			// box.
			lbVendorName.Text = "(" + d.GetProperName(mccVendorId.Text) + ")";
			d.dbClose();

			reload_dgvList();
		}

		/// <summary>
		/// Builds the fourteen fixed columns once. Names given here are the keys that
		/// reload_dgvList, Shown and the checkbox handlers use, so renaming one means changing all
		/// of them.
		/// </summary>
		void set_dgvList()
		{
			UTIL_DataGridViewHelper h = new UTIL_DataGridViewHelper();

			dgvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgvList.EnableHeadersVisualStyles = false;
			dgvList.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
			dgvList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvList.RowHeadersVisible = false;
			dgvList.BorderStyle = BorderStyle.Fixed3D;
			dgvList.AllowUserToAddRows = false;
			dgvList.AllowUserToDeleteRows = false;
			dgvList.BackgroundColor = Color.WhiteSmoke;


			// The icon column has an empty header and is added at index 0, which the consignment
			// loop in reload_dgvList relies on when it skips it.
			DataGridViewImageColumn colInfo = h.CreateDgvImageColumn(
				"info", String.Empty);
			colInfo.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;

			DataGridViewTextBoxColumn colDate = h.CreateDgvTextBoxColumn(
				"date", "received_date", "วันที่รับ"); colDate.FillWeight = 100f;
			colDate.ReadOnly = true; colDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewTextBoxColumn colVendorId = h.CreateDgvTextBoxColumn(
				"vendorId", "vendor_id", "ผู้จำหน่าย"); colVendorId.FillWeight = 100f;
			colVendorId.ReadOnly = true; colVendorId.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewTextBoxColumn colRcNo = h.CreateDgvTextBoxColumn(
				"rcNo", "rc_no", "ใบรับสินค้า"); colRcNo.FillWeight = 100f;
			colRcNo.ReadOnly = true; colRcNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewTextBoxColumn colRefNo = h.CreateDgvTextBoxColumn(
				"refNo", "ref_no", "เอกสารอ้างอิง"); colRefNo.FillWeight = 100f;
			colRefNo.ReadOnly = true; colRefNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewTextBoxColumn colLotNo = h.CreateDgvTextBoxColumn(
				"lotNo", "lot_no", "หมายเลขล็อต"); colLotNo.FillWeight = 120f;
			colLotNo.ReadOnly = true; colLotNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewTextBoxColumn colMfgLotNo = h.CreateDgvTextBoxColumn(
				"mfgLotNo", "mfg_lot_no", "ล็อตการผลิต"); colMfgLotNo.FillWeight = 120f;
			colMfgLotNo.ReadOnly = true; colMfgLotNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewTextBoxColumn colQty = h.CreateDgvTextBoxColumn(
				"qty", "qty", "จำนวน"); colQty.FillWeight = 90f;
			colQty.ReadOnly = true; colQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			DataGridViewTextBoxColumn colAmount = h.CreateDgvTextBoxColumn(
				"amount", "amount", "จำนวนเงิน"); colAmount.FillWeight = 100f;
			colAmount.ReadOnly = true; colAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			DataGridViewTextBoxColumn colUnitPrice = h.CreateDgvTextBoxColumn(
				"unitPrice", "unit_price", "ราคา/หน่วย"); colUnitPrice.FillWeight = 100f;
			colUnitPrice.ReadOnly = true; colUnitPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			DataGridViewTextBoxColumn colDiscountAmount = h.CreateDgvTextBoxColumn(
				"discountAmount", "discount_amount", "ส่วนลด"); colDiscountAmount.FillWeight = 90f;
			colDiscountAmount.ReadOnly = true; colDiscountAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			DataGridViewTextBoxColumn colVatAmount = h.CreateDgvTextBoxColumn(
				"vatAmount", "vat_amount", "VAT"); colVatAmount.FillWeight = 80f;
			colVatAmount.ReadOnly = true; colVatAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			DataGridViewTextBoxColumn colNetAmountIncVat = h.CreateDgvTextBoxColumn(
				"netAmountIncVat", "net_amount_inc_vat", "ราคารวม VAT"); colNetAmountIncVat.FillWeight = 100f;
			colNetAmountIncVat.ReadOnly = true; colNetAmountIncVat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			DataGridViewTextBoxColumn colUnitPriceIncVat = h.CreateDgvTextBoxColumn(
				"unitPriceIncVat", "unit_price_inc_vat", "ราคา/หน่วย"); colUnitPriceIncVat.FillWeight = 100f;
			colUnitPriceIncVat.ReadOnly = true; colUnitPriceIncVat.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


			// Order of Add sets display order and column indices; every column after "info" must
			// stay a text box column, because reload_dgvList casts cells at index 1 and up to
			// DataGridViewTextBoxCell.
			this.dgvList.Columns.Add(colInfo);
			this.dgvList.Columns.Add(colDate);
			this.dgvList.Columns.Add(colVendorId);
			this.dgvList.Columns.Add(colRcNo);
			this.dgvList.Columns.Add(colRefNo);
			this.dgvList.Columns.Add(colLotNo);
			this.dgvList.Columns.Add(colMfgLotNo);
			this.dgvList.Columns.Add(colQty);

			this.dgvList.Columns.Add(colAmount);
			this.dgvList.Columns.Add(colUnitPrice);
			this.dgvList.Columns.Add(colDiscountAmount);
			this.dgvList.Columns.Add(colVatAmount);
			this.dgvList.Columns.Add(colNetAmountIncVat);
			this.dgvList.Columns.Add(colUnitPriceIncVat);
		}
		/// <summary>
		/// Clears the grid and refills it from one query using the current vendor mode, vendor box
		/// and date pickers; rows come sorted by received_date.
		/// </summary>
		void reload_dgvList()
		{
			dgvList.Rows.Clear();

			DataGridViewColumn colUnitPrice = dgvList.Columns["amount"];
			// Header tints: the plain amount and unit price columns share one colour, and the VAT
			// and VAT-inclusive columns share another. They are set again on every reload.
			colUnitPrice.HeaderCell.Style.BackColor = Color.PaleTurquoise;
			DataGridViewColumn colUnitPrice2 = dgvList.Columns["unitPrice"];
			colUnitPrice2.HeaderCell.Style.BackColor = Color.PaleTurquoise;
			DataGridViewColumn colVatAmout = dgvList.Columns["vatAmount"];
			colVatAmout.HeaderCell.Style.BackColor = Color.NavajoWhite;
			DataGridViewColumn colNIVA = dgvList.Columns["netAmountIncVat"];
			colNIVA.HeaderCell.Style.BackColor = Color.NavajoWhite;
			DataGridViewColumn colUIVA = dgvList.Columns["unitPriceIncVat"];
			colUIVA.HeaderCell.Style.BackColor = Color.NavajoWhite;

			// Two separate connections are used: one for the purchase query and one for the vendor
			// name tooltips looked up per row; both are closed at the end.
			DTO_Vendor dTovendor = new DTO_Vendor();
			dTovendor.Connection = NewDbConnection(); dTovendor.dbOpen();

			VO_Purchasing voPurchasing = new VO_Purchasing();
			voPurchasing.Connection = NewDbConnection(); voPurchasing.dbOpen();

			// In all-vendors mode an empty vendor array goes to the query, otherwise the one id in
			// the box. The item code goes in two argument positions.
			DataTable dt = voPurchasing.GetPurchaseDataTable(
				radSpecVendor.Checked ? new string[] { mccVendorId.Text } : new string[] { },
				this.itemCode, this.itemCode, dtpFromDate.Value, dtpToDate.Value,
				new string[] { "received_date" }, new bool[] { true }, "ItemCode", false, false);

			if (dt.Rows.Count > 0)
			{
				int rowIndex = -1;
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					DateTime date = UTIL_Data.ToDateTime(dt.Rows[i]["received_date"]);
					decimal qty = UTIL_Data.ToDecimal(dt.Rows[i]["qty"]);
					decimal netAmountIncVat = UTIL_Data.ToDecimal(dt.Rows[i]["net_amount_inc_vat"]);
					decimal unitPriceIncVat = new decimal(0.0);
					// Unit price including VAT is derived from net amount and quantity, for
					// example 1070 / 10 = 107. With zero or negative qty it stays 0, which avoids
					// dividing by zero.
					if (qty > 0) { unitPriceIncVat = netAmountIncVat / qty; }

					// Rows.Add() with no arguments returns the new row's index, which the cell
					// writes below use.
					rowIndex = dgvList.Rows.Add();
					dgvList["date", rowIndex].Value = date.ToShortDateString();
					dgvList["vendorId", rowIndex].Value = dt.Rows[i]["vendor_id"].ToString();
					dgvList["rcNo", rowIndex].Value = dt.Rows[i]["rc_no"].ToString();
					dgvList["refNo", rowIndex].Value = dt.Rows[i]["ref_no"].ToString();
					dgvList["lotNo", rowIndex].Value = dt.Rows[i]["lot_no"].ToString();
					dgvList["mfgLotNo", rowIndex].Value = dt.Rows[i]["mfg_lot_no"].ToString();
					// Quantity is formatted to APP_Config.QtyDecimal places and followed by the
					// unit description, so the cell holds text, not a number.
					dgvList["qty", rowIndex].Value = UTIL_Data.ToProperText(dt.Rows[i]["qty"], APP_Config.QtyDecimal, true) + " " + dt.Rows[i]["unit_desc"].ToString();

					dgvList["amount", rowIndex].Value = UTIL_Data.ToProperText(dt.Rows[i]["amount"], APP_Config.CurrencyDecimalShow, false, true, string.Empty);
					dgvList["unitPrice", rowIndex].Value = UTIL_Data.ToProperText(dt.Rows[i]["unit_price"], APP_Config.CurrencyDecimalShow, false, true, string.Empty);
					dgvList["discountAmount", rowIndex].Value = UTIL_Data.ToProperText(dt.Rows[i]["discount_amount"], APP_Config.CurrencyDecimalShow, false, true, string.Empty);
					dgvList["vatAmount", rowIndex].Value = UTIL_Data.ToProperText(dt.Rows[i]["vat_amount"], APP_Config.CurrencyDecimalShow, false, true, string.Empty);
					dgvList["netAmountIncVat", rowIndex].Value = UTIL_Data.ToProperText(dt.Rows[i]["net_amount_inc_vat"], APP_Config.CurrencyDecimalShow, false, true, string.Empty);
					dgvList["unitPriceIncVat", rowIndex].Value = UTIL_Data.ToProperText(unitPriceIncVat, APP_Config.CurrencyDecimalShow, false, true, string.Empty);

					// The grid's default font is the base for the bold unit price cell set at the
					// end of the row.
					Font unitPriceFirstFont = dgvList.DefaultCellStyle.Font;

					// The tooltip is read back from the cell value just written, so it uses the
					// same id text as the row.
					dgvList["vendorId", rowIndex].ToolTipText = dTovendor.GetProperName(dgvList["vendorId", rowIndex].Value.ToString());

					// Order type "C", in either case, marks a consignment row: the icon cell gets
					// an info image and a tooltip, and the whole row turns beige.
					bool isConsignment = dt.Rows[i]["order_type"].ToString().ToUpper() == "C" ? true : false;
					DataGridViewImageCell cell = (DataGridViewImageCell)dgvList["info", rowIndex];
					if (isConsignment)
					{
						cell.Style.BackColor = Color.Beige;
						cell.Value = global::BradeLix.Properties.Resources.info01;
						cell.ToolTipText = "สินค้าฝากขาย";

						// Starts at 1 to skip the image column at index 0, whose back colour is
						// set above.
						for (int j = 1; j < dgvList.Columns.Count; j++)
						{
							DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)dgvList[j, rowIndex];
							cell1.Style.BackColor = Color.Beige;
						}
					}
					else
					{
						// Other rows get a blank placeholder image, so the image column never
						// shows its default missing-image icon.
						cell.Value = global::BradeLix.Properties.Resources.grid_bt_empty01;
					}

					DataGridViewTextBoxCell cell1_ = (DataGridViewTextBoxCell)dgvList["unitPrice", rowIndex];
					// Each row's unit price cell gets its own bold Font built from the default
					// cell font.
					cell1_.Style.Font = new Font(unitPriceFirstFont, FontStyle.Bold);
				}
			}

			voPurchasing.dbClose();
			dTovendor.dbClose();
		}

		// radiobutton click //

		private void radAllVendors_CheckedChanged(object sender, EventArgs e)
		{
			if (SwitchOn_radAllVendors_CheckedChanged)
			{
				if (radAllVendors.Checked)
				{
					lbVendorName.ForeColor = Color.DimGray;
					reload_dgvList();
				}
			}
		}
		/// <summary>
		/// On switching to a specific vendor with an empty box, the box is filled from the caller's
		/// vendor id, which may itself be empty, before reloading.
		/// </summary>
		private void radSpecVendor_CheckedChanged(object sender, EventArgs e)
		{
			if (SwitchOn_radSpecVendor_CheckedChanged)
			{
				if (radSpecVendor.Checked)
				{
					// Undoes the dimming that "all vendors" applies.
					lbVendorName.ForeColor = this.defaultVendorNameForeColor;

					if (mccVendorId.Text == string.Empty)
					{
						mccVendorId.Text = vendorId;
						ctl_mccVenderId.Off();
					}

					reload_dgvList();
				}
			}
		}
		/// <summary>
		/// Each preset period returns early when its button is being unchecked, because
		/// CheckedChanged also fires for the button losing the check. Without that, each switch
		/// would reload twice. It then sets the window to end today and start from
		/// GetPreviousDateRange, and reloads.
		/// </summary>
		private void rad2Week_CheckedChanged(object sender, EventArgs e)
		{
			if (!rad2Week.Checked) return;
			dtpToDate.Value = DateTime.Now.Date;
			DateRange dr = UTIL_Data.GetPreviousDateRange(DateTime.Now.Date, StandardDateRangeList.TwoWeeks);
			dtpFromDate.Value = dr.FromDate;

			reload_dgvList();
		}
		private void rad1Month_CheckedChanged(object sender, EventArgs e)
		{
			if (!rad1Month.Checked) return;
			dtpToDate.Value = DateTime.Now.Date;
			DateRange dr = UTIL_Data.GetPreviousDateRange(DateTime.Now.Date, StandardDateRangeList.OneMonths);
			dtpFromDate.Value = dr.FromDate;

			reload_dgvList();
		}
		private void rad3Month_CheckedChanged(object sender, EventArgs e)
		{
			if (!rad3Month.Checked) return;
			dtpToDate.Value = DateTime.Now.Date;
			DateRange dr = UTIL_Data.GetPreviousDateRange(DateTime.Now.Date, StandardDateRangeList.ThreeMonths);
			dtpFromDate.Value = dr.FromDate;

			reload_dgvList();
		}
		private void rad6Month_CheckedChanged(object sender, EventArgs e)
		{
			if (!rad6Month.Checked) return;
			dtpToDate.Value = DateTime.Now.Date;
			DateRange dr = UTIL_Data.GetPreviousDateRange(DateTime.Now.Date, StandardDateRangeList.SixMonths);
			dtpFromDate.Value = dr.FromDate;

			reload_dgvList();
		}
		private void rad1Year_CheckedChanged(object sender, EventArgs e)
		{
			if (!rad1Year.Checked) return;
			dtpToDate.Value = DateTime.Now.Date;
			DateRange dr = UTIL_Data.GetPreviousDateRange(DateTime.Now.Date, StandardDateRangeList.OneYears);
			dtpFromDate.Value = dr.FromDate;

			reload_dgvList();
		}
		private void rad2Year_CheckedChanged(object sender, EventArgs e)
		{
			if (!rad2Year.Checked) return;
			dtpToDate.Value = DateTime.Now.Date;
			DateRange dr = UTIL_Data.GetPreviousDateRange(DateTime.Now.Date, StandardDateRangeList.TwoYears);
			dtpFromDate.Value = dr.FromDate;

			reload_dgvList();
		}
		private void radDateRange_CheckedChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Date picker changes start no reload by themselves, so a hand-picked date range only
		/// takes effect through this button.
		/// </summary>
		private void btReview_Click(object sender, EventArgs e)
		{
			reload_dgvList();
		}

		/// <summary>
		/// Show/hide handlers only toggle column visibility, so no reload is needed; hidden columns
		/// are still filled.
		/// </summary>
		private void cbxShowRcNo_CheckedChanged(object sender, EventArgs e)
		{
			dgvList.Columns["rcNo"].Visible = cbxShowRcNo.Checked;
		}
		private void cbxShowRefNo_CheckedChanged(object sender, EventArgs e)
		{
			dgvList.Columns["refNo"].Visible = cbxShowRefNo.Checked;
		}
		private void cbxShowLotNo_CheckedChanged(object sender, EventArgs e)
		{
			dgvList.Columns["lotNo"].Visible = cbxShowLotNo.Checked;
		}
		private void cbxShowMfgLotNo_CheckedChanged(object sender, EventArgs e)
		{
			dgvList.Columns["mfgLotNo"].Visible = cbxShowMfgLotNo.Checked;
		}
		private void cbxShowDiscountAmount_CheckedChanged(object sender, EventArgs e)
		{
			dgvList.Columns["discountAmount"].Visible = cbxShowDiscountAmount.Checked;
		}
		private void cbxShowVatAmount_CheckedChanged(object sender, EventArgs e)
		{
			dgvList.Columns["vatAmount"].Visible = cbxShowVatAmount.Checked;
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes components created by the designer, then lets the base form dispose the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout: filters above the splitter (vendor group, date group, column
		/// checkboxes) and the grid below it. Checked states are assigned before handlers are
		/// attached, so construction fires none of the form's handlers.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_PurchaseHistory));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbVendorName = new System.Windows.Forms.Label();
            this.radSpecVendor = new System.Windows.Forms.RadioButton();
            this.radAllVendors = new System.Windows.Forms.RadioButton();
            this.mccVendorId = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxShowRcNo = new System.Windows.Forms.CheckBox();
            this.cbxShowVatAmount = new System.Windows.Forms.CheckBox();
            this.cbxShowDiscountAmount = new System.Windows.Forms.CheckBox();
            this.cbxShowMfgLotNo = new System.Windows.Forms.CheckBox();
            this.cbxShowLotNo = new System.Windows.Forms.CheckBox();
            this.cbxShowRefNo = new System.Windows.Forms.CheckBox();
            this.gbxDateRange = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rad2Year = new System.Windows.Forms.RadioButton();
            this.rad2Week = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.radDateRange = new System.Windows.Forms.RadioButton();
            this.rad1Year = new System.Windows.Forms.RadioButton();
            this.rad6Month = new System.Windows.Forms.RadioButton();
            this.rad3Month = new System.Windows.Forms.RadioButton();
            this.rad1Month = new System.Windows.Forms.RadioButton();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.btReview = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbxDateRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.gbxDateRange);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvList);
            this.splitContainer1.Size = new System.Drawing.Size(929, 655);
            this.splitContainer1.SplitterDistance = 201;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.lbVendorName);
            this.groupBox1.Controls.Add(this.radSpecVendor);
            this.groupBox1.Controls.Add(this.radAllVendors);
            this.groupBox1.Controls.Add(this.mccVendorId);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Italic);
            this.groupBox1.ForeColor = System.Drawing.Color.DarkRed;
            this.groupBox1.Location = new System.Drawing.Point(16, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(900, 54);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ระบุผู้ขายที่ต้องการให้แสดงข้อมูล";
            // 
            // lbVendorName
            // 
            this.lbVendorName.BackColor = System.Drawing.Color.Transparent;
            this.lbVendorName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbVendorName.ForeColor = System.Drawing.Color.Black;
            this.lbVendorName.Location = new System.Drawing.Point(400, 22);
            this.lbVendorName.Name = "lbVendorName";
            this.lbVendorName.Size = new System.Drawing.Size(485, 23);
            this.lbVendorName.TabIndex = 3;
            this.lbVendorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radSpecVendor
            // 
            this.radSpecVendor.AutoSize = true;
            this.radSpecVendor.BackColor = System.Drawing.Color.Transparent;
            this.radSpecVendor.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radSpecVendor.ForeColor = System.Drawing.Color.DarkBlue;
            this.radSpecVendor.Location = new System.Drawing.Point(147, 23);
            this.radSpecVendor.Name = "radSpecVendor";
            this.radSpecVendor.Size = new System.Drawing.Size(99, 22);
            this.radSpecVendor.TabIndex = 1;
            this.radSpecVendor.TabStop = true;
            this.radSpecVendor.Text = "เฉพาะผู้ขาย";
            this.radSpecVendor.UseVisualStyleBackColor = false;
            this.radSpecVendor.CheckedChanged += new System.EventHandler(this.radSpecVendor_CheckedChanged);
            // 
            // radAllVendors
            // 
            this.radAllVendors.AutoSize = true;
            this.radAllVendors.BackColor = System.Drawing.Color.Transparent;
            this.radAllVendors.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radAllVendors.ForeColor = System.Drawing.Color.DarkBlue;
            this.radAllVendors.Location = new System.Drawing.Point(34, 23);
            this.radAllVendors.Name = "radAllVendors";
            this.radAllVendors.Size = new System.Drawing.Size(102, 22);
            this.radAllVendors.TabIndex = 0;
            this.radAllVendors.TabStop = true;
            this.radAllVendors.Text = "ผู้ขายทุกราย";
            this.radAllVendors.UseVisualStyleBackColor = false;
            this.radAllVendors.CheckedChanged += new System.EventHandler(this.radAllVendors_CheckedChanged);
            // 
            // mccVendorId
            // 
            this.mccVendorId.BackColor = System.Drawing.SystemColors.Window;
            this.mccVendorId.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.mccVendorId.ForeColor = System.Drawing.Color.Black;
            this.mccVendorId.Location = new System.Drawing.Point(250, 22);
            this.mccVendorId.Name = "mccVendorId";
            this.mccVendorId.Size = new System.Drawing.Size(144, 23);
            this.mccVendorId.TabIndex = 2;
            this.mccVendorId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.cbxShowRcNo);
            this.panel1.Controls.Add(this.cbxShowVatAmount);
            this.panel1.Controls.Add(this.cbxShowDiscountAmount);
            this.panel1.Controls.Add(this.cbxShowMfgLotNo);
            this.panel1.Controls.Add(this.cbxShowLotNo);
            this.panel1.Controls.Add(this.cbxShowRefNo);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.panel1.ForeColor = System.Drawing.Color.MediumBlue;
            this.panel1.Location = new System.Drawing.Point(19, 172);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(898, 27);
            this.panel1.TabIndex = 2;
            // 
            // cbxShowRcNo
            // 
            this.cbxShowRcNo.AutoSize = true;
            this.cbxShowRcNo.Location = new System.Drawing.Point(97, 4);
            this.cbxShowRcNo.Name = "cbxShowRcNo";
            this.cbxShowRcNo.Size = new System.Drawing.Size(144, 20);
            this.cbxShowRcNo.TabIndex = 0;
            this.cbxShowRcNo.Text = "แสดงเลขที่ใบรับสินค้า";
            this.cbxShowRcNo.UseVisualStyleBackColor = true;
            this.cbxShowRcNo.CheckedChanged += new System.EventHandler(this.cbxShowRcNo_CheckedChanged);
            // 
            // cbxShowVatAmount
            // 
            this.cbxShowVatAmount.AutoSize = true;
            this.cbxShowVatAmount.Location = new System.Drawing.Point(810, 4);
            this.cbxShowVatAmount.Name = "cbxShowVatAmount";
            this.cbxShowVatAmount.Size = new System.Drawing.Size(85, 20);
            this.cbxShowVatAmount.TabIndex = 5;
            this.cbxShowVatAmount.Text = "แสดง VAT";
            this.cbxShowVatAmount.UseVisualStyleBackColor = true;
            this.cbxShowVatAmount.CheckedChanged += new System.EventHandler(this.cbxShowVatAmount_CheckedChanged);
            // 
            // cbxShowDiscountAmount
            // 
            this.cbxShowDiscountAmount.AutoSize = true;
            this.cbxShowDiscountAmount.Location = new System.Drawing.Point(704, 4);
            this.cbxShowDiscountAmount.Name = "cbxShowDiscountAmount";
            this.cbxShowDiscountAmount.Size = new System.Drawing.Size(95, 20);
            this.cbxShowDiscountAmount.TabIndex = 4;
            this.cbxShowDiscountAmount.Text = "แสดงส่วนลด";
            this.cbxShowDiscountAmount.UseVisualStyleBackColor = true;
            this.cbxShowDiscountAmount.CheckedChanged += new System.EventHandler(this.cbxShowDiscountAmount_CheckedChanged);
            // 
            // cbxShowMfgLotNo
            // 
            this.cbxShowMfgLotNo.AutoSize = true;
            this.cbxShowMfgLotNo.Checked = true;
            this.cbxShowMfgLotNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxShowMfgLotNo.Location = new System.Drawing.Point(569, 4);
            this.cbxShowMfgLotNo.Name = "cbxShowMfgLotNo";
            this.cbxShowMfgLotNo.Size = new System.Drawing.Size(125, 20);
            this.cbxShowMfgLotNo.TabIndex = 3;
            this.cbxShowMfgLotNo.Text = "แสดงล็อตการผลิต";
            this.cbxShowMfgLotNo.UseVisualStyleBackColor = true;
            this.cbxShowMfgLotNo.CheckedChanged += new System.EventHandler(this.cbxShowMfgLotNo_CheckedChanged);
            // 
            // cbxShowLotNo
            // 
            this.cbxShowLotNo.AutoSize = true;
            this.cbxShowLotNo.Checked = true;
            this.cbxShowLotNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxShowLotNo.Location = new System.Drawing.Point(429, 4);
            this.cbxShowLotNo.Name = "cbxShowLotNo";
            this.cbxShowLotNo.Size = new System.Drawing.Size(131, 20);
            this.cbxShowLotNo.TabIndex = 2;
            this.cbxShowLotNo.Text = "แสดงหมายเลขล็อต";
            this.cbxShowLotNo.UseVisualStyleBackColor = true;
            this.cbxShowLotNo.CheckedChanged += new System.EventHandler(this.cbxShowLotNo_CheckedChanged);
            // 
            // cbxShowRefNo
            // 
            this.cbxShowRefNo.AutoSize = true;
            this.cbxShowRefNo.Location = new System.Drawing.Point(255, 4);
            this.cbxShowRefNo.Name = "cbxShowRefNo";
            this.cbxShowRefNo.Size = new System.Drawing.Size(160, 20);
            this.cbxShowRefNo.TabIndex = 1;
            this.cbxShowRefNo.Text = "แสดงเลขที่เอกสารอ้างอิง";
            this.cbxShowRefNo.UseVisualStyleBackColor = true;
            this.cbxShowRefNo.CheckedChanged += new System.EventHandler(this.cbxShowRefNo_CheckedChanged);
            // 
            // gbxDateRange
            // 
            this.gbxDateRange.BackColor = System.Drawing.Color.Transparent;
            this.gbxDateRange.Controls.Add(this.label2);
            this.gbxDateRange.Controls.Add(this.rad2Year);
            this.gbxDateRange.Controls.Add(this.btReview);
            this.gbxDateRange.Controls.Add(this.rad2Week);
            this.gbxDateRange.Controls.Add(this.label1);
            this.gbxDateRange.Controls.Add(this.dtpToDate);
            this.gbxDateRange.Controls.Add(this.dtpFromDate);
            this.gbxDateRange.Controls.Add(this.radDateRange);
            this.gbxDateRange.Controls.Add(this.rad1Year);
            this.gbxDateRange.Controls.Add(this.rad6Month);
            this.gbxDateRange.Controls.Add(this.rad3Month);
            this.gbxDateRange.Controls.Add(this.rad1Month);
            this.gbxDateRange.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxDateRange.ForeColor = System.Drawing.Color.DarkRed;
            this.gbxDateRange.Location = new System.Drawing.Point(19, 71);
            this.gbxDateRange.Name = "gbxDateRange";
            this.gbxDateRange.Size = new System.Drawing.Size(898, 96);
            this.gbxDateRange.TabIndex = 1;
            this.gbxDateRange.TabStop = false;
            this.gbxDateRange.Text = "ระบุช่วงเวลาแสดงข้อมูลย้อนหลัง";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(28, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "หรือ...";
            // 
            // rad2Year
            // 
            this.rad2Year.AutoSize = true;
            this.rad2Year.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad2Year.ForeColor = System.Drawing.Color.Black;
            this.rad2Year.Location = new System.Drawing.Point(559, 29);
            this.rad2Year.Name = "rad2Year";
            this.rad2Year.Size = new System.Drawing.Size(45, 20);
            this.rad2Year.TabIndex = 5;
            this.rad2Year.Text = "2 ปี";
            this.rad2Year.UseVisualStyleBackColor = true;
            this.rad2Year.CheckedChanged += new System.EventHandler(this.rad2Year_CheckedChanged);
            // 
            // rad2Week
            // 
            this.rad2Week.AutoSize = true;
            this.rad2Week.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad2Week.ForeColor = System.Drawing.Color.Black;
            this.rad2Week.Location = new System.Drawing.Point(103, 29);
            this.rad2Week.Name = "rad2Week";
            this.rad2Week.Size = new System.Drawing.Size(75, 20);
            this.rad2Week.TabIndex = 0;
            this.rad2Week.Text = "2 สัปดาห์";
            this.rad2Week.UseVisualStyleBackColor = true;
            this.rad2Week.CheckedChanged += new System.EventHandler(this.rad2Week_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(396, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "...ถึง...";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpToDate.Location = new System.Drawing.Point(445, 57);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(168, 23);
            this.dtpToDate.TabIndex = 10;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpFromDate.Location = new System.Drawing.Point(223, 57);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(168, 23);
            this.dtpFromDate.TabIndex = 8;
            // 
            // radDateRange
            // 
            this.radDateRange.AutoSize = true;
            this.radDateRange.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radDateRange.ForeColor = System.Drawing.Color.Black;
            this.radDateRange.Location = new System.Drawing.Point(103, 60);
            this.radDateRange.Name = "radDateRange";
            this.radDateRange.Size = new System.Drawing.Size(116, 20);
            this.radDateRange.TabIndex = 7;
            this.radDateRange.Text = "ช่วงเวลา ตั้งแต่...";
            this.radDateRange.UseVisualStyleBackColor = true;
            this.radDateRange.CheckedChanged += new System.EventHandler(this.radDateRange_CheckedChanged);
            // 
            // rad1Year
            // 
            this.rad1Year.AutoSize = true;
            this.rad1Year.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad1Year.ForeColor = System.Drawing.Color.Black;
            this.rad1Year.Location = new System.Drawing.Point(478, 29);
            this.rad1Year.Name = "rad1Year";
            this.rad1Year.Size = new System.Drawing.Size(45, 20);
            this.rad1Year.TabIndex = 4;
            this.rad1Year.Text = "1 ปี";
            this.rad1Year.UseVisualStyleBackColor = true;
            this.rad1Year.CheckedChanged += new System.EventHandler(this.rad1Year_CheckedChanged);
            // 
            // rad6Month
            // 
            this.rad6Month.AutoSize = true;
            this.rad6Month.Checked = true;
            this.rad6Month.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad6Month.ForeColor = System.Drawing.Color.Black;
            this.rad6Month.Location = new System.Drawing.Point(386, 29);
            this.rad6Month.Name = "rad6Month";
            this.rad6Month.Size = new System.Drawing.Size(65, 20);
            this.rad6Month.TabIndex = 3;
            this.rad6Month.TabStop = true;
            this.rad6Month.Text = "6 เดือน";
            this.rad6Month.UseVisualStyleBackColor = true;
            this.rad6Month.CheckedChanged += new System.EventHandler(this.rad6Month_CheckedChanged);
            // 
            // rad3Month
            // 
            this.rad3Month.AutoSize = true;
            this.rad3Month.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad3Month.ForeColor = System.Drawing.Color.Black;
            this.rad3Month.Location = new System.Drawing.Point(293, 29);
            this.rad3Month.Name = "rad3Month";
            this.rad3Month.Size = new System.Drawing.Size(65, 20);
            this.rad3Month.TabIndex = 2;
            this.rad3Month.Text = "3 เดือน";
            this.rad3Month.UseVisualStyleBackColor = true;
            this.rad3Month.CheckedChanged += new System.EventHandler(this.rad3Month_CheckedChanged);
            // 
            // rad1Month
            // 
            this.rad1Month.AutoSize = true;
            this.rad1Month.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad1Month.ForeColor = System.Drawing.Color.Black;
            this.rad1Month.Location = new System.Drawing.Point(203, 29);
            this.rad1Month.Name = "rad1Month";
            this.rad1Month.Size = new System.Drawing.Size(65, 20);
            this.rad1Month.TabIndex = 1;
            this.rad1Month.Text = "1 เดือน";
            this.rad1Month.UseVisualStyleBackColor = true;
            this.rad1Month.CheckedChanged += new System.EventHandler(this.rad1Month_CheckedChanged);
            // 
            // dgvList
            // 
            this.dgvList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvList.ColumnHeadersHeight = 24;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(0, 0);
            this.dgvList.Name = "dgvList";
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.RowTemplate.Height = 23;
            this.dgvList.Size = new System.Drawing.Size(929, 450);
            this.dgvList.TabIndex = 0;
            // 
            // btReview
            // 
            this.btReview.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btReview.ForeColor = System.Drawing.Color.Green;
            this.btReview.Image = global::BradeLix.Properties.Resources.ico_report_small;
            this.btReview.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btReview.Location = new System.Drawing.Point(783, 56);
            this.btReview.Name = "btReview";
            this.btReview.Size = new System.Drawing.Size(99, 29);
            this.btReview.TabIndex = 11;
            this.btReview.Text = "Review";
            this.btReview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btReview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btReview.UseVisualStyleBackColor = true;
            this.btReview.Click += new System.EventHandler(this.btReview_Click);
            // 
            // form_PurchaseHistory
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(929, 655);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "form_PurchaseHistory";
            this.Text = "ประวัติการซื้อ";
            this.Load += new System.EventHandler(this.form_PurchaseHistory_Load);
            this.Shown += new System.EventHandler(this.form_PurchaseHistory_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbxDateRange.ResumeLayout(false);
            this.gbxDateRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
