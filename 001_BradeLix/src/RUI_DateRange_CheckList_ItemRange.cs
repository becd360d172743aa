/*
 * Collects the parameters for one report and opens a ReportView with them. The parameters are an
 * item range typed into two text boxes backed by auto-complete lists, a checklist of IDs whose
 * kind depends on the report, a date range filled in by five preset radio buttons, a sort order
 * and a profit flag. The Shown handler reads this client's saved settings, builds both
 * auto-complete lists, then asks the report definition for its checklist type, date range type and
 * profit flag. Three SwitchOn flags keep the persistence handlers quiet while Shown sets controls
 * from code, because the auto-complete fields are still null then. Whether any checklist row is
 * checked drives btShowReport.Enabled.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.Shared;

namespace BradeLix
{
	/// <summary>
	/// NewDbConnection and ProgramItemId come from the RUI_BASE chain. ProgramItemId keys every
	/// report-definition lookup here and is also passed on to ReportView.
	/// </summary>
	public class RUI_DateRange_CheckList_ItemRange : RUI_BASE
	{
		private System.ComponentModel.IContainer components = null;
		private CheckBox cbxShowProfit;
		private Button btClose;
		private Button btShowReport;
		private DateTimePicker dtpToDate;
		private Label label2;
		private DateTimePicker dtpFromDate;
		private Label label1;
		private DataGridView dgvCheckList;
		private Label lbListTitle;
		private GroupBox gbxDateRange;
		/// <summary>
		/// Daily is only the starting value. Shown replaces it with the report's own type before
		/// any preset radio is checked, and the five radio handlers and set_date_range_label branch
		/// on it.
		/// </summary>
		private DateRangeType dateRangeType = DateRangeType.Daily;
		private Button btSelectAll;
		private Button btSelectNone;
		private GroupBox gbxItemRange;
		private CheckBox cbxSearchFromFirstChar;
		private RadioButton radDefinedByTradeName;
		private RadioButton radDefinedByItemCode;
		private TextBox atcToItem;
		private Label label4;
		private TextBox atcFromItem;
		private Label label3;
		private RadioButton rad1;
		private RadioButton rad3;
		private RadioButton rad2;
		private RadioButton rad5;
		private RadioButton rad4;
		/// <summary>
		/// These flags are false until Shown has finished setting controls from code. While they
		/// are false, the matching handlers neither reconfigure the auto-complete lists nor write
		/// the choice back to the client settings.
		/// </summary>
		private bool SwitchOn_radDefinedByItemCode_CheckedChanged = false;
		private bool SwitchOn_radDefinedByTradeName_CheckedChanged = false;
		private bool SwitchOn_cbxSearchFromFirstChar_CheckedChanged = false;
		/// <summary>
		/// When false, the sort group is disabled and btShowReport_Click orders by item code
		/// whatever radio is checked.
		/// </summary>
		private bool isShowSortSelector = true;
		private GroupBox gbxSort;
		private RadioButton radSort2;
		private RadioButton radSort1;
		/// <summary>
		/// Stays null until build_atcFromItem and build_atcToItem run in Shown. The define-by and
		/// search handlers dereference these fields, which is why those handlers are gated by the
		/// SwitchOn flags.
		/// </summary>
		private CTL_AutoComplete atc_listFromItem;
		private CTL_AutoComplete atc_listToItem;

		/// <summary>
		/// Must be set before the form is shown, because Shown reads it once to disable the sort
		/// group.
		/// </summary>
		public bool IsShowSortSelector
		{
			get { return isShowSortSelector; }
			set { isShowSortSelector = value; }
		}
		
		public RUI_DateRange_CheckList_ItemRange()
		{
			InitializeComponent();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RUI_DateRange_CheckList_ItemRange));
			this.cbxShowProfit = new System.Windows.Forms.CheckBox();
			this.btClose = new System.Windows.Forms.Button();
			this.btShowReport = new System.Windows.Forms.Button();
			this.dtpToDate = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.dgvCheckList = new System.Windows.Forms.DataGridView();
			this.lbListTitle = new System.Windows.Forms.Label();
			this.gbxDateRange = new System.Windows.Forms.GroupBox();
			this.rad5 = new System.Windows.Forms.RadioButton();
			this.rad4 = new System.Windows.Forms.RadioButton();
			this.rad3 = new System.Windows.Forms.RadioButton();
			this.rad2 = new System.Windows.Forms.RadioButton();
			this.rad1 = new System.Windows.Forms.RadioButton();
			this.btSelectAll = new System.Windows.Forms.Button();
			this.btSelectNone = new System.Windows.Forms.Button();
			this.gbxItemRange = new System.Windows.Forms.GroupBox();
			this.gbxSort = new System.Windows.Forms.GroupBox();
			this.radSort2 = new System.Windows.Forms.RadioButton();
			this.radSort1 = new System.Windows.Forms.RadioButton();
			this.cbxSearchFromFirstChar = new System.Windows.Forms.CheckBox();
			this.radDefinedByTradeName = new System.Windows.Forms.RadioButton();
			this.radDefinedByItemCode = new System.Windows.Forms.RadioButton();
			this.atcToItem = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.atcFromItem = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).BeginInit();
			this.gbxDateRange.SuspendLayout();
			this.gbxItemRange.SuspendLayout();
			this.gbxSort.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbxShowProfit
			// 
			this.cbxShowProfit.AutoSize = true;
			this.cbxShowProfit.BackColor = System.Drawing.Color.Transparent;
			this.cbxShowProfit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbxShowProfit.ForeColor = System.Drawing.Color.DarkRed;
			this.cbxShowProfit.Location = new System.Drawing.Point(374, 457);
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
			this.btClose.Location = new System.Drawing.Point(493, 543);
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
			this.btShowReport.Location = new System.Drawing.Point(493, 492);
			this.btShowReport.Name = "btShowReport";
			this.btShowReport.Size = new System.Drawing.Size(131, 38);
			this.btShowReport.TabIndex = 6;
			this.btShowReport.Text = "แสดงรายงาน";
			this.btShowReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btShowReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btShowReport.UseVisualStyleBackColor = true;
			this.btShowReport.Click += new System.EventHandler(this.btShowReport_Click);
			// 
			// dtpToDate
			// 
			this.dtpToDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.dtpToDate.Location = new System.Drawing.Point(76, 66);
			this.dtpToDate.Name = "dtpToDate";
			this.dtpToDate.Size = new System.Drawing.Size(163, 23);
			this.dtpToDate.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label2.ForeColor = System.Drawing.Color.Gray;
			this.label2.Location = new System.Drawing.Point(21, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "ถึงวันที่";
			// 
			// dtpFromDate
			// 
			this.dtpFromDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.dtpFromDate.Location = new System.Drawing.Point(76, 31);
			this.dtpFromDate.Name = "dtpFromDate";
			this.dtpFromDate.Size = new System.Drawing.Size(163, 23);
			this.dtpFromDate.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label1.ForeColor = System.Drawing.Color.Gray;
			this.label1.Location = new System.Drawing.Point(21, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "วันที่";
			// 
			// dgvCheckList
			// 
			this.dgvCheckList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvCheckList.Location = new System.Drawing.Point(23, 185);
			this.dgvCheckList.Name = "dgvCheckList";
			this.dgvCheckList.RowTemplate.Height = 24;
			this.dgvCheckList.Size = new System.Drawing.Size(321, 362);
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
			this.lbListTitle.Location = new System.Drawing.Point(20, 165);
			this.lbListTitle.Name = "lbListTitle";
			this.lbListTitle.Size = new System.Drawing.Size(29, 16);
			this.lbListTitle.TabIndex = 0;
			this.lbListTitle.Text = "xxx";
			// 
			// gbxDateRange
			// 
			this.gbxDateRange.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gbxDateRange.Controls.Add(this.rad5);
			this.gbxDateRange.Controls.Add(this.rad4);
			this.gbxDateRange.Controls.Add(this.rad3);
			this.gbxDateRange.Controls.Add(this.rad2);
			this.gbxDateRange.Controls.Add(this.rad1);
			this.gbxDateRange.Controls.Add(this.dtpFromDate);
			this.gbxDateRange.Controls.Add(this.label1);
			this.gbxDateRange.Controls.Add(this.label2);
			this.gbxDateRange.Controls.Add(this.dtpToDate);
			this.gbxDateRange.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.gbxDateRange.ForeColor = System.Drawing.Color.DarkGreen;
			this.gbxDateRange.Location = new System.Drawing.Point(360, 185);
			this.gbxDateRange.Name = "gbxDateRange";
			this.gbxDateRange.Size = new System.Drawing.Size(264, 255);
			this.gbxDateRange.TabIndex = 4;
			this.gbxDateRange.TabStop = false;
			this.gbxDateRange.Text = "ช่วงเวลาแสดงรายงาน";
			// 
			// rad5
			// 
			this.rad5.AutoSize = true;
			this.rad5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.rad5.ForeColor = System.Drawing.Color.DarkBlue;
			this.rad5.Location = new System.Drawing.Point(38, 219);
			this.rad5.Name = "rad5";
			this.rad5.Size = new System.Drawing.Size(14, 13);
			this.rad5.TabIndex = 8;
			this.rad5.UseVisualStyleBackColor = true;
			this.rad5.CheckedChanged += new System.EventHandler(this.rad5_CheckedChanged);
			// 
			// rad4
			// 
			this.rad4.AutoSize = true;
			this.rad4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.rad4.ForeColor = System.Drawing.Color.DarkBlue;
			this.rad4.Location = new System.Drawing.Point(38, 192);
			this.rad4.Name = "rad4";
			this.rad4.Size = new System.Drawing.Size(14, 13);
			this.rad4.TabIndex = 7;
			this.rad4.UseVisualStyleBackColor = true;
			this.rad4.CheckedChanged += new System.EventHandler(this.rad4_CheckedChanged);
			// 
			// rad3
			// 
			this.rad3.AutoSize = true;
			this.rad3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.rad3.ForeColor = System.Drawing.Color.DarkBlue;
			this.rad3.Location = new System.Drawing.Point(38, 163);
			this.rad3.Name = "rad3";
			this.rad3.Size = new System.Drawing.Size(14, 13);
			this.rad3.TabIndex = 6;
			this.rad3.UseVisualStyleBackColor = true;
			this.rad3.CheckedChanged += new System.EventHandler(this.rad3_CheckedChanged);
			// 
			// rad2
			// 
			this.rad2.AutoSize = true;
			this.rad2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.rad2.ForeColor = System.Drawing.Color.DarkBlue;
			this.rad2.Location = new System.Drawing.Point(38, 135);
			this.rad2.Name = "rad2";
			this.rad2.Size = new System.Drawing.Size(14, 13);
			this.rad2.TabIndex = 5;
			this.rad2.UseVisualStyleBackColor = true;
			this.rad2.CheckedChanged += new System.EventHandler(this.rad2_CheckedChanged);
			// 
			// rad1
			// 
			this.rad1.AutoSize = true;
			this.rad1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.rad1.ForeColor = System.Drawing.Color.DarkBlue;
			this.rad1.Location = new System.Drawing.Point(38, 107);
			this.rad1.Name = "rad1";
			this.rad1.Size = new System.Drawing.Size(14, 13);
			this.rad1.TabIndex = 4;
			this.rad1.UseVisualStyleBackColor = true;
			this.rad1.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
			// 
			// btSelectAll
			// 
			this.btSelectAll.BackColor = System.Drawing.Color.Orchid;
			this.btSelectAll.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
			this.btSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSelectAll.ForeColor = System.Drawing.Color.FloralWhite;
			this.btSelectAll.Location = new System.Drawing.Point(23, 556);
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
			this.btSelectNone.Location = new System.Drawing.Point(139, 556);
			this.btSelectNone.Name = "btSelectNone";
			this.btSelectNone.Size = new System.Drawing.Size(110, 26);
			this.btSelectNone.TabIndex = 3;
			this.btSelectNone.Text = "ไม่เลือกทั้งหมด";
			this.btSelectNone.UseVisualStyleBackColor = false;
			this.btSelectNone.Click += new System.EventHandler(this.btSelectNone_Click);
			// 
			// gbxItemRange
			// 
			this.gbxItemRange.BackColor = System.Drawing.Color.Transparent;
			this.gbxItemRange.Controls.Add(this.gbxSort);
			this.gbxItemRange.Controls.Add(this.cbxSearchFromFirstChar);
			this.gbxItemRange.Controls.Add(this.radDefinedByTradeName);
			this.gbxItemRange.Controls.Add(this.radDefinedByItemCode);
			this.gbxItemRange.Controls.Add(this.atcToItem);
			this.gbxItemRange.Controls.Add(this.label4);
			this.gbxItemRange.Controls.Add(this.atcFromItem);
			this.gbxItemRange.Controls.Add(this.label3);
			this.gbxItemRange.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.gbxItemRange.ForeColor = System.Drawing.Color.DarkGreen;
			this.gbxItemRange.Location = new System.Drawing.Point(23, 12);
			this.gbxItemRange.Name = "gbxItemRange";
			this.gbxItemRange.Size = new System.Drawing.Size(601, 147);
			this.gbxItemRange.TabIndex = 8;
			this.gbxItemRange.TabStop = false;
			this.gbxItemRange.Text = "ระบุสินค้า";
			// 
			// gbxSort
			// 
			this.gbxSort.BackColor = System.Drawing.Color.Transparent;
			this.gbxSort.Controls.Add(this.radSort2);
			this.gbxSort.Controls.Add(this.radSort1);
			this.gbxSort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.gbxSort.ForeColor = System.Drawing.Color.DarkGreen;
			this.gbxSort.Location = new System.Drawing.Point(457, 21);
			this.gbxSort.Name = "gbxSort";
			this.gbxSort.Size = new System.Drawing.Size(124, 88);
			this.gbxSort.TabIndex = 9;
			this.gbxSort.TabStop = false;
			this.gbxSort.Text = "จัดเรียงตาม..";
			// 
			// radSort2
			// 
			this.radSort2.AutoSize = true;
			this.radSort2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.radSort2.ForeColor = System.Drawing.Color.DarkBlue;
			this.radSort2.Location = new System.Drawing.Point(26, 55);
			this.radSort2.Name = "radSort2";
			this.radSort2.Size = new System.Drawing.Size(76, 20);
			this.radSort2.TabIndex = 1;
			this.radSort2.Text = "ชื่อการค้า";
			this.radSort2.UseVisualStyleBackColor = true;
			// 
			// radSort1
			// 
			this.radSort1.AutoSize = true;
			this.radSort1.Checked = true;
			this.radSort1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.radSort1.ForeColor = System.Drawing.Color.DarkBlue;
			this.radSort1.Location = new System.Drawing.Point(26, 27);
			this.radSort1.Name = "radSort1";
			this.radSort1.Size = new System.Drawing.Size(78, 20);
			this.radSort1.TabIndex = 0;
			this.radSort1.TabStop = true;
			this.radSort1.Text = "รหัสสินค้า";
			this.radSort1.UseVisualStyleBackColor = true;
			// 
			// cbxSearchFromFirstChar
			// 
			this.cbxSearchFromFirstChar.AutoSize = true;
			this.cbxSearchFromFirstChar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbxSearchFromFirstChar.ForeColor = System.Drawing.Color.Black;
			this.cbxSearchFromFirstChar.Location = new System.Drawing.Point(73, 48);
			this.cbxSearchFromFirstChar.Name = "cbxSearchFromFirstChar";
			this.cbxSearchFromFirstChar.Size = new System.Drawing.Size(147, 20);
			this.cbxSearchFromFirstChar.TabIndex = 2;
			this.cbxSearchFromFirstChar.Text = "ไล่ค้นจากอักษรตัวแรก";
			this.cbxSearchFromFirstChar.UseVisualStyleBackColor = true;
			this.cbxSearchFromFirstChar.CheckedChanged += new System.EventHandler(this.cbxSearchFromFirstChar_CheckedChanged);
			// 
			// radDefinedByTradeName
			// 
			this.radDefinedByTradeName.AutoSize = true;
			this.radDefinedByTradeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.radDefinedByTradeName.ForeColor = System.Drawing.Color.Firebrick;
			this.radDefinedByTradeName.Location = new System.Drawing.Point(204, 21);
			this.radDefinedByTradeName.Name = "radDefinedByTradeName";
			this.radDefinedByTradeName.Size = new System.Drawing.Size(98, 20);
			this.radDefinedByTradeName.TabIndex = 1;
			this.radDefinedByTradeName.TabStop = true;
			this.radDefinedByTradeName.Text = "ด้วยชื่อการค้า";
			this.radDefinedByTradeName.UseVisualStyleBackColor = true;
			this.radDefinedByTradeName.CheckedChanged += new System.EventHandler(this.radDefinedByTradeName_CheckedChanged);
			// 
			// radDefinedByItemCode
			// 
			this.radDefinedByItemCode.AutoSize = true;
			this.radDefinedByItemCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.radDefinedByItemCode.ForeColor = System.Drawing.Color.MediumBlue;
			this.radDefinedByItemCode.Location = new System.Drawing.Point(73, 21);
			this.radDefinedByItemCode.Name = "radDefinedByItemCode";
			this.radDefinedByItemCode.Size = new System.Drawing.Size(100, 20);
			this.radDefinedByItemCode.TabIndex = 0;
			this.radDefinedByItemCode.TabStop = true;
			this.radDefinedByItemCode.Text = "ด้วยรหัสสินค้า";
			this.radDefinedByItemCode.UseVisualStyleBackColor = true;
			this.radDefinedByItemCode.CheckedChanged += new System.EventHandler(this.radDefinedByItemCode_CheckedChanged);
			// 
			// atcToItem
			// 
			this.atcToItem.BackColor = System.Drawing.Color.Firebrick;
			this.atcToItem.ForeColor = System.Drawing.Color.White;
			this.atcToItem.Location = new System.Drawing.Point(73, 110);
			this.atcToItem.Name = "atcToItem";
			this.atcToItem.Size = new System.Drawing.Size(366, 23);
			this.atcToItem.TabIndex = 6;
			this.atcToItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.atcToItem_KeyDown);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label4.ForeColor = System.Drawing.Color.Gray;
			this.label4.Location = new System.Drawing.Point(19, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(22, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "ถึง";
			// 
			// atcFromItem
			// 
			this.atcFromItem.BackColor = System.Drawing.Color.Firebrick;
			this.atcFromItem.ForeColor = System.Drawing.Color.White;
			this.atcFromItem.Location = new System.Drawing.Point(73, 79);
			this.atcFromItem.Name = "atcFromItem";
			this.atcFromItem.Size = new System.Drawing.Size(366, 23);
			this.atcFromItem.TabIndex = 4;
			this.atcFromItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.atcFromItem_KeyDown);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label3.ForeColor = System.Drawing.Color.Gray;
			this.label3.Location = new System.Drawing.Point(19, 81);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(38, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "ตั้งแต่";
			// 
			// RUI_DateRange_CheckList_ItemRange
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
			this.ClientSize = new System.Drawing.Size(645, 594);
			this.Controls.Add(this.gbxItemRange);
			this.Controls.Add(this.btSelectNone);
			this.Controls.Add(this.btSelectAll);
			this.Controls.Add(this.gbxDateRange);
			this.Controls.Add(this.lbListTitle);
			this.Controls.Add(this.dgvCheckList);
			this.Controls.Add(this.cbxShowProfit);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.btShowReport);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "RUI_DateRange_CheckList_ItemRange";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Shown += new System.EventHandler(this.RUI_DateRange_CheckList_ItemRange_Shown);
			((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).EndInit();
			this.gbxDateRange.ResumeLayout(false);
			this.gbxDateRange.PerformLayout();
			this.gbxItemRange.ResumeLayout(false);
			this.gbxItemRange.PerformLayout();
			this.gbxSort.ResumeLayout(false);
			this.gbxSort.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The order of steps matters. The mode controls are set first, because the build methods
		/// read their Checked state. dateRangeType is loaded before rad1 is checked, because
		/// checking rad1 fires the handler that fills the date pickers.
		/// </summary>
		private void RUI_DateRange_CheckList_ItemRange_Shown(object sender, EventArgs e)
		{
			//Read Com setting.
			DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
			comSetting.Connection = NewDbConnection();
			comSetting.dbOpen();
			
			// Setting Checked below raises the radio CheckedChanged handlers. With the flags off,
			// those handlers return before touching the still-null auto-complete lists and before
			// re-saving the value just read.
			SwitchOn_radDefinedByItemCode_CheckedChanged = false;
			SwitchOn_radDefinedByTradeName_CheckedChanged = false;
			// The comparison ignores case, so the stored value "ItemCode" written by
			// radDefinedByItemCode_CheckedChanged matches here. Any other stored value, for
			// example "TradeName", selects trade-name mode.
			if (comSetting.GetComSettingString(APP_Config.ClientId, ComSetting.RUI_DefinedBy).ToUpper() == "ITEMCODE")
			{
				radDefinedByItemCode.Checked = true;
				// Same colours that the radio handlers assign: MediumBlue for item-code mode and
				// Firebrick for trade-name mode.
				atcFromItem.BackColor = System.Drawing.Color.MediumBlue;
				atcToItem.BackColor = System.Drawing.Color.MediumBlue;
			}
			else
			{
				radDefinedByTradeName.Checked = true;
				atcFromItem.BackColor = System.Drawing.Color.Firebrick;
				atcToItem.BackColor = System.Drawing.Color.Firebrick;
			}
			SwitchOn_radDefinedByItemCode_CheckedChanged = true;
			SwitchOn_radDefinedByTradeName_CheckedChanged = true;
			
			SwitchOn_cbxSearchFromFirstChar_CheckedChanged = false;
            cbxSearchFromFirstChar.Checked = comSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.RUI_SearchFromFirstChar);
			SwitchOn_cbxSearchFromFirstChar_CheckedChanged = true;
            comSetting.dbClose();
            
			// Both lists read radDefinedByItemCode and cbxSearchFromFirstChar, so they must be
			// built after those controls are set from the settings.
			build_atcFromItem();
			build_atcToItem();
			// The same first/last pair of calls is made again whenever the define-by mode changes.
			atc_listFromItem.GotoFirstRow();
			atc_listToItem.GotoLastRow();

			if (!isShowSortSelector) gbxSort.Enabled = false;

			//Read report checklist type and date range type.
			DTO_Sys_ReportItem repItem = new DTO_Sys_ReportItem();
			repItem.Connection = NewDbConnection();
			repItem.dbOpen();

			DTO_Sys_ProgItemAuth progItemAuth = new DTO_Sys_ProgItemAuth();
			progItemAuth.Connection = NewDbConnection();
			progItemAuth.dbOpen();

			// Each case fills the column headers and rows for one kind of ID. A checklist type not
			// listed here adds no columns and no rows.
			switch (repItem.GetCheckListType(ProgramItemId))
			{
				case CheckListType.ItemType:
					lbListTitle.Text = "เลือกหมวดสินค้าที่ต้องการแสดงในรายงาน";
					set_dgv_checklist_itemtype();
					reload_dgv_checklist_itemtype();
					break;
				case CheckListType.Customer:
					lbListTitle.Text = "เลือกลูกค้าที่ต้องการแสดงในรายงาน";
					set_dgv_checklist_customers();
					reload_dgv_checklist_customers();
					break;
				case CheckListType.CustomerType:
					lbListTitle.Text = "เลือกประเภทลูกค้าที่ต้องการแสดงในรายงาน";
					set_dgv_checklist_customertype();
					reload_dgv_checklist_customertype();
					break;
				case CheckListType.Unit:
					lbListTitle.Text = "เลือกหน่วยนับที่ต้องการแสดงในรายงาน";
					set_dgv_checklist_unit();
					reload_dgv_checklist_unit();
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
			}

			// The customer and vendor reload methods do not check their rows themselves, so this
			// loop is what selects them by default. The other kinds are already checked and are
			// simply set again.
			for (int i = 0; i < dgvCheckList.Rows.Count; i++)
			{
				dgvCheckList["selected", i].Value = true;
			}

			if (dgvCheckList.Rows.Count > 0)
			{
				btShowReport.Enabled = true;
			}
			
			// Checking rad1 afterwards raises rad1_CheckedChanged. That handler needs this value
			// to choose its date offsets.
			dateRangeType = repItem.GetDateRangeType(ProgramItemId);
			set_date_range_label();
			rad1.Checked = true;
			
			// The profit box is hidden for reports without profit. When the report has profit, the
			// box is shown but enabled only if the user holds the ALLOW_SHOW_PROFIT right.
			if (repItem.IsContainProfit(ProgramItemId))
			{
				if (progItemAuth.IsProgramAuthorized(APP_Config.UserId, "ALLOW_SHOW_PROFIT"))
					cbxShowProfit.Enabled = true;
				else
					cbxShowProfit.Enabled = false;
			}
			else
			{
				cbxShowProfit.Visible = false;
			}

			progItemAuth.dbClose();
			repItem.dbClose();
			
			btShowReport.Focus();
		}

		/// <summary>
		/// Builds the auto-complete for the From box over inv_item. The key column of the current
		/// mode comes first and is the one shown in the text box (DisplayedColumnIndex 0), and it
		/// is also the order and condition field. The 65/35 weights give the trade-name column the
		/// wider share in either mode.
		/// </summary>
		private void build_atcFromItem()
        {
			float[] fillWeight;
			if (!radDefinedByItemCode.Checked)
				fillWeight = new float[2] { 65f, 35f };
			else
				fillWeight = new float[2] { 35f, 65f };
			
			string[] table;
			table = new string[] { "inv_item" };

			string[] colName;
			if (!radDefinedByItemCode.Checked)
				colName = new string[] { "trade_name", "item_code" };
			else
				colName = new string[] { "item_code", "trade_name" };
			
			string searchFields;
			searchFields = "";
	
			string[] orderFields;
			if (!radDefinedByItemCode.Checked)
				orderFields = new string[] { "trade_name" };
			else
				orderFields = new string[] { "item_code" };
			
			string[] conditionFields;
			if (!radDefinedByItemCode.Checked)
				conditionFields = new string[] { "trade_name" };
			else
				conditionFields = new string[] { "item_code" };

			// The text box is passed by ref together with the table, select, search, order and
			// condition field lists. searchFields is an empty string.
			atc_listFromItem = new CTL_AutoComplete(
				ref atcFromItem, table, colName, searchFields, orderFields, conditionFields);
			atc_listFromItem.ColumnsFillWeight = fillWeight;
            // Picking a From item copies it into the To box; see
            // atc_listFromItemCode_AutoCompleteSelected.
            atc_listFromItem.AutoCompleteSelected += new AutoCompleteSelectedHandler(atc_listFromItemCode_AutoCompleteSelected);
			atc_listFromItem.DisplayedColumnIndex = 0;
			atc_listFromItem.ManageDelay = true;
			atc_listFromItem.Size = new System.Drawing.Size(416, 156);
			atc_listFromItem.ColumnHeaders = !radDefinedByItemCode.Checked
				? new String[] { "ชื่อทางการค้า", "รหัสสินค้า" }
				: new String[] { "รหัสสินค้า", "ชื่อทางการค้า" };
			atc_listFromItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
			atc_listFromItem.FocusTextBoxAfterSelection = false;
			// The list is added to the form's own Controls rather than to gbxItemRange.
			this.Controls.Add(atc_listFromItem);
			// Item codes are forced to upper case as they are typed. Trade names keep the casing
			// the user types.
			atcFromItem.CharacterCasing = radDefinedByItemCode.Checked
				? CharacterCasing.Upper
				: CharacterCasing.Normal;
        }

		/// <summary>
		/// Copying the From text into the To box makes the default range a single item. The To list
		/// is switched off and the text is selected, so the user can type over it to widen the
		/// range.
		/// </summary>
		private void atc_listFromItemCode_AutoCompleteSelected()
        {
			atcToItem.Text = atcFromItem.Text;
            atc_listToItem.Off();
			atcToItem.Focus();
			atcToItem.SelectAll();
        }

		/// <summary>
		/// Mirrors build_atcFromItem for the To box. The only difference is the selection handler,
		/// which moves focus to the report button instead of to the next box.
		/// </summary>
		private void build_atcToItem()
		{
			float[] fillWeight;
			if (!radDefinedByItemCode.Checked)
				fillWeight = new float[2] { 65f, 35f };
			else
				fillWeight = new float[2] { 35f, 65f };
			
			string[] table;
			table = new string[] { "inv_item" };

			string[] colName;
			if (!radDefinedByItemCode.Checked)
				colName = new string[] { "trade_name", "item_code" };
			else
				colName = new string[] { "item_code", "trade_name" };

			string searchFields;
			searchFields = "";
	
			string[] orderFields;
			if (!radDefinedByItemCode.Checked)
				orderFields = new string[] { "trade_name" };
			else
				orderFields = new string[] { "item_code" };
			
			string[] conditionFields;
			if (!radDefinedByItemCode.Checked)
				conditionFields = new string[] { "trade_name" };
			else
				conditionFields = new string[] { "item_code" };

			atc_listToItem = new CTL_AutoComplete(
				ref atcToItem, table, colName, searchFields, orderFields, conditionFields);
			atc_listToItem.ColumnsFillWeight = fillWeight;
            atc_listToItem.AutoCompleteSelected += new AutoCompleteSelectedHandler(atc_listToItemCode_AutoCompleteSelected);
			atc_listToItem.DisplayedColumnIndex = 0;
			atc_listToItem.ManageDelay = true;
			atc_listToItem.Size = new System.Drawing.Size(416, 156);
			atc_listToItem.ColumnHeaders = !radDefinedByItemCode.Checked
				? new String[] { "ชื่อทางการค้า", "รหัสสินค้า" }
				: new String[] { "รหัสสินค้า", "ชื่อทางการค้า" };
			atc_listToItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
			atc_listToItem.FocusTextBoxAfterSelection = false;
			this.Controls.Add(atc_listToItem);
			atcToItem.CharacterCasing = radDefinedByItemCode.Checked
				? CharacterCasing.Upper
				: CharacterCasing.Normal;
		}

		private void atc_listToItemCode_AutoCompleteSelected()
        {
			btShowReport.Focus();
        }

		/// <summary>
		/// Sets the five preset labels for the current range type. Each label matches the span that
		/// the rad1 to rad5 handlers compute for that type. A range type not listed here leaves the
		/// labels empty.
		/// </summary>
		private void set_date_range_label()
        {
			switch (dateRangeType)
			{
				case DateRangeType.Daily:
					rad1.Text = "เดือนปัจจุบัน";
					rad2.Text = "เดือนที่แล้ว";
					rad3.Text = "7 วันย้อนหลัง";
					rad4.Text = "14 วันย้อนหลัง";
					rad5.Text = "30 วันย้อนหลัง";
					break;
				
				case DateRangeType.Weekly:
					rad1.Text = "4 สัปดาห์ ย้อนหลัง";
					rad2.Text = "3 เดือน (13 สัปดาห์) ย้อนหลัง";
					rad3.Text = "6 เดือน (26 สัปดาห์) ย้อนหลัง";
					rad4.Text = "9 เดือน (39 สัปดาห์) ย้อนหลัง";
					rad5.Text = "1 ปี (52 สัปดาห์) ย้อนหลัง";
					break;
				
				case DateRangeType.Monthly:
					rad1.Text = "3 เดือน ย้อนหลัง";
					rad2.Text = "6 เดือน ย้อนหลัง";
					rad3.Text = "1 ปี ย้อนหลัง";
					rad4.Text = "2 ปี ย้อนหลัง";
					rad5.Text = "3 ปี ย้อนหลัง";
					break;
			}
        }

		/// <summary>
		/// Rebuilds the grid with three columns named selected, id and desc, in that order. The
		/// typed set_ methods set header text by index 1 and 2, and the rest of the code reads
		/// cells by these names. Fill weights of 30, 90 and 180 share the width in the ratio 1:3:6.
		/// </summary>
		private void set_dgv_checklist()
		{
			UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
			dgvHelper.RemoveAllColumns(ref dgvCheckList);
            dgvHelper.SetDefaultPropertiesType1(ref dgvCheckList);
			
			DataGridViewCheckBoxColumn cboxColSelected = dgvHelper.CreateDgvCheckBoxColumn("selected", "", "");
			cboxColSelected.FillWeight = 30;
			cboxColSelected.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			cboxColSelected.CellTemplate = new DataGridViewCheckBoxCell();

			DataGridViewTextBoxColumn tboxId = dgvHelper.CreateDgvTextBoxColumn("id", "", "");
			tboxId.ReadOnly = true;
			tboxId.FillWeight = 90;

			DataGridViewTextBoxColumn tboxDesc = dgvHelper.CreateDgvTextBoxColumn("desc", "", "");
			tboxDesc.ReadOnly = true;
			tboxDesc.FillWeight = 180;

			dgvCheckList.Columns.Add(cboxColSelected);
			dgvCheckList.Columns.Add(tboxId);
			dgvCheckList.Columns.Add(tboxDesc);
		}

        private void set_dgv_checklist_customers()
        {
			set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัสลูกค้า";
			dgvCheckList.Columns[2].HeaderText = "ชื่อลูกค้า";
        }

		/// <summary>
		/// Loads customer IDs in ID order with one query, then calls GetProperName once per row on
		/// the same open connection. The rows are left unchecked; Shown checks them afterwards.
		/// </summary>
		private void reload_dgv_checklist_customers()
		{
			dgvCheckList.Rows.Clear();

			DTO_Customer customer = new DTO_Customer();
			customer.Connection = NewDbConnection();
			customer.dbOpen();

			DataTable dt = customer.GetDataTable(new String[] { "customer_id" }, "", new String[] { "customer_id" });
			if (dt.Rows.Count > 0)
			{
				int row = -1;
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					row = dgvCheckList.Rows.Add();
					dgvCheckList["id", row].Value = dt.Rows[i]["customer_id"].ToString();
					dgvCheckList["desc", row].Value = customer.GetProperName(dt.Rows[i]["customer_id"].ToString());
				}
			}

			customer.dbClose();
		}

		private void set_dgv_checklist_vendors()
		{
			set_dgv_checklist();
			dgvCheckList.Columns[1].HeaderText = "รหัสผู้ขาย";
			dgvCheckList.Columns[2].HeaderText = "ชื่อผู้ขาย";
		}

		/// <summary>
		/// Same pattern as the customer load: one ID query, then one GetProperName call per vendor.
		/// </summary>
		private void reload_dgv_checklist_vendors()
		{
			dgvCheckList.Rows.Clear();

			DTO_Vendor vendor = new DTO_Vendor();
            vendor.Connection = NewDbConnection();
			vendor.dbOpen();

			DataTable dt = vendor.GetDataTable(new String[] { "vendor_id" }, "", new String[] { "vendor_id" });
            if (dt.Rows.Count > 0)
            {
                int row = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    row = dgvCheckList.Rows.Add();
                    dgvCheckList["id", row].Value = dt.Rows[i]["vendor_id"].ToString();
                    dgvCheckList["desc", row].Value = vendor.GetProperName(dt.Rows[i]["vendor_id"].ToString());
                }
            }

            vendor.dbClose();
		}

		private void set_dgv_checklist_users()
		{
			set_dgv_checklist();
			dgvCheckList.Columns[1].HeaderText = "รหัสผู้ใช้";
			dgvCheckList.Columns[2].HeaderText = "ชื่อผู้ใช้";
		}

		/// <summary>
		/// Builds the description from first and last name. A space is added only when both are
		/// non-empty, so "Ann" and "Lee" give "Ann Lee", while "Ann" and an empty last name give
		/// "Ann".
		/// </summary>
		private void reload_dgv_checklist_users()
		{
			dgvCheckList.Rows.Clear();

			DTO_User user = new DTO_User();
			user.Connection = NewDbConnection();
			user.dbOpen();

			DataTable dt = user.GetDataTable(new String[] { "user_id", "first_name", "last_name" }, "", new String[] { "user_id" });
			if (dt.Rows.Count > 0)
			{
				int row = -1;
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					row = dgvCheckList.Rows.Add();

					string fulName = string.Empty;
					string fName = dt.Rows[i]["first_name"].ToString();
					string lName = dt.Rows[i]["last_name"].ToString();
					fulName += fName;
					fulName += (fName != string.Empty) && (lName != string.Empty) ? " " : "";
					fulName += lName;

					dgvCheckList["id", row].Value = dt.Rows[i]["user_id"].ToString();
					dgvCheckList["desc", row].Value = fulName;
				}
			}
			
			user.dbClose();

			// Checks every user row as soon as it is loaded, so the list starts fully selected.
			for (int i = 0; i < dgvCheckList.Rows.Count; i++)
			{
				dgvCheckList.Rows[i].Cells["selected"].Value = true;
			}
		}

        private void set_dgv_checklist_itemtype()
        {
			set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัส";
			dgvCheckList.Columns[2].HeaderText = "หมวดสินค้า";
        }

		/// <summary>
		/// Item types are not filtered. The customer type and unit loads below pass "NOT
		/// is_suppress" to leave out suppressed rows.
		/// </summary>
		private void reload_dgv_checklist_itemtype()
		{
			dgvCheckList.Rows.Clear();
			
			DTO_ItemType dto = new DTO_ItemType();
			dto.Connection = NewDbConnection();
			dto.dbOpen();

			DataTable dt = dto.GetDataTable(new string[] { "item_type", "item_type_desc" }, "", new string[] { "item_type" });
			if (dt.Rows.Count > 0)
			{
				int row = -1;
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					row = dgvCheckList.Rows.Add();
					dgvCheckList["id", row].Value = dt.Rows[i]["item_type"].ToString();
					dgvCheckList["desc", row].Value = dt.Rows[i]["item_type_desc"].ToString();
				}
			}

			dto.dbClose();

			for (int i = 0; i < dgvCheckList.Rows.Count; i++)
			{
				dgvCheckList.Rows[i].Cells["selected"].Value = true;
			}
		}

        private void set_dgv_checklist_customertype()
        {
			set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัส";
			dgvCheckList.Columns[2].HeaderText = "ประเภทลูกค้า";
        }

		private void reload_dgv_checklist_customertype()
		{
			dgvCheckList.Rows.Clear();
			
			DTO_CustomerType dto = new DTO_CustomerType();
			dto.Connection = NewDbConnection();
			dto.dbOpen();

			// The condition string is passed through to GetDataTable, so only customer types whose
			// is_suppress is false are listed.
			DataTable dt = dto.GetDataTable(new string[] { "customer_type", "customer_type_name" }, "NOT is_suppress", new string[] { "customer_type" });
			if (dt.Rows.Count > 0)
			{
				int row = -1;
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					row = dgvCheckList.Rows.Add();
					dgvCheckList["id", row].Value = dt.Rows[i]["customer_type"].ToString();
					dgvCheckList["desc", row].Value = dt.Rows[i]["customer_type_name"].ToString();
				}
			}

			dto.dbClose();

			for (int i = 0; i < dgvCheckList.Rows.Count; i++)
			{
				dgvCheckList.Rows[i].Cells["selected"].Value = true;
			}
		}

        private void set_dgv_checklist_unit()
        {
			set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัส";
			dgvCheckList.Columns[2].HeaderText = "หน่วยนับ";
        }

		private void reload_dgv_checklist_unit()
		{
			dgvCheckList.Rows.Clear();
			
			DTO_Unit dto = new DTO_Unit();
			dto.Connection = NewDbConnection();
			dto.dbOpen();

			// Same suppression filter as for customer types; the description comes from
			// unit_desc_local.
			DataTable dt = dto.GetDataTable(new string[] { "unit_id", "unit_desc_local" }, "NOT is_suppress", new string[] { "unit_id" });
			if (dt.Rows.Count > 0)
			{
				int row = -1;
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					row = dgvCheckList.Rows.Add();
					dgvCheckList["id", row].Value = dt.Rows[i]["unit_id"].ToString();
					dgvCheckList["desc", row].Value = dt.Rows[i]["unit_desc_local"].ToString();
				}
			}

			dto.dbClose();

			for (int i = 0; i < dgvCheckList.Rows.Count; i++)
			{
				dgvCheckList.Rows[i].Cells["selected"].Value = true;
			}
		}

		/// <summary>
		/// Enables the report button if at least one row is checked and stops at the first one
		/// found. Convert.ToBoolean turns a null cell value into false, so a cell that was never
		/// set counts as unchecked.
		/// </summary>
		private void test_show_report_button()
		{
			bool showReportButton = false;
			for (int i = 0; i < dgvCheckList.Rows.Count; i++)
			{
				if (Convert.ToBoolean(dgvCheckList.Rows[i].Cells["selected"].Value))
				{
					showReportButton = true;
					break;
				}
			}
			
			if (showReportButton)
				btShowReport.Enabled = true;
			else
				btShowReport.Enabled = false;
		}

		/// <summary>
		/// Collects the IDs of checked rows in grid order, growing the array by one slot per match.
		/// When every row is checked, an empty array is returned instead: 5 of 5 checked gives [],
		/// and rows A, C and E of 5 give [A, C, E]. An empty grid also gives [].
		/// </summary>
		private string[] make_selected_items_array()
		{
			string[] selecteds = new string[0];
			
			for (int i = 0; i < dgvCheckList.Rows.Count; i++)
			{
				if (Convert.ToBoolean(dgvCheckList["selected", i].Value))
				{
					int index = selecteds.Length;
					Array.Resize(ref selecteds, index + 1);
					selecteds[index] = dgvCheckList["id", i].Value.ToString();
				}
			}

            if (selecteds.Length == dgvCheckList.Rows.Count)
                return new string[0];
            else
                return selecteds;
		}

		/// <summary>
		/// Weeks start on Monday, so Sunday goes back 6 days. For example, Sunday the 14th gives
		/// Monday the 8th. The time of day is kept.
		/// </summary>
		private DateTime get_firstdate_of_week(DateTime date)
		{
			DateTime firstDateOfWeek = new DateTime();

			switch (date.DayOfWeek)
			{
				case DayOfWeek.Monday:
					firstDateOfWeek = date;
					break;
				case DayOfWeek.Tuesday:
					firstDateOfWeek = date.AddDays(-1);
					break;
				case DayOfWeek.Wednesday:
					firstDateOfWeek = date.AddDays(-2);
					break;
				case DayOfWeek.Thursday:
					firstDateOfWeek = date.AddDays(-3);
					break;
				case DayOfWeek.Friday:
					firstDateOfWeek = date.AddDays(-4);
					break;
				case DayOfWeek.Saturday:
					firstDateOfWeek = date.AddDays(-5);
					break;
				case DayOfWeek.Sunday:
					firstDateOfWeek = date.AddDays(-6);
					break;
			}

			return firstDateOfWeek;
		}

		/// <summary>
		/// Subtracts Day − 1 days. For the 17th that is AddDays(-16), which gives the 1st of the
		/// same month.
		/// </summary>
		private DateTime get_firstdate_of_month(DateTime date)
		{
			DateTime firstDateOfMonth = date.AddDays(((date.Day * -1) + 1));
			return firstDateOfMonth;
		}

        /// <summary>
        /// The span ends today and starts at the beginning of the current period. Daily starts on
        /// the 1st of this month. Weekly starts 21 days before this week's Monday, which covers 4
        /// Monday-based weeks including the current one. Monthly starts two months before the 1st,
        /// so 17 May gives 1 March, three months in all.
        /// </summary>
        private void rad1_CheckedChanged(object sender, EventArgs e)
        {
            //ช่วงปัจจุบัน
            if (rad1.Checked)
            {
				DateTime today = DateTime.Now.Date;

				switch (dateRangeType)
				{
					case DateRangeType.Daily:
						dtpFromDate.Value = today.AddDays(((today.Day * -1) + 1));
						break;
					case DateRangeType.Weekly:
						DateTime firstDateOfWeek = get_firstdate_of_week(today);
						dtpFromDate.Value = firstDateOfWeek.AddDays(-21);
						break;
					case DateRangeType.Monthly:
						DateTime firstDateOfMonth = get_firstdate_of_month(today);
						dtpFromDate.Value = firstDateOfMonth.AddMonths(-2);
						break;
				}

				// Every case ends on today, as do rad3 to rad5.
				dtpToDate.Value = today;
            }
        }

        /// <summary>
        /// Daily covers the whole previous month. 17 May gives a To date of 17 May minus 17 days,
        /// which is 30 April, and a From date of 1 April. The To date is set first because the From
        /// date is derived from it. Weekly goes back 84 days, 12 weeks before this Monday, for 13
        /// weeks; Monthly goes back 5 months for 6.
        /// </summary>
        private void rad2_CheckedChanged(object sender, EventArgs e)
        {
            //ช่วงที่แล้ว
            if (rad2.Checked)
            {
				DateTime today = DateTime.Now.Date;

				switch (dateRangeType)
				{
					case DateRangeType.Daily:
						dtpToDate.Value = today.AddDays((today.Day * -1));
						dtpFromDate.Value = dtpToDate.Value.AddDays(((dtpToDate.Value.Day * -1) + 1));
						break;
					case DateRangeType.Weekly:
						DateTime firstDateOfWeek = get_firstdate_of_week(today);
						dtpFromDate.Value = firstDateOfWeek.AddDays(-84);
						dtpToDate.Value = today;
						break;
					case DateRangeType.Monthly:
						DateTime firstDateOfMonth = get_firstdate_of_month(today);
						dtpFromDate.Value = firstDateOfMonth.AddMonths(-5);
						dtpToDate.Value = today;
						break;
				}
            }
        }

        /// <summary>
        /// Daily, today − 6 gives 7 days including today. Weekly, 175 days is 25 weeks before this
        /// Monday, for 26 weeks. Monthly, 11 months before the 1st gives 12 months.
        /// </summary>
        private void rad3_CheckedChanged(object sender, EventArgs e)
        {
            if (rad3.Checked)
            {
				DateTime today = DateTime.Now.Date;

				switch (dateRangeType)
				{
					case DateRangeType.Daily:
						dtpFromDate.Value = today.AddDays(-6);
						break;
					case DateRangeType.Weekly:
						DateTime firstDateOfWeek = get_firstdate_of_week(today);
						dtpFromDate.Value = firstDateOfWeek.AddDays(-175);
						break;
					case DateRangeType.Monthly:
						DateTime firstDateOfMonth = get_firstdate_of_month(today);
						dtpFromDate.Value = firstDateOfMonth.AddMonths(-11);
						break;
				}

				dtpToDate.Value = today;
            }
        }

        /// <summary>
        /// Daily, today − 13 gives 14 days. Weekly, 266 days is 38 weeks, for 39 weeks. Monthly, 23
        /// months back gives 24 months.
        /// </summary>
        private void rad4_CheckedChanged(object sender, EventArgs e)
        {
            if (rad4.Checked)
            {
				DateTime today = DateTime.Now.Date;

				switch (dateRangeType)
				{
					case DateRangeType.Daily:
						dtpFromDate.Value = today.AddDays(-13);
						break;
					case DateRangeType.Weekly:
						DateTime firstDateOfWeek = get_firstdate_of_week(today);
						dtpFromDate.Value = firstDateOfWeek.AddDays(-266);
						break;
					case DateRangeType.Monthly:
						DateTime firstDateOfMonth = get_firstdate_of_month(today);
						dtpFromDate.Value = firstDateOfMonth.AddMonths(-23);
						break;
				}

				dtpToDate.Value = today;
            }
        }

        /// <summary>
        /// Daily, today − 29 gives 30 days. Weekly, 357 days is 51 weeks, for 52 weeks. Monthly, 35
        /// months back gives 36 months.
        /// </summary>
        private void rad5_CheckedChanged(object sender, EventArgs e)
        {
            if (rad5.Checked)
            {
				DateTime today = DateTime.Now.Date;

				switch (dateRangeType)
				{
					case DateRangeType.Daily:
						dtpFromDate.Value = today.AddDays(-29);
						break;
					case DateRangeType.Weekly:
						DateTime firstDateOfWeek = get_firstdate_of_week(today);
						dtpFromDate.Value = firstDateOfWeek.AddDays(-357);
						break;
					case DateRangeType.Monthly:
						DateTime firstDateOfMonth = get_firstdate_of_month(today);
						dtpFromDate.Value = firstDateOfMonth.AddMonths(-35);
						break;
				}

				dtpToDate.Value = today;
			}
        }

        /// <summary>
        /// Committing the edit at once makes CellValueChanged fire on the click itself, not only
        /// when the cell loses focus. Clicks on the header row (RowIndex −1) are ignored.
        /// </summary>
        private void dgvCheckList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
			//ทำให้การเลือกเป็นแบบ 1 click.
			//เป็น hack code ชนิดหนึ่ง.
			dgvCheckList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Checking a row can only enable the button, so it is enabled directly. Unchecking a row
        /// needs a full rescan, because other rows may still be checked. Values set from code also
        /// pass through here, so the select-all loops enable the button this way too.
        /// </summary>
        private void dgvCheckList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
			string colName = dgvCheckList.Columns[e.ColumnIndex].Name;
			if (colName == "selected")
			{
				bool isSelected = (bool)dgvCheckList[e.ColumnIndex, e.RowIndex].FormattedValue;
				if (isSelected)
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
			for (int i = 0; i < dgvCheckList.Rows.Count; i++)
			{
				dgvCheckList.Rows[i].Cells["selected"].Value = true;
			}
			
			// With no rows the button is left as it is, because there is nothing to select.
			if (dgvCheckList.Rows.Count > 0)
			{
				btShowReport.Enabled = true;
			}
		}

        private void btSelectNone_Click(object sender, EventArgs e)
        {
			for (int i = 0; i < dgvCheckList.Rows.Count; i++)
			{
				dgvCheckList.Rows[i].Cells["selected"].Value = false;
			}
			
			btShowReport.Enabled = false;
		}

        /// <summary>
        /// The handler fires on both check and uncheck of this radio pair, so it acts only when
        /// this button becomes checked. It reconfigures both existing lists in place, using the
        /// same fields, headers, weights and casing that the build methods choose for item-code
        /// mode. It then resets the list positions and saves "ItemCode" for the next Shown.
        /// </summary>
        private void radDefinedByItemCode_CheckedChanged(object sender, EventArgs e)
        {
			if (SwitchOn_radDefinedByItemCode_CheckedChanged)
			{
				if (radDefinedByItemCode.Checked)
				{
					atc_listFromItem.SelectFields = new string[] { "item_code", "trade_name" };
					atc_listFromItem.OrderFields = new string[] { "item_code" };
					atc_listFromItem.ConditionFields = new string[] { "item_code" };
					atc_listFromItem.ColumnHeaders = new string[] { "รหัสสินค้า", "ชื่อทางการค้า" };
					atc_listFromItem.ColumnsFillWeight = new float[] { 35, 65 };
					atc_listFromItem.TextBoxBackColor = System.Drawing.Color.MediumBlue;
					atcFromItem.BackColor = atc_listFromItem.TextBoxBackColor;
					atcFromItem.CharacterCasing = CharacterCasing.Upper;

					atc_listToItem.SelectFields = new string[] { "item_code", "trade_name" };
					atc_listToItem.OrderFields = new string[] { "item_code" };
					atc_listToItem.ConditionFields = new string[] { "item_code" };
					atc_listToItem.ColumnHeaders = new string[] { "รหัสสินค้า", "ชื่อทางการค้า" };
					atc_listToItem.ColumnsFillWeight = new float[] { 35, 65 };
					atc_listToItem.TextBoxBackColor = System.Drawing.Color.MediumBlue;
					atcToItem.BackColor = atc_listToItem.TextBoxBackColor;
					atcToItem.CharacterCasing = CharacterCasing.Upper;

					atc_listFromItem.GotoFirstRow();
					atc_listToItem.GotoLastRow();

					atcFromItem.Focus();
					atcFromItem.SelectAll();

					DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
					comSetting.Connection = NewDbConnection();
					comSetting.dbOpen();

					comSetting.SetComSetting(APP_Config.ClientId, ComSetting.RUI_DefinedBy, "ItemCode");

					comSetting.dbClose();
				}
			}
        }

        /// <summary>
        /// Trade-name counterpart of the handler above. It saves "TradeName", which Shown treats as
        /// the non-ITEMCODE branch.
        /// </summary>
        private void radDefinedByTradeName_CheckedChanged(object sender, EventArgs e)
        {
			if (SwitchOn_radDefinedByTradeName_CheckedChanged)
			{
				if (radDefinedByTradeName.Checked)
				{
					atc_listFromItem.SelectFields = new string[] { "trade_name", "item_code" };
					atc_listFromItem.OrderFields = new string[] { "trade_name" };
					atc_listFromItem.ConditionFields = new string[] { "trade_name" };
					atc_listFromItem.ColumnHeaders = new string[] { "ชื่อทางการค้า", "รหัสสินค้า" };
					atc_listFromItem.ColumnsFillWeight = new float[] { 65, 35 };
					atc_listFromItem.TextBoxBackColor = System.Drawing.Color.Firebrick;
					atcFromItem.BackColor = atc_listFromItem.TextBoxBackColor;
					atcFromItem.CharacterCasing = CharacterCasing.Normal;

					atc_listToItem.SelectFields = new string[] { "trade_name", "item_code" };
					atc_listToItem.OrderFields = new string[] { "trade_name" };
					atc_listToItem.ConditionFields = new string[] { "trade_name" };
					atc_listToItem.ColumnHeaders = new string[] { "ชื่อทางการค้า", "รหัสสินค้า" };
					atc_listToItem.ColumnsFillWeight = new float[] { 65, 35 };
					atc_listToItem.TextBoxBackColor = System.Drawing.Color.Firebrick;
					atcToItem.BackColor = atc_listToItem.TextBoxBackColor;
					atcToItem.CharacterCasing = CharacterCasing.Normal;

					atc_listFromItem.GotoFirstRow();
					atc_listToItem.GotoLastRow();
					
					atcFromItem.Focus();
					atcFromItem.SelectAll();

					DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
					comSetting.Connection = NewDbConnection();
					comSetting.dbOpen();

					comSetting.SetComSetting(APP_Config.ClientId, ComSetting.RUI_DefinedBy, "TradeName");

					comSetting.dbClose();
				}
			}
        }

        /// <summary>
        /// Applies the flag to both lists at once and stores it per client, so Shown restores it
        /// the next time the form opens.
        /// </summary>
        private void cbxSearchFromFirstChar_CheckedChanged(object sender, EventArgs e)
        {
			if (SwitchOn_cbxSearchFromFirstChar_CheckedChanged)
			{
				atc_listFromItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
				atc_listToItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
				
				//การเลือกแบบไล่ค้นจาก character จะถูกเก็บไว้ใน Com Setting เพื่อให้การเลือกครั้งต่อไปจำค่าของการเลือกครั้งก่อน.
				DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
				comSetting.Connection = NewDbConnection();
				comSetting.dbOpen();

				comSetting.SetComSetting(APP_Config.ClientId, ComSetting.RUI_SearchFromFirstChar, cbxSearchFromFirstChar.Checked);

				comSetting.dbClose();
			}
        }

        /// <summary>
        /// Enter moves focus from the From box to the To box, and then to the report button, the
        /// same order the auto-complete selection handlers follow.
        /// </summary>
        private void atcFromItem_KeyDown(object sender, KeyEventArgs e)
        {
			if (e.KeyCode == Keys.Enter)
			{
				atcToItem.Focus();
			}
        }

        private void atcToItem_KeyDown(object sender, KeyEventArgs e)
        {
			if (e.KeyCode == Keys.Enter)
			{
				btShowReport.Focus();
			}
        }
		
		/// <summary>
		/// Only the pair matching the current mode is filled; the other pair keeps ReportView's own
		/// default. The report is shown modeless, so this form stays open for further runs.
		/// </summary>
		private void btShowReport_Click(object sender, EventArgs e)
		{
			ReportView rv = new ReportView(ProgramItemId);
			
			if (radDefinedByItemCode.Checked)
			{
				rv.FromItemCode = atcFromItem.Text;
				rv.ToItemCode = atcToItem.Text;
			}
			else
			{
				rv.FromTradeName = atcFromItem.Text;
				rv.ToTradeName = atcToItem.Text;
			}

			// With the selector shown, radSort2 selects trade-name order and anything else selects
			// item-code order. With it hidden, item-code order is always used.
			rv.ReportOrderBy = isShowSortSelector ? (radSort2.Checked ? OrderBy.TradeName : OrderBy.ItemCode) : OrderBy.ItemCode;
			// An empty array here can mean that every row was checked or that the grid had no
			// rows.
			rv.SelectedIds = make_selected_items_array();
			rv.FromDateTime = dtpFromDate.Value;
			rv.ToDateTime = dtpToDate.Value;
			rv.ShowProfit = cbxShowProfit.Checked;
			rv.Show();
		}

		private void btClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
