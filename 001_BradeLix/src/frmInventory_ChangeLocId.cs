/*
 * Renames a storage location code in every table that stores it. The constructor records the old
 * code, seeds the editable box with it and shows the location's name. After that, typing keeps
 * toLocId in step with the box through TextChanged. OK runs apply, which checks that the box is
 * non-empty and passes UTIL_Validate.IsValidCode, then doChangeLocId, which opens its own
 * connection and transaction and runs change_location_id over locationIdColumns. Only a committed
 * change raises LocationIdChangeCompleted and closes the form; any refusal or failure leaves it
 * open for another try.
 */
using System;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Changes a storage location's code everywhere it is used and tells the caller the new code
    /// through LocationIdChangeCompleted.
    /// </summary>
    public partial class frmInventory_ChangeLocId : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Raised once, after a commit, with the new code; it stays null when nobody subscribed,
        /// which doChangeLocId checks before raising it.
        /// </summary>
        public event LocationIdChangeCompletedHandler LocationIdChangeCompleted;

        /// <summary>
        /// Each table and column that holds a location code; inv_location itself comes last.
        /// </summary>
        private static readonly string[,] locationIdColumns = {
            { "inv_history", "t_loc_id" },
            { "inv_history", "t_to_loc_id" },
            { "inv_item", "default_loc_id" },
            { "inv_loc_onhand", "loc_id" },
            { "mfg_product_set", "set_loc_id" },
            { "mfg_product_set_child", "loc_id" },
            { "pur_item_receipt", "loc_id" },
            { "pur_order_detail", "receive_loc_id" },
            { "pur_reject_detail", "loc_id" },
            { "sal_goodsreturn_row", "loc_id" },
            { "sal_invoice_detail", "loc_id" },
            { "inv_location", "loc_id" } };

        /// <summary>
        /// The code being renamed, fixed by the constructor and used both to find the rows and in
        /// the messages.
        /// </summary>
        private string fromLocId = "";
        /// <summary>
        /// Target code, rewritten on every keystroke by tbxToLocId_TextChanged, so it already holds
        /// the typed text when apply runs.
        /// </summary>
        private string toLocId = "";

        public frmInventory_ChangeLocId(string changeFromLocId)
        {
            // The controls must exist before retrieve_form_data writes into the text boxes and the
            // name label.
            InitializeComponent();
            fromLocId = changeFromLocId;
            // The target starts equal to the current code, so OK without editing reaches the
            // "same code" warning instead of changing anything.
            toLocId = changeFromLocId;
            // Opens a short-lived connection just for the name lookup, separate from the one the
            // rename later opens.
            retrieve_form_data();
        }

        private void frmInventory_ChangeLocId_Shown(object sender, EventArgs e)
        {
            // Focus goes to the target box with its text selected, so typing replaces the seeded
            // old code.
            tbxToLocId.Focus();
            tbxToLocId.SelectAll();
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                // Escape closes the form, and the key still goes on to the base handler, whose
                // result is returned.
                case Keys.Escape:
                    Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        private void retrieve_form_data()
        {
            tbxFromLocId.Text = fromLocId;
            // Setting this text fires TextChanged, which writes the same value back into toLocId.
            tbxToLocId.Text = toLocId;

            DTO_Location dto = new DTO_Location();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            lbLocName.Text = dto.GetLocationName(fromLocId);
            dto.dbClose();
        }

        /// <summary>
        /// Renames the location in every table inside the given transaction. False, with a
        /// message, when the old code is unknown or the new one is already taken.
        /// </summary>
        private bool change_location_id(NpgsqlConnection conn, NpgsqlTransaction trans)
        {
            DTO_Location dto = new DTO_Location();
            dto.Connection = conn;
            dto.SetTransaction(trans);

            // Both existence checks run on the rename's own transaction, so they see the state the
            // updates will change.
            if (!dto.LocationExists(fromLocId))
            {
                MessageBox.Show("ไม่พบรหัสที่เก็บ '" + fromLocId + "' ในฐานข้อมูล", APP_Config.CaptionWarning,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // An existing target is refused; without this check the loop would give the old
            // location's rows the code of a location that already exists.
            if (dto.LocationExists(toLocId))
            {
                MessageBox.Show("พบว่ามีการใช้รหัสที่เก็บ '" + toLocId + "' อยู่แล้ว ไม่สามารถเปลี่ยนรหัสซ้ำได้", APP_Config.CaptionError,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // One UPDATE per table and column pair, in array order. With 12 pairs a full run
            // issues 12 statements, and inv_history gets two because two of its columns hold
            // codes.
            for (int i = 0; i < locationIdColumns.GetLength(0); i++)
            {
                string column = locationIdColumns[i, 1];
                // Table and column names come from the static array, and only the two codes travel
                // as parameters. A negative result ends the loop early with false, and the caller
                // then rolls back every earlier UPDATE.
                if (UTIL_DbCommand.Execute(conn, trans,
                    "UPDATE " + locationIdColumns[i, 0] + " SET " + column + "=@to_loc_id WHERE " + column + "=@from_loc_id",
                    UTIL_DbCommand.Param("to_loc_id", toLocId), UTIL_DbCommand.Param("from_loc_id", fromLocId)) < 0)
                {
                    return false;
                }
            }
            return true;
        }

        private bool doChangeLocId()
        {
            bool result = true;

            // An ordinary case-sensitive string comparison; other clashes are caught by the
            // existing-target check in change_location_id.
            if (toLocId != fromLocId)
            {
                // One transaction for the whole change: committed only when every table is
                // renamed, rolled back on a refusal or an error.
                NpgsqlConnection myConnection = NewDbConnection();
                myConnection.Open();
                NpgsqlTransaction myTrans = myConnection.BeginTransaction();
                try
                {
                    result = change_location_id(myConnection, myTrans);
                    // An exception inside change_location_id is swallowed by the catch below,
                    // which rolls back and also yields false.
                    if (result) myTrans.Commit(); else myTrans.Rollback();
                }
                catch { result = false; myTrans.Rollback(); }
                // Reached on every path through the try, because the catch does not rethrow.
                myConnection.Close();
            }
            else
            {
                result = false;
                MessageBox.Show("รหัสที่เก็บต้นทางและปลายทางเป็นรหัสเดียวกัน !",
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Subscribers hear only of a change that was committed, never of one that was rolled
            // back.
            if (result)
            {
                if (LocationIdChangeCompleted != null)
                    LocationIdChangeCompleted(new LocationIdChangeCompletedArgs(toLocId));
            }
            return result;
        }

        private void apply()
        {
            if (tbxToLocId.Text != string.Empty)
            {
                CodeValidation cv = UTIL_Validate.IsValidCode(tbxToLocId.Text);
                if (cv.IsValid)
                {
                    if (doChangeLocId())
                    {
                        // The dialog closes only on success, so after a refused or failed attempt
                        // the user can correct the code and press OK again.
                        this.Close();
                    }
                }
                else
                {
                    MessageBox.Show(cv.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tbxToLocId.Focus();
                    tbxToLocId.SelectAll();
                }
            }
            else
            {
                MessageBox.Show("กรุณาป้อนรหัสที่เก็บที่ต้องการเปลี่ยนใหม่", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbxToLocId.Focus();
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

        private void tbxToLocId_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the target box moves focus to OK; the form also names OK as its
            // AcceptButton.
            if (e.KeyCode == Keys.Return)
            {
                btOk.Focus();
            }
        }

        private void tbxToLocId_TextChanged(object sender, EventArgs e)
        {
            toLocId = tbxToLocId.Text;
        }
    }
}
