/*
 * Queries and deletes pur_reject_detail rows, each tied to a reject document by rj_no, through the
 * DTO_BASE helpers GetDataTable, GetJoinDataTable, get_total and Execute. Condition text is built
 * by concatenation: string values are quoted through EscapeSql and dates are formatted with
 * APP_Config.ChristianCultureInfo. The aggregate methods set the instance's GroupByFields before
 * querying and fall back to 0 when no row comes back. The date-range overloads and
 * GetDataFromTableByVendors all end in one join with pur_reject, inv_item and inv_unit.
 * RemoveHistory selects rows through pur_reject dates, so it depends on the parent rows still
 * existing.
 */
using System;
using System.Data;

namespace BradeLix
{
	/// <summary>
	/// คือคลาส DTO (Data Transfer Object) ของตาราง pur_reject_detail
	/// </summary>
	public class DTO_Pur_RejectDetail: DTO_BASE
	{
		public DTO_Pur_RejectDetail()
		{
            TableName = "pur_reject_detail";
            SerialFieldName = "rj_detail_id";
		}

        /// <summary>
        /// ป้องกันเครื่องหมาย ' ในค่าที่นำไปต่อเป็นคำสั่ง SQL
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Same quoting as the other string conditions: A'B becomes A''B, and null becomes
            // empty.
            return value == null ? String.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// จำนวนรายการสินค้าที่ได้สั่งซื้อโดยใบสั่งซื้อ
        /// </summary>
        public int RowsCount(string rjNo)
        {
            // Counts the rows for the given rj_no with COUNT(*); an rj_no with no rows gives 0.
            int res = 0;
            string[] viewFields = { "COUNT(*) AS rows_count" };
            DataTable dataTable = GetDataTable(viewFields, "rj_no='" + EscapeSql(rjNo) + "'");
            if(dataTable.Rows.Count > 0)
                res = UTIL_Data.ToInt32(dataTable.Rows[0]["rows_count"]);

            return res;
        }

        /// <summary>
        /// ตรวจสอบว่ารหัสสินค้านีถูกใส่ไว้ในระบบแล้ว
        /// </summary>
        public bool ItemExists(string itemCode)
        {
            // Passes only the item_code column and value to the inherited IsDataExists; no rj_no
            // is part of the check.
            return IsDataExists("item_code", itemCode, false, string.Empty);
        }

        /// <summary>
        /// ยอดเงินตีคืน (Credit note amount) สรุปรวม ของรายรับสินค้ารายการหนึ่งๆ (ตาม receiptNo ที่โยนมา)
        /// </summary>
        /// <param name="receiptNo">หมายเลขใบรับสินค้า</param>
        /// <param name="onlyPurchaseOrder">
        /// true : เอาเฉพาะรายการสินค้าที่สั่งซื้อ
        /// false : นับรวมทั้งสินค้าที่สั่งซื้อ และ รับฝาก 
        /// </param>
        /// <param name="isClosedStatus">true : ค่าเงินที่ปิดยอดแล้ว, false : ค่าเงินที่ยังไม่ปิดยอดหรือสถานะอื่น ๆ (กรณีที่มีสิ้นเดือน หรือ ค่าเงินปิดยอดหลายครั้ง) </param>
        /// <returns>ยอดรวมเงินตีคืนสินค้า (เป็นยอดบวก)</returns>
        public Decimal GetCreditNoteAmountByReceiptNumber(string receiptNo, bool onlyPurchaseOrder, bool isClosedStatus) {
            Decimal totalAmt = 0;

            string[] viewFields = null;
            string whereCondition = string.Empty;

            System.Data.DataTable dataTable = new DataTable();

            // The closed path joins pur_reject as b on rj_no and keeps only documents whose
            // reject_status is 'L'. The other path reads the detail table alone with no status
            // filter, so it sums credit notes of every status.
            if (isClosedStatus)
            {
                string[] tables = { "pur_reject" };
                string[] joinFields = { "a.rj_no", "b.rj_no" };
                JoinType[] joinTypes = { JoinType.None };
                viewFields = new string[] { "SUM(a.creditnote_amount) AS total" };
                whereCondition = "a.receipt_no='" + EscapeSql(receiptNo) + "' AND b.reject_status='L'";
                // Here the purchase-only switch excludes order_type 'C' rather than requiring 'P',
                // so any other order type also counts.
                if (onlyPurchaseOrder)
                    whereCondition += " AND a.order_type<>'C'";

                string[] groupField = { "a.receipt_no" };
                this.GroupByFields = groupField;

                dataTable = this.GetJoinDataTable(tables, joinFields, joinTypes, viewFields, whereCondition);
            }
            else
            {
                viewFields = new string[] { "SUM(creditnote_amount) AS total" };
                whereCondition = "receipt_no='" + EscapeSql(receiptNo) + "'";
                if (onlyPurchaseOrder)
                    whereCondition += " AND order_type<>'C'";

                string[] groupField = { "receipt_no" };
                this.GroupByFields = groupField;

                dataTable = this.GetDataTable(viewFields, whereCondition);
            }

            // The grouped query returns no row when the receipt has no reject details, which
            // leaves the total at 0.
            if (dataTable.Rows.Count > 0)
            {
                totalAmt = UTIL_Data.ToDecimal(dataTable.Rows[0]["total"]);
            }

            return totalAmt;
        }

