/*
 * Builds the daily sales detail report. Invoice headers and invoice rows are each read over their
 * own connection for the inherited date range, then bound to the report's two tables by name. The
 * shared base helpers then set the title and handle the profit column. Each connection is opened
 * before its query and closed only once both tables are bound, the inner one first.
 */
namespace BradeLix
{
    /// <summary>
    /// Daily sales details with each row's invoice, date, customer, user, location and lot cost
    /// (prices excluding VAT), from fromDateTime to toDateTime.
    /// </summary>
    public class RPE_SaleDetailDailyExtend : RPE_BASE
    {
        public RPE_SaleDetailDailyExtend()
        {
        }

        public CR_SaleDetailDailyExtend GetReportSource()
        {
            CR_SaleDetailDailyExtend report = new CR_SaleDetailDailyExtend();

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
            // The field and label arrays are matched by position, 14 each, so a column added to
            // one must go into the other at the same place.
            HideProfitColumn(report, "profit1", "lb13",
                new string[] { "invoiceno1", "sellingdate1", "customerid1", "userid1", "receipttermalias1", "itemcode1", "tradename1", "lotno1", "locid1", "qty1", "unitdesc1", "lotunitcost1", "netunitpriceexcvat1", "netamountexcvat1" },
                new string[] { "lb1", "lb2", "lb3", "lb4", "lbReceiptTermAlias", "lb5", "lb6", "lb7", "lb8", "lb9", "lb10", "lbLotUnitCost", "lb11", "lb12" },
                new string[] { "Sumofprofit1", "Sumofprofit2" });
            return report;
        }
    }
}
