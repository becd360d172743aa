/*
 * Binds the received purchase rows for the item range and dates to the report, then sets the
 * title, date range and item range.
 */
namespace BradeLix
{
    /// <summary>
    /// The purchases received from fromDateTime to toDateTime for the item range, grouped per item in reportOrderBy order.
    /// </summary>
    public class RPE_PurXDetailDaily_ByItem : RPE_BASE
    {
        public RPE_PurXDetailDaily_ByItem()
        {
        }

        public CR_PurXDetailDaily_ByItem GetReportSource()
        {
            CR_PurXDetailDaily_ByItem report = new CR_PurXDetailDaily_ByItem();

            VO_Purchasing voPurchasing = new VO_Purchasing();
            voPurchasing.Connection = NewDbConnection();
            voPurchasing.dbOpen();
            // The sort columns and their flags are parallel arrays. The item order column comes
            // first and m.received_date second, each paired with false.
            report.Database.Tables["PharmaSys_VT_PurchaseItemReceipt"].SetDataSource(
                voPurchasing.GetPurchaseDataTable(new string[0], GetFromItem(), GetToItem(), fromDateTime, toDateTime,
                    new string[] { GetItemOrderColumn(), "m.received_date" }, new bool[] { false, false }, GetItemFilterBy(), true, true));
            voPurchasing.dbClose();

            SetTitleAndDateRange(report, false);
            SetItemRangeText(report);
            return report;
        }
    }
}
