/*
 * Builds a filled Crystal report for the KY10 sale form from manufacturing-lot rows and detail
 * rows, and writes the shop name into its header. GetReportSource opens one connection for the
 * shop object and one for the invoice-detail object, both from NewDbConnection. It loads both
 * report tables through the invoice-detail object, sets the shop-name text box and closes both
 * connections before returning. The date and range values it reads come from RPE_BASE, so they
 * must be set before the call.
 */
namespace BradeLix
{
    /// <summary>Sale report by manufacturing lot and detail, form 2556 KY10</summary>
    class RPE_Sale2556Ky10 : RPE_BASE
    {
        /// <summary>Sale report by manufacturing lot and detail, form 2556 KY10</summary>
        public RPE_Sale2556Ky10()
        {
        }

        /// <summary>Get Report Source</summary>
        public CR_Sale2556Ky10 GetReportSource()
        {
            // Report Class
            CR_Sale2556Ky10 _CRSource = new CR_Sale2556Ky10();

            // Shop Class
            var _shop = new DTO_Shop();
            _shop.Connection = this.NewDbConnection();
            _shop.dbOpen();

            // Sal_InvoiceDetail Class
            DTO_Sal_InvoiceDetail _Sal_InvoiceDetailClass = new DTO_Sal_InvoiceDetail();
            _Sal_InvoiceDetailClass.Connection = this.NewDbConnection();
            _Sal_InvoiceDetailClass.dbOpen();

            // Set Datasource
            if (this.itemRangeBy == "T")
            {
                // When itemRangeBy is "T", both tables are filtered by trade name using
                // fromTradeName and toTradeName. Any other value, null included, takes the
                // item-code branch.
                _CRSource.Database.Tables["BradeLix_VT_Sale_MfgLot_2556KY10"].SetDataSource(_Sal_InvoiceDetailClass.GetSale2556MfgLotKy10ReportDataTable(fromDateTime, toDateTime, fromTradeName, toTradeName, "TradeName"));
                _CRSource.Database.Tables["BradeLix_VT_Sale_Detail_2556KY10"].SetDataSource(_Sal_InvoiceDetailClass.GetSaleDetail2556Ky10ReportDataTable(fromDateTime, toDateTime, fromTradeName, toTradeName, "TradeName"));
            }
            else
            {
                _CRSource.Database.Tables["BradeLix_VT_Sale_MfgLot_2556KY10"].SetDataSource(_Sal_InvoiceDetailClass.GetSale2556MfgLotKy10ReportDataTable(fromDateTime, toDateTime, fromItemCode, toItemCode, "ItemCode"));
                _CRSource.Database.Tables["BradeLix_VT_Sale_Detail_2556KY10"].SetDataSource(_Sal_InvoiceDetailClass.GetSaleDetail2556Ky10ReportDataTable(fromDateTime, toDateTime, fromItemCode, toItemCode, "ItemCode"));

            }
            // Set Textbox
            var _tojShopName = (CrystalDecisions.CrystalReports.Engine.TextObject)_CRSource.ReportDefinition.Sections["Section2"].ReportObjects["tojShopName"];
            _tojShopName.Text = _shop.GetShopName(Language.Thai);

            // End
            _Sal_InvoiceDetailClass.dbClose();
            _shop.dbClose();
            return _CRSource;
            
        }
    }
}
