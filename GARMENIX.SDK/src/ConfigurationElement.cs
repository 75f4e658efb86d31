namespace GARMENIX.SDK
{
	/// <summary>
	/// One configuration slot: its bytes and whether it holds a value.
	/// </summary>
	public class ConfigurationElement
	{
		private byte[] _bytes = new byte[] { 0xFF };

		public bool IsDefined { get; set; }

		public byte[] GetBytes()
		{
			return _bytes;
		}

		public void SetBytes(byte[] bytes)
		{
			_bytes = (byte[])bytes.Clone();
		}

		public ConfigurationElement Clone()
		{
			ConfigurationElement copy = new ConfigurationElement();
			copy.SetBytes(_bytes);
			copy.IsDefined = IsDefined;
			return copy;
		}
	}
}
