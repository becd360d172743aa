/*
 * Shows a guide that offers two ways to take goods back: opening a goods-return page or editing
 * the bill directly. Each button closes the form and then raises its own event, so the owner
 * decides what opens next. The return button is enabled only for users authorized on page POS-GRT.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    public partial class GuideUseGoodsReturnForm : GuideInitBASE
    {
        public GuideUseGoodsReturnForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks authorization each time the form is shown. The connection is opened only for this
        /// check and closed afterwards.
        /// </summary>
        private void GuideUseGoodsReturnForm_Shown(object sender, EventArgs e)
        {
            DTO_Sys_PageAuth pa = new DTO_Sys_PageAuth();
            pa.Connection = NewDbConnection();
            pa.dbOpen();
            if (pa.IsPageAuthorized("POS-GRT"))
            {
                this.btGoGoodsReturn.Enabled = true;
                this.lbLimitInfo1.Visible = false;
            }
            else
            {
                this.btGoGoodsReturn.Enabled = false;
                this.lbLimitInfo1.Visible = true;
            }
            pa.dbClose();

            this.btGoEditBill.Focus();
        }

        private void GuideUseGoodsReturnForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing mouse capture and posting a caption hit lets the user drag the form by
                // pressing anywhere on it, as if on its title bar.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        public delegate void SAL_OpenPageGoodsReturnHandler();
        public event SAL_OpenPageGoodsReturnHandler SAL_OpenPageGoodsReturn;
        public delegate void SAL_SellByMinusQtyHandler();
        public event SAL_SellByMinusQtyHandler SAL_SellByMinusQty;

        private void btGoGoodsReturn_Click(object sender, EventArgs e)
        {
            // Closes first so the guide is gone before a subscriber opens the next page. Nothing
            // else happens if no handler is attached.
            this.Close();
            if (SAL_OpenPageGoodsReturn != null) SAL_OpenPageGoodsReturn();
        }

        private void btGoEditBill_Click(object sender, EventArgs e)
        {
            this.Close();
            if (SAL_SellByMinusQty != null) SAL_SellByMinusQty();
        }
    }
}
