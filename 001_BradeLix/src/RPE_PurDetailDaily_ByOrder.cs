/*
 * Builds the daily purchase detail report by order. GetReportSource fills the order and
 * order-detail tables of CR_PurDetailDaily_ByOrder from DTO_Pur_Order and DTO_Pur_OrderDetail over
 * the same inherited fromDateTime and toDateTime. It then writes the title and both formatted
 * dates into Section2.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
	/// <summary>
	/// สั่งงานเรียกรายงานใบสั่งซื้อสินค้า แยกตามใบสั่งซื้อ (Purchase detail order report by orders)
	/// </summary>
	public class RPE_PurDetailDaily_ByOrder: RPE_BASE
	{
        public RPE_PurDetailDaily_ByOrder()
		{
		}

        public CR_PurDetailDaily_ByOrder GetReportSource()
        {
            CR_PurDetailDaily_ByOrder crPurDetailDaily_ByOrder = new CR_PurDetailDaily_ByOrder();

            DTO_Pur_Order dtoPurOrder = new DTO_Pur_Order();
            dtoPurOrder.Connection = NewDbConnection();
            dtoPurOrder.dbOpen();

            // Each DTO gets its own new connection; both stay open while the two tables load and
            // are then closed in reverse order.
            DTO_Pur_OrderDetail dtoPurOrderDetail = new DTO_Pur_OrderDetail();
            dtoPurOrderDetail.Connection = NewDbConnection();
            dtoPurOrderDetail.dbOpen();

            // Both tables use the same range, so header rows and detail rows cover the same
            // period.
            crPurDetailDaily_ByOrder.Database.Tables["PharmaSys_VT_PurchaseOrder"].SetDataSource(dtoPurOrder.GetDataFromTable(this.fromDateTime, this.toDateTime));
            crPurDetailDaily_ByOrder.Database.Tables["PharmaSys_VT_PurchaseOrderDetail"].SetDataSource(dtoPurOrderDetail.GetDataFromTable(this.fromDateTime, this.toDateTime));

            dtoPurOrderDetail.dbClose();
            dtoPurOrder.dbClose();

            TextObject tojTitle = (TextObject)crPurDetailDaily_ByOrder.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject tojFromDate = (TextObject)crPurDetailDaily_ByOrder.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
            TextObject tojToDate = (TextObject)crPurDetailDaily_ByOrder.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];
            tojTitle.Text = this.GetReportTitle();
            tojFromDate.Text = this.GetFormattedDate(this.fromDateTime);
            tojToDate.Text = this.GetFormattedDate(this.toDateTime);

            return crPurDetailDaily_ByOrder;
        }
	}
}
