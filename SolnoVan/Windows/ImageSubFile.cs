namespace SolnoVan.Windows
{
    /// <summary>
    /// Keys of the session image list used by the dialogs.
    /// </summary>
    internal static class ImageSubFile
    {
        internal const string MediaStandard = "btnRefresh.Image";
    }
}
