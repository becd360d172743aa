/*
 * Builds the item list Crystal report. It fills the report's item table from DTO_Item over a new
 * connection, filtered by either an item code range or a trade name range, then writes the title
 * and the chosen range into three text objects of Section2. The range bounds, order, suppress flag
 * and itemRangeBy are not declared here and are read from the base class.
 */
namespace BradeLix
{
    class RPE_PrdItemList : RPE_BASE
    {
        public RPE_PrdItemList()
        {
        }

        public CR_PrdItemList GetReportSource()
        {
            CR_PrdItemList CR = new CR_PrdItemList();

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();

            // An itemRangeBy of "I" filters by item code. Any other value filters by trade name.
            // The last argument names the field that matches the from/to pair.
            if (this.itemRangeBy == "I")
                CR.Database.Tables["PharmaSys_VT_ItemData"]
                .SetDataSource(dtoItem.GetItemDataTable(this.fromItemCode, this.toItemCode, false, this.reportOrderBy,
                                this.isShowSuppressItems, DTO_Item.dbField.ItemCode.ToString()));
            else
                CR.Database.Tables["PharmaSys_VT_ItemData"]
                .SetDataSource(dtoItem.GetItemDataTable(this.fromTradeName, this.toTradeName, false, this.reportOrderBy,
                                this.isShowSuppressItems, DTO_Item.dbField.TradeName.ToString()));

            // The connection is closed only after the returned DataTable has been handed to the
            // report.
            dtoItem.dbClose();

            CrystalDecisions.CrystalReports.Engine.TextObject txtTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)
                CR.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];

            CrystalDecisions.CrystalReports.Engine.TextObject txtItemsRangeLabel = (CrystalDecisions.CrystalReports.Engine.TextObject)
                CR.ReportDefinition.Sections["Section2"].ReportObjects["lbItem"];

            CrystalDecisions.CrystalReports.Engine.TextObject txtItemsRange = (CrystalDecisions.CrystalReports.Engine.TextObject)
                CR.ReportDefinition.Sections["Section2"].ReportObjects["tojItemsRange"];


            txtTitle.Text = GetReportTitle();

            // This branch tests for "T", while the data branch above tests for "I". Each label and
            // range text pair is written together.
            if (this.itemRangeBy == "T")
            {
                txtItemsRangeLabel.Text = "ช่วงสินค้า  :";
                txtItemsRange.Text = this.fromTradeName + " - " + this.toTradeName;
            }
            else
            {
                txtItemsRangeLabel.Text = "รหัสสินค้า  :";
                txtItemsRange.Text = this.fromItemCode + " - " + this.toItemCode;
            }

            return CR;
       }
    }
}
