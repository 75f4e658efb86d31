using System;
using System.Collections.Generic;
using System.Text;

namespace JalvoNix.ELDARA
{
	/// <summary>
	/// One device at a bus address. Requests wait in a queue and the communication line takes them one
	/// at a time (GetPacket); a request without a good reply is sent again up to MaxAttempts times, and
	/// then dropped and reported. With an empty queue the device reads its info (until read), its status
	/// and its events archive in turn.
	/// </summary>
	public class Device
	{
		#region Delegates and events
		public delegate void DeviceInfoEventHandler(Device sender, DeviceInfo deviceInfo);
		public delegate void DeviceStatusEventHandler(Device sender, DeviceStatus deviceStatus);
		public delegate void DeviceEventEventHandler(Device sender, DeviceEvent deviceEvent);
		public delegate void DeviceEventHandler(Device sender, EventArgs e);
		public delegate void DeviceSettingEventHandler(Device sender, DeviceSetting deviceSetting);
		public delegate void DeviceUIDEventHandler(Device sender, UInt64 uid);
		public delegate void ScheduleRecordReadEventHandler(Device sender, ScheduleRecord scheduleRecord);
		public delegate void HolidayRecordReadEventHandler(Device sender, HolidayRecord holidayRecord);
		public delegate void DateTimeReadEventHandler(Device sender, DateTime dateTime);
		public delegate void DeviceConfigurationByteEventHandler(Device sender, byte byteNumber);
		public delegate void CardRecordReadEventHandler(Device sender, CardRecord cardRecord);

		public event DeviceInfoEventHandler DeviceInfoRead;
		public event DeviceStatusEventHandler DeviceStatusChanged;
		public event DeviceEventEventHandler DeviceEventRead;
		public event DeviceSettingEventHandler DeviceSettingRead;
		public event CardRecordReadEventHandler CardRecordRead;
		public event ScheduleRecordReadEventHandler ScheduleRecordRead;
		public event HolidayRecordReadEventHandler HolidayRecordRead;
		/// <summary>
		/// A request got no reply within the response timeout.
		/// </summary>
		public event DeviceEventHandler CommTimeout;
		/// <summary>
		/// A reply was wrong (check, address) or the line failed.
		/// </summary>
		public event DeviceEventHandler CommError;
		public event DeviceUIDEventHandler WriteCardFailed;
		public event ScheduleRecordReadEventHandler WriteScheduleFailed;
		public event HolidayRecordReadEventHandler WriteHolidayFailed;
		public event DateTimeReadEventHandler WriteDateTimeFailed;
		public event DeviceConfigurationByteEventHandler WriteConfigurationFailed;
		public event DeviceConfigurationByteEventHandler ReadConfigurationFailed;
		/// <summary>
		/// Raised when the errors in a row reach MaxCommErrors; the line restarts.
		/// </summary>
		public event EventHandler ReconnectRequest;
		#endregion

		/// <summary>
		/// Commands of RequestTypes.SendCommand, the first data byte.
		/// </summary>
		private enum Commands : byte
		{
			OpenDoor = 0x01,
			ExecuteOutput2Function = 0x02,
			EraseCardIdMemory = 0x03,
			WriteEvent = 0x04
		}

		/// <summary>
		/// Firmware versions (major * 256 + minor) from which some functions exist.
		/// </summary>
		internal static int _fwVersion4_10 = 4 * 256 + 10;
		internal static int _fwVersion4_13 = 4 * 256 + 13;
		/// <summary>
		/// Timeouts in a row after which the device is asked only at every such turn of the line; 0 = never.
		/// </summary>
		public static int BypassCommunicationAfterTimeoutTimesCount { get; set; }
		/// <summary>
		/// Seconds added to the computer time when the time is written to devices.
		/// </summary>
		public static int TimeDifferenceSeconds { get; set; }
		/// <summary>
		/// Data bytes in one firmware block.
		/// </summary>
		private const int FileBlockSize = 200;

		private byte _hwAddress;
		private bool _readEventsArchive;
		private bool _balanceCommLoad;
		private List<Packet> _commands = new List<Packet>();
		private bool _pollEvent = false;
		private int _turn = 0;
		private int _maxAttempts = 5;
		internal int _maxCommErrors = 64;
		private int _commErrorCounter = 0;
		private int _timeoutsInRow = 0;
		private DeviceInfo _deviceInfo = new DeviceInfo();
		private bool _deviceInfoIsRead = false;
		private DeviceStatus _lastStatus = null;
		private Dictionary<byte, byte> _settingBytes = null;
		private bool _readSettingAfterWrite = false;

