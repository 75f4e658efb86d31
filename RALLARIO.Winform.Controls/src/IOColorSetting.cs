using System.ComponentModel;
using RALLARIO.XmlLoadSave;
using System.Drawing;

namespace RALLARIO.Winform.Controls
{
    /// <summary>
    /// Background colours of an input lamp, kept as hex strings for XML. Each Color property parses
    /// its string on first read and caches the result, as in CommunicationColorSetting.
    /// </summary>
    public class IOColorSetting : RALLARIO.XmlLoadSave.XmlLoadSave
    {
        /// <summary>
        /// Marks a cached Color as not yet parsed; no parsed colour equals it.
        /// </summary>
        public static Color _notSet = Color.Empty;

        private string _offBackground = "C0C0C0";
        private Color _offBackgroundColor = _notSet;
        [XmlSerializable]
        public string OffBackground
        {
            get { return _offBackground; }
            set { _offBackground = value; _offBackgroundColor = _notSet; }
        }

        [Browsable(false)]
        public Color OffBackgroundColor
        {
            get { return Parsed(ref _offBackgroundColor, _offBackground); }
        }

        private string _onBackground = "00FF00";
        private Color _onBackgroundColor = _notSet;
        [XmlSerializable]
        public string OnBackground
        {
            get { return _onBackground; }
            set { _onBackground = value; _onBackgroundColor = _notSet; }
        }

        [Browsable(false)]
        public Color OnBackgroundColor
        {
            get { return Parsed(ref _onBackgroundColor, _onBackground); }
        }

        private string _offlineBackground = "EEEEEE";
        private Color _offlineBackgroundColor = _notSet;
        [XmlSerializable]
        public string OfflineBackground
        {
            get { return _offlineBackground; }
            set { _offlineBackground = value; _offlineBackgroundColor = _notSet; }
        }

        [Browsable(false)]
        public Color OfflineBackgroundColor
        {
            get { return Parsed(ref _offlineBackgroundColor, _offlineBackground); }
        }

        /// <summary>
        /// The cached colour, parsed from text first when the cache is not set.
        /// </summary>
        internal static Color Parsed(ref Color cache, string text)
        {
            if (cache == _notSet)
            {
                cache = ColorTranslatorEx.FromHtml(text);
            }
            return cache;
        }
    }
}
