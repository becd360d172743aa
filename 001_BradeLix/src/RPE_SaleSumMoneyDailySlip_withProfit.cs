/*
 * Builds a daily sales summary with profit for one day. Only fromDateTime is used, both for the
 * data query and for the date printed in Section1.
 */
namespace BradeLix {
    public class RPE_SaleSumMoneyDailySlip_withProfit : RPE_BASE {

        public RPE_SaleSumMoneyDailySlip_withProfit() {

        }

        public CR_SaleSumMoneyDailySlip_withProfit GetReportSource() {
            CR_SaleSumMoneyDailySlip_withProfit crReport = new CR_SaleSumMoneyDailySlip_withProfit();

            VO_Sale vo = new VO_Sale();
            vo.Connection = base.NewDbConnection();
            vo.dbOpen();

            // The same VO_Sale connection stays open until the title and date are set, and is
            // closed right before returning.
            crReport.Database.Tables["bradelix_vt_dailysalesummarydetail"].SetDataSource( vo.GetDailySaleSummaryDetailReportData(fromDateTime));
            
            // These objects are looked up in Section1, unlike the Section2 lookups of the range
            // reports.
            CrystalDecisions.CrystalReports.Engine.TextObject txtReportTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)
                crReport.ReportDefinition.Sections["Section1"].ReportObjects["tojTitle"];
            CrystalDecisions.CrystalReports.Engine.TextObject txtFromDate = (CrystalDecisions.CrystalReports.Engine.TextObject)
                crReport.ReportDefinition.Sections["Section1"].ReportObjects["tojDate"];

            txtReportTitle.Text = GetReportTitle();
            txtFromDate.Text = GetFormattedDate(fromDateTime);

            vo.dbClose();
            return crReport;
        }


    }
}
