/*
 * Builds a Crystal Reports sales-detail report filtered by customer and date range.
 * GetReportSource fills the report's header and detail tables from two data-access objects, each
 * on its own connection that is opened before its query and closed after it. It then writes the
 * title and dates into section 2 and looks up the detail fields, summary fields and column labels
 * by name. When ShowProfit is false, it hides the profit column and rebinds the quantity and
 * amount totals using helpers inherited from RPE_BASE. fromDateTime, toDateTime, selectedIds and
 * ShowProfit are read from inherited state, so they must be set before the call.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    public class RPE_SaleDetailDaily_ByCustomer : RPE_BASE
    {
        public RPE_SaleDetailDaily_ByCustomer()
        {
        }

        #region GetReportSource

        /// <summary>
        /// Each call creates a new report instance and queries the database again; nothing is kept
        /// between calls.
        /// </summary>
        public CR_SaleDetailDaily_ByCustomer GetReportSource()
        {
            #region CrysralReport & CrysralReport Data Table

            CR_SaleDetailDaily_ByCustomer RPT_SaleDetailDaily_ByCustomer = new CR_SaleDetailDaily_ByCustomer();
            DTO_Sal_Invoice RPT_Header = new DTO_Sal_Invoice();
            // Header and detail each get a separate connection from NewDbConnection, and each must
            // be opened before its query below.
            RPT_Header.Connection = NewDbConnection();
            RPT_Header.dbOpen();
            DTO_Sal_InvoiceDetail RPT_Detail = new DTO_Sal_InvoiceDetail();
            RPT_Detail.Connection = NewDbConnection();
            RPT_Detail.dbOpen();

            // Both queries receive the same date range and selectedIds, so header and detail rows
            // cover the same customers and period. The table names must match those defined in the
            // report.
            RPT_SaleDetailDaily_ByCustomer.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(RPT_Header.GetReportDataFromTableByCustomers(fromDateTime, toDateTime, selectedIds, false));
            RPT_SaleDetailDaily_ByCustomer.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(RPT_Detail.GetReportDataFromTableByCustomers(fromDateTime, toDateTime, NumberFilter.AllValues, selectedIds, false));
            // Both connections are closed here, after both tables already hold their data.
            RPT_Detail.dbClose();
            RPT_Header.dbClose();

            #endregion


            #region TextObject To Adjust
            // Each cast throws if the named report object is not a TextObject.
            TextObject toj_Tilte = (TextObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject toj_FromDate = (TextObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
            TextObject toj_ToDate = (TextObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];

            // The title comes from GetReportTitle, and both dates are formatted by
            // GetFormattedDateTime.
            toj_Tilte.Text = GetReportTitle();
            toj_FromDate.Text = GetFormattedDateTime(fromDateTime);
            toj_ToDate.Text = GetFormattedDateTime(toDateTime);

            #endregion

            #region FieldObject To Adjust
            // Section3 holds the detail fields and three groups of total fields, named with
            // suffixes 1 to 3. The names must match the report layout exactly.
            FieldObject foj_ItemCode = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["itemcode1"];
            FieldObject foj_TradeName = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["tradename1"];
            FieldObject foj_LotNo = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["lotno1"];
            FieldObject foj_Qty = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["qty1"];
            FieldObject foj_UnitDesc = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["unitdesc1"];
            FieldObject foj_NetUnitPriceExcVAT = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["netunitpriceexcvat1"];
            FieldObject foj_NetAmountExcVAT = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["netamountexcvat1"];
            FieldObject foj_Profit = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["profit1"];

            FieldObject foj_SUMofQty = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty1"];
            FieldObject foj_SUMofNetAmountExcVAT = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat1"];
            FieldObject foj_SUMofProfit = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit1"];

            FieldObject foj_SUMofQty_2 = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty2"];
            FieldObject foj_SUMofNetAmountExcVAT_2 = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat2"];
            FieldObject foj_SUMofProfit_2 = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit2"];

            FieldObject foj_SUMofQty_3 = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty3"];
            FieldObject foj_SUMofNetAmountExcVAT_3 = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat3"];
            FieldObject foj_SUMofProfit_3 = (FieldObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit3"];

            #endregion

            #region FieldObject Label To Adjust
            // Column labels lb1 to lb8 sit in Section2 in the same order as the eight detail
            // fields above, with lb8 belonging to the profit column.
            TextObject toj_ItemCodeLabel = (TextObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section2"].ReportObjects["lb1"];
            TextObject toj_TradeNameLabel = (TextObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section2"].ReportObjects["lb2"];
            TextObject toj_LotNoLabel = (TextObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section2"].ReportObjects["lb3"];
            TextObject toj_QtyLabel = (TextObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section2"].ReportObjects["lb4"];
            TextObject toj_UnitDescLabel = (TextObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section2"].ReportObjects["lb5"];
            TextObject toj_NetUnitPriceExcVATLabel = (TextObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section2"].ReportObjects["lb6"];
            TextObject toj_NetAmountExcVATLabel = (TextObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section2"].ReportObjects["lb7"];
            TextObject toj_ProfitLabel = (TextObject)RPT_SaleDetailDaily_ByCustomer.ReportDefinition.Sections["Section2"].ReportObjects["lb8"];
            #endregion

            // When ShowProfit is true, nothing below runs and every field, total and label keeps
            // its designed layout.
            if (!ShowProfit)
            {

                #region FieldObject To Adjust
                // The seven non-profit columns are listed in the same order as the label array on
                // the next line. Both arrays go to HideField and HideLabel together with the
                // profit item.
                FieldObject[] r_arFieldToHide = new FieldObject[] { foj_ItemCode, foj_TradeName, foj_LotNo, foj_Qty, foj_UnitDesc, foj_NetUnitPriceExcVAT, foj_NetAmountExcVAT };
                TextObject[] r_arTextLabelToHide = new TextObject[] { toj_ItemCodeLabel, toj_TradeNameLabel, toj_LotNoLabel, toj_QtyLabel, toj_UnitDescLabel, toj_NetUnitPriceExcVATLabel, toj_NetAmountExcVATLabel };

                HideField(ref foj_Profit, ref r_arFieldToHide);
                HideLabel(ref toj_ProfitLabel, ref r_arTextLabelToHide);

                // In all three total groups, the quantity and net-amount totals are bound to their
                // detail fields. The profit totals get no binding and are hidden below instead.
                BindField(ref foj_SUMofQty, ref foj_Qty);
                BindField(ref foj_SUMofNetAmountExcVAT, ref foj_NetAmountExcVAT);

                BindField(ref foj_SUMofQty_2, ref foj_Qty);
                BindField(ref foj_SUMofNetAmountExcVAT_2, ref foj_NetAmountExcVAT);

                BindField(ref foj_SUMofQty_3, ref foj_Qty);
                BindField(ref foj_SUMofNetAmountExcVAT_3, ref foj_NetAmountExcVAT);

                HideFieldObject(ref foj_SUMofProfit);
                HideFieldObject(ref foj_SUMofProfit_2);
                HideFieldObject(ref foj_SUMofProfit_3);
                #endregion
            }

            // The connections are already closed at this point, because SetDataSource has handed
            // the data to the report.
            return RPT_SaleDetailDaily_ByCustomer;
        }

        #endregion
    }
}
