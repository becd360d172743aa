/*
 * Fills the KY12 sale report for the date range and writes the shop's Thai name into its header.
 * Unlike the other reports here, its table uses the BradeLix_VT prefix, and no title is set.
 */
namespace BradeLix
{
    /// <summary>
    /// Form KY12 of the 2556 (2013) ministerial regulation: the drugs sold on prescription from
    /// fromDateTime to toDateTime.
    /// </summary>
    public class RPE_Sale2556Ky12 : RPE_BASE
    {
        public CR_Sale2556Ky12 GetReportSource()
        {
            CR_Sale2556Ky12 report = new CR_Sale2556Ky12();
            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = NewDbConnection();
            dtoShop.dbOpen();
            DTO_Sal_InvoiceDetail dtoInvDetail = new DTO_Sal_InvoiceDetail();
            dtoInvDetail.Connection = NewDbConnection();
            dtoInvDetail.dbOpen();
            report.Database.Tables["BradeLix_VT_SaleData_2556KY12"].SetDataSource(dtoInvDetail.GetSale2556Ky12ReportDataTable(fromDateTime, toDateTime));
            // The shop name is read before dtoShop.dbClose, while its connection is still open.
            GetTextObject(report, "Section2", "tojShopName").Text = dtoShop.GetShopName(Language.Thai);
            dtoInvDetail.dbClose();
            dtoShop.dbClose();
            return report;
        }
    }
}
