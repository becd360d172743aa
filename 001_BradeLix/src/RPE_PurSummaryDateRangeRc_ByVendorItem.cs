namespace BradeLix
{
    /// <summary>
    /// Ordered goods received from fromDateTime to toDateTime summed per vendor and item, for the
    /// vendors in selectedIds (all when empty) and the item range.
    /// </summary>
    public class RPE_PurSummaryDateRangeRc_ByVendorItem : RPE_BASE
    {
        public RPE_PurSummaryDateRangeRc_ByVendorItem()
        {
        }

        public CR_PurSummaryDateRangeRc_ByVendorItem GetReportSource()
        {
            CR_PurSummaryDateRangeRc_ByVendorItem report = new CR_PurSummaryDateRangeRc_ByVendorItem();

            DTO_Pur_OrderDetail dtoOrderDetail = new DTO_Pur_OrderDetail();
            dtoOrderDetail.Connection = NewDbConnection();
            dtoOrderDetail.dbOpen();
            report.Database.Tables["PharmaSys_VT_PurchaseItemReceiptSumByVendorItem"].SetDataSource(
                dtoOrderDetail.GetOrderReceivedDataTable_SumByVendorItem(selectedIds ?? new string[0], GetFromItem(), GetToItem(),
                    fromDateTime, toDateTime, new string[] { "m.vendor_id", GetItemOrderColumn() }, new bool[] { false, false }, GetItemFilterBy()));
            dtoOrderDetail.dbClose();

            SetTitleAndDateRange(report, false);
            SetItemRangeText(report);
            return report;
        }
    }
}
