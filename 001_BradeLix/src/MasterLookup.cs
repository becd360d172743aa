/*
 * Declares lookup enums for document period filters, item fields, sort order and item defining
 * methods.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    #region Enum

    public enum DocumentFilterModeByPeriod { CurrentMonth, MonthOfThisYear, CurrentYear, SelectYear, ShowAll }

    public enum ItemField { ItemCode, TradeName, GenericName, Barcode, RegNo }

    /// <summary>
    /// ItemCode, TradeName and GenericName are 0, 1 and 2 here and in ItemField, so an int cast
    /// keeps the name.
    /// </summary>
    public enum OrderBy { ItemCode, TradeName, GenericName }

    public enum ItemDefiningMethod { DescriptionPrefix, Number, ItemTypePrefix }

    #endregion
}
