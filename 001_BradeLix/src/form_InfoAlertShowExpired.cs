/*
 * Lists lots flagged for expiry alert whose items are not suppressed, and shows how many days each
 * has left compared with today. Load places the alert control at the top-left, switches it on,
 * then fills the grid. ReCalc asks that same control to recheck expiry and then refills the grid.
 * Rows are built by hand from a joined lot and item query, plus an on-hand lookup for each lot
 * through a second connection. The button mouse handlers swap background images to give a pressed
 * look.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace BradeLix {
    public partial class form_InfoAlertShowExpired : UI_FORM_BASE_DB {
        /// <summary>
        /// Created with the form but added to its controls only in Load, so btReCalc_Click calls
        /// RecheckProductsExpire on the instance that was switched on there.
        /// </summary>
        private CTL_InfoAlert ctl_info_alert = new CTL_InfoAlert();

        public form_InfoAlertShowExpired() {
            InitializeComponent();
        }

        // ############# EVENT #############
        private void form_InfoAlertShowExpired_Load(object sender, EventArgs e) {
            ctl_info_alert.Location = new Point(0, 0);
            this.Controls.Add(ctl_info_alert);
            ctl_info_alert.On();

            reload_dgvProductsExpired();
        }

        // ############# METHOD #############
        private void reload_dgvProductsExpired() {
            // Clearing first makes each call from Load or ReCalc replace the rows instead of
            // appending to them.
            dgvProductsExpired.Rows.Clear();
            DTO_Lot dto = new DTO_Lot();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            // Lot columns use the alias a and the item's trade_name uses b, joined on item_code.
            // The condition keeps only alert-flagged lots whose item is not suppressed.
            DataTable dt = dto.GetJoinDataTable(new string[] { "inv_item" },
                                                new string[] { "item_code", "item_code" },
                                                new JoinType[] { JoinType.Inner },
                                                new string[] { "a.item_code", "b.trade_name", "a.lot_no", "a.mfg_lot_no", "a.lot_expire_date" },
                                                "a.is_expired_alert AND NOT b.is_suppress",
                                                new string[] { "a.item_code", "a.lot_no" });
            // The second connection is opened only when there is at least one row, and it is
            // closed before the first connection.
            if (dt.Rows.Count > 0) {
                DTO_LotUnitData dto2 = new DTO_LotUnitData();
                dto2.Connection = NewDbConnection();
                dto2.dbOpen();
                int newRowIndex = -1;
                for (int i = 0; i < dt.Rows.Count; i++) {
                    // ADD ROW.
                    newRowIndex = dgvProductsExpired.Rows.Add();

                    // Both sides are whole dates, so time of day drops out. A lot expiring on the
                    // 10th, viewed on the 7th, gives 3; viewed on the same day it gives 0; a past
                    // date gives a negative number.
                    DateTime expireDate = UTIL_Data.ToDateTime(dt.Rows[i]["lot_expire_date"]).Date;
                    int daysRemain = (expireDate - DateTime.Today).Days;

                    // Cells are addressed by the column Name values set in InitializeComponent, so
                    // renaming a column there breaks these lookups.
                    dgvProductsExpired["itemCode", newRowIndex].Value = dt.Rows[i]["item_code"].ToString();
                    dgvProductsExpired["tradeName", newRowIndex].Value = dt.Rows[i]["trade_name"].ToString();
                    dgvProductsExpired["lotNo", newRowIndex].Value = dt.Rows[i]["lot_no"].ToString();
                    dgvProductsExpired["mfgLotNo", newRowIndex].Value = dt.Rows[i]["mfg_lot_no"].ToString();
                    // On-hand text is fetched by lot number, with one call for every row.
                    dgvProductsExpired["lotOnhand", newRowIndex].Value = dto2.GetLotOnhandText(dt.Rows[i]["lot_no"].ToString());
                    dgvProductsExpired["lotExpireDate", newRowIndex].Value = expireDate.ToShortDateString();
                    dgvProductsExpired["daysRemain", newRowIndex].Value = daysRemain.ToString();
                    // A lot that expires today or has already expired gets a red expiry date and a
                    // bold red day count. Other rows keep the grid's default style.
                    if (daysRemain <= 0) {
                        dgvProductsExpired["lotExpireDate", newRowIndex].Style.ForeColor = Color.Red;

                        dgvProductsExpired["daysRemain", newRowIndex].Style.Font = new Font(dgvProductsExpired.DefaultCellStyle.Font, FontStyle.Bold);
                        dgvProductsExpired["daysRemain", newRowIndex].Style.ForeColor = Color.Red;
                    }
                }
                dto2.dbClose();
            }
            dto.dbClose();
        }

        /// <summary>
        /// Opens a separate, non-modal report window by report name; nothing from the grid is
        /// passed to it.
        /// </summary>
        private void btReportPreview_Click(object sender, EventArgs e) {
            ReportView report = new ReportView("RPE_InfoAlertPrdExpire");
            report.Text = "รายงานสินค้าใกล้หมดอายุ";
            report.DirectReportName = "RPE_InfoAlertPrdExpire";
            report.Show();
        }

        /// <summary>
        /// MouseUp and MouseLeave both restore the normal image, so dragging off the button while
        /// holding it down does not leave it looking pressed.
        /// </summary>
        private void btReportPreview_MouseDown(object sender, MouseEventArgs e) {
            btReportPreview.BackgroundImage = Properties.Resources.bt_glass_blue1_;
        }

        private void btReportPreview_MouseUp(object sender, MouseEventArgs e) {
            btReportPreview.BackgroundImage = Properties.Resources.bt_glass_blue1;
        }

        private void btReportPreview_MouseLeave(object sender, EventArgs e) {
            btReportPreview.BackgroundImage = Properties.Resources.bt_glass_blue1;
        }

        private void btReCalc_Click(object sender, EventArgs e) {
            // The recheck runs before the reload so that the grid reads the alert flags after they
            // have been updated.
            ctl_info_alert.RecheckProductsExpire(true);
            reload_dgvProductsExpired();
        }

        private void btReload_MouseDown(object sender, MouseEventArgs e) {
            btReCalc.BackgroundImage = Properties.Resources.bt_glass_blue1_;
        }

        private void btReload_MouseUp(object sender, MouseEventArgs e) {
            btReCalc.BackgroundImage = Properties.Resources.bt_glass_blue1;
        }

        private void btReload_MouseLeave(object sender, EventArgs e) {
            btReCalc.BackgroundImage = Properties.Resources.bt_glass_blue1;
        }

        private void btClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btClose_MouseDown(object sender, MouseEventArgs e) {
            btClose.BackgroundImage = Properties.Resources.bt_glass_blue1_;
        }

        private void btClose_MouseUp(object sender, MouseEventArgs e) {
            btClose.BackgroundImage = Properties.Resources.bt_glass_blue1;
        }

        private void btClose_MouseLeave(object sender, EventArgs e) {
            btClose.BackgroundImage = Properties.Resources.bt_glass_blue1;
        }

        private void form_InfoAlertShowExpired_MouseDown(object sender, MouseEventArgs e) {
            // Only a left-button press on the form's own surface releases mouse capture and sends
            // the message to the form's window; other buttons do nothing.
            if (e.Button == MouseButtons.Left) {
                ReleaseCapture();
                SendMessage(this.Handle, 161, 2, 0);
            }
        }
    }
}
