/*
 * Builds the item and unit data list report. GetReportSource queries DTO_ItemUnitData on a fresh
 * connection for either an item-code range or a trade-name range, depending on the inherited
 * itemRangeBy. It loads the result into PharmaSys_VT_ItemUnitData and then fills the Section2
 * header texts.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    /// <summary>
    /// สั่งงานเรียกรายงาน สินค้าและค่าหน่วย (Item and its unit data)
    /// </summary>
    class RPE_PrdItemUnitDataList: RPE_BASE
    {

        public RPE_PrdItemUnitDataList()
		{
        }

        public CR_PrdItemUnitDataList GetReportSource()
        {
            CR_PrdItemUnitDataList crPrdItemUnitDataList = new CR_PrdItemUnitDataList();

            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = NewDbConnection();
            dtoItemUnitData.dbOpen();

            // "I" queries by fromItemCode and toItemCode; any other value queries by the
            // trade-name pair.
            if (this.itemRangeBy == "I")
                crPrdItemUnitDataList.Database.Tables["PharmaSys_VT_ItemUnitData"].SetDataSource(dtoItemUnitData.GetDataFromTable(this.fromItemCode, this.toItemCode, this.reportOrderBy, this.isShowSuppressItems, "ItemCode"));
            else
                crPrdItemUnitDataList.Database.Tables["PharmaSys_VT_ItemUnitData"].SetDataSource(dtoItemUnitData.GetDataFromTable(this.fromTradeName, this.toTradeName, this.reportOrderBy, this.isShowSuppressItems, "TradeName"));

            dtoItemUnitData.dbClose();

            TextObject tojTitle = (TextObject)crPrdItemUnitDataList.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject lbItem = (TextObject)crPrdItemUnitDataList.ReportDefinition.Sections["Section2"].ReportObjects["lbItem"];
            TextObject tojItemsRange = (TextObject)crPrdItemUnitDataList.ReportDefinition.Sections["Section2"].ReportObjects["tojItemsRange"];
            tojTitle.Text = this.GetReportTitle();

            // The header tests for "T" instead: "T" shows the trade-name range, and anything else
            // shows the item-code range, such as A001 - A999.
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

            return crPrdItemUnitDataList;
        }
    }
}
