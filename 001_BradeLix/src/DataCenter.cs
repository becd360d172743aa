/*
 * Declares shared enums and plain structs for date ranges, unit conversion, bill-of-materials
 * parents, field values, database locations and file listings. Every struct is a value type that
 * only holds fields, and nothing here validates them.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic;

namespace BradeLix
{
    #region Enum
    /// <summary>
    /// Inside namespace BradeLix, this enum is found before any type of the same name brought in by
    /// the using directives above.
    /// </summary>
    public enum DateRangeType        { Daily, Weekly, Monthly }
    public enum SortDirection        { Ascending, Descending }
    /// <summary>
    /// All is set apart at 9, away from the terms 1 to 3. No member is 0, so default(ReceiptTerm)
    /// names no term.
    /// </summary>
    public enum ReceiptTerm          { Cash = 1, CreditCard = 2, Credit = 3, All = 9 }
    public enum InvoiceStatus        { Opened, Sold, Cancelled, AllStatus = 9 }
    public enum RefundStatus         { Opened, Posted }
    /// <summary>
    /// Every alias equals Inner or Left, so the enum has only three distinct values, with Right at
    /// 2. A switch cannot hold case labels for two aliases of one value, and ToString on a shared
    /// value may return any of its names. None equals Inner, so an unset JoinType means Inner.
    /// </summary>
    public enum JoinType             { Inner, Left, Right, INNER = Inner, INNER_JOIN = Inner, InnerJoin = Inner, inner = Inner, Join = Inner, JoinTypeInner = Inner, None = Inner, LEFT = Left, LeftJoin = Left, Left_Join = Left, LEFT_OUTER = Left, JoinLeft = Left }
    public enum UnitPriceType        { NormalUnitPrice, NetUnitPriceExcVat, NetUnitPriceIncVat, NetUnitPriceExcVatWithPremium, NetUnitPriceIncVatWithPremium }
    public enum DatabaseAccessResult { Success, Unsuccess }
    public enum DatabaseAction       { Backup, Restore }
    public enum DatabaseSystemName   { PostgreSQL, MySQL }
    #endregion

    #region Structure

    // ConversionData (Same as ListView conversion)
    public struct UnitConversionRow
    {
        public decimal Factor;
        public string SmallUnitId;
        public string SmallUnitDesc;
        public string LargeUnitId;
        public string LargeUnitDesc;
    }

    public struct BomParentInfo
    {
        public int BomParentId;
        public string ItemCode;
        public string TradeName;
        public decimal BatchSize;
        public string UnitId;
        public string UnitDesc;
    }

    public struct DateRange
    {
        public DateTime FromDate;
        public DateTime ToDate;
    }

    public struct DateValidation
    {
        public bool IsValid;
        public DateTime ResultDate;
    }

    public struct Field
    {
        public string FieldName;
        public string Value;
        public string DataType;
    }

    public struct DatabaseSystemLocation
    {
        public string DirectoryBase;
        public string DirectoryBin;
        public bool Found;
    }

    public struct Custom_FileInfo
    {
        public string FileName;
        public DateTime LastWriteTime;
        public double FileSize;
        public bool Delete;
    }

    #endregion
}
