/*
 * Represents one day of a schedule as two time intervals, each a ScheduleInterval with a start and
 * a stop ScheduleTime. The day listens to both intervals and sets its own Changed when either
 * reports a change, which is how the owning Schedule learns of the edit. Clearing Changed resets
 * both intervals. The From and To properties are shortcuts onto the interval endpoints.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using TF.XmlLoadSave;
using RALLARIO.ISqlLoadSave;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Classes
{
    public class ScheduleDay : XmlLoadSave, IChanged, IHiTClass, ISqlLoadSave
    {
        private bool _changed = true;
        public event EventHandler OnChanged;
        public bool Changed
        {
            get { return _changed; }
            set
            {
                if (_changed != value)
                {
                    _changed = value;
                    if (_changed)
                    {
                        if (OnChanged != null)
                            OnChanged(this, EventArgs.Empty);
                    }
                    else
                    {
                        _interval1.Changed = false;
                        _interval2.Changed = false;
                    }
                }
            }
        }
        private object _tag;

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        private ScheduleInterval _interval1;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public ScheduleInterval Interval1
        {
            get { return _interval1; }
        }

        private ScheduleInterval _interval2;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public ScheduleInterval Interval2
        {
            get { return _interval2; }
        }

        private int _index;
        public string DayName
        {
            // DayNames starts at Sunday, so indexes 1 to 6 map directly to Monday to Saturday.
            // Index 7 is sent to position 0 for Sunday, and 8 takes the holiday text. For example,
            // index 3 reads DayNames[3], Wednesday in the current culture. An index of 9 or more
            // throws IndexOutOfRangeException.
            get { return _index == 8 ? DiaText.rsHoliday : _index == 7 ? CultureInfo.CurrentCulture.DateTimeFormat.DayNames[0] : CultureInfo.CurrentCulture.DateTimeFormat.DayNames[_index]; }
        }
        public ScheduleDay(int index)
        {
            _index = index;
            _interval1 = new ScheduleInterval();
            _interval2 = new ScheduleInterval();
            _interval1.OnChanged += new EventHandler(_interval_OnChanged);
            _interval2.OnChanged += new EventHandler(_interval_OnChanged);
        }

        public ScheduleTime From1
        {
            get { return _interval1.Start; }
            set
            {
                // Copies hour and minute into the existing time rather than replacing it, so the
                // OnChanged subscription made in the constructor keeps working. Each write marks
                // the interval changed only when the value differs.
                _interval1.Start.Hour = value.Hour;
                _interval1.Start.Minute = value.Minute;
            }
        }

        public ScheduleTime To1
        {
            get { return _interval1.Stop; }
            set
            {
                _interval1.Stop.Hour = value.Hour;
                _interval1.Stop.Minute = value.Minute;
            }
        }

        public ScheduleTime From2
        {
            get { return _interval2.Start; }
            set
            {
                _interval2.Start.Hour = value.Hour;
                _interval2.Start.Minute = value.Minute;
            }
        }

        public ScheduleTime To2
        {
            get { return _interval2.Stop; }
            set
            {
                _interval2.Stop.Hour = value.Hour;
                _interval2.Stop.Minute = value.Minute;
            }
        }


        private void _interval_OnChanged(object sender, EventArgs e)
        {
            Changed = true;
        }

        public override string ToString()
        {
            return String.Format("{0}: {1}, {2}", DayName, _interval1.ToString(), _interval2.ToString());
        }

        public void CopyTo(ScheduleDay target)
        {
            // Copies the four times; the target keeps its own index and therefore its own day
            // name.
            _interval1.CopyTo(target.Interval1);
            _interval2.CopyTo(target.Interval2);
        }

        public int MinDatabaseVersion { get { return 0; } }
    }
}
