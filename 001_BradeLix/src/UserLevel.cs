/*
 * Defines two user levels numbered 1 and 2, so the default value 0 matches neither.
 */
namespace BradeLix
{
    public enum UserLevel
    {
        Owner = 1,
        DefaultUser = 2
    }
}
