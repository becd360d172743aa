/*
 * A dialog that edits the drug-label text of one item code: four fields (instruction, when to use,
 * use for, warning), in Thai or in English. On load it looks up the item's generic-name id and
 * names, then shows the Thai label. Switching language reloads the fields and decides which copy
 * button is usable. The copy buttons fill the fields from the generic-name label in that language.
 * Saving writes to that language's columns and removes the item's row once both languages are
 * blank; the org* snapshots control whether Save is enabled.
 */
namespace BradeLix {
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Drawing;

    public class form_SetItemLabel : UI_FORM_BASE_DB {
        private Panel panel1;
        private System.Windows.Forms.Label lbTradeName;
        private System.Windows.Forms.Label lbGenName;
        private Button btSave;
        private TextBox tbxWarning;
        private TextBox tbxUseFor;
        private TextBox tbxWhenToUse;
        private Label label7;
        private Label label6;
        private ToolTip toolTip1;
        /// <summary>
        /// Decides which columns loadLabelInfo reads and SaveAllInfo writes; English writes the
        /// "_en" columns, Thai writes the unsuffixed ones.
        /// </summary>
        private Language inputLanguage = Language.Thai;
        private string itemCode = String.Empty;
        /// <summary>
        /// Set in Load and read by copy_info, setToThai and setToEng; stays 0 until Load has run.
        /// </summary>
        private int genNameId = 0;
        private TextBox tbxInstruction;
        private Label label5;
        private Label label8;
        private Label label9;
        private Label label10;
        private CTL_ImageButton imbCopyGenNameEng;
        private CTL_ImageButton imbCopyGenNameThai;
        private Label lbCopyFromGenName;
        public Language InputLanguage {
            get {
                return inputLanguage;
            }
            set {
                inputLanguage = value;
            }
        }
        /// <summary>
        /// Snapshot of the four fields from the last load that found a row, or from the last
        /// successful save; TestSaveButtonEnable compares the text boxes against these.
        /// </summary>
        private string orgInstruction = String.Empty;
        private string orgWhenToUse = String.Empty;
        private string orgUseFor = String.Empty;
        private string orgWarning = String.Empty;
        private System.ComponentModel.IContainer components = null;
        private RadioButton radEng;
        private RadioButton radThai;
        private GroupBox groupBox1;
        private Button btClear;
    
        /// <summary>
        /// Only stores the code; all database reads wait for Load.
        /// </summary>
        public form_SetItemLabel(string itemCode) {
            InitializeComponent();
            this.itemCode = itemCode;
        }
    
        /// <summary>
        /// The generic-name id must be fetched before setToThai, because that method queries the
        /// generic label by genNameId. Thai is loaded explicitly here because radThai is checked in
        /// InitializeComponent before its handler is attached, so no CheckedChanged fires at
        /// construction.
        /// </summary>
        private void form_SetItemLabel_Load(object sender, EventArgs e) {
            DTO_Item item = new DTO_Item();
            item.Connection = NewDbConnection();
            item.dbOpen();
            this.genNameId = item.GetGenericNameId(itemCode);
            lbGenName.Text = item.GetGenericName(itemCode);
            lbTradeName.Text = item.GetTradeName(itemCode);
            item.dbClose();
            InputLanguage = Language.Thai;
            loadLabelInfo(itemCode, Language.Thai);
            setToThai(); // เร่ิมต้นเป็น ภาษาไทย
    
            tbxInstruction.Focus();
            // Puts the caret after any loaded text instead of selecting it all.
            tbxInstruction.Select(tbxInstruction.Text.Length, 0);
        }
    
        /// <summary>
        /// Escape closes the dialog; every key still goes on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys) {
            switch (keys) {
                case Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }
    
        /// <summary>
        /// Save is enabled when any field differs from its snapshot; for example, loaded "x" edited
        /// to "xy" enables it, and editing back to "x" disables it again.
        /// </summary>
        private void TestSaveButtonEnable() {
            bool enabled = false;
            if (tbxInstruction.Text != orgInstruction) enabled = true;
            if (tbxWhenToUse.Text != orgWhenToUse) enabled = true;
            if (tbxUseFor.Text != orgUseFor) enabled = true;
            if (tbxWarning.Text != orgWarning) enabled = true;
    
            btSave.Enabled = enabled;
        }
    
