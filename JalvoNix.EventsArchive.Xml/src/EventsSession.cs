/*
 * Collects the events and device details of one session and renders them as an XML document. The
 * serial number, hardware type and license setters each set a flag in _sessionInformationStatus,
 * and SessionInformationComplete reports true only after all three have been assigned at least
 * once; the archive manager saves a session only in that state. The setters and AddEvent also
 * raise Changed, which a save clears. GetSessionXml builds an EventsArchive root with Session,
 * Device and Events children, filling Events from the events in insertion order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using JalvoNix.Reader.Data;

namespace JalvoNix.EventsArchive.Xml
{
    public class EventsSession
    {
        /// <summary>
        /// One flag per required device property: index 0 is the serial number, 1 the hardware
        /// type, 2 the license info.
        /// </summary>
        bool[] _sessionInformationStatus = new bool[3];

        DateTime _lastChange = DateTime.Now;
        List<Event> _events = new List<Event>();

        int _sessionId = 0;

        /// <summary>
        /// Until Sn is assigned, SNStr renders this default as FFFFFFFF.
        /// </summary>
        uint _sn = uint.MaxValue;
        string _hardwareType = String.Empty;
        string _licenseInfo = String.Empty;
        DateTime _start = DateTime.Now;
        DateTime _stop = DateTime.Now;

        /// <summary>
        /// Captured when the session object is created, not when it is saved.
        /// </summary>
        string _userName = Environment.UserName;

        bool _changed = false;

        public int Count
        {
            get { return _events.Count; }
        }
        public int SessionId
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }
        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }
        public uint Sn
        {
            get { return _sn; }
            set
            {
                if (_sn != value)
                {
                    _sn = value;
                    _changed = true;
                    _lastChange = DateTime.Now;
                }

                // The flag is set even when the assigned value equals the current one, so
                // assigning the default value still counts as provided.
                _sessionInformationStatus[0] = true;
            }
        }
        public string HardwareType
        {
            get { return _hardwareType; }
            set
            {
                if (_hardwareType != value)
                {
                    _hardwareType = value;
                    _changed = true;
                    _lastChange = DateTime.Now;
                }

                _sessionInformationStatus[1] = true;
            }
        }
        public string LicenseInfo
        {
            get { return _licenseInfo; }
            set
            {
                if (_licenseInfo != value)
                {
                    _licenseInfo = value;
                    _changed = true;
                    _lastChange = DateTime.Now;
                }

                _sessionInformationStatus[2] = true;
            }
        }


        /// <summary>
        /// ANDs the three flags, so any property not yet assigned makes this false.
        /// </summary>
        public bool SessionInformationComplete
        {
            get
            {
                bool ret = true;

                foreach (bool stat in _sessionInformationStatus)
                    ret &= stat;

                return ret;
            }
        }

        public DateTime Start
        {
            get { return _start; }
        }
        public DateTime Stop
        {
            get { return _stop; }
            set { _stop = value; }
        }
        public string SNStr
        {
            get
            {
                // Emits the four bytes lowest first, two hex digits each, so 0x12345678 yields
                // "78563412".
                return ((_sn >> 0) & 0xFF).ToString("X2")+((_sn>>8) & 0xFF).ToString("X2")+((_sn>>16)&0xFF).ToString("X2")+((_sn>>24)&0xFF).ToString("X2");
            }
        }

        public EventsSession()
        {
            for (int i = 0; i < _sessionInformationStatus.Length; i++)
                _sessionInformationStatus[i] = false;
        }

        public void AddEvent(Event ev)
        {
            _events.Add(ev);
            _changed = true;
            _lastChange = DateTime.Now;
        }

        public XmlDocument GetSessionXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Starts from a fixed prolog with a comment and a stylesheet instruction, so the saved
            // file points to the XSL used to display it.
            xmlDoc.LoadXml("<?xml version=\"1.0\" encoding=\"unicode\"?>"+
                "<!-- APS mini Plus.Reader - Session Data-->"+
                "<?xml-stylesheet href=\"JalvoNix.Reader.Events.xsl\" type=\"text/xsl\"?>"+
                "<EventsArchive></EventsArchive>");

            XmlNode sessionNode = xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement("Session"));
            XmlNode deviceNode = xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement("Device"));
            XmlNode eventsNode = xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement("Events"));

            ((XmlElement)sessionNode).SetAttribute("Start", _start.ToString("yyyy-MM-ddTHH:mm:ss"));
            ((XmlElement)sessionNode).SetAttribute("Stop", _stop.ToString("yyyy-MM-ddTHH:mm:ss"));
            ((XmlElement)sessionNode).SetAttribute("UserName", _userName);

            ((XmlElement)deviceNode).SetAttribute("SerialNumber", SNStr);
            ((XmlElement)deviceNode).SetAttribute("HardwareType", _hardwareType);
            ((XmlElement)deviceNode).SetAttribute("LicenseInfo", _licenseInfo);

            // Each event supplies its own element, created against this document so it can be
            // appended here.
            foreach (Event ev in _events)
                eventsNode.AppendChild(ev.GetXmlElement(xmlDoc));

            return xmlDoc;
        }
    }
}
