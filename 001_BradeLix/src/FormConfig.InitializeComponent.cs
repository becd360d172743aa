namespace BradeLix
{
    partial class FormConfig
    {
        /// <summary>
        /// Creates the controls and lays them out; Part2 to Part7 set their properties, Part7 ends
        /// their initialization and resumes layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DEV_btTestOpenDrawerRJ11 = new System.Windows.Forms.Button();
            this.DEV_btTestOpenDrawerSerial = new System.Windows.Forms.Button();
            this.DEV_btTestReceiptPrinter = new System.Windows.Forms.Button();
            this.DEV_cboPrinterList1 = new System.Windows.Forms.ComboBox();
            this.DEV_cboPrinterList2 = new System.Windows.Forms.ComboBox();
            this.DEV_cboPrinterList3 = new System.Windows.Forms.ComboBox();
            this.DEV_cboPrinterList4 = new System.Windows.Forms.ComboBox();
            this.DEV_cboReceiptPrinterModelList = new System.Windows.Forms.ComboBox();
            this.DEV_cboSerialPortList = new System.Windows.Forms.ComboBox();
            this.DEV_gbxDrawerRJ11Setting = new System.Windows.Forms.GroupBox();
            this.DEV_gbxDrawerSetting = new System.Windows.Forms.GroupBox();
            this.DEV_gbxPrinterSetting = new System.Windows.Forms.GroupBox();
            this.DEV_lbReceiptPrinterChanged = new System.Windows.Forms.Label();
            this.DEV_nudChrCode1 = new System.Windows.Forms.NumericUpDown();
            this.DEV_nudChrCode2 = new System.Windows.Forms.NumericUpDown();
            this.DEV_nudChrCode3 = new System.Windows.Forms.NumericUpDown();
            this.DEV_nudChrCode4 = new System.Windows.Forms.NumericUpDown();
            this.DEV_nudChrCode5 = new System.Windows.Forms.NumericUpDown();
            this.DEV_radCashDrawerSetType1 = new System.Windows.Forms.RadioButton();
            this.DEV_radCashDrawerSetType2 = new System.Windows.Forms.RadioButton();
            this.DEV_radDrawerNotSet = new System.Windows.Forms.RadioButton();
            this.DEV_radDrawerRJ11 = new System.Windows.Forms.RadioButton();
            this.DEV_radDrawerSerial = new System.Windows.Forms.RadioButton();
            this.DLS_btChangeFont = new System.Windows.Forms.Button();
            this.DLS_btChangeShopNameFont = new System.Windows.Forms.Button();
            this.DLS_btLoadLabelLogo = new System.Windows.Forms.Button();
            this.DLS_btRemoveLabelLogo = new System.Windows.Forms.Button();
            this.DLS_btSetToDefault = new System.Windows.Forms.Button();
            this.DLS_cboLabelSize = new System.Windows.Forms.ComboBox();
            this.DLS_cboLogoAlignment = new System.Windows.Forms.ComboBox();
            this.DLS_cboShopAddressFontSize = new System.Windows.Forms.ComboBox();
            this.DLS_cbxEmphasizeCustomerName = new System.Windows.Forms.CheckBox();
            this.DLS_cbxEmphasizeWarning = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowCustomerName = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowExpiredDate = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowGenName = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowInstruction = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowLogo = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowPhoneNumber = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowQty = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowShopAddress = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowShopName = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowTradeName = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowUseFor = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowWarning = new System.Windows.Forms.CheckBox();
            this.DLS_cbxShowWhenToUse = new System.Windows.Forms.CheckBox();
            this.DLS_gbxSelectFont = new System.Windows.Forms.GroupBox();
            this.DLS_gbxSelectInfo = new System.Windows.Forms.GroupBox();
            this.DLS_gbxSelectShopNameFont = new System.Windows.Forms.GroupBox();
            this.DLS_gbxSelectSize = new System.Windows.Forms.GroupBox();
            this.DLS_gbxSetMargin = new System.Windows.Forms.GroupBox();
            this.DLS_mtbMarginBottom = new System.Windows.Forms.MaskedTextBox();
            this.DLS_mtbMarginLeft = new System.Windows.Forms.MaskedTextBox();
            this.DLS_mtbMarginRight = new System.Windows.Forms.MaskedTextBox();
            this.DLS_mtbMarginTop = new System.Windows.Forms.MaskedTextBox();
            this.DLS_nudLogoHeight = new System.Windows.Forms.NumericUpDown();
            this.DLS_nudShopNameHeight = new System.Windows.Forms.NumericUpDown();
            this.DLS_pbxLabelLogo = new System.Windows.Forms.PictureBox();
            this.DLS_pbxLabelSize = new System.Windows.Forms.PictureBox();
            this.DLS_tbxFontName = new System.Windows.Forms.TextBox();
            this.DLS_tbxFontSize = new System.Windows.Forms.TextBox();
            this.DLS_tbxFontStyle = new System.Windows.Forms.TextBox();
            this.DLS_tbxPhoneNumber = new System.Windows.Forms.TextBox();
            this.DLS_tbxShopNameFontName = new System.Windows.Forms.TextBox();
            this.DLS_tbxShopNameFontSize = new System.Windows.Forms.TextBox();
            this.DLS_tbxShopNameFontStyle = new System.Windows.Forms.TextBox();
            this.DOC_btSave = new System.Windows.Forms.Button();
            this.DOC_btSetDefault = new System.Windows.Forms.Button();
            this.DOC_dgv_DocList = new System.Windows.Forms.DataGridView();
            this.DOC_gbxItemCodeType = new System.Windows.Forms.GroupBox();
            this.DOC_panelDocComponent = new System.Windows.Forms.Panel();
            this.DOC_panelDocItemCode = new System.Windows.Forms.Panel();
            this.DOC_radType1 = new System.Windows.Forms.RadioButton();
            this.DOC_radType2 = new System.Windows.Forms.RadioButton();
            this.DOC_radType3 = new System.Windows.Forms.RadioButton();
            this.DOC_rtxRemark = new System.Windows.Forms.RichTextBox();
            this.NET_btReloadServerCode = new System.Windows.Forms.PictureBox();
            this.NET_btSaveServerCode = new System.Windows.Forms.Button();
            this.NET_cbxTurnOnILink = new System.Windows.Forms.CheckBox();
            this.NET_cbxTurnOnIView = new System.Windows.Forms.CheckBox();
            this.NET_cbxTurnOnRemoteTransfer = new System.Windows.Forms.CheckBox();
            this.NET_imbLoadPic = new CTL_ImageButton();
            this.NET_imbRemovePic = new CTL_ImageButton();
            this.NET_lbTitleAllowILink = new System.Windows.Forms.Label();
            this.NET_lbTitleClientCode = new System.Windows.Forms.Label();
            this.NET_lbTitleClientDesc = new System.Windows.Forms.Label();
            this.NET_lbTitleClientId = new System.Windows.Forms.Label();
            this.NET_lbTitlePosId = new System.Windows.Forms.Label();
            this.NET_panelClientList = new System.Windows.Forms.Panel();
            this.NET_pbxBranch = new System.Windows.Forms.PictureBox();
            this.NET_tbxClassC1 = new System.Windows.Forms.TextBox();
            this.NET_tbxClassC2 = new System.Windows.Forms.TextBox();
            this.NET_tbxClassC3 = new System.Windows.Forms.TextBox();
            this.NET_tbxClassC4 = new System.Windows.Forms.TextBox();
            this.NET_tbxServerClientId = new System.Windows.Forms.TextBox();
            this.NET_tbxServerKey_1 = new System.Windows.Forms.TextBox();
            this.NET_tbxServerKey_2 = new System.Windows.Forms.TextBox();
            this.NET_tbxServerKey_3 = new System.Windows.Forms.TextBox();
            this.NET_tbxServerKey_4 = new System.Windows.Forms.TextBox();
            this.NET_tbxServerKey_5 = new System.Windows.Forms.TextBox();
            this.NET_tbxServerPosId = new System.Windows.Forms.TextBox();
            this.NET_tlpClientList = new System.Windows.Forms.TableLayoutPanel();
            this.PLS_btNewFormat = new System.Windows.Forms.Button();
            this.PLS_btPriceFontSelect = new System.Windows.Forms.Button();
            this.PLS_btProductNameFontSelect = new System.Windows.Forms.Button();
            this.PLS_btRenameLabelFormat = new System.Windows.Forms.Button();
            this.PLS_btSave = new System.Windows.Forms.Button();
            this.PLS_btShopNameFontSelect = new System.Windows.Forms.Button();
            this.PLS_cboBarcodeSize = new System.Windows.Forms.ComboBox();
            this.PLS_cboPaperSize = new System.Windows.Forms.ComboBox();
            this.PLS_cboProductLabelFormat = new System.Windows.Forms.ComboBox();
            this.PLS_cbxShowBarcode = new System.Windows.Forms.CheckBox();
            this.PLS_cbxShowBarcodeText = new System.Windows.Forms.CheckBox();
            this.PLS_cbxShowPrice = new System.Windows.Forms.CheckBox();
            this.PLS_cbxShowProductName = new System.Windows.Forms.CheckBox();
            this.PLS_cbxShowShopName = new System.Windows.Forms.CheckBox();
            this.PLS_cbxShowUnit = new System.Windows.Forms.CheckBox();
            this.PLS_gbxBarcode = new System.Windows.Forms.GroupBox();
            this.PLS_gbxLabelMargin = new System.Windows.Forms.GroupBox();
            this.PLS_gbxPaperMargin = new System.Windows.Forms.GroupBox();
            this.PLS_gbxPrice = new System.Windows.Forms.GroupBox();
            this.PLS_gbxProductName = new System.Windows.Forms.GroupBox();
            this.PLS_gbxShopName = new System.Windows.Forms.GroupBox();
            this.PLS_lbCustomerType = new System.Windows.Forms.Label();
            this.PLS_mccCustomerType = new System.Windows.Forms.TextBox();
            this.PLS_nudColumnNo = new System.Windows.Forms.NumericUpDown();
            this.PLS_nudLineSpacing = new System.Windows.Forms.NumericUpDown();
            this.PLS_nudRowNo = new System.Windows.Forms.NumericUpDown();
            this.PLS_pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.PLS_panel = new System.Windows.Forms.Panel();
            this.PLS_pbxPaperSize = new System.Windows.Forms.PictureBox();
            this.PLS_pbxRemoveFormat = new System.Windows.Forms.PictureBox();
            this.PLS_printDialog = new System.Windows.Forms.PrintDialog();
            this.PLS_printDocument = new System.Drawing.Printing.PrintDocument();
            this.PLS_printPreviewControl = new System.Windows.Forms.PrintPreviewControl();
            this.PLS_radPriceByCustomerType = new System.Windows.Forms.RadioButton();
            this.PLS_radPriceByQty = new System.Windows.Forms.RadioButton();
            this.PLS_tbxLabelBottomMargin = new System.Windows.Forms.TextBox();
            this.PLS_tbxLabelLeftMargin = new System.Windows.Forms.TextBox();
            this.PLS_tbxLabelRightMargin = new System.Windows.Forms.TextBox();
            this.PLS_tbxLabelTopMargin = new System.Windows.Forms.TextBox();
            this.PLS_tbxPaperBottomMargin = new System.Windows.Forms.TextBox();
            this.PLS_tbxPaperLeftMargin = new System.Windows.Forms.TextBox();
            this.PLS_tbxPaperRightMargin = new System.Windows.Forms.TextBox();
            this.PLS_tbxPaperTopMargin = new System.Windows.Forms.TextBox();
            this.PLS_tbxPriceFontFamily = new System.Windows.Forms.TextBox();
            this.PLS_tbxPriceFontSize = new System.Windows.Forms.TextBox();
            this.PLS_tbxPriceFontStyle = new System.Windows.Forms.TextBox();
            this.PLS_tbxProductNameFontFamily = new System.Windows.Forms.TextBox();
            this.PLS_tbxProductNameFontSize = new System.Windows.Forms.TextBox();
            this.PLS_tbxProductNameFontStyle = new System.Windows.Forms.TextBox();
            this.PLS_tbxShopNameFontFamily = new System.Windows.Forms.TextBox();
            this.PLS_tbxShopNameFontSize = new System.Windows.Forms.TextBox();
            this.PLS_tbxShopNameFontStyle = new System.Windows.Forms.TextBox();
            this.PMC_btSave = new System.Windows.Forms.Button();
            this.PMC_tbxPosId = new System.Windows.Forms.TextBox();
            this.PRS1_btDown = new System.Windows.Forms.Button();
            this.PRS1_btUp = new System.Windows.Forms.Button();
            this.PRS1_dgvAddText = new System.Windows.Forms.DataGridView();
            this.PRS1_panelChangeSeq = new System.Windows.Forms.Panel();
            this.PRS2_mccAddTextLine1 = new System.Windows.Forms.TextBox();
            this.PRS2_mccAddTextLine2 = new System.Windows.Forms.TextBox();
            this.PRS2_mccAddTextLine3 = new System.Windows.Forms.TextBox();
            this.PRS2_mccAddTextLine4 = new System.Windows.Forms.TextBox();
            this.PRS3_mccAddTextLine1 = new System.Windows.Forms.TextBox();
            this.PRS3_mccAddTextLine2 = new System.Windows.Forms.TextBox();
            this.PRS3_mccAddTextLine3 = new System.Windows.Forms.TextBox();
            this.PRS3_mccAddTextLine4 = new System.Windows.Forms.TextBox();
            this.SIF_btLoadLogo0 = new System.Windows.Forms.Button();
            this.SIF_btLoadLogo1 = new System.Windows.Forms.Button();
            this.SIF_btLoadLogo2 = new System.Windows.Forms.Button();
            this.SIF_btRemoveLogo1 = new System.Windows.Forms.Button();
            this.SIF_btRemoveLogo2 = new System.Windows.Forms.Button();
            this.SIF_btSave = new System.Windows.Forms.Button();
            this.SIF_cboProvince = new System.Windows.Forms.ComboBox();
            this.SIF_cbxIsVatRegistrant = new System.Windows.Forms.CheckBox();
            this.SIF_cbxSalePostBeforePrintReceipt = new System.Windows.Forms.CheckBox();
            this.SIF_cbxSeparateInvoiceNo = new System.Windows.Forms.CheckBox();
            this.SIF_cbxWarningWhenLoss = new System.Windows.Forms.CheckBox();
            this.SIF_gbxContact = new System.Windows.Forms.GroupBox();
            this.SIF_gbxPOS = new System.Windows.Forms.GroupBox();
            this.SIF_gbxSaleExpiredLot = new System.Windows.Forms.GroupBox();
            this.SIF_gbxTaxInfo = new System.Windows.Forms.GroupBox();
            this.SIF_lbAddress = new System.Windows.Forms.Label();
            this.SIF_lbAmphur = new System.Windows.Forms.Label();
            this.SIF_lbCRN = new System.Windows.Forms.Label();
            this.SIF_lbCRN_digit = new System.Windows.Forms.Label();
            this.SIF_lbEmail = new System.Windows.Forms.Label();
            this.SIF_lbFaxNumber = new System.Windows.Forms.Label();
            this.SIF_lbPhoneNumber = new System.Windows.Forms.Label();
            this.SIF_lbPostalCode = new System.Windows.Forms.Label();
            this.SIF_lbProvince = new System.Windows.Forms.Label();
            this.SIF_lbRoad = new System.Windows.Forms.Label();
            this.SIF_lbShopName = new System.Windows.Forms.Label();
            this.SIF_lbTIN = new System.Windows.Forms.Label();
            this.SIF_lbTIN_digit = new System.Windows.Forms.Label();
            this.SIF_lbTambol = new System.Windows.Forms.Label();
            this.SIF_lbTipLangEn = new System.Windows.Forms.Label();
            this.SIF_lbVatPercent = new System.Windows.Forms.Label();
            this.SIF_lbVatRate = new System.Windows.Forms.Label();
            this.SIF_lbWebSite = new System.Windows.Forms.Label();
            this.SIF_pbxShopLogo0 = new System.Windows.Forms.PictureBox();
            this.SIF_pbxShopLogo1 = new System.Windows.Forms.PictureBox();
            this.SIF_pbxShopLogo2 = new System.Windows.Forms.PictureBox();
            this.SIF_radIsBranch = new System.Windows.Forms.RadioButton();
            this.SIF_radIsHeadOffice = new System.Windows.Forms.RadioButton();
            this.SIF_radLangEn = new System.Windows.Forms.RadioButton();
            this.SIF_radLangLocal = new System.Windows.Forms.RadioButton();
            this.SIF_radPriceExcludeVAT = new System.Windows.Forms.RadioButton();
            this.SIF_radPriceIncludeVAT = new System.Windows.Forms.RadioButton();
            this.SIF_radSaleExpiredLot_Allow = new System.Windows.Forms.RadioButton();
            this.SIF_radSaleExpiredLot_NotAllow = new System.Windows.Forms.RadioButton();
            this.SIF_radSaleExpiredLot_Warning = new System.Windows.Forms.RadioButton();
            this.SIF_radShowCRN = new System.Windows.Forms.RadioButton();
            this.SIF_radShowTIN = new System.Windows.Forms.RadioButton();
            this.SIF_tbxAddress = new System.Windows.Forms.TextBox();
            this.SIF_tbxAmphur = new System.Windows.Forms.TextBox();
            this.SIF_tbxBranchNo = new System.Windows.Forms.TextBox();
            this.SIF_tbxCRN = new System.Windows.Forms.TextBox();
            this.SIF_tbxEmail = new System.Windows.Forms.TextBox();
            this.SIF_tbxFaxNumber = new System.Windows.Forms.TextBox();
            this.SIF_tbxPhoneNumber = new System.Windows.Forms.TextBox();
            this.SIF_tbxPostalCode = new System.Windows.Forms.TextBox();
            this.SIF_tbxRoad = new System.Windows.Forms.TextBox();
            this.SIF_tbxShopName = new System.Windows.Forms.TextBox();
            this.SIF_tbxTIN = new System.Windows.Forms.TextBox();
            this.SIF_tbxTambol = new System.Windows.Forms.TextBox();
            this.SIF_tbxVatRate = new System.Windows.Forms.TextBox();
            this.SIF_tbxWebSite = new System.Windows.Forms.TextBox();
            this.UAC_btDelete = new System.Windows.Forms.Button();
            this.UAC_btLoadPic = new System.Windows.Forms.Button();
            this.UAC_btNewUser = new System.Windows.Forms.Button();
            this.UAC_btRemovePic = new System.Windows.Forms.Button();
            this.UAC_btSave = new System.Windows.Forms.Button();
            this.UAC_btSetAuth_Owner = new System.Windows.Forms.Button();
            this.UAC_btSetAuth_Staff = new System.Windows.Forms.Button();
            this.UAC_cboInvoiceEditSpec = new System.Windows.Forms.ComboBox();
            this.UAC_cbxChangePriceWhileSelling = new System.Windows.Forms.CheckBox();
            this.UAC_cbxDeleteTaxInvoice = new System.Windows.Forms.CheckBox();
            this.UAC_cbxDiscountWhileSelling = new System.Windows.Forms.CheckBox();
            this.UAC_cbxEditTaxInvoice = new System.Windows.Forms.CheckBox();
            this.UAC_cbxGoodsReturnEdit = new System.Windows.Forms.CheckBox();
            this.UAC_cbxOpenCashDrawer = new System.Windows.Forms.CheckBox();
            this.UAC_cbxShowCost = new System.Windows.Forms.CheckBox();
            this.UAC_cbxShowCustomerAccAmount = new System.Windows.Forms.CheckBox();
            this.UAC_cbxShowProfit = new System.Windows.Forms.CheckBox();
            this.UAC_dgvUserList = new System.Windows.Forms.DataGridView();
            this.UAC_gbxInvoiceEdit = new System.Windows.Forms.GroupBox();
            this.UAC_gbxUserInfo = new System.Windows.Forms.GroupBox();
            this.UAC_lbTipAdmin = new System.Windows.Forms.Label();
            this.UAC_lbTipPassword = new System.Windows.Forms.Label();
            this.UAC_lbTipUser = new System.Windows.Forms.Label();
            this.UAC_lbUserList = new System.Windows.Forms.Label();
            this.UAC_nudInvoiceEditDays = new System.Windows.Forms.NumericUpDown();
            this.UAC_panelProgramAuth = new System.Windows.Forms.Panel();
            this.UAC_pbxUser = new System.Windows.Forms.PictureBox();
            this.UAC_radInvoiceEdit1 = new System.Windows.Forms.RadioButton();
            this.UAC_radInvoiceEdit2 = new System.Windows.Forms.RadioButton();
            this.UAC_radInvoiceEdit3 = new System.Windows.Forms.RadioButton();
            this.UAC_radInvoiceEdit4 = new System.Windows.Forms.RadioButton();
            this.UAC_tbxFirstName = new System.Windows.Forms.TextBox();
            this.UAC_tbxLastName = new System.Windows.Forms.TextBox();
            this.UAC_tbxPassword = new System.Windows.Forms.TextBox();
            this.UAC_tbxTitle = new System.Windows.Forms.TextBox();
            this.UAC_tbxUserId = new System.Windows.Forms.TextBox();
            this.UAC_trvPageList = new System.Windows.Forms.TreeView();
            this.cboPartType1 = new System.Windows.Forms.ComboBox();
            this.cboPartType2 = new System.Windows.Forms.ComboBox();
            this.cboPartType3 = new System.Windows.Forms.ComboBox();
            this.cboPartType4 = new System.Windows.Forms.ComboBox();
            this.cboPartType5 = new System.Windows.Forms.ComboBox();
            this.cboPartType6 = new System.Windows.Forms.ComboBox();
            this.cboPartType7 = new System.Windows.Forms.ComboBox();
            this.cboPartType8 = new System.Windows.Forms.ComboBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.lbDocNoExample = new System.Windows.Forms.Label();
            this.openFile_Logo = new System.Windows.Forms.OpenFileDialog();
            this.openFile_Photo = new System.Windows.Forms.OpenFileDialog();
            this.openFile_iServiceImage = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPageDEV = new System.Windows.Forms.TabPage();
            this.tabPageDLS = new System.Windows.Forms.TabPage();
            this.tabPageDOC = new System.Windows.Forms.TabPage();
            this.tabPageNET = new System.Windows.Forms.TabPage();
            this.tabPagePLS = new System.Windows.Forms.TabPage();
            this.tabPagePMC = new System.Windows.Forms.TabPage();
            this.tabPagePRS = new System.Windows.Forms.TabPage();
            this.tabPagePRS1 = new System.Windows.Forms.TabPage();
            this.tabPagePRS2 = new System.Windows.Forms.TabPage();
            this.tabPagePRS3 = new System.Windows.Forms.TabPage();
            this.tabPageSIF = new System.Windows.Forms.TabPage();
            this.tabPageUAC = new System.Windows.Forms.TabPage();
            this.tbxDocCode = new System.Windows.Forms.TextBox();
            this.tbxDocDesc = new System.Windows.Forms.TextBox();
            this.tbxPartText1 = new System.Windows.Forms.TextBox();
            this.tbxPartText2 = new System.Windows.Forms.TextBox();
            this.tbxPartText3 = new System.Windows.Forms.TextBox();
            this.tbxPartText4 = new System.Windows.Forms.TextBox();
            this.tbxPartText5 = new System.Windows.Forms.TextBox();
            this.tbxPartText6 = new System.Windows.Forms.TextBox();
            this.tbxPartText7 = new System.Windows.Forms.TextBox();
            this.tbxPartText8 = new System.Windows.Forms.TextBox();
            this.tbxRunningNoLength = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SIF_btRemoveLogo0 = new System.Windows.Forms.Button();
            this.NET_btClientSave = new System.Windows.Forms.Button();
            this.NET_btSaveClassC = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageSIF.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SIF_gbxSaleExpiredLot.SuspendLayout();
            this.SIF_gbxPOS.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SIF_gbxTaxInfo.SuspendLayout();
            this.SIF_gbxContact.SuspendLayout();
            this.tabPageUAC.SuspendLayout();
            this.UAC_panelProgramAuth.SuspendLayout();
            this.UAC_gbxInvoiceEdit.SuspendLayout();
            this.UAC_gbxUserInfo.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tabPageDOC.SuspendLayout();
            this.DOC_panelDocComponent.SuspendLayout();
            this.DOC_panelDocItemCode.SuspendLayout();
            this.DOC_gbxItemCodeType.SuspendLayout();
            this.tabPageDEV.SuspendLayout();
            this.DEV_gbxDrawerSetting.SuspendLayout();
            this.DEV_gbxDrawerRJ11Setting.SuspendLayout();
            this.DEV_gbxPrinterSetting.SuspendLayout();
            this.tabPagePRS.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPagePRS1.SuspendLayout();
            this.PRS1_panelChangeSeq.SuspendLayout();
            this.tabPagePRS2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPagePRS3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPageDLS.SuspendLayout();
            this.DLS_gbxSelectSize.SuspendLayout();
            this.DLS_gbxSelectFont.SuspendLayout();
            this.DLS_gbxSetMargin.SuspendLayout();
            this.panel1.SuspendLayout();
            this.DLS_gbxSelectInfo.SuspendLayout();
            this.DLS_gbxSelectShopNameFont.SuspendLayout();
            this.tabPagePLS.SuspendLayout();
            this.PLS_panel.SuspendLayout();
            this.PLS_gbxLabelMargin.SuspendLayout();
            this.PLS_gbxPrice.SuspendLayout();
            this.PLS_gbxBarcode.SuspendLayout();
            this.PLS_gbxProductName.SuspendLayout();
            this.PLS_gbxShopName.SuspendLayout();
            this.PLS_gbxPaperMargin.SuspendLayout();
            this.tabPageNET.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.NET_panelClientList.SuspendLayout();
            this.tabPagePMC.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SIF_pbxShopLogo0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SIF_pbxShopLogo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SIF_pbxShopLogo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UAC_nudInvoiceEditDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UAC_pbxUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UAC_dgvUserList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DOC_dgv_DocList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEV_nudChrCode5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEV_nudChrCode4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEV_nudChrCode3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEV_nudChrCode2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEV_nudChrCode1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRS1_dgvAddText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DLS_pbxLabelSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DLS_pbxLabelLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DLS_nudShopNameHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DLS_nudLogoHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PLS_nudLineSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PLS_pbxPaperSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PLS_nudRowNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PLS_nudColumnNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PLS_pbxRemoveFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NET_pbxBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NET_btReloadServerCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
            this.SuspendLayout();
            InitializeComponentPart1();
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }

        /// <summary>
        /// Lays out the tab control and the shop-info tab's logo, TIN/CRN and sale-setting controls.
        /// </summary>
        private void InitializeComponentPart1()
        {
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageSIF);
            this.tabControl1.Controls.Add(this.tabPageDOC);
            this.tabControl1.Controls.Add(this.tabPageUAC);
            this.tabControl1.Controls.Add(this.tabPageDEV);
            this.tabControl1.Controls.Add(this.tabPagePRS);
            this.tabControl1.Controls.Add(this.tabPageNET);
            this.tabControl1.Controls.Add(this.tabPagePMC);
            this.tabControl1.Controls.Add(this.tabPageDLS);
            this.tabControl1.Controls.Add(this.tabPagePLS);
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(4, 84);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1013, 647);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.TabStop = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyUp);
            // 
            // tabPageSIF
            // 
            this.tabPageSIF.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageSIF.Controls.Add(this.SIF_lbTipLangEn);
            this.tabPageSIF.Controls.Add(this.panel9);
            this.tabPageSIF.Controls.Add(this.SIF_gbxSaleExpiredLot);
            this.tabPageSIF.Controls.Add(this.SIF_gbxPOS);
            this.tabPageSIF.Controls.Add(this.panel7);
            this.tabPageSIF.Controls.Add(this.panel2);
            this.tabPageSIF.Controls.Add(this.panel6);
            this.tabPageSIF.Controls.Add(this.label10);
            this.tabPageSIF.Controls.Add(this.label9);
            this.tabPageSIF.Controls.Add(this.label8);
            this.tabPageSIF.Controls.Add(this.SIF_radLangEn);
            this.tabPageSIF.Controls.Add(this.SIF_radLangLocal);
            this.tabPageSIF.Controls.Add(this.SIF_btSave);
            this.tabPageSIF.Controls.Add(this.SIF_gbxTaxInfo);
            this.tabPageSIF.Controls.Add(this.SIF_gbxContact);
            this.tabPageSIF.Controls.Add(this.SIF_tbxShopName);
            this.tabPageSIF.Controls.Add(this.SIF_lbShopName);
            this.tabPageSIF.ForeColor = System.Drawing.Color.Navy;
            this.tabPageSIF.Location = new System.Drawing.Point(4, 25);
            this.tabPageSIF.Name = "tabPageSIF";
            this.tabPageSIF.Size = new System.Drawing.Size(1005, 618);
            this.tabPageSIF.TabIndex = 0;
            this.tabPageSIF.Text = "ข้อมูลร้านค้า";
            // 
            // SIF_lbTipLangEn
            // 
            this.SIF_lbTipLangEn.BackColor = System.Drawing.Color.LightYellow;
            this.SIF_lbTipLangEn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SIF_lbTipLangEn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SIF_lbTipLangEn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbTipLangEn.ForeColor = System.Drawing.Color.DimGray;
            this.SIF_lbTipLangEn.Location = new System.Drawing.Point(577, 14);
            this.SIF_lbTipLangEn.Name = "SIF_lbTipLangEn";
            this.SIF_lbTipLangEn.Padding = new System.Windows.Forms.Padding(3);
            this.SIF_lbTipLangEn.Size = new System.Drawing.Size(300, 40);
            this.SIF_lbTipLangEn.TabIndex = 16;
            this.SIF_lbTipLangEn.Text = "ชื่อ ที่อยู่ และข้อความบนเอกสารจะพิมพ์เป็นภาษาอังกฤษ (คลิ๊กเพื่อปิด)";
            this.SIF_lbTipLangEn.Visible = false;
            this.SIF_lbTipLangEn.Click += new System.EventHandler(this.SIF_lbTipLangEn_Click);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Transparent;
            this.panel9.Controls.Add(this.SIF_pbxShopLogo0);
            this.panel9.Controls.Add(this.SIF_btLoadLogo0);
            this.panel9.Controls.Add(this.SIF_btRemoveLogo0);
            this.panel9.Location = new System.Drawing.Point(709, 116);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(207, 110);
            this.panel9.TabIndex = 15;
            // 
            // SIF_pbxShopLogo0
            // 
            this.SIF_pbxShopLogo0.BackColor = System.Drawing.Color.DimGray;
            this.SIF_pbxShopLogo0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SIF_pbxShopLogo0.Location = new System.Drawing.Point(24, 6);
            this.SIF_pbxShopLogo0.Name = "SIF_pbxShopLogo0";
            this.SIF_pbxShopLogo0.Size = new System.Drawing.Size(125, 95);
            this.SIF_pbxShopLogo0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.SIF_pbxShopLogo0.TabIndex = 74;
            this.SIF_pbxShopLogo0.TabStop = false;
            // 
            // SIF_btLoadLogo0
            // 
            this.SIF_btLoadLogo0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SIF_btLoadLogo0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SIF_btLoadLogo0.FlatAppearance.BorderSize = 0;
            this.SIF_btLoadLogo0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SIF_btLoadLogo0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SIF_btLoadLogo0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SIF_btLoadLogo0.Image = global::BradeLix.Properties.Resources.bt_pic_load;
            this.SIF_btLoadLogo0.Location = new System.Drawing.Point(155, 6);
            this.SIF_btLoadLogo0.Name = "SIF_btLoadLogo0";
            this.SIF_btLoadLogo0.Size = new System.Drawing.Size(38, 31);
            this.SIF_btLoadLogo0.TabIndex = 0;
            this.SIF_btLoadLogo0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.SIF_btLoadLogo0, "เลือกรูปภาพโลโก้เพื่อโหลด");
            this.SIF_btLoadLogo0.UseVisualStyleBackColor = true;
            this.SIF_btLoadLogo0.MouseLeave += new System.EventHandler(this.SIF_btLoadLogo0_MouseLeave);
            this.SIF_btLoadLogo0.Click += new System.EventHandler(this.SIF_btLoadLogo0_Click);
            this.SIF_btLoadLogo0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SIF_btLoadLogo0_MouseDown);
            this.SIF_btLoadLogo0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SIF_btLoadLogo0_MouseUp);
            // 
            // SIF_btRemoveLogo0
            // 
            this.SIF_btRemoveLogo0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SIF_btRemoveLogo0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SIF_btRemoveLogo0.FlatAppearance.BorderSize = 0;
            this.SIF_btRemoveLogo0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SIF_btRemoveLogo0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SIF_btRemoveLogo0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SIF_btRemoveLogo0.Image = global::BradeLix.Properties.Resources.bt_pic_clear;
            this.SIF_btRemoveLogo0.Location = new System.Drawing.Point(155, 39);
            this.SIF_btRemoveLogo0.Name = "SIF_btRemoveLogo0";
            this.SIF_btRemoveLogo0.Size = new System.Drawing.Size(38, 31);
            this.SIF_btRemoveLogo0.TabIndex = 1;
            this.SIF_btRemoveLogo0.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.SIF_btRemoveLogo0, "ลบรูปภาพโลโก้ที่แสดง");
            this.SIF_btRemoveLogo0.UseVisualStyleBackColor = true;
            this.SIF_btRemoveLogo0.MouseLeave += new System.EventHandler(this.SIF_btRemoveLogo0_MouseLeave);
            this.SIF_btRemoveLogo0.Click += new System.EventHandler(this.SIF_btRemoveLogo0_Click);
            this.SIF_btRemoveLogo0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SIF_btRemoveLogo0_MouseDown);
            this.SIF_btRemoveLogo0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SIF_btRemoveLogo0_MouseUp);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.SIF_pbxShopLogo2);
            this.panel2.Controls.Add(this.SIF_btLoadLogo2);
            this.panel2.Controls.Add(this.SIF_btRemoveLogo2);
            this.panel2.Location = new System.Drawing.Point(577, 248);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(207, 166);
            this.panel2.TabIndex = 17;
            // 
            // SIF_pbxShopLogo2
            // 
            this.SIF_pbxShopLogo2.BackColor = System.Drawing.Color.DimGray;
            this.SIF_pbxShopLogo2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SIF_pbxShopLogo2.Location = new System.Drawing.Point(24, 22);
            this.SIF_pbxShopLogo2.Name = "SIF_pbxShopLogo2";
            this.SIF_pbxShopLogo2.Size = new System.Drawing.Size(125, 121);
            this.SIF_pbxShopLogo2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.SIF_pbxShopLogo2.TabIndex = 75;
            this.SIF_pbxShopLogo2.TabStop = false;
            this.SIF_pbxShopLogo2.Click += new System.EventHandler(this.SIF_pbxShopLogo2_Click);
            // 
            // SIF_btLoadLogo2
            // 
            this.SIF_btLoadLogo2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SIF_btLoadLogo2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SIF_btLoadLogo2.FlatAppearance.BorderSize = 0;
            this.SIF_btLoadLogo2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SIF_btLoadLogo2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SIF_btLoadLogo2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SIF_btLoadLogo2.Image = global::BradeLix.Properties.Resources.bt_pic_load;
            this.SIF_btLoadLogo2.Location = new System.Drawing.Point(155, 22);
            this.SIF_btLoadLogo2.Name = "SIF_btLoadLogo2";
            this.SIF_btLoadLogo2.Size = new System.Drawing.Size(38, 31);
            this.SIF_btLoadLogo2.TabIndex = 0;
            this.SIF_btLoadLogo2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.SIF_btLoadLogo2, "เลือกรูปภาพโลโก้เพื่อโหลด");
            this.SIF_btLoadLogo2.UseVisualStyleBackColor = true;
            this.SIF_btLoadLogo2.MouseLeave += new System.EventHandler(this.SIF_btLoadLogo2_MouseLeave);
            this.SIF_btLoadLogo2.Click += new System.EventHandler(this.SIF_btLoadLogo2_Click);
            this.SIF_btLoadLogo2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SIF_btLoadLogo2_MouseDown);
            this.SIF_btLoadLogo2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SIF_btLoadLogo2_MouseUp);
            // 
            // SIF_btRemoveLogo2
            // 
            this.SIF_btRemoveLogo2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SIF_btRemoveLogo2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SIF_btRemoveLogo2.FlatAppearance.BorderSize = 0;
            this.SIF_btRemoveLogo2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SIF_btRemoveLogo2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SIF_btRemoveLogo2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SIF_btRemoveLogo2.Image = global::BradeLix.Properties.Resources.bt_pic_clear;
            this.SIF_btRemoveLogo2.Location = new System.Drawing.Point(155, 55);
            this.SIF_btRemoveLogo2.Name = "SIF_btRemoveLogo2";
            this.SIF_btRemoveLogo2.Size = new System.Drawing.Size(38, 31);
            this.SIF_btRemoveLogo2.TabIndex = 1;
            this.SIF_btRemoveLogo2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.SIF_btRemoveLogo2, "ลบรูปภาพโลโก้ที่แสดง");
            this.SIF_btRemoveLogo2.UseVisualStyleBackColor = true;
            this.SIF_btRemoveLogo2.MouseLeave += new System.EventHandler(this.SIF_btRemoveLogo2_MouseLeave);
            this.SIF_btRemoveLogo2.Click += new System.EventHandler(this.SIF_btRemoveLogo2_Click);
            this.SIF_btRemoveLogo2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SIF_btRemoveLogo2_MouseDown);
            this.SIF_btRemoveLogo2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SIF_btRemoveLogo2_MouseUp);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.SIF_lbCRN_digit);
            this.panel7.Controls.Add(this.SIF_lbTIN_digit);
            this.panel7.Controls.Add(this.SIF_tbxCRN);
            this.panel7.Controls.Add(this.SIF_tbxTIN);
            this.panel7.Controls.Add(this.SIF_lbCRN);
            this.panel7.Controls.Add(this.SIF_lbTIN);
            this.panel7.Controls.Add(this.SIF_radShowCRN);
            this.panel7.Controls.Add(this.SIF_radShowTIN);
            this.panel7.Location = new System.Drawing.Point(20, 52);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(541, 86);
            this.panel7.TabIndex = 18;
            // 
            // SIF_radShowTIN
            // 
            this.SIF_radShowTIN.AutoSize = true;
            this.SIF_radShowTIN.Checked = true;
            this.SIF_radShowTIN.Location = new System.Drawing.Point(6, 13);
            this.SIF_radShowTIN.Name = "SIF_radShowTIN";
            this.SIF_radShowTIN.Size = new System.Drawing.Size(14, 20);
            this.SIF_radShowTIN.TabIndex = 0;
            this.SIF_radShowTIN.TabStop = true;
            this.SIF_radShowTIN.Text = "";
            this.SIF_radShowTIN.UseVisualStyleBackColor = true;
            // 
            // SIF_lbTIN
            // 
            this.SIF_lbTIN.AutoSize = true;
            this.SIF_lbTIN.Location = new System.Drawing.Point(26, 13);
            this.SIF_lbTIN.Name = "SIF_lbTIN";
            this.SIF_lbTIN.Size = new System.Drawing.Size(164, 16);
            this.SIF_lbTIN.TabIndex = 1;
            this.SIF_lbTIN.Text = "เลขประจำตัวผู้เสียภาษีอากร";
            // 
            // SIF_tbxTIN
            // 
            this.SIF_tbxTIN.MaxLength = 13;
            this.SIF_tbxTIN.Location = new System.Drawing.Point(220, 10);
            this.SIF_tbxTIN.Name = "SIF_tbxTIN";
            this.SIF_tbxTIN.Size = new System.Drawing.Size(200, 23);
            this.SIF_tbxTIN.TabIndex = 2;
            this.SIF_tbxTIN.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxTIN_KeyUp);
            // 
            // SIF_lbTIN_digit
            // 
            this.SIF_lbTIN_digit.AutoSize = true;
            this.SIF_lbTIN_digit.ForeColor = System.Drawing.Color.Gray;
            this.SIF_lbTIN_digit.Location = new System.Drawing.Point(426, 13);
            this.SIF_lbTIN_digit.Name = "SIF_lbTIN_digit";
            this.SIF_lbTIN_digit.Size = new System.Drawing.Size(58, 16);
            this.SIF_lbTIN_digit.TabIndex = 3;
            this.SIF_lbTIN_digit.Text = "(13 หลัก)";
            // 
            // SIF_radShowCRN
            // 
            this.SIF_radShowCRN.AutoSize = true;
            this.SIF_radShowCRN.Location = new System.Drawing.Point(6, 50);
            this.SIF_radShowCRN.Name = "SIF_radShowCRN";
            this.SIF_radShowCRN.Size = new System.Drawing.Size(14, 20);
            this.SIF_radShowCRN.TabIndex = 4;
            this.SIF_radShowCRN.TabStop = true;
            this.SIF_radShowCRN.Text = "";
            this.SIF_radShowCRN.UseVisualStyleBackColor = true;
            // 
            // SIF_lbCRN
            // 
            this.SIF_lbCRN.AutoSize = true;
            this.SIF_lbCRN.Location = new System.Drawing.Point(26, 50);
            this.SIF_lbCRN.Name = "SIF_lbCRN";
            this.SIF_lbCRN.Size = new System.Drawing.Size(110, 16);
            this.SIF_lbCRN.TabIndex = 5;
            this.SIF_lbCRN.Text = "เลขทะเบียนพาณิชย์";
            // 
            // SIF_tbxCRN
            // 
            this.SIF_tbxCRN.MaxLength = 10;
            this.SIF_tbxCRN.Location = new System.Drawing.Point(220, 47);
            this.SIF_tbxCRN.Name = "SIF_tbxCRN";
            this.SIF_tbxCRN.Size = new System.Drawing.Size(200, 23);
            this.SIF_tbxCRN.TabIndex = 6;
            this.SIF_tbxCRN.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxCRN_KeyUp);
            // 
            // SIF_lbCRN_digit
            // 
            this.SIF_lbCRN_digit.AutoSize = true;
            this.SIF_lbCRN_digit.ForeColor = System.Drawing.Color.Gray;
            this.SIF_lbCRN_digit.Location = new System.Drawing.Point(426, 50);
            this.SIF_lbCRN_digit.Name = "SIF_lbCRN_digit";
            this.SIF_lbCRN_digit.Size = new System.Drawing.Size(58, 16);
            this.SIF_lbCRN_digit.TabIndex = 7;
            this.SIF_lbCRN_digit.Text = "(10 หลัก)";
            // 
            // SIF_gbxPOS
            // 
            this.SIF_gbxPOS.Controls.Add(this.SIF_cbxWarningWhenLoss);
            this.SIF_gbxPOS.Controls.Add(this.SIF_cbxSalePostBeforePrintReceipt);
            this.SIF_gbxPOS.ForeColor = System.Drawing.Color.Navy;
            this.SIF_gbxPOS.Location = new System.Drawing.Point(577, 420);
            this.SIF_gbxPOS.Name = "SIF_gbxPOS";
            this.SIF_gbxPOS.Size = new System.Drawing.Size(320, 80);
            this.SIF_gbxPOS.TabIndex = 19;
            this.SIF_gbxPOS.TabStop = false;
            this.SIF_gbxPOS.Text = "การขายหน้าร้าน";
            // 
            // SIF_cbxSalePostBeforePrintReceipt
            // 
            this.SIF_cbxSalePostBeforePrintReceipt.AutoSize = true;
            this.SIF_cbxSalePostBeforePrintReceipt.Location = new System.Drawing.Point(16, 24);
            this.SIF_cbxSalePostBeforePrintReceipt.Name = "SIF_cbxSalePostBeforePrintReceipt";
            this.SIF_cbxSalePostBeforePrintReceipt.Size = new System.Drawing.Size(224, 20);
            this.SIF_cbxSalePostBeforePrintReceipt.TabIndex = 0;
            this.SIF_cbxSalePostBeforePrintReceipt.Text = "บันทึกการขายก่อนพิมพ์ใบเสร็จรับเงิน";
            this.SIF_cbxSalePostBeforePrintReceipt.UseVisualStyleBackColor = true;
            // 
            // SIF_cbxWarningWhenLoss
            // 
            this.SIF_cbxWarningWhenLoss.AutoSize = true;
            this.SIF_cbxWarningWhenLoss.Location = new System.Drawing.Point(16, 50);
            this.SIF_cbxWarningWhenLoss.Name = "SIF_cbxWarningWhenLoss";
            this.SIF_cbxWarningWhenLoss.Size = new System.Drawing.Size(193, 20);
            this.SIF_cbxWarningWhenLoss.TabIndex = 1;
            this.SIF_cbxWarningWhenLoss.Text = "เตือนเมื่อขายต่ำกว่าราคาทุน";
            this.SIF_cbxWarningWhenLoss.UseVisualStyleBackColor = true;
            // 
            // SIF_gbxSaleExpiredLot
            // 
            this.SIF_gbxSaleExpiredLot.Controls.Add(this.SIF_radSaleExpiredLot_NotAllow);
            this.SIF_gbxSaleExpiredLot.Controls.Add(this.SIF_radSaleExpiredLot_Warning);
            this.SIF_gbxSaleExpiredLot.Controls.Add(this.SIF_radSaleExpiredLot_Allow);
            this.SIF_gbxSaleExpiredLot.ForeColor = System.Drawing.Color.Navy;
            this.SIF_gbxSaleExpiredLot.Location = new System.Drawing.Point(577, 506);
            this.SIF_gbxSaleExpiredLot.Name = "SIF_gbxSaleExpiredLot";
            this.SIF_gbxSaleExpiredLot.Size = new System.Drawing.Size(320, 94);
            this.SIF_gbxSaleExpiredLot.TabIndex = 20;
            this.SIF_gbxSaleExpiredLot.TabStop = false;
            this.SIF_gbxSaleExpiredLot.Text = "การขายสินค้าที่หมดอายุแล้ว";
            // 
            // SIF_radSaleExpiredLot_Allow
            // 
            this.SIF_radSaleExpiredLot_Allow.AutoSize = true;
            this.SIF_radSaleExpiredLot_Allow.Location = new System.Drawing.Point(16, 22);
            this.SIF_radSaleExpiredLot_Allow.Name = "SIF_radSaleExpiredLot_Allow";
            this.SIF_radSaleExpiredLot_Allow.Size = new System.Drawing.Size(91, 20);
            this.SIF_radSaleExpiredLot_Allow.TabIndex = 0;
            this.SIF_radSaleExpiredLot_Allow.TabStop = true;
            this.SIF_radSaleExpiredLot_Allow.Text = "ขายได้ตามปกติ";
            this.SIF_radSaleExpiredLot_Allow.UseVisualStyleBackColor = true;
            // 
            // SIF_radSaleExpiredLot_Warning
            // 
            this.SIF_radSaleExpiredLot_Warning.AutoSize = true;
            this.SIF_radSaleExpiredLot_Warning.Location = new System.Drawing.Point(16, 45);
            this.SIF_radSaleExpiredLot_Warning.Name = "SIF_radSaleExpiredLot_Warning";
            this.SIF_radSaleExpiredLot_Warning.Size = new System.Drawing.Size(138, 20);
            this.SIF_radSaleExpiredLot_Warning.TabIndex = 1;
            this.SIF_radSaleExpiredLot_Warning.TabStop = true;
            this.SIF_radSaleExpiredLot_Warning.Text = "ขายได้ แต่แจ้งเตือนก่อน";
            this.SIF_radSaleExpiredLot_Warning.UseVisualStyleBackColor = true;
            // 
            // SIF_radSaleExpiredLot_NotAllow
            // 
            this.SIF_radSaleExpiredLot_NotAllow.AutoSize = true;
            this.SIF_radSaleExpiredLot_NotAllow.Location = new System.Drawing.Point(16, 68);
            this.SIF_radSaleExpiredLot_NotAllow.Name = "SIF_radSaleExpiredLot_NotAllow";
            this.SIF_radSaleExpiredLot_NotAllow.Size = new System.Drawing.Size(65, 20);
            this.SIF_radSaleExpiredLot_NotAllow.TabIndex = 2;
            this.SIF_radSaleExpiredLot_NotAllow.TabStop = true;
            this.SIF_radSaleExpiredLot_NotAllow.Text = "ห้ามขาย";
            this.SIF_radSaleExpiredLot_NotAllow.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Lays out the rest of the product-label tab (shop-name font, paper margins, format list,
        /// save) and the network tab (server code, client list, iLink/iView).
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.PLS_tbxShopNameFontStyle.Name = "PLS_tbxShopNameFontStyle";
            this.PLS_tbxShopNameFontStyle.ReadOnly = true;
            this.PLS_tbxShopNameFontStyle.Size = new System.Drawing.Size(115, 22);
            this.PLS_tbxShopNameFontStyle.TabIndex = 4;
            this.PLS_tbxShopNameFontStyle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxShopNameFontStyle.TextChanged += new System.EventHandler(this.PLS_tbxShopNameFontStyle_TextChanged);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.ForeColor = System.Drawing.Color.DimGray;
            this.label81.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label81.Location = new System.Drawing.Point(377, 23);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(46, 16);
            this.label81.TabIndex = 3;
            this.label81.Text = "รูปแบบ";
            // 
            // PLS_tbxShopNameFontFamily
            // 
            this.PLS_tbxShopNameFontFamily.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PLS_tbxShopNameFontFamily.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PLS_tbxShopNameFontFamily.ForeColor = System.Drawing.Color.SteelBlue;
            this.PLS_tbxShopNameFontFamily.Location = new System.Drawing.Point(17, 42);
            this.PLS_tbxShopNameFontFamily.Name = "PLS_tbxShopNameFontFamily";
            this.PLS_tbxShopNameFontFamily.ReadOnly = true;
            this.PLS_tbxShopNameFontFamily.Size = new System.Drawing.Size(319, 22);
            this.PLS_tbxShopNameFontFamily.TabIndex = 2;
            this.PLS_tbxShopNameFontFamily.TextChanged += new System.EventHandler(this.PLS_tbxShopNameFontFamily_TextChanged);
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.ForeColor = System.Drawing.Color.DimGray;
            this.label82.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label82.Location = new System.Drawing.Point(148, 23);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(78, 16);
            this.label82.TabIndex = 1;
            this.label82.Text = "ชนิดตัวอักษร";
            // 
            // PLS_cbxShowShopName
            // 
            this.PLS_cbxShowShopName.AutoSize = true;
            this.PLS_cbxShowShopName.BackColor = System.Drawing.Color.AliceBlue;
            this.PLS_cbxShowShopName.Location = new System.Drawing.Point(310, 0);
            this.PLS_cbxShowShopName.Name = "PLS_cbxShowShopName";
            this.PLS_cbxShowShopName.Size = new System.Drawing.Size(98, 20);
            this.PLS_cbxShowShopName.TabIndex = 0;
            this.PLS_cbxShowShopName.Text = "แสดงชื่อร้าน";
            this.PLS_cbxShowShopName.UseVisualStyleBackColor = true;
            this.PLS_cbxShowShopName.CheckedChanged += new System.EventHandler(this.PLS_cbxShowShopName_CheckedChanged);
            // 
            // PLS_cboPaperSize
            // 
            this.PLS_cboPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PLS_cboPaperSize.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PLS_cboPaperSize.FormattingEnabled = true;
            this.PLS_cboPaperSize.Location = new System.Drawing.Point(10, 47);
            this.PLS_cboPaperSize.Name = "PLS_cboPaperSize";
            this.PLS_cboPaperSize.Size = new System.Drawing.Size(255, 24);
            this.PLS_cboPaperSize.TabIndex = 1;
            this.PLS_cboPaperSize.SelectedIndexChanged += new System.EventHandler(this.PLS_cboPaperSize_SelectedIndexChanged);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.ForeColor = System.Drawing.Color.Gray;
            this.label87.Location = new System.Drawing.Point(10, 166);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(130, 16);
            this.label87.TabIndex = 20;
            this.label87.Text = "(หน่วยเป็นมิลลิเมตร)";
            // 
            // PLS_gbxPaperMargin
            // 
            this.PLS_gbxPaperMargin.Controls.Add(this.PLS_tbxPaperBottomMargin);
            this.PLS_gbxPaperMargin.Controls.Add(this.label50);
            this.PLS_gbxPaperMargin.Controls.Add(this.PLS_tbxPaperTopMargin);
            this.PLS_gbxPaperMargin.Controls.Add(this.label49);
            this.PLS_gbxPaperMargin.Controls.Add(this.PLS_tbxPaperRightMargin);
            this.PLS_gbxPaperMargin.Controls.Add(this.label48);
            this.PLS_gbxPaperMargin.Controls.Add(this.PLS_tbxPaperLeftMargin);
            this.PLS_gbxPaperMargin.Controls.Add(this.label47);
            this.PLS_gbxPaperMargin.ForeColor = System.Drawing.Color.Navy;
            this.PLS_gbxPaperMargin.Location = new System.Drawing.Point(10, 83);
            this.PLS_gbxPaperMargin.Name = "PLS_gbxPaperMargin";
            this.PLS_gbxPaperMargin.Size = new System.Drawing.Size(245, 80);
            this.PLS_gbxPaperMargin.TabIndex = 6;
            this.PLS_gbxPaperMargin.TabStop = false;
            this.PLS_gbxPaperMargin.Text = "ระยะกั้นหน้ากระดาษ (มิลลิเมตร)";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.ForeColor = System.Drawing.Color.DimGray;
            this.label47.Location = new System.Drawing.Point(20, 23);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(31, 16);
            this.label47.TabIndex = 0;
            this.label47.Text = "ซ้าย";
            // 
            // PLS_tbxPaperLeftMargin
            // 
            this.PLS_tbxPaperLeftMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxPaperLeftMargin.Location = new System.Drawing.Point(54, 20);
            this.PLS_tbxPaperLeftMargin.Name = "PLS_tbxPaperLeftMargin";
            this.PLS_tbxPaperLeftMargin.Size = new System.Drawing.Size(61, 23);
            this.PLS_tbxPaperLeftMargin.TabIndex = 1;
            this.PLS_tbxPaperLeftMargin.TextChanged += new System.EventHandler(this.PLS_tbxPaperLeftMargin_TextChanged);
            this.PLS_tbxPaperLeftMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PLS_tbxPaperLeftMargin_KeyDown);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.Color.DimGray;
            this.label48.Location = new System.Drawing.Point(136, 23);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(31, 16);
            this.label48.TabIndex = 2;
            this.label48.Text = "ขวา";
            // 
            // PLS_tbxPaperRightMargin
            // 
            this.PLS_tbxPaperRightMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxPaperRightMargin.Location = new System.Drawing.Point(170, 20);
            this.PLS_tbxPaperRightMargin.Name = "PLS_tbxPaperRightMargin";
            this.PLS_tbxPaperRightMargin.Size = new System.Drawing.Size(61, 23);
            this.PLS_tbxPaperRightMargin.TabIndex = 3;
            this.PLS_tbxPaperRightMargin.TextChanged += new System.EventHandler(this.PLS_tbxPaperRightMargin_TextChanged);
            this.PLS_tbxPaperRightMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PLS_tbxPaperRightMargin_KeyDown);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.ForeColor = System.Drawing.Color.DimGray;
            this.label49.Location = new System.Drawing.Point(20, 51);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(31, 16);
            this.label49.TabIndex = 4;
            this.label49.Text = "บน";
            // 
            // PLS_tbxPaperTopMargin
            // 
            this.PLS_tbxPaperTopMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxPaperTopMargin.Location = new System.Drawing.Point(54, 48);
            this.PLS_tbxPaperTopMargin.Name = "PLS_tbxPaperTopMargin";
            this.PLS_tbxPaperTopMargin.Size = new System.Drawing.Size(61, 23);
            this.PLS_tbxPaperTopMargin.TabIndex = 5;
            this.PLS_tbxPaperTopMargin.TextChanged += new System.EventHandler(this.PLS_tbxPaperTopMargin_TextChanged);
            this.PLS_tbxPaperTopMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PLS_tbxPaperTopMargin_KeyDown);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.Color.DimGray;
            this.label50.Location = new System.Drawing.Point(136, 51);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(31, 16);
            this.label50.TabIndex = 6;
            this.label50.Text = "ล่าง";
            // 
            // PLS_tbxPaperBottomMargin
            // 
            this.PLS_tbxPaperBottomMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxPaperBottomMargin.Location = new System.Drawing.Point(170, 48);
            this.PLS_tbxPaperBottomMargin.Name = "PLS_tbxPaperBottomMargin";
            this.PLS_tbxPaperBottomMargin.Size = new System.Drawing.Size(61, 23);
            this.PLS_tbxPaperBottomMargin.TabIndex = 7;
            this.PLS_tbxPaperBottomMargin.TextChanged += new System.EventHandler(this.PLS_tbxPaperBottomMargin_TextChanged);
            this.PLS_tbxPaperBottomMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PLS_tbxPaperBottomMargin_KeyDown);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.ForeColor = System.Drawing.Color.Navy;
            this.label88.Location = new System.Drawing.Point(12, 24);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(74, 16);
            this.label88.TabIndex = 9;
            this.label88.Text = "รูปแบบฉลาก";
            // 
            // PLS_cboProductLabelFormat
            // 
            this.PLS_cboProductLabelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PLS_cboProductLabelFormat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PLS_cboProductLabelFormat.FormattingEnabled = true;
            this.PLS_cboProductLabelFormat.Location = new System.Drawing.Point(95, 21);
            this.PLS_cboProductLabelFormat.Name = "PLS_cboProductLabelFormat";
            this.PLS_cboProductLabelFormat.Size = new System.Drawing.Size(415, 24);
            this.PLS_cboProductLabelFormat.TabIndex = 0;
            this.PLS_cboProductLabelFormat.SelectedIndexChanged += new System.EventHandler(this.PLS_cboProductLabelFormat_SelectedIndexChanged);
            // 
            // PLS_pbxRemoveFormat
            // 
            this.PLS_pbxRemoveFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PLS_pbxRemoveFormat.Image = global::BradeLix.Properties.Resources.ico_bin01_medium;
            this.PLS_pbxRemoveFormat.Location = new System.Drawing.Point(517, 18);
            this.PLS_pbxRemoveFormat.Name = "PLS_pbxRemoveFormat";
            this.PLS_pbxRemoveFormat.Size = new System.Drawing.Size(29, 29);
            this.PLS_pbxRemoveFormat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PLS_pbxRemoveFormat.TabIndex = 10;
            this.PLS_pbxRemoveFormat.TabStop = false;
            this.toolTip1.SetToolTip(this.PLS_pbxRemoveFormat, "ลบรูปแบบฉลาก");
            this.PLS_pbxRemoveFormat.Click += new System.EventHandler(this.PLS_pbxRemoveFormat_Click);
            this.PLS_pbxRemoveFormat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PLS_pbxRemoveFormat_MouseDown);
            this.PLS_pbxRemoveFormat.MouseHover += new System.EventHandler(this.PLS_pbxRemoveFormat_MouseHover);
            this.PLS_pbxRemoveFormat.MouseLeave += new System.EventHandler(this.PLS_pbxRemoveFormat_MouseLeave);
            this.PLS_pbxRemoveFormat.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PLS_pbxRemoveFormat_MouseUp);
            // 
            // PLS_btNewFormat
            // 
            this.PLS_btNewFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PLS_btNewFormat.FlatAppearance.BorderSize = 0;
            this.PLS_btNewFormat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PLS_btNewFormat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PLS_btNewFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PLS_btNewFormat.Image = global::BradeLix.Properties.Resources.pic_bt_new;
            this.PLS_btNewFormat.Location = new System.Drawing.Point(587, 18);
            this.PLS_btNewFormat.Name = "PLS_btNewFormat";
            this.PLS_btNewFormat.Size = new System.Drawing.Size(29, 29);
            this.PLS_btNewFormat.TabIndex = 2;
            this.toolTip1.SetToolTip(this.PLS_btNewFormat, "สร้างรูปแบบฉลากใหม่");
            this.PLS_btNewFormat.UseVisualStyleBackColor = true;
            this.PLS_btNewFormat.Click += new System.EventHandler(this.PLS_btNewFormat_Click);
            this.PLS_btNewFormat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PLS_btNewFormat_MouseDown);
            this.PLS_btNewFormat.MouseHover += new System.EventHandler(this.PLS_btNewFormat_MouseHover);
            this.PLS_btNewFormat.MouseLeave += new System.EventHandler(this.PLS_btNewFormat_MouseLeave);
            this.PLS_btNewFormat.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PLS_btNewFormat_MouseUp);
            // 
            // PLS_btSave
            // 
            this.PLS_btSave.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PLS_btSave.ForeColor = System.Drawing.Color.Navy;
            this.PLS_btSave.Location = new System.Drawing.Point(873, 540);
            this.PLS_btSave.Name = "PLS_btSave";
            this.PLS_btSave.Size = new System.Drawing.Size(111, 35);
            this.PLS_btSave.TabIndex = 11;
            this.PLS_btSave.Text = "บันทึก";
            this.PLS_btSave.UseVisualStyleBackColor = true;
            this.PLS_btSave.Click += new System.EventHandler(this.PLS_btSave_Click);
            // 
            // tabPageNET
            // 
            this.tabPageNET.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageNET.Controls.Add(this.splitContainer1);
            this.tabPageNET.Location = new System.Drawing.Point(4, 25);
            this.tabPageNET.Name = "tabPageNET";
            this.tabPageNET.Size = new System.Drawing.Size(1005, 618);
            this.tabPageNET.TabIndex = 5;
            this.tabPageNET.Text = "เครือข่าย";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox8);
            this.splitContainer1.Panel1.Controls.Add(this.NET_btSaveClassC);
            this.splitContainer1.Panel1.Controls.Add(this.NET_tbxClassC4);
            this.splitContainer1.Panel1.Controls.Add(this.NET_tbxClassC3);
            this.splitContainer1.Panel1.Controls.Add(this.NET_tbxClassC2);
            this.splitContainer1.Panel1.Controls.Add(this.NET_tbxClassC1);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox11);
            this.splitContainer1.Panel1.Controls.Add(this.NET_btClientSave);
            this.splitContainer1.Panel1.Controls.Add(this.NET_panelClientList);
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1.Controls.Add(this.NET_tbxServerPosId);
            this.splitContainer1.Panel1.Controls.Add(this.NET_tbxServerClientId);
            this.splitContainer1.Panel1.Controls.Add(this.NET_btReloadServerCode);
            this.splitContainer1.Panel1.Controls.Add(this.NET_btSaveServerCode);
            this.splitContainer1.Panel1.Controls.Add(this.NET_tbxServerKey_5);
            this.splitContainer1.Panel1.Controls.Add(this.NET_tbxServerKey_4);
            this.splitContainer1.Panel1.Controls.Add(this.NET_tbxServerKey_3);
            this.splitContainer1.Panel1.Controls.Add(this.NET_tbxServerKey_2);
            this.splitContainer1.Panel1.Controls.Add(this.NET_tbxServerKey_1);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox9);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Gray;
            this.splitContainer1.Panel2.Controls.Add(this.label100);
            this.splitContainer1.Panel2.Controls.Add(this.label46);
            this.splitContainer1.Panel2.Controls.Add(this.label45);
            this.splitContainer1.Panel2.Controls.Add(this.label44);
            this.splitContainer1.Panel2.Controls.Add(this.label43);
            this.splitContainer1.Panel2.Controls.Add(this.label42);
            this.splitContainer1.Panel2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer1.Size = new System.Drawing.Size(1005, 618);
            this.splitContainer1.SplitterDistance = 677;
            this.splitContainer1.TabIndex = 0;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = global::BradeLix.Properties.Resources.bt_reverse01;
            this.pictureBox9.Location = new System.Drawing.Point(20, 24);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(24, 24);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox9.TabIndex = 0;
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Visible = false;
            // 
            // NET_tbxServerKey_1
            // 
            this.NET_tbxServerKey_1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.NET_tbxServerKey_1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.NET_tbxServerKey_1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.NET_tbxServerKey_1.MaxLength = 4;
            this.NET_tbxServerKey_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NET_tbxServerKey_1.Location = new System.Drawing.Point(20, 24);
            this.NET_tbxServerKey_1.Name = "NET_tbxServerKey_1";
            this.NET_tbxServerKey_1.Size = new System.Drawing.Size(70, 23);
            this.NET_tbxServerKey_1.TabIndex = 1;
            this.NET_tbxServerKey_1.TextChanged += new System.EventHandler(this.NET_tbxServerKey_1_TextChanged);
            // 
            // NET_tbxServerKey_2
            // 
            this.NET_tbxServerKey_2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.NET_tbxServerKey_2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.NET_tbxServerKey_2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.NET_tbxServerKey_2.MaxLength = 4;
            this.NET_tbxServerKey_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NET_tbxServerKey_2.Location = new System.Drawing.Point(98, 24);
            this.NET_tbxServerKey_2.Name = "NET_tbxServerKey_2";
            this.NET_tbxServerKey_2.Size = new System.Drawing.Size(70, 23);
            this.NET_tbxServerKey_2.TabIndex = 2;
            this.NET_tbxServerKey_2.TextChanged += new System.EventHandler(this.NET_tbxServerKey_2_TextChanged);
            // 
            // NET_tbxServerKey_3
            // 
            this.NET_tbxServerKey_3.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.NET_tbxServerKey_3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.NET_tbxServerKey_3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.NET_tbxServerKey_3.MaxLength = 4;
            this.NET_tbxServerKey_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NET_tbxServerKey_3.Location = new System.Drawing.Point(176, 24);
            this.NET_tbxServerKey_3.Name = "NET_tbxServerKey_3";
            this.NET_tbxServerKey_3.Size = new System.Drawing.Size(70, 23);
            this.NET_tbxServerKey_3.TabIndex = 3;
            this.NET_tbxServerKey_3.TextChanged += new System.EventHandler(this.NET_tbxServerKey_3_TextChanged);
            // 
            // NET_tbxServerKey_4
            // 
            this.NET_tbxServerKey_4.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.NET_tbxServerKey_4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.NET_tbxServerKey_4.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.NET_tbxServerKey_4.MaxLength = 4;
            this.NET_tbxServerKey_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NET_tbxServerKey_4.Location = new System.Drawing.Point(254, 24);
            this.NET_tbxServerKey_4.Name = "NET_tbxServerKey_4";
            this.NET_tbxServerKey_4.Size = new System.Drawing.Size(70, 23);
            this.NET_tbxServerKey_4.TabIndex = 4;
            this.NET_tbxServerKey_4.TextChanged += new System.EventHandler(this.NET_tbxServerKey_4_TextChanged);
            // 
            // NET_tbxServerKey_5
            // 
            this.NET_tbxServerKey_5.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.NET_tbxServerKey_5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.NET_tbxServerKey_5.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.NET_tbxServerKey_5.MaxLength = 4;
            this.NET_tbxServerKey_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NET_tbxServerKey_5.Location = new System.Drawing.Point(332, 24);
            this.NET_tbxServerKey_5.Name = "NET_tbxServerKey_5";
            this.NET_tbxServerKey_5.Size = new System.Drawing.Size(70, 23);
            this.NET_tbxServerKey_5.TabIndex = 5;
            this.NET_tbxServerKey_5.TextChanged += new System.EventHandler(this.NET_tbxServerKey_5_TextChanged);
            // 
            // NET_btSaveServerCode
            // 
            this.NET_btSaveServerCode.Enabled = false;
            this.NET_btSaveServerCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.NET_btSaveServerCode.Location = new System.Drawing.Point(414, 20);
            this.NET_btSaveServerCode.Name = "NET_btSaveServerCode";
            this.NET_btSaveServerCode.Size = new System.Drawing.Size(111, 33);
            this.NET_btSaveServerCode.TabIndex = 6;
            this.NET_btSaveServerCode.Text = "บันทึก";
            this.NET_btSaveServerCode.UseVisualStyleBackColor = true;
            this.NET_btSaveServerCode.Click += new System.EventHandler(this.NET_btSaveServerCode_Click);
            // 
            // NET_btReloadServerCode
            // 
            this.NET_btReloadServerCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NET_btReloadServerCode.Image = global::BradeLix.Properties.Resources.bt_reverse01;
            this.NET_btReloadServerCode.Location = new System.Drawing.Point(533, 22);
            this.NET_btReloadServerCode.Name = "NET_btReloadServerCode";
            this.NET_btReloadServerCode.Size = new System.Drawing.Size(29, 29);
            this.NET_btReloadServerCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.NET_btReloadServerCode.TabIndex = 7;
            this.NET_btReloadServerCode.TabStop = false;
            this.toolTip1.SetToolTip(this.NET_btReloadServerCode, "โหลดรหัสสิทธิ์แม่ข่ายใหม่");
            this.NET_btReloadServerCode.Click += new System.EventHandler(this.NET_btReloadServerCode_Click);
            this.NET_btReloadServerCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NET_btReloadServerCode_MouseDown);
            this.NET_btReloadServerCode.MouseHover += new System.EventHandler(this.NET_btReloadServerCode_MouseHover);
            this.NET_btReloadServerCode.MouseLeave += new System.EventHandler(this.NET_btReloadServerCode_MouseLeave);
            this.NET_btReloadServerCode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NET_btReloadServerCode_MouseUp);
            // 
            // NET_tbxServerClientId
            // 
            this.NET_tbxServerClientId.BackColor = System.Drawing.Color.WhiteSmoke;
            this.NET_tbxServerClientId.ReadOnly = true;
            this.NET_tbxServerClientId.TabStop = false;
            this.NET_tbxServerClientId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NET_tbxServerClientId.Location = new System.Drawing.Point(20, 62);
            this.NET_tbxServerClientId.Name = "NET_tbxServerClientId";
            this.NET_tbxServerClientId.Size = new System.Drawing.Size(120, 23);
            this.NET_tbxServerClientId.TabIndex = 8;
            // 
            // NET_tbxServerPosId
            // 
            this.NET_tbxServerPosId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NET_tbxServerPosId.Location = new System.Drawing.Point(148, 62);
            this.NET_tbxServerPosId.Name = "NET_tbxServerPosId";
            this.NET_tbxServerPosId.Size = new System.Drawing.Size(180, 23);
            this.NET_tbxServerPosId.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.NET_imbRemovePic);
            this.panel3.Controls.Add(this.NET_imbLoadPic);
            this.panel3.Controls.Add(this.NET_pbxBranch);
            this.panel3.Controls.Add(this.NET_cbxTurnOnRemoteTransfer);
            this.panel3.Controls.Add(this.NET_cbxTurnOnIView);
            this.panel3.Controls.Add(this.NET_cbxTurnOnILink);
            this.panel3.Location = new System.Drawing.Point(20, 96);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(640, 120);
            this.panel3.TabIndex = 10;
            // 
            // NET_cbxTurnOnILink
            // 
            this.NET_cbxTurnOnILink.AutoSize = true;
            this.NET_cbxTurnOnILink.Location = new System.Drawing.Point(12, 12);
            this.NET_cbxTurnOnILink.Name = "NET_cbxTurnOnILink";
            this.NET_cbxTurnOnILink.Size = new System.Drawing.Size(300, 20);
            this.NET_cbxTurnOnILink.TabIndex = 0;
            this.NET_cbxTurnOnILink.Text = "เปิดใช้งาน iLink (เชื่อมโยงข้อมูลระหว่างสาขา)";
            this.NET_cbxTurnOnILink.UseVisualStyleBackColor = true;
            this.NET_cbxTurnOnILink.CheckedChanged += new System.EventHandler(this.NET_cbxTurnOnILink_CheckedChanged);
            // 
            // NET_cbxTurnOnIView
            // 
            this.NET_cbxTurnOnIView.AutoSize = true;
            this.NET_cbxTurnOnIView.Location = new System.Drawing.Point(12, 44);
            this.NET_cbxTurnOnIView.Name = "NET_cbxTurnOnIView";
            this.NET_cbxTurnOnIView.Size = new System.Drawing.Size(300, 20);
            this.NET_cbxTurnOnIView.TabIndex = 1;
            this.NET_cbxTurnOnIView.Text = "เปิดใช้งาน iView (ดูข้อมูลสาขาจากภายนอก)";
            this.NET_cbxTurnOnIView.UseVisualStyleBackColor = true;
            this.NET_cbxTurnOnIView.CheckedChanged += new System.EventHandler(this.NET_cbxTurnOnIView_CheckedChanged);
            // 
            // NET_cbxTurnOnRemoteTransfer
            // 
            this.NET_cbxTurnOnRemoteTransfer.AutoSize = true;
            this.NET_cbxTurnOnRemoteTransfer.Location = new System.Drawing.Point(12, 76);
            this.NET_cbxTurnOnRemoteTransfer.Name = "NET_cbxTurnOnRemoteTransfer";
            this.NET_cbxTurnOnRemoteTransfer.Size = new System.Drawing.Size(300, 20);
            this.NET_cbxTurnOnRemoteTransfer.TabIndex = 2;
            this.NET_cbxTurnOnRemoteTransfer.Text = "อนุญาตให้โอนสินค้าระหว่างสาขา";
            this.NET_cbxTurnOnRemoteTransfer.UseVisualStyleBackColor = true;
            this.NET_cbxTurnOnRemoteTransfer.CheckedChanged += new System.EventHandler(this.NET_cbxTurnOnRemoteTransfer_CheckedChanged);
            // 
            // NET_pbxBranch
            // 
            this.NET_pbxBranch.BackColor = System.Drawing.Color.DimGray;
            this.NET_pbxBranch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NET_pbxBranch.Location = new System.Drawing.Point(440, 6);
            this.NET_pbxBranch.Name = "NET_pbxBranch";
            this.NET_pbxBranch.Size = new System.Drawing.Size(125, 105);
            this.NET_pbxBranch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.NET_pbxBranch.TabIndex = 3;
            this.NET_pbxBranch.TabStop = false;
            this.NET_pbxBranch.Click += new System.EventHandler(this.NET_pbxBranch_Click);
            // 
            // NET_imbLoadPic
            // 
            this.NET_imbLoadPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NET_imbLoadPic.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_pic_load;
            this.NET_imbLoadPic.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_pic_load_;
            this.NET_imbLoadPic.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_pic_load;
            this.NET_imbLoadPic.Location = new System.Drawing.Point(574, 6);
            this.NET_imbLoadPic.Name = "NET_imbLoadPic";
            this.NET_imbLoadPic.Size = new System.Drawing.Size(38, 31);
            this.NET_imbLoadPic.TabIndex = 4;
            this.NET_imbLoadPic.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.NET_imbLoadPic_ImageButtonMouseClick);
            // 
            // NET_imbRemovePic
            // 
            this.NET_imbRemovePic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NET_imbRemovePic.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_pic_clear;
            this.NET_imbRemovePic.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_pic_clear_;
            this.NET_imbRemovePic.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_pic_clear;
            this.NET_imbRemovePic.Location = new System.Drawing.Point(574, 40);
            this.NET_imbRemovePic.Name = "NET_imbRemovePic";
            this.NET_imbRemovePic.Size = new System.Drawing.Size(38, 31);
            this.NET_imbRemovePic.TabIndex = 5;
            this.NET_imbRemovePic.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.NET_imbRemovePic_ImageButtonMouseClick);
            // 
            // NET_panelClientList
            // 
            this.NET_panelClientList.AutoScroll = true;
            this.NET_panelClientList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NET_panelClientList.Controls.Add(this.NET_lbTitleClientId);
            this.NET_panelClientList.Controls.Add(this.NET_lbTitleClientDesc);
            this.NET_panelClientList.Controls.Add(this.NET_lbTitleClientCode);
            this.NET_panelClientList.Controls.Add(this.NET_lbTitlePosId);
            this.NET_panelClientList.Controls.Add(this.NET_lbTitleAllowILink);
            this.NET_panelClientList.Controls.Add(this.NET_tlpClientList);
            this.NET_panelClientList.Location = new System.Drawing.Point(20, 224);
            this.NET_panelClientList.Name = "NET_panelClientList";
            this.NET_panelClientList.Size = new System.Drawing.Size(640, 290);
            this.NET_panelClientList.TabIndex = 11;
            // 
            // NET_lbTitleClientId
            // 
            this.NET_lbTitleClientId.BackColor = System.Drawing.Color.SteelBlue;
            this.NET_lbTitleClientId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NET_lbTitleClientId.ForeColor = System.Drawing.Color.White;
            this.NET_lbTitleClientId.Location = new System.Drawing.Point(0, 0);
            this.NET_lbTitleClientId.Name = "NET_lbTitleClientId";
            this.NET_lbTitleClientId.Size = new System.Drawing.Size(60, 22);
            this.NET_lbTitleClientId.TabIndex = 0;
            this.NET_lbTitleClientId.Text = "เครื่อง";
            this.NET_lbTitleClientId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NET_lbTitleClientDesc
            // 
            this.NET_lbTitleClientDesc.BackColor = System.Drawing.Color.SteelBlue;
            this.NET_lbTitleClientDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NET_lbTitleClientDesc.ForeColor = System.Drawing.Color.White;
            this.NET_lbTitleClientDesc.Location = new System.Drawing.Point(60, 0);
            this.NET_lbTitleClientDesc.Name = "NET_lbTitleClientDesc";
            this.NET_lbTitleClientDesc.Size = new System.Drawing.Size(200, 22);
            this.NET_lbTitleClientDesc.TabIndex = 1;
            this.NET_lbTitleClientDesc.Text = "ชื่อเครื่อง";
            this.NET_lbTitleClientDesc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NET_lbTitleClientCode
            // 
            this.NET_lbTitleClientCode.BackColor = System.Drawing.Color.SteelBlue;
            this.NET_lbTitleClientCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NET_lbTitleClientCode.ForeColor = System.Drawing.Color.White;
            this.NET_lbTitleClientCode.Location = new System.Drawing.Point(260, 0);
            this.NET_lbTitleClientCode.Name = "NET_lbTitleClientCode";
            this.NET_lbTitleClientCode.Size = new System.Drawing.Size(190, 22);
            this.NET_lbTitleClientCode.TabIndex = 2;
            this.NET_lbTitleClientCode.Text = "รหัสสิทธิ์เครื่องลูกข่าย";
            this.NET_lbTitleClientCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NET_lbTitlePosId
            // 
            this.NET_lbTitlePosId.BackColor = System.Drawing.Color.SteelBlue;
            this.NET_lbTitlePosId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NET_lbTitlePosId.ForeColor = System.Drawing.Color.White;
            this.NET_lbTitlePosId.Location = new System.Drawing.Point(450, 0);
            this.NET_lbTitlePosId.Name = "NET_lbTitlePosId";
            this.NET_lbTitlePosId.Size = new System.Drawing.Size(110, 22);
            this.NET_lbTitlePosId.TabIndex = 3;
            this.NET_lbTitlePosId.Text = "POS Id.";
            this.NET_lbTitlePosId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NET_lbTitleAllowILink
            // 
            this.NET_lbTitleAllowILink.BackColor = System.Drawing.Color.SteelBlue;
            this.NET_lbTitleAllowILink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NET_lbTitleAllowILink.ForeColor = System.Drawing.Color.White;
            this.NET_lbTitleAllowILink.Location = new System.Drawing.Point(560, 0);
            this.NET_lbTitleAllowILink.Name = "NET_lbTitleAllowILink";
            this.NET_lbTitleAllowILink.Size = new System.Drawing.Size(56, 22);
            this.NET_lbTitleAllowILink.TabIndex = 4;
            this.NET_lbTitleAllowILink.Text = "iLink";
            this.NET_lbTitleAllowILink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NET_tlpClientList
            // 
            this.NET_tlpClientList.AutoSize = true;
            this.NET_tlpClientList.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.NET_tlpClientList.ColumnCount = 5;
            this.NET_tlpClientList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.NET_tlpClientList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.NET_tlpClientList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.NET_tlpClientList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.NET_tlpClientList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.NET_tlpClientList.Location = new System.Drawing.Point(0, 22);
            this.NET_tlpClientList.Name = "NET_tlpClientList";
            this.NET_tlpClientList.RowCount = 1;
            this.NET_tlpClientList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.NET_tlpClientList.Size = new System.Drawing.Size(616, 27);
            this.NET_tlpClientList.TabIndex = 5;
            // 
            // NET_btClientSave
            // 
            this.NET_btClientSave.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.NET_btClientSave.Location = new System.Drawing.Point(549, 520);
            this.NET_btClientSave.Name = "NET_btClientSave";
            this.NET_btClientSave.Size = new System.Drawing.Size(111, 33);
            this.NET_btClientSave.TabIndex = 12;
            this.NET_btClientSave.Text = "บันทึก";
            this.NET_btClientSave.UseVisualStyleBackColor = true;
            this.NET_btClientSave.Click += new System.EventHandler(this.NET_btClientSave_Click);
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = global::BradeLix.Properties.Resources.bt_reverse01;
            this.pictureBox11.Location = new System.Drawing.Point(20, 570);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(24, 24);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox11.TabIndex = 13;
            this.pictureBox11.TabStop = false;
            this.pictureBox11.Visible = false;
            // 
            // NET_tbxClassC1
            // 
            this.NET_tbxClassC1.MaxLength = 3;
            this.NET_tbxClassC1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NET_tbxClassC1.Location = new System.Drawing.Point(52, 570);
            this.NET_tbxClassC1.Name = "NET_tbxClassC1";
            this.NET_tbxClassC1.Size = new System.Drawing.Size(50, 23);
            this.NET_tbxClassC1.TabIndex = 14;
            this.NET_tbxClassC1.TextChanged += new System.EventHandler(this.NET_tbxClassC1_TextChanged);
            this.NET_tbxClassC1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NET_tbxClassC1_KeyDown);
            // 
            // NET_tbxClassC2
            // 
            this.NET_tbxClassC2.MaxLength = 3;
            this.NET_tbxClassC2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NET_tbxClassC2.Location = new System.Drawing.Point(110, 570);
            this.NET_tbxClassC2.Name = "NET_tbxClassC2";
            this.NET_tbxClassC2.Size = new System.Drawing.Size(50, 23);
            this.NET_tbxClassC2.TabIndex = 15;
            this.NET_tbxClassC2.TextChanged += new System.EventHandler(this.NET_tbxClassC2_TextChanged);
            this.NET_tbxClassC2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NET_tbxClassC2_KeyDown);
            // 
            // NET_tbxClassC3
            // 
            this.NET_tbxClassC3.MaxLength = 3;
            this.NET_tbxClassC3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NET_tbxClassC3.Location = new System.Drawing.Point(168, 570);
            this.NET_tbxClassC3.Name = "NET_tbxClassC3";
            this.NET_tbxClassC3.Size = new System.Drawing.Size(50, 23);
            this.NET_tbxClassC3.TabIndex = 16;
            this.NET_tbxClassC3.TextChanged += new System.EventHandler(this.NET_tbxClassC3_TextChanged);
            this.NET_tbxClassC3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NET_tbxClassC3_KeyDown);
            // 
            // NET_tbxClassC4
            // 
            this.NET_tbxClassC4.MaxLength = 3;
            this.NET_tbxClassC4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NET_tbxClassC4.Location = new System.Drawing.Point(226, 570);
            this.NET_tbxClassC4.Name = "NET_tbxClassC4";
            this.NET_tbxClassC4.Size = new System.Drawing.Size(50, 23);
            this.NET_tbxClassC4.TabIndex = 17;
            this.NET_tbxClassC4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NET_tbxClassC4_KeyDown);
            // 
            // NET_btSaveClassC
            // 
            this.NET_btSaveClassC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.NET_btSaveClassC.Location = new System.Drawing.Point(290, 566);
            this.NET_btSaveClassC.Name = "NET_btSaveClassC";
            this.NET_btSaveClassC.Size = new System.Drawing.Size(180, 31);
            this.NET_btSaveClassC.TabIndex = 18;
            this.NET_btSaveClassC.Text = "อนุญาตเครือข่ายนี้";
            this.NET_btSaveClassC.UseVisualStyleBackColor = true;
            this.NET_btSaveClassC.Click += new System.EventHandler(this.NET_btSaveClassC_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(0, 0);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(24, 24);
            this.pictureBox8.TabIndex = 22;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Visible = false;
            // 
            // fontDialog1
            // 
            this.fontDialog1.ShowEffects = false;
            this.tbxPartText8.TextChanged += new System.EventHandler(this.tbxPartText8_TextChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label46.ForeColor = System.Drawing.Color.White;
            this.label46.Location = new System.Drawing.Point(23, 170);
            this.label46.Name = "label46";
        }
    }
}
