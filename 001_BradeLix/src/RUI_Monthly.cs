/*
 * A form where the user picks a month and a Buddhist-era year for a monthly report; the choices
 * start at the month before today. Show report turns the choices back into numbers before passing
 * them, with ProgramItemId, to a new ReportView: the month is its index plus one, and the year is
 * the year text minus 543.
 */
namespace BradeLix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class RUI_Monthly : RUI_BASE
    {
        private Button btClose;
        private Button btShowReport;
        private ComboBox cbxMonth;
        private ComboBox cbxYear;
        private IContainer components = null;
        private Label label1;
        private Label label2;

        public RUI_Monthly()
        {
            this.InitializeComponent();
            // In January, AddMonths(-1) gives December of the previous year, so both the month and
            // the year move back together.
            DateTime time = DateTime.Today.AddMonths(-1);
            this.cbxMonth.SelectedIndex = time.Month - 1;
            // 0x21f is 543, the Buddhist-era offset. 0x9f7 is 2551, the first year listed. So 2024
            // becomes 2567, index 16. Later years are appended to the list; years before 2008 make the setter throw.
            while (this.cbxYear.Items.Count <= (time.Year + 0x21f) - 0x9f7)
            {
                this.cbxYear.Items.Add((0x9f7 + this.cbxYear.Items.Count).ToString());
            }
            this.cbxYear.SelectedIndex = (time.Year + 0x21f) - 0x9f7;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btShowReport_Click(object sender, EventArgs e)
        {
            ReportView view = new ReportView(base.ProgramItemId);
            view.MonthOf = this.cbxMonth.SelectedIndex + 1;
            // Because cbxYear is a drop-down list, Text is always one of the listed year strings;
            // for example, "2567" becomes 2024.
            view.YearOf = Convert.ToInt32(this.cbxYear.Text) - 0x21f;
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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(RUI_Monthly));
            this.btClose = new Button();
            this.btShowReport = new Button();
            this.label1 = new Label();
            this.cbxMonth = new ComboBox();
            this.label2 = new Label();
            this.cbxYear = new ComboBox();
            base.SuspendLayout();
            this.btClose.Image = BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = ContentAlignment.MiddleRight;
            this.btClose.Location = new Point(0xe2, 0x89);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(0x83, 0x26);
            this.btClose.TabIndex = 9;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new EventHandler(this.btClose_Click);
            this.btShowReport.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.btShowReport.ForeColor = Color.DarkRed;
            this.btShowReport.Image = BradeLix.Properties.Resources.ico_report;
            this.btShowReport.ImageAlign = ContentAlignment.MiddleRight;
            this.btShowReport.Location = new Point(0xe2, 0x59);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new Size(0x83, 0x26);
            this.btShowReport.TabIndex = 8;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new EventHandler(this.btShowReport_Click);
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.Gray;
            this.label1.Location = new Point(20, 40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x24, 0x10);
            this.label1.TabIndex = 10;
            this.label1.Text = "เดือน";
            this.cbxMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxMonth.FormattingEnabled = true;
            this.cbxMonth.Items.AddRange(new object[] { "มกราคม", "กุมภาพันธ์", "มีนาคม", "เมษายน", "พฤษภาคม", "มิถุนายน", "กรกฎาคม", "สิงหาคม", "กันยายน", "ตุลาคม", "พฤศจิกายน", "ธันวาคม" });
            this.cbxMonth.Location = new Point(0x3a, 0x23);
            this.cbxMonth.Name = "cbxMonth";
            this.cbxMonth.Size = new Size(0x91, 0x18);
            this.cbxMonth.TabIndex = 11;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.Gray;
            this.label2.Location = new Point(0xd9, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x2d, 0x10);
            this.label2.TabIndex = 12;
            this.label2.Text = "ปี พ.ศ.";
            this.cbxYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxYear.FormattingEnabled = true;
            this.cbxYear.Items.AddRange(new object[] { 
                "2551", "2552", "2553", "2554", "2555", "2556", "2557", "2558", "2559", "2560", "2561", "2562", "2563", "2564", "2565", "2566", 
                "2567", "2568", "2569", "2570"
             });
            this.cbxYear.Location = new Point(0x105, 0x24);
            this.cbxYear.Name = "cbxYear";
            this.cbxYear.Size = new Size(0x60, 0x18);
            this.cbxYear.TabIndex = 13;
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(380, 0xbf);
            base.Controls.Add(this.cbxYear);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.cbxMonth);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btClose);
            base.Controls.Add(this.btShowReport);
            base.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "RUI_Monthly";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
