/*
 * Creates the tabbed screen's controls, positions them, and wires their events to form handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;


namespace BradeLix
{
    public partial class FormIM : UI_Screen
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIM));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageLIF = new System.Windows.Forms.TabPage();
			this.LIF_gbxReceivedInfo = new System.Windows.Forms.GroupBox();
			this.LIF_tbxRcNo = new System.Windows.Forms.TextBox();
			this.label50 = new System.Windows.Forms.Label();
			this.LIF_tbxReceiveRefNo = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.LIF_tbxLotReceiveDate = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.LIF_imbReload = new BradeLix.CTL_ImageButton();
			this.LIF_imbRoundPrice = new BradeLix.CTL_ImageButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.LIF_pbxInfoByLot = new System.Windows.Forms.PictureBox();
			this.LIF_pbxClearExpireDate = new System.Windows.Forms.PictureBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.LIF_pbxMnu_ItemList = new System.Windows.Forms.PictureBox();
			this.LIF_cmsItemList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.LIF_tsmiSortItemAsc = new System.Windows.Forms.ToolStripMenuItem();
			this.LIF_tsmiSortItemDesc = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.LIF_tsmiSortNameAsc = new System.Windows.Forms.ToolStripMenuItem();
			this.LIF_tsmiSortNameDesc = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.LIF_radBE = new System.Windows.Forms.RadioButton();
			this.LIF_radAD = new System.Windows.Forms.RadioButton();
			this.LIF_dgvItemList = new System.Windows.Forms.DataGridView();
			this.LIF_tbxMfgLotNo = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.LIF_cbxHideZero = new System.Windows.Forms.CheckBox();
			this.LIF_mtbExpireDate = new System.Windows.Forms.MaskedTextBox();
			this.LIF_lbLotList = new System.Windows.Forms.Label();
			this.LIF_dgvLotList = new System.Windows.Forms.DataGridView();
			this.LIF_lbItemPriceList = new System.Windows.Forms.Label();
			this.LIF_lbPriceList = new System.Windows.Forms.Label();
			this.LIF_lbItemList = new System.Windows.Forms.Label();
			this.LIF_dgvItemPriceList = new System.Windows.Forms.DataGridView();
			this.LIF_dgvLotPriceList = new System.Windows.Forms.DataGridView();
			this.label10 = new System.Windows.Forms.Label();
			this.LIF_lbOwner = new System.Windows.Forms.Label();
			this.LIF_tbxLotNo = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.LIF_tbxTradeName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.LIF_tbxItemCode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.LIF_panel1 = new System.Windows.Forms.Panel();
			this.LIF_cbxHideSuppressItem = new System.Windows.Forms.CheckBox();
			this.LIF_cboFilterMedType = new System.Windows.Forms.ComboBox();
			this.LIF_lbFilterMedType = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.LIF_imbClearTextSearch = new BradeLix.CTL_ImageButton();
			this.LIF_radSearchItemCode = new System.Windows.Forms.RadioButton();
			this.LIF_radSearchBarcode = new System.Windows.Forms.RadioButton();
			this.LIF_radSearchTradeName = new System.Windows.Forms.RadioButton();
			this.LIF_cbxSearchCond = new System.Windows.Forms.CheckBox();
			this.LIF_tbxTextSearch = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.LIF_cboFilterItemType = new System.Windows.Forms.ComboBox();
			this.label37 = new System.Windows.Forms.Label();
			this.LIF_pbxRebuildItemUnitCost = new System.Windows.Forms.PictureBox();
			this.tabPageLOC = new System.Windows.Forms.TabPage();
			this.LOC_gbx1 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label35 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.LOC_radAutoSelect = new System.Windows.Forms.RadioButton();
			this.LOC_radSaleLoc = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.LOC_btSaleLocDn = new System.Windows.Forms.Button();
			this.LOC_btSaleLocUp = new System.Windows.Forms.Button();
			this.label30 = new System.Windows.Forms.Label();
			this.LOC_dgvSaleLoc = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label42 = new System.Windows.Forms.Label();
			this.LOC_imbSave = new BradeLix.CTL_ImageButton();
			this.LOC_imbDelete = new BradeLix.CTL_ImageButton();
			this.LOC_imbChangeId = new BradeLix.CTL_ImageButton();
			this.label31 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.LOC_btNew = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.LOC_tbxLocId = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.LOC_cbxSuppress = new System.Windows.Forms.CheckBox();
			this.LOC_tbxLocName = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.LOC_imbReload = new BradeLix.CTL_ImageButton();
			this.LOC_imbRemoveSaleLoc = new BradeLix.CTL_ImageButton();
			this.LOC_imbAddSaleLoc = new BradeLix.CTL_ImageButton();
			this.label11 = new System.Windows.Forms.Label();
			this.LOC_dgvLocationList = new System.Windows.Forms.DataGridView();
			this.tabPageUNT = new System.Windows.Forms.TabPage();
			this.UNT_gbx1 = new System.Windows.Forms.GroupBox();
			this.UNT_tbxUnitDescEn = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.UNT_imbReload = new BradeLix.CTL_ImageButton();
			this.UNT_imbSave = new BradeLix.CTL_ImageButton();
			this.UNT_imbDelete = new BradeLix.CTL_ImageButton();
			this.UNT_imbChangeId = new BradeLix.CTL_ImageButton();
			this.label32 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.UNT_btNew = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.UNT_gbx2 = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.UNT_btDownScale = new System.Windows.Forms.Button();
			this.UNT_btUpScale = new System.Windows.Forms.Button();
			this.UNT_cbxSuppress = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.UNT_tbxUnitDescLocal = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.UNT_tbxUnitId = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.UNT_dgvUnitList = new System.Windows.Forms.DataGridView();
			this.tabPageCNV = new System.Windows.Forms.TabPage();
			this.tabPageTRN = new System.Windows.Forms.TabPage();
			this.tabPageADJ = new System.Windows.Forms.TabPage();
			this.tabPagePSM = new System.Windows.Forms.TabPage();
			this.PSM_llbNotReplace = new System.Windows.Forms.LinkLabel();
			this.PSM_imbReload = new BradeLix.CTL_ImageButton();
			this.PSM_cbxSelectAll = new System.Windows.Forms.CheckBox();
			this.PSM_lbNote1 = new System.Windows.Forms.Label();
			this.PSM_btSave = new System.Windows.Forms.Button();
			this.PSM_tbxPresaleLocId = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.PSM_tbxPresaleLotNo = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.PSM_lbNote2 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.PSM_tbxLocId = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.PSM_tbxLotNo = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.PSM_tbxReplaceQty = new System.Windows.Forms.TextBox();
			this.PSM_lbUnitDesc = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.PSM_tbxTradeName = new System.Windows.Forms.TextBox();
			this.PSM_tbxItemCode = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.PSM_dgvLotInfo = new System.Windows.Forms.DataGridView();
			this.PSM_dgvPresalePending = new System.Windows.Forms.DataGridView();
			this.LIF_cmsPresalePending = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tabPageRRQ = new System.Windows.Forms.TabPage();
			this.tabPageRTN = new System.Windows.Forms.TabPage();
			this.RTN_dgvOrderItems = new System.Windows.Forms.DataGridView();
			this.RTN_splc1 = new System.Windows.Forms.SplitContainer();
			this.label45 = new System.Windows.Forms.Label();
			this.RTN_lbOrderDateValue = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.RTN_cboLicenseId = new System.Windows.Forms.ComboBox();
			this.RTN_gbxOrderStatus = new System.Windows.Forms.GroupBox();
			this.RTN_radOrderStatus3 = new System.Windows.Forms.RadioButton();
			this.RTN_radOrderStatus1 = new System.Windows.Forms.RadioButton();
			this.RTN_radOrderStatus2 = new System.Windows.Forms.RadioButton();
			this.label79 = new System.Windows.Forms.Label();
			this.RTN_lbOrderTitle = new System.Windows.Forms.Label();
			this.RTN_lbDocNo = new System.Windows.Forms.Label();
			this.RTN_lbOrderDate = new System.Windows.Forms.Label();
			this.RTN_tbxBranchName = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.RTN_btSaveNewOrder = new System.Windows.Forms.Button();
			this.RTN_btNewOrder = new System.Windows.Forms.Button();
			this.RTN_btOrderDelete = new System.Windows.Forms.Button();
			this.RTN_btPrint = new System.Windows.Forms.Button();
			this.RTN_mccOrderNo = new System.Windows.Forms.TextBox();
			this.RTN_btTransferNow = new System.Windows.Forms.Button();
			this.RTN_btAddRow = new System.Windows.Forms.Button();
			this.RTN_lbUnitDesc = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.RTN_dgvStockList = new System.Windows.Forms.DataGridView();
			this.RTN_radBarcodeNoUsed = new System.Windows.Forms.RadioButton();
			this.RTN_radBarcodeUsed = new System.Windows.Forms.RadioButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.RTN_cboFilterMedType = new System.Windows.Forms.ComboBox();
			this.RTN_lbFilterMedType = new System.Windows.Forms.Label();
			this.RTN_cboFilterItemType = new System.Windows.Forms.ComboBox();
			this.label43 = new System.Windows.Forms.Label();
			this.RTN_lbDetailTitle = new System.Windows.Forms.Label();
			this.RTN_lbItemCode = new System.Windows.Forms.Label();
			this.RTN_atcBarcode = new System.Windows.Forms.TextBox();
			this.RTN_lbGenericName = new System.Windows.Forms.Label();
			this.RTN_lbBarcode = new System.Windows.Forms.Label();
			this.RTN_atcGenericName = new System.Windows.Forms.TextBox();
			this.label54 = new System.Windows.Forms.Label();
			this.RTN_mccItemCode = new System.Windows.Forms.TextBox();
			this.RTN_tbxRegNo = new System.Windows.Forms.TextBox();
			this.RTN_atcTradeName = new System.Windows.Forms.TextBox();
			this.RTN_lbTradeName = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.RTN_tbxQty = new System.Windows.Forms.TextBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.RTN_pbxItemImage = new System.Windows.Forms.PictureBox();
			this.RTN_pbxRemoteReceived = new System.Windows.Forms.PictureBox();
			this.tabPageRRC = new System.Windows.Forms.TabPage();
			this.RRC_linkCheck = new System.Windows.Forms.LinkLabel();
			this.RRC_imbCheck = new BradeLix.CTL_ImageButton();
			this.RRC_tbxReceiveNo = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.RRC_btReceive = new System.Windows.Forms.Button();
			this.RRC_dgvReceiveDetail = new System.Windows.Forms.DataGridView();
			this.RRC_dtpReceiveDate = new System.Windows.Forms.DateTimePicker();
			this.label48 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.RRC_dgvRtrnOrder = new System.Windows.Forms.DataGridView();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPageLIF.SuspendLayout();
			this.LIF_gbxReceivedInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LIF_pbxInfoByLot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LIF_pbxClearExpireDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LIF_pbxMnu_ItemList)).BeginInit();
			this.LIF_cmsItemList.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LIF_dgvItemList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LIF_dgvLotList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LIF_dgvItemPriceList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LIF_dgvLotPriceList)).BeginInit();
			this.LIF_panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LIF_pbxRebuildItemUnitCost)).BeginInit();
			this.tabPageLOC.SuspendLayout();
			this.LOC_gbx1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LOC_dgvSaleLoc)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LOC_dgvLocationList)).BeginInit();
			this.tabPageUNT.SuspendLayout();
			this.UNT_gbx1.SuspendLayout();
			this.UNT_gbx2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UNT_dgvUnitList)).BeginInit();
			this.tabPagePSM.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PSM_dgvLotInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PSM_dgvPresalePending)).BeginInit();
			this.tabPageRTN.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RTN_dgvOrderItems)).BeginInit();
			this.RTN_splc1.Panel1.SuspendLayout();
			this.RTN_splc1.Panel2.SuspendLayout();
			this.RTN_splc1.SuspendLayout();
			this.RTN_gbxOrderStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RTN_dgvStockList)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.panel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RTN_pbxItemImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RTN_pbxRemoteReceived)).BeginInit();
			this.tabPageRRC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RRC_dgvReceiveDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RRC_dgvRtrnOrder)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageLIF);
			this.tabControl1.Controls.Add(this.tabPageLOC);
			this.tabControl1.Controls.Add(this.tabPageUNT);
			this.tabControl1.Controls.Add(this.tabPageCNV);
			this.tabControl1.Controls.Add(this.tabPageTRN);
			this.tabControl1.Controls.Add(this.tabPageADJ);
			this.tabControl1.Controls.Add(this.tabPagePSM);
			this.tabControl1.Controls.Add(this.tabPageRRQ);
			this.tabControl1.Controls.Add(this.tabPageRTN);
			this.tabControl1.Controls.Add(this.tabPageRRC);
			this.tabControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.tabControl1.Location = new System.Drawing.Point(4, 84);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1013, 647);
			this.tabControl1.TabIndex = 5;
			this.tabControl1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyUp);
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPageLIF
			// 
			this.tabPageLIF.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageLIF.Controls.Add(this.LIF_gbxReceivedInfo);
			this.tabPageLIF.Controls.Add(this.LIF_imbReload);
			this.tabPageLIF.Controls.Add(this.LIF_imbRoundPrice);
			this.tabPageLIF.Controls.Add(this.pictureBox1);
			this.tabPageLIF.Controls.Add(this.LIF_pbxInfoByLot);
			this.tabPageLIF.Controls.Add(this.LIF_pbxClearExpireDate);
			this.tabPageLIF.Controls.Add(this.label24);
			this.tabPageLIF.Controls.Add(this.label23);
			this.tabPageLIF.Controls.Add(this.LIF_pbxMnu_ItemList);
			this.tabPageLIF.Controls.Add(this.groupBox2);
			this.tabPageLIF.Controls.Add(this.LIF_dgvItemList);
			this.tabPageLIF.Controls.Add(this.LIF_tbxMfgLotNo);
			this.tabPageLIF.Controls.Add(this.label12);
			this.tabPageLIF.Controls.Add(this.LIF_cbxHideZero);
			this.tabPageLIF.Controls.Add(this.LIF_mtbExpireDate);
			this.tabPageLIF.Controls.Add(this.LIF_lbLotList);
			this.tabPageLIF.Controls.Add(this.LIF_dgvLotList);
			this.tabPageLIF.Controls.Add(this.LIF_lbItemPriceList);
			this.tabPageLIF.Controls.Add(this.LIF_lbPriceList);
			this.tabPageLIF.Controls.Add(this.LIF_lbItemList);
			this.tabPageLIF.Controls.Add(this.LIF_dgvItemPriceList);
			this.tabPageLIF.Controls.Add(this.LIF_dgvLotPriceList);
			this.tabPageLIF.Controls.Add(this.label10);
			this.tabPageLIF.Controls.Add(this.LIF_lbOwner);
			this.tabPageLIF.Controls.Add(this.LIF_tbxLotNo);
			this.tabPageLIF.Controls.Add(this.label8);
			this.tabPageLIF.Controls.Add(this.LIF_tbxTradeName);
			this.tabPageLIF.Controls.Add(this.label4);
			this.tabPageLIF.Controls.Add(this.LIF_tbxItemCode);
			this.tabPageLIF.Controls.Add(this.label3);
			this.tabPageLIF.Controls.Add(this.LIF_panel1);
			this.tabPageLIF.Controls.Add(this.LIF_pbxRebuildItemUnitCost);
			this.tabPageLIF.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.tabPageLIF.ForeColor = System.Drawing.Color.Navy;
			this.tabPageLIF.Location = new System.Drawing.Point(4, 25);
			this.tabPageLIF.Name = "tabPageLIF";
			this.tabPageLIF.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLIF.Size = new System.Drawing.Size(1005, 618);
			this.tabPageLIF.TabIndex = 3;
			this.tabPageLIF.Text = "กำหนดราคาขาย/ข้อมูลล็อต";
			// 
			// LIF_gbxReceivedInfo
			// 
			this.LIF_gbxReceivedInfo.Controls.Add(this.LIF_tbxRcNo);
			this.LIF_gbxReceivedInfo.Controls.Add(this.label50);
			this.LIF_gbxReceivedInfo.Controls.Add(this.LIF_tbxReceiveRefNo);
			this.LIF_gbxReceivedInfo.Controls.Add(this.label49);
			this.LIF_gbxReceivedInfo.Controls.Add(this.LIF_tbxLotReceiveDate);
			this.LIF_gbxReceivedInfo.Controls.Add(this.label9);
			this.LIF_gbxReceivedInfo.Location = new System.Drawing.Point(442, 185);
			this.LIF_gbxReceivedInfo.Name = "LIF_gbxReceivedInfo";
			this.LIF_gbxReceivedInfo.Size = new System.Drawing.Size(377, 97);
			this.LIF_gbxReceivedInfo.TabIndex = 20;
			this.LIF_gbxReceivedInfo.TabStop = false;
			this.LIF_gbxReceivedInfo.Text = "ข้อมูลการรับสินค้า";
			// 
			// LIF_tbxRcNo
			// 
			this.LIF_tbxRcNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LIF_tbxRcNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LIF_tbxRcNo.ForeColor = System.Drawing.Color.Green;
			this.LIF_tbxRcNo.Location = new System.Drawing.Point(131, 44);
			this.LIF_tbxRcNo.Name = "LIF_tbxRcNo";
			this.LIF_tbxRcNo.ReadOnly = true;
			this.LIF_tbxRcNo.Size = new System.Drawing.Size(206, 22);
			this.LIF_tbxRcNo.TabIndex = 3;
			this.LIF_tbxRcNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label50.ForeColor = System.Drawing.Color.DimGray;
			this.label50.Location = new System.Drawing.Point(16, 47);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(87, 14);
			this.label50.TabIndex = 2;
			this.label50.Text = "เลขที่ใบรับสินค้า";
			// 
			// LIF_tbxReceiveRefNo
			// 
			this.LIF_tbxReceiveRefNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LIF_tbxReceiveRefNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LIF_tbxReceiveRefNo.ForeColor = System.Drawing.Color.Green;
			this.LIF_tbxReceiveRefNo.Location = new System.Drawing.Point(131, 68);
			this.LIF_tbxReceiveRefNo.Name = "LIF_tbxReceiveRefNo";
			this.LIF_tbxReceiveRefNo.ReadOnly = true;
			this.LIF_tbxReceiveRefNo.Size = new System.Drawing.Size(206, 22);
			this.LIF_tbxReceiveRefNo.TabIndex = 5;
			this.LIF_tbxReceiveRefNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label49.ForeColor = System.Drawing.Color.DimGray;
			this.label49.Location = new System.Drawing.Point(16, 70);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(102, 14);
			this.label49.TabIndex = 4;
			this.label49.Text = "เลขที่เอกสารอ้างอิง\r\n";
			// 
			// LIF_tbxLotReceiveDate
			// 
			this.LIF_tbxLotReceiveDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LIF_tbxLotReceiveDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LIF_tbxLotReceiveDate.ForeColor = System.Drawing.Color.Navy;
			this.LIF_tbxLotReceiveDate.Location = new System.Drawing.Point(131, 20);
			this.LIF_tbxLotReceiveDate.Name = "LIF_tbxLotReceiveDate";
			this.LIF_tbxLotReceiveDate.ReadOnly = true;
			this.LIF_tbxLotReceiveDate.Size = new System.Drawing.Size(160, 22);
			this.LIF_tbxLotReceiveDate.TabIndex = 1;
			this.LIF_tbxLotReceiveDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label9.ForeColor = System.Drawing.Color.DimGray;
			this.label9.Location = new System.Drawing.Point(16, 22);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(59, 14);
			this.label9.TabIndex = 0;
			this.label9.Text = "วันที่รับเข้า";
			// 
			// LIF_imbReload
			// 
			this.LIF_imbReload.AutoSize = true;
			this.LIF_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LIF_imbReload.BackColor = System.Drawing.Color.Gray;
			this.LIF_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LIF_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
			this.LIF_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
			this.LIF_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
			this.LIF_imbReload.Location = new System.Drawing.Point(387, 13);
			this.LIF_imbReload.Margin = new System.Windows.Forms.Padding(0);
			this.LIF_imbReload.Name = "LIF_imbReload";
			this.LIF_imbReload.Size = new System.Drawing.Size(25, 25);
			this.LIF_imbReload.TabIndex = 1;
			this.toolTip1.SetToolTip(this.LIF_imbReload, "Reload");
			this.LIF_imbReload.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.LIF_imbReload_ImageButtonMouseClick);
			// 
			// LIF_imbRoundPrice
			// 
			this.LIF_imbRoundPrice.AutoSize = true;
			this.LIF_imbRoundPrice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LIF_imbRoundPrice.BackColor = System.Drawing.Color.Transparent;
			this.LIF_imbRoundPrice.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LIF_imbRoundPrice.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_round_price;
			this.LIF_imbRoundPrice.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_round_price_dn;
			this.LIF_imbRoundPrice.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_round_price_up;
			this.LIF_imbRoundPrice.Location = new System.Drawing.Point(862, 19);
			this.LIF_imbRoundPrice.Margin = new System.Windows.Forms.Padding(0);
			this.LIF_imbRoundPrice.Name = "LIF_imbRoundPrice";
			this.LIF_imbRoundPrice.Size = new System.Drawing.Size(119, 85);
			this.LIF_imbRoundPrice.TabIndex = 26;
			this.LIF_imbRoundPrice.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.LIF_imbRoundPrice_ImageButtonMouseClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::BradeLix.Properties.Resources.ico_info;
			this.pictureBox1.Location = new System.Drawing.Point(950, 452);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(31, 18);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 101;
			this.pictureBox1.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox1, "ใช้ในกรณีทั่วไป");
			// 
			// LIF_pbxInfoByLot
			// 
			this.LIF_pbxInfoByLot.Image = global::BradeLix.Properties.Resources.ico_info;
			this.LIF_pbxInfoByLot.Location = new System.Drawing.Point(949, 290);
			this.LIF_pbxInfoByLot.Name = "LIF_pbxInfoByLot";
			this.LIF_pbxInfoByLot.Size = new System.Drawing.Size(31, 18);
			this.LIF_pbxInfoByLot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.LIF_pbxInfoByLot.TabIndex = 100;
			this.LIF_pbxInfoByLot.TabStop = false;
			this.toolTip1.SetToolTip(this.LIF_pbxInfoByLot, "ใช้เมื่อต้องการกำหนดราคาสำหรับล็อตนี้เป็นกรณีพิเศษ");
			// 
			// LIF_pbxClearExpireDate
			// 
			this.LIF_pbxClearExpireDate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LIF_pbxClearExpireDate.Image = global::BradeLix.Properties.Resources.bt_eraser01;
			this.LIF_pbxClearExpireDate.Location = new System.Drawing.Point(743, 141);
			this.LIF_pbxClearExpireDate.Name = "LIF_pbxClearExpireDate";
			this.LIF_pbxClearExpireDate.Size = new System.Drawing.Size(36, 36);
			this.LIF_pbxClearExpireDate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.LIF_pbxClearExpireDate.TabIndex = 99;
			this.LIF_pbxClearExpireDate.TabStop = false;
			this.toolTip1.SetToolTip(this.LIF_pbxClearExpireDate, "ลบวันหมดอายุ");
			this.LIF_pbxClearExpireDate.MouseLeave += new System.EventHandler(this.LIF_pbxClearExpireDate_MouseLeave);
			this.LIF_pbxClearExpireDate.Click += new System.EventHandler(this.LIF_pbxClearExpireDate_Click);
			this.LIF_pbxClearExpireDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LIF_pbxClearExpireDate_MouseDown);
			this.LIF_pbxClearExpireDate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LIF_pbxClearExpireDate_MouseUp);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label24.ForeColor = System.Drawing.Color.DimGray;
			this.label24.Location = new System.Drawing.Point(529, 151);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(37, 14);
			this.label24.TabIndex = 18;
			this.label24.Text = "[F10]";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label23.ForeColor = System.Drawing.Color.DimGray;
			this.label23.Location = new System.Drawing.Point(536, 118);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(30, 14);
			this.label23.TabIndex = 15;
			this.label23.Text = "[F9]";
			// 
			// LIF_pbxMnu_ItemList
			// 
			this.LIF_pbxMnu_ItemList.ContextMenuStrip = this.LIF_cmsItemList;
			this.LIF_pbxMnu_ItemList.Image = global::BradeLix.Properties.Resources.ico_call_menu;
			this.LIF_pbxMnu_ItemList.Location = new System.Drawing.Point(19, 17);
			this.LIF_pbxMnu_ItemList.Name = "LIF_pbxMnu_ItemList";
			this.LIF_pbxMnu_ItemList.Size = new System.Drawing.Size(13, 14);
			this.LIF_pbxMnu_ItemList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.LIF_pbxMnu_ItemList.TabIndex = 96;
			this.LIF_pbxMnu_ItemList.TabStop = false;
			// 
			// LIF_cmsItemList
			// 
			this.LIF_cmsItemList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LIF_tsmiSortItemAsc,
            this.LIF_tsmiSortItemDesc,
            this.toolStripMenuItem1,
            this.LIF_tsmiSortNameAsc,
            this.LIF_tsmiSortNameDesc});
			this.LIF_cmsItemList.Name = "MED_cmsItemList";
			this.LIF_cmsItemList.Size = new System.Drawing.Size(257, 98);
			// 
			// LIF_tsmiSortItemAsc
			// 
			this.LIF_tsmiSortItemAsc.Name = "LIF_tsmiSortItemAsc";
			this.LIF_tsmiSortItemAsc.ShortcutKeyDisplayString = "Ctrl+H";
			this.LIF_tsmiSortItemAsc.Size = new System.Drawing.Size(256, 22);
			this.LIF_tsmiSortItemAsc.Text = "เรียง รหัสสินค้า จาก A-Z, ก-ฮ";
			this.LIF_tsmiSortItemAsc.Click += new System.EventHandler(this.LIF_tsmiSortItemAsc_Click);
			// 
			// LIF_tsmiSortItemDesc
			// 
			this.LIF_tsmiSortItemDesc.Name = "LIF_tsmiSortItemDesc";
			this.LIF_tsmiSortItemDesc.ShortcutKeyDisplayString = "Ctrl+J";
			this.LIF_tsmiSortItemDesc.Size = new System.Drawing.Size(256, 22);
			this.LIF_tsmiSortItemDesc.Text = "เรียง รหัสสินค้า จาก Z-A, ฮ-ก";
			this.LIF_tsmiSortItemDesc.Click += new System.EventHandler(this.LIF_tsmiSortItemDesc_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(253, 6);
			// 
			// LIF_tsmiSortNameAsc
			// 
			this.LIF_tsmiSortNameAsc.Name = "LIF_tsmiSortNameAsc";
			this.LIF_tsmiSortNameAsc.ShortcutKeyDisplayString = "Ctrl+N";
			this.LIF_tsmiSortNameAsc.Size = new System.Drawing.Size(256, 22);
			this.LIF_tsmiSortNameAsc.Text = "เรียง ชื่อการค้า จาก A-Z, ก-ฮ";
			this.LIF_tsmiSortNameAsc.Click += new System.EventHandler(this.LIF_tsmiSortNameAsc_Click);
			// 
			// LIF_tsmiSortNameDesc
			// 
			this.LIF_tsmiSortNameDesc.Name = "LIF_tsmiSortNameDesc";
			this.LIF_tsmiSortNameDesc.ShortcutKeyDisplayString = "Ctrl+M";
			this.LIF_tsmiSortNameDesc.Size = new System.Drawing.Size(256, 22);
			this.LIF_tsmiSortNameDesc.Text = "เรียง ชื่อการค้า จาก Z-A, ฮ-ก";
			this.LIF_tsmiSortNameDesc.Click += new System.EventHandler(this.LIF_tsmiSortNameDesc_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.LIF_radBE);
			this.groupBox2.Controls.Add(this.LIF_radAD);
			this.groupBox2.ForeColor = System.Drawing.Color.DimGray;
			this.groupBox2.Location = new System.Drawing.Point(830, 205);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(152, 77);
			this.groupBox2.TabIndex = 21;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "[F3] - แสดงปีเป็น..";
			// 
			// LIF_radBE
			// 
			this.LIF_radBE.AutoSize = true;
			this.LIF_radBE.FlatAppearance.BorderSize = 0;
			this.LIF_radBE.ForeColor = System.Drawing.Color.Green;
			this.LIF_radBE.Location = new System.Drawing.Point(21, 22);
			this.LIF_radBE.Name = "LIF_radBE";
			this.LIF_radBE.Size = new System.Drawing.Size(87, 20);
			this.LIF_radBE.TabIndex = 0;
			this.LIF_radBE.Text = "พุทธศักราช";
			this.LIF_radBE.UseVisualStyleBackColor = true;
			this.LIF_radBE.CheckedChanged += new System.EventHandler(this.LIF_radBE_CheckedChanged);
			// 
			// LIF_radAD
			// 
			this.LIF_radAD.AutoSize = true;
			this.LIF_radAD.FlatAppearance.BorderSize = 0;
			this.LIF_radAD.ForeColor = System.Drawing.Color.Blue;
			this.LIF_radAD.Location = new System.Drawing.Point(21, 44);
			this.LIF_radAD.Name = "LIF_radAD";
			this.LIF_radAD.Size = new System.Drawing.Size(92, 20);
			this.LIF_radAD.TabIndex = 1;
			this.LIF_radAD.Text = "คริสตศักราช";
			this.LIF_radAD.UseVisualStyleBackColor = true;
			this.LIF_radAD.CheckedChanged += new System.EventHandler(this.LIF_radAD_CheckedChanged);
			// 
			// LIF_dgvItemList
			// 
			this.LIF_dgvItemList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LIF_dgvItemList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.LIF_dgvItemList.Location = new System.Drawing.Point(15, 38);
			this.LIF_dgvItemList.MultiSelect = false;
			this.LIF_dgvItemList.Name = "LIF_dgvItemList";
			this.LIF_dgvItemList.RowTemplate.Height = 24;
			this.LIF_dgvItemList.Size = new System.Drawing.Size(397, 256);
			this.LIF_dgvItemList.TabIndex = 2;
			this.LIF_dgvItemList.SelectionChanged += new System.EventHandler(this.LIF_dgvItemList_SelectionChanged);
			// 
			// LIF_tbxMfgLotNo
			// 
			this.LIF_tbxMfgLotNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LIF_tbxMfgLotNo.ForeColor = System.Drawing.Color.Navy;
			this.LIF_tbxMfgLotNo.Location = new System.Drawing.Point(573, 115);
			this.LIF_tbxMfgLotNo.MaxLength = 50;
			this.LIF_tbxMfgLotNo.Name = "LIF_tbxMfgLotNo";
			this.LIF_tbxMfgLotNo.Size = new System.Drawing.Size(206, 23);
			this.LIF_tbxMfgLotNo.TabIndex = 16;
			this.LIF_tbxMfgLotNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.LIF_tbxMfgLotNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LIF_tbxMfgLotNo_KeyDown);
			this.LIF_tbxMfgLotNo.Leave += new System.EventHandler(this.LIF_tbxMfgLotNo_Leave);
			this.LIF_tbxMfgLotNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LIF_tbxMfgLotNo_KeyPress);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(448, 119);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(76, 16);
			this.label12.TabIndex = 14;
			this.label12.Text = "ล็อตการผลิต";
			// 
			// LIF_cbxHideZero
			// 
			this.LIF_cbxHideZero.AutoSize = true;
			this.LIF_cbxHideZero.BackColor = System.Drawing.Color.Gray;
			this.LIF_cbxHideZero.Checked = true;
			this.LIF_cbxHideZero.CheckState = System.Windows.Forms.CheckState.Checked;
			this.LIF_cbxHideZero.ForeColor = System.Drawing.Color.Yellow;
			this.LIF_cbxHideZero.Location = new System.Drawing.Point(234, 469);
			this.LIF_cbxHideZero.Name = "LIF_cbxHideZero";
			this.LIF_cbxHideZero.Size = new System.Drawing.Size(175, 20);
			this.LIF_cbxHideZero.TabIndex = 5;
			this.LIF_cbxHideZero.Text = "ซ่อนล็อตที่สต็อคเป็น \"ศูนย์\"";
			this.LIF_cbxHideZero.UseVisualStyleBackColor = false;
			this.LIF_cbxHideZero.CheckedChanged += new System.EventHandler(this.LIF_cbxHideZero_CheckedChanged);
			// 
			// LIF_mtbExpireDate
			// 
			this.LIF_mtbExpireDate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LIF_mtbExpireDate.ForeColor = System.Drawing.Color.Navy;
			this.LIF_mtbExpireDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.LIF_mtbExpireDate.Location = new System.Drawing.Point(573, 146);
			this.LIF_mtbExpireDate.Mask = "00/00/0000";
			this.LIF_mtbExpireDate.Name = "LIF_mtbExpireDate";
			this.LIF_mtbExpireDate.Size = new System.Drawing.Size(160, 26);
			this.LIF_mtbExpireDate.TabIndex = 19;
			this.LIF_mtbExpireDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.LIF_mtbExpireDate, "ระบุเป็น วัน/เดือน/ปี\r\n(กดปุ่ม Esc เพื่อลบวันที่)");
			this.LIF_mtbExpireDate.ValidatingType = typeof(System.DateTime);
			this.LIF_mtbExpireDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LIF_mtbExpireDate_KeyDown);
			this.LIF_mtbExpireDate.Validating += new System.ComponentModel.CancelEventHandler(this.LIF_mtbExpireDate_Validating);
			this.LIF_mtbExpireDate.Validated += new System.EventHandler(this.LIF_mtbExpireDate_Validated);
			this.LIF_mtbExpireDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LIF_mtbExpireDate_KeyPress);
			// 
			// LIF_lbLotList
			// 
			this.LIF_lbLotList.BackColor = System.Drawing.Color.Transparent;
			this.LIF_lbLotList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.LIF_lbLotList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LIF_lbLotList.ForeColor = System.Drawing.Color.White;
			this.LIF_lbLotList.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
			this.LIF_lbLotList.Location = new System.Drawing.Point(15, 468);
			this.LIF_lbLotList.Name = "LIF_lbLotList";
			this.LIF_lbLotList.Size = new System.Drawing.Size(397, 25);
			this.LIF_lbLotList.TabIndex = 4;
			this.LIF_lbLotList.Text = "[F5] - เลือกล็อต";
			this.LIF_lbLotList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LIF_dgvLotList
			// 
			this.LIF_dgvLotList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LIF_dgvLotList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.LIF_dgvLotList.Location = new System.Drawing.Point(15, 493);
			this.LIF_dgvLotList.MultiSelect = false;
			this.LIF_dgvLotList.Name = "LIF_dgvLotList";
			this.LIF_dgvLotList.RowTemplate.Height = 24;
			this.LIF_dgvLotList.Size = new System.Drawing.Size(397, 113);
			this.LIF_dgvLotList.TabIndex = 6;
			this.LIF_dgvLotList.SelectionChanged += new System.EventHandler(this.LIF_dgvLotList_SelectionChanged);
			// 
			// LIF_lbItemPriceList
			// 
			this.LIF_lbItemPriceList.BackColor = System.Drawing.Color.Transparent;
			this.LIF_lbItemPriceList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.LIF_lbItemPriceList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LIF_lbItemPriceList.ForeColor = System.Drawing.Color.MediumBlue;
			this.LIF_lbItemPriceList.Image = global::BradeLix.Properties.Resources.caption_bar_yellow_long;
			this.LIF_lbItemPriceList.Location = new System.Drawing.Point(448, 451);
			this.LIF_lbItemPriceList.Name = "LIF_lbItemPriceList";
			this.LIF_lbItemPriceList.Size = new System.Drawing.Size(534, 22);
			this.LIF_lbItemPriceList.TabIndex = 24;
			this.LIF_lbItemPriceList.Text = "[F12] - กำหนดราคาขายเป็นรายสินค้า";
			this.LIF_lbItemPriceList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LIF_lbPriceList
			// 
			this.LIF_lbPriceList.BackColor = System.Drawing.Color.Transparent;
			this.LIF_lbPriceList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.LIF_lbPriceList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LIF_lbPriceList.ForeColor = System.Drawing.Color.MediumBlue;
			this.LIF_lbPriceList.Image = global::BradeLix.Properties.Resources.caption_bar_yellow_long;
			this.LIF_lbPriceList.Location = new System.Drawing.Point(448, 290);
			this.LIF_lbPriceList.Name = "LIF_lbPriceList";
			this.LIF_lbPriceList.Size = new System.Drawing.Size(534, 22);
			this.LIF_lbPriceList.TabIndex = 22;
			this.LIF_lbPriceList.Text = "[F11] - กำหนดราคาขายเป็นรายล็อต";
			this.LIF_lbPriceList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LIF_lbItemList
			// 
			this.LIF_lbItemList.BackColor = System.Drawing.Color.Transparent;
			this.LIF_lbItemList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.LIF_lbItemList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LIF_lbItemList.ForeColor = System.Drawing.Color.White;
			this.LIF_lbItemList.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
			this.LIF_lbItemList.Location = new System.Drawing.Point(15, 13);
			this.LIF_lbItemList.Name = "LIF_lbItemList";
			this.LIF_lbItemList.Size = new System.Drawing.Size(397, 25);
			this.LIF_lbItemList.TabIndex = 0;
			this.LIF_lbItemList.Text = "[F4] - เลือกรายการสินค้า";
			this.LIF_lbItemList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LIF_dgvItemPriceList
			// 
			this.LIF_dgvItemPriceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.LIF_dgvItemPriceList.Location = new System.Drawing.Point(448, 473);
			this.LIF_dgvItemPriceList.Name = "LIF_dgvItemPriceList";
			this.LIF_dgvItemPriceList.RowTemplate.Height = 24;
			this.LIF_dgvItemPriceList.Size = new System.Drawing.Size(534, 127);
			this.LIF_dgvItemPriceList.TabIndex = 25;
			this.LIF_dgvItemPriceList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LIF_dgvItemPriceList_CellContentClick);
			// 
			// LIF_dgvLotPriceList
			// 
			this.LIF_dgvLotPriceList.BackgroundColor = System.Drawing.Color.LightSteelBlue;
			this.LIF_dgvLotPriceList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LIF_dgvLotPriceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.LIF_dgvLotPriceList.Location = new System.Drawing.Point(448, 312);
			this.LIF_dgvLotPriceList.Name = "LIF_dgvLotPriceList";
			this.LIF_dgvLotPriceList.RowTemplate.Height = 24;
			this.LIF_dgvLotPriceList.Size = new System.Drawing.Size(534, 127);
			this.LIF_dgvLotPriceList.TabIndex = 23;
			this.LIF_dgvLotPriceList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LIF_dgvLotPriceList_CellContentClick);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label10.ForeColor = System.Drawing.Color.DarkRed;
			this.label10.Location = new System.Drawing.Point(448, 151);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(75, 16);
			this.label10.TabIndex = 17;
			this.label10.Text = "วันหมดอายุ";
			// 
			// LIF_lbOwner
			// 
			this.LIF_lbOwner.AutoSize = true;
			this.LIF_lbOwner.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.LIF_lbOwner.ForeColor = System.Drawing.Color.MediumVioletRed;
			this.LIF_lbOwner.Location = new System.Drawing.Point(788, 88);
			this.LIF_lbOwner.Name = "LIF_lbOwner";
			this.LIF_lbOwner.Size = new System.Drawing.Size(0, 14);
			this.LIF_lbOwner.TabIndex = 13;
			// 
			// LIF_tbxLotNo
			// 
			this.LIF_tbxLotNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LIF_tbxLotNo.ForeColor = System.Drawing.Color.Green;
			this.LIF_tbxLotNo.Location = new System.Drawing.Point(573, 83);
			this.LIF_tbxLotNo.Name = "LIF_tbxLotNo";
			this.LIF_tbxLotNo.ReadOnly = true;
			this.LIF_tbxLotNo.Size = new System.Drawing.Size(206, 23);
			this.LIF_tbxLotNo.TabIndex = 12;
			this.LIF_tbxLotNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(448, 86);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(82, 16);
			this.label8.TabIndex = 11;
			this.label8.Text = "หมายเลขล็อต";
			// 
			// LIF_tbxTradeName
			// 
			this.LIF_tbxTradeName.ForeColor = System.Drawing.Color.Navy;
			this.LIF_tbxTradeName.Location = new System.Drawing.Point(573, 52);
			this.LIF_tbxTradeName.Name = "LIF_tbxTradeName";
			this.LIF_tbxTradeName.ReadOnly = true;
			this.LIF_tbxTradeName.Size = new System.Drawing.Size(247, 23);
			this.LIF_tbxTradeName.TabIndex = 10;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(448, 55);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 16);
			this.label4.TabIndex = 9;
			this.label4.Text = "ชื่อการค้า";
			// 
			// LIF_tbxItemCode
			// 
			this.LIF_tbxItemCode.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.LIF_tbxItemCode.ForeColor = System.Drawing.Color.Navy;
			this.LIF_tbxItemCode.Location = new System.Drawing.Point(573, 19);
			this.LIF_tbxItemCode.Name = "LIF_tbxItemCode";
			this.LIF_tbxItemCode.ReadOnly = true;
			this.LIF_tbxItemCode.Size = new System.Drawing.Size(206, 26);
			this.LIF_tbxItemCode.TabIndex = 8;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(448, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(101, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "รหัสสินค้า/รหัสยา";
			// 
			// LIF_panel1
			// 
			this.LIF_panel1.BackColor = System.Drawing.Color.Transparent;
			this.LIF_panel1.BackgroundImage = global::BradeLix.Properties.Resources.panel_01;
			this.LIF_panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.LIF_panel1.Controls.Add(this.LIF_cbxHideSuppressItem);
			this.LIF_panel1.Controls.Add(this.LIF_cboFilterMedType);
			this.LIF_panel1.Controls.Add(this.LIF_lbFilterMedType);
			this.LIF_panel1.Controls.Add(this.panel4);
			this.LIF_panel1.Controls.Add(this.LIF_cboFilterItemType);
			this.LIF_panel1.Controls.Add(this.label37);
			this.LIF_panel1.Location = new System.Drawing.Point(6, 281);
			this.LIF_panel1.Name = "LIF_panel1";
			this.LIF_panel1.Size = new System.Drawing.Size(414, 190);
			this.LIF_panel1.TabIndex = 3;
			// 
			// LIF_cbxHideSuppressItem
			// 
			this.LIF_cbxHideSuppressItem.AutoSize = true;
			this.LIF_cbxHideSuppressItem.Checked = true;
			this.LIF_cbxHideSuppressItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.LIF_cbxHideSuppressItem.ForeColor = System.Drawing.Color.White;
			this.LIF_cbxHideSuppressItem.Location = new System.Drawing.Point(23, 150);
			this.LIF_cbxHideSuppressItem.Name = "LIF_cbxHideSuppressItem";
			this.LIF_cbxHideSuppressItem.Size = new System.Drawing.Size(143, 20);
			this.LIF_cbxHideSuppressItem.TabIndex = 123;
			this.LIF_cbxHideSuppressItem.Text = "ซ่อนรายการที่ถูกระงับ";
			this.LIF_cbxHideSuppressItem.UseVisualStyleBackColor = true;
			this.LIF_cbxHideSuppressItem.CheckedChanged += new System.EventHandler(this.LIF_cbxHideSuppressItem_CheckedChanged);
			// 
			// LIF_cboFilterMedType
			// 
			this.LIF_cboFilterMedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LIF_cboFilterMedType.FormattingEnabled = true;
			this.LIF_cboFilterMedType.Location = new System.Drawing.Point(155, 123);
			this.LIF_cboFilterMedType.Name = "LIF_cboFilterMedType";
			this.LIF_cboFilterMedType.Size = new System.Drawing.Size(234, 24);
			this.LIF_cboFilterMedType.TabIndex = 4;
			this.LIF_cboFilterMedType.SelectedIndexChanged += new System.EventHandler(this.LIF_cboFilterMedType_SelectedIndexChanged);
			// 
			// LIF_lbFilterMedType
			// 
			this.LIF_lbFilterMedType.AutoSize = true;
			this.LIF_lbFilterMedType.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LIF_lbFilterMedType.ForeColor = System.Drawing.Color.MistyRose;
			this.LIF_lbFilterMedType.Location = new System.Drawing.Point(20, 123);
			this.LIF_lbFilterMedType.Name = "LIF_lbFilterMedType";
			this.LIF_lbFilterMedType.Size = new System.Drawing.Size(126, 24);
			this.LIF_lbFilterMedType.TabIndex = 3;
			this.LIF_lbFilterMedType.Text = "กรองตามประเภทยา";
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel4.Controls.Add(this.LIF_imbClearTextSearch);
			this.panel4.Controls.Add(this.LIF_radSearchItemCode);
			this.panel4.Controls.Add(this.LIF_radSearchBarcode);
			this.panel4.Controls.Add(this.LIF_radSearchTradeName);
			this.panel4.Controls.Add(this.LIF_cbxSearchCond);
			this.panel4.Controls.Add(this.LIF_tbxTextSearch);
			this.panel4.Controls.Add(this.label22);
			this.panel4.Location = new System.Drawing.Point(11, 16);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(390, 68);
			this.panel4.TabIndex = 0;
			// 
			// LIF_imbClearTextSearch
			// 
			this.LIF_imbClearTextSearch.AutoSize = true;
			this.LIF_imbClearTextSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LIF_imbClearTextSearch.BackColor = System.Drawing.Color.Transparent;
			this.LIF_imbClearTextSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LIF_imbClearTextSearch.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_eraser02;
			this.LIF_imbClearTextSearch.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_eraser02_;
			this.LIF_imbClearTextSearch.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_eraser02;
			this.LIF_imbClearTextSearch.Location = new System.Drawing.Point(201, 34);
			this.LIF_imbClearTextSearch.Margin = new System.Windows.Forms.Padding(0);
			this.LIF_imbClearTextSearch.Name = "LIF_imbClearTextSearch";
			this.LIF_imbClearTextSearch.Size = new System.Drawing.Size(26, 26);
			this.LIF_imbClearTextSearch.TabIndex = 5;
			this.LIF_imbClearTextSearch.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.LIF_imbClearTextSearch_ImageButtonMouseClick);
			// 
			// LIF_radSearchItemCode
			// 
			this.LIF_radSearchItemCode.Appearance = System.Windows.Forms.Appearance.Button;
			this.LIF_radSearchItemCode.Checked = true;
			this.LIF_radSearchItemCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LIF_radSearchItemCode.Location = new System.Drawing.Point(104, 6);
			this.LIF_radSearchItemCode.Name = "LIF_radSearchItemCode";
			this.LIF_radSearchItemCode.Size = new System.Drawing.Size(92, 24);
			this.LIF_radSearchItemCode.TabIndex = 1;
			this.LIF_radSearchItemCode.TabStop = true;
			this.LIF_radSearchItemCode.Text = "F6 - รหัสสินค้า";
			this.LIF_radSearchItemCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LIF_radSearchItemCode.UseVisualStyleBackColor = true;
			this.LIF_radSearchItemCode.Click += new System.EventHandler(this.LIF_radSearchItemCode_Click);
			this.LIF_radSearchItemCode.CheckedChanged += new System.EventHandler(this.LIF_radSearchItemCode_CheckedChanged);
			// 
			// LIF_radSearchBarcode
			// 
			this.LIF_radSearchBarcode.Appearance = System.Windows.Forms.Appearance.Button;
			this.LIF_radSearchBarcode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LIF_radSearchBarcode.Location = new System.Drawing.Point(286, 6);
			this.LIF_radSearchBarcode.Name = "LIF_radSearchBarcode";
			this.LIF_radSearchBarcode.Size = new System.Drawing.Size(92, 24);
			this.LIF_radSearchBarcode.TabIndex = 3;
			this.LIF_radSearchBarcode.Text = "F8 - บาร์โค้ด";
			this.LIF_radSearchBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LIF_radSearchBarcode.UseVisualStyleBackColor = true;
			this.LIF_radSearchBarcode.Click += new System.EventHandler(this.LIF_radSearchBarcode_Click);
			this.LIF_radSearchBarcode.CheckedChanged += new System.EventHandler(this.LIF_radSearchBarcode_CheckedChanged);
			// 
			// LIF_radSearchTradeName
			// 
			this.LIF_radSearchTradeName.Appearance = System.Windows.Forms.Appearance.Button;
			this.LIF_radSearchTradeName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LIF_radSearchTradeName.Location = new System.Drawing.Point(195, 6);
			this.LIF_radSearchTradeName.Name = "LIF_radSearchTradeName";
			this.LIF_radSearchTradeName.Size = new System.Drawing.Size(92, 24);
			this.LIF_radSearchTradeName.TabIndex = 2;
			this.LIF_radSearchTradeName.Text = "F7 - ชื่อการค้า";
			this.LIF_radSearchTradeName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LIF_radSearchTradeName.UseVisualStyleBackColor = true;
			this.LIF_radSearchTradeName.Click += new System.EventHandler(this.LIF_radSearchTradeName_Click);
			this.LIF_radSearchTradeName.CheckedChanged += new System.EventHandler(this.LIF_radSearchTradeName_CheckedChanged);
			// 
			// LIF_cbxSearchCond
			// 
			this.LIF_cbxSearchCond.AutoSize = true;
			this.LIF_cbxSearchCond.Checked = true;
			this.LIF_cbxSearchCond.CheckState = System.Windows.Forms.CheckState.Checked;
			this.LIF_cbxSearchCond.ForeColor = System.Drawing.Color.White;
			this.LIF_cbxSearchCond.Location = new System.Drawing.Point(238, 37);
			this.LIF_cbxSearchCond.Name = "LIF_cbxSearchCond";
			this.LIF_cbxSearchCond.Size = new System.Drawing.Size(140, 20);
			this.LIF_cbxSearchCond.TabIndex = 6;
			this.LIF_cbxSearchCond.Text = "ค้นหา ณ ตำแหน่งใดๆ";
			this.LIF_cbxSearchCond.UseVisualStyleBackColor = true;
			this.LIF_cbxSearchCond.CheckedChanged += new System.EventHandler(this.LIF_cbxSearchCond_CheckedChanged);
			// 
			// LIF_tbxTextSearch
			// 
			this.LIF_tbxTextSearch.BackColor = System.Drawing.Color.Gold;
			this.LIF_tbxTextSearch.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LIF_tbxTextSearch.ForeColor = System.Drawing.Color.DarkRed;
			this.LIF_tbxTextSearch.Location = new System.Drawing.Point(10, 34);
			this.LIF_tbxTextSearch.Name = "LIF_tbxTextSearch";
			this.LIF_tbxTextSearch.Size = new System.Drawing.Size(186, 23);
			this.LIF_tbxTextSearch.TabIndex = 4;
			this.toolTip1.SetToolTip(this.LIF_tbxTextSearch, "กด Enter เพื่อไปเลือกรายการสินค้า");
			this.LIF_tbxTextSearch.TextChanged += new System.EventHandler(this.LIF_tbxTextSearch_TextChanged);
			this.LIF_tbxTextSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LIF_tbxTextSearch_KeyDown);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
			this.label22.ForeColor = System.Drawing.Color.Sienna;
			this.label22.Location = new System.Drawing.Point(6, 6);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(67, 24);
			this.label22.TabIndex = 0;
			this.label22.Text = "ค้นหาจาก";
			// 
			// LIF_cboFilterItemType
			// 
			this.LIF_cboFilterItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LIF_cboFilterItemType.FormattingEnabled = true;
			this.LIF_cboFilterItemType.Location = new System.Drawing.Point(155, 93);
			this.LIF_cboFilterItemType.Name = "LIF_cboFilterItemType";
			this.LIF_cboFilterItemType.Size = new System.Drawing.Size(234, 24);
			this.LIF_cboFilterItemType.TabIndex = 2;
			this.LIF_cboFilterItemType.SelectedIndexChanged += new System.EventHandler(this.LIF_cboFilterItemType_SelectedIndexChanged);
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
			this.label37.ForeColor = System.Drawing.Color.MistyRose;
			this.label37.Location = new System.Drawing.Point(19, 93);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(132, 24);
			this.label37.TabIndex = 1;
			this.label37.Text = "กรองตามหมวดสินค้า";
			// 
			// LIF_pbxRebuildItemUnitCost
			// 
			this.LIF_pbxRebuildItemUnitCost.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LIF_pbxRebuildItemUnitCost.Image = global::BradeLix.Properties.Resources.bt_recalc_cost;
			this.LIF_pbxRebuildItemUnitCost.Location = new System.Drawing.Point(862, 98);
			this.LIF_pbxRebuildItemUnitCost.Name = "LIF_pbxRebuildItemUnitCost";
			this.LIF_pbxRebuildItemUnitCost.Size = new System.Drawing.Size(119, 85);
			this.LIF_pbxRebuildItemUnitCost.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.LIF_pbxRebuildItemUnitCost.TabIndex = 28;
			this.LIF_pbxRebuildItemUnitCost.TabStop = false;
			this.LIF_pbxRebuildItemUnitCost.MouseLeave += new System.EventHandler(this.LIF_pbxRebuildItemUnitCost_MouseLeave);
			this.LIF_pbxRebuildItemUnitCost.Click += new System.EventHandler(this.LIF_pbxRebuildItemUnitCost_Click);
			this.LIF_pbxRebuildItemUnitCost.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LIF_pbxRebuildItemUnitCost_MouseDown);
			this.LIF_pbxRebuildItemUnitCost.MouseHover += new System.EventHandler(this.LIF_pbxRebuildItemUnitCost_MouseHover);
			this.LIF_pbxRebuildItemUnitCost.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LIF_pbxRebuildItemUnitCost_MouseUp);
			// 
			// tabPageLOC
			// 
			this.tabPageLOC.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageLOC.Controls.Add(this.LOC_gbx1);
			this.tabPageLOC.ForeColor = System.Drawing.Color.Navy;
			this.tabPageLOC.Location = new System.Drawing.Point(4, 25);
			this.tabPageLOC.Name = "tabPageLOC";
			this.tabPageLOC.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLOC.Size = new System.Drawing.Size(1005, 618);
			this.tabPageLOC.TabIndex = 1;
			this.tabPageLOC.Text = "ที่เก็บ";
			// 
			// LOC_gbx1
			// 
			this.LOC_gbx1.Controls.Add(this.groupBox3);
			this.LOC_gbx1.Controls.Add(this.panel3);
			this.LOC_gbx1.Controls.Add(this.panel1);
			this.LOC_gbx1.Controls.Add(this.LOC_imbReload);
			this.LOC_gbx1.Controls.Add(this.LOC_imbRemoveSaleLoc);
			this.LOC_gbx1.Controls.Add(this.LOC_imbAddSaleLoc);
			this.LOC_gbx1.Controls.Add(this.label11);
			this.LOC_gbx1.Controls.Add(this.LOC_dgvLocationList);
			this.LOC_gbx1.Location = new System.Drawing.Point(31, 21);
			this.LOC_gbx1.Name = "LOC_gbx1";
			this.LOC_gbx1.Size = new System.Drawing.Size(943, 574);
			this.LOC_gbx1.TabIndex = 0;
			this.LOC_gbx1.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label35);
			this.groupBox3.Controls.Add(this.label34);
			this.groupBox3.Controls.Add(this.LOC_radAutoSelect);
			this.groupBox3.Controls.Add(this.LOC_radSaleLoc);
			this.groupBox3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.groupBox3.ForeColor = System.Drawing.Color.Black;
			this.groupBox3.Location = new System.Drawing.Point(509, 323);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(416, 229);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "กำหนดวิธีเลือกที่เก็บขณะขาย";
			// 
			// label35
			// 
			this.label35.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label35.ForeColor = System.Drawing.Color.DodgerBlue;
			this.label35.Location = new System.Drawing.Point(45, 76);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(352, 57);
			this.label35.TabIndex = 1;
			this.label35.Text = "(ขณะทำการขายสินค้า เมื่อเลือกสินค้าแล้ว โปรแกรมจะเลือกขายสินค้าจากที่เก็บที่กำหนดไว้ให้เป็นที่เก็บสำหรับขาย โดยเลือกจากที่เก็บลำดับที่ 1 ก่อน หากไม่มีสินค้า จะเ" +
    "ลือกที่เก็บลำดับถัดไป)";
			// 
			// label34
			// 
			this.label34.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label34.ForeColor = System.Drawing.Color.DodgerBlue;
			this.label34.Location = new System.Drawing.Point(45, 173);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(352, 40);
			this.label34.TabIndex = 3;
			this.label34.Text = "(ขณะทำการขายสินค้า เมื่อเลือกสินค้าแล้ว โปรแกรมจะเลือกที่เก็บที่มีสินค้านั้นเก็บอยู่โดยอัตโนมัติ)";
			// 
			// LOC_radAutoSelect
			// 
			this.LOC_radAutoSelect.AutoSize = true;
			this.LOC_radAutoSelect.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LOC_radAutoSelect.ForeColor = System.Drawing.Color.Navy;
			this.LOC_radAutoSelect.Location = new System.Drawing.Point(27, 148);
			this.LOC_radAutoSelect.Name = "LOC_radAutoSelect";
			this.LOC_radAutoSelect.Size = new System.Drawing.Size(325, 22);
			this.LOC_radAutoSelect.TabIndex = 2;
			this.LOC_radAutoSelect.Text = "ขายสินค้าโดยเลือกที่เก็บที่มีสินค้าอยู่โดยอัตโนมัติ";
			this.LOC_radAutoSelect.UseVisualStyleBackColor = true;
			this.LOC_radAutoSelect.CheckedChanged += new System.EventHandler(this.LOC_radAutoSelect_CheckedChanged);
			// 
			// LOC_radSaleLoc
			// 
			this.LOC_radSaleLoc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LOC_radSaleLoc.ForeColor = System.Drawing.Color.Navy;
			this.LOC_radSaleLoc.Location = new System.Drawing.Point(27, 32);
			this.LOC_radSaleLoc.Name = "LOC_radSaleLoc";
			this.LOC_radSaleLoc.Size = new System.Drawing.Size(370, 43);
			this.LOC_radSaleLoc.TabIndex = 0;
			this.LOC_radSaleLoc.Text = "อนุญาตให้ขายสินค้าจากที่เก็บสำหรับขาย ที่กำหนดไว้ในตารางด้านบนนี้เท่านั้น";
			this.LOC_radSaleLoc.UseVisualStyleBackColor = true;
			this.LOC_radSaleLoc.CheckedChanged += new System.EventHandler(this.LOC_radSaleLoc_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.LOC_btSaleLocDn);
			this.panel3.Controls.Add(this.LOC_btSaleLocUp);
			this.panel3.Controls.Add(this.label30);
			this.panel3.Controls.Add(this.LOC_dgvSaleLoc);
			this.panel3.Location = new System.Drawing.Point(509, 46);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(416, 253);
			this.panel3.TabIndex = 6;
			// 
			// LOC_btSaleLocDn
			// 
			this.LOC_btSaleLocDn.AutoSize = true;
			this.LOC_btSaleLocDn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LOC_btSaleLocDn.Image = global::BradeLix.Properties.Resources.bt_move_down;
			this.LOC_btSaleLocDn.Location = new System.Drawing.Point(387, 34);
			this.LOC_btSaleLocDn.Name = "LOC_btSaleLocDn";
			this.LOC_btSaleLocDn.Size = new System.Drawing.Size(24, 32);
			this.LOC_btSaleLocDn.TabIndex = 3;
			this.toolTip1.SetToolTip(this.LOC_btSaleLocDn, "เลื่อนลง");
			this.LOC_btSaleLocDn.UseVisualStyleBackColor = true;
			this.LOC_btSaleLocDn.Click += new System.EventHandler(this.LOC_btSaleLocDn_Click);
			// 
			// LOC_btSaleLocUp
			// 
			this.LOC_btSaleLocUp.AutoSize = true;
			this.LOC_btSaleLocUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LOC_btSaleLocUp.Image = global::BradeLix.Properties.Resources.bt_move_up;
			this.LOC_btSaleLocUp.Location = new System.Drawing.Point(387, 3);
			this.LOC_btSaleLocUp.Name = "LOC_btSaleLocUp";
			this.LOC_btSaleLocUp.Size = new System.Drawing.Size(24, 32);
			this.LOC_btSaleLocUp.TabIndex = 2;
			this.toolTip1.SetToolTip(this.LOC_btSaleLocUp, "เลื่อนขึ้น");
			this.LOC_btSaleLocUp.UseVisualStyleBackColor = true;
			this.LOC_btSaleLocUp.Click += new System.EventHandler(this.LOC_btSaleLocUp_Click);
			// 
			// label30
			// 
			this.label30.BackColor = System.Drawing.Color.Transparent;
			this.label30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label30.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label30.ForeColor = System.Drawing.Color.White;
			this.label30.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
			this.label30.Location = new System.Drawing.Point(1, 1);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(382, 25);
			this.label30.TabIndex = 0;
			this.label30.Text = "ที่เก็บสำหรับขาย";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LOC_dgvSaleLoc
			// 
			this.LOC_dgvSaleLoc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LOC_dgvSaleLoc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.LOC_dgvSaleLoc.Location = new System.Drawing.Point(1, 26);
			this.LOC_dgvSaleLoc.Name = "LOC_dgvSaleLoc";
			this.LOC_dgvSaleLoc.RowTemplate.Height = 24;
			this.LOC_dgvSaleLoc.Size = new System.Drawing.Size(382, 224);
			this.LOC_dgvSaleLoc.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label42);
			this.panel1.Controls.Add(this.LOC_imbSave);
			this.panel1.Controls.Add(this.LOC_imbDelete);
			this.panel1.Controls.Add(this.LOC_imbChangeId);
			this.panel1.Controls.Add(this.label31);
			this.panel1.Controls.Add(this.label25);
			this.panel1.Controls.Add(this.LOC_btNew);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.LOC_tbxLocId);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.LOC_cbxSuppress);
			this.panel1.Controls.Add(this.LOC_tbxLocName);
			this.panel1.Controls.Add(this.label20);
			this.panel1.Location = new System.Drawing.Point(23, 323);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(389, 236);
			this.panel1.TabIndex = 3;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label42.ForeColor = System.Drawing.Color.Gray;
			this.label42.Location = new System.Drawing.Point(324, 140);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(30, 14);
			this.label42.TabIndex = 11;
			this.label42.Text = "[F9]";
			// 
			// LOC_imbSave
			// 
			this.LOC_imbSave.AutoSize = true;
			this.LOC_imbSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LOC_imbSave.BackColor = System.Drawing.Color.Transparent;
			this.LOC_imbSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LOC_imbSave.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_save01;
			this.LOC_imbSave.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_save01_;
			this.LOC_imbSave.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_save01;
			this.LOC_imbSave.Location = new System.Drawing.Point(303, 153);
			this.LOC_imbSave.Margin = new System.Windows.Forms.Padding(0);
			this.LOC_imbSave.Name = "LOC_imbSave";
			this.LOC_imbSave.Size = new System.Drawing.Size(74, 74);
			this.LOC_imbSave.TabIndex = 12;
			this.LOC_imbSave.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.LOC_imbSave_ImageButtonMouseClick);
			// 
			// LOC_imbDelete
			// 
			this.LOC_imbDelete.AutoSize = true;
			this.LOC_imbDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LOC_imbDelete.BackColor = System.Drawing.Color.Transparent;
			this.LOC_imbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LOC_imbDelete.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_delete2;
			this.LOC_imbDelete.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_delete2_;
			this.LOC_imbDelete.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_delete2;
			this.LOC_imbDelete.Location = new System.Drawing.Point(88, 153);
			this.LOC_imbDelete.Margin = new System.Windows.Forms.Padding(0);
			this.LOC_imbDelete.Name = "LOC_imbDelete";
			this.LOC_imbDelete.Size = new System.Drawing.Size(74, 74);
			this.LOC_imbDelete.TabIndex = 10;
			this.LOC_imbDelete.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.LOC_imbDelete_ImageButtonMouseClick);
			// 
			// LOC_imbChangeId
			// 
			this.LOC_imbChangeId.AutoSize = true;
			this.LOC_imbChangeId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LOC_imbChangeId.BackColor = System.Drawing.Color.Transparent;
			this.LOC_imbChangeId.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LOC_imbChangeId.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_change_id;
			this.LOC_imbChangeId.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_change_id_;
			this.LOC_imbChangeId.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_change_id;
			this.LOC_imbChangeId.Location = new System.Drawing.Point(8, 153);
			this.LOC_imbChangeId.Margin = new System.Windows.Forms.Padding(0);
			this.LOC_imbChangeId.Name = "LOC_imbChangeId";
			this.LOC_imbChangeId.Size = new System.Drawing.Size(74, 74);
			this.LOC_imbChangeId.TabIndex = 9;
			this.LOC_imbChangeId.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.LOC_imbChangeId_ImageButtonMouseClick);
			// 
			// label31
			// 
			this.label31.BackColor = System.Drawing.Color.RoyalBlue;
			this.label31.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label31.ForeColor = System.Drawing.Color.White;
			this.label31.Location = new System.Drawing.Point(1, 1);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(385, 25);
			this.label31.TabIndex = 0;
			this.label31.Text = "สร้าง / แก้ไข ที่เก็บ";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label25.ForeColor = System.Drawing.Color.DimGray;
			this.label25.Location = new System.Drawing.Point(73, 47);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(30, 14);
			this.label25.TabIndex = 2;
			this.label25.Text = "[F5]";
			// 
			// LOC_btNew
			// 
			this.LOC_btNew.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LOC_btNew.FlatAppearance.BorderSize = 0;
			this.LOC_btNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.LOC_btNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.LOC_btNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.LOC_btNew.Image = global::BradeLix.Properties.Resources.pic_bt_new;
			this.LOC_btNew.Location = new System.Drawing.Point(288, 39);
			this.LOC_btNew.Name = "LOC_btNew";
			this.LOC_btNew.Size = new System.Drawing.Size(29, 29);
			this.LOC_btNew.TabIndex = 4;
			this.LOC_btNew.TabStop = false;
			this.toolTip1.SetToolTip(this.LOC_btNew, "[F3] - สร้างที่เก็บใหม่");
			this.LOC_btNew.UseVisualStyleBackColor = true;
			this.LOC_btNew.MouseLeave += new System.EventHandler(this.LOC_btNew_MouseLeave);
			this.LOC_btNew.Click += new System.EventHandler(this.LOC_btNew_Click);
			this.LOC_btNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LOC_btNew_MouseDown);
			this.LOC_btNew.MouseHover += new System.EventHandler(this.LOC_btNew_MouseHover);
			this.LOC_btNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LOC_btNew_MouseUp);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 46);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "รหัสที่เก็บ";
			// 
			// LOC_tbxLocId
			// 
			this.LOC_tbxLocId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.LOC_tbxLocId.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LOC_tbxLocId.Location = new System.Drawing.Point(108, 42);
			this.LOC_tbxLocId.MaxLength = 10;
			this.LOC_tbxLocId.Name = "LOC_tbxLocId";
			this.LOC_tbxLocId.Size = new System.Drawing.Size(174, 26);
			this.LOC_tbxLocId.TabIndex = 3;
			this.LOC_tbxLocId.TextChanged += new System.EventHandler(this.LOC_tbxLocId_TextChanged);
			this.LOC_tbxLocId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LOC_tbxLocId_KeyDown);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 85);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(83, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "ชื่อสถานที่เก็บ";
			// 
			// LOC_cbxSuppress
			// 
			this.LOC_cbxSuppress.AutoSize = true;
			this.LOC_cbxSuppress.BackColor = System.Drawing.Color.Tomato;
			this.LOC_cbxSuppress.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
			this.LOC_cbxSuppress.Location = new System.Drawing.Point(108, 122);
			this.LOC_cbxSuppress.Name = "LOC_cbxSuppress";
			this.LOC_cbxSuppress.Size = new System.Drawing.Size(15, 14);
			this.LOC_cbxSuppress.TabIndex = 8;
			this.LOC_cbxSuppress.UseVisualStyleBackColor = false;
			this.LOC_cbxSuppress.CheckedChanged += new System.EventHandler(this.LOC_cbxSuppress_CheckedChanged);
			this.LOC_cbxSuppress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LOC_cbxSuppress_KeyDown);
			// 
			// LOC_tbxLocName
			// 
			this.LOC_tbxLocName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.LOC_tbxLocName.Location = new System.Drawing.Point(108, 80);
			this.LOC_tbxLocName.MaxLength = 80;
			this.LOC_tbxLocName.Name = "LOC_tbxLocName";
			this.LOC_tbxLocName.Size = new System.Drawing.Size(259, 26);
			this.LOC_tbxLocName.TabIndex = 6;
			this.LOC_tbxLocName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LOC_tbxLocName_KeyDown);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label20.ForeColor = System.Drawing.Color.Red;
			this.label20.Location = new System.Drawing.Point(11, 120);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(68, 16);
			this.label20.TabIndex = 7;
			this.label20.Text = "ระงับการใช้";
			// 
			// LOC_imbReload
			// 
			this.LOC_imbReload.AutoSize = true;
			this.LOC_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LOC_imbReload.BackColor = System.Drawing.Color.Gray;
			this.LOC_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LOC_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
			this.LOC_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
			this.LOC_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
			this.LOC_imbReload.Location = new System.Drawing.Point(386, 46);
			this.LOC_imbReload.Margin = new System.Windows.Forms.Padding(0);
			this.LOC_imbReload.Name = "LOC_imbReload";
			this.LOC_imbReload.Size = new System.Drawing.Size(25, 25);
			this.LOC_imbReload.TabIndex = 1;
			this.toolTip1.SetToolTip(this.LOC_imbReload, "Reload");
			this.LOC_imbReload.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.LOC_imbReload_ImageButtonMouseClick);
			// 
			// LOC_imbRemoveSaleLoc
			// 
			this.LOC_imbRemoveSaleLoc.AutoSize = true;
			this.LOC_imbRemoveSaleLoc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LOC_imbRemoveSaleLoc.BackColor = System.Drawing.Color.Transparent;
			this.LOC_imbRemoveSaleLoc.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LOC_imbRemoveSaleLoc.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_semicircle01_left;
			this.LOC_imbRemoveSaleLoc.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_semicircle01_left_dn;
			this.LOC_imbRemoveSaleLoc.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_semicircle01_left_up;
			this.LOC_imbRemoveSaleLoc.Location = new System.Drawing.Point(426, 170);
			this.LOC_imbRemoveSaleLoc.Margin = new System.Windows.Forms.Padding(0);
			this.LOC_imbRemoveSaleLoc.Name = "LOC_imbRemoveSaleLoc";
			this.LOC_imbRemoveSaleLoc.Size = new System.Drawing.Size(72, 36);
			this.LOC_imbRemoveSaleLoc.TabIndex = 4;
			this.LOC_imbRemoveSaleLoc.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.LOC_imbRemoveSaleLoc_ImageButtonMouseClick);
			// 
			// LOC_imbAddSaleLoc
			// 
			this.LOC_imbAddSaleLoc.AutoSize = true;
			this.LOC_imbAddSaleLoc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LOC_imbAddSaleLoc.BackColor = System.Drawing.Color.Transparent;
			this.LOC_imbAddSaleLoc.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LOC_imbAddSaleLoc.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_semicircle01_right;
			this.LOC_imbAddSaleLoc.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_semicircle01_right_dn;
			this.LOC_imbAddSaleLoc.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_semicircle01_right_up;
			this.LOC_imbAddSaleLoc.Location = new System.Drawing.Point(426, 133);
			this.LOC_imbAddSaleLoc.Margin = new System.Windows.Forms.Padding(0);
			this.LOC_imbAddSaleLoc.Name = "LOC_imbAddSaleLoc";
			this.LOC_imbAddSaleLoc.Size = new System.Drawing.Size(72, 36);
			this.LOC_imbAddSaleLoc.TabIndex = 3;
			this.LOC_imbAddSaleLoc.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.LOC_imbAddSaleLoc_ImageButtonMouseClick);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label11.ForeColor = System.Drawing.Color.White;
			this.label11.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
			this.label11.Location = new System.Drawing.Point(23, 44);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(389, 25);
			this.label11.TabIndex = 0;
			this.label11.Text = "[F4] - ที่เก็บทั้งหมด";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LOC_dgvLocationList
			// 
			this.LOC_dgvLocationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.LOC_dgvLocationList.Location = new System.Drawing.Point(23, 69);
			this.LOC_dgvLocationList.Name = "LOC_dgvLocationList";
			this.LOC_dgvLocationList.RowTemplate.Height = 24;
			this.LOC_dgvLocationList.Size = new System.Drawing.Size(389, 230);
			this.LOC_dgvLocationList.TabIndex = 2;
			this.LOC_dgvLocationList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.LOC_dgvLocationList_ColumnHeaderMouseClick);
			this.LOC_dgvLocationList.SelectionChanged += new System.EventHandler(this.LOC_dgvLocationList_SelectionChanged);
			// 
			// tabPageUNT
			// 
			this.tabPageUNT.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageUNT.Controls.Add(this.UNT_gbx1);
			this.tabPageUNT.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.tabPageUNT.ForeColor = System.Drawing.Color.Navy;
			this.tabPageUNT.Location = new System.Drawing.Point(4, 25);
			this.tabPageUNT.Name = "tabPageUNT";
			this.tabPageUNT.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageUNT.Size = new System.Drawing.Size(1005, 618);
			this.tabPageUNT.TabIndex = 2;
			this.tabPageUNT.Text = "หน่วยนับ";
			// 
			// UNT_gbx1
			// 
			this.UNT_gbx1.Controls.Add(this.UNT_tbxUnitDescEn);
			this.UNT_gbx1.Controls.Add(this.label46);
			this.UNT_gbx1.Controls.Add(this.label33);
			this.UNT_gbx1.Controls.Add(this.UNT_imbReload);
			this.UNT_gbx1.Controls.Add(this.UNT_imbSave);
			this.UNT_gbx1.Controls.Add(this.UNT_imbDelete);
			this.UNT_gbx1.Controls.Add(this.UNT_imbChangeId);
			this.UNT_gbx1.Controls.Add(this.label32);
			this.UNT_gbx1.Controls.Add(this.label26);
			this.UNT_gbx1.Controls.Add(this.UNT_btNew);
			this.UNT_gbx1.Controls.Add(this.label13);
			this.UNT_gbx1.Controls.Add(this.UNT_gbx2);
			this.UNT_gbx1.Controls.Add(this.UNT_btDownScale);
			this.UNT_gbx1.Controls.Add(this.UNT_btUpScale);
			this.UNT_gbx1.Controls.Add(this.UNT_cbxSuppress);
			this.UNT_gbx1.Controls.Add(this.label5);
			this.UNT_gbx1.Controls.Add(this.UNT_tbxUnitDescLocal);
			this.UNT_gbx1.Controls.Add(this.label6);
			this.UNT_gbx1.Controls.Add(this.UNT_tbxUnitId);
			this.UNT_gbx1.Controls.Add(this.label7);
			this.UNT_gbx1.Controls.Add(this.UNT_dgvUnitList);
			this.UNT_gbx1.Location = new System.Drawing.Point(31, 21);
			this.UNT_gbx1.Name = "UNT_gbx1";
			this.UNT_gbx1.Size = new System.Drawing.Size(943, 574);
			this.UNT_gbx1.TabIndex = 0;
			this.UNT_gbx1.TabStop = false;
			// 
			// UNT_tbxUnitDescEn
			// 
			this.UNT_tbxUnitDescEn.Location = new System.Drawing.Point(651, 182);
			this.UNT_tbxUnitDescEn.MaxLength = 20;
			this.UNT_tbxUnitDescEn.Name = "UNT_tbxUnitDescEn";
			this.UNT_tbxUnitDescEn.Size = new System.Drawing.Size(263, 23);
			this.UNT_tbxUnitDescEn.TabIndex = 14;
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(508, 185);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(137, 16);
			this.label46.TabIndex = 13;
			this.label46.Text = "หน่วยนับ (ภาษาอังกฤษ)";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label33.ForeColor = System.Drawing.Color.Gray;
			this.label33.Location = new System.Drawing.Point(858, 453);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(30, 14);
			this.label33.TabIndex = 17;
			this.label33.Text = "[F9]";
			// 
			// UNT_imbReload
			// 
			this.UNT_imbReload.AutoSize = true;
			this.UNT_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.UNT_imbReload.BackColor = System.Drawing.Color.Gray;
			this.UNT_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.UNT_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
			this.UNT_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
			this.UNT_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
			this.UNT_imbReload.Location = new System.Drawing.Point(447, 46);
			this.UNT_imbReload.Margin = new System.Windows.Forms.Padding(0);
			this.UNT_imbReload.Name = "UNT_imbReload";
			this.UNT_imbReload.Size = new System.Drawing.Size(25, 25);
			this.UNT_imbReload.TabIndex = 2;
			this.toolTip1.SetToolTip(this.UNT_imbReload, "Reload");
			this.UNT_imbReload.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.UNT_imbReload_ImageButtonMouseClick);
			// 
			// UNT_imbSave
			// 
			this.UNT_imbSave.AutoSize = true;
			this.UNT_imbSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.UNT_imbSave.BackColor = System.Drawing.Color.Transparent;
			this.UNT_imbSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.UNT_imbSave.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_save01;
			this.UNT_imbSave.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_save01_;
			this.UNT_imbSave.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_save01;
			this.UNT_imbSave.Location = new System.Drawing.Point(840, 466);
			this.UNT_imbSave.Margin = new System.Windows.Forms.Padding(0);
			this.UNT_imbSave.Name = "UNT_imbSave";
			this.UNT_imbSave.Size = new System.Drawing.Size(74, 74);
			this.UNT_imbSave.TabIndex = 18;
			this.UNT_imbSave.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.UNT_imbSave_ImageButtonMouseClick);
			this.UNT_imbSave.EnabledChanged += new System.EventHandler(this.UNT_imbSave_EnabledChanged);
			// 
			// UNT_imbDelete
			// 
			this.UNT_imbDelete.AutoSize = true;
			this.UNT_imbDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.UNT_imbDelete.BackColor = System.Drawing.Color.Transparent;
			this.UNT_imbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.UNT_imbDelete.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_delete2;
			this.UNT_imbDelete.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_delete2_;
			this.UNT_imbDelete.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_delete2;
			this.UNT_imbDelete.Location = new System.Drawing.Point(590, 466);
			this.UNT_imbDelete.Margin = new System.Windows.Forms.Padding(0);
			this.UNT_imbDelete.Name = "UNT_imbDelete";
			this.UNT_imbDelete.Size = new System.Drawing.Size(74, 74);
			this.UNT_imbDelete.TabIndex = 20;
			this.UNT_imbDelete.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.UNT_imbDelete_ImageButtonMouseClick);
			this.UNT_imbDelete.EnabledChanged += new System.EventHandler(this.UNT_imbDelete_EnabledChanged);
			// 
			// UNT_imbChangeId
			// 
			this.UNT_imbChangeId.AutoSize = true;
			this.UNT_imbChangeId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.UNT_imbChangeId.BackColor = System.Drawing.Color.Transparent;
			this.UNT_imbChangeId.Cursor = System.Windows.Forms.Cursors.Hand;
			this.UNT_imbChangeId.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_change_id;
			this.UNT_imbChangeId.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_change_id_;
			this.UNT_imbChangeId.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_change_id;
			this.UNT_imbChangeId.Location = new System.Drawing.Point(510, 466);
			this.UNT_imbChangeId.Margin = new System.Windows.Forms.Padding(0);
			this.UNT_imbChangeId.Name = "UNT_imbChangeId";
			this.UNT_imbChangeId.Size = new System.Drawing.Size(74, 74);
			this.UNT_imbChangeId.TabIndex = 19;
			this.UNT_imbChangeId.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.UNT_imbChangeId_ImageButtonMouseClick);
			this.UNT_imbChangeId.EnabledChanged += new System.EventHandler(this.UNT_imbChangeId_EnabledChanged);
			// 
			// label32
			// 
			this.label32.BackColor = System.Drawing.Color.RoyalBlue;
			this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label32.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label32.ForeColor = System.Drawing.Color.White;
			this.label32.Location = new System.Drawing.Point(510, 44);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(404, 25);
			this.label32.TabIndex = 6;
			this.label32.Text = "สร้าง / แก้ไข หน่วยนับ";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label26.ForeColor = System.Drawing.Color.DimGray;
			this.label26.Location = new System.Drawing.Point(590, 106);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(30, 14);
			this.label26.TabIndex = 8;
			this.label26.Text = "[F5]";
			// 
			// UNT_btNew
			// 
			this.UNT_btNew.Cursor = System.Windows.Forms.Cursors.Hand;
			this.UNT_btNew.FlatAppearance.BorderSize = 0;
			this.UNT_btNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.UNT_btNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.UNT_btNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.UNT_btNew.Image = global::BradeLix.Properties.Resources.pic_bt_new;
			this.UNT_btNew.Location = new System.Drawing.Point(808, 100);
			this.UNT_btNew.Name = "UNT_btNew";
			this.UNT_btNew.Size = new System.Drawing.Size(29, 29);
			this.UNT_btNew.TabIndex = 10;
			this.UNT_btNew.TabStop = false;
			this.toolTip1.SetToolTip(this.UNT_btNew, "[F3] - สร้างหน่วยนับใหม่");
			this.UNT_btNew.UseVisualStyleBackColor = true;
			this.UNT_btNew.MouseLeave += new System.EventHandler(this.UNT_btNew_MouseLeave);
			this.UNT_btNew.Click += new System.EventHandler(this.UNT_btNew_Click);
			this.UNT_btNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UNT_btNew_MouseDown);
			this.UNT_btNew.MouseHover += new System.EventHandler(this.UNT_btNew_MouseHover);
			this.UNT_btNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UNT_btNew_MouseUp);
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label13.ForeColor = System.Drawing.Color.White;
			this.label13.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
			this.label13.Location = new System.Drawing.Point(34, 44);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(439, 25);
			this.label13.TabIndex = 0;
			this.label13.Text = "[F4] - เลือกหน่วยนับ";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// UNT_gbx2
			// 
			this.UNT_gbx2.BackColor = System.Drawing.Color.SkyBlue;
			this.UNT_gbx2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.UNT_gbx2.Controls.Add(this.label15);
			this.UNT_gbx2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.UNT_gbx2.ForeColor = System.Drawing.Color.Chocolate;
			this.UNT_gbx2.Location = new System.Drawing.Point(34, 432);
			this.UNT_gbx2.Name = "UNT_gbx2";
			this.UNT_gbx2.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
			this.UNT_gbx2.Size = new System.Drawing.Size(443, 110);
			this.UNT_gbx2.TabIndex = 3;
			this.UNT_gbx2.TabStop = false;
			this.UNT_gbx2.Text = "Tip";
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.WhiteSmoke;
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label15.ForeColor = System.Drawing.Color.DimGray;
			this.label15.Location = new System.Drawing.Point(10, 21);
			this.label15.Margin = new System.Windows.Forms.Padding(3);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(423, 79);
			this.label15.TabIndex = 0;
			this.label15.Text = "กำหนดลำดับของหน่วยนับตามขนาดไล่จากขนาดเล็กลงมาขนาดใหญ่ การกำหนดลำดับนี้ โปรแกรมจะนำไปใช้ในหน้าจอ \'กำหนดหน่วยนับและราคาขาย\' เพื่อความสะดวกในการกำหนดค่าตัวคูณสำหรั" +
    "บการแปลงหน่วย";
			// 
			// UNT_btDownScale
			// 
			this.UNT_btDownScale.AutoSize = true;
			this.UNT_btDownScale.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.UNT_btDownScale.Image = global::BradeLix.Properties.Resources.bt_move_down;
			this.UNT_btDownScale.Location = new System.Drawing.Point(6, 103);
			this.UNT_btDownScale.Name = "UNT_btDownScale";
			this.UNT_btDownScale.Size = new System.Drawing.Size(24, 32);
			this.UNT_btDownScale.TabIndex = 5;
			this.UNT_btDownScale.UseVisualStyleBackColor = true;
			this.UNT_btDownScale.Click += new System.EventHandler(this.UNT_btDownScale_Click);
			// 
			// UNT_btUpScale
			// 
			this.UNT_btUpScale.AutoSize = true;
			this.UNT_btUpScale.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.UNT_btUpScale.Image = global::BradeLix.Properties.Resources.bt_move_up;
			this.UNT_btUpScale.Location = new System.Drawing.Point(6, 71);
			this.UNT_btUpScale.Name = "UNT_btUpScale";
			this.UNT_btUpScale.Size = new System.Drawing.Size(24, 32);
			this.UNT_btUpScale.TabIndex = 4;
			this.UNT_btUpScale.UseVisualStyleBackColor = true;
			this.UNT_btUpScale.Click += new System.EventHandler(this.UNT_btUpScale_Click);
			// 
			// UNT_cbxSuppress
			// 
			this.UNT_cbxSuppress.AutoSize = true;
			this.UNT_cbxSuppress.BackColor = System.Drawing.Color.Tomato;
			this.UNT_cbxSuppress.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
			this.UNT_cbxSuppress.Location = new System.Drawing.Point(627, 233);
			this.UNT_cbxSuppress.Name = "UNT_cbxSuppress";
			this.UNT_cbxSuppress.Size = new System.Drawing.Size(15, 14);
			this.UNT_cbxSuppress.TabIndex = 16;
			this.UNT_cbxSuppress.UseVisualStyleBackColor = false;
			this.UNT_cbxSuppress.CheckedChanged += new System.EventHandler(this.UNT_cbxSuppress_CheckedChanged);
			this.UNT_cbxSuppress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UNT_cbxSuppress_KeyDown);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label5.ForeColor = System.Drawing.Color.Red;
			this.label5.Location = new System.Drawing.Point(507, 231);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 16);
			this.label5.TabIndex = 15;
			this.label5.Text = "ระงับการใช้";
			// 
			// UNT_tbxUnitDescLocal
			// 
			this.UNT_tbxUnitDescLocal.Location = new System.Drawing.Point(651, 144);
			this.UNT_tbxUnitDescLocal.MaxLength = 20;
			this.UNT_tbxUnitDescLocal.Name = "UNT_tbxUnitDescLocal";
			this.UNT_tbxUnitDescLocal.Size = new System.Drawing.Size(263, 23);
			this.UNT_tbxUnitDescLocal.TabIndex = 12;
			this.UNT_tbxUnitDescLocal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UNT_tbxUnitDesc_KeyDown);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(508, 147);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(122, 16);
			this.label6.TabIndex = 11;
			this.label6.Text = "หน่วยนับ (ภาษาไทย)";
			// 
			// UNT_tbxUnitId
			// 
			this.UNT_tbxUnitId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.UNT_tbxUnitId.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.UNT_tbxUnitId.Location = new System.Drawing.Point(651, 103);
			this.UNT_tbxUnitId.MaxLength = 10;
			this.UNT_tbxUnitId.Name = "UNT_tbxUnitId";
			this.UNT_tbxUnitId.Size = new System.Drawing.Size(151, 26);
			this.UNT_tbxUnitId.TabIndex = 9;
			this.UNT_tbxUnitId.TextChanged += new System.EventHandler(this.UNT_tbxUnitId_TextChanged);
			this.UNT_tbxUnitId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UNT_tbxUnitId_KeyDown);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(508, 106);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(76, 16);
			this.label7.TabIndex = 7;
			this.label7.Text = "รหัสหน่วยนับ";
			// 
			// UNT_dgvUnitList
			// 
			this.UNT_dgvUnitList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.UNT_dgvUnitList.Location = new System.Drawing.Point(34, 69);
			this.UNT_dgvUnitList.Name = "UNT_dgvUnitList";
			this.UNT_dgvUnitList.RowTemplate.Height = 24;
			this.UNT_dgvUnitList.Size = new System.Drawing.Size(439, 356);
			this.UNT_dgvUnitList.TabIndex = 1;
			this.UNT_dgvUnitList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.UNT_dgvUnitList_ColumnHeaderMouseClick);
			this.UNT_dgvUnitList.SelectionChanged += new System.EventHandler(this.UNT_dgvUnitList_SelectionChanged);
			// 
			// tabPageCNV
			// 
			this.tabPageCNV.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageCNV.ForeColor = System.Drawing.Color.Navy;
			this.tabPageCNV.Location = new System.Drawing.Point(4, 25);
			this.tabPageCNV.Name = "tabPageCNV";
			this.tabPageCNV.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCNV.Size = new System.Drawing.Size(1005, 618);
			this.tabPageCNV.TabIndex = 6;
			this.tabPageCNV.Text = "แปลงหน่วยสินค้า";
			// 
			// tabPageTRN
			// 
			this.tabPageTRN.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageTRN.ForeColor = System.Drawing.Color.Navy;
			this.tabPageTRN.Location = new System.Drawing.Point(4, 25);
			this.tabPageTRN.Name = "tabPageTRN";
			this.tabPageTRN.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageTRN.Size = new System.Drawing.Size(1005, 618);
			this.tabPageTRN.TabIndex = 5;
			this.tabPageTRN.Text = "โอนย้าย";
			// 
			// tabPageADJ
			// 
			this.tabPageADJ.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageADJ.ForeColor = System.Drawing.Color.Navy;
			this.tabPageADJ.Location = new System.Drawing.Point(4, 25);
			this.tabPageADJ.Name = "tabPageADJ";
			this.tabPageADJ.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageADJ.Size = new System.Drawing.Size(1005, 618);
			this.tabPageADJ.TabIndex = 4;
			this.tabPageADJ.Text = "ปรับยอด";
			// 
			// tabPagePSM
			// 
			this.tabPagePSM.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPagePSM.Controls.Add(this.PSM_llbNotReplace);
			this.tabPagePSM.Controls.Add(this.PSM_imbReload);
			this.tabPagePSM.Controls.Add(this.PSM_cbxSelectAll);
			this.tabPagePSM.Controls.Add(this.PSM_lbNote1);
			this.tabPagePSM.Controls.Add(this.PSM_btSave);
			this.tabPagePSM.Controls.Add(this.PSM_tbxPresaleLocId);
			this.tabPagePSM.Controls.Add(this.label29);
			this.tabPagePSM.Controls.Add(this.PSM_tbxPresaleLotNo);
			this.tabPagePSM.Controls.Add(this.label28);
			this.tabPagePSM.Controls.Add(this.groupBox1);
			this.tabPagePSM.Controls.Add(this.label27);
			this.tabPagePSM.Controls.Add(this.PSM_tbxLocId);
			this.tabPagePSM.Controls.Add(this.label21);
			this.tabPagePSM.Controls.Add(this.PSM_tbxLotNo);
			this.tabPagePSM.Controls.Add(this.label16);
			this.tabPagePSM.Controls.Add(this.label14);
			this.tabPagePSM.Controls.Add(this.label17);
			this.tabPagePSM.Controls.Add(this.PSM_tbxReplaceQty);
			this.tabPagePSM.Controls.Add(this.PSM_lbUnitDesc);
			this.tabPagePSM.Controls.Add(this.label19);
			this.tabPagePSM.Controls.Add(this.PSM_tbxTradeName);
			this.tabPagePSM.Controls.Add(this.PSM_tbxItemCode);
			this.tabPagePSM.Controls.Add(this.label18);
			this.tabPagePSM.Controls.Add(this.PSM_dgvLotInfo);
			this.tabPagePSM.Controls.Add(this.PSM_dgvPresalePending);
			this.tabPagePSM.ForeColor = System.Drawing.Color.Navy;
			this.tabPagePSM.Location = new System.Drawing.Point(4, 25);
			this.tabPagePSM.Name = "tabPagePSM";
			this.tabPagePSM.Size = new System.Drawing.Size(1005, 618);
			this.tabPagePSM.TabIndex = 7;
			this.tabPagePSM.Text = "สินค้าที่ถูกขายก่อนการรับเข้า";
			// 
			// PSM_llbNotReplace
			// 
			this.PSM_llbNotReplace.AutoSize = true;
			this.PSM_llbNotReplace.Enabled = false;
			this.PSM_llbNotReplace.ForeColor = System.Drawing.Color.Gray;
			this.PSM_llbNotReplace.Location = new System.Drawing.Point(737, 21);
			this.PSM_llbNotReplace.Name = "PSM_llbNotReplace";
			this.PSM_llbNotReplace.Size = new System.Drawing.Size(249, 16);
			this.PSM_llbNotReplace.TabIndex = 125;
			this.PSM_llbNotReplace.TabStop = true;
			this.PSM_llbNotReplace.Text = "ยกเลิกการแทนที่ล็อตชั่วคราวด้วยล็อตที่รับเข้า";
			this.PSM_llbNotReplace.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PSM_llbNotReplace_LinkClicked);
			// 
			// PSM_imbReload
			// 
			this.PSM_imbReload.AutoSize = true;
			this.PSM_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PSM_imbReload.BackColor = System.Drawing.Color.Gray;
			this.PSM_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PSM_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
			this.PSM_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
			this.PSM_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
			this.PSM_imbReload.Location = new System.Drawing.Point(579, 18);
			this.PSM_imbReload.Margin = new System.Windows.Forms.Padding(0);
			this.PSM_imbReload.Name = "PSM_imbReload";
			this.PSM_imbReload.Size = new System.Drawing.Size(25, 25);
			this.PSM_imbReload.TabIndex = 124;
			this.PSM_imbReload.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.PSM_imbReload_ImageButtonMouseClick);
			// 
			// PSM_cbxSelectAll
			// 
			this.PSM_cbxSelectAll.AutoSize = true;
			this.PSM_cbxSelectAll.Location = new System.Drawing.Point(626, 20);
			this.PSM_cbxSelectAll.Name = "PSM_cbxSelectAll";
			this.PSM_cbxSelectAll.Size = new System.Drawing.Size(94, 20);
			this.PSM_cbxSelectAll.TabIndex = 23;
			this.PSM_cbxSelectAll.Text = "เลือกทั้งหมด";
			this.PSM_cbxSelectAll.UseVisualStyleBackColor = true;
			this.PSM_cbxSelectAll.CheckedChanged += new System.EventHandler(this.PSM_cbxSelectAll_CheckedChanged);
			// 
			// PSM_lbNote1
			// 
			this.PSM_lbNote1.BackColor = System.Drawing.Color.Black;
			this.PSM_lbNote1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PSM_lbNote1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.PSM_lbNote1.ForeColor = System.Drawing.Color.Aqua;
			this.PSM_lbNote1.Location = new System.Drawing.Point(19, 244);
			this.PSM_lbNote1.Margin = new System.Windows.Forms.Padding(3);
			this.PSM_lbNote1.Name = "PSM_lbNote1";
			this.PSM_lbNote1.Padding = new System.Windows.Forms.Padding(3);
			this.PSM_lbNote1.Size = new System.Drawing.Size(967, 62);
			this.PSM_lbNote1.TabIndex = 22;
			this.PSM_lbNote1.Text = resources.GetString("PSM_lbNote1.Text");
			// 
			// PSM_btSave
			// 
			this.PSM_btSave.BackColor = System.Drawing.Color.Transparent;
			this.PSM_btSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PSM_btSave.FlatAppearance.BorderSize = 0;
			this.PSM_btSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.PSM_btSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.PSM_btSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.PSM_btSave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.PSM_btSave.ForeColor = System.Drawing.Color.Blue;
			this.PSM_btSave.Image = global::BradeLix.Properties.Resources.bt_save01;
			this.PSM_btSave.Location = new System.Drawing.Point(913, 535);
			this.PSM_btSave.Name = "PSM_btSave";
			this.PSM_btSave.Size = new System.Drawing.Size(73, 70);
			this.PSM_btSave.TabIndex = 20;
			this.PSM_btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolTip1.SetToolTip(this.PSM_btSave, "[F9] - บันทึก");
			this.PSM_btSave.UseVisualStyleBackColor = false;
			this.PSM_btSave.MouseLeave += new System.EventHandler(this.PSM_btSave_MouseLeave);
			this.PSM_btSave.Click += new System.EventHandler(this.PSM_btSave_Click);
			this.PSM_btSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PSM_btSave_MouseDown);
			this.PSM_btSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PSM_btSave_MouseUp);
			// 
			// PSM_tbxPresaleLocId
			// 
			this.PSM_tbxPresaleLocId.BackColor = System.Drawing.SystemColors.Window;
			this.PSM_tbxPresaleLocId.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.PSM_tbxPresaleLocId.ForeColor = System.Drawing.Color.Maroon;
			this.PSM_tbxPresaleLocId.Location = new System.Drawing.Point(719, 515);
			this.PSM_tbxPresaleLocId.Name = "PSM_tbxPresaleLocId";
			this.PSM_tbxPresaleLocId.ReadOnly = true;
			this.PSM_tbxPresaleLocId.Size = new System.Drawing.Size(108, 23);
			this.PSM_tbxPresaleLocId.TabIndex = 16;
			this.PSM_tbxPresaleLocId.TabStop = false;
			this.PSM_tbxPresaleLocId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.ForeColor = System.Drawing.Color.Maroon;
			this.label29.Location = new System.Drawing.Point(623, 518);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(51, 16);
			this.label29.TabIndex = 15;
			this.label29.Text = "ในที่เก็บ";
			// 
			// PSM_tbxPresaleLotNo
			// 
			this.PSM_tbxPresaleLotNo.BackColor = System.Drawing.SystemColors.Window;
			this.PSM_tbxPresaleLotNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.PSM_tbxPresaleLotNo.ForeColor = System.Drawing.Color.Maroon;
			this.PSM_tbxPresaleLotNo.Location = new System.Drawing.Point(719, 485);
			this.PSM_tbxPresaleLotNo.Name = "PSM_tbxPresaleLotNo";
			this.PSM_tbxPresaleLotNo.ReadOnly = true;
			this.PSM_tbxPresaleLotNo.Size = new System.Drawing.Size(197, 23);
			this.PSM_tbxPresaleLotNo.TabIndex = 14;
			this.PSM_tbxPresaleLotNo.TabStop = false;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.ForeColor = System.Drawing.Color.Maroon;
			this.label28.Location = new System.Drawing.Point(623, 488);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(66, 16);
			this.label28.TabIndex = 13;
			this.label28.Text = "แทนที่ล็อต";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Gainsboro;
			this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.groupBox1.Controls.Add(this.PSM_lbNote2);
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.groupBox1.ForeColor = System.Drawing.Color.Chocolate;
			this.groupBox1.Location = new System.Drawing.Point(19, 496);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(8, 3, 8, 8);
			this.groupBox1.Size = new System.Drawing.Size(585, 109);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Note";
			// 
			// PSM_lbNote2
			// 
			this.PSM_lbNote2.BackColor = System.Drawing.Color.Black;
			this.PSM_lbNote2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PSM_lbNote2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PSM_lbNote2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.PSM_lbNote2.ForeColor = System.Drawing.Color.Yellow;
			this.PSM_lbNote2.Location = new System.Drawing.Point(8, 19);
			this.PSM_lbNote2.Margin = new System.Windows.Forms.Padding(3);
			this.PSM_lbNote2.Name = "PSM_lbNote2";
			this.PSM_lbNote2.Padding = new System.Windows.Forms.Padding(3);
			this.PSM_lbNote2.Size = new System.Drawing.Size(569, 82);
			this.PSM_lbNote2.TabIndex = 0;
			this.PSM_lbNote2.Text = "saeewES";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.ForeColor = System.Drawing.Color.Gray;
			this.label27.Location = new System.Drawing.Point(623, 366);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(54, 16);
			this.label27.TabIndex = 7;
			this.label27.Text = "ชื่อสินค้า";
			// 
			// PSM_tbxLocId
			// 
			this.PSM_tbxLocId.BackColor = System.Drawing.SystemColors.Window;
			this.PSM_tbxLocId.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.PSM_tbxLocId.ForeColor = System.Drawing.Color.MediumBlue;
			this.PSM_tbxLocId.Location = new System.Drawing.Point(719, 438);
			this.PSM_tbxLocId.Name = "PSM_tbxLocId";
			this.PSM_tbxLocId.ReadOnly = true;
			this.PSM_tbxLocId.Size = new System.Drawing.Size(108, 23);
			this.PSM_tbxLocId.TabIndex = 12;
			this.PSM_tbxLocId.TabStop = false;
			this.PSM_tbxLocId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(623, 441);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(58, 16);
			this.label21.TabIndex = 11;
			this.label21.Text = "จากที่เก็บ";
			// 
			// PSM_tbxLotNo
			// 
			this.PSM_tbxLotNo.BackColor = System.Drawing.SystemColors.Window;
			this.PSM_tbxLotNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.PSM_tbxLotNo.ForeColor = System.Drawing.Color.MediumBlue;
			this.PSM_tbxLotNo.Location = new System.Drawing.Point(719, 408);
			this.PSM_tbxLotNo.Name = "PSM_tbxLotNo";
			this.PSM_tbxLotNo.ReadOnly = true;
			this.PSM_tbxLotNo.Size = new System.Drawing.Size(197, 23);
			this.PSM_tbxLotNo.TabIndex = 10;
			this.PSM_tbxLotNo.TabStop = false;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(623, 411);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(82, 16);
			this.label16.TabIndex = 9;
			this.label16.Text = "หมายเลขล็อต";
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label14.ForeColor = System.Drawing.Color.White;
			this.label14.Image = global::BradeLix.Properties.Resources.caption_bar_black_long;
			this.label14.Location = new System.Drawing.Point(19, 322);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(585, 25);
			this.label14.TabIndex = 2;
			this.label14.Text = "[F5] - สินค้าคงเหลือ";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label17.ForeColor = System.Drawing.Color.White;
			this.label17.Image = ((System.Drawing.Image)(resources.GetObject("label17.Image")));
			this.label17.Location = new System.Drawing.Point(19, 18);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(585, 25);
			this.label17.TabIndex = 0;
			this.label17.Text = "[F4] - รายละเอียดสินค้าที่ถูกขายไป และยังไม่มีการรับเข้า";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PSM_tbxReplaceQty
			// 
			this.PSM_tbxReplaceQty.BackColor = System.Drawing.SystemColors.Window;
			this.PSM_tbxReplaceQty.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.PSM_tbxReplaceQty.ForeColor = System.Drawing.Color.Black;
			this.PSM_tbxReplaceQty.Location = new System.Drawing.Point(719, 567);
			this.PSM_tbxReplaceQty.Name = "PSM_tbxReplaceQty";
			this.PSM_tbxReplaceQty.Size = new System.Drawing.Size(108, 26);
			this.PSM_tbxReplaceQty.TabIndex = 18;
			this.PSM_tbxReplaceQty.TabStop = false;
			this.PSM_tbxReplaceQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PSM_tbxReplaceQty.TextChanged += new System.EventHandler(this.PSM_tbxReplaceQty_TextChanged);
			this.PSM_tbxReplaceQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PSM_tbxReplaceQty_KeyDown);
			// 
			// PSM_lbUnitDesc
			// 
			this.PSM_lbUnitDesc.AutoSize = true;
			this.PSM_lbUnitDesc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.PSM_lbUnitDesc.ForeColor = System.Drawing.Color.Black;
			this.PSM_lbUnitDesc.Location = new System.Drawing.Point(833, 573);
			this.PSM_lbUnitDesc.Name = "PSM_lbUnitDesc";
			this.PSM_lbUnitDesc.Size = new System.Drawing.Size(54, 16);
			this.PSM_lbUnitDesc.TabIndex = 19;
			this.PSM_lbUnitDesc.Text = "label21";
			this.PSM_lbUnitDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label19.ForeColor = System.Drawing.Color.Black;
			this.label19.Location = new System.Drawing.Point(623, 572);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(48, 16);
			this.label19.TabIndex = 17;
			this.label19.Text = "จำนวน";
			// 
			// PSM_tbxTradeName
			// 
			this.PSM_tbxTradeName.BackColor = System.Drawing.SystemColors.Window;
			this.PSM_tbxTradeName.ForeColor = System.Drawing.Color.Black;
			this.PSM_tbxTradeName.Location = new System.Drawing.Point(719, 363);
			this.PSM_tbxTradeName.Name = "PSM_tbxTradeName";
			this.PSM_tbxTradeName.ReadOnly = true;
			this.PSM_tbxTradeName.Size = new System.Drawing.Size(264, 23);
			this.PSM_tbxTradeName.TabIndex = 8;
			this.PSM_tbxTradeName.TabStop = false;
			// 
			// PSM_tbxItemCode
			// 
			this.PSM_tbxItemCode.BackColor = System.Drawing.SystemColors.Window;
			this.PSM_tbxItemCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.PSM_tbxItemCode.Location = new System.Drawing.Point(719, 327);
			this.PSM_tbxItemCode.Name = "PSM_tbxItemCode";
			this.PSM_tbxItemCode.ReadOnly = true;
			this.PSM_tbxItemCode.Size = new System.Drawing.Size(197, 23);
			this.PSM_tbxItemCode.TabIndex = 6;
			this.PSM_tbxItemCode.TabStop = false;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.ForeColor = System.Drawing.Color.Gray;
			this.label18.Location = new System.Drawing.Point(623, 330);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(60, 16);
			this.label18.TabIndex = 5;
			this.label18.Text = "รหัสสินค้า";
			// 
			// PSM_dgvLotInfo
			// 
			this.PSM_dgvLotInfo.BackgroundColor = System.Drawing.Color.LightSteelBlue;
			this.PSM_dgvLotInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PSM_dgvLotInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.PSM_dgvLotInfo.Location = new System.Drawing.Point(19, 347);
			this.PSM_dgvLotInfo.Name = "PSM_dgvLotInfo";
			this.PSM_dgvLotInfo.RowTemplate.Height = 23;
			this.PSM_dgvLotInfo.Size = new System.Drawing.Size(585, 137);
			this.PSM_dgvLotInfo.TabIndex = 3;
			this.PSM_dgvLotInfo.SelectionChanged += new System.EventHandler(this.PSM_dgvLotInfo_SelectionChanged);
			// 
			// PSM_dgvPresalePending
			// 
			this.PSM_dgvPresalePending.BackgroundColor = System.Drawing.Color.LightSteelBlue;
			this.PSM_dgvPresalePending.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PSM_dgvPresalePending.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.PSM_dgvPresalePending.ContextMenuStrip = this.LIF_cmsPresalePending;
			this.PSM_dgvPresalePending.Location = new System.Drawing.Point(19, 43);
			this.PSM_dgvPresalePending.Name = "PSM_dgvPresalePending";
			this.PSM_dgvPresalePending.RowTemplate.Height = 23;
			this.PSM_dgvPresalePending.Size = new System.Drawing.Size(967, 200);
			this.PSM_dgvPresalePending.TabIndex = 1;
			this.PSM_dgvPresalePending.SelectionChanged += new System.EventHandler(this.PSM_dgvPresalePending_SelectionChanged);
			this.PSM_dgvPresalePending.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PSM_dgvPresalePending_CellContentClick);
			// 
			// LIF_cmsPresalePending
			// 
			this.LIF_cmsPresalePending.Name = "LIF_cmsPresalePending";
			this.LIF_cmsPresalePending.Size = new System.Drawing.Size(61, 4);
			// 
			// tabPageRRQ
			// 
			this.tabPageRRQ.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageRRQ.Location = new System.Drawing.Point(4, 25);
			this.tabPageRRQ.Name = "tabPageRRQ";
			this.tabPageRRQ.Size = new System.Drawing.Size(1005, 618);
			this.tabPageRRQ.TabIndex = 10;
			this.tabPageRRQ.Text = "ขอเบิกข้ามสาขา";
			// 
			// tabPageRTN
			// 
			this.tabPageRTN.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageRTN.Controls.Add(this.RTN_dgvOrderItems);
			this.tabPageRTN.Controls.Add(this.RTN_splc1);
			this.tabPageRTN.Location = new System.Drawing.Point(4, 25);
			this.tabPageRTN.Name = "tabPageRTN";
			this.tabPageRTN.Size = new System.Drawing.Size(1005, 618);
			this.tabPageRTN.TabIndex = 8;
			this.tabPageRTN.Text = "โอนข้ามสาขา";
			// 
			// RTN_dgvOrderItems
			// 
			this.RTN_dgvOrderItems.AllowUserToAddRows = false;
			this.RTN_dgvOrderItems.AllowUserToDeleteRows = false;
			this.RTN_dgvOrderItems.AllowUserToResizeColumns = false;
			this.RTN_dgvOrderItems.AllowUserToResizeRows = false;
			this.RTN_dgvOrderItems.BackgroundColor = System.Drawing.Color.Gray;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.RTN_dgvOrderItems.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.RTN_dgvOrderItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.RTN_dgvOrderItems.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.RTN_dgvOrderItems.Location = new System.Drawing.Point(0, 375);
			this.RTN_dgvOrderItems.MultiSelect = false;
			this.RTN_dgvOrderItems.Name = "RTN_dgvOrderItems";
			this.RTN_dgvOrderItems.ReadOnly = true;
			this.RTN_dgvOrderItems.RowHeadersVisible = false;
			this.RTN_dgvOrderItems.RowTemplate.Height = 24;
			this.RTN_dgvOrderItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.RTN_dgvOrderItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.RTN_dgvOrderItems.Size = new System.Drawing.Size(1005, 243);
			this.RTN_dgvOrderItems.TabIndex = 1;
			this.RTN_dgvOrderItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RTN_dgvOrderItems_CellContentClick);
			// 
			// RTN_splc1
			// 
			this.RTN_splc1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.RTN_splc1.Dock = System.Windows.Forms.DockStyle.Top;
			this.RTN_splc1.Location = new System.Drawing.Point(0, 0);
			this.RTN_splc1.Name = "RTN_splc1";
			// 
			// RTN_splc1.Panel1
			// 
			this.RTN_splc1.Panel1.Controls.Add(this.label45);
			this.RTN_splc1.Panel1.Controls.Add(this.RTN_lbOrderDateValue);
			this.RTN_splc1.Panel1.Controls.Add(this.label44);
			this.RTN_splc1.Panel1.Controls.Add(this.RTN_cboLicenseId);
			this.RTN_splc1.Panel1.Controls.Add(this.RTN_gbxOrderStatus);
			this.RTN_splc1.Panel1.Controls.Add(this.label79);
			this.RTN_splc1.Panel1.Controls.Add(this.RTN_lbOrderTitle);
			this.RTN_splc1.Panel1.Controls.Add(this.RTN_lbDocNo);
			this.RTN_splc1.Panel1.Controls.Add(this.RTN_lbOrderDate);
			this.RTN_splc1.Panel1.Controls.Add(this.RTN_tbxBranchName);
			this.RTN_splc1.Panel1.Controls.Add(this.label38);
			this.RTN_splc1.Panel1.Controls.Add(this.RTN_btSaveNewOrder);
			this.RTN_splc1.Panel1.Controls.Add(this.RTN_btNewOrder);
			this.RTN_splc1.Panel1.Controls.Add(this.RTN_btOrderDelete);
			this.RTN_splc1.Panel1.Controls.Add(this.RTN_btPrint);
			this.RTN_splc1.Panel1.Controls.Add(this.RTN_mccOrderNo);
			this.RTN_splc1.Panel1.ForeColor = System.Drawing.Color.DimGray;
			// 
			// RTN_splc1.Panel2
			// 
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_btTransferNow);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_btAddRow);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_lbUnitDesc);
			this.RTN_splc1.Panel2.Controls.Add(this.label36);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_dgvStockList);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_radBarcodeNoUsed);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_radBarcodeUsed);
			this.RTN_splc1.Panel2.Controls.Add(this.groupBox5);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_lbDetailTitle);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_lbItemCode);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_atcBarcode);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_lbGenericName);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_lbBarcode);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_atcGenericName);
			this.RTN_splc1.Panel2.Controls.Add(this.label54);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_mccItemCode);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_tbxRegNo);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_atcTradeName);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_lbTradeName);
			this.RTN_splc1.Panel2.Controls.Add(this.label47);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_tbxQty);
			this.RTN_splc1.Panel2.Controls.Add(this.panel8);
			this.RTN_splc1.Panel2.Controls.Add(this.RTN_pbxRemoteReceived);
			this.RTN_splc1.Panel2.ForeColor = System.Drawing.Color.SlateGray;
			this.RTN_splc1.Size = new System.Drawing.Size(1005, 369);
			this.RTN_splc1.SplitterDistance = 358;
			this.RTN_splc1.TabIndex = 0;
			// 
			// label45
			// 
			this.label45.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label45.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label45.ForeColor = System.Drawing.Color.RoyalBlue;
			this.label45.Location = new System.Drawing.Point(13, 261);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(160, 23);
			this.label45.TabIndex = 21;
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// RTN_lbOrderDateValue
			// 
			this.RTN_lbOrderDateValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.RTN_lbOrderDateValue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_lbOrderDateValue.ForeColor = System.Drawing.Color.RoyalBlue;
			this.RTN_lbOrderDateValue.Location = new System.Drawing.Point(13, 202);
			this.RTN_lbOrderDateValue.Name = "RTN_lbOrderDateValue";
			this.RTN_lbOrderDateValue.Size = new System.Drawing.Size(160, 23);
			this.RTN_lbOrderDateValue.TabIndex = 20;
			this.RTN_lbOrderDateValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.ForeColor = System.Drawing.Color.SlateGray;
			this.label44.Location = new System.Drawing.Point(15, 240);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(83, 16);
			this.label44.TabIndex = 19;
			this.label44.Text = "วันที่โอนสินค้า";
			// 
			// RTN_cboLicenseId
			// 
			this.RTN_cboLicenseId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RTN_cboLicenseId.FormattingEnabled = true;
			this.RTN_cboLicenseId.Location = new System.Drawing.Point(119, 88);
			this.RTN_cboLicenseId.Name = "RTN_cboLicenseId";
			this.RTN_cboLicenseId.Size = new System.Drawing.Size(223, 24);
			this.RTN_cboLicenseId.TabIndex = 5;
			this.RTN_cboLicenseId.SelectedIndexChanged += new System.EventHandler(this.RTN_cboLicenseId_SelectedIndexChanged);
			// 
			// RTN_gbxOrderStatus
			// 
			this.RTN_gbxOrderStatus.Controls.Add(this.RTN_radOrderStatus3);
			this.RTN_gbxOrderStatus.Controls.Add(this.RTN_radOrderStatus1);
			this.RTN_gbxOrderStatus.Controls.Add(this.RTN_radOrderStatus2);
			this.RTN_gbxOrderStatus.ForeColor = System.Drawing.Color.DimGray;
			this.RTN_gbxOrderStatus.Location = new System.Drawing.Point(198, 179);
			this.RTN_gbxOrderStatus.Name = "RTN_gbxOrderStatus";
			this.RTN_gbxOrderStatus.Size = new System.Drawing.Size(144, 105);
			this.RTN_gbxOrderStatus.TabIndex = 10;
			this.RTN_gbxOrderStatus.TabStop = false;
			this.RTN_gbxOrderStatus.Text = "เปลี่ยนสถานะใบโอน";
			// 
			// RTN_radOrderStatus3
			// 
			this.RTN_radOrderStatus3.AutoSize = true;
			this.RTN_radOrderStatus3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_radOrderStatus3.ForeColor = System.Drawing.Color.Red;
			this.RTN_radOrderStatus3.Location = new System.Drawing.Point(18, 72);
			this.RTN_radOrderStatus3.Name = "RTN_radOrderStatus3";
			this.RTN_radOrderStatus3.Size = new System.Drawing.Size(98, 20);
			this.RTN_radOrderStatus3.TabIndex = 2;
			this.RTN_radOrderStatus3.Text = "ยกเลิกใบโอน";
			this.RTN_radOrderStatus3.UseVisualStyleBackColor = true;
			// 
			// RTN_radOrderStatus1
			// 
			this.RTN_radOrderStatus1.AutoSize = true;
			this.RTN_radOrderStatus1.Checked = true;
			this.RTN_radOrderStatus1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_radOrderStatus1.ForeColor = System.Drawing.Color.Green;
			this.RTN_radOrderStatus1.Location = new System.Drawing.Point(18, 26);
			this.RTN_radOrderStatus1.Name = "RTN_radOrderStatus1";
			this.RTN_radOrderStatus1.Size = new System.Drawing.Size(82, 20);
			this.RTN_radOrderStatus1.TabIndex = 0;
			this.RTN_radOrderStatus1.TabStop = true;
			this.RTN_radOrderStatus1.Text = "เปิดใบโอน";
			this.RTN_radOrderStatus1.UseVisualStyleBackColor = true;
			// 
			// RTN_radOrderStatus2
			// 
			this.RTN_radOrderStatus2.AutoSize = true;
			this.RTN_radOrderStatus2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_radOrderStatus2.ForeColor = System.Drawing.Color.MediumBlue;
			this.RTN_radOrderStatus2.Location = new System.Drawing.Point(18, 50);
			this.RTN_radOrderStatus2.Name = "RTN_radOrderStatus2";
			this.RTN_radOrderStatus2.Size = new System.Drawing.Size(70, 20);
			this.RTN_radOrderStatus2.TabIndex = 1;
			this.RTN_radOrderStatus2.Text = "โอนแล้ว";
			this.RTN_radOrderStatus2.UseVisualStyleBackColor = true;
			// 
			// label79
			// 
			this.label79.AutoSize = true;
			this.label79.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label79.ForeColor = System.Drawing.Color.Green;
			this.label79.Location = new System.Drawing.Point(13, 131);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(52, 16);
			this.label79.TabIndex = 6;
			this.label79.Text = "ชื่อสาขา";
			// 
			// RTN_lbOrderTitle
			// 
			this.RTN_lbOrderTitle.BackColor = System.Drawing.Color.Transparent;
			this.RTN_lbOrderTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.RTN_lbOrderTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RTN_lbOrderTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_lbOrderTitle.ForeColor = System.Drawing.Color.White;
			this.RTN_lbOrderTitle.Image = ((System.Drawing.Image)(resources.GetObject("RTN_lbOrderTitle.Image")));
			this.RTN_lbOrderTitle.Location = new System.Drawing.Point(0, 0);
			this.RTN_lbOrderTitle.Name = "RTN_lbOrderTitle";
			this.RTN_lbOrderTitle.Size = new System.Drawing.Size(354, 17);
			this.RTN_lbOrderTitle.TabIndex = 0;
			this.RTN_lbOrderTitle.Text = "ใบโอนสินค้าข้ามสาขา";
			this.RTN_lbOrderTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// RTN_lbDocNo
			// 
			this.RTN_lbDocNo.AutoSize = true;
			this.RTN_lbDocNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_lbDocNo.ForeColor = System.Drawing.Color.SlateGray;
			this.RTN_lbDocNo.Location = new System.Drawing.Point(12, 50);
			this.RTN_lbDocNo.Name = "RTN_lbDocNo";
			this.RTN_lbDocNo.Size = new System.Drawing.Size(83, 16);
			this.RTN_lbDocNo.TabIndex = 1;
			this.RTN_lbDocNo.Text = "เลฃที่ใบโอน :";
			// 
			// RTN_lbOrderDate
			// 
			this.RTN_lbOrderDate.AutoSize = true;
			this.RTN_lbOrderDate.ForeColor = System.Drawing.Color.SlateGray;
			this.RTN_lbOrderDate.Location = new System.Drawing.Point(12, 179);
			this.RTN_lbOrderDate.Name = "RTN_lbOrderDate";
			this.RTN_lbOrderDate.Size = new System.Drawing.Size(93, 16);
			this.RTN_lbOrderDate.TabIndex = 8;
			this.RTN_lbOrderDate.Text = "วันที่สร้างใบโอน";
			// 
			// RTN_tbxBranchName
			// 
			this.RTN_tbxBranchName.BackColor = System.Drawing.Color.WhiteSmoke;
			this.RTN_tbxBranchName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_tbxBranchName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.RTN_tbxBranchName.Location = new System.Drawing.Point(119, 128);
			this.RTN_tbxBranchName.Name = "RTN_tbxBranchName";
			this.RTN_tbxBranchName.ReadOnly = true;
			this.RTN_tbxBranchName.Size = new System.Drawing.Size(223, 23);
			this.RTN_tbxBranchName.TabIndex = 7;
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label38.ForeColor = System.Drawing.Color.Green;
			this.label38.Location = new System.Drawing.Point(13, 91);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(85, 16);
			this.label38.TabIndex = 4;
			this.label38.Text = "เครื่องที่รับโอน";
			// 
			// RTN_btSaveNewOrder
			// 
			this.RTN_btSaveNewOrder.BackColor = System.Drawing.Color.Transparent;
			this.RTN_btSaveNewOrder.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue2;
			this.RTN_btSaveNewOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.RTN_btSaveNewOrder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.RTN_btSaveNewOrder.FlatAppearance.BorderSize = 0;
			this.RTN_btSaveNewOrder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.RTN_btSaveNewOrder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.RTN_btSaveNewOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RTN_btSaveNewOrder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_btSaveNewOrder.ForeColor = System.Drawing.Color.SaddleBrown;
			this.RTN_btSaveNewOrder.Image = global::BradeLix.Properties.Resources.bt_icon_save3;
			this.RTN_btSaveNewOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.RTN_btSaveNewOrder.Location = new System.Drawing.Point(11, 311);
			this.RTN_btSaveNewOrder.Name = "RTN_btSaveNewOrder";
			this.RTN_btSaveNewOrder.Size = new System.Drawing.Size(148, 37);
			this.RTN_btSaveNewOrder.TabIndex = 11;
			this.RTN_btSaveNewOrder.Text = "สร้างใบโอนสินค้า";
			this.RTN_btSaveNewOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.RTN_btSaveNewOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.RTN_btSaveNewOrder, "[F9] - บันทึกการสร้างใบสั่งซื้อ");
			this.RTN_btSaveNewOrder.UseVisualStyleBackColor = true;
			this.RTN_btSaveNewOrder.MouseLeave += new System.EventHandler(this.RTN_btSaveNewOrder_MouseLeave);
			this.RTN_btSaveNewOrder.Click += new System.EventHandler(this.RTN_btSaveNewOrder_Click);
			this.RTN_btSaveNewOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RTN_btSaveNewOrder_MouseDown);
			this.RTN_btSaveNewOrder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RTN_btSaveNewOrder_MouseUp);
			// 
			// RTN_btNewOrder
			// 
			this.RTN_btNewOrder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.RTN_btNewOrder.FlatAppearance.BorderSize = 0;
			this.RTN_btNewOrder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.RTN_btNewOrder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.RTN_btNewOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RTN_btNewOrder.ForeColor = System.Drawing.Color.Navy;
			this.RTN_btNewOrder.Image = ((System.Drawing.Image)(resources.GetObject("RTN_btNewOrder.Image")));
			this.RTN_btNewOrder.Location = new System.Drawing.Point(313, 42);
			this.RTN_btNewOrder.Name = "RTN_btNewOrder";
			this.RTN_btNewOrder.Size = new System.Drawing.Size(29, 29);
			this.RTN_btNewOrder.TabIndex = 3;
			this.RTN_btNewOrder.TabStop = false;
			this.toolTip1.SetToolTip(this.RTN_btNewOrder, "[F3] - เปิดใบสั่งซื้อใหม่");
			this.RTN_btNewOrder.UseVisualStyleBackColor = true;
			this.RTN_btNewOrder.Click += new System.EventHandler(this.RTN_btNewOrder_Click);
			// 
			// RTN_btOrderDelete
			// 
			this.RTN_btOrderDelete.BackColor = System.Drawing.Color.Transparent;
			this.RTN_btOrderDelete.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue2;
			this.RTN_btOrderDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.RTN_btOrderDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.RTN_btOrderDelete.FlatAppearance.BorderSize = 0;
			this.RTN_btOrderDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.RTN_btOrderDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.RTN_btOrderDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RTN_btOrderDelete.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_btOrderDelete.ForeColor = System.Drawing.Color.SaddleBrown;
			this.RTN_btOrderDelete.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
			this.RTN_btOrderDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.RTN_btOrderDelete.Location = new System.Drawing.Point(11, 311);
			this.RTN_btOrderDelete.Name = "RTN_btOrderDelete";
			this.RTN_btOrderDelete.Size = new System.Drawing.Size(148, 37);
			this.RTN_btOrderDelete.TabIndex = 18;
			this.RTN_btOrderDelete.Text = "ลบใบโอนสินค้า";
			this.RTN_btOrderDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.RTN_btOrderDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.RTN_btOrderDelete.UseVisualStyleBackColor = true;
			this.RTN_btOrderDelete.MouseLeave += new System.EventHandler(this.RTN_btOrderDelete_MouseLeave);
			this.RTN_btOrderDelete.Click += new System.EventHandler(this.RTN_btOrderDelete_Click);
			this.RTN_btOrderDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RTN_btOrderDelete_MouseDown);
			this.RTN_btOrderDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RTN_btOrderDelete_MouseUp);
			// 
			// RTN_btPrint
			// 
			this.RTN_btPrint.BackColor = System.Drawing.Color.Transparent;
			this.RTN_btPrint.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue2;
			this.RTN_btPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.RTN_btPrint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.RTN_btPrint.FlatAppearance.BorderSize = 0;
			this.RTN_btPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.RTN_btPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.RTN_btPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RTN_btPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_btPrint.ForeColor = System.Drawing.Color.SaddleBrown;
			this.RTN_btPrint.Image = global::BradeLix.Properties.Resources.ico_printer01;
			this.RTN_btPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.RTN_btPrint.Location = new System.Drawing.Point(194, 311);
			this.RTN_btPrint.Name = "RTN_btPrint";
			this.RTN_btPrint.Size = new System.Drawing.Size(148, 37);
			this.RTN_btPrint.TabIndex = 12;
			this.RTN_btPrint.Text = "พิมพ์ใบโอนสินค้า";
			this.RTN_btPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.RTN_btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.RTN_btPrint, "[F10] - พิมพ์ใบสั่งซื้อ");
			this.RTN_btPrint.UseVisualStyleBackColor = true;
			this.RTN_btPrint.MouseLeave += new System.EventHandler(this.RTN_btPrint_MouseLeave);
			this.RTN_btPrint.Click += new System.EventHandler(this.RTN_btPrint_Click);
			this.RTN_btPrint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RTN_btPrint_MouseDown);
			this.RTN_btPrint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RTN_btPrint_MouseUp);
			// 
			// RTN_mccOrderNo
			// 
			this.RTN_mccOrderNo.BackColor = System.Drawing.Color.Lavender;
			this.RTN_mccOrderNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.RTN_mccOrderNo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RTN_mccOrderNo.ForeColor = System.Drawing.Color.DarkBlue;
			this.RTN_mccOrderNo.Location = new System.Drawing.Point(119, 45);
			this.RTN_mccOrderNo.Name = "RTN_mccOrderNo";
			this.RTN_mccOrderNo.Size = new System.Drawing.Size(189, 26);
			this.RTN_mccOrderNo.TabIndex = 2;
			// 
			// RTN_btTransferNow
			// 
			this.RTN_btTransferNow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_btTransferNow.ForeColor = System.Drawing.Color.Green;
			this.RTN_btTransferNow.Location = new System.Drawing.Point(496, 321);
			this.RTN_btTransferNow.Name = "RTN_btTransferNow";
			this.RTN_btTransferNow.Size = new System.Drawing.Size(132, 29);
			this.RTN_btTransferNow.TabIndex = 21;
			this.RTN_btTransferNow.Text = "บันทึกโอนสินค้า !";
			this.RTN_btTransferNow.UseVisualStyleBackColor = true;
			this.RTN_btTransferNow.Click += new System.EventHandler(this.RTN_btTransferNow_Click);
			// 
			// RTN_btAddRow
			// 
			this.RTN_btAddRow.ForeColor = System.Drawing.Color.Blue;
			this.RTN_btAddRow.Location = new System.Drawing.Point(496, 284);
			this.RTN_btAddRow.Name = "RTN_btAddRow";
			this.RTN_btAddRow.Size = new System.Drawing.Size(132, 29);
			this.RTN_btAddRow.TabIndex = 20;
			this.RTN_btAddRow.Text = "เพิ่มรายการ";
			this.RTN_btAddRow.UseVisualStyleBackColor = true;
			this.RTN_btAddRow.Click += new System.EventHandler(this.RTN_btAddRow_Click);
			// 
			// RTN_lbUnitDesc
			// 
			this.RTN_lbUnitDesc.AutoSize = true;
			this.RTN_lbUnitDesc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_lbUnitDesc.ForeColor = System.Drawing.Color.Chocolate;
			this.RTN_lbUnitDesc.Location = new System.Drawing.Point(575, 253);
			this.RTN_lbUnitDesc.Name = "RTN_lbUnitDesc";
			this.RTN_lbUnitDesc.Size = new System.Drawing.Size(29, 16);
			this.RTN_lbUnitDesc.TabIndex = 19;
			this.RTN_lbUnitDesc.Text = "unit";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label36.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label36.Location = new System.Drawing.Point(16, 222);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(62, 16);
			this.label36.TabIndex = 15;
			this.label36.Text = "เลือกล็อต";
			// 
			// RTN_dgvStockList
			// 
			this.RTN_dgvStockList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.RTN_dgvStockList.Location = new System.Drawing.Point(16, 241);
			this.RTN_dgvStockList.Name = "RTN_dgvStockList";
			this.RTN_dgvStockList.Size = new System.Drawing.Size(464, 112);
			this.RTN_dgvStockList.TabIndex = 16;
			this.RTN_dgvStockList.SelectionChanged += new System.EventHandler(this.RTN_dgvStockList_SelectionChanged);
			// 
			// RTN_radBarcodeNoUsed
			// 
			this.RTN_radBarcodeNoUsed.AutoSize = true;
			this.RTN_radBarcodeNoUsed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_radBarcodeNoUsed.ForeColor = System.Drawing.Color.DodgerBlue;
			this.RTN_radBarcodeNoUsed.Location = new System.Drawing.Point(360, 203);
			this.RTN_radBarcodeNoUsed.Name = "RTN_radBarcodeNoUsed";
			this.RTN_radBarcodeNoUsed.Size = new System.Drawing.Size(114, 17);
			this.RTN_radBarcodeNoUsed.TabIndex = 13;
			this.RTN_radBarcodeNoUsed.Text = "ป้อนบาร์โค้ดด้วยมือ";
			this.RTN_radBarcodeNoUsed.UseVisualStyleBackColor = true;
			this.RTN_radBarcodeNoUsed.CheckedChanged += new System.EventHandler(this.RTN_radBarcodeNoUsed_CheckedChanged);
			// 
			// RTN_radBarcodeUsed
			// 
			this.RTN_radBarcodeUsed.AutoSize = true;
			this.RTN_radBarcodeUsed.Checked = true;
			this.RTN_radBarcodeUsed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_radBarcodeUsed.ForeColor = System.Drawing.Color.DodgerBlue;
			this.RTN_radBarcodeUsed.Location = new System.Drawing.Point(360, 183);
			this.RTN_radBarcodeUsed.Name = "RTN_radBarcodeUsed";
			this.RTN_radBarcodeUsed.Size = new System.Drawing.Size(120, 17);
			this.RTN_radBarcodeUsed.TabIndex = 12;
			this.RTN_radBarcodeUsed.TabStop = true;
			this.RTN_radBarcodeUsed.Text = "ใช้เครื่องอ่านบาร์โค้ด";
			this.RTN_radBarcodeUsed.UseVisualStyleBackColor = true;
			this.RTN_radBarcodeUsed.CheckedChanged += new System.EventHandler(this.RTN_radBarcodeUsed_CheckedChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.RTN_cboFilterMedType);
			this.groupBox5.Controls.Add(this.RTN_lbFilterMedType);
			this.groupBox5.Controls.Add(this.RTN_cboFilterItemType);
			this.groupBox5.Controls.Add(this.label43);
			this.groupBox5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.groupBox5.ForeColor = System.Drawing.Color.Green;
			this.groupBox5.Location = new System.Drawing.Point(16, 25);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(612, 63);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "กรองรายการสินค้าตาม...";
			// 
			// RTN_cboFilterMedType
			// 
			this.RTN_cboFilterMedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RTN_cboFilterMedType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_cboFilterMedType.FormattingEnabled = true;
			this.RTN_cboFilterMedType.Location = new System.Drawing.Point(397, 26);
			this.RTN_cboFilterMedType.Name = "RTN_cboFilterMedType";
			this.RTN_cboFilterMedType.Size = new System.Drawing.Size(202, 24);
			this.RTN_cboFilterMedType.TabIndex = 3;
			this.RTN_cboFilterMedType.SelectedIndexChanged += new System.EventHandler(this.RTN_cboFilterMedType_SelectedIndexChanged);
			// 
			// RTN_lbFilterMedType
			// 
			this.RTN_lbFilterMedType.AutoSize = true;
			this.RTN_lbFilterMedType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_lbFilterMedType.ForeColor = System.Drawing.Color.Green;
			this.RTN_lbFilterMedType.Location = new System.Drawing.Point(331, 29);
			this.RTN_lbFilterMedType.Name = "RTN_lbFilterMedType";
			this.RTN_lbFilterMedType.Size = new System.Drawing.Size(63, 16);
			this.RTN_lbFilterMedType.TabIndex = 2;
			this.RTN_lbFilterMedType.Text = "ประเภทยา";
			// 
			// RTN_cboFilterItemType
			// 
			this.RTN_cboFilterItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RTN_cboFilterItemType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_cboFilterItemType.FormattingEnabled = true;
			this.RTN_cboFilterItemType.Location = new System.Drawing.Point(82, 26);
			this.RTN_cboFilterItemType.Name = "RTN_cboFilterItemType";
			this.RTN_cboFilterItemType.Size = new System.Drawing.Size(202, 24);
			this.RTN_cboFilterItemType.TabIndex = 1;
			this.RTN_cboFilterItemType.SelectedIndexChanged += new System.EventHandler(this.RTN_cboFilterItemType_SelectedIndexChanged);
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label43.ForeColor = System.Drawing.Color.Green;
			this.label43.Location = new System.Drawing.Point(12, 29);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(68, 16);
			this.label43.TabIndex = 0;
			this.label43.Text = "หมวดสินค้า";
			// 
			// RTN_lbDetailTitle
			// 
			this.RTN_lbDetailTitle.BackColor = System.Drawing.Color.Transparent;
			this.RTN_lbDetailTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.RTN_lbDetailTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RTN_lbDetailTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_lbDetailTitle.ForeColor = System.Drawing.Color.White;
			this.RTN_lbDetailTitle.Image = global::BradeLix.Properties.Resources.caption_bar_black_long;
			this.RTN_lbDetailTitle.Location = new System.Drawing.Point(0, 0);
			this.RTN_lbDetailTitle.Name = "RTN_lbDetailTitle";
			this.RTN_lbDetailTitle.Size = new System.Drawing.Size(639, 17);
			this.RTN_lbDetailTitle.TabIndex = 0;
			this.RTN_lbDetailTitle.Text = "รายการสั่งโอน";
			this.RTN_lbDetailTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// RTN_lbItemCode
			// 
			this.RTN_lbItemCode.AutoSize = true;
			this.RTN_lbItemCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_lbItemCode.ForeColor = System.Drawing.Color.SlateGray;
			this.RTN_lbItemCode.Location = new System.Drawing.Point(16, 104);
			this.RTN_lbItemCode.Name = "RTN_lbItemCode";
			this.RTN_lbItemCode.Size = new System.Drawing.Size(122, 16);
			this.RTN_lbItemCode.TabIndex = 2;
			this.RTN_lbItemCode.Text = "รหัสสินค้า/ทะเบียนยา";
			// 
			// RTN_atcBarcode
			// 
			this.RTN_atcBarcode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_atcBarcode.Location = new System.Drawing.Point(167, 185);
			this.RTN_atcBarcode.Name = "RTN_atcBarcode";
			this.RTN_atcBarcode.Size = new System.Drawing.Size(178, 23);
			this.RTN_atcBarcode.TabIndex = 11;
			// 
			// RTN_lbGenericName
			// 
			this.RTN_lbGenericName.AutoSize = true;
			this.RTN_lbGenericName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_lbGenericName.ForeColor = System.Drawing.Color.SlateGray;
			this.RTN_lbGenericName.Location = new System.Drawing.Point(15, 159);
			this.RTN_lbGenericName.Name = "RTN_lbGenericName";
			this.RTN_lbGenericName.Size = new System.Drawing.Size(92, 16);
			this.RTN_lbGenericName.TabIndex = 8;
			this.RTN_lbGenericName.Text = "ชื่อสามัญทางยา";
			// 
			// RTN_lbBarcode
			// 
			this.RTN_lbBarcode.AutoSize = true;
			this.RTN_lbBarcode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_lbBarcode.ForeColor = System.Drawing.Color.SlateGray;
			this.RTN_lbBarcode.Location = new System.Drawing.Point(16, 188);
			this.RTN_lbBarcode.Name = "RTN_lbBarcode";
			this.RTN_lbBarcode.Size = new System.Drawing.Size(72, 16);
			this.RTN_lbBarcode.TabIndex = 10;
			this.RTN_lbBarcode.Text = "รหัสบาร์โค้ด";
			// 
			// RTN_atcGenericName
			// 
			this.RTN_atcGenericName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_atcGenericName.Location = new System.Drawing.Point(167, 157);
			this.RTN_atcGenericName.Name = "RTN_atcGenericName";
			this.RTN_atcGenericName.Size = new System.Drawing.Size(313, 23);
			this.RTN_atcGenericName.TabIndex = 9;
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.BackColor = System.Drawing.Color.Transparent;
			this.label54.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label54.Location = new System.Drawing.Point(351, 101);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(14, 18);
			this.label54.TabIndex = 4;
			this.label54.Text = "/";
			// 
			// RTN_mccItemCode
			// 
			this.RTN_mccItemCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.RTN_mccItemCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_mccItemCode.Location = new System.Drawing.Point(167, 101);
			this.RTN_mccItemCode.Name = "RTN_mccItemCode";
			this.RTN_mccItemCode.Size = new System.Drawing.Size(178, 23);
			this.RTN_mccItemCode.TabIndex = 3;
			// 
			// RTN_tbxRegNo
			// 
			this.RTN_tbxRegNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.RTN_tbxRegNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_tbxRegNo.Location = new System.Drawing.Point(369, 101);
			this.RTN_tbxRegNo.Name = "RTN_tbxRegNo";
			this.RTN_tbxRegNo.Size = new System.Drawing.Size(111, 23);
			this.RTN_tbxRegNo.TabIndex = 5;
			this.RTN_tbxRegNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// RTN_atcTradeName
			// 
			this.RTN_atcTradeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_atcTradeName.Location = new System.Drawing.Point(167, 129);
			this.RTN_atcTradeName.Name = "RTN_atcTradeName";
			this.RTN_atcTradeName.Size = new System.Drawing.Size(313, 23);
			this.RTN_atcTradeName.TabIndex = 7;
			// 
			// RTN_lbTradeName
			// 
			this.RTN_lbTradeName.AutoSize = true;
			this.RTN_lbTradeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_lbTradeName.ForeColor = System.Drawing.Color.SlateGray;
			this.RTN_lbTradeName.Location = new System.Drawing.Point(16, 131);
			this.RTN_lbTradeName.Name = "RTN_lbTradeName";
			this.RTN_lbTradeName.Size = new System.Drawing.Size(58, 16);
			this.RTN_lbTradeName.TabIndex = 6;
			this.RTN_lbTradeName.Text = "ชื่อการค้า";
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label47.ForeColor = System.Drawing.Color.Chocolate;
			this.label47.Location = new System.Drawing.Point(509, 229);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(48, 16);
			this.label47.TabIndex = 17;
			this.label47.Text = "จำนวน";
			// 
			// RTN_tbxQty
			// 
			this.RTN_tbxQty.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RTN_tbxQty.Location = new System.Drawing.Point(496, 248);
			this.RTN_tbxQty.Name = "RTN_tbxQty";
			this.RTN_tbxQty.Size = new System.Drawing.Size(76, 26);
			this.RTN_tbxQty.TabIndex = 18;
			this.RTN_tbxQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.RTN_tbxQty.TextChanged += new System.EventHandler(this.RTN_tbxQty_TextChanged);
			this.RTN_tbxQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RTN_tbxQty_KeyDown);
			// 
			// panel8
			// 
			this.panel8.BackgroundImage = global::BradeLix.Properties.Resources.frame_pos_product_image;
			this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel8.Controls.Add(this.RTN_pbxItemImage);
			this.panel8.Location = new System.Drawing.Point(496, 94);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(132, 124);
			this.panel8.TabIndex = 14;
			// 
			// RTN_pbxItemImage
			// 
			this.RTN_pbxItemImage.BackColor = System.Drawing.Color.DimGray;
			this.RTN_pbxItemImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.RTN_pbxItemImage.Location = new System.Drawing.Point(16, 11);
			this.RTN_pbxItemImage.Name = "RTN_pbxItemImage";
			this.RTN_pbxItemImage.Size = new System.Drawing.Size(100, 100);
			this.RTN_pbxItemImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.RTN_pbxItemImage.TabIndex = 83;
			this.RTN_pbxItemImage.TabStop = false;
			// 
			// RTN_pbxRemoteReceived
			// 
			this.RTN_pbxRemoteReceived.Image = global::BradeLix.Properties.Resources.info_remote_received;
			this.RTN_pbxRemoteReceived.Location = new System.Drawing.Point(483, 312);
			this.RTN_pbxRemoteReceived.Name = "RTN_pbxRemoteReceived";
			this.RTN_pbxRemoteReceived.Size = new System.Drawing.Size(157, 56);
			this.RTN_pbxRemoteReceived.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.RTN_pbxRemoteReceived.TabIndex = 48;
			this.RTN_pbxRemoteReceived.TabStop = false;
			this.RTN_pbxRemoteReceived.Visible = false;
			// 
			// tabPageRRC
			// 
			this.tabPageRRC.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageRRC.Controls.Add(this.RRC_linkCheck);
			this.tabPageRRC.Controls.Add(this.RRC_imbCheck);
			this.tabPageRRC.Controls.Add(this.RRC_tbxReceiveNo);
			this.tabPageRRC.Controls.Add(this.label40);
			this.tabPageRRC.Controls.Add(this.label39);
			this.tabPageRRC.Controls.Add(this.RRC_btReceive);
			this.tabPageRRC.Controls.Add(this.RRC_dgvReceiveDetail);
			this.tabPageRRC.Controls.Add(this.RRC_dtpReceiveDate);
			this.tabPageRRC.Controls.Add(this.label48);
			this.tabPageRRC.Controls.Add(this.label41);
			this.tabPageRRC.Controls.Add(this.RRC_dgvRtrnOrder);
			this.tabPageRRC.ForeColor = System.Drawing.Color.Navy;
			this.tabPageRRC.Location = new System.Drawing.Point(4, 25);
			this.tabPageRRC.Name = "tabPageRRC";
			this.tabPageRRC.Size = new System.Drawing.Size(1005, 618);
			this.tabPageRRC.TabIndex = 9;
			this.tabPageRRC.Text = "รับโอนข้ามสาขา";
			// 
			// RRC_linkCheck
			// 
			this.RRC_linkCheck.AutoSize = true;
			this.RRC_linkCheck.Location = new System.Drawing.Point(607, 23);
			this.RRC_linkCheck.Name = "RRC_linkCheck";
			this.RRC_linkCheck.Size = new System.Drawing.Size(143, 16);
			this.RRC_linkCheck.TabIndex = 122;
			this.RRC_linkCheck.TabStop = true;
			this.RRC_linkCheck.Text = "ตรวจสอบใบโอนสินค้าเข้า";
			this.RRC_linkCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RRC_linkCheck_LinkClicked);
			// 
			// RRC_imbCheck
			// 
			this.RRC_imbCheck.AutoSize = true;
			this.RRC_imbCheck.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.RRC_imbCheck.BackColor = System.Drawing.Color.Transparent;
			this.RRC_imbCheck.Cursor = System.Windows.Forms.Cursors.Hand;
			this.RRC_imbCheck.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
			this.RRC_imbCheck.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
			this.RRC_imbCheck.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
			this.RRC_imbCheck.Location = new System.Drawing.Point(580, 18);
			this.RRC_imbCheck.Margin = new System.Windows.Forms.Padding(0);
			this.RRC_imbCheck.Name = "RRC_imbCheck";
			this.RRC_imbCheck.Size = new System.Drawing.Size(25, 25);
			this.RRC_imbCheck.TabIndex = 121;
			this.toolTip1.SetToolTip(this.RRC_imbCheck, "Reload");
			this.RRC_imbCheck.Visible = false;
			this.RRC_imbCheck.Load += new System.EventHandler(this.RRC_imbCheck_Load);
			// 
			// RRC_tbxReceiveNo
			// 
			this.RRC_tbxReceiveNo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RRC_tbxReceiveNo.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.RRC_tbxReceiveNo.Location = new System.Drawing.Point(777, 45);
			this.RRC_tbxReceiveNo.Name = "RRC_tbxReceiveNo";
			this.RRC_tbxReceiveNo.Size = new System.Drawing.Size(200, 26);
			this.RRC_tbxReceiveNo.TabIndex = 16;
			this.RRC_tbxReceiveNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.label40.ForeColor = System.Drawing.Color.SlateGray;
			this.label40.Location = new System.Drawing.Point(31, 268);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(140, 16);
			this.label40.TabIndex = 15;
			this.label40.Text = "รายการสินค้าในใบโอน";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label39.ForeColor = System.Drawing.Color.SlateGray;
			this.label39.Location = new System.Drawing.Point(31, 26);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(170, 16);
			this.label39.TabIndex = 14;
			this.label39.Text = "รายการใบโอนจากต่างสาขา";
			// 
			// RRC_btReceive
			// 
			this.RRC_btReceive.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.RRC_btReceive.ForeColor = System.Drawing.Color.Green;
			this.RRC_btReceive.Location = new System.Drawing.Point(777, 218);
			this.RRC_btReceive.Name = "RRC_btReceive";
			this.RRC_btReceive.Size = new System.Drawing.Size(200, 32);
			this.RRC_btReceive.TabIndex = 13;
			this.RRC_btReceive.Text = "ยืนยันการรับสินค้า";
			this.RRC_btReceive.UseVisualStyleBackColor = true;
			this.RRC_btReceive.Click += new System.EventHandler(this.RRC_btReceive_Click);
			// 
			// RRC_dgvReceiveDetail
			// 
			this.RRC_dgvReceiveDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.RRC_dgvReceiveDetail.Location = new System.Drawing.Point(31, 287);
			this.RRC_dgvReceiveDetail.Name = "RRC_dgvReceiveDetail";
			this.RRC_dgvReceiveDetail.Size = new System.Drawing.Size(946, 306);
			this.RRC_dgvReceiveDetail.TabIndex = 12;
			// 
			// RRC_dtpReceiveDate
			// 
			this.RRC_dtpReceiveDate.Location = new System.Drawing.Point(777, 107);
			this.RRC_dtpReceiveDate.Name = "RRC_dtpReceiveDate";
			this.RRC_dtpReceiveDate.Size = new System.Drawing.Size(200, 23);
			this.RRC_dtpReceiveDate.TabIndex = 7;
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(774, 88);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(67, 16);
			this.label48.TabIndex = 6;
			this.label48.Text = "วันที่รับโอน";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(774, 26);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(87, 16);
			this.label41.TabIndex = 3;
			this.label41.Text = "เลขที่ใบรับโอน";
			// 
			// RRC_dgvRtrnOrder
			// 
			this.RRC_dgvRtrnOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.RRC_dgvRtrnOrder.Location = new System.Drawing.Point(31, 46);
			this.RRC_dgvRtrnOrder.Name = "RRC_dgvRtrnOrder";
			this.RRC_dgvRtrnOrder.Size = new System.Drawing.Size(719, 204);
			this.RRC_dgvRtrnOrder.TabIndex = 1;
			this.RRC_dgvRtrnOrder.SelectionChanged += new System.EventHandler(this.RRC_dgvRtrnOrder_SelectionChanged);
			// 
			// FormIM
			// 
			this.BackgroundImage = global::BradeLix.Properties.Resources.BG_UserInterface01;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormIM";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Shown += new System.EventHandler(this.FormIM_Shown);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.lbUserId, 0);
			this.Controls.SetChildIndex(this.pbxIcon, 0);
			this.Controls.SetChildIndex(this.lbUserIdLabel, 0);
			this.Controls.SetChildIndex(this.lbTrialInfo, 0);
			this.Controls.SetChildIndex(this.llbChangeUser, 0);
			this.Controls.SetChildIndex(this.pbxMinimize, 0);
			this.Controls.SetChildIndex(this.lbTitleText, 0);
			((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPageLIF.ResumeLayout(false);
			this.tabPageLIF.PerformLayout();
			this.LIF_gbxReceivedInfo.ResumeLayout(false);
			this.LIF_gbxReceivedInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LIF_pbxInfoByLot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LIF_pbxClearExpireDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LIF_pbxMnu_ItemList)).EndInit();
			this.LIF_cmsItemList.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LIF_dgvItemList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LIF_dgvLotList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LIF_dgvItemPriceList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LIF_dgvLotPriceList)).EndInit();
			this.LIF_panel1.ResumeLayout(false);
			this.LIF_panel1.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LIF_pbxRebuildItemUnitCost)).EndInit();
			this.tabPageLOC.ResumeLayout(false);
			this.LOC_gbx1.ResumeLayout(false);
			this.LOC_gbx1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LOC_dgvSaleLoc)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LOC_dgvLocationList)).EndInit();
			this.tabPageUNT.ResumeLayout(false);
			this.UNT_gbx1.ResumeLayout(false);
			this.UNT_gbx1.PerformLayout();
			this.UNT_gbx2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.UNT_dgvUnitList)).EndInit();
			this.tabPagePSM.ResumeLayout(false);
			this.tabPagePSM.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PSM_dgvLotInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PSM_dgvPresalePending)).EndInit();
			this.tabPageRTN.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RTN_dgvOrderItems)).EndInit();
			this.RTN_splc1.Panel1.ResumeLayout(false);
			this.RTN_splc1.Panel1.PerformLayout();
			this.RTN_splc1.Panel2.ResumeLayout(false);
			this.RTN_splc1.Panel2.PerformLayout();
			this.RTN_splc1.ResumeLayout(false);
			this.RTN_gbxOrderStatus.ResumeLayout(false);
			this.RTN_gbxOrderStatus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.RTN_dgvStockList)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.panel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RTN_pbxItemImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RTN_pbxRemoteReceived)).EndInit();
			this.tabPageRRC.ResumeLayout(false);
			this.tabPageRRC.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.RRC_dgvReceiveDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RRC_dgvRtrnOrder)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
