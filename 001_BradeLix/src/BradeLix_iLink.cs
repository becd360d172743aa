/*
 * Declares a callback that receives an iLinkStatusChangedArgs instance and returns nothing.
 */
namespace BradeLix
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public delegate void iLinkStatusChangedHandler(iLinkStatusChangedArgs e);
}
