namespace BradeLix
{
    /// <summary>
    /// The purchases received from fromDateTime to toDateTime summed per vendor, for the vendors in
    /// selectedIds (all when empty).
    /// </summary>
    public class RPE_PurXSummary_ByVendor : RPE_BASE
    {
        public RPE_PurXSummary_ByVendor()
        {
        }

        public CR_PurXSummary_ByVendor GetReportSource()
        {
            CR_PurXSummary_ByVendor report = new CR_PurXSummary_ByVendor();

            VO_Purchasing voPurchasing = new VO_Purchasing();
            voPurchasing.Connection = NewDbConnection();
            voPurchasing.dbOpen();
            report.Database.Tables["PharmaSys_VT_PurchaseItemReceiptSumByVendor"].SetDataSource(
                voPurchasing.GetPurchaseDataTable_SumByVendor(selectedIds ?? new string[0], fromDateTime, toDateTime));
            voPurchasing.dbClose();

            SetTitleAndDateRange(report, false);
            return report;
        }
    }
}
