/*
 * Passes the entry being logged to OnLogItem handlers.
 */
using System;

namespace RALLARIO.LogFile
{
	public class LogItemEventArgs : EventArgs
	{
		private LogItem _logItem;

		public LogItem LogItem
		{
			get { return _logItem; }
		}

		public LogItemEventArgs(LogItem item)
		{
			_logItem = item;
		}
	}
}
