/*
 * Handler signature for LogFile's OnLogItem event.
 */
namespace RALLARIO.LogFile
{
    public delegate void LogItemDelegate(object sender, LogItemEventArgs e);
}
