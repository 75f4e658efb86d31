/*
 * Holds one day of a schedule as exactly two intervals and passes their change state up to the
 * day. The constructor subscribes the day to each interval's OnAccessChanged event, so an access
 * change below raises the day's own event. Changed and AccessChanged read indexes 0 and 1
 * directly, so the array must always hold two intervals.
 */
using System;
using System.Xml;
using JalvoNix.Reader.Interfaces;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// One day of a schedule with its two intervals.
    /// </summary>
    public class ScheduleDay : IXmlLoadSave, IComparable, IAccessChanged
    {
        private ScheduleInterval[] _intervals = new ScheduleInterval[] { new ScheduleInterval(), new ScheduleInterval() };
        /// <summary>
        /// Starts true, so a new day reports AccessChanged until something sets it to false.
        /// </summary>
        private bool _accessChanged = true;

        public ScheduleDay()
        {
            foreach (ScheduleInterval interval in _intervals)
                interval.OnAccessChanged += new EventHandler(_OnAccessChanged);
        }

        public ScheduleInterval[] Intervals
        {
            get { return _intervals; }
        }

        public bool Changed
        {
            get { return _intervals[0].Changed || _intervals[1].Changed; }
            set
            {
                foreach (ScheduleInterval interval in _intervals)
                    interval.Changed = value;
            }
        }

        public bool AccessChanged
        {
            get { return _accessChanged || _intervals[0].AccessChanged || _intervals[1].AccessChanged; }
            set
            {
                _accessChanged = value;
                // Setting true raises the event every time, even if the flag was already true.
                // Setting false also clears both intervals, so the getter returns false until an
                // interval is marked again.
                if (value)
                {
                    if (OnAccessChanged != null)
                        OnAccessChanged(this, EventArgs.Empty);
                }
                else
                {
                    foreach (ScheduleInterval interval in _intervals)
                        interval.AccessChanged = false;
                }
            }
        }

        public event EventHandler OnAccessChanged;

        /// <summary>
        /// Shared handler for both intervals. It turns an interval's access change into the day's
        /// own, which in turn raises OnAccessChanged.
        /// </summary>
        private void _OnAccessChanged(object sender, EventArgs e)
        {
            AccessChanged = true;
        }

        /// <summary>
        /// Copies both intervals' times into the destination day.
        /// </summary>
        public void CopyTo(ScheduleDay destination)
        {
            // Copies only the four time fields of each interval, not the change flags. The
            // destination must have at least as many intervals as this day.
            for (int i = 0; i < _intervals.Length; i++)
            {
                destination.Intervals[i].Start.Hour = _intervals[i].Start.Hour;
                destination.Intervals[i].Start.Minute = _intervals[i].Start.Minute;
                destination.Intervals[i].Stop.Hour = _intervals[i].Stop.Hour;
                destination.Intervals[i].Stop.Minute = _intervals[i].Stop.Minute;
            }
        }

        public XmlElement SaveToXml(XmlDocument doc)
        {
            XmlElement node = doc.CreateElement(GetType().Name);
            for (int i = 0; i < _intervals.Length; i++)
            {
                XmlElement interval = _intervals[i].SaveToXml(doc);
                // LoadFromXml uses the Index attribute to put each child back into its slot.
                interval.SetAttribute("Index", i.ToString());
                node.AppendChild(interval);
            }
            return node;
        }

        public void LoadFromXml(XmlNode node)
        {
            // A child is skipped if it has another name, no Index, a non-numeric Index or an Index
            // outside 0..1. An interval missing from the XML keeps its current times.
            foreach (XmlNode child in node.ChildNodes)
            {
                int index;
                if (child.Name == typeof(ScheduleInterval).Name && child.Attributes["Index"] != null
                    && int.TryParse(child.Attributes["Index"].Value, out index) && index >= 0 && index < _intervals.Length)
                    _intervals[index].LoadFromXml(child);
            }
        }

        public bool IsNotDefined()
        {
            return _intervals[0].IsNotDefined() && _intervals[1].IsNotDefined();
        }

        /// <summary>
        /// The interval comparison of the larger magnitude, the second on a tie.
        /// </summary>
        public int CompareTo(object obj)
        {
            ScheduleDay day = (ScheduleDay)obj;
            int first = day.Intervals[0].CompareTo(_intervals[0]);
            int second = day.Intervals[1].CompareTo(_intervals[1]);
            // Example: first = 1995 and second = -2000 give -2000. On equal magnitudes, such as 3
            // and -3, second is returned.
            return Math.Abs(first) > Math.Abs(second) ? first : second;
        }

        public override string ToString()
        {
            return string.Format("{0}, {1}", _intervals[0], _intervals[1]);
        }
    }
}
