/*
 * Declares a callback that receives a VatConditionChangedArgs and returns nothing.
 */
namespace BradeLix
{
    using System.Windows.Forms;

    public delegate void VatConditionChangedHandler(VatConditionChangedArgs e);
}
