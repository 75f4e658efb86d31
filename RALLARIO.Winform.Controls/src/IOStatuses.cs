namespace RALLARIO.Winform.Controls
{
    /// <summary>
    /// State of an input or alarm; a lamp starts Offline.
    /// </summary>
    public enum IOStatuses
    {
        Offline,
        Off,
        On
    }
}
