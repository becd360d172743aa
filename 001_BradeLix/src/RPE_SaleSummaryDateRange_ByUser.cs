/*
 * Builds the per-user sale summary report for a date range. The date-range type is first looked up
 * by programItemId on a short-lived connection. Invoice summaries for fromDateTime to toDateTime
 * and selectedIds are then bound to EvleNex_VT_SaleSummaryDateRange on a second connection, and
 * the title and dates go into Section2 text objects. When ShowProfit is false, the profit column,
 * its header label and both profit sums are taken out, and the remaining sums are re-paired with
 * their detail fields.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
	public class RPE_SaleSummaryDateRange_ByUser : RPE_BASE
	{
		public RPE_SaleSummaryDateRange_ByUser()
			: base()
		{
		}

		public CR_SaleSummaryDateRange_ByUser GetReportSource()
		{
			CR_SaleSummaryDateRange_ByUser rpt = new CR_SaleSummaryDateRange_ByUser();

			DTO_Sys_ReportItem dto_rpti = new DTO_Sys_ReportItem();
			dto_rpti.Connection = NewDbConnection();
			dto_rpti.dbOpen();
			// This must be read before the data query, because the query takes the date-range type
			// as an argument.
			DateRangeType dateRangType = dto_rpti.GetDateRangeType(this.programItemId);
			dto_rpti.dbClose();

			DTO_Sal_Invoice dto = new DTO_Sal_Invoice();
			dto.Connection = NewDbConnection();
			dto.dbOpen();
			rpt.Database.Tables["EvleNex_VT_SaleSummaryDateRange"].SetDataSource(dto.GetReportDataSummaryByUsers(this.fromDateTime, this.toDateTime, dateRangType, this.selectedIds));
			dto.dbClose();

			TextObject toj_title = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
			TextObject toj_from_date = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
			TextObject toj_to_date = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];

			toj_title.Text = this.GetReportTitle();
			toj_from_date.Text = this.GetFormattedDate(this.fromDateTime);
			toj_to_date.Text = this.GetFormattedDate(this.toDateTime);

			#region "สองรายการนี้ ถ้าไม่แสดง ต้องซ่อน Labemm และ Field ในการ Group Section ด้วย"

			// Every object here is looked up by its name in the .rpt, so renaming an object in the
			// report designer breaks the matching lookup or cast.
			FieldObject fob_date = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["selldaterange1"];
			FieldObject fob_g_amt = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["ttgrossamountincvat1"];
			FieldObject fob_discount = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["ttdiscount1"];
			FieldObject fob_n_amt_inc = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["ttnetamountincvat1"];
			FieldObject fob_vat_amt = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["ttvatamount1"];
			FieldObject fob_n_amt_exc = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["ttnetamountexcvat1"];
			FieldObject fob_profit = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["ttprofit1"];

			// Group function
			FieldObject fob_group_g_amt = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttgrossamountincvat1"];
			FieldObject fob_group_discount = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttdiscount1"];
			FieldObject fob_group_n_amt_inc = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttnetamountincvat1"];
			FieldObject fob_group_vat_amt = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttvatamount1"];
			FieldObject fob_group_n_amt_exc = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttnetamountexcvat1"];
			FieldObject fob_group_profit = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttprofit1"];

			// Group function2
			FieldObject fob_group_g_amt2 = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttgrossamountincvat2"];
			FieldObject fob_group_discount2 = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttdiscount2"];
			FieldObject fob_group_n_amt_inc2 = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttnetamountincvat2"];
			FieldObject fob_group_vat_amt2 = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttvatamount2"];
			FieldObject fob_group_n_amt_exc2 = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttnetamountexcvat2"];
			FieldObject fob_group_profit2 = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttprofit2"];

			// label head
			TextObject tob_lb1 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb1"];
			TextObject tob_lb2 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb2"];
			TextObject tob_lb3 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb3"];
			TextObject tob_lb4 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb4"];
			TextObject tob_lb5 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb5"];
			TextObject tob_lb6 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb6"];
			TextObject tob_lb7 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb7"];

			// Both arrays hold six entries and leave out the profit field and lb7, which are the
			// ones passed separately for hiding.
			FieldObject[] aField = { fob_date, fob_g_amt, fob_discount, fob_n_amt_inc, fob_vat_amt, fob_n_amt_exc };
			TextObject[] aLabel = { tob_lb1, tob_lb2, tob_lb3, tob_lb4, tob_lb5, tob_lb6 };

			// When profit is shown, the report is left as designed and the objects fetched above
			// go unused.
			if (!this.ShowProfit)
			{
				this.HideField(ref fob_profit, ref aField);
				this.HideLabel(ref tob_lb7, ref aLabel);

				// Each remaining sum in the first group set is paired with its detail field;
				// profit has no pairing because its sums are hidden below instead.
				this.BindField(ref fob_group_g_amt, ref fob_g_amt);
				this.BindField(ref fob_group_discount, ref fob_discount);
				this.BindField(ref fob_group_n_amt_inc, ref fob_n_amt_inc);
				this.BindField(ref fob_group_vat_amt, ref fob_vat_amt);
				this.BindField(ref fob_group_n_amt_exc, ref fob_n_amt_exc);

				// The second group set is paired with the same detail fields as the first.
				this.BindField(ref fob_group_g_amt2, ref fob_g_amt);
				this.BindField(ref fob_group_discount2, ref fob_discount);
				this.BindField(ref fob_group_n_amt_inc2, ref fob_n_amt_inc);
				this.BindField(ref fob_group_vat_amt2, ref fob_vat_amt);
				this.BindField(ref fob_group_n_amt_exc2, ref fob_n_amt_exc);

				// Both profit sums go to HideFieldObject rather than being bound.
				this.HideFieldObject(ref fob_group_profit);
				this.HideFieldObject(ref fob_group_profit2);
			}

			#endregion

			return rpt;
		}
	}
}
