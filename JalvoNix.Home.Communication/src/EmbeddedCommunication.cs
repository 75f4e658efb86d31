/*
 * Connects the application's database to serial and network communication lines that drive ELDARA
 * devices. Open reads lines, modules and tuning variables from the database, builds one Device per
 * module that is not bypassed, wires device and line events to handlers here, starts a background
 * Loop thread and opens the lines. Device callbacks mostly just put results (events, module info,
 * HiT serial numbers) into _queue. Loop drains that queue into the database, raises the public
 * events, prunes old errors and sends queued setting uploads. Line restart requests start
 * RestartThread objects. More than four restarts of one line without device info read raise a full
 * communication restart request. Close must follow Open: it stops restart threads, lines and Loop,
 * then writes unsaved events to a daily CSV file.
 */
using System;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using JalvoNix.ELDARA;
using Module = JalvoNix.Home.BaseClasses.Module;
using System.Threading;
using System.Collections.Generic;
using RALLARIO.LogFile;
using System.Reflection;
using System.IO;
using System.Net;
using System.Text;

namespace JalvoNix.Home.Communication
{
	/// <summary>
	/// One instance serves one Open/Close cycle at a time. Open can run again after Close, because
	/// Close resets _stop and _stopped and Open clears and rebuilds _lines.
	/// </summary>
	public class EmbeddedCommunication : ICommunicationServices
	{
		#region Atributy

		/// <summary>
		/// Source of lines, modules, schedules, holidays, cards and variables, and target of every
		/// save; set only by the constructor.
		/// </summary>
		private IDatabaseServices _database = null;
		/// <summary>
		/// Captured in Open and written as the first column of each lost-event CSV row in Close.
		/// </summary>
		private string _databaseName = string.Empty;

		/// <summary>
		/// Holds only lines that got at least one bound device in Open, so every handler that
		/// searches Lines sees populated lines only.
		/// </summary>
		private List<CommunicationLine> _lines = new List<CommunicationLine>();
		/// <summary>
		/// Set by Close to make Loop exit and to block new restart threads; internal, so other
		/// classes of the assembly can read or set it.
		/// </summary>
		internal bool _stop = false;
		/// <summary>
		/// Set by Loop just before it returns; Close polls it for up to 500 ms before aborting the
		/// thread.
		/// </summary>
		private bool _stopped = false;
		/// <summary>
		/// Hand-off from device callbacks to Loop, holding Event, Module and string items; every
		/// Enqueue and Dequeue here takes a lock on the queue itself.
		/// </summary>
		private Queue<object> _queue = new Queue<object>();
		/// <summary>
		/// Modules waiting for a setting upload; filled by UploadSettings and emptied by Loop once
		/// each module's device is ready.
		/// </summary>
		private List<Module> _downloadSettings = new List<Module>();

		/// <summary>
		/// The Loop thread; null before the first Open and after Close.
		/// </summary>
		private Thread _thread = null;

		/// <summary>
		/// Recent per-line error descriptions served by GetErrors; Loop drops entries older than 15
		/// minutes.
		/// </summary>
		private List<CommunicationError> _errors = new List<CommunicationError>();

		/// <summary>
		/// Loop prunes _errors once DateTime.Now passes this value and then moves it one minute
		/// ahead, so pruning runs at most once a minute.
		/// </summary>
		private DateTime _lastErrorsClear = DateTime.Now;

		/// <summary>
		/// Information about line activity
		/// </summary>
		private class LineActivityInformation
		{
			/// <summary>
			/// Open date and time
			/// </summary>
			private DateTime _openDateTime = DateTime.Now;
			/// <summary>
			/// Restart request date and time (DateTime.MinValue if restart has not been requested yet)
			/// </summary>
			private DateTime _restartRequestDateTime = DateTime.MinValue;
			/// <summary>
			/// Communication line
			/// </summary>
			private CommunicationLine _line;
			/// <summary>
			/// True if information about device has been read
			/// </summary>
			private bool _deviceInfoRead;

			/// <summary>
			/// Communication line
			/// </summary>
			public CommunicationLine Line
			{
				get { return _line; }
			}

			/// <summary>
			/// True if information about device has been read
			/// </summary>
			public bool DeviceInfoRead
			{
				get { return _deviceInfoRead; }
				// Set only by device_DeviceInfoRead, and only on an entry that has no restart
				// request yet.
				set { _deviceInfoRead = value; }
			}
			/// <summary>
			/// Information about line activity
			/// </summary>
			/// <param name="line">Communication line</param>
			public LineActivityInformation(CommunicationLine line)
			{
				_line = line;
			}
			/// <summary>
			/// Open date and time
			/// </summary>
			public DateTime OpenDateTime
			{
				// Taken when the entry is created: in Open for the first entry of a line, in
				// thread_AfterRestart after each restart. ln_RestartRequest drops entries older
				// than 24 hours.
				get { return _openDateTime; }
			}
			/// <summary>
			/// Restart request date and time (DateTime.MinValue if restart has not been requested yet)
			/// </summary>
			public DateTime RestartRequestDateTime
			{
				get { return _restartRequestDateTime; }
				// ln_RestartRequest sets it on the first request only; later requests keep the
				// first time.
				set { _restartRequestDateTime = value; }
			}
			/// <summary>
			/// True if information about device has not been read and restart has been requested
			/// </summary>
			public bool RestartWithoutCommunication
			{
				// Example: a line restarted before any of its devices returned info has a restart
				// time set and DeviceInfoRead false, so this is true and ln_RestartRequest counts
				// the entry as unsuccessful.
				get { return _restartRequestDateTime != DateTime.MinValue && !_deviceInfoRead; }
			}
		}

		/// <summary>
		/// List of information about line activity
		/// </summary>
		private List<LineActivityInformation> _lineActivityInformations = new List<LineActivityInformation>();

		/// <summary>
		/// Folder under the common application data directory where Close writes events Loop could
		/// not save; Open creates it when missing.
		/// </summary>
		private string _lostEventsDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Path.DirectorySeparatorChar.ToString() + "BRASADEX" + Path.DirectorySeparatorChar.ToString() + "JalvoNix.Home.Communication" + Path.DirectorySeparatorChar.ToString() + "Lost Events";
		/// <summary>
		/// Field separator used in lost-event CSV rows.
		/// </summary>
		private string _separator = ";";

		/// <summary>
		/// From the LogCommunication database variable. When on, the ln_Packet* handlers log
		/// packets, and device_CommError and device_CommTimeout skip their own warning lines.
		/// </summary>
		private bool _logCommunication = false;
		/// <summary>
		/// From LogCommunicationDetails: when true, packets with TxType 1, 0x51 or 10 are logged
		/// too; otherwise they are left out.
		/// </summary>
		private bool _logCommunicationDetails = false;

		/// <summary>
		/// Restart threads still running; thread_AfterRestart removes each finished one, and Close
		/// stops and clears the rest.
		/// </summary>
		private List<RestartThread> _restartThreads = new List<RestartThread>();

		/// <summary>
		/// Created at the start of Open and closed at the end of Close; the handlers that write to
		/// it are wired up only in Open, after it exists.
		/// </summary>
		private LogFile _logFile;

		/// <summary>
		/// the number of active restarts
		/// </summary>
		private int _rta = 0;

		#endregion Atributy

		#region Vlastnosti

		/// <summary>
		/// Sums Device.CommandsCount over every device of every kept line; 0 when no line has been
		/// built.
		/// </summary>
		public int CommandsCount
		{
			get
			{
				int count = 0;

				foreach (CommunicationLine line in _lines)
				{
					foreach (JalvoNix.ELDARA.Device device in line.Devices)
					{
						count += device.CommandsCount;
					}
				}

				return count;
			}
		}

		#endregion Vlastnosti

		#region ICommunicationServices Members

		/// <summary>
		/// Raised with EventArgs.Empty on comm errors, timeouts, restart requests and line status
		/// changes, so it carries no detail.
		/// </summary>
		public event EventHandler StatusChanged;

		/// <summary>
		/// Raised by Loop with the Id of each event after it has been saved.
		/// </summary>
		public event EventReadHandler EventRead;

		/// <summary>
		/// Raised by Loop after module info read from a device is saved, with serial number,
		/// licence bitmask, firmware number and hardware type.
		/// </summary>
		public event LicenceReadEventHandler LicenceRead;

		/// <summary>
		/// Raised straight from the device callback with the module Id and new status, without
		/// going through the queue.
		/// </summary>
		public event ModuleStatusChangedEventHandler ModuleStatusChanged;

		/// <summary>
		/// Raised by Loop each time saving an event fails; the event is queued again first, so the
		/// handler can be called repeatedly while saving keeps failing.
		/// </summary>
		public event EventHandler DatabaseConnectionLost;

		/// <summary>
		/// Raised by ln_RestartRequest when one line has more than four tracked restarts with no
		/// device info read.
		/// </summary>
		public event EventHandler CommunicationRestartRequest;

		/// <summary>
		/// Raised after a read or write to a device fails, with the module, the direction and the
		/// value that was being sent.
		/// </summary>
		public event CommunicationFailedEventHandler CommunicationFailed;

		/// <summary>
		/// Raised by Loop with a device's hex serial number after its settings were read and it
		/// holds the HiT licence.
		/// </summary>
		public event MessageEventHandler HiTDeviceConnected;

		/// <summary>
		/// Raised by Open once Lines holds every kept line but before any line is opened.
		/// </summary>
		public event EventHandler LinesCreated;

		/// <summary>
		/// Returns the live list, not a copy, so callers see the lines the latest Open built.
		/// </summary>
		public List<CommunicationLine> Lines
		{
			get { return _lines; }
		}

		#endregion

		#region Metody

		/// <summary>
		/// Only stores the database; nothing is read and no thread starts until Open.
		/// </summary>
		public EmbeddedCommunication(IDatabaseServices database)
		{
			_database = database;
		}

