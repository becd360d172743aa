/*
 * Binds the no-sale item rows for fromDateTime to the report and prints that date under the title.
 * The connection closes before the header text is written.
 */
namespace BradeLix
{
    /// <summary>
    /// The items not sold since fromDateTime, with their last purchase and sale dates.
    /// </summary>
    public class RPE_PrdNoSale : RPE_BASE
    {
        public RPE_PrdNoSale()
        {
        }

        public CR_PrdNoSale GetReportSource()
        {
            CR_PrdNoSale report = new CR_PrdNoSale();

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();
            // Only the start date is passed, and the report has no end date.
            report.Database.Tables["PharmaSys_VT_NoSale"].SetDataSource(dtoItem.GetNoSaleDataTable(fromDateTime));
            dtoItem.dbClose();

            GetTextObject(report, "Section2", "tojTitle").Text = GetReportTitle();
            GetTextObject(report, "Section2", "tojFromDate").Text = GetFormattedDate(fromDateTime);
            return report;
        }
    }
}
