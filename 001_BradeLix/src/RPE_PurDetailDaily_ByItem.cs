/*
 * Binds purchase orders and their detail rows for the date range to the report, each read on its
 * own connection. It then sets the title, date range and item range.
 */
namespace BradeLix
{
    /// <summary>
    /// The purchase orders from fromDateTime to toDateTime and their rows for the item range, in
    /// reportOrderBy order.
    /// </summary>
    public class RPE_PurDetailDaily_ByItem : RPE_BASE
    {
        public RPE_PurDetailDaily_ByItem()
        {
        }

        public CR_PurDetailDaily_ByItem GetReportSource()
        {
            CR_PurDetailDaily_ByItem report = new CR_PurDetailDaily_ByItem();

            DTO_Pur_Order dtoOrder = new DTO_Pur_Order();
            dtoOrder.Connection = NewDbConnection();
            dtoOrder.dbOpen();
            DTO_Pur_OrderDetail dtoOrderDetail = new DTO_Pur_OrderDetail();
            dtoOrderDetail.Connection = NewDbConnection();
            dtoOrderDetail.dbOpen();
            // The headers are filtered by date only, while the detail rows are also narrowed by
            // item range, filter and order. The header table can therefore hold orders that have
            // no matching detail row.
            report.Database.Tables["PharmaSys_VT_PurchaseOrder"].SetDataSource(dtoOrder.GetDataFromTable(fromDateTime, toDateTime));
            report.Database.Tables["PharmaSys_VT_PurchaseOrderDetail"].SetDataSource(
                dtoOrderDetail.GetDataFromTable(fromDateTime, toDateTime, GetFromItem(), GetToItem(), reportOrderBy, GetItemFilterBy()));
            dtoOrderDetail.dbClose();
            dtoOrder.dbClose();

            SetTitleAndDateRange(report, false);
            SetItemRangeText(report);
            return report;
        }
    }
}
