/*
 * Builds a customer record from the sale screen in three steps. Loading the form fills the type
 * list, and choosing a type proposes an id from the greatest stored id that has the same prefix.
 * Save inserts the customer row and a person row under that id, in a transaction that commits only
 * when both inserts report rows. Any failure rolls the transaction back, warns the user and
 * proposes a fresh id, so pressing Save again takes the next free number.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Creates a customer from the sale screen with the few details known at the counter: type,
    /// name and phone. The id is the next number of the type ("C" + type + "-0001"...), as the
    /// customer screen gives it. The customer and person rows are written in one transaction, then
    /// CreatedNewCustomer hands the new id back.
    /// </summary>
    public class form_SaleCreateNewCustomer : UI_FORM_BASE_DB
    {
        private Label label1;
        private ComboBox cboCustomerType;
        private Label label2;
        private TextBox tbxCustomerId;
        private Label label3;
        private TextBox tbxFirstName;
        private Label label4;
        private TextBox tbxLastName;
        private Label label5;
        private TextBox tbxPhoneNumber;
        private Button btSave;
        private Button btCancel;

        private IContainer components = null;

        /// <summary>
        /// Raised only after a commit, while the form is still open and before DialogResult is set
        /// to OK.
        /// </summary>
        public event CreatedNewCustomerHandler CreatedNewCustomer;

        /// <summary>
        /// The name typed on the sale screen; it fills the first name box.
        /// </summary>
        public string CustomerName
        {
            get { return tbxFirstName.Text; }
            set { tbxFirstName.Text = value; }
        }

        public form_SaleCreateNewCustomer()
        {
            InitializeComponent();
        }

        private void form_SaleCreateNewCustomer_Load(object sender, EventArgs e)
        {
            DTO_CustomerType dto = new DTO_CustomerType();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            // The chosen item's text is used both as customer_type and inside the id prefix.
            cboCustomerType.Items.AddRange(dto.GetCustomerTypes());
            dto.dbClose();
            // Going from no selection to index 0 raises SelectedIndexChanged, which fills the id
            // box. With no types the id stays empty and Save refuses to run.
            if (cboCustomerType.Items.Count > 0) cboCustomerType.SelectedIndex = 0;
        }

        private void cboCustomerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbxCustomerId.Text = get_new_customer_id(cboCustomerType.Text);
        }

        /// <summary>
        /// Example: type "A" gives prefix "CA-". If the greatest match is "CA-0041", the counter
        /// width is 7 - 3 = 4 and the tail parses to 41. ZeroLeadingNumber then gets 42 and width
        /// 4, and its result follows the prefix.
        /// </summary>
        private string get_new_customer_id(string customerType)
        {
            string prefix = "C" + customerType + "-";
            NpgsqlConnection conn = NewDbConnection();
            conn.Open();
            // Backslash, % and _ are escaped so the type text matches literally under LIKE, which
            // uses backslash as its escape character. Only the trailing % is a wildcard. The
            // greatest id is chosen in text order.
            object last = UTIL_DbCommand.GetScalar(conn, null,
                "SELECT customer_id FROM sal_customer WHERE customer_type=@customer_type AND customer_id LIKE @prefix ORDER BY customer_id DESC LIMIT 1",
                UTIL_DbCommand.Param("customer_type", customerType),
                UTIL_DbCommand.Param("prefix", prefix.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_") + "%"));
            conn.Close();

            // When no customer of this type exists yet, the counter starts at 0001.
            if (last == null || last == DBNull.Value) return prefix + "0001";
            string lastId = last.ToString();
            int counterLength = lastId.Length - prefix.Length;
            return prefix + UTIL_Data.ZeroLeadingNumber(UTIL_Data.ToInt32(lastId.Substring(prefix.Length)) + 1, counterLength);
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            string customerId = tbxCustomerId.Text;
            // An empty id here means the type list was empty. A first name made of spaces counts
            // as empty.
            if (customerId == string.Empty || tbxFirstName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("กรุณาระบุประเภทลูกค้าและชื่อลูกค้า !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            bool result = true;
            NpgsqlConnection conn = NewDbConnection();
            conn.Open();
            NpgsqlTransaction transaction = conn.BeginTransaction();
            try
            {
                DTO_Customer dtoCustomer = new DTO_Customer();
                dtoCustomer.Connection = conn;
                dtoCustomer.SetTransaction(transaction);
                // Checked inside the transaction because the proposed id may have been taken since
                // the box was filled. A taken id fails the save, and a new id is proposed further
                // down.
                if (dtoCustomer.CustomerExists(customerId))
                {
                    result = false;
                }
                else
                {
                    dtoCustomer.SetValue("customer_id", customerId);
                    dtoCustomer.SetValue("customer_type", cboCustomerType.Text);
                    dtoCustomer.SetValue("customer_prop", "G");
                    dtoCustomer.SetValue("price_source", "T");
                    // Zero or fewer affected rows counts as a failed insert.
                    if (dtoCustomer.Insert() <= 0) result = false;
                }

                if (result)
                {
                    DTO_Person dtoPerson = new DTO_Person();
                    dtoPerson.Connection = conn;
                    dtoPerson.SetTransaction(transaction);
                    // The person row shares the customer id, which is what ties the name and phone
                    // to the new customer.
                    dtoPerson.SetValue("person_id", customerId);
                    dtoPerson.SetValue("person_type_id", "C");
                    dtoPerson.SetValue("first_name", tbxFirstName.Text.Trim());
                    dtoPerson.SetValue("last_name", tbxLastName.Text.Trim());
                    dtoPerson.SetValue("gender", "N");
                    dtoPerson.SetValue("phone_number", tbxPhoneNumber.Text.Trim());
                    if (dtoPerson.Insert() <= 0) result = false;
                }

                // Neither row is kept unless both inserts succeeded.
                if (result) transaction.Commit();
                else transaction.Rollback();
            }
            catch (Exception ex)
            {
                // After this error message, the general warning below is also shown, because
                // result is false.
                transaction.Rollback();
                result = false;
                MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();

            if (result)
            {
                // The handler receives the id while the form is still open. The caller can use it
                // to select the new customer on the sale screen.
                if (CreatedNewCustomer != null) CreatedNewCustomer(new CreatedNewCustomerArgs(customerId));
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("ไม่สามารถสร้างรายชื่อลูกค้า " + customerId + " ได้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Recomputed so that the next Save attempt uses the current greatest id rather
                // than the one that just failed.
                tbxCustomerId.Text = get_new_customer_id(cboCustomerType.Text);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.cboCustomerType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxCustomerId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxFirstName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxLastName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxPhoneNumber = new System.Windows.Forms.TextBox();
            this.btSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "ประเภทลูกค้า";
            // 
            // cboCustomerType
            // 
            this.cboCustomerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomerType.Location = new System.Drawing.Point(120, 15);
            this.cboCustomerType.Name = "cboCustomerType";
            this.cboCustomerType.Size = new System.Drawing.Size(120, 24);
            this.cboCustomerType.TabIndex = 1;
            this.cboCustomerType.SelectedIndexChanged += new System.EventHandler(this.cboCustomerType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "รหัสลูกค้า";
            // 
            // tbxCustomerId
            // 
            this.tbxCustomerId.BackColor = System.Drawing.Color.GhostWhite;
            this.tbxCustomerId.Location = new System.Drawing.Point(120, 48);
            this.tbxCustomerId.Name = "tbxCustomerId";
            this.tbxCustomerId.ReadOnly = true;
            this.tbxCustomerId.Size = new System.Drawing.Size(160, 23);
            this.tbxCustomerId.TabIndex = 3;
            this.tbxCustomerId.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "ชื่อ";
            // 
            // tbxFirstName
            // 
            this.tbxFirstName.Location = new System.Drawing.Point(120, 81);
            this.tbxFirstName.MaxLength = 80;
            this.tbxFirstName.Name = "tbxFirstName";
            this.tbxFirstName.Size = new System.Drawing.Size(250, 23);
            this.tbxFirstName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "นามสกุล";
            // 
            // tbxLastName
            // 
            this.tbxLastName.Location = new System.Drawing.Point(120, 114);
            this.tbxLastName.MaxLength = 80;
            this.tbxLastName.Name = "tbxLastName";
            this.tbxLastName.Size = new System.Drawing.Size(250, 23);
            this.tbxLastName.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "เบอร์โทรศัพท์";
            // 
            // tbxPhoneNumber
            // 
            this.tbxPhoneNumber.Location = new System.Drawing.Point(120, 147);
            this.tbxPhoneNumber.MaxLength = 80;
            this.tbxPhoneNumber.Name = "tbxPhoneNumber";
            this.tbxPhoneNumber.Size = new System.Drawing.Size(250, 23);
            this.tbxPhoneNumber.TabIndex = 9;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(184, 187);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(90, 31);
            this.btSave.TabIndex = 10;
            this.btSave.Text = "บันทึก";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(280, 187);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(90, 31);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // form_SaleCreateNewCustomer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(390, 233);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tbxPhoneNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxLastName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxFirstName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxCustomerId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboCustomerType);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_SaleCreateNewCustomer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "สร้างรายชื่อลูกค้าใหม่";
            this.Load += new System.EventHandler(this.form_SaleCreateNewCustomer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
