/*
 * Builds the on-hand quantity report with cost for the chosen owners. GetReportSource turns the
 * two flags and the inherited selectedIds into an owner list for
 * DTO_LocOnhand.GetOnhandDataTableByOwner and into a header label. It then fills the
 * PharmaSys_VT_LocOnhand table on its own database connection and writes the title, back-dated
 * marker, owner label and date into Section2. Set IsSelectedShopItems and IsSelectedAllOwners
 * before calling, because they decide how selectedIds is rewritten.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    /// <summary>
    /// สั่งงานเรียกรายงาน On-hand quantity แยกตามร้าน/ผู้ขาย
    /// </summary>
    public class RPE_InvDetailOnhand_WithCost_ByOwner : RPE_BASE
    {
        #region ------------------- Properties -------------------

        private Boolean isSelectedShopItems = false;
        /// <summary>
        /// ระบุว่าต้องการดูเฉพาะสินค้าของร้านเท่านั้น
        /// </summary>
        public Boolean IsSelectedShopItems
        {
            get { return isSelectedShopItems; }
            set { isSelectedShopItems = value; }
        }
        
        private Boolean isSelectedAllOwners = false;
        /// <summary>
        /// ระบุว่าต้องการดูจากผู้ขายทั้งหมด
        /// </summary>
        public bool IsSelectedAllOwners
        {
            get { return isSelectedAllOwners; }
            set { isSelectedAllOwners = value; }
        }

        #endregion

        public RPE_InvDetailOnhand_WithCost_ByOwner()
        {
            // do nothing
        }

        public CR_InvDetailOnhand_WithCost_ByOwner GetReportSource()
        {
            string sOwners = String.Empty;
            // With shop items and all owners, selectedIds is emptied before the query. With shop
            // items and chosen owners, the label is the shop prefix plus the ids joined by '/',
            // and APP_Config.ShopOwnerCode is appended to the array. For example, {"V1","V2"}
            // becomes {"V1","V2",ShopOwnerCode}.
            if (isSelectedShopItems)
            {
                if (isSelectedAllOwners)
                {
                    Array.Resize(ref selectedIds, 0);
                    sOwners = "แสดงทั้งหมด";
                }
                else
                {
                    foreach (string ownerId in selectedIds)
                    {
                        sOwners += (sOwners != String.Empty ? "/" : "");
                        sOwners += ownerId;
                    }

                    if(sOwners != String.Empty)
                        sOwners = "สินค้าของร้าน และ " + sOwners;
                    else
                        sOwners = "สินค้าของร้าน";

                    // The resize rewrites the selectedIds field itself, so a later call on the
                    // same object starts from the extended array.
                    int i = selectedIds.Length;
                    Array.Resize(ref selectedIds, i + 1);
                    selectedIds[i] = APP_Config.ShopOwnerCode;
                }
            }
            else
            {
                // Without shop items the array is left as set, and only the label differs: a fixed
                // all-vendors text, or the ids joined by '/'.
                if (isSelectedAllOwners)
                {
                    sOwners = "จากผู้ขายทั้งหมด";
                }
                else
                {
                    foreach (string ownerId in selectedIds)
                    {
                        sOwners += (sOwners != String.Empty ? "/" : "");
                        sOwners += ownerId;
                    }
                }
            }

            CR_InvDetailOnhand_WithCost_ByOwner crInvDetailOnhand = new CR_InvDetailOnhand_WithCost_ByOwner();

            DTO_LocOnhand dtoInvDetailOnhand = new DTO_LocOnhand();
            dtoInvDetailOnhand.Connection = NewDbConnection();
            // The connection is open only around the data fetch and is closed before the text
            // objects are set.
            dtoInvDetailOnhand.dbOpen();

            crInvDetailOnhand.Database.Tables["PharmaSys_VT_LocOnhand"].SetDataSource(dtoInvDetailOnhand.GetOnhandDataTableByOwner(this.atEndOfDate, OrderBy.ItemCode, this.selectedIds));

            dtoInvDetailOnhand.dbClose();

            TextObject tojTitle = (TextObject)crInvDetailOnhand.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject tojOnhandType = (TextObject)crInvDetailOnhand.ReportDefinition.Sections["Section2"].ReportObjects["tojOnhandType"];
            TextObject tojOwnerList = (TextObject)crInvDetailOnhand.ReportDefinition.Sections["Section2"].ReportObjects["tojOwnerList"];
            TextObject tojDate = (TextObject)crInvDetailOnhand.ReportDefinition.Sections["Section2"].ReportObjects["tojDate"];
            tojTitle.Text = this.GetReportTitle();
            // The back-dated marker appears only when atEndOfDate falls before today; for today or
            // later it is blank.
            tojOnhandType.Text = (this.atEndOfDate.Date < DateTime.Today.Date ? "<รายงานย้อนหลัง>" : "");
            tojOwnerList.Text = sOwners;
            tojDate.Text = GetFormattedDate(this.atEndOfDate);

            return crInvDetailOnhand;
        }
    }
}
