namespace RALLARIO.Winform.Controls
{
    /// <summary>
    /// A control that asks for a sound when its status changes.
    /// </summary>
    public interface ISoundControl
    {
        event SoundRequestEventHandler OnSoundRequest;
    }
}
