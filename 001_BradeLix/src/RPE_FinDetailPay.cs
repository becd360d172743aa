namespace BradeLix
{
    /// <summary>
    /// The payments made to vendors from fromDateTime to toDateTime, for the vendors in selectedIds
    /// (all when empty).
    /// </summary>
    public class RPE_FinDetailPay : RPE_BASE
    {
        public RPE_FinDetailPay()
        {
        }

        public CR_FinDetailPay GetReportSource()
        {
            CR_FinDetailPay report = new CR_FinDetailPay();

            DTO_Pur_Payment dtoPayment = new DTO_Pur_Payment();
            dtoPayment.Connection = NewDbConnection();
            dtoPayment.dbOpen();
            report.Database.Tables["PharmaSys_VT_PurPayment"].SetDataSource(dtoPayment.GetDataFromTable(fromDateTime, toDateTime, selectedIds ?? new string[0]));
            dtoPayment.dbClose();

            SetTitleAndDateRange(report, false);
            return report;
        }
    }
}
