/*
 * Binds stock on hand with cost for the item range as of atEndOfDate to the per-item layout. It
 * reads across all owners in reportOrderBy order, then fills the title, item range and date.
 */
using System;

namespace BradeLix
{
    /// <summary>
    /// Stock on hand of the item range at the end of atEndOfDate with its cost, one group per item.
    /// </summary>
    public class RPE_InvDetailOnhand_WithCost_ByItem : RPE_BASE
    {
        public RPE_InvDetailOnhand_WithCost_ByItem()
        {
        }

        public CR_InvDetailOnhand_WithCost_ByItem GetReportSource()
        {
            CR_InvDetailOnhand_WithCost_ByItem report = new CR_InvDetailOnhand_WithCost_ByItem();

            DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
            dtoLocOnhand.Connection = NewDbConnection();
            dtoLocOnhand.dbOpen();
            report.Database.Tables["PharmaSys_VT_LocOnhand"].SetDataSource(
                dtoLocOnhand.GetOnhandDataTableAllOwner(GetFromItem(), GetToItem(), atEndOfDate, reportOrderBy, GetItemFilterBy()));
            dtoLocOnhand.dbClose();

            GetTextObject(report, "Section2", "tojTitle").Text = GetReportTitle();
            // The marker appears only when atEndOfDate is before today, so a report run for an
            // earlier day is marked.
            GetTextObject(report, "Section2", "tojOnhandType").Text = atEndOfDate.Date < DateTime.Today.Date ? "<รายงานย้อนหลัง>" : "";
            SetItemRangeText(report);
            GetTextObject(report, "Section2", "tojDate").Text = GetFormattedDate(atEndOfDate);
            return report;
        }
    }
}
