namespace JalvoNix.Reader.Data
{
	using System;
	using JalvoNix.Reader.Interfaces;
	using System.Xml;
	using JalvoNix.Reader.Data;
	using System.Globalization;

	/// <summary>
	/// Class performs an operations on time defined in specified schedule.
	/// </summary>
	[Serializable]
	public class ScheduleTime : IChangedInfo, IXmlLoadSave, IComparable
	{
		private bool _changed = true;

		/// <summary>
		/// local member variables for minute
		/// </summary>
		private byte _minute;

		/// <summary>
		/// local member variables for hour
		/// </summary>
		private byte _hour;

		/// <summary>
		/// public property for the minute
		/// </summary>
		public byte Minute
		{
			get {return _minute;}
			set
			{
				if (_minute != value)
				{
					_minute = value;
					_changed = true;
				}
			}
		}

		/// <summary>
		/// public property for the hour
		/// </summary>
		public byte Hour
		{
			get {return _hour;}
			set
			{
				if (_hour != value)
				{
					_hour = value;
					_changed = true;
				}
			}
		}

       /// <summary>
        /// the default constructor for this class
        /// </summary>
		public ScheduleTime()
		{}
		

		/// <summary>
		/// a constructor for this class that takes two parameters
		/// </summary>
		public ScheduleTime(byte hour, byte minute):this()
		{
			_hour = hour;
			_minute = minute;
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
			XmlElement this_node = doc.CreateElement(GetType().Name);

			this_node.SetAttribute("Minute",_minute.ToString(CultureInfo.InvariantCulture));

			this_node.SetAttribute("Hour",_hour.ToString(CultureInfo.InvariantCulture));

			return this_node;
		}

		/// <summary>
		/// load a reader parameters from XmlNode object
		/// </summary>
		public void LoadFromXml(XmlNode node)
		{
			if (node.Attributes["Minute"] != null)
			{
				Byte.TryParse(node.Attributes["Minute"].Value,out _minute);
			}

			if (node.Attributes["Hour"] != null)
			{
				Byte.TryParse(node.Attributes["Hour"].Value,out _hour);
			}
		}

		/// <summary>
		/// return a string representation of this class
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}:{1}",Hour.ToString("00"),Minute.ToString("00"));
		}

		/// <summary>
		/// parse a string for a valid schedule time value
		/// </summary>
		public static ScheduleTime Parse(string s)
		{
			if (s == null)
			{
				return null;
			}
			else
			{
				string[] lexems = s.Split(":".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);

				if (lexems.Length == 2)
				{
					byte h = 0;

					byte m = 0;

					if (byte.TryParse(lexems[0],out h))
					{
						if (byte.TryParse(lexems[1],out m))
						{
	                        if (h >= 0 && h <= 24 && m >= 0 && m < 60)
	                        {
								return new ScheduleTime(h,m);
	                        }
	                        else
	                        {
	                            throw new ArgumentException(string.Format("\"{0}\" is not valid string representation of the ScheduleTime type.",s));
	                        }
						}
						else
						{
							throw new ArgumentException(string.Format("\"{0}\" is not valid string representation of the ScheduleTime type.",s));
						}
					}
					else
					{
						throw new ArgumentException(string.Format("\"{0}\" is not valid string representation of the ScheduleTime type.",s));
					}

				}
				else
				{
					throw new ArgumentException(string.Format("\"{0}\" is not valid string representation of the ScheduleTime type.",s));
				}

			}


		}


		/// <summary>
		/// is this time defined with 24h format or undefined values
		/// </summary>
		/// <returns></returns>
		public bool IsNotDefined()
		{
			return (Hour == 0 || Hour > 24) && (Minute == 0 || Minute >59);
		}


		public int CompareTo(object obj)
		{
			int x_id = (Hour * 60) + Minute;

			return (obj as ScheduleTime).Hour * 60 + (obj as ScheduleTime).Minute - x_id;
		}
	}
}
