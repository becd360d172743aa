/*
 * Declares an empty internal class named Enum, with no members or behavior.
 */
using System;

namespace Database_Upgrade_to_4_1
{
    class Enum
    {
    }
}