        /// <summary>
        /// Fills the four boxes for the given language if the item has a label row, otherwise
        /// blanks them. Setting Text fires TextChanged before the snapshots are updated, so the
        /// final TestSaveButtonEnable call is what sets the Save state against the new snapshot.
        /// </summary>
        private void loadLabelInfo(string itemCode, Language inputLanguage) {
            DTO_ItemLabel labelInfo = new DTO_ItemLabel();
            labelInfo.Connection = NewDbConnection();
            labelInfo.dbOpen();
    
            if (labelInfo.IsItemLabelExists(itemCode)) {
                tbxInstruction.Text = labelInfo.GetInstruction(itemCode, inputLanguage);
                tbxWhenToUse.Text = labelInfo.GetWhenToUse(itemCode, inputLanguage);
                tbxUseFor.Text = labelInfo.GetUseFor(itemCode, inputLanguage);
                tbxWarning.Text = labelInfo.GetWarning(itemCode, inputLanguage);
    
                // Snapshots are taken after filling so that freshly loaded text counts as
                // unchanged.
                orgInstruction = tbxInstruction.Text;
                orgWhenToUse = tbxWhenToUse.Text;
                orgUseFor = tbxUseFor.Text;
                orgWarning = tbxWarning.Text;
            }
            else {
                tbxInstruction.Text = String.Empty;
                tbxWhenToUse.Text = String.Empty;
                tbxUseFor.Text = String.Empty;
                tbxWarning.Text = String.Empty;
            }
    
            labelInfo.dbClose();
            TestSaveButtonEnable();
        }
    
        /// <summary>
        /// Only overwrites the text boxes; nothing is saved until Save is pressed. The TextChanged
        /// handlers enable Save if the copied text differs from the snapshot.
        /// </summary>
        private void copy_info(Language inputLanguage) {
            DTO_GenNameLabel genNameLabelInfo = new DTO_GenNameLabel();
            genNameLabelInfo.Connection = this.NewDbConnection();
            genNameLabelInfo.dbOpen();
    
            tbxInstruction.Text = genNameLabelInfo.GetInstruction(genNameId, inputLanguage);
            tbxWhenToUse.Text = genNameLabelInfo.GetWhenToUse(genNameId, inputLanguage);
            tbxUseFor.Text = genNameLabelInfo.GetUseFor(genNameId, inputLanguage);
            tbxWarning.Text = genNameLabelInfo.GetWarning(genNameId, inputLanguage);
    
            genNameLabelInfo.dbClose();
        }
    
        /// <summary>
        /// Thai mode always disables the English copy button. The Thai one is enabled only when a
        /// generic-name label exists and has Thai data; the caption and its colour show whether any
        /// generic label exists.
        /// </summary>
        private void setToThai() {
            imbCopyGenNameEng.Enabled = false;
            imbCopyGenNameEng.ImageButtonNormal = global::BradeLix.Properties.Resources.ico_copy_eng02_x;
    
            DTO_GenNameLabel genNameLabelInfo = new DTO_GenNameLabel();
            genNameLabelInfo.Connection = this.NewDbConnection();
            genNameLabelInfo.dbOpen();
            if (genNameLabelInfo.IsGenNameLabelExists(genNameId)) {
                // The first check asks whether any generic label row exists; this one asks whether
                // it has Thai content.
                bool flagCopy = genNameLabelInfo.IsGenNameLabelExists(genNameId, Language.Thai);
                imbCopyGenNameThai.Enabled = flagCopy;
                imbCopyGenNameThai.ImageButtonNormal = flagCopy ? global::BradeLix.Properties.Resources.ico_copy_thai02 : global::BradeLix.Properties.Resources.ico_copy_thai02_x;
                lbCopyFromGenName.Text = "คัดลอกจากฉลากสำหรับชื่อสามัญฯ";
                lbCopyFromGenName.ForeColor = Color.Navy;
            }
            else {
                imbCopyGenNameThai.Enabled = false;
                imbCopyGenNameThai.ImageButtonNormal = global::BradeLix.Properties.Resources.ico_copy_thai02_x;
                lbCopyFromGenName.Text = "ไม่มีข้อมูลฉลากสำหรับชื่อสามัญฯ";
                lbCopyFromGenName.ForeColor = Color.DarkGray;
            }
            genNameLabelInfo.dbClose();
    
        }
    
