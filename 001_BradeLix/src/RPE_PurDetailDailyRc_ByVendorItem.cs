/*
 * Builds a purchase detail report for a date range, a set of vendor ids and an item range.
 * Settings such as fromDateTime, itemRangeBy and reportOrderBy are inherited from RPE_BASE.
 * GetReportSource opens one connection for purchase orders and another for their detail lines,
 * binds each result to a named report table, closes both, and then fills the header text objects.
 */
namespace BradeLix {
    public class RPE_PurDetailDailyRc_ByVendorItem : RPE_BASE {

        public RPE_PurDetailDailyRc_ByVendorItem() {

        }

        public CR_PurDetailDailyRc_ByVendorItem GetReportSource() {
            CR_PurDetailDailyRc_ByVendorItem crReport = new CR_PurDetailDailyRc_ByVendorItem();

            DTO_Pur_Order orderDto = new DTO_Pur_Order();
            orderDto.Connection = base.NewDbConnection();
            orderDto.dbOpen();

            DTO_Pur_OrderDetail orderDetailDto = new DTO_Pur_OrderDetail();
            orderDetailDto.Connection = base.NewDbConnection();
            orderDetailDto.dbOpen();

            crReport.Database.Tables["PharmaSys_VT_PurchaseOrder"].SetDataSource(
                orderDto.GetDataFromTableByVendors(fromDateTime, toDateTime, selectedIds));

            // The detail table is filtered on item code only when itemRangeBy is "I"; any other
            // value filters on trade name. The order key and the trailing true are passed through
            // unchanged.
            if (itemRangeBy == "I") crReport.Database.Tables["PharmaSys_VT_PurchaseOrderDetail"].SetDataSource(
                    orderDetailDto.GetDataFromTable(fromDateTime, toDateTime,
                    fromItemCode, toItemCode,
                    reportOrderBy, "ItemCode", true));
            else crReport.Database.Tables["PharmaSys_VT_PurchaseOrderDetail"].SetDataSource(
                    orderDetailDto.GetDataFromTable(fromDateTime, toDateTime,
                    fromTradeName, toTradeName,
                    reportOrderBy, "TradeName", true));

            orderDetailDto.dbClose();
            orderDto.dbClose();


            // These objects are looked up by name and then cast. A text object renamed or removed
            // in Section2 of the .rpt makes this step fail at run time.
            CrystalDecisions.CrystalReports.Engine.TextObject txtReportTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)
                crReport.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            CrystalDecisions.CrystalReports.Engine.TextObject txtItem = (CrystalDecisions.CrystalReports.Engine.TextObject)
                crReport.ReportDefinition.Sections["Section2"].ReportObjects["lbItem"];
            CrystalDecisions.CrystalReports.Engine.TextObject txtItemRange = (CrystalDecisions.CrystalReports.Engine.TextObject)
                crReport.ReportDefinition.Sections["Section2"].ReportObjects["tojItemsRange"];
            CrystalDecisions.CrystalReports.Engine.TextObject txtFromDate = (CrystalDecisions.CrystalReports.Engine.TextObject)
                crReport.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
            CrystalDecisions.CrystalReports.Engine.TextObject txtToDate = (CrystalDecisions.CrystalReports.Engine.TextObject)
                crReport.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];

            txtReportTitle.Text = GetReportTitle();

            // The label text tests for "T". For example, itemRangeBy "T" with fromTradeName A and
            // toTradeName M shows the trade-name label and "A - M". Any other value shows the
            // item-code label and the code range.
            if (itemRangeBy == "T") {
                txtItem.Text = "ช่วงสินค้า  :";
                txtItemRange.Text = fromTradeName + " - " + toTradeName;
            } else {
                txtItem.Text = "รหัสสินค้า  :";
                txtItemRange.Text = fromItemCode + " - " + toItemCode;
            }
            
            txtFromDate.Text = GetFormattedDate(fromDateTime);
            txtToDate.Text = GetFormattedDate(toDateTime); ;
          

            return crReport;
        }


    }
}
