/*
 * Renames one customer-type code. The old code comes in through the constructor, and the user
 * types the new one. apply checks it before doChangeCustomerType opens a connection and
 * transaction of its own. The form closes only after a committed change; a refused or failed
 * change leaves it open for another try.
 */
using System;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Changes the code of a customer type (FormCRM, CTP tab) through VO_CustomerType.ChangeCustomerType
    /// in one transaction, and raises CustomerTypeChangeCompleted with the new code once committed.
    /// </summary>
    public class frmSale_ChangeCustomerType : UI_FORM_BASE_DB
    {
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxFromCustomerType;
        private System.Windows.Forms.TextBox tbxToCustomerType;
        private System.Windows.Forms.Label lbCustomerTypeName;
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

        /// <summary>
        /// The old-code box is read-only; the new-code box upper-cases typed text and takes at most
        /// 20 characters. The button, Enter-key, Shown and MouseDown handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxFromCustomerType = new System.Windows.Forms.TextBox();
            this.tbxToCustomerType = new System.Windows.Forms.TextBox();
            this.lbCustomerTypeName = new System.Windows.Forms.Label();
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
            this.label1.Text = "เปลี่ยนประเภทลูกค้าจาก";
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
            this.label3.Text = "ชื่อประเภทลูกค้า";
            // 
            // tbxFromCustomerType
            // 
            this.tbxFromCustomerType.Location = new System.Drawing.Point(180, 38);
            this.tbxFromCustomerType.MaxLength = 20;
            this.tbxFromCustomerType.Name = "tbxFromCustomerType";
            this.tbxFromCustomerType.ReadOnly = true;
            this.tbxFromCustomerType.Size = new System.Drawing.Size(204, 23);
            this.tbxFromCustomerType.TabIndex = 3;
            // 
            // tbxToCustomerType
            // 
            this.tbxToCustomerType.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxToCustomerType.Location = new System.Drawing.Point(180, 75);
            this.tbxToCustomerType.MaxLength = 20;
            this.tbxToCustomerType.Name = "tbxToCustomerType";
            this.tbxToCustomerType.Size = new System.Drawing.Size(204, 23);
            this.tbxToCustomerType.TabIndex = 4;
            this.tbxToCustomerType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxToCustomerType_KeyDown);
            // 
            // lbCustomerTypeName
            // 
            this.lbCustomerTypeName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbCustomerTypeName.ForeColor = System.Drawing.Color.Navy;
            this.lbCustomerTypeName.Location = new System.Drawing.Point(177, 119);
            this.lbCustomerTypeName.Name = "lbCustomerTypeName";
            this.lbCustomerTypeName.Size = new System.Drawing.Size(270, 40);
            this.lbCustomerTypeName.TabIndex = 5;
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
            // frmSale_ChangeCustomerType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(459, 208);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lbCustomerTypeName);
            this.Controls.Add(this.tbxToCustomerType);
            this.Controls.Add(this.tbxFromCustomerType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "frmSale_ChangeCustomerType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "เปลี่ยนรหัสประเภทลูกค้า";
            this.Shown += new System.EventHandler(this.frmSale_ChangeCustomerType_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmSale_ChangeCustomerType_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public event CustomerTypeChangeCompletedHandler CustomerTypeChangeCompleted;

        string fromCustomerType = "";

        /// <summary>
        /// The name label shows the old type's name, read once here, and is not refreshed as the
        /// new code is typed.
        /// </summary>
        public frmSale_ChangeCustomerType(string changeFromCustomerType)
        {
            InitializeComponent();
            fromCustomerType = changeFromCustomerType;
            tbxFromCustomerType.Text = fromCustomerType;
            tbxToCustomerType.Text = fromCustomerType;

            DTO_CustomerType dto = new DTO_CustomerType();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            lbCustomerTypeName.Text = dto.GetCustomerTypeName(fromCustomerType);
            dto.dbClose();
        }

        private void frmSale_ChangeCustomerType_Shown(object sender, EventArgs e)
        {
            tbxToCustomerType.Focus();
            // Selecting the prefilled code lets the user replace it just by typing.
            tbxToCustomerType.SelectAll();
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                // Closing by Escape or by the cancel button raises no event, so the caller hears
                // only about successful changes.
                case Keys.Escape: this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        private bool doChangeCustomerType()
        {
            string toCustomerType = tbxToCustomerType.Text;
            // An exact, case-sensitive comparison; an unchanged code is refused before any
            // connection is opened.
            if (toCustomerType == fromCustomerType)
            {
                MessageBox.Show("รหัสประเภทลูกค้าต้นทางและปลายทางเป็นรหัสเดียวกัน !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            bool retVal;
            NpgsqlConnection newConn = NewDbConnection();
            newConn.Open();
            NpgsqlTransaction objTrans = newConn.BeginTransaction();
            try
            {
                VO_CustomerType vo = new VO_CustomerType();
                vo.Connection = newConn;
                vo.SetTransaction(objTrans);
                retVal = vo.ChangeCustomerType(fromCustomerType, toCustomerType, true);
                // A false result rolls back just as an exception does, so both undo this
                // transaction and return false with no message from this method.
                if (retVal) objTrans.Commit(); else objTrans.Rollback();
            }
            catch
            {
                retVal = false;
                objTrans.Rollback();
            }
            newConn.Close();

            // Raised only after the commit and after the connection is closed, and it carries the
            // new code.
            if (retVal && CustomerTypeChangeCompleted != null)
                CustomerTypeChangeCompleted(new CustomerTypeChangeCompletedArgs(toCustomerType));
            return retVal;
        }

        private void apply()
        {
            if (tbxToCustomerType.Text == string.Empty)
            {
                if (MessageBox.Show("กรุณาป้อนรหัสประเภทลูกค้าที่ต้องการเปลี่ยนใหม่", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK) tbxToCustomerType.Focus();
                return;
            }
            // Reached only with a non-empty code; a rejected code shows the validator's own
            // message.
            CodeValidation validation = UTIL_Validate.IsValidCode(tbxToCustomerType.Text);
            if (!validation.IsValid)
            {
                if (MessageBox.Show(validation.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    tbxToCustomerType.Focus();
                    tbxToCustomerType.SelectAll();
                }
                return;
            }
            // On false the form stays open with the typed code, so the user can correct it or
            // cancel.
            if (doChangeCustomerType()) this.Close();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            apply();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tbxToCustomerType_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter only moves focus to OK; a second Enter then presses the focused button.
            if (e.KeyCode == Keys.Enter) btOk.Focus();
        }

        private void frmSale_ChangeCustomerType_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the capture and sending a caption left-button-down lets the user drag
                // the window from any point of its client area.
                UI_FORM_BASE.ReleaseCapture();
                UI_FORM_BASE.SendMessage(this.Handle, UI_FORM_BASE.WM_NCLBUTTONDOWN, UI_FORM_BASE.HT_CAPTION, 0);
            }
        }
    }
}
