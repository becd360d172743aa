/*
 * Builds the cash-draw report for fromDateTime to toDateTime. History rows from
 * DTO_Fin_CashDrawHistory are bound to the report table EvleNex_VT_CashDraw. The title and both
 * formatted dates are then written into named text objects in Section2.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
	public class RPE_FinDetailCashDraw : RPE_BASE
	{
		public RPE_FinDetailCashDraw() : base()
		{
		}

		public CR_FinCashDraw GetReportSource()
		{
			CR_FinCashDraw rpt = new CR_FinCashDraw();
			DTO_Fin_CashDrawHistory dto = new DTO_Fin_CashDrawHistory();
			// Uses a connection of its own, opened here and closed only after the data has been
			// handed to the report.
			dto.Connection = NewDbConnection();
			dto.dbOpen();
			rpt.Database.Tables["EvleNex_VT_CashDraw"].SetDataSource(dto.GetDataFromTable(this.fromDateTime, this.toDateTime));
			TextObject toj_title = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
			TextObject toj_from_date = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
			TextObject toj_to_date = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];

			toj_title.Text = this.GetReportTitle();
			toj_from_date.Text = base.GetFormattedDate(this.fromDateTime);
			toj_to_date.Text = base.GetFormattedDate(this.toDateTime);

			dto.dbClose();
			return rpt;
		}
	}
}
