/*
 * Holds the start and stop time of one interval and forwards their access-change events up to any
 * subscriber, the same way a day does for its intervals. Both times are created with the interval
 * and never replaced, so the constructor's subscriptions stay valid. XML output labels each time
 * child Start or Stop, and loading matches on that label.
 */
using System;
using System.Xml;
using JalvoNix.Reader.Interfaces;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// Start and stop time of one interval of a day.
    /// </summary>
    public class ScheduleInterval : IXmlLoadSave, IComparable, IAccessChanged
    {
        private ScheduleTime _start = new ScheduleTime();
        private ScheduleTime _stop = new ScheduleTime();
        /// <summary>
        /// True at construction, so a new interval reports an access change until it is cleared.
        /// </summary>
        private bool _accessChanged = true;

        public ScheduleInterval()
        {
            _start.OnAccessChanged += new EventHandler(_OnAccessChanged);
            _stop.OnAccessChanged += new EventHandler(_OnAccessChanged);
        }

        public ScheduleTime Start
        {
            get { return _start; }
        }

        public ScheduleTime Stop
        {
            get { return _stop; }
        }

        public bool Changed
        {
            get { return _start.Changed || _stop.Changed; }
            set
            {
                _start.Changed = value;
                _stop.Changed = value;
            }
        }

        public bool AccessChanged
        {
            get { return _accessChanged || _start.AccessChanged || _stop.AccessChanged; }
            set
            {
                // Setting false also clears both times, because the getter ORs their flags in.
                // Setting true raises OnAccessChanged even if the flag was already set.
                _accessChanged = value;
                if (value)
                {
                    if (OnAccessChanged != null)
                        OnAccessChanged(this, EventArgs.Empty);
                }
                else
                {
                    _start.AccessChanged = false;
                    _stop.AccessChanged = false;
                }
            }
        }

        public event EventHandler OnAccessChanged;

        private void _OnAccessChanged(object sender, EventArgs e)
        {
            AccessChanged = true;
        }

        public XmlElement SaveToXml(XmlDocument doc)
        {
            XmlElement node = doc.CreateElement(GetType().Name);
            XmlElement start = _start.SaveToXml(doc);
            start.SetAttribute("Name", "Start");
            node.AppendChild(start);
            XmlElement stop = _stop.SaveToXml(doc);
            stop.SetAttribute("Name", "Stop");
            node.AppendChild(stop);
            return node;
        }

        public void LoadFromXml(XmlNode node)
        {
            // Only ScheduleTime children whose Name is exactly Start or Stop are loaded. Anything
            // else is ignored, and that time keeps its value.
            foreach (XmlNode child in node.ChildNodes)
                if (child.Name == typeof(ScheduleTime).Name && child.Attributes["Name"] != null)
                {
                    if (child.Attributes["Name"].Value == "Start")
                        _start.LoadFromXml(child);
                    if (child.Attributes["Name"].Value == "Stop")
                        _stop.LoadFromXml(child);
                }
        }

        public bool IsNotDefined()
        {
            return _start.IsNotDefined() && _stop.IsNotDefined();
        }

        /// <summary>
        /// The start comparison outweighs the stop comparison.
        /// </summary>
        public int CompareTo(object obj)
        {
            ScheduleInterval interval = (ScheduleInterval)obj;
            // The start comparison is weighted by 2000 so it outweighs the stop result. For
            // example, a start result of 1 and a stop result of -5 give 1995, and equal starts
            // leave only the stop result.
            return interval.Start.CompareTo(_start) * 2000 + interval.Stop.CompareTo(_stop);
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", _start, _stop);
        }
    }
}
