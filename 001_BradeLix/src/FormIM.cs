/*
 * Declares the fields that hold the controls of FormIM, a tabbed Windows Forms screen that derives
 * from UI_Screen. One TabControl field sits alongside ten TabPage fields, and most control fields
 * carry a prefix such as LOC_, UNT_, LIF_, PSM_, RTN_ or RRC_ that matches the suffix of a TabPage
 * field. Besides standard controls, the fields use the custom types CTL_ImageButton,
 * CTL_MultiColumnsComboBox and CTL_AutoComplete, plus four handler-typed fields. The components
 * container is what the Dispose override releases: when disposing is true and components is
 * non-null, it is disposed before base.Dispose runs.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BradeLix
{
	public partial class FormIM : UI_Screen
	{
		/// <summary>
		/// The only TabControl field; the TabPage fields LOC, UNT, LIF, ADJ, TRN, CNV, PSM, RTN,
		/// RRC and RRQ are what it can show, and a control's prefix is the one link by name between
		/// a control field and a page.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageLOC;
		private System.Windows.Forms.TabPage tabPageUNT;
		private System.Windows.Forms.TabPage tabPageLIF;
		private System.Windows.Forms.TabPage tabPageADJ;
		private System.Windows.Forms.DataGridView LOC_dgvLocationList;
		private System.Windows.Forms.TextBox LOC_tbxLocName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox LOC_tbxLocId;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox LOC_cbxSuppress;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.DataGridView UNT_dgvUnitList;
		private System.Windows.Forms.CheckBox UNT_cbxSuppress;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox UNT_tbxUnitDescLocal;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox UNT_tbxUnitId;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button UNT_btDownScale;
		private System.Windows.Forms.Button UNT_btUpScale;
		private System.Windows.Forms.TabPage tabPageTRN;
		private System.Windows.Forms.DataGridView LIF_dgvItemList;
		private System.Windows.Forms.DataGridView LIF_dgvLotList;
		private System.Windows.Forms.CheckBox LIF_cbxHideZero;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label LIF_lbOwner;
		private System.Windows.Forms.TextBox LIF_tbxLotNo;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox LIF_tbxTradeName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox LIF_tbxItemCode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DataGridView LIF_dgvLotPriceList;
		private System.Windows.Forms.TextBox LIF_tbxLotReceiveDate;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.DataGridView LIF_dgvItemPriceList;
		private System.Windows.Forms.GroupBox UNT_gbx2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TabPage tabPageCNV;
		private System.Windows.Forms.Label LIF_lbLotList;
		private System.Windows.Forms.Label LIF_lbItemList;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label LIF_lbItemPriceList;
		private System.Windows.Forms.Label LIF_lbPriceList;
		/// <summary>
		/// In Windows Forms, checking a RadioButton unchecks the others that share its parent
		/// container, so LIF_radAD and LIF_radBE are exclusive only if they share a parent;
		/// declaring them together has no effect on that.
		/// </summary>
		private System.Windows.Forms.RadioButton LIF_radAD;
		private System.Windows.Forms.RadioButton LIF_radBE;
		/// <summary>
		/// A MaskedTextBox restricts input to its Mask, and whether its Text includes prompt and
		/// literal characters depends on TextMaskFormat, so parsing the expire date depends on that
		/// setting.
		/// </summary>
		private System.Windows.Forms.MaskedTextBox LIF_mtbExpireDate;
		/// <summary>
		/// One ToolTip component can attach hint text to any number of controls through SetToolTip,
		/// so a single field can serve the whole screen.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TextBox LIF_tbxMfgLotNo;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button LOC_btNew;
		private System.Windows.Forms.Button UNT_btNew;
		private System.Windows.Forms.TabPage tabPagePSM;
		private System.Windows.Forms.DataGridView PSM_dgvPresalePending;
		private System.Windows.Forms.DataGridView PSM_dgvLotInfo;
		private System.Windows.Forms.TextBox PSM_tbxTradeName;
		private System.Windows.Forms.TextBox PSM_tbxItemCode;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox PSM_tbxReplaceQty;
		private System.Windows.Forms.Label PSM_lbUnitDesc;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox PSM_tbxLocId;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox PSM_tbxLotNo;
		private System.Windows.Forms.Panel LIF_panel1;
		
		private System.Windows.Forms.Panel panel4;
		/// <summary>
		/// The same shared-parent rule as for LIF_radAD applies to these three search radio
		/// buttons; LIF_cbxSearchCond is a CheckBox and is not part of that exclusive set.
		/// </summary>
		private System.Windows.Forms.RadioButton LIF_radSearchItemCode;
		private System.Windows.Forms.RadioButton LIF_radSearchBarcode;
		private System.Windows.Forms.RadioButton LIF_radSearchTradeName;
		private System.Windows.Forms.CheckBox LIF_cbxSearchCond;
		private System.Windows.Forms.TextBox LIF_tbxTextSearch;
		private System.Windows.Forms.Label label22;
		/// <summary>
		/// While nothing is chosen, a ComboBox reports SelectedIndex -1 and SelectedItem null, so
		/// reads of the item-type and med-type filters can meet an empty selection.
		/// </summary>
		private System.Windows.Forms.ComboBox LIF_cboFilterItemType;
		private System.Windows.Forms.Label label37;
		/// <summary>
		/// A PictureBox is not selectable, so it takes no keyboard focus and Tab skips it; keyboard
		/// users cannot reach it the way they reach Button fields.
		/// </summary>
		private System.Windows.Forms.PictureBox LIF_pbxRebuildItemUnitCost;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// A ContextMenuStrip appears only when it is assigned to a control's ContextMenuStrip
		/// property or Show is called on it; the ToolStripMenuItem and separator fields that follow
		/// are separate fields, and they appear in the menu only once they are added to its Items.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip LIF_cmsItemList;
		private System.Windows.Forms.ToolStripMenuItem LIF_tsmiSortItemAsc;
		private System.Windows.Forms.ToolStripMenuItem LIF_tsmiSortItemDesc;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem LIF_tsmiSortNameAsc;
		private System.Windows.Forms.ToolStripMenuItem LIF_tsmiSortNameDesc;
		private System.Windows.Forms.PictureBox LIF_pbxMnu_ItemList;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.PictureBox LIF_pbxClearExpireDate;
		private System.Windows.Forms.Label label25;
		/// <summary>
		/// A GroupBox is a parent container too, so RadioButtons placed directly inside it form
		/// their own exclusive set, apart from radio buttons in other groups or panels.
		/// </summary>
		private System.Windows.Forms.GroupBox LOC_gbx1;
		private System.Windows.Forms.GroupBox UNT_gbx1;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label PSM_lbNote2;
		
		private System.Windows.Forms.TextBox PSM_tbxPresaleLocId;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox PSM_tbxPresaleLotNo;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Button PSM_btSave;
		private System.Windows.Forms.ComboBox LIF_cboFilterMedType;
		private System.Windows.Forms.Label LIF_lbFilterMedType;
		private System.Windows.Forms.ContextMenuStrip LIF_cmsPresalePending;
		
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox LIF_pbxInfoByLot;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.DataGridView LOC_dgvSaleLoc;
		private System.Windows.Forms.Label label31;
		private CTL_ImageButton LOC_imbAddSaleLoc;
		private CTL_ImageButton LOC_imbRemoveSaleLoc;
		private System.Windows.Forms.Button LOC_btSaleLocDn;
		private System.Windows.Forms.Button LOC_btSaleLocUp;
		private System.Windows.Forms.Label label32;
		private CTL_ImageButton LOC_imbSave;
		private CTL_ImageButton LOC_imbChangeId;
		private CTL_ImageButton LOC_imbDelete;
		private CTL_ImageButton UNT_imbReload;
		private CTL_ImageButton UNT_imbChangeId;
		private CTL_ImageButton UNT_imbSave;
		private CTL_ImageButton UNT_imbDelete;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton LOC_radAutoSelect;
		private System.Windows.Forms.RadioButton LOC_radSaleLoc;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		
		
		
		
		private System.Windows.Forms.TabPage tabPageRTN;
		private System.Windows.Forms.TabPage tabPageRRC;
		/// <summary>
		/// A SplitContainer holds two panels, Panel1 and Panel2, with a movable splitter, and child
		/// positions are relative to the panel that holds them, not to the tab page.
		/// </summary>
		private System.Windows.Forms.SplitContainer RTN_splc1;
		private System.Windows.Forms.GroupBox RTN_gbxOrderStatus;
		/// <summary>
		/// Field order in the class has no effect on TabIndex or layout, so declaring status 3
		/// before 1 and 2 does not change what the user sees or the Tab order.
		/// </summary>
		private System.Windows.Forms.RadioButton RTN_radOrderStatus3;
		private System.Windows.Forms.RadioButton RTN_radOrderStatus1;
		private System.Windows.Forms.RadioButton RTN_radOrderStatus2;
		private System.Windows.Forms.Label RTN_lbOrderTitle;
		private System.Windows.Forms.Label RTN_lbDocNo;
		private System.Windows.Forms.Label RTN_lbOrderDate;
		private System.Windows.Forms.TextBox RTN_tbxBranchName;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Button RTN_btSaveNewOrder;
		private System.Windows.Forms.Button RTN_btNewOrder;
		private System.Windows.Forms.Button RTN_btOrderDelete;
		private System.Windows.Forms.Button RTN_btPrint;
		private System.Windows.Forms.TextBox RTN_mccOrderNo;
		private System.Windows.Forms.RadioButton RTN_radBarcodeNoUsed;
		private System.Windows.Forms.RadioButton RTN_radBarcodeUsed;
		
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ComboBox RTN_cboFilterMedType;
		private System.Windows.Forms.Label RTN_lbFilterMedType;
		private System.Windows.Forms.ComboBox RTN_cboFilterItemType;
		private System.Windows.Forms.Label label43;
		
		
		private System.Windows.Forms.Label RTN_lbDetailTitle;
		
		private System.Windows.Forms.Label RTN_lbItemCode;
		private System.Windows.Forms.TextBox RTN_atcBarcode;
		private System.Windows.Forms.Label RTN_lbGenericName;
		private System.Windows.Forms.Label RTN_lbBarcode;
		private System.Windows.Forms.TextBox RTN_atcGenericName;
		private System.Windows.Forms.Label label54;
		
		private System.Windows.Forms.TextBox RTN_mccItemCode;
		private System.Windows.Forms.TextBox RTN_tbxRegNo;
		private System.Windows.Forms.TextBox RTN_atcTradeName;
		private System.Windows.Forms.Label RTN_lbTradeName;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.TextBox RTN_tbxQty;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.PictureBox RTN_pbxItemImage;
		private System.Windows.Forms.Label label79;
		private System.Windows.Forms.DataGridView RTN_dgvOrderItems;
		private System.Windows.Forms.Label label41;
		
		private System.Windows.Forms.DataGridView RRC_dgvRtrnOrder;
		/// <summary>
		/// A DateTimePicker's Value is never null and defaults to the current date and time, so an
		/// untouched receive date still reads as a real date; only ShowCheckBox with Checked can
		/// tell "not set" apart.
		/// </summary>
		private System.Windows.Forms.DateTimePicker RRC_dtpReceiveDate;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.DataGridView RRC_dgvReceiveDetail;
		private System.Windows.Forms.Button RRC_btReceive;
		private System.Windows.Forms.ComboBox RTN_cboLicenseId;
		
		private System.Windows.Forms.DataGridView RTN_dgvStockList;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label RTN_lbUnitDesc;
		private System.Windows.Forms.Button RTN_btTransferNow;
		private System.Windows.Forms.Button RTN_btAddRow;
		private System.Windows.Forms.PictureBox RTN_pbxRemoteReceived;
		
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox RRC_tbxReceiveNo;
		private System.Windows.Forms.Label RTN_lbOrderDateValue;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private CTL_ImageButton RRC_imbCheck;
		/// <summary>
		/// A LinkLabel signals clicks on its link through LinkClicked, an event separate from the
		/// Click every control has.
		/// </summary>
		private System.Windows.Forms.LinkLabel RRC_linkCheck;
		private System.Windows.Forms.TabPage tabPageRRQ;
		private System.Windows.Forms.TextBox UNT_tbxUnitDescEn;
		private System.Windows.Forms.Label label46;
		private CTL_ImageButton LIF_imbRoundPrice;
		private System.Windows.Forms.Label PSM_lbNote1;
		private System.Windows.Forms.CheckBox PSM_cbxSelectAll;
		
		private CTL_ImageButton LOC_imbReload;
		private CTL_ImageButton PSM_imbReload;
		private System.Windows.Forms.LinkLabel PSM_llbNotReplace;
		private CTL_ImageButton LIF_imbReload;
		private System.Windows.Forms.TextBox LIF_tbxReceiveRefNo;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.GroupBox LIF_gbxReceivedInfo;
		private System.Windows.Forms.TextBox LIF_tbxRcNo;
		private System.Windows.Forms.Label label50;
		private CTL_ImageButton LIF_imbClearTextSearch;
		private System.Windows.Forms.CheckBox LIF_cbxHideSuppressItem;
		/// <summary>
		/// These handler-typed fields have no initializer, so each holds its type's default value
		/// until it is assigned.
		/// </summary>
		private IM_SelectSaleLocationMethodChangedHandler selectSaleLocationMethodChangedHandler;
		private LocationIdChangedHandler locationIdChangedHandler;
		private LocationIdDeletedHandler locationIdDeletedHandler;
		/// <summary>
		/// Despite the mcc and atc in their names, RTN_mccOrderNo, RTN_mccItemCode, RTN_atcBarcode,
		/// RTN_atcGenericName and RTN_atcTradeName are plain TextBox fields; these five CTL_ fields
		/// are separate objects of the custom types.
		/// </summary>
		private CTL_MultiColumnsComboBox RTN_mcc_listOrderNo;
		private CTL_MultiColumnsComboBox RTN_mcc_listItemCode;
		private CTL_AutoComplete RTN_atc_listTradeName;
		private CTL_AutoComplete RTN_atc_listGenericName;
		private CTL_AutoComplete RTN_atc_listBarcode;
		/// <summary>
		/// Same null rule as the other handler fields: IM_PriceChanged's add and remove keep its
		/// subscribers here, and price-change reporting is a no-op until one is attached.
		/// </summary>
		private IM_PriceChangedHandler priceChangedHandler;
		
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	}
}
