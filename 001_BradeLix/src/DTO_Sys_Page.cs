using System;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// คือคลาส DTO (Data Transfer Object) ของตาราง sys_page
    /// </summary>
    public class DTO_Sys_Page: DTO_BASE
    {
        /// <summary>
        /// The base-class table name is set here so inherited queries act on sys_page.
        /// </summary>
        public DTO_Sys_Page()
        {
            TableName = "sys_page";
        }
    }
}
