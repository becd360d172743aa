namespace BradeLix
{
    /// <summary>
    /// Form KY13 of the 2556 (2013) ministerial regulation: one table per manufacturing lot and one
    /// of sale details, for the item range from fromDateTime to toDateTime.
    /// </summary>
    public class RPE_Sale2556Ky13 : RPE_BASE
    {
        public CR_Sale2556Ky13 GetReportSource()
        {
            CR_Sale2556Ky13 report = new CR_Sale2556Ky13();
            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = NewDbConnection();
            dtoShop.dbOpen();
            DTO_Sal_InvoiceDetail dtoInvDetail = new DTO_Sal_InvoiceDetail();
            dtoInvDetail.Connection = NewDbConnection();
            dtoInvDetail.dbOpen();
            // Both tables use the same range kind, so the lot and detail rows match.
            string fromItem = itemRangeBy == "T" ? fromTradeName : fromItemCode;
            string toItem = itemRangeBy == "T" ? toTradeName : toItemCode;
            string itemFilterBy = itemRangeBy == "T" ? "TradeName" : "ItemCode";
            report.Database.Tables["BradeLix_VT_Sale_MfgLot_2556KY13"].SetDataSource(
                dtoInvDetail.GetSale2556MfgLotKy13ReportDataTable(fromDateTime, toDateTime, fromItem, toItem, itemFilterBy));
            report.Database.Tables["BradeLix_VT_Sale_Detail_2556KY13"].SetDataSource(
                dtoInvDetail.GetSaleDetail2556Ky13ReportDataTable(fromDateTime, toDateTime, fromItem, toItem, itemFilterBy));
            GetTextObject(report, "Section2", "tojShopName").Text = dtoShop.GetShopName(Language.Thai);
            dtoInvDetail.dbClose();
            dtoShop.dbClose();
            return report;
        }
    }
}
