using RALLARIO.Winform.Utils;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// An access card (Karta), possibly assigned to a person. Flags bit 0x01 marks a deleted
    /// card, bit 0x02 a card that raises an alarm.
    /// </summary>
    public class Card
    {
        private bool _changed = true;
        private int _id = 0;
        private int _idPerson = 0;
        private CardCode _code = new CardCode();
        private string _description = string.Empty;
        private int _flags = 0;

        public Card()
        {
        }

        /// <param name="code">Card code as hexadecimal text</param>
        public Card(int id, int idPerson, string code, string description, int flags)
        {
            _id = id;
            _idPerson = idPerson;
            _code = CardCode.Parse(code);
            _description = description;
            _flags = flags;
        }

        public int Id { get { return _id; } set { if (_id != value) { _id = value; _changed = true; } } }
        public int IdPerson { get { return _idPerson; } set { if (_idPerson != value) { _idPerson = value; _changed = true; } } }
        [Importable("rsiCardCode")]
        public CardCode Code { get { return _code; } set { _code = value; _changed = true; } }
        [Importable("rsiCardDescription")]
        public string Description { get { return _description; } set { if (_description != value) { _description = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }

        public bool Deleted
        {
            get { return (_flags & 0x01) != 0; }
            set { Flags = value ? _flags | 0x01 : _flags & ~0x01; }
        }

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        /// <summary>
        /// Free use for the user interface
        /// </summary>
        public object Tag { get; set; }

        public override string ToString()
        {
            return _description.Length > 0 ? string.Format("{0} [{1}]", _description, _code) : _code.ToString();
        }
    }
}
