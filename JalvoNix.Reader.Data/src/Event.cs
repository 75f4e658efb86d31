/*
 * Records one entry from the reader's event log: the unit address, event id, time, card code and
 * key code. Only the two description strings can be changed after construction. GetXmlElement
 * turns the record into an "Event" element, blanking all card details when the card code is null.
 */
namespace JalvoNix.Reader.Data
{
	using System;
	using JalvoNix.Reader.Interfaces;
	using System.Xml;
	using JalvoNix.Reader.Data;
	using System.Globalization;

	/// <summary>
	/// Event class represent information about one event saved in reader's internal eventlog.
	/// </summary>
	public class Event
	{
		private int _hwAddress;
		public int HWAddress
		{
			get {return _hwAddress;}
		}

		private int _eventId;
		public int EventId
		{
			get {return _eventId;}
		}

		/// <summary>
		/// Defaults to the current local time when the parameterless constructor is used.
		/// </summary>
		private DateTime _dateTime = DateTime.Now;
		public DateTime DateTime
		{
			get {return _dateTime;}
		}

		private CardCode _cardCode = new CardCode();
		public CardCode CardCode
		{
			get {return _cardCode;}
		}


		private int _keyCode;
		public int KeyCode
		{
			get {return _keyCode;}
		}

		private string _cardDescription = string.Empty;
		public string CardDescription
		{
			get {return _cardDescription;}
			set {_cardDescription = value;}
		}
		
		private string _userDescription = string.Empty;
		public string UserDescription
		{
			get {return _userDescription;}
			set {_userDescription = value;}
		}


		public XmlElement GetXmlElement(XmlDocument doc)
		{
			XmlElement el = doc.CreateElement("Event");
			
			el.SetAttribute("HWAddress",_hwAddress.ToString());
			
			el.SetAttribute("EventId",_eventId.ToString());

			// The format carries no time-zone part, and the invariant culture keeps the digits and
			// separators fixed.
			el.SetAttribute("DateTime",_dateTime.ToString("yyyy-MM-ddTHH:mm:ss",CultureInfo.InvariantCulture));

			// IsNull is true for all-zero or all-0xFF codes. Such an event gets empty CardCode,
			// CardDescription and UserDescription attributes even when descriptions were set.
			if (_cardCode.IsNull())
			{
				el.SetAttribute("CardCode",string.Empty);
				el.SetAttribute("CardDescription",string.Empty);
				el.SetAttribute("UserDescription",string.Empty);
			}
			else
			{
				el.SetAttribute("CardCode",_cardCode.ToString());
				el.SetAttribute("CardDescription",_cardDescription);
				el.SetAttribute("UserDescription",_userDescription);
			}

			el.SetAttribute("KeyCode",_keyCode.ToString());

			return el;
		}

		public Event()
		{
		}

		/// <summary>
		/// cunstructor takes event and user information
		/// </summary>
		public Event(int hwAddress,int eventId,DateTime dateTime,CardCode cardCode,int keyCode,string userDescription,string cardDescription) : this()
		{
			_hwAddress = hwAddress;
			_eventId = eventId;
			_dateTime = dateTime;
			// The reference passed in is stored, so the caller and this event share the same
			// CardCode object.
			_cardCode = cardCode;
			_keyCode = keyCode;
			_userDescription = userDescription;
			_cardDescription = cardDescription;
		}


	}
}
