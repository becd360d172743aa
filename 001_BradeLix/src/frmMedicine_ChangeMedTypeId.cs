/*
 * Renames a medicine type code in inv_med_type and in inv_item. The constructor seeds both boxes
 * with the old code and fetches its description with a direct scalar query. OK runs apply, which
 * checks that the input is non-empty and valid, then doChangeMedType. That method opens a
 * connection and transaction and passes them to change_med_type_id for the existence checks, an
 * optional confirmation and the two UPDATEs. MedTypeChangeComplete fires, and the form closes,
 * only after a commit.
 */
using System;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Changes the code of a medicine type (FormItem, MTM tab) in inv_med_type and in every item that
    /// carries it, in one transaction, and raises MedTypeChangeComplete with the new code once committed.
    /// </summary>
    public class frmMedicine_ChangeMedTypeId : UI_FORM_BASE_DB
    {
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxFromMedType;
        private System.Windows.Forms.TextBox tbxToMedType;
        private System.Windows.Forms.Label lbMedTypeDesc;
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
            this.tbxFromMedType = new System.Windows.Forms.TextBox();
            this.tbxToMedType = new System.Windows.Forms.TextBox();
            this.lbMedTypeDesc = new System.Windows.Forms.Label();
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
            this.label1.Text = "เปลี่ยนรหัสประเภทยาจาก";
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
            this.label3.Text = "คำอธิบาย";
            // 
            // tbxFromMedType
            // 
            this.tbxFromMedType.Location = new System.Drawing.Point(180, 38);
            this.tbxFromMedType.MaxLength = 10;
            this.tbxFromMedType.Name = "tbxFromMedType";
            this.tbxFromMedType.ReadOnly = true;
            this.tbxFromMedType.Size = new System.Drawing.Size(204, 23);
            this.tbxFromMedType.TabIndex = 3;
            // 
            // tbxToMedType
            // 
            this.tbxToMedType.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxToMedType.Location = new System.Drawing.Point(180, 75);
            this.tbxToMedType.MaxLength = 10;
            this.tbxToMedType.Name = "tbxToMedType";
            this.tbxToMedType.Size = new System.Drawing.Size(204, 23);
            this.tbxToMedType.TabIndex = 4;
            this.tbxToMedType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxToMedType_KeyDown);
            // 
            // lbMedTypeDesc
            // 
            this.lbMedTypeDesc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbMedTypeDesc.ForeColor = System.Drawing.Color.Navy;
            this.lbMedTypeDesc.Location = new System.Drawing.Point(177, 119);
            this.lbMedTypeDesc.Name = "lbMedTypeDesc";
            this.lbMedTypeDesc.Size = new System.Drawing.Size(270, 40);
            this.lbMedTypeDesc.TabIndex = 5;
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
            // frmMedicine_ChangeMedTypeId
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(459, 208);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lbMedTypeDesc);
            this.Controls.Add(this.tbxToMedType);
            this.Controls.Add(this.tbxFromMedType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "frmMedicine_ChangeMedTypeId";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "เปลี่ยนรหัสประเภทยา";
            this.Shown += new System.EventHandler(this.frmMedicine_ChangeMedTypeId_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMedicine_ChangeMedTypeId_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Raised only after a commit, with the new code; when nobody has subscribed it is null and
        /// is skipped.
        /// </summary>
        public event MedTypeChangeCompletedHandler MedTypeChangeComplete;

        /// <summary>
        /// The old code, set once by the constructor.
        /// </summary>
        string fromMedType = "";

        public frmMedicine_ChangeMedTypeId(string changeFromMedType)
        {
            InitializeComponent();
            fromMedType = changeFromMedType;
            tbxFromMedType.Text = fromMedType;
            // Seeding the target with the old code means that pressing OK without editing reaches
            // the same-code warning in doChangeMedType.
            tbxToMedType.Text = fromMedType;

            // A connection used only for the description lookup and closed straight after it; no
            // transaction is passed to the query.
            NpgsqlConnection conn = NewDbConnection();
            conn.Open();
            object desc = UTIL_DbCommand.GetScalar(conn, null, "SELECT med_type_desc FROM inv_med_type WHERE med_type_id=@id",
                UTIL_DbCommand.Param("id", fromMedType));
            conn.Close();
            // A null result is shown as an empty label rather than calling ToString on it.
            lbMedTypeDesc.Text = desc == null ? string.Empty : desc.ToString();
        }

        private void frmMedicine_ChangeMedTypeId_Shown(object sender, EventArgs e)
        {
            tbxToMedType.Focus();
            tbxToMedType.SelectAll();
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

        private bool doChangeMedType()
        {
            // Read from the box at the moment of applying; no field tracks keystrokes.
            string toMedType = tbxToMedType.Text;
            if (toMedType == fromMedType)
            {
                MessageBox.Show("รหัสประเภทยาต้นทางและปลายทางเป็นรหัสเดียวกัน !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            bool retVal;
            NpgsqlConnection newConn = NewDbConnection();
            newConn.Open();
            NpgsqlTransaction objTrans = newConn.BeginTransaction();
            try
            {
                // change_med_type_id does every check and update on this connection and
                // transaction, so one rollback undoes it all.
                retVal = change_med_type_id(newConn, objTrans, fromMedType, toMedType);
                if (retVal) objTrans.Commit(); else objTrans.Rollback();
            }
            catch
            {
                // An exception from the checks or the UPDATEs is swallowed here: the transaction
                // rolls back and false is returned.
                retVal = false;
                objTrans.Rollback();
            }
            // Closed on every path, because the catch does not rethrow.
            newConn.Close();

            if (retVal && MedTypeChangeComplete != null)
                MedTypeChangeComplete(new MedTypeChangeCompletedArgs(toMedType));
            return retVal;
        }

        /// <summary>
        /// The source must exist and the target must not; when items carry the type the user
        /// confirms first. The type row and the items are updated in the caller's transaction.
        /// </summary>
        private bool change_med_type_id(NpgsqlConnection conn, NpgsqlTransaction trans, string fromMedTypeId, string toMedTypeId)
        {
            VO_MedType vo = new VO_MedType();
            vo.Connection = conn;
            vo.SetTransaction(trans);
            // A false result stops the method before any UPDATE runs, and the caller then rolls
            // back.
            if (!vo.CheckMedTypeExists(fromMedTypeId, true)) return false;

            DTO_MedType dto = new DTO_MedType();
            dto.Connection = conn;
            dto.SetTransaction(trans);
            // Checked on the same transaction, so it sees the state the updates are about to
            // change.
            if (dto.MedTypeExists(toMedTypeId))
            {
                MessageBox.Show("พบว่ามีประเภทยา '" + toMedTypeId + "' อยู่แล้ว ไม่สามารถเปลี่ยนรหัสได้", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // When the old code is in use, the user must answer Yes to go on. The default button
            // is No, so Enter declines, and No returns false so the caller rolls back. The box is
            // shown while the transaction is still open.
            if (vo.AlreadyUsed(fromMedTypeId))
            {
                if (MessageBox.Show(vo.GetAlreadyUsedMessagesString() + "\n * คุณแน่ใจหรือไม่ว่าต้องการแก้ไขประเภทยาจาก '" + fromMedTypeId + "' เป็น '" + toMedTypeId + "' ?" +
                    "\n       ตอบ Yes - โปรแกรมจะทำการแก้ไขประเภทยาให้ในทุก ๆ ตารางข้อมูลที่เกี่ยวข้องเพื่อให้คงความสอดคล้องกัน" +
                    "\n       ตอบ No  - โปรแกรมจะไม่ทำการเปลี่ยนแปลงใด ๆ",
                    APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return false;
            }
            // The type row is renamed first, then every item that carries it, both in the caller's
            // transaction. True is returned once both statements finish without an exception.
            UTIL_DbCommand.Execute(conn, trans, "UPDATE inv_med_type SET med_type_id=@to WHERE med_type_id=@from",
                UTIL_DbCommand.Param("to", toMedTypeId), UTIL_DbCommand.Param("from", fromMedTypeId));
            UTIL_DbCommand.Execute(conn, trans, "UPDATE inv_item SET med_type_id=@to WHERE med_type_id=@from",
                UTIL_DbCommand.Param("to", toMedTypeId), UTIL_DbCommand.Param("from", fromMedTypeId));
            return true;
        }

        private void apply()
        {
            if (tbxToMedType.Text == string.Empty)
            {
                // A box with only an OK button returns OK once dismissed, so focus goes back to
                // the empty box.
                if (MessageBox.Show("กรุณาป้อนรหัสประเภทยาที่ต้องการเปลี่ยนใหม่", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK) tbxToMedType.Focus();
                return;
            }
            CodeValidation validation = UTIL_Validate.IsValidCode(tbxToMedType.Text);
            if (!validation.IsValid)
            {
                if (MessageBox.Show(validation.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    tbxToMedType.Focus();
                    tbxToMedType.SelectAll();
                }
                return;
            }
            // The form closes only after a committed rename.
            if (doChangeMedType()) this.Close();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            apply();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tbxToMedType_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has no AcceptButton, so Enter only moves focus to OK, and a further Enter
            // presses the focused button.
            if (e.KeyCode == Keys.Enter) btOk.Focus();
        }

        private void frmMedicine_ChangeMedTypeId_MouseDown(object sender, MouseEventArgs e)
        {
            // A left-button drag anywhere on the form moves the window by sending a caption
            // button-down after capture is released.
            if (e.Button == MouseButtons.Left)
            {
                UI_FORM_BASE.ReleaseCapture();
                UI_FORM_BASE.SendMessage(this.Handle, UI_FORM_BASE.WM_NCLBUTTONDOWN, UI_FORM_BASE.HT_CAPTION, 0);
            }
        }
    }
}
