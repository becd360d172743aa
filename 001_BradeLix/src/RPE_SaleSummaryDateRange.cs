/*
 * Builds a filled CR_SaleSummaryDateRange report ready for display. GetReportSource first reads
 * the date range type for programItemId. It then uses that type with fromDateTime and toDateTime
 * to load invoice summary rows into the report's data table, and writes the title and date labels.
 * Finally, when ShowProfit is false, it passes the profit and other column objects to the
 * HideField, HideLabel, BindField and HideFieldObject helpers. Those settings and helpers are not
 * declared in this class, so they are inherited from RPE_BASE.
 */
using System.Data.SqlTypes;
using System.Data.OleDb;


namespace BradeLix
{
	public class RPE_SaleSummaryDateRange:RPE_BASE
	{
		
		public  RPE_SaleSummaryDateRange()
		{
			
		}
		
		public CR_SaleSummaryDateRange GetReportSource()
		{
			CR_SaleSummaryDateRange ReportDocument = new CR_SaleSummaryDateRange();

			DTO_Sys_ReportItem SysReportItem = new DTO_Sys_ReportItem();
			// Each data object gets its own connection from NewDbConnection, opened just for its
			// single query and closed right after.
			SysReportItem.Connection = this.NewDbConnection();
			SysReportItem.dbOpen();			
			// The date range type must be read before the invoice query because it is passed to
			// GetReportDataSummary below.
			DateRangeType DateRangeType = SysReportItem.GetDateRangeType(this.programItemId);
			SysReportItem.dbClose();
			
			//------------- Connect to Data Source
			DTO_Sal_Invoice B_Inv = new DTO_Sal_Invoice();
			B_Inv.Connection = this.NewDbConnection();
			B_Inv.dbOpen();
			// The table name must match a table defined in the report layout; the rows returned
			// for the from/to dates and range type become that table's data source.
			ReportDocument.Database.Tables["PharmaSys_VT_SaleSummaryDateRange"].SetDataSource(B_Inv.GetReportDataSummary(fromDateTime , toDateTime, DateRangeType));
			B_Inv.dbClose();
			//-------------- Report Cover page labels
			CrystalDecisions.CrystalReports.Engine.TextObject O_ListTitle;
			CrystalDecisions.CrystalReports.Engine.TextObject O_FromDate;
			CrystalDecisions.CrystalReports.Engine.TextObject O_ToDate;
			
			// Lookups are by object name inside Section2, and the casts assume each named object
			// is a TextObject, so renaming or retyping one in the layout breaks this method.
			O_ListTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)ReportDocument.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
			O_FromDate = (CrystalDecisions.CrystalReports.Engine.TextObject)ReportDocument.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
			O_ToDate = (CrystalDecisions.CrystalReports.Engine.TextObject)ReportDocument.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];
				
			// The title text comes from GetReportTitle, so whatever text the label was designed
			// with is overwritten.
			O_ListTitle.Text = this.GetReportTitle() ;	
			// Both dates go through GetFormattedDate, so the two cover labels share one date
			// format.
			O_FromDate.Text = this.GetFormattedDate(this.fromDateTime);
			O_ToDate.Text = this.GetFormattedDate(this.toDateTime );

			//---------------------Hide Profit Columns
			CrystalDecisions.CrystalReports.Engine.FieldObject O_DateRangeField;
			CrystalDecisions.CrystalReports.Engine.FieldObject O_GrossField;
			CrystalDecisions.CrystalReports.Engine.FieldObject O_DiscountField;
			CrystalDecisions.CrystalReports.Engine.FieldObject O_NetIncVatField;
			CrystalDecisions.CrystalReports.Engine.FieldObject O_VatField;
			CrystalDecisions.CrystalReports.Engine.FieldObject O_NetExcVatField;
			CrystalDecisions.CrystalReports.Engine.FieldObject O_ProfitField;			
			CrystalDecisions.CrystalReports.Engine.FieldObject O_GrossSummaryField;
			CrystalDecisions.CrystalReports.Engine.FieldObject O_DiscountSummaryField;
			CrystalDecisions.CrystalReports.Engine.FieldObject O_NetIncVatSummaryField;
			CrystalDecisions.CrystalReports.Engine.FieldObject O_VatSummaryField;
			CrystalDecisions.CrystalReports.Engine.FieldObject O_NetExcVatSummaryField;
			CrystalDecisions.CrystalReports.Engine.FieldObject O_ProfitSummaryField;			
			
