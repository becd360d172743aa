/*
 * Shows an A4 full tax invoice in a maximized Crystal Reports viewer. The constructor only stores
 * the print choices. The Load handler copies those choices into an RPE_FORM_TaxInvoice_A4, gets
 * its report object, sets the paper size and this client's stored printer name, and gives the
 * report to the viewer. Pressing Escape closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{   
    public class ReportView_FullTaxInvoice : UI_FORM_BASE_DB
    {
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crViewer1;
        private CrystalDecisions.Shared.PaperSize paperSize;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BradeLix.ReportView));
            this.crViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crViewer1
            // 
            this.crViewer1.ActiveViewIndex = -1;
            this.crViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crViewer1.DisplayGroupTree = false;
            this.crViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crViewer1.Location = new System.Drawing.Point(0, 0);
            this.crViewer1.Name = "crViewer1";
            this.crViewer1.SelectionFormula = "";
            this.crViewer1.ShowGroupTreeButton = false;
            this.crViewer1.Size = new System.Drawing.Size(792, 566);
            this.crViewer1.TabIndex = 0;
            this.crViewer1.ViewTimeSelectionFormula = "";
            // 
            // ReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.crViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReportView_FullTaxInvoice_Load);
            this.ResumeLayout(false);
        }
        private IContainer components = null;        
        private SaleBillType saleBillType = SaleBillType.TaxInvoice;
        private string taxInvoiceNumber = string.Empty;
        private bool showDate = true;
        private SaleItemSort saleItemSort = SaleItemSort.BySequenceNumber;
        private Language language = Language.Thai;
        private bool groupRowByItemAndUnit = false;
        /// <summary>
        /// Passed unchanged to the report engine's PrintType.
        /// </summary>
        private int printType = 1;

        //----------------------------------------------------------------------
        public ReportView_FullTaxInvoice(CrystalDecisions.Shared.PaperSize paperSize,
            SaleBillType saleBillType, 
            string taxInvoiceNumber, 
            bool showDate, 
            SaleItemSort saleItemSort, 
            Language language,
            bool groupRowByItemAndUnit,
            int printType)
        {            
            // Must run before the fields are set. The stored values are read later, when Load
            // fires.
            InitializeComponent();

            this.paperSize = paperSize;
            this.saleBillType = saleBillType;
            this.taxInvoiceNumber = taxInvoiceNumber;
            this.showDate = showDate;
            this.saleItemSort = saleItemSort;
            this.language = language;
            this.groupRowByItemAndUnit = groupRowByItemAndUnit;
            this.printType = printType;
        }
        //----------------------------------------------------------------------
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                default:
                    break;
            }

            // Escape still falls through to the base handler after Close, so the return value
            // comes from the base.
            return base.ProcessCmdKey(ref message, keys);
        }
        //----------------------------------------------------------------------
        private void ReportView_FullTaxInvoice_Load(object sender, EventArgs e)
        {   
            DTO_Sys_ComSetting _com = new DTO_Sys_ComSetting();
            // A new connection is opened here only to read the printer setting, and it is closed
            // at the end of Load.
            _com.Connection = this.NewDbConnection();
            _com.dbOpen();

            RPE_FORM_TaxInvoice_A4 _rpe = new RPE_FORM_TaxInvoice_A4();
            _rpe.TaxInvoiceNumber = taxInvoiceNumber;
            _rpe.BillType = saleBillType;
            _rpe.ShowDate = showDate;
            _rpe.SaleItemSortBy = saleItemSort;
            _rpe.ReportLanguage = language;
            _rpe.GroupRowByItemAndUnit = groupRowByItemAndUnit;
            _rpe.PrintType = printType;

            try
            {   
                BradeLix.CR_FORM_TaxInvoice_A4 _ir = _rpe.GetReportSource();
                _ir.PrintOptions.PaperSize = paperSize;
                // The printer name is looked up by this client's id, so each workstation can send
                // the invoice to its own printer.
                _ir.PrintOptions.PrinterName = _com.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
                crViewer1.ReportSource = _ir;                
            }
            catch (Exception ex)
            {
                // Any failure while building the report is shown in a message box and the viewer
                // stays empty. The method still goes on to close the connection.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
            _com.dbClose();
        }
    }
}
