/*
 * A WinForms dialog that collects a date-and-time range and an item range, then opens a ReportView
 * for the form's ProgramItemId. Items are picked by item code or by trade name through two
 * CTL_AutoComplete lists over inv_item. The Shown handler does the setup in order: it loads the
 * stored per-client settings, builds both lists, reads the report's DateRangeType and profit flag,
 * and checks rad1 so that preset dates are filled in. The rad1–rad5 handlers turn the chosen
 * preset and DateRangeType into from/to dates. The SwitchOn_* flags stop the mode and search
 * handlers from firing during setup; once enabled, those handlers write user changes back to the
 * settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using CrystalDecisions.Shared;

namespace BradeLix
{
	/// <summary>
	/// Nothing is loaded in the constructor. Database reads, autocomplete creation and date presets
	/// all happen in the Shown handler, so those members are not ready until the form has been
	/// shown.
	/// </summary>
	public class RUI_DateTimeRange_ItemRange : RUI_BASE
	{
        private Button btShowReport;
        private Button btClose;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rad5;
        private System.Windows.Forms.RadioButton rad4;
        private System.Windows.Forms.RadioButton rad3;
        private System.Windows.Forms.RadioButton rad2;
        private System.Windows.Forms.RadioButton rad1;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.CheckBox cbxShowProfit;
        private System.Windows.Forms.GroupBox gbxSort;

        private System.Windows.Forms.RadioButton radSort2;
        private System.Windows.Forms.RadioButton radSort1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbxSearchFromFirstChar;
        private System.Windows.Forms.RadioButton radDefinedByTradeName;
        private System.Windows.Forms.RadioButton radDefinedByItemCode;
        private System.Windows.Forms.TextBox atcToItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox atcFromItem;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// These pickers display only HH:mm, but Shown stores seconds in their values (23:59:59 for
        /// the end), and those hidden seconds are carried into the report times.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpToTime;
        private System.Windows.Forms.DateTimePicker dtpFromTime;
        /// <summary>
        /// Autocomplete popups attached to atcFromItem and atcToItem. They are created in
        /// build_atcFromItem and build_atcToItem during Shown and stay null before that, so any
        /// handler that touches them must not run earlier.
        /// </summary>
        private CTL_AutoComplete atc_listFromItem;
        private CTL_AutoComplete atc_listToItem;

        /////////////////////////////////////////////////////

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit Dispose, then lets the base
            // form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RUI_DateTimeRange_ItemRange));
            this.btShowReport = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpToTime = new System.Windows.Forms.DateTimePicker();
            this.dtpFromTime = new System.Windows.Forms.DateTimePicker();
            this.rad5 = new System.Windows.Forms.RadioButton();
            this.rad4 = new System.Windows.Forms.RadioButton();
            this.rad3 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.cbxShowProfit = new System.Windows.Forms.CheckBox();
            this.gbxSort = new System.Windows.Forms.GroupBox();
            this.radSort2 = new System.Windows.Forms.RadioButton();
            this.radSort1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxSearchFromFirstChar = new System.Windows.Forms.CheckBox();
            this.radDefinedByTradeName = new System.Windows.Forms.RadioButton();
            this.radDefinedByItemCode = new System.Windows.Forms.RadioButton();
            this.atcToItem = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.atcFromItem = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbxSort.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btShowReport
            // 
            this.btShowReport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btShowReport.ForeColor = System.Drawing.Color.DarkRed;
            this.btShowReport.Image = global::BradeLix.Properties.Resources.ico_report;
            this.btShowReport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btShowReport.Location = new System.Drawing.Point(371, 343);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new System.Drawing.Size(131, 38);
            this.btShowReport.TabIndex = 4;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new System.EventHandler(this.btShowReport_Click);
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(371, 393);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(131, 38);
            this.btClose.TabIndex = 5;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox1.Controls.Add(this.dtpToTime);
            this.groupBox1.Controls.Add(this.dtpFromTime);
            this.groupBox1.Controls.Add(this.rad5);
            this.groupBox1.Controls.Add(this.rad4);
            this.groupBox1.Controls.Add(this.rad3);
            this.groupBox1.Controls.Add(this.rad2);
            this.groupBox1.Controls.Add(this.rad1);
            this.groupBox1.Controls.Add(this.dtpFromDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpToDate);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.ForeColor = System.Drawing.Color.DarkGreen;
            this.groupBox1.Location = new System.Drawing.Point(22, 176);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(339, 255);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ช่วงเวลาแสดงรายงาน";
            // 
            // dtpToTime
            // 
            this.dtpToTime.CustomFormat = "HH:mm";
            this.dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpToTime.Location = new System.Drawing.Point(254, 66);
            this.dtpToTime.Name = "dtpToTime";
            this.dtpToTime.ShowUpDown = true;
            this.dtpToTime.Size = new System.Drawing.Size(67, 23);
            this.dtpToTime.TabIndex = 14;
            // 
            // dtpFromTime
            // 
            this.dtpFromTime.CustomFormat = "HH:mm";
            this.dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpFromTime.Location = new System.Drawing.Point(254, 31);
            this.dtpFromTime.Name = "dtpFromTime";
            this.dtpFromTime.ShowUpDown = true;
            this.dtpFromTime.Size = new System.Drawing.Size(67, 23);
            this.dtpFromTime.TabIndex = 13;
            // 
            // rad5
            // 
            this.rad5.AutoSize = true;
            this.rad5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad5.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad5.Location = new System.Drawing.Point(30, 219);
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
            this.rad4.Location = new System.Drawing.Point(30, 192);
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
            this.rad3.Location = new System.Drawing.Point(30, 163);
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
            this.rad2.Location = new System.Drawing.Point(30, 135);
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
            this.rad1.Location = new System.Drawing.Point(30, 107);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(14, 13);
            this.rad1.TabIndex = 4;
            this.rad1.UseVisualStyleBackColor = true;
            this.rad1.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpFromDate.Location = new System.Drawing.Point(81, 31);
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
            this.label1.Location = new System.Drawing.Point(19, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "วันที่";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(19, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "ถึงวันที่";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpToDate.Location = new System.Drawing.Point(81, 66);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(163, 23);
            this.dtpToDate.TabIndex = 3;
            // 
            // cbxShowProfit
            // 
            this.cbxShowProfit.AutoSize = true;
            this.cbxShowProfit.BackColor = System.Drawing.Color.Transparent;
            this.cbxShowProfit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbxShowProfit.ForeColor = System.Drawing.Color.DarkRed;
            this.cbxShowProfit.Location = new System.Drawing.Point(30, 438);
            this.cbxShowProfit.Name = "cbxShowProfit";
            this.cbxShowProfit.Size = new System.Drawing.Size(165, 20);
            this.cbxShowProfit.TabIndex = 3;
            this.cbxShowProfit.Text = "ให้แสดงกำไรในรายงาน";
            this.cbxShowProfit.UseVisualStyleBackColor = false;
            // 
            // gbxSort
            // 
            this.gbxSort.BackColor = System.Drawing.Color.Transparent;
            this.gbxSort.Controls.Add(this.radSort2);
            this.gbxSort.Controls.Add(this.radSort1);
            this.gbxSort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxSort.ForeColor = System.Drawing.Color.DarkGreen;
            this.gbxSort.Location = new System.Drawing.Point(371, 177);
            this.gbxSort.Name = "gbxSort";
            this.gbxSort.Size = new System.Drawing.Size(131, 88);
            this.gbxSort.TabIndex = 2;
            this.gbxSort.TabStop = false;
            this.gbxSort.Text = "จัดเรียงตาม..";
            // 
            // radSort2
            // 
            this.radSort2.AutoSize = true;
            this.radSort2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radSort2.ForeColor = System.Drawing.Color.DarkBlue;
            this.radSort2.Location = new System.Drawing.Point(23, 53);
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
            this.radSort1.Location = new System.Drawing.Point(23, 27);
            this.radSort1.Name = "radSort1";
            this.radSort1.Size = new System.Drawing.Size(78, 20);
            this.radSort1.TabIndex = 0;
            this.radSort1.TabStop = true;
            this.radSort1.Text = "รหัสสินค้า";
            this.radSort1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.cbxSearchFromFirstChar);
            this.groupBox2.Controls.Add(this.radDefinedByTradeName);
            this.groupBox2.Controls.Add(this.radDefinedByItemCode);
            this.groupBox2.Controls.Add(this.atcToItem);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.atcFromItem);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox2.ForeColor = System.Drawing.Color.DarkGreen;
            this.groupBox2.Location = new System.Drawing.Point(22, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(480, 147);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ระบุสินค้า";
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
            this.atcToItem.Size = new System.Drawing.Size(390, 23);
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
            this.atcFromItem.Size = new System.Drawing.Size(390, 23);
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
            // RUI_DateTimeRange_ItemRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(523, 465);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbxSort);
            this.Controls.Add(this.cbxShowProfit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RUI_DateTimeRange_ItemRange";
            this.Shown += new System.EventHandler(this.RUI_DateTimeRange_ItemRange_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxSort.ResumeLayout(false);
            this.gbxSort.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Read in two places: once in Shown to disable the sort group, and again on every report
        /// click to pick the order. Set it before the form is shown, or the group stays enabled
        /// even though a false value still forces item-code order.
        /// </summary>
        public bool IsShowSortSelector
        {
            get { return isShowSortSelector; }
            set { isShowSortSelector = value; }
        }

        /// <summary>
        /// Stays Daily until Shown replaces it with the report's own type. The preset handlers read
        /// it, so it must be loaded before any rad button is checked.
        /// </summary>
        private DateRangeType dateRangeType = DateRangeType.Daily;
        /// <summary>
        /// These flags start false so that CheckedChanged events raised while Shown restores
        /// settings do nothing. Otherwise the handlers would dereference the still-null
        /// autocomplete lists and write the setting straight back.
        /// </summary>
        private bool SwitchOn_radDefinedByItemCode_CheckedChanged = false;
        private bool SwitchOn_radDefinedByTradeName_CheckedChanged = false;
        private bool SwitchOn_cbxSearchFromFirstChar_CheckedChanged = false;
        private bool isShowSortSelector = true;

        public RUI_DateTimeRange_ItemRange()
		{
			InitializeComponent();
		}

        private void RUI_DateTimeRange_ItemRange_Shown(object sender, System.EventArgs e)
        {
            DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
            comSetting.Connection = NewDbConnection();
            comSetting.dbOpen();

            // The flags are lowered before Checked is assigned, because setting a radio button
            // raises CheckedChanged synchronously.
            SwitchOn_radDefinedByItemCode_CheckedChanged = false;
            SwitchOn_radDefinedByTradeName_CheckedChanged = false;

            // The stored value is compared after ToUpper, so the "ItemCode" that the item-code
            // handler saves matches "ITEMCODE". Any other value, including "TradeName" or an empty
            // string, selects trade-name mode.
            if (comSetting.GetComSettingString(APP_Config.ClientId, ComSetting.RUI_DefinedBy).ToUpper() == "ITEMCODE")
            {
                radDefinedByItemCode.Checked = true;
                atcFromItem.BackColor = Color.MediumBlue;
                atcToItem.BackColor = Color.MediumBlue;
            }
            else
            {
                radDefinedByTradeName.Checked = true;
                atcFromItem.BackColor = Color.Firebrick;
                atcToItem.BackColor = Color.Firebrick;
            }

            SwitchOn_radDefinedByItemCode_CheckedChanged = true;
            SwitchOn_radDefinedByTradeName_CheckedChanged = true;

            SwitchOn_cbxSearchFromFirstChar_CheckedChanged = false;
            cbxSearchFromFirstChar.Checked = comSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.RUI_SearchFromFirstChar);
            SwitchOn_cbxSearchFromFirstChar_CheckedChanged = true;

            comSetting.dbClose();

            // The lists are built only after the mode radio and the first-char checkbox are
            // restored, because both builders read those controls to choose column order, weights,
            // headers and casing.
            build_atcFromItem();
            build_atcToItem();

            // GotoFirstRow and GotoLastRow are called here, after both lists exist.
            atc_listFromItem.GotoFirstRow();
            atc_listToItem.GotoLastRow();

            if (!isShowSortSelector) gbxSort.Enabled = false;

            DTO_Sys_ReportItem sriAgent = new DTO_Sys_ReportItem();
            sriAgent.Connection = NewDbConnection();
            sriAgent.dbOpen();

            DTO_Sys_ProgItemAuth saaAgent = new DTO_Sys_ProgItemAuth();
            saaAgent.Connection = NewDbConnection();
            saaAgent.dbOpen();

            // The date-range type has to be known before the labels are set and before rad1 is
            // checked, since both depend on it.
            dateRangeType = sriAgent.GetDateRangeType(ProgramItemId);

            set_date_range_label();

            // No rad button is checked by the designer, so this raises rad1_CheckedChanged, which
            // fills both date pickers with the first preset.
            rad1.Checked = true;

            // If the report has profit data, the checkbox is shown but enabled only for users
            // granted ALLOW_SHOW_PROFIT. Otherwise it is hidden. Either way it starts unchecked,
            // so ShowProfit is false unless an authorised user ticks it.
            if (sriAgent.IsContainProfit(ProgramItemId))
            {
                if (saaAgent.IsProgramAuthorized(APP_Config.UserId, "ALLOW_SHOW_PROFIT"))
                    cbxShowProfit.Enabled = true;
                else
                    cbxShowProfit.Enabled = false;
            }
            else
            {
                cbxShowProfit.Visible = false;
            }

            saaAgent.dbClose();
            sriAgent.dbClose();

            // Only TimeOfDay is used from these pickers when the report opens. Today's date here
            // just gives the values a valid date part, and the range covers 00:00:00 to 23:59:59
            // of each chosen day.
            System.DateTime dt = System.DateTime.Today;
            int currYear = dt.Year;
            int currMonth = dt.Month;
            int currDay = dt.Day;

            dtpFromTime.Value = new System.DateTime(currYear, currMonth, currDay, 0, 0, 0);
            dtpToTime.Value = new System.DateTime(currYear, currMonth, currDay, 23, 59, 59);

            atcFromItem.Focus();
        }

        private void build_atcFromItem()
        {
            float[] columnsFillWeight;
            string[] tableNames;
            string[] orderFields;
            string filterStr = "";
            string[] filterFields;
            string[] conditionFields;

            // Everything the builder sets up follows the mode radio. In trade-name mode,
            // trade_name is the first, wider (65) column and the search key. In item-code mode,
            // item_code comes first at 35 and the text box forces upper case.
            if (!radDefinedByItemCode.Checked) columnsFillWeight = new float[] { 65, 35 }; else columnsFillWeight = new float[] { 35, 65 };

            tableNames = new string[] { "inv_item" };

            if (!radDefinedByItemCode.Checked)
                orderFields = new string[] { "trade_name", "item_code" };
            else
                orderFields = new string[] { "item_code", "trade_name" };

            filterStr = "";

            if (!radDefinedByItemCode.Checked)
                filterFields = new string[] { "trade_name" };
            else
                filterFields = new string[] { "item_code" };

            if (!radDefinedByItemCode.Checked)
                conditionFields = new string[] { "trade_name" };
            else
                conditionFields = new string[] { "item_code" };

            atc_listFromItem = new CTL_AutoComplete(ref atcFromItem, tableNames, orderFields, filterStr, filterFields, conditionFields);
            atc_listFromItem.ColumnsFillWeight = columnsFillWeight;
            atc_listFromItem.AutoCompleteSelected += new AutoCompleteSelectedHandler(atc_listFromItemCode_AutoCompleteSelected);
            // Column 0 is always the field the user searches by, since the field order above puts
            // the search key first in either mode.
            atc_listFromItem.DisplayedColumnIndex = 0;
            atc_listFromItem.ManageDelay = true;
            atc_listFromItem.Size = new Size(416, 156);
            atc_listFromItem.ColumnHeaders = radDefinedByItemCode.Checked ? new string[] { "รหัสสินค้า", "ชื่อทางการค้า" } : new string[] { "ชื่อทางการค้า", "รหัสสินค้า" };
            atc_listFromItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
            atc_listFromItem.FocusTextBoxAfterSelection = false;
            // The popup is added to the form's own Controls rather than to groupBox2.
            Controls.Add(atc_listFromItem);

            atcFromItem.CharacterCasing = radDefinedByItemCode.Checked ? CharacterCasing.Upper : CharacterCasing.Normal;
        }

        /// <summary>
        /// Copying the from text into the to box makes the range default to the single selected
        /// item. Focus then moves to the to box with its text selected, so typing replaces it.
        /// </summary>
        void atc_listFromItemCode_AutoCompleteSelected()
        {
            atcToItem.Text = atcFromItem.Text;
            atc_listToItem.Off();
            atcToItem.Focus();
            atcToItem.SelectAll();
        }

        /// <summary>
        /// Builds the to-list the same way as the from-list, with each mode-dependent choice
        /// mirrored so both lists behave alike.
        /// </summary>
        private void build_atcToItem()
        {
            float[] columnsFillWeight;
            string[] tableNames;
            string[] orderFields;
            string filterStr = "";
            string[] filterFields;
            string[] conditionFields;

            if (!radDefinedByItemCode.Checked) columnsFillWeight = new float[] { 65, 35 }; else columnsFillWeight = new float[] { 35, 65 };

            tableNames = new string[] { "inv_item" };

            if (!radDefinedByItemCode.Checked)
                orderFields = new string[] { "trade_name", "item_code" };
            else
                orderFields = new string[] { "item_code", "trade_name" };

            filterStr = "";

            if (!radDefinedByItemCode.Checked)
                filterFields = new string[] { "trade_name" };
            else
                filterFields = new string[] { "item_code" };

            if (!radDefinedByItemCode.Checked)
                conditionFields = new string[] { "trade_name" };
            else
                conditionFields = new string[] { "item_code" };

            atc_listToItem = new CTL_AutoComplete(ref atcToItem, tableNames, orderFields, filterStr, filterFields, conditionFields);
            atc_listToItem.ColumnsFillWeight = columnsFillWeight;
            atc_listToItem.AutoCompleteSelected += new AutoCompleteSelectedHandler(atc_listToItemCode_AutoCompleteSelected);
            atc_listToItem.DisplayedColumnIndex = 0;
            atc_listToItem.ManageDelay = true;
            atc_listToItem.Size = new Size(416, 156);
            // The condition is negated compared with the from-list, but the branches are swapped
            // too, so the headers come out the same for each mode.
            atc_listToItem.ColumnHeaders = !radDefinedByItemCode.Checked ? new string[] {"ชื่อทางการค้า", "รหัสสินค้า"} : new string[] { "รหัสสินค้า", "ชื่อทางการค้า" };
            atc_listToItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
            atc_listToItem.FocusTextBoxAfterSelection = false;
            Controls.Add(atc_listToItem);

            atcToItem.CharacterCasing = radDefinedByItemCode.Checked ? CharacterCasing.Upper : CharacterCasing.Normal;
        }

        void atc_listToItemCode_AutoCompleteSelected()
        {
            btShowReport.Focus();
        }

        /// <summary>
        /// The label texts describe the spans that the matching rad handlers compute for the same
        /// DateRangeType. A type outside these three cases leaves the labels unchanged.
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
        /// Weeks start on Monday: the date is moved back by the number of days since Monday. For
        /// example, a Thursday goes back 3 days and a Sunday goes back 6. The time of day is kept,
        /// and all seven DayOfWeek values are covered.
        /// </summary>
        private System.DateTime get_firstdate_of_week(System.DateTime date)
        {
            System.DateTime rtn = new System.DateTime();

            switch (date.DayOfWeek)
            {
                case System.DayOfWeek.Monday: rtn = date; break;
                case System.DayOfWeek.Tuesday: rtn = date.AddDays(-1); break;
                case System.DayOfWeek.Wednesday: rtn = date.AddDays(-2); break;
                case System.DayOfWeek.Thursday: rtn = date.AddDays(-3); break;
                case System.DayOfWeek.Friday: rtn = date.AddDays(-4); break;
                case System.DayOfWeek.Saturday: rtn = date.AddDays(-5); break;
                case System.DayOfWeek.Sunday: rtn = date.AddDays(-6); break;
            }

            return rtn;
        }

        private System.DateTime get_firstdate_of_month(System.DateTime date)
        {
            // Moves back Day−1 days. On the 17th, the shift is −17+1 = −16, which lands on the
            // 1st. The time of day is kept.
            System.DateTime rtn = date.AddDays(date.Day * -1 + 1);
            return rtn;
        }

        private void radDefinedByItemCode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the button that becomes checked acts, since unchecking the other radio also
            // raises its own CheckedChanged. The existing lists are reconfigured in place rather
            // than rebuilt.
            if (SwitchOn_radDefinedByItemCode_CheckedChanged)
            {
                if (radDefinedByItemCode.Checked)
                {
                    atc_listFromItem.SelectFields = new string[] { "item_code", "trade_name" };
                    atc_listFromItem.OrderFields = new string[] { "item_code" };
                    atc_listFromItem.ConditionFields = new string[] { "item_code" };
                    atc_listFromItem.ColumnHeaders = new string[] { "รหัสสินค้า", "ชื่อทางการค้า" };
                    atc_listFromItem.ColumnsFillWeight = new float[] { 35, 65 };
                    atc_listFromItem.TextBoxBackColor = Color.MediumBlue;

                    atcFromItem.BackColor = atc_listFromItem.TextBoxBackColor;
                    atcFromItem.CharacterCasing = CharacterCasing.Upper;

                    atc_listToItem.SelectFields = new string[] { "item_code", "trade_name" };
                    atc_listToItem.OrderFields = new string[] { "item_code" };
                    atc_listToItem.ConditionFields = new string[] { "item_code" };
                    atc_listToItem.ColumnHeaders = new string[] { "รหัสสินค้า", "ชื่อทางการค้า" };
                    atc_listToItem.ColumnsFillWeight = new float[] { 35, 65 };
                    atc_listToItem.TextBoxBackColor = Color.MediumBlue;
                    atcToItem.BackColor = atc_listToItem.TextBoxBackColor;
                    atcToItem.CharacterCasing = CharacterCasing.Upper;

                    atc_listFromItem.GotoFirstRow();
                    atc_listToItem.GotoLastRow();

                    atcFromItem.Focus();
                    atcFromItem.SelectAll();

                    DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
                    comSetting.Connection = NewDbConnection();
                    comSetting.dbOpen();
                    // Saved as "ItemCode", which Shown recognises after upper-casing and restores
                    // the next time the form opens.
                    comSetting.SetComSetting(APP_Config.ClientId, ComSetting.RUI_DefinedBy, "ItemCode");
                    comSetting.dbClose();
                }
            }
        }

        private void radDefinedByTradeName_CheckedChanged(object sender, System.EventArgs e)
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
                    atc_listFromItem.TextBoxBackColor = Color.Firebrick;

                    atcFromItem.BackColor = atc_listFromItem.TextBoxBackColor;
                    atcFromItem.CharacterCasing = CharacterCasing.Normal;

                    atc_listToItem.SelectFields = new string[] { "trade_name", "item_code" };
                    atc_listToItem.OrderFields = new string[] { "trade_name" };
                    atc_listToItem.ConditionFields = new string[] { "trade_name" };
                    atc_listToItem.ColumnHeaders = new string[] { "ชื่อทางการค้า", "รหัสสินค้า" };
                    atc_listToItem.ColumnsFillWeight = new float[] { 65, 35 };
                    atc_listToItem.TextBoxBackColor = Color.Firebrick;

                    atcToItem.BackColor = atc_listToItem.TextBoxBackColor;
                    atcToItem.CharacterCasing = CharacterCasing.Normal;

                    atc_listFromItem.GotoFirstRow();
                    atc_listToItem.GotoLastRow();

                    atcFromItem.Focus();
                    atcFromItem.SelectAll();

                    DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
                    comSetting.Connection = NewDbConnection();
                    comSetting.dbOpen();
                    // Any value other than one matching "ITEMCODE" makes Shown restore trade-name
                    // mode, so this string only needs to differ from it.
                    comSetting.SetComSetting(APP_Config.ClientId, ComSetting.RUI_DefinedBy, "TradeName");
                    comSetting.dbClose();
                }
            }
        }

        /// <summary>
        /// Pushes the flag to both lists so they always search the same way, then saves it per
        /// client for the next Shown.
        /// </summary>
        private void cbxSearchFromFirstChar_CheckedChanged(object sender, System.EventArgs e)
        {
            if (SwitchOn_cbxSearchFromFirstChar_CheckedChanged)
            {
                atc_listFromItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
                atc_listToItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;

                DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
                comSetting.Connection = NewDbConnection();
                comSetting.dbOpen();
                comSetting.SetComSetting(APP_Config.ClientId, ComSetting.RUI_SearchFromFirstChar, cbxSearchFromFirstChar.Checked);
                comSetting.dbClose();
            }
        }

        private void atcFromItem_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter only moves focus along from → to → show-report button. The key is not marked
            // handled, and the report is not opened here.
            if (e.KeyCode == Keys.Return)
            {
                atcToItem.Focus();
            }
        }

        private void atcToItem_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btShowReport.Focus();
            }
        }

        /// <summary>
        /// CheckedChanged also fires on the button that loses its check, so only the newly checked
        /// preset sets dates. All presets use midnight dates and end on today.
        /// </summary>
        private void rad1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rad1.Checked)
            {
                System.DateTime currDate = System.DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        // Daily: from the 1st of the current month to today. On the 15th,
                        // AddDays(−15+1) gives the 1st.
                        dtpFromDate.Value = currDate.AddDays(currDate.Day * -1 + 1);
                        break;
                    case DateRangeType.Weekly:
                        System.DateTime fd = get_firstdate_of_week(currDate);
                        // Weekly: Monday of this week minus 21 days is the Monday three weeks
                        // back, so four weeks including the current one.
                        dtpFromDate.Value = fd.AddDays(-21);
                        break;
                    case DateRangeType.Monthly:
                        System.DateTime md = get_firstdate_of_month(currDate);
                        // Monthly: the 1st of this month minus 2 months gives three calendar
                        // months including the current one.
                        dtpFromDate.Value = md.AddMonths(-2);
                        break;
                }

                dtpToDate.Value = currDate;
            }
        }

        private void rad2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rad2.Checked)
            {
                System.DateTime currDate = System.DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        // Daily: going back Day days from today lands on the last day of the
                        // previous month (the 15th minus 15 days). The from date is then taken
                        // from that value, so the to date must be set first.
                        dtpToDate.Value = currDate.AddDays(currDate.Day * -1);
                        dtpFromDate.Value = dtpToDate.Value.AddDays(dtpToDate.Value.Day * -1 + 1);
                        break;
                    case DateRangeType.Weekly:
                        System.DateTime fd = get_firstdate_of_week(currDate);
                        // Weekly: 84 days is 12 weeks back from this week's Monday, giving 13
                        // weeks including the current one.
                        dtpFromDate.Value = fd.AddDays(-84);
                        dtpToDate.Value = currDate;
                        break;
                    case DateRangeType.Monthly:
                        System.DateTime md = get_firstdate_of_month(currDate);
                        // Monthly: 5 months back from the 1st of this month gives 6 calendar
                        // months.
                        dtpFromDate.Value = md.AddMonths(-5);
                        dtpToDate.Value = currDate;
                        break;
                }
            }
        }

        private void rad3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rad3.Checked)
            {
                System.DateTime currDate = System.DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        // Daily: 6 days back plus today gives 7 days.
                        dtpFromDate.Value = currDate.AddDays(-6);
                        break;
                    case DateRangeType.Weekly:
                        System.DateTime fd = get_firstdate_of_week(currDate);
                        // Weekly: 175 days is 25 weeks back from this week's Monday, giving 26
                        // weeks.
                        dtpFromDate.Value = fd.AddDays(-175);
                        break;
                    case DateRangeType.Monthly:
                        System.DateTime md = get_firstdate_of_month(currDate);
                        // Monthly: 11 months back from the 1st of this month gives 12 months.
                        dtpFromDate.Value = md.AddMonths(-11);
                        break;
                }

                dtpToDate.Value = currDate;
            }
        }

        private void rad4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rad4.Checked)
            {
                System.DateTime currDate = System.DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        // Daily: 13 days back plus today gives 14 days.
                        dtpFromDate.Value = currDate.AddDays(-13);
                        break;
                    case DateRangeType.Weekly:
                        System.DateTime fd = get_firstdate_of_week(currDate);
                        // Weekly: 266 days is 38 weeks back from this week's Monday, giving 39
                        // weeks.
                        dtpFromDate.Value = fd.AddDays(-266);
                        break;
                    case DateRangeType.Monthly:
                        System.DateTime md = get_firstdate_of_month(currDate);
                        // Monthly: 23 months back from the 1st of this month gives 24 months.
                        dtpFromDate.Value = md.AddMonths(-23);
                        break;
                }

                dtpToDate.Value = currDate;
            }
        }

        private void rad5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rad5.Checked)
            {
                System.DateTime currDate = System.DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        // Daily: 29 days back plus today gives 30 days.
                        dtpFromDate.Value = currDate.AddDays(-29);
                        break;
                    case DateRangeType.Weekly:
                        System.DateTime fd = get_firstdate_of_week(currDate);
                        // Weekly: 357 days is 51 weeks back from this week's Monday, giving 52
                        // weeks.
                        dtpFromDate.Value = fd.AddDays(-357);
                        break;
                    case DateRangeType.Monthly:
                        System.DateTime md = get_firstdate_of_month(currDate);
                        // Monthly: 35 months back from the 1st of this month gives 36 months.
                        dtpFromDate.Value = md.AddMonths(-35);
                        break;
                }

                dtpToDate.Value = currDate;
            }
        }

        private void btShowReport_Click(object sender, System.EventArgs e)
        {
            ReportView rptView = new ReportView(ProgramItemId);
            // The presets give the date pickers midnight values, so adding the time picker's
            // TimeOfDay sets the exact bound. From 00:00:00 and to 23:59:59 cover both whole days.
            rptView.FromDateTime = dtpFromDate.Value + dtpFromTime.Value.TimeOfDay;
            rptView.ToDateTime = dtpToDate.Value + dtpToTime.Value.TimeOfDay;

            // The text boxes go into either the item-code or the trade-name properties, never
            // both, following the mode radio at click time.
            if (radDefinedByItemCode.Checked)
            {
                rptView.FromItemCode = atcFromItem.Text;
                rptView.ToItemCode = atcToItem.Text;
            }
            else
            {
                rptView.FromTradeName = atcFromItem.Text;
                rptView.ToTradeName = atcToItem.Text;
            }

            rptView.ShowProfit = cbxShowProfit.Checked;

            // With the sort selector hidden, the order is always item code, whatever the sort
            // radios hold.
            rptView.ReportOrderBy = isShowSortSelector ? (radSort2.Checked ? OrderBy.TradeName : OrderBy.ItemCode) : OrderBy.ItemCode;

            // Each click opens a new, independent report window. This dialog stays open, so the
            // user can run several ranges in a row.
            rptView.Show();
        }

        private void btClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

	}
}
