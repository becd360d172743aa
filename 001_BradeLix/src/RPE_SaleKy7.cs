/*
 * Builds the CR_SaleKy7 report. It opens separate connections for shop data and invoice details,
 * binds the sale table for the inherited date range, and writes the Thai shop name into Section2's
 * tojShopName text object. It then closes both connections and returns the report.
 */
namespace BradeLix
{
    using System.Runtime.CompilerServices;
    using CrystalDecisions.CrystalReports.Engine;

    internal class RPE_SaleKy7 : RPE_BASE
    {
        public CR_SaleKy7 GetReportSource()
        {
            CR_SaleKy7 ky = new CR_SaleKy7();
            DTO_Shop shop = new DTO_Shop();
            shop.Connection = base.NewDbConnection();
            shop.dbOpen();
            DTO_Sal_InvoiceDetail detail = new DTO_Sal_InvoiceDetail();
            detail.Connection = base.NewDbConnection();
            detail.dbOpen();
            ky.Database.Tables["PharmaSys_VT_SaleData_KY7"].SetDataSource(detail.GetSaleKy7ReportDataTable(this.fromDateTime, this.toDateTime));
            TextObject component = (TextObject) ky.ReportDefinition.Sections["Section2"].ReportObjects["tojShopName"];
            component.Text = shop.GetShopName(Language.Thai);
            detail.dbClose();
            shop.dbClose();
            return ky;
        }
    }
}
