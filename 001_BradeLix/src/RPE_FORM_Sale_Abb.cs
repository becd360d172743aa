/*
 * Builds the Crystal Reports object for an abbreviated sale receipt of one invoice and returns it
 * ready to print or preview. GetReportSource opens one connection per data object, reads the
 * invoice header, its detail rows, shop, receipt, printer and footer settings, and then reshapes
 * the designed report. Objects that should not print are suppressed and everything below them is
 * moved up, so the header, item rows and totals close ranks instead of leaving blank bands. The
 * labels, payment text and logo size are then filled in, all connections opened along the way are
 * closed, and the three data tables are bound last.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Receipt report builder that layers layout options on top of the invoice settings it
    /// inherits, such as invoice number, header format and report language. Callers set the three
    /// properties below before calling GetReportSource, because that method reads them while laying
    /// out the report.
    /// </summary>
    public class RPE_FORM_Sale_Abb : RPE_FORM_BASE_Invoice
    {
        /// <summary>
        /// When true, the second shop logo is drawn in the header and sized to its image.
        /// GetReportSource clears this field when the shop's logo is not valid, so later calls on
        /// the same instance also print without a logo until the property is set again.
        /// </summary>
        private bool showLogo = false;

        public bool ShowLogo
        {
            get { return showLogo; }
            set { showLogo = value; }
        }

        /// <summary>
        /// Letter casing passed to the detail queries for item text; it is not applied anywhere
        /// else in this class.
        /// </summary>
        private CharacterCasing itemsCharacterCasting = CharacterCasing.Normal;

        public CharacterCasing ItemsCharacterCasting
        {
            get { return itemsCharacterCasting; }
            set { itemsCharacterCasting = value; }
        }

        /// <summary>
        /// Item row layout switch: the value 2 selects the two-line row layout, and every other
        /// value, including 1, 0 or negative numbers, selects the one-line layout.
        /// </summary>
        private int linesPerRow = 2;

        public int LinesPerRow
        {
            get { return linesPerRow; }
            set { linesPerRow = value; }
        }

        public RPE_FORM_Sale_Abb()
        { }

        /// <summary>
        /// Builds and returns a fully configured receipt report for the inherited invoiceNumber. It
        /// queries data first, then adjusts page margins, collapses the header section, sets up the
        /// item row section, collapses the totals section, fills labels and payment lines, resizes
        /// the logo, closes every connection and binds the data tables. The order matters: layout
        /// gaps are measured from the design before any object moves, each collapse step only
        /// shifts objects below the one it hides, and the data sources are bound only after all
        /// layout changes.
        /// </summary>
        public CR_FORM_Sale_Abb GetReportSource()
        {
            CR_FORM_Sale_Abb report = new CR_FORM_Sale_Abb();
            // Invoice header queries share one open connection. The returned table is later
            // indexed at row 0, so the invoice must produce at least one row.
            DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
            invoice.Connection = NewDbConnection();
            invoice.dbOpen();
            DataTable dtInvoice = invoice.GetReportDataFromTable(invoiceNumber, showDate);
            // The discount, VAT rate and price-includes-VAT flag read here decide below which
            // header titles and which totals lines are printed.
            decimal receiptDiscount = invoice.GetDiscountAmount(invoiceNumber);
            decimal vatRate = invoice.GetVatRate(invoiceNumber);
            string posId = invoice.GetPosId(invoiceNumber);
            bool isPriceIncVat = invoice.IsPriceIncVat(invoiceNumber);
            // This receipt term is used only to pick the title wording; the payment lines further
            // down read the receipt_term column of the invoice table instead.
            string saleReceiptType = invoice.GetReceiptTerm(invoiceNumber);

            // Detail rows get a separate connection, which stays open until the end because
            // ShowVatExcemptNotice is read from this object while the totals are laid out.
            DTO_Sal_InvoiceDetail invoiceDetail = new DTO_Sal_InvoiceDetail();
            invoiceDetail.Connection = NewDbConnection();
            invoiceDetail.dbOpen();
            DataTable dtInvoiceDetail = null;
            // With grouping on, the grouped query is used; otherwise rows come as stored. Both
            // variants take the same casing, language and sort arguments, so the row section
            // layout below works for either.
            if (groupRowByItemAndUnit)
                dtInvoiceDetail = invoiceDetail.GetReportDataFromTable_GroupRow(
                    invoiceNumber, itemsCharacterCasting, reportLanguage, saleItemSortBy);
            else
                dtInvoiceDetail = invoiceDetail.GetReportDataFromTable(
                    invoiceNumber, itemsCharacterCasting, reportLanguage, saleItemSortBy);

            DTO_Shop shop = new DTO_Shop();
            shop.Connection = NewDbConnection();
            shop.dbOpen();

            // The receipt object supplies the paid amount, change and card number for the payment
            // lines near the end.
            DTO_Sal_Receipt receipt = new DTO_Sal_Receipt();
            receipt.Connection = NewDbConnection();
            receipt.dbOpen();

            // A logo is printed only if it was requested and the shop's second logo is valid.
            // Clearing the field here hides the logo object below and also tells GetShopData to
            // leave the logo out of the bound shop data.
            if (showLogo)
                if (!shop.IsLogo2Valid())
                    showLogo = false;

            // Adjustments
            DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
            // Printer width, footer line ids and other settings are all read from this one open
            // connection using the client id.
            comSetting.Connection = NewDbConnection();
            comSetting.dbOpen();

            string printerName = comSetting.GetComSettingString(APP_Config.ClientId,
                ComSetting.PosAbbReceiptPrinterName);
            // mmPerInch is 1/0.254, about 3.937. Multiplied by 1440 and divided by 100, it gives
            // 1440/25.4, about 56.69, which is the number of twips in one millimetre at 1440 twips
            // per inch. The margin lines below use this to turn millimetre values into report
            // units.
            float mmPerInch = 1f / 0.254f;
            PrinterSettings printerSettings = new PrinterSettings();
            printerSettings.PrinterName = printerName;
            int maxWidth = comSetting.GetComSettingInteger(APP_Config.ClientId,
                ComSetting.PosAbbReceiptPrinterMaxWidth);
            // maxInch equals maxWidth times 0.254. For example, a stored width of 300 gives 76.2
            // and keeps the 7 and 5 margins, while 280 gives 71.12, which is below 75 and switches
            // to the narrower 5 and 3 margins.
            float maxInch = (float)maxWidth / mmPerInch;

            // Left and right margins in millimetres for the wider case; the narrower pair applies
            // only when maxInch is below 75.
            float leftMargin = 7;
            float rightMargin = 5;
            if (maxInch < 75f)
            {
                leftMargin = 5;
                rightMargin = 3;
            }

            CrystalDecisions.Shared.PageMargins margins = report.PrintOptions.PageMargins;
            // Each margin is converted to whole twips: 7 mm gives 7 × 56.69 = 396.85, rounded to
            // 397, and 5 mm gives 283. In the narrow case 3 mm gives 170. Top and bottom are
            // always 5 mm, which is 283 twips.
            margins.leftMargin = UTIL_Data.ToInt32((Math.Round(leftMargin * mmPerInch * 1440 / 100)));
            margins.rightMargin = UTIL_Data.ToInt32((Math.Round(rightMargin * mmPerInch * 1440 / 100)));
            margins.topMargin = UTIL_Data.ToInt32((Math.Round(5 * mmPerInch * 1440 / 100)));
            margins.bottomMargin = UTIL_Data.ToInt32((Math.Round(5 * mmPerInch * 1440 / 100)));
            // The margins struct is a copy, so the edited values take effect only through
            // ApplyPageMargins.
            report.PrintOptions.ApplyPageMargins(margins);

            // The header objects are found by their design names in Section1. Each cast must match
            // the object kind in the report design: a blob field for the logo, field objects for
            // data fields and text objects for fixed text.
            CrystalDecisions.CrystalReports.Engine.BlobFieldObject obj_Logo =
                (CrystalDecisions.CrystalReports.Engine.BlobFieldObject)report.ReportDefinition.Sections["Section1"].ReportObjects["logo"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_ShopName =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section1"].ReportObjects["shopname1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_ShopAddress =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section1"].ReportObjects["tojPhoneNumber"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_TitleA =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section1"].ReportObjects["lbTitle1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_TitleB =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section1"].ReportObjects["lbTitle2"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_TIN =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section1"].ReportObjects["tojTin"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_PosNo =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section1"].ReportObjects["tojPosId"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_InvoiceNo =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section1"].ReportObjects["invoiceno1"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_SellDate =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section1"].ReportObjects["sellingdate1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_TopLine1 =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section1"].ReportObjects["line1_1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_ItemsName =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section1"].ReportObjects["lbDescription"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_ItemsQty =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section1"].ReportObjects["lbQty"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_ItemsAmount =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section1"].ReportObjects["lbAmount"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_BottomLine1 =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section1"].ReportObjects["line1_2"];
            // The gaps below are measured once from the design positions, before anything moves.
            // Each is the distance from one object's bottom edge to the next object's top, so
            // hiding an object removes its height plus this gap. The gaps stay valid after shifts
            // because each step moves both objects of a pair by the same amount.
            int section1Height = report.Section1.Height;
            int logoHeight = obj_ShopName.Top - (obj_Logo.Top + obj_Logo.Height);
            int nameHeight = obj_ShopAddress.Top - (obj_ShopName.Top + obj_ShopName.Height);
            int addressHeight = obj_TitleA.Top - (obj_ShopAddress.Top + obj_ShopAddress.Height);
            int titleAHeight = obj_TitleB.Top - (obj_TitleA.Top + obj_TitleA.Height);
            int titleBHeight = obj_TIN.Top - (obj_TitleB.Top + obj_TitleB.Height);
            int tinHeight = obj_PosNo.Top - (obj_TIN.Top + obj_TIN.Height);
            int posHeight = obj_InvoiceNo.Top - (obj_PosNo.Top + obj_PosNo.Height);
            // Header flags begin from the requested header format: any format other than the full
            // header hides the shop name, address, both titles, TIN and POS line. Only the
            // no-header format also hides the invoice number and date row.
            bool suppressLogo = !showLogo;
            bool suppressShopName = false;
            bool suppressShopAddress = false;
            bool suppressTitleA = false;
            bool suppressTIN = false;
            bool suppressPos = false;
            bool suppressTitleB = false;
            bool suppressInvoiceAll = false;
            if (headerFormat != ReportHeaderFormat.FullHeader)
            {
                suppressShopName = true;
                suppressShopAddress = true;
                suppressTIN = true;
                suppressPos = true;
                suppressTitleA = true;
                suppressTitleB = true;
            }
            if (headerFormat == ReportHeaderFormat.NoHeader)
                suppressInvoiceAll = true;


            // A positive VAT rate prints a tax invoice title, adding "/ RECEIPT" unless the
            // receipt term is "T". It also prints the TIN, and the POS line only when a POS id
            // exists. Title B is hidden when prices exclude VAT. With no VAT, a plain invoice
            // title is used and title B, TIN and POS are all hidden. These branches only ever set
            // hide flags, so they never bring back lines the header format already hid.
            if (vatRate > 0)
            {
                if (saleReceiptType == "T") obj_TitleA.Text = "TAX INVOICE (ABB)";
                else obj_TitleA.Text = "TAX INVOICE (ABB) / RECEIPT";
                if (!isPriceIncVat) suppressTitleB = true;
                obj_TIN.Text = "TAX-ID. " + shop.GetTIN();
                if (posId != String.Empty) obj_PosNo.Text = "POS# " + posId;
                else suppressPos = true;
            }
            else
            {
                if (saleReceiptType == "T") obj_TitleA.Text = "INVOICE";
                else obj_TitleA.Text = "INVOICE / RECEIPT";
                suppressTitleB = true;
                suppressTIN = true;
                suppressPos = true;
            }

            // Shared scratch value reused by every collapse block below; each block assigns it
            // before reading it.
            int suppressedHeight;
            // Logo
            if (suppressLogo)
            {
                // The hidden object's height plus its following gap is removed from the layout.
                // For example, a logo at Top 0 with height 1000 and the shop name at Top 1100
                // gives logoHeight 100 and a shift of 1100. The logo is parked at Top 0 and
                // suppressed, every header object below it moves up by 1100, and the section
                // height shrinks by the same amount.
                suppressedHeight = obj_Logo.Height + logoHeight;
                obj_Logo.Top = 0;
                obj_Logo.ObjectFormat.EnableSuppress = true;
                obj_ShopName.Top = obj_ShopName.Top - suppressedHeight;
                obj_ShopAddress.Top = obj_ShopAddress.Top - suppressedHeight;
                obj_TitleA.Top = obj_TitleA.Top - suppressedHeight;
                obj_TitleB.Top = obj_TitleB.Top - suppressedHeight;
                obj_TIN.Top = obj_TIN.Top - suppressedHeight;
                obj_PosNo.Top = obj_PosNo.Top - suppressedHeight;
                obj_InvoiceNo.Top = obj_InvoiceNo.Top - suppressedHeight;
                obj_SellDate.Top = obj_SellDate.Top - suppressedHeight;
                obj_TopLine1.Top = obj_TopLine1.Top - suppressedHeight;
                obj_ItemsName.Top = obj_ItemsName.Top - suppressedHeight;
                obj_ItemsQty.Top = obj_ItemsQty.Top - suppressedHeight;
                obj_ItemsAmount.Top = obj_ItemsAmount.Top - suppressedHeight;
                obj_BottomLine1.Top = obj_BottomLine1.Top - suppressedHeight;
                section1Height = section1Height - suppressedHeight;
            }

            // Shop Name
            if (suppressShopName)
            {
                // Same collapse as the logo block, starting one object lower, so only objects from
                // the address down are moved. The blocks run from top to bottom, and each one
                // shifts only what lies below the object it hides.
                suppressedHeight = obj_ShopName.Height + nameHeight;
                obj_ShopName.Top = 0;
                obj_ShopName.ObjectFormat.EnableSuppress = true;
                obj_ShopAddress.Top = obj_ShopAddress.Top - suppressedHeight;
                obj_TitleA.Top = obj_TitleA.Top - suppressedHeight;
                obj_TitleB.Top = obj_TitleB.Top - suppressedHeight;
                obj_TIN.Top = obj_TIN.Top - suppressedHeight;
                obj_PosNo.Top = obj_PosNo.Top - suppressedHeight;
                obj_InvoiceNo.Top = obj_InvoiceNo.Top - suppressedHeight;
                obj_SellDate.Top = obj_SellDate.Top - suppressedHeight;
                obj_TopLine1.Top = obj_TopLine1.Top - suppressedHeight;
                obj_ItemsName.Top = obj_ItemsName.Top - suppressedHeight;
                obj_ItemsQty.Top = obj_ItemsQty.Top - suppressedHeight;
                obj_ItemsAmount.Top = obj_ItemsAmount.Top - suppressedHeight;
                obj_BottomLine1.Top = obj_BottomLine1.Top - suppressedHeight;
                section1Height = section1Height - suppressedHeight;
            }

            // Shop Address
            if (suppressShopAddress)
            {
                // Removes the address line and the gap under it, moving the titles and everything
                // after them up.
                suppressedHeight = obj_ShopAddress.Height + addressHeight;
                obj_ShopAddress.Top = 0;
                obj_ShopAddress.ObjectFormat.EnableSuppress = true;
                obj_TitleA.Top = obj_TitleA.Top - suppressedHeight;
                obj_TitleB.Top = obj_TitleB.Top - suppressedHeight;
                obj_TIN.Top = obj_TIN.Top - suppressedHeight;
                obj_PosNo.Top = obj_PosNo.Top - suppressedHeight;
                obj_InvoiceNo.Top = obj_InvoiceNo.Top - suppressedHeight;
                obj_SellDate.Top = obj_SellDate.Top - suppressedHeight;
                obj_TopLine1.Top = obj_TopLine1.Top - suppressedHeight;
                obj_ItemsName.Top = obj_ItemsName.Top - suppressedHeight;
                obj_ItemsQty.Top = obj_ItemsQty.Top - suppressedHeight;
                obj_ItemsAmount.Top = obj_ItemsAmount.Top - suppressedHeight;
                obj_BottomLine1.Top = obj_BottomLine1.Top - suppressedHeight;
                section1Height = section1Height - suppressedHeight;
            }

            // Title A
            if (suppressTitleA)
            {
                // Title A is hidden only through the header format, because the VAT branches
                // always set its text and never its hide flag.
                suppressedHeight = obj_TitleA.Height + titleAHeight;
                obj_TitleA.Top = 0;
                obj_TitleA.ObjectFormat.EnableSuppress = true;
                obj_TitleB.Top = obj_TitleB.Top - suppressedHeight;
                obj_TIN.Top = obj_TIN.Top - suppressedHeight;
                obj_PosNo.Top = obj_PosNo.Top - suppressedHeight;
                obj_InvoiceNo.Top = obj_InvoiceNo.Top - suppressedHeight;
                obj_SellDate.Top = obj_SellDate.Top - suppressedHeight;
                obj_TopLine1.Top = obj_TopLine1.Top - suppressedHeight;
                obj_ItemsName.Top = obj_ItemsName.Top - suppressedHeight;
                obj_ItemsQty.Top = obj_ItemsQty.Top - suppressedHeight;
                obj_ItemsAmount.Top = obj_ItemsAmount.Top - suppressedHeight;
                obj_BottomLine1.Top = obj_BottomLine1.Top - suppressedHeight;
                section1Height = section1Height - suppressedHeight;
            }

            // Title B
            if (suppressTitleB)
            {
                // Title B is hidden by a non-full header, by VAT-exclusive pricing or by a zero
                // VAT rate; any one of these collapses its band.
                suppressedHeight = obj_TitleB.Height + titleBHeight;
                obj_TitleB.Top = 0;
                obj_TitleB.ObjectFormat.EnableSuppress = true;
                obj_TIN.Top = obj_TIN.Top - suppressedHeight;
                obj_PosNo.Top = obj_PosNo.Top - suppressedHeight;
                obj_InvoiceNo.Top = obj_InvoiceNo.Top - suppressedHeight;
                obj_SellDate.Top = obj_SellDate.Top - suppressedHeight;
                obj_TopLine1.Top = obj_TopLine1.Top - suppressedHeight;
                obj_ItemsName.Top = obj_ItemsName.Top - suppressedHeight;
                obj_ItemsQty.Top = obj_ItemsQty.Top - suppressedHeight;
                obj_ItemsAmount.Top = obj_ItemsAmount.Top - suppressedHeight;
                obj_BottomLine1.Top = obj_BottomLine1.Top - suppressedHeight;
                section1Height = section1Height - suppressedHeight;
            }

            // TIN
            if (suppressTIN)
            {
                // The TIN band is removed when the header is not full or the invoice has no VAT.
                suppressedHeight = obj_TIN.Height + tinHeight;
                obj_TIN.Top = 0;
                obj_TIN.ObjectFormat.EnableSuppress = true;
                obj_PosNo.Top = obj_PosNo.Top - suppressedHeight;
                obj_InvoiceNo.Top = obj_InvoiceNo.Top - suppressedHeight;
                obj_SellDate.Top = obj_SellDate.Top - suppressedHeight;
                obj_TopLine1.Top = obj_TopLine1.Top - suppressedHeight;
                obj_ItemsName.Top = obj_ItemsName.Top - suppressedHeight;
                obj_ItemsQty.Top = obj_ItemsQty.Top - suppressedHeight;
                obj_ItemsAmount.Top = obj_ItemsAmount.Top - suppressedHeight;
                obj_BottomLine1.Top = obj_BottomLine1.Top - suppressedHeight;
                section1Height = section1Height - suppressedHeight;
            }

            // POS ID
            if (suppressPos)
            {
                // The POS band is removed for a non-full header, no VAT, or an empty POS id.
                suppressedHeight = obj_PosNo.Height + posHeight;
                obj_PosNo.Top = 0;
                obj_PosNo.ObjectFormat.EnableSuppress = true;
                obj_InvoiceNo.Top = obj_InvoiceNo.Top - suppressedHeight;
                obj_SellDate.Top = obj_SellDate.Top - suppressedHeight;
                obj_TopLine1.Top = obj_TopLine1.Top - suppressedHeight;
                obj_ItemsName.Top = obj_ItemsName.Top - suppressedHeight;
                obj_ItemsQty.Top = obj_ItemsQty.Top - suppressedHeight;
                obj_ItemsAmount.Top = obj_ItemsAmount.Top - suppressedHeight;
                obj_BottomLine1.Top = obj_BottomLine1.Top - suppressedHeight;
                section1Height = section1Height - suppressedHeight;
            }

            // Invoice No, Selling Date
            if (suppressInvoiceAll)
            {
                // Only the invoice number height is removed, capped at the separator line's
                // current Top so no object is pushed above zero. For example, with a height of 240
                // and the separator at Top 150, the shift is 150. The date field is hidden in
                // place, so it adds nothing to the shift.
                suppressedHeight = obj_InvoiceNo.Height;
                if (obj_TopLine1.Top < suppressedHeight) suppressedHeight = obj_TopLine1.Top;
                obj_InvoiceNo.Top = 0;
                obj_InvoiceNo.ObjectFormat.EnableSuppress = true;
                obj_SellDate.Top = 0;
                obj_SellDate.ObjectFormat.EnableSuppress = true;
                obj_TopLine1.Top = obj_TopLine1.Top - suppressedHeight;
                obj_ItemsName.Top = obj_ItemsName.Top - suppressedHeight;
                obj_ItemsQty.Top = obj_ItemsQty.Top - suppressedHeight;
                obj_ItemsAmount.Top = obj_ItemsAmount.Top - suppressedHeight;
                obj_BottomLine1.Top = obj_BottomLine1.Top - suppressedHeight;
                section1Height = section1Height - suppressedHeight;
            }

            // In the two-line layout the quantity column heading is collapsed to zero width, and
            // the description heading is widened to a fixed width in report units.
            if (LinesPerRow == 2)
            {
                obj_ItemsName.Width = 2380;
                obj_ItemsQty.Width = 0;
            }

            // The accumulated reductions are applied to the section once, after every header step
            // has adjusted section1Height.
            report.Section1.Height = section1Height;

            // Item row objects are taken from Section3, the repeating detail section, so these
            // width and position changes affect every printed row.
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_ItemsDescription =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section3"].ReportObjects["tradename1"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_Qty =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section3"].ReportObjects["qtytext1"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_UnitName =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section3"].ReportObjects["unitofmeasure1"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_ItemsAmountValue =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section3"].ReportObjects["rowdiscountgrossamounttext1"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_Line2_1 =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section3"].ReportObjects["line2text11"];

            // In the two-line layout the quantity and unit fields are collapsed, the description
            // gets a fixed wider width, and the amount moves down to the second-line field's Top.
            // In the one-line layout the amount sits beside the description, the second-line field
            // is collapsed to zero size and the row height is set to a fixed 300.
            if (LinesPerRow == 2)
            {
                obj_ItemsDescription.Width = 3348;
                obj_Qty.Width = 0;
                obj_UnitName.Width = 0;
                obj_ItemsAmountValue.Top = obj_Line2_1.Top;
            }
            else
            {
                obj_ItemsAmountValue.Top = obj_ItemsDescription.Top;
                obj_Line2_1.Top = 0;
                obj_Line2_1.Width = 0;
                report.Section3.Height = 300;
            }

            // Totals objects are taken from Section4. Each label has a matching value field, and
            // they are moved and hidden in pairs so they stay on the same line.
            CrystalDecisions.CrystalReports.Engine.TextObject obj_SubTotal =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_SubTotalValue =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section4"].ReportObjects["Sumofrowdiscountgrossamount1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_Discount =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_DiscountValue =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section4"].ReportObjects["discounttext1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_NetAmountExcVat =

                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbNetAmountExcVat2"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_NetAmountExcVatValue =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section4"].ReportObjects["netamountexcvat2"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_Vat =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbVAT"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_VatValue =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section4"].ReportObjects["vatamounttext1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_TotalAmount =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_TotalAmountValue =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section4"].ReportObjects["netamountincvat1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_LineNetAmount =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lineNetAmount"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_NetAmountLabel =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbPayment"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_ValueNetAmount =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["tojReceipt"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_ChangeLabel =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbChange"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_ValueChange =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["tojChange"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_LineVat =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lineVAT"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_VatRateLabel =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbVATRate"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_VatRateValue =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section4"].ReportObjects["vatrate1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_Vat2 =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbPercent"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_NetAmountExcVat2 =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbNetAmountExcVAT1"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_NetAmountExcVatValue2 =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section4"].ReportObjects["netamountexcvat1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_VatAmount =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbVATAmount"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_VatAmountValue =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section4"].ReportObjects["vatamount1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_LinePerson =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["linePerson"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_CustomerNoLabel =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbCustomerId"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_Colon1 =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbColon1"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_CustomerId =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section4"].ReportObjects["customerid1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_CashierLabel =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbCashierId"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_Colon2 =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbColon2"];
            CrystalDecisions.CrystalReports.Engine.FieldObject obj_TerminalNu =
                (CrystalDecisions.CrystalReports.Engine.FieldObject)report.ReportDefinition.Sections["Section4"].ReportObjects["UserAndTerminal1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_LineEnd =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lineEnd"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_Footer1 =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["footerText1"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_Footer2 =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["footerText2"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_Footer3 =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["footerText3"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_Footer4 =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["footerText4"];
            CrystalDecisions.CrystalReports.Engine.TextObject obj_VatExcempt =
                (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
            // These gaps are measured from design positions before any totals object moves, in the
            // same way as the header gaps. Amount group 2 uses two of them, vatRateHeight and
            // netAmountHeight, along with the VAT rate label and value heights.
            int section4Height = report.Section4.Height;
            int subTotalHeight =
                obj_Discount.Top - (obj_SubTotal.Top + obj_SubTotal.Height);
            int discountHeight =
                obj_NetAmountExcVat.Top - (obj_Discount.Top + obj_Discount.Height);
            int netAmountExcVatHeight =
                obj_Vat.Top - (obj_NetAmountExcVat.Top + obj_NetAmountExcVat.Height);
            int vatHeight =
                obj_TotalAmount.Top - (obj_Vat.Top + obj_Vat.Height);
            int totalAmountHeight =
                obj_NetAmountLabel.Top - (obj_TotalAmount.Top + obj_TotalAmount.Height);
            int netAmountHeight =
                obj_VatRateValue.Top - (obj_VatRateLabel.Top + obj_VatRateLabel.Height);
            int vatRateHeight =
                obj_CustomerNoLabel.Top - (obj_VatRateValue.Top + obj_VatRateValue.Height);
            // Totals lines start visible, while the four footer lines and the VAT-exempt notice
            // start hidden and are turned on only by settings or data below.
            bool suppressSubTotal = false;
            bool suppressDiscount = false;
            bool suppressNetAmountExctVat = false;
            bool suppressVat = false;
            bool suppressAmountGroup2 = false;
            bool suppressFooter1 = true;
            bool suppressFooter2 = true;
            bool suppressFooter3 = true;
            bool suppressFooter4 = true;
            bool suppressVatExcempt = true;
            int footer1Height = obj_Footer1.Height;
            int footer2Height = obj_Footer2.Height;
            int footer3Height = obj_Footer3.Height;
            int footer4Height = obj_Footer4.Height;
            int vatExemptHeight = obj_VatExcempt.Height;

            // Outcome by case. VAT with prices including VAT and a discount: hide
            // net-excluding-VAT and VAT. VAT including VAT with no discount: also hide subtotal
            // and discount, keeping only the total and group 2. VAT excluding VAT with a discount:
            // hide only group 2. VAT excluding VAT with no discount: hide discount,
            // net-excluding-VAT and group 2, keeping subtotal and VAT. No VAT with a discount:
            // hide net-excluding-VAT, VAT and group 2. No VAT and no discount: hide all five.
            if (vatRate > 0)
            {
                if (isPriceIncVat)
                {
                    if (receiptDiscount > 0)
                    {
                        suppressNetAmountExctVat = true;
                        suppressVat = true;
                    }
                    else
                    {
                        suppressSubTotal = true;
                        suppressDiscount = true;
                        suppressNetAmountExctVat = true;
                        suppressVat = true;
                    }
                }
                else
                {
                    if (receiptDiscount > 0)
                    {
                        suppressAmountGroup2 = true;
                    }
                    else
                    {
                        suppressDiscount = true;
                        suppressNetAmountExctVat = true;
                        suppressAmountGroup2 = true;
                    }
                }
                // The VAT-exempt notice can print only on VAT invoices, and only when the detail
                // object reports that it is needed. On a zero-rate invoice it always stays hidden.
                suppressVatExcempt = !invoiceDetail.ShowVatExcemptNotice;
            }
            else
            {
                if (receiptDiscount > 0)
                {
                    suppressNetAmountExctVat = true;
                    suppressVat = true;
                    suppressAmountGroup2 = true;
                }
                else
                {
                    suppressSubTotal = true;
                    suppressDiscount = true;
                    suppressNetAmountExctVat = true;
                    suppressVat = true;
                    suppressAmountGroup2 = true;
                }
            }


            // A footer line is turned on when its configured text id is above zero. Zero or a
            // negative id keeps it hidden. The same id is read again later to fetch that line's
            // text.
            if (comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine1Id) > 0) suppressFooter1 = false;
            if (comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine2Id) > 0) suppressFooter2 = false;
            if (comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine3Id) > 0) suppressFooter3 = false;
            if (comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine4Id) > 0) suppressFooter4 = false;

            // Sub Total
            if (suppressSubTotal)
            {
                // Subtotal label and value are parked at Top 0 and hidden together. Every totals,
                // payment, customer, cashier, footer and notice object below moves up by the label
                // height plus its gap, and the section shrinks by the same amount.
                suppressedHeight = obj_SubTotal.Height + subTotalHeight;
                obj_SubTotal.Top = 0;
                obj_SubTotal.ObjectFormat.EnableSuppress = true;
                obj_SubTotalValue.Top = 0;
                obj_SubTotalValue.ObjectFormat.EnableSuppress = true;
                obj_Discount.Top = obj_Discount.Top - suppressedHeight;
                obj_DiscountValue.Top = obj_DiscountValue.Top - suppressedHeight;
                obj_NetAmountExcVat.Top = obj_NetAmountExcVat.Top - suppressedHeight;
                obj_NetAmountExcVatValue.Top = obj_NetAmountExcVatValue.Top - suppressedHeight;
                obj_Vat.Top = obj_Vat.Top - suppressedHeight;
                obj_VatValue.Top = obj_VatValue.Top - suppressedHeight;
                obj_TotalAmount.Top = obj_TotalAmount.Top - suppressedHeight;
                obj_TotalAmountValue.Top = obj_TotalAmountValue.Top - suppressedHeight;
                obj_LineNetAmount.Top = obj_LineNetAmount.Top - suppressedHeight;
                obj_NetAmountLabel.Top = obj_NetAmountLabel.Top - suppressedHeight;
                obj_ValueNetAmount.Top = obj_ValueNetAmount.Top - suppressedHeight;
                obj_ChangeLabel.Top = obj_ChangeLabel.Top - suppressedHeight;
                obj_ValueChange.Top = obj_ValueChange.Top - suppressedHeight;
                obj_LineVat.Top = obj_LineVat.Top - suppressedHeight;
                obj_VatRateLabel.Top = obj_VatRateLabel.Top - suppressedHeight;
                obj_VatRateValue.Top = obj_VatRateValue.Top - suppressedHeight;
                obj_Vat2.Top = obj_Vat2.Top - suppressedHeight;
                obj_NetAmountExcVat2.Top = obj_NetAmountExcVat2.Top - suppressedHeight;
                obj_NetAmountExcVatValue2.Top = obj_NetAmountExcVatValue2.Top - suppressedHeight;
                obj_VatAmount.Top = obj_VatAmount.Top - suppressedHeight;
                obj_VatAmountValue.Top = obj_VatAmountValue.Top - suppressedHeight;
                obj_LinePerson.Top = obj_LinePerson.Top - suppressedHeight;
                obj_CustomerNoLabel.Top = obj_CustomerNoLabel.Top - suppressedHeight;
                obj_Colon1.Top = obj_Colon1.Top - suppressedHeight;
                obj_CustomerId.Top = obj_CustomerId.Top - suppressedHeight;
                obj_CashierLabel.Top = obj_CashierLabel.Top - suppressedHeight;
                obj_Colon2.Top = obj_Colon2.Top - suppressedHeight;
                obj_TerminalNu.Top = obj_TerminalNu.Top - suppressedHeight;
                obj_LineEnd.Top = obj_LineEnd.Top - suppressedHeight;
                obj_Footer1.Top = obj_Footer1.Top - suppressedHeight;
                obj_Footer2.Top = obj_Footer2.Top - suppressedHeight;
                obj_Footer3.Top = obj_Footer3.Top - suppressedHeight;
                obj_Footer4.Top = obj_Footer4.Top - suppressedHeight;
                obj_VatExcempt.Top = obj_VatExcempt.Top - suppressedHeight;
                section4Height = section4Height - suppressedHeight;
            }

            // Discount
            if (suppressDiscount)
            {
                // Discount removal works like the subtotal block but starts one line lower, so the
                // subtotal is not moved.
                suppressedHeight = obj_Discount.Height + discountHeight;
                obj_Discount.Top = 0;
                obj_Discount.ObjectFormat.EnableSuppress = true;
                obj_DiscountValue.Top = 0;
                obj_DiscountValue.ObjectFormat.EnableSuppress = true;
                obj_NetAmountExcVat.Top = obj_NetAmountExcVat.Top - suppressedHeight;
                obj_NetAmountExcVatValue.Top = obj_NetAmountExcVatValue.Top - suppressedHeight;
                obj_Vat.Top = obj_Vat.Top - suppressedHeight;
                obj_VatValue.Top = obj_VatValue.Top - suppressedHeight;
                obj_TotalAmount.Top = obj_TotalAmount.Top - suppressedHeight;
                obj_TotalAmountValue.Top = obj_TotalAmountValue.Top - suppressedHeight;
                obj_LineNetAmount.Top = obj_LineNetAmount.Top - suppressedHeight;
                obj_NetAmountLabel.Top = obj_NetAmountLabel.Top - suppressedHeight;
                obj_ValueNetAmount.Top = obj_ValueNetAmount.Top - suppressedHeight;
                obj_ChangeLabel.Top = obj_ChangeLabel.Top - suppressedHeight;
                obj_ValueChange.Top = obj_ValueChange.Top - suppressedHeight;
                obj_LineVat.Top = obj_LineVat.Top - suppressedHeight;
                obj_VatRateLabel.Top = obj_VatRateLabel.Top - suppressedHeight;
                obj_VatRateValue.Top = obj_VatRateValue.Top - suppressedHeight;
                obj_Vat2.Top = obj_Vat2.Top - suppressedHeight;
                obj_NetAmountExcVat2.Top = obj_NetAmountExcVat2.Top - suppressedHeight;
                obj_NetAmountExcVatValue2.Top = obj_NetAmountExcVatValue2.Top - suppressedHeight;
                obj_VatAmount.Top = obj_VatAmount.Top - suppressedHeight;
                obj_VatAmountValue.Top = obj_VatAmountValue.Top - suppressedHeight;
                obj_LinePerson.Top = obj_LinePerson.Top - suppressedHeight;
                obj_CustomerNoLabel.Top = obj_CustomerNoLabel.Top - suppressedHeight;
                obj_Colon1.Top = obj_Colon1.Top - suppressedHeight;
                obj_CustomerId.Top = obj_CustomerId.Top - suppressedHeight;
                obj_CashierLabel.Top = obj_CashierLabel.Top - suppressedHeight;
                obj_Colon2.Top = obj_Colon2.Top - suppressedHeight;
                obj_TerminalNu.Top = obj_TerminalNu.Top - suppressedHeight;
                obj_LineEnd.Top = obj_LineEnd.Top - suppressedHeight;
                obj_Footer1.Top = obj_Footer1.Top - suppressedHeight;
                obj_Footer2.Top = obj_Footer2.Top - suppressedHeight;
                obj_Footer3.Top = obj_Footer3.Top - suppressedHeight;
                obj_Footer4.Top = obj_Footer4.Top - suppressedHeight;
                obj_VatExcempt.Top = obj_VatExcempt.Top - suppressedHeight;
                section4Height = section4Height - suppressedHeight;
            }

            // Net Amount Exc. Vat
            if (suppressNetAmountExctVat)
            {
                // Removes the net-excluding-VAT pair and its gap, lifting the VAT line and
                // everything below it.
                suppressedHeight = obj_NetAmountExcVat.Height + netAmountExcVatHeight;
                obj_NetAmountExcVat.Top = 0;
                obj_NetAmountExcVat.ObjectFormat.EnableSuppress = true;
                obj_NetAmountExcVatValue.Top = 0;
                obj_NetAmountExcVatValue.ObjectFormat.EnableSuppress = true;
                obj_Vat.Top = obj_Vat.Top - suppressedHeight;
                obj_VatValue.Top = obj_VatValue.Top - suppressedHeight;
                obj_TotalAmount.Top = obj_TotalAmount.Top - suppressedHeight;
                obj_TotalAmountValue.Top = obj_TotalAmountValue.Top - suppressedHeight;
                obj_LineNetAmount.Top = obj_LineNetAmount.Top - suppressedHeight;
                obj_NetAmountLabel.Top = obj_NetAmountLabel.Top - suppressedHeight;
                obj_ValueNetAmount.Top = obj_ValueNetAmount.Top - suppressedHeight;
                obj_ChangeLabel.Top = obj_ChangeLabel.Top - suppressedHeight;
                obj_ValueChange.Top = obj_ValueChange.Top - suppressedHeight;
                obj_LineVat.Top = obj_LineVat.Top - suppressedHeight;
                obj_VatRateLabel.Top = obj_VatRateLabel.Top - suppressedHeight;
                obj_VatRateValue.Top = obj_VatRateValue.Top - suppressedHeight;
                obj_Vat2.Top = obj_Vat2.Top - suppressedHeight;
                obj_NetAmountExcVat2.Top = obj_NetAmountExcVat2.Top - suppressedHeight;
                obj_NetAmountExcVatValue2.Top = obj_NetAmountExcVatValue2.Top - suppressedHeight;
                obj_VatAmount.Top = obj_VatAmount.Top - suppressedHeight;
                obj_VatAmountValue.Top = obj_VatAmountValue.Top - suppressedHeight;
                obj_LinePerson.Top = obj_LinePerson.Top - suppressedHeight;
                obj_CustomerNoLabel.Top = obj_CustomerNoLabel.Top - suppressedHeight;
                obj_Colon1.Top = obj_Colon1.Top - suppressedHeight;
                obj_CustomerId.Top = obj_CustomerId.Top - suppressedHeight;
                obj_CashierLabel.Top = obj_CashierLabel.Top - suppressedHeight;
                obj_Colon2.Top = obj_Colon2.Top - suppressedHeight;
                obj_TerminalNu.Top = obj_TerminalNu.Top - suppressedHeight;
                obj_LineEnd.Top = obj_LineEnd.Top - suppressedHeight;
                obj_Footer1.Top = obj_Footer1.Top - suppressedHeight;
                obj_Footer2.Top = obj_Footer2.Top - suppressedHeight;
                obj_Footer3.Top = obj_Footer3.Top - suppressedHeight;
                obj_Footer4.Top = obj_Footer4.Top - suppressedHeight;
                obj_VatExcempt.Top = obj_VatExcempt.Top - suppressedHeight;
                section4Height = section4Height - suppressedHeight;
            }

            // Vat
            if (suppressVat)
            {
                // Removes the VAT amount pair and its gap, so the total moves directly under the
                // last visible line above it.
                suppressedHeight = obj_Vat.Height + vatHeight;
                obj_Vat.Top = 0;
                obj_Vat.ObjectFormat.EnableSuppress = true;
                obj_VatValue.Top = 0;
                obj_VatValue.ObjectFormat.EnableSuppress = true;
                obj_TotalAmount.Top = obj_TotalAmount.Top - suppressedHeight;
                obj_TotalAmountValue.Top = obj_TotalAmountValue.Top - suppressedHeight;
                obj_LineNetAmount.Top = obj_LineNetAmount.Top - suppressedHeight;
                obj_NetAmountLabel.Top = obj_NetAmountLabel.Top - suppressedHeight;
                obj_ValueNetAmount.Top = obj_ValueNetAmount.Top - suppressedHeight;
                obj_ChangeLabel.Top = obj_ChangeLabel.Top - suppressedHeight;
                obj_ValueChange.Top = obj_ValueChange.Top - suppressedHeight;
                obj_LineVat.Top = obj_LineVat.Top - suppressedHeight;
                obj_VatRateLabel.Top = obj_VatRateLabel.Top - suppressedHeight;
                obj_VatRateValue.Top = obj_VatRateValue.Top - suppressedHeight;
                obj_Vat2.Top = obj_Vat2.Top - suppressedHeight;
                obj_NetAmountExcVat2.Top = obj_NetAmountExcVat2.Top - suppressedHeight;
                obj_NetAmountExcVatValue2.Top = obj_NetAmountExcVatValue2.Top - suppressedHeight;
                obj_VatAmount.Top = obj_VatAmount.Top - suppressedHeight;
                obj_VatAmountValue.Top = obj_VatAmountValue.Top - suppressedHeight;
                obj_LinePerson.Top = obj_LinePerson.Top - suppressedHeight;
                obj_CustomerNoLabel.Top = obj_CustomerNoLabel.Top - suppressedHeight;
                obj_Colon1.Top = obj_Colon1.Top - suppressedHeight;
                obj_CustomerId.Top = obj_CustomerId.Top - suppressedHeight;
                obj_CashierLabel.Top = obj_CashierLabel.Top - suppressedHeight;
                obj_Colon2.Top = obj_Colon2.Top - suppressedHeight;
                obj_TerminalNu.Top = obj_TerminalNu.Top - suppressedHeight;
                obj_LineEnd.Top = obj_LineEnd.Top - suppressedHeight;
                obj_Footer1.Top = obj_Footer1.Top - suppressedHeight;
                obj_Footer2.Top = obj_Footer2.Top - suppressedHeight;
                obj_Footer3.Top = obj_Footer3.Top - suppressedHeight;
                obj_Footer4.Top = obj_Footer4.Top - suppressedHeight;
                obj_VatExcempt.Top = obj_VatExcempt.Top - suppressedHeight;
                section4Height = section4Height - suppressedHeight;
            }

            // Sub Amount Group 2
            // (Vat line, Vat Rate and Percent, NetAmountExcVat (1), VatAmount)
            if (suppressAmountGroup2)
            {
                // The shift is the VAT rate label height plus vatRateHeight, plus the VAT rate
                // value height plus netAmountHeight, all from the design. All eight objects of the
                // group are parked at Top 0 and hidden. Only the objects from the person line down
                // are moved, because the group sits below the payment lines.
                suppressedHeight = obj_VatRateLabel.Height + vatRateHeight;
                suppressedHeight = suppressedHeight + obj_VatRateValue.Height + netAmountHeight;
                obj_LineVat.Top = 0;
                obj_LineVat.ObjectFormat.EnableSuppress = true;
                obj_VatRateLabel.Top = 0;
                obj_VatRateLabel.ObjectFormat.EnableSuppress = true;
                obj_VatRateValue.Top = 0;
                obj_VatRateValue.ObjectFormat.EnableSuppress = true;
                obj_Vat2.Top = 0;
                obj_Vat2.ObjectFormat.EnableSuppress = true;
                obj_NetAmountExcVat2.Top = 0;
                obj_NetAmountExcVat2.ObjectFormat.EnableSuppress = true;
                obj_NetAmountExcVatValue2.Top = 0;
                obj_NetAmountExcVatValue2.ObjectFormat.EnableSuppress = true;
                obj_VatAmount.Top = 0;
                obj_VatAmount.ObjectFormat.EnableSuppress = true;
                obj_VatAmountValue.Top = 0;
                obj_VatAmountValue.ObjectFormat.EnableSuppress = true;
                obj_LinePerson.Top = obj_LinePerson.Top - suppressedHeight;
                obj_CustomerNoLabel.Top = obj_CustomerNoLabel.Top - suppressedHeight;
                obj_Colon1.Top = obj_Colon1.Top - suppressedHeight;
                obj_CustomerId.Top = obj_CustomerId.Top - suppressedHeight;
                obj_CashierLabel.Top = obj_CashierLabel.Top - suppressedHeight;
                obj_Colon2.Top = obj_Colon2.Top - suppressedHeight;
                obj_TerminalNu.Top = obj_TerminalNu.Top - suppressedHeight;
                obj_LineEnd.Top = obj_LineEnd.Top - suppressedHeight;
                obj_Footer1.Top = obj_Footer1.Top - suppressedHeight;
                obj_Footer2.Top = obj_Footer2.Top - suppressedHeight;
                obj_Footer3.Top = obj_Footer3.Top - suppressedHeight;
                obj_Footer4.Top = obj_Footer4.Top - suppressedHeight;
                obj_VatExcempt.Top = obj_VatExcempt.Top - suppressedHeight;
                section4Height = section4Height - suppressedHeight;
            }

            // Footer text lookups use their own connection, which is closed once all four footer
            // lines are handled.
            DTO_Sal_InvoiceFooter invoiceFooter = new DTO_Sal_InvoiceFooter();
            invoiceFooter.Connection = NewDbConnection();
            invoiceFooter.dbOpen();

            // Footer1
            if (suppressFooter1)
            {
                // A hidden footer removes only its own height, with no gap, and lifts the footers
                // after it and the VAT-exempt notice. When the footer is shown, its text is
                // fetched by the configured id in the report language.
                obj_Footer1.Top = 0;
                obj_Footer1.ObjectFormat.EnableSuppress = true;
                obj_Footer2.Top = obj_Footer2.Top - footer1Height;
                obj_Footer3.Top = obj_Footer3.Top - footer1Height;
                obj_Footer4.Top = obj_Footer4.Top - footer1Height;
                obj_VatExcempt.Top = obj_VatExcempt.Top - footer1Height;
                section4Height = section4Height - footer1Height;
            }
            else
                obj_Footer1.Text = invoiceFooter.GetFooterText(
                    comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine1Id), reportLanguage);

            // Footer2
            if (suppressFooter2)
            {
                // Same as footer 1, one line lower: hiding it lifts footers 3 and 4 and the
                // notice.
                obj_Footer2.Top = 0;
                obj_Footer2.ObjectFormat.EnableSuppress = true;
                obj_Footer3.Top = obj_Footer3.Top - footer2Height;
                obj_Footer4.Top = obj_Footer4.Top - footer2Height;
                obj_VatExcempt.Top = obj_VatExcempt.Top - footer2Height;
                section4Height = section4Height - footer2Height;
            }
            else
                obj_Footer2.Text = invoiceFooter.GetFooterText(
                    comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine2Id), reportLanguage);

            // Footer3
            if (suppressFooter3)
            {
                // Hiding footer 3 lifts footer 4 and the notice by footer 3's design height.
                obj_Footer3.Top = 0;
                obj_Footer3.ObjectFormat.EnableSuppress = true;
                obj_Footer4.Top = obj_Footer4.Top - footer3Height;
                obj_VatExcempt.Top = obj_VatExcempt.Top - footer3Height;
                section4Height = section4Height - footer3Height;
            }
            else
                obj_Footer3.Text = invoiceFooter.GetFooterText(
                    comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine3Id), reportLanguage);

            // Footer4
            if (suppressFooter4)
            {
                // Hiding footer 4 lifts only the notice, which is the last object moved in the
                // section.
                obj_Footer4.Top = 0;
                obj_Footer4.ObjectFormat.EnableSuppress = true;
                obj_VatExcempt.Top = obj_VatExcempt.Top - footer4Height;
                section4Height = section4Height - footer4Height;
            }
            else
                obj_Footer4.Text = invoiceFooter.GetFooterText(
                    comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine4Id), reportLanguage);
            // The footer connection is released here, before the remaining label work that does
            // not need it.
            invoiceFooter.dbClose();

            // Vat excempt
            if (suppressVatExcempt)
            {
                // A hidden notice removes only its height from the section, since nothing below it
                // needs to move. When shown, it gets the English or Thai notice text based on
                // reportLanguage.
                obj_VatExcempt.Top = 0;
                obj_VatExcempt.ObjectFormat.EnableSuppress = true;
                section4Height = section4Height - vatExemptHeight;
            }
            else
                obj_VatExcempt.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn
                    : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh;

            // A fixed 200 is added to the collapsed section height after all reductions.
            report.Section4.Height = section4Height + 200;

            // Set Labels
            obj_ShopAddress.Text = ((ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelPhoneNumber.TextEn :
                LanguageCollector.AbbInvLabelPhoneNumber.TextTh) + " " + shop.GetPhoneNumber();

            // Column headings and totals labels take the English text when the report language is
            // English and the Thai text in every other case.
            obj_ItemsName.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelDescription.TextEn :
                LanguageCollector.AbbInvLabelDescription.TextTh;
            obj_ItemsQty.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelQty.TextEn :
                LanguageCollector.AbbInvLabelQty.TextTh;
            obj_ItemsAmount.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelAmount.TextEn :
                LanguageCollector.AbbInvLabelAmount.TextTh;

            obj_SubTotal.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelSubTotal.TextEn :
                LanguageCollector.AbbInvLabelSubTotal.TextTh;
            obj_Discount.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelDiscount.TextEn :
                LanguageCollector.AbbInvLabelDiscount.TextTh;
            obj_NetAmountExcVat.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelNetAmountExcVAT.TextEn :
                LanguageCollector.AbbInvLabelNetAmountExcVAT.TextTh;
            obj_Vat.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelVAT.TextEn :
                LanguageCollector.AbbInvLabelVAT.TextTh;
            obj_TotalAmount.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelTotalAmount.TextEn :
                LanguageCollector.AbbInvLabelTotalAmount.TextTh;

            // The payment lines depend on the receipt_term column of the first invoice row,
            // compared in upper case. "C" shows cash and change labels, "D" shows a card note and
            // masked number, and "T" shows a credit label. Any other value leaves the designed
            // label text unchanged.
            if (dtInvoice.Rows[0]["receipt_term"].ToString().ToUpper() == "C")
            {
                obj_NetAmountLabel.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelCash.TextEn :
                    LanguageCollector.AbbInvLabelCash.TextTh;
                obj_ChangeLabel.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelChange.TextEn :
                    LanguageCollector.AbbInvLabelChange.TextTh;
            }
            else
            {
                switch (dtInvoice.Rows[0]["receipt_term"].ToString().ToUpper())
                {
                    case "D":
                        // The card lookup opens and closes its own connection within this case.
                        VO_CreditCard creditCard = new VO_CreditCard();
                        creditCard.Connection = NewDbConnection();
                        creditCard.dbOpen();
                        // The card note is always requested in English, whatever the report
                        // language.
                        string cardNo = receipt.GetCardAndChequeNo(invoiceNumber);
                        obj_NetAmountLabel.Text = creditCard.GetCreditCardNote(cardNo, Language.English);

                        // Only the last four characters of the card number are shown after a fixed
                        // mask. For example, "4111111111111111" prints as "xxxx-xxxx-xxxx-1111". A
                        // number of four characters or fewer prints nothing.
                        if (cardNo.Length > 4)
                            obj_ChangeLabel.Text = "xxxx-xxxx-xxxx-" + cardNo.Substring(cardNo.Length - 4, 4);
                        else
                            obj_ChangeLabel.Text = String.Empty;
                        creditCard.dbClose();
                        break;
                    // Credit terms show no payment label, and the change line position carries the
                    // credit label instead.
                    case "T":
                        obj_NetAmountLabel.Text = String.Empty;
                        obj_ChangeLabel.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelCredit.TextEn :
                            LanguageCollector.AbbInvLabelCredit.TextTh;
                        break;
                }
            }
            obj_CustomerNoLabel.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelCustomerNo.TextEn :
                LanguageCollector.AbbInvLabelCustomerNo.TextTh;
            obj_CashierLabel.Text = (ReportLanguage == Language.English) ? LanguageCollector.AbbInvLabelCashier.TextEn :
                LanguageCollector.AbbInvLabelCashier.TextTh;


            // Net Amount. Use amount from SalReceipt instead of SalInvoice because decimal point rounding issue.
            if (dtInvoice.Rows[0]["receipt_term"].ToString().ToUpper() == "C")
            {
                // For cash, the paid amount and change come from the receipt records and are
                // formatted with the configured number of currency decimals.
                obj_ValueNetAmount.Text = UTIL_Data.ToProperText(receipt.GetReceipt(invoiceNumber), APP_Config.CurrencyDecimalShow, true);
                obj_ValueChange.Text = UTIL_Data.ToProperText(receipt.GetChange(invoiceNumber), APP_Config.CurrencyDecimalShow, true);
            }
            else
            {
                switch (dtInvoice.Rows[0]["receipt_term"].ToString().ToUpper())
                {
                    case "D":
                        // For card payments the amount is formatted with two decimals in the
                        // current culture's N2 style, and the change line is left blank.
                        obj_ValueNetAmount.Text = receipt.GetReceipt(invoiceNumber).ToString("N2");
                        obj_ValueChange.Text = string.Empty;
                        break;
                    case "T":
                        // Credit receipts print no paid amount and no change.
                        obj_ValueNetAmount.Text = string.Empty;
                        obj_ValueChange.Text = string.Empty;
                        break;
                }
            }
            // The logo object is fitted to the image's width-to-height ratio inside its designed
            // box. A PictureBox loads the file, and AutoSize makes its Width and Height match the
            // image.
            if (showLogo)
            {
                PictureBox picLogo = new PictureBox();
                UTIL_Image.ImageRender(ref picLogo, APP_Config.Directory_ImageLogo + shop.GetLogo2FileName());
                picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;

                // Ratio of the image; an image with zero height would make this decimal division
                // throw.
                decimal desiredRatio = UTIL_Data.ToDecimal(picLogo.Width) /
                    UTIL_Data.ToDecimal(picLogo.Height);
                int initialLogoWidth = obj_Logo.Width;
                int initialLogoHeight = obj_Logo.Height;
                decimal logoRatio = UTIL_Data.ToDecimal(obj_Logo.Width) /
                    UTIL_Data.ToDecimal(obj_Logo.Height);
                // If the box is wider in shape than the image, the width shrinks to height ×
                // ratio; otherwise the height shrinks to width ÷ ratio. For example, a 2000×1000
                // box with a square image gets width 1000, and a 1000×1000 box with a 2:1 image
                // gets height 500.
                if (logoRatio > desiredRatio)
                    obj_Logo.Width = UTIL_Data.ToInt32(Math.Round(
                        UTIL_Data.ToDecimal(initialLogoHeight) * desiredRatio));
                else
                    obj_Logo.Height = UTIL_Data.ToInt32(Math.Round(
                        UTIL_Data.ToDecimal(initialLogoWidth) / desiredRatio));
                // When the width shrank, Left is set to half of the freed width. In the 2000-wide
                // example that gives 1000 ÷ 2 = 500. A change to the height alone leaves Left
                // untouched.
                if (obj_Logo.Width < initialLogoWidth)
                {
                    obj_Logo.Left = UTIL_Data.ToInt32(Math.Round((
                        UTIL_Data.ToDecimal(initialLogoWidth) - UTIL_Data.ToDecimal(obj_Logo.Width)) / 2));
                }
            }

            // All connections still open are closed together; the footer and card connections were
            // already closed where they were used.
            comSetting.dbClose();
            receipt.dbClose();
            shop.dbClose();
            invoiceDetail.dbClose();
            invoice.dbClose();

            // Data sources are bound after all layout changes. The shop data includes the logo
            // only when showLogo survived the validity check, and the detail table is whichever
            // variant the grouping flag selected.
            report.Database.Tables["bradelix_vt_shopdata"].SetDataSource(GetShopData(false, showLogo));
            report.Database.Tables["bradelix_vt_invoice"].SetDataSource(dtInvoice);
            report.Database.Tables["bradelix_vt_invoicedetail"].SetDataSource(dtInvoiceDetail);

            return report;
        }
    }
}
