/*
 * Declares an internal class with no members in the BradeLix namespace.
 */
namespace BradeLix
{
    class Collection_Delegate
    {
    }
}
