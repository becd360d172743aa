namespace BradeLix
{
    /// <summary>
    /// The purchases received (ordered and direct) from fromDateTime to toDateTime for the item range, row by row in reportOrderBy order.
    /// </summary>
    public class RPE_PurXDetailDaily : RPE_BASE
    {
        public RPE_PurXDetailDaily()
        {
        }

        public CR_PurXDetailDaily GetReportSource()
        {
            CR_PurXDetailDaily report = new CR_PurXDetailDaily();

            VO_Purchasing voPurchasing = new VO_Purchasing();
            voPurchasing.Connection = NewDbConnection();
            voPurchasing.dbOpen();
            report.Database.Tables["PharmaSys_VT_PurchaseItemReceipt"].SetDataSource(
                voPurchasing.GetPurchaseDataTable(new string[0], GetFromItem(), GetToItem(), fromDateTime, toDateTime,
                    new string[] { "m.received_date", GetItemOrderColumn() }, new bool[] { false, false }, GetItemFilterBy(), true, true));
            voPurchasing.dbClose();

            SetTitleAndDateRange(report, false);
            SetItemRangeText(report);
            return report;
        }
    }
}
