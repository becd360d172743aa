/*
 * Builds the on-hand inventory report. It opens a connection on an on-hand data object and loads
 * rows filtered by either an item code range or a trade name range. It binds those rows to the
 * report's table, then fills the header text objects with the title, a back-dated marker, the
 * range label and the formatted date. The connection is closed last, and the range values, date
 * and ordering come from inherited fields.
 */
using System;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
	public class RPE_InvDetailOnhand : RPE_BASE
	{
		public RPE_InvDetailOnhand() : base() {}

		public CR_InvDetailOnhand GetReportSource()
		{
			CR_InvDetailOnhand r = new CR_InvDetailOnhand();
			DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
			dtoLocOnhand.Connection = NewDbConnection();
			dtoLocOnhand.dbOpen();
			// Only "I" filters by item code, and every other value filters by trade name, while
			// the header labels below test for "T".
			if (itemRangeBy == "I")
				r.Database.Tables["PharmaSys_VT_LocOnhand"].SetDataSource(dtoLocOnhand.GetOnhandDataTableAllOwner(fromItemCode, toItemCode, atEndOfDate, reportOrderBy, "ItemCode"));
			else
				r.Database.Tables["PharmaSys_VT_LocOnhand"].SetDataSource(dtoLocOnhand.GetOnhandDataTableAllOwner(fromTradeName, toTradeName, atEndOfDate, reportOrderBy, "TradeName"));

			// These objects are looked up by name in Section2, so renaming them in the layout
			// breaks the casts at run time.
			TextObject tojTitle = (TextObject)r.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
			TextObject lbItem = (TextObject)r.ReportDefinition.Sections["Section2"].ReportObjects["lbItem"];
			TextObject tojOnhandType = (TextObject)r.ReportDefinition.Sections["Section2"].ReportObjects["tojOnhandType"];
			TextObject tojItemsRange = (TextObject)r.ReportDefinition.Sections["Section2"].ReportObjects["tojItemsRange"];
			TextObject tojDate = (TextObject)r.ReportDefinition.Sections["Section2"].ReportObjects["tojDate"];
			tojTitle.Text = GetReportTitle();
			// The back-dated marker appears only when the end date is strictly before today; today
			// or a later date leaves it blank.
			tojOnhandType.Text = (atEndOfDate.Date < DateTime.Today.Date ? "<รายงานย้อนหลัง>" : "");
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
			tojDate.Text = GetFormattedDate(atEndOfDate);

			// The connection is closed only after the data table has been bound to the report.
			dtoLocOnhand.dbClose();

			return r;
		}
	}
}
