/*
 * Links a reader, by Guid, to a schedule index, with change tracking that raises OnChanged only
 * when Changed becomes true. ToString writes "guid,XX" with the index as two hex digits, and Parse
 * reads the same form back, so the two round-trip.
 */
namespace RenvaRex.Classes
{
	using System;
	using System.Globalization;
	using TF.XmlLoadSave;

	public class Permission : XmlLoadSave, IChanged, IHiTClass, ICloneable
    {
        private object _tag;
		#region " IChanged "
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
					if(_changed)
                    {
						if (OnChanged != null)
                        {
							OnChanged(this, EventArgs.Empty);
						}
					}
				}
			}
		}
		private bool _changed = true;
		#endregion

		[XmlSerializable]
        public Guid Id_Reader
        {
			get
            {
				return _id_Reader;
			}
			set
            {
				if (_id_Reader != value)
                {
					_id_Reader = value;
					Changed = true;
				}
			}
		}
        private Guid _id_Reader = Guid.Empty;

		[XmlSerializable]
        public byte ScheduleIndex
        {
			get
            {
				return _scheduleIndex;
			}
			set
            {
				if (_scheduleIndex != value)
                {
					_scheduleIndex = value;
					Changed = true;
				}
			}
		}
		private byte _scheduleIndex = 0xFF;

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

        public Permission() : base() { }

        public Permission(Guid id_Reader, byte scheduleIndex) : this()
        {
            Id_Reader = id_Reader;
            ScheduleIndex = scheduleIndex;
        }

        /// <summary>
        /// The copy carries only reader and index; Tag is not copied, and the copy starts as
        /// changed.
        /// </summary>
        public object Clone()
        {
			return new Permission(_id_Reader, _scheduleIndex);
		}

		public override string ToString()
        {
			// Guid.ToString() gives the hyphenated form that Guid.TryParse in Parse accepts.
			return _id_Reader.ToString() + "," + _scheduleIndex.ToString("X2");
		}

		/// <summary>
		/// Parsovanie stringu na objekt, Format: "GUID,Schedule_Byte_HexString"
        /// Example: 2D7ECC19-6177-4649-8A15-647B4FC23180,FF
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static Permission Parse(string value)
        {
			// Empty pieces are dropped, so "guid,,FF" still yields two parts, while "guid" alone
			// or three parts fails; a null value throws before any check.
			string[] values = value.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			if(values.Length == 2)
            {
				Guid id_Reader;
				if(Guid.TryParse(values[0].Trim(), out id_Reader))
                {
					byte scheduleIndex;
					// Hex without a prefix is read, e.g. "ff" or "FF" gives 255, while "1FF"
					// overflows a byte and is rejected.
					if(byte.TryParse(values[1].Trim(), NumberStyles.HexNumber, null, out scheduleIndex))
                    {
						return new Permission(id_Reader, scheduleIndex);
					}
					else
                    {
						throw new ArgumentException(string.Format("Value \"{0}\" is not valid Byte.", values[1]));
					}
				}
				else
                {
					throw new ArgumentException(string.Format("Value \"{0}\" is not valid Guid.", values[0]));
				}
			}
			else
            {
				throw new ArgumentException(string.Format("Invalid format string format \"{0}\".", value));
			}
		}
	}
}
