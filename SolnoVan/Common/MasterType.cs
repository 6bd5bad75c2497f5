namespace SolnoVan.Common
{
    /// <summary>
    /// The master lists the program edits; MasterInterfaceManager.MasterManager picks the manager.
    /// </summary>
    public enum MasterType
    {
        Category,
        Condition,
        ConditionType,
        Country,
        Material,
        Province,
        Location,
        Temple,
        Group,
        AjarnGroup,
        FriendLevel,
        FriendType
    }
}
