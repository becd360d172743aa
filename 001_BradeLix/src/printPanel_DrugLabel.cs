/*
 * Provides a dialog for editing, saving, previewing and printing the drug label text of one sold
 * invoice row, or of one child item inside a product-set row. On load it reads the invoice number,
 * item and generic name, fills the five text boxes from a saved invoice label or from an item
 * label template, and sets up paper size, margins and printer from stored settings. The original*
 * fields hold the last saved text; TestButton compares the boxes to them to turn saving on and
 * relabel the buttons. Save, preview and print all go through SaveAllInfo first, because the page
 * handler reads the label text back from the database, not from the text boxes. Listeners are told
 * through InvoiceRowDrugLabelStatusChanged when a label row is created or deleted.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using BradeLix.Properties;

namespace BradeLix
{
    /// <summary>
    /// The form works in one of two modes picked by the constructor: a plain invoice row keyed by
    /// invoiceDetailId, or a product-set child keyed by parent invoice detail id, item code and
    /// unit id. Each branch of loading, saving and printing checks isProductSetChild to pick the
    /// matching data object and key.
    /// </summary>
    public class printPanel_DrugLabel : BradeLix.UI_FORM_BASE_DB
    {
        /// <summary>
        /// Backing delegate for InvoiceRowDrugLabelStatusChanged; SaveAllInfo invokes it directly
        /// after a label row is inserted or deleted, and does nothing when no handler is attached.
        /// </summary>
        private BradeLix.InvoiceRowDrugLabelStatusChangedHandler ci;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbTradeName;
        private System.Windows.Forms.Label lbGenName;
        private System.Windows.Forms.TextBox tbxWarning;
        private System.Windows.Forms.TextBox tbxUseFor;
        private System.Windows.Forms.TextBox tbxWhenToUse;
        private System.Windows.Forms.TextBox tbxInstruction;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbInvoiceNo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btPreview;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.TextBox tbxAddText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btSave;
        private BradeLix.CTL_ImageButton imbCopyItemThai;
        private BradeLix.CTL_ImageButton imbCopyItemEng;
        private System.Windows.Forms.Label lbCopyFromItem;
        private System.Windows.Forms.Label lbCopyFromGenName;
        private BradeLix.CTL_ImageButton imbCopyGenNameEng;
        private BradeLix.CTL_ImageButton imbCopyGenNameThai;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.GroupBox gbxShowLang;
        private System.Windows.Forms.RadioButton radThai;
        private System.Windows.Forms.RadioButton radEng;

        /// <summary>
        /// Raised with true when a label row is first inserted and with false when a row whose
        /// fields are all empty is deleted, carrying the row index so the caller can update that
        /// row's label status.
        /// </summary>
        public event BradeLix.InvoiceRowDrugLabelStatusChangedHandler InvoiceRowDrugLabelStatusChanged
        {
            // Synchronized makes add and remove lock on the form instance, so concurrent
            // subscriptions cannot lose a handler from the combined delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ci += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ci -= value;
            }
        }

        #region [Define structure]

        /// <summary>
        /// Language used for the label header (shop name, address, phone prefix, date culture,
        /// expiry keyword) and for which template language is loaded.
        /// </summary>
        public Language InputLanguage
        {
            get
            {
                return _inputLanguage;
            }
            // Every assignment through the property is also written to the client's settings as
            // "Th" or "En", so it becomes the default the next time the form loads; Load sets the
            // backing field directly to read the setting without writing it back.
            set
            {
                _inputLanguage = value;
                DTO_Sys_ComSetting dao = new DTO_Sys_ComSetting();
                dao.Connection = NewDbConnection();
                dao.dbOpen();
                dao.SetComSetting(APP_Config.ClientId, ComSetting.DrugLabelDefaultLanguage, (value) == Language.Thai ? "Th" : "En");
                dao.dbClose();
            }
        }

        #endregion

        #region [Global variables]
        /// <summary>
        /// While false, the matching radio handler ignores CheckedChanged; Load clears both flags
        /// while it sets the radio from the stored default, so that setting the radio does not
        /// write the same value back to the settings.
        /// </summary>
        private bool SwitchOn_radThai_CheckedChanged = false;
        private bool SwitchOn_radEng_CheckedChanged = false;
        /// <summary>
        /// True only when built with the product-set constructor; it switches every lookup and save
        /// to the child-label table keyed by parent detail id, item code and unit id.
        /// </summary>
        private bool isProductSetChild = false;
        private int invoiceDetailId = 0;
        private int rowIndex = 0;
        private string invoiceNo = string.Empty;
        private string itemCode = string.Empty;
        private int genNameId = 0;
        private string unitId = string.Empty;
        /// <summary>
        /// Label size and margins in the units PaperSize and Margins take, filled by page_setting
        /// and used by the page handler to lay out rows and right-align text.
        /// </summary>
        private int labelWidth = 0;
        private int labelHeight = 0;
        private int marginLeft = 0;
        private int marginRight = 0;
        private int marginTop = 0;
        private int marginBottom = 0;
        /// <summary>
        /// Snapshot of the text-box contents as last loaded from or saved to the invoice label;
        /// TestButton treats any difference as unsaved changes.
        /// </summary>
        private string orgInstruction = string.Empty;
        private string orgWhenToUse = string.Empty;
        private string orgUseFor = string.Empty;
        private string orgWarning = string.Empty;
        private string orgAddText = string.Empty;
        /// <summary>
        /// Defaults to Thai; Load replaces it with the stored setting before any label text is
        /// loaded.
        /// </summary>
        private Language _inputLanguage = Language.Thai;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region [Constructor, Dispose]

        /// <summary>
        /// Plain invoice-row mode; item code, unit id and generic name id are looked up from the
        /// invoice detail during Load.
        /// </summary>
        public printPanel_DrugLabel(int invoiceDetailId, int rowIndex)
        {
            InitializeComponent();
            this.invoiceDetailId = invoiceDetailId;
            this.rowIndex = rowIndex;
        }

        /// <summary>
        /// Product-set child mode; the caller supplies the child item and unit because the parent
        /// detail id alone does not identify the child.
        /// </summary>
        public printPanel_DrugLabel(int parentInvoiceDetailId, string itemCode, string unitId, int rowIndex)
        {
            InitializeComponent();
            isProductSetChild = true;
            invoiceDetailId = parentInvoiceDetailId;
            this.itemCode = itemCode;
            this.unitId = unitId;
            this.rowIndex = rowIndex;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer container; the base class then releases
            // its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region [Method/Function : Other zones]

        /// <summary>
        /// Keyboard shortcuts for the dialog; the base implementation is still called afterwards
        /// for every key, including the handled ones.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    Close();
                    break;
                // Saves first so the preview, which reads the label text from the database, shows
                // what is in the boxes; nothing is previewed if saving fails.
                case Keys.F3: // Save / Preview
                    if (SaveAllInfo())
                    {
                        printPreviewDialog1.ShowDialog();
                        TestButton();
                    }
                    break;
                // Same save-first rule as F3; Print sends the page straight to the printer named
                // by printer_setting without showing a dialog.
                case Keys.F4: // Save / Print
                    if (SaveAllInfo())
                    {
                        printDocument1.Print();
                        TestButton();
                    }
                    break;
                case Keys.F9: // Save
                    // F9 only acts while the Save button is enabled, that is while TestButton has
                    // found unsaved changes.
                    if (btSave.Enabled)
                    {
                        if (SaveAllInfo())
                        {
                            TestButton();
                            MessageBox.Show("บันทึกข้อมูลฉลากยาเสร็จสมบูรณ์ !", APP_Config.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// Loads header data, picks the input language, fills the label text, sets the copy
        /// buttons, then checks page and printer settings; the order matters because loadLabelInfo
        /// and resetCopyButton need itemCode and genNameId set here.
        /// </summary>
        private void printPanel_DrugLabel_Load(object sender, System.EventArgs e)
        {
            DTO_Sys_ComSetting dtoSys = new DTO_Sys_ComSetting();
            dtoSys.Connection = NewDbConnection();
            dtoSys.dbOpen();

            DTO_Sal_InvoiceDetail dtoInvDetail = new DTO_Sal_InvoiceDetail();
            dtoInvDetail.Connection = NewDbConnection();
            dtoInvDetail.dbOpen();

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();

            // A product-set child already has itemCode and unitId from its constructor, so only
            // the invoice number and generic name id are looked up; a plain row reads item and
            // unit from its invoice detail.
            if (isProductSetChild)
            {
                invoiceNo = dtoInvDetail.GetInvoiceNo(invoiceDetailId);
                genNameId = dtoItem.GetGenericNameId(itemCode);
            }
            else
            {
                invoiceNo = dtoInvDetail.GetInvoiceNo(invoiceDetailId);
                itemCode = dtoInvDetail.GetItemCode(invoiceDetailId);
                genNameId = dtoItem.GetGenericNameId(itemCode);
                unitId = dtoInvDetail.GetUnitId(invoiceDetailId);
            }

            lbInvoiceNo.Text = invoiceNo;
            lbGenName.Text = dtoItem.GetGenericName(itemCode);
            lbTradeName.Text = dtoItem.GetTradeName(itemCode);

            dtoSys.dbClose();
            dtoItem.dbClose();
            dtoInvDetail.dbClose();

            // 1. Select default text box language.
            _inputLanguage = (dtoSys.GetComSettingString(APP_Config.ClientId, ComSetting.DrugLabelDefaultLanguage).ToLower() == "th") ? Language.Thai : Language.English;

            // The radio handlers are muted while the stored default is applied, then unmuted so
            // that later clicks by the user persist the new language.
            this.SwitchOn_radThai_CheckedChanged = false;
            this.SwitchOn_radEng_CheckedChanged = false;

            // radThai starts checked from the designer, so checking it again raises no event;
            // checking radEng unchecks radThai and raises both handlers, which the muted flags
            // then ignore.
            if (this.InputLanguage == Language.Thai)
            {
                radThai.Checked = true; // Check default
            }
            else // English language
            {
                radEng.Checked = true; // Click on radio
            }
            this.SwitchOn_radThai_CheckedChanged = true;
            this.SwitchOn_radEng_CheckedChanged = true;

            // Label text is loaded after the language is known, because without a saved invoice
            // label the item template is read in that language.
            this.loadLabelInfo(this.InputLanguage);
            this.resetCopyButton();

            // If paper size or margins cannot be applied, preview and print are disabled, but the
            // text can still be edited and saved.
            if (!this.page_setting())
            {
                MessageBox.Show("กรุณาตรวจสอบการกำหนดขนาดกระดาษ(สติกเกอร์)ที่ใช้พิมพ์ฉลาก และ/หรือ" + System.Environment.NewLine + "การตั้งกั้นหน้า(Page margin) ในหน้าจอ 'ตั้งค่าการพิมพ์ฉลากยา' ว่าถูกต้องหรือไม่.",
                                "Page setting", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btPreview.Enabled = false;
                btPrint.Enabled = false;
            }

            // A missing or rejected printer name also disables preview and print.
            if (!this.printer_setting())
            {
                MessageBox.Show("กรุณาตรวจสอบการกำหนดเครื่องพิมพ์ในหน้าจอ 'การเชื่อมต่ออุปกรณ์' ว่าถูกต้องหรือไม่.",
                                "Printer setting", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btPreview.Enabled = false;
                btPrint.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the Save button and the captions of Preview and Print from whether any box differs
        /// from its saved snapshot.
        /// </summary>
        private void TestButton()
        {
            bool changeValue = false;

            if (tbxInstruction.Text != orgInstruction) changeValue = true;
            if (tbxWhenToUse.Text != orgWhenToUse) changeValue = true;
            if (tbxUseFor.Text != orgUseFor) changeValue = true;
            if (tbxWarning.Text != orgWarning) changeValue = true;
            if (tbxAddText.Text != orgAddText) changeValue = true;

            // With changes, the buttons say they will save first and are widened: Preview is 173
            // wide at x=33, so Print moves to 33+173+6=212; without changes both are 138 wide and
            // Print sits at 33+138+6=177.
            btSave.Enabled = changeValue;

            btPreview.Text = changeValue ? "[F3] Save / Pre&view" : "[F3] Pre&view";
            btPrint.Text = changeValue ? "[F4] Save / &Print" : "[F4] &Print";
            btPreview.Width = changeValue ? 173 : 138;
            btPrint.Width = changeValue ? 173 : 138;
            btPrint.Left = changeValue ? 212 : 177;
        }

        /// <summary>
        /// Fills the five boxes with the first source found: the label saved for this invoice row
        /// or child, else the item template in defaultLanguage, else the item template in the other
        /// language, else empty text. It ends with TestButton to refresh the button state.
        /// </summary>
        private void loadLabelInfo(Language defaultLanguage)
        {
            DTO_InvoiceLabel dtoInvoiceLabel = new DTO_InvoiceLabel();
            dtoInvoiceLabel.Connection = NewDbConnection();
            dtoInvoiceLabel.dbOpen();

            DTO_Sal_ProductSetChildLabel dtoIPSL = new DTO_Sal_ProductSetChildLabel();
            dtoIPSL.Connection = NewDbConnection();
            dtoIPSL.dbOpen();

            bool haveInvoiceLabel = false;
            if (isProductSetChild)
                haveInvoiceLabel = dtoIPSL.IsInvoiceLabelExists(invoiceDetailId, itemCode, unitId);
            else
                haveInvoiceLabel = dtoInvoiceLabel.IsInvoiceLabelExists(invoiceDetailId);

            // Only text loaded from a saved invoice label becomes the saved snapshot; text taken
            // from an item template leaves the snapshot empty, so it counts as unsaved and the
            // user is offered Save.
            if (haveInvoiceLabel)
            {
                if (isProductSetChild)
                {
                    tbxInstruction.Text = dtoIPSL.GetInstruction(invoiceDetailId, itemCode, unitId);
                    tbxWhenToUse.Text = dtoIPSL.GetWhenToUse(invoiceDetailId, itemCode, unitId);
                    tbxUseFor.Text = dtoIPSL.GetUseFor(invoiceDetailId, itemCode, unitId);
                    tbxWarning.Text = dtoIPSL.GetWarning(invoiceDetailId, itemCode, unitId);
                    tbxAddText.Text = dtoIPSL.GetAddText(invoiceDetailId, itemCode, unitId);
                }
                else
                {
                    tbxInstruction.Text = dtoInvoiceLabel.GetInstruction(invoiceDetailId);
                    tbxWhenToUse.Text = dtoInvoiceLabel.GetWhenToUse(invoiceDetailId);
                    tbxUseFor.Text = dtoInvoiceLabel.GetUseFor(invoiceDetailId);
                    tbxWarning.Text = dtoInvoiceLabel.GetWarning(invoiceDetailId);
                    tbxAddText.Text = dtoInvoiceLabel.GetAddText(invoiceDetailId);
                }

                orgInstruction = tbxInstruction.Text;
                orgWhenToUse = tbxWhenToUse.Text;
                orgUseFor = tbxUseFor.Text;
                orgWarning = tbxWarning.Text;
                orgAddText = tbxAddText.Text;
            }
            else
            {
                DTO_ItemLabel dtoItemLabel = new DTO_ItemLabel();
                dtoItemLabel.Connection = NewDbConnection();
                dtoItemLabel.dbOpen();

                // An item template has no additional-text value, so that box is always cleared on
                // this path.
                DrugLabelInfo drugLabelInfo = dtoItemLabel.GetDrugLabelInfo(itemCode, defaultLanguage);
                if (drugLabelInfo.IsAvailable)
                {
                    tbxInstruction.Text = drugLabelInfo.Instruction;
                    tbxWhenToUse.Text = drugLabelInfo.WhenToUse;
                    tbxUseFor.Text = drugLabelInfo.UseFor;
                    tbxWarning.Text = drugLabelInfo.Warning;
                    tbxAddText.Text = string.Empty;
                }
                else
                {
                    // When the template is missing in the requested language, the other language
                    // is tried and, if found, becomes the form language and is written to the
                    // settings through the property setter.
                    Language anotherLanguage = (defaultLanguage == Language.Thai) ? Language.English : Language.Thai;
                    DrugLabelInfo anotherLabelInfo = dtoItemLabel.GetDrugLabelInfo(itemCode, anotherLanguage);

                    if (anotherLabelInfo.IsAvailable)
                    {
                        this.InputLanguage = anotherLanguage;
                        // The radio handlers are live at this point, so changing the radio also
                        // triggers the matching handler, which assigns the same language again.
                        if (anotherLanguage == Language.Thai) radThai.Checked = true; else radEng.Checked = true;

                        tbxInstruction.Text = anotherLabelInfo.Instruction;
                        tbxWhenToUse.Text = anotherLabelInfo.WhenToUse;
                        tbxUseFor.Text = anotherLabelInfo.UseFor;
                        tbxWarning.Text = anotherLabelInfo.Warning;
                        tbxAddText.Text = string.Empty;
                    }
                    else
                    {
                        tbxInstruction.Text = string.Empty;
                        tbxWhenToUse.Text = string.Empty;
                        tbxUseFor.Text = string.Empty;
                        tbxWarning.Text = string.Empty;
                        tbxAddText.Text = string.Empty;
                    }
                }
                dtoItemLabel.dbClose();
            }

            dtoInvoiceLabel.dbClose();
            dtoIPSL.dbClose();
            // Called after every load path so the Save button and button captions match what was
            // just loaded.
            TestButton();
        }

        /// <summary>
        /// Overwrites instruction, when-to-use, use-for and warning with the chosen template in the
        /// chosen language; the additional text is kept. If no template exists for the item or
        /// generic name, the boxes are left as they are.
        /// </summary>
        private void copy_info(DrugLabelSource drugLabelSource, Language inputLanguage)
        {
            // The two checks are independent ifs; only one matches for a given source value.
            if (drugLabelSource == DrugLabelSource.Item)
            {
                DTO_ItemLabel dtoItemLabel = new DTO_ItemLabel();
                dtoItemLabel.Connection = NewDbConnection();
                dtoItemLabel.dbOpen();

                if (dtoItemLabel.IsItemLabelExists(itemCode))
                {
                    // Setting Text raises each box's TextChanged, so TestButton runs and Save
                    // turns on when the copied text differs from the snapshot.
                    tbxInstruction.Text = dtoItemLabel.GetInstruction(itemCode, inputLanguage);
                    tbxWhenToUse.Text = dtoItemLabel.GetWhenToUse(itemCode, inputLanguage);
                    tbxUseFor.Text = dtoItemLabel.GetUseFor(itemCode, inputLanguage);
                    tbxWarning.Text = dtoItemLabel.GetWarning(itemCode, inputLanguage);
                }
                dtoItemLabel.dbClose();
            }

            if (drugLabelSource == DrugLabelSource.GenericName)
            {
                DTO_GenNameLabel dtoGenNameLabel = new DTO_GenNameLabel();
                dtoGenNameLabel.Connection = NewDbConnection();
                dtoGenNameLabel.dbOpen();

                if (dtoGenNameLabel.IsGenNameLabelExists(genNameId))
                {
                    tbxInstruction.Text = dtoGenNameLabel.GetInstruction(genNameId, inputLanguage);
                    tbxWhenToUse.Text = dtoGenNameLabel.GetWhenToUse(genNameId, inputLanguage);
                    tbxUseFor.Text = dtoGenNameLabel.GetUseFor(genNameId, inputLanguage);
                    tbxWarning.Text = dtoGenNameLabel.GetWarning(genNameId, inputLanguage);
                }
                dtoGenNameLabel.dbClose();
            }
        }

        /// <summary>
        /// Turns each of the four copy buttons on only when a template exists for that source and
        /// language, showing the normal icon when on and the crossed-out variant when off, and sets
        /// each caption label's text and colour.
        /// </summary>
        private void resetCopyButton()
        {
            // All four buttons start disabled so that any path below only has to turn on the ones
            // that qualify.
            this.imbCopyItemThai.Enabled = false;
            this.imbCopyItemThai.ImageButtonNormal = BradeLix.Properties.Resources.ico_copy_thai02_x;
            this.imbCopyGenNameThai.Enabled = false;
            this.imbCopyGenNameThai.ImageButtonNormal = BradeLix.Properties.Resources.ico_copy_thai02_x;
            this.imbCopyItemEng.Enabled = false;
            this.imbCopyItemEng.ImageButtonNormal = BradeLix.Properties.Resources.ico_copy_eng02_x;
            this.imbCopyGenNameEng.Enabled = false;
            this.imbCopyGenNameEng.ImageButtonNormal = BradeLix.Properties.Resources.ico_copy_eng02_x;

            DTO_ItemLabel dtoItemLabel = new DTO_ItemLabel();
            dtoItemLabel.Connection = NewDbConnection();
            dtoItemLabel.dbOpen();

            DTO_GenNameLabel dtoGenNameLabel = new DTO_GenNameLabel();
            dtoGenNameLabel.Connection = NewDbConnection();
            dtoGenNameLabel.dbOpen();

            bool isEnabled;

            // The one-argument check tells whether any item template exists; the per-language
            // checks then decide each button separately, so an item with only an English template
            // enables only the English button.
            if (dtoItemLabel.IsItemLabelExists(itemCode))
            {
                isEnabled = dtoItemLabel.IsItemLabelExists(itemCode, Language.Thai);
                this.imbCopyItemThai.Enabled = isEnabled;
                this.imbCopyItemThai.ImageButtonNormal = isEnabled ? BradeLix.Properties.Resources.ico_copy_thai02 : BradeLix.Properties.Resources.ico_copy_thai02_x;

                isEnabled = dtoItemLabel.IsItemLabelExists(itemCode, Language.English);
                this.imbCopyItemEng.Enabled = isEnabled;
                this.imbCopyItemEng.ImageButtonNormal = isEnabled ? BradeLix.Properties.Resources.ico_copy_eng02 : BradeLix.Properties.Resources.ico_copy_eng02_x;

                this.lbCopyFromItem.Text = "คัดลอกจากฉลากสำหรับสินค้า";
                this.lbCopyFromItem.ForeColor = Color.Navy;
            }
            else
            {
                this.imbCopyItemThai.Enabled = false;
                this.imbCopyItemThai.ImageButtonNormal = BradeLix.Properties.Resources.ico_copy_thai02_x;

                this.imbCopyItemEng.Enabled = false;
                this.imbCopyItemEng.ImageButtonNormal = BradeLix.Properties.Resources.ico_copy_eng02_x;

                this.lbCopyFromItem.Text = "ไม่มีข้อมูลฉลากสำหรับสินค้า";
                this.lbCopyFromItem.ForeColor = Color.DarkGray;
            }

            // Same two-step check for the generic-name template, keyed by the genNameId found
            // during Load.
            if (dtoGenNameLabel.IsGenNameLabelExists(genNameId))
            {
                isEnabled = dtoGenNameLabel.IsGenNameLabelExists(genNameId, Language.Thai);
                this.imbCopyGenNameThai.Enabled = isEnabled;
                this.imbCopyGenNameThai.ImageButtonNormal = isEnabled ? BradeLix.Properties.Resources.ico_copy_thai02 : BradeLix.Properties.Resources.ico_copy_thai02_x;

                isEnabled = dtoGenNameLabel.IsGenNameLabelExists(genNameId, Language.English);
                this.imbCopyGenNameEng.Enabled = isEnabled;
                this.imbCopyGenNameEng.ImageButtonNormal = isEnabled ? BradeLix.Properties.Resources.ico_copy_eng02 : BradeLix.Properties.Resources.ico_copy_eng02_x;

                this.lbCopyFromGenName.Text = "คัดลอกจากฉลากสำหรับชื่อสามัญฯ";
                this.lbCopyFromGenName.ForeColor = Color.Navy;
            }
            else
            {
                this.imbCopyGenNameThai.Enabled = false;
                this.imbCopyGenNameThai.ImageButtonNormal = BradeLix.Properties.Resources.ico_copy_thai02_x;

                this.imbCopyGenNameEng.Enabled = false;
                this.imbCopyGenNameEng.ImageButtonNormal = BradeLix.Properties.Resources.ico_copy_eng02_x;

                this.lbCopyFromGenName.Text = "ไม่มีข้อมูลฉลากสำหรับชื่อสามัญฯ";
                this.lbCopyFromGenName.ForeColor = Color.DarkGray;
            }

            dtoItemLabel.dbClose();
            dtoGenNameLabel.dbClose();
        }

        /// <summary>
        /// Doubles every single quote so a value can be placed inside a quoted SQL literal; for
        /// example an item code of AB'C becomes AB''C. A null value stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes the five boxes to the invoice label or child label row, inserting it if absent,
        /// then deletes the row again when all fields are empty; returns false and shows the error
        /// message if anything throws.
        /// </summary>
        private bool SaveAllInfo()
        {
            bool success = true;

            try
            {
                // isEmpty is true only when every box is blank after trimming; it decides whether
                // the row is checked for deletion below.
                bool isEmpty = true;
                if (tbxInstruction.Text.Trim() != string.Empty) isEmpty = false;
                if (tbxWhenToUse.Text.Trim() != string.Empty) isEmpty = false;
                if (tbxUseFor.Text.Trim() != string.Empty) isEmpty = false;
                if (tbxWarning.Text.Trim() != string.Empty) isEmpty = false;
                if (tbxAddText.Text.Trim() != string.Empty) isEmpty = false;

                if (isProductSetChild)
                {
                    DTO_Sal_ProductSetChildLabel dtoIPSL = new DTO_Sal_ProductSetChildLabel();
                    dtoIPSL.Connection = NewDbConnection();
                    dtoIPSL.dbOpen();

                    // Field values are staged before the existence check, so the same values feed
                    // either the update or the insert; the insert additionally stages the key
                    // columns.
                    dtoIPSL.SetValue("instruction", tbxInstruction.Text.Trim());
                    dtoIPSL.SetValue("when_to_use", tbxWhenToUse.Text.Trim());
                    dtoIPSL.SetValue("use_for", tbxUseFor.Text.Trim());
                    dtoIPSL.SetValue("warning", tbxWarning.Text.Trim());
                    dtoIPSL.SetValue("add_text", tbxAddText.Text.Trim());

                    if (dtoIPSL.IsInvoiceLabelExists(invoiceDetailId, itemCode, unitId))
                    {
                        // The child row is identified by three columns; the text keys are
                        // quote-escaped before being placed in the condition.
                        dtoIPSL.Update("parent_invoice_detail_id=" + invoiceDetailId.ToString() + " AND child_code='" + EscapeSql(itemCode) + "' AND child_unit_id='" + EscapeSql(unitId) + "'");
                    }
                    else
                    {
                        dtoIPSL.SetValue("parent_invoice_detail_id", invoiceDetailId);
                        dtoIPSL.SetValue("child_code", itemCode);
                        dtoIPSL.SetValue("child_unit_id", unitId);
                        dtoIPSL.Insert();

                        // Listeners are told about a new label only on insert, not on update,
                        // since an update does not change whether the row has a label.
                        InvoiceRowDrugLabelStatusChangedArgs e = new InvoiceRowDrugLabelStatusChangedArgs(invoiceDetailId, itemCode, unitId, rowIndex, true);
                        if (ci != null)
                        {
                            ci(e);
                        }
                    }

                    // Delete the label row if all fields are empty
                    if (isEmpty)
                    {
                        // The stored row is read back and each column compared with the empty
                        // string; a database null also reads as empty through ToString. Only then
                        // is the row removed.
                        bool allFieldIsEmpty = false;
                        string[] fields = { "instruction", "when_to_use", "use_for", "warning", "add_text" };
                        DataTable dtInvoiceLabel = dtoIPSL.GetDataTable(fields, "parent_invoice_detail_id=" + invoiceDetailId.ToString() + " AND child_code='" + EscapeSql(itemCode) + "' AND child_unit_id='" + EscapeSql(unitId) + "'");
                        if (dtInvoiceLabel.Rows.Count > 0)
                        {
                            // Nested ifs act as one AND: allFieldIsEmpty becomes true only if all
                            // five columns are empty.
                            if (dtInvoiceLabel.Rows[0]["instruction"].ToString() == string.Empty) if (dtInvoiceLabel.Rows[0]["when_to_use"].ToString() == string.Empty)
                                    if (dtInvoiceLabel.Rows[0]["use_for"].ToString() == string.Empty) if (dtInvoiceLabel.Rows[0]["warning"].ToString() == string.Empty)
                                            if (dtInvoiceLabel.Rows[0]["add_text"].ToString() == string.Empty) allFieldIsEmpty = true;
                        }

                        if (allFieldIsEmpty)
                        {
                            // After deletion listeners get false; if the row was just inserted
                            // empty, they receive true and then false in the same save.
                            dtoIPSL.Delete("parent_invoice_detail_id=" + invoiceDetailId.ToString() + " AND child_code='" + EscapeSql(itemCode) + "' AND child_unit_id='" + EscapeSql(unitId) + "'");

                            InvoiceRowDrugLabelStatusChangedArgs e = new InvoiceRowDrugLabelStatusChangedArgs(invoiceDetailId, itemCode, unitId, rowIndex, false);
                            if (ci != null)
                            {
                                ci(e);
                            }
                        }
                    }
                    dtoIPSL.dbClose();
                }
                else
                {
                    DTO_InvoiceLabel dtoInvoiceLabel = new DTO_InvoiceLabel();
                    dtoInvoiceLabel.Connection = NewDbConnection();
                    dtoInvoiceLabel.dbOpen();

                    dtoInvoiceLabel.SetValue("instruction", tbxInstruction.Text.Trim());
                    dtoInvoiceLabel.SetValue("when_to_use", tbxWhenToUse.Text.Trim());
                    dtoInvoiceLabel.SetValue("use_for", tbxUseFor.Text.Trim());
                    dtoInvoiceLabel.SetValue("warning", tbxWarning.Text.Trim());
                    dtoInvoiceLabel.SetValue("add_text", tbxAddText.Text.Trim());

                    if (dtoInvoiceLabel.IsInvoiceLabelExists(invoiceDetailId))
                    {
                        // A plain invoice row is keyed by invoice_detail_id alone.
                        dtoInvoiceLabel.Update("invoice_detail_id=" + invoiceDetailId.ToString());
                    }
                    else
                    {
                        dtoInvoiceLabel.SetValue("invoice_detail_id", invoiceDetailId);
                        dtoInvoiceLabel.Insert();

                        InvoiceRowDrugLabelStatusChangedArgs e = new InvoiceRowDrugLabelStatusChangedArgs(invoiceDetailId, rowIndex, true);
                        if (ci != null)
                        {
                            ci(e);
                        }
                    }

                    // Delete data from the invoice_label table if all fields are empty
                    if (isEmpty)
                    {
                        bool isAllEmpty = false;
                        string[] fields = { "instruction", "when_to_use", "use_for", "warning", "add_text" };
                        // Same read-back check as in the child branch, keyed by invoice_detail_id.
                        DataTable dtInvoiceLabel = dtoInvoiceLabel.GetDataTable(fields, "invoice_detail_id=" + invoiceDetailId);
                        if (dtInvoiceLabel.Rows.Count > 0)
                        {
                            if (dtInvoiceLabel.Rows[0]["instruction"].ToString() == string.Empty) if (dtInvoiceLabel.Rows[0]["when_to_use"].ToString() == string.Empty)
                                    if (dtInvoiceLabel.Rows[0]["use_for"].ToString() == string.Empty) if (dtInvoiceLabel.Rows[0]["warning"].ToString() == string.Empty)
                                            if (dtInvoiceLabel.Rows[0]["add_text"].ToString() == string.Empty) isAllEmpty = true;
                        }

                        if (isAllEmpty)
                        {
                            dtoInvoiceLabel.Delete("invoice_detail_id=" + invoiceDetailId.ToString());

                            InvoiceRowDrugLabelStatusChangedArgs e = new InvoiceRowDrugLabelStatusChangedArgs(invoiceDetailId, rowIndex, false);
                            if (ci != null)
                            {
                                ci(e);
                            }
                        }
                    }
                    dtoInvoiceLabel.dbClose();
                }

                // The snapshot is taken only after a successful write, so TestButton then finds no
                // changes and turns Save off.
                this.orgInstruction = tbxInstruction.Text;
                this.orgWhenToUse = tbxWhenToUse.Text;
                this.orgUseFor = tbxUseFor.Text;
                this.orgWarning = tbxWarning.Text;
                this.orgAddText = tbxAddText.Text;
            }
            catch (Exception ex)
            {
                success = false;
                MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return success;
        }

        /// <summary>
        /// Reads the selected label size and the four margins from settings, converts them, and
        /// applies them to the page settings; returns false only if applying them throws.
        /// </summary>
        private bool page_setting()
        {
            bool success = true;

            DTO_Sys_ComSetting dtoSys = new DTO_Sys_ComSetting();
            dtoSys.Connection = NewDbConnection();
            dtoSys.dbOpen();

            DTO_Sys_DrugLabelSize dtoDLS = new DTO_Sys_DrugLabelSize();
            dtoDLS.Connection = NewDbConnection();
            dtoDLS.dbOpen();

            int sizeId = dtoSys.GetComSettingInteger(APP_Config.ClientId, ComSetting.DlsLabelSizeId);
            // Stored sizes are multiplied by 3.937008 and rounded to whole units for PaperSize and
            // Margins; for example a stored width of 50 gives 196.85, which rounds to 197.
            float cmToInch = 3.937008f;

            float wFloat = dtoDLS.GetWidth(sizeId) * cmToInch;
            float hFloat = dtoDLS.GetHeight(sizeId) * cmToInch;
            labelWidth = Convert.ToInt32(Math.Round(wFloat));
            labelHeight = Convert.ToInt32(Math.Round(hFloat));

            int mL = dtoSys.GetComSettingInteger(APP_Config.ClientId, ComSetting.DlsMarginLeft);
            int mR = dtoSys.GetComSettingInteger(APP_Config.ClientId, ComSetting.DlsMarginRight);
            int mT = dtoSys.GetComSettingInteger(APP_Config.ClientId, ComSetting.DlsMarginTop);
            int mB = dtoSys.GetComSettingInteger(APP_Config.ClientId, ComSetting.DlsMarginBottom);
            // Margins are stored as whole numbers, so a stored margin of 3 becomes 11.81 and
            // rounds to 12.
            marginLeft = (int)Math.Round(mL * cmToInch);
            marginRight = (int)Math.Round(mR * cmToInch);
            marginTop = (int)Math.Round(mT * cmToInch);
            marginBottom = (int)Math.Round(mB * cmToInch);

            dtoDLS.dbClose();
            dtoSys.dbClose();

            try
            {
                // pageSetupDialog1 is bound to printDocument1 in InitializeComponent, so this
                // paper size and these margins apply to the printed and previewed page.
                pageSetupDialog1.PageSettings.PaperSize = new PaperSize("Drug label", labelWidth, labelHeight);
                pageSetupDialog1.PageSettings.Margins = new Margins(marginLeft, marginRight, marginTop, marginBottom);
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Points the print dialog, and through its binding the document, at the drug label printer
        /// named in the settings; an empty name, or an exception while setting it, returns false.
        /// </summary>
        private bool printer_setting()
        {
            bool success = true;

            string drugLabelPrinterName = string.Empty;
            DTO_Sys_ComSetting dtoSys = new DTO_Sys_ComSetting();
            dtoSys.Connection = NewDbConnection();
            dtoSys.dbOpen();

            drugLabelPrinterName = dtoSys.GetComSettingString(APP_Config.ClientId, ComSetting.DevDrugLabelPrinterName);
            dtoSys.dbClose();

            if (drugLabelPrinterName != string.Empty)
            {
                try
                {
                    printDialog1.PrinterSettings.PrinterName = drugLabelPrinterName;
                }
                catch
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Draws one label page. Layout rows are sized by splitting the height left after margins,
        /// logo and shop name evenly among the text rows, and the left column is drawn top down
        /// while phone, selling date and expiry are right-aligned against the right margin. Label
        /// text is read from the database, which is why callers save first.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();

            DTO_GenName dtoGenName = new DTO_GenName();
            dtoGenName.Connection = NewDbConnection();
            dtoGenName.dbOpen();

            DTO_Customer dtoCustomer = new DTO_Customer();
            dtoCustomer.Connection = NewDbConnection();
            dtoCustomer.dbOpen();

            DTO_Lot dtoLot = new DTO_Lot();
            dtoLot.Connection = NewDbConnection();
            dtoLot.dbOpen();

            DTO_Sys_ComSetting dtoSys = new DTO_Sys_ComSetting();
            dtoSys.Connection = NewDbConnection();
            dtoSys.dbOpen();

            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = NewDbConnection();
            dtoShop.dbOpen();

            DTO_Sal_Invoice dtoInv = new DTO_Sal_Invoice();
            dtoInv.Connection = NewDbConnection();
            dtoInv.dbOpen();

            DTO_Sal_InvoiceDetail dtoInvDetail = new DTO_Sal_InvoiceDetail();
            dtoInvDetail.Connection = NewDbConnection();
            dtoInvDetail.dbOpen();

            DTO_InvoiceLabel dtoInvoiceLabel = new DTO_InvoiceLabel();
            dtoInvoiceLabel.Connection = NewDbConnection();
            dtoInvoiceLabel.dbOpen();

            DTO_Sal_ProductSetChildLabel dtoIPSL = new DTO_Sal_ProductSetChildLabel();
            dtoIPSL.Connection = NewDbConnection();
            dtoIPSL.dbOpen();

            // Same factor as in page_setting, used here for the logo and shop-name heights.
            float inchToCM = 3.937008f;

            // (1) Set zone depending on some settings.
            bool zone1_isShowLogo = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowLogo);
            string zone1_logoAlign = dtoSys.GetComSettingString(APP_Config.ClientId, ComSetting.DlsLogoAlignment).ToUpper();
            bool zone2_isShowShopName = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowShopName);
            bool zone2_isShowShopAddress = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowShopAddress);
            float zone2_shopAddressFontSize = (float)dtoSys.GetComSettingDouble(APP_Config.ClientId, ComSetting.DlsShopAddressFontSize);
            bool zone3_isShowPhoneNumber = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowPhoneNumber);
            bool zone4_isShowCustomerName = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowCustomerName);
            bool zone5_isShowInstruction = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowInstruction);
            bool zone5_isShowWhenToUse = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowWhenToUse);
            bool zone5_isShowUseFor = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowUseFor);
            bool zone5_isShowWarning = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowWarning);
            bool zone5_isShowTradeName = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowTradeName);
            bool zone5_isShowGenericName = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowGenericName);
            bool zone5_isShowQty = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowQty);
            bool zone6_isShowExpiredDate = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowExpiredDate);
            bool isEmpasizeCustomerName = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsEmphasizeCustomerName);
            bool isEmpasizeWarning = dtoSys.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsEmphasizeWarning);

            // (2) Set common font.
            string fontCommonFontName = dtoSys.GetComSettingString(APP_Config.ClientId, ComSetting.DlsFontName);
            float fontCommonFontSize = (float)dtoSys.GetComSettingDouble(APP_Config.ClientId, ComSetting.DlsFontSize);
            System.Drawing.FontStyle drawingFontStyle = UTIL_Drawing.GetFontStyle(dtoSys.GetComSettingString(APP_Config.ClientId, ComSetting.DlsFontStyle));
            Font fcFont = new Font(fontCommonFontName, fontCommonFontSize, drawingFontStyle);
            Font bcFont = new Font(fontCommonFontName, fontCommonFontSize, FontStyle.Bold);

            // (3) Set zone1 height.
            int zone1Height = 0;
            // The logo zone takes a fixed height from settings, rounded up; for example a stored
            // height of 20 gives 78.74, which becomes 79.
            if (zone1_isShowLogo)
            {
                int logoHeightByCM = dtoSys.GetComSettingInteger(APP_Config.ClientId, ComSetting.DlsLogoHeight);
                zone1Height = (int)Math.Ceiling(logoHeightByCM * inchToCM);
            }

            // (4) Set zone2 height.
            int zone2Height = 0;
            if (zone2_isShowShopName)
            {
                int shopNameHeightByCM = dtoSys.GetComSettingInteger(APP_Config.ClientId, ComSetting.DlsShopNameHeight);
                zone2Height = (int)Math.Ceiling(shopNameHeightByCM * inchToCM);
            }

            // (5) Calculate number of lines.  => must be before set rowHeight
            int rowCount = 5;
            if (zone2_isShowShopAddress) rowCount = rowCount + 1;
            if (zone4_isShowCustomerName) rowCount = rowCount + 1;
            if (zone5_isShowTradeName) rowCount = rowCount + 1;
            if (zone5_isShowGenericName) rowCount = rowCount + 1;
            int zone1Gap = 0;
            int zone2Gap = 0;

            // (6) Set rowHeight
            int labelMainHeight = marginTop + zone1Height + zone1Gap + zone2Height + zone2Gap;
            int availableLabelMainHeight = labelHeight - labelMainHeight - marginBottom;
            // Each row's position is later advanced by rowHeight rounded on its own (15 in the
            // example), so rows can end slightly below or above where the exact fraction would put
            // them.
            float rowHeight = (float)availableLabelMainHeight / (float)rowCount;

            // (7) Set some variables.
            int posX = 0;
            int posY = marginTop;

            int zone3_phoneY = 0;
            int zone3_dateY = 0;
            int zone3_expireDateY = 0;

            // (8) Prepare phone number.
            string phone = "";
            // If the settings hold no phone number, the shop's number is used and saved into the
            // settings for later prints; with neither, the phone line is dropped.
            if (zone3_isShowPhoneNumber)
            {
                phone = dtoSys.GetComSettingString(APP_Config.ClientId, ComSetting.DlsPhoneNumber);
                if (phone == string.Empty)
                {
                    phone = dtoShop.GetPhoneNumber();
                    dtoSys.SetComSetting(APP_Config.ClientId, ComSetting.DlsPhoneNumber, phone);
                }
                if (phone == string.Empty) zone3_isShowPhoneNumber = false;
            }

            // (9)  Set zone3_phoneY, zone3_dateY, zone3_expireDateY
            if (zone3_isShowPhoneNumber)
            {
                // Can display phone number.
                if (zone2_isShowShopName)
                {
                    // Can display shop name.
                    zone3_phoneY = marginTop + zone1Height + zone1Gap;
                    if (zone2_isShowShopAddress)
                    {
                        // Can display address.
                        zone3_dateY = labelMainHeight + (int)Math.Round(rowHeight);
                    }
                    else
                    {
                        // Cannot display address.
                        zone3_dateY = labelMainHeight;
                    }
                }
                else
                {
                    // Cannot display shop name.
                    if (zone2_isShowShopAddress)
                    {
                        // Can display address.
                        zone3_phoneY = labelMainHeight + (int)Math.Round(rowHeight);
                        zone3_dateY = zone3_phoneY + (int)Math.Round(rowHeight);
                    }
                    else
                    {
                        // Cannot display address.
                        zone3_phoneY = labelMainHeight;
                        zone3_dateY = labelMainHeight + (int)Math.Round(rowHeight);
                    }
                }

                // With the example row height of 15, a selling date at 75 puts the expiry keyword
                // at 90 and, further down, the expiry date itself at 105.
                if (zone6_isShowExpiredDate) zone3_expireDateY = zone3_dateY + (int)Math.Round(rowHeight);
            }
            else
            {
                // Cannot display phone number.
                if (zone2_isShowShopName)
                {
                    // Can display shop name.
                    zone3_dateY = marginTop + zone1Height + zone1Gap;

                    if (zone6_isShowExpiredDate)
                    {
                        if (zone2_isShowShopAddress)
                        {
                            // Can display address.
                            zone3_expireDateY = zone3_dateY + 2 * (int)Math.Round(rowHeight);
                        }
                        else
                        {
                            // Cannot display address.
                            zone3_expireDateY = zone3_dateY + (int)Math.Round(rowHeight);
                        }
                    }
                }
                else
                {
                    // Cannot display shop name.
                    if (zone2_isShowShopAddress)
                    {
                        // Can display address.
                        zone3_dateY = labelMainHeight + (int)Math.Round(rowHeight);
                    }
                    else
                    {
                        // Cannot display address.
                        zone3_dateY = labelMainHeight;
                    }

                    if (zone6_isShowExpiredDate)
                    {
                        zone3_expireDateY = zone3_dateY + (int)Math.Round(rowHeight);
                    }
                }
            }

            // (10) Print logo.
            if (zone1_isShowLogo)
            {
                // The logo is scaled to the zone height keeping its proportions; for example a
                // 300x100 image in a 79-high zone gives a factor of 0.79 and a width of 237.
                Image logoImage = UTIL_Image.GetImage("logo", dtoShop.GetLogo3FileName());
                float logoMultiply = (float)zone1Height / (float)logoImage.Height;
                int logoWidth = (int)Math.Round(logoImage.Width * logoMultiply);

                // Alignment comes from settings upper-cased: "C" centres the logo within the width
                // left by both margins, "R" puts its right edge at the right margin, and any other
                // value starts at the left margin.
                switch (zone1_logoAlign)
                {
                    case "C":
                        posX = (int)Math.Round((labelWidth - marginLeft - marginRight - logoWidth) / 2f);
                        break;
                    case "R":
                        posX = (labelWidth - marginRight - logoWidth);
                        break;
                    default:
                        posX = marginLeft;
                        break;
                }

                e.Graphics.DrawImage(UTIL_Image.ResizeImageByHeight(logoImage, zone1Height), posX, posY);
                posY += zone1Height + zone1Gap;
            }

            // (11) Print shop name.
            if (zone2_isShowShopName)
            {
                // The shop name uses its own font settings and advances by the fixed shop-name
                // height rather than by rowHeight.
                string zone2_shopName = dtoShop.GetShopName(this.InputLanguage);
                string shopNameFontName = dtoSys.GetComSettingString(APP_Config.ClientId, ComSetting.DlsShopNameFontName);
                float shopNameFontSize = (float)dtoSys.GetComSettingDouble(APP_Config.ClientId, ComSetting.DlsShopNameFontSize);
                System.Drawing.FontStyle shopNameFontStyle = UTIL_Drawing.GetFontStyle(dtoSys.GetComSettingString(APP_Config.ClientId, ComSetting.DlsShopNameFontStyle));
                Font shopNameFont = new Font(shopNameFontName, shopNameFontSize, shopNameFontStyle);
                e.Graphics.DrawString(zone2_shopName, shopNameFont, Brushes.Black, marginLeft, posY);
                posY += zone2Height + zone2Gap;
            }

            // (12) Print shop address.
            if (zone2_isShowShopAddress)
            {
                // The address uses the common font name and style but its own size.
                Font newFCFont = new Font(fontCommonFontName, zone2_shopAddressFontSize, drawingFontStyle);
                e.Graphics.DrawString(dtoShop.GetAddress(APP_Config.ShopId, this.InputLanguage, true)
                                , newFCFont, Brushes.Black, marginLeft, posY);
                posY += (int)Math.Round(rowHeight);
            }

            // (13) Print customer name.
            if (zone4_isShowCustomerName)
            {
                // The customer is found through the invoice, and drawn in bold when customer-name
                // emphasis is on.
                string customerID = dtoInv.GetCustomerId(invoiceNo);
                e.Graphics.DrawString(dtoCustomer.GetFullName(customerID), isEmpasizeCustomerName ? bcFont : fcFont,
                                Brushes.Black, marginLeft, posY);
                posY += (int)Math.Round(rowHeight);
            }

            // (14) Print label text.
            if (zone5_isShowInstruction)
            {
                string inst = isProductSetChild ? dtoIPSL.GetInstruction(invoiceDetailId, itemCode, unitId) : dtoInvoiceLabel.GetInstruction(invoiceDetailId);
                e.Graphics.DrawString(inst, fcFont, Brushes.Black, marginLeft, posY);
            }
            // posY advances whether or not the row is drawn, matching the five fixed rows counted
            // in rowCount.
            posY += (int)Math.Round(rowHeight);

            if (zone5_isShowWhenToUse)
            {
                string whenToUse = isProductSetChild ? dtoIPSL.GetWhenToUse(invoiceDetailId, itemCode, unitId) : dtoInvoiceLabel.GetWhenToUse(invoiceDetailId);
                e.Graphics.DrawString(whenToUse, fcFont, Brushes.Black, marginLeft, posY);
            }
            posY += (int)Math.Round(rowHeight);

            // Additional text has no show setting: it is drawn whenever it is not empty, and its
            // row is always reserved.
            string addText = isProductSetChild ? dtoIPSL.GetAddText(invoiceDetailId, itemCode, unitId) : dtoInvoiceLabel.GetAddText(invoiceDetailId);
            if (addText != string.Empty)
            {
                e.Graphics.DrawString(addText, fcFont, Brushes.Black, marginLeft, posY);
            }
            posY += (int)Math.Round(rowHeight);

            if (zone5_isShowWarning)
            {
                string warning = isProductSetChild ? dtoIPSL.GetWarning(invoiceDetailId, itemCode, unitId) : dtoInvoiceLabel.GetWarning(invoiceDetailId);
                // The warning is drawn in the bold common font when warning emphasis is on.
                e.Graphics.DrawString(warning, isEmpasizeWarning ? bcFont : fcFont, Brushes.Black, marginLeft, posY);
            }
            posY += (int)Math.Round(rowHeight);

            if (zone5_isShowUseFor)
            {
                string useFor = isProductSetChild ? dtoIPSL.GetUseFor(invoiceDetailId, itemCode, unitId) : dtoInvoiceLabel.GetUseFor(invoiceDetailId);
                e.Graphics.DrawString(useFor, fcFont, Brushes.Black, marginLeft, posY);
            }
            posY += (int)Math.Round(rowHeight);

            // (15) Print trade name, generic name and quantity.
            string tradeName = dtoItem.GetTradeName(itemCode);
            string genericName = dtoGenName.GetGenericName(genNameId);
            decimal totalQty = 0;
            // An empty trade or generic name is treated as hidden, so it takes no line.
            if (tradeName == string.Empty) zone5_isShowTradeName = false;
            if (genericName == string.Empty) zone5_isShowGenericName = false;
            if (zone5_isShowQty)
            {
                // A product-set child's quantity comes from the child-label data; a plain row sums
                // the invoice detail by invoice, item and unit.
                if (isProductSetChild)
                {
                    totalQty = dtoIPSL.GetTotalQty(invoiceDetailId, itemCode, unitId);
                }
                else
                {
                    totalQty = dtoInvDetail.GetTotalQty(invoiceNo, itemCode, unitId);
                }
            }

            // With both names shown they take two rows and the quantity, if shown, is appended in
            // parentheses to the generic name; with one name it is appended to that name on one
            // row; with neither, the quantity is drawn alone.
            if (zone5_isShowTradeName && zone5_isShowGenericName)
            {
                e.Graphics.DrawString(tradeName, fcFont, Brushes.Black, marginLeft, posY);
                posY += (int)Math.Round(rowHeight);
                string tmpStr = genericName;
                if (zone5_isShowQty) tmpStr = tmpStr + "(" + UTIL_Data.ToProperText(totalQty) + ")";
                e.Graphics.DrawString(tmpStr, fcFont, Brushes.Black, marginLeft, posY);
            }
            else
            {
                if (zone5_isShowTradeName || zone5_isShowGenericName)
                {
                    string tmpStr = string.Empty;
                    tmpStr = zone5_isShowTradeName ? tradeName : genericName;
                    if (zone5_isShowQty) tmpStr = tmpStr + "(" + UTIL_Data.ToProperText(totalQty) + ")";
                    e.Graphics.DrawString(tmpStr, fcFont, Brushes.Black, marginLeft, posY);
                }
                else
                {
                    if (zone5_isShowQty)
                    {
                        e.Graphics.DrawString("(" + UTIL_Data.ToProperText(totalQty) + ")", fcFont,
                                        Brushes.Black, marginLeft, posY);
                    }
                }
            }

            // (16) Print phone number, selling date and expiry date on the right.
            if (zone3_isShowPhoneNumber)
            {
                // The phone is prefixed by an English or Thai abbreviation, measured, and drawn so
                // its right edge touches the right margin.
                string zone3_phoneNumber = ((this.InputLanguage == Language.English) ? "Tel." : "โทร.") + phone;
                SizeF ws = e.Graphics.MeasureString(zone3_phoneNumber, fcFont);
                int strWidth = (int)Math.Round(ws.Width);
                posX = labelWidth - marginRight - strWidth;
                e.Graphics.DrawString(zone3_phoneNumber, fcFont, Brushes.Black, posX, zone3_phoneY);
            }

            DateTime sellingDate = dtoInv.GetSellingDate(invoiceNo).Value;
            // The selling date is formatted as dd/MM/yy in the culture chosen by the label
            // language, so the year part follows that culture's calendar.
            string zone3_sellingDate = sellingDate.ToString("dd/MM/yy", (this.InputLanguage == Language.English) ? APP_Config.ChristianCultureInfo : APP_Config.BuddhistCultureInfo);
            SizeF ws2 = e.Graphics.MeasureString(zone3_sellingDate, fcFont);
            int strWidth2 = (int)Math.Round(ws2.Width);
            posX = labelWidth - marginRight - strWidth2;
            e.Graphics.DrawString(zone3_sellingDate, fcFont, Brushes.Black, posX, zone3_dateY);

            if (zone6_isShowExpiredDate)
            {
                // Only the first expiry date found for this invoice, item and unit is printed; no
                // expiry text is drawn if none is stored.
                DateTime? expireDate = dtoInvDetail.GetFirstExpireDate(invoiceNo, itemCode, unitId);
                if (expireDate.HasValue)
                {
                    DateTime expireDateValue = expireDate.Value;
                    string keyword = string.Empty;
                    string expireDateString = string.Empty;
                    if (this.InputLanguage == Language.English)
                    {
                        keyword = "Exp.";
                        expireDateString = expireDateValue.ToString("dd/MM/yy", APP_Config.ChristianCultureInfo);
                    }
                    else
                    {
                        keyword = "หมดอายุ";
                        expireDateString = expireDateValue.ToString("dd/MM/yy", APP_Config.BuddhistCultureInfo);
                    }

                    // The keyword and the date are each right-aligned on their own, the date one
                    // row below the keyword.
                    SizeF ws22 = e.Graphics.MeasureString(keyword, fcFont);
                    int strWidth22 = (int)Math.Round(ws22.Width);
                    posX = labelWidth - marginRight - strWidth22;
                    e.Graphics.DrawString(keyword, fcFont,
                                    Brushes.Black, posX, zone3_expireDateY);
                    SizeF ws23 = e.Graphics.MeasureString(expireDateString, fcFont);
                    int strWidth23 = (int)Math.Round(ws23.Width);
                    posX = labelWidth - marginRight - strWidth23;
                    e.Graphics.DrawString(expireDateString, fcFont,
                                    Brushes.Black, posX, zone3_expireDateY + (int)Math.Round(rowHeight));
                }
            }

            dtoIPSL.dbClose();
            dtoInvoiceLabel.dbClose();
            dtoInvDetail.dbClose();
            dtoInv.dbClose();
            dtoShop.dbClose();
            dtoSys.dbClose();
            dtoLot.dbClose();
            dtoCustomer.dbClose();
            dtoGenName.dbClose();
            dtoItem.dbClose();
        }
        #endregion

        #region [Event controlling zone]
        /// <summary>
        /// Only a checked radio changes the language; the CheckedChanged raised on the radio being
        /// unchecked is ignored.
        /// </summary>
        private void radThai_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.SwitchOn_radThai_CheckedChanged)
            {
                if (this.radThai.Checked)
                {
                    this.InputLanguage = Language.Thai;
                }
            }
        }

        private void radEng_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.SwitchOn_radEng_CheckedChanged)
            {
                if (this.radEng.Checked)
                {
                    this.InputLanguage = Language.English;
                }
            }
        }

        /// <summary>
        /// Each copy button passes its source and language to copy_info; resetCopyButton keeps a
        /// button disabled when that template is missing.
        /// </summary>
        private void imbCopyItemThai_ImageButtonMouseClick()
        {
            copy_info(DrugLabelSource.Item, Language.Thai);
        }

        private void imbCopyItemEng_ImageButtonMouseClick()
        {
            copy_info(DrugLabelSource.Item, Language.English);
        }

        private void imbCopyGenNameThai_ImageButtonMouseClick()
        {
            copy_info(DrugLabelSource.GenericName, Language.Thai);
        }

        private void imbCopyGenNameEng_ImageButtonMouseClick()
        {
            copy_info(DrugLabelSource.GenericName, Language.English);
        }

        /// <summary>
        /// Every text box reruns the change check on each edit, so the Save button and captions
        /// follow the text as it is typed.
        /// </summary>
        private void tbxInstruction_TextChanged(object sender, System.EventArgs e)
        {
            TestButton();
        }

        private void tbxWhenToUse_TextChanged(object sender, System.EventArgs e)
        {
            TestButton();
        }

        private void tbxUseFor_TextChanged(object sender, System.EventArgs e)
        {
            TestButton();
        }

        private void tbxWarning_TextChanged(object sender, System.EventArgs e)
        {
            TestButton();
        }

        private void tbxAddText_TextChanged(object sender, System.EventArgs e)
        {
            TestButton();
        }

        /// <summary>
        /// Unlike the F3 key path, the button refreshes the captions before the preview opens.
        /// </summary>
        private void btPreview_Click(object sender, System.EventArgs e)
        {
            if (SaveAllInfo())
            {
                TestButton();
                printPreviewDialog1.ShowDialog();
            }
        }

        /// <summary>
        /// Saves, then prints without a dialog to the printer set by printer_setting.
        /// </summary>
        private void btPrint_Click(object sender, System.EventArgs e)
        {
            if (SaveAllInfo())
            {
                TestButton();
                printDocument1.Print();
            }
        }

        /// <summary>
        /// Only clears the boxes; nothing is written until the user saves, and saving all-empty
        /// boxes deletes the stored label row.
        /// </summary>
        private void btClear_Click(object sender, System.EventArgs e)
        {
            tbxInstruction.Text = string.Empty;
            tbxWhenToUse.Text = string.Empty;
            tbxUseFor.Text = string.Empty;
            tbxWarning.Text = string.Empty;
            tbxAddText.Text = string.Empty;
        }

        /// <summary>
        /// Unlike F9, the button's own enabled state already keeps it from saving when nothing has
        /// changed.
        /// </summary>
        private void btSave_Click(object sender, System.EventArgs e)
        {
            if (SaveAllInfo())
            {
                TestButton();
                MessageBox.Show("บันทึกข้อมูลฉลากยาเสร็จสมบูรณ์ !", APP_Config.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region [Windows Form Designer generated code]
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(printPanel_DrugLabel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbInvoiceNo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbTradeName = new System.Windows.Forms.Label();
            this.lbGenName = new System.Windows.Forms.Label();
            this.tbxWarning = new System.Windows.Forms.TextBox();
            this.tbxUseFor = new System.Windows.Forms.TextBox();
            this.tbxWhenToUse = new System.Windows.Forms.TextBox();
            this.tbxInstruction = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imbCopyGenNameEng = new BradeLix.CTL_ImageButton();
            this.imbCopyGenNameThai = new BradeLix.CTL_ImageButton();
            this.imbCopyItemEng = new BradeLix.CTL_ImageButton();
            this.imbCopyItemThai = new BradeLix.CTL_ImageButton();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.tbxAddText = new System.Windows.Forms.TextBox();
            this.lbCopyFromItem = new System.Windows.Forms.Label();
            this.lbCopyFromGenName = new System.Windows.Forms.Label();
            this.btSave = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btPreview = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btClear = new System.Windows.Forms.Button();
            this.gbxShowLang = new System.Windows.Forms.GroupBox();
            this.radEng = new System.Windows.Forms.RadioButton();
            this.radThai = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.gbxShowLang.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lbInvoiceNo);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lbTradeName);
            this.panel1.Controls.Add(this.lbGenName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(707, 105);
            this.panel1.TabIndex = 0;
            // 
            // lbInvoiceNo
            // 
            this.lbInvoiceNo.AutoSize = true;
            this.lbInvoiceNo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbInvoiceNo.ForeColor = System.Drawing.Color.White;
            this.lbInvoiceNo.Location = new System.Drawing.Point(114, 10);
            this.lbInvoiceNo.Name = "lbInvoiceNo";
            this.lbInvoiceNo.Size = new System.Drawing.Size(90, 19);
            this.lbInvoiceNo.TabIndex = 1;
            this.lbInvoiceNo.Text = "InvoiceNo";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Silver;
            this.label5.Location = new System.Drawing.Point(15, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "เลขที่ใบเสร็จฯ :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Silver;
            this.label7.Location = new System.Drawing.Point(15, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 16);
            this.label7.TabIndex = 4;
            this.label7.Text = "ชื่อการค้า :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Silver;
            this.label6.Location = new System.Drawing.Point(15, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 16);
            this.label6.TabIndex = 2;
            this.label6.Text = "ชื่อสามัญทางยา :";
            // 
            // lbTradeName
            // 
            this.lbTradeName.AutoSize = true;
            this.lbTradeName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTradeName.ForeColor = System.Drawing.Color.Lime;
            this.lbTradeName.Location = new System.Drawing.Point(114, 73);
            this.lbTradeName.Name = "lbTradeName";
            this.lbTradeName.Size = new System.Drawing.Size(108, 18);
            this.lbTradeName.TabIndex = 5;
            this.lbTradeName.Text = "lbTradeName";
            // 
            // lbGenName
            // 
            this.lbGenName.AutoSize = true;
            this.lbGenName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGenName.ForeColor = System.Drawing.Color.Yellow;
            this.lbGenName.Location = new System.Drawing.Point(114, 43);
            this.lbGenName.Name = "lbGenName";
            this.lbGenName.Size = new System.Drawing.Size(55, 18);
            this.lbGenName.TabIndex = 3;
            this.lbGenName.Text = "label1";
            // 
            // tbxWarning
            // 
            this.tbxWarning.Location = new System.Drawing.Point(368, 297);
            this.tbxWarning.MaxLength = 80;
            this.tbxWarning.Multiline = true;
            this.tbxWarning.Name = "tbxWarning";
            this.tbxWarning.Size = new System.Drawing.Size(306, 56);
            this.tbxWarning.TabIndex = 15;
            this.tbxWarning.TextChanged += new System.EventHandler(this.tbxWarning_TextChanged);
            // 
            // tbxUseFor
            // 
            this.tbxUseFor.Location = new System.Drawing.Point(33, 297);
            this.tbxUseFor.MaxLength = 80;
            this.tbxUseFor.Multiline = true;
            this.tbxUseFor.Name = "tbxUseFor";
            this.tbxUseFor.Size = new System.Drawing.Size(306, 56);
            this.tbxUseFor.TabIndex = 13;
            this.tbxUseFor.TextChanged += new System.EventHandler(this.tbxUseFor_TextChanged);
            // 
            // tbxWhenToUse
            // 
            this.tbxWhenToUse.Location = new System.Drawing.Point(368, 209);
            this.tbxWhenToUse.MaxLength = 80;
            this.tbxWhenToUse.Multiline = true;
            this.tbxWhenToUse.Name = "tbxWhenToUse";
            this.tbxWhenToUse.Size = new System.Drawing.Size(306, 56);
            this.tbxWhenToUse.TabIndex = 11;
            this.tbxWhenToUse.TextChanged += new System.EventHandler(this.tbxWhenToUse_TextChanged);
            // 
            // tbxInstruction
            // 
            this.tbxInstruction.Location = new System.Drawing.Point(33, 209);
            this.tbxInstruction.MaxLength = 80;
            this.tbxInstruction.Multiline = true;
            this.tbxInstruction.Name = "tbxInstruction";
            this.tbxInstruction.Size = new System.Drawing.Size(306, 56);
            this.tbxInstruction.TabIndex = 9;
            this.tbxInstruction.TextChanged += new System.EventHandler(this.tbxInstruction_TextChanged);
            // 
            // imbCopyGenNameEng
            // 
            this.imbCopyGenNameEng.AutoSize = true;
            this.imbCopyGenNameEng.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imbCopyGenNameEng.BackColor = System.Drawing.Color.Transparent;
            this.imbCopyGenNameEng.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imbCopyGenNameEng.Enabled = false;
            this.imbCopyGenNameEng.ImageButtonNormal = global::BradeLix.Properties.Resources.ico_copy_eng02;
            this.imbCopyGenNameEng.ImageButtonPressed = global::BradeLix.Properties.Resources.ico_copy_eng02_dn;
            this.imbCopyGenNameEng.ImageButtonSelected = global::BradeLix.Properties.Resources.ico_copy_eng02_up;
            this.imbCopyGenNameEng.Location = new System.Drawing.Point(414, 154);
            this.imbCopyGenNameEng.Margin = new System.Windows.Forms.Padding(0);
            this.imbCopyGenNameEng.Name = "imbCopyGenNameEng";
            this.imbCopyGenNameEng.Size = new System.Drawing.Size(28, 25);
            this.imbCopyGenNameEng.TabIndex = 6;
            this.toolTip1.SetToolTip(this.imbCopyGenNameEng, "คัดลอกภาษาอังกฤษ");
            this.imbCopyGenNameEng.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.imbCopyGenNameEng_ImageButtonMouseClick);
            // 
            // imbCopyGenNameThai
            // 
            this.imbCopyGenNameThai.AutoSize = true;
            this.imbCopyGenNameThai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imbCopyGenNameThai.BackColor = System.Drawing.Color.Transparent;
            this.imbCopyGenNameThai.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imbCopyGenNameThai.Enabled = false;
            this.imbCopyGenNameThai.ImageButtonNormal = global::BradeLix.Properties.Resources.ico_copy_thai02;
            this.imbCopyGenNameThai.ImageButtonPressed = global::BradeLix.Properties.Resources.ico_copy_thai02_dn;
            this.imbCopyGenNameThai.ImageButtonSelected = global::BradeLix.Properties.Resources.ico_copy_thai02_up;
            this.imbCopyGenNameThai.Location = new System.Drawing.Point(368, 154);
            this.imbCopyGenNameThai.Margin = new System.Windows.Forms.Padding(0);
            this.imbCopyGenNameThai.Name = "imbCopyGenNameThai";
            this.imbCopyGenNameThai.Size = new System.Drawing.Size(28, 25);
            this.imbCopyGenNameThai.TabIndex = 5;
            this.toolTip1.SetToolTip(this.imbCopyGenNameThai, "คัดลอกภาษาไทย");
            this.imbCopyGenNameThai.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.imbCopyGenNameThai_ImageButtonMouseClick);
            // 
            // imbCopyItemEng
            // 
            this.imbCopyItemEng.AutoSize = true;
            this.imbCopyItemEng.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imbCopyItemEng.BackColor = System.Drawing.Color.Transparent;
            this.imbCopyItemEng.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imbCopyItemEng.Enabled = false;
            this.imbCopyItemEng.ImageButtonNormal = global::BradeLix.Properties.Resources.ico_copy_eng02;
            this.imbCopyItemEng.ImageButtonPressed = global::BradeLix.Properties.Resources.ico_copy_eng02_dn;
            this.imbCopyItemEng.ImageButtonSelected = global::BradeLix.Properties.Resources.ico_copy_eng02_up;
            this.imbCopyItemEng.Location = new System.Drawing.Point(413, 120);
            this.imbCopyItemEng.Margin = new System.Windows.Forms.Padding(0);
            this.imbCopyItemEng.Name = "imbCopyItemEng";
            this.imbCopyItemEng.Size = new System.Drawing.Size(28, 25);
            this.imbCopyItemEng.TabIndex = 3;
            this.toolTip1.SetToolTip(this.imbCopyItemEng, "คัดลอกภาษาอังกฤษ");
            this.imbCopyItemEng.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.imbCopyItemEng_ImageButtonMouseClick);
            // 
            // imbCopyItemThai
            // 
            this.imbCopyItemThai.AutoSize = true;
            this.imbCopyItemThai.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imbCopyItemThai.BackColor = System.Drawing.Color.Transparent;
            this.imbCopyItemThai.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imbCopyItemThai.Enabled = false;
            this.imbCopyItemThai.ImageButtonNormal = global::BradeLix.Properties.Resources.ico_copy_thai02;
            this.imbCopyItemThai.ImageButtonPressed = global::BradeLix.Properties.Resources.ico_copy_thai02_dn;
            this.imbCopyItemThai.ImageButtonSelected = global::BradeLix.Properties.Resources.ico_copy_thai02_up;
            this.imbCopyItemThai.Location = new System.Drawing.Point(368, 120);
            this.imbCopyItemThai.Margin = new System.Windows.Forms.Padding(0);
            this.imbCopyItemThai.Name = "imbCopyItemThai";
            this.imbCopyItemThai.Size = new System.Drawing.Size(28, 25);
            this.imbCopyItemThai.TabIndex = 2;
            this.toolTip1.SetToolTip(this.imbCopyItemThai, "คัดลอกภาษาไทย");
            this.imbCopyItemThai.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.imbCopyItemThai_ImageButtonMouseClick);
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // tbxAddText
            // 
            this.tbxAddText.Location = new System.Drawing.Point(130, 368);
            this.tbxAddText.MaxLength = 80;
            this.tbxAddText.Name = "tbxAddText";
            this.tbxAddText.Size = new System.Drawing.Size(544, 23);
            this.tbxAddText.TabIndex = 17;
            this.tbxAddText.TextChanged += new System.EventHandler(this.tbxAddText_TextChanged);
            // 
            // lbCopyFromItem
            // 
            this.lbCopyFromItem.AutoSize = true;
            this.lbCopyFromItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCopyFromItem.ForeColor = System.Drawing.Color.Navy;
            this.lbCopyFromItem.Location = new System.Drawing.Point(451, 122);
            this.lbCopyFromItem.Name = "lbCopyFromItem";
            this.lbCopyFromItem.Size = new System.Drawing.Size(208, 18);
            this.lbCopyFromItem.TabIndex = 4;
            this.lbCopyFromItem.Text = "คัดลอกจากฉลากสำหรับสินค้า";
            // 
            // lbCopyFromGenName
            // 
            this.lbCopyFromGenName.AutoSize = true;
            this.lbCopyFromGenName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCopyFromGenName.ForeColor = System.Drawing.Color.Navy;
            this.lbCopyFromGenName.Location = new System.Drawing.Point(451, 156);
            this.lbCopyFromGenName.Name = "lbCopyFromGenName";
            this.lbCopyFromGenName.Size = new System.Drawing.Size(241, 18);
            this.lbCopyFromGenName.TabIndex = 7;
            this.lbCopyFromGenName.Text = "คัดลอกจากฉลากสำหรับชื่อสามัญฯ";
            // 
            // btSave
            // 
            this.btSave.ForeColor = System.Drawing.Color.Green;
            this.btSave.Image = global::BradeLix.Properties.Resources.bt_icon_save3;
            this.btSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSave.Location = new System.Drawing.Point(575, 411);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(99, 34);
            this.btSave.TabIndex = 18;
            this.btSave.Text = "[F9] &Save";
            this.btSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label9.Image = global::BradeLix.Properties.Resources.caption_bar_blue_short03;
            this.label9.Location = new System.Drawing.Point(33, 368);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 24);
            this.label9.TabIndex = 16;
            this.label9.Text = "ข้อความเพิ่มเติม";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label4.Image = global::BradeLix.Properties.Resources.caption_bar_blue_short03;
            this.label4.Location = new System.Drawing.Point(368, 278);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(306, 20);
            this.label4.TabIndex = 14;
            this.label4.Text = "คำเตือนการใช้ยา";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Image = global::BradeLix.Properties.Resources.caption_bar_blue_short03;
            this.label3.Location = new System.Drawing.Point(33, 278);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(306, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "สรรพคุณ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Image = global::BradeLix.Properties.Resources.caption_bar_blue_short03;
            this.label2.Location = new System.Drawing.Point(368, 189);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(306, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "ขนาดที่ใช้";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btPreview
            // 
            this.btPreview.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPreview.ForeColor = System.Drawing.Color.DarkBlue;
            this.btPreview.Image = global::BradeLix.Properties.Resources.ico_preview01;
            this.btPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btPreview.Location = new System.Drawing.Point(33, 411);
            this.btPreview.Name = "btPreview";
            this.btPreview.Size = new System.Drawing.Size(173, 34);
            this.btPreview.TabIndex = 19;
            this.btPreview.Text = "[F3] Save / Pre&view";
            this.btPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPreview.UseVisualStyleBackColor = true;
            this.btPreview.Click += new System.EventHandler(this.btPreview_Click);
            // 
            // btPrint
            // 
            this.btPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.ForeColor = System.Drawing.Color.DarkBlue;
            this.btPrint.Image = global::BradeLix.Properties.Resources.ico_printer01;
            this.btPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btPrint.Location = new System.Drawing.Point(212, 411);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(173, 34);
            this.btPrint.TabIndex = 20;
            this.btPrint.Text = "[F4] Save / &Print";
            this.btPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = true;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Image = global::BradeLix.Properties.Resources.caption_bar_blue_short03;
            this.label1.Location = new System.Drawing.Point(33, 189);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(306, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "วิธีใช้";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btClear
            // 
            this.btClear.ForeColor = System.Drawing.Color.Green;
            this.btClear.Image = global::BradeLix.Properties.Resources.ico_eraser01;
            this.btClear.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClear.Location = new System.Drawing.Point(476, 411);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(93, 34);
            this.btClear.TabIndex = 21;
            this.btClear.Text = "Clear";
            this.btClear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // gbxShowLang
            // 
            this.gbxShowLang.Controls.Add(this.radEng);
            this.gbxShowLang.Controls.Add(this.radThai);
            this.gbxShowLang.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxShowLang.ForeColor = System.Drawing.Color.Navy;
            this.gbxShowLang.Location = new System.Drawing.Point(33, 120);
            this.gbxShowLang.Name = "gbxShowLang";
            this.gbxShowLang.Size = new System.Drawing.Size(306, 54);
            this.gbxShowLang.TabIndex = 1;
            this.gbxShowLang.TabStop = false;
            this.gbxShowLang.Text = "เลือกภาษาแสดงส่วนหัวฉลาก";
            // 
            // radEng
            // 
            this.radEng.AutoSize = true;
            this.radEng.ForeColor = System.Drawing.Color.Sienna;
            this.radEng.Location = new System.Drawing.Point(105, 21);
            this.radEng.Name = "radEng";
            this.radEng.Size = new System.Drawing.Size(69, 22);
            this.radEng.TabIndex = 1;
            this.radEng.Text = "English";
            this.radEng.UseVisualStyleBackColor = true;
            this.radEng.CheckedChanged += new System.EventHandler(this.radEng_CheckedChanged);
            // 
            // radThai
            // 
            this.radThai.AutoSize = true;
            this.radThai.Checked = true;
            this.radThai.ForeColor = System.Drawing.Color.Sienna;
            this.radThai.Location = new System.Drawing.Point(31, 21);
            this.radThai.Name = "radThai";
            this.radThai.Size = new System.Drawing.Size(54, 22);
            this.radThai.TabIndex = 0;
            this.radThai.TabStop = true;
            this.radThai.Text = "ไทย";
            this.radThai.UseVisualStyleBackColor = true;
            this.radThai.CheckedChanged += new System.EventHandler(this.radThai_CheckedChanged);
            // 
            // printPanel_DrugLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(707, 456);
            this.Controls.Add(this.gbxShowLang);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.imbCopyGenNameEng);
            this.Controls.Add(this.imbCopyGenNameThai);
            this.Controls.Add(this.lbCopyFromGenName);
            this.Controls.Add(this.lbCopyFromItem);
            this.Controls.Add(this.imbCopyItemEng);
            this.Controls.Add(this.imbCopyItemThai);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxAddText);
            this.Controls.Add(this.tbxWarning);
            this.Controls.Add(this.tbxUseFor);
            this.Controls.Add(this.tbxWhenToUse);
            this.Controls.Add(this.btPreview);
            this.Controls.Add(this.tbxInstruction);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "printPanel_DrugLabel";
            this.Text = "พิมพ์ฉลากยา";
            this.Load += new System.EventHandler(this.printPanel_DrugLabel_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbxShowLang.ResumeLayout(false);
            this.gbxShowLang.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
