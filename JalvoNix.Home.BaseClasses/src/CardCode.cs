using System;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// The 64-bit ID code of a card, as the reader data keeps it, with parsing from the stored
    /// hexadecimal text.
    /// </summary>
    public class CardCode : JalvoNix.Reader.Data.CardCode
    {
        /// <summary>
        /// Parses up to 16 hexadecimal digits, most significant first; an empty text gives a null
        /// code. Any other text throws ArgumentException.
        /// </summary>
        public static CardCode Parse(string s)
        {
            CardCode code;
            if (!TryParse(s, out code))
                throw new ArgumentException(string.Format("\"{0}\" is not valid value for Card ID.", s));
            return code;
        }

        public static bool TryParse(string s, out CardCode code)
        {
            JalvoNix.Reader.Data.CardCode parsed;
            code = new CardCode();
            if (!JalvoNix.Reader.Data.CardCode.TryParse(s, out parsed))
                return false;
            code.UID = parsed.UID;
            return true;
        }
    }
}
