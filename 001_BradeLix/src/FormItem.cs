/*
 * Declares the controls, components and helper references of a Windows Forms screen derived from
 * UI_Screen, and releases its component container when the form is disposed. Seven TabPage fields
 * are declared (MED, GEN, MTM, DMT, ITT, PBL, MAI), and most other field names carry one of those
 * prefixes, which is the quickest way to find a page's controls. A few fields, such as imageList1,
 * the tool tips and components, have no prefix and belong to the form as a whole. Every field is
 * only declared without an initializer, so each holds null until it is assigned. Dispose is the
 * one method here: it tears down the components container and then hands over to the base class.
 */
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using NpgsqlTypes;

namespace BradeLix
{
 public partial class FormItem : UI_Screen
 {
  /// <summary>
  /// An ImageList serves images by index or by key, so reordering its images changes what any
  /// control using an index shows.
  /// </summary>
  private System.Windows.Forms.ImageList imageList1;
  private System.Windows.Forms.DataGridView MED_dgvItemList;
  private System.Windows.Forms.TabControl tabControl1;
  private System.Windows.Forms.TabPage tabPageMED;
  private System.Windows.Forms.CheckBox MED_cbxSuppress;
  private System.Windows.Forms.Label label20;
  private System.Windows.Forms.Label lbRecordMode;
  private System.Windows.Forms.Label MED_lbGenericName;
  private System.Windows.Forms.TextBox MED_tbxTradeName;
  private System.Windows.Forms.Label MED_lbTradeName;
  private System.Windows.Forms.Label label1;
  private System.Windows.Forms.TextBox MED_tbxItemCode;
  private System.Windows.Forms.TabPage tabPageGEN;
  private System.Windows.Forms.Button MED_btUnitData;
  private System.Windows.Forms.GroupBox MED_groupBox_LotControl;
  private System.Windows.Forms.RadioButton MED_radNoControlLot;
  private System.Windows.Forms.RadioButton MED_radControlLot;
  private System.Windows.Forms.TextBox MED_tbxDaysLeadTime;
  private System.Windows.Forms.Label label6;
  private System.Windows.Forms.Label label8;
  private System.Windows.Forms.Button MED_btNew;
  /// <summary>
  /// Three ToolTip components are declared (toolTip1, toolTip2, toolTip3). Tooltip text is
  /// registered per control on one particular ToolTip, so text set through one of them is never
  /// shown by another.
  /// </summary>
  private System.Windows.Forms.ToolTip toolTip1;
  private System.Windows.Forms.TabPage tabPageMTM;
  private System.Windows.Forms.TabPage tabPageDMT;

