/*
 * Holds an hour and minute as bytes, with two flags that start true and are set again by any real
 * change. Assigning a new Hour or Minute sets Changed and goes through the AccessChanged setter,
 * which raises OnAccessChanged; assigning the current value does nothing. Times are written to and
 * read from XML attributes in invariant culture, and LoadFromXml uses the same setters, so loading
 * can raise the event.
 */
using System;
using System.Globalization;
using System.Xml;
using JalvoNix.Reader.Interfaces;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// Hour and minute of an interval's start or stop. A change raises OnAccessChanged.
    /// </summary>
    public class ScheduleTime : IXmlLoadSave, IComparable, IAccessChanged
    {
        private bool _changed = true;
        private bool _accessChanged = true;
        private byte _hour = 0;
        private byte _minute = 0;

        public byte Hour
        {
            get { return _hour; }
            set
            {
                if (_hour != value)
                {
                    _hour = value;
                    _changed = true;
                    AccessChanged = true;
                }
            }
        }

        public byte Minute
        {
            get { return _minute; }
            set
            {
                if (_minute != value)
                {
                    _minute = value;
                    _changed = true;
                    AccessChanged = true;
                }
            }
        }

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        public bool AccessChanged
        {
            get { return _accessChanged; }
            set
            {
                _accessChanged = value;
                // The event fires only when the flag is set to true, so clearing it with false is
                // silent.
                if (value && OnAccessChanged != null)
                    OnAccessChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler OnAccessChanged;

        public XmlElement SaveToXml(XmlDocument doc)
        {
            XmlElement node = doc.CreateElement(GetType().Name);
            node.SetAttribute("Hour", _hour.ToString(CultureInfo.InvariantCulture));
            node.SetAttribute("Minute", _minute.ToString(CultureInfo.InvariantCulture));
            return node;
        }

        public void LoadFromXml(XmlNode node)
        {
            byte value;
            // A missing attribute or text that byte parsing rejects, such as "300" or "-1", leaves
            // the current value in place.
            if (node.Attributes["Hour"] != null && byte.TryParse(node.Attributes["Hour"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                Hour = value;
            if (node.Attributes["Minute"] != null && byte.TryParse(node.Attributes["Minute"].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                Minute = value;
        }

        /// <summary>
        /// 0:00 and values out of range (hour above 24, minute above 59) count as no time.
        /// </summary>
        public bool IsNotDefined()
        {
            // Both parts must be undefined: 0:30 counts as defined, 25:00 does not, and 24:00
            // counts as defined because 24 is not above 24.
            return (_hour == 0 || _hour > 24) && (_minute == 0 || _minute > 59);
        }

        /// <summary>
        /// Minutes of obj less minutes of this time.
        /// </summary>
        public int CompareTo(object obj)
        {
            ScheduleTime time = (ScheduleTime)obj;
            // For this 8:30 (510) and obj 9:00 (540) the result is 30, so this compares as greater
            // and sorting puts later times first.
            return time._hour * 60 + time._minute - (_hour * 60 + _minute);
        }

        public override string ToString()
        {
            // Pads each part to two digits, so 7 and 5 give "07:05".
            return string.Format("{0:00}:{1:00}", _hour, _minute);
        }
    }
}
