/*
 * Takes cash payment for one invoice. The constructor loads the invoice's net amount and a saved
 * per-client setting into the window, and typing in the receipt box recomputes the change on each
 * keystroke. The record button posts the invoice inside a database transaction, then prints a
 * receipt and raises CashInvoicePosted. Each database step opens its own connection through
 * NewDbConnection and closes it when done. A checkbox decides whether the window closes after a
 * successful post, and every click on it is saved back as the client's setting.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


#endregion

namespace BradeLix
{
    public partial class frmSale_RecordCash : UI_FORM_BASE_DB
    {
        /// <summary>
        /// While false, checkbox changes are not written back to the settings store; retrieve_data
        /// clears it while loading the saved value so that loading does not rewrite the same
        /// setting.
        /// </summary>
        private bool SwitchOn_cbxCloseCashWindowAfterRecord_CheckedChanged = true;
        private string invoiceNumber = string.Empty;
        private DateTime saleDateTime = DateTime.Now;
        /// <summary>
        /// Net amount including VAT, read once in retrieve_data; receipt and change below are
        /// recalculated from it as the user types.
        /// </summary>
        private decimal netAmount = 0;
        private decimal receipt = 0;
        private decimal change = 0;
        /// <summary>
        /// Last accepted receipt text, passed by reference to the validator on every text change.
        /// </summary>
        private string prev_tbxReceipt = string.Empty;

        /// <summary>
        /// invoiceNumber and saleDateTime must be assigned before retrieve_data runs, because it
        /// reads the net amount by invoice number.
        /// </summary>
        public frmSale_RecordCash(string invoiceNumber, DateTime saleDateTime)
        {
            InitializeComponent();
            this.invoiceNumber = invoiceNumber;
            this.saleDateTime = saleDateTime;
            retrieve_data();
        }

        /// <summary>
        /// Escape closes the window from any control; the key is still passed to the base handler
        /// afterwards.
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
        /// The change box starts at minus the net amount, the value it shows for a receipt of zero.
        /// For example, a net amount of 150 shows -150 until money is entered.
        /// </summary>
        private void retrieve_data()
        {
            DTO_Sal_Invoice invoiceHead = new DTO_Sal_Invoice();
            invoiceHead.Connection = NewDbConnection();
            invoiceHead.dbOpen();

            netAmount = invoiceHead.GetNetAmountIncVat(invoiceNumber);

            invoiceHead.dbClose();

            tbxNetAmount.Text = UTIL_Data.ToProperText(netAmount, APP_Config.CurrencyDecimalShow);
            tbxReceipt.Text = string.Empty;
            tbxChange.Text = UTIL_Data.ToProperText(netAmount * -1, APP_Config.CurrencyDecimalShow);

            // Setting Checked below raises CheckedChanged when the saved value differs from the
            // designer default of checked; the flag stops that from being saved again.
            SwitchOn_cbxCloseCashWindowAfterRecord_CheckedChanged = false;
            DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
            comSetting.Connection = NewDbConnection();
            comSetting.dbOpen();
            cbxCloseCashWindowAfterRecord.Checked = comSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosCloseCashWindowAfterRecord);
            comSetting.dbClose();
            SwitchOn_cbxCloseCashWindowAfterRecord_CheckedChanged = true;

            tbxReceipt.Focus();
        }

        /// <summary>
        /// Receipt and change are updated only when the validator accepts the new text. For
        /// example, with CurrencyDecimalShow at 2, a net amount of 150.00 and typed 200 give a
        /// receipt of 200.00 and change of 50.00.
        /// </summary>
        private void tbxReceipt_TextChanged(object sender, EventArgs e)
        {
            if (UTIL_ControlHelper.TextBoxSignDecimalValidate(ref tbxReceipt, ref prev_tbxReceipt))
            {
                receipt = Math.Round(UTIL_Data.ToDecimal(tbxReceipt.Text), APP_Config.CurrencyDecimalShow);
                change = receipt - netAmount;
                tbxChange.Text = UTIL_Data.ToProperText(change, APP_Config.CurrencyDecimalShow);
            }           
        }

        /// <summary>
        /// Enter moves focus to the record button, so a second Enter records the sale;
        /// tbxReceipt_KeyPress swallows the character itself.
        /// </summary>
        private void tbxReceipt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btRecord.Focus();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Amounts are parsed back from the displayed text boxes rather than read from the fields,
        /// so payment is accepted when the shown net amount is no more than the shown receipt.
        /// </summary>
        private void btRecord_Click(object sender, EventArgs e)
        {
            bool iscomplete = true;
            decimal receipt = UTIL_Data.ToDecimal(tbxReceipt.Text);
            decimal change = UTIL_Data.ToDecimal(tbxChange.Text);
            decimal totalNetAmount = UTIL_Data.ToDecimal(tbxNetAmount.Text);

            if (totalNetAmount <=  receipt)
            {
                bool isOpenCashDrawerError = false;
                // The cash drawer opens before posting, and any exception from it is caught, so a
                // drawer failure never blocks the sale from being posted.
                try
                {
                    UTIL_Pos uTIL_Pos = new UTIL_Pos();
                    uTIL_Pos.Connection = NewDbConnection();
                    uTIL_Pos.dbOpen();
                    uTIL_Pos.OpenCashDrawer(invoiceNumber, totalNetAmount);
                    uTIL_Pos.dbClose();
                }
                catch
                {
                    isOpenCashDrawerError = true;
                }
 
                // The invoice post runs on one connection and transaction, committed only when
                // PostInvoice returns true and rolled back otherwise.
                using (Npgsql.NpgsqlConnection conn = NewDbConnection())
                {
                    conn.Open();
                    using (Npgsql.NpgsqlTransaction trans = conn.BeginTransaction())
                    {
                        VO_Sale voSale = new VO_Sale();
                        voSale.SetConnection(conn, trans);
                        voSale.ReceiptAmount = receipt;
                        voSale.ChangeAmount = change;

                        if (!voSale.PostInvoice(invoiceNumber, saleDateTime)) iscomplete = false;
 
                        if (iscomplete)
                        {
                            trans.Commit();
                        }
                        else
                        {
                            trans.Rollback();
                        }
                    }
                }

                // Printing and the CashInvoicePosted event happen only after a commit, so
                // listeners never see a rolled-back sale.
                if (iscomplete)
                {
                    UTIL_Pos uTIL_Pos = new UTIL_Pos();
                    uTIL_Pos.Connection = NewDbConnection();
                    uTIL_Pos.dbOpen();
                    uTIL_Pos.AutoPrintReceipt(invoiceNumber);
                    uTIL_Pos.dbClose();

                    if (CashInvoicePosted != null) CashInvoicePosted();
                }

                // On a failed post the window stays open with focus on the record button so the
                // user can retry.
                if (!iscomplete)
                {
                    MessageBox.Show("บันทึกการขายไม่สำเร็จ กรุณาลองใหม่อีกครั้ง !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btRecord.Focus();
                    return;
                }

                // After a successful post, whether the window closes depends only on the
                // checkbox.
                if (cbxCloseCashWindowAfterRecord.Checked)
                {
                    this.Close();
                }
                else
                {
                    // When the window stays open, Cancel and Record are hidden and only Close is
                    // shown, so the same invoice cannot be recorded a second time from this
                    // window.
                    btCancel.Visible = false;
                    btRecord.Visible = false;
                    btClose.Visible = true;
                    btClose.Focus();
                }
            }
            else
            {
                MessageBox.Show("จำนวนเงินที่ชำระน้อยกว่าราคาสินค้า ไม่สามารถรับชำระได้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbxReceipt.Focus();
                tbxReceipt.SelectAll();
            }
        }

        /// <summary>
        /// Releasing mouse capture and sending a non-client left-button-down on the caption lets a
        /// left drag anywhere on the form's background move the window.
        /// </summary>
        private void frmSale_RecordCash_MouseDown(object sender, MouseEventArgs e)
        {
        if (e.Button == MouseButtons.Left)
	    {
        ReleaseCapture();
        SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
	    }
        }

        /// <summary>
        /// The button handlers below swap background images by state: the _up image on hover or
        /// keyboard focus, the _dn image while pressed, and the plain image again on release, mouse
        /// leave or focus loss.
        /// </summary>
        private void btCancel_MouseHover(object sender, EventArgs e)
        {
            btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2_up;
        }

        private void btCancel_MouseDown(object sender, MouseEventArgs e)
        {
            btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2_dn;
        }

        private void btCancel_MouseUp(object sender, MouseEventArgs e)
        {
            btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2;
        }

        private void btCancel_MouseLeave(object sender, EventArgs e)
        {
            btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2;
        }

        private void btCancel_Enter(object sender, EventArgs e)
        {
            btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2_up;
        }

        private void btCancel_Leave(object sender, EventArgs e)
        {
            btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2;
        }

        private void btRecord_MouseHover(object sender, EventArgs e)
        {
            btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2_up;
        }

        private void btRecord_MouseDown(object sender, MouseEventArgs e)
        {
            btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2_dn;
        }

        private void btRecord_MouseUp(object sender, MouseEventArgs e)
        {
            btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2;
        }

        private void btRecord_MouseLeave(object sender, EventArgs e)
        {
            btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2;
        }

        private void btRecord_Enter(object sender, EventArgs e)
        {
            btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2_up;
        }

        private void btRecord_Leave(object sender, EventArgs e)
        {
            btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on every user toggle and saves the new checked state for this client, so the next
        /// cash window opens with the same choice.
        /// </summary>
        private void cbxCloseCashWindowAfterRecord_CheckedChanged(object sender, EventArgs e)
        {
            if (SwitchOn_cbxCloseCashWindowAfterRecord_CheckedChanged)
            {
                DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
                comSetting.Connection = NewDbConnection();
                comSetting.dbOpen();
                comSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosCloseCashWindowAfterRecord, cbxCloseCashWindowAfterRecord.Checked);
                comSetting.dbClose();
            }
        }

        /// <summary>
        /// Marks the Enter character as handled so the text box does not process it; the focus move
        /// is done in tbxReceipt_KeyDown.
        /// </summary>
        private void tbxReceipt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        #region Events Implemented
        /// <summary>
        /// Raised after a successful commit and receipt print, before the window closes or swaps
        /// its buttons.
        /// </summary>
        public event CashInvoicePostedHandler CashInvoicePosted;
        #endregion
    }
}
