/*
 * Declares a callback that receives a VendorIdChangeCompletedArgs and returns nothing.
 */
namespace BradeLix
{
    using System.Windows.Forms;

    public delegate void VendorIdChangeCompletedHandler(VendorIdChangeCompletedArgs e);
}
