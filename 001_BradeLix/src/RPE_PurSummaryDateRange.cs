/*
 * Builds the CR_PurSummaryDateRange report of purchase totals for a date range. GetReportSource
 * uses two short-lived connections in sequence. The first asks DTO_Sys_ReportItem for the date
 * range type configured for programItemId. The second runs the purchase-order summary with that
 * type and binds the result to PharmaSys_VT_PurchaseSummaryDateRange. The title and both dates
 * then go into Section2 text objects.
 */
using System.Windows.Forms;
using Npgsql;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

#pragma warning disable CS0642, CS0219
namespace BradeLix
{
    public class RPE_PurSummaryDateRange : RPE_BASE
    {
        public RPE_PurSummaryDateRange()
            : base()
        {

        }

        public new CR_PurSummaryDateRange GetReportSource()
        {
            CR_PurSummaryDateRange retReport = new CR_PurSummaryDateRange();
            
            //get detail
            DTO_Sys_ReportItem _sysReportItem = new DTO_Sys_ReportItem();
            _sysReportItem.Connection = this.NewDbConnection();
            _sysReportItem.dbOpen();
            DateRangeType dateRangeType = _sysReportItem.GetDateRangeType(programItemId);
            _sysReportItem.dbClose();


            DTO_Pur_Order _purOrder = new DTO_Pur_Order();
            _purOrder.Connection = this.NewDbConnection();
            _purOrder.dbOpen();
            // Passes an empty id array and the "OrderDate" mode, whereas the by-vendor variant
            // passes selectedIds and "Vendor".
            retReport.Database.Tables["PharmaSys_VT_PurchaseSummaryDateRange"].SetDataSource(_purOrder.GetDataSummaryByVendors(fromDateTime, toDateTime, dateRangeType, new string[]{}, "OrderDate"));
            _purOrder.dbClose();

            TextObject tojTitle = (TextObject)retReport.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject tojFromDate = (TextObject)retReport.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
            TextObject tojToDate = (TextObject)retReport.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];
            
            //add header
            tojTitle.Text = GetReportTitle();
            tojFromDate.Text = GetFormattedDate(fromDateTime);
            tojToDate.Text = GetFormattedDate(toDateTime);

            return retReport;
        }
    }
}
