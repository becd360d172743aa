/*
 * Builds the CR_PurSummaryDateRange_ByVendor report using the same two-connection sequence as
 * RPE_PurSummaryDateRange. It first reads the date range type for programItemId and closes that
 * connection. It then fetches the purchase summary and binds it to
 * PharmaSys_VT_PurchaseSummaryDateRange. It differs only in the summary call, which passes the
 * inherited selectedIds and the "Vendor" mode. Both connections are closed before the Section2
 * title and date texts are set.
 */
using System.Windows.Forms;
using Npgsql;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

#pragma warning disable CS0642, CS0219
namespace BradeLix
{
    public class RPE_PurSummaryDateRange_ByVendor : RPE_BASE
    {
        public RPE_PurSummaryDateRange_ByVendor()
            : base()
        {

        }

        public new CR_PurSummaryDateRange_ByVendor GetReportSource()
        {
            CR_PurSummaryDateRange_ByVendor retReport = new CR_PurSummaryDateRange_ByVendor();
            
            //get detail
            DTO_Sys_ReportItem _sysReportItem = new DTO_Sys_ReportItem();
            _sysReportItem.Connection = this.NewDbConnection();
            _sysReportItem.dbOpen();
            // The date range type must be known before the summary query, which takes it as an
            // argument.
            DateRangeType dateRangeType = _sysReportItem.GetDateRangeType(programItemId);
            _sysReportItem.dbClose();


            DTO_Pur_Order _purOrder = new DTO_Pur_Order();
            _purOrder.Connection = this.NewDbConnection();
            _purOrder.dbOpen();
            // selectedIds is passed through unchanged, together with the "Vendor" mode.
            retReport.Database.Tables["PharmaSys_VT_PurchaseSummaryDateRange"].SetDataSource(_purOrder.GetDataSummaryByVendors(fromDateTime, toDateTime, dateRangeType, this.selectedIds, "Vendor"));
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
