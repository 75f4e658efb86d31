/*
 * Reads a packet data status from received bytes. The status sits in the upper four bits of the
 * second byte, and the array and list overloads pick that byte and pass it to the byte overload.
 */
using System.Collections.Generic;
using GARMENIX.SDK.Systems;

namespace GARMENIX.SDK
{
    public class ApsPacketData
    {
        public static PacketDataStatuses GetPacketDataStatus(byte value)
        {
            // Shifting right by four keeps the high nibble; 0xA7 gives 10, and the low nibble is
            // dropped.
            return (PacketDataStatuses) (value >> 4);
        }

        public static PacketDataStatuses GetPacketDataStatus(byte[] rxData)
        {
            try
            {
                // A packet shorter than two bytes throws here, and the catch rethrows it
                // unchanged.
                return GetPacketDataStatus(rxData[1]);
            }
            catch
            {
                throw;
            }
        }

        public static PacketDataStatuses GetPacketDataStatus(List<byte> rxData)
        {
            try
            {
                return GetPacketDataStatus(rxData[1]);
            }
            catch
            {
                throw;
            }
        }
    }
}
