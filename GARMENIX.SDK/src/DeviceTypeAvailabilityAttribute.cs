using System;

namespace GARMENIX.SDK
{
	/// <summary>
	/// Device type and subtype a setting or value is offered for; one attribute per subtype.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
	public class DeviceTypeAvailabilityAttribute : Attribute
	{
		public ApsDevice.DeviceTypes DeviceType { get; set; }
		public ApsDevice.DeviceSubtypes DeviceSubType { get; set; }
	}
}
