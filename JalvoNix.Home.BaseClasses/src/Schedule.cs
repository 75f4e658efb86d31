/*
 * Models a weekly access schedule: eight day entries (Monday to Sunday plus Holiday), each holding
 * two start/stop intervals, with an id, an order number, a description and flags. It moves the
 * same data through three forms: an XML element, a fixed 65-byte frame (also rendered as hex
 * text), and a long constructor whose argument order follows that frame. Two dirty flags are kept.
 * Changed tracks edits for saving, and AccessChanged tracks edits that must be uploaded again.
 * Both flags start true and combine the schedule's own flag with those of its days. A day's
 * OnAccessChanged event bubbles up as this schedule's event, and two shared Id-0 schedules,
 * Granted and Denied, are created lazily and retitled when translations load.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using RALLARIO.Winform.Translations;
using JalvoNix.Reader.Interfaces;

namespace JalvoNix.Home.BaseClasses
{
    public class Schedule : IXmlLoadSave, ITranslatable, System.IComparable, System.Collections.IComparer, IAccessChanged
    {
        #region Definitions

            /// <summary>
            /// The rs strings carry the Translatable attribute, and the shared Granted and Denied
            /// schedules take their descriptions from them. LoadStrings copies them into those
            /// shared instances again after TranslationManager has run.
            /// </summary>
            [Translatable]
            static string rsGranted="Granted";

            [Translatable]
            static string rsDenied="Denied";

            [Translatable]
            static string rsSchedule = "Schedule";

            [Translatable]
            static string rsInvalidScheduleNumber = "Invalid schedule number";

        #endregion

        #region Inherited handlers

            /// <summary>
            /// Own edit flag for Id, Order, Description and Flags. It starts true, so a new
            /// schedule reports Changed until the flag is cleared.
            /// </summary>
            private bool _changed = true;

        #endregion

        #region Default Schedules

            /// <summary>
            /// Backing fields for the shared Granted and Denied schedules. Each stays null until
            /// its property is first read.
            /// </summary>
            private static Schedule _granted = null;
            private static Schedule _denied = null;

            /// <summary>
            /// Built on first read and cached, so every caller gets the same instance. Changing its
            /// Description or flags affects every holder of it.
            /// </summary>
            public static Schedule Granted
            {
                get
                {
                    if (_granted == null)
                        _granted = GetGranted();
                    return _granted;
                }
            }

            /// <summary>
            /// Built on first read and cached in the same way as Granted. It is an Id-0 schedule
            /// with no intervals set here, so Order keeps its default of 1.
            /// </summary>
            public static Schedule Denied
            {
                get
                {
                    if (_denied == null)
                        _denied = GetDenied();
                    return _denied;
                }
            }

        #endregion

        #region Schedule data

            /// <summary>
            /// A new schedule defaults to Id 0, Order 1, the translatable "Schedule" description
            /// and zero flags. FromXmlNode and FromRxDataBytes start from these values.
            /// </summary>
            private int _id = 0;
            private int _order = 1;
            private string _description = rsSchedule;
            private int _flags = 0;

            public int Id
            {
                get { return _id; }
                // Writing the current value does nothing. A different value marks the schedule
                // Changed but not AccessChanged.
                set 
                {
                    if (_id != value)
                    {
                        _changed = true;
                        _id = value;
                    }
                }
            }

            public int Order
            {
                get { return _order; }
                // Order values from 1 to 64 are always accepted. The values 0 and 255 are accepted
                // only while Id is 0, the state of Granted and Denied. For example, Id 0 with
                // Order 255 passes, but Id 3 with Order 0 throws "Invalid schedule number (0).".
                // Validation runs only when the value differs, and an accepted change raises
                // OnAccessChanged through the AccessChanged setter.
                set 
                { 
                    if(_order!=value)
                        if (value > 0 && value < 65 || (value == 0 && _id == 0) || (value == 255 && _id == 0))
                        {
                            _order = value;
                            _changed = true;
                            AccessChanged = true;
                        }
                        else
                        {
                            throw new Exception(string.Format(rsInvalidScheduleNumber+" ({0}).", value));
                        }
                }
            }

            public string Description
            {
                get { return _description; }
                // A different value longer than 80 characters is cut to its first 80. For example,
                // a 100-character text keeps characters 0 to 79.
                set 
                {
                    if (_description != value)
                    {
                        if (value.Length > 80)
                            _description = value.Substring(0, 80);
                        else
                            _description = value;
                        _changed = true;
                    }
                }
            }

            public int Flags
            {
                get { return _flags; }
                // A change marks Changed only. Flags are not part of the 65-byte upload frame, so
                // AccessChanged is left alone.
                set 
                {
                    if (_flags != value)
                    {
                        _flags = value;
                        _changed = true;
                    }
                }
            }

            /// <summary>
            /// The eight day objects are created with the schedule and never replaced, which is why
            /// the day properties are read-only. The constructor subscribes to each day's
            /// OnAccessChanged event.
            /// </summary>
            private ScheduleDay _monday = new ScheduleDay();
            private ScheduleDay _tuesday = new ScheduleDay();
            private ScheduleDay _wednesday = new ScheduleDay();
            private ScheduleDay _thursday = new ScheduleDay();
            private ScheduleDay _friday = new ScheduleDay();
            private ScheduleDay _saturday = new ScheduleDay();
            private ScheduleDay _sunday = new ScheduleDay();
            private ScheduleDay _holiday = new ScheduleDay();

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

            /// <summary>
            /// True if this schedule or any day has been edited. Setting the property writes the
            /// same value to the schedule and all eight days, so clearing it after a save resets
            /// the whole tree.
            /// </summary>
            public Boolean Changed
            {
                get
                {
                    return _changed || _monday.Changed || _tuesday.Changed || _wednesday.Changed || _thursday.Changed || _friday.Changed || _saturday.Changed ||  _sunday.Changed || _holiday.Changed;
                }
                set
                {
                    _changed = value;
                    _monday.Changed = value;
                    _tuesday.Changed = value;
                    _wednesday.Changed = value;
                    _thursday.Changed = value;
                    _friday.Changed = value;
                    _saturday.Changed = value;
                    _sunday.Changed = value;
                    _holiday.Changed = value;
                }
            }

        #endregion

        #region Xml loading and saving

            /// <summary>
            /// Builds an element named after the runtime type, with Id, Order, Description and
            /// Flags as attributes. Each day follows as a child tagged with a Name attribute, which
            /// LoadFromXml uses to route it back. Saving leaves the Changed flag untouched.
            /// </summary>
            public System.Xml.XmlElement SaveToXml(System.Xml.XmlDocument doc)
            {
                System.Xml.XmlElement node = doc.CreateElement(GetType().Name);
                node.SetAttribute("Id", _id.ToString());
                node.SetAttribute("Order", _order.ToString());
                node.SetAttribute("Description", _description);
                node.SetAttribute("Flags", _flags.ToString());

                System.Xml.XmlElement childnode = _monday.SaveToXml(doc);
                childnode.SetAttribute("Name", "Monday");
                node.AppendChild(childnode);

                childnode = _tuesday.SaveToXml(doc);
                childnode.SetAttribute("Name", "Tuesday");
                node.AppendChild(childnode);

                childnode = _wednesday.SaveToXml(doc);
                childnode.SetAttribute("Name", "Wednesday");
                node.AppendChild(childnode);

                childnode = _thursday.SaveToXml(doc);
                childnode.SetAttribute("Name", "Thursday");
                node.AppendChild(childnode);

                childnode = _friday.SaveToXml(doc);
                childnode.SetAttribute("Name", "Friday");
                node.AppendChild(childnode);

                childnode = _saturday.SaveToXml(doc);
                childnode.SetAttribute("Name", "Saturday");
                node.AppendChild(childnode);

                childnode = _sunday.SaveToXml(doc);
                childnode.SetAttribute("Name", "Sunday");
                node.AppendChild(childnode);

                childnode = _holiday.SaveToXml(doc);
                childnode.SetAttribute("Name", "Holiday");
                node.AppendChild(childnode);

                return node;
            }

            /// <summary>
            /// Id, Order, Description, Flags and day elements are read; an attribute the node lacks
            /// keeps what this object already held. The fields are written directly, so the
            /// Changed flag is not set and Description is not truncated.
            /// </summary>
            public void LoadFromXml(System.Xml.XmlNode node)
            {
                // int.TryParse writes 0 to its out field when the text does not parse, so a
                // present but malformed Id, Order or Flags becomes 0 rather than keeping the old
                // value.
                if(node.Attributes["Id"]!=null)
                    int.TryParse(node.Attributes["Id"].Value, out _id);

                if(node.Attributes["Order"]!=null)
                    int.TryParse(node.Attributes["Order"].Value, out _order);

                if(node.Attributes["Description"]!=null)
                    _description = node.Attributes["Description"].Value;

                if(node.Attributes["Flags"]!=null)
                    int.TryParse(node.Attributes["Flags"].Value, out _flags);

                // Only children whose element name matches the ScheduleDay type name and that
                // carry a Name attribute are used. Unknown names are skipped. If two children
                // share a name, each is loaded in document order, so the later one overwrites the
                // earlier.
                foreach (System.Xml.XmlNode childnode in node.ChildNodes)
                {
                    if (childnode.Name == typeof(ScheduleDay).Name)
                        if (childnode.Attributes["Name"] != null)
                        {
                            if (childnode.Attributes["Name"].Value == "Monday")
                                _monday.LoadFromXml(childnode);

                            if (childnode.Attributes["Name"].Value == "Tuesday")
                                _tuesday.LoadFromXml(childnode);

                            if (childnode.Attributes["Name"].Value == "Wednesday")
                                _wednesday.LoadFromXml(childnode);

                            if (childnode.Attributes["Name"].Value == "Thursday")
                                _thursday.LoadFromXml(childnode);

                            if (childnode.Attributes["Name"].Value == "Friday")
                                _friday.LoadFromXml(childnode);

                            if (childnode.Attributes["Name"].Value == "Saturday")
                                _saturday.LoadFromXml(childnode);

                            if (childnode.Attributes["Name"].Value == "Sunday")
                                _sunday.LoadFromXml(childnode);

                            if (childnode.Attributes["Name"].Value == "Holiday")
                                _holiday.LoadFromXml(childnode);
                        }
                }
            }

            /// <summary>
            /// Starts from a default schedule, so any attribute the node lacks stays at Id 0, Order
            /// 1 and the default description. The constructor has already wired the day events.
            /// </summary>
            public static Schedule FromXmlNode(System.Xml.XmlNode node) 
            {
                Schedule schedule = new Schedule();
                schedule.LoadFromXml(node);
                return schedule;
            }        

        #endregion

        #region Serial communications

            /// <summary>
            /// Accepts only a 65-byte frame and returns null for any other length. Byte 0 is the
            /// Id, and the description becomes "Schedule " plus that number. Order is not in the
            /// frame, so it stays 1. The rest is eight 8-byte day blocks (Monday to Holiday), each
            /// holding interval 0 then interval 1 as start hour, start minute, stop hour and stop
            /// minute.
            /// </summary>
            public static Schedule FromRxDataBytes(byte[] data)
            {
                if(data.Length==65)
                {
                    Schedule schedule = new Schedule();
                    schedule.Id=data[0];

                    schedule.Description=rsSchedule+" "+data[0].ToString();

                    // Offsets follow 1 + 8 × day + 4 × interval, where day 0 is Monday and day 7
                    // is Holiday. For example, Friday (day 4) interval 1 starts at 1 + 32 + 4 =
                    // 37, which matches the Friday lines below.
                    schedule.Monday.Intervals[0].Start.Hour=data[1];
                    schedule.Monday.Intervals[0].Start.Minute=data[2];
                    schedule.Monday.Intervals[0].Stop.Hour=data[3];
                    schedule.Monday.Intervals[0].Stop.Minute=data[4];
                    schedule.Monday.Intervals[1].Start.Hour=data[5];
                    schedule.Monday.Intervals[1].Start.Minute=data[6];
                    schedule.Monday.Intervals[1].Stop.Hour=data[7];
                    schedule.Monday.Intervals[1].Stop.Minute=data[8];
                    
                    schedule.Tuesday.Intervals[0].Start.Hour=data[9];
                    schedule.Tuesday.Intervals[0].Start.Minute=data[10];
                    schedule.Tuesday.Intervals[0].Stop.Hour=data[11];
                    schedule.Tuesday.Intervals[0].Stop.Minute=data[12];
                    schedule.Tuesday.Intervals[1].Start.Hour=data[13];
                    schedule.Tuesday.Intervals[1].Start.Minute=data[14];
                    schedule.Tuesday.Intervals[1].Stop.Hour=data[15];
                    schedule.Tuesday.Intervals[1].Stop.Minute=data[16];

                    schedule.Wednesday.Intervals[0].Start.Hour=data[17];
                    schedule.Wednesday.Intervals[0].Start.Minute=data[18];
                    schedule.Wednesday.Intervals[0].Stop.Hour=data[19];
                    schedule.Wednesday.Intervals[0].Stop.Minute=data[20];
                    schedule.Wednesday.Intervals[1].Start.Hour=data[21];
                    schedule.Wednesday.Intervals[1].Start.Minute=data[22];
                    schedule.Wednesday.Intervals[1].Stop.Hour=data[23];
                    schedule.Wednesday.Intervals[1].Stop.Minute=data[24];
      
                    schedule.Thursday.Intervals[0].Start.Hour=data[25];
                    schedule.Thursday.Intervals[0].Start.Minute=data[26];
                    schedule.Thursday.Intervals[0].Stop.Hour=data[27];
                    schedule.Thursday.Intervals[0].Stop.Minute=data[28];
                    schedule.Thursday.Intervals[1].Start.Hour=data[29];
                    schedule.Thursday.Intervals[1].Start.Minute=data[30];
                    schedule.Thursday.Intervals[1].Stop.Hour=data[31];
                    schedule.Thursday.Intervals[1].Stop.Minute=data[32];

                    schedule.Friday.Intervals[0].Start.Hour=data[33];
                    schedule.Friday.Intervals[0].Start.Minute=data[34];
                    schedule.Friday.Intervals[0].Stop.Hour=data[35];
                    schedule.Friday.Intervals[0].Stop.Minute=data[36];
                    schedule.Friday.Intervals[1].Start.Hour=data[37];
                    schedule.Friday.Intervals[1].Start.Minute=data[38];
                    schedule.Friday.Intervals[1].Stop.Hour=data[39];
                    schedule.Friday.Intervals[1].Stop.Minute=data[40];

                    schedule.Saturday.Intervals[0].Start.Hour=data[41];
                    schedule.Saturday.Intervals[0].Start.Minute=data[42];
                    schedule.Saturday.Intervals[0].Stop.Hour=data[43];
                    schedule.Saturday.Intervals[0].Stop.Minute=data[44];
                    schedule.Saturday.Intervals[1].Start.Hour=data[45];
                    schedule.Saturday.Intervals[1].Start.Minute=data[46];
                    schedule.Saturday.Intervals[1].Stop.Hour=data[47];
                    schedule.Saturday.Intervals[1].Stop.Minute=data[48];

                    schedule.Sunday.Intervals[0].Start.Hour=data[49];
                    schedule.Sunday.Intervals[0].Start.Minute=data[50];
                    schedule.Sunday.Intervals[0].Stop.Hour=data[51];
                    schedule.Sunday.Intervals[0].Stop.Minute=data[52];
                    schedule.Sunday.Intervals[1].Start.Hour=data[53];
                    schedule.Sunday.Intervals[1].Start.Minute=data[54];
                    schedule.Sunday.Intervals[1].Stop.Hour=data[55];
                    schedule.Sunday.Intervals[1].Stop.Minute=data[56];

                    schedule.Holiday.Intervals[0].Start.Hour=data[57];
                    schedule.Holiday.Intervals[0].Start.Minute=data[58];
                    schedule.Holiday.Intervals[0].Stop.Hour=data[59];
                    schedule.Holiday.Intervals[0].Stop.Minute=data[60];
                    schedule.Holiday.Intervals[1].Start.Hour=data[61];
                    schedule.Holiday.Intervals[1].Start.Minute=data[62];
                    schedule.Holiday.Intervals[1].Stop.Hour=data[63];
                    schedule.Holiday.Intervals[1].Stop.Minute=data[64];

                    // Setting Id and Description through their properties leaves the new schedule
                    // marked Changed.
                    return schedule;
                }
                return null;
            }

        #endregion

        #region Checking

            /// <summary>
            /// True only when every one of the eight days, Holiday included, reports itself not
            /// defined. One defined interval on any day makes the schedule count as defined.
            /// </summary>
            public bool IsNotDefined()
            {
                return _monday.IsNotDefined() && _tuesday.IsNotDefined() && _wednesday.IsNotDefined() && _thursday.IsNotDefined() && _friday.IsNotDefined() && _saturday.IsNotDefined() && _sunday.IsNotDefined() && _holiday.IsNotDefined();
            }

        #endregion

        #region Default schedules

            /// <summary>
            /// Chaining to this() wires the eight day events before any field is set. The interval
            /// arguments follow the byte-frame order: Monday to Holiday, interval 1 then 2, with
            /// start hour, start minute, stop hour and stop minute in each.
            /// </summary>
            public Schedule(
                int id,

                string description, int order, int flags,
                
                int mo1StaH, int mo1StaM, int mo1StoH, int mo1StoM,
                int mo2StaH, int mo2StaM, int mo2StoH, int mo2StoM,
                int tu1StaH, int tu1StaM, int tu1StoH, int tu1StoM,
                int tu2StaH, int tu2StaM, int tu2StoH, int tu2StoM,
                int we1StaH, int we1StaM, int we1StoH, int we1StoM,
                int we2StaH, int we2StaM, int we2StoH, int we2StoM,
                int th1StaH, int th1StaM, int th1StoH, int th1StoM,
                int th2StaH, int th2StaM, int th2StoH, int th2StoM,
                int fr1StaH, int fr1StaM, int fr1StoH, int fr1StoM,
                int fr2StaH, int fr2StaM, int fr2StoH, int fr2StoM,
                int sa1StaH, int sa1StaM, int sa1StoH, int sa1StoM,
                int sa2StaH, int sa2StaM, int sa2StoH, int sa2StoM,
                int su1StaH, int su1StaM, int su1StoH, int su1StoM,
                int su2StaH, int su2StaM, int su2StoH, int su2StoM,
                int ho1StaH, int ho1StaM, int ho1StoH, int ho1StoM,
                int ho2StaH, int ho2StaM, int ho2StoH, int ho2StoM
                ):this()
            {
                // Fields are written directly, so no property checks run and no events fire.
                // Description is not truncated to 80 characters here.
                _id=id;
                _description=description;

                
                // Stricter than the Order setter. Only 1 to 64 is allowed, and 0 or 255 throw even
                // when id is 0.
                if (order > 0 && order < 65)
                {
                    _order = order;
                }
                else
                {
                    throw new Exception(string.Format(rsInvalidScheduleNumber+" ({0}).", order));
                }

                _flags=flags;

                // Each int is cast to byte, so only its low 8 bits are kept. For example, 256
                // becomes 0 and 300 becomes 44. No range check against hours or minutes is made
                // here.
                Monday.Intervals[0].Start.Hour=(byte)mo1StaH;
                Monday.Intervals[0].Start.Minute=(byte)mo1StaM;
                Monday.Intervals[0].Stop.Hour=(byte)mo1StoH;
                Monday.Intervals[0].Stop.Minute=(byte)mo1StoM;
                Monday.Intervals[1].Start.Hour=(byte)mo2StaH;
                Monday.Intervals[1].Start.Minute=(byte)mo2StaM;
                Monday.Intervals[1].Stop.Hour=(byte)mo2StoH;
                Monday.Intervals[1].Stop.Minute=(byte)mo2StoM;

                Tuesday.Intervals[0].Start.Hour=(byte)tu1StaH;
                Tuesday.Intervals[0].Start.Minute=(byte)tu1StaM;
                Tuesday.Intervals[0].Stop.Hour=(byte)tu1StoH;
                Tuesday.Intervals[0].Stop.Minute=(byte)tu1StoM;
                Tuesday.Intervals[1].Start.Hour=(byte)tu2StaH;
                Tuesday.Intervals[1].Start.Minute=(byte)tu2StaM;
                Tuesday.Intervals[1].Stop.Hour=(byte)tu2StoH;
                Tuesday.Intervals[1].Stop.Minute=(byte)tu2StoM;

                Wednesday.Intervals[0].Start.Hour=(byte)we1StaH;
                Wednesday.Intervals[0].Start.Minute=(byte)we1StaM;
                Wednesday.Intervals[0].Stop.Hour=(byte)we1StoH;
                Wednesday.Intervals[0].Stop.Minute=(byte)we1StoM;
                Wednesday.Intervals[1].Start.Hour=(byte)we2StaH;
                Wednesday.Intervals[1].Start.Minute=(byte)we2StaM;
                Wednesday.Intervals[1].Stop.Hour=(byte)we2StoH;
                Wednesday.Intervals[1].Stop.Minute=(byte)we2StoM;
                
                Thursday.Intervals[0].Start.Hour=(byte)th1StaH;
                Thursday.Intervals[0].Start.Minute=(byte)th1StaM;
                Thursday.Intervals[0].Stop.Hour=(byte)th1StoH;
                Thursday.Intervals[0].Stop.Minute=(byte)th1StoM;
                Thursday.Intervals[1].Start.Hour=(byte)th2StaH;
                Thursday.Intervals[1].Start.Minute=(byte)th2StaM;
                Thursday.Intervals[1].Stop.Hour=(byte)th2StoH;
                Thursday.Intervals[1].Stop.Minute=(byte)th2StoM;

                Friday.Intervals[0].Start.Hour=(byte)fr1StaH;
                Friday.Intervals[0].Start.Minute=(byte)fr1StaM;
                Friday.Intervals[0].Stop.Hour=(byte)fr1StoH;
                Friday.Intervals[0].Stop.Minute=(byte)fr1StoM;
                Friday.Intervals[1].Start.Hour=(byte)fr2StaH;
                Friday.Intervals[1].Start.Minute=(byte)fr2StaM;
                Friday.Intervals[1].Stop.Hour=(byte)fr2StoH;
                Friday.Intervals[1].Stop.Minute=(byte)fr2StoM;

                Saturday.Intervals[0].Start.Hour=(byte)sa1StaH;
                Saturday.Intervals[0].Start.Minute=(byte)sa1StaM;
                Saturday.Intervals[0].Stop.Hour=(byte)sa1StoH;
                Saturday.Intervals[0].Stop.Minute=(byte)sa1StoM;
                Saturday.Intervals[1].Start.Hour=(byte)sa2StaH;
                Saturday.Intervals[1].Start.Minute=(byte)sa2StaM;
                Saturday.Intervals[1].Stop.Hour=(byte)sa2StoH;
                Saturday.Intervals[1].Stop.Minute=(byte)sa2StoM;

                Sunday.Intervals[0].Start.Hour=(byte)su1StaH;
                Sunday.Intervals[0].Start.Minute=(byte)su1StaM;
                Sunday.Intervals[0].Stop.Hour=(byte)su1StoH;
                Sunday.Intervals[0].Stop.Minute=(byte)su1StoM;
                Sunday.Intervals[1].Start.Hour=(byte)su2StaH;
                Sunday.Intervals[1].Start.Minute=(byte)su2StaM;
                Sunday.Intervals[1].Stop.Hour=(byte)su2StoH;
                Sunday.Intervals[1].Stop.Minute=(byte)su2StoM;

                this.Holiday.Intervals[0].Start.Hour=(byte)ho1StaH;
                this.Holiday.Intervals[0].Start.Minute=(byte)ho1StaM;
                this.Holiday.Intervals[0].Stop.Hour=(byte)ho1StoH;
                this.Holiday.Intervals[0].Stop.Minute=(byte)ho1StoM;
                this.Holiday.Intervals[1].Start.Hour=(byte)ho2StaH;
                this.Holiday.Intervals[1].Start.Minute=(byte)ho2StaM;
                this.Holiday.Intervals[1].Stop.Hour=(byte)ho2StoH;
                this.Holiday.Intervals[1].Stop.Minute=(byte)ho2StoM;
            }

        #endregion

        #region Upload Schedules

            /// <summary>
            /// Produces the same 65-byte layout that FromRxDataBytes reads, so a frame from this
            /// method parses back to the same Id and intervals. Id is cast to byte, so only its low
            /// 8 bits are sent; for example, Id 260 goes out as 4.
            /// </summary>
            public byte[] GetUploadDataBytes()
            {
                byte[] Data = new byte[(byte)65];

                Data[0]=(byte)Id;

                Data[1]=Monday.Intervals[0].Start.Hour;
                Data[2]=Monday.Intervals[0].Start.Minute;
                Data[3]=Monday.Intervals[0].Stop.Hour;
                Data[4]=Monday.Intervals[0].Stop.Minute;
                Data[5]=Monday.Intervals[1].Start.Hour;
                Data[6]=Monday.Intervals[1].Start.Minute;
                Data[7]=Monday.Intervals[1].Stop.Hour;
                Data[8]=Monday.Intervals[1].Stop.Minute;

                Data[9]=Tuesday.Intervals[0].Start.Hour;
                Data[10]=Tuesday.Intervals[0].Start.Minute;
                Data[11]=Tuesday.Intervals[0].Stop.Hour;
                Data[12]=Tuesday.Intervals[0].Stop.Minute;
                Data[13]=Tuesday.Intervals[1].Start.Hour;
                Data[14]=Tuesday.Intervals[1].Start.Minute;
                Data[15]=Tuesday.Intervals[1].Stop.Hour;
                Data[16]=Tuesday.Intervals[1].Stop.Minute;

                Data[17]=Wednesday.Intervals[0].Start.Hour;
                Data[18]=Wednesday.Intervals[0].Start.Minute;
                Data[19]=Wednesday.Intervals[0].Stop.Hour;
                Data[20]=Wednesday.Intervals[0].Stop.Minute;
                Data[21]=Wednesday.Intervals[1].Start.Hour;
                Data[22]=Wednesday.Intervals[1].Start.Minute;
                Data[23]=Wednesday.Intervals[1].Stop.Hour;
                Data[24]=Wednesday.Intervals[1].Stop.Minute;
      
                Data[25]=Thursday.Intervals[0].Start.Hour;
                Data[26]=Thursday.Intervals[0].Start.Minute;
                Data[27]=Thursday.Intervals[0].Stop.Hour;
                Data[28]=Thursday.Intervals[0].Stop.Minute;
                Data[29]=Thursday.Intervals[1].Start.Hour;
                Data[30]=Thursday.Intervals[1].Start.Minute;
                Data[31]=Thursday.Intervals[1].Stop.Hour;
                Data[32]=Thursday.Intervals[1].Stop.Minute;

                Data[33]=Friday.Intervals[0].Start.Hour;
                Data[34]=Friday.Intervals[0].Start.Minute;
                Data[35]=Friday.Intervals[0].Stop.Hour;
                Data[36]=Friday.Intervals[0].Stop.Minute;
                Data[37]=Friday.Intervals[1].Start.Hour;
                Data[38]=Friday.Intervals[1].Start.Minute;
                Data[39]=Friday.Intervals[1].Stop.Hour;
                Data[40]=Friday.Intervals[1].Stop.Minute;

                Data[41]=Saturday.Intervals[0].Start.Hour;
                Data[42]=Saturday.Intervals[0].Start.Minute;
                Data[43]=Saturday.Intervals[0].Stop.Hour;
                Data[44]=Saturday.Intervals[0].Stop.Minute;
                Data[45]=Saturday.Intervals[1].Start.Hour;
                Data[46]=Saturday.Intervals[1].Start.Minute;
                Data[47]=Saturday.Intervals[1].Stop.Hour;
                Data[48]=Saturday.Intervals[1].Stop.Minute;

                Data[49]=Sunday.Intervals[0].Start.Hour;
                Data[50]=Sunday.Intervals[0].Start.Minute;
                Data[51]=Sunday.Intervals[0].Stop.Hour;
                Data[52]=Sunday.Intervals[0].Stop.Minute;
                Data[53]=Sunday.Intervals[1].Start.Hour;
                Data[54]=Sunday.Intervals[1].Start.Minute;
                Data[55]=Sunday.Intervals[1].Stop.Hour;
                Data[56]=Sunday.Intervals[1].Stop.Minute;

                Data[57]=this.Holiday.Intervals[0].Start.Hour;
                Data[58]=this.Holiday.Intervals[0].Start.Minute;
                Data[59]=this.Holiday.Intervals[0].Stop.Hour;
                Data[60]=this.Holiday.Intervals[0].Stop.Minute;
                Data[61]=this.Holiday.Intervals[1].Start.Hour;
                Data[62]=this.Holiday.Intervals[1].Start.Minute;
                Data[63]=this.Holiday.Intervals[1].Stop.Hour;
                Data[64]=this.Holiday.Intervals[1].Stop.Minute;

                return Data;
            }
            
            /// <summary>
            /// Renders each byte as two uppercase hex digits with no separator, so a 65-byte frame
            /// becomes 130 characters. For example, Id 10 starts the string with "0A". The string
            /// is built by repeated concatenation.
            /// </summary>
            public string GetUploadDataString()
            {
                string data=string.Empty;
                byte[] bytedata=GetUploadDataBytes();
                for(int i=0; i<bytedata.Length; i++)
                    data+=bytedata[i].ToString("X2");
                return data;
            }

        #endregion

        #region Translation

            /// <summary>
            /// Numbered schedules show as "Order - Description", so Order 5 with description
            /// "Night" gives "5 - Night". Id 0 (the Granted and Denied entries) or a negative Id
            /// shows the description alone.
            /// </summary>
            public override string ToString()
            {
                
                if (Id > 0)
                    return string.Format("{0} - {1}", Order, Description);
                else
                    return Description;
            }

            /// <summary>
            /// Creates the shared Denied schedule with Id 0 and the translatable denied text.
            /// Setting these through properties leaves it marked Changed until LoadStrings clears
            /// the flag.
            /// </summary>
            private static Schedule GetDenied()
            {
                Schedule schedule=new Schedule();
                schedule.Id=0;
                schedule.Description=rsDenied;
                return schedule;
            }

            /// <summary>
            /// Creates the shared Granted schedule in the same way as GetDenied, but with the
            /// granted text.
            /// </summary>
            private static Schedule GetGranted()
            {
                Schedule schedule=new Schedule();
                schedule.Id=0;
                schedule.Description=rsGranted;
                return schedule;
            }

            /// <summary>
            /// Delegates to TranslationManager for this object's translatable names and returns its
            /// collection unchanged.
            /// </summary>
            public NameValueCollection GetNames()
            {
                NameValueCollection nvc=TranslationManager.GetNames(this);
                return nvc;
            }

            /// <summary>
            /// After TranslationManager reloads the strings, the shared Granted and Denied
            /// schedules are retitled and their Changed flags cleared. Reading Denied or Granted
            /// here creates them if needed, and calling this on any instance updates the shared
            /// pair for all holders.
            /// </summary>
            public void LoadStrings()
            {
                TranslationManager.LoadStrings(this, this);
                Denied.Description=rsDenied;
                Denied.Changed=false;
                Granted.Description=rsGranted;
                Granted.Changed=false;
            }

        #endregion

        #region Compare

            /// <summary>
            /// Compares the eight days in order with obj's day on the left and this schedule's day
            /// on the right, so the sign follows obj relative to this. The result is the comparison
            /// with the largest absolute value, and on a tie the earliest day wins because the test
            /// is strict. For example, {0, -2, 2, 0, …} returns -2 from Tuesday. All zeros returns
            /// 0, and obj must be a Schedule or the cast throws.
            /// </summary>
            public int CompareTo(object obj)
            {
                int[] cmp={
                             ((Schedule)obj).Monday.CompareTo(this.Monday),
                             ((Schedule)obj).Tuesday.CompareTo(this.Tuesday),
                             ((Schedule)obj).Wednesday.CompareTo(this.Wednesday),
                             ((Schedule)obj).Thursday.CompareTo(this.Thursday),
                             ((Schedule)obj).Friday.CompareTo(this.Friday),
                             ((Schedule)obj).Saturday.CompareTo(this.Saturday),
                             ((Schedule)obj).Sunday.CompareTo(this.Sunday),
                             ((Schedule)obj).Holiday.CompareTo(this.Holiday)
                         };
                int cmpi=0;
                int cmpmax=0;
                
                for(int i=0; i<cmp.Length; i++) if(cmpmax < System.Math.Abs(cmp[i])) { cmpmax=System.Math.Abs(cmp[i]); cmpi=i; }
                
                return cmp[cmpi];
            }

            /// <summary>
            /// Forwards to x.CompareTo(y), so the sign convention of CompareTo carries over. Both
            /// arguments must be Schedule instances, or the casts throw InvalidCastException.
            /// </summary>
            public int Compare(object x, object y)
            {
                return ((Schedule)x).CompareTo((Schedule)y);
            }

        #endregion

        #region Access

            /// <summary>
            /// Handles AccessChanged
            /// </summary>
            private bool _accessChanged = true;

            /// <summary>
            /// Gets or sets a value if this object was modified since last retrieve/upload
            /// </summary>
            public Boolean AccessChanged
            {
                // True if the schedule's own flag or any day's flag is set, so an edit to one
                // interval marks the whole schedule for upload.
                get
                {
                    return _accessChanged || _monday.AccessChanged || _tuesday.AccessChanged || _wednesday.AccessChanged || _thursday.AccessChanged || _friday.AccessChanged || _saturday.AccessChanged || _sunday.AccessChanged || _holiday.AccessChanged;
                }
                set
                {
                    _accessChanged = value;
                    // Setting true raises OnAccessChanged but leaves the days alone. Setting false
                    // clears the days too and raises no event, so clearing after an upload resets
                    // the whole tree quietly.
                    if (value)
                    {
                        if (_onAccessChanged != null) _onAccessChanged(this, EventArgs.Empty);
                    }
                    else
                    {
                        _monday.AccessChanged = value;
                        _tuesday.AccessChanged = value;
                        _wednesday.AccessChanged = value;
                        _thursday.AccessChanged = value;
                        _friday.AccessChanged = value;
                        _saturday.AccessChanged = value;
                        _sunday.AccessChanged = value;
                        _holiday.AccessChanged = value;
                    }
                }
            }

            /// <summary>
            /// Handles OnAccessChanged
            /// </summary>
            private event EventHandler _onAccessChanged = null;

            /// <summary>
            /// Is raised when the access property has changed.
            /// </summary>
            public event EventHandler OnAccessChanged
            {
                // Explicit add and remove accessors forward subscriptions to the private
                // _onAccessChanged field, which the AccessChanged setter invokes.
                add
                {
                    _onAccessChanged += value;
                }
                remove
                {
                    _onAccessChanged -= value;
                }
            }

            /// <summary>
            /// Subscribes to each day's OnAccessChanged event so a day edit bubbles up through
            /// _OnAccessChanged. Every constructor reaches this, because the long one chains to
            /// this().
            /// </summary>
            public Schedule()
            {
                _monday.OnAccessChanged += new EventHandler(_OnAccessChanged);
                _tuesday.OnAccessChanged += new EventHandler(_OnAccessChanged);
                _wednesday.OnAccessChanged += new EventHandler(_OnAccessChanged);
                _thursday.OnAccessChanged += new EventHandler(_OnAccessChanged);
                _friday.OnAccessChanged += new EventHandler(_OnAccessChanged);
                _saturday.OnAccessChanged += new EventHandler(_OnAccessChanged);
                _sunday.OnAccessChanged += new EventHandler(_OnAccessChanged);
                _holiday.OnAccessChanged += new EventHandler(_OnAccessChanged);
            }

            /// <summary>
            /// Removes the handlers the constructor added. Delegate removal matches on target and
            /// method, so the new EventHandler instances here find the ones added earlier.
            /// </summary>
            ~Schedule()
            {
                _monday.OnAccessChanged -= new EventHandler(_OnAccessChanged);
                _tuesday.OnAccessChanged -= new EventHandler(_OnAccessChanged);
                _wednesday.OnAccessChanged -= new EventHandler(_OnAccessChanged);
                _thursday.OnAccessChanged -= new EventHandler(_OnAccessChanged);
                _friday.OnAccessChanged -= new EventHandler(_OnAccessChanged);
                _saturday.OnAccessChanged -= new EventHandler(_OnAccessChanged);
                _sunday.OnAccessChanged -= new EventHandler(_OnAccessChanged);
                _holiday.OnAccessChanged -= new EventHandler(_OnAccessChanged);
            }

            /// <summary>
            /// Called when a day reports an access change. Setting AccessChanged to true raises
            /// this schedule's own OnAccessChanged, so subscribers to the schedule hear about
            /// day-level edits.
            /// </summary>
            private void _OnAccessChanged(object sender, EventArgs e)
            {
                AccessChanged = true;
            }

        #endregion
    }
}
