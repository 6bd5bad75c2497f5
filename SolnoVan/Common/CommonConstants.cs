namespace SolnoVan.Common
{
    /// <summary>
    /// Names the collection window uses: the table OleCollectionManager.GetRecord fills, its
    /// columns shown in each slot, and the texts of the windows it opens.
    /// </summary>
    internal static class CommonConstants
    {
        public const string AmtData = "CollectionInfo";
        public const string Image = "AmuletPic";
        public const string OrdererName = "BuyFrTrader";
        public const string OrderNo = "ColOrdCode";
        // The key the slot's clicks open the amulet by.
        public const string Title = "AmuletKey";
        // The pictures lie directly in the session's media folder.
        public const string AmuletMaturityRalet = "";
        public const string AmuletFormTitle = "Amulet";
        public const string OrderDetailsErrorId = "Collection_OrderDetails";
        public const string LaunchDataErrorId = "Collection_LaunchData";
    }
}
