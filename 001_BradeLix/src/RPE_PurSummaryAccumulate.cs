/*
 * Binds the accumulated purchase summary starting at fromDateTime to the report and prints that
 * start date under the title, closing the connection first.
 */
namespace BradeLix
{
    /// <summary>
    /// Purchases accumulated from fromDateTime on.
    /// </summary>
    public class RPE_PurSummaryAccumulate : RPE_BASE
    {
        public RPE_PurSummaryAccumulate()
        {
        }

        public CR_PurSummaryAccumulate GetReportSource()
        {
            CR_PurSummaryAccumulate report = new CR_PurSummaryAccumulate();

            DTO_Pur_Order dtoOrder = new DTO_Pur_Order();
            dtoOrder.Connection = NewDbConnection();
            dtoOrder.dbOpen();
            // Only a start date is given, and no end date is passed to the summary.
            report.Database.Tables["PharmaSys_VT_PurchaseSummaryAccumulate"].SetDataSource(dtoOrder.GetDataSummaryAccumulate(fromDateTime));
            dtoOrder.dbClose();

            GetTextObject(report, "Section2", "tojTitle").Text = GetReportTitle();
            GetTextObject(report, "Section2", "tojFromDate").Text = GetFormattedDate(fromDateTime);
            return report;
        }
    }
}