		/// <summary>
		/// Device constructor.
		/// </summary>
		/// <param name="hwAddress">Bus address</param>
		/// <param name="readEventsArchive">True to read (and empty) the events archive of the device</param>
		/// <param name="balanceCommLoad">True to ask for status only at every second turn when idle</param>
		public Device(byte hwAddress, bool readEventsArchive, bool balanceCommLoad)
		{
			_hwAddress = hwAddress;
			_readEventsArchive = readEventsArchive;
			_balanceCommLoad = balanceCommLoad;
			AutoReadDeviceSetting = true;
		}

		#region Properties
		public byte HWAddress { get { return _hwAddress; } }
		public object Tag { get; set; }
		/// <summary>
		/// Times a request is sent before it is reported as failed. Default = 5.
		/// </summary>
		public int MaxAttempts
		{
			get { return _maxAttempts; }
			set { _maxAttempts = Math.Max(1, value); }
		}
		/// <summary>
		/// Errors in a row after which a reconnect is requested. Default = 64.
		/// </summary>
		public int MaxCommErrors
		{
			get { return _maxCommErrors; }
			set { _maxCommErrors = value; }
		}
		/// <summary>
		/// Errors and timeouts in a row.
		/// </summary>
		public int CommErrorCounter { get { return _commErrorCounter; } }
		/// <summary>
		/// Requests waiting in the queue.
		/// </summary>
		public int CommandsCount
		{
			get { lock (_commands) return _commands.Count; }
		}
		public DeviceInfo DeviceInfo { get { return _deviceInfo; } }
		public bool DeviceInfoIsRead { get { return _deviceInfoIsRead; } }
		/// <summary>
		/// True to read the settings after the device info is read. Default = true.
		/// </summary>
		public bool AutoReadDeviceSetting { get; set; }
		/// <summary>
		/// True to leave out the ID format bytes when settings are written.
		/// </summary>
		public bool DoNotWriteIDFormatConfiguration { get; set; }
		/// <summary>
		/// True when the device info is read and no settings read is under way.
		/// </summary>
		public bool CanUploadDeviceSetting
		{
			get { return _deviceInfoIsRead && _settingBytes == null; }
		}
		#endregion

		#region Requests
		private Packet Enqueue(RequestTypes type, byte[] data, object source)
		{
			Packet packet = new Packet(this, _hwAddress, (byte)type, data);
			packet.Source = source;
			lock (_commands)
				_commands.Add(packet);
			return packet;
		}

		public void ReadDeviceInfo()
		{
			Enqueue(RequestTypes.GetFirmwareVersion, null, null);
		}

		/// <summary>
		/// Reads all configuration bytes; DeviceSettingRead follows when all are in.
		/// </summary>
		public void ReadDeviceSetting()
		{
			lock (_commands)
			{
				_settingBytes = new Dictionary<byte, byte>();
				foreach (byte index in DeviceSetting.Indexes)
					Enqueue(RequestTypes.ReadCfgByte, new byte[] { index }, index);
			}
		}

		/// <summary>
		/// Writes the set configuration bytes.
		/// </summary>
		/// <param name="deviceSetting">Settings</param>
		/// <param name="readBack">True to read the settings back afterwards</param>
		public void WriteDeviceSetting(DeviceSetting deviceSetting, bool readBack = true)
		{
			byte[,] bytes = deviceSetting.GetConfigurationBytes();
			lock (_commands)
			{
				for (int i = 0; i < bytes.GetLength(0); i++)
					if (!DoNotWriteIDFormatConfiguration || Array.IndexOf(DeviceSetting.IDFormatIndexes, bytes[i, 0]) < 0)
						Enqueue(RequestTypes.SendCfgByte, new byte[] { bytes[i, 0], bytes[i, 1] }, bytes[i, 0]);
				if (readBack)
					ReadDeviceSetting();
			}
		}

		/// <summary>
		/// Writes the computer time plus TimeDifferenceSeconds. Data: second, minute, hour, day, month,
		/// year - 2000, day of week (0 = Sunday).
		/// </summary>
		public void WriteDateTime()
		{
			DateTime t = DateTime.Now.AddSeconds(TimeDifferenceSeconds);
			Enqueue(RequestTypes.SetDateTime, new byte[] { (byte)t.Second, (byte)t.Minute, (byte)t.Hour, (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000), (byte)t.DayOfWeek }, t);
		}

