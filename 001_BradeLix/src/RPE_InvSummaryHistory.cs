namespace BradeLix
{
    /// <summary>
    /// The stock movements of the item range from fromDateTime to toDateTime summed per item and
    /// kind of movement, in reportOrderBy order.
    /// </summary>
    public class RPE_InvSummaryHistory : RPE_BASE
    {
        public RPE_InvSummaryHistory()
        {
        }

        public CR_InvSummaryHistory GetReportSource()
        {
            CR_InvSummaryHistory report = new CR_InvSummaryHistory();

            DTO_History dtoHistory = new DTO_History();
            dtoHistory.Connection = NewDbConnection();
            dtoHistory.dbOpen();
            report.Database.Tables["PharmaSys_VT_History"].SetDataSource(
                dtoHistory.GetDataSummary(GetFromItem(), GetToItem(), fromDateTime, toDateTime, reportOrderBy, GetItemFilterBy()));
            dtoHistory.dbClose();

            GetTextObject(report, "Section2", "tojTitle").Text = GetReportTitle();
            SetItemRangeText(report);
            GetTextObject(report, "Section2", "tojDateRange").Text = GetFormattedDate(fromDateTime) + " - " + GetFormattedDate(toDateTime);
            return report;
        }
    }
}
