/*
 * Fills the KY10 purchase report table from order details between fromDateTime and toDateTime
 * using selectedOptions, and puts the shop's Thai name in the header.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
	internal class RPE_PurKy10 : RPE_BASE
	{
		public RPE_PurKy10()
		{
		}

		public CR_PurKy10 GetReportSource()
		{
			CR_PurKy10 report = new CR_PurKy10();
			DTO_Shop shopDto = new DTO_Shop();
			shopDto.Connection = this.NewDbConnection();
			shopDto.dbOpen();
			DTO_Pur_OrderDetail orderDetailDto = new DTO_Pur_OrderDetail();
			orderDetailDto.Connection = this.NewDbConnection();
			orderDetailDto.dbOpen();
			// The date range and options go to the DTO as given, with no checks in this method.
			report.Database.Tables["EvleNex_VT_PurchaseData_KY10"].SetDataSource(orderDetailDto.GetPurKy10DataTable(this.fromDateTime, this.toDateTime, this.selectedOptions));
			orderDetailDto.dbClose();
			shopDto.dbClose();
			((TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojShopName"]).Text = shopDto.GetShopName(Language.Thai);
			return report;
		}
	}
}
