using System;
using System.Security.Cryptography;
using System.Text;

namespace JalvoNix.ELDARA
{
	/// <summary>
	/// Multiple algorithms and methods for ANPR (Automatic Number Plate Recognition) areas.
	/// </summary>
	public static class Anpr
	{
		/// <summary>
		/// Returns a byte array with the Sha1 hash for input value.
		/// </summary>
		/// <param name="value">String value to compute</param>
		/// <returns></returns>
		public static byte[] ComputeSha1Hash(string value)
		{
			SHA1CryptoServiceProvider cryptoTransformSHA1 = new SHA1CryptoServiceProvider();
			byte[] ascii = Encoding.ASCII.GetBytes(value);
			return cryptoTransformSHA1.ComputeHash(ascii);
		}

		/// <summary>
		/// Convert a string to a 3 bytes wiegand representation of itself.
		/// Apply SHA1 algorithm to this string. 
		/// Remove all non letter or digits chars, and return only the lowest 3 bytes.
		/// </summary>
		/// <param name="value">String value</param>
		/// <returns></returns>
		public static byte[] ToWiegand24Bytes(string value)
		{
			// The plate is upper-cased and stripped of non letter or digit chars before hashing,
			// so "ab-123" and "AB 123" give the same code. A null value throws here.
			byte[] b = ComputeSha1Hash(value.ToUpperInvariant().RemoveNonLettersOrDigits());
			// Takes the last 3 of the 20 SHA1 bytes, in hash order, giving 24 bits.
			return new byte[] { b[b.Length - 3], b[b.Length - 2], b[b.Length - 1] };
		}

		/// <summary>
		/// Convert a string to a 6 hex digit wiegand representation of itself.
		/// Apply SHA1 algorithm to this string.
		/// Remove all non letter or digits chars, and return only the lowest 6 hex digits.
		/// </summary>
		/// <param name="value">String value</param>
		/// <returns></returns>
		public static string ToWiegand24String(string value)
		{
			byte[] b = ToWiegand24Bytes(value);
			// Each byte becomes two upper-case hex digits, so the result is always 6 chars, e.g.
			// bytes 0x0A,0xFF,0x03 give "0AFF03".
			return b[0].ToString("X2") + b[1].ToString("X2") + b[2].ToString("X2");
		}
	}
}
