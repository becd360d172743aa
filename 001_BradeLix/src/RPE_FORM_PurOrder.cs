/*
 * Builds the Crystal Reports purchase order form for the order whose number is in docNumber.
 * GetReportSource fills the header, the vendor contact lines, the document dates and the grand
 * total from the database. It then binds the detail lines and the shop data, and sizes the logo.
 * The two private query methods each open and close their own connection. The two text helpers
 * turn the contact columns of the order row into display strings.
 */
using System;
using System.Data;
using System.Drawing;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    //-------------------- Purchase Order Form ---------------------//
    public class RPE_FORM_PurOrder : RPE_BASE
    {

        //------------------ main class -------------------------//
        public RPE_FORM_PurOrder()
            : base()
        {
        }

        /// <summary>
        /// Reads the header row for docNumber, joining the vendor and the contact person, so the
        /// caller can index columns such as company_name and first_name by name.
        /// </summary>
        private DataRow get_datarow_pur_order()
        {
            DTO_Pur_Order dtoPurOrder = new DTO_Pur_Order();
            dtoPurOrder.Connection = this.NewDbConnection();
            dtoPurOrder.dbOpen();

            string[] strFrom = new string[] { "pur_vendor", "sys_person" };
            // The four entries form two column pairs, matching the two tables in strFrom and the
            // two join types in order.
            string[] strOn = new string[] { "a.vendor_id", "b.vendor_id", "a.vendor_id", "c.person_id" };
            JoinType[] joinTypeList = new JoinType[] { JoinType.INNER_JOIN, JoinType.INNER_JOIN };
            string[] strSelect = new string[] { "a.*", "b.company_name", "b.payment_terms_days", "c.first_name", "c.last_name", "c.nick_name", "c.phone_number", "c.mobile_number", "c.fax_number", "c.email" };
            // Embedded quotes are doubled so the order number stays one SQL string literal, and a
            // null docNumber becomes an empty string. For example, A'1 becomes 'A''1'.
            string strWhere = "a.po_no='" + (this.docNumber ?? String.Empty).Replace("'", "''") + "'";
            DataTable dt = dtoPurOrder.GetJoinDataTable(strFrom, strOn, joinTypeList, strSelect, strWhere);
            dtoPurOrder.dbClose();

            // The caller needs at least one matching row: an order number with no match leaves the
            // table empty, and indexing row 0 then throws.
            return dt.Rows[0];
        }
        /// <summary>
        /// Loads the order lines for the same docNumber with the item trade name and the order unit
        /// description. The lines are sorted by trade name so they print alphabetically.
        /// </summary>
        private DataTable get_data_pur_order_detail()
        {
            DTO_Pur_OrderDetail PurOrderDetail = new DTO_Pur_OrderDetail();
            PurOrderDetail.Connection = this.NewDbConnection();
            PurOrderDetail.dbOpen();

            string[] strFrom = new string[] { "inv_item", "inv_unit" };
            string[] strOn = new string[] { "a.item_code", "b.item_code", "a.order_unit_id", "c.unit_id" };
            JoinType[] joinTypeList = new JoinType[] { JoinType.INNER_JOIN, JoinType.INNER_JOIN };
            // The shop id from configuration is placed into the SQL as a constant column, so every
            // detail row carries po_shop_id.
            string[] strSelect = new string[] { APP_Config.ShopId + " AS po_shop_id"
                                                , "a.po_detail_id"
                                                , "a.item_code"
                                                , "b.trade_name"
                                                , "a.order_unit_id"
                                                , "c.unit_desc_local AS order_unit_desc"
                                                , "a.order_qty"
                                                , "a.quote_unit_price"
                                                , "a.quote_amount"
                                                , "a.quote_discount_amount"
                                                , "a.quote_vat_rate"
                                                , "a.quote_net_amount_exc_vat"
                                                , "a.quote_vat_amount"
                                                , "a.quote_net_amount_inc_vat"};
            string strWhere = "a.po_no='" + (this.docNumber ?? String.Empty).Replace("'", "''") + "'";
            string[] strOrderBy = new string[] { "b.trade_name" };
            DataTable dt = PurOrderDetail.GetJoinDataTable(strFrom, strOn, joinTypeList, strSelect, strWhere, strOrderBy);

            PurOrderDetail.dbClose();
            return dt;
        }

        // result: คุณ AAA BBB (คุณ CCC)
        private string arranged_person_name(string firstName, string lastName, string nickName)
        {
            string personName = String.Empty;

            // The Thai prefix is added only when there is a first or last name. A lone nickname
            // therefore gives just the bracketed part.
            personName = (firstName != String.Empty || lastName != String.Empty) ? "คุณ" : "";
            personName += firstName;
            personName += (firstName != String.Empty && lastName != String.Empty) ? " " : "";
            personName += lastName;
            // A single space separates first and last name only when both are present. Empty parts
            // add nothing.
            personName += (nickName != String.Empty) ? " (คุณ" + nickName + ")" : "";

            return personName;
        }

        /// <summary>
        /// Joins the phone, mobile and fax numbers into one display line for the vendor contact
        /// block.
        /// </summary>
        private string arranged_all_contact_number(string phoneNumber, string mobileNumber, string faxNumber)
        {
            string allContactNumber = String.Empty;

            // Only the phone part gets the "Phone : " label; the other parts follow a "  ,  "
            // separator. For example, phone "02" and mobile "08" give "Phone : 02  ,  08".
            allContactNumber += (phoneNumber != String.Empty) ? "Phone : " + phoneNumber : "";
            allContactNumber += (allContactNumber != String.Empty && mobileNumber != String.Empty) ? "  ,  " + mobileNumber : "";
            allContactNumber += (allContactNumber != String.Empty && faxNumber != String.Empty) ? "  ,  " + faxNumber : "";

            return allContactNumber;
        }

        /// <summary>
        /// Assembles the purchase order report: it looks up named report objects, fills them from
        /// the shop and order data, sets the table sources and adjusts the layout for the logo.
        /// </summary>
        public CR_FORM_PurOrder GetReportSource()
        {
            this.ProgramItemId = "FORM-PUR-ORDER";

            CR_FORM_PurOrder reportDoc = new CR_FORM_PurOrder();

            // Report objects are looked up by the names they have in the report design, so
            // renaming one in the designer breaks the lookup at run time.
            BlobFieldObject crLogo = (BlobFieldObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["logo1"];
            FormulaFieldDefinition fAddress = reportDoc.DataDefinition.FormulaFields["fAddress"];
            TextObject tojTitle1 = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle1"];
            TextObject tojTitle2 = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle2"];
            TextObject tojShopName = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojShopName"];
            FieldObject fAddress1 = (FieldObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["fAddress1"];
            TextObject tojVendorId = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojVendorId"];
            TextObject tojOrderToLine1 = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojOrderToLine1"];
            TextObject tojOrderToLine2 = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojOrderToLine2"];
            TextObject tojOrderToLine3 = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojOrderToLine3"];
            TextObject tojOrderToLine4 = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojOrderToLine4"];
            TextObject tojPoNo = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojPoNo"];
            TextObject tojOrderDate = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojOrderDate"];
            TextObject tojDueDate = (TextObject)reportDoc.ReportDefinition.Sections["Section2"].ReportObjects["tojDueDate"];

            FormulaFieldDefinition fGrandTotal = reportDoc.DataDefinition.FormulaFields["fGrandTotal"];

            TextObject tojGrandTotalText = (TextObject)reportDoc.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];

            DTO_Shop Shop = new DTO_Shop();
            Shop.Connection = this.NewDbConnection();
            Shop.dbOpen();

            DTO_Pur_Order Order = new DTO_Pur_Order();
            Order.Connection = this.NewDbConnection();
            Order.dbOpen();

            DTO_Pur_OrderDetail OrderDetail = new DTO_Pur_OrderDetail();
            OrderDetail.Connection = this.NewDbConnection();
            OrderDetail.dbOpen();

            tojShopName.Text = Shop.GetShopName(Language.Thai);
            string strAddress = Shop.GetAddressLabel(Language.Thai);
            // Turns the address into a Crystal formula string literal: it wraps the text in
            // quotes, doubles any inner quotes, and replaces each CRLF with chr(10) concatenation.
            // For example, "A\r\nB" becomes 'A' + chr(10) + 'B'.
            fAddress.Text = "'" + strAddress.Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";

            DataRow dr = get_datarow_pur_order();
            string strPersonName = arranged_person_name(dr["first_name"].ToString(), dr["last_name"].ToString(), dr["nick_name"].ToString());
            string strCompany = dr["company_name"].ToString();

            // Order type "C" in any case selects the order titles; every other value, empty
            // included, gets the purchase order titles.
            if (dr["order_type"].ToString().ToUpper() == "C")
            {
                tojTitle1.Text = "ใบสั่งสินค้า";
                tojTitle2.Text = "ORDER";
            }
            else
            {
                tojTitle1.Text = "ใบสั่งซื้อ";
                tojTitle2.Text = "PURCHASE ORDER";
            }

            tojVendorId.Text = dr["vendor_id"].ToString();
            tojOrderToLine1.Text = strPersonName;
            // These three lines append to the text already set in the report design rather than
            // replacing it.
            tojOrderToLine2.Text += strCompany;
            tojOrderToLine3.Text += arranged_all_contact_number(dr["phone_number"].ToString(), dr["mobile_number"].ToString(), dr["fax_number"].ToString());
            tojOrderToLine4.Text += dr["email"].ToString();
            tojPoNo.Text = docNumber;
            // Both dates use a fixed day/month/year pattern, so the layout stays the same whatever
            // the culture settings are.
            tojOrderDate.Text = UTIL_Data.ToDateTime(dr["order_date"]).ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo);
            tojDueDate.Text = UTIL_Data.ToDateTime(dr["due_date"]).ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo);

            //TOTAL//
            decimal dcGrandTotal = Order.GetTotalNetAmountIncVat(this.docNumber);
            // The grand total feeds both the numeric formula field, rounded to the configured
            // currency decimals, and the spelled-out amount in Section4.
            fGrandTotal.Text = UTIL_Data.ToProperText(dcGrandTotal, APP_Config.CurrencyDecimal);
            tojGrandTotalText.Text = UTIL_Data.NumberToCurrencyString(dcGrandTotal);

            // The detail query and the shop data below do not use these connections;
            // get_data_pur_order_detail opens its own connection.
            OrderDetail.dbClose();
            Order.dbClose();
            Shop.dbClose();

            // Fill data.
            reportDoc.Database.Tables["PharmaSys_VT_PurchaseOrderData"].SetDataSource(get_data_pur_order_detail());
            // The shop data table comes from the base class, alongside the detail lines of the
            // purchase order data table.
            reportDoc.Database.Tables["PharmaSys_VT_ShopData"].SetDataSource(this.GetShopData());

            if (logoExists == true)
            {
                // When a logo exists, its field is resized to the size that UTIL_Image.OptimalSize
                // computes from the stored image size.
                Point size = UTIL_Image.OptimalSize(1440, logoImageSize);

                crLogo.Width = size.X;
                crLogo.Height = size.Y;
            }
            else
            {
                // Without a logo, its field is collapsed to zero size so it takes up no space in
                // the header.
                crLogo.Width = 0;
                crLogo.Height = 0;

                // The shop name and address move left to 90 to fill the space the logo would have
                // used.
                tojShopName.Left = 90;
                fAddress1.Left = 90;
            }

            return reportDoc;
        }
    }
}
