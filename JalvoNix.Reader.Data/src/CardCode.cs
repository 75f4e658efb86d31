/*
 * Holds a card's 64-bit ID as eight bytes, with byte 0 as the least significant. It converts the
 * ID to and from a 16-digit hex string and an unsigned 64-bit integer. Comparison works on the hex
 * text. A changed flag is raised whenever a byte really changes through the indexer.
 */
namespace JalvoNix.Reader.Data
{
	using System;
	using System.Collections;
	using System.Globalization;
	using JalvoNix.Reader.Interfaces;

	/// <summary>
	/// CardCode is an array of 8 bytes corresponding to the 64-bit ID code of a card.
	/// </summary>
	public class CardCode : IComparable, IComparer, IChangedInfo
	{
		//############################# DATA MEMBERS #############################

		/// <summary>
		/// local member variables for changed flag
		/// </summary>
		private bool _changed = true;

		/// <summary>
		/// local member variable for the Id value
		/// </summary>
		private byte[] _code = new Byte[8];

		//############################# PROPERTY LIST #############################

		/// <summary>
		/// array of bytes on the specified index
		/// </summary>
		public byte this[int Index]
		{
			get
			{
				return _code[Index];
			}
			set
			{
				// Writing the byte already stored leaves the changed flag alone.
				if (_code[Index] != value)
				{
					_code[Index] = value;

					SetChanged(true);
				}
			}
		}

	 //############################# PROPERTY LIST #############################

		
		/// <summary>
		/// return the length of the USR code (always 8)
		/// </summary>
		public Int32 Length
		{
			get
			{
				return _code.Length;
			}
		}

 
		 //############################# METHOD REGION #############################

		/// <summary>
		/// the USR code is null when it holds only zeros or only 0xFF bytes
		/// </summary>
		public bool IsNull()
		{
			bool nullstate = true;

			// Two separate scans are made: one tests for all zero bytes and the other for all 0xFF
			// bytes. Either one counts as null, so any mix such as 00 FF 00... does not.
			foreach (byte b in _code)
			{
				if (b != 0)
				{
					nullstate = false;
					break;
				}
			}

			bool nullstate2 = true;

			foreach (byte b in _code)
			{
				if (b != 0xFF)
				{
					nullstate2 = false;
					break;
				}
			}

			return nullstate || nullstate2;

		}

		public override string ToString()
		{
			string s = string.Empty;

			for (int i=0; i < _code.Length; i++)
			{
				// Each byte is prepended, so byte 0 ends up as the last two digits. For example,
				// bytes {0x01, 0x02, 0, ...} give "0000000000000201".
				s = _code[i].ToString("X2") + s;
			}

			return s;
		}

		public byte[] ToByteArray()
		{
			return _code;
		}

		public void FromString(string s)
		{
			CardCode code;

			// The text is parsed into a temporary code first, so on failure this instance is left
			// untouched. The copy goes through the indexer, so only bytes that differ raise the
			// changed flag.
			if (TryParse(s,out code))
			{
				for (int i=0; i < 8; i++)
				{
					this[i] = code[i];
				}
			}
			else
			{
				throw new ArgumentException(string.Format("\"{0}\" is not valid value for Card ID.", s));
			}

		}
		//############################# METHOD REGION #############################

		public ulong UID
		{
			get
			{
				// BitConverter uses machine byte order. On a little-endian machine,
				// UID.ToString("X16") equals ToString().
				return BitConverter.ToUInt64(_code,0);
			}
			set
			{
				byte[] tb = BitConverter.GetBytes(value);

				for (int i=0; i < tb.Length; i++)
				{
					// Goes through the indexer, so the changed flag is raised only if some byte
					// differs.
					this[i] = tb[i];
				}
			}
		}

		public void FromInt(UInt64 value)
		{
			_code = BitConverter.GetBytes(value);
		}


		public static bool TryParse(string s,out CardCode code)
		{
			// A null string throws NullReferenceException at the Length check. An empty string
			// succeeds with an all-zero code.
			code = new CardCode();

			if (s.Length == 0)
			{
				return true;
			}

			if (s.Length > 16)
			{
				return false;
			}

			Int32 counter = 0;

			Int32 id = 7;

			string token = string.Empty;

			// Walks from the last character back, cutting two-digit tokens. A leftover single
			// digit at the start becomes its own byte. For example, "ABC" gives code[0] = 0xBC and
			// code[1] = 0x0A, which is the exact inverse of ToString.
			for (int i = s.Length - 1; i >= 0; i--)
			{
				counter++;

				token = s[i].ToString() + token;

				counter %= 2;

				if (counter == 0 || i == 0)
				{
					Byte b = 0;

					if (Byte.TryParse(token, NumberStyles.HexNumber, null, out b))
					{
						// id starts at 7 and counts down, so 7 - id fills indices 0, 1, 2 … in
						// order.
						code[7 - id] = b;
					}
					else
					{
						return false;
					}

					token = string.Empty;

					id--;
				}

			}

			return true;

		}

		public Int32 CompareTo(object obj)
		{
			// Both sides are 16 hex digits, so order follows their text. A null or non-CardCode
			// argument makes the cast null and the call throws NullReferenceException.
			return string.Compare(ToString(),(obj as CardCode).ToString());
		}

		public Int32 Compare(object x, object y)
		{
			return (x as CardCode).CompareTo(y as CardCode);
		}

		#region IChangedInfo Members

		public bool Changed()
		{
			return _changed;
		}
		/// <summary>
		/// set changed flag
		/// </summary>
		/// <param name="status"></param>
		public void SetChanged(bool status)
		{
			_changed = status;
		}
		#endregion
	}
}
