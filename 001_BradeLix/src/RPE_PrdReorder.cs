namespace BradeLix
{
    /// <summary>
    /// The items whose stock has fallen to their reorder point, with the quantity to order.
    /// </summary>
    public class RPE_PrdReorder : RPE_BASE
    {
        public RPE_PrdReorder()
        {
        }

        public CR_PrdReorder GetReportSource()
        {
            CR_PrdReorder report = new CR_PrdReorder();

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();
            report.Database.Tables["PharmaSys_VT_ItemReorder"].SetDataSource(dtoItem.GetReorderDataTable());
            dtoItem.dbClose();

            GetTextObject(report, "Section2", "tojTitle").Text = GetReportTitle();
            return report;
        }
    }
}
