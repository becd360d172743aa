/*
 * Declares a callback with no parameters and no return value.
 */
namespace BradeLix
{
    using System.Windows.Forms;
    using System.Security.Cryptography;

    public delegate void VerificationCodeChangedHandler();
}
