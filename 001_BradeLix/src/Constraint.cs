/*
 * Declares application-wide enums for edition, product name, auto-backup state and stored
 * settings, plus a record for a default setting value. ComSetting sets each member's integer
 * explicitly, so the numbers do not shift when members are reordered or inserted.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BradeLix
{
    #region Global Enum

    /// <summary>
    /// Standard comes first, so an unset ApplicationEdition is Standard, not Trial.
    /// </summary>
    public enum ApplicationEdition { Standard, Client, Trial }

    public enum ApplicationName { BradeLix, PharmaSys }

    /// <summary>
    /// InActive is first in both backup enums, so each of them defaults to InActive.
    /// </summary>
    public enum AutoBackupStatus { InActive, Success, InvalidDirectory, Failed }
    public enum AutoBackupIcon { InActive, Active, Warning }

    /// <summary>
    /// Members are numbered 1 through 101 with no gaps, and every value is set by hand. A new
    /// setting needs the next free number, 102, because the compiler accepts duplicate values
    /// without warning. No member is 0, so default(ComSetting) names no setting.
    /// </summary>
    public enum ComSetting
    {
        PosAutoPrintFullReceipt = 1, PosAutoPrintAbbReceipt = 2, PosFullReceiptPrinterName = 3, PosAbbReceiptPrinterName = 4
        , PosAutoPrintBillHeaderFormat = 5, PosManualPrintBillHeaderFormat = 6, PosAutoPrintFullReceiptPaperSize = 7, Empty1 = 8
        , PosDefaultCustomerId = 9, PosDrawerSerialPort = 10, PosDrawerSetting = 11, PosManualPrintFullReceiptPaperSize = 12
        , PosIsAutoAddRow = 13, PosReceiptPrinterDrawerCode = 14, PosReceiptPrinterDrawerSetType = 15, PosReceiptPrinterModel = 16
        , SaleProductEnterBy = 17, SensorAlert = 18, PosAutoSetDefaultCustomer = 19, PosManualPrintAbbReceiptUpperCase = 20
        , ImportExcelFullFileName = 21, PosManualPrintAbbReceiptLinesPerRow = 22, PosManualPrintBillLang = 23
        , PosAutoPrintAbbReceiptUpperCase = 24, PosAutoPrintAbbReceiptLinesPerRow = 25, PosAutoPrintBillLang = 26
        , PosAbbReceiptAddTextLine1Id = 27, PosAbbReceiptAddTextLine2Id = 28, PosAbbReceiptAddTextLine3Id = 29, PosAbbReceiptAddTextLine4Id = 30, PosFullReceiptAddTextLine1Id = 31
        , SPM_PurchaseOrderEnterBy = 32, PosAutoPrintAbbReceiptShowLogo = 33, PosManualPrintAbbReceiptShowLogo = 34
        , PosCloseCashWindowAfterRecord = 35
        , RUI_DefinedBy = 36, RUI_SearchFromFirstChar = 37, SetProductLocId = 38
        , DevDrugLabelPrinterName = 39, DevProductLabelPrinterName = 40
        , DlsFontName = 41, DlsFontStyle = 42, DlsFontSize = 43, DlsLabelSizeId = 44, DlsMarginLeft = 45, DlsMarginRight = 46
        , DlsMarginTop = 47, DlsMarginBottom = 48, DlsShowLogo = 49, DlsShowShopName = 50, DlsShowCustomerName = 51
        , DlsShowPhoneNumber = 52, DlsShowInstruction = 53, DlsShowWhenToUse = 54, DlsShowUseFor = 55, DlsShowWarning = 56
        , DlsShowGenericName = 57, DlsShowQty = 58, DlsShowExpiredDate = 59, DlsEmphasizeShopName = 60, DlsEmphasizeCustomerName = 61
        , DlsEmphasizeWarning = 62, DlsLogoHeight = 63, DlsPhoneNumber = 64
        , PosSaveDateTimeCondition = 65, PosManualPrintItemSortBy = 66, PosAutoPrintItemSortBy = 67, PosUniversalSearch = 68
        , PosAutoPrintFullReceiptShowDetail = 69, SaleDailySummaryPaperType = 70
        , PosManualPrintFullReceiptSaleBillType = 71, PosAutoPrintFullReceiptSaleBillType = 72
        , PosIsSaleDetailGroupLot = 73, PosManualPrintBillGroupRow = 74, PosAutoPrintBillGroupRow = 75
        , DlsShowTradeName = 76
        , PosAutoChangeLevelPrice = 77
        , PosAbbReceiptPrinterMaxWidth = 78
        , VatManualPrintTaxInvoicePaperSize = 79, VatManualPrintTaxInvoiceSortBy = 80, VatManualPrintTaxInvoiceLang = 81
        , VatManualPrintTaxInvoiceGroupRow = 82, VatManualPrintTaxInvoiceTitle = 83
        , VatManualPrintTaxInvoiceOriginal = 84, VatManualPrintTaxInvoiceCopy = 85, VatManualPrintTaxInvoiceOriginalNumber = 86
        , VatManualPrintTaxInvoiceCopyNumber = 87
        , PosAutoNewInvoice = 88
        , RoundAmountType_POS = 89, RoundAmountType_PurReceive = 90
        , DrugLabelDefaultLanguage = 91
        , DlsLogoAlignment = 92
        , DlsShopNameFontName= 93, DlsShopNameFontStyle= 94, DlsShopNameFontSize = 95, DlsShopNameHeight = 96
        , DlsShowShopAddress = 97, DlsShopAddressFontSize = 98
        , PosManualPrintShowDate = 99, PosAutoPrintShowDate = 100
        , VatManualPrintTaxInvoiceShowDate = 101
    }

    /// <summary>
    /// Value is held as text and DataType as a single char, so one record shape can carry settings
    /// of any type. Nothing here parses Value against DataType. SettingNameId is a plain int, so a
    /// ComSetting goes in only by explicit cast, e.g. (int)ComSetting.PosDefaultCustomerId gives 9.
    /// </summary>
    public struct DefaultComSetting
    {
        public int SettingNameId;
        public char DataType;
        public string Value;
    }

    /// <summary>
    /// Six outcomes cross three size comparisons (equal, smaller, larger) with whether the items
    /// match. EqualAndMatch is 0 and so the default.
    /// </summary>
    public enum ComSettingTestResult { EqualAndMatch, EqualButNotMatch, SmallerButMatch, SmallerAndNotMatch, LargerButMatch, LargerAndNotMatch }

    #endregion
}
