/*
 * Lists check-list kinds numbered 0 to 7 and three report header forms.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace BradeLix
{
    public enum CheckListType { None = 0, Customer = 1, Vendor = 2, User = 3, GenericName = 4, ItemType = 5, CustomerType = 6, Unit = 7 }

    public enum ReportHeaderFormat { NoHeader, MinimizeHeader, FullHeader }
}
