/*
 * Holds one person-module access exception. It tracks whether any field changed so callers can
 * tell which records to save. Every setter sets Changed only when the value actually differs.
 * Denied and Granted are views over the deny bit of Flags and the schedule id. The class can write
 * itself to and read itself from an XML element with attributes in invariant culture.
 */
using System.Globalization;
using System.Xml;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// An access exception of a person on a module (Pristup). Flags bit 0x01 denies access; with
    /// no schedule and no denial access is granted at all times.
    /// </summary>
    public class Access
    {
        /// <summary>
        /// Starts true, so a new object counts as unsaved until the caller clears Changed.
        /// </summary>
        private bool _changed = true;
        private int _idPerson = 0;
        private int _idModule = 0;
        private int _idSchedule = 0;
        private int _flags = 0;

        public int IdPerson { get { return _idPerson; } set { if (_idPerson != value) { _idPerson = value; _changed = true; } } }
        public int IdModule { get { return _idModule; } set { if (_idModule != value) { _idModule = value; _changed = true; } } }
        public int IdSchedule { get { return _idSchedule; } set { if (_idSchedule != value) { _idSchedule = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }

        public bool Denied
        {
            get { return (_flags & 0x01) != 0; }
            set
            {
                // Only the deny bit is touched. For example, Flags 0x03 with Denied = false
                // becomes 0x02.
                Flags = value ? _flags | 0x01 : _flags & ~0x01;
                // Denying always drops the schedule, so a denied exception never also carries a
                // schedule.
                if (value)
                    IdSchedule = 0;
            }
        }

        public bool Granted
        {
            // Granted means unconditional access: not denied and no schedule. A scheduled
            // exception is neither Granted nor Denied.
            get { return !Denied && _idSchedule == 0; }
            set
            {
                // Setting Granted to false does nothing, because there is no single state it could
                // mean.
                if (value)
                {
                    Flags = _flags & ~0x01;
                    IdSchedule = 0;
                }
            }
        }

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        public XmlNode SaveToXml(XmlDocument doc)
        {
            // The element is named after the runtime type, so a subclass writes a differently
            // named element.
            XmlElement node = doc.CreateElement(GetType().Name);
            node.SetAttribute("IdPerson", _idPerson.ToString(CultureInfo.InvariantCulture));
            node.SetAttribute("IdModule", _idModule.ToString(CultureInfo.InvariantCulture));
            node.SetAttribute("IdSchedule", _idSchedule.ToString(CultureInfo.InvariantCulture));
            node.SetAttribute("Flags", _flags.ToString(CultureInfo.InvariantCulture));
            return node;
        }

        public void LoadFromXml(XmlNode node)
        {
            // Missing or unparsable attributes leave the current value in place. Values go through
            // the setters, so Changed becomes true only for values that differ.
            int value;
            if (node.Attributes["IdPerson"] != null && int.TryParse(node.Attributes["IdPerson"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                IdPerson = value;
            if (node.Attributes["IdModule"] != null && int.TryParse(node.Attributes["IdModule"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                IdModule = value;
            if (node.Attributes["IdSchedule"] != null && int.TryParse(node.Attributes["IdSchedule"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                IdSchedule = value;
            if (node.Attributes["Flags"] != null && int.TryParse(node.Attributes["Flags"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                Flags = value;
        }
    }
}
