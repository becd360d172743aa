/*
 * Builds the per-customer sale summary report for a date range. It reads the program item's date
 * range type on one connection. It passes that type, with the inherited from and to dates and
 * selected ids, to the invoice summary query on a second connection, and binds the result to the
 * report's table. It then fills the header title and date texts. When ShowProfit is false, it
 * passes the profit field, the seventh label and the footer and group sum fields to helpers
 * inherited from RPE_BASE, pairing each sum field with its matching detail column.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    public class RPE_SaleSummaryDateRange_ByCustomer : RPE_BASE
    {
        public RPE_SaleSummaryDateRange_ByCustomer()
        {
        }

        /// <summary>
        /// Each call creates a new report instance, so data and text set here never carry over from
        /// an earlier call.
        /// </summary>
        public CR_SaleSummaryDateRange_ByCustomer GetReportSource()
        {
            CR_SaleSummaryDateRange_ByCustomer objReport = new CR_SaleSummaryDateRange_ByCustomer();

            {
                // The date range type must be read before the invoice query because the query
                // takes it as an argument; this lookup uses its own connection, which is closed
                // before the invoice connection is opened.
                DTO_Sys_ReportItem objReportItemExclusive = new DTO_Sys_ReportItem();
                objReportItemExclusive.Connection = this.NewDbConnection();
                objReportItemExclusive.dbOpen();

                DateRangeType dateRangeType = objReportItemExclusive.GetDateRangeType(this.programItemId);
                
                objReportItemExclusive.dbClose();

                DTO_Sal_Invoice objInvoice = new DTO_Sal_Invoice();
                objInvoice.Connection = this.NewDbConnection();
                objInvoice.dbOpen();

                // The query is filtered by the inherited fromDateTime, toDateTime and selectedIds,
                // and its result becomes the data source of the report table with exactly this
                // name, so the string must match the table name in the report layout.
                objReport.Database.Tables["PharmaSys_VT_SaleSummaryDateRange"].SetDataSource(objInvoice.GetReportDataSummaryByCustomers(this.fromDateTime, this.toDateTime, dateRangeType, this.selectedIds));

                objInvoice.dbClose();
            }

            // Header objects are found in Section2 by object name; each cast assumes the named
            // object is a text object and throws InvalidCastException if it is another kind.
            TextObject tojTitle = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject tojFromDate = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
            TextObject tojToDate = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];

            // The dates printed in the header are the same range passed to the query above.
            tojTitle.Text = this.GetReportTitle();
            tojFromDate.Text = GetFormattedDate(this.fromDateTime);
            tojToDate.Text = GetFormattedDate(this.toDateTime);

            // on Section3 : Detail
            FieldObject detailDateRange = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["selldaterange1"];
            // Detail columns end in 1, while the footer sums use the Sumof prefix with suffix 1
            // and the group footer sums suffix 2; all of them are looked up in Section3 alongside
            // the detail objects.
            FieldObject detailGrossAmount = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["ttgrossamountincvat1"];
            FieldObject detailDiscount = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["ttdiscount1"];
            FieldObject detailNetAmountVat = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["ttnetamountincvat1"];
            FieldObject detailVatAmount = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["ttvatamount1"];
            FieldObject detailNetAmountNonVat = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["ttnetamountexcvat1"];
            FieldObject detailProfit = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["ttprofit1"];
            FieldObject footerGrossAmount = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttgrossamountincvat1"];
            FieldObject footerDiscount = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttdiscount1"];
            FieldObject footerNetAmountVat = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttnetamountincvat1"];
            FieldObject footerVatAmount = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttvatamount1"];
            FieldObject footerNetAmountNonVat = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttnetamountexcvat1"];
            FieldObject footerProfit = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttprofit1"];
            FieldObject footerGroupGrossAmount = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttgrossamountincvat2"];
            FieldObject footerGroupDiscount = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttdiscount2"];
            FieldObject footerGroupNetAmountVat = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttnetamountincvat2"];
            FieldObject footerGroupVatAmount = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttvatamount2"];
            FieldObject footerGroupNetAmountNonVat = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttnetamountexcvat2"];
            FieldObject footerGroupProfit = (FieldObject)objReport.ReportDefinition.Sections["Section3"].ReportObjects["Sumofttprofit2"];
            // The seven labels lb1 to lb7 come from Section2, not Section3; lb7 is kept apart from
            // the first six, just as the profit detail field is kept apart from the other six
            // detail fields.
            TextObject footerLabelProfit1 = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lb1"];
            TextObject footerLabelProfit2 = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lb2"];
            TextObject footerLabelProfit3 = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lb3"];
            TextObject footerLabelProfit4 = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lb4"];
            TextObject footerLabelProfit5 = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lb5"];
            TextObject footerLabelProfit6 = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lb6"];
            TextObject footerLabelProfit7 = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lb7"];

            // Both arrays hold six entries, profit excluded, in column order; each is passed by
            // ref together with the single profit object that is handed to the helper.
            FieldObject[] legacyFields = new FieldObject[] { detailDateRange, detailGrossAmount, detailDiscount, detailNetAmountVat, detailVatAmount, detailNetAmountNonVat };
            TextObject[] legacyLabels = new TextObject[] { footerLabelProfit1, footerLabelProfit2, footerLabelProfit3,
                                                    footerLabelProfit4, footerLabelProfit5, footerLabelProfit6 };

            // Nothing in this block runs when profit is shown, so in that case every profit object
            // and its sums keep the bindings from the report definition.
            if (!this.ShowProfit)
            {
                // hide all profit fields
                this.HideField(ref detailProfit, ref legacyFields);
                this.HideLabel(ref footerLabelProfit7, ref legacyLabels);
                // bind all legacy fields
                this.BindField(ref footerGrossAmount, ref detailGrossAmount);
                this.BindField(ref footerDiscount, ref detailDiscount);
                this.BindField(ref footerNetAmountVat, ref detailNetAmountVat);
                this.BindField(ref footerVatAmount, ref detailVatAmount);
                this.BindField(ref footerNetAmountNonVat, ref detailNetAmountNonVat);
                this.BindField(ref footerGroupGrossAmount, ref detailGrossAmount);
                this.BindField(ref footerGroupDiscount, ref detailDiscount);
                this.BindField(ref footerGroupNetAmountVat, ref detailNetAmountVat);
                this.BindField(ref footerGroupVatAmount, ref detailVatAmount);
                this.BindField(ref footerGroupNetAmountNonVat, ref detailNetAmountNonVat);
                this.HideFieldObject(ref footerProfit);
                this.HideFieldObject(ref footerGroupProfit);
            }

            return objReport;
        }

    }
}
