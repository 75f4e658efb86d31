/*
 * Models a weekly schedule as an Id, a description and eight ScheduleDay objects (Monday to Sunday
 * plus Holiday), each holding two start/stop intervals. The same data moves through three forms.
 * XML goes through SaveToXml and LoadFromXml, which hand each day to ScheduleDay keyed by a Name
 * attribute. A fixed 65-byte frame goes through FromRxDataBytes and GetUploadDataBytes, which
 * share one byte layout, and GetUploadDataString gives its hex text. Change tracking combines this
 * object's own flag with every day's, and SetChanged pushes one status down the whole tree. Two
 * lazily built shared instances, Granted and Denied, plus AlwaysValid, supply predefined schedules
 * whose descriptions come from translatable strings.
 */
using System;
using System.Linq;
using System.Xml;
using System.ComponentModel;
using RALLARIO.Winform.Translations;
using System.Collections.Specialized;

namespace JalvoNix.Reader.Data
{
    [Serializable]
    public class Schedule : JalvoNix.Reader.Interfaces.IChangedInfo, JalvoNix.Reader.Interfaces.IXmlLoadSave, ITranslatable, IComparable
    {
        #region Fields
        /// <summary>
        /// Starts true, so a freshly constructed schedule reports Changed() until SetChanged(false)
        /// is called.
        /// </summary>
        private bool _changed = true;

        /// <summary>
        /// The Id is also the first byte of the 65-byte frame; Granted uses 0xFF and Denied uses 0.
        /// </summary>
        private byte _id;
        private string _description = string.Empty;
        /// <summary>
        /// The eight day objects are created once here and exposed only through getters, so callers
        /// edit them in place; FromRxDataBytes, AlwaysValid and LoadFromXml all write into these
        /// same instances.
        /// </summary>
        private ScheduleDay _monday = new ScheduleDay();
        private ScheduleDay _tuesday = new ScheduleDay();
        private ScheduleDay _wednesday = new ScheduleDay();
        private ScheduleDay _thursday = new ScheduleDay();
        private ScheduleDay _friday = new ScheduleDay();
        private ScheduleDay _saturday = new ScheduleDay();
        private ScheduleDay _sunday = new ScheduleDay();
        private ScheduleDay _holiday = new ScheduleDay();
        #endregion
        #region Special Schedules
        /// <summary>
        /// These texts are copied into Description when a schedule is built, so a schedule created
        /// before LoadStrings keeps the text that was current at its creation.
        /// </summary>
        [Translatable]
        private static string rsGranted = "Granted";
        
        [Translatable]
        private static string rsDenied = "Denied";

        [Translatable]
        private static string rsSchedule = "Schedule";

        [Translatable]
        private static string rsAlwaysValid = "Always valid";