        /// <summary>
        /// Mirror of setToThai for English: the Thai copy button is always disabled, and the
        /// English one depends on English generic-label data.
        /// </summary>
        private void setToEng() {
            imbCopyGenNameThai.Enabled = false;
            imbCopyGenNameThai.ImageButtonNormal = global::BradeLix.Properties.Resources.ico_copy_thai02_x;
    
            DTO_GenNameLabel genNameLabelInfo = new DTO_GenNameLabel();
            genNameLabelInfo.Connection = this.NewDbConnection();
            genNameLabelInfo.dbOpen();
            if (genNameLabelInfo.IsGenNameLabelExists(genNameId)) {
                bool flagCopy = genNameLabelInfo.IsGenNameLabelExists(genNameId, Language.English);
                imbCopyGenNameEng.Enabled = flagCopy;
                imbCopyGenNameEng.ImageButtonNormal = flagCopy ? global::BradeLix.Properties.Resources.ico_copy_eng02 : global::BradeLix.Properties.Resources.ico_copy_eng02_x;
                lbCopyFromGenName.Text = "คัดลอกจากฉลากสำหรับชื่อสามัญฯ";
                lbCopyFromGenName.ForeColor = Color.Navy;
            }
            else {
                imbCopyGenNameEng.Enabled = false;
                imbCopyGenNameEng.ImageButtonNormal = global::BradeLix.Properties.Resources.ico_copy_eng02_x;
                lbCopyFromGenName.Text = "ไม่มีข้อมูลฉลากสำหรับชื่อสามัญฯ";
                lbCopyFromGenName.ForeColor = Color.DarkGray;
            }
    
            genNameLabelInfo.dbClose();
        }
    
        /// <summary>
        /// Builds the WHERE text with single quotes doubled, so code O'X becomes item_code='O''X';
        /// a null code is treated as empty.
        /// </summary>
        private string itemCodeCondition() {
            return "item_code='" + (itemCode ?? String.Empty).Replace("'", "''") + "'";
        }
    
