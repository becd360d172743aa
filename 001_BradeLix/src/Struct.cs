/*
 * Declares an empty internal class with no members or behavior.
 */
namespace BradeLix
{
    class Struct
    {
    }
}
