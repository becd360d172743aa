/*
 * Declares a callback that receives an iViewStatusChangedArgs and returns nothing.
 */
namespace BradeLix
{
    using System.Windows.Forms;

    public delegate void iViewStatusChangedHandler(iViewStatusChangedArgs e);
}
