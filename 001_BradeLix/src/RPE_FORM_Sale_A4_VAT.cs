/*
 * Builds a filled Crystal Reports A4 sale document for one invoice. GetReportSource opens a
 * separate database connection for each data object. It pulls the invoice header, item rows, shop,
 * customer, receipt and settings data, and binds three of them as report tables. It then looks up
 * named objects in the report design and writes labels, addresses, payment notes, due date, title
 * and signature captions into them, choosing English or Thai text by the report language. Several
 * objects are written more than once, so the order of the assignments decides what finally prints,
 * and the connections opened at the start are closed just before the report is returned.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    /// <summary>
    /// Invoice number, report language, bill type, item sort order, grouping flag and logo state
    /// are read from inherited members, so whatever values they hold when GetReportSource runs
    /// decide the content of the report.
    /// </summary>
    public class RPE_FORM_Sale_A4_VAT : RPE_FORM_BASE_Invoice
    {
        public RPE_FORM_Sale_A4_VAT()
        {

        }

        // === Method ===
        public CR_FORM_Sale_A4_VAT GetReportSource()
        {
            // Every table, section, ReportObjects and FormulaFields name used below must exist in
            // this report design, because each lookup is by exact string.
            CR_FORM_Sale_A4_VAT rptSource = new CR_FORM_Sale_A4_VAT();

            DTO_Sal_Invoice dtoSaleInovice = new DTO_Sal_Invoice();            
            // Each data object gets its own connection from NewDbConnection and is opened at once;
            // the matching dbClose calls sit together at the end of the method.
            dtoSaleInovice.Connection = NewDbConnection();
            dtoSaleInovice.dbOpen();

            // Later code reads Rows[0] of this header table for customer id, net amount, receipt
            // term and due date, so the table needs at least one row or those reads throw
            // IndexOutOfRangeException.
            DataTable dtInvoice = dtoSaleInovice.GetReportDataFromTable(invoiceNumber, showDate);

            decimal decVatRate = dtoSaleInovice.GetVatRate(invoiceNumber);


            DTO_Sal_InvoiceDetail dtoSaleInvoiceDetail = new DTO_Sal_InvoiceDetail();
            dtoSaleInvoiceDetail.Connection = this.NewDbConnection();
            dtoSaleInvoiceDetail.dbOpen();

            DataTable dtInvoiceDetail = null;
            // Both detail queries take identical arguments; this flag alone picks which query
            // fills the item table bound below.
            if (groupRowByItemAndUnit)
            {
                dtInvoiceDetail = dtoSaleInvoiceDetail.GetReportDataFromTable_GroupRow(invoiceNumber,CharacterCasing.Normal, reportLanguage, saleItemSortBy);
            }
            else
            {
                dtInvoiceDetail = dtoSaleInvoiceDetail.GetReportDataFromTable(invoiceNumber, CharacterCasing.Normal, reportLanguage, saleItemSortBy);
            }



            // Receipt data is read only in the D receipt term case, to fetch the card number for
            // this invoice.
            DTO_Sal_Receipt dtoSaleReceipt = new DTO_Sal_Receipt();
            dtoSaleReceipt.Connection = this.NewDbConnection();
            dtoSaleReceipt.dbOpen();
                        

            // Shop data supplies the company id choice, tax id, registration number, shop name and
            // address used below.
            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = NewDbConnection();
            dtoShop.dbOpen();

            // Upper-casing makes the "CRN" tests below match any letter case, so "crn" also
            // selects the registration number; every other value selects the tax ID.
            string showCompanyId = dtoShop.GetCompanyIdToShow().ToUpper();
            string taxId = dtoShop.GetTIN();
            string companyNo = dtoShop.GetCRN();

            DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
            dtoComSetting.Connection = NewDbConnection();
            dtoComSetting.dbOpen();

            // Customer name and address are looked up further down by the customer_id of the first
            // header row.
            DTO_Customer dtoCustomer = new DTO_Customer();
            dtoCustomer.Connection = NewDbConnection();
            dtoCustomer.dbOpen();


            // *** Update Params
            rptSource.Database.Tables["EvleNex_VT_ShopData"].SetDataSource(GetShopData(true,false));
            // The report prints from these three bound tables; header and item rows come from the
            // queries above, shop rows from GetShopData.
            rptSource.Database.Tables["EvleNex_VT_Invoice"].SetDataSource(dtInvoice);
            rptSource.Database.Tables["EvleNex_VT_InvoiceDetail"].SetDataSource(dtInvoiceDetail);

            // Get Logo, Shop Name, Address control (For Visible / Invisible)
            BlobFieldObject objLogo = (BlobFieldObject)rptSource.ReportDefinition.Sections["Section2"].ReportObjects["logo1"];
            FormulaFieldDefinition objShopAddress = rptSource.DataDefinition.FormulaFields["fAddress"];
            FormulaFieldDefinition objCustomerAddress = rptSource.DataDefinition.FormulaFields["fCustomerAddress"];
            TextObject objShopName = (TextObject)rptSource.ReportDefinition.Sections["Section2"].ReportObjects["tojShopName"];
            // fAddress1 is fetched only so it can be moved left together with the shop name when
            // no logo is shown.
            CrystalDecisions.CrystalReports.Engine.FieldObject objFAddress1 = (CrystalDecisions.CrystalReports.Engine.FieldObject)rptSource.ReportDefinition.Sections["Section2"].ReportObjects["fAddress1"];

            // These four objects receive the customer name, the company or tax number, the due
            // date and the grand total text further down.
            TextObject objText59 = (TextObject)rptSource.ReportDefinition.Sections["Section2"].ReportObjects["tojCustomerName"];
            TextObject objText48 = (TextObject)rptSource.ReportDefinition.Sections["Section2"].ReportObjects["tojCompanyNo"];
            TextObject objText68 = (TextObject)rptSource.ReportDefinition.Sections["Section2"].ReportObjects["tojReceiptDueDate"];
            TextObject objText12 = (TextObject)rptSource.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];

            // *** Signature
            TextObject objSign1 = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["blankSign1"] as TextObject;
            // Each blankSignN line pairs with the label lbSignN; both are cleared together below
            // for bill types that drop a signature slot.
            TextObject objSign2 = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["blankSign2"] as TextObject;
            TextObject objSign3 = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["blankSign3"] as TextObject;
            TextObject objSign4 = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["blankSign4"] as TextObject;


            // Report Title and Logo
            TextObject objTitle = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"] as TextObject;

            // *** Labels
            TextObject objLbCompanyNo = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbCompanyNo"] as TextObject;
            // Lookups with as give null for an object of another type, so a mismatched design
            // object would surface later as a NullReferenceException when its Text is set, whereas
            // the direct casts above throw InvalidCastException at once.
            TextObject objLbCustomerNoAndName = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerNoAndName"] as TextObject;
            TextObject objLbCustomerAddress = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerAddress"] as TextObject;
            TextObject objLbInvoiceNo = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"] as TextObject;
            TextObject objLbSellingDate = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"] as TextObject;
            TextObject objLbReceiptDueDate = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbReceiptDueDate"] as TextObject;
            TextObject objLbSequence = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"] as TextObject;
            TextObject objLbItemCode = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"] as TextObject;
            TextObject objLbDescription = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"] as TextObject;
            TextObject objLbQty = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"] as TextObject;
            TextObject objLbUnitOfMeasure = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"] as TextObject;
            TextObject objLbUnitPrice = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"] as TextObject;
            TextObject objLbRowDiscount = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"] as TextObject;
            TextObject objLbAmount = rptSource.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"] as TextObject;

            // Labels for totals and signatures are taken from Section4, while the item column
            // labels come from Section2.
            TextObject objLbSubTotal = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"] as TextObject;
            TextObject objLbDiscount = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"] as TextObject;
            TextObject objLbVat = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["lbVAT"] as TextObject;
            TextObject objLbNetAmountExcVat = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["lbNetAmoutExcVat"] as TextObject;
            TextObject objLbTotalAmount = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"] as TextObject;

            TextObject objLbSign1 = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"] as TextObject;
            TextObject objLbSign2 = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"] as TextObject;
            TextObject objLbSign3 = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"] as TextObject;
            TextObject objLbSign4 = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["lbSign4"] as TextObject;

            // Credit Card Note
            TextObject objPaymentMode = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"] as TextObject;
            TextObject objCardNumber = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"] as TextObject;

            // Receipt Text
            TextObject objReceiptText = rptSource.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"] as TextObject;




            // === Set data ===

            // Shop Data
            objShopName.Text = dtoShop.GetShopName(reportLanguage);
            // Shop name and address follow the report language, so an English report prints the
            // English address label.
            string shopAddress = dtoShop.GetAddressLabel(reportLanguage);
            // Crystal formula text must be a quoted string expression. Each Windows line break is
            // turned into "' + chr(10) + '", so "12 Main St\r\nTown" becomes '12 Main St' +
            // chr(10) + 'Town' and prints on two lines. An apostrophe inside the address is doubled
            // so it stays inside the quoted string.
            objShopAddress.Text = "'" + shopAddress.Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";

            // Report Label
            if (showCompanyId == "CRN") objLbCompanyNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelCRN.TextEn : LanguageCollector.FullInvLabelCRN.TextTh;
            else objLbCompanyNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelTaxId.TextEn : LanguageCollector.FullInvLabelTaxId.TextTh;

            // The company number label was chosen just above by the same CRN test used for the
            // value; it is cleared again further down when the chosen number is empty.
            objLbCustomerNoAndName.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelCustomerNoAndName.TextEn : LanguageCollector.FullInvLabelCustomerNoAndName.TextTh;
            objLbCustomerAddress.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelAddress.TextEn : LanguageCollector.FullInvLabelAddress.TextTh;

            // Customer Data
            objText59.Text = dtoCustomer.GetNameForTaxInvoice(dtInvoice.Rows[0]["customer_id"].ToString());
            // Name and address are fetched by the first header row's customer_id, so a header with
            // an empty or missing id affects both lookups alike.
            string customerAddress = dtoCustomer.GetAddressLabel(reportLanguage, dtInvoice.Rows[0]["customer_id"].ToString(), false);
            // Same quoting as the shop address, with each apostrophe doubled so it stays inside the
            // string. The customer address becomes a formula string with chr(10) between its lines.
            objCustomerAddress.Text = "'" + customerAddress.Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";

            objLbInvoiceNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelNumber.TextEn : LanguageCollector.FullInvLabelNumber.TextTh;
            objLbSellingDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDate.TextEn : LanguageCollector.FullInvLabelDate.TextTh;
            // This due-date label is not final: it is set again for receipt term T and blanked for
            // every other term further down.
            objLbReceiptDueDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDueDate.TextEn : LanguageCollector.FullInvLabelDueDate.TextTh;
            objLbSequence.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelSequence.TextEn : LanguageCollector.FullInvItemLabelSequence.TextTh;
            objLbItemCode.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelItemCode.TextEn : LanguageCollector.FullInvItemLabelItemCode.TextTh;
            objLbDescription.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDescription.TextEn : LanguageCollector.FullInvItemLabelDescription.TextTh;
            objLbQty.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelQty.TextEn : LanguageCollector.FullInvItemLabelQty.TextTh;
            objLbUnitOfMeasure.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitOfMeasure.TextEn : LanguageCollector.FullInvItemLabelUnitOfMeasure.TextTh;
            objLbUnitPrice.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitPrice.TextEn : LanguageCollector.FullInvItemLabelUnitPrice.TextTh;
            objLbRowDiscount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDiscount.TextEn : LanguageCollector.FullInvItemLabelDiscount.TextTh;
            objLbAmount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelAmount.TextEn : LanguageCollector.FullInvItemLabelAmount.TextTh;

            objLbSubTotal.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelSubTotal.TextEn : LanguageCollector.FullInvLabelSubTotal.TextTh;
            objLbDiscount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDiscount.TextEn : LanguageCollector.FullInvLabelDiscount.TextTh;
            objLbVat.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelVAT.TextEn : LanguageCollector.FullInvLabelVAT.TextTh;
            objLbNetAmountExcVat.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelNetAmountExcVAT.TextEn : LanguageCollector.FullInvLabelNetAmountExcVAT.TextTh;
            objLbTotalAmount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelTotalAmount.TextEn : LanguageCollector.FullInvLabelTotalAmount.TextTh;

            // === Set Signature ===
            objLbSign1.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceivedBy.TextEn : LanguageCollector.FullInvLabelReceivedBy.TextTh; // ผู้รับสินค้า
            objLbSign2.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDeliveryBy.TextEn : LanguageCollector.FullInvLabelDeliveryBy.TextTh; // ผู้ส่งสินค้า
            objLbSign3.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelAuthorizedSign.TextEn : LanguageCollector.FullInvLabelAuthorizedSign.TextTh; // ผู้มีอำนาจลงนาม
            objLbSign4.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceiptCashier.TextEn : LanguageCollector.FullInvLabelReceiptCashier.TextTh; // พนักงานขาย

            // Net amount including VAT is rounded to APP_Config.CurrencyDecimalShow places before
            // it becomes text; Math.Round on a decimal rounds half to even, so with 2 places
            // 10.125 gives 10.12 and 10.135 gives 10.14.
            objText12.Text = UTIL_Data.NumberToCurrencyString(Math.Round(UTIL_Data.ToDecimal(dtInvoice.Rows[0]["net_amount_inc_vat"]),APP_Config.CurrencyDecimalShow), reportLanguage);

            // Credit Card
            if (dtInvoice.Rows[0]["receipt_term"].ToString().ToUpper() == "C")
            {
                // ไม่มีการใช้บัตรเครดิตในบิลนี้
                objPaymentMode.Text = string.Empty;
                objCardNumber.Text = string.Empty;
            }
            else
            {
                // Term C empties both payment texts above; here D fills card details and T marks a
                // credit sale, while any other term leaves both objects with their design text.
                switch (dtInvoice.Rows[0]["receipt_term"].ToString().ToUpper())
                {
                    case "D":
                        // The card data object has its own connection, opened and closed within
                        // this case, so it lives only while the card note is built.
                        VO_CreditCard voCard = new VO_CreditCard();
                        voCard.Connection = this.NewDbConnection();
                        voCard.dbOpen();

                        string cardNo = dtoSaleReceipt.GetCardAndChequeNo(invoiceNumber);

                        // The card note is looked up from the card number and language and
                        // prefixed with a caption in the same language.
                        objPaymentMode.Text = (ReportLanguage == Language.English ? "Credit card : " : "บัตรเครดิต : ") + voCard.GetCreditCardNote(cardNo, ReportLanguage);

                        // Only the last four characters follow a fixed mask, so "1234567890123456"
                        // prints as "Card# xxxx-xxxx-xxxx-3456"; a number of four characters or
                        // fewer prints nothing.
                        if (cardNo.Length > 4) objCardNumber.Text = (ReportLanguage == Language.English ? "Card# " : "เลขที่บัตร : ") + "xxxx-xxxx-xxxx-" + cardNo.Substring(cardNo.Length - 4, 4); else objCardNumber.Text = string.Empty;

                        voCard.dbClose();
                        break;

                    case "T":
                        // The same T term also switches on the due date label and value further
                        // down.
                        objPaymentMode.Text = ReportLanguage == Language.English ? "**Credit" : "**ขายเชื่อ";
                        objCardNumber.Text = string.Empty;
                        break;
                }
            }


            // === Add Footer Text ===
            if (dtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0)
            {
                // The setting value serves as the footer id: a positive value loads that footer in
                // the report language, while zero or less leaves the receipt note with its design
                // text.
                DTO_Sal_InvoiceFooter dtoInvoiceFooter = new DTO_Sal_InvoiceFooter();
                dtoInvoiceFooter.Connection = this.NewDbConnection();
                dtoInvoiceFooter.dbOpen();

                objReceiptText.Text = dtoInvoiceFooter.GetFooterText(dtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), reportLanguage);

                dtoInvoiceFooter.dbClose();
            }

            // With a logo, only its size changes; its position stays as designed.
            if (logoExists)
            {
                // Resize logo image
                Point size = UTIL_Image.OptimalSize(1440, logoImageSize);

                // The X and Y of the point from OptimalSize become the logo width and height.
                objLogo.Width = size.X;
                objLogo.Height = size.Y;
            }
            else
            {
                // Hide logo and move text to left
                objLogo.ObjectFormat.EnableSuppress = true;                

                // Only the shop name and fAddress1 move to left 90; every other Section2 object
                // keeps its design position.
                objShopName.Left = 90;
                objFAddress1.Left = 90;
            }
            // InvoiceDetail reuses the Invoice title, and a bill type not listed leaves the title
            // text from the report design.
            switch (billType)
            {
                case SaleBillType.ReceiptAndInvoice:
                    objTitle.Text = reportLanguage == Language.English ? LanguageCollector.FullInvTitleReceiptAndInvoice.TextEn : LanguageCollector.FullInvTitleReceiptAndInvoice.TextTh;
                    break;

                case SaleBillType.Receipt:
                    objTitle.Text = reportLanguage == Language.English ? LanguageCollector.FullInvTitleReceipt.TextEn : LanguageCollector.FullInvTitleReceipt.TextTh;
                    break;

                case SaleBillType.Invoice:
                    objTitle.Text = reportLanguage == Language.English ? LanguageCollector.FullInvTitleInvoice.TextEn : LanguageCollector.FullInvTitleInvoice.TextTh;
                    break;

                case SaleBillType.DeliveryOrder:
                    objTitle.Text = reportLanguage == Language.English ? LanguageCollector.FullInvTitleDeliveryOrder.TextEn : LanguageCollector.FullInvTitleDeliveryOrder.TextTh;
                    break;

                case SaleBillType.InvoiceDetail:
                    objTitle.Text = reportLanguage == Language.English ? LanguageCollector.FullInvTitleInvoice.TextEn : LanguageCollector.FullInvTitleInvoice.TextTh;
                    break;
            }

            // Credit date
            if (dtInvoice.Rows[0]["receipt_term"].ToString().ToUpper() == "T")
            {
                // For term T the label is applied again and the date printed only when
                // receipt_due_date is not empty; every other term blanks both label and date.
                objLbReceiptDueDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDueDate.TextEn : LanguageCollector.FullInvLabelDueDate.TextTh;

                if (dtInvoice.Rows[0]["receipt_due_date"].ToString() != string.Empty)
                {
                    // th-TH formats with the Thai Buddhist calendar by default, so the printed
                    // year is 543 greater than under en-GB, and "d/M/yyyy" drops leading zeros
                    // from day and month.
                    string cultureString = reportLanguage == Language.English ? "en-GB" : "th-TH";
                    CultureInfo value = new CultureInfo(cultureString);
                    objText68.Text = UTIL_Data.ToDateTime(dtInvoice.Rows[0]["receipt_due_date"]).ToString("d/M/yyyy", value);
                }
            }
            else
            {
                objLbReceiptDueDate.Text = "";
                objText68.Text = "";
            }

            if (showCompanyId == "CRN")
            {
                // The label is cleared only when the chosen number is empty, so no caption prints
                // beside a blank value; otherwise the caption set earlier stays.
                if(companyNo == string.Empty) objLbCompanyNo.Text = string.Empty;

                objText48.Text = companyNo;
            }
            else
            {
                // Same rule for the tax ID path, which every non-CRN company id choice takes.
                if (taxId == string.Empty) objLbCompanyNo.Text = string.Empty;

                objText48.Text = taxId;
            }

            // The notice label is filled only when the detail object reports the exempt notice;
            // otherwise it keeps its design text.
            if (dtoSaleInvoiceDetail.ShowVatExcemptNotice)
            {
                // This object is looked up only when needed and with a direct cast, so a missing
                // or wrong-typed object matters only in that case.
                TextObject objNoticeVatExcempt = (TextObject)rptSource.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
                objNoticeVatExcempt.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh;
            }

            // Receipt keeps only signature slot 4, Invoice and DeliveryOrder keep slots 1 to 3,
            // and ReceiptAndInvoice as well as any unlisted type such as InvoiceDetail keep all
            // four.
            switch (billType)
            {
                case SaleBillType.ReceiptAndInvoice:
                    // Nothing
                    break;
                case SaleBillType.Receipt:
                    // Hide All Sign
                    objLbSign1.Text = "";
                    objLbSign2.Text = "";
                    objLbSign3.Text = "";
                    objSign1.Text = "";
                    objSign2.Text = "";
                    objSign3.Text = "";
                    break;
                case SaleBillType.Invoice:
                    // Authoried Sign, Hide Cashier Sign
                    objLbSign4.Text = "";
                    objSign4.Text = "";
                    break;
                case SaleBillType.DeliveryOrder:
                    // Received by, Delivery By 
                    objLbSign4.Text = "";
                    objSign4.Text = "";
                    break;
            }

            // === Close Db Connection ===
            dtoCustomer.dbClose();
            // Connections close in the reverse of their opening order; the footer and card objects
            // were already closed where they were used.
            dtoComSetting.dbClose();
            dtoShop.dbClose();            
            dtoSaleReceipt.dbClose();
            dtoSaleInvoiceDetail.dbClose();
            dtoSaleInovice.dbClose();

            // The returned report already holds its bound tables and every text set above; the
            // caller shows or prints it.
            return rptSource;
        }
    }
}
