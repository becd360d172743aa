/*
 * A dialog takes a replacement code for one vendor and applies it through a single database
 * transaction. The constructor fills the read-only source box and shows the vendor's name.
 * TextChanged keeps toVendorId equal to the editable box. OK runs apply, which rejects an empty
 * entry or one failing UTIL_Validate.IsValidCode before calling doChangeVendorId, and the form
 * closes only when that returns true. Escape and Cancel close the form without attempting a
 * change.
 */
using System;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Changes a vendor's code everywhere it is used (VO_Vendor.ChangeVendorId) and tells the
    /// caller the new code through VendorIdChangeComplete.
    /// </summary>
    public partial class frmPurchase_ChangeVendorId : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Raised only after a committed change, carrying the new code; it is not raised when the
        /// codes match, validation fails or the change rolls back.
        /// </summary>
        public event VendorIdChangeCompletedHandler VendorIdChangeComplete;

        private string fromVendorId = "";
        private string toVendorId = "";

        public frmPurchase_ChangeVendorId(string changeFromVendorId)
        {
            InitializeComponent();
            fromVendorId = changeFromVendorId;
            // The target starts equal to the current code, so OK without editing reaches the
            // "same code" warning instead of changing anything.
            toVendorId = changeFromVendorId;
            // Runs after InitializeComponent has wired TextChanged, so setting the box text here
            // re-assigns toVendorId to the same value; it also opens a connection, so constructing
            // the form queries the database.
            retrieve_form_data();
        }

        private void frmPurchase_ChangeVendorId_Shown(object sender, EventArgs e)
        {
            tbxToVendorId.Focus();
            tbxToVendorId.SelectAll();
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    Close();
                    break;
            }
            // Escape closes the form, yet the key is still passed to the base handler.
            return base.ProcessCmdKey(ref message, keys);
        }

        private void retrieve_form_data()
        {
            tbxFromVendorId.Text = fromVendorId;
            tbxToVendorId.Text = toVendorId;

            DTO_Vendor dto = new DTO_Vendor();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            // The label shows the name for the current code, not the typed one, and is never
            // refreshed as the user types.
            lbVendorName.Text = dto.GetProperName(fromVendorId);
            dto.dbClose();
        }

        private bool doChangeVendorId()
        {
            bool result = true;

            // An ordinal, case-sensitive comparison of the stored fields; the box text reaches
            // toVendorId only through TextChanged.
            if (toVendorId != fromVendorId)
            {
                // One transaction for the whole change: committed only when ChangeVendorId
                // succeeds, rolled back on false or on an exception.
                NpgsqlConnection myConnection = NewDbConnection();
                myConnection.Open();
                NpgsqlTransaction myTrans = myConnection.BeginTransaction();
                try
                {
                    VO_Vendor vo = new VO_Vendor();
                    vo.Connection = myConnection;
                    vo.SetTransaction(myTrans);

                    result = vo.ChangeVendorId(fromVendorId, toVendorId, true);
                    if (result) myTrans.Commit(); else myTrans.Rollback();
                }
                catch { result = false; myTrans.Rollback(); }
                myConnection.Close();
            }
            else
            {
                // A false result here keeps the dialog open for another entry.
                result = false;
                MessageBox.Show("รหัสผู้จำหน่ายต้นทางและปลายทางเป็นรหัสเดียวกัน !",
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            if (result)
            {
                if (VendorIdChangeComplete != null)
                    VendorIdChangeComplete(new VendorIdChangeCompletedArgs(toVendorId));
            }
            return result;
        }

        private void apply()
        {
            if (tbxToVendorId.Text != string.Empty)
            {
                CodeValidation cv = UTIL_Validate.IsValidCode(tbxToVendorId.Text);
                if (cv.IsValid)
                {
                    if (doChangeVendorId())
                    {
                        // Reached only when doChangeVendorId reports success, which is also when
                        // the completion event has already fired.
                        this.Close();
                    }
                }
                else
                {
                    MessageBox.Show(cv.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    tbxToVendorId.Focus();
                    tbxToVendorId.SelectAll();
                }
            }
            else
            {
                MessageBox.Show("กรุณาป้อนรหัสผู้จำหน่ายที่ต้องการเปลี่ยนใหม่", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbxToVendorId.Focus();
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

        private void tbxToVendorId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter only moves focus to OK; the change itself still runs through btOk_Click.
                btOk.Focus();
            }
        }

        private void tbxToVendorId_TextChanged(object sender, EventArgs e)
        {
            toVendorId = tbxToVendorId.Text;
        }
    }
}
