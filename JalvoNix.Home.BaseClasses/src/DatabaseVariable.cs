/*
 * Holds one named setting with a string value and flags, and marks it Changed when any of them
 * really changes.
 */
namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// A named setting kept in the database (Promenna).
    /// </summary>
    public class DatabaseVariable
    {
        /// <summary>
        /// Starts true, so a variable made by the constructor counts as unsaved.
        /// </summary>
        private bool _changed = true;
        private string _name;
        private string _value;
        private int _flags;

        public DatabaseVariable(string name, string value, int flags)
        {
            _name = name;
            _value = value;
            _flags = flags;
        }

        public string Name { get { return _name; } set { if (_name != value) { _name = value; _changed = true; } } }
        /// <summary>
        /// String != compares by value, so assigning equal text does not mark the variable changed.
        /// </summary>
        public string Value { get { return _value; } set { if (_value != value) { _value = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }
    }
}
