/*
 * Builds an A5 sale invoice as a Crystal Reports document for one invoice number. GetReportSource
 * opens a separate connection for each data object and loads the invoice header and detail rows
 * into the report's two tables. It then fills captions in English or Thai, the grand total in
 * words, the payment mode and an optional footer note. Depending on header format and bill type,
 * it also hides header fields or signature blocks. The invoiceNumber, showDate, reportLanguage,
 * saleItemSortBy, headerFormat and billType values are inherited and must be set before the call.
 * On a normal return, each data object opened here has been closed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;


namespace BradeLix
{
    public class RPE_FORM_Sale_A5_VAT_Min : RPE_FORM_BASE_Invoice 
    {


        public RPE_FORM_Sale_A5_VAT_Min()
            : base()
        {

        }

        /// <summary>
        /// The invoice must exist, because row 0 of the header table is read without a row count
        /// check for the grand total and the receipt term.
        /// </summary>
        public CR_FORM_Sale_A5_VAT_Min GetReportSource()
        {
            CR_FORM_Sale_A5_VAT_Min rpt = new CR_FORM_Sale_A5_VAT_Min();
            DTO_Sal_Invoice dtoObj = new DTO_Sal_Invoice();

            // Each data object gets its own new connection, opened here and closed just before the
            // report is returned.
            dtoObj.Connection = NewDbConnection();
            dtoObj.dbOpen();

            DataTable tableInvoice = dtoObj.GetReportDataFromTable(this.invoiceNumber, this.showDate);
            decimal vatRate=dtoObj.GetVatRate(this.invoiceNumber);


            DTO_Sal_InvoiceDetail dtoDetail = new DTO_Sal_InvoiceDetail();
            dtoDetail.Connection = NewDbConnection();
            dtoDetail.dbOpen();
            DataTable tableInvoiceDetail = null;
            // Both detail queries take the same invoice, casing, language and sort order. The
            // grouped variant is used only when groupRowByItemAndUnit is set.
            if (this.groupRowByItemAndUnit)
            {
                tableInvoiceDetail = dtoDetail.GetReportDataFromTable_GroupRow(this.invoiceNumber, CharacterCasing.Normal, this.reportLanguage, this.saleItemSortBy);
            }
            else
            {
                tableInvoiceDetail = dtoDetail.GetReportDataFromTable(this.invoiceNumber, CharacterCasing.Normal, this.reportLanguage, this.saleItemSortBy);
            }
            

            DTO_Sal_Receipt dtoReceipt = new DTO_Sal_Receipt();
            dtoReceipt.Connection = NewDbConnection();
            dtoReceipt.dbOpen();

            DTO_Sys_ComSetting dtoComsetting = new DTO_Sys_ComSetting();
            dtoComsetting.Connection = NewDbConnection();
            dtoComsetting.dbOpen();


            // These table names must match the tables defined in the report design, or the lookup
            // fails at run time.
            rpt.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(tableInvoice);
            rpt.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(tableInvoiceDetail);

            // Report objects are fetched by section and object name and then cast. Each name and
            // type must match the report design, or the lookup or the cast throws.
            TextObject tojLine1 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojLine1"];
            TextObject tojLine2 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojLine2"];
            
            TextObject tojGrandTotalText = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];

            TextObject sign1 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign1"];
            TextObject sign2 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign2"];
            TextObject sign3 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign3"];
            TextObject sign4 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign4"];

            TextObject label0 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
            FieldObject data0 = (FieldObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["invoiceno1"];

            TextObject label1 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
            FieldObject data1 = (FieldObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["sellingdate1"];

            TextObject label2 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"];
            TextObject label3 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
            TextObject label4 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"];
            TextObject label5 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
            TextObject label6 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"];
            TextObject label7 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"];
            TextObject label8 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"];
            TextObject label9 = (TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"];
            TextObject label10 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"];
            TextObject label11 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"];
            TextObject label12 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbVAT"];
            TextObject label13 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbNetAmoutExcVat"];
            TextObject label14 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"];
            TextObject label15 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"];
            TextObject label16 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"];
            TextObject label17 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"];
            TextObject label18 = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign4"];


            TextObject tojPaymentMode = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"];
            TextObject tojCardNumber = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"];
            TextObject tojReceiptNote = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"];

            // Each caption uses the English text only when reportLanguage is English. Any other
            // language value falls back to the Thai text.
            label0.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvLabelNumber.TextEn : LanguageCollector.FullInvLabelNumber.TextTh;
            label1.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvLabelDate.TextEn : LanguageCollector.FullInvLabelDate.TextTh;
            label2.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelSequence.TextEn : LanguageCollector.FullInvItemLabelSequence.TextTh;
            label3.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelItemCode.TextEn : LanguageCollector.FullInvItemLabelItemCode.TextTh;
            label4.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDescription.TextEn : LanguageCollector.FullInvItemLabelDescription.TextTh;
            label5.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelQty.TextEn : LanguageCollector.FullInvItemLabelQty.TextTh;
            label6.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitOfMeasure.TextEn : LanguageCollector.FullInvItemLabelUnitOfMeasure.TextTh;
            label7.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitPrice.TextEn : LanguageCollector.FullInvItemLabelUnitPrice.TextTh;
            label8.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDiscount.TextEn : LanguageCollector.FullInvItemLabelDiscount.TextTh;
            label9.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelAmount.TextEn : LanguageCollector.FullInvItemLabelAmount.TextTh;
            label10.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvLabelSubTotal.TextEn : LanguageCollector.FullInvLabelSubTotal.TextTh;
            label11.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvLabelDiscount.TextEn : LanguageCollector.FullInvLabelDiscount.TextTh;
            label12.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvLabelVAT.TextEn : LanguageCollector.FullInvLabelVAT.TextTh;
            label13.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvLabelNetAmountExcVAT.TextEn : LanguageCollector.FullInvLabelNetAmountExcVAT.TextTh;
            label14.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvLabelTotalAmount.TextEn : LanguageCollector.FullInvLabelTotalAmount.TextTh;
            label15.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceivedBy.TextEn : LanguageCollector.FullInvLabelReceivedBy.TextTh;
            label16.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvLabelDeliveryBy.TextEn : LanguageCollector.FullInvLabelDeliveryBy.TextTh;
            label17.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvLabelAuthorizedSign.TextEn : LanguageCollector.FullInvLabelAuthorizedSign.TextTh;
            label18.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceiptCashier.TextEn : LanguageCollector.FullInvLabelReceiptCashier.TextTh;


            // The total is rounded to APP_Config.CurrencyDecimalShow places before conversion to
            // words. Math.Round on a decimal rounds halves to even, so 1234.565 at 2 places
            // becomes 1234.56.
            tojGrandTotalText.Text = UTIL_Data.NumberToCurrencyString(Math.Round(UTIL_Data.ToDecimal(tableInvoice.Rows[0]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow), this.reportLanguage);


            // The receipt term is upper-cased before comparison. "C" blanks both payment lines and
            // "D" and "T" fill them. Any other value leaves both text objects as the report design
            // has them.
            if (tableInvoice.Rows[0]["receipt_term"].ToString().ToUpper() == "C")
            {
                tojPaymentMode.Text = string.Empty;
                tojCardNumber.Text = string.Empty;
            }
            else
            {
                switch (tableInvoice.Rows[0]["receipt_term"].ToString().ToUpper())
                {
                    case "D":
                        VO_CreditCard voCardType = new VO_CreditCard();
                        voCardType.Connection = NewDbConnection();
                        voCardType.dbOpen();
                        // The card note comes from the credit card lookup, keyed by the card
                        // number stored on the receipt. That lookup runs on its own connection,
                        // which is closed before leaving this case.
                        string cardNo = dtoReceipt.GetCardAndChequeNo(this.invoiceNumber);
                        tojPaymentMode.Text = (this.ReportLanguage == Language.English ? "Credit card : " : "บัตรเครดิต : ") + voCardType.GetCreditCardNote(cardNo, this.ReportLanguage);
                        // Only the last four characters are printed behind a fixed mask, e.g.
                        // 4111222233334444 prints xxxx-xxxx-xxxx-4444. A number of four characters
                        // or fewer prints nothing.
                        if (cardNo.Length > 4)
                            tojCardNumber.Text = (this.ReportLanguage == Language.English ? "Card# " : "เลขที่บัตร : ") + "xxxx-xxxx-xxxx-" + cardNo.Substring(cardNo.Length - 4, 4);
                        else
                            tojCardNumber.Text = string.Empty;
                        voCardType.dbClose();
                        break;

                    case "T":
                        tojPaymentMode.Text = this.ReportLanguage == Language.English ? "**Credit" : "**ขายเชื่อ";
                        tojCardNumber.Text = string.Empty;
                        break;
                }
            }


            // The footer setting is read twice: once to test that it is above zero, and again as
            // the footer id. Zero or less leaves the note text as designed.
            if (dtoComsetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0)
            {
                DTO_Sal_InvoiceFooter dtoInvoiceFooter = new DTO_Sal_InvoiceFooter();
                dtoInvoiceFooter.Connection = NewDbConnection();
                dtoInvoiceFooter.dbOpen();
                tojReceiptNote.Text = dtoInvoiceFooter.GetFooterText(dtoComsetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), this.reportLanguage);
                dtoInvoiceFooter.dbClose();
            }

            
            // With no header, the invoice number and date captions and fields are suppressed and
            // moved to the top. The line and column captions then move up by the old top of
            // tojLine1, and the section shrinks by the same amount. E.g. with tojLine1.Top 600 and
            // Section2 1500 high, everything rises by 600 and the section becomes 900 high.
            if (this.headerFormat == ReportHeaderFormat.NoHeader)
            {
                int iOldValue = rpt.Section2.Height;
                // The offset is taken before tojLine1 moves, so every object moves up by the same
                // amount.
                int iOffset = tojLine1.Top;
                label0.Top = 0;
                label0.ObjectFormat.EnableSuppress = true;
                data0.Top = 0;
                data0.ObjectFormat.EnableSuppress = true;
                label1.Top = 0;
                label1.ObjectFormat.EnableSuppress = true;
                data1.Top = 0;
                data1.ObjectFormat.EnableSuppress = true;

                tojLine1.Top -= iOffset;
                tojLine2.Top -= iOffset;
                label2.Top -= iOffset;
                label3.Top -= iOffset;
                label4.Top -= iOffset;
                label5.Top -= iOffset;
                label6.Top -= iOffset;
                label7.Top -= iOffset;
                label8.Top -= iOffset;
                label9.Top -= iOffset;

                iOldValue -= iOffset;
                rpt.Section2.Height = iOldValue;
            }


            // The flag on the detail object is checked only after the detail query above has run.
            // When it is false, the notice keeps its designed text.
            if (dtoDetail.ShowVatExcemptNotice)
            {
                TextObject lbNoticeVatExcempt = (TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
                lbNoticeVatExcempt.Text = this.reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh;
            }


            // ReceiptAndInvoice keeps every signature block. Receipt blanks the first three
            // caption and line pairs and keeps only the fourth. Invoice and DeliveryOrder blank
            // only the fourth. Any other bill type changes nothing.
            switch (this.billType)
            {
                case SaleBillType.ReceiptAndInvoice:
                    break;

                case SaleBillType.Receipt:
                    label15.Text = "";
                    label16.Text = "";
                    label17.Text = "";
                    sign1.Text = "";
                    sign2.Text = "";
                    sign3.Text = "";
                    break;

                case SaleBillType.Invoice:
                    sign4.Text = "";
                    label18.Text = "";
                    break;

                case SaleBillType.DeliveryOrder:
                    sign4.Text = "";
                    label18.Text = "";
                    break;
            }


            // These four connections were opened at the start. The card and footer connections are
            // closed inside the blocks that open them.
            dtoComsetting.dbClose();
            dtoReceipt.dbClose();
            dtoDetail.dbClose();
            dtoObj.dbClose();
            return rpt;
        }
    }
}
