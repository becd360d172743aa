/*
 * Empty UserControl subclass that other controls inherit from.
 */
namespace BradeLix
{
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Windows.Forms;

    public class CTL_BASE : UserControl
    {
        public CTL_BASE()
        {
        }
    }
}
