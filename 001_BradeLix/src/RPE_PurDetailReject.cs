/*
 * Binds the vendor returns and their detail rows for the date range and the chosen vendors to the
 * report, reading each on its own connection. It then sets the title and date range.
 */
namespace BradeLix
{
    /// <summary>
    /// The goods returned to vendors from fromDateTime to toDateTime and their rows, for the
    /// vendors in selectedIds (all when empty).
    /// </summary>
    public class RPE_PurDetailReject : RPE_BASE
    {
        public RPE_PurDetailReject()
        {
        }

        public CR_PurDetailReject GetReportSource()
        {
            CR_PurDetailReject report = new CR_PurDetailReject();
            // A null selectedIds becomes an empty array. The same vendors, dates and array go to
            // both lookups, so headers and rows cover the same returns.
            string[] vendors = selectedIds ?? new string[0];

            DTO_Pur_Reject dtoReject = new DTO_Pur_Reject();
            dtoReject.Connection = NewDbConnection();
            dtoReject.dbOpen();
            DTO_Pur_RejectDetail dtoRejectDetail = new DTO_Pur_RejectDetail();
            dtoRejectDetail.Connection = NewDbConnection();
            dtoRejectDetail.dbOpen();
            report.Database.Tables["PharmaSys_VT_PurchaseReject"].SetDataSource(dtoReject.GetDataFromTableByVendors(fromDateTime, toDateTime, vendors));
            report.Database.Tables["PharmaSys_VT_PurchaseRejectDetail"].SetDataSource(dtoRejectDetail.GetDataFromTableByVendors(fromDateTime, toDateTime, vendors));
            dtoRejectDetail.dbClose();
            dtoReject.dbClose();

            SetTitleAndDateRange(report, false);
            return report;
        }
    }
}
