/*
 * Holds one start-stop pair of ScheduleTime values within a day. Edits to either time bubble up
 * through OnChanged into this interval's Changed, and clearing Changed resets both times.
 */
using System;
using System.Collections.Generic;

using TF.XmlLoadSave;
using RALLARIO.ISqlLoadSave;

namespace RenvaRex.Classes
{
    public class ScheduleInterval : XmlLoadSave, IChanged, IHiTClass, ISqlLoadSave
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
                        // Both endpoints are reset so that a later edit to either one can raise
                        // OnChanged again, since ScheduleTime only announces a rise from false to
                        // true.
                        _start.Changed = false;
                        _stop.Changed = false;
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

        private ScheduleTime _start;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public ScheduleTime Start
        {
            get { return _start; }
            set
            {
                _start = value;
            }
        }

        private ScheduleTime _stop;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public ScheduleTime Stop
        {
            get { return _stop; }
            set
            {
                _stop = value;
            }
        }

        public ScheduleInterval()
        {
            _start = new ScheduleTime();
            _stop = new ScheduleTime();
            _start.OnChanged += new EventHandler(_interval_OnChanged);
            _stop.OnChanged += new EventHandler(_interval_OnChanged);
        }

        private void _interval_OnChanged(object sender, EventArgs e)
        {
            Changed = true;
        }

        public override string ToString()
        {
            // Gives text such as "08 : 00 - 16 : 30", using ScheduleTime's two-digit hour and
            // minute format.
            return String.Format("{0} - {1}", _start.ToString(), _stop.ToString());
        }

        public void CopyTo(ScheduleInterval target)
        {
            // Writes go through the target times' Hour and Minute properties, so the target
            // interval can be marked changed, and only where a value differs.
            _start.CopyTo(target.Start);
            _stop.CopyTo(target.Stop);
        }

        public int MinDatabaseVersion { get { return 0; } }
	}
}
