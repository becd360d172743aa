namespace BradeLix
{
    /// <summary>
    /// Item synchronisation through the maker's iLink service, as a branch that takes the master's
    /// item list (FormItem, MED tab). Like the master dialog it shows the iLink licence answer.
    /// </summary>
    public class form_iLink_ItemSync_Slave : form_iLink_ItemSync_Master
    {
        public form_iLink_ItemSync_Slave()
        {
            this.Name = "form_iLink_ItemSync_Slave";
            lbTitle.Text = "รับข้อมูลรายการสินค้าจากสำนักงานใหญ่ (iLink)";
        }
    }
}