		/// <summary>
		/// Card record data, 19 bytes: [0..1] position, little endian; [2..9] card id, most significant
		/// byte first; [10] access; [11..12] PIN, little endian; [13..16] expiration in minutes since
		/// January 1st 2001, little endian, 0 = never; [17] flags; [18] APB timer.
		/// </summary>
		private static byte[] GetCardBytes(CardRecord record)
		{
			byte[] data = new byte[19];
			data[0] = (byte)record.Position;
			data[1] = (byte)(record.Position >> 8);
			for (int i = 0; i < 8; i++)
				data[2 + i] = record.CardId[7 - i];
			data[10] = record.Access;
			data[11] = (byte)record.Pin;
			data[12] = (byte)(record.Pin >> 8);
			uint minutes = record.Expiration == DateTime.MinValue ? 0 : (uint)(record.Expiration - new DateTime(2001, 1, 1)).TotalMinutes;
			for (int i = 0; i < 4; i++)
				data[13 + i] = (byte)(minutes >> (8 * i));
			data[17] = record.Flags;
			data[18] = record.APBTimer;
			return data;
		}

		private static CardRecord GetCardRecord(byte[] data)
		{
			CardRecord record = new CardRecord();
			record.Position = (ushort)(data[0] + (data[1] << 8));
			for (int i = 0; i < 8; i++)
				record.CardId[7 - i] = data[2 + i];
			record.Access = data[10];
			record.Pin = (ushort)(data[11] + (data[12] << 8));
			uint minutes = BitConverter.ToUInt32(data, 13);
			if (minutes != 0)
				record.Expiration = new DateTime(2001, 1, 1).AddMinutes(minutes);
			record.Flags = data[17];
			record.APBTimer = data[18];
			return record;
		}

		public void WriteCardRecord(CardRecord record)
		{
			Enqueue(RequestTypes.SetCardWithFlags, GetCardBytes(record), record);
		}

		public void ReadCardRecord(ushort position)
		{
			Enqueue(RequestTypes.GetCardWithFlags, new byte[] { (byte)position, (byte)(position >> 8) }, null);
		}

		/// <summary>
		/// Erases the card records from the position to the end of the memory.
		/// </summary>
		public void EraseCardIdMemory(ushort fromPosition)
		{
			Enqueue(RequestTypes.SendCommand, new byte[] { (byte)Commands.EraseCardIdMemory, (byte)fromPosition, (byte)(fromPosition >> 8) }, null);
		}

		public void WriteScheduleRecord(ScheduleRecord record)
		{
			Enqueue(RequestTypes.SetPlan, record.GetBytes(), record);
		}

		public void ReadScheduleRecord(byte position)
		{
			Enqueue(RequestTypes.GetPlan, new byte[] { position }, null);
		}

		public void WriteHolidayRecord(HolidayRecord record)
		{
			Enqueue(RequestTypes.SetHoliday, record.GetBytes(), record);
		}

		public void ReadHolidayRecord(byte position)
		{
			Enqueue(RequestTypes.GetHoliday, new byte[] { position }, null);
		}

		/// <summary>
		/// Writes an event of the type, with the device time, to the events archive of the device.
		/// </summary>
		public void WriteEventToArchive(DeviceEvent.EventTypes eventType)
		{
			Enqueue(RequestTypes.SendCommand, new byte[] { (byte)Commands.WriteEvent, (byte)eventType }, null);
		}

		public void OpenDoor()
		{
			Enqueue(RequestTypes.SendCommand, new byte[] { (byte)Commands.OpenDoor }, null);
		}

		public void ExecuteOutput2Function()
		{
			Enqueue(RequestTypes.SendCommand, new byte[] { (byte)Commands.ExecuteOutput2Function }, null);
		}

		/// <summary>
		/// Opens the door as if the card and key code were entered at the reader. Data: card id, most
		/// significant byte first, then the key code.
		/// </summary>
		public void OpenDoorWithCard(CardRecord card, byte keyCode)
		{
			byte[] data = new byte[9];
			for (int i = 0; i < 8; i++)
				data[i] = card.CardId[7 - i];
			data[8] = keyCode;
			Enqueue(RequestTypes.SendCommandWithCard, data, null);
		}

		/// <summary>
		/// Sends a request of any type with the data as it is.
		/// </summary>
		public void WriteCustomBlock(byte type, byte[] data)
		{
			Enqueue((RequestTypes)type, data, null);
		}

