/*
 * Describes a yearly holiday by day, month and name, without a year. Day, Month and Name are
 * marked XmlSerializable, and each of their setters sets Changed on a real change. Changed raises
 * OnChanged whenever its value flips, so listeners also hear the reset to false. MonthName,
 * ComboBoxString and ToString format the date for display. The two sorting helpers pack day and
 * month into one int, and the cached static PropertyDescriptor properties point at them for list
 * sorting. ComputeEaster builds an unnamed Holiday on Easter Monday of a given year.
 */
namespace RenvaRex.Classes
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using TF.XmlLoadSave;

    public class Holiday : XmlLoadSave, IChanged, IHiTClass
    {
		private object _tag;

        public event EventHandler OnChanged;

        public bool Changed
        {
            get
            {
				return _changed;
			}
            set
            {
                if (_changed != value)
                {
                    _changed = value;
                    if (OnChanged != null)
                    {
                        OnChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        [XmlSerializable]
        public byte Day
        {
            get
            {
				return _day;
			}
            set
            {
                if (_day != value)
                {
                    _day = value;
                    Changed = true;
                }
            }
        }

        [XmlSerializable]
        public byte Month
        {
            get
            {
				return _month;
			}
            set
            {
                if (_month != value)
                {
                    // Only 1 to 12 is stored; an out-of-range value keeps the current month if it
                    // is already valid and otherwise falls back to 1. Day has no such check, so
                    // IsValidDate is where day and month are checked together.
                    if (value > 0 & value < 13)
                    {
                        _month = value;
                    }
                    else if (_month < 1 || _month > 12)
                    {
                        _month = 1;
                    }
                    Changed = true;
                }
            }
        }

        [XmlSerializable]
        public string Name
        {
            get
            {
				return _name;
			}
            set
            {
				if (_name != value)
                {
					_name = value;
					Changed = true;
				}
			}
		}

		public object Tag
		{
			get
			{
				return _tag;
			}
			set
			{
				_tag = value;
			}
		}

		#region " TableView "
		public string MonthName
        {
            get
            {
                return GetMonthName(_month);
            }
        }

        /// <summary>
        /// Months outside 1 to 12 show as an exclamation mark and the number, e.g. 13 gives "!
        /// (13)", instead of reaching the culture's month lookup, which only takes 1 to 13.
        /// </summary>
        public static string GetMonthName(byte month)
        {
            if (month > 0 && month < 13)
            {
                return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month);
            }
            else
            {
                return string.Format("! ({0})", month);
            }
        }
		#endregion

		#region " ComboBox "
		public string ComboBoxString
        {
			get
            {
				return this.ToString();
			}
		}
		#endregion

		/// <summary>
		/// New holidays start as changed, so an instance counts as changed until a caller sets
		/// Changed to false.
		/// </summary>
		private bool _changed = true;
		private byte _day = 1;
		private byte _month = 1;
		private string _name = string.Empty;

		#region " Constructors "
		public Holiday()
            : base()
        {
		}
		#endregion

		#region " Methods "
		/// <summary>
		/// February accepts up to 29 in every case because no year is known; day 0 and any month
		/// outside 1 to 12 give false.
		/// </summary>
		public bool IsValidDate
        {
            get
            {
                switch (_month)
                {
                    case 1: // Jan
                    case 3: // Mar
                    case 5: // May
                    case 7: // Jul
                    case 8: // Aug
                    case 10: // Oct
                    case 12: // Dec
                        return !(_day < 1 || _day > 31);
                    case 2: // Feb
                        return !(_day < 1 || _day > 29);
                    case 4: // Apr
                    case 6: // Jun
                    case 9: // Sep
                    case 11: // Nov
                        return !(_day < 1 || _day > 30);
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Month goes above the low byte and day into it, so 15 March gives 3*256+15 = 783 and 1
        /// April gives 1025; ordering by this number orders by month, then day. DaySortingHelper
        /// swaps the roles.
        /// </summary>
        public int MonthSortingHelper
        {
            get
			{
				return ((_month * 256) + _day);
			}
		}

        public int DaySortingHelper
        {
            get
            {
                return ((_day * 256) + _month);
            }
        }

        public static PropertyDescriptor HolidayMonthSortingDescriptor
        {
			get
            {
				// Looked up once on a throwaway Holiday and cached in the static field; the lookup
				// goes by the property name string, so after a rename this stays null and the
				// search repeats on every call.
				if (_holidayMonthSortingDescriptor == null)
                {
                    foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(new Holiday()))
                    {
						if (pd.Name == "MonthSortingHelper")
                        {
							_holidayMonthSortingDescriptor = pd;
							break;
						}
					}
				}
				return _holidayMonthSortingDescriptor;
			}
		}

		public static PropertyDescriptor HolidayDaySortingDescriptor
		{
			get
			{
                // Same lazy lookup as the month descriptor, keyed on "DaySortingHelper".
                if (_holidayDaySortingDescriptor == null)
                {
                    foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(new Holiday()))
                    {
                        if (pd.Name == "DaySortingHelper")
                        {
                            _holidayDaySortingDescriptor = pd;
                            break;
                        }
                    }
                }
                return _holidayDaySortingDescriptor;
			}
		}

        public static PropertyDescriptor HolidayNameSortingDescriptor
        {
            get
            {
                if (_holidayNameSortingDescriptor == null)
                {
                    foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(new Holiday()))
                    {
                        if (pd.Name == "Name")
                        {
                            _holidayNameSortingDescriptor = pd;
                            break;
                        }
                    }
                }
                return _holidayNameSortingDescriptor;
            }
        }
        #endregion

        private static System.ComponentModel.PropertyDescriptor _holidayMonthSortingDescriptor;
        
        private static System.ComponentModel.PropertyDescriptor _holidayDaySortingDescriptor;
        
        private static System.ComponentModel.PropertyDescriptor _holidayNameSortingDescriptor;

        #region " Overrides "
        public override string ToString()
        {
			try
            {
				// The current year is used only to format "dd MMMM"; 29 February in a non-leap
				// year, or any impossible day/month pair, makes the DateTime constructor throw,
				// and the catch falls back to e.g. "29/2 - Name".
				return string.Format("{0} - {1}", new DateTime(DateTime.Now.Year, _month, _day).ToString("dd MMMM"), _name);
			}
            catch
            {
				return string.Format("{0}/{1} - {2}", _day, _month, _name);
			}
		}
		#endregion

		#region " Easter computation "
		/// <summary>Computes Easter Monday for the given year - Source http://aa.usno.navy.mil/faq/docs/easter.php
		/// </summary>
        /// <param name="year">Year</param>
		/// <returns>Holiday</returns>
		public static Holiday ComputeEaster(int year)
        {
			int a, b, c, d, e, f, g, h, i, k, l, m;
            #region " day, month "
            byte day = 0;
			byte month = 0;

            // Integer steps of a Gregorian Easter formula where every division truncates; the
            // result is Easter Sunday as month m and day l + 28 - 31*(m/4). For 2024: a=10, b=20,
            // e=4, i=4, k=1, l=3, m=3, giving day 31, so 31 March.
            a = year % 19;
            b = year / 100;
            c = b / 4;
            d = ((8 * b) + 13) / 25;
            e = (19 * a + b - c - d + 15) % 30;
            f = e / 28;
            g = 29 / (e + 1);
            h = (21 - a) / 11;
            i = e - f * (1 - f * g * h);
            k = (year + year / 4 + i + 2 - b + c) % 7;
            l = i - k;
            m = 3 + ((l + 40) / 44);
            day = (byte)(l + 28 - 31 * (m / 4));
            month = (byte)m;
            #endregion

            #region " Compute Easter "
            DateTime date = new DateTime(year, month, day);

            // The formula already lands on a Sunday, so this loop normally leaves the date
            // unchanged; the following AddDays(1) moves it to Monday, e.g. 31 March 2024 becomes 1
            // April.
            while (date.DayOfWeek != DayOfWeek.Sunday)
                date = date.AddDays(1);

            date = date.AddDays(1);
            #endregion
            // The result has an empty name and is still marked changed; Day is set before Month
            // while both start at 1.
            return new Holiday() { Day = (byte)date.Day, Month = (byte)date.Month, };
        }
        #endregion
    }
}
