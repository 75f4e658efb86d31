/*
 * Describes one door-open command: a 64-bit id, a key code and a description. It has two serial
 * forms. The XML form puts each value in its own attribute. The flat form ToCfg packs 16 hex
 * digits of id, then 2 hex digits of key, then the description. FromCfg reverses the flat form.
 */
namespace JalvoNix.Reader.Data
{
	using System;
	using JalvoNix.Reader.Data;
	using JalvoNix.Reader.Interfaces;
	using System.Xml;
	using System.Globalization;

	///<summary>
	///the class holds information about door open command argument
	///</summary>
	public class OpenDoorArgs : IXmlLoadSave
	{
		///<summary>
		///the unique identification code of the door open command
		///</summary>
		private UInt64 _id = 0;
		public UInt64 Id
		{
			get {return _id;}
			set {_id = value;}
		}

		///<summary>
		///the description of the door open command
		///</summary>
		private string _description = string.Empty;
		public string Description
		{
			get {return _description;}
			set {_description = value;}
		}
		
		///<summary>
		///the print key code selected 
		///</summary>
		private byte _keyCode = 0;
		public byte KeyCode
		{
			get {return _keyCode;}
			set {_keyCode = value;}
		}
 
		///<summary>
		///a testing for empty or null value
		///</summary>
		public static bool IsNullOrEmpty(OpenDoorArgs arg)
		{
			if (arg == null)
			{
				return true;
			}

			// An id of 0 is treated as no command.
			return (arg._id == 0);
		}

		public OpenDoorArgs()
		{
		}

		public OpenDoorArgs(UInt64 id, byte keyCode,string description) : this()
		{
			this._id = id;

			this._keyCode = keyCode;

			this._description = description;
		}

		public XmlElement SaveToXml(XmlDocument doc)
		{
			
			// create element node for the OpenDoorArgs class
			XmlElement this_node = doc.CreateElement(this.GetType().Name);

			// X16 writes the id as 16 hex digits, and LoadFromXml parses it back as hex.
			this_node.SetAttribute("Id" ,this._id.ToString("X16"));

			// The key is written in decimal here, but ToCfg writes it as two hex digits.
			this_node.SetAttribute("KeyCode" ,this._keyCode.ToString(CultureInfo.InvariantCulture));

			this_node.SetAttribute("Description" ,this._description);

			return this_node;
		}

		///<summary>
		///load a reader parameters from XmlNode object
		///</summary>
		public void LoadFromXml(XmlNode node)
		{
			// read Id attribute from the openarg element
			if (node.Attributes["Id"] != null)
			{
				// An unparsable id leaves _id at 0, which IsNullOrEmpty then reports as empty.
				UInt64.TryParse(node.Attributes["Id"].Value,System.Globalization.NumberStyles.HexNumber,null,out _id);
			}

			// read KeyCode attribute from the openarg element
			if (node.Attributes["KeyCode"] != null)
			{
				Byte.TryParse(node.Attributes["KeyCode"].Value,out _keyCode);
			}

			// read Description attribute from the openarg element
			if (node.Attributes["Description"] != null)
			{
				this._description = node.Attributes["Description"].Value;
			}
		}

		///<summary>
		///create flat string that represents open door command argument value
		///</summary>
		public string ToCfg()
		{
		  // For example, id 0x1A with key 5 and description "Main" gives "000000000000001A05Main".
		  return string.Format("{0}{1}{2}",
		  			_id.ToString("X16"),
		  			_keyCode.ToString("X2"),
		  			_description
		  			);
		}

		///<summary>
		///make OpenDoorArgs class from flat string
		///</summary>
		public static OpenDoorArgs FromCfg(string value)
		{
			OpenDoorArgs result = null;

			UInt64 newId = 0;

			// At least 16 characters that form a hex id are needed. Otherwise the result is null.
			if (value.Length > 15 && UInt64.TryParse(value.Substring(0,16),NumberStyles.HexNumber,null,out newId))
			{
				result = new OpenDoorArgs(newId,0,string.Empty);

				Byte newKey;

				// Two characters must follow the id for a key to be read. A bad key leaves KeyCode
				// 0, and any text from position 18 is still taken as the description.
				if (value.Length > 17 && Byte.TryParse(value.Substring(16,2),NumberStyles.HexNumber,null,out newKey))
				{
					result.KeyCode = newKey;
				}

				if (value.Length > 18)
				{
					result.Description = value.Substring(18,value.Length - 18);
				}
			}

			return result;
		}

		public override string ToString()
		{
			if (_description == String.Empty)
			{
				// The key is shown in decimal here.
				return string.Format("{0} - {1}",_id.ToString("X16"),_keyCode.ToString());
			}
			else
			{
				return string.Format("{0} ({1} - {2})",_description,_id.ToString("X16"),_keyCode.ToString());
			}
		}
	}
}
