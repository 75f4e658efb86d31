/*
 * Holds three lamp background colours, for inactive, alarm and offline, as hex text. The
 * XmlLoadSave base writes and reads this text through the [XmlSerializable] string properties.
 * Each string has a companion Color field. Its setter puts that field back to
 * IOColorSetting._notSet, and the matching Color getter passes the field by reference to
 * IOColorSetting.Parsed, together with the current string.
 */
using System.ComponentModel;
using RALLARIO.XmlLoadSave;
using System.Drawing;

namespace RALLARIO.Winform.Controls
{
    /// <summary>
    /// Background colours of a door alarm lamp, kept as hex strings for XML, parsed and cached as in
    /// IOColorSetting.
    /// </summary>
    public class AlarmColorSetting : RALLARIO.XmlLoadSave.XmlLoadSave
    {
        private string _inactiveBackground = "C0C0C0";
        private Color _inactiveBackgroundColor = IOColorSetting._notSet;
        [XmlSerializable]
        public string InactiveBackground
        {
            get { return _inactiveBackground; }
            // Resetting the cache here means the next Color read goes through Parsed with the new
            // text, not a colour taken from the old string.
            set { _inactiveBackground = value; _inactiveBackgroundColor = IOColorSetting._notSet; }
        }

        /// <summary>
        /// Browsable(false) hides the Color properties from a property grid, so only the hex
        /// strings can be edited there; the Color properties also have no setter, so code can only
        /// read them.
        /// </summary>
        [Browsable(false)]
        public Color InactiveBackgroundColor
        {
            get { return IOColorSetting.Parsed(ref _inactiveBackgroundColor, _inactiveBackground); }
        }

        private string _alarmBackground = "FF0000";
        private Color _alarmBackgroundColor = IOColorSetting._notSet;
        [XmlSerializable]
        public string AlarmBackground
        {
            get { return _alarmBackground; }
            set { _alarmBackground = value; _alarmBackgroundColor = IOColorSetting._notSet; }
        }

        [Browsable(false)]
        public Color AlarmBackgroundColor
        {
            get { return IOColorSetting.Parsed(ref _alarmBackgroundColor, _alarmBackground); }
        }

        private string _offlineBackground = "EEEEEE";
        private Color _offlineBackgroundColor = IOColorSetting._notSet;
        [XmlSerializable]
        public string OfflineBackground
        {
            get { return _offlineBackground; }
            set { _offlineBackground = value; _offlineBackgroundColor = IOColorSetting._notSet; }
        }

        [Browsable(false)]
        public Color OfflineBackgroundColor
        {
            get { return IOColorSetting.Parsed(ref _offlineBackgroundColor, _offlineBackground); }
        }
    }
}
