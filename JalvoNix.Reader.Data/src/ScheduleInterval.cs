/*
 * Represents a span from a Start to a Stop ScheduleTime and delegates change tracking, XML, text
 * and definedness to those two times.
 */
using System;
using System.Xml;

namespace JalvoNix.Reader.Data
{
    [Serializable]
    public class ScheduleInterval : JalvoNix.Reader.Interfaces.IChangedInfo, JalvoNix.Reader.Interfaces.IXmlLoadSave, IComparable
    {
        #region Fields
        private ScheduleTime _start = new ScheduleTime();
        private ScheduleTime _stop = new ScheduleTime();
        #endregion
        #region Members
        public ScheduleTime Start
        {
            get { return _start; }
        }
        public ScheduleTime Stop
        {
            get { return _stop; }
        }
        #endregion

        public bool Changed()
        {
            return (_start.Changed() || _stop.Changed());
        }

        public void SetChanged(bool status)
        {
            _start.SetChanged(status);
            _stop.SetChanged(status);
        }

        public XmlElement SaveToXml(XmlDocument doc)
        {
            XmlElement node = doc.CreateElement(this.GetType().Name);
            XmlElement node_start = _start.SaveToXml(doc);
            // The Name attributes "Start" and "Stop" are how LoadFromXml tells the two
            // ScheduleTime children apart; children with any other name are ignored on load.
            node_start.SetAttribute("Name", "Start");
            node.AppendChild(node_start);
            XmlElement node_stop = _stop.SaveToXml(doc);
            node_stop.SetAttribute("Name", "Stop");
            node.AppendChild(node_stop);
            return node;
        }

        public void LoadFromXml(XmlNode node)
        {
            foreach (XmlNode node1 in node.ChildNodes)
            {
                if (node1.Name == typeof(ScheduleTime).Name && node1.Attributes["Name"] != null)
                {
                    if (node1.Attributes["Name"].Value == "Start")
                    {
                        _start.LoadFromXml(node1);
                    }

                    if (node1.Attributes["Name"].Value == "Stop")
                    {
                        _stop.LoadFromXml(node1);
                    }
                }
            }
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", _start.ToString(), _stop.ToString());
        }

        /// <summary>
        /// Counts as not defined only when both the start and the stop time report not defined.
        /// </summary>
        public bool IsNotDefined()
        {
            return Start.IsNotDefined() && Stop.IsNotDefined();
        }

        public int CompareTo(object obj)
        {
            ScheduleInterval interval = obj as ScheduleInterval;
            int i1 = interval.Start.CompareTo(Start);
            int i2 = interval.Stop.CompareTo(Stop);
            // Weights the start result by 2000 so it outranks the stop result whenever the stop
            // result stays under 2000 in magnitude; i1 = 1, i2 = -5 gives 1995, while i1 = 0, i2 =
            // -5 gives -5. The argument is the receiver of both inner comparisons.
            return (i1 * 2000 + i2);
        }
    }
}
