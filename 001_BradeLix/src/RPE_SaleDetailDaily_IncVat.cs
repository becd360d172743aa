/*
 * Builds a Crystal Reports daily sales-detail report with VAT-inclusive amounts. It first loads
 * invoice headers and invoice lines for the fromDateTime–toDateTime range into the report's two
 * tables, each through its own connection, and closes both connections before the report layout is
 * touched. It then fills the title and date-range text in Section2. When ShowProfit is false, it
 * passes the profit column, its label and its two sums to the RPE_BASE hide helpers, and pairs the
 * quantity and amount sums with their detail fields through BindField.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    public class RPE_SaleDetailDaily_IncVat : RPE_BASE
    {

        public RPE_SaleDetailDaily_IncVat() : base()
        {
        }

        /// <summary>
        /// Each call creates a new report object and opens and closes its own two connections, so
        /// the returned report holds no open connection.
        /// </summary>
        public CR_SaleDetailDaily_IncVat GetReportSource()
        {
            CR_SaleDetailDaily_IncVat rpt = new CR_SaleDetailDaily_IncVat();

            DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
            // dbOpen must run before GetReportDataFromTable, because the data is read through this
            // connection.
            invoice.Connection = this.NewDbConnection();
            invoice.dbOpen();


            DTO_Sal_InvoiceDetail invoiceDetail = new DTO_Sal_InvoiceDetail();
            invoiceDetail.Connection = this.NewDbConnection();
            invoiceDetail.dbOpen();
            
            // The strings "PharmaSys_VT_Invoice" and "PharmaSys_VT_InvoiceDetail" must match the
            // table names in the report definition. Both tables are filled for the same date
            // range, so header and line rows cover the same period.
            rpt.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(invoice.GetReportDataFromTable(fromDateTime, toDateTime, false));
            rpt.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(invoiceDetail.GetReportDataFromTable(fromDateTime, toDateTime, NumberFilter.AllValues,false));
            
            // The connections close in the reverse order of opening, after SetDataSource has been
            // given the data for both tables.
            invoiceDetail.dbClose();
            invoice.dbClose();

            TextObject toj_Title , toj_FromDate , toj_ToDate ;
            // The title and date texts sit in Section2, while the column and sum fields below are
            // taken from Section3. Each cast requires the named object to be of that type.
            toj_Title = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            toj_FromDate = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
            toj_ToDate = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];

            toj_Title.Text = GetReportTitle();
            toj_FromDate.Text = GetFormattedDateTime(fromDateTime);
            toj_ToDate.Text = GetFormattedDateTime(toDateTime);

            FieldObject fo_SellingDate = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["sellingdate1"];
            FieldObject fo_ReceiptTermAlias = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["receipttermalias1"];
            FieldObject fo_Item = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["itemcode1"];
            FieldObject fo_TradeName = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["tradename1"];
            FieldObject fo_LotNo = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["lotno1"];
            FieldObject fo_Qty = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["qty1"];
            FieldObject fo_Unit = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["unitdesc1"];
            FieldObject fo_NetUnitPriceIncVat = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["netunitpriceincvat1"];
            FieldObject fo_NetAmountIncVat = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["netamountincvat1"];
            FieldObject fo_Profit = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["profit1"];

            // Section3 has two sets of totals, with suffixes 1 and 2, each holding quantity, net
            // amount and profit sums.
            FieldObject fo_SumQty1 = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty1"];
            FieldObject fo_SumNetAmountIncVat1 = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountincvat1"];
            FieldObject fo_SumProfit1 = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit1"];

            FieldObject fo_SumQty2 = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty2"];
            FieldObject fo_SumNetAmountIncVat2 = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountincvat2"];
            FieldObject fo_SumProfit2 = (FieldObject)rpt.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit2"];

            TextObject lb_SellingDate = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
            TextObject lb_ReceiptTermAlias = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbReceiptTermAlias"];
            // Labels lb1 to lb8 are matched to the item-code through profit columns by the
            // variable names given here.
            TextObject lb_Item = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb1"];
            TextObject lb_TradeName = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb2"];
            TextObject lb_LotNo = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb3"];
            TextObject lb_Qty = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb4"];
            TextObject lb_Unit = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb5"];
            TextObject lb_NetUnitPriceIncVat = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb6"];
            TextObject lb_NetAmountIncVat = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb7"];
            TextObject lb_Profit = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lb8"];

            // Both arrays hold the same nine non-profit columns in the same order, so index i in
            // the field array pairs with index i in the label array. They go by ref to HideField
            // and HideLabel together with the profit object.
            FieldObject[] fo_Others = new FieldObject[] { fo_SellingDate, fo_ReceiptTermAlias, fo_Item, fo_TradeName, fo_LotNo, fo_Qty, fo_Unit, fo_NetUnitPriceIncVat, fo_NetAmountIncVat };
            TextObject[] lb_Others = new TextObject[] { lb_SellingDate, lb_ReceiptTermAlias, lb_Item, lb_TradeName, lb_LotNo, lb_Qty, lb_Unit, lb_NetUnitPriceIncVat, lb_NetAmountIncVat };

            // When ShowProfit is true, this block is skipped and the layout stays as designed,
            // profit column and sums included.
            if (!this.ShowProfit)
            {
                this.HideField(ref fo_Profit, ref fo_Others);
                this.HideLabel(ref lb_Profit, ref lb_Others);

                // Each sum set (1 and 2) is bound separately, each against the same detail field.
                this.BindField(ref fo_SumQty1, ref fo_Qty);
                this.BindField(ref fo_SumQty2, ref fo_Qty);

                this.BindField(ref fo_SumNetAmountIncVat1, ref fo_NetAmountIncVat);
                this.BindField(ref fo_SumNetAmountIncVat2, ref fo_NetAmountIncVat);

                // The profit sums are hidden one by one because neither appears in fo_Others.
                this.HideFieldObject(ref fo_SumProfit1);
                this.HideFieldObject(ref fo_SumProfit2);
            }

            return rpt;
        }

    }
}
