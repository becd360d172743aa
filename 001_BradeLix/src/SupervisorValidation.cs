/*
 * Names supervisor validation actions; None is 0 and so the default.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    #region Enum
    public enum SupervisorValidation { None, OpenCashDrawer, ChangePriceWhileSelling, DiscountWhileSelling, EditTaxInvoice, DeleteTaxInvoice }
    #endregion
}