        /// <summary>
        /// Built on the first read of Granted and reused afterwards, so every caller shares, and
        /// can modify, the same instance.
        /// </summary>
        private static Schedule _granted = null;
        public static Schedule Granted
        {
            get
            {
                if (_granted == null)
                {
                    _granted = GetGranted();
                }
                return _granted;
            }
        }
        private static Schedule _denied = null;
        public static Schedule Denied
        {
            get
            {
                if (_denied == null)
                {
                    _denied = GetDenied();
                }
                return _denied;
            }
        }
        #endregion
        #region Members
        public byte Id
        {
            get { return _id; }
            set 
            {
                // Assigning the value already held leaves the changed flag alone, so rewriting
                // identical data does not mark the schedule modified; Description follows the same
                // rule.
                if (_id != value)
                {
                    _changed = true;
                    _id = value;
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set 
            {
                if (_description != value)
                {
                    _description = value;
                    _changed = true;
                }
            }
        }

        public ScheduleDay Monday
        {
            get { return _monday; }
        }
        public ScheduleDay Tuesday
        {
            get { return _tuesday; }
        }
        public ScheduleDay Wednesday
        {
            get { return _wednesday; }
        }
        public ScheduleDay Thursday
        {
            get { return _thursday; }
        }
        public ScheduleDay Friday
        {
            get { return _friday; }
        }
        public ScheduleDay Saturday
        {
            get { return _saturday; }
        }
        public ScheduleDay Sunday
        {
            get { return _sunday; }
        }
        public ScheduleDay Holiday
        {
            get { return _holiday; }
        }
        #endregion

        /// <summary>
        /// True when this object's own flag or any of the eight days reports a change; the || chain
        /// stops at the first one that does.
        /// </summary>
        public bool Changed()
        {
            return (this._changed || _monday.Changed() || _tuesday.Changed() || _wednesday.Changed() || _thursday.Changed() ||
                _friday.Changed() || _saturday.Changed() || _sunday.Changed() || _holiday.Changed());
        }

        /// <summary>
        /// Sets this object's flag and pushes the same status to every day, so SetChanged(false)
        /// makes Changed() return false until a setter somewhere in the tree changes a value.
        /// </summary>
        public void SetChanged(bool status)
        {
            _changed = status;
            _monday.SetChanged(status);
            _tuesday.SetChanged(status);
            _wednesday.SetChanged(status);
            _thursday.SetChanged(status);
            _friday.SetChanged(status);
            _saturday.SetChanged(status);
            _sunday.SetChanged(status);
            _holiday.SetChanged(status);
        }

        public XmlElement SaveToXml(XmlDocument doc)
        {
            // The element name is the runtime type name, and the Id is written as decimal text.
            XmlElement node = doc.CreateElement(this.GetType().Name);

            node.SetAttribute("Id", _id.ToString());
            node.SetAttribute("Description", _description);

            // Each day writes its own element, and the Name attribute added here is the key
            // LoadFromXml uses to route that element back to the same day.
            XmlElement node_monday = _monday.SaveToXml(doc);
            node_monday.SetAttribute("Name", "Monday");
            node.AppendChild(node_monday);

            XmlElement node_tuesday = _tuesday.SaveToXml(doc);
            node_tuesday.SetAttribute("Name", "Tuesday");
            node.AppendChild(node_tuesday);

            XmlElement node_wednesday = _wednesday.SaveToXml(doc);
            node_wednesday.SetAttribute("Name", "Wednesday");
            node.AppendChild(node_wednesday);

            XmlElement node_thursday = _thursday.SaveToXml(doc);
            node_thursday.SetAttribute("Name", "Thursday");
            node.AppendChild(node_thursday);

            XmlElement node_friday = _friday.SaveToXml(doc);
            node_friday.SetAttribute("Name", "Friday");
            node.AppendChild(node_friday);

            XmlElement node_saturday = _saturday.SaveToXml(doc);
            node_saturday.SetAttribute("Name", "Saturday");
            node.AppendChild(node_saturday);

            XmlElement node_sunday = _sunday.SaveToXml(doc);
            node_sunday.SetAttribute("Name", "Sunday");
            node.AppendChild(node_sunday);

            XmlElement node_Holiday = _holiday.SaveToXml(doc);
            node_Holiday.SetAttribute("Name", "Holiday");
            node.AppendChild(node_Holiday);

            return node;
        }

        /// <summary>
        /// Fields are written directly, not through the setters, so loading does not itself touch
        /// the changed flag; attributes or days missing from the node keep their current values.
        /// </summary>
        public void LoadFromXml(XmlNode node)
        {
            if (node.Attributes["Id"] != null)
            {
                // When parsing fails, for example "300" overflowing a byte or non-numeric text,
                // TryParse stores 0 in _id.
                byte.TryParse(node.Attributes["Id"].Value, out _id);
            }

            if (node.Attributes["Description"] != null)
            {
                _description = node.Attributes["Description"].Value;
            }

            // Children are matched by element name and Name attribute, and unknown names are
            // skipped; if two children carry the same day name, each is loaded in turn into that
            // day.
            foreach (XmlNode node1 in node.ChildNodes)
            {
                if (node1.Name == typeof(ScheduleDay).Name  && node1.Attributes["Name"] != null)
                {
                    if (node1.Attributes["Name"].Value == "Monday")
                    {
                        _monday.LoadFromXml(node1);
                    }

                    if (node1.Attributes["Name"].Value == "Tuesday")
                    {
                        _tuesday.LoadFromXml(node1);
                    }

                    if (node1.Attributes["Name"].Value == "Wednesday")
                    {
                        _wednesday.LoadFromXml(node1);
                    }

                    if (node1.Attributes["Name"].Value == "Thursday")
                    {
                        _thursday.LoadFromXml(node1);
                    }
                    
                    if (node1.Attributes["Name"].Value == "Friday")
                    {
                        _friday.LoadFromXml(node1);
                    }

                    if (node1.Attributes["Name"].Value == "Saturday")
                    {
                        _saturday.LoadFromXml(node1);
                    }

                    if (node1.Attributes["Name"].Value == "Sunday")
                    {
                        _sunday.LoadFromXml(node1);
                    }

                    if (node1.Attributes["Name"].Value == "Holiday")
                    {
                        _holiday.LoadFromXml(node1);
                    }
                }
            }
        }

        /// <summary>
        /// Starts from a new schedule, so any day absent from the node keeps its default intervals.
        /// </summary>
        public static Schedule FromXmlNode(XmlNode node)
        {
            Schedule schedule = new Schedule();
            schedule.LoadFromXml(node);
            return schedule;
        }

        /// <summary>
        /// Creates new Schedule based on received data
        /// Data from SchlRxCmd, SchlRxCmd is created based on buffer with index Util.PROT_INDEX_DATA or data from SchlRxMultiOnlyCmd
        /// </summary>
        /// <param name="data">Include ID</param>
        public static Schedule FromRxDataBytes(byte[] data)
        {
            // Frame layout: byte 0 is the Id, followed by eight days (Monday to Sunday, then
            // Holiday), each with two intervals of four bytes (start hour, start minute, stop
            // hour, stop minute), giving 1 + 8 × 2 × 4 = 65. The data for day d (Monday = 0) and
            // interval k starts at 1 + 8d + 4k; for example, Friday interval 1 start hour is at 1
            // + 32 + 4 = 37. Any other length returns null.
            if (data.Length == 65)
            {
                Schedule sch = new Schedule();
                sch.Id = data[0];
                // The frame carries no description, so one is built from the current schedule text
                // and the Id; Id 7 gives "Schedule 7" with the default text. Going through the
                // setters leaves the new schedule marked changed.
                sch.Description = rsSchedule + " " + data[0].ToString();
                sch.Monday.Intervals[0].Start.Hour = data[ 1];
                sch.Monday.Intervals[0].Start.Minute = data[ 2];
                sch.Monday.Intervals[0].Stop.Hour = data[ 3];
                sch.Monday.Intervals[0].Stop.Minute = data[ 4];
                sch.Monday.Intervals[1].Start.Hour = data[ 5];
                sch.Monday.Intervals[1].Start.Minute = data[ 6];
                sch.Monday.Intervals[1].Stop.Hour = data[ 7];
                sch.Monday.Intervals[1].Stop.Minute = data[ 8];
                sch.Tuesday.Intervals[0].Start.Hour = data[ 9];
                sch.Tuesday.Intervals[0].Start.Minute = data[10];
                sch.Tuesday.Intervals[0].Stop.Hour = data[11];
                sch.Tuesday.Intervals[0].Stop.Minute = data[12];
                sch.Tuesday.Intervals[1].Start.Hour = data[13];
                sch.Tuesday.Intervals[1].Start.Minute = data[14];
                sch.Tuesday.Intervals[1].Stop.Hour = data[15];
                sch.Tuesday.Intervals[1].Stop.Minute = data[16];
                sch.Wednesday.Intervals[0].Start.Hour = data[17];
                sch.Wednesday.Intervals[0].Start.Minute = data[18];
                sch.Wednesday.Intervals[0].Stop.Hour = data[19];
                sch.Wednesday.Intervals[0].Stop.Minute = data[20];
                sch.Wednesday.Intervals[1].Start.Hour = data[21];
                sch.Wednesday.Intervals[1].Start.Minute = data[22];
                sch.Wednesday.Intervals[1].Stop.Hour = data[23];
                sch.Wednesday.Intervals[1].Stop.Minute = data[24];
                sch.Thursday.Intervals[0].Start.Hour = data[25];
                sch.Thursday.Intervals[0].Start.Minute = data[26];
                sch.Thursday.Intervals[0].Stop.Hour = data[27];
                sch.Thursday.Intervals[0].Stop.Minute = data[28];
                sch.Thursday.Intervals[1].Start.Hour = data[29];
                sch.Thursday.Intervals[1].Start.Minute = data[30];
                sch.Thursday.Intervals[1].Stop.Hour = data[31];
                sch.Thursday.Intervals[1].Stop.Minute = data[32];
                sch.Friday.Intervals[0].Start.Hour = data[33];
                sch.Friday.Intervals[0].Start.Minute = data[34];
                sch.Friday.Intervals[0].Stop.Hour = data[35];
                sch.Friday.Intervals[0].Stop.Minute = data[36];
                sch.Friday.Intervals[1].Start.Hour = data[37];
                sch.Friday.Intervals[1].Start.Minute = data[38];
                sch.Friday.Intervals[1].Stop.Hour = data[39];
                sch.Friday.Intervals[1].Stop.Minute = data[40];
                sch.Saturday.Intervals[0].Start.Hour = data[41];
                sch.Saturday.Intervals[0].Start.Minute = data[42];
                sch.Saturday.Intervals[0].Stop.Hour = data[43];
                sch.Saturday.Intervals[0].Stop.Minute = data[44];
                sch.Saturday.Intervals[1].Start.Hour = data[45];
                sch.Saturday.Intervals[1].Start.Minute = data[46];
                sch.Saturday.Intervals[1].Stop.Hour = data[47];
                sch.Saturday.Intervals[1].Stop.Minute = data[48];
                sch.Sunday.Intervals[0].Start.Hour = data[49];
                sch.Sunday.Intervals[0].Start.Minute = data[50];
                sch.Sunday.Intervals[0].Stop.Hour = data[51];
                sch.Sunday.Intervals[0].Stop.Minute = data[52];
                sch.Sunday.Intervals[1].Start.Hour = data[53];
                sch.Sunday.Intervals[1].Start.Minute = data[54];
                sch.Sunday.Intervals[1].Stop.Hour = data[55];
                sch.Sunday.Intervals[1].Stop.Minute = data[56];
                sch.Holiday.Intervals[0].Start.Hour = data[57];
                sch.Holiday.Intervals[0].Start.Minute = data[58];
                sch.Holiday.Intervals[0].Stop.Hour = data[59];
                sch.Holiday.Intervals[0].Stop.Minute = data[60];
                sch.Holiday.Intervals[1].Start.Hour = data[61];
                sch.Holiday.Intervals[1].Start.Minute = data[62];
                sch.Holiday.Intervals[1].Stop.Hour = data[63];
                sch.Holiday.Intervals[1].Stop.Minute = data[64];
                return sch;
            }
            return null;
        }

        /// <summary>
        /// True only if every one of the eight days, Holiday included, reports itself not defined;
        /// a single defined interval on any day makes it false.
        /// </summary>
        public bool IsNotDefined()
        {
            return _monday.IsNotDefined() && _tuesday.IsNotDefined() && _wednesday.IsNotDefined() && _thursday.IsNotDefined()
                && _friday.IsNotDefined() && _saturday.IsNotDefined() && _sunday.IsNotDefined() && _holiday.IsNotDefined();
        }

        public byte[] GetUploadDataBytes()
        {
            // Emits the same 65-byte layout that FromRxDataBytes reads: the Id first, then for
            // each day from Monday to Holiday the two intervals as start hour, start minute, stop
            // hour, stop minute. Reordering entries here without matching FromRxDataBytes would
            // make the two disagree.
            byte[] data = new byte[]
                {
                    this.Id,
                    this.Monday.Intervals[0].Start.Hour,
                    this.Monday.Intervals[0].Start.Minute,
                    this.Monday.Intervals[0].Stop.Hour,
                    this.Monday.Intervals[0].Stop.Minute,
                    this.Monday.Intervals[1].Start.Hour,
                    this.Monday.Intervals[1].Start.Minute,
                    this.Monday.Intervals[1].Stop.Hour,
                    this.Monday.Intervals[1].Stop.Minute,

                    this.Tuesday.Intervals[0].Start.Hour,
                    this.Tuesday.Intervals[0].Start.Minute,
                    this.Tuesday.Intervals[0].Stop.Hour,
                    this.Tuesday.Intervals[0].Stop.Minute,
                    this.Tuesday.Intervals[1].Start.Hour,
                    this.Tuesday.Intervals[1].Start.Minute,
                    this.Tuesday.Intervals[1].Stop.Hour,
                    this.Tuesday.Intervals[1].Stop.Minute,

                    this.Wednesday.Intervals[0].Start.Hour,
                    this.Wednesday.Intervals[0].Start.Minute,
                    this.Wednesday.Intervals[0].Stop.Hour,
                    this.Wednesday.Intervals[0].Stop.Minute,
                    this.Wednesday.Intervals[1].Start.Hour,
                    this.Wednesday.Intervals[1].Start.Minute,
                    this.Wednesday.Intervals[1].Stop.Hour,
                    this.Wednesday.Intervals[1].Stop.Minute,

                    this.Thursday.Intervals[0].Start.Hour,
                    this.Thursday.Intervals[0].Start.Minute,
                    this.Thursday.Intervals[0].Stop.Hour,
                    this.Thursday.Intervals[0].Stop.Minute,
                    this.Thursday.Intervals[1].Start.Hour,
                    this.Thursday.Intervals[1].Start.Minute,
                    this.Thursday.Intervals[1].Stop.Hour,
                    this.Thursday.Intervals[1].Stop.Minute,

                    this.Friday.Intervals[0].Start.Hour,
                    this.Friday.Intervals[0].Start.Minute,
                    this.Friday.Intervals[0].Stop.Hour,
                    this.Friday.Intervals[0].Stop.Minute,
                    this.Friday.Intervals[1].Start.Hour,
                    this.Friday.Intervals[1].Start.Minute,
                    this.Friday.Intervals[1].Stop.Hour,
                    this.Friday.Intervals[1].Stop.Minute,

                    this.Saturday.Intervals[0].Start.Hour,
                    this.Saturday.Intervals[0].Start.Minute,
                    this.Saturday.Intervals[0].Stop.Hour,
                    this.Saturday.Intervals[0].Stop.Minute,
                    this.Saturday.Intervals[1].Start.Hour,
                    this.Saturday.Intervals[1].Start.Minute,
                    this.Saturday.Intervals[1].Stop.Hour,
                    this.Saturday.Intervals[1].Stop.Minute,

                    this.Sunday.Intervals[0].Start.Hour,
                    this.Sunday.Intervals[0].Start.Minute,
                    this.Sunday.Intervals[0].Stop.Hour,
                    this.Sunday.Intervals[0].Stop.Minute,
                    this.Sunday.Intervals[1].Start.Hour,
                    this.Sunday.Intervals[1].Start.Minute,
                    this.Sunday.Intervals[1].Stop.Hour,
                    this.Sunday.Intervals[1].Stop.Minute,

                    this.Holiday.Intervals[0].Start.Hour,
                    this.Holiday.Intervals[0].Start.Minute,
                    this.Holiday.Intervals[0].Stop.Hour,
                    this.Holiday.Intervals[0].Stop.Minute,
                    this.Holiday.Intervals[1].Start.Hour,
                    this.Holiday.Intervals[1].Start.Minute,
                    this.Holiday.Intervals[1].Stop.Hour,
                    this.Holiday.Intervals[1].Stop.Minute,
                };

            return data;
        }

        /// <summary>
        /// Hex-encodes the upload bytes as two uppercase digits each, giving 130 characters; an Id
        /// of 255 starts the string with "FF".
        /// </summary>
        public string GetUploadDataString()
        {
            string ret = string.Empty;
            byte[] data = GetUploadDataBytes();
            for (int i = 0; i < data.Length; i++)
            {
                ret += data[i].ToString("X2");
            }
            return ret;
        }

        public override string ToString()
        {
            return this.Description;
        }

        /// <summary>
        /// Denied has Id 0 and untouched days, so only its Id and description distinguish it from a
        /// new schedule.
        /// </summary>
        private static Schedule GetDenied()
        {
            Schedule sch = new Schedule();
            sch.Id = 0;
            sch.Description = rsDenied;
            return sch;
        }

        /// <summary>
        /// Granted differs from Denied only by Id 0xFF and its description; its days are left at
        /// their defaults as well.
        /// </summary>
        private static Schedule GetGranted()
        {
            Schedule sch = new Schedule();
            sch.Id = 0xFF;
            sch.Description = rsGranted;
            return sch;
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        /// <summary>
        /// Reloads the translated static texts first, then copies the denied and granted texts into
        /// the shared instances, because their descriptions were copied at construction and do not
        /// follow later changes. Reading Denied or Granted here creates them if they do not exist
        /// yet.
        /// </summary>
        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this, this);

            // special schedules 
            Denied.Description = rsDenied;
            // Clearing the flags keeps a translation refresh from making the shared schedules look
            // edited; it also clears the true flag they had from construction.
            Denied.SetChanged(false);
            Granted.Description = rsGranted;
            Granted.SetChanged(false);
        }

        /// <summary>
        /// Compares each day of the argument against the matching day of this schedule, so signs
        /// follow the argument's side of each comparison. It returns the single day result with the
        /// largest magnitude.
        /// </summary>
        public int CompareTo(object obj)
        {
            int[] iv = new int[8]
            {
                (obj as Schedule).Monday.CompareTo(Monday),
                (obj as Schedule).Tuesday.CompareTo(Tuesday),
                (obj as Schedule).Wednesday.CompareTo(Wednesday),
                (obj as Schedule).Thursday.CompareTo(Thursday),
                (obj as Schedule).Friday.CompareTo(Friday),
                (obj as Schedule).Saturday.CompareTo(Saturday),
                (obj as Schedule).Sunday.CompareTo(Sunday),
                (obj as Schedule).Holiday.CompareTo(this.Holiday)
            };

            int index = 0;
            int minVal = 0;
            // find best match
            for (int i = 0; i < iv.Length; i++)
            {
                // Strict less-than keeps the earliest day on a tie, and when every result is 0,
                // index stays 0 and 0 is returned. For results {0, -3, 5, -5, 0, 0, 0, 0}, index 1
                // is taken (3), then index 2 (5); -5 at index 3 does not exceed 5, so 5 is
                // returned.
                if (minVal < Math.Abs(iv[i]))
                {
                    minVal = Math.Abs(iv[i]);
                    index = i;
                }
            }
            return iv[index];
        }

        /// <summary>
        /// Returns the current, possibly translated, schedule text that FromRxDataBytes also uses
        /// to name received schedules.
        /// </summary>
        public static string GetDefaultScheduleName()
        {
            return rsSchedule;
        }

        /// <summary>
        /// Sets only the stop hour of each day's first interval to 24, Holiday included; start
        /// times, stop minutes and second intervals keep their defaults. Unlike Granted and Denied,
        /// each call returns a new instance carrying the given Id.
        /// </summary>
        public static Schedule AlwaysValid(byte id)
        {
            Schedule sch = new Schedule();
            sch.Id = id;
            sch.Description = rsAlwaysValid;
            sch.Monday.Intervals[0].Stop.Hour = 24;
            sch.Tuesday.Intervals[0].Stop.Hour = 24;
            sch.Wednesday.Intervals[0].Stop.Hour = 24;
            sch.Thursday.Intervals[0].Stop.Hour = 24;
            sch.Friday.Intervals[0].Stop.Hour = 24;
            sch.Saturday.Intervals[0].Stop.Hour = 24;
            sch.Sunday.Intervals[0].Stop.Hour = 24;
            sch.Holiday.Intervals[0].Stop.Hour = 24;
            return sch;
        }
    }
}
