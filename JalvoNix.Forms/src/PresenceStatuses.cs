namespace JalvoNix.Forms
{
    /// <summary>
    /// Status of a presence event. The presence control names them Present/NotPresent/Unknown,
    /// the event editor Entering/Leaving/Ambiguous; both name the same three states.
    /// </summary>
    public enum PresenceStatuses
    {
        Unknown,
        Present,
        NotPresent,
        Ambiguous = Unknown,
        Entering = Present,
        Leaving = NotPresent
    }
}
