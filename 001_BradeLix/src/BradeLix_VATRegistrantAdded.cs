/*
 * Declares a callback with no parameters, so handlers receive no event data.
 */
namespace BradeLix
{
    using System.Windows.Forms;
    using System.Security.Cryptography;

    public delegate void VatRegistrantChangedHandler();
}