		/// <summary>
		/// Works in a fixed order: log file, lost-events folder, Loop thread, tuning variables,
		/// lines and devices, LinesCreated, then opening each line. Any exception propagates to the
		/// caller, and by then the Loop thread may already be running.
		/// </summary>
		public void Open(bool ballanceCommLoad, int keepLogFiles)
		{
			try
			{
				_logFile = new LogFile(Assembly.GetExecutingAssembly().GetName().Name, string.Empty);
				// keepLogFiles is passed to the log file's DeleteFiles setting unchanged.
				_logFile.DeleteFiles = keepLogFiles;
			}
			catch
			{
				throw;
			}

			try
			{
				// DirectoryInfo.Create also builds missing parent folders, so the whole path
				// appears on first run.
				DirectoryInfo info = new DirectoryInfo(_lostEventsDir);

				if (!info.Exists)
				{
					info.Create();
				}
			}
			catch
			{
				throw;
			}

			#region Spouštění komunikace

			try
			{
				_stop = false;
				_stopped = false;
				// Loop starts before any line exists, so it already runs while the lines below are
				// built and opened.
				_thread = new Thread(Loop);
				_thread.Start();

				_databaseName = _database.DatabaseName;

				// Lines of an earlier Open, closed by Close, are dropped; the lines are built anew.
				_lines.Clear();
				List<Line> lines = _database.GetLines();
				int value;
				bool boolValue;

				// Defaults used when the database has no such variable or its value does not
				// parse; each variable only replaces its default on a successful TryParse.
				int maxAttemptsToSendPacket = 5;
				int maxCommErrors = 64;

				{
					// This value goes into a static property of RestartThread, so it applies to
					// every restart thread, not just to this instance.
					DatabaseVariable dbvar = _database.GetDatabaseVariable("CommunicationThreadRestartDelay");

					if (dbvar != null)
					{
						if (int.TryParse(dbvar.Value, out value))
						{
							RestartThread.RestartDelay = value;
						}
					}
				}
				{
					DatabaseVariable dbvar = _database.GetDatabaseVariable("MaxAttemptsToSendPacket");

					if (dbvar != null)
					{
						if (int.TryParse(dbvar.Value, out value))
						{
							maxAttemptsToSendPacket = value;
						}
					}
				}
				{
					DatabaseVariable dbvar = _database.GetDatabaseVariable("MaxCommErrors");

					if (dbvar != null)
					{
						if (int.TryParse(dbvar.Value, out value))
						{
							maxCommErrors = value;
						}
					}
				}
				{
					// bool.TryParse accepts True or False in any letter case; any other text
					// leaves the flag unchanged.
					DatabaseVariable dbvar = _database.GetDatabaseVariable("LogCommunication");

					if (dbvar != null)
					{
						if (bool.TryParse(dbvar.Value, out boolValue))
						{
							_logCommunication = boolValue;
						}
					}
				}
				{
					DatabaseVariable dbvar = _database.GetDatabaseVariable("LogCommunicationDetails");

					if (dbvar != null)
					{
						if (bool.TryParse(dbvar.Value, out boolValue))
						{
							_logCommunicationDetails = boolValue;
						}
					}
				}

				// The logged ExcludeStatusAndEventRequests value is the negation of
				// LogCommunicationDetails.
				_logFile.Add(new LogItem(EventLevel.Info, this, "Embedded comunication opening;BallanceCommLoad = " +  ballanceCommLoad.ToString() + string.Format(";CommunicationThreadRestartDelay = {0}s;MaxAttemptsToSendPacket = {1};MaxCommErrors={2};LogCommunication = {3};ExcludeStatusAndEventRequests = {4} ", RestartThread.RestartDelay, maxAttemptsToSendPacket, maxCommErrors, _logCommunication.ToString(), (!_logCommunicationDetails).ToString())));

				// All modules are loaded once and matched to each line by IdLine below.
				List<Module> modules = _database.GetModules();

				foreach (Line line in lines)
				{
					CommunicationLine ln = null;

					if (line.Type == Line.LineTypes.Serial)
					{
						// A serial line takes its port from Param0. A network line parses Param0
						// as an IP address and Param1 as a port, and a value that does not parse
						// throws out of Open.
						ln = new SerialLine(line.Param0);
						ln.ResponseTimeout = line.Timeout;
					}
					else if (line.Type == Line.LineTypes.Network)
					{
						ln = new NetworkLine(IPAddress.Parse(line.Param0), int.Parse(line.Param1));
						ln.ResponseTimeout = line.Timeout;
					}
					else
					{
						throw new Exception("Invalid communication line type.");
					}

					// Tag keeps the database Line; error handlers cast it back to Line, and
					// GetErrors matches on its Id.
					ln.Tag = line;

					// A bypassed line is logged and skipped before any device is bound, so it
					// never enters _lines and is never opened.
					if (line.Bypass)
					{
						_logFile.Add(new LogItem(EventLevel.Info, this, ln.ToString() + " - line temporarily disconnected"));

						continue;
					}

					for (int i = 0; i < modules.Count; i++)
					{
						if (modules[i].IdLine == line.Id && !modules[i].Bypass)
						{
							// HWAddress is cast to byte, so in the default unchecked context only
							// its low 8 bits reach the device; archive download is enabled unless
							// DisableEventsArchiveDownload is set.
							JalvoNix.ELDARA.Device device = new JalvoNix.ELDARA.Device((byte)modules[i].HWAddress, !modules[i].DisableEventsArchiveDownload, ballanceCommLoad);

							device.MaxCommErrors = maxCommErrors;
							device.MaxAttempts = maxAttemptsToSendPacket;
							// Tag links the device back to its Module; every handler casts it to
							// Module to find the module Id.
							device.Tag = modules[i];

							device.DeviceInfoRead += new JalvoNix.ELDARA.Device.DeviceInfoEventHandler(device_DeviceInfoRead);
							device.DeviceEventRead += new JalvoNix.ELDARA.Device.DeviceEventEventHandler(device_DeviceEventRead);
							device.DeviceSettingRead += new JalvoNix.ELDARA.Device.DeviceSettingEventHandler(device_DeviceSettingRead);
							device.CommTimeout += new JalvoNix.ELDARA.Device.DeviceEventHandler(device_CommTimeout);
							device.CommError += new JalvoNix.ELDARA.Device.DeviceEventHandler(device_CommError);
							device.DeviceStatusChanged += new JalvoNix.ELDARA.Device.DeviceStatusEventHandler(device_DeviceStatusChanged);
							device.WriteCardFailed += new JalvoNix.ELDARA.Device.DeviceUIDEventHandler(device_WriteCardFailed);
							device.WriteScheduleFailed += new JalvoNix.ELDARA.Device.ScheduleRecordReadEventHandler(device_WriteScheduleFailed);
							device.WriteHolidayFailed += new JalvoNix.ELDARA.Device.HolidayRecordReadEventHandler(device_WriteHolidayFailed);
							device.WriteDateTimeFailed += new JalvoNix.ELDARA.Device.DateTimeReadEventHandler(device_WriteDateTimeFailed);
							device.WriteConfigurationFailed += new JalvoNix.ELDARA.Device.DeviceConfigurationByteEventHandler(device_WriteConfigurationFailed);
							device.ReadConfigurationFailed += new JalvoNix.ELDARA.Device.DeviceConfigurationByteEventHandler(device_ReadConfigurationFailed);

							// A date and time write is requested for each device before it is
							// bound to the line and before the line opens.
							device.WriteDateTime();

							ln.Bind(device);
						}
						else if (modules[i].IdLine == line.Id && modules[i].Bypass)
						{
							_logFile.Add(new LogItem(EventLevel.Info, this, ln.ToString() + "/" + modules[i].ToString() + " - module temporarily disconnected"));
						}
					}

					// Only lines that got at least one device are kept and get their event
					// handlers; the others are only logged.
					if (ln.Devices.Length > 0)
					{
						_lines.Add(ln);

						ln.StatusChanged += new CommunicationLine.CommunicationLineEventHandler(ln_StatusChanged);
						ln.RestartRequest += new CommunicationLine.CommunicationLineEventHandler(ln_RestartRequest);
						ln.OnException += new CommunicationLine.ExceptionEvent(ln_OnException);
						ln.PacketBeforeSend += new CommunicationLine.PacketEvent(ln_PacketBeforeSend);
						ln.PacketAfterTimeout += new CommunicationLine.PacketEvent(ln_PacketAfterTimeout);
						ln.PacketAfterError += new CommunicationLine.PacketEvent(ln_PacketAfterError);
						ln.PacketAfterReceived += new CommunicationLine.PacketEvent(ln_PacketAfterReceived);

						_logFile.Add(new LogItem(EventLevel.Info, this, ln.ToString() + string.Format(" - opening, {0} devices bound, response timeout is set to {1}ms", ln.Devices.Length.ToString(), ln.ResponseTimeout.ToString())));
					}
					else
					{
						_logFile.Add(new LogItem(EventLevel.Info, this, ln.ToString() + " - no devices bound"));
					}
				}

				if (LinesCreated != null)
				{
					LinesCreated.Invoke(this, EventArgs.Empty);
				}

				// Each kept line gets a fresh activity entry right before it opens, which restart
				// tracking starts from.
				foreach (CommunicationLine line in _lines)
				{
					_lineActivityInformations.Add(new LineActivityInformation(line));

					line.Open();
				}
			}
			catch
			{
				throw;
			}

			#endregion
		}

		/// <summary>
		/// Finds the line that holds the sender, records a CommunicationError and a log warning,
		/// then raises CommunicationFailed with direction Read and the byte number. The inner break
		/// ends the search on that line only; the outer loop still visits the remaining lines.
		/// </summary>
		private void device_ReadConfigurationFailed(JalvoNix.ELDARA.Device sender, byte byteNumber)
		{
			Module module = (Module)sender.Tag;

			foreach (CommunicationLine line in Lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					if (device == sender)
					{
						lock (_errors)
						{
							_errors.Add(new CommunicationError((Line)line.Tag, ((Module)device.Tag).GetHWDescription() + " - read configuration failed"));
						}

						_logFile.Add(new LogItem(EventLevel.Warning, this, line.ToString() + "/" + sender.ToString() + " - read configuration failed"));

						break;
					}
				}
			}

			if (CommunicationFailed != null)
			{
				CommunicationFailed(this, module, CommunicationDirections.Read, byteNumber);
			}
		}

		/// <summary>
		/// Same steps as device_ReadConfigurationFailed, but with direction Write; byteNumber is
		/// passed on unchanged.
		/// </summary>
		private void device_WriteConfigurationFailed(JalvoNix.ELDARA.Device sender, byte byteNumber)
		{
			Module module = (Module)sender.Tag;

			foreach (CommunicationLine line in Lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					if (device == sender)
					{
						lock (_errors)
						{
							_errors.Add(new CommunicationError((Line)line.Tag, ((Module)device.Tag).GetHWDescription() + " - write configuration failed"));
						}

						_logFile.Add(new LogItem(EventLevel.Warning, this, line.ToString() + "/" + sender.ToString() + " - write configuration failed"));

						break;
					}
				}
			}

