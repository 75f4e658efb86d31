/*
 * Holds one entry or exit status for a date, together with the Presence records that make it up,
 * and checks whether a given record already belongs to it.
 */
using System;
using System.Collections.Generic;
using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Forms
{
    /// <summary>
    /// One entry or exit of a day: the records that make it (none when missing, several when
    /// ambiguous).
    /// </summary>
    public class PresenceEvent
    {
        private PresenceStatuses _status;
        private DateTime _date;
        private List<Presence> _presenceList = new List<Presence>();

        public PresenceEvent(PresenceStatuses status, DateTime date)
        {
            _status = status;
            _date = date;
        }

        public PresenceStatuses Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public DateTime Date
        {
            get { return _date; }
        }

        /// <summary>
        /// The live list is returned, so callers add and remove records on it directly.
        /// </summary>
        public List<Presence> PresenceList
        {
            get { return _presenceList; }
        }

        /// <summary>
        /// Linear search by Id; returns false for an empty list.
        /// </summary>
        public bool ContainsPresenceId(long id)
        {
            foreach (Presence presence in _presenceList)
                if (presence.Id == id)
                    return true;
            return false;
        }
    }
}
