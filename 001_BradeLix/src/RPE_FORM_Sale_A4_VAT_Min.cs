/*
 * Builds a filled Crystal Reports A4 sale invoice for one invoice number. GetReportSource opens a
 * separate database connection for each of the invoice header, detail lines, receipts and company
 * settings. It binds the header and line tables to the report, then finds named text and field
 * objects in Section2 and Section4 and rewrites them: bilingual labels, the amount in words,
 * payment mode, footer note, VAT exemption notice and signature blocks. Its output depends on
 * instance settings such as invoiceNumber, showDate, groupRowByItemAndUnit, reportLanguage,
 * saleItemSortBy, headerFormat and billType. The setting connections are closed before the
 * finished report object is returned.
 */
using System;

using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    public class RPE_FORM_Sale_A4_VAT_Min : RPE_FORM_BASE_Invoice
    {
        public RPE_FORM_Sale_A4_VAT_Min()
            : base()
        {
            
        }

        /// <summary>
        /// Returns a new report object each call, with its data already bound and its text objects
        /// rewritten, so the caller only needs to display or print it. Each data object gets its
        /// own connection from NewDbConnection and is opened before any query on it.
        /// </summary>
        public CR_FORM_Sale_A4_VAT_Min GetReportSource()
        {
            CR_FORM_Sale_A4_VAT_Min _rpt = new CR_FORM_Sale_A4_VAT_Min();
            DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();

            invoice.Connection = NewDbConnection();
            invoice.dbOpen();
            // The header table drives the amount-in-words and payment-mode logic below through its
            // first row, so the code expects at least one row for the invoice. An empty table
            // makes the Rows[0] reads throw.
            DataTable _invTable = invoice.GetReportDataFromTable(invoiceNumber, showDate);
            decimal _vatRate = invoice.GetVatRate(invoiceNumber);
            DTO_Sal_InvoiceDetail invoiceDetail = new DTO_Sal_InvoiceDetail();

            invoiceDetail.Connection = NewDbConnection();
            invoiceDetail.dbOpen();
            DataTable _invoiceDetail = null;

            // groupRowByItemAndUnit picks the grouped query or the plain one. Both calls take the
            // same invoice number, Normal casing, language and sort order, so the two tables are
            // expected to fill the same report columns.
            if (groupRowByItemAndUnit)
            {
                _invoiceDetail = invoiceDetail.GetReportDataFromTable_GroupRow(this.invoiceNumber,
                                                                                CharacterCasing.Normal,
                                                                                reportLanguage,
                                                                                saleItemSortBy);
            }
            else
            {
                _invoiceDetail = invoiceDetail.GetReportDataFromTable(this.invoiceNumber,
                                                                        CharacterCasing.Normal,
                                                                        reportLanguage,
                                                                        saleItemSortBy);
            }

            DTO_Sal_Receipt receipt = new DTO_Sal_Receipt();
            receipt.Connection = NewDbConnection();
            receipt.dbOpen();

            DTO_Sys_ComSetting _comSetting = new DTO_Sys_ComSetting();
            _comSetting.Connection = NewDbConnection();
            _comSetting.dbOpen();

            // The keys must match the table names defined inside the report, or the lookup fails.
            // Binding happens before any text is changed, and the two DataTables supply every row
            // the report prints.
            _rpt.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(_invTable);
            _rpt.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(_invoiceDetail);

            TextObject tojLine1, tojLine2, tojGrandTotalText, blankSign1;
            TextObject blankSign2, blankSign3, blankSign4;
            TextObject lbInvoiceNo, lbSellingDate, lbSequence;
            FieldObject invoiceno1, sellingdate1;
            TextObject lbItemCode, lbDescription, lbQty, lbUnitOfMeasure, lbUnitPrice, lbRowDiscount, lbAmount;
            TextObject lbSubTotal, lbDiscount, lbVAT, lbNetAmoutExcVat, lbTotalAmount;
            TextObject lbSign1, lbSign2, lbSign3, lbSign4;
            TextObject tojPaymentMode, tojCardNumber, tojReceiptNote;

            // Each object is fetched by section name and object name, then cast to TextObject or
            // FieldObject. A name or type that differs from the report design fails at the lookup
            // or at the cast, before any text is set.
            tojLine1 = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojLine1"];
            tojLine2 = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojLine2"];
            tojGrandTotalText = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];
            tojPaymentMode = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"];
            tojCardNumber = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"];
            tojReceiptNote = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"];

            blankSign1 = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign1"];
            blankSign2 = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign2"];
            blankSign3 = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign3"];
            blankSign4 = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign4"];

            lbInvoiceNo = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
            invoiceno1 = (FieldObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["invoiceno1"];
            lbSellingDate = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
            sellingdate1 = (FieldObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["sellingdate1"];
            lbSequence = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"];
            lbItemCode = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
            lbDescription = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"];
            lbQty = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
            lbUnitOfMeasure = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"];
            lbUnitPrice = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"];
            lbRowDiscount = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"];
            lbAmount = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"];
            
            lbSubTotal = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"];
            lbDiscount = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"];
            lbVAT = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbVAT"];
            lbNetAmoutExcVat = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbNetAmoutExcVat"];
            lbTotalAmount = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"];
            lbSign1 = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"];
            lbSign2 = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"];
            lbSign3 = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"];
            lbSign4 = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign4"];
            

            // Each label takes TextEn only when reportLanguage is English. Any other language
            // value falls through to TextTh, so Thai is the fallback for all of these labels.
            lbInvoiceNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelNumber.TextEn
                                                                  : LanguageCollector.FullInvLabelNumber.TextTh;
            lbSellingDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDate.TextEn
                                                                    : LanguageCollector.FullInvLabelDate.TextTh;
            lbSequence.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelSequence.TextEn
                                                                 : LanguageCollector.FullInvItemLabelSequence.TextTh;
            lbItemCode.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelItemCode.TextEn
                                                                 : LanguageCollector.FullInvItemLabelItemCode.TextTh;
            lbDescription.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDescription.TextEn
                                                                    : LanguageCollector.FullInvItemLabelDescription.TextTh;
            lbQty.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelQty.TextEn
                                                            : LanguageCollector.FullInvItemLabelQty.TextTh;
            lbUnitOfMeasure.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitOfMeasure.TextEn
                                                                      : LanguageCollector.FullInvItemLabelUnitOfMeasure.TextTh;
            lbUnitPrice.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitPrice.TextEn
                                                                  : LanguageCollector.FullInvItemLabelUnitPrice.TextTh;
            lbRowDiscount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDiscount.TextEn
                                                                    : LanguageCollector.FullInvItemLabelDiscount.TextTh;
            lbAmount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelAmount.TextEn
                                                               : LanguageCollector.FullInvItemLabelAmount.TextTh;

            lbSubTotal.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelSubTotal.TextEn
                                                                 : LanguageCollector.FullInvLabelSubTotal.TextTh;
            lbDiscount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDiscount.TextEn
                                                                 : LanguageCollector.FullInvLabelDiscount.TextTh;
            lbVAT.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelVAT.TextEn
                                                            : LanguageCollector.FullInvLabelVAT.TextTh;
            lbNetAmoutExcVat.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelNetAmountExcVAT.TextEn
                                                                       : LanguageCollector.FullInvLabelNetAmountExcVAT.TextTh;
            lbTotalAmount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelTotalAmount.TextEn
                                                                    : LanguageCollector.FullInvLabelTotalAmount.TextTh;
            lbSign1.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceivedBy.TextEn
                                                              : LanguageCollector.FullInvLabelReceivedBy.TextTh;
            lbSign2.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDeliveryBy.TextEn
                                                              : LanguageCollector.FullInvLabelDeliveryBy.TextTh;
            lbSign3.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelAuthorizedSign.TextEn
                                                              : LanguageCollector.FullInvLabelAuthorizedSign.TextTh;
            lbSign4.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceiptCashier.TextEn
                                                              : LanguageCollector.FullInvLabelReceiptCashier.TextTh;

            // The net amount including VAT is rounded to APP_Config.CurrencyDecimalShow places
            // before it is spelled out in words. Math.Round without a mode rounds half to even, so
            // with 2 places 10.125 becomes 10.12 and 10.135 becomes 10.14.
            tojGrandTotalText.Text = UTIL_Data.NumberToCurrencyString(Math.Round(UTIL_Data.ToDecimal(_invTable.Rows[0]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow), reportLanguage);

            // The receipt term is compared in upper case, so "c" and "C" both count as cash. Cash
            // clears both payment lines. Any non-cash term other than "D" or "T" matches no case
            // and leaves both objects as designed in the report.
            if (_invTable.Rows[0]["receipt_term"].ToString().ToUpper() != "C")
            {
                switch (_invTable.Rows[0]["receipt_term"].ToString().ToUpper())
                {
                    // Credit card: the card number comes from the receipt, and the card
                    // description comes from a separately opened credit card lookup that is closed
                    // before the case ends.
                    case "D": //บัตรเครดิต
                        VO_CreditCard creditCard = new VO_CreditCard();
                        creditCard.Connection = NewDbConnection();
                        creditCard.dbOpen();

                        string _cardNumber = receipt.GetCardAndChequeNo(invoiceNumber);
                        tojPaymentMode.Text = (ReportLanguage == Language.English ? "Credit card : " : "บัตรเครดิต : ") + creditCard.GetCreditCardNote(_cardNumber, ReportLanguage);
                        
                        // Only the last four characters are shown after a fixed mask. A
                        // 16-character number gives Substring(12, 4). A number of four characters
                        // or fewer prints no card line at all.
                        if (_cardNumber.Length > 4)
                            tojCardNumber.Text = (ReportLanguage == Language.English ? "Card# " : "เลขที่บัตร : ") + "xxxx-xxxx-xxxx-" + _cardNumber.Substring(_cardNumber.Length - 4, 4);
                        else
                            tojCardNumber.Text = string.Empty;

                        creditCard.dbClose();
                        break;
                    // Credit sale: only the marker text is printed and the card line is blanked.
                    case "T":
                        tojPaymentMode.Text = ReportLanguage == Language.English ? "**Credit" : "**ขายเชื่อ";
                        tojCardNumber.Text = string.Empty;
                        break;

                }

            }
            else
            {
                tojPaymentMode.Text = string.Empty;
                tojCardNumber.Text = string.Empty;
            }

            // A setting greater than zero is treated as the id of a footer text to load. Zero or a
            // negative value skips the lookup, and tojReceiptNote keeps its design text. The
            // setting is read a second time to pass the id to GetFooterText.
            if (_comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0)
            {
                DTO_Sal_InvoiceFooter saleFooterText = new DTO_Sal_InvoiceFooter();
                saleFooterText.Connection = NewDbConnection();
                saleFooterText.dbOpen();

                tojReceiptNote.Text = saleFooterText.GetFooterText(_comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), this.reportLanguage);
                saleFooterText.dbClose();
            }



            // Without a header, everything above tojLine1 is removed and Section2 shrinks by that
            // amount. For example, if tojLine1.Top is 1200 and the section is 2000 high, the lines
            // and column labels move up by 1200 and the section becomes 800.
            if (headerFormat == ReportHeaderFormat.NoHeader)
            {
                int _section2Height = _rpt.Section2.Height;
                // The offset is captured before any object moves. tojLine1.Top is 0 after its own
                // subtraction, so reading it later would shift nothing else.
                int _line1Top = tojLine1.Top;

                // The invoice number and date objects are pinned to the top and suppressed, so
                // after the shrink they neither print nor sit outside the smaller section.
                lbInvoiceNo.Top = 0;
                lbInvoiceNo.ObjectFormat.EnableSuppress = true;
                invoiceno1.Top = 0;
                invoiceno1.ObjectFormat.EnableSuppress = true;
                lbSellingDate.Top = 0;
                lbSellingDate.ObjectFormat.EnableSuppress = true;
                sellingdate1.Top = 0;
                sellingdate1.ObjectFormat.EnableSuppress = true;

                // Every column label moves by the same offset, which keeps their spacing relative
                // to the two lines unchanged.
                tojLine1.Top -= _line1Top;
                tojLine2.Top -= _line1Top;
                lbSequence.Top -= _line1Top;
                lbItemCode.Top -= _line1Top;
                lbDescription.Top -= _line1Top;
                lbQty.Top -= _line1Top;
                lbUnitOfMeasure.Top -= _line1Top;
                lbUnitPrice.Top -= _line1Top;
                lbRowDiscount.Top -= _line1Top;
                lbAmount.Top -= _line1Top;

                
                _section2Height -= _line1Top;

                _rpt.Section2.Height = _section2Height;

            }

            // The notice text is filled only when the detail object raises ShowVatExcemptNotice.
            // Otherwise lbNoticeVatExcempt keeps whatever text the report design gives it.
            if (invoiceDetail.ShowVatExcemptNotice)
            {
                TextObject tojVatNotice = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
                tojVatNotice.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn
                                                                       : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh;

            }

            // This runs after all labels are set, so blanking a signature block here overrides the
            // language text assigned earlier. Reversing the order would bring the labels back.
            switch (this.billType)
            {
                case SaleBillType.ReceiptAndInvoice:
                    break;
                // A receipt keeps only the fourth (cashier) signature block. The received-by,
                // delivery-by and authorized blocks lose both their label and their blank line.
                case SaleBillType.Receipt:
                    lbSign1.Text = "";
                    lbSign2.Text = "";
                    lbSign3.Text = "";
                    
                    blankSign1.Text = "";
                    blankSign2.Text = "";
                    blankSign3.Text = "";
                    break;
                // Invoice and delivery order keep the first three signature blocks and clear only
                // the cashier block. ReceiptAndInvoice leaves all four blocks.
                case SaleBillType.Invoice:
                    lbSign4.Text = "";
                    blankSign4.Text = "";
                    break;
                case SaleBillType.DeliveryOrder:
                    lbSign4.Text = "";
                    blankSign4.Text = "";
                    break;
            }



            // The four connections opened at the start are closed in reverse order of opening once
            // all queries are done. The report object keeps its bound DataTables after the
            // connections close.
            _comSetting.dbClose();
            receipt.dbClose();
            invoiceDetail.dbClose();
            invoice.dbClose();

            return _rpt;
        }

    }
}
