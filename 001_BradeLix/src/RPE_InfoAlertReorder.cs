/*
 * Builds the CR_InfoAlertReorder report from item reorder data. GetReportSource opens a fresh
 * connection through DTO_Item and binds the reorder table to the report's PharmaSys_VT_ItemReorder
 * table. It then copies the estimated total text into the Section4 text object and closes the
 * connection. The method is declared new, so a call through an RPE_BASE reference runs the base
 * method instead.
 */
using System.Windows.Forms;
using Npgsql;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

#pragma warning disable CS0642, CS0219
namespace BradeLix
{
    class RPE_InfoAlertReorder : RPE_BASE
    {
        public RPE_InfoAlertReorder()
            : base()
        {

        }

        public new CR_InfoAlertReorder GetReportSource()
        {
            CR_InfoAlertReorder retReport = new CR_InfoAlertReorder();

            DTO_Item _item = new DTO_Item();
            _item.Connection = this.NewDbConnection();
            _item.dbOpen();
           
            retReport.Database.Tables["PharmaSys_VT_ItemReorder"].SetDataSource(_item.GetReorderDataTableAdvance());

            TextObject tojTotalEstimatedAmountText = (TextObject)retReport.ReportDefinition.Sections["Section4"].ReportObjects["tojTotalEstimatedAmountText"];
            tojTotalEstimatedAmountText.Text = _item.ReorderDataTableAdvance_TotalEstimatedAmountText;

            _item.dbClose();
           
            return retReport;
        }



    }
}
