using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the sys_report_item table: one row per report or printed form, with its
    /// engine (rpe_name), report class, page, group, parameter screen, date range and check list
    /// types, profit flag, description and order.
    /// </summary>
    public class DTO_Sys_ReportItem : DTO_BASE
    {
        public DTO_Sys_ReportItem()
        {
            TableName = "sys_report_item";
        }

        private object get_item_value(string columnName, string reportItemId)
        {
            return UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT " + columnName + " FROM sys_report_item WHERE report_item_id=@report_item_id",
                UTIL_DbCommand.Param("report_item_id", reportItemId ?? string.Empty));
        }

        public bool IsReportItem(string reportItemId)
        {
            return get_item_value("report_item_id", reportItemId) != null;
        }

        public string GetItemDesc(string reportItemId)
        {
            object value = get_item_value("item_desc", reportItemId);
            return value == null ? string.Empty : value.ToString();
        }

        public string GetRpeName(string reportItemId)
        {
            object value = get_item_value("rpe_name", reportItemId);
            return value == null ? string.Empty : value.ToString();
        }

        public bool IsContainProfit(string reportItemId)
        {
            return UTIL_Data.ToBoolean(get_item_value("contain_profit", reportItemId));
        }

        /// <summary>
        /// date_range_type holds the DateRangeType value (0 daily, 1 weekly, 2 monthly).
        /// </summary>
        public DateRangeType GetDateRangeType(string reportItemId)
        {
            return (DateRangeType)UTIL_Data.ToInt32(get_item_value("date_range_type", reportItemId));
        }

        /// <summary>
        /// check_list_type holds the CheckListType value (0 none, 1 customer, 2 vendor...).
        /// </summary>
        public CheckListType GetCheckListType(string reportItemId)
        {
            return (CheckListType)UTIL_Data.ToInt32(get_item_value("check_list_type", reportItemId));
        }

        /// <summary>
        /// The document a printed form (FORM-...) is made from, by its id: the sale bills
        /// (FORM-SAL-...), the purchase order, goods receipt and reject forms. Reports give None.
        /// </summary>
        public DocumentType GetDocumentType(string reportItemId)
        {
            string id = (reportItemId ?? string.Empty).ToUpper();
            if (id.StartsWith("FORM-SAL-")) return DocumentType.SaleInvoice;
            if (id == "FORM-PUR-ORDER") return DocumentType.PurchaseOrder;
            if (id == "FORM-PUR-RECEIPT") return DocumentType.PurchaseReceipt;
            if (id == "FORM-PUR-REJECT") return DocumentType.PurchaseReject;
            return DocumentType.None;
        }
    }
}
