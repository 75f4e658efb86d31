namespace RALLARIO.Winform.Dialogs.Sql;

/// <summary>
/// Makes the namespace exist for the using directives that name it; no type of it is used.
/// </summary>
internal static class NamespaceMarker
{
}
