/*
 * Builds an A4 tax invoice as a Crystal report from one tax invoice number and the report settings
 * on the form. GetReportSource looks up the sales invoice that the tax invoice refers to. It loads
 * that invoice's header, lines, shop, customer, receipt and setting data through DTO objects, each
 * on its own connection from NewDbConnection. It binds the header, line and shop tables to the
 * report, then finds text, field and formula objects by name and fills them with bilingual labels
 * and values. The bill type, receipt term and print type decide which title, payment lines, due
 * date and signature blocks appear. The connections are closed just before the report is returned.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public class RPE_FORM_TaxInvoice_A4 : RPE_FORM_BASE
    {
        /// <summary>
        /// Drives three choices in GetReportSource: the title text, the payment-mode lines and the
        /// TIN, CRN and signature handling near the end.
        /// </summary>
        SaleBillType billType;

        /// <summary>
        /// Can be set at any time before GetReportSource runs, because the field is only read
        /// there.
        /// </summary>
        public SaleBillType BillType
        {
            get { return billType; }
            set { billType = value; }
        }

        string taxInvoiceNumber; // Tax invoice number to be use as report parameter.

        /* ############################################################# */
        /* ### Add property here to make it recognized by Report User Settings Framewrok                     ### */
        /* ############################################################# */
        public string TaxInvoiceNumber { get { return taxInvoiceNumber; } set { taxInvoiceNumber = value; }}
        /// <summary>
        /// Passed unchanged to the invoice header query as its second argument.
        /// </summary>
        bool showDate = true;
        public bool ShowDate { get { return showDate; } set { showDate = value; }}
        /// <summary>
        /// Passed to both detail queries, so it sets the row order whichever grouping mode is used.
        /// </summary>
        SaleItemSort saleItemSortBy = SaleItemSort.BySequenceNumber;
        public SaleItemSort SaleItemSortBy { get { return saleItemSortBy; } set { saleItemSortBy = value; }}
        /// <summary>
        /// When true the grouped detail query is used, otherwise the plain one, and both take the
        /// same arguments.
        /// </summary>
        bool groupRowByItemAndUnit = true;
        public bool GroupRowByItemAndUnit { get { return groupRowByItemAndUnit; } set { groupRowByItemAndUnit = value; }}
        /// <summary>
        /// Only the value 1 selects the original label, so 2 or any other number prints the copy
        /// label.
        /// </summary>
        int printType = 1;  // 1 = original, 2 = copy
        public int PrintType { get { return printType; } set { printType = value; }}

        /* ############################################################# */
        /* ### End region, Report User Settings   ### */
        /* ############################################################# */

        public RPE_FORM_TaxInvoice_A4()
        {
        }

        /// <summary>
        /// Builds and returns a filled CR_FORM_TaxInvoice_A4 for taxInvoiceNumber. The number must
        /// be set before the call, and reportLanguage, logoExists, logoImageSize, NewDbConnection
        /// and GetShopData come from RPE_FORM_BASE. The flow is: resolve the sales invoice number,
        /// run the queries, bind the tables, look up the report objects, assign texts, then close
        /// the connections. The invoice header table must hold at least one row, because row 0 is
        /// read directly for the customer, the totals and the receipt term.
        /// </summary>
        public CR_FORM_TaxInvoice_A4 GetReportSource()
        {
            // A new report instance is made on each call, so the settings of one call do not carry
            // over into the next.
            CR_FORM_TaxInvoice_A4 report = new CR_FORM_TaxInvoice_A4();

            // Prepare data
            DTO_Vat_TaxInvoice DtoTaxInv = new DTO_Vat_TaxInvoice();
            // Each DTO gets its own new connection and is opened right away, before its first
            // query. This tax invoice DTO stays open until the end because it is used again for
            // the tax invoice date.
            DtoTaxInv.Connection = NewDbConnection();
            DtoTaxInv.dbOpen();
            // The tax invoice number is translated into the referenced sales invoice number, and
            // that number keys every later invoice, detail and receipt query.
            string invoiceNumber = DtoTaxInv.GetRefInvoiceNo(taxInvoiceNumber);
            /* ########################################################################################## */

            DTO_Sal_Invoice DtoInvoice = new DTO_Sal_Invoice();
            DtoInvoice.Connection = NewDbConnection();
            DtoInvoice.dbOpen();
            // The showDate flag is handed to the header query, so any date handling it controls
            // happens inside that query and not in the report objects here.
            DataTable dtInvoice = DtoInvoice.GetReportDataFromTable(invoiceNumber, showDate);

            DTO_Sal_InvoiceDetail DtoInvDetail = new DTO_Sal_InvoiceDetail();
            DtoInvDetail.Connection = NewDbConnection();
            DtoInvDetail.dbOpen();
            // Starts as null and is always assigned by one of the two branches below before it is
            // bound to the report.
            DataTable dtInvoiceDetail = null;
            if (groupRowByItemAndUnit)
            {
                // Grouped mode, in which rows are grouped by item and unit as the setting name and
                // method suffix indicate. The text casing is fixed at Normal for both modes.
                dtInvoiceDetail = DtoInvDetail.GetReportDataFromTable_GroupRow(invoiceNumber, CharacterCasing.Normal, reportLanguage, saleItemSortBy);
            }
            else
            {
                // Ungrouped mode uses the same arguments, so only the row grouping differs between
                // the two branches.
                dtInvoiceDetail = DtoInvDetail.GetReportDataFromTable(invoiceNumber, CharacterCasing.Normal, reportLanguage, saleItemSortBy);
            }
            /* ########################################################################################## */

            DTO_Sal_Receipt DtoReceipt = new DTO_Sal_Receipt();
            // The receipt DTO is opened here for every bill type, but it is only queried in the
            // credit card branch.
            DtoReceipt.Connection = NewDbConnection();
            DtoReceipt.dbOpen();

            // The shop DTO supplies the shop name, the address label, the TIN and the CRN further
            // down.
            DTO_Shop DtoShop = new DTO_Shop();
            DtoShop.Connection = NewDbConnection();
            DtoShop.dbOpen();

            // The company-setting DTO is only read to decide whether a receipt footer line is
            // added.
            DTO_Sys_ComSetting DtoComSetting = new DTO_Sys_ComSetting();
            DtoComSetting.Connection = NewDbConnection();
            DtoComSetting.dbOpen();

            // The customer DTO supplies the name and address for the customer_id in invoice row 0.
            DTO_Customer DtoCus = new DTO_Customer();
            DtoCus.Connection = NewDbConnection();
            DtoCus.dbOpen();

            // Prepare report
            report.Database.Tables["PharmaSys_VT_ShopData"].SetDataSource(GetShopData(true, false));
            // Header and detail DataTables are bound to the table names defined in the report
            // design, so a renamed table in the .rpt would break these lines.
            report.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(dtInvoice);
            report.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(dtInvoiceDetail);

            // Get object references from report.
            CrystalDecisions.CrystalReports.Engine.BlobFieldObject RoLogo = (CrystalDecisions.CrystalReports.Engine.BlobFieldObject)report.ReportDefinition.Sections["Section2"].ReportObjects["logo1"];
            // The two address values go into formula fields and not text objects, which is why
            // their text is built as a quoted Crystal string expression below.
            CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition RoShopAddress = report.DataDefinition.FormulaFields["fAddress"];
            CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition RoCustomerAddress = report.DataDefinition.FormulaFields["fCustomerAddress"];
            
            // Each lookup casts to a concrete Crystal type, so an object in the design whose name
            // matches but whose type differs throws InvalidCastException. Objects in Section2 are
            // header items and objects in Section4 are footer and totals items.
            CrystalDecisions.CrystalReports.Engine.TextObject RoShopName = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojShopName"];
            CrystalDecisions.CrystalReports.Engine.FieldObject RoShopAddress1 = (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section2"].ReportObjects["fAddress1"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoCustomerName = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojCustomerName"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoTIN = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojTIN"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoCRN = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojCRN"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoTaxInvoiceNo = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojTaxInvoiceNo"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoTaxInvoiceDate = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojTaxInvoiceDate"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoReceiptDueDate = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojReceiptDueDate"];

            // The grand total text, the blank signature lines and all the Section4 labels below
            // sit in the footer section and receive their text later in the method.
            CrystalDecisions.CrystalReports.Engine.TextObject RoGrandTotal = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoBlank1 = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["blankSign1"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoBlank2 = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["blankSign2"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoBlank3 = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["blankSign3"];

            // The title object is fetched here but only filled in the bill-type switch further
            // down.
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbPrintType = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojPrintType"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbTIN = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbTIN"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbCRN = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbCRN"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbCustomerNoAndName = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerNoAndName"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbCustomerTIN = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerTIN"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbCustomerAddress = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerAddress"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbInvoiceNo = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbSellingDate = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbReceiptDueDate = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbReceiptDueDate"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbSequence = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbItemCode = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbDescription = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbQty = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbUnitOfMeasure = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbUnitPrice = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbRowDiscount = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbAmount = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"];

            CrystalDecisions.CrystalReports.Engine.TextObject RoLbSubTotal = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbDiscount = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbVAT = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbVAT"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbNetAmoutExcVat = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbNetAmoutExcVat"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbTotalAmount = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbSign1 = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbSign2 = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbSign3 = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoPaymentMode = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoCardNo = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoReceiptNote = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"];
            CrystalDecisions.CrystalReports.Engine.TextObject RoLbRefInvoiceNo = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbRefInvoiceNo"];

            // Assign values to report.
            RoShopName.Text = DtoShop.GetShopName(reportLanguage);
            // The shop address is read in the report language. Its CRLF separators matter for the
            // conversion that follows.
            string shopAddress = DtoShop.GetAddressLabel(reportLanguage);
            // Crystal formula text must be a quoted string expression, so each CRLF in the address
            // becomes a closing quote, a chr(10) line feed and a reopening quote. For example, "12
            // Main Rd\r\nBangkok" becomes '12 Main Rd' + chr(10) + 'Bangkok'. A single quote
            // inside the address is doubled first, so it stays inside the literal.
            RoShopAddress.Text = "'" + shopAddress.Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";

            // Chooses between the original and copy label, with the language choice nested inside
            // each branch.
            if (printType == 1)
            {
                RoLbPrintType.Text = (reportLanguage == Language.English ? LanguageCollector.FullTaxInvPrintTypeOriginal.TextEn : LanguageCollector.FullTaxInvPrintTypeOriginal.TextTh);
            }
            else
            {
                RoLbPrintType.Text = (reportLanguage == Language.English ? LanguageCollector.FullTaxInvPrintTypeCopy.TextEn : LanguageCollector.FullTaxInvPrintTypeCopy.TextTh);
            }

            // Every label follows one pattern: English text only when reportLanguage is English,
            // and Thai text for any other language value.
            RoLbTIN.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelTaxId.TextEn : LanguageCollector.FullInvLabelTaxId.TextTh);
            RoLbCRN.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelCRN.TextEn : LanguageCollector.FullInvLabelCRN.TextTh);

            // The tax invoice number is shown exactly as entered, while the related sales invoice
            // number is not written to a text object here.
            RoTaxInvoiceNo.Text = taxInvoiceNumber;

            // A null date blanks the field instead of throwing. The format d/M/yyyy drops leading
            // zeros, so day 5 of month 3 prints as 5/3.
            DateTime? taxInvDateTime = DtoTaxInv.GetTaxInvoiceDateTime(taxInvoiceNumber);
            if (taxInvDateTime != null)
            {
                // The th-TH culture in .NET uses the Thai Buddhist calendar by default, so Thai
                // reports show the Buddhist Era year while en-GB shows the Gregorian year.
                string cultureName = (reportLanguage == Language.English ? "en-GB" : "th-TH");
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(cultureName);
                RoTaxInvoiceDate.Text = taxInvDateTime.Value.ToString("d/M/yyyy", culture);
            }
            else
            {
                RoTaxInvoiceDate.Text = string.Empty;
            }

            // Invoice references
            RoLbCustomerNoAndName.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelCustomerNoAndName.TextEn : LanguageCollector.FullInvLabelCustomerNoAndName.TextTh);
            RoLbCustomerTIN.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelCustomerTIN.TextEn : LanguageCollector.FullInvLabelCustomerTIN.TextTh);
            RoLbCustomerAddress.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelAddress.TextEn : LanguageCollector.FullInvLabelAddress.TextTh);
            // Both customer lookups use customer_id from header row 0. An empty header table makes
            // Rows[0] throw, so this is the first line that needs the invoice to exist.
            RoCustomerName.Text = DtoCus.GetNameForTaxInvoice(dtInvoice.Rows[0]["customer_id"].ToString());
            string cusAddress = DtoCus.GetAddressLabel(reportLanguage, dtInvoice.Rows[0]["customer_id"].ToString(), false);
            // The customer address gets the same quote doubling and CRLF-to-chr(10) conversion as
            // the shop address, because it also feeds a formula field.
            RoCustomerAddress.Text = "'" + cusAddress.Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";

            RoLbInvoiceNo.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelNumber.TextEn : LanguageCollector.FullInvLabelNumber.TextTh);
            RoLbSellingDate.Text = (reportLanguage == Language.English ? LanguageCollector.FullTaxInvLabelDate.TextEn : LanguageCollector.FullTaxInvLabelDate.TextTh);
            // This due-date label is assigned here and then either assigned again or blanked by
            // the receipt-term check near the end, which sets its final value.
            RoLbReceiptDueDate.Text = (reportLanguage == Language.English ? LanguageCollector.FullTaxInvLabelDueDate.TextEn : LanguageCollector.FullTaxInvLabelDueDate.TextTh);
            RoLbSequence.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelSequence.TextEn : LanguageCollector.FullInvItemLabelSequence.TextTh);
            RoLbItemCode.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelItemCode.TextEn : LanguageCollector.FullInvItemLabelItemCode.TextTh);
            RoLbDescription.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDescription.TextEn : LanguageCollector.FullInvItemLabelDescription.TextTh);
            RoLbQty.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelQty.TextEn : LanguageCollector.FullInvItemLabelQty.TextTh);
            RoLbUnitOfMeasure.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitOfMeasure.TextEn : LanguageCollector.FullInvItemLabelUnitOfMeasure.TextTh);
            RoLbUnitPrice.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelUnitPrice.TextEn : LanguageCollector.FullInvItemLabelUnitPrice.TextTh);
            RoLbRowDiscount.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelDiscount.TextEn : LanguageCollector.FullInvItemLabelDiscount.TextTh);
            RoLbAmount.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelAmount.TextEn : LanguageCollector.FullInvItemLabelAmount.TextTh);

            RoLbSubTotal.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelSubTotal.TextEn : LanguageCollector.FullInvLabelSubTotal.TextTh);
            RoLbDiscount.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelDiscount.TextEn : LanguageCollector.FullInvLabelDiscount.TextTh);
            RoLbVAT.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelVAT.TextEn : LanguageCollector.FullInvLabelVAT.TextTh);
            RoLbNetAmoutExcVat.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelNetAmountExcVAT.TextEn : LanguageCollector.FullInvLabelNetAmountExcVAT.TextTh);
            RoLbTotalAmount.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelTotalAmount.TextEn : LanguageCollector.FullInvLabelTotalAmount.TextTh);

            RoLbSign1.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceivedBy.TextEn : LanguageCollector.FullInvLabelReceivedBy.TextTh);
            RoLbSign2.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelAuthorizedSign.TextEn : LanguageCollector.FullInvLabelAuthorizedSign.TextTh);
            RoLbSign3.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvLabelReceiptCashier.TextEn : LanguageCollector.FullInvLabelReceiptCashier.TextTh);

            // net_amount_inc_vat from header row 0 goes through UTIL_Data.ToDecimal and then to
            // NumberToCurrencyString in the report language, to fill the grand total text object.
            RoGrandTotal.Text = UTIL_Data.NumberToCurrencyString(UTIL_Data.ToDecimal(dtInvoice.Rows[0]["net_amount_inc_vat"]), reportLanguage);


            // Add Receipt Note as Footer line 1
            if (DtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0)
            {
                // The setting value is a footer id and is fetched twice with the same arguments. A
                // value of 0 or less skips the block, and tojReceiptNote then keeps its
                // design-time text.
                var dtoFooter = new DTO_Sal_InvoiceFooter();
                dtoFooter.Connection = NewDbConnection();
                dtoFooter.dbOpen();
                // The footer DTO is opened and closed inside this block, unlike the other DTOs,
                // which are closed at the end.
                RoReceiptNote.Text = dtoFooter.GetFooterText(DtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), reportLanguage);
                dtoFooter.dbClose();
            }
            // End Add Receipt Note as Footer line 1


            if (logoExists)
            {
                // The X and Y of the Point from UTIL_Image.OptimalSize become the logo width and
                // height, computed from 1440 and the stored logo size.
                Point logoSize = UTIL_Image.OptimalSize(1440, logoImageSize);
                RoLogo.Width = logoSize.X;
                RoLogo.Height = logoSize.Y;
            }
            else
            {
                // Supress logo image
                RoLogo.ObjectFormat.EnableSuppress = true;

                // Adjust shop name to be start at the left margin
                RoShopName.Left = 90;
                // With the logo hidden, both the shop name and the address field move to the same
                // left offset, so they stay aligned with each other.
                RoShopAddress1.Left = 90;
            }

            // Show payment type (and credit card number if it is credit card sale bill
            //     Show Note that the sale has been made on credit in case of receivable invoice
            VO_CreditCard creditCard;
            // Holds the card or cheque number from the receipt. It is filled only in the credit
            // card branch.
            string cardAndChequeNo;
            // The first switch on billType sets the title and the payment lines. Any bill type
            // other than the two named cases, UserDefined included, takes the default branch.
            switch (billType)
            {
                case SaleBillType.ReceiptAndTaxInvoice:
                    RoLbTitle.Text = (reportLanguage == Language.English ? LanguageCollector.FullTaxInvTitleReceiptAndTaxInvoice.TextEn : LanguageCollector.FullTaxInvTitleReceiptAndTaxInvoice.TextTh);

                    // The receipt term is compared case-insensitively through ToUpper, so c and C
                    // both mean cash.
                    if (dtInvoice.Rows[0]["receipt_term"].ToString().ToUpper() == "C")
                    {
                        RoPaymentMode.Text = (this.ReportLanguage == Language.English ? "(Cash)" : "(เงินสด)");
                        RoCardNo.Text = string.Empty;
                    }
                    else
                    {
                        // Only D and T are handled in the inner switch. Any other term changes
                        // neither tojPaymentMode nor tojCardNumber, so both keep the text from the
                        // report design.
                        switch (dtInvoice.Rows[0]["receipt_term"].ToString().ToUpper())
                        {
                            case "D":
                                creditCard = new VO_CreditCard();
                                creditCard.Connection = NewDbConnection();
                                creditCard.dbOpen();
                                // The card and cheque number is looked up by the sales invoice
                                // number, not by the tax invoice number.
                                cardAndChequeNo = DtoReceipt.GetCardAndChequeNo(invoiceNumber);
                                RoPaymentMode.Text = (this.ReportLanguage == Language.English ? "Credit card : " : "บัตรเครดิต : ") + creditCard.GetCreditCardNote(cardAndChequeNo, this.ReportLanguage);
                                // Only the last four characters are shown, behind a fixed mask.
                                // For example 4111222233334444 prints as xxxx-xxxx-xxxx-4444, and
                                // a value of four or fewer characters prints nothing.
                                if (cardAndChequeNo.Length > 4)
                                    RoCardNo.Text = (this.ReportLanguage == Language.English ? "Card# " : "เลขที่บัตร : ") + "xxxx-xxxx-xxxx-" + cardAndChequeNo.Substring(cardAndChequeNo.Length - 4, 4);
                                else
                                    RoCardNo.Text = string.Empty;
                                // The credit card VO has its own connection and is closed right
                                // here, since it is used only in this branch.
                                creditCard.dbClose();
                                break;
                            // A T term prints a credit-sale note instead of a payment method. The
                            // same T code later decides whether the due date is shown.
                            case "T":
                                RoPaymentMode.Text = (this.ReportLanguage == Language.English ? "**Credit" : "**ขายเชื่อ");
                                RoCardNo.Text = string.Empty;
                                break;
                        }
                     }
                    break;

                // A plain tax invoice shows no payment lines at all, whatever the receipt term is.
                case SaleBillType.TaxInvoice:
                    RoLbTitle.Text = (reportLanguage == Language.English ? LanguageCollector.FullTaxInvTitleTaxInvoice.TextEn : LanguageCollector.FullTaxInvTitleTaxInvoice.TextTh);
                    RoPaymentMode.Text = string.Empty;
                    RoCardNo.Text = string.Empty;
                    break;

                // The title text comes from a system configuration string and is used as stored,
                // with no language switch.
                default:
                    // UserDefined Type
                    DTO_Sys_Config DtoSysConfig = new DTO_Sys_Config();
                    DtoSysConfig.Connection = NewDbConnection();
                    DtoSysConfig.dbOpen();
                    RoLbTitle.Text = DtoSysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_taxInvoiceUserDefinedTitle);
                    DtoSysConfig.dbClose();
                    RoPaymentMode.Text = string.Empty;
                    RoCardNo.Text = string.Empty;
                    break;
            }

            // The reference-invoice label is set for every bill type.
            RoLbRefInvoiceNo.Text = reportLanguage == Language.English ? LanguageCollector.FullTaxInvRefInvoiceNo.TextEn : LanguageCollector.FullTaxInvRefInvoiceNo.TextTh;

            // The due-date label and value are kept only for term T. Every other term blanks both.
            if (dtInvoice.Rows[0]["receipt_term"].ToString().ToUpper() == "T")
            {
                RoLbReceiptDueDate.Text = (reportLanguage == Language.English ? LanguageCollector.FullTaxInvLabelDueDate.TextEn : LanguageCollector.FullTaxInvLabelDueDate.TextTh);
                // An empty receipt_due_date leaves the due-date value object untouched, while the
                // label above is still set.
                if(dtInvoice.Rows[0]["receipt_due_date"].ToString() != string.Empty)
                {
                    string cultureName = (reportLanguage == Language.English ? "en-GB" : "th-TH");
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(cultureName);
                    // The due date uses the same culture choice and d/M/yyyy format as the tax
                    // invoice date, so both dates display the same way.
                    RoReceiptDueDate.Text = UTIL_Data.ToDateTime(dtInvoice.Rows[0]["receipt_due_date"]).ToString("d/M/yyyy", culture);
                }
            }
            else
            {
                // Both due-date objects are blanked, overriding the label assigned earlier in the
                // method.
                RoLbReceiptDueDate.Text = "";
                RoReceiptDueDate.Text = "";
            }

            //####### Add Notice *** this item is vat excempt.
            if (DtoInvDetail.ShowVatExcemptNotice)
            {
                // The notice object is only looked up and filled when the detail DTO's
                // ShowVatExcemptNotice is true. Otherwise lbNoticeVatExcempt keeps its design
                // text.
                CrystalDecisions.CrystalReports.Engine.TextObject RoLbVatExceptNotice = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
                RoLbVatExceptNotice.Text = (reportLanguage == Language.English ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh);
            }

            //####### Set Shop TIN and hide the CRN label
            string justTIN = DtoShop.GetTIN();
            // justCRN is read here, but the code below only blanks the CRN label and never writes
            // this value into the report.
            string justCRN = DtoShop.GetCRN();

            // The second switch on billType names UserDefined explicitly. Any value not listed
            // here leaves the shop TIN and CRN label as the earlier code set them.
            switch (billType)
            {
                case SaleBillType.ReceiptAndTaxInvoice:
                case SaleBillType.UserDefined:
                    RoTIN.Text = justTIN;
                    RoLbCRN.Text = string.Empty;
                    break;

                // A plain tax invoice also drops the third signature block by blanking both its
                // label and its blank line.
                case SaleBillType.TaxInvoice:
                    RoTIN.Text = justTIN;
                    RoLbCRN.Text = string.Empty;
                    RoLbSign3.Text = "";
                    RoBlank3.Text = "";
                    break;
            }


            // Every DTO opened at the top of the method is closed here in reverse order of opening
            // before the report is returned. The footer, credit card and system config DTOs are
            // closed inside their own blocks.
            DtoCus.dbClose();
            DtoComSetting.dbClose();
            DtoShop.dbClose();
            DtoReceipt.dbClose();
            DtoInvDetail.dbClose();
            DtoInvoice.dbClose();
            DtoTaxInv.dbClose();
            return report;
        }

    }
}
