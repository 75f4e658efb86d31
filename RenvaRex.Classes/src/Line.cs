/*
 * Configures one reader line, either serial by COM port number or network by IP address and port,
 * with the Reader objects attached to it. Property setters set Changed on a real change. A true
 * Changed raises OnChanged, while clearing it also clears Changed on every reader. Any reader that
 * reports a change, or any edit to the Readers list, marks the line changed. Name, Address, Port
 * and Enabled also raise tree view events so a tree display can refresh TreeViewText or quick
 * info. Valid, SettingEquals and FreeAddresses compute checks from the current settings and
 * readers.
 */
namespace RenvaRex.Classes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO.Ports;
    using System.Net;
    using TF.XmlLoadSave;

    public class Line : XmlLoadSave, IChanged, IHiTClass
    {
        /// <summary>
        /// Serial is 0 and Network is 1; the other names are aliases of these two values.
        /// </summary>
        public enum LineTypes : int
        {
            Serial,
            Network,
            SerialLine = Serial,
            NetworkLine = Network,
            ConUSBserial = Serial,
            ConLan = Network
        }
        
        private int _port;
        private bool _duplicateConfiguration;
        private object _tag;

        public static List<int> SerialPortNumbers
        {
            get
            {
				try
                {
					List<int> ports = new List<int>();
					// Only the digits of each port name are kept, so "COM12" gives 12; a name
					// without digits leaves an empty string that TryParse rejects. The numbers are
					// then sorted ascending.
					foreach (string strPort in SerialPort.GetPortNames())
                    {
						string strInt = string.Empty;
						foreach (char C in strPort)
                        {
							if (char.IsDigit(C))
                            {
								strInt += C.ToString();
							}
						}
						int intPort = 0;
						if(int.TryParse(strInt, out intPort))
                        {
							ports.Add(intPort);
						}
					}
					ports.Sort();
					return ports;
				}
				catch
                {
					throw;
				}
			}
		}

		#region " Properties "
		public event EventHandler OnChanged;
		public event EventHandler OnTreeViewTextChanged;
		public event EventHandler OnTreeViewQuickInfoChanged;

		/// <summary>
		/// Starts true, so a new line counts as changed until it is cleared.
		/// </summary>
		private bool _changed = true;
		public bool Changed
        {
			get
            {
				return _changed;
			}
			set
            {
				if (_changed != value)
                {
					_changed = value;
					if (_changed)
                    {
						if (OnChanged != null)
                        {
							OnChanged(this, EventArgs.Empty);
						}
					}
					else
                    {
						// Clearing the line also clears each reader, so one reset covers the whole
						// line.
						foreach (Reader rdr in Readers)
                        {
							rdr.Changed = false;
						}
					}
				}
			}
		}

		private LineTypes _lineType = LineTypes.Network;
        [XmlSerializable]
        public LineTypes LineType
        {
			get
            {
				return _lineType;
			}
			set
            {
				if (_lineType != value)
                {
					_lineType = value;
					Changed = true;
				}
			}
		}

        /// <summary>
        /// The field starts at 0; 10001 only arrives when something applies DefaultValueAttribute
        /// values, such as InitializePropertyDefaultValues.
        /// </summary>
        [XmlSerializable]
		[DefaultValue(10001)]
        public int Port
        {
			get
            {
				return _port;
			}
			set
            {
				if (_port != value)
                {
					_port = value;
					Changed = true;
					// Network lines raise the text event here and serial lines raise the quick
					// info event.
					if(LineType == LineTypes.Network)
                    {
						if (OnTreeViewTextChanged != null)
                        {
							OnTreeViewTextChanged(this, EventArgs.Empty);
						}
					}
					else
                    {
						if (OnTreeViewQuickInfoChanged != null)
                        {
							OnTreeViewQuickInfoChanged(this, EventArgs.Empty);
						}
					}
				}
			}
		}

		private string _address = "192.168.1.253";
        [XmlSerializable]
		[DefaultValue("192.168.1.253")]
        public string Address
        {
			get
            {
				return _address;
			}
			set
            {
				if (_address != value)
                {
					_address = value;
					Changed = true;
					if(OnTreeViewTextChanged != null)
                    {
						OnTreeViewTextChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		private string _name = string.Empty;
        [XmlSerializable]
        public string Name
        {
			get
            {
				return _name;
			}
			set
            {
				if (_name != value)
                {
					_name = value;
					Changed = true;
					if(OnTreeViewTextChanged != null)
                    {
						OnTreeViewTextChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		public string TreeViewText
        {
			get
            {
                if (this.LineType == LineTypes.Serial)
                {
					if(Port > 0)
                    {
						return string.Format("{0} (COM{1})", _name, _port);
					}
					else
                    {
						return string.Format("{0} (-)", _name);
					}
				}
				else
                {
					return string.Format("{0} ({1}:{2})", _name, _address.ToString(), _port);
				}
			}
		}

		private string _note = string.Empty;
        [XmlSerializable]
        public string Note
        {
			get
            {
				return _note;
			}
			set
            {
				if (_note != value)
                {
					_note = value;
					Changed = true;
				}
			}
		}

		private bool _enabled = true;
        [XmlSerializable]
        public bool Enabled
        {
			get
            {
				return _enabled;
			}
			set
            {
				if (_enabled != value)
                {
					_enabled = value;
					Changed = true;
					if (OnTreeViewQuickInfoChanged != null)
                    {
						OnTreeViewQuickInfoChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		private int _responseTimeout = 1250;
		/// <summary>
        /// Response timeout (Read Answer) [ms]; default: 1250
        /// </summary>
        [XmlSerializable]
        public int ResponseTimeout
        {
			get
            {
				return _responseTimeout;
			}
			// Unlike the other settings, this setter does not set Changed or raise any event.
			set
            {
				_responseTimeout = value;
			}
		}

		#region " Readers "
		/// <summary>
		/// The list instance is fixed, since the property has no setter and the constructor
		/// subscribes to its ListChanged once.
		/// </summary>
		private BindingList<Reader> _readers = new BindingList<Reader>();
        [XmlSerializable]
        public BindingList<Reader> Readers
        {
            get
            {
				return _readers;
			}
		}
		#endregion

		public bool Valid
        {
			get
            {
                switch (_lineType)
                {
                    case LineTypes.Serial:
						return _port > 0;
					case LineTypes.Network:
						IPAddress ip = IPAddress.None;
						if (IPAddress.TryParse(_address, out ip) && this.Port > 1)
                        {
							if (!IPAddress.IsLoopback(ip))
                            {
								return true;
							}
							else
                            {
								return false;
							}
						}
						else
                        {
							return false;
						}
					default:
						return false;
				}
			}
		}

		/// <summary>
		/// A plain flag: not marked XmlSerializable and not change-tracked.
		/// </summary>
		public bool DuplicateConfiguration
        {
			get
            {
				return _duplicateConfiguration;
			}
			set
            {
				_duplicateConfiguration = value;
			}
		}

        public bool SettingEquals(Line line)
        {
			if (this.LineType == line.LineType)
            {
                switch (this.LineType)
				{
                    case LineTypes.Serial:
						if (line.Port == this.Port)
                        {
							return true;
						}
						break;
					case LineTypes.Network:
						if (this.Address == line.Address && this.Port == line.Port)
                        {
							return true;
						}
						break;
					default:
						throw new NotSupportedException();
				}
			}
			return false;
		}

		public object Tag
		{
			get
			{
				return _tag;
			}
			set
			{
				_tag = value;
			}
		}
		#endregion

		#region " Constructors "
		public Line() : base()
        {
			this._readers.ListChanged += new ListChangedEventHandler(_readers_ListChanged);
		}

		private void _readers_ListChanged(object sender, ListChangedEventArgs e)
        {
			// Only added readers get the OnChanged subscription, but every list change, including
			// removal or reset, marks the line changed.
			if (e.ListChangedType == ListChangedType.ItemAdded)
            {
				_readers[e.NewIndex].OnChanged += new EventHandler(Line_OnChanged);
			}
			Changed = true;
		}

		private void Line_OnChanged(object sender, EventArgs e)
        {
			// The sender must still report Changed, so a reader raising the event while not
			// changed leaves the line alone.
			if (sender is IChanged && ((IChanged)sender).Changed)
            {
				Changed = true;
			}
		}
		#endregion

		#region " Methods "
		public List<byte> FreeAddresses
        {
			get
            {
				// Starts from addresses 1 to 32 and removes those used by readers, so readers at 1
				// and 5 leave 30 addresses starting 2, 3, 4, 6. Reader addresses outside that
				// range are ignored.
				List<byte> addr = new List<byte>();
				for (byte i = 1; i < 33; i++)
                {
					addr.Add(i);
				}
                foreach (Reader rdr in Readers)
                {
                    if (addr.Contains(rdr.HWAddress))
                    {
						addr.Remove(rdr.HWAddress);
					}
				}
				return addr;
			}
		}
		#endregion
	}
}
