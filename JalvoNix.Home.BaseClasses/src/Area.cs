/*
 * Describes one node of the area tree, linked to its parent by IdParent and to a schedule by
 * IdSchedule, with a name and a sort order. Three flag bits are exposed as boolean properties, and
 * every setter marks the object Changed only on a real change.
 */
namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// An area of the site tree (Oblast). Flags bit 0x02 denies access by default, bit 0x04
    /// marks an absence area (being there counts as away), bit 0x08 has presence evaluated.
    /// </summary>
    public class Area
    {
        /// <summary>
        /// Starts true, and the full constructor writes the fields directly, so a newly built area
        /// always counts as changed.
        /// </summary>
        private bool _changed = true;
        private int _id = 0;
        private int _idParent = 0;
        private int _idSchedule = 0;
        private string _name = string.Empty;
        private int _order = 0;
        private int _flags = 0;

        public Area()
        {
        }

        public Area(int id, int idParent, int idSchedule, string name, int order, int flags)
        {
            _id = id;
            _idParent = idParent;
            _idSchedule = idSchedule;
            _name = name;
            _order = order;
            _flags = flags;
        }

        public int Id { get { return _id; } set { if (_id != value) { _id = value; _changed = true; } } }
        public int IdParent { get { return _idParent; } set { if (_idParent != value) { _idParent = value; _changed = true; } } }
        public int IdSchedule { get { return _idSchedule; } set { if (_idSchedule != value) { _idSchedule = value; _changed = true; } } }
        public string Name { get { return _name; } set { if (_name != value) { _name = value; _changed = true; } } }
        public int Order { get { return _order; } set { if (_order != value) { _order = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }

        public bool AccessDenied
        {
            get { return (_flags & 0x02) != 0; }
            // Only bit 0x02 is changed, and the others are kept. For example, Flags 0x06 with
            // AccessDenied = false becomes 0x04.
            set { Flags = value ? _flags | 0x02 : _flags & ~0x02; }
        }

        public bool IsAbsence
        {
            get { return (_flags & 0x04) != 0; }
            // Only bit 0x04 is changed. Flags 0x08 with IsAbsence = true becomes 0x0C.
            set { Flags = value ? _flags | 0x04 : _flags & ~0x04; }
        }

        public bool EvaluatePresence
        {
            get { return (_flags & 0x08) != 0; }
            // Going through Flags means Changed is set only when the bit really flips.
            set { Flags = value ? _flags | 0x08 : _flags & ~0x08; }
        }

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        public override string ToString()
        {
            // The name is what list and tree controls show for this area.
            return _name;
        }
    }
}
