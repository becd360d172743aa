/*
 * Declares a callback that receives a UsedUnitChangedArgs and returns nothing.
 */
namespace BradeLix
{
    public delegate void UsedUnitChangedHandler(UsedUnitChangedArgs e);
}
