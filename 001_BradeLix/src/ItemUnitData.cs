/*
 * Declares value-type records for item and lot stock by unit, unit conversion factors, quantities
 * per location and location on-hand rows. They only hold fields, and quantities and factors are
 * decimal. No code here converts between units or checks that a factor is nonzero.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    #region ItemUnitData

    public struct ItemUnitData
    {
        public string ItemCode;
        public string UnitId;
        public decimal ItemOnhand;
        public decimal LotSize;
        public decimal ReorderPoint;
        public decimal ItemUnitCost;
        public decimal ItemUnitPriceRetail;
        public decimal ItemUnitPriceWholesale;
    }

    public struct LotUnitData
    {
        public string LotNo;
        public string UnitId;
        public bool IsOriginalLotRow;
        public decimal LotOnhand;
        public decimal LotUnitCost;
        public decimal LotUnitPriceRetail;
        public decimal LotUnitPriceWholesale;
    }

    /// <summary>
    /// Records one directed pair, From to To, with a single factor. Nothing here stores the reverse
    /// pair.
    /// </summary>
    public struct UnitConversion
    {
        public string FromUnitId;
        public string ToUnitId;
        public decimal Factor;
    }

    /// <summary>
    /// Onhand and AdaptiveOnhand are separate fields, so both figures travel together for each
    /// unit. ScaleOrder is a plain int with no range check here.
    /// </summary>
    public struct UnitConversionData
    {
        public int ScaleOrder;
        public string UnitId;
        public decimal Factor;
        public decimal Onhand;
        public decimal AdaptiveOnhand;
    }

    public struct ItemUnitConversion
    {
        public int Order;
        public string UnitId;
        public decimal Factor;
    }

    public struct TempConversionData
    {
        public string FromUnitId;
        public string ToUnitId;
        public decimal RequirementQty;
        public decimal ConversionQty;
    }

    public struct ItemQtyInfo
    {
        public string ItemCode;
        public string UnitId;
        public decimal Qty;
    }

    public struct ItemAvailableInfo
    {
        public decimal Qty;
        public string UnitId;
        public string UnitDesc;
        public string LocationId;
    }

    /// <summary>
    /// LocRequirement holds a quantity without a unit. LocUnitRequirement below adds UnitId for the
    /// same location and quantity.
    /// </summary>
    public struct LocRequirement
    {
        public string LocId;
        public decimal Qty;
    }

    public struct LocUnitRequirement
    {
        public string LocId;
        public string UnitId;
        public decimal Qty;
    }

    /// <summary>
    /// Identifies a row by LocationOnhandId and also carries the item, lot, owner, location and
    /// unit keys beside the on-hand quantity.
    /// </summary>
    public struct LocOnhandInfo
    {
        public int LocationOnhandId;
        public string ItemCode;
        public string ItemType;
        public string TradeName;
        public string LotNo;
        public string OwnerId;
        public string LocationId;
        public string UnitId;
        public string UnitDesc;
        public decimal LocationOnhand;
        public DateTime LastDateTime;
        public string LastUpdateBy;
    }

    #endregion
}
