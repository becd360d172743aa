/*
 * Builds the sale detail letter report for one invoice. GetReportSource loads the invoice header
 * and its item rows into DataTables through separate DTO objects, and each DTO gets its own
 * connection from NewDbConnection. It then writes English or Thai captions into named text objects
 * of the report template. It also fills the grand-total text, the payment lines, an optional
 * footer note and a VAT-exempt notice, and can pull the item captions up when no header is wanted.
 * Last it closes the DTO connections and binds both DataTables to the report's tables before
 * returning the report.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;

namespace BradeLix
{
  /// <summary>
  /// Adds a single report-building method to RPE_FORM_BASE_Invoice and keeps no state of its own.
  /// </summary>
  public class RPE_FORM_Sale_Detail_Letter : RPE_FORM_BASE_Invoice
  {

    public RPE_FORM_Sale_Detail_Letter() : base() { }

    /// <summary>
    /// Creates a new report instance on each call and caches nothing, so every call reopens
    /// connections and reruns the queries. The invoice query must return at least one row, because
    /// Rows[0] is read without a check and an empty table throws IndexOutOfRangeException.
    /// </summary>
    public CR_FORM_Sale_Detail_Letter GetReportSource()
    {

      CR_FORM_Sale_Detail_Letter _rpt = new CR_FORM_Sale_Detail_Letter();
      // Each DTO gets its own new connection and must be opened before its query runs; the four
      // opened here are closed together near the end.
      DTO_Sal_Invoice dto_invoice = new DTO_Sal_Invoice();
      dto_invoice.Connection = this.NewDbConnection();
      dto_invoice.dbOpen();
      // Header table for the invoice; only row 0 is read later, for the grand total and the
      // receipt term.
      DataTable _dt_invoice = dto_invoice.GetReportDataFromTable(invoiceNumber, showDate);
      DTO_Sal_InvoiceDetail dto_invoice_detail = new DTO_Sal_InvoiceDetail();
      dto_invoice_detail.Connection = this.NewDbConnection();
      dto_invoice_detail.dbOpen();
      // Item rows are requested in the report language and in the order given by saleItemSortBy.
      DataTable _dt_invoice_detail = dto_invoice_detail.GetReportDataFromTable(invoiceNumber, reportLanguage, this.saleItemSortBy);
      // The receipt DTO is opened for every invoice but is queried only in the credit card branch
      // below.
      DTO_Sal_Receipt dto_receipt = new DTO_Sal_Receipt();
      dto_receipt.Connection = this.NewDbConnection();
      dto_receipt.dbOpen();
      // Company settings supply the footer text id further down.
      DTO_Sys_ComSetting dto_sys_com_setting = new DTO_Sys_ComSetting();
      dto_sys_com_setting.Connection = this.NewDbConnection();
      dto_sys_com_setting.dbOpen();
      // Report objects are found by section name and object name in the template; if a name holds
      // an object of a different kind, the cast throws InvalidCastException.
      TextObject _lbl_line1 = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojLine1"];
      TextObject _lbl_line2 = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojLine2"];
      TextObject _lbl_grand_total = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];

      // Invoice number and date captions and fields in Section2; these four are the objects hidden
      // when headerFormat is NoHeader.
      TextObject cap_invoiceNumber = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
      FieldObject _ipc_invoiceNumber = (FieldObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["invoiceno1"];
      TextObject cap_InvoiceDate = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
      FieldObject _ipc_invoiceDate = (FieldObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["sellingdate1"];

      TextObject cap_Sequence = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"];
      TextObject cap_ItemCode = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
      TextObject cap_Description = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"];
      TextObject cap_LotNo = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbLotNo"];
      TextObject cap_MfgLotNo = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbMfgLotNo"];
      TextObject cap_ExpireDate = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbExpireDate"];
      TextObject cap_Qty = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
      TextObject cap_UnitOfMeasure = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"];
      TextObject cap_UnitPrice = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"];
      TextObject cap_Discount = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"];
      TextObject cap_Amount = (TextObject)_rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"];
      TextObject cap_SubTotal = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"];
      TextObject cap_Discount2 = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"];
      TextObject cap_TotalAmount = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"];

      TextObject cap_sign_1 = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"];
      TextObject cap_sign_2 = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"];
      TextObject cap_sign_3 = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"];

      // The payment mode, card number and footer note labels are written only on some paths, and
      // on the other paths they keep the text set in the template.
      TextObject _lbl_receiptTerm = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"];
      TextObject _lbl_cardNumber = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"];

      TextObject _lbl_addText = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"];

      // Each caption takes the English text only when reportLanguage is English; every other
      // language value gets the Thai text.
      cap_invoiceNumber.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelNumber.TextEn : LanguageCollector.FullInvLabelNumber.TextTh;
      cap_InvoiceDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDate.TextEn : LanguageCollector.FullInvLabelDate.TextTh;

      cap_Sequence.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelSequence.TextEn : LanguageCollector.FullInvItemLabelSequence.TextTh;
      cap_ItemCode.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelItemCode.TextEn : LanguageCollector.FullInvItemLabelItemCode.TextTh;
      cap_Description.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDescription.TextEn : LanguageCollector.FullInvItemLabelDescription.TextTh;
      cap_LotNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelLotNo.TextEn : LanguageCollector.FullInvItemLabelLotNo.TextTh;
      cap_MfgLotNo.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelMfgLotNo.TextEn : LanguageCollector.FullInvItemLabelMfgLotNo.TextTh;
      cap_ExpireDate.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelExpireDate.TextEn : LanguageCollector.FullInvItemLabelExpireDate.TextTh;
      cap_Qty.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelQty.TextEn : LanguageCollector.FullInvItemLabelQty.TextTh;
      cap_UnitOfMeasure.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitOfMeasure.TextEn : LanguageCollector.FullInvItemLabelUnitOfMeasure.TextTh;
      cap_UnitPrice.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitPrice.TextEn : LanguageCollector.FullInvItemLabelUnitPrice.TextTh;
      cap_Discount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDiscount.TextEn : LanguageCollector.FullInvItemLabelDiscount.TextTh;
      cap_Amount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelAmount.TextEn : LanguageCollector.FullInvItemLabelAmount.TextTh;
      cap_SubTotal.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelSubTotal.TextEn : LanguageCollector.FullInvLabelSubTotal.TextTh;
      cap_Discount2.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDiscount.TextEn : LanguageCollector.FullInvLabelDiscount.TextTh;
      cap_TotalAmount.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelTotalAmount.TextEn : LanguageCollector.FullInvLabelTotalAmount.TextTh;

      cap_sign_1.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceivedBy.TextEn : LanguageCollector.FullInvLabelReceivedBy.TextTh;
      cap_sign_2.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelDeliveryBy.TextEn : LanguageCollector.FullInvLabelDeliveryBy.TextTh;
      cap_sign_3.Text = reportLanguage == Language.English ? LanguageCollector.FullInvLabelAuthorizedSign.TextEn : LanguageCollector.FullInvLabelAuthorizedSign.TextTh;

      // The net amount including VAT is converted to decimal and rounded to CurrencyDecimalShow
      // places before it becomes text. Math.Round on a decimal rounds halves to even, so with two
      // places 2.345 gives 2.34 and 2.355 gives 2.36.
      _lbl_grand_total.Text = UTIL_Data.NumberToCurrencyString(Math.Round(UTIL_Data.ToDecimal(_dt_invoice.Rows[0]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow), reportLanguage);

      // The receipt term is upper-cased before the comparison, so a stored c matches C; term C
      // clears both payment labels.
      if (_dt_invoice.Rows[0]["receipt_term"].ToString().ToUpper() == "C")
      {
        _lbl_receiptTerm.Text = string.Empty;
        _lbl_cardNumber.Text = string.Empty; ;
      }
      else
      {
        // Only D and T are handled; any other term leaves both labels with their template text.
        switch (_dt_invoice.Rows[0]["receipt_term"].ToString().ToUpper())
        {
          case "D":
            VO_CreditCard vo_cc = new VO_CreditCard();
            vo_cc.Connection = this.NewDbConnection();
            vo_cc.dbOpen();
            // The card or cheque number comes from the receipt DTO and is also passed to
            // GetCreditCardNote to build the card description.
            string _cardNo_chequeNo_ = dto_receipt.GetCardAndChequeNo(invoiceNumber);
            _lbl_receiptTerm.Text = (ReportLanguage == Language.English ? "Credit card : " : "บัตรเครดิต : ") + vo_cc.GetCreditCardNote(_cardNo_chequeNo_, ReportLanguage);
            // Only the last four characters are shown, so 4111222233334444 becomes
            // xxxx-xxxx-xxxx-4444 after the prefix; a value of four characters or fewer leaves the
            // card line empty.
            if (_cardNo_chequeNo_.Length > 4)
              _lbl_cardNumber.Text = (ReportLanguage == Language.English ? "Card# " : "เลขที่บัตร : ") + @"xxxx-xxxx-xxxx-" + _cardNo_chequeNo_.Substring(_cardNo_chequeNo_.Length - 4, 4);
            else
              _lbl_cardNumber.Text = string.Empty;
            // The credit card object's connection is opened only in this branch, so it is closed
            // here too.
            vo_cc.dbClose();
            break;
          case "T":
            _lbl_receiptTerm.Text = ReportLanguage == Language.English ? "**Credit" : "**ขายเชื่อ";
            _lbl_cardNumber.Text = string.Empty;
            break;
        }
      }

      // A footer text id above zero turns on the footer note; zero or a negative id leaves the
      // note label untouched.
      if (dto_sys_com_setting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0)
      {
        DTO_Sal_InvoiceFooter dto_invoice_footer = new DTO_Sal_InvoiceFooter();
        dto_invoice_footer.Connection = this.NewDbConnection();
        dto_invoice_footer.dbOpen();
        // The same setting is read a second time to get the id passed to GetFooterText.
        _lbl_addText.Text = dto_invoice_footer.GetFooterText(dto_sys_com_setting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), reportLanguage);
        dto_invoice_footer.dbClose();
      }


      // NoHeader hides the invoice number and date, moves the item caption rows to the top of
      // Section2 and shrinks the section by the same amount.
      if (headerFormat == ReportHeaderFormat.NoHeader)
      {
        int originalHeaderSectionHeight = _rpt.Section2.Height;
        // The offset is the first line's top, captured before that line moves, so the line lands
        // at 0.
        int shiftToTop = _lbl_line1.Top;

        // The hidden header objects are moved to 0 as well, so none of them stays below the new,
        // shorter section height.
        cap_invoiceNumber.Top = 0;
        cap_invoiceNumber.ObjectFormat.EnableSuppress = true;

        _ipc_invoiceNumber.Top = 0;
        _ipc_invoiceNumber.ObjectFormat.EnableSuppress = true;

        cap_InvoiceDate.Top = 0;
        cap_InvoiceDate.ObjectFormat.EnableSuppress = true;

        _ipc_invoiceDate.Top = 0;
        _ipc_invoiceDate.ObjectFormat.EnableSuppress = true;

        _lbl_line1.Top = _lbl_line1.Top - shiftToTop;
        _lbl_line2.Top = _lbl_line2.Top - shiftToTop;

        cap_Sequence.Top = cap_Sequence.Top - shiftToTop;
        cap_ItemCode.Top = cap_ItemCode.Top - shiftToTop;
        cap_Description.Top = cap_Description.Top - shiftToTop;
        cap_LotNo.Top = cap_LotNo.Top - shiftToTop;
        cap_MfgLotNo.Top = cap_MfgLotNo.Top - shiftToTop;
        cap_ExpireDate.Top = cap_ExpireDate.Top - shiftToTop;
        cap_Qty.Top = cap_Qty.Top - shiftToTop;
        cap_UnitOfMeasure.Top = cap_UnitOfMeasure.Top - shiftToTop;
        cap_UnitPrice.Top = cap_UnitPrice.Top - shiftToTop;
        cap_Discount.Top = cap_Discount.Top - shiftToTop;
        cap_Amount.Top = cap_Amount.Top - shiftToTop;

        // The section height shrinks by the offset, so in that example a section 2000 high becomes
        // 800. An object added to Section2 without the same shift could end up outside the
        // section.
        originalHeaderSectionHeight = originalHeaderSectionHeight - shiftToTop;
        _rpt.Section2.Height = originalHeaderSectionHeight;
      }

      // The notice text is set only when ShowVatExcemptNotice is true; otherwise the label keeps
      // its template text.
      if (dto_invoice_detail.ShowVatExcemptNotice)
      {
        TextObject _lblVatExcemptNotice = (TextObject)_rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
        _lblVatExcemptNotice.Text = reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh;
      }

      // Connections close after all lookups; the DataTables already hold their rows, so binding
      // them below needs no open connection.
      dto_sys_com_setting.dbClose();
      dto_receipt.dbClose();
      dto_invoice_detail.dbClose();
      dto_invoice.dbClose();

      // Header and item rows go to separate report tables, whose names must match those defined in
      // the template.
      _rpt.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(_dt_invoice);
      _rpt.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(_dt_invoice_detail);

      // The caller receives the report with its data bound and its captions set.
      return _rpt;

    }

  }
}
