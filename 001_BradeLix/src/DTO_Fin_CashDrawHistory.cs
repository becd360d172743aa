/*
 * Reads and writes rows of the fin_cash_draw_history table through the inherited DTO_BASE helpers.
 * One method selects rows whose draw date falls in a day range, and the other inserts one row
 * stamped with the current time, user and client.
 */
using System.Data;


namespace BradeLix
{
    public class DTO_Fin_CashDrawHistory : DTO_BASE
    {
        public DTO_Fin_CashDrawHistory()
        {
            this.TableName = "fin_cash_draw_history";
            this.SerialFieldName = "cash_draw_id";
        }

        public DataTable GetDataFromTable(System.DateTime fromDateTime, System.DateTime toDateTime)
        {
            DataTable tb = new DataTable();

            string cmd = string.Empty;
            // Both bounds are cut to midnight and compared with the day-truncated column, so whole
            // days on both ends are included; e.g. from 3 Jan 14:00 to 5 Jan 09:00 matches rows
            // dated 3, 4 or 5 Jan.
            cmd = cmd + "date_trunc('day', draw_datetime)>='" + fromDateTime.ToString("yyyy-MM-dd 00:00:00", new System.Globalization.CultureInfo("en-GB")) + "'";
            cmd = cmd + " AND date_trunc('day', draw_datetime)<='" + toDateTime.ToString("yyyy-MM-dd 00:00:00", new System.Globalization.CultureInfo("en-GB")) + "'";
            tb = GetDataTable(new string[] { "*" }, cmd, new string[] { "cash_draw_id" });

            return tb;
        }

        public bool Record(string invoiceNumber, decimal saleAmount)
        {
            bool result = true;

            // Values are cleared before and after the insert, so no column set elsewhere is
            // written with this row.
            ClearValues();
            SetValue("draw_datetime", System.DateTime.Now);
            SetValue("user_id", APP_Config.UserId);
            SetValue("client_id", APP_Config.ClientId);
            SetValue("invoice_no", invoiceNumber);
            SetValue("sale_amount", saleAmount);

            // The result is false when Insert reports fewer than one row added.
            if (Insert() < 1) result = false;
            ClearValues();

            return result;
        }
    }
}
