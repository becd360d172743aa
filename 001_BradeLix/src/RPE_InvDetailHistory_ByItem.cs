/*
 * Builds the item history Crystal report from a DTO_History opened on a new connection. Rows are
 * filtered by the date range and by either an item-code or a trade-name range taken from base
 * class fields. It then fills four Section2 text objects with the title, range label, range values
 * and formatted dates, and closes the connection last.
 */
using System.Drawing.Imaging;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    class RPE_InvDetailHistory_ByItem : RPE_BASE
    {
        public RPE_InvDetailHistory_ByItem()
        {
            #region CommonCore
            #endregion CommonCore
        }

        public CR_InvDetailHistory_ByItem GetReportSource()
        {
            CR_InvDetailHistory_ByItem report = new CR_InvDetailHistory_ByItem();

            DTO_History dto = new DTO_History();
            dto.Connection = NewDbConnection();
            dto.dbOpen();

            // itemRangeBy "I" filters by item codes; any other value filters by trade names.
            if (itemRangeBy == "I")
                report.Database.Tables["PharmaSys_VT_History"].SetDataSource(dto.GetDataFromTable(fromItemCode, toItemCode, fromDateTime, toDateTime, "ItemCode"));
            else
                report.Database.Tables["PharmaSys_VT_History"].SetDataSource(dto.GetDataFromTable(fromTradeName, toTradeName, fromDateTime, toDateTime, "TradeName"));

            TextObject toj1 = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject toj2 = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbItem"];
            TextObject toj3 = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojItemsRange"];
            TextObject toj4 = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojDateRange"];
            
            toj1.Text = GetReportTitle();

            // The label and range text show trade names only for itemRangeBy "T"; any other value
            // shows the item-code range.
            if (itemRangeBy == "T")
            {
                toj2.Text = "ช่วงสินค้า  :";
                toj3.Text = fromTradeName + " - " + toTradeName;
            }
            else
            {
                toj2.Text = "รหัสสินค้า  :";
                toj3.Text = fromItemCode + " - " + toItemCode;
            }

            // Each end of the date range is formatted by GetFormattedDate and joined as from - to.
            toj4.Text = GetFormattedDate(fromDateTime) + " - " + GetFormattedDate(toDateTime);

            dto.dbClose();

            return report;
        }
    }
}