  private System.Windows.Forms.DataGridView MTM_dgvMedTypeList;
  private System.Windows.Forms.TextBox MTM_tbxMedTypeId;
  private System.Windows.Forms.Label label5;
  private System.Windows.Forms.TextBox MTM_tbxMedTypeDesc;
  private System.Windows.Forms.Label label9;
  private System.Windows.Forms.CheckBox MTM_cbxSuppress;
  private System.Windows.Forms.Label label11;
  private System.Windows.Forms.GroupBox MTM_groupBox_Attr;
  private System.Windows.Forms.RadioButton MTM_radAttrLock;
  private System.Windows.Forms.RadioButton MTM_radAttrNormal;
  private System.Windows.Forms.Panel panel1;
  private System.Windows.Forms.Label label10;
  private System.Windows.Forms.ComboBox MED_cboMedType;
  private System.Windows.Forms.Label MED_lbMedType;
  /// <summary>
  /// The DMT page has a source side and a target side. Each side is a combo box, a grid and two
  /// labels sharing a suffix, and the two move buttons are the only controls named for a direction.
  /// </summary>
  private System.Windows.Forms.DataGridView DMT_dgvTargetItem;
  private System.Windows.Forms.ComboBox DMT_cboTargetMedType;
  private System.Windows.Forms.DataGridView DMT_dgvSourceItem;
  private System.Windows.Forms.ComboBox DMT_cboSourceMedType;
  private System.Windows.Forms.Button DMT_btMoveBackward;
  private System.Windows.Forms.Button DMT_btMoveForward;
  private System.Windows.Forms.Label DMT_lbTargetItemList;
  private System.Windows.Forms.Label DMT_lbSourceItemList;
  private System.Windows.Forms.Label DMT_lbTargetItemList2;
  private System.Windows.Forms.Label DMT_lbSourceItemList2;
  private System.Windows.Forms.PictureBox DMT_info1;
  private System.Windows.Forms.PictureBox DMT_info2;
  private System.Windows.Forms.PictureBox MED_picItem;
  /// <summary>
  /// OpenFileDialog.ShowDialog returns DialogResult.OK only when the user confirms a file, so
  /// FileName is meaningful only after that result.
  /// </summary>
  private System.Windows.Forms.OpenFileDialog openFile_Photo;
  private System.Windows.Forms.Panel GEN_panel1;
  private System.Windows.Forms.DataGridView GEN_dgvGenNameList;
  private System.Windows.Forms.Label label21;
  private System.Windows.Forms.RichTextBox GEN_rtxGenExt;
  private System.Windows.Forms.Label label22;
  private System.Windows.Forms.RichTextBox GEN_rtxGenName;
  private System.Windows.Forms.GroupBox GEN_gbxSubAcc;
  private System.Windows.Forms.RadioButton GEN_radE;
  private System.Windows.Forms.RadioButton GEN_radD;
  private System.Windows.Forms.RadioButton GEN_radC;
  private System.Windows.Forms.RadioButton GEN_radB;
  private System.Windows.Forms.RadioButton GEN_radA;
  private System.Windows.Forms.CheckBox GEN_cbxSuppress;
  private System.Windows.Forms.Label label25;
  private System.Windows.Forms.RadioButton GEN_radNoDefine;
  private System.Windows.Forms.TextBox GEN_tbxLastUpdate;
  private System.Windows.Forms.Label label23;
  private System.Windows.Forms.TextBox GEN_tbxCreateDate;
  private System.Windows.Forms.Label label24;
  private System.Windows.Forms.TextBox GEN_tbxCreateBy;
  private System.Windows.Forms.Label label26;
  private System.Windows.Forms.PictureBox pbxTip;
  private System.Windows.Forms.Label label17;
  private System.Windows.Forms.TextBox MED_tbxRegNo;
  /// <summary>
  /// Four lookups come as a TextBox paired with a CTL_MultiColumnsComboBox that share a name part:
  /// RegGroup, GenericName, Location and ManufacImporter. Keep each pair together when renaming or
  /// moving controls.
  /// </summary>
  private System.Windows.Forms.TextBox MED_mccRegGroupNo;
  private System.Windows.Forms.TextBox GEN_tbxSubAccNote;
  private System.Windows.Forms.TextBox MED_mccGenericName;

  private CTL_MultiColumnsComboBox MED_mcc_listRegGroup;
  private CTL_MultiColumnsComboBox MED_mcc_listGenericName;
  private System.Windows.Forms.TextBox MED_tbxTextSearch;
  private System.Windows.Forms.Label label27;
  private System.Windows.Forms.TextBox GEN_tbxSearch;
  private System.Windows.Forms.Label label28;
  private System.Windows.Forms.CheckBox MED_cbxSearchCond;
  private System.Windows.Forms.CheckBox GEN_cbxSearch;
  private System.Windows.Forms.Label UAC_lbUserList;
  private System.Windows.Forms.Panel MED_panel1;

