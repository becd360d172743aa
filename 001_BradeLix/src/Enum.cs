/*
 * Converts DiscountMode values to and from their one-letter codes.
 */
using System;

namespace BradeLix
{
    public static class Enum
    {
        /// <summary>
        /// Any mode other than ByAmount or ByRate, including NotSet, becomes "N".
        /// </summary>
        public static string DiscountModeToText(DiscountMode discountMode)
        {
            string result = "N";
            switch (discountMode)
            {
                case DiscountMode.ByAmount:
                    result = "A";
                    break;

                case DiscountMode.ByRate:
                    result = "R";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Matching ignores case. "N" or any unrecognised text gives NotSet, so "N" round-trips to
        /// NotSet.
        /// </summary>
        public static DiscountMode TextToDiscountMode(string discountModeText)
        {
            DiscountMode result = DiscountMode.NotSet;
            switch (discountModeText.ToUpper())
            {
                case "A":
                    result = DiscountMode.ByAmount;
                    break;

                case "R":
                    result = DiscountMode.ByRate;
                    break;
            }
            return result;
        }
    }
}
