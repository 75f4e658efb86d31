namespace JalvoNix.Reader.Data
{
	using System;
	using System.Security.Cryptography;
	using System.Text;
	using System.Security;

	/// <summary>
	/// Class <c>Password</c> performs an operations on user passwords.
	/// </summary>
	public class Password
	{
		/// <summary>
		/// Method performs hashing on the secure string password.
		/// </summary>
		public static string HashPassword(string password)
		{
			//convert string to bytes
			byte[] passBytes = Encoding.UTF8.GetBytes(password);

			//SHA provider for hashing algorithm
			SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider();

			//hash bytes and convert it to string
			return Convert.ToBase64String(sha.ComputeHash(passBytes));
		}
	}
}
