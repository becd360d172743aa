/*
 * Builds the daily sales-detail-by-item Crystal report for the period set in fromDateTime and
 * toDateTime. It loads invoice headers and invoice details into the report's two tables, with the
 * details filtered by either a trade-name range or an item-code range, as chosen by itemRangeBy.
 * It then fills the header captions with the title, the dates and the item range. When ShowProfit
 * is false, it rearranges the layout through the inherited HideField, HideLabel, BindField and
 * HideFieldObject helpers. The range and flag members it reads must hold the wanted values before
 * GetReportSource is called.
 */
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    public class RPE_SaleDetailDaily_ByItem : RPE_BASE
    {
        #region public functions...

        public RPE_SaleDetailDaily_ByItem()
        {

        }
        /// <summary>
        /// Each call creates a new report object and opens two new connections, then returns the
        /// filled report.
        /// </summary>
        public CR_SaleDetailDaily_ByItem GetReportSource()
        {
            //---  create crystal report source  ---//
            CR_SaleDetailDaily_ByItem crXRpt = new CR_SaleDetailDaily_ByItem();
            //---  create data source  ---//
            DTO_Sal_Invoice dtoInvoice = new DTO_Sal_Invoice();
            // Each data object gets its own connection and opens it before querying, and both stay
            // open until the two report tables have their data.
            dtoInvoice.Connection = NewDbConnection();
            dtoInvoice.dbOpen();
            DTO_Sal_InvoiceDetail dtoInvoiceDetail = new DTO_Sal_InvoiceDetail();
            dtoInvoiceDetail.Connection = NewDbConnection();
            dtoInvoiceDetail.dbOpen();
            //---  get label object  ---//
            TextObject lbItem = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lbItem"] as TextObject;
            TextObject tojItemsRange = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["tojItemsRange"] as TextObject;

            // Invoice headers are filtered by the same date range as the detail rows, so both
            // tables cover the same period.
            crXRpt.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(
                dtoInvoice.GetReportDataFromTable(fromDateTime, toDateTime, false));

            // Only the exact value "T" selects the trade-name range, and any other value,
            // including null, uses item codes; for example, fromItemCode "A001" and toItemCode
            // "A050" make tojItemsRange read "A001 - A050".
            if (itemRangeBy == "T")
            {
                // The trade-name bounds are passed with "TradeName" as the column to range on, and
                // reportOrderBy decides the row order.
                crXRpt.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(
                    dtoInvoiceDetail.GetReportDataFromTable(fromDateTime, toDateTime, 
                    fromTradeName, toTradeName, reportOrderBy,"TradeName",false));

                lbItem.Text = "ช่วงสินค้า  :";
                tojItemsRange.Text = fromTradeName + " - " + toTradeName;
            }
            else
            {
                // This branch passes the item-code bounds with "ItemCode" as the range column.
                crXRpt.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(
                    dtoInvoiceDetail.GetReportDataFromTable(fromDateTime, toDateTime, 
                    fromItemCode,toItemCode,reportOrderBy,"ItemCode",false));

                lbItem.Text = "รหัสสินค้า  :";
                tojItemsRange.Text = fromItemCode + " - " + toItemCode;
            }
            // The connections are closed only after both SetDataSource calls have received their
            // query results.
            dtoInvoiceDetail.dbClose();
            dtoInvoice.dbClose();
            //---  defining text object  ---//
            TextObject tojTitle = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"] as TextObject;
            TextObject tojFromDate = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"] as TextObject;
            TextObject tojToDate = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"] as TextObject;

            // The title and the two date captions come from the inherited GetReportTitle and
            // GetFormattedDateTime.
            tojTitle.Text = GetReportTitle();
            tojFromDate.Text = GetFormattedDateTime(fromDateTime);
            tojToDate.Text = GetFormattedDateTime(toDateTime);
            //---  defining field object  ---//
            FieldObject fojInvoiceNo = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["invoiceno1"] as FieldObject;
            FieldObject fojInvoiceDate = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["sellingdate2"] as FieldObject;
            FieldObject fojInvoiceTime = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["sellingdate1"] as FieldObject;
            FieldObject fojCustomerId = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["customerid1"] as FieldObject;
            FieldObject fojCustomerName = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["customername1"] as FieldObject;
            FieldObject fojUserId = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["userid1"] as FieldObject;
            FieldObject fojLot = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["lotno1"] as FieldObject;
            FieldObject fojLocId = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["locid1"] as FieldObject;
            FieldObject fojQty = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["qty1"] as FieldObject;
            FieldObject fojUnitDesc = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["unitdesc1"] as FieldObject;
            FieldObject fojPrice = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["netunitpriceexcvat1"] as FieldObject;
            FieldObject fojAmount = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["netamountexcvat1"] as FieldObject;
            FieldObject fojProfit = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["profit1"] as FieldObject;
            // Each total has two instances (Sumof...1 and Sumof...2), and both get the same
            // treatment when profit is hidden.
            FieldObject fojSumQty = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty1"] as FieldObject;
            FieldObject fojSumAmount = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat1"] as FieldObject;
            FieldObject fojSumProfit = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit1"] as FieldObject;
            FieldObject fojSumQty2 = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty2"] as FieldObject;
            FieldObject fojSumAmount2 = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat2"] as FieldObject;
            FieldObject fojSumProfit2 = crXRpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit2"] as FieldObject;
            //---  define label object  ---//
            TextObject lbCustomerId = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb1"] as TextObject;
            TextObject lbCustomerName = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb2"] as TextObject;
            TextObject lbUserId = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb3"] as TextObject;
            TextObject lbLot = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb4"] as TextObject;
            TextObject lbLocId = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb5"] as TextObject;
            TextObject lbQty = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb6"] as TextObject;
            TextObject lbUnitDesc = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb7"] as TextObject;
            TextObject lbPrice = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb8"] as TextObject;
            TextObject lbAmount = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb9"] as TextObject;
            TextObject lbProfit = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb10"] as TextObject;
            TextObject lbSumQty = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb11"] as TextObject;
            TextObject lbSumAmount = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb12"] as TextObject;
            TextObject lbSumProfit = crXRpt.ReportDefinition.Sections["Section2"].ReportObjects["lb13"] as TextObject;

            // These twelve detail fields exclude profit and all summaries; profit is handled on
            // its own below.
            FieldObject[] fields = { 
                     fojInvoiceNo
                    ,fojInvoiceDate
                    ,fojInvoiceTime
                    ,fojCustomerId
                    ,fojCustomerName
                    ,fojUserId
                    ,fojLot
                    ,fojLocId
                    ,fojQty
                    ,fojUnitDesc
                    ,fojPrice
                    ,fojAmount
                };
            // These labels are listed in a different order from the fields, and lbSumProfit is
            // left out, though it is later passed to HideLabel alongside this array. The arrays
            // are passed by ref, so the helpers may replace them.
            TextObject[] labels = { 
                     lbCustomerId
                    ,lbLocId
                    ,lbCustomerName
                    ,lbUserId
                    ,lbQty
                    ,lbLot
                    ,lbUnitDesc
                    ,lbPrice
                    ,lbAmount
                    ,lbProfit
                    ,lbSumQty
                    ,lbSumAmount 
                }; 
            //---  hide the fields if necessary  ---//
            if (!this.ShowProfit)
            {
                // Runs only when ShowProfit is false: the profit field and its two labels go to
                // the hide helpers with the arrays, each quantity and amount total is bound to its
                // detail field, and both profit totals are hidden. When ShowProfit is true, the
                // designed layout is returned unchanged.
                HideField(ref fojProfit, ref fields);
                HideLabel(ref lbProfit, ref labels);
                HideLabel(ref lbSumProfit, ref labels);
                // Both quantity totals bind to the single qty1 field, and both amount totals bind
                // to netamountexcvat1.
                BindField(ref fojSumQty, ref fojQty);
                BindField(ref fojSumQty2, ref fojQty);
                BindField(ref fojSumAmount, ref fojAmount);
                BindField(ref fojSumAmount2, ref fojAmount);
                HideFieldObject(ref fojSumProfit);
                HideFieldObject(ref fojSumProfit2);
            }
            //---  output  ---//
            return crXRpt;
        }
        #endregion
    }
}
