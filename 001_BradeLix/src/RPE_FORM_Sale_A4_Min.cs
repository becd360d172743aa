/*
 * Builds the A4 sale receipt or invoice form for one invoice and returns it ready to show.
 * GetReportSource opens a separate connection for each data object, loads the invoice header and
 * detail tables, and binds them to the report's two tables. It then looks up the design's text
 * objects by name and fills in labels in the chosen language, the amount text, payment mode, card
 * number and footer note. Next it hides the header block when no header is wanted and blanks the
 * signature boxes that do not fit the bill type. All data objects are closed only at the end,
 * because the payment and footer steps still use them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace BradeLix
{
    /// <summary>
    /// Contains function that process "การพิมพ์ใบเสร็จรับเงิน/ใบขายสินค้าแบบ A4" 
    /// </summary>
    public class RPE_FORM_Sale_A4_Min : RPE_FORM_BASE_Invoice
    {
        public RPE_FORM_Sale_A4_Min()
        {
        }

        /// <summary>
        /// Provides data-source table to "BradeLix.CR_FORM_Sale_A4_Min".
        /// </summary>
        public CR_FORM_Sale_A4_Min GetReportSource()
        {
            CR_FORM_Sale_A4_Min crForm = new CR_FORM_Sale_A4_Min();

            // Each data object gets its own new connection from NewDbConnection, so the later
            // dbClose calls each close only their own connection.
            DTO_Sal_Invoice dtoInvoice = new DTO_Sal_Invoice();
            dtoInvoice.Connection = NewDbConnection();
            dtoInvoice.dbOpen();
            // Later steps read Rows[0] of this table, so the invoice must return at least one row
            // or the amount and payment steps throw.
            DataTable dtbInvoice = dtoInvoice.GetReportDataFromTable(invoiceNumber, showDate);
            decimal vatRate = dtoInvoice.GetVatRate(invoiceNumber);

            DTO_Sal_InvoiceDetail dtoInvoiceDetail = new DTO_Sal_InvoiceDetail();
            dtoInvoiceDetail.Connection = NewDbConnection();
            dtoInvoiceDetail.dbOpen();
            DataTable dtbInvoiceDetail = null;

            // The grouped variant is used when rows are to be merged by item and unit; both calls
            // take the same language and sort order, so the report layout does not change.
            if (groupRowByItemAndUnit)
            {
                dtbInvoiceDetail = dtoInvoiceDetail.GetReportDataFromTable_GroupRow(invoiceNumber,
                CharacterCasing.Normal, reportLanguage, saleItemSortBy);
            }
            else
            {
                dtbInvoiceDetail = dtoInvoiceDetail.GetReportDataFromTable(invoiceNumber,
                CharacterCasing.Normal, reportLanguage, saleItemSortBy);
            }

            DTO_Sal_Receipt dtoReceipt = new DTO_Sal_Receipt();
            dtoReceipt.Connection =NewDbConnection();
            dtoReceipt.dbOpen();

            DTO_Sys_ComSetting dtoSetting = new DTO_Sys_ComSetting();
            dtoSetting.Connection = NewDbConnection();
            dtoSetting.dbOpen();

            // The names are the table names inside the report design, and they must match exactly
            // or the data is not bound.
            crForm.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(dtbInvoice);
            crForm.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(dtbInvoiceDetail);

            // Flexible Object Name

            TextObject tojLine1 = (TextObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["tojLine1"];
            TextObject tojLine2 = (TextObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["tojLine2"];

            // Each lookup needs the object name to exist in that section of the report design, and
            // the cast needs the object to be of that type; renaming an object in the design
            // breaks these lines.
            TextObject tojGrandTotalText = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];
            TextObject blankSign1 = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["blankSign1"];
            TextObject blankSign2 = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["blankSign2"];
            TextObject blankSign3 = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["blankSign3"];
            TextObject blankSign4 = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["blankSign4"];

            TextObject lbInvoiceNo = (TextObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
            FieldObject invoiceno1 = (FieldObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["invoiceno1"];
            TextObject lbSellingDate = (TextObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
            FieldObject sellingdate1 = (FieldObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["sellingdate1"];

            TextObject lbSequence = (TextObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"];
            TextObject lbItemCode = (TextObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
            TextObject lbDescription = (TextObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"];
            TextObject lbQty = (TextObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
            TextObject lbUnitOfMeasure = (TextObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"];
            TextObject lbUnitPrice = (TextObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"];
            TextObject lbRowDiscount = (TextObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"];
            TextObject lbAmount = (TextObject)crForm.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"];

            TextObject lbSubTotal = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"];
            TextObject lbDiscount = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"];
            TextObject lbTotalAmount = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"];

            TextObject lbSign1 = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"];
            TextObject lbSign2 = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"];
            TextObject lbSign3 = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"];
            TextObject lbSign4 = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["lbSign4"];

            TextObject tojPaymentMode = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"];
            TextObject tojCardNumber =
                (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"];
            TextObject tojReceiptNote = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"];

            // Any language other than English falls to the Thai text, so only the English value
            // picks the English label.
            lbInvoiceNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelNumber.TextEn : LanguageCollector.FullInvLabelNumber.TextTh;
            lbSellingDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDate.TextEn : LanguageCollector.FullInvLabelDate.TextTh;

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

            // The net amount with VAT is first rounded to the number of decimals the currency
            // shows, then turned into text. For example, with 2 decimals 1234.567 becomes 1234.57;
            // Math.Round rounds a midpoint to even, so 0.125 becomes 0.12.
            tojGrandTotalText.Text = UTIL_Data.NumberToCurrencyString(Math.Round(UTIL_Data.ToDecimal(dtbInvoice.Rows[0]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow), reportLanguage);

            // For term "C" the payment lines are cleared. Terms other than "C", "D" and "T" leave
            // whatever text the design holds.
            if (dtbInvoice.Rows[0]["receipt_term"].ToString().ToUpper() == "C")
            {
                tojPaymentMode.Text = string.Empty;
                tojCardNumber.Text = string.Empty;
            }
            else
            {
                switch (dtbInvoice.Rows[0]["receipt_term"].ToString().ToUpper())
                {
                    // The credit card note is looked up by the card or cheque number stored on the
                    // receipt for this invoice, using a lookup object with its own connection that
                    // is closed inside this case.
                    case "D":
                        VO_CreditCard voCc = new VO_CreditCard();
                        voCc.Connection = NewDbConnection();
                        voCc.dbOpen();
                        string cardno = dtoReceipt.GetCardAndChequeNo(invoiceNumber);
                        tojPaymentMode.Text = (ReportLanguage == Language.English ? "Credit card : " : "บัตรเครดิต : ") + voCc.GetCreditCardNote(cardno, ReportLanguage);
                        // Only the last four digits are shown. For example, "1234567890123456" has
                        // length 16, so Substring(12, 4) gives "3456" and the line reads
                        // "xxxx-xxxx-xxxx-3456". A number of four characters or fewer prints no
                        // card line.
                        if (cardno.Length > 4)
                            tojCardNumber.Text = (ReportLanguage == Language.English ? "Card# " : "เลขที่บัตร : ") +
                            "xxxx-xxxx-xxxx-" + cardno.Substring(cardno.Length - 4, 4);
                        else
                            tojCardNumber.Text = string.Empty;
                        voCc.dbClose();
                        break;
                    // A "T" term shows only the credit sale marker and no card number.
                    case "T":
                        tojPaymentMode.Text = ReportLanguage == Language.English ? "**Credit" : "**ขายเชื่อ";
                        tojCardNumber.Text = string.Empty;
                        break;
                    default:
                        // Do nothing
                        break;
                }
            }

            // A footer id above zero means a footer text is set for this client; the same setting
            // is read again to get the id passed to GetFooterText.
            if (dtoSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0)
            {
                DTO_Sal_InvoiceFooter dtoFooter = new DTO_Sal_InvoiceFooter();
                dtoFooter.Connection = NewDbConnection();
                dtoFooter.dbOpen();
                tojReceiptNote.Text = dtoFooter.GetFooterText(dtoSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), reportLanguage);
                dtoFooter.dbClose();
            }

            // When no header is wanted, the invoice number and date are hidden and the line and
            // column labels move up to the top of Section2. The section then shrinks by the same
            // amount.
            if (headerFormat == ReportHeaderFormat.NoHeader)
            {
                //
                // จะต้องซ่อนส่วน Header และ Line แล้วย้ายฟิล
                // มาแทนที่ส่วน Header
                //
                int nSection2Height = crForm.Section2.Height;
                // The top of the first line is the offset used for the move, so everything above
                // that line is the space removed.
                int nOrigTop = tojLine1.Top;
                

                lbInvoiceNo.Top = 0;
                lbInvoiceNo.ObjectFormat.EnableSuppress = true;
                invoiceno1.Top = 0;
                invoiceno1.ObjectFormat.EnableSuppress = true;
                lbSellingDate.Top = 0;
                lbSellingDate.ObjectFormat.EnableSuppress = true;
                sellingdate1.Top = 0;
                sellingdate1.ObjectFormat.EnableSuppress = true;

                
                // Example: if tojLine1.Top is 1200 and Section2 is 2000 high, both lines and all
                // column labels move up by 1200, tojLine1 ends at 0, and the section height
                // becomes 800.
                tojLine1.Top -= nOrigTop;
                tojLine2.Top -= nOrigTop;

                lbSequence.Top -= nOrigTop;
                lbItemCode.Top -= nOrigTop;
                lbDescription.Top -= nOrigTop;
                lbQty.Top -= nOrigTop;
                lbUnitOfMeasure.Top -= nOrigTop;
                lbUnitPrice.Top -= nOrigTop;
                lbRowDiscount.Top -= nOrigTop;
                lbAmount.Top -= nOrigTop;

                // The height is set after the objects have moved, so no object is left below the
                // new bottom of the section.
                nSection2Height -= nOrigTop;
                crForm.Section2.Height = nSection2Height;
            }

            // The exempt notice text is filled in only when the detail data object sets this flag;
            // otherwise the notice object keeps its design text.
            if (dtoInvoiceDetail.ShowVatExcemptNotice)
            {
                TextObject lbNoticeVatExcempt = (TextObject)crForm.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
                lbNoticeVatExcempt.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh;
            }

            // The signature labels were already filled in by language above. This switch then
            // blanks them by bill type. A combined receipt and invoice keeps all four, a receipt
            // keeps only the fourth, and an invoice or delivery order keeps the first three.
            switch (billType)
            {
                case SaleBillType.ReceiptAndInvoice:
                    // Do nothing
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
                default:
                    break;
            }

            // The connections are closed last because the receipt and setting objects are still
            // used in the payment and footer steps above.
            dtoSetting.dbClose();
            dtoReceipt.dbClose();
            dtoInvoiceDetail.dbClose();
            dtoInvoice.dbClose();

            return crForm;
        }
    }
}
