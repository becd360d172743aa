/*
 * Shows two small status icons, one for lots nearing expiry and one for items at their reorder
 * point, driven by flags stored in the database. On() reads the client's sensor-alert setting.
 * When it is enabled, On() loads the alert-day setting, sets both icons from the stored flags and
 * starts a timer that repeats that read; otherwise Off() sets both icons to Off and stops the
 * timer. The flags are recomputed only by the recheck path (context menu or the public Recheck
 * methods), which scans lots or item stock row by row, writes each flag back and then re-reads the
 * flag counts. Clicking an icon in Alert opens a list dialog, and purchase-order requests from the
 * reorder list are relayed through SPM_OpenPagePurchaseOrder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public delegate void InfoAlert_StartCheckProductsExpiredHandler(bool result);
    public delegate void InfoAlert_StartCheckReorderPointHandler(bool result);
    public delegate void InfoAlert_CheckProductsExpiredStepHandler(int minimum, int maximum, int step, int value);
    public delegate void InfoAlert_CheckReorderPointStepHandler(int minimum, int maximum, int step, int value);

    /// <summary>
    /// Derives from CTL_BASE_DB, whose NewDbConnection gives each DTO created here a separate
    /// connection rather than one shared connection.
    /// </summary>
    public class CTL_InfoAlert : CTL_BASE_DB
    {
        /// <summary>
        /// Global expiry window in days, used for lots whose item has no own setting. It stays 0
        /// until load_config runs, so a recheck before On() flags only lots expiring today or
        /// earlier, because today+0 &gt;= expiry holds only for those.
        /// </summary>
        private int globalExpiredAlertDays = 0;
        /// <summary>
        /// Both states start Off, but the designer loads the green images, so the icons look Normal
        /// until a setter runs.
        /// </summary>
        private AlertStatus alertStatus_E = AlertStatus.Off;
        private AlertStatus alertStatus_R = AlertStatus.Off;
        /// <summary>
        /// Range of the last progress run. A recheck that finds rows overwrites these with 0 and
        /// the row count; otherwise they keep 1 and 100.
        /// </summary>
        private int progressMinimum = 1;
        private int progressMaximum = 100;

        private System.ComponentModel.IContainer components = null;
        private Timer timer1;
        private PictureBox pbxIconExpired;
        private PictureBox pbxIconReorder;
        private ContextMenuStrip cmsConfig;
        private ToolStripMenuItem tsmiConfig;
        private ToolTip toolTip1;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tsmiRecheck;

        public AlertStatus AlertStatus_E
        {
            get { return alertStatus_E; }
            // Image, tooltip and cursor change together so the icon matches its state. The hand
            // cursor appears only in Alert because pbxIconExpired_Click acts only then. A value
            // outside the three cases updates the field but leaves the visuals unchanged.
            set
            {
                alertStatus_E = value;
                switch (alertStatus_E)
                {
                    case AlertStatus.Alert:
                        pbxIconExpired.Image = BradeLix.Properties.Resources.alert_e_yellow;
                        toolTip1.SetToolTip(pbxIconExpired, "คลิ๊ก ! เพื่อดูรายการสินค้าใกล้หมดอายุ");
                        pbxIconExpired.Cursor = Cursors.Hand;
                        break;
                    case AlertStatus.Normal:
                        pbxIconExpired.Image = BradeLix.Properties.Resources.alert_e_green;
                        toolTip1.SetToolTip(pbxIconExpired, "ไม่มีสินค้ารายการใดใกล้หมดอายุ");
                        pbxIconExpired.Cursor = Cursors.Default;
                        break;
                    case AlertStatus.Off:
                        pbxIconExpired.Image = BradeLix.Properties.Resources.alert_e_black;
                        toolTip1.SetToolTip(pbxIconExpired, "ไม่แจ้งเตือนสินค้าใกล้หมดอายุ !");
                        pbxIconExpired.Cursor = Cursors.Default;
                        break;
                }
            }
        }
        public AlertStatus AlertStatus_R
        {
            get { return alertStatus_R; }
            // Same scheme as AlertStatus_E, applied to the reorder icon; pbxIconReorder_Click
            // likewise acts only in Alert.
            set
            {
                alertStatus_R = value;
                switch (alertStatus_R)
                {
                    case AlertStatus.Alert:
                        pbxIconReorder.Image = BradeLix.Properties.Resources.alert_r_yellow;
                        toolTip1.SetToolTip(pbxIconReorder, "คลิ๊ก ! เพื่อดูรายการสินค้าที่ถึงจุดสั่งซื้อ");
                        pbxIconReorder.Cursor = Cursors.Hand;
                        break;
                    case AlertStatus.Normal:
                        pbxIconReorder.Image = BradeLix.Properties.Resources.alert_r_green;
                        toolTip1.SetToolTip(pbxIconReorder, "ไม่มีสินค้ารายการใดถึงจุดสั่งซื้อ");
                        pbxIconReorder.Cursor = Cursors.Default;
                        break;
                    case AlertStatus.Off:
                        pbxIconReorder.Image = BradeLix.Properties.Resources.alert_r_black;
                        toolTip1.SetToolTip(pbxIconReorder, "ไม่แจ้งเตือนสินค้าที่ถึงจุดสั่งซื้อ !");
                        pbxIconReorder.Cursor = Cursors.Default;
                        break;
                }
            }
        }
        public int ProgressMinimum
        {
            get { return progressMinimum; }
        }
        public int ProgressMaximum
        {
            get { return progressMaximum; }
        }

        public event InfoAlert_StartCheckProductsExpiredHandler StartCheckProductsExpired;
        public event InfoAlert_StartCheckReorderPointHandler StartCheckReorderPoint;
        public event InfoAlert_CheckProductsExpiredStepHandler CheckProductsExpiredStep;
        public event InfoAlert_CheckReorderPointStepHandler CheckReorderPointStep;
        /// <summary>
        /// Raised by form_SPM_OpenPurchaseOrder when the reorder list dialog asks to open a
        /// purchase order.
        /// </summary>
        public event SPM_OpenPagePurchaseOrderHandler SPM_OpenPagePurchaseOrder;

        public CTL_InfoAlert()
        {
            InitializeComponent();
        }
        private void CTL_InfoAlert_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns whether the timer ended up running, so callers learn whether alerts are active.
        /// The SensorAlert setting is read here and again inside load_config, each time through its
        /// own connection.
        /// </summary>
        public bool On() 
        {
            DTO_Sys_ComSetting comsetting = new DTO_Sys_ComSetting();
            comsetting.Connection = this.NewDbConnection();
            comsetting.dbOpen();
            // Order matters when alerts are on: load_config refreshes the day setting first,
            // ReadCheckers then sets both icons from the stored flags, and only after that does
            // the timer start its periodic re-reads.
            if (comsetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.SensorAlert))
            {
                load_config();
                ReadCheckers();
                timer1.Enabled = true;
            }
            else
            {
                Off();
            }
            comsetting.dbClose();
            return timer1.Enabled;
        }
        /// <summary>
        /// Stops periodic reads and shows both icons as Off; flags already stored in the database
        /// are not touched.
        /// </summary>
        public bool Off() 
        {
            AlertStatus_E = AlertStatus.Off;
            AlertStatus_R = AlertStatus.Off;
            timer1.Enabled = false;
            return timer1.Enabled;
        }

        /// <summary>
        /// ระบบจะอ่านค่า 
        /// 1. ค่าระบบ : ค่าตัวแปรจำนวนวัน แจ้งเตือนใกล้หมดอายุ 
        /// 2. เปิดระบบหรือปิดระบบการแจ้งเตือน 
        /// </summary>
        private bool load_config()
        {
            // Returns true only when alerts are enabled. When disabled it calls Off(), which is
            // how a timer tick switches itself off after the setting changes.
            bool result = false;
            DTO_Sys_ComSetting com = new DTO_Sys_ComSetting();
            com.Connection = this.NewDbConnection();
            com.dbOpen();
            if (com.GetComSettingBoolean(APP_Config.ClientId, ComSetting.SensorAlert))
            {
                globalExpiredAlertDays = this.get_global_expired_alert_days();
                result = true;
            }
            else { this.Off(); }
            com.dbClose();
            return result;
        }
        /// <summary>
        /// Reads the system flag that decides whether reorder points of zero take part in the
        /// reorder check.
        /// </summary>
        private bool is_detect_zero_reorderpoint()
        {
            bool found = false;
            DTO_Sys_Config sys = new DTO_Sys_Config();
            sys.Connection = this.NewDbConnection();
            sys.dbOpen();
            found = sys.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_detectZeroReorderpoint);
            sys.dbClose();
            return found;
        }
        private int get_global_expired_alert_days()
        {
            // Global expiry window in days from the system config; recheck_products_expired adds
            // it to today.
            int expiredAlertDays = 0;
            DTO_Sys_Config sys = new DTO_Sys_Config();
            sys.Connection = this.NewDbConnection();
            sys.dbOpen();
            expiredAlertDays = sys.GetSystemConfigInt32(DTO_Sys_Config.sysConfigId_expiredAlertDays);
            sys.dbClose();
            return expiredAlertDays;
        }

        private bool recheck_products_expired(bool showFinishedMessage)
        {
            // The processing image set here stays until a caller assigns AlertStatus_E.
            // RecheckProductsExpire always does so afterwards.
            pbxIconExpired.Image = BradeLix.Properties.Resources.alert_processing;
            bool result = true;
            try
            {
                form_Progress pbx = new form_Progress();
                DateTime dateAlertAt = DateTime.Today + new TimeSpan(globalExpiredAlertDays, 0, 0, 0);
                
                DTO_Lot dtLots = new DTO_Lot();
                dtLots.Connection = this.NewDbConnection();
                dtLots.dbOpen();

                // Runs before the scan; lots filtered out by the where clause below receive no
                // per-row update afterwards.
                dtLots.ClearIsExpired();
                string[] joinTables = new string[] { "inv_item", "inv_lot_unit_data" };
                string[] joinFields = new string[] { "a.item_code", "b.item_code", "a.lot_no", "c.lot_no" };
                JoinType[] joinTypes = new JoinType[] { JoinType.inner, JoinType.inner };
                string[] selectFields = new string[] { "a.lot_no", "a.item_code", 
                    "b.is_item_expired_alert", "b.expired_alert_days", "a.lot_expire_date" };
                string whereClause = "NOT b.is_suppress AND c.lot_onhand<>0 AND a.lot_expire_date IS NOT NULL";
                // Grouping by exactly the selected fields makes each lot and item combination
                // appear once, even when several joined rows match it.
                dtLots.GroupByFields = new string[] { "a.lot_no", "a.item_code", 
                    "b.is_item_expired_alert", "b.expired_alert_days", "a.lot_expire_date" };
                System.Data.DataTable dtJoinLots = dtLots.GetJoinDataTable(joinTables, joinFields, joinTypes,
                    selectFields, whereClause);

                // With no matching lots, no progress window is shown and no finish message
                // appears, yet result stays true.
                if (dtJoinLots.Rows.Count > 0)
                {
                    pbx.Text = "กระบวนการตรวจสอบซ้ำ";
                    pbx.ProgressMessage = "กำลังตรวจสอบสินค้าที่ใกล้หมดอายุ...";
                    pbx.Minimum = 0; pbx.Maximum = dtJoinLots.Rows.Count;
                    this.progressMinimum = pbx.Minimum;
                    this.progressMaximum = pbx.Maximum;
                    pbx.Step = 1; pbx.Value = 0;
                    pbx.Show(); pbx.Refresh();

                    for (int i = 0; i < dtJoinLots.Rows.Count; i++)
                    {
                        DateTime thisDateAlertAt = new DateTime();
                        // Per-row window: the global days, unless the item has its own alert
                        // switched on with a non-null day count. Example: global 30, item's own
                        // 10, lot expiring in 20 days. Today+10 falls before expiry, so the lot is
                        // not flagged. Without the item setting, today+30 passes expiry and the
                        // lot is flagged.
                        int alertDays = globalExpiredAlertDays;
                        DateTime expireDate = Convert.ToDateTime(dtJoinLots.Rows[i]["lot_expire_date"]);
                        if (Convert.ToBoolean(dtJoinLots.Rows[i]["is_item_expired_alert"]))
                        {
                            if (dtJoinLots.Rows[i]["expired_alert_days"] != null && dtJoinLots.Rows[i]["expired_alert_days"] != DBNull.Value)
                            {
                                alertDays = Convert.ToInt32(dtJoinLots.Rows[i]["expired_alert_days"]);
                            }
                        }
                        thisDateAlertAt = DateTime.Today + new TimeSpan(alertDays, 0, 0, 0);
                        dtLots.ClearValues();
                        // Using >= flags a lot expiring exactly on the alert date, as well as any
                        // lot already past expiry.
                        if (thisDateAlertAt >= expireDate)
                        {
                            dtLots.SetValue("is_expired_alert", true);
                        }
                        else
                        {
                            dtLots.SetValue("is_expired_alert", false);
                        }
                        // The update is keyed on lot_no alone, with single quotes doubled so the
                        // value fits inside the quoted literal.
                        dtLots.Update("lot_no='" + dtJoinLots.Rows[i]["lot_no"].ToString().Replace("'", "''") + "'");
                        pbx.PerformStep();
                    }
                    if (showFinishedMessage)
                    {
                        MessageBox.Show("การตรวจสอบสินค้าใกล้หมดอายุ เสร็จสมบูรณ์", APP_Config.ProductName, MessageBoxButtons.OK);
                    }
                }
                dtLots.dbClose();
                // The progress form is closed and disposed whether or not it was shown.
                pbx.Close(); pbx.Dispose();
            }
            catch (Exception err)
            {
                // An exception stops the remaining rows and is shown in a message box.
                // RecheckProductsExpire then sets the icon to Normal.
                result = false;
                MessageBox.Show(err.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }
        private bool recheck_reorder_point(bool showFinishedMessage)
        {
            // Compares each item's on-hand stock with its reorder point and writes
            // reach_reorder_point back. It uses unit-converted totals where a scale_order=1
            // conversion exists for the item and the raw SQL sums otherwise.
            pbxIconReorder.Image = BradeLix.Properties.Resources.alert_processing;
            bool result = true;
            try
            {
                form_Progress pbx = new form_Progress();
                DTO_Item item = new DTO_Item();
                item.Connection = this.NewDbConnection();
                item.dbOpen();
                DTO_ItemUnitData iud = new DTO_ItemUnitData();
                iud.Connection = this.NewDbConnection();
                iud.dbOpen();
                DTO_ItemUnitConv uc = new DTO_ItemUnitConv();
                uc.Connection = this.NewDbConnection();
                uc.dbOpen();
                VO_Unit unit = new VO_Unit();
                unit.Connection = this.NewDbConnection();
                unit.dbOpen();
                
                item.ClearReachReorderPoint();
                string[] joinTables = new string[] { "inv_item" };
                string[] joinFields = new string[] { "item_code", "item_code" };
                JoinType[] joinTypes = new JoinType[] { JoinType.inner };
                // Sums stock and reorder points over all unit-data rows of an item, giving one row
                // per item_code.
                string[] selectFields = new string[] { 
                    "a.item_code", 
                    "SUM(a.item_onhand) AS sum_of_item_onhand",
                    "SUM(a.reorder_point) AS sum_of_reorder_point" };
                string whereClause = string.Empty;
                whereClause += "NOT b.is_suppress AND ";
                // The filter applies per row before grouping. With zero detection on, rows with
                // reorder point 0 count, so an item with 0 on hand and reorder point 0 is flagged.
                // With it off, those rows are left out of the sums, and an item whose rows are all
                // 0 drops out entirely.
                if (is_detect_zero_reorderpoint())
                    whereClause += "a.reorder_point>=0";
                else
                    whereClause += "a.reorder_point>0";
                iud.GroupByFields = new string[] { "a.item_code" };
                System.Data.DataTable dtJoin = iud.GetJoinDataTable(joinTables, joinFields, joinTypes,
                    selectFields, whereClause);

                if (dtJoin.Rows.Count > 0)
                {
                    pbx.Text = "กระบวนการตรวจสอบซ้ำ";
                    pbx.ProgressMessage = "กำลังตรวจสอบสินค้าที่มีจำนวนคงเหลือถึงจุดสั่งซื้อ...";
                    pbx.Minimum = 0; pbx.Maximum = dtJoin.Rows.Count;
                    this.progressMinimum = pbx.Minimum;
                    this.progressMaximum = pbx.Maximum;
                    pbx.Step = 1; pbx.Value = 0;
                    pbx.Show(); pbx.Refresh();

                    // Conversion rows with scale_order=1 give, per item, the unit passed to
                    // GetAbsoluteItemOnhand and GetAbsoluteReorderPoint.
                    string[] uFields = new string[] { "item_code", "to_unit_id" };
                    string uWhere = "scale_order=1";
                    string[] uSort = new string[] { "item_code" };
                    System.Data.DataTable dtU = uc.GetDataTable(uFields, uWhere, uSort);
                    if (dtU.Rows.Count > 0)
                    {
                        decimal item_onhand = 0, reorder_point = 0;
                        for (int u = 0; u < dtU.Rows.Count; u++)
                        {
                            // Values are computed for every conversion row, even for items the
                            // join dropped; those results match no row and are discarded.
                            item_onhand = unit.GetAbsoluteItemOnhand(dtU.Rows[u]["item_code"].ToString(), dtU.Rows[u]["to_unit_id"].ToString(), false);
                            reorder_point = unit.GetAbsoluteReorderPoint(dtU.Rows[u]["item_code"].ToString(), dtU.Rows[u]["to_unit_id"].ToString());
                            for (int i = 0; i < dtJoin.Rows.Count; i++)
                            {
                                // Linear search with break on the first match; grouping makes
                                // item_code unique in dtJoin. If an item has several scale_order=1
                                // rows, the last one processed overwrites the earlier values.
                                if (dtJoin.Rows[i]["item_code"].ToString() == dtU.Rows[u]["item_code"].ToString())
                                {
                                    dtJoin.Rows[i]["sum_of_item_onhand"] = item_onhand;
                                    dtJoin.Rows[i]["sum_of_reorder_point"] = reorder_point;
                                    break;
                                }
                            }
                        }
                    }
                    for (int i = 0; i < dtJoin.Rows.Count; i++)
                    {
                        item.ClearValues();
                        // Using <= flags equality: on-hand 5 against reorder point 5 is flagged, 6
                        // is not. UTIL_Data.ToDecimal reads either the SQL sums or the converted
                        // decimals stored above.
                        if (UTIL_Data.ToDecimal(dtJoin.Rows[i]["sum_of_item_onhand"]) <= UTIL_Data.ToDecimal(dtJoin.Rows[i]["sum_of_reorder_point"]))
                        {
                            item.SetValue("reach_reorder_point", true);
                        }
                        else
                        {
                            item.SetValue("reach_reorder_point", false);
                        }
                        // Keyed on item_code, with single quotes doubled for the quoted literal.
                        item.Update("item_code='" + dtJoin.Rows[i]["item_code"].ToString().Replace("'", "''") + "'");
                        pbx.PerformStep();
                    }
                    if (showFinishedMessage)
                    {
                        MessageBox.Show("การตรวจสอบสินค้าที่ลดต่ำถึงจุดสั่งซื้อ เสร็จสมบูรณ์", APP_Config.ProductName, MessageBoxButtons.OK);
                    }
                }
                unit.dbClose();
                uc.dbClose();
                iud.dbClose();
                item.dbClose();
                pbx.Close(); pbx.Dispose();
            }
            catch (Exception err)
            {
                result = false;
                MessageBox.Show(err.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// The icon shows Alert when recheck_products_expired succeeds and a lot is then flagged
        /// as expiring; otherwise it shows Normal.
        /// </summary>
        public void RecheckProductsExpire(bool showFinishedMessage)
        {
            // && short-circuits, so after a failed recheck the flag count is not read and the icon
            // shows Normal. Either branch replaces the processing image.
            if (this.recheck_products_expired(showFinishedMessage) && this.read_products_expire())
            {
                this.AlertStatus_E = AlertStatus.Alert;
            }
            else
            {
                this.AlertStatus_E = AlertStatus.Normal;
            }
        }
        /// <summary>
        /// The icon shows Alert when recheck_reorder_point succeeds and an item is then flagged
        /// as at its reorder point; otherwise it shows Normal.
        /// </summary>
        public void RecheckReOrderPoint(bool showFinishedMessage)
        {
            // Same short-circuit as the expiry recheck; either branch replaces the processing
            // image set by recheck_reorder_point.
            if (this.recheck_reorder_point(showFinishedMessage) && this.read_reorder_point())
            {
                this.AlertStatus_R = AlertStatus.Alert;
            }
            else
            {
                this.AlertStatus_R = AlertStatus.Normal;
            }
        }

        /// <summary>
        /// Reads only the stored flags without recomputing them, which keeps the timer's work
        /// light. Each icon goes to Alert when at least one flag is set and to Normal otherwise.
        /// </summary>
        public void ReadCheckers()
        {
            if (this.read_products_expire())
            {
                this.AlertStatus_E = AlertStatus.Alert;
            }
            else
            {
                this.AlertStatus_E = AlertStatus.Normal;
            }

            if (this.read_reorder_point())
            {
                this.AlertStatus_R = AlertStatus.Alert;
            }
            else
            {
                this.AlertStatus_R = AlertStatus.Normal;
            }
        }
        private bool read_products_expire()
        {
            bool found = false;
            DTO_Lot lot = new DTO_Lot();
            lot.Connection = this.NewDbConnection();
            lot.dbOpen();
            // Any positive count from FoundExpired turns the expiry icon to Alert.
            found = lot.FoundExpired() > 0;
            lot.dbClose();
            return found;
        }
        private bool read_reorder_point()
        {
            bool found = false;
            DTO_Item item = new DTO_Item();
            item.Connection = this.NewDbConnection();
            item.dbOpen();
            // Any positive count from FoundReachReorderPoint turns the reorder icon to Alert.
            found = item.FoundReachReorderPoint() > 0;
            item.dbClose();
            return found;
        }

        /// <summary>
        /// Each tick re-reads the settings first. If alerts were disabled in the meantime,
        /// load_config calls Off(), which stops this timer, and no flags are read.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (load_config())
                ReadCheckers();
        }

        /// <summary>
        /// FormClosed fires while ShowDialog is still returning, so On() re-applies the new
        /// settings right after the dialog closes. Dispose is needed because a form shown modally
        /// is hidden, not disposed, when it closes.
        /// </summary>
        private void tsmiConfig_Click(object sender, EventArgs e)
        {
            form_InfoAlertConfig c = new form_InfoAlertConfig();
            c.FormClosed += new FormClosedEventHandler(configForm_FormClosed);
            c.ShowDialog();
            c.Dispose();
        }

        private void configForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.On();
        }
        
        /// <summary>
        /// Hover, press, release and leave swap between raised, pressed and base yellow images for
        /// button-like feedback. They do this only in Alert; in other states the image is left
        /// alone.
        /// </summary>
        private void pbxIconExpired_MouseHover(object sender, EventArgs e)
        {
            if (AlertStatus_E == AlertStatus.Alert)
            {
                pbxIconExpired.Image = BradeLix.Properties.Resources.alert_e_yellow_up;
            }
        }
        private void pbxIconExpired_MouseDown(object sender, MouseEventArgs e)
        {
            if (AlertStatus_E == AlertStatus.Alert)
            {
                pbxIconExpired.Image = BradeLix.Properties.Resources.alert_e_yellow_dn;
            }
        }
        private void pbxIconExpired_MouseUp(object sender, MouseEventArgs e)
        {
            if (AlertStatus_E == AlertStatus.Alert)
            {
                pbxIconExpired.Image = BradeLix.Properties.Resources.alert_e_yellow;
            }
        }
        private void pbxIconExpired_MouseLeave(object sender, EventArgs e)
        {
            if (AlertStatus_E == AlertStatus.Alert)
            {
                pbxIconExpired.Image = BradeLix.Properties.Resources.alert_e_yellow;
            }
        }
        /// <summary>
        /// Same feedback scheme for the reorder icon, again limited to the Alert state.
        /// </summary>
        private void pbxIconReorder_MouseHover(object sender, EventArgs e)
        {
            if (AlertStatus_R == AlertStatus.Alert)
            {
                pbxIconReorder.Image = BradeLix.Properties.Resources.alert_r_yellow_up;
            }
        }
        private void pbxIconReorder_MouseDown(object sender, MouseEventArgs e)
        {
            if (AlertStatus_R == AlertStatus.Alert)
            {
                pbxIconReorder.Image = BradeLix.Properties.Resources.alert_r_yellow_dn;
            }
        }
        private void pbxIconReorder_MouseUp(object sender, MouseEventArgs e)
        {
            if (AlertStatus_R == AlertStatus.Alert)
            {
                pbxIconReorder.Image = BradeLix.Properties.Resources.alert_r_yellow;
            }
        }
        private void pbxIconReorder_MouseLeave(object sender, EventArgs e)
        {
            if (AlertStatus_R == AlertStatus.Alert)
            {
                pbxIconReorder.Image = BradeLix.Properties.Resources.alert_r_yellow;
            }
        }

        /// <summary>
        /// Opens the expiring-lot list modally only in Alert and disposes it right after it closes.
        /// </summary>
        private void pbxIconExpired_Click(object sender, EventArgs e)
        {
            if (AlertStatus_E == AlertStatus.Alert)
            {
                form_InfoAlertShowExpired sp = new form_InfoAlertShowExpired();
                sp.ShowDialog();
                sp.Dispose();
            }
        }
        /// <summary>
        /// Subscribes to the dialog's purchase-order request so it can be relayed outward while the
        /// dialog is open.
        /// </summary>
        private void pbxIconReorder_Click(object sender, EventArgs e)
        {
            if (AlertStatus_R == AlertStatus.Alert)
            {
                form_InfoAlertShowReorder sp = new form_InfoAlertShowReorder();
                sp.SPM_OpenPurchaseOrder += new SPM_OpenPagePurchaseOrderHandler(form_SPM_OpenPurchaseOrder);
                sp.ShowDialog();
                sp.Dispose();
            }
        }
        /// <summary>
        /// Copies only the purchase order number into a new args object. The event is raised only
        /// when something is subscribed; otherwise the request has no effect.
        /// </summary>
        private void form_SPM_OpenPurchaseOrder(SPM_OpenPurchaseOrderArgs e)
        {
            SPM_OpenPurchaseOrderArgs arg = new SPM_OpenPurchaseOrderArgs(e.PurchaseOrderNumber);
            if (SPM_OpenPagePurchaseOrder != null) SPM_OpenPagePurchaseOrder(arg);
        }

        /// <summary>
        /// Runs the expiry recheck and then the reorder recheck, each with its own progress window
        /// and no finish message.
        /// </summary>
        private void tsmiRecheck_Click(object sender, EventArgs e)
        {
            this.RecheckProductsExpire(false);
            this.RecheckReOrderPoint(false);
        } 

        /// <summary>
        /// The designer container owns the timer, context menu and tooltip, so disposing it
        /// releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer ticks every 300000 ms, which is five minutes, and stays disabled until On()
        /// enables it. Both icons share one context menu holding the config and recheck items, and
        /// both start with the green images.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new Timer(this.components);
            this.cmsConfig = new ContextMenuStrip(this.components);
            this.tsmiConfig = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.tsmiRecheck = new ToolStripMenuItem();
            this.pbxIconReorder = new PictureBox();
            this.pbxIconExpired = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            this.cmsConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIconReorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIconExpired)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 300000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // cmsConfig
            // 
            this.cmsConfig.Items.AddRange(new ToolStripItem[] {
            this.tsmiConfig,
            this.toolStripMenuItem1,
            this.tsmiRecheck});
            this.cmsConfig.Name = "cmsConfig";
            this.cmsConfig.ShowImageMargin = false;
            this.cmsConfig.Size = new Size(144, 54);
            // 
            // tsmiConfig
            // 
            this.tsmiConfig.Name = "tsmiConfig";
            this.tsmiConfig.Size = new Size(143, 22);
            this.tsmiConfig.Text = "ตั้งค่าระบบแจ้งเตือน";
            this.tsmiConfig.Click += new EventHandler(this.tsmiConfig_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(140, 6);
            // 
            // tsmiRecheck
            // 
            this.tsmiRecheck.Name = "tsmiRecheck";
            this.tsmiRecheck.Size = new Size(143, 22);
            this.tsmiRecheck.Text = "ตรวจสอบซ้ำ !";
            this.tsmiRecheck.Click += new EventHandler(this.tsmiRecheck_Click);
            // 
            // pbxIconReorder
            // 
            this.pbxIconReorder.ContextMenuStrip = this.cmsConfig;
            this.pbxIconReorder.Image = BradeLix.Properties.Resources.alert_r_green;
            this.pbxIconReorder.Location = new Point(21, 0);
            this.pbxIconReorder.Name = "pbxIconReorder";
            this.pbxIconReorder.Size = new Size(19, 19);
            this.pbxIconReorder.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbxIconReorder.TabIndex = 1;
            this.pbxIconReorder.TabStop = false;
            this.pbxIconReorder.MouseLeave += new EventHandler(this.pbxIconReorder_MouseLeave);
            this.pbxIconReorder.Click += new EventHandler(this.pbxIconReorder_Click);
            this.pbxIconReorder.MouseDown += new MouseEventHandler(this.pbxIconReorder_MouseDown);
            this.pbxIconReorder.MouseHover += new EventHandler(this.pbxIconReorder_MouseHover);
            this.pbxIconReorder.MouseUp += new MouseEventHandler(this.pbxIconReorder_MouseUp);
            // 
            // pbxIconExpired
            // 
            this.pbxIconExpired.ContextMenuStrip = this.cmsConfig;
            this.pbxIconExpired.Image = BradeLix.Properties.Resources.alert_e_green;
            this.pbxIconExpired.Location = new Point(0, 0);
            this.pbxIconExpired.Name = "pbxIconExpired";
            this.pbxIconExpired.Size = new Size(19, 19);
            this.pbxIconExpired.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbxIconExpired.TabIndex = 0;
            this.pbxIconExpired.TabStop = false;
            this.pbxIconExpired.MouseLeave += new EventHandler(this.pbxIconExpired_MouseLeave);
            this.pbxIconExpired.Click += new EventHandler(this.pbxIconExpired_Click);
            this.pbxIconExpired.MouseDown += new MouseEventHandler(this.pbxIconExpired_MouseDown);
            this.pbxIconExpired.MouseHover += new EventHandler(this.pbxIconExpired_MouseHover);
            this.pbxIconExpired.MouseUp += new MouseEventHandler(this.pbxIconExpired_MouseUp);
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = Color.PaleTurquoise;
            // 
            // CTL_InfoAlert
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pbxIconReorder);
            this.Controls.Add(this.pbxIconExpired);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new Padding(0);
            this.Name = "CTL_InfoAlert";
            this.Size = new Size(41, 20);
            this.Load += new EventHandler(this.CTL_InfoAlert_Load);
            this.cmsConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxIconReorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIconExpired)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
