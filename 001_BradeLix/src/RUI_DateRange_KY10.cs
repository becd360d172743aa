/*
 * Extends the date range screen with a medicine type choice for the drug purchase registers. On
 * Shown, it looks up the descriptions of three fixed type ids to label their check boxes. When the
 * report is requested, it adds one flag per type and then the all-types flag, after the base dates
 * and profit choice.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// The date range screen of the drug purchase registers: which medicine types the register
    /// lists (med types 02, 03 and 34, or all). The choices go to the report as SelectedOptions in
    /// that order, the last one meaning all types.
    /// </summary>
    public class RUI_DateRange_KY10 : RUI_DateRange
    {
        /// <summary>
        /// Order matters: index i names cbxMedTypes[i] and the i-th SelectedOptions flag, and the
        /// query filter in the Shown handler lists the same ids.
        /// </summary>
        private static readonly string[] medTypeIds = new string[] { "02", "03", "34" };

        private GroupBox groupBox2;
        private CheckBox[] cbxMedTypes;
        private CheckBox cbxAllMedTypes;

        public RUI_DateRange_KY10()
        {
            InitializeComponent();
        }

        private void RUI_DateRange_KY10_Shown(object sender, EventArgs e)
        {
            DTO_MedType dtoMT = new DTO_MedType();
            dtoMT.Connection = NewDbConnection();
            dtoMT.dbOpen();
            DataTable dt = dtoMT.GetDataTable(new string[] { "med_type_id", "med_type_desc" }, "med_type_id IN ('02','03','34')");
            dtoMT.dbClose();

            for (int i = 0; i < medTypeIds.Length; i++)
            {
                DataRow[] rows = dt.Select("med_type_id='" + medTypeIds[i] + "'");
                // A type missing from the table is shown by its id, so no box is left blank.
                cbxMedTypes[i].Text = rows.Length > 0 ? rows[0]["med_type_desc"].ToString() : medTypeIds[i];
            }
        }

        private void cbxAllMedTypes_CheckedChanged(object sender, EventArgs e)
        {
            foreach (CheckBox cbx in cbxMedTypes) cbx.Enabled = !cbxAllMedTypes.Checked;
        }

        protected override void set_report_parameters(ReportView reportView)
        {
            base.set_report_parameters(reportView);
            reportView.SelectedOptions = new bool[] { cbxMedTypes[0].Checked, cbxMedTypes[1].Checked, cbxMedTypes[2].Checked, cbxAllMedTypes.Checked };
        }

        #region Windows Form Designer generated code

        private CheckBox new_option(string name, string text, int top)
        {
            CheckBox cbx = new CheckBox();
            cbx.AutoSize = true;
            cbx.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            cbx.ForeColor = Color.DarkBlue;
            cbx.Location = new Point(24, top);
            cbx.Name = name;
            cbx.Text = text;
            cbx.UseVisualStyleBackColor = true;
            return cbx;
        }

        /// <summary>
        /// CheckedChanged is hooked only after all-types is checked, so the handler does not run
        /// here; the type boxes are therefore disabled directly. The new group box sits below the
        /// base screen's content, and the form grows by 150 pixels to hold it.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new GroupBox();
            this.cbxMedTypes = new CheckBox[] { new_option("cbxMedType1", "", 28), new_option("cbxMedType2", "", 54), new_option("cbxMedType3", "", 80) };
            this.cbxAllMedTypes = new_option("cbxAllMedTypes", "ทุกประเภท", 106);
            this.cbxAllMedTypes.Checked = true;
            this.cbxAllMedTypes.CheckedChanged += new EventHandler(this.cbxAllMedTypes_CheckedChanged);
            foreach (CheckBox cbx in this.cbxMedTypes) cbx.Enabled = false;
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.groupBox2.BackColor = Color.LightSteelBlue;
            this.groupBox2.Controls.AddRange(this.cbxMedTypes);
            this.groupBox2.Controls.Add(this.cbxAllMedTypes);
            this.groupBox2.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.groupBox2.ForeColor = Color.DarkGreen;
            this.groupBox2.Location = new Point(18, 286);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(264, 140);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ประเภทยาที่แสดงในรายงาน";
            this.Controls.Add(this.groupBox2);
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + 150);
            this.Name = "RUI_DateRange_KY10";
            this.Shown += new EventHandler(this.RUI_DateRange_KY10_Shown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// The purchase register of the 2556 (2013) ministerial regulation takes the same choices.
    /// </summary>
    public class RUI_DateRange_2556KY9 : RUI_DateRange_KY10
    {
        public RUI_DateRange_2556KY9()
        {
            // The base constructor has already run InitializeComponent, which set the KY10 name;
            // this replaces it.
            this.Name = "RUI_DateRange_2556KY9";
        }
    }
}
