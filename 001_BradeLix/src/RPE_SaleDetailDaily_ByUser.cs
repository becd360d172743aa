/*
 * Builds the daily sales detail report per user for the chosen date range and user ids. It loads
 * the invoice and invoice detail tables, then sets the title and the date range in the header.
 * When profit must not be shown, it removes the profit column, its header label and its summary
 * fields. The remaining quantity and amount summaries are then bound to their columns again.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace BradeLix
{
    public class RPE_SaleDetailDaily_ByUser : RPE_BASE
    {
        public RPE_SaleDetailDaily_ByUser()
            : base()
        {
        }

        /// <summary>
        /// Both queries run before the header and layout changes; the report objects are fetched by
        /// their design names afterwards.
        /// </summary>
        public CR_SaleDetailDaily_ByUser GetReportSource()
        {
            CR_SaleDetailDaily_ByUser reportDoc = new CR_SaleDetailDaily_ByUser();

            //Main queries
            DTO_Sal_Invoice InvoiceData = new DTO_Sal_Invoice();
            // Each data object gets its own connection, and both are closed once their tables have
            // been handed to the report.
            InvoiceData.Connection = this.NewDbConnection();
            InvoiceData.dbOpen();

            DTO_Sal_InvoiceDetail InvoiceDetailData = new DTO_Sal_InvoiceDetail();
            InvoiceDetailData.Connection = this.NewDbConnection();
            InvoiceDetailData.dbOpen();

            // Fill data.
            reportDoc.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(InvoiceData.GetReportDataFromTableByUsers(this.fromDateTime, this.toDateTime, this.selectedIds,false));
            // Both tables are filtered by the same date range and the same selectedIds, so detail
            // rows and invoices cover one set of users. The detail query passes
            // NumberFilter.AllValues as an extra argument.
            reportDoc.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(InvoiceDetailData.GetReportDataFromTableByUsers(this.fromDateTime, this.toDateTime, NumberFilter.AllValues, this.selectedIds, false));

            InvoiceDetailData.dbClose();
            InvoiceData.dbClose();

            //Set report header
            TextObject toTitle = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            // The title and both dates come from base-class helpers, so they follow the shared
            // format of the other reports.
            TextObject toFromDate = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
            TextObject toToDate = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];

            toTitle.Text = base.GetReportTitle();
            toFromDate.Text = base.GetFormattedDateTime(this.fromDateTime);
            toToDate.Text = base.GetFormattedDateTime(this.toDateTime);

            //Get report fied objects
            FieldObject fItemCode = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["itemcode1"];
            // These are the detail columns in Section3, named as in the report design.
            FieldObject fTradeName = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["tradename1"];
            FieldObject fLotNo = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["lotno1"];
            FieldObject fQty = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["qty1"];
            FieldObject fUnitDesc = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["unitdesc1"];
            FieldObject fUnitPrice = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["netunitpriceexcvat1"];
            FieldObject fTotalAmount = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["netamountexcvat1"];
            FieldObject fProfit = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["profit1"];

            //Get grand total objects
            FieldObject tSumofqty1 = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty1"];
            // There are three levels of summary fields; each level has a quantity, an amount and a
            // profit total.
            FieldObject tSumofnetamountexcvat1 = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat1"];
            FieldObject tSumofprofit1 = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit1"];
            FieldObject tSumofqty2 = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty2"];
            FieldObject tSumofnetamountexcvat2 = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat2"];
            FieldObject tSumofprofit2 = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit2"];
            FieldObject tSumofqty3 = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty3"];
            FieldObject tSumofnetamountexcvat3 = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat3"];
            FieldObject tSumofprofit3 = (FieldObject)reportDoc.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit3"];

            //Get report label objects
            TextObject toProfitLabel = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["lb8"];
            // The header labels are named lb1 to lb8 in the design. They are mapped here to their
            // columns, with lb8 the profit label.
            TextObject toAmountLabel = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["lb7"];
            TextObject toNetUnitPriceLabel = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["lb6"];
            TextObject toUnitDescLabel = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["lb5"];
            TextObject toQtyLabel = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["lb4"];
            TextObject toLotNoLabel = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["lb3"];
            TextObject toTradeNameLabel = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["lb2"];
            TextObject toItemCodeLabel = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["lb1"];

            // Both arrays leave out profit and list the fields and labels in the same order, so
            // each label pairs with the column under it.
            FieldObject[] FieldObjectList = new FieldObject[] { fItemCode, fTradeName, fLotNo, fQty, fUnitDesc, fUnitPrice, fTotalAmount };
            TextObject[] TextObjectList = new TextObject[] { toItemCodeLabel, toTradeNameLabel, toLotNoLabel, toQtyLabel, toUnitDescLabel, toNetUnitPriceLabel, toAmountLabel };

            // Hide profit on the report.

            if (ShowProfit == false)
            {
                // The profit field and its label are handed to the base helpers together with the
                // remaining columns and labels.
                HideField(ref fProfit, ref FieldObjectList);
                HideLabel(ref toProfitLabel, ref TextObjectList);

                //Rebinding fields
                BindField(ref tSumofqty1, ref fQty);
                // After the profit column is removed, each quantity summary is bound again to the
                // quantity field.
                BindField(ref tSumofqty2, ref fQty);
                BindField(ref tSumofqty3, ref fQty);

                // The amount summaries are bound again to the net amount field in the same way.
                BindField(ref tSumofnetamountexcvat1, ref fTotalAmount);
                BindField(ref tSumofnetamountexcvat2, ref fTotalAmount);
                BindField(ref tSumofnetamountexcvat3, ref fTotalAmount);

                //Hide grand total fields
                HideFieldObject(ref tSumofprofit1);
                // The profit summaries at all three levels are hidden so no profit figure shows
                // when ShowProfit is false.
                HideFieldObject(ref tSumofprofit2);
                HideFieldObject(ref tSumofprofit3);
            }

            return reportDoc;
        }
    }
}
