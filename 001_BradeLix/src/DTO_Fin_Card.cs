/*
 * Reads card rows from the fin_card table through the DTO_BASE query helpers: a count of one
 * customer's cards, single-column lookups by card number, and a full CardInfo record for one card.
 */
using System;
using System.Data;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    class DTO_Fin_Card : DTO_BASE
    {
        public DTO_Fin_Card()
        {
            TableName = "fin_card";
        }

        /// <summary>
        /// Counts card_no values with a query grouped by customer_id and filtered to one customer,
        /// so at most one row comes back; no row (a customer without cards) gives 0.
        /// </summary>
        public int CardCount(string customerId)
        {
            ClearQueryParameters();
            GroupByFields = new string[] { "customer_id" };
            // Single quotes in the id are doubled so the value stays inside the SQL string
            // literal; a null id is searched as an empty string.
            DataTable dt = GetDataTable(new string[] { "count(card_no) as card_counter" }, "customer_id='" + (customerId ?? string.Empty).Replace("'", "''") + "'");
            ClearQueryParameters();
            if (dt.Rows.Count > 0)
                return UTIL_Data.ToInt32(dt.Rows[0]["card_counter"]);
            else
                return 0;
        }

        public string GetCardOwnerCode(string cardNo)
        {
            return get_field_value_string("card_owner_code", "card_no", cardNo);
        }

        public string GetCardTypeId(string cardNo)
        {
            return get_field_value_string("card_type_id", "card_no", cardNo);
        }

        public CardInfo GetCardInfo(string cardNo)
        {
            // An empty CardNo marks "not found": if no row matches, this value is returned with
            // the other fields at their defaults.
            CardInfo cardInfo = default(CardInfo);
            cardInfo.CardNo = string.Empty;
            ClearQueryParameters();
            DataTable dt = GetDataTable(new string[] { "*" }, "card_no='" + (cardNo ?? string.Empty).Replace("'", "''") + "'");
            if (dt.Rows.Count > 0)
            {
                cardInfo.CardNo = cardNo;
                cardInfo.CustomerId = dt.Rows[0]["customer_id"].ToString();
                cardInfo.CardOwnerCode = dt.Rows[0]["card_owner_code"].ToString();
                cardInfo.CardTypeId = dt.Rows[0]["card_type_id"].ToString();
                cardInfo.Note = dt.Rows[0]["note"].ToString();
                cardInfo.isSuppress = UTIL_Data.ToBoolean(dt.Rows[0]["is_suppress"]);
            }
            return cardInfo;
        }
    }
}
