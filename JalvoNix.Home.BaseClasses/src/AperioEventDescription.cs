namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// Event descriptions of modules working with an Aperio lock; translated as a set of their own.
    /// </summary>
    public class AperioEventDescription : EventDescription
    {
    }
}
