/*
 * Shows one sale document in a Crystal Reports viewer and chooses the report layout at load time.
 * The constructor stores the paper size, bill type, invoice number, header format, date flag, item
 * sort, language and grouping flag. The Load handler reads the invoice's VAT rate and the
 * configured full-receipt printer name, each through its own database connection. Those values
 * pick one of twelve report wrapper classes; the chosen wrapper receives the stored options and
 * builds a Crystal report, whose printer (and, for non-A5 paper, paper size) is set before it
 * becomes the viewer's source. Escape closes the form, and Dispose closes and disposes the report
 * the viewer holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    public class ReportView_FullReceipt : UI_FORM_BASE_DB
    {
        /// <summary>
        /// PaperA5 selects the A5 layouts and PaperLetter the Letter invoice-detail layouts; any
        /// other value falls to the A4 layouts while still being passed to the printer options.
        /// </summary>
        private PaperSize paperSize;
        private CrystalReportViewer crViewer1;

        /// <summary>
        /// These defaults are all replaced by the constructor's arguments before Load reads them.
        /// </summary>
        SaleBillType saleBillType = SaleBillType.Receipt;
        String invoiceNumber = String.Empty;
        ReportHeaderFormat reportHeaderFormat = ReportHeaderFormat.FullHeader;
        Boolean showDate = true;
        SaleItemSort saleItemSort = SaleItemSort.BySequenceNumber;
        Language language = Language.Thai;
        Boolean groupRowByItemAndUnit = false;

        /// <summary>
        /// Designer container, disposed in Dispose when set; InitializeComponent never assigns it,
        /// so it stays null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so crViewer1 exists. The stored options are read only
        /// when the Load event fires, so assigning them after it is still in time.
        /// </summary>
        public ReportView_FullReceipt(PaperSize paperSize, SaleBillType saleBillType, String invoiceNumber, ReportHeaderFormat reportHeaderFormat, Boolean showDate, SaleItemSort saleItemSort, Language language, Boolean groupRowByItemAndUnit)
        {
            this.InitializeComponent();

            this.paperSize = paperSize;
            this.saleBillType = saleBillType;
            this.invoiceNumber = invoiceNumber;
            this.reportHeaderFormat = reportHeaderFormat;
            this.showDate = showDate;
            this.saleItemSort = saleItemSort;
            this.language = language;
            this.groupRowByItemAndUnit = groupRowByItemAndUnit;
        }

        /// <summary>
        /// Escape closes the form, but the key is still passed to the base handler, which decides
        /// the return value, so other keys behave as usual.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    {
                        this.Close();
                        break;
                    }
            }

            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// Chooses the layout in levels: A5 paper first; for other sizes, whether the bill type is
        /// InvoiceDetail; then the header format or Letter paper; and finally VAT. For example, A4
        /// paper with a Receipt bill, a non-full header and a positive VAT rate ends at
        /// RPE_FORM_Sale_A4_VAT_Min. An error while building a report is shown in a message box,
        /// and the form still opens with no report in the viewer.
        /// </summary>
        private void ReportView_FullReceipt_Load(object sender, EventArgs e)
        {
            //VAT
            DTO_Sal_Invoice invoice = new DTO_Sal_Invoice();
            // The invoice lookup uses its own connection, closed as soon as the VAT rate is known.
            invoice.Connection = this.NewDbConnection();
            invoice.dbOpen();
            // Any rate above zero selects the VAT layouts; zero or less selects the plain ones.
            Boolean haveVat = invoice.GetVatRate(this.invoiceNumber) > 0;
            invoice.dbClose();

            //Settings
            DTO_Sys_ComSetting cSetting = new DTO_Sys_ComSetting();
            // This connection stays open through the whole layout choice, because every branch
            // reads the printer name from it; it is closed at the end of the handler.
            cSetting.Connection = NewDbConnection();
            cSetting.dbOpen();
            Boolean DSetting_ManualPrintShowDate = cSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosManualPrintShowDate);

            // A5 is tested before the bill type, so an InvoiceDetail bill on A5 paper uses an A5
            // sale layout, not a detail layout.
            if (this.paperSize == PaperSize.PaperA5)
            {
                // Full-header reports are not given HeaderFormat, since choosing them already
                // fixes it; the shorter layouts below receive it as a parameter.
                if (this.reportHeaderFormat == ReportHeaderFormat.FullHeader)
                {
                    if (haveVat)
                    {
                        RPE_FORM_Sale_A5_VAT report = new RPE_FORM_Sale_A5_VAT();
                        report.BillType = this.saleBillType;
                        report.InvoiceNumber = this.invoiceNumber;
                        report.ShowDate = this.showDate;
                        report.SaleItemSortBy = this.saleItemSort;
                        report.ReportLanguage = this.language;
                        report.GroupRowByItemAndUnit = this.groupRowByItemAndUnit;

                        try
                        {
                            // A5 reports get only a printer name here; their
                            // PrintOptions.PaperSize is not set, unlike the A4 and detail layouts.
                            CR_FORM_Sale_A5_VAT crReport = report.GetReportSource();
                            // The printer name is read from the client's setting, keyed by
                            // APP_Config.ClientId, each time a report is built, and is assigned as
                            // read.
                            crReport.PrintOptions.PrinterName = cSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                            crViewer1.ReportSource = crReport;
                        }
                        catch (Exception exception)
                        {
                            // A failure while building or configuring the report is reported here,
                            // and crViewer1 is left without a source.
                            MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Full header without VAT: the plain A5 layout, given the same options as
                        // the VAT version.
                        RPE_FORM_Sale_A5 report = new RPE_FORM_Sale_A5();
                        report.BillType = this.saleBillType;
                        report.InvoiceNumber = this.invoiceNumber;
                        report.ShowDate = this.showDate;
                        report.SaleItemSortBy = this.saleItemSort;
                        report.ReportLanguage = this.language;
                        report.GroupRowByItemAndUnit = this.groupRowByItemAndUnit;

                        try
                        {
                            CR_FORM_Sale_A5 crReport = report.GetReportSource();
                            crReport.PrintOptions.PrinterName = cSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                            crViewer1.ReportSource = crReport;
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // Any header format other than FullHeader reaches these shorter A5 layouts.
                    if (haveVat)
                    {
                        RPE_FORM_Sale_A5_VAT_Min report = new RPE_FORM_Sale_A5_VAT_Min();
                        report.BillType = this.saleBillType;
                        report.InvoiceNumber = this.invoiceNumber;
                        report.HeaderFormat = this.reportHeaderFormat;
                        report.ShowDate = this.showDate;
                        report.SaleItemSortBy = this.saleItemSort;
                        report.ReportLanguage = this.language;
                        report.GroupRowByItemAndUnit = this.groupRowByItemAndUnit;

                        try
                        {
                            CR_FORM_Sale_A5_VAT_Min crReport = report.GetReportSource();
                            crReport.PrintOptions.PrinterName = cSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                            crViewer1.ReportSource = crReport;
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Short-header A5 layout without VAT; it takes the header format like its
                        // VAT counterpart.
                        RPE_FORM_Sale_A5_Min report = new RPE_FORM_Sale_A5_Min();
                        report.BillType = this.saleBillType;
                        report.InvoiceNumber = this.invoiceNumber;
                        report.HeaderFormat = this.reportHeaderFormat;
                        report.ShowDate = this.showDate;
                        report.SaleItemSortBy = this.saleItemSort;
                        report.ReportLanguage = this.language;
                        report.GroupRowByItemAndUnit = this.groupRowByItemAndUnit;

                        try
                        {
                            CR_FORM_Sale_A5_Min crReport = report.GetReportSource();
                            crReport.PrintOptions.PrinterName = cSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                            crViewer1.ReportSource = crReport;
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            else
            {
                // On non-A5 paper, every bill type except InvoiceDetail uses the A4 sale layouts,
                // whatever the paper size, and that size is passed on to PrintOptions.
                if (this.saleBillType != SaleBillType.InvoiceDetail)
                {
                    if (this.reportHeaderFormat == ReportHeaderFormat.FullHeader)
                    {
                        if (haveVat)
                        {
                            RPE_FORM_Sale_A4_VAT report = new RPE_FORM_Sale_A4_VAT();
                            report.BillType = this.saleBillType;
                            report.InvoiceNumber = this.invoiceNumber;
                            report.ShowDate = this.showDate;
                            report.SaleItemSortBy = this.saleItemSort;
                            report.ReportLanguage = this.language;
                            report.GroupRowByItemAndUnit = this.groupRowByItemAndUnit;
                            try
                            {
                                CR_FORM_Sale_A4_VAT crReport = report.GetReportSource();

                                // The paper size is applied on top of the A4 layout; for example,
                                // a Letter receipt uses this layout but prints with PaperSize set
                                // to Letter.
                                crReport.PrintOptions.PaperSize = this.paperSize;
                                crReport.PrintOptions.PrinterName = cSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                                crViewer1.ReportSource = crReport;
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Full header without VAT on non-A5 paper; it is set up the same way
                            // as the VAT version.
                            RPE_FORM_Sale_A4 report = new RPE_FORM_Sale_A4();
                            report.BillType = this.saleBillType;
                            report.InvoiceNumber = this.invoiceNumber;
                            report.ShowDate = this.showDate;
                            report.SaleItemSortBy = this.saleItemSort;
                            report.ReportLanguage = this.language;
                            report.GroupRowByItemAndUnit = this.groupRowByItemAndUnit;
                            try
                            {
                                CR_FORM_Sale_A4 crReport = report.GetReportSource();

                                crReport.PrintOptions.PaperSize = this.paperSize;
                                crReport.PrintOptions.PrinterName = cSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                                crViewer1.ReportSource = crReport;
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        if (haveVat)
                        {
                            // Short-header A4 layouts take HeaderFormat in addition to the options
                            // the full-header ones receive.
                            RPE_FORM_Sale_A4_VAT_Min report = new RPE_FORM_Sale_A4_VAT_Min();
                            report.BillType = this.saleBillType;
                            report.InvoiceNumber = this.invoiceNumber;
                            report.HeaderFormat = this.reportHeaderFormat;
                            report.ShowDate = this.showDate;
                            report.SaleItemSortBy = this.saleItemSort;
                            report.ReportLanguage = this.language;
                            report.GroupRowByItemAndUnit = this.groupRowByItemAndUnit;
                            try
                            {
                                CR_FORM_Sale_A4_VAT_Min crReport = report.GetReportSource();

                                crReport.PrintOptions.PaperSize = this.paperSize;
                                crReport.PrintOptions.PrinterName = cSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                                crViewer1.ReportSource = crReport;
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            RPE_FORM_Sale_A4_Min report = new RPE_FORM_Sale_A4_Min();
                            report.BillType = this.saleBillType;
                            report.InvoiceNumber = this.invoiceNumber;
                            report.HeaderFormat = this.reportHeaderFormat;
                            report.ShowDate = this.showDate;
                            report.SaleItemSortBy = this.saleItemSort;
                            report.ReportLanguage = this.language;
                            report.GroupRowByItemAndUnit = this.groupRowByItemAndUnit;
                            try
                            {
                                CR_FORM_Sale_A4_Min crReport = report.GetReportSource();

                                crReport.PrintOptions.PaperSize = this.paperSize;
                                crReport.PrintOptions.PrinterName = cSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                                crViewer1.ReportSource = crReport;
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                else
                {
                    // Invoice details have their own layouts: Letter paper gets the Letter
                    // versions, and any other non-A5 size gets the A4 versions.
                    if (this.paperSize == PaperSize.PaperLetter)
                    {
                        if (haveVat)
                        {
                            // Detail reports are not given BillType or GroupRowByItemAndUnit, so
                            // those constructor options do not reach them.
                            RPE_FORM_Sale_Detail_Letter_VAT report = new RPE_FORM_Sale_Detail_Letter_VAT();
                            report.InvoiceNumber = this.invoiceNumber;
                            report.HeaderFormat = this.reportHeaderFormat;
                            report.ShowDate = this.showDate;
                            report.SaleItemSortBy = this.saleItemSort;
                            report.ReportLanguage = this.language;

                            try
                            {
                                CR_FORM_Sale_Detail_Letter_VAT crReport = report.GetReportSource();
                                crReport.PrintOptions.PaperSize = this.paperSize;
                                crReport.PrintOptions.PrinterName = cSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                                crViewer1.ReportSource = crReport;
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Letter detail layout without VAT, given the same options as the VAT
                            // version.
                            RPE_FORM_Sale_Detail_Letter report = new RPE_FORM_Sale_Detail_Letter();
                            report.InvoiceNumber = this.invoiceNumber;
                            report.HeaderFormat = this.reportHeaderFormat;
                            report.ShowDate = this.showDate;
                            report.SaleItemSortBy = this.saleItemSort;
                            report.ReportLanguage = this.language;

                            try
                            {
                                CR_FORM_Sale_Detail_Letter crReport = report.GetReportSource();
                                crReport.PrintOptions.PaperSize = this.paperSize;
                                crReport.PrintOptions.PrinterName = cSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                                crViewer1.ReportSource = crReport;
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        // Same as the Letter branch but with the A4 detail classes; the stored
                        // paper size is still applied.
                        if (haveVat)
                        {
                            RPE_FORM_Sale_Detail_A4_VAT report = new RPE_FORM_Sale_Detail_A4_VAT();
                            report.InvoiceNumber = this.invoiceNumber;
                            report.HeaderFormat = this.reportHeaderFormat;
                            report.ShowDate = this.showDate;
                            report.SaleItemSortBy = this.saleItemSort;
                            report.ReportLanguage = this.language;
                            try
                            {
                                CR_FORM_Sale_Detail_A4_VAT crReport = report.GetReportSource();
                                crReport.PrintOptions.PaperSize = this.paperSize;
                                crReport.PrintOptions.PrinterName = cSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                                crViewer1.ReportSource = crReport;
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // A4 detail layout without VAT; the stored paper size and printer name
                            // are applied as in the other detail branches.
                            RPE_FORM_Sale_Detail_A4 report = new RPE_FORM_Sale_Detail_A4();
                            report.InvoiceNumber = this.invoiceNumber;
                            report.HeaderFormat = this.reportHeaderFormat;
                            report.ShowDate = this.showDate;
                            report.SaleItemSortBy = this.saleItemSort;
                            report.ReportLanguage = this.language;
                            try
                            {
                                CR_FORM_Sale_Detail_A4 crReport = report.GetReportSource();
                                crReport.PrintOptions.PaperSize = this.paperSize;
                                crReport.PrintOptions.PrinterName = cSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                                crViewer1.ReportSource = crReport;
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }

            //Close connection
            cSetting.dbClose();
        }

        /// <summary>
        /// Releases the designer components. When the viewer holds a ReportDocument, it detaches
        /// the document first and then closes and disposes it, so the viewer never refers to a
        /// closed document; a source of any other type is left untouched.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (crViewer1 != null))
            {
                // The as cast yields null when no source, or a source that is not a
                // ReportDocument, was assigned, and that skips the cleanup.
                ReportDocument reportDocument = crViewer1.ReportSource as ReportDocument;
                if (reportDocument != null)
                {
                    crViewer1.ReportSource = null;
                    reportDocument.Close();
                    reportDocument.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the viewer docked to fill the form, with the group tree and its button hidden.
        /// The form opens maximized and centred, and the Load handler that fills the viewer is
        /// wired here. The icon is read from the resources of the ReportView type, and the form's
        /// Name is ReportView.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportView));
            this.crViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            // crViewer1
            this.crViewer1.ActiveViewIndex = -1;
            this.crViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crViewer1.DisplayGroupTree = false;
            this.crViewer1.Dock = DockStyle.Fill;
            this.crViewer1.Location = new System.Drawing.Point(0, 0);
            this.crViewer1.Name = "crViewer1";
            this.crViewer1.SelectionFormula = "";
            this.crViewer1.ShowGroupTreeButton = false;
            this.crViewer1.Size = new System.Drawing.Size(792, 566);
            this.crViewer1.TabIndex = 0;
            this.crViewer1.ViewTimeSelectionFormula = "";
            // ReportView_FullReceipt
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.crViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.ReportView_FullReceipt_Load);
            this.ResumeLayout(false);
        }
    }
}
