using System.Drawing;
using BradeLix;
using Xunit;

namespace BradeLix.Tests
{
    // The drug label and product label layouts (settings screen) read their font style through this rule.
    public class DrawingTests
    {
        [Fact]
        public void FontStyleTextIsReadInAnyCaseAndElseRegular()
        {
            Assert.Equal(FontStyle.Bold, UTIL_Drawing.GetFontStyle("bold"));
            Assert.Equal(FontStyle.Italic, UTIL_Drawing.GetFontStyle("Italic"));
            Assert.Equal(FontStyle.Regular, UTIL_Drawing.GetFontStyle("Bold Italic"));
        }
    }
}
