/*
 * A form where the user picks a report end date and whether to show profit, then opens a
 * ReportView with those choices. Each of the five radio buttons sets the date picker to today's
 * date plus a fixed number of days. Checking rad1 when the form is shown sets the default date.
 * The Shown handler also decides the profit checkbox: it is hidden when the report item has no
 * profit, and enabled only when the current user holds ALLOW_SHOW_PROFIT.
 */
namespace BradeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class RUI_FuturePeriod : RUI_BASE
    {
        private CheckBox cbxShowProfit;
        private Button btClose;
        private Button btShowReport;
        private IContainer components = null;

        private DateTimePicker dtpToDate;
        private GroupBox groupBox1;
        private Label label1;
        private RadioButton rad1;
        private RadioButton rad2;
        private RadioButton rad3;
        private RadioButton rad4;
        private RadioButton rad5;

        public RUI_FuturePeriod()
        {
            this.InitializeComponent();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btShowReport_Click(object sender, EventArgs e)
        {
            // Each click opens a separate ReportView. Code never sets the checkbox, and the user
            // cannot tick it while it is hidden or disabled, so ShowProfit is false unless the
            // user was allowed to tick it.
            ReportView view = new ReportView(base.ProgramItemId);
            view.ShowProfit = this.cbxShowProfit.Checked;
            view.ToDateTime = this.dtpToDate.Value;
            view.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(RUI_FuturePeriod));
            this.cbxShowProfit = new CheckBox();
            this.btClose = new Button();
            this.btShowReport = new Button();
            this.dtpToDate = new DateTimePicker();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.rad5 = new RadioButton();
            this.rad4 = new RadioButton();
            this.rad3 = new RadioButton();
            this.rad2 = new RadioButton();
            this.rad1 = new RadioButton();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.cbxShowProfit.AutoSize = true;
            this.cbxShowProfit.BackColor = Color.Transparent;
            this.cbxShowProfit.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.cbxShowProfit.ForeColor = Color.DarkRed;
            this.cbxShowProfit.Location = new Point(0x1c, 0x11d);
            this.cbxShowProfit.Name = "cbxShowProfit";
            this.cbxShowProfit.Size = new Size(0x99, 0x12);
            this.cbxShowProfit.TabIndex = 5;
            this.cbxShowProfit.Text = "ให้แสดงกำไรในรายงาน";
            this.cbxShowProfit.UseVisualStyleBackColor = false;
            this.btClose.Image = BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = ContentAlignment.MiddleRight;
            this.btClose.Location = new Point(0xa1, 0x16d);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(0x83, 0x26);
            this.btClose.TabIndex = 7;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new EventHandler(this.btClose_Click);
            this.btShowReport.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.btShowReport.ForeColor = Color.DarkRed;
            this.btShowReport.Image = BradeLix.Properties.Resources.ico_report;
            this.btShowReport.ImageAlign = ContentAlignment.MiddleRight;
            this.btShowReport.Location = new Point(0xa1, 0x13b);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new Size(0x83, 0x26);
            this.btShowReport.TabIndex = 6;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new EventHandler(this.btShowReport_Click);
            this.dtpToDate.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.dtpToDate.Location = new Point(0x33, 0x35);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new Size(0xa3, 0x17);
            this.dtpToDate.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label1.ForeColor = Color.DarkGray;
            this.label1.Location = new Point(0x5f, 0x21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x43, 0x10);
            this.label1.TabIndex = 0;
            this.label1.Text = "ภายในวันที่";
            this.groupBox1.BackColor = Color.LightSteelBlue;
            this.groupBox1.Controls.Add(this.rad5);
            this.groupBox1.Controls.Add(this.rad4);
            this.groupBox1.Controls.Add(this.rad3);
            this.groupBox1.Controls.Add(this.rad2);
            this.groupBox1.Controls.Add(this.rad1);
            this.groupBox1.Controls.Add(this.dtpToDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.groupBox1.Location = new Point(0x1c, 0x20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x108, 0xf1);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ช่วงเวลาแสดงรายงาน";
            this.rad5.AutoSize = true;
            this.rad5.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.rad5.Location = new Point(0x3f, 0xc7);
            this.rad5.Name = "rad5";
            this.rad5.Size = new Size(0x69, 0x14);
            this.rad5.TabIndex = 8;
            this.rad5.Text = "ภายใน 6 เดือน";
            this.rad5.UseVisualStyleBackColor = true;
            this.rad5.CheckedChanged += new EventHandler(this.rad5_CheckedChanged);
            this.rad4.AutoSize = true;
            this.rad4.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.rad4.Location = new Point(0x3f, 0xab);
            this.rad4.Name = "rad4";
            this.rad4.Size = new Size(0x69, 0x14);
            this.rad4.TabIndex = 7;
            this.rad4.Text = "ภายใน 3 เดือน";
            this.rad4.UseVisualStyleBackColor = true;
            this.rad4.CheckedChanged += new EventHandler(this.rad4_CheckedChanged);
            this.rad3.AutoSize = true;
            this.rad3.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.rad3.Location = new Point(0x3f, 0x8f);
            this.rad3.Name = "rad3";
            this.rad3.Size = new Size(0x73, 0x14);
            this.rad3.TabIndex = 6;
            this.rad3.Text = "ภายใน 4 สัปดาห์";
            this.rad3.UseVisualStyleBackColor = true;
            this.rad3.CheckedChanged += new EventHandler(this.rad3_CheckedChanged);
            this.rad2.AutoSize = true;
            this.rad2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.rad2.Location = new Point(0x3f, 0x72);
            this.rad2.Name = "rad2";
            this.rad2.Size = new Size(0x73, 0x14);
            this.rad2.TabIndex = 5;
            this.rad2.Text = "ภายใน 2 สัปดาห์";
            this.rad2.UseVisualStyleBackColor = true;
            this.rad2.CheckedChanged += new EventHandler(this.rad2_CheckedChanged);
            this.rad1.AutoSize = true;
            this.rad1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.rad1.Location = new Point(0x3f, 0x57);
            this.rad1.Name = "rad1";
            this.rad1.Size = new Size(0x73, 0x14);
            this.rad1.TabIndex = 4;
            this.rad1.Text = "ภายใน 1 สัปดาห์";
            this.rad1.UseVisualStyleBackColor = true;
            this.rad1.CheckedChanged += new EventHandler(this.rad1_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(0x13d, 0x1a2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.cbxShowProfit);
            base.Controls.Add(this.btClose);
            base.Controls.Add(this.btShowReport);
            base.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.ForeColor = Color.DarkBlue;
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "RUI_FuturePeriod";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Shown += new EventHandler(this.RUI_FuturePeriod_CheckList_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs after InitializeComponent, so the radio handlers are already wired. The two
        /// connections opened here are used only for the permission checks and are closed before
        /// focus moves to the report button.
        /// </summary>
        private void RUI_FuturePeriod_CheckList_Shown(object sender, EventArgs e)
        {
            DTO_Sys_ReportItem item = new DTO_Sys_ReportItem();
            item.Connection = base.NewDbConnection();
            item.dbOpen();
            DTO_Sys_ProgItemAuth auth = new DTO_Sys_ProgItemAuth();
            auth.Connection = base.NewDbConnection();
            auth.dbOpen();
            // Setting Checked raises rad1_CheckedChanged, which sets the picker's default date.
            // Until then the picker holds its own default value.
            this.rad1.Checked = true;
            if (item.IsContainProfit(base.ProgramItemId))
            {
                if (auth.IsProgramAuthorized(APP_Config.UserId, "ALLOW_SHOW_PROFIT"))
                {
                    this.cbxShowProfit.Enabled = true;
                }
                else
                {
                    this.cbxShowProfit.Enabled = false;
                }
            }
            else
            {
                this.cbxShowProfit.Visible = false;
            }
            auth.dbClose();
            item.dbClose();
            this.btShowReport.Focus();
        }

        private void rad1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rad1.Checked)
            {
                // The date starts from midnight today, so adding 6 days makes a 7-day range that
                // counts today; a range starting on the 1st ends on the 7th. The Checked test
                // skips the event that fires when a button is unchecked.
                this.dtpToDate.Value = DateTime.Now.Date.AddDays(6.0);
            }
        }

        private void rad2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rad2.Checked)
            {
                this.dtpToDate.Value = DateTime.Now.Date.AddDays(13.0);
            }
        }

        private void rad3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rad3.Checked)
            {
                this.dtpToDate.Value = DateTime.Now.Date.AddDays(27.0);
            }
        }

        private void rad4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rad4.Checked)
            {
                // Fixed day counts are used instead of AddMonths, so the end date does not follow
                // calendar month lengths.
                this.dtpToDate.Value = DateTime.Now.Date.AddDays(90.0);
            }
        }

        private void rad5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rad5.Checked)
            {
                this.dtpToDate.Value = DateTime.Now.Date.AddDays(181.0);
            }
        }
    }
}
