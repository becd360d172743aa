/*
 * Dialog that changes one medicine item's code. It is built with the current code, shows that
 * item's trade and generic names, and takes a new code in tbxToItem. OK runs apply, which checks
 * the new code with UTIL_Validate.IsValidCode and then calls doChangeItem. doChangeItem runs
 * VO_Item.ChangeItemCode in a transaction on a fresh connection, then commits or rolls back. On
 * success it raises ItemChangeCompleted with the new code, and the form closes. toItem tracks the
 * text box through TextChanged, so doChangeItem reads the field rather than the control.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    public partial class frmMedicine_ChangeItemCode : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Raised only after a committed change, carrying the new code; when nothing is subscribed
        /// the call is skipped.
        /// </summary>
        public event ItemChangeCompletedHandler ItemChangeCompleted;

        /// <summary>
        /// fromItem stays fixed after construction, and toItem starts equal to it, so accepting the
        /// untouched text hits the same-code warning.
        /// </summary>
        string fromItem = "";
        string toItem = "";

        public frmMedicine_ChangeItemCode(string ChangeFromItem)
        {
            InitializeComponent();
            fromItem = ChangeFromItem;
            toItem = ChangeFromItem;
            // Runs after InitializeComponent so the controls exist, and opens and closes its own
            // connection.
            retrieve_form_data();
        }

        private void frmMedicine_ChangeItemCode_Shown(object sender, EventArgs e)
        {
            tbxToItem.Focus();
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                // Escape closes the form, but the key is still passed on to base.ProcessCmdKey.
                case Keys.Escape: this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        private void retrieve_form_data()
        {
            tbxFromItem.Text = fromItem;
            // Setting this text fires TextChanged, which writes the same value back into toItem.
            tbxToItem.Text = toItem;

            DTO_Item objItem = new DTO_Item();
            objItem.Connection = NewDbConnection();
            objItem.dbOpen();

            string[] field = { "inv_gen_name" };
            string[] joinField = { "generic_name_id", "generic_name_id" };
            JoinType[] joinType = { JoinType.inner };
            string[] fieldResult = { "a.trade_name", "b.generic_name" };
            // Joins the item table (a) to inv_gen_name (b) on generic_name_id; quotes in fromItem
            // are doubled and null is treated as empty. With no row, both name labels stay blank.
            DataTable dt = objItem.GetJoinDataTable(field, joinField, joinType, fieldResult, "item_code='" + (fromItem ?? "").Replace("'", "''") + "'");
            if (dt.Rows.Count > 0)
            {
                lbTradeName.Text = dt.Rows[0]["trade_name"].ToString();
                lbGenericName.Text = dt.Rows[0]["generic_name"].ToString();
            }            

            objItem.dbClose();
        }

        private bool doChangeItem()
        {
            bool retVal = true;
            bool validForm = true;
            string validMessage = "";

            // apply already rejects empty text, so this check only matters when doChangeItem is
            // reached another way.
            if (toItem == "")
            {
                validForm = false;
                validMessage = "กรุณาป้อนรหัสสินค้าที่ต้องการเปลี่ยนใหม่";
            }

            if (validForm)
            {
                // Equal codes skip the database, show a warning and return false, so the form
                // stays open.
                if (toItem != fromItem)
                {
                /* เป้าหมายการทำงาน เป็นการสร้างทรานแซคชั่น แล้วทำการเปลี่ยนรหัส
                 *  ถ้าเปลี่ยนสำเร็จ ก็ให้ บันทึกทรานแซคชั่น
                 *  ถ้าไม่สำเร็จ ใน catch จะ Rollback ให้
                */
                    NpgsqlConnection newConn = NewDbConnection();
                    // A dedicated connection keeps the transaction limited to this one code
                    // change.
                    newConn.Open();
                    NpgsqlTransaction objTrans;
                    objTrans = newConn.BeginTransaction();
                    try
                    {
                        VO_Item voItem = new VO_Item();
                        voItem.Connection = newConn;
                        voItem.SetTransaction(objTrans);
                        retVal = voItem.ChangeItemCode(fromItem, toItem, true);

                        // A false result from ChangeItemCode is rolled back the same way as an
                        // exception.
                        if (retVal)
                            objTrans.Commit();
                        else
                            objTrans.Rollback();
                    }
                    catch
                    {
                        // Any exception is swallowed here: the work is rolled back and false is
                        // returned with no message shown.
                        retVal = false;
                        objTrans.Rollback();
                    }
                    newConn.Close();
                }
                else
                {
                    retVal = false;
                    MessageBox.Show("รหัสหมวดสินค้าต้นทางและปลายทางเป็นรหัสเดียวกัน !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                retVal = false;
                MessageBox.Show(validMessage, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Listeners hear only about successful changes, never about failures or validation
            // stops.
            if (retVal)
            {
                ItemChangeCompletedArgs ev = new ItemChangeCompletedArgs(toItem);
                if (ItemChangeCompleted != null)
                    ItemChangeCompleted(ev);
            }
            return retVal;
        }

        private void tbxToItem_TextChanged(object sender, EventArgs e)
        {
            toItem = tbxToItem.Text;
        }

        private void apply()
        {
            if (tbxToItem.Text != string.Empty)
            {
                CodeValidation validation = UTIL_Validate.IsValidCode(tbxToItem.Text);
                {
                    if (validation.IsValid)
                    {
                        // The form closes only when doChangeItem returns true, so every failure
                        // path leaves it open for another try.
                        if (doChangeItem())
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        // After the user dismisses the warning, the text is selected so the next
                        // keystrokes replace the rejected code.
                        if (MessageBox.Show(validation.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            tbxToItem.Focus();
                            tbxToItem.SelectAll();
                        }
                    }
                }
            }
            else
            {
                if (MessageBox.Show("กรุณาป้อนรหัสสินค้า", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK) tbxToItem.Focus();
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            apply();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tbxToItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter only moves focus to OK rather than applying, so a further Enter acts on
                // the focused button.
                btOk.Focus();
            }
        }

        private void frmMedicine_ChangeItemCode_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the mouse capture and sending a non-client left-button-down on the
                // caption makes Windows drag the form as if its title bar were held.
                UI_FORM_BASE.ReleaseCapture();
                UI_FORM_BASE.SendMessage(this.Handle, UI_FORM_BASE.WM_NCLBUTTONDOWN, UI_FORM_BASE.HT_CAPTION, 0);
            }
        }

        private void tbxToItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Keys)e.KeyChar == Keys.Enter)
            {
                // Marking Enter as handled stops the character from reaching the text box as
                // input.
                e.Handled = true;
            }
        }
    }
}
