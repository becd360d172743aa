/*
 * Declares enums for price source and item lookup, and records for tiered quantity prices,
 * customer-type prices and bill-discount effects on a sale line.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    #region Enum

    public enum PriceSource { ByCustomerType, BySaleQuantity }

    /// <summary>
    /// NotFound is 0, so an unset result reads as not found.
    /// </summary>
    public enum FindItemResult { NotFound, FoundActive, FoundNonActive }

    #endregion

    public struct ItemLevelAmountInfo
    {
        public decimal Qty;
        public string UnitId;
        public decimal Amount;
    }

    public struct ItemLevelPriceInfo
    {
        public decimal MinQty;
        public decimal ItemLevelAmount;
        public decimal ExceedAmount;
        public string AmountText;
    }

    public struct UnitPriceByCustomerTypeInfo
    {
        public decimal UnitPrice;
        /// <summary>
        /// PriceMode is a bare int, and nothing here limits its range.
        /// </summary>
        public int PriceMode;
    }

    public struct SaleDetailValuesAffectedBillDiscount
    {
        public decimal BillDiscount;
        public decimal NetAmountIncludeVAT;
        public decimal VATAmount;
    }
}
