/*
 * Builds a Crystal Reports document that lists sales per invoice over the range held in
 * fromDateTime and toDateTime, which GetReportSource reads but never sets. It opens two data
 * objects, one for invoices and one for invoice details, each on its own connection from
 * NewDbConnection. It gives each report table the rows returned for that range and then closes
 * both. Next it fills the header texts in Section2 and looks up the detail fields, sum fields and
 * column labels by name. When ShowProfit is false, it passes the profit column, its label and the
 * three profit sums to the base helpers along with the other columns.
 */
using System.Windows.Forms;

using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

using Npgsql;


namespace BradeLix
{
	/// <summary>
	/// Derives from RPE_BASE, which supplies the date range, ShowProfit and the helper methods
	/// called below.
	/// </summary>
	public class RPE_SaleDetailDaily_ByInvoice : RPE_BASE
	{
		public RPE_SaleDetailDaily_ByInvoice() {} 

		/// <summary>
		/// Builds a new report object on every call, so each call opens fresh connections and
		/// fetches its data again.
		/// </summary>
		public CR_SaleDetailDaily_ByInvoice  GetReportSource()
		{
			CR_SaleDetailDaily_ByInvoice obj = new CR_SaleDetailDaily_ByInvoice();
			
			DTO_Sal_Invoice dtoInv = new DTO_Sal_Invoice();
			// Each data object gets its own connection, which must be opened before
			// GetReportDataFromTable is called on it.
			dtoInv.Connection = NewDbConnection();
			dtoInv.dbOpen();
			
			
			DTO_Sal_InvoiceDetail dtoInvDetail = new DTO_Sal_InvoiceDetail();
			dtoInvDetail.Connection = NewDbConnection();
			dtoInvDetail.dbOpen();

			// These table names must match the tables in the report definition. Both calls use the
			// same fromDateTime and toDateTime, so invoices and details cover one range.
			obj.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(dtoInv.GetReportDataFromTable(fromDateTime, toDateTime, false));
			obj.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(dtoInvDetail.GetReportDataFromTable(fromDateTime, toDateTime, NumberFilter.AllValues, false));

			// The data objects are closed in reverse order of opening, and only after both tables
			// have received their data sources.
			dtoInvDetail.dbClose();
			dtoInv.dbClose();

			
			// Report objects are fetched by name and cast. A name that refers to an object of
			// another kind makes the cast throw InvalidCastException.
			TextObject tojTitle = (TextObject)obj.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
			TextObject tojFromDate = (TextObject)obj.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
			TextObject tojToDate = (TextObject)obj.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];
			tojTitle.Text = GetReportTitle();
            tojFromDate.Text = GetFormattedDateTime(fromDateTime);
            tojToDate.Text = GetFormattedDateTime(toDateTime);

			// The variable family1 holds the report object named itemcode1.
			FieldObject family1							=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["itemcode1"];
			FieldObject tradename1						=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["tradename1"];
			FieldObject lotno1							=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["lotno1"];
			FieldObject qty1							=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["qty1"];
			FieldObject unitdesc1						=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["unitdesc1"];
			FieldObject unitprice1						=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["netunitpriceexcvat1"];
			FieldObject amount1							=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["netamountexcvat1"];
            FieldObject profit1							=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["profit1"];
			// Section3 holds three sets of sums, numbered 1 to 3. Each set has a quantity, a net
			// amount excluding VAT and a profit.
			FieldObject sumOfQty1						=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty1"];
			FieldObject sumOfAmount1					=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat1"];
			FieldObject sumOfProfit1					=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit1"];
            
			FieldObject sumOfQty2						=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty2"];
			FieldObject sumOfAmount2					=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat2"];
			FieldObject sumOfProfit2					=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit2"];
            
			FieldObject sumOfQty3						=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty3"];
			FieldObject sumOfAmount3					=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat3"];
			FieldObject sumOfProfit3					=(FieldObject)obj.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit3"];

			TextObject lbQty							=(TextObject)obj.ReportDefinition.Sections["Section2"].ReportObjects["lb1"];
			TextObject lbFOCQty							=(TextObject)obj.ReportDefinition.Sections["Section2"].ReportObjects["lb2"];
			TextObject lbUnitDesc						=(TextObject)obj.ReportDefinition.Sections["Section2"].ReportObjects["lb3"];
			TextObject lbUnitPrice						=(TextObject)obj.ReportDefinition.Sections["Section2"].ReportObjects["lb4"];
			TextObject lbNetAmountExcVAT				=(TextObject)obj.ReportDefinition.Sections["Section2"].ReportObjects["lb5"];
			TextObject lbVATAmount						=(TextObject)obj.ReportDefinition.Sections["Section2"].ReportObjects["lb6"];
			TextObject lbNetAmountIncVAT				=(TextObject)obj.ReportDefinition.Sections["Section2"].ReportObjects["lb7"];
			TextObject lbProfit							=(TextObject)obj.ReportDefinition.Sections["Section2"].ReportObjects["lb8"];
            
            // Both arrays hold seven entries, leaving out the profit field and the eighth label.
            // They are passed by ref to HideField and HideLabel together with the profit entry.
            FieldObject[]	fos = new FieldObject[7]	{family1, tradename1, lotno1, qty1, unitdesc1, unitprice1, amount1};
            TextObject[] tos = new TextObject[7] { lbQty, lbFOCQty, lbUnitDesc, lbUnitPrice, lbNetAmountExcVAT, lbVATAmount, lbNetAmountIncVAT };
            // When profit is shown, none of these steps run and the report keeps its designed
            // layout.
            if (ShowProfit == false)
			{
				HideField(ref profit1, ref fos);
				HideLabel(ref lbProfit, ref tos);

				// BindField links each quantity sum to qty1 and each amount sum to amount1.
				BindField(ref sumOfQty1, ref qty1);
				BindField(ref sumOfQty2, ref qty1);
				BindField(ref sumOfQty3, ref qty1);

				BindField(ref sumOfAmount1, ref amount1);
				BindField(ref sumOfAmount2, ref amount1);
				BindField(ref sumOfAmount3, ref amount1);
                
				HideFieldObject(ref sumOfProfit1);
				HideFieldObject(ref sumOfProfit2);
				HideFieldObject(ref sumOfProfit3);
			}


            // The report comes back with its data sources and header texts already set. Displaying
            // or exporting it is left to the caller.
            return obj;
		}

	}


}
