/*
 * Builds the A4 daily sale summary report for the inherited fromDateTime, binding detail data from
 * VO_Sale over a fresh connection and writing the title and that date into the Section1 header.
 */
namespace BradeLix
{
    public class RPE_SaleSumMoneyDailyA4_noClient : RPE_BASE
    {
        public RPE_SaleSumMoneyDailyA4_noClient()
        { }

        public CR_SaleSumMoneyDailyA4_noClient GetReportSource()
        {
            CR_SaleSumMoneyDailyA4_noClient cr = new CR_SaleSumMoneyDailyA4_noClient();
            VO_Sale vo_sale = new VO_Sale();
            vo_sale.Connection = NewDbConnection();
            vo_sale.dbOpen();
            // Only fromDateTime goes to the query and to the header date; toDateTime plays no part
            // here.
            cr.Database.Tables["BradeLix_VT_DailySaleSummaryDetail"].SetDataSource(vo_sale.GetDailySaleSummaryDetailReportData(fromDateTime));
            CrystalDecisions.CrystalReports.Engine.TextObject tojTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)cr.ReportDefinition.Sections["Section1"].ReportObjects["tojTitle"];
            CrystalDecisions.CrystalReports.Engine.TextObject tojDate = (CrystalDecisions.CrystalReports.Engine.TextObject)cr.ReportDefinition.Sections["Section1"].ReportObjects["tojDate"];
            tojTitle.Text = GetReportTitle();
            tojDate.Text = GetFormattedDate(fromDateTime);
            vo_sale.dbClose();
            return cr;
        }
    }
}
