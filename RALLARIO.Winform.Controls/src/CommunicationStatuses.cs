namespace RALLARIO.Winform.Controls
{
    /// <summary>
    /// State of the link to a device.
    /// </summary>
    public enum CommunicationStatuses
    {
        Offline,
        Online,
        Lost
    }
}
