/*
 * Holds the settings of one communication line. Every setter marks the line Changed only when the
 * new value differs, so callers can find edited lines and then clear Changed themselves. Bypass is
 * a view over bit 0x02 of Flags, and GetHWDescription formats where the line connects according to
 * Type.
 */
namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// A communication line (Linka): a serial port (Param0 the port) or a network converter
    /// (Param0 the address, Param1 the port). Flags bit 0x02 bypasses the line.
    /// </summary>
    public class Line
    {
        /// <summary>
        /// Only two distinct values exist, and the other names are aliases: AccessPoint, Monocable,
        /// SerialLine and ConUSBserial equal Serial, while NetworkLine and ConLan equal Network, so
        /// code cannot tell aliases apart.
        /// </summary>
        public enum LineTypes : int
        {
            Serial = 0,
            Network = 1,
            AccessPoint = Serial,
            Monocable = Serial,
            NetworkLine = Network,
            SerialLine = Serial,
            ConUSBserial = Serial,
            ConLan = Network
        }

        /// <summary>
        /// Starts true, so a newly built line counts as changed until this is cleared.
        /// </summary>
        private bool _changed = true;
        private int _id = 0;
        private LineTypes _type = LineTypes.Serial;
        private string _name = string.Empty;
        private string _param0 = string.Empty;
        private string _param1 = string.Empty;
        private string _note = string.Empty;
        private int _flags = 0;
        private int _timeout = 750;

        public int Id { get { return _id; } set { if (_id != value) { _id = value; _changed = true; } } }
        public LineTypes Type { get { return _type; } set { if (_type != value) { _type = value; _changed = true; } } }
        public string Name { get { return _name; } set { if (_name != value) { _name = value; _changed = true; } } }
        public string Param0 { get { return _param0; } set { if (_param0 != value) { _param0 = value; _changed = true; } } }
        public string Param1 { get { return _param1; } set { if (_param1 != value) { _param1 = value; _changed = true; } } }
        public string Note { get { return _note; } set { if (_note != value) { _note = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }

        /// <summary>
        /// Response timeout in milliseconds
        /// </summary>
        public int Timeout { get { return _timeout; } set { if (_timeout != value) { _timeout = value; _changed = true; } } }

        public bool Bypass
        {
            get { return (_flags & 0x02) != 0; }
            // Goes through the Flags setter, so Changed is set only when the bit actually flips,
            // and other bits are kept; for example, flags 0x05 with Bypass set to true become
            // 0x07.
            set { Flags = value ? _flags | 0x02 : _flags & ~0x02; }
        }

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        /// <summary>
        /// Name and where the line is connected, e.g. "Line 1 (COM1)" or "Line 2 (127.0.0.1:10001)"
        /// </summary>
        public string GetHWDescription()
        {
            // Every alias of Serial takes this branch; any other Type value gets the address:port
            // form.
            if (_type == LineTypes.Serial)
                return string.Format("{0} ({1})", _name, _param0);
            return string.Format("{0} ({1}:{2})", _name, _param0, _param1);
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
