namespace BradeLix
{
    public partial class RUI_BASE
    {
        /// <summary>
        /// Sale bills are printed through their print panel, which offers the bill formats of the
        /// shop's settings; the panel is opened here for the picked document and true is returned.
        /// Other documents give false and are shown in a ReportView by the caller.
        /// </summary>
        public bool IsUsePrintPanel(string programItemId)
        {
            DTO_Sys_ReportItem reportItem = new DTO_Sys_ReportItem();
            reportItem.Connection = NewDbConnection();
            reportItem.dbOpen();
            DocumentType docType = reportItem.GetDocumentType(programItemId);
            reportItem.dbClose();

            if (docType != DocumentType.SaleInvoice)
                return false;

            printPanel_SaleBills panel = new printPanel_SaleBills(docNumber);
            panel.ShowDialog();
            panel.Dispose();
            return true;
        }
    }
}
