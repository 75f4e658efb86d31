using System;
using System.Collections.Generic;
using System.IO;
using JalvoNix.ELDARA;

namespace RenvaRex.Classes
{
	public partial class Communication
	{
		static Communication()
		{
			// The folder LogFile "APS.HiT" writes to (created by LogFile on first use).
			_logFilesDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "BRASADEX", "APS.HiT", "Log Files");
		}

		/// <summary>
		/// Lines are built from the application's Lines by Open, with the Home program's
		/// communication defaults.
		/// </summary>
		public Communication(HiTApplication application)
		{
			_application = application;
			_lines = new List<CommunicationLine>();
			_queue = new List<object>();
			_restartThreads = new List<RestartThread>();
			_lineActivityInformations = new List<LineActivityInformation>();
			_maxAttempts = 5;
			_maxCommErrors = 64;
			_keepLogFiles = 10;
		}
	}
}
