/*
 * Builds a filled A4 sale invoice detail report. Invoice header rows and item rows are loaded
 * through data objects, each on its own new connection. Labels are set to English or Thai, and
 * payment-mode and card lines are filled from the receipt term. An optional footer note is added
 * from a company setting. When no header is wanted, the header area is collapsed. The method
 * closes every connection before binding the two data tables to the layout. It relies on inherited
 * state (invoiceNumber, showDate, reportLanguage, saleItemSortBy, headerFormat), which must be set
 * before GetReportSource is called.
 */
namespace BradeLix {
    using System;
    using System.Data;
    using CrystalDecisions.CrystalReports.Engine;

    public class RPE_FORM_Sale_Detail_A4 : RPE_FORM_BASE_Invoice {
        public RPE_FORM_Sale_Detail_A4() {
        }

        /// <summary>
        /// The invoice query must return at least one row. Rows[0] is read for the grand total and
        /// for the receipt term, and an empty table throws there.
        /// </summary>
        public CR_FORM_Sale_Detail_A4 GetReportSource() {
            CR_FORM_Sale_Detail_A4 objReport = new CR_FORM_Sale_Detail_A4();
            DTO_Sal_Invoice dtoSal_Invoice = new DTO_Sal_Invoice();
            // Each data object gets its own connection from NewDbConnection and must have dbOpen
            // called before it is queried. All four are closed near the end of the method.
            dtoSal_Invoice.Connection = NewDbConnection();
            dtoSal_Invoice.dbOpen();
            DataTable dsInvoice = dtoSal_Invoice.GetReportDataFromTable(invoiceNumber, showDate);

            DTO_Sal_InvoiceDetail dtoSal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
            dtoSal_InvoiceDetail.Connection = NewDbConnection();
            dtoSal_InvoiceDetail.dbOpen();
            // Item rows depend on the report language and on the sort order chosen by
            // saleItemSortBy.
            DataTable dsInvoiceDetail = dtoSal_InvoiceDetail.GetReportDataFromTable(invoiceNumber, reportLanguage, saleItemSortBy);
            
            // The receipt data object is opened here but queried only in the "D" receipt-term
            // branch, for the card number.
            DTO_Sal_Receipt dtoSal_Receipt = new DTO_Sal_Receipt();
            dtoSal_Receipt.Connection = NewDbConnection();
            dtoSal_Receipt.dbOpen();
            
            // The settings object is used to look up the footer text id and is closed after the
            // header layout work.
            DTO_Sys_ComSetting dtoSys_ComSetting = new DTO_Sys_ComSetting();
            dtoSys_ComSetting.Connection = NewDbConnection();
            dtoSys_ComSetting.dbOpen();

            // Report objects are fetched by section name and object name, and each is cast to
            // TextObject or FieldObject. These names and types must match the .rpt layout, or the
            // cast fails.
            TextObject tojLine1 = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["tojLine1"];
            TextObject tojLine2 = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["tojLine2"];
            TextObject lbGrandTotalText = (TextObject)objReport.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];

