/*
 * Keeps three communication-state background colours (offline, online, lost) in two linked forms:
 * a hex string without '#', marked [XmlSerializable] for the XmlLoadSave base, and a Color cached
 * from it for drawing. Each pair follows the same rule. Setting the string resets the cache to
 * IOColorSetting._notSet, and the next Color read parses the string with
 * ColorTranslatorEx.FromHtml. Setting the Color stores it and rewrites the string, so the two
 * forms stay in step whichever side is written last.
 */
using System.ComponentModel;
using RALLARIO.XmlLoadSave;
using System.Drawing;

namespace RALLARIO.Winform.Controls
{
    public class CommunicationColorSetting : RALLARIO.XmlLoadSave.XmlLoadSave
    {
        /// <summary>
        /// The default is light grey, parsed on the first read of OfflineBackgroundColor to RGB
        /// (238,238,238). Text that cannot be parsed is cached as magenta.
        /// </summary>
        private string _offlineBackground = "EEEEEE";
        private Color _offlineBackgroundColor = IOColorSetting._notSet;
        [XmlSerializable]
        public string OfflineBackground
        {
            get { return _offlineBackground; }
            set
            {
                // Only a different string resets the cache, so reassigning the same text keeps the
                // colour already parsed.
                if (value != _offlineBackground)
                {
                    _offlineBackground = value;
                    _offlineBackgroundColor = IOColorSetting._notSet;
                }
            }
        }

        [Browsable(false)]
        public Color OfflineBackgroundColor
        {
            get
            {
                // The string is parsed lazily: the cache is filled once and reused until
                // OfflineBackground changes.
                if (_offlineBackgroundColor == IOColorSetting._notSet)
                {
                    _offlineBackgroundColor = ColorTranslatorEx.FromHtml(_offlineBackground);
                }
                return _offlineBackgroundColor;
            }
            set
            {
                if (_offlineBackgroundColor != value)
                {
                    _offlineBackgroundColor = value;
                    // Only red, green and blue are written, as two upper-case hex digits each, so
                    // alpha is dropped; for example, RGB (255,128,0) becomes "FF8000".
                    _offlineBackground = value.R.ToString("X2") + value.G.ToString("X2") + value.B.ToString("X2");
                }
            }
        }

        /// <summary>
        /// The default is pure green, and the Online pair follows the same string and cache rules
        /// as the Offline pair.
        /// </summary>
        private string _onlineBackground = "00FF00";
        private Color _onlineBackgroundColor = IOColorSetting._notSet;
        [XmlSerializable]
        public string OnlineBackground
        {
            get { return _onlineBackground; }
            set
            {
                if (value != _onlineBackground)
                {
                    _onlineBackground = value;
                    _onlineBackgroundColor = IOColorSetting._notSet;
                }
            }
        }
        [Browsable(false)]
        public Color OnlineBackgroundColor
        {
            get
            {
                if (_onlineBackgroundColor == IOColorSetting._notSet)
                {
                    _onlineBackgroundColor = ColorTranslatorEx.FromHtml(_onlineBackground);
                }
                return _onlineBackgroundColor;
            }
            set
            {
                if (_onlineBackgroundColor != value)
                {
                    _onlineBackgroundColor = value;
                    _onlineBackground = value.R.ToString("X2") + value.G.ToString("X2") + value.B.ToString("X2");
                }
            }
        }

        /// <summary>
        /// The default is pure red, with the same string and cache rules as the other two pairs.
        /// </summary>
        private string _lostBackground = "FF0000";
        private Color _lostBackgroundColor = IOColorSetting._notSet;
        [XmlSerializable]
        public string LostBackground
        {
            get { return _lostBackground; }
            set
            {
                if (value != _lostBackground)
                {
                    _lostBackground = value;
                    _lostBackgroundColor = IOColorSetting._notSet;
                }
            }
        }
        [Browsable(false)]
        public Color LostBackgroundColor
        {
            get
            {
                if (_lostBackgroundColor == IOColorSetting._notSet)
                {
                    _lostBackgroundColor = ColorTranslatorEx.FromHtml(_lostBackground);
                }
                return _lostBackgroundColor;
            }
            set
            {
                if (_lostBackgroundColor != value)
                {
                    _lostBackgroundColor = value;
                    _lostBackground = value.R.ToString("X2") + value.G.ToString("X2") + value.B.ToString("X2");
                }
            }
        }
   }
}
