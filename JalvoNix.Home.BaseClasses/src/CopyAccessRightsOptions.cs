namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// What pasting copied access rights does: assign the areas too, or how rights on modules
    /// the target already has are treated. _None means the paste was cancelled.
    /// </summary>
    public enum CopyAccessRightsOptions
    {
        _None,
        AssignAreasPersons,
        ModulesOverwrite,
        ModulesSkip,
        ModulesAdd
    }
}
