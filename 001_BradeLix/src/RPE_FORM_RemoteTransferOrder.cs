/*
 * Builds the transfer order report for DocNumber from three tables: shop data, the order header
 * and its detail rows. The detail rows come from a query on the order object's connection that
 * joins each row's item, lot and unit. They are bound alongside the header, which the order object
 * reads itself. A null DocNumber is sent as an empty string, so the parameter is never null.
 */
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// The stock transfer form of the transfer order DocNumber (sent to another branch): the
    /// shop, the order and its items with their lots and costs.
    /// </summary>
    internal class RPE_FORM_RemoteTransferOrder : RPE_BASE
    {
        public RPE_FORM_RemoteTransferOrder()
        {
        }

        public CR_FORM_RemoteTransferOrder GetReportSource()
        {
            CR_FORM_RemoteTransferOrder report = new CR_FORM_RemoteTransferOrder();

            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = NewDbConnection();
            dtoShop.dbOpen();
            DTO_RtrnOrder dtoOrder = new DTO_RtrnOrder();
            dtoOrder.Connection = NewDbConnection();
            dtoOrder.dbOpen();

            // The inner join drops rows whose item is not in inv_item. The left joins keep rows
            // without a lot or unit and leave those columns null. Rows sort by seq, with ties
            // broken by detail id, so the order is stable.
            DataTable orderDetail = UTIL_DbCommand.GetDataTable(dtoOrder.Connection, null,
                "SELECT a.rtrn_order_detail_id, a.rtrn_order_no, a.item_code, b.trade_name, a.lot_no, c.mfg_lot_no, c.lot_expire_date,"
                + " a.unit_id, d.unit_desc_local AS unit_desc, a.qty, a.unit_cost, a.amount"
                + " FROM rtrn_order_detail AS a INNER JOIN inv_item AS b ON a.item_code=b.item_code"
                + " LEFT JOIN inv_lot AS c ON a.lot_no=c.lot_no LEFT JOIN inv_unit AS d ON a.unit_id=d.unit_id"
                + " WHERE a.rtrn_order_no=@rtrn_order_no ORDER BY a.seq, a.rtrn_order_detail_id",
                UTIL_DbCommand.Param("rtrn_order_no", DocNumber ?? string.Empty));
            report.Database.Tables["PharmaSys_VT_ShopData"].SetDataSource(GetShopData());
            report.Database.Tables["PharmaSys_VT_RtrnOrder"].SetDataSource(dtoOrder.GetDataFromTable(DocNumber ?? string.Empty));
            report.Database.Tables["PharmaSys_VT_RtrnOrderDetail"].SetDataSource(orderDetail);

            GetTextObject(report, "Section2", "tojTitle").Text = "ใบโอนสินค้า";
            GetTextObject(report, "Section2", "tojShopName").Text = dtoShop.GetShopName(Language.Thai);

            dtoOrder.dbClose();
            dtoShop.dbClose();
            return report;
        }
    }
}
