/*
 * A yearly holiday record whose setters mark it changed only when a value really differs, while a
 * new object starts out changed. The default name comes from the static rsHoliday, which carries
 * the Translatable attribute. GetNames and LoadStrings pass the object to TranslationManager, so
 * the translation layer can read and fill its translatable strings.
 */
using System.Collections.Specialized;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// A yearly holiday (Svatek): day and month.
    /// </summary>
    public class Holiday : ITranslatable
    {
        /// <summary>
        /// This static is read by the _name initializer each time a Holiday is built, so a new
        /// holiday takes whatever value rsHoliday holds at that moment.
        /// </summary>
        [Translatable]
        static string rsHoliday = "Holiday";

        /// <summary>
        /// Starts true, so a fresh object counts as changed until a caller sets Changed to false.
        /// </summary>
        private bool _changed = true;
        private int _id = 0;
        private int _day = 1;
        private int _month = 1;
        private string _name = rsHoliday;
        private int _flags = 0;

        public Holiday()
        {
        }

        /// <summary>
        /// Assigns the fields directly rather than through the setters, so _changed keeps its
        /// initial true and no values are checked.
        /// </summary>
        public Holiday(int id, int day, int month, string name)
        {
            _id = id;
            _day = day;
            _month = month;
            _name = name;
        }

        /// <summary>
        /// Each setter compares before it stores, so writing the same value again leaves Changed as
        /// it was.
        /// </summary>
        public int Id { get { return _id; } set { if (_id != value) { _id = value; _changed = true; } } }
        public int Day { get { return _day; } set { if (_day != value) { _day = value; _changed = true; } } }
        public int Month { get { return _month; } set { if (_month != value) { _month = value; _changed = true; } } }
        public string Name { get { return _name; } set { if (_name != value) { _name = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        public override string ToString()
        {
            // With day 24, month 12 and name "X" this gives "24. 12. - X".
            return string.Format("{0}. {1}. - {2}", _day, _month, _name);
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        public void LoadStrings()
        {
            // The object is passed twice, as both arguments TranslationManager.LoadStrings takes.
            TranslationManager.LoadStrings(this, this);
        }
    }
}
