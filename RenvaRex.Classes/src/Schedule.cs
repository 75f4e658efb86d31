/*
 * Models a weekly schedule as a numbered, named set of eight ScheduleDay objects: Monday through
 * Sunday plus a holiday day. Each day holds two intervals of ScheduleTime values. Change tracking
 * flows upward: a time raises OnChanged, its interval sets Changed, then the day, and the schedule
 * finally raises its own OnChanged. Clearing Changed flows the other way and resets every day,
 * interval and time. Every level starts with Changed true and raises OnChanged only on a rise from
 * false to true, so no event fires until the flags have been cleared once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using TF.XmlLoadSave;
using RALLARIO.ISqlLoadSave;

namespace RenvaRex.Classes
{
    public class Schedule : XmlLoadSave, IChanged, IHiTClass, ISqlLoadSave
    {
        private bool _changed = true;
        public event EventHandler OnChanged;
        public bool Changed
        {
            get { return _changed; }
            set
            {
                // The equality guard makes repeats harmless: setting true again raises nothing,
                // and setting false again does not walk the days a second time.
                if (_changed != value)
                {
                    _changed = value;
                    if (_changed)
                    {
                        if (OnChanged != null)
                            OnChanged(this, EventArgs.Empty);
                    }
                    else
                        foreach (ScheduleDay day in Days)
                            day.Changed = false;
                }
            }
        }
        private object _tag;

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        private const byte MaxSchedules = 64;
        private byte _number;
        [XmlSerializable]
        [SqlSerializable(order:0, primaryKey: true)]
        public byte Number
        {
            get { return _number; }
            // Unlike Shortcut and Name, assigning Number never sets Changed, so renumbering alone
            // leaves the flag as it was.
            set
            {
                _number = value;
            }
        }
        private string _shortcut = String.Empty;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        [StringLength(25)]
        public string Shortcut
        {
            get { return _shortcut; }
            set
            {
                // Assigning the same text again does nothing and does not mark the schedule
                // changed.
                if (_shortcut != value)
                {
                    _shortcut = value;
                    Changed = true;
                }
            }
        }
        private string _name = String.Empty;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        [StringLength(80)]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    Changed = true;
                }
            }
        }

        private ScheduleDay _monday;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public ScheduleDay Monday
        {
            get { return _monday; }
        }

        private ScheduleDay _tuesday;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public ScheduleDay Tuesday
        {
            get { return _tuesday; }
        }

        private ScheduleDay _wednesday;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public ScheduleDay Wednesday
        {
            get { return _wednesday; }
        }

        private ScheduleDay _thursday;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public ScheduleDay Thursday
        {
            get { return _thursday; }
        }

        private ScheduleDay _friday;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public ScheduleDay Friday
        {
            get { return _friday; }
        }

        private ScheduleDay _saturday;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public ScheduleDay Saturday
        {
            get { return _saturday; }
        }

        private ScheduleDay _sunday;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public ScheduleDay Sunday
        {
            get { return _sunday; }
        }

        private ScheduleDay _holiday;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public ScheduleDay Holiday
        {
            get { return _holiday; }
        }
        public Schedule()
            : base()
        {
            // Each day gets a fixed index: 1 for Monday through 7 for Sunday, and 8 for the
            // holiday. ScheduleDay uses this index to pick its display name. The same handler is
            // attached to all eight days below, so an edit to any day marks the schedule.
            _monday = new ScheduleDay(1);
            _tuesday = new ScheduleDay(2);
            _wednesday = new ScheduleDay(3);
            _thursday = new ScheduleDay(4);
            _friday = new ScheduleDay(5);
            _saturday = new ScheduleDay(6);
            _sunday = new ScheduleDay(7);
            _holiday = new ScheduleDay(8);

            _monday.OnChanged += new EventHandler(_day_OnChanged);
            _tuesday.OnChanged += new EventHandler(_day_OnChanged);
            _wednesday.OnChanged += new EventHandler(_day_OnChanged);
            _thursday.OnChanged += new EventHandler(_day_OnChanged);
            _friday.OnChanged += new EventHandler(_day_OnChanged);
            _saturday.OnChanged += new EventHandler(_day_OnChanged);
            _sunday.OnChanged += new EventHandler(_day_OnChanged);
            _holiday.OnChanged += new EventHandler(_day_OnChanged);
        }

        public Schedule(string name, byte number)
            : this()
        {
            // Writes the fields directly, so name and number are stored without going through
            // Changed; chaining to this() ensures the eight days already exist.
            _name = name;
            _number = number;
        }

        private List<ScheduleDay> _days;
        public List<ScheduleDay> Days
        {
            get
            {
                // Built once on first read, in day-index order; CopyTo relies on both schedules
                // listing their days in this same order.
                if (_days == null)
                {
                    _days = new List<ScheduleDay>();
                    _days.Add(_monday);
                    _days.Add(_tuesday);
                    _days.Add(_wednesday);
                    _days.Add(_thursday);
                    _days.Add(_friday);
                    _days.Add(_saturday);
                    _days.Add(_sunday);
                    _days.Add(_holiday);
                }
                return _days;
            }
        }
        private void _day_OnChanged(object sender, EventArgs e)
        {
            // Raises this schedule's OnChanged only if the schedule was clean before.
            Changed = true;
        }

        public override string ToString()
        {
            // The newline is argument {11}, so one value is reused between all the days; each
            // day's text comes from ScheduleDay.ToString.
            return String.Format("Shedule {0} - \"{1}\" (\"{2}\"){11}Monday: {3}{11}Tuesday: {4}{11}Wednesday: {5}{11}Thrusday: {6}{11}" +
                "Friday: {7}{11}Saturday: {8}{11}Sunday: {9}{11}Holiday: {10}",
                _number, _name, _shortcut, _monday, _tuesday, _wednesday, _thursday, _friday, _saturday, _sunday, _holiday, Environment.NewLine);
        }

        public string ComboBoxString
        {
            get
            {
                // Falls back from shortcut to name to number. For example, Shortcut "" and Name
                // "Office" give "Office", and both empty with Number 3 give "3".
                if (!String.IsNullOrEmpty(_shortcut)) return _shortcut;
                if (!String.IsNullOrEmpty(_name)) return _name;
                return _number.ToString();
            }
        }

        public void CopyTo(Schedule target)
        {
            // Copies only the day intervals, pairing days by position; the target's Number, Name
            // and Shortcut stay as they were. Both sides always have eight days, since every
            // constructor builds them.
            for (int i = 0; i < Days.Count; i++)
                Days[i].CopyTo(target.Days[i]);
        }

        public int MinDatabaseVersion { get { return 0; } }
    }
}
