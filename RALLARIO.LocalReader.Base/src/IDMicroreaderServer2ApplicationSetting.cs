/*
 * Application settings whose XmlSerializable-marked properties are exposed to the XmlLoadSave
 * base. The settings cover prefix and suffix text, output flags and a fit length. Prefix and
 * Suffix are stored as strings of hex byte values separated by ';' or ','. PrefixChars and
 * SuffixChars parse those strings into character lists on every read, so the strings are the only
 * stored form.
 */
using System;
using System.Collections.Generic;

using RALLARIO.XmlLoadSave;
using System.Globalization;

namespace RALLARIO.LocalReader.Base
{
    public class IDMicroreaderServer2ApplicationSetting : RALLARIO.XmlLoadSave.XmlLoadSave
    {

        private string _suffix = string.Empty;
        public IDMicroreaderServer2ApplicationSetting()
        {
        }

        [XmlSerializable()]
        public string Suffix { get { return _suffix; } set { _suffix = value; } }

        [XmlSerializable()]
        public string LastTFCFGFileName { get { return _lastTFCFGFileName; } set { _lastTFCFGFileName = value; } }

        private string _lastTFCFGFileName = string.Empty;

        private bool _appendCharactersEnabled = false;
        [XmlSerializable()]
        public bool AppendCharacrersEnabled { get { return _appendCharactersEnabled; } set { _appendCharactersEnabled = value; } }


        /// <summary>
        /// Parsed anew on every get. The parse result flag is not checked, so if an entry is
        /// invalid the list holds only the chars parsed before it. For example, "0D;0A" gives chars
        /// 0x0D and 0x0A.
        /// </summary>
        public List<char> SuffixChars
        {
            get
            {
                List<char> suffix = null;
                ParseListOfChars(_suffix, out suffix);
                return suffix;
            }
        }

        /// <summary>
        /// Splits on ';' and ',' and drops empty pieces. Each piece is parsed as a hex byte,
        /// allowing surrounding white space, and widened to a char. Parsing stops at the first
        /// piece that fails, such as "1FF" or "0x41", and then returns false. For example, "41,,42"
        /// gives 'A','B'. A null value throws from Split.
        /// </summary>
        private static bool ParseListOfChars(string value, out List<char> chars)
        {
            bool success = true;
            chars = new List<char>();
            byte b;
            foreach (string s in value.Split(";,".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                if (!byte.TryParse(s, NumberStyles.HexNumber, null, out b))
                {
                    success = false;
                    break;
                }

                chars.Add((char)b);
            }
            return success;
        }

        private string _prefix = string.Empty;
        [XmlSerializable()]
        public string Prefix { get { return _prefix; } set { _prefix = value; } }


        /// <summary>
        /// Parses Prefix the same way SuffixChars parses Suffix.
        /// </summary>
        public List<char> PrefixChars
        {
            get
            {
                List<char> prefix = null;
                ParseListOfChars(_prefix, out prefix);
                return prefix;
            }
        }

        private bool _sendKeys = false;
        [XmlSerializable()]
        public bool SendKeys { get { return _sendKeys; } set { _sendKeys = value; } }

        private bool _copyToClipboard = false;
        [XmlSerializable()]
        public bool CopyToClipboard { get { return _copyToClipboard; } set { _copyToClipboard = value; } }


        private bool _interpretDataInDecimalFormat = false;
        [XmlSerializable()]
        public bool InterpretDataInDecimalFormat { get { return _interpretDataInDecimalFormat; } set { _interpretDataInDecimalFormat = value; } }

        private bool _startAndMinimize = false;
        [XmlSerializable()]
        public bool StartAndMinimize { get { return _startAndMinimize; } set { _startAndMinimize = value; } }

        private bool _appendLeadingZeros = false;
        [XmlSerializable()]
        public bool AppendLeadingZeros { get { return _appendLeadingZeros; } set { _appendLeadingZeros = value; } }

        private bool _fitLengthEnabled = false;
        [XmlSerializable()]
        public bool FitLengthEnabled { get { return _fitLengthEnabled; } set { _fitLengthEnabled = value; } }

        /// <summary>
        /// Starts at 10 until a setter or a load replaces it.
        /// </summary>
        private int _fitLength = 10;
        [XmlSerializable()]
        public int FitLength { get { return _fitLength; } set { _fitLength = value; } }
    }
}
