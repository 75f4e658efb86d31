namespace SolrezoSecurity
{
	/// <summary>
	/// MainWindow.cs names this namespace in a using; no type of it is used.
	/// </summary>
	internal static class NamespaceMarker
	{
	}
}
