// Stand-in for one door module on the bus (part of ModuleStandIn, see Program.cs). It answers the
// requests of JalvoNix.ELDARA.Device in the frame format of JalvoNix.ELDARA.Packet and keeps what is
// written to it in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using JalvoNix.ELDARA;

namespace ModuleStandIn
{
	public class Module
	{
		/// <summary>
		/// Reply types: some requests are answered with their own type, some with type + 100.
		/// </summary>
		private const byte StatusReply = (byte)RequestTypes.GetStatus + 100;
		private const byte ParameterReply = (byte)RequestTypes.ReadCfgByte + 100;
		private const byte CardWithFlagsReply = 0x71;
		private const byte Nak = 0xEE;

		public byte Address;
		private byte[] _info = new byte[16];
		private byte[] _cfg = new byte[256];
		private Dictionary<ushort, byte[]> _cards = new Dictionary<ushort, byte[]>();
		private Dictionary<byte, byte[]> _schedules = new Dictionary<byte, byte[]>();
		private Dictionary<byte, byte[]> _holidays = new Dictionary<byte, byte[]>();
		private List<byte[]> _events = new List<byte[]>();
		private TimeSpan _timeOffset = TimeSpan.Zero;
		private DateTime _doorReleasedUntil = DateTime.MinValue;
		private ulong _card = 0;
		private int _fileBytes = 0;

		/// <summary>
		/// Module with its device info: type, subtype byte and firmware; serial number from the address;
		/// no licence: the licence bits are clear, and the EHS bit (set when EHS is absent) is set.
		/// </summary>
		public Module(byte address, byte hardwareType, byte subType, byte firmwareMajor, byte firmwareMinor)
		{
			Address = address;
			_info[0] = hardwareType;
			_info[1] = address;
			_info[3] = 0x5A;
			_info[6] = firmwareMajor;
			_info[7] = firmwareMinor;
			_info[9] = subType;
			_info[11] = 2;
			_cfg[0] = 3;
		}

		private DateTime Now
		{
			get { return DateTime.Now + _timeOffset; }
		}

		/// <summary>
		/// A card at the reader: access is granted to a stored card with access (its schedule byte, 0 = none), and
		/// the door opens.
		/// </summary>
		public void ReadCard(ulong cardId)
		{
			byte[] id = BitConverter.GetBytes(cardId);
			Array.Reverse(id);
			bool granted = false;
			foreach (byte[] card in _cards.Values)
				if (BitConverter.ToUInt64(card, 2) == BitConverter.ToUInt64(id, 0) && card[10] != 0)
					granted = true;
			if (granted)
				OpenDoor();
			_card = cardId;
			AddEvent(granted ? DeviceEvent.EventTypes.AccessGranted : DeviceEvent.EventTypes.AccessDeniedNotValidUser, id, 0);
		}

		private void OpenDoor()
		{
			_doorReleasedUntil = DateTime.Now.AddSeconds(Math.Max((byte)1, _cfg[0]));
			Console.WriteLine("Module {0}: door released for {1} s", Address, Math.Max((byte)1, _cfg[0]));
		}

