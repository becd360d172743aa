/*
 * Prepares a Sale Detail A4 VAT invoice report for one invoice. It loads the invoice header and
 * the item rows into DataTables and rewrites the layout's captions in English or in the TextTh
 * strings. It also fills in the payment, amount-in-words and footer notes, and can collapse the
 * page header. Finally it binds both tables to the report. GetReportSource reads the
 * invoiceNumber, showDate, reportLanguage, saleItemSortBy and headerFormat fields, so they must be
 * set before it is called. It also needs every named Section2 and Section4 object to exist in the
 * .rpt layout with the type it is cast to.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using BradeLix;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace BradeLix
{
    public class RPE_FORM_Sale_Detail_A4_VAT : RPE_FORM_BASE_Invoice
    {

        public RPE_FORM_Sale_Detail_A4_VAT()
        {

        }

        /// <summary>
        /// Each data object gets its own connection from NewDbConnection and is opened before use;
        /// most are closed together near the end, while vocc and dsa open and close inside their
        /// own branches.
        /// </summary>
        public CR_FORM_Sale_Detail_A4_VAT GetReportSource()
        {


            CR_FORM_Sale_Detail_A4_VAT cr = new CR_FORM_Sale_Detail_A4_VAT();

            DTO_Sal_Invoice dsi = new DTO_Sal_Invoice();
            dsi.Connection = NewDbConnection();
            dsi.dbOpen();
            // Later code reads dtInvoice.Rows[0] for net_amount_inc_vat and receipt_term, so at
            // least one row must match invoiceNumber; an empty table makes that indexer throw
            // IndexOutOfRangeException.
            DataTable dtInvoice = dsi.GetReportDataFromTable(invoiceNumber, showDate);

            DTO_Sal_InvoiceDetail dsd = new DTO_Sal_InvoiceDetail();
            dsd.Connection = NewDbConnection();
            dsd.dbOpen();
            // dsd is still used after this query: its ShowVatExcemptNotice decides whether the
            // VAT-exempt notice is filled in.
            DataTable dtInvoiceDetail = dsd.GetReportDataFromTable(invoiceNumber, reportLanguage, saleItemSortBy);

            DTO_Sal_Receipt dsrec = new DTO_Sal_Receipt();
            dsrec.Connection = NewDbConnection();
            // dsrec is queried only in the "D" payment branch, for the stored card number.
            dsrec.dbOpen();


            DTO_Sys_ComSetting dcs = new DTO_Sys_ComSetting();
            dcs.Connection = NewDbConnection();
            // dcs is used only to look up the footer setting for APP_Config.ClientId.
            dcs.dbOpen();


            // tojLine1's Top is the reference offset when the header is collapsed; tojLine2 moves
            // by the same amount.
            TextObject tbLine1 = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["tojLine1"];
            TextObject tbLine2 = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["tojLine2"];


            TextObject tbGrandTotalText = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];


            // The first four Section2 objects form the invoice number and date header and are
            // suppressed under NoHeader; the column captions below them are shifted up instead.
            TextObject tbInvoiceNo = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
            FieldObject foInvoiceNo = (FieldObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["invoiceno1"];
            TextObject tbSellingDate = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
            FieldObject foSellingDate = (FieldObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["sellingdate1"];
            TextObject tbSeq = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"];
            TextObject tbItemCode = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
            TextObject tbItemName = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"];
            TextObject tbLotNo = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbLotNo"];
            TextObject tbMfgLotNo = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbMfgLotNo"];
            TextObject tbExpDate = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbExpireDate"];
            TextObject tbQty = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
            TextObject tbUom = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"];
            TextObject tbUnitPrice = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"];
            TextObject tbDiscount = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"];
            TextObject tbAmount = (TextObject)cr.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"];

            TextObject tbSubTotal = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"];
            TextObject tbSubTotalDiscount = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"];
            TextObject tbVatLabel = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["lbVAT"];
            TextObject tbNetAmountExcVatLabel = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["lbNetAmoutExcVat"];
            TextObject tbTotalAmountLabel = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"];
            TextObject tbSign1 = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"];
            TextObject tbSign2 = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"];
            TextObject tbSign3 = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"];


            TextObject tbPaymentModeNote = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"];
            TextObject tbExtraPayNote = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"];
            TextObject tbReceiptNote = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"];

            // Each label takes TextEn only when reportLanguage is English and TextTh for any other
            // value, so a third language would still show the TextTh strings.
            tbInvoiceNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelNumber.TextEn : LanguageCollector.FullInvLabelNumber.TextTh;

            tbSellingDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDate.TextEn : LanguageCollector.FullInvLabelDate.TextTh;
            tbSeq.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelSequence.TextEn : LanguageCollector.FullInvItemLabelSequence.TextTh;
            tbItemCode.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelItemCode.TextEn : LanguageCollector.FullInvItemLabelItemCode.TextTh;
            tbItemName.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDescription.TextEn : LanguageCollector.FullInvItemLabelDescription.TextTh;
            tbLotNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelLotNo.TextEn : LanguageCollector.FullInvItemLabelLotNo.TextTh;
            tbMfgLotNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelMfgLotNo.TextEn : LanguageCollector.FullInvItemLabelMfgLotNo.TextTh;
            tbExpDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelExpireDate.TextEn : LanguageCollector.FullInvItemLabelExpireDate.TextTh;
            tbQty.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelQty.TextEn : LanguageCollector.FullInvItemLabelQty.TextTh;
            tbUom.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitOfMeasure.TextEn : LanguageCollector.FullInvItemLabelUnitOfMeasure.TextTh;
            tbUnitPrice.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitPrice.TextEn : LanguageCollector.FullInvItemLabelUnitPrice.TextTh;
            tbDiscount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDiscount.TextEn : LanguageCollector.FullInvItemLabelDiscount.TextTh;
            tbAmount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelAmount.TextEn : LanguageCollector.FullInvItemLabelAmount.TextTh;


            tbSubTotal.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelSubTotal.TextEn : LanguageCollector.FullInvLabelSubTotal.TextTh;
            tbSubTotalDiscount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDiscount.TextEn : LanguageCollector.FullInvLabelDiscount.TextTh;
            tbVatLabel.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelVAT.TextEn : LanguageCollector.FullInvLabelVAT.TextTh;
            tbNetAmountExcVatLabel.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelNetAmountExcVAT.TextEn : LanguageCollector.FullInvLabelNetAmountExcVAT.TextTh;
            tbTotalAmountLabel.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelTotalAmount.TextEn : LanguageCollector.FullInvLabelTotalAmount.TextTh;

            tbSign1.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceivedBy.TextEn : LanguageCollector.FullInvLabelReceivedBy.TextTh;
            tbSign2.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDeliveryBy.TextEn : LanguageCollector.FullInvLabelDeliveryBy.TextTh;
            tbSign3.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelAuthorizedSign.TextEn : LanguageCollector.FullInvLabelAuthorizedSign.TextTh;

            // The amount in words is built from net_amount_inc_vat after rounding to
            // APP_Config.CurrencyDecimalShow places; Math.Round rounds halves to even by default,
            // so 10.125 with 2 places becomes 10.12 before NumberToCurrencyString.
            tbGrandTotalText.Text = UTIL_Data.NumberToCurrencyString(Math.Round(UTIL_Data.ToDecimal(dtInvoice.Rows[0]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow), reportLanguage);

            // receipt_term goes through ToString().ToUpper(), so "c" matches "C" and blanks both
            // notes; a DBNull becomes an empty string and, like any code other than C, D or T,
            // leaves both notes with the text the layout already holds.
            if (dtInvoice.Rows[0]["receipt_term"].ToString().ToUpper() == "C")
            {
                tbPaymentModeNote.Text = string.Empty;
                tbExtraPayNote.Text = string.Empty;
            }
            else
            {
                switch (dtInvoice.Rows[0]["receipt_term"].ToString().ToUpper())
                {
                    case "D":
                        VO_CreditCard vocc = new VO_CreditCard();
                        vocc.Connection = NewDbConnection();
                        vocc.dbOpen();

                        // The same card number feeds GetCreditCardNote for the payment-mode text
                        // and the masked number below.
                        string creditCardNo = dsrec.GetCardAndChequeNo(invoiceNumber);
                        tbPaymentModeNote.Text = (ReportLanguage == Language.English ? "Credit card : " : "บัตรเครดิต : ") + vocc.GetCreditCardNote(creditCardNo, ReportLanguage);

                        // Only the last four characters follow a fixed three-group mask whatever
                        // the length: "123456" gives "xxxx-xxxx-xxxx-3456", while four characters
                        // or fewer leave the note blank.
                        if (creditCardNo.Length > 4)
                            tbExtraPayNote.Text = (ReportLanguage == Language.English ? "Card# " : "เลขที่บัตร : ") +
                                "xxxx-xxxx-xxxx-" + creditCardNo.Substring(creditCardNo.Length - 4, 4);
                        else
                            tbExtraPayNote.Text = string.Empty;

                        // vocc's connection lives only inside this branch.
                        vocc.dbClose();
                        break;
                    case "T":
                        // "T" writes a fixed marker in place of the payment mode and clears the
                        // extra note.
                        tbPaymentModeNote.Text = ReportLanguage == Language.English ? "**Credit" : "**ขายเชื่อ";
                        tbExtraPayNote.Text = string.Empty;
                        break;
                }
            }

            // A value above zero is used as the footer id and is read a second time for the
            // lookup; zero or less leaves tojReceiptNote as the layout has it.
            if (dcs.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0)
            {
                DTO_Sal_InvoiceFooter dsa = new DTO_Sal_InvoiceFooter();
                dsa.Connection = NewDbConnection();
                dsa.dbOpen();
                tbReceiptNote.Text = dsa.GetFooterText(dcs.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), this.reportLanguage);
                dsa.dbClose();
            }

            // NoHeader removes the space above tojLine1. The lines and the column captions move up
            // by tojLine1's Top, and Section2 shrinks by the same amount.
            if (this.headerFormat == ReportHeaderFormat.NoHeader)
            {
                int headH, offSetTop;

                // For example, with Section2 1800 high and tojLine1 at Top 600, the captions move
                // up 600, tojLine1 lands at 0 and Section2 becomes 1200 high.
                headH = cr.Section2.Height;
                offSetTop = tbLine1.Top;

                //Hide Header Label
                tbInvoiceNo.Top = 0; tbInvoiceNo.ObjectFormat.EnableSuppress = true;
                // The four header objects are suppressed and also placed at Top 0, which keeps
                // them inside the section once its height is reduced.
                foInvoiceNo.Top = 0; foInvoiceNo.ObjectFormat.EnableSuppress = true;
                tbSellingDate.Top = 0; tbSellingDate.ObjectFormat.EnableSuppress = true;
                foSellingDate.Top = 0; foSellingDate.ObjectFormat.EnableSuppress = true;

                tbLine1.Top -= offSetTop;
                tbLine2.Top -= offSetTop;
                tbSeq.Top -= offSetTop;
                tbItemCode.Top -= offSetTop;
                tbItemName.Top -= offSetTop;
                tbLotNo.Top -= offSetTop;
                tbMfgLotNo.Top -= offSetTop;
                tbExpDate.Top -= offSetTop;
                tbQty.Top -= offSetTop;
                tbUom.Top -= offSetTop;
                tbUnitPrice.Top -= offSetTop;
                tbDiscount.Top -= offSetTop;
                tbAmount.Top -= offSetTop;

                // The height shrinks only after every object has moved up by the same offset, so
                // all of them still lie within the reduced height.
                headH -= offSetTop;
                cr.Section2.Height = headH;
            }

            // Without the flag, lbNoticeVatExcempt keeps the text from the layout.
            if (dsd.ShowVatExcemptNotice)
            {
                TextObject tbVatExemptNotice;
                tbVatExemptNotice = (TextObject)cr.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
                tbVatExemptNotice.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh;                
            }

            // Closing happens after every query, and the filled DataTables stay usable because
            // they hold their rows in memory.
            dcs.dbClose();
            dsrec.dbClose();
            dsd.dbClose();
            dsi.dbClose();


            // Binding comes last, after all text edits. The table names must match the layout's
            // database tables, each of which takes its own DataTable.
            cr.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(dtInvoice);
            cr.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(dtInvoiceDetail);


            return cr;
        }


    }
}
