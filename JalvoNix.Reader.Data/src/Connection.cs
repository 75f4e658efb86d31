/*
 * Holds how to reach one reader: the serial port or network host, the unit address, whether to
 * download the event archive, and a query timeout. Every setter raises a changed flag only when
 * the value really differs. SaveToXml writes these settings as attributes of an element named
 * after the class, and LoadFromXml reads the same attribute names back. Loading writes the fields
 * directly, so it never raises the flag itself.
 */
namespace JalvoNix.Reader.Data
{
	using System;
	using JalvoNix.Reader.Interfaces;
	using System.Xml;
	using System.Globalization;
	using JalvoNix.Reader.Data;

	/// <summary>
	/// Connection class represents information about network and direct serial line connection to the reader.
	/// </summary>
	public class Connection : IXmlLoadSave, IChangedInfo
	{
		/// <summary>
		/// type of reader connection
		/// </summary>
		public enum ConnectionTypes {SerialLine, NetworkLine};

		/// <summary>
		/// Starts true, so a new or freshly loaded connection counts as changed until
		/// SetChanged(false).
		/// </summary>
		private bool _changed = true;

		/// <summary>
		/// connection type - see connecttions types description
		/// </summary>
		private ConnectionTypes _connectionType;
		public ConnectionTypes ConnetionType
		{
			get {return _connectionType;}
			set
			{
				// Comparing first means that assigning the current value does not mark the
				// connection changed.
				if (_connectionType != value)
				{
					_connectionType = value;
					SetChanged(true);
				}
			}
		}

		private string _portName = "COM1";
		public string PortName
		{
			get {return _portName;}
			set
			{
				if (_portName != value)
				{
					_portName = value;
					SetChanged(true);
				}
			}
		}


		/// <summary>
		/// the host address for the NetworkLine type of connection
		/// </summary>
		private string _hostAddress = "192.168.1.253:10001";
		public string HostAddress 
		{
			get {return _hostAddress;}
			set
			{
				if (_hostAddress != value)
				{
					_hostAddress = value;
					SetChanged(true);
				}
			}
		}

		/// <summary>
		/// the APSmini+ unit address on the RS-485 bus or in the IP address space
		/// </summary>
		private Byte  _address = 0x1;
		public Byte Address
		{
			get {return _address;}
			set
			{
				if (_address != value)
				{
					_address = value;
					SetChanged(true);
				}
			}
		}

		/// <summary>
		/// the connection setting for band of Access events
		/// </summary>
		private bool _downloadEventsArchive = true;
		public	bool DownloadEventsArchive
		{
			get {return _downloadEventsArchive;}
			set
			{
				if (_downloadEventsArchive != value)
				{
					_downloadEventsArchive = value;
					SetChanged(true);
				}
			}
		}

		/// <summary>
		/// time-out (in ms) between each outgoing query
		/// </summary>
		private int _timeout = 750;
		public int Timeout
		{
			get {return _timeout;}
			set
			{
				if (_timeout != value)
				{
					_timeout = value;
					SetChanged(true);
				}
			}
		}

		public bool Changed()
		{
			return _changed;
		}

		public void SetChanged(bool status)
		{
			_changed = status;
		}

		public  XmlElement SaveToXml(XmlDocument doc)
		{
			
			// create element node for the Connection class
			XmlElement this_node = doc.CreateElement(this.GetType().Name);

			// The element name is the runtime type name, which ReaderData.LoadFromXml matches when
			// reading back. Numbers and flags use the invariant culture.
			this_node.SetAttribute("Type" ,this._connectionType.ToString());

			this_node.SetAttribute("PortName", this._portName);

			this_node.SetAttribute("HostAddress", this._hostAddress);

			// The Address property is stored under the attribute "HWAddress", and LoadFromXml
			// reads that same name.
			this_node.SetAttribute("HWAddress", this.Address.ToString(CultureInfo.InvariantCulture));

			this_node.SetAttribute("DownloadEventsArchive", this._downloadEventsArchive.ToString(CultureInfo.InvariantCulture));

			this_node.SetAttribute("Timeout", this._timeout.ToString(CultureInfo.InvariantCulture));

			return this_node;

		}

		/// <summary>
		/// load a reader parameters from XmlNode object
		/// </summary>
		public void LoadFromXml(XmlNode node)
		{
			if (node.Attributes["Type"] != null)
			{
				// Enum.IsDefined is case-sensitive, so only exact names such as "NetworkLine" are
				// accepted despite the ignore-case Parse. Any other value keeps the current type.
				if (Enum.IsDefined(typeof(ConnectionTypes),node.Attributes["Type"].Value))
				{
					_connectionType = (ConnectionTypes)Enum.Parse(typeof(ConnectionTypes), node.Attributes["Type"].Value,true);
				}
			}

			if (node.Attributes["PortName"] != null)
			{
				// Missing attributes keep their current values.
				_portName = node.Attributes["PortName"].Value;
			}

			if (node.Attributes["HostAddress"] != null)
			{
				_hostAddress = node.Attributes["HostAddress"].Value;
			}

			if (node.Attributes["HWAddress"] != null)
			{
				// When parsing fails, TryParse writes 0 into the field.
				Byte.TryParse(node.Attributes["HWAddress"].Value,out _address);
			}

			if (node.Attributes["DownloadEventsArchive"] != null)
			{
				// An unparsable value writes false into the field.
				bool.TryParse(node.Attributes["DownloadEventsArchive"].Value,out _downloadEventsArchive);
			}

			if (node.Attributes["Timeout"] != null)
			{
				// An unparsable value sets the timeout to 0.
				Int32.TryParse(node.Attributes["Timeout"].Value,out _timeout);
			}

		}

	}
}
