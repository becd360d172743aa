/*
 * Shows one purchase-order line, read from the database when the form is built, next to the target
 * location the caller supplies, and reports the user's answer through two parameterless events.
 * Location and UseItemLocation are read only when the form is shown, so the caller must set them
 * after construction and before Show. The accepted flag is the only state linking the accept
 * button to the closed handler.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Asks before one purchase-order line is received into stock: shows the line (item,
    /// quantities, amount, manufacturer's lot and expiry) and the location it will go to. The
    /// caller does the receive on ReceiveAlertAccept; any other way out raises ReceiveAlertCancel.
    /// </summary>
    public partial class frmPurchase_ReceiveAlert : UI_FORM_BASE_DB
    {
        public event ReceiveAlertAcceptHandler ReceiveAlertAccept;
        public event ReceiveAlertCancelHandler ReceiveAlertCancel;

        private int poDetailId;
        private bool accepted = false;
        private string locationId = string.Empty;
        private bool useItemLocation = false;

        /// <summary>
        /// The storage location the line will be received into (a location id, not the window
        /// position).
        /// </summary>
        public new string Location
        {
            get { return locationId; }
            // Null is stored as empty, so the Shown handler's comparison with string.Empty shows
            // "-" for both.
            set { locationId = value ?? string.Empty; }
        }

        /// <summary>
        /// True when the location comes from the item's own default location rather than the one
        /// chosen on the receipt.
        /// </summary>
        public bool UseItemLocation
        {
            get { return useItemLocation; }
            set { useItemLocation = value; }
        }

        public frmPurchase_ReceiveAlert(int poDetailId)
        {
            InitializeComponent();
            this.poDetailId = poDetailId;
            retrieve_form_data();
        }

        private void retrieve_form_data()
        {
            DTO_Pur_OrderDetail dto = new DTO_Pur_OrderDetail();
            dto.Connection = NewDbConnection();
            dto.dbOpen();

            // Alias a is the order-detail row chosen by the filter below; joinFields holds two
            // columns per entry of tables, in the same order, so b is inv_item joined on
            // item_code, and c and d are inv_unit joined on the actual unit and on the premium
            // unit.
            string[] tables = { "inv_item", "inv_unit", "inv_unit" };
            string[] joinFields = { "a.item_code", "b.item_code", "a.actual_unit_id", "c.unit_id", "a.actual_premium_unit_id", "d.unit_id" };
            // The inner join drops the line if its item is missing from inv_item, and every label
            // then keeps its designer text; the left joins keep the line when a unit is missing,
            // giving an empty unit text.
            JoinType[] joinTypes = { JoinType.Inner, JoinType.Left, JoinType.Left };
            // Both unit texts come from the same column, so they are aliased to be read apart
            // below.
            string[] fields = { "a.item_code", "b.trade_name", "a.actual_qty", "c.unit_desc_local AS unit_desc",
                "a.actual_premium_qty", "d.unit_desc_local AS premium_unit_desc", "a.actual_net_amount_inc_vat",
                "a.mfg_lot_no", "a.expire_date" };
            DataTable dt = dto.GetJoinDataTable(tables, joinFields, joinTypes, fields, "a.po_detail_id=" + poDetailId.ToString());
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                lbItemCode.Text = row["item_code"].ToString();
                lbTradeName.Text = row["trade_name"].ToString();
                lbQty.Text = UTIL_Data.ToProperText(UTIL_Data.ToDecimal(row["actual_qty"]), APP_Config.QtyDecimal) + " " + row["unit_desc"].ToString();
                decimal premiumQty = UTIL_Data.ToDecimal(row["actual_premium_qty"]);
                // A premium quantity of zero shows "-" rather than a zero with a unit.
                lbPremiumQty.Text = premiumQty != 0
                    ? UTIL_Data.ToProperText(premiumQty, APP_Config.QtyDecimal) + " " + row["premium_unit_desc"].ToString()
                    : "-";
                lbAmount.Text = UTIL_Data.ToProperText(UTIL_Data.ToDecimal(row["actual_net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow);
                // A null lot also gives "-", because DBNull converts to an empty string.
                lbMfgLotNo.Text = row["mfg_lot_no"].ToString() != string.Empty ? row["mfg_lot_no"].ToString() : "-";
                // Null expiry shows "-"; otherwise the date shows as two-digit day and month, then
                // the year.
                lbExpireDate.Text = row["expire_date"] != DBNull.Value
                    ? Convert.ToDateTime(row["expire_date"]).ToString("dd/MM/yyyy")
                    : "-";
            }
            dto.dbClose();
        }

        private void frmPurchase_ReceiveAlert_Shown(object sender, EventArgs e)
        {
            lbLocation.Text = locationId != string.Empty ? locationId : "-";
            lbLocationSource.Text = useItemLocation ? "(ที่เก็บประจำของสินค้า)" : "(ที่เก็บที่เลือกไว้ในใบรับสินค้า)";
            // Focusing accept lets Enter confirm at once.
            btAccept.Focus();
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            // Must be set before Close, because closing reaches the FormClosed handler, which
            // raises ReceiveAlertCancel while this is still false.
            accepted = true;
            this.Close();
            // Raised after Close, with no arguments, so the handler gets no line id and runs while
            // this form is already closing.
            if (ReceiveAlertAccept != null) ReceiveAlertAccept();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmPurchase_ReceiveAlert_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!accepted)
            {
                if (ReceiveAlertCancel != null) ReceiveAlertCancel();
            }
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            // Escape takes the same close path as the cancel button, so it also raises
            // ReceiveAlertCancel; the key still goes on to the base.
            if (keys == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref message, keys);
        }
    }
}
