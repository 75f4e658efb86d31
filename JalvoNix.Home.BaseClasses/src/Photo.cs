/*
 * A stored photo of a person, linked by Id_Person and placed by Order. Its image is held as a byte
 * array, and Flags bit 0x01 marks it deleted. Scalar setters mark it changed only when the value
 * differs, while BitmapData marks it changed on every write.
 */
namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// A photo of a person (Fotka). Flags bit 0x01 marks a deleted photo.
    /// </summary>
    public class Photo
    {
        /// <summary>
        /// Starts true, so a new photo counts as changed until a caller clears Changed.
        /// </summary>
        private bool _changed = true;
        private int _id = 0;
        private int _idPerson = 0;
        private int _order = 0;
        private int _flags = 0;
        private string _originalFileName = string.Empty;
        /// <summary>
        /// Starts as an empty array rather than null; it can become null only if a caller assigns
        /// null.
        /// </summary>
        private byte[] _bitmapData = new byte[0];

        public Photo()
        {
        }

        public Photo(int id, int idPerson, int order, int flags, string originalFileName, byte[] bitmapData)
        {
            _id = id;
            _idPerson = idPerson;
            _order = order;
            _flags = flags;
            _originalFileName = originalFileName;
            // Keeps the caller's array as given, so later edits to that array show here without
            // marking Changed.
            _bitmapData = bitmapData;
        }

        public int Id { get { return _id; } set { if (_id != value) { _id = value; _changed = true; } } }
        public int Id_Person { get { return _idPerson; } set { if (_idPerson != value) { _idPerson = value; _changed = true; } } }
        public int Order { get { return _order; } set { if (_order != value) { _order = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }
        public string OriginalFileName { get { return _originalFileName; } set { if (_originalFileName != value) { _originalFileName = value; _changed = true; } } }
        /// <summary>
        /// Arrays compare by reference, so this setter skips the comparison and marks the photo
        /// changed on every assignment, even of the same array.
        /// </summary>
        public byte[] BitmapData { get { return _bitmapData; } set { _bitmapData = value; _changed = true; } }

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
    }
}
