/*
 * Displays one invoice's short receipt in a report viewer. The constructor stores the invoice
 * number and the print options in fields. On Load, those fields are copied onto an
 * RPE_FORM_Sale_Abb, which produces the report source. The report's printer name is set from the
 * shop's POS receipt-printer setting, so printing from the viewer goes to that printer. Escape
 * closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Shows the short receipt of one invoice on screen, built by RPE_FORM_Sale_Abb with the same
    /// choices the print panel would print with.
    /// </summary>
    public class ReportView_AbbReceipt : UI_FORM_BASE_DB
    {
        private CrystalReportViewer crViewer1;

        /// <summary>
        /// These defaults are never seen: the only constructor always overwrites every one of them.
        /// </summary>
        String invoiceNumber = String.Empty;
        ReportHeaderFormat reportHeaderFormat = ReportHeaderFormat.FullHeader;
        Boolean showDate = true;
        Boolean showLogo = false;
        CharacterCasing characterCasing = CharacterCasing.Normal;
        Int32 linesPerRow = 1;
        SaleItemSort saleItemSort = SaleItemSort.BySequenceNumber;
        Language language = Language.Thai;
        Boolean groupRowByItemAndUnit = false;

        private IContainer components = null;

        public ReportView_AbbReceipt(String invoiceNumber, ReportHeaderFormat reportHeaderFormat, Boolean showDate, Boolean showLogo, CharacterCasing characterCasing, Int32 linesPerRow, SaleItemSort saleItemSort, Language language, Boolean groupRowByItemAndUnit)
        {
            this.InitializeComponent();

            this.invoiceNumber = invoiceNumber;
            this.reportHeaderFormat = reportHeaderFormat;
            this.showDate = showDate;
            this.showLogo = showLogo;
            this.characterCasing = characterCasing;
            this.linesPerRow = linesPerRow;
            this.saleItemSort = saleItemSort;
            this.language = language;
            this.groupRowByItemAndUnit = groupRowByItemAndUnit;
        }

        /// <summary>
        /// Escape closes the form, but the key is still passed on to the base handler.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// The settings connection stays open through report building so the printer name can be
        /// read. If building the report or reading the printer fails, a message box shows the error
        /// and the viewer stays empty. The connection is closed after either path.
        /// </summary>
        private void ReportView_AbbReceipt_Load(object sender, EventArgs e)
        {
            DTO_Sys_ComSetting cSetting = new DTO_Sys_ComSetting();
            cSetting.Connection = NewDbConnection();
            cSetting.dbOpen();

            RPE_FORM_Sale_Abb report = new RPE_FORM_Sale_Abb();
            report.InvoiceNumber = this.invoiceNumber;
            report.ShowDate = this.showDate;
            report.HeaderFormat = this.reportHeaderFormat;
            report.ShowLogo = this.showLogo;
            report.ItemsCharacterCasting = this.characterCasing;
            report.LinesPerRow = this.linesPerRow;
            report.SaleItemSortBy = this.saleItemSort;
            report.ReportLanguage = this.language;
            report.GroupRowByItemAndUnit = this.groupRowByItemAndUnit;

            try
            {
                CR_FORM_Sale_Abb crReport = report.GetReportSource();
                crReport.PrintOptions.PrinterName = cSetting.GetPosAbbReceiptPrinterName();
                crViewer1.ReportSource = crReport;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            cSetting.dbClose();
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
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
            this.crViewer1.Size = new System.Drawing.Size(480, 566);
            this.crViewer1.TabIndex = 0;
            this.crViewer1.ViewTimeSelectionFormula = "";
            // ReportView_AbbReceipt
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 566);
            this.Controls.Add(this.crViewer1);
            this.Name = "ReportView_AbbReceipt";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ใบเสร็จรับเงินอย่างย่อ";
            this.Load += new EventHandler(this.ReportView_AbbReceipt_Load);
            this.ResumeLayout(false);
        }
    }
}
