/*
 * Holds a configuration record (id, serial number, creation time, description, optional firmware
 * fragments keyed by index, and a command list) and converts it to and from an XML document with a
 * "tfcfg" root. Saving builds the document with ToXmlDocument and writes it to a file. Loading
 * reads the file, parses the required root attributes, then the firmware and command children. It
 * then recomputes a CRC over the binary fields and compares it with the stored checksum.
 * Descriptions are not covered by the checksum. Document errors surface as the nested
 * FormatException, which hides System.FormatException inside this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;

namespace GARMENIX.SDK
{
	public class TFCFG
	{
		private ulong _id = 0;
		public ulong Id { get { return _id; } set { _id = value; } }

		private uint _serialNumber = 0;
		public uint SerialNumber { get { return _serialNumber; } set { _serialNumber = value; } }

		/// <summary>
		/// Fixed when the instance is created; only FromXmlDocument replaces it, since the property
		/// has no setter.
		/// </summary>
		private DateTime _creationTimeUtc = DateTime.UtcNow;
		public DateTime CreationTimeUtc { get { return _creationTimeUtc; } }

		private string _description = string.Empty;
		public string Description { get { return _description; } set { _description = value; } }

		/// <summary>
		/// Null means "no firmware section". FromXmlDocument treats a non-null value as a second
		/// firmware element, so loading into an instance that already has firmware throws.
		/// </summary>
		private Dictionary<uint, List<byte>> _firmware = null;
		public Dictionary<uint, List<byte>> Firmware { get { return _firmware; } set { _firmware = value; } }
		
		/// <summary>
		/// FromXmlDocument appends to this list without clearing it.
		/// </summary>
		private List<Command> _commands = new List<Command>();
		public List<Command> Commands { get { return _commands; } }

		#region CTORS
		public TFCFG(ulong id, uint serialNumber, string description)
		{
			_id = id;
			_serialNumber = serialNumber;
			_description = description;
		}

		public TFCFG()
		{
		}

		public TFCFG(string path)
			: this()
		{
			try
			{
				LoadFromFile(path);
			}
			catch
			{
				throw;
			}
		}
		#endregion

		/// <summary>
		/// Serializes id (8 bytes), serial number (4) and creation ticks (8) into a 20-byte header.
		/// Each command then adds a 4-byte index plus its data, in list order, and each fragment
		/// adds a 4-byte key plus its bytes, in dictionary order. BitConverter uses machine byte
		/// order.
		/// </summary>
		private UInt32 ComputeCheckSum()
		{
			List<byte> bytes = new List<byte>();

			bytes.AddRange(BitConverter.GetBytes(_id));
			bytes.AddRange(BitConverter.GetBytes(_serialNumber));
			bytes.AddRange(BitConverter.GetBytes(_creationTimeUtc.Ticks));
			
			foreach (Command command in _commands)
			{
				bytes.AddRange(BitConverter.GetBytes(command.Index));
				bytes.AddRange(command.Data);
			}

			// A null dictionary and an empty one add nothing, so both give the same checksum.
			if (_firmware != null)
			{
				foreach (KeyValuePair<uint, List<byte>> fragment in _firmware)
				{
					bytes.AddRange(BitConverter.GetBytes(fragment.Key));
					bytes.AddRange(fragment.Value);
				}
			}

			return GarmenixSecurity.Crc(bytes);
		}
		
		private const string TFCFG_DOCUMENT_ELEMENT				= "tfcfg";
		private const string TFCFG_ELEMENT_COMMAND				= "command";
		private const string TFCFG_ELEMENT_FIRMWARE				= "firmware";
		private const string TFCFG_ELEMENT_FRAGMENT				= "fragment";
		private const string TFCFG_ATTRIBUTE_ID					= "id";
		private const string TFCFG_ATTRIBUTE_CREATION_TIME_UTC	= "creation_time_utc";
		private const string TFCFG_ATTRIBUTE_CREATION_TIME_UTC_LONG	= "creation_time_utc_long";
		private const string TFCFG_ATTRIBUTE_DESCRIPTION		= "description";
		private const string TFCFG_ATTRIBUTE_CHECKSUM			= "checksum";
		private const string TFCFG_ATTRIBUTE_SERIAL_NUMBER		= "serial_number";
		private const string TFCFG_ATTRIBUTE_INDEX				= "index";
		
		private const string EXCEPTION_MESSAGE_INVALID_DOCUMENT_ELEMENT_NAME	= "Unexpected document element name (\"{0}\").";
		private const string EXCEPTION_MESSAGE_MISSING_REQUIRED_ATTRIBUTE		= "Missing required attribute (element \"{0}\", attribute \"{1}\").";
		private const string EXCEPTION_MESSAGE_SINGLE_OR_NONE_ELEMENT_ALLOWED	= "Single or none element \"{0}\" allowed.";

		#region PUSICHT NACH XML KONVERTIERUNG
		public XmlDocument ToXmlDocument()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<{0}></{0}>", TFCFG_DOCUMENT_ELEMENT));

			// Eight hex digits, e.g. 255 becomes "000000FF"; FromXmlDocument parses it back with
			// HexNumber.
			doc.DocumentElement.SetAttribute(TFCFG_ATTRIBUTE_SERIAL_NUMBER, _serialNumber.ToString("X8"));
			// This readable form drops sub-second ticks and is never read back; loading uses the
			// long form below.
			doc.DocumentElement.SetAttribute(TFCFG_ATTRIBUTE_CREATION_TIME_UTC, _creationTimeUtc.ToString("yyyy-MM-ddTHH:mm:ss"));
			if (!string.IsNullOrEmpty(_description))
				doc.DocumentElement.SetAttribute(TFCFG_ATTRIBUTE_DESCRIPTION, _description);
			doc.DocumentElement.SetAttribute(TFCFG_ATTRIBUTE_ID, _id.ToString());
			// The 4 bytes of the CRC as Base64; FromXmlDocument decodes them with ToUInt32.
			doc.DocumentElement.SetAttribute(TFCFG_ATTRIBUTE_CHECKSUM, Convert.ToBase64String(BitConverter.GetBytes(ComputeCheckSum())));
			// ToBinary keeps the ticks and Kind. "X8" only pads to a minimum, so larger values
			// print all 16 hex digits. The exact round trip through FromBinary keeps the
			// recomputed checksum equal on load.
			doc.DocumentElement.SetAttribute(TFCFG_ATTRIBUTE_CREATION_TIME_UTC_LONG, _creationTimeUtc.ToBinary().ToString("X8"));

			// An empty dictionary writes no element and reloads as null; the checksum is
			// unaffected, as both contribute nothing.
			if (_firmware != null)
				if (_firmware.Count > 0)
				{
					XmlElement firmwareElement = doc.CreateElement(TFCFG_ELEMENT_FIRMWARE);

					foreach (KeyValuePair<uint, List<byte>> fragment in _firmware)
					{
						XmlElement fragmentElement = doc.CreateElement(TFCFG_ELEMENT_FRAGMENT);
						fragmentElement.SetAttribute(TFCFG_ATTRIBUTE_INDEX, fragment.Key.ToString());
						fragmentElement.InnerText = Convert.ToBase64String(fragment.Value.ToArray());
						firmwareElement.AppendChild(fragmentElement);
					}

					doc.DocumentElement.AppendChild(firmwareElement);
				}

			// Commands are written after the firmware in list order; loading reads them back in
			// document order, which keeps the checksum order intact.
			foreach (Command command in _commands)
				doc.DocumentElement.AppendChild(command.ToXmlElement(doc));

			return doc;
		}

		/// <summary>
		/// Fields are assigned as they are parsed, before the checksum is verified. On any
		/// exception the instance is left holding whatever was read so far.
		/// </summary>
		public void FromXmlDocument(XmlDocument doc)
		{
			try
			{
				// prüfen, ob DocumentElement korrekt ist...
				if (doc.DocumentElement.Name != TFCFG_DOCUMENT_ELEMENT)
					throw new FormatException(string.Format(EXCEPTION_MESSAGE_INVALID_DOCUMENT_ELEMENT_NAME, doc.DocumentElement.Name));

				if (doc.DocumentElement.Attributes[TFCFG_ATTRIBUTE_ID] == null)
					throw new FormatException(string.Format(EXCEPTION_MESSAGE_MISSING_REQUIRED_ATTRIBUTE, doc.DocumentElement.Name, TFCFG_ATTRIBUTE_ID));
				Id = ulong.Parse(doc.DocumentElement.Attributes[TFCFG_ATTRIBUTE_ID].Value);

				if (doc.DocumentElement.Attributes[TFCFG_ATTRIBUTE_SERIAL_NUMBER] == null)
					throw new FormatException(string.Format(EXCEPTION_MESSAGE_MISSING_REQUIRED_ATTRIBUTE, doc.DocumentElement.Name, TFCFG_ATTRIBUTE_SERIAL_NUMBER));
				// Hex, matching the "X8" format used when saving.
				SerialNumber = uint.Parse(doc.DocumentElement.Attributes[TFCFG_ATTRIBUTE_SERIAL_NUMBER].Value, System.Globalization.NumberStyles.HexNumber);

				if (doc.DocumentElement.Attributes[TFCFG_ATTRIBUTE_CREATION_TIME_UTC_LONG] == null)
					throw new FormatException(string.Format(EXCEPTION_MESSAGE_MISSING_REQUIRED_ATTRIBUTE, doc.DocumentElement.Name, TFCFG_ATTRIBUTE_CREATION_TIME_UTC_LONG));
				// Only the long form is read; creation_time_utc is ignored.
				_creationTimeUtc = DateTime.FromBinary(long.Parse(doc.DocumentElement.Attributes[TFCFG_ATTRIBUTE_CREATION_TIME_UTC_LONG].Value, System.Globalization.NumberStyles.HexNumber));

				if (doc.DocumentElement.Attributes[TFCFG_ATTRIBUTE_CHECKSUM] == null)
					throw new FormatException(string.Format(EXCEPTION_MESSAGE_MISSING_REQUIRED_ATTRIBUTE, doc.DocumentElement.Name, TFCFG_ATTRIBUTE_CHECKSUM));
				// Only the first 4 decoded bytes are used.
				uint checksum = BitConverter.ToUInt32(Convert.FromBase64String(doc.DocumentElement.Attributes[TFCFG_ATTRIBUTE_CHECKSUM].Value), 0);

				if (doc.DocumentElement.Attributes[TFCFG_ATTRIBUTE_DESCRIPTION] != null)
					Description = doc.DocumentElement.Attributes[TFCFG_ATTRIBUTE_DESCRIPTION].Value;

				// erst einmal alle Child Elemente erstellen, einlesen und in eine Art lokales Dictionary speichern können...
				foreach (XmlNode node in doc.DocumentElement.ChildNodes)
				{
					if (node.Name == TFCFG_ELEMENT_FIRMWARE)
					{
						// A second firmware element finds Firmware already set and is rejected.
						if (!(Firmware == null))
							throw new FormatException(string.Format(EXCEPTION_MESSAGE_SINGLE_OR_NONE_ELEMENT_ALLOWED, TFCFG_ELEMENT_FIRMWARE));
						_firmware = new Dictionary<uint, List<byte>>();
						
						// Children not named "fragment" are skipped. A repeated index makes
						// Dictionary.Add throw.
						foreach (XmlNode fragment in node.ChildNodes)
							if (fragment.Name == TFCFG_ELEMENT_FRAGMENT)
								_firmware.Add(uint.Parse(fragment.Attributes[TFCFG_ATTRIBUTE_INDEX].Value), Convert.FromBase64String(fragment.InnerText).ToList<byte>());
					}
					else if (node.Name == TFCFG_ELEMENT_COMMAND)
					{
						// The cast holds because only an element node carries the name "command".
						Commands.Add(Command.FromXmlElement((XmlElement) node));
					}
				}

				// Checksum prüfen...
				if (!(ComputeCheckSum() == checksum))
					throw new ChecksumException();
			}
			catch
			{
				throw;
			}
		}

		public void LoadFromFile(string path)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, external resources referenced by the document are not fetched.
				doc.XmlResolver = null;
				doc.Load(path);
				FromXmlDocument(doc);
			}
			catch
			{
				throw;
			}
		}

		public void SaveToFile(string path)
		{
			try
			{
				ToXmlDocument().Save(path);
			}
			catch
			{
				throw;
			}
		}
		#endregion
		
		#region EXCEPTIONS
		/// <summary>
		/// Raised by FromXmlDocument when the recomputed CRC differs from the stored one.
		/// </summary>
		public class ChecksumException : GarmenixException
		{
			public ChecksumException()
				: base()
			{
			}
		}

		/// <summary>
		/// Inside TFCFG, the unqualified name FormatException refers to this type, not
		/// System.FormatException.
		/// </summary>
		public class FormatException : GarmenixException
		{
			public FormatException()
				: base()
			{
			}

			public FormatException(string message)
				: base(message)
			{
			}
		}
		#endregion

		#region INNER TYPES
		/// <summary>
		/// One command entry: an index, optional description and data bytes. Only index and data
		/// enter the TFCFG checksum.
		/// </summary>
		public class Command
		{
			private int _index = 0;
			public int Index { get { return _index; } set { _index = value; } }

			private string _description = string.Empty;
			public string Description { get { return _description; } set { _description = value; } }

			private List<byte> _data = null;
			public List<byte> Data { get { return _data; } set { _data = value; } }
			
			#region CTORS
			public Command()
				: base()
			{
			}

			/// <summary>
			/// The order parameter is stored as Index.
			/// </summary>
			public Command(int order, string description)
				: this()
			{
				_index = order;
				_description = description;
			}

			public Command(int order, string description, List<byte> data)
				: this(order, description)
			{
				_data = data;
			}
			#endregion

			public XmlElement ToXmlElement(XmlDocument doc)
			{
				try
				{
					XmlElement element = doc.CreateElement(TFCFG_ELEMENT_COMMAND);

					// Data is written as Base64 inner text and the index in decimal.
					element.InnerText = Convert.ToBase64String(_data.ToArray());
					element.SetAttribute(TFCFG_ATTRIBUTE_INDEX, _index.ToString());
					if (!string.IsNullOrEmpty(_description))
						element.SetAttribute(TFCFG_ATTRIBUTE_DESCRIPTION, _description);

					return element;
				}
				catch
				{
					throw;
				}
			}

			/// <summary>
			/// Index is required and throws FormatException when absent. Empty inner text decodes
			/// to an empty data list, and description stays empty when absent.
			/// </summary>
			public static Command FromXmlElement(XmlElement element)
			{
				try
				{
					Command c = new Command();

					if (element.Attributes[TFCFG_ATTRIBUTE_INDEX] == null)
						throw new FormatException(string.Format(EXCEPTION_MESSAGE_MISSING_REQUIRED_ATTRIBUTE, element.Name, TFCFG_ATTRIBUTE_INDEX));
					c.Index = int.Parse(element.Attributes[TFCFG_ATTRIBUTE_INDEX].Value);

					c.Data = Convert.FromBase64String(element.InnerText).ToList<byte>();

					if (element.Attributes[TFCFG_ATTRIBUTE_DESCRIPTION] != null)
						c.Description = element.Attributes[TFCFG_ATTRIBUTE_DESCRIPTION].Value;

					return c;
				}
				catch
				{
					throw;
				}
			}
		}
		#endregion
	}
}
