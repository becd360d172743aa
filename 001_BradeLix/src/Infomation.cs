/*
 * Declares enums for order status and VAT pricing, and plain records for customer types, cards and
 * product attributes. Each record holds fields only, with no checks.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using Microsoft.Win32;

namespace BradeLix
{
    /// <summary>
    /// None is first, so an unset status reads as None, not Opened.
    /// </summary>
    public enum OrderStatus { None, Opened, Posted, Cancelled }

    /// <summary>
    /// NotVatRegistrant is 0 and so the default.
    /// </summary>
    public enum PriceWithVatCondition { NotVatRegistrant, PriceIncludeVat, PriceExcludeVat }

    public struct CustomerTypeInfo
    {
        public string CustomerType;
        public string CustomerTypeName;
        public string CustomerTypeDesc;
        public bool IsSuppress;
    }

    public struct CardInfo
    {
        public string CardNo;
        public string CustomerId;
        public string CardOwnerCode;
        public string CardTypeId;
        public string Note;
        public bool isSuppress;
    }

    public struct ItemAttributes
    {
        public string ItemCode;
        public string TradeName;
        public int GenericNameId;
        public string GenericName;
        public string BarCode;
        public string MedTypeId;
        public bool IsLotControl;
        public string PurUnitId;
        public string SalUnitId;
        public int DaysLeadTime;
        public string PhotoFileName;
        public bool IsSuppress;
        public string CreateBy;
        /// <summary>
        /// DateTime fields hold DateTime.MinValue in a default instance.
        /// </summary>
        public DateTime CreateDate;
        public DateTime LastDate;
    }

    /// <summary>
    /// Repeats the first four fields of ItemAttributes and adds RegisterNumber, which
    /// ItemAttributes lacks.
    /// </summary>
    public struct ItemInfoEssential
    {
        public string ItemCode;
        public string TradeName;
        public int GenericNameId;
        public string GenericName;
        public string RegisterNumber;
    }
}
