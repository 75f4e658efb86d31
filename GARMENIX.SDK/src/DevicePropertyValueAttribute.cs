using System;

namespace GARMENIX.SDK
{
	/// <summary>
	/// Describes one value of a configuration enum: its place in a list and its texts.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class DevicePropertyValueAttribute : Attribute
	{
		public int Order { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
	}
}
