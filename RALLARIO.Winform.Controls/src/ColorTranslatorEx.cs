/*
 * Parses a hex colour string with or without a leading '#', and falls back to magenta when it
 * cannot.
 */
using System.Drawing;

namespace RALLARIO.Winform.Controls
{
    public class ColorTranslatorEx
    {
        public static Color FromHtml(string s)
        {
            Color backgroundColor = Color.Magenta;
            try
            {
                // An empty string skips parsing and keeps magenta, and a null string throws here
                // and the catch also yields magenta. For example, "00FF00" becomes "#00FF00" and
                // is parsed to RGB (0,255,0).
                if (s.Length > 0)
                {
                    if (s[0] == '#')
                    {
                        backgroundColor = ColorTranslator.FromHtml(s);
                    }
                    else
                    {
                        backgroundColor = ColorTranslator.FromHtml("#" + s);
                    }
                }
            }
            catch
            {
                backgroundColor = Color.Magenta;
            }
            return backgroundColor;
        }
    }
}
