namespace BradeLix
{
    /// <summary>
    /// Data access for the sys_province table (province_id, province_name, province_name_en),
    /// read into the province lists of the address forms through CustomComboBox.
    /// </summary>
    public class DTO_Province : DTO_BASE
    {
        public DTO_Province()
        {
            TableName = "sys_province";
        }
    }
}
