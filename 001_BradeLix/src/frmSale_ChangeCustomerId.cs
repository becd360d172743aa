/*
 * Shows a dialog for moving a sale's customer to a new customer id, which the user types under the
 * current id. At construction the current id's record is read and its names are shown. Pressing OK
 * validates the new id, then runs the change inside one database transaction. On success,
 * subscribers to CustomerIdChangeCompleted receive the new id and the dialog closes; on any
 * failure it stays open.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    public partial class frmSale_ChangeCustomerId : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Set once in the constructor and compared against toCustomerId to reject a change to the
        /// same id.
        /// </summary>
        private string fromCustomerId = "";
        /// <summary>
        /// Mirrors tbxToCustomerId through its TextChanged handler, so it always holds what the
        /// user last typed.
        /// </summary>
        private string toCustomerId = "";

        /// <summary>
        /// Backing delegate for the event; add and remove lock on the form instance, and
        /// doChangeCustomerId invokes it directly.
        /// </summary>
        private CustomerIdChangeCompletedHandler ck;
        public event CustomerIdChangeCompletedHandler CustomerIdChangeCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ck += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ck -= value; }
        }

        /// <summary>
        /// Both ids start equal, so OK is refused until the user types a different id.
        /// InitializeComponent must run before retrieve_form_data because that method writes to the
        /// text boxes and labels.
        /// </summary>
        public frmSale_ChangeCustomerId(string changeFromCustomerId)
        {
            InitializeComponent();
            fromCustomerId = changeFromCustomerId;
            toCustomerId = changeFromCustomerId;
            retrieve_form_data();
        }

        private void frmSale_ChangeCustomerId_Shown(object sender, EventArgs e)
        {
            tbxToCustomerId.Focus();
        }

        /// <summary>
        /// Escape closes the form, but the key is still passed to the base, and its result is
        /// returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// Fills both text boxes and looks up the current customer joined to sys_person on
        /// customer_id = person_id. If no row matches, the name labels keep their designer text and
        /// stay blank.
        /// </summary>
        private void retrieve_form_data()
        {
            tbxFromCustomerId.Text = fromCustomerId;
            tbxToCustomerId.Text = toCustomerId;

            DTO_Customer cuData = new DTO_Customer();
            cuData.Connection = this.NewDbConnection();
            cuData.dbOpen();
            string[] tables = { "sys_person" };
            string[] joinColumns = { "customer_id", "person_id" };
            JoinType[] joinTypes = { JoinType.InnerJoin };
            string[] columns = { "a.customer_id", "a.customer_type", "a.company_name", "b.first_name", "b.last_name", "b.nick_name" };
            // Single quotes are doubled so the id stays inside the quoted literal of the where
            // clause.
            string whereClause = "customer_id='" + tbxFromCustomerId.Text.Replace("'", "''") + "'";

            DataTable dt = cuData.GetJoinDataTable(tables, joinColumns, joinTypes, columns, whereClause);
            if (dt.Rows.Count > 0)
            {
                //person
                if (dt.Rows[0]["customer_type"].ToString() == "01")
                {
                    lb_name1.Text = "ชื่อ-นามสกุล";
                    lb_name2.Text = "ชื่อเล่น";
                    string name1 = dt.Rows[0]["first_name"].ToString();
                    name1 = name1 + " " + dt.Rows[0]["last_name"].ToString();
                    lbName1.Text = name1;
                    lbName2.Text = dt.Rows[0]["nick_name"].ToString();
                }
                else //business
                {
                    lb_name1.Text = "ชื่อบริษัท";
                    lb_name2.Text = "ชื่อผู้ติดต่อ";
                    lbName1.Text = dt.Rows[0]["company_name"].ToString();
                    string name2 = dt.Rows[0]["first_name"].ToString();
                    name2 = name2 + " " + dt.Rows[0]["last_name"].ToString();
                    
                    // The contact's nickname is appended in parentheses after a space, e.g. first
                    // "A", last "B", nick "C" gives "A B (C)". With an empty nickname it gives "A
                    // B".
                    string cn = dt.Rows[0]["nick_name"].ToString();
                    if (name2 != string.Empty && cn != string.Empty) name2 += " ";
                    if (cn != string.Empty) name2 = name2 + "(" + dt.Rows[0]["nick_name"].ToString() + ")";
                    else name2 += dt.Rows[0]["nick_name"].ToString();
                    lbName2.Text = name2;
                }
            }

            cuData.dbClose();
        }

        #region "Worker"
        /// <summary>
        /// Returns true only when the database change is committed; each failing path shows its own
        /// message or rolls back and returns false.
        /// </summary>
        private bool doChangeCustomerId()
        {
            bool result = true;
            bool validInput = true;
            string instructMessage = "";
            if (tbxToCustomerId.Text == string.Empty)
            {
                validInput = false;
                instructMessage = "กรุณาป้อนรหัสลูกค้าที่ต้องการเปลี่ยนใหม่";
            }

            if (validInput)
            {
                //Check ค่าเดิมและค่าใหม่ผิดพลาดหรืือไม่
                if (toCustomerId != fromCustomerId)
                {
                    #region "do change"
                    NpgsqlConnection myConnection = this.NewDbConnection();
                    myConnection.Open();
                    // The change runs on this connection's transaction, so a false result or an
                    // exception undoes every write it made.
                    NpgsqlTransaction myTrans = myConnection.BeginTransaction();
                    try
                    {
                        VO_Customer vo = new VO_Customer();
                        vo.Connection = myConnection;
                        vo.SetTransaction(myTrans);

                        result = vo.ChangeCustomerId(tbxFromCustomerId.Text, tbxToCustomerId.Text, true);
                        // The transaction is committed only when ChangeCustomerId reports success.
                        if (result) myTrans.Commit(); else myTrans.Rollback();
                    }
                    catch { result = false; myTrans.Rollback(); }
                    myConnection.Close(); 
                    #endregion
                }
                else
                {
                    result = false;
                    MessageBox.Show("รหัสลูกค้าต้นทางและปลายทางเป็นรหัสเดียวกัน !",
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }
            else
            {
                result = false;
                MessageBox.Show(instructMessage,
                    APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            if (result)
            {
                // Subscribers are notified only after a commit and receive the new id from the
                // text box.
                CustomerIdChangeCompletedArgs eventArgs = new CustomerIdChangeCompletedArgs(tbxToCustomerId.Text);
                if (ck != null)
                    ck(eventArgs);
            }
            return result;
        }

        private void OnCustomerIdChangeComplete
            (CustomerIdChangeCompletedArgs e)
        {
            if (ck != null)
                ck(e);
        }

        /// <summary>
        /// Checks that the id is not empty and passes UTIL_Validate.IsValidCode before doing any
        /// database work. The form closes only when doChangeCustomerId succeeds.
        /// </summary>
        private void apply()
        {
            if (tbxToCustomerId.Text != string.Empty)
            {
                CodeValidation cv = UTIL_Validate.IsValidCode(tbxToCustomerId.Text);
                if (cv.IsValid)
                {
                    if (doChangeCustomerId())
                    {
                        this.Close();
                    }
                }
                else
                {
                    // The box offers only OK, so focus returns to the id box with its text
                    // selected for correction.
                    if (MessageBox.Show(cv.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        tbxToCustomerId.Focus();
                        tbxToCustomerId.SelectAll();
                    }
                }
            }
            else
            {
                if (MessageBox.Show("กรุณาป้อนรหัสลูกค้า", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    tbxToCustomerId.Focus();
                }
            }
        }

        #endregion

        #region "btn"
        private void btOk_Click(object sender, EventArgs e)
        {
            apply();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tbxToCustomerId_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the OK button instead of applying the change straight away.
            if (e.KeyCode == Keys.Return)
            {
                btOk.Focus();
            }
        }

        private void tbxToCustomerId_TextChanged(object sender, EventArgs e)
        {
            // Because the text box forces upper case, the stored id is upper-case too.
            toCustomerId = tbxToCustomerId.Text;
        }
        #endregion

        private void frmSale_ChangeCustomerId_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press anywhere on the form body releases the mouse capture and sends a
            // caption-click message, so dragging the body moves the window.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

    }
}
