/*
 * Builds the goods receipt report for DocNumber. One connection each is opened for the shop,
 * vendor, receipt and order-detail data objects. The shop data, the receipt rows and the order
 * details received on that receipt are bound to the report's three tables, and the header texts
 * are filled. All four connections are closed before the logo is sized, because that last step
 * reads only logoExists and logoImageSize.
 */
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    /// <summary>
    /// The goods receipt form of DocNumber: the shop's header, the vendor, the receipt and the
    /// items received on it.
    /// </summary>
    internal class RPE_FORM_PurReceipt : RPE_BASE
    {
        public RPE_FORM_PurReceipt()
        {
        }

        public CR_FORM_PurReceipt GetReportSource()
        {
            CR_FORM_PurReceipt report = new CR_FORM_PurReceipt();

            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = NewDbConnection();
            dtoShop.dbOpen();
            DTO_Vendor dtoVendor = new DTO_Vendor();
            dtoVendor.Connection = NewDbConnection();
            dtoVendor.dbOpen();
            DTO_Pur_Receipt dtoReceipt = new DTO_Pur_Receipt();
            dtoReceipt.Connection = NewDbConnection();
            dtoReceipt.dbOpen();
            DTO_Pur_OrderDetail dtoOrderDetail = new DTO_Pur_OrderDetail();
            dtoOrderDetail.Connection = NewDbConnection();
            dtoOrderDetail.dbOpen();

            // The receipt table is kept in a local because its first row is read again below for
            // the vendor.
            System.Data.DataTable receipt = dtoReceipt.GetDataFromTable(DocNumber);
            report.Database.Tables["PharmaSys_VT_ShopData"].SetDataSource(GetShopData());
            report.Database.Tables["PharmaSys_VT_PurchaseReceipt"].SetDataSource(receipt);
            report.Database.Tables["PharmaSys_VT_PurchaseOrderDetail"].SetDataSource(dtoOrderDetail.GetDataFromTableByReceiptNo(DocNumber));

            // The logo, shop name and address objects are fetched here so that the layout step at
            // the end can resize or move them.
            BlobFieldObject logoObject = (BlobFieldObject)report.ReportDefinition.Sections["Section2"].ReportObjects["logo1"];
            TextObject shopNameObject = GetTextObject(report, "Section2", "tojShopName");
            FieldObject addressField = GetFieldObject(report, "Section2", "fAddress1");
            GetTextObject(report, "Section2", "tojTitle").Text = "ใบรับสินค้า";
            shopNameObject.Text = dtoShop.GetShopName(Language.Thai);
            // Each line break of the address becomes a break of the address formula.
            report.DataDefinition.FormulaFields["fAddress"].Text = "'" + dtoShop.GetAddressLabel(Language.Thai).Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";
            // The vendor comes from the first receipt row; when DocNumber matches no receipt, the
            // vendor id and name text objects are not set.
            if (receipt.Rows.Count > 0)
            {
                string vendorId = receipt.Rows[0]["vendor_id"].ToString();
                GetTextObject(report, "Section2", "tojVendorId").Text = vendorId;
                GetTextObject(report, "Section2", "tojVendorName").Text = dtoVendor.GetProperName(vendorId);
            }

            // Connections are closed in the reverse of the order they were opened.
            dtoOrderDetail.dbClose();
            dtoReceipt.dbClose();
            dtoVendor.dbClose();
            dtoShop.dbClose();

            // The logo fits 1440 twips; without one the shop name and address move left.
            if (logoExists)
            {
                // The X of the returned point becomes the logo width and the Y becomes its height.
                Point logoSize = UTIL_Image.OptimalSize(1440, logoImageSize);
                logoObject.Width = logoSize.X;
                logoObject.Height = logoSize.Y;
            }
            else
            {
                // A zero width and height leave no room for the logo, so the shop name and address
                // are moved left to 90.
                logoObject.Width = 0;
                logoObject.Height = 0;
                shopNameObject.Left = 90;
                addressField.Left = 90;
            }
            return report;
        }
    }
}
