using System;
using System.Collections.Generic;
using System.IO;

namespace RALLARIO.SystemUtils
{
    public static class Extensions
    {
        /// <summary>
        /// Replaces every character the platform forbids in file names with an underscore, so
        /// "a:b?.txt" becomes "a_b_.txt" on Windows. A null value throws.
        /// </summary>
        public static string ToValidFileName(this string value)
        {
            string str = string.Copy(value);
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                str = str.Replace(c, '_');
            }

            return str;
        }

        /// <summary>
        /// Doubles each quote character, then wraps the value in quotes if it held a quote, the
        /// delimiter or a line break. With ',' and '"', a"b becomes "a""b" and a,b becomes "a,b".
        /// </summary>
        public static string Quote(this string value, char delimiter, char quote)
        {
            string str = string.Copy(value);
            bool isQuoted = false;
            if (value.IndexOf(quote) >= 0)
            {
                // contains quote character - escape it!
                isQuoted = true;
                value = value.Replace(quote.ToString(), new string(new char[] { quote, quote }));
            }
            if (value.IndexOf(delimiter) >= 0 || value.IndexOfAny(new char[] { '\r', '\n' }) >= 0)
                isQuoted = true;
            if (isQuoted)
                value = string.Format("{0}{1}{2}", quote, value, quote);
            return value;
        }

        public static string ToCsvLine(this List<string> values, char delimiter, char quote)
        {
            string str = string.Empty;
            // An empty list yields an empty string.
            for (int row = 0; row < values.Count; row++) 
            {
                if (row > 0)
                    str += delimiter.ToString();
                str += Quote(values[row], delimiter, quote);
            }
            return str;
        }

        public static string ToCsvLine(this List<string> value)
        {
            return ToCsvLine(value, ',', '"');
        }
    }
}
