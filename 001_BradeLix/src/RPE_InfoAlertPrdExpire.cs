namespace BradeLix
{
    /// <summary>
    /// The stock alert's list of lots near or past expiry (lots flagged is_expired_alert), with
    /// their stock on hand and the days left.
    /// </summary>
    public class RPE_InfoAlertPrdExpire : RPE_BASE
    {
        public RPE_InfoAlertPrdExpire()
        {
        }

        public CR_InfoAlertPrdExpire GetReportSource()
        {
            CR_InfoAlertPrdExpire report = new CR_InfoAlertPrdExpire();

            DTO_Lot dtoLot = new DTO_Lot();
            dtoLot.Connection = NewDbConnection();
            dtoLot.dbOpen();
            report.Database.Tables["PharmaSys_VT_LotData"].SetDataSource(dtoLot.GetLotExpireDataTable());
            dtoLot.dbClose();
            return report;
        }
    }
}
