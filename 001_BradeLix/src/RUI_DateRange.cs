/*
 * A report parameter screen for plain date ranges. When first shown, it reads the report item's
 * date range type and profit flag, relabels the five preset buttons and checks the first one. Each
 * checked preset writes its period into the two date pickers, which the user can still edit by
 * hand. Show report copies the dates and profit choice into a new ReportView through an
 * overridable step, so derived screens add their inputs after the base ones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Parameter screen of the reports that take only a date range: the report item's date range
    /// type (daily, weekly, monthly) gives the five preset periods, and the profit choice is shown
    /// for reports that carry profit.
    /// </summary>
    public class RUI_DateRange : RUI_BASE
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stays Daily until Shown reads the report item's type; both set_date_range_label and
        /// set_preset_range switch on it.
        /// </summary>
        protected DateRangeType dateRangeType = DateRangeType.Daily;

        protected CheckBox cbxShowProfit;
        protected Button btClose;
        protected Button btShowReport;
        protected DateTimePicker dtpToDate;
        protected DateTimePicker dtpFromDate;
        protected Label label1;
        protected Label label2;
        protected GroupBox groupBox1;
        protected RadioButton rad1;
        protected RadioButton rad2;
        protected RadioButton rad3;
        protected RadioButton rad4;
        protected RadioButton rad5;

        public RUI_DateRange()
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

        /// <summary>
        /// Runs on Shown, since ProgramItemId is set after the screen is made.
        /// </summary>
        private void RUI_DateRange_Shown(object sender, EventArgs e)
        {
            DTO_Sys_ReportItem dtoRI = new DTO_Sys_ReportItem();
            dtoRI.Connection = NewDbConnection();
            dtoRI.dbOpen();

            DTO_Sys_ProgItemAuth dtoPIA = new DTO_Sys_ProgItemAuth();
            dtoPIA.Connection = NewDbConnection();
            dtoPIA.dbOpen();

            // Set before rad1 is checked: the labels and the preset dates both follow it.
            dateRangeType = dtoRI.GetDateRangeType(ProgramItemId);
            set_date_range_label();
            // rad1 starts unchecked, so this raises CheckedChanged and fills both date pickers
            // with the first preset.
            rad1.Checked = true;

            // Profit is offered only on reports that carry it, and only to users allowed to see it.
            if (dtoRI.IsContainProfit(ProgramItemId))
                cbxShowProfit.Enabled = dtoPIA.IsProgramAuthorized(APP_Config.UserId, "ALLOW_SHOW_PROFIT");
            else
                cbxShowProfit.Visible = false;

            dtoPIA.dbClose();
            dtoRI.dbClose();

            btShowReport.Focus();
        }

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
        /// The Monday on or before the date: weeks run Monday to Sunday.
        /// </summary>
        private DateTime get_firstdate_of_week(DateTime date)
        {
            // DayOfWeek counts Sunday as 0, so adding 6 modulo 7 gives the days since Monday:
            // Wednesday (3) goes back 2 days, Sunday (0) back 6, Monday (1) back 0.
            return date.AddDays(-(((int)date.DayOfWeek + 6) % 7));
        }

        private DateTime get_firstdate_of_month(DateTime date)
        {
            // On the 17th this adds -16 days, landing on the 1st; the time of day is kept.
            return date.AddDays((date.Day * -1) + 1);
        }

        /// <summary>
        /// Sets the range of the n-th preset (1 to 5); each ends today, except "last month".
        /// Weekly presets start on a Monday and monthly ones on the 1st, counting the current week
        /// or month as one.
        /// </summary>
        private void set_preset_range(int preset)
        {
            DateTime date = DateTime.Now.Date;
            DateTime toDate = date;
            DateTime fromDate = date;
            switch (dateRangeType)
            {
                case DateRangeType.Daily:
                    if (preset == 1) fromDate = get_firstdate_of_month(date);
                    if (preset == 2)
                    {
                        // Going back as many days as today's day number lands on the last day of
                        // the month before: on the 17th, 17 days back.
                        toDate = date.AddDays(date.Day * -1);
                        fromDate = get_firstdate_of_month(toDate);
                    }
                    // Ranges include both ends, so -6 gives 7 days counting today; likewise -13
                    // and -29 give 14 and 30.
                    if (preset == 3) fromDate = date.AddDays(-6);
                    if (preset == 4) fromDate = date.AddDays(-13);
                    if (preset == 5) fromDate = date.AddDays(-29);
                    break;
                case DateRangeType.Weekly:
                    // Counted from this week's Monday, 3 weeks back makes 4 weeks including the
                    // current one, 12 makes 13, up to 51 for 52; a preset outside 1 to 5 throws
                    // here.
                    int[] weeksBack = new int[] { 3, 12, 25, 38, 51 };
                    fromDate = get_firstdate_of_week(date).AddDays(-7 * weeksBack[preset - 1]);
                    break;
                case DateRangeType.Monthly:
                    int[] monthsBack = new int[] { 2, 5, 11, 23, 35 };
                    // On the 17th, the 1st of this month moved back 2 months starts a 3-month
                    // range that includes the current month; because the day is the 1st, AddMonths
                    // never clips it.
                    fromDate = get_firstdate_of_month(date).AddMonths(-monthsBack[preset - 1]);
                    break;
            }
            dtpFromDate.Value = fromDate;
            dtpToDate.Value = toDate;
        }

        private void rad_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rad = (RadioButton)sender;
            // CheckedChanged fires on the button being cleared and on the one being checked; only
            // the checked one sets the range, taking its preset number from the Tag set in
            // new_preset.
            if (rad.Checked) set_preset_range(Convert.ToInt32(rad.Tag));
        }

        /// <summary>
        /// Hands the range and the profit choice to the report; a derived screen adds its own
        /// inputs.
        /// </summary>
        protected virtual void set_report_parameters(ReportView reportView)
        {
            reportView.FromDateTime = dtpFromDate.Value;
            reportView.ToDateTime = dtpToDate.Value;
            reportView.ShowProfit = cbxShowProfit.Checked;
        }

        private void btShowReport_Click(object sender, EventArgs e)
        {
            // Each click opens a new non-modal ReportView, so several reports with different
            // ranges can be open at once.
            ReportView reportView = new ReportView(ProgramItemId);
            set_report_parameters(reportView);
            reportView.Show();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private RadioButton new_preset(string name, int preset, int top)
        {
            RadioButton rad = new RadioButton();
            rad.AutoSize = true;
            rad.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            rad.ForeColor = Color.DarkBlue;
            rad.Location = new Point(38, top);
            rad.Name = name;
            // The tab order runs 4 to 8 with the preset number, and the Tag carries that number to
            // rad_CheckedChanged.
            rad.TabIndex = 3 + preset;
            rad.Tag = preset;
            rad.UseVisualStyleBackColor = true;
            rad.CheckedChanged += new EventHandler(this.rad_CheckedChanged);
            return rad;
        }

        /// <summary>
        /// The five presets share groupBox1, which makes them one exclusive group alongside the two
        /// date pickers.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxShowProfit = new CheckBox();
            this.btClose = new Button();
            this.btShowReport = new Button();
            this.dtpToDate = new DateTimePicker();
            this.label2 = new Label();
            this.dtpFromDate = new DateTimePicker();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.rad1 = new_preset("rad1", 1, 107);
            this.rad2 = new_preset("rad2", 2, 135);
            this.rad3 = new_preset("rad3", 3, 163);
            this.rad4 = new_preset("rad4", 4, 192);
            this.rad5 = new_preset("rad5", 5, 219);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxShowProfit
            // 
            this.cbxShowProfit.AutoSize = true;
            this.cbxShowProfit.BackColor = Color.Transparent;
            this.cbxShowProfit.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.cbxShowProfit.ForeColor = Color.DarkRed;
            this.cbxShowProfit.Location = new Point(304, 40);
            this.cbxShowProfit.Name = "cbxShowProfit";
            this.cbxShowProfit.Size = new Size(165, 20);
            this.cbxShowProfit.TabIndex = 1;
            this.cbxShowProfit.Text = "ให้แสดงกำไรในรายงาน";
            this.cbxShowProfit.UseVisualStyleBackColor = false;
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = ContentAlignment.MiddleRight;
            this.btClose.Location = new Point(304, 235);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(131, 38);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new EventHandler(this.btClose_Click);
            // 
            // btShowReport
            // 
            this.btShowReport.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.btShowReport.ForeColor = Color.DarkRed;
            this.btShowReport.Image = global::BradeLix.Properties.Resources.ico_report;
            this.btShowReport.ImageAlign = ContentAlignment.MiddleRight;
            this.btShowReport.Location = new Point(304, 184);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new Size(131, 38);
            this.btShowReport.TabIndex = 2;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new EventHandler(this.btShowReport_Click);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.dtpFromDate.Location = new Point(76, 31);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new Size(163, 23);
            this.dtpFromDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = Color.Gray;
            this.label1.Location = new Point(21, 35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(31, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "วันที่";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.dtpToDate.Location = new Point(76, 66);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new Size(163, 23);
            this.dtpToDate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = Color.Gray;
            this.label2.Location = new Point(21, 71);
            this.label2.Name = "label2";
            this.label2.Size = new Size(45, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "ถึงวันที่";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.LightSteelBlue;
            this.groupBox1.Controls.Add(this.rad5);
            this.groupBox1.Controls.Add(this.rad4);
            this.groupBox1.Controls.Add(this.rad3);
            this.groupBox1.Controls.Add(this.rad2);
            this.groupBox1.Controls.Add(this.rad1);
            this.groupBox1.Controls.Add(this.dtpFromDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpToDate);
            this.groupBox1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.ForeColor = Color.DarkGreen;
            this.groupBox1.Location = new Point(18, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(264, 255);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ช่วงเวลาแสดงรายงาน";
            // 
            // RUI_DateRange
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(456, 292);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbxShowProfit);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "RUI_DateRange";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.RUI_DateRange_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
