using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    /// <summary>
    /// Form KY9 of the 2556 (2013) ministerial regulation: the drug purchase register from
    /// fromDateTime to toDateTime for the medicine types of selectedOptions (see RUI_DateRange_KY10).
    /// </summary>
    internal class RPE_Pur2556Ky9 : RPE_BASE
    {
        public CR_Pur2556Ky9 GetReportSource()
        {
            CR_Pur2556Ky9 report = new CR_Pur2556Ky9();
            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = NewDbConnection();
            dtoShop.dbOpen();
            DTO_Pur_OrderDetail dtoOrderDetail = new DTO_Pur_OrderDetail();
            dtoOrderDetail.Connection = NewDbConnection();
            dtoOrderDetail.dbOpen();
            report.Database.Tables["BradeLix_VT_PurchaseData_2556KY9"].SetDataSource(dtoOrderDetail.GetPurKy10DataTable(fromDateTime, toDateTime, selectedOptions));
            GetTextObject(report, "Section2", "tojShopName").Text = dtoShop.GetShopName(Language.Thai);
            dtoOrderDetail.dbClose();
            dtoShop.dbClose();
            return report;
        }
    }
}
