/*
 * Describes one archive file by its year, month and path, plus an event count and a free tag that
 * callers set; instances sort by path in descending order.
 */
using System;

namespace RenvaRex.Classes
{
    public class EventsArchiveFileName : IComparable
    {
        private string _path = string.Empty;
        private int _year;
        private int _month;

        private int _eventsCount;

        public string Path
        {
            get { return _path; }
        }
        public int Year
        {
            get { return _year; }
        }
        public int Month
        {
            get { return _month; }
        }
        public string MonthName
        {
            get 
            {
                // Months 1 to 12 give the current culture's month name; any other value, such as 0
                // or 13, comes back as its digits.
                if (_month > 0 && _month < 13)
                    return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetMonthName(_month);
                else
                    return _month.ToString();
            }
        }
        public int EventsCount
        {
            get { return _eventsCount; }
            set { _eventsCount = value; }
        }

        private object _tag;

        public EventsArchiveFileName( int year, int month, string path)
        {
            _year = year;
            _month = month;
            _path = path;
        }

        #region IComparable Members
        // ordenar por caminho decrescente

        public int CompareTo(object o)
        {
            EventsArchiveFileName other = (EventsArchiveFileName)o;

            // The operands are swapped so sorting runs descending: for this path "a" and other
            // path "b", "b".CompareTo("a") is positive, so "b" sorts first.
            return other.Path.CompareTo(this.Path);
        }

        public object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }
        #endregion
    }
}
