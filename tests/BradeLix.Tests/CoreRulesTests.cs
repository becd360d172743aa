using BradeLix;
using Xunit;

namespace BradeLix.Tests
{
    // Rules the screens rest on: amounts are rounded to APP_Config's display decimals before they
    // are read out on a bill, and the program starts only on a database of its own version.
    public class CoreRulesTests
    {
        [Fact]
        public void AmountIsRoundedToTheCurrencyDecimalsBeforeItIsReadOut()
        {
            Assert.Equal(UTIL_Data.NumberToCurrencyString(1m, Language.English), UTIL_Data.NumberToCurrencyString(0.999m, Language.English));
            Assert.Equal(UTIL_Data.NumberToCurrencyString(1234.57m, Language.English), UTIL_Data.NumberToCurrencyString(1234.567m, Language.English));
        }

        [Fact]
        public void MillionsAreReadWithTheirMillionWord()
        {
            Assert.Equal("One Million Bahts Only", UTIL_Data.NumberToCurrencyString(1000000m, Language.English));
            Assert.Equal("One Hundred Million Bahts Only", UTIL_Data.NumberToCurrencyString(100000000m, Language.English));
            Assert.Equal("หนึ่งร้อยล้านบาทถ้วน", UTIL_Data.NumberToCurrencyString(100000000m, Language.Thai));
        }

        [Fact]
        public void VersionsCompareByNumberAsMainMenuLoadComparesThem()
        {
            int program = UTIL_System.VersionStringToInteger(APP_Config.ProductVersion);
            Assert.Equal(program, UTIL_System.VersionStringToInteger("4.1.0"));
            Assert.True(UTIL_System.VersionStringToInteger("4.0.7") < program);
            Assert.True(UTIL_System.VersionStringToInteger("4.1-r1") > program);
            Assert.True(UTIL_System.VersionStringToInteger("4.0.10") > UTIL_System.VersionStringToInteger("4.0.9"));
        }
    }
}
