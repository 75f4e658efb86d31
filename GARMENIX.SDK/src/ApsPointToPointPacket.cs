using System.Collections.Generic;

namespace GARMENIX.SDK
{
	/// <summary>
	/// A packet between the host and one reader; framing in BasePacket.
	/// </summary>
	public class ApsPointToPointPacket : BasePacket
	{
		private readonly byte[] _tx;
		private readonly bool _raw;

		public uint PacketNo { get; private set; }
		public byte SessionId { get; private set; }

		public ApsPointToPointPacket(PacketDirections direction, uint packetNo, byte sessionId, List<byte> payload)
			: base(direction)
		{
			PacketNo = packetNo;
			SessionId = sessionId;
			_tx = Frame(packetNo, sessionId, payload);
		}

		/// <summary>
		/// A packet framed already (TFCFG command): sent as it is.
		/// </summary>
		public ApsPointToPointPacket(PacketDirections direction, List<byte> raw)
			: base(direction)
		{
			_raw = true;
			_tx = raw.ToArray();
		}

		protected override bool IsRaw { get { return _raw; } }

		public override IEnumerable<byte> GetTxBytes()
		{
			return _tx;
		}
	}
}
