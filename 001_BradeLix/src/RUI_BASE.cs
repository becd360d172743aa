using System;

namespace BradeLix
{
    /// <summary>
    /// Base of the report parameter screens (RUI_*). The screen that opens one sets ProgramItemId,
    /// the sys_report_item id, before showing it; the screen reads its report settings from that
    /// id on Shown and hands the id on to the ReportView it opens.
    /// </summary>
    public partial class RUI_BASE : UI_FORM_BASE_DB
    {
        /// <summary>
        /// The document picked on a document-number screen (RUI_DocNo).
        /// </summary>
        protected string docNumber = string.Empty;

        private string programItemId = string.Empty;
        /// <summary>
        /// Setting the id also reads the report's description, which becomes the window title.
        /// </summary>
        public string ProgramItemId
        {
            get { return programItemId; }
            set
            {
                programItemId = value;
                DTO_Sys_ReportItem reportItem = new DTO_Sys_ReportItem();
                reportItem.Connection = NewDbConnection();
                reportItem.dbOpen();
                this.Text = reportItem.GetItemDesc(programItemId);
                reportItem.dbClose();
            }
        }

        public RUI_BASE()
        {
        }
    }
}
