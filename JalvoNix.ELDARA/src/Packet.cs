using System;
using System.Collections.Generic;

namespace JalvoNix.ELDARA
{
	/// <summary>
	/// One request to a device and its reply on the bus.
	/// Frame layout, the same both ways (host to device and device to host):
	///   [0]     0xA5 start byte
	///   [1]     bus address of the device (0 = broadcast, which gets no reply)
	///   [2]     type: RequestTypes or BroadcastTypes from the host, ResponseTypes from the device
	///   [3..4]  data length n, little endian
	///   [5..]   n data bytes
	///   [5+n..] CRC-32 (Crc32.ComputeCrc32) of bytes [0..4+n], little endian, 4 bytes
	/// A reply is taken only when its check is right and it comes from the address the request went to.
	/// </summary>
	public class Packet
	{
		/// <summary>
		/// Packet status.
		/// </summary>
		public enum PacketStatus : int
		{
			/// <summary>
			/// Not sent yet, or waiting for its reply.
			/// </summary>
			New,
			/// <summary>
			/// Reply received and accepted.
			/// </summary>
			OK,
			Success = OK,
			/// <summary>
			/// No reply within the line's response timeout.
			/// </summary>
			TimedOut,
			/// <summary>
			/// Reply with a wrong check.
			/// </summary>
			CrcError,
			/// <summary>
			/// Reply from another address.
			/// </summary>
			WrongAddress
		}

		/// <summary>
		/// First byte of each frame.
		/// </summary>
		private const byte StartByte = 0xA5;
		/// <summary>
		/// Frame bytes besides the data: start, address, type, length (2) and check (4).
		/// </summary>
		private const int FrameOverhead = 9;

		private Device _device = null;
		private byte _address = 0;
		private byte _txType = 0;
		private byte[] _txData = null;
		private byte _rxType = 0;
		private byte[] _rxData = null;
		private List<byte> _rxBuffer = new List<byte>();

		/// <summary>
		/// Packet constructor.
		/// </summary>
		/// <param name="device">Device which sends it, null for a broadcast</param>
		/// <param name="address">Bus address</param>
		/// <param name="type">Request or broadcast type</param>
		/// <param name="data">Request data, may be null</param>
		public Packet(Device device, byte address, byte type, byte[] data)
		{
			_device = device;
			_address = address;
			_txType = type;
			_txData = data ?? new byte[0];
		}

		/// <summary>
		/// Device which sends the packet, null for a broadcast.
		/// </summary>
		public Device Device { get { return _device; } }
		/// <summary>
		/// Bus address the request goes to.
		/// </summary>
		public byte Address { get { return _address; } }
		/// <summary>
		/// Request type.
		/// </summary>
		public byte TxType { get { return _txType; } }
		/// <summary>
		/// Request data.
		/// </summary>
		public byte[] TxData { get { return _txData; } }
		/// <summary>
		/// Reply type, valid when Status is OK.
		/// </summary>
		public byte RxType { get { return _rxType; } }
		/// <summary>
		/// Reply data, valid when Status is OK.
		/// </summary>
		public byte[] RxData { get { return _rxData; } }
		/// <summary>
		/// Time the request was sent.
		/// </summary>
		public DateTime TxTime { get; set; }
		/// <summary>
		/// Time the reply was received.
		/// </summary>
		public DateTime RxTime { get; set; }
		/// <summary>
		/// Time the packet timed out or failed.
		/// </summary>
		public DateTime TimeoutTime { get; set; }
		/// <summary>
		/// Packet status.
		/// </summary>
		public PacketStatus Status { get; internal set; }
		/// <summary>
		/// Number of times the request was sent.
		/// </summary>
		internal int Attempts = 0;
		/// <summary>
		/// Record the request was built from, handed back when it fails.
		/// </summary>
		internal object Source = null;

