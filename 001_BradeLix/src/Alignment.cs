/*
 * Numbers the four corner positions from 1, so default(Alignment), which is 0, names no corner.
 */
using System.IO.Ports;
using System.Media;
using System.Windows.Forms;

namespace BradeLix
{
    public enum Alignment { BottomLeft = 1, BottomRight = 2, TopLeft = 3, TopRight = 4 }
}
