/*
 * Drives point-of-sale output after a sale: prints receipts automatically and opens the cash
 * drawer, following per-client settings read through DTO_Sys_ComSetting with APP_Config.ClientId.
 * Every data object it creates shares the inherited Connection and, when useTransaction is set,
 * the inherited Transaction, so its reads and its writes (a settings change, a drawer-history row)
 * run inside the caller's transaction. AutoPrintReceipt picks one Crystal Reports form from paper
 * size, bill type, header format and whether the invoice carries VAT, prints it on the configured
 * printer, then optionally prints an abbreviated receipt. Print errors are caught and turned into
 * a warning box.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using CrystalDecisions.Shared;

namespace BradeLix
{
    public class UTIL_Pos : UTIL_BASE_DB
    {
        public UTIL_Pos()
        { }

        /// <summary>
        /// Full-receipt auto printing counts as enabled whenever a full-receipt printer name is
        /// configured for this client; the setting is read inside the current transaction when one
        /// is active.
        /// </summary>
        public bool IsAutoFullReceiptEnabled()
        {
            bool ret = false;
            DTO_Sys_ComSetting dto_sys_comsetting = new DTO_Sys_ComSetting();
            dto_sys_comsetting.Connection = Connection;
            if (useTransaction)
                dto_sys_comsetting.SetTransaction(Transaction);
            string printerName = dto_sys_comsetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
            ret = printerName != string.Empty;
            return ret;
        }

        /// <summary>
        /// Same rule as IsAutoFullReceiptEnabled, applied to the abbreviated-receipt printer name.
        /// </summary>
        public bool IsAutoAbbReceiptEnabled()
        {
            bool ret = false;
            DTO_Sys_ComSetting dto_sys_comsetting = new DTO_Sys_ComSetting();
            dto_sys_comsetting.Connection = Connection;
            if (useTransaction)
                dto_sys_comsetting.SetTransaction(Transaction);
            string printerName = dto_sys_comsetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosAbbReceiptPrinterName);
            ret = printerName != string.Empty;
            return ret;
        }

        /// <summary>
        /// Prints receipts for one saved invoice: first an optional full receipt, then an optional
        /// abbreviated one, each governed by its own setting, so either, both or neither may print.
        /// Setting reads and the VAT lookup run outside any try, so errors there reach the caller;
        /// only report building and printing are caught.
        /// </summary>
        public void AutoPrintReceipt(string invoiceNumber)
        {
            DTO_Sal_Invoice dto_sal_invoice = new DTO_Sal_Invoice();
            dto_sal_invoice.Connection = Connection;
            if (useTransaction) dto_sal_invoice.SetTransaction(Transaction);
            // A VAT rate above zero picks the _VAT variant of each full-receipt form below; zero
            // or less picks the plain form. The abbreviated receipt has one form and does not use
            // this.
            bool hasVat = dto_sal_invoice.GetVatRate(invoiceNumber) > 0;

            DTO_Sys_ComSetting dto_sys_comsetting = new DTO_Sys_ComSetting();
            dto_sys_comsetting.Connection = Connection;
            if (useTransaction)
                dto_sys_comsetting.SetTransaction(Transaction);

            // Cleared by either print block; checked once, at the end of the abbreviated block, to
            // decide on the warning.
            bool printSuccess = true;

            // Sort order, language, header format and row grouping are read once and shared by the
            // full and abbreviated receipts; the stored integer is turned into a SaleItemSort by
            // the settings object.
            SaleItemSort sortBy = dto_sys_comsetting.ConvertIntegerToSaleItemSort(dto_sys_comsetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAutoPrintItemSortBy));
            Language reportLanguage = dto_sys_comsetting.GetPosAutoPrintBillLang();
            ReportHeaderFormat reportHeaderFormat = dto_sys_comsetting.GetPosAutoPrintBillHeaderFormat();
            bool groupRowByItemAndUnit = dto_sys_comsetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosAutoPrintBillGroupRow);

            // The full-receipt form is chosen by paper size, then bill type (Letter/A4 only), then
            // header format or paper size, then VAT, giving one of twelve forms; each is built,
            // sent to the full-receipt printer and released.
            if (dto_sys_comsetting.GetPosAutoPrintFullReceipt())
            {
                PaperSize paperSize = dto_sys_comsetting.GetPosAutoPrintFullReceiptPaperSize();
                SaleBillType saleBillType = dto_sys_comsetting.GetPosAutoPrintFullReceiptSaleBillType();
                string printerName = dto_sys_comsetting.GetPosFullReceiptPrinterName();
                // Any exception while building or printing the full receipt is caught below and
                // only recorded in printSuccess, so the abbreviated receipt is still attempted.
                try
                {
                    // Only PaperLetter, PaperA4, PaperA5 and PaperA4Small have cases; for any
                    // other size the switch does nothing and no full receipt prints.
                    switch (paperSize)
                    {
                        case PaperSize.PaperLetter:
                        case PaperSize.PaperA4:
                            // Non-detail bill types share one layout for Letter and A4, differing
                            // only in the paper size set on PrintOptions; InvoiceDetail uses
                            // separate detail forms chosen by paper size.
                            if (saleBillType != SaleBillType.InvoiceDetail)
                            {
                                // FullHeader uses the full forms, which are given no HeaderFormat;
                                // any other header format uses the _Min forms and passes the
                                // format on to them.
                                if (reportHeaderFormat == ReportHeaderFormat.FullHeader)
                                {
                                    if (hasVat)
                                    {
                                        RPE_FORM_Sale_A4_VAT rpe = new RPE_FORM_Sale_A4_VAT();
                                        rpe.BillType = saleBillType;
                                        rpe.InvoiceNumber = invoiceNumber;
                                        rpe.SaleItemSortBy = sortBy;
                                        rpe.ReportLanguage = reportLanguage;
                                        rpe.GroupRowByItemAndUnit = groupRowByItemAndUnit;
                                        CR_FORM_Sale_A4_VAT cr = rpe.GetReportSource();
                                        // Paper size and printer are set on the report just before
                                        // printing. PrintToPrinter(1, false, 0, 0) prints one
                                        // uncollated copy, with start and end page 0 meaning all
                                        // pages; the report is then closed and disposed.
                                        cr.PrintOptions.PaperSize = paperSize;
                                        cr.PrintOptions.PrinterName = printerName;
                                        cr.PrintToPrinter(1, false, 0, 0);
                                        cr.Close(); cr.Dispose();
                                    }
                                    else
                                    {
                                        RPE_FORM_Sale_A4 rpe = new RPE_FORM_Sale_A4();
                                        rpe.BillType = saleBillType;
                                        rpe.InvoiceNumber = invoiceNumber;
                                        rpe.SaleItemSortBy = sortBy;
                                        rpe.ReportLanguage = reportLanguage;
                                        rpe.GroupRowByItemAndUnit = groupRowByItemAndUnit;
                                        CR_FORM_Sale_A4 cr = rpe.GetReportSource();
                                        cr.PrintOptions.PaperSize = paperSize;
                                        cr.PrintOptions.PrinterName = printerName;
                                        cr.PrintToPrinter(1, false, 0, 0);
                                        cr.Close(); cr.Dispose();
                                    }
                                }
                                else
                                {
                                    if (hasVat)
                                    {
                                        RPE_FORM_Sale_A4_VAT_Min rpe = new RPE_FORM_Sale_A4_VAT_Min();
                                        rpe.BillType = saleBillType;
                                        rpe.HeaderFormat = reportHeaderFormat;
                                        rpe.InvoiceNumber = invoiceNumber;
                                        rpe.SaleItemSortBy = sortBy;
                                        rpe.ReportLanguage = reportLanguage;
                                        rpe.GroupRowByItemAndUnit = groupRowByItemAndUnit;
                                        CR_FORM_Sale_A4_VAT_Min cr = rpe.GetReportSource();
                                        cr.PrintOptions.PaperSize = paperSize;
                                        cr.PrintOptions.PrinterName = printerName;
                                        cr.PrintToPrinter(1, false, 0, 0);
                                        cr.Close(); cr.Dispose();
                                    }
                                    else
                                    {
                                        RPE_FORM_Sale_A4_Min rpe = new RPE_FORM_Sale_A4_Min();
                                        rpe.BillType = saleBillType;
                                        rpe.HeaderFormat = reportHeaderFormat;
                                        rpe.InvoiceNumber = invoiceNumber;
                                        rpe.SaleItemSortBy = sortBy;
                                        rpe.ReportLanguage = reportLanguage;
                                        rpe.GroupRowByItemAndUnit = groupRowByItemAndUnit;
                                        CR_FORM_Sale_A4_Min cr = rpe.GetReportSource();
                                        cr.PrintOptions.PaperSize = paperSize;
                                        cr.PrintOptions.PrinterName = printerName;
                                        cr.PrintToPrinter(1, false, 0, 0);
                                        cr.Close(); cr.Dispose();
                                    }
                                }
                            }
                            else
                            {
                                // Only PaperLetter reaches the letter detail forms; PaperA4 goes
                                // to the A4 detail forms. Detail forms get no BillType and no
                                // GroupRowByItemAndUnit.
                                if (paperSize == PaperSize.PaperLetter)
                                {
                                    if (hasVat)
                                    {
                                        RPE_FORM_Sale_Detail_Letter_VAT rpe = new RPE_FORM_Sale_Detail_Letter_VAT();
                                        rpe.InvoiceNumber = invoiceNumber;
                                        rpe.HeaderFormat = reportHeaderFormat;
                                        rpe.SaleItemSortBy = sortBy;
                                        rpe.ReportLanguage = reportLanguage;
                                        CR_FORM_Sale_Detail_Letter_VAT cr = rpe.GetReportSource();
                                        cr.PrintOptions.PaperSize = paperSize;
                                        cr.PrintOptions.PrinterName = printerName;
                                        cr.PrintToPrinter(1, false, 0, 0);
                                        cr.Close(); cr.Dispose();
                                    }
                                    else
                                    {
                                        RPE_FORM_Sale_Detail_Letter rpe = new RPE_FORM_Sale_Detail_Letter();
                                        rpe.InvoiceNumber = invoiceNumber;
                                        rpe.HeaderFormat = reportHeaderFormat;
                                        rpe.SaleItemSortBy = sortBy;
                                        rpe.ReportLanguage = reportLanguage;
                                        CR_FORM_Sale_Detail_Letter cr = rpe.GetReportSource();
                                        cr.PrintOptions.PaperSize = paperSize;
                                        cr.PrintOptions.PrinterName = printerName;
                                        cr.PrintToPrinter(1, false, 0, 0);
                                        cr.Close(); cr.Dispose();
                                    }
                                }
                                else
                                {
                                    if (hasVat)
                                    {
                                        RPE_FORM_Sale_Detail_A4_VAT rpe = new RPE_FORM_Sale_Detail_A4_VAT();
                                        rpe.InvoiceNumber = invoiceNumber;
                                        rpe.HeaderFormat = reportHeaderFormat;
                                        rpe.SaleItemSortBy = sortBy;
                                        rpe.ReportLanguage = reportLanguage;
                                        CR_FORM_Sale_Detail_A4_VAT cr = rpe.GetReportSource();
                                        cr.PrintOptions.PaperSize = paperSize;
                                        cr.PrintOptions.PrinterName = printerName;
                                        cr.PrintToPrinter(1, false, 0, 0);
                                        cr.Close(); cr.Dispose();
                                    }
                                    else
                                    {
                                        RPE_FORM_Sale_Detail_A4 rpe = new RPE_FORM_Sale_Detail_A4();
                                        rpe.InvoiceNumber = invoiceNumber;
                                        rpe.HeaderFormat = reportHeaderFormat;
                                        rpe.SaleItemSortBy = sortBy;
                                        rpe.ReportLanguage = reportLanguage;
                                        CR_FORM_Sale_Detail_A4 cr = rpe.GetReportSource();
                                        cr.PrintOptions.PaperSize = paperSize;
                                        cr.PrintOptions.PrinterName = printerName;
                                        cr.PrintToPrinter(1, false, 0, 0);
                                        cr.Close(); cr.Dispose();
                                    }
                                }
                            }
                            break;

                        // A5 has no detail branch: every bill type, InvoiceDetail included, goes
                        // to the A5 forms with BillType set, split by header format and VAT as for
                        // Letter/A4.
                        case PaperSize.PaperA5:
                            if (reportHeaderFormat == ReportHeaderFormat.FullHeader)
                            {
                                if (hasVat)
                                {
                                    RPE_FORM_Sale_A5_VAT rpe = new RPE_FORM_Sale_A5_VAT();
                                    rpe.BillType = saleBillType;
                                    rpe.InvoiceNumber = invoiceNumber;
                                    rpe.SaleItemSortBy = sortBy;
                                    rpe.ReportLanguage = reportLanguage;
                                    rpe.GroupRowByItemAndUnit = groupRowByItemAndUnit;
                                    CR_FORM_Sale_A5_VAT cr = rpe.GetReportSource();
                                    cr.PrintOptions.PaperSize = paperSize;
                                    cr.PrintOptions.PrinterName = printerName;
                                    cr.PrintToPrinter(1, false, 0, 0);
                                    cr.Close(); cr.Dispose();
                                }
                                else
                                {
                                    RPE_FORM_Sale_A5 rpe = new RPE_FORM_Sale_A5();
                                    rpe.BillType = saleBillType;
                                    rpe.InvoiceNumber = invoiceNumber;
                                    rpe.SaleItemSortBy = sortBy;
                                    rpe.ReportLanguage = reportLanguage;
                                    rpe.GroupRowByItemAndUnit = groupRowByItemAndUnit;
                                    CR_FORM_Sale_A5 cr = rpe.GetReportSource();
                                    cr.PrintOptions.PaperSize = paperSize;
                                    cr.PrintOptions.PrinterName = printerName;
                                    cr.PrintToPrinter(1, false, 0, 0);
                                    cr.Close(); cr.Dispose();
                                }
                            }
                            else
                            {
                                if (hasVat)
                                {
                                    RPE_FORM_Sale_A5_VAT_Min rpe = new RPE_FORM_Sale_A5_VAT_Min();
                                    rpe.BillType = saleBillType;
                                    rpe.HeaderFormat = reportHeaderFormat;
                                    rpe.InvoiceNumber = invoiceNumber;
                                    rpe.SaleItemSortBy = sortBy;
                                    rpe.ReportLanguage = reportLanguage;
                                    rpe.GroupRowByItemAndUnit = groupRowByItemAndUnit;
                                    CR_FORM_Sale_A5_VAT_Min cr = rpe.GetReportSource();
                                    cr.PrintOptions.PaperSize = paperSize;
                                    cr.PrintOptions.PrinterName = printerName;
                                    cr.PrintToPrinter(1, false, 0, 0);
                                    cr.Close(); cr.Dispose();
                                }
                                else
                                {
                                    RPE_FORM_Sale_A5_Min rpe = new RPE_FORM_Sale_A5_Min();
                                    rpe.BillType = saleBillType;
                                    rpe.HeaderFormat = reportHeaderFormat;
                                    rpe.InvoiceNumber = invoiceNumber;
                                    rpe.SaleItemSortBy = sortBy;
                                    rpe.ReportLanguage = reportLanguage;
                                    rpe.GroupRowByItemAndUnit = groupRowByItemAndUnit;
                                    CR_FORM_Sale_A5_Min cr = rpe.GetReportSource();
                                    cr.PrintOptions.PaperSize = paperSize;
                                    cr.PrintOptions.PrinterName = printerName;
                                    cr.PrintToPrinter(1, false, 0, 0);
                                    cr.Close(); cr.Dispose();
                                }
                            }
                            break;

                        // PaperA4Small prints nothing and raises no error, so printSuccess stays
                        // true.
                        case PaperSize.PaperA4Small:
                            break;
                    }
                }
                catch
                {
                    // The exception itself is discarded; only the failure flag remains.
                    printSuccess = false;
                }
            }
            // The abbreviated receipt uses its own printer and options but the same sort,
            // language, header format and grouping as the full receipt.
            if (dto_sys_comsetting.GetPosAutoPrintAbbReceipt())
            {
                // When the logo is switched on but the shop's second logo is not valid, the
                // setting is switched off in storage, inside the transaction if one is active.
                // This write comes before ShowLogo is read from settings below, so that read
                // returns false for this print.
                if (dto_sys_comsetting.GetPosAutoPrintAbbReceiptShowLogo())
                {
                    DTO_Shop dto_shop = new DTO_Shop();
                    dto_shop.Connection = Connection;
                    if (useTransaction) dto_shop.SetTransaction(Transaction);
                    bool isLogo2Valid = dto_shop.IsLogo2Valid();
                    if (!isLogo2Valid)
                    {
                        dto_sys_comsetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAutoPrintAbbReceiptShowLogo, false);
                    }
                }

                RPE_FORM_Sale_Abb rpe = new RPE_FORM_Sale_Abb();
                rpe.InvoiceNumber = invoiceNumber;
                rpe.HeaderFormat = reportHeaderFormat;
                rpe.ShowLogo = dto_sys_comsetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosAutoPrintAbbReceiptShowLogo);
                // The uppercase setting maps true to CharacterCasing.Upper and false to Normal;
                // LinesPerRow is passed on as stored.
                rpe.ItemsCharacterCasting = dto_sys_comsetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosAutoPrintAbbReceiptUpperCase) ? CharacterCasing.Upper : CharacterCasing.Normal;
                rpe.LinesPerRow = dto_sys_comsetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAutoPrintAbbReceiptLinesPerRow);
                rpe.SaleItemSortBy = sortBy;
                rpe.ReportLanguage = reportLanguage;
                rpe.GroupRowByItemAndUnit = groupRowByItemAndUnit;
                // Unlike the full receipt, no paper size is set here; only the abbreviated-receipt
                // printer name is applied before printing.
                try
                {
                    CR_FORM_Sale_Abb cr = rpe.GetReportSource();
                    cr.PrintOptions.PrinterName = dto_sys_comsetting.GetPosAbbReceiptPrinterName();
                    cr.PrintToPrinter(1, false, 0, 0);
                    cr.Close(); cr.Dispose();
                }
                catch
                {
                    printSuccess = false;
                }
                // Reached whenever abbreviated printing is on; a failure in either the full or the
                // abbreviated print leads to one warning.
                if (!printSuccess)
                {
                    // The Thai message says the installation may be incomplete, names the Crystal
                    // Reports runtime installer to install, and states that the sale itself was
                    // already saved.
                    MessageBox.Show("พบว่าการติดตั้งอาจไม่สมบูรณ์ กรุณาติดตั้งไฟล์ CRRedist2008_x86.msi ในโฟลเดอร์ CrystalReports10_5 จากแผ่นติดตั้งหรือจากไฟล์ติดตั้งที่ดาวน์โหลดมาจากเวบไซต์" + Environment.NewLine + Environment.NewLine + "(การบันทึกการขาย ถูกบันทึกโดยสมบูรณ์แล้ว)", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Opens the cash drawer in the way set by PosDrawerSetting and logs the opening with the
        /// invoice number and amount. Setting 2 opens it through the configured serial port; 3
        /// sends the stored drawer code through the abbreviated-receipt printer; any other value
        /// does nothing and logs nothing.
        /// </summary>
        public void OpenCashDrawer(string invoiceNumber, decimal saleAmount)
        {
            DTO_Sys_ComSetting dto_sys_comsetting = new DTO_Sys_ComSetting();
            dto_sys_comsetting.Connection = Connection;
            if (useTransaction) dto_sys_comsetting.SetTransaction(Transaction);

            DTO_Fin_CashDrawHistory dto_fin_wncash_draw_history = new DTO_Fin_CashDrawHistory();
            dto_fin_wncash_draw_history.Connection = Connection;
            if (useTransaction) dto_fin_wncash_draw_history.SetTransaction(Transaction);

            // Every failure here, whether a setting read, the port call or the history write, is
            // shown as an error box and not rethrown.
            try
            {
                int drawerSetting = dto_sys_comsetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosDrawerSetting);
                if (drawerSetting == 2)
                {
                    IO_PosDevices.OpenDrawerSerialPort(dto_sys_comsetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosDrawerSerialPort));
                    // History is recorded only after the open call returns normally, so a failed
                    // opening leaves no record.
                    dto_fin_wncash_draw_history.Record(invoiceNumber, saleAmount);
                }
                // These are two separate ifs, but one setting value can match only one of them.
                if (drawerSetting == 3)
                {
                    // The target is the abbreviated-receipt printer name setting, paired with the
                    // stored drawer code.
                    IO_PosDevices.OpenDrawerRJ11Port(dto_sys_comsetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosAbbReceiptPrinterName), dto_sys_comsetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosReceiptPrinterDrawerCode));
                    dto_fin_wncash_draw_history.Record(invoiceNumber, saleAmount);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the drawer without a sale, logging it with an empty invoice number and an amount
        /// of 0.
        /// </summary>
        public void OpenCashDrawer()
        {
            OpenCashDrawer(string.Empty, 0);
        }
    }
}