  private System.Windows.Forms.Panel panel3;
  private System.Windows.Forms.Label label29;
  private System.Windows.Forms.Label label30;
  private System.Windows.Forms.GroupBox MED_gbxExpiredAlert;
  private System.Windows.Forms.Label MED_lbExpiredAlertDays2;
  /// <summary>
  /// A NumericUpDown holds a decimal clamped between its Minimum and Maximum. Code reading these
  /// day counts therefore gets a value in that range and must convert it to an integer type itself.
  /// </summary>
  private System.Windows.Forms.NumericUpDown MED_nudExpiredAlertDays2;
  private System.Windows.Forms.RadioButton MED_radExpiredAlert2;
  private System.Windows.Forms.Label MED_lbExpiredAlertDays1;
  private System.Windows.Forms.NumericUpDown MED_nudExpiredAlertDays1;
  private System.Windows.Forms.RadioButton MED_radExpiredAlert1;

  private Label MED_lbItemPatternWarning;
  private PictureBox MED_pbxItemCodeLock;
  private System.Windows.Forms.TabPage tabPageITT;
  private System.Windows.Forms.Label label31;
  private System.Windows.Forms.DataGridView ITT_dgvItemType;
  private System.Windows.Forms.TextBox ITT_tbxItemTypeDesc;
  private System.Windows.Forms.Label label32;
  private System.Windows.Forms.TextBox ITT_tbxItemType;
  private System.Windows.Forms.Label label33;
  private System.Windows.Forms.TextBox ITT_tbxItemPrefix;
  private System.Windows.Forms.Label label34;
  private System.Windows.Forms.Label label35;
  private System.Windows.Forms.Button ITT_btNew;
  private System.Windows.Forms.Button GEN_btNew;
  private System.Windows.Forms.Button MTM_btNew;
  /// <summary>
  /// Unlike the fields around it, dtItemGroupList is a DataTable, not a control, so it is not part
  /// of the form's control tree and is not reached by the base Dispose.
  /// </summary>
  private DataTable dtItemGroupList;
  private ToolTip toolTip2;

  private Label label36;
  private ComboBox MED_cboItemType;
  private PictureBox MED_pbxPointerItemType;
  private PictureBox MED_pbxPointerTradeName;
  private ToolTip toolTip3;
  /// <summary>
  /// The three MED_radSearch buttons (barcode, trade name, item code) exclude one another only if
  /// they share a parent container, because WinForms groups radio buttons by parent.
  /// </summary>
  private RadioButton MED_radSearchBarcode;
  private RadioButton MED_radSearchTradeName;
  private ComboBox MED_cboFilterItemType;
  private Label MED_lbFilterItemType;
  private Panel panel4;
  private RadioButton MED_radSearchItemCode;
  private TextBox MED_tbxItemNote;
  private GroupBox groupBox1;
  private GroupBox groupBox2;
  private GroupBox groupBox3;
  private PictureBox MED_pbxMnu_ItemList;
  /// <summary>
  /// A ContextMenuStrip is a component, not a child control. It is released with the form only
  /// through the components container or through its own Dispose call.
  /// </summary>
  private ContextMenuStrip MED_cmsItemList;
  /// <summary>
  /// The four sort entries form ascending and descending pairs for item and for name.
  /// toolStripMenuItem1 between them is a ToolStripSeparator, despite its name.
  /// </summary>
  private ToolStripMenuItem MED_tsmiSortItemAsc;
  private ToolStripMenuItem MED_tsmiSortItemDesc;
  private ToolStripSeparator toolStripMenuItem1;
  private ToolStripMenuItem MED_tsmiSortNameAsc;
  private ToolStripMenuItem MED_tsmiSortNameDesc;
  private Label label77;
  private Label label13;

  private ComboBox MED_cboFilterMedType;
  private Label MED_lbFilterMedType;
  private CheckBox ITT_cbxIsDrugType;
  private Label label14;
  private GroupBox UNT_gbx2;
  private Label label37;
  private Label MED_lbF5;
  private Button MED_btSetBOM;
  private Button MED_btSetLabel;
  private Button GEN_btSetLabel;
  private Label label4;



