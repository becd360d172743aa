/*
 * Fills a two-table sale report with per-lot and per-line sale data for a date range and an item
 * range, and writes the shop's Thai name into the header. Separate connections are opened for shop
 * and sale data. Both are closed at the end, after the header is written.
 */
namespace BradeLix {
    class RPE_Sale2556Ky11 : RPE_BASE {

        public RPE_Sale2556Ky11() {

        }

        public CR_Sale2556Ky11 GetReportSource() {
            CR_Sale2556Ky11 crReport = new CR_Sale2556Ky11();

            DTO_Shop shopDto = new DTO_Shop();
            shopDto.Connection = base.NewDbConnection();
            shopDto.dbOpen();

            DTO_Sal_InvoiceDetail saleDto = new DTO_Sal_InvoiceDetail();
            saleDto.Connection = base.NewDbConnection();
            saleDto.dbOpen();


            // Both tables are filtered with the same range. "T" uses trade names, and any other
            // itemRangeBy value uses item codes.
            if (itemRangeBy == "T") {
                crReport.Database.Tables["bradelix_vt_sale_mfglot_2556ky11"].SetDataSource(
                    saleDto.GetSale2556MfgLotKy11ReportDataTable(fromDateTime, toDateTime, fromTradeName, toTradeName, "TradeName"));
                crReport.Database.Tables["bradelix_vt_sale_detail_2556ky11"].SetDataSource(
                    saleDto.GetSaleDetail2556Ky11ReportDataTable(fromDateTime, toDateTime, fromTradeName, toTradeName, "TradeName"));
            } else {
                crReport.Database.Tables["bradelix_vt_sale_mfglot_2556ky11"].SetDataSource(
                    saleDto.GetSale2556MfgLotKy11ReportDataTable(fromDateTime, toDateTime, fromItemCode, toItemCode, "ItemCode"));
                crReport.Database.Tables["bradelix_vt_sale_detail_2556ky11"].SetDataSource(
                    saleDto.GetSaleDetail2556Ky11ReportDataTable(fromDateTime, toDateTime, fromItemCode, toItemCode, "ItemCode"));
            }

            // Looked up by name in Section2, so the .rpt must contain a text object called
            // tojShopName there.
            CrystalDecisions.CrystalReports.Engine.TextObject txtShopName = (CrystalDecisions.CrystalReports.Engine.TextObject)
                crReport.ReportDefinition.Sections["Section2"].ReportObjects["tojShopName"];
            
            //Set Shop Name
            txtShopName.Text = shopDto.GetShopName(Language.Thai);



            
            saleDto.dbClose();
            shopDto.dbClose();
            return crReport;
        }


    }
}
