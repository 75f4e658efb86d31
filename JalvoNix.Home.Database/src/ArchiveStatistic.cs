namespace JalvoNix.Home.Database
{
	/// <summary>
	/// Represents the current statistic of event archive.
	/// </summary>
	public class ArchiveStatistic
	{
		/// <summary>
		/// One record per calendar month: year and month pick the month, count is how many archived
		/// events fall in it.
		/// </summary>
		private int _year;
		private int _month;
		private int _count;

		/// <summary>
		/// Gets or sets year of events
		/// </summary>
		public int Year
		{
			get {return _year;}
			set {_year = value;}
		}

		/// <summary>
		/// Gets or sets month of events.
		/// </summary>
		public int Month
		{
			get {return _month;}
			set {_month = value;}
		}

		/// <summary>
		/// Gets or sets a count of events
		/// </summary>
		public int Count
		{
			get {return _count;}
			set {_count = value;}
		}

		/// <summary>
		/// Initializes this to defaults.
		/// </summary>
		public ArchiveStatistic()
		{
		}

		/// <summary>
		/// Initializes this to specified values.
		/// </summary>
		/// <param name="year">Year of events</param>
		/// <param name="month">Month of events</param>
		/// <param name="count">Count of events</param>
		public ArchiveStatistic(int year, int month, int count) : this()
		{
			// Values are stored as given; the month is not checked against a 1 to 12 range.
			_year = year;
			_month = month;
			_count = count;
		}
	}
}
