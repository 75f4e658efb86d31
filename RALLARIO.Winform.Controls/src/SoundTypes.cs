namespace RALLARIO.Winform.Controls
{
    /// <summary>
    /// Sound a status lamp asks for when its status changes.
    /// </summary>
    public enum SoundTypes
    {
        None
    }
}
