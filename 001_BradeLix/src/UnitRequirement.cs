/*
 * Pairs a unit identifier string with a decimal quantity in a mutable struct, defaulting to null
 * and zero.
 */
namespace BradeLix
{
    public struct UnitRequirement
    {
        public string UnitId;
        public decimal Qty;
    }
}
