/*
 * Fills the near-expiry lot report from lot data for toDateTime and sets the header title and
 * date.
 */
using System.Globalization;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
	internal class RPE_PrdExpireNearly : RPE_BASE
	{
		public RPE_PrdExpireNearly()
		{
		}

		public CR_PrdExpireNearly GetReportSource()
		{
			CR_PrdExpireNearly report = new CR_PrdExpireNearly();
			DTO_Lot lotDto = new DTO_Lot();
			lotDto.Connection = this.NewDbConnection();
			lotDto.dbOpen();
			report.Database.Tables["EvleNex_VT_LotData"].SetDataSource(lotDto.GetLotExpireDataTable(this.toDateTime));
			lotDto.dbClose();
			TextObject titleObject = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
			TextObject toDateObject = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];
			titleObject.Text = base.GetReportTitle();
			// The custom format uses the current culture's calendar for the year and its date
			// separator for "/", so the printed date varies with culture.
			toDateObject.Text = this.toDateTime.ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo);
			return report;
		}
	}
}
