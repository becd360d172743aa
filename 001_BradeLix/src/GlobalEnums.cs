/*
 * Declares small shared enums for settings, column data types, sign filters, scale comparison,
 * shift direction, document-number parts and row inclusion.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
    #region Global Enum

    // Setting
    public enum ExpireDateDefinedMethod    { Undefined, SomeDefined, AllDefined }

    // Enum
    public enum ColumnDataType    { Character, String, SmallInteger, Integer, Decimal, TimeStamp, Date, Time, Boolean }
    public enum SignedNumber      { AllSign, Positive, Negative }
    public enum ScaleComparison   { Same, Smaller, Larger }
    public enum ShiftDirection    { Up, Down }
    public enum ItemDataFormat    { Separator, Year2Digits, Year4Digits, Month, Day, RunningNumber, DescribeText }
    /// <summary>
    /// The values 1 to 5 are not bit flags, so All cannot be formed by combining the other members.
    /// </summary>
    public enum IncludeRow        { NotSuppressedItem = 1, SuppressedItem = 2, NotMarkToDeleteItem = 3, MarkToDeleteItem = 4, All = 5 }

    #endregion
}
