/*
 * Builds a purchase summary report per item for a date range and an item range, using the range
 * and sort settings inherited from RPE_BASE. One VO_Purchasing connection supplies a single data
 * table, filtered by trade name or item code according to itemRangeBy. The same branch sets the
 * matching range label. The title and dates are filled afterwards, and the connection is closed
 * just before the report is returned.
 */
using System;

namespace BradeLix {
    public class RPE_PurXSummary_ByItem : RPE_BASE {

        public RPE_PurXSummary_ByItem() {


        }


        /// <summary>
        /// Maps the OrderBy choice to the column text handed to the query; any other OrderBy value
        /// yields an empty string. Example: OrderBy.TradeName gives "i.trade_name", which is sent
        /// as the one-element sort list { "i.trade_name" } paired with the flag { false }.
        /// </summary>
        private string get_order_field_name(OrderBy orderBy) {
            string _order_field_name = String.Empty;
            switch (orderBy) {
                case OrderBy.ItemCode:
                    _order_field_name = "m.item_code";
                    break;
                case OrderBy.TradeName:
                    _order_field_name = "i.trade_name";
                    break;
            }
            return _order_field_name;
        }


        public CR_PurXSummary_ByItem GetReportSource() {
            CR_PurXSummary_ByItem crReport = new CR_PurXSummary_ByItem();

            VO_Purchasing vo = new VO_Purchasing();
            vo.Connection = base.NewDbConnection();
            vo.dbOpen();



            CrystalDecisions.CrystalReports.Engine.TextObject txtItem = (CrystalDecisions.CrystalReports.Engine.TextObject)
                crReport.ReportDefinition.Sections["Section2"].ReportObjects["lbItem"];
            CrystalDecisions.CrystalReports.Engine.TextObject txtItemRange = (CrystalDecisions.CrystalReports.Engine.TextObject)
                crReport.ReportDefinition.Sections["Section2"].ReportObjects["tojItemsRange"];
            // Only "T" selects the trade-name range. Every other value, including null, falls to
            // the item-code branch.
            if (itemRangeBy == "T") {
                //By Trade Name
                crReport.Database.Tables["PharmaSys_VT_PurchaseItemReceiptSumByVendorItem"].SetDataSource(
                    vo.GetPurchaseDataTable_SumByItem(
                    fromTradeName, toTradeName,
                    fromDateTime, toDateTime,
                    new string[] { get_order_field_name(reportOrderBy) },
                    new bool[] { false },
                    "TradeName"));

                txtItem.Text = "ช่วงสินค้า  :";
                txtItemRange.Text = fromTradeName + " - " + toTradeName;
            } else {
                //By Item Code 
                                crReport.Database.Tables["PharmaSys_VT_PurchaseItemReceiptSumByVendorItem"].SetDataSource(
                    vo.GetPurchaseDataTable_SumByItem(
                    fromItemCode, toItemCode,
                    fromDateTime, toDateTime,
                    new string[] { get_order_field_name(reportOrderBy) },
                    new bool[] { false },
                    "ItemCode"));
                txtItem.Text = "รหัสสินค้า  :";
                txtItemRange.Text = fromItemCode + " - " + toItemCode;
            }


            // Title and date objects are looked up by name in Section2, so the .rpt must keep
            // objects called tojTitle, tojFromDate and tojToDate there.
            CrystalDecisions.CrystalReports.Engine.TextObject txtReportTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)
               crReport.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            CrystalDecisions.CrystalReports.Engine.TextObject txtFromDate = (CrystalDecisions.CrystalReports.Engine.TextObject)
                crReport.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
            CrystalDecisions.CrystalReports.Engine.TextObject txtToDate = (CrystalDecisions.CrystalReports.Engine.TextObject)
                crReport.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];

            txtReportTitle.Text = GetReportTitle();
            txtFromDate.Text = GetFormattedDate(fromDateTime);
            txtToDate.Text = GetFormattedDate(toDateTime); ;


            vo.dbClose();
            return crReport;
        }
    }
}