		/// <summary>
		/// Builds a frame.
		/// </summary>
		/// <param name="address">Bus address</param>
		/// <param name="type">Packet type</param>
		/// <param name="data">Data bytes</param>
		/// <returns>Frame bytes</returns>
		public static byte[] GetFrame(byte address, byte type, byte[] data)
		{
			byte[] frame = new byte[data.Length + FrameOverhead];
			frame[0] = StartByte;
			frame[1] = address;
			frame[2] = type;
			frame[3] = (byte)data.Length;
			frame[4] = (byte)(data.Length >> 8);
			Array.Copy(data, 0, frame, 5, data.Length);
			uint crc = Crc32.ComputeCrc32(frame, data.Length + 5);
			for (int i = 0; i < 4; i++)
				frame[data.Length + 5 + i] = (byte)(crc >> (8 * i));
			return frame;
		}

		/// <summary>
		/// Takes the first whole frame out of the buffer. Bytes before a start byte are dropped.
		/// </summary>
		/// <param name="buffer">Received bytes; the frame read is removed from it</param>
		/// <param name="address">Address of the frame</param>
		/// <param name="type">Type of the frame</param>
		/// <param name="data">Data of the frame</param>
		/// <param name="checkOK">True when the check of the frame is right</param>
		/// <returns>True when a whole frame was in the buffer</returns>
		public static bool TryReadFrame(List<byte> buffer, out byte address, out byte type, out byte[] data, out bool checkOK)
		{
			address = 0;
			type = 0;
			data = null;
			checkOK = false;
			int start = buffer.IndexOf(StartByte);
			if (start < 0)
			{
				buffer.Clear();
				return false;
			}
			buffer.RemoveRange(0, start);
			if (buffer.Count < FrameOverhead)
				return false;
			int length = buffer[3] + (buffer[4] << 8);
			if (buffer.Count < length + FrameOverhead)
				return false;
			byte[] frame = buffer.GetRange(0, length + FrameOverhead).ToArray();
			buffer.RemoveRange(0, frame.Length);
			uint crc = 0;
			for (int i = 0; i < 4; i++)
				crc |= (uint)frame[length + 5 + i] << (8 * i);
			checkOK = crc == Crc32.ComputeCrc32(frame, length + 5);
			address = frame[1];
			type = frame[2];
			data = new byte[length];
			Array.Copy(frame, 5, data, 0, length);
			return true;
		}

		/// <summary>
		/// Request frame to send. Also clears what a former attempt received.
		/// </summary>
		/// <returns>Frame bytes</returns>
		public byte[] GetTxBytes()
		{
			_rxBuffer.Clear();
			_rxData = null;
			Status = PacketStatus.New;
			return GetFrame(_address, _txType, _txData);
		}

		/// <summary>
		/// Adds received bytes to the reply.
		/// </summary>
		/// <param name="bytes">Received bytes</param>
		/// <returns>True when the reply is complete; Status then tells if it is accepted</returns>
		public bool AddRxBytes(byte[] bytes)
		{
			_rxBuffer.AddRange(bytes);
			byte address, type;
			byte[] data;
			bool checkOK;
			if (!TryReadFrame(_rxBuffer, out address, out type, out data, out checkOK))
				return false;
			RxTime = DateTime.Now;
			if (!checkOK)
				Status = PacketStatus.CrcError;
			else if (address != _address)
				Status = PacketStatus.WrongAddress;
			else
			{
				_rxType = type;
				_rxData = data;
				Status = PacketStatus.OK;
			}
			return true;
		}

		/// <summary>
		/// Converts packet to string.
		/// </summary>
		/// <returns>Address, types, data and status</returns>
		public override string ToString()
		{
			return string.Format("Address = {0}; TxType = 0x{1:X2}; TxData = {2}; RxType = 0x{3:X2}; RxData = {4}; Status = {5}",
				_address, _txType, BitConverter.ToString(_txData), _rxType, _rxData == null ? "-" : BitConverter.ToString(_rxData), Status);
		}
	}
}
