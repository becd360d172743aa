/*
 * Declares a parameterless callback with no return value, carrying no event data.
 */
namespace BradeLix
{
    using System.Windows.Forms;
    using System.Security.Cryptography;

    public delegate void VerifyLicenseButtonClickHandler();
}
