namespace JalvoNix.Reader.Data
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Globalization;		
	using JalvoNix.Reader.Data;
	using JalvoNix.Reader.Interfaces;
	using System.Xml;
	using RALLARIO.Winform.Translations;

	/// <summary>
	/// Holiday class represents day of calendar definig a holiday day.
	/// </summary>
	public class Holiday : IChangedInfo, IXmlLoadSave, ITranslatable, IComparer, IComparable
	{
		private bool _changed = true;

		/// <summary>
		/// local member variables for day
		/// </summary>
		private byte _day;

		/// <summary>
		/// local member variables for month
		/// </summary>
		private byte _month;		

		/// <summary>
		/// local member variable for the h=holiday  name
		/// </summary>
		private string _name;


		/// <summary>
		/// a default constructor
		/// </summary>
		public Holiday()
		{
		}

		[Translatable]
		private static string rsHoliday = "Holiday";

		public static Holiday Easter
		{
			get
			{
				if (_easter == null)
				{
					_easter = ComputeEaster(DateTime.Now.Year);
				}

				return _easter;
			}
		}

		private static Holiday _easter = null;

		/// <summary>
		/// return in an object the holiday indicating when Easter and Easter Monday would be  
		/// </summary>
		public static Holiday ComputeEaster(int year)
		{
			int a, b, c, d, e, f, g, h;

			a = year % 19;
			b = year / 100;
			c = ((b - (b / 4)) - ((8 * b + 13) / 25) + 19 * a  + 15) % 30;
			d = c - (c / 28) * (1 - (c / 28) * (29 / (c + 1)) * ((21 - a) / 11));
			e = ((year + (year / 4) + d + 2 - b) + (b / 4)) % 7;
			f = d - e;
			g = 3 + ((f + 40) / 44);
			h = f + 28 - 31 * (g / 4);

			int y,m,d1;

			y = year;
			m = g;
			d1 = h;

			DateTime date = new DateTime(y,m,d1);

			while (date.DayOfWeek != DayOfWeek.Sunday)
			{
				date = date.AddDays(1);
			}

			//add one more day for Easter Monday
			date = date.AddDays(1);

			return new Holiday((byte)date.Day,(byte)date.Month,String.Empty);
		}

		/// <summary>
		/// return the day in the month defining a holiday
		/// </summary>
		public byte Day
		{
			get {return _day;}
			set
			{
				if (_day != value)
				{
					_day = value;
					_changed = true;
				}
			}
		}

		/// <summary>
		/// return a month when a holidy exists
		/// </summary>
		public byte Month
		{
			get {return _month;}
			set 
			{
				if (_month != value)
				{
					_month = value;
					_changed = true;
				}
			}
		}

		/// <summary>
		/// return a holiday name
		/// </summary>
		public string Name
		{
			get {return _name;}
			set
			{
				if (_name != value)
				{
					_name = value;
					_changed = true;
				}
			}
		}

        /// <summary>
        /// a constructor that takes the day, month and name of the holiday
        /// </summary>
		public Holiday(byte day,byte month,string name) : this()
		{
			_day = day;

			_month = month;

			_name = name;

		}

		public bool Changed()
		{
			return _changed;
		}

		public void SetChanged(bool status)
		{
			_changed = status;
		}

		public XmlElement SaveToXml(XmlDocument doc)
		{

			// create element node for the Holiday class
			XmlElement this_node = doc.CreateElement(this.GetType().Name);

			this_node.SetAttribute("Name" ,this._name);

			this_node.SetAttribute("Month", this._month.ToString(CultureInfo.InvariantCulture));

			this_node.SetAttribute("Day", this._day.ToString(CultureInfo.InvariantCulture));

			return this_node;

		}

		/// <summary>
		/// load a reader parameters from XmlNode object
		/// </summary>
		public void LoadFromXml(XmlNode node)
		{
			// read name attribute from the holiday node
			if (node.Attributes["Name"] != null)
			{
				_name = node.Attributes["Name"].Value;
			}

			// read month attribute from the holiday node
			if (node.Attributes["Month"] != null)
			{
				Byte.TryParse(node.Attributes["Month"].Value,out _month);
			}
			
			// read day attribute from the holiday node
			if (node.Attributes["Day"] != null)
			{
				Byte.TryParse(node.Attributes["Day"].Value,out _day);
			}
		}

		public static Holiday FromXmlNode(XmlNode node)
		{
			Holiday holiday = new Holiday();
			
			holiday.LoadFromXml(node);
			
			return holiday;
		}

		public byte[] GetUploadDataBytes()
		{
			byte[] data = new byte[]{this._day,this._month};

			return data;
		}

		public static Holiday FromRxDataBytes(byte[] data)
		{
			if (data.Length == 3)
			{
				return new Holiday()
				{
					_name = rsHoliday+" "+data[0].ToString(),
					_day = data[1],
					_month = data[2]
				};
			}

			return null;
		}

		public static string GetDefaultHolidayDescription()
		{
			return rsHoliday;
		}

		public bool IsNotDefined()
		{
			return _day < 1 || _day > 31 ||  _month < 1 || Month > 12;
		}

		public NameValueCollection GetNames()
		{
			
			return TranslationManager.GetNames(this);
		}

		public void LoadStrings()
		{
			TranslationManager.LoadStrings(this,this);
		}

		public static int Compare(Holiday x, Holiday y)
		{
			int x_value = (((x.Month<<8)&0xFF00) | x.Day&0xFF);

			int y_value = ((y.Month<<8)&0xFF00) | (y.Day&0xFF);

			return x_value - y_value;
		}

		public int Compare(object x, object y)
		{
			return (x as Holiday).CompareTo(y);
		}

		public int CompareTo(object obj)
		{
			return Compare(this,obj as Holiday);
		}
	}
}
