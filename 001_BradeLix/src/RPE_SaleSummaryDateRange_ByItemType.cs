/*
 * Builds the sales summary by item type in two phases. It first reads the report item's date range
 * type over a connection that it closes at once. It then binds all item types and the summed
 * sales, each read over its own connection, before setting the title and handling the profit
 * column.
 */
namespace BradeLix
{
    /// <summary>
    /// Sales summed per item type and per day, week or month (the report item's date range type)
    /// from fromDateTime to toDateTime, for the item types in selectedIds (all when empty).
    /// </summary>
    public class RPE_SaleSummaryDateRange_ByItemType : RPE_BASE
    {
        public RPE_SaleSummaryDateRange_ByItemType()
        {
        }

        public CR_SaleSummaryDateRange_ByItemType GetReportSource()
        {
            CR_SaleSummaryDateRange_ByItemType report = new CR_SaleSummaryDateRange_ByItemType();

            DTO_Sys_ReportItem dtoReportItem = new DTO_Sys_ReportItem();
            dtoReportItem.Connection = NewDbConnection();
            dtoReportItem.dbOpen();
            // The grouping comes from the report item's settings for programItemId, not from
            // anything picked on the screen.
            DateRangeType dateRangeType = dtoReportItem.GetDateRangeType(programItemId);
            dtoReportItem.dbClose();

            DTO_ItemType dtoItemType = new DTO_ItemType();
            dtoItemType.Connection = NewDbConnection();
            dtoItemType.dbOpen();
            DTO_Sal_InvoiceDetail dtoInvDetail = new DTO_Sal_InvoiceDetail();
            dtoInvDetail.Connection = NewDbConnection();
            dtoInvDetail.dbOpen();
            report.Database.Tables["BradeLix_VT_ItemType"].SetDataSource(dtoItemType.GetItemTypeDataTable());
            // A null selectedIds is sent as an empty array, the all-types case; only the sales are
            // filtered, and the item type table is bound whole.
            report.Database.Tables["PharmaSys_VT_SaleSummaryDateRange"].SetDataSource(
                dtoInvDetail.GetReportDataSummaryByItemTypes(fromDateTime, toDateTime, dateRangeType, selectedIds ?? new string[0]));
            dtoInvDetail.dbClose();
            dtoItemType.dbClose();

            SetTitleAndDateRange(report, false);
            HideProfitColumn(report, "ttprofit1", "lb7",
                new string[] { "selldaterange1", "ttgrossamountincvat1", "ttdiscount1", "ttnetamountincvat1", "ttvatamount1", "ttnetamountexcvat1" },
                new string[] { "lb1", "lb2", "lb3", "lb4", "lb5", "lb6" },
                new string[] { "Sumofttprofit1", "Sumofttprofit2" });
            return report;
        }
    }
}