  private Label label43;
  private Label label42;
  private TabPage tabPagePBL;
  private Label label69;
  private Button PBL_btNewItemGroup;
  private ComboBox PBL_cboItemGroup;
  private PrintPreviewControl PBL_printPreviewControl;
  /// <summary>
  /// A PrintDocument produces pages only through its PrintPage event. The preview control and the
  /// three print dialogs below each work on whichever PrintDocument is assigned to their Document
  /// property.
  /// </summary>
  private System.Drawing.Printing.PrintDocument PBL_printDocument;
  private DataGridView PBL_dgvItemList;
  private PictureBox PBL_pbxEditItemGroup;
  private PictureBox PBL_pbxRemoveItemGroup;
  private ComboBox PBL_cboProductLabelFormat;
  private Label label88;
  private Label label44;
  private PictureBox PBL_pbxEditProductLableFormat;
  private Button PBL_btPreview;
  private Button PBL_btPrint;
  private PageSetupDialog PBL_pageSetupDialog;
  private PrintPreviewDialog PBL_printPreviewDialog;
  private PrintDialog PBL_printDialog;
  private Label label45;
  private CheckBox MED_cbxVatExcempt;
  private Label label46;
  private Label label47;
  /// <summary>
  /// CTL_ImageButton fields appear on the MED, GEN, ITT, MTM and MAI pages. The DMT and PBL pages
  /// use plain Buttons and PictureBoxes instead.
  /// </summary>
  private CTL_ImageButton MED_imbCreateNewGenericNameId;
  private CheckBox MED_cbxGenericNameTitleCase;
  private Label label3;
  private CTL_ImageButton GEN_imbSave;
  private CTL_ImageButton GEN_imbDelete;
  private CTL_ImageButton ITT_imbSave;
  private CTL_ImageButton ITT_imbDelete;
  private CTL_ImageButton ITT_imbChangeType;
  private Label label15;
  private Label label48;
  private CTL_ImageButton MTM_imbSave;
  private CTL_ImageButton MTM_imbDelete;
  private CTL_ImageButton MTM_imbChangeId;
  private Label label7;
  private CTL_ImageButton MED_imbSave;
  private GroupBox MED_gbxGenNameSubAcc;
  /// <summary>
  /// These six MED sub-account choices (A to E plus NoDefine) mirror the six GEN_rad fields on the
  /// GEN page one for one.
  /// </summary>
  private RadioButton MED_radSubAccE;
  private RadioButton MED_radSubAccD;
  private RadioButton MED_radSubAccC;
  private RadioButton MED_radSubAccB;
  private RadioButton MED_radSubAccA;
  private RadioButton MED_radSubAccNoDefine;
  private CheckBox GEN_cbxUseTitleCase;

  private Label MED_lbUnitCount;
  private Label label2;
  private CTL_ImageButton MED_imbLoadPicItem;
  private CTL_ImageButton MED_imbRemovePicItem;
  private PictureBox MED_pbxILinkSyncItem;
  private Label label38;

