using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the sys_report_auth table: one row (user_id, report_item_id) per report a
    /// user may open.
    /// </summary>
    public class DTO_Sys_ReportAuth : DTO_BASE
    {
        public DTO_Sys_ReportAuth()
        {
            TableName = "sys_report_auth";
        }

        public bool IsReportAuthorized(string userId, string reportItemId)
        {
            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT report_item_id FROM sys_report_auth WHERE user_id=@user_id AND report_item_id=@report_item_id LIMIT 1",
                UTIL_DbCommand.Param("user_id", userId), UTIL_DbCommand.Param("report_item_id", reportItemId));
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// Adds the right unless the user holds it already; false only when the insert fails.
        /// </summary>
        public bool SetReportAuthorized(string userId, string reportItemId)
        {
            if (IsReportAuthorized(userId, reportItemId)) return true;
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "INSERT INTO sys_report_auth (user_id, report_item_id) VALUES (@user_id, @report_item_id)",
                UTIL_DbCommand.Param("user_id", userId), UTIL_DbCommand.Param("report_item_id", reportItemId)) > 0;
        }

        public bool ClearReportAuthorized(string userId, string reportItemId)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM sys_report_auth WHERE user_id=@user_id AND report_item_id=@report_item_id",
                UTIL_DbCommand.Param("user_id", userId), UTIL_DbCommand.Param("report_item_id", reportItemId)) >= 0;
        }
    }
}
