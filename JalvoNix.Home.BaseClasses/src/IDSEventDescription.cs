namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// Event descriptions of modules working with an IDS alarm panel; translated as a set of their own.
    /// </summary>
    public class IDSEventDescription : EventDescription
    {
    }
}
