/*
 * A presence record linking a person, an area and an optional event at one time, with long ids for
 * itself, for the record it replaces and for the event. Flags carries persisted states through the
 * Deleted, Modified and IsExit properties. Changed is separate in-memory tracking: it starts true,
 * and each setter sets it only when a value differs.
 */
using System;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// A presence record of a person in an area (Pritomnost). Flags bit 0x01 marks a deleted
    /// record, bit 0x02 a record edited by hand, bit 0x04 an exit.
    /// </summary>
    public class Presence
    {
        /// <summary>
        /// This is in-memory tracking only, distinct from the Modified bit stored in Flags.
        /// </summary>
        private bool _changed = true;
        private long _id = 0;
        private long _idPresence = 0;
        private int _idArea = 0;
        private int _idPerson = 0;
        private long _idEvent = 0;
        private int _flags = 0;
        /// <summary>
        /// DateTime.MinValue stands for a time not yet set on both timestamps.
        /// </summary>
        private DateTime _presenceDateTime = DateTime.MinValue;
        private DateTime _modifiedDateTime = DateTime.MinValue;

        public long Id { get { return _id; } set { if (_id != value) { _id = value; _changed = true; } } }

        /// <summary>
        /// The record this one replaces
        /// </summary>
        public long Id_Presence { get { return _idPresence; } set { if (_idPresence != value) { _idPresence = value; _changed = true; } } }
        public int IdArea { get { return _idArea; } set { if (_idArea != value) { _idArea = value; _changed = true; } } }
        public int IdPerson { get { return _idPerson; } set { if (_idPerson != value) { _idPerson = value; _changed = true; } } }
        public long IdEvent { get { return _idEvent; } set { if (_idEvent != value) { _idEvent = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }
        public DateTime PresenceDateTime { get { return _presenceDateTime; } set { if (_presenceDateTime != value) { _presenceDateTime = value; _changed = true; } } }
        public DateTime ModifiedDateTime { get { return _modifiedDateTime; } set { if (_modifiedDateTime != value) { _modifiedDateTime = value; _changed = true; } } }

        public bool Deleted
        {
            get { return (_flags & 0x01) != 0; }
            // The flag properties write through Flags, so only their own bit changes: Flags 0x04
            // with Modified set to true becomes 0x06, and Changed is set only when the bit flips.
            set { Flags = value ? _flags | 0x01 : _flags & ~0x01; }
        }

        public bool IsExit
        {
            get { return (_flags & 0x04) != 0; }
            set { Flags = value ? _flags | 0x04 : _flags & ~0x04; }
        }

        public bool Modified
        {
            get { return (_flags & 0x02) != 0; }
            set { Flags = value ? _flags | 0x02 : _flags & ~0x02; }
        }

        /// <summary>
        /// The setter stores the value without comparing it; only this setter sets Changed back to
        /// false.
        /// </summary>
        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }
    }
}
