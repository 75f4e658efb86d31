/*
 * A person record whose setters store a value only when it differs and then mark the person
 * changed, while new objects start changed. The string properties and Pin carry an Importable
 * attribute with a string key; Id, Flags, Expiration and PhotosCount have none. Deleted and
 * AccessBlocked are views over Flags bits. PhotosCount is kept apart from change tracking.
 */
using System;
using RALLARIO.Winform.Utils;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// A user of the system (Osoba). Flags bit 0x01 marks a deleted person, bit 0x02 a person
    /// whose access is blocked.
    /// </summary>
    public class Person
    {
        /// <summary>
        /// Starts true, so a newly built person counts as changed until a caller clears Changed.
        /// </summary>
        private bool _changed = true;
        private int _id = 0;
        private string _title1 = string.Empty;
        private string _title2 = string.Empty;
        private string _name1 = string.Empty;
        private string _name2 = string.Empty;
        private string _family = string.Empty;
        private string _note = string.Empty;
        private string _building = string.Empty;
        private string _entrance = string.Empty;
        private string _flat = string.Empty;
        private string _phone = string.Empty;
        private string _email = string.Empty;
        private int _flags = 0;
        private int _pin = 0;
        private DateTime _expiration = DateTime.MinValue;
        private int _photosCount = 0;

        public Person()
        {
        }

        /// <summary>
        /// The parameter order (name1, name2 before title1, title2) differs from the field order,
        /// so callers must match it by position. Values are assigned directly without any check,
        /// and _changed stays true.
        /// </summary>
        public Person(int id, string name1, string name2, string title1, string title2, string family, string note, string building, string entrance, string flat, string phone, string email, int flags, int pin, DateTime expiration, int photosCount)
        {
            _id = id;
            _name1 = name1;
            _name2 = name2;
            _title1 = title1;
            _title2 = title2;
            _family = family;
            _note = note;
            _building = building;
            _entrance = entrance;
            _flat = flat;
            _phone = phone;
            _email = email;
            _flags = flags;
            _pin = pin;
            _expiration = expiration;
            _photosCount = photosCount;
        }

        public int Id { get { return _id; } set { if (_id != value) { _id = value; _changed = true; } } }
        [Importable("rsiTitle1")]
        public string Title1 { get { return _title1; } set { if (_title1 != value) { _title1 = value; _changed = true; } } }
        [Importable("rsiTitle2")]
        public string Title2 { get { return _title2; } set { if (_title2 != value) { _title2 = value; _changed = true; } } }
        [Importable("rsiName1")]
        public string Name1 { get { return _name1; } set { if (_name1 != value) { _name1 = value; _changed = true; } } }
        [Importable("rsiName2")]
        public string Name2 { get { return _name2; } set { if (_name2 != value) { _name2 = value; _changed = true; } } }
        [Importable("rsiFamily")]
        public string Family { get { return _family; } set { if (_family != value) { _family = value; _changed = true; } } }
        [Importable("rsiNote")]
        public string Note { get { return _note; } set { if (_note != value) { _note = value; _changed = true; } } }
        [Importable("rsiBuilding")]
        public string Building { get { return _building; } set { if (_building != value) { _building = value; _changed = true; } } }
        [Importable("rsiEntrance")]
        public string Entrance { get { return _entrance; } set { if (_entrance != value) { _entrance = value; _changed = true; } } }
        [Importable("rsiFlat")]
        public string Flat { get { return _flat; } set { if (_flat != value) { _flat = value; _changed = true; } } }
        [Importable("rsiPhone")]
        public string Phone { get { return _phone; } set { if (_phone != value) { _phone = value; _changed = true; } } }
        [Importable("rsiEmail")]
        public string Email { get { return _email; } set { if (_email != value) { _email = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }
        /// <summary>
        /// Pin is an int, so any leading zeros typed in an entry are not kept.
        /// </summary>
        [Importable("rsiPIN")]
        public int Pin { get { return _pin; } set { if (_pin != value) { _pin = value; _changed = true; } } }

        /// <summary>
        /// DateTime.MinValue means the access never expires
        /// </summary>
        public DateTime Expiration { get { return _expiration; } set { if (_expiration != value) { _expiration = value; _changed = true; } } }

        /// <summary>
        /// Number of photos that are not deleted, as counted when the person was read
        /// </summary>
        public int PhotosCount { get { return _photosCount; } set { _photosCount = value; } }

        public bool Deleted
        {
            get { return (_flags & 0x01) != 0; }
            // Writing through Flags keeps the other bits and marks Changed only when the bit
            // flips: Flags 0x02 with Deleted set to true becomes 0x03.
            set { Flags = value ? _flags | 0x01 : _flags & ~0x01; }
        }

        public bool AccessBlocked
        {
            get { return (_flags & 0x02) != 0; }
            set { Flags = value ? _flags | 0x02 : _flags & ~0x02; }
        }

        /// <summary>
        /// The setter stores the value without comparing it; only this setter clears the flag.
        /// </summary>
        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        public override string ToString()
        {
            // Family "B" with Name1 "A" gives "B A". With an empty family the leading space is
            // trimmed, so the result is "A", and when both are empty it is an empty string.
            return (_family + " " + _name1).Trim();
        }
    }
}
