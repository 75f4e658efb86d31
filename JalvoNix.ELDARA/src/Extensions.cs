using System;
using System.Text;

namespace JalvoNix.ELDARA
{
	/// <summary>
	/// Small helpers used by Anpr and Test.
	/// </summary>
	public static class Extensions
	{
		/// <summary>
		/// Returns true if the value is of a numeric type.
		/// </summary>
		/// <param name="value">Any value</param>
		/// <returns>True for the integer and floating point types and decimal</returns>
		public static bool IsNumber(object value)
		{
			return value is sbyte || value is byte || value is short || value is ushort
				|| value is int || value is uint || value is long || value is ulong
				|| value is float || value is double || value is decimal;
		}

		/// <summary>
		/// Returns the string without the chars which are neither letters nor digits.
		/// </summary>
		/// <param name="value">String value</param>
		/// <returns>Letters and digits of the value in their order</returns>
		public static string RemoveNonLettersOrDigits(this string value)
		{
			StringBuilder sb = new StringBuilder(value.Length);
			foreach (char c in value)
				if (char.IsLetterOrDigit(c))
					sb.Append(c);
			return sb.ToString();
		}
	}
}
