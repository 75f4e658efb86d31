using System;

namespace JalvoNix.ELDARA
{
	/// <summary>
	/// AccessPanel Card Record for card enrollment
	/// </summary>
	public class CardRecord
	{
		/// <summary>
		/// Tries to translate a human readable string to a 8 bytes ELDARA card id.
		/// </summary>
		/// <param name="value">String value</param>
		/// <param name="cardId">8 bytes binary output</param>
		/// <returns></returns>
		public static bool TryParseId(string value, out byte[] cardId)
		{
			cardId = new byte[8];

			// An empty string is accepted and leaves an all-zero id.
			if (value.Length == 0)
				return true;
			// More than 16 hex digits cannot fit in 8 bytes.
			if (value.Length > 16)
				return false;

			int counter = 0;
			int idx = 7;
			string str = string.Empty;
			// Walks the string from its last char backwards, taking two hex digits per byte; an
			// odd length leaves a single leading digit as its own byte.
			for (int ptr = value.Length - 1; ptr >= 0; ptr--)
			{
				counter++;
				str = value[ptr] + str;
				// Counter toggles 1,0,1,0 so a byte is parsed after every second char, or at the
				// first char when one is left over.
				counter %= 2;
				if (counter == 0 || ptr == 0)
				{
					byte b;
					if (byte.TryParse(str, System.Globalization.NumberStyles.HexNumber, null, out b))
						cardId[7 - idx] = b;
					else
						return false;
					str = string.Empty;
					idx--;
				}
			}

			return true;
		}

		/// <summary>
		/// Converts this card record to a human readable string.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string id = string.Empty;
			// Prepending reverses the order, so the highest index prints first, matching the digit
			// order TryParseId reads.
			for (int i = 0; i < CardId.Length; i++)
				id = CardId[i].ToString("X2") + id;

			string exp = "-";
			if (Expiration != DateTime.MinValue)
				exp = Expiration.ToShortDateString();

			return string.Format("Position = {0}; Card_Id = {1}; Access = {2}; Pin = {3}; Expiration = {4}; Flags = {5}; APBTimer = {6}", Position, id, Access, Pin, exp, Flags.ToString("X2"), APBTimer.ToString());
		}

		#region Public Properties
		/// <summary>
		/// User position at internal Access Panel database. Must be a positive number greater than zero. 1st position is reserved for master user. Default = 0 = undefined.
		/// </summary>
		public ushort Position = 0;
		/// <summary>
		/// 8 bytes card id. Default = 0x0000000000000000.
		/// </summary>
		public byte[] CardId = new byte[8];
		/// <summary>
		/// Card allowed zones. APS mini plus ELDARA supports 7 zones (0 to 6). 
		/// Bit 0 = Deny (block) added card.
		/// Bit 1 = Always Allow (ignore schedules; but never ingnore master/remote dissable commands).
		/// Bit 2 = Zone 0;
		/// Bit 3 = Zone 1;
		/// Bit 4 = Zone 2;
		/// Bit 5 = Zone 3;
		/// Bit 6 = Zone 4;
		/// Bit 7 = Zone 5;
		/// Defaul value = 0x04 = zone 0.
		/// </summary>
		/// <remarks>
		/// Bit 0 denies card, even if Bit 1 is high.
		/// Bit 1 don't use time and schedule filters, until lock/unlock device is locked (Dissable Command).
		/// </remarks>
		public byte Access = 0;
		/// <summary>
		/// User Pin Code. Range 0x0000 to 0x270F. Default = 0.
		/// </summary>
		public ushort Pin = 0;
		private DateTime _expiration = DateTime.MinValue;
		/// <summary>
		/// Card expiration date. UTC time in minutes since January 1st 2001 00:00:00. Range January 1st 2001 to 
		/// January 31st 2127. If 0 = never expires. Default = DateTime.MinValue.
		/// </summary>
		public DateTime Expiration
		{
			get { return this._expiration; }
			set
			{
				if (this._expiration != value)
				{
					// MinValue is the only value outside 2001..2127 that is accepted; it means
					// "never expires".
					if (value == DateTime.MinValue)
						this._expiration = value;
					else
					{
						if (value.Year > 2127)
							throw new ArgumentOutOfRangeException("Expiration", value.ToLongDateString(), "Maximum year = 2127.");
						if (value.Year < 2001)
							throw new ArgumentOutOfRangeException("Expiration", value.ToLongDateString(), "Minimum year = 2001.");
						this._expiration = value;
					}
				}
			}
		}
		private byte _flags = 0;
		/// <summary>
		/// Command flags for Remote Commands (HOST and User Card Cmd). Default = 0.
		/// Bit 3 = Alarm Flag (cmdActivateRelay). Others must be == 0.
		/// </summary>
		public byte Flags
		{
			get { return this._flags; }
			set { this._flags = value; }
		}
		/// <summary>
		/// Card alarm flag (bit 3 of Flags). Default = false.
		/// </summary>
		public bool CardAlarm
		{
			get { return (this._flags & (1 << 3)) == (1 << 3); }
			set
			{
				if (value)
					this._flags |= (1 << 3);
				else
					this._flags &= 0xF7;
			}
		}
		/// <summary>
		/// APB timer for 2 Y R APB card 4 bits timer. Default = 0.
		/// </summary>
		public byte APBTimer = 0;
		#endregion
	}
}