        /// <summary>
        /// ยอดรวม NetAmount ทั้งหมด หลังตีคืน ตามหมายเลขใบคืนสินค้าที่โยนมา
        /// </summary>
        public Decimal GetTotalNetAmount(string rjNo)
        {
            // Sums net_amount for the rj_no through the inherited get_total, with no order_type
            // condition.
            return get_total("net_amount", "rj_no", rjNo);
        }

        /// <summary>
        /// ยอดรวมเงินที่ตีคืนทั้งหมด เฉพาะสินค้าที่สั่งซื้อเท่านั้น ในการรับสินค้าครั้งหนึ่งๆ
        /// </summary>
        public Decimal GetTotalCreditNoteAmount(string rjNo)
        {
            // Also goes through get_total with no order_type filter, so it covers every order type
            // on the document. GetTotalPurchasedItemCreditNoteAmount is the variant that can
            // restrict the sum to 'P' rows.
            return get_total("creditnote_amount", "rj_no", rjNo);
        }

        /// <summary>
        /// ยอดรวมเงินหลังตีคืน (Net amount) เฉพาะสินค้าที่สั่งซื้อ เท่านั้น
        /// </summary>
        /// <param name="onlyPurchaseItems">
        /// true : เอาเฉพาะรายการสินค้าที่สั่งซื้อ
        /// false : นับรวมทั้งสินค้าที่สั่งซื้อ และ รับฝาก 
        /// </param>
        /// <returns>ยอดรวมเงินหลังตีคืน (เป็นยอดบวก)</returns>
        public Decimal GetTotalPurchasedItemNetAmount(string rjNo, bool onlyPurchaseItems = true)
        {
            decimal sumNetAmt = 0;

            string[] viewFields = { "SUM(net_amount) AS total" };
            string whereCondition = "rj_no='" + EscapeSql(rjNo) + "'";
            // With the default true, only order_type 'P' rows are summed; false sums every row of
            // the document.
            if (onlyPurchaseItems)
                whereCondition += " AND order_type='P'";

            string[] groupField = { "rj_no" };
            this.GroupByFields = groupField;

            DataTable dataTable = GetDataTable(viewFields, whereCondition);
            if (dataTable.Rows.Count > 0)
            {
                sumNetAmt = UTIL_Data.ToDecimal(dataTable.Rows[0]["total"]);
            }

            return sumNetAmt;
        }

        /// <summary>
        /// ยอดรวมเงินที่ตีคืน (Credit note amount) เฉพาะสินค้าที่สั่งซื้อ เท่านั้น
        /// </summary>
        /// <param name="onlyPurchaseItems">
        /// true : เอาเฉพาะรายการสินค้าที่สั่งซื้อ
        /// false : นับรวมทั้งสินค้าที่สั่งซื้อ และ รับฝาก 
        /// </param>
        /// <returns>ยอดรวมเงินที่ตีคืน (เป็นยอดบวก)</returns>
        public Decimal GetTotalPurchasedItemCreditNoteAmount(string rjNo, bool onlyPurchaseItems = true)
        {
            decimal sumCreditNoteAmt = 0;

            string[] viewFields = { "SUM(creditnote_amount) AS total" };
            string whereCondition = "rj_no='" + EscapeSql(rjNo) + "'";
            // Same filter rule as GetTotalPurchasedItemNetAmount, applied to creditnote_amount: by
            // default only 'P' rows are summed.
            if (onlyPurchaseItems)
                whereCondition += " AND order_type='P'";

            string[] groupField = { "rj_no" };
            this.GroupByFields = groupField;

            DataTable dataTable = GetDataTable(viewFields, whereCondition);
            if (dataTable.Rows.Count > 0)
            {
                sumCreditNoteAmt = UTIL_Data.ToDecimal(dataTable.Rows[0]["total"]);
            }

            return sumCreditNoteAmt;
        }

