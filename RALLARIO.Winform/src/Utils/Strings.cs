/*
 * Static text helpers for three jobs: building display and export strings (formatting that cannot
 * throw, wording chosen by count, bullet lists, CSV fields and lines, HTML entities), comparing
 * text with optional case and accent folding, and measuring or shortening text for a given font.
 * Measure and both Height overloads share one Graphics made on a 1x1 bitmap when the class is
 * first used. The ellipsis helpers depend on TextRenderer rewriting the string passed to it, so
 * they hand it a copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

namespace RALLARIO.Winform.Utils
{
    public static class Strings
    {
        /// <summary>
        /// A bad format string or too few arguments comes back as the exception's message instead
        /// of being thrown, so the caller always gets a string.
        /// </summary>
        public static string TryFormat(string formatString, params object[] args)
        {
            try
            {
                return string.Format(formatString, args);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// The count reaches the {0} placeholder already converted to text. 1 picks format1, 2 to 4
        /// pick format2to4, and every other value, including 0 and negatives, picks formatX; for
        /// example, 7 gives formatX.
        /// </summary>
        public static string Pluralize(int count, string format1, string format2to4, string formatX)
        {
            switch (count)
            {
                case 1:
                    return TryFormat(format1, count.ToString());
                case 2:
                case 3:
                case 4:
                    return TryFormat(format2to4, count.ToString());
                default:
                    return TryFormat(formatX, count.ToString());
            }
        }

        /// <summary>
        /// Example: items a and b with prefix "- " give "- a", a comma and CRLF, then "- b."; an
        /// empty list gives just ".".
        /// </summary>
        public static string FormatUnorderedList(List<string> items, string prefix)
        {
            string CurrTransNames = string.Empty;

            for (int i = 0; i < items.Count; i++)
            {
                CurrTransNames += i == 0 ? prefix + items[i] : ",\r\n" + prefix + items[i];
            }

            CurrTransNames += ".";

            return CurrTransNames;
        }

        public static string AdjustCSV(string value, string separator, bool alwaysEncloseWithQuotes)
        {
            // The single | runs every test. A value holding the separator, a quote, CR or LF, or
            // any value when quoting is forced, is wrapped in quotes with inner quotes doubled:
            // a"b becomes "a""b".
            if ((value.Contains(separator)) | value.Contains("\"") | value.Contains("\r") | value.Contains("\n") | alwaysEncloseWithQuotes)
            {
                return  "\"" + value.Replace("\"", "\"\"") + "\"";
            }

            return value;
        }

        public static SizeF MeasureString(string text, Font font)
        {
            Bitmap bitmap = new Bitmap(1, 1);
            Graphics graphics = Graphics.FromImage(bitmap);
            return graphics.MeasureString(text, font);
        }

        /// <summary>
        /// Builds the result one character at a time. Only the eleven listed characters become
        /// named entities; every other character is copied as is.
        /// </summary>
        public static string EncodeHTMLEntities(string value)
        {
            string of = string.Empty;
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '<':
                        of += "&lt;";
                        break;

                    case '>':
                        of += "&gt;";
                        break;

                    case '&':
                        of += "&amp;";
                        break;

                    case '¢':
                        of += "&cent;";
                        break;

                    case '£':
                        of += "&pound;";
                        break;

                    case '¥':
                        of += "&yen;";
                        break;

                    case '€':
                        of += "&euro;";
                        break;

                    case '§':
                        of += "&sect;";
                        break;

                    case '©':
                        of += "&copy;";
                        break;

                    case '®':
                        of += "&reg;";
                        break;

                    case '™':
                        of += "&trade;";
                        break;

                    default:
                        of += ch.ToString();
                        break;
                }
            }
            return of;
        }

        /// <summary>
        /// FormD splits an accented letter into its base letter plus combining marks, which have
        /// the NonSpacingMark category and are dropped, so "ção" becomes "cao". The result is not
        /// recomposed.
        /// </summary>
        public static string RemoveDiacritics(this string text)
        {
            StringBuilder sb = new StringBuilder();

            string normalizedString = text.Normalize(NormalizationForm.FormD);

            for (int i = 0; i < normalizedString.Length; i++)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(normalizedString[i]) != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(normalizedString[i]);
                }
            }

            return sb.ToString();
        }

        public static bool Contains(this string text, string subString, bool caseSensitive, bool accentSensitive)
        {
            // Both sides are folded the same way: accents are removed when accentSensitive is
            // false, then the text is upper-cased with the current culture when caseSensitive is
            // false. Example: "São Paulo" and "sao" with both flags false become "SAO PAULO" and
            // "SAO", which match.
            string thisText = (accentSensitive ? (caseSensitive ? text : text.ToUpper()) : (caseSensitive ? text.RemoveDiacritics() : text.RemoveDiacritics().ToUpper()));
            string subText = (accentSensitive ? (caseSensitive ? subString : subString.ToUpper()) : (caseSensitive ? subString.RemoveDiacritics() : subString.RemoveDiacritics().ToUpper()));

            // This call binds to the instance string.Contains, which compares ordinally, not to
            // this extension.
            return thisText.Contains(subText);
        }

        public static SizeF Measure(this string text, Font font)
        {
            return _graphics.MeasureString(text, font);
        }

        public static float Width(this string text, Font font)
        {
            return text.Measure(font).Width;
        }

        public static float Height(this string text, Font font)
        {
            return text.Measure(font).Height;
        }

        public static float Height(this string text, Font font, int width)
        {
            return _graphics.MeasureString(text, font, width).Height;
        }

        public static string WordEllipse(this string text, Font font, Size size)
        {
            // ModifyString makes TextRenderer write the shortened text into the string it is
            // given. A private copy is therefore passed and returned, and the caller's string is
            // left as it was.
            string result = string.Copy(text);

            TextRenderer.MeasureText(result, font, size, TextFormatFlags.ModifyString | TextFormatFlags.WordEllipsis);

            return result;
        }

        public static string PathEllipse(this string text, Font font, Size size)
        {
            string result = string.Copy(text);

            TextRenderer.MeasureText(result, font, size, TextFormatFlags.ModifyString | TextFormatFlags.PathEllipsis);

            return result;
        }

        /// <summary>
        /// Replaces each character that Path.GetInvalidFileNameChars lists with '_', including both
        /// path separators, so the input must be a bare name: "a:b?.txt" becomes "a_b_.txt".
        /// </summary>
        public static string ToValidFileName(this string value)
        {
            string result = string.Copy(value);

            char[] invalidChars = Path.GetInvalidFileNameChars();

            foreach (char invalidChar in invalidChars)
            {
                result = result.Replace(invalidChar, '_');
            }

            return result;
        }

        /// <summary>
        /// Quote characters inside the value are doubled, and the value is wrapped in quote
        /// characters if it held a quote or the delimiter; CR and LF alone do not cause wrapping.
        /// Example with ',' and '"': 5" pipe becomes "5"" pipe", and a,b becomes "a,b".
        /// </summary>
        public static string Quote(this string value, char delimiter, char quote)
        {
            string result = string.Copy(value);

            bool mustQuote = false;

            if (value.IndexOf(quote) >= 0)
            {
                mustQuote = true;
                value = value.Replace(quote.ToString(), new string(new char[] { quote, quote }));
            }

            if (value.IndexOf(delimiter) >= 0)
            {
                mustQuote = true;
            }

            if (mustQuote)
            {
                value = string.Format("{0}{1}{2}", quote, value, quote);
            }

            return value;
        }

        /// <summary>
        /// Joins the fields with the delimiter and quotes each one as needed; an empty list gives
        /// an empty string.
        /// </summary>
        public static string ToCsvLine(this List<string> values, char delimiter, char quote)
        {
            string result = string.Empty;

            for (int i = 0; i < values.Count; i++)
            {
                if (i > 0)
                {
                    result += delimiter.ToString();
                }

                result += values[i].Quote(delimiter, quote);
            }

            return result;
        }

        public static string ToCsvLine(this List<string> value)
        {
            return value.ToCsvLine(',', '"');
        }

        /// <summary>
        /// Created once by the static initializer and shared by Measure and both Height overloads.
        /// </summary>
        private static Graphics _graphics = Graphics.FromImage(new Bitmap(1, 1));
    }
}
