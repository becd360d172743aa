/*
 * Builds the creditor summary report. It fills the report's single table from DTO_Pur_Receipt's
 * creditor summary data on a connection opened and closed around that call, then sets the title
 * object's text from GetReportTitle.
 */
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;

namespace BradeLix
{
	class RPE_FinSummaryCreditor:RPE_BASE 
	{
		public RPE_FinSummaryCreditor() :
            base()
		{
		}
		public CR_FinSummarylCreditor GetReportSource()
		{
            CR_FinSummarylCreditor rpt = new CR_FinSummarylCreditor();
            DTO_Pur_Receipt dtoObj = new DTO_Pur_Receipt();

            dtoObj.Connection = NewDbConnection();
            dtoObj.dbOpen();

            //Load data in to dataset
            rpt.Database.Tables["PharmaSys_VT_CreditorSummary"].SetDataSource(dtoObj.GetCreditorSummaryDataTable());
            
            dtoObj.dbClose();

			TextObject repTitle = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
			repTitle.Text = GetReportTitle();

            return rpt;
		}	
	}
}
