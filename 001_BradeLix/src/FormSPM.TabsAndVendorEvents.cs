/*
 * Runs the tab control, the guide timers and the vendor tab of a purchasing screen, and declares
 * the per-tab state fields that the other parts of this partial class read and write.
 * UserInterfaceStarter reads the shop's province, builds each tab's startup view, applies page
 * rights, then selects the order tab. Most database calls follow one pattern: create a DTO, give
 * it a fresh connection from NewDbConnection, open it, make one call, close it. On the vendor tab,
 * choosing a list row writes its id into the id box, and that box's TextChanged handler validates
 * the id, looks the vendor up and switches between new and edit modes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
        #region Constructor
        /// <summary>
        /// Designer controls are created first; the menu id is set after them.
        /// </summary>
        public FormSPM()
        {
            InitializeComponent();
            _MENU_ID = MenuItems.SPM;
        }
        #endregion


        #region Form Handling
        private void FormSPM_Load(object sender, EventArgs e)
        {
            // Rows of the vendor list are formatted from their "isSuppress" column. The same call
            // runs again on entering the vendor tab and after a column header click, so the format
            // is reapplied whenever the rows may have been redrawn or reordered.
            UTIL_DataGridViewHelper vndHelp = new UTIL_DataGridViewHelper();
            vndHelp.SetFormatRows(ref this.VND_dgvVendorList, "isSuppress");
        }
        private void FormSPM_Shown(object sender, EventArgs e)
        {
            // Reads the shop's VAT-registrant flag from the database once the form is visible.
            ResetVatRegisteredLabel();
        }
        #endregion


        #region All Workspace
        private NpgsqlConnection RCP_dbConnection = null;
        #endregion


        #region Tab itemreceipt (RCP)
        /// <summary>
        /// Era used for expire dates on the receipt tab. It starts as the Christian era.
        /// </summary>
        private Era RCP_expireDateEra = Era.ChristianEra;
        private Font RCP_dgvCellFont = null;

        /// <summary>
        /// new Color() is the default struct value, equal to Color.Empty, until another color is
        /// stored.
        /// </summary>
        private Color RCP_dgvPoDetail_ColumnHeadersBackColor = new Color();
        private Color RCP_dgvRcDetail_ColumnHeadersBackColor = new Color();

        /// <summary>
        /// Colors for receive-grid cells that can be edited; the pair below is for cells that
        /// cannot.
        /// </summary>
        private Color RCP_dgvPurReceive_enabled_foreColor = Color.Black;
        private Color RCP_dgvPurReceive_enabled_backColor = Color.White;

        private Color RCP_dgvPurReceive_disabled_foreColor = Color.DimGray;
        private Color RCP_dgvPurReceive_disabled_backColor = Color.WhiteSmoke;

        /// <summary>
        /// Record mode of the receipt. While it is new, clicks on the receipt page and on two split
        /// panels show the create-receipt warning.
        /// </summary>
        private CTL_RecordMode RCP_rcmReceipt = new CTL_RecordMode();

        #region SwitchOn flag variables
        /// <summary>
        /// Each flag starts true. A handler that checks its flag, as VND_tbxVendorId_TextChanged
        /// does with the vendor flag, does nothing while the flag is false.
        /// </summary>
        private bool RCP_SwitchOn_radPurchaseOrder_CheckedChanged = true;
        private bool RCP_SwitchOn_radConsignOrder_CheckedChanged = true;
        private bool RCP_SwitchOn_dtpReceiptDate_ValueChanged = true;
        private bool RCP_SwitchOn_dtpPayDueDate_ValueChanged = true;
        private bool RCP_SwitchOn_cbxShow1_CheckedChanged = true;
        private bool RCP_SwitchOn_cbxShow2_CheckedChanged = true;
        private bool RCP_SwitchOn_cbxShow3_CheckedChanged = true;
        private bool RCP_SwitchOn_cbxShow4_CheckedChanged = true;
        private bool RCP_SwitchOn_dgv_poList_SelectionChanged = true;
        private bool RCP_SwitchOn_tbxBillDiscountRate_TextChanged = true;
        private bool RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = true;
        private bool RCP_SwitchOn_radAD_CheckedChanged = true;
        private bool RCP_SwitchOn_radBE_CheckedChanged = true;
        private bool RCP_SwitchOn_radDefaultLoc_CheckedChanged = true;
        private bool RCP_SwitchOn_radItemLoc_CheckedChanged = true;
        private bool RCP_SwitchOn_dgvPODetail_CellValidating = true;
        private bool RCP_SwitchOn_dgvPODetail_CellValidated = true;
        private bool RCP_SwitchOn_dgvPurReceive_CellValidating = true;
        private bool RCP_SwitchOn_dgvPurReceive_CellValidated = true;
        #endregion

        #region Current value variables
        /// <summary>
        /// Text of the bill discount boxes kept between edits. Each starts empty.
        /// </summary>
        private string RCP_prevBillDiscountRate = string.Empty;
        private string RCP_prevBillDiscountAmount = string.Empty;
        private string RCP_old_tbxBillDiscountRate = string.Empty;
        private string RCP_old_tbxBillDiscountAmount = string.Empty;
        /// <summary>
        /// Starts at -1, an index that no grid row has.
        /// </summary>
        private int RCP_current_dgvPODetail_rowIndex = -1;
        #endregion


        #region dgvPODetail
        /// <summary>
        /// Values of a PO detail row held as text, all starting empty.
        /// </summary>
        private string RCP_m_actualQty = string.Empty;
        private string RCP_m_actualUnitId = string.Empty;
        private string RCP_m_actualPremiumQty = string.Empty;
        private string RCP_m_actualPremiumUnitId = string.Empty;
        private string RCP_m_actualAmount = string.Empty;
        private string RCP_m_actualDiscountRate = string.Empty;
        private string RCP_m_actualDiscountAmount = string.Empty;
        private string RCP_m_actualBillDiscountAmount = string.Empty;
        private string RCP_m_actualVatRate = string.Empty;
        private string RCP_m_actualNetAmountIncVat = string.Empty;

        private string RCP_m_mfgLotNo = string.Empty;
        private string RCP_m_expireDate = string.Empty;

        /// <summary>
        /// Filter mode stored as a plain int and starting at 0.
        /// </summary>
        private int RCP_RcFilterMode = 0;
        #endregion


        #region dgvPurReceive
        private string RCP_m_purReceive_mfgLotNo = string.Empty;
        private string RCP_m_purReceive_expireDate = string.Empty;
        #endregion Tab itemreceipt (RCP)

        /// <summary>
        /// An empty array rather than null, so a loop over it runs zero times before it is filled.
        /// </summary>
        private PresaleInfo[] RCP_presaleInfos = new PresaleInfo[0];
        private bool RCP_tmp_receive_alert_accept = true;
        /// <summary>
        /// Bill discount mode stays NotSet until a mode is chosen.
        /// </summary>
        private DiscountMode RCP_billDiscountMode = DiscountMode.NotSet;


        #region Startup value variables
        /// <summary>
        /// Filled by UserInterfaceStarter from the first row of the shop table. It keeps its
        /// previous value if that query returns no row.
        /// </summary>
        string shopProvinceId = "";
        /// <summary>
        /// Set only by read_isVatRegistrant. It is false until that method runs.
        /// </summary>
        bool isVatRegistrant = false;
        #endregion
        #endregion


        #region Tab Vendor (VND)
        private CTL_StatusBox VND_ctlStatusBox = new CTL_StatusBox();
        private CTL_RecordMode VND_ctlRecordMode = new CTL_RecordMode();

        #region SwitchOn flag variables
        /// <summary>
        /// Gates both the vendor list's SelectionChanged handler and the vendor id box's
        /// TextChanged handler.
        /// </summary>
        private bool VND_SwitchOn_dgvVendorList_SelectionChanged = true;
        #endregion

        /// <summary>
        /// Province values for the vendor province combo box, empty until filled.
        /// </summary>
        private string[] VND_cboProvinceValues = new string[0];
        #endregion Tab Vendor (VND)



        #region Tab ItemReject (RJC)
        private CTL_RecordMode RJC_rcmReject = new CTL_RecordMode();
        /// <summary>
        /// The two reject-tab grid fonts are separate Font objects with the same face and size.
        /// </summary>
        private Font RJC_dgvStockListFont = new System.Drawing.Font("Tahoma", 9F);
        private Font RJC_dgvRejectListFont = new System.Drawing.Font("Tahoma", 9F);

        #region SwitchOn flag variables
        /// <summary>
        /// Each reject-tab flag starts true, so its handler runs.
        /// </summary>
        private bool RJC_SwitchOn_dtpRejectDate_ValueChanged = true;
        private bool RJC_SwitchOn_cboFilterItemType_SelectedIndexChanged = true;
        private bool RJC_SwitchOn_cboFilterMedType_SelectedIndexChanged = true;
        private bool RJC_SwitchOn_tbxQty_TextChanged = true;
        private bool RJC_SwitchOn_tbxCreditNoteAmount_TextChanged = true;
        #endregion

        #region Current value variables
        /// <summary>
        /// Previous text of the reject quantity and credit note boxes, starting empty.
        /// </summary>
        private string RJC_prevQtyText = string.Empty;
        private string RJC_prevCreditNoteAmountText = string.Empty;
        private int RJC_RJFilterMode1 = 0;
        #endregion

        /// <summary>
        /// Filter values for the reject tab's item type and med type combo boxes, empty until
        /// filled.
        /// </summary>
        private string[] RJC_cboFilterItemTypeValues = new string[0];
        private string[] RJC_cboFilterMedTypeValues = new string[0];

        #endregion Tab ItemReject (RJC)


        #region Component Designer generated code
        #region Constructor
        /// <summary>用来保存组件设计器中直接引用的自定义对象和组件。</summary>
        private System.ComponentModel.IContainer components = null;
        #endregion Constructor
        #endregion Component Designer generated code




        #region Temporary
        /// <summary>
        /// Transaction control created once with the Purchase transaction type.
        /// </summary>
        private CTL_UI_Transaction ctl_transactionPUR = new CTL_UI_Transaction(TransactionType.Purchase);
        #endregion Temporary







        #region Guiding
        /// <summary>Starting up guiding to purchase order module
        /// </summary>
        public void StartGuideToPurOrder()
        {
            // The guide does not run here. Enabling the timer defers it to the next tick, which is
            // raised on the UI thread after pending messages are handled.
            this.timerGuideToPurOrder.Enabled = true;
        }

        /// <summary>Starting up guiding to receive order module, at initialization step
        /// </summary>
        public void StartGuideToInitOrderReceipt()
        {
            this.timerGuideToInitOrderReceipt.Enabled = true;
        }

        private void timerGuideToInitOrderReceipt_Tick(object sender, EventArgs e)
        {
            // The timer is disabled before the guide runs, so each enable gives exactly one run of
            // the guide.
            this.timerGuideToInitOrderReceipt.Enabled = false;
            GuideToInitOrderReceipt();
        }
        private void timerGuideToPurOrder_Tick(object sender, EventArgs e)
        {
            // Same one-shot pattern as the receipt guide timer above.
            this.timerGuideToPurOrder.Enabled = false;
            GuideToInitPurOrder();
        }
        #endregion


        #region Form events
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The receive-time timer is stopped on every tab change and is restarted only when the
            // receipt tab is chosen.
            this.RCP_timerReceiveTime.Enabled = false;
            // SelectedTab is null when the control has no pages. The ?. operator then yields null,
            // which matches no case, so nothing else runs.
            switch (this.tabControl1.SelectedTab?.Name)
            {
                case "tabPageORD":
                    this.timerGuideToPurOrder.Enabled = true;
                    break;
                case "tabPageRCP":
                    // The receipt page is refreshed before its guide timer and receive-time timer
                    // are started.
                    RCP_review_page();
                    this.timerGuideToInitOrderReceipt.Enabled = true;
                    this.RCP_timerReceiveTime.Enabled = true;
                    break;
            }
        }

        private void tabPageRCP_Click(object sender, EventArgs e)
        {
            // While a new receipt is being created, a click on the page shows the warning instead
            // of letting the click pass silently.
            if (RCP_rcmReceipt.IsModeNew())
            {
                RCP_show_warn_msg_createReceipt();
            }
        }
        private void tabPageVND_Enter(object sender, EventArgs e)
        {
            // Reformats the vendor rows each time the vendor tab is entered.
            UTIL_DataGridViewHelper vndHelp = new UTIL_DataGridViewHelper();
            vndHelp.SetFormatRows(ref this.VND_dgvVendorList, "isSuppress");
        }
        private void tabPageORD_Enter(object sender, EventArgs e)
        {

        }
        private void tabPageRCP_Enter(object sender, EventArgs e)
        {

        }
        private void tabPagePAY_Enter(object sender, EventArgs e)
        {

        }
        private void tabPageRJC_Enter(object sender, EventArgs e)
        {

        }
        private void splitContainer3_Panel1_Click(object sender, EventArgs e)
        {
            // Same check as the receipt page click, for the first panel of splitContainer3.
            if (RCP_rcmReceipt.IsModeNew())
            {
                RCP_show_warn_msg_createReceipt();
            }
        }
        private void splitContainer2_Panel1_Click(object sender, EventArgs e)
        {
            // Same check again, for the first panel of splitContainer2.
            if (RCP_rcmReceipt.IsModeNew())
            {
                RCP_show_warn_msg_createReceipt();
            }
        }
        private decimal getShopVatRate()
        {
            // Reads the shop VAT rate over a new connection that is closed before the value is
            // returned.
            decimal resutl = 0;
            DTO_Shop dto = new DTO_Shop();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            resutl = dto.GetVatRate();
            dto.dbClose();
            return resutl;
        }
        #endregion


        #region Public Methods
        /// <summary>
        /// For each page that pageItem selects, the page is hidden first and re-added only if
        /// IsPageAuthorized accepts its code, so a page whose right was withdrawn disappears and
        /// one that was granted reappears. SPM_ItemReceive selects two pages, IRC and RCP. For
        /// example, ResetPagesAuthority(PageItems.SPM_Payment) only checks "SPM-PAY" and touches
        /// only tabPagePAY, while All_Pages runs all six blocks in the order shown.
        /// </summary>
        public void ResetPagesAuthority(PageItems pageItem)
        {
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.SPM_Vendor)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageVND);
                if (IsPageAuthorized("SPM-VND")) UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageVND);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.SPM_ItemReceive)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageIRC);
                if (IsPageAuthorized("SPM-IRC")) UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageIRC);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.SPM_PurchaseOrder)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageORD);
                if (IsPageAuthorized("SPM-ORD")) UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageORD);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.SPM_ItemReceive)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageRCP);
                if (IsPageAuthorized("SPM-RCP")) UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageRCP);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.SPM_Payment)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPagePAY);
                if (IsPageAuthorized("SPM-PAY")) UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPagePAY);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.SPM_Reject)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageRJC);
                if (IsPageAuthorized("SPM-RJC")) UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageRJC);
            }
        }
        /// <summary>
        /// Overload that rechecks every page.
        /// </summary>
        public void ResetPagesAuthority()
        {
            ResetPagesAuthority(PageItems.All_Pages);
        }
        public void UserInterfaceStarter()
        {
            DTO_Shop dto = new DTO_Shop();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            // Only province_id is read. Just the first returned row is used.
            string[] desiredFields = new string[] { "province_id" };
            DataTable dt = dto.GetDataTable(desiredFields, "");
            if (dt.Rows.Count > 0)
            {
                shopProvinceId = dt.Rows[0]["province_id"].ToString();
            }
            // The shop connection is closed before any tab view is built.
            dto.dbClose();

            // Tab views are built in a fixed order: vendor, IRC, order, receipt, reject, then
            // payment.
            VND_startup_view();
            IRC_startup_view();
            ORD_startup_view();
            RCP_startup_view();
            RJC_startup_view();
            PAY_startup_view();
            // Tab rights are applied after every view is built, and only then is the order tab
            // selected, if the user has it (else, as under .NET, the first page stays selected).
            ResetPagesAuthority();
            SelectTabOrder();
        }
        public string GetSelectedTabName()
        {
            // Returns null when no tab is selected.
            return this.tabControl1.SelectedTab?.Name;
        }
        public void SelectTabOrder()
        {
            // The order page may have been removed by ResetPagesAuthority, so it is selected only
            // if it is still in the tab control.
            if (this.tabControl1.TabPages.Contains(this.tabPageORD))
            {
                this.tabControl1.SelectedTab = this.tabPageORD;
            }
        }
        public void SelectTabVendor()
        {
            // Same guard as SelectTabOrder, for the vendor page.
            if (this.tabControl1.TabPages.Contains(this.tabPageVND))
            {
                this.tabControl1.SelectedTab = this.tabPageVND;
            }
        }
        #endregion


        #region Special Methods
        private void read_isVatRegistrant()
        {
            // Stores the shop's VAT-registrant flag in the isVatRegistrant field.
            DTO_Shop dto = new DTO_Shop();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            isVatRegistrant = dto.IsVatRegistrant();
            dto.dbClose();
        }
        public void ResetVatRegistrant()
        {
            // The flag is refreshed first, so the order items grid is reset and reloaded under the
            // new value.
            read_isVatRegistrant();
            ORD_reset_dgvOrderItems();
            ORD_reload_dgvOrderItems();
        }
        private string get_vendor_name_field()
        {
            string resutl = string.Empty;
            // Person part of the name. A space goes between first and last name only when both are
            // non-empty, a space goes before the nick name only when some name precedes it, and
            // the nick name is put in parentheses. For example, first 'F', last 'L', nick 'N'
            // gives 'F L (N)', and a nick name alone, 'N', gives '(N)'.
            string person = "(b.first_name || (CASE WHEN (b.first_name<>'' AND b.last_name<>'') THEN ' ' ELSE '' END) || b.last_name || (CASE WHEN ((b.first_name<>'' OR b.last_name<>'') AND b.nick_name<>'') THEN ' ' ELSE '' END) || (CASE WHEN b.nick_name<>'' THEN '(' ELSE '' END) || b.nick_name || (CASE WHEN b.nick_name<>'' THEN ')' ELSE '' END))";
            // Builds a PostgreSQL expression in which alias a is the vendor row and alias b is the
            // joined person row. Company 'C' with person 'F L (N)' yields 'C [F L (N)]'. Company
            // 'C' with no person name yields 'C', and a person without a company yields just the
            // person part.
            resutl = "a.company_name";

            // The opening bracket and the closing bracket below use the same condition, so a
            // bracket is never written without its partner.
            resutl += " || CASE WHEN (a.company_name<>'' AND (b.first_name<>'' OR b.last_name<>'' OR b.nick_name<>'')) THEN ' [' ELSE '' END ";
            // Person name
            resutl += " || " + person;
            resutl += " || CASE WHEN (a.company_name<>'' AND (b.first_name<>'' OR b.last_name<>'' OR b.nick_name<>'')) THEN ']' ELSE '' END";
            return resutl;
        }
        private string[] get_vendor_id_filter_select_fields()
        {
            string[] resutl;
            // Pairs the vendor id with the composed display name under the alias vendor_name.
            resutl = new string[]{
                "a.vendor_id",
                get_vendor_name_field() + " AS vendor_name"
            };
            return resutl;
        }
        private string get_vendor_name(string venderId)
        {
            string resutl = string.Empty;
            // An empty id returns an empty string without a database call.
            if (venderId != string.Empty)
            {
                DTO_Vendor vend = new DTO_Vendor();
                vend.Connection = NewDbConnection();
                vend.dbOpen();
                string[] tables = new string[] { "sys_person" };
                // Links vendor_id to person_id. The left outer join keeps a vendor even when it
                // has no person row.
                string[] fieldLinks = new string[] { "vendor_id", "person_id" };
                JoinType[] joinTypes = new JoinType[] { JoinType.LEFT_OUTER };
                string[] desiredFields = new string[] { get_vendor_name_field() + " AS vendor_name" };
                // Single quotes in the id are doubled, so the id stays inside the SQL string
                // literal.
                string expression = "a.vendor_id='" + venderId.Replace("'", "''") + "'";
                DataTable dt = vend.GetJoinDataTable(tables, fieldLinks, joinTypes, desiredFields, expression);
                if (dt.Rows.Count > 0)
                {
                    // Only the first matching row is read. When no row matches, the result stays
                    // empty.
                    resutl = dt.Rows[0]["vendor_name"].ToString();
                }
                vend.dbClose();
            }
            return resutl;
        }
        public void ResetVatRegisteredLabel()
        {
            DTO_Shop dto = new DTO_Shop();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            // The label is shown exactly when the shop is a VAT registrant. The isVatRegistrant
            // field is not updated here.
            this.lbIsVATregistrant.Visible = dto.IsVatRegistrant();
            dto.dbClose();
        }
        #endregion


        #region Tab Vendor events
        private void VND_dgvVendorList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reapplies the row format after a column header click, when the grid may have
            // re-sorted its rows.
            UTIL_DataGridViewHelper vndHelp = new UTIL_DataGridViewHelper();
            vndHelp.SetFormatRows(ref this.VND_dgvVendorList, "isSuppress");
        }
        private void VND_tbxVendorId_TextChanged(object sender, EventArgs e)
        {
            // The whole lookup is skipped while the vendor flag is false.
            if (this.VND_SwitchOn_dgvVendorList_SelectionChanged)
            {
                // All three buttons are disabled first, then enabled only by the outcome below: a
                // valid id enables save, and an existing vendor also enables delete and change-id.
                this.VND_imbSave.Enabled = false;
                this.VND_imbDelete.Enabled = false;
                this.VND_imbChangeId.Enabled = false;
                if (this.VND_tbxVendorId.Text != string.Empty)
                {
                    CodeValidation validResult = UTIL_Validate.IsValidCode(this.VND_tbxVendorId.Text);
                    if (validResult.IsValid)
                    {
                        IdValidView(ref this.VND_tbxVendorId, true);
                        this.VND_imbSave.Enabled = true;
                        // Seek vendor
                        DTO_Vendor vend = new DTO_Vendor();
                        vend.Connection = NewDbConnection();
                        vend.dbOpen();
                        // Found vendor: switch to edit mode, load its data and select its row in
                        // the list.
                        if (vend.VendorExists(this.VND_tbxVendorId.Text))
                        {
                            this.VND_ctlRecordMode.SetModeEdit();
                            this.VND_retrieve_data(this.VND_tbxVendorId.Text);
                            UTIL_DataGridViewHelper.SeekRow(ref this.VND_dgvVendorList, "vendorId", this.VND_tbxVendorId.Text, "vendorId");
                            this.VND_imbDelete.Enabled = true;
                            this.VND_imbChangeId.Enabled = true;
                        }
                        else
                        {
                            // Valid id with no vendor behind it: when the form was showing a
                            // vendor in edit mode, it switches to new mode and is cleared. In new
                            // mode the fields already typed are kept.
                            if (this.VND_ctlRecordMode.IsModeEdit())
                            {
                                this.VND_ctlRecordMode.SetModeNew();
                                this.VND_dgvVendorList.ClearSelection();
                                this.VND_reset_form();
                            }
                        }
                        vend.dbClose();
                    }
                    else
                    {
                        // Here delete and change-id stay disabled because the id failed
                        // validation.
                        this.VND_imbDelete.Enabled = false;
                        this.VND_imbChangeId.Enabled = false;
                        // With only an OK button the dialog returns OK, so the invalid-id view is
                        // applied once the message is closed.
                        if (MessageBox.Show(validResult.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            IdValidView(ref this.VND_tbxVendorId, false);
                        }
                    }
                }
                else
                {
                    // Clearing the id box also leaves edit mode and resets the form. The list
                    // selection is not cleared here.
                    if (this.VND_ctlRecordMode.IsModeEdit())
                    {
                        this.VND_ctlRecordMode.SetModeNew();
                        this.VND_reset_form();
                    }
                }
            }
        }

        private void VND_cbxSuppress_CheckedChanged(object sender, EventArgs e)
        {
            // The suppress controls follow the check box state.
            if (this.VND_cbxSuppress.Checked)
                this.VND_set_suppress_controls_on_form(true);
            else
                this.VND_set_suppress_controls_on_form(false);
        }

        private void VND_btNew_Click(object sender, EventArgs e)
        {
            DTO_Vendor vnd = new DTO_Vendor();
            vnd.Connection = NewDbConnection();
            vnd.dbOpen();
            // Filling the id box raises its TextChanged lookup for the new number before the mode
            // switch and reset below, so the reset runs whatever the lookup did.
            this.VND_tbxVendorId.Text = vnd.NewDocNumber();
            vnd.dbClose();

            this.VND_ctlRecordMode.SetModeNew();
            this.VND_reset_form();
            this.VND_tbxCompanyName.Focus();
            // Delete and change-id are disabled here even if the lookup enabled them.
            this.VND_imbChangeId.Enabled = false;
            this.VND_imbDelete.Enabled = false;
        }
        private void VND_btNew_MouseHover(object sender, EventArgs e)
        {
            // Button images: the "up" image on hover, the "dn" image while pressed, and the plain
            // image after release or when the pointer leaves.
            VND_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_up;
        }
        private void VND_btNew_MouseDown(object sender, MouseEventArgs e)
        {
            this.VND_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_dn;
        }
        private void VND_btNew_MouseUp(object sender, MouseEventArgs e)
        {
            this.VND_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
        }
        private void VND_btNew_MouseLeave(object sender, EventArgs e)
        {
            this.VND_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        private void VND_tbxVendorId_KeyDown(object sender, KeyEventArgs e)
        {
            // Return moves focus forward to the next tab-stop control, entering nested containers
            // and wrapping at the end. Each field handler below does the same for its own control.
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxVendorId, true, true, true, true);
        }
        private void VND_tbxCompanyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxCompanyName, true, true, true, true);
        }
        private void VND_tbxFirstName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxFirstName, true, true, true, true);
        }
        private void VND_tbxLastName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxLastName, true, true, true, true);
        }
        private void VND_tbxNickName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxNickName, true, true, true, true);
        }
        private void VND_tbxContactTitle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxContactTitle, true, true, true, true);
        }
        private void VND_tbxMobileNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxMobileNumber, true, true, true, true);
        }
        private void VND_tbxAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxAddress, true, true, true, true);
        }
        private void VND_tbxRoad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxRoad, true, true, true, true);
        }
        private void VND_tbxTambol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxTambol, true, true, true, true);
        }
        private void VND_tbxAmphur_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxAmphur, true, true, true, true);
        }
        private void VND_cboProvince_KeyDown(object sender, KeyEventArgs e)
        {
            // The province combo box uses the same Return handling as the text boxes.
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_cboProvince, true, true, true, true);
        }
        private void VND_tbxPostalCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxPostalCode, true, true, true, true);
        }
        private void VND_tbxPhoneNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxPhoneNumber, true, true, true, true);
        }
        private void VND_tbxFaxNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxFaxNumber, true, true, true, true);
        }
        private void VND_tbxEmail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxEmail, true, true, true, true);
        }
        private void VND_tbxWebSite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxWebSite, true, true, true, true);
        }
        private void VND_tbxPaymantTermsDays_KeyDown(object sender, KeyEventArgs e)
        {
            // Last field in this chain. Its Return also wraps around by tab order.
            if (e.KeyCode == Keys.Return) this.SelectNextControl(VND_tbxPaymantTermsDays, true, true, true, true);
        }

        private void VND_imbChangeId_ImageButtonMouseClick()
        {
            // Needs a selected list row, since the first selected row supplies the vendor id given
            // to the dialog.
            frmPurchase_ChangeVendorId f = new frmPurchase_ChangeVendorId(this.VND_dgvVendorList.SelectedRows[0].Cells["vendorId"].Value.ToString());
            // The handler is subscribed before the modal ShowDialog, so a completion raised while
            // the dialog is open reaches it. The dialog is disposed after it closes.
            f.VendorIdChangeComplete += new VendorIdChangeCompletedHandler(frmChangeVendorId_VendorIdChangeComplete);
            f.ShowDialog();
            f.Dispose();
        }
        private void frmChangeVendorId_VendorIdChangeComplete(VendorIdChangeCompletedArgs e)
        {
            // The selected row's cell (the dialog's vendor) is updated before the id box. Setting the
            // box runs the TextChanged lookup, which then finds the record under its new id.
            this.VND_dgvVendorList.SelectedRows[0].Cells["vendorId"].Value = e.NewVendorId;
            this.VND_tbxVendorId.Text = e.NewVendorId;
        }
        private void VND_imbDelete_ImageButtonMouseClick()
        {
            // Every step of the delete shares one connection and one transaction.
            NpgsqlConnection conn = NewDbConnection();
            conn.Open();
            NpgsqlTransaction transac = conn.BeginTransaction();
            VO_Vendor voVend = new VO_Vendor();
            voVend.Connection = conn;
            voVend.SetTransaction(transac);
            if (voVend.CheckVendorExists(this.VND_tbxVendorId.Text, true))
            {
                if (voVend.AlreadyUsed(this.VND_tbxVendorId.Text))
                {
                    // A vendor that is already in use is not deleted. The messages explain where
                    // it is used.
                    MessageBox.Show(voVend.GetAlreadyUsedMessagesString() + Environment.NewLine + "ไม่สามารถทำการลบได้ (ควรใช้วิธีการ 'ระงับการใช้' แทน)", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // The second button, Cancel, is the default, so pressing Enter does not
                    // confirm the delete.
                    if (MessageBox.Show("คุณแน่ใจหรือไม่ว่าต้องการลบข้อมูลรหัสผู้ขาย '" + this.VND_tbxVendorId.Text + "' ?", "ลบข้อมูลผู้ขาย", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        if (voVend.SafeDeleteVendor(conn, transac, this.VND_tbxVendorId.Text))
                        {
                            // The delete is committed, then the list is reloaded and the id box is
                            // cleared. Clearing it runs the TextChanged path for empty text, which
                            // leaves edit mode.
                            transac.Commit();
                            this.VND_reload_dgvVendorList(string.Empty);
                            this.VND_tbxVendorId.Text = string.Empty;
                            this.VND_tbxVendorId.Focus();
                        }
                        else
                        {
                            // A failed delete is rolled back, and the form stays as it is.
                            transac.Rollback();
                        }
                    }
                }
            }
            // The connection is closed on every path that reaches this line, including a cancelled
            // confirmation and a vendor that is in use.
            conn.Close();
        }
        private void VND_imbSave_ImageButtonMouseClick()
        {
            VND_save();
        }
        private void VND_tbxSearch_TextChanged(object sender, EventArgs e)
        {
            // Searching runs on every change to the search text.
            VND_Searching();
        }
        private void VND_dgvVendorList_SelectionChanged(object sender, EventArgs e)
        {
            if (this.VND_SwitchOn_dgvVendorList_SelectionChanged)
            {
                // Only the id is copied into the box. The TextChanged handler then does the
                // loading.
                if (this.VND_dgvVendorList.SelectedRows.Count > 0)
                {
                    this.VND_tbxVendorId.Text = this.VND_dgvVendorList.SelectedRows[0].Cells["vendorId"].Value.ToString();
                }
            }
        }
        private void VND_tbxSearch_Enter(object sender, EventArgs e)
        {
            // The name tip is visible only while the search box has focus.
            this.VND_lbTipVendorName.Visible = true;
        }
        private void VND_tbxSearch_Leave(object sender, EventArgs e)
        {
            this.VND_lbTipVendorName.Visible = false;
        }
        private void VND_imbReload_ImageButtonMouseClick()
        {
            VND_reload_dgvVendorList();
        }
        private void ORD_tsmiCurrentMonth_Click(object sender, EventArgs e)
        {
            // Filter mode 0 is bound to the current-month menu item, and mode 1 to the
            // current-year item.
            ORD_change_po_filter_mode1(0);
        }

        private void ORD_tsmiCurrentYear_Click(object sender, EventArgs e)
        {
            ORD_change_po_filter_mode1(1);
        }
        #endregion Tab Vendor events



        #region Order for Presales
        #region Order paramiters
        /// <summary>
        /// The order header and the order detail each have their own status box and record mode.
        /// </summary>
        private CTL_StatusBox ORD_ctlOrderStatusBox = new CTL_StatusBox();
        private CTL_RecordMode ORD_ctlOrderRecordMode = new CTL_RecordMode();
        private CTL_StatusBox ORD_ctlDetailStatusBox = new CTL_StatusBox();
        private CTL_RecordMode ORD_ctlDetailRecordMode = new CTL_RecordMode();

        #endregion



        #region SwitchOn flag variables

        /// <summary>
        /// Payment grid validation flag, with the cell value kept from before an edit.
        /// </summary>
        private bool PAY_SwitchOn_dgvPaymentList_CellValidating = true;

        private string PAY_dgvPaymentListCell_BeforeChangedValue = string.Empty;


        private string[] ORD_cboPoNoValues = new string[0];

        private bool ORD_SwitchOn_mccPONo_TextChanged = true;
        private bool ORD_SwitchOn_mccVendorId_TextChanged = true;
        private bool ORD_SwitchOn_dtpOrderDate_ValueChanged = true;
        private bool ORD_SwitchOn_dtpDueDate_ValueChanged = true;
        private bool ORD_SwitchOn_dtpPayDueDate_ValueChanged = true;
        private bool ORD_SwitchOn_radPurchaseOrder_CheckedChanged = true;
        private bool ORD_SwitchOn_radConsignOrder_CheckedChanged = true;
        private bool ORD_SwitchOn_radOrderStatus1_CheckedChanged = true;
        private bool ORD_SwitchOn_radOrderStatus2_CheckedChanged = true;
        private bool ORD_SwitchOn_radOrderStatus3_CheckedChanged = true;
        private bool ORD_SwitchOn_tbxRegNo_TextChanged = true;
        private bool ORD_SwitchOn_tbxRowQty_TextChanged = true;
        private bool ORD_SwitchOn_cboRowUnit_SelectedIndexChanged = true;
        private bool ORD_SwitchOn_tbxRowUnitPrice_TextChanged = true;
        private bool ORD_SwitchOn_tbxRowAmount_TextChanged = true;
        private bool ORD_SwitchOn_tbxRowDiscountRate_TextChanged = true;
        private bool ORD_SwitchOn_tbxRowDiscountAmount_TextChanged = true;
        private bool ORD_SwitchOn_tbxRowVatRate_TextChanged = true;
        private bool ORD_SwitchOn_tbxRowNetAmountExcVat_TextChanged = true;
        private bool ORD_SwitchOn_tbxRowNetAmountIncVat_TextChanged = true;
        private bool ORD_SwitchOn_tbxRowPremiumQty_TextChanged = true;
        private bool ORD_SwitchOn_cboRowPremiumUnit_SelectedIndexChanged = true;
        #endregion


        #region Current value variables

        /// <summary>
        /// -1 means no order item row is being edited, and 0 means no detail id.
        /// </summary>
        private int ORD_editRowIndex = -1;
        private int ORD_editPoDetailId = 0;
        private UnitPriceType ORD_unitPriceType = UnitPriceType.NormalUnitPrice;

        private string ORD_prevRowQtyText = string.Empty;
        private string ORD_prevRowUnitPriceText = string.Empty;
        private string ORD_prevRowAmountText = string.Empty;
        private string ORD_prevRowDiscountRateText = string.Empty;
        private string ORD_prevRowDiscountAmountText = string.Empty;
        private string ORD_prevRowNetAmountExcVatText = string.Empty;

        private string ORD_prevRowVatRateText = string.Empty;
        private string ORD_prevRowNetAmountIncVatText = string.Empty;

        private int ORD_POFilterMode1 = 0;

        /// <summary>
        /// Status texts for the two detail states, each paired with a color below: white for opened
        /// and red for received.
        /// </summary>
        private string ORD_DetailStatusText_Openned = "เปิดคำสั่งซื้อ";
        private string ORD_DetailStatusText_Received = "ได้รับสินค้าแล้ว";

        private Color ORD_DetailStatusColor_Openned = Color.White;
        private Color ORD_DetailStatusColor_Received = Color.Red;

        #endregion


        /// <summary>
        /// Counter that starts at 0.
        /// </summary>
        private int ORD_ChangeUsedUnitCounter = 0;

        private string[] ORD_cboFilterItemTypeValues = new string[0];
        private string[] ORD_cboFilterMedTypeValues = new string[0];
        private bool ORD_imageValid = false;
        #endregion



        /// <summary>
        /// Row discount mode stays NotSet until a mode is chosen.
        /// </summary>
        private DiscountMode ORD_rowDiscountMode = DiscountMode.NotSet;
        /// <summary>
        /// Fore colors of the registration number box: blue for a valid number and red for an
        /// invalid one.
        /// </summary>
        private Color ORD_VALID_REG_NO_FORECOLOR = Color.Blue;
        private Color ORD_INVALID_REG_NO_FORECOLOR = Color.Red;
    }
}
