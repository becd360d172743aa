/*
 * Builds the CR_InvDetailHistory_ByLoc report. It fills PharmaSys_VT_History with history rows for
 * a date range and an item range, then writes the title, the item label, the item range and the
 * date range into Section2 text objects. The range uses either item codes or trade names, chosen
 * by the inherited itemRangeBy field. The method is declared new, so it runs only when called
 * through this class's type.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

#pragma warning disable CS0642, CS0219
namespace BradeLix
{
    class RPE_InvDetailHistory_ByLoc : RPE_BASE
    {
        public RPE_InvDetailHistory_ByLoc()
            : base()
        {

        }

        public new CR_InvDetailHistory_ByLoc GetReportSource()
        {
            CR_InvDetailHistory_ByLoc retReport = new CR_InvDetailHistory_ByLoc();

            DTO_History _history = new DTO_History();
            _history.Connection = this.NewDbConnection();
            _history.dbOpen();

            // Only "I" queries by item code; every other value queries by trade name, passing
            // "TradeName" as the mode. The header below branches on "T" instead.
            if (itemRangeBy == "I")
                retReport.Database.Tables["PharmaSys_VT_History"].SetDataSource(_history.GetDataFromTable(fromItemCode, toItemCode, fromDateTime, toDateTime, "ItemCode"));
            else
                retReport.Database.Tables["PharmaSys_VT_History"].SetDataSource(_history.GetDataFromTable(fromTradeName, toTradeName, fromDateTime, toDateTime, "TradeName"));


            TextObject tojTitle = (TextObject)retReport.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject lbItem = (TextObject)retReport.ReportDefinition.Sections["Section2"].ReportObjects["lbItem"];
            TextObject tojItemsRange = (TextObject)retReport.ReportDefinition.Sections["Section2"].ReportObjects["tojItemsRange"];
            TextObject tojDateRange = (TextObject)retReport.ReportDefinition.Sections["Section2"].ReportObjects["tojDateRange"];


            tojTitle.Text = GetReportTitle();
            if (itemRangeBy == "T")
            {
                lbItem.Text = "ช่วงสินค้า  :";
                tojItemsRange.Text = fromTradeName + " - " + toTradeName;
            }
            else
            {
                lbItem.Text = "รหัสสินค้า  :";
                tojItemsRange.Text = fromItemCode + " - " + toItemCode;
            }
            tojDateRange.Text = GetFormattedDate(fromDateTime) + " - " + GetFormattedDate(toDateTime);
            // The connection is closed only after the data source is bound and the header texts
            // are set.
            _history.dbClose();
            return retReport;
        }



    }
}
