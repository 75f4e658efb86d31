using System;

namespace GARMENIX.SDK
{
	/// <summary>
	/// Describes a configuration property: its slot (Index), place in its group, texts and value type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class DevicePropertyAttribute : Attribute
	{
		public int Index { get; set; }
		public int Order { get; set; }
		public string GroupName { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public Type ResourceType { get; set; }
	}
}
