/*
 * Builds the monthly purchase VAT report: it binds the shop header and the purchase VAT rows for
 * monthOf and yearOf to a CR_FinVatPur document, then writes the title, month name and year into
 * Section2. MonthOf, YearOf and ProgramItemId must be set before GetReportSource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    class RPE_FinVatPur : RPE_BASE
    {
        public RPE_FinVatPur() { }

        public CR_FinVatPur GetReportSource()
        {
            var R = new CR_FinVatPur();

            // Create and connect a shop object
            var Shop = new DTO_Shop();
            Shop.Connection = NewDbConnection();
            Shop.dbOpen();
            var Vat = new DTO_Pur_Receipt();
            Vat.Connection = NewDbConnection();
            Vat.dbOpen();

            R.Database.Tables["PharmaSys_VT_ShopData"].SetDataSource(Shop.GetShopDataTable(APP_Config.ShopId, false));
            R.Database.Tables["PharmaSys_VT_VatReportData"].SetDataSource(Vat.GetVatPurDataTable(monthOf, yearOf));
            Vat.dbClose();
            Shop.dbClose();

            TextObject tojTitle = (TextObject)R.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject tojMonthOf = (TextObject)R.ReportDefinition.Sections["Section2"].ReportObjects["tojMonthOf"];
            TextObject tojYearOf = (TextObject)R.ReportDefinition.Sections["Section2"].ReportObjects["tojYearOf"];
            tojTitle.Text = GetReportTitle();
            tojMonthOf.Text = UTIL_Data.GetNameOfThaiMonth(monthOf);
            // Adding 543 turns a Gregorian year into a Buddhist Era year, so 2000 prints as 2543.
            tojYearOf.Text = (yearOf + 543).ToString();

            return R;
        }
    }
}
