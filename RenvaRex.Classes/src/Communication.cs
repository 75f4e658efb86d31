/*
 * Connects the application's configured lines and readers to the hardware and carries data both
 * ways. Open builds a serial or network CommunicationLine for each enabled Line, binds a Device
 * for each enabled Reader, hooks their events and starts the Loop thread. Device callbacks act at
 * once (archive events, card-ID reads, logging) or put DeviceInfo and UploadData items into
 * _queue. Loop drains that queue in order, under lock(_queue). WriteConfiguration builds schedule,
 * holiday and card records and queues one upload per system-licensed reader. Restart requests
 * start at most one RestartThread per line, and Close stops everything and clears the lines so
 * Open can run again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net;
using System.Runtime.CompilerServices;
using RALLARIO.LogFile;

using JalvoNix.ELDARA;
using RALLARIO.FirmwareTools;
using System.Runtime.InteropServices;

namespace RenvaRex.Classes
{
	public partial class Communication
	{
		/// <summary>
		/// Signature of OnArchiveEventRead, raised by device_DeviceEventRead after the event has
		/// been passed to the archive thread.
		/// </summary>
		public delegate void ArchiveEventRead(object sender, ArchiveEvent archiveEvent);
		public event EventHandler StatusChanged;
		public event IDReadEventHandler OnIDRead;
		public event ArchiveEventRead OnArchiveEventRead;
		public event ReaderRequestEventHandler OnDeviceInfoRead;
		public event Device.CardRecordReadEventHandler OnCardRecordRead;
		public event Device.ScheduleRecordReadEventHandler OnScheduleRecordRead;
		public event Device.HolidayRecordReadEventHandler OnHolidayRecordRead;
		public ulong EventsCounter { get; set; }
		public DateTime EventsCounterReset { get; set; }

		#region static

		/// <summary>
		/// Static, so it is shared by every Communication instance; Open copies it into the static
		/// Device.BypassCommunicationAfterTimeoutTimesCount.
		/// </summary>
		static int BYPASS_COMMUNICATION_AFTER_TIMEOUT;
		
		private static string _logFilesDir;
		public static string LogFilesDir
		{
			get { return _logFilesDir; }
		}

		/// <summary>
		/// Open and WriteConfiguration both copy this into the static Device.TimeDifferenceSeconds,
		/// so a new value takes effect on the next call to either.
		/// </summary>
		public static int TimeDiffrenceSeconds { get; set; }

		#endregion

		#region class LineActivityInformation

		/// <summary>
		/// Per-line activity record, added for each line opened in Open and again for each line
		/// that finishes a restart in thread_AfterRestart.
		/// </summary>
		class LineActivityInformation
		{
			private CommunicationLine _line;
			public CommunicationLine Line
			{
				get { return _line; }
			}

			bool _deviceInfoRead;
			public bool DeviceInfoRead
			{
				get { return _deviceInfoRead; }
				set { _deviceInfoRead = value; }
			}

			/// <summary>
			/// Taken when the record is built, so a line that is restarted gets a new record with
			/// the restart time.
			/// </summary>
			private DateTime _openDateTime = DateTime.Now;
			public DateTime OpenDateTime
			{
				get { return _openDateTime; }				
			}

			private DateTime _restartRequestDateTime = DateTime.MinValue;
			public DateTime RestartRequestDateTime
			{
				get { return _restartRequestDateTime; }
				set { _restartRequestDateTime = value; }
			}

			public LineActivityInformation(CommunicationLine line)
			{
				_line = line;
			}

			/// <summary>
			/// True only once a restart request time has been set and device info has not been
			/// read; a new record has MinValue and false, so it reports false.
			/// </summary>
			public bool RestartWithoutCommunication
			{
				get { return _restartRequestDateTime != DateTime.MinValue && !_deviceInfoRead; }
			}
		}

		#endregion

		#region class UploadData

		/// <summary>
		/// One pending configuration upload for one device. WriteConfiguration creates it and Loop
		/// runs it; any list or setting left null is skipped by Upload.
		/// </summary>
		private class UploadData
		{
			private Device _device;
			public Device Device
			{
				get { return _device; }
			}

			private List<CardRecord> _cardRecords;
			public List<CardRecord> CardRecords
			{
				get { return _cardRecords; }
				set { _cardRecords = value; }
			}

			private DeviceSetting _deviceSetting;
			public DeviceSetting DeviceSetting
			{
				get { return _deviceSetting; }
				set { _deviceSetting = value; }
			}

			private List<ScheduleRecord> _scheduleRecords;
			public List<ScheduleRecord> ScheduleRecords
			{
				get { return _scheduleRecords; }
				set { _scheduleRecords = value; }
			}

			private List<HolidayRecord> _holidayRecords;
			public List<HolidayRecord> HolidayRecords
			{
				get { return _holidayRecords; }
				set { _holidayRecords = value; }
			}

			/// <summary>
			/// Loop sets this the first time it defers the item, so the "cannot send" line is
			/// logged once per item even though the item is queued again on every pass.
			/// </summary>
			public bool CannotSendConfigurationWrittenToLog { get; set; }

			public UploadData(Device device)
			{
				_device = device;
			}
			/// <summary>
			/// Makes the device calls in a fixed order: clock, settings, cards, schedules,
			/// holidays, then one archive event of type Type_F1.
			/// </summary>
			public void Upload()
			{
				_device.WriteDateTime();

				if (_deviceSetting != null)
				{
					_device.WriteDeviceSetting(_deviceSetting, false);
				}

				if (_cardRecords != null)
				{
					foreach (CardRecord item in _cardRecords)
					{
						_device.WriteCardRecord(item);
					}

					// With N cards numbered from 2 as WriteConfiguration does, N+2 is the position
					// just past the last card; e.g. 3 cards at 2, 3 and 4 give 5, and an empty
					// list gives 2.
					_device.EraseCardIdMemory((UInt16)(_cardRecords.Count + 2));
				}

				if (this.ScheduleRecords != null)
				{
					foreach (JalvoNix.ELDARA.ScheduleRecord item in this.ScheduleRecords)
					{
						_device.WriteScheduleRecord(item);
					}
				}
				if (this.HolidayRecords != null)
				{
					foreach (JalvoNix.ELDARA.HolidayRecord item in this.HolidayRecords)
					{
						_device.WriteHolidayRecord(item);
					}
				}

				_device.WriteEventToArchive(DeviceEvent.EventTypes.Type_F1);
			}
		}
		#endregion

		#region private attributes

		// settings
		int _restartThreadRestartDelay;
		int _maxAttempts;
		int _maxCommErrors;
		
		int _keepLogFiles;
		bool _logCommunication;
		/// <summary>
		/// Open logs the negation of this value under the label ExcludeStatusAndEventRequests.
		/// </summary>
		bool _logCommunicationDetails;

		/// <summary>
		/// Passed into every Device constructor in Open.
		/// </summary>
		bool _ballanceCommLoad;

		HiTApplication _application;

		string _lostEventsDir;
		LogFile _logFile;

		List<CommunicationLine> _lines;
		Thread _thread;
		/// <summary>
		/// Stop handshake with Loop: Close sets _stop, and Loop sets _stopped and returns at the
		/// end of its next pass.
		/// </summary>
		internal bool _stop;
		private bool _stopped;

		List<RestartThread> _restartThreads;
		/// <summary>
		/// Work items of type DeviceInfo or UploadData, taken first-in first-out by Loop; changes
		/// to the list are made under lock(_queue).
		/// </summary>
		List<object> _queue;

		int _rta;

		/// <summary>
		/// Grows in Open and thread_AfterRestart; thread_AfterRestart adds under lock on the list
		/// itself.
		/// </summary>
		List<LineActivityInformation> _lineActivityInformations;
		#endregion
		#region public properties

		/// <summary>
		/// True once Open has kept at least one line with bound devices; Close clears _lines, so it
		/// becomes false again.
		/// </summary>
		public bool Active
		{
			get { return _lines.Count > 0; }
		}

		/// <summary>
		/// Sums Device.CommandsCount over every bound device of every kept line; gives 0 before
		/// Open or after Close.
		/// </summary>
		public int CommandsCount
		{
			get
			{
				int Result = 0;
				foreach (CommunicationLine communicationLine in _lines)
				{
					foreach (Device device in communicationLine.Devices)
					{
						Result += device.CommandsCount;
					}
				}

				return Result;
			}
		}

		/// <summary>
		/// Counts only lines that had at least one enabled reader, not every configured Line.
		/// </summary>
		public int ActiveLinesCount
		{
			get { return _lines.Count; }
		}

		#endregion

		#region public methods

		/// <summary>
		/// Must run before the reader-addressed methods, which only search _lines. Log-file setup
		/// failures are rethrown unchanged. Failures after that are logged and rethrown, leaving
		/// any lines built so far in _lines but not opened.
		/// </summary>
		public void Open()
		{
			try
			{
				_logFile = new LogFile("APS.HiT", String.Empty);
				_logFile.MaxFileSize = 10 * 1024 * 1024; // 10MB
				_logFile.MaxFilesSize = 5 * 1024 * 1024 * 1024L; // 5GB 
				_logFile.DeleteFiles = _keepLogFiles;
			}
			catch
			{
				throw;
			}

			try
			{
				// Cleared before the thread starts so Loop does not return on its first pass from
				// a leftover stop request.
				_stop = false;
				_stopped = false;

				// Loop starts before any line exists; it only sleeps until handlers or
				// WriteConfiguration add work.
				_thread = new Thread(Loop);
				_thread.Start();

				_logFile.Add(new LogItem(EventLevel.Debug, this, "Comunication opening;" +
					" BallanceCommLoad = " + _ballanceCommLoad.ToString() +
					String.Format(";CommunicationThreadRestartDelay = {0}s;MaxAttemptsToSendPacket = {1};MaxCommErrors={2};LogCommunication = {3};ExcludeStatusAndEventRequests = {4} ",
					RestartThread.RestartDelay, _maxAttempts, _maxCommErrors, _logCommunication.ToString(), (!_logCommunicationDetails).ToString())
					));

				Device.BypassCommunicationAfterTimeoutTimesCount = BYPASS_COMMUNICATION_AFTER_TIMEOUT;
				Device.TimeDifferenceSeconds = TimeDiffrenceSeconds;

				_application.ArchiveEventsThread.Open();

				foreach (Line line in _application.Lines)
				{
					CommunicationLine communicationLine = null;
					switch (line.LineType)
					{
						case Line.LineTypes.Serial:
							// The port name is built from the number, e.g. Port 3 gives "COM3".
							communicationLine = new SerialLine("COM" + line.Port.ToString());
							break;
						case Line.LineTypes.Network:
							// IPAddress.Parse throws on a malformed address, which ends Open
							// through the catch below before any line is opened.
							communicationLine = new NetworkLine(
								IPAddress.Parse(line.Address),
								line.Port);
							break;
						default:
							// An unknown line type aborts the whole Open, not just this line.
							throw new Exception("Invalid communication line type.");
					}

					// Tag holds the configured Line; AddPacketToStats and ln_RestartRequest cast
					// it back, and GetCurrentStatus matches on it by reference.
					communicationLine.Tag = line;
					communicationLine.ResponseTimeout = line.ResponseTimeout;

					#region bind devices

					// A disabled line is built but never bound, kept or opened, so
					// GetCurrentStatus reports it as Closed.
					if (!line.Enabled)
					{
						_logFile.Add(new LogItem(EventLevel.Debug, this, communicationLine + " - line disabled"));
						continue;
					}

					// Devices are bound in ascending hardware address order.
					foreach (Reader reader in line.Readers.OrderBy(x => x.HWAddress))
					{
						if (reader.Enabled)
						{
							Device device = new Device(reader.HWAddress, reader.ReadEventsArchive, _ballanceCommLoad);
							device.AutoReadDeviceSetting = false;
							device.MaxCommErrors = _maxCommErrors;
							device.MaxAttempts = _maxAttempts;
							// Every handler and reader-addressed method finds the Reader through
							// Device.Tag, and several cast it to Reader directly.
							device.Tag = reader;

							device.DeviceInfoRead += new Device.DeviceInfoEventHandler(device_DeviceInfoRead);
							device.DeviceStatusChanged += new Device.DeviceStatusEventHandler(device_DeviceStatusChanged);
							device.DeviceEventRead += new Device.DeviceEventEventHandler(device_DeviceEventRead);
							device.CommTimeout += new Device.DeviceEventHandler(device_CommTimeout);
							device.CommError += new Device.DeviceEventHandler(device_CommError);
							device.HolidayRecordRead += Device_HolidayRecordRead;
							device.ScheduleRecordRead += Device_ScheduleRecordRead;
							device.CardRecordRead += Device_CardRecordRead;

							device.WriteDateTime();

							communicationLine.Bind(device);
							// Paired with CommunicationClosed, which ln_RestartRequest and Close
							// call on the same readers.
							reader.CommunicationOpened();
						}
						else
						{
							_logFile.Add(new LogItem(EventLevel.Debug, this, communicationLine.ToString() + "/" + reader.ToString() + " - reader disabled"));
						}
					}

					#endregion

					// Only lines with at least one device are kept, given handlers and opened
					// later.
					if (communicationLine.Devices.Length > 0)
					{
						_lines.Add(communicationLine);

						communicationLine.StatusChanged += new CommunicationLine.CommunicationLineEventHandler(ln_StatusChanged);
						communicationLine.RestartRequest += new CommunicationLine.CommunicationLineEventHandler(ln_RestartRequest);
						communicationLine.OnException += new CommunicationLine.ExceptionEvent(ln_OnException);

						communicationLine.PacketBeforeSend += new CommunicationLine.PacketEvent(ln_PacketBeforeSend);
						communicationLine.PacketAfterTimeout += new CommunicationLine.PacketEvent(ln_PacketAfterTimeout);
						communicationLine.PacketAfterError += new CommunicationLine.PacketEvent(ln_PacketAfterError);
						communicationLine.PacketAfterReceived += new CommunicationLine.PacketEvent(ln_PacketAfterReceived);

						_logFile.Add(new LogItem(EventLevel.Debug, this, communicationLine.ToString() + String.Format(" - opening, {0} devices bound, response timeout is set to {1}ms",
							communicationLine.Devices.Length.ToString(), communicationLine.ResponseTimeout.ToString())));
					}
					else
					{
						_logFile.Add(new LogItem(EventLevel.Debug, this, communicationLine.ToString() + " - no devices bound"));

					}
				} // foreach lines

				// Lines are opened only after every Line has been processed, each with a new
				// activity record.
				foreach (CommunicationLine line in _lines)
				{
					_lineActivityInformations.Add(new LineActivityInformation(line));
					line.Open();
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
				throw;
			}
		}

		/// <summary>
		/// Runs for each event a device reads. It turns the card bytes into a number, finds the
		/// owning user, queues an ArchiveEvent and, if anyone listens, adds display text and raises
		/// OnArchiveEventRead.
		/// </summary>
		private void device_DeviceEventRead(Device sender, DeviceEvent deviceEvent)
		{
			try
			{
				if (sender.Tag is Reader)
				{
					Reader reader = (Reader)sender.Tag;

					User user = null;
					Guid deviceUserId = Guid.Empty;
					bool isUserDeleted = false;
					ulong cardId = 0;
					// Only an 8-byte card ID is decoded, in the machine's byte order by
					// BitConverter; any other length or null leaves cardId 0, meaning no card.
					if (deviceEvent.CardID != null && deviceEvent.CardID.Length == 8)
					{
						cardId = BitConverter.ToUInt64(deviceEvent.CardID, 0);
					}

					if (cardId > 0)
					{
						// Active users are searched first; deleted users only if no active user
						// has the card.
						foreach (User item in _application.Users)
						{
							if (item.Uid == cardId)
							{
								user = item;
								deviceUserId = item.Id;
								break;
							}
						}

						if (deviceUserId == Guid.Empty)
						{
							// The deleted list is scanned from the end, so if several deleted
							// users share the card the last one in the list is chosen.
							for (int i = _application.DeletedUsers.Count; i > 0; i--)
							{
								if (_application.DeletedUsers[i - 1].Uid == cardId)
								{
									isUserDeleted = true;
									user = _application.DeletedUsers[i - 1];
									deviceUserId = user.Id;

									break;
								}
							}
						}
					}

					// The archive event is queued whether or not anyone listens; with no matching
					// user its user id is Guid.Empty.
					ArchiveEvent archiveEvent = new ArchiveEvent(deviceEvent.EventDateTime,
						reader.Id, deviceUserId, deviceEvent.EventType, cardId, deviceEvent.KeyCode);
					_application.ArchiveEventsThread.AddEvent(archiveEvent);

					// Display text is built only when there is a listener; an unknown card shows
					// "?" for label and user.
					if (OnArchiveEventRead != null)
					{
						if (deviceEvent.IsCardEvent)
						{
							archiveEvent.CardLabel = user == null ? "?" : user.CardLabel;
							archiveEvent.UserDescription = user == null ? "?" : user.FirstNameAndLastName +
								(isUserDeleted ? " (" + RALLARIO.Winform.Translations.DiaText.rsDeleted + ")" : String.Empty);
							archiveEvent.IsUserDeleted = isUserDeleted;
						}
						archiveEvent.ReaderDescription = reader == null ? reader.HWAddress.ToString("00") + " - ?" : reader.ToString();
						OnArchiveEventRead(this, archiveEvent);
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged as Critical with stack trace and not rethrown, so the
				// raising Device never sees them.
				_logFile.Add(new LogItem(EventLevel.Critical, this, ex.Message + Environment.NewLine + ex.StackTrace));
			}
		}
		/// <summary>
		/// Gives the packet to the first reader of the configured Line whose hardware address
		/// matches packet.Address. All readers of the Line are searched, not only bound ones, and a
		/// packet with no match is dropped.
		/// </summary>
		private void AddPacketToStats(CommunicationLine communicationLine, Packet packet)
		{
			try
			{
				foreach (Reader item in ((Line)communicationLine.Tag).Readers)
				{
					if (item.HWAddress == packet.Address)
					{
						item.AddPacket(packet);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message + Environment.NewLine + ex.StackTrace));
			}
		}

		/// <summary>
		/// Received, error and timeout packets all go into the reader statistics;
		/// ln_PacketBeforeSend does nothing.
		/// </summary>
		private void ln_PacketAfterReceived(object sender, Packet packet)
		{
			try
			{
				AddPacketToStats((CommunicationLine)sender, packet);
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
			}
		}
		private void ln_PacketAfterError(object sender, Packet packet)
		{
			try
			{
				AddPacketToStats((CommunicationLine)sender, packet);
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
			}
		}
		private void ln_PacketAfterTimeout(object sender, Packet packet)
		{
			try
			{
				AddPacketToStats((CommunicationLine)sender, packet);
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));

			}
		}
		private void ln_PacketBeforeSend(object sender, Packet packet)
		{			
		}

		private void ln_OnException(object sender, Exception exception)
		{
			_logFile.Add(new LogItem(EventLevel.Warning, this, sender.ToString() + " - exception: " + exception.Message + Environment.NewLine + exception.StackTrace));
		}

		void device_CommError(Device sender, EventArgs e)
		{
			_logFile.Add(new LogItem(EventLevel.Warning, this, sender.ToString() + " - communication error"));
		}

		void device_CommTimeout(Device sender, EventArgs e)
		{
			_logFile.Add(new LogItem(EventLevel.Warning, this, sender.ToString() + " - communication timed out"));
		}
		
		/// <summary>
		/// Does nothing while _stop is set. Otherwise it checks under lock(_restartThreads) whether
		/// this line already has a RestartThread, so each line has at most one. The warning is
		/// logged even when no restart is started.
		/// </summary>
		private void ln_RestartRequest(CommunicationLine sender, EventArgs e)
		{
			try
			{
				_logFile.Add(new LogItem(EventLevel.Warning, this, sender.ToString() + " - restart requested, next attempt after " + RestartThread.RestartDelay.ToString() + "s"));

				if (!_stop)
				{
					lock (_restartThreads)
					{
						bool restartIsAlreadyScheduled = false;
						foreach (RestartThread t in _restartThreads)
						{
							if (t.Line == sender)
							{
								restartIsAlreadyScheduled = true;
								break;
							}
						}

						if (!restartIsAlreadyScheduled)
						{
							RestartThread thread = new RestartThread(sender);

							// The line's readers are marked closed before the restart thread
							// starts.
							foreach (Reader reader in ((Line)thread.Line.Tag).Readers)
							{
								reader.CommunicationClosed();
							}

							thread.AfterRestart += new EventHandler(thread_AfterRestart);
							_restartThreads.Add(thread);
							thread.Start();
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message + Environment.StackTrace));
			}
		}

		/// <summary>
		/// Takes the finished thread off the list so a later restart request for the line can start
		/// a new one, then adds a new activity record for the line.
		/// </summary>
		private void thread_AfterRestart(object sender, EventArgs e)
		{
			try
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
					// If sender is not a RestartThread, the null result throws here and the
					// exception is logged.
					_lineActivityInformations.Add(new LineActivityInformation((sender as RestartThread).Line));
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message + Environment.NewLine + ex.StackTrace));
			}
		}

		/// <summary>
		/// Forwards a card ID only when it is non-zero, someone listens, and the reader is flagged
		/// for registering new IDs.
		/// </summary>
		private void device_DeviceStatusChanged(Device sender, DeviceStatus deviceStatus)
		{
			try
			{
				if (deviceStatus.CardId > 0 && OnIDRead != null && ((Reader)sender.Tag).UseForNewIDsRegistration)
				{
					OnIDRead(this, deviceStatus.CardId);
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message + Environment.NewLine + ex.StackTrace));
			}
		}
		
		/// <summary>
		/// StatusChanged carries no line identity, so listeners must call GetCurrentStatus for each
		/// Line.
		/// </summary>
		private void ln_StatusChanged(CommunicationLine sender, EventArgs e)
		{
			try
			{
				_logFile.Add(new LogItem(EventLevel.Debug, this, sender.ToString() + " - status changed: " + sender.Status.ToString()));

				if (StatusChanged != null)
				{
					StatusChanged(this, EventArgs.Empty);
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message + Environment.NewLine + ex.StackTrace));
			}
		}

		/// <summary>
		/// Matches a configured Line to its CommunicationLine by reference. A Line not in _lines
		/// (disabled, without devices, before Open or after Close) gives Closed; Undefined comes
		/// only from an exception.
		/// </summary>
		public CommunicationLine.CommunicationLineStatus GetCurrentStatus(Line line)
		{
			try
			{
				foreach (CommunicationLine communicationLine in _lines)
				{
					if (communicationLine.Tag == line)
					{
						return communicationLine.Status;
					}
				}

				return CommunicationLine.CommunicationLineStatus.Closed;
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message + Environment.NewLine + ex.StackTrace));
				return CommunicationLine.CommunicationLineStatus.Undefined;
			}
		}

		/// <summary>
		/// Steps in order: stop restart threads, close each line and mark its readers closed,
		/// signal Loop and wait, abort the thread, reset flags, clear lines, close the archive
		/// thread and log, then raise StatusChanged.
		/// </summary>
		public void Close()
		{
			if (_logFile != null)
			{
				_logFile.Add(new LogItem(EventLevel.Debug, this, "Comunication closing"));
			}

			Exception restartAllCommunicationLinesException = null;

			try
			{
				foreach (RestartThread rt in _restartThreads)
				{
					rt.Stop();
				}

				_restartThreads.Clear();
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
			}
			

			// Each line is closed in its own try, so an error on one line does not stop the others
			// from closing.
			foreach (CommunicationLine line in _lines)
			{
				try
				{
					if (line != null)
					{
						line.StatusChanged -= new CommunicationLine.CommunicationLineEventHandler(ln_StatusChanged);
						line.RestartRequest -= new CommunicationLine.CommunicationLineEventHandler(ln_RestartRequest);
						line.Close();

						foreach (Device device in line.Devices)
						{
							((Reader)device.Tag).CommunicationClosed();
						}
					}
				}
				catch (Exception ex)
				{
					_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
				}
			}

			_stop = true;

			// Polls every 10 ms for at most 500 ms, then goes on to Abort whether or not Loop has
			// returned.
			DateTime stopUntilDateTime = DateTime.Now.AddMilliseconds(500);
			while (!_stopped && DateTime.Now < stopUntilDateTime)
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
					catch (Exception ex)
					{
						_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
					}
					_thread = null;
				}
			}

			// Reset so a later Open starts with a clear stop handshake.
			_stop = false;
			_stopped = false;
			_lines.Clear();			

			_application.ArchiveEventsThread.Close();

			if (_logFile != null)
			{
				_logFile.Add(new LogItem(EventLevel.Debug, this, "Comunication closed"));
				_logFile.Close();
			}

			if (StatusChanged != null)
			{
				StatusChanged(this, EventArgs.Empty);
			}

			if (restartAllCommunicationLinesException != null)
			{
				throw restartAllCommunicationLinesException;
			}
		}

		/// <summary>
		/// Runs on _thread. Each pass empties the queue one item at a time: the item is taken under
		/// lock(_queue) and handled outside it, so handlers can keep adding work. After the queue
		/// is empty it checks _stop, then sleeps 10 ms.
		/// </summary>
		void Loop()
		{
			while (_thread.IsAlive)
			{
				if (_rta != _restartThreads.Count)
				{
					_rta = _restartThreads.Count;
				}

				while (_queue.Count > 0) // vyprazdnit work queue
				{
					object Event = null;

					lock (_queue)
					{
						// Count was read outside the lock, so it is checked again before taking
						// the item.
						if (_queue.Count == 0)
						{
							break;
						}
						Event = _queue[0];
						_queue.RemoveAt(0);
					}

					if (Event is DeviceInfo)
					{
						try
						{
							DeviceInfo deviceInfo = (DeviceInfo)Event;
							// device_DeviceInfoRead put the Device into Tag, and the Device's Tag
							// is the Reader.
							Reader reader = (Reader)((Device)deviceInfo.Tag).Tag;

							reader.FirmwareVersionMinor = deviceInfo.FirmwareVersion_Minor;
							reader.FirmwareVersionMajor = deviceInfo.FirmwareVersion_Major;
							reader.FirmwareVersionBuild = deviceInfo.BuildNumber;
							reader.SerialNumber = deviceInfo.SerialNumber;
							reader.HardwareType = deviceInfo.HardwareType;
							reader.HardwareSubType = deviceInfo.HardwareSubType;
							reader.LicenseHiT = deviceInfo.LicenseHiT;
							reader.LicenseMLC = deviceInfo.Licence_MLC;
							reader.LicenseMLE = deviceInfo.Licence_MLE;
							reader.LicenseHEA = deviceInfo.LicenseHEA;
							reader.LicenseHTP = deviceInfo.LicenseHTP;
							reader.LicenseSystemReader = deviceInfo.LicenseSystemReader;
							reader.MaxIDCount = deviceInfo.MaxIDsCount;

							reader.DeviceInfoRead();

							if (OnDeviceInfoRead != null)
							{
								// Raised with the Reader as sender and null arguments.
								OnDeviceInfoRead(reader, null);
							}
						}
						catch (Exception ex)
						{
							_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
						}
					}
					else if (Event is UploadData)
					{
						try
						{
							// An upload runs only once the device reports it can take settings;
							// otherwise the item goes back to the end of the queue and is picked
							// up again while the drain continues.
							if (((UploadData)Event).Device.CanUploadDeviceSetting)
							{
								((UploadData)Event).Upload();

								_logFile.Add(new LogItem(EventLevel.Debug, this, String.Format("Configuration was sent #{0} {1} {2}",
									((UploadData)Event).Device.HWAddress, ((UploadData)Event).Device.DeviceInfo, ((UploadData)Event).DeviceSetting)));
							}
							else
							{
								if(!((UploadData)Event).CannotSendConfigurationWrittenToLog)
								{
									((UploadData)Event).CannotSendConfigurationWrittenToLog = true;
									_logFile.Add(new LogItem(EventLevel.Debug, this, String.Format("Cannot send configuration (firmware version = 0) send #{0} {1} {2}",
										((UploadData)Event).Device.HWAddress, ((UploadData)Event).DeviceSetting, ((UploadData)Event).Device.DeviceInfo)));
								}

								lock (_queue)
								{
									_queue.Add(Event);
								}
							}
						}
						catch (Exception ex)
						{
							_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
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
		/// Does no work itself: it tags the info with its Device and queues it for Loop.
		/// </summary>
		void device_DeviceInfoRead(Device sender, DeviceInfo deviceInfo)
		{
			try
			{
				deviceInfo.Tag = sender;

				lock (_queue)
				{
					_queue.Add(deviceInfo);
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
			}
		}

		/// <summary>
		/// Builds the schedule and holiday lists once and shares them among all uploads. For each
		/// bound reader licensed as a system reader it replaces any queued upload for that device,
		/// and queues a new one unless the reader is in bypassReaders. Errors are logged and
		/// rethrown.
		/// </summary>
		public void WriteConfiguration(PermissionUploadData permissionUploadData, List<Reader> bypassReaders)
		{
			try
			{
				Device.TimeDifferenceSeconds = TimeDiffrenceSeconds;

				List<JalvoNix.ELDARA.ScheduleRecord> scheduleRecords = new List<JalvoNix.ELDARA.ScheduleRecord>();
				List<byte> availableScheduleIndexes = new List<byte>();
				// Index set 0 to 64, 65 slots; the byte counter ends after 64, so the loop stops.
				for (byte i = 0; i <= 64; i++)
				{
					availableScheduleIndexes.Add(i);
				}

				foreach (Schedule schedule in _application.Schedules)
				{
					// Two schedules with the same Number both give records at that Position; a
					// Number above 64 gets a record without freeing any slot.
					if (availableScheduleIndexes.Contains(schedule.Number))
					{
						availableScheduleIndexes.Remove(schedule.Number);
					}

					JalvoNix.ELDARA.ScheduleRecord scheduleRecord = new JalvoNix.ELDARA.ScheduleRecord();
					scheduleRecord.Position = schedule.Number;

					// Each day's Interval1 maps to Interval_00 and Interval2 to Interval_01, with
					// the same hour and minute copying for all seven days and Holiday.
					scheduleRecord.Monday.Interval_00.Start.Hour = schedule.Monday.Interval1.Start.Hour;
					scheduleRecord.Monday.Interval_00.Start.Minute = schedule.Monday.Interval1.Start.Minute;
					scheduleRecord.Monday.Interval_00.Stop.Hour = schedule.Monday.Interval1.Stop.Hour;
					scheduleRecord.Monday.Interval_00.Stop.Minute = schedule.Monday.Interval1.Stop.Minute;
					scheduleRecord.Monday.Interval_01.Start.Hour = schedule.Monday.Interval2.Start.Hour;
					scheduleRecord.Monday.Interval_01.Start.Minute = schedule.Monday.Interval2.Start.Minute;
					scheduleRecord.Monday.Interval_01.Stop.Hour = schedule.Monday.Interval2.Stop.Hour;
					scheduleRecord.Monday.Interval_01.Stop.Minute = schedule.Monday.Interval2.Stop.Minute;

					scheduleRecord.Tuesday.Interval_00.Start.Hour = schedule.Tuesday.Interval1.Start.Hour;
					scheduleRecord.Tuesday.Interval_00.Start.Minute = schedule.Tuesday.Interval1.Start.Minute;
					scheduleRecord.Tuesday.Interval_00.Stop.Hour = schedule.Tuesday.Interval1.Stop.Hour;
					scheduleRecord.Tuesday.Interval_00.Stop.Minute = schedule.Tuesday.Interval1.Stop.Minute;
					scheduleRecord.Tuesday.Interval_01.Start.Hour = schedule.Tuesday.Interval2.Start.Hour;
					scheduleRecord.Tuesday.Interval_01.Start.Minute = schedule.Tuesday.Interval2.Start.Minute;
					scheduleRecord.Tuesday.Interval_01.Stop.Hour = schedule.Tuesday.Interval2.Stop.Hour;
					scheduleRecord.Tuesday.Interval_01.Stop.Minute = schedule.Tuesday.Interval2.Stop.Minute;

					scheduleRecord.Wednesday.Interval_00.Start.Hour = schedule.Wednesday.Interval1.Start.Hour;
					scheduleRecord.Wednesday.Interval_00.Start.Minute = schedule.Wednesday.Interval1.Start.Minute;
					scheduleRecord.Wednesday.Interval_00.Stop.Hour = schedule.Wednesday.Interval1.Stop.Hour;
					scheduleRecord.Wednesday.Interval_00.Stop.Minute = schedule.Wednesday.Interval1.Stop.Minute;
					scheduleRecord.Wednesday.Interval_01.Start.Hour = schedule.Wednesday.Interval2.Start.Hour;
					scheduleRecord.Wednesday.Interval_01.Start.Minute = schedule.Wednesday.Interval2.Start.Minute;
					scheduleRecord.Wednesday.Interval_01.Stop.Hour = schedule.Wednesday.Interval2.Stop.Hour;
					scheduleRecord.Wednesday.Interval_01.Stop.Minute = schedule.Wednesday.Interval2.Stop.Minute;

					scheduleRecord.Thursday.Interval_00.Start.Hour = schedule.Thursday.Interval1.Start.Hour;
					scheduleRecord.Thursday.Interval_00.Start.Minute = schedule.Thursday.Interval1.Start.Minute;
					scheduleRecord.Thursday.Interval_00.Stop.Hour = schedule.Thursday.Interval1.Stop.Hour;
					scheduleRecord.Thursday.Interval_00.Stop.Minute = schedule.Thursday.Interval1.Stop.Minute;
					scheduleRecord.Thursday.Interval_01.Start.Hour = schedule.Thursday.Interval2.Start.Hour;
					scheduleRecord.Thursday.Interval_01.Start.Minute = schedule.Thursday.Interval2.Start.Minute;
					scheduleRecord.Thursday.Interval_01.Stop.Hour = schedule.Thursday.Interval2.Stop.Hour;
					scheduleRecord.Thursday.Interval_01.Stop.Minute = schedule.Thursday.Interval2.Stop.Minute;

					scheduleRecord.Friday.Interval_00.Start.Hour = schedule.Friday.Interval1.Start.Hour;
					scheduleRecord.Friday.Interval_00.Start.Minute = schedule.Friday.Interval1.Start.Minute;
					scheduleRecord.Friday.Interval_00.Stop.Hour = schedule.Friday.Interval1.Stop.Hour;
					scheduleRecord.Friday.Interval_00.Stop.Minute = schedule.Friday.Interval1.Stop.Minute;
					scheduleRecord.Friday.Interval_01.Start.Hour = schedule.Friday.Interval2.Start.Hour;
					scheduleRecord.Friday.Interval_01.Start.Minute = schedule.Friday.Interval2.Start.Minute;
					scheduleRecord.Friday.Interval_01.Stop.Hour = schedule.Friday.Interval2.Stop.Hour;
					scheduleRecord.Friday.Interval_01.Stop.Minute = schedule.Friday.Interval2.Stop.Minute;

					scheduleRecord.Saturday.Interval_00.Start.Hour = schedule.Saturday.Interval1.Start.Hour;
					scheduleRecord.Saturday.Interval_00.Start.Minute = schedule.Saturday.Interval1.Start.Minute;
					scheduleRecord.Saturday.Interval_00.Stop.Hour = schedule.Saturday.Interval1.Stop.Hour;
					scheduleRecord.Saturday.Interval_00.Stop.Minute = schedule.Saturday.Interval1.Stop.Minute;
					scheduleRecord.Saturday.Interval_01.Start.Hour = schedule.Saturday.Interval2.Start.Hour;
					scheduleRecord.Saturday.Interval_01.Start.Minute = schedule.Saturday.Interval2.Start.Minute;
					scheduleRecord.Saturday.Interval_01.Stop.Hour = schedule.Saturday.Interval2.Stop.Hour;
					scheduleRecord.Saturday.Interval_01.Stop.Minute = schedule.Saturday.Interval2.Stop.Minute;

					scheduleRecord.Sunday.Interval_00.Start.Hour = schedule.Sunday.Interval1.Start.Hour;
					scheduleRecord.Sunday.Interval_00.Start.Minute = schedule.Sunday.Interval1.Start.Minute;
					scheduleRecord.Sunday.Interval_00.Stop.Hour = schedule.Sunday.Interval1.Stop.Hour;
					scheduleRecord.Sunday.Interval_00.Stop.Minute = schedule.Sunday.Interval1.Stop.Minute;
					scheduleRecord.Sunday.Interval_01.Start.Hour = schedule.Sunday.Interval2.Start.Hour;
					scheduleRecord.Sunday.Interval_01.Start.Minute = schedule.Sunday.Interval2.Start.Minute;
					scheduleRecord.Sunday.Interval_01.Stop.Hour = schedule.Sunday.Interval2.Stop.Hour;
					scheduleRecord.Sunday.Interval_01.Stop.Minute = schedule.Sunday.Interval2.Stop.Minute;

					scheduleRecord.Holiday.Interval_00.Start.Hour = schedule.Holiday.Interval1.Start.Hour;
					scheduleRecord.Holiday.Interval_00.Start.Minute = schedule.Holiday.Interval1.Start.Minute;
					scheduleRecord.Holiday.Interval_00.Stop.Hour = schedule.Holiday.Interval1.Stop.Hour;
					scheduleRecord.Holiday.Interval_00.Stop.Minute = schedule.Holiday.Interval1.Stop.Minute;
					scheduleRecord.Holiday.Interval_01.Start.Hour = schedule.Holiday.Interval2.Start.Hour;
					scheduleRecord.Holiday.Interval_01.Start.Minute = schedule.Holiday.Interval2.Start.Minute;
					scheduleRecord.Holiday.Interval_01.Stop.Hour = schedule.Holiday.Interval2.Stop.Hour;
					scheduleRecord.Holiday.Interval_01.Stop.Minute = schedule.Holiday.Interval2.Stop.Minute;

					scheduleRecords.Add(scheduleRecord);
				}

				// Every unused index gets a default record, so positions 0 to 64 are all sent.
				foreach (byte item in availableScheduleIndexes)
				{
					JalvoNix.ELDARA.ScheduleRecord scheduleRecord = new JalvoNix.ELDARA.ScheduleRecord();
					scheduleRecord.Position = item;
					scheduleRecords.Add(scheduleRecord);
				}

				// OrderBy is stable, so records sharing a Position keep their source order.
				scheduleRecords = scheduleRecords.OrderBy(item => item.Position).ToList();

				// Holiday positions start at 1. Empty Day 0 / Month 0 records fill the list up to
				// position 63; e.g. 5 holidays take 1 to 5 and padding fills 6 to 63.
				int tempIndex = 1;
				List<JalvoNix.ELDARA.HolidayRecord> holidayRecords = new List<JalvoNix.ELDARA.HolidayRecord>();
				foreach (Holiday item in _application.Holidays)
				{
					JalvoNix.ELDARA.HolidayRecord holidayRecord = new JalvoNix.ELDARA.HolidayRecord();
					holidayRecord.Position = (byte)tempIndex++;
					holidayRecord.Day = item.Day;
					holidayRecord.Month = item.Month;
					holidayRecords.Add(holidayRecord);
				}
				while (tempIndex < 64)
				{
					JalvoNix.ELDARA.HolidayRecord holidayRecord = new JalvoNix.ELDARA.HolidayRecord();
					holidayRecord.Position = (byte)tempIndex++;
					holidayRecord.Day = 0;
					holidayRecord.Month = 0;
					holidayRecords.Add(holidayRecord);
				}

				#region Create config

				// Only devices bound in Open get configuration; readers without
				// LicenseSystemReader are skipped.
				foreach (CommunicationLine communicationLine in _lines)
				{
					foreach (Device device in communicationLine.Devices)
					{
						Reader reader = (Reader)device.Tag;

						if(reader.LicenseSystemReader)
						{
							UploadData data = new UploadData(device);
							device.DoNotWriteIDFormatConfiguration = reader.DoNotWriteIDFormatConfiguration;
							// This is the reader's own setting object, so the summer-time flag set
							// next is also changed on Reader.DeviceSetting.
							data.DeviceSetting = reader.DeviceSetting;
							data.DeviceSetting.AutoAdjustSummerTimeEnabled = _application.AutoAdjustClockForSummerTime;
							data.ScheduleRecords = scheduleRecords;
							data.HolidayRecords = holidayRecords;

							List<CardRecord> cardRecords = new List<CardRecord>();
							//nastaveni #1 je admin ID, casove pasmo a podobne
							UInt16 position = 1;

							// A reader with no permission entry gets an empty card list, so Upload
							// writes no cards and passes 2 to EraseCardIdMemory.
							if (permissionUploadData.UploadData.ContainsKey(reader.Id))
							{
								foreach (KeyValuePair<ulong, PermissionUploadData.PermissionData> item in
									permissionUploadData.UploadData[reader.Id].OrderBy(item => item.Key)) // seradit ASC podle #
								{
									CardRecord cardRecord = new CardRecord();
									// Pre-increment makes the first card position 2; cards follow
									// in ascending card number, e.g. keys 7, 3, 9 give 3 at 2, 7
									// at 3 and 9 at 4.
									cardRecord.Position = ++position;
									// Stored as 8 bytes, the same length device_DeviceEventRead
									// decodes back into a number.
									cardRecord.CardId = BitConverter.GetBytes(item.Key);
									cardRecord.Access = item.Value.ScheduleIndex;
									cardRecord.Expiration = item.Value.PermissionExpiration;
									cardRecord.Pin = item.Value.Pin;
									
									cardRecords.Add(cardRecord);
								}
							}

							data.CardRecords = cardRecords;

							lock (_queue)
							{
								// Stepping the index back after RemoveAt keeps the next item from
								// being skipped.
								for (int iWorkQueue = 0; iWorkQueue < _queue.Count; iWorkQueue++) // odstranit configuraci pro tuhle ctecku
								{
									if (_queue[iWorkQueue] is UploadData &&
										((UploadData)_queue[iWorkQueue]).Device == device)
									{
										_queue.RemoveAt(iWorkQueue);
										iWorkQueue--;
									}
								}
								// The old upload is removed even for a bypassed reader, which then
								// has no upload queued.
								if (!bypassReaders.Contains((Reader)data.Device.Tag))
								{
									_queue.Add(data);
								}
							}
						}
					}
				}

				#endregion
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
				throw;
			}
		}

		#region device write
		/// <summary>
		/// Finds the device whose Tag is this reader. break leaves only the inner loop, so other
		/// lines are still searched; an unbound reader does nothing and errors are logged, not
		/// rethrown.
		/// </summary>
		public void OpenDoor(Reader reader, object parameter)
		{
			try
			{
				foreach (CommunicationLine line in _lines)
				{
					foreach (Device device in line.Devices)
					{
						if (device.Tag == reader)
						{
							device.OpenDoor();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
			}
		}

		public void ActivateSecondOutputFunction(Reader reader, object parameter)
		{
			try
			{
				foreach (CommunicationLine line in _lines)
				{
					foreach (Device device in line.Devices)
					{
						if (device.Tag == reader)
						{
							device.ExecuteOutput2Function();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
			}
		}

		/// <summary>
		/// Does nothing unless parameter is a byte array; the firmware always goes under the file
		/// name "fw.bin".
		/// </summary>
		public void UploadFirmware(Reader reader, object parameter)
		{
			try
			{
				if (parameter is byte[])
				{
					foreach (CommunicationLine line in _lines)
					{
						foreach (Device device in line.Devices)
						{
							if (device.Tag == reader)
							{
								device.UploadFirmware(@"fw.bin", (byte[])parameter);
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
			}
		}

		/// <summary>
		/// Sends each command as a custom block with block code 0xF9, in list order. Unlike the
		/// other reader-addressed methods, it rethrows after logging.
		/// </summary>
		public void WriteConfiguration(Reader reader, object parameter)
		{
			try
			{
				if (parameter is List<ConfigurationCommand>)
				{
					List<ConfigurationCommand> commands = (List<ConfigurationCommand>)parameter;

					foreach (CommunicationLine line in _lines)
					{
						foreach (Device device in line.Devices)
						{
							if (device.Tag == reader)
							{
								for (int iCommand = 0; iCommand < commands.Count; iCommand++)
								{
									device.WriteCustomBlock((byte)0xF9, commands[iCommand].CommandData);
								}
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
				throw;
			}
		}

		public void WriteCard(Reader reader, object parameter)
		{
			try
			{
				if (parameter is CardRecord)
				{
					foreach (CommunicationLine line in _lines)
					{
						foreach (Device device in line.Devices)
						{
							if (device.Tag == reader)
							{
								device.WriteCardRecord((CardRecord)parameter);
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
			}
		}
		/// <summary>
		/// The result comes back through device_DeviceInfoRead, the queue and Loop, which then
		/// raises OnDeviceInfoRead.
		/// </summary>
		public void ReadDeviceInfo(Reader reader, object parameter)
		{
			try
			{
				foreach (CommunicationLine line in _lines)
				{
					foreach (Device device in line.Devices)
					{
						if (device.Tag == reader)
						{
							device.ReadDeviceInfo();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
			}
		}
		
		/// <summary>
		/// Asks every bound device for schedules 1 to 64, holidays 1 to 64 and cards from 2 up to
		/// MaxIDsCount+1, or 2 to 749 if device info is not read yet; e.g. MaxIDsCount 1000 gives 2
		/// to 1001. Results come back through the Device_*RecordRead handlers.
		/// </summary>
		public void LoadDataFromSystem()
		{
			try
			{
				foreach (CommunicationLine communicationLine in _lines)
				{
					foreach (Device device in communicationLine.Devices)
					{
						for (int i = 1; i < 65; i++)
						{
							device.ReadScheduleRecord((byte)i);
						}

						for (int i = 1; i < 65; i++)
						{
							device.ReadHolidayRecord((byte)i);
						}

						int maxCardPosition = device.DeviceInfoIsRead ? device.DeviceInfo.MaxIDsCount + 2 : 750;
						for (int i = 2; i < maxCardPosition; i++)
						{
							device.ReadCardRecord((UInt16)i);
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
				throw;
			}
		}

		/// <summary>
		/// Rethrows listener exceptions back into the Device that raised the event, unlike the
		/// schedule and holiday handlers, which only log.
		/// </summary>
		private void Device_CardRecordRead(Device sender, CardRecord cardRecord)
		{
			try
			{
				if (OnCardRecordRead != null)
				{
					OnCardRecordRead(sender, cardRecord);
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
				throw;
			}
		}

		private void Device_ScheduleRecordRead(Device sender, JalvoNix.ELDARA.ScheduleRecord scheduleRecord)
		{
			try
			{
				if (OnScheduleRecordRead != null)
				{
					OnScheduleRecordRead(sender, scheduleRecord);
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
			}
		}
		private void Device_HolidayRecordRead(Device sender, JalvoNix.ELDARA.HolidayRecord holidayRecord)
		{
			try
			{
				if (OnHolidayRecordRead != null)
				{
					OnHolidayRecordRead(sender, holidayRecord);
				}
			}
			catch (Exception ex)
			{
				_logFile.Add(new LogItem(EventLevel.Error, this, ex.Message));
			}
		}
		#endregion

		#region inits

		/// <summary>
		/// The reset time is stored in UTC.
		/// </summary>
		public void ResetEventsCounter()
		{
			try
			{
				this.EventsCounter = 0;
				this.EventsCounterReset = DateTime.UtcNow;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Writes count archive events of type Type_F0 to every bound device; a count of zero or
		/// less writes none.
		/// </summary>
		public void InsertEventsToAllDevices(int count)
		{
			try
			{
				if (_lines != null)
				{
					foreach (CommunicationLine communicationLine in _lines)
					{
						foreach (Device device in communicationLine.Devices)
						{
							for (int i = 0; i < count; i++)
							{
								device.WriteEventToArchive(DeviceEvent.EventTypes.Type_F0);
							}
						}
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#endregion
	}
}
