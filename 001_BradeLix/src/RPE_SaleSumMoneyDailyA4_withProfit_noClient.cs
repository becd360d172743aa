/*
 * Builds a ready-to-show Crystal Reports document for one day's sales. A VO_Sale connection is
 * opened, its detail rows for fromDateTime are bound to the report's table, the Section1 title and
 * date text objects are filled, and the connection is closed before the report is returned.
 */
namespace BradeLix
{
    public class RPE_SaleSumMoneyDailyA4_withProfit_noClient : RPE_BASE
    {
        public RPE_SaleSumMoneyDailyA4_withProfit_noClient()
        {

        }

        public CR_SaleSumMoneyDailyA4_withProfit_noClient GetReportSource()
        {
            CR_SaleSumMoneyDailyA4_withProfit_noClient report = new CR_SaleSumMoneyDailyA4_withProfit_noClient();
            VO_Sale voSale = new VO_Sale();

            voSale.Connection = NewDbConnection();
            voSale.dbOpen();
            // The table name must match a table defined in the report. Rows are fetched only for
            // fromDateTime, which is inherited from RPE_BASE, so set it before calling.
            report.Database.Tables["BradeLix_VT_DailySaleSummaryDetail"].SetDataSource(voSale.GetDailySaleSummaryDetailReportData(fromDateTime));

            // Both casts throw if tojTitle or tojDate in Section1 is not a text object.
            CrystalDecisions.CrystalReports.Engine.TextObject txtTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)(report.ReportDefinition.Sections["Section1"].ReportObjects["tojTitle"]);
            CrystalDecisions.CrystalReports.Engine.TextObject txtDate = (CrystalDecisions.CrystalReports.Engine.TextObject)(report.ReportDefinition.Sections["Section1"].ReportObjects["tojDate"]);

            txtTitle.Text = this.GetReportTitle();
            txtDate.Text = this.GetFormattedDate(this.fromDateTime);

            voSale.dbClose();
            return report;
        }

    }
}
