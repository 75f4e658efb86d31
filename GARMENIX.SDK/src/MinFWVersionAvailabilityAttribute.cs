using System;

namespace GARMENIX.SDK
{
	/// <summary>
	/// Lowest firmware version (as a 32-bit number) that offers a setting or value.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class MinFWVersionAvailabilityAttribute : Attribute
	{
		public uint FWVersionUint32 { get; set; }
	}
}
