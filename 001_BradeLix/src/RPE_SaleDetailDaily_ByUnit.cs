/*
 * Builds the daily sales-detail Crystal Reports document for a date range and a set of selected
 * ids. It fills the report's invoice and invoice-detail tables and its header text before
 * returning it. Each data object gets its own connection from NewDbConnection, is opened, supplies
 * its DataTable, and is closed once the data sources are set. Section2 carries the title, the
 * formatted date range and the column labels, and Section3 carries the detail fields and totals.
 * When ShowProfit is false, the profit column, its label and both profit totals are hidden, and
 * the quantity and amount totals are bound again to their detail columns.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace BradeLix
{
    public class RPE_SaleDetailDaily_ByUnit : RPE_BASE
    {
        public RPE_SaleDetailDaily_ByUnit():base(){}
        
        /// <summary>
        /// Reads fromDateTime, toDateTime, selectedIds and ShowProfit from the instance at call
        /// time, so they must be set before calling. The returned report is not disposed here and
        /// is left to the caller.
        /// </summary>
        public CR_SaleDetailDaily_ByUnit GetReportSource()
        {
            CR_SaleDetailDaily_ByUnit cr = new CR_SaleDetailDaily_ByUnit();

            DTO_Sal_Invoice dtoInvoice = new DTO_Sal_Invoice();
            // Each data object is opened on its own connection before any query runs against it.
            dtoInvoice.Connection = NewDbConnection();
            dtoInvoice.dbOpen();

            DTO_Sal_InvoiceDetail dtoInvoiceDetail = new DTO_Sal_InvoiceDetail();
            dtoInvoiceDetail.Connection = NewDbConnection();
            dtoInvoiceDetail.dbOpen();

            DTO_CustomerType dtoCustomerType = new DTO_CustomerType();
            dtoCustomerType.Connection = NewDbConnection();
            dtoCustomerType.dbOpen();

            // These table names must match tables defined in the report. The data is pulled here
            // while every connection is still open.
            cr.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(dtoInvoice.GetReportDataFromTable(fromDateTime, toDateTime, false));
            cr.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(dtoInvoiceDetail.GetReportDataFromTableByItemTypes(fromDateTime, toDateTime, NumberFilter.AllValues, selectedIds, false));

            // The connections are closed in reverse order of opening, after SetDataSource has
            // received the tables.
            dtoCustomerType.dbClose();
            dtoInvoiceDetail.dbClose();
            dtoInvoice.dbClose();
            
            // Report objects are fetched by name and cast. Each name must exist in Section2 with
            // the matching object type, or the cast throws.
            TextObject tojTitle = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject tojFromDate = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
            TextObject tojToDate = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];

            tojTitle.Text = GetReportTitle();
            tojFromDate.Text = GetFormattedDateTime(fromDateTime);
            tojToDate.Text = GetFormattedDateTime(toDateTime);

            // Section3 holds the detail fields plus two sets of totals, with suffixes 1 and 2, for
            // quantity, net amount and profit.
            FieldObject invoiceno = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["invoiceno1"];
            FieldObject sellingdate = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["sellingdate1"];
            FieldObject sellingtime = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["sellingtime1"];
            FieldObject customerid = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["customerid1"];
            FieldObject fi_ItemCode = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["itemcode1"];
            FieldObject tradename = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["tradename1"];
            FieldObject lotno = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["lotno1"];
            FieldObject locid = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["locid1"];
            FieldObject qty = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["qty1"];
            FieldObject netunitpriceexcvat = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["netunitpriceexcvat1"];
            FieldObject netamountexcvat = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["netamountexcvat1"];
            FieldObject profit = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["profit1"];
            FieldObject sumOfQty = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty1"];
            FieldObject sumOfNetamountExcVat = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat1"];
            FieldObject sumOfNetprofit = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit1"];
            FieldObject sumOfQty2 = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty2"];
            FieldObject sumOfNetamountExcVat2 = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat2"];
            FieldObject sumOfNetprofit2 = (FieldObject)cr.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit2"];



            TextObject lbInvoiceNo = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
            TextObject lbSellingDate = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
            TextObject lbSellingTime = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingTime"];
            TextObject lbCustomerId = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerId"];
            TextObject lbItemCode = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
            TextObject lbTradeName = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbTradeName"];
            TextObject lbLotNo = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbLotNo"];
            TextObject lbLocId = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbLocId"];
            TextObject lbQty = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
            TextObject lbUnitPriceExcVat = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPriceExcVat"];
            TextObject lbNetAmountExcVat = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbNetAmountExcVat"];
            TextObject lbProfit = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbProfit"];


            
            // The field list and the label list each hold the eleven non-profit columns in the
            // same order, so the nth label belongs to the nth field. Profit is left out of both
            // because it is the column that may be hidden.
            FieldObject[] additionalFieldList = new FieldObject[] 
            {
                invoiceno, sellingdate, sellingtime, customerid,
                fi_ItemCode, tradename, lotno, locid, qty, netunitpriceexcvat, netamountexcvat
            };

            TextObject[] additionalLabelList = new TextObject[]
            {
                lbInvoiceNo, lbSellingDate, lbSellingTime, lbCustomerId,
                lbItemCode, lbTradeName, lbLotNo, lbLocId, lbQty, lbUnitPriceExcVat, lbNetAmountExcVat
            };

            // With ShowProfit true, nothing below runs and the report keeps its designed layout,
            // profit included.
            if (this.ShowProfit == false)
            {
                // The profit field and its label are hidden together, and the lists of the
                // remaining columns are passed by reference alongside them.
                HideField(ref profit, ref additionalFieldList);
                HideLabel(ref lbProfit, ref additionalLabelList);

                // Both quantity totals and both net amount totals are bound to their detail
                // columns, while the two profit totals are hidden outright.
                BindField(ref sumOfQty, ref qty);
                BindField(ref sumOfQty2, ref qty);
                BindField(ref sumOfNetamountExcVat, ref netamountexcvat);
                BindField(ref sumOfNetamountExcVat2, ref netamountexcvat);

                HideFieldObject(ref sumOfNetprofit);
                HideFieldObject(ref sumOfNetprofit2);
            }


            // The report now has its data sources and header text set, and its profit parts are
            // hidden when ShowProfit is false.
            return cr;
        }            
       
    }
}
