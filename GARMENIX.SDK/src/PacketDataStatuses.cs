/*
 * Packet status codes numbered 0 to 7 by declaration order, from ACK to NAK.
 */
namespace GARMENIX.SDK
{
	public enum PacketDataStatuses
	{
		ACK,
		ERR_FORMAT,
		ERR_BUSY,
		ERR_FORBIDDEN,
		RESERVED_4,
		RESERVED_5,
		RESERVED_6,
		NAK,
	}
}
