/*
 * Runs one stock-transaction editor whose layout and lookups depend on the TransactionType passed
 * to the constructor. On Load it places a status box and a record-mode label, wires four
 * autocomplete searches, fills the stock grid and location filter, and reads the expiry-date era
 * from system config. It then shows only the group box that belongs to the chosen type, such as
 * Adjust, Convert, Purchase or Transfer. The get_ helpers read values back from the selected grid
 * row and the text boxes, rounding adjust and purchase figures to the configured decimals. The
 * public methods let the host reload the list, start or stop the clock timer and rebuild unit
 * lists for the item on screen.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using Npgsql;
using System.Drawing;

#endregion;

namespace BradeLix
{
    public partial class CTL_UI_Transaction : CTL_BASE_DB
    {
        #region Event

        /// <summary>
        /// Event เมื่อมีการ Post รายการเรียบร้อย
        /// </summary>
        public event TransactionPostedHandler TransactionPosted;

        /// <summary>
        /// Event เมื่อมีการเปลี่ยนสถานะของข้อความใน InfoAlert
        /// </summary>
        public event InfoAlert_ConditionChangedHandler InfoAlert_ConditionChanged;

        #endregion

        #region Field UIs

        /// <summary>
        /// Created with the control and added to it in Load, where it is placed 10 pixels right of
        /// the stock grid and 28 pixels above this control's bottom edge.
        /// </summary>
        CTL_StatusBox ctlStatusBox = new CTL_StatusBox();
        /// <summary>
        /// Added in Load to the parent's controls, not to this control, and docked right; its lot
        /// text is shown only for Adjust, Purchase and Receive.
        /// </summary>
        CTL_RecordMode ctlRecordMode = new CTL_RecordMode();

        /// <summary>
        /// These wrappers stay null until Load builds them; all four autocompletes must exist
        /// before any atc_finalset_ call, because each finalset passes the other wrappers to
        /// SetTarget.
        /// </summary>
        CTL_AutoComplete ctl_atcItemCode;
        CTL_AutoComplete ctl_atcTradeName;
        CTL_AutoComplete ctl_atcGenericName;
        CTL_AutoComplete ctl_atcBarcode;
        CTL_MultiColumnsComboBox ctl_mccFilterLoc;
        /// <summary>
        /// Of the three target-location wrappers, Load builds through build_mccTargetLoc by ref
        /// only the one for the current tType; the other two stay null.
        /// </summary>
        CTL_MultiColumnsComboBox Adj_ctl_mccTargetLoc;
        CTL_MultiColumnsComboBox Trn_ctl_mccTargetLoc;
        CTL_MultiColumnsComboBox Pur_ctl_mccTargetLoc;
        /// <summary>
        /// Vendor lookups are built in Load only for Adjust and Purchase; AdjPur_ownerTypeChange
        /// enables and disables them together with their text boxes.
        /// </summary>
        CTL_MultiColumnsComboBox AdjPur_mcc_listVendorId;
        CTL_AutoComplete AdjPur_atc_listVendorName;

        #endregion

        #region Field Controls

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Controls created by InitializeComponent. The Adj_, Pur_, Trn_, Cnv_ and AdjPur_ groups
        /// are the boxes that Load shows per transaction type; text boxes named atc… and mcc… are
        /// passed by ref to the autocomplete and multi-column wrappers.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpTDate;
        private System.Windows.Forms.Label lbTargetLoc;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox Trn_mccTargetLoc;
        private System.Windows.Forms.TextBox Adj_tbxAmount;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.TextBox Adj_tbxQtyBalance;
        private System.Windows.Forms.TextBox Adj_tbxQty;
        private System.Windows.Forms.TextBox Oh_tbxQty;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox atcTradeName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox atcItemCode;
        private System.Windows.Forms.DataGridView dgvStockList;
        private System.Windows.Forms.Label lbSourceLoc;
        /// <summary>
        /// get_filterLocId reads the selected value from ctl_mccFilterLoc, not this box's text.
        /// </summary>
        private System.Windows.Forms.TextBox mccFilterLoc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxRefNo;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboUnitId;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DateTimePicker dtpTTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox atcGenericName;
        private System.Windows.Forms.TextBox tbxLotNo;
        private System.Windows.Forms.PictureBox pbxMsg;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Timer timerTransactionDateTime;
        private System.Windows.Forms.ContextMenuStrip cmnuTransactionDateTime;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SetCurrentDateAndTime;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SetCurrentDate;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_SetCurrentTime;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_AutoTime;
        private System.Windows.Forms.ComboBox Cnv_cboTargetUnitId;
        private System.Windows.Forms.Label lbTargetUnitId;
        private System.Windows.Forms.PictureBox pbxMnu_DateTime;
        private System.Windows.Forms.Label lbStockList;
        private System.Windows.Forms.TextBox Oh_tbxAmount;
        private System.Windows.Forms.TextBox Adj_tbxAmountBalance;
        private System.Windows.Forms.CheckBox cbxHideZeroOnhand;
        private System.Windows.Forms.TextBox atcBarcode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox Oh_tbxItemUnitCost;
        private System.Windows.Forms.TextBox Oh_tbxLotUnitCost;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox Adj_gbx;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton Adj_radBalance;
        private System.Windows.Forms.RadioButton Adj_radAdjust;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox Adj_tbxUnitCost;
        private System.Windows.Forms.TextBox Adj_tbxUnitCostBalance;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox Trn_tbxQty;
        private System.Windows.Forms.GroupBox Trn_gbx;
        private System.Windows.Forms.GroupBox Cnv_gbx;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox Cnv_tbxSourceQty;
        private System.Windows.Forms.TextBox Trn_tbxQtyBalanceTarget;
        private System.Windows.Forms.TextBox Trn_tbxQtyBalanceSource;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label Trn_lbUnitDesc;
        private System.Windows.Forms.Label Cnv_lbSourceUnitDesc;
        private System.Windows.Forms.TextBox Cnv_tbxTargetQtyBalance;
        private System.Windows.Forms.TextBox Cnv_tbxSourceQtyBalance;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox Adj_mccTargetLoc;
        private System.Windows.Forms.Label Adj_lbTargetLoc;
        private System.Windows.Forms.Label Cnv_lbTargetUnitDesc;
        private System.Windows.Forms.Label Oh_lbUnitDesc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label Oh_lbLocId;
        private System.Windows.Forms.TextBox Cnv_tbxTargetQty;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label Cnv_lbTargetUnitDesc2;
        private System.Windows.Forms.Label Cnv_lbSourceUnitDesc2;
        private System.Windows.Forms.TextBox tbxUnitDesc;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label Cnv_lbFactor;
        private System.Windows.Forms.Label Cnv_lbTargetUnitDesc3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label Cnv_lbSourceUnitDesc3;
        private System.Windows.Forms.PictureBox Adj_pbxReset;
        private System.Windows.Forms.Label Adj_lbUnitDesc;
        private System.Windows.Forms.RadioButton radBarcodeNoUsed;
        private System.Windows.Forms.RadioButton radBarcodeUsed;
        private System.Windows.Forms.PictureBox pbxClearExpireDate;
        private System.Windows.Forms.MaskedTextBox mtbExpireDate;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radBE;
        private System.Windows.Forms.RadioButton radAD;
        private System.Windows.Forms.TextBox tbxMfgLotNo;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox Pur_gbx;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox Pur_mccTargetLoc;
        private System.Windows.Forms.Label Pur_lbTargetLoc;
        private System.Windows.Forms.Label Pur_lbQty;
        private System.Windows.Forms.TextBox Pur_tbxUnitCost;
        private System.Windows.Forms.Label Pur_lb_or;
        private System.Windows.Forms.Label Pur_lbUnitCost;
        private System.Windows.Forms.TextBox Pur_tbxAmount;
        private System.Windows.Forms.TextBox Pur_tbxQty;
        private System.Windows.Forms.Label Pur_lbAmount;
        private System.Windows.Forms.Label Pur_lbUnitDesc;
        private System.Windows.Forms.GroupBox AdjPur_gbxDefineVendor;
        private System.Windows.Forms.TextBox AdjPur_mccVendorId;
        private System.Windows.Forms.RadioButton AdjPur_radOwner2;
        private System.Windows.Forms.RadioButton AdjPur_radOwner1;
        private System.Windows.Forms.TextBox Pur_tbxNetAmount;
        private System.Windows.Forms.Label Pur_lbTotalAmount;
        private System.Windows.Forms.TextBox Pur_tbxVatRate;
        private System.Windows.Forms.Label Pur_lbVat;
        private System.Windows.Forms.TextBox Pur_tbxVatAmount;
        private System.Windows.Forms.Label Pur_lbVatPercent;
        private System.Windows.Forms.Label Pur_lbCurrency4;
        private System.Windows.Forms.Label Pur_lbCurrency3;
        private System.Windows.Forms.Label Pur_lbCurrency2;
        private System.Windows.Forms.Label Pur_lbCurrency1;
        private System.Windows.Forms.Button btPurHistory;
        private System.Windows.Forms.TextBox AdjPur_atcVendorName;
        private System.Windows.Forms.Label AdjPur_lbTipVendorName;
        private System.Windows.Forms.Panel AdjPur_panelShowVendor;
        private System.Windows.Forms.Label AdjPur_lbShowVendorName;
        private System.Windows.Forms.Label AdjPur_lbShowVendorId;
        private System.Windows.Forms.Label AdjPur_lbShowVendor;
        private System.Windows.Forms.Label AdjPur_lbShowPresaleLot;

        #endregion

        #region Field DTOs

        #endregion

        #region Field SwitchControlEventOn

        /// <summary>
        /// Event switches, all true at start; resetExpireDateEraButton shows the pattern, clearing
        /// the matching flags before it sets radAD or radBE from code and restoring them
        /// afterwards.
        /// </summary>
        bool Switch_cbxHideZeroOnhand_CheckedChanged = true;

        bool SwitchOn_tbxLotNo_TextChanged = true;
        bool SwitchOn_cboUnitId_SelectedIndexChanged = true;
        bool SwitchOn_dgvStockList_SelectionChanged = true;
        bool SwitchOn_mtbExpireDate_Validating = true;
        bool SwitchOn_radAD_CheckedChanged = true;
        bool SwitchOn_radBE_CheckedChanged = true;

        bool SwitchOn_Adj_tbxQty_TextChanged = true;
        bool SwitchOn_Adj_tbxAmount_TextChanged = true;
        bool SwitchOn_Adj_tbxUnitCost_TextChanged = true;
        bool SwitchOn_Adj_tbxQtyBalance_TextChanged = true;
        bool SwitchOn_Adj_tbxAmountBalance_TextChanged = true;
        bool SwitchOn_Adj_tbxUnitCostBalance_TextChanged = true;

        bool SwitchOn_Pur_tbxQty_TextChanged = true;
        bool SwitchOn_Pur_tbxUnitCost_TextChanged = true;
        bool SwitchOn_Pur_tbxAmount_TextChanged = true;
        bool SwitchOn_Pur_tbxVatRate_TextChanged = true;
        bool SwitchOn_Pur_tbxNetAmount_TextChanged = true;

        #endregion

        #region Field Value

        /// <summary>
        /// Fixed by the constructor; Load, get_loc_id, ChangeItemUnits and AdjPur_ownerTypeChange
        /// all branch on it.
        /// </summary>
        TransactionType tType;

        /// <summary>
        /// Previous-value holders for the lot, adjust, purchase, convert and transfer inputs, each
        /// starting as an empty string.
        /// </summary>
        string vPrevLotNo = string.Empty;

        string vPrevAdjQty = string.Empty;
        string vPrevAdjAmount = string.Empty;
        string vPrevAdjUnitCost = string.Empty;
        string vPrevAdjQtyBalance = string.Empty;
        string vPrevAdjAmountBalance = string.Empty;
        string vPrevAdjUnitCostBalance = string.Empty;

        string vPrevPurQty = string.Empty;
        string vPrevPurUnitCost = string.Empty;
        string vPrevPurAmount = string.Empty;
        string vPrevPurVatRate = string.Empty;
        string vPrevPurNetAmount = string.Empty;

        string vPrevCnvSourceQty = string.Empty;

        string vPrevTrnQty = string.Empty;

        /// <summary>
        /// Chooses where the unit is read from: true reads cboUnitId, false reads the unitId field
        /// or tbxUnitDesc. Load sets it true only for Adjust, Purchase and Receive, the types that
        /// show the unit combo.
        /// </summary>
        bool isUnitListMode = false;

        /// <summary>
        /// Unit that get_unit_id returns when isUnitListMode is false.
        /// </summary>
        string unitId = string.Empty;
        decimal ohQty = 0;
        decimal ohAmount = 0;
        decimal ohUnitCost = 0;
        decimal aohQty = 0;
        decimal aohAmount = 0;
        decimal aohUnitCost = 0;
        string expireDateBlankText = "  /  /";
        /// <summary>
        /// Replaced during Load by resetExpireDateEraButton, which derives it from system config.
        /// </summary>
        Era expireDateEra = Era.ChristianEra;

        #endregion

        #region Constructor

        /// <summary>
        /// Only stores the type; all layout that depends on it waits for Load, which dereferences
        /// Parent and ParentForm, so both must be set by the time the control loads.
        /// </summary>
        public CTL_UI_Transaction(TransactionType transactionType)
        {
            InitializeComponent();
            tType = transactionType;
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Order matters here: every autocomplete is built before any finalset call, the shared
        /// defaults are set before the type switch overrides them, and GotoDefaultEnterField runs
        /// last, once visibility is final.
        /// </summary>
        private void CTL_UI_Transaction_Load(object sender, EventArgs e)
        {
            // Example: a grid at X = 12 with width 500 and a control height of 400 puts the status
            // box at (522, 372).
            ctlStatusBox.Location = new System.Drawing.Point(
                dgvStockList.Location.X + dgvStockList.Width + 10, 
                this.Height - 28);
            this.Controls.Add(ctlStatusBox);
            ctlStatusBox.BringToFront();
          
            // ---------------------------------------------------------------
            // Record mode is edit or new
            // 
            ctlRecordMode.TextEdit = "- ล็อตที่มีอยู่ -";
            ctlRecordMode.TextNew = "- ล็อตใหม่ -";
            ctlRecordMode.Dock = DockStyle.Right;
            // Adjust, Purchase and Receive show the existing-lot versus new-lot text; every other
            // type keeps the control but turns DisplayText off.
            switch (tType)
            {
                case TransactionType.Adjust:
                case TransactionType.Purchase:
                case TransactionType.Receive:
                    ctlRecordMode.DisplayText = true;
                    break;

                default:
                    ctlRecordMode.DisplayText = false;
                    break;
            }
            // Docking right here works against the parent's edge, because the control is added to
            // the parent rather than to this control.
            this.Parent.Controls.Add(ctlRecordMode);
            ctlRecordMode.BringToFront();

            // ---------------------------------------------------------------
            // Auto complete search
            // 

            atc_build_item_code();
            atc_build_trade_name();
            atc_build_generic_name();
            atc_build_barcode();

            // Each finalset hands the other wrappers to SetTarget, so running one before all four
            // builds would pass null entries.
            atc_finalset_item_code();
            atc_finalset_trade_name();
            atc_finalset_generic_name();
            atc_finalset_barcode();

            // ---------------------------------------------------------------
            // OnhandList
            // 
            set_dgvStockList();
            // The filter is built from whatever item code atcItemCode holds at load time.
            build_mccFilterLoc(atcItemCode.Text);

            // ---------------------------------------------------------------
            // Expire Date Era
            // 
            resetExpireDateEraButton();

            // ---------------------------------------------------------------
            // Initial detail
            // 
            tbxLotNo.ReadOnly = true;
            tbxMfgLotNo.ReadOnly = true;
            mtbExpireDate.ReadOnly = true;
            pbxClearExpireDate.Visible = false;

            // The unit is shown as read-only text by default; Adjust, Purchase and Receive switch
            // below to the cboUnitId list and set isUnitListMode.
            cboUnitId.Visible = false;
            tbxUnitDesc.Visible = true;
            isUnitListMode = false;

            // Default grid caption; Adjust, Convert, Purchase and Transfer replace it in the
            // switch below.
            lbStockList.Text = "สินค้าคงคลัง";

            AdjPur_panelShowVendor.Visible = false;

            // ---------------------------------------------------------------
            // Transaction group depended
            // 
            switch (tType)
            {
                // Adjust makes the lot editable, uses the unit list, and shows the adjust box, the
                // vendor group and a target-location picker; the owner radio starts on owner 1.
                case TransactionType.Adjust:
                    tbxLotNo.ReadOnly = false;
                    cboUnitId.Visible = true;
                    tbxUnitDesc.Visible = false;
                    isUnitListMode = true;

                    Adj_gbx.Visible = true;
                    AdjPur_gbxDefineVendor.Visible = true;

                    // While Adj_mccTargetLoc is visible, get_loc_id takes its text instead of the
                    // selected lot's location.
                    build_mccTargetLoc(ref Adj_mccTargetLoc, ref Adj_ctl_mccTargetLoc);

                    AdjPur_build_mccVendorId();
                    AdjPur_build_atcVendorName();
                    // Both vendor lookups are built before either finalset call, the same order
                    // the item autocompletes follow.
                    AdjPur_finalset_mccVendorId();
                    AdjPur_finalset_atcVendorName();

                    lbStockList.Text = "เลือกล็อตที่ต้องการปรับยอด";

                    AdjPur_gbxDefineVendor.Text = "เป็นสินค้าของร้าน / รับฝากขาย";
                    AdjPur_radOwner1.Text = "สินค้าของร้าน หรือ...";
                    AdjPur_radOwner1.Checked = true;
                    // Applies the initial owner choice straight away; for Adjust with owner 1
                    // checked this disables and greys the vendor inputs.
                    AdjPur_ownerTypeChange();
                    break;

                case TransactionType.Convert:
                    Cnv_gbx.Visible = true;
                    lbStockList.Text = "เลือกล็อตที่ต้องการแปลงหน่วย";
                    break;

                // Issue and Sale keep the defaults set above unchanged.
                case TransactionType.Issue:
                    break;

                case TransactionType.Purchase:
                    // Purchase has the same lot, unit and vendor setup as Adjust, plus the
                    // purchase-history button and the purchase box.
                    btPurHistory.Visible = true;

                    tbxLotNo.ReadOnly = false;
                    cboUnitId.Visible = true;
                    tbxUnitDesc.Visible = false;
                    isUnitListMode = true;

                    Pur_gbx.Visible = true;
                    AdjPur_gbxDefineVendor.Visible = true;

                    build_mccTargetLoc(ref Pur_mccTargetLoc, ref Pur_ctl_mccTargetLoc);

                    AdjPur_build_mccVendorId();
                    AdjPur_build_atcVendorName();
                    AdjPur_finalset_mccVendorId();
                    AdjPur_finalset_atcVendorName();

                    lbStockList.Text = "เลือกล็อตที่ต้องการรับเพิ่ม";

                    AdjPur_gbxDefineVendor.Text = "ระบุผู้จำหน่าย / ผู้ฝากขาย";
                    AdjPur_radOwner1.Text = "ซื้อ หรือ...";
                    AdjPur_radOwner1.Checked = true;
                    // For Purchase with owner 1 checked, AdjPur_ownerTypeChange changes nothing,
                    // so the vendor inputs keep their designer state.
                    AdjPur_ownerTypeChange();
                    break;

                // Receive gets the editable lot and the unit list, but no extra group box.
                case TransactionType.Receive:
                    tbxLotNo.ReadOnly = false;
                    cboUnitId.Visible = true;
                    tbxUnitDesc.Visible = false;
                    isUnitListMode = true;
                    break;

                case TransactionType.Sale:
                    break;

                // Transfer takes its source location from the selected grid row and its target
                // from Trn_mccTargetLoc's text.
                case TransactionType.Transfer:
                    lbStockList.Text = "เลือกสินค้าคงคลังต้นทาง";

                    Trn_gbx.Visible = true;
                    build_mccTargetLoc(ref Trn_mccTargetLoc, ref Trn_ctl_mccTargetLoc);
                    break;
            }

            // Runs after every visibility change above, so the focus target can depend on which
            // boxes are shown.
            GotoDefaultEnterField();
        }

        /// <summary>
        /// Owner 1 disables and greys the vendor id, the vendor name and both lookups only when
        /// tType is Adjust; owner 2 enables them for any type. With neither radio checked, nothing
        /// changes.
        /// </summary>
        private void AdjPur_ownerTypeChange()
        {
            if (AdjPur_radOwner1.Checked)
            {
                if (tType == TransactionType.Adjust)
                {
                    AdjPur_mccVendorId.Enabled = false;
                    AdjPur_mccVendorId.BackColor = SystemColors.Control;
                    AdjPur_mcc_listVendorId.Enabled = false;
                    AdjPur_atcVendorName.Enabled = false;
                    AdjPur_atcVendorName.BackColor = SystemColors.Control;
                    AdjPur_atc_listVendorName.Enabled = false;
                }
            }
            else
            {
                if (AdjPur_radOwner2.Checked)
                {
                    AdjPur_mccVendorId.Enabled = true;
                    AdjPur_mccVendorId.BackColor = SystemColors.Window;
                    AdjPur_mcc_listVendorId.Enabled = true;
                    AdjPur_atcVendorName.Enabled = true;
                    AdjPur_atcVendorName.BackColor = SystemColors.Window;
                    AdjPur_atc_listVendorName.Enabled = true;
                }
            }
        }

        // ---------------------------------------------------------------
        // Public Method
        // 
        public void TimerOn()
        {
            // Starts the transaction date and time timer; TimerOff stops it again.
            timerTransactionDateTime.Enabled = true;
        }

        public void TimerOff()
        {
            timerTransactionDateTime.Enabled = false;
        }

        /// <summary>
        /// Reloads the grid only when itemCode equals the item on screen, using case-sensitive
        /// ordinal ==; for example, "a01" does not match "A01".
        /// </summary>
        public void AutoReloadList(string itemCode)
        {
            if (get_item_code() == itemCode)
            {
                reload_dgvStockList();
            }
        }

        /// <summary>
        /// Only Adjust and Convert respond, and only for the item on screen; every other type
        /// leaves its controls unchanged.
        /// </summary>
        public void ChangeItemUnits(string itemCode)
        {
            if (itemCode == get_item_code())
            {
                switch (tType)
                {
                    case TransactionType.Adjust:
                        rebuild_cboUnit(ref cboUnitId, get_item_code()); 
                        break;

                    case TransactionType.Convert:
                        // The current unit from get_unit_id is passed as the third argument when
                        // the convert target list is rebuilt.
                        rebuild_cboUnit(ref Cnv_cboTargetUnitId, get_item_code(), get_unit_id());
                        break;
                }
            }
        }

        // ---------------------------------------------------------------
        // Set Controls
        // 

        /// <summary>
        /// กำหนดเริ่มต้น ให้ Button ThaiCalendar / ChristianCalendar
        /// </summary>
        private void resetExpireDateEraButton()
        {
            // Clearing both flags first keeps the Checked assignments below from running as
            // ordinary radio changes.
            SwitchOn_radAD_CheckedChanged = false;
            SwitchOn_radBE_CheckedChanged = false;

            DTO_Sys_Config DTO = new DTO_Sys_Config();
            // A new connection is opened for this one read and closed right after it.
            DTO.Connection = NewDbConnection();
            DTO.dbOpen();
            string sysConfigValue = DTO.GetSystemConfigString(DTO_Sys_Config.sysConfigId_expireDateEra);
            DTO.dbClose();

            // Only the exact string "BE" selects the Buddhist Era; any other value selects the
            // Christian Era.
            if (sysConfigValue == "BE")
            {
                radBE.Checked = true;
                expireDateEra = Era.BuddhistEra;
            }
            else
            {
                radAD.Checked = true;
                expireDateEra = Era.ChristianEra;
            }

            SwitchOn_radAD_CheckedChanged = true;
            SwitchOn_radBE_CheckedChanged = true;
        }

        /// <summary>
        /// Asks DTO_Shop whether the shop is VAT-registered, using a connection that is opened and
        /// closed inside this call; result starts as false.
        /// </summary>
        private bool isVatRegistrant()
        {
            bool result = false;

            DTO_Shop DTO = new DTO_Shop();
            DTO.Connection = NewDbConnection();
            DTO.dbOpen();
            result = DTO.IsVatRegistrant();
            DTO.dbClose();

            return result;
        }

        #endregion

        #region Functions - Get displayed data
        /// <summary>
        /// Returns the named cell of the first selected row as a string. It returns an empty string
        /// when the grid has no rows, nothing is selected or the cell value is null; a DBNull cell
        /// also gives an empty string through ToString.
        /// </summary>
        private string get_selected_lot_info(string columnName)
        {
            string result = string.Empty;

            if (dgvStockList.Rows.Count > 0)
            {
                if (dgvStockList.SelectedRows.Count > 0)
                {
                    if (dgvStockList.SelectedRows[0].Cells[columnName].Value != null)
                    {
                        result = dgvStockList.SelectedRows[0].Cells[columnName].Value.ToString();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns -1 when no row is selected or the loId cell is empty; the local variable day
        /// holds the loId text.
        /// </summary>
        private int get_selected_lo_id()
        {
            int result = -1;

            string day = get_selected_lot_info("loId");
            if (day != string.Empty) result = UTIL_Data.ToInt32(day);

            return result;
        }

        private string get_selected_lot_no()
        {
            return get_selected_lot_info("lotNo");
        }

        private string get_selected_loc_id()
        {
            return get_selected_lot_info("locId");
        }

        private string get_selected_owner_id()
        {
            return get_selected_lot_info("ownerId");
        }

        private string get_item_code()
        {
            return atcItemCode.Text;
        }

        private string get_filterLocId()
        {
            return ctl_mccFilterLoc.SelectedValue;
        }
        
        private string get_lot_no()
        {
            return tbxLotNo.Text;
        }

        /// <summary>
        /// Adjust and Purchase take the typed target location while their box is visible and
        /// otherwise fall back to the selected row's locId; every other type uses the selected
        /// row's locId.
        /// </summary>
        private string get_loc_id()
        {
            string result = string.Empty;

            switch (tType)
            {
                case TransactionType.Adjust:
                    // Visible also reads false while any parent is hidden, and in that case the
                    // selected lot's location is used instead.
                    result = Adj_mccTargetLoc.Visible ? Adj_mccTargetLoc.Text : get_selected_loc_id();
                    break;
                case TransactionType.Purchase:
                    result = Pur_mccTargetLoc.Visible ? Pur_mccTargetLoc.Text : get_selected_loc_id();
                    break;
                default:
                    result = get_selected_loc_id();
                    break;
            }

            return result;
        }

        /// <summary>
        /// List mode returns the combo's SelectedValue, or an empty string when nothing is
        /// selected; otherwise it returns the unitId field.
        /// </summary>
        private string get_unit_id()
        {
            if (isUnitListMode)
            {
                if (cboUnitId.SelectedValue != null)
                    return cboUnitId.SelectedValue.ToString();
                else
                    return string.Empty;                   
            }
            else
            {
                return unitId;
            }
        }

        /// <summary>
        /// List mode reads cboUnitId.SelectedValue, or an empty string when nothing is selected;
        /// text mode returns tbxUnitDesc.Text.
        /// </summary>
        private string get_unit_desc()
        {
            if (isUnitListMode)
            {
                if (cboUnitId.SelectedValue != null)
                    return cboUnitId.SelectedValue.ToString();
                else
                    return string.Empty;
            }
            else
            {
                return tbxUnitDesc.Text;
            }
        }

        /// <summary>
        /// Parsed through UTIL_Data.ToDecimal, then rounded with Math.Round's default to-even rule;
        /// if QtyDecimal were 2, 1.005 would become 1.00 and 1.015 would become 1.02.
        /// </summary>
        private decimal get_adj_qty()
        {
            return Math.Round(UTIL_Data.ToDecimal(Adj_tbxQty.Text), APP_Config.QtyDecimal);
        }

        private decimal get_adj_qtyBalance()
        {
            return Math.Round(UTIL_Data.ToDecimal(Adj_tbxQtyBalance.Text), APP_Config.QtyDecimal);
        }

        private decimal get_adj_amount()
        {
            return Math.Round(UTIL_Data.ToDecimal(Adj_tbxAmount.Text), APP_Config.CurrencyDecimal);
        }

        private decimal get_adj_amountBalance()
        {
            return Math.Round(UTIL_Data.ToDecimal(Adj_tbxAmountBalance.Text), APP_Config.CurrencyDecimal);
        }

        private decimal get_adj_unitCost()
        {
            return Math.Round(UTIL_Data.ToDecimal(Adj_tbxUnitCost.Text), APP_Config.CurrencyDecimal);
        }
        private decimal get_adj_unitCostBalance()
        {
            return Math.Round(UTIL_Data.ToDecimal(Adj_tbxUnitCostBalance.Text), APP_Config.CurrencyDecimal);
        }

        private string get_adj_targetLocId()
        {
            return Adj_mccTargetLoc.Text;
        }

        private string get_pur_targetLocId()
        {
            return Pur_mccTargetLoc.Text;
        }

        private decimal get_pur_qty()
        {
            return Math.Round(UTIL_Data.ToDecimal(Pur_tbxQty.Text), APP_Config.QtyDecimal);
        }

        private decimal get_pur_unitCost()
        {
            return Math.Round(UTIL_Data.ToDecimal(Pur_tbxUnitCost.Text), APP_Config.CurrencyDecimal);
        }

        private decimal get_pur_amount()
        {
            return Math.Round(UTIL_Data.ToDecimal(Pur_tbxAmount.Text), APP_Config.CurrencyDecimal);
        }

        /// <summary>
        /// The VAT rate rounds to CurrencyDecimalShow, while the amounts around it use
        /// CurrencyDecimal.
        /// </summary>
        private decimal get_pur_vat_rate()
        {
            return Math.Round(UTIL_Data.ToDecimal(Pur_tbxVatRate.Text), APP_Config.CurrencyDecimalShow);
        }

        private decimal get_pur_vat_amount()
        {
            return Math.Round(UTIL_Data.ToDecimal(Pur_tbxVatAmount.Text), APP_Config.CurrencyDecimal);
        }

        private decimal get_pur_net_amount()
        {
            return Math.Round(UTIL_Data.ToDecimal(Pur_tbxNetAmount.Text), APP_Config.CurrencyDecimal);
        }
        
        /// <summary>
        /// P = ซื้อสินค้าเข้า, C = รับสินค้าฝากขาย
        /// </summary>
        private string get_pur_order_type()
        {
            // Any state where owner 1 is not checked, including neither radio checked, yields "C".
            return AdjPur_radOwner1.Checked ? "P" : "C";
        }

        /// <summary>
        /// Returns an empty string when the vendor group is not visible; otherwise owner 1 maps to
        /// APP_Config.ShopOwnerCode and owner 2 to the typed vendor id.
        /// </summary>
        private string get_adj_pur_owner_id()
        {
            string result = string.Empty;
            if (AdjPur_gbxDefineVendor.Visible)
            {
                if (AdjPur_radOwner1.Checked)
                {
                    result = APP_Config.ShopOwnerCode;
                }
                else
                {
                    result = AdjPur_mccVendorId.Text;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the typed vendor id whenever the vendor group is visible, whichever owner radio
        /// is checked.
        /// </summary>
        private string get_pur_vendor_id()
        {            
            string result = string.Empty;
            if (AdjPur_gbxDefineVendor.Visible)
            {
                result = AdjPur_mccVendorId.Text;
            }

            return result;
        }

        /// <summary>
        /// Unlike the adjust and purchase getters, the convert and transfer quantities are returned
        /// without rounding.
        /// </summary>
        private decimal get_cnv_sourceQty()
        {
            return UTIL_Data.ToDecimal(Cnv_tbxSourceQty.Text);
        }

        /// <summary>
        /// Convert and Transfer both fall into get_loc_id's default branch, which gives the
        /// selected row's locId.
        /// </summary>
        private string get_cnv_sourceLocId()
        {
            return get_loc_id();
        }

        private string get_cnv_sourceUnitId()
        {
            return get_unit_id();
        }

        /// <summary>
        /// Returns an empty string when no target unit is selected.
        /// </summary>
        private string get_cnv_targetUnitId()
        {
            if (Cnv_cboTargetUnitId.SelectedValue != null)
                return Cnv_cboTargetUnitId.SelectedValue.ToString();
            else 
                return string.Empty;
        }

        private string get_trn_sourceLocId()
        {
            return get_loc_id();
        }

        private string get_trn_targetLocId()
        {
            return Trn_mccTargetLoc.Text;
        }

        private decimal get_trn_qty()
        {
            return UTIL_Data.ToDecimal(Trn_tbxQty.Text);
        }

        #endregion

        #region Other methods

        #region autocomplete itemcode

        private void atc_build_item_code()
        {
            #region build autocomplete setting

            #region Column's size

            // Three fill weights, one per query column: index 0 keeps the float default of 0,
            // index 1 gets 35 and index 2 gets 100 - 35 = 65.
            float[] acmpColumnWidth;
            acmpColumnWidth = new float[3];
            acmpColumnWidth[1] = 35;
            acmpColumnWidth[2] = 100 - acmpColumnWidth[1];

            #endregion

            #region Join to other table

            // Joins the two tables on generic_name_id with one left join; the three fields, in
            // this order, become columns 0, 1 and 2, which the index settings and headers below
            // refer to.
            string[] acmpTableId = { "inv_item", "inv_gen_name" };
            string[] acmpTableKeyField = { "generic_name_id", "generic_name_id" };
            JoinType[] acmpJoinType = { JoinType.Left };
            string[] acmpFieldToQuery = { "b.generic_name", "a.item_code", "a.trade_name" };

            #endregion

            #region Where condition

            // Suppressed items are left out of the suggestions.
            string acmpLocalWhere = "(NOT a.is_suppress)";

            #endregion

            #region Order by condition

            string[] acmpOrderByTrim = { "UPPER(a.item_code)" };
            string[] acmpOrderBy = { "a.item_code" };

            #endregion

            #endregion

            // The text box is passed by ref, so the wrapper is bound to the designer's
            // atcItemCode.
            ctl_atcItemCode = new CTL_AutoComplete(ref atcItemCode, acmpTableId, acmpTableKeyField, acmpJoinType,
                                    acmpFieldToQuery, acmpLocalWhere, acmpOrderByTrim, acmpOrderBy);

            ctl_atcItemCode.ColumnsFillWeight = acmpColumnWidth;
            ctl_atcItemCode.AutoCompleteSelected += new AutoCompleteSelectedHandler(ctl_atcItemCode_AutoCompleteSelected);
            // Column 1, the item code, is both what the box shows and the selected value.
            ctl_atcItemCode.DisplayedColumnIndex = 1;
            ctl_atcItemCode.SelectedValueColumnIndex = 1;
            ctl_atcItemCode.ManageDelay = true;
            ctl_atcItemCode.Size = new System.Drawing.Size(440, 180);
            ctl_atcItemCode.ColumnHeaders = new string[] { "", "รหัสสินค้า", "ชื่อทางการค้า" };
            ctl_atcItemCode.FocusTextBoxAfterSelection = false;
        }

        /// <summary>
        /// หลัง Instantiate ให้เชื่อม TextBox ของ trade_name และ generic_name กับ search_item_code
        /// </summary>
        private void atc_finalset_item_code()
        {
            // The arrays run in parallel: after a pick, atcTradeName is paired with column 2 and
            // atcGenericName with column 0 of the chosen row.
            TextBox[] otherTextBox = { atcTradeName, atcGenericName };
            int[] selectedValueColumnIndexArray = { 2, 0 };

            CTL_AutoComplete[] allAtc = { ctl_atcTradeName, ctl_atcGenericName };

            ctl_atcItemCode.SetTarget(otherTextBox, selectedValueColumnIndexArray, allAtc);
            // Adding the popup to the parent form requires ParentForm to be set when Load runs.
            this.ParentForm.Controls.Add(ctl_atcItemCode);
        }

        /// <summary>
        /// Item-code and trade-name picks share this same sequence: select_item, then fill_barcode.
        /// </summary>
        void ctl_atcItemCode_AutoCompleteSelected()
        {
            select_item();
            fill_barcode();
        }

        #endregion

        #region autocomplete tradename

        /// <summary>
        /// Same query as the item-code search, but ordered by trade name; it shows column 2, leaves
        /// SelectedValueColumnIndex unset and turns SearchFromFirstChar off.
        /// </summary>
        private void atc_build_trade_name()
        {
            #region build autocomplete setting

            #region Column's size

            float[] acmpColumnWidth;
            acmpColumnWidth = new float[3];
            acmpColumnWidth[1] = 35;
            acmpColumnWidth[2] = 100 - acmpColumnWidth[1];

            #endregion

            #region Join to other table

            string[] acmpTableId = { "inv_item", "inv_gen_name" };
            string[] acmpTableKeyField = { "generic_name_id", "generic_name_id" };
            JoinType[] acmpJoinType = { JoinType.Left };
            string[] acmpFieldToQuery = { "b.generic_name", "a.item_code", "a.trade_name" };

            #endregion

            #region Where condition

            string acmpLocalWhere = "(NOT a.is_suppress)";

            #endregion

            #region Order by condition

            string[] acmpOrderByTrim = { "UPPER(a.trade_name)" };
            string[] acmpOrderBy = { "a.trade_name" };

            #endregion

            #endregion

            ctl_atcTradeName = new CTL_AutoComplete(ref atcTradeName, acmpTableId, acmpTableKeyField, acmpJoinType,
                                    acmpFieldToQuery, acmpLocalWhere, acmpOrderByTrim, acmpOrderBy);
            ctl_atcTradeName.ColumnsFillWeight = acmpColumnWidth;

            ctl_atcTradeName.AutoCompleteSelected += new AutoCompleteSelectedHandler(ctl_atcTradeName_AutoCompleteSelected);
            ctl_atcTradeName.DisplayedColumnIndex = 2;
            ctl_atcTradeName.ManageDelay = true;
            ctl_atcTradeName.Size = new System.Drawing.Size(440, 180);
            ctl_atcTradeName.ColumnHeaders = new string[] { "", "รหัสสินค้า", "ชื่อทางการค้า" };
            ctl_atcTradeName.SearchFromFirstChar = false;
            ctl_atcTradeName.FocusTextBoxAfterSelection = false;
        }

        /// <summary>
        /// หลัง Instantiate ให้เชื่อม TextBox ของ item_code และ generic_name กับ search_trade_name
        /// </summary>
        private void atc_finalset_trade_name()
        {
            // Here atcItemCode is paired with column 1 and atcGenericName with column 0 of the
            // picked row.
            TextBox[] otherTextBox = { atcItemCode, atcGenericName };
            int[] selectedValueColumnIndexArray = { 1, 0 };

            CTL_AutoComplete[] allAtc = { ctl_atcItemCode, ctl_atcGenericName };

            ctl_atcTradeName.SetTarget(otherTextBox, selectedValueColumnIndexArray, allAtc);
            this.ParentForm.Controls.Add(ctl_atcTradeName);
        }

        /// <summary>
        /// Runs the same two steps as an item-code pick, so both entry points leave the form in the
        /// same state.
        /// </summary>
        void ctl_atcTradeName_AutoCompleteSelected()
        {
            select_item();
            fill_barcode();
        }

        #endregion

        #endregion
    }
}
