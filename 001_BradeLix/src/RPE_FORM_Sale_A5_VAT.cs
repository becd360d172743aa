/*
 * Builds the A5 VAT sale invoice report for a single invoice. GetReportSource opens a separate
 * database connection for each data object it needs: invoice header, detail, receipt, shop,
 * company settings and customer. It binds the shop, header and detail tables to the report, then
 * looks up named report objects and fills their text in English or Thai. The values it reads
 * (invoiceNumber, showDate, groupRowByItemAndUnit, saleItemSortBy, billType, logoExists,
 * logoImageSize and reportLanguage) must be set before it is called. The first row of the header
 * table drives the customer, grand-total, payment and due-date text.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace BradeLix
{
	public class RPE_FORM_Sale_A5_VAT : RPE_FORM_BASE_Invoice
	{
			
			public RPE_FORM_Sale_A5_VAT(){}
			
			
			/// <summary>
			/// Data is bound to the report tables first, and only then are the labels and objects
			/// adjusted. The header table must hold at least one row, because Rows[0] is read many
			/// times and an empty DataTable throws IndexOutOfRangeException there.
			/// </summary>
			public CR_FORM_Sale_A5_VAT GetReportSource() {
				
				CR_FORM_Sale_A5_VAT rpt = new CR_FORM_Sale_A5_VAT();
				
				DTO_Sal_Invoice dtoSalBill = new DTO_Sal_Invoice();
				dtoSalBill.Connection = NewDbConnection();
				dtoSalBill.dbOpen();
				// These header rows, selected by invoiceNumber and showDate, become the
				// PharmaSys_VT_Invoice table.
				DataTable dtSalBill = dtoSalBill.GetReportDataFromTable(invoiceNumber, showDate);
				
				decimal vatRate = dtoSalBill.GetVatRate(invoiceNumber);
		
				
				DTO_Sal_InvoiceDetail dtoSalBlDt = new DTO_Sal_InvoiceDetail();
				dtoSalBlDt.Connection = NewDbConnection();
				dtoSalBlDt.dbOpen();
				
				DataTable dtSalBlDt = null;
				// groupRowByItemAndUnit selects the grouped query instead of the plain one. Both
				// queries use the same casing, language and sort order.
				if(groupRowByItemAndUnit){
					dtSalBlDt = dtoSalBlDt.GetReportDataFromTable_GroupRow(invoiceNumber, CharacterCasing.Normal, reportLanguage, saleItemSortBy);
				}else{
					dtSalBlDt = dtoSalBlDt.GetReportDataFromTable(invoiceNumber, CharacterCasing.Normal, reportLanguage, saleItemSortBy);
				}
				
				
				// The receipt object is used only for the card number in the "D" payment branch,
				// but its connection is opened in every case.
				DTO_Sal_Receipt dtoSalRc = new DTO_Sal_Receipt();
				dtoSalRc.Connection = NewDbConnection();
				dtoSalRc.dbOpen();
				
				
				DTO_Shop dtoShop = new DTO_Shop();
				dtoShop.Connection = NewDbConnection();
				dtoShop.dbOpen();
				
				// shopId is upper-cased, so the "CRN" checks below match regardless of case. Any
				// other value is treated as the tax-id case.
				string shopId = dtoShop.GetCompanyIdToShow().ToUpper();
				string shopTin = dtoShop.GetTIN();
				string shopCrn = dtoShop.GetCRN();
				
				DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
				dtoComSetting.Connection = NewDbConnection();
				dtoComSetting.dbOpen();
				
				
				DTO_Customer dtoCustomer = new DTO_Customer();
				dtoCustomer.Connection = NewDbConnection();
				dtoCustomer.dbOpen();
				
				
				// These names must match the tables in the report definition. The shop data comes
				// from GetShopData(true, false).
				rpt.Database.Tables["PharmaSys_VT_ShopData"].SetDataSource(GetShopData(true, false));
				rpt.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(dtSalBill);
				rpt.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(dtSalBlDt);
				
				
				// Objects are looked up by name in Section2 and Section4. Renaming an object in
				// the .rpt file breaks these lookups. A cast to the wrong object kind throws
				// InvalidCastException.
				BlobFieldObject logo1Object = (BlobFieldObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["logo1"]);
				FormulaFieldDefinition fAddress = rpt.DataDefinition.FormulaFields["fAddress"];
				FormulaFieldDefinition fCustomerAddress = rpt.DataDefinition.FormulaFields["fCustomerAddress"];
				TextObject tojShopName = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojShopName"]);
				FieldObject fAddress1 = (FieldObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["fAddress1"]);
				TextObject tojCustomerName = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojCustomerName"]);
				TextObject tojCompanyNo = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojCompanyNo"]);
				TextObject tojReceiptDueDate = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojReceiptDueDate"]);
				TextObject tojGrandTotalText = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"]);
				TextObject blankSign1 = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign1"]);
				TextObject blankSign2 = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign2"]);
				TextObject blankSign3 = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign3"]);
				TextObject blankSign4 = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign4"]);
				
				TextObject tojTitle = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"]);
				TextObject lbCompanyNo = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbCompanyNo"]);
				TextObject lbCustomerNoAndName = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerNoAndName"]);
				TextObject lbCustomerAddress = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerAddress"]);
				TextObject lbInvoiceNo = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"]);
				TextObject lbSellingDate = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"]);
				TextObject lbReceiptDueDate = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbReceiptDueDate"]);
				TextObject lbSequence = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"]);
				TextObject lbItemCode = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"]);
				TextObject lbDescription = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"]);
				TextObject lbQty = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"]);
				TextObject lbUnitOfMeasure = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"]);
				TextObject lbUnitPrice = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"]);
				TextObject lbRowDiscount = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"]);
				TextObject lbAmount = (TextObject)(rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"]);
				
				TextObject lbSubTotal = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"]);
				TextObject lbDiscount = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"]);
				TextObject lbVAT = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbVAT"]);
				TextObject lbNetAmoutExcVat = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbNetAmoutExcVat"]);
				TextObject lbTotalAmount = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"]);
				TextObject lbSign1 = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"]);
				TextObject lbSign2 = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"]);
				TextObject lbSign3 = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"]);
				TextObject lbSign4 = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign4"]);
				
				TextObject tojPaymentMode = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"]);
				TextObject tojCardNumber = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"]);
				
				TextObject tojReceiptNote = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"]);
				
				
				
				
				
				// The shop name and address are taken in the report language.
				tojShopName.Text = dtoShop.GetShopName(reportLanguage);
				
				string shopAdress = dtoShop.GetAddressLabel(reportLanguage);													
				// The formula needs a string literal, so each CRLF becomes a chr(10) join:
				// "A\r\nB" turns into 'A' + chr(10) + 'B'. A single quote inside the address is
				// doubled so it stays inside the literal.
				fAddress.Text = "'" + shopAdress.Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";
				
				// The company-number caption is chosen by shopId here. It is blanked again further
				// down if the matching number is empty.
				if(shopId == "CRN") lbCompanyNo.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelCRN.TextEn : LanguageCollector.FullInvLabelCRN.TextTh;
				else lbCompanyNo.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelTaxId.TextEn : LanguageCollector.FullInvLabelTaxId.TextTh;
				
				// Every label follows the same pattern: the TextEn text when reportLanguage is
				// English, otherwise TextTh. Any non-English language therefore gets Thai.
				lbCustomerNoAndName.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelCustomerNoAndName.TextEn : LanguageCollector.FullInvLabelCustomerNoAndName.TextTh;
				lbCustomerAddress.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelAddress.TextEn : LanguageCollector.FullInvLabelAddress.TextTh;
				// The customer is identified by customer_id from the first header row.
				tojCustomerName.Text = dtoCustomer.GetNameForTaxInvoice(dtSalBill.Rows[0]["customer_id"].ToString()) ;
							
				string customerAdress = dtoCustomer.GetAddressLabel(reportLanguage, dtSalBill.Rows[0]["customer_id"].ToString(), false);													
				// The customer address uses the same quote doubling and CRLF-to-chr(10) conversion
				// as the shop address.
				fCustomerAddress.Text = "'" + customerAdress.Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";
				
				// lbReceiptDueDate is set here, but the receipt-term check further down overwrites
				// it again: it keeps the caption for "T" and clears it otherwise.
				lbInvoiceNo.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelNumber.TextEn : LanguageCollector.FullInvLabelNumber.TextTh;
				lbSellingDate.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelDate.TextEn : LanguageCollector.FullInvLabelDate.TextTh;
				lbReceiptDueDate.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelDueDate.TextEn : LanguageCollector.FullInvLabelDueDate.TextTh;
				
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
				lbVAT.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelVAT.TextEn : LanguageCollector.FullInvLabelVAT.TextTh;
				lbNetAmoutExcVat.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelNetAmountExcVAT.TextEn : LanguageCollector.FullInvLabelNetAmountExcVAT.TextTh;
				lbTotalAmount.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelTotalAmount.TextEn : LanguageCollector.FullInvLabelTotalAmount.TextTh;
				
				lbSign1.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelReceivedBy.TextEn : LanguageCollector.FullInvLabelReceivedBy.TextTh;
				lbSign2.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelDeliveryBy.TextEn : LanguageCollector.FullInvLabelDeliveryBy.TextTh;
				lbSign3.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelAuthorizedSign.TextEn : LanguageCollector.FullInvLabelAuthorizedSign.TextTh;
				lbSign4.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelReceiptCashier.TextEn : LanguageCollector.FullInvLabelReceiptCashier.TextTh;
				
				// The grand total in words is net_amount_inc_vat rounded to
				// APP_Config.CurrencyDecimalShow places before conversion. For example, 1234.567
				// with 2 places becomes 1234.57. Math.Round on decimal rounds midpoints to even,
				// so 0.125 becomes 0.12.
				tojGrandTotalText.Text = UTIL_Data.NumberToCurrencyString(Math.Round(UTIL_Data.ToDecimal(dtSalBill.Rows[0]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow), reportLanguage);
				
				
				// receipt_term is compared upper-cased. "C" clears the payment text, "D" shows
				// card details, and "T" marks a credit sale. Any other value leaves both objects
				// with their designed text.
				if(dtSalBill.Rows[0]["receipt_term"].ToString().ToUpper() == "C"){
					tojPaymentMode.Text = string.Empty;
					tojCardNumber.Text = string.Empty;
				}else if(dtSalBill.Rows[0]["receipt_term"].ToString().ToUpper() == "D"){
					VO_CreditCard vo = new VO_CreditCard();
					vo.Connection = NewDbConnection();
					vo.dbOpen();
					string cardNoOrChequeNo = dtoSalRc.GetCardAndChequeNo(invoiceNumber);
					// The card note and captions here use the ReportLanguage property, while the
					// rest of the method uses reportLanguage.
					tojPaymentMode.Text = (ReportLanguage == Language.English) ? "Credit card : " + vo.GetCreditCardNote(cardNoOrChequeNo, ReportLanguage) : "บัตรเครดิต : " + vo.GetCreditCardNote(cardNoOrChequeNo, ReportLanguage);
					// Only the last four characters are shown. For example, "1234567812345678"
					// prints as "xxxx-xxxx-xxxx-5678". A value of four characters or fewer leaves
					// the card line empty.
					int accountLength = cardNoOrChequeNo.Length;
					if(accountLength > 4) tojCardNumber.Text = (ReportLanguage == Language.English) ? "Card# " + "xxxx-xxxx-xxxx-" + cardNoOrChequeNo.Substring(accountLength - 4, 4) : "เลขที่บัตร : " + "xxxx-xxxx-xxxx-" + cardNoOrChequeNo.Substring(accountLength - 4, 4);
					else tojCardNumber.Text = string.Empty;
					vo.dbClose();
				}else if(dtSalBill.Rows[0]["receipt_term"].ToString().ToUpper() == "T"){
					tojPaymentMode.Text = (ReportLanguage == Language.English) ? "**Credit" : "**ขายเชื่อ";
					tojCardNumber.Text = string.Empty;
				}
				
				
				// A setting value above zero is used as the footer id and fetched a second time
				// for the lookup. Zero or a negative value leaves tojReceiptNote with its designed
				// text.
				if(dtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0){
					DTO_Sal_InvoiceFooter dtoFooter = new DTO_Sal_InvoiceFooter();
					dtoFooter.Connection = NewDbConnection();
					dtoFooter.dbOpen();
					tojReceiptNote.Text = dtoFooter.GetFooterText(dtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), reportLanguage);
					dtoFooter.dbClose();
				}
				
				
				
				// With a logo, the object is resized to the point that UTIL_Image.OptimalSize
				// returns for 1024 and logoImageSize, using X as width and Y as height. Without
				// one, the logo is suppressed and the shop name and address move left to 90 to
				// fill the gap.
				if(logoExists){
					Point newPoint = UTIL_Image.OptimalSize(1024, logoImageSize);
					logo1Object.Width = newPoint.X;
					logo1Object.Height = newPoint.Y;
				}else{
					logo1Object.ObjectFormat.EnableSuppress = true;
					tojShopName.Left = 90;
					fAddress1.Left = 90;
				}
				
				
				// The title follows billType, and InvoiceDetail reuses the invoice title. A
				// billType not listed here keeps the designed title.
				switch(billType){
					case SaleBillType.ReceiptAndInvoice:
						tojTitle.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvTitleReceiptAndInvoice.TextEn : LanguageCollector.FullInvTitleReceiptAndInvoice.TextTh;
						break;
					case SaleBillType.Receipt:
						tojTitle.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvTitleReceipt.TextEn : LanguageCollector.FullInvTitleReceipt.TextTh;
						break;
					case SaleBillType.Invoice:
						tojTitle.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvTitleInvoice.TextEn : LanguageCollector.FullInvTitleInvoice.TextTh;
						break;
					case SaleBillType.DeliveryOrder:
						tojTitle.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvTitleDeliveryOrder.TextEn : LanguageCollector.FullInvTitleDeliveryOrder.TextTh;
						break;
					case SaleBillType.InvoiceDetail:
						tojTitle.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvTitleInvoice.TextEn : LanguageCollector.FullInvTitleInvoice.TextTh;
						break;
				}
				
				
				// The due date appears only for credit term "T". It is formatted d/M/yyyy with
				// en-GB or th-TH. The th-TH culture defaults to the Thai Buddhist calendar, so the
				// Thai year prints 543 higher than the Gregorian year. An empty due date leaves
				// tojReceiptDueDate unchanged.
				if(dtSalBill.Rows[0]["receipt_term"].ToString().ToUpper() == "T"){
					lbReceiptDueDate.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelDueDate.TextEn : LanguageCollector.FullInvLabelDueDate.TextTh;
					if(dtSalBill.Rows[0]["receipt_due_date"].ToString() != String.Empty){
						string cultureID = (reportLanguage == Language.English) ? "en-GB" : "th-TH";
						System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(cultureID);
						tojReceiptDueDate.Text = UTIL_Data.ToDateTime(dtSalBill.Rows[0]["receipt_due_date"]).ToString("d/M/yyyy", ci);
					}
				}else{
					lbReceiptDueDate.Text = "";
					tojReceiptDueDate.Text = "";
				}
				
				
				
				// The CRN or TIN is shown according to shopId. When that number is empty, its
				// caption is blanked too, so no caption appears without a value.
				if(shopId == "CRN"){
					if(shopCrn == string.Empty) lbCompanyNo.Text = string.Empty;
					tojCompanyNo.Text = shopCrn;
				}else{
					if(shopTin == string.Empty) lbCompanyNo.Text = string.Empty;
					tojCompanyNo.Text = shopTin;
				}
				
				
				
				
				// The flag is read from the detail object after its rows were fetched. When it is
				// false, the notice object keeps its designed text.
				if(dtoSalBlDt.ShowVatExcemptNotice){
					TextObject lbNoticeVatExcempt = (TextObject)(rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"]);
					lbNoticeVatExcempt.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh;
				}
				
				
				
				
				// Receipt keeps only the fourth signature block, the cashier's. Invoice and
				// DeliveryOrder drop only the fourth. ReceiptAndInvoice, InvoiceDetail and any
				// other value keep all four.
				switch(billType){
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
				
				
				
				
				
				// These calls close the six connections opened above. The footer and credit-card
				// connections are closed inside their own branches.
				dtoCustomer.dbClose();
				dtoComSetting.dbClose();
				dtoShop.dbClose();
				dtoSalRc.dbClose();
				dtoSalBlDt.dbClose();
				dtoSalBill.dbClose();
				return rpt;
			}
	}
}
