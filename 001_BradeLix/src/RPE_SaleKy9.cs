/*
 * Builds the KY9 sale register. The invoice-row data for the inherited date range fills the
 * report's KY9 table, and the shop's Thai name is written into a text object in Section2. Both
 * readers keep their own connection open until the report is filled.
 */
namespace BradeLix
{
    /// <summary>
    /// The sale register of dangerous and specially controlled drugs (form KY9) from fromDateTime
    /// to toDateTime.
    /// </summary>
    public class RPE_SaleKy9 : RPE_BASE
    {
        public CR_SaleKy9 GetReportSource()
        {
            CR_SaleKy9 report = new CR_SaleKy9();
            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = NewDbConnection();
            dtoShop.dbOpen();
            DTO_Sal_InvoiceDetail dtoInvDetail = new DTO_Sal_InvoiceDetail();
            dtoInvDetail.Connection = NewDbConnection();
            dtoInvDetail.dbOpen();
            report.Database.Tables["PharmaSys_VT_SaleData_KY9"].SetDataSource(dtoInvDetail.GetSaleKy9ReportDataTable(fromDateTime, toDateTime));
            GetTextObject(report, "Section2", "tojShopName").Text = dtoShop.GetShopName(Language.Thai);
            dtoInvDetail.dbClose();
            dtoShop.dbClose();
            return report;
        }
    }
}
