/*
 * Declares sale-page enums for discount mode, item sort, bill type, and sale location selection
 * and filtering.
 */
using System;
using System.Windows.Forms;
using BradeLix;
using CrystalDecisions.CrystalReports.Engine;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    #region Enum

    public enum DiscountMode { NotSet, ByAmount, ByRate }

    public enum SaleItemSort { NoSort, BySequenceNumber, ByItemCode, ByTradeName }

    /// <summary>
    /// Values are set by hand in groups: 1 to 5, then 11 and 12, then 99.
    /// </summary>
    public enum SaleBillType
    {
        ReceiptAndInvoice = 1, Receipt = 2, Invoice = 3, DeliveryOrder = 4, InvoiceDetail = 5
        , TaxInvoice = 11, ReceiptAndTaxInvoice = 12
        , UserDefined = 99
    }

    /// <summary>
    /// No member is 0, so default(SelectSaleLocationMethod) names no method.
    /// </summary>
    public enum SelectSaleLocationMethod { AutoSelect = 1, UseDefaultSaleLoc = 2 }

    public enum POS_LocationFilterMethod { None, AllLocation, StockAvailableOnly, SaleLocationOnly }

    #endregion
}
