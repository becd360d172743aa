/*
 * Takes the same steps as the A4 class, but fills the CR_SaleSumMoneyDailyA5_withProfit_noClient
 * report. It opens a VO_Sale connection, binds that day's summary detail rows, sets the title and
 * the formatted fromDateTime in Section1, then closes the connection and returns the report.
 */
namespace BradeLix
{
    public class RPE_SaleSumMoneyDailyA5_withProfit_noClient : RPE_BASE
    {
        public RPE_SaleSumMoneyDailyA5_withProfit_noClient()
        {

        }

        public CR_SaleSumMoneyDailyA5_withProfit_noClient GetReportSource()
        {
            CR_SaleSumMoneyDailyA5_withProfit_noClient report = new CR_SaleSumMoneyDailyA5_withProfit_noClient();
            VO_Sale voSale = new VO_Sale();

            voSale.Connection = NewDbConnection();
            voSale.dbOpen();
            // The detail data depends only on fromDateTime, so that inherited value must hold the
            // wanted day before this runs.
            report.Database.Tables["BradeLix_VT_DailySaleSummaryDetail"].SetDataSource(voSale.GetDailySaleSummaryDetailReportData(fromDateTime));

            // The object names are looked up in Section1; if an object there is not a TextObject,
            // the cast throws.
            CrystalDecisions.CrystalReports.Engine.TextObject txtTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)(report.ReportDefinition.Sections["Section1"].ReportObjects["tojTitle"]);
            CrystalDecisions.CrystalReports.Engine.TextObject txtDate = (CrystalDecisions.CrystalReports.Engine.TextObject)(report.ReportDefinition.Sections["Section1"].ReportObjects["tojDate"]);

            txtTitle.Text = this.GetReportTitle();
            txtDate.Text = this.GetFormattedDate(this.fromDateTime);

            voSale.dbClose();
            return report;
        }

    }
}
