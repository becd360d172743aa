/*
 * Builds the debtor summary Crystal report. A DTO_Sal_Invoice on a fresh connection fills the
 * PharmaSys_VT_DebtorSummary table, then the connection is closed and the tojTitle text object in
 * Section2 gets GetReportTitle's value.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Drawing.Imaging;

namespace BradeLix
{
    class RPE_FinSummaryDebtor : RPE_BASE
    {
        public RPE_FinSummaryDebtor()
        {
            #region CommonCore
            #endregion CommonCore
        }

        public CR_FinSummaryDebtor GetReportSource()
        {
            CR_FinSummaryDebtor report = new CR_FinSummaryDebtor();
            
            DTO_Sal_Invoice dto = new DTO_Sal_Invoice();
            dto.Connection = NewDbConnection();
            dto.dbOpen();

            report.Database.Tables["PharmaSys_VT_DebtorSummary"].SetDataSource(dto.GetDebtorSummaryReportDataTable());
            // Closed right after loading, since setting the title needs no database.
            dto.dbClose();

            TextObject toj = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            toj.Text = GetReportTitle();

            return report;
        }
    }
}
