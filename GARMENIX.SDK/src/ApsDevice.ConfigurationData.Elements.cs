namespace GARMENIX.SDK
{
	public partial class ApsDevice
	{
		public partial class ConfigurationData
		{
			/// <summary>
			/// Slots 0..55; the properties name the index of theirs.
			/// </summary>
			private ConfigurationElement[] _configurationElements = NewElements();

			/// <summary>
			/// Set when a property stores a new value.
			/// </summary>
			public bool Changed { get; set; }

			private static ConfigurationElement[] NewElements()
			{
				ConfigurationElement[] elements = new ConfigurationElement[56];
				for (int i = 0; i < elements.Length; i++)
					elements[i] = new ConfigurationElement();
				return elements;
			}

			public object Clone()
			{
				ConfigurationData copy = (ConfigurationData)MemberwiseClone();
				copy._configurationElements = new ConfigurationElement[_configurationElements.Length];
				for (int i = 0; i < _configurationElements.Length; i++)
					copy._configurationElements[i] = _configurationElements[i].Clone();
				return copy;
			}
		}
	}
}