		/// <summary>
		/// Event as DeviceEvent reads it: type, time (year - 2000 to second), card id most significant
		/// byte first, key code.
		/// </summary>
		private void AddEvent(DeviceEvent.EventTypes type, byte[] cardId, byte keyCode)
		{
			DateTime t = Now;
			List<byte> e = new List<byte>() { (byte)type, (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
			e.AddRange(cardId);
			e.Add(keyCode);
			_events.Add(e.ToArray());
			Console.WriteLine("Module {0}: event {1}", Address, type);
		}

		private static byte[] Stored<T>(Dictionary<T, byte[]> records, T key, int length, byte[] empty)
		{
			byte[] record;
			if (records.TryGetValue(key, out record))
				return record;
			byte[] data = new byte[length];
			Array.Copy(empty, data, empty.Length);
			return data;
		}

		/// <summary>
		/// Answers one request.
		/// </summary>
		/// <param name="type">Request type</param>
		/// <param name="data">Request data</param>
		/// <param name="replyType">Reply type</param>
		/// <returns>Reply data</returns>
		public byte[] Handle(byte type, byte[] data, out byte replyType)
		{
			replyType = type;
			switch ((RequestTypes)type)
			{
				case RequestTypes.GetFirmwareVersion:
					byte[] info = new byte[18];
					Array.Copy(_info, info, 16);
					return info;
				case RequestTypes.GetStatus:
					replyType = StatusReply;
					byte[] status = new byte[10];
					status[0] = 0x01;
					if (DateTime.Now < _doorReleasedUntil)
						status[0] |= 0x02;
					if (_card != 0)
					{
						status[1] = 1;
						byte[] id = BitConverter.GetBytes(_card);
						Array.Reverse(id);
						Array.Copy(id, 0, status, 2, 8);
						_card = 0;
					}
					return status;
				case RequestTypes.GetEvent:
					return _events.Count > 0 ? _events[0] : new byte[0];
				case RequestTypes.DeleteEvent:
					if (_events.Count > 0)
						_events.RemoveAt(0);
					return new byte[0];
				case RequestTypes.ReadCfgByte:
					replyType = ParameterReply;
					return new byte[] { data[0], _cfg[data[0]] };
				case RequestTypes.SendCfgByte:
					_cfg[data[0]] = data[1];
					return new byte[0];
				case RequestTypes.SetDateTime:
					_timeOffset = new DateTime(2000 + data[5], data[4], data[3], data[2], data[1], data[0]) - DateTime.Now;
					Console.WriteLine("Module {0}: time set to {1}", Address, Now);
					return new byte[0];
				case RequestTypes.SetCardWithFlags:
					_cards[(ushort)(data[0] + (data[1] << 8))] = data;
					Console.WriteLine("Module {0}: card record {1}", Address, BitConverter.ToString(data));
					return new byte[0];
				case RequestTypes.GetCardWithFlags:
					replyType = CardWithFlagsReply;
					return Stored(_cards, (ushort)(data[0] + (data[1] << 8)), 19, data);
				case RequestTypes.SetPlan:
					_schedules[data[0]] = data;
					if (data.Skip(1).Any(b => b != 0))
						Console.WriteLine("Module {0}: schedule {1}", Address, BitConverter.ToString(data));
					return new byte[0];
				case RequestTypes.GetPlan:
					return Stored(_schedules, data[0], 65, data);
				case RequestTypes.SetHoliday:
					_holidays[data[0]] = data;
					if (data.Skip(1).Any(b => b != 0))
						Console.WriteLine("Module {0}: holiday {1}", Address, BitConverter.ToString(data));
					return new byte[0];
				case RequestTypes.GetHoliday:
					return Stored(_holidays, data[0], 3, data);
				case RequestTypes.SendCommand:
					// Commands of Device: 1 open door, 2 output 2 function, 3 erase cards from a position, 4 write an event.
					switch (data[0])
					{
						case 0x01:
							OpenDoor();
							break;
						case 0x03:
							ushort from = (ushort)(data[1] + (data[2] << 8));
							foreach (ushort position in new List<ushort>(_cards.Keys))
								if (position >= from)
									_cards.Remove(position);
							break;
						case 0x04:
							AddEvent((DeviceEvent.EventTypes)data[1], new byte[8], 0);
							break;
					}
					return new byte[0];
				case RequestTypes.SendCommandWithCard:
					byte[] cardId = new byte[8];
					Array.Copy(data, cardId, 8);
					OpenDoor();
					AddEvent(DeviceEvent.EventTypes.AccessGranted, cardId, data[8]);
					return new byte[0];
				case RequestTypes.BLOK:
					return new byte[0];
				case RequestTypes.FileTransfer:
					if (data[0] == (byte)FTResponseTypes.FileWriteResponse)
						_fileBytes = 0;
					else if (data[0] == (byte)FTResponseTypes.FileWriteBlock)
					{
						_fileBytes += data.Length - 4;
						if (data[1] == (byte)FTStatuses.End)
							Console.WriteLine("Module {0}: file of {1} bytes received", Address, _fileBytes);
					}
					return new byte[] { data[0], (byte)FTResponseStatuses.ACK };
				default:
					replyType = Nak;
					return new byte[0];
			}
		}
	}
}
