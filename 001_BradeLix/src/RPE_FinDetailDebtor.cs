namespace BradeLix
{
    /// <summary>
    /// What customers owe the shop, invoice by invoice: each credit sale not fully received.
    /// </summary>
    public class RPE_FinDetailDebtor : RPE_BASE
    {
        public RPE_FinDetailDebtor()
        {
        }

        public CR_FinDetailDebtor GetReportSource()
        {
            CR_FinDetailDebtor report = new CR_FinDetailDebtor();

            DTO_Sal_Invoice dtoInv = new DTO_Sal_Invoice();
            dtoInv.Connection = NewDbConnection();
            dtoInv.dbOpen();
            report.Database.Tables["PharmaSys_VT_DebtorDetail"].SetDataSource(dtoInv.GetDebtorDetailReportDataTable());
            dtoInv.dbClose();

            GetTextObject(report, "Section2", "tojTitle").Text = GetReportTitle();
            return report;
        }
    }
}
