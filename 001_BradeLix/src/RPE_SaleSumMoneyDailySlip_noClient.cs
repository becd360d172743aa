/*
 * Builds the daily sale summary slip report. It fills the report's detail table with the sale
 * summary for fromDateTime, then writes the title and the formatted date into two text objects in
 * Section1. The VO_Sale connection is opened for this call only and is closed before the report
 * object is returned.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;



namespace BradeLix
{
    public class RPE_SaleSumMoneyDailySlip_noClient : RPE_BASE
    {
        public RPE_SaleSumMoneyDailySlip_noClient()
        {
        }

        public CR_SaleSumMoneyDailySlip_noClient GetReportSource()
        {
            CR_SaleSumMoneyDailySlip_noClient reportSource = new CR_SaleSumMoneyDailySlip_noClient();

            VO_Sale vo_sale = new VO_Sale();
            vo_sale.Connection = this.NewDbConnection();
            vo_sale.dbOpen();
            reportSource.Database.Tables["bradelix_vt_dailysalesummarydetail"].SetDataSource(vo_sale.GetDailySaleSummaryDetailReportData(this.fromDateTime));
            // These casts throw InvalidCastException if either named report object is not a
            // TextObject.
            TextObject tojTitle = (TextObject)reportSource.ReportDefinition.Sections["Section1"].ReportObjects["tojTitle"];
            TextObject tojDate = (TextObject)reportSource.ReportDefinition.Sections["Section1"].ReportObjects["tojDate"];

            tojTitle.Text = this.GetReportTitle();
            tojDate.Text = this.GetFormattedDate(this.fromDateTime);
            vo_sale.dbClose();
            return reportSource;
        }
    }
}
