/*
 * Holds one day of a schedule as exactly two ScheduleInterval slots and forwards change tracking,
 * XML, definedness and comparison to them; it has no state beyond that fixed array.
 */
using System;
using System.Xml;

namespace JalvoNix.Reader.Data
{
    [Serializable]
    public class ScheduleDay : JalvoNix.Reader.Interfaces.IChangedInfo, JalvoNix.Reader.Interfaces.IXmlLoadSave, IComparable
    {
        #region Fields
        /// <summary>
        /// Two slots are created up front, and Schedule's byte frames read and write only indexes 0
        /// and 1.
        /// </summary>
        private ScheduleInterval[] _intervals = new ScheduleInterval[] { new ScheduleInterval(), new ScheduleInterval() };
        #endregion
        #region Members
        public ScheduleInterval[] Intervals
        {
            get { return _intervals; }
        }
        #endregion

        public bool Changed()
        {
            bool changed = false;
            foreach (ScheduleInterval interval in _intervals)
            {
                changed = changed || interval.Changed();
            }
            return changed;
        }

        public void SetChanged(bool status)
        {
            foreach (ScheduleInterval interval in _intervals)
            {
                interval.SetChanged(status);
            }
        }

        public XmlElement SaveToXml(XmlDocument doc)
        {
            XmlElement node = doc.CreateElement(this.GetType().Name);
            for (int i = 0; i < _intervals.Length; i++)
            {
                XmlElement intv = _intervals[i].SaveToXml(doc);
                // The Index attribute is the slot number LoadFromXml uses to put each interval
                // back in place.
                intv.SetAttribute("Index", i.ToString());
                node.AppendChild(intv);
            }
            return node;
        }

        public void LoadFromXml(XmlNode node)
        {
            foreach (XmlNode node1 in node.ChildNodes)
            {
                if (node1.Name == typeof(ScheduleInterval).Name && node1.Attributes["Index"] != null)
                {
                    int index = 0;
                    // Non-numeric or out-of-range indexes, such as 2 or -1, are skipped, and a
                    // slot with no matching child keeps its current values.
                    if (int.TryParse(node1.Attributes["Index"].Value, out index) && index >= 0 && index < _intervals.Length)
                    {
                        _intervals[index].LoadFromXml(node1);
                    }
                }
            }
        }

        /// <summary>
        /// Joins the intervals with ", ", giving "a - b, c - d" in ScheduleInterval's format.
        /// </summary>
        public override string ToString()
        {
            string txt = string.Empty;
            for (int i = 0; i < Intervals.Length; i++)
            {
                if (txt.Length > 0)
                {
                    txt += ", ";
                }
                txt += Intervals[i].ToString();
            }
            return txt;
        }

        public bool IsNotDefined()
        {
            foreach (ScheduleInterval iv in Intervals)
            {
                if (!iv.IsNotDefined())
                {
                    return false;
                }
            }
            return true;
        }

        #region IComparable Members

        /// <summary>
        /// Returns whichever interval comparison has the larger magnitude and prefers the second on
        /// a tie; i1 = -4000 with i2 = 3 gives -4000, while i1 = 5 with i2 = -5 gives -5.
        /// </summary>
        public int CompareTo(object obj)
        {
            int i1 = (obj as ScheduleDay).Intervals[0].CompareTo(Intervals[0]);
            int i2 = (obj as ScheduleDay).Intervals[1].CompareTo(Intervals[1]);
            if (Math.Abs(i1) > Math.Abs(i2))
            {
                return i1;
            }
            return i2;
        }

        #endregion
    }
}
