/*
 * Shows a modal prompt for one protected point-of-sale action and accepts only a password whose
 * owner holds that action's program item. The action is fixed at construction and decides the
 * title, the program item looked up and what runs after a match. On OK or Enter, validate queries
 * the user store through its own short-lived connection. On a match it sets DialogResult to OK,
 * then opens the cash drawer or raises the one matching event, and closes. On a miss it keeps the
 * dialog open for another try.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Asks for the password of a user who holds the right the action needs (a supervisor). A
    /// password that belongs to such a user raises the event for the action and closes the dialog;
    /// for the cash drawer the drawer is opened here. Any other password is refused.
    /// </summary>
    public class form_SupervisorValidation : UI_FORM_BASE_DB
    {
        private Label lbTitle;
        private Label label1;
        private TextBox tbxPassword;
        private Button btOK;
        private Button btCancel;

        private IContainer components = null;

        /// <summary>
        /// Set once by the constructor. SupervisorValidation.None matches no case anywhere, so the
        /// title, program item and post-match action all fall through.
        /// </summary>
        private SupervisorValidation validation = SupervisorValidation.None;

        /// <summary>
        /// Each event is raised only after a matching password, and only the event for the current
        /// validation. With no subscriber the dialog still closes with OK.
        /// </summary>
        public event AllowChangedPriceWhileSellingHandler AllowChangedPriceWhileSelling;
        public event AllowDiscountWhileSellingHandler AllowDiscountWhileSelling;
        public event AllowEditTaxInvoiceHandler AllowEditTaxInvoice;
        public event AllowDeleteTaxInvoiceHandler AllowDeleteTaxInvoice;

        public form_SupervisorValidation(SupervisorValidation validation)
        {
            InitializeComponent();

            this.validation = validation;
            // For None the designer title set in InitializeComponent stays.
            switch (validation)
            {
                case SupervisorValidation.OpenCashDrawer:
                    lbTitle.Text = "เปิดลิ้นชักเก็บเงิน";
                    break;
                case SupervisorValidation.ChangePriceWhileSelling:
                    lbTitle.Text = "เปลี่ยนแปลงราคาขณะขาย";
                    break;
                case SupervisorValidation.DiscountWhileSelling:
                    lbTitle.Text = "ให้ส่วนลดขณะขาย";
                    break;
                case SupervisorValidation.EditTaxInvoice:
                    lbTitle.Text = "แก้ไขใบกำกับภาษี";
                    break;
                case SupervisorValidation.DeleteTaxInvoice:
                    lbTitle.Text = "ลบใบกำกับภาษี";
                    break;
            }
        }

        /// <summary>
        /// The program item a user must hold for the action.
        /// </summary>
        private string get_program_item_id()
        {
            switch (validation)
            {
                case SupervisorValidation.OpenCashDrawer: return "ALLOW_OPEN_CASH_DRAWER";
                case SupervisorValidation.ChangePriceWhileSelling: return "ALLOW_CHANGE_PRICE_WHILE_SELLING";
                case SupervisorValidation.DiscountWhileSelling: return "ALLOW_DISCOUNT_WHILE_SELLING";
                case SupervisorValidation.EditTaxInvoice: return "ALLOW_EDIT_TAX_INVOICE";
                case SupervisorValidation.DeleteTaxInvoice: return "ALLOW_DELETE_TAX_INVOICE";
            }
            // Reached for None. The empty item is still passed to PasswordProgramAllow.
            return string.Empty;
        }

        private void validate()
        {
            DTO_User dtoUser = new DTO_User();
            dtoUser.Connection = NewDbConnection();
            dtoUser.dbOpen();
            // An empty return is treated as a refusal at the check below. Any other value only
            // signals success and is not used further.
            string supervisorId = dtoUser.PasswordProgramAllow(tbxPassword.Text, get_program_item_id());
            dtoUser.dbClose();

            // Empty input is refused even if the lookup returned an id.
            if (tbxPassword.Text == string.Empty || supervisorId == string.Empty)
            {
                MessageBox.Show("รหัสผ่านไม่ถูกต้อง หรือผู้ใช้ไม่ได้รับอนุญาตให้ทำรายการนี้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focusing and selecting the text lets the user type over the rejected password
                // without clearing it first.
                tbxPassword.Focus();
                tbxPassword.SelectAll();
                return;
            }

            // Set before the action runs, so a caller of ShowDialog sees OK even though Close
            // happens afterwards.
            this.DialogResult = DialogResult.OK;
            switch (validation)
            {
                case SupervisorValidation.OpenCashDrawer:
                    UTIL_Pos dtoPos = new UTIL_Pos();
                    // The drawer gets its own connection, opened and closed around this single
                    // call.
                    dtoPos.Connection = NewDbConnection();
                    dtoPos.dbOpen();
                    dtoPos.OpenCashDrawer();
                    dtoPos.dbClose();
                    break;
                case SupervisorValidation.ChangePriceWhileSelling:
                    if (AllowChangedPriceWhileSelling != null) AllowChangedPriceWhileSelling();
                    break;
                case SupervisorValidation.DiscountWhileSelling:
                    if (AllowDiscountWhileSelling != null) AllowDiscountWhileSelling();
                    break;
                case SupervisorValidation.EditTaxInvoice:
                    if (AllowEditTaxInvoice != null) AllowEditTaxInvoice();
                    break;
                case SupervisorValidation.DeleteTaxInvoice:
                    if (AllowDeleteTaxInvoice != null) AllowDeleteTaxInvoice();
                    break;
            }
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            validate();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tbxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Stops the Enter keystroke from reaching the text box after validation has
                // handled it.
                e.SuppressKeyPress = true;
                validate();
            }
        }

        /// <summary>
        /// Escape closes without setting DialogResult, so a caller using ShowDialog gets Cancel.
        /// The key is still passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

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
            this.lbTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxPassword = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTitle.Location = new System.Drawing.Point(15, 12);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(330, 24);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "ยืนยันสิทธิ์ผู้ควบคุม";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "รหัสผ่านผู้ควบคุม";
            // 
            // tbxPassword
            // 
            this.tbxPassword.Location = new System.Drawing.Point(145, 49);
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.PasswordChar = '*';
            this.tbxPassword.Size = new System.Drawing.Size(200, 23);
            this.tbxPassword.TabIndex = 2;
            this.tbxPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxPassword_KeyDown);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(159, 88);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(90, 31);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "ตกลง";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(255, 88);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(90, 31);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // form_SupervisorValidation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(364, 135);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbxPassword);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_SupervisorValidation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ยืนยันสิทธิ์ผู้ควบคุม";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