  private TextBox MED_mccLocation;
  private CTL_MultiColumnsComboBox MED_mcc_listLocation;
  private Label label49;
  private Label label50;
  private Cmd_OpenPageProductLabelFormatSettingHandler openPageProductLabelFormatSettingHandler;
  private CTL_ImageButton MED_imbGotoGenericName;
  private CTL_ImageButton MED_imbReload;
  private CTL_ImageButton GEN_imbReload;
  private CTL_ImageButton ITT_imbReload;
  private CTL_ImageButton MTM_imbReload;
  private Label label52;
  private TextBox PBL_tbxTotal;
  private TextBox PBL_tbxRowCount;
  private Label label54;
  private Label label53;
  private CheckBox MED_cbxDrug_in_KY13;
  private CheckBox MED_cbxDrug_in_KY11;
  private TextBox MED_tbxPackaging;
  private Label MED_lbPackaging;
  private Label MED_lbManufacImporter;
  private Label MED_lbIsManufacImporter;
  private Panel MED_panelManufacImporter;
  private RadioButton MED_radIsImporter;
  private RadioButton MED_radIsManufac;
  private CTL_ImageButton MED_imbGotoManufacImporter;
  private CheckBox MED_cbxManufacImporterTitleCase;
  private IM_PriceChangedHandler priceChangedHandler;
  /// <summary>
  /// Font implements IDisposable. A Font assigned to grid cell styles must stay alive as long as
  /// any style still refers to it.
  /// </summary>
  private Font defaultGridCellFont;
  private CTL_ImageButton MED_imbCreateNewManufacImporter;
  private TextBox MED_mccManufacImporter;
  private CTL_MultiColumnsComboBox MED_mcc_listManufacImporter;
  private Panel MED_panelShowCreatedInfo;
  private Label label12;
  private TextBox MED_tbxCreateDate;
  private TextBox MED_tbxCreateBy;
  private TextBox MED_tbxLastUpdate;
  private Label label18;
  private Label label19;
  private Label label16;
  private PictureBox MED_pbxShowCreatedInfo;
  private TabPage tabPageMAI;
  private Panel MAI_panelSearch;
  private Label label57;
  private CheckBox MAI_cbxSearch;
  private TextBox MAI_tbxSearch;
  private Label label58;
  private RadioButton MAI_radImporter;
  private RadioButton MAI_radManufac;
  private Label label83;
  private CheckBox MAI_cbxUseTitleCase;
  private Label label84;
  private CTL_ImageButton MAI_imbDelete;
  private CTL_ImageButton MAI_imbSave;
  private Label MAI_lbForm;
  private Button MAI_btNew;
  private TextBox MAI_tbxLastUpdate;
  private Label label86;
  private TextBox MAI_tbxCreateDate;
  private Label label87;
  private TextBox MAI_tbxCreateBy;
  private Label label89;
  private CheckBox MAI_cbxSuppress;
  private Label label90;
  private RichTextBox MAI_rtxNote;
  private Label label91;
  private RichTextBox MAI_rtxManufacImporterName;
  private Label MAI_lbManufacImporterName;
  private CTL_ImageButton MAI_imbReload;
  private Label label51;
  private DataGridView MAI_dgvManufacImporterList;
  private CTL_ImageButton MED_imbClearTextSearch;
  private CTL_ImageButton MED_imbChangeId;
  private CheckBox MED_cbxHideSuppressItem;
  private Button PBL_btRename;
  private Panel panel2;
  private CTL_ImageButton MED_imbDeleteItems;
  private Panel MED_panelItemsDelete;
  private Label MED_lbItemsDelete3;
  private Label MED_lbItemsDelete2;
  private Label MED_lbItemsDelete1;
  /// <summary>
  /// These handler references are held as fields, so they stay reachable for as long as the form
  /// itself is.
  /// </summary>
  private IM_ReloadItemListHandler reloadItemListHandler;
  private ItemUnitsChangedHandler itemUnitsChangedHandler;
  private BarcodeOfItemMayChangedHandler barcodeOfItemMayChangedHandler;

  /// <summary>
  /// Holds the components added to it; disposing the container disposes each of those components.
  /// It may be null, which Dispose checks for.
  /// </summary>
  private System.ComponentModel.IContainer components;

  /// <summary>
  /// Follows the standard dispose pattern. disposing is true for an explicit Dispose call and false
  /// during finalization, when other managed objects may already be finalized and must not be
  /// touched.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
   // Both conditions are needed: the container is skipped on the finalizer path, and the null
   // check keeps a form with no container from throwing NullReferenceException.
   if (disposing && (components != null))
   {
    components.Dispose();
   }
   // The base call runs for both values of disposing. When disposing is true, Control.Dispose also
   // disposes the child controls, so it must not be skipped.
   base.Dispose(disposing);
  }
 }
}
