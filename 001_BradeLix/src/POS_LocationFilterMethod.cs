/// <summary>
/// Chooses which location query SAL_set_mccLoc_Filter loads into the combo.
/// </summary>
public enum POS_LocationFilterMethod
{
    None,
    StockAvailableOnly,
    AllLocation,
    SaleLocationOnly
};
