/*
 * Reads and deletes pur_payment rows through the query helpers inherited from DTO_BASE, which take
 * table names, column lists and condition text built here. The constructor fixes the table and its
 * serial column. Each value concatenated from a string parameter passes through EscapeSql first,
 * and dates are formatted with APP_Config.ChristianCultureInfo. GetTotalPayAmount assigns
 * GroupByFields on the instance before it calls GetDataTable, so that grouping becomes part of the
 * object's state.
 */
using System;
using System.Data;

namespace BradeLix
{
	/// <summary>
	/// คือคลาส DTO (Data Transfer Object) ของตาราง pur_payment
	/// </summary>
	public class DTO_Pur_Payment: DTO_BASE
	{
		public DTO_Pur_Payment()
		{
            TableName = "pur_payment";
            SerialFieldName = "payment_id";
		}

        /// <summary>
        /// ป้องกันเครื่องหมาย ' ในค่าที่นำไปต่อเป็นคำสั่ง SQL
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each ' keeps the value inside its SQL string literal, so A'B becomes A''B;
            // null becomes an empty string.
            return value == null ? String.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// หาข้อมูล ของใบชำระเงินที่อยู่ใน fromPayDate และ toPayDate
        /// </summary>
        public DataTable GetDataFromTable(DateTime fromDate, DateTime toDate, string[] selectedVendorsId)
        {
            DataTable dataTable = new DataTable();
            string[] tables = { "pur_receipt" };
            string[] joinFields = { "a.receipt_no", "b.receipt_no" };
            JoinType[] joinTypes = { JoinType.None };
            string[] viewFields = { "a.payment_id", "a.receipt_no", "b.vendor_id", "a.pay_date", "a.payment_type", "a.card_cheque_no", "a.pay_amount" };

            // The bounds are widened to the start of fromDate and the last second of toDate, so
            // both whole days are included.
            string filter = "a.pay_date>='" + fromDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            filter += " AND a.pay_date<='" + toDate.ToString("yyyy-MM-dd 23:59:59", APP_Config.ChristianCultureInfo) + "'";
            string vendorCodes = String.Empty;
            // The array must not be null, and an empty array adds no vendor filter. For
            // {"V1","V2"} the loop yields 'V1','V2' and the filter ends with b.vendor_id IN
            // ('V1','V2').
            if (selectedVendorsId.Length > 0)
            {
                foreach (string vendorCode in selectedVendorsId)
                {
                    if (vendorCodes != String.Empty && vendorCode != String.Empty)
                        vendorCodes = vendorCodes + ",";
                    vendorCodes = vendorCodes + "'" + EscapeSql(vendorCode) + "'";
                }
                filter = filter + " AND b.vendor_id IN (" + vendorCodes + ")";
            }
            string[] sortFields = { "a.receipt_no" };

            // Alias a is pur_payment and b is pur_receipt, joined on receipt_no; rows come back
            // ordered by receipt number.
            dataTable = this.GetJoinDataTable(tables, joinFields, joinTypes, viewFields, filter, sortFields);

            return dataTable;
        }
        /// <summary>
        /// ยอดรวม PayAmount ทั้งหมด
        /// </summary>
        public Decimal GetTotalPayAmount(string receiptNo)
        {
            Decimal total = 0.0M;

            string[] viewFields = { "SUM(pay_amount) AS sum_of_pay_amount" };
            string filter = "receipt_no='" + EscapeSql(receiptNo) + "'";

            string[] groupField = { "receipt_no" };
            this.GroupByFields = groupField;

            System.Data.DataTable dataTable = GetDataTable(viewFields, filter);
            // Because the query groups by receipt_no, a receipt with no payments returns no row
            // and the total stays 0.
            if (dataTable.Rows.Count > 0)
            {
                total = UTIL_Data.ToDecimal(dataTable.Rows[0]["sum_of_pay_amount"]);
            }

            return total;
        }
        /// <summary>
        /// สั่งลบข้อมูลเก่า ๆ ทิ้งจากระบบ
        /// </summary>
        public Boolean RemoveHistory(DateTime removeToDate)
        {
            string query;
            string sqlPayDateBeforeThan = removeToDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo);

            // Deletes every payment up to the last second of removeToDate and returns whatever
            // Execute reports.
            query = "DELETE FROM pur_payment WHERE pay_date <= '" + sqlPayDateBeforeThan + " 23:59:59';";

            return Execute(query);
        }
    }
}
