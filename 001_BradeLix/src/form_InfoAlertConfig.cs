/*
 * Loads and saves three alert settings. One is a per-client switch kept through DTO_Sys_ComSetting
 * under APP_Config.ClientId. The other two are system-wide values kept through DTO_Sys_Config. The
 * Load handler reads both stores into the controls, and Save writes the controls back in the same
 * two groups before closing. Close discards any edits. Each group opens its own connection from
 * NewDbConnection and closes it before the next group begins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Settings of the stock alerts in the menu bar: whether this machine watches for them
    /// (ComSetting.SensorAlert), how many days before expiry a lot is reported, and whether items
    /// with a reorder point of zero take part in the reorder check.
    /// </summary>
    public class form_InfoAlertConfig : UI_FORM_BASE_DB
    {
        private CheckBox cbxSensorAlert;
        private CheckBox cbxDetectZeroReorderPoint;
        private Label lbExpiredAlertDays;
        private NumericUpDown nudExpiredAlertDays;
        private Button btSave;
        private Button btClose;

        public form_InfoAlertConfig()
        {
            InitializeComponent();
        }

        private void form_InfoAlertConfig_Load(object sender, EventArgs e)
        {
            DTO_Sys_ComSetting com = new DTO_Sys_ComSetting();
            com.Connection = NewDbConnection();
            com.dbOpen();
            cbxSensorAlert.Checked = com.GetComSettingBoolean(APP_Config.ClientId, ComSetting.SensorAlert);
            com.dbClose();

            DTO_Sys_Config sys = new DTO_Sys_Config();
            sys.Connection = NewDbConnection();
            sys.dbOpen();
            // The stored day count is clamped into the control's range first, because setting
            // NumericUpDown.Value outside Minimum..Maximum throws. With Maximum 3650 and the
            // default Minimum of 0, a stored 5000 shows as 3650 and a stored -3 as 0.
            nudExpiredAlertDays.Value = Math.Max(nudExpiredAlertDays.Minimum, Math.Min(nudExpiredAlertDays.Maximum, sys.GetSystemConfigInt32(DTO_Sys_Config.sysConfigId_expiredAlertDays)));
            cbxDetectZeroReorderPoint.Checked = sys.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_detectZeroReorderpoint);
            sys.dbClose();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            DTO_Sys_ComSetting com = new DTO_Sys_ComSetting();
            com.Connection = NewDbConnection();
            com.dbOpen();
            com.SetComSetting(APP_Config.ClientId, ComSetting.SensorAlert, cbxSensorAlert.Checked);
            com.dbClose();

            DTO_Sys_Config sys = new DTO_Sys_Config();
            sys.Connection = NewDbConnection();
            sys.dbOpen();
            // The decimal control value is cast to int for storage; DecimalPlaces is left at its
            // default, so the value is whole days.
            sys.SetSystemConfig(DTO_Sys_Config.sysConfigId_expiredAlertDays, (int)nudExpiredAlertDays.Value);
            sys.SetSystemConfig(DTO_Sys_Config.sysConfigId_detectZeroReorderpoint, cbxDetectZeroReorderPoint.Checked);
            sys.dbClose();
            this.Close();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Font regular = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.cbxSensorAlert = new CheckBox();
            this.cbxDetectZeroReorderPoint = new CheckBox();
            this.lbExpiredAlertDays = new Label();
            this.nudExpiredAlertDays = new NumericUpDown();
            this.btSave = new Button();
            this.btClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpiredAlertDays)).BeginInit();
            this.SuspendLayout();
            this.cbxSensorAlert.AutoSize = true;
            this.cbxSensorAlert.Location = new Point(20, 20);
            this.cbxSensorAlert.Name = "cbxSensorAlert";
            this.cbxSensorAlert.Text = "เปิดการแจ้งเตือนสินค้าใกล้หมดอายุและสินค้าถึงจุดสั่งซื้อ";
            this.lbExpiredAlertDays.AutoSize = true;
            this.lbExpiredAlertDays.Location = new Point(20, 56);
            this.lbExpiredAlertDays.Name = "lbExpiredAlertDays";
            this.lbExpiredAlertDays.Text = "แจ้งเตือนก่อนหมดอายุ (วัน)";
            this.nudExpiredAlertDays.Location = new Point(240, 54);
            this.nudExpiredAlertDays.Maximum = 3650;
            this.nudExpiredAlertDays.Name = "nudExpiredAlertDays";
            this.nudExpiredAlertDays.Size = new Size(80, 23);
            this.cbxDetectZeroReorderPoint.AutoSize = true;
            this.cbxDetectZeroReorderPoint.Location = new Point(20, 90);
            this.cbxDetectZeroReorderPoint.Name = "cbxDetectZeroReorderPoint";
            this.cbxDetectZeroReorderPoint.Text = "ตรวจสินค้าที่จุดสั่งซื้อเป็นศูนย์ด้วย";
            this.btSave.Location = new Point(130, 130);
            this.btSave.Name = "btSave";
            this.btSave.Size = new Size(95, 32);
            this.btSave.Text = "บันทึก";
            this.btSave.Click += new EventHandler(this.btSave_Click);
            this.btClose.Location = new Point(235, 130);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(95, 32);
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.Click += new EventHandler(this.btClose_Click);
            this.ClientSize = new Size(350, 178);
            this.Controls.Add(this.cbxSensorAlert);
            this.Controls.Add(this.lbExpiredAlertDays);
            this.Controls.Add(this.nudExpiredAlertDays);
            this.Controls.Add(this.cbxDetectZeroReorderPoint);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btClose);
            this.Font = regular;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_InfoAlertConfig";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ตั้งค่าการแจ้งเตือน";
            this.Load += new EventHandler(this.form_InfoAlertConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudExpiredAlertDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
