/*
 * Binds the invoices and their detail rows for the date range to the report. It then sets the
 * title and date range and passes the profit column to HideProfitColumn. Both lookups are called
 * with false, and the detail lookup also gets NumberFilter.AllValues.
 */
namespace BradeLix
{
    /// <summary>
    /// Daily sales details (prices excluding VAT): the invoices sold from fromDateTime to toDateTime
    /// and their rows, with the profit column for users allowed to see it.
    /// </summary>
    public class RPE_SaleDetailDaily : RPE_BASE
    {
        public RPE_SaleDetailDaily()
        {
        }

        public CR_SaleDetailDaily GetReportSource()
        {
            CR_SaleDetailDaily report = new CR_SaleDetailDaily();

            DTO_Sal_Invoice dtoInv = new DTO_Sal_Invoice();
            dtoInv.Connection = NewDbConnection();
            dtoInv.dbOpen();
            DTO_Sal_InvoiceDetail dtoInvDetail = new DTO_Sal_InvoiceDetail();
            dtoInvDetail.Connection = NewDbConnection();
            dtoInvDetail.dbOpen();
            report.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(dtoInv.GetReportDataFromTable(fromDateTime, toDateTime, false));
            report.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(dtoInvDetail.GetReportDataFromTable(fromDateTime, toDateTime, NumberFilter.AllValues, false));
            dtoInvDetail.dbClose();
            dtoInv.dbClose();

            SetTitleAndDateRange(report, true);
            // profit1 and lb8 are the profit field and its heading. The seven fields and seven
            // labels are listed in the same column order, and Sumofprofit1 and Sumofprofit2 are
            // the profit totals. Keep these lists in step when columns change.
            HideProfitColumn(report, "profit1", "lb8",
                new string[] { "itemcode1", "tradename1", "lotno1", "qty1", "unitdesc1", "netunitpriceexcvat1", "netamountexcvat1" },
                new string[] { "lb1", "lb2", "lb3", "lb4", "lb5", "lb6", "lb7" },
                new string[] { "Sumofprofit1", "Sumofprofit2" });
            return report;
        }
    }
}
