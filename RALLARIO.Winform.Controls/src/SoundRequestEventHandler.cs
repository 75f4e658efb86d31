namespace RALLARIO.Winform.Controls
{
    /// <summary>
    /// A lamp asks its host to play soundType.
    /// </summary>
    public delegate void SoundRequestEventHandler(object sender, SoundTypes soundType);
}
