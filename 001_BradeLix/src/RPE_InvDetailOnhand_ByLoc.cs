using System;

namespace BradeLix
{
    /// <summary>
    /// Stock on hand at the end of atEndOfDate in the locations of selectedIds (all when empty),
    /// one group per location.
    /// </summary>
    public class RPE_InvDetailOnhand_ByLoc : RPE_BASE
    {
        public RPE_InvDetailOnhand_ByLoc()
        {
        }

        public CR_InvDetailOnhand_ByLoc GetReportSource()
        {
            CR_InvDetailOnhand_ByLoc report = new CR_InvDetailOnhand_ByLoc();

            DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
            dtoLocOnhand.Connection = NewDbConnection();
            dtoLocOnhand.dbOpen();
            report.Database.Tables["PharmaSys_VT_LocOnhand"].SetDataSource(
                dtoLocOnhand.GetOnhandDataTableByLocation(atEndOfDate, OrderBy.ItemCode, selectedIds ?? new string[0]));
            dtoLocOnhand.dbClose();

            GetTextObject(report, "Section2", "tojTitle").Text = GetReportTitle();
            GetTextObject(report, "Section2", "tojOnhandType").Text = atEndOfDate.Date < DateTime.Today.Date ? "<รายงานย้อนหลัง>" : "";
            GetTextObject(report, "Section2", "tojDate").Text = GetFormattedDate(atEndOfDate);
            return report;
        }
    }
}
