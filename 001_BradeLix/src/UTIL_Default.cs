using System.Drawing;

namespace BradeLix
{
    /// <summary>
    /// Defaults shared by the screens.
    /// </summary>
    public class UTIL_Default
    {
        /// <summary>
        /// The font of grid cells, as UTIL_DataGridViewHelper sets on the grids it formats; the
        /// screens derive bold and struck-out cell fonts from it.
        /// </summary>
        public static readonly Font DataGridViewCellFont = new Font("Tahoma", 9.75f);
    }
}
