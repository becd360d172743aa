/*
 * Builds the purchase receipt summary by vendor and item for the inherited date span and
 * selectedIds, limited to either a trade-name or an item-code range and sorted on one field taken
 * from reportOrderBy. The Section2 header text objects receive the range label, the range itself,
 * the title and both formatted dates.
 */
namespace BradeLix
{
    public class RPE_PurXSummary_ByVendorItem : RPE_BASE
    {
        public RPE_PurXSummary_ByVendorItem()
        { }

        /// <summary>
        /// Maps the sort choice to a column with its query alias (m.item_code or i.trade_name); any
        /// other OrderBy value yields an empty string, which is still passed on as the single sort
        /// field.
        /// </summary>
        private string get_order_field_name(OrderBy orderBy)
        {
            string ret = string.Empty;
            switch (orderBy)
            {
                case OrderBy.ItemCode:
                    ret = "m.item_code"; break;
                case OrderBy.TradeName:
                    ret = "i.trade_name"; break;
            }
            return ret;
        }

        public CR_PurXSummary_ByVendorItem GetReportSource()
        {
            CR_PurXSummary_ByVendorItem cr = new CR_PurXSummary_ByVendorItem();
            VO_Purchasing vo_purchasing = new VO_Purchasing();
            vo_purchasing.Connection = NewDbConnection();
            vo_purchasing.dbOpen();
            CrystalDecisions.CrystalReports.Engine.TextObject lbItem = (CrystalDecisions.CrystalReports.Engine.TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbItem"];
            CrystalDecisions.CrystalReports.Engine.TextObject tojItemsRange = (CrystalDecisions.CrystalReports.Engine.TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["tojItemsRange"];
            // "T" selects the trade-name range; any other itemRangeBy value, null included, falls
            // to the item-code range. Each branch passes its own from/to pair and mode string, and
            // sets the header label and range text to match.
            if (itemRangeBy == "T")
            {
                // One sort field paired with one flag; both arrays hold a single element.
                cr.Database.Tables["PharmaSys_VT_PurchaseItemReceiptSumByVendorItem"].SetDataSource(vo_purchasing.GetPurchaseDataTable_SumByVendorItem(selectedIds, fromTradeName, toTradeName, fromDateTime, toDateTime, new string[] { get_order_field_name(this.reportOrderBy) }, new bool[] { false }, "TradeName"));
                lbItem.Text = "ช่วงสินค้า  :";
                tojItemsRange.Text = fromTradeName + " - " + toTradeName;
            }
            else
            {
                cr.Database.Tables["PharmaSys_VT_PurchaseItemReceiptSumByVendorItem"].SetDataSource(vo_purchasing.GetPurchaseDataTable_SumByVendorItem(selectedIds, fromItemCode, toItemCode, fromDateTime, toDateTime, new string[] { get_order_field_name(this.reportOrderBy) }, new bool[] { false }, "ItemCode"));
                lbItem.Text = "รหัสสินค้า  :";
                tojItemsRange.Text = fromItemCode + " - " + toItemCode;
            }
            CrystalDecisions.CrystalReports.Engine.TextObject tojTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            CrystalDecisions.CrystalReports.Engine.TextObject tojFromDate = (CrystalDecisions.CrystalReports.Engine.TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
            CrystalDecisions.CrystalReports.Engine.TextObject tojToDate = (CrystalDecisions.CrystalReports.Engine.TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];
            tojTitle.Text = GetReportTitle();
            tojFromDate.Text = GetFormattedDate(fromDateTime);
            tojToDate.Text = GetFormattedDate(toDateTime);
            // The connection stays open through both branches and closes only after the data is
            // bound.
            vo_purchasing.dbClose();
            return cr;
        }
    }
}
