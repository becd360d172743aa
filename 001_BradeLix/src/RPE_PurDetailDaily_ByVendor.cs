/*
 * Binds purchase orders and their rows for the date range and the chosen vendors to the report,
 * then sets the title and date range.
 */
namespace BradeLix
{
    /// <summary>
    /// The purchase orders from fromDateTime to toDateTime and their rows, for the vendors in
    /// selectedIds (all when empty).
    /// </summary>
    public class RPE_PurDetailDaily_ByVendor : RPE_BASE
    {
        public RPE_PurDetailDaily_ByVendor()
        {
        }

        public CR_PurDetailDaily_ByVendor GetReportSource()
        {
            CR_PurDetailDaily_ByVendor report = new CR_PurDetailDaily_ByVendor();
            // A null selectedIds becomes an empty array, so the lookups below always get an array.
            // The same list goes to both the header lookup and the detail lookup.
            string[] vendors = selectedIds ?? new string[0];

            DTO_Pur_Order dtoOrder = new DTO_Pur_Order();
            dtoOrder.Connection = NewDbConnection();
            dtoOrder.dbOpen();
            DTO_Pur_OrderDetail dtoOrderDetail = new DTO_Pur_OrderDetail();
            dtoOrderDetail.Connection = NewDbConnection();
            dtoOrderDetail.dbOpen();
            report.Database.Tables["PharmaSys_VT_PurchaseOrder"].SetDataSource(dtoOrder.GetDataFromTableByVendors(fromDateTime, toDateTime, vendors));
            report.Database.Tables["PharmaSys_VT_PurchaseOrderDetail"].SetDataSource(dtoOrderDetail.GetDataFromTableByVendors(fromDateTime, toDateTime, vendors));
            dtoOrderDetail.dbClose();
            dtoOrder.dbClose();

            SetTitleAndDateRange(report, false);
            return report;
        }
    }
}