			// All detail and summary fields are looked up in Section3 even when profit is shown,
			// so each name must exist in the layout whatever ShowProfit is.
			O_DateRangeField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["selldaterange1"];
			O_GrossField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["ttgrossamountincvat1"];
			O_DiscountField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["ttdiscount1"];
			O_NetIncVatField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["ttnetamountincvat1"];
			O_VatField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["ttvatamount1"];
			O_NetExcVatField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["ttnetamountexcvat1"];
			O_ProfitField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["ttprofit1"];
			O_GrossSummaryField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttgrossamountincvat1"];
			O_DiscountSummaryField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttdiscount1"];
			O_NetIncVatSummaryField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttnetamountincvat1"];
			O_VatSummaryField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttvatamount1"];
			O_NetExcVatSummaryField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttnetamountexcvat1"];
			O_ProfitSummaryField = (CrystalDecisions.CrystalReports.Engine.FieldObject)ReportDocument.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttprofit1"];

			CrystalDecisions.CrystalReports.Engine.TextObject O_Label1;
			CrystalDecisions.CrystalReports.Engine.TextObject O_Label2;
			CrystalDecisions.CrystalReports.Engine.TextObject O_Label3;
			CrystalDecisions.CrystalReports.Engine.TextObject O_Label4;
			CrystalDecisions.CrystalReports.Engine.TextObject O_Label5;
			CrystalDecisions.CrystalReports.Engine.TextObject O_Label6;
			CrystalDecisions.CrystalReports.Engine.TextObject O_ProfitLabelField;			
			// lb1 to lb6 are grouped below with the six non-profit fields in matching positions,
			// while lb7 is treated as the profit label.
			O_Label1 = (CrystalDecisions.CrystalReports.Engine.TextObject)ReportDocument.ReportDefinition.Sections["Section2"].ReportObjects["lb1"];
			O_Label2 = (CrystalDecisions.CrystalReports.Engine.TextObject)ReportDocument.ReportDefinition.Sections["Section2"].ReportObjects["lb2"];
			O_Label3 = (CrystalDecisions.CrystalReports.Engine.TextObject)ReportDocument.ReportDefinition.Sections["Section2"].ReportObjects["lb3"];
			O_Label4 = (CrystalDecisions.CrystalReports.Engine.TextObject)ReportDocument.ReportDefinition.Sections["Section2"].ReportObjects["lb4"];
			O_Label5 = (CrystalDecisions.CrystalReports.Engine.TextObject)ReportDocument.ReportDefinition.Sections["Section2"].ReportObjects["lb5"];
			O_Label6 = (CrystalDecisions.CrystalReports.Engine.TextObject)ReportDocument.ReportDefinition.Sections["Section2"].ReportObjects["lb6"];
			O_ProfitLabelField = (CrystalDecisions.CrystalReports.Engine.TextObject)ReportDocument.ReportDefinition.Sections["Section2"].ReportObjects["lb7"];
			
			// Both arrays hold six entries and leave out the profit objects; they are passed by
			// ref to the helpers alongside the profit field and label.
			CrystalDecisions.CrystalReports.Engine.FieldObject[] O_OtherFields = { O_DateRangeField, O_GrossField, O_DiscountField, O_NetIncVatField, O_VatField, O_NetExcVatField };
			CrystalDecisions.CrystalReports.Engine.TextObject[] O_OtherLabels = { O_Label1, O_Label2, O_Label3, O_Label4, O_Label5, O_Label6 };
			
			// When ShowProfit is true, none of the calls below run and the layout is returned as
			// designed, with the profit columns included.
			if (!this.ShowProfit) 
			{
				HideField(ref O_ProfitField, ref O_OtherFields);
				HideLabel(ref O_ProfitLabelField, ref O_OtherLabels);
				// Each summary field is passed with the detail field for the same amount: gross
				// with gross, and so on through net excluding VAT with net excluding VAT.
				BindField(ref O_GrossSummaryField, ref O_GrossField);
				BindField(ref O_DiscountSummaryField, ref O_DiscountField);
				BindField(ref O_NetIncVatSummaryField, ref O_NetIncVatField);
				BindField(ref O_VatSummaryField, ref O_VatField);
				BindField(ref O_NetExcVatSummaryField, ref O_NetExcVatField);
				// The profit summary is not paired with a detail field; it is passed alone to
				// HideFieldObject.
				HideFieldObject(ref O_ProfitSummaryField);
			}
			//---------------------
			return ReportDocument;
		}
				
	}
}
