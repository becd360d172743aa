/*
 * Builds a filled Crystal Reports letter-size VAT invoice for a single invoice and returns it
 * ready to display. GetReportSource gives each data object its own new connection: invoice,
 * detail, receipt and company setting, plus credit card and footer when needed. It reads the
 * invoice header and line tables first, then uses the first header row for the grand-total text
 * and the payment block. Every caption is taken from LanguageCollector in English or Thai
 * according to reportLanguage. When headerFormat is NoHeader, the header fields are suppressed and
 * the rest of Section2 moves up. The two tables are bound to the report only after the connections
 * opened at the start are closed.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace BradeLix
{
	/// <summary>
	/// Summary description for RPE_FORM_Sale_Detail_Letter_VAT.
	/// </summary>
	public class RPE_FORM_Sale_Detail_Letter_VAT : RPE_FORM_BASE_Invoice
	{
		/// <summary>
		/// The constructor sets nothing; GetReportSource reads invoiceNumber, showDate,
		/// reportLanguage, saleItemSortBy and headerFormat, which are not declared here and so come
		/// from the base class.
		/// </summary>
		public RPE_FORM_Sale_Detail_Letter_VAT ()
		{
		}

		/// <summary>
		/// Returns a new report instance on every call, so changes to captions, positions and
		/// section height never carry over between calls.
		/// </summary>
		public CR_FORM_Sale_Detail_Letter_VAT GetReportSource ()
		{
			CR_FORM_Sale_Detail_Letter_VAT crFormSaleDetailLetterVAt = new CR_FORM_Sale_Detail_Letter_VAT();

			// Each data object below gets its own NewDbConnection and must be opened with dbOpen
			// before its first query; all four are closed near the end of the method.
			DTO_Sal_Invoice dtoSaleInvoice = new DTO_Sal_Invoice();
			dtoSaleInvoice.Connection = this.NewDbConnection();
			dtoSaleInvoice.dbOpen();
			// Every later use reads Rows[0] of this table, so an invoice number that returns no
			// rows makes the indexer throw before any connection is closed.
			DataTable dtbSaleInvoice = dtoSaleInvoice.GetReportDataFromTable(this.invoiceNumber, this.showDate);

			DTO_Sal_InvoiceDetail dtoInvoiceDetail = new DTO_Sal_InvoiceDetail();
			dtoInvoiceDetail.Connection = this.NewDbConnection();
			dtoInvoiceDetail.dbOpen();
			// The line items are sorted by saleItemSortBy and localised by reportLanguage inside
			// this query, not in the report.
			DataTable dtbSaleInvoiceDetail = dtoInvoiceDetail.GetReportDataFromTable(this.invoiceNumber, this.reportLanguage, this.saleItemSortBy);

			// The receipt connection is opened here but only queried in the credit-card branch; it
			// is still closed unconditionally at the end.
			DTO_Sal_Receipt dtoReceipt = new DTO_Sal_Receipt();
			dtoReceipt.Connection = this.NewDbConnection();
			dtoReceipt.dbOpen();

			DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
			dtoComSetting.Connection = this.NewDbConnection();
			dtoComSetting.dbOpen();

			// Report objects are looked up by section and object name; a name that does not exist
			// in the report design fails at this point, before any caption is set.
			CrystalDecisions.CrystalReports.Engine.TextObject tojLine1 = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["tojLine1"];
			CrystalDecisions.CrystalReports.Engine.TextObject tojLine2 = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["tojLine2"];
			CrystalDecisions.CrystalReports.Engine.TextObject tojGrandTotalText = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbInvoiceNo = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
			CrystalDecisions.CrystalReports.Engine.FieldObject tojInvoiceNo1 = (CrystalDecisions.CrystalReports.Engine.FieldObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["invoiceno1"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbSellingDate = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
			CrystalDecisions.CrystalReports.Engine.FieldObject tojSellingDate1 = (CrystalDecisions.CrystalReports.Engine.FieldObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["sellingdate1"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbSequence = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbItemCode = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbDescription = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbLotNo = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbLotNo"];
			// The variable names here do not always match the object names. lbNumber holds
			// lbMfgLotNo and lbManufacturingDate holds lbExpireDate, and the captions assigned
			// later follow the object names.
			CrystalDecisions.CrystalReports.Engine.TextObject lbNumber = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbMfgLotNo"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbManufacturingDate = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbExpireDate"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbQty = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbUnitOfMeasure = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbUnitPrice = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbRowDiscount = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbAmount = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbSubTotal = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbDiscount = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbVat = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["lbVAT"];
			// lbTotalAmount holds the object lbNetAmoutExcVat and lbNetAmount holds lbTotalAmount;
			// the label assignments further down match the object names.
			CrystalDecisions.CrystalReports.Engine.TextObject lbTotalAmount = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["lbNetAmoutExcVat"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbNetAmount = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbSign1 = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbSign2 = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"];
			CrystalDecisions.CrystalReports.Engine.TextObject lbSign3 = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"];
			CrystalDecisions.CrystalReports.Engine.TextObject tojPaymentMode = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"];
			CrystalDecisions.CrystalReports.Engine.TextObject tojCardNumber = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"];
			CrystalDecisions.CrystalReports.Engine.TextObject tojReceiptNote = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"];

			// Report header
			lbInvoiceNo.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelNumber.TextEn : LanguageCollector.FullInvLabelNumber.TextTh);
			// Each caption uses the English text only when reportLanguage is English; any other
			// language value gets the Thai text.
			lbSellingDate.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelDate.TextEn : LanguageCollector.FullInvLabelDate.TextTh);

			// Label item column
			lbSequence.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelSequence.TextEn : LanguageCollector.FullInvItemLabelSequence.TextTh);
			lbItemCode.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelItemCode.TextEn : LanguageCollector.FullInvItemLabelItemCode.TextTh);
			lbDescription.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDescription.TextEn : LanguageCollector.FullInvItemLabelDescription.TextTh);
			lbLotNo.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelLotNo.TextEn : LanguageCollector.FullInvItemLabelLotNo.TextTh);
			lbNumber.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelMfgLotNo.TextEn : LanguageCollector.FullInvItemLabelMfgLotNo.TextTh);
			lbManufacturingDate.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelExpireDate.TextEn : LanguageCollector.FullInvItemLabelExpireDate.TextTh);
			lbQty.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelQty.TextEn : LanguageCollector.FullInvItemLabelQty.TextTh);
			lbUnitOfMeasure.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitOfMeasure.TextEn : LanguageCollector.FullInvItemLabelUnitOfMeasure.TextTh);
			lbUnitPrice.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitPrice.TextEn : LanguageCollector.FullInvItemLabelUnitPrice.TextTh);
			lbRowDiscount.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDiscount.TextEn : LanguageCollector.FullInvItemLabelDiscount.TextTh);
			lbAmount.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelAmount.TextEn : LanguageCollector.FullInvItemLabelAmount.TextTh);
			lbSubTotal.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelSubTotal.TextEn : LanguageCollector.FullInvLabelSubTotal.TextTh);
			lbDiscount.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelDiscount.TextEn : LanguageCollector.FullInvLabelDiscount.TextTh);
			lbVat.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelVAT.TextEn : LanguageCollector.FullInvLabelVAT.TextTh);
			lbTotalAmount.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelNetAmountExcVAT.TextEn : LanguageCollector.FullInvLabelNetAmountExcVAT.TextTh);
			lbNetAmount.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelTotalAmount.TextEn : LanguageCollector.FullInvLabelTotalAmount.TextTh);
			lbSign1.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceivedBy.TextEn : LanguageCollector.FullInvLabelReceivedBy.TextTh);
			lbSign2.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelDeliveryBy.TextEn : LanguageCollector.FullInvLabelDeliveryBy.TextTh);
			lbSign3.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelAuthorizedSign.TextEn : LanguageCollector.FullInvLabelAuthorizedSign.TextTh);
			// Net amount including VAT is rounded to APP_Config.CurrencyDecimalShow places before
			// conversion. With 2 places, 1234.565 becomes 1234.56, since Math.Round uses banker's
			// rounding by default. The rounded value is then turned into a currency string in the
			// report language.
			tojGrandTotalText.Text = UTIL_Data.NumberToCurrencyString(System.Math.Round(UTIL_Data.ToDecimal(dtbSaleInvoice.Rows[0]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow), reportLanguage);

			// The receipt term is compared after ToUpper, so "c" and "C" behave the same. For term
			// C, both payment lines are blanked.
			if (dtbSaleInvoice.Rows[0]["receipt_term"].ToString().ToUpper() == "C")
			{
				tojPaymentMode.Text = string.Empty;
				tojCardNumber.Text = string.Empty;
			}
			else
			{
				// Only D and T are handled. Any other term leaves tojPaymentMode and tojCardNumber
				// with whatever text the report design holds.
				switch (dtbSaleInvoice.Rows[0]["receipt_term"].ToString().ToUpper())
				{
					case "D":
						VO_CreditCard voCreditCard = new VO_CreditCard();
						voCreditCard.Connection = this.NewDbConnection();
						voCreditCard.dbOpen();

						// The card or cheque number comes from the receipt for this invoice, and
						// the same value is used to look up the card note.
						string cardOrChequeNo = dtoReceipt.GetCardAndChequeNo(this.invoiceNumber);
						// This check uses != English, so every non-English language gets the Thai
						// prefix, matching the caption rule above.
						tojPaymentMode.Text = (this.ReportLanguage != Language.English ? "บัตรเครดิต : " : "Credit card : ") + voCreditCard.GetCreditCardNote(cardOrChequeNo, this.ReportLanguage);
						// Only the last four characters are printed behind a fixed mask. For
						// "1234567890123456", the length is 16, so Substring(12, 4) gives "3456",
						// and the English line reads "Card# xxxx-xxxx-xxxx-3456". A value of four
						// characters or fewer, including an empty one, prints no card line.
						if (cardOrChequeNo.Length > 4)
							tojCardNumber.Text = (this.ReportLanguage == Language.English ? "Card# " : "เลขที่บัตร : ") + "xxxx-xxxx-xxxx-" + cardOrChequeNo.Substring(cardOrChequeNo.Length - 4, 4);
						else
							tojCardNumber.Text = string.Empty;

						// The credit card connection is opened and closed inside this case, so it
						// never stays open outside it.
						voCreditCard.dbClose();

						break;
					// Term T prints only a marker in the payment line and no card number.
					case "T":
						tojPaymentMode.Text = (this.ReportLanguage == Language.English ? "**Credit" : "**ขายเชื่อ");
						tojCardNumber.Text = string.Empty;
						break;
				}
			}

			// The company setting is an integer footer id, and footer text is fetched only when it
			// is positive. The setting is read a second time below to pass the id.
			if (dtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0)
			{
				DTO_Sal_InvoiceFooter dtoInvoiceFooter = new DTO_Sal_InvoiceFooter();
				dtoInvoiceFooter.Connection = this.NewDbConnection();
				dtoInvoiceFooter.dbOpen();
				// tojReceiptNote keeps its design text when the setting is zero or negative.
				tojReceiptNote.Text = dtoInvoiceFooter.GetFooterText(dtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), reportLanguage);
				dtoInvoiceFooter.dbClose();
			}

			// Hide report header
			if (headerFormat == ReportHeaderFormat.NoHeader)
			{
				// adjustment starts as the full Section2 height; height is the distance from the
				// section top to tojLine1, the first object below the header fields.
				int adjustment = crFormSaleDetailLetterVAt.Section2.Height;
				int height = (int)tojLine1.Top;

				// Move all header controls to 0 (top of header)
				lbInvoiceNo.Top = 0;
				// Each header field is moved to the top and suppressed. Together they take no
				// space above tojLine1, whose old offset is then removed.
				lbInvoiceNo.ObjectFormat.EnableSuppress = true;
				tojInvoiceNo1.Top = 0;
				tojInvoiceNo1.ObjectFormat.EnableSuppress = true;
				lbSellingDate.Top = 0;
				lbSellingDate.ObjectFormat.EnableSuppress = true;
				tojSellingDate1.Top = 0;
				tojSellingDate1.ObjectFormat.EnableSuppress = true;

				// Move all controls after header to the height of header 
				tojLine1.Top -= height;
				// Everything from the first line down is shifted up by the same offset, so the
				// relative layout of the column captions is kept. Example: with tojLine1.Top at
				// 600, a caption at 650 moves to 50.
				tojLine2.Top -= height;
				lbSequence.Top -= height;
				lbItemCode.Top -= height;
				lbDescription.Top -= height;
				lbLotNo.Top -= height;
				lbNumber.Top -= height;
				lbManufacturingDate.Top -= height;
				lbQty.Top -= height;
				lbUnitOfMeasure.Top -= height;
				lbUnitPrice.Top -= height;
				lbRowDiscount.Top -= height;
				lbAmount.Top -= height;

				// The section shrinks by the removed offset. For a Section2 height of 2000 and
				// tojLine1.Top of 600, the new height is 1400, and the shifted objects still fit
				// inside it.
				adjustment -= height;
				crFormSaleDetailLetterVAt.Section2.Height = adjustment;
			}

			// VAT Excemption Notice
			if (dtoInvoiceDetail.ShowVatExcemptNotice)
			{
				// The notice object is looked up only when the flag is set after the detail query;
				// otherwise its design text is left as is.
				CrystalDecisions.CrystalReports.Engine.TextObject tojNoticeVatExcempt = (CrystalDecisions.CrystalReports.Engine.TextObject)crFormSaleDetailLetterVAt.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
				tojNoticeVatExcempt.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh);
			}
			// The data tables were already filled, so the connections can be closed before
			// binding.
			dtoComSetting.dbClose();
			dtoReceipt.dbClose();
			dtoInvoiceDetail.dbClose();
			dtoSaleInvoice.dbClose();

			// The table names must match the tables defined in the report; each is fed the
			// in-memory DataTable rather than a live connection.
			crFormSaleDetailLetterVAt.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(dtbSaleInvoice);
			crFormSaleDetailLetterVAt.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(dtbSaleInvoiceDetail);
			// The caller gets the report with captions, payment text, layout and data already
			// applied.
			return crFormSaleDetailLetterVAt;
		}
	}
}
