/*
 * Creates the screen's tab page controls, suspends their layout, and sets up the first vendor-tab
 * controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Screen - Supplier/Purchase Module
    /// </summary>
    public partial class FormSPM : UI_Screen
    {
        /// <summary>
        /// Configuration stops partway through a label, and the five part methods called at the end
        /// continue it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSPM));
            this.tabPageVND = new System.Windows.Forms.TabPage();
            this.VND_imbReload = new BradeLix.CTL_ImageButton();
            this.VND_lbTipVendorName = new System.Windows.Forms.Label();
            this.VND_dgvVendorList = new System.Windows.Forms.DataGridView();
            this.VND_panel1 = new System.Windows.Forms.Panel();
            this.VND_tbxSearch = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.VND_imbSave = new BradeLix.CTL_ImageButton();
            this.VND_imbDelete = new BradeLix.CTL_ImageButton();
            this.VND_imbChangeId = new BradeLix.CTL_ImageButton();
            this.label4 = new System.Windows.Forms.Label();
            this.VND_tbxRemark = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.CUS_lbCustomerList = new System.Windows.Forms.Label();
            this.VND_gbxContact = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.VND_tbxEmail = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.VND_tbxWebSite = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.VND_tbxFaxNumber = new System.Windows.Forms.TextBox();
            this.VND_tbxPhoneNumber = new System.Windows.Forms.TextBox();
            this.VND_tbxAddress = new System.Windows.Forms.TextBox();
            this.VND_cboProvince = new System.Windows.Forms.ComboBox();
            this.VND_tbxRoad = new System.Windows.Forms.TextBox();
            this.VND_tbxPostalCode = new System.Windows.Forms.TextBox();
            this.VND_tbxTambol = new System.Windows.Forms.TextBox();
            this.VND_tbxAmphur = new System.Windows.Forms.TextBox();
            this.VND_gbxGeneral = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.VND_tbxCompanyName = new System.Windows.Forms.TextBox();
            this.VND_tbxFirstName = new System.Windows.Forms.TextBox();
            this.VND_tbxLastName = new System.Windows.Forms.TextBox();
            this.VND_tbxMobileNumber = new System.Windows.Forms.TextBox();
            this.VND_tbxNickName = new System.Windows.Forms.TextBox();
            this.VND_tbxContactTitle = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.VND_cbxSuppress = new System.Windows.Forms.CheckBox();
            this.VND_lbIsSuppress = new System.Windows.Forms.Label();
            this.VND_btNew = new System.Windows.Forms.Button();
            this.VND_tbxPaymantTermsDays = new System.Windows.Forms.TextBox();
            this.VND_tbxVendorId = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageIRC = new System.Windows.Forms.TabPage();
            this.tabPageORD = new System.Windows.Forms.TabPage();
            this.ORD_splc1 = new System.Windows.Forms.SplitContainer();
            this.label71 = new System.Windows.Forms.Label();
            this.ORD_lbShortcutF9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ORD_radOrderStatus3 = new System.Windows.Forms.RadioButton();
            this.ORD_radOrderStatus1 = new System.Windows.Forms.RadioButton();
            this.ORD_radOrderStatus2 = new System.Windows.Forms.RadioButton();
            this.ORD_gbxOrderType = new System.Windows.Forms.GroupBox();
            this.ORD_radConsignOrder = new System.Windows.Forms.RadioButton();
            this.ORD_radPurchaseOrder = new System.Windows.Forms.RadioButton();
            this.ORD_pbxOrderTypeInfo = new System.Windows.Forms.PictureBox();
            this.ORD_lbTipVendorName = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.ORD_lbOrderTitle = new System.Windows.Forms.Label();
            this.ORD_lbDocNo = new System.Windows.Forms.Label();
            this.ORD_dtpOrderDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.ORD_pbxMnu_PO = new System.Windows.Forms.PictureBox();
            this.ORD_cmsPOFilter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ORD_tsmiCurrentMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.ORD_tsmiCurrentYear = new System.Windows.Forms.ToolStripMenuItem();
            this.ORD_tsmiLast2Years = new System.Windows.Forms.ToolStripMenuItem();
            this.ORD_tsmiLast3Years = new System.Windows.Forms.ToolStripMenuItem();
            this.ORD_tsmiShowAllTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ORD_tsmiHideInactive = new System.Windows.Forms.ToolStripMenuItem();
            this.ORD_lbOrderDate = new System.Windows.Forms.Label();
            this.ORD_atcVendorName = new System.Windows.Forms.TextBox();
            this.ORD_dtpDueDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.ORD_btSaveNewOrder = new System.Windows.Forms.Button();
            this.ORD_mccVendorId = new System.Windows.Forms.TextBox();
            this.ORD_btNewPO = new System.Windows.Forms.Button();
            this.ORD_btPoDelete = new System.Windows.Forms.Button();
            this.ORD_btPrint = new System.Windows.Forms.Button();
            this.ORD_dtpPayDueDate = new System.Windows.Forms.DateTimePicker();
            this.ORD_mccPONo = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.ORD_cboRowUnit = new System.Windows.Forms.ComboBox();
            this.ORD_pbxShowUnitConversion = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.ORD_tbxLastUnitPriceCurrentVendor = new System.Windows.Forms.TextBox();
            this.ORD_pbxRowDiscountIcon = new System.Windows.Forms.PictureBox();
            this.ORD_cboRowPremiumUnit = new System.Windows.Forms.ComboBox();
            this.ORD_tbxRowPremiumQty = new System.Windows.Forms.TextBox();
            this.ORD_lbPremiumQty = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.ORD_lbLastVendor = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.ORD_tbxRowNetAmountExcVat = new System.Windows.Forms.TextBox();
            this.ORD_lbCurrentVendor = new System.Windows.Forms.Label();
            this.ORD_tbxLastUnitPriceLastVendor = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.ORD_tbxRowDiscountAmount = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.ORD_tbxRowDiscountRate = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label55 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.ORD_lbTotalNetAmountExcVat = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.ORD_lbTotalRowDiscountAmount = new System.Windows.Forms.Label();
            this.ORD_lbTotalAmount = new System.Windows.Forms.Label();
            this.ORD_lbOrderTotalAmount0 = new System.Windows.Forms.Label();
            this.ORD_lbTotalNetAmountIncVat = new System.Windows.Forms.Label();
            this.ORD_lbOrderNetAmount0 = new System.Windows.Forms.Label();
            this.ORD_lbTotalVatAmount = new System.Windows.Forms.Label();
            this.ORD_lbOrderVatAmount0 = new System.Windows.Forms.Label();
            this.ORD_cacUniversalSearch = new System.Windows.Forms.TextBox();
            this.ORD_lbUniversalSearch = new System.Windows.Forms.Label();
            this.ORD_panelItemInfo = new System.Windows.Forms.Panel();
            this.ORD_lbItemCode = new System.Windows.Forms.Label();
            this.ORD_lbGenericName = new System.Windows.Forms.Label();
            this.ORD_tbxGenericName = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.ORD_tbxItemCode = new System.Windows.Forms.TextBox();
            this.ORD_tbxRegNo = new System.Windows.Forms.TextBox();
            this.ORD_tbxTradeName = new System.Windows.Forms.TextBox();
            this.ORD_lbTradeName = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ORD_lb04 = new System.Windows.Forms.Label();
            this.ORD_lb03 = new System.Windows.Forms.Label();
            this.ORD_tbxRowVatAmount = new System.Windows.Forms.TextBox();
            this.ORD_lbNetAmountIncVat = new System.Windows.Forms.Label();
            this.ORD_tbxRowNetAmountIncVat = new System.Windows.Forms.TextBox();
            this.ORD_lbVat = new System.Windows.Forms.Label();
            this.ORD_lb02 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.ORD_tbxOnhand = new System.Windows.Forms.TextBox();
            this.ORD_lbLastUnitPrice = new System.Windows.Forms.Label();
            this.ORD_btPurchasingHistory = new System.Windows.Forms.Button();
            this.ORD_tbxRowVatRate = new System.Windows.Forms.TextBox();
            this.ORD_lbDetailTitle = new System.Windows.Forms.Label();
            this.ORD_btSaveDetail = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ORD_lbDetailStatus = new System.Windows.Forms.Label();
            this.ORD_lb01 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.ORD_lbAmount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ORD_btDetailChangeMode = new System.Windows.Forms.Button();
            this.ORD_tbxRowAmount = new System.Windows.Forms.TextBox();
            this.ORD_tbxRowUnitPrice = new System.Windows.Forms.TextBox();
            this.ORD_tbxRowQty = new System.Windows.Forms.TextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.ORD_pbxItemImage = new System.Windows.Forms.PictureBox();
            this.ORD_dgvOrderItems = new System.Windows.Forms.DataGridView();
            this.tabPageRCP = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.RCP_radItemLoc = new System.Windows.Forms.RadioButton();
            this.RCP_radDefaultLoc = new System.Windows.Forms.RadioButton();
            this.RCP_mccLocation = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.RCP_radAD = new System.Windows.Forms.RadioButton();
            this.RCP_radBE = new System.Windows.Forms.RadioButton();
            this.RCP_splc1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.RCP_cbxShowPODetailVAT = new System.Windows.Forms.CheckBox();
            this.RCP_cbxShowPODetailDiscount = new System.Windows.Forms.CheckBox();
            this.RCP_cbxShowPODetailPremium = new System.Windows.Forms.CheckBox();
            this.RCP_pbxReceiveAll = new System.Windows.Forms.PictureBox();
            this.label50 = new System.Windows.Forms.Label();
            this.RCP_cbxReceiveAlert = new System.Windows.Forms.CheckBox();
            this.RCP_lbSelectedPoNo = new System.Windows.Forms.Label();
            this.RCP_dgvPODetail = new System.Windows.Forms.DataGridView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.RCP_pbxReturnAll = new System.Windows.Forms.PictureBox();
            this.RCP_cbxShowPurReceiveLotNo = new System.Windows.Forms.CheckBox();
            this.RCP_cbxShowPurReceiveTradeName = new System.Windows.Forms.CheckBox();
            this.RCP_cbxShowPurReceiveItemCode = new System.Windows.Forms.CheckBox();
            this.RCP_cbxShowPurReceiveVAT = new System.Windows.Forms.CheckBox();
            this.label51 = new System.Windows.Forms.Label();
            this.RCP_cbxShowPurReceiveDiscount = new System.Windows.Forms.CheckBox();
            this.RCP_cbxShowPurReceivePremium = new System.Windows.Forms.CheckBox();
            this.RCP_dgvPurReceive = new System.Windows.Forms.DataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.RCP_pbxBillDiscountIcon = new System.Windows.Forms.PictureBox();
            this.label87 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.RCP_tbxBillDiscountRate = new System.Windows.Forms.TextBox();
            this.RCP_tbxBillDiscountAmount = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.RCP_lbTotalDiscountAmount = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.RCP_lbCount = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.RCP_lbTotalNetAmountIncVat = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.RCP_lbTotalVatAmount = new System.Windows.Forms.Label();
            this.RCP_lbTotalAmount = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.RCP_pbxMnu_ReceiptTime = new System.Windows.Forms.PictureBox();
            this.cmnuReceiveTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItem_AutoTime = new System.Windows.Forms.ToolStripMenuItem();
            this.label49 = new System.Windows.Forms.Label();
            this.RCP_panel_po = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.RCP_gbxShowStatus = new System.Windows.Forms.GroupBox();
            this.RCP_imbReloadPO = new BradeLix.CTL_ImageButton();
            this.RCP_cbxShow2 = new System.Windows.Forms.CheckBox();
            this.RCP_cbxShow1 = new System.Windows.Forms.CheckBox();
            this.RCP_cbxShow3 = new System.Windows.Forms.CheckBox();
            this.RCP_cbxShow4 = new System.Windows.Forms.CheckBox();
            this.RCP_dgvPO = new System.Windows.Forms.DataGridView();
            this.RCP_panel_receipt = new System.Windows.Forms.Panel();
            this.RCP_lbIsVATregisteredBill = new System.Windows.Forms.Label();
            this.RCP_radConsignOrder = new System.Windows.Forms.RadioButton();
            this.RCP_radPurchaseOrder = new System.Windows.Forms.RadioButton();
            this.RCP_btSaveNew = new System.Windows.Forms.Button();
            this.label75 = new System.Windows.Forms.Label();
            this.RCP_lbTipVendorName = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.RCP_atcVendorName = new System.Windows.Forms.TextBox();
            this.RCP_btRcDelete = new System.Windows.Forms.Button();
            this.RCP_mccVendorId = new System.Windows.Forms.TextBox();
            this.RCP_tbxRefNo = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.RCP_btPrint = new System.Windows.Forms.Button();
            this.RCP_pbxMnu_RcNo = new System.Windows.Forms.PictureBox();
            this.RCP_cmsRcFilter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RCP_tsmiCurrentMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.RCP_tsmiCurrentYear = new System.Windows.Forms.ToolStripMenuItem();
            this.RCP_tsmiLast2Years = new System.Windows.Forms.ToolStripMenuItem();
            this.RCP_tsmiLast3Years = new System.Windows.Forms.ToolStripMenuItem();
            this.RCP_tsmiShowAllTime = new System.Windows.Forms.ToolStripMenuItem();
            this.RCP_mccRcNo = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.RCP_btNewRc = new System.Windows.Forms.Button();
            this.label65 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.RCP_dtpReceiptDate = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.RCP_dtpPayDueDate = new System.Windows.Forms.DateTimePicker();
            this.RCP_dtpReceiptTime = new System.Windows.Forms.DateTimePicker();
            this.tabPagePAY = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label88 = new System.Windows.Forms.Label();
            this.PAY_lbTipVendorName = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.PAY_atcVendorName = new System.Windows.Forms.TextBox();
            this.PAY_mccVendorId = new System.Windows.Forms.TextBox();
            this.PAY_btReportCreditor = new System.Windows.Forms.Button();
            this.PAY_dgvPaymentList = new System.Windows.Forms.DataGridView();
            this.PAY_dgvReceiptList = new System.Windows.Forms.DataGridView();
            this.PAY_btReportPayment = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PAY_cbxHidePay = new System.Windows.Forms.CheckBox();
            this.tabPageRJC = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.RJC_dgvRejectList = new System.Windows.Forms.DataGridView();
            this.RJC_panel_detail = new System.Windows.Forms.Panel();
            this.label91 = new System.Windows.Forms.Label();
            this.RJC_tbxCreditNoteAmount = new System.Windows.Forms.TextBox();
            this.RJC_tbxNetAmountExcVat = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.RJC_dgvStockList = new System.Windows.Forms.DataGridView();
            this.LIF_pbxMnu_ItemList = new System.Windows.Forms.PictureBox();
            this.RJC_cmsItemList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RJC_tsmiSortItemAsc = new System.Windows.Forms.ToolStripMenuItem();
            this.RJC_tsmiSortItemDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.RJC_tsmiSortNameAsc = new System.Windows.Forms.ToolStripMenuItem();
            this.RJC_tsmiSortNameDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.label56 = new System.Windows.Forms.Label();
            this.RJC_panel1 = new System.Windows.Forms.Panel();
            this.RJC_cbxHideSuppressItem = new System.Windows.Forms.CheckBox();
            this.RJC_cboFilterMedType = new System.Windows.Forms.ComboBox();
            this.RJC_lbFilterMedType = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.RJC_imbClearTextSearch = new BradeLix.CTL_ImageButton();
            this.RJC_radSearchItemCode = new System.Windows.Forms.RadioButton();
            this.RJC_radSearchBarcode = new System.Windows.Forms.RadioButton();
            this.RJC_radSearchTradeName = new System.Windows.Forms.RadioButton();
            this.RJC_cbxSearchCond = new System.Windows.Forms.CheckBox();
            this.RJC_tbxTextSearch = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.RJC_cboFilterItemType = new System.Windows.Forms.ComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.RJC_tbxVatAmount = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.RJC_tbxVatRate = new System.Windows.Forms.TextBox();
            this.RJC_tbxNetAmountIncVat = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.RJC_tbxUnitPriceExcVat = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.RJC_btAddRow = new System.Windows.Forms.Button();
            this.RJC_lbUnit = new System.Windows.Forms.Label();
            this.RJC_tbxQty = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.RJC_panel_reject = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.RJC_pbxRejectAlready = new System.Windows.Forms.PictureBox();
            this.RJC_btReject = new System.Windows.Forms.Button();
            this.RJC_btPrint = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RJC_tbxTotalCreditNoteAmount = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.RJC_lbTipVendorName = new System.Windows.Forms.Label();
            this.RJC_btDelete = new System.Windows.Forms.Button();
            this.RJC_btSaveNewReject = new System.Windows.Forms.Button();
            this.label60 = new System.Windows.Forms.Label();
            this.RJC_dtpRejectDate = new System.Windows.Forms.DateTimePicker();
            this.label34 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.RJC_btNewRJ = new System.Windows.Forms.Button();
            this.RJC_mccRJNo = new System.Windows.Forms.TextBox();
            this.RJC_mccVendorId = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.RJC_atcVendorName = new System.Windows.Forms.TextBox();
            this.RJC_pbxMnu_GrNo = new System.Windows.Forms.PictureBox();
            this.RJC_cmsRJFilter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RJC_tsmiCurrentMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.RJC_tsmiCurrentYear = new System.Windows.Forms.ToolStripMenuItem();
            this.RJC_tsmiLast2Years = new System.Windows.Forms.ToolStripMenuItem();
            this.RJC_tsmiLast3Years = new System.Windows.Forms.ToolStripMenuItem();
            this.RJC_tsmiShowAllTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.RJC_tsmiHideInactive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbIsVATregistrant = new System.Windows.Forms.Label();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.RCP_timerReceiveTime = new System.Windows.Forms.Timer(this.components);
            this.timerGuideToInitOrderReceipt = new System.Windows.Forms.Timer(this.components);
            this.timerGuideToPurOrder = new System.Windows.Forms.Timer(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
            this.tabPageVND.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VND_dgvVendorList)).BeginInit();
            this.VND_panel1.SuspendLayout();
            this.VND_gbxContact.SuspendLayout();
            this.VND_gbxGeneral.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageORD.SuspendLayout();
            this.ORD_splc1.Panel1.SuspendLayout();
            this.ORD_splc1.Panel2.SuspendLayout();
            this.ORD_splc1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ORD_gbxOrderType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORD_pbxOrderTypeInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORD_pbxMnu_PO)).BeginInit();
            this.ORD_cmsPOFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORD_pbxShowUnitConversion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORD_pbxRowDiscountIcon)).BeginInit();
            this.panel2.SuspendLayout();
            this.ORD_panelItemInfo.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORD_pbxItemImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORD_dgvOrderItems)).BeginInit();
            this.tabPageRCP.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.RCP_splc1.Panel1.SuspendLayout();
            this.RCP_splc1.Panel2.SuspendLayout();
            this.RCP_splc1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_pbxReceiveAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_dgvPODetail)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_pbxReturnAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_dgvPurReceive)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_pbxBillDiscountIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_pbxMnu_ReceiptTime)).BeginInit();
            this.cmnuReceiveTime.SuspendLayout();
            this.RCP_panel_po.SuspendLayout();
            this.RCP_gbxShowStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_dgvPO)).BeginInit();
            this.RCP_panel_receipt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_pbxMnu_RcNo)).BeginInit();
            this.RCP_cmsRcFilter.SuspendLayout();
            this.tabPagePAY.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PAY_dgvPaymentList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PAY_dgvReceiptList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPageRJC.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RJC_dgvRejectList)).BeginInit();
            this.RJC_panel_detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RJC_dgvStockList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LIF_pbxMnu_ItemList)).BeginInit();
            this.RJC_cmsItemList.SuspendLayout();
            this.RJC_panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.RJC_panel_reject.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RJC_pbxRejectAlready)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RJC_pbxMnu_GrNo)).BeginInit();
            this.RJC_cmsRJFilter.SuspendLayout();
            this.SuspendLayout();
            //
            // tabPageVND
            //
            this.tabPageVND.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageVND.Controls.Add(this.VND_imbReload);
            this.tabPageVND.Controls.Add(this.VND_lbTipVendorName);
            this.tabPageVND.Controls.Add(this.VND_dgvVendorList);
            this.tabPageVND.Controls.Add(this.VND_panel1);
            this.tabPageVND.Controls.Add(this.label53);
            this.tabPageVND.Controls.Add(this.label17);
            this.tabPageVND.Controls.Add(this.VND_imbSave);
            this.tabPageVND.Controls.Add(this.VND_imbDelete);
            this.tabPageVND.Controls.Add(this.VND_imbChangeId);
            this.tabPageVND.Controls.Add(this.label4);
            this.tabPageVND.Controls.Add(this.VND_tbxRemark);
            this.tabPageVND.Controls.Add(this.label77);
            this.tabPageVND.Controls.Add(this.CUS_lbCustomerList);
            this.tabPageVND.Controls.Add(this.VND_gbxContact);
            this.tabPageVND.Controls.Add(this.VND_gbxGeneral);
            this.tabPageVND.Controls.Add(this.VND_cbxSuppress);
            this.tabPageVND.Controls.Add(this.VND_lbIsSuppress);
            this.tabPageVND.Controls.Add(this.VND_btNew);
            this.tabPageVND.Controls.Add(this.VND_tbxPaymantTermsDays);
            this.tabPageVND.Controls.Add(this.VND_tbxVendorId);
            this.tabPageVND.Controls.Add(this.label40);
            this.tabPageVND.Controls.Add(this.label33);
            this.tabPageVND.Controls.Add(this.label21);
            this.tabPageVND.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabPageVND.Location = new System.Drawing.Point(4, 25);
            this.tabPageVND.Name = "tabPageVND";
            this.tabPageVND.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVND.Size = new System.Drawing.Size(1005, 618);
            this.tabPageVND.TabIndex = 0;
            this.tabPageVND.Text = "ข้อมูลผู้ขาย";
            this.tabPageVND.Enter += new System.EventHandler(this.tabPageVND_Enter);
            //
            // VND_imbReload
            //
            this.VND_imbReload.AutoSize = true;
            this.VND_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VND_imbReload.BackColor = System.Drawing.Color.Gray;
            this.VND_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VND_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
            this.VND_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
            this.VND_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
            this.VND_imbReload.Location = new System.Drawing.Point(354, 21);
            this.VND_imbReload.Margin = new System.Windows.Forms.Padding(0);
            this.VND_imbReload.Name = "VND_imbReload";
            this.VND_imbReload.Size = new System.Drawing.Size(25, 25);
            this.VND_imbReload.TabIndex = 97;
            this.VND_imbReload.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.VND_imbReload_ImageButtonMouseClick);
            //
            // VND_lbTipVendorName
            //
            this.VND_lbTipVendorName.BackColor = System.Drawing.Color.LemonChiffon;
            this.VND_lbTipVendorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VND_lbTipVendorName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_lbTipVendorName.ForeColor = System.Drawing.Color.DimGray;
            this.VND_lbTipVendorName.Location = new System.Drawing.Point(20, 419);
            this.VND_lbTipVendorName.Name = "VND_lbTipVendorName";
            this.VND_lbTipVendorName.Padding = new System.Windows.Forms.Padding(3);
            this.VND_lbTipVendorName.Size = new System.Drawing.Size(359, 24);
            this.VND_lbTipVendorName.TabIndex = 9;
            this.VND_lbTipVendorName.Text = "(ป้อนบางส่วนของ ชื่อบริษัท/ชื่อ/นามสกุล/ชื่อเล่น/เบอร์โทรศัพท์)";
            this.VND_lbTipVendorName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VND_lbTipVendorName.Visible = false;
            //
            // VND_dgvVendorList
            //
            this.VND_dgvVendorList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VND_dgvVendorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.VND_dgvVendorList.Location = new System.Drawing.Point(20, 46);
            this.VND_dgvVendorList.Name = "VND_dgvVendorList";
            this.VND_dgvVendorList.RowTemplate.Height = 23;
            this.VND_dgvVendorList.Size = new System.Drawing.Size(359, 396);
            this.VND_dgvVendorList.TabIndex = 21;
            this.VND_dgvVendorList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.VND_dgvVendorList_ColumnHeaderMouseClick);
            this.VND_dgvVendorList.SelectionChanged += new System.EventHandler(this.VND_dgvVendorList_SelectionChanged);
            //
            // VND_panel1
            //
            this.VND_panel1.BackColor = System.Drawing.Color.Transparent;
            this.VND_panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VND_panel1.BackgroundImage")));
            this.VND_panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VND_panel1.Controls.Add(this.VND_tbxSearch);
            this.VND_panel1.Controls.Add(this.label74);
            this.VND_panel1.Location = new System.Drawing.Point(12, 440);
            this.VND_panel1.Name = "VND_panel1";
            this.VND_panel1.Size = new System.Drawing.Size(376, 55);
            this.VND_panel1.TabIndex = 2;
            //
            // VND_tbxSearch
            //
            this.VND_tbxSearch.BackColor = System.Drawing.Color.Gold;
            this.VND_tbxSearch.ForeColor = System.Drawing.Color.DarkRed;
            this.VND_tbxSearch.Location = new System.Drawing.Point(64, 14);
            this.VND_tbxSearch.Name = "VND_tbxSearch";
            this.VND_tbxSearch.Size = new System.Drawing.Size(289, 22);
            this.VND_tbxSearch.TabIndex = 1;
            this.VND_tbxSearch.TextChanged += new System.EventHandler(this.VND_tbxSearch_TextChanged);
            this.VND_tbxSearch.Leave += new System.EventHandler(this.VND_tbxSearch_Leave);
            this.VND_tbxSearch.Enter += new System.EventHandler(this.VND_tbxSearch_Enter);
            //
            // label74
            //
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
            this.label74.ForeColor = System.Drawing.Color.PeachPuff;
            this.label74.Location = new System.Drawing.Point(14, 15);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(44, 24);
            this.label74.TabIndex = 0;
            this.label74.Text = "ค้นหา";
            //
            // label53
            //
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label53.ForeColor = System.Drawing.Color.DimGray;
            this.label53.Location = new System.Drawing.Point(17, 504);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(96, 16);
            this.label53.TabIndex = 16;
            this.label53.Text = "-- หมายเหตุ --";
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.ForeColor = System.Drawing.Color.Gray;
            this.label17.Location = new System.Drawing.Point(930, 516);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(34, 16);
            this.label17.TabIndex = 19;
            this.label17.Text = "[F9]";
            //
            // VND_imbSave
            //
            this.VND_imbSave.AutoSize = true;
            this.VND_imbSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VND_imbSave.BackColor = System.Drawing.Color.Transparent;
            this.VND_imbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VND_imbSave.ImageButtonNormal = ((System.Drawing.Image)(resources.GetObject("VND_imbSave.ImageButtonNormal")));
            this.VND_imbSave.ImageButtonPressed = ((System.Drawing.Image)(resources.GetObject("VND_imbSave.ImageButtonPressed")));
            this.VND_imbSave.ImageButtonSelected = ((System.Drawing.Image)(resources.GetObject("VND_imbSave.ImageButtonSelected")));
            this.VND_imbSave.Location = new System.Drawing.Point(911, 528);
            this.VND_imbSave.Margin = new System.Windows.Forms.Padding(0);
            this.VND_imbSave.Name = "VND_imbSave";
            this.VND_imbSave.Size = new System.Drawing.Size(74, 74);
            this.VND_imbSave.TabIndex = 20;
            this.VND_imbSave.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.VND_imbSave_ImageButtonMouseClick);
            //
            // VND_imbDelete
            //
            this.VND_imbDelete.AutoSize = true;
            this.VND_imbDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VND_imbDelete.BackColor = System.Drawing.Color.Transparent;
            this.VND_imbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VND_imbDelete.ImageButtonNormal = ((System.Drawing.Image)(resources.GetObject("VND_imbDelete.ImageButtonNormal")));
            this.VND_imbDelete.ImageButtonPressed = ((System.Drawing.Image)(resources.GetObject("VND_imbDelete.ImageButtonPressed")));
            this.VND_imbDelete.ImageButtonSelected = ((System.Drawing.Image)(resources.GetObject("VND_imbDelete.ImageButtonSelected")));
            this.VND_imbDelete.Location = new System.Drawing.Point(498, 528);
            this.VND_imbDelete.Margin = new System.Windows.Forms.Padding(0);
            this.VND_imbDelete.Name = "VND_imbDelete";
            this.VND_imbDelete.Size = new System.Drawing.Size(74, 74);
            this.VND_imbDelete.TabIndex = 18;
            this.VND_imbDelete.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.VND_imbDelete_ImageButtonMouseClick);
            //
            // VND_imbChangeId
            //
            this.VND_imbChangeId.AutoSize = true;
            this.VND_imbChangeId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VND_imbChangeId.BackColor = System.Drawing.Color.Transparent;
            this.VND_imbChangeId.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VND_imbChangeId.ImageButtonNormal = ((System.Drawing.Image)(resources.GetObject("VND_imbChangeId.ImageButtonNormal")));
            this.VND_imbChangeId.ImageButtonPressed = ((System.Drawing.Image)(resources.GetObject("VND_imbChangeId.ImageButtonPressed")));
            this.VND_imbChangeId.ImageButtonSelected = ((System.Drawing.Image)(resources.GetObject("VND_imbChangeId.ImageButtonSelected")));
            this.VND_imbChangeId.Location = new System.Drawing.Point(417, 528);
            this.VND_imbChangeId.Margin = new System.Windows.Forms.Padding(0);
            this.VND_imbChangeId.Name = "VND_imbChangeId";
            this.VND_imbChangeId.Size = new System.Drawing.Size(74, 74);
            this.VND_imbChangeId.TabIndex = 17;
            this.VND_imbChangeId.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.VND_imbChangeId_ImageButtonMouseClick);
            //
            // label4
            //
            this.label4.BackColor = System.Drawing.Color.RoyalBlue;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(399, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(586, 25);
            this.label4.TabIndex = 3;
            this.label4.Text = "สร้าง / แก้ไข ประเภทยา";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // VND_tbxRemark
            //
            this.VND_tbxRemark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_tbxRemark.ForeColor = System.Drawing.Color.Blue;
            this.VND_tbxRemark.Location = new System.Drawing.Point(20, 523);
            this.VND_tbxRemark.MaxLength = 1024;
            this.VND_tbxRemark.Multiline = true;
            this.VND_tbxRemark.Name = "VND_tbxRemark";
            this.VND_tbxRemark.Size = new System.Drawing.Size(359, 71);
            this.VND_tbxRemark.TabIndex = 15;
            //
            // label77
            //
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label77.ForeColor = System.Drawing.Color.DimGray;
            this.label77.Location = new System.Drawing.Point(509, 68);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(34, 16);
            this.label77.TabIndex = 5;
            this.label77.Text = "[F5]";
            //
            // CUS_lbCustomerList
            //
            this.CUS_lbCustomerList.BackColor = System.Drawing.Color.Transparent;
            this.CUS_lbCustomerList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.CUS_lbCustomerList.ForeColor = System.Drawing.Color.White;
            this.CUS_lbCustomerList.Image = ((System.Drawing.Image)(resources.GetObject("CUS_lbCustomerList.Image")));
            this.CUS_lbCustomerList.Location = new System.Drawing.Point(20, 21);
            this.CUS_lbCustomerList.Name = "CUS_lbCustomerList";
            this.CUS_lbCustomerList.Size = new System.Drawing.Size(359, 25);
            this.CUS_lbCustomerList.TabIndex = 0;
            this.CUS_lbCustomerList.Text = "[F4] - เลือกผู้ขาย";
            this.CUS_lbCustomerList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // VND_gbxContact
            //
            this.VND_gbxContact.Controls.Add(this.label31);
            this.VND_gbxContact.Controls.Add(this.label30);
            this.VND_gbxContact.Controls.Add(this.label29);
            this.VND_gbxContact.Controls.Add(this.label28);
            this.VND_gbxContact.Controls.Add(this.label27);
            this.VND_gbxContact.Controls.Add(this.label26);
            this.VND_gbxContact.Controls.Add(this.label25);
            this.VND_gbxContact.Controls.Add(this.label24);
            this.VND_gbxContact.Controls.Add(this.VND_tbxEmail);
            this.VND_gbxContact.Controls.Add(this.label23);
            this.VND_gbxContact.Controls.Add(this.VND_tbxWebSite);
            this.VND_gbxContact.Controls.Add(this.label22);
            this.VND_gbxContact.Controls.Add(this.VND_tbxFaxNumber);
            this.VND_gbxContact.Controls.Add(this.VND_tbxPhoneNumber);
            this.VND_gbxContact.Controls.Add(this.VND_tbxAddress);
            this.VND_gbxContact.Controls.Add(this.VND_cboProvince);
            this.VND_gbxContact.Controls.Add(this.VND_tbxRoad);
            this.VND_gbxContact.Controls.Add(this.VND_tbxPostalCode);
            this.VND_gbxContact.Controls.Add(this.VND_tbxTambol);
            this.VND_gbxContact.Controls.Add(this.VND_tbxAmphur);
            this.VND_gbxContact.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_gbxContact.ForeColor = System.Drawing.Color.DimGray;
            this.VND_gbxContact.Location = new System.Drawing.Point(399, 284);
            this.VND_gbxContact.Name = "VND_gbxContact";
            this.VND_gbxContact.Size = new System.Drawing.Size(586, 199);
            this.VND_gbxContact.TabIndex = 9;
            this.VND_gbxContact.TabStop = false;
            this.VND_gbxContact.Text = "[F7] - ที่อยู่/ติดต่อ";
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label31.ForeColor = System.Drawing.Color.SlateGray;
            this.label31.Location = new System.Drawing.Point(16, 36);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(33, 16);
            this.label31.TabIndex = 0;
            this.label31.Text = "ที่อยู่";
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label30.ForeColor = System.Drawing.Color.SlateGray;
            this.label30.Location = new System.Drawing.Point(314, 36);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(32, 16);
            this.label30.TabIndex = 2;
            this.label30.Text = "ถนน";
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label29.ForeColor = System.Drawing.Color.SlateGray;
            this.label29.Location = new System.Drawing.Point(16, 69);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(71, 16);
            this.label29.TabIndex = 4;
            this.label29.Text = "แขวง/ตำบล";
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label28.ForeColor = System.Drawing.Color.SlateGray;
            this.label28.Location = new System.Drawing.Point(314, 69);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(67, 16);
            this.label28.TabIndex = 6;
            this.label28.Text = "เขต/อำเภอ";
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label27.ForeColor = System.Drawing.Color.SlateGray;
            this.label27.Location = new System.Drawing.Point(16, 102);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(43, 16);
            this.label27.TabIndex = 8;
            this.label27.Text = "จังหวัด";
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label26.ForeColor = System.Drawing.Color.SlateGray;
            this.label26.Location = new System.Drawing.Point(314, 102);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 16);
            this.label26.TabIndex = 10;
            this.label26.Text = "รหัสไปรษณีย์";
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label25.ForeColor = System.Drawing.Color.SlateGray;
            this.label25.Location = new System.Drawing.Point(16, 135);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(55, 16);
            this.label25.TabIndex = 12;
            this.label25.Text = "โทรศัพท์";
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label24.ForeColor = System.Drawing.Color.SlateGray;
            this.label24.Location = new System.Drawing.Point(314, 135);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(42, 16);
            this.label24.TabIndex = 14;
            this.label24.Text = "แฟกซ์";
            //
            // VND_tbxEmail
            //
            this.VND_tbxEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_tbxEmail.ForeColor = System.Drawing.Color.Blue;
            this.VND_tbxEmail.Location = new System.Drawing.Point(111, 164);
            this.VND_tbxEmail.MaxLength = 80;
            this.VND_tbxEmail.Name = "VND_tbxEmail";
            this.VND_tbxEmail.Size = new System.Drawing.Size(168, 23);
            this.VND_tbxEmail.TabIndex = 17;
            this.VND_tbxEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxEmail_KeyDown);
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label23.ForeColor = System.Drawing.Color.SlateGray;
            this.label23.Location = new System.Drawing.Point(314, 167);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(50, 16);
            this.label23.TabIndex = 18;
            this.label23.Text = "เว็บไซต์";
            //
            // VND_tbxWebSite
            //
            this.VND_tbxWebSite.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_tbxWebSite.ForeColor = System.Drawing.Color.Blue;
            this.VND_tbxWebSite.Location = new System.Drawing.Point(400, 164);
            this.VND_tbxWebSite.MaxLength = 80;
            this.VND_tbxWebSite.Name = "VND_tbxWebSite";
            this.VND_tbxWebSite.Size = new System.Drawing.Size(168, 23);
            this.VND_tbxWebSite.TabIndex = 19;
            this.VND_tbxWebSite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxWebSite_KeyDown);
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label22.ForeColor = System.Drawing.Color.SlateGray;
            this.label22.Location = new System.Drawing.Point(17, 167);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(36, 16);
            this.label22.TabIndex = 16;
            this.label22.Text = "อีเมล";
            //
            // VND_tbxFaxNumber
            //
            this.VND_tbxFaxNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_tbxFaxNumber.ForeColor = System.Drawing.Color.Blue;
            this.VND_tbxFaxNumber.Location = new System.Drawing.Point(400, 132);
            this.VND_tbxFaxNumber.MaxLength = 50;
            this.VND_tbxFaxNumber.Name = "VND_tbxFaxNumber";
            this.VND_tbxFaxNumber.Size = new System.Drawing.Size(168, 23);
            this.VND_tbxFaxNumber.TabIndex = 15;
            this.VND_tbxFaxNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxFaxNumber_KeyDown);
            //
            // VND_tbxPhoneNumber
            //
            this.VND_tbxPhoneNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_tbxPhoneNumber.ForeColor = System.Drawing.Color.Blue;
            this.VND_tbxPhoneNumber.Location = new System.Drawing.Point(111, 132);
            this.VND_tbxPhoneNumber.MaxLength = 50;
            this.VND_tbxPhoneNumber.Name = "VND_tbxPhoneNumber";
            this.VND_tbxPhoneNumber.Size = new System.Drawing.Size(168, 23);
            this.VND_tbxPhoneNumber.TabIndex = 13;
            this.VND_tbxPhoneNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxPhoneNumber_KeyDown);
            //
            // VND_tbxAddress
            //
            this.VND_tbxAddress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_tbxAddress.ForeColor = System.Drawing.Color.Blue;
            this.VND_tbxAddress.Location = new System.Drawing.Point(111, 33);
            this.VND_tbxAddress.MaxLength = 50;
            this.VND_tbxAddress.Name = "VND_tbxAddress";
            this.VND_tbxAddress.Size = new System.Drawing.Size(168, 23);
            this.VND_tbxAddress.TabIndex = 1;
            this.VND_tbxAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxAddress_KeyDown);
            //
            // VND_cboProvince
            //
            this.VND_cboProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VND_cboProvince.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_cboProvince.ForeColor = System.Drawing.Color.Blue;
            this.VND_cboProvince.FormattingEnabled = true;
            this.VND_cboProvince.Location = new System.Drawing.Point(111, 99);
            this.VND_cboProvince.Name = "VND_cboProvince";
            this.VND_cboProvince.Size = new System.Drawing.Size(168, 24);
            this.VND_cboProvince.TabIndex = 9;
            this.VND_cboProvince.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_cboProvince_KeyDown);
            //
            // VND_tbxRoad
            //
            this.VND_tbxRoad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_tbxRoad.ForeColor = System.Drawing.Color.Blue;
            this.VND_tbxRoad.Location = new System.Drawing.Point(400, 33);
            this.VND_tbxRoad.MaxLength = 50;
            this.VND_tbxRoad.Name = "VND_tbxRoad";
            this.VND_tbxRoad.Size = new System.Drawing.Size(168, 23);
            this.VND_tbxRoad.TabIndex = 3;
            this.VND_tbxRoad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxRoad_KeyDown);
            //
            // VND_tbxPostalCode
            //
            this.VND_tbxPostalCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_tbxPostalCode.ForeColor = System.Drawing.Color.Blue;
            this.VND_tbxPostalCode.Location = new System.Drawing.Point(400, 99);
            this.VND_tbxPostalCode.MaxLength = 20;
            this.VND_tbxPostalCode.Name = "VND_tbxPostalCode";
            this.VND_tbxPostalCode.Size = new System.Drawing.Size(168, 23);
            this.VND_tbxPostalCode.TabIndex = 11;
            this.VND_tbxPostalCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxPostalCode_KeyDown);
            //
            // VND_tbxTambol
            //
            this.VND_tbxTambol.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_tbxTambol.ForeColor = System.Drawing.Color.Blue;
            this.VND_tbxTambol.Location = new System.Drawing.Point(111, 66);
            this.VND_tbxTambol.MaxLength = 50;
            this.VND_tbxTambol.Name = "VND_tbxTambol";
            this.VND_tbxTambol.Size = new System.Drawing.Size(168, 23);
            this.VND_tbxTambol.TabIndex = 5;
            this.VND_tbxTambol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxTambol_KeyDown);
            //
            // VND_tbxAmphur
            //
            this.VND_tbxAmphur.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_tbxAmphur.ForeColor = System.Drawing.Color.Blue;
            this.VND_tbxAmphur.Location = new System.Drawing.Point(400, 66);
            this.VND_tbxAmphur.MaxLength = 50;
            this.VND_tbxAmphur.Name = "VND_tbxAmphur";
            this.VND_tbxAmphur.Size = new System.Drawing.Size(168, 23);
            this.VND_tbxAmphur.TabIndex = 7;
            this.VND_tbxAmphur.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxAmphur_KeyDown);
            //
            // VND_gbxGeneral
            //
            this.VND_gbxGeneral.Controls.Add(this.label32);
            this.VND_gbxGeneral.Controls.Add(this.label35);
            this.VND_gbxGeneral.Controls.Add(this.label36);
            this.VND_gbxGeneral.Controls.Add(this.label37);
            this.VND_gbxGeneral.Controls.Add(this.label38);
            this.VND_gbxGeneral.Controls.Add(this.VND_tbxCompanyName);
            this.VND_gbxGeneral.Controls.Add(this.VND_tbxFirstName);
            this.VND_gbxGeneral.Controls.Add(this.VND_tbxLastName);
            this.VND_gbxGeneral.Controls.Add(this.VND_tbxMobileNumber);
            this.VND_gbxGeneral.Controls.Add(this.VND_tbxNickName);
            this.VND_gbxGeneral.Controls.Add(this.VND_tbxContactTitle);
            this.VND_gbxGeneral.Controls.Add(this.label39);
            this.VND_gbxGeneral.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.VND_gbxGeneral.ForeColor = System.Drawing.Color.DimGray;
            this.VND_gbxGeneral.Location = new System.Drawing.Point(399, 102);
            this.VND_gbxGeneral.Name = "VND_gbxGeneral";
            this.VND_gbxGeneral.Size = new System.Drawing.Size(586, 169);
            this.VND_gbxGeneral.TabIndex = 8;
            this.VND_gbxGeneral.TabStop = false;
            this.VND_gbxGeneral.Text = "[F6] - ข้อมูลทั่วไป";
            //
            // label32
            //
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label32.ForeColor = System.Drawing.Color.SlateGray;
            this.label32.Location = new System.Drawing.Point(17, 35);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(122, 16);
            this.label32.TabIndex = 0;
            this.label32.Text = "ชื่อบริษัท/ห้าง/ร้าน";
            //
            // label35
            //
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label35.ForeColor = System.Drawing.Color.SlateGray;
            this.label35.Location = new System.Drawing.Point(17, 71);
            this.label35.Name = "label35";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
