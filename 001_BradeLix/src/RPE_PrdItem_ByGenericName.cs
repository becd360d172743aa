/*
 * Builds the item report for items picked by generic name, binding item data for the inherited
 * selectedIds from a fresh connection, closing that connection, then setting the title text from
 * GetReportTitle.
 */
namespace BradeLix
{
    class RPE_PrdItem_ByGenericName : RPE_BASE
    {
        public RPE_PrdItem_ByGenericName()
        { }

        public CR_PrdItem_ByGenericName GetReportSource()
        {
            CR_PrdItem_ByGenericName cr = new CR_PrdItem_ByGenericName();
            DTO_Item dto_item = new DTO_Item();
            dto_item.Connection = NewDbConnection();
            dto_item.dbOpen();
            cr.Database.Tables["PharmaSys_VT_ItemData"].SetDataSource(dto_item.GetItemDataTableByGenericNames(selectedIds, false));
            dto_item.dbClose();
            CrystalDecisions.CrystalReports.Engine.TextObject tojTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            tojTitle.Text = GetReportTitle();
            return cr;
        }
    }
}
