namespace JalvoNix.ELDARA
{
	/// <summary>
	/// Schedule slot. Data, 65 bytes: [0] position; then Monday to Sunday and Holiday, 8 bytes each:
	/// interval 0 start hour, start minute, stop hour, stop minute, then the same for interval 1.
	/// </summary>
	public class ScheduleRecord
	{
		/// <summary>
		/// Hour and minute.
		/// </summary>
		public class Time
		{
			public byte Hour = 0;
			public byte Minute = 0;
		}

		/// <summary>
		/// From start to stop.
		/// </summary>
		public class Interval
		{
			public Time Start = new Time();
			public Time Stop = new Time();
		}

		/// <summary>
		/// Two intervals of one day.
		/// </summary>
		public class Day
		{
			public Interval Interval_00 = new Interval();
			public Interval Interval_01 = new Interval();
		}

		public byte Position = 0;
		public Day Monday = new Day();
		public Day Tuesday = new Day();
		public Day Wednesday = new Day();
		public Day Thursday = new Day();
		public Day Friday = new Day();
		public Day Saturday = new Day();
		public Day Sunday = new Day();
		public Day Holiday = new Day();

		private Day[] Days
		{
			get { return new Day[] { Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday, Holiday }; }
		}

		internal byte[] GetBytes()
		{
			byte[] data = new byte[65];
			data[0] = Position;
			int i = 1;
			foreach (Day day in Days)
				foreach (Interval interval in new Interval[] { day.Interval_00, day.Interval_01 })
				{
					data[i++] = interval.Start.Hour;
					data[i++] = interval.Start.Minute;
					data[i++] = interval.Stop.Hour;
					data[i++] = interval.Stop.Minute;
				}
			return data;
		}

		internal static ScheduleRecord FromBytes(byte[] data)
		{
			ScheduleRecord record = new ScheduleRecord();
			record.Position = data[0];
			int i = 1;
			foreach (Day day in record.Days)
				foreach (Interval interval in new Interval[] { day.Interval_00, day.Interval_01 })
				{
					interval.Start.Hour = data[i++];
					interval.Start.Minute = data[i++];
					interval.Stop.Hour = data[i++];
					interval.Stop.Minute = data[i++];
				}
			return record;
		}
	}
}