			if (CommunicationFailed != null)
			{
				CommunicationFailed(this, module, CommunicationDirections.Write, byteNumber);
			}
		}

		/// <summary>
		/// Records and logs a failed time write; CommunicationFailed receives the DateTime that
		/// could not be written.
		/// </summary>
		private void device_WriteDateTimeFailed(JalvoNix.ELDARA.Device sender, DateTime dateTime)
		{
			Module module = (Module)sender.Tag;

			foreach (CommunicationLine line in Lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					if (device == sender)
					{
						lock (_errors)
						{
							_errors.Add(new CommunicationError((Line)line.Tag, ((Module)device.Tag).GetHWDescription() + " - write time failed"));
						}

						_logFile.Add(new LogItem(EventLevel.Warning, this, line.ToString() + "/" + sender.ToString() + " - write time failed"));

						break;
					}
				}
			}

			if (CommunicationFailed != null)
			{
				CommunicationFailed(this, module, CommunicationDirections.Write, dateTime);
			}
		}

		/// <summary>
		/// The error text and the log include the record's Position, which UploadAccessRights
		/// assigns from 1 upward.
		/// </summary>
		private void device_WriteHolidayFailed(JalvoNix.ELDARA.Device sender, JalvoNix.ELDARA.HolidayRecord holidayRecord)
		{
			Module module = (Module)sender.Tag;

			foreach (CommunicationLine line in Lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					if (device == sender)
					{
						lock (_errors)
						{
							_errors.Add(new CommunicationError((Line)line.Tag, ((Module)device.Tag).GetHWDescription() + " - write holiday failed (Index = " + holidayRecord.Position.ToString() + ")"));
						}

						_logFile.Add(new LogItem(EventLevel.Warning, this, line.ToString() + "/" + sender.ToString() + " - write holiday failed (Index = " + holidayRecord.Position.ToString() + ")"));

						break;
					}
				}
			}

			if (CommunicationFailed != null)
			{
				CommunicationFailed(this, module, CommunicationDirections.Write, holidayRecord);
			}
		}

		/// <summary>
		/// The Position shown is the schedule's Order, or a free slot from 1 to 63 when a blank
		/// record failed.
		/// </summary>
		private void device_WriteScheduleFailed(JalvoNix.ELDARA.Device sender, JalvoNix.ELDARA.ScheduleRecord scheduleRecord)
		{
			Module module = (Module)sender.Tag;

			foreach (CommunicationLine line in Lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					if (device == sender)
					{
						lock (_errors)
						{
							_errors.Add(new CommunicationError((Line)line.Tag, ((Module)device.Tag).GetHWDescription() + " - write schedule failed (Index = " + scheduleRecord.Position.ToString() + ")"));
						}

						_logFile.Add(new LogItem(EventLevel.Warning, this, line.ToString() + "/" + sender.ToString() + " - write schedule failed (Index = " + scheduleRecord.Position.ToString() + ")"));

						break;
					}
				}
			}

			if (CommunicationFailed != null)
			{
				CommunicationFailed(this, module, CommunicationDirections.Write, scheduleRecord);
			}
		}

		/// <summary>
		/// The uid is shown as 16 uppercase hex digits; for example, 255 becomes 00000000000000FF.
		/// </summary>
		private void device_WriteCardFailed(JalvoNix.ELDARA.Device sender, UInt64 uid)
		{
			Module module = (Module)sender.Tag;

			foreach (CommunicationLine line in Lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					if (device == sender)
					{
						lock (_errors)
						{
							_errors.Add(new CommunicationError((Line)line.Tag, ((Module)device.Tag).GetHWDescription() + " - write card failed (" + uid.ToString("X16") + ")"));
						}

						_logFile.Add(new LogItem(EventLevel.Warning, this, line.ToString() + "/" + sender.ToString() + " - write card failed (" + uid.ToString("X16") + ")"));

						break;
					}
				}
			}

			if (CommunicationFailed != null)
			{
				CommunicationFailed(this, module, CommunicationDirections.Write, uid);
			}
		}

		/// <summary>
		/// Copies settings read from a device into its Module only while DeviceSettingRead is
		/// false. It then saves the module with the flag true, so later reads leave the database as
		/// it is. Loop clears the flag on queued module info whose serial number, firmware or
		/// hardware differs from the stored module.
		/// </summary>
		private void device_DeviceSettingRead(JalvoNix.ELDARA.Device sender, DeviceSetting deviceSetting)
		{
			Module module = (Module)sender.Tag;

			// Load runs before the flag check, so the check sees the module as the database loads
			// it.
			_database.Load(module);

			if (!module.DeviceSettingRead)
			{
				module.StrikeTime = deviceSetting.DoorLockReleaseTime;
				module.KeypadFunctionSetting = deviceSetting.KeypadFunctionSetting;
                module.WiegandOutputSetting = deviceSetting.WiegandOutputSetting; 
				module.Cfg24 = deviceSetting.KeypadLockTime;
				module.DoorAjarDelay = deviceSetting.DoorAjarTime;

				// The mapping is inverted: a device that sounds on release stores BeepControl 0,
				// otherwise 1. DownloadSetting maps it back the same way.
				if (deviceSetting.DoorLockAcousticSignalForRelease)
				{
					module.BeepControl = 0;
				}
				else
				{
					module.BeepControl = 1;
				}

				module.SecondInputFunction = deviceSetting.SecondInputFunction;
				module.TamperAlarmTime = deviceSetting.TamperAlarmAcousticSignalizationTime;
				module.ForcedDoorAlarmTime = deviceSetting.ForcedDoorAcousticSignalizationTime;
				module.DoorAjarAlarmTime = deviceSetting.DoorAjarAcousticSignalizationTime;

				// Only the six door, strike and input-2 event types take their SaveEnabled flag
				// from the device; other descriptions are left as they are.
				EventDescription[] outputLayout = _database.GetEventDescriptions(module);

				foreach (EventDescription eventDescription in outputLayout)
				{
					if (eventDescription.EventType == EventDescription.EventTypes.DoorClosed)
					{
						eventDescription.SaveEnabled = deviceSetting.EAS_DoorClosedEnabled;
					}
					if (eventDescription.EventType == EventDescription.EventTypes.DoorOpened)
					{
						eventDescription.SaveEnabled = deviceSetting.EAS_DoorOpenedEnabled;
					}
					if (eventDescription.EventType == EventDescription.EventTypes.Input2On)
					{
						eventDescription.SaveEnabled = deviceSetting.EAS_Input2OnEnabled;
					}
					if (eventDescription.EventType == EventDescription.EventTypes.Input2Off)
					{
						eventDescription.SaveEnabled = deviceSetting.EAS_Input2OffEnabled;
					}
					if (eventDescription.EventType == EventDescription.EventTypes.ElectricStrikeDoorsClosed)
					{
						eventDescription.SaveEnabled = deviceSetting.EAS_StrikeClosedEnabled;
					}
					if (eventDescription.EventType == EventDescription.EventTypes.ElectricStrikeDoorsOpened)
					{
						eventDescription.SaveEnabled = deviceSetting.EAS_StrikeReleasedEnabled;
					}
				}

				module.WDI_Enabled = deviceSetting.WDI_Enabled;
				module.WDI_Reverse = deviceSetting.WDI_Reverse;
				module.WDI_FirstDataBit = deviceSetting.WDI_FirstDataBit;
				module.WDI_LastDataBit = deviceSetting.WDI_LastDataBit;

				// DoorLock maps to StrikeControl 1 and any other control to 0; below, Bistable
				// maps to StrikeMode 1 and any other mode to 0, the reverse of DownloadSetting.
				if (deviceSetting.DoorLockControl == DeviceSetting.DoorLockControlSettings.DoorLock)
				{
					module.StrikeControl = 1;
				}
				else
				{
					module.StrikeControl = 0;
				}

				if (deviceSetting.DoorLockMode == DeviceSetting.DoorLockModeSetting.Bistable)
				{
					module.StrikeMode = 1;
				}
				else
				{
					module.StrikeMode = 0;
				}

				module.SuppressPINDemand_ScheduleIndex = deviceSetting.SuppressPINDemand_ScheduleIndex;
				module.PermanentDoorLockRelease_ScheduleIndex = deviceSetting.PermanentDoorLockRelease_ScheduleIndex;
				module.YellowLEDIndicatesDoorLockStatus = deviceSetting.YellowLEDIndicatesDoorLockStatus;
				module.AdvancedFunction = deviceSetting.AdvancedFunction;
				module.WiegandOutputSetting = deviceSetting.WiegandOutputSetting;
				module.WDI_Aux_Enabled = deviceSetting.WDI_Aux_Enabled;
				module.WDI_Aux_FirstDataBit = deviceSetting.WDI_Aux_FirstDataBit;
				module.WDI_Aux_LastDataBit = deviceSetting.WDI_Aux_LastDataBit;
				module.WDI_Aux_Reverse = deviceSetting.WDI_Aux_Reverse;
				module.EMFormatSetting = deviceSetting.EMFormatSetting;
				module.Cfg21 = deviceSetting.IDSControlPulseWidth;
				module.APBSetting = deviceSetting.APBSetting;
				module.APBAlarmTime = deviceSetting.APBAlarmAcousticSignalizationTime;
				module.APBTimeInitialTimerValue = deviceSetting.APBTimeInitialTimerValue;
				module.CardAlarmTime = deviceSetting.CardAlarmTime;
				module.Cfg36 = deviceSetting.Cfg36;
				module.Cfg37 = deviceSetting.SuppressPINForDisarm_ScheduleIndex;
				module.EMBytesMirroring = deviceSetting.EMBytesMirroring;
				module.EMSingleByteNibblesMirroring = deviceSetting.EMSingleByteNibblesMirroring;
				module.EMSingleNibbleBitsMirroring = deviceSetting.EMSingleNibbleBitsMirroring;
				module.EMDisableCrosspointCodeInterpretation = deviceSetting.EMDisableCrosspointCodeInterpretation;
				module.Input2DisableStatus = deviceSetting.Input2DisableStatus;
				module.Input3DisableStatus = deviceSetting.Input3DisableStatus;
				module.AperioAutoDetectSectorData = deviceSetting.AperioAutoDetectSectorData;
				module.ThirdInputFunction = deviceSetting.ThirdInputFunction;
				module.FirstInputFunction = deviceSetting.FirstInputFunction;
				module.OnlineAuthorizationTimeout = deviceSetting.OnlineAuthorizationTimeout;
				module.StandaloneAuthorizationEnbledAfterOnlineTimeout = deviceSetting.StandaloneAuthorizationEnabledAfterOnlineTimeout;
				module.ReleaseLockWithREXButtonWhileTamperEnabled = deviceSetting.ReleaseLockWithREXButtonWhileTamperEnabled;
				module.Cfg74 = deviceSetting.Cfg74;
				module.Cfg75 = deviceSetting.Cfg75;
				module.Cfg76 = deviceSetting.Cfg76;
				module.Cfg77 = deviceSetting.Cfg77;
				module.Cfg79 = deviceSetting.OutputOverloadAlarmAcousticSignalizationTime;
				module.Cfg100 = deviceSetting.Output1OverloadDetectionBlankingTime;
				module.Cfg101 = deviceSetting.Output2OverloadDetectionBlankingTime;
				module.Cfg103 = deviceSetting.AddressesCount;

				module.DeviceSettingRead = true;

				_database.Save(module);
			}

			// Runs whether or not settings were copied: a HiT-licensed device with its info
			// already read queues its hex serial number. Loop turns it into HiTDeviceConnected, so
			// every setting read of such a device raises that event again.
			if (sender.DeviceInfoIsRead && sender.DeviceInfo.LicenseHiT)
			{
				lock (_queue)
				{
					this._queue.Enqueue(sender.DeviceInfo.SerialNumberHex);
				}
			}
		}

		/// <summary>
		/// Forwards the status to ModuleStatusChanged on the calling thread.
		/// </summary>
		private void device_DeviceStatusChanged(JalvoNix.ELDARA.Device sender, DeviceStatus deviceStatus)
		{
			Module o = ((Module)sender.Tag);

			if (this.ModuleStatusChanged != null)
			{
				ModuleStatusChanged(o.Id, deviceStatus);
			}
		}

		/// <summary>
		/// Raises StatusChanged first, then records the error for the sender's line. The warning
		/// line is written only when packet logging is off, because with it on the break comes
		/// first.
		/// </summary>
		private void device_CommError(JalvoNix.ELDARA.Device sender, EventArgs e)
		{
			if (StatusChanged != null)
			{
				StatusChanged(this, EventArgs.Empty);
			}

			Module module = (Module)sender.Tag;

			foreach (CommunicationLine line in this.Lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					if (device == sender)
					{
						lock (_errors)
						{
							_errors.Add(new CommunicationError((Line)line.Tag, ((Module)device.Tag).GetHWDescription() + " - comm error"));
						}

						if (_logCommunication)
						{
							break;
						}

						_logFile.Add(new LogItem(EventLevel.Warning, this, line.ToString() + "/" + sender.ToString() + " - error"));

						break;
					}
				}
			}
		}

		/// <summary>
		/// Same steps as device_CommError, with a timeout text.
		/// </summary>
		private void device_CommTimeout(JalvoNix.ELDARA.Device sender, EventArgs e)
		{
			if (StatusChanged != null)
			{
				StatusChanged(this, EventArgs.Empty);
			}

			Module module = (Module)sender.Tag;

			foreach (CommunicationLine line in this.Lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					if (device == sender)
					{
						lock (_errors)
						{
							_errors.Add(new CommunicationError((Line)line.Tag, ((Module)device.Tag).GetHWDescription() + " - timed out"));
						}

						if (_logCommunication)
						{
							break;
						}

						_logFile.Add(new LogItem(EventLevel.Warning, this, line.ToString() + "/" + sender.ToString() + " - timeout"));

						break;
					}
				}
			}
		}

		/// <summary>
		/// Logs the request, raises StatusChanged and updates the activity entries for the sender.
		/// It may escalate to CommunicationRestartRequest, then records an error and starts a
		/// RestartThread for the line.
		/// </summary>
		internal void ln_RestartRequest(CommunicationLine sender, EventArgs e)
		{
			_logFile.Add(
				new LogItem(EventLevel.Notice, this, sender.ToString() + " - restart requested, next attempt after " +
															RestartThread.RestartDelay.ToString() + "s"));

			if (StatusChanged != null)
			{
				StatusChanged(this, EventArgs.Empty);
			}

			var attempt = 0; // povedený attempt = číslo tohoto restartu

			var attemptUnsuccessful = 0; // nepovedený attempt = počet nepovedených attempt bez komunikace

			lock (_lineActivityInformations)
			{
				// Every entry of this line gets the time of its first restart request, and each
				// entry with no device info read counts as unsuccessful. Example: on the fifth
				// request after Open with no reply, the line has five such entries, and 5 exceeds
				// 4.
				foreach (LineActivityInformation information in _lineActivityInformations)
				{
					if (information.Line == sender)
					{
						attempt++;

						if (information.RestartRequestDateTime == DateTime.MinValue)
						{
							information.RestartRequestDateTime = DateTime.Now;
						}

						if (information.RestartWithoutCommunication)
						{
							attemptUnsuccessful++;
						}
					}
				}

				// Entries opened more than 24 hours ago are dropped for all lines; i-- keeps the
				// index on the element that moved into the removed slot.
				for (int i = 0; i < _lineActivityInformations.Count; i++)
				{
					if ((DateTime.Now - _lineActivityInformations[i].OpenDateTime).TotalHours > 24)
					{
						_lineActivityInformations.RemoveAt(i--);
					}
				}
			}

			// The full restart request is raised in addition to the line restart started below,
			// not instead of it.
			if (attemptUnsuccessful > 4)
			{
				if (CommunicationRestartRequest != null)
				{
					CommunicationRestartRequest(this, EventArgs.Empty);
				}
			}

			lock (_errors)
			{
				_errors.Add(new CommunicationError((Line)sender.Tag, "restart requested"));
			}

			// Once Close has set _stop, no new restart thread starts, nor after Close has dropped
			// _thread and cleared _stop again (a request held up by a StatusChanged handler until
			// Close is done). Each thread is kept in _restartThreads so Close can stop it; the lock
			// keeps Close from stopping the threads between the check and the Add.
			lock (_restartThreads)
			{
				if (!_stop && _thread != null)
				{
					var thread = new RestartThread(sender);

					thread.AfterRestart += thread_AfterRestart;

					_restartThreads.Add(thread);
					thread.Start();
				}
			}

		}

		/// <summary>
		/// Handler of RestartThread.AfterRestart: drops the thread from _restartThreads and adds a
		/// new activity entry for its line, which the next restart request and device info read
		/// then use.
		/// </summary>
		private void thread_AfterRestart(object sender, EventArgs e)
		{
			lock (_restartThreads)
			{
				if (_restartThreads.Contains(sender as RestartThread))
				{
					_restartThreads.Remove(sender as RestartThread);
				}
			}

			lock (_lineActivityInformations)
			{
				_lineActivityInformations.Add(new LineActivityInformation((sender as RestartThread).Line));
			}
		}

		/// <summary>
		/// Logs the line's new status and passes the change on as a bare StatusChanged.
		/// </summary>
		internal void ln_StatusChanged(CommunicationLine sender, EventArgs e)
		{
			_logFile.Add(new LogItem(EventLevel.Info, this, sender.ToString() + " - status changed: " + sender.Status.ToString()));

			if (StatusChanged != null)
			{
				StatusChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Logs the exception message and stack trace as a warning; nothing else is done here.
		/// </summary>
		private void ln_OnException(object sender, Exception exception)
		{
			_logFile.Add(new LogItem(EventLevel.Warning, this, ((CommunicationLine)sender).ToString() + " - exception: " + exception.Message + ", stack trace: " + exception.StackTrace));
		}

		/// <summary>
		/// Turns a device event into a database Event and queues it; the save happens later on the
		/// Loop thread, so a database failure never reaches this callback.
		/// </summary>
		private void device_DeviceEventRead(JalvoNix.ELDARA.Device sender, DeviceEvent deviceEvent)
		{
			Module module = (Module)sender.Tag;
			Event ev = new Event();

			ev.IdModule = module.Id;
			ev.EventCode = (int)deviceEvent.EventType;
			ev.KeyCode = (int)deviceEvent.KeyCode;
			ev.EventDateTime = deviceEvent.EventDateTime;

			// Card bytes are copied up to the shorter length: extra device bytes are dropped, and
			// unused CardCode bytes keep the values Event gave them.
			if (deviceEvent.IsCardEvent)
			{
				for (int j = 0; j < deviceEvent.CardID.Length; j++)
				{
					if (j >= ev.CardCode.Length)
					{
						break;
					}

					ev.CardCode[j] = deviceEvent.CardID[j];
				}
			}

			lock (_queue)
			{
				this._queue.Enqueue(ev);
			}
		}

		/// <summary>
		/// Marks the line's current activity entry as having communicated. It then rebuilds the
		/// module's hardware type, licence bitmasks, firmware and serial number from the info and
		/// queues the module for Loop to save.
		/// </summary>
		private void device_DeviceInfoRead(JalvoNix.ELDARA.Device sender, DeviceInfo deviceInfo)
		{
			Module module = (Module)sender.Tag;
			CommunicationLine line = null;

			foreach (CommunicationLine ln in Lines)
			{
				foreach (JalvoNix.ELDARA.Device device in ln.Devices)
				{
					if (device == sender)
					{
						line = ln;

						_logFile.Add(new LogItem(EventLevel.Info, this, ln.ToString() + "/" + sender.ToString() + " - device info read: " + deviceInfo.ToString()));

						break;
					}
				}
			}

			// Only the first entry without a restart request is marked; an entry already flagged
			// for restart stays unread and keeps counting as a restart without communication.
			lock (_lineActivityInformations)
			{
				foreach (LineActivityInformation information in _lineActivityInformations)
				{
					if (information.Line == line && information.RestartRequestDateTime == DateTime.MinValue && !information.DeviceInfoRead)
					{
						information.DeviceInfoRead = true;

						break;
					}
				}
			}

			// HardwareType starts with a prefix: empty for ECO and "M" for other types when MLE is
			// licensed, "A" without MLE. The hardware type name is appended after the Cfg38 reset.
			if (deviceInfo.Licence_MLE)
			{
				if (deviceInfo.HardwareType == DeviceInfo.HardwareTypes.ECO)
				{
					module.HardwareType = string.Empty;
				}
				else
				{
					module.HardwareType = "M";
				}

				module.License = 1;
			}
			else
			{
				module.HardwareType = "A";
				module.License = 0;
			}

			module.Cfg38 = 0;
			module.HardwareType += deviceInfo.HardwareType.ToString();

			// License is a bitmask: MLE is bit 0, and MLA to GS add bits 1 to 7. Example: MLE, MLA
			// and VIS give 1 + 2 + 16 = 19.
			if (deviceInfo.Licence_MLA) { module.License += 2; }
			if (deviceInfo.Licence_MLC) { module.License += 4; }
			if (deviceInfo.License_NDW) { module.License += 8; }
			if (deviceInfo.License_VIS) { module.License += 16; }
			if (deviceInfo.License_STUD) { module.License += 32; }
			if (deviceInfo.License_OPN) { module.License += 64; }
			if (deviceInfo.License_GS) { module.License += 128; }

			// Cfg38 is a second bitmask, from GT in bit 0 up to CR in bit 7; for example, ONLINE
			// and HiT give 4 + 8 = 12.
			if (deviceInfo.LicenseGT) { module.Cfg38 += 1; }
			if (deviceInfo.LicenseDV) { module.Cfg38 += 2; }
			if (deviceInfo.LicenseONLINE) { module.Cfg38 += 4; }
			if (deviceInfo.LicenseHiT) { module.Cfg38 += 8; }
			if (deviceInfo.LicenseHTP) { module.Cfg38 += 16; }
			if (deviceInfo.LicenseHEA) { module.Cfg38 += 32; }
			if (deviceInfo.LicensePM) { module.Cfg38 += 64; }
			if (deviceInfo.LicenseCR) { module.Cfg38 += 128; }

			// NotUsed replaces the whole string built above with "?".
			if (deviceInfo.HardwareType == DeviceInfo.HardwareTypes.NotUsed)
			{
				module.HardwareType = "?";
			}

			module.Cfg13 = (int)deviceInfo.HardwareType;
			// Only the low 8 bits of the subtype are kept.
			module.Cfg39 = ((int)deviceInfo.HardwareSubType) & 0xff;
			// Minor is padded to two digits: major 3 and minor 7 give "3.07".
			module.FirmwareVersion = string.Format("{0}.{1}", deviceInfo.FirmwareVersion_Major, deviceInfo.FirmwareVersion_Minor.ToString("00"));
			module.SerialNumber = deviceInfo.SerialNumberHex;
			module.MemoryConfiguration = deviceInfo.MemoryConfiguration;
			// Cfg78 starts at 255 with the SystemReader licence and 254 without; EHS then clears
			// bit 1, giving 253 or 252.
			module.Cfg78 = deviceInfo.LicenseSystemReader ? 255 : 254;

			if (deviceInfo.LicenseEHS) { module.Cfg78 &= ~2; }

			module.Cfg102 = deviceInfo.License102 ? 1 : 0;
			module.Cfg104 = deviceInfo.License104 ? 1 : 0;
			module.Cfg105 = deviceInfo.License105 ? 1 : 0;

			lock (_queue)
			{
				this._queue.Enqueue(module);
			}
		}

		/// <summary>
		/// Tears down in order: restart threads, lines, the Loop thread, then unsaved events. Each
		/// step is guarded so teardown goes on. Only an exception from closing a line is rethrown,
		/// after the log is closed; with several failing lines, only the last one is kept.
		/// </summary>
		public void Close()
		{
			_logFile.Add(new LogItem(EventLevel.Info, this, "Embedded comunication closing"));

			Exception ex = null;
			DateTime timeout;

			try
			{
				// _stop is set first, so a restart requested while the lines close starts no
				// thread that nothing would stop.
				lock (_restartThreads)
				{
					_stop = true;

					foreach (RestartThread t in _restartThreads)
					{
						t.Stop();
					}

					_restartThreads.Clear();
				}
			}
			catch { }

			foreach (CommunicationLine line in _lines)
			{
				try
				{
					if (line != null)
                    {
                        // Removing a new delegate for the same method on this instance detaches
                        // the handler that Open added.
                        line.RestartRequest -= new CommunicationLine.CommunicationLineEventHandler(ln_RestartRequest);
                        line.StatusChanged -= new CommunicationLine.CommunicationLineEventHandler(ln_StatusChanged);
                        line.OnException -= new CommunicationLine.ExceptionEvent(ln_OnException);
                        line.PacketBeforeSend -= new CommunicationLine.PacketEvent(ln_PacketBeforeSend);
                        line.PacketAfterTimeout -= new CommunicationLine.PacketEvent(ln_PacketAfterTimeout);
                        line.PacketAfterError -= new CommunicationLine.PacketEvent(ln_PacketAfterError);
						line.PacketAfterReceived -= new CommunicationLine.PacketEvent(ln_PacketAfterReceived);
						line.Close();
					}
				}
				catch (Exception _ex)
				{
					ex = new Exception("Close line exception.", _ex);
				}
			}

			// Set again outside the lock; Loop checks it at the end of each pass.
			_stop = true;

			// Waits at most 500 ms, in 10 ms steps, for Loop to set _stopped, then aborts the
			// thread either way.
			timeout = DateTime.Now.AddMilliseconds(500);

			while (!_stopped && DateTime.Now < timeout)
			{
				Thread.Sleep(10);
			}

			if (_thread != null)
			{
				lock (_thread)
				{
					try
					{
						_thread.Abort();
					}
					catch (ThreadAbortException)
					{
						Thread.ResetAbort();
					}
					catch { }

					_thread = null;
				}
			}

			// Both flags are reset for a later Open. With _thread now null, ln_RestartRequest
			// still starts no restart thread.
			_stop = false;
			_stopped = false;

			try
			{
				// What Loop left in _queue is appended to a per-day file lost.events.YYYYMMDD.csv
				// in UTF-16. Only Event items are written; Module and string items are dequeued
				// and dropped, and any I/O failure ends the writing silently.
				if (_queue.Count > 0)
				{
					DateTime now = DateTime.Now;
					string filePath = _lostEventsDir + Path.DirectorySeparatorChar.ToString() + string.Format("lost.events.{0}{1}{2}.csv", now.Year.ToString("0000"), now.Month.ToString("00"), now.Day.ToString("00"));
					object o = _queue.Dequeue();

					while (o != null)
					{
						if (o is Event)
						{
							StreamWriter sw = new StreamWriter(filePath, true, Encoding.Unicode);

							// Each row holds the CSV-adjusted database name, the separator, then
							// the event's own CSV text.
							sw.WriteLine(RALLARIO.Winform.Utils.Strings.AdjustCSV(_databaseName, _separator, false) + _separator + ((Event)o).ToLostEventCsv(_separator));

							sw.Close();
						}

						if (_queue.Count > 0)
						{
							o = _queue.Dequeue();
						}
						else
						{
							break;
						}
					}
				}
			}
			catch (Exception)
			{ }

			_logFile.Add(new LogItem(EventLevel.Info, this, "Embedded comunication closed"));
			_logFile.Close();

			if (ex != null)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Repeats every 10 ms: drain _queue, prune old errors once a minute, send pending setting
		/// uploads, then exit if _stop is set. The stop check comes last, so a pass that has
		/// started finishes its work before Close sees _stopped.
		/// </summary>
		private void Loop()
		{
			while (_thread.IsAlive == true)
			{
				// Copies the current number of restart threads into _rta on each pass.
				if (_rta != _restartThreads.Count)
				{
					_rta = _restartThreads.Count;
				}

				object o;

				// Items are taken one at a time under the lock, so device callbacks can keep
				// queuing while an item is processed.
				while (this._queue.Count > 0)
				{
					o = null;

					lock (this._queue)
					{
						o = this._queue.Dequeue();
					}

					if (o is Event)
					{
						bool failed = false;

						try
						{
							_database.Save((Event)o);

							if (EventRead != null)
							{
								EventRead(this, ((Event)o).Id);
							}
						}
						catch
						{
							failed = true;
						}

						// A failed save puts the event back at the end of the queue and raises
						// DatabaseConnectionLost. The inner while then reaches it again in this
						// same pass, so it is retried for as long as the queue is not empty.
						if (failed)
						{
							try
							{
								lock (this._queue)
								{
									this._queue.Enqueue((Event)o);
								}

								if (this.DatabaseConnectionLost != null)
								{
									DatabaseConnectionLost(this, EventArgs.Empty);
								}
							}
							catch
							{ }
						}
					}
					else if (o is Module)
					{
						// The stored module is loaded by Id into a fresh object so it can be
						// compared with the info just read.
						Module moduleForDb = new Module();

						moduleForDb.Id = ((Module)o).Id;
						_database.Load(moduleForDb);

						// A change of serial number, firmware, hardware type or subtype clears
						// DeviceSettingRead on the queued module before SaveModuleInfo gets it;
						// device_DeviceSettingRead only copies settings while that flag is false.
						if (moduleForDb.SerialNumber != ((Module)o).SerialNumber ||
							moduleForDb.FirmwareVersionInt != ((Module)o).FirmwareVersionInt ||
							moduleForDb.HardwareType != ((Module)o).HardwareType ||
							moduleForDb.HardwareSubType != ((Module)o).HardwareSubType)
						{
							((Module)o).DeviceSettingRead = false;
						}

						_database.SaveModuleInfo((Module)o);

						if (LicenceRead != null)
						{
							LicenceRead(((Module)o).SerialNumber, ((Module)o).License, ((Module)o).FirmwareVersionInt, ((Module)o).HardwareTypeE);
						}
					}
					else if (o is string)
					{
						// String items are the hex serial numbers queued by
						// device_DeviceSettingRead.
						if (HiTDeviceConnected != null)
                            HiTDeviceConnected(this, (string)o);
					}
				}

				// Runs at most once a minute and removes errors older than 15 minutes.
				if (DateTime.Now > _lastErrorsClear)
				{
					_lastErrorsClear = DateTime.Now.AddMinutes(1);

					lock (_errors)
					{
						DateTime from = DateTime.Now.AddMinutes(-15);

						for (int i = 0; i < _errors.Count; i++)
						{
							if (_errors[i].DateTime < from)
							{
								_errors.RemoveAt(i--);
							}
						}
					}
				}

				// A queued module is served by the first device with its Id that can take an
				// upload and has its info read. The setting is sent only to system-reader devices
				// that are not ECO, and the module leaves the queue either way. Modules whose
				// device is not ready stay for a later pass.
				lock (_downloadSettings)
				{
					for (int i = 0; i < _downloadSettings.Count; i++)
					{
						foreach (CommunicationLine ln in _lines)
						{
							bool exit = false;

							foreach (JalvoNix.ELDARA.Device device in ln.Devices)
							{
								if (((Module)device.Tag).Id == _downloadSettings[i].Id && device.CanUploadDeviceSetting && device.DeviceInfoIsRead)
								{
									if (device.DeviceInfo.LicenseSystemReader && device.DeviceInfo.HardwareType != DeviceInfo.HardwareTypes.ECO)
									{
										DownloadSetting(_downloadSettings[i]);
									}

									_downloadSettings.RemoveAt(i--);

									exit = true;

									break;
								}
							}

							if (exit)
							{
								break;
							}
						}
					}
				}

				if (_stop)
				{
					_stopped = true;

					return;
				}

				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Writes schedules, holidays and card records from the database to every device of every
		/// line. It blanks unused schedule and holiday slots, erases card memory past the last
		/// written card, and waits for nothing. Write failures come back through the Write*Failed
		/// handlers.
		/// </summary>
		public void UploadAccessRights()
		{
			List<JalvoNix.ELDARA.Device> devices = new List<JalvoNix.ELDARA.Device>();

			foreach (CommunicationLine line in _lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					devices.Add(device);
				}
			}

			JalvoNix.ELDARA.Device[] arrayDevices = devices.ToArray();

			List<Schedule> schedules = _database.GetSchedules();
			List<int> freeIndexes = new List<int>();

			// Schedule slots 1 to 63 start as free; slot 0 is never written here.
			for (int i = 1; i < 64; i++)
			{
				freeIndexes.Add(i);
			}

			foreach (Schedule schedule in schedules)
			{
				ScheduleRecord record = new ScheduleRecord();

				// Position is the schedule's Order cast to byte, and that slot is no longer free.
				// Example: schedules with Order 1 and 3 leave slots 2 and 4 to 63 for blank
				// records.
				record.Position = (byte)schedule.Order;

				if (freeIndexes.Contains(record.Position))
				{
					freeIndexes.Remove(record.Position);
				}

				// Each day and the holiday profile take exactly the first two intervals, so every
				// day must hold at least two.
				record.Monday.Interval_00.Start.Hour = (byte)schedule.Monday.Intervals[0].Start.Hour;
				record.Monday.Interval_00.Start.Minute = (byte)schedule.Monday.Intervals[0].Start.Minute;
				record.Monday.Interval_00.Stop.Hour = (byte)schedule.Monday.Intervals[0].Stop.Hour;
				record.Monday.Interval_00.Stop.Minute = (byte)schedule.Monday.Intervals[0].Stop.Minute;

				record.Monday.Interval_01.Start.Hour = (byte)schedule.Monday.Intervals[1].Start.Hour;
				record.Monday.Interval_01.Start.Minute = (byte)schedule.Monday.Intervals[1].Start.Minute;
				record.Monday.Interval_01.Stop.Hour = (byte)schedule.Monday.Intervals[1].Stop.Hour;
				record.Monday.Interval_01.Stop.Minute = (byte)schedule.Monday.Intervals[1].Stop.Minute;

				record.Tuesday.Interval_00.Start.Hour = (byte)schedule.Tuesday.Intervals[0].Start.Hour;
				record.Tuesday.Interval_00.Start.Minute = (byte)schedule.Tuesday.Intervals[0].Start.Minute;
				record.Tuesday.Interval_00.Stop.Hour = (byte)schedule.Tuesday.Intervals[0].Stop.Hour;
				record.Tuesday.Interval_00.Stop.Minute = (byte)schedule.Tuesday.Intervals[0].Stop.Minute;

				record.Tuesday.Interval_01.Start.Hour = (byte)schedule.Tuesday.Intervals[1].Start.Hour;
				record.Tuesday.Interval_01.Start.Minute = (byte)schedule.Tuesday.Intervals[1].Start.Minute;
				record.Tuesday.Interval_01.Stop.Hour = (byte)schedule.Tuesday.Intervals[1].Stop.Hour;
				record.Tuesday.Interval_01.Stop.Minute = (byte)schedule.Tuesday.Intervals[1].Stop.Minute;

				record.Wednesday.Interval_00.Start.Hour = (byte)schedule.Wednesday.Intervals[0].Start.Hour;
				record.Wednesday.Interval_00.Start.Minute = (byte)schedule.Wednesday.Intervals[0].Start.Minute;
				record.Wednesday.Interval_00.Stop.Hour = (byte)schedule.Wednesday.Intervals[0].Stop.Hour;
				record.Wednesday.Interval_00.Stop.Minute = (byte)schedule.Wednesday.Intervals[0].Stop.Minute;

				record.Wednesday.Interval_01.Start.Hour = (byte)schedule.Wednesday.Intervals[1].Start.Hour;
				record.Wednesday.Interval_01.Start.Minute = (byte)schedule.Wednesday.Intervals[1].Start.Minute;
				record.Wednesday.Interval_01.Stop.Hour = (byte)schedule.Wednesday.Intervals[1].Stop.Hour;
				record.Wednesday.Interval_01.Stop.Minute = (byte)schedule.Wednesday.Intervals[1].Stop.Minute;

				record.Thursday.Interval_00.Start.Hour = (byte)schedule.Thursday.Intervals[0].Start.Hour;
				record.Thursday.Interval_00.Start.Minute = (byte)schedule.Thursday.Intervals[0].Start.Minute;
				record.Thursday.Interval_00.Stop.Hour = (byte)schedule.Thursday.Intervals[0].Stop.Hour;
				record.Thursday.Interval_00.Stop.Minute = (byte)schedule.Thursday.Intervals[0].Stop.Minute;

				record.Thursday.Interval_01.Start.Hour = (byte)schedule.Thursday.Intervals[1].Start.Hour;
				record.Thursday.Interval_01.Start.Minute = (byte)schedule.Thursday.Intervals[1].Start.Minute;
				record.Thursday.Interval_01.Stop.Hour = (byte)schedule.Thursday.Intervals[1].Stop.Hour;
				record.Thursday.Interval_01.Stop.Minute = (byte)schedule.Thursday.Intervals[1].Stop.Minute;

				record.Friday.Interval_00.Start.Hour = (byte)schedule.Friday.Intervals[0].Start.Hour;
				record.Friday.Interval_00.Start.Minute = (byte)schedule.Friday.Intervals[0].Start.Minute;
				record.Friday.Interval_00.Stop.Hour = (byte)schedule.Friday.Intervals[0].Stop.Hour;
				record.Friday.Interval_00.Stop.Minute = (byte)schedule.Friday.Intervals[0].Stop.Minute;

				record.Friday.Interval_01.Start.Hour = (byte)schedule.Friday.Intervals[1].Start.Hour;
				record.Friday.Interval_01.Start.Minute = (byte)schedule.Friday.Intervals[1].Start.Minute;
				record.Friday.Interval_01.Stop.Hour = (byte)schedule.Friday.Intervals[1].Stop.Hour;
				record.Friday.Interval_01.Stop.Minute = (byte)schedule.Friday.Intervals[1].Stop.Minute;

				record.Saturday.Interval_00.Start.Hour = (byte)schedule.Saturday.Intervals[0].Start.Hour;
				record.Saturday.Interval_00.Start.Minute = (byte)schedule.Saturday.Intervals[0].Start.Minute;
				record.Saturday.Interval_00.Stop.Hour = (byte)schedule.Saturday.Intervals[0].Stop.Hour;
				record.Saturday.Interval_00.Stop.Minute = (byte)schedule.Saturday.Intervals[0].Stop.Minute;

				record.Saturday.Interval_01.Start.Hour = (byte)schedule.Saturday.Intervals[1].Start.Hour;
				record.Saturday.Interval_01.Start.Minute = (byte)schedule.Saturday.Intervals[1].Start.Minute;
				record.Saturday.Interval_01.Stop.Hour = (byte)schedule.Saturday.Intervals[1].Stop.Hour;
				record.Saturday.Interval_01.Stop.Minute = (byte)schedule.Saturday.Intervals[1].Stop.Minute;

				record.Sunday.Interval_00.Start.Hour = (byte)schedule.Sunday.Intervals[0].Start.Hour;
				record.Sunday.Interval_00.Start.Minute = (byte)schedule.Sunday.Intervals[0].Start.Minute;
				record.Sunday.Interval_00.Stop.Hour = (byte)schedule.Sunday.Intervals[0].Stop.Hour;
				record.Sunday.Interval_00.Stop.Minute = (byte)schedule.Sunday.Intervals[0].Stop.Minute;

				record.Sunday.Interval_01.Start.Hour = (byte)schedule.Sunday.Intervals[1].Start.Hour;
				record.Sunday.Interval_01.Start.Minute = (byte)schedule.Sunday.Intervals[1].Start.Minute;
				record.Sunday.Interval_01.Stop.Hour = (byte)schedule.Sunday.Intervals[1].Stop.Hour;
				record.Sunday.Interval_01.Stop.Minute = (byte)schedule.Sunday.Intervals[1].Stop.Minute;

				record.Holiday.Interval_00.Start.Hour = (byte)schedule.Holiday.Intervals[0].Start.Hour;
				record.Holiday.Interval_00.Start.Minute = (byte)schedule.Holiday.Intervals[0].Start.Minute;
				record.Holiday.Interval_00.Stop.Hour = (byte)schedule.Holiday.Intervals[0].Stop.Hour;
				record.Holiday.Interval_00.Stop.Minute = (byte)schedule.Holiday.Intervals[0].Stop.Minute;

				record.Holiday.Interval_01.Start.Hour = (byte)schedule.Holiday.Intervals[1].Start.Hour;
				record.Holiday.Interval_01.Start.Minute = (byte)schedule.Holiday.Intervals[1].Start.Minute;
				record.Holiday.Interval_01.Stop.Hour = (byte)schedule.Holiday.Intervals[1].Stop.Hour;
				record.Holiday.Interval_01.Stop.Minute = (byte)schedule.Holiday.Intervals[1].Stop.Minute;

				for (int i = 0; i < arrayDevices.Length; i++)
				{
					arrayDevices[i].WriteScheduleRecord(record);
				}
			}

			// One blank record is reused; only its Position changes before each write.
			ScheduleRecord blank = new ScheduleRecord();

			foreach (int ndx in freeIndexes)
			{
				blank.Position = (byte)ndx;

				for (int i = 0; i < arrayDevices.Length; i++)
				{
					arrayDevices[i].WriteScheduleRecord(blank);
				}
			}

			List<Holiday> holidays = _database.GetHolidays();
			// Holidays fill positions 1, 2, 3 and so on in database order, and the rest up to 64
			// get an empty record; with 64 or more holidays, no empty record is written.
			int index = 1;

			foreach (Holiday holiday in holidays)
			{
				HolidayRecord record = new HolidayRecord();

				record.Position = (byte)index;
				record.Day = (byte)holiday.Day;
				record.Month = (byte)holiday.Month;

				for (int i = 0; i < arrayDevices.Length; i++)
				{
					arrayDevices[i].WriteHolidayRecord(record);
				}

				index++;
			}

			HolidayRecord emptyRecord = new HolidayRecord();

			for (int i = index; i < 65; i++)
			{
				emptyRecord.Position = (byte)i;

				for (int j = 0; j < arrayDevices.Length; j++)
				{
					arrayDevices[j].WriteHolidayRecord(emptyRecord);
				}
			}

			// Card positions start at 2 on every device and grow by one per card written to it.
			int[] pos = new int[arrayDevices.Length];

			for (int i = 0; i < pos.Length; i++)
			{
				pos[i] = 2;
			}

			int ndxDevices = -1;

			List<UploadCardItem> cards = _database.GetUploadCardItems();
			foreach (UploadCardItem card in cards)
			{
				// The found device index is kept while consecutive cards belong to the same module
				// and is searched again when the module changes; cards for a module with no device
				// are skipped.
				if (ndxDevices > -1 && ((Module)arrayDevices[ndxDevices].Tag).Id != card.IdModule)
				{
					ndxDevices = -1;
				}

				if (ndxDevices == -1)
				{
					for (int j = 0; j < arrayDevices.Length; j++)
					{
						if (((Module)arrayDevices[j].Tag).Id == card.IdModule)
						{
							ndxDevices = j;
							break;
						}
					}
				}

				if (ndxDevices > -1)
				{
					CardRecord record = new CardRecord();

					record.Access = (byte)card.Access;
					record.CardId = card.Card.ToByteArray();
					record.Pin = (ushort)card.Pin;
					record.Position = (ushort)pos[ndxDevices];
					record.Expiration = card.Expiration;
					record.CardAlarm = card.CardAlarm;

					arrayDevices[ndxDevices].WriteCardRecord(record);

					pos[ndxDevices]++;
				}
			}

			// Each device gets its next free card position before ArchiveCleared is written to its
			// archive: 5 after three cards at 2, 3 and 4, or 2 with no card.
			for (int i = 0; i < arrayDevices.Length; i++)
			{
				arrayDevices[i].EraseCardIdMemory((ushort)pos[i]);
				arrayDevices[i].WriteEventToArchive(DeviceEvent.EventTypes.ArchiveCleared);
			}
		}

		/// <summary>
		/// Builds a DeviceSetting from the stored module and writes it to the module's device. On
		/// the way it corrects keypad, Wiegand and EM options that the hardware or firmware cannot
		/// take, and saves the module first if anything changed. Nothing is sent when no device has
		/// the module's Id.
		/// </summary>
		private void DownloadSetting(Module module)
		{
			JalvoNix.ELDARA.Device device = null;

			foreach (CommunicationLine line in _lines)
			{
				foreach (JalvoNix.ELDARA.Device dv in line.Devices)
				{
					if (((Module)dv.Tag).Id == module.Id)
					{
						device = dv;
						break;
					}
				}
			}

			bool autoAdjustSummerTime = true;

			if (_database.Version > 2)
			{
				// bool.TryParse sets its out value to false when parsing fails, so an unparsable
				// AutoAdjustDST turns adjustment off instead of keeping the default true.
				// Databases with Version 2 or lower, and a database that has not stored the
				// variable yet (the general settings dialog creates it), get true.
				DatabaseVariable dbvar = _database.GetDatabaseVariable("AutoAdjustDST");

				if (dbvar != null)
				{
					bool.TryParse(dbvar.Value, out autoAdjustSummerTime);
				}
			}

			if (device != null)
			{
				DeviceSetting deviceSetting = new DeviceSetting();

				// HardwareType is a prefix plus the hardware name, and IndexOf > 0 only matches a
				// code found after the first character, so a string that starts with the code
				// matches no group. The first matching group decides, and the first group forces
				// KeypadOrCardReader.
				bool saveWhenChangingRSTypes = false;

				//kontrola typu čtečky
				if (module.HardwareType.IndexOf("ABA46", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("RRF12", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM55", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM57", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM58", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM59", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM63", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REF63", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM64", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM65", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM66", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM67", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM79", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("DEM31", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					if (module.KeypadFunctionSetting != DeviceSetting.KeypadFunctionSettings.KeypadOrCardReader)
					{
						module.KeypadFunctionSetting = DeviceSetting.KeypadFunctionSettings.KeypadOrCardReader;
						saveWhenChangingRSTypes = true;
					}
				}
				else if (module.HardwareType.IndexOf("REM53", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("WGD46", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM73", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM78", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					// This group only replaces Keypad with KeypadOrCardReader and keeps any other
					// value.
					if (module.KeypadFunctionSetting == DeviceSetting.KeypadFunctionSettings.Keypad)
					{
						module.KeypadFunctionSetting = DeviceSetting.KeypadFunctionSettings.KeypadOrCardReader;
						saveWhenChangingRSTypes = true;
					}
				}
				else if (module.HardwareType.IndexOf("REM54", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM76", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM56", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					// This group forces Keypad; a type in no group is forced to
					// KeypadOrCardReader.
					if (module.KeypadFunctionSetting != DeviceSetting.KeypadFunctionSettings.Keypad)
					{
						module.KeypadFunctionSetting = DeviceSetting.KeypadFunctionSettings.Keypad;
						saveWhenChangingRSTypes = true;
					}
				}
				else
				{
					if (module.KeypadFunctionSetting != DeviceSetting.KeypadFunctionSettings.KeypadOrCardReader)
					{
						module.KeypadFunctionSetting = DeviceSetting.KeypadFunctionSettings.KeypadOrCardReader;
						saveWhenChangingRSTypes = true;
					}
				}

				deviceSetting.KeypadFunctionSetting = module.KeypadFunctionSetting;

				deviceSetting.DoorLockReleaseTime = (byte)module.StrikeTime;
				deviceSetting.KeypadLockTime = (byte)module.Cfg24;
				deviceSetting.DoorAjarTime = (byte)module.DoorAjarDelay;

				// BeepControl 0 means signal on release, the reverse of the mapping in
				// device_DeviceSettingRead.
				if (module.BeepControl == 0)
				{
					deviceSetting.DoorLockAcousticSignalForRelease = true;
				}
				else
				{
					deviceSetting.DoorLockAcousticSignalForRelease = false;
				}

				deviceSetting.SecondInputFunction = module.SecondInputFunction;
				deviceSetting.TamperAlarmAcousticSignalizationTime = (byte)module.TamperAlarmTime;
				deviceSetting.ForcedDoorAcousticSignalizationTime = (byte)module.ForcedDoorAlarmTime;
				deviceSetting.DoorAjarAcousticSignalizationTime = (byte)module.DoorAjarAlarmTime;

				// The six door, strike and input-2 event types send their SaveEnabled flag to the
				// device; other descriptions are ignored.
				EventDescription[] outputLayout = _database.GetEventDescriptions(module);

				foreach (EventDescription eventDescription in outputLayout)
				{
					if (eventDescription.EventType == EventDescription.EventTypes.DoorClosed)
					{
						deviceSetting.EAS_DoorClosedEnabled = eventDescription.SaveEnabled;
					}
					if (eventDescription.EventType == EventDescription.EventTypes.DoorOpened)
					{
						deviceSetting.EAS_DoorOpenedEnabled = eventDescription.SaveEnabled;
					}
					if (eventDescription.EventType == EventDescription.EventTypes.Input2On)
					{
						deviceSetting.EAS_Input2OnEnabled = eventDescription.SaveEnabled;
					}
					if (eventDescription.EventType == EventDescription.EventTypes.Input2Off)
					{
						deviceSetting.EAS_Input2OffEnabled = eventDescription.SaveEnabled;
					}
					if (eventDescription.EventType == EventDescription.EventTypes.ElectricStrikeDoorsClosed)
					{
						deviceSetting.EAS_StrikeClosedEnabled = eventDescription.SaveEnabled;
					}
					if (eventDescription.EventType == EventDescription.EventTypes.ElectricStrikeDoorsOpened)
					{
						deviceSetting.EAS_StrikeReleasedEnabled = eventDescription.SaveEnabled;
					}
				}

				// Comes from AutoAdjustDST, read above.
				deviceSetting.AutoAdjustSummerTimeEnabled = autoAdjustSummerTime;
				deviceSetting.WDI_Enabled = module.WDI_Enabled;
				deviceSetting.WDI_Reverse = module.WDI_Reverse;
				deviceSetting.WDI_FirstDataBit = module.WDI_FirstDataBit;
				deviceSetting.WDI_LastDataBit = module.WDI_LastDataBit;

				if (module.StrikeControl == 1)
				{
					deviceSetting.DoorLockControl = DeviceSetting.DoorLockControlSettings.DoorLock;
				}
				else
				{
					deviceSetting.DoorLockControl = DeviceSetting.DoorLockControlSettings.ElectricStrike;
				}

				if (module.StrikeMode == 1)
				{
					deviceSetting.DoorLockMode = DeviceSetting.DoorLockModeSetting.Bistable;
				}
				else
				{
					deviceSetting.DoorLockMode = DeviceSetting.DoorLockModeSetting.Monostable;
				}

				deviceSetting.SuppressPINDemand_ScheduleIndex = module.SuppressPINDemand_ScheduleIndex;
				deviceSetting.PermanentDoorLockRelease_ScheduleIndex = module.PermanentDoorLockRelease_ScheduleIndex;
				deviceSetting.AdvancedFunction = module.AdvancedFunction;
				deviceSetting.YellowLEDIndicatesDoorLockStatus = module.YellowLEDIndicatesDoorLockStatus;
				deviceSetting.WDI_Aux_Enabled = module.WDI_Aux_Enabled;
				deviceSetting.WDI_Aux_Reverse = module.WDI_Aux_Reverse;
				deviceSetting.WDI_Aux_FirstDataBit = module.WDI_Aux_FirstDataBit;
				deviceSetting.WDI_Aux_LastDataBit = module.WDI_Aux_LastDataBit;
				deviceSetting.EMFormatSetting = module.EMFormatSetting;

				if (module.HardwareType.IndexOf("ABA46", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("WGD46", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					// Wiegand output is checked per hardware group in order. ABA46 and WGD46 force
					// CardAndPin, and the next group forces Card. The later groups keep a value
					// from their allowed list or fall back to Card, and a type in no group gets
					// CardAndPin.
					if (module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.CardAndPin)
					{
						module.WiegandOutputSetting = DeviceSetting.WiegandOutputSettings.CardAndPin;
						saveWhenChangingRSTypes = true;
					}
				}
				else if (module.HardwareType.IndexOf("REM53", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("RRF12", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM55", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM63", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REF63", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM54", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM56", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM57", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					if (module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.Card)
					{
						module.WiegandOutputSetting = DeviceSetting.WiegandOutputSettings.Card;
						saveWhenChangingRSTypes = true;
					}
				}
				else if (module.HardwareType.IndexOf("DEM31", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					// DEM31 keeps Card, CardAndPin or CardOrPIN; any other value becomes Card.
					if (module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.Card && module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.CardAndPin && module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.CardOrPIN)
					{
						module.WiegandOutputSetting = DeviceSetting.WiegandOutputSettings.Card;
						saveWhenChangingRSTypes = true;
					}
				}
				else if (module.HardwareType.IndexOf("REM58", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					if (module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.Card && module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.CardOrPIN)
					{
						module.WiegandOutputSetting = DeviceSetting.WiegandOutputSettings.Card;
						saveWhenChangingRSTypes = true;
					}
				}
				else if (module.HardwareType.IndexOf("REM59", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM64", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM65", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM66", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM67", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM76", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					if (module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.Card && module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.CardOrPIN)
					{
						module.WiegandOutputSetting = DeviceSetting.WiegandOutputSettings.Card;
						saveWhenChangingRSTypes = true;
					}
				}
				else if (module.HardwareType.IndexOf("REM73", StringComparison.InvariantCultureIgnoreCase) > 0 || module.HardwareType.IndexOf("REM78", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					if (module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.Card && module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.CardOrPIN && module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.Pin && module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.PinANDCardToBeMapped)
					{
						module.WiegandOutputSetting = DeviceSetting.WiegandOutputSettings.Card;
						saveWhenChangingRSTypes = true;
					}
				}
				else if (module.HardwareType.IndexOf("REM79", StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					if (module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.Card && module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.CardOrPIN)
					{
						module.WiegandOutputSetting = DeviceSetting.WiegandOutputSettings.Card;
						saveWhenChangingRSTypes = true;
					}
				}
				else
				{
					if (module.WiegandOutputSetting != DeviceSetting.WiegandOutputSettings.CardAndPin)
					{
						module.WiegandOutputSetting = DeviceSetting.WiegandOutputSettings.CardAndPin;
						saveWhenChangingRSTypes = true;
					}
				}

				deviceSetting.WiegandOutputSetting = module.WiegandOutputSetting;

				deviceSetting.IDSControlPulseWidth = (byte)module.Cfg21;
				deviceSetting.APBSetting = (byte)module.APBSetting;
				deviceSetting.APBAlarmAcousticSignalizationTime = (byte)module.APBAlarmTime;
				deviceSetting.APBTimeInitialTimerValue = (byte)module.APBTimeInitialTimerValue;
				deviceSetting.CardAlarmTime = (byte)module.CardAlarmTime;
				deviceSetting.Cfg36 = (byte)module.Cfg36;
				deviceSetting.SuppressPINForDisarm_ScheduleIndex = (byte)module.Cfg37;

				// Below firmware number 1285, the three EM mirroring options are forced off; below
				// 1286, the crosspoint option too. Each change marks the module for saving.
				if (module.FirmwareVersionInt < 1285)
				{
					if (module.EMBytesMirroring == true)
					{
						module.EMBytesMirroring = false;
						saveWhenChangingRSTypes = true;
					}

					if (module.EMSingleByteNibblesMirroring == true)
					{
						module.EMSingleByteNibblesMirroring = false;
						saveWhenChangingRSTypes = true;
					}

					if (module.EMSingleNibbleBitsMirroring == true)
					{
						module.EMSingleNibbleBitsMirroring = false;
						saveWhenChangingRSTypes = true;
					}
				}

				deviceSetting.EMBytesMirroring = module.EMBytesMirroring;
				deviceSetting.EMSingleByteNibblesMirroring = module.EMSingleByteNibblesMirroring;
				deviceSetting.EMSingleNibbleBitsMirroring = module.EMSingleNibbleBitsMirroring;

				if (module.FirmwareVersionInt < 1286)
				{
					if (module.EMDisableCrosspointCodeInterpretation == true)
					{
						module.EMDisableCrosspointCodeInterpretation = false;
						saveWhenChangingRSTypes = true;
					}
				}

				deviceSetting.EMDisableCrosspointCodeInterpretation = module.EMDisableCrosspointCodeInterpretation;
				deviceSetting.Input2DisableStatus = module.Input2DisableStatus;
				deviceSetting.ThirdInputFunction = module.ThirdInputFunction;
				deviceSetting.Input3DisableStatus = module.Input3DisableStatus;
				deviceSetting.AperioAutoDetectSectorData = module.AperioAutoDetectSectorData;
				deviceSetting.ReadingSynchronizationMode = module.ReadingSynchronizationMode;
				deviceSetting.FirstInputFunction = module.FirstInputFunction;
				deviceSetting.OnlineAuthorizationTimeout = module.OnlineAuthorizationTimeout;
				deviceSetting.StandaloneAuthorizationEnabledAfterOnlineTimeout = module.StandaloneAuthorizationEnbledAfterOnlineTimeout;
				deviceSetting.ReleaseLockWithREXButtonWhileTamperEnabled = module.ReleaseLockWithREXButtonWhileTamperEnabled;
				deviceSetting.Cfg74 = (byte)module.Cfg74;
				deviceSetting.Cfg75 = (byte)module.Cfg75;
				deviceSetting.Cfg76 = (byte)module.Cfg76;
				deviceSetting.Cfg77 = (byte)module.Cfg77;
				deviceSetting.OutputOverloadAlarmAcousticSignalizationTime = (byte)module.Cfg79;
				deviceSetting.Output1OverloadDetectionBlankingTime = (byte)module.Output1OverloadBlankingFilter;
				deviceSetting.Output2OverloadDetectionBlankingTime = (byte)module.Output2OverloadBlankingFilter;
				deviceSetting.AddressesCount = module.AddressesCount;

				// The corrected module is saved before the write, so the database holds what is
				// being sent.
				if (saveWhenChangingRSTypes)
				{
					_database.Save(module);
				}

				device.WriteDeviceSetting(deviceSetting);
			}
		}

		/// <summary>
		/// Only queues modules whose DeviceSettingRead is true; Loop sends each one once its device
		/// is ready. A module queued twice is sent twice.
		/// </summary>
		public void UploadSettings()
		{
			List<Module> modules = _database.GetModules();

			lock (_downloadSettings)
			{
				foreach (Module module in modules)
				{
					if (module.DeviceSettingRead)
					{
						_downloadSettings.Add(module);
					}
				}
			}
		}

		/// <summary>
		/// Requests a date and time write on every device of every line.
		/// </summary>
		public void UploadDateTime()
		{
			List<JalvoNix.ELDARA.Device> devices = new List<JalvoNix.ELDARA.Device>();

			foreach (CommunicationLine line in _lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					device.WriteDateTime();
				}
			}
		}

		/// <summary>
		/// Opens the door of the first device whose Tag is a Module with this Id; nothing happens
		/// if none matches.
		/// </summary>
		public void OpenDoor(Module module)
		{
			foreach (CommunicationLine line in _lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					if (device.Tag is Module && ((Module)device.Tag).Id == module.Id)
					{
						device.OpenDoor();

						return;
					}
				}
			}
		}

		public void OpenDoorWithCard(OpenDoorArgs args)
		{
			foreach (CommunicationLine line in _lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					if (device.Tag is Module && ((Module)device.Tag).Id == args.IdModule)
					{
						CardRecord card = new CardRecord();

						// BitConverter turns args.Id into bytes in the platform's byte order.
						card.CardId = BitConverter.GetBytes(args.Id);

						device.OpenDoorWithCard(card, args.KeyCode);

						return;
					}
				}
			}
		}

		/// <summary>
		/// Writes an ArchiveCleared event into every device's archive, the same mark
		/// UploadAccessRights writes after a card upload.
		/// </summary>
		public void WriteMark()
		{
			foreach (CommunicationLine line in _lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					device.WriteEventToArchive(DeviceEvent.EventTypes.ArchiveCleared);
				}
			}
		}

		/// <summary>
		/// Asks the first device with the module's Id for its last status; nothing happens if none
		/// matches.
		/// </summary>
		public void RefreshStatus(Module module)
		{
			foreach (CommunicationLine line in _lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					if (((Module)device.Tag).Id == module.Id)
					{
						device.GetLastStatus();

						return;
					}
				}
			}
		}

		/// <summary>
		/// Unlike RefreshStatus, it does not stop at the first match: every device with this module
		/// Id is asked to read its settings.
		/// </summary>
		public void DownloadModuleSetting(Module module)
		{
			foreach (CommunicationLine line in _lines)
			{
				foreach (JalvoNix.ELDARA.Device device in line.Devices)
				{
					if (((Module)device.Tag).Id == module.Id)
					{
						device.ReadDeviceSetting();
					}
				}
			}
		}

		/// <summary>
		/// Returns descriptions recorded for lines with the same Id, oldest first. Loop prunes
		/// entries older than 15 minutes once a minute, so only about the last 15 to 16 minutes are
		/// covered.
		/// </summary>
		public List<string> GetErrors(Line line)
		{
			List<string> list = new List<string>();

			lock (_errors)
			{
				for (int i = 0; i < _errors.Count; i++)
				{
					if (_errors[i].Line.Id == line.Id)
					{
						list.Add(_errors[i].Description);
					}
				}
			}

			return list;
		}

		/// <summary>
		/// With LogCommunication on, a packet of TxType 1, 0x51 or 10 is logged only when
		/// LogCommunicationDetails is on; every other packet is always logged. The line is found by
		/// reference and the device by HWAddress; with no matching device, nothing is logged.
		/// </summary>
		private void ln_PacketAfterReceived(object sender, JalvoNix.ELDARA.Packet packet)
		{
			if (_logCommunication)
			{
				if (packet.TxType == 1 || packet.TxType == 0x51 || packet.TxType == 10)
				{
					if (!_logCommunicationDetails)
					{
						return;
					}
				}

				foreach (CommunicationLine line in Lines)
				{
					if (line == sender)
					{
						foreach (JalvoNix.ELDARA.Device d in line.Devices)
						{
							if (d.HWAddress == packet.Address)
							{
								_logFile.Add(new LogItem(EventLevel.Info, this, line.ToString() + ";" + d.ToString() + ";packet received;" + packet.RxTime.ToString("dd.MM.yyyy HH:mm:ss,fff") + ";" + packet.ToString()));

								break;
							}
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Same filtering as ln_PacketAfterReceived; the entry is marked as an error and stamped
		/// with the packet's TimeoutTime.
		/// </summary>
		private void ln_PacketAfterError(object sender, JalvoNix.ELDARA.Packet packet)
		{
			if (_logCommunication)
			{
				if (packet.TxType == 1 || packet.TxType == 0x51 || packet.TxType == 10)
				{
					if (!_logCommunicationDetails)
					{
						return;
					}
				}

				foreach (CommunicationLine line in Lines)
				{
					if (line == sender)
					{
						foreach (JalvoNix.ELDARA.Device d in line.Devices)
						{
							if (d.HWAddress == packet.Address)
							{
								_logFile.Add(new LogItem(EventLevel.Info, this, line.ToString() + ";" + d.ToString() + ";packet error;" + packet.TimeoutTime.ToString("dd.MM.yyyy HH:mm:ss,fff") + ";" + packet.ToString()));

								break;
							}
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Same filtering again; the timeout entry is also stamped with TimeoutTime.
		/// </summary>
		private void ln_PacketAfterTimeout(object sender, JalvoNix.ELDARA.Packet packet)
		{
			if (_logCommunication)
			{
				if (packet.TxType == 1 || packet.TxType == 0x51 || packet.TxType == 10)
				{
					if (!_logCommunicationDetails)
					{
						return;
					}
				}

				foreach (CommunicationLine line in Lines)
				{
					if (line == sender)
					{
						foreach (JalvoNix.ELDARA.Device d in line.Devices)
						{
							if (d.HWAddress == packet.Address)
							{
								_logFile.Add(new LogItem(EventLevel.Info, this, line.ToString() + ";" + d.ToString() + ";packet timeout;" + packet.TimeoutTime.ToString("dd.MM.yyyy HH:mm:ss,fff") + ";" + packet.ToString()));

								break;
							}
						}

						break;
					}
				}
			}
		}

		/// <summary>
		/// Same filtering; the sent entry is stamped with TxTime in the form dd.MM.yyyy
		/// HH:mm:ss,fff.
		/// </summary>
		private void ln_PacketBeforeSend(object sender, JalvoNix.ELDARA.Packet packet)
		{
			if (_logCommunication)
			{
				if (packet.TxType == 1 || packet.TxType == 0x51 || packet.TxType == 10)
				{
					if (!_logCommunicationDetails)
					{
						return;
					}
				}

				foreach (CommunicationLine line in Lines)
				{
					if (line == sender)
					{
						foreach (JalvoNix.ELDARA.Device d in line.Devices)
						{
							if (d.HWAddress == packet.Address)
							{
								_logFile.Add(new LogItem(EventLevel.Info, this, line.ToString() + ";" + d.ToString() + ";packet sent;" + packet.TxTime.ToString("dd.MM.yyyy HH:mm:ss,fff") + ";" + packet.ToString()));

								break;
							}
						}

						break;
					}
				}
			}
		}

		#endregion Metody
	}
}
