namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// Handles a picture a camera took for an event.
    /// </summary>
    public delegate void CameraEventHandler(object sender, CameraEventArgs e);
}
