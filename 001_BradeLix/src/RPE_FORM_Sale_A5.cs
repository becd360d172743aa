/*
 * Builds the A5 sales document for one invoice by filling a Crystal report from several database
 * helpers. GetReportSource opens a separate connection for each helper (invoice header, invoice
 * detail, receipt, shop, settings, customer) and binds the shop, header and detail tables to the
 * report. It then looks up named text, field, blob and formula objects in Section2 and Section4
 * and sets their text in English or Thai according to reportLanguage. The first header row's
 * receipt_term and the billType value decide the payment lines, due date, title and which
 * signature boxes stay filled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    public class RPE_FORM_Sale_A5 : RPE_FORM_BASE_Invoice
    {
        public RPE_FORM_Sale_A5()
        {
        }

        /// <summary>
        /// invoiceNumber, showDate, reportLanguage, saleItemSortBy, groupRowByItemAndUnit,
        /// billType, logoExists and logoImageSize are not declared in this class and must be set
        /// before the call; the method reads them but never changes them.
        /// </summary>
        public CR_FORM_Sale_A5 GetReportSource()
        {
            //A5 report
            CR_FORM_Sale_A5 myReport = new CR_FORM_Sale_A5();

            //Header data
            DTO_Sal_Invoice salInvHeader = new DTO_Sal_Invoice();
            // Each helper gets its own new connection and is opened at once, and it stays open
            // until the closing block at the end, because later steps such as the customer and
            // receipt lookups still query through these helpers.
            salInvHeader.Connection = NewDbConnection();
            salInvHeader.dbOpen();

            // The header table must hold at least one row, because later steps read customer_id,
            // net_amount_inc_vat, receipt_term and receipt_due_date from Rows[0] without checking.
            DataTable dataSlipTable = salInvHeader.GetReportDataFromTable(invoiceNumber, showDate);

            //Get vat rate
            decimal vatRate = salInvHeader.GetVatRate(invoiceNumber);

            //Detail data
            DTO_Sal_InvoiceDetail salInvDetail = new DTO_Sal_InvoiceDetail();
            salInvDetail.Connection = NewDbConnection();
            salInvDetail.dbOpen();

            DataTable invDetailTable = null;
            // groupRowByItemAndUnit picks the grouped detail query. Both variants take the same
            // invoice, casing, language and sort arguments, and either result is bound to the same
            // detail table below.
            if (groupRowByItemAndUnit)
            {
                invDetailTable = salInvDetail.GetReportDataFromTable_GroupRow(invoiceNumber, CharacterCasing.Normal, this.reportLanguage, this.saleItemSortBy);
            }
            else
            {
                invDetailTable = salInvDetail.GetReportDataFromTable(invoiceNumber, CharacterCasing.Normal, this.reportLanguage, this.saleItemSortBy);
            }

            //Payment
            DTO_Sal_Receipt paymentData = new DTO_Sal_Receipt();
            paymentData.Connection = NewDbConnection();
            paymentData.dbOpen();

            //Shop data
            DTO_Shop shopData = new DTO_Shop();
            shopData.Connection = NewDbConnection();
            shopData.dbOpen();

            // shopIdToShow is upper-cased, so the later comparisons with "CRN" ignore case; any
            // other value makes the tax id the number that is shown.
            string shopIdToShow = shopData.GetCompanyIdToShow().ToUpper();
            string shopTaxId = shopData.GetTIN();
            string shopCRN = shopData.GetCRN();

            //Com setting
            DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
            comSetting.Connection = NewDbConnection();
            comSetting.dbOpen();

            //Customer
            DTO_Customer customerData = new DTO_Customer();
            customerData.Connection = NewDbConnection();
            customerData.dbOpen();

            //Set data source to Object
            myReport.Database.Tables["PharmaSys_VT_ShopData"].SetDataSource(this.GetShopData(true, false));
            myReport.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(dataSlipTable);
            myReport.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(invDetailTable);

            // Every object is found by name inside a named section, so each one must stay in
            // Section2 or Section4 under this name and of this type for the lookup and the cast to
            // hold.
            BlobFieldObject imageLogo1 = (BlobFieldObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["logo1"];
            FormulaFieldDefinition formlaAddress = myReport.DataDefinition.FormulaFields["fAddress"];
            FormulaFieldDefinition fCustomerAddress = myReport.DataDefinition.FormulaFields["fCustomerAddress"];

            TextObject shopName1 = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["tojShopName"];
            FieldObject shopAddress1 = (FieldObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["fAddress1"];
            TextObject customerName1 = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["tojCustomerName"];
            TextObject companyNo = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["tojCompanyNo"];

            TextObject receiptDueDate1 = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["tojReceiptDueDate"];
            TextObject grandTotalText = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];

            TextObject blankSign1 = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["blankSign1"];
            TextObject blankSign2 = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["blankSign2"];
            TextObject blankSign3 = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["blankSign3"];
            TextObject blankSign4 = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["blankSign4"];

            TextObject tojTitle = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            TextObject lbCompanyNo = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbCompanyNo"];
            TextObject lbCustomerNoAndName = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerNoAndName"];
            TextObject lbCustomerAddress = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerAddress"];
            TextObject lbInvoiceNo = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
            TextObject lbSellingDate = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
            TextObject lbReceiptDueDate = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbReceiptDueDate"];
            TextObject lbSequence = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"];
            TextObject lbItemCode = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
            TextObject lbDescription = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"];
            TextObject lbQty = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
            TextObject lbUnitOfMeasure = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"];
            TextObject lbUnitPrice = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"];
            TextObject lbRowDiscount = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"];
            TextObject lbAmount = (TextObject)myReport.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"];
            TextObject lbSubTotal = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"];
            TextObject lbDiscount = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"];
            TextObject lbTotalAmount = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"];
            TextObject lbSign1 = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"];
            TextObject lbSign2 = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"];
            TextObject lbSign3 = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"];
            TextObject lbSign4 = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["lbSign4"];
            TextObject tojPaymentMode = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"];
            TextObject tojCardNumber = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"];
            TextObject tojReceiptNote = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"];

            shopName1.Text = shopData.GetShopName(this.reportLanguage);
            string shopAddressLabel = shopData.GetAddressLabel(this.reportLanguage);
            // A formula field takes Crystal formula syntax, so the address becomes a quoted string
            // literal with each CRLF joined by chr(10). For example "12 Road\r\nBangkok" becomes
            // '12 Road' + chr(10) + 'Bangkok'. A single quote inside the address is doubled so it
            // stays inside the literal.
            formlaAddress.Text = "'" + shopAddressLabel.Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";
            // The company number label is chosen here by shopIdToShow, but it is blanked further
            // down when the matching number is empty.
            if (shopIdToShow == "CRN") lbCompanyNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelCRN.TextEn : LanguageCollector.FullInvLabelCRN.TextTh;
            else lbCompanyNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelTaxId.TextEn : LanguageCollector.FullInvLabelTaxId.TextTh;
            lbCustomerNoAndName.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelCustomerNoAndName.TextEn : LanguageCollector.FullInvLabelCustomerNoAndName.TextTh;
            lbCustomerAddress.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelAddress.TextEn : LanguageCollector.FullInvLabelAddress.TextTh;

            // The customer name and address both come from the customer_id of the first header
            // row. The address goes through the same quoting as the shop address, so it stays a
            // valid formula literal.
            customerName1.Text = customerData.GetNameForTaxInvoice(dataSlipTable.Rows[0]["customer_id"].ToString());
            string customerAddlr = customerData.GetAddressLabel(this.reportLanguage, dataSlipTable.Rows[0]["customer_id"].ToString(), false);
            fCustomerAddress.Text = "'" + customerAddlr.Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";

            // Each label takes TextEn when reportLanguage is English and TextTh for any other
            // language.
            lbInvoiceNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelNumber.TextEn : LanguageCollector.FullInvLabelNumber.TextTh;
            lbSellingDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDate.TextEn : LanguageCollector.FullInvLabelDate.TextTh;
            lbReceiptDueDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDueDate.TextEn : LanguageCollector.FullInvLabelDueDate.TextTh;
            lbSequence.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelSequence.TextEn : LanguageCollector.FullInvItemLabelSequence.TextTh;
            lbItemCode.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelItemCode.TextEn : LanguageCollector.FullInvItemLabelItemCode.TextTh;
            lbDescription.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDescription.TextEn : LanguageCollector.FullInvItemLabelDescription.TextTh;
            lbQty.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelQty.TextEn : LanguageCollector.FullInvItemLabelQty.TextTh;
            lbUnitOfMeasure.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitOfMeasure.TextEn : LanguageCollector.FullInvItemLabelUnitOfMeasure.TextTh;
            lbUnitPrice.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitPrice.TextEn : LanguageCollector.FullInvItemLabelUnitPrice.TextTh;
            lbRowDiscount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDiscount.TextEn : LanguageCollector.FullInvItemLabelDiscount.TextTh;
            lbAmount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelAmount.TextEn : LanguageCollector.FullInvItemLabelAmount.TextTh;
            lbSubTotal.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelSubTotal.TextEn : LanguageCollector.FullInvLabelSubTotal.TextTh;
            lbDiscount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDiscount.TextEn : LanguageCollector.FullInvLabelDiscount.TextTh;
            lbTotalAmount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelTotalAmount.TextEn : LanguageCollector.FullInvLabelTotalAmount.TextTh;
            lbSign1.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceivedBy.TextEn : LanguageCollector.FullInvLabelReceivedBy.TextTh;
            lbSign2.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDeliveryBy.TextEn : LanguageCollector.FullInvLabelDeliveryBy.TextTh;
            lbSign3.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelAuthorizedSign.TextEn : LanguageCollector.FullInvLabelAuthorizedSign.TextTh;
            lbSign4.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceiptCashier.TextEn : LanguageCollector.FullInvLabelReceiptCashier.TextTh;
            // The net amount including VAT is rounded to APP_Config.CurrencyDecimalShow places
            // before it becomes the grand-total text. Math.Round on a decimal rounds a midpoint to
            // the even digit, so with 2 places 1234.565 gives 1234.56 and 1234.575 gives 1234.58.
            grandTotalText.Text = UTIL_Data.NumberToCurrencyString(Math.Round(UTIL_Data.ToDecimal(dataSlipTable.Rows[0]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow), this.reportLanguage);

            // receipt_term is compared upper-cased, so "c" and "C" behave the same. For C both
            // payment lines are cleared, D and T are handled below, and any other value leaves
            // both text objects as the layout has them.
            if (dataSlipTable.Rows[0]["receipt_term"].ToString().ToUpper() == "C")
            {
                tojPaymentMode.Text = string.Empty;
                tojCardNumber.Text = string.Empty;
            }
            else
            {
                switch (dataSlipTable.Rows[0]["receipt_term"].ToString().ToUpper())
                {
                    case "D":
                        VO_CreditCard vCreditCard = new VO_CreditCard();
                        vCreditCard.Connection = NewDbConnection();
                        vCreditCard.dbOpen();
                        // The card number comes from this invoice's receipt records, and the same
                        // value is the key used to look up the card note.
                        string cardNo = paymentData.GetCardAndChequeNo(invoiceNumber);
                        tojPaymentMode.Text = (this.ReportLanguage == Language.English ? "Credit card : " : "บัตรเครดิต : ") + vCreditCard.GetCreditCardNote(cardNo, this.ReportLanguage);
                        // Only the last four characters are printed, so a 16-digit number ending
                        // 3456 shows as xxxx-xxxx-xxxx-3456. A value of four characters or fewer
                        // prints nothing, which also keeps Substring from getting a start below
                        // zero for shorter values.
                        if (cardNo.Length > 4) tojCardNumber.Text = (this.ReportLanguage == Language.English ? "Card# " : "เลขที่บัตร : ") + "xxxx-xxxx-xxxx-" + cardNo.Substring(cardNo.Length - 4, 4);
                        else tojCardNumber.Text = string.Empty;
                        // The card helper is used only in this case, so it is closed here instead
                        // of at the end.
                        vCreditCard.dbClose();
                        break;
                    case "T":

                        // T prints a fixed credit-sale label and no card number.
                        tojPaymentMode.Text = this.ReportLanguage == Language.English ? "**Credit" : "**ขายเชื่อ";
                        tojCardNumber.Text = string.Empty;
                        break;
                }
            }

            // A positive footer id in the settings selects which footer text fills tojReceiptNote,
            // while zero or below leaves that object as the layout has it. The setting is read a
            // second time for the lookup, with the same APP_Config.ClientId.
            if (comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0)
            {
                DTO_Sal_InvoiceFooter footerData = new DTO_Sal_InvoiceFooter();
                footerData.Connection = NewDbConnection();
                footerData.dbOpen();
                tojReceiptNote.Text = footerData.GetFooterText(comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), this.reportLanguage);
                footerData.dbClose();
            }

            // With a logo, UTIL_Image.OptimalSize takes 1024 and the stored logo size and returns
            // the width (X) and height (Y) that are set on the blob object.
            if (this.logoExists)
            {
                Point logoDim = UTIL_Image.OptimalSize(1024, this.logoImageSize);
                imageLogo1.Width = logoDim.X;
                imageLogo1.Height = logoDim.Y;
            }
            else
            {
                // Without a logo the image object is suppressed, and the shop name and address are
                // moved to Left = 90.
                imageLogo1.ObjectFormat.EnableSuppress = true;
                shopName1.Left = 90;
                shopAddress1.Left = 90;
            }

            // InvoiceDetail gets the same title as Invoice; a billType not listed keeps the title
            // from the layout.
            switch (billType)
            {
                case SaleBillType.ReceiptAndInvoice:
                    tojTitle.Text = reportLanguage == Language.English ? LanguageCollector.FullInvTitleReceiptAndInvoice.TextEn : LanguageCollector.FullInvTitleReceiptAndInvoice.TextTh;
                    break;
                case SaleBillType.Receipt:
                    tojTitle.Text = reportLanguage == Language.English ? LanguageCollector.FullInvTitleReceipt.TextEn : LanguageCollector.FullInvTitleReceipt.TextTh;
                    break;
                case SaleBillType.Invoice:
                    tojTitle.Text = reportLanguage == Language.English ? LanguageCollector.FullInvTitleInvoice.TextEn : LanguageCollector.FullInvTitleInvoice.TextTh;
                    break;
                case SaleBillType.DeliveryOrder:
                    tojTitle.Text = reportLanguage == Language.English ? LanguageCollector.FullInvTitleDeliveryOrder.TextEn : LanguageCollector.FullInvTitleDeliveryOrder.TextTh;
                    break;
                case SaleBillType.InvoiceDetail:
                    tojTitle.Text = reportLanguage == Language.English ? LanguageCollector.FullInvTitleInvoice.TextEn : LanguageCollector.FullInvTitleInvoice.TextTh;
                    break;
            }

            // Only a T term shows a due date, written as d/M/yyyy in en-GB or th-TH. th-TH
            // defaults to the Thai Buddhist calendar, so there the year prints 543 higher than the
            // Gregorian year. An empty receipt_due_date leaves the value text as the layout has
            // it, but the label is still set.
            if (dataSlipTable.Rows[0]["receipt_term"].ToString().ToUpper() == "T")
            {
                lbReceiptDueDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDueDate.TextEn : LanguageCollector.FullInvLabelDueDate.TextTh;
                if (dataSlipTable.Rows[0]["receipt_due_date"].ToString() != string.Empty)
                {
                    string cultureName = reportLanguage == Language.English ? "en-GB" : "th-TH";
                    System.Globalization.CultureInfo customCulture = new System.Globalization.CultureInfo(cultureName);
                    receiptDueDate1.Text = UTIL_Data.ToDateTime(dataSlipTable.Rows[0]["receipt_due_date"]).ToString("d/M/yyyy", customCulture);
                }
            }
            else
            {
                // Any other term blanks both the due-date label and its value, overriding the
                // label set earlier.
                lbReceiptDueDate.Text = "";
                receiptDueDate1.Text = "";
            }
            // This runs after the label was set above, so an empty CRN or tax id blanks the label
            // too, while the empty value is still written to companyNo.
            if (shopIdToShow == "CRN")
            {
                if (shopCRN == string.Empty) lbCompanyNo.Text = string.Empty;
                companyNo.Text = shopCRN;
            }
            else
            {
                if (shopTaxId == string.Empty) lbCompanyNo.Text = string.Empty;
                companyNo.Text = shopTaxId;
            }

            // The VAT-exempt notice object is looked up only when the detail helper's flag is set;
            // the flag is read after the detail query above has run.
            if (salInvDetail.ShowVatExcemptNotice)
            {
                TextObject lbNoticeVatExcempt = (TextObject)myReport.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
                lbNoticeVatExcempt.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh;
            }
            // Receipt clears signature boxes 1 to 3 and keeps box 4, Invoice and DeliveryOrder
            // clear box 4 only, and ReceiptAndInvoice, InvoiceDetail or any other value keep all
            // four. Each label is cleared together with its blank line.
            switch (billType)
            {
                case SaleBillType.ReceiptAndInvoice:
                    break;
                case SaleBillType.Receipt:
                    lbSign1.Text = "";
                    lbSign2.Text = "";
                    lbSign3.Text = "";
                    blankSign1.Text = "";
                    blankSign2.Text = "";
                    blankSign3.Text = "";
                    break;
                case SaleBillType.Invoice:
                    lbSign4.Text = "";
                    blankSign4.Text = "";
                    break;
                case SaleBillType.DeliveryOrder:
                    lbSign4.Text = "";
                    blankSign4.Text = "";
                    break;
            }

            // The six helpers opened at the start are closed in reverse order of opening before
            // the report is returned.
            customerData.dbClose();
            comSetting.dbClose();
            shopData.dbClose();
            paymentData.dbClose();
            salInvDetail.dbClose();
            salInvHeader.dbClose();

            return myReport;
        }
    }
}
