using System;
using System.Collections.Generic;
using System.Linq;

namespace GARMENIX.SDK
{
	/// <summary>
	/// A packet on the desk reader's serial line, with the reply that is read into it.
	///
	/// Frame (both directions): STX 0xF1, body with bytes F0/F1/F2 sent as F0 00/F0 01/F0 02, ETX 0xF2.
	/// Body: packet number (4 bytes, little endian), session id (1 byte), payload, check (4 bytes,
	/// little endian) = GarmenixSecurity.Crc over number, session id and payload.
	/// RxBuffer is the received frame unstuffed: [0] STX, [1..4] number, [5] session id, ..., ETX;
	/// RxData is its payload. A raw packet (TFCFG command) goes out exactly as given.
	/// Reply status: a failed check is WrongCRC; an empty payload is a refusal, ErrorReceiving for a
	/// numbered packet (RxBuffer[5] then holds the device's session id) and WrongPMAC for a raw one.
	/// </summary>
	public abstract class BasePacket
	{
		public enum PacketStatus
		{
			Created,
			Receiving,
			OK,
			ErrorReceiving,
			WrongCRC,
			WrongPMAC
		}

		public enum PacketDirections
		{
			HostToClient,
			ClientToHost
		}

		public const byte DLE = 0xF0;
		public const byte STX = 0xF1;
		public const byte ETX = 0xF2;

		private readonly List<byte> _rx = new List<byte>();
		private bool _escape;

		public PacketDirections Direction { get; private set; }
		public PacketStatus Status { get; protected set; }
		public List<byte> RxBuffer { get; private set; }
		public List<byte> RxData { get; private set; }

		protected BasePacket(PacketDirections direction)
		{
			Direction = direction;
			Status = PacketStatus.Created;
			RxBuffer = new List<byte>();
			RxData = new List<byte>();
		}

		/// <summary>
		/// True for a packet sent as given (no number, session id or check added).
		/// </summary>
		protected abstract bool IsRaw { get; }

		public abstract IEnumerable<byte> GetTxBytes();

		/// <summary>
		/// Takes received bytes in any pieces; a reply is complete at its ETX.
		/// </summary>
		public void AddRxBytes(byte[] bytes)
		{
			foreach (byte b in bytes)
			{
				if (b == STX)
				{
					_rx.Clear();
					_rx.Add(b);
					_escape = false;
					Status = PacketStatus.Receiving;
				}
				else if (_rx.Count == 0)
				{
					continue;
				}
				else if (b == ETX)
				{
					_rx.Add(b);
					Complete();
					_rx.Clear();
				}
				else if (b == DLE)
				{
					_escape = true;
				}
				else
				{
					_rx.Add(_escape ? (byte)(DLE + b) : b);
					_escape = false;
				}
			}
		}

		private void Complete()
		{
			RxBuffer = new List<byte>(_rx);
			RxData = new List<byte>();
			// STX, number, session id, check, ETX
			if (_rx.Count < 11)
			{
				Status = PacketStatus.WrongCRC;
				return;
			}
			List<byte> body = _rx.GetRange(1, _rx.Count - 6);
			if (GarmenixSecurity.Crc(body) != BitConverter.ToUInt32(_rx.ToArray(), _rx.Count - 5))
			{
				Status = PacketStatus.WrongCRC;
				return;
			}
			RxData = body.GetRange(5, body.Count - 5);
			if (RxData.Count > 0)
				Status = PacketStatus.OK;
			else
				Status = IsRaw ? PacketStatus.WrongPMAC : PacketStatus.ErrorReceiving;
		}

		/// <summary>
		/// The frame for number, session id and payload.
		/// </summary>
		public static byte[] Frame(uint packetNo, byte sessionId, List<byte> payload)
		{
			List<byte> body = new List<byte>(BitConverter.GetBytes(packetNo));
			body.Add(sessionId);
			body.AddRange(payload);
			body.AddRange(BitConverter.GetBytes(GarmenixSecurity.Crc(body)));

			List<byte> frame = new List<byte>();
			frame.Add(STX);
			foreach (byte b in body)
			{
				if (b >= DLE && b <= ETX)
				{
					frame.Add(DLE);
					frame.Add((byte)(b - DLE));
				}
				else
					frame.Add(b);
			}
			frame.Add(ETX);
			return frame.ToArray();
		}
	}
}
