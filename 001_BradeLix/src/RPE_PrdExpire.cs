/*
 * Builds the lot expiry Crystal report. It loads lot expiry rows for today's date through DTO_Lot
 * on its own connection, then writes GetReportTitle into the tojTitle text object.
 */
using System;

namespace BradeLix
{
    class RPE_PrdExpire : RPE_BASE
    {
        public RPE_PrdExpire()
        {
        }

        public CR_PrdExpire GetReportSource()
        {
            CR_PrdExpire CR = new CR_PrdExpire();

            DTO_Lot dtoLot = new DTO_Lot();
            dtoLot.Connection = NewDbConnection();
            dtoLot.dbOpen();
            // DateTime.Today is passed, so the rows change with the day the report runs.
            CR.Database.Tables["PharmaSys_VT_LotData"].SetDataSource(dtoLot.GetLotExpireDataTable(DateTime.Today));
            dtoLot.dbClose();


            CrystalDecisions.CrystalReports.Engine.TextObject txtTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)
                CR.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];

            txtTitle.Text = GetReportTitle();

            return CR;
        }
    }
}
