namespace TF.DbProcess
{
    /// <summary>
    /// Makes the namespace exist for the using directive that names it; no type of it is used.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
