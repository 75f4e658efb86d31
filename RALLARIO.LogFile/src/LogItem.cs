/*
 * Defines the log levels and an immutable entry holding a level, timestamp, source name and
 * single-line text, which ToString renders as one semicolon-separated line.
 */
using System;

namespace RALLARIO.LogFile
{
	/// <summary>
	/// Levels are written by name, so their numbers never appear in the file.
	/// </summary>
	public enum EventLevel
	{
		Information = 0,
		Warning = 1,
		Error = 2,
		FatalError = 3,
		Exception = 4,
		Debug = 5,
		Info = 6,
		INFO = 7,
		ERROR = 8,
		Event = 9,
		Notice = 10,
		Critical = 11
	}

	public class LogItem : ICloneable
	{
		private EventLevel _eventLevel;
		public EventLevel EventLevel
		{
			get { return _eventLevel; }
		}


		/// <summary>
		/// Defaults to creation time; the four-argument constructor overrides it.
		/// </summary>
		private DateTime _dateTime = DateTime.Now;
		public DateTime DateTime
		{
			get { return _dateTime; }
		}

		private string _text = string.Empty;

		public string Text
		{
			get { return _text; }
		}

		private string _source = string.Empty;

		public string Source
		{
			get { return _source; }
		}

		public LogItem(EventLevel eventLevel, object source, string text)
		{
			_eventLevel = eventLevel;
			// Text must not be null; only CRLF pairs are collapsed.
			_text = text.Replace("\r\n", " | ");

			// A string source is used as given; any other object contributes its type name, so a
			// LogFile instance logs as "LogFile".
			if (source is string)
				_source = (string)source;
			else
				_source = source.GetType().Name;
		}

		public LogItem(EventLevel eventLevel, object source, string text, DateTime dateTime) : this(eventLevel, source, text)
		{
            _dateTime = dateTime;
		}

		public object Clone()
		{
			LogItem item = new LogItem(EventLevel, Source, Text, DateTime);
			return item;
		}

		public override string ToString()
		{
			return DateTime.ToString("yyyy.MM.dd HH:mm:ss,fff") + ";" + EventLevel.ToString() + ";" + Source + ";" + Text;
		}
	}
}
