using System;

namespace JalvoNix.ELDARA
{
	/// <summary>
	/// CRC32 implementation
	/// </summary>
	public static class Crc32
	{
		/// <summary>
		/// Compute CRC 32 from "count" bytes of "data"
		/// </summary>
		/// <param name="data">Input byte array</param>
		/// <param name="count">Bytes to compute</param>
		/// <returns>CRC32 computed value.</returns>
		public static uint ComputeCrc32(byte[] data, int count)
		{
			// Standard reflected CRC-32 with polynomial 0xEDB88320, initial value all ones and
			// final inversion.
			UInt32 accum = UInt32.MaxValue;

			// Only the first count bytes are used; count larger than data throws.
			for (int i = 0; i < count; i++)
			{
				uint temp = (accum ^ data[i]) & 0xFF;

				for (int j = 0; j < 8; j++)
				{
					if ((temp & 0x1) != 0)
						temp = (temp >> 1) ^ 0xedb88320;
					else
						temp >>= 1;
				}

				// Shifts the old value down one byte and folds in the per-byte result computed
				// bitwise, without a table.
				accum = (accum >> 8) ^ temp;   
			}
			return ~accum;
		}
	}
}
