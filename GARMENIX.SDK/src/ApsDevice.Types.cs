namespace GARMENIX.SDK
{
	public partial class ApsDevice
	{
		public enum DeviceTypes
		{
			WRE120 = 1,
		}

		public enum DeviceSubtypes
		{
			Basic = 1,
			Keypad_123_456_789_Star0Lock_BrasadexLogo = 2,
		}

		/// <summary>
		/// Starts at 1 like the other setting enums.
		/// </summary>
		public enum Disabled_Enabled
		{
			Disabled = 1,
			Enabled = 2,
		}
	}
}
