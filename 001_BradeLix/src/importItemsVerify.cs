/*
 * Holds one item's import values in a mutable struct: an item code, an integer mode, boolean
 * flags, and numbered unit, barcode, price, minimum quantity and level price fields. Because it is
 * a value type, it is copied on assignment and when passed by value, so a change made to a copy
 * does not reach the original. In a default instance the strings are null, the decimals are zero
 * and the flags are false.
 */
namespace BradeLix
{
    using Npgsql;
    using System.Windows.Forms;

    public struct importItemsVerify
    {
        public string ItemCode;
        public int ExecuteMode;
        /// <summary>
        /// These flags are numbered from 0, while the unit fields below start at 1.
        /// </summary>
        public bool UnitConvFlag0;
        public bool UnitConvFlag1;
        public bool UnitConvFlag2;
        public bool ReorderPointFlag;
        public bool LotSizeFlag;
        public bool PurUnitFlag;
        public bool SalUnitFlag;
        public bool PriceFlag1;
        public bool PriceFlag2;
        public bool PriceFlag3;
        public bool PriceFlag4;
        public bool PriceFlag5;
        public bool PriceFlag6;
        public bool PriceFlag7;
        public bool PriceFlag8;
        public bool LevelPriceFlag1;
        public bool LevelPriceFlag2;
        public bool LevelPriceFlag3;
        public bool LevelPriceFlag4;
        public bool LevelPriceFlag5;
        public bool AllPriceFlag;
        /// <summary>
        /// Slots 1 and 2 carry a conversion factor, but slot 3 has only a unit and a barcode.
        /// </summary>
        public string UnitId1;
        public string Barcode1;
        public decimal ConvFactor1;
        public string UnitId2;
        public string Barcode2;
        public decimal ConvFactor2;
        public string UnitId3;
        public string Barcode3;
        public string ItemType;
        public int GenericNameId;
        public decimal ReorderPoint;
        public string ReorderPointUnitId;
        public decimal LotSize;
        public string PurUnitId;
        public string SalUnitId;
        public decimal Price1;
        public decimal Price2;
        public decimal Price3;
        public decimal Price4;
        public decimal Price5;
        public decimal Price6;
        public decimal Price7;
        public decimal Price8;
        /// <summary>
        /// The five minimum quantities and five level prices use the same numbering as the five
        /// level price flags.
        /// </summary>
        public decimal MinQty1;
        public decimal MinQty2;
        public decimal MinQty3;
        public decimal MinQty4;
        public decimal MinQty5;
        public decimal LevelPrice1;
        public decimal LevelPrice2;
        public decimal LevelPrice3;
        public decimal LevelPrice4;
        public decimal LevelPrice5;
        public bool IsAlreadyUsed;
    }
}
