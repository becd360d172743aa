using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Rounds every stored sale price (item unit prices, lot unit prices and level prices) to the
    /// step the user picks: a quarter baht, half a baht or a whole baht. Offered after VAT is added
    /// to or taken from all prices, and from the lot-info tab.
    /// </summary>
    public partial class form_RoundPrice : UI_FORM_BASE_DB
    {
        public form_RoundPrice()
        {
            InitializeComponent();
        }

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
        /// The step as the text DTO_ItemUnitPrice.RoundItemUnitPrice takes.
        /// </summary>
        private string get_round_number()
        {
            if (radRoundBaht.Checked) return "1.00";
            if (radRoundSatang50.Checked) return "0.50";
            return "0.25";
        }

        /// <summary>
        /// The same rule RoundItemUnitPrice applies to item unit prices.
        /// </summary>
        private static decimal round_price(string roundNumber, decimal price)
        {
            switch (roundNumber)
            {
                case "1.00":
                    return UTIL_Data.RoundPriceToBaht(price);
                case "0.50":
                    return UTIL_Data.RoundPriceSatang50(price);
                default:
                    return UTIL_Data.RoundPriceSatang25(price);
            }
        }

        /// <summary>
        /// Rounds each price of one table that is not yet a multiple of the step; false on a
        /// failed update.
        /// </summary>
        private static bool round_table_prices(NpgsqlConnection conn, NpgsqlTransaction trans, string tableName
            , string priceField, string[] keyFields, string roundNumber)
        {
            decimal roundValue = decimal.Parse(roundNumber, NumberStyles.Number, CultureInfo.InvariantCulture);
            DataTable dt = UTIL_DbCommand.GetDataTable(conn, trans,
                "SELECT " + string.Join(", ", keyFields) + ", " + priceField + " FROM " + tableName
                + " WHERE (" + priceField + " % @round_value) > 0",
                UTIL_DbCommand.Param("round_value", roundValue));

            string where = string.Empty;
            for (int k = 0; k < keyFields.Length; k++)
            {
                where += (k > 0 ? " AND " : "") + keyFields[k] + "=@" + keyFields[k];
            }

            foreach (DataRow row in dt.Rows)
            {
                NpgsqlParameter[] parameters = new NpgsqlParameter[keyFields.Length + 1];
                parameters[0] = UTIL_DbCommand.Param("price", round_price(roundNumber, UTIL_Data.ToDecimal(row[priceField])));
                for (int k = 0; k < keyFields.Length; k++)
                {
                    parameters[k + 1] = UTIL_DbCommand.Param(keyFields[k], row[keyFields[k]]);
                }
                if (UTIL_DbCommand.Execute(conn, trans,
                    "UPDATE " + tableName + " SET " + priceField + "=@price WHERE " + where, parameters) < 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rounds all three price tables in one transaction: committed only when every table is
        /// done, rolled back otherwise.
        /// </summary>
        private bool doRoundPrices()
        {
            string roundNumber = get_round_number();
            bool result = false;

            NpgsqlConnection myConnection = NewDbConnection();
            myConnection.Open();
            NpgsqlTransaction myTrans = myConnection.BeginTransaction();
            try
            {
                DTO_ItemUnitPrice itemUnitPrice = new DTO_ItemUnitPrice();
                itemUnitPrice.Connection = myConnection;
                itemUnitPrice.SetTransaction(myTrans);

                // RoundItemUnitPrice returns true when it went through.
                result = itemUnitPrice.RoundItemUnitPrice(roundNumber)
                    && round_table_prices(myConnection, myTrans, "inv_lot_unit_price", "lot_unit_price"
                        , new string[] { "lot_no", "unit_id", "customer_type" }, roundNumber)
                    && round_table_prices(myConnection, myTrans, "inv_item_level_price", "item_level_amount"
                        , new string[] { "lp_id" }, roundNumber);

                if (result) myTrans.Commit(); else myTrans.Rollback();
            }
            catch { result = false; myTrans.Rollback(); }
            myConnection.Close();

            if (!result)
            {
                MessageBox.Show("ไม่สามารถปัดเศษราคาขายได้", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return result;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            bool done = doRoundPrices();
            Cursor = Cursors.Default;
            if (done)
            {
                MessageBox.Show("ปัดเศษราคาขายเรียบร้อยแล้ว", APP_Config.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
