namespace BradeLix
{
    /// <summary>
    /// Column names of the inventory lot table (inv_lot) for queries that join it.
    /// </summary>
    public class DTO_InvItem
    {
        public const string LOT_NO = "lot_no";
        public const string IS_PRESALE_LOT = "is_presale_lot";
    }
}
