using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// The date range screen with a time of day on each end, for reports over part of a day (the
    /// daily sales details): the range runs from the first date at its time to the last date at its
    /// time, 00:00:00 to 23:59:59 unless changed.
    /// </summary>
    public class RUI_DateTimeRange : RUI_DateRange
    {
        private DateTimePicker dtpFromTime;
        private DateTimePicker dtpToTime;

        public RUI_DateTimeRange()
        {
            InitializeComponent();
        }

        protected override void set_report_parameters(ReportView reportView)
        {
            base.set_report_parameters(reportView);
            // Only the time of day is taken from the time pickers.
            reportView.FromDateTime = dtpFromDate.Value.Date + dtpFromTime.Value.TimeOfDay;
            reportView.ToDateTime = dtpToDate.Value.Date + dtpToTime.Value.TimeOfDay;
        }

        #region Windows Form Designer generated code

        private DateTimePicker new_time_picker(string name, int top, int hour, int minute, int second)
        {
            DateTimePicker dtp = new DateTimePicker();
            dtp.CustomFormat = "HH:mm:ss";
            dtp.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            dtp.Format = DateTimePickerFormat.Custom;
            dtp.Location = new Point(245, top);
            dtp.Name = name;
            dtp.ShowUpDown = true;
            dtp.Size = new Size(90, 23);
            dtp.Value = DateTime.Today.Add(new TimeSpan(hour, minute, second));
            return dtp;
        }

        private void InitializeComponent()
        {
            this.dtpFromTime = new_time_picker("dtpFromTime", 31, 0, 0, 0);
            this.dtpToTime = new_time_picker("dtpToTime", 66, 23, 59, 59);
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.dtpFromTime);
            this.groupBox1.Controls.Add(this.dtpToTime);
            this.groupBox1.Width += 100;
            this.cbxShowProfit.Left += 100;
            this.btShowReport.Left += 100;
            this.btClose.Left += 100;
            this.ClientSize = new Size(this.ClientSize.Width + 100, this.ClientSize.Height);
            this.Name = "RUI_DateTimeRange";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
