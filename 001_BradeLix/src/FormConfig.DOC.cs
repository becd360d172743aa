using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormConfig
    {
        /// <summary>
        /// Builds the document tab: the code/description columns the list is filled by, the status
        /// box under the number parts, then the list itself (its first row loads that document's
        /// format).
        /// </summary>
        private void DOC_startup_view()
        {
            this.DOC_ctlStatusBox.Location = new Point(DOC_panelDocComponent.Left, DOC_panelDocComponent.Bottom + 1);
            this.tabPageDOC.Controls.Add(this.DOC_ctlStatusBox);
            this.DOC_ctlStatusBox.BringToFront();

            UTIL_DataGridViewHelper utilDGV = new UTIL_DataGridViewHelper();
            utilDGV.RemoveAllColumns(ref this.DOC_dgv_DocList);

            DataGridViewTextBoxColumn dtcDocCode = utilDGV.CreateDgvTextBoxColumn("docCode", "doc_code", "รหัสเอกสาร");
            dtcDocCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dtcDocCode.FillWeight = 60;

            DataGridViewTextBoxColumn dtcDocDesc = utilDGV.CreateDgvTextBoxColumn("docDesc", "doc_desc", "ชื่อเอกสาร");
            dtcDocDesc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dtcDocDesc.FillWeight = 200;

            this.DOC_dgv_DocList.Columns.Add(dtcDocCode);
            this.DOC_dgv_DocList.Columns.Add(dtcDocDesc);

            this.DOC_reload_dgv_DocList();
        }
    }
}
