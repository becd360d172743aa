/*
 * Fills the monthly sale VAT report with the shop's data table for APP_Config.ShopId and the VAT
 * rows for monthOf and yearOf. Each is read on its own connection. Both connections are closed
 * before the header text is set, since the month name and year come straight from the fields.
 */
namespace BradeLix
{
    /// <summary>
    /// The monthly sale VAT report of monthOf/yearOf, with the shop's details.
    /// </summary>
    public class RPE_FinVatSale : RPE_BASE
    {
        public RPE_FinVatSale()
        {
        }

        public CR_FinVatSale GetReportSource()
        {
            CR_FinVatSale report = new CR_FinVatSale();

            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = NewDbConnection();
            dtoShop.dbOpen();
            DTO_Sal_Invoice dtoInv = new DTO_Sal_Invoice();
            dtoInv.Connection = NewDbConnection();
            dtoInv.dbOpen();
            report.Database.Tables["PharmaSys_VT_ShopData"].SetDataSource(dtoShop.GetShopDataTable(APP_Config.ShopId, false));
            report.Database.Tables["PharmaSys_VT_VatReportData"].SetDataSource(dtoInv.GetVatSaleReportDataTable(monthOf, yearOf));
            dtoInv.dbClose();
            dtoShop.dbClose();

            GetTextObject(report, "Section2", "tojTitle").Text = GetReportTitle();
            // UTIL_Data turns monthOf into its Thai month name.
            GetTextObject(report, "Section2", "tojMonthOf").Text = UTIL_Data.GetNameOfThaiMonth(monthOf);
            // Years are printed in the Buddhist era.
            GetTextObject(report, "Section2", "tojYearOf").Text = (yearOf + 543).ToString();
            return report;
        }
    }
}