        /// <summary>
        /// Returns true on success. On any exception it shows the message and returns false, and
        /// the snapshots stay as they were.
        /// </summary>
        private bool SaveAllInfo() {
            bool flag = true;
            try {
                DTO_ItemLabel labelInfo = new DTO_ItemLabel();
                labelInfo.Connection = NewDbConnection();
                labelInfo.dbOpen();
    
                // Stays true only when all four boxes are empty or whitespace.
                bool flagBlank = true;
                // ตรวจสอบว่า ถ้าพบว่าภาษาที่เลือกพิมพ์ลงในช่องที่ป็นข้อมูลต่าง ๆ แล้ว ไม่ให้ลบภาษาอื่น ๆ ที่มีอยู่ในช่องเหล่านั้นออก
                if (!String.IsNullOrWhiteSpace(tbxInstruction.Text)) flagBlank = false;
                if (!String.IsNullOrWhiteSpace(tbxWhenToUse.Text)) flagBlank = false;
                if (!String.IsNullOrWhiteSpace(tbxUseFor.Text)) flagBlank = false;
                if (!String.IsNullOrWhiteSpace(tbxWarning.Text)) flagBlank = false;
                // Values are trimmed before writing, but the boxes keep their untrimmed text.
                string lang = (inputLanguage == Language.English) ? "_en" : "";
                labelInfo.SetValue("instruction" + lang, tbxInstruction.Text.Trim());
                labelInfo.SetValue("when_to_use" + lang, tbxWhenToUse.Text.Trim());
                labelInfo.SetValue("use_for" + lang, tbxUseFor.Text.Trim());
                labelInfo.SetValue("warning" + lang, tbxWarning.Text.Trim());
                // Updates the existing row by item code; otherwise inserts a new row, which needs
                // item_code set first.
                if (labelInfo.IsItemLabelExists(itemCode)) {
                    labelInfo.Update(itemCodeCondition());
                }
                else {
                    labelInfo.SetValue("item_code", itemCode);
                    labelInfo.Insert();
                }
    
                // The current language is blank, so the other language's columns are read. The row
                // is deleted only if it exists and all four are empty; DBNull.ToString gives an
                // empty string, so NULL counts as empty. For example, Thai cleared with English
                // all empty deletes the row, while an English warning keeps the row with blank
                // Thai columns.
                if (flagBlank) {
                    // delete
                    bool flagEmpty = false;
                    DataTable dt;
                    // Entering English means the Thai (unsuffixed) columns decide the delete.
                    if (inputLanguage == Language.English) {
                        dt = labelInfo.GetDataTable(new string[] { "instruction", "when_to_use", "use_for", "warning" }, itemCodeCondition());
                        if (dt.Rows.Count > 0) {
                            if (dt.Rows[0]["instruction"].ToString() == String.Empty)
                                if (dt.Rows[0]["when_to_use"].ToString() == String.Empty)
                                    if (dt.Rows[0]["use_for"].ToString() == String.Empty)
                                        if (dt.Rows[0]["warning"].ToString() == String.Empty)
                                            flagEmpty = true;
                        }
                    }
                    else {
                        dt = labelInfo.GetDataTable(new string[] { "instruction_en", "when_to_use_en", "use_for_en", "warning_en" }, itemCodeCondition());
                        if (dt.Rows.Count > 0) {
                            if (dt.Rows[0]["instruction_en"].ToString() == String.Empty)
                                if (dt.Rows[0]["when_to_use_en"].ToString() == String.Empty)
                                    if (dt.Rows[0]["use_for_en"].ToString() == String.Empty)
                                        if (dt.Rows[0]["warning_en"].ToString() == String.Empty)
                                            flagEmpty = true;
                        }
                    }
                    if (flagEmpty) labelInfo.Delete(itemCodeCondition());
                }
    
                labelInfo.dbClose();
    
                // The snapshots match the untrimmed box text, so Save becomes disabled right after
                // saving.
                orgInstruction = tbxInstruction.Text;
                orgWhenToUse = tbxWhenToUse.Text;
                orgUseFor = tbxUseFor.Text;
                orgWarning = tbxWarning.Text;
            }
            catch (Exception ex) {
                flag = false;
                MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return flag;
        }
    
        /// <summary>
        /// CheckedChanged fires on both radios when switching; the Checked test makes only the
        /// newly selected one act. Edits that were not saved are replaced by the reload without a
        /// prompt.
        /// </summary>
        private void radThai_CheckedChanged( object sender, EventArgs e ) {
            if (radThai.Checked) {
                this.InputLanguage = Language.Thai;
                loadLabelInfo(itemCode, this.inputLanguage);
                setToThai();
            }
        }
    
        private void radEng_CheckedChanged( object sender, EventArgs e ) {
            if (radEng.Checked) {
                this.InputLanguage = Language.English;
                loadLabelInfo(itemCode, this.inputLanguage);
                setToEng();
            }
        }
    
        /// <summary>
        /// Copies the Thai generic-label text into the boxes.
        /// </summary>
        private void imbCopyGenNameThai_ImageButtonMouseClick() {
            copy_info(Language.Thai);
        }
    
        /// <summary>
        /// Copies the English generic-label text into the boxes.
        /// </summary>
        private void imbCopyGenNameEng_ImageButtonMouseClick() {
            copy_info(Language.English);
        }
    
        /// <summary>
        /// Each of the four TextChanged handlers re-evaluates the Save button.
        /// </summary>
        private void tbxInstruction_TextChanged(object sender, EventArgs e) {
            TestSaveButtonEnable();
        }
    
        private void tbxWhenToUse_TextChanged(object sender, EventArgs e) {
            TestSaveButtonEnable();
        }
    
        private void tbxUseFor_TextChanged(object sender, EventArgs e) {
            TestSaveButtonEnable();
        }
    
        private void tbxWarning_TextChanged(object sender, EventArgs e) {
            TestSaveButtonEnable();
        }
    
        /// <summary>
        /// Clearing fires TextChanged, so Save becomes enabled if anything was loaded; saving blank
        /// boxes then goes through the delete check.
        /// </summary>
        private void btClear_Click(object sender, EventArgs e) {
            tbxInstruction.Text = String.Empty;
            tbxWhenToUse.Text = String.Empty;
            tbxUseFor.Text = String.Empty;
            tbxWarning.Text = String.Empty;
        }
    
        /// <summary>
        /// Closes only on a successful save; after a failure the dialog stays open with the edits
        /// intact.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e) {
            if (SaveAllInfo()) {
                Close();
            }
        }
    