		/// <summary>
		/// Sends a firmware file with RequestTypes.FileTransfer: a write request
		/// [FileWriteRequest, Firmware, length (4, little endian), name (ASCII)], then blocks
		/// [FileWriteBlock, FTStatuses Data or End, block number (2, little endian), up to 200 bytes].
		/// Each reply is [response type, FTResponseStatuses]; a reply other than ACK cancels the rest.
		/// </summary>
		public void UploadFirmware(string fileName, byte[] data)
		{
			List<byte> request = new List<byte>() { (byte)FTRequestTypes.FileWriteRequest, (byte)FTDestinations.Firmware };
			request.AddRange(BitConverter.GetBytes((uint)data.Length));
			request.AddRange(Encoding.ASCII.GetBytes(fileName));
			lock (_commands)
			{
				Enqueue(RequestTypes.FileTransfer, request.ToArray(), null);
				for (int block = 0; block * FileBlockSize < data.Length; block++)
				{
					int count = Math.Min(FileBlockSize, data.Length - block * FileBlockSize);
					byte[] b = new byte[count + 4];
					b[0] = (byte)FTRequestTypes.FileWriteBlock;
					b[1] = (byte)((block + 1) * FileBlockSize >= data.Length ? FTStatuses.End : FTStatuses.Data);
					b[2] = (byte)block;
					b[3] = (byte)(block >> 8);
					Array.Copy(data, block * FileBlockSize, b, 4, count);
					Enqueue(RequestTypes.FileTransfer, b, null);
				}
			}
		}

		/// <summary>
		/// Last status read; DeviceStatusChanged is raised again with it.
		/// </summary>
		public DeviceStatus GetLastStatus()
		{
			DeviceStatus status = _lastStatus;
			if (status != null && DeviceStatusChanged != null)
				DeviceStatusChanged(this, status);
			return status;
		}
		#endregion

		#region Communication line side
		/// <summary>
		/// Next request to send, or null to leave this turn.
		/// </summary>
		internal Packet GetPacket()
		{
			_turn++;
			if (BypassCommunicationAfterTimeoutTimesCount > 0 && _timeoutsInRow >= BypassCommunicationAfterTimeoutTimesCount
				&& _turn % BypassCommunicationAfterTimeoutTimesCount != 0)
				return null;
			Packet packet = null;
			lock (_commands)
				if (_commands.Count > 0)
					packet = _commands[0];
			if (packet == null)
			{
				if (!_deviceInfoIsRead)
					packet = new Packet(this, _hwAddress, (byte)RequestTypes.GetFirmwareVersion, null);
				else if (_balanceCommLoad && _turn % 2 == 0)
					return null;
				else
				{
					_pollEvent = _readEventsArchive && !_pollEvent;
					packet = new Packet(this, _hwAddress, (byte)(_pollEvent ? RequestTypes.GetEvent : RequestTypes.GetStatus), null);
				}
			}
			packet.Attempts++;
			return packet;
		}

		/// <summary>
		/// Takes a reply.
		/// </summary>
		internal void SetPacket(Packet packet)
		{
			_commErrorCounter = 0;
			_timeoutsInRow = 0;
			lock (_commands)
				_commands.Remove(packet);
			if (packet.RxType == (byte)ResponseTypes.NAK)
			{
				Failed(packet);
				return;
			}
			byte[] data = packet.RxData;
			switch ((RequestTypes)packet.TxType)
			{
				case RequestTypes.GetFirmwareVersion:
					if (data.Length >= 16)
					{
						DeviceInfo info = new DeviceInfo();
						Array.Copy(data, info._infoBytes, 16);
						for (int i = 0; i < 16; i++)
							info._infoBytesRead[i] = true;
						if (data.Length >= 18)
							info.BuildNumber = (ushort)(data[16] + (data[17] << 8));
						_deviceInfo = info;
						bool first = !_deviceInfoIsRead;
						_deviceInfoIsRead = true;
						if (first && AutoReadDeviceSetting)
							ReadDeviceSetting();
						if (DeviceInfoRead != null)
							DeviceInfoRead(this, info);
					}
					break;
				case RequestTypes.GetStatus:
					if (data.Length >= 10)
					{
						DeviceStatus status = new DeviceStatus(data);
						bool changed = _lastStatus == null || !_lastStatus.SameAs(status);
						_lastStatus = status;
						if (changed && DeviceStatusChanged != null)
							DeviceStatusChanged(this, status);
					}
					break;
				case RequestTypes.GetEvent:
					if (data.Length >= 16)
					{
						// The event is deleted in the device before anything else is sent.
						lock (_commands)
							_commands.Insert(0, new Packet(this, _hwAddress, (byte)RequestTypes.DeleteEvent, null));
						if (DeviceEventRead != null)
							DeviceEventRead(this, new DeviceEvent(data));
					}
					break;
				case RequestTypes.ReadCfgByte:
					if (data.Length >= 2 && _settingBytes != null)
					{
						_settingBytes[data[0]] = data[1];
						if (_settingBytes.Count == DeviceSetting.Indexes.Length)
						{
							DeviceSetting setting = new DeviceSetting(_settingBytes);
							_settingBytes = null;
							if (DeviceSettingRead != null)
								DeviceSettingRead(this, setting);
						}
					}
					break;
				case RequestTypes.GetCardWithFlags:
					if (data.Length >= 19 && CardRecordRead != null)
						CardRecordRead(this, GetCardRecord(data));
					break;
				case RequestTypes.GetPlan:
					if (data.Length >= 65 && ScheduleRecordRead != null)
						ScheduleRecordRead(this, ScheduleRecord.FromBytes(data));
					break;
				case RequestTypes.GetHoliday:
					if (data.Length >= 3 && HolidayRecordRead != null)
						HolidayRecordRead(this, HolidayRecord.FromBytes(data));
					break;
				case RequestTypes.FileTransfer:
					if (data.Length < 2 || data[1] != (byte)FTResponseStatuses.ACK)
						Failed(packet);
					break;
			}
		}

