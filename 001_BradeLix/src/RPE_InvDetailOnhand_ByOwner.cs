/*
 * Builds the on-hand inventory report for selected owners as at atEndOfDate. The two flags, set
 * before GetReportSource, choose how the inherited selectedIds array is changed and which owner
 * caption is shown; the adjusted array then goes to the on-hand query. Because selectedIds is
 * changed in place, each call with shop items but not all owners appends ShopOwnerCode again.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace BradeLix
{
    public class RPE_InvDetailOnhand_ByOwner : RPE_BASE
    {
        #region Fields

            private bool isSelectedShopItems = false;
            private bool isSelectedAllOwners = false;

        #endregion

        #region Properties

            public bool IsSelectedShopItems
            {
                get { return isSelectedShopItems; }
                set { isSelectedShopItems = value; }
            }

            public bool IsSelectedAllOwners
            {
                get { return isSelectedAllOwners; }
                set { isSelectedAllOwners = value; }
            }

        #endregion

        #region Constructor

        public RPE_InvDetailOnhand_ByOwner() : base()
        {
        }

        #endregion

        #region Public Methods

        public CR_InvDetailOnhand_ByOwner GetReportSource()
        {
            string ownerList = string.Empty;

            // Shop items with all owners clears selectedIds, so the query gets an empty id array;
            // shop items with chosen owners adds the shop's own code to the selection.
            if (isSelectedShopItems)
            {
                if (isSelectedAllOwners)
                {
                    Array.Resize(ref selectedIds, 0);
                    ownerList = "แสดงทั้งหมด";
                }
                else
                {
                    // Joins the ids with "/", e.g. {"A","B"} gives "A/B". The caption is built
                    // before ShopOwnerCode is added, so that code never shows in it.
                    foreach (string ownerName in selectedIds)
                    {
                        ownerList += ownerList != string.Empty ? "/" : "";
                        ownerList += ownerName;
                    }
                    if (ownerList != string.Empty)
                        ownerList = "สินค้าของร้าน และ " + ownerList;
                    else
                        ownerList = "สินค้าของร้าน";

                    // Grows the array by one and stores ShopOwnerCode in the new last slot, e.g.
                    // {"A","B"} becomes {"A","B",ShopOwnerCode}.
                    int newIndex = selectedIds.Length;
                    Array.Resize(ref selectedIds, newIndex + 1);
                    selectedIds[newIndex] = APP_Config.ShopOwnerCode;
                }
            }
            else
            {
                // Without shop items, selectedIds is passed on unchanged; chosen owners are listed
                // as above, and an empty selection leaves the caption empty.
                if (isSelectedAllOwners)
                {
                    ownerList = "จากผู้ขายทั้งหมด";
                }
                else
                {
                    foreach (string ownerName in selectedIds)
                    {
                        ownerList += ownerList != string.Empty ? "/" : "";
                        ownerList += ownerName;
                    }
                }
            }
            // Set report data source
            CR_InvDetailOnhand_ByOwner reportSource = new CR_InvDetailOnhand_ByOwner();
            DTO_LocOnhand dt_locOnhand = new DTO_LocOnhand();
            dt_locOnhand.Connection = this.NewDbConnection();
            dt_locOnhand.dbOpen();
            reportSource.Database.Tables["EvleNex_VT_LocOnhand"].SetDataSource(dt_locOnhand.GetOnhandDataTableByOwner(this.atEndOfDate, OrderBy.ItemCode, selectedIds));
            dt_locOnhand.dbClose();

            // Bind data to controls
            TextObject labelObject_Title = (TextObject)reportSource.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject labelObject_OnhandType = (TextObject)reportSource.ReportDefinition.Sections["Section2"].ReportObjects["tojOnhandType"];
            TextObject labelObject_OwnerList = (TextObject)reportSource.ReportDefinition.Sections["Section2"].ReportObjects["tojOwnerList"];
            TextObject labelObject_Date = (TextObject)reportSource.ReportDefinition.Sections["Section2"].ReportObjects["tojDate"];

            labelObject_Title.Text = GetReportTitle();
            // Only the date parts are compared: an end date before today marks the report as
            // back-dated, while today or later leaves the label empty.
            labelObject_OnhandType.Text = this.atEndOfDate.Date < DateTime.Today.Date ? "<รายงานย้อนหลัง>" : "";
            labelObject_OwnerList.Text = ownerList;
            labelObject_Date.Text = GetFormattedDate(this.atEndOfDate);

            return reportSource;
        }

        #endregion
    }
}
