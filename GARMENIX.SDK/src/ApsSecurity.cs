namespace GARMENIX.SDK
{
	public class ApsSecurity
	{
		/// <summary>
		/// A key with its initialisation vector.
		/// </summary>
		public class KeyAndIV
		{
			public byte[] Key { get; set; }
			public byte[] IV { get; set; }
		}
	}
}
