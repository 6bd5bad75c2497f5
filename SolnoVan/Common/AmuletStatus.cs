namespace SolnoVan.Common
{
    /// <summary>
    /// Filter of OleAmuletManager.GetList: in stock (quantity above 0), out of stock; the other
    /// values (the list window's purpose buttons) add no condition there.
    /// </summary>
    public enum AmuletStatus
    {
        All,
        AMULET_STATUS_IN,
        AMULET_STATUS_OUT,
        ForSuperStition,
        ForCollection
    }
}
