/*
 * Declares the add/edit mode enum, parameterless delegates named for selling and tax-invoice
 * actions, and one delegate that takes ExtendedKeyFoundArgs.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.NetworkInformation;  // for NIC (Network Interface Card)

namespace BradeLix
{
    #region Enum
    /// <summary>
    /// None is set to -1, so default(InputMode) is Add (0), not None.
    /// </summary>
    public enum InputMode { None = -1, Add, Edit }
    #endregion

    #region Delegate

    public delegate void AllowChangedPriceWhileSellingHandler();
    public delegate void AllowDiscountWhileSellingHandler();
    public delegate void AllowEditTaxInvoiceHandler();
    public delegate void AllowDeleteTaxInvoiceHandler();

    public delegate void ExtendedKeyFoundHandler(ExtendedKeyFoundArgs e);

    #endregion

}
