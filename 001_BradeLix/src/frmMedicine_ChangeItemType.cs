/*
 * Renames an item category code. The constructor shows the old code in both boxes and fetches its
 * description through DTO_ItemType on a short-lived connection. OK runs apply, which rejects empty
 * or invalid input, then doChangeItemType. That method reads the target straight from the box,
 * opens its own transaction and hands the rename to VO_ItemType.ChangeItemType. Success raises
 * ItemTypeChangeComplete and closes the form; failure leaves it open.
 */
using System;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Changes the code of an item category (FormItem, ITT tab) through VO_ItemType.ChangeItemType
    /// in one transaction, and raises ItemTypeChangeComplete with the new code once committed.
    /// </summary>
    public class frmMedicine_ChangeItemType : UI_FORM_BASE_DB
    {
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxFromItemType;
        private System.Windows.Forms.TextBox tbxToItemType;
        private System.Windows.Forms.Label lbItemTypeDesc;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxFromItemType = new System.Windows.Forms.TextBox();
            this.tbxToItemType = new System.Windows.Forms.TextBox();
            this.lbItemTypeDesc = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "เปลี่ยนรหัสหมวดสินค้าจาก";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "เปลี่ยนเป็น";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "ชื่อหมวดสินค้า";
            // 
            // tbxFromItemType
            // 
            this.tbxFromItemType.Location = new System.Drawing.Point(180, 38);
            this.tbxFromItemType.MaxLength = 20;
            this.tbxFromItemType.Name = "tbxFromItemType";
            this.tbxFromItemType.ReadOnly = true;
            this.tbxFromItemType.Size = new System.Drawing.Size(204, 23);
            this.tbxFromItemType.TabIndex = 3;
            // 
            // tbxToItemType
            // 
            this.tbxToItemType.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxToItemType.Location = new System.Drawing.Point(180, 75);
            this.tbxToItemType.MaxLength = 20;
            this.tbxToItemType.Name = "tbxToItemType";
            this.tbxToItemType.Size = new System.Drawing.Size(204, 23);
            this.tbxToItemType.TabIndex = 4;
            this.tbxToItemType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxToItemType_KeyDown);
            // 
            // lbItemTypeDesc
            // 
            this.lbItemTypeDesc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbItemTypeDesc.ForeColor = System.Drawing.Color.Navy;
            this.lbItemTypeDesc.Location = new System.Drawing.Point(177, 119);
            this.lbItemTypeDesc.Name = "lbItemTypeDesc";
            this.lbItemTypeDesc.Size = new System.Drawing.Size(270, 40);
            this.lbItemTypeDesc.TabIndex = 5;
            // 
            // btOk
            // 
            this.btOk.Image = global::BradeLix.Properties.Resources.bt_ok;
            this.btOk.Location = new System.Drawing.Point(290, 170);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 26);
            this.btOk.TabIndex = 6;
            this.btOk.Text = "ตกลง";
            this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Image = global::BradeLix.Properties.Resources.bt_cancel;
            this.btCancel.Location = new System.Drawing.Point(372, 170);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 26);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmMedicine_ChangeItemType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(459, 208);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lbItemTypeDesc);
            this.Controls.Add(this.tbxToItemType);
            this.Controls.Add(this.tbxFromItemType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "frmMedicine_ChangeItemType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "เปลี่ยนรหัสหมวดสินค้า";
            this.Shown += new System.EventHandler(this.frmMedicine_ChangeItemType_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMedicine_ChangeItemType_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Raised only after a commit, with the new code; when nobody has subscribed it is null and
        /// is not called.
        /// </summary>
        public event ItemTypeChangeCompletedHandler ItemTypeChangeComplete;

        /// <summary>
        /// The old code, set once by the constructor.
        /// </summary>
        string fromItemType = "";

        public frmMedicine_ChangeItemType(string changeFromItemType)
        {
            InitializeComponent();
            fromItemType = changeFromItemType;
            tbxFromItemType.Text = fromItemType;
            // Seeding the target with the old code means that pressing OK without editing reaches
            // the same-code warning in doChangeItemType.
            tbxToItemType.Text = fromItemType;

            DTO_ItemType dto = new DTO_ItemType();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            lbItemTypeDesc.Text = dto.GetItemTypeDescription(fromItemType);
            dto.dbClose();
        }

        private void frmMedicine_ChangeItemType_Shown(object sender, EventArgs e)
        {
            tbxToItemType.Focus();
            tbxToItemType.SelectAll();
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape: this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        private bool doChangeItemType()
        {
            // Read from the box at the moment of applying; no field tracks keystrokes.
            string toItemType = tbxToItemType.Text;
            if (toItemType == fromItemType)
            {
                MessageBox.Show("รหัสหมวดสินค้าต้นทางและปลายทางเป็นรหัสเดียวกัน !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            bool retVal;
            NpgsqlConnection newConn = NewDbConnection();
            newConn.Open();
            // The rename's own connection and transaction, apart from the one the constructor used
            // for the description.
            NpgsqlTransaction objTrans = newConn.BeginTransaction();
            try
            {
                VO_ItemType vo = new VO_ItemType();
                vo.Connection = newConn;
                vo.SetTransaction(objTrans);
                // ChangeItemType works on the transaction set just above, so its changes are kept
                // only when it returns true.
                retVal = vo.ChangeItemType(fromItemType, toItemType, true);
                if (retVal) objTrans.Commit(); else objTrans.Rollback();
            }
            catch
            {
                // An exception from the rename is swallowed here: the transaction rolls back and
                // false is returned without a message from this method.
                retVal = false;
                objTrans.Rollback();
            }
            // Closed on every path, because the catch does not rethrow.
            newConn.Close();

            if (retVal && ItemTypeChangeComplete != null)
                ItemTypeChangeComplete(new ItemTypeChangeCompletedArgs(toItemType));
            return retVal;
        }

        private void apply()
        {
            if (tbxToItemType.Text == string.Empty)
            {
                // A box with only an OK button returns OK once dismissed, so focus goes back to
                // the empty box.
                if (MessageBox.Show("กรุณาป้อนรหัสหมวดสินค้าที่ต้องการเปลี่ยนใหม่", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK) tbxToItemType.Focus();
                return;
            }
            CodeValidation validation = UTIL_Validate.IsValidCode(tbxToItemType.Text);
            if (!validation.IsValid)
            {
                if (MessageBox.Show(validation.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    tbxToItemType.Focus();
                    tbxToItemType.SelectAll();
                }
                return;
            }
            // The form closes only after a committed rename.
            if (doChangeItemType()) this.Close();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            apply();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tbxToItemType_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has no AcceptButton, so Enter only moves focus to OK, and a further Enter
            // presses the focused button.
            if (e.KeyCode == Keys.Enter) btOk.Focus();
        }

        private void frmMedicine_ChangeItemType_MouseDown(object sender, MouseEventArgs e)
        {
            // A left-button drag anywhere on the form moves the window: capture is released, and a
            // non-client button-down on the caption is sent, as if the title bar were pressed.
            if (e.Button == MouseButtons.Left)
            {
                UI_FORM_BASE.ReleaseCapture();
                UI_FORM_BASE.SendMessage(this.Handle, UI_FORM_BASE.WM_NCLBUTTONDOWN, UI_FORM_BASE.HT_CAPTION, 0);
            }
        }
    }
}
