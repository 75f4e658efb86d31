/*
 * Stores a time of day as an hour byte and a minute byte, parses it from "hh:mm" text, formats it
 * back, and compares two times. It sits at the bottom of the schedule change chain: writing a
 * different Hour or Minute sets Changed, and a rise from false to true raises OnChanged for the
 * owning interval. Unlike the higher levels, clearing Changed here has nothing below it to reset.
 */
using System;

using TF.XmlLoadSave;
using RALLARIO.ISqlLoadSave;

namespace RenvaRex.Classes
{
    [System.ComponentModel.TypeConverter(typeof(ScheduleTimeConverter))]
    public class ScheduleTime : XmlLoadSave, IChanged, IHiTClass, IComparable, ISqlLoadSave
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
                    if (Changed)
                    {
                        if (OnChanged != null)
                            OnChanged(this, EventArgs.Empty);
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

        private byte _minute;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public byte Minute
        {
            get { return _minute; }
            set
            {
                // Only a differing value counts as a change; the constructor with arguments writes
                // the fields directly and raises nothing.
                if (_minute != value)
                {
                    _minute = value;
                    Changed = true;
                }
            }
        }

        private byte _hour;
        [XmlSerializable]
        [SqlSerializable(order: 0)]
        public byte Hour
        {
            get { return _hour; }
            set
            {
                if (_hour != value)
                {
                    _hour = value;
                    Changed = true;
                }
            }
        }
        public ScheduleTime() { }

        public ScheduleTime(byte hour, byte minute)
            : this()
        {
            _hour = hour;
            _minute = minute;
        }

        public override string ToString()
        {
            // Pads both parts to two digits and puts spaces around the colon, so 8 and 5 give "08
            // : 05". Parse accepts this text back because it trims each part.
            return String.Format("{0} : {1}", _hour.ToString("00"), _minute.ToString("00"));
        }

        /// <summary>
        /// Parse the text representation of time in format "hh:mm".
        /// </summary>
        /// <param name="value">Text representation of time in format "hh:mm".</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException">The format of s is invalid.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">hour or minute less than 0 or greater than 23 or 59 respectively.</exception>
        public static ScheduleTime Parse(string value)
        {
            try
            {
                byte h = 0;
                byte m = 0;
                // Empty parts are dropped, so "8::30" still yields two parts and parses as 08:30.
                // Inputs such as "8" or "8:30:00" fail the count check with ArgumentException, and
                // a null value throws NullReferenceException at Split.
                string[] a = value.Split(":".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (a.Length == 2)
                {
                    // Byte.TryParse rejects signs, letters and values over 255, so "-1:00" and
                    // "300:00" end in ArgumentException rather than the range exception.
                    if (Byte.TryParse(a[0].Trim(), out h))
                    {
                        if (Byte.TryParse(a[1].Trim(), out m))
                        {
                            // Hour 24 is accepted and its minute is forced to 0, so "24:30" parses
                            // as 24:00; "25:00" raises ArgumentOutOfRangeException for Hour.
                            if (h >= 0 && h <= 24)
                            {
                                if (m >= 0 && m <= 59)
                                {
                                    if (h == 24)
                                        m = 0;
                                    return new ScheduleTime(h, m);
                                }
                                else
                                    throw new ArgumentOutOfRangeException("Minute", m, "Invalid value of the \"Minute\" parameter.");
                            }
                            else
                                throw new ArgumentOutOfRangeException("Hour", h, "Invalid value of the \"Hour\" parameter.");
                        }
                        else
                            throw new ArgumentException(String.Format("Invalid format string format \"{0}\".", value));
                    }
                    else
                        throw new ArgumentException(String.Format("Invalid format string format \"{0}\".", value));
                }
                else
                    throw new ArgumentException(String.Format("Invalid format string format \"{0}\".", value));
            }
            catch
            {
                throw;
            }
        }

        public int CompareTo(object obj)
        {
            // Hour is weighted by 256, which exceeds any byte minute, so the hour decides first.
            // The result is the other time minus this one: this 08:00 against 09:30 gives
            // (9*256+30)-(8*256+0) = 286, a positive value, so sorting with it puts later times
            // first. A non-ScheduleTime argument throws InvalidCastException.
            return ((ScheduleTime)obj).Hour * 256 + ((ScheduleTime)obj).Minute - (this.Hour * 256 + this.Minute);
        }

        public void CopyTo(ScheduleTime target)
        {
            // Both the hour and the minute go through the properties and can mark the target
            // changed.
            target.Hour = this.Hour;
            target.Minute = this.Minute;
        }

        public int MinDatabaseVersion { get { return 0; } }
    }
}
