/*
 * Edits the label texts of one generic name id, one language at a time, against a baseline of what
 * was last loaded. Loading the form, or switching language, reads the four texts for the current
 * language and keeps copies in the org fields. Each edit compares the boxes with those copies to
 * enable Save. Switching language reloads both boxes and baseline, so unsaved edits are lost. Save
 * writes the trimmed texts to the language's columns, updates or inserts the row, deletes the row
 * when neither language has text left, and closes the form only when no exception occurred.
 */
namespace BradeLix {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Edits the drug-label texts of one generic name (inv_gen_name_label), in Thai or English
    /// (FormItem, GEN tab). Items without a label of their own print these texts.
    /// </summary>
    public class form_SetGenNameLabel : UI_FORM_BASE_DB {
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private Label lbGenName;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox tbxInstruction;
        private TextBox tbxWhenToUse;
        private TextBox tbxUseFor;
        private TextBox tbxWarning;
        private RadioButton radThai;
        private RadioButton radEng;
        private Button btClear;
        private Button btSave;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lbGenName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxInstruction = new System.Windows.Forms.TextBox();
            this.tbxWhenToUse = new System.Windows.Forms.TextBox();
            this.tbxUseFor = new System.Windows.Forms.TextBox();
            this.tbxWarning = new System.Windows.Forms.TextBox();
            this.radThai = new System.Windows.Forms.RadioButton();
            this.radEng = new System.Windows.Forms.RadioButton();
            this.btClear = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbGenName
            // 
            this.lbGenName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbGenName.ForeColor = System.Drawing.Color.Navy;
            this.lbGenName.Location = new System.Drawing.Point(20, 15);
            this.lbGenName.Name = "lbGenName";
            this.lbGenName.Size = new System.Drawing.Size(430, 20);
            this.lbGenName.TabIndex = 0;
            // 
            // radThai
            // 
            this.radThai.AutoSize = true;
            this.radThai.Checked = true;
            this.radThai.Location = new System.Drawing.Point(130, 45);
            this.radThai.Name = "radThai";
            this.radThai.Size = new System.Drawing.Size(60, 20);
            this.radThai.TabIndex = 1;
            this.radThai.TabStop = true;
            this.radThai.Text = "ไทย";
            this.radThai.CheckedChanged += new System.EventHandler(this.radLanguage_CheckedChanged);
            // 
            // radEng
            // 
            this.radEng.AutoSize = true;
            this.radEng.Location = new System.Drawing.Point(210, 45);
            this.radEng.Name = "radEng";
            this.radEng.Size = new System.Drawing.Size(70, 20);
            this.radEng.TabIndex = 2;
            this.radEng.Text = "English";
            this.radEng.CheckedChanged += new System.EventHandler(this.radLanguage_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "วิธีใช้";
            // 
            // tbxInstruction
            // 
            this.tbxInstruction.Location = new System.Drawing.Point(130, 75);
            this.tbxInstruction.MaxLength = 80;
            this.tbxInstruction.Name = "tbxInstruction";
            this.tbxInstruction.Size = new System.Drawing.Size(320, 23);
            this.tbxInstruction.TabIndex = 4;
            this.tbxInstruction.TextChanged += new System.EventHandler(this.tbx_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 110);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "เวลาที่ใช้";
            // 
            // tbxWhenToUse
            // 
            this.tbxWhenToUse.Location = new System.Drawing.Point(130, 107);
            this.tbxWhenToUse.MaxLength = 80;
            this.tbxWhenToUse.Name = "tbxWhenToUse";
            this.tbxWhenToUse.Size = new System.Drawing.Size(320, 23);
            this.tbxWhenToUse.TabIndex = 6;
            this.tbxWhenToUse.TextChanged += new System.EventHandler(this.tbx_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 142);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "ใช้สำหรับ";
            // 
            // tbxUseFor
            // 
            this.tbxUseFor.Location = new System.Drawing.Point(130, 139);
            this.tbxUseFor.MaxLength = 80;
            this.tbxUseFor.Name = "tbxUseFor";
            this.tbxUseFor.Size = new System.Drawing.Size(320, 23);
            this.tbxUseFor.TabIndex = 8;
            this.tbxUseFor.TextChanged += new System.EventHandler(this.tbx_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 174);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "คำเตือน";
            // 
            // tbxWarning
            // 
            this.tbxWarning.Location = new System.Drawing.Point(130, 171);
            this.tbxWarning.MaxLength = 80;
            this.tbxWarning.Name = "tbxWarning";
            this.tbxWarning.Size = new System.Drawing.Size(320, 23);
            this.tbxWarning.TabIndex = 10;
            this.tbxWarning.TextChanged += new System.EventHandler(this.tbx_TextChanged);
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(130, 210);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 26);
            this.btClear.TabIndex = 11;
            this.btClear.Text = "ล้าง";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btSave
            // 
            this.btSave.Enabled = false;
            this.btSave.Location = new System.Drawing.Point(375, 210);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 26);
            this.btSave.TabIndex = 12;
            this.btSave.Text = "บันทึก";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // form_SetGenNameLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(470, 250);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.tbxWarning);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxUseFor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxWhenToUse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxInstruction);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radEng);
            this.Controls.Add(this.radThai);
            this.Controls.Add(this.lbGenName);
            this.Name = "form_SetGenNameLabel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ฉลากยาตามชื่อสามัญ";
            this.Load += new System.EventHandler(this.form_SetGenNameLabel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Key for every read and write in this form.
        /// </summary>
        private int genericNameId = 0;
        /// <summary>
        /// Selects the column set that is read and written. Thai is the default, matching the
        /// checked radio button.
        /// </summary>
        private Language inputLanguage = Language.Thai;
        /// <summary>
        /// Baseline copies of the four texts as last loaded or saved. Save is enabled only while
        /// some box differs from its copy.
        /// </summary>
        private string orgInstruction = String.Empty;
        private string orgWhenToUse = String.Empty;
        private string orgUseFor = String.Empty;
        private string orgWarning = String.Empty;

        public form_SetGenNameLabel(int genericNameId) {
            InitializeComponent();
            this.genericNameId = genericNameId;
        }

        private void form_SetGenNameLabel_Load(object sender, EventArgs e) {
            DTO_GenName genName = new DTO_GenName();
            genName.Connection = NewDbConnection();
            genName.dbOpen();
            lbGenName.Text = genName.GetGenericName(genericNameId);
            genName.dbClose();
            loadLabelInfo();
            tbxInstruction.Focus();
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys) {
            switch (keys) {
                case Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// Fills the four boxes with the stored texts of the chosen language; they become the
        /// baseline the Save button compares with.
        /// </summary>
        private void loadLabelInfo() {
            DTO_GenNameLabel labelInfo = new DTO_GenNameLabel();
            labelInfo.Connection = NewDbConnection();
            labelInfo.dbOpen();
            bool exists = labelInfo.IsGenNameLabelExists(genericNameId);
            // Without a stored row the baseline is empty, so Save stays disabled until something
            // is typed.
            orgInstruction = exists ? labelInfo.GetInstruction(genericNameId, inputLanguage) : String.Empty;
            orgWhenToUse = exists ? labelInfo.GetWhenToUse(genericNameId, inputLanguage) : String.Empty;
            orgUseFor = exists ? labelInfo.GetUseFor(genericNameId, inputLanguage) : String.Empty;
            orgWarning = exists ? labelInfo.GetWarning(genericNameId, inputLanguage) : String.Empty;
            labelInfo.dbClose();
            tbxInstruction.Text = orgInstruction;
            tbxWhenToUse.Text = orgWhenToUse;
            tbxUseFor.Text = orgUseFor;
            tbxWarning.Text = orgWarning;
            // Still needed after the four assignments: a box whose text did not change raises no
            // TextChanged, and Save would otherwise keep its state from the previous language.
            TestSaveButtonEnable();
        }

        private void TestSaveButtonEnable() {
            // Compares raw box text, so adding only spaces enables Save even though the saved
            // value is trimmed.
            btSave.Enabled = tbxInstruction.Text != orgInstruction || tbxWhenToUse.Text != orgWhenToUse
                || tbxUseFor.Text != orgUseFor || tbxWarning.Text != orgWarning;
        }

        /// <summary>
        /// Writes the chosen language's columns (inserting the row if needed); a row left with no
        /// text in either language is deleted.
        /// </summary>
        private bool SaveAllInfo() {
            bool flag = true;
            try {
                DTO_GenNameLabel labelInfo = new DTO_GenNameLabel();
                labelInfo.Connection = NewDbConnection();
                labelInfo.dbOpen();
                // Thai uses the bare column names and English adds "_en", so "instruction" becomes
                // "instruction_en". Only the chosen language's columns are written.
                string lang = (inputLanguage == Language.English) ? "_en" : "";
                labelInfo.SetValue("instruction" + lang, tbxInstruction.Text.Trim());
                labelInfo.SetValue("when_to_use" + lang, tbxWhenToUse.Text.Trim());
                labelInfo.SetValue("use_for" + lang, tbxUseFor.Text.Trim());
                labelInfo.SetValue("warning" + lang, tbxWarning.Text.Trim());
                if (labelInfo.IsGenNameLabelExists(genericNameId)) {
                    labelInfo.Update("generic_name_id=" + genericNameId.ToString());
                }
                else {
                    labelInfo.SetValue("generic_name_id", genericNameId);
                    labelInfo.Insert();
                }
                // Runs after the write, so the check sees the texts just saved.
                if (!labelInfo.IsGenNameLabelExists(genericNameId, Language.Thai)
                    && !labelInfo.IsGenNameLabelExists(genericNameId, Language.English)) {
                    labelInfo.Delete(genericNameId);
                }
                labelInfo.dbClose();

                // Resets the baseline to the untrimmed box text.
                orgInstruction = tbxInstruction.Text;
                orgWhenToUse = tbxWhenToUse.Text;
                orgUseFor = tbxUseFor.Text;
                orgWarning = tbxWarning.Text;
            }
            catch (Exception ex) {
                // The form stays open with its edits so the user can try again.
                flag = false;
                MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return flag;
        }

        private void radLanguage_CheckedChanged(object sender, EventArgs e) {
            // Both radio buttons raise this event on a switch. Returning on the one being
            // unchecked avoids loading twice.
            if (!((RadioButton)sender).Checked) return;
            inputLanguage = radEng.Checked ? Language.English : Language.Thai;
            loadLabelInfo();
        }

        private void tbx_TextChanged(object sender, EventArgs e) {
            TestSaveButtonEnable();
        }

        /// <summary>
        /// Each cleared box raises TextChanged, so Save becomes enabled when the baseline had text.
        /// Saving the empty boxes can then remove the row.
        /// </summary>
        private void btClear_Click(object sender, EventArgs e) {
            tbxInstruction.Text = String.Empty;
            tbxWhenToUse.Text = String.Empty;
            tbxUseFor.Text = String.Empty;
            tbxWarning.Text = String.Empty;
        }

        private void btSave_Click(object sender, EventArgs e) {
            // The form stays open when saving threw.
            if (SaveAllInfo()) {
                Close();
            }
        }
    }
}
