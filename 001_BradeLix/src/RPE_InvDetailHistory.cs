/*
 * Binds the stock movement rows for the chosen item range, filter and dates to the report, then
 * writes its title, item range and date range. The data is read and the connection closed before
 * any header text is set.
 */
namespace BradeLix
{
    /// <summary>
    /// The stock movements (receipts, sales, transfers, adjustments...) of the item range from
    /// fromDateTime to toDateTime.
    /// </summary>
    public class RPE_InvDetailHistory : RPE_BASE
    {
        public RPE_InvDetailHistory()
        {
        }

        public CR_InvDetailHistory GetReportSource()
        {
            CR_InvDetailHistory report = new CR_InvDetailHistory();

            DTO_History dtoHistory = new DTO_History();
            dtoHistory.Connection = NewDbConnection();
            dtoHistory.dbOpen();
            report.Database.Tables["PharmaSys_VT_History"].SetDataSource(
                dtoHistory.GetDataFromTable(GetFromItem(), GetToItem(), fromDateTime, toDateTime, GetItemFilterBy()));
            dtoHistory.dbClose();

            GetTextObject(report, "Section2", "tojTitle").Text = GetReportTitle();
            SetItemRangeText(report);
            // Both ends are printed as given, joined by a dash.
            GetTextObject(report, "Section2", "tojDateRange").Text = GetFormattedDate(fromDateTime) + " - " + GetFormattedDate(toDateTime);
            return report;
        }
    }
}
