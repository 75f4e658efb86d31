/*
 * Text helpers for a WinForms app: quoting a value as a CSV field, measuring how large a string
 * renders in a given font, and replacing markup and a few symbol characters with HTML entities.
 */
using System;
using System.Drawing;

namespace RALLARIO.WinForm.Utils
{
    public class Strings
    {
        /// <summary>
        /// Quotes the value when it contains the separator, a quote or a line break, or when the
        /// caller forces it, doubling any embedded quote: a"b becomes "a""b".
        /// </summary>
        public static string AdjustCSV(string value, string separator, bool alwaysEncloseWithQuotes)
        {
            // Any one of the checks is enough to quote; with separator ";" the value 1;2 becomes
            // "1;2", and a multi-character separator is matched as a whole substring.
            return (value.Contains(separator) || value.Contains("\"") || value.Contains("\r") || value.Contains("\n") || alwaysEncloseWithQuotes) ? ('"'
                    + value.Replace("\"", "\"\"") + '"') : value;
        }

        public static SizeF MeasureString(string text, Font font)
        {
            // A throwaway 1x1 bitmap supplies a Graphics surface, so text can be measured without
            // any visible control; the size comes from that surface's default resolution.
            return Graphics.FromImage(new Bitmap(1, 1)).MeasureString(text, font);
        }

        /// <summary>
        /// Walks the string one character at a time, swapping each listed character for its named
        /// entity: "a&lt;b ©" becomes "a&amp;lt;b &amp;copy;".
        /// </summary>
        private string EncodeHTMLEntities(string value)
        {
            var lBuffer = string.Empty;
            var lValue = value;

            for (var i = 0; i < lValue.Length; i++)
            {
                var lChar = lValue[i];

                switch (lChar)
                {
                    case '<':
                        lBuffer += "&lt;";
                        break;

                    case '>':
                        lBuffer += "&gt;";
                        break;

                    // Ampersands are always replaced, so text that already holds entities gets
                    // encoded again: "&lt;" becomes "&amp;lt;".
                    case '&':
                        lBuffer += "&amp;";
                        break;

                    case '¢':
                        lBuffer += "&cent;";
                        break;

                    case '£':
                        lBuffer += "&pound;";
                        break;

                    case '¥':
                        lBuffer += "&yen;";
                        break;

                    case '§':
                        lBuffer += "&sect;";
                        break;

                    case '©':
                        lBuffer += "&copy;";
                        break;

                    case '®':
                        lBuffer += "&reg;";
                        break;

                    case '™':
                        lBuffer += "&trade;";
                        break;

                    case '€':
                        lBuffer += "&euro;";
                        break;

                    // Every other character, quotes included, is copied unchanged.
                    default:
                        lBuffer += lChar;
                        break;
                }
            }

            return lBuffer;
        }
    }
}
