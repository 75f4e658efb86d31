namespace GARMENIX.SDK.Systems
{
	/// <summary>
	/// Makes the namespace that ApsPacketData's using names exist; it holds nothing else.
	/// </summary>
	internal static class NamespaceMarker
	{
	}
}