        /// <summary>
        /// หาข้อมูล เฉพาะของใบคืนสินค้าตาม rejectOrderNumber มีใบคืนสินค้าเพียง ใบเดียว
        /// </summary>
        public DataTable GetDataFromTable(string rejectOrderNumber)
        {
            // The arrays line up per joined table. Alias a is pur_reject_detail, b is inv_item
            // joined on item_code, and c is inv_unit joined on unit_id with JoinType.Left. Details
            // whose unit has no inv_unit row therefore still appear, without a unit description.
            string[] tables = { "inv_item", "inv_unit" };
            string[] joinFields = { "a.item_code", "b.item_code", "a.unit_id", "c.unit_id" };
            JoinType[] joinTypes = { JoinType.None, JoinType.Left };
            string[] viewFields = { "a.*", "b.trade_name", "c.unit_desc_local AS unit_desc" };

            string filter = "a.rj_no='" + EscapeSql(rejectOrderNumber) + "'";

            return GetJoinDataTable(tables, joinFields, joinTypes, viewFields, filter);
        }

        /// <summary>
        /// หาข้อมูล ของใบสั่งซื้อที่อยู่ใน fromReceiptDate และ toReceiptDate
        /// </summary>
        /// <param name="sqlWhereAddition">โดยที่ค่าของ sqlWhereAddition ดูได้จากตัวแปร filter ของ GetDataFromTableByVendors()</param>
        public DataTable GetDataFromTable(DateTime fromRejectDate, DateTime toRejectDate, string sqlWhereAddition)
        {
            string[] tables = { "pur_reject", "inv_item", "inv_unit" };
            string[] joinFields = { "a.rj_no", "b.rj_no", "a.item_code", "c.item_code", "a.unit_id", "d.unit_id" };
            JoinType[] joinTypes = { JoinType.None, JoinType.None, JoinType.Left };
            string[] viewFields = { "a.*", "c.trade_name", "d.unit_desc_local AS unit_desc" };

            // date_trunc('day', ...) drops the time from reject_date, and both bounds are
            // midnight. As a result, every reject dated from fromRejectDate through toRejectDate
            // is included.
            string filter = "date_trunc('day', b.reject_date)>='" + fromRejectDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            filter += " AND date_trunc('day', b.reject_date)<='" + toRejectDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            // Pass String.Empty for no extra condition. Any other text is appended after AND as
            // raw SQL and may use the aliases above, where b is pur_reject.
            if (sqlWhereAddition != String.Empty)
            {
                filter += " AND " + sqlWhereAddition;
            }

            return GetJoinDataTable(tables, joinFields, joinTypes, viewFields, filter);
        }
        /// <summary>
        /// หาข้อมูลรายการสินค้า ของใบคืนสินค้าที่อยู่ใน fromRejectDate และ toRejectDate
        /// </summary>
        public DataTable GetDataFromTable(DateTime fromRejectDate, DateTime toRejectDate)
        {
            // Delegates with an empty extra condition, so only the date range applies.
            return GetDataFromTable(fromRejectDate, toRejectDate, String.Empty);
        }
        /// <summary>
        /// หาข้อมูล ของใบสั่งซื้อที่อยู่ใน fromReceiptDate และ toReceiptDate
        /// </summary>
        public DataTable GetDataFromTableByVendors(DateTime fromRejectDate, DateTime toRejectDate, string[] selectedVendorsId)
        {
            string filter = String.Empty;
            // For {"V1","V2"} the condition becomes b.vendor_id IN ('V1','V2'). An empty array
            // leaves it empty, so every vendor is included; the array must not be null.
            if (selectedVendorsId.Length > 0)
            {
                foreach (string vendorCode in selectedVendorsId)
                {
                    if (filter != String.Empty && vendorCode != String.Empty)
                        filter = filter + ",";

                    filter = filter + "'" + EscapeSql(vendorCode) + "'";
                }
                filter = "b.vendor_id IN (" + filter + ")";
            }

            return GetDataFromTable(fromRejectDate, toRejectDate, filter);
        }

        /// <summary>
        /// สั่งลบข้อมูลเก่า ๆ ทิ้งจากระบบ
        /// </summary>
        public Boolean RemoveHistory(DateTime removeToDate)
        {
            string query;
            string sqlRejectDateBeforeThan = removeToDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo);

            // Picks detail rows by the reject_date of their parent pur_reject row, up to the last
            // second of removeToDate. This must run before those pur_reject rows are deleted, or
            // the subquery finds nothing to match.
            query = "DELETE FROM pur_reject_detail WHERE rj_no IN (SELECT rj_no FROM pur_reject WHERE reject_date <= '" + sqlRejectDateBeforeThan + " 23:59:59');";

            return Execute(query);
        }
    }
}
