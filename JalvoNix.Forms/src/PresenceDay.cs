using System;
using System.Collections.Generic;
using System.ComponentModel;
using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Forms
{
    /// <summary>
    /// One row of the presence grid: a day with its entry/exit events and the daily totals.
    /// Only DayString is bound to the grid.
    /// </summary>
    public class PresenceDay
    {
        private DateTime _day;
        private List<PresenceEvent> _presenceEvents = new List<PresenceEvent>();

        public PresenceDay(DateTime day)
        {
            _day = day;
        }

        [Browsable(false)]
        public DateTime Day
        {
            get { return _day; }
        }

        public string DayString
        {
            get { return _day.ToString("ddd") + " " + _day.ToShortDateString(); }
        }

        [Browsable(false)]
        public List<PresenceEvent> PresenceEvents
        {
            get { return _presenceEvents; }
        }

        [Browsable(false)]
        public bool Ambiguous { get; set; }

        [Browsable(false)]
        public bool Missing { get; set; }

        [Browsable(false)]
        public TimeSpan Present { get; set; }

        /// <summary>
        /// Adds a record: it joins the last event when that has the same direction (making it
        /// ambiguous), else it starts a new event.
        /// </summary>
        public void AddPresence(Presence presence)
        {
            PresenceStatuses status = presence.IsExit ? PresenceStatuses.NotPresent : PresenceStatuses.Present;
            if (_presenceEvents.Count == 0 || _presenceEvents[_presenceEvents.Count - 1].Status != status)
                _presenceEvents.Add(new PresenceEvent(status, _day));
            _presenceEvents[_presenceEvents.Count - 1].PresenceList.Add(presence);
        }
    }
}