            TextObject lbInvoiceNo = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
            FieldObject invoiceno1 = (FieldObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["invoiceno1"];
            TextObject lbSellingDate = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
            FieldObject sellingdate1 = (FieldObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["sellingdate1"];

            TextObject lbSequence = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"];
            TextObject lbItemCode = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
            TextObject lbDescription = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"];
            TextObject lbLotNo = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbLotNo"];
            TextObject lbMfgLotNo = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbMfgLotNo"];
            TextObject lbExpireDate = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbExpireDate"];
            TextObject lbQty = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
            TextObject lbUnitOfMeasure = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"];
            TextObject lbUnitPrice = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"];
            TextObject lbRowDiscount = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"];
            TextObject lbAmount = (TextObject)objReport.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"];

            TextObject lbSubTotal = (TextObject)objReport.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"];
            TextObject lbDiscount = (TextObject)objReport.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"];
            TextObject lbTotalAmount = (TextObject)objReport.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"];
            TextObject lbSign1 = (TextObject)objReport.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"];
            TextObject lbSign2 = (TextObject)objReport.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"];
            TextObject lbSign3 = (TextObject)objReport.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"];

            TextObject tojPaymentMode = (TextObject)objReport.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"];
            TextObject tojCardNumber = (TextObject)objReport.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"];
            TextObject tojReceiptNote = (TextObject)objReport.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"];

            // Every label uses the same rule: TextEn when reportLanguage is English, otherwise
            // TextTh. Any language other than English therefore gets the Thai text.
            lbInvoiceNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelNumber.TextEn : LanguageCollector.FullInvLabelNumber.TextTh;
            lbSellingDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDate.TextEn : LanguageCollector.FullInvLabelDate.TextTh;
            
            lbSequence.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelSequence.TextEn : LanguageCollector.FullInvItemLabelSequence.TextTh;
            lbItemCode.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelItemCode.TextEn : LanguageCollector.FullInvItemLabelItemCode.TextTh;
            lbDescription.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDescription.TextEn : LanguageCollector.FullInvItemLabelDescription.TextTh;
            lbLotNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelLotNo.TextEn : LanguageCollector.FullInvItemLabelLotNo.TextTh;
            lbMfgLotNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelMfgLotNo.TextEn : LanguageCollector.FullInvItemLabelMfgLotNo.TextTh;
            lbExpireDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelExpireDate.TextEn : LanguageCollector.FullInvItemLabelExpireDate.TextTh;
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
            // The amount in words comes from net_amount_inc_vat. It is converted to decimal and
            // rounded to CurrencyDecimalShow places before being spelled out. Math.Round on a
            // decimal rounds midpoints to even: with 2 places, 10.125 becomes 10.12 and 10.135
            // becomes 10.14.
            lbGrandTotalText.Text = UTIL_Data.NumberToCurrencyString(System.Math.Round(UTIL_Data.ToDecimal(dsInvoice.Rows[0]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow), reportLanguage);


            // The term is upper-cased before comparison, so "c" and "C" behave the same. This term
            // blanks both the payment-mode line and the card line.
            if (dsInvoice.Rows[0]["receipt_term"].ToString().ToUpper() == "C") {
                tojPaymentMode.Text = String.Empty;
                tojCardNumber.Text = String.Empty;
            } else {
                // Only "D" and "T" are handled here. Any other term leaves both text objects with
                // whatever text the layout gives them.
                switch (dsInvoice.Rows[0]["receipt_term"].ToString().ToUpper()) {

                    case "D":
                        VO_CreditCard voCreditCard = new VO_CreditCard();
                        voCreditCard.Connection = NewDbConnection();
                        voCreditCard.dbOpen();
                        // The card or cheque number is read from the receipt for this invoice. It
                        // is used both to look up the card note and to build the masked card line.
                        String cardNo = dtoSal_Receipt.GetCardAndChequeNo(invoiceNumber);
                        if (ReportLanguage == Language.English)
                            tojPaymentMode.Text = "Credit card : " + voCreditCard.GetCreditCardNote(cardNo, ReportLanguage);
                        else
                            tojPaymentMode.Text = "บัตรเครดิต : " + voCreditCard.GetCreditCardNote(cardNo, ReportLanguage);
                        // Only the last four characters are shown. For example, "4111222233334444"
                        // prints as "xxxx-xxxx-xxxx-4444". A value of four characters or fewer
                        // prints nothing.
                        if (cardNo.Length > 4)
                            tojCardNumber.Text = ((ReportLanguage == Language.English) ? "Card# " : "เลขที่บัตร : ") + "xxxx-xxxx-xxxx-" + cardNo.Substring(cardNo.Length - 4, 4);
                        else
                            tojCardNumber.Text = String.Empty;
                        // This connection is opened and closed inside the case, so it never
                        // outlives the "D" branch.
                        voCreditCard.dbClose();
                        break;

                    // This term shows a fixed credit-sale marker and no card line.
                    case "T":
                        tojPaymentMode.Text = (ReportLanguage == Language.English) ? "**Credit" : "**ขายเชื่อ";
                        tojCardNumber.Text = String.Empty;
                        break;
                }
            }

            // The setting is read as an integer id. A value above zero selects the footer text to
            // print, while zero or below leaves the note as designed. The same setting is read
            // again on the next lines to fetch the text.
            if (dtoSys_ComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0) {
                DTO_Sal_InvoiceFooter dtoSal_InvoiceFooter = new DTO_Sal_InvoiceFooter();
                dtoSal_InvoiceFooter.Connection = NewDbConnection();
                dtoSal_InvoiceFooter.dbOpen();
                tojReceiptNote.Text = dtoSal_InvoiceFooter.GetFooterText(dtoSys_ComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), reportLanguage);
                dtoSal_InvoiceFooter.dbClose();
            }				
			
			
			// In NoHeader mode, the invoice number and date labels and fields are suppressed and
			// moved to the top. Everything from tojLine1 down moves up by tojLine1's old Top, and
			// the section shrinks by the same amount. For example, with Top 600, lbQty at 700 and
			// height 1000, the results are 0, 100 and 400.
			if (headerFormat == ReportHeaderFormat.NoHeader) {
                int height = objReport.Section2.Height;
                // The offset must be captured before tojLine1 itself is moved. After the move its
                // Top is 0, and the later shifts would do nothing.
                int diff = tojLine1.Top;

                lbInvoiceNo.Top = 0;
                lbInvoiceNo.ObjectFormat.EnableSuppress = true;
                invoiceno1.Top = 0;
                invoiceno1.ObjectFormat.EnableSuppress = true;
                lbSellingDate.Top = 0;
                lbSellingDate.ObjectFormat.EnableSuppress = true;
                sellingdate1.Top = 0;
                sellingdate1.ObjectFormat.EnableSuppress = true;

                tojLine1.Top -= diff;
                tojLine2.Top -= diff;
                lbSequence.Top -= diff;
                lbItemCode.Top -= diff;
                lbDescription.Top -= diff;
                lbLotNo.Top -= diff;
                lbMfgLotNo.Top -= diff;
                lbExpireDate.Top -= diff;
                lbQty.Top -= diff;
                lbUnitOfMeasure.Top -= diff;
                lbUnitPrice.Top -= diff;
                lbRowDiscount.Top -= diff;
                lbAmount.Top -= diff;

                // The header section shrinks by the same offset, so the removed space is not left
                // blank above the item rows.
                height -= diff;
                objReport.Section2.Height = height;
            }

            // The flag is read from the detail data object after its query has run. When it is
            // false, the notice object keeps its design-time text.
            if (dtoSal_InvoiceDetail.ShowVatExcemptNotice) {
                TextObject lbNoticeVatExcempt = (TextObject)objReport.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
                lbNoticeVatExcempt.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh;
            }

            // All data is already held in the DataTables, so the four remaining connections can be
            // closed before binding.
            dtoSys_ComSetting.dbClose();
            dtoSal_Receipt.dbClose();
            dtoSal_InvoiceDetail.dbClose();
            dtoSal_Invoice.dbClose();

            // The table names must match the tables defined in the .rpt layout. The header rows
            // and item rows are bound to their matching layout tables.
            objReport.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(dsInvoice);
            objReport.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(dsInvoiceDetail);
            return objReport;

        }
    }
}
