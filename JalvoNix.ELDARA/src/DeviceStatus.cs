using System;

namespace JalvoNix.ELDARA
{
	/// <summary>
	/// Device status, as read with RequestTypes.GetStatus. Reply data, 10 bytes:
	/// [0] bit 0 door closed, bit 1 door lock released, bit 2 door ajar, bit 3 forced door,
	/// bit 4 tamper active, bit 5 input 2 on; [1] card status; [2..9] card code, most significant byte first.
	/// </summary>
	public class DeviceStatus
	{
		/// <summary>
		/// Card status.
		/// </summary>
		public enum CardStatuses : byte
		{
			/// <summary>
			/// No card at the reader.
			/// </summary>
			CS_NONE = 0,
			/// <summary>
			/// A card was read; CardCode holds it.
			/// </summary>
			CS_READ = 1
		}

		private byte[] _data = new byte[10];

		/// <summary>
		/// Creates the status from the reply data.
		/// </summary>
		/// <param name="data">Reply data, at least 10 bytes</param>
		internal DeviceStatus(byte[] data)
		{
			Array.Copy(data, _data, _data.Length);
		}

		/// <summary>
		/// True if the status bytes are the same.
		/// </summary>
		internal bool SameAs(DeviceStatus status)
		{
			for (int i = 0; i < _data.Length; i++)
				if (_data[i] != status._data[i])
					return false;
			return true;
		}

		public bool DoorClosed { get { return (_data[0] & 0x01) != 0; } }
		public bool DoorLockReleased { get { return (_data[0] & 0x02) != 0; } }
		public bool DoorAjar { get { return (_data[0] & 0x04) != 0; } }
		public bool ForcedDoor { get { return (_data[0] & 0x08) != 0; } }
		public bool TamperActive { get { return (_data[0] & 0x10) != 0; } }
		public bool Input2On { get { return (_data[0] & 0x20) != 0; } }
		public CardStatuses CardStatus { get { return (CardStatuses)_data[1]; } }

		/// <summary>
		/// 8 bytes card code as the module sends it, most significant byte first.
		/// </summary>
		public byte[] CardCode
		{
			get
			{
				byte[] code = new byte[8];
				Array.Copy(_data, 2, code, 0, 8);
				return code;
			}
		}

		/// <summary>
		/// Card code as a number, 0 when there is no card.
		/// </summary>
		public ulong CardId
		{
			get { byte[] code = CardCode; Array.Reverse(code); return CardStatus == CardStatuses.CS_NONE ? 0 : BitConverter.ToUInt64(code, 0); }
		}
	}
}
