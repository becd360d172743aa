/*
 * Builds the returned-goods report. Invoice headers and invoice rows for the inherited date range
 * are each read over their own connection and bound to the report's tables, then the title is set.
 */
namespace BradeLix
{
    /// <summary>
    /// Goods returned on sold invoices from fromDateTime to toDateTime: the invoice rows with a
    /// negative quantity, and their invoices.
    /// </summary>
    public class RPE_SaleDetailReject : RPE_BASE
    {
        public RPE_SaleDetailReject()
        {
        }

        public CR_SaleDetailReject GetReportSource()
        {
            CR_SaleDetailReject report = new CR_SaleDetailReject();

            DTO_Sal_Invoice dtoInv = new DTO_Sal_Invoice();
            dtoInv.Connection = NewDbConnection();
            dtoInv.dbOpen();
            DTO_Sal_InvoiceDetail dtoInvDetail = new DTO_Sal_InvoiceDetail();
            dtoInvDetail.Connection = NewDbConnection();
            dtoInvDetail.dbOpen();
            // The subquery keeps only invoices with at least one row of negative quantity, so the
            // headers match the rows that NumberFilter.NegativeOnly lets through below.
            report.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(dtoInv.GetReportDataFromTable(fromDateTime, toDateTime,
                "a.invoice_no IN (SELECT invoice_no FROM sal_invoice_detail WHERE qty<0)", true));
            report.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(dtoInvDetail.GetReportDataFromTable(fromDateTime, toDateTime, NumberFilter.NegativeOnly, true));
            dtoInvDetail.dbClose();
            dtoInv.dbClose();

            SetTitleAndDateRange(report, false);
            return report;
        }
    }
}
