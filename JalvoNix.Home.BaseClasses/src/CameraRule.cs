/*
 * Records which camera should take a picture when a given module reports a given event type, and
 * after what delay. Setters mark the rule Changed only when a value differs, so callers can save
 * only edited rules. The event type uses the codes in EventDescription.EventTypes.
 */
namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// When a camera takes a picture (KameraPravidlo): an event of a module, after a delay in
    /// seconds. Flags bit 0x01 marks a deleted rule.
    /// </summary>
    public class CameraRule
    {
        /// <summary>
        /// Starts true, and the full constructor does not clear it, so rules built from stored data
        /// start as changed.
        /// </summary>
        private bool _changed = true;
        private int _id = 0;
        private string _name = string.Empty;
        private string _description = string.Empty;
        private int _idCamera = 0;
        private int _idModule = 0;
        /// <summary>
        /// Undefined (0) means no event has been chosen yet.
        /// </summary>
        private EventDescription.EventTypes _eventType = EventDescription.EventTypes.Undefined;
        /// <summary>
        /// This is the delay in seconds, according to the type summary. Zero means no wait.
        /// </summary>
        private int _delay = 0;
        private int _flags = 0;

        public CameraRule()
        {
        }

        public CameraRule(int id, string name, string description, int idCamera, int idModule, EventDescription.EventTypes eventType, int delay, int flags)
        {
            _id = id;
            _name = name;
            _description = description;
            _idCamera = idCamera;
            _idModule = idModule;
            _eventType = eventType;
            _delay = delay;
            _flags = flags;
        }

        public int Id { get { return _id; } set { if (_id != value) { _id = value; _changed = true; } } }
        public string Name { get { return _name; } set { if (_name != value) { _name = value; _changed = true; } } }
        public string Description { get { return _description; } set { if (_description != value) { _description = value; _changed = true; } } }
        public int IdCamera { get { return _idCamera; } set { if (_idCamera != value) { _idCamera = value; _changed = true; } } }
        public int IdModule { get { return _idModule; } set { if (_idModule != value) { _idModule = value; _changed = true; } } }
        /// <summary>
        /// Comparing enum values means setting the same event type again leaves Changed untouched.
        /// </summary>
        public EventDescription.EventTypes EventType { get { return _eventType; } set { if (_eventType != value) { _eventType = value; _changed = true; } } }
        public int Delay { get { return _delay; } set { if (_delay != value) { _delay = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        public override string ToString()
        {
            // The rule's name is what lists show for it.
            return _name;
        }
    }
}