        /// <summary>
        /// Releases the designer components container, which holds toolTip1.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        /// <summary>
        /// Designer layout. The four text boxes are multiline and limited to 80 characters, and
        /// both copy buttons start disabled until setToThai or setToEng runs.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_SetItemLabel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbTradeName = new System.Windows.Forms.Label();
            this.lbGenName = new System.Windows.Forms.Label();
            this.tbxWarning = new System.Windows.Forms.TextBox();
            this.tbxUseFor = new System.Windows.Forms.TextBox();
            this.tbxWhenToUse = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imbCopyGenNameEng = new BradeLix.CTL_ImageButton();
            this.imbCopyGenNameThai = new BradeLix.CTL_ImageButton();
            this.tbxInstruction = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btSave = new System.Windows.Forms.Button();
            this.lbCopyFromGenName = new System.Windows.Forms.Label();
            this.radEng = new System.Windows.Forms.RadioButton();
            this.radThai = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btClear = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lbTradeName);
            this.panel1.Controls.Add(this.lbGenName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(716, 73);
            this.panel1.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Silver;
            this.label7.Location = new System.Drawing.Point(9, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 16);
            this.label7.TabIndex = 2;
            this.label7.Text = "ชื่อการค้า :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Silver;
            this.label6.Location = new System.Drawing.Point(9, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "ชื่อสามัญทางยา :";
            // 
            // lbTradeName
            // 
            this.lbTradeName.AutoSize = true;
            this.lbTradeName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTradeName.ForeColor = System.Drawing.Color.Lime;
            this.lbTradeName.Location = new System.Drawing.Point(108, 39);
            this.lbTradeName.Name = "lbTradeName";
            this.lbTradeName.Size = new System.Drawing.Size(108, 18);
            this.lbTradeName.TabIndex = 3;
            this.lbTradeName.Text = "lbTradeName";
            // 
            // lbGenName
            // 
            this.lbGenName.AutoSize = true;
            this.lbGenName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGenName.ForeColor = System.Drawing.Color.Yellow;
            this.lbGenName.Location = new System.Drawing.Point(108, 9);
            this.lbGenName.Name = "lbGenName";
            this.lbGenName.Size = new System.Drawing.Size(55, 18);
            this.lbGenName.TabIndex = 1;
            this.lbGenName.Text = "label1";
            // 
            // tbxWarning
            // 
            this.tbxWarning.Location = new System.Drawing.Point(375, 272);
            this.tbxWarning.MaxLength = 80;
            this.tbxWarning.Multiline = true;
            this.tbxWarning.Name = "tbxWarning";
            this.tbxWarning.Size = new System.Drawing.Size(319, 56);
            this.tbxWarning.TabIndex = 12;
            this.tbxWarning.TextChanged += new System.EventHandler(this.tbxWarning_TextChanged);
            // 
            // tbxUseFor
            // 
            this.tbxUseFor.Location = new System.Drawing.Point(26, 272);
            this.tbxUseFor.MaxLength = 80;
            this.tbxUseFor.Multiline = true;
            this.tbxUseFor.Name = "tbxUseFor";
            this.tbxUseFor.Size = new System.Drawing.Size(319, 56);
            this.tbxUseFor.TabIndex = 10;
            this.tbxUseFor.TextChanged += new System.EventHandler(this.tbxUseFor_TextChanged);
            // 
            // tbxWhenToUse
            // 
            this.tbxWhenToUse.Location = new System.Drawing.Point(375, 180);
            this.tbxWhenToUse.MaxLength = 80;
            this.tbxWhenToUse.Multiline = true;
            this.tbxWhenToUse.Name = "tbxWhenToUse";
            this.tbxWhenToUse.Size = new System.Drawing.Size(319, 56);
            this.tbxWhenToUse.TabIndex = 8;
            this.tbxWhenToUse.TextChanged += new System.EventHandler(this.tbxWhenToUse_TextChanged);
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
            this.imbCopyGenNameEng.Location = new System.Drawing.Point(423, 124);
            this.imbCopyGenNameEng.Margin = new System.Windows.Forms.Padding(0);
            this.imbCopyGenNameEng.Name = "imbCopyGenNameEng";
            this.imbCopyGenNameEng.Size = new System.Drawing.Size(28, 25);
            this.imbCopyGenNameEng.TabIndex = 3;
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
            this.imbCopyGenNameThai.Location = new System.Drawing.Point(375, 124);
            this.imbCopyGenNameThai.Margin = new System.Windows.Forms.Padding(0);
            this.imbCopyGenNameThai.Name = "imbCopyGenNameThai";
            this.imbCopyGenNameThai.Size = new System.Drawing.Size(28, 25);
            this.imbCopyGenNameThai.TabIndex = 2;
            this.toolTip1.SetToolTip(this.imbCopyGenNameThai, "คัดลอกภาษาไทย");
            this.imbCopyGenNameThai.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.imbCopyGenNameThai_ImageButtonMouseClick);
            // 
            // tbxInstruction
            // 
            this.tbxInstruction.Location = new System.Drawing.Point(26, 180);
            this.tbxInstruction.MaxLength = 80;
            this.tbxInstruction.Multiline = true;
            this.tbxInstruction.Name = "tbxInstruction";
            this.tbxInstruction.Size = new System.Drawing.Size(319, 56);
            this.tbxInstruction.TabIndex = 6;
            this.tbxInstruction.TextChanged += new System.EventHandler(this.tbxInstruction_TextChanged);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label5.Image = global::BradeLix.Properties.Resources.caption_bar_blue_short03;
            this.label5.Location = new System.Drawing.Point(375, 252);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(319, 20);
            this.label5.TabIndex = 11;
            this.label5.Text = "คำเตือนการใช้ยา";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label8.Image = global::BradeLix.Properties.Resources.caption_bar_blue_short03;
            this.label8.Location = new System.Drawing.Point(26, 252);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(319, 20);
            this.label8.TabIndex = 9;
            this.label8.Text = "สรรพคุณ";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label9.Image = global::BradeLix.Properties.Resources.caption_bar_blue_short03;
            this.label9.Location = new System.Drawing.Point(375, 160);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(319, 20);
            this.label9.TabIndex = 7;
            this.label9.Text = "ขนาดที่ใช้";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label10.Image = global::BradeLix.Properties.Resources.caption_bar_blue_short03;
            this.label10.Location = new System.Drawing.Point(26, 160);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(318, 20);
            this.label10.TabIndex = 5;
            this.label10.Text = "วิธีใช้";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btSave
            // 
            this.btSave.ForeColor = System.Drawing.Color.Green;
            this.btSave.Image = global::BradeLix.Properties.Resources.bt_icon_save3;
            this.btSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSave.Location = new System.Drawing.Point(595, 342);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(99, 31);
            this.btSave.TabIndex = 13;
            this.btSave.Text = "บันทึก";
            this.btSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // lbCopyFromGenName
            // 
            this.lbCopyFromGenName.AutoSize = true;
            this.lbCopyFromGenName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCopyFromGenName.ForeColor = System.Drawing.Color.Navy;
            this.lbCopyFromGenName.Location = new System.Drawing.Point(458, 125);
            this.lbCopyFromGenName.Name = "lbCopyFromGenName";
            this.lbCopyFromGenName.Size = new System.Drawing.Size(241, 18);
            this.lbCopyFromGenName.TabIndex = 4;
            this.lbCopyFromGenName.Text = "คัดลอกจากฉลากสำหรับชื่อสามัญฯ";
            // 
            // radEng
            // 
            this.radEng.Image = global::BradeLix.Properties.Resources.flag_lang_eng01;
            this.radEng.Location = new System.Drawing.Point(157, 24);
            this.radEng.Name = "radEng";
            this.radEng.Size = new System.Drawing.Size(123, 31);
            this.radEng.TabIndex = 1;
            this.radEng.UseVisualStyleBackColor = true;
            this.radEng.CheckedChanged += new System.EventHandler(this.radEng_CheckedChanged);
            // 
            // radThai
            // 
            this.radThai.Checked = true;
            this.radThai.Image = global::BradeLix.Properties.Resources.flag_lang_thai01;
            this.radThai.Location = new System.Drawing.Point(28, 24);
            this.radThai.Name = "radThai";
            this.radThai.Size = new System.Drawing.Size(123, 31);
            this.radThai.TabIndex = 0;
            this.radThai.TabStop = true;
            this.radThai.UseVisualStyleBackColor = true;
            this.radThai.CheckedChanged += new System.EventHandler(this.radThai_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radThai);
            this.groupBox1.Controls.Add(this.radEng);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(26, 81);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(306, 68);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ภาษาที่ต้องการบันทึก";
            // 
            // btClear
            // 
            this.btClear.ForeColor = System.Drawing.Color.Green;
            this.btClear.Image = global::BradeLix.Properties.Resources.ico_eraser01;
            this.btClear.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClear.Location = new System.Drawing.Point(496, 342);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(93, 31);
            this.btClear.TabIndex = 14;
            this.btClear.Text = "Clear";
            this.btClear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // form_SetItemLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(716, 388);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.imbCopyGenNameEng);
            this.Controls.Add(this.imbCopyGenNameThai);
            this.Controls.Add(this.lbCopyFromGenName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tbxWarning);
            this.Controls.Add(this.tbxUseFor);
            this.Controls.Add(this.tbxWhenToUse);
            this.Controls.Add(this.tbxInstruction);
            this.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_SetItemLabel";
            this.Text = "กำหนดข้อมูลในฉลากยา (ตามสินค้า)";
            this.Load += new System.EventHandler(this.form_SetItemLabel_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
