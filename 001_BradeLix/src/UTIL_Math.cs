using System;

namespace BradeLix
{
    public class UTIL_Math
    {
        /// <summary>
        /// True when the value has no fraction, e.g. 2 or 2.00; false for 2.5.
        /// </summary>
        public static bool IsInteger(decimal value)
        {
            return value == Math.Truncate(value);
        }
    }
}
