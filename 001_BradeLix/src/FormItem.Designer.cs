using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormItem : UI_Screen
    {
        //------------------------------------------------------------------------------------------
        // Windows Form Designer generated code
        //------------------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BradeLix.FormItem));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageITT = new System.Windows.Forms.TabPage();
            this.ITT_imbReload = new BradeLix.CTL_ImageButton();
            this.label7 = new System.Windows.Forms.Label();
            this.ITT_imbSave = new BradeLix.CTL_ImageButton();
            this.ITT_imbDelete = new BradeLix.CTL_ImageButton();
            this.ITT_imbChangeType = new BradeLix.CTL_ImageButton();
            this.label46 = new System.Windows.Forms.Label();
            this.UNT_gbx2 = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.ITT_cbxIsDrugType = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.ITT_btNew = new System.Windows.Forms.Button();
            this.ITT_dgvItemType = new System.Windows.Forms.DataGridView();
            this.label35 = new System.Windows.Forms.Label();
            this.ITT_tbxItemPrefix = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.ITT_tbxItemTypeDesc = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.ITT_tbxItemType = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.tabPageGEN = new System.Windows.Forms.TabPage();
            this.GEN_imbReload = new BradeLix.CTL_ImageButton();
            this.label2 = new System.Windows.Forms.Label();
            this.GEN_cbxUseTitleCase = new System.Windows.Forms.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.GEN_imbDelete = new BradeLix.CTL_ImageButton();
            this.GEN_imbSave = new BradeLix.CTL_ImageButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.GEN_btSetLabel = new System.Windows.Forms.Button();
            this.GEN_btNew = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.GEN_tbxLastUpdate = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.GEN_tbxCreateDate = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.GEN_tbxCreateBy = new System.Windows.Forms.TextBox();
            this.GEN_dgvGenNameList = new System.Windows.Forms.DataGridView();
            this.label26 = new System.Windows.Forms.Label();
            this.GEN_cbxSuppress = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.GEN_gbxSubAcc = new System.Windows.Forms.GroupBox();
            this.GEN_tbxSubAccNote = new System.Windows.Forms.TextBox();
            this.GEN_radNoDefine = new System.Windows.Forms.RadioButton();
            this.GEN_radE = new System.Windows.Forms.RadioButton();
            this.GEN_radD = new System.Windows.Forms.RadioButton();
            this.GEN_radC = new System.Windows.Forms.RadioButton();
            this.GEN_radB = new System.Windows.Forms.RadioButton();
            this.GEN_radA = new System.Windows.Forms.RadioButton();
            this.GEN_rtxGenExt = new System.Windows.Forms.RichTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.GEN_rtxGenName = new System.Windows.Forms.RichTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.GEN_panel1 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.GEN_cbxSearch = new System.Windows.Forms.CheckBox();
            this.GEN_tbxSearch = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tabPageMAI = new System.Windows.Forms.TabPage();
            this.MAI_panelSearch = new System.Windows.Forms.Panel();
            this.label57 = new System.Windows.Forms.Label();
            this.MAI_cbxSearch = new System.Windows.Forms.CheckBox();
            this.MAI_tbxSearch = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.MAI_radImporter = new System.Windows.Forms.RadioButton();
            this.MAI_radManufac = new System.Windows.Forms.RadioButton();
            this.label83 = new System.Windows.Forms.Label();
            this.MAI_cbxUseTitleCase = new System.Windows.Forms.CheckBox();
            this.label84 = new System.Windows.Forms.Label();
            this.MAI_imbDelete = new BradeLix.CTL_ImageButton();
            this.MAI_imbSave = new BradeLix.CTL_ImageButton();
            this.MAI_lbForm = new System.Windows.Forms.Label();
            this.MAI_btNew = new System.Windows.Forms.Button();
            this.MAI_tbxLastUpdate = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.MAI_tbxCreateDate = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.MAI_tbxCreateBy = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.MAI_cbxSuppress = new System.Windows.Forms.CheckBox();
            this.label90 = new System.Windows.Forms.Label();
            this.MAI_rtxNote = new System.Windows.Forms.RichTextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.MAI_rtxManufacImporterName = new System.Windows.Forms.RichTextBox();
            this.MAI_lbManufacImporterName = new System.Windows.Forms.Label();
            this.MAI_imbReload = new BradeLix.CTL_ImageButton();
            this.label51 = new System.Windows.Forms.Label();
            this.MAI_dgvManufacImporterList = new System.Windows.Forms.DataGridView();
            this.tabPageMED = new System.Windows.Forms.TabPage();
            this.MED_panelItemsDelete = new System.Windows.Forms.Panel();
            this.MED_lbItemsDelete3 = new System.Windows.Forms.Label();
            this.MED_lbItemsDelete2 = new System.Windows.Forms.Label();
            this.MED_lbItemsDelete1 = new System.Windows.Forms.Label();
            this.MED_imbChangeId = new BradeLix.CTL_ImageButton();
            this.MED_pbxShowCreatedInfo = new System.Windows.Forms.PictureBox();
            this.MED_panelShowCreatedInfo = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.MED_tbxCreateDate = new System.Windows.Forms.TextBox();
            this.MED_tbxCreateBy = new System.Windows.Forms.TextBox();
            this.MED_tbxLastUpdate = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.MED_lbManufacImporter = new System.Windows.Forms.Label();
            this.MED_lbIsManufacImporter = new System.Windows.Forms.Label();
            this.MED_panelManufacImporter = new System.Windows.Forms.Panel();
            this.MED_radIsImporter = new System.Windows.Forms.RadioButton();
            this.MED_radIsManufac = new System.Windows.Forms.RadioButton();
            this.MED_imbGotoManufacImporter = new BradeLix.CTL_ImageButton();
            this.MED_cbxManufacImporterTitleCase = new System.Windows.Forms.CheckBox();
            this.MED_imbCreateNewManufacImporter = new BradeLix.CTL_ImageButton();
            this.MED_mccManufacImporter = new System.Windows.Forms.TextBox();
            this.MED_tbxPackaging = new System.Windows.Forms.TextBox();
            this.MED_lbPackaging = new System.Windows.Forms.Label();
            this.MED_cbxDrug_in_KY13 = new System.Windows.Forms.CheckBox();
            this.MED_cbxDrug_in_KY11 = new System.Windows.Forms.CheckBox();
            this.MED_imbReload = new BradeLix.CTL_ImageButton();
            this.MED_imbGotoGenericName = new BradeLix.CTL_ImageButton();
            this.MED_mccLocation = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.MED_lbUnitCount = new System.Windows.Forms.Label();
            this.MED_imbSave = new BradeLix.CTL_ImageButton();
            this.MED_cbxGenericNameTitleCase = new System.Windows.Forms.CheckBox();
            this.MED_imbCreateNewGenericNameId = new BradeLix.CTL_ImageButton();
            this.label45 = new System.Windows.Forms.Label();
            this.MED_cbxVatExcempt = new System.Windows.Forms.CheckBox();
            this.MED_gbxGenNameSubAcc = new System.Windows.Forms.GroupBox();
            this.MED_radSubAccNoDefine = new System.Windows.Forms.RadioButton();
            this.MED_radSubAccE = new System.Windows.Forms.RadioButton();
            this.MED_radSubAccD = new System.Windows.Forms.RadioButton();
            this.MED_radSubAccC = new System.Windows.Forms.RadioButton();
            this.MED_radSubAccB = new System.Windows.Forms.RadioButton();
            this.MED_radSubAccA = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.MED_btSetLabel = new System.Windows.Forms.Button();
            this.MED_btSetBOM = new System.Windows.Forms.Button();
            this.MED_groupBox_LotControl = new System.Windows.Forms.GroupBox();
            this.MED_radNoControlLot = new System.Windows.Forms.RadioButton();
            this.MED_radControlLot = new System.Windows.Forms.RadioButton();
            this.MED_pbxPointerTradeName = new System.Windows.Forms.PictureBox();
            this.MED_lbF5 = new System.Windows.Forms.Label();
            this.MED_pbxMnu_ItemList = new System.Windows.Forms.PictureBox();
            this.MED_cmsItemList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MED_tsmiSortItemAsc = new System.Windows.Forms.ToolStripMenuItem();
            this.MED_tsmiSortItemDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MED_tsmiSortNameAsc = new System.Windows.Forms.ToolStripMenuItem();
            this.MED_tsmiSortNameDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MED_tbxItemNote = new System.Windows.Forms.TextBox();
            this.MED_pbxPointerItemType = new System.Windows.Forms.PictureBox();
            this.MED_cboItemType = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.MED_pbxItemCodeLock = new System.Windows.Forms.PictureBox();
            this.MED_lbItemPatternWarning = new System.Windows.Forms.Label();
            this.MED_gbxExpiredAlert = new System.Windows.Forms.GroupBox();
            this.MED_lbExpiredAlertDays2 = new System.Windows.Forms.Label();
            this.MED_nudExpiredAlertDays2 = new System.Windows.Forms.NumericUpDown();
            this.MED_radExpiredAlert2 = new System.Windows.Forms.RadioButton();
            this.MED_lbExpiredAlertDays1 = new System.Windows.Forms.Label();
            this.MED_nudExpiredAlertDays1 = new System.Windows.Forms.NumericUpDown();
            this.MED_radExpiredAlert1 = new System.Windows.Forms.RadioButton();
            this.pbxTip = new System.Windows.Forms.PictureBox();
            this.MED_dgvItemList = new System.Windows.Forms.DataGridView();
            this.MED_panel1 = new System.Windows.Forms.Panel();
            this.MED_imbDeleteItems = new BradeLix.CTL_ImageButton();
            this.MED_cbxHideSuppressItem = new System.Windows.Forms.CheckBox();
            this.MED_pbxILinkSyncItem = new System.Windows.Forms.PictureBox();
            this.MED_cboFilterMedType = new System.Windows.Forms.ComboBox();
            this.MED_lbFilterMedType = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.MED_imbClearTextSearch = new BradeLix.CTL_ImageButton();
            this.MED_radSearchItemCode = new System.Windows.Forms.RadioButton();
            this.MED_radSearchBarcode = new System.Windows.Forms.RadioButton();
            this.MED_radSearchTradeName = new System.Windows.Forms.RadioButton();
            this.MED_cbxSearchCond = new System.Windows.Forms.CheckBox();
            this.MED_tbxTextSearch = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.MED_cboFilterItemType = new System.Windows.Forms.ComboBox();
            this.MED_lbFilterItemType = new System.Windows.Forms.Label();
            this.UAC_lbUserList = new System.Windows.Forms.Label();
            this.MED_mccGenericName = new System.Windows.Forms.TextBox();
            this.MED_mccRegGroupNo = new System.Windows.Forms.TextBox();
            this.MED_tbxRegNo = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.MED_cboMedType = new System.Windows.Forms.ComboBox();
            this.MED_lbMedType = new System.Windows.Forms.Label();
            this.MED_btNew = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.MED_tbxDaysLeadTime = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.MED_btUnitData = new System.Windows.Forms.Button();
            this.MED_cbxSuppress = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lbRecordMode = new System.Windows.Forms.Label();
            this.MED_lbGenericName = new System.Windows.Forms.Label();
            this.MED_tbxTradeName = new System.Windows.Forms.TextBox();
            this.MED_lbTradeName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.MED_tbxItemCode = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.MED_imbRemovePicItem = new BradeLix.CTL_ImageButton();
            this.MED_imbLoadPicItem = new BradeLix.CTL_ImageButton();
            this.MED_picItem = new System.Windows.Forms.PictureBox();
            this.tabPageMTM = new System.Windows.Forms.TabPage();
            this.MTM_imbReload = new BradeLix.CTL_ImageButton();
            this.MTM_imbSave = new BradeLix.CTL_ImageButton();
            this.MTM_imbDelete = new BradeLix.CTL_ImageButton();
            this.MTM_imbChangeId = new BradeLix.CTL_ImageButton();
            this.label47 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.MTM_btNew = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.MTM_groupBox_Attr = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.MTM_radAttrLock = new System.Windows.Forms.RadioButton();
            this.MTM_radAttrNormal = new System.Windows.Forms.RadioButton();
            this.MTM_dgvMedTypeList = new System.Windows.Forms.DataGridView();
            this.MTM_cbxSuppress = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.MTM_tbxMedTypeDesc = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.MTM_tbxMedTypeId = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPageDMT = new System.Windows.Forms.TabPage();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DMT_info2 = new System.Windows.Forms.PictureBox();
            this.DMT_lbTargetItemList2 = new System.Windows.Forms.Label();
            this.DMT_lbTargetItemList = new System.Windows.Forms.Label();
            this.DMT_dgvTargetItem = new System.Windows.Forms.DataGridView();
            this.DMT_cboTargetMedType = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DMT_info1 = new System.Windows.Forms.PictureBox();
            this.DMT_lbSourceItemList2 = new System.Windows.Forms.Label();
            this.DMT_lbSourceItemList = new System.Windows.Forms.Label();
            this.DMT_cboSourceMedType = new System.Windows.Forms.ComboBox();
            this.DMT_dgvSourceItem = new System.Windows.Forms.DataGridView();
            this.DMT_btMoveBackward = new System.Windows.Forms.Button();
            this.DMT_btMoveForward = new System.Windows.Forms.Button();
            this.tabPagePBL = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.PBL_tbxRowCount = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.PBL_tbxTotal = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.PBL_pbxEditItemGroup = new System.Windows.Forms.PictureBox();
            this.PBL_dgvItemList = new System.Windows.Forms.DataGridView();
            this.PBL_btRename = new System.Windows.Forms.Button();
            this.PBL_btPreview = new System.Windows.Forms.Button();
            this.PBL_btPrint = new System.Windows.Forms.Button();
            this.PBL_pbxEditProductLableFormat = new System.Windows.Forms.PictureBox();
            this.PBL_cboProductLabelFormat = new System.Windows.Forms.ComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this.PBL_pbxRemoveItemGroup = new System.Windows.Forms.PictureBox();
            this.PBL_printPreviewControl = new System.Windows.Forms.PrintPreviewControl();
            this.label69 = new System.Windows.Forms.Label();
            this.PBL_btNewItemGroup = new System.Windows.Forms.Button();
            this.PBL_cboItemGroup = new System.Windows.Forms.ComboBox();
            this.PBL_printDocument = new System.Drawing.Printing.PrintDocument();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFile_Photo = new System.Windows.Forms.OpenFileDialog();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.PBL_pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.PBL_printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.PBL_printDialog = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageITT.SuspendLayout();
            this.UNT_gbx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ITT_dgvItemType)).BeginInit();
            this.tabPageGEN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GEN_dgvGenNameList)).BeginInit();
            this.GEN_gbxSubAcc.SuspendLayout();
            this.GEN_panel1.SuspendLayout();
            this.tabPageMAI.SuspendLayout();
            this.MAI_panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MAI_dgvManufacImporterList)).BeginInit();
            this.tabPageMED.SuspendLayout();
            this.MED_panelItemsDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MED_pbxShowCreatedInfo)).BeginInit();
            this.MED_panelShowCreatedInfo.SuspendLayout();
            this.MED_panelManufacImporter.SuspendLayout();
            this.MED_gbxGenNameSubAcc.SuspendLayout();
            this.MED_groupBox_LotControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MED_pbxPointerTradeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MED_pbxMnu_ItemList)).BeginInit();
            this.MED_cmsItemList.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MED_pbxPointerItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MED_pbxItemCodeLock)).BeginInit();
            this.MED_gbxExpiredAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MED_nudExpiredAlertDays2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MED_nudExpiredAlertDays1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MED_dgvItemList)).BeginInit();
            this.MED_panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MED_pbxILinkSyncItem)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MED_picItem)).BeginInit();
            this.tabPageMTM.SuspendLayout();
            this.MTM_groupBox_Attr.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MTM_dgvMedTypeList)).BeginInit();
            this.tabPageDMT.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DMT_info2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DMT_dgvTargetItem)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DMT_info1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DMT_dgvSourceItem)).BeginInit();
            this.tabPagePBL.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBL_pbxEditItemGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBL_dgvItemList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBL_pbxEditProductLableFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBL_pbxRemoveItemGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ico_small_medicine.gif");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageITT);
            this.tabControl1.Controls.Add(this.tabPageGEN);
            this.tabControl1.Controls.Add(this.tabPageMAI);
            this.tabControl1.Controls.Add(this.tabPageMED);
            this.tabControl1.Controls.Add(this.tabPageMTM);
            this.tabControl1.Controls.Add(this.tabPageDMT);
            this.tabControl1.Controls.Add(this.tabPagePBL);
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Location = new System.Drawing.Point(4, 84);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1013, 647);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyUp);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageITT
            // 
            this.tabPageITT.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageITT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageITT.Controls.Add(this.ITT_imbReload);
            this.tabPageITT.Controls.Add(this.label7);
            this.tabPageITT.Controls.Add(this.ITT_imbSave);
            this.tabPageITT.Controls.Add(this.ITT_imbDelete);
            this.tabPageITT.Controls.Add(this.ITT_imbChangeType);
            this.tabPageITT.Controls.Add(this.label46);
            this.tabPageITT.Controls.Add(this.UNT_gbx2);
            this.tabPageITT.Controls.Add(this.ITT_cbxIsDrugType);
            this.tabPageITT.Controls.Add(this.label14);
            this.tabPageITT.Controls.Add(this.label77);
            this.tabPageITT.Controls.Add(this.ITT_btNew);
            this.tabPageITT.Controls.Add(this.ITT_dgvItemType);
            this.tabPageITT.Controls.Add(this.label35);
            this.tabPageITT.Controls.Add(this.ITT_tbxItemPrefix);
            this.tabPageITT.Controls.Add(this.label34);
            this.tabPageITT.Controls.Add(this.ITT_tbxItemTypeDesc);
            this.tabPageITT.Controls.Add(this.label32);
            this.tabPageITT.Controls.Add(this.ITT_tbxItemType);
            this.tabPageITT.Controls.Add(this.label33);
            this.tabPageITT.Controls.Add(this.label31);
            this.tabPageITT.ForeColor = System.Drawing.Color.Navy;
            this.tabPageITT.Location = new System.Drawing.Point(4, 29);
            this.tabPageITT.Name = "tabPageITT";
            this.tabPageITT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageITT.Size = new System.Drawing.Size(1005, 614);
            this.tabPageITT.TabIndex = 4;
            this.tabPageITT.Text = "หมวดสินค้า";
            // 
            // ITT_imbReload
            // 
            this.ITT_imbReload.AutoSize = true;
            this.ITT_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ITT_imbReload.BackColor = System.Drawing.Color.Gray;
            this.ITT_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ITT_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
            this.ITT_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
            this.ITT_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
            this.ITT_imbReload.Location = new System.Drawing.Point(399, 26);
            this.ITT_imbReload.Margin = new System.Windows.Forms.Padding(0);
            this.ITT_imbReload.Name = "ITT_imbReload";
            this.ITT_imbReload.Size = new System.Drawing.Size(25, 25);
            this.ITT_imbReload.TabIndex = 123;
            this.ITT_imbReload.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.ITT_imbReload_ImageButtonMouseClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.Color.Gray;
            this.label7.Location = new System.Drawing.Point(922, 508);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 14);
            this.label7.TabIndex = 119;
            this.label7.Text = "[F9]";
            // 
            // ITT_imbSave
            // 
            this.ITT_imbSave.AutoSize = true;
            this.ITT_imbSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ITT_imbSave.BackColor = System.Drawing.Color.Transparent;
            this.ITT_imbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ITT_imbSave.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_save01;
            this.ITT_imbSave.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_save01_;
            this.ITT_imbSave.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_save01;
            this.ITT_imbSave.Location = new System.Drawing.Point(901, 522);
            this.ITT_imbSave.Margin = new System.Windows.Forms.Padding(0);
            this.ITT_imbSave.Name = "ITT_imbSave";
            this.ITT_imbSave.Size = new System.Drawing.Size(74, 74);
            this.ITT_imbSave.TabIndex = 118;
            this.ITT_imbSave.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.ITT_imbSave_ImageButtonMouseClick);
            // 
            // ITT_imbDelete
            // 
            this.ITT_imbDelete.AutoSize = true;
            this.ITT_imbDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ITT_imbDelete.BackColor = System.Drawing.Color.Transparent;
            this.ITT_imbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ITT_imbDelete.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_delete2;
            this.ITT_imbDelete.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_delete2_;
            this.ITT_imbDelete.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_delete2;
            this.ITT_imbDelete.Location = new System.Drawing.Point(543, 519);
            this.ITT_imbDelete.Margin = new System.Windows.Forms.Padding(0);
            this.ITT_imbDelete.Name = "ITT_imbDelete";
            this.ITT_imbDelete.Size = new System.Drawing.Size(74, 74);
            this.ITT_imbDelete.TabIndex = 117;
            this.ITT_imbDelete.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.ITT_imbDelete_ImageButtonMouseClick);
            // 
            // ITT_imbChangeType
            // 
            this.ITT_imbChangeType.AutoSize = true;
            this.ITT_imbChangeType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ITT_imbChangeType.BackColor = System.Drawing.Color.Transparent;
            this.ITT_imbChangeType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ITT_imbChangeType.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_change_id;
            this.ITT_imbChangeType.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_change_id_;
            this.ITT_imbChangeType.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_change_id;
            this.ITT_imbChangeType.Location = new System.Drawing.Point(462, 519);
            this.ITT_imbChangeType.Margin = new System.Windows.Forms.Padding(0);
            this.ITT_imbChangeType.Name = "ITT_imbChangeType";
            this.ITT_imbChangeType.Size = new System.Drawing.Size(74, 74);
            this.ITT_imbChangeType.TabIndex = 116;
            this.ITT_imbChangeType.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.ITT_imbChangeType_ImageButtonMouseClick);
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.RoyalBlue;
            this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label46.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label46.ForeColor = System.Drawing.Color.White;
            this.label46.Location = new System.Drawing.Point(462, 25);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(513, 25);
            this.label46.TabIndex = 105;
            this.label46.Text = "สร้าง / แก้ไข หมวดสินค้า";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UNT_gbx2
            // 
            this.UNT_gbx2.BackColor = System.Drawing.Color.SkyBlue;
            this.UNT_gbx2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.UNT_gbx2.Controls.Add(this.label37);
            this.UNT_gbx2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UNT_gbx2.ForeColor = System.Drawing.Color.Chocolate;
            this.UNT_gbx2.Location = new System.Drawing.Point(462, 309);
            this.UNT_gbx2.Name = "UNT_gbx2";
            this.UNT_gbx2.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.UNT_gbx2.Size = new System.Drawing.Size(513, 127);
            this.UNT_gbx2.TabIndex = 14;
            this.UNT_gbx2.TabStop = false;
            this.UNT_gbx2.Text = "Tip";
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label37.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label37.ForeColor = System.Drawing.Color.DimGray;
            this.label37.Location = new System.Drawing.Point(10, 21);
            this.label37.Margin = new System.Windows.Forms.Padding(3);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(493, 96);
            this.label37.TabIndex = 0;
            this.label37.Text = resources.GetString("label37.Text");
            // 
            // ITT_cbxIsDrugType
            // 
            this.ITT_cbxIsDrugType.AutoSize = true;
            this.ITT_cbxIsDrugType.Location = new System.Drawing.Point(628, 286);
            this.ITT_cbxIsDrugType.Name = "ITT_cbxIsDrugType";
            this.ITT_cbxIsDrugType.Size = new System.Drawing.Size(15, 14);
            this.ITT_cbxIsDrugType.TabIndex = 13;
            this.ITT_cbxIsDrugType.UseVisualStyleBackColor = true;
            this.ITT_cbxIsDrugType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ITT_cbxIsDrugType_KeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.MediumVioletRed;
            this.label14.Location = new System.Drawing.Point(459, 284);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 16);
            this.label14.TabIndex = 12;
            this.label14.Text = "เป็นสินค้าในหมวด \"ยา\"";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label77.ForeColor = System.Drawing.Color.DimGray;
            this.label77.Location = new System.Drawing.Point(592, 89);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(30, 14);
            this.label77.TabIndex = 4;
            this.label77.Text = "[F5]";
            // 
            // ITT_btNew
            // 
            this.ITT_btNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ITT_btNew.FlatAppearance.BorderSize = 0;
            this.ITT_btNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ITT_btNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ITT_btNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ITT_btNew.Image = global::BradeLix.Properties.Resources.pic_bt_new;
            this.ITT_btNew.Location = new System.Drawing.Point(787, 83);
            this.ITT_btNew.Name = "ITT_btNew";
            this.ITT_btNew.Size = new System.Drawing.Size(29, 29);
            this.ITT_btNew.TabIndex = 6;
            this.ITT_btNew.TabStop = false;
            this.toolTip2.SetToolTip(this.ITT_btNew, "[F3] - สร้างหมวดสินค้าใหม่");
            this.ITT_btNew.UseVisualStyleBackColor = true;
            this.ITT_btNew.MouseLeave += new System.EventHandler(this.ITT_btNew_MouseLeave);
            this.ITT_btNew.Click += new System.EventHandler(this.ITT_btNew_Click);
            this.ITT_btNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ITT_btNew_MouseDown);
            this.ITT_btNew.MouseHover += new System.EventHandler(this.ITT_btNew_MouseHover);
            this.ITT_btNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ITT_btNew_MouseUp);
            // 
            // ITT_dgvItemType
            // 
            this.ITT_dgvItemType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ITT_dgvItemType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ITT_dgvItemType.Location = new System.Drawing.Point(27, 51);
            this.ITT_dgvItemType.Name = "ITT_dgvItemType";
            this.ITT_dgvItemType.RowTemplate.Height = 24;
            this.ITT_dgvItemType.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ITT_dgvItemType.Size = new System.Drawing.Size(397, 535);
            this.ITT_dgvItemType.TabIndex = 1;
            this.ITT_dgvItemType.SelectionChanged += new System.EventHandler(this.ITT_dgvItemType_SelectionChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(459, 238);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(114, 16);
            this.label35.TabIndex = 10;
            this.label35.Text = "(ไม่เกิน 2 ตัวอักษร)";
            // 
            // ITT_tbxItemPrefix
            // 
            this.ITT_tbxItemPrefix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ITT_tbxItemPrefix.Location = new System.Drawing.Point(628, 213);
            this.ITT_tbxItemPrefix.MaxLength = 2;
            this.ITT_tbxItemPrefix.Name = "ITT_tbxItemPrefix";
            this.ITT_tbxItemPrefix.Size = new System.Drawing.Size(51, 23);
            this.ITT_tbxItemPrefix.TabIndex = 11;
            this.ITT_tbxItemPrefix.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ITT_tbxItemPrefix_KeyDown);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(459, 216);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(151, 16);
            this.label34.TabIndex = 9;
            this.label34.Text = "อักษรที่ใช้นำหน้ารหัสสินค้า";
            // 
            // ITT_tbxItemTypeDesc
            // 
            this.ITT_tbxItemTypeDesc.Location = new System.Drawing.Point(628, 136);
            this.ITT_tbxItemTypeDesc.MaxLength = 50;
            this.ITT_tbxItemTypeDesc.Multiline = true;
            this.ITT_tbxItemTypeDesc.Name = "ITT_tbxItemTypeDesc";
            this.ITT_tbxItemTypeDesc.Size = new System.Drawing.Size(347, 49);
            this.ITT_tbxItemTypeDesc.TabIndex = 8;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(459, 139);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(84, 16);
            this.label32.TabIndex = 7;
            this.label32.Text = "ชื่อหมวดสินค้า";
            // 
            // ITT_tbxItemType
            // 
            this.ITT_tbxItemType.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ITT_tbxItemType.Location = new System.Drawing.Point(628, 87);
            this.ITT_tbxItemType.MaxLength = 20;
            this.ITT_tbxItemType.Name = "ITT_tbxItemType";
            this.ITT_tbxItemType.Size = new System.Drawing.Size(153, 23);
            this.ITT_tbxItemType.TabIndex = 5;
            this.ITT_tbxItemType.TextChanged += new System.EventHandler(this.ITT_tbxItemType_TextChanged);
            this.ITT_tbxItemType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ITT_tbxItemType_KeyDown);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
            this.label33.Location = new System.Drawing.Point(458, 87);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(101, 24);
            this.label33.TabIndex = 3;
            this.label33.Text = "รหัสหมวดสินค้า";
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label31.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
            this.label31.Location = new System.Drawing.Point(27, 26);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(397, 25);
            this.label31.TabIndex = 0;
            this.label31.Text = "[F4] - เลือกหมวดสินค้า";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageGEN
            // 
            this.tabPageGEN.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageGEN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageGEN.Controls.Add(this.GEN_imbReload);
            this.tabPageGEN.Controls.Add(this.label2);
            this.tabPageGEN.Controls.Add(this.GEN_cbxUseTitleCase);
            this.tabPageGEN.Controls.Add(this.label48);
            this.tabPageGEN.Controls.Add(this.GEN_imbDelete);
            this.tabPageGEN.Controls.Add(this.GEN_imbSave);
            this.tabPageGEN.Controls.Add(this.label3);
            this.tabPageGEN.Controls.Add(this.label43);
            this.tabPageGEN.Controls.Add(this.GEN_btSetLabel);
            this.tabPageGEN.Controls.Add(this.GEN_btNew);
            this.tabPageGEN.Controls.Add(this.label29);
            this.tabPageGEN.Controls.Add(this.GEN_tbxLastUpdate);
            this.tabPageGEN.Controls.Add(this.label23);
            this.tabPageGEN.Controls.Add(this.GEN_tbxCreateDate);
            this.tabPageGEN.Controls.Add(this.label24);
            this.tabPageGEN.Controls.Add(this.GEN_tbxCreateBy);
            this.tabPageGEN.Controls.Add(this.GEN_dgvGenNameList);
            this.tabPageGEN.Controls.Add(this.label26);
            this.tabPageGEN.Controls.Add(this.GEN_cbxSuppress);
            this.tabPageGEN.Controls.Add(this.label25);
            this.tabPageGEN.Controls.Add(this.GEN_gbxSubAcc);
            this.tabPageGEN.Controls.Add(this.GEN_rtxGenExt);
            this.tabPageGEN.Controls.Add(this.label22);
            this.tabPageGEN.Controls.Add(this.GEN_rtxGenName);
            this.tabPageGEN.Controls.Add(this.label21);
            this.tabPageGEN.Controls.Add(this.GEN_panel1);
            this.tabPageGEN.ForeColor = System.Drawing.Color.Navy;
            this.tabPageGEN.Location = new System.Drawing.Point(4, 29);
            this.tabPageGEN.Name = "tabPageGEN";
            this.tabPageGEN.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGEN.Size = new System.Drawing.Size(1005, 614);
            this.tabPageGEN.TabIndex = 1;
            this.tabPageGEN.Text = "ชื่อสามัญทางยา";
            // 
            // GEN_imbReload
            // 
            this.GEN_imbReload.AutoSize = true;
            this.GEN_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GEN_imbReload.BackColor = System.Drawing.Color.Gray;
            this.GEN_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GEN_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
            this.GEN_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
            this.GEN_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
            this.GEN_imbReload.Location = new System.Drawing.Point(398, 26);
            this.GEN_imbReload.Margin = new System.Windows.Forms.Padding(0);
            this.GEN_imbReload.Name = "GEN_imbReload";
            this.GEN_imbReload.Size = new System.Drawing.Size(25, 25);
            this.GEN_imbReload.TabIndex = 123;
            this.GEN_imbReload.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.GEN_imbReload_ImageButtonMouseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(920, 510);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 14);
            this.label2.TabIndex = 122;
            this.label2.Text = "[F9]";
            // 
            // GEN_cbxUseTitleCase
            // 
            this.GEN_cbxUseTitleCase.AutoSize = true;
            this.GEN_cbxUseTitleCase.Checked = true;
            this.GEN_cbxUseTitleCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GEN_cbxUseTitleCase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GEN_cbxUseTitleCase.ForeColor = System.Drawing.Color.Navy;
            this.GEN_cbxUseTitleCase.Location = new System.Drawing.Point(600, 63);
            this.GEN_cbxUseTitleCase.Name = "GEN_cbxUseTitleCase";
            this.GEN_cbxUseTitleCase.Size = new System.Drawing.Size(102, 18);
            this.GEN_cbxUseTitleCase.TabIndex = 121;
            this.GEN_cbxUseTitleCase.Text = "Use Title case";
            this.toolTip1.SetToolTip(this.GEN_cbxUseTitleCase, "ให้ทุกคำขึ้นต้นด้วยอักษรพิมพ์ใหญ่");
            this.GEN_cbxUseTitleCase.UseVisualStyleBackColor = true;
            this.GEN_cbxUseTitleCase.CheckedChanged += new System.EventHandler(this.GEN_cbxUseTitleCase_CheckedChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
            this.label48.ForeColor = System.Drawing.Color.DimGray;
            this.label48.Location = new System.Drawing.Point(459, 106);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(30, 14);
            this.label48.TabIndex = 120;
            this.label48.Text = "[F5]";
            // 
            // GEN_imbDelete
            // 
            this.GEN_imbDelete.AutoSize = true;
            this.GEN_imbDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GEN_imbDelete.BackColor = System.Drawing.Color.Transparent;
            this.GEN_imbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GEN_imbDelete.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_delete2;
            this.GEN_imbDelete.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_delete2_;
            this.GEN_imbDelete.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_delete2;
            this.GEN_imbDelete.Location = new System.Drawing.Point(821, 522);
            this.GEN_imbDelete.Margin = new System.Windows.Forms.Padding(0);
            this.GEN_imbDelete.Name = "GEN_imbDelete";
            this.GEN_imbDelete.Size = new System.Drawing.Size(74, 74);
            this.GEN_imbDelete.TabIndex = 118;
            this.GEN_imbDelete.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.GEN_imbDelete_ImageButtonMouseClick);
            // 
            // GEN_imbSave
            // 
            this.GEN_imbSave.AutoSize = true;
            this.GEN_imbSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GEN_imbSave.BackColor = System.Drawing.Color.Transparent;
            this.GEN_imbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GEN_imbSave.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_save01;
            this.GEN_imbSave.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_save01_;
            this.GEN_imbSave.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_save01;
            this.GEN_imbSave.Location = new System.Drawing.Point(901, 522);
            this.GEN_imbSave.Margin = new System.Windows.Forms.Padding(0);
            this.GEN_imbSave.Name = "GEN_imbSave";
            this.GEN_imbSave.Size = new System.Drawing.Size(74, 74);
            this.GEN_imbSave.TabIndex = 117;
            this.GEN_imbSave.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.GEN_imbSave_ImageButtonMouseClick);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.RoyalBlue;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(462, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(513, 25);
            this.label3.TabIndex = 106;
            this.label3.Text = "สร้าง / แก้ไข ชื่อสามัญทางยา";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.Gray;
            this.label43.Location = new System.Drawing.Point(577, 569);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(46, 13);
            this.label43.TabIndex = 17;
            this.label43.Text = "[Ctrl+1]";
            // 
            // GEN_btSetLabel
            // 
            this.GEN_btSetLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GEN_btSetLabel.BackColor = System.Drawing.Color.Transparent;
            this.GEN_btSetLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GEN_btSetLabel.Enabled = false;
            this.GEN_btSetLabel.FlatAppearance.BorderSize = 0;
            this.GEN_btSetLabel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.GEN_btSetLabel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.GEN_btSetLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GEN_btSetLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GEN_btSetLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GEN_btSetLabel.Image = global::BradeLix.Properties.Resources.bt_set_label01;
            this.GEN_btSetLabel.Location = new System.Drawing.Point(462, 561);
            this.GEN_btSetLabel.Name = "GEN_btSetLabel";
            this.GEN_btSetLabel.Size = new System.Drawing.Size(110, 29);
            this.GEN_btSetLabel.TabIndex = 16;
            this.GEN_btSetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.GEN_btSetLabel, "สร้างข้อมูลสำหรับพิมพ์ฉลากยา");
            this.GEN_btSetLabel.UseVisualStyleBackColor = false;
            this.GEN_btSetLabel.MouseLeave += new System.EventHandler(this.GEN_btSetLabel_MouseLeave);
            this.GEN_btSetLabel.Click += new System.EventHandler(this.GEN_btSetLabel_Click);
            this.GEN_btSetLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GEN_btSetLabel_MouseDown);
            this.GEN_btSetLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GEN_btSetLabel_MouseUp);
            // 
            // GEN_btNew
            // 
            this.GEN_btNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GEN_btNew.FlatAppearance.BorderSize = 0;
            this.GEN_btNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.GEN_btNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.GEN_btNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GEN_btNew.Image = global::BradeLix.Properties.Resources.pic_bt_new;
            this.GEN_btNew.Location = new System.Drawing.Point(552, 82);
            this.GEN_btNew.Name = "GEN_btNew";
            this.GEN_btNew.Size = new System.Drawing.Size(29, 29);
            this.GEN_btNew.TabIndex = 85;
            this.GEN_btNew.TabStop = false;
            this.toolTip2.SetToolTip(this.GEN_btNew, "[F3] - สร้างชื่อสามัญทางยาใหม่");
            this.GEN_btNew.UseVisualStyleBackColor = true;
            this.GEN_btNew.MouseLeave += new System.EventHandler(this.GEN_btNew_MouseLeave);
            this.GEN_btNew.Click += new System.EventHandler(this.GEN_btNew_Click);
            this.GEN_btNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GEN_btNew_MouseDown);
            this.GEN_btNew.MouseHover += new System.EventHandler(this.GEN_btNew_MouseHover);
            this.GEN_btNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GEN_btNew_MouseUp);
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label29.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label29.ForeColor = System.Drawing.Color.White;
            this.label29.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
            this.label29.Location = new System.Drawing.Point(27, 26);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(397, 25);
            this.label29.TabIndex = 84;
            this.label29.Text = "[F4] - รายการชื่อสามัญทางยา";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GEN_tbxLastUpdate
            // 
            this.GEN_tbxLastUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.GEN_tbxLastUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GEN_tbxLastUpdate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GEN_tbxLastUpdate.ForeColor = System.Drawing.Color.Gray;
            this.GEN_tbxLastUpdate.Location = new System.Drawing.Point(569, 434);
            this.GEN_tbxLastUpdate.Name = "GEN_tbxLastUpdate";
            this.GEN_tbxLastUpdate.ReadOnly = true;
            this.GEN_tbxLastUpdate.Size = new System.Drawing.Size(146, 23);
            this.GEN_tbxLastUpdate.TabIndex = 11;
            this.GEN_tbxLastUpdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label23.ForeColor = System.Drawing.Color.Navy;
            this.label23.Location = new System.Drawing.Point(459, 436);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(92, 16);
            this.label23.TabIndex = 10;
            this.label23.Text = "วันที่แก้ไขล่าสุด";
            // 
            // GEN_tbxCreateDate
            // 
            this.GEN_tbxCreateDate.BackColor = System.Drawing.SystemColors.Control;
            this.GEN_tbxCreateDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GEN_tbxCreateDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GEN_tbxCreateDate.ForeColor = System.Drawing.Color.Gray;
            this.GEN_tbxCreateDate.Location = new System.Drawing.Point(569, 404);
            this.GEN_tbxCreateDate.Name = "GEN_tbxCreateDate";
            this.GEN_tbxCreateDate.ReadOnly = true;
            this.GEN_tbxCreateDate.Size = new System.Drawing.Size(146, 23);
            this.GEN_tbxCreateDate.TabIndex = 9;
            this.GEN_tbxCreateDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label24.ForeColor = System.Drawing.Color.Navy;
            this.label24.Location = new System.Drawing.Point(459, 406);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(57, 16);
            this.label24.TabIndex = 8;
            this.label24.Text = "วันที่สร้าง";
            // 
            // GEN_tbxCreateBy
            // 
            this.GEN_tbxCreateBy.BackColor = System.Drawing.SystemColors.Control;
            this.GEN_tbxCreateBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GEN_tbxCreateBy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GEN_tbxCreateBy.ForeColor = System.Drawing.Color.Gray;
            this.GEN_tbxCreateBy.Location = new System.Drawing.Point(569, 464);
            this.GEN_tbxCreateBy.Name = "GEN_tbxCreateBy";
            this.GEN_tbxCreateBy.ReadOnly = true;
            this.GEN_tbxCreateBy.Size = new System.Drawing.Size(90, 23);
            this.GEN_tbxCreateBy.TabIndex = 13;
            this.GEN_tbxCreateBy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // GEN_dgvGenNameList
            // 
            this.GEN_dgvGenNameList.AllowUserToAddRows = false;
            this.GEN_dgvGenNameList.AllowUserToDeleteRows = false;
            this.GEN_dgvGenNameList.AllowUserToOrderColumns = true;
            this.GEN_dgvGenNameList.AllowUserToResizeColumns = false;
            this.GEN_dgvGenNameList.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.GEN_dgvGenNameList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.GEN_dgvGenNameList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GEN_dgvGenNameList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GEN_dgvGenNameList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.GEN_dgvGenNameList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GEN_dgvGenNameList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.GEN_dgvGenNameList.EnableHeadersVisualStyles = false;
            this.GEN_dgvGenNameList.Location = new System.Drawing.Point(27, 51);
            this.GEN_dgvGenNameList.MultiSelect = false;
            this.GEN_dgvGenNameList.Name = "GEN_dgvGenNameList";
            this.GEN_dgvGenNameList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.GEN_dgvGenNameList.RowHeadersVisible = false;
            this.GEN_dgvGenNameList.RowTemplate.Height = 24;
            this.GEN_dgvGenNameList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.GEN_dgvGenNameList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GEN_dgvGenNameList.Size = new System.Drawing.Size(397, 490);
            this.GEN_dgvGenNameList.TabIndex = 0;
            this.GEN_dgvGenNameList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GEN_dgv_genNameList_ColumnHeaderMouseClick);
            this.GEN_dgvGenNameList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GEN_dgv_genNameList_KeyPress);
            this.GEN_dgvGenNameList.SelectionChanged += new System.EventHandler(this.GEN_dgv_genNameList_SelectionChanged);
            this.GEN_dgvGenNameList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GEN_dgv_genNameList_CellContentClick);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label26.ForeColor = System.Drawing.Color.Navy;
            this.label26.Location = new System.Drawing.Point(459, 466);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(82, 16);
            this.label26.TabIndex = 12;
            this.label26.Text = "ผู้สร้างรายการ";
            // 
            // GEN_cbxSuppress
            // 
            this.GEN_cbxSuppress.AutoSize = true;
            this.GEN_cbxSuppress.BackColor = System.Drawing.Color.Tomato;
            this.GEN_cbxSuppress.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
            this.GEN_cbxSuppress.Location = new System.Drawing.Point(569, 509);
            this.GEN_cbxSuppress.Name = "GEN_cbxSuppress";
            this.GEN_cbxSuppress.Size = new System.Drawing.Size(15, 14);
            this.GEN_cbxSuppress.TabIndex = 15;
            this.GEN_cbxSuppress.UseVisualStyleBackColor = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(459, 509);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(68, 16);
            this.label25.TabIndex = 14;
            this.label25.Text = "ระงับการใช้";
            // 
            // GEN_gbxSubAcc
            // 
            this.GEN_gbxSubAcc.Controls.Add(this.GEN_tbxSubAccNote);
            this.GEN_gbxSubAcc.Controls.Add(this.GEN_radNoDefine);
            this.GEN_gbxSubAcc.Controls.Add(this.GEN_radE);
            this.GEN_gbxSubAcc.Controls.Add(this.GEN_radD);
            this.GEN_gbxSubAcc.Controls.Add(this.GEN_radC);
            this.GEN_gbxSubAcc.Controls.Add(this.GEN_radB);
            this.GEN_gbxSubAcc.Controls.Add(this.GEN_radA);
            this.GEN_gbxSubAcc.Location = new System.Drawing.Point(462, 216);
            this.GEN_gbxSubAcc.Name = "GEN_gbxSubAcc";
            this.GEN_gbxSubAcc.Size = new System.Drawing.Size(513, 175);
            this.GEN_gbxSubAcc.TabIndex = 7;
            this.GEN_gbxSubAcc.TabStop = false;
            this.GEN_gbxSubAcc.Text = "บัญชีย่อย";
            // 
            // GEN_tbxSubAccNote
            // 
            this.GEN_tbxSubAccNote.BackColor = System.Drawing.SystemColors.Info;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
