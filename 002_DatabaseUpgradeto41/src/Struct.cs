/*
 * Declares an empty internal class with only a parameterless constructor.
 */
namespace Database_Upgrade_to_4_1
{
    internal class Struct
    {
        public Struct() { }
    }
}
