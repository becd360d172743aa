/*
 * Builds the on-hand inventory report by item type, as of a given end date. GetReportSource joins
 * the selected type ids into a header string and opens one connection each for item types and
 * on-hand rows. It binds both tables to the report, fills the header text objects, then closes
 * both connections before returning the report.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    class RPE_InvDetailOnhand_ByItemType : RPE_BASE
    {
        public bool IsSelectedAll { get => isSelectedAll; set => isSelectedAll = value; }

        private bool isSelectedAll = false;

        public RPE_InvDetailOnhand_ByItemType()
        {

        }

        public CR_InvDetailOnhand_ByItemType GetReportSource()
        {
            // With ids "A", "B" and "C" the loop gives "A/B/C", because the separator is added
            // only once typeCode is already non-empty. An empty selection shows a fixed Thai label
            // instead.
            string typeCode = string.Empty;

            if (selectedIds.Length > 0)
            {
                foreach (var typeId in selectedIds)
                {
                    typeCode += typeCode != string.Empty ? "/" : "";
                    typeCode += typeId;
                }
            }
            else
                typeCode = "หมวดสินค้าทั้งหมด";

            CR_InvDetailOnhand_ByItemType report = new CR_InvDetailOnhand_ByItemType();

            DTO_ItemType itemTypeData = new DTO_ItemType();
            itemTypeData.Connection = NewDbConnection();
            itemTypeData.dbOpen();

            DTO_LocOnhand onhandData = new DTO_LocOnhand();
            onhandData.Connection = NewDbConnection();
            onhandData.dbOpen();

            report.Database.Tables["BradeLix_VT_ItemType"].SetDataSource(itemTypeData.GetItemTypeDataTable());
            // On-hand rows are taken as of atEndOfDate, ordered by item code, and filtered by the
            // same selectedIds that the header lists.
            report.Database.Tables["bradelix_vt_loconhand"].SetDataSource(onhandData.GetOnhandDataTableByItemType(atEndOfDate, OrderBy.ItemCode, selectedIds));

            TextObject tojTitle = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject tojOnhandType = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojOnhandType"];
            TextObject tojItemTypeList = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojItemTypeList"];
            TextObject tojDate = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojDate"];

            tojTitle.Text = base.GetReportTitle();
            // Only the date parts are compared, so any end date before today gets a fixed Thai
            // marker, while today or a later date leaves it blank.
            tojOnhandType.Text = atEndOfDate.Date < System.DateTime.Today.Date ? "<รายงานย้อนหลัง>" : "";
            tojItemTypeList.Text = typeCode;
            tojDate.Text = this.GetFormattedDate(atEndOfDate);

            // Both the item-type and the on-hand connections are released here.
            itemTypeData.dbClose();
            onhandData.dbClose();

            return report;
        }

    }
}
