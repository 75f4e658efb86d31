using System.Collections.Generic;

namespace GARMENIX.SDK
{
	public static class GarmenixSecurity
	{
		/// <summary>
		/// CRC-32 (reflected polynomial 0xEDB88320, start and final XOR 0xFFFFFFFF).
		/// </summary>
		public static uint Crc(List<byte> bytes)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in bytes)
			{
				crc ^= b;
				for (int i = 0; i < 8; i++)
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			return crc ^ 0xFFFFFFFF;
		}
	}
}