		/// <summary>
		/// A reply was wrong or the line failed.
		/// </summary>
		internal void Error(Packet packet)
		{
			CountError();
			Retry(packet);
			if (CommError != null)
				CommError(this, EventArgs.Empty);
		}

		/// <summary>
		/// No reply came.
		/// </summary>
		internal void Timeout(Packet packet)
		{
			_timeoutsInRow++;
			CountError();
			Retry(packet);
			if (CommTimeout != null)
				CommTimeout(this, EventArgs.Empty);
		}

		/// <summary>
		/// The line was closed: the device info is read again when it opens.
		/// </summary>
		internal void IsDisconnected()
		{
			_deviceInfoIsRead = false;
			_lastStatus = null;
			_timeoutsInRow = 0;
			_commErrorCounter = 0;
			lock (_commands)
				foreach (Packet packet in _commands)
					packet.Attempts = 0;
		}

		private void CountError()
		{
			_commErrorCounter++;
			if (_commErrorCounter == _maxCommErrors && ReconnectRequest != null)
				ReconnectRequest(this, EventArgs.Empty);
		}

		/// <summary>
		/// A queued request stays at the head of the queue until it has been sent MaxAttempts times.
		/// </summary>
		private void Retry(Packet packet)
		{
			bool failed;
			lock (_commands)
			{
				failed = _commands.Contains(packet) && packet.Attempts >= _maxAttempts;
				if (failed)
					_commands.Remove(packet);
			}
			if (failed)
				Failed(packet);
		}

		/// <summary>
		/// Reports a request which was rejected or got no reply.
		/// </summary>
		private void Failed(Packet packet)
		{
			switch ((RequestTypes)packet.TxType)
			{
				case RequestTypes.SetCardWithFlags:
					if (WriteCardFailed != null)
						WriteCardFailed(this, BitConverter.ToUInt64(((CardRecord)packet.Source).CardId, 0));
					break;
				case RequestTypes.SetPlan:
					if (WriteScheduleFailed != null)
						WriteScheduleFailed(this, (ScheduleRecord)packet.Source);
					break;
				case RequestTypes.SetHoliday:
					if (WriteHolidayFailed != null)
						WriteHolidayFailed(this, (HolidayRecord)packet.Source);
					break;
				case RequestTypes.SetDateTime:
					if (WriteDateTimeFailed != null)
						WriteDateTimeFailed(this, (DateTime)packet.Source);
					break;
				case RequestTypes.SendCfgByte:
					if (WriteConfigurationFailed != null)
						WriteConfigurationFailed(this, (byte)packet.Source);
					break;
				case RequestTypes.ReadCfgByte:
					// The settings are not complete, so the rest of the read is dropped.
					lock (_commands)
						_commands.RemoveAll(p => p.TxType == (byte)RequestTypes.ReadCfgByte);
					_settingBytes = null;
					if (ReadConfigurationFailed != null)
						ReadConfigurationFailed(this, (byte)packet.Source);
					break;
				case RequestTypes.FileTransfer:
					lock (_commands)
						_commands.RemoveAll(p => p.TxType == (byte)RequestTypes.FileTransfer);
					break;
			}
		}
		#endregion

		public override string ToString()
		{
			return GetType().Name + " (" + _hwAddress.ToString() + ")";
		}
	}
}
