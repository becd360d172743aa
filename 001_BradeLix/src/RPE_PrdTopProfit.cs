/*
 * Builds the top-profit product report. It fills the report's data table from the item data
 * object, passing fromDateTime and numberOfItems, and then sets the title and the from and to date
 * text objects in Section2.
 */
using System;

namespace BradeLix
{
    class RPE_PrdTopProfit : RPE_BASE
    {
        public RPE_PrdTopProfit()
            : base()
        {

        }

        public CR_PrdTopProfit GetReportSource()
        {

            CR_PrdTopProfit oRpt = new CR_PrdTopProfit();

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = this.NewDbConnection();
            dtoItem.dbOpen();
            // The table name must match the one defined in the report, or the lookup fails before
            // any data is bound.
            oRpt.Database.Tables["PharmaSys_VT_TopProfit"].SetDataSource(dtoItem.GetTopProfitDataTable(this.fromDateTime, this.numberOfItems));
            dtoItem.dbClose();

            CrystalDecisions.CrystalReports.Engine.TextObject txtReportTitle;
            CrystalDecisions.CrystalReports.Engine.TextObject txtFromDateTime;
            CrystalDecisions.CrystalReports.Engine.TextObject txtToDateTime;

            txtReportTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)oRpt.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            txtFromDateTime = (CrystalDecisions.CrystalReports.Engine.TextObject)oRpt.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
            txtToDateTime = (CrystalDecisions.CrystalReports.Engine.TextObject)oRpt.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];

            txtReportTitle.Text = this.GetReportTitle();
            txtFromDateTime.Text = this.fromDateTime.ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo);
            // The to-date is always today, so the report covers fromDateTime up to the current
            // day.
            txtToDateTime.Text = DateTime.Today.ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo);

            return oRpt;
        }
    }
}
