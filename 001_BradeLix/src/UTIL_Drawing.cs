/*
 * Maps a text name to a FontStyle, ignoring case, and recognizes only the bold and italic names.
 */
using System;
using System.Drawing;

namespace BradeLix
{
    public class UTIL_Drawing : UTIL_BASE
    {
        public UTIL_Drawing()
        {
        }

        #region Font

        public static FontStyle GetFontStyle(string fontStyleText)
        {
            FontStyle fs = FontStyle.Regular;
            // Any other text gives Regular; for example, "bold italic" and "" both fall through. A
            // null argument throws on ToUpper.
            switch (fontStyleText.ToUpper())
            {
                case "BOLD":
                    fs = FontStyle.Bold;
                    break;
                case "ITALIC":
                    fs = FontStyle.Italic;
                    break;
            }
            return fs;
        }

        #endregion
    }
}
