namespace JalvoNix.ELDARA
{
	/// <summary>
	/// Holiday slot. Data, 3 bytes: [0] position; [1] day; [2] month (0, 0 = empty slot).
	/// </summary>
	public class HolidayRecord
	{
		public byte Position = 0;
		public byte Day = 0;
		public byte Month = 0;

		internal byte[] GetBytes()
		{
			return new byte[] { Position, Day, Month };
		}

		internal static HolidayRecord FromBytes(byte[] data)
		{
			return new HolidayRecord() { Position = data[0], Day = data[1], Month = data[2] };
		}
	}
}
