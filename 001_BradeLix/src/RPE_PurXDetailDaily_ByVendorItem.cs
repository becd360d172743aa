namespace BradeLix
{
    /// <summary>
    /// The purchases received from fromDateTime to toDateTime from the vendors in selectedIds (all when empty), for the item range, grouped per vendor and item.
    /// </summary>
    public class RPE_PurXDetailDaily_ByVendorItem : RPE_BASE
    {
        public RPE_PurXDetailDaily_ByVendorItem()
        {
        }

        public CR_PurXDetailDaily_ByVendorItem GetReportSource()
        {
            CR_PurXDetailDaily_ByVendorItem report = new CR_PurXDetailDaily_ByVendorItem();

            VO_Purchasing voPurchasing = new VO_Purchasing();
            voPurchasing.Connection = NewDbConnection();
            voPurchasing.dbOpen();
            report.Database.Tables["PharmaSys_VT_PurchaseItemReceipt"].SetDataSource(
                voPurchasing.GetPurchaseDataTable(selectedIds ?? new string[0], GetFromItem(), GetToItem(), fromDateTime, toDateTime,
                    new string[] { "m.vendor_id", GetItemOrderColumn(), "m.received_date" }, new bool[] { false, false, false }, GetItemFilterBy(), true, true));
            voPurchasing.dbClose();

            SetTitleAndDateRange(report, false);
            SetItemRangeText(report);
            return report;
        }
    }
}
