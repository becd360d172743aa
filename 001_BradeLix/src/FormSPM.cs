/*
 * Holds the fields of a purchasing screen with tabs for orders, receipts, rejects, payments and
 * vendors, plus the receipt tab's bill-discount mode and startup routine. RCP_startup_view runs in
 * a fixed order: it configures the filter menu and the three receipt grids, then opens one config
 * connection. Over that connection it seeds a missing VAT rate and builds the location,
 * receipt-number and vendor pickers. It then sets the location radio buttons from stored config,
 * closes the connection, enters new mode and last applies every column-visibility checkbox. The
 * RCP_review methods each map one checkbox onto named grid columns, so they only work once the
 * grids have been set up. The RCP_SwitchOn flags are cleared around code-driven changes to their
 * controls and set again right after.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using System.Globalization;
using Config = BradeLix.APP_Config;

using Npgsql;

namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
        #region DECLARE
        CultureInfo RCP_cultureInfo;

        /// <summary>
        /// Receipt-tab pickers: multi-column combo boxes for receipt number, vendor id and
        /// location, and an autocomplete for vendor name. RCP_startup_view builds and then
        /// finalizes each of them.
        /// </summary>
        private CTL_MultiColumnsComboBox RCP_mcc_listRcNo;
        CTL_MultiColumnsComboBox RCP_mcc_listVendorId;
        CTL_AutoComplete RCP_atc_listVendorName;
        CTL_MultiColumnsComboBox RCP_ctlMccLocation;

        IM_OpenPageAdjustHandler openPageAdjustHandler;
        DataGridViewProperties RJC_default_dgv_properties;

        /// <summary>
        /// Reject-tab pickers for reject number, vendor id and vendor name. They are typed like the
        /// receipt-tab pickers but are not built in this routine.
        /// </summary>
        CTL_MultiColumnsComboBox RJC_mcc_listRJNo;
        CTL_MultiColumnsComboBox RJC_mcc_listVendorId;
        CTL_AutoComplete RJC_atc_listVendorName;

        /// <summary>
        /// Order-tab controls. The ORD_ prefix groups order fields, as RCP_, RJC_, PAY_ and VND_
        /// group the receipt, reject, payment and vendor tabs. Several of these are plain TextBoxes
        /// whose names carry the mcc/atc/cac prefixes of the picker fields declared further down.
        /// </summary>
        System.Windows.Forms.DataGridView ORD_dgvOrderItems;
        System.Windows.Forms.Label ORD_lbItemCode;
        System.Windows.Forms.TextBox ORD_tbxItemCode;
        System.Windows.Forms.TextBox ORD_tbxGenericName;
        System.Windows.Forms.Label ORD_lbGenericName;
        System.Windows.Forms.TextBox ORD_tbxTradeName;
        System.Windows.Forms.Label ORD_lbTradeName;
        System.Windows.Forms.TextBox ORD_tbxRowAmount;
        System.Windows.Forms.Label ORD_lbAmount;
        System.Windows.Forms.TextBox ORD_tbxRowQty;
        System.Windows.Forms.Label label6;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.Button ORD_btSaveDetail;
        System.Windows.Forms.Button ORD_btSaveNewOrder;
        System.Windows.Forms.DateTimePicker ORD_dtpDueDate;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.DateTimePicker ORD_dtpOrderDate;
        System.Windows.Forms.Label ORD_lbOrderDate;
        System.Windows.Forms.TextBox ORD_atcVendorName;
        System.Windows.Forms.Label label9;
        System.Windows.Forms.Label ORD_lbDocNo;
        System.Windows.Forms.Button ORD_btNewPO;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label ORD_lbOrderTotalAmount0;
        private System.Windows.Forms.Label ORD_lbTotalAmount;
        private System.Windows.Forms.Button ORD_btPrint;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageORD;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label40;
        /// <summary>
        /// Vendor-tab entry fields for company, contact, address, phone, web and payment terms,
        /// laid out in the general and contact group boxes.
        /// </summary>
        private System.Windows.Forms.TextBox VND_tbxCompanyName;
        private System.Windows.Forms.TextBox VND_tbxContactTitle;
        private System.Windows.Forms.TextBox VND_tbxNickName;
        private System.Windows.Forms.TextBox VND_tbxLastName;
        private System.Windows.Forms.TextBox VND_tbxFirstName;
        private System.Windows.Forms.TextBox VND_tbxVendorId;
        private System.Windows.Forms.TextBox VND_tbxEmail;
        private System.Windows.Forms.TextBox VND_tbxWebSite;
        private System.Windows.Forms.TextBox VND_tbxFaxNumber;
        private System.Windows.Forms.TextBox VND_tbxPhoneNumber;
        private System.Windows.Forms.ComboBox VND_cboProvince;
        private System.Windows.Forms.TextBox VND_tbxPostalCode;
        private System.Windows.Forms.TextBox VND_tbxAmphur;
        private System.Windows.Forms.TextBox VND_tbxTambol;
        private System.Windows.Forms.TextBox VND_tbxRoad;
        private System.Windows.Forms.TextBox VND_tbxAddress;
        private System.Windows.Forms.TextBox VND_tbxMobileNumber;
        private System.Windows.Forms.TextBox VND_tbxPaymantTermsDays;
        private System.Windows.Forms.TabPage tabPageVND;
        private System.Windows.Forms.Button VND_btNew;
        private System.Windows.Forms.CheckBox VND_cbxSuppress;
        private System.Windows.Forms.Label VND_lbIsSuppress;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox ORD_cboRowUnit;
        private System.Windows.Forms.TextBox ORD_tbxRowUnitPrice;
        private System.Windows.Forms.Button ORD_btPurchasingHistory;
        private System.Windows.Forms.TextBox ORD_tbxLastUnitPriceCurrentVendor;
        private System.Windows.Forms.Label ORD_lbLastUnitPrice;
        private System.Windows.Forms.TextBox ORD_mccPONo;
        private System.Windows.Forms.Label ORD_lb01;
        private System.Windows.Forms.DateTimePicker ORD_dtpPayDueDate;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox ORD_mccVendorId;
        private System.Windows.Forms.Button ORD_btDetailChangeMode;
        private System.Windows.Forms.Button ORD_btPoDelete;
        private System.Windows.Forms.TabPage tabPageRCP;
        private System.Windows.Forms.DataGridView RCP_dgvPO;
        private System.Windows.Forms.DateTimePicker RCP_dtpPayDueDate;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage tabPagePAY;
        private System.Windows.Forms.GroupBox RCP_gbxShowStatus;
        private System.Windows.Forms.CheckBox RCP_cbxShow1;
        private System.Windows.Forms.CheckBox RCP_cbxShow3;
        private System.Windows.Forms.CheckBox RCP_cbxShow4;
        private System.Windows.Forms.DateTimePicker RCP_dtpReceiptTime;
        private System.Windows.Forms.DateTimePicker RCP_dtpReceiptDate;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ContextMenuStrip cmnuReceiveTime;
        private System.Windows.Forms.ToolStripMenuItem mnuItem_AutoTime;
        private System.Windows.Forms.Timer RCP_timerReceiveTime;
        /// <summary>
        /// Plain TextBox for the receipt location, separate from the RCP_ctlMccLocation picker
        /// object declared above.
        /// </summary>
        private System.Windows.Forms.TextBox RCP_mccLocation;
        private System.Windows.Forms.CheckBox RCP_cbxReceiveAlert;
        private System.Windows.Forms.DataGridView PAY_dgvReceiptList;
        private System.Windows.Forms.CheckBox PAY_cbxHidePay;
        private System.Windows.Forms.DataGridView PAY_dgvPaymentList;
        private System.Windows.Forms.RadioButton ORD_radConsignOrder;
        private System.Windows.Forms.RadioButton ORD_radPurchaseOrder;
        private System.Windows.Forms.PictureBox ORD_pbxOrderTypeInfo;
        private System.Windows.Forms.GroupBox VND_gbxGeneral;
        private System.Windows.Forms.GroupBox VND_gbxContact;
        private System.Windows.Forms.Label CUS_lbCustomerList;
        private System.Windows.Forms.PictureBox ORD_pbxMnu_PO;
        private System.Windows.Forms.ContextMenuStrip ORD_cmsPOFilter;
        private System.Windows.Forms.ToolStripMenuItem ORD_tsmiCurrentMonth;
        private System.Windows.Forms.ToolStripMenuItem ORD_tsmiCurrentYear;
        private System.Windows.Forms.ToolStripMenuItem ORD_tsmiLast2Years;
        private System.Windows.Forms.ToolStripMenuItem ORD_tsmiLast3Years;
        private System.Windows.Forms.ToolStripMenuItem ORD_tsmiShowAllTime;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ORD_tsmiHideInactive;
        private System.Windows.Forms.RadioButton ORD_radOrderStatus3;
        private System.Windows.Forms.RadioButton ORD_radOrderStatus2;
        private System.Windows.Forms.RadioButton ORD_radOrderStatus1;
        private System.Windows.Forms.Label ORD_lbDetailStatus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TabPage tabPageRJC;
        private System.Windows.Forms.DataGridView RJC_dgvStockList;
        private System.Windows.Forms.PictureBox RJC_pbxMnu_GrNo;
        private System.Windows.Forms.TextBox RJC_atcVendorName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox RJC_mccVendorId;
        private System.Windows.Forms.TextBox RJC_mccRJNo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button RJC_btNewRJ;
        private System.Windows.Forms.DataGridView RJC_dgvRejectList;
        private System.Windows.Forms.Button RJC_btDelete;
        private System.Windows.Forms.Button RJC_btPrint;
        private System.Windows.Forms.Button RJC_btSaveNewReject;
        private System.Windows.Forms.ContextMenuStrip RJC_cmsRJFilter;
        private System.Windows.Forms.ToolStripMenuItem RJC_tsmiCurrentMonth;
        private System.Windows.Forms.ToolStripMenuItem RJC_tsmiCurrentYear;
        private System.Windows.Forms.ToolStripMenuItem RJC_tsmiLast2Years;
        private System.Windows.Forms.ToolStripMenuItem RJC_tsmiLast3Years;
        private System.Windows.Forms.ToolStripMenuItem RJC_tsmiShowAllTime;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem RJC_tsmiHideInactive;
        private System.Windows.Forms.Panel RJC_panel_reject;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Panel RJC_panel_detail;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Button RJC_btAddRow;
        private System.Windows.Forms.Label RJC_lbUnit;
        private System.Windows.Forms.TextBox RJC_tbxQty;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox RJC_tbxNetAmountIncVat;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox RJC_tbxUnitPriceExcVat;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.DateTimePicker RJC_dtpRejectDate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Button RJC_btReject;
        private System.Windows.Forms.TextBox RJC_tbxVatAmount;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox RJC_tbxVatRate;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox RJC_tbxTotalCreditNoteAmount;
        private System.Windows.Forms.PictureBox RJC_pbxRejectAlready;
        private System.Windows.Forms.Label ORD_lbOrderVatAmount0;
        private System.Windows.Forms.TextBox ORD_tbxRowVatRate;
        private System.Windows.Forms.Label ORD_lbOrderNetAmount0;
        private System.Windows.Forms.Label ORD_lbTotalVatAmount;
        private System.Windows.Forms.Label ORD_lbTotalNetAmountIncVat;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel RCP_panel_receipt;
        private System.Windows.Forms.PictureBox RCP_pbxMnu_RcNo;
        private System.Windows.Forms.TextBox RCP_mccRcNo;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Button RCP_btNewRc;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox RCP_tbxRefNo;
        private System.Windows.Forms.TextBox RCP_mccVendorId;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label RCP_lbTotalNetAmountIncVat;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label RCP_lbTotalVatAmount;
        private System.Windows.Forms.Label RCP_lbTotalAmount;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.DataGridView RCP_dgvPurReceive;
        private System.Windows.Forms.ContextMenuStrip RCP_cmsRcFilter;
        private System.Windows.Forms.ToolStripMenuItem RCP_tsmiCurrentMonth;
        private System.Windows.Forms.ToolStripMenuItem RCP_tsmiCurrentYear;
        private System.Windows.Forms.ToolStripMenuItem RCP_tsmiLast2Years;
        private System.Windows.Forms.ToolStripMenuItem RCP_tsmiLast3Years;
        private System.Windows.Forms.ToolStripMenuItem RCP_tsmiShowAllTime;
        private System.Windows.Forms.Button RCP_btSaveNew;
        private System.Windows.Forms.Button RCP_btRcDelete;
        private System.Windows.Forms.Panel RCP_panel_po;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Button RCP_btPrint;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.PictureBox RCP_pbxMnu_ReceiptTime;
        private System.Windows.Forms.CheckBox RCP_cbxShow2;
        private System.Windows.Forms.Button PAY_btReportPayment;
        private System.Windows.Forms.Button PAY_btReportCreditor;
        private System.Windows.Forms.Timer timerGuideToInitOrderReceipt;
        private System.Windows.Forms.Timer timerGuideToPurOrder;
        /// <summary>
        /// Pair of radio buttons on the receipt tab, kept beside the expire-date era reset that
        /// runs during startup.
        /// </summary>
        private System.Windows.Forms.RadioButton RCP_radBE;
        private System.Windows.Forms.RadioButton RCP_radAD;
        private System.Windows.Forms.Label RCP_lbSelectedPoNo;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.SplitContainer RCP_splc1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.TextBox VND_tbxRemark;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.SplitContainer ORD_splc1;
        private System.Windows.Forms.Label ORD_lbOrderTitle;
        private System.Windows.Forms.Label ORD_lbDetailTitle;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.PictureBox ORD_pbxItemImage;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox ORD_tbxOnhand;
        private System.Windows.Forms.Label ORD_lbTipVendorName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox ORD_gbxOrderType;
        private System.Windows.Forms.Label RCP_lbTipVendorName;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox RCP_atcVendorName;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView RCP_dgvPODetail;
        private System.Windows.Forms.PictureBox RCP_pbxReceiveAll;
        private System.Windows.Forms.Panel RJC_panel1;
        private System.Windows.Forms.ComboBox RJC_cboFilterMedType;
        private System.Windows.Forms.Label RJC_lbFilterMedType;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton RJC_radSearchItemCode;
        private System.Windows.Forms.RadioButton RJC_radSearchBarcode;
        private System.Windows.Forms.RadioButton RJC_radSearchTradeName;
        private System.Windows.Forms.CheckBox RJC_cbxSearchCond;
        private System.Windows.Forms.TextBox RJC_tbxTextSearch;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox RJC_cboFilterItemType;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label RJC_lbTipVendorName;
        private System.Windows.Forms.PictureBox LIF_pbxMnu_ItemList;
        private System.Windows.Forms.ContextMenuStrip RJC_cmsItemList;
        private System.Windows.Forms.ToolStripMenuItem RJC_tsmiSortItemAsc;
        private System.Windows.Forms.ToolStripMenuItem RJC_tsmiSortItemDesc;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem RJC_tsmiSortNameAsc;
        private System.Windows.Forms.ToolStripMenuItem RJC_tsmiSortNameDesc;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label17;
        private CTL_ImageButton VND_imbSave;
        private CTL_ImageButton VND_imbDelete;
        private CTL_ImageButton VND_imbChangeId;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Panel VND_panel1;
        private System.Windows.Forms.TextBox VND_tbxSearch;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.DataGridView VND_dgvVendorList;
        private System.Windows.Forms.Label VND_lbTipVendorName;
        private System.Windows.Forms.TabPage tabPageIRC;
        private System.Windows.Forms.Label ORD_lb04;
        private System.Windows.Forms.Label ORD_lb03;
        private System.Windows.Forms.TextBox ORD_tbxRowVatAmount;
        private System.Windows.Forms.Label ORD_lbNetAmountIncVat;
        private System.Windows.Forms.TextBox ORD_tbxRowNetAmountIncVat;
        private System.Windows.Forms.Label ORD_lbVat;
        private System.Windows.Forms.Label ORD_lb02;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Location choice for received goods; startup checks exactly one of these from the
        /// receiveIntoItemLocation system config.
        /// </summary>
        private System.Windows.Forms.RadioButton RCP_radItemLoc;
        private System.Windows.Forms.RadioButton RCP_radDefaultLoc;
        private CTL_ImageButton VND_imbReload;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel ORD_panelItemInfo;
        private System.Windows.Forms.TextBox ORD_cacUniversalSearch;
        private System.Windows.Forms.Label ORD_lbUniversalSearch;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox ORD_tbxRowDiscountAmount;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox ORD_tbxRowDiscountRate;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox ORD_tbxRowNetAmountExcVat;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox ORD_tbxRowPremiumQty;
        private System.Windows.Forms.Label ORD_lbPremiumQty;
        private System.Windows.Forms.ComboBox ORD_cboRowPremiumUnit;
        private System.Windows.Forms.Label ORD_lbTotalNetAmountExcVat;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label ORD_lbTotalRowDiscountAmount;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.PictureBox ORD_pbxRowDiscountIcon;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox ORD_tbxLastUnitPriceLastVendor;
        private System.Windows.Forms.Label ORD_lbLastVendor;
        private System.Windows.Forms.Label ORD_lbCurrentVendor;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.TextBox ORD_tbxRegNo;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbIsVATregistrant;
        private System.Windows.Forms.PictureBox ORD_pbxShowUnitConversion;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label ORD_lbShortcutF9;
        private System.Windows.Forms.Label RCP_lbTotalDiscountAmount;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox RCP_tbxBillDiscountAmount;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox RCP_tbxBillDiscountRate;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.PictureBox RCP_pbxBillDiscountIcon;
        /// <summary>
        /// Checkboxes that drive column visibility in the PO-detail grid; each maps to one
        /// RCP_reviewPODetail method below.
        /// </summary>
        private System.Windows.Forms.CheckBox RCP_cbxShowPODetailPremium;
        private System.Windows.Forms.CheckBox RCP_cbxShowPODetailVAT;
        private System.Windows.Forms.CheckBox RCP_cbxShowPODetailDiscount;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label RCP_lbCount;
        private System.Windows.Forms.Label label69;
        /// <summary>
        /// Checkboxes that drive column visibility in the received-items grid; each maps to one
        /// RCP_reviewPurReceive method.
        /// </summary>
        private System.Windows.Forms.CheckBox RCP_cbxShowPurReceiveVAT;
        private System.Windows.Forms.CheckBox RCP_cbxShowPurReceiveDiscount;
        private System.Windows.Forms.CheckBox RCP_cbxShowPurReceivePremium;
        private System.Windows.Forms.CheckBox RCP_cbxShowPurReceiveLotNo;
        private System.Windows.Forms.CheckBox RCP_cbxShowPurReceiveTradeName;
        private System.Windows.Forms.CheckBox RCP_cbxShowPurReceiveItemCode;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label PAY_lbTipVendorName;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.TextBox PAY_atcVendorName;
        private System.Windows.Forms.TextBox PAY_mccVendorId;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TextBox RJC_tbxNetAmountExcVat;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox RJC_tbxCreditNoteAmount;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.CheckBox RJC_cbxHideSuppressItem;
        private CTL_ImageButton RJC_imbClearTextSearch;
        private System.Windows.Forms.RadioButton RCP_radConsignOrder;
        private System.Windows.Forms.RadioButton RCP_radPurchaseOrder;
        private System.Windows.Forms.PictureBox RCP_pbxReturnAll;
        private CTL_ImageButton RCP_imbReloadPO;
        private System.Windows.Forms.Label RCP_lbIsVATregisteredBill;
        /// <summary>
        /// Payment-tab pickers for vendor id and vendor name, matching the pairs used on the other
        /// tabs.
        /// </summary>
        CTL_MultiColumnsComboBox PAY_mcc_listVendorId;
        CTL_AutoComplete PAY_atc_listVendorName;

        IM_PriceChangedHandler priceChangedHandler;
        ItemUnitsChangedHandler itemUnitsChangedHandler;
        /// <summary>
        /// Order-tab pickers: PO number, vendor id, vendor name and a universal item search
        /// autocomplete.
        /// </summary>
        CTL_MultiColumnsComboBox ORD_mcc_listPONo;
        CTL_MultiColumnsComboBox ORD_mcc_listVendorId;
        CTL_AutoComplete ORD_atc_listVendorName;
        CTL_AutoComplete ORD_cac_listUniversalSearch;

        /// <summary>
        /// Bill-level discount mode for the receipt. The setter stores the mode first, then makes
        /// the two discount textboxes and the marker icon agree with it. NotSet clears both boxes
        /// and hides the icon. ByRate and ByAmount leave the typed values alone and only show and
        /// move the icon.
        /// </summary>
        protected DiscountMode RCP_BillDiscountMode
        {
            get { return RCP_billDiscountMode; }
            set
            {
                // Stored before the switch, so any code reading RCP_BillDiscountMode while the
                // textboxes change below already sees the new mode.
                RCP_billDiscountMode = value;
                switch (RCP_billDiscountMode)
                {
                    case DiscountMode.NotSet:
                        // Each box is cleared between its flag being set false and set true again.
                        // If the flag were restored before the assignment, clearing the text would
                        // go through that box's TextChanged path as if the user had edited it.
                        RCP_SwitchOn_tbxBillDiscountRate_TextChanged = false;
                        RCP_tbxBillDiscountRate.Text = string.Empty;
                        RCP_SwitchOn_tbxBillDiscountRate_TextChanged = true;
                        RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = false;
                        RCP_tbxBillDiscountAmount.Text = string.Empty;
                        RCP_SwitchOn_tbxBillDiscountAmount_TextChanged = true;
                        // With no mode set, no field drives the discount, so the marker is hidden
                        // rather than left beside a stale box.
                        RCP_pbxBillDiscountIcon.Visible = false;
                        break;
                    case DiscountMode.ByRate:
                        RCP_pbxBillDiscountIcon.Visible = true;
                        // The icon's left edge goes to x=60 for rate mode and x=142 for amount
                        // mode. Its position shows which of the two discount fields is the driver.
                        RCP_pbxBillDiscountIcon.Left = 60;
                        break;
                    case DiscountMode.ByAmount:
                        RCP_pbxBillDiscountIcon.Visible = true;
                        RCP_pbxBillDiscountIcon.Left = 142;
                        break;
                }
            }
        }

        /// <summary>
        /// One-time setup of the receipt tab. The grids must exist before the column-visibility
        /// calls at the end, because those calls index columns by name. The DataGridView string
        /// indexer returns null for an unknown name, so calling them early would throw a
        /// NullReferenceException on .Visible.
        /// </summary>
        void RCP_startup_view()
        {
            // Filter menu first, then the PO list, PO detail and received-items grids. Each set_
            // call must define the column names that the RCP_review methods look up.
            RCP_set_cmsRcNoFilter();
            RCP_set_dgvPO();
            RCP_set_dgvPODetail();
            RCP_set_dgvPurReceive();

            // Cached after RCP_set_dgvPODetail has run, so it captures the font that grid was
            // configured with rather than an earlier default.
            RCP_dgvCellFont = RCP_dgvPODetail.DefaultCellStyle.Font;

            // The point is measured from the panel's right edge, and IsLocationFromTopRight marks
            // it as the control's top-right corner. For a panel 600 pixels wide the corner sits at
            // (593, 17), 7 pixels in from the right edge and 17 down.
            RCP_rcmReceipt.Location = new System.Drawing.Point(
                RCP_panel_receipt.Size.Width - 7, 17);
            RCP_rcmReceipt.IsLocationFromTopRight = true;
            RCP_panel_receipt.Controls.Add(RCP_rcmReceipt);

            // The Show1 flag stays false from here until the line just before dbClose. That covers
            // checking RCP_cbxShow2 and all the picker building and config reads in between. Show2
            // starts checked on every startup, whatever the designer set.
            RCP_SwitchOn_cbxShow1_CheckedChanged = false;
            RCP_cbxShow2.Checked = true;

            // A single connection serves the VAT-rate check and seed and the location-mode read
            // below. It is closed only after GetSystemConfigBoolean, so the picker builds in
            // between run while it is open.
            DTO_Sys_Config sysConfig = new DTO_Sys_Config();
            sysConfig.Connection = NewDbConnection();
            sysConfig.dbOpen();
            // Seeds the purchase-order VAT rate only when no entry exists. An existing stored rate
            // is never overwritten here, so running startup again keeps a user-changed rate.
            if (!sysConfig.SystemConfigIsExists(
                DTO_Sys_Config.sysConfigId_purchaseOrderVatRate))
            {
                sysConfig.SetSystemConfig(
                    DTO_Sys_Config.sysConfigId_purchaseOrderVatRate,
                    Config.DefaultVatRate);
            }

            RCP_ResetExpireDateEraButton();

            // Each picker is built and then finalized. RCP_ReloadReceivedLocation runs only after
            // the location picker is complete. Both vendor pickers, id and name, are built before
            // either is finalized.
            RCP_build_mcc_location();
            RCP_finalset_mcc_location();
            RCP_ReloadReceivedLocation();
            RCP_build_mccRcNo();
            RCP_finalset_mccRcNo();
            RCP_build_mccVendorId();
            RCP_build_atcVendorName();
            RCP_finalset_mccVendorId();
            RCP_finalset_atcVendorName();

            // Both location flags are cleared, not just the one being set. Checking one radio
            // button in a WinForms group also unchecks its sibling, which raises CheckedChanged on
            // both.
            RCP_SwitchOn_radDefaultLoc_CheckedChanged = false;
            RCP_SwitchOn_radItemLoc_CheckedChanged = false;
            // A true stored value selects receiving into each item's own location. A false value,
            // including a value the config helper reports as false, selects the default location.
            if (sysConfig.GetSystemConfigBoolean(
                DTO_Sys_Config.sysConfigId_receiveIntoItemLocation))
            {
                RCP_radItemLoc.Checked = true;
            }
            else
            {
                RCP_radDefaultLoc.Checked = true;
            }
            // Restored only after the radio state is settled, so later user clicks on either
            // button go through their handlers normally.
            RCP_SwitchOn_radDefaultLoc_CheckedChanged = true;
            RCP_SwitchOn_radItemLoc_CheckedChanged = true;

            RCP_SwitchOn_cbxShow1_CheckedChanged = true;

            sysConfig.dbClose();

            // Runs after the pickers and location mode are ready. The review calls then sync every
            // optional column with its checkbox's current state, so the grids never show the
            // column defaults from the set_ methods.
            RCP_switch_to_new_mode();
            RCP_reviewPODetail_premium();
            RCP_reviewPODetail_discount();
            RCP_reviewPODetail_vat();
            RCP_reviewPurReceive_premium();
            RCP_reviewPurReceive_discount();
            RCP_reviewPurReceive_vat();
            RCP_reviewPurReceive_itemCode();
            RCP_reviewPurReceive_tradeName();
            RCP_reviewPurReceive_lotNo();

            // The tooltip is attached to the image button's pbx1 member rather than to
            // RCP_imbReloadPO itself.
            toolTip2.SetToolTip(
                RCP_imbReloadPO.pbx1, "Reload");
        }

        /// <summary>
        /// Shows or hides the premium quantity and premium unit columns of the PO-detail grid
        /// together, following RCP_cbxShowPODetailPremium. The column names must match those
        /// created in RCP_set_dgvPODetail.
        /// </summary>
        void RCP_reviewPODetail_premium()
        {
            if (RCP_cbxShowPODetailPremium.Checked)
            {
                RCP_dgvPODetail.Columns["actualPremiumQty"].Visible = true;
                RCP_dgvPODetail.Columns["actualPremiumUnitId"].Visible = true;
            }
            else
            {
                RCP_dgvPODetail.Columns["actualPremiumQty"].Visible = false;
                RCP_dgvPODetail.Columns["actualPremiumUnitId"].Visible = false;
            }

            return;
        }

        /// <summary>
        /// Toggles three PO-detail columns as one group: row discount rate, row discount amount and
        /// the bill discount amount allocated to the row.
        /// </summary>
        void RCP_reviewPODetail_discount()
        {
            if (RCP_cbxShowPODetailDiscount.Checked)
            {
                RCP_dgvPODetail.Columns["actualDiscountRate"].Visible = true;
                RCP_dgvPODetail.Columns["actualDiscountAmount"].Visible = true;
                RCP_dgvPODetail.Columns["actualBillDiscountAmount"].Visible = true;
            }
            else
            {
                RCP_dgvPODetail.Columns["actualDiscountRate"].Visible = false;
                RCP_dgvPODetail.Columns["actualDiscountAmount"].Visible = false;
                RCP_dgvPODetail.Columns["actualBillDiscountAmount"].Visible = false;
            }

            return;
        }

        /// <summary>
        /// Toggles the VAT rate and VAT amount columns of the PO-detail grid together.
        /// </summary>
        void RCP_reviewPODetail_vat()
        {
            if (RCP_cbxShowPODetailVAT.Checked)
            {
                RCP_dgvPODetail.Columns["actualVatRate"].Visible = true;
                RCP_dgvPODetail.Columns["actualVatAmount"].Visible = true;
            }
            else
            {
                RCP_dgvPODetail.Columns["actualVatRate"].Visible = false;
                RCP_dgvPODetail.Columns["actualVatAmount"].Visible = false;
            }

            return;
        }

        /// <summary>
        /// The received-items grid has its own column collection. Here only the premium quantity
        /// column is toggled, with no unit column alongside as in the PO-detail version.
        /// </summary>
        void RCP_reviewPurReceive_premium()
        {
            if (RCP_cbxShowPurReceivePremium.Checked)
            {
                RCP_dgvPurReceive.Columns["actualPremiumQty"].Visible = true;
            }
            else
            {
                RCP_dgvPurReceive.Columns["actualPremiumQty"].Visible = false;
            }

            return;
        }

        /// <summary>
        /// Toggles only the discount amount column of the received-items grid. The rate and
        /// bill-discount columns handled for PO detail are not touched here.
        /// </summary>
        void RCP_reviewPurReceive_discount()
        {
            if (RCP_cbxShowPurReceiveDiscount.Checked)
            {
                RCP_dgvPurReceive.Columns["actualDiscountAmount"].Visible = true;
            }
            else
            {
                RCP_dgvPurReceive.Columns["actualDiscountAmount"].Visible = false;
            }

            return;
        }

        /// <summary>
        /// Toggles only the VAT amount column of the received-items grid; no VAT rate column is
        /// affected.
        /// </summary>
        void RCP_reviewPurReceive_vat()
        {
            if (RCP_cbxShowPurReceiveVAT.Checked)
            {
                RCP_dgvPurReceive.Columns["actualVatAmount"].Visible = true;
            }
            else
            {
                RCP_dgvPurReceive.Columns["actualVatAmount"].Visible = false;
            }

            return;
        }

        /// <summary>
        /// Shows or hides the itemCode column of the received-items grid from its checkbox. An
        /// unknown column name here would throw on .Visible, as in the other review methods.
        /// </summary>
        void RCP_reviewPurReceive_itemCode()
        {
            if (RCP_cbxShowPurReceiveItemCode.Checked)
            {
                RCP_dgvPurReceive.Columns["itemCode"].Visible = true;
            }
            else
            {
                RCP_dgvPurReceive.Columns["itemCode"].Visible = false;
            }

            return;
        }

        /// <summary>
        /// Shows or hides the tradeName column of the received-items grid. Like the other review
        /// methods it only reads the checkbox and can run any number of times with the same result.
        /// </summary>
        void RCP_reviewPurReceive_tradeName()
        {
            if (RCP_cbxShowPurReceiveTradeName.Checked)
            {
                RCP_dgvPurReceive.Columns["tradeName"].Visible = true;
            }
            else
            {
                RCP_dgvPurReceive.Columns["tradeName"].Visible = false;
            }

            return;
        }
        #endregion
    }
}
