/*
 * A one-day report parameter screen. When first shown, it hides the profit choice or enables it
 * from the report item and the user's rights, and it sets the date to today. Show report passes
 * the day, a print type code and the profit choice to a new ReportView.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Parameter screen of the daily money summary: one day and the paper it is printed on (a
    /// receipt slip, A5 or A4), with the profit choice for users allowed to see profit.
    /// </summary>
    public class RUI_Date_PrintType : RUI_BASE
    {
        private System.ComponentModel.IContainer components = null;

        private CheckBox cbxShowProfit;
        private Button btClose;
        private Button btShowReport;
        private DateTimePicker dtpDate;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private RadioButton radSlip;
        private RadioButton radA5;
        private RadioButton radA4;

        public RUI_Date_PrintType()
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

        private void RUI_Date_PrintType_Shown(object sender, EventArgs e)
        {
            DTO_Sys_ReportItem dtoRI = new DTO_Sys_ReportItem();
            dtoRI.Connection = NewDbConnection();
            dtoRI.dbOpen();

            DTO_Sys_ProgItemAuth dtoPIA = new DTO_Sys_ProgItemAuth();
            dtoPIA.Connection = NewDbConnection();
            dtoPIA.dbOpen();

            // Profit is offered only on reports that carry it; a user without the right sees the
            // box disabled and unchecked.
            if (dtoRI.IsContainProfit(ProgramItemId))
                cbxShowProfit.Enabled = dtoPIA.IsProgramAuthorized(APP_Config.UserId, "ALLOW_SHOW_PROFIT");
            else
                cbxShowProfit.Visible = false;

            dtoPIA.dbClose();
            dtoRI.dbClose();

            dtpDate.Value = DateTime.Today;
            btShowReport.Focus();
        }

        private void btShowReport_Click(object sender, EventArgs e)
        {
            // Each click opens a separate non-modal report window.
            ReportView reportView = new ReportView(ProgramItemId);
            // Only the start is set, with the time cut off; this screen gives the report no end
            // date.
            reportView.FromDateTime = dtpDate.Value.Date;
            // The three radios share groupBox2 and radSlip starts checked, so exactly one is
            // checked; A4 is the fallback when neither Slip nor A5 is.
            reportView.PrintType = radSlip.Checked ? "SLIP" : (radA5.Checked ? "A5" : "A4");
            reportView.ShowProfit = cbxShowProfit.Checked;
            reportView.Show();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private RadioButton new_print_type(string name, string text, int top)
        {
            RadioButton rad = new RadioButton();
            rad.AutoSize = true;
            rad.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            rad.ForeColor = Color.DarkBlue;
            rad.Location = new Point(24, top);
            rad.Name = name;
            rad.Text = text;
            rad.UseVisualStyleBackColor = true;
            return rad;
        }

        /// <summary>
        /// The date picker and the print type radios each sit in their own group box, so the radios
        /// form one exclusive group apart from the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxShowProfit = new CheckBox();
            this.btClose = new Button();
            this.btShowReport = new Button();
            this.dtpDate = new DateTimePicker();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.radSlip = new_print_type("radSlip", "กระดาษใบเสร็จ (Slip)", 28);
            this.radA5 = new_print_type("radA5", "กระดาษ A5", 56);
            this.radA4 = new_print_type("radA4", "กระดาษ A4", 84);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtpDate
            // 
            this.dtpDate.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.dtpDate.Location = new Point(24, 30);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(190, 23);
            this.dtpDate.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.LightSteelBlue;
            this.groupBox1.Controls.Add(this.dtpDate);
            this.groupBox1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.ForeColor = Color.DarkGreen;
            this.groupBox1.Location = new Point(18, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(242, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "วันที่รายงาน";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = Color.LightSteelBlue;
            this.groupBox2.Controls.Add(this.radSlip);
            this.groupBox2.Controls.Add(this.radA5);
            this.groupBox2.Controls.Add(this.radA4);
            this.groupBox2.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.groupBox2.ForeColor = Color.DarkGreen;
            this.groupBox2.Location = new Point(18, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(242, 118);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "รูปแบบการพิมพ์";
            this.radSlip.Checked = true;
            // 
            // cbxShowProfit
            // 
            this.cbxShowProfit.AutoSize = true;
            this.cbxShowProfit.BackColor = Color.Transparent;
            this.cbxShowProfit.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.cbxShowProfit.ForeColor = Color.DarkRed;
            this.cbxShowProfit.Location = new Point(18, 236);
            this.cbxShowProfit.Name = "cbxShowProfit";
            this.cbxShowProfit.Size = new Size(165, 20);
            this.cbxShowProfit.TabIndex = 2;
            this.cbxShowProfit.Text = "ให้แสดงกำไรในรายงาน";
            this.cbxShowProfit.UseVisualStyleBackColor = false;
            // 
            // btShowReport
            // 
            this.btShowReport.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.btShowReport.ForeColor = Color.DarkRed;
            this.btShowReport.Image = global::BradeLix.Properties.Resources.ico_report;
            this.btShowReport.ImageAlign = ContentAlignment.MiddleRight;
            this.btShowReport.Location = new Point(280, 133);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new Size(131, 38);
            this.btShowReport.TabIndex = 3;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new EventHandler(this.btShowReport_Click);
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = ContentAlignment.MiddleRight;
            this.btClose.Location = new Point(280, 184);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(131, 38);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new EventHandler(this.btClose_Click);
            // 
            // RUI_Date_PrintType
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(430, 272);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cbxShowProfit);
            this.Controls.Add(this.btShowReport);
            this.Controls.Add(this.btClose);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "RUI_Date_PrintType";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.RUI_Date_PrintType_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
