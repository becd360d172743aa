/*
 * Builds a ready-to-display A5 sale invoice report from one invoice. It loads the invoice header
 * and detail rows through data objects and binds them to the report's two tables. It then fills
 * bilingual labels, the grand total in words, the payment line, an optional footer note, a VAT
 * exempt notice and the signature blocks. Behaviour is driven by fields from the base class
 * RPE_FORM_BASE_Invoice: invoiceNumber, showDate, reportLanguage, saleItemSortBy,
 * groupRowByItemAndUnit, headerFormat and billType. Each data object gets its own connection from
 * NewDbConnection. The four main connections stay open for the whole method and are closed just
 * before the report is returned.
 */
namespace BradeLix
{
    using System;

    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Data.Odbc;

    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using CrystalDecisions.Windows.Forms;
    using System.Data;

    #region << RPE Filter Position >>
    /// <summary>
    /// RPE Invoice A5 size Minimize Layout
    /// </summary>
    public class RPE_FORM_Sale_A5_Min : RPE_FORM_BASE_Invoice
    {
        #region << Constructor >>
        public RPE_FORM_Sale_A5_Min()
        {

        }
		#endregion
		#region << Method >>
		/// <summary>
		/// Works in a fixed order: open data objects and query, bind the tables, look up report
		/// objects by name, set label text, then adjust payment, footer, header layout, notice and
		/// signature text. Every object lookup uses names that must exist in the
		/// CR_FORM_Sale_A5_Min layout. A missing name makes the cast or indexer fail before the
		/// report is returned.
		/// </summary>
		public CR_FORM_Sale_A5_Min GetReportSource()
        {
            CR_FORM_Sale_A5_Min RPE = new CR_FORM_Sale_A5_Min();

            DTO_Sal_Invoice dtoInv = new DTO_Sal_Invoice();
            dtoInv.Connection = NewDbConnection();

            dtoInv.dbOpen();
            // Later steps read Rows[0] of this table for the total and the payment term. The query
            // must therefore return at least one row, or indexing throws.
            DataTable dtbInv = dtoInv.GetReportDataFromTable(invoiceNumber, showDate);
            decimal vatRate = dtoInv.GetVatRate(invoiceNumber);

            DTO_Sal_InvoiceDetail dtoDetail = new DTO_Sal_InvoiceDetail();
            dtoDetail.Connection = NewDbConnection();
            dtoDetail.dbOpen();

            DataTable dtbIDetail = null;
            // Chooses between the _GroupRow query and the plain query. Both take the same invoice,
            // casing, language and sort arguments.
            if (groupRowByItemAndUnit)
                dtbIDetail = dtoDetail.GetReportDataFromTable_GroupRow(invoiceNumber, CharacterCasing.Normal, reportLanguage, saleItemSortBy);
            else
                dtbIDetail = dtoDetail.GetReportDataFromTable(invoiceNumber, CharacterCasing.Normal, reportLanguage, saleItemSortBy);

            // The receipt data object is only queried in the credit card branch, but it is opened
            // here and closed at the end either way.
            DTO_Sal_Receipt dtoReceipt = new DTO_Sal_Receipt();
            dtoReceipt.Connection = NewDbConnection();
            dtoReceipt.dbOpen();

            // Company settings are read later to decide whether a footer note is shown.
            DTO_Sys_ComSetting dtoComS = new DTO_Sys_ComSetting();
            dtoComS.Connection = NewDbConnection();
            dtoComS.dbOpen();

            // The table names must match the tables defined in the report file. Binding happens
            // before any text is set, but the order of these two blocks is independent.
            RPE.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(dtbInv);
            RPE.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(dtbIDetail);

            // Section2 holds the header fields and column labels, which are shifted when the
            // header is hidden. Section4 holds the totals, payment lines, notice and signature
            // objects.
            TextObject tojLine1 = (TextObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["tojLine1"];
            TextObject tojLine2 = (TextObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["tojLine2"];

            TextObject tojGrandTotalText = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];

            TextObject blankSign1 = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["blankSign1"];
            TextObject blankSign2 = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["blankSign2"];
            TextObject blankSign3 = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["blankSign3"];
            TextObject blankSign4 = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["blankSign4"];


            //######  Text Label Set  ######//
            TextObject lbInvoiceNo = (TextObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
            FieldObject field_invoiceno1 = (FieldObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["invoiceno1"];

            TextObject lbSellingDate = (TextObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
            FieldObject field_sellingdate1 = (FieldObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["sellingdate1"];

            TextObject lbSequence = (TextObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"];
            TextObject lbItemCode = (TextObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
            TextObject lbDescription = (TextObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"];
            TextObject lbQty = (TextObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
            TextObject lbUnitOfMeasure = (TextObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"];
            TextObject lbUnitPrice = (TextObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"];
            TextObject lbRowDiscount = (TextObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"];
            TextObject lbAmount = (TextObject)RPE.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"];

            TextObject lbSubTotal = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"];
            TextObject lbDiscount = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"];
            TextObject lbTotalAmount = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"];

            TextObject lbSign1 = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"];
            TextObject lbSign2 = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"];
            TextObject lbSign3 = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"];
            TextObject lbSign4 = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["lbSign4"];

            TextObject tojPaymentMode = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"];
            TextObject tojCardNumber = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"];
            TextObject tojReceiptNote = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"];

            //######  Language #######//
            lbInvoiceNo.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelNumber.TextEn : LanguageCollector.FullInvLabelNumber.TextTh;
            // Each label takes the English text when reportLanguage is English. Every other
            // language value gets the Thai text.
            lbSellingDate.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelDate.TextEn : LanguageCollector.FullInvLabelDate.TextTh;

            lbSequence.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelSequence.TextEn : LanguageCollector.FullInvItemLabelSequence.TextTh;
            lbItemCode.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelItemCode.TextEn : LanguageCollector.FullInvItemLabelItemCode.TextTh;
            lbDescription.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelDescription.TextEn : LanguageCollector.FullInvItemLabelDescription.TextTh;
            lbQty.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelQty.TextEn : LanguageCollector.FullInvItemLabelQty.TextTh;
            lbUnitOfMeasure.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelUnitOfMeasure.TextEn : LanguageCollector.FullInvItemLabelUnitOfMeasure.TextTh;
            lbUnitPrice.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelUnitPrice.TextEn : LanguageCollector.FullInvItemLabelUnitPrice.TextTh;
            lbRowDiscount.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelDiscount.TextEn : LanguageCollector.FullInvItemLabelDiscount.TextTh;
            lbAmount.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelAmount.TextEn : LanguageCollector.FullInvItemLabelAmount.TextTh;

            lbSubTotal.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelSubTotal.TextEn : LanguageCollector.FullInvLabelSubTotal.TextTh;
            lbDiscount.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelDiscount.TextEn : LanguageCollector.FullInvLabelDiscount.TextTh;
            lbTotalAmount.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelTotalAmount.TextEn : LanguageCollector.FullInvLabelTotalAmount.TextTh;

            lbSign1.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelReceivedBy.TextEn : LanguageCollector.FullInvLabelReceivedBy.TextTh;
            lbSign2.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelDeliveryBy.TextEn : LanguageCollector.FullInvLabelDeliveryBy.TextTh;
            lbSign3.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelAuthorizedSign.TextEn : LanguageCollector.FullInvLabelAuthorizedSign.TextTh;
            lbSign4.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelReceiptCashier.TextEn : LanguageCollector.FullInvLabelReceiptCashier.TextTh;


            // The net amount including VAT is rounded to APP_Config.CurrencyDecimalShow places,
            // then spelled out in the report language. Math.Round on a decimal rounds a midpoint
            // to even by default. For example, 1234.565 with 2 places becomes 1234.56, while
            // 1234.567 becomes 1234.57.
            tojGrandTotalText.Text = UTIL_Data.NumberToCurrencyString(Math.Round(UTIL_Data.ToDecimal(dtbInv.Rows[0]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow), reportLanguage);

            #region ===== Detail Bottom =====
            // The receipt term is compared in upper case. "C" clears both payment lines, "D" shows
            // credit card details and "T" shows a credit sale marker. Any other code leaves both
            // text objects as they are in the layout.
            if (dtbInv.Rows[0]["receipt_term"].ToString().ToUpper() == "C")
            {
                tojPaymentMode.Text = string.Empty;
                tojCardNumber.Text = string.Empty;
            }
            else
            {
                switch (dtbInv.Rows[0]["receipt_term"].ToString().ToUpper())
                {
                    case "D":
                        VO_CreditCard voCard = new VO_CreditCard();
                        voCard.Connection = NewDbConnection();
                        voCard.dbOpen();
                        // The card number is masked to its last four characters. For example,
                        // "1234567812345678" becomes "xxxx-xxxx-xxxx-5678". A value of four
                        // characters or fewer leaves the card line empty.
                        string cardAndCheckNumber = dtoReceipt.GetCardAndChequeNo(invoiceNumber);
                        // This branch reads the ReportLanguage property, where the rest of the
                        // method uses the reportLanguage field. It applies the same English or
                        // Thai choice.
                        tojPaymentMode.Text = ((ReportLanguage == Language.English) ? "Credit card : " : "บัตรเครดิต : ") + voCard.GetCreditCardNote(cardAndCheckNumber, ReportLanguage);
                        if(cardAndCheckNumber.Length > 4)
                            tojCardNumber.Text = ((ReportLanguage == Language.English) ? "Card# " : "เลขที่บัตร : ") + "xxxx-xxxx-xxxx-" + cardAndCheckNumber.Substring(cardAndCheckNumber.Length - 4, 4);
                        else
                            tojCardNumber.Text = string.Empty;
                        // The credit card data object is opened and closed within this branch
                        // only.
                        voCard.dbClose();
                        break;
                    case "T":
                        tojPaymentMode.Text = (ReportLanguage == Language.English) ? "**Credit" : "**ขายเชื่อ";
                        tojCardNumber.Text = string.Empty;
                        break;
                }
            }
            #endregion

            #region ===== Close Receipt Note =====
            // A setting value above zero serves as the footer id passed to GetFooterText. The
            // setting is read twice with the same arguments. Zero or a negative value leaves the
            // note text as it is in the layout.
            if (dtoComS.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0)
            {
                DTO_Sal_InvoiceFooter dtoInvF = new DTO_Sal_InvoiceFooter();
                dtoInvF.Connection = NewDbConnection();
                dtoInvF.dbOpen();
                tojReceiptNote.Text = dtoInvF.GetFooterText(dtoComS.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), reportLanguage);
                dtoInvF.dbClose();
            }
            #endregion

            #region ===== Header Format ========
            // With NoHeader, the invoice number and date objects are suppressed and moved to the
            // top. Every other header object, and the section height, moves up by tojLine1.Top.
            // Example: with tojLine1.Top 500, lbSequence.Top 550 and Section2 height 900, the
            // result is tojLine1 at 0, lbSequence at 50 and a height of 400.
            if (headerFormat == ReportHeaderFormat.NoHeader)
            {
                // Both values are read before anything moves, because tojLine1.Top changes during
                // the shift.
                int currentGroupHeaderHeight = RPE.Section2.Height;
                int ajHight = tojLine1.Top;

                lbInvoiceNo.Top = 0;
                lbInvoiceNo.ObjectFormat.EnableSuppress = true;
                field_invoiceno1.Top = 0;
                field_invoiceno1.ObjectFormat.EnableSuppress = true;

                lbSellingDate.Top = 0;
                lbSellingDate.ObjectFormat.EnableSuppress = true;
                field_sellingdate1.Top = 0;
                field_sellingdate1.ObjectFormat.EnableSuppress = true;

                tojLine1.Top -= ajHight;
                tojLine2.Top -= ajHight;

                lbSequence.Top -= ajHight;
                lbItemCode.Top -= ajHight;
                lbDescription.Top -= ajHight;
                lbQty.Top -= ajHight;
                lbUnitOfMeasure.Top -= ajHight;
                lbUnitPrice.Top -= ajHight;
                lbRowDiscount.Top -= ajHight;
                lbAmount.Top -= ajHight;

                currentGroupHeaderHeight -= ajHight;
                // The height is written back after the objects move, so the section shrinks by
                // exactly the shifted amount.
                RPE.Section2.Height = currentGroupHeaderHeight;
            }
            #endregion

            #region ===== Vat Exempt Notice =====
            // The notice text is set only when the detail data object reports the flag, which is
            // read after both detail queries have run. Otherwise lbNoticeVatExcempt keeps its
            // layout text.
            if(dtoDetail.ShowVatExcemptNotice)
            {
                TextObject lbNoticeVatExcempt = (TextObject)RPE.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
                lbNoticeVatExcempt.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh;
            }
            #endregion

            #region ===== Bill Type =====
            // Receipt blanks the first three signature labels and their blanks, keeping only the
            // cashier block. Invoice and DeliveryOrder blank only the fourth block.
            // ReceiptAndInvoice and any other value leave all four blocks.
            switch (billType)
            {
                case SaleBillType.ReceiptAndInvoice:
                    // set visible by default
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
	#endregion
            // Closes the four main connections in reverse order of opening before handing back the
            // report.
            dtoComS.dbClose();
            dtoReceipt.dbClose();
            dtoDetail.dbClose();
            dtoInv.dbClose();
            
			return RPE;
        }
		#endregion
    }
	#endregion
}
